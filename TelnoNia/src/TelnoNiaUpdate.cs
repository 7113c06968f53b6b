using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;

namespace TelnoNia
{
    /// <summary>
    /// Online update: asks the update server which versions of a product it holds, keeps those
    /// newer than the running one, and downloads and starts the newest installer.
    /// The server answers GET {Server}{product}/ with one line per version,
    /// "version TAB size TAB installer path TAB notes" (notes with "\n" for line breaks), and
    /// serves each installer at {Server}{product}/{installer path}.
    /// </summary>
    public class TelnoNiaUpdate
    {
        public class VersionNumber : IComparable<VersionNumber>
        {
            private readonly int[] parts;

            public VersionNumber(int major, int minor, int build, int revision)
            {
                parts = new int[] { major, minor, build, revision };
            }

            public static VersionNumber Parse(string s)
            {
                int[] p = new int[4];
                string[] f = s.Split('.');
                for (int i = 0; i < f.Length && i < 4; i++) p[i] = int.Parse(f[i]);
                return new VersionNumber(p[0], p[1], p[2], p[3]);
            }

            public int CompareTo(VersionNumber other)
            {
                for (int i = 0; i < 4; i++)
                    if (parts[i] != other.parts[i]) return parts[i].CompareTo(other.parts[i]);
                return 0;
            }

            public override string ToString()
            {
                return string.Join(".", parts);
            }
        }

        public class VersionInfo
        {
            public VersionNumber Version;
            public long Size;           // installer size in bytes
            public string Notes;        // release notes, '\n' between lines
            public string Installer;    // installer path on the server, below the product
        }

        /// <summary>Address of the update server (setting); the default is this machine.</summary>
        public string Server = "http://127.0.0.1:8735/";

        /// <summary>The versions newer than the running one, newest first (filled by Check).</summary>
        public List<VersionInfo> Versions = new List<VersionInfo>();

        private readonly string product;
        private readonly VersionNumber current;

        public TelnoNiaUpdate(string product, VersionNumber current)
        {
            this.product = product;
            this.current = current;
        }

        /// <summary>
        /// Asks the server for the product's versions. True when one is newer than the running
        /// version; false when none is, or the server cannot be reached or answers badly.
        /// </summary>
        public bool Check()
        {
            Versions.Clear();
            try
            {
                using (HttpClient client = new HttpClient() { Timeout = TimeSpan.FromSeconds(10) })
                {
                    string list = client.GetStringAsync(Server + product + "/").Result;
                    foreach (string line in list.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] f = line.TrimEnd('\r').Split('\t');
                        VersionInfo vi = new VersionInfo() { Version = VersionNumber.Parse(f[0]), Size = long.Parse(f[1]), Installer = f[2], Notes = f[3].Replace("\\n", "\n") };
                        if (vi.Version.CompareTo(current) > 0) Versions.Add(vi);
                    }
                }
            }
            catch (Exception)
            {
                Versions.Clear();
            }
            Versions.Sort((a, b) => b.Version.CompareTo(a.Version));
            return Versions.Count > 0;
        }

        /// <summary>Downloads the newest installer found by Check into the temp folder and starts it.</summary>
        public void Update()
        {
            VersionInfo newest = Versions[0];
            string file = Path.Combine(Path.GetTempPath(), Path.GetFileName(newest.Installer));
            using (HttpClient client = new HttpClient())
                File.WriteAllBytes(file, client.GetByteArrayAsync(Server + product + "/" + newest.Installer).Result);
            Process.Start(file);
        }
    }
}
