namespace GwBaseDefines
{
    /// <summary>
    /// The gateway's answer to GetConfig: the program-memory range that may hold the project
    /// image, the RAM range, and the checksum of the project stored now.
    /// </summary>
    public class GwConfig
    {
        public ushort PromStart { get; set; }
        public ushort PromEnd { get; set; }
        public ushort RamStart { get; set; }
        public ushort RamEnd { get; set; }
        public ushort Checksum { get; set; }
    }
}
