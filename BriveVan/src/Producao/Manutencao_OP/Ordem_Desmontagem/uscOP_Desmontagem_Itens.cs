/*
 * Shows the component items of a production order in a read-only grid and offers two ways to
 * disassemble it from a ribbon submenu. Each way opens a preparation dialog for the current order.
 * On OK, the handler reloads the grid through Carregar and then calls Processar_Desmontagem, which
 * opens the processing dialog and raises CALTARIX_Fechar when that dialog also returns OK.
 * Ordem_Producao is the one piece of shared state, and every dialog and query takes it from here.
 */
#region Diretivas
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.ToolbarForm;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static BriveVan.Util;
#endregion

namespace BriveVan.Producao.Manutencao_OP.Ordem_Desmontagem
{
    /// <summary>
    /// Lists the components of a production order and starts its disassembly. Set Ordem_Producao
    /// before calling Carregar or using either menu option, because both read it.
    /// </summary>
    public class uscOP_Desmontagem_Itens : XtraUserControl
    {
        /// <summary>
        /// Each dialog's Ordem_Producao is set from this property, and Carregar reads the header's
        /// Pkey and Quantidade_Pendente from it.
        /// </summary>
        public Negocios.Producao.OP.Ordem_Producao Ordem_Producao { get; set; }

        #region Custom Event Comunication With External Projects
        /// <summary>
        /// The sender is this control and the arguments are an empty EventArgs, so a subscriber
        /// gets no result data through the event.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Fechar;
        #endregion

        public uscOP_Desmontagem_Itens()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because it styles gridView_Consulta, which
            // is null until the designer code creates it.
            Inicializar_Componentes();

            barButtonItem_Por_OP.ItemClick += (s, e) =>
            {
                // Descansar runs before ShowDialog, so this Iniciar/Descansar pair covers only the
                // dialog's Carregar, not the time the user spends in it.
                Trabalho.Iniciar(true);
                // The order is assigned in the initializer, so it is already set when
                // tela.Carregar runs on the next line.
                var tela = new frmOP_Desmontagem_OP_Origem()
                {
                    Ordem_Producao = Ordem_Producao
                };
                tela.Carregar();
                Trabalho.Descansar();

                // Any result other than OK leaves the grid unchanged and opens no processing
                // dialog.
                if(tela.ShowDialog() == DialogResult.OK)
                {
                    // The grid reloads before the processing dialog opens, and the ribbon is
                    // hidden if the pending quantity is now zero.
                    Carregar();
                    Processar_Desmontagem();
                }
            };

            // This follows the same flow as the origin-order option, with the cost type fixed to
            // average cost.
            barButtonItem_Por_Item_Custo_Medio.ItemClick += (s, e) => 
            {
                Trabalho.Iniciar(true);
                var tela = new frmOP_Desmontagem_Por_Itens()
                {
                    Tipo_Custo = Negocios.Producao.OP.Ordem_Producao.eDesmontagem_Tipo_Custo.Custo_Medio,
                    Ordem_Producao = Ordem_Producao
                };
                tela.Carregar();
                Trabalho.Descansar();

                if (tela.ShowDialog() == DialogResult.OK)
                {
                    Carregar();
                    Processar_Desmontagem();
                }
            };
        }



