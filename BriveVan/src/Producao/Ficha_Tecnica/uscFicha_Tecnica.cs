/*
 * Shows a product's technical sheet: a product filter and a details button sit above a tab group,
 * and each tab page holds one child control (structure, exploded structure, route, summary,
 * where-used, compare). When the filter loads a product, the structure, route, summary and
 * where-used children receive it. The exploded and compare views read their data from the main
 * structure control through delegates and refresh only while their tab is visible. Each tab change
 * rebuilds the parent form's ribbon for the active page and posts deferred loads with BeginInvoke.
 * The children are placed into their tab slots only through Carregar.
 */
#region Using

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using static BriveVan.Util;
using CALTARIX;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;

#endregion

namespace BriveVan.Producao.Ficha_Tecnica
{
    public partial class uscFicha_Tecnica : UserControl
    {
        #region Campos

        /// <summary>
        /// Set when a product loads and cleared on unload or once the route load is queued, so the
        /// route waits until its tab is actually shown.
        /// </summary>
        private bool myRota_Pendente;
        /// <summary>
        /// Second structure control, created lazily by the compare source delegate and reused for
        /// every compared product; it is disposed together with this control.
        /// </summary>
        private uscFicha_Tecnica_Estrutura myUscFicha_Tecnica_Estrutura_Comparada;

        /// <summary>
        /// Field initializers run before the constructor body, so the delegates and handlers wired
        /// there can capture these instances.
        /// </summary>
        private uscFicha_Tecnica_Estrutura myUscFicha_Tecnica_Estrutura = new uscFicha_Tecnica_Estrutura();
        private uscFicha_Tecnica_Estrutura_Explodida myUscFicha_Tecnica_Estrutura_Explodida = new uscFicha_Tecnica_Estrutura_Explodida();
        private uscFicha_Tecnica_Comparar myUscFicha_Tecnica_Comparar = new uscFicha_Tecnica_Comparar();
        private uscFicha_Tecnica_Rota myUscFicha_Tecnica_Rota = new uscFicha_Tecnica_Rota();
        private uscFicha_Tecnica_Resumo myUscFicha_Tecnica_Resumo = new uscFicha_Tecnica_Resumo();
        private BriveVan.Cadastros.Produto.uscCad_Produto_Ficha_Tecnica_Onde_Usado myUscOndeUsado = new BriveVan.Cadastros.Produto.uscCad_Produto_Ficha_Tecnica_Onde_Usado();

        #endregion

        #region Construtor

