/*
 * Lists nationalities in a grid and drives them from ribbon buttons. Carregar sets up the grid
 * once and then refreshes it: the stored procedure runs off the UI thread, the table is bound, and
 * the previously focused row is refocused by its nati_pkey. Criar_Ribbon stores the ribbon and
 * adds Novo, Detalhes, Excluir and Fechar. Gerenciar_Ribbon, called from grid events, refresh and
 * ribbon creation, enables Detalhes and Excluir only when exactly one key is selected. Detalhes
 * and Novo open frmNacionalidade modally and refresh when it returns OK; Excluir deletes through
 * clsNacionalidade and then refreshes.
 */
namespace BriveVan.Cadastros.CRM.Manutencao_Nacionalidades
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using CALTARIX;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Base;
    using CALTARIX.Extensions;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Objetos;
    using static BriveVan.Util;

    [ToolboxItem(false)]
    public partial class uscManutencao_Nacionalidade_Sintetico : UserControl
    {
        #region Propriedades 

            /// <summary>
            /// Stays null until Criar_Ribbon runs. While it is null, Gerenciar_Ribbon does nothing.
            /// </summary>
            private RibbonControl myRibbonControl = null;

            /// <summary>
            /// Makes Carregar run Inicializar_Componentes only on its first call.
            /// </summary>
            private bool myCarregado = false;

            /// <summary>
            /// The grid's progress panel doubles as the busy flag. Atualizar_Grid reads it to skip
            /// overlapping refreshes and sets it while loading.
            /// </summary>
            public bool CALTARIX_Trabalhando
            {
                get => gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
                set
                {
                    if (value)
                    {
                        gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_25);
                    }
                    else
                    {
                        gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
                    }
                }
            }

        #endregion

        #region Construtor

            public uscManutencao_Nacionalidade_Sintetico()
            {
                InitializeComponent();

                // A double-click opens the details form for the focused row. The event args are
                // null, which is harmless because the handler does not read them.
                gridView_Sintetico.DoubleClick += (s, ee) => ObjBotao_Detalhes_ItemClick(s, null);
                // Focus, selection and filter changes can each change the selected keys, so each
                // one re-evaluates the ribbon buttons.
                gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
                gridView_Sintetico.SelectionChanged += (s, e) => Gerenciar_Ribbon();
                gridView_Sintetico.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
            }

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

                gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
                {
                    Editavel                 = DefaultBoolean.False,
                    Exibir_Auto_Filtro       = DefaultBoolean.True,
                    Exibir_Indicador_Registro = DefaultBoolean.False,
                    Exibir_Linhas_Horizontais = DefaultBoolean.True,
                    Exibir_Linhas_Verticais  = DefaultBoolean.False,
                    Exibir_Linhas_Zebradas   = DefaultBoolean.True,
                    Exibir_Rodape            = DefaultBoolean.False,
                    Exibir_Painel_Agrupamento = DefaultBoolean.False,
                    Exibir_Checkbox_Selecao  = false,
                    Exibir_Foco_Na_Selecao   = true,
                    Exibir_Painel_Busca      = true,
                    Permitir_Filtrar_Coluna  = true,
                    Quebrar_Linha_Header     = DefaultBoolean.True,
                    Quebrar_Linha_Row        = false
                });

                // Runs here too, so the buttons are correct even if Criar_Ribbon ran before
                // Carregar.
                Gerenciar_Ribbon();
            }

        #endregion

        #region Atributos

            public void Carregar()
            {
                // Later calls skip setup and only refresh the grid.
                if (!myCarregado)
                {
                    Inicializar_Componentes();
                }

                Atualizar_Grid();

                myCarregado = true;
            }

            private void Atualizar_Grid()
            {
                Atualizar_Grid(string.Empty);
            }

            /// <summary>
            /// Refocuses the row whose key is sID_Item_Selecionado. If that is empty, it keeps
            /// whichever row was focused before the reload. A call made while a refresh is already
            /// running is dropped, not queued.
            /// </summary>
            private async void Atualizar_Grid(string sID_Item_Selecionado)
            {
                if (CALTARIX_Trabalhando)
                {
                    return;
                }

                var objSP = new Stored_Procedure("sp_uscManutencao_Nacionalidade_Sintetico_Atualizar_Grid");

                CALTARIX_Trabalhando = true;

                try
                {
                    // The query runs on a worker thread. Errors come back as a value, so they are
                    // handled here on the UI thread.
                    var erro = await Task.Run(() => Carregar_Stored_Procedure(objSP));

                    if (erro == null)
                    {
                        // The key is read before DataSource is replaced, because replacing it
                        // moves the focus. For example, if Novo returns OK while row 3 with key
                        // "A1" is focused, "A1" is taken here and refocused after the reload.
                        if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Sintetico.FocusedRowHandle >= 0)
                        {
                            try
                            {
                                sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("nati_pkey").ToString();
                            }
                            catch
                            {
                                sID_Item_Selecionado = string.Empty;
                            }
                        }

                        gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

                        if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                        {
                            for (var linha = 0; linha < gridView_Sintetico.RowCount; linha++)
                            {
                                // Keys are compared case-insensitively. If no row matches, the
                                // focus stays wherever binding left it.
                                if (gridView_Sintetico.GetRowCellValue(linha, "nati_pkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                                {
                                    gridView_Sintetico.FocusedRowHandle = linha;

                                    // Returning inside try still runs the finally block, so the
                                    // busy flag is always cleared.
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        Erros.Processar_Erro(erro);
                    }
                }
                catch (Exception ex)
                {
                    Erros.Processar_Erro(ex);
                }
                finally
                {
                    Gerenciar_Ribbon();

                    CALTARIX_Trabalhando = false;
                }
            }

            /// <summary>
            /// Runs on the worker thread and touches no controls. It returns null on success and
            /// the caught exception otherwise.
            /// </summary>
            private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
            {
                ConexaoSqlClient objConexao = null;

                try
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                    objConexao.Carregar_Stored_Procedure(objSP);

                    return null;
                }
                catch (Exception ex)
                {
                    return ex;
                }
                finally
                {
                    // The connection is closed only if it is still open, so a connection that
                    // failed to open is not closed again.
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
            }

        #endregion

        #region Funções Privadas

            private void Gerenciar_Ribbon()
            {
                if (myRibbonControl == null)
                {
                    return;
                }

                try
                {
                    // Buttons that act on one record need exactly one key. Both zero keys and a
                    // multi-row selection disable them.
                    var chaves = gridView_Sintetico.CALTARIX_Pegar_Chaves("nati_pkey");

                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = chaves.Count == 1;
                    // Any exception here is swallowed, so a button missing from the ribbon leaves
                    // the state unchanged instead of raising an error.
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = chaves.Count == 1;
                }
                catch
                {

                }
            }

        #endregion

        #region Ribbon

            public void Criar_Ribbon(RibbonPage objRibbonPage)
            {
                // Storing the ribbon here is what enables Gerenciar_Ribbon from this point on.
                myRibbonControl = objRibbonPage.Ribbon;

                var ribbonPageGroup_Menu_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");

                ribbonPageGroup_Menu_Principal.Tag = "##";

                ribbonPageGroup_Menu_Principal.CALTARIX_Criar_Botao_Novo().ItemClick += ObjBotao_Novo_ItemClick;
                ribbonPageGroup_Menu_Principal.CALTARIX_Criar_Botao_Detalhes().ItemClick += ObjBotao_Detalhes_ItemClick;
                ribbonPageGroup_Menu_Principal.CALTARIX_Criar_Botao_Excluir().ItemClick += ObjBotao_Excluir_ItemClick;

                var ribbonPageGroup_Menu_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");

                ribbonPageGroup_Menu_Fechar.Tag = "##";

                // Fechar closes the form that hosts this control.
                ribbonPageGroup_Menu_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) => ParentForm.Close();

                Gerenciar_Ribbon();
            }

            private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
            {
                // A negative handle means no data row is focused, so there is nothing to delete.
                if (gridView_Sintetico.FocusedRowHandle < 0)
                {
                    return;
                }

                if (Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No)
                {
                    return;
                }

                var sID = gridView_Sintetico.GetFocusedRowCellValue("nati_pkey").ToString();

                ConexaoSqlClient objConexao = null;

                try
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                    var oNacionalidade = new clsNacionalidade(Sessao.Sessao_Atual, objConexao)
                    {
                        ID = sID
                    };

                    oNacionalidade.Excluir();

                    // The refresh opens its own connection, so closing objConexao in finally does
                    // not affect it. If a refresh is already running, this one is skipped.
                    Atualizar_Grid();
                }
                catch (Exception ex)
                {
                    Erros.Processar_Erro(ex);
                }
                finally
                {
                    if (objConexao != null)
                    {
                        objConexao.Fechar();
                    }
                }
            }

            private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
            {
                if (gridView_Sintetico.FocusedRowHandle < 0)
                {
                    return;
                }

                // The busy indicator brackets only the load. It is cleared on both the error path
                // and the success path before the modal dialog opens.
                Trabalho.Iniciar();

                string sID;
                frmNacionalidade objFormulario;

                try
                {
                    sID = gridView_Sintetico.GetFocusedRowCellValue("nati_pkey").ToString();

                    objFormulario = new frmNacionalidade
                    {
                        ID = sID
                    };

                    // Filling the form happens before ShowDialog, so a load failure is reported
                    // and the dialog never opens.
                    objFormulario.Carregar();
                }
                catch (Exception ex)
                {
                    Trabalho.Descansar();

                    Erros.Processar_Erro(ex);

                    return;
                }

                Trabalho.Descansar();

                if (objFormulario.ShowDialog() == DialogResult.OK)
                {
                    // Passes the edited key so the same row is focused again after the reload.
                    Atualizar_Grid(sID);
                }
            }

            private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
            {
                // No ID is set and Carregar is not called, so the form opens with empty fields.
                var objFormulario = new frmNacionalidade();

                if (objFormulario.ShowDialog() == DialogResult.OK)
                {
                    Atualizar_Grid();
                }
            }

        #endregion
    }
}
