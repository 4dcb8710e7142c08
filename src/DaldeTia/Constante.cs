/*
 * Holds public integer constants; since they are const, each value is compiled into any code that
 * references it.
 */
namespace DaldeTia
{
    public static class Constante
    {
#region //Class constante

        public const int __MIP505_S1__ = 246;
        public const int __BMAC_or_DMAC__ = 243;
        public const int __BY_MACCONVERTER__ = 6499;
        public const int _su_MAC_CONVERTER__ = 4;
#endregion
        
    }
}
