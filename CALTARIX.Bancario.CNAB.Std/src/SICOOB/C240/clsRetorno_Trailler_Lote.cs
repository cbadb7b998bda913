/*
 * Models the lot trailer record of the SICOOB 240-column return layout. Counts and amounts for
 * each collection type are set through properties, and ToString writes them after the control
 * fields inherited from clsControle as one fixed-width line. Nothing is computed here: every
 * property only stores its value, so callers must fill the totals before calling ToString.
 */
namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    /// <summary>
    /// The widths passed in ToString add up to 240. They are 8 control columns, 9 reserved columns,
    /// a 6-digit record count, four pairs of a 6-column quantity and a 17-column amount, an 8-digit
    /// notice number and 117 trailing columns.
    /// </summary>
    public class clsRetorno_Trailler_Lote : clsControle
    {
        /// <summary>
        /// Record count of the lot, written in columns 018 to 023. It is held as a decimal but
        /// formatted with zero decimal places, like every quantity in this class.
        /// </summary>
        private decimal myQtde_Registros = 0;
        public decimal Qtde_Registros { get { return myQtde_Registros; } set { myQtde_Registros = value; } }
        private decimal myTotalizacao_Cobranca_Simples_Qtd = 0;
        public decimal Totalizacao_Cobranca_Simples_Qtd { get { return myTotalizacao_Cobranca_Simples_Qtd; } set { myTotalizacao_Cobranca_Simples_Qtd = value; } }
        /// <summary>
        /// Amounts are passed with 2 as the decimal argument and a width of 17. Each one follows
        /// its 6-column quantity: Simples fills 030 to 046, Vinculada 053 to 069, Caucionada 076 to
        /// 092 and Descontada 099 to 115.
        /// </summary>
        private decimal myTotalizacao_Cobranca_Simples_Valor = 0;
        public decimal Totalizacao_Cobranca_Simples_Valor { get { return myTotalizacao_Cobranca_Simples_Valor; } set { myTotalizacao_Cobranca_Simples_Valor = value; } }
        private decimal myTotalizacao_Cobranca_Vinculada_Qtd = 0;
        public decimal Totalizacao_Cobranca_Vinculada_Qtd { get { return myTotalizacao_Cobranca_Vinculada_Qtd; } set { myTotalizacao_Cobranca_Vinculada_Qtd = value; } }
        private decimal myTotalizacao_Cobranca_Vinculada_Valor = 0;
        public decimal Totalizacao_Cobranca_Vinculada_Valor { get { return myTotalizacao_Cobranca_Vinculada_Valor; } set { myTotalizacao_Cobranca_Vinculada_Valor = value; } }
        private decimal myTotalizacao_Cobranca_Caucionada_Qtd = 0;
        public decimal Totalizacao_Cobranca_Caucionada_Qtd { get { return myTotalizacao_Cobranca_Caucionada_Qtd; } set { myTotalizacao_Cobranca_Caucionada_Qtd = value; } }
        private decimal myTotalizacao_Cobranca_Caucionada_Valor = 0;
        public decimal Totalizacao_Cobranca_Caucionada_Valor { get { return myTotalizacao_Cobranca_Caucionada_Valor; } set { myTotalizacao_Cobranca_Caucionada_Valor = value; } }
        private decimal myTotalizacao_Cobranca_Descontada_Qtd = 0;
        public decimal Totalizacao_Cobranca_Descontada_Qtd { get { return myTotalizacao_Cobranca_Descontada_Qtd; } set { myTotalizacao_Cobranca_Descontada_Qtd = value; } }
        private decimal myTotalizacao_Cobranca_Descontada_Valor = 0;
        public decimal Totalizacao_Cobranca_Descontada_Valor { get { return myTotalizacao_Cobranca_Descontada_Valor; } set { myTotalizacao_Cobranca_Descontada_Valor = value; } }
        /// <summary>
        /// Written as 8 digits with no decimals in columns 116 to 123, just before the trailing
        /// block that runs to column 240.
        /// </summary>
        private decimal myNumero_Aviso = 0;
        public decimal Numero_Aviso { get { return myNumero_Aviso; } set { myNumero_Aviso = value; } }

        /// <summary>
        /// Campo reservado do arquivo
        /// </summary>
        private string myCNAB_01 = string.Empty;

        /// <summary>
        /// Campo reservado do arquivo
        /// </summary>
        private string myCNAB_02 = string.Empty;

        public clsRetorno_Trailler_Lote() { }

        /// <summary>
        /// The order of the concatenation is the column order. Moving, adding or resizing any piece
        /// shifts every later field and changes the total length from 240.
        /// </summary>
        public override string ToString()
        {
            // Remover_Acentos is applied once to the whole assembled line, not to each field.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(string.Empty
                    // posição 001 a 003 -> codigo do BACEN
                    + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3)
                    //  posição 004 a 007 -> Lote de serviço
                    + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0')
                    //  posição 08 a 08 -> Tipo do registro
                    + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1)
                    //  posição 009 a 017 -> Uso exclusivo do CNAB
                    + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9)
                    //  posição 018 a 023
                    + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myQtde_Registros, 0, 6)
                    //  posição 024 a 029
                    + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Qtd, 0, 6)
                    //  posição 030 a 046
                    + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Valor, 2, 17)
                    //  posição 047 a 052
                    + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6)
                    //  posição 053 a 069
                    + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Valor, 2, 17)
                    //  posição 070 a 075
                    + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6)
                    //  posição 076 a 092
                    + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Valor, 2, 17)
                    //  posição 093 a 098
                    + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Qtd, 0, 6)
                    //  posição 099 a 115
                    + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Valor, 2, 17)
                    //  posição 116 a 123
                    + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myNumero_Aviso, 0, 8)
                    //  posição 124 a 240
                    + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 117)
            );
        }
    }
}
