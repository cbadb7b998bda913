/*
 * Queries records by a range of days overdue and shows them in a pivot table. Carregar initializes
 * once, loading the branch lookup and resetting the day range. The filter container's refresh
 * event runs the stored procedure with both spin values, converts its first table through the
 * GridView_Consulta view and loads the result into the pivot. The container's clear event restores
 * the range from 0 to 99999. Criar_Ribbon adds a button that closes the hosting form.
 */
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.CALTARIXPivotTable;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Financeiro.Carteira_Inadimplencia
{
    public partial class uscCarteira_Inadimplencia_Pivot : UserControl
    {
        /// <summary>
        /// Set from outside through GridView_Consulta and passed to the converter in
        /// Atualizar_Grid; nothing else in this class assigns it.
        /// </summary>
        private GridView myGridView_Consulta;
        private Componentes.CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal;
        private Componentes.CALTARIXPivotTable.CALTARIXPivotTable evranoPivotTable_Consulta_Pivot;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Fim;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Inicio;
        private BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit uscFiltro_Filial_searchLookUpEdit_Filial;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        public GridView GridView_Consulta
        {
            get => myGridView_Consulta;
            set => myGridView_Consulta = value;
        }
        /// <summary>
        /// Carregar sets this after its first run, so later calls do not reload the branch lookup.
        /// </summary>
        private bool myCarregado = false;

        public uscCarteira_Inadimplencia_Pivot()
        {
            InitializeComponent();
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => Atualizar_Grid();
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => Limpar_Filtros();
        }


        private void Limpar_Filtros()
        {
            // These are the same defaults the designer gives the spin editors, so clearing
            // restores the full 0 to 99999 range.
            spinEdit_Inicio.Value = 0;
            spinEdit_Fim.Value = 99999;
        }
        private void Inicializar_Componentes()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // The connection is needed only while the branch list loads, so it is closed right
            // after.
            uscFiltro_Filial_searchLookUpEdit_Filial.Carregar(objConexao);

            objConexao.Fechar();

            Limpar_Filtros();
        }

        public void Carregar()
        {
            if (!myCarregado) Inicializar_Componentes();

            myCarregado = true;
        }
        private void Atualizar_Grid()
        {
            // Starts the busy indicator; Descansar at the end of this method stops it.
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Stored_Procedure objStored = new Stored_Procedure("sp_frmCarteira_Inadimplencia_Atualizar_Grid");
            // The decimal spin values are sent as SqlDbType.Int parameters, for example 0 and
            // 99999 after the filters are cleared.
            objStored.Adicionar_Parametro("@Dias_Atraso_Inicio", SqlDbType.Int, spinEdit_Inicio.Value, false);
            objStored.Adicionar_Parametro("@Dias_Atraso_Fim", SqlDbType.Int, spinEdit_Fim.Value, false);

            objConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.eSP_DataSet);

            // Only the first table of the returned data set feeds the pivot.
            evranoPivotTable_Consulta_Pivot.Carregar_Campos(Componentes.CALTARIXPivotTable.EVRANOPivotTable_Util.Converter_DataTable_GridView(objStored.Retorno_DataSet.Tables[0], myGridView_Consulta, true), 0);

            // Chart tab is selected first, then the chart tab is hidden.
            evranoPivotTable_Consulta_Pivot.CALTARIX_Acionar_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_Chart);
            evranoPivotTable_Consulta_Pivot.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_Chart);

            objConexao.Fechar();
            Util.Trabalho.Descansar();
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objRibbonPage_Geral = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPage_Geral.Tag = "##";
            BarButtonItem objBarButtonItem_Fechar = Funcoes_RibbonControl.Criar_Botao(objRibbonPage_Geral, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar, null, true, false);
            // ParentForm is used here, so the button closes the whole form that hosts this
            // control.
            objBarButtonItem_Fechar.ItemClick += (e, s) =>
            {
                this.ParentForm.Close();
            };
        }
    }
}
