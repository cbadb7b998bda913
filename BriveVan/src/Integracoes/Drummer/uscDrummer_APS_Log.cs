/*
 * Shows the integration log as a master–detail pair. The left grid lists log headers returned by
 * one stored procedure. Each time the focused header changes, the right grid is reloaded from a
 * second procedure, keyed by that header's drlog_id. Carregar is the entry point: it styles both
 * grids on the first call only, and reloads the headers on every call. Criar_Ribbon adds an
 * integration button, which runs the export and then reloads the headers, and a button that closes
 * the host form.
 */
using System;
using System.Windows.Forms;
using CALTARIX;
using static CALTARIX.Winforms.Util;
using CALTARIX.Winforms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Integracoes.Drummer
{
    public partial class uscDrummer_APS_Log : UserControl
    {
        /// <summary>
        /// Set to true by the first Carregar, so styling runs once per control while data still
        /// reloads on every call.
        /// </summary>
        bool myCarregado;

        public uscDrummer_APS_Log()
        {
            InitializeComponent();
            this.gridView_Exportacao.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridView_Exportacao_FocusedRowChanged);
        }

        private void GridView_Exportacao_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // A negative handle means no data row has focus, for example when the result is empty.
            // In that case the detail grid is cleared instead of queried.
            if (this.gridView_Exportacao.FocusedRowHandle >= 0)
            {
                // drlog_id sits in a hidden column (gridColumn3 is not visible) but can still be
                // read by field name. Its text is sent to a parameter declared as Int.
                Atualizar_Grid_Detalhe(this.gridView_Exportacao.GetFocusedRowCellValue("drlog_id").ToString());
            }
            else
            {
                this.gridControl_Log_Detalhe.DataSource = null;
            }
        }

        private void Inicializar_Componentes()
        {
            // One attribute set is shared by both grids. They are read-only and show no
            // auto-filter, row indicator, footer or group panel. They use horizontal and zebra
            // lines only and wrap their headers.
            ExtGridView.GridView_Atributos myAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True
            };

            this.gridView_Exportacao.CALTARIX_Ajustar_UI(myAtributos);
            this.gridView_Log_Detalhe.CALTARIX_Ajustar_UI(myAtributos);
        }

        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }
            myCarregado = true;
            
            Atualizar_Grid();
        }

        private void Atualizar_Grid()
        {
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // The procedure takes no parameters. Only the first table of its result set is bound
            // to the header grid.
            Stored_Procedure sp = new Stored_Procedure("sp_frmDrummer_APS_Carregar_LOG");
            myConexao.Carregar_Stored_Procedure(sp);
            this.gridControl_Exportacao.DataSource = sp.Retorno_DataSet.Tables[0];
            myConexao.Fechar();
        }

        private void Atualizar_Grid_Detalhe(string sDrlgd_drlog_id)
        {
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure sp = new Stored_Procedure("sp_frmDrummer_APS_Carregar_LOG_Detalhe");
            // The final false argument is passed through to Adicionar_Parametro as given.
            sp.Adicionar_Parametro("@drlgd_drlog_id", System.Data.SqlDbType.Int, sDrlgd_drlog_id, false);
            myConexao.Carregar_Stored_Procedure(sp);
            this.gridControl_Log_Detalhe.DataSource = sp.Retorno_DataSet.Tables[0];
            myConexao.Fechar();
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Builds two groups on the page it is given: "Principal", holding the integration
            // button, and "Fechar", holding the close button.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup myRibbonPageGroup = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            myRibbonPageGroup.Tag = "##";

            Funcoes_RibbonControl.Criar_Botao(myRibbonPageGroup, "Integrar Registros", "barButtonItem_Processar", eIcones_ImageIndex_16_32.Processar, eIcones_ImageIndex_16_32.Processar, null, true).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Processar_ItemClick);

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup1 = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup1.Tag = "##";
            Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup1, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.OK, eIcones_ImageIndex_16_32.OK).ItemClick += (object s, DevExpress.XtraBars.ItemClickEventArgs e) =>
            {
                // Closes the form that hosts this control, not just the page.
                this.ParentForm.Close();
            };
        }

        private void ObjBotao_Processar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Nothing is exported unless the user answers Yes.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exportação de registros?") == DialogResult.Yes)
            {
                try
                {
                    // Iniciar is paired with Descansar in finally, so Descansar runs whether the
                    // export succeeds or throws.
                    Util.Trabalho.Iniciar(true);
                    clsDrummer_APS.Exportar_NOVO(true, Util.Sessao.Sessao_Atual);
                    // Runs only if the export returns without throwing. If it throws, the error
                    // goes to Processar_Erro and the header grid is not reloaded.
                    Atualizar_Grid();
                }
                catch (Exception ex)
                {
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
