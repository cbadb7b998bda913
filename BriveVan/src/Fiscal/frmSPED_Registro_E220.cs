/*
 * Edits a single SPED_Registro_E220 row: a reference date, an adjustment code looked up in
 * SPED_Ajuste_Apuracao_ICMS, a complementary description and a decimal value. The caller sets ID
 * before the form is shown. Load wires the handlers and sets defaults, and Shown fills the fields
 * from a stored procedure when ID is not blank. Save validates the fields, then inserts or updates
 * the row and closes with OK, while the ribbon close button closes with Cancel. Each database step
 * opens its own connection and closes it when done.
 */
using CALTARIX;
using CALTARIX.Winforms.Componentes;
using BriveVan.Properties;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Fiscal
{
	public class frmSPED_Registro_E220 : RibbonForm
	{
		private IContainer components = null;
		private RibbonControl ribbon_Principal;
		private RibbonPage ribbonPage_Principal;
		private RibbonPageGroup ribbonPageGroup1;
		private RibbonStatusBar ribbonStatusBar;
		private BarButtonItem barButtonItem_Salvar;
		private PanelControl panelControl1;
		private DateEdit dateEdit_Data_Referencia;
		private LabelControl labelControl1;
		private CALTARIXPersistencia_Simples evranoPesistencia_Simples_Ajuste;
		private LabelControl labelControl2;
		private CALTARIXBuscaSimples evranoBuscaSimples_Ajuste;
		private TextEdit textEdit_Descricao_Complementar;
		private LabelControl labelControl3;
		private CALTARIXTextEditNumero evranoTextEditNumero_Valor;
		private LabelControl labelControl4;
		private EVRANOCadastro evranoCadastro_Validacao;

		/// <summary>
		/// Key of the row being edited. An empty value means a new row. Shown reads it, so it must
		/// be set before the form appears, and it must hold an integer for both the load and the
		/// save.
		/// </summary>
		private string myID = string.Empty;

		/// <summary>
		/// The setter stores the text as given; nothing checks it until Shown or Save uses it.
		/// </summary>
		public string ID
		{
			get
			{
				return myID;
			}
			set
			{
				myID = value;
			}
		}

		/// <summary>
		/// Only builds the controls; the event handlers are attached later, in Load.
		/// </summary>
		public frmSPED_Registro_E220()
		{
			InitializeComponent();
		}

		private void frmSPED_Registro_E220_Load(object sender, EventArgs e)
		{
			// Handlers are attached on Load so they are wired once, before the form is shown.
			barButtonItem_Salvar.ItemClick += barButtonItem_Salvar_ItemClick;
			evranoPesistencia_Simples_Ajuste.Procurar += evranoPesistencia_Simples_Ajuste_Procurar;
			Shown += frmSPED_Registro_E220_Shown;
			evranoCadastro_Validacao.ValidandoCampo += evranoCadastro_Validacao_ValidandoCampo;
			// Runs after the handlers are attached, and adds the close button, the defaults, the
			// search columns and the validator binding.
			Inicializar_Componentes();
		}

		private void evranoCadastro_Validacao_ValidandoCampo(object sender, EVRANOCadastro_ValidandoCampoEventArgs e)
		{
			// Places error icons at the middle right of each validated field.
			e.Posicao_Icone_Erro = ErrorIconAlignment.MiddleRight;
		}

		private void frmSPED_Registro_E220_Shown(object sender, EventArgs e)
		{
			// Loading waits for Shown so the form is fully initialized and visible; with no ID the
			// fields keep the defaults set in Inicializar_Componentes.
			if (!string.IsNullOrWhiteSpace(myID))
				_Carregar();
		}

		/// <summary>
		/// Turns a code into a description using the saaic_id and saaic_descricao columns. On F3
		/// the code comes from the search window; on ENTER it comes from the text typed in the
		/// field.
		/// </summary>
		private void evranoPesistencia_Simples_Ajuste_Procurar(object sender, CALTARIXPesistencia_Simples_ProcurarEventArgs e)
		{
			ConexaoSqlClient con = new ConexaoSqlClient(Util.Logon.String_Conexao);
			string chave = string.Empty;
			string descricao = string.Empty;

			// A request from any other origin skips both branches and only closes the connection.
			if (e.Origem_Solicitacao == CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
			{
				if (evranoBuscaSimples_Ajuste.Buscar(con))
				{
					// Only the first located key is used, even if the search returns several.
					chave = evranoBuscaSimples_Ajuste.CALTARIX_Chaves_Localizadas[0];
					descricao = con.Pegar_Campo("saaic_descricao", "SPED_Ajuste_Apuracao_ICMS", "saaic_id", chave).ToString();
					// The key is accepted only when the code table gives a non-blank description;
					// otherwise the event arguments are left unchanged.
					if (!string.IsNullOrWhiteSpace(descricao))
					{
						e.Chave_Primaria = chave;
						e.Codigo = chave;
						e.Descricao = descricao;
					}
				}
			}
			else if (e.Origem_Solicitacao == CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
			{
				// Same lookup as the search window, but with the code the user typed when the
				// field loses focus.
				chave = e.Codigo;
				descricao = con.Pegar_Campo("saaic_descricao", "SPED_Ajuste_Apuracao_ICMS", "saaic_id", chave).ToString();
				if (!string.IsNullOrWhiteSpace(descricao))
				{
					e.Chave_Primaria = chave;
					e.Codigo = chave;
					e.Descricao = descricao;
				}
			}
			con.Fechar();
		}

		private void barButtonItem_Salvar_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Passing true runs the validation and only a valid form is saved; the OK result lets
			// the caller know a row was written.
			if (evranoCadastro_Validacao.Executar_Validar_Cadastro(true))
			{
				// SQLEdit collects the target and the field values, and CreateSQL turns them into
				// one statement in sql.SQL. For example, ID "15" yields an update with WHERE
				// se220_id = 15, while an empty ID yields an insert.
				SQLEdit sql = new SQLEdit();
				// An empty or whitespace ID means a new row; otherwise the existing row is edited,
				// and int.Parse throws if ID is not an integer.
				if (!string.IsNullOrWhiteSpace(myID))
					sql.Edit("SPED_Registro_E220", $"WHERE se220_id = {int.Parse(myID)}", SQLEdit.eType.Edit);
				else
					sql.AddNew("SPED_Registro_E220", SQLEdit.eType.Edit);

				sql.Fd("se220_data_referencia", dateEdit_Data_Referencia.DateTime, SQLEdit.eSQLEdit_DataType.DateTime);
				// Stores the adjustment's primary key, which Procurar or Carregar set, rather than
				// the text shown in the code box.
				sql.Fd("se220_saaic_id", evranoPesistencia_Simples_Ajuste.CALTARIX_Chave_Primaria, SQLEdit.eSQLEdit_DataType.Text);
				sql.Fd("se220_descricao_complementar", textEdit_Descricao_Complementar.Text.Trim(), SQLEdit.eSQLEdit_DataType.Text);
				sql.Fd("se220_valor", evranoTextEditNumero_Valor.Valor, SQLEdit.eSQLEdit_DataType.Decimal);
				sql.CreateSQL();
				ConexaoSqlClient con = new ConexaoSqlClient(Util.Logon.String_Conexao);
				con.Executar_Sql(sql.SQL);
				con.Fechar();
				con = null;
				// The result is set before Close so the caller reads OK once the dialog returns.
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void Inicializar_Componentes()
		{
			ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
			ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
			// The close button returns Cancel, so the caller can tell it apart from a save.
			CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_Principal.Pages[0]).ItemClick += frmSPED_Registro_E220_ItemClick;
			// Index 4 selects an image from the 16 and 32 pixel collections assigned just above.
			barButtonItem_Salvar.ImageIndex = 4;
			barButtonItem_Salvar.LargeImageIndex = 4;

			// New rows start at the current date and time, which is later saved as a DateTime.
			dateEdit_Data_Referencia.DateTime = DateTime.Now;
			// Turns off the automatic tab that the designer enables for this field.
			evranoPesistencia_Simples_Ajuste.CALTARIX_Auto_Tab = false;

			// These columns are the key and description that the search window shows, the same
			// columns Procurar reads afterwards.
			evranoBuscaSimples_Ajuste.Adicionar_Coluna("saaic_id", "Código");
			evranoBuscaSimples_Ajuste.Adicionar_Coluna("saaic_descricao", "Descrição");

			evranoCadastro_Validacao.Setar_Form_Controlado(this);
			// Called with false after the form is bound to the validator, so the checks are set up
			// before any save.
			evranoCadastro_Validacao.Executar_Validar_Cadastro(false);
		}

		/// <summary>
		/// Called only from Shown when ID is not blank. It passes myID as the integer parameter and
		/// reads only the first row of the procedure's first result table.
		/// </summary>
		private void _Carregar()
		{
			ConexaoSqlClient con = new ConexaoSqlClient(Util.Logon.String_Conexao);
			Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_frmSPED_Registro_E220_Carregar");
			sp.Adicionar_Parametro("@se220_id", SqlDbType.Int, myID);
			con.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			// When the procedure returns no row, the fields keep their defaults and a later save
			// still edits the row with this ID.
			if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				dateEdit_Data_Referencia.DateTime = Convert.ToDateTime(sp.Retorno_DataSet.Tables[0].Rows[0]["se220_data_referencia"]);
				// The adjustment key is passed as both code and primary key, matching how the
				// lookup handler fills both with the same value.
				evranoPesistencia_Simples_Ajuste.Carregar(sp.Retorno_DataSet.Tables[0].Rows[0]["se220_saaic_id"].ToString(), sp.Retorno_DataSet.Tables[0].Rows[0]["saaic_descricao"].ToString(), sp.Retorno_DataSet.Tables[0].Rows[0]["se220_saaic_id"].ToString());
				textEdit_Descricao_Complementar.Text = sp.Retorno_DataSet.Tables[0].Rows[0]["se220_descricao_complementar"].ToString();
				evranoTextEditNumero_Valor.Valor = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["se220_valor"]);
			}

			con.Fechar();
			con = null;
		}
		/// <summary>
		/// Handler for the ribbon close button added in Inicializar_Componentes.
		/// </summary>
		private void frmSPED_Registro_E220_ItemClick(object sender, ItemClickEventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// The components container owns the search and validation components, which were built
		/// with it in InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the ribbon, the panel with the four input fields, and the search and validation
		/// components. The search component is bound to SPED_Ajuste_Apuracao_ICMS keyed by
		/// saaic_id. ControlBox is off, so the window has no title-bar close box, and the ribbon
		/// button is what supplies the Cancel result.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ribbon_Principal = new RibbonControl();
			barButtonItem_Salvar = new BarButtonItem();
			ribbonPage_Principal = new RibbonPage();
			ribbonPageGroup1 = new RibbonPageGroup();
			ribbonStatusBar = new RibbonStatusBar();
			panelControl1 = new PanelControl();
			evranoTextEditNumero_Valor = new CALTARIXTextEditNumero();
			textEdit_Descricao_Complementar = new TextEdit();
			evranoPesistencia_Simples_Ajuste = new CALTARIXPersistencia_Simples();
			dateEdit_Data_Referencia = new DateEdit();
			labelControl2 = new LabelControl();
			labelControl4 = new LabelControl();
			labelControl3 = new LabelControl();
			labelControl1 = new LabelControl();
			evranoBuscaSimples_Ajuste = new CALTARIXBuscaSimples(components);
			evranoCadastro_Validacao = new EVRANOCadastro(components);
			((ISupportInitialize)ribbon_Principal).BeginInit();
			((ISupportInitialize)panelControl1).BeginInit();
			panelControl1.SuspendLayout();
			((ISupportInitialize)textEdit_Descricao_Complementar.Properties).BeginInit();
			((ISupportInitialize)dateEdit_Data_Referencia.Properties.CalendarTimeProperties).BeginInit();
			((ISupportInitialize)dateEdit_Data_Referencia.Properties).BeginInit();
			SuspendLayout();
			//
			// ribbon_Principal
			//
			ribbon_Principal.ApplicationIcon = Resources.Atmos_1_24x24;
			ribbon_Principal.ExpandCollapseItem.Id = 0;
			ribbon_Principal.Items.AddRange(new BarItem[] { ribbon_Principal.ExpandCollapseItem, barButtonItem_Salvar });
			ribbon_Principal.Location = new Point(0, 0);
			ribbon_Principal.MaxItemId = 2;
			ribbon_Principal.Name = "ribbon_Principal";
			ribbon_Principal.Pages.AddRange(new RibbonPage[] { ribbonPage_Principal });
			ribbon_Principal.Size = new Size(865, 143);
			ribbon_Principal.StatusBar = ribbonStatusBar;
			//
			// barButtonItem_Salvar
			//
			barButtonItem_Salvar.Caption = "Salvar";
			barButtonItem_Salvar.Id = 1;
			barButtonItem_Salvar.Name = "barButtonItem_Salvar";
			//
			// ribbonPage_Principal
			//
			ribbonPage_Principal.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup1 });
			ribbonPage_Principal.Name = "ribbonPage_Principal";
			ribbonPage_Principal.Text = "Principal";
			//
			// ribbonPageGroup1
			//
			ribbonPageGroup1.AllowTextClipping = false;
			ribbonPageGroup1.ItemLinks.Add(barButtonItem_Salvar);
			ribbonPageGroup1.Name = "ribbonPageGroup1";
			ribbonPageGroup1.Text = "Principal";
			//
			// ribbonStatusBar
			//
			ribbonStatusBar.Location = new Point(0, 278);
			ribbonStatusBar.Name = "ribbonStatusBar";
			ribbonStatusBar.Ribbon = ribbon_Principal;
			ribbonStatusBar.Size = new Size(865, 31);
			//
			// panelControl1
			//
			panelControl1.Controls.Add(evranoTextEditNumero_Valor);
			panelControl1.Controls.Add(textEdit_Descricao_Complementar);
			panelControl1.Controls.Add(evranoPesistencia_Simples_Ajuste);
			panelControl1.Controls.Add(dateEdit_Data_Referencia);
			panelControl1.Controls.Add(labelControl2);
			panelControl1.Controls.Add(labelControl4);
			panelControl1.Controls.Add(labelControl3);
			panelControl1.Controls.Add(labelControl1);
			panelControl1.Dock = DockStyle.Fill;
			panelControl1.Location = new Point(0, 143);
			panelControl1.Name = "panelControl1";
			panelControl1.Size = new Size(865, 135);
			panelControl1.TabIndex = 2;
			//
			// evranoTextEditNumero_Valor
			//
			evranoTextEditNumero_Valor.Location = new Point(136, 98);
			evranoTextEditNumero_Valor.Margin = new Padding(2, 2, 2, 2);
			evranoTextEditNumero_Valor.Mascara = "#,###,###,##0.00";
			evranoTextEditNumero_Valor.Name = "evranoTextEditNumero_Valor";
			evranoTextEditNumero_Valor.ReadOnly = false;
			evranoTextEditNumero_Valor.Size = new Size(126, 20);
			evranoTextEditNumero_Valor.TabIndex = 4;
			evranoTextEditNumero_Valor.Tag = "#V#";
			evranoTextEditNumero_Valor.Valor = decimal.Zero;
			//
			// textEdit_Descricao_Complementar
			//
			textEdit_Descricao_Complementar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			textEdit_Descricao_Complementar.Location = new Point(136, 73);
			textEdit_Descricao_Complementar.MenuManager = ribbon_Principal;
			textEdit_Descricao_Complementar.Name = "textEdit_Descricao_Complementar";
			textEdit_Descricao_Complementar.Size = new Size(717, 20);
			textEdit_Descricao_Complementar.TabIndex = 3;
			textEdit_Descricao_Complementar.Tag = "";
			//
			// evranoPesistencia_Simples_Ajuste
			//
			evranoPesistencia_Simples_Ajuste.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			evranoPesistencia_Simples_Ajuste.CALTARIX_Auto_Tab = true;
			evranoPesistencia_Simples_Ajuste.CALTARIX_Chave_Primaria = "";
			evranoPesistencia_Simples_Ajuste.CALTARIX_Codigo = "";
			evranoPesistencia_Simples_Ajuste.CALTARIX_Codigo_MaxLength = 0;
			evranoPesistencia_Simples_Ajuste.CALTARIX_Codigo_Size = 8;
			evranoPesistencia_Simples_Ajuste.CALTARIX_Completar_Zeros = true;
			evranoPesistencia_Simples_Ajuste.CALTARIX_Descricao = "";
			evranoPesistencia_Simples_Ajuste.Location = new Point(136, 47);
			evranoPesistencia_Simples_Ajuste.Name = "evranoPesistencia_Simples_Ajuste";
			evranoPesistencia_Simples_Ajuste.CALTARIX_ReadOnly = false;
			evranoPesistencia_Simples_Ajuste.Size = new Size(717, 20);
			evranoPesistencia_Simples_Ajuste.TabIndex = 2;
			evranoPesistencia_Simples_Ajuste.Tag = "#V#";
			//
			// dateEdit_Data_Referencia
			//
			dateEdit_Data_Referencia.EditValue = null;
			dateEdit_Data_Referencia.Location = new Point(136, 21);
			dateEdit_Data_Referencia.MenuManager = ribbon_Principal;
			dateEdit_Data_Referencia.Name = "dateEdit_Data_Referencia";
			dateEdit_Data_Referencia.Properties.AllowNullInput = DefaultBoolean.False;
			dateEdit_Data_Referencia.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			dateEdit_Data_Referencia.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			dateEdit_Data_Referencia.Size = new Size(99, 20);
			dateEdit_Data_Referencia.TabIndex = 1;
			dateEdit_Data_Referencia.Tag = "#V#";
			//
			// labelControl2
			//
			labelControl2.Location = new Point(12, 54);
			labelControl2.Name = "labelControl2";
			labelControl2.Size = new Size(86, 13);
			labelControl2.TabIndex = 0;
			labelControl2.Text = "Código do Ajuste:";
			//
			// labelControl4
			//
			labelControl4.Location = new Point(13, 102);
			labelControl4.Name = "labelControl4";
			labelControl4.Size = new Size(28, 13);
			labelControl4.TabIndex = 0;
			labelControl4.Text = "Valor:";
			//
			// labelControl3
			//
			labelControl3.Location = new Point(12, 76);
			labelControl3.Name = "labelControl3";
			labelControl3.Size = new Size(118, 13);
			labelControl3.TabIndex = 0;
			labelControl3.Text = "Descrição Complementar";
			//
			// labelControl1
			//
			labelControl1.Location = new Point(12, 24);
			labelControl1.Name = "labelControl1";
			labelControl1.Size = new Size(97, 13);
			labelControl1.TabIndex = 0;
			labelControl1.Text = "Data de Referência:";
			//
			// evranoBuscaSimples_Ajuste
			//
			evranoBuscaSimples_Ajuste.CALTARIX_Campo_Chave = "saaic_id";
			evranoBuscaSimples_Ajuste.CALTARIX_Campo_Filtrado = "saaic_descricao";
			evranoBuscaSimples_Ajuste.CALTARIX_Campo_Ordenacao = "saaic_id";
			evranoBuscaSimples_Ajuste.CALTARIX_Complemento_WHERE = "";
			evranoBuscaSimples_Ajuste.CALTARIX_Tabela = "SPED_Ajuste_Apuracao_ICMS";
			evranoBuscaSimples_Ajuste.CALTARIX_Tipo_BestFit = default(CALTARIX.Winforms.Util.eTipo_BestFit);
			evranoBuscaSimples_Ajuste.CALTARIX_Titulo_Cadastro = "Códigos de Ajustes da Apuração do ICMS";
			//
			// evranoCadastro_Validacao
			//
			evranoCadastro_Validacao.Chave = "";
			evranoCadastro_Validacao.Estado_Cadastro = default(EVRANOCadastro.eStatus_Cadastro);
			evranoCadastro_Validacao.Form_Posicao_Zero = true;
			evranoCadastro_Validacao.Permitir_Alterar_Codigo = false;
			evranoCadastro_Validacao.RibbonControl_Controlado = null;
			evranoCadastro_Validacao.Tamanho_Codigo = 0;
			evranoCadastro_Validacao.Tecla_Atalho_Buscar = Keys.F3;
			evranoCadastro_Validacao.TextEdit_Codigo = null;
			//
			// frmSPED_Registro_E220
			//
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(865, 309);
			ControlBox = false;
			Controls.Add(panelControl1);
			Controls.Add(ribbonStatusBar);
			Controls.Add(ribbon_Principal);
			Name = "frmSPED_Registro_E220";
			Ribbon = ribbon_Principal;
			StartPosition = FormStartPosition.CenterScreen;
			StatusBar = ribbonStatusBar;
			Text = "Registro E220";
			Load += frmSPED_Registro_E220_Load;
			((ISupportInitialize)ribbon_Principal).EndInit();
			((ISupportInitialize)panelControl1).EndInit();
			panelControl1.ResumeLayout(false);
			panelControl1.PerformLayout();
			((ISupportInitialize)textEdit_Descricao_Complementar.Properties).EndInit();
			((ISupportInitialize)dateEdit_Data_Referencia.Properties.CalendarTimeProperties).EndInit();
			((ISupportInitialize)dateEdit_Data_Referencia.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