        public uscFicha_Tecnica()
        {
            InitializeComponent();

            // Quando termina a transição (UI responsiva), carrega os dados
            tabbedControlGroup_Tab.SelectedPageChanging += (s, e) =>
            {
                // Turns the busy indicator on before the page switches; the matching Descansar
                // runs in the finally block of SelectedPageChanged.
                Util.Trabalho.Iniciar(true);
            };

            tabbedControlGroup_Tab.SelectedPageChanged += (s, e) =>
            {
                try
                {
                    // Each call after the ribbon returns early unless its own tab is selected, so
                    // only the newly visible page does any work.
                    Criar_Ribbon();
                    Carregar_Estrutura_Explodida();
                    Atualizar_Comparacao();
                    Carregar_Rota_Se_Pendente();
                }
                finally
                {
                    // With a handle, Descansar is posted so it runs after the loads that the calls
                    // above queued with BeginInvoke; without one BeginInvoke is unavailable, so it
                    // runs directly.
                    if (this.IsHandleCreated)
                    {
                        this.BeginInvoke(new Action(() => Util.Trabalho.Descansar()));
                    }
                    else
                    {
                        Util.Trabalho.Descansar();
                    }
                }
            };

            // Summary, compare and exploded views do not load from the database themselves; each
            // call reads the exploded structure currently held by the main structure control.
            myUscFicha_Tecnica_Resumo.CALTARIX_Fonte_Estrutura =
                () => myUscFicha_Tecnica_Estrutura.Pegar_Estrutura_Explodida();
            myUscFicha_Tecnica_Comparar.CALTARIX_Fonte_Estrutura_Principal =
                () => myUscFicha_Tecnica_Estrutura.Pegar_Estrutura_Explodida();
            // The single hidden instance is reused, so each call overwrites the previously
            // compared product, reloads it without UI feedback, and returns its exploded
            // structure.
            myUscFicha_Tecnica_Comparar.CALTARIX_Fonte_Estrutura_Comparada = (produto) =>
            {
                if (myUscFicha_Tecnica_Estrutura_Comparada == null)
                {
                    myUscFicha_Tecnica_Estrutura_Comparada = new uscFicha_Tecnica_Estrutura();
                    myUscFicha_Tecnica_Estrutura_Comparada.CALTARIX_Carga_Silenciosa = true;
                }

                myUscFicha_Tecnica_Estrutura_Comparada.Produto = produto;
                myUscFicha_Tecnica_Estrutura_Comparada.Carregar();
                return myUscFicha_Tecnica_Estrutura_Comparada.Pegar_Estrutura_Explodida();
            };

            // The comparison control is never placed in a tab slot, so it is disposed explicitly
            // here.
            Disposed += (s, e) =>
            {
                if (myUscFicha_Tecnica_Estrutura_Comparada != null)
                {
                    myUscFicha_Tecnica_Estrutura_Comparada.Dispose();
                }
            };

            // Estrutura Explodida usa a (coluna Estrutura da árvore principal)
            myUscFicha_Tecnica_Estrutura_Explodida.CALTARIX_Fonte_Estrutura = () => myUscFicha_Tecnica_Estrutura.Pegar_Estrutura_Explodida();

            // After the main structure loads, the dependent views are enabled and marked stale;
            // the Carregar/Atualizar calls act only if their tab is visible, otherwise the stale
            // flag makes them load on the next tab switch.
            myUscFicha_Tecnica_Estrutura.CALTARIX_Estrutura_Carregada += (s, e) =>
            {
                myUscFicha_Tecnica_Estrutura_Explodida.Enabled = true;
                myUscFicha_Tecnica_Estrutura_Explodida.Marcar_Desatualizada();
                Carregar_Estrutura_Explodida();

                myUscFicha_Tecnica_Comparar.Enabled = true;
                myUscFicha_Tecnica_Comparar.Marcar_Desatualizada();
                Atualizar_Comparacao();
            };

            // A refresh request from the exploded view reloads the main structure, which raises
            // CALTARIX_Estrutura_Carregada again and marks the exploded view stale; it is ignored
            // when no product is set.
            myUscFicha_Tecnica_Estrutura_Explodida.CALTARIX_Atualizar_Solicitado += (s, e) =>
            {
                if (myUscFicha_Tecnica_Estrutura.Produto != null)
                {
                    myUscFicha_Tecnica_Estrutura.Carregar();
                }
            };

            // On unload every child is cleared and disabled and the pending route flag is dropped,
            // so a later tab switch does not load the route of a product that is gone.
            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregar += (s, e) =>
            {
                myUscFicha_Tecnica_Estrutura.Limpar();
                myUscFicha_Tecnica_Estrutura.Enabled = false;

                myUscFicha_Tecnica_Estrutura_Explodida.Limpar();
                myUscFicha_Tecnica_Estrutura_Explodida.Enabled = false;
                myUscFicha_Tecnica_Comparar.Limpar();
                myUscFicha_Tecnica_Comparar.Enabled = false;
                myUscFicha_Tecnica_Rota.Limpar();
                myUscFicha_Tecnica_Rota.Enabled = false;
                myRota_Pendente = false;
                myUscFicha_Tecnica_Resumo.Limpar();
                myUscFicha_Tecnica_Resumo.Enabled = false;
                myUscOndeUsado.Limpar();
                myUscOndeUsado.Enabled = false;
                simpleButton_Detalhes.Enabled = false;
            };

            // Structure, summary and where-used load immediately; the route is only cleared and
            // flagged pending, loading now only if its tab is already selected. Compare and
            // exploded get no product here; they are enabled when the structure load event fires.
            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                myUscFicha_Tecnica_Estrutura.Produto = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto;
                myUscFicha_Tecnica_Estrutura.Enabled = true;
                myUscFicha_Tecnica_Estrutura.Carregar();

                myUscFicha_Tecnica_Rota.Produto = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto;
                myUscFicha_Tecnica_Rota.Enabled = true;
                myUscFicha_Tecnica_Rota.Limpar();
                myRota_Pendente = true;
                Carregar_Rota_Se_Pendente();

                myUscFicha_Tecnica_Resumo.Produto = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto;
                myUscFicha_Tecnica_Resumo.Enabled = true;
                myUscFicha_Tecnica_Resumo.Carregar();

                myUscOndeUsado.Produto = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto;
                myUscOndeUsado.Enabled = true;
                myUscOndeUsado.Carregar();

                simpleButton_Detalhes.Enabled = true;
            };

