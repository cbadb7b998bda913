/*
 * A billing panel for including an own invoice: it embeds a duplicates editor, a chart-of-accounts
 * lookup and an invoice-observation box, and raises Cobranca_Alterada when any of them change.
 * Carregar binds the invoice and fills the controls while myCarregando mutes every handler. After
 * that, account picks are written to the invoice at once, but the observation is only copied out
 * by Atualizar_Objeto.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using BriveVan.Vendas.Fluxo_Vendas;
using BriveVan.Negocios.Faturamento;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    public partial class uscNota_Fiscal_Propria_Inclusao_Cobranca : DevExpress.XtraEditors.XtraUserControl
    {
        private Nota_Fiscal_Propria_Inclusao myNota;
        /// <summary>
        /// True while Carregar or Atualizar set controls, so changes made by code raise no
        /// Cobranca_Alterada.
        /// </summary>
        private bool myCarregando;
        private uscVenda_Duplicatas myUscDuplicatas = new uscVenda_Duplicatas();

        public event System.EventHandler Cobranca_Alterada;

        public uscNota_Fiscal_Propria_Inclusao_Cobranca()
        {
            InitializeComponent();

            myUscDuplicatas.Dock = DockStyle.Fill;
            panelControl_Duplicatas.Controls.Add(myUscDuplicatas);

            // With the right-docked panel hidden, the fill-docked duplicates panel takes its
            // width.
            panelControl_Endereco.Visible = false;

            textEdit_Observacoes_Fatura.Properties.MaxLength = 60;

            myUscDuplicatas.CALTARIX_Duplicatas_Alteradas += (s, e) => Avisar();

            caltarixFiltro_Plano_Contas.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                // Edits before Carregar are ignored, since there is no invoice to write to.
                if (myCarregando || myNota == null) return;
                // A cleared selection stores an empty string, not null.
                myNota.Cobranca.Plano_Contas = (caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa?.ID ?? string.Empty).Trim();
                Avisar();
            };

            textEdit_Observacoes_Fatura.EditValueChanged += (s, e) =>
            {
                // The text is not stored here; only Atualizar_Objeto copies it out.
                if (!myCarregando) Avisar();
            };
        }

        private void Avisar()
        {
            if (myCarregando) return;
            Cobranca_Alterada?.Invoke(this, EventArgs.Empty);
        }

        public void Carregar(Nota_Fiscal_Propria_Inclusao objNota, global::CALTARIX.ConexaoSqlClient objConexao)
        {
            myCarregando = true;
            try
            {
                myNota = objNota;

                caltarixFiltro_Plano_Contas.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Plano_Contas.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar_e_Receber);

                string iStr_Plano = (objNota.Cobranca.Plano_Contas ?? string.Empty).Trim();
                // A blank stored account leaves the lookup without a selection.
                if (!string.IsNullOrWhiteSpace(iStr_Plano))
                {
                    caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(null) { ID = iStr_Plano };
                }

                textEdit_Observacoes_Fatura.Text = objNota.Dados.Observacoes_Fatura ?? string.Empty;

                myUscDuplicatas.Carregar(objNota, true);
            }
            finally { myCarregando = false; }
        }

        public void Atualizar()
        {
            if (myNota == null) return;
            myCarregando = true;
            try
            {
                myUscDuplicatas.Atualizar();
            }
            finally { myCarregando = false; }
        }

        public void Atualizar_Objeto(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            // The 60-character limit set in the constructor bounds this value.
            objNota_Fiscal_Propria.Observacoes_Fatura = (textEdit_Observacoes_Fatura.Text ?? string.Empty).Trim();
        }
    }
}
