/*
 * Shared defaults for the device query and upload classes: timeouts and poll interval in
 * milliseconds, and the fallback login.
 */
namespace XPortPro.Driver {
  public class XPortFtpDataBasic {
    internal const int constFtpTransmitTimeout = 1000;
    internal const int constFtpReceiveTimeout = 1000;
    internal const int constSleepTime = 100;
    internal const string constDefaultUser = "ZALNOVIO";
    internal const string constDefaultPwrd = "<DEVICE_PASSWORD>";
  }
}
