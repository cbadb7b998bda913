/*
 * Builds one fixed-width trailer line for a batch. It holds a record count, a total value, a
 * currency quantity, a debit-notice number, fillers and an Ocorrencias string. ToString appends
 * the control fields inherited from clsControle and then these values in a fixed sequence whose
 * widths add up to 240 (3+4+1+9+6+18+18+6+165+10).
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsTrailer_Lote : clsControle
    {
        public string CNAB_01
        {
            get { return myCNAB_01; }
            set { myCNAB_01 = value; }
        }

        public Int32 Total_Qtd_Registro
        {
            get { return myTotal_Qtd_Registro; }
            set { myTotal_Qtd_Registro = value; }
        }

        public decimal Total_Valor
        {
            get { return myTotal_Valor; }
            set { myTotal_Valor = value; }
        }

        public decimal Total_Qtd_Moeda
        {
            get { return myTotal_Qtd_Moeda; }
            set { myTotal_Qtd_Moeda = value; }
        }

        public Int32 Numero_Aviso_Debito
        {
            get { return myNumero_Aviso_Debito; }
            set { myNumero_Aviso_Debito = value; }
        }

        public string CNAB_02
        {
            get { return myCNAB_02; }
            set { myCNAB_02 = value; }
        }

        public string Ocorrencias
        {
            get { return myOcorrencias; }
            set { myOcorrencias = value; }
        }

        public override string ToString()
        {
            String u = "";
            u += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3);
            u += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            u += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            u += Texto.Pegar_Texto_Largura_Fixa(this.myCNAB_01, 9, ' ');  // 9 brancos
            u += Texto.Pegar_Numero_Largura_Fixa(this.myTotal_Qtd_Registro, 0, 6, '0');
            // Both decimal totals go into 18-wide zero-filled fields. They are passed 2 and 5 as
            // the second argument, where the integer counts pass 0.
            u += Texto.Pegar_Numero_Largura_Fixa(this.myTotal_Valor, 2, 18, '0');
            u += Texto.Pegar_Numero_Largura_Fixa(this.myTotal_Qtd_Moeda, 5, 18, '0');
            u += Texto.Pegar_Numero_Largura_Fixa(this.myNumero_Aviso_Debito, 0, 6, '0');
            u += Texto.Pegar_Texto_Largura_Fixa(this.myCNAB_02, 165, ' ');  // 165 brancos
            // Ocorrencias is the last field and, unlike the two fillers, uses '0' as its fill
            // character.
            u += Texto.Pegar_Texto_Largura_Fixa(this.myOcorrencias, 10, '0');

            // As in the file trailer, Texto.Remover_Acentos is applied to the whole line at once
            // rather than field by field.
            return Texto.Remover_Acentos(u);
        }

        private string myCNAB_01 = String.Empty;
        private Int32 myTotal_Qtd_Registro = 0;
        private decimal myTotal_Valor = 0;
        private decimal myTotal_Qtd_Moeda = 0;
        private Int32 myNumero_Aviso_Debito = 0;
        private string myCNAB_02 = String.Empty;
        private string myOcorrencias = String.Empty;
    }
}
