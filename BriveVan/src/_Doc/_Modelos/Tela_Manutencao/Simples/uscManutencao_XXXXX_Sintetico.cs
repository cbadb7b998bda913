/*
 * Shows a read-only grid filled from a stored procedure and keeps the host's ribbon buttons in
 * step with the grid's selection. The control's Load event and the filter container's refresh
 * request both call Atualizar_Grid. It runs the procedure on a background thread, binds the first
 * result table, restores the focused row by ID and then re-enables ribbon buttons. The host must
 * call Criar_Ribbon, which supplies the ribbon whose buttons are toggled, and Carregar, which does
 * the one-time grid setup. The grid's progress panel doubles as the busy flag that stops refreshes
 * from overlapping. The detail and new buttons open an edit form and refresh the grid when it
 * returns OK.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Resources;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan._Doc._Modelos.Tela_Manutencao.Simples
{
    /// <summary>
    /// Tela para as demandas de XXXXX simples.
    /// </summary>
    [ToolboxItem(false)]
    public partial class uscManutencao_XXXXX_Sintetico : UserControl
    {
        #region CONSTANTES

        // Id que identifica o grid dessa tela.
        private const string myGrid_Layout_ID = "";

        #endregion CONSTANTES

        #region VARIÁVEIS

        // Ribbon atual.
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

        // Indica que a tela já carregou os componentes toda vez que for exibida, somente na primeira vez, após a exibição.
        private bool myCarregado;

        #endregion VARIÁVEIS

        #region PROPRIEDADES

        /// <summary>
        /// Exibir um progresso de carregamento no grid. Por padrão, tem efeito de Aguardar 1 somente.
        /// Para utilizar com transparência pode se utilizar a propriedade CALTARIX_Trabalho_Iniciar_ProgressPanel(e) com alguma transparência.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get
            {
                // Busy state is not kept in a field; reading it asks the grid whether its progress
                // panel is currently running.
                return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                // True starts the panel and false stops it; Atualizar_Grid sets it around each
                // query.
                if (value)
                {
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                }
                else
                {
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }

        #endregion PROPRIEDADES

        /// <summary>
        /// Cria uma nova instância de <see cref="uscManutencao_XXXXX_Sintetico"/>.
        /// </summary>
        public uscManutencao_XXXXX_Sintetico()
        {
            InitializeComponent();

            // The grid is filled when the control is first loaded, independently of Carregar.
            Load += async (s, e) => await Atualizar_Grid();

            // Refresh requests from the filter panel take the same path with no ID, so the
            // currently focused row is kept where possible.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += async (s, e) => await Atualizar_Grid();
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => Limpar_Filtros();

            // A double-click reuses the detail button's handler; the null event args are fine
            // because that handler never reads them.
            gridView_Sintetico.DoubleClick += (s, ee) => ObjBotao_Detalhes_ItemClick(s, null);
            // Any change of focus, selection or column filter re-evaluates which ribbon buttons
            // are enabled.
            gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
        }

        #region INICIALIZAÇÃO

        /// <summary>
        /// Inicializa os componentes visuais.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Binds the options bar to this grid view, so its column, expand, export and print
            // buttons act on it.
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
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(caltarixMenu_Navegacao_Filtro_Container_Principal);
            // Saved layouts are looked up by the grid id constant together with the logged-in
            // user, so the constant must parse as a GUID.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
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

            // Runs after setup so the buttons match the initial selection; it does nothing if
            // Criar_Ribbon has not run yet.
            Gerenciar_Ribbon();
            Limpar_Filtros();
        }

        #endregion INICIALIZAÇÃO

        /// <summary>
        /// Carrega componentes da tela.
        /// </summary>
        public void Carregar()
        {
            // Setup runs only on the first call; later calls, such as selecting the menu item
            // again, skip it so grid options are not reapplied.
            if (myCarregado == false)
            {
                Inicializar_Componentes();
            }
            myCarregado = true;
        }

        /// <summary>
        /// Processo para atualizar o grid.
        /// </summary>
        private async Task Atualizar_Grid()
        {
            // An empty ID tells the overload to keep whichever row is focused now.
            await Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Processo para atualizar o grid.
        /// </summary>
        /// <param name="sID_Item_Selecionado">ID do item que deverá ficar selecionado no grid, caso exista nas linhas do mesmo.</param>
        private async Task Atualizar_Grid(string sID_Item_Selecionado)
        {
            // A refresh requested while another is running is dropped, not queued; pressing
            // refresh twice quickly runs the procedure once.
            if (CALTARIX_Trabalhando) return;

            Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_XXXXX_Sintetico_Atualizar_Grid");
            objSP.Adicionar_Parametro("@filtro", SqlDbType.VarChar, "xpto");

            // This is set before the await, so the check at the top sees it during the whole
            // query.
            CALTARIX_Trabalhando = true;
            try
            {
                // The query runs on the thread pool. Failures come back as a returned exception
                // rather than a thrown one and are passed to the same error handler.
                Exception e = await Task.Run(() => Carregar_Stored_Procedure(objSP));
                if (e == null)
                {
                    // Preservar a seleção atual, caso não venha algo.
                    if (sID_Item_Selecionado.IsNullOrWhiteSpace())
                    {
                        // A negative handle means no data row is focused, for example in an empty
                        // grid, so there is nothing to restore.
                        if (gridView_Sintetico.FocusedRowHandle >= 0)
                        {
                            try
                            {
                                // If the ID cell is missing or null, ToString throws and the catch
                                // falls back to restoring nothing.
                                sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("ID").ToString();
                            }
                            catch
                            {
                                sID_Item_Selecionado = string.Empty;
                            }
                        }
                    }

                    // Only the first table of the result set is bound, and it replaces the
                    // previous data source.
                    gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

                    // Se houver alguém para ficar selecionado após o carregamento do grid...
                    if (string.IsNullOrWhiteSpace(sID_Item_Selecionado) == false)
                    {
                        // Forces the new data to be loaded before RowCount and the cell values are
                        // read.
                        gridView_Sintetico.CheckLoaded();
                        for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                        {
                            // Matching ignores case because both sides are upper-cased, so "abc"
                            // matches "ABC"; the first match wins.
                            if (gridView_Sintetico.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                            {
                                gridView_Sintetico.FocusedRowHandle = i;
                                // Returning inside the try still runs the finally, so the ribbon
                                // update and busy reset also happen on this path.
                                return;
                            }
                        }
                    }
                }
                else
                {
                    Util.Erros.Processar_Erro(e);
                }
            }
            catch (Exception e)
            {
                Util.Erros.Processar_Erro(e);
            }
            finally
            {
                // Runs on success, failure and early return alike. The busy flag is cleared last,
                // so no new refresh can start until the buttons have been updated.
                Gerenciar_Ribbon();

                CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Processo para carregar a stored procedure, através de uma conexão, caso nela esteja definido que é valida.
        /// </summary>
        /// <param name="objSP">Stored procedura a ser carregada.</param>
        /// <returns>Se acontecer alguma coisa de errada no processamento da stored procedure, o retorno dessa função será preenchido com a exceção, caso contrário, o retorno será null.</returns>
        private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            // Declared outside the try so the finally can close the connection even when loading
            // fails after it opened.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                objConexao.Carregar_Stored_Procedure(objSP);

                return null;
            }
            catch (Exception e)
            {
                // The exception is returned instead of rethrown because this runs inside Task.Run;
                // the caller treats null as success.
                return e;
            }
            finally
            {
                // The connection is closed only if it is open; if the constructor threw,
                // objConexao stays null and nothing is closed.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Gerencia os itens do Ribbon baseado na seleção do grid.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Until Criar_Ribbon runs there is no ribbon, so grid events before that do nothing.
            if (ReferenceEquals(myRibbonControl, null)) return;

            try
            {
                // Detalhes needs at least one selected key and Qualquer exactly one; three
                // selected rows enable Detalhes and disable Qualquer, and zero rows disable both.
                List<string> arrLinhasSelecionadas = gridView_Sintetico.CALTARIX_Pegar_Chaves("campo_id");
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = (arrLinhasSelecionadas.Count > 0);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Qualquer").Enabled = (arrLinhasSelecionadas.Count == 1);
            }
            catch { }
        }

        /// <summary>
        /// Cria o Ribbon.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Stored so that later grid events can find these buttons by name.
            myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";

            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo().ItemClick += ObjBotao_Novo_ItemClick;
            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes().ItemClick += ObjBotao_Detalhes_ItemClick;

            // Gerenciar_Ribbon looks this button up by the name given here, so the two strings
            // must match.
            BarButtonItem objBotao_Qualquer = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Botão Qualquer", "barButtonItem_Qualquer", Icones_16.Atmos_1, Icones_32.Atmos_1);
            objBotao_Qualquer.ItemClick += ObjBotao_Qualquer_ItemClick;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            BarButtonItem objBotao_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            // Closes the whole hosting form, not just this control.
            objBotao_Fechar.ItemClick += (e, s) => ParentForm.Close();

            // Applies the enabled state to the new buttons straight away.
            Gerenciar_Ribbon();
        }

        // Clicar no Ribbon.
        private async void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With no focused row there is nothing to open; this covers a double-click on an empty
            // grid.
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            // The busy indicator covers only building and loading the edit form; the finally ends
            // it before the dialog is shown, and also on error.
            Util.Trabalho.Iniciar(true);
            frmXXXXX objFormEdicao;
            try
            {
                objFormEdicao = new frmXXXXX()
                {
                    ID = gridView_Sintetico.GetFocusedRowCellValue("campo_ID").ToString(),
                };
                objFormEdicao.Carregar();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                // On error the dialog is not shown, but the finally still ends the busy indicator.
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
            // The grid is refreshed only when the dialog returns OK, and the refresh keeps the
            // current row focused.
            if (objFormEdicao.ShowDialog() == DialogResult.OK)
            {
                await Atualizar_Grid();
            }
        }

        // Clicar no Ribbon.
        private async void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A new record form is opened with no ID set; the grid is refreshed only when it
            // returns OK.
            frmXXXXX objFormEdicao = new frmXXXXX();
            if (objFormEdicao.ShowDialog() == DialogResult.OK)
            {
                await Atualizar_Grid();
            }
        }
    }
}
