/*
 * Finds an icon for a scanner in the Windows device metadata cache and returns its 256x256 image.
 * ExtractPng turns the scanner name into uppercase words. GetDeviceIconFiles maps tilde-delimited
 * keys, built from vendor, model and icon-file name, to .ico paths, and the key sharing the most
 * whole words with the name wins. ExtractPngFromIco then walks the ICO directory of the chosen
 * file and loads its first 256x256 entry with Image.FromStream. Any exception on the way is logged
 * and gives null.
 */
using System;
using System.IO;


using System.Drawing;
using DordeRo.Plumbing;
using System.Collections.Generic;

namespace DordeRo.Imaging
{
    /// <summary>
    /// Class used to get scanner png icon image from its device data based on scanner name
    /// </summary>
    public class ScannerPng
    {
        /// <summary>
        /// Get device png image based on its name
        /// </summary>
        /// <param name="scannerName">Name of the scanner obtained from TWAIN or WIA</param>
        /// <returns>Image of the scanner</returns>
        public static System.Drawing.Image ExtractPng(string scannerName)
        {

            // Stays null when no key matches, the chosen file has no 256x256 entry, or an
            // exception is caught below, so callers must handle a null image.
            System.Drawing.Image return_image = null;
            try
            {
                // Note: WIA-CanoScan_LiDE_110 is the scanner name we obtain from WIA
                //       EPSON Perfection V200 Photo is the name we obtained from TWAIN
                scannerName = scannerName.ToUpperInvariant();

                // Strip off any WIA- type prefix
                if (scannerName.StartsWith("WIA-"))
                {
                    // Example: "WIA-ABC_DEF_110" is uppercased, loses its prefix here to become
                    // "ABC_DEF_110", and is then split into ABC, DEF and 110.
                    scannerName = scannerName.Substring(4);
                }

                // Strip off any TW- or TWAIN- type prefix
                if (scannerName.StartsWith("TW-"))
                {
                    scannerName = scannerName.Substring(3);
                }
                // The prefix checks run one after another, so a name such as "WIA-TW-X" loses both
                // prefixes and becomes "X".
                if (scannerName.StartsWith("TWAIN-"))
                {
                    scannerName = scannerName.Substring(6);
                }

                // Split the string into parts by space or underscore
                var nameParts = scannerName.Split(new char[] { ' ', '_' });

                // Get a list of all icon files we find
                var deviceIconFiles = GetDeviceIconFiles();

                // matchScore holds the best whole-word count so far, and starting at 0 means a key
                // must match at least one name part to be chosen.
                int matchScore = 0;
                string bestPath = string.Empty;
                string generic = string.Empty;
                // Every key is scored. The comparison below is strictly greater, so on a tie the
                // key met first in the dictionary's enumeration is kept. Example: parts ABC, DEF,
                // 110 score 3 against "~ABC~DEF~110~DEV~ICON~" and 1 against "~ABC~XYZ~".
                foreach (var pair in deviceIconFiles)
                {
                    int numMatches = 0;
                    foreach (var namePart in nameParts)
                    {
                        // Keys are delimited by "~", so only whole words match: "V200" matches
                        // "~EPSON~V200~" but not "~V2000~". Name parts are split on spaces and
                        // underscores, so an underscored WIA name splits into words too.
                        if (pair.Key.Contains("~" + namePart + "~"))
                        {
                            numMatches++;
                        }
                    }
                    if (numMatches > matchScore)
                    {
                        matchScore = numMatches;
                        bestPath = pair.Value;
                    }

                    // A key of exactly ~DEVICE~ comes from an icon file named device.ico in any
                    // case, when no model name was parsed from its DeviceInfo.xml.
                    if (pair.Key == "~DEVICE~")
                    {
                        generic = pair.Value;
                    }
                }

                // The generic icon is used only when no key matched any word and the name is
                // literally DEFAULT, so any other unmatched scanner gets no image.
                if (string.IsNullOrEmpty(bestPath) && !string.IsNullOrEmpty(generic) && (scannerName.ToUpperInvariant() == "DEFAULT"))
                {
                    bestPath = generic;
                }

                if (!string.IsNullOrEmpty(bestPath))
                {
                    return_image = ExtractPngFromIco(bestPath);
                }
            }
            catch (Exception ex)
            {
                // This also covers a null scannerName, which fails at ToUpperInvariant, and any
                // exception thrown while reading or decoding the chosen file.
                Logging.Instance.WriteLine("Exception generating scanner icon png: " + ex.Message);
                return_image = null;
            }

            return return_image;
        }

