// Stand-in for the unserved Squirrel (squirrel.windows) updater: reads a RELEASES file from a local
// folder or an http(s) URL, compares the newest listed version with the running one, and copies or
// downloads the newest full package into a "packages" folder beside the program. When the environment
// variable GARROFEN_UPDATE_DIR is set and not empty, that folder is read instead of the location the
// program gives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Squirrel
{
    /// <summary>A dotted numeric version ("1.2.3"); missing parts count as 0, so 1.2.3 == 1.2.3.0.</summary>
    public sealed class SemanticVersion : IComparable<SemanticVersion>
    {
        private readonly int[] parts = new int[4];

        public SemanticVersion(string text)
        {
            string[] items = text.Split('.');
            for (int i = 0; i < items.Length && i < 4; i++) parts[i] = int.Parse(items[i]);
        }

        public SemanticVersion(Version version) : this(version.ToString()) { }

        public int CompareTo(SemanticVersion other)
        {
            if (other is null) return 1;
            for (int i = 0; i < 4; i++)
                if (parts[i] != other.parts[i]) return parts[i].CompareTo(other.parts[i]);
            return 0;
        }

        public override bool Equals(object obj) => obj is SemanticVersion other && CompareTo(other) == 0;
        public override int GetHashCode() => ((parts[0] * 397 ^ parts[1]) * 397 ^ parts[2]) * 397 ^ parts[3];
        public override string ToString() => parts[3] != 0 ? string.Join(".", parts) : $"{parts[0]}.{parts[1]}.{parts[2]}";

        public static bool operator ==(SemanticVersion a, SemanticVersion b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(SemanticVersion a, SemanticVersion b) => !(a == b);
    }

    public class ReleaseEntry
    {
        private static readonly Regex NameRegex = new Regex(@"-(?<ver>\d+(\.\d+)*)(-[^-]+?)??(?<kind>-full|-delta)?\.nupkg$", RegexOptions.IgnoreCase);

        public string SHA1 { get; set; }
        public string Filename { get; set; }
        public long Filesize { get; set; }
        public bool IsDelta { get; set; }
        public SemanticVersion Version { get; set; }

        /// <summary>Parses one RELEASES line "SHA1 FileName Size"; null for a line that is not one.</summary>
        public static ReleaseEntry ParseLine(string line)
        {
            string[] fields = line.Trim().TrimStart('\uFEFF').Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (fields.Length < 3 || fields[0].StartsWith("#")) return null;
            Match match = NameRegex.Match(fields[1]);
            if (!match.Success) return null;
            return new ReleaseEntry
            {
                SHA1 = fields[0],
                Filename = fields[1],
                Filesize = long.Parse(fields[2]),
                IsDelta = match.Groups["kind"].Value.Equals("-delta", StringComparison.OrdinalIgnoreCase),
                Version = new SemanticVersion(match.Groups["ver"].Value)
            };
        }
    }

    public class UpdateInfo
    {
        public ReleaseEntry CurrentlyInstalledVersion { get; set; }
        public ReleaseEntry FutureReleaseEntry { get; set; }
    }

    public class UpdateManager : IDisposable
    {
        private readonly string source;
        private readonly HttpClient http = new HttpClient();

        public UpdateManager(string urlOrPath)
        {
            string folder = Environment.GetEnvironmentVariable("GARROFEN_UPDATE_DIR");
            source = (string.IsNullOrEmpty(folder) ? urlOrPath : folder).TrimEnd('/', '\\');
        }

        private bool IsWeb => source.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || source.StartsWith("https://", StringComparison.OrdinalIgnoreCase);

        private static Assembly App => Assembly.GetEntryAssembly() ?? typeof(UpdateManager).Assembly;

        public async Task<UpdateInfo> CheckForUpdate()
        {
            string text = IsWeb ? await http.GetStringAsync(source + "/RELEASES")
                                : await Task.Run(() => File.ReadAllText(Path.Combine(source, "RELEASES")));
            List<ReleaseEntry> entries = text.Split('\n').Select(ReleaseEntry.ParseLine).Where(e => e != null && !e.IsDelta).ToList();
            return new UpdateInfo
            {
                CurrentlyInstalledVersion = new ReleaseEntry { Version = new SemanticVersion(App.GetName().Version) },
                FutureReleaseEntry = entries.OrderByDescending(e => e.Version).FirstOrDefault()
            };
        }

        /// <summary>Puts the newest full package into "packages" beside the program; null when none is listed.</summary>
        public async Task<ReleaseEntry> UpdateApp()
        {
            ReleaseEntry entry = (await CheckForUpdate()).FutureReleaseEntry;
            if (entry == null) return null;
            string folder = Path.Combine(Path.GetDirectoryName(App.Location), "packages");
            Directory.CreateDirectory(folder);
            string target = Path.Combine(folder, Path.GetFileName(entry.Filename));
            if (IsWeb)
            {
                string url = entry.Filename.Contains("://") ? entry.Filename : source + "/" + entry.Filename;
                File.WriteAllBytes(target, await http.GetByteArrayAsync(url));
            }
            else
            {
                await Task.Run(() => File.Copy(Path.Combine(source, entry.Filename), target, true));
            }
            return entry;
        }

        public void Dispose() => http.Dispose();
    }
}
