using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Diagnostics;

namespace DordeRo.Imaging
{
    /// <summary>
    /// Represents a scanner.
    /// </summary>
    public class Scanner
    {
        /// <summary>
        /// Capabilities and settings stay null until first read, then are loaded on demand and
        /// cached.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ScannerCapabilities caps;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScannerSettings settings;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Scanners owner;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool is64;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string manufacturer;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string version;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ScannerProtocol protocol;

        /// <summary>
        /// Name, manufacturer, version and id stay null until the owner fills them. The protocol
        /// defaults to WIA.
        /// </summary>
        internal Scanner(Scanners owner)
        {
            this.owner = owner;
            this.caps = null;
            this.settings = null;
            this.name = null;
            this.manufacturer = null;
            this.version = null;
            this.id = null;
            this.protocol = ScannerProtocol.WIA;
        }

        internal void Close()
        {
        }

        internal string SettingsLocation
        {
            get
            {
                // The name is sanitised so it forms exactly one key level under Scanners. A '\' in
                // the name would otherwise create nested subkeys.
                string folderName = ReplaceBadFolderChars(this.Name);
                return @"Software\BelsaTra\Scanners\" + folderName;
            }
        }

        /// <summary>
        /// Gets the name of the Scanner.  
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// Gets the manufacturer of the Scanner.  
        /// </summary>
        public string Manufacturer
        {
            get
            {
                return this.manufacturer;
            }
        }

        /// <summary>
        /// Gets the protocol version supported by the scanner.  
        /// </summary>
        public string ProtocolVersion
        {
            get
            {
                return this.version;
            }
        }

        public string Protocol
        {
            get
            {
                return this.protocol.ToString();
            }
        }


        #region Capabilities

        /// <summary>
        /// Reserved.
        /// </summary>
        public bool FeederEnabled
        {
            get
            {
                // LoadCapabilities only sends a message to the owner. The owner must assign caps
                // during that call, or the next line throws NullReferenceException. Once loaded,
                // the values are cached, so this reflects the state at load time.
                if (this.caps == null)
                {
                    LoadCapabilities();
                }
                return caps.FeederEnabled;
            }
        }

        /// <summary>
        /// Gets the duplex setting for the scanner.  
        /// </summary>
        /// <demandvalue>
        /// Can be one of the following:
        /// 0=           No duplex  
        /// 1=           One-pass duplex scanner 
        /// 2=           Continuous, single feed, two-pass duplex scanner
        /// </demandvalue>
        public ScannerDuplexTypes DuplexType
        {
            get
            {
                if (this.caps == null)
                {
                    LoadCapabilities();
                }
                return caps.Duplex;
            }
        }

        /// <summary>
        /// Reserved.
        /// </summary>
        public bool DuplexEnabled
        {
            get
            {
                if (this.caps == null)
                {
                    LoadCapabilities();
                }
                return caps.DuplexEnabled;
            }
        }

        /// <summary>
        /// Gets whether or not the scanner feeder is capable of auto-feeding.
        /// </summary>
        public bool AutoFeed
        {
            get
            {
                if (this.caps == null)
                {
                    LoadCapabilities();
                }
                return caps.AutoFeed;
            }
        }

        /// <summary>
        /// Gets whether or not the scanner supports paper detection.
        /// </summary>
        /// <demandvalue>
        /// Can be one of the following:
        /// 0=           Scanner does not support paper detection capability.
        /// 1=           Scanner supports paper detection capability.
        /// </demandvalue>
        public bool PaperDetect
        {
            get
            {
                if (this.caps == null)
                {
                    LoadCapabilities();
                }
                return caps.PaperDetect;
            }
        }

