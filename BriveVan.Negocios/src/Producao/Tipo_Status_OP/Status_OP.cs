/*
 * Reads, validates, saves and deletes production-order statuses through stored procedures; each
 * status has a key, a name and a Win32 colour. Every database method takes an optional
 * ConexaoSqlClient. A connection passed in is used and left open, and when none is passed the
 * method opens its own and closes it in finally. Business problems come back as a returned
 * MensagemInformativa_Exception: a missing record, an invalid name or a status still in use. Null
 * means success, and any other exception propagates to the caller. Salvar runs Validar before
 * touching the database, and Excluir chains Carregar and Uso on one shared connection before
 * deleting.
 */
using System;
using System.Collections.Generic;

using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

using BriveVan.Global;

namespace BriveVan.Negocios.Producao.Tipo_Status_OP
{
    /// <summary>
    /// Status de ordem de produção.
    /// </summary>
    public static class Status_OP
    {

        /// <summary>
        /// Data passed between Carregar, Validar and Salvar; Salvar writes the returned key and the
        /// trimmed name back into the same instance.
        /// </summary>
        public class Status
        {
            /// <summary>
            /// Chave. Coluna post_pkey
            /// </summary>
            public string ID { get; set; } = string.Empty;

            /// <summary>
            /// Nome. Coluna post_desc
            /// </summary>
            public string Nome { get; set; } = string.Empty;

            /// <summary>
            /// Cor ao exibir no menu. Coluna post_color
            /// </summary>
            public Int32 Cor_Win32 { get; set; } = Status_OP.cntCor_Sem_Cor;
        }

        /// <summary>
        /// Maximum length of the trimmed name, checked by Validar.
        /// </summary>
        public const Int32 cntTamanho_Nome = 60;
        /// <summary>
        /// No-colour value, 16777215 in decimal; it is the default for new instances and the value
        /// Salvar stores for any colour that Eh_Sem_Cor accepts.
        /// </summary>
        public const Int32 cntCor_Sem_Cor = 0x00FFFFFF;

        /// <summary>
        /// Any negative value and 0x00FFFFFF count as no colour. Zero is black.
        /// </summary>
        public static bool Eh_Sem_Cor(Int32 iCor_Win32) => iCor_Win32 < 0 || iCor_Win32 == Status_OP.cntCor_Sem_Cor;

        /// <summary>
        /// Returns the first table of the grid procedure unchanged as dados; dados stays null if
        /// the call throws.
        /// </summary>
        public static Exception Atualizar_Grid(out DataTable dados, ConexaoSqlClient objConexao = null)
        {
            dados = null;

            Boolean opened = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    // Records ownership, so finally closes only a connection opened here and a
                    // caller's connection stays open for its next calls.
                    opened = true;
                }

                Stored_Procedure cProc = new Stored_Procedure("sp_Negocios_Status_OP_Atualizar_Grid");
                objConexao.Carregar_Stored_Procedure(cProc);

                dados = cProc.Retorno_DataSet.Tables[0];
                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Both checks matter: the state check skips a connection that is not open, and
                // opened keeps a caller's connection alive.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (opened)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Loads one status by key, sent as VarChar; ID and name come back trimmed.
        /// </summary>
        public static Exception Carregar(String sID, out Status status, ConexaoSqlClient objConexao = null)
        {
            status = null;

            Boolean opened = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    opened = true;
                }

                Stored_Procedure cProc = new Stored_Procedure("sp_Negocios_Status_OP_Carregar");
                cProc.Adicionar_Parametro("@post_pkey", SqlDbType.VarChar, sID);

                objConexao.Carregar_Stored_Procedure(cProc);

                // Zero rows is reported as an informative message rather than thrown, and status
                // stays null; Excluir returns that message as is.
                if (cProc.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("O status de OP não foi encontrado. Ele pode ter sido excluído por outro usuário.");
                }

                var dr = cProc.Retorno_DataSet.Tables[0].Rows[0];

