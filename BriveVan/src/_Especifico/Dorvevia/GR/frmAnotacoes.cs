/*
 * Shows a dialog that creates or edits one note, stored as a follow-up event. The caller sets ID,
 * and may set Responsavel, before showing the form. Load fills the category combo and registers
 * validation; Shown then loads the stored event when an ID is present. Salvar validates, asks for
 * confirmation, writes the event with fixed flags and closes with OK, while Fechar closes with
 * Cancel, so DialogResult tells the caller whether anything was saved.
 */
#region "Imports"

using System;
using System.Windows.Forms;
using CALTARIX.Winforms.Componentes;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;

#endregion

namespace BriveVan._Especifico.Dorvevia.GR
{
    public class frmAnotacoes : XtraForm
    {
        #region "Controles"

        private EVRANOCadastro evranoCadastro_Validar;
        private LabelControl labelControl1;
        private TextEdit textEdit_ID;
        private LabelControl labelControl2;
        private MemoEdit memoEdit_Anotacao;
        private LabelControl labelControl3;
        private CheckEdit checkEdit_Concluida;
        private DateEdit dateEdit_Data;
        private LabelControl labelControl5;
        private ComboBoxEdit comboBoxEdit_Tipo;

        #endregion

        #region "Parâmetros"

        /// <summary>
        /// Stays empty for a new note. The same value is used as Pkey in both Carregar and Salvar,
        /// so saving an opened note writes to the record that was loaded.
        /// </summary>
        private string myID = String.Empty;
        public string ID { get { return myID; } set { myID = value; } }
        /// <summary>
        /// For a new note this holds whatever the caller assigned, possibly null. Carregar replaces
        /// it with the stored value.
        /// </summary>
        public clsFuncionario Responsavel { get; set; }

        #endregion
         
        #region "Carregamento da Tela"

        public frmAnotacoes()
        {
            InitializeComponent();
        }

        private void frmPlano_Acao_Load(object sender, EventArgs e)
        {
            // Subscribing here means Carregar runs only after Inicializar_Componentes has filled
            // the combo, so CALTARIX_Posicionar_Item can find the stored category key.
            this.Shown += FrmPlano_Acao_Shown;
            Inicializar_Componentes();
        }

        private void FrmPlano_Acao_Shown(object sender, EventArgs e)
        {
            // An empty or whitespace ID opens the form for a new note and keeps the current date
            // set during initialization.
            if (!String.IsNullOrWhiteSpace(myID)) Carregar();
        }

        /// <summary>
        /// Salvar and Fechar are passed as delegates next to the save and close action types. The
        /// combo is set to disable text editing, so only the two added keys can be picked.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Carregar o form

            Util.Guidelines.Ajustar_UI_Tela_Alreraa(this, Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16, Util.Guidelines.eTipo_Acao_Confirmacao.Salvar, Util.Guidelines.eTipo_Acao_Desistencia.Fechar, Salvar, Fechar);

            // Colocar a data atual

            dateEdit_Data.DateTime = DateTime.Now;

            // Carregar a combo

            comboBoxEdit_Tipo.CALTARIX_Adicionar_Item("FC1", "Anotações de Orçamento");
            // The keys "FC1" and "FC2" are saved as the category ID and matched again when a note
            // is reopened, so changing them breaks existing notes.
            comboBoxEdit_Tipo.CALTARIX_Adicionar_Item("FC2", "Anotações de Visitas");

            // Validar os controles

            evranoCadastro_Validar.Adicionar_Controle_Validado(comboBoxEdit_Tipo);
            // Only the type and the note text are checked before saving. The date and the done
            // flag are not validated.
            evranoCadastro_Validar.Adicionar_Controle_Validado(memoEdit_Anotacao);

            // Definição do objeto controlado

            evranoCadastro_Validar.Setar_Form_Controlado(this);
        }

        #endregion

        #region "Funções"

        /// <summary>
        /// Fills the controls from the stored follow-up event. If Carregar returns false, the
        /// fields keep their defaults.
        /// </summary>
        private void Carregar()
        {
            clsEvento_FollowUp Obj = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            Obj.Pkey = myID;
            if (Obj.Carregar())
            {
                // The ID box is read-only, so it stays blank for a new note and only shows an ID
                // after a load.
                textEdit_ID.Text = Obj.ID.ToString();
                dateEdit_Data.DateTime = Obj.Data_Hora_Inicio;
                memoEdit_Anotacao.Text = Obj.Anotacoes;
                checkEdit_Concluida.Checked = Obj.Evento_Conluido;

                comboBoxEdit_Tipo.CALTARIX_Posicionar_Item(Obj.Categoria.ID);

                // Kept so that Salvar writes back the same responsible person instead of leaving
                // it empty.
                Responsavel = Obj.Responsavel;
            }
            // The connection is closed whether or not the load succeeded.
            Obj.Conexao.Fechar();
        }

