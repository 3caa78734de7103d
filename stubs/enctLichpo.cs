// Stand-in for the licence component lichpoprjt.enctLichpo, which is not to be had here.
// It always refuses: GetEncryptString yields no value, so no licence file can ever match it.
using System.Linq;
using System.Net.NetworkInformation;

namespace lichpoprjt
{
    public class enctLichpo
    {
        /// <summary>The physical address of this machine's first network interface that has one.</summary>
        public string GetMacAddress()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Select(n => n.GetPhysicalAddress().ToString())
                .FirstOrDefault(a => a.Length > 0) ?? "";
        }

        /// <summary>Always null: the stand-in holds no key, so nothing compares equal to its result.</summary>
        public string GetEncryptString(string text)
        {
            return null;
        }
    }
}
