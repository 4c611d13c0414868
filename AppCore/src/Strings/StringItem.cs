namespace AppCore.Strings
{
    /// <summary>
    /// A string of the project's string table; Rx/Tx values (GwStringValue) name it by Handle.
    /// </summary>
    public class StringItem
    {
        public string Handle;
        public string Text;

        public StringItem()
        {
        }

        /// <summary>
        /// A new item with a handle of its own.
        /// </summary>
        public StringItem(string _Text)
        {
            Handle = System.Guid.NewGuid().ToString("N");
            Text = _Text;
        }
    }
}
