// Stand-in for the vendor's Fei.Infra.LogWriter library, which no package registry serves.
using System;
using System.IO;
using System.Text;

namespace Fei.Infra.LogWriter
{
    public class CircularFileLogWriter : IDisposable
    {
        #region Constructor and fields

        private readonly FileStream Stream;
        private readonly uint Size;

        public CircularFileLogWriter(string fileName, uint size)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            Stream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite);
            Stream.Seek(0, SeekOrigin.End);
            Size = size;
        }

        #endregion

        #region Public methods

        public void Report(Enum severity, Enum category, string originator, string message)
        {
            var entry = Encoding.UTF8.GetBytes($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {severity} {category} {originator}: {message}{Environment.NewLine}");
            if (Stream.Position + entry.Length > Size)
            {
                Stream.Position = 0;
            }
            Stream.Write(entry, 0, entry.Length);
            Stream.Flush();
        }

        public void Dispose()
        {
            Stream.Dispose();
        }

        #endregion
    }
}
