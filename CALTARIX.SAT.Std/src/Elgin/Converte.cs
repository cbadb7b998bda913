/*
 * Casts each int of an array to a byte, keeping their order.
 */
using System.Linq;

namespace CALTARIX.SAT.Std.Elgin
{
    public class Converte
    {
        public byte[] intTobyte(int[] data)
        {
            byte[] result = (from x in data select (byte)x).ToArray();

            return result;
        }
    }
}
