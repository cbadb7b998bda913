/*
 * Imports the first worksheet of the spreadsheet shown on this form into the
 * CALTARIX_Admin_Updater_SPED_NFe_cClassTrib table, replacing all of its contents. The Importar
 * button asks for confirmation, then opens a transaction, deletes every existing row and inserts
 * one row per spreadsheet data row. Columns are matched to table fields by the header text in row
 * 0. Reading stops at the first row whose column A is blank. It then commits and reports the
 * count, or rolls everything back and hands the error to the global handler; the connection is
 * closed either way.
 */
using System;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Componentes.Extensoes;
using DevExpress.Spreadsheet;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Mensagem = BriveVan.Global.GlobalUtil.Mensagem;

namespace BriveVan._Especifico.CALTARIX_EVRANO.Updater;

public partial class frmUpdater_SPED_NFe_cClassTrib : RibbonForm
{
    /// <summary>
    /// InitializeComponent must run first because it creates barButtonItem_Importar; subscribing
    /// before it would dereference a null field.
    /// </summary>
    public frmUpdater_SPED_NFe_cClassTrib()
    {
        InitializeComponent();
        barButtonItem_Importar.ItemClick += BarButtonItem_Importar_ItemClick;
    }

    /// <summary>
    /// Runs the whole import in one transaction, so any failing row leaves the table exactly as it
    /// was before the click.
    /// </summary>
    private void BarButtonItem_Importar_ItemClick(object sender, ItemClickEventArgs e)
    {
        // Answering No returns before any connection is created, so nothing needs cleaning up.
        if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação do mapeamento abaixo?") == Mensagem.WindowsDialogResult.No)
            return;

        // Created outside the try block so the catch and finally blocks can roll back and close
        // it; if this constructor throws, neither runs.
        ConexaoSqlClient cnn = new ConexaoSqlClient(Util.Logon.String_Conexao);

        try
        {
            // Starts the busy state; it is ended separately on the success path and in the catch,
            // not in finally.
            this.CALTARIX_Trabalho_Iniciar();

            IWorkbook wb = spreadsheetControl.Document;
            // Row cursor into the first worksheet, starting at row 0, which is the header and is
            // skipped by the check below.
            int i = 0;

            cnn.Transacao_Begin();
            // The delete shares the transaction with the inserts, so a rollback also restores the
            // old rows.
            cnn.Executar_Sql("DELETE FROM CALTARIX_Admin_Updater_SPED_NFe_cClassTrib");

            bool bFim = false;

            // Only the first worksheet is read; other sheets in the document are ignored.
            RowCollection rows = wb.Worksheets[0].Rows;
            // Every data row is mapped using this header row's text, so the headers must sit in
            // row 0 of the sheet.
            Row rowHeader = rows[0];

            int iQtde = 0;

            // Example: header in row 0, data in rows 1 to 3, row 4 blank; i runs 0 to 4, three
            // inserts run, and iQtde ends at 3.
            do
            {
                Row row = rows[i];

                // Any row whose column A reads exactly "CST-IBS/CBS" is treated as a header and
                // skipped without being counted, including repeated header rows further down.
                if (row["A"].Value.ToString() == "CST-IBS/CBS")
                {
                    // cabeçalho
                    i++;
                    continue;
                }

                // The first blank column A ends the import, and filled rows after it are never
                // read. If row 0 is blank, nothing is inserted but the delete is still committed,
                // leaving the table empty.
                if (row["A"].Value.ToString().IsNullOrWhiteSpace())
                {
                    bFim = true;
                    break;
                }

                // A fresh builder per row, so field values never carry over between rows.
                SQLEdit edit = new SQLEdit();

                edit.AddNew("CALTARIX_Admin_Updater_SPED_NFe_cClassTrib", SQLEdit.eType.Insert);

                // Header names must match exactly, case and accents included; columns with any
                // other header are silently ignored.
                for (int iCol = 0; iCol < row.ColumnCount; iCol++)
                {
                    if (rowHeader[iCol].Value.ToString() == "CST-IBS/CBS")
                    {
                        // Text fields are trimmed before storing; the numeric and integer fields
                        // below are passed untrimmed.
                        edit.Fd("updclastrib_CST_IBS_CBS", row[iCol].Value.ToString().Trim());
                    }
                    else if (rowHeader[iCol].Value.ToString() == "Descrição CST-IBS/CBS")
                    {
                        edit.Fd("updclastrib_Descricao_CST_IBS_CBS", row[iCol].Value.ToString().Trim());
                    }
                    else if (rowHeader[iCol].Value.ToString() == "cClassTrib")
                    {
                        edit.Fd("updclastrib_cClassTrib", row[iCol].Value.ToString().Trim());
                    }
                    else if (rowHeader[iCol].Value.ToString() == "Nome cClassTrib")
                    {
                        edit.Fd("updclastrib_Nome_cClassTrib", row[iCol].Value.ToString().Trim());
                    }
                    else if (rowHeader[iCol].Value.ToString() == "Descrição cClassTrib")
                    {
                        edit.Fd("updclastrib_Descricao_cClassTrib", row[iCol].Value.ToString().Trim());
                    }
                    else if (rowHeader[iCol].Value.ToString() == "LC Redação")
                    {
                        edit.Fd("updclastrib_LC_Redacao", row[iCol].Value.ToString().Trim());
                    }
                    else if (rowHeader[iCol].Value.ToString() == "LC 214/25")
                    {
                        edit.Fd("updclastrib_LC_214_25", row[iCol].Value.ToString().Trim());
                    }
                    else if (rowHeader[iCol].Value.ToString() == "Tipo de Alíquota")
                    {
                        edit.Fd("updclastrib_Tipo_de_Aliquota", row[iCol].Value.ToString().Trim());
                    }
                    else if (rowHeader[iCol].Value.ToString() == "pRedIBS")
                    {
                        // The cell text is handed over as-is with the Numeric type; no parsing is
                        // done here.
                        edit.Fd("updclastrib_pRedIBS", row[iCol].Value.ToString(), SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "pRedCBS")
                    {
                        edit.Fd("updclastrib_pRedCBS", row[iCol].Value.ToString(), SQLEdit.eSQLEdit_DataType.Numeric);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "ind_gTribRegular")
                    {
                        // Only this indicator tolerates bad input: blank or non-integer text is
                        // stored as 0. The other indicator columns use Convert.ToInt32 directly,
                        // which throws on blank text and aborts the whole import.
                        if (int.TryParse(row[iCol].Value.ToString(), out _))
                            edit.Fd("updclastrib_ind_gTribRegular", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                        else
                            edit.Fd("updclastrib_ind_gTribRegular", "0", SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "ind_gCredPresOper")
                    {
                        // Convert.ToInt32 parses with the current culture; "1" works, while "1.0"
                        // or an empty cell throws FormatException and triggers the rollback.
                        edit.Fd("updclastrib_ind_gCredPresOper", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "ind_gMonoPadrao")
                    {
                        edit.Fd("updclastrib_ind_gMonoPadrao", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "ind_gMonoReten")
                    {
                        edit.Fd("updclastrib_ind_gMonoReten", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "ind_gMonoRet")
                    {
                        edit.Fd("updclastrib_ind_gMonoRet", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "ind_gMonoDif")
                    {
                        edit.Fd("updclastrib_ind_gMonoDif", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "ind_gEstornoCred")
                    {
                        edit.Fd("updclastrib_ind_gEstornoCred", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "dIniVig")
                    {
                        // A value that fails DateTime.TryParse under the current culture gets the
                        // fixed default date below; otherwise it is converted as a pt-BR date,
                        // which reads day before month.
                        if (DateTime.TryParse(row[iCol].Value.ToString(), out _))
                            edit.Fd("updclastrib_dIniVig", Convert.ToDateTime(row[iCol].Value.ToString(), new System.Globalization.CultureInfo("pt-BR")), SQLEdit.eSQLEdit_DataType.Date);
                        else
                            edit.Fd("updclastrib_dIniVig", "2026-01-01", SQLEdit.eSQLEdit_DataType.Date);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "dFimVig")
                    {
                        // A blank end date passes the literal text NULL with the Valor type
                        // instead of a date, so no date conversion is attempted.
                        if (row[iCol].Value.ToString().IsNullOrWhiteSpace())
                            edit.Fd("updclastrib_dFimVig", "NULL", SQLEdit.eSQLEdit_DataType.Valor);
                        else
                            edit.Fd("updclastrib_dFimVig", Convert.ToDateTime(row[iCol].Value.ToString(), new System.Globalization.CultureInfo("pt-BR")), SQLEdit.eSQLEdit_DataType.Date);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "DataAtualização")
                    {
                        // Unlike the vigência dates, this column has no fallback; a blank or
                        // unparsable cell throws and rolls back the import.
                        edit.Fd("updclastrib_DataAtualizacao", Convert.ToDateTime(row[iCol].Value.ToString(), new System.Globalization.CultureInfo("pt-BR")), SQLEdit.eSQLEdit_DataType.Date);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "indNFeABI")
                    {
                        edit.Fd("updclastrib_indNFeABI", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "indNFe")
                    {
                        edit.Fd("updclastrib_indNFe", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "indNFCe")
                    {
                        edit.Fd("updclastrib_indNFCe", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "indCTe")
                    {
                        edit.Fd("updclastrib_indCTe", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "indCTeOS")
                    {
                        edit.Fd("updclastrib_indCTeOS", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "indBPe")
                    {
                        edit.Fd("updclastrib_indBPe", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "indBPeTA")
                    {
                        edit.Fd("updclastrib_indBPeTA", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "indBPeTM")
                    {
                        edit.Fd("updclastrib_indBPeTM", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "indNF3e")
                    {
                        edit.Fd("updclastrib_indNF3e", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "indNFSe")
                    {
                        edit.Fd("updclastrib_indNFSe", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "indNFSe Via")
                    {
                        edit.Fd("updclastrib_indNFSe_Via", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "indNFCom")
                    {
                        edit.Fd("updclastrib_indNFCom", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "indNFAg")
                    {
                        edit.Fd("updclastrib_indNFAg", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "indNFGas")
                    {
                        edit.Fd("updclastrib_indNFGas", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "indDERE")
                    {
                        edit.Fd("updclastrib_indDERE", Convert.ToInt32(row[iCol].Value.ToString()), SQLEdit.eSQLEdit_DataType.Integer);
                    }
                    else if (rowHeader[iCol].Value.ToString() == "ANEXO")
                    {
                        // Free text, trimmed like the other text fields.
                        edit.Fd("updclastrib_ANEXO", row[iCol].Value.ToString().Trim());
                    }
                    else if (rowHeader[iCol].Value.ToString() == "Link")
                    {
                        edit.Fd("updclastrib_Link", row[iCol].Value.ToString().Trim());
                    }
                }

                // Builds the INSERT text from the fields collected for this row; it must run
                // before SQL is read.
                edit.CreateSQL();

                // Each insert runs inside the open transaction, so it becomes permanent only at
                // the commit.
                cnn.Executar_Sql(edit.SQL);

                // Counts inserted rows only; skipped header rows never reach this point.
                iQtde++;

                // Moves to the next row; the loop ends only through the blank-column-A break,
                // since bFim is never otherwise set.
                i++;
            }
            while (!bFim);

            // All inserts and the initial delete become permanent together here.
            cnn.Transacao_Commit(false);
            this.CALTARIX_Trabalho_Descansar();

            // The reported count equals the number of inserted rows, as traced in the example
            // above.
            Util.Mensagem.Exibir_Informacao($"Foram importados {iQtde} registros.");
        }
        catch (Exception e1)
        {
            // Undoes the delete and every insert made so far; one bad cell anywhere discards the
            // whole batch.
            cnn.Transacao_Rollback();
            this.CALTARIX_Trabalho_Descansar();
            // The error is passed to the global handler instead of being rethrown, so the form
            // stays open.
            BriveVan.Global.GlobalUtil.Erros.Processar_Erro(e1);
        }
        finally
        {
            // Runs on both success and failure once the try block has been entered.
            cnn.Fechar();
        }
    }
}
