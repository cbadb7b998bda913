/*
 * Builds the 240-character file trailer line of the SICOOB remittance from the inherited control
 * fields and three totals set by the caller. ToString joins the fixed-width pieces
 * (3+4+1+9+6+6+6+205) in order and strips accents from the result.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    public class clsRemessa_Trailler_Arquivo : clsControle
    {
        /// <summary>
        /// Private filler with no property, so ToString always writes it from its empty value at
        /// width 9.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// The totals are decimal but are written at width 6 through Pegar_Numero_Largura_Fixa with
        /// 0 as its second argument.
        /// </summary>
        private decimal myTotais_Qtde_Lotes = decimal.Zero;
        private decimal myTotais_Qtde_Registros = decimal.Zero;
        private decimal myTotais_Qtde_Contas_Concil = decimal.Zero;
        /// <summary>
        /// Closing filler with no property, written from its empty value at width 205 with a space
        /// fill.
        /// </summary>
        private string myCNAB_02 = string.Empty;

        public clsRemessa_Trailler_Arquivo()
        {

        }

        public decimal Totais_Qtde_Lotes
        {
            get { return myTotais_Qtde_Lotes; }
            set { myTotais_Qtde_Lotes = value; }
        }
        public decimal Totais_Qtde_Registros
        {
            get { return myTotais_Qtde_Registros; }
            set { myTotais_Qtde_Registros = value; }
        }
        public decimal Totais_Qtde_Contas_Concil
        {
            get { return myTotais_Qtde_Contas_Concil; }
            set { myTotais_Qtde_Contas_Concil = value; }
        }
        public override string ToString()
        {
            /* Inicio - Modelo de Remessa SICOOB */
            return Texto.Remover_Acentos("" +
                 Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3)
                + Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0')
                + Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1)
                + Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9)
                + Texto.Pegar_Numero_Largura_Fixa(this.myTotais_Qtde_Lotes, 0, 6)
                + Texto.Pegar_Numero_Largura_Fixa(this.myTotais_Qtde_Registros, 0, 6)
                + Texto.Pegar_Numero_Largura_Fixa(this.myTotais_Qtde_Contas_Concil, 0, 6)
                + Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 205, ' '));
            /* fim*/
        }
    }
}
