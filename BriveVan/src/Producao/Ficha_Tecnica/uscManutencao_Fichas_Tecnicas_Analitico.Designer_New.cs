/*
 * Shows a banded grid of parent products next to their component links, loads it from a stored
 * procedure off the UI thread, and offers ribbon actions on the rows. The host must call
 * Criar_Ribbon with a ribbon page first, because Gerenciar_Ribbon finds each button by the name
 * given there. After that, Carregar configures the view and loads the data on its first call only.
 * Focus, selection and filter changes on the view rerun Gerenciar_Ribbon, which enables actions by
 * how many parent keys the view reports. Delete and replace pass through an edit-permission check
 * cached per instance. Deletes run in one transaction and are followed by a grid refresh, and the
 * grid's progress panel doubles as the busy flag that keeps refreshes from overlapping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Extensions;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTreeList;
using CALTARIX;
using CALTARIX.Resources;
using CALTARIX.Winforms.Util;

using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXCadastroCRUD;

namespace BriveVan.Producao.Ficha_Tecnica
{
    /// <summary>
    /// Banded grid of parent products and their component links, with ribbon actions that act on
    /// the selected or focused rows.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Fichas_Tecnicas_Analitico: UserControl
    {
        /// <summary>
        /// Set only by Criar_Ribbon from the page's Ribbon and null before that. While it is null,
        /// Gerenciar_Ribbon's lookups end in its catch blocks and no button state changes.
        /// </summary>
        private RibbonControl myRibbonControl;

        /// <summary>
        /// Raised with the parent product key of the focused row when the user asks for its full
        /// structure.
        /// </summary>
        public event EventHandler<DetEstrutura_EvtArgs> CALTARIX_Detalhar_Estrutura;

        /// <summary>
        /// Busy flag backed by the grid's progress panel. Atualizar_Grid reads it to refuse a
        /// second refresh while one is running.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            // Reads straight from the grid's progress panel rather than a field, so the flag and
            // the visible panel cannot disagree.
            get
            {
                return gridControl_Consulta.CALTARIX_Trabalhando_ProgressPanel;
            }
            set
            {
                // True starts the panel and false stops it. The setter keeps no state of its own.
                if(value)
                    gridControl_Consulta.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Consulta.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }
        /// <summary>
        /// Caches a granted edit permission so the user is asked only once per control instance. A
        /// refusal is not cached, so the check runs again on the next attempt.
        /// </summary>
        private bool myDRTV_FT_ALTERAR_ESTRUTURA_Habilitada = false;

        //=====================================================
        // UserControl
        //=====================================================
        private bool myCarregado = false;

        /// <summary>
        /// Holds designer-created components such as svgImageCollection so that Dispose can release
        /// them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wires the refresh button and the view events but loads nothing. The first load waits for
        /// Carregar.
        /// </summary>
        public uscManutencao_Fichas_Tecnicas_Analitico()
        {
            InitializeComponent();

            // Uses the overload with no ID, so after a manual refresh the focused row is not
            // searched for and restored.
            simpleButton_Atualizar_Grid.Click += (s, e) => Atualizar_Grid();

            // Double-click reuses the structure handler. Passing null is fine because that handler
            // ignores its event args.
            bandedGridView_Consulta.DoubleClick += (s, ee) =>
            {
                ObjBotao_Detalhar_Estrutura_ItemClick(s, null);
            };

            //Eventos referente a RIBBON.
            bandedGridView_Consulta.FocusedRowChanged += (s, e) =>
            {
                // Each of the three view events recomputes every button state from scratch, so the
                // order in which they fire does not matter.
                Gerenciar_Ribbon();
            };
            bandedGridView_Consulta.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
            bandedGridView_Consulta.ColumnFilterChanged += (s, e)=>
            {
                // Filter changes rerun the check too, so button states follow whatever keys the
                // view reports after filtering.
                Gerenciar_Ribbon();
            };
        }

        private void Limpar_Filtros()
        {
        }
        /// <summary>
        /// Links the grid options panel to the view and applies the view layout. Runs only from the
        /// first Carregar.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //Criando referências de controle de grid para alguns componentes.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = bandedGridView_Consulta;

            //Controlando a exibição de alguns botões de grupo.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            // The panel's own mark and unmark buttons are hidden. Rows are chosen through the
            // checkbox selection turned on in the attribute set below.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            //GridViews.
            ExtGridView.GridView_Atributos objGridViewAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,

                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,

                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true,
            };
            // Applies every attribute above in a single call to the view extension. Checkbox
            // selection and focus-on-selection are what later give the row handles and keys that
            // the handlers read.
            bandedGridView_Consulta.CALTARIX_Ajustar_UI(objGridViewAtributos);

            //Gerenciando o RIBBON de toda essa usc.
            Gerenciar_Ribbon();

            //Limpando os filtros
            Limpar_Filtros();
        }

        /// <summary>
        /// The flag is set after the first pass whatever happens, so later calls do nothing.
        /// </summary>
        public void Carregar()
        {
            //Fazendo algumas inicializações apenas na primeira vez que for carregado.
            if (!myCarregado)
            {
                // Layout and ribbon state are set up before the first load, so the view options
                // are in place when rows arrive.
                Inicializar_Componentes();

                //Atualizando o Grid
                Atualizar_Grid();
            }
            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // An empty ID makes the overload skip its search for a row to re-focus.
            Atualizar_Grid(string.Empty);
        }
        /// <summary>
        /// async void, so all failures must be caught here. The stored procedure's exception is
        /// returned, not thrown, and is reported on the UI thread after the busy state ends.
        /// </summary>
        private async void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // Ignores the call while a refresh is already running, so clicks cannot overlap.
            if (CALTARIX_Trabalhando)
                return;

            // Set before any await, so a second call arriving while the query runs sees the busy
            // state and returns at once.
            CALTARIX_Trabalhando = true;
            // Both objects are built on the UI thread and captured by the task. objSP keeps the
            // result DataSet, which is read after the await.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Fichas_Tecnicas_Analitico_Atualizar_Grid");

            // The query runs off the UI thread. Grid binding waits until after the await, which
            // resumes on the UI thread.
            Exception objErro = await System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    // Fills objSP.Retorno_DataSet, which is read back on the UI thread once the
                    // task completes.
                    objConexao.Carregar_Stored_Procedure(objSP);
                    // Null tells the code after the await that the load succeeded.
                    return null;
                }
                catch (Exception ex)
                {
                    // Returning the exception instead of rethrowing keeps the task from faulting,
                    // so the await itself does not throw here.
                    return ex;
                }
                finally
                {
                    // Closes the connection on success and on failure.
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
                }
            });

            if (objErro == null)
            {
                // Binds the first table of the result set. On failure the previous data stays
                // bound.
                gridControl_Consulta.DataSource = objSP.Retorno_DataSet.Tables[0];

                // Restores focus to the row whose ID matches, ignoring case. An empty argument
                // leaves focus where the grid puts it.
                if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                {
                    // Uses i directly as a row handle from 0 to RowCount-1. For example, with
                    // three rows, argument "ab" and row 2 holding "AB", focus moves to handle 2
                    // and the loop stops.
                    for (int i = 0; i < bandedGridView_Consulta.RowCount; i++)
                    {
                        if (bandedGridView_Consulta.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                        {
                            bandedGridView_Consulta.FocusedRowHandle = i;
                            // Stops at the first match, so if IDs repeat, the earliest row gets
                            // focus.
                            break;
                        }
                    }
                }
            }

            // Refreshes the ribbon before the busy state ends and before any error dialog, so
            // buttons reflect the new rows.
            Gerenciar_Ribbon();
            CALTARIX_Trabalhando = false;

            // By this point the progress panel is already stopped, so the error dialog does not
            // appear over a busy indicator.
            if (objErro != null)
                Util.Erros.Processar_Erro(objErro);
        }

        /// <summary>
        /// Returns true once permission "DRTV_FT_ALTERAR_ESTRUTURA" has been granted in this
        /// instance. Otherwise it validates again, which may prompt the user.
        /// </summary>
        private bool _Verificar_Direitos_Alteracao_Ficha_Tecnica()
        {
            // Only an earlier grant skips the check. A false result from Validar leaves the flag
            // false, so the next call validates again.
            if (!myDRTV_FT_ALTERAR_ESTRUTURA_Habilitada)
            {
                //Tempo não limitado (não necessitando de permissão adicional)
                string sMsg = "Modo de Edição habilitado na Tela de Ficha Técnica - Listagem de Estruturas Analítico";
                // Builds a restriction list with the single edit-permission entry, which Validar
                // checks.
                BriveVan._Util.Seguranca.clsRestricoes clsRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
                clsRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_FT_ALTERAR_ESTRUTURA");
                // GetCurrentMethod here returns this helper's own name, so the location passed
                // along names this method, not the button handler that called it.
                myDRTV_FT_ALTERAR_ESTRUTURA_Habilitada = clsRestricoes.Validar(string.Empty, string.Empty, $"{GetType().FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()", sMsg);
            }
            return myDRTV_FT_ALTERAR_ESTRUTURA_Habilitada;
        }

        //Gerenciando os botões que estão habilitadas no RIBBON.
        private void Gerenciar_Ribbon()
        {
            // Any exception in this block, such as a null ribbon before Criar_Ribbon or a lookup
            // that returns null, sends control to the catch.
            try
            {
                // Actions on a single record need exactly one parent key. Bulk actions need at
                // least one.
                List<string> lPai_Prod_Pkeys = bandedGridView_Consulta.CALTARIX_Pegar_Chaves("Pai_prod_pkey");

                // Worked cases: one key enables details, structure, replace and delete. Three keys
                // enable only replace and delete. Zero keys disable all five buttons.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes_Pai").Enabled = lPai_Prod_Pkeys.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes_Filho").Enabled = lPai_Prod_Pkeys.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar_Estrutura").Enabled = lPai_Prod_Pkeys.Count == 1;
                // Kept in a variable and null-checked, unlike the others, so a ribbon without this
                // button does not fall into the catch and disable every action.
                var objBotao_Substituir = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Substituir_Filho");
                if (objBotao_Substituir != null)
                    objBotao_Substituir.Enabled = lPai_Prod_Pkeys.Count >= 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = lPai_Prod_Pkeys.Count >= 1;
            }
            catch
            {
                //Desmarcando qualquer botão ao agir qualquer exceção (normalmente por quando um RIBBON não existe).
                try
                {
                    // A throw here ends the fallback at that line and is swallowed by the inner
                    // catch, so Gerenciar_Ribbon itself never throws.
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes_Pai").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes_Filho").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar_Estrutura").Enabled = false;
                    var objBotao_Substituir = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Substituir_Filho");
                    if (objBotao_Substituir != null)
                        objBotao_Substituir.Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = false;
                }
                catch { }
            }
        }

        /// <summary>
        /// Must run before Gerenciar_Ribbon can find the buttons. Each button is looked up later by
        /// the name given here.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Stored so every later name lookup searches the ribbon this page belongs to.
            myRibbonControl = objRibbonPage.Ribbon;

            // - Pai
            RibbonPageGroup objGrupo01 = objRibbonPage.CALTARIX_Criar_Grupo(Idiomas.Mensagens_Telas.uscManutencao_Fichas_Tecnicas_Analitico_MSG01, "ribbonPageGroup_Pai");
            objGrupo01.Tag = "##";

            // The item names passed here must match the strings Gerenciar_Ribbon looks up exactly,
            // or the enable logic ends in its catch.
            DevExpress.XtraBars.BarButtonItem objBotao01 = objGrupo01.CALTARIX_Criar_Botao(Idiomas.Mensagens_Telas.uscManutencao_Fichas_Tecnicas_Analitico_MSG03,
                                              "barButtonItem_Detalhes_Pai",
                                              Icones_16.Detalhar,
                                              Icones_32.Detalhar);
            objBotao01.ItemClick += ObjBotao_Detalhes_Pai_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBotao10 = objGrupo01.CALTARIX_Criar_Botao(Idiomas.Mensagens_Telas.uscManutencao_Fichas_Tecnicas_Analitico_MSG04,
                                              "barButtonItem_Detalhar_Estrutura",
                                              Icones_16.Estrutura_1,
                                              Icones_32.Estrutura_1);
            objBotao10.ItemClick += ObjBotao_Detalhar_Estrutura_ItemClick;

            // - Filho
            RibbonPageGroup objGrupo02 = objRibbonPage.CALTARIX_Criar_Grupo(Idiomas.Mensagens_Telas.uscManutencao_Fichas_Tecnicas_Analitico_MSG02, "ribbonPageGroup_Filho");
            objGrupo02.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao03 = objGrupo02.CALTARIX_Criar_Botao(Idiomas.Mensagens_Telas.uscManutencao_Fichas_Tecnicas_Analitico_MSG05,
                                              "barButtonItem_Detalhes_Filho",
                                              Icones_16.Detalhar,
                                              Icones_32.Detalhar);
            objBotao03.ItemClick += ObjBotao_Detalhes_Filho_ItemClick;

            // Built by a shared helper, so the caption, name and icons come from that helper, not
            // from this method.
            DevExpress.XtraBars.BarButtonItem objBotao05 = objGrupo02.CALTARIX_Criar_Botao_Excluir();
            // Connected to the transactional delete of all selected links.
            objBotao05.ItemClick += ObjBotao_Excluir_Filho_ItemClick;

            // - Fechar
            RibbonPageGroup objGrupo03 = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo03.Tag = "##";
            // The close handler below uses ParentForm, so it acts on whichever form hosts this
            // control.
            DevExpress.XtraBars.BarButtonItem objBotao06 = objGrupo03.CALTARIX_Criar_Botao_Fechar();
            // Closes the hosting form, not just this control.
            objBotao06.ItemClick += (e, s) => ParentForm.Close();
        }

        /// <summary>
        /// Deletes every selected component link in one transaction, so either all links go or none
        /// do. Permission is checked before the confirmation prompt, so a denied user is never
        /// asked to confirm.
        /// </summary>
        private void ObjBotao_Excluir_Filho_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //Verificando se o usuario possui o direito de acesso para essa função.
            if (!_Verificar_Direitos_Alteracao_Ficha_Tecnica())
                return;

            //Perguntando se o usuário realmente deseja excluir os itens.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No)
                return;

            // An empty selection ends here after the prompt, without opening a connection.
            List<int> lRowHandles = bandedGridView_Consulta.CALTARIX_Pegar_RowHandles(false);
            if (lRowHandles.Count == 0)
                return;

            // Starts the control's busy indicator. Each path below ends it: on commit before the
            // refresh, and in the catch before the error is reported.
            this.CALTARIX_Trabalho_Iniciar();
            ConexaoSqlClient objConexao = null;
            try
            {
                // Created inside the try, so if the constructor fails, objConexao is still null
                // when the catch runs.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Every delete in the loop shares this one transaction through objConexao.
                objConexao.Transacao_Begin();

                // Row handles are captured before any delete. The grid is only refreshed after
                // commit, so the handles stay valid inside the loop.
                foreach (int lRowHandle in lRowHandles)
                {
                    // The three keys are read from the row as strings. prmi_prmo_fkey is passed as
                    // the third key.
                    string sFilho_Prod_PKey = bandedGridView_Consulta.GetRowCellValue(lRowHandle, "Filho_prod_pkey").ToString();
                    string sPai_Prod_PKey = bandedGridView_Consulta.GetRowCellValue(lRowHandle, "Pai_prod_pkey").ToString();
                    string sPrmo_PKey = bandedGridView_Consulta.GetRowCellValue(lRowHandle, "prmi_prmo_fkey").ToString();

                    // The reason text is a fixed literal sent with each row's keys.
                    Exception objErro = BriveVan.Negocios.Producao.Estrutura.Estrutura.Excluir_Item_Ficha_Tecnica(objConexao, sFilho_Prod_PKey, sPai_Prod_PKey, sPrmo_PKey, "Via Tela de Ficha Técnica");
                    // The business call returns its error. Rethrowing sends it to the catch, which
                    // rolls back the links already deleted in this loop.
                    if (objErro != null)
                        throw objErro;
                }
                // Reached only after every row's delete returned no error, so the whole batch
                // commits together.
                objConexao.Transacao_Commit(false);
                objConexao.Fechar();

                // The busy state ends before the refresh, which shows its own progress panel.
                this.CALTARIX_Trabalho_Descansar();
                // Refreshes without a row ID, so no attempt is made to re-focus a row that was
                // just deleted.
                Atualizar_Grid();
            }
            catch (Exception ex)
            {
                // The connection may be null or not yet in a transaction if its constructor or
                // Transacao_Begin failed, so rollback is attempted only when a transaction is
                // open.
                if (objConexao != null && objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();

                this.CALTARIX_Trabalho_Descansar();
                // Reported after rollback and after the busy state ends, so the dialog appears
                // over a settled control.
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Copies each selected link's parent and child product fields, quantity and link keys into
        /// items for the replace dialog. Unlike delete, it asks for no confirmation and opens no
        /// connection here, and the grid reloads only if the dialog returns OK.
        /// </summary>
        private void ObjBotao_Substituir_Filho_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //Verificando se o usuario possui o direito de acesso para essa função.
            if (!_Verificar_Direitos_Alteracao_Ficha_Tecnica())
                return;

            // Uses the same selection call as delete. An empty selection ends here with no
            // message.
            List<int> lRowHandles = bandedGridView_Consulta.CALTARIX_Pegar_RowHandles(false);
            if (lRowHandles.Count == 0)
                return;

            frmFicha_Tecnica_Substituir_Filho objForm = new frmFicha_Tecnica_Substituir_Filho();

            // Builds one item per selected handle, in the order the handles were returned.
            for (int i = 0; i < lRowHandles.Count; i++)
            {
                frmFicha_Tecnica_Substituir_Filho.Item objItem = new frmFicha_Tecnica_Substituir_Filho.Item();
                objItem.Filho_Prod_Pkey = bandedGridView_Consulta.GetRowCellValue(lRowHandles[i], "Filho_prod_pkey").ToString();
                objItem.Filho_Codigo = bandedGridView_Consulta.GetRowCellValue(lRowHandles[i], "Filho_prod_bar__code").ToString();
                objItem.Filho_Descricao = bandedGridView_Consulta.GetRowCellValue(lRowHandles[i], "Filho_prod_desc").ToString();
                objItem.Filho_UN = bandedGridView_Consulta.GetRowCellValue(lRowHandles[i], "Filho_prod_unit").ToString();
                objItem.Pai_Prod_Pkey = bandedGridView_Consulta.GetRowCellValue(lRowHandles[i], "Pai_prod_pkey").ToString();
                objItem.Pai_Codigo = bandedGridView_Consulta.GetRowCellValue(lRowHandles[i], "Pai_prod_bar__code").ToString();
                objItem.Pai_Descricao = bandedGridView_Consulta.GetRowCellValue(lRowHandles[i], "Pai_prod_desc").ToString();
                objItem.Pai_UN = bandedGridView_Consulta.GetRowCellValue(lRowHandles[i], "Pai_prod_unit").ToString();
                // Quantity is the only value converted to a number. Every other field is kept as
                // the string from ToString.
                objItem.Qtde_Ligacao = Convert.ToDecimal(bandedGridView_Consulta.GetRowCellValue(lRowHandles[i], "prmi_qty"));
                objItem.Prmi_Pkey = bandedGridView_Consulta.GetRowCellValue(lRowHandles[i], "prmi_pkey").ToString();
                objItem.Prmo_Pkey = bandedGridView_Consulta.GetRowCellValue(lRowHandles[i], "prmi_prmo_fkey").ToString();
                objForm.Adicionar_Item(objItem);
            }
            // Cancel leaves the grid as it was. OK reloads it without restoring focus.
            if (objForm.ShowDialog() == DialogResult.OK)
                Atualizar_Grid();
        }

        /// <summary>
        /// Needs no permission and changes nothing here. It only passes the parent key to whoever
        /// subscribes to CALTARIX_Detalhar_Estrutura.
        /// </summary>
        private void ObjBotao_Detalhar_Estrutura_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, for example an empty grid or a group
            // row.
            if (bandedGridView_Consulta.FocusedRowHandle < 0)
                return;

            // Reads the focused row, not the checked selection, so when several rows are checked,
            // the focused one decides the key.
            string sRowCell_Pai = bandedGridView_Consulta.GetFocusedRowCellValue("Pai_prod_pkey").ToString();

            // The null-conditional call skips raising the event when no handler is attached.
            CALTARIX_Detalhar_Estrutura?.Invoke(this, new DetEstrutura_EvtArgs { ID = sRowCell_Pai });
        }

        private void ObjBotao_Detalhes_Pai_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bandedGridView_Consulta.FocusedRowHandle < 0)
                return;

            // The busy indicator covers only the record load. It is cleared before ShowDialog so
            // it does not stay on while the modal form is open.
            Util.Trabalho.Iniciar(true);

            // The parent key decides which product record the form opens.
            string sRowCell_Pai = bandedGridView_Consulta.GetFocusedRowCellValue("Pai_prod_pkey").ToString();

            Cadastros.Produto.frmCad_Produto objForm = new BriveVan.Cadastros.Produto.frmCad_Produto();
            // Loads the record with eBotao.Nenhum before the dialog is shown, while the busy
            // indicator is still on.
            objForm.Carregar(sRowCell_Pai, CALTARIXCadastroCRUD.eBotao.Nenhum);

            Util.Trabalho.Descansar();
            // Modal. The grid is not refreshed after the form closes, so edits made there show
            // only after the next refresh.
            objForm.ShowDialog();
        }
        /// <summary>
        /// Same flow as the parent details handler, but reads the child key from the focused row.
        /// </summary>
        private void ObjBotao_Detalhes_Filho_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bandedGridView_Consulta.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            // Uses the child key, so the product form opens on the component, not the parent.
            string sRowCell_Pai = bandedGridView_Consulta.GetFocusedRowCellValue("Filho_prod_pkey").ToString();

            Cadastros.Produto.frmCad_Produto objForm = new BriveVan.Cadastros.Produto.frmCad_Produto();
            // The record loads before ShowDialog, and the busy indicator is cleared just before
            // the modal form opens.
            objForm.Carregar(sRowCell_Pai, CALTARIXCadastroCRUD.eBotao.Nenhum);

            Util.Trabalho.Descansar();
            objForm.ShowDialog();
        }

        //=====================================================
        // UserControl
        //=====================================================
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always reached, so the base UserControl cleanup runs whether or not components
            // existed.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Fichas_Tecnicas_Analitico));
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView_Consulta = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn12 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn7 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn8 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn9 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn10 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn11 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn13 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn14 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn15 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.simpleButton_Atualizar_Grid = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.simpleButton_Atualizar_Grid);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            resources.ApplyResources(this.panelControl_Opcoes_Grid, "panelControl_Opcoes_Grid");
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            resources.ApplyResources(this.caltarixOpcoesGridView_Principal, "caltarixOpcoesGridView_Principal");
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            // 
            // gridControl_Consulta
            // 
            resources.ApplyResources(this.gridControl_Consulta, "gridControl_Consulta");
            this.gridControl_Consulta.MainView = this.bandedGridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView_Consulta});
            // 
            // bandedGridView_Consulta
            // 
            this.bandedGridView_Consulta.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.bandedGridView_Consulta.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridView_Consulta.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2});
            this.bandedGridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bandedGridColumn1,
            this.bandedGridColumn2,
            this.bandedGridColumn3,
            this.bandedGridColumn4,
            this.bandedGridColumn5,
            this.bandedGridColumn6,
            this.bandedGridColumn7,
            this.bandedGridColumn8,
            this.bandedGridColumn9,
            this.bandedGridColumn10,
            this.bandedGridColumn11,
            this.bandedGridColumn12,
            this.bandedGridColumn13,
            this.bandedGridColumn14,
            this.bandedGridColumn15});
            this.bandedGridView_Consulta.GridControl = this.gridControl_Consulta;
            this.bandedGridView_Consulta.Name = "bandedGridView_Consulta";
            this.bandedGridView_Consulta.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView_Consulta.OptionsView.ShowFooter = true;
            // 
            // gridBand1
            // 
            resources.ApplyResources(this.gridBand1, "gridBand1");
            this.gridBand1.Columns.Add(this.bandedGridColumn1);
            this.gridBand1.Columns.Add(this.bandedGridColumn2);
            this.gridBand1.Columns.Add(this.bandedGridColumn3);
            this.gridBand1.Columns.Add(this.bandedGridColumn4);
            this.gridBand1.Columns.Add(this.bandedGridColumn5);
            this.gridBand1.Columns.Add(this.bandedGridColumn12);
            this.gridBand1.VisibleIndex = 0;
            // 
            // bandedGridColumn1
            // 
            resources.ApplyResources(this.bandedGridColumn1, "bandedGridColumn1");
            this.bandedGridColumn1.FieldName = "Pai_Situacao";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)(resources.GetObject("bandedGridColumn1.Summary")), resources.GetString("bandedGridColumn1.Summary1"), resources.GetString("bandedGridColumn1.Summary2"))});
            // 
            // bandedGridColumn2
            // 
            resources.ApplyResources(this.bandedGridColumn2, "bandedGridColumn2");
            this.bandedGridColumn2.FieldName = "Pai_tipr_desc";
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            // 
            // bandedGridColumn3
            // 
            resources.ApplyResources(this.bandedGridColumn3, "bandedGridColumn3");
            this.bandedGridColumn3.FieldName = "Pai_prod_bar__code";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            // 
            // bandedGridColumn4
            // 
            resources.ApplyResources(this.bandedGridColumn4, "bandedGridColumn4");
            this.bandedGridColumn4.FieldName = "Pai_prod_desc";
            this.bandedGridColumn4.Name = "bandedGridColumn4";
            // 
            // bandedGridColumn5
            // 
            this.bandedGridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.bandedGridColumn5, "bandedGridColumn5");
            this.bandedGridColumn5.FieldName = "Pai_prod_unit";
            this.bandedGridColumn5.Name = "bandedGridColumn5";
            this.bandedGridColumn5.OptionsColumn.FixedWidth = true;
            // 
            // bandedGridColumn12
            // 
            resources.ApplyResources(this.bandedGridColumn12, "bandedGridColumn12");
            this.bandedGridColumn12.FieldName = "Pai_prod_pkey";
            this.bandedGridColumn12.Name = "bandedGridColumn12";
            // 
            // gridBand2
            // 
            resources.ApplyResources(this.gridBand2, "gridBand2");
            this.gridBand2.Columns.Add(this.bandedGridColumn6);
            this.gridBand2.Columns.Add(this.bandedGridColumn7);
            this.gridBand2.Columns.Add(this.bandedGridColumn8);
            this.gridBand2.Columns.Add(this.bandedGridColumn9);
            this.gridBand2.Columns.Add(this.bandedGridColumn10);
            this.gridBand2.Columns.Add(this.bandedGridColumn11);
            this.gridBand2.Columns.Add(this.bandedGridColumn13);
            this.gridBand2.VisibleIndex = 1;
            // 
            // bandedGridColumn6
            // 
            resources.ApplyResources(this.bandedGridColumn6, "bandedGridColumn6");
            this.bandedGridColumn6.FieldName = "Filho_Situacao";
            this.bandedGridColumn6.Name = "bandedGridColumn6";
            // 
            // bandedGridColumn7
            // 
            resources.ApplyResources(this.bandedGridColumn7, "bandedGridColumn7");
            this.bandedGridColumn7.FieldName = "Filho_tipr_desc";
            this.bandedGridColumn7.Name = "bandedGridColumn7";
            // 
            // bandedGridColumn8
            // 
            resources.ApplyResources(this.bandedGridColumn8, "bandedGridColumn8");
            this.bandedGridColumn8.FieldName = "Filho_prod_bar__code";
            this.bandedGridColumn8.Name = "bandedGridColumn8";
            // 
            // bandedGridColumn9
            // 
            resources.ApplyResources(this.bandedGridColumn9, "bandedGridColumn9");
            this.bandedGridColumn9.FieldName = "Filho_prod_desc";
            this.bandedGridColumn9.Name = "bandedGridColumn9";
            // 
            // bandedGridColumn10
            // 
            this.bandedGridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.bandedGridColumn10, "bandedGridColumn10");
            this.bandedGridColumn10.FieldName = "Filho_prod_unit";
            this.bandedGridColumn10.Name = "bandedGridColumn10";
            this.bandedGridColumn10.OptionsColumn.FixedWidth = true;
            // 
            // bandedGridColumn11
            // 
            this.bandedGridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.bandedGridColumn11, "bandedGridColumn11");
            this.bandedGridColumn11.FieldName = "prmi_qty";
            this.bandedGridColumn11.Name = "bandedGridColumn11";
            this.bandedGridColumn11.OptionsColumn.FixedWidth = true;
            // 
            // bandedGridColumn13
            // 
            resources.ApplyResources(this.bandedGridColumn13, "bandedGridColumn13");
            this.bandedGridColumn13.FieldName = "Filho_prod_pkey";
            this.bandedGridColumn13.Name = "bandedGridColumn13";
            // 
            // bandedGridColumn14
            // 
            resources.ApplyResources(this.bandedGridColumn14, "bandedGridColumn14");
            this.bandedGridColumn14.FieldName = "prmi_prmo_fkey";
            this.bandedGridColumn14.Name = "bandedGridColumn14";
            // 
            // bandedGridColumn15
            // 
            resources.ApplyResources(this.bandedGridColumn15, "bandedGridColumn15");
            this.bandedGridColumn15.FieldName = "prmi_pkey";
            this.bandedGridColumn15.Name = "bandedGridColumn15";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("replace", "image://svgimages/format/replace.svg");
            // 
            // simpleButton_Atualizar_Grid
            // 
            resources.ApplyResources(this.simpleButton_Atualizar_Grid, "simpleButton_Atualizar_Grid");
            this.simpleButton_Atualizar_Grid.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.simpleButton_Atualizar_Grid.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar_Grid.ImageOptions.SvgImage")));
            this.simpleButton_Atualizar_Grid.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Atualizar_Grid.Name = "simpleButton_Atualizar_Grid";
            // 
            // uscManutencao_Fichas_Tecnicas_Analitico
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Fichas_Tecnicas_Analitico";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Created and configured in InitializeComponent. The panel holds the grid options control
        /// and the refresh button, and the grid fills the remaining space.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        /// <summary>
        /// The view every handler reads rows and keys from. Its field names, such as Pai_prod_pkey,
        /// Filho_prod_pkey and prmi_qty, are the columns expected in the first table the stored
        /// procedure returns.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView_Consulta;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn13;
        /// <summary>
        /// The first band groups the parent product columns, and the second groups the child
        /// product columns plus the link quantity.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        /// <summary>
        /// Columns 14 and 15 carry prmi_prmo_fkey and prmi_pkey, which delete and replace read.
        /// They are registered on the view but added to neither band.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn14;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn15;
        /// <summary>
        /// Placed inside the options panel. Its click is wired in the constructor to the refresh
        /// that keeps no focus.
        /// </summary>
        private SimpleButton simpleButton_Atualizar_Grid;
    }
}
