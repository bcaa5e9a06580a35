// Stand-in for the scanner service (DrameNiaServiceX86.exe / DrameNiaServiceX64.exe) that
// DordeRo.Imaging.ScanningComms starts. It connects back to the host on 127.0.0.1, speaks the
// host's text protocol, lists one stand-in scanner and delivers blank pages of the requested
// size. No device is driven.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace ScannerService
{
    internal static class Program
    {
        // The 14 scalar fields, then paper sizes, image types and DPIs, in ScannerCapabilities.TryParse order.
        const string Capabilities = "True,OnePassDuplex,True,True,True,True,False,False,0,False,False,False,False,0,"
            + "Letter:Legal:A4,Color:Grayscale:Monochrome,100:150:200:300";

        static readonly Dictionary<string, SizeF> PaperInches = new Dictionary<string, SizeF>
        {
            { "Letter", new SizeF(8.5f, 11f) }, { "Legal", new SizeF(8.5f, 14f) }, { "A4", new SizeF(210f / 25.4f, 297f / 25.4f) }
        };

        static NetworkStream stream;
        static string dataFolder, bits;
        static bool logging;

        // Arguments as ScanningComms.StartService builds them: port, host pid, data folder, logging,
        // twain enabled. The service ends when the host's socket closes, so the pid is not watched;
        // the stand-in device is a WIA one, so the twain switch changes nothing.
        static int Main(string[] args)
        {
            if (args.Length < 5) return 1;
            int port = int.Parse(args[0]);
            dataFolder = string.Join(" ", args, 2, args.Length - 4); // the folder may hold spaces
            logging = bool.Parse(args[args.Length - 2]);
            bits = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location).EndsWith("X64", StringComparison.OrdinalIgnoreCase) ? "X64" : "X86";
            Directory.CreateDirectory(dataFolder);

            using (var client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, port);
                stream = client.GetStream();
                var reader = new StreamReader(stream, new UTF8Encoding(false));
                List<string> message = null;
                string line;
                // Frames are "Start Message", the message lines, "Stop Message", in the host's NewLine.
                while ((line = reader.ReadLine()) != null)
                {
                    if (line == "Start Message") message = new List<string>();
                    else if (line == "Stop Message") { if (message != null && message.Count > 0) Handle(message); message = null; }
                    else if (message != null && line.Length > 0) message.Add(line);
                }
            }
            return 0;
        }

        static void Handle(List<string> message)
        {
            Log("Received: " + string.Join(" | ", message));
            var fields = new Dictionary<string, string>();
            foreach (string l in message)
            {
                int eq = l.IndexOf('=');
                if (eq > 0) fields[l.Substring(0, eq)] = l.Substring(eq + 1);
            }
            string value;
            switch (message[0])
            {
                case "Get Scanners":
                    // ScanningComms.ParseScannersString reads these six lines in this order.
                    Send("Scanner", "Name=Stand-in Scanner " + bits, "Id=" + ScannerId, "Manufacturer=Stand-in",
                        "Version=1.0", "Protocol=WIA", "Is64=" + (bits == "X64"), "End Scanner");
                    break;
                case "Get Capabilities":
                    Send("Capabilities", fields.TryGetValue("ScannerId", out value) && value == ScannerId ? Capabilities : "Error=UnknownScanner");
                    break;
                case "Acquire":
                    Acquire(fields);
                    break;
                case "Set Logging": // no reply: the host does not read one
                    logging = fields.TryGetValue("Enabled", out value) && value.Equals("True", StringComparison.OrdinalIgnoreCase);
                    break;
            }
        }

        static string ScannerId { get { return "StandIn-" + bits; } }

        // One "Scan Have Image" per page (the file path, UTF-7 as the host decodes it), then
        // "Scanning Ended" with a ScanEventResult name. The stand-in feeder holds one sheet, so a
        // duplex feed gives two pages and every other source one.
        static void Acquire(Dictionary<string, string> fields)
        {
            string value, type;
            int dpi;
            SizeF inches;
            if (!fields.TryGetValue("Id", out value) || value != ScannerId) { Ended("BadScannerSelection"); return; }
            if (!fields.TryGetValue("PaperSize", out value) || !PaperInches.TryGetValue(value, out inches)
                || !fields.TryGetValue("DPI", out value) || !int.TryParse(value, out dpi) || dpi <= 0) { Ended("BadAqcuire"); return; }
            fields.TryGetValue("ImageType", out type);
            int pages = fields.TryGetValue("PageSource", out value) && value == "FeederDuplex" ? 2 : 1;

            for (int page = 1; page <= pages; page++)
            {
                string file = Path.Combine(dataFolder, "Scan_" + DateTime.Now.Ticks + "_" + page + ".png");
                try
                {
                    SaveBlankPage(file, (int)Math.Round(inches.Width * dpi), (int)Math.Round(inches.Height * dpi), dpi, type);
                }
                catch (Exception ex)
                {
                    Log("Save failed: " + ex.Message);
                    Ended("BadImageSave");
                    return;
                }
                Send("Scan Have Image", Encoding.ASCII.GetString(Encoding.UTF7.GetBytes(file)));
            }
            Ended("Successful");
        }

        static void Ended(string result)
        {
            Send("Scanning Ended", "Result=" + result);
        }

        // A white page: every byte 0xFF is white in 24bpp, in 8bpp with a gray ramp, and in 1bpp
        // (index 1 of the default black/white palette).
        static void SaveBlankPage(string file, int width, int height, int dpi, string type)
        {
            PixelFormat format = type == "Monochrome" ? PixelFormat.Format1bppIndexed
                : type == "Grayscale" ? PixelFormat.Format8bppIndexed : PixelFormat.Format24bppRgb;
            using (var bitmap = new Bitmap(width, height, format))
            {
                bitmap.SetResolution(dpi, dpi);
                if (format == PixelFormat.Format8bppIndexed)
                {
                    ColorPalette palette = bitmap.Palette;
                    for (int i = 0; i < 256; i++) palette.Entries[i] = Color.FromArgb(i, i, i);
                    bitmap.Palette = palette;
                }
                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, format);
                byte[] row = new byte[Math.Abs(data.Stride)];
                for (int i = 0; i < row.Length; i++) row[i] = 0xFF;
                for (int y = 0; y < height; y++) Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
                bitmap.UnlockBits(data);
                bitmap.Save(file, ImageFormat.Png);
            }
        }

        // The host tests a frame's end for "Stop Message\r\n" on every platform, and splits the
        // lines inside on its own NewLine, which is this process's too (same machine, same runtime).
        static void Send(params string[] lines)
        {
            var sb = new StringBuilder("Start Message\r\n");
            foreach (string l in lines) sb.Append(l).Append(Environment.NewLine);
            sb.Append("Stop Message\r\n");
            byte[] bytes = Encoding.UTF8.GetBytes(sb.ToString());
            stream.Write(bytes, 0, bytes.Length);
            Log("Sent: " + string.Join(" | ", lines));
        }

        // log.txt in the data folder, while the host's logging switch is on.
        static void Log(string text)
        {
            if (logging) File.AppendAllText(Path.Combine(dataFolder, "log.txt"), DateTime.Now.ToString("s") + " " + bits + " " + text + Environment.NewLine);
        }
    }
}
