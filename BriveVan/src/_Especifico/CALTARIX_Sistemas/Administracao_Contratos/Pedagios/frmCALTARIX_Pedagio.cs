/*
 * Edits one toll plaza record in a dialog with a name, a value, notes and a read-only update date.
 * The caller sets ID and calls Carregar, which opens a connection, asks myCadastro either to start
 * a new record or to load the existing one, and copies its fields into the editors. The save
 * action runs Salvar, which copies the editors back into the same record, validates it, asks for
 * confirmation, and writes it through a second short-lived connection. On success the form closes
 * with DialogResult.OK and ID holds the saved record's identifier. myCadastro is the state shared
 * by both steps, and it has a connection attached only while one of them runs.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios._Especifico.CALTARIX_Sistemas;
using BriveVan.Objetos;
using BriveVan.Objetos.CALTARIXAdmin;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Pedagios
{
    /// <summary>
    /// After the dialog closes with DialogResult.OK, the caller can read ID. On any other result,
    /// ID keeps whatever value the caller set.
    /// </summary>
    public class frmCALTARIX_Pedagio : XtraForm
    {
        /// <summary>
        /// Identificador do pedágio. Vazio indica inclusão; preenche após salvar.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Created once with the current session, so Salvar edits and writes the same record object
        /// that Carregar loaded or started.
        /// </summary>
        private Cadastro_Pedagio myCadastro = new Cadastro_Pedagio(Util.Sessao.Sessao_Atual);

        public frmCALTARIX_Pedagio()
        {
            InitializeComponent();

            // Salvar is handed over here and nothing else in this form calls it, so this is the
            // only route to saving.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
            // The format groups thousands and keeps two decimals, so 1234.5 shows as 1,234.50
            // where a comma is the group separator.
            textEdit_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            // The date is display-only. Salvar never copies it back into the record.
            textEdit_Atualizacao.Properties.ReadOnly = true;
            textEdit_Atualizacao.TabStop = false;
            // Focus is set on Shown rather than in the constructor because a control can take
            // focus only once it is visible.
            this.Shown += (s, e) => { textEdit_Nome.Focus(); };
        }

        /// <summary>
        /// Carrega o pedágio na tela: se vazio, inicia um novo; se preenchido, carrega o existente.
        /// </summary>
        /// <returns>true se carregou (ou iniciou um novo) e pode exibir; false se o carregamento retornou uma mensagem informativa.</returns>
        public bool Carregar()
        {
            // Declared outside the try so finally can inspect it. If the constructor throws, it
            // stays null and the close is skipped.
            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                this.myCadastro.Conexao = myConexao;

                Exception myException;
                // A null, empty or whitespace-only ID is treated as a new record.
                if (string.IsNullOrWhiteSpace(this.ID))
                {
                    myException = this.myCadastro.Novo();
                }
                else
                {
                    myException = this.myCadastro.Carregar(this.ID);
                    // An informative message while loading an existing record makes the method
                    // return false instead of throwing. The Novo path has no such check, so any
                    // exception it returns is thrown.
                    if (myException is MensagemInformativa_Exception)
                        return false;
                }

                // Load errors go to the caller. Salvar, by contrast, reports its own errors.
                if (myException != null)
                    throw myException;

                clsCALTARIX_Admin_Pedagio myPedagio = this.myCadastro.Pedagio;

                this.textEdit_Nome.Text = myPedagio.Nome;
                this.textEdit_Valor.EditValue = myPedagio.Valor;
                // A new record has no update date until it is saved, so a placeholder is shown
                // instead.
                this.textEdit_Atualizacao.Text = this.myCadastro.Inclusao
                    ? "Gravada ao salvar"
                    : myPedagio.Data_Atualizacao.ToString("dd/MM/yyyy");
                this.textEdit_Observacoes.Text = myPedagio.Observacoes;

                return true;
            }
            finally
            {
                // Only an open connection is closed, so a connection that never opened is left as
                // it is.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();

                // The connection is attached only for the duration of the call. Clearing it keeps
                // myCadastro from holding a closed connection between loads and saves.
                this.myCadastro.Conexao = null;
            }
        }

        private void Salvar()
        {
            // Edits go into the object Carregar filled, so fields the form does not show, such as
            // ID, keep their loaded values.
            clsCALTARIX_Admin_Pedagio myPedagio = this.myCadastro.Pedagio;

            // Trimmed values are written to the record before Validar. If validation fails, the
            // record keeps these edits.
            myPedagio.Nome = this.textEdit_Nome.Text.Trim();
            myPedagio.Valor = this.textEdit_Valor.CALTARIX_ToDecimal();
            myPedagio.Observacoes = this.textEdit_Observacoes.Text.Trim();

            {
                // Validation runs before any connection is opened, so invalid input never touches
                // the database.
                Exception myExceptionValidar = this.myCadastro.Validar();
                if (myExceptionValidar != null)
                {
                    // The error is reported and the form stays open so the user can correct the
                    // input.
                    Util.Erros.Processar_Erro(myExceptionValidar);
                    return;
                }
            }

            // For a new record the confirmation gets an empty string, because no ID exists yet.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(this.myCadastro.Inclusao ? string.Empty : myPedagio.ID) == DialogResult.No)
                return;

            ConexaoSqlClient myConexao = null;
            Exception myException = null;

            try
            {
                // Its matching Descansar call is in finally, so every path out of this try ends
                // the work state.
                Util.Trabalho.Iniciar(true);
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                this.myCadastro.Conexao = myConexao;
                myException = this.myCadastro.Gravar();
            }
            catch (Exception ex)
            {
                // Thrown and returned exceptions end up in the same reporting path below.
                myException = ex;
            }
            finally
            {
                // This runs in finally so that every Iniciar is paired with Descansar, even when
                // Gravar throws.
                Util.Trabalho.Descansar();

                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();

                this.myCadastro.Conexao = null;
            }

            // On failure the form stays open with ID unchanged, so the user can try to save again.
            if (myException != null)
            {
                Util.Erros.Processar_Erro(myException);
                return;
            }

            // The ID is read back after Gravar so that a new record hands its identifier to the
            // caller.
            this.ID = this.myCadastro.Pedagio.ID;
            // On a modal form, setting DialogResult already ends the dialog. Close also ends the
            // form when it was shown without ShowDialog.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The designer container is disposed here, and the editors are disposed with the form's
        /// control tree by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Vars

        /// <summary>
        /// InitializeComponent never assigns it, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl_Principal;
        /// <summary>
        /// MaxLength limits the plaza name to 120 characters as it is typed.
        /// </summary>
        private TextEdit textEdit_Nome;
        private TextEdit textEdit_Valor;
        private TextEdit textEdit_Atualizacao;
        private TextEdit textEdit_Observacoes;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem_Nome;
        private LayoutControlItem layoutControlItem_Valor;
        private LayoutControlItem layoutControlItem_Atualizacao;
        private LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        #endregion Vars

        #region Código gerado pelo Designer do Windows Forms

        /// <summary>
        /// Places the four editors in a borderless layout group. Nome and Observacoes each span the
        /// full width, Valor and Atualizacao share the second row, and an empty item fills the
        /// bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Atualizacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Observacoes = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Atualizacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Atualizacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atualizacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Valor);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Atualizacao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Observacoes);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(640, 101);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(87, 4);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 120;
            this.textEdit_Nome.Size = new System.Drawing.Size(549, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome.TabIndex = 0;
            // 
            // textEdit_Valor
            // 
            this.textEdit_Valor.Location = new System.Drawing.Point(87, 28);
            this.textEdit_Valor.Name = "textEdit_Valor";
            this.textEdit_Valor.Size = new System.Drawing.Size(231, 20);
            this.textEdit_Valor.StyleController = this.layoutControl_Principal;
            this.textEdit_Valor.TabIndex = 1;
            // 
            // textEdit_Atualizacao
            // 
            this.textEdit_Atualizacao.Location = new System.Drawing.Point(405, 28);
            this.textEdit_Atualizacao.Name = "textEdit_Atualizacao";
            this.textEdit_Atualizacao.Size = new System.Drawing.Size(231, 20);
            this.textEdit_Atualizacao.StyleController = this.layoutControl_Principal;
            this.textEdit_Atualizacao.TabIndex = 2;
            // 
            // textEdit_Observacoes
            // 
            this.textEdit_Observacoes.Location = new System.Drawing.Point(87, 52);
            this.textEdit_Observacoes.Name = "textEdit_Observacoes";
            this.textEdit_Observacoes.Size = new System.Drawing.Size(549, 20);
            this.textEdit_Observacoes.StyleController = this.layoutControl_Principal;
            this.textEdit_Observacoes.TabIndex = 3;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Nome,
            this.layoutControlItem_Valor,
            this.layoutControlItem_Atualizacao,
            this.layoutControlItem_Observacoes,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(640, 101);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Nome
            // 
            this.layoutControlItem_Nome.Control = this.textEdit_Nome;
            this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            this.layoutControlItem_Nome.Size = new System.Drawing.Size(636, 24);
            this.layoutControlItem_Nome.Text = "Praça:";
            this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layoutControlItem_Valor
            // 
            this.layoutControlItem_Valor.Control = this.textEdit_Valor;
            this.layoutControlItem_Valor.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Valor.Name = "layoutControlItem_Valor";
            this.layoutControlItem_Valor.Size = new System.Drawing.Size(318, 24);
            this.layoutControlItem_Valor.Text = "Valor:";
            this.layoutControlItem_Valor.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layoutControlItem_Atualizacao
            // 
            this.layoutControlItem_Atualizacao.Control = this.textEdit_Atualizacao;
            this.layoutControlItem_Atualizacao.Location = new System.Drawing.Point(318, 24);
            this.layoutControlItem_Atualizacao.Name = "layoutControlItem_Atualizacao";
            this.layoutControlItem_Atualizacao.Size = new System.Drawing.Size(318, 24);
            this.layoutControlItem_Atualizacao.Text = "Atualizada em:";
            this.layoutControlItem_Atualizacao.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layoutControlItem_Observacoes
            // 
            this.layoutControlItem_Observacoes.Control = this.textEdit_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(636, 24);
            this.layoutControlItem_Observacoes.Text = "Observação:";
            this.layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(71, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(636, 25);
            // 
            // frmCALTARIX_Pedagio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 101);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmCALTARIX_Pedagio";
            this.Text = "Praça de Pedágio";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Atualizacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atualizacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Código gerado pelo Designer do Windows Forms
    }
}
