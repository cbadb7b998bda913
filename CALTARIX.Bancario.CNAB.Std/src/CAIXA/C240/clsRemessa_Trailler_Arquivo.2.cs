/*
 * Builds the trailer line that ends a CAIXA 240-column file. It combines the control fields
 * inherited from clsControle with two totals, which the caller must set before calling ToString.
 * The field widths add up to 3+4+1+9+6+6+6+205 = 240.
 */
namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    public class clsRemessa_Trailler_Arquivo : clsControle
    {
        #region Variveis de Classe
        /// <summary>
        /// This field has no property, so it stays empty and is written as nine padding characters.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Nothing in this class counts batches, so this total holds whatever the caller assigned.
        /// It is written as a six-digit number with zero decimal places.
        /// </summary>
        private decimal myTotais_Qtde_Lotes = 0;
        private decimal myTotais_Qtde_Registros = 0;
        /// <summary>
        /// Neither filler has a property, so both are always written as spaces: 6 for the first and
        /// 205 for the second.
        /// </summary>
        private string myFiller1 = string.Empty;
        private string myFiller2 = string.Empty;
        #endregion

        #region Construtores
        public clsRemessa_Trailler_Arquivo()
        {

        }
        #endregion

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


        public override string ToString()
        {
            string mylinha = "";
            //Banco
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Caixa, 3);
            //Lote
            mylinha += Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4);
            //Registro
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            //Complemento Registro
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);
            //Quantidade de Lotes do Registro Trailler
            mylinha += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Lotes, 0, 6);
            //Quantidade de Registros Trailler
            mylinha += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Registros, 0, 6);
            //Filler 1
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myFiller1, 6, ' ');
            //Filler 2
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myFiller2, 205, ' ');

            // Accent removal runs once on the whole assembled line, as it does in the other record
            // builders.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(mylinha);
        }
    }
}
