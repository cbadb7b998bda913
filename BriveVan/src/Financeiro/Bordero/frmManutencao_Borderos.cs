/*
 * Hosts three views of borderôs (synthetic, analytic and bank submissions) in a navigation menu,
 * with a shared filter panel docked above them. Selecting a menu item shows or hides the filter
 * panel, then has the chosen view build its ribbon and load. A filter change, or a refresh request
 * from a view, goes to the matching Atualizar_Dados_* method. That method opens a connection,
 * builds a business object, fills its inputs and runs its Atualizar_Grid on a worker thread. It
 * then passes the result to the view, or the returned exception to the error handler.
 */
#region Using

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.Utils.Svg;

#endregion

namespace BriveVan.Financeiro.Bordero
{
    public class frmManutencao_Borderos : RibbonForm
    {
        #region Atributos

        /// <summary>
        /// Holds the source made by the latest refresh of any view, since each Atualizar_Dados_*
        /// call overwrites it.
        /// </summary>
        private CancellationTokenSource cts;

        /// <summary>
        /// One filter control serves both the synthetic and analytic refreshes. The Envios refresh
        /// never reads it.
        /// </summary>
        private uscManutencao_Borderos_Filtro myFiltros = new uscManutencao_Borderos_Filtro();
        /// <summary>
        /// Each business object is rebuilt on every refresh of its view, and the new instance is
        /// what the view receives.
        /// </summary>
        private Negocios.Financeiro.Bordero.Manutencao_Bordero_Sintetico myBordero_Sintetico;
        private Negocios.Financeiro.Bordero.Manutencao_Bordero_Analitico myBordero_Analitico;
        private Negocios.Financeiro.Bordero.Manutencao_Bordero_Envios myBordero_Envios;

        private uscManutencao_Borderos_Sintetico myUscSintetico;
        private uscManutencao_Borderos_Analitico myUscAnalitico;
        private uscManutencao_Borderos_Envios myUscEnvios;

        #endregion

        #region Componentes

        private IContainer components;
        private RibbonControl ribbon;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;
        private CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        private XtraUserControl xtraUserControl_Filtros;
        private SvgImageCollection svgImageCollection;

        #endregion

        #region Construtor

        public frmManutencao_Borderos()
        {
            // The designer must run first, because the menu, the filter panel and the image
            // collection used below are created there.
            InitializeComponent();

            // UserControls
            myUscSintetico = new uscManutencao_Borderos_Sintetico(this);
            // Each view gets this form, and is created before its events are wired and before
            // Inicializar_Componentes adds it to the menu.
            myUscAnalitico = new uscManutencao_Borderos_Analitico(this);
            myUscEnvios = new uscManutencao_Borderos_Envios(this);

            // Eventos do menu de navegação
            caltarixMenu_Navegacao.CALTARIX_Selecionar += (s, e) =>
            {
                // The filter panel is shown for the synthetic and analytic views. It is hidden for
                // Envios, whose refresh uses Mostrar_Todas instead of the filters. Every view
                // rebuilds its ribbon on the same main page.
                if (e.Controle is uscManutencao_Borderos_Sintetico)
                {
                    xtraUserControl_Filtros.Visible = true;
                    ((uscManutencao_Borderos_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Borderos_Sintetico)e.Controle).Carregar();
                }
                else if (e.Controle is uscManutencao_Borderos_Analitico)
                {
                    xtraUserControl_Filtros.Visible = true;
                    ((uscManutencao_Borderos_Analitico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Borderos_Analitico)e.Controle).Carregar();
                }
                else if (e.Controle is uscManutencao_Borderos_Envios)
                {
                    xtraUserControl_Filtros.Visible = false;
                    ((uscManutencao_Borderos_Envios)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Borderos_Envios)e.Controle).Carregar();
                }
            };

            // Any filter change refreshes only the currently selected view, with an empty ID.
            myFiltros.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                Atualizar_Grid_Selecionado(String.Empty);
            };

