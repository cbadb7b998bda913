/*
 * Represents the file trailer of a return file: counts of batches, records and reconciled
 * accounts, placed between control fields and CNAB fields. ToString writes 8 control characters, 9
 * CNAB characters, three 6-wide counts with 0 as the second argument and 205 at the end, which
 * totals 240.
 */
using System;
using CALTARIX.Funcoes;
using static CALTARIX.Funcoes.Texto;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    public class clsRetorno_Trailler_Arquivo : clsControle
    {
        private string myCNAB_01 = string.Empty;
        private decimal myTotais_Qtde_Lotes = Decimal.Zero;
        private decimal myTotais_Qtde_Registros = Decimal.Zero;
        private decimal myTotais_Qtde_Contas_Concil = Decimal.Zero;
        private string myCNAB_02 = string.Empty;

        public clsRetorno_Trailler_Arquivo()
        { }

        public decimal Totais_Qtde_Lotes { get => myTotais_Qtde_Lotes; set => myTotais_Qtde_Lotes = value; }
        public decimal Totais_Qtde_Registros { get => myTotais_Qtde_Registros; set => myTotais_Qtde_Registros = value; }
        public decimal Totais_Qtde_Contas_Concil { get => myTotais_Qtde_Contas_Concil; set => myTotais_Qtde_Contas_Concil = value; }



        public override string ToString()
        {
            String u = "";
            u += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Caixa, 3);  //100% Fixo 
            u += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0'); //100% Livre 
            u += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);      //100% Fixo

            u += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);
            u += Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Lotes, 0, 6);
            u += Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Registros, 0, 6);
            u += Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Contas_Concil, 0, 6);

            // These 205 characters close the line, since 8 + 9 + 18 = 35 characters precede them
            // and 35 + 205 = 240.
            u += Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 205, ' ');


            // The whole line passes through Texto.Remover_Acentos last.
            return Texto.Remover_Acentos(u);
        }
    }
}
