/*
 * Holds one title row for the CNAB remittance screen as plain data. Every setter is internal, so
 * only code in the same assembly fills it and the screen only reads it. Until that code assigns a
 * value, strings start empty, flags start false, dates start at DateTime.MinValue and Situacao
 * starts at Sem_Conta. The GridCol_ members carry the values shown in the grid, alongside the raw
 * title, customer and billing-address data.
 */
using System;
using System.Diagnostics;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
    /// <summary>
    /// Um título elegível para a remessa CNAB, com os campos prontos para a grade e
    /// a situação já calculada. Os campos "GridCol_*" são o que a tela mostra.
    /// </summary>
    public class Titulo_Remessa
    {
        /// <summary>
        /// Sem_Conta is the first member, so it is this enum's default value of 0 and also the
        /// starting value of Situacao.
        /// </summary>
        public enum eSituacao
        {
            Sem_Conta,
            Apto,
            Aguardando_Retorno,
            Recusado
        }

        public string Pkey { get; internal set; } = string.Empty;
        public int ID { get; internal set; } = 0;
        public string Ano { get; internal set; } = string.Empty;
        public string Codigo { get; internal set; } = string.Empty;
        public DateTime Emissao { get; internal set; } = DateTime.MinValue;
        public string Boleto_Conta_Pkey { get; internal set; } = string.Empty;
        public string Boleto_Conta_Rotulo { get; internal set; } = string.Empty;
        public string Tipo_Pagamento { get; internal set; } = string.Empty;
        public bool Tipo_Cobranca { get; internal set; } = false;
        public string Filial_ID { get; internal set; } = string.Empty;
        public bool Aguardando_Retorno { get; internal set; } = false;
        public DateTime Ultimo_Arquivo_Data { get; internal set; } = DateTime.MinValue;

        /// <summary>
        /// The backing field is hidden from the debugger, so watch windows show only GridCol_Valor
        /// and not the same amount twice.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal _GridCol_Valor = 0M;
        public decimal GridCol_Valor { get { return this._GridCol_Valor; } internal set { this._GridCol_Valor = value; } }
        /// <summary>
        /// Same pattern as GridCol_Valor: a hidden backing field and an internal setter, holding a
        /// separate amount from the grid value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal _Valor_Emissao = 0M;
        public decimal Valor_Emissao { get { return this._Valor_Emissao; } internal set { this._Valor_Emissao = value; } }

        public string Cliente_ID { get; internal set; } = string.Empty;
        public bool Cliente_Pessoa_Juridica { get; internal set; } = false;
        public string Cliente_CPF_CNPJ { get; internal set; } = string.Empty;
        public string Cobranca_Endereco { get; internal set; } = string.Empty;
        public string Cobranca_Numero { get; internal set; } = string.Empty;
        public string Cobranca_Complemento { get; internal set; } = string.Empty;
        public string Cobranca_Bairro { get; internal set; } = string.Empty;
        public string Cobranca_CEP { get; internal set; } = string.Empty;
        public string Cobranca_Cidade { get; internal set; } = string.Empty;
        public string Cobranca_UF { get; internal set; } = string.Empty;
        public string Cobranca_Email { get; internal set; } = string.Empty;

        public bool GridCol_Marcado { get; internal set; } = false;
        public string GridCol_Documento { get; internal set; } = string.Empty;
        public string GridCol_Cliente { get; internal set; } = string.Empty;
        public DateTime GridCol_Vencimento { get; internal set; } = DateTime.MinValue;
        public string GridCol_Nosso_Numero { get; internal set; } = string.Empty;
        public string GridCol_Situacao { get; internal set; } = string.Empty;
        public string GridCol_Explicacao { get; internal set; } = string.Empty;

        /// <summary>
        /// A title stays Sem_Conta until the filling code sets a situation, so a row that is never
        /// classified reads as having no account.
        /// </summary>
        public eSituacao Situacao { get; internal set; } = eSituacao.Sem_Conta;
    }
}
