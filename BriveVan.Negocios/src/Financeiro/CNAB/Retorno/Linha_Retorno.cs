using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Financeiro.CNAB.Retorno
{
    /// <summary>
    /// One title record from a return file; values a reader does not fill stay empty, zero or null.
    /// </summary>
    public class Linha_Retorno
    {
        /* Informações da linha no texto original. */
        public int Numero_Linha { get; internal set; }
        /* Identificação da empresa, geralmente com o número do título no sistema do cliente. */
        public string Identificacao_Empresa { get; internal set; } = string.Empty;
        /* Número do título gerado para o banco. */
        public string Nosso_Numero { get; internal set; } = string.Empty;
        /* Número do documento no banco. */
        public string Numero_Documento { get; internal set; } = string.Empty;
        /* Esses campos representam a conta vinculada ao retorno. */
        public string Carteira { get; internal set; } = string.Empty;
        public string Agencia { get; internal set; } = string.Empty;
        public string Conta { get; internal set; } = string.Empty;
        /// <summary>
        /// Left untrimmed by the Inter 400 reader, unlike the fields above.
        /// </summary>
        public string Identificacao_Conta { get; internal set; } = string.Empty;
        /* Código da movimentação informada pelo banco. */
        public string Codigo_Ocorrencia { get; internal set; } = string.Empty;
        /* Data de vencimento do título. */
        public DateTime? Vencimento { get; internal set; }
        /* Valores principais do título. */
        public decimal Valor_Titulo { get; internal set; } = 0;
        public decimal Valor_Pago { get; internal set; } = 0;
        /// <summary>
        /// The Inter 400 reader sets this equal to Valor_Pago.
        /// </summary>
        public decimal Valor_Creditado { get; internal set; } = 0;
        /* Despesas e descontos. */
        public decimal Acrescimos { get; internal set; } = 0;
        public decimal Juros { get; internal set; } = 0;
        /// <summary>
        /// Multa through Outros_Creditos are never set by the Inter 400 reader and stay zero there.
        /// </summary>
        public decimal Multa { get; internal set; } = 0;
        public decimal Desconto { get; internal set; } = 0;
        public decimal Abatimento { get; internal set; } = 0;
        public decimal IOF { get; internal set; } = 0;
        public decimal Tarifa { get; internal set; } = 0;
        public decimal Outras_Despesas { get; internal set; } = 0;
        public decimal Outros_Creditos { get; internal set; } = 0;
        /* Datas da ocorrência no arquivo. */
        public DateTime? Data_Ocorrencia { get; internal set; }
        public DateTime? Data_Credito { get; internal set; }
        /// <summary>
        /// The credit date when present, else the occurrence date; null when both are missing.
        /// </summary>
        public DateTime? Data_Baixa => Data_Credito ?? Data_Ocorrencia;
        /* Códigos de motivo de ocorrência segmentados. */
        public List<string> Motivos { get; internal set; } = new List<string>();
        /* Cada linha de retorno pode trazer um ou mais avisos ou observações. */
        public List<string> Avisos { get; internal set; } = new List<string>();
        /// <summary>
        /// Bank rejection reasons and a bad due date go here; parse failures go to Avisos.
        /// </summary>
        public List<string> Observacoes { get; internal set; } = new List<string>();
        /* Texto original da linha (serve para eventuais consultas que ainda não estejam tratadas de forma assertiva como propriedades). */
        public string Texto { get; internal set; } = string.Empty;
    }
}
