using System;

namespace AppCore.Gateway
{
	public interface IGwCommunicationDevice
	{
		event EventHandler Disposed;
		event EventHandler<BelreRia.LogEvent> MsgLog;
		/// <summary>
		/// Raised when bytes arrive; BytesToRead tells how many can be read without waiting.
		/// </summary>
		event EventHandler<GwBaseDefines.GwDataReceivedEventArgs> DataReceived;
		event EventHandler<GwBaseDefines.GwErrorReceivedEventArgs> ErrorReceived;
		bool IsOpen
		{
			get;
		}
		int BytesToRead
		{
			get;
		}
		void Open();
		void Close();
		/// <summary>
		/// Returns how many bytes were actually read, which may be fewer than _Count.
		/// </summary>
		int Read(byte[] _Data, int _Offset, int _Count);
		void Write(byte[] _Data, int _Offset, int _Count);
		/// <summary>
		/// Ends what the device runs in the background (the TCP port's watcher thread), so the
		/// process can exit; call it after Close when the device is no longer used.
		/// </summary>
		void Terminate();
	}
}
