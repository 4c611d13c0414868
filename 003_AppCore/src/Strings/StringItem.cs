namespace AppCore.Strings
{
    /// <summary>
    /// A string of the project's string table; Rx/Tx values (GwStringValue) name it by Handle.
    /// </summary>
    public class StringItem
    {
        public string Handle;
        public string Text;
    }
}
