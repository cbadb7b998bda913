/*
 * Holds the values of one return record of a CNAB 400 file: document and title identifiers, the
 * bank field, the occurrence code, the amounts, the nosso numero and the credit date. It has no
 * parsing or formatting of its own and only stores what is set through its properties, each a
 * plain get and set over a private field.
 */
using System;



using CALTARIX.Std.Funcoes;



namespace CALTARIX.Bancario.CNAB.DAYCOVAL.C400
{
    /// <summary>
    /// Fields start as empty strings, zero amounts and DateTime.MinValue, so a field never set
    /// cannot be told apart from an empty or zero value that was set.
    /// </summary>
    public class clsRegistro_Retorno
    {
        private string myDocumento = string.Empty;
        private string myID_Titulo  = string.Empty;
        /// <summary>
        /// Amounts are held as double in whatever units they are set with; nothing here rounds,
        /// scales or checks them, and Valor_Pago is not derived from the other amounts.
        /// </summary>
        private double myValor_Titulo = 0;
        private string myBanco_Retorno  = string.Empty;
        private string myOcorrencia  = string.Empty;
        private double myValor_Pago = 0;
        private double myValor_Acrescimo = 0;
        private double myValor_Abatimento = 0;
        private double myValor_Desconto = 0;
        private double myValor_Outras_Despesas = 0;
        private string myNosso_Numero  = string.Empty;
        /// <summary>
        /// Stays DateTime.MinValue until set, so check for that before formatting or doing date
        /// arithmetic with it.
        /// </summary>
        private DateTime myData_Credito = DateTime.MinValue;

         
        public string Documento
        {
            get
            {
                return myDocumento ;
            }
            set
            {
                myDocumento  = value;
            }
        }
 
        public string ID_Titulo 
        {
            get
            {
                return  myID_Titulo  ;
            }
            set
            {
                myID_Titulo  = value;
            }
        }

        public double Valor_Titulo 
        {
            get
            {
                return myValor_Titulo ;
            }
            set
            {
                myValor_Titulo  = value;
            }
        }

        public string Banco_Retorno 
        {
            get
            {
                return myBanco_Retorno  ;
            }
            set
            {
                myBanco_Retorno  = value;
            }
        }

        public string Ocorrencia
        {
            get
            {
                return myOcorrencia ;
            }
            set
            {
                myOcorrencia  = value;
            }
        }

        public double Valor_Pago 
        {
            get
            {
                return myValor_Pago ;
            }
            set
            {
                myValor_Pago  = value;
            }
        }

        public double Valor_Acrescimo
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

        public double Valor_Abatimento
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

        public double Valor_Desconto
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
        public double Valor_Outras_Despesas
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
