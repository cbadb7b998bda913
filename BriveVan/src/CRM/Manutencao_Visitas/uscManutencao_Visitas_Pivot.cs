/*
 * Hosts a filter control supplied by the caller above a pivot table and fills that pivot with data
 * when asked. Carregar puts the given filter into the top panel, replacing whatever was there
 * before. Only on its first call, it loads the saved pivot layouts for the logged-in user and
 * hides one tab. Atualizar_Grid converts the event's data, using its grid view, and passes the
 * result to the pivot. Criar_Ribbon adds a group whose single button closes the hosting form.
 */
using BriveVan.Componentes.CALTARIXPivotTable;
using System;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.CRM.Manutencao_Visitas
{
    /// <summary>
    /// PivotTable da tela de manutenção de visitas.
    /// </summary>
    public partial class uscManutencao_Visitas_Pivot : UserControl
    {
        #region Variáveis

        /// <summary>
        /// Holds the filter given to the latest Carregar call.
        /// </summary>
        uscManutencao_Visitas_Filtro myUscManutencao_Visitas_Filtro;
        /// <summary>
        /// Guid.Parse reads this on the first load, so it must stay a valid GUID string or that
        /// call throws.
        /// </summary>
        const string myPivot_Layout_ID = "CF875BC8-1CAD-42B1-B7FB-DD4C7C4EFD9A";

        /// <summary>
        /// Set after the first Carregar, so later calls with another filter do not reload the
        /// layouts.
        /// </summary>
        bool myCarregado;

        #endregion

        /// <summary>
        /// Construtor do UserControl.
        /// </summary>
        public uscManutencao_Visitas_Pivot()
        {
            InitializeComponent();
        }

        /// <summary>
        ///  Inicializar os componentes do PivotTable.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.evranoPivotTable_Consulta_Pivot.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Logon.Usuario_Logado);
            this.evranoPivotTable_Consulta_Pivot.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_PivotTable);
        }

        /// <summary>
        /// Carregar o PivotTable na tela.
        /// </summary>
        /// <param name="objUscManutencao_Visitas_Filtro"><see cref="uscManutencao_Visitas_Filtro"/> - UserControl de filtro.</param>
        public void Carregar(uscManutencao_Visitas_Filtro objUscManutencao_Visitas_Filtro)
        {
            this.myUscManutencao_Visitas_Filtro = objUscManutencao_Visitas_Filtro;

            // Clearing first keeps exactly one filter control in the panel when Carregar runs
            // again.
            this.xtraUserControl_Filtros.Controls.Clear();
            this.xtraUserControl_Filtros.Controls.Add(this.myUscManutencao_Visitas_Filtro);

            if (!myCarregado)
                Inicializar_Componentes();

            myCarregado = true;
        }

        /// <summary>
        /// Atualizar o grid no PivotTable
        /// </summary>
        public void Atualizar_Grid(Util.CALTARIX_Atualizar_Grid_EventArgs CALTARIX_Atualizar_Grid_EventArgs)
        {
            try
            {
                Trabalho.Iniciar(true);

                // Only the first table of the event's data set is converted; any other tables are
                // ignored.
                this.evranoPivotTable_Consulta_Pivot.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(CALTARIX_Atualizar_Grid_EventArgs.DataSource.Tables[0], CALTARIX_Atualizar_Grid_EventArgs.GridView, true), 0);

                Trabalho.Descansar();
            }
            catch (Exception Excecao)
            {
                // Failures in the conversion or load are handed to Erros.Processar_Erro rather
                // than thrown to the caller.
                Erros.Processar_Erro(Excecao, null);
            }
        }

        /// <summary>
        ///  Criar o Ribbon.
        /// </summary>
        /// <param name="objRibbonPage"></param>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup evranoRibbonPageGroup = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            evranoRibbonPageGroup.Tag = "##";

            DevExpress.XtraBars.BarButtonItem evranoRibbonPageGroup_barButtonItem_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(evranoRibbonPageGroup, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, null, true, false);
            evranoRibbonPageGroup_barButtonItem_Fechar.ItemClick += (e, s) =>
            {
                this.ParentForm.Close();
            };
        }
    }
}
