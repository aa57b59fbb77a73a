// Stand-in for the HardKey dongle's driver (KLnamespace.KL). There is no key on this machine:
// IsPresent always answers false, and PntBreak2 runs in its demonstration mode.
namespace KLnamespace
{
    public static class KL
    {
        public static bool IsPresent()
        {
            return false;
        }
    }
}
