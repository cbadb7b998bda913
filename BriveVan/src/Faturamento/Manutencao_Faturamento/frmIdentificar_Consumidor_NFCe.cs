/*
 * A dialog that collects a consumer's name and an optional CPF or CNPJ for an NFC-e. Callers fill
 * it through Carregar, show it, and read Nome and CPF_CNPJ once it closes with OK. The radio group
 * holds the person type, and Ajustar_Documento matches the document label and mask to it. The
 * myCarregando flag makes the radio handler skip its clearing while Carregar sets values.
 * Confirmar checks the document against the chosen type and requires a name before it sets the
 * outputs and closes.
 */
using System;
using static BriveVan.Util;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    public class frmIdentificar_Consumidor_NFCe : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// These are the radio item values, and both Ajustar_Documento and Confirmar compare
        /// EditValue against cntJuridica, so the two strings must match the items built in
        /// InitializeComponent.
        /// </summary>
        private const string cntFisica   = "FISICA";
        private const string cntJuridica = "JURIDICA";

        /// <summary>
        /// This is true only while Carregar runs, and the radio handler reads it to tell
        /// programmatic changes from user clicks.
        /// </summary>
        private bool myCarregando;
        private System.ComponentModel.IContainer components = null;

        // --- Propriedades de saída ---

        public string Nome { get; private set; } = string.Empty;
        /// <summary>
        /// Holds the cleaned document, or empty when none was given or it was all zeros.
        /// </summary>
        public string CPF_CNPJ { get; private set; } = string.Empty;

        public frmIdentificar_Consumidor_NFCe()
        {
            this.InitializeComponent();

            // Confirmar is passed as the Ok action, so it alone decides when the dialog closes
            // with DialogResult.OK.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
                BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Des.Fechar,
                BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok,
                () => this.Confirmar(),
                false);

            // The handler is attached after InitializeComponent, so the designer's initial
            // EditValue of "FISICA" does not trigger it.
            this.radioGroup_Pessoa.EditValueChanged += (s, e) =>
            {
                // During Carregar the document text is set explicitly, so clearing it here would
                // discard the value passed in.
                if (this.myCarregando) return;
                // A manual switch of person type clears the document, since a CPF typed under one
                // mask would not fit the other.
                this.textEdit_Documento.Text = string.Empty;
                this.Ajustar_Documento();
            };
        }

        // --- Carregar: preenche com o que veio pré-preenchido e ajusta o rótulo do campo de documento ---

        public void Carregar(string sNome, string sCPF_CNPJ, bool bEh_Pessoa_Juridica, bool bEh_Consumidor_Padrao)
        {
            // Suppresses the radio handler while the form is filled, so setting the person type
            // here does not wipe the document or re-run the mask.
            this.myCarregando = true;
            try
            {
                // The document is cleaned before the CNPJ test below, so the test sees the same
                // form of the value that is later shown in the field.
                string limpo = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(sCPF_CNPJ);
                // A default consumer whose document is a valid CNPJ opens as a company even when
                // the caller did not say so.
                bool juridica_inicial = bEh_Pessoa_Juridica || (bEh_Consumidor_Padrao && CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(limpo));

                this.radioGroup_Pessoa.EditValue = juridica_inicial ? cntJuridica : cntFisica;
                // The type can only be changed for the default consumer; otherwise the caller's
                // choice stands.
                this.layoutControlItem_Pessoa.Visibility = bEh_Consumidor_Padrao ?
                    DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // The mask is applied before the text is assigned, so the value is entered under
                // the right mask.
                this.Ajustar_Documento();

                // Individuals keep only the first 11 digits, e.g. "12345678000190" becomes
                // "12345678000".
                if (!juridica_inicial)
                    limpo = CALTARIX.Funcoes.Texto.Pegar_Esquerda(CALTARIX.Funcoes.Texto.Pegar_Numeros(limpo), 11);

                this.textEdit_Documento.Text = limpo;
                // A null name becomes empty and surrounding spaces are dropped, matching how
                // Confirmar trims the name.
                this.textEdit_Nome.Text = (sNome ?? string.Empty).Trim();
            }
            finally
            {
                // The flag is reset even if a step above throws, so later user switches of person
                // type still clear the document.
                this.myCarregando = false;
            }
        }

        // --- Alterna o rótulo e a máscara do campo de documento conforme o tipo de pessoa ---

        private void Ajustar_Documento()
        {
            // A null EditValue reads as empty and falls to the CPF branch, the same default
            // Confirmar uses.
            if ((this.radioGroup_Pessoa.EditValue?.ToString() ?? string.Empty) == cntJuridica)
            {
                this.layoutControlItem_Documento.Text = "CNPJ:";
                BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Mascarar_CNPJ(this.textEdit_Documento);
            }
            else
            {
                this.layoutControlItem_Documento.Text = "CPF:";
                BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Mascarar_CPF(this.textEdit_Documento);
            }
        }

        // --- Valida e devolve os dados por DialogResult.OK ---

        private void Confirmar()
        {
            // A null or unknown value counts as an individual.
            bool juridica = (this.radioGroup_Pessoa.EditValue?.ToString() ?? string.Empty) == cntJuridica;
            // The field holds masked text, so it is cleaned before the checks; the trim below
            // removes zeros only at the ends, so "00100" becomes "1" and is still checked as a
            // document.
            string limpo = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(this.textEdit_Documento.Text);

            // Documento só com zeros é tratado como não informado.
            if (limpo.Trim(new char[] { '0' }).Length == 0)
                limpo = string.Empty;

            // Doc informado mas inválido o erro é exibido.
            if (limpo != string.Empty)
            {
                // Validity follows the selected type, so a valid CNPJ entered under Física fails
                // the CPF check and keeps the dialog open.
                if (juridica && !CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(limpo))
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("O CNPJ informado é inválido. Se a NFC-e não for sair com CNPJ, deixe o campo em branco.");
                    this.textEdit_Documento.Focus();
                    return;
                }
                if (!juridica && !CALTARIX.Funcoes.Documentos.Eh_CPF_Valido(limpo))
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("O CPF informado é inválido. Se a NFC-e não for sair com CPF, deixe o campo em branco.");
                    this.textEdit_Documento.Focus();
                    return;
                }
            }

            // The name is required even when no document is given, so a blank document with a name
            // is accepted.
            if (this.textEdit_Nome.Text.Trim() == string.Empty)
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("Informe o nome do consumidor.");
                this.textEdit_Nome.Focus();
                return;
            }

            // Outputs are set only after every check passes; on a failed check they keep earlier
            // values and the dialog stays open.
            this.CPF_CNPJ = limpo;
            // The returned name is trimmed and cannot be empty, since the check above returns
            // first in that case.
            this.Nome = this.textEdit_Nome.Text.Trim();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// This releases the designer container only on an explicit dispose, then lets the base
        /// form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// The radio items take cntFisica and cntJuridica as values and show separate captions, and
        /// the name field is capped at 100 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_Pessoa = new DevExpress.XtraEditors.RadioGroup();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Pessoa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Pessoa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pessoa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Nome);
            this.layoutControl1.Controls.Add(this.textEdit_Documento);
            this.layoutControl1.Controls.Add(this.radioGroup_Pessoa);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(460, 105);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(57, 69);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 100;
            this.textEdit_Nome.Size = new System.Drawing.Size(396, 20);
            this.textEdit_Nome.StyleController = this.layoutControl1;
            this.textEdit_Nome.TabIndex = 2;
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Location = new System.Drawing.Point(57, 45);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Size = new System.Drawing.Size(396, 20);
            this.textEdit_Documento.StyleController = this.layoutControl1;
            this.textEdit_Documento.TabIndex = 1;
            // 
            // radioGroup_Pessoa
            // 
            this.radioGroup_Pessoa.EditValue = "FISICA";
            this.radioGroup_Pessoa.Location = new System.Drawing.Point(57, 7);
            this.radioGroup_Pessoa.Name = "radioGroup_Pessoa";
            this.radioGroup_Pessoa.Properties.Columns = 2;
            this.radioGroup_Pessoa.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(cntFisica, "Pessoa Física"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(cntJuridica, "Pessoa Jurídica")});
            this.radioGroup_Pessoa.Size = new System.Drawing.Size(396, 34);
            this.radioGroup_Pessoa.StyleController = this.layoutControl1;
            this.radioGroup_Pessoa.TabIndex = 0;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Pessoa,
            this.layoutControlItem_Documento,
            this.layoutControlItem_Nome});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(460, 105);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Pessoa
            // 
            this.layoutControlItem_Pessoa.Control = this.radioGroup_Pessoa;
            this.layoutControlItem_Pessoa.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Pessoa.MaxSize = new System.Drawing.Size(0, 38);
            this.layoutControlItem_Pessoa.MinSize = new System.Drawing.Size(104, 38);
            this.layoutControlItem_Pessoa.Name = "layoutControlItem_Pessoa";
            this.layoutControlItem_Pessoa.Size = new System.Drawing.Size(450, 38);
            this.layoutControlItem_Pessoa.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Pessoa.Text = "Pessoa:";
            this.layoutControlItem_Pessoa.TextSize = new System.Drawing.Size(38, 13);
            // 
            // layoutControlItem_Documento
            // 
            this.layoutControlItem_Documento.Control = this.textEdit_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point(0, 38);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size(450, 24);
            this.layoutControlItem_Documento.Text = "CPF:";
            this.layoutControlItem_Documento.TextSize = new System.Drawing.Size(38, 13);
            // 
            // layoutControlItem_Nome
            // 
            this.layoutControlItem_Nome.Control = this.textEdit_Nome;
            this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 62);
            this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            this.layoutControlItem_Nome.Size = new System.Drawing.Size(450, 33);
            this.layoutControlItem_Nome.Text = "Nome:";
            this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(38, 13);
            // 
            // frmIdentificar_Consumidor_NFCe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 105);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmIdentificar_Consumidor_NFCe";
            this.Text = "Emissão de NFC-e";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Pessoa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pessoa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Carregar, Ajustar_Documento and Confirmar reach these designer controls directly;
        /// layoutControlItem_Pessoa is hidden unless the caller marks a default consumer.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Pessoa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pessoa;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
    }
}
