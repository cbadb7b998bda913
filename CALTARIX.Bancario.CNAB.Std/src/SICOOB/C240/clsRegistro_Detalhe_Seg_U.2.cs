/*
 * Holds the values of one detail record as plain properties. These are the title's added,
 * discounted, rebated and tax amounts, the paid and net values, other expenses and credits, the
 * occurrence and credit dates, payer occurrence details and correspondent bank numbers. It has no
 * rendering or parsing method of its own; it only stores what callers assign.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    public class clsRegistro_Detalhe_Seg_U : clsControle
    {
        #region Variáveis - Privada

        private clsServico myServico;
        /// <summary>
        /// The decimal amounts start at 0, so an unassigned amount cannot be told apart from a real
        /// zero.
        /// </summary>
        private decimal myDados_Titulo_Acrescimos;
        private decimal myDados_Titulo_Desconto;
        private decimal myDados_Titulo_Abatimento;
        private decimal myDados_Titulo_IOF;
        private decimal myDados_Titulo_Valor_Pago;
        private decimal myDados_Titulos_Valor_Liquido;
        private decimal myOutras_Despesas;
        private decimal myOutros_Creditos;
        /// <summary>
        /// DateTime.MinValue marks an occurrence or credit date that has not been set.
        /// </summary>
        private DateTime myData_Ocorrencia = DateTime.MinValue;
        private DateTime myData_Credito = DateTime.MinValue;
        private string myOcorrencia_Pagador_Codigo = string.Empty;
        /// <summary>
        /// Unlike Data_Ocorrencia, the payer occurrence date is kept as a string, so no date
        /// checking or formatting is applied to it.
        /// </summary>
        private string myOcorrencia_Pagador_Data_Ocorrencia = string.Empty;
        private decimal myOcorrencia_Pagador_Valor_Ocorrencia;
        private string myOcorrencia_Pagador_Complemento_Ocorrencia = string.Empty;
        private int myCodigo_Banco_Correspondente;
        private int myNumero_Banco_Correspondente;
        /// <summary>
        /// Has no initializer, so CNAB reads as null until assigned, while the other string fields
        /// start empty.
        /// </summary>
        private string myCNAB;
        #endregion Variáveis - Privada
        /// <summary>
        /// Stores the service reference; no property exposes it.
        /// </summary>
        public clsRegistro_Detalhe_Seg_U(clsServico myServico) => this.myServico = myServico;

        #region Propriedades

        /// <summary>
        /// The property name is singular, while its backing field is myDados_Titulo_Acrescimos.
        /// </summary>
        public decimal Dados_Titulo_Acrescimo { get => myDados_Titulo_Acrescimos; set => myDados_Titulo_Acrescimos = value; }
        public decimal Dados_Titulo_Desconto { get => myDados_Titulo_Desconto; set => myDados_Titulo_Desconto = value; }
        public decimal Dados_Titulo_Abatimento { get => myDados_Titulo_Abatimento; set => myDados_Titulo_Abatimento = value; }
        public decimal Dados_Titulo_IOF { get => myDados_Titulo_IOF; set => myDados_Titulo_IOF = value; }
        public decimal Dados_Titulo_Valor_Pago { get => myDados_Titulo_Valor_Pago; set => myDados_Titulo_Valor_Pago = value; }
        public decimal Dados_Titulo_Valor_Liquido { get => myDados_Titulos_Valor_Liquido; set => myDados_Titulos_Valor_Liquido = value; }
        public decimal Outras_Despesas { get => myOutras_Despesas; set => myOutras_Despesas = value; }
        public decimal Outros_Creditos { get => myOutros_Creditos; set => myOutros_Creditos = value; }
        public DateTime Data_Ocorrencia { get => myData_Ocorrencia; set => myData_Ocorrencia = value; }
        public DateTime Data_Credito { get => myData_Credito; set => myData_Credito = value; }
        public string Ocorrencia_Pagador_Codigo { get => myOcorrencia_Pagador_Codigo; set => myOcorrencia_Pagador_Codigo = value; }
        public string Ocorrencia_Pagador_Data_Ocorrencia { get => myOcorrencia_Pagador_Data_Ocorrencia; set => myOcorrencia_Pagador_Data_Ocorrencia = value; }
        public decimal Ocorrencia_Pagador_Valor_Ocorrencia { get => myOcorrencia_Pagador_Valor_Ocorrencia; set => myOcorrencia_Pagador_Valor_Ocorrencia = value; }
        public string Ocorrencia_Pagador_Complemento_Ocorrencia { get => myOcorrencia_Pagador_Complemento_Ocorrencia; set => myOcorrencia_Pagador_Complemento_Ocorrencia = value; }
        public int Codigo_Banco_Correspondente { get => myCodigo_Banco_Correspondente; set => myCodigo_Banco_Correspondente = value; }
        public int Numero_Banco_Correspondente { get => myNumero_Banco_Correspondente; set => myNumero_Banco_Correspondente = value; }
        public string CNAB { get => myCNAB; set => myCNAB = value; }
        #endregion Propriedades
    }
}
