/*
 * Lists products for the VTEX store integration in an editable grid, imports extra products from
 * an Excel sheet, and uploads the selected rows through clsVtexRest. Atualizar_Grid fills the grid
 * from Consulta_Produtos_Vtex and can keep only products that have a matching .jpg in the image
 * folder. Edits to a few columns are saved at once by CellValueChanged. Rows whose tipo_cadastro
 * is "Produto Cadastrado" are saved through stored procedures and uploaded as clsProduto; every
 * other row goes through clsProduct_Excel_Vtex. Focusing a row shows its image thumbnails in the
 * lower split panel and its last upload message in label_Erros.
 */
#region [Usings]

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using CALTARIX;
using CALTARIX.Winforms;
using CALTARIX.Winforms.Componentes;

using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos.Consultas;
using BriveVan._Especifico.FENVETOR.VTEX;
using BriveVan._Especifico.FENVETOR.Vtex;
using BriveVan._Especifico.FENVETOR.Vtex.REST;
using BriveVan._Especifico.FENVETOR.Navegador_Imagens;

#endregion

namespace BriveVan._Especifico.FENVETOR
{
    public partial class frmIntegracao_Vtex : RibbonForm
    {
        /// <summary>
        /// Connection shared by the load, refresh and upload code; each of those creates a new one
        /// here. Subir_Produto_Cadastrados builds Produto_Ex from this field, so it depends on the
        /// upload handler having set it first.
        /// </summary>
        private ConexaoSqlClient objConexao;
        private uscNavegador_Imagens_Thumb myUscNavegador_Imagens_Thumb;
        /// <summary>
        /// One REST client is reused for every row and every upload step in the form.
        /// </summary>
        private readonly clsVtexRest _vtexRest = new clsVtexRest();

        #region [Construtor]
        /// <summary>
        /// The thumbnail viewer fills Panel2 of the vertical split. The designer starts that panel
        /// collapsed, so thumbnails stay hidden until the split is expanded.
        /// </summary>
        public frmIntegracao_Vtex()
        {
            InitializeComponent();
            myUscNavegador_Imagens_Thumb = new uscNavegador_Imagens_Thumb();
            myUscNavegador_Imagens_Thumb.Dock = DockStyle.Fill;
            this.splitContainerControl1.Panel2.Controls.Add(myUscNavegador_Imagens_Thumb);
        }

        #endregion

        #region [Metodos]
        /// <summary>
        /// Handed to Ajustar_UI as the filter-clearing callback; the body is empty.
        /// </summary>
        void Limpar_Filtros()
        {
        }

