/*
 * Edits one pending action of a visit in a modal dialog. The constructor may load an existing
 * item. Load then binds Salvar and Fechar, fills the employee lookup with active staff and
 * registers the required fields. Salvar copies every editor into a fresh clsVisita_Item tied to
 * the given visit. Because loading happens in the constructor, the employee is assigned before the
 * lookup receives its active employees on Load.
 */
using CALTARIX;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.CRM.Manutencao_Visitas
{
    /// <summary>
    /// Dialog that adds or edits one follow-up item of a visit. Closes with DialogResult.OK only
    /// after a successful save, and with Cancel when dismissed through Fechar.
    /// </summary>
    public class frmVisita_Acao : XtraForm
    {
        /// <summary>
        /// Stays empty when no ID is passed or the item fails to load, so Salvar then sends an
        /// empty ID for the item.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// Only its ID is read, and only inside Salvar. The constructor stores it without checking
        /// it.
        /// </summary>
        private BriveVan.Objetos.clsVisita myVisita;

        /// <summary>
        /// Holds the non-visual components, here the validator, and Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControl1;
        private DateEdit dateEdit_Previsao;
        private LabelControl labelControl2;
        private MemoEdit memoEdit_Pendencia;
        private LabelControl labelControl3;
        private DateEdit dateEdit_Conclusao;
        private LabelControl labelControl4;
        private MemoEdit memoEdit_Obs_Conclusao;
        /// <summary>
        /// Created with components as its container. The designer sets Chave to empty and its state
        /// to Novo.
        /// </summary>
        private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Validacao;
        private Componentes.Filtros.CALTARIXFiltro_Funcionario_searchLookUpEdit caltarixFiltro_Funcionario_searchLookUpEdit;
        private LabelControl labelControl5;

        /// <summary>
        /// The visit must be non-null before Salvar runs, since its ID becomes the item's foreign
        /// key. A null, empty or whitespace sID opens a blank form.
        /// </summary>
        public frmVisita_Acao(string sID, BriveVan.Objetos.clsVisita objVisita)
        {
            // Carregar writes into the editors, so they must exist before it runs.
            InitializeComponent();
            myVisita = objVisita;
            // A value such as "   " skips loading entirely, which leaves every editor blank and
            // myID empty.
            if (!string.IsNullOrWhiteSpace(sID))
                Carregar(sID);
        }

        private void frmVisita_Acao_Load(object sender, EventArgs e)
        {
            Inicializar_Componentes();
        }

        /// <summary>
        /// Runs on Load, after the constructor has already filled the fields when editing.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.Icon = Icon.FromHandle(CALTARIX.Resources.Icones_16.Lista_1.GetHicon());
            this.ControlBox = true;
            // Binds the confirm and cancel actions to Salvar and Fechar. These two methods are the
            // only places that set DialogResult.
            Util.Guidelines.Ajustar_UI_Tela_Alreraa(this, Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16, Util.Guidelines.eTipo_Acao_Confirmacao.Salvar, Util.Guidelines.eTipo_Acao_Desistencia.Fechar, Salvar, Fechar);
            // A short-lived connection used only to fill the employee lookup with active
            // employees, closed straight after.
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            this.caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Carregar_Ativos(myConexao);
            myConexao.Fechar();
            // Only the due date and the pending text are registered, so completion date, notes and
            // employee may be left blank.
            evranoCadastro_Validacao.Setar_Form_Controlado(this);
            evranoCadastro_Validacao.Adicionar_Controle_Validado(dateEdit_Previsao);
            evranoCadastro_Validacao.Adicionar_Controle_Validado(memoEdit_Pendencia);
            // The false argument runs validation here without the mode Salvar uses before saving.
            evranoCadastro_Validacao.Executar_Validar_Cadastro(false);
        }

        /// <summary>
        /// When Carregar returns false the fields keep their designer defaults and myID stays
        /// empty.
        /// </summary>
        private void Carregar(string sID)
        {
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // The item receives a connection object here. Salvar instead passes a connection
            // string.
            BriveVan.Objetos.clsVisita_Item myVisita_Item = new(Util.Sessao.Sessao_Atual, myConexao);
            myVisita_Item.ID = sID;
            if (myVisita_Item.Carregar())
            {
                myID = sID;
                dateEdit_Previsao.DateTime = myVisita_Item.Data_Prevista;
                memoEdit_Pendencia.Text = myVisita_Item.Descricao;
                // DateTime.MinValue is how the item stores "not completed". Showing it as null
                // keeps the editor blank instead of showing that date.
                if (myVisita_Item.Data_Conclusao == DateTime.MinValue)
                    dateEdit_Conclusao.EditValue = null;
                else
                    dateEdit_Conclusao.EditValue = myVisita_Item.Data_Conclusao;
                memoEdit_Obs_Conclusao.Text = myVisita_Item.Conclusao;
                caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario = myVisita_Item.Responsavel;
            }
            // Closed whether or not the load found the item.
            myConexao.Fechar();
            // Validation runs again so its state follows the loaded values.
            evranoCadastro_Validacao.Executar_Validar_Cadastro(false);
        }

        /// <summary>
        /// Nothing is written unless validation passes. On an exception the error goes to
        /// Util.Erros and the dialog stays open with the user's input.
        /// </summary>
        private void Salvar()
        {
            if (evranoCadastro_Validacao.Executar_Validar_Cadastro(true))
            {
                try
                {
                    // A new item is built rather than reusing the loaded one, so every stored
                    // field is rewritten from the editors.
                    BriveVan.Objetos.clsVisita_Item myVisita_Item = new(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                    myVisita_Item.ID = myID;
                    // A null visit throws here. The exception is inside the try, so it is reported
                    // below and the dialog stays open.
                    myVisita_Item.Sein_fkey = myVisita.ID;
                    myVisita_Item.Data_Prevista = dateEdit_Previsao.DateTime;
                    myVisita_Item.Descricao = memoEdit_Pendencia.Text;
                    // Inverse of the load mapping: an empty editor is stored as DateTime.MinValue.
                    if (dateEdit_Conclusao.EditValue != null)
                        myVisita_Item.Data_Conclusao = dateEdit_Conclusao.DateTime;
                    else
                        myVisita_Item.Data_Conclusao = DateTime.MinValue;
                    myVisita_Item.Conclusao = memoEdit_Obs_Conclusao.Text;
                    myVisita_Item.Responsavel = caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario;
                    myVisita_Item.Salvar();
                    // DialogResult is set before Close so the caller of ShowDialog sees OK only
                    // after Salvar returned without an exception.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception erro)
                {
                    Util.Erros.Processar_Erro(erro, null);
                }
            }
        }

        /// <summary>
        /// Neither validates nor asks for confirmation, so unsaved edits are dropped.
        /// </summary>
        private void Fechar()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout in a single column at x=115. The validator is built with the components
        /// container so that Dispose reaches it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_Previsao = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Pendencia = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_Conclusao = new DevExpress.XtraEditors.DateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Obs_Conclusao = new DevExpress.XtraEditors.MemoEdit();
            this.evranoCadastro_Validacao = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
            this.caltarixFiltro_Funcionario_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Funcionario_searchLookUpEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Previsao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Previsao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Pendencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Conclusao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Conclusao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Obs_Conclusao.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(68, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Previsto Para:";
            // 
            // dateEdit_Previsao
            // 
            this.dateEdit_Previsao.EditValue = null;
            this.dateEdit_Previsao.Location = new System.Drawing.Point(115, 9);
            this.dateEdit_Previsao.Name = "dateEdit_Previsao";
            this.dateEdit_Previsao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Previsao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Previsao.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_Previsao.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 37);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(91, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Pendência Gerada:";
            // 
            // memoEdit_Pendencia
            // 
            this.memoEdit_Pendencia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit_Pendencia.Location = new System.Drawing.Point(115, 35);
            this.memoEdit_Pendencia.Name = "memoEdit_Pendencia";
            this.memoEdit_Pendencia.Size = new System.Drawing.Size(513, 96);
            this.memoEdit_Pendencia.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 140);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(67, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Concluído Em:";
            // 
            // dateEdit_Conclusao
            // 
            this.dateEdit_Conclusao.EditValue = null;
            this.dateEdit_Conclusao.Location = new System.Drawing.Point(115, 137);
            this.dateEdit_Conclusao.Name = "dateEdit_Conclusao";
            this.dateEdit_Conclusao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Conclusao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Conclusao.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_Conclusao.TabIndex = 5;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 165);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(90, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Obs de Conclusão:";
            // 
            // memoEdit_Obs_Conclusao
            // 
            this.memoEdit_Obs_Conclusao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit_Obs_Conclusao.Location = new System.Drawing.Point(115, 163);
            this.memoEdit_Obs_Conclusao.Name = "memoEdit_Obs_Conclusao";
            this.memoEdit_Obs_Conclusao.Size = new System.Drawing.Size(513, 96);
            this.memoEdit_Obs_Conclusao.TabIndex = 7;
            // 
            // evranoCadastro_Validacao
            // 
            this.evranoCadastro_Validacao.Chave = "";
            this.evranoCadastro_Validacao.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Novo;
            // 
            // caltarixFiltro_Funcionario_searchLookUpEdit
            // 
            this.caltarixFiltro_Funcionario_searchLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario = null;
            this.caltarixFiltro_Funcionario_searchLookUpEdit.Location = new System.Drawing.Point(115, 264);
            this.caltarixFiltro_Funcionario_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Funcionario_searchLookUpEdit.Name = "caltarixFiltro_Funcionario_searchLookUpEdit";
            this.caltarixFiltro_Funcionario_searchLookUpEdit.Size = new System.Drawing.Size(513, 20);
            this.caltarixFiltro_Funcionario_searchLookUpEdit.TabIndex = 116;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(12, 268);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(65, 13);
            this.labelControl5.TabIndex = 117;
            this.labelControl5.Text = "Responsável:";
            // 
            // frmVisita_Acao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 294);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.caltarixFiltro_Funcionario_searchLookUpEdit);
            this.Controls.Add(this.memoEdit_Obs_Conclusao);
            this.Controls.Add(this.memoEdit_Pendencia);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.dateEdit_Conclusao);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.dateEdit_Previsao);
            this.Controls.Add(this.labelControl1);
            this.Name = "frmVisita_Acao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pendências Geradas nessa Reunião";
            this.Load += new System.EventHandler(this.frmVisita_Acao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Previsao.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Previsao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Pendencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Conclusao.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Conclusao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Obs_Conclusao.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
