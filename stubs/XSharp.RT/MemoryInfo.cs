// Stand-in for the X# runtime: Memory(nFunc), as the program's system information window (SELVEVIK) calls
// it: 1 gives the free memory in kilobytes, 100 the free share of all memory in percent, both read
// from this machine (/proc/meminfo where it exists, else the process's own figures).
using System;
using System.IO;

namespace XSharp.RT
{
    public static partial class Functions
    {
        public static uint Memory(int nFunc)
        {
            long nTotal = 0, nFree = 0;
            if (System.IO.File.Exists("/proc/meminfo"))
            {
                foreach (string cLine in System.IO.File.ReadAllLines("/proc/meminfo"))
                {
                    string[] a = cLine.Split(new[] { ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
                    if (a.Length < 2) continue;
                    if (a[0] == "MemTotal") nTotal = long.Parse(a[1]);
                    else if (a[0] == "MemAvailable") nFree = long.Parse(a[1]);
                }
            }
            else
            {
                nTotal = Environment.WorkingSet / 1024;
                nFree = nTotal - GC.GetTotalMemory(false) / 1024;
            }
            if (nFunc == 100)
            {
                return nTotal > 0 ? (uint)(nFree * 100 / nTotal) : 0u;
            }
            return (uint)nFree;
        }
    }
}