            simpleButton_Detalhes.Click += (s, e) =>
            {
                // Opens the product registration for the filter's current product by key; the
                // button is enabled only between a load and an unload.
                Util.Navegacao_Rapida.Abrir_Cadastro_Produto(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey);
            };
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Posting through BeginInvoke defers the work until the current event finishes; the
        /// child's Carregar_Se_Desatualizada decides whether anything actually needs reloading.
        /// </summary>
        private void Carregar_Estrutura_Explodida()
        {
            if (tabbedControlGroup_Tab.SelectedTabPage != layoutControlGroup_Estrutura_Explodida)
            {
                return;
            }

            if (!this.IsHandleCreated)
            {
                return;
            }

            this.BeginInvoke(new Action(() => myUscFicha_Tecnica_Estrutura_Explodida.Carregar_Se_Desatualizada()));
        }

        /// <summary>
        /// Carrega a Rota se ela foi pedida mas ainda não carregada, e o usuário navegou para ela.
        /// Chamado ao carregar o produto e na troca de aba.
        /// </summary>
        private void Carregar_Rota_Se_Pendente()
        {
            if (!myRota_Pendente)
            {
                return;
            }

            if (tabbedControlGroup_Tab.SelectedTabPage != layoutControlGroup_Rota)
            {
                return;
            }

            if (!this.IsHandleCreated)
            {
                return;
            }

            // Cleared before queuing so a second call before the queued load runs does not queue
            // it twice.
            myRota_Pendente = false;

            this.BeginInvoke(new Action(() => myUscFicha_Tecnica_Rota.Carregar()));
        }

        /// <summary>
        /// Same visible-tab and handle guards as the exploded view, applied to the comparison.
        /// </summary>
        private void Atualizar_Comparacao()
        {
            if (tabbedControlGroup_Tab.SelectedTabPage != layoutControlGroup_Comparar)
            {
                return;
            }

            if (!this.IsHandleCreated)
            {
                return;
            }

            this.BeginInvoke(new Action(() => myUscFicha_Tecnica_Comparar.Comparar_Se_Desatualizada()));
        }

        /// <summary>
        /// Set by Carregar to make the slot setup run once; setting it to true beforehand skips
        /// that setup.
        /// </summary>
        public bool Carregado { get; set; }

        /// <summary>
        /// Docks each child, disables it until a product loads, and places it in its slot; Clear
        /// first drops whatever the slot held.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Estrutura (Aba 1)
            this.Dock = DockStyle.Fill;

            myUscFicha_Tecnica_Estrutura.Dock = DockStyle.Fill;
            myUscFicha_Tecnica_Estrutura.Enabled = false;

            // Estrutura Explodida (Aba 2)
            myUscFicha_Tecnica_Estrutura_Explodida.Dock = DockStyle.Fill;
            myUscFicha_Tecnica_Estrutura_Explodida.Enabled = false;

            // Comparar
            myUscFicha_Tecnica_Comparar.Dock = DockStyle.Fill;
            myUscFicha_Tecnica_Comparar.Enabled = false;

            // Rota
            myUscFicha_Tecnica_Rota.Dock = DockStyle.Fill;
            myUscFicha_Tecnica_Rota.Enabled = false;

            // Resumo
            myUscFicha_Tecnica_Resumo.Dock = DockStyle.Fill;
            myUscFicha_Tecnica_Resumo.Enabled = false;

            // Onde Usado
            myUscOndeUsado.Dock = DockStyle.Fill;
            myUscOndeUsado.Enabled = false;

