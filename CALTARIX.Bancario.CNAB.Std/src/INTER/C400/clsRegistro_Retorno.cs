/*
 * Holds the values read back for one title from a return file. Nothing in it formats or parses
 * text; it only stores what a reader assigns. Amounts are decimals and identifiers are strings, so
 * leading zeros in numbers such as Nosso_Numero are kept. Unlike the remittance classes,
 * Ocorrencia is a plain string, not an enum, so occurrence codes are stored as received.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.INTER.C400
{
    public class clsRegistro_Retorno
    {
        #region Atributos

        /// <summary>
        /// The six amounts start at 0, so a reader that skips one leaves it at zero rather than
        /// missing.
        /// </summary>
        private decimal myValor_Titulo;
        private decimal myValor_Pago;
        private decimal myValor_Acrescimo;
        private decimal myValor_Abatimento;
        private decimal myValor_Desconto;
        private decimal myValor_Outras_Despesas;

        /// <summary>
        /// The text fields start as empty strings, not null, so callers can compare or trim them
        /// without a null check.
        /// </summary>
        private string myDocumento = string.Empty;
        private string myID_Titulo = string.Empty;
        private string myBanco_Retorno = string.Empty;
        private string myOcorrencia = string.Empty;
        private string myNosso_Numero = string.Empty;
        /// <summary>
        /// Remains DateTime.MinValue until assigned, which lets callers tell a record with no
        /// credit date apart from one that has a date.
        /// </summary>
        private DateTime myData_Credito = DateTime.MinValue;
        
        #endregion

        #region Construtores
        
        public clsRegistro_Retorno()
        {
            
        }

        #endregion

        #region Propriedades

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
        #endregion
    }
}
