// Stand-in for the Hnx8.ReadJEnc library, which no package registry here serves: it hands the
// detection of a file's character encoding on to the UTF.Unknown package.
namespace Hnx8.ReadJEnc
{
    using System;
    using System.IO;
    using System.Text;
    using UtfUnknown;

    public class FileReader : IDisposable
    {
        public FileReader(FileInfo file)
        {
        }

        /// <summary>
        /// A file of ASCII alone tells no Japanese encoding apart, so it counts as none found.
        /// </summary>
        public CharCode Read(FileInfo file)
        {
            Encoding detected = CharsetDetector.DetectFromFile(file.FullName).Detected?.Encoding;
            return new CharCode(detected is ASCIIEncoding ? null : detected);
        }

        public void Dispose()
        {
        }
    }

    public class CharCode
    {
        readonly Encoding encoding;

        internal CharCode(Encoding encoding)
        {
            this.encoding = encoding;
        }

        /// <summary>
        /// The detected encoding, or null when none was found.
        /// </summary>
        public Encoding GetEncoding() => encoding;
    }
}
