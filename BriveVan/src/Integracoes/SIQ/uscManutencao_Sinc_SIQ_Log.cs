/*
 * Shows the integration log: the left grid lists log headers, and the right grid shows the detail
 * rows of the focused header. Carregar styles both grids on its first call only and then reloads.
 * Atualizar only reloads. Each reload fetches the headers through a new SIQ object, focuses the
 * first row with the focus handler detached, and then loads the detail once, explicitly.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Windows.Forms;

namespace BriveVan.Integracoes.SIQ
{
    public partial class uscManutencao_Sinc_SIQ_Log : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set by the first Carregar, so the grid styling is applied only once.
        /// </summary>
        private bool myCarregado = false;

        public uscManutencao_Sinc_SIQ_Log()
        {
            InitializeComponent();
            gridView_Exportacao.FocusedRowChanged += GridView_Exportacao_FocusedRowChanged;
        }

        private void GridView_Exportacao_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            Atualizar_Detalhe_Focado();
        }

        private void Atualizar_Detalhe_Focado()
        {
            // A negative handle means no data row has focus, for example when the list is empty,
            // so the detail grid is cleared.
            if (gridView_Exportacao.FocusedRowHandle >= 0)
            {
                // The header id is read from the hidden cpdlog_id column by field name.
                Atualizar_Grid_Detalhe(Convert.ToInt32(gridView_Exportacao.GetFocusedRowCellValue("cpdlog_id")));
            }
            else
            {
                gridControl_Log_Detalhe.DataSource = null;
            }
        }

        private void Inicializar_Componentes()
        {
            // Both grids get the same look: read-only, with no auto-filter row, no record
            // indicator, no footer and no group panel, and with zebra rows and wrapped headers.
            var atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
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

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Exportacao, atributos);
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Log_Detalhe, atributos);
        }

        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            // Set after Inicializar_Componentes, so later calls skip the styling and only reload.
            myCarregado = true;
            Atualizar_Grid();
        }

        public void Atualizar()
        {
            Atualizar_Grid();
        }

        private void Atualizar_Grid()
        {
            try
            {
                var objIntegracao = new BriveVan.Negocios.Integracao.SIQ_Systems.SIQ(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
                var obj = objIntegracao.Pegar_Log();
                // The handler is detached so that binding and focusing the first row don't each
                // start a detail query; the finally block reattaches it even if binding throws.
                gridView_Exportacao.FocusedRowChanged -= GridView_Exportacao_FocusedRowChanged;
                try
                {
                    gridControl_Exportacao.DataSource = obj;
                    // With an empty source the focus stays negative, and Atualizar_Detalhe_Focado
                    // then clears the detail grid.
                    gridView_Exportacao.FocusedRowHandle = 0;
                }
                finally
                {
                    gridView_Exportacao.FocusedRowChanged += GridView_Exportacao_FocusedRowChanged;
                }
                // The single detail load for the row focused above.
                Atualizar_Detalhe_Focado();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        private void Atualizar_Grid_Detalhe(int iID_Log)
        {
            try
            {
                var objIntegracao = new BriveVan.Negocios.Integracao.SIQ_Systems.SIQ(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
                // Fetches the detail rows of the given header id and binds them to the right-hand
                // grid.
                var obj = objIntegracao.Pegar_Log_Detalhe(iID_Log);
                gridControl_Log_Detalhe.DataSource = obj;
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            var grupo = BriveVan.Componentes.Extensoes.ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            grupo.Tag = "##";
            var itemFechar = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(grupo, null, true);
            // Closes the hosting form through ParentForm, so the form's FormClosing guard still
            // applies during a run.
            itemFechar.ItemClick += (e, s) => ParentForm.Close();
        }
    }
}