        /// <summary>
        /// Reads the ICO layout: bytes 0-3 must be 00 00 01 00, bytes 4-5 hold the little-endian
        /// image count, and a 16-byte directory entry follows for each image. Returns null when the
        /// file is missing, the signature differs, or no entry is 256x256.
        /// </summary>
        private static System.Drawing.Image ExtractPngFromIco(string bestPath)
        {
            System.Drawing.Image return_image = null;
            if (File.Exists(bestPath))
            {
                var bytes = File.ReadAllBytes(bestPath);

                // 00 00 01 00
                if (bytes.Length >= 4 && bytes[0] == 0 && bytes[1] == 0 && bytes[2] == 1 && bytes[3] == 0)
                {
                    // Little-endian, so bytes 02 00 give 2 images.
                    ushort numImages = (ushort)(bytes[4] + (bytes[5] << 8));
                    int srcIndex = 6;
                    for (uint i = 0; i < numImages; ++i)
                    {
                        // In the ICO format a stored width or height of 0 means 256, so only
                        // entries whose two size bytes are both 0 pass the check below.
                        ushort icoImageWidth = bytes[srcIndex++];
                        if (icoImageWidth == 0) icoImageWidth = 256;
                        ushort icoImageHeight = bytes[srcIndex++];
                        if (icoImageHeight == 0) icoImageHeight = 256;
                        srcIndex++;     // colour count
                        srcIndex++;     // reserved
                        srcIndex += 2;  // colour planes
                        srcIndex += 2;  // bits per pixel
                        // Assembled little-endian: size bytes 68 1A 00 00 give 0x1A68 = 6760
                        // bytes.
                        uint icoImageSize = (uint)(bytes[srcIndex] + (bytes[srcIndex + 1] << 8) + (bytes[srcIndex + 2] << 16) + (bytes[srcIndex + 3] << 24));
                        srcIndex += 4;
                        // The offset counts from the start of the file, so it indexes straight
                        // into bytes.
                        uint icoImageOffset = (uint)(bytes[srcIndex] + (bytes[srcIndex + 1] << 8) + (bytes[srcIndex + 2] << 16) + (bytes[srcIndex + 3] << 24));
                        srcIndex += 4;

                        if ((icoImageWidth == 256) && (icoImageHeight == 256))
                        {
                            // Copies icoImageSize bytes starting at icoImageOffset. The break
                            // below stops at the first 256x256 entry, so later ones are ignored.
                            var imageBytes = new byte[icoImageSize];

                            for (uint k = 0; k < icoImageSize; k++)
                            {
                                imageBytes[k] = bytes[icoImageOffset + k];
                            }
                            // The MemoryStream is not disposed here, and Image.FromStream needs
                            // its stream to stay open for the life of the image.
                            return_image = System.Drawing.Image.FromStream(new MemoryStream(imageBytes));
                            break;
                        }
                    }
                }
            }

            return return_image;
        }

        /// <summary>
        /// Builds a map from "~VENDOR~MODEL~FILE~NAME~" style keys to .ico paths under the device
        /// metadata cache. It returns an empty map when the folder is absent, and ExtractPng then
        /// yields null.
        /// </summary>
        private static Dictionary<string, string> GetDeviceIconFiles()
        {
            var paths = new Dictionary<string, string>();
            // The folder is a type of key, like so:
            // Vendor~Product
            // For example EPSON~PerfectionV200Photo
            var root = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            // The folder is LocalApplicationData\Microsoft\Device Metadata.
            root = System.IO.Path.Combine(root, "Microsoft");
            root = System.IO.Path.Combine(root, "Device Metadata");
            if (System.IO.Directory.Exists(root))
            {
                // Searches every subfolder, and each icon is judged by the DeviceInfo.xml beside
                // it.
                var files = Directory.GetFiles(root, "*.ico", SearchOption.AllDirectories);
                foreach (var file in files)
                {
                    var dir = Path.GetDirectoryName(file);
                    var deviceInfoFile = Path.Combine(dir, "DeviceInfo.xml");
                    if (File.Exists(deviceInfoFile))
                    {
                        var data = File.ReadAllText(deviceInfoFile);
                        // A plain substring test on the file text, so it accepts the scanner
                        // category and any category that starts with Print.
                        if (
                            data.Contains("<DeviceCategory>Imaging.Scanner</DeviceCategory>") ||
                            data.Contains("<DeviceCategory>Print")
                           )
                        {
                            var key = Path.GetFileNameWithoutExtension(file);
                            // The key starts as the icon's file name, with underscores turned into
                            // spaces.
                            key = key.Replace("_", " ").Trim();

                            var vendor = string.Empty;

                            // Parse manufacturer
                            {
                                var token = "<Manufacturer>";
                                var index = data.IndexOf(token);
                                // Takes the trimmed text between the first <Manufacturer> and the
                                // next </Manufacturer>. A missing tag or empty text leaves vendor
                                // empty.
                                if (index != -1)
                                {
                                    var str = data.Substring(index + token.Length);
                                    token = "</Manufacturer>";
                                    index = str.IndexOf(token);
                                    if (index != -1)
                                    {
                                        str = str.Substring(0, index).Trim();
                                        if (str.Length > 0)
                                        {
                                            vendor = str;
                                        }
                                    }
                                }
                            }

                            // Parse Model Name
                            {
                                var token = "<ModelName>";
                                var index = data.IndexOf(token);
                                if (index != -1)
                                {
                                    var str = data.Substring(index + token.Length);
                                    token = "</ModelName>";
                                    index = str.IndexOf(token);
                                    if (index != -1)
                                    {
                                        str = str.Substring(0, index).Trim();
                                        if (str.Length > 0)
                                        {
                                            // The vendor is prepended only when a model name was
                                            // found, so a file with a manufacturer but no model
                                            // keeps only its file-name key.
                                            key = str + "~" + key;
                                            if (vendor.Length > 0)
                                            {
                                                key = vendor + "~" + key;
                                            }
                                        }
                                    }
                                }
                            }
                            // Example: vendor "ABC", model "DEF 110" and file dev_icon.ico give
                            // "ABC~DEF 110~dev icon", then "ABC~DEF~110~dev~icon", stored as
                            // "~ABC~DEF~110~DEV~ICON~".
                            key = key.Replace(" ", "~");
                            // A later icon with the same derived key replaces the earlier one.
                            paths["~" + key.ToUpperInvariant() + "~"] = file;
                        }
                    }
                }
            }
            return paths;
        }


    }
}
