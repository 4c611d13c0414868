/*
 * Carries one firmware download progress report, made of a Phase value and a progress number that
 * the constructor sets once and only getters expose. The Phase list names the download steps, such
 * as opening the port, erasing and writing flash pages and restarting the gateway, plus Error.
 */
using System;

namespace AppCore.Driver
{
  public class FirmwareDownloadProgressEvent : EventArgs
  {
    public enum Phase
    {
      Error,
      OpenPort,
      GetVersion,
      LoadingFirmware,
      CheckingVersion,
      GetFlashPageSize,
      GetErasedValue,
      FirmwareDownloadStart,
      FlashPageErase,
      FlashPageData,
      FlashPageWrite,
      FirmwareDownloadEnd,
      DownloadFinished,
      RestartGateway,
      ReadyForTerminate,
    }
    private Phase m_Status;
    private double m_Progress;

    public Phase Status { get { return m_Status; } }
    public double Progress { get { return m_Progress; } }

    public FirmwareDownloadProgressEvent(Phase _Status, double _Progress)
    {
      m_Status = _Status;
      m_Progress = _Progress;
    }
  }
}