            // Adiciona os controles nos slots
            xtraUserControl_Estrutura.Controls.Clear();
            xtraUserControl_Estrutura.Controls.Add(myUscFicha_Tecnica_Estrutura);

            xtraUserControl_Estrutura_Explodida.Controls.Clear();
            xtraUserControl_Estrutura_Explodida.Controls.Add(myUscFicha_Tecnica_Estrutura_Explodida);

            xtraUserControl_Comparar.Controls.Clear();
            xtraUserControl_Comparar.Controls.Add(myUscFicha_Tecnica_Comparar);

            xtraUserControl_Rotas.Controls.Clear();
            xtraUserControl_Rotas.Controls.Add(myUscFicha_Tecnica_Rota);

            xtraUserControl_Resumo.Controls.Clear();
            xtraUserControl_Resumo.Controls.Add(myUscFicha_Tecnica_Resumo);

            xtraUserControl_OndeUsado.Controls.Clear();
            xtraUserControl_OndeUsado.Controls.Add(myUscOndeUsado);

            // Imagem da aba Estrutura
            layoutControlGroup_Estrutura.CaptionImageOptions.Image = global::CALTARIX.Resources.Icones_16.Estrutura_1;
            layoutControlGroup_Estrutura.CaptionImageOptions.Visible = true;
        }

        /// <summary>
        /// Repeated calls skip setup, so children are not re-added to their slots.
        /// </summary>
        public void Carregar()
        {
            if (!this.Carregado)
            {
                this.Inicializar_Componentes();
            }

            this.Carregado = true;
        }

        /// <summary>
        /// Only sets the filter's product; the tabs are filled by the CALTARIX_Carregou handler
        /// wired in the constructor.
        /// </summary>
        public void Carregar_Ficha_Tecnica(BriveVan.Objetos.clsProduto produto)
        {
            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = produto;
        }

        /// <summary>
        /// Uses the first RibbonControl among the parent form's direct controls, clears its first
        /// page, and lets the active tab's child add its items before the MDI merge; if none is
        /// found the child receives null and no merge runs.
        /// </summary>
        public void Criar_Ribbon()
        {
            RibbonControl myPrincipal = null;
            RibbonPage myRibbon_Principal = null;

            foreach (Control myControle in this.ParentForm.Controls)
            {
                if (myControle is RibbonControl)
                {
                    myPrincipal = (RibbonControl)myControle;
                    myRibbon_Principal = ((RibbonControl)myControle).Pages[0];
                    Util.Guidelines.Tela_Manutencao.Limpar_Ribbon(myRibbon_Principal);
                    break;
                }
            }

            // Only one child contributes per call, chosen by the selected tab; the compare and
            // other pages are matched by reference to their layout groups.
            if (tabbedControlGroup_Tab.SelectedTabPage == layoutControlGroup_Estrutura)
            {
                myUscFicha_Tecnica_Estrutura.Criar_Ribbon(myRibbon_Principal);
            }
            else if (tabbedControlGroup_Tab.SelectedTabPage == layoutControlGroup_Estrutura_Explodida)
            {
                myUscFicha_Tecnica_Estrutura_Explodida.Criar_Ribbon(myRibbon_Principal);
            }
            else if (tabbedControlGroup_Tab.SelectedTabPage == layoutControlGroup_Comparar)
            {
                myUscFicha_Tecnica_Comparar.Criar_Ribbon(myRibbon_Principal);
            }
            else if (tabbedControlGroup_Tab.SelectedTabPage == layoutControlGroup_Rota)
            {
                myUscFicha_Tecnica_Rota.Criar_Ribbon(myRibbon_Principal);
            }
            else if (tabbedControlGroup_Tab.SelectedTabPage == layoutControlGroup_Resumo)
            {
                myUscFicha_Tecnica_Resumo.Criar_Ribbon(myRibbon_Principal);
            }
            else if (tabbedControlGroup_Tab.SelectedTabPage == layoutControlGroup_OndeUsado)
            {
                myUscOndeUsado.Criar_Ribbon(myRibbon_Principal);
            }

            if (myPrincipal != null)
            {
                Util.FormularioMDI.Atualizar_Merge(myPrincipal);
            }
        }
        #endregion
    }
}
