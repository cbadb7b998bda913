/*
 * Each button on this form runs its own standalone action, with no state shared between handlers
 * except the form's controls and one text box held in a field. The actions include turning the
 * barcode into base64 text, listing files, opening a form from another assembly by reflection,
 * opening dialogs from other modules for keys typed in or fixed in code, resizing images,
 * rebuilding manufacturing routes from a query, running a trigger and checking fiscal document
 * returns. Handlers that touch the database each open their own ConexaoSqlClient from the logon
 * connection string and close it with Fechar when done.
 */
using BriveVan.Objetos.Disparador;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.XtraNavBar;
using BriveVan.Negocios.Disparador.RUN_TRIGGER;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using System.Windows.Forms;
using System.Data;
using System.Reflection;

namespace BriveVan
{
	public partial class Form3 : XtraForm
	{
		/// <summary>
		/// Created here but placed in no container. Form3_Load sets its docking and text, and the
		/// two TXT buttons move it between xtraUserControl1 and xtraUserControl2. A WinForms
		/// control has a single parent, so adding it to one container takes it out of the other.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit txtTeste_Parent = new DevExpress.XtraEditors.TextEdit();

		public Form3()
		{
			// Must run first, because every control used below is created inside it.
			InitializeComponent();
			// The Click handler for simpleButton1 is attached here, not in the designer.
			this.simpleButton1.Click += new System.EventHandler(SimpleButton1_Click);

			// The connection is built from the logon string and closed at once; no query runs on
			// it.
			ConexaoSqlClient db = new ConexaoSqlClient(Util.Logon.String_Conexao);
			db.Fechar();

			// Attached after InitializeComponent, so the designer's starting Value of 32 does not
			// fire the handler.
			numericUpDown1.ValueChanged += NumericUpDown1_ValueChanged;
		}

		/// <summary>
		/// Each change sets the same SVG again and sizes it to a square of Value pixels. For
		/// example, a value of 64 gives 64 x 64. The designer limits the value to 0 through 8000.
		/// </summary>
		private void NumericUpDown1_ValueChanged(object sender, EventArgs e)
		{
			this.pictureEdit1.SvgImage = CALTARIX.Resources.Logotipo_CALTARIX_SVG.CALTARIX_Symb_Square_White;
			this.pictureEdit1.SvgImageSize = new System.Drawing.Size((int)this.numericUpDown1.Value, (int)this.numericUpDown1.Value);
		}

		private void SimpleButton1_Click(object sender, EventArgs e)
		{
			// The QR code control is rendered to an image, which is then written into the memo as
			// PNG base64 text.
			System.Drawing.Image _Image = this.barCodeControl1.ExportToImage();
			this.memoEdit1.Text = CALTARIX.Funcoes.Imagens.Converter_Image_Para_Base64(_Image, System.Drawing.Imaging.ImageFormat.Png);

			DevExpress.BarCodes.BarCode _Bar_Code = new DevExpress.BarCodes.BarCode();
		}

