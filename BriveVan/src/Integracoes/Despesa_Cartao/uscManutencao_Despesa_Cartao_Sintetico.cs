/*
 * A WinForms user control that shows imported card-expense rows for one month or for all months in
 * a DevExpress grid. For each row, or for the marked rows, the user picks a supplier, chart of
 * accounts, cost center and bank account, and ribbon buttons open the dialogs that import,
 * generate titles or transfers, undo them and edit the mappings. Data comes from stored procedures
 * through Carregar_Stored_Procedure into the grid. Most actions finish by calling Atualizar_Grid,
 * which reloads off the UI thread and re-marks rows by idca_id. Carregar does the one-time setup,
 * and Criar_Ribbon builds the buttons; marks, focus and two load flags are the shared state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar;
using BriveVan.Negocios.Integracao.Despesa_Cartao;
using BriveVan.Objetos;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;


namespace BriveVan.Integracoes.Despesa_Cartao
{
    /// <summary>
    /// Month view of imported card expenses. Rows are keyed by idca_id, choices are made per row or
    /// for the marked rows, and titles or transfers can be generated and undone. Hidden from the
    /// designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Despesa_Cartao_Sintetico : UserControl
    {
        /// <summary>
        /// These names are both the data column names returned by the stored procedure and the grid
        /// FieldNames. RowCellClick maps a click by comparing FieldName to them, so renaming one
        /// side alone silently disables that choice.
        /// </summary>
        private const String cntColuna_Fornecedor = "Fornecedor";
        private const String cntColuna_Plano = "Plano_Contas";
        /// <summary>
        /// This is the cost-center choice column. The plain "Centro_Custo" field is a separate
        /// column that shows the cost center as the extract brought it, and it is not a choice
        /// column.
        /// </summary>
        private const String cntColuna_Centro_Custo = "Centro_Custo_ERP";
        private const String cntColuna_Conta = "Conta_Corrente";

        /// <summary>
        /// Must equal the Situacao text the stored procedure returns. RowCellStyle, RowCellClick
        /// and the situation filter all compare against these exact strings, including the accent
        /// in "Não gera".
        /// </summary>
        private const String cntSituacao_Gerada = "Gerada";
        private const String cntSituacao_Nao_Gera = "Não gera";
        private const String cntSituacao_Incompleta = "Incompleta";
        private const String cntSituacao_Com_Aviso = "Com aviso";
        private const String cntSituacao_Pronta = "Pronta";

        /// <summary>
        /// Always item 0 of both combos. The code tests SelectedIndex 0 (or 0 and below) instead of
        /// the text, so nothing may be inserted before it.
        /// </summary>
        private const String cntFiltro_Todos = "<TODOS>";
        /// <summary>
        /// Compared with the Natureza cell only in GridView_Sintetico_RowCellClick. Atribuir_Massa
        /// does not read it.
        /// </summary>
        private const String cntNatureza_Carga = "Carga";

        /// <summary>
        /// Only Carregar sets this, at the end of its first run, and nothing resets it.
        /// </summary>
        private bool myCarregado;
        /// <summary>
        /// True only while Carregar_Meses rebuilds and reselects the month combo. The month combo's
        /// SelectedIndexChanged handler reads it.
        /// </summary>
        private bool myCarregando_Filtros;

        /// <summary>
        /// Doubles as the busy flag. While the grid's progress panel shows, Atualizar_Grid does
        /// nothing.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            // No field backs this property. The grid's progress panel holds the state, so whatever
            // starts or stops that panel also changes this value.
            get => gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            set
            {
                // True shows the grid's progress panel and false hides it. Atualizar_Grid reads
                // the getter as its reentry guard.
                if (value == true)
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        #region ..[ CONSTRUTOR ]..
        /// <summary>
        /// Only the event handlers are attached here. Grid options, editor blocking and the
        /// situation items wait for the first Carregar.
        /// </summary>
        public uscManutencao_Despesa_Cartao_Sintetico()
        {
            
            // Must run first, because every handler below attaches to a control that
            // InitializeComponent creates.
            InitializeComponent();
            gridView_Sintetico.RowCellClick += GridView_Sintetico_RowCellClick;
            gridView_Sintetico.RowCellStyle += GridView_Sintetico_RowCellStyle;

            comboBoxEdit_Mes.SelectedIndexChanged += (s, e) =>
            {
                // Carregar_Meses sets SelectedIndex while it refills the list, and that fires this
                // handler. The flag stops it from starting a refresh that Carregar or the import
                // button already asks for.
                if (!myCarregando_Filtros)
                    Atualizar_Grid();
            };
            // The situation filter runs on the table already loaded. Changing it never calls a
            // stored procedure.
            comboBoxEdit_Situacao.SelectedIndexChanged += (s, e) => Aplicar_Filtro_Situacao();

            // Marking goes through Marcar_Todos so the whole loop is one selection batch.
            simpleButton_Marcar_Todos.Click += (s, e) => Marcar_Todos();
            // Unmarking needs no loop, so the grid's own ClearSelection is called directly.
            simpleButton_Desmarcar_Todos.Click += (s, e) => gridView_Sintetico.ClearSelection();
        }
        //##
        #endregion

        #region ..[ SELEÇÃO ]..
        /// <summary>
        /// Marca linha a linha. BeginSelection embrulha tudo num lote só, para atualizar os checkboxes uma vez.
        /// </summary>
        private void Marcar_Todos()
        {
            // DataRowCount counts the data rows the view currently shows, so handles 0 to
            // DataRowCount-1 are those rows. With a situation filter on, only rows that pass it
            // get marked.
            gridView_Sintetico.BeginSelection();
            for (int iRowHandle = 0; iRowHandle < gridView_Sintetico.DataRowCount; iRowHandle++)
                gridView_Sintetico.SelectRow(iRowHandle);
            gridView_Sintetico.EndSelection();
        }

        /// <summary>
        /// Called for each cell as it is painted, so colors follow the current Situacao value after
        /// every reload, with no stored state.
        /// </summary>
        private void GridView_Sintetico_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Negative handles are group and filter rows. Only the Situacao cell is colored: red
            // for "Incompleta", green for "Pronta" and "Com aviso".
            if (e.RowHandle < 0 || e.Column.FieldName != "Situacao")
                return;

            // The null-conditional keeps a null cell from throwing. Such a cell matches none of
            // the texts and keeps the default colors.
            String sSituacao = gridView_Sintetico.GetRowCellValue(e.RowHandle, "Situacao")?.ToString();
            if (sSituacao == cntSituacao_Incompleta)
            {
                // Light red background with dark red text.
                e.Appearance.BackColor = Color.FromArgb(255, 199, 206);
                e.Appearance.ForeColor = Color.FromArgb(156, 0, 6);
            }
            else if (sSituacao == cntSituacao_Pronta || sSituacao == cntSituacao_Com_Aviso)
            {
                // Light green background with dark green text.
                e.Appearance.BackColor = Color.FromArgb(198, 239, 206);
                e.Appearance.ForeColor = Color.FromArgb(0, 97, 0);
            }
        }
        #endregion

        #region ..[ INICIALIZAÇÃO ]..
        /// <summary>
        /// Called only from the first Carregar. It ties the options panel, grid look, editing rules
        /// and situation items to the controls made by InitializeComponent.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Binds the options panel to this view, so its column, expand, collapse, export and
            // print buttons act on this grid.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            // The panel has its own mark and unmark buttons, so the built-in ones are hidden.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            // The checkbox selection turned on here holds the marks that GetSelectedRows returns
            // throughout this control.
            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
                                              {
                                                  Editavel = DefaultBoolean.True,
                                                  Quebrar_Linha_Header = DefaultBoolean.True,
                                                  Quebrar_Linha_Row = false,
                                                  Exibir_Auto_Filtro = DefaultBoolean.True,
                                                  Exibir_Indicador_Registro = DefaultBoolean.False,
                                                  Exibir_Linhas_Horizontais = DefaultBoolean.True,
                                                  Exibir_Linhas_Verticais = DefaultBoolean.False,
                                                  Exibir_Linhas_Zebradas = DefaultBoolean.True,
                                                  Exibir_Rodape = DefaultBoolean.True,
                                                  Exibir_Painel_Agrupamento = DefaultBoolean.False,
                                                  Exibir_Checkbox_Selecao = true,
                                                  Exibir_Foco_Na_Selecao = true,
                                                  Exibir_Painel_Busca = true,
                                                  Permitir_Filtrar_Coluna = true
                                              });

            // Só as quatro colunas de escolha.
            gridView_Sintetico.CALTARIX_Definir_Campos_Editaveis(cntColuna_Fornecedor, cntColuna_Plano, cntColuna_Centro_Custo, cntColuna_Conta);

            // No inline editor ever opens, even though the view is editable and the four choice
            // columns are marked editable. A value changes only through the dialog that
            // GridView_Sintetico_RowCellClick opens, and that is where the Situacao and Natureza
            // rules are checked.
            gridView_Sintetico.ShowingEditor += (s, e) => e.Cancel = true;

            comboBoxEdit_Situacao.Properties.Items.AddRange(new[]
                                                            {
                                                                cntFiltro_Todos,
                                                                cntSituacao_Pronta,
                                                                cntSituacao_Com_Aviso,
                                                                cntSituacao_Incompleta,
                                                                cntSituacao_Gerada,
                                                                cntSituacao_Nao_Gera
                                                            });
            // Selecting index 0 fires Aplicar_Filtro_Situacao, which starts the grid unfiltered.
            comboBoxEdit_Situacao.SelectedIndex = 0;
        }

        private void Carregar_Meses()
        {
            // The current month is remembered by text, so it can be picked again after the list is
            // rebuilt.
            String sAnterior = comboBoxEdit_Mes.SelectedIndex >= 0 ? comboBoxEdit_Mes.Text : String.Empty;

            var objSP = new Stored_Procedure("sp_uscManutencao_Despesa_Cartao_Sintetico_Meses");
            var objErro = Carregar_Stored_Procedure(objSP);
            // On error the combo keeps its old items and selection. Carregar and the import
            // handler still refresh the grid afterwards with that old month.
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            // Set before Clear, because clearing the items can also move the selection and fire
            // the month handler.
            myCarregando_Filtros = true;
            comboBoxEdit_Mes.Properties.Items.Clear();
            comboBoxEdit_Mes.Properties.Items.Add(cntFiltro_Todos);
            // Each row's Mes value becomes one item text. That same text is sent as @mes, so
            // whatever format is returned here is the format the grid query receives.
            foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
                comboBoxEdit_Mes.Properties.Items.Add(objRow["Mes"].ToString());

            int iPos = comboBoxEdit_Mes.Properties.Items.IndexOf(sAnterior);
            if (iPos >= 0)
                comboBoxEdit_Mes.SelectedIndex = iPos;
            else
                comboBoxEdit_Mes.SelectedIndex = comboBoxEdit_Mes.Properties.Items.Count > 1 ? 1 : 0;
            // From here on, a month change made by the user refreshes the grid again.
            myCarregando_Filtros = false;
        }

        /// <summary>
        /// Picking "Pronta" sets the filter [Situacao] = 'Pronta'. Index 0, or -1 when nothing is
        /// chosen, clears the filter.
        /// </summary>
        private void Aplicar_Filtro_Situacao()
        {
            String sFiltro = comboBoxEdit_Situacao.Text;
            gridView_Sintetico.ActiveFilterString = comboBoxEdit_Situacao.SelectedIndex <= 0
                                                        ? String.Empty
                                                        : "[Situacao] = '" + sFiltro + "'";
        }

        /// <summary>
        /// Inicializar_Componentes runs only on the first call, because running it again would
        /// append the situation items a second time.
        /// </summary>
        public void Carregar()
        {
            // The first call also wires the options panel to the grid. Before that, the panel
            // controls no view.
            if (!myCarregado)
                Inicializar_Componentes();

            // Months are loaded first, so the refresh uses the restored month. The month event was
            // suppressed during the reload, so the refresh is called here explicitly.
            Carregar_Meses();
            Atualizar_Grid();
            // Set even when loading the months failed, so a later Carregar does not repeat the
            // setup.
            myCarregado = true;
        }

        /// <summary>
        /// async void: the caller regains control at the first await and cannot wait for the reload
        /// or see its errors. For example, Atualizar_Grid(42) reloads and then focuses the row
        /// whose idca_id is 42, if it is still loaded.
        /// </summary>
        private async void Atualizar_Grid(int iID_Focado = Int32.MinValue)
        {
            // CALTARIX_Trabalhando is the only reentry guard. A refresh asked for while another is
            // running is dropped, not queued, and a second refresh right after an action can be
            // lost the same way.
            if (CALTARIX_Trabalhando)
                return;

            // As linhas marcadas sobrevivem à troca do DataSource.
            List<int> listMarcadas = gridView_Sintetico.GetSelectedRows()
                                                       .Where(h => h >= 0)
                                                       .Select(h => Convert.ToInt32(gridView_Sintetico.GetRowCellValue(h, "idca_id")))
                                                       .ToList();

            var objSP = new Stored_Procedure("sp_uscManutencao_Despesa_Cartao_Sintetico_Atualizar_Grid");
            if (comboBoxEdit_Mes.SelectedIndex > 0)
                objSP.Adicionar_Parametro("@mes", SqlDbType.Char, comboBoxEdit_Mes.Text);

            // Set before Task.Run, so the guard is already on when the await yields to the message
            // loop and a second click arrives.
            CALTARIX_Trabalhando = true;
            try
            {
                // Runs off the UI thread, so Carregar_Stored_Procedure returns the error instead
                // of showing it. The code after the await runs back on the UI thread, where
                // DataSource and selection may be touched.
                var objErro = await System.Threading.Tasks.Task.Run(() => Carregar_Stored_Procedure(objSP));
                if (objErro == null)
                {
                    // A new DataSource rebuilds the rows and their handles. That is why focus and
                    // marks are restored by idca_id and not by handle.
                    gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

                    if (iID_Focado != Int32.MinValue)
                    {
                        // Int32.MinValue means "focus nothing". An ID that is no longer loaded
                        // leaves the focus where the grid put it.
                        int iPos = gridView_Sintetico.LocateByValue("idca_id", iID_Focado);
                        if (iPos >= 0)
                            gridView_Sintetico.FocusedRowHandle = iPos;
                    }

                    gridView_Sintetico.BeginSelection();
                    // Clears whatever selection the new data source or the focus change left, so
                    // only the remembered IDs end up marked.
                    gridView_Sintetico.ClearSelection();
                    // For example, with IDs 12 and 15 marked before the reload and 15 no longer
                    // returned, only 12 is marked again.
                    foreach (int iIDCA in listMarcadas)
                    {
                        int iPos = gridView_Sintetico.LocateByValue("idca_id", iIDCA);
                        if (iPos >= 0)
                            gridView_Sintetico.SelectRow(iPos);
                    }
                    gridView_Sintetico.EndSelection();
                }
                else
                {
                    // Hides the panel before the error message opens. The finally block sets it
                    // false again.
                    CALTARIX_Trabalhando = false;
                    Util.Erros.Processar_Erro(objErro);
                }
            }
            catch (Exception ex)
            {
                CALTARIX_Trabalhando = false;
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                CALTARIX_Trabalhando = false;
            }
        }
        #endregion
        #region ..[ BOTÕES ]..
        /// <summary>
        /// Devolve a exceção em vez de chamar Processar_Erro, porque também roda em Task.Run, fora da thread de UI.
        /// A conexão é aberta e fechada aqui, a cada chamada.
        /// </summary>
        private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            // Each call makes and closes its own connection. A call made on the Task.Run thread
            // therefore shares no connection object with calls on the UI thread.
            ConexaoSqlClient objCon = null;

            try
            {
                objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Fills objSP.Retorno_DataSet. Callers read its Tables[0] only after this method
                // returns null.
                objCon.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Closes only a connection that is still open, including when the procedure threw.
                if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open)
                    objCon.Fechar();
            }
        }
        #endregion

        #region ..[ RIBBON ]..
        /// <summary>
        /// Builds five ribbon groups on the given page and wires each button to a handler here.
        /// Each group's Tag is set to "##".
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            var objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##"; //Sem log

            // Every image is looked up by key in svgImageCollection. The keys must match those
            // added in InitializeComponent.
            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Abrir Arquivo", "barButtonItem_Abrir_Arquivo", svgImageCollection["abrir"]).ItemClick += ObjBotao_Abrir_ItemClick;
            // A manual refresh keeps the marks through Atualizar_Grid but asks for no particular
            // focused row.
            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Atualizar_Grid().ItemClick += (s, e) => Atualizar_Grid();
            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Gerar Títulos", "barButtonItem_Gerar_Titulos", svgImageCollection["gerar_titulos"]).ItemClick += ObjBotao_Gerar_ItemClick;
            objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Gerar Transferências", "barButtonItem_Gerar_Transferencias", svgImageCollection["gerar_transferencias"]).ItemClick += ObjBotao_Transferir_ItemClick;

            var objRibbonPageGroup_Depara = objRibbonPage.CALTARIX_Criar_Grupo("De-Para", "ribbonPageGroup_Depara");
            objRibbonPageGroup_Depara.Tag = "##"; //Sem log

            objRibbonPageGroup_Depara.CALTARIX_Criar_Botao("Configurar De-Para", "barButtonItem_Depara", svgImageCollection["de_para"]).ItemClick += ObjBotao_Depara_ItemClick;
            objRibbonPageGroup_Depara.CALTARIX_Criar_Botao("Sugerir pelo Histórico", "barButtonItem_Sugerir_Historico", svgImageCollection["historico"]).ItemClick += ObjBotao_Historico_ItemClick;

            var objRibbonPageGroup_Atribuicao_Massa = objRibbonPage.CALTARIX_Criar_Grupo("Atribuição em Massa", "ribbonPageGroup_Atribuicao_Massa");
            objRibbonPageGroup_Atribuicao_Massa.Tag = "##"; //Sem log

            // Each mass button passes the field to write and the label that the confirmation
            // message shows.
            objRibbonPageGroup_Atribuicao_Massa.CALTARIX_Criar_Botao("Fornecedor", "barButtonItem_Massa_Fornecedor", svgImageCollection["fornecedor"]).ItemClick += (s, e) => Atribuir_Massa(Despesa_Cartao_Mapeamento.eCampo.Fornecedor, "Fornecedor");
            objRibbonPageGroup_Atribuicao_Massa.CALTARIX_Criar_Botao("Plano de Contas", "barButtonItem_Massa_Plano", svgImageCollection["plano_contas"]).ItemClick += (s, e) => Atribuir_Massa(Despesa_Cartao_Mapeamento.eCampo.Plano_Contas, "Plano de Contas");
            objRibbonPageGroup_Atribuicao_Massa.CALTARIX_Criar_Botao("Centro de Custo", "barButtonItem_Massa_Centro_Custo", svgImageCollection["centro_custo"]).ItemClick += (s, e) => Atribuir_Massa(Despesa_Cartao_Mapeamento.eCampo.Centro_Custo, "Centro de Custo");
            objRibbonPageGroup_Atribuicao_Massa.CALTARIX_Criar_Botao("Conta Corrente", "barButtonItem_Massa_Conta", svgImageCollection["conta_corrente"]).ItemClick += (s, e) => Atribuir_Massa(Despesa_Cartao_Mapeamento.eCampo.Conta_Corrente, "Conta Corrente");

            var objRibbonPageGroup_Titulo = objRibbonPage.CALTARIX_Criar_Grupo("Título", "ribbonPageGroup_Titulo");
            objRibbonPageGroup_Titulo.Tag = "##"; //Sem log

            // False opens the title read-only and needs no permission. True opens it for editing
            // after a permission check.
            objRibbonPageGroup_Titulo.CALTARIX_Criar_Botao("Detalhar Título", "barButtonItem_Detalhar_Titulo", svgImageCollection["detalhar_titulo"]).ItemClick += (s, e) => Abrir_Titulo(false);
            objRibbonPageGroup_Titulo.CALTARIX_Criar_Botao("Alterar Título", "barButtonItem_Alterar_Titulo", svgImageCollection["alterar_titulo"]).ItemClick += (s, e) => Abrir_Titulo(true);
            objRibbonPageGroup_Titulo.CALTARIX_Criar_Botao("Desfazer Geração", "barButtonItem_Desfazer_Geracao", svgImageCollection["desfazer"]).ItemClick += (s, e) => Desfazer_Geracao();

            var objRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##"; //Sem log

            // Closes the whole hosting form, not just this control.
            objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) => ParentForm.Close();
        }

        /// <summary>
        /// Only a true result from the import dialog reloads. A false result leaves the list as it
        /// was.
        /// </summary>
        private void ObjBotao_Abrir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (frmDespesa_Cartao_Importacao.Exibir(ParentForm))
            {
                // An import may bring a new month, so the months are reloaded before the grid.
                Carregar_Meses();
                Atualizar_Grid();
            }
        }

        private void ObjBotao_Gerar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Negative handles are group rows, so they are dropped before idca_id is read.
            List<int> listLinhas = gridView_Sintetico.GetSelectedRows()
                                                     .Where(h => h >= 0)
                                                     .Select(h => Convert.ToInt32(gridView_Sintetico.GetRowCellValue(h, "idca_id")))
                                                     .ToList();
                                                     
            // The selected IDs are passed even when the list is empty, and the form decides. After
            // success the marks are cleared because the generated rows change situation.
            if (frmDespesa_Cartao_Geracao.Exibir(ParentForm, listLinhas))
            {
                gridView_Sintetico.ClearSelection();
                Atualizar_Grid();
            }
        }

        /// <summary>
        /// Follows the same steps as ObjBotao_Gerar_ItemClick, but with the transfer dialog.
        /// </summary>
        private void ObjBotao_Transferir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<int> listLinhas = gridView_Sintetico.GetSelectedRows()
                                                     .Where(h => h >= 0)
                                                     .Select(h => Convert.ToInt32(gridView_Sintetico.GetRowCellValue(h, "idca_id")))
                                                     .ToList();

            if (frmDespesa_Cartao_Transferencia.Exibir(ParentForm, listLinhas))
            {
                gridView_Sintetico.ClearSelection();
                Atualizar_Grid();
            }
        }

        /// <summary>
        /// Works on the focused row only, not the marked rows.
        /// </summary>
        private void Abrir_Titulo(bool bAlterar)
        {
            // A negative handle means no data row has focus.
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            // Both Titulo_ID and Titulo_Pkey are read from the focused row. Both go to the
            // permission check and to clsTitulo_Pagar.
            var objID = gridView_Sintetico.GetFocusedRowCellValue("Titulo_ID");
            if (objID == null || objID == DBNull.Value)
            {
                Util.Mensagem.Exibir_Aviso("A linha selecionada ainda não tem título gerado.");
                return;
            }

            // Sem Titulo_Pkey o título gerado por esta linha não existe mais.
            var objPkey = gridView_Sintetico.GetFocusedRowCellValue("Titulo_Pkey");
            if (objPkey == null || objPkey == DBNull.Value)
            {
                Util.Mensagem.Exibir_Aviso("O título " + objID + " gerado por esta linha não existe mais. Atualize a lista para a linha poder gerar de novo.");
                return;
            }

            // Permissions are checked only for changing a title. Viewing needs none.
            if (bAlterar)
            {
                var objTeste = new clsRestricoes();
                objTeste.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Item_Menu_Principal, "DRTV_FIN_CONTAS_PAGAR");
                objTeste.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_FIN_PAGAR_ALTERAR");

                if (!objTeste.Validar(objID.ToString(), objPkey.ToString(), GetType().FullName + ".Abrir_Titulo()"))
                    return;
            }

            // The busy indicator covers only loading the title. It is turned off before the modal
            // dialog opens.
            Util.Trabalho.Iniciar(true);
            var objFrm = new frmTitulo_Pagar(bAlterar);
            // The title is loaded in the current session, using the row's ID and Pkey.
            objFrm.Carregar(new clsTitulo_Pagar(Util.Sessao.Sessao_Atual) {ID = Convert.ToInt32(objID), Pkey = objPkey.ToString()});
            Util.Trabalho.Descansar();

            // Refreshes when the form moved the title even if it was closed without OK.
            if (objFrm.ShowDialog() == DialogResult.OK || objFrm.Movimentou)
                Atualizar_Grid(Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("idca_id")));
        }

        /// <summary>
        /// Desfaz os títulos e transferências gerados nas linhas marcadas.
        /// </summary>
        private void Desfazer_Geracao()
        {
            // Takes its rows from CALTARIX_Pegar_RowHandles, while the generate and transfer
            // buttons use GetSelectedRows.
            List<int> listLinhas = gridView_Sintetico.CALTARIX_Pegar_RowHandles()
                                                     .Where(h => h >= 0)
                                                     .Select(h => Convert.ToInt32(gridView_Sintetico.GetRowCellValue(h, "idca_id")))
                                                     .ToList();
            // Nothing is loaded or checked when no row is marked.
            if (listLinhas.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Marque as linhas com título ou transferência gerados, ou selecione uma linha.");
                return;
            }

            // One object is carried through Carregar, Conferir and Desfazer, in that order. Each
            // step fills the lists (Itens, Liberados, Barrados, Falhas) that the next step and the
            // messages below read.
            var objDesfazer = new Despesa_Cartao_Desfazer();
            Exception objErro = null;
            try
            {
                // Descansar runs in finally. An exception thrown by Carregar, rather than
                // returned, is not caught here and leaves this method.
                Util.Trabalho.Iniciar(true);
                objErro = objDesfazer.Carregar(listLinhas);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            // The pay permissions are asked only when at least one marked row has a title.
            // Transfers alone need no permission here. The check comes before the long Conferir
            // step.
            if (objDesfazer.Titulos > 0)
            {
                // Edit and delete permissions for payables are added on top of menu access, since
                // undoing deletes titles.
                var objTeste = new clsRestricoes();
                objTeste.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Item_Menu_Principal, "DRTV_FIN_CONTAS_PAGAR");
                objTeste.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_FIN_PAGAR_ALTERAR");
                objTeste.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_FIN_PAGAR_EXCLUIR");

                // The key is the marked idca_id list joined by commas, for example IDs 12, 15 and
                // 20 give "12,15,20".
                if (!objTeste.Validar(String.Empty, String.Join(",", listLinhas), GetType().FullName + ".Desfazer_Geracao()"))
                    return;
            }

            // Set before Conferir so that both the checking and the undoing steps report progress
            // through the same callback.
            objDesfazer.Progresso = (sAviso, iAtual, iTotal) => Util.Trabalho.Progresso.Atualizar(sAviso, iAtual, iTotal);
            // The bar's total is the number of loaded rows, Itens.Count, which can differ from the
            // number of marked IDs if Carregar dropped some.
            objErro = Executar_Com_Progresso("Desfazer Geração",
                                             "Conferindo as linhas",
                                             objDesfazer.Itens.Count,
                                             () => objDesfazer.Conferir(Name));
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            // Conferir splits the rows. Liberados go on to Desfazer, and Barrados are only
            // reported with their Motivo_Bloqueio. When some rows are blocked, the user must agree
            // to proceed with the rest.
            var listLiberados = objDesfazer.Liberados;
            var listBarrados = objDesfazer.Barrados;
            // Each blocked row becomes one line. For example, two blocked rows give two lines of
            // the form "- description: reason".
            String sBarrados = String.Join(Environment.NewLine, listBarrados.Select(x => "- " + x.Descricao + ": " + x.Motivo_Bloqueio));

            if (listLiberados.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso_Longo("Nenhuma das linhas marcadas pode ser desfeita. Motivo por linha:" + Environment.NewLine + Environment.NewLine + sBarrados);
                return;
            }

            if (listBarrados.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso_Longo(listBarrados.Count + " das " + objDesfazer.Itens.Count + " linhas não podem ser desfeitas e ficam de fora. Motivo por linha:" + Environment.NewLine + Environment.NewLine + sBarrados);
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja desfazer as outras " + listLiberados.Count + "?") != DialogResult.Yes)
                    return;
            }

            // Transferencia splits the count. For example, three released rows with one transfer
            // give 2 titles and 1 transfer.
            int iTitulos = listLiberados.Count(x => !x.Transferencia);
            int iTransferencias = listLiberados.Count(x => x.Transferencia);
            // The total uses absolute values, so rows of -100.00 and 250.00 show 350.00, formatted
            // in the current culture.
            String sVai = "Serão desfeitos " + iTitulos + " título(s), com a baixa estornada e o título excluído, e "
                        + iTransferencias + " transferência(s), com as duas "
                        + "pernas excluídas do extrato, somando " + listLiberados.Sum(x => Math.Abs(x.Valor)).ToString("N2") + "."
                        + " As linhas voltam para gerar de novo. Não é possível desfazer esta operação.";
            // One row gets a plain yes/no naming the row. Several rows get the critical
            // confirmation.
            if (listLiberados.Count == 1)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Longa(listLiberados[0].Descricao + "." + Environment.NewLine + Environment.NewLine + sVai + Environment.NewLine + Environment.NewLine + "Confirma?") != DialogResult.Yes)
                    return;
            }
            else
            {
                // This form object is created only to show the critical confirmation.
                var objFormulario = new CALTARIXFormularios();
                if (!objFormulario.CALTARIX_Exibir_Confirmacao_Critica("Desfazer Geração", sVai))
                    return;
            }

            // Only the Liberados rows are undone, so the bar's total is their count.
            objErro = Executar_Com_Progresso("Desfazer Geração",
                                             "Desfazendo as linhas",
                                             listLiberados.Count,
                                             () => objDesfazer.Desfazer(Name));
            // Failures are per row. The rows listed in Falhas stay as they were, while the others
            // are already undone.
            if (objErro != null)
                Util.Erros.Processar_Erro(objErro);
            else if (objDesfazer.Falhas.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso_Longo(
                    objDesfazer.Desfeitas + " linha(s) desfeita(s). " + objDesfazer.Falhas.Count + " não foram, e continuam como estavam. Motivo por linha:" +
                    Environment.NewLine + Environment.NewLine + String.Join(Environment.NewLine, objDesfazer.Falhas));
            }

            // Refreshes even after an error, so the grid shows whatever was undone before the
            // failure.
            Atualizar_Grid(Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("idca_id")));
        }

        /// <summary>
        /// Roda uma etapa longa com a barra de progresso aberta e o formulário bloqueado, devolvendo o erro da etapa.
        /// </summary>
        private Exception Executar_Com_Progresso(String sTitulo, String sAviso, int iTotal, Func<Exception> objEtapa)
        {
            // Runs a step on the UI thread and returns its error. A returned exception and a
            // thrown one both end up in the result.
            Exception objErro = null;

            // The step runs synchronously on the UI thread. The parent form is disabled so nothing
            // else can be clicked, and the finally block re-enables it even when the step throws.
            ParentForm.Enabled = false;
            try
            {
                // The caller's Progresso callback moves the bar that is started here.
                Util.Trabalho.Progresso.Iniciar(sTitulo, sAviso, iTotal, true);
                objErro = objEtapa();
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                // Descansar ends the progress display in finally, like the other busy blocks,
                // before the form is enabled again.
                Util.Trabalho.Descansar();
                ParentForm.Enabled = true;
            }

            return objErro;
        }

        /// <summary>
        /// The using block disposes the dialog as soon as it closes.
        /// </summary>
        private void ObjBotao_Depara_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (var objFrm = new frmDespesa_Cartao_Depara())
                objFrm.ShowDialog(ParentForm);

            // Refreshes whatever the dialog result, since the mappings may have changed.
            Atualizar_Grid();
        }
        #endregion

        #region ..[ ESCOLHA ]..
        /// <summary>
        /// Because inline editors are always cancelled, this click is the only way to change one
        /// row's choice.
        /// </summary>
        private void GridView_Sintetico_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.RowHandle < 0)
                return;

            // Only the four choice columns react to a click. Any other column returns here.
            Despesa_Cartao_Mapeamento.eCampo objCampo;
            if (e.Column.FieldName == cntColuna_Fornecedor)
                objCampo = Despesa_Cartao_Mapeamento.eCampo.Fornecedor;
            else if (e.Column.FieldName == cntColuna_Plano)
                objCampo = Despesa_Cartao_Mapeamento.eCampo.Plano_Contas;
            else if (e.Column.FieldName == cntColuna_Centro_Custo)
                objCampo = Despesa_Cartao_Mapeamento.eCampo.Centro_Custo;
            else if (e.Column.FieldName == cntColuna_Conta)
                objCampo = Despesa_Cartao_Mapeamento.eCampo.Conta_Corrente;
            else
                return;

            // "Gerada" and "Não gera" rows ignore clicks on the choice columns. They are colored
            // neither red nor green by RowCellStyle either.
            String sSituacao = gridView_Sintetico.GetRowCellValue(e.RowHandle, "Situacao").ToString();
            // The ToString in the line above has no null check, unlike RowCellStyle, so a row with
            // a null Situacao throws here.
            if (sSituacao == cntSituacao_Gerada || sSituacao == cntSituacao_Nao_Gera)
                return;

            // Linha de Carga só deixa escolher a Conta Corrente.
            if (gridView_Sintetico.GetRowCellValue(e.RowHandle, "Natureza")?.ToString() == cntNatureza_Carga
            && objCampo != Despesa_Cartao_Mapeamento.eCampo.Conta_Corrente)
                return;

            // A false result ends the click without writing anything.
            if (!UtilDespesa_Cartao.Selecionar(objCampo, out UtilDespesa_Cartao.Escolha objEscolha))
                return;

            // The ID is read after the dialog, from the same row handle as the click.
            int iIDCA = Convert.ToInt32(gridView_Sintetico.GetRowCellValue(e.RowHandle, "idca_id"));
            // Refreshes only when the write succeeded, and refocuses the edited row by its ID.
            if (Gravar(new List<int> {iIDCA}, objCampo, objEscolha))
                Atualizar_Grid(iIDCA);
        }

        /// <summary>
        /// Aplica a escolha às linhas marcadas. A confirmação só vem quando é mais de uma linha.
        /// </summary>
        private void Atribuir_Massa(Despesa_Cartao_Mapeamento.eCampo campo, String sCampo)
        {
            // These are row handles. They are turned into IDs only after the dialog, and the
            // handles are kept to sum Valor.
            List<int> listLinhas = gridView_Sintetico.CALTARIX_Pegar_RowHandles()
                                                     .Where(h => h >= 0)
                                                     .ToList();
            // An empty list shows the warning and opens no selection dialog.
            if (listLinhas.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Marque as linhas ou selecione uma linha.");
                return;
            }

            // A false result ends here, before any ID is read or any confirmation is shown.
            if (!UtilDespesa_Cartao.Selecionar(campo, out UtilDespesa_Cartao.Escolha objEscolha))
                return;

            // No Situacao or Natureza check happens here, unlike a single cell click. Every marked
            // row's ID is passed to Gravar.
            List<int> listIDCA = listLinhas.Select(h => Convert.ToInt32(gridView_Sintetico.GetRowCellValue(h, "idca_id"))).ToList();
            // A single row is written without confirmation.
            if (listIDCA.Count > 1)
            {
                // Sums the grid's Valor for the marked rows, for example 10, 20 and 30.50 give
                // 60.50.
                decimal dTotal = listLinhas.Sum(h => Convert.ToDecimal(gridView_Sintetico.GetRowCellValue(h, "Valor")));
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sCampo + " será atribuído a " + listIDCA.Count + " linhas, somando " + dTotal.ToString("N2") + ". " +
                                                          "Linha que não gera título ou que já tem título fica de fora." +
                                                          " Confirma?") != DialogResult.Yes)
                    return;
            }

            // Refreshes only on success, keeping focus on the row that was focused.
            if (Gravar(listIDCA, campo, objEscolha))
                Atualizar_Grid(Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("idca_id")));
        }

        /// <summary>
        /// Returns true on success and false after showing the error. The callers refresh the grid
        /// only on true.
        /// </summary>
        private bool Gravar(List<int> listLinhas, Despesa_Cartao_Mapeamento.eCampo campo, UtilDespesa_Cartao.Escolha escolha)
        {
            int iCriados = 0;
            Exception objErro = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                // One call writes the chosen ID and account to every row in the list. This
                // control's Name goes as the last string argument, as it does for Conferir,
                // Desfazer and Aplicar_Historico.
                objErro = Despesa_Cartao_Mapeamento.Atribuir(listLinhas, campo, escolha.ID, escolha.Conta, Name, out iCriados);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                // False tells the caller to skip the refresh.
                return false;
            }

            return true;
        }
        #endregion
        #region ..[ OPÇÕES ]..
        /// <summary>
        /// Three steps in order: read the suggested cards, confirm using their count, then apply
        /// them. Each step shows the busy indicator on its own.
        /// </summary>
        private void ObjBotao_Historico_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataTable objCartoes = null;
            Exception objErro = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                // objCartoes is filled through out. The same table is later passed to
                // Aplicar_Historico, so the count confirmed is the set applied.
                objErro = Despesa_Cartao_Importacao.Pegar_Cartoes_Sugeridos(out objCartoes);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            var objFormulario = new CALTARIXFormularios();
            // The card count in the message comes from the first step. Nothing is written before
            // the user confirms.
            String sMensagem = "Serão cadastrados " + objCartoes.Rows.Count + " cartão(ões), e o de-para de tipo será aprendido das linhas que já geraram título e, no que " +
                               "elas não resolvem, dos títulos lançados à mão. O que já está cadastrado e o que já está preenchido nas linhas não muda. " +
                               "Depois, confira os cartões na tela de Cartões e complete as linhas que forem específicas.";
            if (!objFormulario.CALTARIX_Exibir_Confirmacao_Critica("Sugerir pelo histórico", sMensagem))
                return;

            int iDepto = 0;
            try
            {
                Util.Trabalho.Iniciar(true);
                // The table read before the confirmation is applied. Nothing is read again between
                // the confirmation and this call.
                objErro = Despesa_Cartao_Importacao.Aplicar_Historico(objCartoes, Name, out iDepto);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            // iDepto is filled by Aplicar_Historico with the number of mapping lines learned.
            this.CALTARIX_Exibir_Toast(objCartoes.Rows.Count + " cartão(ões) cadastrado(s) e " + iDepto + " linha(s) de de-para aprendida(s).", 2);
            // Refreshes after the toast, so rows completed by the learned mappings show their new
            // values.
            Atualizar_Grid();
        }
        #endregion

        #region ..[ DESIGNER ]..
        /// <summary>
        /// Owns svgImageCollection, which is created with it. Dispose disposes the container.
        /// </summary>
        private IContainer components;
        private PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private LabelControl labelControl_Mes;
        private ComboBoxEdit comboBoxEdit_Mes;
        private LabelControl labelControl_Situacao;
        private ComboBoxEdit comboBoxEdit_Situacao;
        private SimpleButton simpleButton_Marcar_Todos;
        private SimpleButton simpleButton_Desmarcar_Todos;
        /// <summary>
        /// Rows from the grid procedure become its DataSource in Atualizar_Grid.
        /// </summary>
        private GridControl gridControl_Sintetico;
        private GridView gridView_Sintetico;
        /// <summary>
        /// Bound to idca_id and not made visible. It is still the key read by every ID lookup and
        /// by LocateByValue.
        /// </summary>
        private GridColumn gridColumn_ID;
        /// <summary>
        /// Carries the footer's row count summary.
        /// </summary>
        private GridColumn gridColumn_Data;
        private GridColumn gridColumn_Usuario;
        private GridColumn gridColumn_Final;
        private GridColumn gridColumn_Tipo;
        private GridColumn gridColumn_Descricao;
        /// <summary>
        /// The footer sums this column, and Atribuir_Massa sums it for the marked rows in its
        /// confirmation.
        /// </summary>
        private GridColumn gridColumn_Valor;
        /// <summary>
        /// Status is a separate field from Situacao. Only Situacao drives the colors, the click
        /// rules and the filter.
        /// </summary>
        private GridColumn gridColumn_Status;
        private GridColumn gridColumn_Relatorio;
        private GridColumn gridColumn_Despesa;
        private GridColumn gridColumn_Tipo_Despesa;
        private GridColumn gridColumn_Centro_Custo;
        private GridColumn gridColumn_Projeto;
        private GridColumn gridColumn_Layout;
        private GridColumn gridColumn_Importada_Em;
        /// <summary>
        /// Situacao drives the colors, the click rules and the situation filter.
        /// </summary>
        private GridColumn gridColumn_Situacao;
        private GridColumn gridColumn_Conta_Corrente;
        private GridColumn gridColumn_Fornecedor;
        private GridColumn gridColumn_Plano_Contas;
        private GridColumn gridColumn_Centro_Custo_ERP;
        private GridColumn gridColumn_Origem_CC;
        private GridColumn gridColumn_Funcionario;
        /// <summary>
        /// Hidden by default, but RowCellClick reads its value to limit Carga rows to the bank
        /// account choice.
        /// </summary>
        private GridColumn gridColumn_Natureza;
        /// <summary>
        /// Its keys are the ones Criar_Ribbon passes when it builds each button.
        /// </summary>
        private SvgImageCollection svgImageCollection;

        /// <summary>
        /// Disposes the components container only when called from Dispose(), not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the top panel with the month and situation filters and the mark buttons, then
        /// the grid with its columns and the ribbon images. The four choice columns take their
        /// FieldName from the column constants.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            panelControl_Opcoes_Grid = new PanelControl();
            simpleButton_Desmarcar_Todos = new SimpleButton();
            simpleButton_Marcar_Todos = new SimpleButton();
            comboBoxEdit_Situacao = new ComboBoxEdit();
            labelControl_Situacao = new LabelControl();
            comboBoxEdit_Mes = new ComboBoxEdit();
            labelControl_Mes = new LabelControl();
            caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            gridControl_Sintetico = new GridControl();
            gridView_Sintetico = new GridView();
            gridColumn_ID = new GridColumn();
            gridColumn_Data = new GridColumn();
            gridColumn_Usuario = new GridColumn();
            gridColumn_Final = new GridColumn();
            gridColumn_Tipo = new GridColumn();
            gridColumn_Descricao = new GridColumn();
            gridColumn_Valor = new GridColumn();
            gridColumn_Status = new GridColumn();
            gridColumn_Relatorio = new GridColumn();
            gridColumn_Despesa = new GridColumn();
            gridColumn_Tipo_Despesa = new GridColumn();
            gridColumn_Centro_Custo = new GridColumn();
            gridColumn_Projeto = new GridColumn();
            gridColumn_Layout = new GridColumn();
            gridColumn_Importada_Em = new GridColumn();
            gridColumn_Situacao = new GridColumn();
            gridColumn_Conta_Corrente = new GridColumn();
            gridColumn_Fornecedor = new GridColumn();
            gridColumn_Plano_Contas = new GridColumn();
            gridColumn_Centro_Custo_ERP = new GridColumn();
            gridColumn_Origem_CC = new GridColumn();
            gridColumn_Funcionario = new GridColumn();
            gridColumn_Natureza = new GridColumn();
            svgImageCollection = new SvgImageCollection(components);
            ((ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((ISupportInitialize)comboBoxEdit_Situacao.Properties).BeginInit();
            ((ISupportInitialize)comboBoxEdit_Mes.Properties).BeginInit();
            ((ISupportInitialize)gridControl_Sintetico).BeginInit();
            ((ISupportInitialize)gridView_Sintetico).BeginInit();
            ((ISupportInitialize)svgImageCollection).BeginInit();
            SuspendLayout();
            //
            // panelControl_Opcoes_Grid
            //
            panelControl_Opcoes_Grid.Controls.Add(simpleButton_Desmarcar_Todos);
            panelControl_Opcoes_Grid.Controls.Add(simpleButton_Marcar_Todos);
            panelControl_Opcoes_Grid.Controls.Add(comboBoxEdit_Situacao);
            panelControl_Opcoes_Grid.Controls.Add(labelControl_Situacao);
            panelControl_Opcoes_Grid.Controls.Add(comboBoxEdit_Mes);
            panelControl_Opcoes_Grid.Controls.Add(labelControl_Mes);
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Dock = DockStyle.Top;
            panelControl_Opcoes_Grid.Location = new Point(0, 0);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new Size(1200, 36);
            panelControl_Opcoes_Grid.TabIndex = 5;
            //
            // simpleButton_Desmarcar_Todos
            //
            simpleButton_Desmarcar_Todos.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            simpleButton_Desmarcar_Todos.ImageOptions.SvgImageSize = new Size(16, 16);
            simpleButton_Desmarcar_Todos.Location = new Point(458, 7);
            simpleButton_Desmarcar_Todos.Name = "simpleButton_Desmarcar_Todos";
            simpleButton_Desmarcar_Todos.Size = new Size(100, 22);
            simpleButton_Desmarcar_Todos.TabIndex = 8;
            simpleButton_Desmarcar_Todos.Text = "Desmarcar Todos";
            //
            // simpleButton_Marcar_Todos
            //
            simpleButton_Marcar_Todos.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            simpleButton_Marcar_Todos.ImageOptions.SvgImageSize = new Size(16, 16);
            simpleButton_Marcar_Todos.Location = new Point(352, 7);
            simpleButton_Marcar_Todos.Name = "simpleButton_Marcar_Todos";
            simpleButton_Marcar_Todos.Size = new Size(100, 22);
            simpleButton_Marcar_Todos.TabIndex = 7;
            simpleButton_Marcar_Todos.Text = "Marcar Todos";
            //
            // comboBoxEdit_Situacao
            //
            comboBoxEdit_Situacao.Location = new Point(206, 8);
            comboBoxEdit_Situacao.Name = "comboBoxEdit_Situacao";
            comboBoxEdit_Situacao.Properties.Buttons.AddRange(new EditorButton[] {new EditorButton(ButtonPredefines.Combo)});
            comboBoxEdit_Situacao.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit_Situacao.Size = new Size(130, 20);
            comboBoxEdit_Situacao.TabIndex = 4;
            //
            // labelControl_Situacao
            //
            labelControl_Situacao.Location = new Point(155, 11);
            labelControl_Situacao.Name = "labelControl_Situacao";
            labelControl_Situacao.Size = new Size(45, 13);
            labelControl_Situacao.TabIndex = 3;
            labelControl_Situacao.Text = "Situação:";
            //
            // comboBoxEdit_Mes
            //
            comboBoxEdit_Mes.Location = new Point(39, 8);
            comboBoxEdit_Mes.Name = "comboBoxEdit_Mes";
            comboBoxEdit_Mes.Properties.Buttons.AddRange(new EditorButton[] {new EditorButton(ButtonPredefines.Combo)});
            comboBoxEdit_Mes.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit_Mes.Size = new Size(100, 20);
            comboBoxEdit_Mes.TabIndex = 2;
            //
            // labelControl_Mes
            //
            labelControl_Mes.Location = new Point(10, 11);
            labelControl_Mes.Name = "labelControl_Mes";
            labelControl_Mes.Size = new Size(23, 13);
            labelControl_Mes.TabIndex = 1;
            labelControl_Mes.Text = "Mês:";
            //
            // caltarixOpcoesGridView_Principal
            //
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new Point(831, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new Size(367, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;
            //
            // gridControl_Sintetico
            //
            gridControl_Sintetico.Dock = DockStyle.Fill;
            gridControl_Sintetico.Location = new Point(0, 36);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.Name = "gridControl_Sintetico";
            gridControl_Sintetico.Size = new Size(1200, 452);
            gridControl_Sintetico.TabIndex = 6;
            gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {gridView_Sintetico});
            //
            // gridView_Sintetico
            //
            gridView_Sintetico.Columns.AddRange(new GridColumn[]
                                                {
                                                    gridColumn_ID,
                                                    gridColumn_Data,
                                                    gridColumn_Usuario,
                                                    gridColumn_Final,
                                                    gridColumn_Tipo,
                                                    gridColumn_Descricao,
                                                    gridColumn_Valor,
                                                    gridColumn_Status,
                                                    gridColumn_Relatorio,
                                                    gridColumn_Despesa,
                                                    gridColumn_Tipo_Despesa,
                                                    gridColumn_Centro_Custo,
                                                    gridColumn_Projeto,
                                                    gridColumn_Layout,
                                                    gridColumn_Importada_Em,
                                                    gridColumn_Situacao,
                                                    gridColumn_Conta_Corrente,
                                                    gridColumn_Fornecedor,
                                                    gridColumn_Plano_Contas,
                                                    gridColumn_Centro_Custo_ERP,
                                                    gridColumn_Origem_CC,
                                                    gridColumn_Funcionario,
                                                    gridColumn_Natureza
                                                });
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            gridView_Sintetico.OptionsView.ColumnAutoWidth = false;
            gridView_Sintetico.OptionsView.ShowFooter = true;
            //
            // gridColumn_ID
            //
            gridColumn_ID.Caption = "ID";
            gridColumn_ID.FieldName = "idca_id";
            gridColumn_ID.Name = "gridColumn_ID";
            gridColumn_ID.OptionsColumn.FixedWidth = true;
            gridColumn_ID.Width = 60;
            //
            // gridColumn_Data
            //
            gridColumn_Data.Caption = "Data";
            gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn_Data.DisplayFormat.FormatType = FormatType.DateTime;
            gridColumn_Data.FieldName = "Data";
            gridColumn_Data.Name = "gridColumn_Data";
            gridColumn_Data.OptionsColumn.FixedWidth = true;
            gridColumn_Data.Summary.AddRange(new GridSummaryItem[] {new GridColumnSummaryItem(SummaryItemType.Count, "Data", "{0} Registros encontrados")});
            gridColumn_Data.Visible = true;
            gridColumn_Data.VisibleIndex = 0;
            gridColumn_Data.Width = 130;
            //
            // gridColumn_Usuario
            //
            gridColumn_Usuario.Caption = "Usuário";
            gridColumn_Usuario.FieldName = "Usuario";
            gridColumn_Usuario.Name = "gridColumn_Usuario";
            gridColumn_Usuario.Visible = true;
            gridColumn_Usuario.VisibleIndex = 1;
            gridColumn_Usuario.Width = 180;
            //
            // gridColumn_Final
            //
            gridColumn_Final.Caption = "Final";
            gridColumn_Final.FieldName = "Final";
            gridColumn_Final.Name = "gridColumn_Final";
            gridColumn_Final.OptionsColumn.FixedWidth = true;
            gridColumn_Final.Visible = true;
            gridColumn_Final.VisibleIndex = 2;
            gridColumn_Final.Width = 60;
            //
            // gridColumn_Tipo
            //
            gridColumn_Tipo.Caption = "Tipo";
            gridColumn_Tipo.FieldName = "Tipo";
            gridColumn_Tipo.Name = "gridColumn_Tipo";
            gridColumn_Tipo.OptionsColumn.FixedWidth = true;
            gridColumn_Tipo.Visible = true;
            gridColumn_Tipo.VisibleIndex = 3;
            gridColumn_Tipo.Width = 100;
            //
            // gridColumn_Descricao
            //
            gridColumn_Descricao.Caption = "Descrição";
            gridColumn_Descricao.FieldName = "Descricao";
            gridColumn_Descricao.Name = "gridColumn_Descricao";
            gridColumn_Descricao.Visible = true;
            gridColumn_Descricao.VisibleIndex = 10;
            gridColumn_Descricao.Width = 220;
            //
            // gridColumn_Valor
            //
            gridColumn_Valor.Caption = "Valor";
            gridColumn_Valor.DisplayFormat.FormatString = "n2";
            gridColumn_Valor.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Valor.FieldName = "Valor";
            gridColumn_Valor.Name = "gridColumn_Valor";
            gridColumn_Valor.OptionsColumn.FixedWidth = true;
            gridColumn_Valor.Summary.AddRange(new GridSummaryItem[] {new GridColumnSummaryItem(SummaryItemType.Sum, "Valor", "{0:n2}")});
            gridColumn_Valor.Visible = true;
            gridColumn_Valor.VisibleIndex = 11;
            gridColumn_Valor.Width = 100;
            //
            // gridColumn_Status
            //
            gridColumn_Status.Caption = "Status";
            gridColumn_Status.FieldName = "Status";
            gridColumn_Status.Name = "gridColumn_Status";
            gridColumn_Status.OptionsColumn.FixedWidth = true;
            gridColumn_Status.Visible = true;
            gridColumn_Status.VisibleIndex = 12;
            gridColumn_Status.Width = 80;
            //
            // gridColumn_Relatorio
            //
            gridColumn_Relatorio.Caption = "Relatório";
            gridColumn_Relatorio.FieldName = "Relatorio_ID";
            gridColumn_Relatorio.Name = "gridColumn_Relatorio";
            gridColumn_Relatorio.OptionsColumn.FixedWidth = true;
            gridColumn_Relatorio.Visible = true;
            gridColumn_Relatorio.VisibleIndex = 13;
            gridColumn_Relatorio.Width = 80;
            //
            // gridColumn_Despesa
            //
            gridColumn_Despesa.Caption = "Despesa";
            gridColumn_Despesa.FieldName = "Despesa_ID";
            gridColumn_Despesa.Name = "gridColumn_Despesa";
            gridColumn_Despesa.OptionsColumn.FixedWidth = true;
            gridColumn_Despesa.Visible = true;
            gridColumn_Despesa.VisibleIndex = 14;
            gridColumn_Despesa.Width = 80;
            //
            // gridColumn_Tipo_Despesa
            //
            gridColumn_Tipo_Despesa.Caption = "Tipo de Despesa";
            gridColumn_Tipo_Despesa.FieldName = "Tipo_Despesa";
            gridColumn_Tipo_Despesa.Name = "gridColumn_Tipo_Despesa";
            gridColumn_Tipo_Despesa.Visible = true;
            gridColumn_Tipo_Despesa.VisibleIndex = 15;
            gridColumn_Tipo_Despesa.Width = 150;
            //
            // gridColumn_Centro_Custo
            //
            gridColumn_Centro_Custo.Caption = "Centro de Custo no Extrato";
            gridColumn_Centro_Custo.FieldName = "Centro_Custo";
            gridColumn_Centro_Custo.Name = "gridColumn_Centro_Custo";
            gridColumn_Centro_Custo.Visible = true;
            gridColumn_Centro_Custo.VisibleIndex = 16;
            gridColumn_Centro_Custo.Width = 130;
            //
            // gridColumn_Projeto
            //
            gridColumn_Projeto.Caption = "Projeto";
            gridColumn_Projeto.FieldName = "Projeto";
            gridColumn_Projeto.Name = "gridColumn_Projeto";
            gridColumn_Projeto.Width = 120;
            //
            // gridColumn_Layout
            //
            gridColumn_Layout.Caption = "Layout";
            gridColumn_Layout.FieldName = "Layout";
            gridColumn_Layout.Name = "gridColumn_Layout";
            gridColumn_Layout.Width = 200;
            //
            // gridColumn_Importada_Em
            //
            gridColumn_Importada_Em.Caption = "Importada em";
            gridColumn_Importada_Em.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn_Importada_Em.DisplayFormat.FormatType = FormatType.DateTime;
            gridColumn_Importada_Em.FieldName = "Importada_Em";
            gridColumn_Importada_Em.Name = "gridColumn_Importada_Em";
            gridColumn_Importada_Em.OptionsColumn.FixedWidth = true;
            gridColumn_Importada_Em.Width = 130;
            //
            // gridColumn_Situacao
            //
            gridColumn_Situacao.Caption = "Situação";
            gridColumn_Situacao.FieldName = "Situacao";
            gridColumn_Situacao.Name = "gridColumn_Situacao";
            gridColumn_Situacao.Visible = true;
            gridColumn_Situacao.VisibleIndex = 4;
            gridColumn_Situacao.Width = 90;
            //
            // gridColumn_Conta_Corrente
            //
            gridColumn_Conta_Corrente.Caption = "Conta Corrente";
            gridColumn_Conta_Corrente.FieldName = cntColuna_Conta;
            gridColumn_Conta_Corrente.Name = "gridColumn_Conta_Corrente";
            gridColumn_Conta_Corrente.Visible = true;
            gridColumn_Conta_Corrente.VisibleIndex = 5;
            gridColumn_Conta_Corrente.Width = 120;
            //
            // gridColumn_Fornecedor
            //
            gridColumn_Fornecedor.Caption = cntColuna_Fornecedor;
            gridColumn_Fornecedor.FieldName = cntColuna_Fornecedor;
            gridColumn_Fornecedor.Name = "gridColumn_Fornecedor";
            gridColumn_Fornecedor.Visible = true;
            gridColumn_Fornecedor.VisibleIndex = 6;
            gridColumn_Fornecedor.Width = 180;
            //
            // gridColumn_Plano_Contas
            //
            gridColumn_Plano_Contas.Caption = "Plano de Contas";
            gridColumn_Plano_Contas.FieldName = cntColuna_Plano;
            gridColumn_Plano_Contas.Name = "gridColumn_Plano_Contas";
            gridColumn_Plano_Contas.Visible = true;
            gridColumn_Plano_Contas.VisibleIndex = 7;
            gridColumn_Plano_Contas.Width = 170;
            //
            // gridColumn_Centro_Custo_ERP
            //
            gridColumn_Centro_Custo_ERP.Caption = "Centro de Custo";
            gridColumn_Centro_Custo_ERP.FieldName = cntColuna_Centro_Custo;
            gridColumn_Centro_Custo_ERP.Name = "gridColumn_Centro_Custo_ERP";
            gridColumn_Centro_Custo_ERP.Visible = true;
            gridColumn_Centro_Custo_ERP.VisibleIndex = 8;
            gridColumn_Centro_Custo_ERP.Width = 170;
            //
            // gridColumn_Origem_CC
            //
            gridColumn_Origem_CC.Caption = "Origem do CC";
            gridColumn_Origem_CC.FieldName = "Origem_CC";
            gridColumn_Origem_CC.Name = "gridColumn_Origem_CC";
            gridColumn_Origem_CC.Visible = true;
            gridColumn_Origem_CC.VisibleIndex = 9;
            gridColumn_Origem_CC.Width = 80;
            //
            // gridColumn_Funcionario
            //
            gridColumn_Funcionario.Caption = "Funcionário";
            gridColumn_Funcionario.FieldName = "Funcionario";
            gridColumn_Funcionario.Name = "gridColumn_Funcionario";
            gridColumn_Funcionario.Width = 170;
            //
            // gridColumn_Natureza
            //
            gridColumn_Natureza.Caption = "Natureza";
            gridColumn_Natureza.FieldName = "Natureza";
            gridColumn_Natureza.Name = "gridColumn_Natureza";
            gridColumn_Natureza.Width = 90;
            //
            // svgImageCollection
            //
            svgImageCollection.Add("abrir", "image://svgimages/actions/open2.svg");
            svgImageCollection.Add("gerar_titulos", "image://svgimages/icon builder/weather_lightning.svg");
            svgImageCollection.Add("de_para", "image://svgimages/format/replace.svg");
            svgImageCollection.Add("historico", "image://svgimages/dashboards/convertto.svg");
            svgImageCollection.Add("fornecedor", "image://svgimages/business objects/bo_vendor.svg");
            svgImageCollection.Add("plano_contas", "image://svgimages/diagramicons/applychanges.svg");
            svgImageCollection.Add("centro_custo", "image://svgimages/spreadsheet/percentstyle.svg");
            svgImageCollection.Add("conta_corrente", "image://svgimages/icon builder/business_bank.svg");
            svgImageCollection.Add("detalhar_titulo", "image://svgimages/business objects/bo_mydetails.svg");
            svgImageCollection.Add("alterar_titulo", "image://svgimages/icon builder/actions_edit.svg");
            svgImageCollection.Add("gerar_transferencias", "image://svgimages/spreadsheet/sortfields.svg");
            svgImageCollection.Add("desfazer", "image://svgimages/dashboards/undo.svg");
            //
            // uscManutencao_Despesa_Cartao_Sintetico
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Opcoes_Grid);
            Name = "uscManutencao_Despesa_Cartao_Sintetico";
            Size = new Size(1200, 488);
            ((ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            panelControl_Opcoes_Grid.PerformLayout();
            ((ISupportInitialize)comboBoxEdit_Situacao.Properties).EndInit();
            ((ISupportInitialize)comboBoxEdit_Mes.Properties).EndInit();
            ((ISupportInitialize)gridControl_Sintetico).EndInit();
            ((ISupportInitialize)gridView_Sintetico).EndInit();
            ((ISupportInitialize)svgImageCollection).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