        private void Inicializar_Componentes()
        {
            // These settings make the grid read-only, with no auto-filter row, search panel,
            // grouping panel or selection check boxes, and they turn on the footer and striped
            // rows.
            var objConfig_Grid = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, objConfig_Grid);
        }

        /// <summary>
        /// This binds the first table returned by the procedure. Pkey must be a GUID string, or
        /// Guid.Parse throws. The ribbon is hidden once nothing is pending, and nothing here shows
        /// it again.
        /// </summary>
        public void Carregar()
        {
            var Baco = new ConexaoSqlClient(Logon.String_Conexao);
            var Store = new Stored_Procedure("sp_uscOP_Desmontagem_Itens_Carregar");
            // The Pkey string is parsed into a Guid to fit the uniqueidentifier parameter.
            Store.Adicionar_Parametro("@poit_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Ordem_Producao.Cabecalho.Ordem_Producao.Pkey), false);
            Baco.Carregar_Stored_Procedure(Store);
            Baco.Fechar();

            // The connection is already closed here; the grid reads the DataSet held by Store.
            gridControl_Consulta.DataSource = Store.Retorno_DataSet.Tables[0];

            // The check is for exactly zero. For example, a pending quantity of 0 hides the
            // ribbon. A pending quantity of 2 leaves the ribbon as it was, which may already be
            // hidden from an earlier call.
            if(Ordem_Producao.Cabecalho.Ordem_Producao.Quantidade_Pendente == 0)
            {
                ribbonControl_Itens.Visible = false;
            }
        }

        /// <summary>
        /// Only an OK result raises CALTARIX_Fechar. Cancelling leaves this control open. With no
        /// subscribers, nothing happens.
        /// </summary>
        private void Processar_Desmontagem()
        {
            // When this runs from a menu handler, the grid has already been reloaded, and this
            // dialog loads with that same order.
            var tela = new frmOP_Desmontagem_Processar()
            {
                Ordem_Producao = Ordem_Producao
            };
            tela.Carregar();
            if (tela.ShowDialog() == DialogResult.OK)
            {
                CALTARIX_Fechar?.Invoke(this, new EventArgs());
            }
        }

        #region Designer

        /// <summary>
        /// Nothing shown here assigns this container, so Dispose skips it while it stays null.
        /// </summary>
        private IContainer components = null;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Itens;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private GridView gridView_Consulta;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private BarSubItem barSubItem1;
        private BarButtonItem barButtonItem_Por_OP;
        private BarButtonItem barButtonItem_Por_Item_Custo_Medio;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem4;

        /// <summary>
        /// The designer container is released only when disposing is true, and base.Dispose runs in
        /// both cases to release the control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid fills the area below the 57-pixel ribbon. The column FieldNames must match the
        /// column names in the procedure's first table, or those cells stay empty. gridColumn6
        /// binds poit_pkey but is never made visible. The Desmontar submenu links both handled
        /// buttons and barButtonItem3.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(uscOP_Desmontagem_Itens));
            this.ribbonControl_Itens = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barSubItem1 = new BarSubItem();
            this.barButtonItem_Por_OP = new BarButtonItem();
            this.barButtonItem_Por_Item_Custo_Medio = new BarButtonItem();
            this.barButtonItem3 = new BarButtonItem();
            this.barButtonItem1 = new BarButtonItem();
            this.barButtonItem4 = new BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new GridView();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.gridColumn5 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            ((ISupportInitialize)(this.ribbonControl_Itens)).BeginInit();
            ((ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Itens
            // 
            this.ribbonControl_Itens.AllowMinimizeRibbon = false;
            this.ribbonControl_Itens.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Itens.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Itens.Items.AddRange(new BarItem[] {
            this.ribbonControl_Itens.ExpandCollapseItem,
            this.barSubItem1,
            this.barButtonItem_Por_OP,
            this.barButtonItem_Por_Item_Custo_Medio,
            this.barButtonItem3,
            this.barButtonItem1,
            this.barButtonItem4,
            this.ribbonControl_Itens.SearchEditItem});
            this.ribbonControl_Itens.Location = new Point(0, 0);
            this.ribbonControl_Itens.MaxItemId = 24;
            this.ribbonControl_Itens.Name = "ribbonControl_Itens";
            this.ribbonControl_Itens.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl_Itens.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Itens.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl_Itens.ShowQatLocationSelector = false;
            this.ribbonControl_Itens.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Itens.Size = new Size(954, 57);
            this.ribbonControl_Itens.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Itens.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Desmontar";
            this.barSubItem1.Id = 18;
            this.barSubItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem1.ImageOptions.SvgImage")));
            this.barSubItem1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.barButtonItem_Por_OP),
            new LinkPersistInfo(this.barButtonItem_Por_Item_Custo_Medio),
            new LinkPersistInfo(this.barButtonItem3)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem_Por_OP
            // 
            this.barButtonItem_Por_OP.Caption = "Por Ordem de Produção de Origem";
            this.barButtonItem_Por_OP.Id = 19;
            this.barButtonItem_Por_OP.Name = "barButtonItem_Por_OP";
            // 
            // barButtonItem_Por_Item_Custo_Medio
            // 
            this.barButtonItem_Por_Item_Custo_Medio.Caption = "Pelos Itens Listados - Custo Médio";
            this.barButtonItem_Por_Item_Custo_Medio.Id = 20;
            this.barButtonItem_Por_Item_Custo_Medio.Name = "barButtonItem_Por_Item_Custo_Medio";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Pelos Itens Listados - Custo de Reposição Atual";
            this.barButtonItem3.Enabled = false;
            this.barButtonItem3.Id = 21;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Adicionar";
            this.barButtonItem1.Enabled = false;
            this.barButtonItem1.Id = 22;
            this.barButtonItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem1.ImageOptions.SvgImage")));
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Remover";
            this.barButtonItem4.Enabled = false;
            this.barButtonItem4.Id = 23;
            this.barButtonItem4.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem4.ImageOptions.SvgImage")));
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem4);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barSubItem1);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = DockStyle.Fill;
            this.gridControl_Consulta.Location = new Point(0, 57);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.MenuManager = this.ribbonControl_Itens;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new Size(954, 322);
            this.gridControl_Consulta.TabIndex = 2;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "prod_bar__code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "prod_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "UN";
            this.gridColumn3.FieldName = "prod_unit";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Qtde Unitária (Estrutura)";
            this.gridColumn4.FieldName = "poit_qty_estrutura";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Qtde Total Requerida";
            this.gridColumn5.FieldName = "poit_qty_requisitado";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "ID";
            this.gridColumn6.FieldName = "poit_pkey";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // uscOP_Desmontagem_Itens
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.ribbonControl_Itens);
            this.Name = "uscOP_Desmontagem_Itens";
            this.Size = new Size(954, 379);
            ((ISupportInitialize)(this.ribbonControl_Itens)).EndInit();
            ((ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((ISupportInitialize)(this.gridView_Consulta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
