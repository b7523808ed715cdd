// Stand-in for Enterprise Library 5 Logging: the trace listener that appends formatted entries to a file, written from this program's calls.
namespace Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

    /// <summary>
    /// Appends each entry, between an optional header and footer line, to a file. The file (and its
    /// folder) is opened on the first write.
    /// </summary>
    public class FlatFileTraceListener : FormattedTextWriterTraceListener
    {
        private readonly string header;
        private readonly string footer;
        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="FlatFileTraceListener"/> class.
        /// </summary>
        /// <param name="fileName">The file to append to; a relative name is taken from the application folder.</param>
        /// <param name="header">Line written before each entry, if not empty.</param>
        /// <param name="footer">Line written after each entry, if not empty.</param>
        /// <param name="formatter">The formatter.</param>
        public FlatFileTraceListener(string fileName, string header, string footer, ILogFormatter formatter)
            : base(formatter)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentException("A file name is required.", "fileName");
            }

            this.FileName = Path.IsPathRooted(fileName) ? fileName : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
            this.header = header;
            this.footer = footer;
        }

        /// <summary>Gets the full name of the file written to.</summary>
        public string FileName { get; private set; }

        /// <summary>
        /// Writes the header, the entry and the footer.
        /// </summary>
        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            if (this.Filter != null && !this.Filter.ShouldTrace(eventCache, source, eventType, id, null, null, data, null))
            {
                return;
            }

            if (!string.IsNullOrEmpty(this.header))
            {
                this.WriteLine(this.header);
            }

            base.TraceData(eventCache, source, eventType, id, data);

            if (!string.IsNullOrEmpty(this.footer))
            {
                this.WriteLine(this.footer);
            }
        }

        /// <inheritdoc />
        public override void Write(string message)
        {
            if (this.EnsureFileWriter())
            {
                base.Write(message);
            }
        }

        /// <inheritdoc />
        public override void WriteLine(string message)
        {
            if (this.EnsureFileWriter())
            {
                base.WriteLine(message);
            }
        }

        /// <summary>
        /// Closes the file; it is opened again by the next write.
        /// </summary>
        protected void CloseFile()
        {
            if (this.Writer != null)
            {
                this.Writer.Flush();
                this.Writer.Close();
                this.Writer = null;
            }
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.disposed = true;
                this.CloseFile();
            }

            base.Dispose(disposing);
        }

        private bool EnsureFileWriter()
        {
            if (this.Writer == null)
            {
                if (this.disposed)
                {
                    return false;
                }

                string directory = Path.GetDirectoryName(this.FileName);
                if (!string.IsNullOrEmpty(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                var stream = new FileStream(this.FileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
                this.Writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
            }

            return true;
        }
    }
}
