/*
 * Holds the file trailer of a CAIXA C240 return file: a lot count, a record count and a
 * Contas_Concil count. ToString renders them after the inherited control fields as one line passed
 * through Remover_Acentos. The layout is control 3+4+1, filler 9, three six-position numbers and a
 * 205-position filler, totalling 240.
 */
namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    public class clsRetorno_Trailler_Arquivo : clsControle
    {
        /// <summary>
        /// The counts are decimals, but ToString writes each with 0 decimal places in six
        /// positions.
        /// </summary>
        decimal myTotais_Qtde_Lotes = 0;
        decimal myTotais_Qtde_Registros = 0;
        decimal myTotais_Qtde_Contas_Concil = 0;
        /// <summary>
        /// Fillers with no property; ToString writes them from their empty defaults, 9 and 205
        /// positions wide.
        /// </summary>
        string myCNAB_01 = string.Empty;
        string myCNAB_02 = string.Empty;

        public clsRetorno_Trailler_Arquivo()
        {

        }
        public decimal Totais_Qtde_Lotes { get { return myTotais_Qtde_Lotes; } set { myTotais_Qtde_Lotes = value; } }
        public decimal Totais_Qtde_Registros { get { return myTotais_Qtde_Registros; } set { myTotais_Qtde_Registros = value; } }
        public decimal Totais_Qtde_Contas_Concil { get { return myTotais_Qtde_Contas_Concil; } set { myTotais_Qtde_Contas_Concil = value; } }

        public override string ToString()
        {
            return CALTARIX.Funcoes.Texto.Remover_Acentos("" +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Caixa, 3) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0') +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Lotes, 0, 6) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Registros, 0, 6) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Contas_Concil, 0, 6) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 205, ' '));
        }
    }
}
