/*
 * Holds the outcome of one update check: the message-only constructor sets Result false with empty
 * product fields, and the four-field constructor sets Result true with an empty message.
 */
using System;


namespace AppUpdateService
{
	public class UpdateServiceEvent : EventArgs
	{
		public bool Result;

		public String Message;

		public String Product;
		public String Version;
		public String Base;
		public String Link;

		public UpdateServiceEvent(bool _Result, String _Message, String _Product, String _Version, String _Base, String _Link)
		{
			this.Result = _Result;

			this.Message = _Message;

			this.Product = _Product;
			this.Version = _Version;
			this.Base = _Base;
			this.Link = _Link;
		}

		public UpdateServiceEvent(String _Message)
			: this(false, _Message, String.Empty, String.Empty, String.Empty, String.Empty)
		{
		}

		public UpdateServiceEvent(String _Product, String _Version, String _Base, String _Link)
			: this(true, String.Empty, _Product, _Version, _Base, _Link)
		{
		}
	}
}