        /// <summary>
        /// Reloads the grid from the database. When checkEdit_So_Imagens is checked, only products
        /// with at least one .jpg in the image folder are kept, and their Dimensao column is filled
        /// in. The folder path comes from the FENVETOR_VTEX_PASTA_IMAGE parameter.
        /// </summary>
        void Atualizar_Grid()
        {
            Util.Trabalho.Iniciar(true);
            // Assigns the shared connection field, which is closed at the end of this method.
            objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsConsultas objConsulta = new clsConsultas(null, objConexao);

            //Parametro que contem o caminho das imagens
            string sImagepath = BriveVan.Objetos.clsParametro.Pegar(objConexao, "FENVETOR_VTEX_PASTA_IMAGE").Valor;

            // Both branches add the same bool column prext_numeric_02 and fill it from
            // prext_numeric_01. That column backs the "Enviar Preço" checkbox, so edits there
            // never touch the source column directly.
            if (checkEdit_So_Imagens.Checked == true)
            {
                var table = objConsulta.Consulta_Produtos_Vtex();
                table.Columns.Add("prext_numeric_02", typeof(bool));
                // Maps a product code to the image files that start with that code. The comparer
                // is case-insensitive, so "abc1_2.jpg" and "ABC1.jpg" land under the same key.
                var dict = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
                if (Directory.Exists(sImagepath))
                {
                    foreach (var file in Directory.GetFiles(sImagepath, "*.jpg"))
                    {
                        string fileName = Path.GetFileNameWithoutExtension(file);

                        // The code is the part of the name before the first underscore: "ABC123_2"
                        // gives "ABC123", and "ABC123" with no underscore gives itself. An
                        // underscore at index 0 is not treated as a separator, so "_x" keeps "_x"
                        // whole.
                        int underscoreIndex = fileName.IndexOf('_');
                        string codigo = underscoreIndex > 0
                            ? fileName.Substring(0, underscoreIndex)
                            : fileName;

                        // Creates the list the first time a code is seen; later files with the
                        // same code are appended to it.
                        if (!dict.ContainsKey(codigo))
                            dict[codigo] = new List<string>();

                        dict[codigo].Add(file);
                    }
                }
                foreach (DataRow row in table.Rows)
                {
                    // Copies the send-price flag into the editable column before the row may be
                    // deleted below.
                    row["prext_numeric_02"] = row["prext_numeric_01"];

                    // The row's short code is trimmed before lookup so trailing spaces from the
                    // database still match the file-name prefix.
                    string codigo = row["prod_codigo_resumido"].ToString().Trim();

                    // Rows without any matching image are only marked deleted here. AcceptChanges
                    // after the loop removes them, so the grid never shows them.
                    if (!dict.TryGetValue(codigo, out var imagens) || imagens.Count == 0)
                    {
                        row.Delete();
                        continue;
                    }

                    // Dimensions come from the first file in the list, in whatever order
                    // Directory.GetFiles returned them. An unreadable file yields Size.Empty,
                    // which is shown as "0 X 0"; an 800 by 600 image is shown as "800 X 600".
                    var dimensao = LerDimensoesJpeg(imagens[0]);
                    row["Dimensao"] = $"{(dimensao.Width > 0 ? dimensao.Width.ToString() : "0")} X {(dimensao.Height > 0 ? dimensao.Height.ToString() : "0")}";
                }

                // confirma o delete para remover do DataView/Grid
                table.AcceptChanges();
                this.gridControl_Consulta.DataSource = table;
            }
            else
            {
                // Without the image filter every product is kept and Dimensao is left as the query
                // returned it.
                DataTable table = objConsulta.Consulta_Produtos_Vtex();
                table.Columns.Add("prext_numeric_02", typeof(bool));
                foreach (DataRow row in table.Rows)
                {
                    row["prext_numeric_02"] = row["prext_numeric_01"];
                }
                this.gridControl_Consulta.DataSource = table;
            }

            // Closes the shared connection that was opened at the start of this method.
            objConexao.Fechar();

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Runs once when the form loads. It wires the grid and button events, turns on the
        /// situation preview, and installs the product-line lookup editor. Inicializar_Componentes
        /// runs first so the grid options it sets are in place before the editor and column widths
        /// are applied.
        /// </summary>
        void frmIntegracao_Vtex_Load(object sender, EventArgs e)
        {
            Inicializar_Componentes();

            objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // The ribbon button starts the VTEX upload of the selected rows.
            barButtonItem_Upload_Site.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Importar_Produtos_ItemClick);
            gridView_Consulta.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(GridView1_FocusedRowChanged);
            // ShowingEditor restricts which columns can be edited, and CellValueChanged saves
            // those edits straight to the database.
            gridView_Consulta.ShowingEditor += GridView_Consulta_ShowingEditor;
            gridView_Consulta.CellValueChanged += GridView_Consulta_CellValueChanged;

            checkEdit_Nao_Exibir_Imagens.Click += new EventHandler(CheckEdit_Nao_Exibir_Imagens_Click);

            simpleButton_Encontrar_Arquivo.Click += new EventHandler(SimpleButton_Encontrar_Arquivo_Click);

            // The preview row under each record shows the last upload message stored in
            // prod_loja_virtual_situacao. Line count is computed per row, so long messages wrap
            // instead of being cut off.
            this.gridView_Consulta.PreviewFieldName = "prod_loja_virtual_situacao";
            // show/hide preview
            this.gridView_Consulta.OptionsView.ShowPreview = true;
            // auto fit/ multiline preview
            this.gridView_Consulta.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridView_Consulta.OptionsView.AutoCalcPreviewLineCount = true;

            clsConsultas objConsulta = new clsConsultas(null, objConexao);
            // Carrega a lista na coluna LookUp
            var rep = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            // The lookup stores lnprd_id in the cell and displays lnprd_nome. An empty cell shows
            // as blank text.
            rep.DataSource = objConsulta.Consulta_Linha_Produtos_Vtex();
            rep.ValueMember = "lnprd_id";       // valor interno
            rep.DisplayMember = "lnprd_nome";     // valor exibido
            rep.NullText = "";
            rep.BestFitMode = BestFitMode.BestFitResizePopup;
            // Define o modo de busca
            rep.DropDownRows = 10;
            rep.SearchMode = SearchMode.AutoComplete;
            // Auto-complete searches on the popup's column at index 1.
            rep.AutoSearchColumnIndex = 1;
            // Associe ao editor da coluna
            gridView_Consulta.Columns["lnprd_id"].ColumnEdit = rep;

            // Column widths are fitted after the lookup editor is set, so the displayed names are
            // measured instead of the raw IDs.
            this.gridView_Consulta.BestFitColumns();

            // Closes the shared connection opened at the start of the handler.
            objConexao.Fechar();
        }

