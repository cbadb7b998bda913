/*
 * Produces a local copy of the XML linked to a third-party note. The repository path recorded for
 * the note is tried first. If that path is missing or fails, the XML text stored on the note row
 * is written out instead. When neither exists, a flag is raised rather than an error. The two
 * public methods build on one internal download: one turns the missing-XML flag into a user
 * message, and the other reads the downloaded file into a string inside a temporary folder that is
 * deleted afterwards.
 */
using CALTARIX.Extensions;
using System;
using System.Data;
using System.IO;
using System.Xml;

namespace BriveVan.Negocios.DFe
{
    public static partial class Repositorio_DFe_Terceiros
    {
        #region Métodos

        /// <summary>
        /// Same download as the internal overload, except that a note with no XML anywhere becomes
        /// an informative error instead of a null result with an empty path.
        /// </summary>
        public static Exception Baixar_XML_Nota_Terceiros(CALTARIX.ConexaoSqlClient objConexao, int iFiin_ID, string sPasta_Destino, out string sArquivo_Local)
        {
            bool bSem_XML;
            Exception excErro = Baixar_XML_Nota_Terceiros(objConexao, iFiin_ID, sPasta_Destino, out sArquivo_Local, out bSem_XML);
            if (excErro == null && bSem_XML)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Esta nota não tem XML no repositório nem gravado na própria nota. " +
                                                                        "Para resolver, anexe o XML pelo botão \"Anexar XML da DF-e\" da Manutenção de Notas de Terceiros. " +
                                                                        "Se for NF-e, também dá para importá-lo pela Pré-Entrada (Importar XML do Disco) ou pelo serviço DFE_IMPORT_XML.");

            return excErro;
        }

        /// <summary>
        /// Returns the XML text of a note's document. A note with no XML returns null with
        /// sConteudo_XML left empty, so callers must check the content as well as the error.
        /// </summary>
        public static Exception Pegar_Conteudo_XML_Nota_Terceiros(CALTARIX.ConexaoSqlClient objConexao, int iFiin_ID, out string sConteudo_XML)
        {
            // Baixa o XML num temporário e devolve o conteúdo.
            sConteudo_XML = string.Empty;

            // A new GUID folder under the temp path keeps concurrent calls from colliding on the
            // same file name.
            string sPasta_Temporaria = Path.Combine(Path.GetTempPath(), "BriveVan_DFe", Guid.NewGuid().ToString("N"));

            try
            {
                Directory.CreateDirectory(sPasta_Temporaria);

                string sArquivo_Local;
                bool bSem_XML;
                Exception excErro = Baixar_XML_Nota_Terceiros(objConexao, iFiin_ID, sPasta_Temporaria, out sArquivo_Local, out bSem_XML);
                if (excErro != null || bSem_XML)
                    return excErro;

                XmlDocument docXML = new XmlDocument();
                docXML.XmlResolver = null;
                using (FileStream mmrXML = new FileStream(sArquivo_Local, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // Loading and re-serializing through XmlDocument makes a file that is not
                    // valid XML surface as a returned exception. The returned text is OuterXml,
                    // not the raw file bytes.
                    docXML.Load(mmrXML);
                }

                sConteudo_XML = docXML.OuterXml;

                return null;
            }
            catch (Exception eErro)
            {
                return eErro;
            }
            finally
            {
                #region Limpando o temporário

                // Não deixa o XML parar no disco por acidente: a origem continua na nota.
                try
                {
                    // Cleanup runs on every exit path and any failure in it is ignored, so a
                    // locked file never replaces the method's real result.
                    if (Directory.Exists(sPasta_Temporaria))
                        Directory.Delete(sPasta_Temporaria, true);
                }
                catch
                {
                }

                #endregion
            }
        }

        /// <summary>
        /// Core download used by both public methods. It returns null on success with
        /// sArquivo_Local set, or null with bSem_XML true when the note has no XML. It relies on
        /// the procedure returning pdnfe_caminho_xml, fiin_nfe_xml, fiin_nfe_xml_filename and
        /// fiin_nfe_chave_acesso columns.
        /// </summary>
        internal static Exception Baixar_XML_Nota_Terceiros(CALTARIX.ConexaoSqlClient objConexao, int iFiin_ID, string sPasta_Destino, out string sArquivo_Local, out bool bSem_XML)
        {
            sArquivo_Local = string.Empty;
            bSem_XML = false;

            try
            {
                // A trailing backslash is added because the destination file name is built by
                // plain concatenation below.
                if (sPasta_Destino.CALTARIX_Pegar_Direita(1) != "\\")
                    sPasta_Destino += "\\";

                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Repositorio_DFe_Terceiros_Pegar_XML_Nota");
                objSP.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID);
                objConexao.Carregar_Stored_Procedure(objSP);

                if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return new CALTARIX.Exceptions.ParametroInvalido_Exception("iFiin_ID");

                DataRow drNota = objSP.Retorno_DataSet.Tables[0].Rows[0];

                #region Baixando pelo caminho do repositório

                string sCaminho_Repositorio = drNota["pdnfe_caminho_xml"].ToString();
                string sXML_Banco = drNota["fiin_nfe_xml"].ToString();

                if (!sCaminho_Repositorio.IsNullOrWhiteSpace())
                {
                    Exception excErro_Repositorio;
                    // Exceptions from the repository download are caught here too, not just
                    // returned errors, so that either kind can fall back to the stored XML.
                    try
                    {
                        excErro_Repositorio = Baixar_Do_Repositorio(objConexao, sCaminho_Repositorio, sPasta_Destino, out sArquivo_Local);
                    }
                    catch (Exception eErro_Repositorio)
                    {
                        excErro_Repositorio = eErro_Repositorio;
                    }
                    // When the download fails and the note row also has stored XML, execution
                    // falls through to write that XML, and the repository error is dropped.
                    if (excErro_Repositorio == null)
                        return null;

                    // Se o repositório falhar, usa o XML gravado na nota, se houver.
                    if (sXML_Banco.IsNullOrWhiteSpace())
                        return excErro_Repositorio;
                }

                #endregion

                #region Gravando o XML que está na nota

                if (!sXML_Banco.IsNullOrWhiteSpace())
                {
                    // O nome do arquivo é o gravado na nota, o montado pela chave de acesso ou o ID.
                    string sNome_Arquivo = Path.GetFileName(drNota["fiin_nfe_xml_filename"].ToString().Trim());
                    // The fallback order for the file name is the stored name, then a name built
                    // from the key (for example "<chave>-cte.xml"), then "<iFiin_ID>.xml".
                    // GetFileName above drops any folder part of the stored name.
                    if (sNome_Arquivo.IsNullOrWhiteSpace())
                        sNome_Arquivo = _Montar_Nome_Documento(drNota["fiin_nfe_chave_acesso"].ToString().Trim());
                    if (sNome_Arquivo.IsNullOrWhiteSpace())
                        sNome_Arquivo = iFiin_ID + ".xml";

                    sArquivo_Local = sPasta_Destino + sNome_Arquivo;
                    // The file is written as UTF-8 without a BOM, and any file of the same name in
                    // the folder is overwritten.
                    File.WriteAllText(sArquivo_Local, sXML_Banco, new System.Text.UTF8Encoding(false));

                    return null;
                }

                // A nota não tem o XML no repositório nem gravado nela: o usuário tem que anexar.
                bSem_XML = true;

                return null;

                #endregion
            }
            catch (Exception eErro)
            {
                return eErro;
            }
        }

        #endregion
    }
}
