/*
 * Hosts four budget views (a synthetic grid, an analytic grid and a pivot table for each) inside a
 * navigation menu, and all four share one filter panel. When a view is selected in the menu, it
 * receives the filter panel, builds its ribbon on CALTARIX_RibbonPage and loads its data. A
 * refresh request from the filter panel goes to the family of the selected view. A request from a
 * grid or pivot goes straight to its own family. Each refresh copies the filters into a new
 * business object, runs its Atualizar_Grid on a thread-pool task, then fills the grid on the UI
 * thread and hands the grid's data set and view to the matching pivot.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Negocios.Vendas.Orcamento;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Util;

namespace BriveVan.Vendas.Fluxo_Vendas
{
	public class uscFluxo_Vendas_Orcamento : XtraUserControl
	{
		#region "Variáveis Locais"
		/// <summary>
		/// Owner form, passed to the synthetic and analytic grid views when they are built in the
		/// constructor.
		/// </summary>
		private Form myOwner;
		/// <summary>
		/// Both pivots are built by field initializers, so they already exist when the constructor
		/// subscribes to their refresh events.
		/// </summary>
		private uscFluxo_Vendas_Orcamento_Sintetico_Pivot mySintetico_Pivot = new uscFluxo_Vendas_Orcamento_Sintetico_Pivot();
		private uscFluxo_Vendas_Orcamento_Analitico_Pivot myAnalitico_Pivot = new uscFluxo_Vendas_Orcamento_Analitico_Pivot();
		/// <summary>
		/// Replaced by a new source at the start of each synthetic refresh. Its token goes to both
		/// Task.Run and the business call.
		/// </summary>
		private CancellationTokenSource cts = null;
		private CancellationTokenSource cts_Analitico = null;
		/// <summary>
		/// Holds the business object of the latest synthetic refresh. That object is what the
		/// synthetic grid receives to display.
		/// </summary>
		private Manutencao_Orcamento_Sintetico myOrcamento_Sintetico = null;
		private Manutencao_Orcamento_Analitico myOrcamento_Analitico = null;
		private uscFluxo_Vendas_Orcamento_Filtro myFiltros;
		private uscFluxo_Vendas_Orcamento_Sintetico mySintetico;
		private uscFluxo_Vendas_Orcamento_Analitico myAnalitico;
		/// <summary>
		/// Handed to the filter panel's constructor. Refreshes read the restriction back from the
		/// filter panel, not from this field.
		/// </summary>
		private string myFiltro_Sell_Restricao_IN_TSQL = string.Empty;
		#endregion "Variáveis Locais"
		#region "Propriedades"
		/// <summary>
		/// Must be set before Inicializar_Componentes, because selecting the first view builds its
		/// ribbon on this page.
		/// </summary>
		public RibbonPage CALTARIX_RibbonPage { get; set; } = null;
		#endregion "Propriedades"
		#region "Eventos"
		/// <summary>
		/// Raised again with this control as sender when the synthetic grid raises its own
		/// conversion event. No other view's conversion is forwarded here.
		/// </summary>
		public event EventHandler<frmFluxo_Vendas.CALTARIX_Pedido_Convertido_EventArgs> CALTARIX_Pedido_Convertido;
		#endregion
        
        /// <summary>
        /// The filter panel is created before InitializeComponent and the two grid views after it,
        /// both grid views receiving the owner form. Every event handler is wired here, before any
        /// view is added to the menu.
        /// </summary>
        public uscFluxo_Vendas_Orcamento(Form owner, String Filtro_Sell_Restricao_IN_TSQL)
        {
            myOwner = owner;
            myFiltro_Sell_Restricao_IN_TSQL = Filtro_Sell_Restricao_IN_TSQL;
            myFiltros = new uscFluxo_Vendas_Orcamento_Filtro(myFiltro_Sell_Restricao_IN_TSQL);
            InitializeComponent();

            mySintetico = new uscFluxo_Vendas_Orcamento_Sintetico(myOwner);
            myAnalitico = new uscFluxo_Vendas_Orcamento_Analitico(myOwner);

            // Runs on every selection, not only the first one. The same filter panel instance
            // moves to whichever view is shown, so filter values carry over when switching views,
            // and Carregar reloads that view each time. A control that is none of the four types
            // skips straight to the call below.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += new System.EventHandler<CALTARIXMenu_Navegacao_SelecionarEventArgs>((s, e) =>
            {
                if (e.Controle is uscFluxo_Vendas_Orcamento_Sintetico)
                {
                    ((uscFluxo_Vendas_Orcamento_Sintetico)e.Controle).CALTARIX_Painel_Filtros = myFiltros;
                    ((uscFluxo_Vendas_Orcamento_Sintetico)e.Controle).Criar_Ribbon(CALTARIX_RibbonPage);
                    ((uscFluxo_Vendas_Orcamento_Sintetico)e.Controle).Carregar();
                }
                else if (e.Controle is uscFluxo_Vendas_Orcamento_Sintetico_Pivot)
                {
                    ((uscFluxo_Vendas_Orcamento_Sintetico_Pivot)e.Controle).CALTARIX_Painel_Filtros = myFiltros;
                    ((uscFluxo_Vendas_Orcamento_Sintetico_Pivot)e.Controle).Criar_Ribbon(CALTARIX_RibbonPage);
                    ((uscFluxo_Vendas_Orcamento_Sintetico_Pivot)e.Controle).Carregar();
                }
                else if (e.Controle is uscFluxo_Vendas_Orcamento_Analitico)
                {
                    ((uscFluxo_Vendas_Orcamento_Analitico)e.Controle).CALTARIX_Painel_Filtros = myFiltros;
                    ((uscFluxo_Vendas_Orcamento_Analitico)e.Controle).Criar_Ribbon(CALTARIX_RibbonPage);
                    ((uscFluxo_Vendas_Orcamento_Analitico)e.Controle).Carregar();
                }
                else if (e.Controle is uscFluxo_Vendas_Orcamento_Analitico_Pivot)
                {
                    ((uscFluxo_Vendas_Orcamento_Analitico_Pivot)e.Controle).CALTARIX_Painel_Filtros = myFiltros;
                    ((uscFluxo_Vendas_Orcamento_Analitico_Pivot)e.Controle).Criar_Ribbon(CALTARIX_RibbonPage);
                    ((uscFluxo_Vendas_Orcamento_Analitico_Pivot)e.Controle).Carregar();
                }

                // Reached after any selection, whether or not the control matched one of the four
                // types.
                Util.Trabalho.Descansar();
            });

            // The target is chosen by the selected view, so a grid and its pivot share one
            // refresh. The empty string is passed as the item ID. If the selected control is none
            // of the four types, nothing refreshes.
            myFiltros.CALTARIX_Atualizar_Grid += new System.EventHandler<EventArgs>(async (s, e) =>
            {
                // Sintetico
                if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscFluxo_Vendas_Orcamento_Sintetico ||
                    caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscFluxo_Vendas_Orcamento_Sintetico_Pivot)
                {
                    await Atualizar_Dados_Sintetico(string.Empty);
                }
                // Analitico
                else if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscFluxo_Vendas_Orcamento_Analitico ||
                         caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscFluxo_Vendas_Orcamento_Analitico_Pivot)
                {
                    await Atualizar_Dados_Analitico(string.Empty);
                }
            });

            // Eventos de Sintético
            mySintetico.CALTARIX_Atualizar_Grid += new System.EventHandler<CALTARIX_Atualizar_GridEventArgs>(async (s, e) => { await Atualizar_Dados_Sintetico(e.ID_Item_Selecionado); });
            // A pivot's request uses the same method as the grid's, so it also reloads the
            // synthetic grid, and the pivot is rebuilt from that grid.
            mySintetico_Pivot.CALTARIX_Atualizar_Grid += new System.EventHandler<CALTARIX_Atualizar_GridEventArgs>(async (s, e) => { await Atualizar_Dados_Sintetico(e.ID_Item_Selecionado); });
            // Forwards the synthetic grid's conversion event to subscribers of this control,
            // reusing the same event arguments.
            mySintetico.CALTARIX_Pedido_Convertido += new System.EventHandler<frmFluxo_Vendas.CALTARIX_Pedido_Convertido_EventArgs>((s, e) => { CALTARIX_Pedido_Convertido?.Invoke(this, e); });

            // Eventos de Analítico
            myAnalitico.CALTARIX_Atualizar_Grid += new System.EventHandler<CALTARIX_Atualizar_GridEventArgs>(async (s, e) => { await Atualizar_Dados_Analitico(e.ID_Item_Selecionado); });
            // Same routing as the synthetic pair: the analytic grid is always refreshed first and
            // the pivot is rebuilt from it.
            myAnalitico_Pivot.CALTARIX_Atualizar_Grid += new System.EventHandler<CALTARIX_Atualizar_GridEventArgs>(async (s, e) => { await Atualizar_Dados_Analitico(e.ID_Item_Selecionado); });
        }

        /// <summary>
        /// Must run after CALTARIX_RibbonPage is set, because selecting the first view below builds
        /// its ribbon on that page.
        /// </summary>
        public void Inicializar_Componentes()
        {
            // The filter panel is docked to fill whichever view it is later assigned to.
            myFiltros.Dock = DockStyle.Fill;

            // The two groups and four items are added between Begin and End update calls on the
            // menu.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            {
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Visualizações", null, true);
                {
                    caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", mySintetico, svgImageCollection["grid"].CALTARIX_GetImage(16, 16));
                    caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Analítico", myAnalitico, svgImageCollection["listview"].CALTARIX_GetImage(16, 16));
                }
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Tabelas Dinâmicas", null, true);
                {
                    caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Tabela Sintética", mySintetico_Pivot, svgImageCollection["pivot"].CALTARIX_GetImage(16, 16));
                    caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Tabela Analítica", myAnalitico_Pivot, svgImageCollection["pivot"].CALTARIX_GetImage(16, 16));
                }
            }
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // Selecting an item fires the CALTARIX_Selecionar handler, so the synthetic view gets
            // its filters, ribbon and Carregar call here.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(mySintetico);

            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;
        }

        /// <summary>
        /// Rebuilds the ribbon of the selected view on CALTARIX_RibbonPage. It does nothing if the
        /// selection is none of the four view types.
        /// </summary>
        public void Atualizar_Ribbon()
        {
            var uc = caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado;

            if (uc is uscFluxo_Vendas_Orcamento_Sintetico) ((uscFluxo_Vendas_Orcamento_Sintetico)uc).Criar_Ribbon(CALTARIX_RibbonPage);
            else if (uc is uscFluxo_Vendas_Orcamento_Sintetico_Pivot) ((uscFluxo_Vendas_Orcamento_Sintetico_Pivot)uc).Criar_Ribbon(CALTARIX_RibbonPage);
            else if (uc is uscFluxo_Vendas_Orcamento_Analitico) ((uscFluxo_Vendas_Orcamento_Analitico)uc).Criar_Ribbon(CALTARIX_RibbonPage);
            else if (uc is uscFluxo_Vendas_Orcamento_Analitico_Pivot) ((uscFluxo_Vendas_Orcamento_Analitico_Pivot)uc).Criar_Ribbon(CALTARIX_RibbonPage);
        }

        /// <summary>
        /// Only one synthetic refresh runs at a time. The grid and the pivot busy flags are set
        /// together and cleared together, so the guard only needs to check the grid's flag.
        /// </summary>
        private async Task Atualizar_Dados_Sintetico(string sID_Item_Selecionado)
        {
            // A request that arrives while a refresh is running is dropped, not queued, and its
            // selected item ID is lost.
            if (mySintetico.CALTARIX_Trabalhando) { return; };

            // Trava ambas as telas para não baterem de ponta a ponta
            mySintetico.CALTARIX_Trabalhando = mySintetico_Pivot.CALTARIX_Trabalhando = true;

            // A new connection and business object are created on every run. The field is replaced
            // so the grid receives the latest result.
            var objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            myOrcamento_Sintetico = new Manutencao_Orcamento_Sintetico(Sessao.Sessao_Atual, objConexao);
            // Filter values are copied once, here. Edits made in the panel while the query runs do
            // not affect this run.
            myOrcamento_Sintetico.Filtros.Filial = myFiltros.Filial;
            myOrcamento_Sintetico.Filtros.Clientes_SQL_IN = myFiltros.Clientes_SQL_IN;
            myOrcamento_Sintetico.Filtros.Data_Preenchida = myFiltros.Data_Preenchida;
            myOrcamento_Sintetico.Filtros.Data_Inicial = myFiltros.Data_Inicial;
            myOrcamento_Sintetico.Filtros.Data_Final = myFiltros.Data_Final;
            myOrcamento_Sintetico.Filtros.Posicao_Orcamento = myFiltros.Posicao_Orcamento;
            myOrcamento_Sintetico.Filtros.Orcamento = myFiltros.Orcamento;
            myOrcamento_Sintetico.Filtros.Pedido_Cliente = myFiltros.Pedido_Cliente;
            myOrcamento_Sintetico.Filtros.Tipo_Filtro_Data = myFiltros.Tipo_Filtro_Data;
            myOrcamento_Sintetico.Filtros.Tipo_Filtro_Produto = myFiltros.Tipo_Filtro_Produto;
            myOrcamento_Sintetico.Filtros.Produtos_SQL_IN = myFiltros.Produtos_SQL_IN;
            myOrcamento_Sintetico.Filtros.Descricao_Tecnica = myFiltros.Descricao_Tecnica;
            myOrcamento_Sintetico.Filtros.Revisao = myFiltros.Revisao;
            myOrcamento_Sintetico.Filtros.Filtro_Sell_Restricao_IN_TSQL = myFiltros.Filtro_Sell_Restricao_IN_TSQL;

            cts = new CancellationTokenSource();
            var token = cts.Token;

            try
            {
                // The business call runs on a thread-pool thread. It reports failure by returning
                // an exception, and null means success. The awaited continuation resumes on the UI
                // thread, where the grids are updated.
                var ex = await Task.Run(() =>
                {
                    // Executa no background
                    return myOrcamento_Sintetico.Atualizar_Grid(token);
                }, token);

                // Volta pra thread da GUI após o Task.Run completar
                if (ex == null)
                {
                    // The grid is filled first because the pivot below takes its data set and view
                    // from this grid. Swapping the two calls would give the pivot stale data.
                    mySintetico.Atualizar_Grid(myOrcamento_Sintetico, sID_Item_Selecionado);
                    mySintetico_Pivot.Atualizar_Grid(mySintetico.GridView_Sintetico.CALTARIX_Pegar_DataSet(),
                                                     mySintetico.GridView_Sintetico);
                }
                else
                {
                    // Errors returned by the business call go to the same handler as thrown ones,
                    // and the grids keep their previous contents.
                    Erros.Processar_Erro(ex, null);
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions thrown by Task.Run, by the business call, or by the grid
                // updates.
                Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // Runs even after an error, so a failed refresh never leaves both synthetic views
                // marked busy.
                mySintetico.CALTARIX_Trabalhando = mySintetico_Pivot.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Mirrors the synthetic refresh, with its own busy flags and cancellation source. An
        /// analytic refresh and a synthetic refresh can therefore run at the same time.
        /// </summary>
        private async Task Atualizar_Dados_Analitico(string sID_Item_Selecionado)
        {
            if (myAnalitico.CALTARIX_Trabalhando) { return; };

            //Travar telas analiticas
            myAnalitico.CALTARIX_Trabalhando = myAnalitico_Pivot.CALTARIX_Trabalhando = true;

            // A new connection and analytic business object are created per run, with the same
            // fourteen filter values copied across.
            var objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            myOrcamento_Analitico = new Manutencao_Orcamento_Analitico(Sessao.Sessao_Atual, objConexao);
            myOrcamento_Analitico.Filtros.Filial = myFiltros.Filial;
            myOrcamento_Analitico.Filtros.Clientes_SQL_IN = myFiltros.Clientes_SQL_IN;
            myOrcamento_Analitico.Filtros.Data_Preenchida = myFiltros.Data_Preenchida;
            myOrcamento_Analitico.Filtros.Data_Inicial = myFiltros.Data_Inicial;
            myOrcamento_Analitico.Filtros.Data_Final = myFiltros.Data_Final;
            myOrcamento_Analitico.Filtros.Posicao_Orcamento = myFiltros.Posicao_Orcamento;
            myOrcamento_Analitico.Filtros.Orcamento = myFiltros.Orcamento;
            myOrcamento_Analitico.Filtros.Pedido_Cliente = myFiltros.Pedido_Cliente;
            myOrcamento_Analitico.Filtros.Tipo_Filtro_Data = myFiltros.Tipo_Filtro_Data;
            myOrcamento_Analitico.Filtros.Tipo_Filtro_Produto = myFiltros.Tipo_Filtro_Produto;
            myOrcamento_Analitico.Filtros.Produtos_SQL_IN = myFiltros.Produtos_SQL_IN;
            myOrcamento_Analitico.Filtros.Descricao_Tecnica = myFiltros.Descricao_Tecnica;
            myOrcamento_Analitico.Filtros.Revisao = myFiltros.Revisao;
            myOrcamento_Analitico.Filtros.Filtro_Sell_Restricao_IN_TSQL = myFiltros.Filtro_Sell_Restricao_IN_TSQL;

            cts_Analitico = new CancellationTokenSource();
            var token = cts_Analitico.Token;

            try
            {
                var ex = await Task.Run(() =>
                {
                    // Executa no background
                    return myOrcamento_Analitico.Atualizar_Grid(token);
                }, token);

                // Volta pra thread da GUI após o Task.Run completar
                if (ex == null)
                {
                    // Atualizar visão analítica
                    myAnalitico.Atualizar_Grid(myOrcamento_Analitico, sID_Item_Selecionado);

                    // Must come after the analytic grid update, because the pivot reads the grid's
                    // freshly loaded data set and view.
                    myAnalitico_Pivot.Atualizar_Grid(myAnalitico.GridView_Analitico.CALTARIX_Pegar_DataSet(),
                                                     myAnalitico.GridView_Analitico);
                }
                else
                {
                    Erros.Processar_Erro(ex, null);
                }
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // Clears both analytic flags whether the run succeeded, returned an error or threw
                // one.
                myAnalitico.CALTARIX_Trabalhando = myAnalitico_Pivot.CALTARIX_Trabalhando = false;
            }
        }

        #region "Designer"
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, which owns the SVG image collection, before
        /// the base control is disposed.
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
        /// Designer setup: the navigation menu fills the control. The keys "grid", "listview" and
        /// "pivot" are the ones Inicializar_Componentes looks up for the menu icons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(1056, 517);
            this.caltarixMenu_Navegacao.TabIndex = 8;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("grid", "image://svgimages/dashboards/grid.svg");
            this.svgImageCollection.Add("listview", "image://svgimages/scheduling/listview.svg");
            this.svgImageCollection.Add("pivot", "image://svgimages/dashboards/pivot.svg");
            // 
            // uscFluxo_Vendas_Orcamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Name = "uscFluxo_Vendas_Orcamento";
            this.Size = new System.Drawing.Size(1056, 517);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion "Designer"
    }
}