        /// <summary>
        /// Imports rows from the "Produtos" sheet of the chosen workbook as products without a
        /// register record, then reloads the grid and reports how many rows were saved. The reload
        /// and the message run even when the dialog is cancelled; the count is then 0.
        /// </summary>
        void SimpleButton_Encontrar_Arquivo_Click(object sender, EventArgs e)
        {
            String sArquivo = String.Empty;
            String sNomeArquivo = String.Empty;
            using (OpenFileDialog openFile = new OpenFileDialog())
            {
                openFile.InitialDirectory = "c:\\";
                openFile.Filter = "Arquivo Excel (*.xls)|*.xlsx|" + "*.xls" + "|";
                openFile.FilterIndex = 2;
                openFile.RestoreDirectory = true;
                var iContador = 0;

                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    sNomeArquivo = openFile.FileName;
                    textEdit_Caminho.Text = sNomeArquivo;

                    // Lê o arquivo 
                    var strFile = sNomeArquivo;
                    // Reads the workbook through the ACE OLE DB provider. HDR=YES makes the first
                    // sheet row supply the column names used below.
                    var con = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0 Xml;HDR=YES;\"", strFile);
                    // Excel sheets are addressed as tables with a trailing $ after the sheet name.
                    var sheetName = string.Format("select * from [{0}$]", "Produtos");//$ sign is must
                    var cmd = new OleDbDataAdapter(sheetName, con);

                    var myDataSet = new DataSet();
                    ConexaoSqlClient objConexao;


                    BriveVan._Especifico.FENVETOR.VTEX.clsProduct_Excel_Vtex objProduto_Excel_Vtex;

                    try
                    {
                        cmd.Fill(myDataSet);

                    }
                    catch (Exception)
                    {
                        throw;
                    }

                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    objProduto_Excel_Vtex = new BriveVan._Especifico.FENVETOR.VTEX.clsProduct_Excel_Vtex(objConexao);

                    try
                    {

                        // Each row gets a fresh clsProduct_Excel_Vtex on the same connection. A
                        // conversion or save failure on any row ends the loop, and iContador then
                        // holds only the rows saved before it.
                        foreach (DataRow row in myDataSet.Tables[0].Rows)
                        {
                            objProduto_Excel_Vtex = new clsProduct_Excel_Vtex(objConexao);

                            objProduto_Excel_Vtex.Codigo = row["REFERENCIA"].ToString().Trim();
                            objProduto_Excel_Vtex.Descricao = row["DESCRICAO"].ToString().Trim();
                            objProduto_Excel_Vtex.Codigo_Loja_Virtual_Categoria_Vtex = row["CATEGORIA VTEX"].ToString().Trim();
                            // Convert.ToDecimal reads the cell value as returned by the provider,
                            // so an empty or non-numeric cell raises an exception here.
                            objProduto_Excel_Vtex.Preco = Convert.ToDecimal(row["PRECO"]);
                            objProduto_Excel_Vtex.Cubagem_Altura = Convert.ToDecimal(row["ALTURA"]);
                            objProduto_Excel_Vtex.Cubagem_Largura = Convert.ToDecimal(row["LARGURA"]);
                            objProduto_Excel_Vtex.Cubagem_Comprimento = Convert.ToDecimal(row["COMPRIMENTO"]);
                            // Every imported product gets line ID 11 regardless of the sheet
                            // contents.
                            objProduto_Excel_Vtex.Linha_Produto_ID = 11;
                            // This label keeps imported rows out of the "Produto Cadastrado"
                            // branches, so later edits and uploads use the clsProduct_Excel_Vtex
                            // paths.
                            objProduto_Excel_Vtex.Tipo_Cadastro = "Produto Sem Cadastro";

                            objProduto_Excel_Vtex.Salvar();

                            iContador = iContador + 1;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    objConexao.Fechar();
                }

                // Rebuilds the grid so the newly saved rows appear.
                Atualizar_Grid();

                Util.Mensagem.Exibir_Aviso("Foram importados " + iContador.ToString() + " registros!");
            }
        }

        /// <summary>
        /// The lower thumbnail panel is collapsed when the box is checked and expanded when it is
        /// not.
        /// </summary>
        void CheckEdit_Nao_Exibir_Imagens_Click(object sender, EventArgs e)
        {
            if (checkEdit_Nao_Exibir_Imagens.Checked == true)
                splitContainerControl1.Collapsed = true;
            else
                splitContainerControl1.Collapsed = false;
        }

