// Stand-in for PascalABC.NET's PABCSystem unit: only the members src/Program.cs calls.
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace PABCSystem
{
    public static class PABCSystem
    {
        public static Dictionary<string, string> __CONFIG__ = new Dictionary<string, string>();

        public static void __InitModule__() => Thread.CurrentThread.CurrentCulture = new CultureInfo(__CONFIG__["full_locale"]);

        public static void Sleep(int ms) => Thread.Sleep(ms);

        public static void __FinalizeModule__()
        {
        }
    }
}
