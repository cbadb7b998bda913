/*
 * Holds the fields of one entry read back from a bank return file: identifiers as strings, money
 * amounts as decimals and the credit date. There is no parsing, formatting or checking here; each
 * property just stores and returns its backing field, so whatever fills the object decides the
 * format of every value. Until set, text fields are empty strings, amounts are 0 and Data_Credito
 * is DateTime.MinValue.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400
{
    public class clsRegistro_Retorno
    {

        /// <summary>
        /// Documento and ID_Titulo are kept as free text, so leading zeros and letters stay as
        /// received.
        /// </summary>
        private string myDocumento = string.Empty;
        /// <summary>
        /// Documento
        /// </summary>
        public string Documento
        {
            get
            {
                return myDocumento;
            }
            set
            {
                myDocumento = value;
            }
        }

        private string myID_Titulo = string.Empty;
        /// <summary>
        /// ID Título
        /// </summary>
        public string ID_Titulo
        {
            get
            {
                return myID_Titulo;
            }
            set
            {
                myID_Titulo = value;
            }
        }

        /// <summary>
        /// Stored as given, with no rounding or sign check.
        /// </summary>
        private decimal myValor_Titulo = 0;
        /// <summary>
        /// Valor Título
        /// </summary>
        public decimal Valor_Titulo
        {
            get
            {
                return myValor_Titulo;
            }
            set
            {
                myValor_Titulo = value;
            }
        }

        /// <summary>
        /// The bank identifier is kept as text, not as a number.
        /// </summary>
        private string myBanco_Retorno = string.Empty;
        /// <summary>
        /// Banco
        /// </summary>
        public string Banco_Retorno
        {
            get
            {
                return myBanco_Retorno;
            }
            set
            {
                myBanco_Retorno = value;
            }
        }

        /// <summary>
        /// Plain text not tied to any enum here, so compare it as a string.
        /// </summary>
        private string myOcorrencia = string.Empty;
        /// <summary>
        /// Ocorrência
        /// </summary>
        public string Ocorrencia
        {
            get
            {
                return myOcorrencia;
            }
            set
            {
                myOcorrencia = value;
            }
        }

        /// <summary>
        /// A value of 0 cannot be told apart from an amount that was never filled.
        /// </summary>
        private decimal myValor_Pago = 0;
        /// <summary>
        /// Valor Pago
        /// </summary>
        public decimal Valor_Pago
        {
            get
            {
                return myValor_Pago;
            }
            set
            {
                myValor_Pago = value;
            }
        }

        /// <summary>
        /// The addition, rebate, discount and other-expense amounts are stored apart; nothing here
        /// relates them to Valor_Pago or Valor_Titulo.
        /// </summary>
        private decimal myValor_Acrescimo = 0;
        /// <summary>
        /// Valor Acrescimo
        /// </summary>
        public decimal Valor_Acrescimo
        {
            get
            {
                return myValor_Acrescimo;
            }
            set
            {
                myValor_Acrescimo = value;
            }
        }

        private decimal myValor_Abatimento = 0;
        /// <summary>
        /// Valor Abatimento
        /// </summary>
        public decimal Valor_Abatimento
        {
            get
            {
                return myValor_Abatimento;
            }
            set
            {
                myValor_Abatimento = value;
            }
        }

        private decimal myValor_Desconto = 0;
        /// <summary>
        /// Valor Desconto
        /// </summary>
        public decimal Valor_Desconto
        {
            get
            {
                return myValor_Desconto;
            }
            set
            {
                myValor_Desconto = value;
            }
        }

        private decimal myValor_Outras_Despesas = 0;
        /// <summary>
        /// Valor Outras Despesas
        /// </summary>
        public decimal Valor_Outras_Despesas
        {
            get
            {
                return myValor_Outras_Despesas;
            }
            set
            {
                myValor_Outras_Despesas = value;
            }
        }

        /// <summary>
        /// Kept as a string so leading zeros survive.
        /// </summary>
        private string myNosso_Numero = string.Empty;
        /// <summary>
        /// Nosso Numero
        /// </summary>
        public string Nosso_Numero
        {
            get
            {
                return myNosso_Numero;
            }
            set
            {
                myNosso_Numero = value;
            }
        }

        /// <summary>
        /// DateTime.MinValue marks an unset credit date; check for it before formatting or
        /// comparing.
        /// </summary>
        private DateTime myData_Credito = DateTime.MinValue;
        /// <summary>
        /// Data Credito
        /// </summary>
        public DateTime Data_Credito
        {
            get
            {
                return myData_Credito;
            }
            set
            {
                myData_Credito = value;
            }
        }
    }
}
