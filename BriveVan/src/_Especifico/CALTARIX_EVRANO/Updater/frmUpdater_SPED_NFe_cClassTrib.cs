/*
 * Replaces the whole contents of the CALTARIX_Admin_Updater_SPED_NFe_cClassTrib table with the
 * rows shown in the first worksheet of the form's spreadsheet, once the user confirms the ribbon's
 * Importar action. Row 0 of that worksheet acts as the header row: the text of each header cell
 * decides which database column the cell below it fills and how its value is converted. The DELETE
 * and every INSERT run on one connection between Transacao_Begin and Transacao_Commit, and any
 * exception leads to Transacao_Rollback. CALTARIX_Trabalho_Iniciar is paired with
 * CALTARIX_Trabalho_Descansar on both the success and the error path, and the connection is closed
 * in finally.
 */
using System;
using DevExpress.Spreadsheet;
using BriveVan.Componentes.Extensoes;
using CALTARIX;
using BriveVan.Global;
using CALTARIX.Extensions;
using System.Globalization;

namespace BriveVan._Especifico.CALTARIX_EVRANO.Updater
{
    public partial class frmUpdater_SPED_NFe_cClassTrib : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// The click handler is attached only after InitializeComponent, because that call is what
        /// creates barButtonItem_Importar; subscribing before it would dereference a null field.
        /// </summary>
        public frmUpdater_SPED_NFe_cClassTrib()
        {
            InitializeComponent();
            this.barButtonItem_Importar.ItemClick += BarButtonItem_Importar_ItemClick;
        }

        /// <summary>
        /// Walks the worksheet rows from index 0, skipping header rows and stopping at the first
        /// row whose column A is blank; every other row becomes one INSERT built from the cells
        /// whose header text is recognised.
        /// </summary>
        private void BarButtonItem_Importar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Answering No returns before any connection is created, so the table is left
            // untouched.
            if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação do mapeamento abaixo?") == GlobalUtil.Mensagem.WindowsDialogResult.No)
            {
                return;
            }

            // Created outside the try so that both catch and finally can reach it; if this
            // constructor throws, neither of them runs.
            ConexaoSqlClient conn = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                this.CALTARIX_Trabalho_Iniciar();

                var workbook = this.spreadsheetControl.Document;
                // Index of the row being read; it starts at 0, so the header row itself goes
                // through the header check below.
                int intView = 0;

                conn.Transacao_Begin();
                // The old rows are removed inside the same transaction as the inserts, so after a
                // successful commit the table holds exactly the imported rows.
                conn.Executar_Sql("DELETE FROM CALTARIX_Admin_Updater_SPED_NFe_cClassTrib");

