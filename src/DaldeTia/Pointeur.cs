/*
 * Declares a delegate type for void callbacks that take a byte array and an integer.
 */
namespace DaldeTia
{
    public static class Pointeur
    {
#region Delegate

        public delegate void AsciiView_Display(byte[] _data, int _Nb);

#endregion
    }
}
