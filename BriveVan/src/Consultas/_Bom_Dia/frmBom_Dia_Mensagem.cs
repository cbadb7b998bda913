/*
 * Edits a single message's phrase and author in a dialog. Carregar fills the two read-only fields
 * and the editable ones, using defaults when ID is empty or a clsMensagem loaded over a new
 * connection otherwise. Salvar is handed to the screen setup as the save action. It validates,
 * asks for confirmation, writes through clsMensagem, then stores the resulting ID and closes with
 * OK. Each database method opens its own ConexaoSqlClient and closes it in finally if it is still
 * open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using static CALTARIX.Winforms.Util;

using CALTARIX;
using BriveVan.Objetos;

using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BriveVan.Consultas._Bom_Dia
{
	/// <summary>
	/// Edit form for one message. An empty ID means a new message. After a successful save, ID
	/// holds the saved record's ID and DialogResult is OK.
	/// </summary>
	public class frmBom_Dia_Mensagem : XtraForm
	{
		private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
		private DevExpress.XtraLayout.LayoutControlGroup Root;

		/// <summary>
		/// Read-only with no tab stop. Carregar fills it and Salvar never reads it.
		/// </summary>
		private TextEdit textEdit_Origem;
		private TextEdit textEdit_Alteracao;
		/// <summary>
		/// The only validated control. It also receives focus when the form is first shown.
		/// </summary>
		private MemoEdit memoEdit_Frase;
		/// <summary>
		/// The designer caps this field at 60 characters.
		/// </summary>
		private TextEdit textEdit_Autor;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Origem;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Alteracao;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Frase;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Autor;

		/// <summary>
		/// Holds one rule, on memoEdit_Frase, taken from the first entry of
		/// clsMensagem.Validacao_Frase.
		/// </summary>
		private CALTARIXValidacao caltarixValidacao;

		/* * * * * * * * * * *	
		 * Propriedades
		 * * * * * * * * * * */
		public string ID { get; set; } = string.Empty;

		/* * * * * * * * * * *	
		 * Construtores
		 * * * * * * * * * * */
		public frmBom_Dia_Mensagem()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because caltarixValidacao and memoEdit_Frase are
			// null until it creates them.
			Inicializar_Componentes();

			/* Eventos */
			this.Shown += (s, e) => memoEdit_Frase.Focus();
		}

		/* * * * * * * * * * *	
		 * Funções
		 * * * * * * * * * * */
		private void Inicializar_Componentes()
        {
			/* Ajustar tela para síncrona com botões padrão */
			this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);

			/* Validação */
			caltarixValidacao.CALTARIX_Adicionar_Controle(memoEdit_Frase, clsMensagem.Validacao_Frase[0]);
			// Salvar later calls this without an argument and stops on a false result.
			caltarixValidacao.CALTARIX_Executar_Validacao(false);
		}

		/// <summary>
		/// New messages return true without touching the database. Returns false only when an
		/// existing ID fails to load. Exceptions are not caught here and reach the caller.
		/// </summary>
		public bool Carregar()
		{
			/* Novo */
			if (ID == string.Empty)
            {
				// New messages always show Usuário; only loaded messages can show Sistema.
				textEdit_Origem.Text = "Usuário";
				textEdit_Alteracao.Text = string.Empty;

				return true;
            }

			// Starts as null so finally can tell whether the constructor ran before an exception.
			ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				clsMensagem objMensagem = new clsMensagem(Util.Sessao.Sessao_Atual, objConexao);

				objMensagem.ID = this.ID;
				// The finally block still closes the connection on this early return.
				if (!objMensagem.Carregar()) return false;

				textEdit_Origem.Text = objMensagem.Sistema ? "Sistema" : "Usuário";
				// Empty when no alteration date is stored. Otherwise shows day/month/year
				// hours:minutes, with " por " and the user appended only when a user is recorded.
				textEdit_Alteracao.Text = objMensagem.Data_Alteracao != DateTime.MinValue ? String.Format("{0:dd/MM/yyyy HH:mm}", objMensagem.Data_Alteracao) + (objMensagem.Usuario_Alteracao != string.Empty ? " por " + objMensagem.Usuario_Alteracao : string.Empty) : string.Empty;
				memoEdit_Frase.Text = objMensagem.Frase;
				textEdit_Autor.Text = objMensagem.Autor;
			}
			finally { if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar(); }
			// Reached only after every field has been filled from the loaded record.
			return true;
		}

		private void Salvar()
		{
			/* Validação */
			if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;
			// Answering No keeps the form open with the edits intact.
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(ID) == DialogResult.No) return;

			// Same open-then-close-in-finally pattern as Carregar, but here exceptions are handled
			// locally.
			ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				clsMensagem objMensagem = new clsMensagem(Util.Sessao.Sessao_Atual, objConexao);

				// Only Frase and Autor are written back; Origem and Última alteração are display
				// only.
				objMensagem.ID = ID;

				objMensagem.Frase = memoEdit_Frase.Text;
				objMensagem.Autor = textEdit_Autor.Text;

				// For a new message ID is empty at this point. The ID read back afterwards becomes
				// the form's ID.
				objMensagem.Salvar();

				/* Atribui o ID */
				this.ID = objMensagem.ID;

				/* Fim */
				this.DialogResult = DialogResult.OK;
				// On an exception the error is processed, DialogResult is not set and the form
				// stays open.
				this.Close();
			}
			catch (Exception ex) { Util.Erros.Processar_Erro(ex); }
			finally { if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar(); }
		}

		/* * * * * * * * * * *	
		 * Funções
		 * * * * * * * * * * */
		protected override void Dispose(bool disposing)
        {
            // components owns caltarixValidacao, which is constructed with this container, so
            // disposing it releases the validator.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
			this.textEdit_Origem = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Alteracao = new DevExpress.XtraEditors.TextEdit();
			this.memoEdit_Frase = new DevExpress.XtraEditors.MemoEdit();
			this.textEdit_Autor = new DevExpress.XtraEditors.TextEdit();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Origem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Alteracao = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Frase = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Autor = new DevExpress.XtraLayout.LayoutControlItem();
			this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
			this.layoutControl_Principal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Origem.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Alteracao.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit_Frase.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Autor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Alteracao)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Autor)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl_Principal
			// 
			this.layoutControl_Principal.Controls.Add(this.textEdit_Origem);
			this.layoutControl_Principal.Controls.Add(this.textEdit_Alteracao);
			this.layoutControl_Principal.Controls.Add(this.memoEdit_Frase);
			this.layoutControl_Principal.Controls.Add(this.textEdit_Autor);
			this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
			this.layoutControl_Principal.Name = "layoutControl_Principal";
			this.layoutControl_Principal.Root = this.Root;
			this.layoutControl_Principal.Size = new System.Drawing.Size(560, 180);
			this.layoutControl_Principal.TabIndex = 0;
			this.layoutControl_Principal.Text = "layoutControl_Principal";
			// 
			// textEdit_Origem
			// 
			this.textEdit_Origem.Location = new System.Drawing.Point(96, 4);
			this.textEdit_Origem.Name = "textEdit_Origem";
			this.textEdit_Origem.Properties.ReadOnly = true;
			this.textEdit_Origem.Size = new System.Drawing.Size(100, 20);
			this.textEdit_Origem.StyleController = this.layoutControl_Principal;
			this.textEdit_Origem.TabIndex = 0;
			this.textEdit_Origem.TabStop = false;
			// 
			// textEdit_Alteracao
			// 
			this.textEdit_Alteracao.Location = new System.Drawing.Point(292, 4);
			this.textEdit_Alteracao.Name = "textEdit_Alteracao";
			this.textEdit_Alteracao.Properties.ReadOnly = true;
			this.textEdit_Alteracao.Size = new System.Drawing.Size(264, 20);
			this.textEdit_Alteracao.StyleController = this.layoutControl_Principal;
			this.textEdit_Alteracao.TabIndex = 1;
			this.textEdit_Alteracao.TabStop = false;
			// 
			// memoEdit_Frase
			// 
			this.memoEdit_Frase.Location = new System.Drawing.Point(96, 28);
			this.memoEdit_Frase.Name = "memoEdit_Frase";
			this.memoEdit_Frase.Size = new System.Drawing.Size(460, 124);
			this.memoEdit_Frase.StyleController = this.layoutControl_Principal;
			this.memoEdit_Frase.TabIndex = 2;
			// 
			// textEdit_Autor
			// 
			this.textEdit_Autor.Location = new System.Drawing.Point(96, 156);
			this.textEdit_Autor.Name = "textEdit_Autor";
			this.textEdit_Autor.Properties.MaxLength = 60;
			this.textEdit_Autor.Size = new System.Drawing.Size(460, 20);
			this.textEdit_Autor.StyleController = this.layoutControl_Principal;
			this.textEdit_Autor.TabIndex = 3;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Origem,
            this.layoutControlItem_Alteracao,
            this.layoutControlItem_Frase,
            this.layoutControlItem_Autor});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.Root.Size = new System.Drawing.Size(560, 180);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem_Origem
			// 
			this.layoutControlItem_Origem.Control = this.textEdit_Origem;
			this.layoutControlItem_Origem.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Origem.Name = "layoutControlItem_Origem";
			this.layoutControlItem_Origem.Size = new System.Drawing.Size(196, 24);
			this.layoutControlItem_Origem.Text = "Origem:";
			this.layoutControlItem_Origem.TextSize = new System.Drawing.Size(88, 13);
			// 
			// layoutControlItem_Alteracao
			// 
			this.layoutControlItem_Alteracao.Control = this.textEdit_Alteracao;
			this.layoutControlItem_Alteracao.Location = new System.Drawing.Point(196, 0);
			this.layoutControlItem_Alteracao.Name = "layoutControlItem_Alteracao";
			this.layoutControlItem_Alteracao.Size = new System.Drawing.Size(360, 24);
			this.layoutControlItem_Alteracao.Text = "Última alteração:";
			this.layoutControlItem_Alteracao.TextSize = new System.Drawing.Size(88, 13);
			// 
			// layoutControlItem_Frase
			// 
			this.layoutControlItem_Frase.Control = this.memoEdit_Frase;
			this.layoutControlItem_Frase.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItem_Frase.MaxSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem_Frase.MinSize = new System.Drawing.Size(110, 60);
			this.layoutControlItem_Frase.Name = "layoutControlItem_Frase";
			this.layoutControlItem_Frase.Size = new System.Drawing.Size(556, 128);
			this.layoutControlItem_Frase.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_Frase.Text = "Frase:";
			this.layoutControlItem_Frase.TextSize = new System.Drawing.Size(88, 13);
			// 
			// layoutControlItem_Autor
			// 
			this.layoutControlItem_Autor.Control = this.textEdit_Autor;
			this.layoutControlItem_Autor.Location = new System.Drawing.Point(0, 152);
			this.layoutControlItem_Autor.Name = "layoutControlItem_Autor";
			this.layoutControlItem_Autor.Size = new System.Drawing.Size(556, 24);
			this.layoutControlItem_Autor.Text = "Autor:";
			this.layoutControlItem_Autor.TextSize = new System.Drawing.Size(88, 13);
			// 
			// caltarixValidacao
			// 
			this.caltarixValidacao.CALTARIX_ParentForm = null;
			// 
			// frmBom_Dia_Mensagem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(560, 180);
			this.Controls.Add(this.layoutControl_Principal);
			this.Name = "frmBom_Dia_Mensagem";
			this.Text = "Mensagem do Bom Dia";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
			this.layoutControl_Principal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Origem.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Alteracao.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit_Frase.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Autor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Alteracao)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Autor)).EndInit();
			this.ResumeLayout(false);

		}

		private IContainer components = null;

        #endregion
    }
}