                // A DBNull in post_color would make Convert.ToInt32 throw, while ID and name are
                // trimmed of padding.
                status = new Status()
                {
                    ID = dr["post_pkey"].ToString().Trim(),
                    Nome = dr["post_desc"].ToString().Trim(),
                    Cor_Win32 = Convert.ToInt32(dr["post_color"]),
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
                    if (opened)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// The list is created before the try, so it is never null and is empty when nothing uses
        /// the status.
        /// </summary>
        public static Exception Uso(String sID, out List<String> listUso, ConexaoSqlClient objConexao = null)
        {
            listUso = new List<String>();

            Boolean opened = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    opened = true;
                }

                Stored_Procedure cProc = new Stored_Procedure("sp_Negocios_Status_OP_Uso");
                cProc.Adicionar_Parametro("@post_pkey", SqlDbType.VarChar, sID);

                objConexao.Carregar_Stored_Procedure(cProc);

                // Each row becomes the quantity with N0 group separators plus the description. For
                // example, Quantidade 1500 gives "1,500 " followed by Descricao under a culture
                // that uses commas. Excluir joins these strings with ", ".
                foreach (DataRow dr in cProc.Retorno_DataSet.Tables[0].Rows)
                {
                    // A string será usada após "OP em " por exemplo.
                    listUso.Add($"{Convert.ToInt32(dr["Quantidade"]):N0} {dr["Descricao"]}");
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
                    if (opened)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Checks only the name. A null, empty or whitespace-only name fails first, and then the
        /// trimmed length must not exceed 60, so "  abc  " counts as 3 characters.
        /// </summary>
        public static Exception Validar(Status status)
        {
            if (status.Nome.IsNullOrWhiteSpace())
            {
                return new MensagemInformativa_Exception("Informe o nome do status de OP.");
            }
            else if (status.Nome.Trim().Length > cntTamanho_Nome)
            {
                return new MensagemInformativa_Exception($"O nome tem {status.Nome.Trim().Length} caracteres. Reduza para até {cntTamanho_Nome}.");
            }

            return null;
        }

        /// <summary>
        /// Validates, normalises the colour and calls the save procedure. It then copies the
        /// returned key and the trimmed name into status, so the caller's object matches what was
        /// stored.
        /// </summary>
        public static Exception Salvar(Status status, ConexaoSqlClient objConexao = null)
        {
            Boolean opened = false;

            try
            {
                Exception erro = Validar(status);

                if (erro != null)
                {
                    return erro;
                }

                // Validation has already run, so an invalid status returns without opening a
                // connection.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    opened = true;
                }

                // Se o usuário escolheu a cor sem cor, salva com 16777215. O valor zero é preto.
                if (Eh_Sem_Cor(status.Cor_Win32))
                {
                    // For example, -1 becomes 16777215 here, and the caller sees the change
                    // through status.
                    status.Cor_Win32 = cntCor_Sem_Cor;
                }

                Stored_Procedure cProc = new Stored_Procedure("sp_Negocios_Status_OP_Salvar");
                // An empty or whitespace ID is sent as NULL; otherwise the existing key is passed
                // as text.
                cProc.Adicionar_Parametro("@post_pkey", SqlDbType.VarChar, status.ID.IsNullOrWhiteSpace() ? DBNull.Value : (object)status.ID);
                cProc.Adicionar_Parametro("@post_desc", SqlDbType.VarChar, status.Nome.Trim());
                cProc.Adicionar_Parametro("@post_color", SqlDbType.Int, status.Cor_Win32);

                objConexao.Carregar_Stored_Procedure(cProc);

                // status.ID is overwritten with the key in the first row of the first result
                // table, whether or not a key was sent.
                status.ID = cProc.Retorno_DataSet.Tables[0].Rows[0]["post_pkey"].ToString().Trim();
                status.Nome = status.Nome.Trim();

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
                    if (opened)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes a status only after confirming it exists and is unused. All three procedure
        /// calls share one connection, which this method owns only when none was passed.
        /// </summary>
        public static Exception Excluir(String sID, ConexaoSqlClient objConexao = null)
        {
            Boolean opened = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    opened = true;
                }

                // Carrega para exibir na mensagem.
                Exception erro = Carregar(sID, out Status status, objConexao);

                if (erro != null)
                {
                    return erro;
                }

                // Verifica se o status está em alguma OP.
                erro = Uso(sID, out List<String> listUso, objConexao);

                if (erro != null)
                {
                    return erro;
                }

                // Any usage entry blocks deletion before the delete procedure runs, and the
                // message names the status by key and name.
                if (listUso.Count > 0)
                {
                    return new MensagemInformativa_Exception($@"O status de OP {status.ID} - {status.Nome} está em {String.Join(", ", listUso)} e não pode ser excluído.");
                }

                // Exclui.
                Stored_Procedure cProc = new Stored_Procedure("sp_Negocios_Status_OP_Excluir");
                cProc.Adicionar_Parametro("@post_pkey", SqlDbType.VarChar, sID);

                // Executar_Stored_Procedure is used because no result set is read back.
                objConexao.Executar_Stored_Procedure(cProc);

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
                    if (opened)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }
    }
}
