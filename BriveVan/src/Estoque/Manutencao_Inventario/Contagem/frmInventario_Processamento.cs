/*
 * Posts a finished inventory count to stock from a DevExpress ribbon form. Carregar reads the
 * inventory, the server date, the movement types allowed for inventory, and any interrupted run or
 * fixed ledger date, then fills the editors and sets which of them are enabled. Validar and
 * Pre_Visualizar each open their own connection, run a query through Inventario_Processamento on a
 * background task, and show the returned table in the one shared grid, whose columns are rebuilt
 * each time. Processar copies the editor values into a parameter object and runs the posting on a
 * background task, while progress events are marshalled back to the UI thread. After a failure or
 * interruption it reloads through Carregar, so an open run locks the parameters. The flags set by
 * Bloquear_Tela and Ocupar_Tela decide which buttons are enabled and stop the form from closing
 * while work is in progress.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading.Tasks;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos.Inventario;
using BriveVan.Negocios.Estoque.Inventario;
using BriveVan.Componentes.CALTARIXErro;
using CALTARIX.Resources;
using BriveVan._Util.Seguranca;

namespace BriveVan.Estoque.Manutencao_Inventario.Contagem
{
    /// <summary>
    /// Screen that applies a finished count to the stock ledger. Buttons: Validar lists the
    /// blocking issues and warnings, Pré-visualizar shows the per-item differences, Processar posts
    /// the adjustments, and Interromper stops a run. An interrupted run is resumed with its stored
    /// parameters, never with the ones on screen.
    /// </summary>
    public class frmInventario_Processamento : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Access directive checked by clsRestricoes before any processing starts. Validar and
        /// Pré-visualizar do not check it.
        /// </summary>
        private const string cntDiretiva_Acesso = "DRTV_INV_CONT_PROCESSAR";

        /// <summary>
        /// Loaded in Carregar with its own connection. Validar, Pré-visualizar and Processar read
        /// only its ID, and Processar passes it back to Carregar to reload after a failed or
        /// interrupted run. Carregar must therefore run before any of those buttons is used.
        /// </summary>
        private clsInventario myInventario = null;
        /// <summary>
        /// Non-null when the server reports an interrupted run for this inventory. It puts
        /// Processar into resume mode, with a different confirmation and no validation.
        /// Bloquear_Tela keeps the parameter editors disabled while it is set, and Atualizar_Hora
        /// shows its stored timestamp.
        /// </summary>
        private Inventario_Processamento_Execucao myExecucao_Aberta = null;
        /// <summary>
        /// Holds the object only while Processar runs, so Interromper does nothing between runs.
        /// Processar's finally block unsubscribes the progress handler from it and sets it back to
        /// null.
        /// </summary>
        private Inventario_Processamento myProcessamento = null;

        /// <summary>
        /// Replaced in Carregar by the server date, so "today" follows the server clock rather than
        /// the workstation clock.
        /// </summary>
        DateTime myHoje = DateTime.Today;
        /// <summary>
        /// DateTime.MinValue means there is no fixed ledger date. Any other value locks the date
        /// editor and changes the hint text.
        /// </summary>
        DateTime myData_Kardex_Fixa = DateTime.MinValue;

        /// <summary>
        /// DateTime.MinValue means no run has started yet, and Atualizar_Tempos then shows nothing.
        /// </summary>
        DateTime myInicio = DateTime.MinValue;

        /// <summary>
        /// Set through Bloquear_Tela. While true, FormClosing refuses to close the form.
        /// </summary>
        bool myProcessando = false;
        /// <summary>
        /// Set through Ocupar_Tela during Validar and Pré-visualizar, and it also blocks closing.
        /// </summary>
        bool myConsultando = false;
        /// <summary>
        /// Makes the progress bar start only once per run. Processar resets it before each run.
        /// </summary>
        bool myProgresso_Ativo = false;

        public frmInventario_Processamento()
        {
            // Runs first because Inicializar_Componentes configures the grid view and the ribbon
            // page that the designer code creates.
            InitializeComponent();

            Inicializar_Componentes();
        }

        void Inicializar_Componentes()
        {
            this.WindowState = FormWindowState.Maximized;

            Criar_Ribbon();

            // The designer's status bar is hidden. Progress is shown through the labels and
            // Util.Trabalho instead.
            ribbonStatusBar.Visible = false;

            // The grid is read-only and has the search panel and column auto-filter turned on,
            // because it only displays the results of Validar and Pré-visualizar.
            gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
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
                Permitir_Filtrar_Coluna = true
            });

            // The hint below the date depends on the chosen date, so it is rebuilt whenever the
            // date changes.
            dateEdit_Data_Kardex.EditValueChanged += delegate
            {
                Atualizar_Hora();
            };

            // Registered once here, so the close guard also covers the Fechar button, since that
            // button only calls Close.
            this.FormClosing += Frm_FormClosing;

            // These calls run before Carregar, so the hint shows the prompt for an empty date and
            // the times label stays blank.
            Atualizar_Hora();
            Atualizar_Tempos();
        }

        /// <summary>
        /// Builds the buttons at run time. The five button fields declared at the end of the class
        /// are assigned only here, so Bloquear_Tela and Ocupar_Tela depend on this method having
        /// run.
        /// </summary>
        private void Criar_Ribbon()
        {
            var rpg_Processamento = ribbonPage_Principal.CALTARIX_Criar_Grupo("Processamento", "ribbonPageGroup_Processamento");
            rpg_Processamento.Tag = "##";

            barButtonItem_Validar = rpg_Processamento.CALTARIX_Criar_Botao("Validar", "barButtonItem_Validar", Icones_16.Detalhar, Icones_32.Detalhar);
            // Passing true makes Validar show a message even when nothing blocks. Its boolean
            // result is discarded here.
            barButtonItem_Validar.ItemClick += async delegate (object s, DevExpress.XtraBars.ItemClickEventArgs e)
            {
                await Validar(true);
            };

            barButtonItem_Previa = rpg_Processamento.CALTARIX_Criar_Botao("Pré-visualizar", "barButtonItem_Previa", Icones_16.Atualizar, Icones_32.Atualizar);
            // Pre_Visualizar is async void and is not awaited. It catches its own errors and
            // clears the busy state itself.
            barButtonItem_Previa.ItemClick += delegate (object s, DevExpress.XtraBars.ItemClickEventArgs e)
            {
                Pre_Visualizar();
            };
            barButtonItem_Processar = rpg_Processamento.CALTARIX_Criar_Botao_Processar();
            barButtonItem_Processar.ItemClick += BarButtonItem_Processar_ItemClick;
            barButtonItem_Interromper = rpg_Processamento.CALTARIX_Criar_Botao("Interromper", "barButtonItem_Interromper", Icones_16.Cancelar, Icones_32.Cancelar);
            // Disabled at start. Bloquear_Tela(true) is the only place that enables it again.
            barButtonItem_Interromper.Enabled = false;
            barButtonItem_Interromper.ItemClick += BarButtonItem_Interromper_ItemClick;

            var rpg_Fechar = ribbonPage_Principal.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            rpg_Fechar.Tag = "##";
            barButtonItem_Fechar = rpg_Fechar.CALTARIX_Criar_Botao_Fechar();
            // The close can still be cancelled by Frm_FormClosing while a run or query is active.
            barButtonItem_Fechar.ItemClick += delegate (object s, DevExpress.XtraBars.ItemClickEventArgs e)
            {
                this.Close();
            };
        }

        /// <summary>
        /// Loads a fresh clsInventario bound to its own connection, copying only Pkey from the
        /// argument. Processar also calls this method after a failed or interrupted run, so it runs
        /// again on a form that is already filled, and every editor value below is reassigned or
        /// kept.
        /// </summary>
        public void Carregar(clsInventario inventario)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                // A new connection on each call, closed in the finally block whether loading
                // succeeds or fails.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                myInventario = new clsInventario(Util.Sessao.Sessao_Atual, objConexao);
                myInventario.Pkey = inventario.Pkey;
                myInventario.Carregar();

                textEdit_Inventario.Text = string.Format("{0} - {1}", myInventario.ID, myInventario.Descricao);
                // A null Almoxarifado leaves the field empty instead of throwing.
                textEdit_Almoxarifado.Text = myInventario.Almoxarifado != null ? myInventario.Almoxarifado.Descricao : string.Empty;

                // Uses the server date so that no user can choose a ledger date after the server's
                // today.
                myHoje = objConexao.Pegar_Data_Servidor().Date;
                // The date editor cannot go past the server's today. Earlier dates remain
                // selectable.
                dateEdit_Data_Kardex.Properties.MaxDate = myHoje;

                // A single query reads the movement types that pass the moty_stat, moty_inventario
                // and moty_movi_esto filters. The split into entry and exit lists happens in
                // memory below.
                DataSet ds = objConexao.Carregar_DataSet("SELECT moty_pkey, RTRIM(LTRIM(moty_code)) + ' - ' + UPPER(RTRIM(LTRIM(moty_desc))) AS Descricao, moty_tipo FROM Moviment_Type WHERE moty_stat = 0 AND moty_inventario = 1 AND moty_movi_esto = 1 ORDER BY moty_code");

                // Each DataView filters on moty_tipo and sorts by the display text, and ToTable
                // copies the rows into a separate table for each lookup. A type whose moty_tipo is
                // neither 'E' nor 'S' appears in neither list.
                DataTable dtEntradas = new DataView(ds.Tables[0], "moty_tipo = 'E'", "Descricao", DataViewRowState.CurrentRows).ToTable();
                DataTable dtSaidas = new DataView(ds.Tables[0], "moty_tipo = 'S'", "Descricao", DataViewRowState.CurrentRows).ToTable();

                lookUpEdit_Entrada.Properties.DataSource = dtEntradas;
                lookUpEdit_Saida.Properties.DataSource = dtSaidas;

                // A single configured movement type is preselected. With zero or several, the user
                // has to choose, and Processar refuses a null value.
                if (dtEntradas.Rows.Count == 1) lookUpEdit_Entrada.EditValue = dtEntradas.Rows[0]["moty_pkey"].ToString();
                if (dtSaidas.Rows.Count == 1) lookUpEdit_Saida.EditValue = dtSaidas.Rows[0]["moty_pkey"].ToString();

                // This default document text applies to a new run. The block for an interrupted
                // run overwrites it below.
                textEdit_Documento.Text = "INVENTÁRIO";
                // The cut at 120 characters matches the MaxLength of textEdit_Observacoes.
                textEdit_Observacoes.Text = myInventario.Descricao.Length > 120 ? myInventario.Descricao.Substring(0, 120) : myInventario.Descricao;

                // This instance is used only to query the interrupted run and the fixed ledger
                // date. Processar creates its own.
                var objExecucao = new Inventario_Processamento(Util.Sessao.Sessao_Atual, objConexao);

                // Both lookups use the inventory ID, not the Pkey that was used to load the
                // inventory.
                myExecucao_Aberta = objExecucao.Pegar_Execucao_Aberta(myInventario.ID);
                myData_Kardex_Fixa = objExecucao.Pegar_Data_Kardex_Fixa(myInventario.ID);

                // Inventário por número de série: a data do Kardex é definida automaticamente,
                // um dia antes do início da contagem. Por isso ela não pode ser alterada aqui.
                if (myExecucao_Aberta == null && myData_Kardex_Fixa != DateTime.MinValue) dateEdit_Data_Kardex.EditValue = myData_Kardex_Fixa;

                // Existe um processamento interrompido: os parâmetros são restaurados e ficam fixos,
                // para que o restante seja feito de forma igual ao que já foi processado.
                if (myExecucao_Aberta != null)
                {
                    // These parameters come from the interrupted run. Bloquear_Tela keeps them
                    // read-only, so the remaining items are posted exactly like the items already
                    // processed.
                    lookUpEdit_Entrada.EditValue = myExecucao_Aberta.Moty_Entrada;
                    lookUpEdit_Saida.EditValue = myExecucao_Aberta.Moty_Saida;
                    // Only the date part goes into the editor. Atualizar_Hora shows the full
                    // stored timestamp, read from myExecucao_Aberta itself.
                    dateEdit_Data_Kardex.EditValue = myExecucao_Aberta.Data_Kardex.Date;
                    textEdit_Documento.Text = myExecucao_Aberta.Documento;
                    textEdit_Observacoes.Text = myExecucao_Aberta.Observacoes;

                    labelControl_Execucao.Appearance.ForeColor = Color.DarkRed;
                    // N0 groups thousands and drops decimals in the processed and total item
                    // counts. The first part names when the stored run started and who started it.
                    labelControl_Execucao.Text = string.Format
                    (
                        "Processamento interrompido, iniciado em {0:dd/MM/yyyy HH:mm} por {1}: ",

                        myExecucao_Aberta.Inicio,
                        myExecucao_Aberta.Usuario
                    )
                    + string.Format
                    (
                        "{0:N0} de {1:N0} item(ns) já processado(s). ",

                        myExecucao_Aberta.Itens_Processados,
                        myExecucao_Aberta.Itens_Total
                    )
                    + "Processar retoma a partir dos itens que faltam, com os mesmos parâmetros, que por isso não podem ser alterados.";
                }

                // Called with false so the editors get their enabled state from myExecucao_Aberta
                // and myData_Kardex_Fixa, which were just loaded.
                Bloquear_Tela(false);
                // This explicit call is needed because assigning an unchanged EditValue raises no
                // EditValueChanged. That happens on a reload after a failed run with the same
                // date, or when no date was assigned at all.
                Atualizar_Hora();
            }
            catch (Exception e)
            {
                // Errors here are reported through caltarixErro with this form as owner. Editors
                // filled before the failure keep their values.
                caltarixErro objErro = new caltarixErro();
                objErro.CALTARIX_Processar_Erro(e, this);
            }
            finally
            {
                // objConexao is null when the constructor threw. The state check skips a
                // connection that is not open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Returns true only when no row has ipd_bloqueia set. Warnings alone do not block. A
        /// caught error returns false, so Processar never starts after a failed validation.
        /// </summary>
        private async Task<bool> Validar(bool bExibir_Mensagem_Sem_Pendencia)
        {
            ConexaoSqlClient objConexao = null;

            // The busy state is set before any await. The finally block clears it on every path,
            // including the early return for blocking rows.
            Ocupar_Tela(true);
            // Each path below calls Descansar before any message box is shown.
            Util.Trabalho.Iniciar(true);

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                var objProcessamento = new Inventario_Processamento(Util.Sessao.Sessao_Atual, objConexao);

                // Read on the UI thread before Task.Run, so the background work never touches form
                // fields.
                int iInve_ID = myInventario.ID;

                // The table is read back on the UI thread after the await. Each row is one issue,
                // and ipd_bloqueia marks whether it blocks.
                DataTable dtPendencias = await Task.Run(() => objProcessamento.Validar(iInve_ID));

                int iBloqueios = 0;

                foreach (DataRow dr in dtPendencias.Rows)
                {
                    // A DBNull in ipd_bloqueia would make Convert.ToBoolean throw, which ends in
                    // the catch and returns false.
                    if (Convert.ToBoolean(dr["ipd_bloqueia"])) iBloqueios++;
                }

                // With 5 rows, 2 of them blocking, the caption reads "Pendências: 2 impedem o
                // processamento, 3 são avisos".
                Exibir_Grid(dtPendencias, string.Format("Pendências: {0:N0} impedem o processamento, {1:N0} são avisos", iBloqueios, dtPendencias.Rows.Count - iBloqueios));
                // Must follow Exibir_Grid, because captions and visibility can only be set on the
                // columns created from the new table.
                Configurar_Colunas_Pendencias();

                Util.Trabalho.Descansar();

                // The issue list stays in the grid even when false is returned, so the user can
                // see what blocks.
                if (iBloqueios > 0)
                {
                    Util.Mensagem.Exibir_Aviso(string.Format("Há {0:N0} pendência(s) que impedem o processamento. Elas estão listadas na tela, junto com os avisos.", iBloqueios));

                    return false;
                }

                // When called from Processar the flag is false. The run then starts without an
                // extra dialog when only warnings exist.
                if (bExibir_Mensagem_Sem_Pendencia) Util.Mensagem.Exibir_Informacao(dtPendencias.Rows.Count == 0 ? "Nenhuma pendência encontrada." : string.Format("Nenhuma pendência impede o processamento. Há {0:N0} aviso(s) listado(s) na tela.", dtPendencias.Rows.Count));

                return true;
            }
            catch (Exception e)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(e, null);

                return false;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();

                // The form may already be disposed when the awaited task returns. Touching its
                // buttons then would throw.
                if (!this.IsDisposed) Ocupar_Tela(false);
            }
        }

        /// <summary>
        /// Runs from a ribbon click and is not awaited, so it is async void and handles every
        /// exception inside. It needs only the date and the loaded inventory.
        /// </summary>
        private async void Pre_Visualizar()
        {
            // The preview needs a date because the balance and average cost it compares against
            // are taken on that date.
            if (dateEdit_Data_Kardex.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe a data do inventário no Kardex para pré-visualizar.");

                return;
            }

            ConexaoSqlClient objConexao = null;

            // The same busy pattern as Validar: buttons are disabled and closing is refused until
            // the finally block.
            Ocupar_Tela(true);
            Util.Trabalho.Iniciar(true);

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                var objProcessamento = new Inventario_Processamento(Util.Sessao.Sessao_Atual, objConexao);

                int iInve_ID = myInventario.ID;
                // Only the date part is used, so any time component in the editor is ignored.
                DateTime dData_Kardex = dateEdit_Data_Kardex.DateTime.Date;

                // Each returned row is one pending item, with the quantity, cost and value columns
                // that are totalled below and named in Configurar_Colunas_Previa.
                DataTable dtPrevia = await Task.Run(() => objProcessamento.Pegar_Previa(iInve_ID, dData_Kardex));

                int iCom_Diferenca = 0;
                int iNao_Contados = 0;
                // The total is accumulated as a decimal, so summing many money values adds no
                // floating-point rounding.
                decimal dDiferenca_Valor = 0;

                foreach (DataRow dr in dtPrevia.Rows)
                {
                    // An item counts as "with difference" only when its quantity differs. A
                    // value-only difference is included in the total but not in this count.
                    if (Convert.ToDecimal(dr["Qtde_Diferenca"]) != 0) iCom_Diferenca++;
                    // Nao_Contado rows are counted separately so the caption can say how many
                    // items will be zeroed.
                    if (Convert.ToBoolean(dr["Nao_Contado"])) iNao_Contados++;

                    // This is a signed sum, so gains and losses cancel out. For example, +150.00
                    // and -150.00 give a total of 0.00.
                    dDiferenca_Valor += Convert.ToDecimal(dr["Valor_Diferenca"]);
                }

                // Empty when no item is uncounted, so the caption then has no parenthesis. With 3
                // uncounted items it adds "(inclui 3 não contado(s) com saldo, que serão
                // zerados)".
                string sNao_Contados = iNao_Contados > 0 ? string.Format(" (inclui {0:N0} não contado(s) com saldo, que serão zerados)", iNao_Contados) : string.Empty;

                // For 10 rows, 4 with a quantity difference and a net value of -25.5, the caption
                // ends with "10 item(ns) pendente(s)…, 4 com diferença de quantidade, diferença de
                // valor -25.50", using the local decimal separator.
                Exibir_Grid(dtPrevia, string.Format("Prévia em {0:dd/MM/yyyy}: {1:N0} item(ns) pendente(s){2}, {3:N0} com diferença de quantidade, diferença de valor {4:N2}", dData_Kardex, dtPrevia.Rows.Count, sNao_Contados, iCom_Diferenca, dDiferenca_Valor));
                Configurar_Colunas_Previa();

                Util.Trabalho.Descansar();
            }
            catch (Exception e)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(e, null);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();

                if (!this.IsDisposed) Ocupar_Tela(false);
            }
        }

        /// <summary>
        /// Shared by Validar and Pré-visualizar. The caption it sets replaces the instruction text
        /// from the designer.
        /// </summary>
        private void Exibir_Grid(DataTable dtDados, string sTitulo)
        {
            // The grid shows either the issues or the preview, and each has different columns.
            // Clearing the columns first lets the new table create its own column set.
            gridControl_Itens.DataSource = null;
            gridView_Itens.Columns.Clear();

            gridControl_Itens.DataSource = dtDados;

            gridView_Itens.ViewCaption = sTitulo;
        }

        /// <summary>
        /// The field names must match the columns returned by Inventario_Processamento.Validar. A
        /// field that is absent is skipped by Configurar_Coluna.
        /// </summary>
        private void Configurar_Colunas_Pendencias()
        {
            Configurar_Coluna("ipd_bloqueia", "Impede", true);
            Configurar_Coluna("ipd_tipo", "Tipo", true);
            // The product key stays in the grid's data but is not shown.
            Configurar_Coluna("ipd_prod_fkey", "Chave", false);
            Configurar_Coluna("prod_bar__code", "Código", true);
            Configurar_Coluna("prod_desc", "Produto", true);
            Configurar_Coluna("ipd_mensagem", "Pendência", true);

            // Fits the column widths after the captions are set, so the widths match the new
            // captions.
            gridView_Itens.BestFitColumns();
        }

        /// <summary>
        /// The same field-name rule applies, against the table returned by Pegar_Previa.
        /// </summary>
        private void Configurar_Colunas_Previa()
        {
            Configurar_Coluna("prod_bar__code", "Código", true);
            Configurar_Coluna("prod_desc", "Produto", true);
            Configurar_Coluna("prod_unit", "Un.", true);
            Configurar_Coluna("Qtde_Contada", "Contado", true);
            Configurar_Coluna("Custo_Contado", "Custo contado", true);
            Configurar_Coluna("Saldo_Na_Data", "Saldo na data", true);
            Configurar_Coluna("Custo_Medio_Na_Data", "Custo médio na data", true);
            Configurar_Coluna("Qtde_Diferenca", "Diferença (qtde)", true);
            Configurar_Coluna("Valor_Contado", "Valor contado", true);
            Configurar_Coluna("Valor_Na_Data", "Valor na data", true);
            Configurar_Coluna("Valor_Diferenca", "Diferença (valor)", true);
            Configurar_Coluna("Sem_Movimento_Estoque", "F6/Serviço", true);
            Configurar_Coluna("Nao_Contado", "Não contado", true);
            // The item keys are kept in the data but hidden from the user.
            Configurar_Coluna("ivt1_pkey", "ivt1_pkey", false);
            Configurar_Coluna("ivt1_prod_fkey", "Chave", false);

            gridView_Itens.BestFitColumns();
        }

        private void Configurar_Coluna(string sCampo, string sTitulo, bool bVisivel)
        {
            // A column is skipped when the returned table does not contain it, so a missing field
            // does not throw.
            if (gridView_Itens.Columns[sCampo] == null) return;

            gridView_Itens.Columns[sCampo].Caption = sTitulo;
            gridView_Itens.Columns[sCampo].Visible = bVisivel;
        }

        /// <summary>
        /// Chooses one of five hint texts, checked in this order: empty date, interrupted run,
        /// fixed ledger date, server today, any other day. For example, with no open run and no
        /// fixed date, choosing the server's today gives the "Hoje" text, and choosing yesterday
        /// gives the 23:59:58 text.
        /// </summary>
        private void Atualizar_Hora()
        {
            if (dateEdit_Data_Kardex.EditValue == null)
            {
                labelControl_Hora.Text = "Informe o dia em que o inventário deve ser registrado no Kardex. Essa data define o saldo que será zerado e o ponto a partir do qual o custo médio é recalculado.";

                return;
            }

            // During a resume the stored timestamp, including its time, is the one that applies,
            // whatever is in the editor.
            if (myExecucao_Aberta != null)
            {
                labelControl_Hora.Text = string.Format("Horário do registro no Kardex (da execução interrompida): {0:dd/MM/yyyy HH:mm:ss}.", myExecucao_Aberta.Data_Kardex);

                return;
            }

            // The fixed-date text ignores whatever date is in the editor, because Bloquear_Tela
            // keeps that editor disabled in this case.
            if (myData_Kardex_Fixa != DateTime.MinValue)
            {
                labelControl_Hora.Text = "Inventário por número de série: é registrado às 23:59:58 do dia anterior ao início da contagem, com o saldo anterior lido às 23:59:59. Produtos da restrição que não foram contados, mas tinham saldo, são zerados junto com seus números de série.";

                return;
            }

            // Compared against the server date from Carregar, not against the local clock.
            if (dateEdit_Data_Kardex.DateTime.Date == myHoje)
            {
                labelControl_Hora.Text = "Hoje: todos os itens são registrados no instante em que o processamento começar, e o saldo anterior é lido nesse mesmo instante.";
            }
            else
            {
                labelControl_Hora.Text = "Os itens são registrados às 23:59:58 do dia informado, com o saldo anterior lido às 23:59:59.";
            }
        }

        /// <summary>
        /// The checks run in this order: movement types, date, access directive, confirmation, and
        /// then validation for a new run only. Each failed check returns before the screen is
        /// locked.
        /// </summary>
        private async void BarButtonItem_Processar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Both lookups hold movement type keys, and Processar calls ToString on them without
            // another null check.
            if (lookUpEdit_Entrada.EditValue == null || lookUpEdit_Saida.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Configure os tipos de movimento de entrada e de saída do inventário.");

                return;
            }

            if (dateEdit_Data_Kardex.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe a data do registro do inventário no Kardex. ATENÇÃO: essa data influencia o cálculo do custo médio e deve ser a data a que esta contagem se refere.");

                return;
            }

            // Only the generic access permission for cntDiretiva_Acesso is registered before
            // Validar is called.
            clsRestricoes objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, cntDiretiva_Acesso);
            // Stops here without a message when the user lacks the directive. Clicking the button
            // alone is not enough.
            if (objRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "", null) == false) return;

            // The resume question omits the warning about adding items, which appears only for a
            // new run.
            string sPergunta = myExecucao_Aberta != null
                ? "Confirma a retomada do processamento interrompido, com os mesmos parâmetros?"
                : "Confirma a atualização do estoque conforme a contagem?" + Environment.NewLine + Environment.NewLine + "Atenção: depois do processamento não é possível acrescentar itens ao inventário. Certifique-se de que todos os itens foram lançados.";

            // Any answer other than Yes cancels before validation, so no query runs.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sPergunta) != DialogResult.Yes) return;

            // A resumed run skips validation. Only a new run has to pass Validar first.
            if (myExecucao_Aberta == null)
            {
                // Nova execução: tudo deve ser validado antes de iniciar.
                if (await Validar(false) == false) return;
            }

            // Not awaited. Processar handles its own errors and the screen lock.
            Processar();
        }

        /// <summary>
        /// Sends a stop request to the running Inventario_Processamento. It returns without a
        /// message when no run is active.
        /// </summary>
        private void BarButtonItem_Interromper_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (myProcessamento == null) return;

            myProcessamento.Interromper();

            // Interruption is cooperative. The button is disabled so the request is not sent twice
            // while the current block finishes.
            barButtonItem_Interromper.Enabled = false;

            // Processar replaces this text once the background task returns.
            labelControl_Etapa.Text = "Interrompendo ao fim do bloco em andamento...";
        }

        /// <summary>
        /// Launched without await from the click handler. Every outcome ends in the finally block,
        /// which releases the run object and the connection and unlocks the screen.
        /// </summary>
        private async void Processar()
        {
            ConexaoSqlClient objConexao = null;

            // Setting myProcessando here makes FormClosing refuse to close the form from this
            // point until the finally block unlocks it.
            Bloquear_Tela(true);

            // The elapsed-time label is measured from this local moment, not from the server.
            myInicio = DateTime.Now;
            Atualizar_Tempos();

            labelControl_Etapa.Text = " ";
            labelControl_Situacao.Text = " ";
            // Cleared so that the first progress event of this run starts a new progress bar.
            myProgresso_Ativo = false;

            Util.Trabalho.Iniciar(false);

            try
            {
                // The parameter object also carries results back. Interrompido, Itens_Processados,
                // Kardex_Gerados and Kardex_Recalculados are read from it after the task returns.
                var objParametros = new Inventario_Processamento_Parametros();

                objParametros.Inve_ID = myInventario.ID;
                // The ValueMember is moty_pkey, so ToString yields the movement type key. Both
                // values were checked for null in the click handler.
                objParametros.Moty_Entrada = lookUpEdit_Entrada.EditValue.ToString();
                objParametros.Moty_Saida = lookUpEdit_Saida.EditValue.ToString();
                // During a resume, the disabled editor holds the stored run's date, which Carregar
                // loaded, so the same day is sent again.
                objParametros.Data_Kardex = dateEdit_Data_Kardex.DateTime.Date;
                // Leading and trailing spaces are trimmed from both text parameters before they
                // are sent.
                objParametros.Documento = textEdit_Documento.Text.Trim();
                objParametros.Observacoes = textEdit_Observacoes.Text.Trim();

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                myProcessamento = new Inventario_Processamento(Util.Sessao.Sessao_Atual, objConexao);
                // Subscribed before Task.Run, so no progress event from the start of the run is
                // missed.
                myProcessamento.CALTARIX_Inventario_Processamento_Progresso += Inventario_Processamento_Progresso;

                // A local copy is captured by the lambda, because finally sets myProcessamento to
                // null while the task may still reference it.
                var objProcessamento = myProcessamento;

                // Processar reports an expected failure or an interruption as a returned
                // exception. Anything that is thrown falls into the catch below.
                Exception exProcessamento = await Task.Run(() => objProcessamento.Processar(objParametros));

                // Descansar is called before any message box, matching the order used in Validar.
                Util.Trabalho.Descansar();
                Atualizar_Tempos();

                if (exProcessamento != null)
                {
                    labelControl_Etapa.Text = objParametros.Interrompido ? "Processamento interrompido." : "Processamento não realizado.";
                    // A run stopped after 120 items shows "120 item(ns) processado(s) nesta
                    // sessão". With zero items the label is blanked.
                    labelControl_Situacao.Text = objParametros.Itens_Processados > 0 ? string.Format("{0:N0} item(ns) processado(s) nesta sessão.", objParametros.Itens_Processados) : " ";

                    Util.Mensagem.Exibir_Aviso(exProcessamento.Message);

                    // Reloading picks up the now-open interrupted run, so the parameters become
                    // locked and the resume message appears.
                    Carregar(myInventario);
                }
                else
                {
                    labelControl_Etapa.Text = "Processamento concluído.";
                    // For example, 500 items, 980 generated movements and 3,200 recalculated rows
                    // give "500 item(ns) processado(s), 980 movimento(s) gerado(s) no Kardex,
                    // 3,200 linha(s) do Kardex recalculada(s)", using the local digit grouping.
                    labelControl_Situacao.Text = string.Format("{0:N0} item(ns) processado(s), {1:N0} movimento(s) gerado(s) no Kardex, {2:N0} linha(s) do Kardex recalculada(s).", objParametros.Itens_Processados, objParametros.Kardex_Gerados, objParametros.Kardex_Recalculados);

                    Util.Mensagem.Exibir_Informacao("Processamento concluído com sucesso! Para consultar as movimentações, use a Ficha Kardex do produto." + Environment.NewLine + Environment.NewLine + labelControl_Situacao.Text);

                    // Cleared before Close, otherwise FormClosing would cancel the close because a
                    // run still seems to be in progress.
                    myProcessando = false;

                    // Returns OK to a caller that showed the form modally. Close follows.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception e)
            {
                // Reached when the task throws, or when an exception occurs before or after it,
                // such as while building the parameters.
                Util.Trabalho.Descansar();
                Atualizar_Tempos();

                // Items already posted stay posted. The next Processar call finds the open run and
                // resumes from there.
                labelControl_Etapa.Text = "Processamento interrompido por erro. Os itens já processados continuam gravados; processar de novo retoma a partir dos que faltam.";
                labelControl_Situacao.Text = " ";

                Util.Erros.Processar_Erro(e, null);

                // Reloading picks up the open run, so the parameters become locked and the resume
                // message appears.
                Carregar(myInventario);
            }
            finally
            {
                // myProcessamento is still null if an exception happened before it was created, so
                // the check avoids unsubscribing from nothing.
                if (myProcessamento != null)
                {
                    // Unsubscribed so that a late progress event cannot reach this form after the
                    // run.
                    myProcessamento.CALTARIX_Inventario_Processamento_Progresso -= Inventario_Processamento_Progresso;
                    myProcessamento = null;
                }

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();

                // After the Close on success the form may already be disposed. Bloquear_Tela is
                // then skipped, because touching its controls would throw.
                if (!this.IsDisposed) Bloquear_Tela(false);
            }
        }

        /// <summary>
        /// Raised from the background task while Processar runs.
        /// </summary>
        private void Inventario_Processamento_Progresso(object sender, Inventario_Processamento_Progresso_EventArgs e)
        {
            // O processamento roda fora da thread da tela: os textos só são alterados na própria thread.
            if (this.InvokeRequired)
            {
                // Skipped when the form is gone or has no handle, because BeginInvoke would throw.
                // The call re-enters this method on the UI thread.
                if (this.IsDisposed == false && this.IsHandleCreated) this.BeginInvoke(new Action(() => Inventario_Processamento_Progresso(sender, e)));

                return;
            }

            // The step description is always shown, with or without item counts.
            labelControl_Etapa.Text = e.Descricao;

            // A total of zero marks a step without item counts. That step only updates the busy
            // notice.
            if (e.Progresso_Total > 0)
            {
                // A current count of 250 and a total of 1000 give "250 de 1,000 item(ns)", with
                // the local digit grouping.
                labelControl_Situacao.Text = string.Format("{0:N0} de {1:N0} item(ns)", e.Progresso_Atual, e.Progresso_Total);

                if (myProgresso_Ativo == false)
                {
                    // The first counted event of a run creates the progress display with that
                    // event's total. Later events only update it.
                    Util.Trabalho.Progresso.Iniciar(labelControl_Situacao.Text, e.Progresso_Total, false);
                    myProgresso_Ativo = true;
                }

                Util.Trabalho.Progresso.Atualizar(labelControl_Situacao.Text, e.Progresso_Atual, e.Progresso_Total);
            }
            else
            {
                // The second argument passed to Atualizar_Aviso is true for a step without counts.
                Util.Trabalho.Atualizar_Aviso(e.Descricao, true);
            }

            // The elapsed time moves only when an event arrives, because no timer refreshes it.
            Atualizar_Tempos();
        }

        /// <summary>
        /// Every close is cancelled while the form is busy, whatever the close reason, including
        /// closes started by the Fechar button.
        /// </summary>
        private void Frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is allowed only when neither a run nor a query is in progress.
            if (myProcessando == false && myConsultando == false) return;

            e.Cancel = true;

            // The wording tells the user that Interromper lets the current block finish and allows
            // a later resume.
            if (myProcessando) Util.Mensagem.Exibir_Aviso("O processamento está em andamento. Use Interromper: o bloco atual termina e o restante pode ser retomado depois.");
            else Util.Mensagem.Exibir_Aviso("Aguarde o fim da consulta em andamento.");
        }

        /// <summary>
        /// Called when a run starts, after it ends or fails, and on each progress event. Both ends
        /// of the elapsed time use the local clock.
        /// </summary>
        private void Atualizar_Tempos()
        {
            if (myInicio == DateTime.MinValue)
            {
                labelControl_Tempos.Text = " ";

                return;
            }

            TimeSpan sDecorrido = DateTime.Now - myInicio;

            // For example, a run started 1 hour, 2 minutes and 3 seconds ago shows Decorrido
            // 01:02:03.
            labelControl_Tempos.Text = string.Format("Início: {0:dd/MM/yyyy HH:mm:ss}     Decorrido: {1:hh\\:mm\\:ss}", myInicio, sDecorrido);
        }

        /// <summary>
        /// Called with true when a run starts, and with false from Carregar and from Processar's
        /// finally block. The false case works out whether the editors can be edited from
        /// myExecucao_Aberta and myData_Kardex_Fixa, instead of enabling everything again.
        /// </summary>
        private void Bloquear_Tela(bool bBloquear)
        {
            myProcessando = bBloquear;

            // Parameters stay read-only during a run and for the whole time an interrupted run
            // exists.
            bool bEditavel = !bBloquear && myExecucao_Aberta == null;

            lookUpEdit_Entrada.Enabled = bEditavel;
            lookUpEdit_Saida.Enabled = bEditavel;
            // The date is additionally locked when the inventory has a fixed ledger date.
            dateEdit_Data_Kardex.Enabled = bEditavel && myData_Kardex_Fixa == DateTime.MinValue;
            textEdit_Documento.Enabled = bEditavel;
            textEdit_Observacoes.Enabled = bEditavel;

            // All four action buttons are disabled while a run is locked. Interromper stays the
            // only way to act on the run.
            barButtonItem_Validar.Enabled = !bBloquear;
            barButtonItem_Previa.Enabled = !bBloquear;
            barButtonItem_Processar.Enabled = !bBloquear;
            barButtonItem_Fechar.Enabled = !bBloquear;
            // Interromper is the only button that is enabled only while a run is active.
            barButtonItem_Interromper.Enabled = bBloquear;
        }

        /// <summary>
        /// Always used in pairs: true before a query and false in the finally blocks of Validar and
        /// Pre_Visualizar.
        /// </summary>
        private void Ocupar_Tela(bool bOcupada)
        {
            myConsultando = bOcupada;

            // Interromper and the editors are not changed here. Validar and Pré-visualizar only
            // disable the actions that would start other work or close the form.
            barButtonItem_Validar.Enabled = !bOcupada;
            barButtonItem_Previa.Enabled = !bOcupada;
            barButtonItem_Processar.Enabled = !bOcupada;
            barButtonItem_Fechar.Enabled = !bOcupada;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose, not during finalization.
        /// base.Dispose releases the controls through the form's control tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// One LayoutControl fills the area below the ribbon. Each editor and label sits in its own
        /// LayoutControlItem, stacked from top to bottom, with the grid last. BeginInit and EndInit
        /// pairs surround the property setup so the DevExpress controls apply it together. The
        /// ribbon buttons are not created here. Criar_Ribbon adds them.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Aviso = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Inventario = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Almoxarifado = new DevExpress.XtraEditors.TextEdit();
            this.lookUpEdit_Entrada = new DevExpress.XtraEditors.LookUpEdit();
            this.lookUpEdit_Saida = new DevExpress.XtraEditors.LookUpEdit();
            this.dateEdit_Data_Kardex = new DevExpress.XtraEditors.DateEdit();
            this.labelControl_Hora = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Observacoes = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Execucao = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Etapa = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Situacao = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Tempos = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Aviso = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Inventario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Almoxarifado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Entrada = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saida = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_Kardex = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Hora = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Execucao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Etapa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tempos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Inventario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Almoxarifado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Entrada.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Saida.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Kardex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Kardex.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inventario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Almoxarifado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Kardex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Execucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Etapa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tempos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 1;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon.Size = new System.Drawing.Size(962, 158);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 676);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(962, 24);
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.labelControl_Aviso);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Inventario);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Almoxarifado);
            this.layoutControl_Principal.Controls.Add(this.lookUpEdit_Entrada);
            this.layoutControl_Principal.Controls.Add(this.lookUpEdit_Saida);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Data_Kardex);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Hora);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Documento);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Observacoes);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Execucao);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Etapa);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Situacao);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Tempos);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Itens);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 158);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(962, 518);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl_Principal";
            // 
            // labelControl_Aviso
            // 
            this.labelControl_Aviso.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl_Aviso.Appearance.Options.UseBackColor = true;
            this.labelControl_Aviso.Appearance.Options.UseTextOptions = true;
            this.labelControl_Aviso.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Aviso.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Aviso.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Aviso.Location = new System.Drawing.Point(4, 4);
            this.labelControl_Aviso.Name = "labelControl_Aviso";
            this.labelControl_Aviso.Padding = new System.Windows.Forms.Padding(4);
            this.labelControl_Aviso.Size = new System.Drawing.Size(954, 30);
            this.labelControl_Aviso.StyleController = this.layoutControl_Principal;
            this.labelControl_Aviso.TabIndex = 0;
            this.labelControl_Aviso.Text = "Atualiza o estoque do almoxarifado pela contagem: zera o saldo que havia na data do Kardex e dá entrada na quantidade contada, ao custo contado. O processamento é irreversível e, depois dele, não é possível acrescentar itens ao inventário.";
            // 
            // textEdit_Inventario
            // 
            this.textEdit_Inventario.Location = new System.Drawing.Point(170, 38);
            this.textEdit_Inventario.Name = "textEdit_Inventario";
            this.textEdit_Inventario.Properties.ReadOnly = true;
            this.textEdit_Inventario.Size = new System.Drawing.Size(788, 20);
            this.textEdit_Inventario.StyleController = this.layoutControl_Principal;
            this.textEdit_Inventario.TabIndex = 1;
            this.textEdit_Inventario.TabStop = false;
            // 
            // textEdit_Almoxarifado
            // 
            this.textEdit_Almoxarifado.Location = new System.Drawing.Point(170, 62);
            this.textEdit_Almoxarifado.Name = "textEdit_Almoxarifado";
            this.textEdit_Almoxarifado.Properties.ReadOnly = true;
            this.textEdit_Almoxarifado.Size = new System.Drawing.Size(788, 20);
            this.textEdit_Almoxarifado.StyleController = this.layoutControl_Principal;
            this.textEdit_Almoxarifado.TabIndex = 2;
            this.textEdit_Almoxarifado.TabStop = false;
            // 
            // lookUpEdit_Entrada
            // 
            this.lookUpEdit_Entrada.Location = new System.Drawing.Point(170, 86);
            this.lookUpEdit_Entrada.Name = "lookUpEdit_Entrada";
            this.lookUpEdit_Entrada.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit_Entrada.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("moty_pkey", "Chave", 60, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descricao", "Tipo de movimento", 300, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default)});
            this.lookUpEdit_Entrada.Properties.DisplayMember = "Descricao";
            this.lookUpEdit_Entrada.Properties.ValueMember = "moty_pkey";
            this.lookUpEdit_Entrada.Properties.NullText = "Selecione o movimento de entrada por inventário...";
            this.lookUpEdit_Entrada.Size = new System.Drawing.Size(788, 20);
            this.lookUpEdit_Entrada.StyleController = this.layoutControl_Principal;
            this.lookUpEdit_Entrada.TabIndex = 3;
            // 
            // lookUpEdit_Saida
            // 
            this.lookUpEdit_Saida.Location = new System.Drawing.Point(170, 110);
            this.lookUpEdit_Saida.Name = "lookUpEdit_Saida";
            this.lookUpEdit_Saida.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit_Saida.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("moty_pkey", "Chave", 60, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descricao", "Tipo de movimento", 300, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default)});
            this.lookUpEdit_Saida.Properties.DisplayMember = "Descricao";
            this.lookUpEdit_Saida.Properties.ValueMember = "moty_pkey";
            this.lookUpEdit_Saida.Properties.NullText = "Selecione o movimento de saída por inventário...";
            this.lookUpEdit_Saida.Size = new System.Drawing.Size(788, 20);
            this.lookUpEdit_Saida.StyleController = this.layoutControl_Principal;
            this.lookUpEdit_Saida.TabIndex = 4;
            // 
            // dateEdit_Data_Kardex
            // 
            this.dateEdit_Data_Kardex.EditValue = null;
            this.dateEdit_Data_Kardex.Location = new System.Drawing.Point(170, 134);
            this.dateEdit_Data_Kardex.Name = "dateEdit_Data_Kardex";
            this.dateEdit_Data_Kardex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Kardex.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Kardex.Size = new System.Drawing.Size(788, 20);
            this.dateEdit_Data_Kardex.StyleController = this.layoutControl_Principal;
            this.dateEdit_Data_Kardex.TabIndex = 5;
            // 
            // labelControl_Hora
            // 
            this.labelControl_Hora.Location = new System.Drawing.Point(4, 158);
            this.labelControl_Hora.Name = "labelControl_Hora";
            this.labelControl_Hora.Size = new System.Drawing.Size(3, 13);
            this.labelControl_Hora.StyleController = this.layoutControl_Principal;
            this.labelControl_Hora.TabIndex = 6;
            this.labelControl_Hora.Text = " ";
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Location = new System.Drawing.Point(170, 175);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.MaxLength = 20;
            this.textEdit_Documento.Size = new System.Drawing.Size(788, 20);
            this.textEdit_Documento.StyleController = this.layoutControl_Principal;
            this.textEdit_Documento.TabIndex = 7;
            // 
            // textEdit_Observacoes
            // 
            this.textEdit_Observacoes.Location = new System.Drawing.Point(170, 199);
            this.textEdit_Observacoes.Name = "textEdit_Observacoes";
            this.textEdit_Observacoes.Properties.MaxLength = 120;
            this.textEdit_Observacoes.Size = new System.Drawing.Size(788, 20);
            this.textEdit_Observacoes.StyleController = this.layoutControl_Principal;
            this.textEdit_Observacoes.TabIndex = 8;
            // 
            // labelControl_Execucao
            // 
            this.labelControl_Execucao.Appearance.Options.UseTextOptions = true;
            this.labelControl_Execucao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Execucao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Execucao.Location = new System.Drawing.Point(4, 223);
            this.labelControl_Execucao.Name = "labelControl_Execucao";
            this.labelControl_Execucao.Size = new System.Drawing.Size(954, 13);
            this.labelControl_Execucao.StyleController = this.layoutControl_Principal;
            this.labelControl_Execucao.TabIndex = 10;
            this.labelControl_Execucao.Text = " ";
            // 
            // labelControl_Etapa
            // 
            this.labelControl_Etapa.Location = new System.Drawing.Point(4, 240);
            this.labelControl_Etapa.Name = "labelControl_Etapa";
            this.labelControl_Etapa.Size = new System.Drawing.Size(3, 13);
            this.labelControl_Etapa.StyleController = this.layoutControl_Principal;
            this.labelControl_Etapa.TabIndex = 11;
            this.labelControl_Etapa.Text = " ";
            // 
            // labelControl_Situacao
            // 
            this.labelControl_Situacao.Location = new System.Drawing.Point(4, 257);
            this.labelControl_Situacao.Name = "labelControl_Situacao";
            this.labelControl_Situacao.Size = new System.Drawing.Size(3, 13);
            this.labelControl_Situacao.StyleController = this.layoutControl_Principal;
            this.labelControl_Situacao.TabIndex = 12;
            this.labelControl_Situacao.Text = " ";
            // 
            // labelControl_Tempos
            // 
            this.labelControl_Tempos.Location = new System.Drawing.Point(4, 274);
            this.labelControl_Tempos.Name = "labelControl_Tempos";
            this.labelControl_Tempos.Size = new System.Drawing.Size(3, 13);
            this.labelControl_Tempos.StyleController = this.layoutControl_Principal;
            this.labelControl_Tempos.TabIndex = 13;
            this.labelControl_Tempos.Text = " ";
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(4, 291);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.MenuManager = this.ribbon;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(954, 223);
            this.gridControl_Itens.TabIndex = 14;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ShowViewCaption = true;
            this.gridView_Itens.ViewCaption = "Use Validar para ver as pendências ou Pré-visualizar para ver as diferenças por item";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Aviso,
            this.layoutControlItem_Inventario,
            this.layoutControlItem_Almoxarifado,
            this.layoutControlItem_Entrada,
            this.layoutControlItem_Saida,
            this.layoutControlItem_Data_Kardex,
            this.layoutControlItem_Hora,
            this.layoutControlItem_Documento,
            this.layoutControlItem_Observacoes,
            this.layoutControlItem_Execucao,
            this.layoutControlItem_Etapa,
            this.layoutControlItem_Situacao,
            this.layoutControlItem_Tempos,
            this.layoutControlItem_Itens});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(962, 518);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Aviso
            // 
            this.layoutControlItem_Aviso.Control = this.labelControl_Aviso;
            this.layoutControlItem_Aviso.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            this.layoutControlItem_Aviso.Size = new System.Drawing.Size(958, 34);
            this.layoutControlItem_Aviso.TextVisible = false;
            // 
            // layoutControlItem_Inventario
            // 
            this.layoutControlItem_Inventario.Control = this.textEdit_Inventario;
            this.layoutControlItem_Inventario.Location = new System.Drawing.Point(0, 34);
            this.layoutControlItem_Inventario.Name = "layoutControlItem_Inventario";
            this.layoutControlItem_Inventario.Size = new System.Drawing.Size(958, 24);
            this.layoutControlItem_Inventario.Text = "Inventário";
            this.layoutControlItem_Inventario.TextSize = new System.Drawing.Size(162, 13);
            // 
            // layoutControlItem_Almoxarifado
            // 
            this.layoutControlItem_Almoxarifado.Control = this.textEdit_Almoxarifado;
            this.layoutControlItem_Almoxarifado.Location = new System.Drawing.Point(0, 58);
            this.layoutControlItem_Almoxarifado.Name = "layoutControlItem_Almoxarifado";
            this.layoutControlItem_Almoxarifado.Size = new System.Drawing.Size(958, 24);
            this.layoutControlItem_Almoxarifado.Text = "Almoxarifado";
            this.layoutControlItem_Almoxarifado.TextSize = new System.Drawing.Size(162, 13);
            // 
            // layoutControlItem_Entrada
            // 
            this.layoutControlItem_Entrada.Control = this.lookUpEdit_Entrada;
            this.layoutControlItem_Entrada.Location = new System.Drawing.Point(0, 82);
            this.layoutControlItem_Entrada.Name = "layoutControlItem_Entrada";
            this.layoutControlItem_Entrada.Size = new System.Drawing.Size(958, 24);
            this.layoutControlItem_Entrada.Text = "Movimento de entrada";
            this.layoutControlItem_Entrada.TextSize = new System.Drawing.Size(162, 13);
            // 
            // layoutControlItem_Saida
            // 
            this.layoutControlItem_Saida.Control = this.lookUpEdit_Saida;
            this.layoutControlItem_Saida.Location = new System.Drawing.Point(0, 106);
            this.layoutControlItem_Saida.Name = "layoutControlItem_Saida";
            this.layoutControlItem_Saida.Size = new System.Drawing.Size(958, 24);
            this.layoutControlItem_Saida.Text = "Movimento de saída";
            this.layoutControlItem_Saida.TextSize = new System.Drawing.Size(162, 13);
            // 
            // layoutControlItem_Data_Kardex
            // 
            this.layoutControlItem_Data_Kardex.Control = this.dateEdit_Data_Kardex;
            this.layoutControlItem_Data_Kardex.Location = new System.Drawing.Point(0, 130);
            this.layoutControlItem_Data_Kardex.Name = "layoutControlItem_Data_Kardex";
            this.layoutControlItem_Data_Kardex.Size = new System.Drawing.Size(958, 24);
            this.layoutControlItem_Data_Kardex.Text = "Data do inventário no Kardex";
            this.layoutControlItem_Data_Kardex.TextSize = new System.Drawing.Size(162, 13);
            // 
            // layoutControlItem_Hora
            // 
            this.layoutControlItem_Hora.Control = this.labelControl_Hora;
            this.layoutControlItem_Hora.Location = new System.Drawing.Point(0, 154);
            this.layoutControlItem_Hora.Name = "layoutControlItem_Hora";
            this.layoutControlItem_Hora.Size = new System.Drawing.Size(958, 17);
            this.layoutControlItem_Hora.TextVisible = false;
            // 
            // layoutControlItem_Documento
            // 
            this.layoutControlItem_Documento.Control = this.textEdit_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point(0, 171);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size(958, 24);
            this.layoutControlItem_Documento.Text = "Documento";
            this.layoutControlItem_Documento.TextSize = new System.Drawing.Size(162, 13);
            // 
            // layoutControlItem_Observacoes
            // 
            this.layoutControlItem_Observacoes.Control = this.textEdit_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 195);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(958, 24);
            this.layoutControlItem_Observacoes.Text = "Observações";
            this.layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(162, 13);
            // 
            // layoutControlItem_Execucao
            // 
            this.layoutControlItem_Execucao.Control = this.labelControl_Execucao;
            this.layoutControlItem_Execucao.Location = new System.Drawing.Point(0, 219);
            this.layoutControlItem_Execucao.Name = "layoutControlItem_Execucao";
            this.layoutControlItem_Execucao.Size = new System.Drawing.Size(958, 17);
            this.layoutControlItem_Execucao.TextVisible = false;
            // 
            // layoutControlItem_Etapa
            // 
            this.layoutControlItem_Etapa.Control = this.labelControl_Etapa;
            this.layoutControlItem_Etapa.Location = new System.Drawing.Point(0, 236);
            this.layoutControlItem_Etapa.Name = "layoutControlItem_Etapa";
            this.layoutControlItem_Etapa.Size = new System.Drawing.Size(958, 17);
            this.layoutControlItem_Etapa.TextVisible = false;
            // 
            // layoutControlItem_Situacao
            // 
            this.layoutControlItem_Situacao.Control = this.labelControl_Situacao;
            this.layoutControlItem_Situacao.Location = new System.Drawing.Point(0, 253);
            this.layoutControlItem_Situacao.Name = "layoutControlItem_Situacao";
            this.layoutControlItem_Situacao.Size = new System.Drawing.Size(958, 17);
            this.layoutControlItem_Situacao.TextVisible = false;
            // 
            // layoutControlItem_Tempos
            // 
            this.layoutControlItem_Tempos.Control = this.labelControl_Tempos;
            this.layoutControlItem_Tempos.Location = new System.Drawing.Point(0, 270);
            this.layoutControlItem_Tempos.Name = "layoutControlItem_Tempos";
            this.layoutControlItem_Tempos.Size = new System.Drawing.Size(958, 17);
            this.layoutControlItem_Tempos.TextVisible = false;
            // 
            // layoutControlItem_Itens
            // 
            this.layoutControlItem_Itens.Control = this.gridControl_Itens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 287);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(958, 227);
            this.layoutControlItem_Itens.TextVisible = false;
            // 
            // frmInventario_Processamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(962, 700);
            this.Controls.Add(this.layoutControl_Principal);
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.ribbonStatusBar);
            this.Name = "frmInventario_Processamento";
            this.Ribbon = this.ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Processamento de Inventário (Atualização de Estoque)";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            this.layoutControl_Principal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Inventario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Almoxarifado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Entrada.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Saida.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Kardex.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Kardex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inventario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Almoxarifado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Kardex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Execucao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Etapa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tempos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The button fields are assigned in Criar_Ribbon, not in InitializeComponent.
        /// Bloquear_Tela, Ocupar_Tela and the Interromper handler switch their Enabled state.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Validar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Previa;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Processar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Interromper;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
        /// <summary>
        /// The ribbon and its status bar are set as the form's Ribbon and StatusBar in
        /// InitializeComponent.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Aviso;
        private DevExpress.XtraEditors.TextEdit textEdit_Inventario;
        private DevExpress.XtraEditors.TextEdit textEdit_Almoxarifado;
        /// <summary>
        /// Both lookups use moty_pkey as ValueMember, so EditValue holds the key that Processar
        /// sends as Moty_Entrada or Moty_Saida.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit_Entrada;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit_Saida;
        /// <summary>
        /// EditValue starts as null. Carregar sets MaxDate to the server date and may preload a
        /// fixed or stored date.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Kardex;
        private DevExpress.XtraEditors.LabelControl labelControl_Hora;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraEditors.TextEdit textEdit_Observacoes;
        /// <summary>
        /// Gets text only when an interrupted run exists. Otherwise it keeps its initial single
        /// space.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl_Execucao;
        /// <summary>
        /// The step label shows progress descriptions during a run and the final outcome
        /// afterwards.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl_Etapa;
        private DevExpress.XtraEditors.LabelControl labelControl_Situacao;
        private DevExpress.XtraEditors.LabelControl labelControl_Tempos;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        /// <summary>
        /// The single view is shared by the issue list and the preview. Exibir_Grid clears its
        /// columns before each new table is bound.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inventario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Almoxarifado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Entrada;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Saida;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Kardex;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Hora;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Execucao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Etapa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Situacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tempos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
    }
}
