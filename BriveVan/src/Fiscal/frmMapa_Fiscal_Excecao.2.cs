/*
 * Runs a modal dialog that creates, edits or duplicates one fiscal exception rule: the conditions
 * (branch, NCM, destination state, Simples Nacional, ICMS non-contributor, manufactured item, CST
 * origin and fiscal differentiator) under which the exception applies. The caller sets ID,
 * Duplicar and Tipo_Movimento and then shows the form. Load wires the handlers and fills the
 * combos from stored procedures and fixed lists, and Shown then calls Carregar, which maps the
 * stored rule onto those lists by index and by text. The Salvar button validates through the
 * EVRANOCadastro component, then Salvar maps the control texts back to enum values, writes the
 * rule and, for new or duplicated rules, renames the placeholder exception it created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Fiscal
{
    public class frmMapa_Fiscal_Excecao : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Designer-built controls. The combos are filled at run time by Inicializar_Componentes,
        /// not by the designer, so their item lists start empty.
        /// </summary>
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
        private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Validacao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Qualquer_NCM;
        private DevExpress.XtraEditors.TextEdit textEdit_Diferenciador_Fiscal;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit uscFiltro_Filial_searchLookUpEdit_Regra;
        private DevExpress.XtraEditors.LabelControl labelControl8;




        /// <summary>
        /// An empty value is the "new rule" signal checked by Shown and Salvar. Salvar clears it
        /// when duplicating so that the new-rule rename step runs.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// Copied onto the rule only on the new and duplicate paths in Salvar. If it is left null,
        /// such a rule is saved with a null Tipo_Movimento.
        /// </summary>
        private BriveVan.Objetos.clsTipo_Movimento myTipo_Movimento = null;
        /// <summary>
        /// Read only inside Salvar's non-empty-ID branch, so it has no effect when ID is empty.
        /// </summary>
        private bool myDuplicar = false;

        /// <summary>
        /// Duplicar and Tipo_Movimento only matter when Salvar creates a new rule; both must be set
        /// before the dialog is shown.
        /// </summary>
        public bool Duplicar
        {
            set { myDuplicar = value; }
        }

        /// <summary>
        /// Write-only, like Duplicar and ID. The form never reads these values back and keeps its
        /// own copies in the private fields.
        /// </summary>
        public BriveVan.Objetos.clsTipo_Movimento Tipo_Movimento
        {
            set { myTipo_Movimento = value; }
        }

        /// <summary>
        /// A non-empty ID opens an existing rule for editing, or as the source to copy when
        /// Duplicar is true.
        /// </summary>
        public string ID
        {
            set { myID = value; }
        }

        /// <summary>
        /// Owns the validation component, which is constructed with this container in
        /// InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. No database access happens until the Load event that
        /// InitializeComponent attaches.
        /// </summary>
        public frmMapa_Fiscal_Excecao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are wired here rather than in the designer; Inicializar_Componentes must run
        /// before any record is loaded.
        /// </summary>
        private void frmMapa_Fiscal_Novo_Load(object sender, EventArgs e)
        {
            // Subscribing here means Shown fires after this Load handler, including
            // Inicializar_Componentes, has fully finished.
            this.Shown += new EventHandler(frmMapa_Fiscal_Excecao_Shown);
            simpleButton_Salvar.Click += new EventHandler(simpleButton_Salvar_Click);
            simpleButton_Fechar.Click += new EventHandler(simpleButton_Fechar_Click);
            // The validator raises ValidandoCampo with the control being checked. The handler
            // below adds the NCM rule on top of the component's own checks.
            evranoCadastro_Validacao.ValidandoCampo += new EventHandler<CALTARIX.Winforms.Componentes.EVRANOCadastro_ValidandoCampoEventArgs>(evranoCadastro_Validacao_ValidandoCampo);
            checkEdit_Qualquer_NCM.CheckedChanged += new EventHandler(checkEdit_Qualquer_NCM_CheckedChanged);
            Inicializar_Componentes();
        }

        /// <summary>
        /// Keeps the NCM editor and the "any NCM" box consistent: while checked, the editor holds a
        /// fixed marker and cannot be typed into.
        /// </summary>
        private void checkEdit_Qualquer_NCM_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit_Qualquer_NCM.Checked)
            {
                // "QUALQUER" is a display marker only: Salvar turns it back into an empty NCM, and
                // Carregar treats an empty NCM as "any", so the stored value never holds this
                // word.
                textEdit_NCM.Text = "QUALQUER";
                textEdit_NCM.Enabled = false;
            }
            else
            {
                // Unchecking always clears the editor, so an NCM typed before the box was checked
                // is not restored and must be entered again.
                textEdit_NCM.Text = string.Empty;
                textEdit_NCM.Enabled = true;
            }
        }

        private void frmMapa_Fiscal_Excecao_Shown(object sender, EventArgs e)
        {
            // Loading waits for Shown, after Load has filled every combo, because Carregar selects
            // items by index and by text in those lists. An empty ID means a new rule, and the
            // form starts blank.
            if (string.IsNullOrWhiteSpace(myID) == false)
                Carregar();
        }

        /// <summary>
        /// Compares controls by Name, so renaming textEdit_NCM in the designer keeps this rule
        /// working as long as both names stay equal.
        /// </summary>
        private void evranoCadastro_Validacao_ValidandoCampo(object sender, CALTARIX.Winforms.Componentes.EVRANOCadastro_ValidandoCampoEventArgs e)
        {
            if (e.Controle_Validado.Name == textEdit_NCM.Name)
            {
                // An NCM must have exactly 8 digits after Pegar_Numeros, unless the "any NCM" box
                // is checked. MaxLength 8 on the editor caps the length.
                if (CALTARIX.Funcoes.Texto.Pegar_Numeros(textEdit_NCM.Text).Length != 8 && checkEdit_Qualquer_NCM.Checked == false)
                {
                    e.Mensagem_de_Erro = @"NCM Inválido. Digite somente números com 8 posições ou mantenha vazio para regra que atinga QUALQUER NCM.";
                    e.Tipo_Validacao = CALTARIX.Winforms.Componentes.EVRANOCadastro_ValidandoCampoEventArgs.eTipo_Validacao.Erro;
                }
            }

            // Set for every validated field, not only the NCM, so all error icons sit to the right
            // of their editors.
            e.Posicao_Icone_Erro = System.Windows.Forms.ErrorIconAlignment.MiddleRight;

        }

        /// <summary>
        /// Example: if Pegar_Numeros on the NCM text returns seven digits and the box is unchecked,
        /// the handler above marks an error, validation returns false and nothing is saved.
        /// </summary>
        private void simpleButton_Salvar_Click(object sender, EventArgs e)
        {
            // Passing true shows the errors to the user; the dialog closes with OK only after a
            // successful save.
            if (evranoCadastro_Validacao.Executar_Validar_Cadastro(true) == true)
            {
                // An exception thrown by Salvar skips the OK and Close lines, so the dialog stays
                // open and the caller never sees OK for a failed save.
                Salvar();
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Nothing is written here. The designer turns off the control box, so this button is the
        /// dialog's visible way out without saving.
        /// </summary>
        private void simpleButton_Fechar_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Fills every list that Carregar and Salvar index into, then attaches the validator. Its
        /// item order is part of the mapping contract with those two methods.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // One connection serves both stored procedures and the branch lookup and is closed
            // once all three have loaded.
            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure sp;

            // These three fixed entries must stay at indices 0 to 2 and ahead of the states;
            // _Posicionar_Combo_UF selects them by index.
            comboBoxEdit_UF.Properties.Items.AddRange(new object[] {"SEMPRE",
                                                                                                                         "DENTRO DO ESTADO",
                                                                                                                         "FORA DO ESTADO"});
            // Each state row becomes "alias - description". _Posicionar_Combo_UF matches on the
            // first four characters and Salvar on the first two, so this format must not change.
            sp = new CALTARIX.Stored_Procedure(@"sp_EVRANO_frmMapa_Fiscal_Excecao_Carregar_UF");
            conexao.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Cursor_DataSet);

            // Only the first table of the returned DataSet is read, and rows appear in the order
            // the procedure returns them.
            foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
            {
                comboBoxEdit_UF.Properties.Items.Add(string.Format("{0} - {1}", dr["stap_alia"].ToString(), dr["stap_desc"].ToString()));
            }

            // CST ORIGEM
            sp = new CALTARIX.Stored_Procedure(@"sp_EVRANO_frmMapa_Fiscal_Excecao_Carregar_Origem");
            // "INDIFERENTE" must stay at index 0; Carregar selects it by index and skips it when
            // searching for an origin key.
            comboBoxEdit_CST_Origem.Properties.Items.Add("INDIFERENTE");
            conexao.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Cursor_DataSet);
            foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
            {
                // Builds "key - description". Salvar keeps the first character as the origin ID,
                // so the key must lead the text.
                comboBoxEdit_CST_Origem.Properties.Items.Add(string.Format("{0} - {1}", dr["stra_pkey"].ToString(), dr["stra_desc"].ToString()));
            }

            // The branch lookup is filled on the same connection before it is closed.
            uscFiltro_Filial_searchLookUpEdit_Regra.Carregar(conexao);

            // Closed before the fixed lists are added, because nothing after this point needs the
            // database.
            conexao.Fechar();

            // The order INDIFERENTE, SIM, NÃO must match the indices 0, 1 and 2 that Carregar
            // assigns from eAplicacao_Ex.
            comboBoxEdit_Simples.Properties.Items.AddRange(new object[] {"INDIFERENTE",
                                                                                                                  "SIM",
                                                                                                                  "NÃO"});

            comboBoxEdit_Nao_Contribuinte.Properties.Items.AddRange(new object[] {"INDIFERENTE",
                                                                                                                             "SIM",
                                                                                                                             "NÃO"});

            comboBoxEdit_Fabricado.Properties.Items.AddRange(new object[] {"INDIFERENTE",
                                                                                                                    "SIM",
                                                                                                                    "NÃO"});

            // Icons come from a shared resource class and are set in code rather than in the
            // designer.
            simpleButton_Salvar.Image = CALTARIX.Resources.Icones_16.Salvar;
            simpleButton_Fechar.Image = CALTARIX.Resources.Icones_16.Fechar;

            // The validator must know its form before Executar_Validar_Cadastro runs, both here
            // and in the Salvar click handler.
            evranoCadastro_Validacao.Setar_Form_Controlado(this);
            // Runs the validation once without showing messages so the marked fields start in
            // their validation state.
            evranoCadastro_Validacao.Executar_Validar_Cadastro(false);

        }

        /// <summary>
        /// Reads the rule named by myID and pushes each value into its control. The rule object is
        /// built from the connection string, whereas Salvar hands its own open connection to every
        /// object it creates.
        /// </summary>
        private void Carregar()
        {
            BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal objeto = new BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            objeto.ID = myID;
            objeto.Carregar();

            // The branch is assigned as stored, null included. Salvar copies the lookup's Filial
            // back unchanged.
            uscFiltro_Filial_searchLookUpEdit_Regra.Filial = objeto.Filial;

            if (string.IsNullOrWhiteSpace(objeto.NCM))
            {
                checkEdit_Qualquer_NCM.Checked = true;
                // Called directly to ensure the text and enabled state are set even when Checked
                // was already true, in which case CheckedChanged would not fire.
                checkEdit_Qualquer_NCM_CheckedChanged(null, null);
            }
            else
            {
                // A stored NCM leaves the "any" box unchecked, so the editor stays enabled and the
                // value can be changed.
                textEdit_NCM.Text = objeto.NCM;
            }

            // The three fixed choices are passed as their combo labels, which _Posicionar_Combo_UF
            // turns into indices 0 to 2.
            if (objeto.UF_Destino == BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Sempre)
            {
                _Posicionar_Combo_UF("SEMPRE");
            }
            else if (objeto.UF_Destino == BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Dentro_Estado)
            {
                _Posicionar_Combo_UF("DENTRO DO ESTADO");
            }
            else if (objeto.UF_Destino == BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Fora_do_estado)
            {
                _Posicionar_Combo_UF("FORA DO ESTADO");
            }
            else
            {
                // For a specific state the enum name is cut to its first two characters and used
                // as the alias to find in the combo, so each state member's name must begin with
                // the same two letters as the stap_alia loaded for it.
                _Posicionar_Combo_UF(objeto.UF_Destino.ToString().Substring(0, 2));
            }

            // A value outside the three known members leaves the combo unselected, and Salvar then
            // stores Indiferente.
            if (objeto.Aplicar_Se_Destinatario_Simples_Nacional == BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Indiferente)
                comboBoxEdit_Simples.SelectedIndex = 0;
            else if (objeto.Aplicar_Se_Destinatario_Simples_Nacional == BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Sim)
                comboBoxEdit_Simples.SelectedIndex = 1;
            else if (objeto.Aplicar_Se_Destinatario_Simples_Nacional == BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Nao)
                comboBoxEdit_Simples.SelectedIndex = 2;


            // Same mapping as the Simples combo: Indiferente goes to 0, Sim to 1 and Nao to 2,
            // matching the item order added in Inicializar_Componentes.
            if (objeto.Aplicar_Se_Destinatario_Nao_Contribuinte_ICMS == BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Indiferente)
                comboBoxEdit_Nao_Contribuinte.SelectedIndex = 0;
            else if (objeto.Aplicar_Se_Destinatario_Nao_Contribuinte_ICMS == BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Sim)
                comboBoxEdit_Nao_Contribuinte.SelectedIndex = 1;
            else if (objeto.Aplicar_Se_Destinatario_Nao_Contribuinte_ICMS == BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Nao)
                comboBoxEdit_Nao_Contribuinte.SelectedIndex = 2;

            // Same three-way mapping, here for the manufactured-item condition.
            if (objeto.Aplicar_Se_Produto_Fabricado == BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Indiferente)
                comboBoxEdit_Fabricado.SelectedIndex = 0;
            else if (objeto.Aplicar_Se_Produto_Fabricado == BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Sim)
                comboBoxEdit_Fabricado.SelectedIndex = 1;
            else if (objeto.Aplicar_Se_Produto_Fabricado == BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Nao)
                comboBoxEdit_Fabricado.SelectedIndex = 2;

            // A null origin means "any origin" and selects the INDIFERENTE entry. A non-null
            // origin is searched among the loaded keys.
            if (objeto.CST_ICMS_Origem != null)
            {
                for (int i = 1; i < comboBoxEdit_CST_Origem.Properties.Items.Count; i++)
                {
                    // Matches on the first character of the item text, so every origin key loaded
                    // from stra_pkey must be a single character; with a two-character key "12 - x"
                    // and "1 - y" would both match "1". The loop starts at 1 so the "INDIFERENTE"
                    // entry at index 0 is never compared. If no item matches, the selection is
                    // left unchanged.
                    if (objeto.CST_ICMS_Origem.ID == comboBoxEdit_CST_Origem.Properties.Items[i].ToString().Substring(0, 1))
                    {
                        comboBoxEdit_CST_Origem.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
            {
                comboBoxEdit_CST_Origem.SelectedIndex = 0;
            }

            // The designer limits this editor to one character, and Salvar stores it trimmed.
            textEdit_Diferenciador_Fiscal.Text = objeto.Diferenciador_Fiscal;
        }

        /// <summary>
        /// Selects a destination in comboBoxEdit_UF. The three fixed labels go straight to indices
        /// 0, 1 and 2, and any other argument is treated as a two-letter alias and found by
        /// scanning the items. When nothing matches, the current selection is kept.
        /// </summary>
        private void _Posicionar_Combo_UF(string sUF)
        {
            if (sUF == "SEMPRE")
            {
                comboBoxEdit_UF.SelectedIndex = 0;
            }
            else if (sUF == "DENTRO DO ESTADO")
            {
                comboBoxEdit_UF.SelectedIndex = 1;
            }
            else if (sUF == "FORA DO ESTADO")
            {
                comboBoxEdit_UF.SelectedIndex = 2;
            }
            else
            {
                for (int i = 0; i < comboBoxEdit_UF.Properties.Items.Count; i++)
                {
                    // Compares the first four characters, such as "SP -", against the two-letter
                    // code plus " -", so an item like "SP - SAO PAULO" matches "SP". Every item
                    // must be at least four characters long, or Substring throws; "SEMPRE" and the
                    // other fixed entries satisfy this.
                    if (string.Format("{0} -", sUF) == comboBoxEdit_UF.Properties.Items[i].ToString().Substring(0, 4))
                    {
                        comboBoxEdit_UF.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the rule from the controls and writes it. For an edit it first loads the stored
        /// rule. For a duplicate it copies the linked exception and then saves under a new ID. For
        /// a new rule it creates a placeholder exception, and in both of those cases it renames
        /// that exception after the rule is saved.
        /// </summary>
        private void Salvar()
        {
            // Every object created here shares this one connection, which is closed at the end of
            // the method.
            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal objeto = new BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal(Util.Sessao.Sessao_Atual, conexao);

            if (string.IsNullOrWhiteSpace(myID) == false)
            {
                // Editing an existing rule loads it first so fields this dialog does not show keep
                // their stored values when saved.
                if (myDuplicar == false)
                {
                    objeto.ID = myID;
                    objeto.Carregar();
                }
                else
                {
                    objeto.ID = myID;
                    objeto.Carregar();

                    // Duplicating copies the linked exception too: it is reloaded, given an empty
                    // ID and the name "TEMP", and saved, so the new rule points at its own copy
                    // instead of the source's.
                    var excecao = objeto.Excecao_Fiscal;

                    excecao.Carregar();
                    excecao.ID = string.Empty;
                    excecao.Nome = "TEMP";
                    excecao.Salvar();

                    // The copy replaces the source's exception on the rule, and the caller's
                    // Tipo_Movimento replaces the loaded one.
                    objeto.Excecao_Fiscal = excecao;
                    objeto.Tipo_Movimento = myTipo_Movimento;

                    // myID must be empty after this point; the renaming step after objeto.Salvar()
                    // runs only when it is empty.
                    objeto.ID = string.Empty;
                    myID = string.Empty;
                }
            }
            else
            {
                // A new rule needs an exception row to point to before it is saved, so one is
                // created with the placeholder name "TEMP" and renamed once the rule has its ID.
                var excecao = new BriveVan.Objetos.clsExcecao_Fiscal(Util.Sessao.Sessao_Atual, conexao);
                excecao.Nome = "TEMP";
                excecao.Salvar();

                objeto.Excecao_Fiscal = excecao;
                objeto.Tipo_Movimento = myTipo_Movimento;
            }

            // The rule's branch is taken from the lookup, null included, overwriting whatever
            // Carregar read.
            if (uscFiltro_Filial_searchLookUpEdit_Regra.Filial == null)
                objeto.Filial = null;
            else
                objeto.Filial = uscFiltro_Filial_searchLookUpEdit_Regra.Filial;

            // An NCM typed by hand is trimmed; the "any" marker is stored as an empty string.
            if (textEdit_NCM.Text != "QUALQUER")
                objeto.NCM = textEdit_NCM.Text.Trim();
            else
                objeto.NCM = string.Empty;

            // Fixed labels are matched on the full text, and state items on their first two
            // characters. For example, an item starting "RJ - " becomes Rio_de_Janeiro. Any alias
            // not in this chain falls through to Sempre.
            if (comboBoxEdit_UF.Text == @"SEMPRE")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Sempre;
            else if (comboBoxEdit_UF.Text == @"DENTRO DO ESTADO")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Dentro_Estado;
            else if (comboBoxEdit_UF.Text == @"FORA DO ESTADO")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Fora_do_estado;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "AC")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Acre;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "AL")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Alagoas;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "AM")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Amazonas;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "AP")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Amapa;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "BA")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Bahia;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "CE")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Ceara;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "DF")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Distrito_Federal;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "ES")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Espirito_Santo;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "EX")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Exterior;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "GO")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Goias;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "MA")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Maranhao;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "MG")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Minas_Gerais;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "MS")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Mato_Grosso_do_Sul;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "MT")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Mato_Grosso;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "PA")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Para;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "PB")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Paraiba;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "PE")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Pernambuco;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "PI")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Piaui;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "PR")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Parana;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "RJ")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Rio_de_Janeiro;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "RN")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Rio_Grande_do_Norte;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "RO")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Rondonia;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "RR")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Roraima;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "RS")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Rio_Grande_do_Sul;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "SC")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Santa_Catarina;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "SE")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Sergipe;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "SP")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Sao_Paulo;
            else if (comboBoxEdit_UF.Text.Substring(0, 2) == "TO")
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Tocantins;
            else
                objeto.UF_Destino = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Sempre;

            // Matched on the item text. An unselected combo with empty text falls to the else
            // branch and stores Indiferente.
            if (comboBoxEdit_Simples.Text == @"INDIFERENTE")
                objeto.Aplicar_Se_Destinatario_Simples_Nacional = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Indiferente;
            else if (comboBoxEdit_Simples.Text == @"SIM")
                objeto.Aplicar_Se_Destinatario_Simples_Nacional = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Sim;
            else if (comboBoxEdit_Simples.Text == @"NÃO")
                objeto.Aplicar_Se_Destinatario_Simples_Nacional = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Nao;
            else
                objeto.Aplicar_Se_Destinatario_Simples_Nacional = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Indiferente;

            // Same text-to-enum mapping as the Simples combo, with the same Indiferente default.
            if (comboBoxEdit_Nao_Contribuinte.Text == @"INDIFERENTE")
                objeto.Aplicar_Se_Destinatario_Nao_Contribuinte_ICMS = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Indiferente;
            else if (comboBoxEdit_Nao_Contribuinte.Text == @"SIM")
                objeto.Aplicar_Se_Destinatario_Nao_Contribuinte_ICMS = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Sim;
            else if (comboBoxEdit_Nao_Contribuinte.Text == @"NÃO")
                objeto.Aplicar_Se_Destinatario_Nao_Contribuinte_ICMS = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Nao;
            else
                objeto.Aplicar_Se_Destinatario_Nao_Contribuinte_ICMS = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Indiferente;

            // Same mapping again, for the manufactured-item condition.
            if (comboBoxEdit_Fabricado.Text == @"INDIFERENTE")
                objeto.Aplicar_Se_Produto_Fabricado = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Indiferente;
            else if (comboBoxEdit_Fabricado.Text == @"SIM")
                objeto.Aplicar_Se_Produto_Fabricado = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Sim;
            else if (comboBoxEdit_Fabricado.Text == @"NÃO")
                objeto.Aplicar_Se_Produto_Fabricado = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Nao;
            else
                objeto.Aplicar_Se_Produto_Fabricado = BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eAplicacao_Ex.Indiferente;

            // "INDIFERENTE" is stored as a null origin; Carregar maps null back to index 0.
            if (comboBoxEdit_CST_Origem.Text == "INDIFERENTE")
            {
                objeto.CST_ICMS_Origem = null;
            }
            else
            {
                // Only the ID is set on this origin object. The rule refers to the origin by that
                // key alone.
                var cst = new BriveVan.Objetos.clsCST_ICMS_Origem(Util.Sessao.Sessao_Atual, conexao);
                // Only the one-character key before " - " is kept as the origin ID.
                cst.ID = comboBoxEdit_CST_Origem.Text.Substring(0, 1);
                objeto.CST_ICMS_Origem = cst;
            }

            // Trimmed, so a single space typed into the one-character box is stored as an empty
            // string.
            objeto.Diferenciador_Fiscal = textEdit_Diferenciador_Fiscal.Text.Trim();

            // The rule's ID is only known after this call, which is why the rename below must
            // follow it.
            objeto.Salvar();

            // Runs for new and duplicated rules alike: the exception created above is renamed to
            // the rule's own ID, which only exists after objeto.Salvar(). If the save throws, the
            // exception keeps the name "TEMP".
            if (string.IsNullOrWhiteSpace(myID) == true)
            {
                // The exception's name becomes the rule's ID in upper case. For example, an ID of
                // "ab12" gives the name "AB12" in place of "TEMP".
                objeto.Excecao_Fiscal.Nome = objeto.ID.ToUpper();
                objeto.Excecao_Fiscal.Salvar();
            }

            // Closes the connection shared by the rule, exception and origin objects created
            // above.
            conexao.Fechar();
            conexao = null;
        }

        /// <summary>
        /// Releases the component container, which holds the validator, then lets the base form
        /// dispose its controls.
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
        /// Designer layout for the dialog. It also attaches frmMapa_Fiscal_Novo_Load to Load, which
        /// is where every other handler gets wired. The NCM editor is capped at 8 characters and
        /// the differentiator at 1, the four combos disallow free typing, and the NCM editor and
        /// the combos carry the same Tag value, while the differentiator's Tag is empty.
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
            this.uscFiltro_Filial_searchLookUpEdit_Regra = new BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit();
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
            this.uscFiltro_Filial_searchLookUpEdit_Regra.Permitir_Opcao_Todos = true;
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

   
    }
}
