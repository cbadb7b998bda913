/*
 * Represents one title row in the borderô grids, filled from a data row either as a candidate for
 * a new borderô or as a title already linked to one. It raises PropertyChanged when the editable
 * amount or notes change. Both loaders share the base title columns. The candidate path adds
 * conflict data and presets the amount to the net value, while the linked path adds the link id,
 * saved amount, notes and approval. Two checks serve Bordero: one bounds an amount between zero
 * and the net value, and the other demands a positive amount for a selected row.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Data;

namespace BriveVan.Negocios.Financeiro.Bordero
{
    /// <summary>
    /// Item do borderô de pagamento, com a regra de negócio de validação do valor a liquidar.
    /// Os dados exibidos no grid são guardados em campos "GridCol_*".
    /// </summary>
    public class Bordero_Titulo : INotifyPropertyChanged
    {
	public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the name of the calling property, so the setters pass no
        /// argument.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private decimal myValor_Liberado = 0;
        private string myObservacoes = string.Empty;

        // ===== Colunas do grid =====
        public int GridCol_Brti_ID { get; private set; } = 0;
        /// <summary>
        /// Trimmed key of the payable title; Bordero.Gerar writes it into the link row.
        /// </summary>
        public string GridCol_Pkey { get; private set; } = string.Empty;
        public string GridCol_Documento { get; private set; } = string.Empty;
        public DateTime GridCol_Emissao { get; private set; } = DateTime.MinValue;
        public DateTime GridCol_Vencimento { get; private set; } = DateTime.MinValue;
        public string GridCol_Beneficiario { get; private set; } = string.Empty;
        public string GridCol_Conta_Fluxo { get; private set; } = string.Empty;
        public decimal GridCol_Valor_Liquido { get; private set; } = 0;
        /// <summary>
        /// Every set raises PropertyChanged, even when the value is unchanged, including the sets
        /// made while loading.
        /// </summary>
        public decimal GridCol_Valor_Liberado
        {
            get { return myValor_Liberado; }
            set
            {
                myValor_Liberado = value;
                NotifyPropertyChanged();
            }
        }
        /// <summary>
        /// Editable notes that Aprovar_Titulos saves into the link row.
        /// </summary>
        public string GridCol_Observacoes
        {
            get { return myObservacoes; }
            set
            {
                myObservacoes = value;
                NotifyPropertyChanged();
            }
        }
        public bool GridCol_Aprovado { get; private set; } = false;
        public string GridCol_Conflito_Bordero { get; private set; } = string.Empty;
        public DateTime? GridCol_Conflito_Emissao { get; private set; } = null;
        public bool GridCol_Conflito_Aprovado { get; private set; } = false;
        /// <summary>
        /// True only when a loader filled a non-blank conflicting borderô number, which only
        /// Carregar_Candidato does.
        /// </summary>
        public bool GridCol_Em_Conflito { get { return !string.IsNullOrWhiteSpace(GridCol_Conflito_Bordero); } }
        public string GridCol_Conflito
        {
            get
            {
                if (!GridCol_Em_Conflito) return string.Empty;
                else
                {
                    // The date is shown as day/month/year, and a missing date shows the fixed text
                    // instead.
                    string sDataConflito = GridCol_Conflito_Emissao.HasValue ? GridCol_Conflito_Emissao.Value.ToString("dd/MM/yyyy") : "data desconhecida";

                    // An approved conflict warns of possible duplicate payment, while an
                    // unapproved one only names the pending borderô.
                    if (GridCol_Conflito_Aprovado) return "ATENÇÃO: este título já está APROVADO PARA PAGAMENTO no Borderô " + GridCol_Conflito_Bordero + ", emitido em " + sDataConflito + ". Incluí-lo aqui pode gerar pagamento em duplicidade.";
                    else return "ATENÇÃO: este título já consta no Borderô " + GridCol_Conflito_Bordero + ", emitido em " + sDataConflito + ", aguardando aprovação.";
                }
            }
        }

        /// <summary>
        /// Reads the columns common to both loaders; the key is trimmed, the document and
        /// beneficiary are not.
        /// </summary>
        private void _Carregar_Titulo(DataRow dr)
        {
            GridCol_Pkey = dr["GridCol_Pkey"].ToString().Trim();
            GridCol_Documento = dr["GridCol_Documento"].ToString();
            GridCol_Vencimento = Convert.ToDateTime(dr["GridCol_Vencimento"]);
            GridCol_Beneficiario = dr["GridCol_Beneficiario"].ToString();
            GridCol_Valor_Liquido = Convert.ToDecimal(dr["GridCol_Valor_Liquido"]);
        }

        public void Carregar_Candidato(DataRow dr)
        {
            _Carregar_Titulo(dr);
            // A candidate has no link yet, so its link id is 0 and it is not approved.
            GridCol_Brti_ID = 0;
            GridCol_Aprovado = false;

            GridCol_Conflito_Bordero = dr["GridCol_Conflito_Bordero"].ToString().Trim();
            if (dr["GridCol_Conflito_Emissao"] != DBNull.Value) GridCol_Conflito_Emissao = Convert.ToDateTime(dr["GridCol_Conflito_Emissao"]);
            else GridCol_Conflito_Emissao = null;
            GridCol_Conflito_Aprovado = Convert.ToBoolean(dr["GridCol_Conflito_Aprovado"]);

            // Must follow _Carregar_Titulo so the net value is already read; for example, net
            // 250.00 starts with 250.00 to settle.
            GridCol_Valor_Liberado = GridCol_Valor_Liquido;
        }

        public void Carregar_Vinculado(DataRow dr)
        {
            _Carregar_Titulo(dr);
            GridCol_Brti_ID = Convert.ToInt32(dr["GridCol_Brti_ID"]);
            GridCol_Emissao = Convert.ToDateTime(dr["GridCol_Emissao"]);
            GridCol_Conta_Fluxo = dr["GridCol_Conta_Fluxo"].ToString();
            // A linked title shows its saved authorized amount, not its net value.
            GridCol_Valor_Liberado = Convert.ToDecimal(dr["GridCol_Valor_Liberado"]);
            GridCol_Observacoes = dr["GridCol_Observacoes"].ToString();
            GridCol_Aprovado = Convert.ToBoolean(dr["GridCol_Aprovado"]);
        }

        public Exception Validar_Valor_Liberado(decimal dValor_Liberado)
        {
            // Accepts 0 through the net value, inclusive; for example, net 100 accepts 0 and 100
            // and rejects -1 and 100.01.
            if (dValor_Liberado < 0) return new MensagemInformativa_Exception("Valor inválido.");
            else if (dValor_Liberado > GridCol_Valor_Liquido) return new MensagemInformativa_Exception("O valor a liquidar não pode superar o valor líquido do título.");
            else return null;
        }

        public Exception Validar_Selecao()
        {
            // Zero counts as no amount here, unlike Validar_Valor_Liberado, which accepts zero.
            if (GridCol_Valor_Liberado <= 0) return new MensagemInformativa_Exception("O título " + GridCol_Documento + " não tem valor a pagar definido no borderô. Desmarque-o para seguir.");
            else return null;
        }
    }
}
