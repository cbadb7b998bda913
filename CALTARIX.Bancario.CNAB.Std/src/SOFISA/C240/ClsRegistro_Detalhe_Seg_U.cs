/*
 * Holds the values of one segment U detail record of a CNAB 240 file as properties, with no
 * formatting method. The amounts are decimals, the two main dates are DateTime values, and the
 * pagador occurrence date is kept as a string. The clsServico passed to the constructor is stored
 * but not exposed by any member.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240
{
    public class clsRegistro_Detalhe_Seg_U : Funcoes.clsControle
    {
        #region Variaveis

        /// <summary>
        /// Assigned only in the constructor and not read by any member of this class.
        /// </summary>
        private clsServico myServico;

        /// <summary>
        /// Both dates default to DateTime.MinValue when never set.
        /// </summary>
        private DateTime myData_Ocorrencia = DateTime.MinValue;
        private DateTime myData_Credito = DateTime.MinValue;
        private decimal myDados_Titulo_Acrescimos;
        private decimal myDados_Titulo_Desconto;
        private decimal myDados_Titulo_Abatimento;
        private decimal myDados_Titulo_IOF;
        private decimal myDados_Titulo_Valor_Pago;
        /// <summary>
        /// The property Dados_Titulo_Valor_Liquido maps to this field, whose name has "Titulos" in
        /// the plural.
        /// </summary>
        private decimal myDados_Titulos_Valor_Liquido;
        private decimal myOutras_Despesas;
        private decimal myOutros_Creditos;

        private string myOcorrencia_Pagador_Codigo = string.Empty;
        /// <summary>
        /// Kept as text rather than DateTime, so no date format is applied or checked when it is
        /// set.
        /// </summary>
        private string myOcorrencia_Pagador_Data_Ocorrencia = string.Empty;
        private decimal myOcorrencia_Pagador_Valor_Ocorrencia;
        private string myOcorrencia_Pagador_Complemento_Ocorrencia = string.Empty;
        private int myCodigo_Banco_Correspondente;
        private int myNumero_Banco_Correspondente;

        /// <summary>
        /// Has no initializer, so CNAB reads null until set, unlike the segment T CNAB field, which
        /// starts empty.
        /// </summary>
        private string myCNAB;

        #endregion


        public clsRegistro_Detalhe_Seg_U(clsServico myServico)
        {
            this.myServico = myServico;

        }

        /// <summary>
        /// The property name is singular while its field is myDados_Titulo_Acrescimos.
        /// </summary>
        public decimal Dados_Titulo_Acrescimo
        {
            get { return myDados_Titulo_Acrescimos; }
            set { myDados_Titulo_Acrescimos = value; }
        }
        public decimal Dados_Titulo_Desconto
        {
            get { return myDados_Titulo_Desconto; }
            set { myDados_Titulo_Desconto = value; }
        }
        public decimal Dados_Titulo_Abatimento
        {
            get { return myDados_Titulo_Abatimento; }
            set { myDados_Titulo_Abatimento = value; }
        }
        public decimal Dados_Titulo_IOF
        {
            get { return myDados_Titulo_IOF; }
            set { myDados_Titulo_IOF = value; }
        }
        public decimal Dados_Titulo_Valor_Pago
        {
            get { return myDados_Titulo_Valor_Pago; }
            set { myDados_Titulo_Valor_Pago = value; }
        }
        public decimal Dados_Titulo_Valor_Liquido
        {
            get { return myDados_Titulos_Valor_Liquido; }
            set { myDados_Titulos_Valor_Liquido = value; }
        }
        public decimal Outras_Despesas
        {
            get { return myOutras_Despesas; }
            set { myOutras_Despesas = value; }
        }
        public decimal Outros_Creditos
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

        public decimal Ocorrencia_Pagador_Valor_Ocorrencia
        {
            get { return myOcorrencia_Pagador_Valor_Ocorrencia; }
            set { myOcorrencia_Pagador_Valor_Ocorrencia = value; }
        }

        public string Ocorrencia_Pagador_Complemento_Ocorrencia
        {
            get { return myOcorrencia_Pagador_Complemento_Ocorrencia; }
            set { myOcorrencia_Pagador_Complemento_Ocorrencia = value; }
        }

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
