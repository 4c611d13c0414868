/*
 * Turns the open project into a printed report and also handles the help, about and update menu
 * items. Printing runs in three steps driven by the PrintDocument: BeginPrint reads the fonts from
 * the profile, then BuildPrintLines flattens the project into a list of PrintLine entries.
 * PrintPage is then called once per page; it draws the head and foot and as many entries as fit,
 * and it advances the shared cursor m_PrintLine until every entry is out. The Add… helpers only
 * append entries, and the …Text helpers turn enum and number values into localized texts. The
 * update check hands its answer from the service's thread back to the window with BeginInvoke
 * before showing it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using AppLanguage;
using AppUpdateService;
using GwBaseDefines;
using AppCore.Forms;
using AppCore.Gateway;
using AppCore.Konnex;
using AppCore.Strings;

namespace AppCore
{
    /// <summary>
    /// Print of the whole project, the help document, the about box and the update check.
    /// </summary>
    public partial class FormMain
    {
        #region print
        /// <summary>
        /// One printed line: its font, its indent in steps of xOffsetDruck2 and its text.
        /// </summary>
        private class PrintLine
        {
            public Font Font;
            public int Indent;
            public string Text;
        }

        /// <summary>
        /// Filled by BuildPrintLines before the first page and read in order by
        /// printDocument_PrintPage; each entry holds a reference to one of the fonts below.
        /// </summary>
        private List<PrintLine> m_PrintLines = new List<PrintLine>();
        /// <summary>
        /// Index of the next entry of m_PrintLines to draw; it carries over from one page to the
        /// next.
        /// </summary>
        private int m_PrintLine;
        /// <summary>
        /// Footer counter, raised at the start of each page, so the first page prints as 1.
        /// </summary>
        private int m_PrintPage;
        /// <summary>
        /// Set once in BeginPrint so every page of one print shows the same time.
        /// </summary>
        private string m_PrintDate;
        private Font m_FontNormal;
        /// <summary>Sections, subsections, objects, group addresses.</summary>
        private Font[] m_FontHeader = new Font[4];

        private void menuPrint_Click(object sender, EventArgs e)
        {
            // The dialog sets up the same PrintDocument that is printed, so the printer chosen in
            // it is the one used.
            printDialog.Document = printDocument;
            if (printDialog.ShowDialog(this) != DialogResult.OK) return;
            try
            {
                // Raises BeginPrint, then PrintPage until HasMorePages is false; printer errors
                // land in the catch below.
                printDocument.Print();
            }
            catch (Exception X)
            {
                ShowError(X.Message);
            }
        }

        /// <summary>
        /// Takes the fonts from the profile and lays the whole project out in lines.
        /// </summary>
        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Reset on every print so a second print starts again at the first entry and at page
            // 1.
            m_PrintLine = 0;
            m_PrintPage = 0;
            m_PrintDate = DateTime.Now.ToString(m_AppTexte.sPrinterDateTimeFormat);

            // Fonts from an earlier print are disposed before their fields are overwritten.
            if (m_FontNormal != null) m_FontNormal.Dispose();
            m_FontNormal = new Font(m_Profile.GetString(ProfileConst.DRUCKEN, ProfileConst.NORMAL_FONT_NAME, ProfileConst.ARIAL),
                (float)m_Profile.GetDouble(ProfileConst.DRUCKEN, ProfileConst.NORMAL_FONT_SIZE, 10));
            string headerFont = m_Profile.GetString(ProfileConst.DRUCKEN, ProfileConst.HEADER_FONT_NAME, ProfileConst.ARIAL);
            string[] sizeKeys = { ProfileConst.HEADER_FONT_SIZE1, ProfileConst.HEADER_FONT_SIZE2, ProfileConst.HEADER_FONT_SIZE3, ProfileConst.HEADER_FONT_SIZE4 };
            // Default point sizes for the four header levels when the profile has none, e.g. level
            // 0 (sections) is 14 pt and level 3 (group addresses) 10 pt.
            double[] sizes = { 14, 12, 11, 10 };
            for (int i = 0; i < m_FontHeader.Length; i++)
            {
                if (m_FontHeader[i] != null) m_FontHeader[i].Dispose();
                m_FontHeader[i] = new Font(headerFont, (float)m_Profile.GetDouble(ProfileConst.DRUCKEN, sizeKeys[i], sizes[i]), FontStyle.Bold);
            }
            // Must follow the font setup, because each PrintLine stores the font object it is
            // later drawn with.
            BuildPrintLines();
        }

        /// <summary>
        /// Head (window caption, date) and foot (page number), then as many lines as fit.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle bounds = e.MarginBounds;
            // Line heights are measured on this page's Graphics, so spacing follows the printer's
            // resolution.
            float normal = m_FontNormal.GetHeight(g);
            m_PrintPage++;

            // Text is the window caption, drawn top left; the date is right-aligned by subtracting
            // its measured width from the right margin.
            g.DrawString(Text, m_FontNormal, Brushes.Black, bounds.Left, bounds.Top);
            g.DrawString(m_PrintDate, m_FontNormal, Brushes.Black, bounds.Right - g.MeasureString(m_PrintDate, m_FontNormal).Width, bounds.Top);
            // Rule under the head at 1.5 normal line heights below the top margin; the body starts
            // under it at 2 line heights.
            g.DrawLine(Pens.Black, bounds.Left, bounds.Top + normal * 1.5f, bounds.Right, bounds.Top + normal * 1.5f);
            string page = string.Format(m_AppTexte.sPrinterPageFormat, m_PrintPage);
            // The page number is centered horizontally and drawn one line height below the bottom
            // margin, outside the area the body uses.
            g.DrawString(page, m_FontNormal, Brushes.Black, bounds.Left + (bounds.Width - g.MeasureString(page, m_FontNormal).Width) / 2, bounds.Bottom + normal);

            float y = bounds.Top + normal * 2;
            // Remembers the first entry of this page, which gets no heading space and is always
            // drawn.
            int first = m_PrintLine;
            while (m_PrintLine < m_PrintLines.Count)
            {
                PrintLine line = m_PrintLines[m_PrintLine];
                float height = line.Font.GetHeight(g);
                // half a line above a heading, none at the top of a page
                float space = (line.Font != m_FontNormal && m_PrintLine > first) ? height / 2 : 0;
                // An entry that does not fit moves to the next page, but only if something was
                // drawn on this page; otherwise an entry taller than the page would never print
                // and pages would not end. Example: bottom 1000, y 990, height 16 breaks here,
                // while the same entry on a fresh page is drawn anyway.
                if (y + space + height > bounds.Bottom && m_PrintLine > first) break;
                y += space;
                // Indent counts steps of xOffsetDruck2, e.g. indent 2 starts two steps right of
                // the left margin.
                g.DrawString(line.Text, line.Font, Brushes.Black, bounds.Left + line.Indent * xOffsetDruck2, y);
                y += height;
                m_PrintLine++;
            }
            // Asks for another page while entries remain; m_PrintLine keeps its place for the next
            // call.
            e.HasMorePages = m_PrintLine < m_PrintLines.Count;
        }

        private void AddPrintLine(Font _Font, int _Indent, string _Format, params object[] _Args)
        {
            // _Format always goes through string.Format, so literal braces in a text passed as
            // format must be doubled even when no arguments follow.
            m_PrintLines.Add(new PrintLine { Font = _Font, Indent = _Indent, Text = string.Format(_Format, _Args) });
        }

        private void BuildPrintLines()
        {
            AppTexte t = m_AppTexte;
            Font n = m_FontNormal;
            // Cleared first because BeginPrint calls this on every print and the list is a field.
            m_PrintLines.Clear();

            AddPrintLine(m_FontHeader[0], 0, t.sPrinterEinstellungenAllgemein);
            AddPrintLine(n, 1, t.sPrinterProtokollFormat, ProtocolText(m_Project.ProtocolType));

            AddPrintLine(m_FontHeader[0], 0, t.sPrinterEinstellungenPC);
            // The PC link is read from the profile, where the setup menu stores it; any value but
            // Ethernet prints as RS232.
            AppInterface pc = (AppInterface)m_Profile.GetInt(ProfileConst.SETUP, ProfileConst.APP_INTERFACE, (int)AppInterface.RS232);
            AddPrintLine(n, 1, t.sPrinterInterfaceSetupFormat, pc == AppInterface.Ethernet ? t.sEthernet : t.sRS232);

            AddPrintLine(m_FontHeader[0], 0, t.sPrinterEinstellungenGateway);
            AddPrintLine(m_FontHeader[1], 0, t.sPrinterRS232Setup);
            AddPrintLine(n, 1, t.sPrinterPortNameFormat, m_Project.RS232Setup.PortName);
            // RS232 also prints its port name above; RS485 prints only the four serial values.
            AddPrintSerial(m_Project.RS232Setup);
            AddPrintLine(m_FontHeader[1], 0, t.sPrinterRS485Setup);
            AddPrintSerial(m_Project.RS485Setup);
            AddPrintLine(m_FontHeader[1], 0, t.sPrinterEthernetSetup);
            KNXGate2Project.Define.GatewayIPSetup ip = m_Project.GatewayIPSetup;
            AddPrintLine(n, 1, t.sPrinterIPNameFormat, ip.Name);
            AddPrintLine(n, 1, t.sPrinterIPDHCPFormat, JaNein(ip.DHCP));
            AddPrintLine(n, 1, t.sPrinterIPAutoIPFormat, JaNein(ip.AutoIP));
            AddPrintLine(n, 1, t.sPrinterIPBootPFormat, JaNein(ip.BootP));
            AddPrintLine(n, 1, t.sPrinterIPManualFormat, JaNein(ip.Manual));
            AddPrintLine(n, 1, t.sPrinterIPPortFormat, ip.Port);
            AddPrintLine(n, 1, t.sPrinterIPAddressFormat, ip.Address);
            AddPrintLine(n, 1, t.sPrinterIPGatewayFormat, ip.Gateway);
            AddPrintLine(n, 1, t.sPrinterIPMaskFormat, ip.Mask);

            KNXGatewaySetup knx = m_Project.KNXSetup;
            AddPrintLine(m_FontHeader[1], 0, t.sPrinterHeaderKNXSetup);
            // Physical address as area.line.device: the top four bits, the next four bits and the
            // low byte. Example: 0x1203 gives 1.2.3.
            AddPrintLine(n, 1, t.sPrinterKnxPhysAddrFormat, string.Format("{0}.{1}.{2}", knx.PhysAddr >> 12 & 0x0F, knx.PhysAddr >> 8 & 0x0F, knx.PhysAddr & 0xFF));
            AddPrintLine(n, 1, t.sPrinterTxDataIndFormat, JaNein(knx.TxDATAind));
            AddPrintLine(n, 1, t.sPrinterTxDataConfFormat, JaNein(knx.TxDATAconf));
            // Both pauses go through RateText, so the preset values print with the dialog's names
            // and all others in ms.
            AddPrintLine(n, 1, t.sPrinterCommTimeoutFormat, RateText(knx.CommTimeout));
            AddPrintLine(n, 1, t.sPrinterReadDelayFormat, RateText(knx.ReadDelay));

            StringSetup str = m_Project.StringSetup;
            // Receive and transmit ends share one helper, each with its own three formats in the
            // order one character, two characters, timeout.
            AddPrintStringEnd(t.sPrinterHeaderStringSetupRx, str.RxStrEndType, str.RxStrEnd, str.RxTimeoutMs,
                new string[] { t.sPrinterStrRxEndStrOneCharFormat, t.sPrinterStrRxEndStrTwoCharFormat, t.sPrinterStrRxEndStrTimeoutFormat });
            AddPrintStringEnd(t.sPrinterHeaderStringSetupTx, str.TxStrEndType, str.TxStrEnd, str.TxTimeoutMs,
                new string[] { t.sPrinterStrTxEndStrOneCharFormat, t.sPrinterStrTxEndStrTwoCharFormat, t.sPrinterStrTxEndStrTimeoutFormat });

            AddPrintLine(m_FontHeader[0], 0, t.sPrinterHeaderEMail);
            // One block per SMTP account, numbered from 1; an empty list leaves only the heading.
            for (int i = 0; i < m_Project.SMTPSetups.Count; i++)
            {
                SMTPSetup smtp = m_Project.SMTPSetups[i];
                AddPrintLine(m_FontHeader[1], 0, t.sPrinterSmtpSetupFormat, i + 1);
                AddPrintLine(n, 1, t.sPrinterSmtpHostFormat, smtp.Host);
                AddPrintLine(n, 1, t.sPrinterSmtpPortFormat, smtp.Port);
                AddPrintLine(n, 1, t.sPrinterSmtpUserFormat, smtp.User);
                AddPrintLine(n, 1, t.sPrinterSmtpPasswordFormat, smtp.Password);
                AddPrintLine(n, 1, t.sPrinterSmtpSenderFormat, smtp.Sender);
                AddPrintLine(n, 1, t.sPrinterSmtpReceiverFormat, smtp.Receiver);
                AddPrintLine(n, 1, t.sPrinterSmtpSubjectFormat, smtp.Subject);
                AddPrintLine(n, 1, t.sPrinterSmtpMinDelayFormat, smtp.MinDelay);
            }

            AddPrintLine(m_FontHeader[0], 0, t.sPrinterHeaderInternalTrigger);
            string[] internals = { t.sPrinterInternalTriggerRestart, t.sPrinterInternalTriggerSpannung, t.sPrinterInternalTriggerKomErr };
            // Entry i of internals is printed with EMailTriggers[i], so the two are matched by
            // position.
            for (int i = 0; i < internals.Length; i++)
            {
                AddPrintLine(n, 1, "{0}: {1}", string.Format(t.sPrinterInternalTriggerFormat, internals[i]), TriggerText(m_Project.EMailTriggers[i]));
            }

            AddPrintLine(m_FontHeader[0], 0, t.sPrinterHeaderExternalTrigger);
            // One entry per element of EMailTriggersKonnex, numbered from 1.
            for (int i = 0; i < m_Project.EMailTriggersKonnex.Length; i++)
            {
                EMailTriggerKonnex trigger = m_Project.EMailTriggersKonnex[i];
                // A trigger that is OFF prints as one line with the no-trigger text; any other
                // prints a numbered line and four detail lines at indent 2.
                if (trigger.Trigger == GatewayEMailTrigger.OFF)
                {
                    AddPrintLine(n, 1, "{0}: {1}", string.Format(t.sPrinterExternalTriggerFormat, i + 1), t.sPrintNoTrigger);
                    continue;
                }
                AddPrintLine(n, 1, t.sPrinterExternalTriggerFormat, i + 1);
                // Formatted by FilterDiagnose.BuildKnxAddr with the project's Notification
                // setting, the same call used for the object group addresses below.
                AddPrintLine(n, 2, t.sPrinterExtTrigAddressFormat, FilterDiagnose.BuildKnxAddr(m_Project.Notification, trigger.GrpAddr));
                AddPrintLine(n, 2, t.sPrinterExtTrigDataFormat, trigger.Data);
                AddPrintLine(n, 2, t.sPrinterExtTrigOperatorFormat, OperatorText(trigger.Operator));
                AddPrintLine(n, 2, t.sPrinterExtTrigTriggerFormat, TriggerText(trigger.Trigger));
            }

            AddPrintLine(m_FontHeader[0], 0, t.sPrinterHeaderKnxObjects);
            foreach (GwKNXObject obj in m_Project.MngrKNXObj.GatewayObjects)
            {
                // Each object is a level-2 heading with its data point type in parentheses; its
                // group addresses follow as level-3 headings.
                AddPrintLine(m_FontHeader[2], 0, "{0} ({1})", string.Format(t.sPrinterKnxObjFormat, obj.KnxObjNumber, obj.Name), obj.DPT);
                foreach (GwGroupAddress ga in obj.GrpAddrList)
                {
                    AddPrintLine(m_FontHeader[3], 1, t.sPrinterGAFormat, FilterDiagnose.BuildKnxAddr(m_Project.Notification, ga.Value), ga.Name);
                    AddPrintLine(n, 2, t.sPrinterGARORFormat, JaNein(ga.ReadOnRestart));
                    // Rx and Tx value lists print only when they hold entries.
                    AddPrintStringValues(ga, ga.RxData, t.sPrinterRxValueInStr);
                    AddPrintStringValues(ga, ga.TxData, t.sPrinterTxValueInStr);
                }
            }
        }

        /// <summary>
        /// Four normal lines at indent 1; the setup object formats each value itself through its
        /// To…String methods.
        /// </summary>
        private void AddPrintSerial(SerialSetupBasis _Setup)
        {
            AddPrintLine(m_FontNormal, 1, m_AppTexte.sPrinterBaudRateFormat, _Setup.ToBaudRateString());
            AddPrintLine(m_FontNormal, 1, m_AppTexte.sPrinterDataBitsFormat, _Setup.ToDataBitsString());
            AddPrintLine(m_FontNormal, 1, m_AppTexte.sPrinterStopBitsFormat, _Setup.ToStopBitsString());
            AddPrintLine(m_FontNormal, 1, m_AppTexte.sPrinterParityFormat, _Setup.ToParityString());
        }

        /// <param name="_Formats">one character, two characters, timeout</param>
        private void AddPrintStringEnd(string _Header, StringSetup.StrEndType _Type, byte[] _End, ushort _TimeoutMs, string[] _Formats)
        {
            AddPrintLine(m_FontHeader[1], 0, _Header);
            // A timeout end prints the number of ms; otherwise the end bytes print as hex through
            // BitConverter.ToString, one byte for OneChar and two for any other type, e.g. bytes
            // 0D 0A give "0D-0A".
            object value = _TimeoutMs;
            if (_Type != StringSetup.StrEndType.Timeout)
                value = BitConverter.ToString(_End, 0, _Type == StringSetup.StrEndType.OneChar ? 1 : 2);
            // The format is picked by the integer value of _Type, so _Formats must follow the
            // enum's order.
            AddPrintLine(m_FontNormal, 1, _Formats[(int)_Type], value);
        }

        private void AddPrintStringValues(GwGroupAddress _GrpAddr, GwStringValues _Values, string _Header)
        {
            // An empty list adds neither the header nor any line.
            if (_Values.LstStrVal.Count == 0) return;
            AddPrintLine(m_FontNormal, 2, _Header);
            foreach (GwStringValue value in _Values.LstStrVal)
            {
                // A handle with no entry in the table prints an empty string in the string column.
                StringItem item = m_Project.FindStringItem(value.Handle);
                AddPrintLine(m_FontNormal, 3, "{0}    {1}", string.Format(m_AppTexte.sPrinterStrValueFormat, ValueText(_GrpAddr, value)),
                    string.Format(m_AppTexte.sPrinterStrStringFormat, item == null ? string.Empty : item.Text));
            }
        }

        private string JaNein(bool _Value)
        {
            return _Value ? m_AppTexte.sPrintJa : m_AppTexte.sPrintNein;
        }

        private string ProtocolText(GatewayProtocolType _Type)
        {
            switch (_Type)
            {
                case GatewayProtocolType.ASCII: return m_AppTexte.sProtocolASCII;
                case GatewayProtocolType.String: return m_AppTexte.sProtocolString;
                default: return m_AppTexte.sProtocolUnknown;
            }
        }

        /// <summary>
        /// A pause between telegrams in ms as the KNX setup dialog names it.
        /// </summary>
        private string RateText(ushort _PauseMs)
        {
            // The three preset pauses map to the KNX dialog's own texts, looked up by its form
            // name and key: 200 ms between telegrams is 5 per second (1000/200) and 500 ms is 2.
            // Any other value prints as the number plus " ms", e.g. 300 gives "300 ms".
            switch (_PauseMs)
            {
                case 65535: return m_Language.TranslateText("FormSetupGatewayKNX", "TextLimitNon");
                case 200: return m_Language.TranslateText("FormSetupGatewayKNX", "TextLimit5ProSec");
                case 500: return m_Language.TranslateText("FormSetupGatewayKNX", "TextLimit2ProSec");
                default: return _PauseMs + " ms";
            }
        }

        private string TriggerText(GatewayEMailTrigger _Trigger)
        {
            switch (_Trigger)
            {
                case GatewayEMailTrigger.EMail1_Event: return m_AppTexte.sPrintEMail1Event;
                case GatewayEMailTrigger.EMail2_Event: return m_AppTexte.sPrintEMail2Event;
                case GatewayEMailTrigger.EMail3_Event: return m_AppTexte.sPrintEMail3Event;
                // Any value but the three e-mail events, OFF included, prints as the no-trigger
                // text.
                default: return m_AppTexte.sPrintNoTrigger;
            }
        }

        private string OperatorText(GatewayEMailOperator _Operator)
        {
            switch (_Operator)
            {
                case GatewayEMailOperator.Equal: return m_AppTexte.sPrintEqual;
                case GatewayEMailOperator.NotEqual: return m_AppTexte.sPrintNotEqual;
                case GatewayEMailOperator.Greater: return m_AppTexte.sPrintGreater;
                case GatewayEMailOperator.Lower: return m_AppTexte.sPrintLower;
                case GatewayEMailOperator.GreaterOrEqual: return m_AppTexte.sPrintGreaterOrEqual;
                case GatewayEMailOperator.LowerOrEqual: return m_AppTexte.sPrintLowerOrEqual;
                // An operator outside the six listed also prints as the no-trigger text.
                default: return m_AppTexte.sPrintNoTrigger;
            }
        }
        #endregion

        #region help & about
        /// <summary>
        /// Opens the help document from the program's folder.
        /// </summary>
        private void menuHelp_Click(object sender, EventArgs e)
        {
            // Looked up next to the executable, not in the working directory; the file name is a
            // localized text, so each language can name its own document.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, m_AppTexte.sPdfDocument);
            // A missing file shows its full path in the error instead of starting a viewer.
            if (!File.Exists(path))
            {
                ShowError(string.Format(Translated("ErrorHelp"), path));
                return;
            }
            OpenDocument(processDoc, path);
        }

        private void menuAbout_Click(object sender, EventArgs e)
        {
            // The using block disposes the box once it closes.
            using (FormAbout form = new FormAbout(m_Language, Icon))
            {
                form.ShowDialog(this);
            }
        }
        #endregion

        #region update
        /// <summary>
        /// Its server comes from App.config (UpdateService.m_…).
        /// </summary>
        private UpdateService m_UpdateService = new UpdateService(Application.ProductName);

        /// <summary>
        /// Asks the update server, with the proxy settings of the profile, which version it has.
        /// </summary>
        private void menuUpdate_Click(object sender, EventArgs e)
        {
            // All proxy settings come from the profile's update section; the port falls back to
            // the default that UpdateServiceArgs already holds.
            UpdateServiceArgs args = new UpdateServiceArgs();
            args.UseProxy = m_Profile.GetBool(ProfileConst.UPDATE_SERVICE, ProfileConst.USE_PROXY, false);
            args.SavePassword = m_Profile.GetBool(ProfileConst.UPDATE_SERVICE, ProfileConst.SAVE_PASSWORD, false);
            args.Proxy = m_Profile.GetString(ProfileConst.UPDATE_SERVICE, ProfileConst.PROXY, string.Empty);
            args.ProxyProtocol = m_Profile.GetString(ProfileConst.UPDATE_SERVICE, ProfileConst.PROXY_PROTOCOL, ProfileConst.HTTP);
            args.ProxyPort = m_Profile.GetString(ProfileConst.UPDATE_SERVICE, ProfileConst.PROXY_PORT, args.ProxyPort);
            args.User = m_Profile.GetString(ProfileConst.UPDATE_SERVICE, ProfileConst.USER, string.Empty);
            args.Password = m_Profile.GetString(ProfileConst.UPDATE_SERVICE, ProfileConst.PASSWORD, string.Empty);
            args.Domain = m_Profile.GetString(ProfileConst.UPDATE_SERVICE, ProfileConst.DOMAIN, string.Empty);
            // joined once, however often the menu is used
            m_UpdateService.Result -= new EventHandler<UpdateServiceEvent>(UpdateService_Result);
            // Removing a handler that is not attached does nothing, so this pair leaves exactly
            // one subscription.
            m_UpdateService.Result += new EventHandler<UpdateServiceEvent>(UpdateService_Result);
            // The answer comes back later through UpdateService_Result.
            m_UpdateService.StartGetInformation(args);
        }

        /// <summary>
        /// Comes on the service's worker thread.
        /// </summary>
        private void UpdateService_Result(object sender, UpdateServiceEvent e)
        {
            try
            {
                // BeginInvoke queues ShowUpdateResult on the window's thread, where MessageBox and
                // control access belong, and does not wait for it.
                BeginInvoke(new Action<UpdateServiceEvent>(ShowUpdateResult), e);
            }
            catch (InvalidOperationException)
            {
                // the window is closed
            }
        }

        private void ShowUpdateResult(UpdateServiceEvent e)
        {
            Version version;
            // Fails when the service reports no result or when its version text is not a valid
            // Version; the error then shows the version text in the second case and the service's
            // message in the first.
            if (!e.Result || !Version.TryParse(e.Version, out version))
            {
                ShowError(string.Format(Translated("UpdateError"), e.Result ? e.Version : e.Message));
                return;
            }
            // Compared with this assembly's version by Version ordering, e.g. 2.1.0 is newer than
            // 2.0.9; only a newer one gets the download address built from Base plus Link.
            string text = version > typeof(FormMain).Assembly.GetName().Version
                ? string.Format(Translated("UpdateNewer"), e.Product, e.Version, e.Base + e.Link)
                : string.Format(Translated("UpdateCurrent"), e.Product, e.Version);
            MessageBox.Show(this, text, m_AppTexte.sInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }
}
