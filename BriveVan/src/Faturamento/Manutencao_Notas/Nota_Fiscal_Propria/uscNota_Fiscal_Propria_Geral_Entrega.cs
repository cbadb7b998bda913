/*
 * Lets the user edit an invoice's delivery address on a layout of DevExpress editors and copies it
 * to and from the invoice's Entrega_Gravado object. Carregar fills the editors from the object and
 * loads the UF list on first use. Atualizar_Objeto writes the editors back, cleaning up the
 * document number. Bloquear and the "Entrega Diferente" checkbox both feed Ajustar_Campos, which
 * decides whether the address fields and the search button can be used. Buscar_Endereco gets the
 * customer key through the Pegar_Cliente_Pkey delegate, lists that customer's addresses from a
 * stored procedure and copies the chosen one into the editors.
 */
using System;
using System.Data;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using static BriveVan.Util;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
	/// <summary>
	/// Delivery-address tab. It loads from and writes to the invoice's Entrega_Gravado and locks
	/// its fields by tab state and the "Entrega Diferente" flag.
	/// </summary>
	public class uscNota_Fiscal_Propria_Geral_Entrega : XtraUserControl
	{
		/// <summary>
		/// Only Carregar_Listas sets this flag, and nothing in this class clears it, so the UF list
		/// is queried once per control instance.
		/// </summary>
		private bool myListas_Carregadas;
		/// <summary>
		/// Starts locked, so every field stays read-only until Bloquear(false) is called.
		/// </summary>
		private bool myBloqueado = true;
		/// <summary>
		/// Designer component container, disposed in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private LayoutControl layoutControl1;
		private LayoutControlGroup Root;
		private CheckEdit checkEdit_Entrega_Diferente;
		private TextEdit textEdit_Identificacao;
		private SimpleButton simpleButton_Buscar;
		private TextEdit textEdit_Nome;
		private TextEdit textEdit_Endereco;
		private TextEdit textEdit_Numero;
		private TextEdit textEdit_Bairro;
		private TextEdit textEdit_Complemento;
		private TextEdit textEdit_CEP;
		private TextEdit textEdit_Cidade;
		private ComboBoxEdit comboBoxEdit_UF;
		private TextEdit textEdit_Documento;
		private TextEdit textEdit_Pais;
		private TextEdit textEdit_IE;
		private TextEdit textEdit_Telefone;
		private TextEdit textEdit_Email;
		private LayoutControlItem layoutControlItem_Entrega_Diferente;
		private LayoutControlItem layoutControlItem_Identificacao;
		private LayoutControlItem layoutControlItem_Buscar;
		private LayoutControlItem layoutControlItem_Nome;
		private LayoutControlItem layoutControlItem_Endereco;
		private LayoutControlItem layoutControlItem_Numero;
		private LayoutControlItem layoutControlItem_Bairro;
		private LayoutControlItem layoutControlItem_Complemento;
		private LayoutControlItem layoutControlItem_CEP;
		private LayoutControlItem layoutControlItem_Cidade;
		private LayoutControlItem layoutControlItem_UF;
		private LayoutControlItem layoutControlItem_Documento;
		private LayoutControlItem layoutControlItem_Pais;
		private LayoutControlItem layoutControlItem_IE;
		private LayoutControlItem layoutControlItem_Telefone;
		private LayoutControlItem layoutControlItem_Email;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Sobra;
		/// <summary>
		/// Supplies the selected customer's key for the address search and may be left unset.
		/// </summary>
		public System.Func<string> Pegar_Cliente_Pkey { get; set; }

		/// <summary>
		/// Events are wired after InitializeComponent, so every control already exists. The
		/// designer makes every editor read-only and disables Buscar, which matches myBloqueado
		/// starting as true.
		/// </summary>
		public uscNota_Fiscal_Propria_Geral_Entrega()
		{
			this.InitializeComponent();
			// Any change to Checked, by the user or by Carregar, recomputes the field locks right
			// away.
			this.checkEdit_Entrega_Diferente.CheckedChanged += (s, e) => { this.Ajustar_Campos(); };
			this.simpleButton_Buscar.Click             += (s, e) => { this.Buscar_Endereco();  };

			// Typing limits per field. Text set in code through Carregar or Buscar_Endereco is
			// assigned directly to the editors.
			this.textEdit_Identificacao.Properties.MaxLength = 60;
			this.textEdit_Nome.Properties.MaxLength          = 60;
			this.textEdit_Endereco.Properties.MaxLength      = 120;
			this.textEdit_Numero.Properties.MaxLength        = 10;
			this.textEdit_Complemento.Properties.MaxLength   = 60;
			this.textEdit_Bairro.Properties.MaxLength        = 60;
			this.textEdit_CEP.Properties.MaxLength           = 10;
			this.textEdit_Cidade.Properties.MaxLength        = 40;
			this.textEdit_Documento.Properties.MaxLength     = 20;
			this.textEdit_Pais.Properties.MaxLength          = 60;
			this.textEdit_IE.Properties.MaxLength            = 14;
			this.textEdit_Telefone.Properties.MaxLength      = 14;
			this.textEdit_Email.Properties.MaxLength         = 60;
		}

		/// <summary>Carrega a lista de UFs no combo.</summary>
		private void Carregar_Listas()
		{
			// The flag is set only after the UF load succeeds, so a failed load is retried on the
			// next Carregar.
			if (this.myListas_Carregadas) return;

			// A fresh connection is built for each load attempt, and the finally block closes it.
			ConexaoSqlClient objConexaoSqlClient = new ConexaoSqlClient(Logon.String_Conexao);
			try
			{
				this.comboBoxEdit_UF.CALTARIX_Carregar_UF(objConexaoSqlClient, false, "");

				this.myListas_Carregadas = true;
			}
			finally
			{
				// Checking the state lets the finally block run whether or not the load got as far
				// as opening the connection.
				if (objConexaoSqlClient.Estado_Conexao == ConnectionState.Open) objConexaoSqlClient.Fechar();
			}
		}

		/// <summary>Trava/destrava o controle conforme estado da aba.</summary>
		public void Bloquear(bool bBloquear)
		{
			// The flag is stored first, because Ajustar_Campos reads it.
			this.myBloqueado = bBloquear;
			// Only the checkbox receives bBloquear directly. The address editors get the combined
			// condition in Ajustar_Campos.
			UtilNota_Fiscal_Propria.Travar(bBloquear, this.checkEdit_Entrega_Diferente);

			// Re-applies the field locks, because they depend on both the lock state and the
			// checkbox.
			this.Ajustar_Campos();
		}

		/// <summary>Ajusta read-only dos campos de endereço e habilitação do botão Buscar (decidido pela flag "Entrega Diferente").</summary>
		private void Ajustar_Campos()
		{
			// Buscar and the address fields are editable only when the tab is unlocked and
			// "Entrega Diferente" is checked. Both conditions must be kept in step.
			this.simpleButton_Buscar.Enabled = (!this.myBloqueado && this.checkEdit_Entrega_Diferente.Checked);
			// Worked cases: if the tab is unlocked and the box is checked, Travar gets false and
			// Buscar is enabled. If the tab is unlocked but the box is unchecked, Travar gets true
			// and Buscar is disabled. If the tab is locked, Travar gets true whatever the box
			// shows.
			UtilNota_Fiscal_Propria.Travar(this.myBloqueado || !this.checkEdit_Entrega_Diferente.Checked,
				this.textEdit_Identificacao, this.textEdit_Nome, this.textEdit_Endereco, this.textEdit_Numero, this.textEdit_Bairro
				, this.textEdit_Complemento, this.textEdit_CEP, this.textEdit_Cidade, this.comboBoxEdit_UF
				, this.textEdit_Documento, this.textEdit_Pais, this.textEdit_IE, this.textEdit_Telefone, this.textEdit_Email);
		}

		/// <summary>Atualiza o Objeto com o que está na tela.</summary>
		public void Atualizar_Objeto(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
		{
			// Writes into the object's existing Entrega_Gravado instance rather than a new one, so
			// both the invoice and its Entrega_Gravado must be non-null.
			clsNota_Fiscal_Propria_Entrega_Gravado objEntrega_Gravado = objNota_Fiscal_Propria.Entrega_Gravado;

			// All fields are copied even when the box is unchecked, so typed values survive in the
			// object with Existe false.
			objEntrega_Gravado.Existe          = this.checkEdit_Entrega_Diferente.Checked;
			objEntrega_Gravado.Identificacao   = this.textEdit_Identificacao.Text;
			objEntrega_Gravado.Nome            = this.textEdit_Nome.Text;
			objEntrega_Gravado.Logradouro      = this.textEdit_Endereco.Text;
			objEntrega_Gravado.Numero          = this.textEdit_Numero.Text;
			objEntrega_Gravado.Complemento     = this.textEdit_Complemento.Text;
			objEntrega_Gravado.Bairro          = this.textEdit_Bairro.Text;
			objEntrega_Gravado.CEP             = this.textEdit_CEP.Text;
			objEntrega_Gravado.Cidade          = this.textEdit_Cidade.Text;
			// With no UF selected, an empty string is stored and the combo item is never read.
			objEntrega_Gravado.UF              = this.comboBoxEdit_UF.SelectedIndex >= 0 ? this.comboBoxEdit_UF.CALTARIX_Pegar_Item().Chave : string.Empty;
			// Eh_Estrangeiro receives the UF assigned just above and the Pais on screen, so UF
			// must be set before this line. A foreign document is stored as typed. Any other
			// document text goes through Pegar_Alfanumericos.
			objEntrega_Gravado.Documento       = UtilNota_Fiscal_Propria.Eh_Estrangeiro(objEntrega_Gravado.UF, this.textEdit_Pais.Text) ? this.textEdit_Documento.Text : CALTARIX.Funcoes.Texto.Pegar_Alfanumericos(this.textEdit_Documento.Text);
			objEntrega_Gravado.Pais            = this.textEdit_Pais.Text;
			objEntrega_Gravado.IE              = this.textEdit_IE.Text;
			objEntrega_Gravado.Telefone        = this.textEdit_Telefone.Text;
			objEntrega_Gravado.Email           = this.textEdit_Email.Text;
		}

		/// <summary>Abre janela listando os endereços cadastrados do cliente e preenche os campos com o endereço escolhido.</summary>
		private void Buscar_Endereco()
		{
			// Without a delegate, or with an empty key, no query is made and the user is asked to
			// pick the customer first.
			string sDestinatario_Pkey = this.Pegar_Cliente_Pkey != null ? this.Pegar_Cliente_Pkey() : string.Empty;
			// The stored procedure is reached only with a non-empty key.
			if (sDestinatario_Pkey == string.Empty)
			{
				Util.Mensagem.Exibir_Informacao("A busca de endereços vale para destinatário cliente. Escolha o cliente primeiro.");
				return;
			}

			DataTable objDataTable_Enderecos;
			ConexaoSqlClient objConexaoSqlClient = new ConexaoSqlClient(Logon.String_Conexao);
			try
			{
				// The key is sent as the single Char parameter @cust_pkey, and only the first
				// result table is used.
				Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Geral_Entrega_Enderecos");
				objStored_Procedure.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, sDestinatario_Pkey, false);
				objConexaoSqlClient.Carregar_Stored_Procedure(objStored_Procedure);
				// The table is assigned only inside try, and the catch returns, so the variable is
				// always set after the finally block.
				objDataTable_Enderecos = objStored_Procedure.Retorno_DataSet.Tables[0];
			}
			catch (Exception ex)
			{
				// On failure the error is handled here and no picker opens. The finally block
				// still closes the connection.
				Erros.Processar_Erro(ex, null);
				return;
			}
			finally
			{
				if (objConexaoSqlClient.Estado_Conexao == ConnectionState.Open) objConexaoSqlClient.Fechar();
			}

			// The picker uses Chave as the value column and Descricao as the display column. The
			// procedure's result must contain these columns plus every column read in the loop
			// below.
			BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios objForm = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
			Dicionario objItem;
			// A cancelled picker, or one with no item chosen, leaves the fields untouched.
			if (!objForm.CALTARIX_Exibir_Janela_ComboBoxEdit("Buscar Endereço", "Escolha o endereço de entrega:", true, objDataTable_Enderecos, "Chave", "Descricao", out objItem, false)) return;
			if (objItem == null) return;

			// Rows are matched by the Chave text and the first match wins. Nome, IE, Telefone and
			// Email are not in this copy, so they keep whatever was already on screen.
			foreach (DataRow objRow in objDataTable_Enderecos.Rows)
			{
				// The match is done on text: the row's Chave value through ToString against the
				// chosen item's Chave.
				if (objRow["Chave"].ToString() != objItem.Chave) continue;

				// Each value is trimmed before display, so "Centro   " becomes "Centro".
				this.textEdit_Identificacao.Text = objRow["Identificacao"].ToString().Trim();
				this.textEdit_Endereco.Text      = objRow["Endereco"].ToString().Trim();
				this.textEdit_Numero.Text        = objRow["Numero"].ToString().Trim();
				this.textEdit_Complemento.Text   = objRow["Complemento"].ToString().Trim();
				this.textEdit_CEP.Text           = objRow["CEP"].ToString().Trim();
				this.textEdit_Bairro.Text        = objRow["Bairro"].ToString().Trim();
				this.textEdit_Cidade.Text        = objRow["Cidade"].ToString().Trim();
				this.textEdit_Pais.Text          = objRow["Pais"].ToString().Trim();
				// The document is shown as the row returns it, without Formatar_Documento.
				// Atualizar_Objeto still decides on save whether to strip it to alphanumerics.
				this.textEdit_Documento.Text     = objRow["Documento"].ToString().Trim();

				string sUF    = objRow["UF"].ToString().Trim();
				// The trimmed UF is passed as both arguments, so a UF missing from the combo can
				// still be shown.
				UtilNota_Fiscal_Propria.Posicionar_Ou_Incluir(this.comboBoxEdit_UF, sUF, sUF);
				// Stops after the first row with the chosen key, so any later row with the same
				// key is ignored.
				break;
			}
		}

		/// <summary>Popula os campos da tela a partir do Objeto. Chama Carregar_Listas() antes, para que o combo UF já esteja populado no Posicionar_Ou_Incluir.</summary>
		public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
		{
			// Reads the same Entrega_Gravado instance that Atualizar_Objeto writes, so it needs a
			// non-null invoice and a non-null Entrega_Gravado.
			clsNota_Fiscal_Propria_Entrega_Gravado objEntrega_Gravado = objNota_Fiscal_Propria.Entrega_Gravado;

			// The database is queried only until one UF load succeeds. Later calls return at once.
			this.Carregar_Listas();

			// Setting Checked raises CheckedChanged, which reruns Ajustar_Campos, so loading a
			// record also recomputes which fields are editable.
			this.checkEdit_Entrega_Diferente.Checked = objEntrega_Gravado.Existe;
			this.textEdit_Identificacao.Text         = objEntrega_Gravado.Identificacao;
			this.textEdit_Nome.Text                  = objEntrega_Gravado.Nome;
			this.textEdit_Endereco.Text              = objEntrega_Gravado.Logradouro;
			this.textEdit_Numero.Text                = objEntrega_Gravado.Numero;
			this.textEdit_Bairro.Text                = objEntrega_Gravado.Bairro;
			this.textEdit_Complemento.Text           = objEntrega_Gravado.Complemento;
			this.textEdit_CEP.Text                   = objEntrega_Gravado.CEP;
			this.textEdit_Cidade.Text                = objEntrega_Gravado.Cidade;
			// The saved UF is passed as both arguments, as Buscar_Endereco does, so a code that is
			// not in the list is still shown.
			UtilNota_Fiscal_Propria.Posicionar_Ou_Incluir(this.comboBoxEdit_UF, objEntrega_Gravado.UF, objEntrega_Gravado.UF);
			// The document is formatted from the saved UF and Pais rather than the screen values.
			// Atualizar_Objeto removes the domestic formatting again before saving it back.
			this.textEdit_Documento.Text             = UtilNota_Fiscal_Propria.Formatar_Documento(objEntrega_Gravado.Documento, UtilNota_Fiscal_Propria.Eh_Estrangeiro(objEntrega_Gravado.UF, objEntrega_Gravado.Pais));
			this.textEdit_Pais.Text                  = objEntrega_Gravado.Pais;
			this.textEdit_IE.Text                    = objEntrega_Gravado.IE;
			this.textEdit_Telefone.Text              = objEntrega_Gravado.Telefone;
			this.textEdit_Email.Text                 = objEntrega_Gravado.Email;
		}

		/// <summary>
		/// Disposes the designer container only when disposing is true. The base call handles the
		/// hosted controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null)) this.components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout on a 980 by 280 surface. Each editor starts with ReadOnly set and
		/// TabStop off, and Buscar starts disabled, so the control is locked before Bloquear is
		/// first called.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNota_Fiscal_Propria_Geral_Entrega));
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.checkEdit_Entrega_Diferente = new DevExpress.XtraEditors.CheckEdit();
			this.textEdit_Identificacao = new DevExpress.XtraEditors.TextEdit();
			this.simpleButton_Buscar = new DevExpress.XtraEditors.SimpleButton();
			this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Endereco = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Bairro = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Complemento = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_CEP = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Cidade = new DevExpress.XtraEditors.TextEdit();
			this.comboBoxEdit_UF = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Pais = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_IE = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Telefone = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Email = new DevExpress.XtraEditors.TextEdit();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Entrega_Diferente = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Identificacao = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Buscar = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Endereco = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Bairro = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Complemento = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_CEP = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Cidade = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_UF = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Pais = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_IE = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Telefone = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Email = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem_Sobra = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Entrega_Diferente.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Identificacao.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Endereco.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Bairro.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Complemento.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_CEP.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Cidade.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Pais.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_IE.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Email.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrega_Diferente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Identificacao)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Endereco)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bairro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Complemento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CEP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cidade)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pais)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Telefone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Email)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Sobra)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.checkEdit_Entrega_Diferente);
			this.layoutControl1.Controls.Add(this.textEdit_Identificacao);
			this.layoutControl1.Controls.Add(this.simpleButton_Buscar);
			this.layoutControl1.Controls.Add(this.textEdit_Nome);
			this.layoutControl1.Controls.Add(this.textEdit_Endereco);
			this.layoutControl1.Controls.Add(this.textEdit_Numero);
			this.layoutControl1.Controls.Add(this.textEdit_Bairro);
			this.layoutControl1.Controls.Add(this.textEdit_Complemento);
			this.layoutControl1.Controls.Add(this.textEdit_CEP);
			this.layoutControl1.Controls.Add(this.textEdit_Cidade);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_UF);
			this.layoutControl1.Controls.Add(this.textEdit_Documento);
			this.layoutControl1.Controls.Add(this.textEdit_Pais);
			this.layoutControl1.Controls.Add(this.textEdit_IE);
			this.layoutControl1.Controls.Add(this.textEdit_Telefone);
			this.layoutControl1.Controls.Add(this.textEdit_Email);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size(980, 280);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// checkEdit_Entrega_Diferente
			// 
			this.checkEdit_Entrega_Diferente.Location = new System.Drawing.Point(2, 2);
			this.checkEdit_Entrega_Diferente.Name = "checkEdit_Entrega_Diferente";
			this.checkEdit_Entrega_Diferente.Properties.Caption = "O local de entrega é diferente do endereço de faturamento do destinatário (será " +
    "identificado no XML da NF-e)";
			this.checkEdit_Entrega_Diferente.Properties.ReadOnly = true;
			this.checkEdit_Entrega_Diferente.Size = new System.Drawing.Size(976, 20);
			this.checkEdit_Entrega_Diferente.StyleController = this.layoutControl1;
			this.checkEdit_Entrega_Diferente.TabIndex = 4;
			this.checkEdit_Entrega_Diferente.TabStop = false;
			// 
			// textEdit_Identificacao
			// 
			this.textEdit_Identificacao.Location = new System.Drawing.Point(222, 26);
			this.textEdit_Identificacao.Name = "textEdit_Identificacao";
			this.textEdit_Identificacao.Properties.ReadOnly = true;
			this.textEdit_Identificacao.Size = new System.Drawing.Size(606, 20);
			this.textEdit_Identificacao.StyleController = this.layoutControl1;
			this.textEdit_Identificacao.TabIndex = 5;
			this.textEdit_Identificacao.TabStop = false;
			// 
			// simpleButton_Buscar
			// 
			this.simpleButton_Buscar.Enabled = false;
			this.simpleButton_Buscar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.simpleButton_Buscar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Buscar.ImageOptions.SvgImage")));
			this.simpleButton_Buscar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.simpleButton_Buscar.Location = new System.Drawing.Point(832, 26);
			this.simpleButton_Buscar.Name = "simpleButton_Buscar";
			this.simpleButton_Buscar.Size = new System.Drawing.Size(146, 22);
			this.simpleButton_Buscar.StyleController = this.layoutControl1;
			this.simpleButton_Buscar.TabIndex = 6;
			this.simpleButton_Buscar.Text = "Buscar Endereço";
			// 
			// textEdit_Nome
			// 
			this.textEdit_Nome.Location = new System.Drawing.Point(222, 52);
			this.textEdit_Nome.Name = "textEdit_Nome";
			this.textEdit_Nome.Properties.ReadOnly = true;
			this.textEdit_Nome.Size = new System.Drawing.Size(756, 20);
			this.textEdit_Nome.StyleController = this.layoutControl1;
			this.textEdit_Nome.TabIndex = 7;
			this.textEdit_Nome.TabStop = false;
			// 
			// textEdit_Endereco
			// 
			this.textEdit_Endereco.Location = new System.Drawing.Point(62, 76);
			this.textEdit_Endereco.Name = "textEdit_Endereco";
			this.textEdit_Endereco.Properties.ReadOnly = true;
			this.textEdit_Endereco.Size = new System.Drawing.Size(642, 20);
			this.textEdit_Endereco.StyleController = this.layoutControl1;
			this.textEdit_Endereco.TabIndex = 8;
			this.textEdit_Endereco.TabStop = false;
			// 
			// textEdit_Numero
			// 
			this.textEdit_Numero.Location = new System.Drawing.Point(729, 76);
			this.textEdit_Numero.Name = "textEdit_Numero";
			this.textEdit_Numero.Properties.ReadOnly = true;
			this.textEdit_Numero.Size = new System.Drawing.Size(249, 20);
			this.textEdit_Numero.StyleController = this.layoutControl1;
			this.textEdit_Numero.TabIndex = 9;
			this.textEdit_Numero.TabStop = false;
			// 
			// textEdit_Bairro
			// 
			this.textEdit_Bairro.Location = new System.Drawing.Point(62, 100);
			this.textEdit_Bairro.Name = "textEdit_Bairro";
			this.textEdit_Bairro.Properties.ReadOnly = true;
			this.textEdit_Bairro.Size = new System.Drawing.Size(316, 20);
			this.textEdit_Bairro.StyleController = this.layoutControl1;
			this.textEdit_Bairro.TabIndex = 10;
			this.textEdit_Bairro.TabStop = false;
			// 
			// textEdit_Complemento
			// 
			this.textEdit_Complemento.Location = new System.Drawing.Point(456, 100);
			this.textEdit_Complemento.Name = "textEdit_Complemento";
			this.textEdit_Complemento.Properties.ReadOnly = true;
			this.textEdit_Complemento.Size = new System.Drawing.Size(248, 20);
			this.textEdit_Complemento.StyleController = this.layoutControl1;
			this.textEdit_Complemento.TabIndex = 11;
			this.textEdit_Complemento.TabStop = false;
			// 
			// textEdit_CEP
			// 
			this.textEdit_CEP.Location = new System.Drawing.Point(736, 100);
			this.textEdit_CEP.Name = "textEdit_CEP";
			this.textEdit_CEP.Properties.ReadOnly = true;
			this.textEdit_CEP.Size = new System.Drawing.Size(242, 20);
			this.textEdit_CEP.StyleController = this.layoutControl1;
			this.textEdit_CEP.TabIndex = 12;
			this.textEdit_CEP.TabStop = false;
			// 
			// textEdit_Cidade
			// 
			this.textEdit_Cidade.Location = new System.Drawing.Point(62, 124);
			this.textEdit_Cidade.Name = "textEdit_Cidade";
			this.textEdit_Cidade.Properties.ReadOnly = true;
			this.textEdit_Cidade.Size = new System.Drawing.Size(368, 20);
			this.textEdit_Cidade.StyleController = this.layoutControl1;
			this.textEdit_Cidade.TabIndex = 13;
			this.textEdit_Cidade.TabStop = false;
			// 
			// comboBoxEdit_UF
			// 
			this.comboBoxEdit_UF.Location = new System.Drawing.Point(456, 124);
			this.comboBoxEdit_UF.Name = "comboBoxEdit_UF";
			this.comboBoxEdit_UF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_UF.Properties.ReadOnly = true;
			this.comboBoxEdit_UF.Size = new System.Drawing.Size(248, 20);
			this.comboBoxEdit_UF.StyleController = this.layoutControl1;
			this.comboBoxEdit_UF.TabIndex = 14;
			this.comboBoxEdit_UF.TabStop = false;
			// 
			// textEdit_Documento
			// 
			this.textEdit_Documento.Location = new System.Drawing.Point(861, 124);
			this.textEdit_Documento.Name = "textEdit_Documento";
			this.textEdit_Documento.Properties.ReadOnly = true;
			this.textEdit_Documento.Size = new System.Drawing.Size(117, 20);
			this.textEdit_Documento.StyleController = this.layoutControl1;
			this.textEdit_Documento.TabIndex = 15;
			this.textEdit_Documento.TabStop = false;
			// 
			// textEdit_Pais
			// 
			this.textEdit_Pais.Location = new System.Drawing.Point(62, 148);
			this.textEdit_Pais.Name = "textEdit_Pais";
			this.textEdit_Pais.Properties.ReadOnly = true;
			this.textEdit_Pais.Size = new System.Drawing.Size(368, 20);
			this.textEdit_Pais.StyleController = this.layoutControl1;
			this.textEdit_Pais.TabIndex = 16;
			this.textEdit_Pais.TabStop = false;
			// 
			// textEdit_IE
			// 
			this.textEdit_IE.Location = new System.Drawing.Point(453, 148);
			this.textEdit_IE.Name = "textEdit_IE";
			this.textEdit_IE.Properties.ReadOnly = true;
			this.textEdit_IE.Size = new System.Drawing.Size(525, 20);
			this.textEdit_IE.StyleController = this.layoutControl1;
			this.textEdit_IE.TabIndex = 17;
			this.textEdit_IE.TabStop = false;
			// 
			// textEdit_Telefone
			// 
			this.textEdit_Telefone.Location = new System.Drawing.Point(62, 172);
			this.textEdit_Telefone.Name = "textEdit_Telefone";
			this.textEdit_Telefone.Properties.ReadOnly = true;
			this.textEdit_Telefone.Size = new System.Drawing.Size(368, 20);
			this.textEdit_Telefone.StyleController = this.layoutControl1;
			this.textEdit_Telefone.TabIndex = 18;
			this.textEdit_Telefone.TabStop = false;
			// 
			// textEdit_Email
			// 
			this.textEdit_Email.Location = new System.Drawing.Point(471, 172);
			this.textEdit_Email.Name = "textEdit_Email";
			this.textEdit_Email.Properties.ReadOnly = true;
			this.textEdit_Email.Size = new System.Drawing.Size(507, 20);
			this.textEdit_Email.StyleController = this.layoutControl1;
			this.textEdit_Email.TabIndex = 19;
			this.textEdit_Email.TabStop = false;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Entrega_Diferente,
            this.layoutControlItem_Identificacao,
            this.layoutControlItem_Buscar,
            this.layoutControlItem_Nome,
            this.layoutControlItem_Endereco,
            this.layoutControlItem_Numero,
            this.layoutControlItem_Bairro,
            this.layoutControlItem_Complemento,
            this.layoutControlItem_CEP,
            this.layoutControlItem_Cidade,
            this.layoutControlItem_UF,
            this.layoutControlItem_Documento,
            this.layoutControlItem_Pais,
            this.layoutControlItem_IE,
            this.layoutControlItem_Telefone,
            this.layoutControlItem_Email,
            this.emptySpaceItem_Sobra});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(980, 280);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem_Entrega_Diferente
			// 
			this.layoutControlItem_Entrega_Diferente.Control = this.checkEdit_Entrega_Diferente;
			this.layoutControlItem_Entrega_Diferente.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Entrega_Diferente.Name = "layoutControlItem_Entrega_Diferente";
			this.layoutControlItem_Entrega_Diferente.Size = new System.Drawing.Size(980, 24);
			this.layoutControlItem_Entrega_Diferente.TextVisible = false;
			// 
			// layoutControlItem_Identificacao
			// 
			this.layoutControlItem_Identificacao.Control = this.textEdit_Identificacao;
			this.layoutControlItem_Identificacao.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItem_Identificacao.Name = "layoutControlItem_Identificacao";
			this.layoutControlItem_Identificacao.Size = new System.Drawing.Size(830, 26);
			this.layoutControlItem_Identificacao.Text = "Nome do Local / Identificação do Endereço:";
			this.layoutControlItem_Identificacao.TextSize = new System.Drawing.Size(208, 13);
			// 
			// layoutControlItem_Buscar
			// 
			this.layoutControlItem_Buscar.Control = this.simpleButton_Buscar;
			this.layoutControlItem_Buscar.Location = new System.Drawing.Point(830, 24);
			this.layoutControlItem_Buscar.MaxSize = new System.Drawing.Size(150, 26);
			this.layoutControlItem_Buscar.MinSize = new System.Drawing.Size(150, 26);
			this.layoutControlItem_Buscar.Name = "layoutControlItem_Buscar";
			this.layoutControlItem_Buscar.Size = new System.Drawing.Size(150, 26);
			this.layoutControlItem_Buscar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_Buscar.TextVisible = false;
			// 
			// layoutControlItem_Nome
			// 
			this.layoutControlItem_Nome.Control = this.textEdit_Nome;
			this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 50);
			this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
			this.layoutControlItem_Nome.Size = new System.Drawing.Size(980, 24);
			this.layoutControlItem_Nome.Text = "Razão Social ou Nome do Recebedor:";
			this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(208, 13);
			// 
			// layoutControlItem_Endereco
			// 
			this.layoutControlItem_Endereco.Control = this.textEdit_Endereco;
			this.layoutControlItem_Endereco.Location = new System.Drawing.Point(0, 74);
			this.layoutControlItem_Endereco.Name = "layoutControlItem_Endereco";
			this.layoutControlItem_Endereco.Size = new System.Drawing.Size(706, 24);
			this.layoutControlItem_Endereco.Text = "Endereço:";
			this.layoutControlItem_Endereco.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem_Endereco.TextSize = new System.Drawing.Size(55, 20);
			this.layoutControlItem_Endereco.TextToControlDistance = 5;
			// 
			// layoutControlItem_Numero
			// 
			this.layoutControlItem_Numero.Control = this.textEdit_Numero;
			this.layoutControlItem_Numero.Location = new System.Drawing.Point(706, 74);
			this.layoutControlItem_Numero.Name = "layoutControlItem_Numero";
			this.layoutControlItem_Numero.Size = new System.Drawing.Size(274, 24);
			this.layoutControlItem_Numero.Text = "Nº:";
			this.layoutControlItem_Numero.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Numero.TextSize = new System.Drawing.Size(16, 13);
			this.layoutControlItem_Numero.TextToControlDistance = 5;
			// 
			// layoutControlItem_Bairro
			// 
			this.layoutControlItem_Bairro.Control = this.textEdit_Bairro;
			this.layoutControlItem_Bairro.Location = new System.Drawing.Point(0, 98);
			this.layoutControlItem_Bairro.Name = "layoutControlItem_Bairro";
			this.layoutControlItem_Bairro.Size = new System.Drawing.Size(380, 24);
			this.layoutControlItem_Bairro.Text = "Bairro:";
			this.layoutControlItem_Bairro.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem_Bairro.TextSize = new System.Drawing.Size(55, 20);
			this.layoutControlItem_Bairro.TextToControlDistance = 5;
			// 
			// layoutControlItem_Complemento
			// 
			this.layoutControlItem_Complemento.Control = this.textEdit_Complemento;
			this.layoutControlItem_Complemento.Location = new System.Drawing.Point(380, 98);
			this.layoutControlItem_Complemento.Name = "layoutControlItem_Complemento";
			this.layoutControlItem_Complemento.Size = new System.Drawing.Size(326, 24);
			this.layoutControlItem_Complemento.Text = "Complemento:";
			this.layoutControlItem_Complemento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Complemento.TextSize = new System.Drawing.Size(69, 13);
			this.layoutControlItem_Complemento.TextToControlDistance = 5;
			// 
			// layoutControlItem_CEP
			// 
			this.layoutControlItem_CEP.Control = this.textEdit_CEP;
			this.layoutControlItem_CEP.Location = new System.Drawing.Point(706, 98);
			this.layoutControlItem_CEP.Name = "layoutControlItem_CEP";
			this.layoutControlItem_CEP.Size = new System.Drawing.Size(274, 24);
			this.layoutControlItem_CEP.Text = "CEP:";
			this.layoutControlItem_CEP.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_CEP.TextSize = new System.Drawing.Size(23, 13);
			this.layoutControlItem_CEP.TextToControlDistance = 5;
			// 
			// layoutControlItem_Cidade
			// 
			this.layoutControlItem_Cidade.Control = this.textEdit_Cidade;
			this.layoutControlItem_Cidade.Location = new System.Drawing.Point(0, 122);
			this.layoutControlItem_Cidade.Name = "layoutControlItem_Cidade";
			this.layoutControlItem_Cidade.Size = new System.Drawing.Size(432, 24);
			this.layoutControlItem_Cidade.Text = "Cidade:";
			this.layoutControlItem_Cidade.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem_Cidade.TextSize = new System.Drawing.Size(55, 20);
			this.layoutControlItem_Cidade.TextToControlDistance = 5;
			// 
			// layoutControlItem_UF
			// 
			this.layoutControlItem_UF.Control = this.comboBoxEdit_UF;
			this.layoutControlItem_UF.Location = new System.Drawing.Point(432, 122);
			this.layoutControlItem_UF.Name = "layoutControlItem_UF";
			this.layoutControlItem_UF.Size = new System.Drawing.Size(274, 24);
			this.layoutControlItem_UF.Text = "UF:";
			this.layoutControlItem_UF.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_UF.TextSize = new System.Drawing.Size(17, 13);
			this.layoutControlItem_UF.TextToControlDistance = 5;
			// 
			// layoutControlItem_Documento
			// 
			this.layoutControlItem_Documento.Control = this.textEdit_Documento;
			this.layoutControlItem_Documento.Location = new System.Drawing.Point(706, 122);
			this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
			this.layoutControlItem_Documento.Size = new System.Drawing.Size(274, 24);
			this.layoutControlItem_Documento.Text = "CNPJ / CPF / Doc. Estrangeiro:";
			this.layoutControlItem_Documento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Documento.TextSize = new System.Drawing.Size(148, 13);
			this.layoutControlItem_Documento.TextToControlDistance = 5;
			// 
			// layoutControlItem_Pais
			// 
			this.layoutControlItem_Pais.Control = this.textEdit_Pais;
			this.layoutControlItem_Pais.Location = new System.Drawing.Point(0, 146);
			this.layoutControlItem_Pais.Name = "layoutControlItem_Pais";
			this.layoutControlItem_Pais.Size = new System.Drawing.Size(432, 24);
			this.layoutControlItem_Pais.Text = "País:";
			this.layoutControlItem_Pais.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem_Pais.TextSize = new System.Drawing.Size(55, 20);
			this.layoutControlItem_Pais.TextToControlDistance = 5;
			// 
			// layoutControlItem_IE
			// 
			this.layoutControlItem_IE.Control = this.textEdit_IE;
			this.layoutControlItem_IE.Location = new System.Drawing.Point(432, 146);
			this.layoutControlItem_IE.Name = "layoutControlItem_IE";
			this.layoutControlItem_IE.Size = new System.Drawing.Size(548, 24);
			this.layoutControlItem_IE.Text = "IE:";
			this.layoutControlItem_IE.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_IE.TextSize = new System.Drawing.Size(14, 13);
			this.layoutControlItem_IE.TextToControlDistance = 5;
			// 
			// layoutControlItem_Telefone
			// 
			this.layoutControlItem_Telefone.Control = this.textEdit_Telefone;
			this.layoutControlItem_Telefone.Location = new System.Drawing.Point(0, 170);
			this.layoutControlItem_Telefone.Name = "layoutControlItem_Telefone";
			this.layoutControlItem_Telefone.Size = new System.Drawing.Size(432, 24);
			this.layoutControlItem_Telefone.Text = "Telefone:";
			this.layoutControlItem_Telefone.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem_Telefone.TextSize = new System.Drawing.Size(55, 20);
			this.layoutControlItem_Telefone.TextToControlDistance = 5;
			// 
			// layoutControlItem_Email
			// 
			this.layoutControlItem_Email.Control = this.textEdit_Email;
			this.layoutControlItem_Email.Location = new System.Drawing.Point(432, 170);
			this.layoutControlItem_Email.Name = "layoutControlItem_Email";
			this.layoutControlItem_Email.Size = new System.Drawing.Size(548, 24);
			this.layoutControlItem_Email.Text = "E-mail:";
			this.layoutControlItem_Email.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Email.TextSize = new System.Drawing.Size(32, 13);
			this.layoutControlItem_Email.TextToControlDistance = 5;
			// 
			// emptySpaceItem_Sobra
			// 
			this.emptySpaceItem_Sobra.Location = new System.Drawing.Point(0, 194);
			this.emptySpaceItem_Sobra.Name = "emptySpaceItem_Sobra";
			this.emptySpaceItem_Sobra.Size = new System.Drawing.Size(980, 86);
			// 
			// uscNota_Fiscal_Propria_Geral_Entrega
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Name = "uscNota_Fiscal_Propria_Geral_Entrega";
			this.Size = new System.Drawing.Size(980, 280);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Entrega_Diferente.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Identificacao.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Endereco.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Bairro.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Complemento.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_CEP.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Cidade.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Pais.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_IE.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Email.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrega_Diferente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Identificacao)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Endereco)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bairro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Complemento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CEP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cidade)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pais)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Telefone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Email)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Sobra)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
