/*
 * Represents one payable title in a borderô edit grid, filled from a DataRow in one of two ways:
 * as a candidate not yet in the borderô (Carregar_Candidato) or as a title already linked to it
 * (Carregar_Vinculado). Both start with _Carregar_Titulo for the shared columns and then read
 * their own. Only GridCol_Valor_Liberado and GridCol_Observacoes have public setters, and they
 * raise PropertyChanged so a bound grid sees edits. Validar_Valor_Liberado checks a proposed
 * amount, and Validar_Selecao checks the stored one when the title is selected.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Bancario;
using CALTARIX.Bancario.BB;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Financeiro.Bordero
{
    public class Bordero_Titulo : INotifyPropertyChanged
    {
        #region Properties

        public String GridCol_Pkey { get; private set; } = String.Empty;
        public Int32 GridCol_Brti_ID { get; private set; }
        public String GridCol_Documento { get; private set; } = String.Empty;
        public DateTime GridCol_Emissao { get; private set; } = DateTime.MinValue;
        public DateTime GridCol_Vencimento { get; private set; } = DateTime.MinValue;
        public String GridCol_Beneficiario { get; private set; } = String.Empty;
        public String GridCol_Conta_Fluxo { get; private set; } = String.Empty;
        public String GridCol_Conflito_Bordero { get; private set; } = String.Empty;

        private Decimal myValor_Liberado;
        public Decimal GridCol_Valor_Liquido { get; private set; }
        /// <summary>
        /// The setter also runs during loading, so both loaders fire PropertyChanged for this
        /// property. No range check is applied here; the rule lives in Validar_Valor_Liberado.
        /// </summary>
        public Decimal GridCol_Valor_Liberado
        {
            get { return myValor_Liberado; }
            set
            {
                myValor_Liberado = value;
                NotifyPropertyChanged();
            }
        }

        private String myObservacoes = String.Empty;
        public String GridCol_Observacoes
        {
            get { return myObservacoes; }
            set
            {
                myObservacoes = value;
                NotifyPropertyChanged();
            }
        }

        public Boolean GridCol_Aprovado { get; private set; }

        public DateTime? GridCol_Conflito_Emissao { get; private set; }
        public Boolean GridCol_Conflito_Aprovado { get; private set; }

        /// <summary>
        /// A conflict exists when the conflict borderô text is not blank. Only Carregar_Candidato
        /// sets that text, so a freshly loaded linked title never reports one.
        /// </summary>
        public Boolean GridCol_Em_Conflito { get { return !String.IsNullOrWhiteSpace(GridCol_Conflito_Bordero); } }
        public String GridCol_Conflito
        {
            get
            {
                if (!GridCol_Em_Conflito)
                    return String.Empty;

                // A missing emission date becomes the fallback text instead of a formatted date.
                String sEmissao = GridCol_Conflito_Emissao.HasValue ? GridCol_Conflito_Emissao.Value.ToString("dd/MM/yyyy") : "data desconhecida";

                // An approved conflict gets the duplicate-payment warning; any other conflict gets
                // the awaiting-approval text.
                if (GridCol_Conflito_Aprovado)
                    return "ATENÇÃO: este título já está APROVADO PARA PAGAMENTO no Borderô " + GridCol_Conflito_Bordero
                         + ", emitido em " + sEmissao + ". Incluí-lo aqui pode gerar pagamento em duplicidade.";

                return "ATENÇÃO: este título já consta no Borderô " + GridCol_Conflito_Bordero
                     + ", emitido em " + sEmissao + ", aguardando aprovação.";
            }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// CallerMemberName fills in the calling property's name, e.g. "GridCol_Observacoes" when
        /// called from that setter.
        /// </summary>
        void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Holds the columns common to both load paths. Convert.ToDateTime and Convert.ToDecimal
        /// throw if those columns hold DBNull.
        /// </summary>
        private void _Carregar_Titulo(DataRow dr)
        {
            GridCol_Pkey = dr["GridCol_Pkey"].ToString().Trim();
            GridCol_Documento = dr["GridCol_Documento"].ToString();
            GridCol_Vencimento = Convert.ToDateTime(dr["GridCol_Vencimento"]);
            GridCol_Beneficiario = dr["GridCol_Beneficiario"].ToString();
            GridCol_Valor_Liquido = Convert.ToDecimal(dr["GridCol_Valor_Liquido"]);
        }

        /// <summary>Título que ainda não está no borderô.</summary>
        public void Carregar_Candidato(DataRow dr)
        {
            _Carregar_Titulo(dr);

            // A candidate has no link row yet, so its link ID is 0 and it is not approved.
            GridCol_Brti_ID = 0;
            GridCol_Aprovado = false;

            GridCol_Conflito_Bordero = dr["GridCol_Conflito_Bordero"].ToString().Trim();
            // A null conflict emission date is kept as null, so GridCol_Conflito shows the
            // fallback text.
            if (dr["GridCol_Conflito_Emissao"] != DBNull.Value)
                GridCol_Conflito_Emissao = Convert.ToDateTime(dr["GridCol_Conflito_Emissao"]);
            else
                GridCol_Conflito_Emissao = null;
            GridCol_Conflito_Aprovado = Convert.ToBoolean(dr["GridCol_Conflito_Aprovado"]);

            //Por padrão o título já entra pelo valor líquido.
            GridCol_Valor_Liberado = GridCol_Valor_Liquido;
        }

        /// <summary>Título que já faz parte do borderô.</summary>
        public void Carregar_Vinculado(DataRow dr)
        {
            _Carregar_Titulo(dr);

            // Conflict fields are not read here; they keep whatever values this instance already
            // had.
            GridCol_Brti_ID = Convert.ToInt32(dr["GridCol_Brti_ID"]);
            GridCol_Emissao = Convert.ToDateTime(dr["GridCol_Emissao"]);
            GridCol_Conta_Fluxo = dr["GridCol_Conta_Fluxo"].ToString();
            GridCol_Valor_Liberado = Convert.ToDecimal(dr["GridCol_Valor_Liberado"]);
            GridCol_Observacoes = dr["GridCol_Observacoes"].ToString();
            GridCol_Aprovado = Convert.ToBoolean(dr["GridCol_Aprovado"]);
        }

        /// <summary>
        /// Returns the error instead of throwing; null means the value is accepted. The allowed
        /// range is 0 up to the net value, inclusive. With a net value of 100.00, 100.00 passes and
        /// 100.01 fails; 0 passes here, although Validar_Selecao later rejects it.
        /// </summary>
        public Exception Validar_Valor_Liberado(Decimal dValor_Liberado)
        {
            if (dValor_Liberado < Decimal.Zero)
                return new MensagemInformativa_Exception("Valor inválido.");

            if (dValor_Liberado > GridCol_Valor_Liquido)
                return new MensagemInformativa_Exception("O valor a liquidar não pode superar o valor líquido do título.");

            return null;
        }

        public Exception Validar_Selecao()
        {
            // A zero or negative released amount blocks the selection, and the message names the
            // document so the user can find it.
            if (GridCol_Valor_Liberado <= Decimal.Zero)
                return new MensagemInformativa_Exception("O título " + GridCol_Documento + " não tem valor a pagar definido no borderô. Desmarque-o para seguir.");

            return null;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
