/*
 * Maintains vehicle types through stored procedures, each type with a plated flag and a measuring
 * unit. Salvar and Excluir first call Listar for all types, inactive ones included, on the same
 * connection. Salvar validates the name against that list before saving, and Excluir refuses a
 * type that vehicles still use. A connection passed by the caller stays open, while one opened
 * here is closed in finally. Rule failures return a MensagemInformativa_Exception and success
 * returns null, while database errors are rethrown to the caller.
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
    public static class Veiculos_Tipos
    {
        /// <summary>
        /// Validar compares the trimmed name against this limit.
        /// </summary>
        public const int cntTamanho_Nome = 60;

        public class Tipo
        {
            #region Propriedades

            public int ID { get; set; }

            public string Nome { get; set; } = string.Empty;

            /// <summary>
            /// A new type starts as plated unless the caller changes it.
            /// </summary>
            public bool Emplacado { get; set; } = true;

            /// <summary>
            /// Saved as a TinyInt through its integer value and read back by casting the stored
            /// integer. The cast accepts any number without checking it against the enum's members.
            /// </summary>
            public Unidade_Medicao Unidade { get; set; }

            public bool Inativo { get; set; }

            public int Veiculos { get; set; }

            #endregion

            public Tipo() { }
        }

        /// <summary>
        /// Returns null on success and rethrows database errors. With bSomente_Ativos false,
        /// inactive types are included, which the duplicate and delete checks rely on.
        /// </summary>
        public static Exception Listar(bool bSomente_Ativos, out List<Tipo> listTipos, ConexaoSqlClient? objConexao = null)
        {
            listTipos = new List<Tipo>();

            bool bFechar_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                Stored_Procedure procComando = new Stored_Procedure("sp_Negocios_Veiculos_Tipo_Listar");
                procComando.Adicionar_Parametro("@somente_ativos", SqlDbType.Bit, bSomente_Ativos, false);
                objConexao.Carregar_Stored_Procedure(procComando);

                // Names are trimmed on read, and the unit is cast directly from the stored
                // integer.
                foreach (DataRow dtRow in procComando.Retorno_DataSet.Tables[0].Rows)
                    listTipos.Add(new Tipo
                    {
                        ID = Convert.ToInt32(dtRow["vetip_id"]),
                        Nome = dtRow["vetip_nome"].ToString().Trim(),
                        Emplacado = Convert.ToBoolean(dtRow["vetip_emplacado"]),
                        Unidade = (Unidade_Medicao)Convert.ToInt32(dtRow["vetip_unidade"]),
                        Inativo = Convert.ToBoolean(dtRow["vetip_inativo"]),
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
                // Closes the connection only when this call created it and it is still open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    if (bFechar_Conexao)
                        objConexao.Fechar();
            }
        }

        /// <summary>
        /// Returns the first broken rule as a MensagemInformativa_Exception, or null when the type
        /// may be saved.
        /// </summary>
        public static Exception Validar(Tipo tipo, IEnumerable<Tipo>? listTipos_Existentes)
        {
            if (tipo.Nome.IsNullOrWhiteSpace())
                return new MensagemInformativa_Exception("Informe o nome do tipo de veículo.");

            // Example: a trimmed name of 61 characters gives a message citing 61 and the limit of
            // 60.
            if (tipo.Nome.Trim().Length > cntTamanho_Nome)
                return new MensagemInformativa_Exception($"O nome tem {tipo.Nome.Trim().Length} caracteres. Reduza para até {cntTamanho_Nome}.");

            // The type's own record is skipped by ID, so a case-only rename passes. A null list
            // skips this check.
            if (listTipos_Existentes != null && listTipos_Existentes.Any(t => t.ID != tipo.ID && string.Equals(t.Nome.Trim(), tipo.Nome.Trim(), StringComparison.OrdinalIgnoreCase)))
                return new MensagemInformativa_Exception($"Já existe o tipo de veículo {tipo.Nome.Trim()}.");

            return null;
        }

        public static Exception Salvar(Tipo tipo, ConexaoSqlClient? objConexao = null)
        {
            bool bFechar_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                // Loads every type, inactive ones too, so a new name cannot repeat an inactive
                // type's name.
                Exception? ex = Listar(false, out List<Tipo> listTipos, objConexao);
                if (ex != null) return ex;

                ex = Validar(tipo, listTipos);
                if (ex != null) return ex;

                Stored_Procedure procComando = new Stored_Procedure("sp_Negocios_Veiculos_Tipo_Salvar");
                // An ID of zero or less is sent as DBNull, so the procedure receives no ID for a
                // new type.
                procComando.Adicionar_Parametro("@vetip_id", SqlDbType.Int, tipo.ID <= 0 ? DBNull.Value : tipo.ID, false);
                procComando.Adicionar_Parametro("@vetip_nome", SqlDbType.VarChar, tipo.Nome.Trim(), false);
                procComando.Adicionar_Parametro("@vetip_emplacado", SqlDbType.Bit, tipo.Emplacado, false);
                // The enum travels as its integer value in a TinyInt parameter, matching the
                // integer read back in Listar.
                procComando.Adicionar_Parametro("@vetip_unidade", SqlDbType.TinyInt, (int)tipo.Unidade, false);
                procComando.Adicionar_Parametro("@vetip_inativo", SqlDbType.Bit, tipo.Inativo, false);
                objConexao.Carregar_Stored_Procedure(procComando);

                // The returned ID is copied back, so a new type gets its generated key, and the
                // name is trimmed to match the stored text.
                tipo.ID = Convert.ToInt32(procComando.Retorno_DataSet.Tables[0].Rows[0]["vetip_id"]);
                tipo.Nome = tipo.Nome.Trim();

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

                Exception? ex = Listar(false, out List<Tipo> listTipos, objConexao);
                if (ex != null) return ex;

                // Looks the type up in the list just loaded, so a type already deleted gives a
                // message instead of an error.
                Tipo tipo = listTipos.FirstOrDefault(t => t.ID == iID);
                if (tipo == null)
                    return new MensagemInformativa_Exception("O tipo de veículo não foi encontrado. Ele pode ter sido excluído por outro usuário.");

                // A type in use by any vehicle cannot be deleted, and the message suggests marking
                // it inactive.
                if (tipo.Veiculos > 0)
                    return new MensagemInformativa_Exception($"O tipo {tipo.Nome} está em {tipo.Veiculos:N0} veículo(s) e não pode ser excluído. Se ele não deve mais ser usado, marque como inativo.");

                Stored_Procedure procComando = new Stored_Procedure("sp_Negocios_Veiculos_Tipo_Excluir");
                procComando.Adicionar_Parametro("@vetip_id", SqlDbType.Int, iID, false);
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
