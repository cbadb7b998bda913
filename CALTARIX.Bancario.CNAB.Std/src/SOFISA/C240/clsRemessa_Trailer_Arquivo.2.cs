/*
 * Builds the trailer line of a file from the inherited control fields and three totals, for lots,
 * records and reconciled accounts. Each total is written in six positions between two blank filler
 * fields that no property can set, and accents are then stripped from the line.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240 {
    public class clsRemessa_Trailer_Arquivo : clsControle {
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// The totals are decimal, start at 0 and are passed unchanged to the numeric width helper.
        /// </summary>
        private decimal myTotais_Qtde_Lotes = 0;
        private decimal myTotais_Qtde_Registros = 0;
        private decimal myTotais_Qtde_Contas_Concil = 0;
        private string myCNAB_02 = string.Empty;

        public clsRemessa_Trailer_Arquivo() {

        }


        public decimal Totais_Qtde_Lotes {
            get { return myTotais_Qtde_Lotes; }
            set { myTotais_Qtde_Lotes = value; }
        }
        public decimal Totais_Qtde_Registros {
            get { return myTotais_Qtde_Registros; }
            set { myTotais_Qtde_Registros = value; }
        }
        public decimal Totais_Qtde_Contas_Concil {
            get { return myTotais_Qtde_Contas_Concil; }
            set { myTotais_Qtde_Contas_Concil = value; }
        }


        /// <summary>
        /// The requested widths are 3+4+1+9+6+6+6+205 = 240, the same total as the header line.
        /// </summary>
        public override string ToString() {
            string sLinha = ""; ;

            sLinha += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Codigo, 3);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            sLinha += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(this.myTotais_Qtde_Lotes, 0, 6);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(this.myTotais_Qtde_Registros, 0, 6);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(this.myTotais_Qtde_Contas_Concil, 0, 6);
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 205, ' ');


            return Funcoes.Texto.Remover_Acentos(sLinha);
        }

    }
}
