/*
 * A user control that shows a receivable title's CNAB remittance and return history in a read-only
 * grid and opens a detail dialog for a chosen entry. Carregar opens a database connection, has the
 * history business object load the entries by the title key, closes the connection, then binds the
 * entries to the grid and updates the button state and the group caption. Detalhar runs from the
 * ribbon button or from a double-click on a row, and opens the detail form for the focused entry.
 * Until Carregar succeeds the grid has no rows, so Detalhar only shows a prompt.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using CALTARIX;
using BriveVan.Financeiro.CNAB;
using BriveVan.Negocios.Financeiro.CNAB;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber
{
    public class uscTitulo_Receber_Cobranca_CNAB : XtraUserControl
    {
        /// <summary>
        /// Caption prefix that Carregar combines with either the entry count or the not-sent text.
        /// </summary>
        private const string cntTitulo_Grupo = "Remessas e Retornos (CNAB)";
        private DevExpress.XtraEditors.GroupControl groupControl_CNAB;
        private DevExpress.XtraGrid.GridControl gridControl_CNAB;
        private GridView gridView_CNAB;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Sequencial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Retorno_Banco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ocorrencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Pagamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Pago;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Juros;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Multa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo_Banco;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_CNAB;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhes_Arquivo;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_CNAB;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_CNAB;
        private System.ComponentModel.IContainer components = null;

        public uscTitulo_Receber_Cobranca_CNAB()
        {
            InitializeComponent();

            this.barButtonItem_Detalhes_Arquivo.ItemClick += (s, e) => Detalhar();
            // The mouse position is in screen coordinates, so it is converted to grid client
            // coordinates before the hit test; double-clicks on headers or on empty space are
            // ignored.
            this.gridView_CNAB.DoubleClick += (s, e) =>
            {
                GridHitInfo vHit = gridView_CNAB.CalcHitInfo(this.gridControl_CNAB.PointToClient(Control.MousePosition));
                if (vHit.InRow) Detalhar();
            };
        }

        /// <summary>
        /// Carrega o histórico de remessas e retornos CNAB do título tendo em vista a chave primária
        /// </summary>
        /// <param name="sTore_Pkey">PKey do título</param>
        public Exception Carregar(string sTore_Pkey)
        {
            // Declared outside the try so that the finally block and the binding after it can
            // reach them.
            Negocios.Financeiro.CNAB.Historico_CNAB_Titulo vHistorico = null;
            ConexaoSqlClient vConexao = null;
            Exception vErro = null;
            try
            {
                vConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                vHistorico = new Negocios.Financeiro.CNAB.Historico_CNAB_Titulo(Util.Sessao.Sessao_Atual, vConexao);
                // The business object returns its error instead of throwing it, so returned and
                // thrown errors both end up in vErro.
                vErro = vHistorico.Carregar(sTore_Pkey);
            }
            catch (Exception e)
            {
                vErro = e;
            }
            finally
            {
                // Runs on success and on failure, and closes the connection only if it was opened.
                if (vConexao != null && vConexao.Estado_Conexao == ConnectionState.Open) vConexao.Fechar();
            }
            // On error the grid, button and caption keep what they showed before.
            if (vErro != null) return vErro;

            gridControl_CNAB.DataSource = vHistorico.Itens;
            // With three entries the button is enabled and the caption reads "Remessas e Retornos
            // (CNAB): 3"; with none the button is disabled.
            this.barButtonItem_Detalhes_Arquivo.Enabled = vHistorico.Itens.Count > 0;
            this.groupControl_CNAB.Text = vHistorico.Itens.Count > 0
                ? string.Format("{0}: {1}", cntTitulo_Grupo, vHistorico.Itens.Count)
                : string.Format("{0}: este título não foi enviado em remessa", cntTitulo_Grupo);
            return null;
        }

        /// <summary>
        /// Detalha o arquivo de remessa ou retorno que gerou a movimentação selecionada
        /// </summary>
        private void Detalhar()
        {
            // The as cast yields null when no row is focused, so that case falls into the prompt
            // below.
            Negocios.Financeiro.CNAB.Historico_CNAB_Titulo.Item vItem = gridView_CNAB.GetFocusedRow() as Negocios.Financeiro.CNAB.Historico_CNAB_Titulo.Item;
            if (vItem == null)
            {
                Util.Mensagem.Exibir_Informacao("Escolha na lista o arquivo a detalhar.");
                return;
            }

            // The dialog opens for the remittance ID of the selected entry; the using block
            // disposes the form once the modal dialog closes.
            using (frmArquivo_CNAB_Detalhe vFormulario = new frmArquivo_CNAB_Detalhe(vItem.Remessa_ID))
            {
                vFormulario.ShowDialog(this.FindForm());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscTitulo_Receber_Cobranca_CNAB));
            this.groupControl_CNAB = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_CNAB = new DevExpress.XtraGrid.GridControl();
            this.gridView_CNAB = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Sequencial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Retorno_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ocorrencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Pagamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Pago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Juros = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Multa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribbonControl_CNAB = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Detalhes_Arquivo = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_CNAB = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_CNAB = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_CNAB)).BeginInit();
            this.groupControl_CNAB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_CNAB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_CNAB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_CNAB)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl_CNAB
            // 
            this.groupControl_CNAB.Controls.Add(this.gridControl_CNAB);
            this.groupControl_CNAB.Controls.Add(this.ribbonControl_CNAB);
            this.groupControl_CNAB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_CNAB.Location = new System.Drawing.Point(0, 0);
            this.groupControl_CNAB.Name = "groupControl_CNAB";
            this.groupControl_CNAB.Size = new System.Drawing.Size(900, 300);
            this.groupControl_CNAB.TabIndex = 0;
            this.groupControl_CNAB.Text = "Remessas e Retornos (CNAB)";
            // 
            // gridControl_CNAB
            // 
            this.gridControl_CNAB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_CNAB.Location = new System.Drawing.Point(2, 80);
            this.gridControl_CNAB.MainView = this.gridView_CNAB;
            this.gridControl_CNAB.MenuManager = this.ribbonControl_CNAB;
            this.gridControl_CNAB.Name = "gridControl_CNAB";
            this.gridControl_CNAB.Size = new System.Drawing.Size(896, 218);
            this.gridControl_CNAB.TabIndex = 1;
            this.gridControl_CNAB.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_CNAB});
            // 
            // gridView_CNAB
            // 
            this.gridView_CNAB.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Data,
            this.gridColumn_Tipo,
            this.gridColumn_Conta,
            this.gridColumn_Sequencial,
            this.gridColumn_Valor,
            this.gridColumn_Retorno_Banco,
            this.gridColumn_Ocorrencia,
            this.gridColumn_Data_Pagamento,
            this.gridColumn_Valor_Pago,
            this.gridColumn_Juros,
            this.gridColumn_Multa,
            this.gridColumn_Codigo_Banco});
            this.gridView_CNAB.GridControl = this.gridControl_CNAB;
            this.gridView_CNAB.Name = "gridView_CNAB";
            this.gridView_CNAB.OptionsBehavior.Editable = false;
            this.gridView_CNAB.OptionsView.ColumnAutoWidth = false;
            this.gridView_CNAB.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Data
            // 
            this.gridColumn_Data.Caption = "Data";
            this.gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data.FieldName = "GridCol_Data";
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 0;
            this.gridColumn_Data.Width = 110;
            // 
            // gridColumn_Tipo
            // 
            this.gridColumn_Tipo.Caption = "Tipo";
            this.gridColumn_Tipo.FieldName = "GridCol_Tipo";
            this.gridColumn_Tipo.Name = "gridColumn_Tipo";
            this.gridColumn_Tipo.Visible = true;
            this.gridColumn_Tipo.VisibleIndex = 1;
            this.gridColumn_Tipo.Width = 65;
            // 
            // gridColumn_Conta
            // 
            this.gridColumn_Conta.Caption = "Conta";
            this.gridColumn_Conta.FieldName = "GridCol_Conta";
            this.gridColumn_Conta.Name = "gridColumn_Conta";
            this.gridColumn_Conta.Visible = true;
            this.gridColumn_Conta.VisibleIndex = 2;
            this.gridColumn_Conta.Width = 250;
            // 
            // gridColumn_Sequencial
            // 
            this.gridColumn_Sequencial.Caption = "Sequencial";
            this.gridColumn_Sequencial.FieldName = "GridCol_Sequencial";
            this.gridColumn_Sequencial.Name = "gridColumn_Sequencial";
            this.gridColumn_Sequencial.Visible = true;
            this.gridColumn_Sequencial.VisibleIndex = 3;
            this.gridColumn_Sequencial.Width = 80;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 4;
            this.gridColumn_Valor.Width = 90;
            // 
            // gridColumn_Retorno_Banco
            // 
            this.gridColumn_Retorno_Banco.Caption = "Retorno do Banco";
            this.gridColumn_Retorno_Banco.FieldName = "GridCol_Retorno_Banco";
            this.gridColumn_Retorno_Banco.Name = "gridColumn_Retorno_Banco";
            this.gridColumn_Retorno_Banco.Visible = true;
            this.gridColumn_Retorno_Banco.VisibleIndex = 5;
            this.gridColumn_Retorno_Banco.Width = 220;
            // 
            // gridColumn_Ocorrencia
            // 
            this.gridColumn_Ocorrencia.Caption = "Ocorrência";
            this.gridColumn_Ocorrencia.FieldName = "GridCol_Ocorrencia";
            this.gridColumn_Ocorrencia.Name = "gridColumn_Ocorrencia";
            this.gridColumn_Ocorrencia.Visible = true;
            this.gridColumn_Ocorrencia.VisibleIndex = 6;
            this.gridColumn_Ocorrencia.Width = 200;
            // 
            // gridColumn_Data_Pagamento
            // 
            this.gridColumn_Data_Pagamento.Caption = "Data Pagto.";
            this.gridColumn_Data_Pagamento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Data_Pagamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Pagamento.FieldName = "GridCol_Data_Pagamento";
            this.gridColumn_Data_Pagamento.Name = "gridColumn_Data_Pagamento";
            this.gridColumn_Data_Pagamento.Visible = true;
            this.gridColumn_Data_Pagamento.VisibleIndex = 7;
            this.gridColumn_Data_Pagamento.Width = 80;
            // 
            // gridColumn_Valor_Pago
            // 
            this.gridColumn_Valor_Pago.Caption = "Valor Pago";
            this.gridColumn_Valor_Pago.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor_Pago.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Pago.FieldName = "GridCol_Valor_Pago";
            this.gridColumn_Valor_Pago.Name = "gridColumn_Valor_Pago";
            this.gridColumn_Valor_Pago.Visible = true;
            this.gridColumn_Valor_Pago.VisibleIndex = 8;
            this.gridColumn_Valor_Pago.Width = 90;
            // 
            // gridColumn_Juros
            // 
            this.gridColumn_Juros.Caption = "Juros";
            this.gridColumn_Juros.DisplayFormat.FormatString = "N2";
            this.gridColumn_Juros.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Juros.FieldName = "GridCol_Juros";
            this.gridColumn_Juros.Name = "gridColumn_Juros";
            this.gridColumn_Juros.Visible = true;
            this.gridColumn_Juros.VisibleIndex = 9;
            this.gridColumn_Juros.Width = 75;
            // 
            // gridColumn_Multa
            // 
            this.gridColumn_Multa.Caption = "Multa";
            this.gridColumn_Multa.DisplayFormat.FormatString = "N2";
            this.gridColumn_Multa.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Multa.FieldName = "GridCol_Multa";
            this.gridColumn_Multa.Name = "gridColumn_Multa";
            this.gridColumn_Multa.Visible = true;
            this.gridColumn_Multa.VisibleIndex = 10;
            this.gridColumn_Multa.Width = 75;
            // 
            // gridColumn_Codigo_Banco
            // 
            this.gridColumn_Codigo_Banco.Caption = "Cód. no Banco";
            this.gridColumn_Codigo_Banco.FieldName = "GridCol_Codigo_Banco";
            this.gridColumn_Codigo_Banco.Name = "gridColumn_Codigo_Banco";
            this.gridColumn_Codigo_Banco.Visible = true;
            this.gridColumn_Codigo_Banco.VisibleIndex = 11;
            this.gridColumn_Codigo_Banco.Width = 130;
            // 
            // ribbonControl_CNAB
            // 
            this.ribbonControl_CNAB.AllowMinimizeRibbon = false;
            this.ribbonControl_CNAB.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_CNAB.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_CNAB.ExpandCollapseItem.Id = 0;
            this.ribbonControl_CNAB.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_CNAB.ExpandCollapseItem,
            this.barButtonItem_Detalhes_Arquivo});
            this.ribbonControl_CNAB.Location = new System.Drawing.Point(2, 23);
            this.ribbonControl_CNAB.MaxItemId = 2;
            this.ribbonControl_CNAB.Name = "ribbonControl_CNAB";
            this.ribbonControl_CNAB.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_CNAB});
            this.ribbonControl_CNAB.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_CNAB.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_CNAB.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_CNAB.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_CNAB.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_CNAB.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_CNAB.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_CNAB.ShowQatLocationSelector = false;
            this.ribbonControl_CNAB.ShowToolbarCustomizeItem = false;
            this.ribbonControl_CNAB.Size = new System.Drawing.Size(896, 57);
            this.ribbonControl_CNAB.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_CNAB.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Detalhes_Arquivo
            // 
            this.barButtonItem_Detalhes_Arquivo.Caption = "Detalhes do Arquivo";
            this.barButtonItem_Detalhes_Arquivo.Id = 1;
            this.barButtonItem_Detalhes_Arquivo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Detalhes_Arquivo.ImageOptions.SvgImage")));
            this.barButtonItem_Detalhes_Arquivo.Name = "barButtonItem_Detalhes_Arquivo";
            // 
            // ribbonPage_CNAB
            // 
            this.ribbonPage_CNAB.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_CNAB});
            this.ribbonPage_CNAB.Name = "ribbonPage_CNAB";
            this.ribbonPage_CNAB.Text = "Principal";
            // 
            // ribbonPageGroup_CNAB
            // 
            this.ribbonPageGroup_CNAB.ItemLinks.Add(this.barButtonItem_Detalhes_Arquivo);
            this.ribbonPageGroup_CNAB.Name = "ribbonPageGroup_CNAB";
            this.ribbonPageGroup_CNAB.Text = "ribbonPageGroup_CNAB";
            // 
            // uscTitulo_Receber_Cobranca_CNAB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl_CNAB);
            this.Name = "uscTitulo_Receber_Cobranca_CNAB";
            this.Size = new System.Drawing.Size(900, 300);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_CNAB)).EndInit();
            this.groupControl_CNAB.ResumeLayout(false);
            this.groupControl_CNAB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_CNAB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_CNAB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_CNAB)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
