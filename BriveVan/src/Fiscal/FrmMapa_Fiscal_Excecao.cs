/*
 * Edits the conditions under which one fiscal exception applies: branch, NCM, destination state,
 * three yes/no/indifferent flags, ICMS origin and a one-character fiscal differentiator. Load
 * wires the handlers and fills every combo, Shown then reads an existing record into the controls
 * when an ID was given, and the Save button validates the fields before writing. The combo item
 * texts work as a shared format. Inicializar_Componentes builds them, Carregar positions them by
 * index or prefix, and Salvar parses the selected text back into enum values and IDs. Any change
 * to an item's text or order must therefore be made in all three.
 */
namespace BriveVan.Fiscal
{
    #region USING'S
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using CALTARIX;
    using CALTARIX.Winforms.Componentes;
    using DevExpress.XtraEditors;
    using BriveVan.Objetos;
    using BriveVan.Componentes.Filtros;
    using CALTARIX.Funcoes;
    #endregion

    /// <summary>
    /// A dialog that edits one condition set for a tax exception on a transaction type. Before
    /// showing it, the caller sets Tipo_Movimento, and optionally ID and Duplicar.
    /// </summary>
    public class frmMapa_Fiscal_Excecao : XtraForm
    {

        #region ATRIBUTOS & PROPRIEDADES
        /// <summary>
        /// Read only by Salvar, which assigns it as is. If the caller never sets Tipo_Movimento,
        /// new and duplicated exceptions get null as their transaction type.
        /// </summary>
        private clsTipo_Movimento myTipo_Movimento;
        /// <summary>
        /// Assigned to new and duplicated exceptions when they are saved. Edits of an existing
        /// record keep the transaction type already stored.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            // The property has no getter, so the form's own code reads the backing field directly.
            set
            {
                myTipo_Movimento = value;
            }
        }

        /// <summary>
        /// Starts empty, which both Shown and Salvar treat as a new record. Salvar also clears it
        /// while duplicating, so after a duplicate save it no longer holds the caller's ID.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// When set to a non-empty value, the form loads that exception on Shown and updates it on
        /// save, unless Duplicar is true.
        /// </summary>
        public string ID
        {
            set
            {
                myID = value;
            }
        }
        /// <summary>
        /// Read only in Salvar. Carregar ignores it, so a duplicate opens showing the original's
        /// values, and the user edits those before saving the copy.
        /// </summary>
        private bool myDuplicar = false;
        /// <summary>
        /// Only takes effect together with a non-empty ID. In that case, saving creates a copy
        /// instead of updating the original.
        /// </summary>
        public bool Duplicar
        {
            set { myDuplicar = value; }
        }
        #endregion

        #region CONSTRUTORES

        /// <summary>
        /// Only builds the controls. Handlers and combo contents are set up later in Load, so the
        /// combos stay empty until the form is loaded.
        /// </summary>
        public frmMapa_Fiscal_Excecao()
        {
            InitializeComponent();
        }

        #endregion

        #region EVENTOS DO FORM
        private void frmMapa_Fiscal_Novo_Load(object sender, System.EventArgs e)
        {
            // Shown fires after Load, so Inicializar_Componentes has filled every combo before
            // Carregar tries to position them.
            this.Shown += new EventHandler(frmMapa_Fiscal_Excecao_Shown);
            // The buttons are wired here rather than in the designer, which attaches only this
            // Load handler.
            simpleButton_Salvar.Click += new EventHandler(simpleButton_Salvar_Click);
            simpleButton_Fechar.Click += new EventHandler(simpleButton_Fechar_Click);
            evranoCadastro_Validacao.ValidandoCampo += evranoCadastro_Validacao_ValidandoCampo;
            // Wired before Carregar can run, so its later assignment to Checked finds the handler
            // already in place.
            checkEdit_Qualquer_NCM.CheckedChanged += checkEdit_Qualquer_NCM_CheckedChanged;
            Inicializar_Componentes();
        }

