/*
 * Imports a payroll workbook, previews one row per employee, and turns the ticked rows into
 * payable titles. Opening an XLSX loads it into a hidden spreadsheet control and enables Import.
 * Import walks the first worksheet and resolves each supplier code against the Distributor table.
 * It takes the branch and cost-centre split from the sector header above the row and binds the
 * resulting list to the preview grid. Gerar Títulos then creates one title per checked type and
 * positive amount, all in one transaction. The column layout, branch names and both sector maps
 * are built once at construction and shared by both steps.
 */
using static CALTARIX.Winforms.Util;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using DevExpress.Spreadsheet;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using static BriveVan.Util;
using Mensagem = BriveVan.Util.Mensagem;

namespace BriveVan._Especifico.FENVETOR.Financeiro {
    /// <summary>
    /// Everything the import and the generation depend on is filled in the constructor, so the
    /// control is ready to use as soon as it is created; the only state that changes afterwards is
    /// the preview list and the grid bound to it.
    /// </summary>
    public class uscFinanceiro_Importador_FolhaPagto : UserControl {
        /// <summary>
        /// Read by position during import (index 0 to 7), not by description. The same list is the
        /// data source of the layout grid, so the user sees exactly which column letters are read.
        /// </summary>
        private List<LayoutExcel> myLayout = new List<LayoutExcel>();
        /// <summary>
        /// Holds the preview rows from the latest import and is bound to gridView_Importador.
        /// Generation reads the rows back through the grid's row handles, so it sees only what is
        /// bound there.
        /// </summary>
        private List<Titulo> myTitulos = new List<Titulo>();
        /// <summary>
        /// Site code to alias from the Site table. Every preview row takes its Site_Desc from here,
        /// including rows that fell back to branch 003.
        /// </summary>
        private Dictionary<string, string> myFiliais = new Dictionary<string, string >();
        /// <summary>
        /// Upper-cased sector header text to site code. A sector that is not found here falls back
        /// to 003 during import.
        /// </summary>
        private Dictionary<string, string> myFiliais_de_Para = new Dictionary<string, string>();
        /// <summary>
        /// Upper-cased sector header text to a cost-centre split. Several keys point to the same
        /// list instance, so changing one list changes the split of every sector mapped to it and
        /// of every preview row already holding it.
        /// </summary>
        private Dictionary<string, List<clsCentro_Custo_Receita_Rateio>> myCentro_Custo_de_Para = new Dictionary<string, List<clsCentro_Custo_Receita_Rateio>>();

        /// <summary>
        /// Designer container that owns the open-file dialog; it is disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before Inicializar_Componentes, because the latter
        /// configures the grids, lookups and date editors that the designer creates. Both run
        /// before any handler is attached, so no click can reach a half-built control.
        /// </summary>
        public uscFinanceiro_Importador_FolhaPagto () {
            InitializeComponent();
            Inicializar_Componentes();

            // The handler body is empty, so switching tabs has no side effect; the import itself
            // moves to the preview tab by code.
            tabbedControlGroup1.SelectedPageChanged += (s, e) => {
            };

            // Loads the chosen workbook into the hidden spreadsheet control. Nothing is parsed
            // into titles here; that waits for the Import button.
            barButtonItem_Abrir.ItemClick += (s, e) => {
                // FilterIndex 1 selects the XLSX entry, so only .xlsx files are listed by default.
                // The "all files" entry still lets another file be picked, and LoadDocument then
                // parses it as XLSX anyway.
                xtraOpenFileDialog.Filter = "Arquivos XLSX (*.xlsx)|*.xlsx|Todos os Arquivos (*.*)|*.*";
                xtraOpenFileDialog.FilterIndex = 1;
                xtraOpenFileDialog.RestoreDirectory = true;

                if (xtraOpenFileDialog.ShowDialog() == DialogResult.OK) {
                    try {
                        // Shows the busy state while the file loads; it is cleared in the catch
                        // and again after the try.
                        this.CALTARIX_Trabalho_Iniciar();

                        // The format is passed explicitly, so the file is read as XLSX whatever
                        // its extension is.
                        spreadsheetControl.LoadDocument(xtraOpenFileDialog.FileName, DevExpress.Spreadsheet.DocumentFormat.Xlsx);

                        // Import stays disabled until a workbook has loaded, so the import never
                        // reads an empty document.
                        barButtonItem_Importar.Enabled = true;
                    } catch (Exception ex) {
                        // The busy state is cleared before the error is shown, so the error dialog
                        // is not covered by the wait indicator. Because the catch does not return,
                        // the call after the try runs as well.
                        this.CALTARIX_Trabalho_Descansar();
                        Util.Erros.Processar_Erro(ex);
                    }

                    // Reached both after a successful load and after a handled error, so the busy
                    // state is always cleared once the dialog returned OK.
                    this.CALTARIX_Trabalho_Descansar();
                }
            };

            // Import and generation are named methods; the open action is the only inline handler.
            barButtonItem_Importar.ItemClick += BarButtonItem_Importar_ItemClick;
            barButtonItem_Gerar_Titulos.ItemClick += BarButtonItem_Gerar_Titulos_ItemClick;

        }