        /// <summary>
        /// Saves an edited cell immediately. The branch depends on tipo_cadastro: registered
        /// products are updated through dedicated stored procedures, while every other row is
        /// loaded as clsProduct_Excel_Vtex, changed and saved. Only the columns allowed by
        /// ShowingEditor reach this handler through user edits.
        /// </summary>
        void GridView_Consulta_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {

            if (gridView_Consulta == null) return;

            // GetRowCellValue is converted with ToString, so the row must carry a tipo_cadastro
            // value for this comparison to run.
            if (this.gridView_Consulta.GetRowCellValue(e.RowHandle, "tipo_cadastro").ToString() == "Produto Cadastrado")
            {
                if (e.Column.FieldName == "prod_desc")
                {
                    string sCodigo = gridView_Consulta.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
                    string sLocal_Estoque_Envio = e.Value.ToString();

                    ConexaoSqlClient objConexao;
                    Stored_Procedure objProcedure;

                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    objProcedure = new Stored_Procedure("sp_frmIntegracao_Vtex_Atualiza_Descricao_Produto");

                    // prod_pkey is sent as the product key. The new description is passed in
                    // @prext_varchar_03.
                    objProcedure.Adicionar_Parametro("@prext_prod_fkey", SqlDbType.Char, sCodigo);
                    objProcedure.Adicionar_Parametro("@prext_varchar_03", SqlDbType.VarChar, sLocal_Estoque_Envio);

                    objConexao.CommandTimeout = 240;
                    objConexao.Executar_Stored_Procedure(objProcedure);
                    objConexao.Fechar();
                }

                if (e.Column.FieldName == "prod_loja_virtual_imagem")
                {
                    string sCodigo = gridView_Consulta.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
                    string sLojaVirtualImagem = e.Value.ToString().Trim();

                    ConexaoSqlClient objConexao;
                    Stored_Procedure objProcedure;

                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    objProcedure = new Stored_Procedure("sp_frmIntegracao_Vtex_Atualiza_Imagem_Produto");

                    objProcedure.Adicionar_Parametro("@prext_prod_fkey", SqlDbType.Char, sCodigo);

                    // Any non-blank text, for example "Sim", saves true; a blank or whitespace
                    // cell saves false.
                    if (sLojaVirtualImagem.ToString() == string.Empty)
                        objProcedure.Adicionar_Parametro("@prod_loja_virtual_imagem", SqlDbType.Bit, false);
                    else
                        objProcedure.Adicionar_Parametro("@prod_loja_virtual_imagem", SqlDbType.Bit, true);

                    objConexao.CommandTimeout = 240;
                    objConexao.Executar_Stored_Procedure(objProcedure);
                    objConexao.Fechar();
                }

                if (e.Column.FieldName == "lnprd_id")
                {
                    string sCodigo = gridView_Consulta.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
                    string sLinhaProduto = e.Value.ToString().Trim();

                    ConexaoSqlClient objConexao;
                    Stored_Procedure objProcedure;

                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    objProcedure = new Stored_Procedure("sp_frmIntegracao_Vtex_Atualiza_Linha_Produto");

                    objProcedure.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sCodigo);

                    // Clearing the lookup sends DBNull, so the product loses its line. Otherwise
                    // the ID text is passed through.
                    if (sLinhaProduto.ToString() == string.Empty)
                        objProcedure.Adicionar_Parametro("@prod_lnprd_id", SqlDbType.Int, DBNull.Value);
                    else
                        objProcedure.Adicionar_Parametro("@prod_lnprd_id", SqlDbType.Int, sLinhaProduto);

                    objConexao.CommandTimeout = 240;
                    objConexao.Executar_Stored_Procedure(objProcedure);
                    objConexao.Fechar();
                }

                // The checkbox value is read back from the row and turned into the 1/0 flag by
                // Atualiza_Produto_Extensao.
                if (e.Column.FieldName == "prext_numeric_02")
                {
                    string sCodigo = gridView_Consulta.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
                    bool bResult = Convert.ToBoolean(gridView_Consulta.GetRowCellValue(e.RowHandle, "prext_numeric_02").ToString());

                    Atualiza_Produto_Extensao(sCodigo, bResult);

                }
            }
            else
            {
                // For rows without a register record, prod_pkey holds the Codigo that
                // clsProduct_Excel_Vtex loads and saves by.
                if (e.Column.FieldName == "prod_desc")
                {
                    string sCodigo = gridView_Consulta.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
                    string sLocal_Estoque_Envio = e.Value.ToString();

                    ConexaoSqlClient objConexao;

                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    var objProduto_Excel_Vtex = new BriveVan._Especifico.FENVETOR.VTEX.clsProduct_Excel_Vtex(objConexao);

                    objProduto_Excel_Vtex.Codigo = sCodigo;
                    // Loading first keeps the other fields intact, so Salvar writes back only the
                    // changed value.
                    objProduto_Excel_Vtex.Carregar();

                    objProduto_Excel_Vtex.Descricao = e.Value.ToString();
                    objProduto_Excel_Vtex.Salvar();

                    objConexao.Fechar();
                }

                if (e.Column.FieldName == "prod_loja_virtual_imagem")
                {
                    string sCodigo = gridView_Consulta.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
                    string sLojaVirtualImagem = e.Value.ToString().Trim();

                    ConexaoSqlClient objConexao;

                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    var objProduto_Excel_Vtex = new BriveVan._Especifico.FENVETOR.VTEX.clsProduct_Excel_Vtex(objConexao);

                    objProduto_Excel_Vtex.Codigo = sCodigo;
                    objProduto_Excel_Vtex.Carregar();

                    if (sLojaVirtualImagem.ToString() == string.Empty)
                        objProduto_Excel_Vtex.Loja_Virtual_Imagem = false;
                    else
                        objProduto_Excel_Vtex.Loja_Virtual_Imagem = true;

                    objProduto_Excel_Vtex.Salvar();

                    objConexao.Fechar();
                }

                if (e.Column.FieldName == "lnprd_id")
                {
                    string sCodigo = gridView_Consulta.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
                    string sLojaVirtualImagem = e.Value.ToString().Trim();

                    ConexaoSqlClient objConexao;

                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    var objProduto_Excel_Vtex = new BriveVan._Especifico.FENVETOR.VTEX.clsProduct_Excel_Vtex(objConexao);

                    objProduto_Excel_Vtex.Codigo = sCodigo;
                    objProduto_Excel_Vtex.Carregar();

                    // Unlike the stored-procedure branch, an empty line here leaves the previously
                    // saved Linha_Produto_ID unchanged.
                    if (sLojaVirtualImagem.ToString() != string.Empty)
                        objProduto_Excel_Vtex.Linha_Produto_ID = Convert.ToInt32(sLojaVirtualImagem);

                    objProduto_Excel_Vtex.Salvar();

                    objConexao.Fechar();
                }
            }
            
        }

