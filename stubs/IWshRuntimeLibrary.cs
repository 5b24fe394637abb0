// Stand-in for the Windows Script Host object model (IWshRuntimeLibrary), which is COM and not on
// this machine. CreateShortcut reads a shell link (.lnk) file itself, after the public Shell Link
// binary file format: the header, the optional ID list and LinkInfo's local base path. Only the
// members that the program calls are here.
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    /// <summary>A shell link's properties; TargetPath is empty for a missing file or no link.</summary>
    public interface IWshShortcut
    {
        string TargetPath { get; }
    }

    /// <summary>The shell object that opens shortcuts.</summary>
    public class WshShellClass
    {
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }
    }

    /// <summary>A shortcut read from its .lnk file.</summary>
    internal sealed class WshShortcut : IWshShortcut
    {
        private const int HeaderSize = 0x4C;

        private const int HasLinkTargetIDList = 0x1;

        private const int HasLinkInfo = 0x2;

        private const int VolumeIDAndLocalBasePath = 0x1;

        private string targetPath = string.Empty;

        public WshShortcut(string pathLink)
        {
            try
            {
                targetPath = ReadTargetPath(File.ReadAllBytes(pathLink));
            }
            catch
            {
                targetPath = string.Empty;
            }
        }

        public string TargetPath
        {
            get
            {
                return targetPath;
            }
        }

        /// <summary>
        /// The header holds its own size and, at offset 20, the link flags; the ID list, when
        /// present, starts with its size; LinkInfo holds its flags at 8 and the offset of the
        /// zero-ended local base path at 16.
        /// </summary>
        private static string ReadTargetPath(byte[] data)
        {
            if (data.Length < HeaderSize || BitConverter.ToInt32(data, 0) != HeaderSize)
            {
                return string.Empty;
            }
            int linkFlags = BitConverter.ToInt32(data, 20);
            int offset = HeaderSize;
            if ((linkFlags & HasLinkTargetIDList) != 0)
            {
                offset += 2 + BitConverter.ToUInt16(data, offset);
            }
            if ((linkFlags & HasLinkInfo) == 0 || (BitConverter.ToInt32(data, offset + 8) & VolumeIDAndLocalBasePath) == 0)
            {
                return string.Empty;
            }
            int start = offset + BitConverter.ToInt32(data, offset + 16);
            int end = Array.IndexOf(data, (byte)0, start);
            return Encoding.Default.GetString(data, start, end - start);
        }
    }
}
