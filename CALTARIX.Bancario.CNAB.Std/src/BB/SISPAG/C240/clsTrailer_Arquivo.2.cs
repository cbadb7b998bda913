/*
 * Builds one fixed-width trailer line for a whole file. The properties only store values. ToString
 * joins the control fields inherited from clsControle, the three file-wide counts and two filler
 * strings in a fixed order, and the widths passed add up to 240 (3+4+1+9+6+6+6+205).
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsTrailer_Arquivo : clsControle
    {
        public string CNAB_01
        {
            get { return myCNAB_01; }
            set { myCNAB_01 = value; }
        }

        public Int32 Total_Qtd_Lote
        {
            get { return myTotal_Qtd_Lote; }
            set { myTotal_Qtd_Lote = value; }
        }

        public Int32 Total_Qtd_Registro
        {
            get { return myTotal_Qtd_Registro; }
            set { myTotal_Qtd_Registro = value; }
        }

        public Int32 Total_Qtd_Contas_Conciliada
        {
            get { return myTotal_Qtd_Contas_Conciliada; }
            set { myTotal_Qtd_Contas_Conciliada = value; }
        }

        public string CNAB_02
        {
            get { return myCNAB_02; }
            set { myCNAB_02 = value; }
        }

        public override string ToString()
        {
            // Fields are appended in layout order, so moving any line shifts every later column.
            String u = "";
            u += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3);
            u += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            u += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            u += Texto.Pegar_Texto_Largura_Fixa(this.myCNAB_01, 9, ' ');  // 9 Brancos
            u += Texto.Pegar_Numero_Largura_Fixa(this.myTotal_Qtd_Lote, 0, 6, '0');
            u += Texto.Pegar_Numero_Largura_Fixa(this.myTotal_Qtd_Registro, 0, 6, '0');
            u += Texto.Pegar_Numero_Largura_Fixa(this.myTotal_Qtd_Contas_Conciliada, 0, 6, '0');
            u += Texto.Pegar_Texto_Largura_Fixa(this.myCNAB_02, 205, ' ');  // 205 Brancos

            // Texto.Remover_Acentos runs once over the assembled line, so caller-set filler text
            // goes through it too.
            return Texto.Remover_Acentos(u);
        }

        /// <summary>
        /// With these defaults, a trailer with nothing set still renders, using empty fillers and
        /// zero counts.
        /// </summary>
        private string myCNAB_01 = String.Empty;
        private Int32 myTotal_Qtd_Lote = 0;
        private Int32 myTotal_Qtd_Registro = 0;
        private Int32 myTotal_Qtd_Contas_Conciliada = 0;
        private string myCNAB_02 = String.Empty;
    }
}
