/*
 * A dialog that loads one record into three text fields, lets the user edit them and writes them
 * back through a Cadastro_Administradora_Cartao instance. The caller sets ID (or leaves it at
 * int.MinValue for a new record) and calls Carregar, which fills myCadastro and the fields. The
 * save button runs Salvar, which works on the record that Carregar left in myCadastro. Both
 * methods open their own connection, attach it to myCadastro only for that call, and close it in a
 * finally block. A successful save closes the form with DialogResult.OK and the saved ID.
 */
namespace BriveVan.Cadastros.Financeiro.Manutencao_Administradora_Cartao
{
    using CALTARIX.Exceptions;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Negocios.Financeiro.Cartao;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// State lives in myCadastro between calls, not in the controls, so the fields are only a view
    /// over myCadastro.Administradora.
    /// </summary>
    public class frmAdministradora_Cartao : XtraForm
    {
        /// <summary>
        /// int.MinValue marks a new record: Carregar calls Novo instead of Carregar(ID). After a
        /// successful save it holds the saved record's ID, so the caller can read it for both
        /// inclusion and edit.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        private IContainer components = null;
        private LayoutControl layoutControl_Principal;
        private TextEdit textEdit_Fantasia;
        private TextEdit textEdit_Razao_Social;
        private TextEdit textEdit_CNPJ;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem_Fantasia;
        private LayoutControlItem layoutControlItem_Razao_Social;
        private LayoutControlItem layoutControlItem_CNPJ;
        private EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Built with the components container, so it is disposed together with that container in
        /// Dispose.
        /// </summary>
        private Componentes.CALTARIXValidacao caltarixValidacao;
        private EmptySpaceItem emptySpaceItem2;

        /// <summary>
        /// Created with the current session when the form is constructed, and reused by every later
        /// Carregar and Salvar on this instance.
        /// </summary>
        private Cadastro_Administradora_Cartao myCadastro = new Cadastro_Administradora_Cartao(Util.Sessao.Sessao_Atual);

        public frmAdministradora_Cartao()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it uses the validator and the text editors
            // created there.
            Inicializar_Componentes();

            //.............................................................................foco inicial
            this.Shown += delegate { textEdit_Fantasia.Focus(); };
        }