        /// <summary>
        /// Gets whether or not paper is loaded.  
        /// </summary>
        /// <demandvalue>
        /// Can be one of the following:
        /// <list type="letter">
        /// <item>
        /// <description>
        /// TRUE=        Scanner feeder is loaded with paper.  
        /// </description>
        /// </item>
        /// <item>
        /// <description>
        /// FALSE=       Scanner feeder is not loaded.  
        /// </description>
        /// </item>
        /// </list>
        /// </demandvalue>
        public bool FeederLoaded
        {
            get
            {
                if (this.caps == null)
                {
                    // Like every capability, this is read once and cached. Later changes to the
                    // feeder are not seen while caps stays non-null.
                    LoadCapabilities();
                }
                return caps.FeederLoaded;
            }
        }

        /// <summary>
        /// Gets whether or not the scanner selects paper size automatically if it understands
        /// the size of the paper in the scanner.
        /// </summary>
        /// <demandvalue>
        /// Can be one of the following:
        /// <list type="letter">
        /// <item>
        /// <description>
        /// TRUE=       Scanner can set the best size automatically. 
        /// </description>
        /// </item>
        /// <item>
        /// <description>
        /// FALSE=      No automatic size.
        /// </description>
        /// </item>
        /// </list>
        /// </demandvalue>
        public bool AutoSenseMedium
        {
            get
            {
                if (this.caps == null)
                {
                    LoadCapabilities();
                }
                return caps.AutoSenseMedium;
            }
        }

        /// <summary>
        /// Gets whether or not the scanner can calculate the image size during the scan. 
        /// </summary>
        /// <demandvalue>
        /// Can be one of the following:
        /// <list type="letter">
        /// <item>
        /// <description>
        /// TRUE=       Scanner can calculate the image size.
        /// </description>
        /// </item>
        /// <item>
        /// <description>
        /// FALSE=      Scanner cannot calculate the image size.
        /// </description>
        /// </item>
        /// </list>
        /// </demandvalue>
        public bool UndefinedImageSize
        {
            get
            {
                if (this.caps == null)
                {
                    LoadCapabilities();
                }
                return caps.UndefinedImageSize;
            }
        }

        /// <summary>
        /// Gets the number of pixels the scanner might actually scan past the detected boundary of an image on each
        /// of the edges. 
        /// </summary>
        public int Overscan
        {
            get
            {
                if (this.caps == null)
                {
                    LoadCapabilities();
                }
                // Widened from the ushort stored in caps, so the value is always 0–65535.
                return caps.Overscan;
            }
        }

        /// <summary>
        /// Gets whether or not the scanner supports automatically straightening scanned images.
        /// </summary>
        /// <demandvalue>
        /// Can be one of the following:
        /// <list type="bullet">
        /// <item>
        /// <description>
        /// True = Yes, there is automatic deskewing.
        /// </description>
        /// </item>
        /// <item>
        /// <description>
        /// False = No, deskewing is not automatic.
        /// </description>
        /// </item>
        /// </list>
        /// </demandvalue>
        public bool AutomaticDeskew
        {
            get
            {
                if (this.caps == null)
                {
                    LoadCapabilities();
                }
                return caps.AutomaticDeskew;
            }
        }

        /// <summary>
        /// Gets whether or not the scanner supports automatically rotating scanned images.
        /// </summary>
        /// <demandvalue>
        /// Can be one of the following:
        /// <list type="bullet">
        /// <item>
        /// <description>
        /// True = Yes, there is automatic rotation.
        /// </description>
        /// </item>
        /// <item>
        /// <description>
        /// False = No, rotation is not automatic. 
        /// </description>
        /// </item>
        /// </list>
        /// </demandvalue>
        public bool AutomaticRotate
        {
            get
            {
                if (this.caps == null)
                {
                    LoadCapabilities();
                }
                return caps.AutomaticRotate;
            }
        }

        /// <summary>
        /// Gets whether or not the scanner supports automatically detecting the border of scanned images.
        /// </summary>
        /// <demandvalue>
        /// Can be one of the following:
        /// <list type="letter">
        /// <item>
        /// <description>
        /// True = yes there is automatic border detection..
        /// </description>
        /// </item>
        /// <item>
        /// <description>
        /// False = no, border detection is not automatic. 
        /// </description>
        /// </item>
        /// </list>
        /// </demandvalue>
        public bool AutomaticBorderDetection
        {
            get
            {
                if (this.caps == null)
                {
                    LoadCapabilities();
                }
                return caps.AutomaticBorderDetection;
            }
        }

