/*
 * Builds the batch trailer line of an outgoing SICREDI CNAB 240 file. The caller sets the batch
 * record count, a quantity and value pair for each of four collection kinds, and a notice number.
 * ToString lays these out after the inherited control fields and a 9-position filler. Quantities
 * use 6 positions with 0 decimals, values use 17 positions with 2 decimals and the notice number
 * uses 8 positions, for 240 positions in all.
 */
namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    public class clsRemessa_Trailler_Lote : clsControle
    {
        /// <summary>
        /// The batch record count takes positions 18 to 23, right after the control fields and the
        /// 9-position filler.
        /// </summary>
        private decimal myQtde_Registros = 0;

        private decimal myTotalizacao_Cobranca_Simples_Qtd = 0;
        /// <summary>
        /// Each quantity and value pair takes 6 + 17 = 23 positions, so the four pairs fill
        /// positions 24 to 115 in the order simples, vinculada, caucionada, descontada.
        /// </summary>
        private decimal myTotalizacao_Cobranca_Simples_Valor = 0;

        private decimal myTotalizacao_Cobranca_Vinculada_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Vinculada_Valor = 0;

        private decimal myTotalizacao_Cobranca_Caucionada_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Caucionada_Valor = 0;

        private decimal myTotalizacao_Cobranca_Descontada_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Descontada_Valor = 0;

        /// <summary>
        /// The notice number takes positions 116 to 123 and is written with 0 decimals.
        /// </summary>
        private decimal myNumero_Aviso = 0;
        /// <summary>
        /// The filler fields have no properties and keep their empty initial value.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        private string myCNAB_02 = string.Empty;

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

        public clsRemessa_Trailler_Lote() { }

        /// <summary>
        /// A closing 117-character filler takes the line from position 124 to 240. The whole
        /// concatenation then passes once through Remover_Acentos.
        /// </summary>
        public override string ToString()
        {
            return CALTARIX.Funcoes.Texto.Remover_Acentos(""
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0')
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myQtde_Registros, 0, 6)

                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Qtd, 0, 6)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Valor, 2, 17)

                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Valor, 2, 17)

                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Valor, 2, 17)

                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Qtd, 0, 6)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Valor, 2, 17)

                + "" + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myNumero_Aviso, 0, 8)
                + "" + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 117)

                );
        }
    }
}
