using System.Linq;

namespace talnevan.lmp.comuns
{
    internal static class ArrayHelpers
    {
        public static bool CompareByteArrays(byte[] array1, byte[] array2)
        {
            if (array1 == null || array2 == null)
                return array1 == array2;
            return array1.SequenceEqual(array2);
        }
    }
}
