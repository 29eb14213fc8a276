// Stand-in for Polar.Zip (the zip library that displayer.zipload uses), which no registry serves.
// It hands on to System.IO.Compression: ExtractFiles writes the entries that match the filter's
// wildcard below the folder, keeping their paths in the archive.
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;

namespace Polar.Zip
{
    public class ZipArchive
    {
        private string fileName;

        public ZipArchive(string fileName)
        {
            this.fileName = fileName;
        }

        public void ExtractFiles(string folder, ZipFileFilter filter)
        {
            using (System.IO.Compression.ZipArchive archive = ZipFile.OpenRead(fileName))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    if (entry.Name == "" || !filter.Matches(entry.FullName))
                        continue;
                    string target = Path.Combine(folder, entry.FullName);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Delete(target);    // a new file: Mono empties one still open for reading, then refuses it
                    entry.ExtractToFile(target);
                }
            }
        }
    }

    public class ZipFileFilter
    {
        private Regex pattern;

        public ZipFileFilter(string wildcard)
        {
            pattern = new Regex("^" + Regex.Escape(wildcard).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
        }

        public bool Matches(string name)
        {
            return pattern.IsMatch(name);
        }
    }
}
