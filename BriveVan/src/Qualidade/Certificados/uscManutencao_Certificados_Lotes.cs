/*
 * Lists registered lots and, for the lot focused in the lot grid, shows its rows of the
 * Lote_Atributos table in a second grid where they can be added, edited and removed. The
 * constructor wires every event: the filter container's refresh and clear events, focus changes on
 * the lot grid that reload the attributes, the three ribbon buttons, and cell edits that are
 * written straight back to the table. The host must call Carregar before use so the grids are set
 * up once, and may call Criar_Ribbon to put a Fechar button on its own ribbon page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX.Resources;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;

namespace BriveVan.Qualidade.Certificados
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Certificados_Lotes : UserControl
    {
        /// <summary>
        /// Ribbon of the host page, captured by Criar_Ribbon.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Set by Carregar so that Inicializar_Componentes runs only on the first call.
        /// </summary>
        private bool myCarregado = false;

        #region Construtora
        public uscManutencao_Certificados_Lotes()
        {
            InitializeComponent();
            
            // The filter container's refresh and clear actions route to this control's own grid
            // query and filter reset.
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid     += delegate(object s, EventArgs e) { Atualizar_Grid(); };
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros     += delegate(object s, EventArgs e) { Limpar_Filtros(); };

            // Each time another lot gets focus its attributes are fetched again, with the work
            // bracketed by Util.Trabalho.Iniciar and Descansar.
            gridView_Sintetico.FocusedRowChanged                                += delegate(object s, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
                                                                                {
                                                                                                Util.Trabalho.Iniciar(true);
                                                                                                Gerenciar_Ribbon();
                                                                                                Carregar_Atributos();
                                                                                                Util.Trabalho.Descansar();
                                                                                             };
            gridView_Sintetico.SelectionChanged                                 += delegate(object s, DevExpress.Data.SelectionChangedEventArgs e)
                                                                                {
                                                                                                Gerenciar_Ribbon();
                                                                                             };

            // Both add buttons insert rows for the focused lot, and Remover deletes the focused
            // attribute row.
            barButtonItem_Adicionar_Avulso.ItemClick                            += new DevExpress.XtraBars.ItemClickEventHandler(BarButtonItem_Adicionar_Avulso_ItemClick);
            barButtonItem_Adicionar_Modelo.ItemClick                            += new DevExpress.XtraBars.ItemClickEventHandler(BarButtonItem_Adicionar_Modelo_ItemClick);
            barButtonItem_Remover.ItemClick                                     += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem_Remover_ItemClick);

            // Every committed cell edit in the attribute grid is saved to the database at once,
            // with no separate save step.
            gridView_Atributos.CellValueChanged                                 += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GridView_Atributos_CellValueChanged);
        }
        #endregion

        #region Metodos Util

        private void Limpar_Filtros()
        {
            // "SALDO" is the value of the "Apenas Saldo Positivo" item, so clearing filters
            // restores the designer's default choice.
            radioGroup_Saldo.EditValue                                          = "SALDO";
        }
        #endregion

        #region Ribbon

        /// <summary>
        /// Adds a "Fechar" group and button to a ribbon page owned by the host, not to
        /// ribbonControl_Atributos.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup grupoFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            grupoFechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem botaoFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(grupoFechar, "Fechar", "barButtonItem_Fechar",
                                                                                                                CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar,
                                                                                                                CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar,
                                                                                                                null, true, false);
            // ParentForm is null unless the control sits on a form, so the button only works when
            // hosted on one.
            botaoFechar.ItemClick += delegate(object s, DevExpress.XtraBars.ItemClickEventArgs e) { this.ParentForm.Close(); };
        }
        #endregion
    }
}
