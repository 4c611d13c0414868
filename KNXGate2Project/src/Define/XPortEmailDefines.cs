/*
 * Slot indexes of the e-mail triggers; maxTriggerInternal counts the slots 0 to 6 and sizes
 * GatewayProject.EMailTriggers.
 */
namespace KNXGate2Project.Define
{
	public static class XPortEmailDefines
	{
		public const int TriggerRestart = 0;
		public const int TriggerSpannung = 1;
		public const int TriggerCommError = 2;
		public const int Trigger3Reserved = 3;
		public const int Trigger4Reserved = 4;
		public const int Trigger5Reserved = 5;
		public const int Trigger6Reserved = 6;
		public const int maxTriggerInternal = 7;
		public const int maxTriggerKonnex = 5;
	}
}
