// Written from its callers (frmManutencao_Ordem_Servico and the print places that name it): no part holds the service
// orders' synthetic grid. Like uscManutencao_OP_Sintetico it shows the form's filter panel, asks its form to load
// (CALTARIX_Atualizar_Grid; the form fills Negocios Manutencao_Ordem_Servico_Sintetico and hands it back to
// Atualizar_Grid) and offers the order actions over the forms of this folder: new, detail, attachments, delete
// (Negocios Ordem_Servico.Excluir), shipment and billing notes (frmOrdem_Servico_Nota), quote (frmOS_Gerar_Orcamento) and
// the print models registered under this type's name: the focused order ({OS.oser_pkey}), the marked orders one report
// each in one PDF (one marked: the viewer, as the focused one), or the procedure mode, which the form fills.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Componentes.CALTARIXCustomRPT;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Negocios.Servicos.Ordem_Servico;
using BriveVan.Objetos;
using CALTARIX.Resources;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    /// <summary>
    /// Shows the loaded service orders in a read-only grid and runs the order actions from the
    /// ribbon. Loading is a round trip: Carregar raises CALTARIX_Atualizar_Grid with the focused
    /// order's ID, and the subscriber fetches the data and passes it to Atualizar_Grid, which binds
    /// it and restores the focus. Every action that can change data ends by calling Carregar, so
    /// the grid is refreshed and keeps its place. Printing goes through the report component, and
    /// its three modes are answered here: the focused order, the marked orders, or a request
    /// forwarded to the subscriber. Criar_Ribbon must be called for any action to be reachable.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Ordem_Servico_Sintetico : XtraUserControl
    {
        /// <summary>
        /// Owns the report component and is released in Dispose.
        /// </summary>
        private readonly IContainer components = new Container();
        /// <summary>
        /// The owner window passed to frmOrdem_Servico_Nota.Abrir.
        /// </summary>
        private readonly Form myForm;
        private readonly GridControl gridControl_Sintetico = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Sintetico" };
        private readonly GridView gridView_Sintetico;
        private readonly PanelControl panelControl_Opcoes_Grid = new PanelControl { Dock = DockStyle.Top, Height = 36 };
        private readonly BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView { Dock = DockStyle.Right, Width = 198 };
        private readonly CALTARIXCustomRPT caltarixCustomRPT;
        /// <summary>
        /// Makes the grid-options setup in Carregar run only once, so later calls only refresh the
        /// data.
        /// </summary>
        private bool myCarregado;

        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;
        public event EventHandler<CALTARIXCustomRPT.CALTARIXImprimirEventArgs> CALTARIX_Imprimir_Modo_Procedure;

        /// <summary>The form's filter area; the grid options show and hide it.</summary>
        public XtraUserControl CALTARIX_Painel_Filtros { get; set; }
        public GridView GridView_Sintetico => gridView_Sintetico;

        public uscManutencao_Ordem_Servico_Sintetico(Form objForm)
        {
            myForm = objForm;
            gridView_Sintetico = new GridView(gridControl_Sintetico);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridView_Sintetico.OptionsBehavior.Editable = false;
            // Each row holds a FieldName, which must match a property of the bound row objects,
            // and a caption; the row index becomes VisibleIndex, so the column order follows this
            // array.
            string[,] aColunas = {
                { "GridCol_Numero_OS", "OS" }, { "GridCol_Abertura", "Abertura" }, { "GridCol_Encerramento", "Encerramento" },
                { "GridCol_Tipo", "Tipo" }, { "GridCol_Status", "Status" }, { "GridCol_Cliente_Rzs", "Cliente" },
                { "GridCol_Cliente_Cidade", "Cidade" }, { "GridCol_Cliente_UF", "UF" }, { "GridCol_Produto_Objeto_OS_Cod", "Código" },
                { "GridCol_Produto_Objeto_OS", "Produto" }, { "GridCol_Numero_Serie", "Nº Série" }, { "GridCol_Assunto", "Assunto" },
                { "GridCol_Total_Previsto", "Total Previsto" }, { "GridCol_Total_Real", "Total Real" }, { "GridCol_Responsavel", "Responsável" } };
            for (int i = 0; i < aColunas.GetLength(0); i++)
                gridView_Sintetico.Columns.Add(new GridColumn { FieldName = aColunas[i, 0], Caption = aColunas[i, 1], Visible = true, VisibleIndex = i });
            // A double-click opens the focused order, the same as the Detalhes button.
            gridView_Sintetico.DoubleClick += (s, e) => Detalhar();

            caltarixCustomRPT = new CALTARIXCustomRPT(components);
            caltarixCustomRPT.CALTARIX_Imprimir_Modo_SingleKey += (s, e) =>
            {
                // With no focused row it returns without clearing Cancelar; otherwise a pkey of
                // ABC gives the formula {OS.oser_pkey} = 'ABC'.
                if (Focada() == null) return;
                e.SelectionFormula = "{OS.oser_pkey} = '" + Focada().GridCol_Pkey_OS + "'";
                e.Cancelar = false;
            };
            caltarixCustomRPT.CALTARIX_Imprimir_Modo_MultiKey += (s, e) => Imprimir_Marcadas(e);
            // The subscriber fills the arguments first, and Cancelar is then forced to false,
            // which overrides any value the subscriber set.
            caltarixCustomRPT.CALTARIX_Imprimir_Modo_Procedure += (s, e) =>
            {
                CALTARIX_Imprimir_Modo_Procedure?.Invoke(this, e);
                e.Cancelar = false;
            };
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Opcoes_Grid);
        }

        /// <summary>
        /// Mirrors the grid's progress panel: setting true starts it, setting false stops it, and
        /// the getter reports whether it is running.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value) gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        public void Carregar()
        {
            if (!myCarregado)
            {
                caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
                caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
                caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
                caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
                // The filter panel is linked only if it was assigned before the first Carregar,
                // because this block never runs again.
                if (CALTARIX_Painel_Filtros != null) caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);
                myCarregado = true;
            }
            // The focused order's ID is sent as text, or as empty when no row is focused, so that
            // the subscriber can pass it back to Atualizar_Grid to restore the focus.
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs { ID_Item_Selecionado = Focada() == null ? string.Empty : Focada().GridCol_ID_OS.ToString() });
        }

        /// <summary>Binds the orders the form loaded and focuses the order of ID sID_Item_Selecionado, if any.</summary>
        public void Atualizar_Grid(Manutencao_Ordem_Servico_Sintetico objSintetico, string sID_Item_Selecionado)
        {
            gridControl_Sintetico.DataSource = objSintetico.Itens;
            // Forces the view to re-read the data even when the same list object is bound again.
            gridControl_Sintetico.RefreshDataSource();
            // The IDs are compared as text, so an empty ID matches no row and the focus is left
            // where the grid puts it. GetRowHandle turns the list index into the view's row
            // handle, which differs from the index once the view is sorted.
            int iIndice = objSintetico.Itens.FindIndex(i => i.GridCol_ID_OS.ToString() == sID_Item_Selecionado);
            if (iIndice >= 0) gridView_Sintetico.FocusedRowHandle = gridView_Sintetico.GetRowHandle(iIndice);
        }

        private Manutencao_Ordem_Servico_Sintetico_GridCol Focada()
        {
            return gridView_Sintetico.GetFocusedRow() as Manutencao_Ordem_Servico_Sintetico_GridCol;
        }

        /// <summary>The checked orders, or the focused one when none is checked.</summary>
        private List<Manutencao_Ordem_Servico_Sintetico_GridCol> Marcadas()
        {
            // Rows that are not order items are dropped by OfType. For example, with no row
            // checked and order 12 focused, the result is just order 12.
            var listMarcadas = gridView_Sintetico.CALTARIX_Pegar_RowHandles(false).Select(h => gridView_Sintetico.GetRow(h)).OfType<Manutencao_Ordem_Servico_Sintetico_GridCol>().ToList();
            if (listMarcadas.Count == 0 && Focada() != null) listMarcadas.Add(Focada());
            return listMarcadas;
        }

        /// <summary>
        /// Zero orders leaves the arguments untouched, and one order prints like the focused-order
        /// mode. Two or more set Cancelar so the component does not print by itself, then render
        /// each order into one pool named "OS_" plus its number and show them together as a single
        /// PDF.
        /// </summary>
        private void Imprimir_Marcadas(CALTARIXCustomRPT.CALTARIXImprimirEventArgs e)
        {
            var listMarcadas = Marcadas();
            if (listMarcadas.Count == 0) return;
            if (listMarcadas.Count == 1)
            {
                e.SelectionFormula = "{OS.oser_pkey} = '" + listMarcadas[0].GridCol_Pkey_OS + "'";
                e.Cancelar = false;
                return;
            }
            e.Cancelar = true;
            Util.Trabalho.Iniciar(true);
            CALTARIXCrystalPool objPool = new CALTARIXCrystalPool();
            Exception objErro = null;
            foreach (var objOS in listMarcadas)
            {
                objErro = objPool.CALTARIX_Renderizar_e_Adicionar(new CALTARIXCrystalReports { CALTARIX_SelectionFormula = "{OS.oser_pkey} = '" + objOS.GridCol_Pkey_OS + "'" }, e.RPT, "OS_" + objOS.GridCol_Numero_OS);
                // The first failed render stops adding orders, and the queue is then not
                // processed.
                if (objErro != null) break;
            }
            if (objErro == null)
                objErro = objPool.CALTARIX_Processar_Fila(new CALTARIXCrystalPool.Modo { Modo_Renderizacao = CALTARIXCrystalPool.Modo.eModo.Exibir_Visualizador_PDF_Unificado }, out _);
            Util.Trabalho.Descansar();
            if (objErro != null) Util.Erros.Processar_Erro(objErro, null);
        }

        private void Novo()
        {
            frmOrdem_Servico objForm = new frmOrdem_Servico();
            objForm.Novo();
            // The grid is reloaded only when the dialog closes with OK.
            if (objForm.ShowDialog() == DialogResult.OK) Carregar();
        }

        private void Detalhar()
        {
            if (Focada() == null) return;
            // The busy indicator covers only the loading of the form, not the time the dialog is
            // open.
            Util.Trabalho.Iniciar(true);
            frmOrdem_Servico objForm = new frmOrdem_Servico();
            objForm.Carregar(new clsOrdem_Servico(Util.Sessao.Sessao_Atual) { ID = Focada().GridCol_ID_OS, Pkey = Focada().GridCol_Pkey_OS });
            Util.Trabalho.Descansar();
            if (objForm.ShowDialog() == DialogResult.OK) Carregar();
        }

        private void Anexos()
        {
            if (Focada() == null) return;
            frmOrdem_Servico_Anexos objForm = new frmOrdem_Servico_Anexos();
            objForm.Carregar(new clsOrdem_Servico(Util.Sessao.Sessao_Atual) { ID = Focada().GridCol_ID_OS, Pkey = Focada().GridCol_Pkey_OS });
            objForm.ShowDialog();
            // Reloads whatever the dialog returned.
            Carregar();
        }

        private void Excluir()
        {
            if (Focada() == null) return;
            // Any answer other than Yes cancels without deleting.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a exclusão da OS " + Focada().GridCol_Numero_OS + "?") != DialogResult.Yes) return;
            Util.Trabalho.Iniciar(true);
            // Errors come back as a returned value rather than being thrown: an informative
            // exception is shown as a warning, any other goes to the error handler, and the grid
            // is reloaded in every case.
            Exception objErro = Ordem_Servico.Excluir("Manutenção de Ordens de Serviço", Focada().GridCol_ID_OS);
            Util.Trabalho.Descansar();
            if (objErro is CALTARIX.Exceptions.MensagemInformativa_Exception) Util.Mensagem.Exibir_Aviso(objErro.Message);
            else if (objErro != null) Util.Erros.Processar_Erro(objErro, null);
            Carregar();
        }

        private void Gerar_Nota(Ordem_Servico_Nota.eModo eModo)
        {
            // Uses the checked orders, or the focused one when none is checked, and does nothing
            // when there are neither.
            var listIDs = Marcadas().Select(o => o.GridCol_ID_OS).ToList();
            if (listIDs.Count == 0) return;
            // The grid is reloaded only when Abrir returns a non-zero value.
            if (frmOrdem_Servico_Nota.Abrir(myForm, listIDs, eModo) != 0) Carregar();
        }

        private void Gerar_Orcamento()
        {
            var listIDs = Marcadas().Select(o => o.GridCol_ID_OS).ToList();
            if (listIDs.Count == 0) return;
            frmOS_Gerar_Orcamento objForm = new frmOS_Gerar_Orcamento();
            // When Carregar returns false, the dialog is never shown.
            if (!objForm.Carregar(listIDs)) return;
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                Util.Mensagem.Exibir_Aviso("Orçamento gerado: " + objForm.CALTARIX_Numero_Gerado);
                Carregar();
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo_OS = objRibbonPage.CALTARIX_Criar_Grupo("Ordem de Serviço", "ribbonPageGroup_OS");
            objGrupo_OS.Tag = "##";
            objGrupo_OS.CALTARIX_Criar_Botao_Novo().ItemClick += (s, e) => Novo();
            objGrupo_OS.CALTARIX_Criar_Botao_Detalhes().ItemClick += (s, e) => Detalhar();
            objGrupo_OS.CALTARIX_Criar_Botao_Anexos().ItemClick += (s, e) => Anexos();
            objGrupo_OS.CALTARIX_Criar_Botao_Excluir().ItemClick += (s, e) => Excluir();
            objGrupo_OS.CALTARIX_Criar_Botao_Atualizar_Grid().ItemClick += (s, e) => Carregar();

            RibbonPageGroup objGrupo_Gerar = objRibbonPage.CALTARIX_Criar_Grupo("Gerar", "ribbonPageGroup_Gerar");
            objGrupo_Gerar.Tag = "##";
            objGrupo_Gerar.CALTARIX_Criar_Botao("Remessa dos Itens", "barButtonItem_Remessa_Itens", Icones_16.Caminhao_1, Icones_32.Caminhao_1).ItemClick += (s, e) => Gerar_Nota(Ordem_Servico_Nota.eModo.Remessa_Itens);
            objGrupo_Gerar.CALTARIX_Criar_Botao("Remessa do Produto", "barButtonItem_Remessa_Produto", Icones_16.Caminhao_1, Icones_32.Caminhao_1).ItemClick += (s, e) => Gerar_Nota(Ordem_Servico_Nota.eModo.Remessa_Produto_Objeto);
            objGrupo_Gerar.CALTARIX_Criar_Botao("Faturamento", "barButtonItem_Faturamento", Icones_16.Invoice_1, Icones_32.Invoice_1).ItemClick += (s, e) => Gerar_Nota(Ordem_Servico_Nota.eModo.Faturamento);
            objGrupo_Gerar.CALTARIX_Criar_Botao("Orçamento", "barButtonItem_Orcamento", Icones_16.Novo, Icones_32.Novo).ItemClick += (s, e) => Gerar_Orcamento();

            RibbonPageGroup objGrupo_Impressao = objRibbonPage.CALTARIX_Criar_Grupo("Impressão", "ribbonPageGroup_Impressao");
            objGrupo_Impressao.Tag = "##";
            // The print models are registered under this type's full name, so renaming the class
            // or its namespace changes which models are listed.
            caltarixCustomRPT.Criar_Botoes(objGrupo_Impressao, typeof(uscManutencao_Ordem_Servico_Sintetico).FullName, "Imprimir OS");

            RibbonPageGroup objGrupo_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            // Closes the hosting form, if there is one.
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm?.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Releasing components also releases the report component it owns.
            if (disposing) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
