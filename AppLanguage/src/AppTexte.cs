/*
 * Holds the application's user-facing texts as public string fields, each filled from a Language
 * object by one TranslateText lookup in the "AppTexte" section. The constructor stores the
 * Language and runs Load at once, so every field is set as soon as an instance exists. The fields
 * keep the strings returned at load time. If the Language later switches to another language,
 * these values stay as they were until Load is called again on this instance. Other code reads the
 * fields directly, and since they are public and writable, any caller can also overwrite them.
 */
using System.Resources;

namespace AppLanguage
{
	/// <summary>
	/// The class keeps no cache or lookup table of its own. Each call to Load asks the Language for
	/// every string again and replaces the field values.
	/// </summary>
	public class AppTexte
	{
		/// <summary>
		/// The single source of every text, set only in the constructor and used by each lookup in
		/// Load. Its state at the moment Load runs decides which language the fields end up in.
		/// </summary>
		private Language m_Language;

    /// <summary>
    /// General texts, assigned in the first block of Load. A field added here stays null until a
    /// matching assignment is added there, because nothing else in this class writes to it.
    /// </summary>
    public string sError;
    public string sProject;
    public string sException;
    public string sPdfDocument;
    public string sFormClosingText;
    public string sDefaultFileName;
    public string sProtocolASCII;
    public string sProtocolString;
    public string sProtocolUnknown;
    public string sDefaultETS3Import;
    public string sDefaultETS3Export;
    public string sDefaultETS4Import;
    public string sDefaultETS4Export;
    public string sImport;
    public string sImportEG3Err;
    public string sImportEG3Ok;
    public string sExport;
    public string sImportCSVGrpAddrs;
    public string sExportETS3GrpAddrs;
    public string sImportETS4GrpAddrs;
    public string sExportETS4GrpAddrs;
    /// <summary>
    /// Unlike most neighbours, this field and the one below are not filled from keys that match
    /// their own names. See their assignments in Load before renaming resource entries.
    /// </summary>
    public string sDefaultKNXGateImport;
    public string sDefaultKNXGateImportEG3;
    public string sGwStateClosed;
    public string sGwStateError;
    public string sGwStateInProgress;
    public string sGwStateOpen;
    public string sInformation;
    public string sTimeout;
    public string sRS232;
    public string sEthernet;
    public string sGroupAddresses;
    public string sFormatResourceGrpAddr;
    public string sFormatFirmwareNotFound;

// PRINTER
    public string sPrinterEinstellungenAllgemein;
    /// <summary>
    /// Texts for the printed settings report: section headers, option words, operator words and
    /// many entries named with a Format suffix. All of them are filled in the second block of Load.
    /// </summary>
    public string sPrinterEinstellungenPC;
    public string sPrinterEinstellungenGateway;
    public string sPrinterRS232Setup;
    public string sPrinterRS485Setup;
    public string sPrinterEthernetSetup;
    public string sPrinterHeaderEMail;
    public string sPrinterHeaderInternalTrigger;
    public string sPrinterHeaderExternalTrigger;
    public string sPrinterDateTimeFormat;
    public string sPrinterPageFormat;
    public string sPrinterProtokollFormat;
    public string sPrinterInterfaceSetupFormat;
    public string sPrinterInterfaceDebugFormat;
    public string sPrintJa;
    public string sPrintNein;
    public string sPrinterPortNameFormat;
    public string sPrinterBaudRateFormat;
    public string sPrinterDataBitsFormat;
    public string sPrinterStopBitsFormat;
    public string sPrinterParityFormat;
    public string sPrinterIPNameFormat;
    public string sPrinterIPDHCPFormat;
    public string sPrinterIPAutoIPFormat;
    public string sPrinterIPBootPFormat;
    public string sPrinterIPManualFormat;
    public string sPrinterIPPortFormat;
    public string sPrinterIPAddressFormat;
    public string sPrinterIPGatewayFormat;
    public string sPrinterIPMaskFormat;
    public string sPrinterSmtpSetupFormat;
    public string sPrinterSmtpPortFormat;
    public string sPrinterSmtpHostFormat;
    public string sPrinterSmtpUserFormat;
    public string sPrinterSmtpPasswordFormat;
    public string sPrinterSmtpSenderFormat;
    public string sPrinterSmtpReceiverFormat;
    public string sPrinterSmtpSubjectFormat;
    public string sPrinterSmtpMinDelayFormat;
    public string sPrinterInternalTriggerFormat;
    public string sPrinterExternalTriggerFormat;
    public string sPrinterInternalTriggerRestart;
    public string sPrinterInternalTriggerSpannung;
    public string sPrinterInternalTriggerKomErr;
    public string sPrintNoTrigger;
    public string sPrintEMail1Event;
    public string sPrintEMail2Event;
    public string sPrintEMail3Event;
    public string sPrinterExtTrigAddressFormat;
    public string sPrinterExtTrigDataFormat;
    public string sPrinterExtTrigOperatorFormat;
    public string sPrinterExtTrigTriggerFormat;
    public string sPrintNotEqual;
    public string sPrintLowerOrEqual;
    public string sPrintLower;
    public string sPrintGreaterOrEqual;
    public string sPrintGreater;
    public string sPrintEqual;
    public string sPrinterHeaderKNXSetup;
    public string sPrinterPhysAddrFormat;
    public string sPrinterTxDataIndFormat;
    public string sPrinterTxDataConfFormat;
    public string sPrinterCommTimeoutFormat;
    public string sPrinterKnxPhysAddrFormat;
    public string sPrinterReadDelayFormat;
    /// <summary>
    /// The receive and send string-setup texts form two parallel groups. Each group has a header
    /// followed by one-char, two-char and timeout end-string entries.
    /// </summary>
    public string sPrinterHeaderStringSetupRx;
    public string sPrinterStrRxEndStrOneCharFormat;
    public string sPrinterStrRxEndStrTwoCharFormat;
    public string sPrinterStrRxEndStrTimeoutFormat;
    public string sPrinterHeaderStringSetupTx;
    public string sPrinterStrTxEndStrOneCharFormat;
    public string sPrinterStrTxEndStrTwoCharFormat;
    public string sPrinterStrTxEndStrTimeoutFormat;
    public string sPrinterHeaderKnxObjects;
    public string sPrinterKnxObjFormat;
    public string sPrinterGAFormat;
    public string sPrinterGARORFormat;
    public string sPrinterRxValueInStr;
    public string sPrinterTxValueInStr;
    public string sPrinterStrStringFormat;
    public string sPrinterStrValueFormat;

