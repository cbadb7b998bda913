/*
 * Shows the fiscal series returned by sp_frmManutencao_Series_Fiscais_Atualizar_Grid in a
 * read-only grid and lets the user create, open or delete one. Nova Série and Detalhes open
 * frmSeries_Fiscal as a modal dialog, the latter after loading the focused row's seri_pkey, and
 * both reload the grid only on OK. Excluir refuses a series still referenced by own fiscal
 * documents, budgets or sales orders; otherwise it deletes the series and records an event in one
 * transaction. Every database step opens its own ConexaoSqlClient and closes it in a finally
 * block, and Atualizar_Grid is the only place the grid's data source is set.
 */
using CALTARIX;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using BriveVan.Objetos.Eventos;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BriveVan._Painel_Controle.Serie_Fiscal
{
    public partial class frmManutencao_Series_Fiscais : XtraForm
    {
        /// <summary>
        /// Designer-created controls. The grid columns bind by FieldName to the columns of the
        /// stored procedure's result table.
        /// </summary>
        private RibbonControl ribbonControl1;
        private BarButtonItem barButtonItem_Adicionar_De_ChaveAcesso;
        private BarButtonItem barButtonItem_Adicionar_Item_Avulso;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private GridControl gridControl_Serie;
        private GridView gridView_Serie;
        private BarButtonItem barButtonItem_Novo;
        private BarButtonItem barButtonItem_Detalhar;
        private GridColumn gridColumn_Situacao;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private BarButtonItem barButtonItem_Excluir;
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent has to run first, because Inicializar_Componentes and every handler
        /// wired below use the controls it creates.
        /// </summary>
        public frmManutencao_Series_Fiscais()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // The first load waits for Shown, so the data is fetched when the form appears rather
            // than while it is being constructed.
            Shown += (s, e) => Atualizar_Grid();

            // Double-click goes through the Detalhes button so both paths run the same handler.
            gridView_Serie.DoubleClick += (s, e) => barButtonItem_Detalhar.PerformClick();
            barButtonItem_Novo.ItemClick += (s, e) =>
            {
                frmSeries_Fiscal frm = new frmSeries_Fiscal();
                frm.ShowDialog(this);
                // The grid is reloaded only when the dialog confirms with OK. A cancel leaves the
                // list as it was.
                if (frm.DialogResult == DialogResult.OK) Atualizar_Grid();
            };
            barButtonItem_Detalhar.ItemClick += (s, e) =>
            {
                // A negative handle means no data row is focused, for example on an empty grid.
                if (gridView_Serie.FocusedRowHandle < 0) return;

                // seri_pkey is the field that gridColumn1 shows as ID. The value is converted to
                // text before it is passed to the dialog.
                string seri_pkey = gridView_Serie.GetFocusedRowCellValue("seri_pkey").ToString();

                frmSeries_Fiscal frm = new frmSeries_Fiscal();
                // The series is loaded before ShowDialog so the dialog opens already showing it.
                // Here the return value of ShowDialog is tested directly.
                frm.Carregar(seri_pkey);
                if (frm.ShowDialog(this) == DialogResult.OK) Atualizar_Grid();
            };
            barButtonItem_Excluir.ItemClick += (s, e) =>
            {
                if (gridView_Serie.FocusedRowHandle < 0) return;
                // Only a No answer cancels. Any other result returned by the question goes on to
                // the deletion.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No) return;

                string seri_pkey = gridView_Serie.GetFocusedRowCellValue("seri_pkey").ToString();
                // Single quotes are doubled so the key can sit inside the quoted SQL literals
                // below, so O'1 becomes O''1.
                string seri_pkey_sql = seri_pkey.Replace("'", "''");

                // From here on the busy state is active, so every exit path below calls
                // Util.Trabalho.Descansar exactly once: each early return, the success path and
                // the catch block.
                Util.Trabalho.Iniciar(true);
                ConexaoSqlClient conexao = null;
                try
                {
                    // The connection is assigned only inside try, so the catch and finally blocks
                    // test it for null in case construction itself fails.
                    conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    // The three usage checks run before any transaction is opened. The first table
                    // that still references the series stops the deletion and shows only its own
                    // message, pointing the user to deactivation instead.
                    if (Convert.ToInt32(conexao.Pegar_Campo($"SELECT COUNT(0) FROM Fiscal_Document_Out WHERE fiou_seri = '{seri_pkey_sql}'")) > 0)
                    {
                        // The busy state must be ended here because the return skips the one at
                        // the end of the try block. The finally block still closes the connection.
                        Util.Trabalho.Descansar();
                        Util.Mensagem.Exibir_Aviso("Não é possível excluir esta série fiscal, pois existem documentos fiscais próprios vinculados a ela. Opte por inutilizá-la");
                        return;
                    }

                    if (Convert.ToInt32(conexao.Pegar_Campo($"SELECT COUNT(0) FROM Sell_Order_Budget WHERE sebu_seri = '{seri_pkey_sql}'")) > 0)
                    {
                        Util.Trabalho.Descansar();
                        Util.Mensagem.Exibir_Aviso("Não é possível excluir esta série fiscal, pois existem orçamentos vinculados a ela. Opte por inutilizá-la");
                        return;
                    }

                    if (Convert.ToInt32(conexao.Pegar_Campo($"SELECT COUNT(0) FROM Sell_Order WHERE selo_seri = '{seri_pkey_sql}'")) > 0)
                    {
                        Util.Trabalho.Descansar();
                        Util.Mensagem.Exibir_Aviso("Não é possível excluir esta série fiscal, pois existem pedidos de venda vinculados a ela. Opte por inutilizá-la");
                        return;
                    }

                    // The delete and the event log share one transaction, so a failure while
                    // logging rolls back the deletion too.
                    conexao.Transacao_Begin();

                    // Removes the row keyed by the escaped key. The event below still receives the
                    // unescaped seri_pkey.
                    conexao.Executar_Sql($@"DELETE FROM Fiscal_Series WHERE seri_pkey = '{seri_pkey_sql}'");

                    // The name is read from the focused row before the refresh below replaces the
                    // grid's data source.
                    Util.Seguranca.Registrar_Evento(conexao, eEventos.Serie_Fiscal_Excluir, GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", seri_pkey, seri_pkey, gridView_Serie.GetFocusedRowCellValue("seri_name").ToString());

                    // An error in the Atualizar_Grid call after the commit never reaches the catch
                    // below, because Atualizar_Grid handles its own exceptions.
                    conexao.Transacao_Commit();

                    // The grid is reloaded only after the commit, on a separate connection opened
                    // by Atualizar_Grid.
                    Atualizar_Grid();

                    Util.Trabalho.Descansar();
                }
                catch (Exception ex)
                {
                    // A rollback is attempted only while a transaction is open. Errors raised
                    // during the usage checks have nothing to undo.
                    if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open && conexao.Em_Transacao) conexao.Transacao_Rollback();

                    Util.Trabalho.Descansar();
                    // Descansar runs before Processar_Erro, so the busy state is already over when
                    // the error is reported.
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    // Closing is skipped when the connection was never created or is not open. The
                    // finally block therefore runs without error after an early return or a
                    // failure.
                    if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open) conexao.Fechar();
                }
            };
        }

        /// <summary>
        /// This sets up the list as read-only, with no search panel, auto-filter or column
        /// filtering.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            // The options are gathered in one GridView_Atributos object and applied together by
            // CALTARIX_Ajustar_UI. Besides the read-only settings, they turn on the record
            // indicator, horizontal lines, zebra rows and the footer. Header text wraps but row
            // text does not.
            GridView_Atributos atributos = new GridView_Atributos();
            atributos.Editavel = DevExpress.Utils.DefaultBoolean.False;
            atributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
            atributos.Quebrar_Linha_Row = false;
            atributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
            atributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True;
            atributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
            atributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
            atributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
            atributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True;
            atributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            atributos.Exibir_Checkbox_Selecao = false;
            atributos.Exibir_Foco_Na_Selecao = false;
            atributos.Exibir_Painel_Busca = false;
            atributos.Permitir_Filtrar_Coluna = false;
            gridView_Serie.CALTARIX_Ajustar_UI(atributos);
        }
        /// <summary>
        /// Runs the stored procedure without parameters and binds its first table. The data source
        /// is assigned only after the call succeeds, so on failure the grid keeps its previous
        /// rows. The exception goes to caltarixErro with this form and is not rethrown. Called on
        /// Shown, after an OK from either dialog and after a committed deletion.
        /// </summary>
        public void Atualizar_Grid()
        {
            ConexaoSqlClient conexao = null;
            try
            {
                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure stored = new Stored_Procedure("sp_frmManutencao_Series_Fiscais_Atualizar_Grid");
                conexao.Carregar_Stored_Procedure(stored);

                // Only the first result table is bound. It must supply the fields the designer
                // columns use, including seri_inativo, which drives the green and red format rules
                // on the Situação column.
                gridControl_Serie.DataSource = stored.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                caltarixErro erro = new caltarixErro();
                erro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open) conexao.Fechar();
            }
        }

        /// <summary>
        /// Releases the components container only when disposing managed resources, then lets the
        /// base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Designer-generated layout. Format_Ativo and Format_Inativo both apply only to the
        /// Situação column, using seri_inativo. gridColumn6 binds seri_inativo but has no Visible
        /// flag, so it stays hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManutencao_Series_Fiscais));
            GridFormatRule gridFormatRule1 = new GridFormatRule();
            FormatConditionRuleExpression formatConditionRuleExpression1 = new FormatConditionRuleExpression();
            GridFormatRule gridFormatRule2 = new GridFormatRule();
            FormatConditionRuleExpression formatConditionRuleExpression2 = new FormatConditionRuleExpression();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Adicionar_De_ChaveAcesso = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Adicionar_Item_Avulso = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Novo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Detalhar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Serie = new DevExpress.XtraGrid.GridControl();
            this.gridView_Serie = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Serie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Serie)).BeginInit();
            this.SuspendLayout();
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 0;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Adicionar_De_ChaveAcesso,
            this.barButtonItem_Adicionar_Item_Avulso,
            this.barButtonItem_Novo,
            this.barButtonItem_Detalhar,
            this.barButtonItem_Excluir});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 25;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(814, 57);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Adicionar_De_ChaveAcesso
            // 
            this.barButtonItem_Adicionar_De_ChaveAcesso.Caption = "De Nota Fiscal Própria (Leitura de Chave de Acesso)";
            this.barButtonItem_Adicionar_De_ChaveAcesso.Id = 20;
            this.barButtonItem_Adicionar_De_ChaveAcesso.Name = "barButtonItem_Adicionar_De_ChaveAcesso";
            // 
            // barButtonItem_Adicionar_Item_Avulso
            // 
            this.barButtonItem_Adicionar_Item_Avulso.Caption = "Item Avulso";
            this.barButtonItem_Adicionar_Item_Avulso.Id = 21;
            this.barButtonItem_Adicionar_Item_Avulso.Name = "barButtonItem_Adicionar_Item_Avulso";
            // 
            // barButtonItem_Novo
            // 
            this.barButtonItem_Novo.Caption = "Nova Série";
            this.barButtonItem_Novo.Id = 22;
            this.barButtonItem_Novo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Novo.ImageOptions.SvgImage")));
            this.barButtonItem_Novo.Name = "barButtonItem_Novo";
            // 
            // barButtonItem_Detalhar
            // 
            this.barButtonItem_Detalhar.Caption = "Detalhes";
            this.barButtonItem_Detalhar.Id = 23;
            this.barButtonItem_Detalhar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Detalhar.ImageOptions.SvgImage")));
            this.barButtonItem_Detalhar.Name = "barButtonItem_Detalhar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Novo);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Detalhar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Excluir);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // gridControl_Serie
            // 
            this.gridControl_Serie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Serie.Location = new System.Drawing.Point(0, 57);
            this.gridControl_Serie.MainView = this.gridView_Serie;
            this.gridControl_Serie.MenuManager = this.ribbonControl1;
            this.gridControl_Serie.Name = "gridControl_Serie";
            this.gridControl_Serie.Size = new System.Drawing.Size(814, 308);
            this.gridControl_Serie.TabIndex = 2;
            this.gridControl_Serie.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Serie});
            // 
            // gridView_Serie
            // 
            this.gridView_Serie.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Situacao,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            gridFormatRule1.Column = this.gridColumn_Situacao;
            gridFormatRule1.ColumnApplyTo = this.gridColumn_Situacao;
            gridFormatRule1.Name = "Format_Ativo";
            formatConditionRuleExpression1.Expression = "[seri_inativo] = False";
            formatConditionRuleExpression1.PredefinedName = "Green Fill, Green Text";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.Column = this.gridColumn_Situacao;
            gridFormatRule2.ColumnApplyTo = this.gridColumn_Situacao;
            gridFormatRule2.Name = "Format_Inativo";
            formatConditionRuleExpression2.Expression = "[seri_inativo] = True";
            formatConditionRuleExpression2.PredefinedName = "Red Fill, Red Text";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            this.gridView_Serie.FormatRules.Add(gridFormatRule1);
            this.gridView_Serie.FormatRules.Add(gridFormatRule2);
            this.gridView_Serie.GridControl = this.gridControl_Serie;
            this.gridView_Serie.Name = "gridView_Serie";
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "seri_pkey";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 50;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Filial";
            this.gridColumn2.FieldName = "Filial";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 210;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Nome";
            this.gridColumn4.FieldName = "seri_name";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 334;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Modelo";
            this.gridColumn5.FieldName = "Modelo";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 140;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "seri_inativo";
            this.gridColumn6.FieldName = "seri_inativo";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // barButtonItem_Excluir
            // 
            this.barButtonItem_Excluir.Caption = "Excluir";
            this.barButtonItem_Excluir.Id = 24;
            this.barButtonItem_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage")));
            this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            // 
            // frmManutencao_Series_Fiscais
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(814, 365);
            this.Controls.Add(this.gridControl_Serie);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "frmManutencao_Series_Fiscais";
            this.Text = "Séries Fiscais";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Serie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Serie)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
