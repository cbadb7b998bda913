using System;
using System.ComponentModel.DataAnnotations;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    /// <summary>
    /// 19 - Registro Detalhe Segmento U
    /// </summary>
    public class clsRegistro_Detalhe_Seg_U : clsControle
    {
        /// <summary>
        /// Segment U only holds title values, occurrences and dates. It has no ToString override,
        /// and the parent stored here is not exposed through any member.
        /// </summary>
        private clsServico myServico;
        



        /// <summary>
        /// All amounts start at zero. No relation between the paid, net, discount and other amounts
        /// is enforced here.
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
        /// The occurrence date and the credit date use MinValue to mean not set.
        /// </summary>
        private DateTime myData_Ocorrencia = DateTime.MinValue;
        private string myOcorrencia_Pagador_Codigo = string.Empty;
       

        private DateTime myData_Credito = DateTime.MinValue;
        /// <summary>
        /// The payer occurrence date is kept as text, unlike Data_Ocorrencia and Data_Credito. No
        /// date parsing or validation happens on it here.
        /// </summary>
        private string myOcorrencia_Pagador_Data_Ocorrencia = string.Empty;
        

        private decimal myOcorrencia_Pagador_Valor_Ocorrencia;
        private string myOcorrencia_Pagador_Complemento_Ocorrencia = string.Empty;

        /// <summary>
        /// The correspondent bank code and number are ints that start at zero.
        /// </summary>
        private int myCodigo_Banco_Correspondente;
        private int myNumero_Banco_Correspondente;

        /// <summary>
        /// myCNAB has no initializer and starts as null, unlike the empty-string fields above.
        /// </summary>
        private string myCNAB;
        /// <summary>
        /// Inicializa um novo objecto U com base no seu pai (clsServico)
        /// </summary>
        public clsRegistro_Detalhe_Seg_U(clsServico myServico)
        {
            // The parent is stored as given, with no null check.
            this.myServico = myServico;
        }

        /// <summary>
        /// [DADOS E VALORES DO TÍTULO]: Acréscimos. (Juros e multa demais despesas)
        /// </summary>
        public decimal Dados_Titulo_Acrescimo { get => myDados_Titulo_Acrescimos; set => myDados_Titulo_Acrescimos = value; }

        /// <summary>
        /// [DADOS E VALORES DO TÍTULO]: Desconto concedido
        /// </summary>
        public decimal Dados_Titulo_Desconto { get => myDados_Titulo_Desconto; set => myDados_Titulo_Desconto = value; }

        /// <summary>
        /// [DADOS E VALORES DO TÍTULO]: Valor do abatimento
        /// </summary>
        public decimal Dados_Titulo_Abatimento { get => myDados_Titulo_Abatimento; set => myDados_Titulo_Abatimento = value; }

        /// <summary>
        /// [DADOS E VALORES DO TÍTULO]: IOF. Valor do IOF para título de seguros
        /// </summary>
        public decimal Dados_Titulo_IOF { get => myDados_Titulo_IOF; set => myDados_Titulo_IOF = value; }

        /// <summary>
        /// [DADOS E VALORES DO TÍTULO]: Valor pago pelo pagador
        /// </summary>
        public decimal Dados_Titulo_Valor_Pago { get => myDados_Titulo_Valor_Pago; set => myDados_Titulo_Valor_Pago = value; }

        /// <summary>
        /// [DADOS E VALORES DO TÍTULO]: Valor líquido a creditar
        /// </summary>
        public decimal Dados_Titulo_Valor_Liquido { get => myDados_Titulos_Valor_Liquido; set => myDados_Titulos_Valor_Liquido = value; }

        /// <summary>
        /// [DADOS E VALORES DO TÍTULO]: Outras despesas
        /// </summary>
        public decimal Outras_Despesas { get => myOutras_Despesas; set => myOutras_Despesas = value; }

        /// <summary>
        /// [DADOS E VALORES DO TÍTULO]: Outros valores
        /// </summary>
        public decimal Outros_Creditos { get => myOutros_Creditos; set => myOutros_Creditos = value; }

        /// <summary>
        /// [DADOS E VALORES DO TÍTULO]: Data da ocorrência
        /// </summary>
        public DateTime Data_Ocorrencia { get => myData_Ocorrencia; set => myData_Ocorrencia = value; }
        
        /// <summary>
        /// [DADOS E VALORES DO TÍTULO]: Data do crédito
        /// </summary>
        public DateTime Data_Credito { get => myData_Credito; set => myData_Credito = value; }

        /// <summary>
        /// [OCORRÊNCIAS DO PAGADOR]: Código da ocorrência
        /// </summary>
        public string Ocorrencia_Pagador_Codigo { get => myOcorrencia_Pagador_Codigo; set => myOcorrencia_Pagador_Codigo = value; }
        
        /// <summary>
        /// [OCORRÊNCIAS DO PAGADOR]: Data da ocorrência
        /// </summary>
        public string Ocorrencia_Pagador_Data_Ocorrencia { get => myOcorrencia_Pagador_Data_Ocorrencia; set => myOcorrencia_Pagador_Data_Ocorrencia = value; }
       
        /// <summary>
        /// [OCORRÊNCIAS DO PAGADOR]: Valor da ocorrência
        /// </summary>
        public decimal Ocorrencia_Pagador_Valor_Ocorrencia { get => myOcorrencia_Pagador_Valor_Ocorrencia; set => myOcorrencia_Pagador_Valor_Ocorrencia = value; }
       
        /// <summary>
        /// [OCORRÊNCIAS DO PAGADOR]: Complemento da ocorrência
        /// </summary>
        public string Ocorrencia_Pagador_Complemento_Ocorrencia { get => myOcorrencia_Pagador_Complemento_Ocorrencia; set => myOcorrencia_Pagador_Complemento_Ocorrencia = value; }
       
        /// <summary>
        /// [BANCO CORRESPONDENTE]: Código de compensação do banco correspondente
        /// </summary>
        public int Codigo_Banco_Correspondente { get => myCodigo_Banco_Correspondente; set => myCodigo_Banco_Correspondente = value; }
       
        /// <summary>
        /// [BANCO CORRESPONDENTE]: Nosso número no banco correspondente
        /// </summary>
        public int Numero_Banco_Correspondente { get => myNumero_Banco_Correspondente; set => myNumero_Banco_Correspondente = value; }

        public string CNAB { get => myCNAB; set => myCNAB = value; }
    }


}
