// UI da alteração do número (erro de lançamento): tela síncrona
// com Gravar via Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16.

using System;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Conta_Corrente;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Conta_Corrente
{
    /// <summary>
    /// A dialog for one account, looked up by ID, that shows its bank, branch, holder and number,
    /// takes a new number and a reason, and saves the change after a yes/no question. After a
    /// successful save it closes with DialogResult.OK.
    /// </summary>
    public class frmConta_Corrente_Alterar_Numero : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Filled by Carregar through its out parameter. Gravar then reads it for the current
        /// number, the open slip count and warning, validation and the save itself.
        /// </summary>
        private Alteracao_Numero_Conta myAlteracao = null;
        /// <summary>
        /// Set only by the ID constructor. The parameterless constructor leaves int.MinValue, and
        /// Carregar passes that value on to Alteracao_Numero_Conta.Carregar.
        /// </summary>
        private readonly int myConta_ID = int.MinValue;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl_Instrucao;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraEditors.LabelControl labelControl_Aviso_Boletos;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Motivo;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero_Novo;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero_Atual;
        private DevExpress.XtraEditors.TextEdit textEdit_Titular;
        private DevExpress.XtraEditors.TextEdit textEdit_Agencia;
        private DevExpress.XtraEditors.TextEdit textEdit_Banco;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Banco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Agencia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Titular;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_Atual;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_Novo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Motivo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso_Boletos;

        /// <summary>
        /// This constructor keeps the ID at int.MinValue and registers no save button.
        /// </summary>
        public frmConta_Corrente_Alterar_Numero()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the controls exist before the save
        /// button is added and the two labels are styled.
        /// </summary>
        public frmConta_Corrente_Alterar_Numero(int iConta_ID) : this()
        {
            myConta_ID = iConta_ID;
            // Insere o botão gravar 2 imagem 16p e registra o evento
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
                this,
                BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok,
                Gravar,
                false);
            ExtLabelControl.CALTARIX_Estilo_Informativo(
                labelControl_Instrucao,
                ExtLabelControl.eTipo_Informativo.Informacao,
                ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
            ExtLabelControl.CALTARIX_Estilo_Informativo(
                labelControl_Aviso_Boletos,
                ExtLabelControl.eTipo_Informativo.Alerta,
                ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
        }

        // Carrega os dados; retorna false e processa o erro se falhar.
        public bool Carregar()
        {
            // A returned error and a thrown exception end the same way: the busy state is
            // released, the error is shown and false is returned. Fields already filled before a
            // throw keep their text.
            try
            {
                // Gravar uses myAlteracao, so Carregar must return true before the form takes
                // input.
                Exception tErro = Alteracao_Numero_Conta.Carregar(myConta_ID, out myAlteracao);
                if (tErro != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(tErro);
                    return false;
                }
                // Code and name are joined with " - ", so code 1 and name Centro show as "1 -
                // Centro".
                textEdit_Banco.Text = myAlteracao.Banco_Codigo + " - " + myAlteracao.Banco_Nome;
                textEdit_Agencia.Text = myAlteracao.Agencia;
                // Closed accounts still load; they are marked only by the suffix on the holder.
                textEdit_Titular.Text = myAlteracao.Titular + (myAlteracao.Encerrada ? " (conta encerrada)" : string.Empty);
                textEdit_Numero_Atual.Text = myAlteracao.Numero_Atual;
                // The new number starts as the current one, so the user edits it instead of
                // retyping it.
                textEdit_Numero_Novo.Text = myAlteracao.Numero_Atual;
                // The same Aviso_Boletos text feeds this label and, later in Gravar, the
                // confirmation question.
                string tAviso = myAlteracao.Aviso_Boletos;
                labelControl_Aviso_Boletos.Text = tAviso;
                // The warning row is hidden only when the text is exactly empty, so any other text
                // keeps the row visible.
                layoutControlItem_Aviso_Boletos.Visibility = (tAviso == string.Empty) ?
                    DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                return true;
            }
            catch (Exception tEx)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(tEx);
                return false;
            }
        }

        private void Gravar()
        {
            try
            {
                // Trimming keeps leading and trailing spaces out of both the validation and the
                // saved values.
                string tNumero_Novo = textEdit_Numero_Novo.Text.Trim();
                string tMotivo = memoEdit_Motivo.Text.Trim();

                // Validation runs before the confirmation, with no busy state started yet, so a
                // rejected input only shows the error.
                Exception tErro = myAlteracao.Validar(tNumero_Novo, tMotivo);
                if (tErro != null)
                {
                    // Validação: sem espera, só o erro.
                    Util.Erros.Processar_Erro(tErro, null);
                    return;
                }

                // For example, current 12345 and new 123456 give "Alterar o número da conta de
                // 12345 para 123456?".
                string tPergunta = "Alterar o número da conta de " + myAlteracao.Numero_Atual + " para " + tNumero_Novo + "?";
                // The slip warning is added to the question only when the open count is above
                // zero, whatever the label showed at load time.
                if (myAlteracao.Boletos_Em_Aberto > 0)
                {
                    tPergunta += Environment.NewLine + Environment.NewLine + myAlteracao.Aviso_Boletos;
                }
                // Any answer other than Yes returns before the busy state starts, and the form
                // stays open for more edits.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(tPergunta) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }

                // The busy state starts only after the user confirms. The finally block ends it on
                // every path, including the early returns.
                Util.Trabalho.Iniciar(true);
                // The third argument tags the caller as the form's full type name plus
                // ".Gravar()", for example
                // "BriveVan.Cadastros.Financeiro.Manutencao_Conta_Corrente.frmConta_Corrente_Alterar_Numero.Gravar()".
                // The last argument is passed as null.
                tErro = myAlteracao.Alterar(
                    tNumero_Novo,
                    tMotivo,
                    this.GetType().FullName + ".Gravar()",
                    null);
                Util.Trabalho.Descansar();
                if (tErro != null)
                {
                    Util.Erros.Processar_Erro(tErro, null);
                    return;
                }
                // The toast repeats the trimmed number that was saved, not the raw text from the
                // editor.
                this.CALTARIX_Exibir_Toast(
                    "Número da conta alterado para " + tNumero_Novo + ".");
                // OK is set only after a successful save, so the caller can tell a completed
                // change from a cancel or error.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception tEx)
            {
                // Catches exceptions from trimming, validation, the question or the save.
                // DialogResult is not set to OK on this path, so the caller does not see a
                // completed change.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(tEx, null);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Disposes the designer's components container only when disposing is true, then lets the
        /// base form release its controls.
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
        /// The instruction label docks at the top and the layout control fills the rest. Bank,
        /// branch, holder and current number are read-only rows that tab order skips. Then come the
        /// editable new number, capped at 20 characters, the reason memo with its caption above,
        /// and the slip warning row with no caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl_Instrucao = new DevExpress.XtraEditors.LabelControl();
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Aviso_Boletos = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Motivo = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Numero_Novo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero_Atual = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Titular = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Agencia = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Banco = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Banco = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Agencia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Titular = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_Atual = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_Novo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Motivo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Aviso_Boletos = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Motivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Novo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Atual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Titular.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Agencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Banco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Banco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Agencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titular)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_Atual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_Novo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Motivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso_Boletos)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Instrucao
            // 
            this.labelControl_Instrucao.Appearance.Options.UseTextOptions = true;
            this.labelControl_Instrucao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Instrucao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Instrucao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl_Instrucao.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Instrucao.Location = new System.Drawing.Point(0, 0);
            this.labelControl_Instrucao.Name = "labelControl_Instrucao";
            this.labelControl_Instrucao.Padding = new System.Windows.Forms.Padding(6);
            this.labelControl_Instrucao.Size = new System.Drawing.Size(560, 40);
            this.labelControl_Instrucao.TabIndex = 1;
            this.labelControl_Instrucao.Text = "Use só para corrigir número lançado errado, como a conta sem o dígito verificador. A troca fica no log da conta, com o motivo.";
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.labelControl_Aviso_Boletos);
            this.layoutControl_Main.Controls.Add(this.memoEdit_Motivo);
            this.layoutControl_Main.Controls.Add(this.textEdit_Numero_Novo);
            this.layoutControl_Main.Controls.Add(this.textEdit_Numero_Atual);
            this.layoutControl_Main.Controls.Add(this.textEdit_Titular);
            this.layoutControl_Main.Controls.Add(this.textEdit_Agencia);
            this.layoutControl_Main.Controls.Add(this.textEdit_Banco);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 40);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(560, 300);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            // 
            // labelControl_Aviso_Boletos
            // 
            this.labelControl_Aviso_Boletos.Appearance.Options.UseTextOptions = true;
            this.labelControl_Aviso_Boletos.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Aviso_Boletos.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Aviso_Boletos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl_Aviso_Boletos.Location = new System.Drawing.Point(12, 240);
            this.labelControl_Aviso_Boletos.Name = "labelControl_Aviso_Boletos";
            this.labelControl_Aviso_Boletos.Padding = new System.Windows.Forms.Padding(6);
            this.labelControl_Aviso_Boletos.Size = new System.Drawing.Size(536, 48);
            this.labelControl_Aviso_Boletos.StyleController = this.layoutControl_Main;
            this.labelControl_Aviso_Boletos.TabIndex = 6;
            // 
            // memoEdit_Motivo
            // 
            this.memoEdit_Motivo.Location = new System.Drawing.Point(12, 148);
            this.memoEdit_Motivo.Name = "memoEdit_Motivo";
            this.memoEdit_Motivo.Size = new System.Drawing.Size(536, 88);
            this.memoEdit_Motivo.StyleController = this.layoutControl_Main;
            this.memoEdit_Motivo.TabIndex = 5;
            // 
            // textEdit_Numero_Novo
            // 
            this.textEdit_Numero_Novo.Location = new System.Drawing.Point(97, 108);
            this.textEdit_Numero_Novo.Name = "textEdit_Numero_Novo";
            this.textEdit_Numero_Novo.Properties.MaxLength = 20;
            this.textEdit_Numero_Novo.Size = new System.Drawing.Size(451, 20);
            this.textEdit_Numero_Novo.StyleController = this.layoutControl_Main;
            this.textEdit_Numero_Novo.TabIndex = 4;
            // 
            // textEdit_Numero_Atual
            // 
            this.textEdit_Numero_Atual.Location = new System.Drawing.Point(97, 84);
            this.textEdit_Numero_Atual.Name = "textEdit_Numero_Atual";
            this.textEdit_Numero_Atual.Properties.ReadOnly = true;
            this.textEdit_Numero_Atual.Size = new System.Drawing.Size(451, 20);
            this.textEdit_Numero_Atual.StyleController = this.layoutControl_Main;
            this.textEdit_Numero_Atual.TabIndex = 3;
            this.textEdit_Numero_Atual.TabStop = false;
            // 
            // textEdit_Titular
            // 
            this.textEdit_Titular.Location = new System.Drawing.Point(97, 60);
            this.textEdit_Titular.Name = "textEdit_Titular";
            this.textEdit_Titular.Properties.ReadOnly = true;
            this.textEdit_Titular.Size = new System.Drawing.Size(451, 20);
            this.textEdit_Titular.StyleController = this.layoutControl_Main;
            this.textEdit_Titular.TabIndex = 2;
            this.textEdit_Titular.TabStop = false;
            // 
            // textEdit_Agencia
            // 
            this.textEdit_Agencia.Location = new System.Drawing.Point(97, 36);
            this.textEdit_Agencia.Name = "textEdit_Agencia";
            this.textEdit_Agencia.Properties.ReadOnly = true;
            this.textEdit_Agencia.Size = new System.Drawing.Size(451, 20);
            this.textEdit_Agencia.StyleController = this.layoutControl_Main;
            this.textEdit_Agencia.TabIndex = 1;
            this.textEdit_Agencia.TabStop = false;
            // 
            // textEdit_Banco
            // 
            this.textEdit_Banco.Location = new System.Drawing.Point(97, 12);
            this.textEdit_Banco.Name = "textEdit_Banco";
            this.textEdit_Banco.Properties.ReadOnly = true;
            this.textEdit_Banco.Size = new System.Drawing.Size(451, 20);
            this.textEdit_Banco.StyleController = this.layoutControl_Main;
            this.textEdit_Banco.TabIndex = 0;
            this.textEdit_Banco.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Banco,
            this.layoutControlItem_Agencia,
            this.layoutControlItem_Titular,
            this.layoutControlItem_Numero_Atual,
            this.layoutControlItem_Numero_Novo,
            this.layoutControlItem_Motivo,
            this.layoutControlItem_Aviso_Boletos});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(560, 300);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Banco
            // 
            this.layoutControlItem_Banco.Control = this.textEdit_Banco;
            this.layoutControlItem_Banco.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Banco.Name = "layoutControlItem_Banco";
            this.layoutControlItem_Banco.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItem_Banco.Text = "Banco:";
            this.layoutControlItem_Banco.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem_Agencia
            // 
            this.layoutControlItem_Agencia.Control = this.textEdit_Agencia;
            this.layoutControlItem_Agencia.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Agencia.Name = "layoutControlItem_Agencia";
            this.layoutControlItem_Agencia.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItem_Agencia.Text = "Agência:";
            this.layoutControlItem_Agencia.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem_Titular
            // 
            this.layoutControlItem_Titular.Control = this.textEdit_Titular;
            this.layoutControlItem_Titular.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Titular.Name = "layoutControlItem_Titular";
            this.layoutControlItem_Titular.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItem_Titular.Text = "Titular:";
            this.layoutControlItem_Titular.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem_Numero_Atual
            // 
            this.layoutControlItem_Numero_Atual.Control = this.textEdit_Numero_Atual;
            this.layoutControlItem_Numero_Atual.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Numero_Atual.Name = "layoutControlItem_Numero_Atual";
            this.layoutControlItem_Numero_Atual.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItem_Numero_Atual.Text = "Número atual:";
            this.layoutControlItem_Numero_Atual.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem_Numero_Novo
            // 
            this.layoutControlItem_Numero_Novo.Control = this.textEdit_Numero_Novo;
            this.layoutControlItem_Numero_Novo.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Numero_Novo.Name = "layoutControlItem_Numero_Novo";
            this.layoutControlItem_Numero_Novo.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItem_Numero_Novo.Text = "Número novo:";
            this.layoutControlItem_Numero_Novo.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem_Motivo
            // 
            this.layoutControlItem_Motivo.Control = this.memoEdit_Motivo;
            this.layoutControlItem_Motivo.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_Motivo.Name = "layoutControlItem_Motivo";
            this.layoutControlItem_Motivo.Size = new System.Drawing.Size(540, 108);
            this.layoutControlItem_Motivo.Text = "Motivo da alteração (obrigatório):";
            this.layoutControlItem_Motivo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Motivo.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem_Aviso_Boletos
            // 
            this.layoutControlItem_Aviso_Boletos.Control = this.labelControl_Aviso_Boletos;
            this.layoutControlItem_Aviso_Boletos.Location = new System.Drawing.Point(0, 228);
            this.layoutControlItem_Aviso_Boletos.Name = "layoutControlItem_Aviso_Boletos";
            this.layoutControlItem_Aviso_Boletos.Size = new System.Drawing.Size(540, 52);
            this.layoutControlItem_Aviso_Boletos.TextVisible = false;
            // 
            // frmConta_Corrente_Alterar_Numero
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 340);
            this.Controls.Add(this.layoutControl_Main);
            this.Controls.Add(this.labelControl_Instrucao);
            this.Name = "frmConta_Corrente_Alterar_Numero";
            this.Text = "Alterar Número da Conta";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Motivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Novo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Atual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Titular.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Agencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Banco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Banco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Agencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titular)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_Atual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_Novo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Motivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso_Boletos)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
