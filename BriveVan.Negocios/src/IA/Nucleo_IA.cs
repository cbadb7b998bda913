/*
 * Sends prompts to an AI provider through Conector_IA and records usage in the database for each
 * call that was sent. One Perguntar overload takes a credential that is already loaded. The other
 * asks Credenciais_Disponiveis for the current user's credentials, takes the first one, loads it
 * in full and hands off to the first overload. Registrar_Uso logs usage on its own connection, and
 * a logging failure becomes a warning on the response instead of an exception. Resposta_IA carries
 * the text, timing, token counts, the credential used and these warnings back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos.IA;

namespace BriveVan.Negocios.IA
{
    public static class Nucleo_IA
    {
        /// <summary>
        /// Only a response marked Enviada is logged; any other response is returned exactly as the
        /// connector built it.
        /// </summary>
        public static Resposta_IA Perguntar(clsIA_Credencial objCredencial,
                                            String sModelo,
                                            String sInstrucao,
                                            String sTexto,
                                            String sOrigem,
                                            Int32 iMax_Tokens,
                                            String sEsforco = "")
        {
            if (objCredencial == null) throw new ArgumentNullException(nameof(objCredencial));

            // A null or blank model falls back to objCredencial.Modelo, and a given model name is
            // trimmed first.
            String sModelo_Usar = !sModelo.IsNullOrWhiteSpace() ? sModelo.Trim() : objCredencial.Modelo;
            // When the credential has no key defined, an empty key is passed on to the connector.
            String sChave = objCredencial.Chave_Definida ? objCredencial.Chave : String.Empty;

            Resposta_IA objResposta = Conector_IA.Perguntar(objCredencial.Provedor, sChave, sModelo_Usar, sInstrucao, sTexto, iMax_Tokens, sEsforco);

            if (!objResposta.Enviada) return objResposta;

            // Logging runs after the call so the usage row can carry the model, duration, tokens
            // and error taken from the response.
            Exception objFalha = Registrar_Uso(objCredencial, objResposta, sOrigem);
            if (objFalha != null)
            {
                String sAviso = "A resposta chegou, mas o registro de uso não foi gravado: " + objFalha.Message;
                // The warning goes on a new line after any existing Aviso text, or becomes the
                // whole Aviso when that was empty; either way the caller still receives the
                // answer.
                objResposta.Aviso = objResposta.Aviso.Length > 0 ? objResposta.Aviso + Environment.NewLine + sAviso : sAviso;
            }
            return objResposta;
        }

        public static List<Credencial_Disponivel> Credenciais_Disponiveis(ConexaoSqlClient objConexao = null)
        {
            return Credenciais_Disponiveis(out _, objConexao);
        }

        /// <summary>
        /// Returns the credentials the current session's user may use, in the order the procedure
        /// returns them. It fills lstBloqueadas with entries shaped like "Name (reason)" from a
        /// second result table when one exists. A connection passed in is left open, while one
        /// created here is closed in finally.
        /// </summary>
        public static List<Credencial_Disponivel> Credenciais_Disponiveis(out List<String> lstBloqueadas, ConexaoSqlClient objConexao = null)
        {
            lstBloqueadas = new List<String>();
            Boolean bConexao_Proprio = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Proprio = true;
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_IA_Credenciais_Do_Usuario");
                // The session ID comes from the global current session, not from a parameter, so
                // the list always belongs to the logged-in user.
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Convert.ToInt32(GlobalUtil.Sessao.Sessao_Atual.ID));
                objConexao.Carregar_Stored_Procedure(objSP);

                List<Credencial_Disponivel> lstCredenciais = new List<Credencial_Disponivel>();

                foreach (DataRow objCrd in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    lstCredenciais.Add(new Credencial_Disponivel
                    {
                        ID = Convert.ToInt32(objCrd["iacrd_id"]),
                        Nome = objCrd["iacrd_nome"].ToString(),
                        Provedor = objCrd["iacrd_provedor"].ToString(),
                        Modelo = objCrd["iacrd_modelo"].ToString(),
                        Direto = Convert.ToBoolean(objCrd["direto"]),
                        Via = objCrd["via"].ToString()
                    });
                }

                // The second table is optional. Without it lstBloqueadas stays empty, and the
                // other Perguntar then reports that no credential was released rather than listing
                // blocked ones.
                if (objSP.Retorno_DataSet.Tables.Count > 1)
                {
                    foreach (DataRow objBloq in objSP.Retorno_DataSet.Tables[1].Rows)
                    {
                        lstBloqueadas.Add(String.Format("{0} ({1})", objBloq["iacrd_nome"], objBloq["motivo"]));
                    }
                }

                // The rows have already been copied into the list, so the DataSet is disposed
                // before returning.
                objSP.Retorno_DataSet.Dispose();

                return lstCredenciais;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bConexao_Proprio) objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Picks a credential for the current user and asks with it. When no credential is usable,
        /// it returns an error response without calling the provider, and the message lists the
        /// blocked credentials if there are any.
        /// </summary>
        public static Resposta_IA Perguntar(String sInstrucao,
                                            String sTexto,
                                            String sOrigem,
                                            Int32 iMax_Tokens,
                                            String sEsforco = "")
        {
            List<String> lstBloqueadas;
            List<Credencial_Disponivel> lstCredenciais = Credenciais_Disponiveis(out lstBloqueadas);
            if (lstCredenciais.Count == 0)
            {
                if (lstBloqueadas.Count > 0)
                {
                    return new Resposta_IA { Erro = "A credencial de IA liberada para você não pode ser usada: " + String.Join(", ", lstBloqueadas) + ". Para resolver, peça ao administrador para ativar a credencial ou gravar a chave dela na Central de IA, no Painel de Controle." };
                }

                return new Resposta_IA { Erro = "Nenhuma credencial de IA está liberada para você. Para resolver, peça ao administrador para liberar uma credencial ao seu usuário ou a um grupo seu na Central de IA, no Painel de Controle." };
            }

            // The first credential in the procedure's order is used, and no other is tried if
            // loading it or the call fails.
            Credencial_Disponivel objCredencial_Escolhida = lstCredenciais[0];
            clsIA_Credencial objCredencial = null;
            ConexaoSqlClient objConexao = null;

            try
            {
                // The credential is loaded on a connection that finally closes before the provider
                // call, so no connection stays open while waiting for the answer.
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                objCredencial = new clsIA_Credencial(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objCredencial.ID = objCredencial_Escolhida.ID;

                // When Carregar returns false, the method stops with an error response, and
                // finally still closes the connection.
                if (!objCredencial.Carregar())
                {
                    return new Resposta_IA { Erro = "A credencial de IA liberada para você não existe mais. Tente de novo." };
                }
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            // Passing String.Empty as the model makes the first overload use the credential's own
            // model.
            Resposta_IA objResposta = Perguntar(objCredencial, String.Empty, sInstrucao, sTexto, sOrigem, iMax_Tokens, sEsforco);
            // The name and route of the chosen credential are set after the call, so every
            // response returned from this point carries them, whether it succeeded or not.
            objResposta.Credencial_Nome = objCredencial_Escolhida.Nome;
            objResposta.Credencial_Via = objCredencial_Escolhida.Via;

            return objResposta;
        }

        /// <summary>
        /// Returns the exception instead of throwing it, so a logging failure does not lose an
        /// answer that already arrived; a null return means the row was written.
        /// </summary>
        private static Exception Registrar_Uso(clsIA_Credencial objCredencial, Resposta_IA objResposta, String sOrigem)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // Writes one usage row on a fresh connection, and a blank origin is stored as "Não
                // informada".
                new clsIA_Uso(GlobalUtil.Sessao.Sessao_Atual, objConexao)
                {
                    Credencial_ID = objCredencial.ID,
                    Provedor = objCredencial.Provedor,
                    Modelo = objResposta.Modelo,
                    Origem = !sOrigem.IsNullOrWhiteSpace() ? sOrigem.Trim() : "Não informada",
                    Duracao_Ms = objResposta.Duracao_Ms,
                    Sucesso = objResposta.Sucesso,
                    Tokens_Entrada = objResposta.Tokens_Entrada,
                    Tokens_Saida = objResposta.Tokens_Saida,
                    Erro = objResposta.Erro
                }.Inserir();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }

    /// <summary>
    /// Resposta de uma chamada à IA, com o resultado e o tempo da chamada.
    /// </summary>
    public class Resposta_IA
    {
        public Boolean Sucesso { get; set; }
        /// <summary>
        /// Decides whether Perguntar logs usage: a response not marked as sent is returned without
        /// a usage row.
        /// </summary>
        public Boolean Enviada { get; set; }
        public Int32 Duracao_Ms { get; set; }
        public String Texto { get; set; } = String.Empty;
        public String Erro { get; set; } = String.Empty;

        /// <summary>
        /// Modelo realmente usado na chamada.
        /// </summary>
        public String Modelo { get; set; } = String.Empty;

        public String Credencial_Nome { get; set; } = String.Empty;

        public String Credencial_Via { get; set; } = String.Empty;

        /// <summary>
        /// Token counts start at Int32.MinValue, and Registrar_Uso copies whatever value is here
        /// into the usage row.
        /// </summary>
        public Int32 Tokens_Entrada { get; set; } = Int32.MinValue;

        public Int32 Tokens_Saida { get; set; } = Int32.MinValue;

        /// <summary>
        /// Starts empty so Perguntar can test its Length before appending the usage-logging
        /// warning.
        /// </summary>
        public String Aviso { get; set; } = String.Empty;
    }
}