            // A view asks for its own refresh, and its ID comes back to it unchanged through
            // Atualizar_Grid after the reload.
            myUscSintetico.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                Atualizar_Dados_Sintetico(e.ID_Item_Selecionado);
            };

            myUscAnalitico.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                Atualizar_Dados_Analitico(e.ID_Item_Selecionado);
            };

            myUscEnvios.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                Atualizar_Dados_Envios(e.ID_Item_Selecionado);
            };

            Inicializar_Componentes();

            // Attached after initialization, so the first data load waits until the form is
            // loading rather than running in the constructor.
            this.Load += frmManutencao_Borderos_Load;
        }

        #endregion

        #region Métodos

        private void frmManutencao_Borderos_Load(object sender, EventArgs e)
        {
            // Filters are cleared before the first refresh, so the initial query reads the reset
            // values.
            this.myFiltros.Limpar_Filtros();

            this.Atualizar_Grid_Selecionado(String.Empty);
        }
        private void Inicializar_Componentes()
        {
            this.myFiltros.Dock = DockStyle.Fill;
            this.xtraUserControl_Filtros.Controls.Add(this.myFiltros);

            // Only these two views receive the filter panel, matching the two refreshes that read
            // the filters.
            this.myUscSintetico.CALTARIX_Painel_Filtros = this.xtraUserControl_Filtros;
            this.myUscAnalitico.CALTARIX_Painel_Filtros = this.xtraUserControl_Filtros;

            // The group and its three items are added between begin and end update. Each item
            // pairs a label, its view and a 16x16 icon from the designer's image collection.
            this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Borderôs", null, true);
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", this.myUscSintetico, this.svgImageCollection["grid"].CALTARIX_GetImage(16, 16));
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Analítico", this.myUscAnalitico, this.svgImageCollection["listview"].CALTARIX_GetImage(16, 16));
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Envios ao Banco", this.myUscEnvios, this.svgImageCollection["actions_send"].CALTARIX_GetImage(16, 16));
            this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            // The CALTARIX_Selecionar handler was attached in the constructor before this call, so any
            // selection event raised here already finds it wired.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.myUscSintetico);

            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            // The status bar is hidden on this screen.
            this.ribbonStatusBar.Visible = false;
        }
        /// <summary>
        /// Dispatches on the type of the selected control. If none of the three matches, nothing is
        /// refreshed.
        /// </summary>
        private void Atualizar_Grid_Selecionado(string sID_Item_Selecionado)
        {
            if (this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Borderos_Sintetico)
                this.Atualizar_Dados_Sintetico(sID_Item_Selecionado);

            else if (this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Borderos_Analitico)
                this.Atualizar_Dados_Analitico(sID_Item_Selecionado);

            else if (this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Borderos_Envios)
                this.Atualizar_Dados_Envios(sID_Item_Selecionado);
        }
        /// <summary>
        /// Copies five values from the filter control into the business object's filter. Callers
        /// run it after building the object and before its Atualizar_Grid starts.
        /// </summary>
        private void Aplicar_Filtros(Negocios.Financeiro.Bordero.Bordero_Filtro objFiltros)
        {
            objFiltros.Tipo_Data = this.myFiltros.Tipo_Data;
            objFiltros.Situacao = this.myFiltros.Situacao;
            objFiltros.Data_Preenchida = this.myFiltros.Data_Preenchida;
            objFiltros.Data_Inicial = this.myFiltros.Data_Inicial;
            objFiltros.Data_Final = this.myFiltros.Data_Final;
        }

        /// <summary>
        /// Returns to the caller at the first await, and the remainder resumes on the UI thread
        /// afterwards.
        /// </summary>
        public async void Atualizar_Dados_Sintetico(string sID_Item_Selecionado)
        {
            // While a refresh of this view is running, further requests for the same view are
            // dropped rather than queued.
            if (myUscSintetico.CALTARIX_Trabalhando) return;

            myUscSintetico.CALTARIX_Trabalhando = true;

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                // A new connection is made per refresh and closed in the finally block.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                myBordero_Sintetico = new Negocios.Financeiro.Bordero.Manutencao_Bordero_Sintetico(Util.Sessao.Sessao_Atual, objConexao);

                Aplicar_Filtros(myBordero_Sintetico.Filtros);

                cts = new CancellationTokenSource();
                CancellationToken token = cts.Token;

                // Atualizar_Grid runs on a worker thread and reports failure by returning an
                // exception; null means success.
                Exception ex = await Task.Run(() => myBordero_Sintetico.Atualizar_Grid(token), token);

                if (ex == null)
                {
                    // Runs back on the UI thread, so the view can update its grid controls
                    // directly.
                    myUscSintetico.Atualizar_Grid(myBordero_Sintetico, sID_Item_Selecionado);
                }
                else
                {
                    Util.Erros.Processar_Erro(ex, null);
                }
            }
            finally
            {
                // Only an open connection is closed, which also covers a constructor that failed
                // and left the variable null.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }

                // The flag is reset in finally, so a failed refresh does not block later ones.
                myUscSintetico.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Follows the same steps as the synthetic refresh, with the analytic business object and
        /// view.
        /// </summary>
        public async void Atualizar_Dados_Analitico(string sID_Item_Selecionado)
        {
            if (myUscAnalitico.CALTARIX_Trabalhando) return;

            myUscAnalitico.CALTARIX_Trabalhando = true;

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                myBordero_Analitico = new Negocios.Financeiro.Bordero.Manutencao_Bordero_Analitico(Util.Sessao.Sessao_Atual, objConexao);

                Aplicar_Filtros(myBordero_Analitico.Filtros);

                cts = new CancellationTokenSource();
                CancellationToken token = cts.Token;

                Exception ex = await Task.Run(() => myBordero_Analitico.Atualizar_Grid(token), token);

                if (ex == null)
                {
                    myUscAnalitico.Atualizar_Grid(myBordero_Analitico, sID_Item_Selecionado);
                }
                else
                {
                    Util.Erros.Processar_Erro(ex, null);
                }
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }

                myUscAnalitico.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Follows the same steps, but reads no filters. The business object gets the view's
        /// Mostrar_Todas flag instead.
        /// </summary>
        public async void Atualizar_Dados_Envios(string sID_Item_Selecionado)
        {
            if (myUscEnvios.CALTARIX_Trabalhando) return;

            myUscEnvios.CALTARIX_Trabalhando = true;

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                myBordero_Envios = new Negocios.Financeiro.Bordero.Manutencao_Bordero_Envios(Util.Sessao.Sessao_Atual, objConexao);

                myBordero_Envios.Mostrar_Todas = myUscEnvios.Mostrar_Todas;

                cts = new CancellationTokenSource();
                CancellationToken token = cts.Token;

                Exception ex = await Task.Run(() => myBordero_Envios.Atualizar_Grid(token), token);

                if (ex == null)
                {
                    myUscEnvios.Atualizar_Grid(myBordero_Envios, sID_Item_Selecionado);
                }
                else
                {
                    Util.Erros.Processar_Erro(ex, null);
                }
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }

                myUscEnvios.CALTARIX_Trabalhando = false;
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container, which owns the image collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the menu fills the space left below the 108-pixel filter panel, which
        /// sits under the ribbon.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ribbon = new RibbonControl();
            this.ribbonPage_Principal = new RibbonPage();
            this.ribbonStatusBar = new RibbonStatusBar();
            this.caltarixMenu_Navegacao = new CALTARIXMenu_Navegacao();
            this.xtraUserControl_Filtros = new XtraUserControl();
            this.svgImageCollection = new SvgImageCollection(this.components);
            ((ISupportInitialize)(this.ribbon)).BeginInit();
            ((ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new BarItem[] {
            this.ribbon.ExpandCollapseItem});
            this.ribbon.Location = new Point(0, 0);
            this.ribbon.MaxItemId = 1;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon.Size = new Size(1086, 158);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new Point(0, 740);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new Size(1086, 24);
            // 
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new Point(0, 266);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new Size(1086, 474);
            this.caltarixMenu_Navegacao.TabIndex = 8;
            // 
            // xtraUserControl_Filtros
            // 
            this.xtraUserControl_Filtros.Dock = DockStyle.Top;
            this.xtraUserControl_Filtros.Location = new Point(0, 158);
            this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            this.xtraUserControl_Filtros.Size = new Size(1086, 108);
            this.xtraUserControl_Filtros.TabIndex = 12;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("piepoints", "image://svgimages/dashboards/piepoints.svg");
            this.svgImageCollection.Add("payment", "image://svgimages/outlook inspired/payment.svg");
            this.svgImageCollection.Add("business_dollarcircled", "image://svgimages/icon builder/business_dollarcircled.svg");
            this.svgImageCollection.Add("adddatasource", "image://svgimages/spreadsheet/adddatasource.svg");
            this.svgImageCollection.Add("exporttoxlsx", "image://svgimages/export/exporttoxlsx.svg");
            this.svgImageCollection.Add("grid", "image://svgimages/dashboards/grid.svg");
            this.svgImageCollection.Add("listview", "image://svgimages/scheduling/listview.svg");
            this.svgImageCollection.Add("actions_send", "image://svgimages/icon builder/actions_send.svg");
            // 
            // frmManutencao_Borderos
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1086, 764);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.ribbonStatusBar);
            this.Name = "frmManutencao_Borderos";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Borderôs";
            ((ISupportInitialize)(this.ribbon)).EndInit();
            ((ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

}
