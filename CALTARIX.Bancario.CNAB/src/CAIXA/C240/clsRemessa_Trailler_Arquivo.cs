/*
 * Builds the file trailer line of a CAIXA CNAB 240 remittance. The line holds the clsControle
 * control fields, 9 filler positions, the lot count and record count in 6 positions each, then 6
 * and 205 blank positions, 240 in all, with accents removed. Only the two totals are settable, and
 * the fillers stay empty. Totals are not computed here: the caller counts the lots and every
 * record of the file, then assigns both before ToString.
 */
namespace CALTARIX.Bancario.CNAB.CAIXA.C240
{
    public class clsRemessa_Trailler_Arquivo : clsControle
    {
        public clsRemessa_Trailler_Arquivo()
        {
            //-- Construtor de Classe,
        }

        #region ======================== Dados do Objeto ========================

        //-- 1
        private string myCNAB_01 = string.Empty;

        //-- 2
        private double myTotais_Qtde_Lotes = 0;
        /// <summary>
        /// The counts are doubles but are written with 0 decimals in 6 positions, so keep them
        /// whole numbers no greater than 999999.
        /// </summary>
        private double myTotais_Qtde_Registros = 0;
        private string myFiller1 = string.Empty;

        //-- 3
        private string myFiller2 = string.Empty;

        /// <summary>
        /// Quantidade Lotes do Arquivo - Somente o ultimo Trailler
        /// </summary>
        public double Totais_Qtde_Lotes
        {
            get { return myTotais_Qtde_Lotes; }
            set { myTotais_Qtde_Lotes = value; }
        }

        /// <summary>
        /// Quantidade Registros do Arquivo - Tem que contar tds o header, detalhe, etc.
        /// Somente o ultimo Trailler
        /// </summary>
        public double Totais_Qtde_Registros
        {
            get { return myTotais_Qtde_Registros; }
            set { myTotais_Qtde_Registros = value; }
        }

        #endregion

        #region ======================== Função de Criar a Linha ========================

        public override string ToString()
        {
            #region :: Monta Mensagem ::

            string t = string.Empty;

            //-- 1
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_Caixa, 3);
            t += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);

            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myCNAB_01, 9);

            //-- 2
            t += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.myTotais_Qtde_Lotes, 0, 6);
            t += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.myTotais_Qtde_Registros, 0, 6);
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myFiller1, 6, ' ');

            //-- 3
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myFiller2, 205, ' ');

            //-- Retorna
            return Std.Funcoes.Textos.Remover_Acentos(t);

            #endregion
        }

        #endregion
    }
}
