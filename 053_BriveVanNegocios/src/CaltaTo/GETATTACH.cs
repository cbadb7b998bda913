/*
 * Copies e-mail attachments that are XML invoice files from an attachment repository into a local
 * folder organised by year and month. Processar asks a stored procedure for the attachments of one
 * e-mail account. It downloads each one to the system temp folder and hands that file to
 * Processar_XML. Processar_XML uses Pegar_Dado to pull the key, protocol and issue date out of the
 * raw text by plain string search, without parsing the XML. Errors are returned rather than
 * thrown, and only the first error is kept while the remaining attachments are still processed.
 */
using CALTARIX.Std.Extensions;
using BriveVan.Objetos;
using System;
using System.Data;
using System.IO;

namespace BriveVan.Negocios.CaltaTo
{
    /// <summary>
    /// Monitor de Emails GETATTACH
    /// </summary>
    public class GETATTACH : ClasseBaseConexao
    {
        #region Construtores
        /// <summary>
        /// GETATTACH
        /// </summary>
        public GETATTACH(clsSessao objSessao) : base(objSessao) { }
        /// <summary>
        /// GETATTACH
        /// </summary>
        public GETATTACH(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        /// <summary>
        /// GETATTACH
        /// </summary>
        public GETATTACH(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        /// <summary>
        /// Processar
        /// </summary>
        public Exception Processar(clsEmail_Conta objEmail_Conta, string sCaminho_Local, int iQtde_Anexos = 999999999)
        {
            Exception objException = null;
            try
            {
                EVRANO.Stored_Procedure objStored_Procedure = new EVRANO.Stored_Procedure("sp_clsGETATTACH_Processar");
                objStored_Procedure.Adicionar_Parametro("@emcai_emcon_id", System.Data.SqlDbType.Int, objEmail_Conta.ID);
                // iQtde_Anexos caps how many rows the procedure returns; the large default means
                // effectively no limit.
                objStored_Procedure.Adicionar_Parametro("@TOP_N", System.Data.SqlDbType.Int, iQtde_Anexos);
                myConexao.Carregar_Stored_Procedure(objStored_Procedure);

                if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // The repository connection is looked up once per call, and only when there is
                    // at least one attachment row.
                    EVRANO.ConexaoSqlClient objConexaoAnexos = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(myConexao, objEmail_Conta.Repositorio_Anexos_ID);

                    foreach (DataRow Linha in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                    {
                        string sDiretorio_Temp = System.IO.Path.GetTempPath() + "\\";
                        string sArquivo_Nome_Temp = Linha["emanx_arquivo_nome"].ToString() + Linha["emanx_arquivo_extensao"].ToString();

                        // deletar o arquivo caso exista
                        try { System.IO.File.Delete(sDiretorio_Temp + sArquivo_Nome_Temp); }
                        catch { }

                        // download do repositório
                        Exception objException_Anexo = CALTARIX.IO.Repositorio.Download_Arquivo(objConexaoAnexos, Linha["emanx_caminho"].ToString(), sArquivo_Nome_Temp, sDiretorio_Temp);
                        // The first error wins: later attachment errors never replace it, and the
                        // loop carries on with the next row.
                        objException = objException ?? objException_Anexo;

                        // Processar XML
                        if (objException_Anexo == null)
                        {
                            // The XML step runs only when this attachment downloaded without
                            // error.
                            objException_Anexo = Processar_XML(sDiretorio_Temp + sArquivo_Nome_Temp, sCaminho_Local);
                            objException = objException ?? objException_Anexo;
                            
                        }

                    }
                }

                return objException;
            }
            catch (Exception Erro)
            {
                objException = Erro;
                return objException;
            }
        }

        private Exception Processar_XML(string sArquivo_XML, string sCaminho_Local)
        {
            Exception objException = null;
            try
            {
                string sXML = System.IO.File.ReadAllText(sArquivo_XML);
                // The key is the 44 characters right after the tag text; if the tag is missing or
                // the text is too short, the key is empty and the file is silently skipped with no
                // error.
                string Chave = Pegar_Dado(sXML, "Id=\"NFe", 44);
                if (!Chave.IsNullOrWhiteSpace())
                {
                    string Protocolo = Pegar_Dado(sXML, "<nProt>", 15);
                    // Only the first ten characters of the issue date are taken, so just the date
                    // part is parsed.
                    string Date = Pegar_Dado(sXML, "<dhEmi>", 10);

                    if (!Protocolo.IsNullOrWhiteSpace() && !Date.IsNullOrWhiteSpace())
                    {
                        DateTime dtEmissao;
                        if (DateTime.TryParse(Date, out dtEmissao))
                        {
                            try
                            {
                                // The year and month of the issue date build the target folder,
                                // e.g. sCaminho_Local + "YYYY\MM\", with zero padding.
                                string sPasta = sCaminho_Local + dtEmissao.Year.ToString("0000") + "\\" + dtEmissao.Month.ToString("00") + "\\";
                                string CaminhoSalvar = sPasta + Chave + "-nfe.xml";
                                string sPasta_Completa = Path.GetFullPath(sPasta);

                                // If the extracted key makes the target path resolve outside the
                                // year/month folder, nothing is written and no error is reported.
                                if (Path.GetFullPath(CaminhoSalvar).StartsWith(sPasta_Completa, StringComparison.OrdinalIgnoreCase))
                                {
                                    System.IO.Directory.CreateDirectory(sPasta);


                                    // An existing file with the same key is left untouched, so
                                    // reprocessing the same attachment does nothing.
                                    if (!File.Exists(CaminhoSalvar))
                                        File.Copy(sArquivo_XML, CaminhoSalvar, true);
                                }
                            }
                            catch (Exception Erro)
                            {
                                objException = Erro;
                            }
                        }

                    }
                }
            }
            catch (Exception Erro)
            {
                objException = Erro;
            }

            return objException;
        }

        private string Pegar_Dado(string sConteudo, string sTAG, int iTamanho)
        {
            string sRetorno = string.Empty;
            try
            {
                int Pos = sConteudo.IndexOf(sTAG, StringComparison.InvariantCultureIgnoreCase);
                if (Pos != -1)
                {
                    // Returns exactly iTamanho characters after the tag; Substring throws when
                    // fewer remain, and the catch turns that into an empty string.
                    sRetorno = sConteudo.Substring(Pos + sTAG.Length, iTamanho);
                }
            }
            catch { sRetorno = string.Empty; }

            return sRetorno;
        }
    }
}
