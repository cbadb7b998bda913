/*
 * Builds the fixed-width file trailer line of a return file from three control values inherited
 * from clsControle, three decimal totals and two filler fields, then strips accents from the
 * result. The widths sum to 240: 3+4+1+9+6+6+6+205.
 */
using CALTARIX.Funcoes;

/*
Baseado no manual: cnab240_sicredi_funcionalidades_V15.8.0_Jul_2023.pdf
*/

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240 {
    /*
     * Instruções para Registro Trailler de Arquivo Retorno
     */
    //------------------------------------------------------------------------------------------
    public class clsRetorno_Trailler_Arquivo : clsControle {
        /// <summary>
        /// The filler fields have no setters, so the 9-wide and 205-wide slots are always built
        /// from empty strings. Only the three totals can be changed from outside.
        /// </summary>
        public override string ToString() {
            return CALTARIX.Funcoes.Texto.Remover_Acentos($"{Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3)}" +         // Controle_Codigo_Sicred
                $"{Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0')}" +
                $"{Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1)}" +              // Controle_Registro
                $"{Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9)}" +                // myCNAB_01
                $"{Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Lotes, 0, 6)}" +
                $"{Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Registros, 0, 6)}" +
                $"{Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Contas_Concil, 0, 6)}" +
                $"{Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 205, ' ')}"    // CNAB_02
                );

        }

        /// <summary>
        /// The totals are decimals. Each is written with width 6 and with 0 as the second argument
        /// to Texto.Pegar_Numero_Largura_Fixa.
        /// </summary>
        public decimal Totais_Qtde_Lotes { get => myTotais_Qtde_Lotes; set => myTotais_Qtde_Lotes = value; }
        public decimal Totais_Qtde_Registros { get => myTotais_Qtde_Registros; set => myTotais_Qtde_Registros = value; }
        public decimal Totais_Qtde_Contas_Concil { get => myTotais_Qtde_Contas_Concil; set => myTotais_Qtde_Contas_Concil = value; }

        private decimal myTotais_Qtde_Lotes;
        private decimal myTotais_Qtde_Registros;
        private decimal myTotais_Qtde_Contas_Concil;
        private string myCNAB_01 = string.Empty;
        private string myCNAB_02 = string.Empty;
    }
    //------------------------------------------------------------------------------------------
}
