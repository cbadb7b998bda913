/*
 * Shows the contacts of one carrier inside a hosted contacts control and reloads them from a
 * stored procedure. The constructor lays out the form, subscribes to the control's refresh event,
 * sets default filters and docks the control. The caller then calls Carregar, which loads the
 * carrier, titles the form, scopes the filters to the carrier, builds the control's ribbon buttons
 * and fills the grid. Each later refresh request replaces the filters and reloads on its own
 * connection. The myFiltos object is the state shared by Carregar, the refresh handler and
 * Carregar_Dados.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraLayout;

using BriveVan.CRM.Manutencao_Contatos;
using CALTARIX;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX.Resources;
using System.Data.SqlClient;

namespace BriveVan.Cadastros.Transportadora
{
    /// <summary>
    /// Tela de manutenção de contados da Tranportadora.
    /// </summary>
    public class frmManutencao_Transportadora_Contatos : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Its first page is where Carregar has the contacts control build its buttons.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        /// <summary>
        /// The layout control holds xtraUserControl_Main through Root and layoutControlItem1, and
        /// the contacts control is placed inside xtraUserControl_Main at run time.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        /// <summary>
        /// Objeto de Transportadora.
        /// </summary>
        public clsTransportadora Tranportadora { get; set; } = null;

        /// <summary>
        /// Created with the form and kept for its lifetime; it receives every data set and filter
        /// set loaded here.
        /// </summary>
        uscManutencao_Contatos_Sintetico myUscManutencao_Contatos_Sintetico = new uscManutencao_Contatos_Sintetico();
        /// <summary>
        /// Starts with the defaults from Inicializar_Componentes, gets the carrier ID in Carregar,
        /// and is replaced as a whole by each refresh.
        /// </summary>
        CALTARIX_Atualizar_Grid_EventArgs myFiltos = new CALTARIX_Atualizar_Grid_EventArgs();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Construtor da tela "frmManutencao_Transportadora_Contatos".
        /// </summary>
        public frmManutencao_Transportadora_Contatos()
        {
            // Must run first so xtraUserControl_Main exists when Inicializar_Componentes adds the
            // contacts control to it.
            InitializeComponent();
            // Subscribed before Inicializar_Componentes so every grid refresh from the child
            // control reloads from the database with its filters.
            myUscManutencao_Contatos_Sintetico.CALTARIX_Atualizar_Grid += MyUscManutencao_Contatos_Sintetico_CALTARIX_Atualizar_Grid;
            Inicializar_Componentes();
        }              

        /// <summary>
        /// Refresh request from the contacts control: keeps its filters and reloads with a fresh
        /// connection, showing the busy state meanwhile.
        /// </summary>
        private void MyUscManutencao_Contatos_Sintetico_CALTARIX_Atualizar_Grid(object sender, CALTARIX_Atualizar_Grid_EventArgs e)
        {
            Util.Trabalho.Iniciar(true);
            // Replacing the filters drops the ID_Fixo_Entidade set in Carregar unless the incoming
            // arguments carry it.
            myFiltos = e;
            // A new connection is opened because the one used in Carregar is already closed by the
            // time a refresh arrives.
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            Carregar_Dados(myConexao);
            myConexao.Fechar();
            // Ends the busy state started by Iniciar once the grid has been reloaded and the
            // connection closed.
            Util.Trabalho.Descansar();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_id_card_3);

            // Default filters: contacts bound to carriers, active only, until the child control
            // sends others.
            myFiltos.Vinculo_Contatos = CALTARIX_Atualizar_Grid_EventArgs.eVinculo_Contatos.Transportadora;
            myFiltos.Situacao = CALTARIX_Atualizar_Grid_EventArgs.eSituacao.Ativos;
            myUscManutencao_Contatos_Sintetico.Dock = DockStyle.Fill;
            xtraUserControl_Main.Controls.Add(myUscManutencao_Contatos_Sintetico);
        }

        /// <summary>
        /// Carrega a transportadora e a grid de contatos.
        /// </summary>
        public void Carregar()
        {

            // Tranportadora must be set before Carregar; it is loaded with this same connection,
            // which is closed only after the grid data is read.
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            Tranportadora.Conexao = myConexao;
            Tranportadora.Carregar();

            // For example, code 15 with Fantasia "Alfa" gives "Contados da Tranportadora: 15 -
            // Alfa", replacing the designer's placeholder title.
            this.Text = "Contados da Tranportadora: " + Tranportadora.Codigo + " - " + Tranportadora.Fantasia;
            // Scopes the contacts grid to this carrier.
            myFiltos.ID_Fixo_Entidade = Tranportadora.ID;

            // Builds the child control's buttons on the first ribbon page; calling Carregar again
            // would build them again.
            myUscManutencao_Contatos_Sintetico.Criar_Ribbon(ribbonControl_Principal.Pages[0]);            
            // Runs after the ID filter is set, so the first load is already scoped to this
            // carrier.
            Carregar_Dados(myConexao);

            // Carregar_Dados does not close the connection it is given, so this caller closes it.
            myConexao.Fechar();
        }

        /// <summary>
        /// Carrega os dados da grid.
        /// </summary>
        public void Carregar_Dados(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Carregar_Dados only uses the connection it receives, and both callers close that
            // connection afterwards.
            CALTARIX.Stored_Procedure mySP = new CALTARIX.Stored_Procedure("sp_frmManutencao_Transportadora_Contatos_Carregar");
            // The carrier ID is sent as VarChar under @carr_pkey; a null Tranportadora throws
            // here, including on refreshes before Carregar.
            mySP.Adicionar_Parametro("@carr_pkey", System.Data.SqlDbType.VarChar, Tranportadora.ID, false);
            // Runs the procedure, whose rows are then read from mySP.Retorno_DataSet.
            objConexao.Carregar_Stored_Procedure(mySP);

            // Passes the whole result set plus the current filters; the child control applies
            // them.
            myUscManutencao_Contatos_Sintetico.Carregar(mySP.Retorno_DataSet, myFiltos);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the ribbon at the top, 109 pixels tall, and fills the remaining 503 pixels of the
        /// 612-pixel client area with the layout control.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbonControl_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Main = new DevExpress.XtraEditors.XtraUserControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Principal
            // 
            this.ribbonControl_Principal.AllowMinimizeRibbon = false;
            this.ribbonControl_Principal.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Principal.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Principal.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Principal.ExpandCollapseItem});
            this.ribbonControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Principal.MaxItemId = 1;
            this.ribbonControl_Principal.Name = "ribbonControl_Principal";
            this.ribbonControl_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Principal.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Principal.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Principal.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Principal.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Principal.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Principal.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Principal.ShowQatLocationSelector = false;
            this.ribbonControl_Principal.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Principal.Size = new System.Drawing.Size(1023, 109);
            this.ribbonControl_Principal.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Principal.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Main);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 109);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1023, 503);
            this.layoutControl_Principal.TabIndex = 2;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // xtraUserControl_Main
            // 
            this.xtraUserControl_Main.Location = new System.Drawing.Point(2, 2);
            this.xtraUserControl_Main.Name = "xtraUserControl_Main";
            this.xtraUserControl_Main.Size = new System.Drawing.Size(1019, 499);
            this.xtraUserControl_Main.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1023, 503);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraUserControl_Main;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1023, 503);
            this.layoutControlItem1.TextVisible = false;
            // 
            // frmManutencao_Transportadora_Contatos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1023, 612);
            this.Controls.Add(this.layoutControl_Principal);
            this.Controls.Add(this.ribbonControl_Principal);
            this.Name = "frmManutencao_Transportadora_Contatos";
            this.Text = "Contatos de {0} - {1}";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
