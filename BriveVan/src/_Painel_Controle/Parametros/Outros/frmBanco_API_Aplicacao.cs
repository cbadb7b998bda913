/*
 * Edits one bank API application record for a branch: the bank, name, portal number, test or
 * production environment, client credentials, active flag and the products it serves. The
 * constructor fills the bank list from Configuracao_API, wires a bank change to rebuild the
 * product checklist, then calls Carregar. Carregar sets defaults for a new record or reads a saved
 * one through clsBanco_API_Aplicacao on its own connection, recording the loaded environment in
 * myAmbiente_Original. Salvar, registered as the Ok action, reads that environment to decide
 * whether to confirm, passes the record and any typed secret to Configuracao_API.Gravar_Aplicacao,
 * and closes with OK, leaving the saved ID for the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Negocios.Integracao.Bancos;

namespace BriveVan._Painel_Controle.Parametros.Outros
{
    public class frmBanco_API_Aplicacao
        : DevExpress.XtraEditors.XtraForm
    {
        #region "Declarações globais"

        /// <summary>
        /// Branch passed by the caller; Salvar writes it into every record it saves, while Carregar
        /// reads by ID alone.
        /// </summary>
        string myFilial_ID;
        /// <summary>
        /// Starts as "H" so a new record counts as coming from test when Salvar checks for a switch
        /// to production.
        /// </summary>
        string myAmbiente_Original = "H";
        /// <summary>
        /// Set by Carregar from whether the stored encrypted secret is non-empty; in this form it
        /// only picks the secret field's label.
        /// </summary>
        bool mySegredo_Gravado;

        /// <summary>
        /// int.MinValue marks a new record. After a successful save it holds the ID set by the
        /// save.
        /// </summary>
        public int ID { get; private set; } = int.MinValue;

        #endregion

        #region "Construtor"

        /// <summary>
        /// Pass int.MinValue as iID to add a record, or an existing ID to edit it. The bank items
        /// and the change handler must be in place before Carregar, since Carregar sets the bank
        /// and relies on that handler to build the product list.
        /// </summary>
        public frmBanco_API_Aplicacao(string sFilial_ID, int iID)
        {
            InitializeComponent();

            myFilial_ID = sFilial_ID;
            ID = iID;

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Salvar);

            labelControl_Instrucao.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Informacao, ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);

            // Each item shows "key - name" and keeps the key as its value, so a pair K, V appears
            // as "K - V" with edit value "K".
            foreach (KeyValuePair<string, string> objBanco in Configuracao_API.Bancos_Com_API())
            {
                imageComboBoxEdit_Banco.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(objBanco.Key + " - " + objBanco.Value, objBanco.Key));
            }

            // Any bank change rebuilds the product list with nothing checked, so marks made for
            // the previous bank are dropped.
            imageComboBoxEdit_Banco.EditValueChanged += (s, e) =>
            {
                Carregar_Produtos(new List<string>());
            };

            Carregar();

            // Focus is set on Shown because a control cannot take focus before the form is
            // visible.
            this.Shown += (s, e) =>
            {
                textEdit_Nome.Focus();
            };
        }

        #endregion

        #region "Métodos"

        /// <summary>
        /// A new record returns early with defaults. An existing one is read from the database and
        /// copied into the controls.
        /// </summary>
        void Carregar()
        {
            if (ID == int.MinValue)
            {
                this.Text = "Incluir Aplicação de API Bancária";

                radioGroup_Ambiente.EditValue = "H";
                checkEdit_Ativa.Checked = true;

                // With a single bank on offer it is preselected, which also fills the product
                // list.
                if (imageComboBoxEdit_Banco.Properties.Items.Count == 1)
                {
                    imageComboBoxEdit_Banco.SelectedIndex = 0;
                }

                return;
            }

            this.Text = "Alterar Aplicação de API Bancária";

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsBanco_API_Aplicacao objAplicacao = new clsBanco_API_Aplicacao(Util.Sessao.Sessao_Atual, objConexao);
                objAplicacao.ID = ID;

                // A false result is taken as the record no longer existing.
                if (objAplicacao.Carregar() == false)
                {
                    Util.Mensagem.Exibir_Aviso("A aplicação não existe mais. Atualize a lista.");
                    // Carregar runs from the constructor, before the form is shown, so the cancel
                    // and close are posted to run later instead of being done here.
                    this.BeginInvoke((Action)(() => { this.DialogResult = DialogResult.Cancel; this.Close(); }));
                    return;
                }

                imageComboBoxEdit_Banco.EditValue = objAplicacao.Banco;
                // The bank is fixed once saved. Changing it would also wipe the product marks.
                imageComboBoxEdit_Banco.Properties.ReadOnly = true;
                imageComboBoxEdit_Banco.TabStop = false;

                textEdit_Nome.Text = objAplicacao.Nome;
                textEdit_Numero_Portal.Text = objAplicacao.Numero_Portal;

                // Kept apart from the radio value so Salvar can tell whether the user moved the
                // record into production.
                myAmbiente_Original = objAplicacao.Ambiente;
                radioGroup_Ambiente.EditValue = objAplicacao.Ambiente;

                textEdit_Client_ID.Text = objAplicacao.Client_ID;
                textEdit_Chave_Aplicativo.Text = objAplicacao.Chave_Aplicativo;
                checkEdit_Ativa.Checked = objAplicacao.Ativa;

                // This only changes the label. The saved secret is never loaded into the field.
                mySegredo_Gravado = objAplicacao.Client_Secret_Cifrado.Length > 0;
                layoutControlItem_Client_Secret.Text = mySegredo_Gravado ? "Client Secret (gravado):" : "Client Secret:";

                // The bank set above already fired the change handler, which built the list
                // unchecked. This second rebuild applies the saved marks, so it must stay after
                // the bank is set.
                Carregar_Produtos(objAplicacao.Produtos);
            }
            catch (Exception ex)
            {
                // On a load error the form is not closed; controls filled before the failure keep
                // their values.
                Componentes.CALTARIXErro.caltarixErro objErro = new Componentes.CALTARIXErro.caltarixErro();
                objErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // Closed only when open, so a failure while creating the connection does not fail
                // again here.
                if (objConexao != null
                    && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// listMarcados holds the product keys to check. An empty list leaves every item unchecked.
        /// </summary>
        void Carregar_Produtos(List<string> listMarcados)
        {
            checkedListBoxControl_Produtos.Items.Clear();

            // Convert.ToString turns a null EditValue into an empty string rather than throwing.
            foreach (KeyValuePair<string, string> objProduto in Configuracao_API.Produtos_Do_Banco(Convert.ToString(imageComboBoxEdit_Banco.EditValue)))
            {
                // A product is checked only when its key appears in listMarcados. Matching is by
                // exact key, so duplicates in the list do no harm.
                checkedListBoxControl_Produtos.Items.Add(objProduto.Key, objProduto.Value, listMarcados.Contains(objProduto.Key) ? CheckState.Checked : CheckState.Unchecked, true);
            }
        }

        /// <summary>
        /// Reads every control into a new clsBanco_API_Aplicacao, confirms a move to production,
        /// saves, and closes only when the save reports no error.
        /// </summary>
        void Salvar()
        {
            string sBanco = Convert.ToString(imageComboBoxEdit_Banco.EditValue);
            string sAmbiente = Convert.ToString(radioGroup_Ambiente.EditValue);

            List<string> listProdutos = new List<string>();

            // Collects the keys (item values), not the captions, of the checked products.
            for (int i = 0; i < checkedListBoxControl_Produtos.ItemCount; i++)
            {
                if (checkedListBoxControl_Produtos.GetItemChecked(i))
                {
                    listProdutos.Add(checkedListBoxControl_Produtos.GetItemValue(i).ToString());
                }
            }

            // Only a move into production asks. A record already saved as "P" saves again without
            // a prompt. A new record starts from "H", so choosing "P" asks.
            if (sAmbiente == "P" && myAmbiente_Original != "P")
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Gravar esta aplicação em Produção? As chamadas ao banco passam a movimentar a conta de verdade.") == DialogResult.No)
                {
                    // Answering No leaves the dialog open with the user's edits intact.
                    return;
                }
            }

            // Built without a connection; the connection opened below is handed to
            // Gravar_Aplicacao instead.
            clsBanco_API_Aplicacao objAplicacao = new clsBanco_API_Aplicacao(Util.Sessao.Sessao_Atual);

            // Still int.MinValue for a new record, which is how the save can tell an insert from
            // an update.
            objAplicacao.ID = ID;
            objAplicacao.Filial_ID = myFilial_ID;
            objAplicacao.Banco = sBanco;
            objAplicacao.Nome = textEdit_Nome.Text;
            objAplicacao.Numero_Portal = textEdit_Numero_Portal.Text;
            objAplicacao.Ambiente = sAmbiente;
            objAplicacao.Client_ID = textEdit_Client_ID.Text;
            objAplicacao.Chave_Aplicativo = textEdit_Chave_Aplicativo.Text;
            objAplicacao.Ativa = checkEdit_Ativa.Checked;
            objAplicacao.Produtos = listProdutos;

            /* Em branco, o secret gravado é mantido: a tela nunca exibe o valor atual. */
            string sClient_Secret = textEdit_Client_Secret.Text.Trim();

            // Text of only spaces also counts as blank, since it was trimmed.
            if (sClient_Secret.Length == 0)
            {
                // null rather than an empty string is passed on, so a blank field carries no
                // secret to the save.
                sClient_Secret = null;
            }

            Exception excErro = null;
            ConexaoSqlClient objConexao = null;

            try
            {
                // Starts the busy state; the finally block ends it with Descansar even when the
                // save throws.
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Gravar_Aplicacao returns its error instead of throwing, and a thrown one lands
                // in the same variable. Either way it is shown only after finally has closed the
                // connection and ended the busy state.
                excErro = Configuracao_API.Gravar_Aplicacao(objAplicacao, sClient_Secret, this.Name, objConexao);
            }
            catch (Exception ex)
            {
                excErro = ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }

                Util.Trabalho.Descansar();
            }

            // On error the dialog stays open and ID keeps its old value.
            if (excErro != null)
            {
                Util.Erros.Processar_Erro(excErro, null);
                return;
            }

            ID = objAplicacao.ID;

            // DialogResult is set before Close so the caller of ShowDialog receives OK and can
            // read ID.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region "Componentes da tela"

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Instrucao;
        /// <summary>
        /// Its edit value is the bank key that Carregar_Produtos and Salvar read.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Banco;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero_Portal;
        /// <summary>
        /// Item values "H" and "P" are the codes Salvar compares and that Carregar loads from the
        /// record.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup_Ambiente;
        private DevExpress.XtraEditors.TextEdit textEdit_Client_ID;
        /// <summary>
        /// Masked with the system password character and never filled by Carregar; only Salvar
        /// reads it.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Client_Secret;
        private DevExpress.XtraEditors.TextEdit textEdit_Chave_Aplicativo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Ativa;
        /// <summary>
        /// Each item's value is a product key and its description the caption, so Salvar can
        /// collect keys.
        /// </summary>
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl_Produtos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Instrucao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Banco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_Portal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ambiente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Client_ID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Client_Secret;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Chave_Aplicativo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ativa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Produtos;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Rodape;

        /// <summary>
        /// With disposing true the managed components are released before the base form is
        /// disposed; with false only the base runs.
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
        /// Property setup runs between BeginInit/SuspendLayout and EndInit/ResumeLayout, so the
        /// layout is computed once after everything is set. The MaxLength values cap the name at
        /// 60, the portal number at 30, and the client ID and app key at 200 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Instrucao = new DevExpress.XtraEditors.LabelControl();
            this.imageComboBoxEdit_Banco = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero_Portal = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_Ambiente = new DevExpress.XtraEditors.RadioGroup();
            this.textEdit_Client_ID = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Client_Secret = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Chave_Aplicativo = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Ativa = new DevExpress.XtraEditors.CheckEdit();
            this.checkedListBoxControl_Produtos = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Instrucao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Banco = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_Portal = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ambiente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Client_ID = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Client_Secret = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Chave_Aplicativo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ativa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Produtos = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Rodape = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Banco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Portal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Ambiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Client_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Client_Secret.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Chave_Aplicativo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ativa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl_Produtos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Banco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_Portal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ambiente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Client_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Client_Secret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Chave_Aplicativo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ativa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produtos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.labelControl_Instrucao);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Banco);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Numero_Portal);
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Ambiente);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Client_ID);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Client_Secret);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Chave_Aplicativo);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Ativa);
            this.layoutControl_Principal.Controls.Add(this.checkedListBoxControl_Produtos);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(600, 440);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // labelControl_Instrucao
            // 
            this.labelControl_Instrucao.Appearance.Options.UseTextOptions = true;
            this.labelControl_Instrucao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Instrucao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Instrucao.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Instrucao.Name = "labelControl_Instrucao";
            this.labelControl_Instrucao.Size = new System.Drawing.Size(576, 39);
            this.labelControl_Instrucao.StyleController = this.layoutControl_Principal;
            this.labelControl_Instrucao.TabIndex = 0;
            this.labelControl_Instrucao.Text = "Copie as credenciais da aplicação no portal do banco (no BB, em Credenciais, no Portal Developers BB). O Client Secret fica guardado cifrado e não aparece depois de gravado: deixe o campo vazio para manter o que já está gravado.";
            // 
            // imageComboBoxEdit_Banco
            // 
            this.imageComboBoxEdit_Banco.Location = new System.Drawing.Point(132, 55);
            this.imageComboBoxEdit_Banco.Name = "imageComboBoxEdit_Banco";
            this.imageComboBoxEdit_Banco.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Banco.Size = new System.Drawing.Size(456, 20);
            this.imageComboBoxEdit_Banco.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Banco.TabIndex = 1;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(132, 79);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 60;
            this.textEdit_Nome.Size = new System.Drawing.Size(456, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome.TabIndex = 2;
            // 
            // textEdit_Numero_Portal
            // 
            this.textEdit_Numero_Portal.Location = new System.Drawing.Point(132, 103);
            this.textEdit_Numero_Portal.Name = "textEdit_Numero_Portal";
            this.textEdit_Numero_Portal.Properties.MaxLength = 30;
            this.textEdit_Numero_Portal.Size = new System.Drawing.Size(456, 20);
            this.textEdit_Numero_Portal.StyleController = this.layoutControl_Principal;
            this.textEdit_Numero_Portal.TabIndex = 3;
            // 
            // radioGroup_Ambiente
            // 
            this.radioGroup_Ambiente.Location = new System.Drawing.Point(132, 127);
            this.radioGroup_Ambiente.Name = "radioGroup_Ambiente";
            this.radioGroup_Ambiente.Properties.Columns = 2;
            this.radioGroup_Ambiente.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("H", "Homologação (teste)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("P", "Produção")});
            this.radioGroup_Ambiente.Size = new System.Drawing.Size(456, 30);
            this.radioGroup_Ambiente.StyleController = this.layoutControl_Principal;
            this.radioGroup_Ambiente.TabIndex = 4;
            // 
            // textEdit_Client_ID
            // 
            this.textEdit_Client_ID.Location = new System.Drawing.Point(132, 161);
            this.textEdit_Client_ID.Name = "textEdit_Client_ID";
            this.textEdit_Client_ID.Properties.MaxLength = 200;
            this.textEdit_Client_ID.Size = new System.Drawing.Size(456, 20);
            this.textEdit_Client_ID.StyleController = this.layoutControl_Principal;
            this.textEdit_Client_ID.TabIndex = 5;
            // 
            // textEdit_Client_Secret
            // 
            this.textEdit_Client_Secret.Location = new System.Drawing.Point(132, 185);
            this.textEdit_Client_Secret.Name = "textEdit_Client_Secret";
            this.textEdit_Client_Secret.Properties.UseSystemPasswordChar = true;
            this.textEdit_Client_Secret.Size = new System.Drawing.Size(456, 20);
            this.textEdit_Client_Secret.StyleController = this.layoutControl_Principal;
            this.textEdit_Client_Secret.TabIndex = 6;
            // 
            // textEdit_Chave_Aplicativo
            // 
            this.textEdit_Chave_Aplicativo.Location = new System.Drawing.Point(132, 209);
            this.textEdit_Chave_Aplicativo.Name = "textEdit_Chave_Aplicativo";
            this.textEdit_Chave_Aplicativo.Properties.MaxLength = 200;
            this.textEdit_Chave_Aplicativo.Size = new System.Drawing.Size(456, 20);
            this.textEdit_Chave_Aplicativo.StyleController = this.layoutControl_Principal;
            this.textEdit_Chave_Aplicativo.TabIndex = 7;
            // 
            // checkEdit_Ativa
            // 
            this.checkEdit_Ativa.Location = new System.Drawing.Point(132, 233);
            this.checkEdit_Ativa.Name = "checkEdit_Ativa";
            this.checkEdit_Ativa.Properties.Caption = "Aplicação ativa";
            this.checkEdit_Ativa.Size = new System.Drawing.Size(456, 20);
            this.checkEdit_Ativa.StyleController = this.layoutControl_Principal;
            this.checkEdit_Ativa.TabIndex = 8;
            // 
            // checkedListBoxControl_Produtos
            // 
            this.checkedListBoxControl_Produtos.CheckOnClick = true;
            this.checkedListBoxControl_Produtos.Location = new System.Drawing.Point(12, 273);
            this.checkedListBoxControl_Produtos.Name = "checkedListBoxControl_Produtos";
            this.checkedListBoxControl_Produtos.Size = new System.Drawing.Size(576, 100);
            this.checkedListBoxControl_Produtos.StyleController = this.layoutControl_Principal;
            this.checkedListBoxControl_Produtos.TabIndex = 9;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Instrucao,
            this.layoutControlItem_Banco,
            this.layoutControlItem_Nome,
            this.layoutControlItem_Numero_Portal,
            this.layoutControlItem_Ambiente,
            this.layoutControlItem_Client_ID,
            this.layoutControlItem_Client_Secret,
            this.layoutControlItem_Chave_Aplicativo,
            this.layoutControlItem_Ativa,
            this.layoutControlItem_Produtos,
            this.emptySpaceItem_Rodape});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(600, 440);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Instrucao
            // 
            this.layoutControlItem_Instrucao.Control = this.labelControl_Instrucao;
            this.layoutControlItem_Instrucao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Instrucao.Name = "layoutControlItem_Instrucao";
            this.layoutControlItem_Instrucao.Size = new System.Drawing.Size(580, 43);
            this.layoutControlItem_Instrucao.TextVisible = false;
            // 
            // layoutControlItem_Banco
            // 
            this.layoutControlItem_Banco.Control = this.imageComboBoxEdit_Banco;
            this.layoutControlItem_Banco.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItem_Banco.Name = "layoutControlItem_Banco";
            this.layoutControlItem_Banco.Size = new System.Drawing.Size(580, 24);
            this.layoutControlItem_Banco.Text = "Banco:";
            this.layoutControlItem_Banco.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Banco.TextSize = new System.Drawing.Size(115, 13);
            this.layoutControlItem_Banco.TextToControlDistance = 5;
            // 
            // layoutControlItem_Nome
            // 
            this.layoutControlItem_Nome.Control = this.textEdit_Nome;
            this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 67);
            this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            this.layoutControlItem_Nome.Size = new System.Drawing.Size(580, 24);
            this.layoutControlItem_Nome.Text = "Nome:";
            this.layoutControlItem_Nome.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(115, 13);
            this.layoutControlItem_Nome.TextToControlDistance = 5;
            // 
            // layoutControlItem_Numero_Portal
            // 
            this.layoutControlItem_Numero_Portal.Control = this.textEdit_Numero_Portal;
            this.layoutControlItem_Numero_Portal.Location = new System.Drawing.Point(0, 91);
            this.layoutControlItem_Numero_Portal.Name = "layoutControlItem_Numero_Portal";
            this.layoutControlItem_Numero_Portal.Size = new System.Drawing.Size(580, 24);
            this.layoutControlItem_Numero_Portal.Text = "Nº no portal:";
            this.layoutControlItem_Numero_Portal.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Numero_Portal.TextSize = new System.Drawing.Size(115, 13);
            this.layoutControlItem_Numero_Portal.TextToControlDistance = 5;
            // 
            // layoutControlItem_Ambiente
            // 
            this.layoutControlItem_Ambiente.Control = this.radioGroup_Ambiente;
            this.layoutControlItem_Ambiente.Location = new System.Drawing.Point(0, 115);
            this.layoutControlItem_Ambiente.MaxSize = new System.Drawing.Size(0, 34);
            this.layoutControlItem_Ambiente.MinSize = new System.Drawing.Size(159, 34);
            this.layoutControlItem_Ambiente.Name = "layoutControlItem_Ambiente";
            this.layoutControlItem_Ambiente.Size = new System.Drawing.Size(580, 34);
            this.layoutControlItem_Ambiente.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Ambiente.Text = "Ambiente:";
            this.layoutControlItem_Ambiente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Ambiente.TextSize = new System.Drawing.Size(115, 13);
            this.layoutControlItem_Ambiente.TextToControlDistance = 5;
            // 
            // layoutControlItem_Client_ID
            // 
            this.layoutControlItem_Client_ID.Control = this.textEdit_Client_ID;
            this.layoutControlItem_Client_ID.Location = new System.Drawing.Point(0, 149);
            this.layoutControlItem_Client_ID.Name = "layoutControlItem_Client_ID";
            this.layoutControlItem_Client_ID.Size = new System.Drawing.Size(580, 24);
            this.layoutControlItem_Client_ID.Text = "Client ID:";
            this.layoutControlItem_Client_ID.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Client_ID.TextSize = new System.Drawing.Size(115, 13);
            this.layoutControlItem_Client_ID.TextToControlDistance = 5;
            // 
            // layoutControlItem_Client_Secret
            // 
            this.layoutControlItem_Client_Secret.Control = this.textEdit_Client_Secret;
            this.layoutControlItem_Client_Secret.Location = new System.Drawing.Point(0, 173);
            this.layoutControlItem_Client_Secret.Name = "layoutControlItem_Client_Secret";
            this.layoutControlItem_Client_Secret.Size = new System.Drawing.Size(580, 24);
            this.layoutControlItem_Client_Secret.Text = "Client Secret:";
            this.layoutControlItem_Client_Secret.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Client_Secret.TextSize = new System.Drawing.Size(115, 13);
            this.layoutControlItem_Client_Secret.TextToControlDistance = 5;
            // 
            // layoutControlItem_Chave_Aplicativo
            // 
            this.layoutControlItem_Chave_Aplicativo.Control = this.textEdit_Chave_Aplicativo;
            this.layoutControlItem_Chave_Aplicativo.Location = new System.Drawing.Point(0, 197);
            this.layoutControlItem_Chave_Aplicativo.Name = "layoutControlItem_Chave_Aplicativo";
            this.layoutControlItem_Chave_Aplicativo.Size = new System.Drawing.Size(580, 24);
            this.layoutControlItem_Chave_Aplicativo.Text = "Chave do aplicativo:";
            this.layoutControlItem_Chave_Aplicativo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Chave_Aplicativo.TextSize = new System.Drawing.Size(115, 13);
            this.layoutControlItem_Chave_Aplicativo.TextToControlDistance = 5;
            // 
            // layoutControlItem_Ativa
            // 
            this.layoutControlItem_Ativa.Control = this.checkEdit_Ativa;
            this.layoutControlItem_Ativa.Location = new System.Drawing.Point(0, 221);
            this.layoutControlItem_Ativa.Name = "layoutControlItem_Ativa";
            this.layoutControlItem_Ativa.Size = new System.Drawing.Size(580, 24);
            this.layoutControlItem_Ativa.Text = " ";
            this.layoutControlItem_Ativa.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Ativa.TextSize = new System.Drawing.Size(115, 13);
            this.layoutControlItem_Ativa.TextToControlDistance = 5;
            // 
            // layoutControlItem_Produtos
            // 
            this.layoutControlItem_Produtos.Control = this.checkedListBoxControl_Produtos;
            this.layoutControlItem_Produtos.Location = new System.Drawing.Point(0, 245);
            this.layoutControlItem_Produtos.Name = "layoutControlItem_Produtos";
            this.layoutControlItem_Produtos.Size = new System.Drawing.Size(580, 120);
            this.layoutControlItem_Produtos.Text = "Produtos que esta aplicação atende:";
            this.layoutControlItem_Produtos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Produtos.TextSize = new System.Drawing.Size(180, 13);
            // 
            // emptySpaceItem_Rodape
            // 
            this.emptySpaceItem_Rodape.Location = new System.Drawing.Point(0, 365);
            this.emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
            this.emptySpaceItem_Rodape.Size = new System.Drawing.Size(580, 55);
            // 
            // frmBanco_API_Aplicacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 440);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmBanco_API_Aplicacao";
            this.Text = "Aplicação de API Bancária";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Banco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Portal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Ambiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Client_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Client_Secret.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Chave_Aplicativo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ativa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl_Produtos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Banco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_Portal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ambiente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Client_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Client_Secret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Chave_Aplicativo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ativa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produtos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