        public bool AutomaticColorEnabled
        {
            get
            {
                if (this.caps == null)
                {
                    LoadCapabilities();
                }
                return caps.AutomaticColorEnabled;
            }
        }


        public int AutomaticColorNonColorPixelType
        {
            get
            {
                if (this.caps == null)
                {
                    LoadCapabilities();
                }
                // Widened from ushort.
                return caps.AutomaticColorNonColorPixelType;
            }
        }

        /// <summary>
        /// Gets a list of supported paper sizes for the scanner.
        /// </summary>
        public ReadOnlyCollection<PaperSize> SupportedPaperSizes
        {
            get
            {
                if (this.caps == null)
                {
                    LoadCapabilities();
                }
                // The read-only view wraps the live list in caps, not a copy.
                return this.caps.SupportedPaperSizes.AsReadOnly();
            }
        }

        /// <summary>
        /// Gets a list of supported image types for the scanner.
        /// </summary>
        public ReadOnlyCollection<ImageType> SupportedImageTypes
        {
            get
            {
                if (this.caps == null)
                {
                    LoadCapabilities();
                }
                return this.caps.SupportedImageTypes.AsReadOnly();
            }
        }

        /// <summary>
        /// Gets a list of supported DPIs for the scanner.
        /// </summary>
        public ReadOnlyCollection<int> SupportedDPI
        {
            get
            {
                if (this.caps == null)
                {
                    LoadCapabilities();
                }
                return this.caps.SupportedDPI.AsReadOnly();
            }
        }

        #endregion

        #region Settings

        /// <summary>
        /// Gets or sets the selected paper size for the scan.
        /// </summary>
        public PaperSize SelectedPaperSize
        {
            get
            {
                if (this.settings == null)
                {
                    LoadSettings();
                }
                return this.settings.PaperSize;
            }
            set
            {
                // Settings are loaded before the first write, so the fields not being set keep
                // their stored values instead of defaults.
                if (this.settings == null)
                {
                    LoadSettings();
                }
                this.settings.PaperSize = value;
            }
        }

        /// <summary>
        /// Gets or sets the selected paper source for the scan.
        /// </summary>
        public PaperSource SelectedPaperSource
        {
            get
            {
                if (this.settings == null)
                {
                    LoadSettings();
                }
                return this.settings.PaperSource;
            }
            set
            {
                if (this.settings == null)
                {
                    LoadSettings();
                }
                this.settings.PaperSource = value;
            }
        }

        /// <summary>
        /// Gets or sets whether or not the scan should flip (for feeder scan jobs).
        /// </summary>
        public bool SelectedFeederFlip
        {
            get
            {
                if (this.settings == null)
                {
                    LoadSettings();
                }
                return this.settings.FeederFlip;
            }
            set
            {
                if (this.settings == null)
                {
                    LoadSettings();
                }
                this.settings.FeederFlip = value;
            }
        }

        /// <summary>
        /// Gets or sets the selected image type for the scan.
        /// </summary>
        public ImageType SelectedImageType
        {
            get
            {
                if (this.settings == null)
                {
                    LoadSettings();
                }
                return this.settings.ImageType;
            }
            set
            {
                if (this.settings == null)
                {
                    LoadSettings();
                }
                this.settings.ImageType = value;
            }
        }

        /// <summary>
        /// Gets or sets the selected DPI for the scan.
        /// </summary>
        public int SelectedDPI
        {
            get
            {
                if (this.settings == null)
                {
                    LoadSettings();
                }
                return this.settings.DPI;
            }
            set
            {
                if (this.settings == null)
                {
                    LoadSettings();
                }
                this.settings.DPI = value;
            }
        }

        #endregion

        /// <summary>
        /// Always builds a fresh ScannerSettings and replaces any earlier one, discarding values
        /// set on the previous instance.
        /// </summary>
        internal void LoadSettings()
        {
            this.settings = new ScannerSettings(this);
            this.settings.LoadSettings();
        }

