/*
 * Holds one entry of returned billing data as plain fields: identifiers as strings, amounts as
 * decimals and the credit date as a DateTime. It has no parsing or formatting of its own, and
 * every property is a direct get/set over its field.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400
{
    /// <summary>
    /// Unlike the remittance records, this class has no ToString override, so it does not produce a
    /// fixed-width line.
    /// </summary>
    public class clsRegistro_Retorno
    {
        string myDocumento = string.Empty;
        string myID_Titulo = string.Empty;
        /// <summary>
        /// All six amount fields start at 0 when not set, so a zero here cannot be told apart from
        /// a value that was never filled.
        /// </summary>
        decimal myValor_Titulo;
        string myBanco_Retorno = string.Empty;
        string myOcorrencia = string.Empty;
        decimal myValor_Pago;
        decimal myValor_Acrescimo;
        decimal myValor_Abatimento;
        decimal myValor_Desconto;
        decimal myValor_Outras_Despesas;
        string myNosso_Numero = string.Empty;
        /// <summary>
        /// MinValue is the value until a date is assigned, the same not-set marker the remittance
        /// records use for their dates.
        /// </summary>
        DateTime myData_Credito = DateTime.MinValue;

        public clsRegistro_Retorno()
        {
        }

        public string Documento
        {
            get { return myDocumento; }
            set { myDocumento = value; }
        }

        public string ID_Titulo
        {
            get { return myID_Titulo; }
            set { myID_Titulo = value; }
        }

        public decimal Valor_Titulo
        {
            get { return myValor_Titulo; }
            set { myValor_Titulo = value; }
        }

        public string Banco_Retorno
        {
            get { return myBanco_Retorno; }
            set { myBanco_Retorno = value; }

        }
        public string Ocorrencia
        {
            get { return myOcorrencia; }
            set { myOcorrencia = value; }
        }

        public decimal Valor_Pago
        {
            get { return myValor_Pago; }
            set { myValor_Pago = value; }
        }

        public decimal Valor_Acrescimo
        {
            get { return myValor_Acrescimo; }
            set { myValor_Acrescimo = value; }
        }

        public decimal Valor_Abatimento
        {
            get { return myValor_Abatimento; }
            set { myValor_Abatimento = value; }
        }

        public decimal Valor_Desconto
        {
            get { return myValor_Desconto; }
            set { myValor_Desconto = value; }
        }

        public decimal Valor_Outras_Despesas
        {
            get { return myValor_Outras_Despesas; }
            set { myValor_Outras_Despesas = value; }
        }

        public string Nosso_Numero
        {
            get { return myNosso_Numero; }
            set { myNosso_Numero = value; }
        }

        public DateTime Data_Credito
        {
            get { return myData_Credito; }
            set { myData_Credito = value; }
        }

    }
}
