/*
 * Shows a per-client margin grid for an emission period. Atualizar_Grid sends the period and five
 * tax-deduction flags to a stored procedure and binds the first returned table to the grid. The
 * five cost checkboxes never reach the database: through Ajustar_Colunas they only decide which
 * cost and margin columns are shown, and in what order. The host calls Carregar before use, which
 * runs the one-time setup that wires the filter buttons to Atualizar_Grid and _Limpar_Filtros.
 * Ajustar_Colunas runs again after load, reset, any cost checkbox change and every refresh.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static CALTARIX.Winforms.Util;
using DevExpress.Utils.Menu;
using System.Data.SqlClient;
using CALTARIX;
using BriveVan.Componentes;
using DevExpress.XtraGrid.Columns;
using BriveVan.Objetos.Std;
using CALTARIX.Winforms;

namespace BriveVan.Consultas.Faturamento
{
    [ToolboxItem(false)]
    public partial class uscAnalise_Margem_Por_Cliente : UserControl
    {

        /// <summary>
        /// Guards Carregar so that Inicializar_Componentes, which attaches actions to the button
        /// panel and configures the options toolbar, runs at most once per instance.
        /// </summary>
        bool myCarregado = false;

        public uscAnalise_Margem_Por_Cliente()
        {
            InitializeComponent();
        }

        private void uscAnalise_Margem_Por_Cliente_Load(object sender, EventArgs e)
        {

            // One handler serves all five cost checkboxes. In the designer CMA, CRA and CUE are
            // disabled, so only CMR and CRR can be toggled by the user.
            checkEdit_CMA.CheckedChanged += checkEdit_Custo_CheckedChanged;
            checkEdit_CMR.CheckedChanged += checkEdit_Custo_CheckedChanged;
            checkEdit_CRA.CheckedChanged += checkEdit_Custo_CheckedChanged;
            checkEdit_CUE.CheckedChanged += checkEdit_Custo_CheckedChanged;
            checkEdit_CRR.CheckedChanged += checkEdit_Custo_CheckedChanged;

            // Applies the starting checkbox state to the grid, since the designer leaves every
            // cost and margin column visible.
            Ajustar_Colunas();
        }

        private void Inicializar_Componentes()
        {

            Dock = DockStyle.Fill;

            Componentes.Extensoes.ExtGridView.GridView_Atributos objGrid = new Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };

            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Documento, objGrid);

            // The button panel gets Atualizar_Grid as its refresh action and _Limpar_Filtros as
            // its clear action; inside this class this is the only route to either method.
            Util.Guidelines.Tela_Manutencao.Ajustar_UI_Filtros(panelControl_Botoes, null, new Action(Atualizar_Grid), new Action(_Limpar_Filtros), false);

            evranoOpcoesGridView_Documento.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Documento.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Documento.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Documento.CALTARIX_Exibir_Botao_Expandir = false;
            evranoOpcoesGridView_Documento.CALTARIX_Exibir_Botao_Exportar = false;
            evranoOpcoesGridView_Documento.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Documento.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Documento.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Documento.CALTARIX_Exibir_Botao_Recolher = false;
            // Ties the toolbar's column and print buttons to this grid view; every other toolbar
            // button is hidden above.
            evranoOpcoesGridView_Documento.CALTARIX_GridView_Controlado = gridView_Documento;

            Ajustar_Colunas();

        }

        private void _Limpar_Filtros()
        {
            // Resetting puts both ends of the period at the current moment and disallows blank
            // dates.
            evranoPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now;
            evranoPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;
            evranoPeriodo_Emissao.CALTARIX_Exibir_CheckEdit = false;
            evranoPeriodo_Emissao.CALTARIX_Permitir_Data_Inicial_Vazia = DevExpress.Utils.DefaultBoolean.False;
            evranoPeriodo_Emissao.CALTARIX_Permitir_Data_Final_Vazia = DevExpress.Utils.DefaultBoolean.False;

            // Only CMR is forced back on. The other cost boxes and the five deduction boxes keep
            // their current state.
            checkEdit_CMR.Checked = true;

            Ajustar_Colunas();
        }

        private void checkEdit_Custo_CheckedChanged(object sender, EventArgs e)
        {
            Ajustar_Colunas();
        }

        public void Carregar()
        {

            // Setup runs only on the first call and later calls do nothing, so the host may call
            // Carregar every time the control is shown.
            if (!myCarregado)
                Inicializar_Componentes();

            myCarregado = true;

        }

        public void Atualizar_Grid()
        {

            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // The procedure name is built from the runtime type name, which gives
            // sp_uscAnalise_Margem_Por_Cliente_Atualizar_Grid here. Renaming the class, or using a
            // subclass, changes which procedure is called.
            Stored_Procedure objSP = new Stored_Procedure("sp_" + GetType().Name + "_Atualizar_Grid");
            objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, evranoPeriodo_Emissao.CALTARIX_Data_Inicial, false);
            objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, evranoPeriodo_Emissao.CALTARIX_Data_Final, false);
            // Only the period and these five bits are sent. Because the cost checkboxes are not
            // sent, each result must carry every cost and margin field whichever boxes are ticked.
            objSP.Adicionar_Parametro("@Deduzir_IPI", SqlDbType.Bit, checkEdit_Deduzir_IPI.Checked, false);
            objSP.Adicionar_Parametro("@Deduzir_ICMS", SqlDbType.Bit, checkEdit_Deduzir_ICMS.Checked, false);
            objSP.Adicionar_Parametro("@Deduzir_ICMS_ST", SqlDbType.Bit, checkEdit_Deduzir_ICMS_ST.Checked, false);
            objSP.Adicionar_Parametro("@Deduzir_PIS", SqlDbType.Bit, checkEdit_Deduzir_PIS.Checked, false);
            objSP.Adicionar_Parametro("@Deduzir_COFINS", SqlDbType.Bit, checkEdit_Deduzir_COFINS.Checked, false);

            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.IRS_DataSet);

            // Only the first table of the data set is bound. Its column names must match the
            // FieldName values on the grid columns, such as Total_Bruto or Margem_Liquida_CRR.
            gridControl_Documento.DataSource = objSP.Retorno_DataSet.Tables[0];

            // Visibility is reapplied after binding so the layout matches the checkboxes for the
            // new data.
            Ajustar_Colunas();

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Each cost type owns three columns: its cost total, gross margin and net margin. For a
        /// checked type each column is shown and its VisibleIndex is set to the current count of
        /// visible columns, which moves it to the end. Unchecked types are only hidden. Every call
        /// walks the types in the fixed order CMA, CMR, CRA, CRR, CUE. So ticking CRR and then CMA
        /// still gives CMA cost, gross and net, then CRR cost, gross and net, after the fixed
        /// columns Código through Total Líquido.
        /// </summary>
        private void Ajustar_Colunas()
        {


            #region CMA

            // Columns are looked up by FieldName, so these strings must stay equal to the
            // FieldName values set in the designer.
            gridView_Documento.Columns["Custo_Medio_Atual"].Visible = checkEdit_CMA.Checked;
            if (checkEdit_CMA.Checked)
                gridView_Documento.Columns["Custo_Medio_Atual"].VisibleIndex = gridView_Documento.VisibleColumns.Count;

            gridView_Documento.Columns["Margem_Bruta_CMA"].Visible = checkEdit_CMA.Checked;
            if (checkEdit_CMA.Checked)
                gridView_Documento.Columns["Margem_Bruta_CMA"].VisibleIndex = gridView_Documento.VisibleColumns.Count;

            gridView_Documento.Columns["Margem_Liquida_CMA"].Visible = checkEdit_CMA.Checked;
            if (checkEdit_CMA.Checked)
                gridView_Documento.Columns["Margem_Liquida_CMA"].VisibleIndex = gridView_Documento.VisibleColumns.Count;

            #endregion

            #region CMR

            gridView_Documento.Columns["Custo_Medio_Retroativo"].Visible = checkEdit_CMR.Checked;

            if (checkEdit_CMR.Checked)
                gridView_Documento.Columns["Custo_Medio_Retroativo"].VisibleIndex = gridView_Documento.VisibleColumns.Count;

            gridView_Documento.Columns["Margem_Bruta_CMR"].Visible = checkEdit_CMR.Checked;

            if (checkEdit_CMR.Checked)
                gridView_Documento.Columns["Margem_Bruta_CMR"].VisibleIndex = gridView_Documento.VisibleColumns.Count;

            gridView_Documento.Columns["Margem_Liquida_CMR"].Visible = checkEdit_CMR.Checked;

            if (checkEdit_CMR.Checked)
                gridView_Documento.Columns["Margem_Liquida_CMR"].VisibleIndex = gridView_Documento.VisibleColumns.Count;

            #endregion

            #region CRA

            gridView_Documento.Columns["Custo_Reposicao_Atual"].Visible = checkEdit_CRA.Checked;

            if (checkEdit_CRA.Checked)
                gridView_Documento.Columns["Custo_Reposicao_Atual"].VisibleIndex = gridView_Documento.VisibleColumns.Count;

            gridView_Documento.Columns["Margem_Bruta_CRA"].Visible = checkEdit_CRA.Checked;

            if (checkEdit_CRA.Checked)
                gridView_Documento.Columns["Margem_Bruta_CRA"].VisibleIndex = gridView_Documento.VisibleColumns.Count;

            gridView_Documento.Columns["Margem_Liquida_CRA"].Visible = checkEdit_CRA.Checked;

            if (checkEdit_CRA.Checked)
                gridView_Documento.Columns["Margem_Liquida_CRA"].VisibleIndex = gridView_Documento.VisibleColumns.Count;

            #endregion

            #region CRR

            gridView_Documento.Columns["Custo_Reposicao_Retroativo"].Visible = checkEdit_CRR.Checked;

            if (checkEdit_CRR.Checked)
                gridView_Documento.Columns["Custo_Reposicao_Retroativo"].VisibleIndex = gridView_Documento.VisibleColumns.Count;

            gridView_Documento.Columns["Margem_Bruta_CRR"].Visible = checkEdit_CRR.Checked;

            if (checkEdit_CRR.Checked)
                gridView_Documento.Columns["Margem_Bruta_CRR"].VisibleIndex = gridView_Documento.VisibleColumns.Count;

            gridView_Documento.Columns["Margem_Liquida_CRR"].Visible = checkEdit_CRR.Checked;

            if (checkEdit_CRR.Checked)
                gridView_Documento.Columns["Margem_Liquida_CRR"].VisibleIndex = gridView_Documento.VisibleColumns.Count;

            #endregion

            #region CUE

            // CUE is handled last, so when it is checked its three columns end up rightmost.
            gridView_Documento.Columns["Custo_Ultima_Entrada"].Visible = checkEdit_CUE.Checked;

            if (checkEdit_CUE.Checked)
                gridView_Documento.Columns["Custo_Ultima_Entrada"].VisibleIndex = gridView_Documento.VisibleColumns.Count;

            gridView_Documento.Columns["Margem_Bruta_CUE"].Visible = checkEdit_CUE.Checked;

            if (checkEdit_CUE.Checked)
                gridView_Documento.Columns["Margem_Bruta_CUE"].VisibleIndex = gridView_Documento.VisibleColumns.Count;

            gridView_Documento.Columns["Margem_Liquida_CUE"].Visible = checkEdit_CUE.Checked;

            if (checkEdit_CUE.Checked)
                gridView_Documento.Columns["Margem_Liquida_CUE"].VisibleIndex = gridView_Documento.VisibleColumns.Count;

            #endregion

        }

        public void Criar_RibbonPage(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {

            // The group holds only the close button. Refresh and clear stay on the button panel,
            // not on the ribbon.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar, null, true, false);
            objBotao_Fechar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Fechar_ItemClick);

        }

        private void ObjBotao_Fechar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closes the whole form that hosts this control, not just the control.
            ParentForm.Close();
        }

    }
}
