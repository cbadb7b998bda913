/*
 * Builds a technical proposal PDF for a budget. It logs on to the connector and looks up the
 * distinct proposal file paths configured on the product families of the budget's items. It then
 * loads the budget's own PDF from the temporary folder, downloads each configured file from the
 * repository into that same folder and appends it. The merged result is saved under a timestamped
 * name and opened in a maximized PDF form. The checked failures (logon, no configured files,
 * missing budget PDF) come back as a returned Exception; success returns null and hands the form
 * back through formPDF.
 */
using CALTARIX;
using BriveVan.Componentes;
using DevExpress.Pdf;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace BriveVan._Especifico.DORDADEX.Proposta_Tecnica
{
    public static class clsProposta_Tecnica
    {
        /// <summary>
        /// sInfo must hold at least three '|'-separated fields: the temporary folder, the budget
        /// key and the budget number. With fewer fields, the Split indexing throws. File names are
        /// appended straight onto the folder, so it must end with its separator; for
        /// "C:\Temp\|42|1001" the budget PDF read is C:\Temp\1001.PDF.
        /// </summary>
        public static Exception Enviar_Proposta(
                string sSQL_Banco_Dados, string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha,
                string sCuse_Pkey,
                string sInfo,
                out Form formPDF)
        {
            //---------------------------------------------------
            //Registrar Logon - Início
            //---------------------------------------------------

            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, false))
            {
                // Every return path assigns the out form, and each early exit gives null, so the
                // caller gets a form only on success.
                formPDF = null;
                return new Exception("Não foi possível registrar logon no conector.");
            }

            //---------------------------------------------------
            //Registrar Logon - Fim
            //---------------------------------------------------

            //---------------------------------------------------
            //Regras - Pode Encaminhar - Início
            //---------------------------------------------------

            string caminho_temp = sInfo.Split('|')[0];
            string sebu_pkey = sInfo.Split('|')[1];
            string sebu_num = sInfo.Split('|')[2];

            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            sbSQL.Append("SELECT DISTINCT fal3_joke_varchar_01 ");

            sbSQL.Append("FROM Sell_Order_Budget_Iten ");
            sbSQL.Append("INNER JOIN Sell_Order_Budget ON sebi_sebu_fkey = sebu_pkey ");
            sbSQL.Append("INNER JOIN Product ON sebi_prod_fkey = prod_pkey ");
            sbSQL.Append("INNER JOIN FamilyL3 ON prod_fal3_fkey = fal3_pkey ");
            sbSQL.Append("WHERE ");
            // Single quotes in the key are doubled so the value stays inside the SQL string
            // literal.
            sbSQL.Append("sebu_pkey = '" + sebu_pkey.Replace("'", "''") + "' ");
            // Only families with a non-empty path count, and DISTINCT makes a file shared by
            // several items be appended only once.
            sbSQL.Append("AND ISNULL(fal3_joke_varchar_01, '') <> ''");

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            DataSet dsConfiguracao = objConexao.Carregar_DataSet(sbSQL.ToString());
            // No row means no item of this budget has a configured proposal file, so nothing is
            // merged and no PDF is built.
            if (dsConfiguracao.Tables[0].Rows.Count == 0)
            {
                formPDF = null;
                return new Exception("Nenhum item neste orçamento possui arquivo de proposta técnica configurada.");
            }

            //---------------------------------------------------
            //Regras - Pode Encaminhar - Fim
            //---------------------------------------------------

            //---------------------------------------------------
            //Processo Real - Início
            //---------------------------------------------------

            string arquivo_agrupado = caminho_temp + "PROPOSTA_" + sebu_num + "_" + DateTime.Now.ToString("yyyyMMdd_hhmmss") + ".PDF";
            string arquivo_PROPOSTA = caminho_temp + sebu_num + ".PDF";

            // The budget PDF must already be in the temporary folder; it becomes the first pages,
            // and the configured files follow it in query row order.
            if (!System.IO.File.Exists(arquivo_PROPOSTA))
            {
                formPDF = null;
                return new Exception("Não foi possível localizar o arquivo " + arquivo_PROPOSTA);
            }

            using (PdfDocumentProcessor newProcessor = new PdfDocumentProcessor())
            {
                newProcessor.LoadDocument(arquivo_PROPOSTA);
                foreach (DataRow dr in dsConfiguracao.Tables[0].Rows)
                {
                    // The stored value is split into its folder and its file name with extension,
                    // which Download_Arquivo takes as separate arguments.
                    string repositorio_caminho = CALTARIX.IO.Arquivo.Pegar_Parte(dr["fal3_joke_varchar_01"].ToString(), CALTARIX.IO.Arquivo.eParte.CaminhoCompleto);
                    string repositorio_arquivo = CALTARIX.IO.Arquivo.Pegar_Parte(dr["fal3_joke_varchar_01"].ToString(), CALTARIX.IO.Arquivo.eParte.ArquivoEExtensao);

                    // The download lands in the same temporary folder, so AppendDocument can read
                    // it back as folder plus file name.
                    CALTARIX.IO.Repositorio.Download_Arquivo(repositorio_caminho, repositorio_arquivo, caminho_temp);

                    //Merge - Início

                    newProcessor.AppendDocument(caminho_temp + repositorio_arquivo);

                    //Merge - Fim
                }
                // Saved inside the using block, while the processor still holds the loaded and
                // appended documents.
                newProcessor.SaveDocument(arquivo_agrupado);
            }

            //---------------------------------------------------
            //Processo Real - Fim
            //---------------------------------------------------

            BriveVan.Componentes.CALTARIXFormularios.Genericos.frmGenerico_PDF frmPDF = new BriveVan.Componentes.CALTARIXFormularios.Genericos.frmGenerico_PDF();
            // The form is loaded and maximized but not shown here; showing it is left to the
            // caller.
            frmPDF.Carregar(arquivo_agrupado);
            frmPDF.WindowState = FormWindowState.Maximized;
            formPDF = frmPDF;

            // null signals success to the caller.
            return null;
        }
    }
}
