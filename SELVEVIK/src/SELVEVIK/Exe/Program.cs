using System;

namespace SELVEVIK.Exe
{
    /// <summary>
    /// The program's entry point and the exe's own members its start-up code calls: Main runs
    /// Start, which runs the init procedures, the application (XAPP) and the exit procedures.
    /// </summary>
    public static partial class Functions
    {
        [STAThread]
        public static int Main()
        {
            return Start();
        }

        /// <summary>The exe's own slots in the init and exit procedure lists: nothing to do.</summary>
        public static void ReservedSlotOne() { }
        public static void ReservedSlotTwo() { }

        /// <summary>The login name of the user running the program.</summary>
        public static string UserName()
        {
            return Environment.UserName;
        }

        /// <summary>The name of this computer.</summary>
        public static string ComputerName()
        {
            return Environment.MachineName;
        }
    }
}
