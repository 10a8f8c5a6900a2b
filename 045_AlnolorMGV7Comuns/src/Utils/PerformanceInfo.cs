using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Alnolor.MGV7.Comuns.Utils
{
    /// <summary>
    /// Memória física da máquina em MiB: GetPerformanceInfo (psapi) no Windows, /proc/meminfo
    /// nos demais sistemas.
    /// </summary>
    public static class PerformanceInfo
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct PerformanceInformation
        {
            public int Size;
            public IntPtr CommitTotal;
            public IntPtr CommitLimit;
            public IntPtr CommitPeak;
            public IntPtr PhysicalTotal;
            public IntPtr PhysicalAvailable;
            public IntPtr SystemCache;
            public IntPtr KernelTotal;
            public IntPtr KernelPaged;
            public IntPtr KernelNonPaged;
            public IntPtr PageSize;
            public int HandlesCount;
            public int ProcessCount;
            public int ThreadCount;
        }

        [DllImport("psapi.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GetPerformanceInfo([Out] out PerformanceInformation performanceInformation, [In] int size);

        public static long GetPhysicalAvailableMemoryInMiB()
        {
            return LeMemoria(false);
        }

        public static long GetTotalMemoryInMiB()
        {
            return LeMemoria(true);
        }

        private static long LeMemoria(bool total)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                PerformanceInformation pi;
                if (!GetPerformanceInfo(out pi, Marshal.SizeOf(typeof(PerformanceInformation))))
                {
                    return -1;
                }
                long paginas = (total ? pi.PhysicalTotal : pi.PhysicalAvailable).ToInt64();
                return paginas * pi.PageSize.ToInt64() / 1048576;
            }

            string chave = total ? "MemTotal:" : "MemAvailable:";
            foreach (string linha in File.ReadAllLines("/proc/meminfo"))
            {
                if (linha.StartsWith(chave))
                {
                    string kb = linha.Substring(chave.Length).Trim().Split(' ')[0];
                    return Convert.ToInt64(kb) / 1024;
                }
            }
            return -1;
        }
    }
}
