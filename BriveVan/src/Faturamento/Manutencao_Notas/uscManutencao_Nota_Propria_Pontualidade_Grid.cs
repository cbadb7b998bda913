/*
 * Shows the shared filter above a read-only grid and fills the grid from a punctuality procedure
 * built by that filter. The expected order is Inicializar_Componentes once to style the view, then
 * Carregar_Filtro after CALTARIX_Componente_Filtro is set, then Atualizar_Grid for each refresh.
 * Atualizar_Grid runs the query on a worker thread behind a progress panel drawn over the grid.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Notas
{
    /// <summary>
    /// Punctuality listing of the invoices that match the shared filter. Its grid view is the model of
    /// uscManutencao_Nota_Propria_Pontualidade_Pivot, which reads the same stored procedure.
    /// </summary>
    public class uscManutencao_Nota_Propria_Pontualidade_Grid : UserControl
    {
        private uscManutencao_Nota_Propria_Filtro myUscManutencao_Nota_Propria_Filtro;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;

        public bool Inicializado { get; private set; }

        /// <summary>
        /// Write-only. The filter instance comes from outside and is only moved into this control
        /// by Carregar_Filtro.
        /// </summary>
        public uscManutencao_Nota_Propria_Filtro CALTARIX_Componente_Filtro { set => myUscManutencao_Nota_Propria_Filtro = value; }

        public DevExpress.XtraGrid.Views.Grid.GridView CALTARIX_GridView { get => gridView_Consulta; }

        /// <summary>
        /// Reads and toggles the progress panel drawn over the grid. True shows it and false
        /// removes it.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get => ExtControl.CALTARIX_Trabalhando_ProgressPanel(gridControl_Consulta);
            set
            {
                if (value) ExtControl.CALTARIX_Trabalho_Iniciar_ProgressPanel(gridControl_Consulta);
                else ExtControl.CALTARIX_Trabalho_Descansar_ProgressPanel(gridControl_Consulta);
            }
        }

        public uscManutencao_Nota_Propria_Pontualidade_Grid()
        {
            xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl { Dock = DockStyle.Top, Height = 185, Name = "xtraUserControl_Filtros" };
            gridControl_Consulta = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl_Consulta" };
            gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView(gridControl_Consulta) { Name = "gridView_Consulta" };
            gridControl_Consulta.MainView = gridView_Consulta;
            // Adding the Fill grid before the Top panel makes the panel dock first, so the grid
            // gets only the space below it.
            Controls.Add(gridControl_Consulta);
            Controls.Add(xtraUserControl_Filtros);
            Name = "uscManutencao_Nota_Propria_Pontualidade_Grid";
        }

        public void Inicializar_Componentes()
        {
            Inicializado = true;
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });
        }

        public void Carregar_Filtro()
        {
            // A control has a single parent, so adding the shared filter here takes it out of
            // whichever view held it. Clearing first leaves it as the only child of the panel.
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myUscManutencao_Nota_Propria_Filtro);
        }

        public async System.Threading.Tasks.Task Atualizar_Grid()
        {
            // Same procedure and arguments as the punctuality pivot, which runs whatever the filter state.
            var objSP = myUscManutencao_Nota_Propria_Filtro.CALTARIX_Montar_Stored_Procedure("sp_uscManutencao_Nota_Propria_Pontualidade_Listagem_Atualizar_Grid", out _, true);
            // Set before the worker starts and cleared in finally, so the panel covers the grid
            // only for the query's duration.
            CALTARIX_Trabalhando = true;
            try
            {
                // The procedure runs on a worker thread. Null means success. Any other result is
                // an error passed to Processar_Erro, and the previously bound rows stay in place.
                var retExecute = await System.Threading.Tasks.Task.Run(() => UtilManutencao.Carregar_Stored_Procedure(objSP));
                // Only the first table of the returned DataSet is bound, and it replaces the
                // previous DataSource.
                if (retExecute == null)
                    gridControl_Consulta.DataSource = objSP.Retorno_DataSet.Tables[0];
                else
                    Util.Erros.Processar_Erro(retExecute);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                CALTARIX_Trabalhando = false;
            }
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            var rpgFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            rpgFechar.Tag = "##";
            var btnFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(rpgFechar, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar);
            // Closes the whole host form, not just this control.
            btnFechar.ItemClick += (s, e) => ParentForm.Close();
        }
    }
}
