/*
 * Shows the attributes of one product generator, chosen by the ID given to the constructor,
 * together with that generator's code and description formulas, and lets the user edit them. The
 * Load event fills the grid through a stored procedure run on a worker thread. Carregar, called by
 * the host, sets the grid options and reads the generator header once. Criar_Ribbon must be called
 * to hand over the ribbon, because Gerenciar_Ribbon does nothing until myRibbonControl is set.
 * Ribbon buttons and the grid double-click open modal forms for the focused attribute and reload
 * the grid afterwards, keeping the focus where they can. Formula edits and attribute deletion
 * check a permission first, then write the change and an audit event in one database transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Extensions;

namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
    /// <summary>
    /// ToolboxItem(false) keeps this control out of the designer toolbox; it is built in code with
    /// a generator ID, not dropped onto a form.
    /// </summary>
    [ToolboxItem(false)]
    public class uscGerador_Configurador_Atributos : UserControl
    {
        //
        //
        //
        #region Variáveis

        //
        private int myGerad_ID;
        /// <summary>
        /// Ribbon handed in by Criar_Ribbon; while it is null Gerenciar_Ribbon returns at once, so
        /// button states are only managed after that call.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Becomes true after the first Carregar call, so Inicializar_Componentes, which opens a
        /// connection and reads the generator, runs only once per control instance.
        /// </summary>
        private bool myCarregado;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        /// <summary>
        /// Grid toolbar tied to gridView_Sintetico in Inicializar_Componentes; before that it
        /// controls no view.
        /// </summary>
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        /// <summary>
        /// One row per attribute; the hidden columns gratr_id and gratr_tipo_valor are read by code
        /// to pick the attribute to open and to enable ribbon buttons.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        /// <summary>
        /// Made read-only on load; its text changes only through the Editar button next to it,
        /// after Salvar_Formula succeeds.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Formula_Codigo;
        private DevExpress.XtraEditors.TextEdit textEdit_Formula_Descricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Desc_Editar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cod_Editar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Comercial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha_A_Parte;
        /// <summary>
        /// Images are fetched by key in Criar_Ribbon, so every key used there must have been added
        /// to this collection in InitializeComponent.
        /// </summary>
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private IContainer components;

        //
        /// <summary>
        /// Guarda se a unidade de trabalho já está sendo utilizada
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            // Reads the busy state straight from the grid's progress panel, so the flag has no
            // backing field and reflects whatever started or stopped that panel.
            get
            {
                return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                // True shows the grid's progress panel and false hides it; Atualizar_Grid sets it
                // true before querying and false in its finally block.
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

        #endregion

        //
        //
        //
        //
        //
        //
        #region Construtor da Classe

        //
        /// <summary>
        /// Construtor da classe
        /// </summary>
        public uscGerador_Configurador_Atributos(int gerador_ID)
        {

            //
            myGerad_ID = gerador_ID;

            //
            //
            InitializeComponent();

            //
            //
            Load += async (s, e) =>
            {
                // The first fill of the grid happens on Load; Atualizar_Grid catches its own
                // exceptions, so nothing escapes this async event handler.
                await Atualizar_Grid();
            };
            //
            gridView_Sintetico.DoubleClick += (s, ee) =>
            {
                // Double-click reuses the Detalhes handler and passes null event args, which that
                // handler never reads.
                ObjBotao_Detalhes_ItemClick(s, null);
            };
            //
            this.gridView_Sintetico.FocusedRowChanged += (s, e) =>
            {
                // Focus, selection and filter changes all re-evaluate which ribbon buttons apply
                // to the current row or rows.
                Gerenciar_Ribbon();
            };
            //
            this.gridView_Sintetico.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
            //
            this.gridView_Sintetico.ColumnFilterChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
            //
            this.simpleButton_Cod_Editar.Click += SimpleButton_Cod_Editar_Click;
            //
            this.simpleButton_Desc_Editar.Click += SimpleButton_Desc_Editar_Click;
        }

        //
        /// <summary>
        /// Inicializa componentes do layout da tela
        /// </summary>
        private void Inicializar_Componentes()
        {

            //
            // GRID
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            // The toolbar shows the column chooser, expand, collapse, export and print buttons; it
            // hides mark, unmark, edit and process.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            //
            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            });

            //
            // CARREGAR DADOS DO GERADOR 
            //
            CALTARIX.ConexaoSqlClient objConexao = null;
            // A failure while reading the generator is reported through the error component and
            // leaves the formula boxes and caption unfilled; the grid setup above has already run
            // by then.
            try
            {

                //
                // CHECAR PARÂMETROS E ESTADO
                //
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                //
                // CARREGAR DADOS
                //
                BriveVan.Objetos.Gerador.clsGerador_Produto objGerador = new Objetos.Gerador.clsGerador_Produto(Util.Sessao.Sessao_Atual, objConexao);
                // The generator is looked up by the ID passed to the constructor; Carregar fills
                // the properties read below.
                objGerador.ID = myGerad_ID;
                objGerador.Carregar();


                //
                // EXIBIR DADOS DO GERADOR
                //
                textEdit_Formula_Codigo.Text = objGerador.Formula_Codigo;
                // Both formula boxes are read-only, so a formula can only change through its
                // Editar button, which checks a permission and saves through Salvar_Formula.
                textEdit_Formula_Codigo.ReadOnly = true;
                textEdit_Formula_Descricao.Text = objGerador.Formula_Descricao;
                textEdit_Formula_Descricao.ReadOnly = true;
                //
                gridView_Sintetico.ViewCaption = string.Format("Atributos do Gerador: {0} - {1}", objGerador.ID, objGerador.Nome);

            }
            catch (Exception ex)
            {
                // Errors are shown with this control as owner rather than thrown to the host
                // calling Carregar.
                new BriveVan.Componentes.CALTARIXErro.caltarixErro().CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                //
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    // The connection is closed only if it reached the open state; if its
                    // constructor failed, objConexao is still null and this is skipped.
                    objConexao.Fechar();
                }
            }

            //
            Gerenciar_Ribbon();
        }

        #endregion

        //
        //
        //
        //
        //
        //
        #region Métodos

        //
        /// <summary>
        /// Carrega os dados do controle, após este ser completamente inicializado
        /// </summary>
        public void Carregar()
        {
            //
            if (!myCarregado)
            {
                // Runs the one-time setup on the first call only; later calls just leave
                // myCarregado true.
                Inicializar_Componentes();
            }

            //
            myCarregado = true;
        }

        #endregion

        //
        //
        //
        //
        //
        //
        #region Métodos Atualizar Grid

        //
        /// <summary>
        /// Atualiza o Grid
        /// </summary>
        private async System.Threading.Tasks.Task Atualizar_Grid()
        {
            // Overload with no key to restore: the called method then falls back to the row
            // focused before the reload.
            await Atualizar_Grid(string.Empty);
        }
        /// <summary>
        /// Reloads the attribute grid for myGerad_ID and tries to keep the same row focused. If
        /// sID_Item_Selecionado is blank and a row is focused, that row's "ID" cell becomes the
        /// key; after the new table is bound, the first row whose "ID" matches it, ignoring letter
        /// case, gets focus. For example the key "a7" refocuses a row whose ID reads "A7". Errors
        /// are reported, never thrown.
        /// </summary>
        private async System.Threading.Tasks.Task Atualizar_Grid(string sID_Item_Selecionado)
        {
            // A PASSAGEM DESTA VALIDAÇÃO É OBRIGATÓRIA
            if (CALTARIX_Trabalhando)
            {
                // Reentrancy guard: while a refresh is in progress (progress panel up), another
                // call returns without querying, so overlapping awaits from quick clicks cannot
                // bind two results.
                return;
            }


            //
            // CRIAR PARÂMETROS
            //
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscGerador_Configurador_Atributos_Atualizar_Grid");
            // The procedure receives only the generator ID, so what it returns depends on that ID
            // alone.
            objSP.Adicionar_Parametro("@gerad_id",
                                      SqlDbType.Int,
                                      myGerad_ID,
                                      false);

            // Set just before the try, so the finally block always clears it, including when the
            // early return inside the loop below is taken.
            CALTARIX_Trabalhando = true;
            try
            {
                //
                // EXECUTAR A PROCEDURE
                //
                Exception erro = await System.Threading.Tasks.Task.Run(() =>
                {
                    // The query runs on a thread-pool thread and hands back its exception as a
                    // value instead of throwing; the grid is touched only after the await, which
                    // resumes on the UI thread.
                    return this.Carregar_Stored_Procedure(objSP);
                });

                //
                //
                if (erro == null)
                {
                    //
                    ////
                    if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Sintetico.FocusedRowHandle >= 0)
                    {
                        // Reading the key can throw, for instance when the cell is null and
                        // ToString is called on it; any failure here just means no row is
                        // refocused.
                        try
                        {
                            sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("ID").ToString();
                        }
                        catch
                        {
                            sID_Item_Selecionado = string.Empty;
                        }
                    }

                    //
                    // CARREGAR O GRID
                    //
                    gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

                    //
                    //
                    if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                    {
                        // Linear scan by row handle over the rows now in the view; with zero rows
                        // nothing gets focus.
                        for (int r = 0; r < gridView_Sintetico.RowCount; r++)
                        {
                            // Both sides are upper-cased, so IDs that differ only in letter case
                            // count as equal.
                            if (gridView_Sintetico.GetRowCellValue(r, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                            {
                                gridView_Sintetico.FocusedRowHandle = r;
                                // Returning here still runs the finally block, so the ribbon is
                                // refreshed and the busy flag cleared.
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // A failure in the procedure call arrives as the returned exception and is
                    // reported here; the grid keeps its previous data source.
                    Util.Erros.Processar_Erro(erro);
                }
            }
            catch (Exception ex)
            {
                // Catches failures on the UI side, such as the returned DataSet having no table at
                // index zero.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                //
                // GERENCIAR O RIBBON
                //
                Gerenciar_Ribbon();

                //
                // DESTRAVAR A CLASSE DO PROCESSO ATUAL
                //
                CALTARIX_Trabalhando = false;
            }
        }

        //
        /// <summary>
        /// Carrega uma stored procedure
        /// </summary>
        private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            //
            // CRIA A CONEXÃO
            //
            CALTARIX.ConexaoSqlClient objConexao = null;
            // Opens its own connection so it can run off the UI thread without sharing one with
            // other methods; the rows are left in objSP and read later through Retorno_DataSet.
            try
            {
                //
                // CONECTA
                //
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP);

                //
                //
                return null;
            }
            catch (Exception ex)
            {
                //
                return ex;
            }
            finally
            {
                //
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    // Closed here whether the call succeeded or failed, provided the connection
                    // had opened.
                    objConexao.Fechar();
                }
            }
        }

        #endregion

        //
        //
        //
        //
        //
        //
        #region Editar Fórmula

        //
        //
        //
        private void SimpleButton_Cod_Editar_Click(object sender, EventArgs e)
        {
            // Requires the permission to edit the code formula; Validar receives this method's
            // full name built by reflection, and a false result ends the handler with no change.
            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_ALTERAR_FORMULA_CODIGO");
            //
            if (!objRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "", null)) { return; }

            //
            string texto = textEdit_Formula_Codigo.Text;
            // The dialog edits a copy of the current text through ref; if it returns false,
            // neither the database nor the box changes. Its help text lists the attribute aliases
            // in the grid at this moment.
            if (!new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios().CALTARIX_Exibir_Janela_TextEdit("Fórmula para Formação de Código", Montar_Instrucoes_Formula(), false, ref texto, false))
            {
                return;
            }
            //
            if (!Salvar_Formula(true, texto))
            {
                // The box is updated only after the save succeeded, so on failure it keeps showing
                // the formula that was loaded or last saved.
                return;
            }
            //
            textEdit_Formula_Codigo.Text = texto;
        }

        //
        private void SimpleButton_Desc_Editar_Click(object sender, EventArgs e)
        {
            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            // Same flow as the code formula, with its own permission and the description box.
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_ALTERAR_FORMULA_DESCRICAO");
            //
            if (!objRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "", null)) { return; }

            //
            string texto = textEdit_Formula_Descricao.Text;
            // Cancelling leaves the stored description formula and the box untouched.
            if (!new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios().CALTARIX_Exibir_Janela_TextEdit("Fórmula para Formação de Descrição", Montar_Instrucoes_Formula(), false, ref texto, false))
            {
                return;
            }
            //
            if (!Salvar_Formula(false, texto))
            {
                // Salvar_Formula(false, …) targets the description formula; on failure the box is
                // left as it was.
                return;
            }
            //
            textEdit_Formula_Descricao.Text = texto;
        }

        //
        /// <summary>
        /// Monta as instruções de uso da fórmula, listando os atributos cadastrados no momento (cuja apelidação pode ser usada na formação de código e de descrição)
        /// </summary>
        private string Montar_Instrucoes_Formula()
        {
            // Builds the help shown in the formula dialog: a fixed instruction line and, when any
            // alias exists, one line of all distinct non-blank aliases from the gratr_apelido
            // column in row order. With aliases COR, TAM, COR the second line reads "Atributos
            // disponíveis: [COR] [TAM]"; with no rows only the first line is returned.
            System.Text.StringBuilder texto = new System.Text.StringBuilder();
            texto.AppendLine("Informe o apelido de cada atributo entre colchetes para que ele seja substituído pelo valor escolhido no momento da geração.");
            //
            List<string> apelidos = new List<string>();
            for (int r = 0; r < gridView_Sintetico.RowCount; r++)
            {
                // Convert.ToString turns a null or DBNull cell into an empty string before Trim,
                // so blank cells fall out in the check below.
                string apelido = Convert.ToString(gridView_Sintetico.GetRowCellValue(r, "gratr_apelido")).Trim();
                // Contains compares with case, so "cor" and "COR" are both listed; a repeated
                // alias with the same case is listed once.
                if (!apelido.IsNullOrWhiteSpace() && !apelidos.Contains(apelido))
                {
                    apelidos.Add(apelido);
                }
            }
            //
            if (apelidos.Count > 0)
            {
                // Join puts "] [" between aliases, and the outer brackets close the first and
                // last, giving one bracketed item per alias.
                texto.AppendLine("Atributos disponíveis: [" + string.Join("] [", apelidos) + "]");
            }
            //
            return texto.ToString();
        }

        //
        /// <summary>
        /// Salva a fórmula (de código ou de descrição) do gerador
        /// </summary>
        private bool Salvar_Formula(bool bCodigo, string sFormula)
        {
            // Saves one formula of myGerad_ID: bCodigo true targets the code formula, false the
            // description formula. The previous value is read first, then the update and an audit
            // event carrying old and new text are written in one transaction. Returns true after
            // commit; on any error it rolls back if the transaction had begun, reports the error
            // and returns false.
            CALTARIX.ConexaoSqlClient objConexao = null;
            // Tracks an open transaction, so the catch rolls back only between Transacao_Begin and
            // the commit.
            bool transacao = false;
            try
            {
                // Busy indicator on; the finally block always turns it off, on success and on
                // failure.
                Util.Trabalho.Iniciar(true);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                //
                string formula_anterior;
                if (bCodigo)
                {
                    // Read before the transaction starts; it is used only as the formula_anterior
                    // value of the audit event.
                    formula_anterior = Objetos.Gerador.clsGerador_Produto.Pegar_Formula_Codigo(objConexao, myGerad_ID);
                }
                else
                {
                    formula_anterior = Objetos.Gerador.clsGerador_Produto.Pegar_Formula_Descricao(objConexao, myGerad_ID);
                }
                //
                objConexao.Transacao_Begin();
                transacao = true;
                if (bCodigo)
                {
                    Objetos.Gerador.clsGerador_Produto.Alterar_Formula_Codigo(objConexao, myGerad_ID, sFormula, Util.Sessao.Sessao_Atual.ID);
                }
                else
                {
                    Objetos.Gerador.clsGerador_Produto.Alterar_Formula_Descricao(objConexao, myGerad_ID, sFormula, Util.Sessao.Sessao_Atual.ID);
                }
                //
                Util.Seguranca.Registrar_Evento(objConexao,
                                                bCodigo ? Objetos.Eventos.eEventos.Gerador_Formula_Codigo_Alterada : Objetos.Eventos.eEventos.Gerador_Formula_Descricao_Alterada,
                                                this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()",
                                                Convert.ToString(myGerad_ID),
                                                Convert.ToString(myGerad_ID),
                                                bCodigo ? "Alteração da fórmula de formação de código do gerador." : "Alteração da fórmula de formação de descrição do gerador.",
                                                null,
                                                new KeyValuePair<string, string>("gerad_id", Convert.ToString(myGerad_ID)),
                                                new KeyValuePair<string, string>("formula_anterior", formula_anterior),
                                                new KeyValuePair<string, string>("formula_nova", sFormula));
                // The commit covers both the formula change and its audit record, so either both
                // are kept or, on failure, the rollback drops both.
                objConexao.Transacao_Commit();
                // Cleared right after the commit, so a later error cannot try to roll back work
                // already committed.
                transacao = false;
                //
                return true;
            }
            catch (Exception ex)
            {
                // Rollback happens only when the connection is still open and a transaction had
                // begun; otherwise there is nothing to undo.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    if (transacao)
                    {
                        objConexao.Transacao_Rollback();
                    }
                }
                new BriveVan.Componentes.CALTARIXErro.caltarixErro().CALTARIX_Processar_Erro(ex, this);
                // False tells the click handler not to put the new text into the box.
                return false;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
                Util.Trabalho.Descansar();
            }

        }

        #endregion

        //
        //
        //
        //
        //
        //
        #region Controles do Ribbon

        //
        /// <summary>
        /// Gerencia os controles atribuídos ao Ribbon
        /// </summary>
        private void Gerenciar_Ribbon()
        {

            //
            if (myRibbonControl == null)
            {
                // Nothing to manage until Criar_Ribbon has supplied the ribbon.
                return;
            }

            //
            // ACESSAR DADOS
            //
            try
            {
                //
                // GERENCIAR BOTÕES
                //
                List<string> lstChaves = gridView_Sintetico.CALTARIX_Pegar_Chaves("gratr_id");
                // Keys are the gratr_id values that CALTARIX_Pegar_Chaves returns; Detalhes needs
                // at least one key and Excluir exactly one.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = lstChaves.Count > 0;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = lstChaves.Count == 1;
                //
                if (lstChaves.Count == 1)
                {
                    // With one key, the focused row's gratr_tipo_valor picks the value button: "0"
                    // Lista de Opções, "1" Digitação Numérica, "2" Lista de Produtos. A row of
                    // type 2 enables only Lista de Produtos; any other value enables none of the
                    // three.
                    string sTipo_Valor = gridView_Sintetico.GetFocusedRowCellValue("gratr_tipo_valor").ToString();
                    //
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Lista_Opcoes").Enabled = sTipo_Valor == "0";
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Lista_Produtos").Enabled = sTipo_Valor == "2";
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Digitacao").Enabled = sTipo_Valor == "1";
                }
                else
                {
                    // With zero keys or several, all three value-configuration buttons are
                    // disabled.
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Lista_Opcoes").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Lista_Produtos").Enabled = false;
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Digitacao").Enabled = false;
                }
            }
            catch
            {
            }
        }

        //
        /// <summary>
        /// Cria os controles na barra de Ribbon
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            //
            myRibbonControl = objRibbonPage.Ribbon;
            //
            // Grupo: Principal
            RibbonPageGroup ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            // The same Tag value is set on the Principal, Testar and Fechar groups.
            ribbonPageGroup_Principal.Tag = "##";
            //
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo().ItemClick += ObjBotao_Novo_ItemClick;
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes().ItemClick += ObjBotao_Detalhes_ItemClick;
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir().ItemClick += ObjBotao_Excluir_ItemClick;
            // Image keys used here must exist in svgImageCollection, filled in
            // InitializeComponent.
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Poka-Yoke", "barButtonItem_PokaYoke", svgImageCollection["topbottomrules"]).ItemClick += ObjBotao_PokaYoke_ItemClick;
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Regras de Rota", "barButtonItem_Regras_Rota", svgImageCollection["bo_workflowdefinition"]).ItemClick += ObjBotao_Regras_Rota_ItemClick;
            //
            // Grupo: Testar Gerador
            RibbonPageGroup ribbonPageGroup_Testar = objRibbonPage.CALTARIX_Criar_Grupo("Testar Gerador", "ribbonPageGroup_Testar");
            ribbonPageGroup_Testar.Tag = "##";
            // Both test buttons open the generator form for myGerad_ID; the second argument is
            // true for "Em Modo Teste" and false for "Em Modo Real". The grid is not reloaded
            // afterwards.
            ribbonPageGroup_Testar.CALTARIX_Criar_Botao("Em Modo Teste", "barButtonItem_Testar_Modo_Teste", svgImageCollection["weather_lightning"]).ItemClick += (s, e) =>
            {
                frmGerador_Produto.Abrir_Pelo_Configurador(myGerad_ID, true);
            };
            //
            ribbonPageGroup_Testar.CALTARIX_Criar_Botao("Em Modo Real", "barButtonItem_Testar_Modo_Real", svgImageCollection["weather_lightning"]).ItemClick += (s, e) =>
            {
                frmGerador_Produto.Abrir_Pelo_Configurador(myGerad_ID, false);
            };
            //
            // Grupo: Configuração de Valores
            RibbonPageGroup ribbonPageGroup_Configuracao = objRibbonPage.CALTARIX_Criar_Grupo("Configuração de Valores", "ribbonPageGroup_Valores");
            ribbonPageGroup_Principal.Tag = "##";
            //
            ribbonPageGroup_Configuracao.CALTARIX_Criar_Botao("Lista de Opções", "barButtonItem_Lista_Opcoes", svgImageCollection["showallvalue"]).ItemClick += ObjBotao_Lista_Opcoes_ItemClick;
            ribbonPageGroup_Configuracao.CALTARIX_Criar_Botao("Lista de Produtos", "barButtonItem_Lista_Produtos", svgImageCollection["bo_product_group"]).ItemClick += ObjBotao_Lista_Produtos_ItemClick;
            ribbonPageGroup_Configuracao.CALTARIX_Criar_Botao("Digitação Numérica", "barButtonItem_Digitacao", svgImageCollection["bo_product_group"]).ItemClick += ObjBotao_Digitacao_ItemClick;
            //
            // Grupo: Fechar
            RibbonPageGroup ribbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";
            ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) =>
            {
                // Closes the form that hosts this control, which ends the configurator as a whole.
                this.ParentForm.Close();
            };
            //
            Gerenciar_Ribbon();
        }

        #endregion

        //
        //
        //
        //
        //
        //
        #region Eventos

        //
        /// <summary>
        /// Botões da Barra de Ferramentas
        /// </summary>
        private async void ObjBotao_PokaYoke_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            //
            Util.Trabalho.Iniciar(true);
            //
            frmGerador_PokaYoke objForm = new frmGerador_PokaYoke(myGerad_ID);
            //
            Util.Trabalho.Descansar();
            // The busy indicator was turned off before this modal call, so it covers only building
            // the form; the grid is reloaded whatever the dialog result.
            objForm.ShowDialog();

            //
            await Atualizar_Grid();
        }


        //
        /// <summary>
        /// Botões da Barra de Ferramentas
        /// </summary>
        private async void ObjBotao_Regras_Rota_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //
            Util.Trabalho.Iniciar(true);
            //
            frmGerador_Rota_Regras objForm = new frmGerador_Rota_Regras(myGerad_ID);
            //
            Util.Trabalho.Descansar();
            // Same pattern as Poka-Yoke: the form is built for myGerad_ID, shown modally, then the
            // grid reloads regardless of the result.
            objForm.ShowDialog();

            //
            await Atualizar_Grid();
        }

        //
        /// <summary>
        /// Botões da Barra de Ferramentas
        /// </summary>
        private async void ObjBotao_Lista_Opcoes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                // A negative handle means no row is focused, so there is no attribute to open.
                return;
            }

            //
            Util.Trabalho.Iniciar(true);
            //
            frmGerador_Atributo_Lista_Opcoes objForm = new frmGerador_Atributo_Lista_Opcoes(Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("gratr_id")));
            //
            Util.Trabalho.Descansar();
            // The grid reloads only when the dialog returns OK.
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                await Atualizar_Grid();
            }
        }

        //
        /// <summary>
        /// Botões da Barra de Ferramentas
        /// </summary>
        private async void ObjBotao_Lista_Produtos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                // No focused row, no attribute ID to pass to the form.
                return;
            }

            //
            Util.Trabalho.Iniciar(true);
            //
            frmGerador_Atributo_Lista_Produtos objForm = new frmGerador_Atributo_Lista_Produtos(Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("gratr_id")));
            //
            Util.Trabalho.Descansar();
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                // Reload after OK; Atualizar_Grid then refocuses the row focused before it.
                await Atualizar_Grid();
            }
        }

        //
        /// <summary>
        /// Botões da Barra de Ferramentas
        /// </summary>
        private async void ObjBotao_Digitacao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                // Same guard as the list buttons: without a focused row there is no gratr_id to
                // read.
                return;
            }

            //
            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            // Unlike the two list buttons, numeric entry first checks the attribute edit
            // permission.
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_ALTERAR_ATRIBUTO");
            //
            if (!objRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + ".ObjBotao_Digitacao_ItemClick()", "", null)) { return; }

            //
            Util.Trabalho.Iniciar(true);
            //
            frmGerador_Atributo_Digitacao_Numerica objForm = new frmGerador_Atributo_Digitacao_Numerica(Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("gratr_id")));
            //
            Util.Trabalho.Descansar();
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                await Atualizar_Grid();
            }
        }

        //
        /// <summary>
        /// Botões da Barra de Ferramentas
        /// </summary>
        private async void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                // Also reached from a grid double-click; when no row is focused the handler ends
                // here.
                return;
            }

            //
            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_ALTERAR_ATRIBUTO");
            //
            if (!objRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + ".ObjBotao_Detalhes_ItemClick()", "", null)) { return; }

            //
            Util.Trabalho.Iniciar(true);
            //
            frmGerador_Atributo objForm = new frmGerador_Atributo(myGerad_ID);
            // The attribute ID comes from the focused row's hidden gratr_id column and is loaded
            // before the dialog opens, while the busy indicator is on.
            objForm.ID = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("gratr_id"));
            objForm.Carregar();
            //
            Util.Trabalho.Descansar();
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                // Reload only after OK, so a cancelled edit triggers no query.
                await Atualizar_Grid();
            }
        }

        //
        /// <summary>
        /// Botões da Barra de Ferramentas
        /// </summary>
        private async void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //
            // VERIFICAÇÕES
            //
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                // Without a focused row there is nothing to delete.
                return;
            }

            //
            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_GERADOR_EXCLUIR_ATRIBUTO");
            //
            if (!objRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + ".ObjBotao_Excluir_ItemClick()", "", null)) { return; }

            //
            int itemID = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("gratr_id"));
            // Read from the focused row before any database work; they feed the prompt and the
            // audit event and stay usable after the row is gone.
            string item_nome = Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("gratr_nome")).Trim();
            string item_apelido = Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("gratr_apelido")).Trim();
            string item_ordem = Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("gratr_ordem")).Trim();
            string item_tipo_valor = Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("gratr_tipo_valor")).Trim();

            // *** Recuperação de Valores
            CALTARIX.ConexaoSqlClient objConexao = null;
            // Declared outside the try; the catch returns, so all three are assigned whenever
            // execution reaches the checks below.
            string sImpedimentos;
            string sResumo_Opcoes;
            int iTotal_Valores;
            try
            {
                //
                Util.Trabalho.Iniciar(true);
                //
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // Three reads on one connection, all for itemID: the blocking reasons, a text
                // summary of the options, and the number of values.
                sImpedimentos = Objetos.Gerador.clsGerador_Produto_Atributo.Pegar_Impedimentos_Exclusao(objConexao, itemID);
                sResumo_Opcoes = Objetos.Gerador.clsGerador_Produto_Atributo.Pegar_Resumo_Opcoes(objConexao, itemID);
                iTotal_Valores = Objetos.Gerador.clsGerador_Produto_Atributo_Valor.Contar_Valores(objConexao, itemID);
            }
            catch (Exception e2)
            {
                Util.Erros.Processar_Erro(e2);
                // A failure while reading aborts the deletion before any prompt is shown.
                return;
            }
            finally
            {
                if (objConexao != null)
                {
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
                //
                Util.Trabalho.Descansar();
            }

            //
            if (!sImpedimentos.IsNullOrWhiteSpace())
            {
                // Any non-blank impediment text blocks the deletion and is shown to the user
                // together with the attribute name.
                Util.Mensagem.Exibir_Mensagem_Longa("O atributo [" + item_nome + "] não pode ser excluído.\r\n\r\n" + sImpedimentos, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            //
            // CONFIRMA EXCLUSÃO
            //
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("Excluir definitivamente o atributo [" + item_nome + "], apelido [" + item_apelido + "]?");
            // The option lines are added only for a positive count; with 3 values the prompt says
            // "Também serão excluídas as 3 opção(ões) dele:" followed by the summary.
            if (iTotal_Valores > 0)
            {
                sb.AppendLine();
                sb.AppendLine(string.Format("Também serão excluídas as {0} opção(ões) dele:", iTotal_Valores));
                sb.AppendLine(sResumo_Opcoes);
            }
            sb.AppendLine();
            sb.Append("Se as procedures de interceptação do gerador (Poka-Yoke e resumo) citarem este atributo pelo ID, revise-as depois da exclusão.");
            // Any answer other than Yes cancels without touching the database.
            if (Util.Mensagem.Exibir_Mensagem_Longa(sb.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            //
            // EXCLUI
            //
            bool transacao = false;
            try
            {
                Util.Trabalho.Iniciar(true);
                // A fresh connection is opened; the one used for the reads was closed in the
                // finally block above.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                //
                Objetos.Gerador.clsGerador_Produto_Atributo obj = new Objetos.Gerador.clsGerador_Produto_Atributo(Util.Sessao.Sessao_Atual, objConexao);
                obj.ID = itemID;
                objConexao.Transacao_Begin();
                // From here until the commit, a failure leads the catch to roll back the delete
                // and the audit event together.
                transacao = true;
                obj.Excluir();
                //
                Util.Seguranca.Registrar_Evento(objConexao,
                                                BriveVan.Objetos.Eventos.eEventos.Gerador_Atributo_Excluido,
                                                this.GetType().FullName + ".ObjBotao_Excluir_ItemClick()",
                                                item_nome,
                                                Convert.ToString(itemID),
                                                string.Format("Exclusão definitiva do atributo [{0}], apelido [{1}], com {2} opção(ões).", item_nome, item_apelido, iTotal_Valores),
                                                null,
                                                new KeyValuePair<string, string>("gerad_id", Convert.ToString(myGerad_ID)),
                                                new KeyValuePair<string, string>("gratr_id", Convert.ToString(itemID)),
                                                new KeyValuePair<string, string>("gratr_nome", item_nome),
                                                new KeyValuePair<string, string>("gratr_apelido", item_apelido),
                                                new KeyValuePair<string, string>("gratr_ordem", item_ordem),
                                                new KeyValuePair<string, string>("gratr_tipo_valor", item_tipo_valor),
                                                new KeyValuePair<string, string>("opcoes", sResumo_Opcoes));
                // The commit covers the deletion and its audit event, which records the
                // attribute's name, alias, order, value type and option summary.
                objConexao.Transacao_Commit();
                transacao = false;
            }
            catch (Exception e2)
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    if (transacao)
                    {
                        objConexao.Transacao_Rollback();
                    }
                }
                Util.Erros.Processar_Erro(e2);
                // On failure the grid is not reloaded and the row stays visible.
                return;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
                //
                Util.Trabalho.Descansar();
            }


            //
            await Atualizar_Grid();
        }


        //
        /// <summary>
        /// Botões da Barra de Ferramentas
        /// </summary>
        private async void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //
            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            // Requires the permission to add attributes before the generator is even read.
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_GERADOR_INCLUIR_ATRIBUTO");
            //
            if (!objRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + ".ObjBotao_Novo_ItemClick()", "", null)) { return; }

            // Verifica se o gerador já gerou produtos ("Em Modo Real")
            bool bGerou_Produto = false;
            // Both flags start false; if reading the generator fails, the handler returns before
            // they are used.
            bool bSob_Projeto = false;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                BriveVan.Objetos.Gerador.clsGerador_Produto objGerador = new Objetos.Gerador.clsGerador_Produto(Util.Sessao.Sessao_Atual, objConexao);
                objGerador.ID = myGerad_ID;
                objGerador.Carregar();
                // True when the generator already has generated products; this decides how far a
                // new attribute is allowed below.
                bGerou_Produto = objGerador.Existe_Produto_Gerado();
                // Sob_Projeto mode is the only mode that still accepts an attribute after products
                // exist.
                bSob_Projeto = objGerador.Modo_Produto == Objetos.Gerador.clsGerador_Produto.eModo_Produto.Sob_Projeto;
            }
            catch (Exception e2)
            {
                Util.Erros.Processar_Erro(e2);
                return;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
                Util.Trabalho.Descansar();
            }

            //
            if (bGerou_Produto && !bSob_Projeto)
            {
                // Blocked case: products were already generated and the generator is not in
                // Sob_Projeto mode, so no attribute can be added.
                Util.Mensagem.Exibir_Mensagem_Longa("Este gerador já gerou produtos, contando os gerados pelo teste \"Em Modo Real\", e não aceita mais atributo que entre na TAG.\r\n\r\nA TAG de cada produto gerado guarda uma posição para cada atributo, na ordem dos atributos. Com um atributo a mais, nenhuma configuração volta a bater com os produtos já gerados, e o gerador criaria outro produto para uma configuração que já existe.\r\n\r\nSó é possível incluir atributo comercial, que não entra na TAG. Ele só vale em gerador no modo Sob Projeto.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            //
            frmGerador_Atributo objForm = new frmGerador_Atributo(myGerad_ID);
            // Cases left: no products, full form; products and Sob_Projeto, Somente_Comercial
            // limits the form to a commercial attribute; products in any other mode, stopped above
            // with the message.
            if (bGerou_Produto)
            {
                objForm.Somente_Comercial();
            }
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                // Reload only when the new attribute was saved with OK.
                await Atualizar_Grid();
            }

        }

        #endregion

        //
        //
        //
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns svgImageCollection; the child controls
            // are disposed by the base call.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        //
        //
        //
        #region Código gerado pelo Designer de Componentes
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Comercial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Linha_A_Parte = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton_Desc_Editar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cod_Editar = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Formula_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Formula_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Formula_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Formula_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 38);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Location = new System.Drawing.Point(2, 54);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(905, 394);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn6,
            this.gridColumn_Comercial,
            this.gridColumn_Linha_A_Parte,
            this.gridColumn5,
            this.gridColumn4,
            this.gridColumn7,
            this.gridColumn8});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            this.gridView_Sintetico.OptionsView.ShowViewCaption = true;
            this.gridView_Sintetico.ViewCaption = "Gerador: {0} - {1}";
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Ordem";
            this.gridColumn3.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "gratr_ordem";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 65;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Nome de Exibição";
            this.gridColumn1.FieldName = "gratr_nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 150;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Apelido em Fórmulas";
            this.gridColumn2.FieldName = "gratr_apelido";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 150;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Tipo de Valor";
            this.gridColumn6.FieldName = "Tipo_Valor";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 3;
            this.gridColumn6.Width = 120;
            // 
            // gridColumn_Comercial
            // 
            this.gridColumn_Comercial.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Comercial.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Comercial.Caption = "Comercial";
            this.gridColumn_Comercial.FieldName = "gratr_comercial";
            this.gridColumn_Comercial.Name = "gridColumn_Comercial";
            this.gridColumn_Comercial.OptionsColumn.FixedWidth = true;
            this.gridColumn_Comercial.ToolTip = "Atributo comercial: não entra na TAG nem na descrição técnica e vem depois das per" +
    "guntas técnicas.";
            this.gridColumn_Comercial.Visible = true;
            this.gridColumn_Comercial.VisibleIndex = 4;
            this.gridColumn_Comercial.Width = 70;
            // 
            // gridColumn_Linha_A_Parte
            // 
            this.gridColumn_Linha_A_Parte.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Linha_A_Parte.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Linha_A_Parte.Caption = "Linha à Parte";
            this.gridColumn_Linha_A_Parte.FieldName = "gratr_linha_a_parte";
            this.gridColumn_Linha_A_Parte.Name = "gridColumn_Linha_A_Parte";
            this.gridColumn_Linha_A_Parte.OptionsColumn.FixedWidth = true;
            this.gridColumn_Linha_A_Parte.ToolTip = "Serviço que sai como linha à parte no orçamento e no pedido, fora da estrutura e d" +
    "o preço do produto gerado.";
            this.gridColumn_Linha_A_Parte.Visible = true;
            this.gridColumn_Linha_A_Parte.VisibleIndex = 5;
            this.gridColumn_Linha_A_Parte.Width = 80;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Descrição para o Usuário";
            this.gridColumn5.FieldName = "gratr_observacoes";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 6;
            this.gridColumn5.Width = 519;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "ID";
            this.gridColumn4.FieldName = "gratr_id";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "gratr_tipo_valor";
            this.gridColumn7.FieldName = "gratr_tipo_valor";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "gratr_gerad_id";
            this.gridColumn8.FieldName = "gratr_gerad_id";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButton_Desc_Editar);
            this.layoutControl1.Controls.Add(this.simpleButton_Cod_Editar);
            this.layoutControl1.Controls.Add(this.gridControl_Sintetico);
            this.layoutControl1.Controls.Add(this.textEdit_Formula_Descricao);
            this.layoutControl1.Controls.Add(this.textEdit_Formula_Codigo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 38);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1164, 221, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(909, 450);
            this.layoutControl1.TabIndex = 7;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButton_Desc_Editar
            // 
            this.simpleButton_Desc_Editar.Location = new System.Drawing.Point(667, 28);
            this.simpleButton_Desc_Editar.Name = "simpleButton_Desc_Editar";
            this.simpleButton_Desc_Editar.Size = new System.Drawing.Size(107, 22);
            this.simpleButton_Desc_Editar.StyleController = this.layoutControl1;
            this.simpleButton_Desc_Editar.TabIndex = 11;
            this.simpleButton_Desc_Editar.Text = "Editar";
            // 
            // simpleButton_Cod_Editar
            // 
            this.simpleButton_Cod_Editar.Location = new System.Drawing.Point(667, 2);
            this.simpleButton_Cod_Editar.Name = "simpleButton_Cod_Editar";
            this.simpleButton_Cod_Editar.Size = new System.Drawing.Size(107, 22);
            this.simpleButton_Cod_Editar.StyleController = this.layoutControl1;
            this.simpleButton_Cod_Editar.TabIndex = 10;
            this.simpleButton_Cod_Editar.Text = "Editar";
            // 
            // textEdit_Formula_Descricao
            // 
            this.textEdit_Formula_Descricao.Location = new System.Drawing.Point(195, 28);
            this.textEdit_Formula_Descricao.Name = "textEdit_Formula_Descricao";
            this.textEdit_Formula_Descricao.Size = new System.Drawing.Size(468, 20);
            this.textEdit_Formula_Descricao.StyleController = this.layoutControl1;
            this.textEdit_Formula_Descricao.TabIndex = 9;
            // 
            // textEdit_Formula_Codigo
            // 
            this.textEdit_Formula_Codigo.Location = new System.Drawing.Point(195, 2);
            this.textEdit_Formula_Codigo.Name = "textEdit_Formula_Codigo";
            this.textEdit_Formula_Codigo.Size = new System.Drawing.Size(248, 20);
            this.textEdit_Formula_Codigo.StyleController = this.layoutControl1;
            this.textEdit_Formula_Codigo.TabIndex = 8;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(909, 450);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Formula_Codigo;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(445, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(445, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(445, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Fórmula para Formação de Código:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(181, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Formula_Descricao;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(665, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(665, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(665, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Fórmula para Formação de Descrição:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(181, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gridControl_Sintetico;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(909, 398);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButton_Cod_Editar;
            this.layoutControlItem4.Location = new System.Drawing.Point(665, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(111, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(111, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(111, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButton_Desc_Editar;
            this.layoutControlItem5.Location = new System.Drawing.Point(665, 26);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(111, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(111, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(111, 26);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(776, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(133, 52);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(445, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(220, 26);
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("showallvalue", "image://svgimages/dashboards/showallvalue.svg");
            this.svgImageCollection.Add("bo_product_group", "image://svgimages/business objects/bo_product_group.svg");
            this.svgImageCollection.Add("fraction", "image://svgimages/spreadsheet/fraction.svg");
            this.svgImageCollection.Add("weather_lightning", "image://svgimages/icon builder/weather_lightning.svg");
            this.svgImageCollection.Add("topbottomrules", "image://svgimages/spreadsheet/topbottomrules.svg");
            this.svgImageCollection.Add("bo_workflowdefinition", "image://svgimages/business objects/bo_workflowdefinition.svg");
            // 
            // uscGerador_Configurador_Atributos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscGerador_Configurador_Atributos";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Formula_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Formula_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
