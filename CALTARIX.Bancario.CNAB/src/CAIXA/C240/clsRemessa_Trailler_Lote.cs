/*
 * Builds the batch trailer line of a CAIXA CNAB 240 remittance. The caller sets the batch record
 * count and, for each portfolio kind, a quantity and a total amount of detail records. ToString
 * writes the clsControle control fields, 9 filler positions, the record count, three quantity and
 * value pairs and 148 blanks, 240 positions in all, then removes accents. No totals are computed
 * here, so they must match the detail lines the caller put into the same batch.
 */
namespace CALTARIX.Bancario.CNAB.CAIXA.C240
{
    public class clsRemessa_Trailler_Lote : clsControle
    {
        public clsRemessa_Trailler_Lote()
        {
            //-- Construtor de Classe,
        }

        #region ======================== Dados do Objeto ========================

        //-- 1
        private string myCNAB_01 = string.Empty;

        //-- 2
        private double myQtde_Registros = 0;

        //-- 3
        private double myTotalizacao_Cobranca_Simples_Qtd = 0;
        /// <summary>
        /// Each Valor pairs with the Qtd above it: the quantity of detail records of that kind and
        /// the sum of their amounts. ToString writes them as a 6-position count followed by a
        /// 17-position value requested with 2 decimals.
        /// </summary>
        private double myTotalizacao_Cobranca_Simples_Valor = 0;

        //-- 4
        private double myTotalizacao_Cobranca_Vinculada_Qtd = 0;
        private double myTotalizacao_Cobranca_Vinculada_Valor = 0;

        //-- 5
        private double myTotalizacao_Cobranca_Caucionada_Qtd = 0;
        private double myTotalizacao_Cobranca_Caucionada_Valor = 0;

        //-- 6
        private double myTotalizacao_Cobranca_Descontada_Qtd = 0;
        private double myTotalizacao_Cobranca_Descontada_Valor = 0;

        //-- 7
        private double myNumero_Aviso = 0;

        //-- 8
        private string myCNAB_02 = string.Empty;

        /// <summary>
        /// Quantidade Registros do Lote - Tem que contar tds o header, detalhe, etc. 
        /// </summary>
        public double Qtde_Registros
        {
            get { return myQtde_Registros; }
            set { myQtde_Registros = value; }
        }

        /// <summary>
        /// Totalização da cobrança simples - Quantidade de registros detalhe
        /// </summary>
        public double Totalizacao_Cobranca_Simples_Qtd
        {
            get { return myTotalizacao_Cobranca_Simples_Qtd; }
            set { myTotalizacao_Cobranca_Simples_Qtd = value; }
        }

        /// <summary>
        /// Totalização da cobrança simples - Valor Total dos registros detalhe
        /// </summary>
        public double Totalizacao_Cobranca_Simples_Valor
        {
            get { return myTotalizacao_Cobranca_Simples_Valor; }
            set { myTotalizacao_Cobranca_Simples_Valor = value; }
        }

        public double Totalizacao_Cobranca_Vinculada_Qtd
        {
            get { return myTotalizacao_Cobranca_Vinculada_Qtd; }
            set { myTotalizacao_Cobranca_Vinculada_Qtd = value; }
        }

        public double Totalizacao_Cobranca_Vinculada_Valor
        {
            get { return myTotalizacao_Cobranca_Vinculada_Valor; }
            set { myTotalizacao_Cobranca_Vinculada_Valor = value; }
        }

        public double Totalizacao_Cobranca_Caucionada_Qtd
        {
            get { return myTotalizacao_Cobranca_Caucionada_Qtd; }
            set { myTotalizacao_Cobranca_Caucionada_Qtd = value; }
        }

        public double Totalizacao_Cobranca_Caucionada_Valor
        {
            get { return myTotalizacao_Cobranca_Caucionada_Valor; }
            set { myTotalizacao_Cobranca_Caucionada_Valor = value; }
        }

        public double Totalizacao_Cobranca_Descontada_Qtd
        {
            get { return myTotalizacao_Cobranca_Descontada_Qtd; }
            set { myTotalizacao_Cobranca_Descontada_Qtd = value; }
        }

        public double Totalizacao_Cobranca_Descontada_Valor
        {
            get { return myTotalizacao_Cobranca_Descontada_Valor; }
            set { myTotalizacao_Cobranca_Descontada_Valor = value; }
        }

        public double Numero_Aviso
        {
            get { return myNumero_Aviso; }
            set { myNumero_Aviso = value; }
        }

        #endregion

        #region ======================== Função de Criar a Linha ========================

        /// <summary>
        /// The offsets are: control 1 to 8, filler 9 to 17, record count 18 to 23, simple pair 24
        /// to 46, vinculada pair 47 to 69, caucionada pair 70 to 92, blanks 93 to 240. Changing the
        /// order or any width shifts every later field.
        /// </summary>
        public override string ToString()
        {
            #region :: Monta Mensagem ::

            string t = string.Empty;

            //-- 1
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_Caixa, 3);
            // The lot number is requested 4 wide with '0' fill. It should carry the same lot value
            // as the batch header and details it closes.
            t += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);

            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(this.myCNAB_01, 9);

            //-- 2
            t += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.myQtde_Registros, 0, 6);

            //-- 3
            t += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.myTotalizacao_Cobranca_Simples_Qtd, 0, 6);
            // For example, three simple titles of 100.00, 250.50 and 49.50 give
            // Totalizacao_Cobranca_Simples_Qtd 3 and Totalizacao_Cobranca_Simples_Valor 400.00,
            // written here as a 6-position count and a 17-position amount.
            t += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.myTotalizacao_Cobranca_Simples_Valor, 2, 17);

            //-- 4
            t += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6);
            t += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.myTotalizacao_Cobranca_Vinculada_Valor, 2, 17);

            //-- 5
            t += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6);
            t += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(this.myTotalizacao_Cobranca_Caucionada_Valor, 2, 17);

            // The 148 blank positions run from 93 to 240, closing the record at the same
            // 240-position length as the other lines.
            t += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa("", 148, ' ');

            //-- Retorna
            return Std.Funcoes.Textos.Remover_Acentos(t);

            #endregion
        }

        #endregion
    }
}