        private void checkEdit_Qualquer_NCM_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit_Qualquer_NCM.Checked)
            {
                // QUALQUER is a marker value, not a code. Salvar stores it as an empty NCM, and
                // Carregar turns an empty NCM back into a checked box.
                textEdit_NCM.Text = "QUALQUER";
                // Disabling the field keeps the marker from being edited into something that looks
                // like a real code.
                textEdit_NCM.Enabled = false;
            }
            else
            {
                // Unchecking clears the marker so the user can type a real code. Any code typed
                // before the box was checked is not restored.
                textEdit_NCM.Text = string.Empty;
                textEdit_NCM.Enabled = true;
            }
        }

        private void frmMapa_Fiscal_Excecao_Shown(object sender, EventArgs e)
        {
            // Existing records are loaded only when an ID was given; otherwise the form opens
            // blank for a new rule.
            if (!string.IsNullOrWhiteSpace(myID))
            {
                Carregar();
            }
        }

        private void evranoCadastro_Validacao_ValidandoCampo(object sender, EVRANOCadastro_ValidandoCampoEventArgs e)
        {
            // The validator raises this for each field it checks. Only the NCM field gets a custom
            // rule here, and it is matched by control name.
            if (e.Controle_Validado.Name == textEdit_NCM.Name)
            {
                // The NCM is rejected when the result of Pegar_Numeros is not exactly 8 characters
                // long, unless "any NCM" is checked. The designer also caps the field at 8
                // characters.
                if (textEdit_NCM.Text.Pegar_Numeros().Length != 8 && !checkEdit_Qualquer_NCM.Checked)
                {
                    e.Mensagem_de_Erro = "NCM Inválido. Digite somente números com 8 posições ou mantenha vazio para regra que atinga QUALQUER NCM.";
                    // Only the failing case sets a message and a type. A passing NCM leaves these
                    // event arguments as the validator supplied them.
                    e.Tipo_Validacao = EVRANOCadastro_ValidandoCampoEventArgs.eTipo_Validacao.Validar_e_Exibir_Mensagem;
                }
            }

            // This is set for every field being validated, not just the NCM field.
            e.Posicao_Icone_Erro = ErrorIconAlignment.MiddleRight;
        }

        private void simpleButton_Salvar_Click(object sender, System.EventArgs e)
        {
            // Nothing is saved and the dialog stays open until every validated field passes. A
            // successful save returns OK to the caller.
            if (evranoCadastro_Validacao.Executar_Validar_Cadastro(true))
            {
                // Salvar opens its own connection. If it throws, the dialog stays open and
                // DialogResult is not set to OK.
                Salvar();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void simpleButton_Fechar_Click(object sender, System.EventArgs e)
        {
            // Cancel tells the caller that nothing was saved. The designer hides the control box,
            // so this button is the visible way to close the dialog.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region METODOS
        /// <summary>
        /// Runs once from Load. A second call would append another copy of every combo list and
        /// break the fixed indexes that Carregar relies on.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // One connection serves both stored-procedure loads and the branch filter, and it is
            // closed right after the branch list.
            ConexaoSqlClient mySQL = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

            #region UF
            Stored_Procedure mySP = new Stored_Procedure("sp_EVRANO_frmMapa_Fiscal_Excecao_Carregar_UF");
            // The three fixed options must stay at indexes 0, 1 and 2, ahead of the states,
            // because _Posicionar_Combo_UF selects them by index.
            comboBoxEdit_UF.Properties.Items.AddRange(new string[] { "SEMPRE", "DENTRO DO ESTADO", "FORA DO ESTADO" });

            // The UF procedure gets no parameters. Its first result table supplies stap_alia and
            // stap_desc for each state item.
            mySQL.Carregar_Stored_Procedure(mySP);
            foreach (System.Data.DataRow linha in mySP.Retorno_DataSet.Tables[0].Rows)
            {
                // Later lookups depend on this format. _Posicionar_Combo_UF compares the first
                // four characters, and Salvar reads the first two, so each stap_alia is expected
                // to be exactly two characters.
                comboBoxEdit_UF.Properties.Items.Add(string.Format("{0} - {1}",
                    linha["stap_alia"].ToString(),
                    linha["stap_desc"].ToString()));
            }

            #endregion

            #region ORIGEM

            // Reuses the variable and the same open connection. The UF procedure object is no
            // longer needed at this point.
            mySP = new Stored_Procedure("sp_EVRANO_frmMapa_Fiscal_Excecao_Carregar_Origem");
            // INDIFERENTE must stay at index 0. Carregar selects it for a null origin and starts
            // its search at 1, and Salvar saves it as a null origin.
            comboBoxEdit_CST_Origem.Properties.Items.Add("INDIFERENTE");
            mySQL.Carregar_Stored_Procedure(mySP);
            foreach (System.Data.DataRow linha in mySP.Retorno_DataSet.Tables[0].Rows)
            {
                // Carregar and Salvar treat the first character of each item as the origin ID. For
                // example, "2 - ..." maps to ID "2", so each stra_pkey is expected to be one
                // character long.
                comboBoxEdit_CST_Origem.Properties.Items.Add(string.Format("{0} - {1}",
                    linha["stra_pkey"].ToString(),
                    linha["stra_desc"].ToString()));
            }

            #endregion

            #region FILIAL
            // The branch filter fills its own list from this still-open connection, before the
            // connection is closed below.
            uscFiltro_Filial_searchLookUpEdit_Regra.CALTARIX_Carregar(mySQL);
            #endregion

            // The connection is only needed for the UF, origin and branch lists. The options that
            // follow are fixed in code.
            mySQL.Fechar();

            #region Simples Nacional
            // The order INDIFERENTE, SIM, NÃO matches the indexes 0, 1 and 2 that Carregar assigns
            // from eAplicacao_Ex. This order is the same in all three yes/no combos.
            comboBoxEdit_Simples.Properties.Items.AddRange(new string[] { "INDIFERENTE", "SIM", "NÃO" });
            #endregion

            #region Não Contribuinte
            comboBoxEdit_Nao_Contribuinte.Properties.Items.AddRange(new string[] { "INDIFERENTE", "SIM", "NÃO" });
            #endregion

            #region Fabricado
            comboBoxEdit_Fabricado.Properties.Items.AddRange(new string[] { "INDIFERENTE", "SIM", "NÃO" });
            #endregion

            #region Validacao
            simpleButton_Salvar.Image = CALTARIX.Resources.Icones_16.Salvar;
            simpleButton_Fechar.Image = CALTARIX.Resources.Icones_16.Fechar;

            //EVRANO-CADASTRO 
            evranoCadastro_Validacao.Setar_Form_Controlado(this);
            evranoCadastro_Validacao.Executar_Validar_Cadastro(false);
            #endregion
        }

        /// <summary>
        /// Loads the exception identified by myID and sets each control to match it. This relies on
        /// the combos having been filled by Inicializar_Componentes first.
        /// </summary>
        private void Carregar()
        {
            // Declared outside the try block so the finally block can reach it. It stays null if
            // the constructor throws.
            ConexaoSqlClient mySQL = null;
            try
            {
                mySQL = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
                // The exception object is bound to the current session and this connection.
                // Setting ID and then calling Carregar fills its properties from storage.
                clsTipo_Movimento_Excecao_Fiscal myExcecao_Fiscal = new clsTipo_Movimento_Excecao_Fiscal(BriveVan.Util.Sessao.Sessao_Atual, mySQL);
                myExcecao_Fiscal.ID = myID;
                myExcecao_Fiscal.Carregar();

                // A null branch is passed through as is. Salvar reads the filter back the same way
                // and stores null when no branch is chosen.
                uscFiltro_Filial_searchLookUpEdit_Regra.Filial = myExcecao_Fiscal.Filial;

                if (string.IsNullOrWhiteSpace(myExcecao_Fiscal.NCM))
                {
                    // The handler is also called directly, so the text shows QUALQUER and the
                    // field is disabled even when Checked was already true and no change event
                    // fires.
                    checkEdit_Qualquer_NCM.Checked = true;
                    checkEdit_Qualquer_NCM_CheckedChanged(null, null);
                }
                else
                {
                    // A stored code is shown as is. The checkbox is left untouched, and the
                    // designer does not check it.
                    textEdit_NCM.Text = myExcecao_Fiscal.NCM;
                }

                // The three fixed destinations are passed by their display text, which
                // _Posicionar_Combo_UF maps to indexes 0 to 2.
                if (myExcecao_Fiscal.UF_Destino == clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Sempre)
                {
                    _Posicionar_Combo_UF("SEMPRE");
                }
                else if (myExcecao_Fiscal.UF_Destino == clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Dentro_Estado)
                {
                    _Posicionar_Combo_UF("DENTRO DO ESTADO");
                }
                else if (myExcecao_Fiscal.UF_Destino == clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Fora_Estado)
                {
                    _Posicionar_Combo_UF("FORA DO ESTADO");
                }
                else
                {
                    // Any value other than the three fixed ones is named by its two-letter state
                    // code, so the first two characters of the name are the combo prefix. For
                    // example, eUF_Destino.SP_Sao_Paulo gives "SP".
                    _Posicionar_Combo_UF(myExcecao_Fiscal.UF_Destino.ToString().Substring(0, 2));
                }

                // An eAplicacao_Ex value outside these three leaves the combo with no selection.
                if (myExcecao_Fiscal.Aplicar_Se_Destinatario_Simples_Nacional == clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Indiferente)
                    comboBoxEdit_Simples.SelectedIndex = 0;
                else if (myExcecao_Fiscal.Aplicar_Se_Destinatario_Simples_Nacional == clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Sim)
                    comboBoxEdit_Simples.SelectedIndex = 1;
                else if (myExcecao_Fiscal.Aplicar_Se_Destinatario_Simples_Nacional == clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Nao)
                    comboBoxEdit_Simples.SelectedIndex = 2;

                // Same index mapping as the Simples Nacional combo, here for the non-contributor
                // flag.
                if (myExcecao_Fiscal.Aplicar_Se_Destinatario_Nao_Contribuinte_ICMS == clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Indiferente)
                    comboBoxEdit_Nao_Contribuinte.SelectedIndex = 0;
                else if (myExcecao_Fiscal.Aplicar_Se_Destinatario_Nao_Contribuinte_ICMS == clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Sim)
                    comboBoxEdit_Nao_Contribuinte.SelectedIndex = 1;
                else if (myExcecao_Fiscal.Aplicar_Se_Destinatario_Nao_Contribuinte_ICMS == clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Nao)
                    comboBoxEdit_Nao_Contribuinte.SelectedIndex = 2;

                // Same mapping again, for the manufactured-product flag.
                if (myExcecao_Fiscal.Aplicar_Se_Produto_Fabricado == clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Indiferente)
                    comboBoxEdit_Fabricado.SelectedIndex = 0;
                else if (myExcecao_Fiscal.Aplicar_Se_Produto_Fabricado == clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Sim)
                    comboBoxEdit_Fabricado.SelectedIndex = 1;
                else if (myExcecao_Fiscal.Aplicar_Se_Produto_Fabricado == clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Nao)
                    comboBoxEdit_Fabricado.SelectedIndex = 2;

                if (myExcecao_Fiscal.CST_ICMS_Origem != null)
                {
                    // Starts at 1 to skip INDIFERENTE. If no item's first character equals the
                    // stored ID, the selection is left unchanged.
                    for (int index = 1; index < comboBoxEdit_CST_Origem.Properties.Items.Count; index++)
                    {
                        // A stored ID of two or more characters can never equal a one-character
                        // prefix, so such an ID always falls through the loop.
                        if (myExcecao_Fiscal.CST_ICMS_Origem.ID == comboBoxEdit_CST_Origem.Properties.Items[index].ToString().Substring(0, 1))
                        {
                            comboBoxEdit_CST_Origem.SelectedIndex = index;
                            break;
                        }
                    }

                }
                else
                {
                    comboBoxEdit_CST_Origem.SelectedIndex = 0;
                }

                // The differentiator is copied as stored, with no trimming. Salvar trims it on the
                // way back.
                textEdit_Diferenciador_Fiscal.Text = myExcecao_Fiscal.Diferenciador_Fiscal;
            }
            finally
            {
                // This path only reads data. An open connection is therefore closed through
                // Fechar_e_Rollback, including when loading throws.
                if (mySQL != null &&
                    mySQL.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    mySQL.Fechar_e_Rollback();
                }
            }
        }

        /// <summary>
        /// Selects the UF item for a fixed option's full text or for a two-letter state code. It
        /// depends on the item layout built by Inicializar_Componentes.
        /// </summary>
        private void _Posicionar_Combo_UF(string sUF)
        {
            if (sUF == "SEMPRE")
            {
                comboBoxEdit_UF.SelectedIndex = 0;
                return;
            }
            else if (sUF == "DENTRO DO ESTADO")
            {
                comboBoxEdit_UF.SelectedIndex = 1;
                return;
            }
            else if (sUF == "FORA DO ESTADO")
            {
                comboBoxEdit_UF.SelectedIndex = 2;
                return;
            }

            // The loop also visits indexes 0 to 2. Each fixed item is longer than four characters,
            // so Substring(0, 4) does not run past their end, and none of them starts with a code
            // followed by " -".
            for (int index = 0; index < comboBoxEdit_UF.Properties.Items.Count; index ++)
            {
                // State items are stored as "XX - description", so the first four characters are
                // matched against the code plus " -". For example, "SP" matches "SP - ...". If
                // nothing matches, the selection stays as it was.
                if ($"{sUF} -" == comboBoxEdit_UF.Properties.Items[index].ToString().Substring(0, 4))
                {
                    comboBoxEdit_UF.SelectedIndex = index;
                    break;
                }
            }
        }

        /// <summary>
        /// Saves in one of three ways. If ID is set and Duplicar is false, the stored exception is
        /// loaded and overwritten. If ID is set and Duplicar is true, the stored exception and its
        /// linked clsExcecao_Fiscal rule are both saved as new records. If ID is empty, a new rule
        /// named TEMP is created and linked to a new exception.
        /// </summary>
        private void Salvar()
        {
            // One connection serves every record written in this call: the rule, the exception and
            // the final rename.
            ConexaoSqlClient mySQL = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            // Starts as an empty exception. Only the edit and duplicate branches fill it from
            // storage before the form values overwrite its fields.
            clsTipo_Movimento_Excecao_Fiscal myExcecao_Fiscal = new clsTipo_Movimento_Excecao_Fiscal(BriveVan.Util.Sessao.Sessao_Atual, mySQL);

            if (!string.IsNullOrWhiteSpace(myID))
            {
                if (!myDuplicar)
                {
                    myExcecao_Fiscal.ID = myID;
                    // Loading first keeps the fields this form does not set on an edit, such as
                    // the linked rule and the transaction type, on the record being updated.
                    myExcecao_Fiscal.Carregar();
                }
                else
                {
                    myExcecao_Fiscal.ID = myID;
                    myExcecao_Fiscal.Carregar();

                    clsExcecao_Fiscal myRegra_Excecao = myExcecao_Fiscal.Excecao_Fiscal;

                    // The rule is loaded before its ID is cleared, so the Salvar call below writes
                    // the loaded values as a new rule.
                    myRegra_Excecao.Carregar();

                    //ZERO PARA SALVAR NOVO PKEY REGRA
                    myRegra_Excecao.ID = string.Empty;
                    // TEMP is only a placeholder. Once the exception has its own ID, the rule is
                    // renamed to that ID in upper case.
                    myRegra_Excecao.Nome = "TEMP";
                    myRegra_Excecao.Salvar();

                    // The copy points at the newly saved rule and takes the caller's transaction
                    // type instead of the original's. Its cleared ID makes it save as a new
                    // exception.
                    myExcecao_Fiscal.Excecao_Fiscal = myRegra_Excecao;
                    myExcecao_Fiscal.Tipo_Movimento = myTipo_Movimento;
                    myExcecao_Fiscal.ID = string.Empty;
                    // Clearing myID makes the rename step after Salvar run for the duplicate as
                    // well, so the copied rule does not keep the name TEMP.
                    myID = string.Empty;
                }

            }
            else
            {
                // The rule is saved before the exception, so the exception is linked to a rule
                // that is already stored.
                clsExcecao_Fiscal myRegra_Excecao = new clsExcecao_Fiscal(BriveVan.Util.Sessao.Sessao_Atual, mySQL);
                myRegra_Excecao.Nome = "TEMP";
                myRegra_Excecao.Salvar();
                myExcecao_Fiscal.Excecao_Fiscal = myRegra_Excecao;

                myExcecao_Fiscal.Tipo_Movimento = myTipo_Movimento;
            }

            // When no branch is chosen in the filter, the exception is saved with a null branch.
            if (uscFiltro_Filial_searchLookUpEdit_Regra.Filial == null)
            {
                myExcecao_Fiscal.Filial = null;
            }
            else
            {
                myExcecao_Fiscal.Filial = uscFiltro_Filial_searchLookUpEdit_Regra.Filial;
            }

            // The QUALQUER marker is saved as an empty string, which Carregar reads back as "any
            // NCM".
            if (textEdit_NCM.Text != "QUALQUER") 
            {
                // A typed code is trimmed. The validation handler has already required eight
                // characters from Pegar_Numeros before Salvar runs.
                myExcecao_Fiscal.NCM = textEdit_NCM.Text.Trim();
            }
            else
            {
                myExcecao_Fiscal.NCM = string.Empty;
            }

            // Fixed options are compared by their full text and states by their two-letter prefix.
            // Any text that matches none of them is saved as Sempre.
            if (comboBoxEdit_UF.Text == "SEMPRE")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Sempre;
            else if (comboBoxEdit_UF.Text == "DENTRO DO ESTADO")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Dentro_Estado;
            else if (comboBoxEdit_UF.Text == "FORA DO ESTADO")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Fora_Estado;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "AC")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.AC_Acre;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "AL")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.AL_Alagoas;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "AM")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.AM_Amazonas;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "AP")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.AP_Amapa;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "BA")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.BA_Bahia;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "CE")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.CE_Ceara;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "DF")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.DF_Distrito_Federal;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "ES")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.ES_Espirito_Santo;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "EX")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.EX_Exterior;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "GO")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.GO_Goias;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "MA")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.MA_Maranhao;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "MG")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.MG_Minas_Gerais;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "MS")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.MS_Mato_Grosso_do_Sul;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "MT")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.MT_Mato_Grosso;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "PA")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.PA_Para;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "PB")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.PB_Paraiba;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "PE")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.PE_Pernambuco;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "PI")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.PI_Piaui;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "PR")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.PR_Parana;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "RJ")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.RJ_Rio_de_Janeiro;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "RN")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.RN_Rio_Grande_do_Norte;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "RO")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.RO_Rondonia;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "RR")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.RR_Roraima;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "RS")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.RS_Rio_Grande_do_Sul;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "SC")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.SC_Santa_Catarina;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "SE")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.SE_Sergipe;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "SP")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.SP_Sao_Paulo;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "TO")
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.TO_Tocantins;
            else
                myExcecao_Fiscal.UF_Destino = clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Sempre;

            // Unrecognised text is saved as INDIFERENTE. The same fallback applies to the next two
            // combos.
            if (comboBoxEdit_Simples.Text == "INDIFERENTE")
                myExcecao_Fiscal.Aplicar_Se_Destinatario_Simples_Nacional = clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Indiferente;
            else if (comboBoxEdit_Simples.Text == "SIM")
                myExcecao_Fiscal.Aplicar_Se_Destinatario_Simples_Nacional = clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Sim;
            else if (comboBoxEdit_Simples.Text == "NÃO")
                myExcecao_Fiscal.Aplicar_Se_Destinatario_Simples_Nacional = clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Nao;
            else
                myExcecao_Fiscal.Aplicar_Se_Destinatario_Simples_Nacional = clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Indiferente;

            // Same text-to-enum mapping and INDIFERENTE fallback as the Simples Nacional combo,
            // here for the non-contributor flag.
            if (comboBoxEdit_Nao_Contribuinte.Text == "INDIFERENTE")
                myExcecao_Fiscal.Aplicar_Se_Destinatario_Nao_Contribuinte_ICMS = clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Indiferente;
            else if (comboBoxEdit_Nao_Contribuinte.Text == "SIM")
                myExcecao_Fiscal.Aplicar_Se_Destinatario_Nao_Contribuinte_ICMS = clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Sim;
            else if (comboBoxEdit_Nao_Contribuinte.Text == "NÃO")
                myExcecao_Fiscal.Aplicar_Se_Destinatario_Nao_Contribuinte_ICMS = clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Nao;
            else
                myExcecao_Fiscal.Aplicar_Se_Destinatario_Nao_Contribuinte_ICMS = clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Indiferente;


            // Same mapping again, for the manufactured-product flag.
            if (comboBoxEdit_Fabricado.Text == "INDIFERENTE")
                myExcecao_Fiscal.Aplicar_Se_Produto_Fabricado = clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Indiferente;
            else if (comboBoxEdit_Fabricado.Text == "SIM")
                myExcecao_Fiscal.Aplicar_Se_Produto_Fabricado = clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Sim;
            else if (comboBoxEdit_Fabricado.Text == "NÃO")
                myExcecao_Fiscal.Aplicar_Se_Produto_Fabricado = clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Nao;
            else
                myExcecao_Fiscal.Aplicar_Se_Produto_Fabricado = clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Indiferente;

            // INDIFERENTE is the only text saved as a null origin. Any other selection becomes an
            // origin referenced by its ID alone.
            if (comboBoxEdit_CST_Origem.Text == "INDIFERENTE")
            {
                myExcecao_Fiscal.CST_ICMS_Origem = null;
            }
            else
            {
                // Only the ID is set on this origin object. No other origin data is loaded before
                // it is attached to the exception.
                clsCST_ICMS_Origem myCST_Origem = new clsCST_ICMS_Origem(BriveVan.Util.Sessao.Sessao_Atual, mySQL);
                // The origin is identified only by the first character of the selected item, as in
                // Carregar.
                myCST_Origem.ID = comboBoxEdit_CST_Origem.Text.Substring(0, 1);
                myExcecao_Fiscal.CST_ICMS_Origem = myCST_Origem;
            }

            // The designer limits this field to a single character, so after Trim it is either
            // empty or one character.
            myExcecao_Fiscal.Diferenciador_Fiscal = textEdit_Diferenciador_Fiscal.Text.Trim();
            // A new or duplicated exception has no ID before this call. The rename step below
            // reads the ID that this save leaves on the object.
            myExcecao_Fiscal.Salvar();

            // This runs for both new and duplicated records, because duplication cleared myID.
            // Edits of an existing record keep the rule's current name.
            if (string.IsNullOrWhiteSpace(myID))
            {
                // For example, an exception saved with ID "abc1" renames its rule from TEMP to
                // "ABC1".
                myExcecao_Fiscal.Excecao_Fiscal.Nome = myExcecao_Fiscal.ID.ToUpper();
                myExcecao_Fiscal.Excecao_Fiscal.Salvar();
            }

            // The connection stays open across every save in this call and is closed once, here.
            mySQL.Fechar();
            mySQL = null;
        }
        #endregion

        #region DESIGNER
        /// <summary>
        /// Holds the components that need disposing, such as the validator created with it. Dispose
        /// releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_NCM;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Fabricado;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Nao_Contribuinte;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Simples;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_UF;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CST_Origem;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
        /// <summary>
        /// The validator's settings are set in InitializeComponent, and Inicializar_Componentes
        /// attaches this form to it.
        /// </summary>
        private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Validacao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Qualquer_NCM;
        private DevExpress.XtraEditors.TextEdit textEdit_Diferenciador_Fiscal;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        /// <summary>
        /// Branch filter. Carregar and Salvar both read and write its Filial, and it fills its own
        /// list from the connection passed in Inicializar_Componentes.
        /// </summary>
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit uscFiltro_Filial_searchLookUpEdit_Regra;
        private DevExpress.XtraEditors.LabelControl labelControl8;

        /// <summary>
        /// Disposes the component container only when called through Dispose rather than from a
        /// finalizer, then lets the base form release its controls.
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
        /// Designer layout. Several settings here are rules the code depends on: the NCM field is
        /// capped at 8 characters and the differentiator at 1, and the combos disable the text
        /// editor, so their text can only come from the listed items. The branch filter also allows
        /// an "all" option.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.textEdit_Diferenciador_Fiscal = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_Qualquer_NCM = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_NCM = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_CST_Origem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Fabricado = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Nao_Contribuinte = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_UF = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Simples = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            this.evranoCadastro_Validacao = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
            this.uscFiltro_Filial_searchLookUpEdit_Regra = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Diferenciador_Fiscal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Qualquer_NCM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NCM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Fabricado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Nao_Contribuinte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Simples.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.uscFiltro_Filial_searchLookUpEdit_Regra);
            this.groupControl1.Controls.Add(this.textEdit_Diferenciador_Fiscal);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.checkEdit_Qualquer_NCM);
            this.groupControl1.Controls.Add(this.textEdit_NCM);
            this.groupControl1.Controls.Add(this.comboBoxEdit_CST_Origem);
            this.groupControl1.Controls.Add(this.comboBoxEdit_Fabricado);
            this.groupControl1.Controls.Add(this.comboBoxEdit_Nao_Contribuinte);
            this.groupControl1.Controls.Add(this.comboBoxEdit_UF);
            this.groupControl1.Controls.Add(this.comboBoxEdit_Simples);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(742, 266);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Condição de Aplicação da Exceção Fiscal";
            // 
            // textEdit_Diferenciador_Fiscal
            // 
            this.textEdit_Diferenciador_Fiscal.EditValue = "";
            this.textEdit_Diferenciador_Fiscal.Location = new System.Drawing.Point(325, 236);
            this.textEdit_Diferenciador_Fiscal.Name = "textEdit_Diferenciador_Fiscal";
            this.textEdit_Diferenciador_Fiscal.Properties.MaxLength = 1;
            this.textEdit_Diferenciador_Fiscal.Size = new System.Drawing.Size(54, 20);
            this.textEdit_Diferenciador_Fiscal.TabIndex = 7;
            this.textEdit_Diferenciador_Fiscal.Tag = "";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(12, 239);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(172, 13);
            this.labelControl7.TabIndex = 8;
            this.labelControl7.Text = "Aplicar se o Diferenciador Fiscal for:";
            // 
            // checkEdit_Qualquer_NCM
            // 
            this.checkEdit_Qualquer_NCM.Location = new System.Drawing.Point(518, 83);
            this.checkEdit_Qualquer_NCM.Name = "checkEdit_Qualquer_NCM";
            this.checkEdit_Qualquer_NCM.Properties.Caption = "Aplicar a QUALQUER NCM";
            this.checkEdit_Qualquer_NCM.Size = new System.Drawing.Size(210, 19);
            this.checkEdit_Qualquer_NCM.TabIndex = 6;
            // 
            // textEdit_NCM
            // 
            this.textEdit_NCM.EditValue = "";
            this.textEdit_NCM.Location = new System.Drawing.Point(325, 80);
            this.textEdit_NCM.Name = "textEdit_NCM";
            this.textEdit_NCM.Properties.MaxLength = 8;
            this.textEdit_NCM.Size = new System.Drawing.Size(186, 20);
            this.textEdit_NCM.TabIndex = 0;
            this.textEdit_NCM.Tag = "#V#";
            // 
            // comboBoxEdit_CST_Origem
            // 
            this.comboBoxEdit_CST_Origem.Location = new System.Drawing.Point(325, 210);
            this.comboBoxEdit_CST_Origem.Name = "comboBoxEdit_CST_Origem";
            this.comboBoxEdit_CST_Origem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CST_Origem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_CST_Origem.Size = new System.Drawing.Size(403, 20);
            this.comboBoxEdit_CST_Origem.TabIndex = 5;
            this.comboBoxEdit_CST_Origem.Tag = "#V#";
            // 
            // comboBoxEdit_Fabricado
            // 
            this.comboBoxEdit_Fabricado.Location = new System.Drawing.Point(325, 184);
            this.comboBoxEdit_Fabricado.Name = "comboBoxEdit_Fabricado";
            this.comboBoxEdit_Fabricado.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Fabricado.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Fabricado.Size = new System.Drawing.Size(186, 20);
            this.comboBoxEdit_Fabricado.TabIndex = 4;
            this.comboBoxEdit_Fabricado.Tag = "#V#";
            // 
            // comboBoxEdit_Nao_Contribuinte
            // 
            this.comboBoxEdit_Nao_Contribuinte.Location = new System.Drawing.Point(325, 158);
            this.comboBoxEdit_Nao_Contribuinte.Name = "comboBoxEdit_Nao_Contribuinte";
            this.comboBoxEdit_Nao_Contribuinte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Nao_Contribuinte.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Nao_Contribuinte.Size = new System.Drawing.Size(186, 20);
            this.comboBoxEdit_Nao_Contribuinte.TabIndex = 3;
            this.comboBoxEdit_Nao_Contribuinte.Tag = "#V#";
            // 
            // comboBoxEdit_UF
            // 
            this.comboBoxEdit_UF.EditValue = "";
            this.comboBoxEdit_UF.Location = new System.Drawing.Point(325, 106);
            this.comboBoxEdit_UF.Name = "comboBoxEdit_UF";
            this.comboBoxEdit_UF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_UF.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_UF.Size = new System.Drawing.Size(186, 20);
            this.comboBoxEdit_UF.TabIndex = 1;
            this.comboBoxEdit_UF.Tag = "#V#";
            // 
            // comboBoxEdit_Simples
            // 
            this.comboBoxEdit_Simples.EditValue = "";
            this.comboBoxEdit_Simples.Location = new System.Drawing.Point(325, 132);
            this.comboBoxEdit_Simples.Name = "comboBoxEdit_Simples";
            this.comboBoxEdit_Simples.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Simples.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Simples.Size = new System.Drawing.Size(186, 20);
            this.comboBoxEdit_Simples.TabIndex = 2;
            this.comboBoxEdit_Simples.Tag = "#V#";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 213);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(124, 13);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "Aplicar se a CST ORIGEM:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 187);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(265, 13);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "Aplicar se o Item for FABRICADO / INDUSTRIALIZADO:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 161);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(277, 13);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "Aplicar se Destinatário for NÃO CONTRIBUINTE DO ICMS:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(12, 109);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(211, 13);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "Aplicar se Destinatário LOCALIZADO NA UF:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 135);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(294, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Aplicar se Destinatário for OPTANTE DO SIMPLES NACIONAL:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 83);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(177, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Aplicar AO NCM (Somente Números):";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.Location = new System.Drawing.Point(640, 291);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(114, 34);
            this.simpleButton_Fechar.TabIndex = 1;
            this.simpleButton_Fechar.Text = "&Fechar";
            // 
            // simpleButton_Salvar
            // 
            this.simpleButton_Salvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleButton_Salvar.Appearance.Options.UseFont = true;
            this.simpleButton_Salvar.Location = new System.Drawing.Point(520, 291);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new System.Drawing.Size(114, 34);
            this.simpleButton_Salvar.TabIndex = 1;
            this.simpleButton_Salvar.Text = "&Salvar";
            // 
            // evranoCadastro_Validacao
            // 
            this.evranoCadastro_Validacao.Chave = "";
            this.evranoCadastro_Validacao.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Novo;
            this.evranoCadastro_Validacao.Form_Posicao_Zero = true;
            this.evranoCadastro_Validacao.Permitir_Alterar_Codigo = false;
            this.evranoCadastro_Validacao.RibbonControl_Controlado = null;
            this.evranoCadastro_Validacao.Tamanho_Codigo = 0;
            this.evranoCadastro_Validacao.Tecla_Atalho_Buscar = System.Windows.Forms.Keys.F3;
            this.evranoCadastro_Validacao.TextEdit_Codigo = null;
            // 
            // uscFiltro_Filial_searchLookUpEdit_Regra
            // 
            this.uscFiltro_Filial_searchLookUpEdit_Regra.Filial = null;
            this.uscFiltro_Filial_searchLookUpEdit_Regra.Location = new System.Drawing.Point(12, 47);
            this.uscFiltro_Filial_searchLookUpEdit_Regra.Margin = new System.Windows.Forms.Padding(2);
            this.uscFiltro_Filial_searchLookUpEdit_Regra.Name = "uscFiltro_Filial_searchLookUpEdit_Regra";
            this.uscFiltro_Filial_searchLookUpEdit_Regra.CALTARIX_Permitir_Opcao_Todos = true;
            this.uscFiltro_Filial_searchLookUpEdit_Regra.Size = new System.Drawing.Size(716, 20);
            this.uscFiltro_Filial_searchLookUpEdit_Regra.TabIndex = 9;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(12, 29);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(93, 13);
            this.labelControl8.TabIndex = 1;
            this.labelControl8.Text = "Aplicar para a Filial:";
            // 
            // frmMapa_Fiscal_Excecao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(765, 336);
            this.ControlBox = false;
            this.Controls.Add(this.simpleButton_Salvar);
            this.Controls.Add(this.simpleButton_Fechar);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmMapa_Fiscal_Excecao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mapa Fiscal - Condição de Aplicação";
            this.Load += new System.EventHandler(this.frmMapa_Fiscal_Novo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Diferenciador_Fiscal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Qualquer_NCM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NCM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Fabricado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Nao_Contribuinte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Simples.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
