using System;

namespace Dalsario.Process.Utils
{
    internal class PasteScope : IDisposable
    {
        private bool isDisposed;

        public PasteScope()
        {
            Open = true;
        }

        /// <summary>
        /// Open is static and shared by all instances. Disposing any scope clears it even if
        /// another scope is still alive, because nesting is not counted.
        /// </summary>
        public static bool Open { get; private set; }

        public void Dispose()
        {
            if (!this.isDisposed)
            {
                Open = false;

                this.isDisposed = true;
            }
        }
    }
}
