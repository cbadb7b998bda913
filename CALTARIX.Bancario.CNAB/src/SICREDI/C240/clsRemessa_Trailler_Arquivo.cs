/*
 * Builds the file trailer line. Counts of batches, records and reconciled accounts, set by the
 * caller, follow the base-class control fields, and the widths 3+4+1+9+6+6+6+205 add up to 240.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.SICREDI.C240
{
    public class clsRemessa_Trailler_Arquivo : clsControle
    {
        /// <summary>
        /// The counts are doubles passed to Pegar_Numero_Largura_Fixa with the argument 0 and width
        /// 6. They stay 0 unless the caller sets them.
        /// </summary>
        private double myTotais_Qtde_Lotes = 0;
        private double myTotais_Qtde_Registros = 0;
        private double myTotais_Qtde_Contas_Concil = 0;

        private string myCNAB_01 = string.Empty;
        private string myCNAB_02 = string.Empty;

        public clsRemessa_Trailler_Arquivo()
        {

        }


        public double Totais_Qtde_Lotes
        {
            get { return myTotais_Qtde_Lotes; }
            set { myTotais_Qtde_Lotes = value; }
        }

        public double Totais_Qtde_Registros
        {
            get { return myTotais_Qtde_Registros; }
            set { myTotais_Qtde_Registros = value; }
        }

        public double Totais_Qtde_Contas_Concil
        {
            get { return myTotais_Qtde_Contas_Concil; }
            set { myTotais_Qtde_Contas_Concil = value; }
        }

        public override string ToString()
        {
            string myTexto = "";
            myTexto += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3);
            myTexto += Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            myTexto += Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);
            myTexto += Textos.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Lotes, 0, 6);
            myTexto += Textos.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Registros, 0, 6);
            myTexto += Textos.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Contas_Concil, 0, 6);
            // The 205-character tail is the empty CNAB_02 padded with spaces, which fills the line
            // out to 240 characters.
            myTexto += Textos.Pegar_Texto_Largura_Fixa(myCNAB_02,205, ' ');
            return Textos.Remover_Acentos(myTexto);
        }
    }
}
