/*
 * Lists production order types in a read-only grid and drives New, Details, Delete and Close
 * buttons on a ribbon page supplied by the host. Criar_Ribbon stores the host's ribbon, and
 * Carregar loads the data; the first Carregar also configures the grid and its options bar.
 * Atualizar_Grid fetches a DataTable from Tipos_OP on a worker thread, rebinds it and refocuses a
 * row by its poty_pkey value. The dialog and delete actions end by calling Atualizar_Grid, passing
 * the affected ID so focus lands on that row. Gerenciar_Ribbon re-evaluates button state whenever
 * focus, filter or data change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.Tipo_Status_OP;

namespace BriveVan.Cadastros.Producao.Manutencao_Tipo_Status_OP
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Tipo_OP_Sintetico : UserControl
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Set after the first Carregar so that Inicializar_Componentes runs only once; later calls
        /// only reload the data.
        /// </summary>
        private bool myCarregado;

        /// <summary>
        /// Mirrors the grid's progress panel state; Atualizar_Grid also reads it as a guard so a
        /// second refresh cannot start while one is running.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            set
            {
                if (value)
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
            get
            {
                return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            }
        }

        public uscManutencao_Tipo_OP_Sintetico()
        {
            InitializeComponent();

            gridView_Sintetico.DoubleClick += (s, e) => { Detalhar(); };
            // Focus and filter changes can alter the selected key, so button state is recomputed;
            // events raised before Criar_Ribbon are absorbed by the empty catch in
            // Gerenciar_Ribbon.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        /// <summary>
        /// Runs once from Carregar: binds the options bar to the grid view, showing only the
        /// column, export and print buttons, and applies a read-only, searchable layout without
        /// group panel or auto-filter row.
        /// </summary>
        private void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            ExtGridView.GridView_Atributos objGridView_Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            gridView_Sintetico.CALTARIX_Ajustar_UI(objGridView_Atributos);
            
            // Sets the initial button state once the view is configured.
            Gerenciar_Ribbon();
        }

        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();

            Atualizar_Grid(string.Empty);
            
            myCarregado = true;
        }

        /// <summary>
        /// Returns at once if a load is already in progress. Tipos_OP.Atualizar_Grid runs on a
        /// worker thread and returns null on success; any exception thrown there is returned as the
        /// result, so both failure kinds reach Processar_Erro. The finally block always refreshes
        /// the ribbon and hides the progress panel, including after the early return from the focus
        /// loop.
        /// </summary>
        private async void Atualizar_Grid(string sID_Item_Selecionado)
        {
            if (CALTARIX_Trabalhando)
                return;

            DataTable Dados = null;

            CALTARIX_Trabalhando = true;
            
            try
            {
                var Retorno = await Task.Run(() =>
                {
                    try
                    {
                        return Tipos_OP.Atualizar_Grid(out Dados, null);
                    }
                    catch (Exception ex)
                    {
                        return ex;
                    }
                });

                if (Retorno == null)
                {
                    // With no ID given, the currently focused key is read before DataSource is
                    // replaced, because rebinding resets focus; this keeps the user on the same
                    // row after a plain refresh.
                    if (string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                        sID_Item_Selecionado = Tipo_Selecionado();

                    gridControl_Sintetico.DataSource = Dados;

                    if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                    {
                        // Linear scan comparing trimmed string forms of poty_pkey; the first match
                        // is focused. If nothing matches, the grid keeps its default focus.
                        for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                        {
                            if (Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "poty_pkey")).Trim() == sID_Item_Selecionado.Trim())
                            {
                                gridView_Sintetico.FocusedRowHandle = i;
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // The panel is hidden before the error is shown so the message is not covered
                    // by it; the finally block clears it again with no further effect.
                    CALTARIX_Trabalhando = false;
                    Util.Erros.Processar_Erro(Retorno);
                }
            }
            catch (Exception ex)
            {
                CALTARIX_Trabalhando = false;
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Gerenciar_Ribbon();

                CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Yields an empty string when no row has focus (negative handle) or when the key cell is
        /// null or DBNull; callers treat empty as "nothing selected".
        /// </summary>
        private string Tipo_Selecionado()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return string.Empty;

            object oValor = gridView_Sintetico.GetFocusedRowCellValue("poty_pkey");

            if (oValor == null || oValor == DBNull.Value)
                return string.Empty;

            return oValor.ToString();
        }

        #region Ribbon

        /// <summary>
        /// Details and Delete are enabled only when the key list for poty_pkey holds exactly one
        /// entry; with zero or several keys both are disabled. Any failure, including a ribbon not
        /// yet set, is silently ignored.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView objGridView = gridView_Sintetico;

                List<string> lista = objGridView.CALTARIX_Pegar_Chaves("poty_pkey", false);

                ((DevExpress.XtraBars.BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes")).Enabled = lista.Count == 1;
                ((DevExpress.XtraBars.BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir")).Enabled = lista.Count == 1;

            }
            catch { }
        }

        /// <summary>
        /// Must run before button state can be applied, since it stores the ribbon that
        /// Gerenciar_Ribbon searches for the Details and Delete buttons by name.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo(null, true).ItemClick += (s, e) => { Novo(); };
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes(null, true).ItemClick += (s, e) => { Detalhar(); };
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir(null, true).ItemClick += (s, e) => { Excluir(); };

            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";
            // Closes the whole hosting form, not just this control.
            ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true).ItemClick += (s, e) => { this.ParentForm.Close(); };

            Gerenciar_Ribbon();
        }

        #endregion

        #region Operações

        /// <summary>
        /// On OK the grid is reloaded with the dialog's ID so the newly saved type gets focus.
        /// </summary>
        private void Novo()
        {
            using (frmTipo_OP objfrmTipo_OP = new frmTipo_OP())
            {
                if (objfrmTipo_OP.ShowDialog(this) == DialogResult.OK)
                    Atualizar_Grid(objfrmTipo_OP.ID);
            }
        }

        private void Detalhar()
        {
            string ID = Tipo_Selecionado();

            if (ID == string.Empty)
                return;

            using (frmTipo_OP objfrmTipo_OP = new frmTipo_OP())
            {
                objfrmTipo_OP.ID = ID;

                // When the dialog cannot load the record, the grid is reloaded instead of showing
                // the dialog, so the list reflects the current data.
                if (!objfrmTipo_OP.Carregar())
                {
                    Atualizar_Grid(string.Empty);
                    return;
                }

                if (objfrmTipo_OP.ShowDialog(this) == DialogResult.OK)
                    Atualizar_Grid(objfrmTipo_OP.ID);
            }
        }

        private void Excluir()
        {
            string ID = Tipo_Selecionado();

            if (ID == string.Empty)
                return;

            // The prompt shows the focused row's code and name; answering No leaves everything
            // unchanged.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Confirma a exclusão do tipo de OP {0} - {1}?",
                                                                    gridView_Sintetico.GetFocusedRowCellValue("GridCol_Codigo"),
                                                                    gridView_Sintetico.GetFocusedRowCellValue("GridCol_Nome"))) == DialogResult.No)
                return;

            Exception ex = null;

            // Deletion runs synchronously on the UI thread between the start and stop of the
            // grid's work indicator; a returned error and a thrown one are handled the same way.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            try
            {
                ex = Tipos_OP.Excluir(ID, null);
            }
            catch (Exception exception)
            {
                ex = exception;
            }
            finally
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }

            // The grid is reloaded only after a successful delete; with an empty ID the row
            // focused before the reload is looked for again, and since it was deleted the grid
            // keeps its default focus.
            if (ex != null)
                Util.Erros.Processar_Erro(ex);
            else
                Atualizar_Grid(string.Empty);
        }

        #endregion
        
    }
}
