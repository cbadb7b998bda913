/*
 * Holds two codes and three totals and writes
 * |1601|COD_PART_IP|COD_PART_IT|TOT_VS|TOT_ISS|TOT_OUTROS|. Codes default to empty and totals to
 * 0. Codes print as given, and each total goes through Numeros.Formatar_Numero with 2 and the
 * pt-BR culture.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_1601
    {
        private string myREG = "1601";

        public string COD_PART_IP { get; set; } = string.Empty;

        public string COD_PART_IT { get; set; } = string.Empty;

        public double TOT_VS { get; set; } = 0D;

        public double TOT_ISS { get; set; } = 0D;

        public double TOT_OUTROS { get; set; } = 0D;

        public override string ToString()
        {
            string a = "|";
            a += myREG + "|";
            a += COD_PART_IP + "|";
            a += COD_PART_IT + "|";
            a += Numeros.Formatar_Numero(TOT_VS, 2, false, "pt-BR") + "|";
            a += Numeros.Formatar_Numero(TOT_ISS, 2, false, "pt-BR") + "|";
            a += Numeros.Formatar_Numero(TOT_OUTROS, 2, false, "pt-BR") + "|";
            return a;
        }
    }
}
