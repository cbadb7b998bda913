/*
 * Lets the user pick products in a grid and publish them to a VTEX store, with JPEG files in a
 * configured upload folder serving as product images. Atualizar_Grid fills the grid from
 * Consulta_Produtos_Vtex. When the image filter is on, it keeps only products with a matching
 * image file and records each image's pixel size. An Excel sheet can first add products that are
 * not yet registered. Edits to a few columns are written back at once: by stored procedures for
 * registered products, and through clsProduct_Excel_Vtex for the rest. The ribbon upload sends
 * each selected row through one of two parallel clsVtexRest sequences and writes success or the
 * exception text back to the row and the database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Winforms.Componentes;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios;
using BriveVan.Objetos;
using BriveVan.Objetos.Consultas;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using VtexSamples.REST;
using System.Data.OleDb;
using RestSharp;
using System.Xml;
using Newtonsoft.Json;
using BriveVan._Especifico.FENVETOR.Vtex.SOAP;
using BriveVan._Especifico.FENVETOR.Navegador_Imagens;
using BriveVan._Especifico.FENVETOR.VTEX;
using BriveVan._Especifico.FENVETOR.Vtex;
using BriveVan._Especifico.FENVETOR.Vtex.REST;

namespace BriveVan._Especifico.FENVETOR
{
    public partial class frmIntegracao_Vtex : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// One REST client serves every upload for the form's lifetime, and both upload sequences
        /// call into it.
        /// </summary>
        private readonly clsVtexRest _vtexRest = new clsVtexRest();
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Upload_Site;

        /// <summary>
        /// Shared connection field. Load, Atualizar_Grid and the upload handler each replace it
        /// with a new connection. Subir_Produto_Cadastrados reads it to build Produto_Ex, so it
        /// must be set before that method runs.
        /// </summary>
        private ConexaoSqlClient objConexao;

        private RepositoryItemComboBox rc;

        /// <summary>
        /// Thumbnail viewer created in code and placed in the splitter's second panel, which the
        /// designer starts collapsed.
        /// </summary>
        private Navegador_Imagens.uscNavegador_Imagens_Thumb myUscNavegador_Imagens_Thumb;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private Label label_Erros;
        private DevExpress.XtraBars.Docking.DockManager dockManager_Geral;
        private PanelControl panelControl_GridViewOpcoes;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private GridView gridView_Consulta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private CheckEdit checkEdit_So_Imagens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DockPanel dockPanel_Filtros_Servidor;
        private ControlContainer dockPanel1_Container;
        private XtraScrollableControl xtraScrollableControl_Filtros;

        private CALTARIXOpcoesGridView evranoOpcoesGridView_Geral;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private EVRANOCadastro evranoCadastro1;
        private CheckEdit checkEdit_Nao_Exibir_Imagens;
        private GroupControl groupControl2;
        private SimpleButton simpleButton_Encontrar_Arquivo;
        private LabelControl labelControl1;
        private TextEdit textEdit_Caminho;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;

        public frmIntegracao_Vtex()
        {
            // Must run first, because the splitter panel that receives the viewer is created here.
            InitializeComponent();

            myUscNavegador_Imagens_Thumb = new uscNavegador_Imagens_Thumb();

            myUscNavegador_Imagens_Thumb.Dock = DockStyle.Fill;
            splitContainerControl1.Panel2.Controls.Add(myUscNavegador_Imagens_Thumb);
        }

        /// <summary>
        /// Has an empty body. It is handed to Ajustar_UI together with Atualizar_Grid in
        /// Inicializar_Componentes.
        /// </summary>
        private void Limpar_Filtros()
        {
        }

        /// <summary>
        /// Rebuilds the grid's data source. With the image filter checked, JPEG names in the upload
        /// folder are grouped by the text before the first underscore and matched against
        /// prod_codigo_resumido. Rows without a match are dropped, and each remaining row gets a "W
        /// X H" size from its first file. Nothing here is inside try/finally, so an exception skips
        /// both Fechar and Descansar.
        /// </summary>
        private void Atualizar_Grid()
        {
            Util.Trabalho.Iniciar(true);

            objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            var consulta = new clsConsultas(null, objConexao);

            // The upload folder comes from a stored parameter. If the folder does not exist, the
            // map stays empty and, with the filter on, every row is removed.
            var myCaminho_Upload = clsParametro.Pegar(objConexao, "FENVETOR_VTEX_PASTA_IMAGE", "").Valor;


            if (checkEdit_So_Imagens.Checked)
            {
                var dt = consulta.Consulta_Produtos_Vtex();
                // prext_numeric_02 is a form-side copy of prext_numeric_01 that the grid shows as
                // the send-price checkbox. Edits to it go back to prext_numeric_01 through
                // Atualiza_Produto_Extensao.
                dt.Columns.Add("prext_numeric_02", typeof(bool));

                // Keys ignore case, so a file named 12ab_1.jpg matches a code stored as 12AB.
                var mapImagensPorCodigo = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
                if (Directory.Exists(myCaminho_Upload))
                {
                    var arquivos = Directory.GetFiles(myCaminho_Upload, "*.jpg");
                    foreach (var arquivo in arquivos)
                    {
                        var nomeSemExtensao = Path.GetFileNameWithoutExtension(arquivo);
                        // Example: 12345_2.jpg gives key 12345, and 12345.jpg also gives 12345. An
                        // underscore at position 0, as in _x.jpg, fails the > 0 test, so the whole
                        // name _x becomes the key.
                        var indexSeparador = nomeSemExtensao.IndexOf('_');
                        var codigoResumido = indexSeparador > 0 ? nomeSemExtensao.Substring(0, indexSeparador) : nomeSemExtensao;

                        // Several files can share a code, so each key holds a list in the order
                        // GetFiles returned them.
                        if (!mapImagensPorCodigo.ContainsKey(codigoResumido))
                        {
                            mapImagensPorCodigo[codigoResumido] = new List<string>();
                        }

                        mapImagensPorCodigo[codigoResumido].Add(arquivo);
                    }
                }

                foreach (DataRow row in dt.Rows)
                {
                    row["prext_numeric_02"] = row["prext_numeric_01"];
                    // Trimmed so that trailing spaces in the column don't prevent a match against
                    // the file-name key.
                    var codigoResumido = row["prod_codigo_resumido"].ToString().Trim();

                    if (!mapImagensPorCodigo.TryGetValue(codigoResumido, out var imagens) || imagens.Count == 0)
                    {
                        row.Delete();
                        continue;
                    }

                    // Only the first file in the list is measured. An unreadable file yields
                    // Size.Empty, which shows as "0 X 0"; an 800 by 600 image shows as "800 X
                    // 600".
                    var tamanho = LerDimensoesJpeg(imagens[0]);
                    row["Dimensao"] = (tamanho.Width > 0 ? tamanho.Width.ToString() : "0") + " X " +
                                      (tamanho.Height > 0 ? tamanho.Height.ToString() : "0");
                }

                // Commits both the deletions and the new cell values, so the bound table holds
                // only the matched rows and has no pending changes.
                dt.AcceptChanges();
                gridControl_Consulta.DataSource = dt;
            }
            else
            {
                // Without the filter, every row is kept and Dimensao stays as the query returned
                // it.
                var dt = consulta.Consulta_Produtos_Vtex();
                dt.Columns.Add("prext_numeric_02", typeof(bool));
                foreach (DataRow row in dt.Rows)
                {
                    row["prext_numeric_02"] = row["prext_numeric_01"];
                }
                gridControl_Consulta.DataSource = dt;
            }

            objConexao.Fechar();

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Sets up the form once it loads: grid layout first, then the event handlers, the
        /// status-text preview and the product-line lookup editor.
        /// </summary>
        private void frmIntegracao_Vtex_Load(object sender, EventArgs e)
        {
            Inicializar_Componentes();

            objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            barButtonItem_Upload_Site.ItemClick += barButtonItem_Importar_Produtos_ItemClick;

            gridView_Consulta.FocusedRowChanged += GridView1_FocusedRowChanged;
            gridView_Consulta.ShowingEditor += GridView_Consulta_ShowingEditor;
            gridView_Consulta.CellValueChanged += GridView_Consulta_CellValueChanged;
            checkEdit_Nao_Exibir_Imagens.Click += CheckEdit_Nao_Exibir_Imagens_Click;

            simpleButton_Encontrar_Arquivo.Click += SimpleButton_Encontrar_Arquivo_Click;

            // The preview line under each record shows the upload status text, which the upload
            // handler overwrites on success and on error.
            gridView_Consulta.PreviewFieldName = "prod_loja_virtual_situacao";

            gridView_Consulta.OptionsView.ShowPreview = true;
            gridView_Consulta.OptionsView.ShowPreviewRowLines = DefaultBoolean.True;
            gridView_Consulta.OptionsView.AutoCalcPreviewLineCount = true;




            var consulta = new clsConsultas(null, objConexao);

            // The lookup displays lnprd_nome while the cell keeps lnprd_id, so CellValueChanged
            // receives the numeric id when a line is picked.
            var rcm_linha_produtos = new RepositoryItemLookUpEdit();
            rcm_linha_produtos.DataSource = consulta.Consulta_Linha_Produtos_Vtex();
            rcm_linha_produtos.ValueMember = "lnprd_id";
            rcm_linha_produtos.DisplayMember = "lnprd_nome";
            rcm_linha_produtos.NullText = "";
            rcm_linha_produtos.BestFitMode = BestFitMode.BestFitResizePopup;
            rcm_linha_produtos.DropDownRows = 10;
            rcm_linha_produtos.SearchMode = SearchMode.AutoComplete;
            // Auto-complete searches the lookup's second column.
            rcm_linha_produtos.AutoSearchColumnIndex = 1;

            // Indexing Columns by field name depends on the designer's column bound to lnprd_id.
            gridView_Consulta.Columns["lnprd_id"].ColumnEdit = rcm_linha_produtos;

            gridView_Consulta.BestFitColumns();

            objConexao.Fechar();
        }

        /// <summary>
        /// Imports the rows of an Excel file's Produtos sheet as products without a registration.
        /// Each row is saved as a clsProduct_Excel_Vtex with tipo_cadastro "Produto Sem Cadastro",
        /// which later routes it to Subir_Produtos_Excel at upload time.
        /// </summary>
        private void SimpleButton_Encontrar_Arquivo_Click(object sender, EventArgs e)
        {
            var FileName = string.Empty;

            using (var fileDialog = new OpenFileDialog())
            {
                fileDialog.InitialDirectory = "c:\\";
                fileDialog.Filter = "Arquivo Excel (*.xls)|*.xlsx|*.xls|";
                fileDialog.FilterIndex = 2;
                fileDialog.RestoreDirectory = true;
                var qtde = 0;


                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    FileName = fileDialog.FileName;
                    textEdit_Caminho.Text = FileName;

                    var fileName = FileName;

                    // The ACE OLEDB provider opens the workbook. HDR=YES makes the sheet's first
                    // row supply the column names read below, such as REFERENCIA and PRECO.
                    var connection = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;" +
                                                   "Data Source={0};" +
                                                   "Extended Properties=\"Excel 12.0 Xml;" +
                                                   "HDR=YES;\"",
                        fileName);

                    // The sheet must be named Produtos; the $ suffix addresses the whole
                    // worksheet.
                    var adapter =
                        new OleDbDataAdapter(string.Format("select * from [{0}$]", "Produtos"), connection);

                    var ds = new DataSet();

                    // A fill failure is rethrown unchanged, so nothing is imported and the grid is
                    // not refreshed.
                    try
                    {
                        adapter.Fill(ds);
                    }
                    catch (Exception)
                    {
                        throw;
                    }

                    var myObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    var produto = new clsProduct_Excel_Vtex(myObjConexao);

                    try
                    {


                        // The whole loop sits inside one try, so the first failing row ends the
                        // import. Example: if the third of five rows has a non-numeric PRECO,
                        // Convert.ToDecimal throws, rows one and two stay saved, and the message
                        // reports 2.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            {
                                var produts = new clsProduct_Excel_Vtex(myObjConexao);

                                // These names must match the sheet's header cells exactly.
                                produts.Codigo = dr["REFERENCIA"].ToString().Trim();
                                produts.Descricao = dr["DESCRICAO"].ToString().Trim();
                                produts.Codigo_Loja_Virtual_Categoria_Vtex = dr["CATEGORIA VTEX"].ToString().Trim();
                                produts.Preco = Convert.ToDecimal(dr["PRECO"]);
                                produts.Cubagem_Altura = Convert.ToDecimal(dr["ALTURA"]);
                                produts.Cubagem_Largura = Convert.ToDecimal(dr["LARGURA"]);
                                produts.Cubagem_Comprimento = Convert.ToDecimal(dr["COMPRIMENTO"]);
                                // Every imported row gets the same fixed product line id.
                                produts.Linha_Produto_ID = 11;
                                produts.Tipo_Cadastro = "Produto Sem Cadastro";
                                produts.Salvar();
                            }
                            qtde = qtde + 1;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    myObjConexao.Fechar();
                }
                // Runs even when the dialog is cancelled; in that case the grid refreshes and the
                // message reports 0 imported rows.
                Atualizar_Grid();
                Util.Mensagem.Exibir_Aviso("Foram importados " + qtde.ToString() + " registros!");
            }
        }


        /// <summary>
        /// Reads Checked at the moment of the click. True collapses the thumbnail panel; false
        /// opens it.
        /// </summary>
        private void CheckEdit_Nao_Exibir_Imagens_Click(object sender, EventArgs e)
        {
            if (checkEdit_Nao_Exibir_Imagens.Checked)
            {
                splitContainerControl1.Collapsed = true;
            }
            else
            {
                splitContainerControl1.Collapsed = false;
            }
        }

        /// <summary>
        /// Writes one edited cell back to the database. Rows whose tipo_cadastro is "Produto
        /// Cadastrado" are updated by stored procedures keyed on prod_pkey. Any other row is loaded
        /// as a clsProduct_Excel_Vtex whose Codigo is prod_pkey, then changed and saved.
        /// SetRowCellValue calls in the upload handler also raise this event.
        /// </summary>
        private void GridView_Consulta_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (gridView_Consulta == null) return;
            if (gridView_Consulta.GetRowCellValue(e.RowHandle, "tipo_cadastro").ToString() == "Produto Cadastrado")
            {
                if (e.Column.FieldName == "prod_desc")
                {
                    var prod_pkey = gridView_Consulta.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
                    var valor = e.Value.ToString();

                    var myObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    var Objstored = new Stored_Procedure("sp_frmIntegracao_Vtex_Atualiza_Descricao_Produto");
                    Objstored.Adicionar_Parametro("@prext_prod_fkey", SqlDbType.Char, prod_pkey);
                    Objstored.Adicionar_Parametro("@prext_varchar_03", SqlDbType.VarChar, valor);
                    // Each stored-procedure call runs on its own connection with a 240-second
                    // timeout, and that connection is closed afterwards.
                    myObjConexao.CommandTimeout = 240;
                    myObjConexao.Executar_Stored_Procedure(Objstored);

                    myObjConexao.Fechar();
                }

                if (e.Column.FieldName == "prod_loja_virtual_imagem")
                {
                    var prod_pkey = gridView_Consulta.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
                    var valor = e.Value.ToString().Trim();

                    var myObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    var Objstored = new Stored_Procedure("sp_frmIntegracao_Vtex_Atualiza_Imagem_Produto");
                    Objstored.Adicionar_Parametro("@prext_prod_fkey", SqlDbType.Char, prod_pkey);

                    // Any non-blank text sets the flag, and blank text clears it. Example: "Sim"
                    // stores true, while " " trims to blank and stores false.
                    if (valor.ToString() == string.Empty)
                    {
                        Objstored.Adicionar_Parametro("@prod_loja_virtual_imagem", SqlDbType.Bit, false);
                    }
                    else
                    {
                        Objstored.Adicionar_Parametro("@prod_loja_virtual_imagem", SqlDbType.Bit, true);
                    }

                    myObjConexao.CommandTimeout = 240;
                    myObjConexao.Executar_Stored_Procedure(Objstored);

                    myObjConexao.Fechar();
                }

                if (e.Column.FieldName == "lnprd_id")
                {
                    var prod_pkey = gridView_Consulta.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
                    var valor = e.Value.ToString().Trim();

                    var myObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    var Objstored = new Stored_Procedure("sp_frmIntegracao_Vtex_Atualiza_Linha_Produto");
                    Objstored.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, prod_pkey);

                    // A cleared lookup stores NULL; otherwise the id text is passed as an int
                    // parameter.
                    if (valor.ToString() == string.Empty)
                    {
                        Objstored.Adicionar_Parametro("@prod_lnprd_id", SqlDbType.Int, DBNull.Value);
                    }
                    else
                    {
                        Objstored.Adicionar_Parametro("@prod_lnprd_id", SqlDbType.Int, valor);
                    }

                    myObjConexao.CommandTimeout = 240;
                    myObjConexao.Executar_Stored_Procedure(Objstored);

                    myObjConexao.Fechar();
                }

                if (e.Column.FieldName == "prext_numeric_02")
                {
                    var prod_pkey = gridView_Consulta.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
                    // Read back from the row rather than from e.Value, then stored as 1 or 0 by
                    // Atualiza_Produto_Extensao.
                    var preco = Convert.ToBoolean(gridView_Consulta.GetRowCellValue(e.RowHandle, "prext_numeric_02").ToString());

                    Atualiza_Produto_Extensao(prod_pkey, preco);
                }
            }
            else
            {
                if (e.Column.FieldName == "prod_desc")
                {
                    var prod_pkey = gridView_Consulta.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
                    var valor = e.Value.ToString();

                    var myObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    // Excel products are keyed by the same prod_pkey column. Carregar reloads the
                    // saved record, one field is changed, and the whole record is saved again.
                    var produts = new clsProduct_Excel_Vtex(myObjConexao);

                    produts.Codigo = prod_pkey;
                    produts.Carregar();
                    produts.Descricao = e.Value.ToString();
                    produts.Salvar();
                    myObjConexao.Fechar();
                }

                if (e.Column.FieldName == "prod_loja_virtual_imagem")
                {
                    var prod_pkey = gridView_Consulta.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
                    var valor = e.Value.ToString().Trim();

                    var myObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    var produts = new clsProduct_Excel_Vtex(myObjConexao);

                    produts.Codigo = prod_pkey;
                    produts.Carregar();
                    if (valor.ToString() == string.Empty)
                    {
                        produts.Loja_Virtual_Imagem = false;
                    }
                    else
                    {
                        produts.Loja_Virtual_Imagem = true;
                    }
                    produts.Salvar();
                    myObjConexao.Fechar();
                }

                if (e.Column.FieldName == "lnprd_id")
                {
                    var prod_pkey = gridView_Consulta.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
                    var valor = e.Value.ToString().Trim();

                    var myObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    var produts = new clsProduct_Excel_Vtex(myObjConexao);

                    produts.Codigo = prod_pkey;
                    produts.Carregar();
                    // Unlike the registered-product branch, a cleared lookup here leaves the
                    // stored product line unchanged.
                    if (valor.ToString() != string.Empty)
                    {
                        produts.Linha_Produto_ID = Convert.ToInt32(valor);
                    }
                    produts.Salvar();
                    myObjConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Stores the send-price choice as 1 or 0 in prext_numeric_01. Atualizar_Grid copies that
        /// column into the checkbox column prext_numeric_02 on the next refresh.
        /// </summary>
        private void Atualiza_Produto_Extensao(string sProd_pkey, bool bEnvia_Preco)
        {
            var myObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            var Objstored = new Stored_Procedure("sp_frmIntegracao_Vtex_Atualiza_Produto_Extensao");
            Objstored.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProd_pkey);
            if (bEnvia_Preco)
                Objstored.Adicionar_Parametro("@prext_numeric_01", SqlDbType.Decimal, 1);
            else
                Objstored.Adicionar_Parametro("@prext_numeric_01", SqlDbType.Decimal, 0);

            myObjConexao.Executar_Stored_Procedure(Objstored);

            myObjConexao.Fechar();
        }

        /// <summary>
        /// Cancels the in-place editor for any column outside this list, so only these fields can
        /// change even though the view is editable.
        /// </summary>
        private void GridView_Consulta_ShowingEditor(object sender, CancelEventArgs e)
        {
            var View = (GridView)sender;

            var campos_editaveis = new List<string>
            {
                "prod_desc",
                "prod_loja_virtual_imagem",
                "lnprd_id",
                "prod_bar__code",
                "prext_numeric_02"
            };

            e.Cancel = !(campos_editaveis.Contains(View.FocusedColumn.FieldName.ToString()));
        }

        /// <summary>
        /// On each focus change, loads the thumbnails for the row's product code and shows its
        /// upload status in label_Erros. Negative handles, such as group rows or the auto-filter
        /// row, are ignored.
        /// </summary>
        private void GridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle >= 0)
            {
                var imagem = gridView_Consulta.GetRowCellValue(e.FocusedRowHandle, "prod_picture_small");

                // When the code is DBNull, Carregar_Imagens is skipped and the previous thumbnails
                // stay in the viewer.
                if (gridView_Consulta.GetRowCellValue(e.FocusedRowHandle, "prod_codigo_resumido") != DBNull.Value)
                {
                    var prod_codigo_resumido =
                        Convert.ToString(gridView_Consulta.GetRowCellValue(e.FocusedRowHandle,
                            "prod_codigo_resumido"));

                    Carregar_Imagens(prod_codigo_resumido);
                }

                if (gridView_Consulta.GetRowCellValue(e.FocusedRowHandle, "prod_loja_virtual_situacao") != DBNull.Value)
                {
                    // A direct cast, so a non-null status cell must hold text.
                    label_Erros.Text = (string)gridView_Consulta.GetRowCellValue(e.FocusedRowHandle,
                        "prod_loja_virtual_situacao");
                }
                else
                {
                    label_Erros.Text = string.Empty;
                }
            }
        }

        private void Acha_Imagens()
        {
        }

        /// <summary>
        /// Uploads each selected data row to VTEX, one at a time. Registered products go through
        /// Subir_Produto_Cadastrados and the others through Subir_Produtos_Excel. An exception from
        /// either is written to the row's status cell and saved with
        /// Atualiza_Loja_Virtual_Situacao, then the loop moves on. Only rows that finish without an
        /// exception are counted.
        /// </summary>
        private void barButtonItem_Importar_Produtos_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Answering No returns before anything in the grid or database changes.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação dos Produtos?") == DialogResult.No) return;

            Util.Trabalho.Iniciar(true);

            // Stored in the field because Subir_Produto_Cadastrados builds Produto_Ex from it.
            objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            var Data_Atual = new DateTime();
            var bOK = false;

            // GetSelectedRows can include negative group-row handles, which the i >= 0 test skips.
            var selectedRows = gridView_Consulta.GetSelectedRows();

            label_Erros.Text = string.Empty;

            var nQtde_Produto = 0;
            foreach (var i in selectedRows)
            {
                var Tipo_Cadastro = string.Empty;

                if (i >= 0)
                {
                    Tipo_Cadastro = gridView_Consulta.GetRowCellValue(i, "tipo_cadastro").ToString();

                    // Server time is read for each row, so each product's send date is the moment
                    // its own upload started.
                    Data_Atual = objConexao.Pegar_Data_Servidor();

                    // Both objects are built for every row so the catch block can read whichever
                    // one its branch used.
                    var objProduto = new clsProduto(null, objConexao);
                    var objProduto_Excel = new clsProduct_Excel_Vtex(objConexao);

                    try
                    {
                        if (Tipo_Cadastro == "Produto Cadastrado")
                        {
                            Subir_Produto_Cadastrados(objProduto, Data_Atual, i);
                        }
                        else
                        {
                            Subir_Produtos_Excel(objProduto_Excel, Data_Atual, i);
                        }
                    }
                    catch (Exception ex)
                    {
                        // SetRowCellValue raises CellValueChanged, but that handler has no branch
                        // for the status column, so this only changes the grid.
                        gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_situacao", ex.Message.ToString());
                        if (Tipo_Cadastro == "Produto Cadastrado")
                        {
                            if (objProduto.Loja_Virtual_Imagem)
                            {
                                // Through CellValueChanged, this write also stores the image flag:
                                // "Sim" as true, and " ", which trims to blank, as false.
                                gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_imagem", "Sim");
                            }
                            else
                            {
                                gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_imagem", " ");
                            }

                            objProduto.Loja_Virtual_Situacao = ex.Message.ToString();
                            objProduto.Atualiza_Loja_Virtual_Situacao();
                        }
                        else
                        {
                            if (objProduto_Excel.Loja_Virtual_Imagem)
                            {
                                gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_imagem", "Sim");
                            }
                            else
                            {
                                gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_imagem", " ");
                            }
                            objProduto_Excel.Loja_Virtual_Situacao = ex.Message.ToString();
                            objProduto_Excel.Atualiza_Loja_Virtual_Situacao();
                        }

                        // DoEvents lets the grid repaint between rows during a long upload.
                        Application.DoEvents();
                        continue;
                    }

                    nQtde_Produto = nQtde_Produto + 1;

                    if (Tipo_Cadastro == "Produto Cadastrado")
                    {
                        // Success is saved to the database and shown in the row. As in the catch
                        // block, the image-cell write below also stores the flag through
                        // CellValueChanged.
                        objProduto.Loja_Virtual_Situacao = "Sucesso!";
                        objProduto.Atualiza_Loja_Virtual_Situacao();
                        gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_situacao", objProduto.Loja_Virtual_Situacao);
                        if (objProduto.Loja_Virtual_Imagem)
                        {
                            gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_imagem", "Sim");
                        }
                        else
                        {
                            gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_imagem", " ");
                        }
                    }
                    else
                    {
                        // Same bookkeeping as the registered branch, applied to the Excel product
                        // object.
                        objProduto_Excel.Loja_Virtual_Situacao = "Sucesso!";
                        objProduto_Excel.Atualiza_Loja_Virtual_Situacao();
                        gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_situacao",
                            objProduto_Excel.Loja_Virtual_Situacao);
                        if (objProduto_Excel.Loja_Virtual_Imagem)
                        {
                            gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_imagem", "Sim");
                        }
                        else
                        {
                            gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_imagem", " ");
                        }
                    }

                    Application.DoEvents();
                }
            }

            Util.Trabalho.Descansar();
            Util.Mensagem.Exibir_Informacao("Importado: [ " + nQtde_Produto.ToString() +
                                            " ] Registros! Verifique a Situação. ");

            // Reached only after the loop. An exception outside the per-row try, such as from
            // Pegar_Data_Servidor, skips both this call and Descansar.
            objConexao.Fechar();
        }

        /// <summary>
        /// Sends one registered product in a fixed order: product, SKU, image, stock, SKU
        /// activation, product activation, designer. The product and SKU calls return an exception
        /// instead of throwing it; it is rethrown here so the caller's catch records the message.
        /// The send date is saved right after the product step, so a later SKU failure still leaves
        /// the date updated.
        /// </summary>
        private void Subir_Produto_Cadastrados(clsProduto objProduto, DateTime Data_Atual, int i)
        {
            // The send-price flag comes from the row's checkbox column in the grid.
            var Envia_Preco_Produto = Convert.ToBoolean(gridView_Consulta.GetRowCellValue(i, "prext_numeric_02"));
            // The null-conditional operator and ?? turn a null cell into an empty string.
            var designerContent = gridView_Consulta.GetRowCellValue(i, "prod_designer")?.ToString() ?? string.Empty;
            var chaveUrlDesigner = gridView_Consulta.GetRowCellValue(i, "artdes_url_loja_virtual")?.ToString() ?? string.Empty;

            // Consulta
            objProduto.Pkey = gridView_Consulta.GetRowCellValue(i, "prod_pkey").ToString();
            // Designer is set after Carregar, so the grid's value is the one sent.
            objProduto.Carregar();
            objProduto.Designer = designerContent;

            // Dados do produto
            var produtoEx = new Produto_Ex(this.objConexao, objProduto.Pkey);

            var produtoException = this._vtexRest.Integra_Produto(objProduto, produtoEx, Envia_Preco_Produto);
            if (produtoException != null) throw produtoException;
            objProduto.Loja_Virtual_Data_Envio = Data_Atual;
            objProduto.Atualiza_Loja_Virtual_Data_Envio();

            // Dados do sku
            var skuResponseException = this._vtexRest.Integra_Sku(objProduto, Envia_Preco_Produto, Data_Atual);
            if (skuResponseException != null) throw skuResponseException;

            // Dados da imagem
            if (!objProduto.Loja_Virtual_Imagem)
            {
                // An image is sent only for products not yet flagged as having one. The flag
                // becomes true only when the call returns no exception, and an image failure does
                // not stop the upload.
                var imagemException = this._vtexRest.Integra_Imagem(objProduto, Data_Atual);
                objProduto.Loja_Virtual_Imagem = imagemException == null;
            }

            // estoque
            var estoqueResponse =
                _vtexRest.Integra_Estoque(objProduto.Codigo_Resumido, Envia_Preco_Produto);
            // The SKU is activated only when the product has an image, whether it already had one
            // or got one in the step above.
            if (objProduto.Loja_Virtual_Imagem)
                _vtexRest.Ativar_Sku(objProduto, Envia_Preco_Produto, Data_Atual);

            // The return values of the stock and activation calls are not inspected, so only an
            // exception from them keeps the row from counting as a success.
            _vtexRest.Ativar_Produto(objProduto, produtoEx, Envia_Preco_Produto);

            try
            {
                // Designer text is sent only when it is non-blank. Any failure here is swallowed
                // by the catch below.
                if (designerContent.Trim() != string.Empty)
                {
                    _vtexRest.Subir_Designer(objProduto.Codigo_Resumido, designerContent, chaveUrlDesigner);
                }
            }
            catch (Exception)
            {
                // Permite que o produto seja considerado sucesso mesmo se a atualização do campo designer falhar.
            }

            // Updates the send-date cell so the new date shows without a refresh.
            gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_data_envio", Data_Atual);
        }

        /// <summary>
        /// Runs the same sequence as Subir_Produto_Cadastrados for Excel-imported products, using
        /// the _Excel variants on clsVtexRest and skipping the designer step.
        /// </summary>
        private void Subir_Produtos_Excel(clsProduct_Excel_Vtex objProduto_Excel, DateTime Data_Atual, int i)
        {
            // Price is always sent for these products; their checkbox column is not read.
            var Envia_Preco_Produto = true;

            // Consulta
            objProduto_Excel.Codigo = gridView_Consulta.GetRowCellValue(i, "prod_pkey").ToString();
            // Codigo takes the prod_pkey cell, the same key the import and CellValueChanged use
            // for Excel products.
            objProduto_Excel.Carregar();
            // Dados do produto

            var produtoException = _vtexRest.Integra_Produto_Excel(objProduto_Excel, Envia_Preco_Produto);
            if (produtoException != null) throw produtoException;
            objProduto_Excel.Loja_Virtual_Data_Envio = Data_Atual;
            objProduto_Excel.Atualiza_Loja_Virtual_Data_Envio();

            // Dados do sku
            var skuResponseException =
                _vtexRest.Integra_Sku_Excel(objProduto_Excel, Envia_Preco_Produto, Data_Atual);
            if (skuResponseException != null) throw skuResponseException;

            // Dados da imagem
            if (!objProduto_Excel.Loja_Virtual_Imagem)
            {
                var imagemException = _vtexRest.Integra_Imagem_Excel(objProduto_Excel, Data_Atual);
                objProduto_Excel.Loja_Virtual_Imagem = imagemException == null;
            }

            // estoque
            var estoqueResponse =
                _vtexRest.Integra_Estoque(objProduto_Excel.Codigo_Resumido, Envia_Preco_Produto);
            if (objProduto_Excel.Loja_Virtual_Imagem)
                _vtexRest.Ativar_Sku_Excel(objProduto_Excel, Envia_Preco_Produto, Data_Atual);

            _vtexRest.Ativar_Produto_Excel(objProduto_Excel, Envia_Preco_Produto);

            gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_data_envio", Data_Atual);
        }

        /// <summary>
        /// Applies the shared maintenance-screen layout and grid options. Editable is set to true
        /// here, overriding the designer's false, and ShowingEditor then limits editing to a few
        /// columns.
        /// </summary>
        private void Inicializar_Componentes()
        {
            Util.Guidelines.Tela_Manutencao.Ajustar_UI(ribbon_Principal,
                gridView_Consulta,
                dockManager_Geral,
                xtraScrollableControl_Filtros,
                Atualizar_Grid,
                Limpar_Filtros);

            gridView_Consulta.OptionsBehavior.Editable = true;
            gridView_Consulta.OptionsSelection.MultiSelect = true;
            gridView_Consulta.OptionsView.ShowAutoFilterRow = true;

            // Binds the options bar to the grid; the designer left it with no controlled view.
            evranoOpcoesGridView_Geral.CALTARIX_GridView_Controlado = this.gridView_Consulta;
            evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Desmarcar = true;
            evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Expandir = false;
            evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Marcar = true;
            evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Processar = true;
            evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Recolher = true;

            var atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, atributos);


            this.barButtonItem_Upload_Site.ImageIndex = 15;
            this.barButtonItem_Upload_Site.LargeImageIndex = 15;

            dockPanel_Filtros_Servidor.Visibility = DockVisibility.Visible;
        }

        /// <summary>
        /// Fills the thumbnail viewer with the JPEG files in the upload folder whose names start
        /// with the given code. Each file's label comes from Util_Vtex.Retona_Labels_Imagem. The
        /// viewer is cleared first and is refilled only while checkEdit_Nao_Exibir_Imagens is
        /// checked.
        /// </summary>
        private void Carregar_Imagens(string sCodigoResumido)
        {
            var i = 0;
            var t = new DataTable();
            t.Columns.Add("ID", typeof(int));
            t.Columns.Add("Label", typeof(string));
            t.Columns.Add("Path", typeof(string));
            t.Columns.Add("Value", typeof(int));
            t.Columns.Add("SomeDate", typeof(DateTime));

            var randomizer = new Random();

            ConexaoSqlClient myObjConexao = null;

            try
            {
                myObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                string myCaminho_Upload;

                myCaminho_Upload = clsParametro.Pegar(myObjConexao, "FENVETOR_VTEX_PASTA_IMAGE", "").Valor;

                if (Directory.Exists(myCaminho_Upload))
                {
                    // The pattern matches by prefix, so code 123 also picks up 1234_1.jpg.
                    var files = Directory.GetFiles(myCaminho_Upload, sCodigoResumido + "*.jpg");

                    foreach (var file_path in files)
                    {
                        var Img_Path = new Util_Vtex();
                        var info = new FileInfo(file_path);
                        var caption = Img_Path.Retona_Labels_Imagem(info.Name);

                        i = i + 1;
                        t.Rows.Add(new object[]
                        {
                            i,
                            caption,
                            file_path.ToString(),
                            randomizer.Next(1, 100),
                            DateTime.Now.AddMonths(i)
                        });
                    }

                    // Cleared before the checkbox is tested, so with the box unchecked the viewer
                    // ends up empty.
                    myUscNavegador_Imagens_Thumb.Limpar();

                    foreach (DataRow dr in t.Rows)
                        if (checkEdit_Nao_Exibir_Imagens.Checked)
                        {
                            myUscNavegador_Imagens_Thumb.Adicionar(dr["Path"].ToString().ToString());
                            // Carregar runs after each Adicionar, so the viewer reloads once per
                            // file.
                            myUscNavegador_Imagens_Thumb.Carregar();
                        }
                }
            }
            finally
            {
                // Closes the connection only if it is still open, including after an exception.
                if (myObjConexao != null && myObjConexao.Estado_Conexao == ConnectionState.Open) myObjConexao.Fechar();
            }
        }

        /// <summary>
        /// Finds the first JPEG whose name starts with the trimmed code in sCaminho and returns its
        /// size as text through Width and Height. Both stay "0" when it returns false (folder
        /// missing or no file) or when the size can't be read. Example: an 800 by 600 file sets
        /// "800" and "600" and returns true.
        /// </summary>
        private bool Carregar_Imagens_Grid(string sCodigoResumido, ref string Width, ref string Height, string sCaminho)
        {
            Width = "0";
            Height = "0";

            if (!Directory.Exists(sCaminho)) return false;

            var files = Directory.GetFiles(sCaminho, sCodigoResumido.Trim() + "*.jpg");

            if (files.Length == 0) return false;

            var tamanho = LerDimensoesJpeg(files[0]);
            Width = tamanho.Width > 0 ? tamanho.Width.ToString() : "0";
            Height = tamanho.Height > 0 ? tamanho.Height.ToString() : "0";

            return true;
        }

        /// <summary>
        /// Reads a JPEG's pixel size from its headers without decoding the image. It checks the
        /// start-of-image marker, then jumps from segment to segment using each segment's
        /// big-endian length until it reaches a baseline, extended or progressive start-of-frame
        /// header, which holds the height and then the width. A bad marker, a read error or running
        /// out of segments gives Size.Empty.
        /// </summary>
        private static Size LerDimensoesJpeg(string sPath)
        {
            try
            {
                using (FileStream fs = new FileStream(sPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (BinaryReader reader = new BinaryReader(fs))
                {
                    if (reader.ReadByte() != 0xFF || reader.ReadByte() != 0xD8)
                        return Size.Empty;

                    // Keeps scanning while more than eight bytes remain after the current
                    // position.
                    while (fs.Position < fs.Length - 8)
                    {
                        if (reader.ReadByte() != 0xFF)
                            return Size.Empty;

                        byte marcador = reader.ReadByte();
                        if (marcador == 0xC0 || marcador == 0xC1 || marcador == 0xC2)
                        {
                            fs.Seek(3, SeekOrigin.Current); // pula tamanho + precisao
                            // The height comes before the width in the frame header. Example:
                            // bytes 02 58 give (2 << 8) | 88 = 600.
                            int altura = (reader.ReadByte() << 8) | reader.ReadByte();
                            int largura = (reader.ReadByte() << 8) | reader.ReadByte();
                            return new Size(largura, altura);
                        }

                        // The length counts its own two bytes, hence the seek of tamanhoBloco - 2.
                        // Example: a length of 16 skips the next 14 bytes to reach the following
                        // marker.
                        int tamanhoBloco = (reader.ReadByte() << 8) | reader.ReadByte();
                        // A length below 2 cannot even cover itself, so the scan stops.
                        if (tamanhoBloco < 2)
                            break;

                        fs.Seek(tamanhoBloco - 2, SeekOrigin.Current);
                    }
                }
            }
            catch
            {
                // Se o arquivo nao for legivel, mantem dimensao zerada.
            }

            return Size.Empty;
        }

        /// <summary>
        /// Uploads each JPEG in the upload folder that matches a fixed name pattern through
        /// vtexImagem.Upload_Documento. The connection is used only to read the folder parameter.
        /// </summary>
        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            var conexao = new vtexImagem();

            ConexaoSqlClient myObjConexao = null;

            try
            {
                myObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                string myCaminho_Upload;

                myCaminho_Upload = clsParametro.Pegar(myObjConexao, "FENVETOR_VTEX_PASTA_IMAGE", "").Valor;

                if (Directory.Exists(myCaminho_Upload))
                {
                    var files = Directory.GetFiles(myCaminho_Upload, "33084*.jpg");

                    foreach (var file_path in files)
                    {
                        var info = new FileInfo(file_path);
                        conexao.Upload_Documento(info);
                    }
                }
            }
            finally
            {
                if (myObjConexao != null && myObjConexao.Estado_Conexao == ConnectionState.Open) myObjConexao.Fechar();
            }
        }

        /// <summary>
        /// Creates an ICategoriaSkuFields and calls its InsertSkuFieldsProduct once.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            var conexao = new ICategoriaSkuFields();

            conexao.InsertSkuFieldsProduct();
        }

        private void PanelControl2_Paint(object sender, PaintEventArgs e)
        {
        }
    }
}