                // Set only together with break, so in practice the loop ends through that break or
                // through an exception.
                bool bKillController = false;
                // Only the first worksheet is read; any other sheets in the document are ignored.
                DevExpress.Spreadsheet.RowCollection rows1 = workbook.Worksheets[0].Rows;
                // Header row, fixed at index 0. Columns are matched by header text rather than by
                // position, so the sheet's column order doesn't matter, but the texts must match
                // exactly, including accents and case. Cells under an unrecognised header are
                // silently dropped.
                DevExpress.Spreadsheet.Row row1 = rows1[0];
                int intItens = 0;
                while (!bKillController)
                {
                    DevExpress.Spreadsheet.Row row = rows1[intView];
                    // Any row whose column A repeats the header text is skipped without being
                    // counted. Example: header at row 0, data in rows 1 to 3, row 4 blank gives
                    // three inserts, intItens = 3, and the loop stops at index 4.
                    if (row["A"].Value.ToString() == "CST-IBS/CBS")
                    {
                        intView++;
                        continue;
                    }

                    // The first blank column A ends the import; data in rows after it is never
                    // read.
                    if (row["A"].Value.ToString().IsNullOrWhiteSpace())
                    {
                        bKillController = true;
                        break;
                    }

                    // A fresh SQLEdit per row, so the fields of one row don't carry over into the
                    // next INSERT.
                    SQLEdit sqlEdit = new SQLEdit();
                    sqlEdit.AddNew("CALTARIX_Admin_Updater_SPED_NFe_cClassTrib", SQLEdit.eType.eTypeInsert);
                    // For each cell, the header above it selects at most one branch; continue
                    // skips the remaining header comparisons once a match is found.
                    for (int i = 0; i < row.ColumnCount; i++)
                    {
                        if (row1[i].Value.ToString() == "CST-IBS/CBS")
                        {
                            // Text columns are trimmed before being stored, so leading or trailing
                            // spaces copied from the source sheet don't reach the database.
                            sqlEdit.Fd("updclastrib_CST_IBS_CBS", row[i].Value.ToString().Trim(), CALTARIX.SQLEdit.eSQLEdit_DataType.String);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "Descrição CST-IBS/CBS")
                        {
                            sqlEdit.Fd("updclastrib_Descricao_CST_IBS_CBS", row[i].Value.ToString().Trim(), CALTARIX.SQLEdit.eSQLEdit_DataType.String);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "cClassTrib")
                        {
                            sqlEdit.Fd("updclastrib_cClassTrib", row[i].Value.ToString().Trim(), CALTARIX.SQLEdit.eSQLEdit_DataType.String);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "Nome cClassTrib")
                        {
                            sqlEdit.Fd("updclastrib_Nome_cClassTrib", row[i].Value.ToString().Trim(), CALTARIX.SQLEdit.eSQLEdit_DataType.String);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "Descrição cClassTrib")
                        {
                            sqlEdit.Fd("updclastrib_Descricao_cClassTrib", row[i].Value.ToString().Trim(), CALTARIX.SQLEdit.eSQLEdit_DataType.String);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "LC Redação")
                        {
                            sqlEdit.Fd("updclastrib_LC_Redacao", row[i].Value.ToString().Trim(), CALTARIX.SQLEdit.eSQLEdit_DataType.String);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "LC 214/25")
                        {
                            sqlEdit.Fd("updclastrib_LC_214_25", row[i].Value.ToString().Trim(), CALTARIX.SQLEdit.eSQLEdit_DataType.String);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "Tipo de Alíquota")
                        {
                            sqlEdit.Fd("updclastrib_Tipo_de_Aliquota", row[i].Value.ToString().Trim(), CALTARIX.SQLEdit.eSQLEdit_DataType.String);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "pRedIBS")
                        {
                            // The two reduction percentages are passed as the raw, untrimmed cell
                            // text with the Decimal type; turning that text into a number is left
                            // to SQLEdit.
                            sqlEdit.Fd("updclastrib_pRedIBS", row[i].Value.ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "pRedCBS")
                        {
                            sqlEdit.Fd("updclastrib_pRedCBS", row[i].Value.ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "ind_gTribRegular")
                        {
                            int intValue;
                            // This is the only indicator column with a fallback: text that isn't
                            // an integer, such as a blank cell or "1.5", is stored as 0. The other
                            // ind* columns call Convert.ToInt32 directly, so the same text there
                            // throws FormatException and the whole import is rolled back.
                            if (int.TryParse(row[i].Value.ToString(), out intValue))
                            {
                                sqlEdit.Fd("updclastrib_ind_gTribRegular", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            }
                            else
                            {
                                sqlEdit.Fd("updclastrib_ind_gTribRegular", "0", CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            }
                            continue;
                        }

                        if (row1[i].Value.ToString() == "ind_gCredPresOper")
                        {
                            sqlEdit.Fd("updclastrib_ind_gCredPresOper", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "ind_gMonoPadrao")
                        {
                            sqlEdit.Fd("updclastrib_ind_gMonoPadrao", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "ind_gMonoReten")
                        {
                            sqlEdit.Fd("updclastrib_ind_gMonoReten", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "ind_gMonoRet")
                        {
                            sqlEdit.Fd("updclastrib_ind_gMonoRet", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "ind_gMonoDif")
                        {
                            sqlEdit.Fd("updclastrib_ind_gMonoDif", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "ind_gEstornoCred")
                        {
                            sqlEdit.Fd("updclastrib_ind_gEstornoCred", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "dIniVig")
                        {
                            DateTime dtTemp;
                            // The check uses DateTime.TryParse with the current culture, while the
                            // stored value is parsed with pt-BR, which reads the text day first
                            // (dd/MM/yyyy). Text the check rejects is replaced by the fixed date
                            // string in the else branch.
                            if (DateTime.TryParse(row[i].Value.ToString(), out dtTemp))
                            {
                                sqlEdit.Fd("updclastrib_dIniVig", Convert.ToDateTime(row[i].Value.ToString(), new CultureInfo("pt-BR")), CALTARIX.SQLEdit.eSQLEdit_DataType.Date);
                            }
                            else
                            {
                                sqlEdit.Fd("updclastrib_dIniVig", "2026-01-01", CALTARIX.SQLEdit.eSQLEdit_DataType.Date);
                            }
                            continue;
                        }

                        if (row1[i].Value.ToString() == "dFimVig")
                        {
                            // A blank end date is written as SQL NULL through the Null data type;
                            // any other text is parsed day first as pt-BR, and text that parse
                            // can't read throws.
                            if (row[i].Value.ToString().IsNullOrWhiteSpace())
                            {
                                sqlEdit.Fd("updclastrib_dFimVig", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.Null);
                            }
                            else
                            {
                                sqlEdit.Fd("updclastrib_dFimVig", Convert.ToDateTime(row[i].Value.ToString(), new CultureInfo("pt-BR")), CALTARIX.SQLEdit.eSQLEdit_DataType.Date);
                            }
                            continue;
                        }

                        if (row1[i].Value.ToString() == "DataAtualização")
                        {
                            // Unlike the start and end dates, this column has no fallback: a blank
                            // or unreadable cell throws and rolls back the import.
                            sqlEdit.Fd("updclastrib_DataAtualizacao", Convert.ToDateTime(row[i].Value.ToString(), new CultureInfo("pt-BR")), CALTARIX.SQLEdit.eSQLEdit_DataType.Date);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "indNFeABI")
                        {
                            sqlEdit.Fd("updclastrib_indNFeABI", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "indNFe")
                        {
                            sqlEdit.Fd("updclastrib_indNFe", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "indNFCe")
                        {
                            sqlEdit.Fd("updclastrib_indNFCe", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "indCTe")
                        {
                            sqlEdit.Fd("updclastrib_indCTe", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "indCTeOS")
                        {
                            sqlEdit.Fd("updclastrib_indCTeOS", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "indBPe")
                        {
                            sqlEdit.Fd("updclastrib_indBPe", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "indBPeTA")
                        {
                            sqlEdit.Fd("updclastrib_indBPeTA", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "indBPeTM")
                        {
                            sqlEdit.Fd("updclastrib_indBPeTM", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "indNF3e")
                        {
                            sqlEdit.Fd("updclastrib_indNF3e", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "indNFSe")
                        {
                            sqlEdit.Fd("updclastrib_indNFSe", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "indNFSe Via")
                        {
                            sqlEdit.Fd("updclastrib_indNFSe_Via", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "indNFCom")
                        {
                            sqlEdit.Fd("updclastrib_indNFCom", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "indNFAg")
                        {
                            sqlEdit.Fd("updclastrib_indNFAg", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "indNFGas")
                        {
                            sqlEdit.Fd("updclastrib_indNFGas", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "indDERE")
                        {
                            sqlEdit.Fd("updclastrib_indDERE", Convert.ToInt32(row[i].Value.ToString()), CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric);
                            continue;
                        }

                        // ANEXO and Link are stored as trimmed text, the same way as the other
                        // string columns.
                        if (row1[i].Value.ToString() == "ANEXO")
                        {
                            sqlEdit.Fd("updclastrib_ANEXO", row[i].Value.ToString().Trim(), CALTARIX.SQLEdit.eSQLEdit_DataType.String);
                            continue;
                        }

                        if (row1[i].Value.ToString() == "Link")
                        {
                            sqlEdit.Fd("updclastrib_Link", row[i].Value.ToString().Trim(), CALTARIX.SQLEdit.eSQLEdit_DataType.String);
                            continue;
                        }
                    }
                    // CreateSQL builds the statement from the fields added for this row. The
                    // statement runs on the same connection, inside the open transaction.
                    sqlEdit.CreateSQL();
                    conn.Executar_Sql(sqlEdit.SQL);
                    // Counts only rows actually inserted; skipped header rows are not included,
                    // and the count is reported to the user after the commit.
                    intItens++;
                    intView++;
                }
                // Reached only when the loop has stopped at a blank row, so the commit always
                // covers the DELETE together with every insert made before that row.
                conn.Transacao_Commit(false);

                // Called before the message box is shown, mirroring the call made at the start of
                // the try block.
                this.CALTARIX_Trabalho_Descansar();
                Util.Mensagem.Exibir_Informacao(string.Format("Foram importados {0} registros.", intItens));
            }
            catch (Exception ex)
            {
                // Rolls back the DELETE and any inserts already executed, then runs the same
                // closing step as the success path before the error is passed to Processar_Erro.
                conn.Transacao_Rollback();
                this.CALTARIX_Trabalho_Descansar();
                GlobalUtil.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Runs after both the commit path and the rollback path. The early No return never
                // gets here, because it happens before the connection is created.
                conn.Fechar();
            }
        }
    }
}