        /// <summary>
        /// Creates payable titles for the ticked preview rows and the checked title types. Each row
        /// can yield up to five titles: advance, net salary, overtime and two commissions. A type
        /// is skipped for a row when its amount is not positive.
        /// </summary>
        private void BarButtonItem_Gerar_Titulos_ItemClick(object sender, ItemClickEventArgs e) {
            // Only rows ticked in the grid are processed; nothing else is imported.
            List<int> opRows = gridView_Importador.CALTARIX_Pegar_RowHandles(true);

            // With no ticked row there is nothing to write, so the method stops before opening a
            // connection.
            if (opRows.Count == 0) {
                Mensagem.Exibir_Aviso("Marque um ou mais títulos para importação.");
                return;
            }

            // At least one title type must be checked; otherwise the loop would run without
            // creating anything.
            if (checkEdit_Imp_Vale.Checked == false && checkEdit_Imp_Salario.Checked == false && checkEdit_Imp_Comissao.Checked == false && checkEdit_Imp_HE.Checked == false) {
                Mensagem.Exibir_Aviso("Marque ao menos um tipo de título entre: Vale, Salário, HE e Comissão.");
                return;
            }

            // Answering No leaves the database untouched, because no connection has been opened
            // yet.
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a geração dos títulos?") == DialogResult.No) return;

            // The busy state is cleared on the success path, in the catch and in finally, so a
            // clear call happens whichever branch runs.
            Util.Trabalho.Iniciar(true);

            // titulo is declared outside the try so the catch can report which employee was being
            // processed when the failure happened.
            Titulo titulo = null;
            CALTARIX.ConexaoSqlClient objConexao = null;

            try {
                // A single connection is created for the whole run and handed to every
                // _Importar_Titulo call.
                objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                // The transaction starts before the first save, so every title of this run belongs
                // to it.
                objConexao.Transacao_Begin();

                // All checked titles for all selected rows are written on one connection inside
                // one transaction, so a failure on any employee rolls back every title created
                // before it in this run.
                foreach (int row in opRows) {

                    // The grid is bound to myTitulos, so each row handle maps back to the Titulo
                    // object built during import.
                    Titulo item = gridView_Importador.GetRow(row) as Titulo;
                    // Set before any save for this row, so a failure in any of its titles is
                    // reported under this employee.
                    titulo = item;

                    #region VALE
                    // Salario_Vale already holds the single advance amount chosen from column Q or
                    // column R during import.
                    if (checkEdit_Imp_Vale.Checked == true) {
                        // The account is whatever the Vale lookup currently holds, which starts as
                        // the default set at start-up. The due date comes from the Vale date
                        // editor.
                        _Importar_Titulo(objConexao, item, caltarixFiltro_Plano_Contas_searchLookUpEdit_Vale.Conta_Fluxo_Caixa, textEdit_Descricao_Vale.Text, textEdit_Documento_Vale.Text, (DateTime)dateEdit_Vale.DateTime, item.Salario_Vale);
                    }
                    #endregion

                    #region SALÁRIO
                    // Uses the net salary from column AC, together with the salary account,
                    // description, document and due date.
                    if (checkEdit_Imp_Salario.Checked == true) {
                        _Importar_Titulo(objConexao, item, caltarixFiltro_Plano_Contas_searchLookUpEdit_Salario.Conta_Fluxo_Caixa, textEdit_Descricao_Salario.Text, textEdit_Documento_Salario.Text, (DateTime)dateEdit_Salario.DateTime, item.Salario_Com_Descontos);
                    }
                    #endregion

                    #region HE
                    // Uses the overtime amount from column AF with its own account and due date.
                    if (checkEdit_Imp_HE.Checked == true) {
                        _Importar_Titulo(objConexao, item, caltarixFiltro_Plano_Contas_searchLookUpEdit_HE.Conta_Fluxo_Caixa, textEdit_Descricao_HE.Text, textEdit_Documento_HE.Text, (DateTime)dateEdit_HE.DateTime, item.HE);
                    }
                    #endregion

                    #region COMISSÃO
                    if (checkEdit_Imp_Comissao.Checked == true) {
                        // Both commissions share the commission account, description, document and
                        // due date. Each becomes its own title, and either is skipped when its
                        // value is not positive.
                        _Importar_Titulo(objConexao, item, caltarixFiltro_Plano_Contas_searchLookUpEdit_Comissao.Conta_Fluxo_Caixa, textEdit_Descricao_Comissao.Text, textEdit_Documento_Comissao.Text, (DateTime)dateEdit_Comissao.DateTime, item.Comissao_1);
                        // A second call with Comissao_2, from column AE; the parameters match the
                        // line above apart from the amount.
                        _Importar_Titulo(objConexao, item, caltarixFiltro_Plano_Contas_searchLookUpEdit_Comissao.Conta_Fluxo_Caixa, textEdit_Descricao_Comissao.Text, textEdit_Documento_Comissao.Text, (DateTime)dateEdit_Comissao.DateTime, item.Comissao_2);
                    }
                    #endregion

                }

                // Commits only after every row and type has been saved without an exception,
                // making all titles of the run permanent at once.
                objConexao.Transacao_Commit();

                // Cleared before the success message so the message box is not hidden behind the
                // busy indicator.
                Util.Trabalho.Descansar();

                Mensagem.Exibir_Informacao("Títulos gerados com sucesso.");
            } catch (Exception ex) {
                // The exception is rewrapped with the name of the employee being processed so the
                // user can find the failing row; the original exception and its stack trace are
                // not kept.
                Exception e2;
                // titulo is assigned at the top of each loop pass, so it is null only when the
                // failure happens before the first row, for example while opening the connection.
                // In that case the original exception is passed on unchanged.
                if (titulo != null) {
                    // The employee name comes first, then a blank line, then the original message,
                    // for example "REFERENTE COLABORADOR: <name>" followed by the database error
                    // text.
                    string msg = "REFERENTE COLABORADOR: " + titulo.Dist_Desc + "\r\n\r\n" + ex.Message;
                    e2 = new Exception(msg);
                } else e2 = ex;

                // Rolls back every title saved earlier in this run and closes the connection.
                objConexao.Fechar_e_Rollback();

                Util.Trabalho.Descansar();
                // Handles the wrapped exception, so the message the user sees names the employee.
                Util.Erros.Processar_Erro(e2);
            } finally {
                // A commit that succeeded leaves the connection closed or reusable; this only
                // rolls back if the connection is still open, covering paths where neither commit
                // nor the catch closed it.
                if(objConexao != null) if(objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar_e_Rollback();

                // Runs on every path, including after the calls in the try and the catch above, so
                // the busy state ends up cleared.
                Util.Trabalho.Descansar();
            }
            
        }

        /// <summary>
        /// Reads the loaded workbook into preview rows. It looks up each supplier and its
        /// description, picks the branch and split from the current sector header, and writes
        /// line-by-line messages to the result memo. It creates no titles; the database is only
        /// queried.
        /// </summary>
        private void BarButtonItem_Importar_ItemClick(object sender, ItemClickEventArgs e) {

            // The warning text appears before anything is read, and answering No keeps the
            // previous preview and memo as they are.
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação do mapeamento abaixo?\r\n\r\nATENÇÃO: Combinações já existentes serão substituídas por estas") == DialogResult.No) return;

            // Cleared so the memo shows only the messages of this run.
            memoEdit_Importacao_Resultado.Text = string.Empty;

            CALTARIX.ConexaoSqlClient objConexao = null;

            try {
                this.CALTARIX_Trabalho_Iniciar();

                // The workbook is taken from the hidden spreadsheet control that the Open action
                // filled.
                IWorkbook objWorkbook = spreadsheetControl.Document;

                // iCount counts rows that became preview titles and is reported at the end.
                int iCount = 0;
                // Counts consecutive rows without a supplier code; it is the only stop condition
                // of the loop below.
                int iErrorCount = 0;
                // Zero-based row index into the worksheet; messages add 1 so they match the row
                // numbers shown in Excel.
                int row = 0;
                // Separator put before each new memo message; it stays empty until the memo first
                // receives text.
                string sQuebraErro = string.Empty;

                // This connection is used only for lookups, with no transaction, and is closed at
                // the end of the method.
                objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

                // Each import replaces the previous preview list, so titles are only ever created
                // from the latest sheet read.
                myTitulos = new List<Titulo>();

                // Starts empty, so employee rows above the first sector header look up the empty
                // sector. Neither map has that key, so such rows get branch 003 and no split.
                string sCentro_Custo = string.Empty;

                // Only the first worksheet is read; any other sheets in the workbook are ignored.
                RowCollection rows = objWorkbook.Worksheets[0].Rows;

                // Rows are scanned from the top with no fixed end; the loop stops after 10
                // consecutive rows without a numeric supplier code in column A. A valid row resets
                // that count to zero, so blank gaps shorter than 10 rows between sections do not
                // end the import.
                do {

                    // Indexing the row collection by position also reaches rows that hold no data,
                    // which is why the loop can run past the end of the data until the blank-row
                    // count stops it.
                    Row row2 = rows[row];

                    // Column A is reached through myLayout[0]. A row counts as an employee row
                    // only when this text is not blank and CALTARIX_Pegar_Numeros returns a
                    // non-empty result.
                    var sCodigo = (row2[myLayout[0].Coluna].Value as CellValue).ToString();
                    if (sCodigo.IsNullOrWhiteSpace() || sCodigo.CALTARIX_Pegar_Numeros().Length == 0) {

                        iErrorCount++;
                        // Advanced here because the continue below skips the increment at the end
                        // of the loop body.
                        row++;

                        // A row without a supplier code is taken as a section header: its column B
                        // text, upper-cased, becomes the sector for every employee row below it
                        // until the next header. Rows reading "TOTAL" are skipped so a subtotal
                        // line does not replace the current sector.
                        string sSetor = (row2[myLayout[7].Coluna].Value as CellValue).ToString().Trim();

                        if(sSetor.ToUpper() != "TOTAL") sCentro_Custo = sSetor.ToUpper();

                        // Header rows produce no title and no memo message.
                        continue;
                    }

                    // A valid code restarts the blank-row count, which keeps the loop going
                    // through the next section.
                    iErrorCount = 0;

                    #region GET DADOS

                    // Only the value returned by CALTARIX_Pegar_Numeros is kept as the code; it is
                    // what gets padded and looked up, and what appears in the "not found" message.
                    string Dist_Code = (row2[myLayout[0].Coluna].Value as CellValue).ToString().CALTARIX_Pegar_Numeros();
                    string Dist_Pkey = string.Empty;

                    // Each amount is taken as the cell value's text and parsed further down; the
                    // matching decimal starts at 0 and keeps that value if parsing fails.
                    string Vale1 = (row2[myLayout[1].Coluna].Value as CellValue).ToString();
                    decimal Vale1D = 0;

                    string Vale2 = (row2[myLayout[2].Coluna].Value as CellValue).ToString();
                    decimal Vale2D = 0;

                    string Salario = (row2[myLayout[3].Coluna].Value as CellValue).ToString();
                    decimal SalarioD = 0;

                    string Comissao1 = (row2[myLayout[4].Coluna].Value as CellValue).ToString();
                    decimal Comissao1D = 0;

                    string Comissao2 = (row2[myLayout[5].Coluna].Value as CellValue).ToString();
                    decimal Comissao2D = 0;

                    string HE = (row2[myLayout[6].Coluna].Value as CellValue).ToString();
                    decimal HED = 0;

                    // The code is padded to 6 digits before lookup, so "123" in the sheet matches
                    // dist_code "000123". Doubled single quotes keep a quote in the value from
                    // ending the SQL literal.
                    Dist_Pkey = objConexao.Pegar_Campo("SELECT dist_pkey FROM Distributor WHERE dist_code = '" + Dist_Code.CALTARIX_Preencher_Zeros(6).Replace("'", "''") + "'", string.Empty).ToString();

                    // Amounts are parsed with pt-BR rules, so "1.234,56" reads as 1234.56. A cell
                    // already formatted with a dot as the decimal separator would be read with the
                    // dot as a thousands separator.
                    System.Globalization.CultureInfo cultureData = new System.Globalization.CultureInfo("pt-BR");
                    // NumberStyles.Number allows signs, spaces, thousands separators and a decimal
                    // comma under pt-BR, but not a currency symbol. "1.234,56" parses to 1234.56,
                    // while "R$ 1.234,56" fails and leaves 0.
                    decimal.TryParse(Vale1, System.Globalization.NumberStyles.Number, cultureData, out Vale1D);
                    decimal.TryParse(Vale2, System.Globalization.NumberStyles.Number, cultureData, out Vale2D);
                    decimal.TryParse(Salario, System.Globalization.NumberStyles.Number, cultureData, out SalarioD);
                    decimal.TryParse(Comissao1, System.Globalization.NumberStyles.Number, cultureData, out Comissao1D);
                    decimal.TryParse(Comissao2, System.Globalization.NumberStyles.Number, cultureData, out Comissao2D);
                    decimal.TryParse(HE, System.Globalization.NumberStyles.Number, cultureData, out HED);

                    #endregion

                    // Holds the rejection message for this row, if any; an empty value means the
                    // row becomes a title.
                    string sQuebraErroLinha = string.Empty;

                    #region VALIDAÇÕES
                    // Only an unknown supplier rejects a row. Amounts that fail to parse stay 0
                    // and are not reported.
                    if (Dist_Pkey.IsNullOrWhiteSpace()) {
                        // With row at index 4, the message reads "Linha 5", the row number the
                        // user sees in Excel.
                        sQuebraErroLinha = string.Format("Linha {0}: Fornecedor {1} não encontrado.", row + 1, Dist_Code);
                    }
                    #endregion

                    if (sQuebraErroLinha != string.Empty) {
                        // The rejected row is only reported; iCount is not increased and no
                        // preview row is added.
                        memoEdit_Importacao_Resultado.Text = memoEdit_Importacao_Resultado.Text + sQuebraErro + sQuebraErroLinha;
                        sQuebraErroLinha = string.Empty;
                    } else {
                        // The preview row is built only for rows whose supplier was found, so
                        // every Titulo has a non-empty Dist_Pkey.
                        Titulo t = new Titulo();
                        t.Dist_Pkey = Dist_Pkey;
                        // A second lookup by primary key fills the name shown in the Fornecedor
                        // column and used in generation error messages.
                        t.Dist_Desc = objConexao.Pegar_Campo("SELECT dist_desc FROM Distributor WHERE dist_pkey = '" + Dist_Pkey.Replace("'", "''") + "'", string.Empty).ToString();
                        // Column Q takes precedence over column R for the advance; R is used only
                        // when Q is not positive, and the two are never added.
                        if (Vale1D > 0) t.Salario_Vale = Math.Round(Vale1D, 2);
                        else if (Vale2D > 0) t.Salario_Vale = Math.Round(Vale2D, 2);
                        // Math.Round uses banker's rounding by default, so 10.125 becomes 10.12
                        // and 10.135 becomes 10.14.
                        t.Salario_Com_Descontos = Math.Round(SalarioD, 2);
                        t.Comissao_1 = Math.Round(Comissao1D, 2);
                        t.Comissao_2 = Math.Round(Comissao2D, 2);
                        t.HE = Math.Round(HED, 2);
                        // Collects branch and split warnings. Unlike the supplier check, these do
                        // not stop the row from becoming a title.
                        string sQuebraErroTitulo = string.Empty;

                        #region GET DADOS PLANILHA
                        // Lookups use the upper-cased sector, which is why every key in the maps
                        // is added with ToUpper(). Spelling variants with and without accents are
                        // listed separately because matching is exact after upper-casing.
                        if (myFiliais_de_Para.TryGetValue(sCentro_Custo, out string sFilial)) {
                            // The code found for this sector is also the key used to read
                            // Site_Desc below.
                            t.Site_Code = sFilial;
                        } else {
                            // A sector with no branch mapping still produces a title, assigned to
                            // branch 003, and only a warning is written to the result memo; the
                            // row is not rejected.
                            t.Site_Code = "003";
                            sQuebraErroTitulo = string.Format("Linha {0}: o setor \"{1}\" não tem de x para de filial. Foi assumida a filial 003. Para resolver, cadastre o setor no de x para do importador.", row + 1, sCentro_Custo);
                        }

                        // A sector with no cost-centre mapping leaves Centro_Custo null, which the
                        // grid shows as "ERRO - VAZIO", and the title is still generated without a
                        // split.
                        if (myCentro_Custo_de_Para.TryGetValue(sCentro_Custo, out List<clsCentro_Custo_Receita_Rateio> centroCusto)) {
                            // The stored list is the same instance as in the map, shared with
                            // every other row and sector that use it.
                            t.Centro_Custo = centroCusto;
                        } else {
                            string sErroCentro = string.Format("Linha {0}: o setor \"{1}\" não tem de x para de centro de custo. O título fica sem rateio. Para resolver, cadastre o setor no de x para do importador.", row + 1, sCentro_Custo);

                            // Both warnings go into one message when both maps miss, separated by
                            // a line break.
                            if (sQuebraErroTitulo.IsNullOrWhiteSpace()) sQuebraErroTitulo = sErroCentro;
                            else sQuebraErroTitulo = sQuebraErroTitulo + "\r\n" + sErroCentro;
                        }

                        // Warnings go to the memo with the same separator rule as rejections, but
                        // the row still becomes a title.
                        if (sQuebraErroTitulo != string.Empty) memoEdit_Importacao_Resultado.Text = memoEdit_Importacao_Resultado.Text + sQuebraErro + sQuebraErroTitulo;

                        // Indexing with [] throws KeyNotFoundException if Site_Code, including the
                        // fallback 003, is missing from the Site table loaded at start-up; the
                        // catch below then aborts the whole import.
                        t.Site_Desc = myFiliais[t.Site_Code];
                        #endregion

                        // The row is added after Site_Desc is set, so a failing branch lookup
                        // keeps the row out of the list.
                        myTitulos.Add(t);
                        iCount++;
                    }

                    // Once the memo holds any text, later messages are prefixed with a line break
                    // so each message sits on its own line.
                    if(sQuebraErro.IsNullOrWhiteSpace() && memoEdit_Importacao_Resultado.Text.IsNullOrWhiteSpace() == false) sQuebraErro = "\r\n";

                    // Advances past an employee row; header and blank rows advance in their own
                    // branch.
                    row++;

                } while (iErrorCount < 10);

                // The reported row is the zero-based index after the loop, which already includes
                // the 10 trailing rows without a code.
                memoEdit_Importacao_Resultado.Text = string.Format("{0}{1}Importação encerrada na Linha {2}", memoEdit_Importacao_Resultado.Text, sQuebraErro, row);
                // For example, 40 employee rows give "Foram importados 40 registros." on its own
                // line after the end-of-import line.
                memoEdit_Importacao_Resultado.Text = string.Format("{0}\r\nForam importados {1} registros.", memoEdit_Importacao_Resultado.Text, iCount);

                // Rebinding to the new list replaces the previous preview, and the selection with
                // it.
                gridControl_Importador.DataSource = myTitulos;
                gridControl_Importador.RefreshDataSource();

                // Switches to the preview tab so the user can tick rows and generate titles.
                tabbedControlGroup1.SelectedTabPage = layoutControlGroup_Titulos;

                // Closes the lookup connection; there is no transaction to commit here.
                objConexao.Fechar();

                this.CALTARIX_Trabalho_Descansar();
            } catch (Exception ex) {

                // On failure the lookup connection is closed through the same rollback call used
                // elsewhere; the rows read before the error are not bound to the grid.
                if (objConexao != null) objConexao.Fechar_e_Rollback();
                
                this.CALTARIX_Trabalho_Descansar();

                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Builds one payable title from a preview row and one amount and saves it on the caller's
        /// connection, so it becomes part of the run's transaction. The caller chooses the account,
        /// texts, due date and amount per title type.
        /// </summary>
        private void _Importar_Titulo(ConexaoSqlClient objConexao, Titulo item, clsConta_Fluxo_Caixa plano, string sDescricao, string sDocumento, DateTime Vencimento, decimal dValor) {

            // Zero and negative amounts create no title, so unchecking a type and leaving a column
            // at zero both mean nothing is written for it.
            if (dValor <= 0) return;

            // The title is built on the caller's connection rather than a new one, which is how it
            // joins the open transaction.
            clsTitulo_Pagar tituloPagar = new clsTitulo_Pagar(Sessao.Sessao_Atual, objConexao);

            // Every title is issued with the same fixed movement type, independent of which
            // payroll column it came from.
            tituloPagar.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro() { ID = "010001" };
            // The branch is taken from the preview row, including the 003 fallback chosen during
            // import.
            tituloPagar.Filial = new clsFilial() { ID = item.Site_Code };
            // The supplier is the Distributor primary key found during import, not the code from
            // column A.
            tituloPagar.Fornecedor = new clsFornecedor() { ID = item.Dist_Pkey };
            // Placeholders are resolved against the issue date for every title, so all titles of a
            // run share the same month and year text.
            tituloPagar.Descricao = Resolver_Formula(sDescricao);
            tituloPagar.Documento = Resolver_Formula(sDocumento);
            // The account is whatever the lookup holds when generation starts; changing the lookup
            // after import still affects the titles.
            tituloPagar.Conta_Fluxo_Caixa = plano;
            // The issue date comes from the shared issue/accrual field, not the per-type due date,
            // and the time part is dropped.
            tituloPagar.Data_Emissao = Convert.ToDateTime(dateEdit_Emissao.EditValue).Date;
            // The due date comes from the per-type date editor passed in by the caller.
            tituloPagar.Vencimento_Atual = Vencimento;
            // Always positive here, because the guard above returns for zero and negative amounts.
            tituloPagar.Valor_Emissao = dValor;
            tituloPagar.Tipo_Pagamento = null;
            tituloPagar.Observacoes = string.Empty;
            // Null when the sector had no cost-centre mapping; otherwise the shared split list
            // from the map.
            tituloPagar.Centros_Custo_Rateio = item.Centro_Custo;

            // Any exception from the save propagates to the caller, which rolls back the whole
            // run.
            tituloPagar.Salvar();
        }

        private string Resolver_Formula(string sTexto) {
            string sResultado = sTexto;

            // The editor does not accept null input, so it always holds a date to convert; the
            // time part is dropped.
            DateTime dtEmissao = Convert.ToDateTime(dateEdit_Emissao.EditValue).Date;

            // @MMM must be replaced before @MM. In the other order, "@MMM" would first turn into a
            // month number followed by a stray "M".
            sResultado = sResultado.Replace("@MMM", dtEmissao.ToString("MMM").ToUpper());
            // For an issue date of 29/02/2024, "S-@MM/@ANO" becomes "S-02/2024".
            sResultado = sResultado.Replace("@MM", dtEmissao.Month.ToString("00"));
            // The "00" format pads only to two digits, so a four-digit year is written in full.
            sResultado = sResultado.Replace("@ANO", dtEmissao.Year.ToString("00"));

            // Text without placeholders comes back unchanged.
            return sResultado;
        }

        #region INICIALIZAR COMPONENTES
        /// <summary>
        /// Builds the grids, preselects the default account for each title type, loads branches and
        /// cost-centre profiles, and declares the fixed sector-to-branch and sector-to-split maps
        /// and the spreadsheet column layout.
        /// </summary>
        private void Inicializar_Componentes() {
            #region GRID STYLE
            // Settings for the layout grid: read-only, no auto-filter row and no search panel,
            // since it lists only the fixed columns.
            ExtGridView.GridView_Atributos myGridView_Atributos = new ExtGridView.GridView_Atributos {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            };

            // Applies the settings to the layout grid; the preview grid gets its own settings
            // below.
            gridView_Layout.CALTARIX_Ajustar_UI(myGridView_Atributos);
            // Limits the preview grid to predefined detail views. Without this, the grid could add
            // a detail level for the Centro_Custo list property of each Titulo.
            gridControl_Importador.ShowOnlyPredefinedDetails = true;

            // The preview grid also shows an auto-filter row and a search panel, which helps find
            // employees among many rows.
            myGridView_Atributos = new ExtGridView.GridView_Atributos {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            // Applies the selection checkboxes that generation later reads through
            // CALTARIX_Pegar_RowHandles.
            gridView_Importador.CALTARIX_Ajustar_UI(myGridView_Atributos);


            #endregion

            // The control opens on the Excel tab, where a file must be loaded first.
            tabbedControlGroup1.SelectedTabPage = layoutControlGroup_Excel;

            // A single connection serves all start-up loads and the split objects built below, and
            // it is closed at the end of this method.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            // The "all" option is turned off, so each lookup holds one specific account to use on
            // the titles.
            caltarixFiltro_Plano_Contas_searchLookUpEdit_Vale.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Plano_Contas_searchLookUpEdit_Vale.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar_e_Receber);
            // The Vale and Salário lookups start on the same account ID; the user can change
            // either before generating.
            caltarixFiltro_Plano_Contas_searchLookUpEdit_Vale.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa { ID = "010010037" };

            caltarixFiltro_Plano_Contas_searchLookUpEdit_Salario.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Plano_Contas_searchLookUpEdit_Salario.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar_e_Receber);
            caltarixFiltro_Plano_Contas_searchLookUpEdit_Salario.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa { ID = "010010037"};

            caltarixFiltro_Plano_Contas_searchLookUpEdit_Comissao.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Plano_Contas_searchLookUpEdit_Comissao.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar_e_Receber);
            // Commissions start on their own account ID.
            caltarixFiltro_Plano_Contas_searchLookUpEdit_Comissao.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa { ID = "010010004" };

            caltarixFiltro_Plano_Contas_searchLookUpEdit_HE.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Plano_Contas_searchLookUpEdit_HE.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar_e_Receber);
            // Overtime starts on its own account ID.
            caltarixFiltro_Plano_Contas_searchLookUpEdit_HE.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa { ID = "010010130" };


            // Site codes must be unique here, because Dictionary.Add throws on a duplicate key and
            // that would stop the control from being built.
            DataSet ds_empresa = objConexao.Carregar_DataSet("SELECT site_code, site_alia FROM Site");
            foreach (DataRow r in ds_empresa.Tables[0].Rows) {
                // Values are stored as text, so lookups by site code are exact string matches.
                myFiliais.Add(r["site_code"].ToString(), r["site_alia"].ToString());
            }

            // The due dates start at today, including the time of day, and the editor cannot be
            // cleared.
            dateEdit_Salario.EditValue = DateTime.Now;
            dateEdit_Salario.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;

            dateEdit_Vale.EditValue = DateTime.Now;
            dateEdit_Vale.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;

            dateEdit_Comissao.EditValue = DateTime.Now;
            dateEdit_Comissao.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;

            dateEdit_HE.EditValue = DateTime.Now;
            dateEdit_HE.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;

            // Defaults the issue date to the last day of the previous month: on 15/03/2024 the
            // first of the month is 01/03/2024, minus one day gives 29/02/2024.
            dateEdit_Emissao.EditValue = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01")).AddDays(-1);
            // With null input disallowed, Resolver_Formula and _Importar_Titulo can always convert
            // this value to a date.
            dateEdit_Emissao.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;



            // Keys must match the upper-cased sector text from column B exactly. Adding a sector
            // here without adding it to myCentro_Custo_de_Para gives a title with the right branch
            // but no cost-centre split.
            myFiliais_de_Para.Add("Retaguarda Moraes Sales".ToUpper(), "002");
            myFiliais_de_Para.Add("Retaguarda Cambuí".ToUpper(), "001");
            myFiliais_de_Para.Add("Retaguarda Cambui".ToUpper(), "001");
            myFiliais_de_Para.Add("Retaguarda Office".ToUpper(), "010");
            myFiliais_de_Para.Add("Retaguarda Outlet".ToUpper(), "006");
            myFiliais_de_Para.Add("Retaguarda Objetos e Quartos".ToUpper(), "002");
            myFiliais_de_Para.Add("Retaguarda Depósito".ToUpper(), "003");
            myFiliais_de_Para.Add("Retaguarda Deposito".ToUpper(), "003");
            myFiliais_de_Para.Add("Recebimento".ToUpper(), "003");
            myFiliais_de_Para.Add("Logística".ToUpper(), "003");
            myFiliais_de_Para.Add("Logistica".ToUpper(), "003");
            myFiliais_de_Para.Add("Financeiro".ToUpper(), "003");
            myFiliais_de_Para.Add("Marketing".ToUpper(), "003");
            // Each spacing of the slash is its own key, because the header text is only trimmed
            // and upper-cased, not normalised inside. "DP / rh" becomes "DP / RH".
            myFiliais_de_Para.Add("DP / rh".ToUpper(), "003");
            myFiliais_de_Para.Add("DP /rh".ToUpper(), "003");
            myFiliais_de_Para.Add("DP/ rh".ToUpper(), "003");
            myFiliais_de_Para.Add("DP/rh".ToUpper(), "003");
            myFiliais_de_Para.Add("Compras".ToUpper(), "003");
            myFiliais_de_Para.Add("Assistência Técnica".ToUpper(), "003");
            myFiliais_de_Para.Add("Assistência Tecnica".ToUpper(), "003");
            myFiliais_de_Para.Add("Assistencia Técnica".ToUpper(), "003");
            myFiliais_de_Para.Add("Assistencia Tecnica".ToUpper(), "003");
            myFiliais_de_Para.Add("Casa Susi".ToUpper(), "050");
            myFiliais_de_Para.Add("Comercial".ToUpper(), "003");
            myFiliais_de_Para.Add("Diretoria".ToUpper(), "003");

            List<clsCentro_Custo_Receita_Rateio> centro_custo_RATEIO = new List<clsCentro_Custo_Receita_Rateio>();

            // Reads each profile item's account key, percentage and account code; the percentages
            // are used as stored.
            DataSet ds = objConexao.Carregar_DataSet("SELECT cctpi_acco_fkey, cctpi_percentual, acco_code FROM EVRANO_Centro_Custo_Perfil_Item INNER JOIN Account ON cctpi_acco_fkey = acco_pkey INNER JOIN EVRANO_Centro_Custo_Perfil ON cctpi_cctpl_id = cctpl_id WHERE cctpl_nome = 'TODOS'");
            foreach (DataRow r in ds.Tables[0].Rows) {
                clsCentro_Custo_Receita_Rateio t = new clsCentro_Custo_Receita_Rateio();
                // Each cost centre is identified by the account key, with the account code as its
                // display name in the preview grid.
                t.Centro_Custo_Receita = new clsCentro_Custo_Receita(Sessao.Sessao_Atual, objConexao) {
                    ID = r["cctpi_acco_fkey"].ToString(),
                    Nome = r["acco_code"].ToString()
                };
                // Convert.ToDecimal throws on a database null, which would stop the control from
                // being built.
                t.Percentual_Rateio = Convert.ToDecimal(r["cctpi_percentual"]);
                centro_custo_RATEIO.Add(t);
            }

            // The split list for the 'LINHA FENVETOR' profile is shared by the sectors mapped to it
            // below.
            List<clsCentro_Custo_Receita_Rateio> centro_custo_RATEIO2 = new List<clsCentro_Custo_Receita_Rateio>();
            ds = objConexao.Carregar_DataSet("SELECT cctpi_acco_fkey, cctpi_percentual, acco_code FROM EVRANO_Centro_Custo_Perfil_Item INNER JOIN Account ON cctpi_acco_fkey = acco_pkey INNER JOIN EVRANO_Centro_Custo_Perfil ON cctpi_cctpl_id = cctpl_id WHERE cctpl_nome = 'LINHA FENVETOR'");
            foreach (DataRow r in ds.Tables[0].Rows) {
                clsCentro_Custo_Receita_Rateio t = new clsCentro_Custo_Receita_Rateio();
                t.Centro_Custo_Receita = new clsCentro_Custo_Receita(Sessao.Sessao_Atual, objConexao) {
                    ID = r["cctpi_acco_fkey"].ToString(),
                    Nome = r["acco_code"].ToString()
                };
                t.Percentual_Rateio = Convert.ToDecimal(r["cctpi_percentual"]);
                centro_custo_RATEIO2.Add(t);
            }

            // The same list instance is used here and for other sectors on the 'LINHA FENVETOR'
            // profile.
            myCentro_Custo_de_Para.Add("Retaguarda Moraes Sales".ToUpper(), centro_custo_RATEIO2);
            // Single-centre sectors get a fixed 100% split built inline instead of a database
            // profile.
            myCentro_Custo_de_Para.Add("Retaguarda Cambuí".ToUpper(), new List<clsCentro_Custo_Receita_Rateio>() {
                new clsCentro_Custo_Receita_Rateio() {
                    // A fixed cost centre built in code, not read from the database.
                    Centro_Custo_Receita = new clsCentro_Custo_Receita(Sessao.Sessao_Atual, objConexao) {
                        ID = "01001001",
                        Nome = "001"
                    },
                    Percentual_Rateio = 100
                }
            });
            myCentro_Custo_de_Para.Add("Retaguarda Cambui".ToUpper(), new List<clsCentro_Custo_Receita_Rateio>() {
                new clsCentro_Custo_Receita_Rateio() {
                    Centro_Custo_Receita = new clsCentro_Custo_Receita(Sessao.Sessao_Atual, objConexao) {
                        ID = "01001001",
                        Nome = "001"
                    },
                    Percentual_Rateio = 100
                }
            });
            myCentro_Custo_de_Para.Add("Retaguarda Office".ToUpper(), new List<clsCentro_Custo_Receita_Rateio>() {
                new clsCentro_Custo_Receita_Rateio() {
                    Centro_Custo_Receita = new clsCentro_Custo_Receita(Sessao.Sessao_Atual, objConexao) {
                        ID = "01001065",
                        Nome = "065"
                    },
                    Percentual_Rateio = 100
                }
            });
            myCentro_Custo_de_Para.Add("Retaguarda Outlet".ToUpper(), new List<clsCentro_Custo_Receita_Rateio>() {
                new clsCentro_Custo_Receita_Rateio() {
                    Centro_Custo_Receita = new clsCentro_Custo_Receita(Sessao.Sessao_Atual, objConexao) {
                        ID = "01001006",
                        Nome = "006"
                    },
                    Percentual_Rateio = 100
                }
            });
            myCentro_Custo_de_Para.Add("Retaguarda Objetos e Quartos".ToUpper(), centro_custo_RATEIO2);
            myCentro_Custo_de_Para.Add("Retaguarda Depósito".ToUpper(), centro_custo_RATEIO);
            myCentro_Custo_de_Para.Add("Retaguarda Deposito".ToUpper(), centro_custo_RATEIO);
            myCentro_Custo_de_Para.Add("Recebimento".ToUpper(), centro_custo_RATEIO);
            myCentro_Custo_de_Para.Add("Logistica".ToUpper(), centro_custo_RATEIO);
            myCentro_Custo_de_Para.Add("Logística".ToUpper(), centro_custo_RATEIO);
            myCentro_Custo_de_Para.Add("Financeiro".ToUpper(), centro_custo_RATEIO);
            myCentro_Custo_de_Para.Add("Marketing".ToUpper(), centro_custo_RATEIO);
            myCentro_Custo_de_Para.Add("DP / rh".ToUpper(), centro_custo_RATEIO);
            myCentro_Custo_de_Para.Add("DP /rh".ToUpper(), centro_custo_RATEIO);
            myCentro_Custo_de_Para.Add("DP/ rh".ToUpper(), centro_custo_RATEIO);
            myCentro_Custo_de_Para.Add("DP/rh".ToUpper(), centro_custo_RATEIO);
            myCentro_Custo_de_Para.Add("Compras".ToUpper(), centro_custo_RATEIO);
            myCentro_Custo_de_Para.Add("Assistência Técnica".ToUpper(), centro_custo_RATEIO);
            myCentro_Custo_de_Para.Add("Assistência Tecnica".ToUpper(), centro_custo_RATEIO);
            myCentro_Custo_de_Para.Add("Assistencia Técnica".ToUpper(), centro_custo_RATEIO);
            myCentro_Custo_de_Para.Add("Assistencia Tecnica".ToUpper(), centro_custo_RATEIO);
            myCentro_Custo_de_Para.Add("Casa Susi".ToUpper(), new List<clsCentro_Custo_Receita_Rateio>() {
                new clsCentro_Custo_Receita_Rateio() {
                    Centro_Custo_Receita = new clsCentro_Custo_Receita(Sessao.Sessao_Atual, objConexao) {
                        ID = "01001050",
                        Nome = "050"
                    },
                    Percentual_Rateio = 100
                }
            });
            // Comercial uses the 'LINHA FENVETOR' split but is mapped to branch 003.
            myCentro_Custo_de_Para.Add("Comercial".ToUpper(), centro_custo_RATEIO2);
            myCentro_Custo_de_Para.Add("Diretoria".ToUpper(), centro_custo_RATEIO);


            // Order matters: the import reads these entries by index, 0 = supplier code, 1 and 2 =
            // advance, 3 = net salary, 4 and 5 = commissions, 6 = overtime, 7 = sector. Inserting
            // or reordering entries shifts every column read.
            myLayout.Add(new LayoutExcel("Código Fornecedor", "A"));
            // Columns Q and R are both read as advance amounts; import keeps only one of them per
            // row.
            myLayout.Add(new LayoutExcel("Vale", "Q"));
            myLayout.Add(new LayoutExcel("Vale", "R"));
            // Columns AC through AF are read as the net salary, the two commissions and overtime,
            // in that order.
            myLayout.Add(new LayoutExcel("Salário com Descontos", "AC"));
            myLayout.Add(new LayoutExcel("Comissão 1", "AD"));
            myLayout.Add(new LayoutExcel("Comissão 2", "AE"));
            myLayout.Add(new LayoutExcel("HE", "AF"));
            // Column B is read only on rows without a supplier code, where it supplies the sector
            // header text.
            myLayout.Add(new LayoutExcel("Filial", "B"));

            // Binding the same list shows the user which column letters the import reads.
            gridControl_Layout.DataSource = myLayout;

            // Closes the start-up connection. The split objects above keep a reference to it from
            // construction.
            objConexao.Fechar();
        }
        #endregion

