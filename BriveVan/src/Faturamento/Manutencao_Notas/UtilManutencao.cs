/*
 * Cancels an outgoing fiscal document, or flags it for the billing screen, and loads stored
 * procedures. Both methods return the caught Exception instead of throwing it, so callers must
 * check for a non-null result. Cancelar_Nota reads the document's series model and NF-e protocols,
 * then either stamps a cancellation-request date or hands off to UtilFaturamento.Cancelar_Nota.
 * Each method opens its own connection from Util.Logon.String_Conexao and closes it in finally if
 * it is still open.
 */
using CALTARIX.Winforms;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas
{
    internal static class UtilManutencao
    {
        /// <summary>
        /// Fills objSP through a new connection and returns null on success, or the exception
        /// raised while connecting or loading.
        /// </summary>
        internal static Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            CALTARIX.ConexaoSqlClient objCnn = null;
            try
            {
                objCnn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objCnn.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objCnn != null)
                    if (objCnn.Estado_Conexao == ConnectionState.Open)
                        objCnn.Fechar();
            }
        }

        /// <summary>
        /// bCancelou is set false on entry. Only the delegated UtilFaturamento.Cancelar_Nota can
        /// make it true, so the flag-for-billing and not-found paths leave it false.
        /// </summary>
        internal static Exception Cancelar_Nota(Form myOwner, int iFiou_ID, out bool bCancelou)
        {
            bCancelou = false;

            CALTARIX.ConexaoSqlClient objCnn = null;
            try
            {
                objCnn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                string sSqlTexto = string.Empty;
                // ISNULL and RTRIM turn missing values into empty strings, which the string.Empty
                // tests below rely on. The LEFT JOINs keep the row even when the document has no
                // series or extension record.
                sSqlTexto += "SELECT" +
                             "    RTRIM(ISNULL(seri_modelo, ''))                  AS seri_modelo," +
                             "    RTRIM(ISNULL(fiou_nfe_protocolo, ''))           AS fiou_nfe_protocolo," +
                             "    RTRIM(ISNULL(fiou_nfe_canc_protocolo, ''))      AS fiou_nfe_canc_protocolo," +
                             "    RTRIM(ISNULL(fiex_nfe_protocolo_denegacao, '')) AS fiex_nfe_protocolo_denegacao " +
                             "FROM Fiscal_Document_Out " +
                             "LEFT JOIN Fiscal_Series ON fiou_seri = seri_pkey " +
                             "LEFT JOIN Fiscal_Document_Out_Ex ON fiex_fiou_fkey = fiou_pkey " +
                             $"WHERE fiou_id = {iFiou_ID}";

                DataSet dsDados = objCnn.Carregar_DataSet(sSqlTexto);
                // Only the first row is read. With no rows, an Exception carrying the id is
                // returned.
                if (dsDados.Tables[0].Rows.Count > 0)
                {
                    DataRow row = dsDados.Tables[0].Rows[0];

                    string sModelo = row["seri_modelo"].ToString();
                    string sProtocoloAutorizacaoUso = row["fiou_nfe_protocolo"].ToString();
                    string sProtocoloCancelamento = row["fiou_nfe_canc_protocolo"].ToString();
                    string sProtocoloDenegacao = row["fiex_nfe_protocolo_denegacao"].ToString();

                    // Example: model "55" with an authorization protocol and no cancellation or
                    // denial protocol takes the first branch. Model "55" with an empty
                    // authorization protocol falls to the else branch.
                    bool bAutorizada = sModelo == "55" || sModelo == "65";
                    if (bAutorizada && sProtocoloAutorizacaoUso != string.Empty && sProtocoloCancelamento == string.Empty && sProtocoloDenegacao == string.Empty)
                    {
                        if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Este DF-e ficará disponível na tela de faturamento, e o pedido de cancelamento deve ser feito por ela.\r\n\r\nDeseja continuar?") == DialogResult.Yes)
                        {
                            Exception objErro = Faturamento.Manutencao_Faturamento.UtilFaturamento.Conferir_Cancelamento_Interno(iFiou_ID);
                            if (objErro != null)
                                return objErro;

                            CALTARIX.SQLEdit objEdit = new CALTARIX.SQLEdit();
                            objEdit.Edit("Fiscal_Document_Out", $"WHERE fiou_id = {iFiou_ID}", CALTARIX.SQLEdit.eType.Update);
                            // Only the request date is written, using the database's GETDATE().
                            // The cancellation itself is left to the billing screen, as the next
                            // message tells the user.
                            objEdit.Fd("fiou_nfe_ped_canc_date", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.System_Date, 0, false);

                            objEdit.CreateSQL();
                            objCnn.Executar_Sql(objEdit.SQL);

                            Util.Mensagem.Exibir_Aviso("O DF-e está disponível na tela de faturamento. Faça o pedido de cancelamento por ela.");
                        }
                    }
                    else
                    {
                        // No confirmation is asked for model 55/65 documents that were never
                        // authorized or were denied; these go straight to the delegate. Every
                        // other case is asked first, and answering No returns null.
                        if (!(bAutorizada && (sProtocoloAutorizacaoUso == string.Empty || sProtocoloDenegacao != string.Empty)))
                        {
                            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma cancelamento do documento fiscal?") == DialogResult.No)
                                return null;
                        }

                        // The local connection is closed before delegating, so the finally block
                        // finds it no longer Open and skips closing it.
                        objCnn.Fechar();
                        return Faturamento.Manutencao_Faturamento.UtilFaturamento.Cancelar_Nota(myOwner, iFiou_ID, sModelo, sProtocoloAutorizacaoUso, sProtocoloCancelamento, sProtocoloDenegacao, out bCancelou);
                    }
                }
                else
                {
                    return new Exception($"Documento não encontrado fiou_id: {iFiou_ID}");
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Runs on every exit, including early returns and errors.
                Util.Trabalho.Descansar();
                if (objCnn != null)
                    if (objCnn.Estado_Conexao == ConnectionState.Open)
                        objCnn.Fechar();
            }
        }
    }
}