		private void simpleButton2_Click(object sender, EventArgs e)
		{
			System.Drawing.Image _Image;
			// Download_Thumbnail reports failure by returning an Exception instead of throwing
			// one. A null result means _Image holds the thumbnail.
			Exception _Erro = CALTARIX.IO.Repositorio.Download_Thumbnail(@"#1:\TESTE DE IMAGENS\", "IMG_20200131_205948281.jpg", out _Image);
			if (_Erro != null) MessageBox.Show(_Erro.Message);
			else this.pictureEdit1.Image = _Image;
		}

		private void simpleButton3_Click(object sender, EventArgs e)
		{
			try
			{
				this.listBoxControl1.Items.Clear();
				// This search recurses into subfolders and uses the pattern typed by the user. If
				// the path is missing or invalid, GetFiles throws, and the catch adds the
				// exception text as a list item.
				string[] files = System.IO.Directory.GetFiles(textEdit_Path.Text, textEdit_Pattern.Text, System.IO.SearchOption.AllDirectories);
				foreach (string _Nome_Arquivo in files)
				{
					this.listBoxControl1.Items.Add(_Nome_Arquivo);
				}
			}
			catch (Exception ex)
			{
				this.listBoxControl1.Items.Add(ex.ToString());
			}


			var _Padroes = new[] { "*.jpg", "*.png", "*.gif" };

			string[] files2;
			try
			{
				// SelectMany calls GetFiles once for each pattern and joins the results in pattern
				// order. With no SearchOption given, only the top folder is searched.
				files2 = _Padroes
					.SelectMany(f => System.IO.Directory.GetFiles(this.textEdit_Path.Text, f))
					.ToArray();
			}
			catch (Exception ex)
			{
				this.listBoxControl1.Items.Add(ex.ToString());
				// Returning here keeps the first listing in the box, with this error added after
				// it.
				return;
			}

			// Clearing here throws away the recursive listing above. Only the top-level jpg, png
			// and gif files are left. An error in this second search is shown as a list entry,
			// like the first.
			this.listBoxControl1.Items.Clear();
			foreach (string _Nome_Arquivo in files2)
			{
				this.listBoxControl1.Items.Add(_Nome_Arquivo);
			}
			string _s = "s";
		}

		private void simpleButton4_Click(object sender, EventArgs e)
		{
			object instance = null;
			// A relative file name for LoadFrom is resolved against the process's current
			// directory.
			Assembly _Assembly = Assembly.LoadFrom("BriveVan.Vertical.dll");

			try
			{
				string _TipoAssembly = "BriveVan.Vertical.FENVETOR.frmPlanilha_Fornecedor";
				// The replace only changes type names that start with "PelriNor.", so the name
				// given here passes through as written.
				_TipoAssembly = _TipoAssembly.Replace("PelriNor.", "BriveVan.");
				// If the type name is not found, CreateInstance returns null and the cast on the
				// next line throws. The catch passes that exception on unchanged.
				instance = _Assembly.CreateInstance(_TipoAssembly);
				((Form)instance).MdiParent = Util.FormularioMDI;
			}
			catch
			{
				throw;
			}

			// Pending window messages are processed before the new MDI child is shown and
			// activated.
			Application.DoEvents();

			((Form)instance).Show();
			((Form)instance).Activate();
		}

		private void simpleButton5_Click(object sender, EventArgs e)
		{
			BriveVan.Producao.Codigo_Inteligente.frmCodigo_Inteligente _Form = new BriveVan.Producao.Codigo_Inteligente.frmCodigo_Inteligente(false);
			// The chosen product's Pkey is copied into textEdit1 only when the dialog returns OK.
			// Other handlers read their product key from that box.
			if (_Form.ShowDialog() == DialogResult.OK)
			{
				this.textEdit1.Text = _Form.Produto.Pkey;
			}
		}

		private void simpleButton6_Click(object sender, EventArgs e)
		{
			BriveVan.Producao.Codigo_Inteligente.frmCodigo_Inteligente _Form = new BriveVan.Producao.Codigo_Inteligente.frmCodigo_Inteligente(false);
			// The product object carries only the Pkey from textEdit1. Carregar receives it before
			// the dialog opens, and the dialog's result is ignored.
			Objetos.clsProduto _Produto = new Objetos.clsProduto(null);
			_Produto.Pkey = this.textEdit1.Text;
			_Form.Carregar(_Produto);
			_Form.ShowDialog();
		}

		private void simpleButton7_Click(object sender, EventArgs e)
		{
			BriveVan.Producao.Codigo_Inteligente.frmCodigo_Inteligente _Form = new BriveVan.Producao.Codigo_Inteligente.frmCodigo_Inteligente(false);
			// Same as the product case, but a sales order item is keyed from textEdit2.
			Objetos.clsPedido_Venda_Item _Seli = new Objetos.clsPedido_Venda_Item(null);
			_Seli.Pkey = this.textEdit2.Text;
			_Form.Carregar(_Seli);
			_Form.ShowDialog();
		}

		private void simpleButton9_Click(object sender, EventArgs e)
		{
			string _Pasta = @"D:\Corporativo\Clientes\Fenvetor\Logotipos\Novos - 2021-04\";
			List<string> _Nome_Arquivos = new List<string>();
			_Nome_Arquivos.Add("Fenvetor_Preto.png");
			_Nome_Arquivos.Add("Cambui_Preto.png");
			_Nome_Arquivos.Add("Classic_Preto.png");
			_Nome_Arquivos.Add("Contemporanea_Preto.png");
			_Nome_Arquivos.Add("Corporativo_Preto.png");
			_Nome_Arquivos.Add("Objetos_Preto.png");
			_Nome_Arquivos.Add("Outlet_Preto.png");
			_Nome_Arquivos.Add("Quartos_Preto.png");

			foreach (string _Nome_Arquivo in _Nome_Arquivos)
			{
				// Each file is resized to 150 x 80 and saved next to its source, for example
				// "Cambui_Preto.png" becomes "Cambui_Preto-convertido.png". If a file is missing,
				// FromFile throws and ends the loop, and outputs already saved stay on disk.
				System.Drawing.Image _SourceImage = System.Drawing.Image.FromFile(_Pasta + _Nome_Arquivo);
				System.Drawing.Image _ImageResize = CALTARIX.Funcoes.Imagens.Redimensionar_Total_e_Completar(_SourceImage, 150, 80);
				_ImageResize.Save((_Pasta + _Nome_Arquivo).Replace(".png", "-convertido.png"), System.Drawing.Imaging.ImageFormat.Png);
			}
		}

		/// <summary>
		/// Prepares the shared text box before either TXT button places it.
		/// </summary>
		private void Form3_Load(object sender, EventArgs e)
		{
			this.txtTeste_Parent.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTeste_Parent.Text = "teste de parent";
		}

		private void simpleButton8_Click(object sender, EventArgs e)
		{
			string _String_Conexao = Util.Logon.String_Conexao;
			BriveVan._Especifico.AZ.Consulta_Estoque.frmConsulta_Estoque _Form = new _Especifico.AZ.Consulta_Estoque.frmConsulta_Estoque();
			// The stock query form receives textEdit1 as its product key.
			_Form.Prod_Pkey = this.textEdit1.Text;
			_Form.ShowDialog();
		}

		private void simpleButton10_Click(object sender, EventArgs e)
		{
			ConexaoSqlClient db = new ConexaoSqlClient(Util.Logon.String_Conexao);
			Objetos.clsProduto _Produto = new Objetos.clsProduto(Util.Sessao.Sessao_Atual, db);
			_Produto.Pkey = this.textEdit1.Text;
			// The product is loaded on the same connection that the structure query uses next.
			_Produto.Carregar();

			Negocios.Producao.Estrutura.Estrutura _Estrutura = new Negocios.Producao.Estrutura.Estrutura(Util.Sessao.Sessao_Atual, db, _Produto);
			// Pegar_Estrutura_Plana(1) returns a list, which is bound to the grid before the
			// connection is closed.
			List<Negocios.Producao.Estrutura.Estrutura_Item> _Itens = _Estrutura.Pegar_Estrutura_Plana(1);

			this.gridControl1.DataSource = _Itens;
			db.Fechar();
		}

		private void simpleButton_Txt1_Click(object sender, EventArgs e)
		{
			// Clears the other container, removing the shared text box if it is there along with
			// any other controls, before adding it to this one.
			this.xtraUserControl2.Controls.Clear();
			this.xtraUserControl1.Controls.Add(this.txtTeste_Parent);

			
		}

		private void simpleButton_Txt2_Click(object sender, EventArgs e)
		{
			// Mirror of the handler above, with the two containers swapped.
			this.xtraUserControl1.Controls.Clear();
			this.xtraUserControl2.Controls.Add(this.txtTeste_Parent);			
		}

		private void simpleButton11_Click(object sender, EventArgs e)
		{
			Objetos.clsPedido_Venda _PV = new Objetos.clsPedido_Venda(null);
			_PV.Pkey = "0A0CDDE5-DF39-4728-A183-F0D4142BCB92";
			Consultas.Central_Informacoes.Pedido_Venda.frmInfo_PV _Form = new Consultas.Central_Informacoes.Pedido_Venda.frmInfo_PV();
			_Form.Carregar(_PV);
			_Form.ShowDialog();

			BriveVan._Util.Seguranca.clsRestricoes _TESTE = new _Util.Seguranca.clsRestricoes();

			// One edit-permission restriction is registered before Validar checks the caller name
			// built below.
			_TESTE.Adicionar(_Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DIRETIVA_EDICAO");


			// The caller is identified by the form's full type name plus this method's name and
			// "()". For example, this gives "BriveVan.Form3.simpleButton11_Click()".
			if (_TESTE.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "", null))
			{
			}
			_TESTE = null;
		}

		/// <summary>
		/// Rebuilds the manufacturing route of each product whose bar code starts with "OS-",
		/// excluding two codes and products with no module key. The numero column counts the
		/// module's items whose product description matches the LIKE pattern.
		/// </summary>
		private void simpleButton12_Click(object sender, EventArgs e)
		{
			System.Text.StringBuilder _Sql = new System.Text.StringBuilder();

			_Sql.Append("SELECT");
			_Sql.Append("\tprod_pkey,");
			_Sql.Append("\tprod_bar__code,");
			_Sql.Append("\tprod_desc,");
			_Sql.Append("\tprod_prmo_fkey,");
			_Sql.Append("\t(");
			_Sql.Append("\t\tSELECT COUNT(0)");
			_Sql.Append("\t\tFROM Product_Mount_Iten");
			_Sql.Append("\t\tinner join product as prd on prmi_prod_fkey = prd.prod_pkey");
			_Sql.Append("\t\tWHERE");
			_Sql.Append("\t\t\tprmi_prmo_fkey = principal.prod_prmo_fkey");
			_Sql.Append("\t\t\tAND prd.prod_desc like '%ligação%'");
			_Sql.Append("\t)as numero " );
			_Sql.Append("FROM Product as principal ");
			_Sql.Append("WHERE");
			_Sql.Append("\tprod_bar__code LIKE 'OS-%'");
			_Sql.Append("\tand prod_bar__code not in ('OS-00290', 'OS-00541')");
			_Sql.Append("\tand not principal.prod_prmo_fkey is null " );
			_Sql.Append("order by prod_bar__code" );

			ConexaoSqlClient db = new ConexaoSqlClient(Util.Logon.String_Conexao);
			DataSet _ds = db.Carregar_DataSet(_Sql.ToString());
			foreach (DataRow _Linha in _ds.Tables[0].Rows)
			{
				Objetos.clsRota_Fabricacao _Rotaf = new Objetos.clsRota_Fabricacao(Util.Sessao.Sessao_Atual, db);
				// A count of 0 selects route template ID "4" and a count of 1 selects "1". Any
				// other count leaves ID as the new object holds it, and the row is processed only
				// if Carregar returns true.
				if (_Linha["numero"].ToString() == "0")
				{
					_Rotaf.ID = "4";
				}
				else if (_Linha["numero"].ToString() == "1")
				{
					_Rotaf.ID = "1";
				}


				if (_Rotaf.Carregar())
				{
					// Single quotes in the key are doubled so it stays one SQL string literal. The
					// lookup returns the ID of the route currently linked to the product.
					string _Rotaf_Atual = db.Pegar_Campo(string.Format("SELECT rtprd_rotaf_id FROM Rota_Fabricacao_Produtos where rtprd_prod_fkey = '{0}'", _Linha["prod_pkey"].ToString().Replace("'", "''")), null).ToString();
					long _Rotaf_Id;

					// The deletions and the new route's save and link all happen inside one
					// transaction, which is committed per product.
					db.Transacao_Begin();
					//se já tem rota associada a este produto o sistema exclui antes de criar a nova.
					if (!_Rotaf_Atual.IsNullOrWhiteSpace() && long.TryParse(_Rotaf_Atual, out _Rotaf_Id))
					{
						// Consumption rows are found through Rota_Fabricacao_Item, so they must be
						// deleted before those item rows, or the subquery would match nothing.
						db.Executar_Sql("DELETE FROM Rota_Fabricacao_Item_Consumo WHERE rotcs_rotfi_id in (select rotfi_id from Rota_Fabricacao_Item where rotfi_rotaf_id = " + _Rotaf_Id + ")");
						db.Executar_Sql("DELETE FROM Rota_Fabricacao_Item WHERE rotfi_rotaf_id = " + _Rotaf_Id);
						db.Executar_Sql("DELETE FROM Rota_Fabricacao_Produtos WHERE rtprd_rotaf_id = " + _Rotaf_Id );
						db.Executar_Sql("DELETE FROM Rota_Fabricacao_Extensao WHERE rfext_rotaf_id = " + _Rotaf_Id );
						db.Executar_Sql("DELETE FROM Rota_Fabricacao WHERE rotaf_id = " + _Rotaf_Id);
					}

					// The template is copied, renamed after the product, saved and then linked to
					// the product.
					Objetos.clsRota_Fabricacao rotaf_novo = _Rotaf.Duplicar(false);
					rotaf_novo.Nome = _Linha["prod_desc"].ToString();
					rotaf_novo.Salvar();
					rotaf_novo.Associar_Produto(new Objetos.clsProduto(null) { Pkey = _Linha["prod_pkey"].ToString() });
					db.Transacao_Commit(false);
				}

			}
			db.Fechar();
		}

		private void simpleButton13_Click(object sender, EventArgs e)
		{
			ConexaoSqlClient _DB = new ConexaoSqlClient(Util.Logon.String_Conexao);
			// The query returns one row with a NULL column.
			DataSet _ds = _DB.Carregar_DataSet("SELECT NULL AS Campo");

			// A NULL field arrives as DBNull, whose ToString gives an empty string, so _Campo is
			// "" and not null.
			string _Campo = _ds.Tables[0].Rows[0]["Campo"].ToString();
			_DB.Fechar();
		}

		private void simpleButton14_Click(object sender, EventArgs e)
		{
			bool _sucesso = false;
			StringBuilder _Mensagem_Erro = new StringBuilder();
			// Unlike the other handlers, this one reads its connection string and session from
			// GlobalUtil.
			ConexaoSqlClient _Conexao_Hana = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

			clsDisparador _Disparador = new clsDisparador(GlobalUtil.Sessao.Sessao_Atual, _Conexao_Hana);
			// The caller's email TO parameter is replaced and the trigger is processed only when
			// the keyed trigger loads.
			if (_Disparador.Carregar_Por_Chave_Disparadora("668b088c-6605-46f7-8219-66e8b1ffcc40"))
			{
				_Disparador.Parametro_Email_TO = "usuario1@empresa.example; usuario2@empresa.example";
				clsRUN_TRIGGER _deamon = new clsRUN_TRIGGER(GlobalUtil.Sessao.Sessao_Atual, _Conexao_Hana);
				// Processar returns an Exception instead of throwing; null is recorded as success.
				Exception _Erro = _deamon.Processar(_Disparador, out _Mensagem_Erro);
				if (_Erro == null)
				{
					_sucesso = true;
				}
				else {
					_sucesso = false;
				}
			}
			else {
				_sucesso = false;
			}

			_Conexao_Hana.Fechar();

		}

		private void simpleButton_Servicos_Click(object sender, EventArgs e)
		{
			BriveVan._Especifico.AZ.PV_Servicos_Vinculados.frmPV_Servicos_Vinculados _Form = new _Especifico.AZ.PV_Servicos_Vinculados.frmPV_Servicos_Vinculados();
			string _pv_pkey = "5C1E8B0B-86FA-4111-B316-99B9BAC541D5";

			// The linked-services form is loaded from a sales order carrying only its key.
			_Form.Carregar(new Objetos.clsPedido_Venda(null) { Pkey = _pv_pkey });
			_Form.ShowDialog();
		}

		private void simpleButton15_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Finds each outgoing fiscal document after a fixed cutoff date that has a positive value,
		/// status '4' and a non-empty protocol. It totals four IBS/CBS fields over its items and
		/// keeps only documents whose base total is above 0.
		/// </summary>
		private void simpleButton16_Click(object sender, EventArgs e)
		{
			ConexaoSqlClient _cnx = null;
			try
			{
				 _cnx = new ConexaoSqlClient(Util.Logon.String_Conexao);


				System.Text.StringBuilder _Sql = new System.Text.StringBuilder();
				_Sql.AppendLine("SELECT * FROM (");
				_Sql.AppendLine("    SELECT fiou_pkey,");
				// ISNULL turns the SUM of a document with no matching items into 0. Without it the
				// SUM would be NULL and the outer filter would drop the row.
				_Sql.AppendLine("        ISNULL((");
				_Sql.AppendLine("            SELECT SUM(fiotic_gIBSCBS_vBC)");
				_Sql.AppendLine("            FROM Fiscal_Document_Out_Item_IBSCBS");
				_Sql.AppendLine("            INNER JOIN Fiscal_Document_Out_Item ON fiotic_fiot_id = fiot_id");
				_Sql.AppendLine("            WHERE fiot_fiou_fkey = fiou_pkey");
				_Sql.AppendLine("        ), 0) AS Total_gIBSCBS_vBC,");
				_Sql.AppendLine("        ISNULL((");
				_Sql.AppendLine("            SELECT SUM(fiotic_gIBSCBS_gIBSUF_vIBSUF)");
				_Sql.AppendLine("            FROM Fiscal_Document_Out_Item_IBSCBS");
				_Sql.AppendLine("            INNER JOIN Fiscal_Document_Out_Item ON fiotic_fiot_id = fiot_id");
				_Sql.AppendLine("            WHERE fiot_fiou_fkey = fiou_pkey");
				_Sql.AppendLine("        ), 0) AS Total_vIBSUF,");
				_Sql.AppendLine("        ISNULL((");
				_Sql.AppendLine("            SELECT SUM(fiotic_gIBSCBS_gIBSMun_vIBSMun)");
				_Sql.AppendLine("            FROM Fiscal_Document_Out_Item_IBSCBS");
				_Sql.AppendLine("            INNER JOIN Fiscal_Document_Out_Item ON fiotic_fiot_id = fiot_id");
				_Sql.AppendLine("            WHERE fiot_fiou_fkey = fiou_pkey");
				_Sql.AppendLine("        ), 0) AS Total_vIBSMun,");
				_Sql.AppendLine("        ISNULL((");
				_Sql.AppendLine("            SELECT SUM(fiotic_gIBSCBS_gCBS_vCBS)");
				_Sql.AppendLine("            FROM Fiscal_Document_Out_Item_IBSCBS");
				_Sql.AppendLine("            INNER JOIN Fiscal_Document_Out_Item ON fiotic_fiot_id = fiot_id");
				_Sql.AppendLine("            WHERE fiot_fiou_fkey = fiou_pkey");
				_Sql.AppendLine("        ), 0) AS Total_vCBS");
				_Sql.AppendLine("    FROM Fiscal_Document_Out");
				_Sql.AppendLine("    WHERE fiou_date > '2025-12-08 00:00' AND fiou_tran_valu > 0 and fiou_stat = '4' and isnull(fiou_nfe_protocolo, '') <> ''");
				_Sql.AppendLine(") AS X");
				_Sql.AppendLine("WHERE Total_gIBSCBS_vBC > 0");

				DataSet _ds = _cnx.Carregar_DataSet(_Sql.ToString());
				int _cont = 0;
				foreach (DataRow _Linha in _ds.Tables[0].Rows)
				{
					BriveVan.Objetos.NFe.clsNFe _objnfe = new Objetos.NFe.clsNFe(null, _cnx);
					BriveVan.Objetos.clsNota_Fiscal_Propria _NFP = new Objetos.clsNota_Fiscal_Propria(null, _cnx);
					_NFP.Pkey = _Linha["fiou_pkey"].ToString();
					// Each matching document is loaded on the shared connection, one at a time.
					_NFP.Carregar();
				}


				
			}
			catch (Exception _Erro) {
				// Any failure, in the query or in loading a document, stops the loop and goes to
				// the central error handler.
				Util.Erros.Processar_Erro(_Erro, null);
			}
			finally {
				// The connection is closed only if it was created and is still open.
				if (_cnx != null && _cnx.Estado_Conexao == ConnectionState.Open)
					_cnx.Fechar();
			}

		}

		private void simpleButton17_Click(object sender, EventArgs e)
		{
			// Verificar_Retorno returns an Exception instead of throwing; a non-null result goes
			// to the central error handler.
			Negocios.DFe.DFe_Retorno_NFSe _Retorno = new Negocios.DFe.DFe_Retorno_NFSe(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
			Exception _Erro = _Retorno.Verificar_Retorno();
			if (_Erro != null) Util.Erros.Processar_Erro(_Erro, null);
		}

		private void simpleButton18_Click(object sender, EventArgs e)
		{
			// Same flow as the NFS-e check, for the NF-e and NFC-e return handler.
			Negocios.DFe.DFe_Retorno_NFe _Retorno = new Negocios.DFe.DFe_Retorno_NFe(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
			Exception _Erro = _Retorno.Verificar_Retorno();
			if (_Erro != null) Util.Erros.Processar_Erro(_Erro, null);
		}
	}
}
