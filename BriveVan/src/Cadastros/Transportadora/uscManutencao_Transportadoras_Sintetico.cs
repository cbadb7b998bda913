/*
 * Lists carriers in a read-only grid and drives ribbon buttons placed on the host form's page. The
 * host calls Criar_Ribbon, which stores the ribbon and adds the New, Details, Contacts and Close
 * buttons, and then Carregar. Carregar configures the grid once and starts an asynchronous
 * refresh. The refresh runs a stored procedure on a worker thread, binds its first table and puts
 * the focus back on the previously focused carr_pkey. Grid events and the end of each refresh call
 * Gerenciar_Ribbon, which enables buttons by the number of selected keys. CALTARIX_Trabalhando,
 * backed by the grid's progress panel, is the shared busy state that prevents overlapping
 * refreshes.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data.SqlClient;

namespace BriveVan.Cadastros.Transportadora
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscManutencao_Transportadoras_Sintetico : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Parsed with Guid.Parse in Inicializar_Componentes, so it must remain a valid GUID string
        /// or that call throws.
        /// </summary>
        private const string myGrid_Layout_ID = "3C5024E6-9D38-43E7-AA13-77A5ECE097ED";

        /// <summary>
        /// Has no backing field: its state is the grid's progress panel, where true starts the
        /// panel and false stops it. Atualizar_Grid reads it to skip a refresh while one is already
        /// running.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value) gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        #region Construtores, Destrutores
        public uscManutencao_Transportadoras_Sintetico()
        {
            InitializeComponent();
            // Grid events are wired once here, while the ribbon and the grid options are set up
            // later by Criar_Ribbon and Carregar.
            Inicializar_Eventos();
        }
        #endregion Construtores, Destrutores

        #region Variáveis Privadas
        /// <summary>
        /// Null until Criar_Ribbon runs. Gerenciar_Ribbon returns early while it is null, so grid
        /// events raised before then do nothing.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Set by the first Carregar so that later calls only refresh the grid and skip setup.
        /// </summary>
        private bool myCarregado;
        #endregion Variáveis Privadas

        #region Eventos
        private void Inicializar_Eventos()
        {
            // Double-click reuses the Details handler with null arguments, which that handler
            // never reads.
            gridView_Sintetico.DoubleClick += delegate { ObjBotao_Detalhes_ItemClick(null, null); };
            // Focus, selection and filter changes can all change which keys count as selected, so
            // each one re-evaluates the buttons.
            gridView_Sintetico.FocusedRowChanged += delegate { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += delegate { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += delegate { Gerenciar_Ribbon(); };
        }

        private void ObjBotao_Contatos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, for example in an empty grid.
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            Util.Trabalho.Iniciar(true);
            using (frmManutencao_Transportadora_Contatos objfrmManutencao_Transportadora_Contatos = new frmManutencao_Transportadora_Contatos())
            {
                // The carrier object is given only its ID, which comes from the hidden carr_pkey
                // column of the focused row.
                objfrmManutencao_Transportadora_Contatos.Tranportadora = new Objetos.clsTransportadora(null) { ID = gridView_Sintetico.GetFocusedRowCellValue("carr_pkey").ToString() };
                objfrmManutencao_Transportadora_Contatos.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                objfrmManutencao_Transportadora_Contatos.Carregar();

                // The busy indicator is cleared before ShowDialog, which blocks until the user
                // closes the dialog.
                Util.Trabalho.Descansar();

                objfrmManutencao_Transportadora_Contatos.ShowDialog();
            }
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            Util.Trabalho.Iniciar(true);
            frmTransportadora objfrmTransportadora_Detalhes = new frmTransportadora();
            string sID = gridView_Sintetico.GetFocusedRowCellValue("carr_pkey").ToString();

            objfrmTransportadora_Detalhes.Carregar(sID);

            Util.Trabalho.Descansar();

            // The grid reloads only on OK. With no ID passed, the refresh keeps the focus on the
            // row that is focused now.
            if (objfrmTransportadora_Detalhes.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // No row check is needed here, because the form opens without a loaded record.
            frmTransportadora objfrmTransportadora_Detalhes = new frmTransportadora();

            if (objfrmTransportadora_Detalhes.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }
        #endregion Eventos

        #region Métodos Privados
        /// <summary>
        /// Runs once from Carregar. It links the options bar to the grid, chooses which of its
        /// buttons appear, loads saved layouts for the layout ID and the logged-on user, and
        /// applies display attributes.
        /// </summary>
        private void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;

            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });

            Gerenciar_Ribbon();
        }

        private void Atualizar_Grid()
        {
            // An empty ID means: keep the focus on the currently focused row.
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// async void, so callers continue without waiting. Errors are reported through Util.Erros
        /// inside the method and never reach the caller.
        /// </summary>
        private async void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // A request that arrives during a running refresh is dropped, not queued.
            if (CALTARIX_Trabalhando) return;
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Transportadoras_Sintetico_Atualizar_Grid");

            CALTARIX_Trabalhando = true;
            try
            {
                // The worker returns its exception instead of throwing it, so a database failure
                // reaches the else branch rather than the catch. Code after the await continues on
                // the UI thread, which is what the grid binding needs.
                var objException = await System.Threading.Tasks.Task.Run(() => { return Carregar_Stored_Procedure(objSP); });
                if (objException == null)
                {
                    // The focused key is read before DataSource is replaced, because rebinding
                    // changes which row is focused. If the cell cannot be read, the key is
                    // cleared.
                    if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Sintetico.FocusedRowHandle >= 0)
                    {
                        try { sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("carr_pkey").ToString(); }
                        catch { sID_Item_Selecionado = string.Empty; }
                    }

                    // Only the first table of the returned data set is bound.
                    gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];
                    if (string.IsNullOrWhiteSpace(sID_Item_Selecionado) == false)
                    {
                        // Scans the visible rows in order and compares keys in upper case, so
                        // "ab12" matches "AB12". If the key no longer exists, the focus stays
                        // wherever rebinding left it.
                        for (int i = 0; i < gridView_Sintetico.RowCount; ++i)
                        {
                            if (gridView_Sintetico.GetRowCellValue(i, "carr_pkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                            {
                                gridView_Sintetico.FocusedRowHandle = i;
                                // Returning here still runs the finally block.
                                return;
                            }
                        }
                    }
                }
                else
                {
                    Util.Erros.Processar_Erro(objException);
                }
            }
            catch (Exception erro)
            {
                Util.Erros.Processar_Erro(erro);
            }
            finally
            {
                // Runs on every path, including the early return and errors, so the buttons are
                // refreshed and the busy state is always cleared.
                Gerenciar_Ribbon();
                CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Runs on the worker thread. It fills objSP through a new connection built from the logon
        /// string and returns null on success or the caught exception. The connection is closed
        /// only if it is still open.
        /// </summary>
        private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            CALTARIX.ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myConexao.Carregar_Stored_Procedure(objSP);

                return null;
            }
            catch (Exception objException)
            {
                return objException;
            }
            finally
            {
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    myConexao.Fechar();
                }
            }
        }
        #endregion Métodos Privados

        #region Métodos Públicos

        /// <summary>
        /// Depois que as propriedades são informadas, a funçao carregar é chamada para carregar os componentes
        /// </summary>
        public void Carregar()
        {
            // On the first call, grid setup happens before the refresh. Every call, first or not,
            // reloads the data.
            if (myCarregado == false)
            {
                Inicializar_Componentes();
            }
            Atualizar_Grid();

            myCarregado = true;
        }

        /// <summary>
        /// Realiza a troca da Ribbon do form onde está o usercontrol por uma personalizada.
        /// </summary>
        /// <param name="objRibbonPage"></param>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // The page's ribbon is kept so Gerenciar_Ribbon can find buttons by name. Until this
            // line runs, the button updates are skipped.
            myRibbonControl = objRibbonPage.Ribbon;
            #region Grupo 01
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo01 = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupo01.Tag = "##";

            objGrupo01.CALTARIX_Criar_Botao_Novo(null, true, false).ItemClick += ObjBotao_Novo_ItemClick;
            objGrupo01.CALTARIX_Criar_Botao_Detalhes(null, true, false).ItemClick += ObjBotao_Detalhes_ItemClick;
            #endregion Grupo 01

            #region Grupo 02
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo02 = objRibbonPage.CALTARIX_Criar_Grupo("Avançado", "ribbonPageGroup_Anexos");
            objGrupo02.Tag = "##";

            // The name barButtonItem_Contato is the one Gerenciar_Ribbon looks up to enable or
            // disable this button.
            objGrupo02.CALTARIX_Criar_Botao("Contatos da Transportadora", "barButtonItem_Contato", svgImageCollection["bo_contact"], null, true, false).ItemClick += ObjBotao_Contatos_ItemClick;
            #endregion Grupo 02

            #region Grupo Fechar
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objPageGroup_Fechar.Tag = "##";

            // Closes the form that hosts this control.
            objPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false).ItemClick += (object e, DevExpress.XtraBars.ItemClickEventArgs s) => { ParentForm.Close(); };
            #endregion Grupo Fechar

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Ativa/Desativa os subitens na ribbon, do controle "pai"
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Caso a ribbon do cabeçalho ainda não tenha sido criada, sai da função.
            if (myRibbonControl == null) return;

            try
            {
                // Details is enabled for one or more keys, Contacts only for exactly one. For
                // example, two selected rows give Details on and Contacts off, and an empty grid
                // turns both off. If anything here fails, such as a missing button, the catch
                // leaves the button states unchanged.
                System.Collections.Generic.List<string> myList_Codigos = gridView_Sintetico.CALTARIX_Pegar_Chaves("carr_pkey");

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = (myList_Codigos.Count > 0);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Contato", false).Enabled = (myList_Codigos.Count == 1);
            }
            catch { }
        }
        #endregion Métodos Públicos
    }
}
