/// <summary>
/// Implemented by anything that accepts a timestamped LogData entry from the log.
/// </summary>
public interface ILogData
{
  void AcceptLogData(BelreRia.LogData _LogData);
}
