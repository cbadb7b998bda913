/*
 * Gives the partial BarCode class an explicit public constructor that does nothing.
 */
namespace CALTARIX.Funcoes
{
    public partial class BarCode
    {
        public BarCode()
        {
        }
    }
}
