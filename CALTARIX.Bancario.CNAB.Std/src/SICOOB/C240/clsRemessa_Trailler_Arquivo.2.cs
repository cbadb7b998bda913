/*
 * Renders the file trailer of a CNAB 240 remittance as one text line. The caller sets the three
 * totals, and the bank code, lot and record type come from the inherited clsControle members.
 * ToString appends the pieces in layout order with widths 3, 4, 1, 9, 6, 6, 6 and 205, which add
 * up to 240, then passes the line through Texto.Remover_Acentos.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    /// <summary>
    /// Represent o Trailler de Arquivo no Layout de CNAB C240 SICOOB
    /// </summary>
    public class clsRemessa_Trailler_Arquivo : clsControle
    {
        /// <summary>
        /// Never assigned, so it stays empty and ToString writes it only as 9 positions of filler
        /// after the record type.
        /// </summary>
        private string myCNAB_01 = string.Empty;

        /// <summary>
        /// Gets ou sets Totais_Qtde_Lotes
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal Totais_Qtde_Lotes
        {
            get
            {
                return myTotais_Qtde_Lotes;
            }

            set
            {
                myTotais_Qtde_Lotes = value;
            }
        }

        private decimal myTotais_Qtde_Lotes = 0;

        /// <summary>
        /// Gets ou sets Totais_Qtde_Registros
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal Totais_Qtde_Registros
        {
            get
            {
                return myTotais_Qtde_Registros;
            }

            set
            {
                myTotais_Qtde_Registros = value;
            }
        }

        private decimal myTotais_Qtde_Registros = 0;

        /// <summary>
        /// Gets ou sets Totais_Qtde_Contas_Concil
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal Totais_Qtde_Contas_Concil
        {
            get
            {
                return myTotais_Qtde_Contas_Concil;
            }

            set
            {
                myTotais_Qtde_Contas_Concil = value;
            }
        }

        private decimal myTotais_Qtde_Contas_Concil = 0;

        /// <summary>
        /// Also never assigned; ToString pads it with spaces to the 205 positions that close the
        /// line.
        /// </summary>
        private string myCNAB_02 = string.Empty;

        /// <summary>
        /// Retorna string no layout do SICOOB
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public override string ToString()
        {
            string u = "";
            u += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);
            u += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4);
            u += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            u += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);
            // The totals are decimals but are written with 0 decimal places in 6 positions each;
            // keep these three lines in this order, because position alone tells the fields apart.
            u += Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Lotes, 0, 6);
            u += Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Registros, 0, 6);
            u += Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Contas_Concil, 0, 6);
            u += Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 205, ' ');
            return Texto.Remover_Acentos(u);
        }
    }
}
