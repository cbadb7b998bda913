/*
 * Builds the file trailer line of an outgoing SICREDI CNAB 240 file from the inherited control
 * values and three totals set by the caller. ToString writes the control fields, a 9-position
 * filler, the lot, record and reconciled-account counts, and a 205-position space filler. The
 * counts are written as 6-position numbers with 0 decimals, and the widths sum to 240. The two
 * filler fields have no properties and stay empty.
 */
namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    public class clsRemessa_Trailler_Arquivo : clsControle
    {
        private string myCNAB_01 = string.Empty;

        /// <summary>
        /// These totals are decimals but are printed with 0 as the decimals argument, at 6
        /// positions each.
        /// </summary>
        private decimal myTotais_Qtde_Lotes = 0;
        private decimal myTotais_Qtde_Registros = 0;
        private decimal myTotais_Qtde_Contas_Concil = 0;

        private string myCNAB_02 = string.Empty;

        public decimal Totais_Qtde_Lotes { get { return myTotais_Qtde_Lotes; } set { myTotais_Qtde_Lotes = value; } }
        public decimal Totais_Qtde_Registros { get { return myTotais_Qtde_Registros; } set { myTotais_Qtde_Registros = value; } }
        public decimal Totais_Qtde_Contas_Concil { get { return myTotais_Qtde_Contas_Concil; } set { myTotais_Qtde_Contas_Concil = value; } }

        public clsRemessa_Trailler_Arquivo() { }

        public override string ToString()
        {
            return CALTARIX.Funcoes.Texto.Remover_Acentos(""
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0')
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Lotes, 0, 6)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Registros, 0, 6)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Contas_Concil, 0, 6)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 205, ' ')
                );
        }
    }
}
