/*
 * Manages a folder tree stored as rows in a per-unit repository database, addressed by full paths
 * that Util._Separar_Unidade_do_Caminho splits into a unit (index 0) and a logical path (index 1).
 * The database-backed methods first validate the format and take the unit's digits, or take a
 * repository ID. They use a short-lived main connection from GlobalUtil.Logon.String_Conexao to
 * look up that unit's or ID's child connection, then run their queries on it. Logical paths end
 * with a backslash, so prefixes such as "A\" and "A\B\" identify each level. Excluir and Renomear
 * report expected failures as returned exceptions, while Criar, Existe and Possui_Arquivos throw
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using CALTARIX.Exceptions.IO;
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;

namespace CALTARIX.IO
{
    public static class Diretorio
    {
        /// <summary>
        /// Walks the path level by level and inserts any missing folder under the one before it,
        /// then returns the deepest folder. For folders ["A","B"] it looks up "A\" and then "A\B\".
        /// It returns null when Pegar_Pastas yields no folders.
        /// </summary>
        public static clsDiretorio Criar(string sCaminho_Completo)
        {
            if (!Possui_Formato_Valido(sCaminho_Completo))
            {
                throw new CaminhoFormatoInvalido_Exception(sCaminho_Completo);
            }

            string Unidade = Pegar_Unidade(sCaminho_Completo, ePegar_Unidade_Formato.Apenas_Numero);

            // The main connection is needed only to resolve the unit's repository, so it is closed
            // straight after.
            ConexaoSqlClient Conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient Repositorio_Filho = Repositorio.Pegar_Conexao_Por_Unidade(Conexao, Unidade);

            Conexao.Fechar();

            if (Repositorio_Filho == null)
            {
                throw new UnidadeInexistente_Exception(Unidade);
            }

            List<string>    Vetor         = Pegar_Pastas(sCaminho_Completo);
            clsDiretorio    Diretorio_Pai = null;
            clsDiretorio    Diretorio     = null;
            string          Caminho       = string.Empty;

            foreach (string nPasta in Vetor)
            {
                // The trailing backslash matches the form of stored logical paths, so each
                // iteration checks the whole prefix rather than the bare name.
                Caminho     += nPasta + @"\";
                Diretorio   = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, Repositorio_Filho);

                if (!Diretorio.Carregar_Por_Caminho_Logico(Caminho))
                {
                    Diretorio.Nome          = nPasta;
                    Diretorio.Diretorio_Pai = Diretorio_Pai;

                    Diretorio.Inserir();
                }

                // Only the ID is carried into the next level; that is all the child's
                // Diretorio_Pai needs before Inserir.
                Diretorio_Pai = new clsDiretorio((clsSessao)null) { ID = Diretorio.ID };
            }

            return Diretorio;
        }

        /// <summary>
        /// Returns null on success and an exception on failure instead of throwing. Folders that
        /// still contain files are refused before anything is deleted.
        /// </summary>
        public static Exception Excluir(string sCaminho_Completo)
        {
            if (!Possui_Formato_Valido(sCaminho_Completo))
            {
                return new CaminhoFormatoInvalido_Exception(sCaminho_Completo);
            }

            string Unidade;

            Unidade = Pegar_Unidade(sCaminho_Completo, ePegar_Unidade_Formato.Apenas_Numero);

            ConexaoSqlClient Conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient Repositorio_Filho = Repositorio.Pegar_Conexao_Por_Unidade(Conexao, Unidade);

            Conexao.Fechar();

            if (Repositorio_Filho == null)
            {
                return new UnidadeInexistente_Exception(Unidade);
            }

            // Possui_Arquivos opens and closes its own connections, so the child connection opened
            // here must be closed by hand on this early return.
            if (Possui_Arquivos(sCaminho_Completo))
            {
                Repositorio_Filho.Fechar();
                return new CaminhoNaoVazio_Exception(sCaminho_Completo);
            }

            string Caminho = Util._Separar_Unidade_do_Caminho(sCaminho_Completo)[1];

            try
            {
                // The procedure returns the rows to remove for this logical path, and each row's
                // diret_id is deleted through its own clsDiretorio.
                Stored_Procedure SP_Pegar_Pastas = new Stored_Procedure("_sp_Diretorio_Excluir_Pegar_Pastas");

                SP_Pegar_Pastas.Adicionar_Parametro("@diret_caminho_logico", SqlDbType.VarChar, Caminho, false);
                Repositorio_Filho.Carregar_Stored_Procedure(SP_Pegar_Pastas);

                foreach (DataRow nRow in SP_Pegar_Pastas.Retorno_DataSet.Tables[0].Rows)
                {
                    clsDiretorio Diretorio = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, Repositorio_Filho);

                    Diretorio.ID = nRow["diret_id"].ToString();
                    Diretorio.Excluir();
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Runs on success, on failure and after the returned exception, so the child
                // connection is closed on every path past the file check.
                Repositorio_Filho.Fechar();
            }
        }

        /// <summary>
        /// Both the unit part and the path part must pass; the path check is skipped once the unit
        /// check fails.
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

        public enum ePegar_Unidade_Formato
        {
            Completa,
            Apenas_Numero
        }
        /// <summary>
        /// Returns an empty string for an invalid path. Completa gives the unit as split off the
        /// path; Apenas_Numero passes it through Extensoes.CALTARIX_Pegar_Numeros, which is the
        /// form the repository lookup takes.
        /// </summary>
        public static string Pegar_Unidade(string sCaminho_Completo, ePegar_Unidade_Formato Formato)
        {
            if (!Possui_Formato_Valido(sCaminho_Completo))
            {
                return string.Empty;
            }

            string Unidade = Util._Separar_Unidade_do_Caminho(sCaminho_Completo)[0];

            if (Formato == ePegar_Unidade_Formato.Completa) return Unidade;
            else return Extensoes.CALTARIX_Pegar_Numeros(Unidade);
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
        /// The extension keeps its leading dot and only the last one counts: "pacote.tar.gz" gives
        /// name "pacote.tar" and extension ".gz". A name with no dot gets an empty extension.
        /// </summary>
        public static void Pegar_Arquivo_e_Extensao(string sArquivo_Completo, out string sArquivo_Nome, out string sArquivo_Extensao)
        {
            sArquivo_Extensao = System.IO.Path.GetExtension(sArquivo_Completo);
            sArquivo_Nome     = System.IO.Path.GetFileNameWithoutExtension(sArquivo_Completo);
        }

        /// <summary>
        /// An invalid path gives an empty list rather than an exception.
        /// </summary>
        public static List<string> Pegar_Pastas(string sCaminho_Completo)
        {
            if (!Possui_Formato_Valido(sCaminho_Completo))
            {
                return new List<string>();
            }

            string Caminho = Util._Separar_Unidade_do_Caminho(sCaminho_Completo)[1];

            return Util._Pegar_Pastas(Caminho);
        }

        /// <summary>
        /// Throws for an invalid format or unknown unit, then reports whether a folder row matches
        /// the logical path.
        /// </summary>
        public static bool Existe(string sCaminho_Completo)
        {
            if (!Possui_Formato_Valido(sCaminho_Completo))
            {
                throw new CaminhoFormatoInvalido_Exception(sCaminho_Completo);
            }

            string Unidade = Pegar_Unidade(sCaminho_Completo, ePegar_Unidade_Formato.Apenas_Numero);

            ConexaoSqlClient Conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient Repositorio_Filho = Repositorio.Pegar_Conexao_Por_Unidade(Conexao, Unidade);

            Conexao.Fechar();

            if (Repositorio_Filho == null)
            {
                throw new UnidadeInexistente_Exception(Unidade);
            }

            string       Caminho     = Util._Separar_Unidade_do_Caminho(sCaminho_Completo)[1];
            clsDiretorio Diretorio   = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, Repositorio_Filho);
            bool         Carregou    = Diretorio.Carregar_Por_Caminho_Logico(Caminho);

            Repositorio_Filho.Fechar();

            return Carregou;
        }

        public static bool Possui_Arquivos(string sCaminho_Completo)
        {
            if (!Possui_Formato_Valido(sCaminho_Completo))
            {
                throw new CaminhoFormatoInvalido_Exception(sCaminho_Completo);
            }

            string Unidade = Pegar_Unidade(sCaminho_Completo, ePegar_Unidade_Formato.Apenas_Numero);

            ConexaoSqlClient Conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient Repositorio_Filho = Repositorio.Pegar_Conexao_Por_Unidade(Conexao, Unidade);

            Conexao.Fechar();

            if (Repositorio_Filho == null)
            {
                throw new UnidadeInexistente_Exception(Unidade);
            }

            string Caminho = Util._Separar_Unidade_do_Caminho(sCaminho_Completo)[1];

            Stored_Procedure SP_Arquivos_Total = new Stored_Procedure("_sp_Diretorio_Possui_Arquivos");

            SP_Arquivos_Total.Adicionar_Parametro("@diret_caminho_logico", SqlDbType.VarChar, Caminho, false);

            Repositorio_Filho.Carregar_Stored_Procedure(SP_Arquivos_Total);
            Repositorio_Filho.Fechar();

            // The result set was already filled before the connection closed, so reading it here
            // still works. The first row's Total decides: any count above zero means the folder
            // holds files.
            return Convert.ToInt32(SP_Arquivos_Total.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0;
        }

        /// <summary>
        /// Joins the repository's full unit with the folder's stored logical path. Returns an empty
        /// string when the repository ID is unknown or the folder ID does not load.
        /// </summary>
        public static string Pegar_Caminho_Completo(string sID_Repositorio, string sID_Diretorio)
        {
            ConexaoSqlClient Conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient Repositorio_Filho = Repositorio.Pegar_Conexao_Por_ID(Conexao, sID_Repositorio);

            if (Repositorio_Filho == null)
            {
                Conexao.Fechar();
                return string.Empty;
            }

            string                  Caminho     = string.Empty;
            // This object reads from the main connection, so that connection stays open until the
            // folder is loaded too.
            clsRepositorio_Local    Repositorio_Local = new clsRepositorio_Local(GlobalUtil.Sessao.Sessao_Atual, Conexao);

            Repositorio_Local.ID = sID_Repositorio;
            Repositorio_Local.Carregar();

            clsDiretorio Diretorio = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, Repositorio_Filho);

            Diretorio.ID = sID_Diretorio;

            if (Diretorio.Carregar())
            {
                Caminho = Repositorio_Local.Unidade_Completa + Diretorio.Caminho_Logico;
            }

            Repositorio_Filho.Fechar();
            Conexao.Fechar();

            return Caminho;
        }

        /// <summary>
        /// Renames a folder and rewrites the logical paths of the folder and all its descendants in
        /// one transaction. Unknown IDs and a target path that already exists come back as returned
        /// exceptions. Database errors during the update are rolled back and rethrown.
        /// </summary>
        public static Exception Renomear(string sID_Repositorio, string sID_Diretorio, string sNovo_Nome)
        {
            ConexaoSqlClient Conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient Repositorio_Filho = Repositorio.Pegar_Conexao_Por_ID(Conexao, sID_Repositorio);

            if (Repositorio_Filho == null)
            {
                Conexao.Fechar();
                return new UnidadeInexistente_Exception("Repositíro ID " + sID_Repositorio + " inexistente");
            }

            string                  Caminho     = string.Empty;
            clsRepositorio_Local    Repositorio_Local = new clsRepositorio_Local(GlobalUtil.Sessao.Sessao_Atual, Conexao);

            Repositorio_Local.ID = sID_Repositorio;
            Repositorio_Local.Carregar();

            clsDiretorio Diretorio = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, Repositorio_Filho);

            Diretorio.ID = sID_Diretorio;

            // The main connection has served its only purpose, loading Repositorio_Local, and is
            // not needed after this.
            Conexao.Fechar();

            if (!Diretorio.Carregar())
            {
                Repositorio_Filho.Fechar();
                return new DiretorioInexistente_Exception("Diretório ID " + sID_Diretorio + " inexistente");
            }

            sNovo_Nome = sNovo_Nome.Trim();

            string Novo_Caminho_Logico = Util.Pegar_Novo_Caminho(Diretorio.Caminho_Logico, Diretorio.Nome, sNovo_Nome);

            // Existe resolves the unit again with its own connections, so the check uses the full
            // path built from Unidade_Completa.
            if (Existe(Repositorio_Local.Unidade_Completa + Novo_Caminho_Logico))
            {
                Repositorio_Filho.Fechar();
                return new DiretorioJaExiste_Exception("O caminho [" + Repositorio_Local.Unidade_Completa + Novo_Caminho_Logico + "] já existe");
            }

            StringBuilder Script = new StringBuilder();

            Script.AppendLine("UPDATE _Diretorio");
            Script.AppendLine("SET");
            Script.AppendLine("    diret_caminho_logico = ");
            Script.AppendLine("        STUFF(diret_caminho_logico,");
            // STUFF swaps the old path for the new one at the position CHARINDEX finds. Because
            // the WHERE clause selects only rows starting with the old path, that position is the
            // start. With old "A\B\" and new "A\C\", the row "A\B\D\" becomes "A\C\D\".
            Script.AppendLine("            CHARINDEX('" + Escapar_Sql(Diretorio.Caminho_Logico) + "', diret_caminho_logico),");
            Script.AppendLine("            LEN('" + Escapar_Sql(Diretorio.Caminho_Logico) + "'),");
            Script.AppendLine("            '" + Escapar_Sql(Novo_Caminho_Logico) + "'");
            Script.AppendLine("        )");
            // The LIKE prefix selects the folder itself and every path beneath it, so all
            // descendants move together. Quotes are doubled by Escapar_Sql, and LIKE wildcards
            // such as % or _ in the old path are bracketed so they match only themselves.
            Script.AppendLine("WHERE diret_caminho_logico LIKE '" + Escapar_Sql(Diretorio.Caminho_Logico).Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]") + "%'");

            try
            {
                Repositorio_Filho.Transacao_Begin();
                Repositorio_Filho.Executar_Sql(Script.ToString());

                Script = new StringBuilder();

                Script.AppendLine("UPDATE _Diretorio");
                Script.AppendLine("SET");
                // Only the renamed folder's own name changes; descendants keep their names and
                // only their paths move.
                Script.AppendLine("    diret_nome = '" + Escapar_Sql(sNovo_Nome) + "'");
                Script.AppendLine("WHERE diret_id = '" + Escapar_Sql(sID_Diretorio) + "'");

                Repositorio_Filho.Executar_Sql(Script.ToString());
                Repositorio_Filho.Transacao_Commit(false);

                return null;
            }
            catch
            {
                // Rollback happens before rethrowing, so a failure in the second statement also
                // undoes the path rewrite.
                Repositorio_Filho.Fechar_e_Rollback();
                throw;
            }
            finally
            {
                // Runs after a commit or a rollback and closes the child connection only if it is
                // still open.
                if (Repositorio_Filho != null && Repositorio_Filho.Estado_Conexao == ConnectionState.Open) Repositorio_Filho.Fechar();
            }
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL literal: "d'agua" becomes
        /// "d''agua". A null value is returned as null.
        /// </summary>
        private static string Escapar_Sql(string sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }
    }
}
