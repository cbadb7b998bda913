/*
 * Holds the batch trailer of a CAIXA C240 return file. It carries the batch record count, a
 * quantity/value pair for each of the Simples, Vinculada, Caucionada and Descontada totals, and a
 * notice number. ToString joins them after the inherited control fields into one fixed-width line
 * passed through Remover_Acentos. Quantities are written as six-position numbers with no decimals,
 * and values with 2 decimal places in 17 positions.
 */
namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    public class clsRetorno_Trailler_Lote : clsControle
    {
        /// <summary>
        /// Record count of the batch, written in six positions with no decimal places.
        /// </summary>
        decimal myQtde_Registros = 0;
        decimal myTotalizacao_Cobranca_Simples_Qtd = 0;
        /// <summary>
        /// Each _Valor field is passed to Pegar_Numero_Largura_Fixa with 2 decimals and width 17,
        /// while each _Qtd field uses 0 decimals and width 6; keep the pairs in this order, since
        /// ToString writes them quantity first.
        /// </summary>
        decimal myTotalizacao_Cobranca_Simples_Valor = 0;
        decimal myTotalizacao_Cobranca_Vinculada_Qtd = 0;
        decimal myTotalizacao_Cobranca_Vinculada_Valor = 0;
        decimal myTotalizacao_Cobranca_Caucionada_Qtd = 0;
        decimal myTotalizacao_Cobranca_Caucionada_Valor = 0;
        decimal myTotalizacao_Cobranca_Descontada_Qtd = 0;
        decimal myTotalizacao_Cobranca_Descontada_Valor = 0;
        /// <summary>
        /// Notice number, written in eight numeric positions with no decimal places.
        /// </summary>
        decimal myNumero_Aviso = 0;
        /// <summary>
        /// Fillers with no property, so they keep their empty defaults. ToString writes myCNAB_01
        /// both in the 9-position slot after the control fields and in the closing 117 positions.
        /// </summary>
        string myCNAB_01 = string.Empty;
        string myCNAB_02 = string.Empty;

        public clsRetorno_Trailler_Lote()
        {

        }
        /// <summary>
        /// All totals are plain decimals with no checks; ToString alone decides their width and
        /// decimal places.
        /// </summary>
        public decimal Qtde_Registros { get { return myQtde_Registros; } set { myQtde_Registros = value; } }
        public decimal Totalizacao_Cobranca_Simples_Qtd { get { return myTotalizacao_Cobranca_Simples_Qtd; } set { myTotalizacao_Cobranca_Simples_Qtd = value; } }
        public decimal Totalizacao_Cobranca_Simples_Valor { get { return myTotalizacao_Cobranca_Simples_Valor; } set { myTotalizacao_Cobranca_Simples_Valor = value; } }
        public decimal Totalizacao_Cobranca_Vinculada_Qtd { get { return myTotalizacao_Cobranca_Vinculada_Qtd; } set { myTotalizacao_Cobranca_Vinculada_Qtd = value; } }
        public decimal Totalizacao_Cobranca_Vinculada_Valor { get { return myTotalizacao_Cobranca_Vinculada_Valor; } set { myTotalizacao_Cobranca_Vinculada_Valor = value; } }
        public decimal Totalizacao_Cobranca_Caucionada_Qtd { get { return myTotalizacao_Cobranca_Caucionada_Qtd; } set { myTotalizacao_Cobranca_Caucionada_Qtd = value; } }
        public decimal Totalizacao_Cobranca_Caucionada_Valor { get { return myTotalizacao_Cobranca_Caucionada_Valor; } set { myTotalizacao_Cobranca_Caucionada_Valor = value; } }
        public decimal Totalizacao_Cobranca_Descontada_Qtd { get { return myTotalizacao_Cobranca_Descontada_Qtd; } set { myTotalizacao_Cobranca_Descontada_Qtd = value; } }
        public decimal Totalizacao_Cobranca_Descontada_Valor { get { return myTotalizacao_Cobranca_Descontada_Valor; } set { myTotalizacao_Cobranca_Descontada_Valor = value; } }
        public decimal Numero_Aviso { get { return myNumero_Aviso; } set { myNumero_Aviso = value; } }

        /// <summary>
        /// Width trace: control 3+4+1, filler 9, record count 6, four pairs of 6+17, notice number
        /// 8, filler 117; that is 8+9+6+92+8+117 = 240.
        /// </summary>
        public override string ToString()
        {
            return CALTARIX.Funcoes.Texto.Remover_Acentos("" +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Caixa, 3) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0') +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myQtde_Registros, 0, 6) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Qtd, 0, 6) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Valor, 2, 17) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Valor, 2, 17) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Valor, 2, 17) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Qtd, 0, 6) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Valor, 2, 17) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myNumero_Aviso, 0, 8) +
                                                     CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 117));
        }
    }
}
