/*
 * Maintains the vehicle fuel records through stored procedures: listing, validating, saving and
 * deleting. Salvar and Excluir first call Listar with inactive records included, on the same
 * connection, and then decide from that snapshot: Salvar validates name and uniqueness, and
 * Excluir refuses fuels that vehicles still use. Each method reuses a connection passed by the
 * caller or opens its own and closes only that one. Business-rule failures come back as a returned
 * MensagemInformativa_Exception and success as null, while database errors are rethrown to the
 * caller.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Comum.Veiculo
{
    public static class Veiculos_Combustiveis
    {
        /// <summary>
        /// Validar checks the trimmed name against this length.
        /// </summary>
        public const int cntTamanho_Nome = 30;

        /// <summary>
        /// Veiculos is the count returned by the list procedure for this fuel, and Excluir checks
        /// it before deleting.
        /// </summary>
        public class Combustivel
        {
            #region Propriedades

            public int ID { get; set; }

            public string Nome { get; set; } = string.Empty;

            public bool Inativo { get; set; }

            public int Veiculos { get; set; }

            #endregion

            public Combustivel() { }
        }

        /// <summary>
        /// Returns null on success, and database errors are rethrown rather than returned. With
        /// bSomente_Ativos false the list also holds inactive fuels, which Salvar and Excluir rely
        /// on.
        /// </summary>
        public static Exception Listar(bool bSomente_Ativos, out List<Combustivel> listCombustiveis, ConexaoSqlClient? objConexao = null)
        {
            listCombustiveis = new List<Combustivel>();

            bool bFechar_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                Stored_Procedure procComando = new Stored_Procedure("sp_Negocios_Veiculos_Combustivel_Listar");
                procComando.Adicionar_Parametro("@somente_ativos", SqlDbType.Bit, bSomente_Ativos, false);
                objConexao.Carregar_Stored_Procedure(procComando);

                // Names are trimmed as they are read, so Validar compares the same text that
                // Salvar stores.
                foreach (DataRow dtRow in procComando.Retorno_DataSet.Tables[0].Rows)
                    listCombustiveis.Add(new Combustivel
                    {
                        ID = Convert.ToInt32(dtRow["vecmb_id"]),
                        Nome = dtRow["vecmb_nome"].ToString().Trim(),
                        Inativo = Convert.ToBoolean(dtRow["vecmb_inativo"]),
                        Veiculos = Convert.ToInt32(dtRow["Veiculos"])
                    });

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Closes only a connection this call opened, and only while it is still open. A
                // connection passed in by the caller is left open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (bFechar_Conexao)
                        objConexao.Fechar();
            }
        }

        /// <summary>
        /// Checks the rules in order and returns the first problem as a
        /// MensagemInformativa_Exception, or null when the fuel may be saved.
        /// </summary>
        public static Exception Validar(Combustivel combustivel, IEnumerable<Combustivel>? listCombustiveis_Existentes)
        {
            if (combustivel.Nome.IsNullOrWhiteSpace())
                return new MensagemInformativa_Exception("Informe o nome do combustível.");

            // Example: a trimmed name of 35 characters produces a message citing 35 and the limit
            // of 30.
            if (combustivel.Nome.Trim().Length > cntTamanho_Nome)
                return new MensagemInformativa_Exception($"O nome tem {combustivel.Nome.Trim().Length} caracteres. Reduza para até {cntTamanho_Nome}.");

            // The fuel's own record is excluded by ID, so changing only the letter case of its
            // name passes. A null list skips this check.
            if (listCombustiveis_Existentes != null && listCombustiveis_Existentes.Any(c => c.ID != combustivel.ID && string.Equals(c.Nome.Trim(), combustivel.Nome.Trim(), StringComparison.OrdinalIgnoreCase)))
                return new MensagemInformativa_Exception($"Já existe o combustível {combustivel.Nome.Trim()}.");

            return null;
        }

        public static Exception Salvar(Combustivel combustivel, ConexaoSqlClient? objConexao = null)
        {
            bool bFechar_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                // Lists every fuel, inactive ones too, so a new name cannot repeat the name of an
                // inactive fuel.
                Exception? ex = Listar(false, out List<Combustivel> listCombustiveis, objConexao);
                if (ex != null) return ex;

                ex = Validar(combustivel, listCombustiveis);
                if (ex != null) return ex;

                Stored_Procedure procComando = new Stored_Procedure("sp_Negocios_Veiculos_Combustivel_Salvar");
                // An ID of zero or less is sent as DBNull, so the procedure receives no ID for a
                // new fuel.
                procComando.Adicionar_Parametro("@vecmb_id", SqlDbType.Int, combustivel.ID <= 0 ? DBNull.Value : combustivel.ID, false);
                procComando.Adicionar_Parametro("@vecmb_nome", SqlDbType.VarChar, combustivel.Nome.Trim(), false);
                procComando.Adicionar_Parametro("@vecmb_inativo", SqlDbType.Bit, combustivel.Inativo, false);
                objConexao.Carregar_Stored_Procedure(procComando);

                // The ID is read from the first row of the result, so a new fuel gets its
                // generated ID. The name is trimmed to match what was sent.
                combustivel.ID = Convert.ToInt32(procComando.Retorno_DataSet.Tables[0].Rows[0]["vecmb_id"]);
                combustivel.Nome = combustivel.Nome.Trim();

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (bFechar_Conexao)
                        objConexao.Fechar();
            }
        }

        public static Exception Excluir(int iID, ConexaoSqlClient? objConexao = null)
        {
            bool bFechar_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                Exception? ex = Listar(false, out List<Combustivel> listCombustiveis, objConexao);
                if (ex != null) return ex;

                // Looks the fuel up in the list just loaded, so both the existence check and the
                // in-use count reflect the database at this moment.
                Combustivel combustivel = listCombustiveis.FirstOrDefault(c => c.ID == iID);
                if (combustivel == null)
                    return new MensagemInformativa_Exception("O combustível não foi encontrado. Ele pode ter sido excluído por outro usuário.");

                // A fuel in use cannot be deleted, and the message points to marking it inactive
                // instead.
                if (combustivel.Veiculos > 0)
                    return new MensagemInformativa_Exception($"O combustível {combustivel.Nome} está em {combustivel.Veiculos:N0} veículo(s) e não pode ser excluído. Se ele não deve mais ser usado, marque como inativo.");

                Stored_Procedure procComando = new Stored_Procedure("sp_Negocios_Veiculos_Combustivel_Excluir");
                procComando.Adicionar_Parametro("@vecmb_id", SqlDbType.Int, iID, false);
                // Runs the delete without reading a result set.
                objConexao.Executar_Stored_Procedure(procComando);

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (bFechar_Conexao)
                        objConexao.Fechar();
            }
        }
    }
}
