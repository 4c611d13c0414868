/*
 * Holds a start/end pair with an optional name. Values are stored exactly as given, and the
 * shorter constructors default Name to empty and both numbers to 0.
 */
namespace GwBaseDefines
{
    public class StartEndItem
    {
        public int Start;
        public int End;
        public string Name;

        public StartEndItem(int _Start, int _End, string _Name)
        {
            Start = _Start;
            End = _End;
            Name = _Name;
        }

        public StartEndItem(int _Start, int _End)
            : this(_Start, _End, string.Empty)
        { }

        public StartEndItem()
            : this(0, 0, string.Empty)
        { }
        #region ToString()
        /// <summary>
        /// Return details as a string. 
        /// Retrurns the content as string
        /// </summary>
        /// <returns>Returns details as a string</returns>
        public override string ToString()
        {
            // Prints each number in decimal and as four hex digits, so Start 4096 and End 4351
            // give "Start:4096=0x1000 End:4351=0x10FF Name=''".
            return (string.Format("Start:{0}=0x{0:X4} End:{1}=0x{1:X4} Name='{2}'", 
                                            Start, End, Name));
        }
        #endregion
   }
}
