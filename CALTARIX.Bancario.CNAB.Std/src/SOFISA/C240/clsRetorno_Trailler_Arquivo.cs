/*
 * Models the file trailer of the C240 retorno layout: three totals set by the caller, for batches,
 * records and accounts, each written as a 6-digit number after the control fields. The filler
 * myCNAB_01 takes 9 characters and myCNAB_02 takes 205 with ' ' fill, giving 3+4+1+9+6+6+6+205 =
 * 240. Neither filler has a setter.
 */
using System.Linq;
using System.Text;
using CALTARIX.Funcoes;
using static CALTARIX.Funcoes.Texto;
using static CALTARIX.Bancario.CNAB.Std.clsTipos_Enum;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240
{
    public class clsRetorno_Trailler_Arquivo : clsControle
    {
        private decimal myTotais_Qtde_Lotes = 0;
        private decimal myTotais_Qtde_Registros = 0;
        private decimal myTotais_Qtde_Contas_Concil = 0;
        private string myCNAB_01 = string.Empty;
        private string myCNAB_02 = string.Empty;

        public clsRetorno_Trailler_Arquivo()
        {

        }

        public decimal Totais_Qtde_Lotes { get => myTotais_Qtde_Lotes; set => myTotais_Qtde_Lotes = value; }
        public decimal Totais_Qtde_Registros { get => myTotais_Qtde_Registros; set => myTotais_Qtde_Registros = value; }
        public decimal Totais_Qtde_Contas_Concil { get => myTotais_Qtde_Contas_Concil; set => myTotais_Qtde_Contas_Concil = value; }

        public override string ToString()
        {
            StringBuilder _StrBuilder = new StringBuilder();

            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(Controle_Codigo, 3));
            _StrBuilder.Append(Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4));
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(Controle_Registro, 1));
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(myCNAB_01, 9));
            // The totals are held as decimal but written with zero decimal places into 6
            // characters each.
            _StrBuilder.Append(Pegar_Numero_Largura_Fixa(myTotais_Qtde_Lotes, 0, 6));
            _StrBuilder.Append(Pegar_Numero_Largura_Fixa(myTotais_Qtde_Registros, 0, 6));
            _StrBuilder.Append(Pegar_Numero_Largura_Fixa(myTotais_Qtde_Contas_Concil, 0, 6));
            _StrBuilder.Append(Pegar_Texto_Largura_Fixa(myCNAB_02, 205, ' '));

            return Remover_Acentos(_StrBuilder.ToString());
        }
    }
}
