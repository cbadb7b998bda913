/*
 * Shows the service order status records in a grid filled from a stored procedure and adds ribbon
 * buttons to create, open, delete and close. The host hands over a ribbon page through
 * Criar_Ribbon and calls Carregar. The first Carregar sets up the grid and its options bar, and
 * every Carregar reloads the data. A reload runs the procedure on a worker thread, binds the first
 * result table and puts focus back on the previously chosen row by osst_pkey. Grid focus,
 * selection and filter changes update which ribbon buttons are enabled, but only once Criar_Ribbon
 * has stored the ribbon.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Cadastros.Servicos.Manutencao_Status_OS
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Status_OS_Sintetico : UserControl
    {
        /// <summary>
        /// Set by Criar_Ribbon; while it is null, Gerenciar_Ribbon returns at once.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Becomes true after the first Carregar, so Inicializar_Componentes runs only once and
        /// later calls only reload the data.
        /// </summary>
        private bool myCarregado;

        #region Propriedades

        /// <summary>
        /// Busy flag held by the grid's progress panel: reading it asks whether the panel is
        /// active, setting true shows the panel and setting false hides it. Atualizar_Grid checks
        /// it so that reloads do not overlap.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get
            {
                return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                if (value)
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        #endregion

        #region Inicializador

        public uscManutencao_Status_OS_Sintetico()
        {
            InitializeComponent();

            // A double-click opens the details form the same way as the ribbon button; the handler
            // does not read the null event args.
            gridView_Sintetico.DoubleClick += (s, ee) => ObjBotao_Detalhes_ItemClick(s, null);
            // Each of these events can change which rows are focused, selected or visible, so the
            // Detalhes and Excluir states are recomputed.
            gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();

            // Colours only the Cor cell, using the row's ARGB integer; for example -65536
            // (0xFFFF0000) gives opaque red. A DBNull or a value that cannot be converted makes
            // Convert.ToInt32 throw, and the catch leaves the cell with its default look.
            gridView_Sintetico.RowCellStyle += (s, e) =>
            {
                try
                {
                    int nCor = Convert.ToInt32(gridView_Sintetico.GetRowCellValue(e.RowHandle, "osst_cor_argb"));

                    if (e.Column.FieldName == "osst_cor_argb")
                    {
                        e.Appearance.BackColor = System.Drawing.Color.FromArgb(nCor);
                    }
                }
                catch { }
            };
        }

        private void Inicializar_Componentes()
        {
            // ********** Opções do GridView Principal

            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;

            // Sets which buttons the options bar shows: columns, expand, collapse, export and
            // print are on, while mark, unmark, edit and process are off.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            // ********** Propriedades do GridView Principal

            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });

            // ********** Demais propriedades

            Gerenciar_Ribbon();
        }

        #endregion

        #region Acões

        /// <summary>
        /// The flag is set after Atualizar_Grid returns, but that method is async void, so the data
        /// may still be loading at that point.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            Atualizar_Grid();

            myCarregado = true;
        }

        /// <summary>
        /// Passes no preferred row, so the overload falls back to the row focused before the
        /// reload.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// If a reload is already running, this call is dropped rather than queued. Being async
        /// void, it hands control back to the caller at the await, so it handles its own errors.
        /// </summary>
        private async void Atualizar_Grid(string sID_Item_Selecionado)
        {
            if (CALTARIX_Trabalhando)
            {
                return;
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Status_OS_Sintetico_Atualizar_Grid");

            CALTARIX_Trabalhando = true;

            try
            {
                // The procedure runs on a thread-pool thread. Errors come back as a returned value
                // instead of a throw. The code after the await resumes on the UI thread, where the
                // grid may be touched.
                Exception objErro = await Task.Run(() => Carregar_Stored_Procedure(objSP));

                if (objErro == null)
                {   
                    // The focused key is read before DataSource is replaced, while it still refers
                    // to the old data, so that row can be found again in the new table.
                    if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Sintetico.FocusedRowHandle >= 0)
                    {
                        try
                        {
                            sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("osst_pkey").ToString();
                        }
                        catch
                        {
                            sID_Item_Selecionado = string.Empty;
                        }
                    }

                    // Only the first table of the result set is shown.
                    gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

                    if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                    {
                        // ********** Localiza o ID e restaura o item selecionado

                        for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                        {
                            // Focuses the first row whose key matches without regard to case, so
                            // "ab12" matches "AB12". If no row matches, focus is left as binding
                            // set it.
                            if (gridView_Sintetico.GetRowCellValue(i, "osst_pkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                            {
                                gridView_Sintetico.FocusedRowHandle = i;

                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Errors returned from the worker go to the same handler as exceptions thrown
                    // here.
                    Util.Erros.Processar_Erro(objErro);
                }
            }
            catch (Exception e)  // (1) Trato o Exception especificamente...
            {
                Util.Erros.Processar_Erro(e);
            }
            finally  // (2) Sempre tem que restaurar o estado da tela...
            {
                // Runs on success and on failure. If the busy flag stayed on, every later reload
                // would be refused by the guard at the top.
                Gerenciar_Ribbon();
                this.CALTARIX_Trabalhando = false;

            }
        }

        /// <summary>
        /// Opens a new connection for each call from the logon connection string and fills objSP
        /// with the result. Returns null on success or the caught exception on failure. The
        /// connection is closed only when it reports Open.
        /// </summary>
        private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            ConexaoSqlClient objConexaoSQL = null;

            try
            {
                objConexaoSQL = new ConexaoSqlClient(Logon.String_Conexao);

                objConexaoSQL.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if (objConexaoSQL != null && objConexaoSQL.Estado_Conexao == ConnectionState.Open)
                {
                    objConexaoSQL.Fechar();
                }
            }
        }

        #endregion

        #region Interface gráfica do usuário

        /// <summary>
        /// Detalhes and Excluir are enabled only when exactly one key is selected; zero or two
        /// selected rows disable both. A failure, such as a button name not being found, is ignored
        /// so that grid events never raise from here.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
                return;

            try
            {
                var colChaves_Selecionadas = gridView_Sintetico.CALTARIX_Pegar_Chaves("osst_pkey", false);

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = colChaves_Selecionadas.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = colChaves_Selecionadas.Count == 1;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the page's ribbon for Gerenciar_Ribbon, builds the Principal and Fechar groups,
        /// wires their buttons and then applies the current enabled state.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            this.myRibbonControl = objRibbonPage.Ribbon;

            var objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";

            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo().ItemClick += ObjBotao_Novo_ItemClick;
            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes().ItemClick += ObjBotao_Detalhes_ItemClick;
            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir().ItemClick += ObjBotao_Excluir_ItemClick;

            var objRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            // Closes the form that contains this control.
            objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) =>
            {
                this.ParentForm.Close();
            };

            Gerenciar_Ribbon();
        }

        #endregion

        #region Eventos RibbonBarItem

        /// <summary>
        /// Needs a focused row and a yes to the confirmation. Deletes through a status object that
        /// gets its own connection, which is closed in finally on success or failure. The reload
        /// then runs without a preferred row.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            if (Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No)
            {
                return;
            }

            string sID = gridView_Sintetico.GetFocusedRowCellValue("osst_pkey").ToString();
            ConexaoSqlClient objConexaoSQL = null;

            try
            {
                objConexaoSQL = new ConexaoSqlClient(Logon.String_Conexao);

                clsOrdem_Servico_Status objStatus_OS = new clsOrdem_Servico_Status(Sessao.Sessao_Atual, objConexaoSQL)
                {
                    ID = sID
                };

                objStatus_OS.Excluir();

                Atualizar_Grid();
            }
            catch (Exception ee)
            {
                Erros.Processar_Erro(ee);
            }
            finally
            {
                objConexaoSQL?.Fechar();
            }
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            // Marks the application busy only while the form loads its data; the modal dialog that
            // follows is not covered.
            Trabalho.Iniciar(true);

            string sID = gridView_Sintetico.GetFocusedRowCellValue("osst_pkey").ToString();

            frmStatus_OS frmDetalhes = new frmStatus_OS
            {
                ID = sID
            };

            frmDetalhes.Carregar();

            Trabalho.Descansar();

            // Reloads only on OK and passes the edited ID, so the same row stays focused after the
            // refresh.
            if (frmDetalhes.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid(sID);
            }

        }

        /// <summary>
        /// Opens the form with no ID. On OK, the reload keeps focus on the row that was focused
        /// before.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmStatus_OS frmDetalhes = new frmStatus_OS();

            if (frmDetalhes.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        #endregion
    }
}
