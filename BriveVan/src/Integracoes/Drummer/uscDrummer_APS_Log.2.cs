/*
 * Shows integration runs in the left grid and, in the right grid, the detail rows of whichever run
 * has focus. The host must call Carregar: the first call styles both grids once, and every call
 * reloads the run list from a stored procedure. Moving focus in the run grid reloads the detail
 * grid by the hidden drlog_id value, or clears it when no data row has focus. Criar_Ribbon adds an
 * export button, which runs the export and then reloads the run list, and a button that closes the
 * parent form.
 */
using System;
using System.Windows.Forms;

namespace BriveVan.Integracoes.Drummer
{
    public partial class uscDrummer_APS_Log : UserControl
    {
        /// <summary>
        /// Guards Inicializar_Componentes so the grid styling is applied on the first Carregar
        /// only.
        /// </summary>
        bool myCarregado = false;

        public uscDrummer_APS_Log()
        {
            InitializeComponent();

            // Wired in the constructor, so it is already active when Atualizar_Grid first binds
            // data.
            gridView_Exportacao.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(GridView_Exportacao_FocusedRowChanged);
        }

        void GridView_Exportacao_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty
            // or a group row from the grouping panel has focus.
            if (gridView_Exportacao.FocusedRowHandle >= 0)
            {
                // drlog_id comes from a column that is not visible but is still bound, so its
                // value can be read here.
                Atualizar_Grid_Detalhe(gridView_Exportacao.GetFocusedRowCellValue("drlog_id").ToString());
            }
            else
            {
                gridControl_Log_Detalhe.DataSource = null;
            }
        }

        void Inicializar_Componentes()
        {
            // One attribute set is shared by both grids, so the two grids look and behave alike.
            var atributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False
            };
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Exportacao, atributos);
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Log_Detalhe, atributos);
        }

        public void Carregar()
        {
            // The flag is set after the check, so a repeated call skips styling but still
            // refreshes the grid.
            if (!myCarregado) Inicializar_Componentes();
            myCarregado = true;

            Atualizar_Grid();
        }

        /// <summary>
        /// Runs the log procedure without parameters and binds the first returned table. The
        /// connection is closed once the result has been bound.
        /// </summary>
        void Atualizar_Grid()
        {
            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure stored = new CALTARIX.Stored_Procedure("sp_frmDrummer_APS_Carregar_LOG");
            conexao.Carregar_Stored_Procedure(stored);

            gridControl_Exportacao.DataSource = stored.Retorno_DataSet.Tables[0];

            conexao.Fechar();
            conexao = null;
        }

        void Atualizar_Grid_Detalhe(string sDrlgd_drlog_id)
        {
            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure stored = new CALTARIX.Stored_Procedure("sp_frmDrummer_APS_Carregar_LOG_Detalhe");
            // The id arrives as text and is sent as an Int parameter; for example, a focused value
            // of 42 becomes "42" and is passed as integer 42.
            stored.Adicionar_Parametro("@drlgd_drlog_id", System.Data.SqlDbType.Int, sDrlgd_drlog_id, false);
            conexao.Carregar_Stored_Procedure(stored);

            gridControl_Log_Detalhe.DataSource = stored.Retorno_DataSet.Tables[0];

            conexao.Fechar();
            conexao = null;
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // The group is tagged "##", and so is the group that holds the close button.
            var ribbonPage_Processar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            ribbonPage_Processar.Tag = "##";
            var objBotao_Processar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(ribbonPage_Processar, "Integrar Registros", "barButtonItem_Processar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Distribuicao, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Distribuicao, null, true, false);
            objBotao_Processar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Processar_ItemClick);

            var ribbonPage_Sair = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPage_Sair.Tag = "##";
            var objBotao_Sair = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(ribbonPage_Sair, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Cancelar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Cancelar, null, true, false);
            // Closes whichever form hosts this control, not only the control itself.
            objBotao_Sair.ItemClick += (s, e) => this.ParentForm.Close();
        }

        void ObjBotao_Processar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Nothing runs unless the user answers Yes.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exportação de registros?") == DialogResult.Yes)
            {
                try
                {
                    // Iniciar is paired with Descansar in the finally block, so Descansar runs
                    // whether the export succeeds or fails.
                    Util.Trabalho.Iniciar(true);
                    clsDrummer_APS.Exportar_NOVO(true, Util.Sessao.Sessao_Atual);
                    // The list is reloaded only when the export returns normally. After an
                    // exception the grid keeps its old rows.
                    Atualizar_Grid();
                }
                catch (Exception ex)
                {
                    // The error is handed to Processar_Erro, so it does not propagate out of the
                    // click handler.
                    Util.Erros.Processar_Erro(ex, "Ocorreram problemas durante alreraismo. Informe os dados abaixo ao suporte técnico.");
                }
                finally
                {
                    Util.Trabalho.Descansar();
                }
            }
        }
    }
}
