/*
 * Pulls NF-e XML attachments received by an e-mail account and files them in a local folder tree
 * by emission year and month, named by access key. Processar asks a stored procedure for up to a
 * given number of the account's attachments. It downloads each one from the account's attachment
 * repository into a unique temporary folder and passes it to Processar_XML, which returns copied,
 * already present or ignored. Per-attachment failures are counted and collected while the loop
 * goes on; counters and Erros are reset on each call for the caller to read afterwards.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.CaltaTo
{
    public class GETATTACH : ClasseBaseConexao
    {
        public Int32 Qtde_Anexos_Lidos { get; private set; }
        public Int32 Qtde_Copiados { get; private set; }
        public Int32 Qtde_Ja_Existentes { get; private set; }
        public Int32 Qtde_Ignorados { get; private set; }
        public Int32 Qtde_Erros { get; private set; }
        /// <summary>
        /// Besides one message per failed attachment, may hold a message about the temporary
        /// folder, which is not counted in Qtde_Erros.
        /// </summary>
        public List<string> Erros { get; private set; } = new List<string>();


        private enum eResultado_XML
        {
            Copiado,
            Ja_Existente,
            Ignorado
        }

        public GETATTACH(clsSessao objSessao) : base(objSessao)
        {
        }

        public GETATTACH(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public GETATTACH(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public Exception Processar(clsEmail_Conta objEmail_Conta, String sCaminho_Local, Int32 iQtde_Anexos = 999999999)
        {
            Qtde_Anexos_Lidos = 0;
            Qtde_Copiados = 0;
            Qtde_Ja_Existentes = 0;
            Qtde_Ignorados = 0;
            Qtde_Erros = 0;
            Erros = new List<string>();

            // A new GUID folder per call keeps runs from sharing files; the finally block removes
            // it whatever the outcome.
            string sPasta = Path.Combine(Path.GetTempPath(), "CaltaTo", Guid.NewGuid().ToString("N")) + "\\";
            ConexaoSqlClient myConexaoRepositorioAnexos = null;
            try
            {
                Stored_Procedure stpAnexos = new Stored_Procedure("sp_clsGETATTACH_Processar");
                stpAnexos.Adicionar_Parametro("@emcai_emcon_id", SqlDbType.Int, objEmail_Conta.ID);
                stpAnexos.Adicionar_Parametro("@TOP_N", SqlDbType.Int, iQtde_Anexos);
                this.myConexao.Carregar_Stored_Procedure(stpAnexos);
                
                if (stpAnexos.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    Directory.CreateDirectory(sPasta);
                    myConexaoRepositorioAnexos = Repositorio.Pegar_Conexao_Por_ID(myConexao, objEmail_Conta.Repositorio_Anexos_ID);

                    foreach (DataRow item in stpAnexos.Retorno_DataSet.Tables[0].Rows)
                    {
                        // A row that is downloaded and processed without error adds to one of the
                        // three outcome counters; a failure adds to Qtde_Erros instead.
                        Qtde_Anexos_Lidos++;
                        string sArquivo = item["emanx_arquivo_nome"].ToString() + item["emanx_arquivo_extensao"].ToString();
                        try
                        {
                            // The stored name could contain separators or "..", so the combined
                            // path must resolve strictly inside the temporary folder before
                            // anything is deleted or written.
                            if (!Caminho_Dentro_Da_Pasta(sPasta + sArquivo, sPasta))
                                throw new IOException("Nome de arquivo inválido: " + sArquivo);

                            if (File.Exists(sPasta + sArquivo))
                                File.Delete(sPasta + sArquivo);

                            eResultado_XML eResultado = eResultado_XML.Ignorado;
                            Exception erError = Repositorio.Download_Arquivo(myConexaoRepositorioAnexos, item["emanx_caminho"].ToString(), sArquivo, sPasta);
                            if (erError == null)
                                erError = Processar_XML(sPasta + sArquivo, sCaminho_Local, out eResultado);

                            if (erError != null)
                            {
                                Registrar_Erro_Anexo(item, sArquivo, erError);
                            }
                            else
                            {
                                if (eResultado == eResultado_XML.Copiado)
                                    Qtde_Copiados++;
                                else if (eResultado == eResultado_XML.Ja_Existente)
                                    Qtde_Ja_Existentes++;
                                else
                                    Qtde_Ignorados++;
                            }
                        }
                        catch (Exception ex)
                        {
                            Registrar_Erro_Anexo(item, sArquivo, ex);
                        }
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (myConexaoRepositorioAnexos != null && myConexaoRepositorioAnexos.Estado_Conexao == ConnectionState.Open)
                    myConexaoRepositorioAnexos.Fechar();

                // Runs even when the query fails; the existence check covers the case where the
                // folder was never created.
                Apagar_Pasta_Temporaria(sPasta);
            }
        }

        private void Registrar_Erro_Anexo(DataRow item, string sArquivo, Exception ex)
        {
            Qtde_Erros++;
            Erros.Add(item["emanx_caminho"].ToString() + sArquivo + ": " + ex.Message);
        }

        private void Apagar_Pasta_Temporaria(string sPasta)
        {
            try
            {
                if (Directory.Exists(sPasta))
                    Directory.Delete(sPasta, true);
            }
            catch(Exception ex)
            {
                Erros.Add("Não foi possível apagar a pasta temporária " + sPasta + ": " + ex.Message);
            }
        }

        private Exception Processar_XML(String sArquivo_XML, String sCaminho_Local, out eResultado_XML eResultado)
        {
            Exception exReturn = null;
            eResultado = eResultado_XML.Ignorado;

            try
            {
                String sConteudo = File.ReadAllText(sArquivo_XML);
                // The 44 characters after the NFe Id marker are taken as the key; files without it
                // stay Ignorado with no error.
                String sChaveNFe = Pegar_Dado(sConteudo, "Id=\"NFe", 44);
                if (!sChaveNFe.IsNullOrWhiteSpace())
                {
                    String sProtNFe = Pegar_Dado(sConteudo, "<nProt>", 15);
                    // Only the first 10 characters of the timestamp, the date part, are kept; if
                    // they don't parse in the current culture, or no protocol is found, the file
                    // is ignored.
                    String sDataEmissao = Pegar_Dado(sConteudo, "<dhEmi>", 10);

                    if (!sProtNFe.IsNullOrWhiteSpace() && !sDataEmissao.IsNullOrWhiteSpace() && DateTime.TryParse(sDataEmissao, out DateTime dtEmissao))
                    {
                        try
                        {
                            // sCaminho_Local is concatenated as is, so it needs a trailing
                            // separator; month 3 of year Y gives sCaminho_Local + Y + \03\ and the
                            // file key-nfe.xml. An existing destination is never overwritten and
                            // counts as Ja_Existente.
                            String sPasta_Destino = sCaminho_Local + dtEmissao.Year.ToString("0000") + @"\" + dtEmissao.Month.ToString("00") + @"\";
                            String sDestino = sPasta_Destino + sChaveNFe + "-nfe.xml";
                            if (!Caminho_Dentro_Da_Pasta(sDestino, sPasta_Destino))
                                throw new IOException("Chave NFe inválida: " + sChaveNFe);
                            Directory.CreateDirectory(sPasta_Destino);

                            if (!File.Exists(sDestino))
                            {
                                File.Copy(sArquivo_XML, sDestino, true);
                                eResultado = eResultado_XML.Copiado;
                            }
                            else
                            {
                                eResultado = eResultado_XML.Ja_Existente;
                            }
                        }
                        catch (Exception ex)
                        {
                            exReturn = ex;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                exReturn = ex;
            }

            return exReturn;
        }

        /// <summary>
        /// Resolves both paths to absolute form and requires the path to lie strictly below the
        /// folder, ignoring case. With folder C:\t\, the name ..\x.xml resolves to C:\x.xml and
        /// fails, and an empty name resolves to the folder itself and fails the length test.
        /// </summary>
        private static bool Caminho_Dentro_Da_Pasta(String sCaminho, String sPasta)
        {
            String sBase = Path.GetFullPath(sPasta);
            if (!sBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                sBase += Path.DirectorySeparatorChar;
            String sCompleto = Path.GetFullPath(sCaminho);
            return sCompleto.Length > sBase.Length && sCompleto.StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the fixed-length text right after the first case-insensitive match of the tag,
        /// or empty when the tag is absent or fewer than iTamanho characters follow it, since
        /// Substring then throws and is caught. E.g. a tag of length 7 found at index 100 with
        /// length 15 yields characters 107 to 121.
        /// </summary>
        private String Pegar_Dado(String sConteudo, String sTAG, Int32 iTamanho)
        {
            String sRetorno = String.Empty;
            try
            {
                Int32 iPos = sConteudo.IndexOf(sTAG, StringComparison.InvariantCultureIgnoreCase);
                if (iPos != -1)
                {
                    sRetorno = sConteudo.Substring(iPos + sTAG.Length, iTamanho);
                }
            }
            catch { sRetorno = String.Empty; }

            return sRetorno;
        }
    }
}
