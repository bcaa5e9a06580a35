/*
 * Holds one scanner's saved scan settings: paper source, paper size, feeder flip, image type, DPI,
 * and whether the feeder message was shown. It loads them from a per-user registry key named by
 * the scanner's SettingsLocation. LoadSettings must run before the properties hold stored values,
 * and the setters change only the fields in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using Microsoft.Win32;

namespace DordeRo.Imaging
{
    class ScannerSettings
    {
        #region private data
        private Scanner scanner;
        private PaperSource source;
        private PaperSize papersize;
        bool feederflip;
        private bool feederMessageShown;
        ImageType imageType;
        int dpi;
        #endregion

        public ScannerSettings(Scanner theScanner)
        {
            scanner = theScanner;
        }

        /// <summary>
        /// Returns false and sets defaults (Flatbed, Letter, no flip, Color, 300 DPI) when the key
        /// is missing. When the key exists, values are read only if Source is present, and only
        /// that case returns true. Without Source the fields keep their earlier values, apart from
        /// FeederMessageShown.
        /// </summary>
        public bool LoadSettings()
        {

            RegistryKey rkHKCU = Registry.CurrentUser.OpenSubKey(scanner.SettingsLocation);
            if (rkHKCU == null)
            {
                source = DordeRo.Imaging.PaperSource.Flatbed;
                papersize = DordeRo.Imaging.PaperSize.Letter;
                feederflip = false;
                imageType = DordeRo.Imaging.ImageType.Color;
                dpi = 300;
                feederMessageShown = false;
                return false;
            }
            bool readFrom = false;
            List<string> valueList = new List<string>(rkHKCU.GetValueNames());
            if (valueList.Contains("Source"))
            {
                // The enum casts unbox the stored object, so a value of another registry type
                // throws out of this method. An absent ImageType gives None here, not the Color
                // used when the key is missing.
                source = (PaperSource)rkHKCU.GetValue("Source");
                papersize = (PaperSize)rkHKCU.GetValue("Paper");
                feederflip = Convert.ToBoolean(rkHKCU.GetValue("Flip"));
                if (rkHKCU.GetValue("ImageType") != null)
                {
                    imageType = (ImageType)rkHKCU.GetValue("ImageType");
                }
                else
                {
                    imageType = DordeRo.Imaging.ImageType.None;
                }
                if (rkHKCU.GetValue("DPI") != null)
                {
                    // Convert.ToUInt16 throws for a stored DPI above 65535 or below 0.
                    dpi = Convert.ToUInt16(rkHKCU.GetValue("DPI"));
                }
                else
                {
                    dpi = 300;
                }
                readFrom = true;
            }
            if (valueList.Contains("FeederMessageShown"))
            {
                feederMessageShown = Convert.ToBoolean(rkHKCU.GetValue("FeederMessageShown"));
            }
            return readFrom;
        }

        public bool FeederFlip 
        {
            get { return feederflip; }
            set { feederflip = value; }
        }



        public bool FeederMessageShown
        {
            get { return feederMessageShown; }
            set { feederMessageShown = value; }
        }

        public PaperSource PaperSource 
        {
            get { return source; }
            set { source = value; }
        }

        public PaperSize PaperSize 
        {
            get { return papersize; }
            set { papersize = value; }
        }

        public ImageType ImageType
        {
            get { return imageType; }
            set { imageType = value; }
        }

        public int DPI
        {
            get { return dpi; }
            set { dpi = value; }
        }

        public override string ToString()
        {
            return string.Empty;
        }
    }
}
