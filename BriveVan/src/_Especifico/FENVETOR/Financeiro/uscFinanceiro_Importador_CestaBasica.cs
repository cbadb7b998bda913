/*
 * Loads an XLSX payroll sheet into a hidden spreadsheet control, turns its rows into Titulo
 * entries for review, and saves the rows the user marks as payable titles. Abrir loads the
 * workbook and enables Importar. Importar walks the first worksheet using the column letters in
 * myLayout, looks each supplier up in Distributor, maps the site alias through myFiliais_de_Para,
 * splits the cost centres into percentages and binds the resulting myTitulos to the review grid.
 * Gerar Títulos reads the marked grid rows back as Titulo objects and saves each one through
 * _Importar_Titulo inside a single transaction, filling in shared description, document and
 * due-date fields whose @MMM, @MM and @ANO tokens come from the Emissão date. myLayout, myFiliais
 * and myFiliais_de_Para are filled once during construction and must be ready before Importar
 * runs.
 */
using static CALTARIX.Winforms.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using static BriveVan.Util;
using BriveVan.Componentes;
using DevExpress.Utils;
using CALTARIX.Extensions;
using DevExpress.Spreadsheet;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils.Menu;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan._Especifico.FENVETOR.Financeiro
{
    using DocumentFormat = DevExpress.Spreadsheet.DocumentFormat;
    /// <summary>
    /// Screen that reads a payroll sheet into Titulo rows for review, then saves the marked rows as
    /// payable titles.
    /// </summary>
    public class uscFinanceiro_Importador_CestaBasica : UserControl
    {
        /// <summary>
        /// InitializeComponent must run first because Inicializar_Componentes configures the grids,
        /// date editors and tabs that it creates. The ribbon handlers are attached only after the
        /// lookup data has been loaded.
        /// </summary>
        public uscFinanceiro_Importador_CestaBasica()
        {
            InitializeComponent();

            // Queries the Site table on a new connection, so building this control already needs
            // the database connection string to work.
            Inicializar_Componentes();

            this.tabbedControlGroup1.SelectedPageChanged += (object s, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e) =>
            {
            };

            // The workbook stays in the hidden spreadsheet control, and Importar reads it from
            // there. Importar is enabled only after LoadDocument returns without throwing.
            this.barButtonItem_Abrir.ItemClick += (object s, DevExpress.XtraBars.ItemClickEventArgs e) =>
            {
                // FilterIndex is 1-based, so index 1 preselects the first pair, the XLSX filter.
                this.xtraOpenFileDialog.Filter = "Arquivos XLSX (*.xlsx)|*.xlsx|Todos os Arquivos (*.*)|*.*";
                this.xtraOpenFileDialog.FilterIndex = 1;
                this.xtraOpenFileDialog.RestoreDirectory = true;

                if (this.xtraOpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        this.CALTARIX_Trabalho_Iniciar();
                        this.spreadsheetControl.LoadDocument(this.xtraOpenFileDialog.FileName, DocumentFormat.Xlsx);
                        this.barButtonItem_Importar.Enabled = true;
                    }
                    catch (System.Exception ex)
                    {
                        this.CALTARIX_Trabalho_Descansar();
                        Util.Erros.Processar_Erro(ex);
                    }
                    this.CALTARIX_Trabalho_Descansar();
                }
            };
            this.barButtonItem_Importar.ItemClick += BarButtonItem_Importar_ItemClick;
            this.barButtonItem_Gerar_Titulos.ItemClick += BarButtonItem_Gerar_Titulos_ItemClick;
        }

        /// <summary>
        /// Saves one payable title for each marked review row. Supplier, site, account, cost
        /// centres and value come from the row, while Descrição, Documento and Vencimento come from
        /// the shared parameter fields and are the same for every title in the run.
        /// </summary>
        private void BarButtonItem_Gerar_Titulos_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Row handles come from the review grid view, and GetRow below turns each handle back
            // into the Titulo object it displays.
            var xHandlesMarcados = this.gridView_Importador.CALTARIX_Pegar_RowHandles(true);
            if (xHandlesMarcados.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Marque um ou mais títulos para importação.");
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a geração dos títulos?") == DialogResult.No)
            {
                return;
            }
            Util.Trabalho.Iniciar();
            Titulo item = null;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                // This connection is separate from the one used during Importar. Every title in
                // the run is saved through it.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // All marked rows are saved in one transaction, so a failure on any row rolls back
                // every title created in this run.
                objConexao.Transacao_Begin();

                //PRINCIPAL
                foreach (var handle in xHandlesMarcados)
                {
                    // GetRow returns the bound Titulo object because the grid's DataSource is
                    // myTitulos. The 'as' cast relies on that binding.
                    var rowDataObject = gridView_Importador.GetRow(handle);
                    var titulo = rowDataObject as Titulo;
                    // This remembers the row being saved so the error message can name the
                    // employee.
                    item = titulo;

                    // The parameter fields are read again for each row but stay the same
                    // throughout the loop. The value passed is the row's Valor, already rounded to
                    // 2 places during import.
                    _Importar_Titulo(objConexao, titulo, this.textEdit_Descricao.Text, this.textEdit_Documento.Text, this.dateEdit_Vencimento.DateTime, titulo.Valor);
                }

                // The commit is reached only if every marked row saved. A throw from any
                // _Importar_Titulo call skips it and goes straight to the catch.
                objConexao.Transacao_Commit();

                //FINALIZAR
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Informacao("Títulos gerados com sucesso.");
            }
            catch (System.Exception ex)
            {
                System.Exception exTemp = null;
                if (item != null)
                {
                    // The employee name goes before the original message, separated by a blank
                    // line, so the error dialog shows which row failed first.
                    exTemp = new Exception("REFERENTE COLABORADOR: "+item.Dist_Desc+"\r\n\r\n"+ex.Message);
                }
                else
                {
                    exTemp = ex;
                }

                // The null-conditional is needed because the exception may come from the
                // connection constructor itself, before objConexao is assigned.
                objConexao?.Fechar_e_Rollback();

                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exTemp);

            }
            finally
            {
                // Whatever path was taken, a connection still open here is closed with rollback.
                if (objConexao != null)
                {
                    if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        objConexao.Fechar_e_Rollback();
                    }
                }

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Reads the first worksheet from its first row downward until ten empty rows in a row. It
        /// builds a fresh myTitulos and a text log of rows whose supplier was not found, then binds
        /// the list to the review grid and switches to its tab.
        /// </summary>
        private void BarButtonItem_Importar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação do mapeamento abaixo?\r\n\r\nATENÇÃO: Combinações já existentes serão substituídas por estas") == DialogResult.No)
            {
                return;
            }

            // The log is cleared at the start of each run, so it only shows messages from this
            // import.
            this.memoEdit_Importacao_Resultado.Text = string.Empty;
            ConexaoSqlClient objConexao = null;
            try
            {
                this.CALTARIX_Trabalho_Iniciar();

                IWorkbook workbook = this.spreadsheetControl.Document;
                // Counts only rows added to myTitulos. Rows with an unknown supplier are logged
                // but not counted.
                int iTitulos = 0;
                int iLinhasSemRegistrosSeguidos = 0;
                // Zero-based worksheet row index. Its final value is reported as the row where the
                // import ended.
                int i = 0;
                // Separator put in front of each new log line. It stays empty until the log holds
                // some text.
                string sbAux = string.Empty;

                // A single connection serves every supplier, description and cost-centre lookup in
                // this run. It is closed at the end, or closed with rollback if anything throws.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Each import starts a new list, so rows from an earlier import are dropped from
                // the grid.
                this.myTitulos = new List<Titulo>();

                //Loop para importar os títulos
                var Rows = workbook.Worksheets[0].Rows;
                // The loop has no other exit than ten empty rows in a row or an exception, so a
                // sheet must end with at least ten rows that the empty test accepts.
                do
                {
                    var Row = Rows[i];
                    // A row counts as empty when column C is blank or holds no digits. Ten such
                    // rows in a row end the loop.
                    if (((Row["C"].Value.ToString().IsNullOrWhiteSpace())) || Row["C"].Value.ToString().CALTARIX_Pegar_Numeros().Length == 0)
                    {
                        iLinhasSemRegistrosSeguidos++;
                        i++;
                        continue;
                    }

                    // The header row is recognised by the literal "Valor" in column I. It is
                    // skipped without changing the empty-row counter.
                    if ((Row["I"].Value.ToString() == "Valor"))
                    {
                        // The empty test runs first, so a header row reaches this point only when
                        // its column C holds at least one digit. A header whose column C is text
                        // only is counted as an empty row instead.
                        i++;
                        continue;
                    }

                    // The empty-row counter is reset only by rows that reach this point, which
                    // includes rows whose supplier is later not found.
                    iLinhasSemRegistrosSeguidos = 0;

                    //Percorrer layout para compor o item
                    var Fornecedor_Cod = Row[this.myLayout[0].Coluna].Value.ToString().CALTARIX_Pegar_Numeros();
                    string Filial_alia = Row[this.myLayout[1].Coluna].Value.ToString().Trim();
                    // Becomes part of Cafl_Pkey below, after CALTARIX_Preencher_Zeros(4) and the
                    // "01001" prefix.
                    string Conta_Code = Row[this.myLayout[2].Coluna].Value.ToString().Trim();
                    string Centro_Custo = Row[this.myLayout[3].Coluna].Value.ToString().Trim();
                    string Valor_Titulo = string.Empty;
                    // Despite its name, Dist_Pkey here holds the text of layout entry 4 (column I,
                    // the amount). It is parsed into dValorTmp below and never used as a key.
                    string Dist_Pkey = Row[this.myLayout[4].Coluna].Value.ToString();
                    decimal dValorTmp = 0;

                    // Valor_Titulo receives the supplier's dist_pkey, not an amount. The code goes
                    // through CALTARIX_Preencher_Zeros(6) before the lookup, and an empty default
                    // means the supplier was not found.
                    Valor_Titulo = objConexao.Pegar_Campo("SELECT dist_pkey FROM Distributor WHERE dist_code = '" + Fornecedor_Cod.CALTARIX_Preencher_Zeros(6).Replace("'", "''") + "'", string.Empty).ToString();
                    // Amounts are parsed with pt-BR rules, so "1.234,56" becomes 1234.56. If
                    // parsing fails, dValorTmp stays 0. Such a row still shows in the grid, but
                    // _Importar_Titulo skips it because the value is not above zero.
                    var cultura = new CultureInfo("pt-BR");

                    //Instancia usando o parser voltado para money
                    decimal.TryParse(Dist_Pkey,NumberStyles.Number, cultura, out dValorTmp);
                    
                    // Holds this row's message. Only a missing supplier sets it, so any other row
                    // problem does not appear in the log.
                    string sMensagemEscopoAtual = string.Empty;
                    if (Valor_Titulo.IsNullOrWhiteSpace())
                    {
                        // Rows are indexed from zero, so i + 1 matches the row number shown in the
                        // spreadsheet.
                        sMensagemEscopoAtual = string.Format("Linha {0}: Fornecedor {1} não encontrado.", i + 1, Fornecedor_Cod);
                    }
                    
                    if (sMensagemEscopoAtual != string.Empty)
                    {
                        // The separator goes before the message, so the log never starts or ends
                        // with a line break.
                        this.memoEdit_Importacao_Resultado.Text = this.memoEdit_Importacao_Resultado.Text + sbAux + sMensagemEscopoAtual;
                        sMensagemEscopoAtual = string.Empty;
                    }
                    else
                    {
                        // A Titulo is built only for rows whose supplier was found. Math.Round
                        // with no mode uses banker's rounding, so 2.345 becomes 2.34 and 2.355
                        // becomes 2.36.
                        var item = new Titulo() {
                            Dist_Pkey = Valor_Titulo,
                            Dist_Desc = objConexao.Pegar_Campo("SELECT dist_desc FROM Distributor WHERE dist_pkey = '" + Valor_Titulo.Replace("'", "''") + "'", string.Empty).ToString(),
                            Cafl_Pkey = "01001" + Conta_Code.CALTARIX_Preencher_Zeros(4),
                            Valor = Math.Round(dValorTmp, 2)
                        };
                        try
                        {
                            // An alias missing from myFiliais_de_Para makes the indexer throw, and
                            // the row falls back to site "003". Keys are matched exactly and
                            // case-sensitively after Trim.
                            item.Site_Code = this.myFiliais_de_Para[Filial_alia];
                        }
                        catch (System.Exception)
                        {
                            // The fallback code must also exist among the codes loaded from Site,
                            // or the myFiliais lookup below fails.
                            item.Site_Code = "003";
                        }
                        try
                        {
                            // A cost-centre cell is only split when it holds nothing but digits
                            // and '/' once spaces are removed. Any other text leaves Centro_Custo
                            // null, and the grid then shows "ERRO - VAZIO". An empty cell passes
                            // this test, splits into no numbers and gives an empty list.
                            if (this.EhNumericoComBarras(Centro_Custo))
                            {
                                // Empty pieces and pieces too large for an int fail TryParse and
                                // are dropped. "10//20" gives [10, 20], and "99999999999" gives an
                                // empty list.
                                var Cc_s = Centro_Custo
                                    .Split('/')                            // separa por '/'
                                    .Select(x => x.Trim())                 // tira espaços
                                    .Where(x => int.TryParse(x, out int n))// só deixa o que é número
                                    .Select(int.Parse)
                                    .ToList();

                                // A new list is created for each row. If Carregar throws part-way,
                                // the catch below replaces the list with null.
                                item.Centro_Custo = new List<clsCentro_Custo_Receita_Rateio>();
                                decimal PercentualCalc = 0;
                                decimal PercentualTM = 0;
                                // Every cost centre except the last gets 100/n rounded to 2
                                // places, and the last gets whatever remains, so the split always
                                // totals exactly 100. With 3 centres this gives 33.33, 33.33 and
                                // 33.34. With 6 it gives five of 16.67 and a last of 16.65.
                                for(var xmd = 0; xmd < Cc_s.Count; xmd++)
                                {
                                    if(xmd == Cc_s.Count-1)
                                    {
                                        // This is the last centre, so it takes 100 minus the
                                        // running total. The conversion through double only
                                        // produces the decimal 100.
                                        PercentualCalc = Math.Round((Decimal)Convert.ToDouble(100) - PercentualTM, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        // The loop body never runs for an empty list, so this
                                        // division is reached only when there is at least one
                                        // centre. With 4 centres it gives exactly 25.00 each.
                                        PercentualCalc = Math.Round((Decimal?)(100 / (Decimal?)Cc_s.Count()) ?? 0, 2, MidpointRounding.AwayFromZero);
                                    }
                                    // Running total of the shares already given, used by the last
                                    // centre.
                                    PercentualTM += PercentualCalc;
                                    // Each centre object uses the current session and the import
                                    // connection, so all lookups for a run share one connection.
                                    var oPlanoGerenaial = new clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, objConexao);
                                    // The cost-centre ID is "01001" followed by the number run
                                    // through CALTARIX_Preencher_Zeros(3). Each centre is loaded
                                    // on the import connection.
                                    oPlanoGerenaial.ID = "01001" + (Cc_s[xmd].ToString()).CALTARIX_Preencher_Zeros(3);
                                    // If the centre cannot be loaded, the exception reaches the
                                    // catch below and the whole split for this row is dropped, not
                                    // only this centre.
                                    oPlanoGerenaial.Carregar();
                                    item.Centro_Custo.Add(new clsCentro_Custo_Receita_Rateio() { Centro_Custo_Receita = oPlanoGerenaial, Percentual_Rateio = PercentualCalc });
                                }
                            }
                        }
                        catch
                        {
                            //descarta rateio parcial
                            item.Centro_Custo = null;
                        }
                        // Site_Code must exist among the codes loaded from Site. Otherwise this
                        // indexer throws, and the outer catch ends the whole import.
                        item.Site_Desc = this.myFiliais[item.Site_Code];
                        // The item is added only after Site_Desc resolves, so a row whose site
                        // code is unknown to myFiliais never enters the list.
                        this.myTitulos.Add(item);
                        iTitulos++;
                    }
                    // After the first message, sbAux becomes a line break so that later messages
                    // go on new lines. The first message gets no leading break.
                    if (sbAux.IsNullOrWhiteSpace() && (!this.memoEdit_Importacao_Resultado.Text.IsNullOrWhiteSpace()))
                    {
                        // Once set, sbAux keeps the line break for the rest of the run.
                        sbAux = "\r\n";
                    }
                    // Processed rows advance here, while empty and header rows advance themselves
                    // before their continue.
                    i++;
                } while (!(iLinhasSemRegistrosSeguidos == 10));

                // If the last data row is index 49, indexes 50 to 59 are the ten empty rows, i
                // ends at 60, and the text reads "Linha 60". That is the 1-based number of the
                // tenth empty row.
                this.memoEdit_Importacao_Resultado.Text = string.Format("{0}{1}Importação encerrada na Linha {2}", this.memoEdit_Importacao_Resultado.Text, sbAux, i);
                this.memoEdit_Importacao_Resultado.Text = string.Format("{0}\r\nForam importados {1} registros.", this.memoEdit_Importacao_Resultado.Text, iTitulos);

                // The grid is rebound to the new list object. Without this it would keep showing
                // the previous import's list.
                this.gridControl_Importador.DataSource = this.myTitulos;
                this.gridControl_Importador.RefreshDataSource();

                // Moves the user to the review tab, where Gerar Títulos works on the rows just
                // loaded.
                this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Titulos;
                objConexao.Fechar();
                this.CALTARIX_Trabalho_Descansar();
            }
            catch (System.Exception ex)
            {
                // On failure the grid is not rebound. It keeps whatever list it showed before,
                // while the log keeps the messages written so far.
                if (objConexao != null)
                {
                    objConexao.Fechar_e_Rollback();
                }
                this.CALTARIX_Trabalho_Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }
        /// <summary>
        /// Builds and saves one payable title on the caller's connection and transaction.
        /// </summary>
        private void _Importar_Titulo(CALTARIX.ConexaoSqlClient objConexao, Titulo item, string sDescricao, string sDocumento, DateTime Vencimento, decimal dValor)
        {
            // Zero or negative amounts, including unparsed ones, produce no title and no message.
            // They still count toward "Títulos gerados com sucesso."
            if (dValor <= 0)
            {
                return;
            }

            // The title is built on the caller's connection, so Salvar runs inside the transaction
            // that Gerar Títulos commits or rolls back.
            var item_titulo = new BriveVan.Objetos.clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);
            // Every title uses the same movement type code.
            item_titulo.Tipo_Movimento_Financeiro_Emissao = new BriveVan.Objetos.clsTipo_Movimento_Financeiro() { ID = "010001" };
            // Filial, Fornecedor and Conta_Fluxo_Caixa are new objects that carry only an ID taken
            // from the Titulo row.
            item_titulo.Filial = new BriveVan.Objetos.clsFilial() { ID = item.Site_Code };
            item_titulo.Fornecedor = new BriveVan.Objetos.clsFornecedor() { ID = item.Dist_Pkey };
            //REFERENTE SALÁRIO @MMM/@ANO
            item_titulo.Descricao = Resolver_Formula(sDescricao);
            item_titulo.Documento = Resolver_Formula(sDocumento);
            item_titulo.Conta_Fluxo_Caixa = new BriveVan.Objetos.clsConta_Fluxo_Caixa { ID = item.Cafl_Pkey };
            // The issue date takes only the date part of the Emissão field. The same date drives
            // the description and document formulas.
            item_titulo.Data_Emissao = Convert.ToDateTime(this.dateEdit_Emissao.EditValue).Date;
            item_titulo.Vencimento_Atual = Vencimento;
            item_titulo.Valor_Emissao = dValor;
            item_titulo.Tipo_Pagamento = null;
            item_titulo.Observacoes = string.Empty;
            // Passed as-is: null when the split failed, and an empty list when the cost-centre
            // cell was blank.
            item_titulo.Centros_Custo_Rateio = item.Centro_Custo;
            // Exceptions from Salvar are not caught here. They reach Gerar Títulos, which adds the
            // employee name and rolls back.
            item_titulo.Salvar();
        }
        /// <summary>
        /// "10/20" and "10 / 20" pass. "10-20" and "CC10" fail and leave the row without a
        /// cost-centre split.
        /// </summary>
        bool EhNumericoComBarras(string texto)
        {
            // Spaces are dropped before the check, so "1 / 2" passes.
            return texto.Replace(" ", "").All(c => char.IsDigit(c) || c == '/');
        }
        private string Resolver_Formula(string sTexto)
        {
            // The month abbreviation from ToString("MMM") follows the current thread culture and
            // is then upper-cased.
            var DataTMP = Convert.ToDateTime(this.dateEdit_Emissao.EditValue).Date;
            //REFERENTE SALÁRIO @MMM/@ANO
            return sTexto.Replace("@MMM", DataTMP.ToString("MMM").ToUpper()).Replace("@MM", DataTMP.Month.ToString("00")).Replace("@ANO", DataTMP.Year.ToString("00"));
        }
        /// <summary>
        /// Maps a field name to the sheet column it is read from. It is listed in the layout grid.
        /// </summary>
        private class LayoutExcel
        {
            public string Descricao { get; set; } = string.Empty;
            /// <summary>
            /// A column letter used directly as the cell indexer, as in Row["C"].
            /// </summary>
            public string Coluna { get; set; } = string.Empty;
            public LayoutExcel(string Descricao, string Coluna)
            {
                this.Descricao = Descricao;
                this.Coluna = Coluna;
            }
        }
        /// <summary>
        /// One spreadsheet row after supplier, site, account and cost-centre matching.
        /// </summary>
        private class Titulo
        {
            /// <summary>
            /// The supplier key read from Distributor. It becomes the Fornecedor ID of the saved
            /// title.
            /// </summary>
            public string Dist_Pkey { get; set; } = string.Empty;
            public string Dist_Desc { get; set; } = string.Empty;
            public string Site_Code { get; set; } = string.Empty;
            public string Site_Desc { get; set; } = string.Empty;
            /// <summary>
            /// Shown in the Filial grid column as code and site alias, for example "003 - "
            /// followed by the alias loaded for 003.
            /// </summary>
            public string Filial { get { return Site_Code + " - " + Site_Desc; } }
            public string Cafl_Pkey { get; set; } = string.Empty;
            /// <summary>
            /// Null means the split failed or the cell was not digits and slashes. An empty list
            /// means a blank cell, and Centro_Desc then returns an empty string.
            /// </summary>
            public List<clsCentro_Custo_Receita_Rateio> Centro_Custo { get; set; }
            /// <summary>
            /// Builds one entry per cost centre as "name (percent%) | ". Trim only removes the
            /// final space, so the text ends with "|".
            /// </summary>
            public string Centro_Desc
            {
                get
                {
                    if(Centro_Custo == null)
                    {
                        return "ERRO - VAZIO";
                    }
                    StringBuilder xStr = new StringBuilder();
                    foreach(var xItemC in Centro_Custo)
                    {
                        xStr.Append(string.Format("{0} ({1}%) | ", xItemC.Centro_Custo_Receita.Nome, xItemC.Percentual_Rateio));
                    }
                    return xStr.ToString().Trim();
                }
            }
            /// <summary>
            /// Already rounded when the row is imported, and passed as the title value by Gerar
            /// Títulos.
            /// </summary>
            public decimal Valor { get; set; } = 0;
        }
        /// <summary>
        /// Five entries whose position, not Descricao, decides which field each column feeds.
        /// </summary>
        private List<LayoutExcel> myLayout = new List<LayoutExcel>();
        /// <summary>
        /// Replaced by a new list on every import. The review grid is bound to it.
        /// </summary>
        private List<Titulo> myTitulos = new List<Titulo>();
        /// <summary>
        /// Site code to site alias, as loaded from Site. Used to fill Site_Desc.
        /// </summary>
        private Dictionary<string, string> myFiliais = new Dictionary<string, string>();
        /// <summary>
        /// Alias text from the sheet to site code. A repeated key in the Add calls below would make
        /// construction throw.
        /// </summary>
        private Dictionary<string, string> myFiliais_de_Para = new Dictionary<string, string>();
        #region "Componentes"
        /// <summary>
        /// Configures both grids, loads sites, sets the default dates and builds the fixed alias
        /// table and column layout. It runs once, from the constructor.
        /// </summary>
        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos gridView_atributos = null;

            // The layout grid is read-only and has no auto-filter row or search panel. It only
            // lists the column letters.
            gridView_atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Layout, gridView_atributos);
            // Titulo has a list property, so the grid would otherwise offer automatic detail rows
            // for Centro_Custo. This keeps the review grid flat.
            this.gridControl_Importador.ShowOnlyPredefinedDetails = true;
            // The review grid also shows an auto-filter row and a search panel to help find rows
            // before marking them.
            gridView_atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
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
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Importador, gridView_atributos);

            // The control always opens on the Excel tab, whatever the designer saved.
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Excel;

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // Sites are loaded once, at construction. A repeated site_code would make Add throw.
            var Filiais = objConexao.Carregar_DataSet("SELECT site_code, site_alia FROM Site");
            foreach (DataRow row in Filiais.Tables[0].Rows)
            {
                this.myFiliais.Add(row["site_code"].ToString(), row["site_alia"].ToString());
            }
            objConexao.Fechar();

            // Vencimento defaults to the current moment, time included, and null input is disabled
            // so that DateTime is always set.
            this.dateEdit_Vencimento.EditValue = DateTime.Now;
            this.dateEdit_Vencimento.Properties.AllowNullInput = DefaultBoolean.False;
            // The first day of the current month minus one day gives the last day of the previous
            // month, which is the default issue and competence date.
            this.dateEdit_Emissao.EditValue = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-01")).AddDays(-1);
            this.dateEdit_Emissao.Properties.AllowNullInput = DefaultBoolean.False;

            // Two aliases can point to the same site code.
            myFiliais_de_Para.Add("PAULO", "050");
            myFiliais_de_Para.Add("ACS", "002");
            myFiliais_de_Para.Add("Fenvetor Imp", "008");
            myFiliais_de_Para.Add("CCF", "010");
            myFiliais_de_Para.Add("FCS", "006");
            myFiliais_de_Para.Add("GCC", "063");
            myFiliais_de_Para.Add("LGD", "001");
            myFiliais_de_Para.Add("Paulo PF", "050");
            myFiliais_de_Para.Add("MCS", "005");
            myFiliais_de_Para.Add("PDM", "007");
            myFiliais_de_Para.Add("Clara", "053");
            myFiliais_de_Para.Add("Clara PF", "053");

            // Column letters for supplier code, site alias, account, cost centre and amount, in
            // the order Importar reads them.
            myLayout.Add(new LayoutExcel("Código Colaborador", "C"));
            myLayout.Add(new LayoutExcel("Filial", "D"));
            myLayout.Add(new LayoutExcel("Conta Fluxo", "E"));
            myLayout.Add(new LayoutExcel("Centro de Custo", "F"));
            myLayout.Add(new LayoutExcel("Valor", "I"));

            // Bound only for display. Importar reads myLayout directly and ignores any edits shown
            // in the grid.
            this.gridControl_Layout.DataSource = myLayout;
        }

        /// <summary>
        /// Adds a "Fechar" group to a ribbon page supplied by the host, with one button that closes
        /// the form containing this control.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            //Fechar
            var groupTMP_FECHAR = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            groupTMP_FECHAR.Tag = "##";
            BarButtonItem barButtonItemTMP_FECHAR = Funcoes_RibbonControl.Criar_Botao(groupTMP_FECHAR, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, null, true, false);
            barButtonItemTMP_FECHAR.ItemClick += (object e, ItemClickEventArgs s) =>
            {
                this.ParentForm.Close();
            };
        }

        #endregion

        #region "Designer"
        private System.ComponentModel.IContainer components = null;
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
        /// Hidden at design time. It only holds the loaded workbook that Importar reads.
        /// </summary>
        private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.XtraOpenFileDialog xtraOpenFileDialog;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        /// <summary>
        /// Read-only log of unmatched suppliers and the final row and count summary.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit memoEdit_Importacao_Resultado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraGrid.GridControl gridControl_Layout;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Layout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.GridControl gridControl_Importador;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Importador;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Gerar_Titulos;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Titulos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.DateEdit dateEdit_Vencimento;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        /// <summary>
        /// The Emissão date drives both the issue date and the month and year put into the
        /// description and document texts.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEdit_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two tabs. "Importar Folha (Excel)" holds the layout grid, the Abrir and Importar
        /// ribbon, the hidden spreadsheet and the log. "Pré-Importação" holds the parameter fields,
        /// the Gerar Títulos ribbon and the review grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscFinanceiro_Importador_CestaBasica));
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
            this.dateEdit_Vencimento = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.ribbonControl2 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Gerar_Titulos = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Importador = new DevExpress.XtraGrid.GridControl();
            this.gridView_Importador = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem3 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleLabelItem4 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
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
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vencimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vencimento.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl2)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Excel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            this.SuspendLayout();
            // layoutControl1
            this.layoutControl1.Controls.Add(this.dateEdit_Emissao);
            this.layoutControl1.Controls.Add(this.dateEdit_Vencimento);
            this.layoutControl1.Controls.Add(this.textEdit_Descricao);
            this.layoutControl1.Controls.Add(this.textEdit_Documento);
            this.layoutControl1.Controls.Add(this.ribbonControl2);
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
            // dateEdit_Emissao
            this.dateEdit_Emissao.EditValue = null;
            this.dateEdit_Emissao.Location = new System.Drawing.Point(158, 100);
            this.dateEdit_Emissao.MenuManager = this.ribbonControl1;
            this.dateEdit_Emissao.Name = "dateEdit_Emissao";
            this.dateEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Size = new System.Drawing.Size(88, 20);
            this.dateEdit_Emissao.StyleController = this.layoutControl1;
            this.dateEdit_Emissao.TabIndex = 205;
            // ribbonControl1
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
            // barButtonItem_Abrir
            this.barButtonItem_Abrir.Caption = "Abrir XLSX";
            this.barButtonItem_Abrir.Id = 16;
            this.barButtonItem_Abrir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Abrir.ImageOptions.SvgImage")));
            this.barButtonItem_Abrir.Name = "barButtonItem_Abrir";
            // barButtonItem_Importar
            this.barButtonItem_Importar.Caption = "Importar";
            this.barButtonItem_Importar.Id = 19;
            this.barButtonItem_Importar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Importar.ImageOptions.SvgImage")));
            this.barButtonItem_Importar.Name = "barButtonItem_Importar";
            // ribbonPage1
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2,
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // ribbonPageGroup2
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Abrir);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup1";
            // ribbonPageGroup1
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Importar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // ribbonPage3
            this.ribbonPage3.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup3});
            this.ribbonPage3.Name = "ribbonPage3";
            this.ribbonPage3.Text = "ribbonPage3";
            // ribbonPageGroup3
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup3";
            // dateEdit_Vencimento
            this.dateEdit_Vencimento.EditValue = null;
            this.dateEdit_Vencimento.Location = new System.Drawing.Point(1001, 76);
            this.dateEdit_Vencimento.MenuManager = this.ribbonControl1;
            this.dateEdit_Vencimento.Name = "dateEdit_Vencimento";
            this.dateEdit_Vencimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Vencimento.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Vencimento.Size = new System.Drawing.Size(119, 20);
            this.dateEdit_Vencimento.StyleController = this.layoutControl1;
            this.dateEdit_Vencimento.TabIndex = 199;
            // textEdit_Descricao
            this.textEdit_Descricao.EditValue = "REFERENTE SALÁRIO @MMM/@ANO";
            this.textEdit_Descricao.Location = new System.Drawing.Point(183, 76);
            this.textEdit_Descricao.MenuManager = this.ribbonControl1;
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Size = new System.Drawing.Size(814, 20);
            this.textEdit_Descricao.StyleController = this.layoutControl1;
            this.textEdit_Descricao.TabIndex = 196;
            // textEdit_Documento
            this.textEdit_Documento.EditValue = "S-@MM/@ANO";
            this.textEdit_Documento.Location = new System.Drawing.Point(18, 76);
            this.textEdit_Documento.MenuManager = this.ribbonControl1;
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Size = new System.Drawing.Size(161, 20);
            this.textEdit_Documento.StyleController = this.layoutControl1;
            this.textEdit_Documento.TabIndex = 195;
            // ribbonControl2
            this.ribbonControl2.Dock = System.Windows.Forms.DockStyle.None;
            this.ribbonControl2.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl2.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl2.ExpandCollapseItem.Id = 0;
            this.ribbonControl2.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl2.ExpandCollapseItem,
            this.barButtonItem_Gerar_Titulos});
            this.ribbonControl2.Location = new System.Drawing.Point(15, 127);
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
            // barButtonItem_Gerar_Titulos
            this.barButtonItem_Gerar_Titulos.Caption = "Gerar Títulos";
            this.barButtonItem_Gerar_Titulos.Id = 19;
            this.barButtonItem_Gerar_Titulos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Gerar_Titulos.ImageOptions.SvgImage")));
            this.barButtonItem_Gerar_Titulos.Name = "barButtonItem_Gerar_Titulos";
            // ribbonPage2
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup4});
            this.ribbonPage2.Name = "ribbonPage2";
            this.ribbonPage2.Text = "Principal";
            // ribbonPageGroup4
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem_Gerar_Titulos);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "ribbonPageGroup1";
            // gridControl_Importador
            this.gridControl_Importador.Location = new System.Drawing.Point(15, 159);
            this.gridControl_Importador.MainView = this.gridView_Importador;
            this.gridControl_Importador.MenuManager = this.ribbonControl1;
            this.gridControl_Importador.Name = "gridControl_Importador";
            this.gridControl_Importador.Size = new System.Drawing.Size(1108, 384);
            this.gridControl_Importador.TabIndex = 30;
            this.gridControl_Importador.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Importador});
            // gridView_Importador
            this.gridView_Importador.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn8,
            this.gridColumn6});
            this.gridView_Importador.GridControl = this.gridControl_Importador;
            this.gridView_Importador.Name = "gridView_Importador";
            // gridColumn1
            this.gridColumn1.Caption = "Beneficiário";
            this.gridColumn1.FieldName = "Dist_Desc";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Dist_Desc", "{0} Titulos")});
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 293;
            // gridColumn2
            this.gridColumn2.Caption = "Filial";
            this.gridColumn2.FieldName = "Filial";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 210;
            // gridColumn8
            this.gridColumn8.Caption = "Centro Custo";
            this.gridColumn8.FieldName = "Centro_Desc";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 2;
            this.gridColumn8.Width = 192;
            // gridColumn6
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Valor";
            this.gridColumn6.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "Valor";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 3;
            this.gridColumn6.Width = 90;
            // gridControl_Layout
            this.gridControl_Layout.Location = new System.Drawing.Point(8, 59);
            this.gridControl_Layout.MainView = this.gridView_Layout;
            this.gridControl_Layout.MenuManager = this.ribbonControl1;
            this.gridControl_Layout.Name = "gridControl_Layout";
            this.gridControl_Layout.Size = new System.Drawing.Size(181, 481);
            this.gridControl_Layout.TabIndex = 26;
            this.gridControl_Layout.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Layout});
            // gridView_Layout
            this.gridView_Layout.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn10,
            this.gridColumn11});
            this.gridView_Layout.GridControl = this.gridControl_Layout;
            this.gridView_Layout.Name = "gridView_Layout";
            // gridColumn10
            this.gridColumn10.Caption = "Descrição";
            this.gridColumn10.FieldName = "Descricao";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 0;
            this.gridColumn10.Width = 63;
            // gridColumn11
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
            // memoEdit_Importacao_Resultado
            this.memoEdit_Importacao_Resultado.Location = new System.Drawing.Point(196, 313);
            this.memoEdit_Importacao_Resultado.MenuManager = this.ribbonControl1;
            this.memoEdit_Importacao_Resultado.Name = "memoEdit_Importacao_Resultado";
            this.memoEdit_Importacao_Resultado.Properties.ReadOnly = true;
            this.memoEdit_Importacao_Resultado.Size = new System.Drawing.Size(927, 230);
            this.memoEdit_Importacao_Resultado.StyleController = this.layoutControl1;
            this.memoEdit_Importacao_Resultado.TabIndex = 9;
            // spreadsheetControl
            this.spreadsheetControl.Location = new System.Drawing.Point(196, 70);
            this.spreadsheetControl.MenuManager = this.ribbonControl1;
            this.spreadsheetControl.Name = "spreadsheetControl";
            this.spreadsheetControl.Size = new System.Drawing.Size(927, 229);
            this.spreadsheetControl.TabIndex = 7;
            this.spreadsheetControl.Text = "spreadsheetControl1";
            this.spreadsheetControl.Visible = false;
            // Root
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1128, 548);
            this.Root.TextVisible = false;
            // tabbedControlGroup1
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Excel;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(1128, 548);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Excel,
            this.layoutControlGroup_Titulos});
            // layoutControlGroup_Titulos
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
            // layoutControlItem5
            this.layoutControlItem5.Control = this.gridControl_Importador;
            this.layoutControlItem5.Location = new System.Drawing.Point(10, 124);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1112, 388);
            this.layoutControlItem5.TextVisible = false;
            // layoutControlItem1
            this.layoutControlItem1.Control = this.ribbonControl2;
            this.layoutControlItem1.Location = new System.Drawing.Point(10, 92);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 32);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1112, 32);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // splitterItem2
            this.splitterItem2.Location = new System.Drawing.Point(0, 0);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(10, 512);
            // layoutControlGroup3
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleLabelItem2,
            this.simpleLabelItem3,
            this.emptySpaceItem1,
            this.simpleLabelItem4,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.layoutControlItem27});
            this.layoutControlGroup3.Location = new System.Drawing.Point(10, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(1112, 92);
            this.layoutControlGroup3.Text = "Parâmetros";
            // simpleLabelItem2
            this.simpleLabelItem2.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem2.MaxSize = new System.Drawing.Size(165, 17);
            this.simpleLabelItem2.MinSize = new System.Drawing.Size(165, 17);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.Size = new System.Drawing.Size(165, 17);
            this.simpleLabelItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem2.Text = "Documento:";
            this.simpleLabelItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.simpleLabelItem2.TextSize = new System.Drawing.Size(58, 13);
            // simpleLabelItem3
            this.simpleLabelItem3.Location = new System.Drawing.Point(165, 0);
            this.simpleLabelItem3.Name = "simpleLabelItem3";
            this.simpleLabelItem3.Size = new System.Drawing.Size(818, 17);
            this.simpleLabelItem3.Text = "Descrição:";
            this.simpleLabelItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.simpleLabelItem3.TextSize = new System.Drawing.Size(50, 13);
            // emptySpaceItem1
            this.emptySpaceItem1.Location = new System.Drawing.Point(232, 41);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(874, 24);
            // simpleLabelItem4
            this.simpleLabelItem4.Location = new System.Drawing.Point(983, 0);
            this.simpleLabelItem4.MaxSize = new System.Drawing.Size(123, 17);
            this.simpleLabelItem4.MinSize = new System.Drawing.Size(123, 17);
            this.simpleLabelItem4.Name = "simpleLabelItem4";
            this.simpleLabelItem4.Size = new System.Drawing.Size(123, 17);
            this.simpleLabelItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem4.Text = "Vencimento:";
            this.simpleLabelItem4.TextSize = new System.Drawing.Size(59, 13);
            // layoutControlItem21
            this.layoutControlItem21.Control = this.textEdit_Documento;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem21.MaxSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem21.MinSize = new System.Drawing.Size(165, 24);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(165, 24);
            this.layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem21.TextVisible = false;
            // layoutControlItem22
            this.layoutControlItem22.Control = this.textEdit_Descricao;
            this.layoutControlItem22.Location = new System.Drawing.Point(165, 17);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(818, 24);
            this.layoutControlItem22.TextVisible = false;
            // layoutControlItem23
            this.layoutControlItem23.Control = this.dateEdit_Vencimento;
            this.layoutControlItem23.Location = new System.Drawing.Point(983, 17);
            this.layoutControlItem23.MaxSize = new System.Drawing.Size(123, 24);
            this.layoutControlItem23.MinSize = new System.Drawing.Size(123, 24);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(123, 24);
            this.layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem23.TextVisible = false;
            // layoutControlItem27
            this.layoutControlItem27.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem27.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem27.Control = this.dateEdit_Emissao;
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 41);
            this.layoutControlItem27.MaxSize = new System.Drawing.Size(232, 24);
            this.layoutControlItem27.MinSize = new System.Drawing.Size(232, 24);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(232, 24);
            this.layoutControlItem27.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem27.Text = "Emissão / Competência:";
            this.layoutControlItem27.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem27.TextSize = new System.Drawing.Size(135, 13);
            this.layoutControlItem27.TextToControlDistance = 5;
            // layoutControlGroup_Excel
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
            // layoutControlItem2
            this.layoutControlItem2.Control = this.ribbonControl1;
            this.layoutControlItem2.Location = new System.Drawing.Point(191, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 35);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 35);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(931, 35);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;
            // layoutControlItem3
            this.layoutControlItem3.Control = this.spreadsheetControl;
            this.layoutControlItem3.Location = new System.Drawing.Point(191, 35);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(931, 233);
            this.layoutControlItem3.TextVisible = false;
            // splitterItem1
            this.splitterItem1.Location = new System.Drawing.Point(191, 268);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(931, 10);
            // layoutControlItem4
            this.layoutControlItem4.Control = this.memoEdit_Importacao_Resultado;
            this.layoutControlItem4.Location = new System.Drawing.Point(191, 278);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(931, 234);
            this.layoutControlItem4.TextVisible = false;
            // layoutControlGroup4
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem19});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(191, 512);
            this.layoutControlGroup4.Text = "Layout Excel";
            // layoutControlItem19
            this.layoutControlItem19.Control = this.gridControl_Layout;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(185, 485);
            this.layoutControlItem19.TextVisible = false;
            // xtraOpenFileDialog
            this.xtraOpenFileDialog.FileName = "xtraOpenFileDialog1";
            // uscFinanceiro_Importador_CestaBasica
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscFinanceiro_Importador_CestaBasica";
            this.Size = new System.Drawing.Size(1128, 548);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vencimento.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vencimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl2)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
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
    }
}
