/*
 * Edits one parameter of a saved SQL query in a modal dialog. Load wires the handlers and fills
 * the type list from Pegar_Lista_Tipos. Shown then loads an existing parameter when Formula was
 * set. The type combo's selection handler decides which of the size, precision and default value
 * fields are usable and validated. Salvar validates, asks for confirmation, copies every field
 * into a new parameter object tied to ID_Consulta and returns OK, while Fechar returns Cancel. The
 * two "5.x" type keys share the enum value Texto and are told apart only by Tamanho, so the load
 * and save mappings must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Dominio;
using CALTARIX.Winforms;
using CALTARIX.Winforms.Componentes;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace BriveVan.Consultas._SQLQuery {
    /// <summary>
    /// Dialog for one parameter of a saved query; set ID_Consulta before showing, and set Formula
    /// too when an existing parameter should be loaded. It returns OK only after a successful save.
    /// </summary>
    public class frmDocumento_SQL_Parametro : XtraForm {
        #region Declaração de Variáveis

        /// <summary>
        /// Validation component whose set of watched controls changes at run time: the size and
        /// precision editors join or leave it as the type changes.
        /// </summary>
        private EVRANOCadastro evranoCadastro_Validar;
        private TextEdit textEdit_Nome_Amigavel;
        private TextEdit textEdit_Nome_Parametro;
        private TextEdit textEdit_Descricao;
        private ComboBoxEdit comboBoxEdit_Tipo;
        private CALTARIXTextEditNumero evranoTextEditNumero_Tamanho;
        private CALTARIXTextEditNumero evranoTextEditNumero_Precisao;
        private TextEdit textEdit_Valor_Padrao;
        private SimpleButton simpleButton_Preencher;
        private LayoutControl layoutControl_Principal;
        private SimpleButton simpleButton_Formula;
        private LayoutControlGroup Root;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem1;
        private SimpleLabelItem simpleLabelItem1;
        private LayoutControlItem layoutControlItem2;
        private SimpleLabelItem simpleLabelItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        /// <summary>
        /// Write-only input; a non-blank value makes Shown load that parameter, and Salvar passes
        /// it to the confirmation question.
        /// </summary>
        public string Formula { set => myFormula = value; }
        /// <summary>
        /// Write-only ID of the owning query, used as part of the lookup in Carregar and as the
        /// owner in Salvar.
        /// </summary>
        public string ID_Consulta { set => myID_Consulta = value; }
        /// <summary>
        /// Left empty for a new parameter, so Shown skips Carregar.
        /// </summary>
        private string myFormula = string.Empty;
        private string myID_Consulta = string.Empty;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Métodos

        public frmDocumento_SQL_Parametro() {
            InitializeComponent();
        }
        /// <summary>
        /// Handlers are attached here rather than in the designer; Inicializar_Componentes runs
        /// after them, so filling the type list raises no selection change yet because nothing is
        /// selected.
        /// </summary>
        private void frmDocumento_SQL_Parametro_Load(object sender, EventArgs e) {
            this.Shown += FrmDocumento_SQL_Parametro_Shown;
            this.comboBoxEdit_Tipo.SelectedIndexChanged += ComboBoxEdit_Tipo_SelectedIndexChanged;
            this.textEdit_Nome_Amigavel.LostFocus += TextEdit_Nome_Amigavel_LostFocus;
            this.simpleButton_Preencher.Click += SimpleButton_Preencher_Click;
            this.simpleButton_Formula.Click += SimpleButton_Formula_Click;

            Inicializar_Componentes();
        }
        private void SimpleButton_Formula_Click(object sender, EventArgs e) {
            // The button is enabled only from the type handler after a selection, so an item is
            // expected here.
            Dicionario regTmp = this.comboBoxEdit_Tipo.SelectedItem as Dicionario;
            // Chave is converted straight to an Int16, so this handler assumes the selected type
            // has an integer key; it is only enabled for keys "1" and "2", never for "5.1" or
            // "5.2".
            BriveVan.Objetos.clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados enumTmp = (BriveVan.Objetos.clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados)Convert.ToInt16(regTmp.Chave);
            // Whatever the field held is replaced by the text Pegar_Formula returns for the chosen
            // enum value.
            this.textEdit_Valor_Padrao.Text = SQLQuery_Util.Pegar_Formula(enumTmp);
        }
        private void SimpleButton_Preencher_Click(object sender, EventArgs e) {
            Dicionario regTmp = this.comboBoxEdit_Tipo.SelectedItem as Dicionario;
            string strReturn = string.Empty;

            // The two "5.x" keys split one enum value into a sized and an unsized variant, so
            // their key cannot be parsed as an integer; both are handled here with
            // Tipo_Fixo_String before the generic conversion below.
            if (regTmp.Chave == "5.1" || regTmp.Chave == "5.2") {
                // The field is written only when Pegar_Parametro returns true, so a false return
                // leaves the current default untouched.
                if (SQLQuery_Util.Pegar_Parametro("Informe o Valor Padrão", string.Empty, Objetos.clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados.Texto, out strReturn))                     this.textEdit_Valor_Padrao.Text = strReturn;
                
                return;
            }

            // The key text becomes the enum value directly, e.g. "1" gives 1 and "100" gives 100.
            Objetos.clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados enumTmp = (Objetos.clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados)Convert.ToInt16(regTmp.Chave);
            if (SQLQuery_Util.Pegar_Parametro("Informe o Valor Padrão", string.Empty, enumTmp, out strReturn)) this.textEdit_Valor_Padrao.Text = strReturn;
        }
        private void TextEdit_Nome_Amigavel_LostFocus(object sender, EventArgs e) {
            // Runs only while the parameter name is blank, so a name the user typed or one loaded
            // by Carregar is never overwritten.
            if (string.IsNullOrWhiteSpace(this.textEdit_Nome_Parametro.Text) && !string.IsNullOrWhiteSpace(this.textEdit_Nome_Amigavel.Text)) {
                string strNome = this.textEdit_Nome_Amigavel.Text.Trim();
                // Example: " Data Inicial " trims to "Data Inicial" and becomes "@Data_Inicial";
                // only space characters are replaced, not tabs.
                strNome = "@" + strNome.Replace(' ', '_');
                this.textEdit_Nome_Parametro.Text = strNome;
            }
        }
        /// <summary>
        /// Keeps the size and precision fields, their validation, and the default value buttons in
        /// step with the chosen type. Sizes that do not apply are reset to 0 so Salvar never stores
        /// a stale value.
        /// </summary>
        private void ComboBoxEdit_Tipo_SelectedIndexChanged(object sender, EventArgs e) {
            Dicionario regTmp = this.comboBoxEdit_Tipo.SelectedItem as Dicionario;
            // Only the Chave value 100 is parsed through decimal first; every other branch
            // compares Chave as text, so the list keys may hold a dotted value such as "5.1" that
            // Convert.ToInt16 alone would reject.
            if (Convert.ToInt16(Convert.ToDecimal(regTmp.Chave)) == 100) {
                // Key 100 uses neither size nor precision; unlike the final branch, their current
                // values are left as they are, and Salvar stores whatever they hold.
                this.evranoTextEditNumero_Tamanho.Enabled = false;
                this.evranoTextEditNumero_Precisao.Enabled = false;

                this.evranoCadastro_Validar.Remover_Controle_Validado(evranoTextEditNumero_Tamanho);
                this.evranoCadastro_Validar.Remover_Controle_Validado(evranoTextEditNumero_Precisao);

                // For this type the default value can only be set through the Preencher button, so
                // the text box is read-only.
                this.textEdit_Valor_Padrao.ReadOnly = true;
                this.simpleButton_Preencher.Enabled = true;
                this.simpleButton_Formula.Enabled = false;
            }
            else if (regTmp.Chave == "4") {
                // Key 4 is the only type that uses both size and precision, so both join the
                // validated set.
                this.evranoTextEditNumero_Tamanho.Enabled = true;
                this.evranoTextEditNumero_Precisao.Enabled = true;

                this.evranoCadastro_Validar.Adicionar_Controle_Validado(evranoTextEditNumero_Tamanho);
                this.evranoCadastro_Validar.Adicionar_Controle_Validado(evranoTextEditNumero_Precisao);

                this.textEdit_Valor_Padrao.ReadOnly = false;
                this.simpleButton_Preencher.Enabled = false;
                this.simpleButton_Formula.Enabled = false;
            }
            else if (regTmp.Chave == "5.1") {
                // Enum de Objetos.clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados equivalente a 05
                this.evranoTextEditNumero_Tamanho.Enabled = true;
                this.evranoTextEditNumero_Precisao.Enabled = false;
                // Precision does not apply to this type, so it is zeroed before it is saved.
                this.evranoTextEditNumero_Precisao.Valor = 0;

                // Only Tamanho is added here; Precisao keeps whatever validation membership it had
                // from the previous type.
                this.evranoCadastro_Validar.Adicionar_Controle_Validado(evranoTextEditNumero_Tamanho);

                this.textEdit_Valor_Padrao.ReadOnly = false;
                this.simpleButton_Preencher.Enabled = false;
                this.simpleButton_Formula.Enabled = false;
            }
            else {
                // Covers "5.2", "1", "2" and any other key. For "5.2" this zero Tamanho is what
                // Carregar later uses to tell it apart from "5.1".
                this.evranoTextEditNumero_Tamanho.Enabled = false;
                this.evranoTextEditNumero_Tamanho.Valor = 0;
                this.evranoTextEditNumero_Precisao.Enabled = false;
                this.evranoTextEditNumero_Precisao.Valor = 0;

                this.evranoCadastro_Validar.Remover_Controle_Validado(evranoTextEditNumero_Tamanho);
                this.evranoCadastro_Validar.Remover_Controle_Validado(evranoTextEditNumero_Precisao);

                // Keys "1" and "2" take their default value only from the Preencher or "@"
                // buttons; every other type accepts typed text.
                if (regTmp.Chave == "1" || regTmp.Chave == "2") {
                    this.textEdit_Valor_Padrao.ReadOnly = true;
                    this.simpleButton_Preencher.Enabled = true;
                    this.simpleButton_Formula.Enabled = true;
                }
                else {
                    this.textEdit_Valor_Padrao.ReadOnly = false;
                    this.simpleButton_Preencher.Enabled = false;
                    this.simpleButton_Formula.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Loading waits until Shown so that the type list and the validation set up in Load
        /// already exist before the combo is positioned.
        /// </summary>
        private void FrmDocumento_SQL_Parametro_Shown(object sender, EventArgs e) {
            // A Formula that is only whitespace is treated as a new parameter and nothing is
            // loaded.
            if (!string.IsNullOrWhiteSpace(myFormula)) Carregar();
        }
        private void Inicializar_Componentes() {
            // Binds Salvar and Fechar as the dialog's confirm and cancel actions, so all saving
            // goes through Salvar's validation.
            Util.Guidelines.Ajustar_UI_Tela_Alreraa(this, Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16,
                Util.Guidelines.eTipo_Acao_Confirmacao.Salvar,
                Util.Guidelines.eTipo_Acao_Desistencia.Fechar,
                new Action(Salvar), new Action(Fechar));

            // Primeiro, Desabilitar os campos numéricos
            this.evranoTextEditNumero_Tamanho.Enabled = false;
            this.evranoTextEditNumero_Precisao.Enabled = false;

            // Em seguida, iniciar a validação dos campos
            this.evranoCadastro_Validar.Setar_Form_Controlado(this);

            // These four controls stay validated for every type; the size editors are added or
            // removed later by the type handler.
            this.evranoCadastro_Validar.Adicionar_Controle_Validado(textEdit_Nome_Amigavel);
            this.evranoCadastro_Validar.Adicionar_Controle_Validado(textEdit_Nome_Parametro);
            this.evranoCadastro_Validar.Adicionar_Controle_Validado(textEdit_Descricao);
            this.evranoCadastro_Validar.Adicionar_Controle_Validado(comboBoxEdit_Tipo);

            // Passing false appears to refresh the validation state without a blocking check,
            // while Salvar passes true before it saves.
            this.evranoCadastro_Validar.Executar_Validar_Cadastro(false);

            // BeginUpdate and EndUpdate batch the additions; each entry keeps its dictionary key
            // as Chave, which the handlers compare and convert.
            this.comboBoxEdit_Tipo.Properties.Items.BeginUpdate();
            Dictionary<string, string> lstTipos = Objetos.clsConsulta_SQL_Parametro.Pegar_Lista_Tipos();
            foreach (KeyValuePair<string, string> regTmp in lstTipos) {
                this.comboBoxEdit_Tipo.Properties.Items.Add(new Dicionario(regTmp.Key, regTmp.Value));
            }

            this.comboBoxEdit_Tipo.Properties.Items.EndUpdate();
        }
        private void Carregar() {
            // A fresh object and connection are created for each load and are closed at the end of
            // this method.
            Objetos.clsConsulta_SQL_Parametro objParametro = new BriveVan.Objetos.clsConsulta_SQL_Parametro(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            objParametro.Formula = this.myFormula;
            // The lookup uses the parameter Formula together with a query object carrying only the
            // ID.
            objParametro.Consulta_SQL = new Objetos.clsConsulta_SQL(null) { ID = this.myID_Consulta };

            // When Carregar returns false, the fields stay empty and the dialog behaves as a new
            // parameter.
            if (objParametro.Carregar()) {
                this.textEdit_Nome_Amigavel.Text = objParametro.Nome;
                // The parameter name field is filled from Formula, the same value that was used as
                // the lookup key, so loading and saving treat Formula as the parameter name.
                this.textEdit_Nome_Parametro.Text = objParametro.Formula;
                this.textEdit_Descricao.Text = objParametro.Descricao;
                if (objParametro.Tipo == Objetos.clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados.Texto) {
                    // A stored Tipo_Fixo_String with Tamanho 0 maps back to "5.2" and any other
                    // size to "5.1", which mirrors how Salvar collapses both keys into one enum
                    // value.
                    if (objParametro.Tamanho == 0) Util.Diversos.Posicionar_comboBoxEdit(this.comboBoxEdit_Tipo, "5.2");
                    else Util.Diversos.Posicionar_comboBoxEdit(this.comboBoxEdit_Tipo, "5.1");
                }
                else {
                    // Types other than Texto map back to their enum number as key text, e.g. Tipo
                    // 4 selects "4".
                    Util.Diversos.Posicionar_comboBoxEdit(this.comboBoxEdit_Tipo, ((int)objParametro.Tipo).ToString());
                }
                
                // Tamanho and Precisao are set after the combo is positioned, so if positioning
                // raises the type handler, its zeroing cannot overwrite the loaded values.
                this.evranoTextEditNumero_Tamanho.Valor = objParametro.Tamanho;
                this.evranoTextEditNumero_Precisao.Valor = objParametro.Precisao;
                // Setting Text works even when the type made the field read-only, because ReadOnly
                // only blocks typing.
                this.textEdit_Valor_Padrao.Text = objParametro.Valor_Padrao;

                // Validation runs again after the fields are filled so the state reflects the
                // loaded values instead of the empty form.
                this.evranoCadastro_Validar.Executar_Validar_Cadastro(false);
            }

            // The connection is closed whether or not Carregar found the parameter.
            objParametro.Conexao.Fechar();
            objParametro = null;
        }
        private void Salvar() {
            // When full validation fails, nothing is saved and the dialog stays open.
            if (this.evranoCadastro_Validar.Executar_Validar_Cadastro(true)) {
                // A No answer leaves the dialog open with its contents unchanged.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(myFormula) == DialogResult.No) return;

                try {
                    // Salvar builds a new object from the form fields rather than reusing anything
                    // from Carregar.
                    Objetos.clsConsulta_SQL_Parametro objParametro = new BriveVan.Objetos.clsConsulta_SQL_Parametro(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                    objParametro.Consulta_SQL = new Objetos.clsConsulta_SQL(null) { ID = this.myID_Consulta };

                    objParametro.Nome = this.textEdit_Nome_Amigavel.Text.Trim();
                    // The trimmed parameter name field is stored as Formula, the same key Carregar
                    // looks up by.
                    objParametro.Formula = this.textEdit_Nome_Parametro.Text.Trim();
                    objParametro.Descricao = this.textEdit_Descricao.Text.Trim();
                    Dicionario regTmp = this.comboBoxEdit_Tipo.SelectedItem as Dicionario;
                    // Both "5.x" keys are saved as Tipo_Fixo_String; the two cases then differ
                    // only by Tamanho, which the "5.2" case leaves at 0 because the type handler
                    // zeroes it.
                    if (regTmp.Chave == "5.1" || regTmp.Chave == "5.2") {
                        objParametro.Tipo = Objetos.clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados.Texto;
                    }
                    else {
                        // The numeric key becomes the enum value directly, e.g. "4" gives 4.
                        objParametro.Tipo = (Objetos.clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados )Convert.ToInt16(regTmp.Chave);
                    }
                    // Tamanho and Precisao go through Convert.ToInt16, so a value above 32767
                    // throws, and the catch below reports it without closing the dialog.
                    objParametro.Tamanho = Convert.ToInt16(this.evranoTextEditNumero_Tamanho.Valor);
                    objParametro.Precisao = Convert.ToInt16(this.evranoTextEditNumero_Precisao.Valor);
                    // The default value is trimmed, so leading or trailing spaces from Preencher
                    // or "@" are not kept.
                    objParametro.Valor_Padrao = this.textEdit_Valor_Padrao.Text.Trim();

                    objParametro.Salvar();

                    // This is the only place that sets OK, so the caller sees OK only after Salvar
                    // returned without throwing.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception ex) {
                    // Any exception from the conversions or from Salvar goes here; DialogResult is
                    // not set, so the form stays open.
                    Util.Erros.Processar_Erro(ex);
                }
            }
        }
        private void Fechar() {
            // Cancel tells the caller that nothing was saved in this dialog.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        protected override void Dispose(bool disposing) {
            // components owns evranoCadastro_Validar, which was created with this container, so it
            // is disposed here along with the form.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout; only the Load handler is wired here, and the other handlers are
        /// attached in Load.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.textEdit_Nome_Amigavel = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome_Parametro = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Tipo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Valor_Padrao = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Preencher = new DevExpress.XtraEditors.SimpleButton();
            this.evranoTextEditNumero_Precisao = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Tamanho = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoCadastro_Validar = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButton_Formula = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_Amigavel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_Parametro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Padrao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            this.SuspendLayout();
            // 
            // textEdit_Nome_Amigavel
            // 
            this.textEdit_Nome_Amigavel.Location = new System.Drawing.Point(103, 6);
            this.textEdit_Nome_Amigavel.Name = "textEdit_Nome_Amigavel";
            this.textEdit_Nome_Amigavel.Size = new System.Drawing.Size(363, 20);
            this.textEdit_Nome_Amigavel.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome_Amigavel.TabIndex = 1;
            // 
            // textEdit_Nome_Parametro
            // 
            this.textEdit_Nome_Parametro.Location = new System.Drawing.Point(103, 30);
            this.textEdit_Nome_Parametro.Name = "textEdit_Nome_Parametro";
            this.textEdit_Nome_Parametro.Size = new System.Drawing.Size(363, 20);
            this.textEdit_Nome_Parametro.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome_Parametro.TabIndex = 4;
            // 
            // textEdit_Descricao
            // 
            this.textEdit_Descricao.Anchor = System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.textEdit_Descricao.Location = new System.Drawing.Point(103, 54);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Size = new System.Drawing.Size(476, 20);
            this.textEdit_Descricao.StyleController = this.layoutControl_Principal;
            this.textEdit_Descricao.TabIndex = 7;
            // 
            // comboBoxEdit_Tipo
            // 
            this.comboBoxEdit_Tipo.Location = new System.Drawing.Point(103, 78);
            this.comboBoxEdit_Tipo.Name = "comboBoxEdit_Tipo";
            this.comboBoxEdit_Tipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Tipo.Size = new System.Drawing.Size(159, 20);
            this.comboBoxEdit_Tipo.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Tipo.TabIndex = 9;
            // 
            // textEdit_Valor_Padrao
            // 
            this.textEdit_Valor_Padrao.Anchor = System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.textEdit_Valor_Padrao.Location = new System.Drawing.Point(103, 102);
            this.textEdit_Valor_Padrao.Name = "textEdit_Valor_Padrao";
            this.textEdit_Valor_Padrao.Size = new System.Drawing.Size(320, 20);
            this.textEdit_Valor_Padrao.StyleController = this.layoutControl_Principal;
            this.textEdit_Valor_Padrao.TabIndex = 16;
            // 
            // simpleButton_Preencher
            // 
            this.simpleButton_Preencher.Enabled = false;
            this.simpleButton_Preencher.Location = new System.Drawing.Point(476, 102);
            this.simpleButton_Preencher.Name = "simpleButton_Preencher";
            this.simpleButton_Preencher.Size = new System.Drawing.Size(103, 20);
            this.simpleButton_Preencher.StyleController = this.layoutControl_Principal;
            this.simpleButton_Preencher.TabIndex = 15;
            this.simpleButton_Preencher.Text = "Preencher";
            // 
            // evranoTextEditNumero_Precisao
            // 
            this.evranoTextEditNumero_Precisao.Location = new System.Drawing.Point(476, 78);
            this.evranoTextEditNumero_Precisao.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Precisao.Mascara = "#0";
            this.evranoTextEditNumero_Precisao.Name = "evranoTextEditNumero_Precisao";
            this.evranoTextEditNumero_Precisao.Size = new System.Drawing.Size(103, 20);
            this.evranoTextEditNumero_Precisao.TabIndex = 13;
            this.evranoTextEditNumero_Precisao.Valor = 0;
            // 
            // evranoTextEditNumero_Tamanho
            // 
            this.evranoTextEditNumero_Tamanho.Location = new System.Drawing.Point(319, 78);
            this.evranoTextEditNumero_Tamanho.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Tamanho.Mascara = "#0";
            this.evranoTextEditNumero_Tamanho.Name = "evranoTextEditNumero_Tamanho";
            this.evranoTextEditNumero_Tamanho.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Tamanho.TabIndex = 11;
            this.evranoTextEditNumero_Tamanho.Valor = 0;
            // 
            // evranoCadastro_Validar
            // 
            this.evranoCadastro_Validar.Chave = "";
            this.evranoCadastro_Validar.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Descarregado;
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Formula);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Preencher);
            this.layoutControl_Principal.Controls.Add(this.evranoTextEditNumero_Precisao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Valor_Padrao);
            this.layoutControl_Principal.Controls.Add(this.evranoTextEditNumero_Tamanho);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Tipo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome_Amigavel);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome_Parametro);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Descricao);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(336, 405, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(585, 142);
            this.layoutControl_Principal.TabIndex = 17;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlItem1,
            this.simpleLabelItem1,
            this.layoutControlItem2,
            this.simpleLabelItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.Root.Size = new System.Drawing.Size(585, 142);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 120);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(577, 14);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Nome_Amigavel;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(464, 24);
            this.layoutControlItem1.Text = "Nome Amigável:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(85, 13);
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.Location = new System.Drawing.Point(464, 0);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(113, 24);
            this.simpleLabelItem1.Text = "Ex: Data Inicial";
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Nome_Parametro;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(464, 24);
            this.layoutControlItem2.Text = "Nome Parâmetro:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(85, 13);
            // 
            // simpleLabelItem2
            // 
            this.simpleLabelItem2.AllowHotTrack = false;
            this.simpleLabelItem2.Location = new System.Drawing.Point(464, 24);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.Size = new System.Drawing.Size(113, 24);
            this.simpleLabelItem2.Text = "Ex: @Data_Inicial";
            this.simpleLabelItem2.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Descricao;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(577, 24);
            this.layoutControlItem3.Text = "Descrição:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.comboBoxEdit_Tipo;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem4.Text = "Tipo de Dados:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.evranoTextEditNumero_Tamanho;
            this.layoutControlItem5.Location = new System.Drawing.Point(260, 72);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(161, 24);
            this.layoutControlItem5.Text = "Tamanho:";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(48, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.evranoTextEditNumero_Precisao;
            this.layoutControlItem6.Location = new System.Drawing.Point(421, 72);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(156, 24);
            this.layoutControlItem6.Text = "Precisão:";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(44, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEdit_Valor_Padrao;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(421, 24);
            this.layoutControlItem7.Text = "Valor Padrão:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.simpleButton_Preencher;
            this.layoutControlItem8.Location = new System.Drawing.Point(470, 96);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(60, 1);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(107, 24);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // simpleButton_Formula
            // 
            this.simpleButton_Formula.Enabled = false;
            this.simpleButton_Formula.Location = new System.Drawing.Point(427, 102);
            this.simpleButton_Formula.Name = "simpleButton_Formula";
            this.simpleButton_Formula.Size = new System.Drawing.Size(45, 20);
            this.simpleButton_Formula.StyleController = this.layoutControl_Principal;
            this.simpleButton_Formula.TabIndex = 17;
            this.simpleButton_Formula.Text = "@";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.simpleButton_Formula;
            this.layoutControlItem9.Location = new System.Drawing.Point(421, 96);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(21, 1);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(49, 24);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // frmDocumento_SQL_Parametro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 142);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmDocumento_SQL_Parametro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parâmetro de Consulta";
            this.Load += new System.EventHandler(this.frmDocumento_SQL_Parametro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_Amigavel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_Parametro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Padrao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
