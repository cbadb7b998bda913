/*
 * Manages logical directories kept in per-unit repository databases rather than on disk.
 * Path-based operations follow the same sequence: check the format, take the unit number from the
 * path, open the master connection only to look up that unit's repository connection, close
 * master, then work through clsDiretorio objects or stored procedures on the repository. The unit
 * and path helpers rest on Util, and Possui_Arquivos, Existe and Pegar_Arquivos are reused by the
 * delete, rename and path-based listing operations. Criar, Existe, Possui_Arquivos and the path
 * overload of Pegar_Arquivos throw on bad input, while Excluir and Renomear return an Exception or
 * null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using CALTARIX.Exceptions.IO;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using EVRANO;
using CALTARIX.Std.Extensions;

namespace CALTARIX.IO
{
    public static class Diretorio
    {
        /// <summary>
        /// Completa returns the unit segment as Util splits it. Apenas_Numero passes that segment
        /// through CALTARIX_Pegar_Numeros, and that form is what the repository lookup by unit
        /// receives.
        /// </summary>
        public enum ePegar_Unidade_Formato
        {
            Completa,
            Apenas_Numero
        }

        /// <summary>
        /// Walks the path's folders from the root, creating every level that is missing, and
        /// returns the deepest folder. A path with no folders returns null. An invalid format or an
        /// unknown unit throws before anything is written.
        /// </summary>
        public static clsDiretorio Criar(string sCaminho_Completo)
        {
            if (!Possui_Formato_Valido(sCaminho_Completo))
            {
                throw new CaminhoFormatoInvalido_Exception(sCaminho_Completo);
            }

            var sUnidade = Pegar_Unidade(sCaminho_Completo, ePegar_Unidade_Formato.Apenas_Numero);
            //repositorios - tem que procurar na base master
            ConexaoSqlClient objConexao_Master = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient objConexao_Repositorio = Repositorio.Pegar_Conexao_Por_Unidade(objConexao_Master, sUnidade);
            // Master is needed only to find the repository connection, so it is closed before any
            // folder work starts.
            objConexao_Master.Fechar();

            if (objConexao_Repositorio == null)
            {
                throw new Exceptions.IO.UnidadeInexistente_Exception(sUnidade);
            }

            var listPastas = Pegar_Pastas(sCaminho_Completo);
            clsDiretorio objDiretorio_Pai = null;
            clsDiretorio objDiretorio = null;
            string sCaminhoAcumulado = string.Empty;
            foreach (var strPasta in listPastas)
            {
                // The accumulated logical path ends in a backslash at each level, e.g. folders
                // ["Docs","Rel"] give "Docs\" then "Docs\Rel\". This is the same
                // trailing-backslash form Renomear builds.
                sCaminhoAcumulado += strPasta + "\\";
                objDiretorio = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                // Existing levels are loaded and reused, so creating a path that partly exists
                // inserts only the missing tail.
                if (!objDiretorio.Carregar_Por_Caminho_Logico(sCaminhoAcumulado))
                {
                    objDiretorio.Nome = strPasta;
                    objDiretorio.Diretorio_Pai = objDiretorio_Pai;
                    objDiretorio.Inserir();
                }

                // The next level's parent reference carries only the ID this level holds after
                // loading or inserting, which is all the child's Diretorio_Pai link uses here.
                objDiretorio_Pai = new clsDiretorio((clsSessao)null) { ID = objDiretorio.ID };
            }

            return objDiretorio;
        }

        /// <summary>
        /// Reports failures by returning an Exception instead of throwing, and null on success. It
        /// refuses a bad format, an unknown unit, or a folder that still has files. After that it
        /// deletes each folder the stored procedure lists for the path.
        /// </summary>
        public static Exception Excluir(string sCaminho_Completo)
        {
            if (!Possui_Formato_Valido(sCaminho_Completo))
            {
                return new CaminhoFormatoInvalido_Exception(sCaminho_Completo);
            }

            var sUnidade = Pegar_Unidade(sCaminho_Completo, ePegar_Unidade_Formato.Apenas_Numero);
            //repositorios - tem que procurar na base master
            ConexaoSqlClient objConexao_Master = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient objConexao_Repositorio = Repositorio.Pegar_Conexao_Por_Unidade(objConexao_Master, sUnidade);
            objConexao_Master.Fechar();

            if (objConexao_Repositorio == null)
            {
                return new UnidadeInexistente_Exception(sUnidade);
            }
            else if (Possui_Arquivos(sCaminho_Completo))
            {
                return new CaminhoNaoVazio_Exception(sCaminho_Completo);
            }

            // Element 1 of the split is the path without its unit, which is the form compared
            // against diret_caminho_logico.
            var sCaminho = Util._Separar_Unidade_do_Caminho(sCaminho_Completo)[1];
            try
            {
                Stored_Procedure sp = new Stored_Procedure("_sp_Diretorio_Excluir_Pegar_Pastas");
                sp.Adicionar_Parametro("@diret_caminho_logico", SqlDbType.VarChar, sCaminho, false);
                objConexao_Repositorio.Carregar_Stored_Procedure(sp);
                // Each returned row's diret_id is deleted through its own clsDiretorio. An
                // exception from the procedure or any deletion is caught and returned, not thrown.
                foreach (DataRow drwLinha in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    clsDiretorio obj = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
                    obj.ID = drwLinha["diret_id"].ToString();
                    obj.Excluir();
                }
                
                return null;
            }
            catch (Exception erro)
            {
                return erro;
            }

        }

        /// <summary>
        /// Both the unit prefix and the path part must pass their Util checks; failing either
        /// yields false.
        /// </summary>
        public static bool Possui_Formato_Valido(string sCaminho_Completo)
        {
            if (!Util._Possui_Formato_Valido_Unidade(sCaminho_Completo))
            {
                return false;
            }

            if (!Util._Possui_Formato_Valido_Caminho(sCaminho_Completo))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns empty instead of throwing for an invalid path, which Arquivo.Pegar_Parte relies
        /// on to treat the whole input as having no unit.
        /// </summary>
        public static string Pegar_Unidade(string sCaminho_Completo, ePegar_Unidade_Formato Formato)
        {
            if (!Possui_Formato_Valido(sCaminho_Completo))
            {
                return string.Empty;
            }

            var sUnidade = Util._Separar_Unidade_do_Caminho(sCaminho_Completo)[0];
            if (Formato == ePegar_Unidade_Formato.Completa) return sUnidade;
            else return sUnidade.CALTARIX_Pegar_Numeros();

        }
        public static string Pegar_Caminho(string sCaminho_Completo)
        {
            if (!Possui_Formato_Valido(sCaminho_Completo))
            {
                return string.Empty;
            }

            return Util._Separar_Unidade_do_Caminho(sCaminho_Completo)[1];
        }
        /// <summary>
        /// Uses System.IO.Path: "rel.txt" gives name "rel" and extension ".txt" including the dot;
        /// a name without an extension gives an empty extension.
        /// </summary>
        public static void Pegar_Arquivo_e_Extensao(string sArquivo_Completo, out string sArquivo_Nome, out string sArquivo_Extensao)
        {
            sArquivo_Extensao = Path.GetExtension(sArquivo_Completo);
            sArquivo_Nome = Path.GetFileNameWithoutExtension(sArquivo_Completo);
        }

        /// <summary>
        /// Returns an empty list for an invalid path, so a caller iterating it simply does nothing.
        /// </summary>
        public static List<string> Pegar_Pastas(string sCaminho_Completo)
        {
            if (!Possui_Formato_Valido(sCaminho_Completo))
            {
                return new List<string>();
            }

            var sCaminho = Util._Separar_Unidade_do_Caminho(sCaminho_Completo)[1];
            return Util._Pegar_Pastas(sCaminho);
        }

        /// <summary>
        /// Looks up the unit-less logical path in the unit's repository and closes that connection
        /// before returning. It throws on a bad format or an unknown unit.
        /// </summary>
        public static bool Existe(string sCaminho_Completo)
        {
            if (!Possui_Formato_Valido(sCaminho_Completo))
            {
                throw new CaminhoFormatoInvalido_Exception(sCaminho_Completo);
            }

            var sUnidade = Pegar_Unidade(sCaminho_Completo, ePegar_Unidade_Formato.Apenas_Numero);
            //repositorios - tem que procurar na base master
            ConexaoSqlClient objConexao_Master = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient objConexao_Repositorio = Repositorio.Pegar_Conexao_Por_Unidade(objConexao_Master, sUnidade);
            objConexao_Master.Fechar();

            if (objConexao_Repositorio == null)
            {
                throw new Exceptions.IO.UnidadeInexistente_Exception(sUnidade);
            }

            var sCaminho = Util._Separar_Unidade_do_Caminho(sCaminho_Completo)[1];
            var sc = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
            var retorno = sc.Carregar_Por_Caminho_Logico(sCaminho);
            objConexao_Repositorio.Fechar();
            return retorno;
        }
        /// <summary>
        /// Asks the stored procedure for a count and reads the Total column of the first row of its
        /// first table; any value above zero means the folder has files.
        /// </summary>
        public static bool Possui_Arquivos(string sCaminho_Completo)
        {
            if (!Possui_Formato_Valido(sCaminho_Completo))
            {
                throw new CaminhoFormatoInvalido_Exception(sCaminho_Completo);
            }

            var sUnidade = Pegar_Unidade(sCaminho_Completo, ePegar_Unidade_Formato.Apenas_Numero);
            //repositorios - tem que procurar na base master
            ConexaoSqlClient objConexao_Master = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient objConexao_Repositorio = Repositorio.Pegar_Conexao_Por_Unidade(objConexao_Master, sUnidade);
            objConexao_Master.Fechar();

            if (objConexao_Repositorio == null)
            {
                throw new Exceptions.IO.UnidadeInexistente_Exception(sUnidade);
            }

            var sCaminho = Util._Separar_Unidade_do_Caminho(sCaminho_Completo)[1];
            Stored_Procedure sp = new Stored_Procedure("_sp_Diretorio_Possui_Arquivos");
            sp.Adicionar_Parametro("@diret_caminho_logico", SqlDbType.VarChar, sCaminho, false);
            objConexao_Repositorio.Carregar_Stored_Procedure(sp);
            // Closing before reading is fine because the result is already held in
            // sp.Retorno_DataSet.
            objConexao_Repositorio.Fechar();
            return Convert.ToInt32(sp.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0;
        }
        /// <summary>
        /// Utilizada pelo compartilhamento de arquivos pois o caminho completo sem as barras fica exatamente como é guardado na base, para facilitar a construção do caminho físico para shares, urls http:, etc
        /// </summary>
        public static string Pegar_Caminho_Completo(string sID_Repositorio, string sID_Diretorio)
        {
            // Master stays open here because clsRepositorio_Local is loaded through it to get the
            // unit prefix, and it is closed only at the end.
            ConexaoSqlClient objConexao_Master = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient objConexao_Repositorio = Repositorio.Pegar_Conexao_Por_ID(objConexao_Master, sID_Repositorio);

            // An unknown repository ID yields an empty string, as does a directory ID that fails
            // to load.
            if (objConexao_Repositorio == null) { objConexao_Master.Fechar(); return string.Empty; }

            var sCaminho = string.Empty;

            clsRepositorio_Local obj = new clsRepositorio_Local(GlobalUtil.Sessao.Sessao_Atual, objConexao_Master);
            obj.ID = sID_Repositorio;
            obj.Carregar();
            clsDiretorio objDiretorio = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
            objDiretorio.ID = sID_Diretorio;
            if (objDiretorio.Carregar())
            {
                // The full path is the repository's unit prefix followed directly by the stored
                // logical path, which already carries its trailing backslash.
                sCaminho = obj.Unidade_Completa + objDiretorio.Caminho_Logico;
            }

            objConexao_Repositorio.Fechar();
            objConexao_Master.Fechar();

            return sCaminho;
        }
        /// <summary>
        /// Pega informações dos arquivos de um diretório.
        /// </summary>
        /// <param name="sCaminho_Completo">Caminho Completo com prefixo da unidade\\</param>
        public static DataSet Pegar_Arquivos(string sCaminho_Completo, bool bPreencher_Icone = true)
        {
            // Returns null when the logical path is not a known directory. Otherwise it delegates
            // to the overload that works on an already loaded directory.
            if (!Possui_Formato_Valido(sCaminho_Completo))
            {
                throw new CaminhoFormatoInvalido_Exception(sCaminho_Completo);
            }

            //repositorios - tem que procurar na base master
            ConexaoSqlClient objConexao_Master = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            // Here the repository is found from the full path rather than from the numeric unit
            // used elsewhere.
            ConexaoSqlClient objConexao_Repositorio = Repositorio.Pegar_Conexao_Por_Caminho_Completo(objConexao_Master, sCaminho_Completo);
            objConexao_Master.Fechar();
            var sCaminho = Util._Separar_Unidade_do_Caminho(sCaminho_Completo)[1];
            clsDiretorio objDiretorio = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
            if (objDiretorio.Carregar_Por_Caminho_Logico(sCaminho))
            {
                return Pegar_Arquivos(objConexao_Repositorio, objDiretorio, bPreencher_Icone);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        ///  Pegar Arquivos com base na conexão do repositório e no diretório informados
        /// </summary>
        public static DataSet Pegar_Arquivos(ConexaoSqlClient objConexao_Repositorio, clsDiretorio objDiretorio, bool bPreencher_Icone = true)
        {
            // Lists a directory's files by its ID; Guid.Parse throws FormatException if the ID is
            // not a GUID. The procedure's result must already contain the colGrupo, colDescricao,
            // Icone and colImageIndex columns, since the loop writes into them.
            Stored_Procedure sp = new Stored_Procedure("_sp_Diretorio_Pegar_Arquivos");
            sp.Adicionar_Parametro("@arqui_diret_id", SqlDbType.UniqueIdentifier, System.Guid.Parse(objDiretorio.ID), false);
            objConexao_Repositorio.Carregar_Stored_Procedure(sp);

            DevExpress.Utils.SvgImageCollection objSvg_Icones = null;
            if (bPreencher_Icone)
            {
                objSvg_Icones = Resources.Util.Criar_SvgImageCollection_FileTypes(256, 256);
            }

            // Keyed by the upper-case extension, so each extension's 20x20 PNG is rendered only
            // once per call even when many files share it.
            System.Collections.Generic.Dictionary<string, byte[]> dictCache_Icones = new System.Collections.Generic.Dictionary<string, byte[]>();
            //preenche as colunas de grupo e descrição. Como estas colunas não existem na tabela não é possível utilizar as triggers, métodos de classes, etc
            foreach (DataRow row in sp.Retorno_DataSet.Tables[0].Rows)
            {
                string colGrupo = string.Format(Resources.Idiomas.Compartilhado.RES_LBL_00047, row["arqui_extensao"].ToString());
                row["colGrupo"] = colGrupo;

                // Size bands: under 1024 shows bytes, under 1048576 shows size/1024, otherwise
                // size/1024/1024. For example 1536 becomes "1.50" in the 00049 format and 3145728
                // becomes "3.00" in the 00050 format (shown with the current culture's decimal
                // separator).
                double dTamanho = Convert.ToDouble(row["Tamanho"]);
                string strDescricao = string.Empty;
                if (dTamanho < 1024) strDescricao = string.Format(Resources.Idiomas.Compartilhado.RES_LBL_00048, dTamanho.ToString("N0"));
                else if (dTamanho < 1048576) strDescricao = string.Format(Resources.Idiomas.Compartilhado.RES_LBL_00049, (dTamanho / 1024).ToString("N2"));
                else strDescricao = string.Format(Resources.Idiomas.Compartilhado.RES_LBL_00050, (dTamanho / 1024 / 1024).ToString("N2"));
                //concatena a informação da revisão do arquivo, pois na camada de apresentação o campo escolhido é único, mas possui formatação em várias informações
                int iUltimaRevisao = Convert.ToInt32(row["Ultima_Revisao"]);
                // The revision count goes on a second line of the same description field.
                strDescricao += "\r\n" + string.Format(Resources.Idiomas.Compartilhado.RES_LBL_00051, iUltimaRevisao.ToString("N0"));

                row["colDescricao"] = strDescricao;

                if (bPreencher_Icone)
                {
                    // Icon keys are upper-case extensions without the dot, so ".pdf" is looked up
                    // as "PDF". Extensions with no key fall back to the "DESCONHECIDO" entry.
                    int sImageIndex = objSvg_Icones.Keys.ToList().IndexOf(row["arqui_extensao"].ToString().ToUpper().Replace(".", string.Empty));
                    if (sImageIndex < 0) sImageIndex = objSvg_Icones.Keys.ToList().IndexOf("DESCONHECIDO");

                    if (!dictCache_Icones.ContainsKey(row["arqui_extensao"].ToString().ToUpper()))
                        dictCache_Icones.Add(row["arqui_extensao"].ToString().ToUpper(), EVRANO.Funcoes.Imagens.Converter(objSvg_Icones.GetImage(sImageIndex, new System.Drawing.Size(20, 20)), System.Drawing.Imaging.ImageFormat.Png));
                    row["Icone"] = dictCache_Icones[row["arqui_extensao"].ToString().ToUpper()];
                    row["colImageIndex"] = sImageIndex;
                }
            }

            return sp.Retorno_DataSet;
        }

        /// <summary>
        /// Renames one folder and rewrites the logical paths of the folder and every descendant
        /// inside one transaction. A missing repository or folder, or an existing target path, is
        /// returned as an Exception, while SQL failures are rolled back and rethrown.
        /// </summary>
        public static Exception Renomear(string sID_Repositorio, string sID_Diretorio, string sNovo_Nome)
        {
            ConexaoSqlClient objConexao_Master = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient objConexao_Repositorio = Repositorio.Pegar_Conexao_Por_ID(objConexao_Master, sID_Repositorio);

            if (objConexao_Repositorio == null) { objConexao_Master.Fechar(); return new UnidadeInexistente_Exception("Repositíro ID " + sID_Repositorio + " inexistente"); }

            var sCaminho = string.Empty;
            clsRepositorio_Local objLocal = new clsRepositorio_Local(GlobalUtil.Sessao.Sessao_Atual, objConexao_Master);
            objLocal.ID = sID_Repositorio;
            objLocal.Carregar();
            objConexao_Master.Fechar();
            clsDiretorio objDiretorio = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, objConexao_Repositorio);
            objDiretorio.ID = sID_Diretorio;
            if (!objDiretorio.Carregar()) { objConexao_Repositorio.Fechar(); return new DiretorioInexistente_Exception("Diretório ID " + sID_Diretorio + " inexistente"); }
            sNovo_Nome = sNovo_Nome.Trim();
            //se posição < 0 é raiz, caminho Pai está vazio
            var posNomeDir = objDiretorio.Caminho_Logico.LastIndexOf(objDiretorio.Nome + @"\", StringComparison.OrdinalIgnoreCase);
            var sCaminhoPai = string.Empty;
            if (posNomeDir > 0) sCaminhoPai = objDiretorio.Caminho_Logico.Substring(0, posNomeDir);
            var sNovoCaminhoLogico = sCaminhoPai + sNovo_Nome + @"\";

            // Existe opens its own connections and checks the full target path. This prevents two
            // folders from ending up with the same logical path.
            if (Existe(objLocal.Unidade_Completa + sNovoCaminhoLogico))
            {
                objConexao_Repositorio.Fechar();
                return new DiretorioJaExiste_Exception("O caminho [" + objLocal.Unidade_Completa + sNovoCaminhoLogico + "] já existe");
            }

            StringBuilder cSql_Atualiza_Caminho_Logico = new StringBuilder();
            cSql_Atualiza_Caminho_Logico.AppendLine("UPDATE _Diretorio");
            cSql_Atualiza_Caminho_Logico.AppendLine("SET");
            cSql_Atualiza_Caminho_Logico.AppendLine("    diret_caminho_logico = ");
            cSql_Atualiza_Caminho_Logico.AppendLine("        STUFF(diret_caminho_logico,");
            // STUFF replaces the first occurrence of the old path, found by CHARINDEX, over its
            // LEN characters with the new path. For example "Docs\Rel\Sub\" becomes
            // "Docs\Novo\Sub\". Quotes are doubled so names containing apostrophes stay valid
            // literals.
            cSql_Atualiza_Caminho_Logico.AppendLine("            CHARINDEX('" + objDiretorio.Caminho_Logico.Replace("'", "''") + "', diret_caminho_logico),");
            cSql_Atualiza_Caminho_Logico.AppendLine("            LEN('" + objDiretorio.Caminho_Logico.Replace("'", "''") + "'),");
            cSql_Atualiza_Caminho_Logico.AppendLine("            '" + sNovoCaminhoLogico.Replace("'", "''") + "'");
            cSql_Atualiza_Caminho_Logico.AppendLine("        )");
            // The LIKE prefix match selects the folder and all its descendants; quotes are doubled
            // so names containing apostrophes stay valid SQL literals; LIKE wildcards such as % or _
            // in the old path are bracketed so they match only themselves.
            cSql_Atualiza_Caminho_Logico.AppendLine("WHERE diret_caminho_logico LIKE '" + objDiretorio.Caminho_Logico.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]") + "%'");

            try
            {
                // Both updates share one transaction, so paths and name change together or not at
                // all.
                objConexao_Repositorio.Transacao_Begin();
                objConexao_Repositorio.Executar_Sql(cSql_Atualiza_Caminho_Logico.ToString());

                //Atualiza o campo Nome
                cSql_Atualiza_Caminho_Logico = new StringBuilder();
                cSql_Atualiza_Caminho_Logico.AppendLine("UPDATE _Diretorio");
                cSql_Atualiza_Caminho_Logico.AppendLine("SET");
                cSql_Atualiza_Caminho_Logico.AppendLine("    diret_nome = '" + sNovo_Nome.Replace("'", "''") + "'");
                // Only the renamed folder's own diret_nome changes; descendants keep their names
                // and only their paths were rewritten above.
                cSql_Atualiza_Caminho_Logico.AppendLine("WHERE diret_id = '" + (sID_Diretorio ?? string.Empty).Replace("'", "''") + "'");

                objConexao_Repositorio.Executar_Sql(cSql_Atualiza_Caminho_Logico.ToString());

                objConexao_Repositorio.Transacao_Commit(false);

                return null;
            }
            catch
            {
                // On any failure the transaction is rolled back and the exception is rethrown,
                // unlike the earlier checks that return their Exception.
                objConexao_Repositorio.Fechar_e_Rollback();
                throw;
            }
            finally
            {
                // Closes the repository connection if it is still open after commit, or if
                // rollback left it open.
                if (objConexao_Repositorio != null && objConexao_Repositorio.Estado_Conexao == ConnectionState.Open) objConexao_Repositorio.Fechar();
            }
        }
    }
}
