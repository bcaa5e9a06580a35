using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace DordeRo.Plumbing
{
    /// <summary>
    /// Unpacks an embedded native-files archive: a gzip-compressed tar, whose regular files and
    /// folders are written under the target folder.
    /// </summary>
    internal static class GZip
    {
        internal sealed class Result
        {
            /// <summary>
            /// Number of files written; zero means the archive held none.
            /// </summary>
            public int FileCount { get; internal set; }
        }

        internal static Result Decompress(Stream source, string directory, string name, ProgressTicker ticker)
        {
            Result result = new Result();
            ticker.RawLength = source.Length;
            ticker.StartEpisode(name);
            using (GZipStream gzip = new GZipStream(source, CompressionMode.Decompress, true))
            {
                byte[] header = new byte[512];
                // The archive ends at the first empty header block.
                while (ReadBlock(gzip, header) == header.Length && header[0] != 0)
                {
                    string entry = Encoding.ASCII.GetString(header, 0, 100).TrimEnd('\0');
                    long size = Convert.ToInt64(Encoding.ASCII.GetString(header, 124, 12).Trim('\0', ' '), 8);
                    byte[] data = new byte[size];
                    ReadBlock(gzip, data);
                    // Entries are padded to whole 512-byte blocks.
                    ReadBlock(gzip, new byte[(512 - size % 512) % 512]);
                    string path = Path.Combine(directory, entry);
                    if (header[156] == '5')
                    {
                        Directory.CreateDirectory(path);
                    }
                    else if (header[156] == '0' || header[156] == 0)
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        File.WriteAllBytes(path, data);
                        result.FileCount++;
                    }
                    ticker.RawTick(source.Position, false);
                }
            }
            ticker.RawTick(source.Length, true);
            ticker.EndEpisode();
            return result;
        }

        private static int ReadBlock(Stream stream, byte[] buffer)
        {
            int total = 0, read;
            while (total < buffer.Length && (read = stream.Read(buffer, total, buffer.Length - total)) > 0)
            {
                total += read;
            }
            return total;
        }
    }
}
