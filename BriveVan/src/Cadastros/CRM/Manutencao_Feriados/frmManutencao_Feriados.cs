/*
 * Shows holidays in a read-only grid inside a ribbon form whose navigation menu holds a single
 * hidden entry for the sintetico user control. When that entry is selected, the control adds its
 * buttons to the form's main ribbon page and then loads its data. Loading runs a stored procedure
 * on a background task, adds a computed next-occurrence date to each row, binds the table and
 * refocuses a remembered holiday id. The ribbon buttons create, open or delete holidays and then
 * reload the grid, and Details and Delete are enabled only while exactly one key is selected.
 */
using System;
using System.Data;
using System.Windows.Forms;

using CALTARIX;
using static BriveVan.Util;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

using BriveVan.Global;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Cadastros.CRM.Manutencao_Feriados
{
    public partial class frmManutencao_Feriados : RibbonForm
    {
        /// <summary>
        /// One instance serves both as the menu item's content and as the key passed to
        /// CALTARIX_Selecionar_Item, so both calls must use this same reference.
        /// </summary>
        private uscManutencao_Feriados_Sintetico myManutencao_Feriados_Sintetico = new uscManutencao_Feriados_Sintetico();

        public frmManutencao_Feriados()
        {
            InitializeComponent();
            
            // Attached before Inicializar_Componentes runs, so if selecting the item there raises
            // CALTARIX_Selecionar, the handler is already in place.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            
            this.Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // The group and item additions are bracketed by BeginUpdate and EndUpdate.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myManutencao_Feriados_Sintetico, true);
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_Feriados_Sintetico);

            // With one item, the menu and title are hidden so the control takes the whole area
            // below the ribbon. The status bar is hidden too.
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Criar_Ribbon runs before Carregar so that myRibbonControl is set when loading ends
            // with Gerenciar_Ribbon. Without it, enablement would be skipped.
            if (e.Controle is uscManutencao_Feriados_Sintetico)
            {
                ((uscManutencao_Feriados_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Feriados_Sintetico)e.Controle).Carregar();
            }
        }
    }

    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscManutencao_Feriados_Sintetico : UserControl
    {
        /// <summary>
        /// Stays null until Criar_Ribbon runs, and Gerenciar_Ribbon returns without changes while
        /// it is null.
        /// </summary>
        private RibbonControl myRibbonControl = null;
        /// <summary>
        /// Lets only the first Carregar call run the one-time grid setup.
        /// </summary>
        private bool myCarregado = false;

        /// <summary>
        /// Reads and toggles the grid's progress panel. Atualizar_Grid uses it as a busy flag to
        /// skip overlapping loads.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get
            {
                return this.gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            }

            set
            {
                if (value)
                    this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        public uscManutencao_Feriados_Sintetico()
        {
            InitializeComponent();

            // Passes null event args, which ObjBotao_Detalhes_ItemClick never reads.
            this.gridView_Sintetico.DoubleClick +=  (s, ee) => { this.ObjBotao_Detalhes_ItemClick(s, null); };
            // Focus, selection and filter changes can each change which keys are selected, so all
            // three re-evaluate button enablement.
            this.gridView_Sintetico.FocusedRowChanged += (s, e) => { this.Gerenciar_Ribbon(); };
            this.gridView_Sintetico.SelectionChanged += (s, e) => { this.Gerenciar_Ribbon(); };
            this.gridView_Sintetico.ColumnFilterChanged += (s, e) => { this.Gerenciar_Ribbon(); };
        }

        private void Inicializar_Componentes()
        {
            // Ties the options bar to this grid and shows only its columns, expand, collapse,
            // export and print buttons.
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            // Makes the grid read-only with auto-filter row, search panel, zebra rows and no
            // checkbox selection.
            this.gridView_Sintetico.CALTARIX_Ajustar_UI(new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
                                                            {
                                                                Editavel = DevExpress.Utils.DefaultBoolean.False,
                                                                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                                                                Quebrar_Linha_Row = false,
                                                                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                                                                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                                                                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                                                                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                                                                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                                                                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                                                                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                                                                Exibir_Checkbox_Selecao = false,
                                                                Exibir_Foco_Na_Selecao = true,
                                                                Exibir_Painel_Busca = true,
                                                                Permitir_Filtrar_Coluna = true,
                                                            });

            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Setup runs only on the first call, while every call reloads the grid. Because
        /// Atualizar_Grid is async void, myCarregado is set once the load has started, not after it
        /// has finished.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                this.Inicializar_Componentes();

            this.Atualizar_Grid();
            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // int.MinValue means no explicit id, so the overload keeps whichever row was focused
            // before.
            this.Atualizar_Grid(int.MinValue);
        }

        /// <summary>
        /// async void, so callers resume at the first await and never see failures; all errors are
        /// reported here.
        /// </summary>
        private async void Atualizar_Grid(int iID_Item_Selecionado)
        {
            // If a load is already running, this request is dropped rather than queued. A refresh
            // asked for after a dialog closes mid-load is lost.
            if (this.CALTARIX_Trabalhando == true)
                return;

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Feriados_Sintetico_Atualizar_Grid");

            this.CALTARIX_Trabalhando = true;

            try
            {
                // The procedure runs on a thread-pool thread. Its failure is returned as a value
                // and reported after the await, and binding the grid is done after the await too.
                Exception errException = await System.Threading.Tasks.Task.Run(() => Carregar_Stored_Procedure(objSP));

                if (errException == null)
                {
                    // With no id given, the focused row's feria_id is remembered before rebinding.
                    // For example, a focused holiday 12 is refocused after the refresh.
                    if ((iID_Item_Selecionado == int.MinValue) && (this.gridView_Sintetico.FocusedRowHandle >= 0))
                    {
                        object objItem = this.gridView_Sintetico.GetFocusedRowCellValue("feria_id");

                        if (objItem != null && objItem != DBNull.Value)
                            iID_Item_Selecionado = Convert.ToInt32(objItem);
                    }

                    DataTable dtFeriados = objSP.Retorno_DataSet.Tables[0];
                    // The derived column is filled before binding so the Proxima_Data grid column
                    // finds its field.
                    Calcular_Proxima_Data(dtFeriados);
                    gridControl_Sintetico.DataSource = dtFeriados;

                    if (iID_Item_Selecionado != int.MinValue)
                    {
                        // Walks the view's rows and focuses the first one whose feria_id matches.
                        // If none matches, for example after a delete or when a filter hides it,
                        // focus stays where binding left it.
                        for (int i = 0; i < this.gridView_Sintetico.RowCount; i++)
                        {
                            if (Convert.ToInt32(this.gridView_Sintetico.GetRowCellValue(i, "feria_id")) == iID_Item_Selecionado)
                            {
                                this.gridView_Sintetico.FocusedRowHandle = i;
                                break;
                            }
                        }
                    }
                }
                else
                    Util.Erros.Processar_Erro(errException);
            }
            catch (Exception err)
            {
                Util.Erros.Processar_Erro(err);
            }
            finally
            {
                // Runs on success and failure alike, so buttons are re-evaluated and the busy flag
                // is always cleared.
                this.Gerenciar_Ribbon();
                this.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Adds Proxima_Data if it is missing, then stores in each row the result of
        /// clsCalendario.Proxima_Ocorrencia for that row's date fields, measured from today. A null
        /// result becomes DBNull. feria_tipo_data is converted directly, while the other fields
        /// pass through Inteiro.
        /// </summary>
        private void Calcular_Proxima_Data(DataTable dtFeriados)
        {
            if (!dtFeriados.Columns.Contains("Proxima_Data"))
                dtFeriados.Columns.Add("Proxima_Data", typeof(DateTime));

            foreach (DataRow dr in dtFeriados.Rows)
            {
                DateTime? proximaData = BriveVan.Objetos.clsCalendario.Proxima_Ocorrencia(
                    Convert.ToInt32(dr["feria_tipo_data"]),
                    Inteiro(dr["feria_dia"]),
                    Inteiro(dr["feria_mes"]),
                    Inteiro(dr["feria_ano"]),
                    Inteiro(dr["feria_pascoa_dias"]),
                    DateTime.Today);

                dr["Proxima_Data"] = proximaData.HasValue ? (object)proximaData.Value : DBNull.Value;
            }
        }

        /// <summary>
        /// Maps null or DBNull to 0 and converts anything else. For example, a DBNull feria_ano
        /// reaches Proxima_Ocorrencia as 0.
        /// </summary>
        private static int Inteiro(object objValor)
        {
            return objValor == null || objValor == DBNull.Value ? 0 : Convert.ToInt32(objValor);
        }

        /// <summary>
        /// Runs off the UI thread. It returns null on success or the caught exception, and closes
        /// the connection in finally if it is still open.
        /// </summary>
        private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP);

                return null;
            }
            catch (Exception err)
            {
                return err;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Returns int.MinValue when no data row is focused (negative handle, such as an empty grid
        /// or a group row) or when feria_id is null. Callers treat that value as nothing to act on.
        /// </summary>
        private int ID_Focado()
        {
            if (this.gridView_Sintetico.FocusedRowHandle < 0)
                return int.MinValue;

            object objValor = this.gridView_Sintetico.GetFocusedRowCellValue("feria_id");

            if (objValor == null || objValor == DBNull.Value)
                return int.MinValue;

            return Convert.ToInt32(objValor);
        }

        /// <summary>
        /// Details and Delete are enabled only when CALTARIX_Pegar_Chaves returns exactly one key.
        /// Any exception, such as a missing button, is swallowed and leaves the buttons as they
        /// were.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (this.myRibbonControl == null)
                return;

            try
            {
                System.Collections.Generic.List<string> IDs = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("feria_id", false);

                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = (IDs.Count == 1);
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = (IDs.Count == 1);
            }
            catch { }
        }

        /// <summary>
        /// Keeps the page's ribbon for Gerenciar_Ribbon, adds a group with New, Details and Delete
        /// and a group with a button that closes the hosting form, then sets initial enablement.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            this.myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objRibbonPageGroup_Grupo1 = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");

            objRibbonPageGroup_Grupo1.Tag = "##";

            objRibbonPageGroup_Grupo1.CALTARIX_Criar_Botao_Novo().ItemClick += new ItemClickEventHandler(this.ObjBotao_Novo_ItemClick);
            objRibbonPageGroup_Grupo1.CALTARIX_Criar_Botao_Detalhes().ItemClick += new ItemClickEventHandler(this.ObjBotao_Detalhes_ItemClick);
            objRibbonPageGroup_Grupo1.CALTARIX_Criar_Botao_Excluir().ItemClick += new ItemClickEventHandler(this.ObjBotao_Excluir_ItemClick);

            RibbonPageGroup objRibbonPageGroup_Grupo2 = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");

            objRibbonPageGroup_Grupo2.Tag = "##";

            objRibbonPageGroup_Grupo2.CALTARIX_Criar_Botao_Fechar().ItemClick += delegate(object e, ItemClickEventArgs s) { this.ParentForm.Close(); };

            this.Gerenciar_Ribbon();
        }

        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Deletes the focused holiday after confirmation, then reloads without an id, so focus
            // is looked up by the removed holiday's id and not found.
            int iIDRegistro = this.ID_Focado();
            if (iIDRegistro == int.MinValue)
                return;

            // Only a No answer cancels the delete.
            if (Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No)
                return;

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                // The holiday object uses the current session and this connection, and the finally
                // block closes the connection if it is still open.
                BriveVan.Objetos.clsFeriado objFeriado = new BriveVan.Objetos.clsFeriado(Sessao.Sessao_Atual, objConexao);
                objFeriado.ID = iIDRegistro;
                objFeriado.Excluir();

                this.Atualizar_Grid();
            }
            catch (Exception err)
            {
                Erros.Processar_Erro(err);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The detail form is loaded behind the busy indicator. A false result from Carregar
            // means the record is gone, so the user is warned and the grid is reloaded.
            int iIDRegistro = this.ID_Focado();
            if (iIDRegistro == int.MinValue)
                return;

            frmFeriado objFeriado = new frmFeriado();
            objFeriado.ID = iIDRegistro;

            try
            {
                Util.Trabalho.Iniciar();

                if (!objFeriado.Carregar())
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("O feriado não existe mais: foi excluído por outro usuário.");

                    this.Atualizar_Grid();
                    return;
                }
            }
            catch (Exception err)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(err);
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            // Shown only after the finally block has ended the busy indicator. On OK, the grid
            // reloads and refocuses the edited holiday.
            if (objFeriado.ShowDialog() == DialogResult.OK)
                this.Atualizar_Grid(iIDRegistro);
        }

        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog starts with no ID set. On OK, the grid reloads and focuses the row
            // matching objFeriado.ID as read after the dialog closes.
            frmFeriado objFeriado = new frmFeriado();

            try
            {
                objFeriado.Carregar();
            }
            catch (Exception err)
            {
                Util.Erros.Processar_Erro(err);
                return;
            }

            if (objFeriado.ShowDialog() == DialogResult.OK)
                this.Atualizar_Grid(objFeriado.ID);
        }
    }
}
