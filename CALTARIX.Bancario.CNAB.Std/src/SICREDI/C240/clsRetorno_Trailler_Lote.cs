/*
 * Builds the fixed-width batch trailer line of a return file. It holds a record quantity, four
 * count-and-amount pairs for Simples, Vinculada, Caucionada and Descontada, and a notice number,
 * framed by three clsControle values and filler. Every total is a settable decimal property, and
 * ToString reads them all in one pass in the order shown, then removes accents from the joined
 * text. Widths add up to 240: 3+4+1+9+6, then four pairs of 6+17, then 8 and 117.
 */
using CALTARIX.Funcoes;

/*
Baseado no manual: cnab240_sicredi_funcionalidades_V15.8.0_Jul_2023.pdf
*/

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240 {
    /*
     * 8.4 Instruções para Registro Trailler de Lote Retorno
     *      Pág: 302
     */
    //------------------------------------------------------------------------------------------
    public class clsRetorno_Trailler_Lote : clsControle {
        /// <summary>
        /// Each count passes 0 and each amount passes 2 as the second argument to
        /// Texto.Pegar_Numero_Largura_Fixa. Amounts get 17 positions and counts get 6, so a new
        /// total must follow the same pattern to keep every later column in place.
        /// </summary>
        public override string ToString() {
            return Funcoes.Texto.Remover_Acentos($"" +
                $"{Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3)}" +         // Operacao_Codigo
                $"{Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0')}" +    // Lote_Servico
                $"{Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1)}" +       // Registro_Tipo
                $"{Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9)}" +         // myCNAB_01
                $"{Texto.Pegar_Numero_Largura_Fixa(myQtde_Registros, 0, 6)}" + // myQtde_Registros
                $"{Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Qtd, 0, 6)}" +   // myTotalizacao_Cobranca_Simples_Qtd
                $"{Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Valor, 2, 17)}" + // myTotalizacao_Cobranca_Simples_Valor
                $"{Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6)}" +   // myTotalizacao_Cobranca_Vinculada_Qtd
                $"{Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Valor, 2, 17)}" +                  // myTotalizacao_Cobranca_Vinculada_Valor
                $"{Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6)}" +                       // myTotalizacao_Cobranca_Caucionada_Qtd
                $"{Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Valor, 2, 17)}" +                 // myTotalizacao_Cobranca_Caucionada_Valor
                $"{Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Qtd, 0, 6)}" +                      // myTotalizacao_Cobranca_Descontada_Qtd
                $"{Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Valor, 2, 17)}" +                // myTotalizacao_Cobranca_Descontada_Valor
                $"{Texto.Pegar_Numero_Largura_Fixa(myNumero_Aviso, 0, 8)}" +                                             // Numero_Aviso
                $"{Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 117)}"                  // CNAB_01
                );
        }

        /// <summary>
        /// All values are decimals, and the setters store whatever they are given, negatives and
        /// fractions included, with no check in this class.
        /// </summary>
        public decimal Qtde_Registros { get => myQtde_Registros; set => myQtde_Registros = value; }
        public decimal Totalizacao_Cobranca_Simples_Qtd { get => myTotalizacao_Cobranca_Simples_Qtd; set => myTotalizacao_Cobranca_Simples_Qtd = value; }
        public decimal Totalizacao_Cobranca_Simples_Valor { get => myTotalizacao_Cobranca_Simples_Valor; set => myTotalizacao_Cobranca_Simples_Valor = value; }
        public decimal Totalizacao_Cobranca_Vinculada_Qtd { get => myTotalizacao_Cobranca_Vinculada_Qtd; set => myTotalizacao_Cobranca_Vinculada_Qtd = value; }
        public decimal Totalizacao_Cobranca_Vinculada_Valor { get => myTotalizacao_Cobranca_Vinculada_Valor; set => myTotalizacao_Cobranca_Vinculada_Valor = value; }
        public decimal Totalizacao_Cobranca_Caucionada_Qtd { get => myTotalizacao_Cobranca_Caucionada_Qtd; set => myTotalizacao_Cobranca_Caucionada_Qtd = value; }
        public decimal Totalizacao_Cobranca_Caucionada_Valor { get => myTotalizacao_Cobranca_Caucionada_Valor; set => myTotalizacao_Cobranca_Caucionada_Valor = value; }
        public decimal Totalizacao_Cobranca_Descontada_Qtd { get => myTotalizacao_Cobranca_Descontada_Qtd; set => myTotalizacao_Cobranca_Descontada_Qtd = value; }
        public decimal Totalizacao_Cobranca_Descontada_Valor { get => myTotalizacao_Cobranca_Descontada_Valor; set => myTotalizacao_Cobranca_Descontada_Valor = value; }
        /// <summary>
        /// Numero_Aviso fills the last 8 positions before the closing 117-wide filler.
        /// </summary>
        public decimal Numero_Aviso { get => myNumero_Aviso; set => myNumero_Aviso = value; }

        /// <summary>
        /// Qtde_Registros is written right after the 9-wide filler, in 6 positions, ahead of the
        /// Simples pair.
        /// </summary>
        private decimal myQtde_Registros;
        private decimal myTotalizacao_Cobranca_Simples_Qtd;
        private decimal myTotalizacao_Cobranca_Simples_Valor;
        private decimal myTotalizacao_Cobranca_Vinculada_Qtd;
        private decimal myTotalizacao_Cobranca_Vinculada_Valor;
        private decimal myTotalizacao_Cobranca_Caucionada_Qtd;
        private decimal myTotalizacao_Cobranca_Caucionada_Valor;
        private decimal myTotalizacao_Cobranca_Descontada_Qtd;
        private decimal myTotalizacao_Cobranca_Descontada_Valor;
        private decimal myNumero_Aviso;
        /// <summary>
        /// The filler fields have no setters, so they stay empty for every instance.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        private string myCNAB_02 = string.Empty;
    }
    //------------------------------------------------------------------------------------------
}
