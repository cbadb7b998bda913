/*
 * Manages directory records stored in per-unit SQL Server databases, addressed either by a full
 * path (unit plus logical path) or by repository and directory IDs. Path-based methods follow one
 * sequence: validate the format, extract the unit's numeric form, open a user connection from the
 * logon string to look up the unit's connection, close the user connection, work on the unit
 * connection, and close it in finally. Criar creates each missing folder segment. Excluir and
 * Renomear report failures as returned Exception objects instead of throwing, while Criar, Existe
 * and Possui_Arquivos throw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using CALTARIX.Exceptions.IO;
using BriveVan.Global;
using BriveVan.Objetos.Repositorio;


namespace CALTARIX.IO
{
    public static class Diretorio
    {
        public enum ePegar_Unidade_Formato
        {
            Completa,
            Apenas_Numero
        }

        /// <summary>
        /// Creates every missing folder along the path and returns the last segment's clsDiretorio,
        /// which is loaded or newly inserted. If the logical path yields no segments, the loop
        /// never runs and null is returned.
        /// </summary>
        public static clsDiretorio Criar(string sCaminho_Completo)
        {
            if (!Possui_Formato_Valido(sCaminho_Completo)) throw new CaminhoFormatoInvalido_Exception(sCaminho_Completo);

            // Descobrindo a unidade para abrir a conexão
            string sUnidade = Pegar_Unidade(sCaminho_Completo, ePegar_Unidade_Formato.Apenas_Numero);

            // Abrindo uma conexão "pai" só para descobrir qual a string de conexão da unidade
            ConexaoSqlClient cxnUsuario = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            // Carregando informações da conexão
            ConexaoSqlClient cxnUnidade = Repositorio.Pegar_Conexao_Por_Unidade(cxnUsuario, sUnidade);
            // Fechando a conexão "pai"
            cxnUsuario.Fechar();
            // Descobrindo se encontrou uma conexão válida
            if (cxnUnidade == null) throw new UnidadeInexistente_Exception(sUnidade);

            // There is no catch here, so failures propagate to the caller, but the finally still
            // closes the unit connection.
            try
            {
                var vColeção_Das_Subpastas_Compostas = Pegar_Pastas(sCaminho_Completo);

                clsDiretorio Pasta_Pai = null;

                clsDiretorio Pasta = null;


                // Grows one segment per iteration. For segments ["a", "b"] it is "a\\" on the
                // first pass and "a\\b\\" on the second, so each lookup uses the logical path up
                // to that folder.
                string sSubpastaAcumulada = string.Empty;

                // Fazer inserção de cada pasta separadamente, checando se já existe a anterior
                foreach (var sSubpasta in vColeção_Das_Subpastas_Compostas)
                {
                    sSubpastaAcumulada += sSubpasta + "\\";

                    Pasta = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, cxnUnidade);
                    // Each segment is inserted only when its accumulated path does not load.
                    // Rerunning Criar on an existing path therefore inserts nothing. A new
                    // folder's parent is the folder handled in the previous iteration, or null for
                    // the first segment.
                    if (!Pasta.Carregar_Por_Caminho_Logico(sSubpastaAcumulada))
                    {
                        Pasta.Nome = sSubpasta;
                        Pasta.Diretorio_Pai = Pasta_Pai;
                        Pasta.Inserir();
                    }

                    // The next iteration needs only the parent's ID, taken from Pasta after it was
                    // loaded or inserted, so a bare object carrying just that ID stands in as the
                    // parent.
                    Pasta_Pai = new clsDiretorio(null) { ID = Pasta.ID };
                }

                return Pasta;
            }
            finally
            {
                Repositorio._Fechar_Conexao(cxnUnidade);
            }
        }

        /// <summary>
        /// Returns an error message in Portuguese, or an empty string when the name is acceptable.
        /// Renomear treats any non-blank result as a failure.
        /// </summary>
        public static string Validar_Nome(string sNome)
        {
            if (sNome.IsNullOrWhiteSpace()) return "Informe o nome da pasta.";
            if (Util._Contem_Caracter_Proibido(sNome, Util.cntCaracteres_Proibidos))
                return string.Format("O nome da pasta não pode ter nenhum destes caracteres: {0}",
                    string.Join(" ", "\\/:*?\"<>|".ToCharArray()));

            return string.Empty;
        }

        /// <summary>
        /// Deletes a directory and the directories listed for it by the stored procedure. It
        /// returns null on success and otherwise returns, rather than throws, the exception
        /// describing the failure, including any exception raised while deleting.
        /// </summary>
        public static Exception Excluir(string sCaminho_Completo)
        {
            if (!Possui_Formato_Valido(sCaminho_Completo))
                return new CaminhoFormatoInvalido_Exception(sCaminho_Completo);

            // Descobrindo a unidade para abrir a conexão
            string sUnidade = Pegar_Unidade(sCaminho_Completo, ePegar_Unidade_Formato.Apenas_Numero);

            // Abrindo uma conexão "pai" só para descobrir qual a string de conexão da unidade
            ConexaoSqlClient cxnUsuario = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            // Carregando informações da conexão
            ConexaoSqlClient cxnUnidade = Repositorio.Pegar_Conexao_Por_Unidade(cxnUsuario, sUnidade);
            // Fechando a conexão "pai"
            cxnUsuario.Fechar();
            // Descobrindo se encontrou uma conexão válida
            if (cxnUnidade == null)
                return new UnidadeInexistente_Exception(sUnidade);

            try
            {
                // The deletion is refused while the path still holds files. Possui_Arquivos opens
                // its own user and unit connections, separate from cxnUnidade.
                if (Possui_Arquivos(sCaminho_Completo))
                    return new CaminhoNaoVazio_Exception(sCaminho_Completo);


                // Index 1 of the split is the logical path without the unit, and index 0 is the
                // unit. The same convention holds throughout this class.
                string[] Conjunto_Caminho_Logico_e_Unidade = Util._Separar_Unidade_do_Caminho(sCaminho_Completo).ToArray();

                string sCaminho_Logico = Conjunto_Caminho_Logico_e_Unidade[1];

                Stored_Procedure spRegistros = new Stored_Procedure("_sp_Diretorio_Excluir_Pegar_Pastas");
                spRegistros.Adicionar_Parametro("@diret_caminho_logico", SqlDbType.VarChar,
                    sCaminho_Logico);

                cxnUnidade.Carregar_Stored_Procedure(spRegistros);

                // Each returned row supplies a diret_id, and a fresh clsDiretorio on the unit
                // connection deletes that record, one row at a time in the order the procedure
                // returns them.
                foreach (DataRow drRegistro in spRegistros.Retorno_DataSet.Tables[0].Rows)
                {
                    new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, cxnUnidade)
                        {
                            ID = drRegistro["diret_id"].ToString()
                        }.Excluir();
                }

                return null;
            }
            catch (Exception ex)
            {
                // Any exception from the database work is handed back as the result. The finally
                // block still closes the unit connection.
                return ex;
            }
            finally
            {
                Repositorio._Fechar_Conexao(cxnUnidade);
            }
        }

        /// <summary>
        /// Checa se a sequência passada tem um formato de caminho de diretório válido.
        /// </summary>
        public static bool Possui_Formato_Valido(string sCaminho_Completo)
        {
            // Both the unit part and the path part must pass their checks in Util. Every public
            // path method here relies on this gate before splitting the path.
            if (!Util._Possui_Formato_Valido_Unidade(sCaminho_Completo)) return false;
            if (!Util._Possui_Formato_Valido_Caminho(sCaminho_Completo)) return false;

            return true;
        }

        /// <summary>
        /// Returns an empty string for a malformed path. Apenas_Numero passes the unit through
        /// CALTARIX_Pegar_Numeros, which is the form the unit-connection lookups take.
        /// </summary>
        public static string Pegar_Unidade(string sCaminho_Completo, ePegar_Unidade_Formato Formato)
        {
            if (!Possui_Formato_Valido(sCaminho_Completo)) return string.Empty;

            string sUnidade = Util._Separar_Unidade_do_Caminho(sCaminho_Completo)[0];

            if (Formato == ePegar_Unidade_Formato.Completa)
            {
                return sUnidade;
            }

            return sUnidade.CALTARIX_Pegar_Numeros();
        }

        /// <summary>
        /// Returns only the logical path, without the unit, or an empty string when the format is
        /// invalid.
        /// </summary>
        public static string Pegar_Caminho(string sCaminho_Completo)
        {
            if (!Possui_Formato_Valido(sCaminho_Completo)) return string.Empty;

            return Util._Separar_Unidade_do_Caminho(sCaminho_Completo)[1];
        }

        /// <summary>
        /// Uses System.IO.Path, so the extension keeps its leading dot: "rel.pdf" gives the name
        /// "rel" and the extension ".pdf".
        /// </summary>
        public static void Pegar_Arquivo_e_Extensao(string sArquivo_Completo, out string sArquivo_Nome, out string sArquivo_Extensao)
        {
            sArquivo_Extensao = System.IO.Path.GetExtension(sArquivo_Completo);
            sArquivo_Nome = System.IO.Path.GetFileNameWithoutExtension(sArquivo_Completo);
        }

        /// <summary>
        /// Recebe o caminho completo do arquivo e devolve uma lista de strings com cada Pasta que o compõe.
        /// </summary>
        public static List<string> Pegar_Pastas(string sCaminho_Completo)
        {
            // A malformed path yields an empty list rather than an exception.
            if (!Possui_Formato_Valido(sCaminho_Completo)) return new List<string>();

            string[] Conjunto_Caminho_Logico_e_Unidade = Util._Separar_Unidade_do_Caminho(sCaminho_Completo).ToArray();

            return Util._Pegar_Pastas(Conjunto_Caminho_Logico_e_Unidade[1]);
        }

        /// <summary>
        /// Verifica a existência do diretório.
        /// </summary>
        public static bool Existe(string sCaminho_Completo)
        {
            // Unlike Excluir, this method throws on a bad format or an unknown unit instead of
            // returning an exception.
            if (!Possui_Formato_Valido(sCaminho_Completo)) throw new CaminhoFormatoInvalido_Exception(sCaminho_Completo);

            string sUnidade = Pegar_Unidade(sCaminho_Completo, ePegar_Unidade_Formato.Apenas_Numero);

            ConexaoSqlClient cxnUsuario = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient cxnUnidade = Repositorio.Pegar_Conexao_Por_Unidade(cxnUsuario, sUnidade);
            cxnUsuario.Fechar();
            if (cxnUnidade == null) throw new UnidadeInexistente_Exception(sUnidade);

            try
            {
                string sCaminho_Logico = Util._Separar_Unidade_do_Caminho(sCaminho_Completo)[1];

                clsDiretorio Diretorio = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, cxnUnidade);
                // The directory exists exactly when loading by its logical path succeeds on the
                // unit's database.
                return Diretorio.Carregar_Por_Caminho_Logico(sCaminho_Logico);
            }
            finally
            {
                Repositorio._Fechar_Conexao(cxnUnidade);
            }
        }

        /// <summary>
        /// Asks the unit database whether any files are stored under the logical path. The same
        /// bad-format and unknown-unit conditions that Existe throws on also throw here.
        /// </summary>
        public static bool Possui_Arquivos(string sCaminho_Completo)
        {
            if (!Possui_Formato_Valido(sCaminho_Completo)) throw new CaminhoFormatoInvalido_Exception(sCaminho_Completo);

            string sUnidade = Pegar_Unidade(sCaminho_Completo, ePegar_Unidade_Formato.Apenas_Numero);

            ConexaoSqlClient cxnUsuario = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient cxnUnidade = Repositorio.Pegar_Conexao_Por_Unidade(cxnUsuario, sUnidade);
            cxnUsuario.Fechar();
            if (cxnUnidade == null) throw new UnidadeInexistente_Exception(sUnidade);

            try
            {
                string sCaminho_Logico = Util._Separar_Unidade_do_Caminho(sCaminho_Completo)[1];

                Stored_Procedure spContador = new Stored_Procedure("_sp_Diretorio_Possui_Arquivos");
                spContador.Adicionar_Parametro("@diret_caminho_logico", SqlDbType.VarChar, sCaminho_Logico);

                cxnUnidade.Carregar_Stored_Procedure(spContador);

                // Expects the procedure to return at least one row with a Total column. A count
                // above zero means the directory is not empty.
                return Convert.ToInt32(spContador.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0;
            }
            finally
            {
                Repositorio._Fechar_Conexao(cxnUnidade);
            }
        }

        /// <summary>
        /// Builds a full path from IDs by joining the repository's full unit to the directory's
        /// logical path. It returns an empty string when no connection is found for the repository
        /// or the directory does not load.
        /// </summary>
        public static string Pegar_Caminho_Completo(string sID_Repositorio, string sID_Diretorio)
        {
            ConexaoSqlClient cxnUsuario = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            ConexaoSqlClient cxnGestao = null;

            try
            {
                cxnGestao = Repositorio.Pegar_Conexao_Por_ID(cxnUsuario, sID_Repositorio);
                if (cxnGestao == null) return string.Empty;


                string sCaminho_Completo = string.Empty;

                // The repository record is read through the user connection, so cxnUsuario stays
                // open until the finally block. The directory itself lives on the repository's
                // connection.
                var clsRepositorio = new clsRepositorio_Local(GlobalUtil.Sessao.Sessao_Atual, cxnUsuario);
                clsRepositorio.ID = sID_Repositorio;
                clsRepositorio.Carregar();

                var clsSubpasta = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, cxnGestao);
                clsSubpasta.ID = sID_Diretorio;
                if (clsSubpasta.Carregar())
                {
                    sCaminho_Completo = clsRepositorio.Unidade_Completa + clsSubpasta.Caminho_Logico;
                }

                return sCaminho_Completo;
            }
            finally
            {
                Repositorio._Fechar_Conexao(cxnUsuario);
                Repositorio._Fechar_Conexao(cxnGestao);
            }
        }

        /// <summary>
        /// Renames the directory identified by repository and directory IDs, returning null on
        /// success or an exception describing why it did not happen.
        /// </summary>
        public static Exception Renomear(string sID_Repositorio, string sID_Diretorio, string sNovo_Nome)
        {
            // A null name becomes empty and surrounding spaces are removed before validation, so
            // an all-blank name fails with the "Informe o nome" message.
            sNovo_Nome = (sNovo_Nome ?? string.Empty).Trim();
            string vsResultado;

            vsResultado = Validar_Nome(sNovo_Nome);
            if (!vsResultado.IsNullOrWhiteSpace())
                return new CaminhoFormatoInvalido_Exception(vsResultado);

            ConexaoSqlClient cxnUsuario = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            ConexaoSqlClient cxnGestao = null;

            try
            {
                // Carregando informações da conexão
                cxnGestao = Repositorio.Pegar_Conexao_Por_ID(cxnUsuario, sID_Repositorio);
                // Descobrindo se encontrou uma conexão válida
                if (cxnGestao == null)
                    return new UnidadeInexistente_Exception($"Repositório ID {sID_Repositorio} inexistente");

                var clsRepositorio = new clsRepositorio_Local(GlobalUtil.Sessao.Sessao_Atual, cxnUsuario);
                clsRepositorio.ID = sID_Repositorio;
                clsRepositorio.Carregar();

                var clsSubPasta = new clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, cxnGestao);
                clsSubPasta.ID = sID_Diretorio;

                if (!clsSubPasta.Carregar())
                    return new DiretorioInexistente_Exception($"Diretório ID {sID_Diretorio} inexistente");


                // Composição do novo nome do diretório
                string sNovo_Caminho = Util.Pegar_Novo_Caminho(clsSubPasta.Caminho_Logico, clsSubPasta.Nome, sNovo_Nome);

                // The comparison ignores case, so a rename that only changes letter case skips the
                // existence check. Without this, Existe would find the directory itself and refuse
                // the rename.
                if (!string.Equals(sNovo_Caminho, clsSubPasta.Caminho_Logico, StringComparison.OrdinalIgnoreCase))
                    if (Existe(clsRepositorio.Unidade_Completa + sNovo_Caminho))
                        return new DiretorioJaExiste_Exception(
                            $"O caminho [{clsRepositorio.Unidade_Completa + sNovo_Caminho}] já existe");


                var spRenomear = new Stored_Procedure("_sp_Diretorio_Renomear");
                // Guid.Parse throws a FormatException for an ID that is not a GUID. The catch
                // below returns that exception.
                spRenomear.Adicionar_Parametro("@diret_id", SqlDbType.UniqueIdentifier, Guid.Parse(sID_Diretorio));
                spRenomear.Adicionar_Parametro("@diret_nome", SqlDbType.VarChar, sNovo_Nome);

                cxnGestao.Executar_Stored_Procedure(spRenomear);

                return null;
            }
            catch (Exception ex)
            {
                // Exceptions from loading, the existence check or the procedure are returned, not
                // thrown. Both connections are still closed in finally.
                return ex;
            }
            finally
            {
                Repositorio._Fechar_Conexao(cxnUsuario);
                Repositorio._Fechar_Conexao(cxnGestao);
            }
        }
    }
}
