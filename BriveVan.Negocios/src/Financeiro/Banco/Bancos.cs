/*
 * Provides the data operations for bank records: a grid listing, loading one record, listing where
 * a bank is referenced, validating, saving and deleting, each through a stored procedure. Every
 * database method takes an optional connection. When none is passed, the method opens its own from
 * the logged-on connection string and closes it in finally; otherwise it leaves the caller's
 * connection open, which lets Excluir run Carregar, Uso and the delete on one connection. Expected
 * outcomes such as a missing record, invalid input or a bank still in use are returned as a
 * MensagemInformativa_Exception, null means success, and other errors are rethrown.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Financeiro.Banco
{
    public static class Bancos
    {
        /// <summary>
        /// Maximum digits for the bank code; Normalizar_Codigo rejects longer input and Validar
        /// quotes this number in its message.
        /// </summary>
        public const int cntTamanho_Codigo = 3;
        /// <summary>
        /// Maximum length of the name after trimming, checked by Validar.
        /// </summary>
        public const int cntTamanho_Nome = 40;

        /// <summary>
        /// Retorna o DataTable do grid de bancos para atualizar a tela
        /// </summary>
        /// <param name="dados">DataTable para retorno (codigo, nome)</param>
        /// <param name="objConexao">Conexão já aberta (opcional), se null abre e fecha</param>
        /// <returns>null em caso de sucesso</returns>
        public static Exception Atualizar_Grid(out DataTable dados, ConexaoSqlClient objConexao = null)
        {
            dados = null;
            // Set only when this method creates the connection, so finally never closes a
            // connection the caller owns.
            bool blnFecharConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    blnFecharConexao = true;
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Bancos_Atualizar_Grid");
                objConexao.Carregar_Stored_Procedure(objSP);

                // Only the first result table of the procedure is handed back, as is, with no
                // reshaping of its columns.
                dados = objSP.Retorno_DataSet.Tables[0];

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Closes only an open connection that this method opened; a connection passed in
                // stays open for the caller's next call.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (blnFecharConexao) objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Carrega o registro de banco para edição
        /// </summary>
        public static Exception Carregar(string sID, out Banco banco, ConexaoSqlClient objConexao = null)
        {
            banco = null;
            bool blnFecharConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    blnFecharConexao = true;
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Bancos_Carregar");
                objSP.Adicionar_Parametro("@bank_pkey", SqlDbType.Char, sID);

                objConexao.Carregar_Stored_Procedure(objSP);

                // A missing row is an expected outcome and is returned as an informative message
                // rather than thrown, leaving banco null.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return new MensagemInformativa_Exception("O banco não foi encontrado. Ele pode ter sido excluído por outro usuário.");

                DataRow drwBanco = objSP.Retorno_DataSet.Tables[0].Rows[0];

                // Code and name are trimmed of padding, while the ID is kept exactly as read
                // because it is later sent back as the key.
                banco = new Banco
                {
                    ID = drwBanco["bank_pkey"].ToString(),
                    Codigo = drwBanco["bank_code"].ToString().Trim(),
                    Nome = drwBanco["bank_desc"].ToString().Trim()
                };

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (blnFecharConexao) objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Identifica onde o banco está sendo usado no sistema
        /// </summary>
        /// <param name="listUso">Lista com a ocorrência de onde o banco é usado</param>
        public static Exception Uso(string sID, out List<string> listUso, ConexaoSqlClient objConexao = null)
        {
            // Created before the try so the caller always gets a list, which is empty when the
            // bank is unused.
            listUso = new List<string>();
            bool blnFecharConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    blnFecharConexao = true;
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Bancos_Uso");
                objSP.Adicionar_Parametro("@bank_pkey", SqlDbType.Char, sID);

                objConexao.Carregar_Stored_Procedure(objSP);

                foreach (DataRow drw in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each row becomes a count with culture group separators plus its description,
                    // e.g. Quantidade 1500 shows as "1.500" under pt-BR; Excluir joins these
                    // entries into its message.
                    listUso.Add(string.Format("{0:N0} {1}", Convert.ToInt32(drw["Quantidade"]), drw["Descricao"]));
                }

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (blnFecharConexao) objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Normaliza o código do banco (número de compensação da instituição financeira)
        /// </summary>
        public static string Normalizar_Codigo(string sCodigo)
        {
            // Null, empty or blank input yields an empty string, which Validar treats as no valid
            // code.
            if (sCodigo.IsNullOrWhiteSpace())
                return string.Empty;

            string sRetorno = sCodigo.Trim();

            // More than three characters, or any non-digit such as an inner space or a sign, also
            // yields an empty string rather than an error.
            if (sRetorno.Length > cntTamanho_Codigo || !sRetorno.All(char.IsDigit))
                return string.Empty;

            // e.g. " 1 " trims to "1" and pads to "001", while "237" stays "237".
            return sRetorno.PadLeft(3, '0');
        }

        /// <summary>
        /// Valida os dados do banco antes de salvar
        /// </summary>
        public static Exception Validar(Banco banco)
        {
            // The code is required only for a new record (empty ID); on update Salvar never sends
            // the code, so it is not checked.
            if (banco.ID.IsNullOrWhiteSpace() && Normalizar_Codigo(banco.Codigo) == string.Empty)
                return new MensagemInformativa_Exception(string.Format("Informe o código do banco, só com números, até {0} dígitos.", cntTamanho_Codigo));

            if (banco.Nome.IsNullOrWhiteSpace())
                return new MensagemInformativa_Exception("Informe o nome do banco.");

            // Length is measured after trimming, matching the value Salvar stores; e.g. a
            // 45-character name returns a message citing 45 and 40.
            if (banco.Nome.Trim().Length > cntTamanho_Nome)
                return new MensagemInformativa_Exception(string.Format("O nome tem {0} caracteres. Reduza para até {1}.", banco.Nome.Trim().Length, cntTamanho_Nome));

            return null;
        }

        /// <summary>
        /// Salva o banco (INSERT ou UPDATE) e popula o ID preenchido após o INSERT
        /// </summary>
        public static Exception Salvar(Banco banco, ConexaoSqlClient objConexao = null)
        {
            bool blnFecharConexao = false;

            try
            {
                // Validation runs before any connection is opened, so invalid input costs no
                // database round trip.
                Exception objExcecao = Validar(banco);
                if (objExcecao != null)
                    return objExcecao;

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    blnFecharConexao = true;
                }

                bool blnInclusao = banco.ID.IsNullOrWhiteSpace();

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Bancos_Salvar");
                // On insert the key goes as DBNull for the procedure to supply; on update the code
                // goes as DBNull, so an existing bank's code is never changed here.
                objSP.Adicionar_Parametro("@bank_pkey", SqlDbType.Char, (blnInclusao ? (object)DBNull.Value : banco.ID));
                objSP.Adicionar_Parametro("@bank_code", SqlDbType.Char, (blnInclusao ? (object)Normalizar_Codigo(banco.Codigo) : DBNull.Value));
                objSP.Adicionar_Parametro("@bank_desc", SqlDbType.VarChar, banco.Nome.Trim());

                objConexao.Carregar_Stored_Procedure(objSP);

                // The procedure must return the row's key in its first result table; on insert
                // this is how the new ID reaches the caller's object.
                banco.ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["bank_pkey"].ToString();

                // The object is brought in line with what was stored, so the caller can show it
                // without reloading.
                if (blnInclusao) banco.Codigo = Normalizar_Codigo(banco.Codigo);
                banco.Nome = banco.Nome.Trim();

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (blnFecharConexao) objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Exclui o banco, bloqueando a exclusão se ele estiver em uso
        /// </summary>
        public static Exception Excluir(string sID, ConexaoSqlClient objConexao = null)
        {
            bool blnFecharConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    blnFecharConexao = true;
                }

                // Loading first confirms the bank still exists and supplies the code and name for
                // the in-use message; the connection stays open across these calls because they
                // did not open it.
                Exception objExcecao = Carregar(sID, out Banco objBanco, objConexao);
                if (objExcecao != null) return objExcecao;

                objExcecao = Uso(sID, out List<string> listUso, objConexao);
                if (objExcecao != null) return objExcecao;

                // Any usage entry at all blocks deletion, and the message lists every entry
                // separated by commas.
                if (listUso.Count > 0)
                    return new MensagemInformativa_Exception("O banco " + objBanco.Codigo + " - " + objBanco.Nome + " está em " + string.Join(", ", listUso) + " e não pode ser excluído.");

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Bancos_Excluir");
                objSP.Adicionar_Parametro("@bank_pkey", SqlDbType.Char, sID);

                // The delete goes through Executar_Stored_Procedure, as no result table is read
                // from it.
                objConexao.Executar_Stored_Procedure(objSP);

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (blnFecharConexao) objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Modelo de dados do banco (código de compensação + nome)
        /// </summary>
        public class Banco
        {
            /// <summary>
            /// Defaults to empty, which Validar and Salvar read as a record not yet inserted.
            /// </summary>
            public string ID { get; set; } = string.Empty;
            public string Codigo { get; set; } = string.Empty;
            public string Nome { get; set; } = string.Empty;
        }

    }
}
