using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Dalsario.Utility
{
    using Process = System.Diagnostics.Process; // Dalsario.Process is a namespace too.

    [ExcludeFromCodeCoverage]
#pragma warning disable SA1206 // Declaration keywords must follow order
    public static class ProcessExtensions
#pragma warning restore SA1206 // Declaration keywords must follow order
    {
        /// <summary>
        /// DLL import of the CreateToolhelp32Snapshot function from the kernel32.dll.
        /// </summary>
        /// <param name="dwFlags">Flags of type UInt32.</param>
        /// <param name="th32ProcessID">ProcessID of type UInt32.</param>
        /// <returns>Returns the IntPtr for the snapshot.</returns>
        [DllImport("kernel32.dll", SetLastError = true)]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Win32 struct.")]
        [SuppressMessage("Microsoft.Design", "CA1060:MovePInvokesToNativeMethodsClass", Justification = "NativeMethods class not needed.")]
        private static extern IntPtr CreateToolhelp32Snapshot(uint dwFlags, uint th32ProcessID);

        /// <summary>
        /// DLL import of the Process32First function in the kernel32.dll.
        /// </summary>
        /// <param name="hSnapshot">The IntPtr to the snapshot.</param>
        /// <param name="lppe">Process entry structure of type PROCESSENTRY32.</param>
        /// <returns>Return true if successful, otherwise false.</returns>
        [DllImport("kernel32.dll")]
        [SuppressMessage("Microsoft.Interoperability", "CA1414:MarkBooleanPInvokeArgumentsWithMarshalAs", Justification = "Default bool marshal required.")]
        [SuppressMessage("Microsoft.Usage", "CA2205:UseManagedEquivalentsOfWin32Api", Justification = "Unmanaged call required.")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Win32 struct.")]
        [SuppressMessage("Microsoft.Design", "CA1060:MovePInvokesToNativeMethodsClass", Justification = "NativeMethods class not needed.")]
#pragma warning disable CA1414, CA2205
        private static extern bool Process32First(IntPtr hSnapshot, ref PROCESSENTRY32 lppe);
#pragma warning restore CA2205, CA1414

        /// <summary>
        /// DLL import of the Process32Next function in the kernel32.dll.
        /// </summary>
        /// <param name="hSnapshot">The IntPtr to the snapshot.</param>
        /// <param name="lppe">Process entry structure of type PROCESSENTRY32.</param>
        /// <returns>Return true if successful, otherwise false.</returns>
        [DllImport("kernel32.dll")]
        [SuppressMessage("Microsoft.Usage", "CA2205:UseManagedEquivalentsOfWin32Api", Justification = "Unmanaged call required.")]
        [SuppressMessage("Microsoft.Design", "CA1060:MovePInvokesToNativeMethodsClass", Justification = "NativeMethods class not needed.")]
        [SuppressMessage("Microsoft.Interoperability", "CA1414:MarkBooleanPInvokeArgumentsWithMarshalAs", Justification = "Return default bool type.")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Win32 struct.")]
#pragma warning disable CA2205, CA1414
        private static extern bool Process32Next(IntPtr hSnapshot, ref PROCESSENTRY32 lppe);
#pragma warning restore CA1414, CA2205

        /// <summary>
        /// Gets the parent process of the current process.
        /// </summary>
        /// <param name="process">The current <see cref="Process"/> to get the parent process object from.</param>
        /// <returns>Returns a parent process object or null if not found.</returns>
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Win32 struct.")]
        public static Process ParentProcess(this Process process)
        {
            int parentPid = 0;
            int currentPid = process.Id;
            // Win32 TH32CS_SNAPPROCESS: the snapshot lists every process in the system, so the
            // process ID argument of 0 is not used to filter it.
            uint TH32CS_SNAPPROCESS = 0x00000002u;
            var hSnapshot = CreateToolhelp32Snapshot(TH32CS_SNAPPROCESS, 0);

            if (hSnapshot == IntPtr.Zero)
            {
                return null;
            }

            // DwSize must be set before Process32First is called, or the call fails. It is
            // measured at run time because the IntPtr field makes the struct larger in a 64-bit
            // process.
            var procStruct = new PROCESSENTRY32
            {
                DwSize = (uint)Marshal.SizeOf(typeof(PROCESSENTRY32)),
            };

            if (!Process32First(hSnapshot, ref procStruct))
            {
                return null;
            }

            // Walks the snapshot until the entry for this process is found. A parentPid of 0 means
            // "not found yet", so the loop ends at the first match or at the last entry.
            do
            {
                if (currentPid == procStruct.Th32ProcessID)
                {
                    parentPid = (int)procStruct.Th32ParentProcessID;
                }
            }
            while (parentPid == 0 && Process32Next(hSnapshot, ref procStruct));

            // A parentPid still at 0 means this process was not in the snapshot, so null is
            // returned. Process.GetProcessById throws ArgumentException if no process with that ID
            // is running.
            if (parentPid > 0)
            {
                try
                {
                    return Process.GetProcessById(parentPid);
                }
                catch (ArgumentException)
                {
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Used with PROCESSENTRY32 call.
        /// </summary>
#pragma warning disable SA1201, SA1307
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Win32 struct.")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1307:AccessibleFieldsMustBeginWithUpperCaseLetter", Justification = "Win32 struct.")]
        private struct PROCESSENTRY32
        {
#pragma warning disable CA1051, SA1306
            /// <summary>
            /// Field order, types and sizes must match the native PROCESSENTRY32 layout exactly.
            /// The native call fills the struct by position, so reordering or retyping a field
            /// corrupts every field after it.
            /// </summary>
            public uint DwSize;

            public uint CntUsage;

            public uint Th32ProcessID;

            public IntPtr Th32DefaultHeapID;

            public uint Th32ModuleID;

            public uint CntThreads;

            public uint Th32ParentProcessID;

            public int PcPriClassBase;

            public uint DwFlags;

            /// <summary>
            /// SizeConst must equal the length of the native fixed-size file name array, or the
            /// struct size and DwSize stop matching.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string ExeFile;
#pragma warning restore CA1051, SA1306
        }
#pragma warning restore SA1201, SA1307
    }
}
