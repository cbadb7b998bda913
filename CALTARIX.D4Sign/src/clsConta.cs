/*
 * Holds an account's total, used and remaining credits, kept as strings.
 */
namespace CALTARIX.D4Sign
{
    public class clsConta
    {
        public string Creditos_Total { get; set; }
        public string Creditos_Utilizado { get; set; }
        public string Creditos_Saldo { get; set; }
    }
}
