/*
 * Shows the fuel list in a DevExpress grid and runs create, detail and delete actions through
 * ribbon buttons and a row double-click. Carregar sets up the options bar and grid look on its
 * first call only, then reloads data. Atualizar_Grid fetches the list on a background task, keeps
 * it in myLista and binds a DataTable built by Montar_Tabela. The DataTable's column names match
 * the designer's FieldName values. int.MinValue is the "no selection" marker throughout. Button
 * state depends on myRibbonControl, which only Criar_Ribbon assigns, and Gerenciar_Ribbon swallows
 * any exception.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Cadastros.Veiculos.Tabelas
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscManutencao_Veiculos_Combustiveis : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Assigned only by Criar_Ribbon and read by Gerenciar_Ribbon.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Becomes true after the first Carregar, so Inicializar_Componentes runs once and later
        /// calls only reload data.
        /// </summary>
        private bool myCarregado = false;

        /// <summary>
        /// The busy state is the grid's progress panel itself, not a field. Atualizar_Grid also
        /// reads it to stop overlapping loads.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return gridControl_Combustiveis.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value)
                {
                    gridControl_Combustiveis.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                }
                else
                {
                    gridControl_Combustiveis.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }

        /// <summary>
        /// The last successfully loaded list. Detalhar passes the matching object from here to the
        /// edit form rather than rebuilding it from grid cells.
        /// </summary>
        private List<Negocios.Comum.Veiculo.Veiculos_Combustiveis.Combustivel> myLista = new List<Negocios.Comum.Veiculo.Veiculos_Combustiveis.Combustivel>();

        public uscManutencao_Veiculos_Combustiveis()
        {
            InitializeComponent();

            gridView_Combustiveis.DoubleClick += (s, e) => Detalhar();
            gridView_Combustiveis.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Combustiveis.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
            // Styling is decided per cell from the row's Situacao text, so it follows the data
            // after filtering or sorting.
            gridView_Combustiveis.RowCellStyle += GridView_Combustiveis_RowCellStyle;
        }

        private void GridView_Combustiveis_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Negative handles are not data rows, so they keep the default style.
            if (e.RowHandle < 0) { return; }

            string Situacao = Convert.ToString(gridView_Combustiveis.GetRowCellValue(e.RowHandle, "GridCol_Situacao"));
            // Montar_Tabela writes "INATIVO" for inactive records, so this prefix test paints
            // those rows red and leaves "ATIVO" rows unchanged.
            if (Situacao.StartsWith("INATIV"))
            {
                e.Appearance.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Points the options bar at this grid and chooses its visible buttons. It ends with
        /// Gerenciar_Ribbon so the buttons start in a state that matches the grid.
        /// </summary>
        private void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Combustiveis;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            var attrs = new Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            gridView_Combustiveis.CALTARIX_Ajustar_UI(attrs);

            Gerenciar_Ribbon();
        }

        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            // int.MinValue asks Atualizar_Grid to restore whichever row is focused at reload time.
            Atualizar_Grid(int.MinValue);
            myCarregado = true;
        }

        /// <summary>
        /// async void, so callers continue without waiting. If a load is already running, the call
        /// returns at once and any requested selection ID is lost.
        /// </summary>
        private async void Atualizar_Grid(int iID_Selecao)
        {
            if (CALTARIX_Trabalhando) { return; }
            List<Negocios.Comum.Veiculo.Veiculos_Combustiveis.Combustivel> lista = null;
            CALTARIX_Trabalhando = true;
            try
            {
                // Listar runs off the UI thread. A thrown exception is returned like a reported
                // one, so both reach the same error branch.
                Exception ret = await System.Threading.Tasks.Task.Run(() =>
                {
                    try
                    {
                        Exception ex = Negocios.Comum.Veiculo.Veiculos_Combustiveis.Listar(false, out lista);
                        return ex;
                    }
                    catch (Exception ex) { return ex; }
                });

                if (ret == null)
                {
                    // The current focus must be read before DataSource is replaced, because
                    // rebinding moves the focus.
                    if (iID_Selecao == int.MinValue) { iID_Selecao = ID_Selecionado(); }

                    myLista = lista;
                    gridControl_Combustiveis.DataSource = Montar_Tabela(lista);

                    // For example, after Novo saves record 7, the scan focuses the row whose ID is
                    // 7. If no row matches, the focus stays wherever the grid put it.
                    if (iID_Selecao != int.MinValue)
                    {
                        for (int i = 0; i < gridView_Combustiveis.RowCount; i++)
                        {
                            int ID = Convert.ToInt32(gridView_Combustiveis.GetRowCellValue(i, "ID"));
                            if (ID == iID_Selecao)
                            {
                                gridView_Combustiveis.FocusedRowHandle = i;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // The progress panel is hidden before the error is shown; the finally block
                    // clears it again harmlessly.
                    CALTARIX_Trabalhando = false;
                    Util.Erros.Processar_Erro(ret);
                }
            }
            catch (Exception ex)
            {
                CALTARIX_Trabalhando = false;
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Runs on success and on failure, so button state always matches the grid after a
                // load attempt.
                Gerenciar_Ribbon();
                CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// The names must equal the designer's FieldName values or the cells stay empty. "ID" has
        /// no visible column but is read for selection and keys.
        /// </summary>
        private DataTable Montar_Tabela(List<Negocios.Comum.Veiculo.Veiculos_Combustiveis.Combustivel> lista)
        {
            DataTable dtb = new DataTable();
            dtb.Columns.Add("ID", typeof(int));
            dtb.Columns.Add("GridCol_Nome", typeof(string));
            dtb.Columns.Add("GridCol_Veiculos", typeof(int));
            dtb.Columns.Add("GridCol_Situacao", typeof(string));

            foreach (Negocios.Comum.Veiculo.Veiculos_Combustiveis.Combustivel objCombustivel in lista)
            {
                dtb.Rows.Add(objCombustivel.ID,
                    objCombustivel.Nome,
                    objCombustivel.Veiculos,
                    (objCombustivel.Inativo) ? "INATIVO" : "ATIVO");
            }

            return dtb;
        }

        /// <summary>
        /// Returns int.MinValue when no data row is focused or its ID cell is null or DBNull.
        /// </summary>
        private int ID_Selecionado()
        {
            if (gridView_Combustiveis.FocusedRowHandle < 0) { return int.MinValue; }

            object ID = gridView_Combustiveis.GetFocusedRowCellValue("ID");
            if (ID == null || ID == DBNull.Value) { return int.MinValue; }

            return Convert.ToInt32(ID);
        }

        /// <summary>
        /// Detalhes and Excluir are enabled only when CALTARIX_Pegar_Chaves returns exactly one
        /// key. The empty catch leaves the buttons as they are if the ribbon or a button cannot be
        /// reached.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                List<string> lstIDs_Selecionados = gridView_Combustiveis.CALTARIX_Pegar_Chaves("ID", false);

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = (lstIDs_Selecionados.Count == 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = (lstIDs_Selecionados.Count == 1);
            }
            catch { }
        }

        /// <summary>
        /// Must be called for the ribbon buttons to exist and for Gerenciar_Ribbon to find them.
        /// Fechar closes the form hosting this control.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = ((RibbonControl)objRibbonPage.Ribbon);

            RibbonPageGroup gpPrincipal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            gpPrincipal.Tag = "##";

            gpPrincipal.CALTARIX_Criar_Botao_Novo(null, true, false).ItemClick += (s, e) => Novo();
            gpPrincipal.CALTARIX_Criar_Botao_Detalhes(null, true, false).ItemClick += (s, e) => Detalhar();
            gpPrincipal.CALTARIX_Criar_Botao_Excluir(null, true, false).ItemClick += (s, e) => Excluir();

            RibbonPageGroup gpFechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            gpFechar.Tag = "##";

            gpFechar.CALTARIX_Criar_Botao_Fechar(null, true, false).ItemClick += (s, e) => this.ParentForm.Close();
        }

        /// <summary>
        /// The form gets a new, empty Combustivel. On OK the grid reloads and focuses frm.ID.
        /// </summary>
        private void Novo()
        {
            using (frmVeiculo_Combustivel frm = new frmVeiculo_Combustivel())
            {
                frm.Carregar(new Negocios.Comum.Veiculo.Veiculos_Combustiveis.Combustivel());
                if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    Atualizar_Grid(frm.ID);
                }
            }
        }

        private void Detalhar()
        {
            int iID = ID_Selecionado();
            if (iID == int.MinValue) { return; }

            // A focused row with no match in myLista means the grid and the list are out of step,
            // so the grid is reloaded instead of opening the form.
            Negocios.Comum.Veiculo.Veiculos_Combustiveis.Combustivel objCombustivel = myLista.FirstOrDefault(x => x.ID == iID);
            if (objCombustivel == null)
            {
                Atualizar_Grid(int.MinValue);
                return;
            }

            using (frmVeiculo_Combustivel frm = new frmVeiculo_Combustivel())
            {
                frm.Carregar(objCombustivel);
                if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    Atualizar_Grid(frm.ID);
                }
            }
        }

        private void Excluir()
        {
            int iID = ID_Selecionado();
            if (iID == int.MinValue) { return; }

            // Only a No answer cancels; any other result goes on to delete.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Confirma a exclusão do combustível {0}?", gridView_Combustiveis.GetFocusedRowCellValue("GridCol_Nome"))) == System.Windows.Forms.DialogResult.No) { return; }

            Exception ret = null;
            // The delete runs on the UI thread with the grid's work indicator. The finally block
            // clears the indicator even if Excluir throws.
            gridControl_Combustiveis.CALTARIX_Trabalho_Iniciar();
            try
            {
                ret = Negocios.Comum.Veiculo.Veiculos_Combustiveis.Excluir(iID);
            }
            catch (Exception ex) { ret = ex; }
            finally
            {
                gridControl_Combustiveis.CALTARIX_Trabalho_Descansar();
            }

            if (ret != null)
            {
                Util.Erros.Processar_Erro(ret);
                return;
            }

            // The reload tries to restore the focused ID, which was just deleted, so no row
            // matches and the grid decides the focus.
            Atualizar_Grid(int.MinValue);
        }
    }
}
