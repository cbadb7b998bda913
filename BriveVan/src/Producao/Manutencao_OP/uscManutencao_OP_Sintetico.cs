// Written from its callers (frmManutencao_OP, uscManutencao_OP_Programacoes, frmOrdem_Producao and the print-model
// places that name it): no part holds the synthetic grid of production orders. Like its sibling
// uscManutencao_OP_Programacoes it shows the shared filter panel, asks its form to load (CALTARIX_Atualizar_Grid; the
// form fills Negocios Manutencao_OP_Sintetico and hands it back to Atualizar_Grid), and offers the order actions:
// detail the order, the "Imprimir OP" print models (registered under this type's name), quick navigation and close.
// The optional last-entry and route/material columns start hidden; the form computes them only while shown.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CALTARIX.Resources;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Negocios.Producao.OP;
using BriveVan.Objetos;
using static CALTARIX.Winforms.Util;

namespace BriveVan.Producao.Manutencao_OP
{
    public class uscManutencao_OP_Sintetico : XtraUserControl
    {
        /// <summary>
        /// Owns the report component created in the constructor, so disposing the control in
        /// Dispose also disposes it.
        /// </summary>
        private readonly IContainer components = new Container();
        private readonly GridControl gridControl_Sintetico = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Sintetico" };
        /// <summary>
        /// Assigned in the constructor rather than at its declaration because the view must be
        /// created against gridControl_Sintetico.
        /// </summary>
        private readonly GridView gridView_Sintetico;
        private readonly XtraUserControl xtraUserControl_Filtros = new XtraUserControl { Dock = DockStyle.Left, Width = 300 };
        private readonly BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT caltarixCustomRPT;
        private uscManutencao_OP_Filtro myCALTARIX_Filtro;
        private Manutencao_OP_Sintetico myOP_Sintetico;
        /// <summary>
        /// Stays false until the first Carregar has run. It gates the one-time hookup of the
        /// filter's grid options to this view.
        /// </summary>
        private bool myCarregado;

        /// <summary>
        /// These field names double as captions once the prefix is removed. For example,
        /// "GridCol_Ultimo_Apontamento_Data" becomes "Ultimo Apontamento Data".
        /// </summary>
        private static readonly string[] myColunas_Ultimo_Apontamento = { "GridCol_Ultimo_Apontamento_Operacao", "GridCol_Ultimo_Apontamento_Data", "GridCol_Ultimo_Apontamento_Qtde_Total" };
        private static readonly string[] myColunas_Rota_MP_Diff = { "GridCol_Rota_MP_Diff" };

        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        public uscManutencao_OP_Sintetico()
        {
            gridView_Sintetico = new GridView(gridControl_Sintetico);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            // Both optional groups are added hidden, so the form skips computing them until the
            // user shows a column.
            foreach (string sCampo in myColunas_Ultimo_Apontamento.Concat(myColunas_Rota_MP_Diff))
                gridView_Sintetico.Columns.Add(new GridColumn { FieldName = sCampo, Caption = sCampo.Replace("GridCol_", "").Replace("_", " "), Visible = false });
            gridView_Sintetico.DoubleClick += (s, e) => Detalhar_OP();
            caltarixCustomRPT = new BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT(components);
            caltarixCustomRPT.CALTARIX_Imprimir_Modo_SingleKey += (s, e) =>
            {
                // Single-key printing needs a focused order; with none, the print is cancelled.
                if (Focada() == null) { e.Cancelar = true; return; }
                // The focused order's Pkey goes in as the main key, and the Pkeys of the checked
                // orders go in as the list.
                UtilProducao.Imprimir_OP_Modo_SingleKey(e, Focada().GridCol_Pkey_OP, Chaves_Marcadas("GridCol_Pkey_OP"));
            };
            // Multi-key and procedure printing use the order IDs of the checked rows, not their
            // Pkeys.
            caltarixCustomRPT.CALTARIX_Imprimir_Modo_MultiKey += (s, e) => UtilProducao.Imprimir_OP_Modo_MultiKey(e, Chaves_Marcadas("GridCol_ID_OP"));
            caltarixCustomRPT.CALTARIX_Imprimir_Modo_Procedure += (s, e) => UtilProducao.Imprimir_OP_Modo_Procedure(e, Chaves_Marcadas("GridCol_ID_OP"));
            // The grid is added before the filter host because WinForms docks the last-added
            // control first. The left panel therefore takes its 300 pixels, and the grid fills the
            // rest.
            Controls.Add(gridControl_Sintetico);
            Controls.Add(xtraUserControl_Filtros);
        }

        /// <summary>The shared filter panel of the form; set before the first Carregar.</summary>
        public uscManutencao_OP_Filtro CALTARIX_Filtro
        {
            get { return myCALTARIX_Filtro; }
            // Replacing the panel removes the previous filter from view. Null leaves the host
            // empty.
            set
            {
                myCALTARIX_Filtro = value;
                xtraUserControl_Filtros.Controls.Clear();
                if (value == null) return;
                value.Dock = DockStyle.Fill;
                xtraUserControl_Filtros.Controls.Add(value);
            }
        }

