/*
 * Holds the values of a segment U detail record for the SICOOB 240-column layout: title amounts,
 * occurrence and credit dates, the payer's occurrence data and the correspondent bank fields.
 * Unlike segments Q and S, this class has no ToString override, so it only stores values through
 * plain properties and builds no fixed-width text itself. The constructor keeps a reference to the
 * shared clsServico, as the other segments do. Control fields come from the inherited clsControle.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    public class clsRegistro_Detalhe_Seg_U : clsControle
    {
        private clsServico myServico;
        /// <summary>
        /// All amounts are decimal and start at 0, so a value that was never set reads back as zero
        /// rather than as missing.
        /// </summary>
        private decimal myDados_Titulo_Acrescimos;
        private decimal myDados_Titulo_Desconto;
        private decimal myDados_Titulo_Abatimento ;
        private decimal myDados_Titulo_IOF;
        private decimal myDados_Titulo_Valor_Pago;
        private decimal myDados_Titulos_Valor_Liquido ;
        private decimal myOutras_Despesas ;
        private decimal myOutros_Creditos;
        /// <summary>
        /// Both dates start at DateTime.MinValue, which is the value a caller reads back when no
        /// date was assigned.
        /// </summary>
        private DateTime myData_Ocorrencia = DateTime.MinValue;
        private DateTime myData_Credito = DateTime.MinValue;
        private string myOcorrencia_Pagador_Codigo = String.Empty;
        /// <summary>
        /// Kept as a string, unlike Data_Ocorrencia above, which is a DateTime, so no date parsing
        /// or checking happens for this value.
        /// </summary>
        private string myOcorrencia_Pagador_Data_Ocorrencia = String.Empty;
        private decimal myOcorrencia_Pagador_Valor_Ocorrencia;
        private string myOcorrencia_Pagador_Complemento_Ocorrencia = String.Empty;
        /// <summary>
        /// Both correspondent bank values are int and start at 0, whereas segment Q stores its
        /// correspondent bank code as a string.
        /// </summary>
        private int myCodigo_Banco_Correspondente;
        private int myNumero_Banco_Correspondente;
        /// <summary>
        /// Has no initializer, so it stays null until CNAB is set, while the other string fields
        /// here start as String.Empty.
        /// </summary>
        private string myCNAB;

        public clsRegistro_Detalhe_Seg_U(CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsServico myServico)
        {
            this.myServico = myServico;
        }

        /// <summary>
        /// The property name is singular, while its backing field myDados_Titulo_Acrescimos is
        /// plural, so search for both forms when tracing uses.
        /// </summary>
        public decimal Dados_Titulo_Acrescimo
        {
            get
            {
                return myDados_Titulo_Acrescimos;
            }
            set
            {
                this.myDados_Titulo_Acrescimos = value;
            }
        }
        public decimal Dados_Titulo_Desconto
        {
            get
            {
                return myDados_Titulo_Desconto;
            }
            set
            {
                this.myDados_Titulo_Desconto = value;
            }
        }
        public decimal Dados_Titulo_Abatimento
        {
            get
            {
                return myDados_Titulo_Abatimento;
            }
            set
            {
                this.myDados_Titulo_Abatimento = value;
            }
        }
        public decimal Dados_Titulo_IOF
        {
            get
            {
                return myDados_Titulo_IOF;
            }
            set
            {
                this.myDados_Titulo_IOF = value;
            }
        }
        public decimal Dados_Titulo_Valor_Pago
        {
            get
            {
                return myDados_Titulo_Valor_Pago;
            }
            set
            {
                this.myDados_Titulo_Valor_Pago = value;
            }
        }
        /// <summary>
        /// Backed by myDados_Titulos_Valor_Liquido, whose name differs from the property by the
        /// plural Titulos.
        /// </summary>
        public decimal Dados_Titulo_Valor_Liquido
        {
            get
            {
                return myDados_Titulos_Valor_Liquido;
            }
            set
            {
                this.myDados_Titulos_Valor_Liquido = value;
            }
        }
        public decimal Outras_Despesas
        {
            get
            {
                return myOutras_Despesas;
            }
            set
            {
                this.myOutras_Despesas = value;
            }
        }
        public decimal Outros_Creditos
        {
            get
            {
                return myOutros_Creditos;
            }
            set
            {
                this.myOutros_Creditos = value;
            }
        }
        public DateTime Data_Ocorrencia
        {
            get
            {
                return myData_Ocorrencia;
            }
            set
            {
                this.myData_Ocorrencia = value;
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
                this.myData_Credito = value;
            }
        }
        public string Ocorrencia_Pagador_Codigo
        {
            get
            {
                return myOcorrencia_Pagador_Codigo;
            }
            set
            {
                this.myOcorrencia_Pagador_Codigo = value;
            }
        }
        /// <summary>
        /// The payer's occurrence date is taken and returned exactly as given, with no conversion
        /// to or from the DateTime fields.
        /// </summary>
        public string Ocorrencia_Pagador_Data_Ocorrencia
        {
            get
            {
                return myOcorrencia_Pagador_Data_Ocorrencia;
            }
            set
            {
                this.myOcorrencia_Pagador_Data_Ocorrencia = value;
            }
        }
        public decimal Ocorrencia_Pagador_Valor_Ocorrencia
        {
            get
            {
                return myOcorrencia_Pagador_Valor_Ocorrencia;
            }
            set
            {
                this.myOcorrencia_Pagador_Valor_Ocorrencia = value;
            }
        }
        public string Ocorrencia_Pagador_Complemento_Ocorrencia
        {
            get
            {
                return myOcorrencia_Pagador_Complemento_Ocorrencia;
            }
            set
            {
                this.myOcorrencia_Pagador_Complemento_Ocorrencia = value;
            }
        }
        public int Codigo_Banco_Correspondente
        {
            get
            {
                return myCodigo_Banco_Correspondente;
            }
            set
            {
                this.myCodigo_Banco_Correspondente = value;
            }
        }
        /// <summary>
        /// Stored as int, so any leading zeros in the correspondent bank number are not kept here.
        /// </summary>
        public int Numero_Banco_Correspondente
        {
            get
            {
                return myNumero_Banco_Correspondente;
            }
            set
            {
                this.myNumero_Banco_Correspondente = value;
            }
        }
        public string CNAB
        {
            get
            {
                return myCNAB;
            }
            set
            {
                this.myCNAB = value;
            }
        }
    }
}
