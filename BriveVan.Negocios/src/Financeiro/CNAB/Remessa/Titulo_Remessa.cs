/*
 * A plain data record for one title in a remittance listing. The class has no logic, only
 * properties. Each property can be read from anywhere but set only from inside the same assembly.
 * Every property starts at an empty string, zero, false, DateTime.MinValue or the first enum
 * value, so a new instance never holds null strings.
 */
using BriveVan.Objetos;
using System;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
    public class Titulo_Remessa
    {
        /// <summary>
        /// The four possible states of a title. A new instance starts at Sem_Conta because of the
        /// initializer on Situacao.
        /// </summary>
        public enum eSituacao
        {
            Sem_Conta,
            Apto,
            Aguardando_Retorno,
            Recusado
        }

        public bool GridCol_Marcado { get; internal set; }

        public string GridCol_Documento { get; internal set; } = string.Empty;

        public string GridCol_Cliente { get; internal set; } = string.Empty;

        public decimal GridCol_Valor { get; internal set; } = 0;

        /// <summary>
        /// DateTime.MinValue is the "not filled" value here and on the other date properties; there
        /// is no nullable date.
        /// </summary>
        public DateTime GridCol_Vencimento { get; internal set; } = DateTime.MinValue;

        public string GridCol_Nosso_Numero { get; internal set; } = string.Empty;

        /// <summary>
        /// Situacao and GridCol_Situacao are set independently; nothing in this class keeps the
        /// enum and the text in step.
        /// </summary>
        public eSituacao Situacao { get; internal set; } = eSituacao.Sem_Conta;

        public string GridCol_Situacao { get; internal set; } = string.Empty;

        public string GridCol_Explicacao { get; internal set; } = string.Empty;

        public string Pkey { get; internal set; } = string.Empty;

        public string Ano { get; internal set; } = string.Empty;

        public string Codigo { get; internal set; } = string.Empty;

        public int ID { get; internal set; } = 0;

        public DateTime Emissao { get; internal set; } = DateTime.MinValue;

        public decimal Valor_Emissao { get; internal set; } = 0;

        public string Boleto_Conta_Pkey { get; internal set; } = string.Empty;

        public string Boleto_Conta_Rotulo { get; internal set; } = string.Empty;

        public string Tipo_Pagamento { get; internal set; } = string.Empty;

        public string Filial_ID { get; internal set; } = string.Empty;

        public DateTime Ultimo_Arquivo_Data { get; internal set; } = DateTime.MinValue;

        public string Cliente_ID { get; internal set; } = string.Empty;

        public string Cliente_CPF_CNPJ { get; internal set; } = string.Empty;

        public string Cobranca_Endereco { get; internal set; } = string.Empty;

        public string Cobranca_Numero { get; internal set; } = string.Empty;

        public string Cobranca_Complemento { get; internal set; } = string.Empty;

        public string Cobranca_Bairro { get; internal set; } = string.Empty;

        public string Cobranca_CEP { get; internal set; } = string.Empty;

        public string Cobranca_Cidade { get; internal set; } = string.Empty;

        public string Cobranca_UF { get; internal set; } = string.Empty;

        public string Cobranca_Email { get; internal set; } = string.Empty;

        /// <summary>
        /// These two flags have no initializer and start as false, the same as the explicit default
        /// on Cliente_Pessoa_Juridica.
        /// </summary>
        public bool Tipo_Cobranca { get; internal set; }

        public bool Aguardando_Retorno { get; internal set; }

        public bool Cliente_Pessoa_Juridica { get; internal set; } = false;
    }
}
