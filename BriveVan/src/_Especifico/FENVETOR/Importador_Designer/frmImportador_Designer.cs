/*
 * Maintains the FENVETOR_Designer table through a ribbon form: it lists the rows in a DevExpress
 * grid, adds or edits one row through frmDesigner, deletes the marked rows, and replaces the whole
 * table from the first worksheet of an Excel file. The constructor builds the UI, wires the ribbon
 * buttons and then loads the grid through a stored procedure, and each path that changes data
 * reloads it the same way afterwards. The import opens one transaction, clears the table through
 * Excluir with an empty name, turns the sheet into a DataTable with ToDataTableFromExcelDataSource
 * and inserts each row with Novo on that same connection, committing only after the loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALTARIX.Resources;
using System.Data.OleDb;
using System.IO;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Native.Excel;
using DevExpress.Spreadsheet;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.FENVETOR.Importador_Designer
{
    using DocumentFormat = DevExpress.Spreadsheet.DocumentFormat;

    public partial class frmImportador_Designer : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Set by the import handler to the chosen file's name without folder or extension;
        /// GetWorkSheetNameByIndex opens this value as a file path.
        /// </summary>
        private string myLocalizacao = string.Empty;

        /// <summary>
        /// Fixed key, parsed into a Guid when the layouts are loaded, under which this grid's saved
        /// layouts are stored together with the logged-in user.
        /// </summary>
        private const string myGrid_Layout_ID = "68E85E4B-0A5F-42C8-A2C3-33B6353D4AB3";
        /// <summary>
        /// InitializeComponent must run first because it creates every control that
        /// Inicializar_Componentes and the handler wiring touch; the grid is loaded last so its
        /// data arrives after the layout and display options are applied.
        /// </summary>
        public frmImportador_Designer()
        {
            InitializeComponent();

            Inicializar_Componentes();

            barButtonItem_Importar_Arquivo.ItemClick     += BarButtonItem_Importar_Arquivo_ItemClick;
            barButtonItem_Novo.ItemClick                 += BarButtonItem_Novo_ItemClick;
            barButtonItem_Detalhes.ItemClick             += BarButtonItem_Detalhes_ItemClick;
            barButtonItem_Excluir.ItemClick              += BarButtonItem_Excluir_ItemClick;
            barButtonItem_Fechar.ItemClick               += (s, e) => this.Close();

            Atualizar_Grid();
        }
        /// <summary>
        /// Gives each ribbon button its small and large icon, then attaches the options toolbar to
        /// the grid and sets the grid's look and behaviour.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Barra de ferramentas
            barButtonItem_Importar_Arquivo.ImageOptions.Image = Icones_16.Pasta_Aberta;
            barButtonItem_Importar_Arquivo.ImageOptions.LargeImage = Icones_32.Pasta_Aberta;

            barButtonItem_Novo.ImageOptions.Image = Icones_16.Novo;
            barButtonItem_Novo.ImageOptions.LargeImage = Icones_32.Novo;

            barButtonItem_Detalhes.ImageOptions.Image = Icones_16.Detalhar; 
            barButtonItem_Detalhes.ImageOptions.LargeImage = Icones_32.Detalhar;

            barButtonItem_Excluir.ImageOptions.Image = Icones_16.Excluir;
            barButtonItem_Excluir.ImageOptions.LargeImage = Icones_32.Excluir;

            barButtonItem_Fechar.ImageOptions.Image = Icones_16.Fechar;
            barButtonItem_Fechar.ImageOptions.LargeImage = Icones_32.Fechar;

            // GridView
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Designer;
            // Column chooser, expand, collapse, export and print are offered on the toolbar; mark,
            // unmark, edit and process are hidden.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            // Guid.Parse throws FormatException if the constant is not a valid GUID, which would
            // stop the form from opening.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(System.Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
            Componentes.Extensoes.ExtGridView.GridView_Atributos myAtributos_Grid = new Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            // Applies the attribute set to gridView_Designer: editable cells, vertical lines only,
            // group panel, search panel and a selection checkbox column.
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Designer, myAtributos_Grid);
        }

       

        /// <summary>
        /// Import flow: choose the file, confirm, delete all rows, read the first sheet, insert
        /// each row with a name, commit and reload the grid.
        /// </summary>
        private void BarButtonItem_Importar_Arquivo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Declared outside the try so the catch block can roll back a transaction that is
            // still open.
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar();

                // Abre o openDialog para escolher o arquivo porém antes configura umas propriedades
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.InitialDirectory = "c:\\";
                    openFileDialog.Filter = "Excel Files|*.xls;*.xlsx;*.xlsm";
                    openFileDialog.FilterIndex = 2;
                    openFileDialog.RestoreDirectory = true;

                    // Cancelling the dialog ends the busy indicator before returning, so nothing
                    // is deleted or changed.
                    if (openFileDialog.ShowDialog() != DialogResult.OK) 
                    {
                        Util.Trabalho.Descansar();
                        return;
                    }

                    myLocalizacao = Path.GetFileNameWithoutExtension(openFileDialog.FileName);

                    // The busy state is ended before the confirmation question and started again
                    // only after the user agrees.
                    Util.Trabalho.Descansar();

                    // Answering No returns before any connection exists, so the current table
                    // stays untouched.
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a importação dos designers? Os dados anteriores serão substituídos pela nova listagem.") == DialogResult.No) return;

                    // Já prepara a conexão para gravação ao banco
                    Util.Trabalho.Iniciar();

                    objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    objConexao.Transacao_Begin();

                    // An empty name makes Excluir delete every row of FENVETOR_Designer, so the
                    // import replaces the whole list. The delete runs inside the same transaction
                    // as the inserts below, so other sessions only see the change after the
                    // commit.
                    Excluir(objConexao, string.Empty);

                    // Prepara o dataTable para o carregamento dos valores da Excel
                    DataTable dt = new DataTable();

                    ExcelDataSource excelDataSource = new ExcelDataSource();
                    excelDataSource.FileName = openFileDialog.FileName;

                    ExcelWorksheetSettings excelWorksheetSettings = new ExcelWorksheetSettings();

                    // Encontra a primeira planilha que é a planilha padrão para a importação
                    Workbook workbook = new Workbook();
                    // The workbook is opened only to learn the first sheet's name; the stream is
                    // closed before ExcelDataSource reads the same file.
                    using (FileStream file = new FileStream(openFileDialog.FileName, FileMode.Open))
                    {
                        // A case-insensitive ".xls" extension selects the binary format and
                        // anything else is read as OpenXml, which covers .xlsx and .xlsm; for
                        // example "Lista.XLS" loads as Xls.
                        workbook.LoadDocument(file, Path.GetExtension(openFileDialog.FileName).Equals(".xls", StringComparison.OrdinalIgnoreCase) ? DocumentFormat.Xls : DocumentFormat.OpenXml);
                    }

                    // Define a primeira planilha como a utilizada
                    WorksheetCollection worksheetCollection = workbook.Worksheets;
                    // Only the first sheet by position is imported, whatever its name; other
                    // sheets are ignored.
                    excelWorksheetSettings.WorksheetName = worksheetCollection[0].Name;

                    ExcelSourceOptions excelSourceOptions = new ExcelSourceOptions();
                    excelSourceOptions.ImportSettings = excelWorksheetSettings;
                    excelSourceOptions.SkipHiddenRows = false;
                    excelSourceOptions.SkipHiddenColumns = false;
                    // The first sheet row supplies column names, so data starts on the second row;
                    // hidden rows and columns are still read.
                    excelSourceOptions.UseFirstRowAsHeader = true;
                    excelDataSource.SourceOptions = excelSourceOptions;
                    excelDataSource.Fill();

                    dt = ToDataTableFromExcelDataSource(excelDataSource);

                    foreach (DataRow dr in dt.Rows)
                    {
                        // Columns are taken by position, not by header: A is the name, B the
                        // online store name, C its URL. A DBNull cell gives an empty string, and a
                        // sheet with fewer than three columns throws IndexOutOfRangeException,
                        // which lands in the catch and rolls everything back.
                        string nome = dr[0].ToString().Trim();
                        string nome_loja_virtual = dr[1].ToString().Trim();
                        string url_loja_virtual = dr[2].ToString().Trim();

                        // Salva no banco de dados 
                        if (!string.IsNullOrEmpty(nome))
                        {
                            // Rows whose name is empty after Trim are skipped, so blank trailing
                            // rows in the sheet produce no inserts.
                            Novo(objConexao, nome, nome_loja_virtual, url_loja_virtual);
                        }
                    }

                    // Commit makes the delete and all inserts visible together; the variable is
                    // then cleared so the catch will not roll back a closed connection.
                    objConexao.Transacao_Commit(false);
                    objConexao.Fechar();
                    objConexao = null;

                    Util.Trabalho.Descansar();

                    Atualizar_Grid();
                }
                Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                // Rolling back undoes the delete-all and any inserts already made, so the table
                // keeps its previous contents.
                if (objConexao != null) objConexao.Fechar_e_Rollback();
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Copies the rows exposed by the filled ExcelDataSource into a plain DataTable, keeping
        /// its column names and types in sheet order.
        /// </summary>
        private DataTable ToDataTableFromExcelDataSource(ExcelDataSource excelDataSource)
        {
            // Raw list that can be casted to DataView
            var list = ((IListSource)excelDataSource).GetList();

            // Access to Columns
            var dataView = (DevExpress.DataAccess.Native.Excel.DataView)list;
            // The descriptors are materialised once so the same index addresses a column both when
            // building the table and when reading each row.
            var columns = dataView.Columns.ToList();

            // DataTable creation
            var datatable = new DataTable();

            // Columns creation
            for (var i = 0; i < columns.Count; i++)
            {
                var descriptor = columns[i];
                datatable.Columns.Add(descriptor.Name, descriptor.PropertyType);
            }

            // Rows creation
            var values = new object[columns.Count];

            // Each ViewRow is read through the column descriptors; Rows.Add copies the array's
            // values into a new row, so one buffer is reused for every row.
            foreach (ViewRow row in list)
            {
                for (var i = 0; i < values.Length; i++)
                {
                    values[i] = columns[i].GetValue(row);
                }

                datatable.Rows.Add(values);
            }

            return datatable;
        }

        /// <summary>
        /// Loads the file named by myLocalizacao as OpenXml and returns the name of the sheet at
        /// index p; an index at or beyond the sheet count throws.
        /// </summary>
        private string GetWorkSheetNameByIndex(int p)
        {
            Workbook workbook = new Workbook();
            using (FileStream file = new FileStream(myLocalizacao, FileMode.Open))
            {
                workbook.LoadDocument(file, DocumentFormat.OpenXml);
            }

            WorksheetCollection worksheetCollection = workbook.Worksheets;
            return worksheetCollection[p].Name;
        }

        /// <summary>
        /// Opens an empty frmDesigner and reloads the grid only when that dialog closes with OK.
        /// </summary>
        private void BarButtonItem_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmDesigner frmDesigner = new frmDesigner();

            if (frmDesigner.ShowDialog() == DialogResult.OK)
            {
                gridControl_Designer.CALTARIX_Trabalho_Iniciar();
                Atualizar_Grid();
                gridControl_Designer.CALTARIX_Trabalho_Descansar();
            }
        }

        private void BarButtonItem_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, such as an empty grid or a focused
            // group row, so nothing opens.
            if (gridView_Designer.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar();

            // The focused row's three values are passed to frmDesigner, and Carregar runs before
            // the dialog is shown.
            string nome = gridView_Designer.GetFocusedRowCellValue("artdes_nome").ToString();
            string Nome_Loja_Virtual = gridView_Designer.GetFocusedRowCellValue("artdes_nome_loja_virtual").ToString();
            string URL_Loja_Virtual = gridView_Designer.GetFocusedRowCellValue("artdes_url_loja_virtual").ToString();

            frmDesigner frmDesigner = new frmDesigner();
            {
                frmDesigner.Nome = nome;
                frmDesigner.Nome_Loja_Virtual = Nome_Loja_Virtual;
                frmDesigner.URL_Loja_Virtual = URL_Loja_Virtual;
                frmDesigner.Carregar();
            }
            Util.Trabalho.Descansar();

            if (frmDesigner.ShowDialog() == DialogResult.OK)
            {
                gridControl_Designer.CALTARIX_Trabalho_Iniciar();
                Atualizar_Grid();
                gridControl_Designer.CALTARIX_Trabalho_Descansar();
            }
        }

        private void BarButtonItem_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Collects the artdes_nome values of the marked rows; with none marked the user is
                // warned and nothing runs.
                List<string> my_lst = gridView_Designer.CALTARIX_Pegar_Chaves("artdes_nome", false);
                if (my_lst.Count == 0)
                {
                    Global.GlobalUtil.Mensagem.Exibir_Aviso("Nenhum registro foi marcado para exclusão.");
                    return;
                }

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exclusão dos registros marcados?") == DialogResult.No) return;

                // Já prepara a conexão para exclusão ao banco
                Util.Trabalho.Iniciar();

                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Transacao_Begin();

                // Every name is deleted inside one transaction and committed together after the
                // loop.
                foreach (string s in my_lst)
                {
                    Excluir(objConexao, s);
                }

                objConexao.Transacao_Commit(false);
                objConexao.Fechar();

                Util.Trabalho.Descansar();
                Atualizar_Grid();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Builds an INSERT for the three text fields through SQLEdit and runs it on the caller's
        /// connection, so it joins the caller's transaction; the catch rethrows unchanged so the
        /// import's catch can roll back.
        /// </summary>
        private void Novo(CALTARIX.ConexaoSqlClient objConexao, string sNome, string sNome_Loja_Virtual, string sUrl_Loja_Virtual)
        {
            try
            {
                CALTARIX.SQLEdit objSQL = new CALTARIX.SQLEdit();

                objSQL.AddNew("FENVETOR_Designer", CALTARIX.SQLEdit.eType.Insert);
                objSQL.Fd("artdes_nome", NormalizarTexto(sNome), CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);
                objSQL.Fd("artdes_nome_loja_virtual", NormalizarTexto(sNome_Loja_Virtual), CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);
                objSQL.Fd("artdes_url_loja_virtual", NormalizarTexto(sUrl_Loja_Virtual), CALTARIX.SQLEdit.eSQLEdit_DataType.Texto, 0, false);
                objSQL.CreateSQL();

                objConexao.Executar_Sql(objSQL.SQL);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A null, empty or whitespace name deletes every row; any other name deletes rows with
        /// exactly that artdes_nome, with single quotes doubled, so O'Neil becomes 'O''Neil'.
        /// Errors here go to Processar_Erro and are not rethrown, so the caller's loop continues.
        /// </summary>
        private void Excluir(CALTARIX.ConexaoSqlClient objConexao, string sNome)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(sNome))
                {
                    StringBuilder myComando = new StringBuilder();
                    myComando.AppendLine("DELETE FENVETOR_Designer ");

                    objConexao.Executar_Sql(myComando.ToString());

                }
                else
                {
                    StringBuilder myComando = new StringBuilder();
                    myComando.AppendLine("DELETE FENVETOR_Designer WHERE artdes_nome = '" + sNome.Replace("'", "''") + "'");

                    objConexao.Executar_Sql(myComando.ToString());
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Atualiza o grid principal com as informações mais recentes
        /// </summary>
        private void Atualizar_Grid()
        {
            // Runs the stored procedure, binds its first result table to the grid and closes the
            // connection; the DataTable stays in memory, so the grid keeps its rows after the
            // close.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_FENVETOR_frmImportador_Designer_Atualizar_Grid");
            objConexao.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);

            gridControl_Designer.DataSource = sp.Retorno_DataSet.Tables[0];

            objConexao.Fechar();
            objConexao = null;
            sp = null;
        }

        /// <summary>
        /// Substitui espaços não separáveis (comuns no Excel) por espaços comuns e remove os espaços das extremidades
        /// </summary>
        private static string NormalizarTexto(string texto)
        {
            // Null and blank strings come back unchanged, so null stays null and "   " stays "
            // ".
            if (string.IsNullOrWhiteSpace(texto)) return texto;
            return texto.Replace('\u00A0', ' ').Trim();
        }

    }
}
