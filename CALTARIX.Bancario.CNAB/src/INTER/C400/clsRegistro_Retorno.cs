/*
 * Data holder for one returned record. Each field is exposed through a get/set property; strings
 * start empty, amounts start at 0.0 and the credit date starts at DateTime.MinValue. An unset date
 * can therefore be told apart by comparing it with MinValue.
 */
using System;

namespace CALTARIX.Bancario.CNAB.INTER.C400
{
    public class clsRegistro_Retorno
    {
        #region DECLARAÇÃO DE VARIÁVEIS PRIVADAS

        private string myDocumento = string.Empty;
        private string myID_Titulo = string.Empty;
        /// <summary>
        /// Amounts are held as double, not decimal, so cent values are stored as binary fractions.
        /// </summary>
        private double myValor_Titulo = 0.0;
        private string myBanco_Retorno = string.Empty;
        private string myOcorrencia = string.Empty;
        private double myValor_Pago = 0.0;
        private double myValor_Acrescimo = 0.0;
        private double myValor_Abatimento = 0.0;
        private double myValor_Desconto = 0.0;
        private double myValor_Outras_Despesas = 0.0;
        private string myNosso_Numero = string.Empty;
        /// <summary>
        /// MinValue marks a record whose credit date was never set.
        /// </summary>
        private DateTime myData_Credito = DateTime.MinValue;

        #endregion

        #region PROPRIEDADES

        /// <summary>
        /// Leaves every default in place; values are assigned one property at a time.
        /// </summary>
        public clsRegistro_Retorno()
        {
        }

        public string Documento { get => myDocumento; set => myDocumento = value; }
        public string ID_Titulo { get => myID_Titulo; set => myID_Titulo = value; }
        public double Valor_Titulo { get => myValor_Titulo; set => myValor_Titulo = value; }
        public string Banco_Retorno { get => myBanco_Retorno; set => myBanco_Retorno = value; }
        public string Ocorrencia { get => myOcorrencia; set => myOcorrencia = value; }
        public double Valor_Pago { get => myValor_Pago; set => myValor_Pago = value; }
        public double Valor_Acrescimo { get => myValor_Acrescimo; set => myValor_Acrescimo = value; }
        public double Valor_Abatimento { get => myValor_Abatimento; set => myValor_Abatimento = value; }
        public double Valor_Desconto { get => myValor_Desconto; set => myValor_Desconto = value; }
        public double Valor_Outras_Despesas { get => myValor_Outras_Despesas; set => myValor_Outras_Despesas = value; }
        public string Nosso_Numero { get => myNosso_Numero; set => myNosso_Numero = value; }
        public DateTime Data_Credito { get => myData_Credito; set => myData_Credito = value; }

        #endregion
    }
}
