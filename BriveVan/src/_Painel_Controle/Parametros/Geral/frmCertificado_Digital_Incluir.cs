/*
 * Lets the user pick an A1 certificate file, type its password and an optional note, and store the
 * certificate. Salvar checks that the chosen path still exists, reads the file once, and asks
 * Certificado_Digital.Ler_Arquivo to open those bytes with the password. It then shows the holder,
 * CNPJ, issuer, validity and any warnings for a Yes/No check, and passes the same bytes to
 * Certificado_Digital.Incluir between Util.Trabalho.Iniciar and Descansar. ID gets the new key,
 * and the form closes with OK, only when that save returns no error; each earlier failure shows a
 * message and returns with the form still open, so the user can correct the input and try again.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Geral;
using DevExpress.XtraEditors;

namespace BriveVan._Painel_Controle.Parametros.Geral
{
    public class frmCertificado_Digital_Incluir : XtraForm
    {
        /// <summary>
        /// Holds int.MinValue until a save succeeds. It is set just before DialogResult becomes OK,
        /// so callers should read it only after OK.
        /// </summary>
        public int ID { get; private set; } = int.MinValue;

        public frmCertificado_Digital_Incluir()
        {
            InitializeComponent();

            // Salvar is handed over here, and no other shown line calls it, so this is the only
            // route into the save.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
            labelControl_Instrucao.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Informacao, ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);

            // Both the button and a double-click open the picker, because the path cannot be
            // typed.
            buttonEdit_Arquivo.ButtonClick += (s, e) => Escolher_Arquivo();
            buttonEdit_Arquivo.DoubleClick += (s, e) => Escolher_Arquivo();
            // Focus is set on Shown rather than in the constructor, since a control cannot take
            // focus before the form is visible.
            this.Shown += (s, e) => buttonEdit_Arquivo.Focus();
        }

        private void Escolher_Arquivo()
        {
            using (OpenFileDialog arquivo = new OpenFileDialog())
            {
                arquivo.Title = "Certificado digital A1";
                arquivo.Filter = "Certificado A1 (*.pfx;*.p12)|*.pfx;*.p12";
                // The dialog refuses names of files that do not exist, so a picked path existed
                // when it was chosen; Salvar checks it again before reading.
                arquivo.CheckFileExists = true;
                arquivo.Multiselect = false;
                if (arquivo.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                buttonEdit_Arquivo.Text = arquivo.FileName;
                // Focus moves to the password next, because Salvar needs it to open the file.
                textEdit_Senha.Focus();
            }
        }

        private void Salvar()
        {
            // The editor's text is not editable, so the path comes only from the picker. The file
            // can still have been moved or deleted since it was chosen.
            if (buttonEdit_Arquivo.Text.Trim().Length == 0 || !File.Exists(buttonEdit_Arquivo.Text.Trim()))
            {
                Util.Mensagem.Exibir_Aviso("Escolha o arquivo do certificado (.pfx ou .p12).");
                return;
            }

            byte[] arquivo;
            try
            {
                // A file can exist and still fail to read, for example when it is locked. Catching
                // here shows the reason and keeps the form open instead of letting the exception
                // escape.
                arquivo = File.ReadAllBytes(buttonEdit_Arquivo.Text.Trim());
            }
            catch (Exception ex)
            {
                Util.Mensagem.Exibir_Aviso("Não foi possível ler o arquivo escolhido." + Environment.NewLine + ex.Message);
                return;
            }

            Certificado_Digital.Dados_Certificado dados_Certificado;
            // Reading with the password before asking lets a wrong password or bad file fail here,
            // before the user confirms or anything is saved. Errors come back as a return value,
            // not as an exception.
            Exception erro = Certificado_Digital.Ler_Arquivo(arquivo, textEdit_Senha.Text, out dados_Certificado);
            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro, null);
                return;
            }

            // A null, empty or whitespace-only CNPJ is shown as "não encontrado" rather than as a
            // blank value.
            string mensagem = "Gravar este certificado?" + Environment.NewLine + Environment.NewLine +
                              "Titular: " + dados_Certificado.Titular + Environment.NewLine +
                              "CNPJ: " + (string.IsNullOrWhiteSpace(dados_Certificado.CNPJ) ? "não encontrado" : dados_Certificado.CNPJ) + Environment.NewLine +
                              "Emissor: " + dados_Certificado.Emissor + Environment.NewLine +
                              "Validade: de " + dados_Certificado.Validade_Inicio.ToString("dd/MM/yyyy") + " até " + dados_Certificado.Validade_Fim.ToString("dd/MM/yyyy");
            // Warnings are added only when there are some, one per line after a blank line and a
            // heading.
            if (dados_Certificado.Avisos.Count > 0)
            {
                mensagem += Environment.NewLine + Environment.NewLine + "Para a conexão por API com o banco:" + Environment.NewLine + string.Join(Environment.NewLine, dados_Certificado.Avisos);
            }
            // Only a No answer stops the save.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(mensagem) == DialogResult.No)
            {
                return;
            }

            // ID_Gravado starts at the same int.MinValue as ID, but ID is assigned only after the
            // error check below.
            int ID_Gravado = int.MinValue;
            Exception erro_Gravar = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                // Saves the same bytes that were read and confirmed, not a second read of the
                // file, so a file changed on disk after confirmation is not what gets stored.
                erro_Gravar = Certificado_Digital.Incluir(arquivo, textEdit_Senha.Text, textEdit_Observacao.Text, out ID_Gravado, null);
            }
            catch (Exception erro_Inc)
            {
                // A thrown exception and a returned error both end up in erro_Gravar, so a single
                // check handles both.
                erro_Gravar = erro_Inc;
            }
            finally
            {
                // Runs in finally so it always follows Iniciar, even when Incluir throws.
                Util.Trabalho.Descansar();
            }

            if (erro_Gravar != null)
            {
                Util.Erros.Processar_Erro(erro_Gravar, null);
                return;
            }

            ID = ID_Gravado;
            // Setting DialogResult ends a modal ShowDialog, and Close also closes the form when it
            // was opened without a modal loop.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose call, never from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Designer block

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Instrucao;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Arquivo;
        private DevExpress.XtraEditors.TextEdit textEdit_Senha;
        private DevExpress.XtraEditors.TextEdit textEdit_Observacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Instrucao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Arquivo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Senha;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Rodape;

        /// <summary>
        /// Builds the layout. DisableTextEditor makes the path read-only, so it comes only from the
        /// picker; the password is masked, and the note is capped at 255 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Instrucao = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit_Arquivo = new DevExpress.XtraEditors.ButtonEdit();
            this.textEdit_Senha = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Observacao = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Instrucao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Arquivo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Senha = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Rodape = new DevExpress.XtraLayout.EmptySpaceItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Arquivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Senha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Arquivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Senha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).BeginInit();
            this.SuspendLayout();

            this.layoutControl_Principal.Controls.Add(this.labelControl_Instrucao);
            this.layoutControl_Principal.Controls.Add(this.buttonEdit_Arquivo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Senha);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Observacao);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(560, 190);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";

            this.labelControl_Instrucao.Appearance.Options.UseTextOptions = true;
            this.labelControl_Instrucao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Instrucao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Instrucao.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Instrucao.Name = "labelControl_Instrucao";
            this.labelControl_Instrucao.Size = new System.Drawing.Size(536, 52);
            this.labelControl_Instrucao.StyleController = this.layoutControl_Principal;
            this.labelControl_Instrucao.TabIndex = 0;
            this.labelControl_Instrucao.Text = "Escolha o arquivo do certificado A1 (.pfx ou .p12) e digite a senha dele. O CNPJ, o titular e a validade são lidos do próprio certificado e aparecem para conferência antes de gravar. O certificado passa a valer para as filiais com o mesmo CNPJ.";

            this.buttonEdit_Arquivo.Location = new System.Drawing.Point(97, 68);
            this.buttonEdit_Arquivo.Name = "buttonEdit_Arquivo";
            this.buttonEdit_Arquivo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Arquivo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_Arquivo.Size = new System.Drawing.Size(451, 20);
            this.buttonEdit_Arquivo.StyleController = this.layoutControl_Principal;
            this.buttonEdit_Arquivo.TabIndex = 1;

            this.textEdit_Senha.Location = new System.Drawing.Point(97, 92);
            this.textEdit_Senha.Name = "textEdit_Senha";
            this.textEdit_Senha.Properties.UseSystemPasswordChar = true;
            this.textEdit_Senha.Size = new System.Drawing.Size(451, 20);
            this.textEdit_Senha.StyleController = this.layoutControl_Principal;
            this.textEdit_Senha.TabIndex = 2;

            this.textEdit_Observacao.Location = new System.Drawing.Point(97, 116);
            this.textEdit_Observacao.Name = "textEdit_Observacao";
            this.textEdit_Observacao.Properties.MaxLength = 255;
            this.textEdit_Observacao.Size = new System.Drawing.Size(451, 20);
            this.textEdit_Observacao.StyleController = this.layoutControl_Principal;
            this.textEdit_Observacao.TabIndex = 3;

            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                            this.layoutControlItem_Instrucao,
                            this.layoutControlItem_Arquivo,
                            this.layoutControlItem_Senha,
                            this.layoutControlItem_Observacao,
                            this.emptySpaceItem_Rodape});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(560, 190);
            this.Root.TextVisible = false;

            this.layoutControlItem_Instrucao.Control = this.labelControl_Instrucao;
            this.layoutControlItem_Instrucao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Instrucao.Name = "layoutControlItem_Instrucao";
            this.layoutControlItem_Instrucao.Size = new System.Drawing.Size(540, 56);
            this.layoutControlItem_Instrucao.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Instrucao.TextVisible = false;

            this.layoutControlItem_Arquivo.Control = this.buttonEdit_Arquivo;
            this.layoutControlItem_Arquivo.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem_Arquivo.Name = "layoutControlItem_Arquivo";
            this.layoutControlItem_Arquivo.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItem_Arquivo.Text = "Arquivo:";
            this.layoutControlItem_Arquivo.TextSize = new System.Drawing.Size(73, 13);

            this.layoutControlItem_Senha.Control = this.textEdit_Senha;
            this.layoutControlItem_Senha.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItem_Senha.Name = "layoutControlItem_Senha";
            this.layoutControlItem_Senha.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItem_Senha.Text = "Senha:";
            this.layoutControlItem_Senha.TextSize = new System.Drawing.Size(73, 13);

            this.layoutControlItem_Observacao.Control = this.textEdit_Observacao;
            this.layoutControlItem_Observacao.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem_Observacao.Name = "layoutControlItem_Observacao";
            this.layoutControlItem_Observacao.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItem_Observacao.Text = "Observação:";
            this.layoutControlItem_Observacao.TextSize = new System.Drawing.Size(73, 13);

            this.emptySpaceItem_Rodape.Location = new System.Drawing.Point(0, 128);
            this.emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
            this.emptySpaceItem_Rodape.Size = new System.Drawing.Size(540, 42);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 190);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmCertificado_Digital_Incluir";
            this.Text = "Incluir Certificado Digital";

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Arquivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Senha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Arquivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Senha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
