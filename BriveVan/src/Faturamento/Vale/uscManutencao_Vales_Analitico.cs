/*
 * Shows the items of a Manutencao_Vale_Analitico in a grid and drives a ribbon page with buttons
 * for details, cancellation, invoicing, issued notes, printing and closing. The control never
 * fetches data itself: Carregar and the dialogs raise CALTARIX_Atualizar_Grid, and the data
 * arrives through Atualizar_Grid, which binds it and refocuses a row by its Pkey. Criar_Ribbon
 * must run before ribbon buttons get enabled or disabled, because Gerenciar_Ribbon does nothing
 * until myRibbonControl is set. CALTARIX_Painel_Filtros has to be assigned before the first
 * Carregar, when it is handed to the options bar. Row focus and checkbox selection are the shared
 * state that every button handler reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CALTARIX.Extensions;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXCustomRPT;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Negocios.Faturamento.Vale;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using CALTARIX.Winforms;

namespace BriveVan.Faturamento.Vale
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Vales_Analitico : UserControl
    {
        #region ATRIBUTOS

        //Grid Layout_ID
        private const string myGrid_Layout_ID = "A7C06D01-DD1D-49C7-86EF-2B46DFAD6D2B";

        //SEGREDOS
        private Form myOwner;
        /// <summary>
        /// Stays null until Criar_Ribbon runs; until then Gerenciar_Ribbon returns at once.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Created in Criar_Ribbon, so it is null before that and is only called through the
        /// null-conditional operator.
        /// </summary>
        private BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT myCustomRPT;

        #endregion

        #region PROPRIEDADE

        /// <summary>
        /// Raised when the options bar asks for a refresh, on each Carregar after the first, and
        /// after a detail, cancel or invoicing dialog succeeds; ID_Item_Selecionado carries the
        /// Pkey of the row to refocus.
        /// </summary>
        public event EventHandler<BriveVan.Componentes.Util.CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        /// <summary>
        /// Read only once, in Inicializar_Componentes; assigning it after the first Carregar does
        /// not reach the options bar.
        /// </summary>
        public XtraUserControl CALTARIX_Painel_Filtros { get; set; }

        /// <summary>
        /// Propriedade para Inicializar e Finalizar o Trabalho.
        /// Garante que se desligue o trabalho ao caso de perder o Handle.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            // Reports whether the grid's progress panel is currently shown.
            get { return gridControl_Vale_Analitico.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                // True shows the grid's progress panel and false hides it.
                if (value)
                    gridControl_Vale_Analitico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Vale_Analitico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        #endregion

        #region CONSTRUTOR E DESTRUTOR

        /// <summary>
        /// Construtor do objeto
        /// </summary>
        /// <param name="owner"></param>
        public uscManutencao_Vales_Analitico(Form owner)
        {
            // Kept as the parent window for the modal detail, cancel and invoicing dialogs.
            myOwner = owner;
            InitializeComponent();
            gridView_Vale_Analitico.DoubleClick += (s, e) =>
            {
                // BeginInvoke queues Abrir_Detalhes on the message loop, so the modal dialog opens
                // only after the grid has finished handling the double-click.
                gridView_Vale_Analitico.GridControl.BeginInvoke(new Action(() => Abrir_Detalhes()));
            };
            // Focus and checkbox selection both decide which ribbon buttons are enabled, so both
            // recompute the ribbon state.
            gridView_Vale_Analitico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Vale_Analitico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };

            // Each footer cell takes its header's alignment, so the right-aligned sums sit under
            // right-aligned headers and the record count sits under the centered Vale header.
            gridView_Vale_Analitico.CustomDrawFooterCell += (s, e) => { e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment; };
        }

        #endregion

        /// <summary>
        /// Runs only on the first Carregar. CALTARIX_Painel_Filtros must already be set, because it
        /// is handed to the options bar here.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Binds the options bar (columns, mark and unmark, expand, export, print) to this grid
            // view.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Vale_Analitico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);
            // Saved layouts are keyed by the fixed GUID above together with the logged-in user.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), BriveVan.Util.Logon.Usuario_Logado);
            // Refresh requests from the options bar are re-raised through this control's own
            // event, with this control as the sender.
            caltarixOpcoesGridView_Principal.CALTARIX_Atualizar_Grid += (s, e) => { CALTARIX_Atualizar_Grid?.Invoke(this, e); };

            //Configurar a Tabela
            var grid_Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };

            gridView_Vale_Analitico.CALTARIX_Ajustar_UI(grid_Atributos);
        }

        #region METDOS PUBLICOS

        /// <summary>
        /// Set after the first Carregar so that Inicializar_Componentes runs only once.
        /// </summary>
        private bool myCarregado;
        /// <summary>
        /// Lets the first Carregar skip the refresh event; later calls raise it.
        /// </summary>
        private bool myPrimeira_Abertura = true;

        public void Carregar()
        {
            if (!myCarregado)
            {
                //Inicializar o campos relevantes
                Inicializar_Componentes();
            }

            //Setar os Flags
            myCarregado = true;

            // Trace: the first Carregar initializes and raises nothing; the second skips
            // initialization and raises CALTARIX_Atualizar_Grid with empty arguments.
            if (myPrimeira_Abertura)
                myPrimeira_Abertura = false;
            else
                CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());

        }

        /// <summary>
        /// Holds the last object passed to Atualizar_Grid; its Itens list is the grid's data
        /// source.
        /// </summary>
        private Manutencao_Vale_Analitico myAnalitico;

        public void Atualizar_Grid(Manutencao_Vale_Analitico objAnalitico, string sID_Item_Selecionado)
        {
            // With no id given and a data row focused, the current row's Pkey is kept so a refresh
            // stays on the same item; a null cell makes ToString throw, and the catch turns that
            // into an empty id.
            if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Vale_Analitico.FocusedRowHandle >= 0)
            {
                //Posso tentar Pegar o ID do Objeto Focado
                try { sID_Item_Selecionado = gridView_Vale_Analitico.GetFocusedRowCellValue("GridCol_Pkey").ToString(); }
                catch { sID_Item_Selecionado = string.Empty; }
            }

            myAnalitico = objAnalitico;
            // objAnalitico must not be null, since its Itens list is read here to become the data
            // source.
            gridControl_Vale_Analitico.DataSource = myAnalitico.Itens;

            //Se existir o Item Selecionado, destaco ele
            if (!sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                // Row handles 0..DataRowCount-1 are scanned and the first matching Pkey wins. If none
                // matches, focus stays where the grid puts it.
                for (int i = 0; i < gridView_Vale_Analitico.DataRowCount; i++)
                {
                    // Cell values are compared as strings with the Pkey text.
                    if (gridView_Vale_Analitico.GetRowCellValue(i, "GridCol_Pkey").ToString() == sID_Item_Selecionado)
                    {
                        gridView_Vale_Analitico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // Focus may have moved, so button states are recomputed.
            Gerenciar_Ribbon();
        }

        #region O RIBBON PRA PAGINA

        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
                return;

            // Dependências opcionais (podem não existir neste contexto)
            var itemDetalhes = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false);
            // Each lookup may return null when the button is not on this ribbon, and that button
            // is then skipped.
            if (itemDetalhes != null)
                itemDetalhes.Enabled = gridView_Vale_Analitico.FocusedRowHandle >= 0;

            var itemFaturar = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Faturar_Vales", false);
            // Enabled only when at least one distinct, non-blank Vale Pkey is among the marked
            // rows.
            if (itemFaturar != null)
                itemFaturar.Enabled = Vales_Marcados().Count > 0;

            var itemCancelar = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar", false);
            if (itemCancelar != null)
                itemCancelar.Enabled = gridView_Vale_Analitico.FocusedRowHandle >= 0;

            // Só chama custom report se existir
            myCustomRPT?.Gerenciar_Ribbon(Vales_Marcados());
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Kept so Gerenciar_Ribbon can later find the buttons by name on the whole ribbon.
            myRibbonControl = objRibbonPage.Ribbon;

            #region GRUPO PRINCIPAL

            var objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";

            var barButtonItem_Detalhes = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes();
            barButtonItem_Detalhes.ItemClick += (s, e) =>
            {
                Abrir_Detalhes();
            };

            var barButtonItem_Cancelar = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Cancelar();
            barButtonItem_Cancelar.Caption = "Cancelar Vale";
            barButtonItem_Cancelar.ItemClick += (s, e) =>
            {
                Cancelar_Vale();
            };

            var barButtonItem_Faturar_Vales = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Processar();
            barButtonItem_Faturar_Vales.Caption = "Faturar Vales";
            // This name must match the one Gerenciar_Ribbon searches for, or the button's enabled
            // state is never updated.
            barButtonItem_Faturar_Vales.Name = "barButtonItem_Faturar_Vales";
            barButtonItem_Faturar_Vales.ItemClick += (s, e) =>
            {
                Faturar_Vales();
            };

            var barButtonItem_Notas_Emitidas =
            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao(
                "Notas Emitidas", "barButtonItem_Notas_Emitidas", svgImageCollection["bo_invoice"]);

            barButtonItem_Notas_Emitidas.ItemClick += (s, e) =>
            {
                if (gridView_Vale_Analitico.FocusedRowHandle >= 0)
                {
                    // Passes the Vale code from GridCol_Codigo, not a Pkey; nothing happens when
                    // no data row is focused.
                    Util.Navegacao_Rapida.Abrir_Notas_Emitidas_Vale(
                        Convert.ToString(gridView_Vale_Analitico.GetFocusedRowCellValue("GridCol_Codigo")));
                }
            };

            #endregion

            #region IMPRESSÃO

            var objRibbonPageGroup_Impressão = objRibbonPage.CALTARIX_Criar_Grupo("Impressão", "ribbonPageGroup_Impressao");
            objRibbonPageGroup_Impressão.Tag = "##";

            // The two methods are passed as delegates, not as values, so the report reads focus
            // and marks at the time it runs.
            myCustomRPT = clsVale_Impressao.Criar(Vales_Focado_Impressao, Vales_Marcados);

            var objException =
            myCustomRPT.Criar_Botoes(objRibbonPageGroup_Impressão, clsVale_Impressao.Classe_Local, "Imprimir", null);

            // A failure while building the print buttons is sent to the error handler, and the
            // rest of the ribbon is still built.
            if (objException != null)
                Util.Erros.Processar_Erro(objException);

            // The print group is hidden when no print button was added.
            objRibbonPageGroup_Impressão.Visible = objRibbonPageGroup_Impressão.ItemLinks.Count > 0;

            #endregion

            #region FECHAR

            var objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            var barButtonItem_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            barButtonItem_Fechar.ItemClick += (e, s) => { this.ParentForm.Close(); };

            #endregion

            // Sets the initial enabled state of the buttons just created.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Does nothing on a group row or a row without a Vale Pkey; the row's own Pkey is read
        /// before the dialog so the refresh can refocus it.
        /// </summary>
        private void Abrir_Detalhes()
        {
            if (gridView_Vale_Analitico.FocusedRowHandle < 0)
                return;

            var sID_Vale = Convert.ToString(gridView_Vale_Analitico.GetFocusedRowCellValue("GridCol_Vale_Pkey"));
            if (sID_Vale.IsNullOrWhiteSpace())
                return;

            var sID_Analitico = Convert.ToString(gridView_Vale_Analitico.GetFocusedRowCellValue("GridCol_Pkey"));

            using (frmVale_Detalhe frm = new frmVale_Detalhe())
            {
                // Returns without refreshing if the dialog cannot load the vale or is closed
                // without OK.
                if (!frm.Carregar(sID_Vale))
                    return;
                if (frm.ShowDialog(myOwner) != DialogResult.OK)
                    return;
            }

            // Dispara o evento para que a janela-pai atualize o filtro
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs { ID_Item_Selecionado = sID_Analitico });
        }

        /// <summary>
        /// Returns the focused row's Vale Pkey, or an empty string when no data row is focused.
        /// </summary>
        private string Vales_Focado_Impressao()
        {
            //Retornar o Vale Focado
            if (gridView_Vale_Analitico.FocusedRowHandle < 0)
                return string.Empty;

            return Convert.ToString(gridView_Vale_Analitico.GetFocusedRowCellValue("GridCol_Vale_Pkey"));
        }

        /// <summary>
        /// Rows of the same vale collapse to one entry and blank keys are dropped: marked rows with
        /// keys A, A, B and blank give [A, B].
        /// </summary>
        private List<string> Vales_Marcados()
        {
            //Retornar os Vales Marcados
            return gridView_Vale_Analitico.CALTARIX_Pegar_Chaves("GridCol_Vale_Pkey")
                .Where(v => !string.IsNullOrWhiteSpace(v)).Distinct().ToList();
        }

        private void Faturar_Vales()
        {
            // Works on the marked vales rather than the focused row, and returns when none are
            // marked.
            var sVales = Vales_Marcados();

            if (sVales.Count == 0)
                return;

            //Verificar onde é que está
            var sID_Focado =
            gridView_Vale_Analitico.FocusedRowHandle >= 0 ?
            Convert.ToString(gridView_Vale_Analitico.GetFocusedRowCellValue("GridCol_Pkey")) :
            string.Empty;

            //Fazer o Processo de Geração das NFs
            var sClasse_Local = this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()";
            // The class-and-method text passed here is this type's full name plus
            // ".Faturar_Vales()"; the grid is refreshed only when Abrir returns true.
            if (!frmVale_Fechamento.Abrir(myOwner, sVales, sClasse_Local))
                return;

            //Se deu certo, mando atualizar
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs { ID_Item_Selecionado = sID_Focado });
        }

        /// <summary>
        /// Same flow as Abrir_Detalhes: it needs a focused row with a Vale Pkey, and it refreshes
        /// to the same row only after the dialog loads and closes with OK.
        /// </summary>
        private void Cancelar_Vale()
        {
            if (gridView_Vale_Analitico.FocusedRowHandle < 0)
                return;

            var sID_Vale = Convert.ToString(gridView_Vale_Analitico.GetFocusedRowCellValue("GridCol_Vale_Pkey"));
            if (sID_Vale.IsNullOrWhiteSpace())
                return;

            var sID_Analitico = Convert.ToString(gridView_Vale_Analitico.GetFocusedRowCellValue("GridCol_Pkey"));

            using (frmVale_Cancelamento frm = new frmVale_Cancelamento())
            {
                if (!frm.Carregar(sID_Vale, ""))
                    return;
                if (frm.ShowDialog(myOwner) != DialogResult.OK)
                    return;
            }

            // Dispara o evento para que a janela-pai atualize o filtro
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs { ID_Item_Selecionado = sID_Analitico });
        }

        #endregion

        #endregion
    }
}
