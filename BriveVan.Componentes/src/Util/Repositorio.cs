/*
 * Lists the files of a repository directory as a DataSet ready for display. The path overload
 * validates the path, finds the repository connection for it, loads the directory by its logical
 * path and delegates to the second overload. That overload runs the listing stored procedure and
 * fills display columns in place: a group label per extension, a size and last-revision text, and
 * optionally an icon and image index per extension.
 */
using CALTARIX.Exceptions.IO;
using CALTARIX.Funcoes;
using CALTARIX.IO;
using BriveVan.Global;
using BriveVan.Objetos.Repositorio;
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace BriveVan.Componentes.Util
{
    public static class Repositorio
    {
        // -----------------------------------------------------------------------------
        public static DataSet Pegar_Arquivos(String sCaminho_Completo, Boolean bPreencher_Icone = true)
        {
            // The format check runs before any connection is opened, so a malformed path only
            // throws CaminhoFormatoInvalido_Exception.
            if (!Diretorio.Possui_Formato_Valido(sCaminho_Completo))
            {
                throw new CaminhoFormatoInvalido_Exception(sCaminho_Completo);
            }

            // This connection serves only to locate the repository connection for the path and is
            // closed right away; objConexao is the one used afterwards.
            CALTARIX.ConexaoSqlClient objCon = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            CALTARIX.ConexaoSqlClient objConexao = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_Caminho_Completo(objCon, sCaminho_Completo);
            objCon.Fechar();
            // Element 1 of the split is the path without its drive part, which is what the
            // directory lookup expects.
            String sCaminho_Logico = CALTARIX.IO.Util._Separar_Unidade_do_Caminho(sCaminho_Completo)[1];

            clsDiretorio objDiretorio = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            if (objDiretorio.Carregar_Por_Caminho_Logico(sCaminho_Logico))
            {
                return Repositorio.Pegar_Arquivos(objConexao, objDiretorio, bPreencher_Icone);
            }

            // Callers get null, not an empty DataSet, when no directory matches the logical path.
            return null;

        }

        // -----------------------------------------------------------------------------
        public static DataSet Pegar_Arquivos(CALTARIX.ConexaoSqlClient objConexao_Repositorio, clsDiretorio objDiretorio, Boolean bPreencher_Icone = true)
        {
            CALTARIX.Stored_Procedure objStrProc = new CALTARIX.Stored_Procedure("_sp_Diretorio_Pegar_Arquivos");
            // The directory ID must be a GUID string; Guid.Parse throws otherwise.
            objStrProc.Adicionar_Parametro("@arqui_diret_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objDiretorio.ID),false);

            objConexao_Repositorio.Carregar_Stored_Procedure(objStrProc);
            DevExpress.Utils.SvgImageCollection objIconesDevExpress = null;
            if (bPreencher_Icone)
            {
                // The icon collection exists only when icons are requested, and it is read only
                // inside the same flag check below.
                objIconesDevExpress = Imagem.Criar_SvgImageCollection_FileTypes(256, 256);
            }

            // Caches icon bytes per upper-case extension, so each extension's image is converted
            // to PNG only once per call.
            Dictionary<String, Byte[]> objIcones = new Dictionary<String, Byte[]>();

            foreach (DataRow objLinha in objStrProc.Retorno_DataSet.Tables[0].Rows)
            {
                String group_file_type = string.Format(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00047, objLinha["arqui_extensao"].ToString());

                objLinha["colGrupo"] = group_file_type;

                Double tamanho = Convert.ToDouble(objLinha["Tamanho"]);
                String sTamanho = String.Empty;

                // Picks the unit by magnitude: below 1024 the raw value uses format N0, otherwise
                // it is divided by 1024 once or twice with N2, e.g. 1536 becomes "1.50" in the
                // RES_LBL_00049 text.
                if (tamanho < 1024)
                    sTamanho = string.Format(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00048, tamanho.ToString("N0"));
                else if (tamanho < 1024 * 1024)
                    sTamanho = string.Format(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00049, (tamanho / 1024).ToString("N2"));
                else
                    sTamanho = string.Format(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00050, (tamanho / 1024 / 1024).ToString("N2"));

                Int32 ultimaRevisao = Convert.ToInt32(objLinha["Ultima_Revisao"]);
                // The last revision number is added on a second line of the same description text.
                sTamanho += "\r\n" + string.Format(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00051, ultimaRevisao.ToString("N0"));

                objLinha["colDescricao"] = sTamanho;

                if (bPreencher_Icone)
                {

                    // Icon keys are matched in upper case without dots, e.g. ".pdf" becomes "PDF";
                    // unmatched extensions fall back to the "DESCONHECIDO" entry.
                    Int32 imageIndex = objIconesDevExpress.Keys.ToList().IndexOf(objLinha["arqui_extensao"].ToString().ToUpper().Replace(".", String.Empty));

                    if (imageIndex < 0)
                    {
                        imageIndex = objIconesDevExpress.Keys.ToList().IndexOf("DESCONHECIDO");
                    }
                    if (!objIcones.ContainsKey(objLinha["arqui_extensao"].ToString().ToUpper()))
                    {
                        objIcones.Add(objLinha["arqui_extensao"].ToString().ToUpper(),
                                      Imagens.Converter(objIconesDevExpress.GetImage(imageIndex, new Size(20, 20)), ImageFormat.Png));
                    }

                    objLinha["Icone"] = objIcones[objLinha["arqui_extensao"].ToString().ToUpper()];
                    objLinha["colImageIndex"] = imageIndex;
                }
            }

            // Returns the stored procedure's own DataSet, whose rows were edited in place, so
            // colGrupo, colDescricao, Icone and colImageIndex must already exist in its result.
            return objStrProc.Retorno_DataSet;
        }

    }
}
