// Stand-in for FTDI's D2XX driver wrapper (FTD2XX_NET), which is not served as a package.
namespace FTD2XX_NET
{
    public class FTDI
    {
    }
}
