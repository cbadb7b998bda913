/*
 * Maintains the types of OS Interna: grid listing, loading one type with its usage counts,
 * validating the name, saving and deleting. Each database method accepts an optional connection
 * and opens and closes its own only when none is passed, so Salvar and Excluir share theirs with
 * Validar and Carregar. Expected failures are returned as MensagemInformativa_Exception, with null
 * for success, and other exceptions are rethrown. Excluir refuses to delete a type still used by
 * an OS or included in a known problem.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;
using static BriveVan.Global.GlobalUtil;

namespace BriveVan.Negocios.Producao.OS_Interna
{
    public static class Tipos_OS_Interna
    {
        /// <summary>
        /// Limit on the trimmed name, checked by Validar before the database is queried.
        /// </summary>
        public const int cntTamanho_Nome = 60;

        /// <summary>
        /// An empty ID means a type not yet saved. Codigo is derived from ID by Salvar, and Qtd_OS
        /// and Qtd_Problemas are the usage counts Excluir checks.
        /// </summary>
        public class Tipo
        {
            public string ID { get; set; } = string.Empty;
            public string Codigo { get; set; } = string.Empty;
            public string Nome { get; set; } = string.Empty;
            public int Qtd_OS { get; set; }
            public int Qtd_Problemas { get; set; }
        }

        /// <summary>
        /// Returns the first table of the grid procedure in dados; dados stays null if the call
        /// throws.
        /// </summary>
        public static Exception Atualizar_Grid(out DataTable dados,
                                               ConexaoSqlClient objConexao = null)
        {
            dados = null;
            bool bFechar_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                    bFechar_Conexao = true;
                }
                var stp = new Stored_Procedure("sp_Negocios_Tipos_OS_Interna_Atualizar_Grid");
                objConexao.Carregar_Stored_Procedure(stp);
                dados = stp.Retorno_DataSet.Tables[0];
                return null;
            }
            catch { throw; }
            finally
            {
                // Se a conexão não foi enviada como parâmetro, a fecha
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    if (bFechar_Conexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// The key is sent exactly as given, without the blank-to-NULL mapping used in Validar and
        /// Salvar. Only the first row is read, and only the description is trimmed.
        /// </summary>
        public static Exception Carregar(string sID,
                                         out Tipo tipo,
                                         ConexaoSqlClient objConexao = null)
        {
            tipo = null;
            bool bFechar_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                    bFechar_Conexao = true;
                }
                var stp = new Stored_Procedure("sp_Negocios_Tipos_OS_Interna_Carregar");
                stp.Adicionar_Parametro("@tosi_pkey", SqlDbType.Char, sID, false);
                objConexao.Carregar_Stored_Procedure(stp);
                if (stp.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    // A missing row is returned as a message, leaving tipo null, which Excluir
                    // passes on to its caller.
                    return new MensagemInformativa_Exception("O tipo de OS Interna não foi encontrado. Ele pode ter sido excluído por outro usuário.");
                }
                DataRow oLinha_BD = stp.Retorno_DataSet.Tables[0].Rows[0];
                tipo = new Tipo
                {
                    ID = oLinha_BD["tosi_pkey"].ToString(),
                    Codigo = oLinha_BD["tosi_code"].ToString(),
                    Nome = oLinha_BD["tosi_desc"].ToString().Trim(),
                    Qtd_OS = Convert.ToInt32(oLinha_BD["qtd_os"]),
                    Qtd_Problemas = Convert.ToInt32(oLinha_BD["qtd_problemas"])
                };
                return null;
            }
            catch { throw; }
            finally
            {
                // Se a conexão não foi enviada como parâmetro, a fecha
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    if (bFechar_Conexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first failure in order: blank name, trimmed name over cntTamanho_Nome, then
        /// a name already used by another type. Example: '  Revisão  ' is checked as 'Revisão', 7
        /// characters.
        /// </summary>
        public static Exception Validar(Tipo tipo,
                                        ConexaoSqlClient objConexao = null)
        {
            // Nome obrigatório, conferido no C# com a mensagem amigável
            if (tipo.Nome.IsNullOrWhiteSpace())
            {
                return new MensagemInformativa_Exception("Informe o nome do tipo de OS Interna.");
            }
            // Confere o tamanho no C# para mensagem formatada
            if (tipo.Nome.Trim().Length > cntTamanho_Nome)
            {
                return new MensagemInformativa_Exception(string.Format("O nome tem {0} caracteres. Reduza para até {1}.", tipo.Nome.Trim().Length, cntTamanho_Nome));
            }
            bool bFechar_Conexao = false;

            try
            {
                // Inicia a conexão com o banco de dados, caso já não tenha sido iniciada
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                    bFechar_Conexao = true;
                }
                var stp = new Stored_Procedure("sp_Negocios_Tipos_OS_Interna_Nome_Em_Uso");
                stp.Adicionar_Parametro("@tosi_desc", SqlDbType.VarChar, tipo.Nome.Trim(), false);
                // A blank ID means a new type, so NULL is sent and no type is left out of the
                // duplicate search; otherwise the type itself is skipped.
                stp.Adicionar_Parametro("@tosi_pkey_ignorar", SqlDbType.Char, (tipo.ID.IsNullOrWhiteSpace()) ? DBNull.Value : (object)tipo.ID, false);
                objConexao.Carregar_Stored_Procedure(stp);
                // Se o nome já existe em outro tipo, avisa.
                if (stp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow row = stp.Retorno_DataSet.Tables[0].Rows[0];
                    // The message shows the code and trimmed name of the first clashing type
                    // found.
                    return new MensagemInformativa_Exception(string.Format("O nome já está em uso no tipo {0} - {1}. Use outro nome.", row["tosi_code"], row["tosi_desc"].ToString().Trim()));
                }
                return null;
            }
            catch { throw; }
            finally
            {
                // Se a conexão não foi enviada como parâmetro, a fecha
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    if (bFechar_Conexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Validates on the same connection, then saves and copies back the key from the first
        /// returned row. Codigo is the key from its third character on, so the key needs at least
        /// two characters for Substring(2); for example a key 'AB015' gives Codigo '015'.
        /// </summary>
        public static Exception Salvar(Tipo tipo,
                                       ConexaoSqlClient objConexao = null)
        {
            bool bFechar_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                    bFechar_Conexao = true;
                }
                // Validar receives the already-set connection and therefore leaves it open for the
                // save below.
                var erro = Validar(tipo, objConexao);
                if (erro != null)
                {
                    return erro;
                }
                var stp = new Stored_Procedure("sp_Negocios_Tipos_OS_Interna_Salvar");
                stp.Adicionar_Parametro("@tosi_pkey", SqlDbType.Char, (tipo.ID.IsNullOrWhiteSpace()) ? DBNull.Value : (object)tipo.ID, false);
                stp.Adicionar_Parametro("@tosi_desc", SqlDbType.VarChar, tipo.Nome.Trim(), false);
                objConexao.Carregar_Stored_Procedure(stp);
                tipo.ID = stp.Retorno_DataSet.Tables[0].Rows[0]["tosi_pkey"].ToString();
                tipo.Codigo = tipo.ID.Substring(2);
                // Nome is trimmed only after a successful save, matching the trimmed value sent to
                // the procedure.
                tipo.Nome = tipo.Nome.Trim();
                return null;
            }
            catch { throw; }
            finally
            {
                // Se a conexão não foi enviada como parâmetro, a fecha
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    if (bFechar_Conexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the type to read current counts, then applies two guards in order: use in any
        /// OS, then inclusion in any known problem. Only when both counts are zero does the delete
        /// procedure run, with no result read.
        /// </summary>
        public static Exception Excluir(string sID,
                                        ConexaoSqlClient objConexao = null)
        {
            bool bFechar_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                    bFechar_Conexao = true;
                }
                var erro = Carregar(sID, out Tipo oTipo, objConexao);
                if (erro != null)
                {
                    return erro;
                }
                // Não exclui se já virou apontamento nas OS Internas
                if (oTipo.Qtd_OS > 0)
                {
                    return new MensagemInformativa_Exception(string.Format("O tipo {0} - {1} está em {2} OS Interna e não pode ser excluído. Se não deve mais ser usado, altere o nome para indicar isso.", oTipo.Codigo, oTipo.Nome, oTipo.Qtd_OS));
                }
                // Não exclui se está na abrangência de algum problema conhecido
                if (oTipo.Qtd_Problemas > 0)
                {
                    // Example: a type with 0 OS but 3 problems passes the first guard and stops
                    // here, asking the user to unmark it in those 3 problems.
                    return new MensagemInformativa_Exception(string.Format("O tipo {0} - {1} está na abrangência de {2} problema(s) conhecido(s) e não pode ser excluído. Desmarque o tipo nesses problemas antes de excluir.", oTipo.Codigo, oTipo.Nome, oTipo.Qtd_Problemas));
                }
                var stp = new Stored_Procedure("sp_Negocios_Tipos_OS_Interna_Excluir");
                stp.Adicionar_Parametro("@tosi_pkey", SqlDbType.Char, sID, false);
                objConexao.Executar_Stored_Procedure(stp);
                return null;
            }
            catch { throw; }
            finally
            {
                // Se a conexão não foi enviada como parâmetro, a fecha
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    if (bFechar_Conexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }
    }
}