        public bool CALTARIX_Trabalhando
        {
            // The working state is the grid's own progress panel, so the getter reports whatever
            // that panel shows.
            get { return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value) gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        /// <summary>
        /// The form reads these flags to decide whether to compute the optional columns. One
        /// visible column of a group is enough to make its flag true. The null check covers a field
        /// name that has no column.
        /// </summary>
        public bool CALTARIX_Exibindo_Ultimo_Apontamento => Alguma_Coluna_Visivel(myColunas_Ultimo_Apontamento);
        public bool CALTARIX_Exibindo_Rota_MP_Diff => Alguma_Coluna_Visivel(myColunas_Rota_MP_Diff);

        private bool Alguma_Coluna_Visivel(IEnumerable<string> campos)
        {
            return campos.Any(c => gridView_Sintetico.Columns[c] != null && gridView_Sintetico.Columns[c].Visible);
        }

        /// <summary>The first call points the filter panel's grid options at this grid; every call asks the form to load.</summary>
        public void Carregar()
        {
            // myCarregado becomes true after the first call even when no filter is set yet, so a
            // filter assigned after that call is never linked to this view.
            if (!myCarregado && CALTARIX_Filtro != null)
                CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_GridView_Controlado = gridView_Sintetico;
            // With no handler attached, nothing loads, but the control still counts as loaded.
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
            myCarregado = true;
        }

        /// <summary>Binds the orders the form loaded and focuses the order of ID iID_Item_Selecionado, if any.</summary>
        public void Atualizar_Grid(Manutencao_OP_Sintetico objOP_Sintetico, int iID_Item_Selecionado)
        {
            myOP_Sintetico = objOP_Sintetico;
            // The grid binds directly to the form's item list, and RefreshDataSource makes it
            // re-read that list.
            gridControl_Sintetico.DataSource = objOP_Sintetico.Itens;
            gridControl_Sintetico.RefreshDataSource();
            // A zero or negative ID keeps the focus where it was. An ID not found in the list is
            // ignored as well.
            if (iID_Item_Selecionado > 0)
            {
                int iIndice = objOP_Sintetico.Itens.FindIndex(i => i.GridCol_ID_OP == iID_Item_Selecionado);
                // The list index is turned into a row handle because sorting or filtering in the
                // view can put row 3 of the list at a different handle. For example, ID 57 found
                // at index 3 focuses GetRowHandle(3).
                if (iIndice >= 0) gridView_Sintetico.FocusedRowHandle = gridView_Sintetico.GetRowHandle(iIndice);
            }
        }

        private Manutencao_OP_Sintetico_GridCol Focada()
        {
            // Returns null when nothing is focused or the focused row is not an order item. Every
            // action checks for null before using it.
            return gridView_Sintetico.GetFocusedRow() as Manutencao_OP_Sintetico_GridCol;
        }

        /// <summary>The checked orders' keys, one per order.</summary>
        private List<string> Chaves_Marcadas(string sCampo)
        {
            // Distinct keeps one key per order, so two checked rows carrying the same key produce
            // a single entry.
            return gridView_Sintetico.CALTARIX_Pegar_Chaves(sCampo, false).Distinct().ToList();
        }

        private void Detalhar_OP()
        {
            if (Focada() == null) return;
            // The busy indicator only covers building and loading the detail form. It ends before
            // the modal dialog opens.
            BriveVan.Util.Trabalho.Iniciar(true);
            Ordem_Producao.frmOrdem_Producao objForm = new Ordem_Producao.frmOrdem_Producao(true);
            objForm.Carregar(new clsOrdem_Producao(null) { ID = Focada().GridCol_ID_OP });
            BriveVan.Util.Trabalho.Descansar();
            objForm.ShowDialog();
            // Reloads after the dialog closes so that changes made in the detail show in the grid.
            Carregar();
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo_OP = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Ordem de Produção", "ribbonPageGroup_OP");
            objGrupo_OP.Tag = "##";
            objGrupo_OP.CALTARIX_Criar_Botao("Detalhar OP", "barButtonItem_Detalhar_OP", Icones_16.Detalhar, Icones_32.Detalhar, null, true, false).ItemClick += (s, e) => Detalhar_OP();
            // The print models are looked up by this type's full name. Renaming the class or its
            // namespace would detach the models already registered.
            caltarixCustomRPT.Criar_Botoes(objGrupo_OP, typeof(uscManutencao_OP_Sintetico).FullName, "Imprimir OP");
            BarButtonItem objBotao_Produto = objGrupo_OP.CALTARIX_Criar_Botao("Cadastro de Produto do Item Fabricado", "barButtonItem_Atalhos_Produto", Icones_16.Vazio, Icones_32.Vazio);
            // Both shortcuts open with the focused order's product key and do nothing when no row
            // is focused.
            objBotao_Produto.ItemClick += (s, e) => { if (Focada() != null) BriveVan.Util.Navegacao_Rapida.Abrir_Cadastro_Produto(Focada().GridCol_Produto_Pkey); };
            BarButtonItem objBotao_Kardex = objGrupo_OP.CALTARIX_Criar_Botao("Ficha Kardex do Item Fabricado", "barButtonItem_Atalhos_Kardex", Icones_16.Vazio, Icones_32.Vazio);
            objBotao_Kardex.ItemClick += (s, e) => { if (Focada() != null) BriveVan.Util.Navegacao_Rapida.Abrir_Ficha_Kardex(Focada().GridCol_Produto_Pkey); };

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            // The null-conditional skips the close when the control is not hosted in a form.
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm?.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
