/*
 * Shows, read-only, the electronic invoice events and cancellation data of one own-issued invoice.
 * Carregar fills the cancellation boxes from the invoice's NFe_Gravado object. It then runs a
 * stored procedure keyed by the invoice ID to bind the event grid, and finally shows the
 * correction text of the focused row. After that, every focus change in the grid refreshes that
 * text through Exibir_Correcao. The ribbon buttons and the two simple buttons are all created
 * disabled.
 */
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using Ext = BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNota_Fiscal_Propria_NFe_Eventos : XtraUserControl
    {
        /// <summary>
        /// Day, month, four-digit year and 24-hour time with seconds, for the two cancellation date
        /// boxes; the grid's Data Registro column uses its own format without seconds.
        /// </summary>
        private const string cntFormato_Data_Hora = "dd/MM/yyyy HH:mm:ss";

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Nova_CCe;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Imprimir_CCe;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Novo_Cancelamento;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cancelar_Solicitacao;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private TextEdit textEdit_Cancelamento_Solicitado;
        private DevExpress.XtraGrid.GridControl gridControl_Eventos;
        private GridView gridView_Eventos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Evento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Registro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao_Evento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Status;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Protocolo;
        /// <summary>
        /// Never made visible; Exibir_Correcao reads its value from the focused row into the memo
        /// under the grid.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Correcao;
        private MemoEdit memoEdit_Correcao;
        private TextEdit textEdit_Cancelamento_XML;
        private SimpleButton simpleButton_Salvar_XML_Cancelamento;
        private TextEdit textEdit_Cancelamento_Protocolo;
        private TextEdit textEdit_Cancelamento_Data;
        private SimpleButton simpleButton_Copiar_Protocolo_Cancelamento;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Cancelamento_Solicitado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cancelamento_Solicitado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Eventos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Correcao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Cancelamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cancelamento_XML;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Salvar_XML_Cancelamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cancelamento_Protocolo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cancelamento_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Copiar_Protocolo_Cancelamento;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Cancelamento;
        /// <summary>
        /// Never assigned in InitializeComponent, so Dispose skips it while it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public uscNota_Fiscal_Propria_NFe_Eventos()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it uses gridView_Eventos, which is created
            // there.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            gridView_Eventos.CALTARIX_Ajustar_UI(new Ext.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
            });

            // Keeps the memo in step with the row the user moves to.
            gridView_Eventos.FocusedRowChanged += (s, e) => Exibir_Correcao();
        }

        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            // Read without a null check, so the invoice must carry a loaded NFe_Gravado.
            clsNota_Fiscal_Propria_NFe_Gravado objNFe_Gravado = objNota_Fiscal_Propria.NFe_Gravado;

            // An unset request date (DateTime.MinValue) shows as an empty box.
            textEdit_Cancelamento_Solicitado.Text = Formatar_Data(objNFe_Gravado.Cancelamento_Solicitado_Data);
            // The file name shows only when the attached flag is set; otherwise the box is blank
            // whatever the name holds.
            textEdit_Cancelamento_XML.Text = objNFe_Gravado.Cancelamento_XML_Anexado ? objNFe_Gravado.Cancelamento_XML_Arquivo : String.Empty;
            textEdit_Cancelamento_Protocolo.Text = objNFe_Gravado.Cancelamento_Protocolo;
            textEdit_Cancelamento_Data.Text = Formatar_Data(objNFe_Gravado.Cancelamento_Data);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // If the call throws, the exception reaches the caller after the finally block. The
            // cancellation boxes are already filled, but the grid keeps its previous data.
            try
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_uscNota_Fiscal_Propria_NFe_Eventos_Atualizar_Grid");
                objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota_Fiscal_Propria.ID, false);
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // Cells fill only where the table's column names match the GridCol_ field names of
                // the grid columns.
                gridControl_Eventos.DataSource = objSP.Retorno_DataSet.Tables[0];
            }
            finally
            {
                if (objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            // Refreshes the memo for the row focused after rebinding; on an empty table the handle
            // is negative and the memo is cleared.
            Exibir_Correcao();
        }

        private void Exibir_Correcao()
        {
            // A negative handle means no data row is focused. Convert.ToString turns a DBNull cell
            // into an empty string.
            if (gridView_Eventos.FocusedRowHandle < 0)
                memoEdit_Correcao.Text = String.Empty;
            else
                memoEdit_Correcao.Text = Convert.ToString(gridView_Eventos.GetFocusedRowCellValue(gridColumn_Correcao));
        }

        private string Formatar_Data(DateTime dtData)
        {
            // DateTime.MinValue stands for "no date" and becomes empty text; any other value uses
            // cntFormato_Data_Hora.
            return dtData == DateTime.MinValue ? String.Empty : dtData.ToString(cntFormato_Data_Hora);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 57-pixel ribbon sits on top and the layout control fills the rest from y=57. The
        /// layout stacks the request-date row, the event grid, the correction memo, and the
        /// obsolete cancellation group.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Nova_CCe = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Imprimir_CCe = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Novo_Cancelamento = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Cancelar_Solicitacao = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            textEdit_Cancelamento_Solicitado = new TextEdit();
            gridControl_Eventos = new DevExpress.XtraGrid.GridControl();
            gridView_Eventos = new GridView();
            gridColumn_Tipo_Evento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Data_Registro = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Descricao_Evento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Status = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Protocolo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Correcao = new DevExpress.XtraGrid.Columns.GridColumn();
            memoEdit_Correcao = new MemoEdit();
            textEdit_Cancelamento_XML = new TextEdit();
            simpleButton_Salvar_XML_Cancelamento = new SimpleButton();
            textEdit_Cancelamento_Protocolo = new TextEdit();
            textEdit_Cancelamento_Data = new TextEdit();
            simpleButton_Copiar_Protocolo_Cancelamento = new SimpleButton();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem_Cancelamento_Solicitado = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Cancelamento_Solicitado = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Eventos = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Correcao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Cancelamento = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Cancelamento_XML = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Salvar_XML_Cancelamento = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Cancelamento_Protocolo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Cancelamento_Data = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Copiar_Protocolo_Cancelamento = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Cancelamento = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Cancelamento_Solicitado.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Eventos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Eventos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Correcao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Cancelamento_XML.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Cancelamento_Protocolo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Cancelamento_Data.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Cancelamento_Solicitado).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cancelamento_Solicitado).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Eventos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Correcao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Cancelamento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cancelamento_XML).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Salvar_XML_Cancelamento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cancelamento_Protocolo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cancelamento_Data).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Copiar_Protocolo_Cancelamento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Cancelamento).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(textEdit_Cancelamento_Solicitado);
            layoutControl1.Controls.Add(gridControl_Eventos);
            layoutControl1.Controls.Add(memoEdit_Correcao);
            layoutControl1.Controls.Add(textEdit_Cancelamento_XML);
            layoutControl1.Controls.Add(simpleButton_Salvar_XML_Cancelamento);
            layoutControl1.Controls.Add(textEdit_Cancelamento_Protocolo);
            layoutControl1.Controls.Add(textEdit_Cancelamento_Data);
            layoutControl1.Controls.Add(simpleButton_Copiar_Protocolo_Cancelamento);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 57);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(980, 359);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Cancelamento_Solicitado
            // 
            textEdit_Cancelamento_Solicitado.Location = new Point(582, 2);
            textEdit_Cancelamento_Solicitado.Name = "textEdit_Cancelamento_Solicitado";
            textEdit_Cancelamento_Solicitado.Properties.ReadOnly = true;
            textEdit_Cancelamento_Solicitado.Size = new Size(396, 20);
            textEdit_Cancelamento_Solicitado.StyleController = layoutControl1;
            textEdit_Cancelamento_Solicitado.TabIndex = 4;
            textEdit_Cancelamento_Solicitado.TabStop = false;
            // 
            // gridControl_Eventos
            // 
            gridControl_Eventos.Location = new Point(2, 26);
            gridControl_Eventos.MainView = gridView_Eventos;
            gridControl_Eventos.Name = "gridControl_Eventos";
            gridControl_Eventos.Size = new Size(976, 166);
            gridControl_Eventos.TabIndex = 5;
            gridControl_Eventos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Eventos });
            // 
            // gridView_Eventos
            // 
            gridView_Eventos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gridColumn_Tipo_Evento,
                gridColumn_Data_Registro,
                gridColumn_Descricao_Evento,
                gridColumn_Status,
                gridColumn_Protocolo,
                gridColumn_Correcao });
            gridView_Eventos.GridControl = gridControl_Eventos;
            gridView_Eventos.Name = "gridView_Eventos";
            // 
            // gridColumn_Tipo_Evento
            // 
            gridColumn_Tipo_Evento.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Tipo_Evento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Tipo_Evento.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Tipo_Evento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Tipo_Evento.Caption = "Tipo Evento";
            gridColumn_Tipo_Evento.FieldName = "GridCol_Tipo_Evento";
            gridColumn_Tipo_Evento.Name = "gridColumn_Tipo_Evento";
            gridColumn_Tipo_Evento.Visible = true;
            gridColumn_Tipo_Evento.VisibleIndex = 0;
            gridColumn_Tipo_Evento.Width = 140;
            // 
            // gridColumn_Data_Registro
            // 
            gridColumn_Data_Registro.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Data_Registro.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data_Registro.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Data_Registro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data_Registro.Caption = "Data Registro";
            gridColumn_Data_Registro.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn_Data_Registro.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Data_Registro.FieldName = "GridCol_Data_Registro";
            gridColumn_Data_Registro.Name = "gridColumn_Data_Registro";
            gridColumn_Data_Registro.Visible = true;
            gridColumn_Data_Registro.VisibleIndex = 1;
            gridColumn_Data_Registro.Width = 130;
            // 
            // gridColumn_Descricao_Evento
            // 
            gridColumn_Descricao_Evento.Caption = "Descrição Evento";
            gridColumn_Descricao_Evento.FieldName = "GridCol_Descricao_Evento";
            gridColumn_Descricao_Evento.Name = "gridColumn_Descricao_Evento";
            gridColumn_Descricao_Evento.Visible = true;
            gridColumn_Descricao_Evento.VisibleIndex = 2;
            gridColumn_Descricao_Evento.Width = 190;
            // 
            // gridColumn_Status
            // 
            gridColumn_Status.Caption = "Status";
            gridColumn_Status.FieldName = "GridCol_Status";
            gridColumn_Status.Name = "gridColumn_Status";
            gridColumn_Status.Visible = true;
            gridColumn_Status.VisibleIndex = 3;
            gridColumn_Status.Width = 330;
            // 
            // gridColumn_Protocolo
            // 
            gridColumn_Protocolo.Caption = "Nº Protocolo";
            gridColumn_Protocolo.FieldName = "GridCol_Protocolo";
            gridColumn_Protocolo.Name = "gridColumn_Protocolo";
            gridColumn_Protocolo.Visible = true;
            gridColumn_Protocolo.VisibleIndex = 4;
            gridColumn_Protocolo.Width = 140;
            // 
            // gridColumn_Correcao
            // 
            gridColumn_Correcao.Caption = "Correção";
            gridColumn_Correcao.FieldName = "GridCol_Correcao";
            gridColumn_Correcao.Name = "gridColumn_Correcao";
            gridColumn_Correcao.Width = 100;
            // 
            // memoEdit_Correcao
            // 
            memoEdit_Correcao.Location = new Point(2, 212);
            memoEdit_Correcao.Name = "memoEdit_Correcao";
            memoEdit_Correcao.Properties.ReadOnly = true;
            memoEdit_Correcao.Size = new Size(976, 65);
            memoEdit_Correcao.StyleController = layoutControl1;
            memoEdit_Correcao.TabIndex = 6;
            memoEdit_Correcao.TabStop = false;
            // 
            // textEdit_Cancelamento_XML
            // 
            textEdit_Cancelamento_XML.Location = new Point(7, 304);
            textEdit_Cancelamento_XML.Name = "textEdit_Cancelamento_XML";
            textEdit_Cancelamento_XML.Properties.ReadOnly = true;
            textEdit_Cancelamento_XML.Size = new Size(816, 22);
            textEdit_Cancelamento_XML.StyleController = layoutControl1;
            textEdit_Cancelamento_XML.TabIndex = 7;
            textEdit_Cancelamento_XML.TabStop = false;
            // 
            // simpleButton_Salvar_XML_Cancelamento
            // 
            simpleButton_Salvar_XML_Cancelamento.Enabled = false;
            simpleButton_Salvar_XML_Cancelamento.Location = new Point(827, 304);
            simpleButton_Salvar_XML_Cancelamento.Name = "simpleButton_Salvar_XML_Cancelamento";
            simpleButton_Salvar_XML_Cancelamento.Size = new Size(146, 22);
            simpleButton_Salvar_XML_Cancelamento.StyleController = layoutControl1;
            simpleButton_Salvar_XML_Cancelamento.TabIndex = 8;
            simpleButton_Salvar_XML_Cancelamento.Text = "Salvar Como";
            // 
            // textEdit_Cancelamento_Protocolo
            // 
            textEdit_Cancelamento_Protocolo.Location = new Point(7, 330);
            textEdit_Cancelamento_Protocolo.Name = "textEdit_Cancelamento_Protocolo";
            textEdit_Cancelamento_Protocolo.Properties.ReadOnly = true;
            textEdit_Cancelamento_Protocolo.Size = new Size(396, 22);
            textEdit_Cancelamento_Protocolo.StyleController = layoutControl1;
            textEdit_Cancelamento_Protocolo.TabIndex = 9;
            textEdit_Cancelamento_Protocolo.TabStop = false;
            // 
            // textEdit_Cancelamento_Data
            // 
            textEdit_Cancelamento_Data.Location = new Point(407, 330);
            textEdit_Cancelamento_Data.Name = "textEdit_Cancelamento_Data";
            textEdit_Cancelamento_Data.Properties.ReadOnly = true;
            textEdit_Cancelamento_Data.Size = new Size(196, 22);
            textEdit_Cancelamento_Data.StyleController = layoutControl1;
            textEdit_Cancelamento_Data.TabIndex = 10;
            textEdit_Cancelamento_Data.TabStop = false;
            // 
            // simpleButton_Copiar_Protocolo_Cancelamento
            // 
            simpleButton_Copiar_Protocolo_Cancelamento.Enabled = false;
            simpleButton_Copiar_Protocolo_Cancelamento.Location = new Point(607, 330);
            simpleButton_Copiar_Protocolo_Cancelamento.Name = "simpleButton_Copiar_Protocolo_Cancelamento";
            simpleButton_Copiar_Protocolo_Cancelamento.Size = new Size(96, 22);
            simpleButton_Copiar_Protocolo_Cancelamento.StyleController = layoutControl1;
            simpleButton_Copiar_Protocolo_Cancelamento.TabIndex = 11;
            simpleButton_Copiar_Protocolo_Cancelamento.Text = "Copiar";
            // 
            // ribbonControl1
            // 
            ribbonControl1.AllowMinimizeRibbon = false;
            ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                ribbonControl1.ExpandCollapseItem,
                barButtonItem_Nova_CCe,
                barButtonItem_Imprimir_CCe,
                barButtonItem_Novo_Cancelamento,
                barButtonItem_Cancelar_Solicitacao });
            ribbonControl1.Location = new Point(0, 0);
            ribbonControl1.MaxItemId = 5;
            ribbonControl1.Name = "ribbonControl1";
            ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            ribbonControl1.ShowQatLocationSelector = false;
            ribbonControl1.ShowToolbarCustomizeItem = false;
            ribbonControl1.Size = new Size(980, 57);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Nova_CCe
            // 
            barButtonItem_Nova_CCe.Caption = "Nova Carta de Correção";
            barButtonItem_Nova_CCe.Enabled = false;
            barButtonItem_Nova_CCe.Id = 1;
            barButtonItem_Nova_CCe.Name = "barButtonItem_Nova_CCe";
            // 
            // barButtonItem_Imprimir_CCe
            // 
            barButtonItem_Imprimir_CCe.Caption = "Imprimir CC-e";
            barButtonItem_Imprimir_CCe.Enabled = false;
            barButtonItem_Imprimir_CCe.Id = 2;
            barButtonItem_Imprimir_CCe.Name = "barButtonItem_Imprimir_CCe";
            // 
            // barButtonItem_Novo_Cancelamento
            // 
            barButtonItem_Novo_Cancelamento.Caption = "Novo Evento de Cancelamento";
            barButtonItem_Novo_Cancelamento.Enabled = false;
            barButtonItem_Novo_Cancelamento.Id = 3;
            barButtonItem_Novo_Cancelamento.Name = "barButtonItem_Novo_Cancelamento";
            // 
            // barButtonItem_Cancelar_Solicitacao
            // 
            barButtonItem_Cancelar_Solicitacao.Caption = "Cancelar Solicitação";
            barButtonItem_Cancelar_Solicitacao.Enabled = false;
            barButtonItem_Cancelar_Solicitacao.Id = 4;
            barButtonItem_Cancelar_Solicitacao.Name = "barButtonItem_Cancelar_Solicitacao";
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                ribbonPageGroup1,
                ribbonPageGroup2,
                ribbonPageGroup3 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Nova_CCe);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Imprimir_CCe);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            ribbonPageGroup2.ItemLinks.Add(barButtonItem_Novo_Cancelamento);
            ribbonPageGroup2.Name = "ribbonPageGroup2";
            ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // ribbonPageGroup3
            // 
            ribbonPageGroup3.ItemLinks.Add(barButtonItem_Cancelar_Solicitacao);
            ribbonPageGroup3.Name = "ribbonPageGroup3";
            ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                emptySpaceItem_Cancelamento_Solicitado,
                layoutControlItem_Cancelamento_Solicitado,
                layoutControlItem_Eventos,
                layoutControlItem_Correcao,
                layoutControlGroup_Cancelamento });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(980, 359);
            Root.TextVisible = false;
            // 
            // emptySpaceItem_Cancelamento_Solicitado
            // 
            emptySpaceItem_Cancelamento_Solicitado.Location = new Point(0, 0);
            emptySpaceItem_Cancelamento_Solicitado.Name = "emptySpaceItem_Cancelamento_Solicitado";
            emptySpaceItem_Cancelamento_Solicitado.Size = new Size(580, 24);
            // 
            // layoutControlItem_Cancelamento_Solicitado
            // 
            layoutControlItem_Cancelamento_Solicitado.Control = textEdit_Cancelamento_Solicitado;
            layoutControlItem_Cancelamento_Solicitado.Location = new Point(580, 0);
            layoutControlItem_Cancelamento_Solicitado.Name = "layoutControlItem_Cancelamento_Solicitado";
            layoutControlItem_Cancelamento_Solicitado.Size = new Size(400, 24);
            layoutControlItem_Cancelamento_Solicitado.Text = "Cancelamento Solicitado pelo Usuário em:";
            // 
            // layoutControlItem_Eventos
            // 
            layoutControlItem_Eventos.Control = gridControl_Eventos;
            layoutControlItem_Eventos.Location = new Point(0, 24);
            layoutControlItem_Eventos.Name = "layoutControlItem_Eventos";
            layoutControlItem_Eventos.Size = new Size(980, 170);
            layoutControlItem_Eventos.TextSize = new Size(0, 0);
            layoutControlItem_Eventos.TextVisible = false;
            // 
            // layoutControlItem_Correcao
            // 
            layoutControlItem_Correcao.Control = memoEdit_Correcao;
            layoutControlItem_Correcao.Location = new Point(0, 194);
            layoutControlItem_Correcao.Name = "layoutControlItem_Correcao";
            layoutControlItem_Correcao.Size = new Size(980, 85);
            layoutControlItem_Correcao.Text = "Texto da Correção do Evento Selecionado:";
            layoutControlItem_Correcao.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // layoutControlGroup_Cancelamento
            // 
            layoutControlGroup_Cancelamento.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            layoutControlGroup_Cancelamento.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup_Cancelamento.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem_Cancelamento_XML,
                layoutControlItem_Salvar_XML_Cancelamento,
                layoutControlItem_Cancelamento_Protocolo,
                layoutControlItem_Cancelamento_Data,
                layoutControlItem_Copiar_Protocolo_Cancelamento,
                emptySpaceItem_Cancelamento });
            layoutControlGroup_Cancelamento.Location = new Point(0, 279);
            layoutControlGroup_Cancelamento.Name = "layoutControlGroup_Cancelamento";
            layoutControlGroup_Cancelamento.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup_Cancelamento.Size = new Size(980, 80);
            layoutControlGroup_Cancelamento.Text = "Cancelamento da NF-e (OBSOLETO - Método anterior ao cancelamento por evento)";
            // 
            // layoutControlItem_Cancelamento_XML
            // 
            layoutControlItem_Cancelamento_XML.Control = textEdit_Cancelamento_XML;
            layoutControlItem_Cancelamento_XML.Location = new Point(0, 0);
            layoutControlItem_Cancelamento_XML.Name = "layoutControlItem_Cancelamento_XML";
            layoutControlItem_Cancelamento_XML.Size = new Size(820, 26);
            layoutControlItem_Cancelamento_XML.Text = "XML Cancelamento:";
            // 
            // layoutControlItem_Salvar_XML_Cancelamento
            // 
            layoutControlItem_Salvar_XML_Cancelamento.Control = simpleButton_Salvar_XML_Cancelamento;
            layoutControlItem_Salvar_XML_Cancelamento.Location = new Point(820, 0);
            layoutControlItem_Salvar_XML_Cancelamento.MaxSize = new Size(150, 26);
            layoutControlItem_Salvar_XML_Cancelamento.MinSize = new Size(150, 26);
            layoutControlItem_Salvar_XML_Cancelamento.Name = "layoutControlItem_Salvar_XML_Cancelamento";
            layoutControlItem_Salvar_XML_Cancelamento.Size = new Size(150, 26);
            layoutControlItem_Salvar_XML_Cancelamento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Salvar_XML_Cancelamento.TextSize = new Size(0, 0);
            layoutControlItem_Salvar_XML_Cancelamento.TextVisible = false;
            // 
            // layoutControlItem_Cancelamento_Protocolo
            // 
            layoutControlItem_Cancelamento_Protocolo.Control = textEdit_Cancelamento_Protocolo;
            layoutControlItem_Cancelamento_Protocolo.Location = new Point(0, 26);
            layoutControlItem_Cancelamento_Protocolo.Name = "layoutControlItem_Cancelamento_Protocolo";
            layoutControlItem_Cancelamento_Protocolo.Size = new Size(400, 26);
            layoutControlItem_Cancelamento_Protocolo.Text = "Nº Protocolo SEFAZ:";
            // 
            // layoutControlItem_Cancelamento_Data
            // 
            layoutControlItem_Cancelamento_Data.Control = textEdit_Cancelamento_Data;
            layoutControlItem_Cancelamento_Data.Location = new Point(400, 26);
            layoutControlItem_Cancelamento_Data.Name = "layoutControlItem_Cancelamento_Data";
            layoutControlItem_Cancelamento_Data.Size = new Size(200, 26);
            layoutControlItem_Cancelamento_Data.TextSize = new Size(0, 0);
            layoutControlItem_Cancelamento_Data.TextVisible = false;
            // 
            // layoutControlItem_Copiar_Protocolo_Cancelamento
            // 
            layoutControlItem_Copiar_Protocolo_Cancelamento.Control = simpleButton_Copiar_Protocolo_Cancelamento;
            layoutControlItem_Copiar_Protocolo_Cancelamento.Location = new Point(600, 26);
            layoutControlItem_Copiar_Protocolo_Cancelamento.MaxSize = new Size(100, 26);
            layoutControlItem_Copiar_Protocolo_Cancelamento.MinSize = new Size(100, 26);
            layoutControlItem_Copiar_Protocolo_Cancelamento.Name = "layoutControlItem_Copiar_Protocolo_Cancelamento";
            layoutControlItem_Copiar_Protocolo_Cancelamento.Size = new Size(100, 26);
            layoutControlItem_Copiar_Protocolo_Cancelamento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Copiar_Protocolo_Cancelamento.TextSize = new Size(0, 0);
            layoutControlItem_Copiar_Protocolo_Cancelamento.TextVisible = false;
            // 
            // emptySpaceItem_Cancelamento
            // 
            emptySpaceItem_Cancelamento.Location = new Point(700, 26);
            emptySpaceItem_Cancelamento.Name = "emptySpaceItem_Cancelamento";
            emptySpaceItem_Cancelamento.Size = new Size(270, 26);
            // 
            // uscNota_Fiscal_Propria_NFe_Eventos
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Controls.Add(ribbonControl1);
            Name = "uscNota_Fiscal_Propria_NFe_Eventos";
            Size = new Size(980, 416);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_Cancelamento_Solicitado.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Eventos).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Eventos).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Correcao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Cancelamento_XML.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Cancelamento_Protocolo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Cancelamento_Data.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Cancelamento_Solicitado).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cancelamento_Solicitado).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Eventos).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Correcao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Cancelamento).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cancelamento_XML).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Salvar_XML_Cancelamento).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cancelamento_Protocolo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cancelamento_Data).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Copiar_Protocolo_Cancelamento).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Cancelamento).EndInit();
            ResumeLayout(false);
        }
    }
}
