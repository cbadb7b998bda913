/*
 * Lists the files of a repository directory as a DataSet ready for display. The path overload
 * validates the path and resolves the repository connection through a general connection, which it
 * closes right away. It then loads the directory by its logical path and returns null when the
 * directory is missing. The directory overload runs a stored procedure and fills the display
 * columns of each returned row in place: group label, size and revision text and, optionally, a
 * PNG icon cached per extension.
 */
using CALTARIX;
using CALTARIX.Exceptions.IO;
using CALTARIX.Funcoes;
using CALTARIX.Resources.Idiomas;

using BriveVan.Objetos.Repositorio;
using BriveVan.Global;

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;

using DevExpress.Utils;
using DevExpress.Utils.Svg;

namespace BriveVan.Componentes.Util
{
    public static class Repositorio
    {
        public static DataSet Pegar_Arquivos(string sCaminho_Completo, bool bPreencher_Icone = true)
        {
            // An invalid path format throws CaminhoFormatoInvalido_Exception before any connection
            // is opened.
            if(!CALTARIX.IO.Diretorio.Possui_Formato_Valido(sCaminho_Completo))
            {
                throw new CaminhoFormatoInvalido_Exception(sCaminho_Completo);
            }

            ConexaoSqlClient objConexao_Geral = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient objConexao_Repositorio = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_Caminho_Completo(objConexao_Geral, sCaminho_Completo);
            objConexao_Geral.Fechar();

            // Element 1 of the split result is the logical path used to look up the directory.
            string [] aCaminho_Completo = CALTARIX.IO.Util._Separar_Unidade_do_Caminho(sCaminho_Completo);
            string sCaminho_Logico = aCaminho_Completo[1];

            clsDiretorio objDiretorio = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
            if(objDiretorio.Carregar_Por_Caminho_Logico(sCaminho_Logico))
            {
                return Pegar_Arquivos(objConexao_Repositorio, objDiretorio, bPreencher_Icone);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// The stored procedure's result must already contain colGrupo, colDescricao, Icone and
        /// colImageIndex columns, because the rows are written in place and the same DataSet is
        /// returned. objDiretorio.ID must parse as a Guid.
        /// </summary>
        public static DataSet Pegar_Arquivos(ConexaoSqlClient objConexao_Repositorio, clsDiretorio objDiretorio, bool bPreencher_Icone = true)
        {
            Stored_Procedure sp = new Stored_Procedure("_sp_Diretorio_Pegar_Arquivos");
            sp.Adicionar_Parametro("@arqui_diret_id", SqlDbType.UniqueIdentifier, Guid.Parse(objDiretorio.ID));
            objConexao_Repositorio.Carregar_Stored_Procedure(sp);

            SvgImageCollection icones_svg = null;
            if(bPreencher_Icone)
            {
                icones_svg = Imagem.Criar_SvgImageCollection_FileTypes(256, 256);
            }

            Dictionary<string, byte[]> dic_extensao_icone = new Dictionary<string, byte[]>();

            foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
            {
                string sGrupo = string.Format(Compartilhado.RES_LBL_00047, dr["arqui_extensao"].ToString());

                // Preenchendo colGrupo
                dr["colGrupo"] = sGrupo;

                // Preenchendo colDescricao
                double dbBytes = Convert.ToDouble(dr["Tamanho"]);
                string sTamanho = string.Empty;

                // Sizes under 1024 bytes are shown as whole bytes, sizes under 1024*1024 in KiB
                // and larger ones in MiB. For example, 1536 bytes gives 1536/1024 = 1.5, formatted
                // with two decimals.
                if(dbBytes < 1024)
                    sTamanho    = string.Format(Compartilhado.RES_LBL_00048, dbBytes.ToString("N0"));
                else if(dbBytes < 1024 * 1024)
                    sTamanho    = string.Format(Compartilhado.RES_LBL_00049, (dbBytes / 1024).ToString("N2"));
                else
                    sTamanho    = string.Format(Compartilhado.RES_LBL_00050, (dbBytes / 1024 / 1024).ToString("N2"));

                int iUltima_Revisao = Convert.ToInt32(dr["Ultima_Revisao"]);
                sTamanho += "\r\n" + string.Format(Compartilhado.RES_LBL_00051, iUltima_Revisao.ToString("N0"));
                dr["colDescricao"] = sTamanho;

                if(bPreencher_Icone)
                {
                    // The extension is matched in uppercase with its dots removed, so ".pdf" looks
                    // up "PDF". A missing key falls back to the DESCONHECIDO icon index.
                    int iincImage_Index_Svg_Icone_Arquivo = icones_svg.Keys.ToList().IndexOf(dr["arqui_extensao"].ToString().ToUpper().Replace(".", string.Empty));
                    if(iincImage_Index_Svg_Icone_Arquivo < 0) iincImage_Index_Svg_Icone_Arquivo = icones_svg.Keys.ToList().IndexOf("DESCONHECIDO");

                    // Each distinct uppercased extension is rendered to 20x20 PNG bytes only once.
                    // Later rows with that extension reuse the cached array.
                    if (!dic_extensao_icone.ContainsKey(dr["arqui_extensao"].ToString().ToUpper()))
                        dic_extensao_icone.Add(
                            dr["arqui_extensao"].ToString().ToUpper(), 
                            Imagens.Converter(icones_svg.GetImage(iincImage_Index_Svg_Icone_Arquivo, new Size(20, 20)), ImageFormat.Png));
                    dr["Icone"]          = dic_extensao_icone[dr["arqui_extensao"].ToString().ToUpper()];
                    dr["colImageIndex"]  = iincImage_Index_Svg_Icone_Arquivo;
                }
            }
            return sp.Retorno_DataSet;
        }

    }
}
