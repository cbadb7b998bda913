/*
 * Holds one register 1601 line: two participant codes and three totals. ToString writes the codes
 * as given and formats each total with two decimals and pt-BR settings through
 * Numeros.Formatar_Numero. The codes default to empty strings, so an unset code still yields an
 * empty column.
 */
namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_1601
    {
        private string myREG = "1601";
        public string COD_PART_IP { get; set; } = string.Empty;
        public string COD_PART_IT { get; set; } = string.Empty;
        public decimal TOT_VS { get; set; }
        public decimal TOT_ISS { get; set; }
        public decimal TOT_OUTROS { get; set; }

        public override string ToString()
        {
            string sLinha = "|";
            sLinha = sLinha + myREG + "|";
            sLinha = sLinha + COD_PART_IP + "|";
            sLinha = sLinha + COD_PART_IT + "|";
            // Each total is formatted with 2 decimals, where 0 decimals are used in register 1100.
            sLinha = sLinha + CALTARIX.Funcoes.Numeros.Formatar_Numero(TOT_VS, 2, false, "pt-BR") + "|";
            sLinha = sLinha + CALTARIX.Funcoes.Numeros.Formatar_Numero(TOT_ISS, 2, false, "pt-BR") + "|";
            sLinha = sLinha + CALTARIX.Funcoes.Numeros.Formatar_Numero(TOT_OUTROS, 2, false, "pt-BR") + "|";

            // No accent removal is applied to this line.
            return sLinha;
        }
    }
}
