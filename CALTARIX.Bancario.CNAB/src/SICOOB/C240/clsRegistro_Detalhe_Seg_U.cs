/*
 * Holds the amounts, dates and payer-occurrence values of one U segment detail record as get/set
 * properties, with no parsing or formatting. A clsSeguimentos instance pairs it with the matching
 * T segment record. The clsServico given to the constructor is stored in a private field, and no
 * property exposes it.
 */
using System;

namespace CALTARIX.Bancario.CNAB.SICOOB.C240
{
    public class clsRegistro_Detalhe_Seg_U : clsControle
    {
        /// <summary>
        /// Stores the reference without a null check. Nothing shown here reads it afterwards.
        /// </summary>
        public clsRegistro_Detalhe_Seg_U(clsServico myServico)
        {
            this.myServico = myServico;
        }

        #region "Propriedades"

        /// <summary>
        /// Every amount property is a double that starts at 0, so an amount that was never set
        /// reads the same as a real zero. This one is backed by myDados_Titulo_Acrescimos.
        /// </summary>
        public double Dados_Titulo_Acrescimo
        {
            get => myDados_Titulo_Acrescimos;
            set => myDados_Titulo_Acrescimos = value;
        }

        public double Dados_Titulo_Desconto
        {
            get => myDados_Titulo_Desconto;
            set => myDados_Titulo_Desconto = value;
        }

        public double Dados_Titulo_Abatimento
        {
            get => myDados_Titulo_Abatimento;
            set => myDados_Titulo_Abatimento = value;
        }

        public double Dados_Titulo_IOF
        {
            get => myDados_Titulo_IOF;
            set => myDados_Titulo_IOF = value;
        }

        public double Dados_Titulo_Valor_Pago
        {
            get => myDados_Titulo_Valor_Pago;
            set => myDados_Titulo_Valor_Pago = value;
        }

        /// <summary>
        /// Stored exactly as assigned. Nothing here derives it from the paid value, discounts,
        /// abatements or fees.
        /// </summary>
        public double Dados_Titulo_Valor_Liquido
        {
            get => myDados_Titulos_Valor_Liquido;
            set => myDados_Titulos_Valor_Liquido = value;
        }

        public double Outras_Despesas
        {
            get => myOutras_Despesas;
            set => myOutras_Despesas = value;
        }

        public double Outros_Creditos
        {
            get => myOutros_Creditos;
            set => myOutros_Creditos = value;
        }

        /// <summary>
        /// Data_Ocorrencia and Data_Credito both start at DateTime.MinValue until they are
        /// assigned.
        /// </summary>
        public DateTime Data_Ocorrencia
        {
            get => myData_Ocorrencia;
            set => myData_Ocorrencia = value;
        }

        public DateTime Data_Credito
        {
            get => myData_Credito;
            set => myData_Credito = value;
        }

        public string Ocorrencia_Pagador_Codigo
        {
            get => myOcorrencia_Pagador_Codigo;
            set => myOcorrencia_Pagador_Codigo = value;
        }

        /// <summary>
        /// Kept as a string, unlike Data_Ocorrencia, so assignment does no date parsing or
        /// checking.
        /// </summary>
        public string Ocorrencia_Pagador_Data_Ocorrencia
        {
            get => myOcorrencia_Pagador_Data_Ocorrencia;
            set => myOcorrencia_Pagador_Data_Ocorrencia = value;
        }

        public double Ocorrencia_Pagador_Valor_Ocorrencia
        {
            get => myOcorrencia_Pagador_Valor_Ocorrencia;
            set => myOcorrencia_Pagador_Valor_Ocorrencia = value;
        }

        public string Ocorrencia_Pagador_Complemento_Ocorrencia
        {
            get => myOcorrencia_Pagador_Complemento_Ocorrencia;
            set => myOcorrencia_Pagador_Complemento_Ocorrencia = value;
        }

        /// <summary>
        /// These two ints default to 0.
        /// </summary>
        public int Codigo_Banco_Correspondente
        {
            get => myCodigo_Banco_Correspondente;
            set => myCodigo_Banco_Correspondente = value;
        }

        public int Numero_Banco_Correspondente
        {
            get => myNumero_Banco_Correspondente;
            set => myNumero_Banco_Correspondente = value;
        }

        public string CNAB
        {
            get => myCNAB;
            set => myCNAB = value;
        }

        #endregion

        #region "Variaveis"

        private clsServico myServico;
        private double myDados_Titulo_Acrescimos;
        private double myDados_Titulo_Desconto;
        private double myDados_Titulo_Abatimento;
        private double myDados_Titulo_IOF;
        private double myDados_Titulo_Valor_Pago;
        private double myDados_Titulos_Valor_Liquido;
        private double myOutras_Despesas;
        private double myOutros_Creditos;
        private DateTime myData_Ocorrencia = DateTime.MinValue;
        private DateTime myData_Credito = DateTime.MinValue;
        /// <summary>
        /// The payer-occurrence strings start as string.Empty rather than null.
        /// </summary>
        private string myOcorrencia_Pagador_Codigo = string.Empty;
        private string myOcorrencia_Pagador_Data_Ocorrencia = string.Empty;
        private double myOcorrencia_Pagador_Valor_Ocorrencia;
        private string myOcorrencia_Pagador_Complemento_Ocorrencia = string.Empty;
        private int myCodigo_Banco_Correspondente;
        private int myNumero_Banco_Correspondente;
        /// <summary>
        /// The only string field here without an initializer, so CNAB returns null until it is set.
        /// </summary>
        private string myCNAB;

        #endregion
    }
}