        private void Salvar()
        {
            // When validation fails, nothing is written and the form stays open for correction.
            if (evranoCadastro_Validar.Executar_Validar_Cadastro(true))
            {
                // The ID is passed so the confirmation prompt can tell a new record from an edit.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(myID) == DialogResult.No) return;

                try
                {
                    clsEvento_FollowUp Obj = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                    Obj.Pkey = myID;
                    Obj.Data_Hora_Inicio = dateEdit_Data.DateTime;
                    // The subject is fixed whatever category is chosen, so notes of both types
                    // share it.
                    Obj.Assunto = "Anotações de Fechamento";
                    Obj.Anotacoes = memoEdit_Anotacao.Text.Trim();
                    // These fixed values mark every note as a low-priority, zero-value event that
                    // is not archived and does not book time.
                    Obj.Evento_Particular = false;
                    // The owner is set to the logged-in user on every save, including when an
                    // existing note is edited.
                    Obj.Proprietario = Util.Logon.Usuario_Logado;
                    // For a new note this is the caller's value, which may be null, and it is
                    // written as is.
                    Obj.Responsavel = Responsavel;
                    Obj.Evento_Conluido = checkEdit_Concluida.Checked;
                    Obj.Arquivo_Morto = false;
                    Obj.Evento_Gera_Ocupacao = false;
                    Obj.Evento_Pessoal = true;
                    Obj.Valor = 0;
                    Obj.Prioridade = clsEvento_FollowUp.ePrioridade.Prioridade_Baixa;
                    // The category is built from its key alone, with no session, because only the
                    // ID is written.
                    Obj.Categoria = new clsEvento_FollowUp_Categoria((clsSessao)null) { ID = comboBoxEdit_Tipo.CALTARIX_Pegar_Item().Chave };

                    // If saving throws, control jumps to the catch block before DialogResult is
                    // set.
                    Obj.Salvar();

                    // OK is set only after a successful save. Errors are handled below and leave
                    // the form open.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception ex)
                {
                    // After an error is reported, the form stays open with its entries intact, so
                    // the user can retry.
                    Util.Erros.Processar_Erro(ex);
                }
            }
        }

        private void Fechar()
        {
            // Cancel lets the caller treat closing as "nothing saved", as opposed to the OK that
            // Salvar sets.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region "Designer"

        /// <summary>
        /// Holds components created with this container, including the validator, so they are
        /// disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Load handler attached near the end is the only path into Inicializar_Componentes
        /// and, through Shown, into Carregar.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.evranoCadastro_Validar = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_ID = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Anotacao = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_Concluida = new DevExpress.XtraEditors.CheckEdit();
            this.dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Tipo = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Anotacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Concluida.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // evranoCadastro_Validar
            // 
            this.evranoCadastro_Validar.Chave = "";
            this.evranoCadastro_Validar.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Visualizando;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(11, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(15, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "ID:";
            // 
            // textEdit_ID
            // 
            this.textEdit_ID.Location = new System.Drawing.Point(79, 12);
            this.textEdit_ID.Name = "textEdit_ID";
            this.textEdit_ID.Properties.ReadOnly = true;
            this.textEdit_ID.Size = new System.Drawing.Size(91, 20);
            this.textEdit_ID.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Location = new System.Drawing.Point(497, 17);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(27, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Data:";
            // 
            // memoEdit_Anotacao
            // 
            this.memoEdit_Anotacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit_Anotacao.Location = new System.Drawing.Point(79, 62);
            this.memoEdit_Anotacao.Name = "memoEdit_Anotacao";
            this.memoEdit_Anotacao.Size = new System.Drawing.Size(551, 171);
            this.memoEdit_Anotacao.TabIndex = 6;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(11, 64);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(50, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Anotação:";
            // 
            // checkEdit_Concluida
            // 
            this.checkEdit_Concluida.Location = new System.Drawing.Point(79, 239);
            this.checkEdit_Concluida.Name = "checkEdit_Concluida";
            this.checkEdit_Concluida.Properties.Caption = "Ação Concluída";
            this.checkEdit_Concluida.Size = new System.Drawing.Size(188, 20);
            this.checkEdit_Concluida.TabIndex = 7;
            // 
            // dateEdit_Data
            // 
            this.dateEdit_Data.EditValue = null;
            this.dateEdit_Data.Location = new System.Drawing.Point(530, 12);
            this.dateEdit_Data.Name = "dateEdit_Data";
            this.dateEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_Data.TabIndex = 9;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(11, 41);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(24, 13);
            this.labelControl5.TabIndex = 10;
            this.labelControl5.Text = "Tipo:";
            // 
            // comboBoxEdit_Tipo
            // 
            this.comboBoxEdit_Tipo.Location = new System.Drawing.Point(79, 38);
            this.comboBoxEdit_Tipo.Name = "comboBoxEdit_Tipo";
            this.comboBoxEdit_Tipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Tipo.Size = new System.Drawing.Size(280, 20);
            this.comboBoxEdit_Tipo.TabIndex = 11;
            // 
            // frmAnotacoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 272);
            this.Controls.Add(this.comboBoxEdit_Tipo);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.dateEdit_Data);
            this.Controls.Add(this.checkEdit_Concluida);
            this.Controls.Add(this.memoEdit_Anotacao);
            this.Controls.Add(this.textEdit_ID);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "frmAnotacoes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Anotações";
            this.Load += new System.EventHandler(this.frmPlano_Acao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Anotacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Concluida.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
