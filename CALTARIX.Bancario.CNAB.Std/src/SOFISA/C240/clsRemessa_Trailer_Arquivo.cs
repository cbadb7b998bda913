/*
 * Formats the file trailer record of a CNAB 240 remittance as a single text line. The three totals
 * are decimals set by the caller, and the class does not count lots or records itself. ToString
 * writes the inherited control fields, nine filler characters, each total in six positions and 205
 * filler characters, so the requested widths add up to 3 + 4 + 1 + 9 + 6 + 6 + 6 + 205 = 240.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240
{
    public class clsRemessa_Trailer_Arquivo : clsControle
    {
        #region Variaveis

        /// <summary>
        /// The totals start at 0, and that is what is written if the caller never sets them.
        /// </summary>
        private decimal myTotais_Qtde_Lotes;
        private decimal myTotais_Qtde_Registros;
        private decimal myTotais_Qtde_Contas_Concil;
        /// <summary>
        /// No setters exist for myCNAB_01 or myCNAB_02, so both remain empty and act only as blank
        /// filler.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        private string myCNAB_02 = string.Empty;

        #endregion


        #region Construtor
        public clsRemessa_Trailer_Arquivo()
        {

        }
        #endregion


        public override string ToString()
        {
            return Funcoes.Texto.Remover_Acentos(
                                    Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo, 3) +
                                    Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, fZerarSeNegativo: true, iTamanho_Campo: 4) +
                                    Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1) +
                                    Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9) +
                                    Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Lotes, fZerarSeNegativo: true, iTamanho_Campo: 6) +
                                    Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Registros, fZerarSeNegativo: true, iTamanho_Campo: 6) +
                                    Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Contas_Concil, fZerarSeNegativo: true, iTamanho_Campo: 6) +
                                    Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, iTamanho_Campo: 205, fAcrescentar: ' ')
                                );

        }

        #region Propriedades
        public decimal Totais_Qtde_Lotes
        {
            get { return myTotais_Qtde_Lotes; }
            set { myTotais_Qtde_Lotes = value; }
        }
        public decimal Totais_Qtde_Registros
        {
            get { return myTotais_Qtde_Registros; }
            set { myTotais_Qtde_Registros = value;}
        }
        public decimal Totais_Qtde_Contas_Concil
        {
            get { return myTotais_Qtde_Contas_Concil; }
            set { myTotais_Qtde_Contas_Concil = value; }
        }

        #endregion
    }
}
