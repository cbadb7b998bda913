/*
 * Holds the values of one segment U detail record as settable properties. These cover title
 * amounts (additions, discount, rebate, IOF, paid and net values), other expenses and credits, the
 * occurrence and credit dates, the payer occurrence code, date, value and complement, and the
 * correspondent bank code and number. The class has no formatting or parsing method of its own.
 * The clsServico passed to the constructor is kept but not read by any member shown here.
 */
using System;

namespace CALTARIX.Bancario.CNAB.SOFISA.C240
{
    public class clsRegistro_Detalhe_Seg_U : clsControle
    {
        private clsServico myServico;
        /// <summary>
        /// The numeric amounts start at 0.0 by default; there is no check on sign or on how the
        /// amounts relate to one another, such as paid versus net.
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
        /// Both dates start at DateTime.MinValue, which the segment R formatter treats as "no
        /// date".
        /// </summary>
        private DateTime myData_Ocorrencia = DateTime.MinValue;
        private DateTime myData_Credito = DateTime.MinValue;
        private string myOcorrencia_Pagador_Codigo = string.Empty;
        /// <summary>
        /// The payer occurrence date is kept as a string, not a DateTime, so no date format is
        /// enforced when it is set.
        /// </summary>
        private string myOcorrencia_Pagador_Data_Ocorrencia = string.Empty;
        private double myOcorrencia_Pagador_Valor_Ocorrencia = 0.0;
        private string myOcorrencia_Pagador_Complemento_Ocorrencia = string.Empty;
        private int myCodigo_Banco_Correspondente;
        private int myNumero_Banco_Correspondente;
        /// <summary>
        /// myCNAB has no initializer and starts as null, unlike the empty-string defaults of the
        /// other text fields.
        /// </summary>
        private string myCNAB;

        public clsRegistro_Detalhe_Seg_U(clsServico myServico) => this.myServico = myServico;

        /// <summary>
        /// The property is named Dados_Titulo_Acrescimo but backs the field
        /// myDados_Titulo_Acrescimos.
        /// </summary>
        public double Dados_Titulo_Acrescimo
        {
            get => this.myDados_Titulo_Acrescimos;
            set => this.myDados_Titulo_Acrescimos = value;
        }

        public double Dados_Titulo_Desconto
        {
            get => this.myDados_Titulo_Desconto;
            set => this.myDados_Titulo_Desconto = value;
        }

        public double Dados_Titulo_Abatimento
        {
            get => this.myDados_Titulo_Abatimento;
            set => this.myDados_Titulo_Abatimento = value;
        }

        public double Dados_Titulo_IOF
        {
            get => this.myDados_Titulo_IOF;
            set => this.myDados_Titulo_IOF = value;
        }

        public double Dados_Titulo_Valor_Pago
        {
            get => this.myDados_Titulo_Valor_Pago;
            set => this.myDados_Titulo_Valor_Pago = value;
        }

        /// <summary>
        /// Dados_Titulo_Valor_Liquido reads and writes myDados_Titulos_Valor_Liquido; the names
        /// differ in "Titulos".
        /// </summary>
        public double Dados_Titulo_Valor_Liquido
        {
            get => this.myDados_Titulos_Valor_Liquido;
            set => this.myDados_Titulos_Valor_Liquido = value;
        }

        public double Outras_Despesas
        {
            get => this.myOutras_Despesas;
            set => this.myOutras_Despesas = value;
        }

        public double Outros_Creditos
        {
            get => this.myOutros_Creditos;
            set => this.myOutros_Creditos = value;
        }

        public DateTime Data_Ocorrencia
        {
            get => this.myData_Ocorrencia;
            set => this.myData_Ocorrencia = value;
        }

        public DateTime Data_Credito
        {
            get => this.myData_Credito;
            set => this.myData_Credito = value;
        }

        public string Ocorrencia_Pagador_Codigo
        {
            get => this.myOcorrencia_Pagador_Codigo;
            set => this.myOcorrencia_Pagador_Codigo = value;
        }

        public string Ocorrencia_Pagador_Data_Ocorrencia
        {
            get => this.myOcorrencia_Pagador_Data_Ocorrencia;
            set => this.myOcorrencia_Pagador_Data_Ocorrencia = value;
        }

        public double Ocorrencia_Pagador_Valor_Ocorrencia
        {
            get => this.myOcorrencia_Pagador_Valor_Ocorrencia;
            set => this.myOcorrencia_Pagador_Valor_Ocorrencia = value;
        }

        public string Ocorrencia_Pagador_Complemento_Ocorrencia
        {
            get => this.myOcorrencia_Pagador_Complemento_Ocorrencia;
            set => this.myOcorrencia_Pagador_Complemento_Ocorrencia = value;
        }

        public int Codigo_Banco_Correspondente
        {
            get => this.myCodigo_Banco_Correspondente;
            set => this.myCodigo_Banco_Correspondente = value;
        }

        public int Numero_Banco_Correspondente
        {
            get => this.myNumero_Banco_Correspondente;
            set => this.myNumero_Banco_Correspondente = value;
        }

        public string CNAB
        {
            get => this.myCNAB;
            set => this.myCNAB = value;
        }
    }
}
