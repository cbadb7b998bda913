/*
 * Imports registration data into the database from two sources chosen on two tabs. On the XML tab,
 * Localizar_Arquivos_XML lists a folder's *.xml files in a grid and enables four buttons. Each
 * button asks for confirmation, then walks the grid rows on one shared SQL connection:
 * Importar_XML loads each file, and, depending on the button, clients, suppliers or products are
 * saved from it. Each row then gets an icon and a message. On the Outros tab, the two-digit prefix
 * of the chosen type item routes either to Importar_RalneRel, which turns an Excel sheet into
 * clients, or to a CSV preview in a second grid. Handlers are attached in Load, and changing tabs
 * keeps the form's ribbon page in step with the MDI parent's ribbon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using BriveVan.Idiomas;
using BriveVan.Objetos;
using BriveVan.Objetos.SPED;
using BriveVan.Objetos.NFe;

namespace BriveVan.Integracoes
{
	/// <summary>
	/// The XML grid rows are the work list for the XML imports. The checkboxes, the CFOP list and
	/// the family ID are read from the screen each time an import runs.
	/// </summary>
	public class frmImportacao_Cadastral : RibbonForm
	{
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_XML;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl_Importacao;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage_XML;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.SimpleButton simpleButton_XML_Buscar;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit textEdit_XML_Caminho;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_Local;
		private DevExpress.XtraGrid.GridControl gridControl_Arquivos;
		/// <summary>
		/// Its data rows are the work list for both XML loops. Its Icone, Arquivo, Observacoes and
		/// Data fields come from the table built by Criar_DataSet_Arquivos.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Arquivos;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar;
		private BriveVan.Consultas.Filtros.uscFiltro_Fabricante_Persistencia_Simples uscFiltro_Fabricante_Persistencia_Simples1;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		/// <summary>
		/// Family ID given to every new product. The designer default is "01010101", and the text
		/// is used as typed.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit textEdit_Familia;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage_Outros;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Abrir_Outros;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.TextEdit textEdit_Outros_Caminho;
		/// <summary>
		/// DisableTextEditor keeps Text either empty or one of the three items added in
		/// Inicializar_Componentes.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Arquivo;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private System.Windows.Forms.OpenFileDialog openFileDialog_Local;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		/// <summary>
		/// Semicolon-separated CFOP codes handed to Importar_Produtos. An empty box splits into a
		/// single empty string.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit textEdit_Cfops;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraBars.BarEditItem barEditItem1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraBars.BarEditItem barEditItem2;
		private DevExpress.XtraEditors.Repository.RepositoryItemBreadCrumbEdit repositoryItemBreadCrumbEdit1;
		private DevExpress.XtraEditors.GroupControl groupControl4;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar_Cliente;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar_Fornecedor;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar_Produtos;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Outros;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar_Notas_fiscais;
		/// <summary>
		/// Shows the CSV preview built by ConvertCSVtoDataTable.
		/// </summary>
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Alteracao_Fornecedor;
		private DevExpress.XtraEditors.GroupControl groupControl5;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Alteracao_Cliente;
		private System.ComponentModel.IContainer components = null;

		public frmImportacao_Cadastral()
		{
			// Only the Load handler and the product button's designer handler are wired here. The
			// other handlers are attached when Load fires.
			this.InitializeComponent();
		}

		#region "Eventos do Formulário"

		/// <summary>
		/// Handlers are attached here rather than in InitializeComponent, so they are connected
		/// once the form has loaded.
		/// </summary>
		private void frmImportacao_Cadastral_Load(object sender, EventArgs e)
		{
			this.simpleButton_XML_Buscar.Click += this.simpleButton_XML_Buscar_Click;
			this.simpleButton_Abrir_Outros.Click += this.simpleButton_Abrir_Outros_Click;
			this.barButtonItem_Importar.ItemClick += this.barButtonItem_Importar_ItemClick;
			this.barButtonItem_Importar_Cliente.ItemClick += this.BarButtonItem_Importar_Cliente_ItemClick;
			this.barButtonItem_Importar_Fornecedor.ItemClick += this.BarButtonItem_Importar_Fornecedor_ItemClick;
			this.barButtonItem_Importar_Produtos.ItemClick += this.BarButtonItem_Importar_Produtos_ItemClick;
			this.barButtonItem_Importar_Notas_fiscais.ItemClick += this.BarButtonItem_Importar_Notas_fiscais_ItemClick;
			this.xtraTabControl_Importacao.SelectedPageChanged += this.XtraTabControl_Importacao_SelectedPageChanged;
			// Runs after the handlers are attached. It disables every import button until a folder
			// is listed or the Outros tab is opened.
			this.Inicializar_Componentes();
		}

		private void BarButtonItem_Importar_Notas_fiscais_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Shares the products wording, but this button loads the invoices into the base table.
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação de produtos?") == DialogResult.Yes)
			{
				this.Importar_XML_Nota_Fiscal_Somente_Tabela();
			}
		}

		private void XtraTabControl_Importacao_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			// Only the ribbon page that belongs to the selected tab is shown. The form expects to
			// sit inside a RibbonForm MDI parent, whose ribbon is switched to that same page.
			this.ribbonPage_XML.Visible = this.xtraTabControl_Importacao.SelectedTabPage == this.xtraTabPage_XML;
			this.ribbonPage_Outros.Visible = this.xtraTabControl_Importacao.SelectedTabPage == this.xtraTabPage_Outros;
			// MdiParent must be a RibbonForm. Otherwise the as-cast gives null and setting
			// SelectedPage throws.
			if (this.xtraTabControl_Importacao.SelectedTabPage == this.xtraTabPage_XML)
			{
				((this.MdiParent as RibbonForm).Ribbon as RibbonControl).SelectedPage = this.ribbonPage_XML;
			}
			else if (this.xtraTabControl_Importacao.SelectedTabPage == this.xtraTabPage_Outros)
			{
				((this.MdiParent as RibbonForm).Ribbon as RibbonControl).SelectedPage = this.ribbonPage_Outros;
				// The Importar button starts disabled and is first enabled when the Outros tab is
				// opened.
				this.barButtonItem_Importar.Enabled = true;
			}
		}

		/// <summary>
		/// Each XML button runs its import only on Yes. Answering No leaves the grid and the
		/// database untouched.
		/// </summary>
		private void BarButtonItem_Importar_Produtos_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação de produtos?") == DialogResult.Yes)
			{
				this.Importar_XML_Produto();
			}
		}

		private void BarButtonItem_Importar_Fornecedor_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação de fornecedores? (TAG <EMIT> do XML)") == DialogResult.Yes)
			{
				this.Importar_XML_Fornecedor();
			}
		}

		/// <summary>
		/// The alteration checkbox is read later, in Importar_XML_Cliente, when the confirmed
		/// import starts.
		/// </summary>
		private void BarButtonItem_Importar_Cliente_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação de clientes? (TAG <DEST> do XML)") == DialogResult.Yes)
			{
				this.Importar_XML_Cliente();
			}
		}

		private void barButtonItem_Importar_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The first two characters of the chosen type item select the routine: "30" runs the
			// spreadsheet import, anything else only previews the file as CSV. Nothing runs until
			// an item is chosen, because Substring(0, 2) needs at least two characters.
			if (this.comboBoxEdit_Tipo_Arquivo.Text.Length < 2)
			{
				Util.Mensagem.Exibir_Informacao("Selecione o tipo de arquivo.");
				return;
			}
			if (this.comboBoxEdit_Tipo_Arquivo.Text.Substring(0, 2) == "30")
			{
				// The path is opened as an Excel workbook whatever its extension.
				this.Importar_RalneRel(this.textEdit_Outros_Caminho.Text);
			}
			else
			{
				// These settings are applied to gridView1 on every preview, before the new table
				// is bound.
				ExtGridView.GridView_Atributos attgrid = new ExtGridView.GridView_Atributos()
				{
					Editavel = DefaultBoolean.False,
					Quebrar_Linha_Header = DefaultBoolean.True,
					Quebrar_Linha_Row = false,
					Exibir_Auto_Filtro = DefaultBoolean.True,
					Exibir_Indicador_Registro = DefaultBoolean.False,
					Exibir_Linhas_Horizontais = DefaultBoolean.True,
					Exibir_Linhas_Verticais = DefaultBoolean.False,
					Exibir_Linhas_Zebradas = DefaultBoolean.True,
					Exibir_Rodape = DefaultBoolean.True,
					Exibir_Painel_Agrupamento = DefaultBoolean.False,
					Exibir_Checkbox_Selecao = false,
					Exibir_Foco_Na_Selecao = true,
				};
				ExtGridView.CALTARIX_Ajustar_UI(gridView1, attgrid);

				// Nothing here catches read errors, so a missing path, an empty file or a short
				// line ends the click with an exception.
				DataTable dt = this.ConvertCSVtoDataTable(this.textEdit_Outros_Caminho.Text);

				this.gridControl1.DataSource = dt;

			}

		}

		/// <summary>
		/// Reads a semicolon-separated text file into a DataTable of string columns. The first line
		/// gives the column names, so an empty file gives a null first line and throws, and a
		/// repeated header name is rejected by DataTable. Each later line must have at least as
		/// many fields as the header, or rows[i] throws. Extra fields are dropped: for the header
		/// "A;B" and the line "1;2;3", the row holds "1" and "2".
		/// </summary>
		public DataTable ConvertCSVtoDataTable(string strFilePath)
		{

			DataTable dt = new DataTable();

			using (StreamReader sr =
					new StreamReader(strFilePath))
			{

				// Split does no quote handling, so a semicolon inside quotes still starts a new
				// field.
				string[] headers =
					sr.ReadLine().Split(';');

				foreach (string header in headers)
				{
					dt.Columns.Add(header);
				}

				while (!sr.EndOfStream)
				{
					// A blank line splits into one empty field. With two or more headers it then
					// throws like any other short line.
					string[] rows = sr.ReadLine().Split(';');
					DataRow dr = dt.NewRow();

					for (int i = 0; i < headers.Length; i++)
					{
						dr[i] = rows[i];
					}

					dt.Rows.Add(dr);

				}

			}

			return dt;
		}

		private void simpleButton_XML_Buscar_Click(object sender, EventArgs e)
		{
			this.folderBrowserDialog_Local.Description = Mensagens_Telas.frmImportacao_Cadastral___FolderBrowseDescricao;
			// Cancel leaves the previous path and grid as they were. OK relists the files at once.
			if (this.folderBrowserDialog_Local.ShowDialog() == DialogResult.OK)
			{
				this.textEdit_XML_Caminho.Text = this.folderBrowserDialog_Local.SelectedPath;
				this.Localizar_Arquivos_XML();
			}
		}

		private void simpleButton_Abrir_Outros_Click(object sender, EventArgs e)
		{
			// This filter only limits which files the dialog shows. The chosen type item decides
			// how the file is read.
			this.openFileDialog_Local.Filter = "Excel Files (*.txt)|*.xlsx|TXT files (*.txt)|*.txt|All files (*.*)|*.*";
			this.openFileDialog_Local.CheckFileExists = true;
			this.openFileDialog_Local.CheckPathExists = true;
			// Clearing FileName stops the dialog from starting with the designer's default
			// "openFileDialog1".
			this.openFileDialog_Local.FileName = string.Empty;
			if (this.openFileDialog_Local.ShowDialog() == DialogResult.OK)
			{
				this.textEdit_Outros_Caminho.Text = this.openFileDialog_Local.FileName;
			}
		}

		#endregion

		#region "Rotinas de Processamento"

		private void Importar_XML_Cliente()
		{
			// The clients and suppliers checkboxes are only read by these two paths.
			this._Importar_XML(true, false, false,checkEdit_Alteracao_Cliente.Checked);
		}

		private void Importar_XML_Fornecedor()
		{
			this._Importar_XML(false, true, false, checkEdit_Alteracao_Fornecedor.Checked);
		}

		private void Importar_XML_Produto()
		{
			// Products always pass false. A product whose code already exists is counted as
			// repeated rather than changed.
			this._Importar_XML(false, false, true, false);
		}

		private void Importar_XML_Nota_Fiscal_Somente_Tabela()
		{
			this._Importar_XML_Nota_Fiscal_Somente_Tabela();
		}

		/// <summary>
		/// Imports every file listed in the grid for a single scope. If more than one flag is set,
		/// cliente wins over fornecedor, and fornecedor over produto. Products use the Nenhum
		/// scope, so only the note data is loaded and the product list is built from it afterwards.
		/// With no flag set, the method returns before any work begins.
		/// </summary>
		private void _Importar_XML(Boolean bCliente, Boolean bFornecedor, Boolean bProduto,Boolean bAlteracao)
		{
			clsImportar_XML.eEscopo_Importacao eEscopo = clsImportar_XML.eEscopo_Importacao.XML_Completo;
			String sRetorno;
			String sID_Normalizada;
			// Only the product branch uses these counters, and it resets them for each file.
			Int32 iImportados = 0, iRepetidos = 0, iErros = 0;

			if (!bCliente && !bFornecedor && !bProduto) return;
			if (bCliente)
			{
				eEscopo = clsImportar_XML.eEscopo_Importacao.Grupo_DEST;
			}
			else if (bFornecedor)
			{
				eEscopo = clsImportar_XML.eEscopo_Importacao.Grupo_EMIT; 
			}
			else if (bProduto)
			{
				// Products load with XML_Completo, the same value eEscopo starts with.
				eEscopo = clsImportar_XML.eEscopo_Importacao.XML_Completo;
			}

			Util.Trabalho.Iniciar("Aguarde, Importando dados de XML", true);
			// One connection serves every file and every save in the run. It is closed once, after
			// the loop.
			CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			// The allowed CFOPs are the semicolon-separated codes in the text box, by default six
			// codes such as 5101 and 6102.
			String[] sCFOPs_Permitidos = this.textEdit_Cfops.Text.Trim().Split(';');
			// Row handles 0 to DataRowCount - 1 walk the view's data rows in their displayed
			// order.
			for (Int32 p = 0; p <= this.gridView_Arquivos.DataRowCount - 1; p++)
			{
				this.gridView_Arquivos.SetRowCellValue(p, "Icone", Icones_16.Play_2);
				// Lets the grid repaint the running icon before the long per-file work starts.
				Application.DoEvents();
				// Runs before each file, so every file is imported into the same connection from
				// the same starting state.
				clsImportar_XML.Excluir_Nota(objConexao);
				// The Arquivo cell holds the full path written by Localizar_Arquivos_XML.
				// sID_Normalizada from the version importer is the key passed to the
				// Importar_Cliente, Importar_Fornecedor and Importar_Produtos calls below.
				if (this.Importar_XML(this.gridView_Arquivos.GetRowCellValue(p, "Arquivo").ToString(), objConexao, out sRetorno, out sID_Normalizada, eEscopo))
				{
					if (bCliente)
					{
						// sRetorno is passed by ref, so any message set here decides whether the
						// row ends as OK or as a warning. A null result saves nothing.
						clsCliente objCliente = clsImportar_XML.Importar_Cliente(objConexao, Util.Sessao.Sessao_Atual, sID_Normalizada, ref sRetorno, bAlteracao);
						if (objCliente != null)
						{
							// IM is emptied on every imported client before it is saved.
							objCliente.IM = "";
							objCliente.Salvar();
						}
					}
					else if (bFornecedor)
					{
						clsFornecedor objFornecedor = clsImportar_XML.Importar_Fornecedor(objConexao, Util.Sessao.Sessao_Atual, sID_Normalizada, ref sRetorno,bAlteracao);
						if (objFornecedor != null)
						{
							objFornecedor.Salvar();
						}
					}
					else
					{
						// The counters are reset for each file, so the summary written to the grid
						// describes only the current file's products.
						iImportados = 0;
						iRepetidos = 0;
						iErros = 0;

						if (bProduto)
						{
							List<clsProduto> lstProds = clsImportar_XML.Importar_Produtos(objConexao, Util.Sessao.Sessao_Atual, sID_Normalizada, sCFOPs_Permitidos);
							// With an empty list, the counters stay zero and the row is marked OK
							// with the Importar_XML message.
							if (lstProds.Count > 0)
							{
								// Cleared so that only the counters summary written after the loop
								// is shown.
								sRetorno = string.Empty;
								foreach (clsProduto obj in lstProds)
								{
									// Products whose code already exists are counted as repeated
									// and left untouched. Only new codes get the defaults below.
									if (!obj.Existe_Codigo())
									{
										try
										{
											clsFamilia_Nivel_3 objFam3 = new clsFamilia_Nivel_3(Util.Sessao.Sessao_Atual);
											// The ID is not validated here. A family that doesn't
											// exist can only surface when Salvar runs.
											objFam3.ID = this.textEdit_Familia.Text;
											obj.Familia_Nivel_3 = objFam3;
											clsFabricante objFab = new clsFabricante(Util.Sessao.Sessao_Atual);
											// New products always get this manufacturer, SPED item
											// type and set of CST/CSOSN codes. Only the family
											// comes from the screen.
											objFab.ID = "010001";
											obj.Fabricante = objFab;

											clsSPED_Tipo_Item objSpedTipoItem = new clsSPED_Tipo_Item(Util.Sessao.Sessao_Atual);
											objSpedTipoItem.ID = "00";
											obj.SPED_Tipo_Item = objSpedTipoItem;

											// The CST and CSOSN objects are built with a null
											// session and the shared connection. The family,
											// manufacturer and SPED type take the session instead.
											clsCST_ICMS_Origem objCstOrigem = new clsCST_ICMS_Origem(null, objConexao);
											objCstOrigem.ID = "0";
											obj.CST_Origem = objCstOrigem;
											clsCST_ICMS objCst = new clsCST_ICMS(null, objConexao);
											objCst.ID = "00";
											obj.CST_ICMS = objCst;
											clsCST_PIS objCstPIS = new clsCST_PIS(null, objConexao);
											objCstPIS.ID = "99";
											obj.CST_PIS = objCstPIS;
											clsCST_IPI objCstIPI = new clsCST_IPI(null, objConexao);
											objCstIPI.ID = "99";
											obj.CST_IPI = objCstIPI;
											clsCST_COFINS objCstCOFINS = new clsCST_COFINS(null, objConexao);
											objCstCOFINS.ID = "99";
											obj.CST_COFINS = objCstCOFINS;
											clsCSOSN objCsosn = new clsCSOSN(null, objConexao);
											objCsosn.ID = "101";
											obj.CSOSN = objCsosn;

											obj.Loja_Virtual_Data_Envio = DateTime.Now;
											obj.Loja_Virtual_Enviar = false;

											// Salvar is inside the try, so if it throws,
											// Atualizar_Preco is skipped for that product and
											// iErros grows by one.
											obj.Salvar();
											// Writes the product's Preco_01 as price 01 after the
											// save, so it runs only once the product exists.
											obj.Atualizar_Preco(01, obj.Preco_01, "Tela Importação", string.Empty, Global.GlobalUtil.Compilacao);
										}
										catch
										{
											iErros++;
										}
										// This is counted even when Salvar or Atualizar_Preco
										// threw, so a failed product shows in both totals. For
										// example, three new products with one failure gives
										// "Importados: 3 | Repetidos: 0 | Erro: 1".
										iImportados++;
									}
									else
									{
										iRepetidos++;
									}
								}

								sRetorno = String.Format("Importados: {0} | Repetidos: {1} | Erro: {2}", iImportados.ToString(), iRepetidos.ToString(), iErros.ToString());
							}
						}
					}

					// sRetorno for products is the counters summary, or the text from Importar_XML
					// when no product matched the CFOP list.
					if (bProduto)
					{
						// For products, any error or repeated code turns the row into a warning.
						// For the other scopes, a non-empty return message does the same.
						if (iErros > 0 || iRepetidos > 0)
						{
							this.gridView_Arquivos.SetRowCellValue(p, "Icone", Icones_16.OK_2);
							this.gridView_Arquivos.SetRowCellValue(p, "Observacoes", String.Format("ATENÇÃO: {0}", sRetorno));
						}
						else
						{
							// A clean product run still shows the summary, for example
							// "Importados: 2 | Repetidos: 0 | Erro: 0", with the Ok icon.
							this.gridView_Arquivos.SetRowCellValue(p, "Icone", Icones_16.Ok);
							this.gridView_Arquivos.SetRowCellValue(p, "Observacoes", sRetorno);
						}
					}
					else
					{
						// A message made only of spaces counts as empty, so the row gets the Ok
						// icon.
						if (!String.IsNullOrWhiteSpace(sRetorno))
						{
							this.gridView_Arquivos.SetRowCellValue(p, "Icone", Icones_16.OK_2);
							this.gridView_Arquivos.SetRowCellValue(p, "Observacoes", String.Format("ATENÇÃO: {0}", sRetorno));
						}
						else
						{
							this.gridView_Arquivos.SetRowCellValue(p, "Icone", Icones_16.Ok);
							this.gridView_Arquivos.SetRowCellValue(p, "Observacoes", string.Empty);
						}
					}
					// Only rows whose file loaded are scrolled into view.
					this.gridView_Arquivos.MakeRowVisible(p);
				}
				else
				{
					// Reached when the version is unknown or the version importer threw; the
					// message carries that text.
					this.gridView_Arquivos.SetRowCellValue(p, "Icone", Icones_16.Excluir);
					this.gridView_Arquivos.SetRowCellValue(p, "Observacoes", String.Format("ERRO: {0}", sRetorno));
				}
				// Yields again so the new icon and message are painted before the next file
				// starts.
				Application.DoEvents();
			}

			objConexao.Fechar();

			Util.Trabalho.Descansar();

			// Shown after every run, even when each row failed, so the grid is where results are
			// read.
			Util.Mensagem.Exibir_Informacao("Arquivos processados. Verifique na lista acima eventuais erros ou avisos.");
		}

		/// <summary>
		/// Loads each listed XML with the Cliente scope and marks every row that loads as a warning
		/// carrying its message. No clients, suppliers or products are saved here.
		/// </summary>
		private void _Importar_XML_Nota_Fiscal_Somente_Tabela()
		{
			clsImportar_XML.eEscopo_Importacao eEscopo = clsImportar_XML.eEscopo_Importacao.XML_Completo;
			// Replaces the starting value, so every file is loaded with Grupo_DEST.
			eEscopo = clsImportar_XML.eEscopo_Importacao.Grupo_DEST;


			Util.Trabalho.Iniciar("Aguarde, Importando dados de XML", true);
			String sRetorno, sID_Normalizada;
			CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			for (Int32 p = 0; p <= this.gridView_Arquivos.DataRowCount - 1; p++)
			{
				this.gridView_Arquivos.SetRowCellValue(p, "Icone", Icones_16.Play_2);
				Application.DoEvents();
				clsImportar_XML.Excluir_Nota(objConexao);

				if (this.Importar_XML(this.gridView_Arquivos.GetRowCellValue(p, "Arquivo").ToString(), objConexao, out sRetorno, out sID_Normalizada, eEscopo))
				{
					// Every row that loads gets the warning icon. When sRetorno is empty, the text
					// reads just "ATENÇÃO: ".
					this.gridView_Arquivos.SetRowCellValue(p, "Icone", Icones_16.OK_2);
					this.gridView_Arquivos.SetRowCellValue(p, "Observacoes", String.Format("ATENÇÃO: {0}", sRetorno));
					this.gridView_Arquivos.MakeRowVisible(p);
				}
				else
				{
					this.gridView_Arquivos.SetRowCellValue(p, "Icone", Icones_16.Excluir);
					this.gridView_Arquivos.SetRowCellValue(p, "Observacoes", String.Format("ERRO: {0}", sRetorno));
				}
				Application.DoEvents();
			}

			objConexao.Fechar();

			Util.Trabalho.Descansar();

			Util.Mensagem.Exibir_Informacao("Arquivos processados. Verifique na lista acima eventuais erros ou avisos.");
		}

		/// <summary>
		/// Reads the whole file up front; an unreadable file is reported and nothing else is done.
		/// </summary>
		private void Importar_Outros()
		{
			String[] arrLinhas;
			try
			{
				// ReadAllLines loads the whole file into memory before the type is checked.
				arrLinhas = File.ReadAllLines(this.textEdit_Outros_Caminho.Text);
			}
			catch (Exception ex)
			{
				Util.Erros.Processar_Erro(ex, "Não foi possível abrir o arquivo selecionado devido ao erro detalhado abaixo.");
				return;
			}

			if (this.comboBoxEdit_Tipo_Arquivo.Text.Substring(0, 2) == "10")
			{
				foreach (String sLinha in arrLinhas)
				{
				}
			}
			else if (this.comboBoxEdit_Tipo_Arquivo.Text.Substring(0, 2) == "20")
			{

			}


		}

		#endregion
		
		#region "Rotinas de Apoio"

		/// <summary>
		/// Image indexes refer to the shared 16 and 32 pixel image collections. The three items
		/// added to the type combo must keep their two-digit prefixes, because the import code
		/// branches on them.
		/// </summary>
		private void Inicializar_Componentes()
		{
			// The ImageIndex values set below refer to these collections, so these assignments
			// come first.
			this.ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
			this.ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
			this.simpleButton_XML_Buscar.Image = Icones_16.Buscar;
			this.ribbonPage_XML.Visible = true;

			#region "Importação XML"
			this.barButtonItem_Importar_Cliente.ImageIndex = 10;
			this.barButtonItem_Importar_Cliente.LargeImageIndex = 10;
			this.barButtonItem_Importar_Cliente.Enabled = false;
			this.barButtonItem_Importar_Fornecedor.ImageIndex = 10;
			this.barButtonItem_Importar_Fornecedor.LargeImageIndex = 10;
			this.barButtonItem_Importar_Fornecedor.Enabled = false;
			this.barButtonItem_Importar_Produtos.ImageIndex = 10;
			this.barButtonItem_Importar_Produtos.LargeImageIndex = 10;
			this.barButtonItem_Importar_Produtos.Enabled = false;
			this.barButtonItem_Importar_Notas_fiscais.ImageIndex = 10;
			this.barButtonItem_Importar_Notas_fiscais.LargeImageIndex = 10;
			this.barButtonItem_Importar_Notas_fiscais.Enabled = false;
			#endregion

			#region "Importação Outros"
			this.ribbonPage_Outros.Visible = false;
			this.barButtonItem_Importar.ImageIndex = 124;
			this.barButtonItem_Importar.LargeImageIndex = 124;
			this.barButtonItem_Importar.Enabled = false;
			// Only the "30" item runs an import. The "10" and "20" items fall through to the CSV
			// preview in barButtonItem_Importar_ItemClick.
			this.comboBoxEdit_Tipo_Arquivo.Properties.Items.AddRange(new String[] { "10 - CSV - Conta Contábil de Fornecedor [CNPJ e Conta]", "20 - CSV - Conta Contábil de Cliente [CNPJ e Conta]", "30 - Van Torvedex Planilha de Clientes" });
			#endregion

		}

		/// <summary>
		/// The column names must match the grid columns' FieldName values and the names the import
		/// loops pass to SetRowCellValue.
		/// </summary>
		private DataSet Criar_DataSet_Arquivos()
		{
			DataSet ds = new DataSet();

			DataTable dt = new DataTable();
			DataColumn C1 = new DataColumn("Icone", typeof(System.Drawing.Image));
			DataColumn C2 = new DataColumn("Arquivo", typeof(String));
			DataColumn C3 = new DataColumn("Observacoes", typeof(String));
			DataColumn C4 = new DataColumn("Data", typeof(DateTime));

			dt.Columns.Add(C1);
			dt.Columns.Add(C2);
			dt.Columns.Add(C3);
			dt.Columns.Add(C4);

			ds.Tables.Add(dt);

			return ds;
		}

		/// <summary>
		/// Lists the *.xml files at the top level of the chosen folder, each with its last write
		/// time. The four XML import buttons are enabled only when at least one file is found.
		/// </summary>
		private void Localizar_Arquivos_XML()
		{
			Util.Trabalho.Iniciar(true);
			DataSet dsRetorno = this.Criar_DataSet_Arquivos();
			// Subfolders are not searched. A folder that can't be read makes GetFiles throw out of
			// this method.
			foreach (String sArquivo in Directory.GetFiles(this.textEdit_XML_Caminho.Text, "*.xml"))
			{
				DataRow dr = dsRetorno.Tables[0].NewRow();
				dr["Icone"] = Icones_16.Play;
				dr["Arquivo"] = sArquivo;
				dr["Observacoes"] = string.Empty;
				FileInfo fi = new FileInfo(sArquivo);
				dr["Data"] = fi.LastWriteTime;
				dsRetorno.Tables[0].Rows.Add(dr);
			}

			// A new table replaces the old one, so the icons and messages from earlier runs are
			// cleared on every search.
			this.gridControl_Arquivos.DataSource = dsRetorno.Tables[0];
			// The same test drives all four buttons, so they are always enabled or disabled
			// together.
			this.barButtonItem_Importar_Cliente.Enabled = dsRetorno.Tables[0].Rows.Count > 0;
			this.barButtonItem_Importar_Produtos.Enabled = dsRetorno.Tables[0].Rows.Count > 0;
			this.barButtonItem_Importar_Fornecedor.Enabled = dsRetorno.Tables[0].Rows.Count > 0;
			this.barButtonItem_Importar_Notas_fiscais.Enabled = dsRetorno.Tables[0].Rows.Count > 0;
			Util.Trabalho.Descansar();
		}

		/// <summary>
		/// Picks the importer from the first character of the XML version, so "4.00" selects
		/// Importar_XML_400. The result is true only when that importer returns without throwing.
		/// On failure, the exception message is returned in sMensagem_Retorno and sIDE_Id stays
		/// empty.
		/// </summary>
		private Boolean Importar_XML(String sArquivo_XML,CALTARIX.ConexaoSqlClient objConexao, out String sMensagem_Retorno, out String sIDE_Id, clsImportar_XML.eEscopo_Importacao Escopo)
		{
			String sVersao;
			Boolean bRetorno = false;

			sMensagem_Retorno = string.Empty;
			sIDE_Id = string.Empty;

			sVersao = CALTARIX.NFe.Schemas.Std.Util.Pegar_Versao_XML(sArquivo_XML);
			// A file whose version cannot be read is reported as invalid without calling any
			// importer.
			if (!String.IsNullOrWhiteSpace(sVersao))
			{
				// Only the major digit is compared, so "3.10" goes to Importar_XML_300 and "1.10"
				// to the unsupported branch.
				sVersao = sVersao.Substring(0, 1);
				#region "Versões Possíveis 2.00 3.00 4.00"
				if (sVersao == "2")
				{
					try
					{
						// sIDE_Id is filled by the importer. The catch leaves it at whatever the
						// importer assigned before throwing.
						clsImportar_XML.Importar_XML_200(objConexao, sArquivo_XML, out sIDE_Id, Escopo);
						sArquivo_XML = string.Empty;
						bRetorno = true;
					}
					catch (Exception ex)
					{
						sMensagem_Retorno = ex.Message;
						bRetorno = false;
					}
				}
				else if (sVersao == "3")
				{
					try
					{
						clsImportar_XML.Importar_XML_300(objConexao, sArquivo_XML, out sIDE_Id, Escopo);
						sArquivo_XML = string.Empty;
						bRetorno = true;
					}
					catch (Exception ex)
					{
						sMensagem_Retorno = ex.Message;
						bRetorno = false;
					}
				}
				else if (sVersao == "4")
				{
					try
					{
						clsImportar_XML.Importar_XML_400(objConexao, sArquivo_XML, out sIDE_Id, Escopo);
						sArquivo_XML = string.Empty;
						bRetorno = true;
					}
					catch (Exception ex)
					{
						sMensagem_Retorno = ex.Message;
						bRetorno = false;
					}
				}
				else
				{
					sMensagem_Retorno = "Arquivo inválido ou versão não suportada";
					bRetorno = false;
				}
				#endregion
			}
			else
			{
				sMensagem_Retorno = "Arquivo Inválido. Não foi possível determinar a versão do XML";
				bRetorno = false;
			}

			return bRetorno;
		}

		#endregion

		private void barButtonItem_Importar_Produtos_ItemClick_1(object sender, ItemClickEventArgs e)
		{

		}

		/// <summary>
		/// Imports clients from the sheet "Planilha1" of an Excel workbook through the ACE OLE DB
		/// provider.
		/// </summary>
		private void Importar_RalneRel(String sCaminho)
		{
			OleDbConnectionStringBuilder srcConnBuilder = new OleDbConnectionStringBuilder();
			srcConnBuilder.Provider = "Microsoft.ACE.OLEDB.12.0";
			srcConnBuilder.DataSource = sCaminho;
			// HDR=NO makes the header line arrive as the first data row, and that row is removed
			// before the loop.
			srcConnBuilder["Extended Properties"] = "Excel 12.0 Xml;HDR=NO;";
			string srcConn = srcConnBuilder.ConnectionString;


			// The interpolation yields "SELECT * FROM [Planilha1$]". A workbook without that sheet
			// makes Fill throw.
			string srcQuery = $"SELECT * FROM [{"Planilha1"}$]";
			OleDbDataAdapter myCommand = new OleDbDataAdapter(srcQuery, srcConn);
			DataSet ds = new DataSet();
			// Fill errors reach the caller unchanged, before the wait state or the SQL connection
			// are opened.
			try
			{
				//Fill the DataTable
				myCommand.Fill(ds);
			}
			catch
			{
				throw;
			}

			// The progress counter counts the data rows left after the header row is dropped.
			Util.Trabalho.Iniciar(true);
			CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			
			//eliminate first header row
			ds.Tables[0].Rows.RemoveAt(0);
			//initialize the progress
			Util.Trabalho.Progresso.Iniciar(ds.Tables[0].Rows.Count, false);
			// Removing the header first keeps Progresso_Atual and the total in the notice on the
			// same count. For 50 data rows, the notices run from 1 of 50 to 50 of 50.
			foreach (System.Data.DataRow row in ds.Tables[0].Rows) //iterate through each row 
			{
				//increment progress
				Util.Trabalho.Progresso.Incrementar();
				Util.Trabalho.Atualizar_Aviso(String.Format("Processando registro {0} de {1}, aguarde.", Util.Trabalho.Progresso.Progresso_Atual, ds.Tables[0].Rows.Count), true);
				
				// Built on the shared connection, so every row's load and save use the same
				// session and connection.
				clsCliente objCliente = new clsCliente(Util.Sessao.Sessao_Atual, objConexao);
				// The client ID is "01" followed by the first cell. When no client with that ID
				// can be loaded, a new empty client is used instead.
				objCliente.ID = "01" + row[0].ToString(); //entire number to the ID
				// For a first cell of 4521, the lookup ID is "014521". The replacement client
				// built when the lookup fails is created without that ID.
				if (!objCliente.Carregar())
				{
					//if client doesn't exist, start a new
					objCliente = new clsCliente(Util.Sessao.Sessao_Atual, objConexao);
				}

				// Column map: 1 name, 2 trade name, 3–7 address parts copied to all three
				// addresses, 8–10 city, UF and country, 11 CNPJ, 12 IE/RG, 13 IM, 14–15 phones,
				// 16–17 e-mails.
				for (int c = 1; c < ds.Tables[0].Columns.Count; c++) //all columns from 1 to end (zero has already been set)
				{
					// The loop starts at 1, so column 0 is used only for the ID lookup above.
					if (c == 0)
					{
						objCliente.Codigo = row[c].ToString();
					}
					else if (c == 1)
						objCliente.Razao_Social = row[c].ToString();
					else if (c == 2)
						objCliente.Fantasia = row[c].ToString();
					else if (c == 3)
					{
						objCliente.Endereco_Comercial.Logradouro = row[c].ToString();
						objCliente.Endereco_Entrega.Logradouro = row[c].ToString();
						objCliente.Endereco_Cobranca.Logradouro = row[c].ToString();
					}
					else if (c == 4)
					{
						objCliente.Endereco_Comercial.Numero = row[c].ToString();
						objCliente.Endereco_Entrega.Numero = row[c].ToString();
						objCliente.Endereco_Cobranca.Numero = row[c].ToString();
					}
					else if (c == 5)
					{
						objCliente.Endereco_Comercial.Complemento = row[c].ToString();
						objCliente.Endereco_Entrega.Complemento = row[c].ToString();
						objCliente.Endereco_Cobranca.Complemento = row[c].ToString();
					}
					else if (c == 6)
					{
						objCliente.Endereco_Comercial.Bairro = row[c].ToString();
						objCliente.Endereco_Entrega.Bairro = row[c].ToString();
						objCliente.Endereco_Cobranca.Bairro = row[c].ToString();
					}
					else if (c == 7)
					{
						objCliente.Endereco_Comercial.CEP = row[c].ToString();
						objCliente.Endereco_Entrega.CEP = row[c].ToString();
						objCliente.Endereco_Cobranca.CEP = row[c].ToString();
					}
					else if (c == 8)
					{
						// Columns 9 and 10 are read here together with the city name, so a sheet
						// that has column 8 must also have columns 9 and 10. The same city object
						// is shared by all three addresses.
						clsCidade cidade = new clsCidade(null);
						cidade.Nome = row[c].ToString();
						cidade.UF = new clsUF(Util.Sessao.Sessao_Atual) { Sigla = row[9].ToString() };
						cidade.Pais = new clsPais(null) { Nome = row[10].ToString() };
						objCliente.Endereco_Comercial.Cidade = cidade;
						objCliente.Endereco_Entrega.Cidade = cidade;
						objCliente.Endereco_Cobranca.Cidade = cidade;
					}
					else if (c == 11)
						objCliente.CNPJ = row[c].ToString();
					else if (c == 12)
						objCliente.IE_RG = row[c].ToString();
					else if (c == 13)
						objCliente.IM = row[c].ToString();
					else if (c == 14)
						objCliente.Telefone_01 = row[c].ToString();
					else if (c == 15)
						objCliente.Telefone_02 = row[c].ToString();
					else if (c == 16)
						objCliente.Email_Comercial = row[c].ToString();
					else if (c == 17)
						objCliente.Email_Nfe = row[c].ToString();
				}

				// A failed save is reported and the loop carries on with the next row.
				try
				{
					// The client keeps the values of every mapped column, including empty strings
					// from blank cells.
					objCliente.Salvar();
				}
				catch(Exception e)
				{
					Util.Erros.Processar_Erro(e);
				}
			}

			// Disposed only after every row has been saved, since the loop reads from ds.
			myCommand.Dispose();
			ds.Dispose();


			Util.Trabalho.Descansar();

			Util.Mensagem.Exibir_Informacao("Importação concluída.");

		}

		protected override void Dispose(bool disposing)
		{
			// components is never assigned in InitializeComponent, so in practice only
			// base.Dispose does work here.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the ribbon with its two pages and the two tabs, each holding a parameter group
		/// and a grid. It also sets the defaults the imports read: the CFOP list and the family ID.
		/// </summary>
		private void InitializeComponent()
		{
			this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barButtonItem_Importar = new DevExpress.XtraBars.BarButtonItem();
			this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
			this.repositoryItemBreadCrumbEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemBreadCrumbEdit();
			this.barButtonItem_Importar_Cliente = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Importar_Fornecedor = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Importar_Produtos = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Importar_Notas_fiscais = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPage_XML = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPage_Outros = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.xtraTabControl_Importacao = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage_XML = new DevExpress.XtraTab.XtraTabPage();
			this.gridControl_Arquivos = new DevExpress.XtraGrid.GridControl();
			this.gridView_Arquivos = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
			this.checkEdit_Alteracao_Cliente = new DevExpress.XtraEditors.CheckEdit();
			this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
			this.checkEdit_Alteracao_Fornecedor = new DevExpress.XtraEditors.CheckEdit();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.textEdit_Cfops = new DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.textEdit_Familia = new DevExpress.XtraEditors.TextEdit();
			this.uscFiltro_Fabricante_Persistencia_Simples1 = new BriveVan.Consultas.Filtros.uscFiltro_Fabricante_Persistencia_Simples();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.simpleButton_XML_Buscar = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.textEdit_XML_Caminho = new DevExpress.XtraEditors.TextEdit();
			this.xtraTabPage_Outros = new DevExpress.XtraTab.XtraTabPage();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.comboBoxEdit_Tipo_Arquivo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.simpleButton_Abrir_Outros = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.textEdit_Outros_Caminho = new DevExpress.XtraEditors.TextEdit();
			this.folderBrowserDialog_Local = new System.Windows.Forms.FolderBrowserDialog();
			this.openFileDialog_Local = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemBreadCrumbEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Importacao)).BeginInit();
			this.xtraTabControl_Importacao.SuspendLayout();
			this.xtraTabPage_XML.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Arquivos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Arquivos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
			this.groupControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Alteracao_Cliente.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
			this.groupControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Alteracao_Fornecedor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Cfops.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Familia.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_XML_Caminho.Properties)).BeginInit();
			this.xtraTabPage_Outros.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Arquivo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Outros_Caminho.Properties)).BeginInit();
			this.SuspendLayout();

			this.ribbon_Principal.ApplicationButtonImageOptions.Image = global::BriveVan.Properties.Resources.Atmos_1_24x24;
			this.ribbon_Principal.ExpandCollapseItem.Id = 0;
			this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.ribbon_Principal.ExpandCollapseItem,
			this.barButtonItem_Importar,
			this.barEditItem1,
			this.barEditItem2,
			this.barButtonItem_Importar_Cliente,
			this.barButtonItem_Importar_Fornecedor,
			this.barButtonItem_Importar_Produtos,
			this.barButtonItem_Importar_Notas_fiscais});
			this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
			this.ribbon_Principal.MaxItemId = 8;
			this.ribbon_Principal.Name = "ribbon_Principal";
			this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
			this.ribbonPage_XML,
			this.ribbonPage_Outros});
			this.ribbon_Principal.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemTextEdit1,
			this.repositoryItemBreadCrumbEdit1});
			this.ribbon_Principal.Size = new System.Drawing.Size(1173, 143);
			this.ribbon_Principal.StatusBar = this.ribbonStatusBar;

			this.barButtonItem_Importar.Caption = "Importar";
			this.barButtonItem_Importar.Id = 1;
			this.barButtonItem_Importar.Name = "barButtonItem_Importar";

			this.barEditItem1.Caption = "barEditItem1";
			this.barEditItem1.Edit = this.repositoryItemTextEdit1;
			this.barEditItem1.Id = 2;
			this.barEditItem1.Name = "barEditItem1";

			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";

			this.barEditItem2.Caption = "barEditItem2";
			this.barEditItem2.Edit = this.repositoryItemBreadCrumbEdit1;
			this.barEditItem2.Id = 3;
			this.barEditItem2.Name = "barEditItem2";

			this.repositoryItemBreadCrumbEdit1.AutoHeight = false;
			this.repositoryItemBreadCrumbEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemBreadCrumbEdit1.Name = "repositoryItemBreadCrumbEdit1";

			this.barButtonItem_Importar_Cliente.Caption = "Importar Clientes";
			this.barButtonItem_Importar_Cliente.Id = 4;
			this.barButtonItem_Importar_Cliente.Name = "barButtonItem_Importar_Cliente";

			this.barButtonItem_Importar_Fornecedor.Caption = "Importar Fornecedores";
			this.barButtonItem_Importar_Fornecedor.Id = 5;
			this.barButtonItem_Importar_Fornecedor.Name = "barButtonItem_Importar_Fornecedor";

			this.barButtonItem_Importar_Produtos.Caption = "Importar Produtos";
			this.barButtonItem_Importar_Produtos.Id = 6;
			this.barButtonItem_Importar_Produtos.Name = "barButtonItem_Importar_Produtos";
			this.barButtonItem_Importar_Produtos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Importar_Produtos_ItemClick_1);

			this.barButtonItem_Importar_Notas_fiscais.Caption = "Importar NF Tabela Base";
			this.barButtonItem_Importar_Notas_fiscais.Id = 7;
			this.barButtonItem_Importar_Notas_fiscais.Name = "barButtonItem_Importar_Notas_fiscais";

			this.ribbonPage_XML.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
			this.ribbonPageGroup1});
			this.ribbonPage_XML.Name = "ribbonPage_XML";
			this.ribbonPage_XML.Text = "Importar XML";

			this.ribbonPageGroup1.AllowTextClipping = false;
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Importar_Cliente);
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Importar_Fornecedor);
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Importar_Produtos);
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Importar_Notas_fiscais);
			this.ribbonPageGroup1.Name = "ribbonPageGroup1";
			this.ribbonPageGroup1.Text = "Importação";

			this.ribbonPage_Outros.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
			this.ribbonPageGroup2});
			this.ribbonPage_Outros.Name = "ribbonPage_Outros";
			this.ribbonPage_Outros.Text = "Importar Outros";

			this.ribbonPageGroup2.AllowTextClipping = false;
			this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Importar);
			this.ribbonPageGroup2.Name = "ribbonPageGroup2";
			this.ribbonPageGroup2.Text = "Importação";

			this.ribbonStatusBar.Location = new System.Drawing.Point(0, 599);
			this.ribbonStatusBar.Name = "ribbonStatusBar";
			this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
			this.ribbonStatusBar.Size = new System.Drawing.Size(1173, 31);

			this.xtraTabControl_Importacao.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControl_Importacao.Location = new System.Drawing.Point(0, 143);
			this.xtraTabControl_Importacao.Name = "xtraTabControl_Importacao";
			this.xtraTabControl_Importacao.SelectedTabPage = this.xtraTabPage_XML;
			this.xtraTabControl_Importacao.Size = new System.Drawing.Size(1173, 456);
			this.xtraTabControl_Importacao.TabIndex = 2;
			this.xtraTabControl_Importacao.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.xtraTabPage_XML,
			this.xtraTabPage_Outros});

			this.xtraTabPage_XML.Controls.Add(this.gridControl_Arquivos);
			this.xtraTabPage_XML.Controls.Add(this.groupControl1);
			this.xtraTabPage_XML.Name = "xtraTabPage_XML";
			this.xtraTabPage_XML.Size = new System.Drawing.Size(1167, 428);
			this.xtraTabPage_XML.Text = "Via XML NF-e";

			this.gridControl_Arquivos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gridControl_Arquivos.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.gridControl_Arquivos.Location = new System.Drawing.Point(9, 190);
			this.gridControl_Arquivos.MainView = this.gridView_Arquivos;
			this.gridControl_Arquivos.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.gridControl_Arquivos.Name = "gridControl_Arquivos";
			this.gridControl_Arquivos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemPictureEdit1});
			this.gridControl_Arquivos.Size = new System.Drawing.Size(1149, 263);
			this.gridControl_Arquivos.TabIndex = 6;
			this.gridControl_Arquivos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView_Arquivos});

			this.gridView_Arquivos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumn1,
			this.gridColumn2,
			this.gridColumn4,
			this.gridColumn3});
			this.gridView_Arquivos.GridControl = this.gridControl_Arquivos;
			this.gridView_Arquivos.Name = "gridView_Arquivos";
			this.gridView_Arquivos.OptionsBehavior.Editable = false;
			this.gridView_Arquivos.OptionsView.ShowGroupPanel = false;

			this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn1.Caption = "#";
			this.gridColumn1.ColumnEdit = this.repositoryItemPictureEdit1;
			this.gridColumn1.FieldName = "Icone";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			this.gridColumn1.Width = 44;

			this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";

			this.gridColumn2.Caption = "Arquivo";
			this.gridColumn2.FieldName = "Arquivo";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 1;
			this.gridColumn2.Width = 389;

			this.gridColumn4.Caption = "Data Modificação";
			this.gridColumn4.FieldName = "Data";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 2;

			this.gridColumn3.Caption = "Observações";
			this.gridColumn3.FieldName = "Observacoes";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 3;
			this.gridColumn3.Width = 447;

			this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.groupControl1.AppearanceCaption.Options.UseFont = true;
			this.groupControl1.Controls.Add(this.groupControl5);
			this.groupControl1.Controls.Add(this.groupControl4);
			this.groupControl1.Controls.Add(this.groupControl3);
			this.groupControl1.Controls.Add(this.simpleButton_XML_Buscar);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Controls.Add(this.textEdit_XML_Caminho);
			this.groupControl1.Location = new System.Drawing.Point(9, 11);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(1149, 174);
			this.groupControl1.TabIndex = 0;
			this.groupControl1.Text = "Parâmetros";

			this.groupControl5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupControl5.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.groupControl5.AppearanceCaption.Options.UseFont = true;
			this.groupControl5.Controls.Add(this.checkEdit_Alteracao_Cliente);
			this.groupControl5.Location = new System.Drawing.Point(611, 105);
			this.groupControl5.Name = "groupControl5";
			this.groupControl5.Size = new System.Drawing.Size(533, 49);
			this.groupControl5.TabIndex = 8;
			this.groupControl5.Text = "Parâmetros para Importação de Clientes";

			this.checkEdit_Alteracao_Cliente.Location = new System.Drawing.Point(20, 23);
			this.checkEdit_Alteracao_Cliente.MenuManager = this.ribbon_Principal;
			this.checkEdit_Alteracao_Cliente.Name = "checkEdit_Alteracao_Cliente";
			this.checkEdit_Alteracao_Cliente.Properties.Caption = "Permite além da inclusão a alteração do cadastro";
			this.checkEdit_Alteracao_Cliente.Size = new System.Drawing.Size(357, 19);
			this.checkEdit_Alteracao_Cliente.TabIndex = 8;

			this.groupControl4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupControl4.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.groupControl4.AppearanceCaption.Options.UseFont = true;
			this.groupControl4.Controls.Add(this.checkEdit_Alteracao_Fornecedor);
			this.groupControl4.Location = new System.Drawing.Point(611, 49);
			this.groupControl4.Name = "groupControl4";
			this.groupControl4.Size = new System.Drawing.Size(533, 50);
			this.groupControl4.TabIndex = 6;
			this.groupControl4.Text = "Parâmetros para Importação de Fornecedor";

			this.checkEdit_Alteracao_Fornecedor.Location = new System.Drawing.Point(20, 23);
			this.checkEdit_Alteracao_Fornecedor.MenuManager = this.ribbon_Principal;
			this.checkEdit_Alteracao_Fornecedor.Name = "checkEdit_Alteracao_Fornecedor";
			this.checkEdit_Alteracao_Fornecedor.Properties.Caption = "Permite além da inclusão a alteração do cadastro";
			this.checkEdit_Alteracao_Fornecedor.Size = new System.Drawing.Size(357, 19);
			this.checkEdit_Alteracao_Fornecedor.TabIndex = 7;

			this.groupControl3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.groupControl3.AppearanceCaption.Options.UseFont = true;
			this.groupControl3.Controls.Add(this.labelControl6);
			this.groupControl3.Controls.Add(this.textEdit_Cfops);
			this.groupControl3.Controls.Add(this.labelControl2);
			this.groupControl3.Controls.Add(this.textEdit_Familia);
			this.groupControl3.Controls.Add(this.uscFiltro_Fabricante_Persistencia_Simples1);
			this.groupControl3.Controls.Add(this.labelControl3);
			this.groupControl3.Location = new System.Drawing.Point(9, 49);
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.Size = new System.Drawing.Size(596, 105);
			this.groupControl3.TabIndex = 5;
			this.groupControl3.Text = "Parâmetros para Importação de Produtos";

			this.labelControl6.Location = new System.Drawing.Point(134, 57);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(138, 13);
			this.labelControl6.TabIndex = 7;
			this.labelControl6.Text = "Apenas produtos com CFOP:";

			this.textEdit_Cfops.EditValue = "5101;6101;5401;6401;5102;6102";
			this.textEdit_Cfops.Location = new System.Drawing.Point(278, 54);
			this.textEdit_Cfops.MenuManager = this.ribbon_Principal;
			this.textEdit_Cfops.Name = "textEdit_Cfops";
			this.textEdit_Cfops.Size = new System.Drawing.Size(313, 20);
			this.textEdit_Cfops.TabIndex = 8;

			this.labelControl2.Location = new System.Drawing.Point(5, 30);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(55, 13);
			this.labelControl2.TabIndex = 5;
			this.labelControl2.Text = "Fabricante:";

			this.textEdit_Familia.EditValue = "01010101";
			this.textEdit_Familia.Location = new System.Drawing.Point(66, 53);
			this.textEdit_Familia.MenuManager = this.ribbon_Principal;
			this.textEdit_Familia.Name = "textEdit_Familia";
			this.textEdit_Familia.Size = new System.Drawing.Size(62, 20);
			this.textEdit_Familia.TabIndex = 6;

			this.uscFiltro_Fabricante_Persistencia_Simples1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.uscFiltro_Fabricante_Persistencia_Simples1.Fabricante = null;
			this.uscFiltro_Fabricante_Persistencia_Simples1.Location = new System.Drawing.Point(66, 27);
			this.uscFiltro_Fabricante_Persistencia_Simples1.Margin = new System.Windows.Forms.Padding(4);
			this.uscFiltro_Fabricante_Persistencia_Simples1.Name = "uscFiltro_Fabricante_Persistencia_Simples1";
			this.uscFiltro_Fabricante_Persistencia_Simples1.Size = new System.Drawing.Size(525, 20);
			this.uscFiltro_Fabricante_Persistencia_Simples1.TabIndex = 4;

			this.labelControl3.Location = new System.Drawing.Point(5, 56);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(50, 13);
			this.labelControl3.TabIndex = 5;
			this.labelControl3.Text = "ID Família:";

			this.simpleButton_XML_Buscar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton_XML_Buscar.Location = new System.Drawing.Point(1069, 23);
			this.simpleButton_XML_Buscar.Name = "simpleButton_XML_Buscar";
			this.simpleButton_XML_Buscar.Size = new System.Drawing.Size(75, 23);
			this.simpleButton_XML_Buscar.TabIndex = 2;
			this.simpleButton_XML_Buscar.Text = "Buscar";

			this.labelControl1.Location = new System.Drawing.Point(9, 26);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(323, 13);
			this.labelControl1.TabIndex = 1;
			this.labelControl1.Text = "Local onde se encontram os arquivos XML de Nota Fiscal Eletrônica:";

			this.textEdit_XML_Caminho.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textEdit_XML_Caminho.Location = new System.Drawing.Point(340, 23);
			this.textEdit_XML_Caminho.MenuManager = this.ribbon_Principal;
			this.textEdit_XML_Caminho.Name = "textEdit_XML_Caminho";
			this.textEdit_XML_Caminho.Properties.ReadOnly = true;
			this.textEdit_XML_Caminho.Size = new System.Drawing.Size(723, 20);
			this.textEdit_XML_Caminho.TabIndex = 0;

			this.xtraTabPage_Outros.Controls.Add(this.gridControl1);
			this.xtraTabPage_Outros.Controls.Add(this.groupControl2);
			this.xtraTabPage_Outros.Name = "xtraTabPage_Outros";
			this.xtraTabPage_Outros.Size = new System.Drawing.Size(1167, 428);
			this.xtraTabPage_Outros.Text = "Outras Fontes";

			this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gridControl1.Location = new System.Drawing.Point(9, 120);
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.MenuManager = this.ribbon_Principal;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.Size = new System.Drawing.Size(1151, 302);
			this.gridControl1.TabIndex = 1;
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView1});

			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";

			this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.groupControl2.AppearanceCaption.Options.UseFont = true;
			this.groupControl2.Controls.Add(this.comboBoxEdit_Tipo_Arquivo);
			this.groupControl2.Controls.Add(this.simpleButton_Abrir_Outros);
			this.groupControl2.Controls.Add(this.labelControl5);
			this.groupControl2.Controls.Add(this.labelControl4);
			this.groupControl2.Controls.Add(this.textEdit_Outros_Caminho);
			this.groupControl2.Location = new System.Drawing.Point(9, 11);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(1151, 103);
			this.groupControl2.TabIndex = 0;
			this.groupControl2.Text = "Parâmetros";

			this.comboBoxEdit_Tipo_Arquivo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxEdit_Tipo_Arquivo.Location = new System.Drawing.Point(96, 68);
			this.comboBoxEdit_Tipo_Arquivo.MenuManager = this.ribbon_Principal;
			this.comboBoxEdit_Tipo_Arquivo.Name = "comboBoxEdit_Tipo_Arquivo";
			this.comboBoxEdit_Tipo_Arquivo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_Tipo_Arquivo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_Tipo_Arquivo.Size = new System.Drawing.Size(961, 20);
			this.comboBoxEdit_Tipo_Arquivo.TabIndex = 6;

			this.simpleButton_Abrir_Outros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton_Abrir_Outros.Location = new System.Drawing.Point(1063, 43);
			this.simpleButton_Abrir_Outros.Name = "simpleButton_Abrir_Outros";
			this.simpleButton_Abrir_Outros.Size = new System.Drawing.Size(75, 23);
			this.simpleButton_Abrir_Outros.TabIndex = 5;
			this.simpleButton_Abrir_Outros.Text = "Buscar";

			this.labelControl5.Location = new System.Drawing.Point(11, 71);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(79, 13);
			this.labelControl5.TabIndex = 4;
			this.labelControl5.Text = "Tipo de Arquivo:";

			this.labelControl4.Location = new System.Drawing.Point(11, 24);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(80, 13);
			this.labelControl4.TabIndex = 4;
			this.labelControl4.Text = "Fonte de Dados:";

			this.textEdit_Outros_Caminho.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textEdit_Outros_Caminho.Location = new System.Drawing.Point(11, 45);
			this.textEdit_Outros_Caminho.MenuManager = this.ribbon_Principal;
			this.textEdit_Outros_Caminho.Name = "textEdit_Outros_Caminho";
			this.textEdit_Outros_Caminho.Properties.ReadOnly = true;
			this.textEdit_Outros_Caminho.Size = new System.Drawing.Size(1046, 20);
			this.textEdit_Outros_Caminho.TabIndex = 3;

			this.openFileDialog_Local.FileName = "openFileDialog1";

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1173, 630);
			this.Controls.Add(this.xtraTabControl_Importacao);
			this.Controls.Add(this.ribbonStatusBar);
			this.Controls.Add(this.ribbon_Principal);
			this.Name = "frmImportacao_Cadastral";
			this.Ribbon = this.ribbon_Principal;
			this.StatusBar = this.ribbonStatusBar;
			this.Text = "Importação Cadastral";
			this.Load += new System.EventHandler(this.frmImportacao_Cadastral_Load);
			((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemBreadCrumbEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Importacao)).EndInit();
			this.xtraTabControl_Importacao.ResumeLayout(false);
			this.xtraTabPage_XML.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Arquivos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Arquivos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
			this.groupControl5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Alteracao_Cliente.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
			this.groupControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Alteracao_Fornecedor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.groupControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Cfops.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Familia.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_XML_Caminho.Properties)).EndInit();
			this.xtraTabPage_Outros.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Arquivo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Outros_Caminho.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
