namespace GwBaseDefines
{
    /// <summary>
    /// An error reported by the gateway. The protocol defines no error reply yet, so it carries
    /// nothing.
    /// </summary>
    public class GwError
    {
    }
}
