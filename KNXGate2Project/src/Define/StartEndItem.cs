/*
 * A named integer range Start..End, with no check that Start is not above End. The two shorter
 * constructors leave Name empty, and the parameterless one gives 0..0.
 */
namespace KNXGate2Project.Define
{
	public class StartEndItem
	{
		public int Start;
		public int End;
		public string Name;
		// --------------------------------------------------------------------------
		public StartEndItem(int _Start, int _End, string _Name)
		{
			Start = _Start;
			End = _End;
			Name = _Name;
		}

		// --------------------------------------------------------------------------
		public StartEndItem(int _Start, int _End)
			: this(_Start, _End, string.Empty)
		{
		}

		// --------------------------------------------------------------------------
		public StartEndItem()
			: this(0, 0, string.Empty)
		{ }

		public override string ToString()
		{
			// Each bound is shown in decimal and as four-digit hex: 4096..4352 named "A" gives
			// "Start:4096=0x1000 End:4352=0x1100 Name='A'".
			return string.Format("Start:{0}=0x{0:X4} End:{1}=0x{1:X4} Name='{2}'", Start, End, Name);
		}

	}
}
