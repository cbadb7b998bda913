/*
 * Creates or edits a stored closing for one branch and period, with myID holding the key of the
 * closing on screen and an empty value meaning none is saved yet. Load wires the events and sets
 * defaults, and Shown rebuilds the screen from the database when a key is present. Saving goes one
 * of two ways: Atualiza_Cabec_Relatorio rewrites the header of an existing closing, while Salvar
 * runs stored procedures over the branch's service orders and writes a header, per-order seal
 * details, per-agent summaries and traceability invoice quantities. Salvar then stores the new key
 * in myID and reloads the screen. In the invoice grid only quantity and date can be edited, each
 * edit is saved at once, and Soma_Qtds shows the summed traceability totals.
 */
namespace BriveVan._Especifico.LORRADOR
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using CALTARIX;
    using CALTARIX.Funcoes;
    using CALTARIX.Winforms;
    using CALTARIX.Winforms.Componentes;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Base;

    public partial class frmReport_Fechamento : RibbonForm
    {
        #region Variáveis locais
        /// <summary>
        /// Key of the closing being shown. It is filled either through the ID setter before the
        /// form loads or by Salvar after a generation, and every database read and write in the
        /// form uses it as the parent key.
        /// </summary>
        private string myID = string.Empty;
        #endregion

        #region Construtores
        /// <summary>
        /// Only builds the designer controls. Event wiring, defaults and enabling happen later, in
        /// Load.
        /// </summary>
        public frmReport_Fechamento()
        {
            InitializeComponent();
        }
        #endregion

        #region Propriedades form

        /// <summary>
        /// Write-only. Setting it to false calls Bloquear_Campos, and setting it to true leaves the
        /// form as it is.
        /// </summary>
        public bool Permitir_Alteracao
        {
            set
            {
                if (!value) Bloquear_Campos();
            }
        }

        /// <summary>
        /// Write-only. It must be set before the form is loaded and shown, because Load decides
        /// from myID which controls to enable and Shown decides from it whether to call Monta_Tela.
        /// </summary>
        public string ID
        {
            set
            {
                myID = value;
            }
        }

        #endregion

        #region Eventos form
        /// <summary>
        /// Runs once per form instance. It attaches the handlers, calls the set-up, fills the group
        /// list and then enables controls according to whether myID already holds a key.
        /// </summary>
        private void frmReport_Fechamento_Load_1(object sender, EventArgs e)
        {
            barButtonItem_Salvar.ItemClick += new ItemClickEventHandler(barButtonItem_Salvar_ItemClick);
            evranoCadastro_Fechamento.ValidandoCampo += new EventHandler<EVRANOCadastro_ValidandoCampoEventArgs>(evranoCadastro_Fechamento_ValidandoCampo);
            // Shown is attached here so that Monta_Tela runs after this handler has finished
            // setting defaults. The stored values then overwrite those defaults instead of being
            // overwritten by them.
            this.Shown += new EventHandler(frmReport_Fechamento_Shown);

            // The three grid handlers work as a chain for each cell edit: ShowingEditor allows
            // only the quantity and date columns, ValidatingEditor rejects bad text, and
            // CellValueChanged writes the accepted value to the database.
            gridView_Nota_Entrada.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridConsultas_Nota_Entrada_ShowingEditor);
            gridView_Nota_Entrada.CellValueChanged += new CellValueChangedEventHandler(this.gridConsultas_Nota_Entrada_CellValueChanged);
            gridView_Nota_Entrada.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridConsultas_Nota_Entrada_ValidatingEditor);

            // Sets the default period, loads the branch list and registers the form with the
            // validation component. It has to run before the enabling below, and before Shown, for
            // the defaults to exist and be replaced.
            Inicializar_Componentes();

            // These texts are the same group names that Salvar writes on summary and invoice rows
            // and that Soma_Qtds compares. A typed invoice row stores the chosen text as its
            // group, so it sits under the same name as the generated rows.
            comboBoxEdit_Grupo.Properties.Items.Add("PÓ QUIMICO BC (001 - 002 - 011)");
            comboBoxEdit_Grupo.Properties.Items.Add("PÓ QUIMICO ABC (003 - 004 - 012 - 014)");
            comboBoxEdit_Grupo.Properties.Items.Add("DIÓXIDO DE CARBONO (005)");
            comboBoxEdit_Grupo.Properties.Items.Add("AMPOLA DE DIÓXIDO DE CARBONO (013)");
            comboBoxEdit_Grupo.Properties.Items.Add("ÁGUA (006 - 007)");
            comboBoxEdit_Grupo.Properties.Items.Add("ESPUMA MECÂNICA (008 - 009)");
            comboBoxEdit_Grupo.Properties.Items.Add("NITROGÊNIO (015)");


            // Without a saved closing there is nothing to attach invoices, discards or
            // reprocessing to, so those controls stay off until Salvar sets myID.
            if (myID == string.Empty)
            {
                simpleButton_Adicionar.Enabled = false;
                simpleButton_Remover.Enabled = false;
                evranoTextEditNumero_Descarte_AB.Enabled = false;
                evranoTextEditNumero_Descarte_ABC.Enabled = false;
                checkEdit_Processar.Enabled = false;
            }
            else
            {
                simpleButton_Adicionar.Enabled = true;
                simpleButton_Remover.Enabled = true;
                evranoTextEditNumero_Descarte_AB.Enabled = true;
                evranoTextEditNumero_Descarte_ABC.Enabled = true;
                // For an existing closing, the invoice period is not used again.
                evranoPeriodo_Nota_Entrada.Enabled = false;
                checkEdit_Processar.Enabled = true;
            }
            // Both discard editors get the same mask. Salvar and Atualiza_Cabec_Relatorio read
            // their Valor through Convert.ToInt32.
            evranoTextEditNumero_Descarte_AB.Mascara = "######0";
            evranoTextEditNumero_Descarte_ABC.Mascara = "######0";




        }

        /// <summary>
        /// The screen is filled on Shown rather than Load, after initialization has set defaults,
        /// so the stored values replace them.
        /// </summary>
        private void frmReport_Fechamento_Shown(object sender, EventArgs e)
        {
            // Null, empty or blank text all skip the reload, so a new closing keeps the defaults
            // from Inicializar_Componentes.
            if (!string.IsNullOrWhiteSpace(myID))
            {
                Monta_Tela();
            }
        }

        /// <summary>
        /// Rebuilds the whole screen from the stored closing whose key is in myID: header fields,
        /// the discard and group 015 values kept on the summary rows, and the incoming-invoice
        /// grid.
        /// </summary>
        private void Monta_Tela()
        {
            // Both objects are built from the session and the connection string, not from a shared
            // connection, so each one handles its own database access.
            clsFechamento_OS objOsFechamento = new clsFechamento_OS(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            clsFechamento_OS_Resumo objOsFechamentoResumo = new clsFechamento_OS_Resumo(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);

            objOsFechamento.ID = myID;

            // Fills the header properties from the stored record whose key was set on the line
            // above. The header text boxes below are copied from these properties.
            objOsFechamento.Carregar();
            // Returns the summary rows that Salvar wrote for this closing. Their group codes are
            // matched below against the same code lists that Salvar used.
            DataSet ds = objOsFechamentoResumo.Carregar_Todos(myID);

            // When no table comes back, the discard and group 015 editors keep whatever they held
            // before.
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Discard is stored on every summary row of a group, so the editor shows the
                    // value of the last BC row read; all rows of a group get the same value on
                    // save.
                    if (dr["rfaor_grupo_codigo"].ToString() == "001" || dr["rfaor_grupo_codigo"].ToString() == "002" || dr["rfaor_grupo_codigo"].ToString() == "011")
                    {
                        evranoTextEditNumero_Descarte_AB.Text = dr["rfaor_descarte"].ToString();
                    }
                    if (dr["rfaor_grupo_codigo"].ToString() == "003" || dr["rfaor_grupo_codigo"].ToString() == "004" || dr["rfaor_grupo_codigo"].ToString() == "012" || dr["rfaor_grupo_codigo"].ToString() == "014")
                    {
                        evranoTextEditNumero_Descarte_ABC.Text = dr["rfaor_descarte"].ToString();
                    }

                    // Only summary rows with code 015 carry the consumed quantity typed for that
                    // group, so the editor shows the last such row read.
                    if (dr["rfaor_grupo_codigo"].ToString() == "015")
                    {
                        textEdit_Qtd_Consumida_Grupo_015.Text = dr["rfaor_consumida_grupo_015"].ToString(); 
                    }
                }
            }

            // The stored period replaces the default period set by Inicializar_Componentes. This
            // is why Monta_Tela has to run after Load.
            evranoPeriodo_Fechamento.CALTARIX_Data_Inicial = objOsFechamento.Periodo_Inicial;
            evranoPeriodo_Fechamento.CALTARIX_Data_Final = objOsFechamento.Periodo_Final;
            textEdit_Registro_DCF.Text = objOsFechamento.Registro_DCF;
            textEdit_Seq1_Inicial.Text = objOsFechamento.Seq_01_Inicial;
            textEdit_Seq1_Final.Text = objOsFechamento.Seq_01_Final;
            textEdit_Seq2_Inicial.Text = objOsFechamento.Seq_02_Inicial;
            textEdit_Seq2_Final.Text = objOsFechamento.Seq_02_Final;
            textEdit_Seq3_Inicial.Text = objOsFechamento.Seq_03_Inicial;
            textEdit_Seq3_Final.Text = objOsFechamento.Seq_03_Final;
            textEdit_Qtd_Selos.Text = objOsFechamento.Qtd_Selos;
            textEdit_Seq1_Inicial_Resumo.Text = objOsFechamento.Seq_01_Inicial_Resumo;
            textEdit_Seq1_Final_Resumo.Text = objOsFechamento.Seq_01_Final_Resumo;
            dateEdit_Seq1_Data_Resumo.EditValue = objOsFechamento.Seq_01_Final_Resumo_Data;
            dateEdit_Seq3_Data_Resumo.EditValue = objOsFechamento.Seq_03_Final_Resumo_Data;
            textEdit_Seq1_Qtd_Resumo.Text = objOsFechamento.Seq_01_Qtd_Selos;
            // The Seq2 quantity box shows Seq_03_Qtd_Selos. Salvar and Atualiza_Cabec_Relatorio
            // write that box back to the same property, so the pairing is the same in both
            // directions.
            textEdit_Seq2_Qtd_Resumo.Text = objOsFechamento.Seq_03_Qtd_Selos;
            textEdit_Seq1_Inicial_Resumo.Text = objOsFechamento.Seq_01_Inicial_Resumo;
            textEdit_Seq1_Final_Resumo.Text = objOsFechamento.Seq_01_Final_Resumo;
            textEdit_Seq2_Inicial_Resumo.Text = objOsFechamento.Seq_02_Inicial_Resumo;
            textEdit_Seq2_Final_Resumo.Text = objOsFechamento.Seq_02_Final_Resumo;
            textEdit_Seq3_Inicial_Resumo.Text = objOsFechamento.Seq_03_Inicial_Resumo;
            textEdit_Seq3_Final_Resumo.Text = objOsFechamento.Seq_03_Final_Resumo;
            textEdit_Seq4_Inicial_Resumo.Text = objOsFechamento.Seq_04_Inicial_Resumo;
            textEdit_Seq4_Final_Resumo.Text = objOsFechamento.Seq_04_Final_Resumo;
            // These service order numbers were stored by Salvar through Pegar_Sequencia_Os_Cabec.
            // Atualiza_Cabec_Relatorio saves any hand edits made to them.
            textEdit_Os_Inicial.Text = objOsFechamento.Seq_OS_Inicial_Resumo;
            textEdit_Os_Final.Text = objOsFechamento.Seq_OS_Final_Resumo;
            memoEdit_Observacao.Text = objOsFechamento.Observacao;
            // Runs last, so that the grid and the traceability totals show the rows of the closing
            // that was just loaded.
            Atualiza_Grid_Nota_Entrada(myID);
        }

        /// <summary>
        /// Binds the closing's invoice rows to the grid and refreshes the totals. If no table comes
        /// back, the grid keeps its previous data source.
        /// </summary>
        private void Atualiza_Grid_Nota_Entrada(string ID)
        {
            clsFechamento_OS_Nota_Entrada objOsOsFechamentoNotaEntrada = new clsFechamento_OS_Nota_Entrada(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            DataSet ds = objOsOsFechamentoNotaEntrada.Carregar_Todos(ID);

            if (ds.Tables.Count > 0)
            {
                gridConsultas_Nota_Entrada.DataSource = ds.Tables[0];
            }
            // Uses myID rather than the parameter. Every caller passes myID, so both name the same
            // closing.
            Soma_Qtds(myID);
        }

        /// <summary>
        /// Called only when Permitir_Alteracao is set to false.
        /// </summary>
        private void Bloquear_Campos()
        {

        }

        /// <summary>
        /// Every field that the registration component validates shows its error icon at the middle
        /// right of the control.
        /// </summary>
        void evranoCadastro_Fechamento_ValidandoCampo(object sender, EVRANOCadastro_ValidandoCampoEventArgs e)
        {
            e.Posicao_Icone_Erro = ErrorIconAlignment.MiddleRight;
        }

        /// <summary>
        /// Nothing is saved unless every field registered with evranoCadastro_Fechamento passes
        /// validation.
        /// </summary>
        private void barButtonItem_Salvar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (evranoCadastro_Fechamento.Executar_Validar_Cadastro())
            {
                // An existing closing only has its header updated, unless Reprocessar is checked,
                // which reruns the full generation.
                if (myID != string.Empty)
                {
                    // Salvar also calls Iniciar and Descansar itself, so with reprocessing these
                    // calls are nested.
                    Util.Trabalho.Iniciar(true);
                    // The header is written first. If Reprocessar is checked, Salvar then deletes
                    // the generated rows and rebuilds them, reading the discard and group 015
                    // values again from the same editors.
                    Atualiza_Cabec_Relatorio();
                    if (checkEdit_Processar.Checked) Salvar();
                    // The message is shown after both paths, including when Salvar stopped early
                    // because no branch was selected.
                    Util.Mensagem.Exibir_Aviso("Cabeçalho do Relatório Salvo!");
                    // This branch sets the result without calling Close, so the form can be edited
                    // and saved again.
                    this.DialogResult = DialogResult.OK;
                    Util.Trabalho.Descansar();
                }
                else
                {
                    // A new closing always runs the full generation and then closes the form.
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma geração do Relatório?") == DialogResult.Yes)
                    {
                        Util.Trabalho.Iniciar(true);
                        // Salvar sets myID and rebuilds the screen before the form is closed
                        // below.
                        Salvar();
                        this.DialogResult = DialogResult.OK;
                        Util.Trabalho.Descansar();
                        this.Close();
                    }
                }
            }

        }
        #endregion


        #region Métodos locais
        /// <summary>
        /// Prepares the ribbon, the default period, the branch list and the validation component.
        /// Load calls it before deciding which controls to enable.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Adicionando imagens ao ribbon
            ribbon_Fechamento.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            // The 16-pixel and 32-pixel collections are both given to the ribbon, so that index 4
            // below resolves in each size.
            ribbon_Fechamento.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            barButtonItem_Salvar.ImageIndex = 4;
            barButtonItem_Salvar.LargeImageIndex = 4;
            // Adds a close button to the first ribbon page. Its click handler closes the form with
            // a Cancel result.
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_Fechamento.Pages[0]).ItemClick += new ItemClickEventHandler(frmReport_Fechamento_ItemClick);

            // The default start is the current moment, time of day included. That value is passed
            // to every procedure of Salvar and to the lot-date lookup.
            evranoPeriodo_Fechamento.CALTARIX_Data_Inicial = DateTime.Now;
            // Default end is the last day of the current month, keeping the current time of day:
            // on 10 March, adding a month gives 10 April, and taking away 10 days gives 31 March.
            evranoPeriodo_Fechamento.CALTARIX_Data_Final = DateTime.Now.AddMonths(+1).AddDays(-DateTime.Now.Day);

            // Carregando componente busca
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // The connection runs this procedure and is then passed as a whole to the branch
            // filter's Carregar.
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_frmPre_Despesa_searchLookUpEdit_FluxoCaixa");
            objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            uscFiltro_Filial_Filial.Carregar(objConexao);
            // Preselects the logged-in branch. Salvar stops with a warning only if the filter ends
            // up with no branch.
            uscFiltro_Filial_Filial.Filial = Util.Logon.Filial_Atual;

            // Registers this form with the validation component, so that Executar_Validar_Cadastro
            // can check its controls when Salvar is clicked.
            evranoCadastro_Fechamento.Setar_Form_Controlado(this);


            uscFiltro_Filial_Filial.Controle_SearchLookUpEdit.Tag = "#V#";

            // Runs once here with false. The Salvar button calls it with no argument and acts on
            // the bool it returns.
            evranoCadastro_Fechamento.Executar_Validar_Cadastro(false);


            objStored_Procedure = null;
            // The connection is closed only after the branch filter has loaded from it.
            objConexao.Fechar();
            objConexao = null;
        }

        /// <summary>
        /// Handler for the ribbon close button added in Inicializar_Componentes. It closes the form
        /// with a Cancel result.
        /// </summary>
        void frmReport_Fechamento_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Doubles single quotes for SQL text literals, so O'Neil becomes O''Neil. Null is returned
        /// as null.
        /// </summary>
        private static string Escapar_Aspas(string sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }

        /// <summary>
        /// Clears what a previous run generated for this closing, so that reprocessing does not
        /// duplicate rows.
        /// </summary>
        private void Deleta_Processamento(string sId)
        {
            // Opens its own connection instead of using the one Salvar holds. The batch is sent as
            // a single text command.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            SQLEdit sql = new SQLEdit();
            System.Text.StringBuilder sql1 = new System.Text.StringBuilder();
            DataSet ds = new DataSet();

            // The three statements go to the server as one batch, in this order.
            sql1.Append("delete from Report_Fechamento_Avaliacao_Os_Resumo where rfaor_rfaos_fkey ='" + Escapar_Aspas(sId) + "'");
            sql1.Append("delete from Report_Fechamento_Avaliacao_Os_Detalhe where rfaoi_rfaos_fkey ='" + Escapar_Aspas(sId) + "'");
            // Traceability invoice rows are zeroed rather than deleted. Salvar later reloads them
            // with Carregar_Nota and adds to Qtd, so without this reset each reprocessing would
            // add the totals on top of the old ones.
            sql1.Append("update Report_Fechamento_Avaliacao_Os_Nota_Entrada set rfaon_qtd=0 where rfaon_tipo_nota='Rastreabilidade' and rfaon_rfaor_rfaos_fkey ='" + Escapar_Aspas(sId) + "'");

            // Salvar calls this with myID before it saves the header again under that key. The
            // header row stays in place and only its generated children are cleared or zeroed.
            objConexao.Executar_Sql(sql1.ToString());
            objConexao.Fechar();
        }

        /// <summary>
        /// Runs the full processing for the chosen branch and period. It writes the header, one
        /// detail row per service order and seal group, the summary rows per agent type and the
        /// traceability invoice quantities, then reloads the screen with the resulting ID.
        /// </summary>
        private void Salvar()
        {

            // Stops before any query, because every procedure below needs the branch key.
            if (uscFiltro_Filial_Filial.Filial == null)
            {
                // The warning is shown and no header, detail or summary row is written.
                Util.Mensagem.Exibir_Aviso("Selecione a Filial primeiro.");
                return;
            }

            // Salvar runs inside the caller's Iniciar and Descansar bracket as well. Its own
            // Descansar is called before the final message.
            Util.Trabalho.Iniciar(true);

            DataTable dtSubReport_uDados = new DataTable();
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // Returns one row per service order of the branch in the period. Each row is read by
            // the column names used in the loop below.
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_frmReport_Busca_Os_Fechamento");
            objStored_Procedure.Adicionar_Parametro("@Filial", SqlDbType.VarChar, uscFiltro_Filial_Filial.Filial.ID, false);
            objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, evranoPeriodo_Fechamento.CALTARIX_Data_Inicial, false);
            objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, evranoPeriodo_Fechamento.CALTARIX_Data_Final, false);
            // The procedures below run with a 240-second timeout.
            objConexao.CommandTimeout = 240;
            objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            // Only the first result table is read, and a result with no table throws before the
            // header is saved.
            dtSubReport_uDados = objStored_Procedure.Retorno_DataSet.Tables[0];

            #region
            // These locals are overwritten on every service order row, so nothing carries over
            // from one order to the next.
            string sID, sDocumento_OS;
            DateTime dtData_Abertura;
            string sExtin_Memo_PO, sExtin_Memo_APEM, sExtin_Memo_CO2;
            string sNome;
            string sDocumento_Fiscal_Outbound;
            DateTime dtExtin_Memo_PO, dtExtin_Memo_APEM, dtExtin_Memo_CO2;
            // Collects failures from all service orders and all three blocks, and is shown once at
            // the end.
            string sErroSelo = "";
            #endregion

            // The header object shares objConexao with the detail and summary objects. The
            // connection is not closed until the summary loop.
            clsFechamento_OS objOsFechamento = new clsFechamento_OS(Util.Sessao.Sessao_Atual, objConexao);
            // The period comes from the screen. For an existing closing that screen value was
            // loaded by Monta_Tela.
            objOsFechamento.Periodo_Inicial = evranoPeriodo_Fechamento.CALTARIX_Data_Inicial;
            objOsFechamento.Periodo_Final = evranoPeriodo_Fechamento.CALTARIX_Data_Final;
            objOsFechamento.Registro_DCF = textEdit_Registro_DCF.Text;
            objOsFechamento.Filial_ID = uscFiltro_Filial_Filial.Filial.ID;
            objOsFechamento.Seq_01_Inicial = textEdit_Seq1_Inicial.Text;
            objOsFechamento.Seq_01_Final = textEdit_Seq1_Final.Text;
            objOsFechamento.Seq_02_Inicial = textEdit_Seq2_Inicial.Text;
            objOsFechamento.Seq_02_Final = textEdit_Seq2_Final.Text;
            objOsFechamento.Seq_03_Inicial = textEdit_Seq3_Inicial.Text;
            objOsFechamento.Seq_03_Final = textEdit_Seq3_Final.Text;
            objOsFechamento.Qtd_Selos = textEdit_Qtd_Selos.Text;
            objOsFechamento.Observacao = memoEdit_Observacao.Text;
            objOsFechamento.Seq_01_Inicial_Resumo = textEdit_Seq1_Inicial_Resumo.Text;
            objOsFechamento.Seq_01_Final_Resumo = textEdit_Seq1_Final_Resumo.Text;
            // A date is copied only when its editor has a value. Otherwise the property keeps
            // whatever the object already holds.
            if (dateEdit_Seq1_Data_Resumo.EditValue != null) objOsFechamento.Seq_01_Final_Resumo_Data = (DateTime)dateEdit_Seq1_Data_Resumo.EditValue;
            objOsFechamento.Seq_01_Qtd_Selos = textEdit_Seq1_Qtd_Resumo.Text;
            objOsFechamento.Seq_03_Inicial_Resumo = textEdit_Seq3_Inicial_Resumo.Text;
            objOsFechamento.Seq_03_Final_Resumo = textEdit_Seq3_Final_Resumo.Text;
            if (dateEdit_Seq3_Data_Resumo.EditValue != null) objOsFechamento.Seq_03_Final_Resumo_Data = (DateTime)dateEdit_Seq3_Data_Resumo.EditValue;
            objOsFechamento.Seq_02_Inicial_Resumo = textEdit_Seq2_Inicial_Resumo.Text;
            objOsFechamento.Seq_02_Final_Resumo = textEdit_Seq2_Final_Resumo.Text;
            // Follows the same pairing as Monta_Tela: the Seq2 quantity box is stored in
            // Seq_03_Qtd_Selos.
            objOsFechamento.Seq_03_Qtd_Selos = textEdit_Seq2_Qtd_Resumo.Text;
            objOsFechamento.Seq_04_Inicial_Resumo = textEdit_Seq4_Inicial_Resumo.Text;
            objOsFechamento.Seq_04_Final_Resumo = textEdit_Seq4_Final_Resumo.Text;
            // Fills the first and last service order numbers from the first row the procedure
            // returns. It must run before the header is saved so that they are stored with it.
            Pegar_Sequencia_Os_Cabec(objOsFechamento);
            // When reprocessing, old generated rows are removed and the existing key is reused, so
            // Salvar updates this closing instead of creating another one.
            if (checkEdit_Processar.Checked)
            {
                // Runs only when Reprocessar is checked. Load enables that box only for an
                // existing closing, so myID holds a key here.
                Deleta_Processamento(myID);
                objOsFechamento.ID = myID;
            }
            // The header is saved first, because every detail, summary and invoice row below takes
            // objOsFechamento.ID as its parent key.
            objOsFechamento.Salvar();


            // Both tables are replaced by procedure results before they are read.
            DataTable dtSubReport_uDadosEquipamento = new DataTable();
            DataTable dtProdutos = new DataTable();
            // For each service order, one detail object is filled and saved at most once in each
            // of the three blocks.
            foreach (DataRow dr in dtSubReport_uDados.Rows)
            {
                sID = dr["oser_pkey"].ToString();
                sDocumento_OS = dr["oser_docu_numb"].ToString();
                // Converted with a direct cast, so a null opening date throws and stops the run.
                dtData_Abertura = (DateTime)dr["oser_abertura"];
                sExtin_Memo_PO = dr["oser_extin_memo_po"].ToString();
                sExtin_Memo_APEM = dr["oser_extin_memo_apem"].ToString();
                sExtin_Memo_CO2 = dr["oser_extin_memo_co2"].ToString();
                sNome = dr["cust_alia"].ToString();
                sDocumento_Fiscal_Outbound = dr["fiou_docu_numb"].ToString();

                // An empty date becomes DateTime.MinValue. That can never fall inside the period,
                // so the matching group's detail is then never saved.
                if (dr["oser_extin_memo_po_data"].ToString() != string.Empty) dtExtin_Memo_PO = (DateTime)dr["oser_extin_memo_po_data"]; else dtExtin_Memo_PO = DateTime.MinValue;
                if (dr["oser_extin_memo_apem_data"].ToString() != string.Empty) dtExtin_Memo_APEM = (DateTime)dr["oser_extin_memo_apem_data"]; else dtExtin_Memo_APEM = DateTime.MinValue;
                if (dr["oser_extin_memo_co2_data"].ToString() != string.Empty) dtExtin_Memo_CO2 = (DateTime)dr["oser_extin_memo_co2_data"]; else dtExtin_Memo_CO2 = DateTime.MinValue;

                // The same detail object is used by all three blocks. Between them only the agent
                // list, the seal range and the seal date change, while customer, order number,
                // invoice and opening date stay.
                clsFechamento_OS_Detalhe objOsOsFechamento = new clsFechamento_OS_Detalhe(Util.Sessao.Sessao_Atual, objConexao);
                objOsOsFechamento.Data_Abertura = dtData_Abertura;
                // This is the key that the header Salvar just produced or reused, which is why the
                // header save has to come before this loop.
                objOsOsFechamento.Fechamento_ID = objOsFechamento.ID;
                objOsOsFechamento.Nome_Cliente = sNome;
                objOsOsFechamento.Numero_Documento = sDocumento_OS;
                objOsOsFechamento.Numero_NF = sDocumento_Fiscal_Outbound;

                // Returns the equipment of this service order along with each item's agent code,
                // description, quantity and seal group.
                objStored_Procedure = new Stored_Procedure("sp_EVRANO_frmReport_Busca_Selo_Sequencia");
                objStored_Procedure.Adicionar_Parametro("@oser_pkey", SqlDbType.VarChar, sID, false);
                objConexao.CommandTimeout = 240;
                objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // The result replaces the previous order's equipment, and the three blocks below
                // all scan this same table.
                dtSubReport_uDadosEquipamento = objStored_Procedure.Retorno_DataSet.Tables[0];

                // lSeq1_Aux and lSeq2_Aux are reused across the three blocks. Each successful
                // NumeroSequencia call overwrites both values.
                bool bValidaInsert = false;
                // Start at 0. A failed NumeroSequencia also sets both to 0.
                long lSeq1_Aux = 0;
                long lSeq2_Aux = 0;
                clsTipo_Agente_Extintor objTipoAgenteExtintor;
                #region Aba 1
                // Block 1: equipment in seal group 001 takes its seal range and date from the
                // powder memo. Every matching row is added to one detail, which is saved once.
                bValidaInsert = false;
                // A new list for each block, so a detail saved for one seal group never carries
                // items from another.
                objOsOsFechamento.Tipo_Agente_Extintor = new System.Collections.Generic.List<clsTipo_Agente_Extintor>();
                foreach (DataRow dr1 in dtSubReport_uDadosEquipamento.Rows)
                {
                    objTipoAgenteExtintor = new clsTipo_Agente_Extintor();
                    objTipoAgenteExtintor.Codigo = dr1["prod_tage_fkey"].ToString();
                    objTipoAgenteExtintor.Descricao = dr1["descricao"].ToString();
                    // Convert.ToInt32 throws on a null quantity, and that stops the whole run.
                    objTipoAgenteExtintor.Quantidade = Convert.ToInt32(dr1["quantidade"]);
                    objTipoAgenteExtintor.GrupoAgentes = dr1["tage_grupo_selo_sequencia"].ToString();
                    // These codes come from tage_grupo_selo_sequencia. The summary groups further
                    // down use prod_tage_fkey instead.
                    if (objTipoAgenteExtintor.GrupoAgentes == "001")
                    {
                        // With an empty memo the matching rows are skipped without an error entry,
                        // and the detail is not saved for this group.
                        if (sExtin_Memo_PO.Trim() != "")
                        {
                            // The same memo is parsed once per matching row, so every row gets the
                            // same range; for example, "100 a 120" gives 100 and 120. If the memo
                            // cannot be parsed, one error entry is added per matching row.
                            if (NumeroSequencia(sExtin_Memo_PO, ref lSeq1_Aux, ref lSeq2_Aux))
                            {
                                // Every matching row sets the same date and range, so the values
                                // on the detail are those of the memo, not of any one row.
                                objOsOsFechamento.Selo_Data = dtExtin_Memo_PO;
                                objOsOsFechamento.Selo_Inicial = lSeq1_Aux;
                                objOsOsFechamento.Selo_Final = lSeq2_Aux;
                                objOsOsFechamento.Tipo_Agente_Extintor.Add(objTipoAgenteExtintor);
                                bValidaInsert = true;
                            }
                            else
                            {
                                // Each failure appends "order|memo" with no separator between
                                // entries. The list is shown in the message at the end.
                                sErroSelo = sErroSelo + sDocumento_OS + "|" + sExtin_Memo_PO;
                            }
                        }
                    }
                }
                // Saving needs at least one parsed row together with a memo date inside the
                // period. An empty memo date is MinValue, which fails the check.
                if (bValidaInsert)
                {
                    // Both bounds are exclusive. A memo dated exactly at the period start or end
                    // is left out.
                    if (objOsFechamento.Periodo_Inicial < dtExtin_Memo_PO && dtExtin_Memo_PO < objOsFechamento.Periodo_Final)
                    {
                        // Saves the detail with all matching group 001 rows in its agent list.
                        objOsOsFechamento.Salvar();
                    }
                }
                #endregion

                #region  Aba 2
                // Block 2: the same rule for seal group 002, using the APEM memo and its date. The
                // list is reset so this detail does not carry group 001 items.
                bValidaInsert = false;
                objOsOsFechamento.Tipo_Agente_Extintor = new System.Collections.Generic.List<clsTipo_Agente_Extintor>();
                foreach (DataRow dr1 in dtSubReport_uDadosEquipamento.Rows)
                {
                    objTipoAgenteExtintor = new clsTipo_Agente_Extintor();
                    objTipoAgenteExtintor.Codigo = dr1["prod_tage_fkey"].ToString();
                    objTipoAgenteExtintor.Descricao = dr1["descricao"].ToString();
                    objTipoAgenteExtintor.Quantidade = Convert.ToInt32(dr1["quantidade"]);
                    objTipoAgenteExtintor.GrupoAgentes = dr1["tage_grupo_selo_sequencia"].ToString();
                    // Group 002 rows take the APEM memo and its date.
                    if (objTipoAgenteExtintor.GrupoAgentes == "002")
                    {
                        if (sExtin_Memo_APEM.Trim() != "")
                        {
                            // This overwrites the range values that block 1 left in lSeq1_Aux and
                            // lSeq2_Aux.
                            if (NumeroSequencia(sExtin_Memo_APEM, ref lSeq1_Aux, ref lSeq2_Aux))
                            {
                                objOsOsFechamento.Selo_Data = dtExtin_Memo_APEM;
                                objOsOsFechamento.Selo_Inicial = lSeq1_Aux;
                                objOsOsFechamento.Selo_Final = lSeq2_Aux;
                                objOsOsFechamento.Tipo_Agente_Extintor.Add(objTipoAgenteExtintor);
                                bValidaInsert = true;
                            }
                            else
                            {
                                sErroSelo = sErroSelo + sDocumento_OS + "|" + sExtin_Memo_APEM;
                            }
                        }
                    }
                }
                if (bValidaInsert)
                {
                    // The same strict bounds as block 1, applied to the APEM date.
                    if (objOsFechamento.Periodo_Inicial < dtExtin_Memo_APEM && dtExtin_Memo_APEM < objOsFechamento.Periodo_Final)
                    {
                        objOsOsFechamento.Salvar();
                    }
                }
                #endregion

                #region  Aba 3
                // Block 3: the same rule for seal group 003, using the CO2 memo and its date.
                bValidaInsert = false;
                objOsOsFechamento.Tipo_Agente_Extintor = new System.Collections.Generic.List<clsTipo_Agente_Extintor>();
                foreach (DataRow dr1 in dtSubReport_uDadosEquipamento.Rows)
                {
                    objTipoAgenteExtintor = new clsTipo_Agente_Extintor();
                    objTipoAgenteExtintor.Codigo = dr1["prod_tage_fkey"].ToString();
                    objTipoAgenteExtintor.Descricao = dr1["descricao"].ToString();
                    objTipoAgenteExtintor.Quantidade = Convert.ToInt32(dr1["quantidade"]);
                    objTipoAgenteExtintor.GrupoAgentes = dr1["tage_grupo_selo_sequencia"].ToString();
                    // Group 003 rows take the CO2 memo and its date.
                    if (objTipoAgenteExtintor.GrupoAgentes == "003")
                    {
                        if (sExtin_Memo_CO2.Trim() != "")
                        {
                            if (NumeroSequencia(sExtin_Memo_CO2, ref lSeq1_Aux, ref lSeq2_Aux))
                            {
                                objOsOsFechamento.Selo_Data = dtExtin_Memo_CO2;
                                objOsOsFechamento.Selo_Inicial = lSeq1_Aux;
                                objOsOsFechamento.Selo_Final = lSeq2_Aux;
                                objOsOsFechamento.Tipo_Agente_Extintor.Add(objTipoAgenteExtintor);
                                bValidaInsert = true;
                            }
                            else
                            {
                                sErroSelo = sErroSelo + sDocumento_OS + "|" + sExtin_Memo_CO2;
                            }
                        }
                    }
                }
                if (bValidaInsert)
                {
                    // The same strict bounds again, applied to the CO2 date.
                    if (objOsFechamento.Periodo_Inicial < dtExtin_Memo_CO2 && dtExtin_Memo_CO2 < objOsFechamento.Periodo_Final)
                    {
                        objOsOsFechamento.Salvar();
                    }
                }
                #endregion
            }

            // Returns the product rows that give the summary: nominal charge, pressurization,
            // level counts, quantity, consumed totals and agent code.
            objStored_Procedure = new Stored_Procedure("sp_EVRANO_frmReport_Busca_Selo_Sequencia_Resumo");
            objStored_Procedure.Adicionar_Parametro("@Filial", SqlDbType.VarChar, uscFiltro_Filial_Filial.Filial.ID, false);
            objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, evranoPeriodo_Fechamento.CALTARIX_Data_Inicial, false);
            objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, evranoPeriodo_Fechamento.CALTARIX_Data_Final, false);
            objConexao.CommandTimeout = 240;
            objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            dtProdutos = objStored_Procedure.Retorno_DataSet.Tables[0];
            // Nominal charge comes back as text and is read with Brazilian formatting, so "4,5"
            // means 4.5.
            System.Globalization.CultureInfo cultura = new System.Globalization.CultureInfo("pt-BR");
            foreach (DataRow dr in dtProdutos.Rows)
            {
                // One summary object per returned row. Unlike the detail object, it is never
                // reused.
                clsFechamento_OS_Resumo objOsOsFechamentoResumo = new clsFechamento_OS_Resumo(Util.Sessao.Sessao_Atual, objConexao);
                objOsOsFechamentoResumo.Fechamento_ID = objOsFechamento.ID;
                objOsOsFechamentoResumo.Carga_Nominal = Convert.ToDecimal(dr["prod_extin_carga_nominal"].ToString(), cultura);

                // Over 12 counts as wheeled, and exactly 12 stays portable. Groups 013 and 015
                // then clear this value.
                if (objOsOsFechamentoResumo.Carga_Nominal > Convert.ToDecimal(12)) objOsOsFechamentoResumo.Transporte = "Sobre Rodas";
                else objOsOsFechamentoResumo.Transporte = "Portátil";

                // Taken from the query, but cleared below for groups 005, 013 and 015.
                objOsOsFechamentoResumo.Tipo_Pressurizacao = dr["tage_tipo_pressurizacao"].ToString();
                // The level and quantity columns are converted from text, so an empty value throws
                // and stops the run.
                objOsOsFechamentoResumo.Nivel_ll = Convert.ToInt32(dr["qtd_nivel_ll"].ToString());
                objOsOsFechamentoResumo.Nivel_lll = Convert.ToInt32(dr["qtd_nivel_lll"].ToString());
                objOsOsFechamentoResumo.Quantidade = Convert.ToInt32(dr["qtd"].ToString());
                // Total is charge times count; for example, 4.5 with 10 units gives 45.
                objOsOsFechamentoResumo.Total = Convert.ToDecimal(objOsOsFechamentoResumo.Carga_Nominal * objOsOsFechamentoResumo.Quantidade);
                // Monta_Tela and Atualiza_Cabec_Relatorio later match rfaor_grupo_codigo against
                // these same codes to find the discard and group 015 rows.
                objOsOsFechamentoResumo.Grupo_Codigo = dr["prod_tage_fkey"].ToString();

                // Codes 001, 002 and 011 make up the BC group. Every row of the group gets the
                // same consumed total and the same discard value.
                if (dr["prod_tage_fkey"].ToString() == "001" || dr["prod_tage_fkey"].ToString() == "002" || dr["prod_tage_fkey"].ToString() == "011")
                {
                    objOsOsFechamentoResumo.Grupo = "PÓ QUIMICO BC (001 - 002 - 011)";
                    objOsOsFechamentoResumo.Consumida = Convert.ToDecimal(dr["qtd_consumida_bc"].ToString());
                    // Discard comes from the screen rather than the query, so it must be typed
                    // before processing.
                    objOsOsFechamentoResumo.Descarte = Convert.ToInt32(evranoTextEditNumero_Descarte_AB.Valor);
                }
                else if (dr["prod_tage_fkey"].ToString() == "003" || dr["prod_tage_fkey"].ToString() == "004" || dr["prod_tage_fkey"].ToString() == "012" || dr["prod_tage_fkey"].ToString() == "014")
                {
                    objOsOsFechamentoResumo.Grupo = "PÓ QUIMICO ABC (003 - 004 - 012 - 014)";
                    // The ABC rows read their consumed total from a separate query column,
                    // qtd_consumida_abc.
                    objOsOsFechamentoResumo.Consumida = Convert.ToDecimal(dr["qtd_consumida_abc"].ToString());
                    objOsOsFechamentoResumo.Descarte = Convert.ToInt32(evranoTextEditNumero_Descarte_ABC.Valor);
                }
                else if (dr["prod_tage_fkey"].ToString() == "005")
                {
                    // For 005 only the pressurization is cleared, and the transport chosen from
                    // the charge stays.
                    objOsOsFechamentoResumo.Grupo = "DIÓXIDO DE CARBONO (005)";
                    objOsOsFechamentoResumo.Tipo_Pressurizacao = "";
                }
                else if (dr["prod_tage_fkey"].ToString() == "013")
                {
                    objOsOsFechamentoResumo.Tipo_Pressurizacao = "";
                    objOsOsFechamentoResumo.Grupo = "AMPOLA DE DIÓXIDO DE CARBONO (013)";
                    objOsOsFechamentoResumo.Transporte = "";
                }
                else if (dr["prod_tage_fkey"].ToString() == "006" || dr["prod_tage_fkey"].ToString() == "007")
                {
                    // Water and foam groups get only a name. No consumed total or discard is set
                    // for them.
                    objOsOsFechamentoResumo.Grupo = "ÁGUA (006 - 007)";
                }
                else if (dr["prod_tage_fkey"].ToString() == "008" || dr["prod_tage_fkey"].ToString() == "009")
                {
                    objOsOsFechamentoResumo.Grupo = "ESPUMA MECÂNICA (008 - 009)";
                }
                else if (dr["prod_tage_fkey"].ToString() == "015")
                {
                    objOsOsFechamentoResumo.Tipo_Pressurizacao = "";
                    objOsOsFechamentoResumo.Grupo = "NITROGÊNIO (015)";
                    objOsOsFechamentoResumo.Transporte = "";
                    // The text is stored as typed, with no numeric conversion.
                    objOsOsFechamentoResumo.Qtd_Consumida_Grupo_015 = textEdit_Qtd_Consumida_Grupo_015.Text.ToString();
                }
                else objOsOsFechamentoResumo.Grupo = "";

                // Agent types 018 and 030 get a description set but are never stored.
                if (dr["prod_tage_fkey"].ToString() != "018" && dr["prod_tage_fkey"].ToString() != "030") objOsOsFechamentoResumo.Salvar();

                objConexao.Fechar();
            }

            // Returns one row per traced agent use in the branch and period, with the lot in
            // osrs_rastreabilidade_agente.
            objStored_Procedure = new Stored_Procedure("sp_EVRANO_frmReport_Busca_Rastreabilidade_Agente");
            objStored_Procedure.Adicionar_Parametro("@Filial", SqlDbType.VarChar, uscFiltro_Filial_Filial.Filial.ID, false);
            objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, evranoPeriodo_Fechamento.CALTARIX_Data_Inicial, false);
            objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, evranoPeriodo_Fechamento.CALTARIX_Data_Final, false);
            objConexao.CommandTimeout = 240;
            objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            dtProdutos = objStored_Procedure.Retorno_DataSet.Tables[0];
            // One row comes back per traced use. Each row adds its nominal charge to the invoice
            // row of its lot and group, so a lot used in three 6 kg units ends at 18.
            foreach (DataRow dr in dtProdutos.Rows)
            {
                // A row for any other agent code matches neither branch and adds nothing to any
                // invoice row.
                if (dr["prod_tage_fkey"].ToString() == "001" || dr["prod_tage_fkey"].ToString() == "002" || dr["prod_tage_fkey"].ToString() == "011")
                {
                    clsFechamento_OS_Nota_Entrada objOsOsFechamentoNotaEntrada = new clsFechamento_OS_Nota_Entrada(Util.Sessao.Sessao_Atual, objConexao);
                    objOsOsFechamentoNotaEntrada.Fechamento_Id = objOsFechamento.ID;
                    objOsOsFechamentoNotaEntrada.Nota = dr["osrs_rastreabilidade_agente"].ToString();
                    objOsOsFechamentoNotaEntrada.Grupo = "PÓ QUIMICO BC (001 - 002 - 011)";
                    // The lot date is looked up from the closing start date. If the lookup gives
                    // nothing dated, the current time is used.
                    objOsOsFechamentoNotaEntrada.Data = Pegar_Rastreabilidade_Data_Lote(objOsOsFechamentoNotaEntrada.Nota);
                    objOsOsFechamentoNotaEntrada.Tipo_Nota = "Rastreabilidade";
                    // Loads any existing row for this lot, so that the += below accumulates
                    // instead of replacing.
                    objOsOsFechamentoNotaEntrada.Carregar_Nota();
                    // The charge is converted from the column value with no culture argument,
                    // unlike the summary loop above.
                    objOsOsFechamentoNotaEntrada.Qtd += Convert.ToDecimal(dr["prod_extin_carga_nominal"]);
                    objOsOsFechamentoNotaEntrada.Salvar();
                }
                // The two code lists do not overlap, so a row updates at most one group.
                if (dr["prod_tage_fkey"].ToString() == "003" || dr["prod_tage_fkey"].ToString() == "004" || dr["prod_tage_fkey"].ToString() == "012" || dr["prod_tage_fkey"].ToString() == "014")
                {
                    clsFechamento_OS_Nota_Entrada objOsOsFechamentoNotaEntrada = new clsFechamento_OS_Nota_Entrada(Util.Sessao.Sessao_Atual, objConexao);
                    objOsOsFechamentoNotaEntrada.Fechamento_Id = objOsFechamento.ID;
                    objOsOsFechamentoNotaEntrada.Nota = dr["osrs_rastreabilidade_agente"].ToString();
                    // The lot date is looked up once per traced row, so a lot used several times
                    // is looked up each time.
                    objOsOsFechamentoNotaEntrada.Data = Pegar_Rastreabilidade_Data_Lote(objOsOsFechamentoNotaEntrada.Nota);
                    objOsOsFechamentoNotaEntrada.Grupo = "PÓ QUIMICO ABC (003 - 004 - 012 - 014)";
                    objOsOsFechamentoNotaEntrada.Tipo_Nota = "Rastreabilidade";
                    objOsOsFechamentoNotaEntrada.Carregar_Nota();
                    objOsOsFechamentoNotaEntrada.Qtd += Convert.ToDecimal(dr["prod_extin_carga_nominal"]);
                    objOsOsFechamentoNotaEntrada.Salvar();
                }
            }
            // The invoice-period control is hidden by the designer, so automatic invoice insertion
            // only happens if it is made visible.
            if (evranoPeriodo_Nota_Entrada.Visible) Inseri_Notas_Entrada(objOsFechamento.ID);
            // Rewrites the summary sequence text from the stored detail rows. This is skipped when
            // the hidden Seq1 quantity field has text.
            Atualizar_Sequencia_Selos_Final(objOsFechamento.ID);
            // Ends the busy bracket before the final message, so the message appears after the
            // work has finished.
            Util.Trabalho.Descansar();
            string sErrosSequencia = "";
            if (sErroSelo.Trim() != "") sErrosSequencia = " Erros de Sequencia ";
            // With failures the text reads, for example, "Fim do processamento! Erros de Sequencia
            // 123|45 a 60".
            Util.Mensagem.Exibir_Aviso("Fim do processamento!" + sErrosSequencia + sErroSelo);
            // Keeps the new key so that later saves from this screen update this closing instead
            // of creating another.
            myID = objOsFechamento.ID;
            // The screen is rebuilt only when the header save produced a key.
            if (myID != string.Empty)
            {
                // Reloads every field and the grid from what was stored, so the screen shows the
                // generated values, including the OS range and the recomputed sequence text.
                Monta_Tela();
                simpleButton_Adicionar.Enabled = true;
                simpleButton_Remover.Enabled = true;
                evranoTextEditNumero_Descarte_AB.Enabled = true;
                evranoTextEditNumero_Descarte_ABC.Enabled = true;
                // Unlike Load, this leaves the invoice-period control as it is.
                checkEdit_Processar.Enabled = true;
            }
        }

        /// <summary>
        /// Saves only header text, discard values and the group 015 quantity onto the existing
        /// closing. It loads the record first, so the period and branch keep their stored values.
        /// </summary>
        private void Atualiza_Cabec_Relatorio()
        {
            // Works only on a closing that already exists. The Salvar button calls it only when
            // myID holds a key.
            clsFechamento_OS objOsFechamento = new clsFechamento_OS(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            objOsFechamento.ID = myID;
            // Loading first keeps the columns not touched below, such as period and branch, at
            // their stored values when the record is saved.
            objOsFechamento.Carregar();
            objOsFechamento.Registro_DCF = textEdit_Registro_DCF.Text;
            objOsFechamento.Seq_01_Inicial = textEdit_Seq1_Inicial.Text;
            objOsFechamento.Seq_01_Final = textEdit_Seq1_Final.Text;
            objOsFechamento.Seq_02_Inicial = textEdit_Seq2_Inicial.Text;
            objOsFechamento.Seq_02_Final = textEdit_Seq2_Final.Text;
            objOsFechamento.Seq_03_Inicial = textEdit_Seq3_Inicial.Text;
            objOsFechamento.Seq_03_Final = textEdit_Seq3_Final.Text;
            objOsFechamento.Qtd_Selos = textEdit_Qtd_Selos.Text;
            objOsFechamento.Seq_01_Inicial_Resumo = textEdit_Seq1_Inicial_Resumo.Text;
            objOsFechamento.Seq_01_Final_Resumo = textEdit_Seq1_Final_Resumo.Text;
            // A cleared date editor holds null, which the DateTime cast could not take, so the
            // stored date is kept.
            if (dateEdit_Seq1_Data_Resumo.EditValue != null) objOsFechamento.Seq_01_Final_Resumo_Data = (DateTime)dateEdit_Seq1_Data_Resumo.EditValue;
            if (dateEdit_Seq3_Data_Resumo.EditValue != null) objOsFechamento.Seq_03_Final_Resumo_Data = (DateTime)dateEdit_Seq3_Data_Resumo.EditValue;
            objOsFechamento.Seq_01_Qtd_Selos = textEdit_Seq1_Qtd_Resumo.Text;
            objOsFechamento.Seq_03_Qtd_Selos = textEdit_Seq2_Qtd_Resumo.Text;
            objOsFechamento.Seq_01_Inicial_Resumo = textEdit_Seq1_Inicial_Resumo.Text;
            objOsFechamento.Seq_01_Final_Resumo = textEdit_Seq1_Final_Resumo.Text;
            objOsFechamento.Seq_02_Inicial_Resumo = textEdit_Seq2_Inicial_Resumo.Text;
            objOsFechamento.Seq_02_Final_Resumo = textEdit_Seq2_Final_Resumo.Text;
            objOsFechamento.Seq_03_Inicial_Resumo = textEdit_Seq3_Inicial_Resumo.Text;
            objOsFechamento.Seq_03_Final_Resumo = textEdit_Seq3_Final_Resumo.Text;
            objOsFechamento.Seq_04_Inicial_Resumo = textEdit_Seq4_Inicial_Resumo.Text;
            objOsFechamento.Seq_04_Final_Resumo = textEdit_Seq4_Final_Resumo.Text;
            objOsFechamento.Seq_OS_Inicial_Resumo = textEdit_Os_Inicial.Text;
            objOsFechamento.Seq_OS_Final_Resumo = textEdit_Os_Final.Text;
            objOsFechamento.Observacao = memoEdit_Observacao.Text;
            // The header is saved before the summary rows. The two saves are separate and not
            // grouped in one transaction here.
            objOsFechamento.Salvar();

            clsFechamento_OS_Resumo objOsFechamentoResumo = new clsFechamento_OS_Resumo(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            // Reads every summary row of the closing so that the values typed on screen can be
            // copied onto them.
            DataSet ds = objOsFechamentoResumo.Carregar_Todos(myID);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each row is reloaded by its own key before it is changed, so its other
                    // columns keep their stored values.
                    objOsFechamentoResumo = new clsFechamento_OS_Resumo(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                    objOsFechamentoResumo.ID = dr["rfaor_pkey"].ToString();
                    objOsFechamentoResumo.Carregar();
                    // Every summary row of a group receives the same discard value.
                    if (dr["rfaor_grupo_codigo"].ToString() == "001" || dr["rfaor_grupo_codigo"].ToString() == "002" || dr["rfaor_grupo_codigo"].ToString() == "011")
                    {
                        objOsFechamentoResumo.Descarte = Convert.ToInt32(evranoTextEditNumero_Descarte_AB.Valor);
                    }
                    if (dr["rfaor_grupo_codigo"].ToString() == "003" || dr["rfaor_grupo_codigo"].ToString() == "004" || dr["rfaor_grupo_codigo"].ToString() == "012" || dr["rfaor_grupo_codigo"].ToString() == "014")
                    {
                        objOsFechamentoResumo.Descarte = Convert.ToInt32(evranoTextEditNumero_Descarte_ABC.Valor);
                    }
                    if (dr["rfaor_grupo_codigo"].ToString() == "015")
                    {
                        objOsFechamentoResumo.Qtd_Consumida_Grupo_015 = textEdit_Qtd_Consumida_Grupo_015.Text;
                    }
                    // Every summary row is saved, including rows whose group code matched none of
                    // the cases above.
                    objOsFechamentoResumo.Salvar();
                }
            }
        }

        /// <summary>
        /// Returns the first non-empty date the procedure gives for the lot, or the current time if
        /// there is none.
        /// </summary>
        private DateTime Pegar_Rastreabilidade_Data_Lote(string sLote)
        {
            // This is the value returned when the procedure gives no row with a date.
            DateTime dtReturn = DateTime.Now;
            DataTable dtProdutos = new DataTable();
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_frmReport_Busca_Rastreabilidade_Data_Lote");
            // The lookup uses the closing's start date and not its end date.
            objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, evranoPeriodo_Fechamento.CALTARIX_Data_Inicial, false);
            objStored_Procedure.Adicionar_Parametro("@Lote", SqlDbType.VarChar, sLote, false);
            objConexao.CommandTimeout = 240;
            objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            dtProdutos = objStored_Procedure.Retorno_DataSet.Tables[0];
            foreach (DataRow dr in dtProdutos.Rows)
            {
                // A null date gives empty text from ToString and is skipped. The first row with a
                // date ends the loop.
                if (!string.IsNullOrWhiteSpace(dr["Data"].ToString()))
                {
                    dtReturn = (DateTime)dr["Data"];
                    break;
                }

            }
            objConexao.Fechar();
            return dtReturn;
        }

        /// <summary>
        /// Only the first returned row is used. With no rows, the header keeps whatever the screen
        /// loaded.
        /// </summary>
        private void Pegar_Sequencia_Os_Cabec(clsFechamento_OS objOsFechamento)
        {
            // Called by Salvar before the header is saved, with the same branch and period
            // parameters as the main service order query.
            DataTable dtProdutos = new DataTable();
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_frmReport_Busca_Os_Fechamento_Cabec");
            objStored_Procedure.Adicionar_Parametro("@Filial", SqlDbType.VarChar, uscFiltro_Filial_Filial.Filial.ID, false);
            objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, evranoPeriodo_Fechamento.CALTARIX_Data_Inicial, false);
            objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, evranoPeriodo_Fechamento.CALTARIX_Data_Final, false);
            objConexao.CommandTimeout = 240;
            objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            dtProdutos = objStored_Procedure.Retorno_DataSet.Tables[0];
            // The loop reads only the first row, and the break makes any further rows irrelevant.
            foreach (DataRow dr in dtProdutos.Rows)
            {
                objOsFechamento.Seq_OS_Inicial_Resumo = dr["os_inicial"].ToString();
                objOsFechamento.Seq_OS_Final_Resumo = dr["os_final"].ToString();
                break;
            }
        }

        /// <summary>
        /// Builds summary sequence text of the form " count Inicial n Final m" from up to five seal
        /// ranges. The first four are written into the seq_02 and seq_04 header columns. A
        /// procedure row with 1001 to 1050 gives " 50 Inicial 1001 Final 1050".
        /// </summary>
        private void Atualizar_Sequencia_Selos(string rfaos_pkey)
        {
            // A value in the hidden Seq1 quantity field means the summary was set by hand, so
            // nothing is recomputed.
            if (textEdit_Seq1_Qtd_Resumo.Text.Trim() != "") return;

            // Builds the sequence text from the ranges that the procedure returns for this
            // closing.
            DataTable dtProdutos = new DataTable();
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_frmReport_Busca_Os_Fechamento_Selo_Sequencias");
            // The branch parameter is fixed at "001" here and not taken from the branch filter.
            objStored_Procedure.Adicionar_Parametro("@Filial", SqlDbType.VarChar, "001", false);
            objStored_Procedure.Adicionar_Parametro("@rfaos_pkey", SqlDbType.Int, rfaos_pkey, false);
            objConexao.CommandTimeout = 240;
            objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            dtProdutos = objStored_Procedure.Retorno_DataSet.Tables[0];

            int iQtd_Selos = 0;
            int i = 0;
            string sSeq1 = "";
            string sSeq2 = "";
            string sSeq3 = "";
            string sSeq4 = "";
            string sSeq5 = "";

            // Only the first five rows are formatted, and any further rows are ignored.
            for (int y = 0; y < dtProdutos.Rows.Count; y++)
            {
                if (y == 0)
                {
                    // The count includes both ends, hence the 1 +.
                    iQtd_Selos = 1 + Convert.ToInt32(dtProdutos.Rows[y]["final"].ToString()) - Convert.ToInt32(dtProdutos.Rows[y]["inicial"].ToString());
                    // Converting to int drops leading zeros, so "000123" is written as 123.
                    sSeq1 = " " + iQtd_Selos.ToString() + " Inicial " + Convert.ToInt32(dtProdutos.Rows[y]["inicial"].ToString()).ToString() + " Final " + Convert.ToInt32(dtProdutos.Rows[y]["final"].ToString()).ToString();
                }
                if (y == 1)
                {
                    iQtd_Selos = 1 + Convert.ToInt32(dtProdutos.Rows[y]["final"].ToString()) - Convert.ToInt32(dtProdutos.Rows[y]["inicial"].ToString());
                    sSeq2 = " " + iQtd_Selos.ToString() + " Inicial " + Convert.ToInt32(dtProdutos.Rows[y]["inicial"].ToString()).ToString() + " Final " + Convert.ToInt32(dtProdutos.Rows[y]["final"].ToString()).ToString();
                }
                if (y == 2)
                {
                    iQtd_Selos = 1 + Convert.ToInt32(dtProdutos.Rows[y]["final"].ToString()) - Convert.ToInt32(dtProdutos.Rows[y]["inicial"].ToString());
                    sSeq3 = " " + iQtd_Selos.ToString() + " Inicial " + Convert.ToInt32(dtProdutos.Rows[y]["inicial"].ToString()).ToString() + " Final " + Convert.ToInt32(dtProdutos.Rows[y]["final"].ToString()).ToString();
                }
                if (y == 3)
                {
                    iQtd_Selos = 1 + Convert.ToInt32(dtProdutos.Rows[y]["final"].ToString()) - Convert.ToInt32(dtProdutos.Rows[y]["inicial"].ToString());
                    sSeq4 = " " + iQtd_Selos.ToString() + " Inicial " + Convert.ToInt32(dtProdutos.Rows[y]["inicial"].ToString()).ToString() + " Final " + Convert.ToInt32(dtProdutos.Rows[y]["final"].ToString()).ToString();
                }
                if (y == 4)
                {
                    iQtd_Selos = 1 + Convert.ToInt32(dtProdutos.Rows[y]["final"].ToString()) - Convert.ToInt32(dtProdutos.Rows[y]["inicial"].ToString());
                    sSeq5 = " " + iQtd_Selos.ToString() + " Inicial " + Convert.ToInt32(dtProdutos.Rows[y]["inicial"].ToString()).ToString() + " Final " + Convert.ToInt32(dtProdutos.Rows[y]["final"].ToString()).ToString();
                }
            }

            System.Text.StringBuilder sSelect = new System.Text.StringBuilder();

            // The four range texts go into the seq_02 and seq_04 summary columns of the header
            // row.
            sSelect.Append("update Report_Fechamento_Avaliacao_Os set ");
            sSelect.Append("rfaos_seq_02_inicial_resumo = '" + sSeq1 + "', ");
            sSelect.Append("rfaos_seq_02_final_resumo = '" + sSeq2 + "', ");
            sSelect.Append("rfaos_seq_04_inicial_resumo = '" + sSeq3 + "', ");

            sSelect.Append("rfaos_seq_04_final_resumo = '" + sSeq4 + "' ");
            // Only rfaos_pkey passes through Escapar_Aspas. The range texts are built from
            // numbers.
            sSelect.Append("where  rfaos_pkey = '" + Escapar_Aspas(rfaos_pkey) + "' ");
            objConexao.Executar_Sql(sSelect.ToString());
            objConexao.Fechar();

        }

        /// <summary>
        /// Same as Atualizar_Sequencia_Selos, but it first replaces each range's start with the
        /// lowest stored detail seal that lies strictly between the previous range's end and this
        /// range's end.
        /// </summary>
        private void Atualizar_Sequencia_Selos_Final(string rfaos_pkey)
        {
            // The same early return as Atualizar_Sequencia_Selos, so a hand-typed Seq1 quantity
            // keeps the stored text.
            if (textEdit_Seq1_Qtd_Resumo.Text.Trim() != "") return;

            DataTable dtProdutos = new DataTable();
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_frmReport_Busca_Os_Fechamento_Selo_Sequencias_Final");
            // The branch parameter is fixed at "001", as in Atualizar_Sequencia_Selos.
            objStored_Procedure.Adicionar_Parametro("@Filial", SqlDbType.VarChar, "001", false);
            objStored_Procedure.Adicionar_Parametro("@rfaos_pkey", SqlDbType.Int, rfaos_pkey, false);
            objConexao.CommandTimeout = 240;
            objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            dtProdutos = objStored_Procedure.Retorno_DataSet.Tables[0];

            int i = 0;
            string sSeqFinalAntes = "";
            // The rows are changed only in memory. The new starts are used for the texts below and
            // are not written back to the procedure's tables.
            foreach (DataRow dr in dtProdutos.Rows)
            {
                if (i == 0)
                {
                    try
                    {
                        // The first range searches above "0000". Values are compared as quoted
                        // text in the query.
                        dr["inicial"] = retorna_sequencia_incial("0000", dr["final"].ToString(), rfaos_pkey);
                    }
                    catch (Exception)
                    {
                        // When no detail seal lies in the gap, the lookup has no row to read. The
                        // start then falls back to "000000", so the count becomes final + 1.
                        dr["inicial"] = "000000";
                    }
                }
                else
                {
                    try
                    {
                        // Each later range searches above the previous range's end. With ends of
                        // 2100 and 3100, the second search is for starts above "2100" and below
                        // "3100".
                        dr["inicial"] = retorna_sequencia_incial(sSeqFinalAntes, dr["final"].ToString(), rfaos_pkey);
                    }
                    catch (Exception)
                    {
                        // With no seal found in the gap, the start becomes "000000", which gives a
                        // count of final plus 1.
                        dr["inicial"] = "000000";

                    }
                }
                try
                {
                    // The next range's search starts after this range's end.
                    sSeqFinalAntes = dr["final"].ToString();
                }
                catch (Exception)
                {
                    // Fallback if reading the end column throws. The next range then searches from
                    // "000000".
                    sSeqFinalAntes = "000000";
                }
                i++;
            }

            int iQtd_Selos = 0;
            string sSeq1 = "";
            string sSeq2 = "";
            string sSeq3 = "";
            string sSeq4 = "";
            string sSeq5 = "";

            for (int y = 0; y < dtProdutos.Rows.Count; y++)
            {
                if (y == 0)
                {
                    // Example: a start found at 2001 and an end of 2100 gives " 100 Inicial: 2001
                    // Final: 2100".
                    iQtd_Selos = 1 + Convert.ToInt32(dtProdutos.Rows[y]["final"].ToString()) - Convert.ToInt32(dtProdutos.Rows[y]["inicial"].ToString());
                    sSeq1 = " " + iQtd_Selos.ToString() + " Inicial: " + Convert.ToInt32(dtProdutos.Rows[y]["inicial"].ToString()).ToString() + " Final: " + Convert.ToInt32(dtProdutos.Rows[y]["final"].ToString()).ToString();
                }
                if (y == 1)
                {
                    iQtd_Selos = 1 + Convert.ToInt32(dtProdutos.Rows[y]["final"].ToString()) - Convert.ToInt32(dtProdutos.Rows[y]["inicial"].ToString());
                    sSeq2 = " " + iQtd_Selos.ToString() + " Inicial: " + Convert.ToInt32(dtProdutos.Rows[y]["inicial"].ToString()).ToString() + " Final: " + Convert.ToInt32(dtProdutos.Rows[y]["final"].ToString()).ToString();

                }
                if (y == 2)
                {
                    iQtd_Selos = 1 + Convert.ToInt32(dtProdutos.Rows[y]["final"].ToString()) - Convert.ToInt32(dtProdutos.Rows[y]["inicial"].ToString());
                    // The third to fifth texts begin with two spaces, while the first two begin
                    // with one.
                    sSeq3 = "  " + iQtd_Selos.ToString() + " Inicial: " + Convert.ToInt32(dtProdutos.Rows[y]["inicial"].ToString()).ToString() + " Final: " + Convert.ToInt32(dtProdutos.Rows[y]["final"].ToString()).ToString();
                }
                if (y == 3)
                {
                    iQtd_Selos = 1 + Convert.ToInt32(dtProdutos.Rows[y]["final"].ToString()) - Convert.ToInt32(dtProdutos.Rows[y]["inicial"].ToString());
                    sSeq4 = "  " + iQtd_Selos.ToString() + " Inicial: " + Convert.ToInt32(dtProdutos.Rows[y]["inicial"].ToString()).ToString() + " Final: " + Convert.ToInt32(dtProdutos.Rows[y]["final"].ToString()).ToString();
                }
                if (y == 4)
                {
                    iQtd_Selos = 1 + Convert.ToInt32(dtProdutos.Rows[y]["final"].ToString()) - Convert.ToInt32(dtProdutos.Rows[y]["inicial"].ToString());
                    sSeq5 = "  " + iQtd_Selos.ToString() + " Inicial: " + Convert.ToInt32(dtProdutos.Rows[y]["inicial"].ToString()).ToString() + " Final: " + Convert.ToInt32(dtProdutos.Rows[y]["final"].ToString()).ToString();
                }
            }

            System.Text.StringBuilder sSelect = new System.Text.StringBuilder();

            // The same four header columns as in Atualizar_Sequencia_Selos, now filled from the
            // adjusted starts.
            sSelect.Append("update Report_Fechamento_Avaliacao_Os set ");
            sSelect.Append("rfaos_seq_02_inicial_resumo = '" + sSeq1 + "', ");
            sSelect.Append("rfaos_seq_02_final_resumo = '" + sSeq2 + "', ");
            sSelect.Append("rfaos_seq_04_inicial_resumo = '" + sSeq3 + "', ");

            sSelect.Append("rfaos_seq_04_final_resumo = '" + sSeq4 + "' ");
            sSelect.Append("where  rfaos_pkey = '" + Escapar_Aspas(rfaos_pkey) + "' ");
            objConexao.Executar_Sql(sSelect.ToString());
            objConexao.Fechar();
        }

        /// <summary>
        /// Returns the lowest detail seal start strictly between inicial and final for closing id.
        /// It throws when there is none, which callers catch.
        /// </summary>
        public string retorna_sequencia_incial(string inicial, string final, string id)
        {
            // Each call opens and closes its own connection. Atualizar_Sequencia_Selos_Final calls
            // this once per range row.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            SQLEdit objSql = new SQLEdit();
            System.Text.StringBuilder objQuery = new System.Text.StringBuilder();
            DataSet ds = new DataSet();
            objQuery.Append("select top 1 rfaoi_selo_Inicial ");
            objQuery.Append("from Report_Fechamento_Avaliacao_Os_Detalhe ");
            // All three values are escaped and quoted, and ordering by start makes top 1 the
            // lowest match.
            objQuery.AppendFormat("where rfaoi_selo_inicial > '{0}'  and rfaoi_selo_inicial < '{1}' and rfaoi_rfaos_fkey = '{2}' order by rfaoi_selo_Inicial", Escapar_Aspas(inicial), Escapar_Aspas(final), Escapar_Aspas(id));

            ds = objConexao.Carregar_DataSet(objQuery.ToString());
            objConexao.Fechar();
            return ds.Tables[0].Rows[0]["rfaoi_selo_Inicial"].ToString();
        }

        /// <summary>
        /// Inserts one invoice row per distinct first entry invoice found for the products used in
        /// service orders in the invoice period. A code equal to "ABC" files the row under ABC;
        /// anything else goes under BC.
        /// </summary>
        public void Inseri_Notas_Entrada(string rfaor_rfaos_fkey)
        {
            // Runs only when the invoice-period control is visible, and uses that control's period
            // rather than the closing period.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            SQLEdit objSql = new SQLEdit();
            System.Text.StringBuilder objQuery = new System.Text.StringBuilder();
            DataSet ds = new DataSet();

            // For each lot moved in the period, the two subqueries take the invoice code and date
            // from the lot's earliest Kardex_Lote entry by klot_data. DISTINCT then leaves one row
            // for each code and date pair.
            objQuery.Append("SELECT DISTINCT");
            objQuery.Append("(");
            objQuery.Append("SELECT TOP 1 fiin_code " );
            objQuery.Append("FROM Kardex_Lote " );
            objQuery.Append("INNER JOIN Fiscal_Document_In ON klot_fiin_fkey = fiin_pkey ");
            objQuery.Append("WHERE klot_prod_fkey = Klot_Pai.klot_prod_fkey ");
            objQuery.Append("AND klot_lote_numero_fkey = Klot_Pai.klot_lote_numero_fkey ");
            objQuery.Append("ORDER BY klot_data");
            objQuery.Append(") AS fiin_code,");

            objQuery.Append("(");
            objQuery.Append("SELECT TOP 1 fiin_in___date " );
            objQuery.Append("FROM Kardex_Lote ");
            objQuery.Append("INNER JOIN Fiscal_Document_In ON klot_fiin_fkey = fiin_pkey " );
            objQuery.Append("WHERE klot_prod_fkey = Klot_Pai.klot_prod_fkey ");
            objQuery.Append("AND klot_lote_numero_fkey = Klot_Pai.klot_lote_numero_fkey ");
            objQuery.Append("ORDER BY klot_data ");
            objQuery.Append(") AS fiin_in___date ");
            objQuery.Append("FROM Kardex_Lote AS Klot_Pai ");
            objQuery.Append("INNER JOIN Kardex ON Klot_Pai.klot_kard_fkey = kard_pkey " );
            objQuery.Append("INNER JOIN Product ON Klot_Pai.klot_prod_fkey = prod_pkey " );
            // The period goes in as text to the minute, and BETWEEN includes both ends.
            objQuery.AppendFormat("WHERE  kard_data BETWEEN '{0}' AND '{1}' AND prod_bar__code in ('mp003','mp004','mp002') ", evranoPeriodo_Nota_Entrada.CALTARIX_Data_Inicial.ToString("yyyy-MM-dd HH:mm"), evranoPeriodo_Nota_Entrada.CALTARIX_Data_Final.ToString("yyyy-MM-dd HH:mm"));
            // Only Kardex movements that have kard_osit_fkey set are counted.
            objQuery.Append("AND NOT kard_osit_fkey IS NULL ");

            ds = objConexao.Carregar_DataSet(objQuery.ToString());

            // One insert per distinct invoice. No quantity or rfaon_tipo_nota column is written
            // here.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                SQLEdit objSql1 = new SQLEdit();
                System.Text.StringBuilder objQuery1 = new System.Text.StringBuilder();
                DataSet ds1 = new DataSet();
                // The key is taken as the current maximum plus 1 immediately before each insert.
                objQuery1.Append("select ISNULL(MAX(rfaon_pkey),0)+1 as rfaon_pkey from Report_Fechamento_Avaliacao_Os_Nota_Entrada");
                // The key is read on the same connection just before each insert, so each row gets
                // the next key after the one inserted before it.
                ds1 = objConexao.Carregar_DataSet(objQuery1.ToString());
                string sPkey = ds1.Tables[0].Rows[0]["rfaon_pkey"].ToString();
                objSql = new SQLEdit();
                objSql.AddNew("Report_Fechamento_Avaliacao_Os_Nota_Entrada", SQLEdit.eType.Add);
                objSql.Fd("rfaon_pkey", sPkey, SQLEdit.eSQLEdit_DataType.AsString, 0, false);
                objSql.Fd("rfaon_rfaor_rfaos_fkey", rfaor_rfaos_fkey, SQLEdit.eSQLEdit_DataType.AsString, 0, false);
                objSql.Fd("rfaon_nota", dr["fiin_code"].ToString(), SQLEdit.eSQLEdit_DataType.AsString, 0, false);
                // A lot with no entry invoice gives a null date, and this cast throws.
                objSql.Fd("rfaon_data", (DateTime)dr["fiin_in___date"], SQLEdit.eSQLEdit_DataType.AsSQLDateTime, 0, false);
                // Only an exact, case-sensitive "ABC" code selects the ABC group.
                if (dr["fiin_code"].ToString() == "ABC") objSql.Fd("rfaon_grupo", "PÓ QUIMICO ABC (003 - 004 - 012 - 014)", SQLEdit.eSQLEdit_DataType.AsString, 0, false);
                else objSql.Fd("rfaon_grupo", "PÓ QUIMICO BC (001 - 002 - 011)", SQLEdit.eSQLEdit_DataType.AsString, 0, false);
                objSql.CreateSQL();
                objConexao.Executar_Sql(objSql.SQL);
            }
            objConexao.Fechar();
        }
        /// <summary>
        /// Reads a seal range from free text: digits of the first whitespace-separated token are
        /// the start, digits of the last are the end. "123 a 150" gives 123 and 150. A single token
        /// gives the same number for both. On any conversion failure both become 0 and the result
        /// is false.
        /// </summary>
        public bool NumeroSequencia(string texto, ref long seq1, ref long seq2)
        {
            bool bValida = false;
            // Split with no arguments splits on whitespace. Repeated spaces produce empty tokens
            // in the middle, but the first and last tokens stay the same.
            string[] coluna = texto.Split();
            // texto must not be null, because Split runs before the try. The callers pass trimmed,
            // non-empty memo text.
            try
            {
                // A number too large for Int64 throws OverflowException, which the catch turns
                // into false and zeros.
                seq1 = Convert.ToInt64(Texto.Pegar_Numeros(coluna[0].ToString()));
                seq2 = Convert.ToInt64(Texto.Pegar_Numeros(coluna[coluna.Length - 1].ToString()));
                bValida = true;
            }
            catch
            {
                seq1 = 0;
                seq2 = 0;
            }
            return bValida;
        }

        #endregion

        /// <summary>
        /// Adds a typed invoice row to the current closing. The buttons are enabled only once a
        /// closing ID exists.
        /// </summary>
        private void simpleButton_Adicionar_Click(object sender, EventArgs e)
        {

            // Saves through its own connection and then reloads the grid and totals from the
            // database.
            clsFechamento_OS_Nota_Entrada objOsOsFechamentoNotaEntrada = new clsFechamento_OS_Nota_Entrada(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);

            objOsOsFechamentoNotaEntrada.Fechamento_Id = myID;
            objOsOsFechamentoNotaEntrada.Nota = textEdit_Nota.Text;
            objOsOsFechamentoNotaEntrada.Data = dateEdit_Data.DateTime;
            objOsOsFechamentoNotaEntrada.Grupo = comboBoxEdit_Grupo.Text;
            // Typed rows are marked "Digitadas", so Soma_Qtds, which counts only "Rastreabilidade"
            // rows, leaves them out.
            objOsOsFechamentoNotaEntrada.Tipo_Nota = "Digitadas";
            decimal iqtd = 0;
            try
            {
                // Parsed with the current culture of the thread.
                iqtd = Convert.ToDecimal(textEdit_Qtd.Text);
            }
            catch (Exception)
            {
                // After the warning the row is still saved, with quantity 0.
                Util.Mensagem.Exibir_Aviso("QTD Inválida!");
            }
            objOsOsFechamentoNotaEntrada.Qtd = iqtd;
            objOsOsFechamentoNotaEntrada.Salvar();
            // Reloads from the database so that the new row appears with its generated key.
            Atualiza_Grid_Nota_Entrada(myID);

        }

        private void simpleButton_Remover_Click(object sender, EventArgs e)
        {
            string sKey = string.Empty;
            try
            {
                // With no focused row the lookup throws, which is taken as "nothing selected".
                sKey = gridView_Nota_Entrada.GetRowCellValue(gridView_Nota_Entrada.FocusedRowHandle, "rfaon_pkey").ToString();
            }
            catch
            {
                Util.Mensagem.Exibir_Aviso("Selecione a Nota Primeiro no Grid.");
                return;
            }
            try
            {
                Util.Trabalho.Iniciar(true);
                clsFechamento_OS_Nota_Entrada objOsFechamentoNotaEntrada = new clsFechamento_OS_Nota_Entrada(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                // Deletes by the grid row's rfaon_pkey, whether the row was typed or generated.
                objOsFechamentoNotaEntrada.ID = sKey;
                objOsFechamentoNotaEntrada.Excluir();
                // After the delete, the grid and the traceability totals are reloaded from the
                // database.
                Atualiza_Grid_Nota_Entrada(myID);
                Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                // Any failure in the delete or the reload goes to Tratar_Erro.
                Util.ValnoTra.Tratar_Erro(ex);
            }
        }

        private void radioGroup_Tipo_Nota_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the grid and totals for the current closing.
            Atualiza_Grid_Nota_Entrada(myID);
        }
        /// <summary>
        /// Writes an edited quantity or date straight to the database. The row key is read from the
        /// focused row.
        /// </summary>
        private void gridConsultas_Nota_Entrada_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // The sender is the grid view whose cell changed, which is gridView_Nota_Entrada, the
            // only view this handler is attached to.
            DevExpress.XtraGrid.Views.Grid.GridView gridView1 = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

            // Only these two columns can be edited; ShowingEditor blocks the rest.
            string[] sColunas = { "rfaon_qtd", "rfaon_data" };
            bool bValidaColuna = false;
            // The focused column is compared without regard to case, while the branches below
            // compare e.Column's field name exactly.
            foreach (string coluna in sColunas)
            {
                if (coluna.ToUpper() == gridView1.FocusedColumn.FieldName.ToUpper())
                {
                    bValidaColuna = true;
                }
            }

            if (bValidaColuna)
            {
                if (e.Column.FieldName == "rfaon_qtd")
                {
                    decimal iqtd = 0;
                    clsFechamento_OS_Nota_Entrada objOsFechamentoNotaEntrada = new clsFechamento_OS_Nota_Entrada(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                    objOsFechamentoNotaEntrada.ID = gridView_Nota_Entrada.GetRowCellValue(gridView_Nota_Entrada.FocusedRowHandle, "rfaon_pkey").ToString();
                    // Loads the full row by key first, so that only the edited field changes when
                    // it is saved.
                    objOsFechamentoNotaEntrada.Carregar_ID();
                    // The value has already passed ValidatingEditor's numeric check.
                    objOsFechamentoNotaEntrada.Qtd = Convert.ToDecimal(gridView1.GetRowCellValue(e.RowHandle, "rfaon_qtd"));
                    objOsFechamentoNotaEntrada.Salvar();
                }
                if (e.Column.FieldName == "rfaon_data")
                {
                    clsFechamento_OS_Nota_Entrada objOsFechamentoNotaEntrada = new clsFechamento_OS_Nota_Entrada(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                    objOsFechamentoNotaEntrada.ID = gridView_Nota_Entrada.GetRowCellValue(gridView_Nota_Entrada.FocusedRowHandle, "rfaon_pkey").ToString();
                    objOsFechamentoNotaEntrada.Carregar_ID();
                    // The value has already passed the DateTime.Parse check in ValidatingEditor.
                    objOsFechamentoNotaEntrada.Data = Convert.ToDateTime(gridView1.GetRowCellValue(e.RowHandle, "rfaon_data"));
                    objOsFechamentoNotaEntrada.Salvar();
                }
            }
        }
        /// <summary>
        /// Rejects a non-numeric quantity or an unparseable date before the value reaches
        /// CellValueChanged.
        /// </summary>
        private void gridConsultas_Nota_Entrada_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Quantity text must pass Numeros.Eh_Numero, or the editor stays open with the error
            // shown.
            if (gridView_Nota_Entrada.FocusedColumn.FieldName == "rfaon_qtd")
            {
                if (!Numeros.Eh_Numero(e.Value.ToString()))
                {
                    e.ErrorText = "Valor inválido";
                    e.Valid = false;
                    return;
                }
            }

            if (gridView_Nota_Entrada.FocusedColumn.FieldName == "rfaon_data")
            {
                try
                {
                    // Parsed with the current culture only to test it, and the parsed value is
                    // discarded.
                    DateTime datas = DateTime.Parse(e.Value.ToString());
                }
                catch (Exception)
                {
                    e.ErrorText = "Data inválida";
                    e.Valid = false;
                }
            }

        }

        /// <summary>
        /// Cancels the editor for every column except quantity and date.
        /// </summary>
        private void gridConsultas_Nota_Entrada_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The same two-column list as CellValueChanged, compared the same way without regard
            // to case.
            DevExpress.XtraGrid.Views.Grid.GridView gridView1 = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            string[] sColunas = { "rfaon_qtd", "rfaon_data" };
            bool bValidaColuna = false;
            foreach (string coluna in sColunas)
            {
                if (coluna.ToUpper() == gridView1.FocusedColumn.FieldName.ToUpper())
                {
                    bValidaColuna = true;
                }
            }
            // A cancelled editor keeps the cell read-only, so grouping, lot and type can be
            // changed only by deleting the row and adding it again.
            if (!bValidaColuna) e.Cancel = true;
            // Totals are refreshed whenever an editor is about to open, including when it is
            // cancelled.
            Soma_Qtds(myID);
        }

        /// <summary>
        /// Shows traceability totals per powder group from the summed query. Typed invoices are
        /// ignored. If several rows match a group, the last one wins.
        /// </summary>
        private void Soma_Qtds(string ID)
        {
            try
            {
                // The labels are cleared first, so if loading fails they stay empty while
                // Tratar_Erro reports the error.
                labelControl_Qtd_BC.Text = "";
                labelControl_Qtd_ABC.Text = "";
                clsFechamento_OS_Nota_Entrada objOsFechamentoNotaEntrada = new clsFechamento_OS_Nota_Entrada(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                // Returns rows that are already summed and carry rfaon_tipo_nota, rfaon_grupo and
                // Qtd columns.
                DataSet ds = objOsFechamentoNotaEntrada.Carregar_Todos_Somado(ID);
                decimal dQtd_BC = 0;
                decimal dQtd_ABC = 0;

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (dr["rfaon_tipo_nota"].ToString() == "Rastreabilidade")
                    {
                        if (dr["rfaon_grupo"].ToString() == "PÓ QUIMICO BC (001 - 002 - 011)")
                        {
                            // Assigned and not added, so each label shows a single summed row's
                            // Qtd.
                            dQtd_BC = Convert.ToDecimal(dr["Qtd"]);
                        }
                        if (dr["rfaon_grupo"].ToString() == "PÓ QUIMICO ABC (003 - 004 - 012 - 014)")
                        {
                            dQtd_ABC = Convert.ToDecimal(dr["Qtd"]);
                        }
                    }
                }
                // The decimals are formatted with the current culture.
                labelControl_Qtd_BC.Text = "Total Rastr. BC = " + dQtd_BC.ToString();
                labelControl_Qtd_ABC.Text = "Total Rastr. ABC = " + dQtd_ABC.ToString();
            }
            catch (Exception ex)
            {
                Util.ValnoTra.Tratar_Erro(ex);
            }
        }
    }
}
