/*
 * Writes log messages to a circular file log and splits any message longer than MessageLengthLimit
 * into consecutive entries. The constructor stores the file name and size, then creates the
 * underlying writer through Initialize. Write and DisposeWriter share WriterLock, so a write never
 * uses a writer while it is being disposed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace SolriVo.tstHost.Services.LoggingService.InfraLogWriter
{
    public class LogWriter : ILogWriter
    {
        #region Constructor and fields

        public const int MessageLengthLimit = 16000;

        public string FileName { get; set; } = string.Empty;

        protected Fei.Infra.LogWriter.CircularFileLogWriter Writer;
        protected uint Size { get; }
        protected readonly object WriterLock = new object();
        protected bool IsDisposed;

        /// <summary>
        /// Protected, so only derived classes construct it; the virtual Initialize runs from here.
        /// </summary>
        protected LogWriter(string fileName, uint size)
        {
            FileName = fileName;
            Size     = size;
            Initialize();
        }

        #endregion

        #region Public methods

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag is set first, so any later Initialize call throws ObjectDisposedException.
            IsDisposed = true;
            if (disposing)
            {
                DisposeWriter();
                FileName = null;
            }
        }

        protected void DisposeWriter()
        {
            lock (WriterLock)
            {
                if (Writer != null)
                {
                    Writer.Dispose();
                    Writer = null;
                }
            }
        }

        /// <summary>
        /// Synchronized locks the instance and WriterLock is taken inside it; the recursive warning
        /// call re-enters both locks on the same thread, which monitor locks allow.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void Write(string message, string originator, Severity severity, Category category)
        {
            // A null message throws here. The warning text is far below the limit, so the
            // recursive call writes one entry and does not recurse again.
            if (message.Length > MessageLengthLimit)
            {
                Write(string.Format("Following message exceeded the length limit ({0} -> {1})! Will be split over next log entries.", message.Length, MessageLengthLimit), originator, Severity.Warning, Category.Notification);
            }

            lock (WriterLock)
            {
                foreach (var part in SplitByLength(message, MessageLengthLimit))
                {
                    // After disposal Writer is null, and each part is dropped without error.
                    Writer?.Report(severity, category, originator, part);
                }
            }
        }

        /// <summary>
        /// Lazily yields consecutive slices. For example, 35000 characters with maxLength 16000
        /// yields 16000, 16000 and 3000. An empty string yields nothing, so nothing is written.
        /// </summary>
        public IEnumerable<string> SplitByLength(string str, int maxLength)
        {
            var index = 0;
            while (index < str.Length)
            {
                yield return str.Substring(index, Math.Min(maxLength, str.Length - index));
                index += maxLength;
            }
        }

        #endregion

        #region Private methods

        protected virtual void Initialize()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("LogWriter");
            }

            Writer = new Fei.Infra.LogWriter.CircularFileLogWriter(FileName, Size);
        }

        #endregion
    }
}