        private void Inicializar_Componentes()
        {
            // Binds the save button of the form's standard toolbar to Salvar, which is the only
            // path that writes the record.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);
            //............................................................................. validação
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Fantasia);
            // CNPJ is not registered with this validator, so this form's own check never rejects
            // an empty CNPJ.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Razao_Social);
            // Carregar calls this again with false after filling the fields, while Salvar calls it
            // without arguments and acts on its boolean result.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Returns false only when the record being edited no longer exists. Any other error is
        /// thrown to the caller. The connection exists only for this load and is detached
        /// afterwards.
        /// </summary>
        public bool Carregar()
        {
            CALTARIX.ConexaoSqlClient _myConexao = null;
            try
            {
                _myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myCadastro.Conexao = _myConexao;
                Exception _myErro;
                //.........................................................................carrega
                if (ID == int.MinValue)
                    _myErro = myCadastro.Novo();
                else
                {
                    // An informative exception here means the record is gone. That is expected, so
                    // it is reported as false rather than thrown. This applies only to the edit
                    // path: the same exception from Novo would be thrown.
                    _myErro = myCadastro.Carregar(ID);
                    //......................................................... não existe mais cadastro
                    if (_myErro is MensagemInformativa_Exception)
                        return false;
                }
                // Any other error is thrown, including one from Novo, and the finally block still
                // closes and detaches the connection.
                if (_myErro != null)
                    throw _myErro;
                //...................................................................criar objeto local
                var _clsAdministradora_Cartao = myCadastro.Administradora;
                //.......................................................................carrega tela
                textEdit_Fantasia.Text = _clsAdministradora_Cartao.Fantasia;
                textEdit_Razao_Social.Text = _clsAdministradora_Cartao.Razao_Social;
                textEdit_CNPJ.Text = _clsAdministradora_Cartao.CNPJ;
                // Validation runs again after the fields are filled, so its state matches the
                // loaded values.
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
                // True means the fields now show myCadastro.Administradora, whether it is a new
                // record or a loaded one.
                return true;
            }
            finally
            {
                // Closes only an open connection, so a failure inside the ConexaoSqlClient
                // constructor leaves _myConexao null and skips this.
                if (_myConexao != null && _myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    _myConexao.Fechar();
                // Detached even when the connection was not open, so myCadastro never keeps a
                // connection between calls.
                myCadastro.Conexao = null;
            }
        }

        /// <summary>
        /// Steps run in a fixed order: form validation, copying the fields into the record,
        /// business validation, confirmation, then writing. Each early return leaves the form open.
        /// Returns after the copy leave the trimmed values already in myCadastro.Administradora.
        /// </summary>
        private void Salvar()
        {
            //............................................................................ validação
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;
            //...................................................................criar objeto local
            var _clsAdministradora_Cartao = myCadastro.Administradora;
            //.............................................................................atualiza
            _clsAdministradora_Cartao.Fantasia = textEdit_Fantasia.Text.Trim();
            // Trim removes surrounding spaces only, so " Loja Centro " is stored as "Loja Centro".
            _clsAdministradora_Cartao.Razao_Social = textEdit_Razao_Social.Text.Trim();
            _clsAdministradora_Cartao.CNPJ = textEdit_CNPJ.Text.Trim();
            //............................................................................... verifica
            var _myErro = myCadastro.Validar();
            // No connection exists yet at this point, so a business-rule error needs no cleanup
            // before returning.
            if (_myErro != null)
            {
                Util.Erros.Processar_Erro(_myErro);
                return;
            }
            //............................................................................... pergunta
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(myCadastro.Inclusao ? string.Empty : _clsAdministradora_Cartao.Fantasia) == DialogResult.No)
                return;
            //................................................................................. salva
            var _Inclusao = myCadastro.Inclusao;
            CALTARIX.ConexaoSqlClient _myConexao = null;
            try
            {
                // Iniciar is paired with Descansar in the finally block, so the busy state ends
                // even if Gravar throws.
                Util.Trabalho.Iniciar(true);
                _myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myCadastro.Conexao = _myConexao;
                // The form's Name, set to "frmAdministradora_Cartao" in InitializeComponent, is
                // passed to Gravar. _Inclusao was read before this call, so the later warning
                // depends on the mode the save started in.
                _myErro = myCadastro.Gravar(this.Name);
            }
            catch (Exception exErro)
            {
                // A thrown exception goes through the same error handling as an error returned by
                // Gravar.
                _myErro = exErro;
            }
            finally
            {
                // Runs before the connection is closed, so the busy state ends even if Fechar
                // throws.
                Util.Trabalho.Descansar();
                if (_myConexao != null && _myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    _myConexao.Fechar();
                // Cleared even after a failure, matching Carregar, so myCadastro holds no
                // connection between operations.
                myCadastro.Conexao = null;
            }
            // On failure the form stays open, ID keeps its previous value and DialogResult is not
            // set, so the user can correct and retry.
            if (_myErro != null)
            {
                Util.Erros.Processar_Erro(_myErro);
                return;
            }
            //...............................................................................pós-grava
            if (!_Inclusao && !myCadastro.Gravou)
                Util.Mensagem.Exibir_Aviso("Nenhum campo foi alterado, então nada foi gravado.");
            //.................................................................. ajusta parâmetro out
            ID = myCadastro.Administradora.ID;
            //.............................................................................. salva ok
            this.DialogResult = DialogResult.OK;
            // An edit with no changes still reaches this line after the warning, so the caller
            // also gets OK when nothing was written.
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes everything registered in components, including caltarixValidacao.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Fantasia = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Razao_Social = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CNPJ = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Fantasia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Razao_Social = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CNPJ = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)this.layoutControl_Principal).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fantasia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Razao_Social.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNPJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fantasia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Razao_Social)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CNPJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_Fantasia);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Razao_Social);
            this.layoutControl_Principal.Controls.Add(this.textEdit_CNPJ);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(424, 277, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(520, 97);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Fantasia
            // 
            this.textEdit_Fantasia.Location = new System.Drawing.Point(89, 4);
            this.textEdit_Fantasia.Name = "textEdit_Fantasia";
            this.textEdit_Fantasia.Properties.MaxLength = 30;
            this.textEdit_Fantasia.Size = new System.Drawing.Size(427, 20);
            this.textEdit_Fantasia.StyleController = this.layoutControl_Principal;
            this.textEdit_Fantasia.TabIndex = 0;
            // 
            // textEdit_Razao_Social
            // 
            this.textEdit_Razao_Social.Location = new System.Drawing.Point(89, 28);
            this.textEdit_Razao_Social.Name = "textEdit_Razao_Social";
            this.textEdit_Razao_Social.Properties.MaxLength = 60;
            this.textEdit_Razao_Social.Size = new System.Drawing.Size(427, 20);
            this.textEdit_Razao_Social.StyleController = this.layoutControl_Principal;
            this.textEdit_Razao_Social.TabIndex = 1;
            // 
            // textEdit_CNPJ
            // 
            this.textEdit_CNPJ.Location = new System.Drawing.Point(89, 52);
            this.textEdit_CNPJ.Name = "textEdit_CNPJ";
            this.textEdit_CNPJ.Properties.MaxLength = 18;
            this.textEdit_CNPJ.Size = new System.Drawing.Size(189, 20);
            this.textEdit_CNPJ.StyleController = this.layoutControl_Principal;
            this.textEdit_CNPJ.TabIndex = 2;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Fantasia,
            this.layoutControlItem_Razao_Social,
            this.layoutControlItem_CNPJ,
            this.emptySpaceItem2,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(520, 97);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Fantasia
            // 
            this.layoutControlItem_Fantasia.Control = this.textEdit_Fantasia;
            this.layoutControlItem_Fantasia.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Fantasia.Name = "layoutControlItem_Fantasia";
            this.layoutControlItem_Fantasia.Size = new System.Drawing.Size(516, 24);
            this.layoutControlItem_Fantasia.Text = "Nome fantasia:";
            this.layoutControlItem_Fantasia.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem_Razao_Social
            // 
            this.layoutControlItem_Razao_Social.Control = this.textEdit_Razao_Social;
            this.layoutControlItem_Razao_Social.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Razao_Social.Name = "layoutControlItem_Razao_Social";
            this.layoutControlItem_Razao_Social.Size = new System.Drawing.Size(516, 24);
            this.layoutControlItem_Razao_Social.Text = "Razão social:";
            this.layoutControlItem_Razao_Social.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem_CNPJ
            // 
            this.layoutControlItem_CNPJ.Control = this.textEdit_CNPJ;
            this.layoutControlItem_CNPJ.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_CNPJ.Name = "layoutControlItem_CNPJ";
            this.layoutControlItem_CNPJ.Size = new System.Drawing.Size(278, 24);
            this.layoutControlItem_CNPJ.Text = "CNPJ:";
            this.layoutControlItem_CNPJ.TextSize = new System.Drawing.Size(73, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(278, 48);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(238, 24);
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(516, 21);
            // 
            // frmAdministradora_Cartao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 97);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmAdministradora_Cartao";
            this.Text = "Administradora de Cartão";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fantasia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Razao_Social.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNPJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fantasia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Razao_Social)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CNPJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
