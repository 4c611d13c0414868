namespace GwBaseDefines
{
    /// <summary>
    /// The 16-bit version word of the gateway's Version reply.
    /// </summary>
    public class GwVersion
    {
        public ushort Value { get; private set; }

        public GwVersion(ushort _Value)
        {
            Value = _Value;
        }
    }
}