        #region CRIAR RIBBON
        /// <summary>Criar o ribbon control padrão para este formulário. Indique um ribbonpage emforma de parâmetro</summary>
        /// <example>
        /// Criar_Ribbon(this.ribbonPage1);
        /// </example>
        public void Criar_Ribbon(RibbonPage objRibbonPage) {
            //Grupo Fechar
            RibbonPageGroup objRibbonPageGroup = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup.Tag = "##";

            //Botão Fechar
            BarButtonItem objBarButtonItem = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup, "Fechar", "barButtonItem_Fechar",
                eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar);
            // Closes the hosting form, which assumes the control sits inside one.
            objBarButtonItem.ItemClick += (e, s) => {
                this.ParentForm.Close();
            };

        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components is created in InitializeComponent, so it is non-null once the constructor
            // has run.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The base call disposes the child controls as well.
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscFinanceiro_Importador_FolhaPagto));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.dateEdit_Emissao = new DevExpress.XtraEditors.DateEdit();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Abrir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Importar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage3 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.dateEdit_HE = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Salario = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Comissao = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Vale = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Descricao_Vale = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Documento_Vale = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Vale = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit();
            this.checkEdit_Imp_Vale = new DevExpress.XtraEditors.CheckEdit();
            this.ribbonControl2 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Gerar_Titulos = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.checkEdit_Imp_HE = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Imp_Comissao = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Imp_Salario = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Documento_HE = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Documento_Comissao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Documento_Salario = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Descricao_HE = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Descricao_Comissao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Descricao_Salario = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_HE = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit();
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Comissao = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit();
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Salario = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit();
            this.gridControl_Importador = new DevExpress.XtraGrid.GridControl();
            this.gridView_Importador = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Layout = new DevExpress.XtraGrid.GridControl();
            this.gridView_Layout = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memoEdit_Importacao_Resultado = new DevExpress.XtraEditors.MemoEdit();
            this.spreadsheetControl = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Titulos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem3 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem4 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Excel = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraOpenFileDialog = new DevExpress.XtraEditors.XtraOpenFileDialog(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_HE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_HE.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Salario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Salario.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Comissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Comissao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vale.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao_Vale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento_Vale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Imp_Vale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Imp_HE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Imp_Comissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Imp_Salario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento_HE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento_Comissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento_Salario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao_HE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao_Comissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao_Salario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Importador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Importador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Importacao_Resultado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Excel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.dateEdit_Emissao);
            this.layoutControl1.Controls.Add(this.dateEdit_HE);
            this.layoutControl1.Controls.Add(this.dateEdit_Salario);
            this.layoutControl1.Controls.Add(this.dateEdit_Comissao);
            this.layoutControl1.Controls.Add(this.dateEdit_Vale);
            this.layoutControl1.Controls.Add(this.textEdit_Descricao_Vale);
            this.layoutControl1.Controls.Add(this.textEdit_Documento_Vale);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Vale);
            this.layoutControl1.Controls.Add(this.checkEdit_Imp_Vale);
            this.layoutControl1.Controls.Add(this.checkEdit_Imp_HE);
            this.layoutControl1.Controls.Add(this.checkEdit_Imp_Comissao);
            this.layoutControl1.Controls.Add(this.checkEdit_Imp_Salario);
            this.layoutControl1.Controls.Add(this.ribbonControl2);
            this.layoutControl1.Controls.Add(this.textEdit_Documento_HE);
            this.layoutControl1.Controls.Add(this.textEdit_Documento_Comissao);
            this.layoutControl1.Controls.Add(this.textEdit_Documento_Salario);
            this.layoutControl1.Controls.Add(this.textEdit_Descricao_HE);
            this.layoutControl1.Controls.Add(this.textEdit_Descricao_Comissao);
            this.layoutControl1.Controls.Add(this.textEdit_Descricao_Salario);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Plano_Contas_searchLookUpEdit_HE);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Comissao);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Salario);
            this.layoutControl1.Controls.Add(this.gridControl_Importador);
            this.layoutControl1.Controls.Add(this.ribbonControl1);
            this.layoutControl1.Controls.Add(this.gridControl_Layout);
            this.layoutControl1.Controls.Add(this.memoEdit_Importacao_Resultado);
            this.layoutControl1.Controls.Add(this.spreadsheetControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(440, 343, 860, 597);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1128, 548);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // dateEdit_Emissao
            // 
            this.dateEdit_Emissao.EditValue = null;
            this.dateEdit_Emissao.Location = new System.Drawing.Point(603, 172);
            this.dateEdit_Emissao.MenuManager = this.ribbonControl1;
            this.dateEdit_Emissao.Name = "dateEdit_Emissao";
            this.dateEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Size = new System.Drawing.Size(88, 20);
            this.dateEdit_Emissao.StyleController = this.layoutControl1;
            this.dateEdit_Emissao.TabIndex = 205;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.None;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Abrir,
            this.barButtonItem_Importar});
            this.ribbonControl1.Location = new System.Drawing.Point(196, 35);
            this.ribbonControl1.MaxItemId = 20;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1,
            this.ribbonPage3});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(927, 57);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Abrir
            // 
            this.barButtonItem_Abrir.Caption = "Abrir XLSX";
            this.barButtonItem_Abrir.Id = 16;
            this.barButtonItem_Abrir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Abrir.ImageOptions.SvgImage")));
            this.barButtonItem_Abrir.Name = "barButtonItem_Abrir";
            // 
            // barButtonItem_Importar
            // 
            this.barButtonItem_Importar.Caption = "Importar";
            this.barButtonItem_Importar.Id = 19;
            this.barButtonItem_Importar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Importar.ImageOptions.SvgImage")));
            this.barButtonItem_Importar.Name = "barButtonItem_Importar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2,
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Abrir);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Importar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPage3
            // 
            this.ribbonPage3.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup3});
            this.ribbonPage3.Name = "ribbonPage3";
            this.ribbonPage3.Text = "ribbonPage3";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // dateEdit_HE
            // 
            this.dateEdit_HE.EditValue = null;
            this.dateEdit_HE.Location = new System.Drawing.Point(1001, 148);
            this.dateEdit_HE.MenuManager = this.ribbonControl1;
            this.dateEdit_HE.Name = "dateEdit_HE";
            this.dateEdit_HE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_HE.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_HE.Size = new System.Drawing.Size(119, 20);
            this.dateEdit_HE.StyleController = this.layoutControl1;
            this.dateEdit_HE.TabIndex = 202;
            // 
            // dateEdit_Salario
            // 
            this.dateEdit_Salario.EditValue = null;
            this.dateEdit_Salario.Location = new System.Drawing.Point(1001, 100);
            this.dateEdit_Salario.MenuManager = this.ribbonControl1;
            this.dateEdit_Salario.Name = "dateEdit_Salario";
            this.dateEdit_Salario.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Salario.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Salario.Size = new System.Drawing.Size(119, 20);
            this.dateEdit_Salario.StyleController = this.layoutControl1;
            this.dateEdit_Salario.TabIndex = 201;
            // 
            // dateEdit_Comissao
            // 
            this.dateEdit_Comissao.EditValue = null;
            this.dateEdit_Comissao.Location = new System.Drawing.Point(1001, 124);
            this.dateEdit_Comissao.MenuManager = this.ribbonControl1;
            this.dateEdit_Comissao.Name = "dateEdit_Comissao";
            this.dateEdit_Comissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Comissao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Comissao.Size = new System.Drawing.Size(119, 20);
            this.dateEdit_Comissao.StyleController = this.layoutControl1;
            this.dateEdit_Comissao.TabIndex = 200;
            // 
            // dateEdit_Vale
            // 
            this.dateEdit_Vale.EditValue = null;
            this.dateEdit_Vale.Location = new System.Drawing.Point(1001, 76);
            this.dateEdit_Vale.MenuManager = this.ribbonControl1;
            this.dateEdit_Vale.Name = "dateEdit_Vale";
            this.dateEdit_Vale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Vale.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Vale.Size = new System.Drawing.Size(119, 20);
            this.dateEdit_Vale.StyleController = this.layoutControl1;
            this.dateEdit_Vale.TabIndex = 199;
            // 
            // textEdit_Descricao_Vale
            // 
            this.textEdit_Descricao_Vale.EditValue = "REFERENTE SALÁRIO @MMM/@ANO";
            this.textEdit_Descricao_Vale.Location = new System.Drawing.Point(648, 76);
            this.textEdit_Descricao_Vale.MenuManager = this.ribbonControl1;
            this.textEdit_Descricao_Vale.Name = "textEdit_Descricao_Vale";
            this.textEdit_Descricao_Vale.Size = new System.Drawing.Size(349, 20);
            this.textEdit_Descricao_Vale.StyleController = this.layoutControl1;
            this.textEdit_Descricao_Vale.TabIndex = 196;
            // 
            // textEdit_Documento_Vale
            // 
            this.textEdit_Documento_Vale.EditValue = "S-@MM/@ANO";
            this.textEdit_Documento_Vale.Location = new System.Drawing.Point(483, 76);
            this.textEdit_Documento_Vale.MenuManager = this.ribbonControl1;
            this.textEdit_Documento_Vale.Name = "textEdit_Documento_Vale";
            this.textEdit_Documento_Vale.Size = new System.Drawing.Size(161, 20);
            this.textEdit_Documento_Vale.StyleController = this.layoutControl1;
            this.textEdit_Documento_Vale.TabIndex = 195;
            // 
            // caltarixFiltro_Plano_Contas_searchLookUpEdit_Vale
            // 
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Vale.Conta_Fluxo_Caixa = null;
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Vale.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Vale.Location = new System.Drawing.Point(89, 76);
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Vale.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Vale.Name = "caltarixFiltro_Plano_Contas_searchLookUpEdit_Vale";
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Vale.Size = new System.Drawing.Size(390, 20);
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Vale.TabIndex = 194;
            // 
            // checkEdit_Imp_Vale
            // 
            this.checkEdit_Imp_Vale.Location = new System.Drawing.Point(18, 172);
            this.checkEdit_Imp_Vale.MenuManager = this.ribbonControl2;
            this.checkEdit_Imp_Vale.Name = "checkEdit_Imp_Vale";
            this.checkEdit_Imp_Vale.Properties.Caption = "Importar Vale";
            this.checkEdit_Imp_Vale.Size = new System.Drawing.Size(100, 20);
            this.checkEdit_Imp_Vale.StyleController = this.layoutControl1;
            this.checkEdit_Imp_Vale.TabIndex = 191;
            // 
            // ribbonControl2
            // 
            this.ribbonControl2.Dock = System.Windows.Forms.DockStyle.None;
            this.ribbonControl2.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl2.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl2.ExpandCollapseItem.Id = 0;
            this.ribbonControl2.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl2.ExpandCollapseItem,
            this.barButtonItem_Gerar_Titulos});
            this.ribbonControl2.Location = new System.Drawing.Point(15, 199);
            this.ribbonControl2.MaxItemId = 21;
            this.ribbonControl2.Name = "ribbonControl2";
            this.ribbonControl2.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage2});
            this.ribbonControl2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl2.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl2.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl2.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl2.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl2.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl2.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl2.ShowQatLocationSelector = false;
            this.ribbonControl2.ShowToolbarCustomizeItem = false;
            this.ribbonControl2.Size = new System.Drawing.Size(1108, 57);
            this.ribbonControl2.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl2.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Gerar_Titulos
            // 
            this.barButtonItem_Gerar_Titulos.Caption = "Gerar Títulos";
            this.barButtonItem_Gerar_Titulos.Id = 19;
            this.barButtonItem_Gerar_Titulos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Gerar_Titulos.ImageOptions.SvgImage")));
            this.barButtonItem_Gerar_Titulos.Name = "barButtonItem_Gerar_Titulos";
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup4});
            this.ribbonPage2.Name = "ribbonPage2";
            this.ribbonPage2.Text = "Principal";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem_Gerar_Titulos);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "ribbonPageGroup1";
            // 
            // checkEdit_Imp_HE
            // 
            this.checkEdit_Imp_HE.Location = new System.Drawing.Point(378, 172);
            this.checkEdit_Imp_HE.MenuManager = this.ribbonControl2;
            this.checkEdit_Imp_HE.Name = "checkEdit_Imp_HE";
            this.checkEdit_Imp_HE.Properties.Caption = "Importar HE";
            this.checkEdit_Imp_HE.Size = new System.Drawing.Size(81, 20);
            this.checkEdit_Imp_HE.StyleController = this.layoutControl1;
            this.checkEdit_Imp_HE.TabIndex = 188;
            // 
            // checkEdit_Imp_Comissao
            // 
            this.checkEdit_Imp_Comissao.Location = new System.Drawing.Point(226, 172);
            this.checkEdit_Imp_Comissao.MenuManager = this.ribbonControl2;
            this.checkEdit_Imp_Comissao.Name = "checkEdit_Imp_Comissao";
            this.checkEdit_Imp_Comissao.Properties.Caption = "Importar Comissão (1 e 2)";
            this.checkEdit_Imp_Comissao.Size = new System.Drawing.Size(148, 20);
            this.checkEdit_Imp_Comissao.StyleController = this.layoutControl1;
            this.checkEdit_Imp_Comissao.TabIndex = 187;
            // 
            // checkEdit_Imp_Salario
            // 
            this.checkEdit_Imp_Salario.Location = new System.Drawing.Point(122, 172);
            this.checkEdit_Imp_Salario.MenuManager = this.ribbonControl2;
            this.checkEdit_Imp_Salario.Name = "checkEdit_Imp_Salario";
            this.checkEdit_Imp_Salario.Properties.Caption = "Importar Salário";
            this.checkEdit_Imp_Salario.Size = new System.Drawing.Size(100, 20);
            this.checkEdit_Imp_Salario.StyleController = this.layoutControl1;
            this.checkEdit_Imp_Salario.TabIndex = 186;
            // 
            // textEdit_Documento_HE
            // 
            this.textEdit_Documento_HE.EditValue = "S-@MM/@ANO";
            this.textEdit_Documento_HE.Location = new System.Drawing.Point(483, 148);
            this.textEdit_Documento_HE.MenuManager = this.ribbonControl1;
            this.textEdit_Documento_HE.Name = "textEdit_Documento_HE";
            this.textEdit_Documento_HE.Size = new System.Drawing.Size(161, 20);
            this.textEdit_Documento_HE.StyleController = this.layoutControl1;
            this.textEdit_Documento_HE.TabIndex = 184;
            // 
            // textEdit_Documento_Comissao
            // 
            this.textEdit_Documento_Comissao.EditValue = "S-@MM/@ANO";
            this.textEdit_Documento_Comissao.Location = new System.Drawing.Point(483, 124);
            this.textEdit_Documento_Comissao.MenuManager = this.ribbonControl1;
            this.textEdit_Documento_Comissao.Name = "textEdit_Documento_Comissao";
            this.textEdit_Documento_Comissao.Size = new System.Drawing.Size(161, 20);
            this.textEdit_Documento_Comissao.StyleController = this.layoutControl1;
            this.textEdit_Documento_Comissao.TabIndex = 183;
            // 
            // textEdit_Documento_Salario
            // 
            this.textEdit_Documento_Salario.EditValue = "S-@MM/@ANO";
            this.textEdit_Documento_Salario.Location = new System.Drawing.Point(483, 100);
            this.textEdit_Documento_Salario.MenuManager = this.ribbonControl1;
            this.textEdit_Documento_Salario.Name = "textEdit_Documento_Salario";
            this.textEdit_Documento_Salario.Size = new System.Drawing.Size(161, 20);
            this.textEdit_Documento_Salario.StyleController = this.layoutControl1;
            this.textEdit_Documento_Salario.TabIndex = 182;
            // 
            // textEdit_Descricao_HE
            // 
            this.textEdit_Descricao_HE.EditValue = "REFERENTE SALÁRIO @MMM/@ANO";
            this.textEdit_Descricao_HE.Location = new System.Drawing.Point(648, 148);
            this.textEdit_Descricao_HE.MenuManager = this.ribbonControl1;
            this.textEdit_Descricao_HE.Name = "textEdit_Descricao_HE";
            this.textEdit_Descricao_HE.Size = new System.Drawing.Size(349, 20);
            this.textEdit_Descricao_HE.StyleController = this.layoutControl1;
            this.textEdit_Descricao_HE.TabIndex = 181;
            // 
            // textEdit_Descricao_Comissao
            // 
            this.textEdit_Descricao_Comissao.EditValue = "REFERENTE SALÁRIO @MMM/@ANO";
            this.textEdit_Descricao_Comissao.Location = new System.Drawing.Point(648, 124);
            this.textEdit_Descricao_Comissao.MenuManager = this.ribbonControl1;
            this.textEdit_Descricao_Comissao.Name = "textEdit_Descricao_Comissao";
            this.textEdit_Descricao_Comissao.Size = new System.Drawing.Size(349, 20);
            this.textEdit_Descricao_Comissao.StyleController = this.layoutControl1;
            this.textEdit_Descricao_Comissao.TabIndex = 180;
            // 
            // textEdit_Descricao_Salario
            // 
            this.textEdit_Descricao_Salario.EditValue = "REFERENTE SALÁRIO @MMM/@ANO";
            this.textEdit_Descricao_Salario.Location = new System.Drawing.Point(648, 100);
            this.textEdit_Descricao_Salario.MenuManager = this.ribbonControl1;
            this.textEdit_Descricao_Salario.Name = "textEdit_Descricao_Salario";
            this.textEdit_Descricao_Salario.Size = new System.Drawing.Size(349, 20);
            this.textEdit_Descricao_Salario.StyleController = this.layoutControl1;
            this.textEdit_Descricao_Salario.TabIndex = 179;
            // 
            // caltarixFiltro_Plano_Contas_searchLookUpEdit_HE
            // 
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_HE.Conta_Fluxo_Caixa = null;
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_HE.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_HE.Location = new System.Drawing.Point(89, 148);
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_HE.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_HE.Name = "caltarixFiltro_Plano_Contas_searchLookUpEdit_HE";
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_HE.Size = new System.Drawing.Size(390, 20);
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_HE.TabIndex = 178;
            // 
            // caltarixFiltro_Plano_Contas_searchLookUpEdit_Comissao
            // 
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Comissao.Conta_Fluxo_Caixa = null;
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Comissao.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Comissao.Location = new System.Drawing.Point(89, 124);
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Comissao.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Comissao.Name = "caltarixFiltro_Plano_Contas_searchLookUpEdit_Comissao";
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Comissao.Size = new System.Drawing.Size(390, 20);
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Comissao.TabIndex = 177;
            // 
            // caltarixFiltro_Plano_Contas_searchLookUpEdit_Salario
            // 
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Salario.Conta_Fluxo_Caixa = null;
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Salario.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Salario.Location = new System.Drawing.Point(89, 100);
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Salario.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Salario.Name = "caltarixFiltro_Plano_Contas_searchLookUpEdit_Salario";
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Salario.Size = new System.Drawing.Size(390, 20);
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Salario.TabIndex = 176;
            // 
            // gridControl_Importador
            // 
            this.gridControl_Importador.Location = new System.Drawing.Point(15, 231);
            this.gridControl_Importador.MainView = this.gridView_Importador;
            this.gridControl_Importador.MenuManager = this.ribbonControl1;
            this.gridControl_Importador.Name = "gridControl_Importador";
            this.gridControl_Importador.Size = new System.Drawing.Size(1108, 312);
            this.gridControl_Importador.TabIndex = 30;
            this.gridControl_Importador.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Importador});
            // 
            // gridView_Importador
            // 
            this.gridView_Importador.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn8,
            this.gridColumn6,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn7});
            this.gridView_Importador.GridControl = this.gridControl_Importador;
            this.gridView_Importador.Name = "gridView_Importador";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Fornecedor";
            this.gridColumn1.FieldName = "Dist_Desc";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Dist_Desc", "{0} Titulos")});
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 293;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Filial";
            this.gridColumn2.FieldName = "Filial";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 210;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Centro Custo";
            this.gridColumn8.FieldName = "Centro_Desc";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 2;
            this.gridColumn8.Width = 192;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Vale";
            this.gridColumn6.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "Salario_Vale";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 3;
            this.gridColumn6.Width = 90;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn3.Caption = "Salário Líquido";
            this.gridColumn3.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "Salario_Com_Descontos";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Selection, "Salario_Com_Descontos", "{0:C2}")});
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            this.gridColumn3.Width = 90;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.Caption = "Comissão 01";
            this.gridColumn4.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "Comissao_1";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Selection, "Comissao_1", "{0:C2}")});
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 5;
            this.gridColumn4.Width = 90;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.Caption = "Comissão 02";
            this.gridColumn5.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "Comissao_2";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Selection, "Comissao_2", "{0:C2}")});
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 6;
            this.gridColumn5.Width = 90;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn7.Caption = "HE";
            this.gridColumn7.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "HE";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Selection, "HE", "{0:C2}")});
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 7;
            this.gridColumn7.Width = 90;
            // 
            // gridControl_Layout
            // 
            this.gridControl_Layout.Location = new System.Drawing.Point(8, 59);
            this.gridControl_Layout.MainView = this.gridView_Layout;
            this.gridControl_Layout.MenuManager = this.ribbonControl1;
            this.gridControl_Layout.Name = "gridControl_Layout";
            this.gridControl_Layout.Size = new System.Drawing.Size(181, 481);
            this.gridControl_Layout.TabIndex = 26;
            this.gridControl_Layout.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Layout});
            // 
            // gridView_Layout
            // 
            this.gridView_Layout.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn10,
            this.gridColumn11});
            this.gridView_Layout.GridControl = this.gridControl_Layout;
            this.gridView_Layout.Name = "gridView_Layout";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Descrição";
            this.gridColumn10.FieldName = "Descricao";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 0;
            this.gridColumn10.Width = 63;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.Caption = "Coluna";
            this.gridColumn11.FieldName = "Coluna";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 1;
            this.gridColumn11.Width = 60;
            // 
            // memoEdit_Importacao_Resultado
            // 
            this.memoEdit_Importacao_Resultado.Location = new System.Drawing.Point(196, 313);
            this.memoEdit_Importacao_Resultado.MenuManager = this.ribbonControl1;
            this.memoEdit_Importacao_Resultado.Name = "memoEdit_Importacao_Resultado";
            this.memoEdit_Importacao_Resultado.Properties.ReadOnly = true;
            this.memoEdit_Importacao_Resultado.Size = new System.Drawing.Size(927, 230);
            this.memoEdit_Importacao_Resultado.StyleController = this.layoutControl1;
            this.memoEdit_Importacao_Resultado.TabIndex = 9;
            // 
            // spreadsheetControl
            // 
            this.spreadsheetControl.Location = new System.Drawing.Point(196, 70);
            this.spreadsheetControl.MenuManager = this.ribbonControl1;
            this.spreadsheetControl.Name = "spreadsheetControl";
            this.spreadsheetControl.Size = new System.Drawing.Size(927, 229);
            this.spreadsheetControl.TabIndex = 7;
            this.spreadsheetControl.Text = "spreadsheetControl1";
            this.spreadsheetControl.Visible = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1128, 548);
            this.Root.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Excel;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(1128, 548);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Excel,
            this.layoutControlGroup_Titulos});
            // 
            // layoutControlGroup_Titulos
            // 
            this.layoutControlGroup_Titulos.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Titulos.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Titulos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Titulos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem1,
            this.splitterItem2,
            this.layoutControlGroup3});
            this.layoutControlGroup_Titulos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Titulos.Name = "layoutControlGroup_Titulos";
            this.layoutControlGroup_Titulos.Size = new System.Drawing.Size(1122, 512);
            this.layoutControlGroup_Titulos.Text = "Pré-Importação";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.gridControl_Importador;
            this.layoutControlItem5.Location = new System.Drawing.Point(10, 196);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1112, 316);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ribbonControl2;
            this.layoutControlItem1.Location = new System.Drawing.Point(10, 164);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 32);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1112, 32);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // splitterItem2
            // 
            this.splitterItem2.Location = new System.Drawing.Point(0, 0);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(10, 512);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleLabelItem1,
            this.simpleLabelItem2,
            this.simpleLabelItem3,
            this.emptySpaceItem1,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.simpleLabelItem4,
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.layoutControlItem6,
            this.layoutControlItem12,
            this.layoutControlItem9,
            this.layoutControlItem25,
            this.layoutControlItem7,
            this.layoutControlItem13,
            this.layoutControlItem10,
            this.layoutControlItem24,
            this.layoutControlItem8,
            this.layoutControlItem14,
            this.layoutControlItem11,
            this.layoutControlItem26,
            this.layoutControlItem27});
            this.layoutControlGroup3.Location = new System.Drawing.Point(10, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(1112, 164);
            this.layoutControlGroup3.Text = "Parâmetros";
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(465, 17);
            this.simpleLabelItem1.Text = "Plano de Contas:";
            this.simpleLabelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(82, 13);
            // 
            // simpleLabelItem2
            // 
            this.simpleLabelItem2.Location = new System.Drawing.Point(465, 0);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.Size = new System.Drawing.Size(165, 17);
            this.simpleLabelItem2.Text = "Documento:";
            this.simpleLabelItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.simpleLabelItem2.TextSize = new System.Drawing.Size(58, 13);
            // 
            // simpleLabelItem3
            // 
            this.simpleLabelItem3.Location = new System.Drawing.Point(630, 0);
            this.simpleLabelItem3.Name = "simpleLabelItem3";
            this.simpleLabelItem3.Size = new System.Drawing.Size(353, 17);
            this.simpleLabelItem3.Text = "Descrição:";
            this.simpleLabelItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.simpleLabelItem3.TextSize = new System.Drawing.Size(50, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(677, 113);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(429, 24);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.checkEdit_Imp_Salario;
            this.layoutControlItem15.Location = new System.Drawing.Point(104, 113);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(104, 24);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.checkEdit_Imp_Comissao;
            this.layoutControlItem16.Location = new System.Drawing.Point(208, 113);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(152, 24);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.checkEdit_Imp_HE;
            this.layoutControlItem17.Location = new System.Drawing.Point(360, 113);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(85, 24);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.checkEdit_Imp_Vale;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 113);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(104, 24);
            this.layoutControlItem18.TextVisible = false;
            // 
            // simpleLabelItem4
            // 
            this.simpleLabelItem4.Location = new System.Drawing.Point(983, 0);
            this.simpleLabelItem4.MaxSize = new System.Drawing.Size(123, 17);
            this.simpleLabelItem4.MinSize = new System.Drawing.Size(123, 17);
            this.simpleLabelItem4.Name = "simpleLabelItem4";
            this.simpleLabelItem4.Size = new System.Drawing.Size(123, 17);
            this.simpleLabelItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem4.Text = "Vencimento:";
            this.simpleLabelItem4.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Vale;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(465, 0);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(465, 24);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(465, 24);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.Text = "Vale:";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.textEdit_Documento_Vale;
            this.layoutControlItem21.Location = new System.Drawing.Point(465, 17);
            this.layoutControlItem21.MaxSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem21.MinSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(165, 24);
            this.layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.textEdit_Descricao_Vale;
            this.layoutControlItem22.Location = new System.Drawing.Point(630, 17);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(353, 24);
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.dateEdit_Vale;
            this.layoutControlItem23.Location = new System.Drawing.Point(983, 17);
            this.layoutControlItem23.MaxSize = new System.Drawing.Size(123, 24);
            this.layoutControlItem23.MinSize = new System.Drawing.Size(123, 24);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(123, 24);
            this.layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem23.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Salario;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 41);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(465, 0);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(465, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(465, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Salário:";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.textEdit_Documento_Salario;
            this.layoutControlItem12.Location = new System.Drawing.Point(465, 41);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(165, 24);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "Documento:";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem12.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textEdit_Descricao_Salario;
            this.layoutControlItem9.Location = new System.Drawing.Point(630, 41);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(353, 24);
            this.layoutControlItem9.Text = "Descrição:";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.dateEdit_Salario;
            this.layoutControlItem25.Location = new System.Drawing.Point(983, 41);
            this.layoutControlItem25.MaxSize = new System.Drawing.Size(123, 24);
            this.layoutControlItem25.MinSize = new System.Drawing.Size(123, 24);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(123, 24);
            this.layoutControlItem25.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.caltarixFiltro_Plano_Contas_searchLookUpEdit_Comissao;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 65);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(465, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(465, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(465, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Comissão:";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.textEdit_Documento_Comissao;
            this.layoutControlItem13.Location = new System.Drawing.Point(465, 65);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(165, 24);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "Documento:";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem13.TextToControlDistance = 0;
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEdit_Descricao_Comissao;
            this.layoutControlItem10.Location = new System.Drawing.Point(630, 65);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(353, 24);
            this.layoutControlItem10.Text = "Descrição:";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.dateEdit_Comissao;
            this.layoutControlItem24.Location = new System.Drawing.Point(983, 65);
            this.layoutControlItem24.MaxSize = new System.Drawing.Size(123, 24);
            this.layoutControlItem24.MinSize = new System.Drawing.Size(123, 24);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(123, 24);
            this.layoutControlItem24.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.caltarixFiltro_Plano_Contas_searchLookUpEdit_HE;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 89);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(465, 0);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(465, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(465, 24);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "HE:";
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textEdit_Documento_HE;
            this.layoutControlItem14.Location = new System.Drawing.Point(465, 89);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(165, 24);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "Documento:";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem14.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem14.TextToControlDistance = 0;
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.textEdit_Descricao_HE;
            this.layoutControlItem11.Location = new System.Drawing.Point(630, 89);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(353, 24);
            this.layoutControlItem11.Text = "Descrição:";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem11.TextToControlDistance = 0;
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.dateEdit_HE;
            this.layoutControlItem26.Location = new System.Drawing.Point(983, 89);
            this.layoutControlItem26.MaxSize = new System.Drawing.Size(123, 24);
            this.layoutControlItem26.MinSize = new System.Drawing.Size(123, 24);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(123, 24);
            this.layoutControlItem26.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem26.TextVisible = false;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem27.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem27.Control = this.dateEdit_Emissao;
            this.layoutControlItem27.Location = new System.Drawing.Point(445, 113);
            this.layoutControlItem27.MaxSize = new System.Drawing.Size(232, 0);
            this.layoutControlItem27.MinSize = new System.Drawing.Size(232, 24);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(232, 24);
            this.layoutControlItem27.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem27.Text = "Emissão / Competência:";
            this.layoutControlItem27.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem27.TextSize = new System.Drawing.Size(135, 13);
            this.layoutControlItem27.TextToControlDistance = 5;
            // 
            // layoutControlGroup_Excel
            // 
            this.layoutControlGroup_Excel.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Excel.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Excel.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Excel.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.splitterItem1,
            this.layoutControlItem4,
            this.layoutControlGroup4});
            this.layoutControlGroup_Excel.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Excel.Name = "layoutControlGroup_Excel";
            this.layoutControlGroup_Excel.Size = new System.Drawing.Size(1122, 512);
            this.layoutControlGroup_Excel.Text = "Importar Folha (Excel)";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.ribbonControl1;
            this.layoutControlItem2.Location = new System.Drawing.Point(191, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 35);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 35);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(931, 35);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.spreadsheetControl;
            this.layoutControlItem3.Location = new System.Drawing.Point(191, 35);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(931, 233);
            this.layoutControlItem3.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.Location = new System.Drawing.Point(191, 268);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(931, 10);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.memoEdit_Importacao_Resultado;
            this.layoutControlItem4.Location = new System.Drawing.Point(191, 278);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(931, 234);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem19});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(191, 512);
            this.layoutControlGroup4.Text = "Layout Excel";
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.gridControl_Layout;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(185, 485);
            this.layoutControlItem19.TextVisible = false;
            // 
            // xtraOpenFileDialog
            // 
            this.xtraOpenFileDialog.FileName = "xtraOpenFileDialog1";
            // 
            // uscFinanceiro_Importador_FolhaPagto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscFinanceiro_Importador_FolhaPagto";
            this.Size = new System.Drawing.Size(1128, 548);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_HE.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_HE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Salario.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Salario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Comissao.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Comissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vale.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao_Vale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento_Vale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Imp_Vale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Imp_HE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Imp_Comissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Imp_Salario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento_HE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento_Comissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento_Salario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao_HE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao_Comissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao_Salario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Importador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Importador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Importacao_Resultado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Excel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Excel;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Abrir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// Hidden from the user; it exists only to hold the loaded workbook that Import reads.
        /// </summary>
        private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        /// <summary>
        /// Created with the components container, so it is disposed together with it.
        /// </summary>
        private DevExpress.XtraEditors.XtraOpenFileDialog xtraOpenFileDialog;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        /// <summary>
        /// Read-only output of the import, filled with one message per line.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit memoEdit_Importacao_Resultado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        /// <summary>
        /// Displays myLayout, so the column letters read by the import are visible.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Layout;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Layout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        /// <summary>
        /// Bound to myTitulos after each import; the summary row shows the count and the sums of
        /// the selected rows.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Importador;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Importador;
        /// <summary>
        /// Separate ribbon on the preview tab that holds only the generation button.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Gerar_Titulos;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Titulos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Contas_searchLookUpEdit_HE;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Contas_searchLookUpEdit_Comissao;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Contas_searchLookUpEdit_Salario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao_HE;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao_Comissao;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao_Salario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento_HE;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento_Comissao;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento_Salario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem3;
        /// <summary>
        /// The four type checkboxes decide which amounts of each ticked row become titles.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_Imp_HE;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Imp_Comissao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Imp_Salario;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Imp_Vale;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao_Vale;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento_Vale;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Contas_searchLookUpEdit_Vale;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.DateEdit dateEdit_Salario;
        private DevExpress.XtraEditors.DateEdit dateEdit_Comissao;
        private DevExpress.XtraEditors.DateEdit dateEdit_Vale;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraEditors.DateEdit dateEdit_HE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        /// <summary>
        /// Issue and accrual date. It is used as Data_Emissao on every title and as the source of
        /// the month and year placeholders.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEdit_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;

        /// <summary>
        /// Maps a payroll field to the spreadsheet column letter it is read from, and is shown in
        /// the layout grid.
        /// </summary>
        private class LayoutExcel {
            /// <summary>
            /// Label shown in the layout grid; the import does not read it.
            /// </summary>
            public string Descricao { get; set; } = string.Empty;
            /// <summary>
            /// Column letter passed to the row indexer, for example "AC".
            /// </summary>
            public string Coluna { get; set; } = string.Empty;

            /// <summary>
            /// Both values are stored as given, without validation of the column letter.
            /// </summary>
            public LayoutExcel(string Descricao, string Coluna) {
                this.Descricao = Descricao;
                this.Coluna = Coluna;
            }
        }

        /// <summary>
        /// A preview row in the import grid, holding the supplier, branch, cost-centre split and
        /// the five rounded amounts used to create titles.
        /// </summary>
        private class Titulo {
            /// <summary>
            /// Empty on a new instance; import sets it only after the supplier was found.
            /// </summary>
            public string Dist_Pkey { get; set; } = string.Empty;
            /// <summary>
            /// Shown in the Fornecedor column and used to name the employee in generation errors.
            /// </summary>
            public string Dist_Desc { get; set; } = string.Empty;

            /// <summary>
            /// Derived for the grid, for example "003 - " followed by the site alias.
            /// </summary>
            public string Filial { get => Site_Code + " - " + Site_Desc; }
            /// <summary>
            /// Filled from the sector map or the 003 fallback, and sent as the title's branch.
            /// </summary>
            public string Site_Code { get; set; } = string.Empty;
            /// <summary>
            /// Read from myFiliais by Site_Code during import.
            /// </summary>
            public string Site_Desc { get; set; } = string.Empty;

            /// <summary>
            /// Formats the split for display, e.g. "001 (100%) |". The trailing separator stays,
            /// and only the surrounding space is trimmed.
            /// </summary>
            public string Centro_Desc {
                // Rebuilt each time the grid asks for it, so a change in a shared split list shows
                // on the next refresh.
                get {
                    if (Centro_Custo == null) return "ERRO - VAZIO";
                    else {
                        StringBuilder sb = new StringBuilder();

                        foreach (var i in Centro_Custo) {
                            // Each entry shows the cost centre's display name and its percentage
                            // followed by a separator.
                            sb.Append($"{i.Centro_Custo_Receita.Nome} ({i.Percentual_Rateio}%) | ");
                        }
                        return sb.ToString().Trim();
                    }
                }
            }
            /// <summary>
            /// Stays null when the sector had no cost-centre mapping, which shows as "ERRO - VAZIO"
            /// and sends no split to the title.
            /// </summary>
            public List<clsCentro_Custo_Receita_Rateio> Centro_Custo { get; set; } = null;

            /// <summary>
            /// Stays 0 when neither column Q nor column R is positive, so no advance title is
            /// created.
            /// </summary>
            public decimal Salario_Vale { get; set; } = 0;
            /// <summary>
            /// Net salary from column AC, rounded to two places.
            /// </summary>
            public decimal Salario_Com_Descontos { get; set; } = 0;
            /// <summary>
            /// From column AD; created under the commission account.
            /// </summary>
            public decimal Comissao_1 { get; set; } = 0;
            /// <summary>
            /// From column AE; a separate title from Comissao_1.
            /// </summary>
            public decimal Comissao_2 { get; set; } = 0;
            /// <summary>
            /// Overtime from column AF, rounded to two places.
            /// </summary>
            public decimal HE { get; set; } = 0;
        }
    }
}