        internal void LoadCapabilities()
        {
            this.owner.SendGetCapabilitiesMessage(this);
        }

        /// <summary>
        /// Each character listed is mapped to '-', so the name becomes a single path segment. For
        /// example, "Model 5/7: A*" becomes "Model 5-7- A-". Only these nine characters change.
        /// </summary>
        internal string ReplaceBadFolderChars(string folderName)
        {
            StringBuilder folder = new StringBuilder(folderName);
            folder.Replace('\\', '-');
            folder.Replace('/', '-');
            folder.Replace(':', '-');
            folder.Replace('*', '-');
            folder.Replace('?', '-');
            folder.Replace('"', '-');
            folder.Replace('<', '-');
            folder.Replace('>', '-');
            folder.Replace('|', '-');
            return folder.ToString();
        }
    }

    /// <summary>
    /// Contains the scanner's capabilities.
    /// </summary>
    internal class ScannerCapabilities
    {
        internal ScannerCapabilities()
        {
            this.SupportedPaperSizes = new List<PaperSize>();
            this.SupportedImageTypes = new List<ImageType>();
            this.SupportedDPI = new List<int>();
        }

        internal bool FeederEnabled { get; set; }

        internal ScannerDuplexTypes Duplex { get; set; }

        internal bool DuplexEnabled { get; set; }

        internal bool AutoFeed { get; set; }

        internal bool PaperDetect { get; set; }

        internal bool FeederLoaded { get; set; }

        internal bool AutoSenseMedium { get; set; }

        internal bool UndefinedImageSize { get; set; }

        internal ushort Overscan { get; set; }

        internal bool AutomaticDeskew { get; set; }

        internal bool AutomaticRotate { get; set; }

        internal bool AutomaticBorderDetection { get; set; }

        internal bool AutomaticColorEnabled { get; set; }

        internal ushort AutomaticColorNonColorPixelType { get; set; }

        internal List<PaperSize> SupportedPaperSizes { get; set; }

        internal List<ImageType> SupportedImageTypes { get; set; }

        internal List<int> SupportedDPI { get; set; }

