/*
 * Turns an int array into a byte array by casting each element to byte, so in the default
 * unchecked context only each value's low eight bits survive (300 becomes 44).
 */
using System.Linq;

namespace CALTARIX.SAT.Std.Elgin
{
    public class Converte
    {
        public byte[] intTobyte(int[] data)
        {
            var result = data.Select(x => (byte)x).ToArray();
            return result;
        }
    }
}
