// Stand-ins for PascalABC.NET's PABCExtensions and __RedirectIOMode units: nothing to set up here.
namespace PABCExtensions
{
    public static class PABCExtensions
    {
        public static void __InitModule__()
        {
        }
    }
}

namespace __RedirectIOMode
{
    public static class __RedirectIOMode
    {
        public static void __InitModule__()
        {
        }
    }
}
