/*
 * Runs database work for the note-maintenance forms and reports failures by returning the caught
 * exception instead of throwing, with null meaning success. Carregar_Stored_Procedure opens its
 * own connection and runs a stored procedure into the object it is given. Cancelar_Nota reads the
 * series model of a fiscal document. A model 55/65 document only gets a cancellation request date.
 * Any other model is confirmed with the user and handed to LegacyUiRunner. Each method closes its
 * connection in finally, and only when it is still open, so callers never own a connection.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas
{
    /// <summary>
    /// Utilitários compartilhados entre os formulários do módulo Manutenção de Notas.
    /// </summary>
    internal static class UtilManutencao
    {
        /// <summary>
        /// Executa uma Stored Procedure e retorna sua resposta dentro do objeto informado.
        /// </summary>
        internal static Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            // Declared outside the try so that finally can see it; it stays null if the
            // constructor throws, and the null check in finally then skips closing.
            CALTARIX.ConexaoSqlClient objCn = null;
            try
            {
                objCn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objCn.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception ex)
            {
                // Errors, including a failed connection, come back as the return value, so callers
                // must test it rather than wrap the call in try/catch.
                return ex;
            }
            finally
            {
                if (objCn != null && objCn.Estado_Conexao == System.Data.ConnectionState.Open)
                    objCn.Fechar();
            }
        }

        // Documentos de modelo 55/65 são marcados para cancelamento pela tela de faturamento;
        // os demais seguem pelo método Cancelar_Document_Fiscal, executado pelo LegacyUiRunner.
        internal static Exception Cancelar_Nota(Form myOwner, int iFiou_ID, out bool bCancelou)
        {
            // The out parameter must be set before any return; it stays false on the model 55/65
            // path, when the user answers No, and on every error.
            bCancelou = false;
            CALTARIX.ConexaoSqlClient objCn = null;
            try
            {
                objCn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
                sbSql.AppendLine("SELECT");
                sbSql.AppendLine("    ISNULL(seri_modelo, '') AS seri_modelo,");
                sbSql.AppendLine("    fiou_nfe_canc_protocolo,");
                sbSql.AppendLine("    fiou_site");
                sbSql.AppendLine("FROM Fiscal_Document_Out");
                // The LEFT JOIN keeps documents without a series, and ISNULL turns their missing
                // model into '', so they take the non-55/65 branch.
                sbSql.AppendLine("LEFT JOIN Fiscal_Series ON fiou_seri = seri_pkey");
                // iFiou_ID is an int, so only digits are formatted into the WHERE clause.
                sbSql.AppendLine(string.Format("WHERE fiou_id = {0}", iFiou_ID));

                DataSet ds = objCn.Carregar_DataSet(sbSql.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dRow = ds.Tables[0].Rows[0];
                    // The comparison is on the exact text: "55" matches, but "55 " with a trailing
                    // space would not.
                    bool boEmitir_Modelo = ((dRow["seri_modelo"].ToString() == "55" || dRow["seri_modelo"].ToString() == "65"));
                    if (boEmitir_Modelo)
                    {
                        System.Text.StringBuilder sbErro = new System.Text.StringBuilder();
                        if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Esta NF-e estará disponível na tela de faturamento e a solicitação de cancelamento deverá ser feita através dela.\r\n\r\nDeseja Continuar?") == System.Windows.Forms.DialogResult.Yes)
                        {
                            CALTARIX.SQLEdit objSQL = new CALTARIX.SQLEdit();
                            // Only the cancellation request date is written here; the document
                            // itself is not cancelled, and bCancelou stays false.
                            objSQL.Edit("Fiscal_Document_Out", string.Format("WHERE fiou_id = {0}", iFiou_ID), CALTARIX.SQLEdit.eType.eUpdate);
                            objSQL.Fd("fiou_nfe_ped_canc_date", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.eSQL, 0, false);
                            objSQL.CreateSQL();

                            objCn.Executar_Sql(objSQL.SQL);
                            Util.Mensagem.Exibir_Aviso("A NF-e está disponível na tela de faturamento. Proceda com a solicitação de cancelamento através dela.");
                        }
                    }
                    else
                    {
                        if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma cancelamento do documento fiscal?") == System.Windows.Forms.DialogResult.No)
                            return null;

                        // The busy indicator is ended right after the runner and again in finally,
                        // so it also ends if the runner throws.
                        Util.Trabalho.Iniciar(true);

                        // bCancelou comes from the runner; its returned exception is passed to
                        // the caller.
                        Exception exLegacy = LegacyUiRunner.Cancelar_Document_Fiscal(myOwner, iFiou_ID, out bCancelou);

                        Util.Trabalho.Descansar();
                        if (exLegacy != null)
                            return exLegacy;
                    }
                    return null;
                }
                else
                {
                    // A fiou_id with no row is reported as a returned exception, not a thrown one.
                    return new Exception(string.Format("Documento não encontrado fiou_id: {0}", iFiou_ID));
                }
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Runs on every exit path, including the 55/65 branch where Iniciar was never
                // called.
                Util.Trabalho.Descansar();
                if (objCn != null && objCn.Estado_Conexao == System.Data.ConnectionState.Open)
                    objCn.Fechar();
            }
        }
    }
}