		/// <summary>
		/// The Language passed in must not be null. Load dereferences it on its first lookup, so a
		/// null argument throws NullReferenceException from inside the constructor.
		/// </summary>
		public AppTexte(Language _Language)
		{
			m_Language = _Language;
			// Runs only after m_Language is set, because every lookup in Load goes through that
			// field.
			Load();
		}

		/// <summary>
		/// Assigns each text field from m_Language in two blocks, general texts first and printer
		/// texts second. Every call passes "AppTexte" as the section and a key string as the second
		/// argument. Because the method is public, a caller can run it again after the Language has
		/// loaded another language to refresh all fields. Nothing in this class triggers that by
		/// itself.
		/// </summary>
		public void Load()
		{
		// FORM
			sError = m_Language.TranslateText("AppTexte", "sError");
			sProject = m_Language.TranslateText("AppTexte", "sProject");
			sException = m_Language.TranslateText("AppTexte", "sException");
			sPdfDocument = m_Language.TranslateText("AppTexte", "sPdfDocument");
			sFormClosingText = m_Language.TranslateText("AppTexte", "sFormClosingText");
 		  sDefaultFileName = m_Language.TranslateText("AppTexte", "sDefaultFileName");
			sProtocolASCII = m_Language.TranslateText("AppTexte", "sProtocolASCII");
			sProtocolString = m_Language.TranslateText("AppTexte", "sProtocolString");
			sProtocolUnknown = m_Language.TranslateText("AppTexte", "sProtocolUnknown");
			// The ETS3 and ETS4 defaults each use separate import and export keys, so the four
			// texts can differ independently in the resource data.
			sDefaultETS3Import = m_Language.TranslateText("AppTexte", "sDefaultETS3Import");
			sDefaultETS3Export = m_Language.TranslateText("AppTexte", "sDefaultETS3Export");
			sDefaultETS4Import = m_Language.TranslateText("AppTexte", "sDefaultETS4Import");
			sDefaultETS4Export = m_Language.TranslateText("AppTexte", "sDefaultETS4Export");
			sImport = m_Language.TranslateText("AppTexte", "sImport");
			sImportEG3Err = m_Language.TranslateText("AppTexte", "sImportEG3Err");
			sImportEG3Ok = m_Language.TranslateText("AppTexte", "sImportEG3Ok");
			sExport = m_Language.TranslateText("AppTexte", "sExport");
      // This field reads the key sImportETS3GrpAddrs rather than a key named after itself.
      // Whatever text the resource data holds under that key is what appears for the CSV import,
      // and renaming either the key or the field changes that link.
      sImportCSVGrpAddrs = m_Language.TranslateText("AppTexte", "sImportETS3GrpAddrs");
			sExportETS3GrpAddrs = m_Language.TranslateText("AppTexte", "sExportETS3GrpAddrs");
			sImportETS4GrpAddrs = m_Language.TranslateText("AppTexte", "sImportETS4GrpAddrs");
			sExportETS4GrpAddrs = m_Language.TranslateText("AppTexte", "sExportETS4GrpAddrs");
			sDefaultKNXGateImport = m_Language.TranslateText("AppTexte", "sDefaultKNXGateImport");
			// The key here is sDefaultKNXGateImportKnxGate2, while the field is named
			// sDefaultKNXGateImportEG3. The resource data must keep that exact key name for this
			// field to receive its text.
			sDefaultKNXGateImportEG3 = m_Language.TranslateText("AppTexte", "sDefaultKNXGateImportKnxGate2");
			sGwStateClosed = m_Language.TranslateText("AppTexte", "sGwStateClosed");
			sGwStateError = m_Language.TranslateText("AppTexte", "sGwStateError");
			sGwStateInProgress = m_Language.TranslateText("AppTexte", "sGwStateInProgress");
			// The four gateway state texts are looked up independently, so a missing entry affects
			// only its own state.
			sGwStateOpen = m_Language.TranslateText("AppTexte", "sGwStateOpen");
			sInformation = m_Language.TranslateText("AppTexte", "sInformation");
			sTimeout = m_Language.TranslateText("AppTexte", "sTimeout");
			sRS232 = m_Language.TranslateText("AppTexte", "sRS232");
			sEthernet = m_Language.TranslateText("AppTexte", "sEthernet");
      sGroupAddresses = m_Language.TranslateText("AppTexte", "sGroupAddresses");
      sFormatResourceGrpAddr = m_Language.TranslateText("AppTexte", "sFormatResourceGrpAddr");
      // Last general text. After this line every field declared in the general group has been
      // assigned once.
      sFormatFirmwareNotFound = m_Language.TranslateText("AppTexte", "sFormatFirmwareNotFound");

		// PRINTER

			sPrinterEinstellungenAllgemein = m_Language.TranslateText("AppTexte","sPrinterEinstellungenAllgemein");
			// From here on, every key passed equals the name of the field it fills. A new printer
			// text therefore needs a resource entry under exactly its field name.
			sPrinterEinstellungenPC = m_Language.TranslateText("AppTexte","sPrinterEinstellungenPC");
			sPrinterEinstellungenGateway = m_Language.TranslateText("AppTexte","sPrinterEinstellungenGateway");
			sPrinterRS232Setup = m_Language.TranslateText("AppTexte","sPrinterRS232Setup");
			sPrinterRS485Setup = m_Language.TranslateText("AppTexte","sPrinterRS485Setup");
			sPrinterEthernetSetup = m_Language.TranslateText("AppTexte","sPrinterEthernetSetup");
			sPrinterHeaderEMail = m_Language.TranslateText("AppTexte","sPrinterHeaderEMail");
			sPrinterHeaderInternalTrigger = m_Language.TranslateText("AppTexte","sPrinterHeaderInternalTrigger");
			sPrinterHeaderExternalTrigger = m_Language.TranslateText("AppTexte","sPrinterHeaderExternalTrigger");

			// The lookups are independent of each other, so their order does not matter. The page
			// format is read before the date/time format even though it is declared after it.
			sPrinterPageFormat = m_Language.TranslateText("AppTexte","sPrinterPageFormat");
			sPrinterDateTimeFormat = m_Language.TranslateText("AppTexte","sPrinterDateTimeFormat");
			sPrinterProtokollFormat = m_Language.TranslateText("AppTexte","sPrinterProtokollFormat");
			sPrinterInterfaceSetupFormat = m_Language.TranslateText("AppTexte","sPrinterInterfaceSetupFormat");
			sPrinterInterfaceDebugFormat = m_Language.TranslateText("AppTexte","sPrinterInterfaceDebugFormat");
			sPrintJa = m_Language.TranslateText("AppTexte","sPrintJa");
			sPrintNein = m_Language.TranslateText("AppTexte","sPrintNein");
			sPrinterPortNameFormat = m_Language.TranslateText("AppTexte","sPrinterPortNameFormat");
			sPrinterBaudRateFormat = m_Language.TranslateText("AppTexte","sPrinterBaudRateFormat");
			sPrinterDataBitsFormat = m_Language.TranslateText("AppTexte","sPrinterDataBitsFormat");
			sPrinterStopBitsFormat = m_Language.TranslateText("AppTexte","sPrinterStopBitsFormat");
			sPrinterParityFormat = m_Language.TranslateText("AppTexte","sPrinterParityFormat");
			sPrinterIPNameFormat = m_Language.TranslateText("AppTexte","sPrinterIPNameFormat");
			// The DHCP, AutoIP, BootP and manual texts each have their own key, so every
			// addressing mode can be worded separately.
			sPrinterIPDHCPFormat = m_Language.TranslateText("AppTexte","sPrinterIPDHCPFormat");
			sPrinterIPAutoIPFormat = m_Language.TranslateText("AppTexte","sPrinterIPAutoIPFormat");
			sPrinterIPBootPFormat = m_Language.TranslateText("AppTexte","sPrinterIPBootPFormat");
			sPrinterIPManualFormat = m_Language.TranslateText("AppTexte","sPrinterIPManualFormat");
			sPrinterIPManualFormat = m_Language.TranslateText("AppTexte","sPrinterIPManualFormat");
			sPrinterIPPortFormat = m_Language.TranslateText("AppTexte","sPrinterIPPortFormat");
			sPrinterIPAddressFormat = m_Language.TranslateText("AppTexte","sPrinterIPAddressFormat");
			sPrinterIPGatewayFormat = m_Language.TranslateText("AppTexte","sPrinterIPGatewayFormat");
			sPrinterIPMaskFormat = m_Language.TranslateText("AppTexte","sPrinterIPMaskFormat");
			// SMTP texts come as one setup entry followed by one entry per mail setting, each read
			// from its own key.
			sPrinterSmtpSetupFormat = m_Language.TranslateText("AppTexte","sPrinterSmtpSetupFormat");
			sPrinterSmtpPortFormat = m_Language.TranslateText("AppTexte","sPrinterSmtpPortFormat");
			sPrinterSmtpHostFormat = m_Language.TranslateText("AppTexte","sPrinterSmtpHostFormat");
			sPrinterSmtpUserFormat = m_Language.TranslateText("AppTexte","sPrinterSmtpUserFormat");
			sPrinterSmtpPasswordFormat = m_Language.TranslateText("AppTexte","sPrinterSmtpPasswordFormat");
			sPrinterSmtpSenderFormat = m_Language.TranslateText("AppTexte","sPrinterSmtpSenderFormat");
			sPrinterSmtpReceiverFormat = m_Language.TranslateText("AppTexte","sPrinterSmtpReceiverFormat");
			sPrinterSmtpSubjectFormat = m_Language.TranslateText("AppTexte","sPrinterSmtpSubjectFormat");
			sPrinterSmtpMinDelayFormat = m_Language.TranslateText("AppTexte","sPrinterSmtpMinDelayFormat");
			sPrinterInternalTriggerFormat = m_Language.TranslateText("AppTexte","sPrinterInternalTriggerFormat");
			sPrinterExternalTriggerFormat = m_Language.TranslateText("AppTexte","sPrinterExternalTriggerFormat");
			sPrinterInternalTriggerRestart = m_Language.TranslateText("AppTexte","sPrinterInternalTriggerRestart");
			sPrinterInternalTriggerSpannung = m_Language.TranslateText("AppTexte","sPrinterInternalTriggerSpannung");
			sPrinterInternalTriggerKomErr = m_Language.TranslateText("AppTexte","sPrinterInternalTriggerKomErr");
			sPrintNoTrigger = m_Language.TranslateText("AppTexte","sPrintNoTrigger");
			// The three e-mail event texts use numbered keys, 1 to 3, each fetched separately.
			sPrintEMail1Event = m_Language.TranslateText("AppTexte","sPrintEMail1Event");
			sPrintEMail2Event = m_Language.TranslateText("AppTexte","sPrintEMail2Event");
			sPrintEMail3Event = m_Language.TranslateText("AppTexte","sPrintEMail3Event");
			sPrinterExtTrigAddressFormat = m_Language.TranslateText("AppTexte","sPrinterExtTrigAddressFormat");
			sPrinterExtTrigDataFormat = m_Language.TranslateText("AppTexte","sPrinterExtTrigDataFormat");
			sPrinterExtTrigOperatorFormat = m_Language.TranslateText("AppTexte","sPrinterExtTrigOperatorFormat");
			sPrinterExtTrigTriggerFormat = m_Language.TranslateText("AppTexte","sPrinterExtTrigTriggerFormat");
			// Six comparison texts follow, one key per operator, next to the external-trigger
			// operator format read above.
			sPrintNotEqual = m_Language.TranslateText("AppTexte","sPrintNotEqual");
			sPrintLowerOrEqual = m_Language.TranslateText("AppTexte","sPrintLowerOrEqual");
			sPrintLower = m_Language.TranslateText("AppTexte","sPrintLower");
			sPrintGreaterOrEqual = m_Language.TranslateText("AppTexte","sPrintGreaterOrEqual");
			sPrintGreater = m_Language.TranslateText("AppTexte","sPrintGreater");
			sPrintEqual = m_Language.TranslateText("AppTexte","sPrintEqual");
			// KNX setup header followed by its related entries; each is again a plain key lookup
			// with no dependency on earlier results.
			sPrinterHeaderKNXSetup = m_Language.TranslateText("AppTexte","sPrinterHeaderKNXSetup");
			sPrinterPhysAddrFormat = m_Language.TranslateText("AppTexte","sPrinterPhysAddrFormat");
			sPrinterTxDataIndFormat = m_Language.TranslateText("AppTexte","sPrinterTxDataIndFormat");
			sPrinterTxDataConfFormat = m_Language.TranslateText("AppTexte","sPrinterTxDataConfFormat");
			sPrinterCommTimeoutFormat = m_Language.TranslateText("AppTexte","sPrinterCommTimeoutFormat");
			sPrinterKnxPhysAddrFormat = m_Language.TranslateText("AppTexte","sPrinterKnxPhysAddrFormat");
			sPrinterReadDelayFormat = m_Language.TranslateText("AppTexte","sPrinterReadDelayFormat");
			sPrinterHeaderStringSetupRx = m_Language.TranslateText("AppTexte","sPrinterHeaderStringSetupRx");
			sPrinterStrRxEndStrOneCharFormat = m_Language.TranslateText("AppTexte","sPrinterStrRxEndStrOneCharFormat");
			sPrinterStrRxEndStrTwoCharFormat = m_Language.TranslateText("AppTexte","sPrinterStrRxEndStrTwoCharFormat");
			sPrinterStrRxEndStrTimeoutFormat = m_Language.TranslateText("AppTexte","sPrinterStrRxEndStrTimeoutFormat");
			sPrinterHeaderStringSetupTx = m_Language.TranslateText("AppTexte","sPrinterHeaderStringSetupTx");
			sPrinterStrTxEndStrOneCharFormat = m_Language.TranslateText("AppTexte","sPrinterStrTxEndStrOneCharFormat");
			sPrinterStrTxEndStrTwoCharFormat = m_Language.TranslateText("AppTexte","sPrinterStrTxEndStrTwoCharFormat");
			sPrinterStrTxEndStrTimeoutFormat = m_Language.TranslateText("AppTexte","sPrinterStrTxEndStrTimeoutFormat");
			sPrinterHeaderKnxObjects = m_Language.TranslateText("AppTexte","sPrinterHeaderKnxObjects");
			sPrinterKnxObjFormat = m_Language.TranslateText("AppTexte","sPrinterKnxObjFormat");
			sPrinterGAFormat = m_Language.TranslateText("AppTexte","sPrinterGAFormat");
			sPrinterGARORFormat = m_Language.TranslateText("AppTexte","sPrinterGARORFormat");
			sPrinterRxValueInStr = m_Language.TranslateText("AppTexte","sPrinterRxValueInStr");
			sPrinterTxValueInStr = m_Language.TranslateText("AppTexte","sPrinterTxValueInStr");
			sPrinterStrStringFormat = m_Language.TranslateText("AppTexte","sPrinterStrStringFormat");
			// Last lookup. When Load returns, every field declared in this class has been
			// assigned.
			sPrinterStrValueFormat = m_Language.TranslateText("AppTexte","sPrinterStrValueFormat");
		}
	}
}
