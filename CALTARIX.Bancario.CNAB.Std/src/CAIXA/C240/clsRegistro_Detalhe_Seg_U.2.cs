using System;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    /// <summary>
    /// Detail segment U: additions, discounts, rebates, IOF, amounts paid and net credit,
    /// occurrence dates and correspondent bank data. This class only holds the values and builds no
    /// line.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_U : clsControle
    {
        #region Class Vars

        private clsServico myServico;

        private decimal myDados_Titulo_Acrescimos; //Set
        private decimal myDados_Titulo_Desconto; //Set
        private decimal myDados_Titulo_Abatimento; //Set
        private decimal myDados_Titulo_IOF; //Set
        private decimal myDados_Titulo_Valor_Pago; //Set
        private decimal myDados_Titulos_Valor_Liquido; //Set
        private decimal myOutras_Despesas; //Set
        private decimal myOutros_Creditos; //Set
        /// <summary>
        /// DateTime.MinValue here and on the next line means no date has been given.
        /// </summary>
        private DateTime myData_Ocorrencia = DateTime.MinValue; //Set
        private DateTime myData_Credito = DateTime.MinValue; //Set
        private string myOcorrencia_Pagador_Codigo = string.Empty; //Set
        /// <summary>
        /// The occurrence date is kept as text, unlike Data_Ocorrencia and Data_Credito, so no date
        /// check or formatting applies to it here.
        /// </summary>
        private string myOcorrencia_Pagador_Data_Ocorrencia = string.Empty; //Set
        private decimal myOcorrencia_Pagador_Valor_Ocorrencia; //Set
        private string myOcorrencia_Pagador_Complemento_Ocorrencia = string.Empty; //Set
        private int myCodigo_Banco_Correspondente; //Set
        /// <summary>
        /// The summary calls this the correspondent agency, though the name says number.
        /// </summary>
        private int myNumero_Banco_Correspondente; //Set
        /// <summary>
        /// Has no initializer, unlike the other text fields, so it stays null until assigned.
        /// </summary>
        private string myCNAB; //Set
        #endregion


        #region Construtores

        /// <summary>
        /// Keeps the shared service object; this class exposes no property for it.
        /// </summary>
        public clsRegistro_Detalhe_Seg_U(clsServico myServico)
        {
            this.myServico = myServico;
        }

        #endregion


        #region Class Property

        /// <summary>
        /// Juros/Multa/Encargos Cobrados no Pagamento em Atraso
        /// </summary>
        public decimal Dados_Titulo_Acrescimo
        {
            get { return myDados_Titulo_Acrescimos; }
            set { myDados_Titulo_Acrescimos = value; }
        }

        /// <summary>
        /// Valor do Desconto Concedido no Dia da Liquidação
        /// </summary>
        public decimal Dados_Titulo_Desconto
        {
            get { return myDados_Titulo_Desconto; }
            set { myDados_Titulo_Desconto = value; }
        }

        /// <summary>
        /// Valor do Abatimento Imputado na Liquidação do Título
        /// </summary>
        public decimal Dados_Titulo_Abatimento
        {
            get { return myDados_Titulo_Abatimento; }
            set { myDados_Titulo_Abatimento = value; }
        }

        /// <summary>
        /// Valor do IOF a ser Recolhido
        /// </summary>
        public decimal Dados_Titulo_IOF
        {
            get { return myDados_Titulo_IOF; }
            set { myDados_Titulo_IOF = value; }
        }

        /// <summary>
        /// Valor Efetivamente Pago Pelo Pagador
        /// </summary>
        public decimal Dados_Titulo_Valor_Pago
        {
            get { return myDados_Titulo_Valor_Pago; }
            set { myDados_Titulo_Valor_Pago = value; }
        }

        /// <summary>
        /// Valor Líquido a Ser Creditado
        /// </summary>
        public decimal Dados_Titulo_Valor_Liquido
        {
            get { return myDados_Titulos_Valor_Liquido; }
            set { myDados_Titulos_Valor_Liquido = value; }
        }

        /// <summary>
        /// Despesas de Cobrança para os Demais Códigos de Ocorrência
        /// </summary>
        public decimal Outras_Despesas
        {
            get { return myOutras_Despesas; }
            set { myOutras_Despesas = value; }
        }

        /// <summary>
        /// Outros Créditos e Recuperação de Créditos
        /// </summary>
        public decimal Outros_Creditos
        {
            get { return myOutros_Creditos; }
            set { myOutros_Creditos = value; }
        }

        /// <summary>
        /// Data da Ocorrência no Banco
        /// </summary>
        public DateTime Data_Ocorrencia
        {
            get { return myData_Ocorrencia; }
            set { myData_Ocorrencia = value; }
        }

        /// <summary>
        /// Data do Vencimento do Título
        /// </summary>
        public DateTime Data_Credito
        {
            get { return myData_Credito; }
            set { myData_Credito = value; }
        }

        /// <summary>
        /// Código de Ocorrência do Pagador
        /// </summary>
        public string Ocorrencia_Pagador_Codigo
        {
            get { return myOcorrencia_Pagador_Codigo; }
            set { myOcorrencia_Pagador_Codigo = value; }
        }

        /// <summary>
        /// Data da Ocorrência
        /// </summary>
        public string Ocorrencia_Pagador_Data_Ocorrencia
        {
            get { return myOcorrencia_Pagador_Data_Ocorrencia; }
            set { myOcorrencia_Pagador_Data_Ocorrencia = value; }
        }

        /// <summary>
        /// Valor ou Percentual da Ocorrência do Pagador
        /// </summary>
        public decimal Ocorrencia_Pagador_Valor_Ocorrencia
        {
            get { return myOcorrencia_Pagador_Valor_Ocorrencia; }
            set { myOcorrencia_Pagador_Valor_Ocorrencia = value; }
        }
        /// <summary>
        /// Complemento de Ocorrência do Pagador
        /// </summary>
        public string Ocorrencia_Pagador_Complemento_Ocorrencia
        {
            get { return myOcorrencia_Pagador_Complemento_Ocorrencia; }
            set { myOcorrencia_Pagador_Complemento_Ocorrencia = value; }
        }

        /// <summary>
        /// Identificação do Banco Correspondente que Recebeu o Pagamento Pelo Lock-Box
        /// </summary>
        public int Codigo_Banco_Correspondente
        {
            get { return myCodigo_Banco_Correspondente; }
            set { myCodigo_Banco_Correspondente = value; }
        }

        /// <summary>
        /// Identificação da Agência do Banco Correspondente que Recebeu o Pagamento Pelo Lock-Box
        /// </summary>
        public int Numero_Banco_Correspondente
        {
            get { return myNumero_Banco_Correspondente; }
            set { myNumero_Banco_Correspondente = value; }
        }

        /// <summary>
        /// CNAB
        /// </summary>
        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }
        #endregion

    }

}