        /// <summary>
        /// Parses the comma-separated form written by ToString. Null or empty data returns null.
        /// Data with fewer than 14 fields throws IndexOutOfRangeException, and a bad value throws
        /// FormatException rather than returning null.
        /// </summary>
        internal static ScannerCapabilities TryParse(string data)
        {
            ScannerCapabilities caps = null;
            if (!string.IsNullOrEmpty(data))
            {
                caps = new ScannerCapabilities();
                string[] parts = data.Split(new char[] { ',' });
                // Convert.ToBoolean accepts "True" or "False" in any letter case, which matches
                // bool.ToString output.
                caps.FeederEnabled = Convert.ToBoolean(parts[0]);
                string duplex = parts[1];
                // An unrecognised duplex name leaves Duplex at its default value without an error.
                switch (duplex)
                {
                    case "None":
                        caps.Duplex = ScannerDuplexTypes.None;
                        break;
                    case "OnePassDuplex":
                        caps.Duplex = ScannerDuplexTypes.OnePassDuplex;
                        break;
                    case "TwoPassDuplex":
                        caps.Duplex = ScannerDuplexTypes.TwoPassDuplex;
                        break;
                }
                caps.DuplexEnabled = Convert.ToBoolean(parts[2]);
                caps.AutoFeed = Convert.ToBoolean(parts[3]);
                caps.PaperDetect = Convert.ToBoolean(parts[4]);
                caps.FeederLoaded = Convert.ToBoolean(parts[5]);
                caps.AutoSenseMedium = Convert.ToBoolean(parts[6]);
                caps.UndefinedImageSize = Convert.ToBoolean(parts[7]);
                caps.Overscan = Convert.ToUInt16(parts[8]);
                caps.AutomaticDeskew = Convert.ToBoolean(parts[9]);
                caps.AutomaticRotate = Convert.ToBoolean(parts[10]);
                caps.AutomaticBorderDetection = Convert.ToBoolean(parts[11]);
                caps.AutomaticColorEnabled = Convert.ToBoolean(parts[12]);
                caps.AutomaticColorNonColorPixelType = Convert.ToUInt16(parts[13]);
                // Fields 14–16 are optional, so older or shorter strings still parse. Within each
                // field the items are ':'-separated.
                if (parts.Length > 14)
                {
                    string[] sizes = parts[14].Split(new char[] { ':' });
                    foreach (string size in sizes)
                    {
                        // Names must match the PaperSize member names that ToString writes.
                        // Unknown names are skipped silently.
                        switch (size)
                        {
                            case "Letter":
                                caps.SupportedPaperSizes.Add(PaperSize.Letter);
                                break;
                            case "Legal":
                                caps.SupportedPaperSizes.Add(PaperSize.Legal);
                                break;
                            case "A4":
                                caps.SupportedPaperSizes.Add(PaperSize.A4);
                                break;
                        }
                    }
                }

                if (parts.Length > 15)
                {
                    string[] types = parts[15].Split(new char[] { ':' });
                    foreach (string type in types)
                    {
                        // Unknown image type names are skipped silently, as with paper sizes.
                        switch (type)
                        {
                            case "Color":
                                caps.SupportedImageTypes.Add(ImageType.Color);
                                break;
                            case "Grayscale":
                                caps.SupportedImageTypes.Add(ImageType.Grayscale);
                                break;
                            case "Monochrome":
                                caps.SupportedImageTypes.Add(ImageType.Monochrome);
                                break;
                        }
                    }
                }

                if (parts.Length > 16)
                {
                    string[] dpis = parts[16].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string d in dpis)
                    {
                        int dpi = Convert.ToInt32(d);
                        caps.SupportedDPI.Add(dpi);
                    }
                }
            }
            return caps;
        }

        /// <summary>
        /// The field order must match the indices in TryParse. The 14 scalar fields each end with a
        /// comma, and the three list fields follow, so the output always has 17 fields. For
        /// example: "True,None,False,…,Letter:A4,Color:Grayscale,300:600".
        /// </summary>
        public override string ToString()
        {
            StringBuilder caps = new StringBuilder();
            caps.Append(this.FeederEnabled.ToString() + ",");
            caps.Append(this.Duplex.ToString() + ",");
            caps.Append(this.DuplexEnabled.ToString() + ",");
            caps.Append(this.AutoFeed.ToString() + ",");
            caps.Append(this.PaperDetect.ToString() + ",");
            caps.Append(this.FeederLoaded.ToString() + ",");
            caps.Append(this.AutoSenseMedium.ToString() + ",");
            caps.Append(this.UndefinedImageSize.ToString() + ",");
            caps.Append(this.Overscan.ToString() + ",");
            caps.Append(this.AutomaticDeskew.ToString() + ",");
            caps.Append(this.AutomaticRotate.ToString() + ",");
            caps.Append(this.AutomaticBorderDetection.ToString() + ",");
            caps.Append(this.AutomaticColorEnabled.ToString() + ",");
            caps.Append(this.AutomaticColorNonColorPixelType.ToString() + ",");
            bool first = true;
            foreach (PaperSize size in this.SupportedPaperSizes)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    caps.Append(":");
                }
                caps.Append(size.ToString());
            }
            // This separator is written even when the list is empty, which keeps the later fields
            // at fixed indices.
            caps.Append(",");
            first = true;
            foreach (ImageType type in this.SupportedImageTypes)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    caps.Append(":");
                }
                caps.Append(type.ToString());
            }
            caps.Append(",");
            first = true;
            foreach (int i in this.SupportedDPI)
            {
                ushort dpi = (ushort)i;
                if (first)
                {
                    first = false;
                }
                else
                {
                    caps.Append(":");
                }
                caps.Append(dpi.ToString());
            }
            return caps.ToString();
        }
    }
}
