// Stand-in for a CUPS print server with one printer, which this machine does not have: Mono's
// printing (PrintDocument, PrintDialog) asks CUPS for its printers and their PPD and refuses to
// lay out a page without one. It answers libcups' IPP requests and the PPD download on
// 127.0.0.1 and takes print jobs without printing them. Point libcups at it with
// CUPS_SERVER=127.0.0.1:<port> (or cupsSetServer); run alone: mono Cups.exe <port>.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Cups
{
    public class CupsServer : IDisposable
    {
        public const string constPrinter = "Stub";

        private const string constPpd = "*PPD-Adobe: \"4.3\"\n*FormatVersion: \"4.3\"\n*FileVersion: \"1.0\"\n" +
            "*LanguageVersion: English\n*LanguageEncoding: ISOLatin1\n*PCFileName: \"STUB.PPD\"\n*Manufacturer: \"Stub\"\n" +
            "*Product: \"(Stub)\"\n*ModelName: \"Stub\"\n*ShortNickName: \"Stub\"\n*NickName: \"Stub\"\n" +
            "*PSVersion: \"(3010.000) 0\"\n*LanguageLevel: \"3\"\n*ColorDevice: False\n*DefaultColorSpace: Gray\n" +
            "*DefaultResolution: 300dpi\n" +
            "*OpenUI *PageSize/Media Size: PickOne\n*DefaultPageSize: A4\n*PageSize A4/A4: \"<</PageSize[595 842]>>setpagedevice\"\n*CloseUI: *PageSize\n" +
            "*OpenUI *InputSlot/Media Source: PickOne\n*DefaultInputSlot: Auto\n*InputSlot Auto/Automatic: \"\"\n*CloseUI: *InputSlot\n" +
            "*DefaultImageableArea: A4\n*ImageableArea A4/A4: \"18 18 577 824\"\n" +
            "*DefaultPaperDimension: A4\n*PaperDimension A4/A4: \"595 842\"\n";

        private HttpListener m_Listener = new HttpListener();
        private string m_Uri;

        public CupsServer(int _Port)
        {
            m_Uri = "ipp://127.0.0.1:" + _Port + "/printers/" + constPrinter;
            m_Listener.Prefixes.Add("http://127.0.0.1:" + _Port + "/");
            // libcups names 127.0.0.1 localhost in its Host header
            m_Listener.Prefixes.Add("http://localhost:" + _Port + "/");
            m_Listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Main(string[] _Args)
        {
            using (new CupsServer(int.Parse(_Args[0])))
            {
                Console.WriteLine("CUPS stand-in on 127.0.0.1:" + _Args[0] + ", Enter ends it");
                Console.ReadLine();
            }
        }

        public void Dispose()
        {
            m_Listener.Close();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = m_Listener.GetContext();
                    MemoryStream request = new MemoryStream();
                    context.Request.InputStream.CopyTo(request);
                    // Every GET gets the PPD text, whatever path it asks for. A real CUPS server
                    // serves resources by path and answers not found for unknown ones.
                    byte[] body = context.Request.HttpMethod == "GET" ? Encoding.ASCII.GetBytes(constPpd) : Answer(request.ToArray());
                    context.Response.ContentType = context.Request.HttpMethod == "GET" ? "text/plain" : "application/ipp";
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }
            catch (Exception)
            {
                // closed
            }
        }

        /// <summary>
        /// successful-ok; the printer's attributes for the printer queries (CUPS-Get-Default,
        /// CUPS-Get-Printers, Get-Printer-Attributes), a finished job for anything else.
        /// </summary>
        private byte[] Answer(byte[] _Request)
        {
            int operation = _Request[2] << 8 | _Request[3];
            MemoryStream ipp = new MemoryStream();
            // The status code is always 0, successful-ok, even for operations it does not know. A
            // real CUPS server answers those with an error status.
            ipp.Write(new byte[] { _Request[0], _Request[1], 0, 0, _Request[4], _Request[5], _Request[6], _Request[7], 0x01 }, 0, 9);
            Attribute(ipp, 0x47, "attributes-charset", Encoding.ASCII.GetBytes("utf-8"));
            Attribute(ipp, 0x48, "attributes-natural-language", Encoding.ASCII.GetBytes("en"));
            if (operation == 0x4001 || operation == 0x4002 || operation == 0x000B)
            {
                ipp.WriteByte(0x04);
                Attribute(ipp, 0x42, "printer-name", Encoding.ASCII.GetBytes(constPrinter));
                Attribute(ipp, 0x45, "printer-uri-supported", Encoding.ASCII.GetBytes(m_Uri));
                Attribute(ipp, 0x45, "device-uri", Encoding.ASCII.GetBytes("file:///dev/null"));
                Attribute(ipp, 0x41, "printer-info", Encoding.ASCII.GetBytes(constPrinter));
                Attribute(ipp, 0x41, "printer-make-and-model", Encoding.ASCII.GetBytes(constPrinter));
                Attribute(ipp, 0x23, "printer-type", new byte[] { 0, 0, 0, 0 });
                Attribute(ipp, 0x23, "printer-state", new byte[] { 0, 0, 0, 3 });
                Attribute(ipp, 0x22, "printer-is-accepting-jobs", new byte[] { 1 });
            }
            else
            {
                ipp.WriteByte(0x02);
                Attribute(ipp, 0x21, "job-id", new byte[] { 0, 0, 0, 1 });
                Attribute(ipp, 0x23, "job-state", new byte[] { 0, 0, 0, 9 });
            }
            ipp.WriteByte(0x03);
            return ipp.ToArray();
        }

        private static void Attribute(Stream _Ipp, byte _Tag, string _Name, byte[] _Value)
        {
            byte[] name = Encoding.ASCII.GetBytes(_Name);
            _Ipp.WriteByte(_Tag);
            _Ipp.WriteByte((byte)(name.Length >> 8));
            _Ipp.WriteByte((byte)name.Length);
            _Ipp.Write(name, 0, name.Length);
            _Ipp.WriteByte((byte)(_Value.Length >> 8));
            _Ipp.WriteByte((byte)_Value.Length);
            _Ipp.Write(_Value, 0, _Value.Length);
        }
    }
}