        /// <summary>
        /// Writes the send-price checkbox back to prext_numeric_01 as decimal 1 when checked and 0
        /// when not. This keeps the source column that Atualizar_Grid copies from in step with the
        /// grid.
        /// </summary>
        private void Atualiza_Produto_Extensao(string sProd_pkey, bool bEnvia_Preco)
        {
            ConexaoSqlClient objConexao;
            Stored_Procedure objProcedure;

            objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            objProcedure = new Stored_Procedure("sp_frmIntegracao_Vtex_Atualiza_Produto_Extensao");

            objProcedure.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProd_pkey);

            if (bEnvia_Preco == true)
                objProcedure.Adicionar_Parametro("@prext_numeric_01", SqlDbType.Decimal, 1);
            else
                objProcedure.Adicionar_Parametro("@prext_numeric_01", SqlDbType.Decimal, 0);

            objConexao.Executar_Stored_Procedure(objProcedure);
            objConexao.Fechar();
        }

        /// <summary>
        /// Cancels the editor for every column not in the list, even though the grid itself is set
        /// to editable. Edits to prod_bar__code are allowed here but have no branch in
        /// CellValueChanged, so they stay in the grid's table only.
        /// </summary>
        private void GridView_Consulta_ShowingEditor(object sender, CancelEventArgs e)
        {
            var view = (GridView)sender;

            var editableColumns = new List<string>
            {
                "prod_desc",
                "prod_loja_virtual_imagem",
                "lnprd_id",
                "prod_bar__code",
                "prext_numeric_02"
            }; // colunas que podem editar

            // FocusedColumn is the column whose editor is about to open.
            e.Cancel = !editableColumns.Contains(view.FocusedColumn.FieldName.ToString());
        }

        /// <summary>
        /// Updates the thumbnail panel and the message label for the newly focused data row.
        /// </summary>
        void GridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Negative handles are group or filter rows, which carry no product data.
            if (e.FocusedRowHandle >= 0)
            {

                // Thumbnails are searched by short code, so a missing code leaves the previous
                // images on screen.
                if (gridView_Consulta.GetRowCellValue(e.FocusedRowHandle, "prod_codigo_resumido") != System.DBNull.Value)
                {
                    String sCodigo_Resumido = Convert.ToString(gridView_Consulta.GetRowCellValue(e.FocusedRowHandle, "prod_codigo_resumido"));
                    Carregar_Imagens(sCodigo_Resumido);
                }

                if (gridView_Consulta.GetRowCellValue(e.FocusedRowHandle, "prod_loja_virtual_situacao") != System.DBNull.Value)
                {
                    // Shows the last upload message, or clears the label when there is none.
                    label_Erros.Text = gridView_Consulta.GetRowCellValue(e.FocusedRowHandle, "prod_loja_virtual_situacao").ToString();
                }
                else
                    label_Erros.Text = string.Empty;


            }

        }

        #region [Upload Site]
        /// <summary>
        /// Uploads every selected row after a confirmation prompt. Each row goes through its own
        /// try block, so a failure is written to that row's situation and the loop moves on. Only
        /// rows that finish without an exception are counted in the closing message.
        /// </summary>
        void barButtonItem_Importar_Produtos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação dos Produtos?") == DialogResult.No)
                return;

            Util.Trabalho.Iniciar(true);

            objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            DateTime Data_Atual = new DateTime();

            // Handles come from the current selection; a negative handle means a group row and is
            // skipped below.
            int[] iRows = this.gridView_Consulta.GetSelectedRows();
            label_Erros.Text = string.Empty;
            int iContador = 0;

            foreach (int i in iRows)
            {
                if (i < 0)
                    continue;

                string sTipoProduro = gridView_Consulta.GetRowCellValue(i, "tipo_cadastro").ToString();

                // The server date is fetched again for each row and stamps that row's send date
                // and SKU calls.
                Data_Atual = objConexao.Pegar_Data_Servidor();

                clsProduto objProduto = new clsProduto(null, objConexao);
                clsProduct_Excel_Vtex objProduto_Excel = new clsProduct_Excel_Vtex(objConexao);

                // Both helpers throw when product or SKU integration fails, which sends control to
                // the catch block.
                try
                {

                    if (sTipoProduro == "Produto Cadastrado")
                    {
                        // OPERAÇÕES COM PRODUTOS JÁ EXISTENTES NO BD

                        Subir_Produto_Cadastrados(objProduto, Data_Atual, i);
                    }
                    else
                    {
                        // OPERAÇÕES COM PRODUTOS/PLANILHAS

                        Subir_Produtos_Excel(objProduto_Excel, Data_Atual, i);
                    }

                }
                catch (Exception ex)
                {
                    // The exception message goes into the grid and is also persisted below, so the
                    // preview and label_Erros show it after a refresh.
                    this.gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_situacao", ex.Message.ToString());

                    if (sTipoProduro == "Produto Cadastrado")
                    {
                        if (objProduto.Loja_Virtual_Imagem == true)
                            this.gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_imagem", "Sim");
                        else
                            this.gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_imagem", " ");

                        // The image flag may already have been updated by the helper before it
                        // failed, so the grid reflects whatever the object holds at that point.
                        objProduto.Loja_Virtual_Situacao = ex.Message.ToString();
                        objProduto.Atualiza_Loja_Virtual_Situacao();
                    }
                    else
                    {
                        if (objProduto_Excel.Loja_Virtual_Imagem == true)
                            this.gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_imagem", "Sim");
                        else
                            this.gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_imagem", " ");

                        objProduto_Excel.Loja_Virtual_Situacao = ex.Message.ToString();
                        objProduto_Excel.Atualiza_Loja_Virtual_Situacao();
                    }

                    // Pumps pending UI messages so the grid repaints between rows during a long
                    // upload.
                    Application.DoEvents();
                    continue;
                }

                // Reached only when the row's helper returned without an exception.
                iContador++;

                if (sTipoProduro == "Produto Cadastrado")
                {
                    objProduto.Loja_Virtual_Situacao = "Sucesso!";
                    objProduto.Atualiza_Loja_Virtual_Situacao();


                    this.gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_situacao", objProduto.Loja_Virtual_Situacao);

                    if (objProduto.Loja_Virtual_Imagem == true)
                        this.gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_imagem", "Sim");
                    else
                        this.gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_imagem", " ");
                }
                else
                {
                    objProduto_Excel.Loja_Virtual_Situacao = "Sucesso!";
                    objProduto_Excel.Atualiza_Loja_Virtual_Situacao();

                    this.gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_situacao", objProduto_Excel.Loja_Virtual_Situacao);

                    if (objProduto_Excel.Loja_Virtual_Imagem == true)
                        this.gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_imagem", "Sim");
                    else
                        this.gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_imagem", " ");
                }

                Application.DoEvents();
            }


            Util.Trabalho.Descansar();

            // The count excludes failed and skipped rows; per-row results remain in the Situação
            // column.
            Util.Mensagem.Exibir_Informacao("Importado: [ " + iContador.ToString() + " ] Registros! Verifique a Situação. ");
            objConexao.Fechar();
        }

        /// <summary>
        /// Sends one registered product to VTEX in a fixed order: product, send date, SKU, image,
        /// stock, SKU activation, product activation, then designer text. A product or SKU failure
        /// is thrown to the caller and stops the later steps. Image, stock, activation and designer
        /// results never stop the sequence.
        /// </summary>
        private void Subir_Produto_Cadastrados(BriveVan.Objetos.clsProduto objProduto, DateTime Data_Atual, int i)
        {
            // The "Enviar Preço" checkbox for the row decides bDivulga_Preco, which is passed to
            // every VTEX step.
            bool bDivulga_Preco = Convert.ToBoolean(gridView_Consulta.GetRowCellValue(i, "prext_numeric_02"));
            string designer = gridView_Consulta.GetRowCellValue(i, "prod_designer")?.ToString() ?? string.Empty;
            string urlreferencia = gridView_Consulta.GetRowCellValue(i, "artdes_url_loja_virtual")?.ToString() ?? string.Empty;

            // Carregar reloads the product by its key so the upload uses database values, not grid
            // text. Designer is then overwritten with the grid's value.
            objProduto.Pkey = gridView_Consulta.GetRowCellValue(i, "prod_pkey").ToString();
            objProduto.Carregar();

            // Conteudo Designer:
            objProduto.Designer = designer;

            // Integra_Produto
            Produto_Ex objProduto_Ex = new Produto_Ex(objConexao, objProduto.Pkey);
            // Integra_Produto returns its failure instead of throwing, so it is rethrown here to
            // reach the per-row catch.
            Exception ex = _vtexRest.Integra_Produto(objProduto, objProduto_Ex, bDivulga_Preco);
            if (ex != null) throw ex;
            // The send date is stored right after the product step succeeds, before the SKU step
            // runs.
            objProduto.Loja_Virtual_Data_Envio = Data_Atual;
            objProduto.Atualiza_Loja_Virtual_Data_Envio();

            // Integra_Sku
            Exception exSku = _vtexRest.Integra_Sku(objProduto, bDivulga_Preco, Data_Atual);
            if (exSku != null) throw exSku;

            // Integraa_Imagem
            if (!objProduto.Loja_Virtual_Imagem)
            {
                // Images are sent only when the product is not yet flagged as having them. The
                // outcome just sets the flag, so an image failure never aborts the upload.
                Exception exImg = _vtexRest.Integra_Imagem(objProduto, Data_Atual);
                objProduto.Loja_Virtual_Imagem = exImg == null;
            }

            // Integra_Estoque
            _vtexRest.Integra_Estoque(objProduto.Codigo_Resumido, bDivulga_Preco);

            // Ativar_Sku
            if (objProduto.Loja_Virtual_Imagem)
                _vtexRest.Ativar_Sku(objProduto, bDivulga_Preco, Data_Atual);

            // Ativar_Produto
            _vtexRest.Ativar_Produto(objProduto, objProduto_Ex, bDivulga_Preco);
            // Designer text is sent only when it is non-blank, and any failure there is discarded
            // so the row can still count as a success.
            try
            { if (designer.Trim() != string.Empty)
                {
                    _vtexRest.Subir_Designer(objProduto.Codigo_Resumido, designer, urlreferencia);
                }

            }
            catch (Exception)
            {
                
            }
            // Atualiza grid
            gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_data_envio", Data_Atual);
        }

        /// <summary>
        /// Same sequence as Subir_Produto_Cadastrados for rows without a register record, using the
        /// *_Excel methods of clsVtexRest. It has no designer step.
        /// </summary>
        private void Subir_Produtos_Excel(BriveVan._Especifico.FENVETOR.VTEX.clsProduct_Excel_Vtex objProduto_Excel, DateTime Data_Atual, int i)
        {
            // These rows ignore the "Enviar Preço" checkbox: price is always sent.
            bool bDivulga_Preco = true;
            // For these rows prod_pkey holds the Codigo that clsProduct_Excel_Vtex is loaded by.
            objProduto_Excel.Codigo = gridView_Consulta.GetRowCellValue(i, "prod_pkey").ToString();
            objProduto_Excel.Carregar();

            // Integra_Produto
            Exception ex = _vtexRest.Integra_Produto_Excel(objProduto_Excel, bDivulga_Preco);
            if (ex != null) throw ex;
            objProduto_Excel.Loja_Virtual_Data_Envio = Data_Atual;
            objProduto_Excel.Atualiza_Loja_Virtual_Data_Envio();

            // Integra_Sku
            Exception exSku = _vtexRest.Integra_Sku_Excel(objProduto_Excel, bDivulga_Preco, Data_Atual);
            if (exSku != null) throw exSku;

            // Integraa_Imagem
            if (!objProduto_Excel.Loja_Virtual_Imagem)
            {
                // Image upload runs only when the product is not yet flagged, and its outcome only
                // sets the flag.
                Exception exImg = _vtexRest.Integra_Imagem_Excel(objProduto_Excel, Data_Atual);
                objProduto_Excel.Loja_Virtual_Imagem = exImg == null;
            }

            // Integra_Estoque
            _vtexRest.Integra_Estoque(objProduto_Excel.Codigo_Resumido, bDivulga_Preco);

            // Ativar_Sku
            if (objProduto_Excel.Loja_Virtual_Imagem)
                _vtexRest.Ativar_Sku_Excel(objProduto_Excel, bDivulga_Preco, Data_Atual);

            // Ativar_Produto
            _vtexRest.Ativar_Produto_Excel(objProduto_Excel, bDivulga_Preco);

            // Atualiza grid
            gridView_Consulta.SetRowCellValue(i, "prod_loja_virtual_data_envio", Data_Atual);
        }

        #endregion

        /// <summary>
        /// Applies the shared maintenance-screen layout to the ribbon, grid, dock manager and
        /// filter area, and registers Atualizar_Grid and Limpar_Filtros as its refresh and clear
        /// callbacks.
        /// </summary>
        void Inicializar_Componentes()
        {
            Util.Guidelines.Tela_Manutencao.Ajustar_UI(ribbon_Principal, gridView_Consulta, dockManager_Geral, xtraScrollableControl_Filtros, this.Atualizar_Grid, this.Limpar_Filtros);
            // Overrides the designer's read-only setting. Which columns really open an editor is
            // then decided by GridView_Consulta_ShowingEditor.
            gridView_Consulta.OptionsBehavior.Editable = true;
            gridView_Consulta.OptionsSelection.MultiSelect = true;
            gridView_Consulta.OptionsView.ShowAutoFilterRow = true;
            // Binds the options bar to this grid so its mark, unmark, export and print buttons act
            // on gridView_Consulta.
            evranoOpcoesGridView_Geral.CALTARIX_GridView_Controlado = gridView_Consulta;

            evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Desmarcar = true;
            evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Expandir = false;
            evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Marcar = true;
            evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Processar = true;
            evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Recolher = true;


            var gridAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };
            // Applies the attribute set to the grid after the direct option settings above.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, gridAtributos);

            barButtonItem_Upload_Site.ImageIndex = 15;
            barButtonItem_Upload_Site.LargeImageIndex = 15;

            dockPanel_Filtros_Servidor.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
        }

        /// <summary>
        /// Fills the thumbnail viewer with every .jpg in the configured folder whose name starts
        /// with the short code. The folder path is read from the FENVETOR_VTEX_PASTA_IMAGE
        /// parameter on each call. If the folder does not exist, the viewer keeps whatever it
        /// showed before.
        /// </summary>
        private void Carregar_Imagens(String sCodigoResumido)
        {
            int iIndice = 0;
            String[] files;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            //Parametro que contem o caminho das imagens
            string sImagepath = BriveVan.Objetos.clsParametro.Pegar(objConexao, "FENVETOR_VTEX_PASTA_IMAGE").Valor;
            objConexao.Fechar();

            if (System.IO.Directory.Exists(sImagepath))
            {
                // The pattern is a prefix match, so code "AB1" also picks up files of other codes
                // such as "AB12_1.jpg".
                files = System.IO.Directory.GetFiles(sImagepath, sCodigoResumido + "*.jpg");

                DataTable table = new DataTable();

                table.Columns.Add("ID", typeof(int));
                table.Columns.Add("Label", typeof(string));
                table.Columns.Add("Path", typeof(string));
                table.Columns.Add("Value", typeof(int));
                table.Columns.Add("SomeDate", typeof(DateTime));

                Random random = new Random();

                foreach (var item in files)
                {
                    var objUtilVtex = new BriveVan._Especifico.FENVETOR.Vtex.Util_Vtex();

                    System.IO.FileInfo Arquivo = new System.IO.FileInfo(item);

                    // A label is computed from the file name for each image and stored in the
                    // Label column.
                    String sLabel = objUtilVtex.Retona_Labels_Imagem(Arquivo.Name);

                    iIndice = iIndice + 1;

                    table.Rows.Add(new object[] { iIndice, sLabel, item.ToString(), random.Next(1, 100), DateTime.Now.AddMonths(iIndice) });
                }

                // Clears the viewer before adding the new images.
                myUscNavegador_Imagens_Thumb.Limpar();

                foreach (DataRow row in table.Rows)
                {
                    // Thumbnails are only added and loaded when checkEdit_Nao_Exibir_Imagens is
                    // checked; otherwise the viewer stays empty after the clear.
                    if (checkEdit_Nao_Exibir_Imagens.Checked == true)
                    {
                        myUscNavegador_Imagens_Thumb.Adicionar(row["Path"].ToString());
                        myUscNavegador_Imagens_Thumb.Carregar();
                    }
                }
            }
        }

        /// <summary>
        /// Reads a JPEG's pixel size from its frame header without decoding the image. It walks the
        /// marker segments from the start of the file until it reaches SOF0, SOF1 or SOF2. It
        /// returns Size.Empty for a non-JPEG file, a broken segment chain, a read error, or a file
        /// where no frame header is found.
        /// </summary>
        private static System.Drawing.Size LerDimensoesJpeg(string sPath)
        {
            // Tenta detectar o marker JPEG "SOF0"/"SOF2" que contém a altura/largura
            try
            {
                using (FileStream fs = new FileStream(sPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (BinaryReader br = new BinaryReader(fs))
                {
                    // Verifica assinatura JPEG (FFD8)
                    if (br.ReadByte() != 0xFF || br.ReadByte() != 0xD8) // 0xFF 0xD8 == SOI (Start Of Image)
                        return Size.Empty;

                    // The guard keeps at least eight bytes left, which is enough for a marker plus
                    // the SOF fields read below.
                    while (fs.Position < fs.Length - 8)
                    {
                        // cada segmento começa com 0xFF
                        if (br.ReadByte() != 0xFF) return Size.Empty;
                        // The byte after each 0xFF selects the segment type.
                        byte marker = br.ReadByte();

                        // SOF0, SOF1, SOF2 contém as informações da imagem
                        if (marker == 0xC0 || marker == 0xC1 || marker == 0xC2)
                        {
                            // After skipping 3 bytes the stream is at the height field, stored
                            // big-endian before the width.
                            fs.Seek(3, SeekOrigin.Current); // pular length(2) + precision(1)

                            // Two big-endian bytes make each value: bytes 02 58 give a height of
                            // 600, and 03 20 give a width of 800.
                            int altura = (br.ReadByte() << 8) | br.ReadByte();
                            int largura = (br.ReadByte() << 8) | br.ReadByte();

                            return new Size(largura, altura);
                        }
                        else
                        {
                            // Pular segmento
                            int segLen = (br.ReadByte() << 8) | br.ReadByte();
                            // A segment length counts its own two length bytes, so a value below 2
                            // means the data is corrupt and the scan stops. For example, an APP0
                            // length of 16 skips the 14 bytes that follow.
                            if (segLen < 2) break;
                            fs.Seek(segLen - 2, SeekOrigin.Current);
                        }
                    }
                }
            }
            catch
            {
            }

            // Reached when no frame header was found or an exception was caught.
            return Size.Empty;
        }
        #endregion
    }
}
