/*
 * Reads, validates, saves and deletes production-order types through stored procedures. Each type
 * has a key, a name, a quarantine flag and up to three suggested warehouse IDs saved as
 * uniqueidentifier. Every database method uses a ConexaoSqlClient passed in and leaves it open, or
 * opens its own and closes it in finally. Business problems come back as a returned
 * MensagemInformativa_Exception and null means success, while other exceptions propagate. Salvar
 * depends on Validar to ensure every non-empty warehouse ID parses as a Guid before
 * Parametro_Almoxarifado converts it. Excluir runs Carregar and Uso on one shared connection
 * before deleting.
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
    /// Tipo de ordem de produção.
    /// </summary>
    public static class Tipos_OP
    {

        /// <summary>
        /// Passed between Carregar, Validar and Salvar; each of the three warehouse fields holds
        /// Guid text or an empty string.
        /// </summary>
        public class Tipo_OP
        {
            /// <summary>
            /// Chave. Coluna poty_pkey
            /// </summary>
            public string ID { get; set; } = string.Empty;

            /// <summary>
            /// Nome. Coluna poty_desc
            /// </summary>
            public string Nome { get; set; } = string.Empty;

            /// <summary>
            /// Ao apontar a OP, obriga a escolher um dos tipos de status de quarentena. Coluna poty_habilitar_quarentena
            /// </summary>
            public Boolean Habilitar_Quarentena { get; set; }

            /// <summary>
            /// Se preenchido, quando pede o almoxarifado de MP abre com o primeiro escolhido. Coluna poty_sugerir_almx_mp
            /// </summary>
            public string Almoxarifado_MP_ID { get; set; } = string.Empty;

            /// <summary>
            /// Se preenchido, quando pede o almoxarifado de WIP abre com o primeiro escolhido. Coluna poty_sugerir_almx_wip
            /// </summary>
            public string Almoxarifado_WIP_ID { get; set; } = string.Empty;

            /// <summary>
            /// Se preenchido, quando pede o almoxarifado de PA abre com o primeiro escolhido. Coluna poty_sugerir_almx_pa
            /// </summary>
            public string Almoxarifado_PA_ID { get; set; } = string.Empty;
        }

        /// <summary>
        /// Maximum length of the trimmed name enforced by Validar.
        /// </summary>
        public const Int32 cntTamanho_Nome = 60;

        /// <summary>
        /// Returns the first table of the grid procedure as dados, or leaves it null if the call
        /// throws.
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
                    // Records ownership, so only a connection opened here is closed in finally.
                    opened = true;
                }

                Stored_Procedure cProc = new Stored_Procedure("sp_Negocios_Tipos_OP_Atualizar_Grid");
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
                // A caller's connection is never closed here, so chained calls such as those in
                // Excluir can keep using it.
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
        /// Loads one type by key and trims ID and name; a missing row is reported as an informative
        /// message with tipo left null.
        /// </summary>
        public static Exception Carregar(String sID, out Tipo_OP tipo, ConexaoSqlClient objConexao = null)
        {
            tipo = null;

            Boolean opened = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    opened = true;
                }

                Stored_Procedure cProc = new Stored_Procedure("sp_Negocios_Tipos_OP_Carregar");
                cProc.Adicionar_Parametro("@poty_pkey", SqlDbType.VarChar, sID);

                objConexao.Carregar_Stored_Procedure(cProc);

                if (cProc.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("O tipo de OP não foi encontrado. Ele pode ter sido excluído por outro usuário.");
                }

                var dr = cProc.Retorno_DataSet.Tables[0].Rows[0];

                // A NULL warehouse column becomes an empty string and any other value is
                // upper-cased, so Guid text is in one case. Convert.ToBoolean needs a non-null
                // quarantine column.
                tipo = new Tipo_OP()
                {
                    ID = dr["poty_pkey"].ToString().Trim(),
                    Nome = dr["poty_desc"].ToString().Trim(),
                    Habilitar_Quarentena = Convert.ToBoolean(dr["poty_habilitar_quarentena"]),
                    Almoxarifado_MP_ID = dr["poty_sugerir_almx_mp"] == DBNull.Value ? String.Empty : dr["poty_sugerir_almx_mp"].ToString().ToUpper(),
                    Almoxarifado_WIP_ID = dr["poty_sugerir_almx_wip"] == DBNull.Value ? String.Empty : dr["poty_sugerir_almx_wip"].ToString().ToUpper(),
                    Almoxarifado_PA_ID = dr["poty_sugerir_almx_pa"] == DBNull.Value ? String.Empty : dr["poty_sugerir_almx_pa"].ToString().ToUpper(),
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
        /// Builds one string per usage row: the quantity with N0 group separators followed by the
        /// description. The list exists before the try, so it is empty rather than null when
        /// nothing refers to the type.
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

                Stored_Procedure cProc = new Stored_Procedure("sp_Negocios_Tipos_OP_Uso");
                cProc.Adicionar_Parametro("@poty_pkey", SqlDbType.VarChar, sID);

                objConexao.Carregar_Stored_Procedure(cProc);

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
        /// Rejects, in order, a blank name, a trimmed name longer than 60 characters, and any
        /// warehouse ID that is neither blank nor Guid text. The first failure is returned, and
        /// null means valid.
        /// </summary>
        public static Exception Validar(Tipo_OP tipo)
        {
            if (tipo.Nome.IsNullOrWhiteSpace())
            {
                return new MensagemInformativa_Exception("Informe o nome do tipo de OP.");
            }
            else if (tipo.Nome.Trim().Length > Tipos_OP.cntTamanho_Nome)
            {
                return new MensagemInformativa_Exception($"O nome tem {tipo.Nome.Trim().Length} caracteres. Reduza para até {Tipos_OP.cntTamanho_Nome}.");
            }

            // Checks MP, WIP and PA in that order, and one generic message covers all three. For
            // example, "abc" in the WIP field fails, while an empty string passes.
            foreach (String sAlmoxarifado_ID in new String[] { tipo.Almoxarifado_MP_ID, tipo.Almoxarifado_WIP_ID, tipo.Almoxarifado_PA_ID })
            {
                if (!sAlmoxarifado_ID.IsNullOrWhiteSpace() && !Guid.TryParse(sAlmoxarifado_ID, out _))
                {
                    return new MensagemInformativa_Exception($"Um dos almoxarifados sugeridos não é válido. Escolha de novo.");
                }
            }

            return null;
        }

        /// <summary>
        /// Se o código for vazio, retorna NULL para gravar no banco.
        /// </summary>
        private static object Parametro_Almoxarifado(String sAlmoxarifado_ID)
        {
            // Whitespace-only text counts as empty and becomes DBNull. Salvar calls Validar first,
            // which keeps unparseable text away from Guid.Parse on that path.
            if (!sAlmoxarifado_ID.IsNullOrWhiteSpace())
            {
                // O valor guardado no combo é um Guid, então sempre será um Guid válido.
                return Guid.Parse(sAlmoxarifado_ID);
            }
            else
            {
                return DBNull.Value;
            }
        }

        /// <summary>
        /// Validates, then sends the key, trimmed name, flag and the three warehouse parameters. It
        /// then writes the returned key and the trimmed name back into tipo.
        /// </summary>
        public static Exception Salvar(Tipo_OP tipo, ConexaoSqlClient objConexao = null)
        {
            Boolean opened = false;

            try
            {
                Exception erro = Validar(tipo);

                if (erro != null)
                {
                    return erro;
                }

                // Validation has already run, so a rejected type never opens a connection.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    opened = true;
                }

                Stored_Procedure cProc = new Stored_Procedure("sp_Negocios_Tipos_OP_Salvar");
                // A blank ID is sent as NULL; otherwise the existing key is sent as text.
                cProc.Adicionar_Parametro("@poty_pkey", SqlDbType.VarChar, tipo.ID.IsNullOrWhiteSpace() ? DBNull.Value : (object)tipo.ID);
                cProc.Adicionar_Parametro("@poty_desc", SqlDbType.VarChar, tipo.Nome.Trim());
                cProc.Adicionar_Parametro("@poty_habilitar_quarentena", SqlDbType.Bit, tipo.Habilitar_Quarentena);
                // The warehouse parameters are typed UniqueIdentifier and receive either a Guid or
                // DBNull from Parametro_Almoxarifado.
                cProc.Adicionar_Parametro("@poty_sugerir_almx_mp", SqlDbType.UniqueIdentifier, Parametro_Almoxarifado(tipo.Almoxarifado_MP_ID));
                cProc.Adicionar_Parametro("@poty_sugerir_almx_wip", SqlDbType.UniqueIdentifier, Parametro_Almoxarifado(tipo.Almoxarifado_WIP_ID));
                cProc.Adicionar_Parametro("@poty_sugerir_almx_pa", SqlDbType.UniqueIdentifier, Parametro_Almoxarifado(tipo.Almoxarifado_PA_ID));

                objConexao.Carregar_Stored_Procedure(cProc);

                // tipo.ID is overwritten with the key in the first row of the first result table,
                // whether or not a key was sent.
                tipo.ID = cProc.Retorno_DataSet.Tables[0].Rows[0]["poty_pkey"].ToString().Trim();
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
                {
                    if (opened)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Refuses deletion when the type is missing or in use, then runs the delete procedure.
        /// Carregar and Uso reuse this connection, so they leave it open for the next step.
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
                Exception erro = Carregar(sID, out Tipo_OP tipo, objConexao);

                if (erro != null)
                {
                    return erro;
                }

                // Verifica se o tipo está em alguma OP.
                erro = Uso(sID, out List<String> listUso, objConexao);

                if (erro != null)
                {
                    return erro;
                }

                // Any usage entry blocks deletion, and the message names the type by key and name
                // followed by the joined usage list.
                if (listUso.Count > 0)
                {
                    return new MensagemInformativa_Exception($@"O tipo de OP {tipo.ID} - {tipo.Nome} está em {String.Join(", ", listUso)} e não pode ser excluído.");
                }

                // Exclui.
                Stored_Procedure cProc = new Stored_Procedure("sp_Negocios_Tipos_OP_Excluir");
                cProc.Adicionar_Parametro("@poty_pkey", SqlDbType.VarChar, sID);

                // Executar_Stored_Procedure is used because nothing is read back.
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
