/*
 * Holds the amounts, dates, payer occurrence and correspondent bank fields of one segment U detail
 * record as get/set properties. It has no ToString override, so it produces no text line itself.
 * The clsServico passed to the constructor is stored in a private field.
 */
using System;

namespace CALTARIX.Bancario.CNAB.CAIXA.C240
{
    public class clsRegistro_Detalhe_Seg_U : clsControle
    {
        private clsServico myServico;

        /// <summary>
        /// Amount fields are double and start at 0, so an unset amount cannot be told apart from a
        /// zero amount.
        /// </summary>
        private double myDados_Titulo_Acrescimos;

        private double myDados_Titulo_Desconto;

        private double myDados_Titulo_Abatimento;

        private double myDados_Titulo_IOF;

        private double myDados_Titulo_Valor_Pago;

        private double myDados_Titulos_Valor_Liquido;

        private double myOutras_Despesas;

        private double myOutros_Creditos;

        /// <summary>
        /// Both dates start at DateTime.MinValue instead of a real date.
        /// </summary>
        private DateTime myData_Ocorrencia = DateTime.MinValue;

        private DateTime myData_Credito = DateTime.MinValue;

        private string myOcorrencia_Pagador_Codigo = string.Empty;

        /// <summary>
        /// Kept as a string, unlike Data_Ocorrencia above, so no date parsing or format rule
        /// applies to it here.
        /// </summary>
        private string myOcorrencia_Pagador_Data_Ocorrencia = string.Empty;

        private double myOcorrencia_Pagador_Valor_Ocorrencia;

        private string myOcorrencia_Pagador_Complemento_Ocorrencia = string.Empty;

        private int myCodigo_Banco_Correspondente;

        private int myNumero_Banco_Correspondente;

        /// <summary>
        /// Has no initializer, so CNAB starts as null, while the other string fields start empty.
        /// </summary>
        private string myCNAB;

        public clsRegistro_Detalhe_Seg_U(clsServico myServico)
        {
            this.myServico = myServico;
        }

        /// <summary>
        /// Dados_Titulo_Acrescimo maps to myDados_Titulo_Acrescimos, and Dados_Titulo_Valor_Liquido
        /// maps to myDados_Titulos_Valor_Liquido, so these property and field names differ.
        /// </summary>
        public double Dados_Titulo_Acrescimo
        {
            get { return myDados_Titulo_Acrescimos; }
            set { myDados_Titulo_Acrescimos = value; }
        }

        public double Dados_Titulo_Desconto
        {
            get { return myDados_Titulo_Desconto; }
            set { myDados_Titulo_Desconto = value; }
        }

        public double Dados_Titulo_Abatimento
        {
            get { return myDados_Titulo_Abatimento; }
            set { myDados_Titulo_Abatimento = value; }
        }

        public double Dados_Titulo_IOF
        {
            get { return myDados_Titulo_IOF; }
            set { myDados_Titulo_IOF = value; }
        }

        public double Dados_Titulo_Valor_Pago
        {
            get { return myDados_Titulo_Valor_Pago; }
            set { myDados_Titulo_Valor_Pago = value; }
        }

        public double Dados_Titulo_Valor_Liquido
        {
            get { return myDados_Titulos_Valor_Liquido; }
            set { myDados_Titulos_Valor_Liquido = value; }
        }

        public double Outras_Despesas
        {
            get { return myOutras_Despesas; }
            set { myOutras_Despesas = value; }
        }

        public double Outros_Creditos
        {
            get { return myOutros_Creditos; }
            set { myOutros_Creditos = value; }
        }

        public DateTime Data_Ocorrencia
        {
            get { return myData_Ocorrencia; }
            set { myData_Ocorrencia = value; }
        }

        public DateTime Data_Credito
        {
            get { return myData_Credito; }
            set { myData_Credito = value; }
        }

        public string Ocorrencia_Pagador_Codigo
        {
            get { return myOcorrencia_Pagador_Codigo; }
            set { myOcorrencia_Pagador_Codigo = value; }
        }

        public string Ocorrencia_Pagador_Data_Ocorrencia
        {
            get { return myOcorrencia_Pagador_Data_Ocorrencia; }
            set { myOcorrencia_Pagador_Data_Ocorrencia = value; }
        }

        public double Ocorrencia_Pagador_Valor_Ocorrencia
        {
            get { return myOcorrencia_Pagador_Valor_Ocorrencia; }
            set { myOcorrencia_Pagador_Valor_Ocorrencia = value; }
        }

        public string Ocorrencia_Pagador_Complemento_Ocorrencia
        {
            get { return myOcorrencia_Pagador_Complemento_Ocorrencia; }
            set { myOcorrencia_Pagador_Complemento_Ocorrencia = value; }
        }

        /// <summary>
        /// Both correspondent bank values are int, so any leading zeros are lost, whereas segment Q
        /// keeps its correspondent bank code and nosso numero as strings.
        /// </summary>
        public int Codigo_Banco_Correspondente
        {
            get { return myCodigo_Banco_Correspondente; }
            set { myCodigo_Banco_Correspondente = value; }
        }

        public int Numero_Banco_Correspondente
        {
            get { return myNumero_Banco_Correspondente; }
            set { myNumero_Banco_Correspondente = value; }
        }

        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }
    }
}
