// Stand-in for Interop.IWshRuntimeLibrary (Windows Script Host shell COM interop), written from this program's calls.
// Windows shortcuts don't exist here: CreateShortcut only reads the target of an existing ".lnk" file
// (the local path stored in a Shell Link file, or a "TargetPath=" line of a plain text file), and
// Save writes a small plain text file ("TargetPath=..."), never a real Windows shortcut.
namespace IWshRuntimeLibrary
{
    using System;
    using System.IO;
    using System.Text;

    /// <summary>
    /// A shortcut file and the path it points to.
    /// </summary>
    public interface IWshShortcut
    {
        /// <summary>Gets the shortcut file's full name.</summary>
        string FullName { get; }

        /// <summary>Gets or sets the path the shortcut points to.</summary>
        string TargetPath { get; set; }

        /// <summary>Writes the shortcut file.</summary>
        void Save();
    }

    /// <summary>
    /// The shell object that opens shortcut files.
    /// </summary>
    public class WshShell
    {
        /// <summary>
        /// Opens the shortcut <paramref name="pathLink"/>; its target is read when the file exists.
        /// </summary>
        /// <param name="pathLink">The shortcut file.</param>
        /// <returns>An <see cref="IWshShortcut"/>.</returns>
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }
    }

    /// <summary>
    /// The <see cref="IWshShortcut"/> of this stand-in.
    /// </summary>
    internal sealed class WshShortcut : IWshShortcut
    {
        private const string TargetPrefix = "TargetPath=";

        public WshShortcut(string fullName)
        {
            this.FullName = fullName;
            this.TargetPath = File.Exists(fullName) ? ReadTarget(fullName) : string.Empty;
        }

        public string FullName { get; private set; }

        public string TargetPath { get; set; }

        public void Save()
        {
            File.WriteAllText(this.FullName, TargetPrefix + this.TargetPath + Environment.NewLine, Encoding.UTF8);
        }

        private static string ReadTarget(string fileName)
        {
            byte[] data = File.ReadAllBytes(fileName);

            // A Shell Link file starts with its 0x4C byte header size; its LinkInfo holds the local base path.
            if (data.Length >= 0x4C && BitConverter.ToInt32(data, 0) == 0x4C)
            {
                int flags = BitConverter.ToInt32(data, 0x14);
                int offset = 0x4C;
                if ((flags & 0x1) != 0 && offset + 2 <= data.Length)
                {
                    offset += 2 + BitConverter.ToUInt16(data, offset);
                }

                if ((flags & 0x2) != 0 && offset + 20 <= data.Length)
                {
                    int linkInfoFlags = BitConverter.ToInt32(data, offset + 8);
                    int localBasePathOffset = BitConverter.ToInt32(data, offset + 16);
                    int start = offset + localBasePathOffset;
                    if ((linkInfoFlags & 0x1) != 0 && localBasePathOffset > 0 && start < data.Length)
                    {
                        int end = Array.IndexOf(data, (byte)0, start);
                        return Encoding.Default.GetString(data, start, (end < 0 ? data.Length : end) - start);
                    }
                }

                return string.Empty;
            }

            foreach (string line in File.ReadAllLines(fileName))
            {
                if (line.StartsWith(TargetPrefix, StringComparison.Ordinal))
                {
                    return line.Substring(TargetPrefix.Length).Trim();
                }
            }

            return string.Empty;
        }
    }
}
