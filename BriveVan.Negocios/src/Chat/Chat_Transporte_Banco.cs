/*
 * Maps each chat operation onto a named stored procedure and turns the result set that comes back
 * into chat model objects. Every public method follows the same steps: it gives its out values
 * defaults, builds a CALTARIX.Stored_Procedure with typed parameters, and runs it through
 * _Carregar or _Carregar_Todos when rows are expected, or through _Executar when they are not.
 * Each call opens a new connection from the stored connection string, and nothing else is shared
 * between calls. Errors are never thrown to the caller: they are caught, passed through _Traduzir
 * and returned, so a null return means success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;

namespace BriveVan.Negocios.Chat
{
    /// <summary>
    /// Transport to the database for IChat_Transporte. A caller must check the returned Exception,
    /// not rely on a catch block: on failure the out values keep the defaults set before the try,
    /// such as empty lists, zero IDs or null objects, and never hold partial rows.
    /// </summary>
    public sealed class Chat_Transporte_Banco : IChat_Transporte
    {
        /// <summary>
        /// Assigned to CommandTimeout on each new connection in _Carregar_Todos and _Executar, so
        /// every procedure call in this class gets the same limit.
        /// </summary>
        private const int cntCommandTimeout = 15;
        /// <summary>
        /// SqlException.Number that _Traduzir treats as a business rule message rather than a
        /// technical failure.
        /// </summary>
        private const int cntErro_Regra = 50000;
        /// <summary>
        /// Kept only as a string: every call builds its own connection from it, and no connection
        /// lives beyond a single call.
        /// </summary>
        private readonly string myString_Conexao;

        /// <summary>
        /// The string is stored without any check, so a bad connection string only shows up as the
        /// exception returned by the first call.
        /// </summary>
        public Chat_Transporte_Banco(string sString_Conexao)
        {
            myString_Conexao = sString_Conexao;
        }

        /// <summary>
        /// Reads the chat settings from the first row of a procedure that takes no parameters,
        /// along with the database's own current time in Agora.
        /// </summary>
        public Exception Pegar_Parametros(out Chat_Parametros objParametros)
        {
            // Set before the try so that a failure still returns a null object rather than leaving
            // the out value unset.
            objParametros = null;
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Parametros");
                DataTable objTabela = _Carregar(objSP);
                // With no rows, Rows[0] throws; the catch turns that into the returned exception,
                // and objParametros stays null.
                DataRow objLinha = objTabela.Rows[0];

                // Each interval and limit column must exist and convert to Int32, or the whole
                // read fails. Ativo is the only column allowed to be missing, and then it reads as
                // false.
                objParametros = new Chat_Parametros
                {
                    Intervalo_Ativo_Segundos = Convert.ToInt32(objLinha["Intervalo_Ativo_Segundos"]),
                    Intervalo_Ocioso_Segundos = Convert.ToInt32(objLinha["Intervalo_Ocioso_Segundos"]),
                    Intervalo_Presenca_Segundos = Convert.ToInt32(objLinha["Intervalo_Presenca_Segundos"]),
                    Online_Segundos = Convert.ToInt32(objLinha["Online_Segundos"]),
                    Edicao_Minutos = Convert.ToInt32(objLinha["Edicao_Minutos"]),
                    Texto_Limite = Convert.ToInt32(objLinha["Texto_Limite"]),
                    Ativo = objTabela.Columns.Contains("Ativo") && Convert.ToBoolean(objLinha["Ativo"]),
                    Agora = Convert.ToDateTime(objLinha["Agora"])
                };
                return null;
            }
            catch (Exception ex)
            {
                // A rule error raised by the procedure (number 50000) comes back as
                // MensagemInformativa_Exception; any other error comes back unchanged.
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Starts a user's chat session and returns the last event ID, which a caller then passes
        /// into Sinal, together with the user's status, phrase and blocked flag.
        /// </summary>
        public Exception Iniciar(string sUsuario_ID, out long lUltimo_Evento_ID, out Chat_Status eStatus, out string sFrase, out bool bBloqueado)
        {
            // Defaults for a failed call: event 0, Disponivel, an empty phrase and not blocked.
            bBloqueado = false;
            lUltimo_Evento_ID = 0;
            eStatus = Chat_Status.Disponivel;
            sFrase = string.Empty;
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Iniciar");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                DataTable objTabela = _Carregar(objSP);
                DataRow objLinha = objTabela.Rows[0];

                lUltimo_Evento_ID = Convert.ToInt64(objLinha["chev_id"]);
                // The integer from chus_status is cast straight to Chat_Status with no range
                // check, so the enum must match the numbers the procedure stores.
                eStatus = (Chat_Status)Convert.ToInt32(objLinha["chus_status"]);
                sFrase = Convert.ToString(objLinha["chus_frase"]).Trim();
                // Bloqueado is optional in the result: when the column is absent the user reads as
                // not blocked.
                bBloqueado = objTabela.Columns.Contains("Bloqueado") && Convert.ToBoolean(objLinha["Bloqueado"]);
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Polling call: it sends the last event ID the caller has seen, along with presence and
        /// away flags, and gets back the events the procedure returns for that point, plus an
        /// optional blocked flag.
        /// </summary>
        public Exception Sinal(string sUsuario_ID, long lUltimo_Evento_ID, bool bPresenca, bool bAusente, out List<Chat_Evento> lstEventos, out bool bBloqueado)
        {
            // The list is created before the try, so a failed call still gives the caller an
            // empty, non-null list.
            lstEventos = new List<Chat_Evento>();
            bBloqueado = false;
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Sinal");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                objSP.Adicionar_Parametro("@chev_id", SqlDbType.BigInt, lUltimo_Evento_ID, false);
                objSP.Adicionar_Parametro("@Presenca", SqlDbType.Bit, bPresenca, false);
                objSP.Adicionar_Parametro("@Ausente", SqlDbType.Bit, bAusente, false);
                // Uses _Carregar_Todos instead of _Carregar because the blocked flag comes in a
                // second result set.
                DataSet objConjunto = _Carregar_Todos(objSP);

                DataTable objTabela = objConjunto.Tables[0];
                // The second table is optional, and so is its row: if either is missing,
                // bBloqueado stays false and the events are still read.
                if (objConjunto.Tables.Count > 1 && objConjunto.Tables[1].Rows.Count > 0)
                {
                    bBloqueado = Convert.ToBoolean(objConjunto.Tables[1].Rows[0]["Bloqueado"]);
                }
                // Events keep the procedure's row order. A null chev_chms_id becomes a null
                // Mensagem_ID for events that do not point to a message.
                foreach (DataRow objLinha in objTabela.Rows)
                {
                    lstEventos.Add(new Chat_Evento
                    {
                        ID = Convert.ToInt64(objLinha["chev_id"]),
                        Tipo = (Chat_Tipo_Evento)Convert.ToInt32(objLinha["chev_tipo"]),
                        Conversa_ID = Convert.ToInt32(objLinha["chev_chcv_id"]),
                        Mensagem_ID = objLinha["chev_chms_id"] == DBNull.Value ? (long?)null : Convert.ToInt64(objLinha["chev_chms_id"])
                    });
                }
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Builds the user's conversation list. Each row gives one summary, holding the other
        /// member for direct chats or the name for groups, plus a preview of the last message.
        /// </summary>
        public Exception Listar_Conversas(string sUsuario_ID, out List<Chat_Conversa_Resumo> lstConversas)
        {
            lstConversas = new List<Chat_Conversa_Resumo>();
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Conversas_Listar");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                DataTable objTabela = _Carregar(objSP);

                foreach (DataRow objLinha in objTabela.Rows)
                {
                    // Columns checked with Contains are optional and get defaults when absent: an
                    // empty name, Ultima_Tipo 1, 0 unread mentions, and false for the pinned,
                    // muted and image flags. All other columns must be present and non-null, or
                    // the conversion throws and the whole list fails.
                    lstConversas.Add(new Chat_Conversa_Resumo
                    {
                        ID = Convert.ToInt32(objLinha["chcv_id"]),
                        Tipo = (Chat_Tipo_Conversa)Convert.ToInt32(objLinha["chcv_tipo"]),
                        Nome_Grupo = Convert.ToString(objLinha["chcv_nome"]).Trim(),
                        Outro_Usuario_ID = Convert.ToString(objLinha["Outro_cuse_pkey"]).Trim(),
                        Outro_Usuario_Nome = Convert.ToString(objLinha["Outro_Nome"]).Trim(),
                        Ultima_Mensagem_ID = Convert.ToInt64(objLinha["Ultima_chms_id"]),
                        Ultima_Remetente_ID = Convert.ToString(objLinha["Ultima_Remetente"]).Trim(),
                        Ultima_Remetente_Nome = objTabela.Columns.Contains("Ultima_Remetente_Nome") ? Convert.ToString(objLinha["Ultima_Remetente_Nome"]).Trim() : string.Empty,
                        Ultima_Tipo = objTabela.Columns.Contains("Ultima_Tipo") ? Convert.ToInt32(objLinha["Ultima_Tipo"]) : 1,
                        Mencoes_Nao_Lidas = objTabela.Columns.Contains("Mencoes_Nao_Lidas") ? Convert.ToInt32(objLinha["Mencoes_Nao_Lidas"]) : 0,
                        Fixada = objTabela.Columns.Contains("Fixada") && Convert.ToBoolean(objLinha["Fixada"]),
                        Silenciada = objTabela.Columns.Contains("Silenciada") && Convert.ToBoolean(objLinha["Silenciada"]),
                        Ultima_Data = Convert.ToDateTime(objLinha["Ultima_Data"]),
                        Ultima_Previa = Convert.ToString(objLinha["Ultima_Previa"]),
                        Ultima_Apagada = Convert.ToBoolean(objLinha["Ultima_Apagada"]),
                        Ultima_Anexo_Nome = objTabela.Columns.Contains("Ultima_Anexo_Nome") ? Convert.ToString(objLinha["Ultima_Anexo_Nome"]) : string.Empty,
                        Ultima_Anexo_Imagem = objTabela.Columns.Contains("Ultima_Anexo_Imagem") && objLinha["Ultima_Anexo_Imagem"] != DBNull.Value && Convert.ToBoolean(objLinha["Ultima_Anexo_Imagem"]),
                        Nao_Lidas = Convert.ToInt32(objLinha["Nao_Lidas"])
                    });
                }
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Lists the user's contacts with presence, phrase and, when one exists, the ID of the
        /// conversation with that contact.
        /// </summary>
        public Exception Listar_Contatos(string sUsuario_ID, out List<Chat_Contato> lstContatos)
        {
            lstContatos = new List<Chat_Contato>();
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Contatos_Listar");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                DataTable objTabela = _Carregar(objSP);

                foreach (DataRow objLinha in objTabela.Rows)
                {
                    // A DBNull chcv_id gives a null Conversa_ID, which is how a contact with no
                    // conversation yet shows up.
                    lstContatos.Add(new Chat_Contato
                    {
                        Usuario_ID = Convert.ToString(objLinha["cuse_pkey"]).Trim(),
                        Nome = Convert.ToString(objLinha["cuse_desc"]).Trim(),
                        Presenca = (Chat_Presenca)Convert.ToInt32(objLinha["Presenca"]),
                        Frase = Convert.ToString(objLinha["chus_frase"]).Trim(),
                        Conversa_ID = objLinha["chcv_id"] == DBNull.Value ? (int?)null : Convert.ToInt32(objLinha["chcv_id"])
                    });
                }
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Asks the procedure for the direct conversation between the two users and returns its ID
        /// from the first row. Whether the conversation is created or found is up to the procedure.
        /// </summary>
        public Exception Abrir_Conversa_Direta(string sUsuario_ID, string sOutro_Usuario_ID, int iSessao_ID, out int iConversa_ID)
        {
            iConversa_ID = 0;
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Conversa_Direta_Abrir");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                objSP.Adicionar_Parametro("@Outro_cuse_fkey", SqlDbType.Char, sOutro_Usuario_ID, false);
                // _Sessao sends DBNull for a session ID of zero or less, so callers without a
                // session can pass 0.
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, _Sessao(iSessao_ID), false);
                DataTable objTabela = _Carregar(objSP);

                // An empty result makes Rows[0] throw, which is returned as the failure and leaves
                // iConversa_ID at 0.
                iConversa_ID = Convert.ToInt32(objTabela.Rows[0]["chcv_id"]);
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Sends a text message, with optional mentions, an optional reply target and an optional
        /// attachment. The stored message's new ID and its database timestamp are returned.
        /// </summary>
        public Exception Enviar_Mensagem(string sUsuario_ID, int iConversa_ID, string sTexto, IEnumerable<string> lstMencoes, long? lResposta_ID, int iSessao_ID, Chat_Anexo_Envio objAnexo, out Chat_Mensagem_Enviada objEnviada)
        {
            objEnviada = null;
            try
            {
                // A null text becomes an empty string, and surrounding whitespace is removed, so "
                // hi " is stored as "hi".
                string sTextoNormalizado = (sTexto ?? string.Empty).Trim();

                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Mensagem_Enviar");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                objSP.Adicionar_Parametro("@chcv_id", SqlDbType.Int, iConversa_ID, false);
                objSP.Adicionar_Parametro("@Texto", SqlDbType.NVarChar, sTextoNormalizado, false);
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, _Sessao(iSessao_ID), false);
                // _Lista trims and removes duplicate keys; a null list, or one with no usable
                // keys, is sent as DBNull.
                objSP.Adicionar_Parametro("@Mencoes", SqlDbType.VarChar, _Lista(lstMencoes), false);
                // With no reply target, DBNull is sent rather than 0.
                objSP.Adicionar_Parametro("@Resposta_chms_id", SqlDbType.BigInt, lResposta_ID.HasValue ? (object)lResposta_ID.Value : DBNull.Value, false);
                // The attachment parameters are added only when there is an attachment, so for a
                // plain message the procedure gets none of the @Anexo_ parameters.
                if (objAnexo != null)
                {
                    objSP.Adicionar_Parametro("@Anexo_rpool_id", SqlDbType.UniqueIdentifier, objAnexo.Pool_ID, false);
                    objSP.Adicionar_Parametro("@Anexo_arqui_id", SqlDbType.UniqueIdentifier, objAnexo.Arquivo_ID, false);
                    objSP.Adicionar_Parametro("@Anexo_Nome", SqlDbType.NVarChar, objAnexo.Nome, false);
                    objSP.Adicionar_Parametro("@Anexo_Tamanho", SqlDbType.BigInt, objAnexo.Tamanho, false);
                    objSP.Adicionar_Parametro("@Anexo_Imagem", SqlDbType.Bit, objAnexo.Imagem, false);
                    objSP.Adicionar_Parametro("@Anexo_Largura", SqlDbType.Int, objAnexo.Largura.HasValue ? (object)objAnexo.Largura.Value : DBNull.Value, false);
                    objSP.Adicionar_Parametro("@Anexo_Altura", SqlDbType.Int, objAnexo.Altura.HasValue ? (object)objAnexo.Altura.Value : DBNull.Value, false);
                    // A missing width, height or thumbnail goes as DBNull; the thumbnail bytes are
                    // passed as they are.
                    objSP.Adicionar_Parametro("@Anexo_Miniatura", SqlDbType.VarBinary, objAnexo.Miniatura == null ? (object)DBNull.Value : objAnexo.Miniatura, false);
                }
                DataTable objTabela = _Carregar(objSP);
                // The first row must carry chms_id and chms_data; otherwise the call fails and
                // objEnviada stays null.
                DataRow objLinha = objTabela.Rows[0];

                objEnviada = new Chat_Mensagem_Enviada
                {
                    ID = Convert.ToInt64(objLinha["chms_id"]),
                    Data = Convert.ToDateTime(objLinha["chms_data"])
                };
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Reads one page of messages from a conversation. lAntes_ID and lDepois_ID are sent as
        /// DBNull when they have no value, and iQtde is passed through as the page size.
        /// </summary>
        public Exception Listar_Mensagens(string sUsuario_ID, int iConversa_ID, long? lAntes_ID, long? lDepois_ID, int iQtde, out List<Chat_Mensagem> lstMensagens)
        {
            lstMensagens = new List<Chat_Mensagem>();
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Mensagens_Listar");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                objSP.Adicionar_Parametro("@chcv_id", SqlDbType.Int, iConversa_ID, false);
                objSP.Adicionar_Parametro("@Antes_chms_id", SqlDbType.BigInt, lAntes_ID.HasValue ? (object)lAntes_ID.Value : DBNull.Value, false);
                objSP.Adicionar_Parametro("@Depois_chms_id", SqlDbType.BigInt, lDepois_ID.HasValue ? (object)lDepois_ID.Value : DBNull.Value, false);
                objSP.Adicionar_Parametro("@Qtde", SqlDbType.Int, iQtde, false);
                DataTable objTabela = _Carregar(objSP);

                // Every row goes through _Ler_Mensagem, the same reader Pegar_Mensagem uses, so
                // both return the same shape.
                foreach (DataRow objLinha in objTabela.Rows)
                {
                    lstMensagens.Add(_Ler_Mensagem(objLinha));
                }
                // Without lDepois_ID the list is reversed from the procedure's order: rows 30, 29,
                // 28 reach the caller as 28, 29, 30. When lDepois_ID is given, the procedure's
                // order is kept as it is.
                if (!lDepois_ID.HasValue)
                {
                    lstMensagens.Reverse();
                }
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Sends the read marker for a conversation up to the given message. No rows are read back.
        /// </summary>
        public Exception Marcar_Lida(string sUsuario_ID, int iConversa_ID, long lMensagem_ID)
        {
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Mensagem_Marcar_Lida");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                objSP.Adicionar_Parametro("@chcv_id", SqlDbType.Int, iConversa_ID, false);
                objSP.Adicionar_Parametro("@chms_id", SqlDbType.BigInt, lMensagem_ID, false);
                // _Executar runs the procedure without reading a result, so success here only
                // means that no exception was raised.
                _Executar(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Loads a single message by ID for the user.
        /// </summary>
        public Exception Pegar_Mensagem(string sUsuario_ID, long lMensagem_ID, out Chat_Mensagem objMensagem)
        {
            objMensagem = null;
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Mensagem_Pegar");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                objSP.Adicionar_Parametro("@chms_id", SqlDbType.BigInt, lMensagem_ID, false);
                DataTable objTabela = _Carregar(objSP);

                // No row is not an error: the method returns null (success) with objMensagem null,
                // so callers must check both.
                if (objTabela.Rows.Count > 0)
                {
                    objMensagem = _Ler_Mensagem(objTabela.Rows[0]);
                }
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Changes a message's text and, optionally, its mentions. The trimming rules match
        /// Enviar_Mensagem.
        /// </summary>
        public Exception Editar_Mensagem(string sUsuario_ID, long lMensagem_ID, string sTexto, IEnumerable<string> lstMencoes, int iSessao_ID)
        {
            try
            {
                string sTextoNormalizado = (sTexto ?? string.Empty).Trim();

                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Mensagem_Editar");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                objSP.Adicionar_Parametro("@chms_id", SqlDbType.BigInt, lMensagem_ID, false);
                objSP.Adicionar_Parametro("@Texto", SqlDbType.NVarChar, sTextoNormalizado, false);
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, _Sessao(iSessao_ID), false);
                // Unlike Enviar_Mensagem, this tells the cases apart: a null list goes as DBNull,
                // but a list that _Lista reduces to nothing, such as [" ", ""], goes as an empty
                // string.
                object objMencoes = _Lista(lstMencoes);
                if (lstMencoes != null && objMencoes == DBNull.Value)
                {
                    objMencoes = string.Empty;
                }
                objSP.Adicionar_Parametro("@Mencoes", SqlDbType.VarChar, objMencoes, false);
                _Executar(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Asks the procedure to delete the message on behalf of the user. Nothing is returned but
        /// success or failure.
        /// </summary>
        public Exception Apagar_Mensagem(string sUsuario_ID, long lMensagem_ID, int iSessao_ID)
        {
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Mensagem_Apagar");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                objSP.Adicionar_Parametro("@chms_id", SqlDbType.BigInt, lMensagem_ID, false);
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, _Sessao(iSessao_ID), false);
                _Executar(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Saves the user's status and optional phrase.
        /// </summary>
        public Exception Alterar_Status(string sUsuario_ID, Chat_Status eStatus, string sFrase)
        {
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Status_Alterar");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                // The enum is narrowed to byte for the TinyInt parameter, so values above 255
                // would be cut down by the cast.
                objSP.Adicionar_Parametro("@Status", SqlDbType.TinyInt, (byte)eStatus, false);
                // A null or whitespace-only phrase is sent as DBNull; otherwise it is sent
                // trimmed.
                objSP.Adicionar_Parametro("@Frase", SqlDbType.NVarChar, string.IsNullOrWhiteSpace(sFrase) ? (object)DBNull.Value : sFrase.Trim(), false);
                _Executar(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Creates a group with a name and a participant list, and returns the new conversation ID
        /// from the first row.
        /// </summary>
        public Exception Criar_Grupo(string sUsuario_ID, string sNome, IEnumerable<string> lstParticipantes, int iSessao_ID, out int iConversa_ID)
        {
            iConversa_ID = 0;
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Grupo_Criar");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                // A null name is sent as an empty string, and the trimmed name is passed to the
                // procedure.
                objSP.Adicionar_Parametro("@Nome", SqlDbType.NVarChar, (sNome ?? string.Empty).Trim(), false);
                // Participants are cleaned by _Lista, so [" a", "a", "b"] is sent as "a,b", and an
                // empty list as DBNull.
                objSP.Adicionar_Parametro("@Participantes", SqlDbType.VarChar, _Lista(lstParticipantes), false);
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, _Sessao(iSessao_ID), false);
                DataTable objTabela = _Carregar(objSP);

                iConversa_ID = Convert.ToInt32(objTabela.Rows[0]["chcv_id"]);
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Returns the members of a conversation along with its name. The name is repeated on each
        /// row, not sent in a separate result.
        /// </summary>
        public Exception Listar_Participantes(string sUsuario_ID, int iConversa_ID, out string sNome_Grupo, out List<Chat_Participante> lstParticipantes)
        {
            sNome_Grupo = string.Empty;
            lstParticipantes = new List<Chat_Participante>();
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Conversa_Participantes_Listar");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                objSP.Adicionar_Parametro("@chcv_id", SqlDbType.Int, iConversa_ID, false);
                DataTable objTabela = _Carregar(objSP);

                foreach (DataRow objLinha in objTabela.Rows)
                {
                    // Overwritten on every row, so it ends up holding the last row's value. With
                    // no rows it stays an empty string.
                    sNome_Grupo = Convert.ToString(objLinha["chcv_nome"]).Trim();
                    // chpa_ultima_lida_chms_id and Bloqueado are optional columns, defaulting to 0
                    // and false. The other columns are required.
                    lstParticipantes.Add(new Chat_Participante
                    {
                        Usuario_ID = Convert.ToString(objLinha["cuse_pkey"]).Trim(),
                        Nome = Convert.ToString(objLinha["cuse_desc"]).Trim(),
                        Dono = Convert.ToBoolean(objLinha["chpa_dono"]),
                        Presenca = (Chat_Presenca)Convert.ToInt32(objLinha["Presenca"]),
                        Ultima_Lida_ID = objTabela.Columns.Contains("chpa_ultima_lida_chms_id") ? Convert.ToInt64(objLinha["chpa_ultima_lida_chms_id"]) : 0,
                        Bloqueado = objTabela.Columns.Contains("Bloqueado") && Convert.ToBoolean(objLinha["Bloqueado"])
                    });
                }
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Adds participants to an existing group. The list is cleaned the same way as in
        /// Criar_Grupo.
        /// </summary>
        public Exception Adicionar_Participantes(string sUsuario_ID, int iConversa_ID, IEnumerable<string> lstParticipantes, int iSessao_ID)
        {
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Grupo_Participantes_Adicionar");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                objSP.Adicionar_Parametro("@chcv_id", SqlDbType.Int, iConversa_ID, false);
                objSP.Adicionar_Parametro("@Participantes", SqlDbType.VarChar, _Lista(lstParticipantes), false);
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, _Sessao(iSessao_ID), false);
                _Executar(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Removes another user from a group. The procedure decides whether the calling user may do
        /// this.
        /// </summary>
        public Exception Remover_Participante(string sUsuario_ID, int iConversa_ID, string sOutro_Usuario_ID, int iSessao_ID)
        {
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Grupo_Participante_Remover");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                objSP.Adicionar_Parametro("@chcv_id", SqlDbType.Int, iConversa_ID, false);
                objSP.Adicionar_Parametro("@Outro_cuse_fkey", SqlDbType.Char, sOutro_Usuario_ID, false);
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, _Sessao(iSessao_ID), false);
                _Executar(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Removes the calling user from the group.
        /// </summary>
        public Exception Sair_Grupo(string sUsuario_ID, int iConversa_ID, int iSessao_ID)
        {
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Grupo_Sair");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                objSP.Adicionar_Parametro("@chcv_id", SqlDbType.Int, iConversa_ID, false);
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, _Sessao(iSessao_ID), false);
                _Executar(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Renames a group, applying the same null and trim rules as Criar_Grupo.
        /// </summary>
        public Exception Renomear_Grupo(string sUsuario_ID, int iConversa_ID, string sNome, int iSessao_ID)
        {
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Grupo_Renomear");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                objSP.Adicionar_Parametro("@chcv_id", SqlDbType.Int, iConversa_ID, false);
                objSP.Adicionar_Parametro("@Nome", SqlDbType.NVarChar, (sNome ?? string.Empty).Trim(), false);
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, _Sessao(iSessao_ID), false);
                _Executar(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Sets or clears the owner flag of another member, according to bDono.
        /// </summary>
        public Exception Definir_Dono(string sUsuario_ID, int iConversa_ID, string sOutro_Usuario_ID, bool bDono, int iSessao_ID)
        {
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Grupo_Dono_Definir");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                objSP.Adicionar_Parametro("@chcv_id", SqlDbType.Int, iConversa_ID, false);
                objSP.Adicionar_Parametro("@Outro_cuse_fkey", SqlDbType.Char, sOutro_Usuario_ID, false);
                objSP.Adicionar_Parametro("@Dono", SqlDbType.Bit, bDono, false);
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, _Sessao(iSessao_ID), false);
                _Executar(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Searches message text, either in one conversation or, when iConversa_ID is null, with
        /// DBNull sent in its place. iQtde is passed through as the number of results asked for.
        /// </summary>
        public Exception Procurar_Mensagens(string sUsuario_ID, int? iConversa_ID, string sTexto, int iQtde, out List<Chat_Mensagem_Encontrada> lstEncontradas)
        {
            lstEncontradas = new List<Chat_Mensagem_Encontrada>();
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Mensagens_Procurar");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                objSP.Adicionar_Parametro("@chcv_id", SqlDbType.Int, iConversa_ID.HasValue ? (object)iConversa_ID.Value : DBNull.Value, false);
                // The search text is trimmed and never null; what an empty search returns is up to
                // the procedure.
                objSP.Adicionar_Parametro("@Texto", SqlDbType.NVarChar, (sTexto ?? string.Empty).Trim(), false);
                objSP.Adicionar_Parametro("@Qtde", SqlDbType.Int, iQtde, false);
                DataTable objTabela = _Carregar(objSP);

                foreach (DataRow objLinha in objTabela.Rows)
                {
                    // Each hit also carries the conversation's type, group name and other member,
                    // so a caller can label results from different conversations.
                    lstEncontradas.Add(new Chat_Mensagem_Encontrada
                    {
                        Mensagem_ID = Convert.ToInt64(objLinha["chms_id"]),
                        Conversa_ID = Convert.ToInt32(objLinha["chms_chcv_id"]),
                        Tipo = (Chat_Tipo_Conversa)Convert.ToInt32(objLinha["chcv_tipo"]),
                        Nome_Grupo = Convert.ToString(objLinha["chcv_nome"]).Trim(),
                        Outro_Usuario_ID = Convert.ToString(objLinha["Outro_cuse_pkey"]).Trim(),
                        Outro_Usuario_Nome = Convert.ToString(objLinha["Outro_Nome"]).Trim(),
                        Remetente_ID = Convert.ToString(objLinha["chms_cuse_fkey"]).Trim(),
                        Remetente_Nome = Convert.ToString(objLinha["Remetente_Nome"]).Trim(),
                        Data = Convert.ToDateTime(objLinha["chms_data"]),
                        Texto = Convert.ToString(objLinha["chms_texto"])
                    });
                }
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Toggles the user's reaction on a message. A null emoji is sent as an empty string and is
        /// not trimmed.
        /// </summary>
        public Exception Alternar_Reacao(string sUsuario_ID, long lMensagem_ID, string sEmoji)
        {
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Reacao_Alternar");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                objSP.Adicionar_Parametro("@chms_id", SqlDbType.BigInt, lMensagem_ID, false);
                objSP.Adicionar_Parametro("@Emoji", SqlDbType.NVarChar, sEmoji ?? string.Empty, false);
                _Executar(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Updates the pinned and muted preferences. A null bool? is sent as DBNull, which lets a
        /// caller pass only one of the two.
        /// </summary>
        public Exception Definir_Preferencia(string sUsuario_ID, int iConversa_ID, bool? bFixada, bool? bSilenciada)
        {
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Chat_Conversa_Preferencia");
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
                objSP.Adicionar_Parametro("@chcv_id", SqlDbType.Int, iConversa_ID, false);
                objSP.Adicionar_Parametro("@Fixada", SqlDbType.Bit, bFixada.HasValue ? (object)bFixada.Value : DBNull.Value, false);
                objSP.Adicionar_Parametro("@Silenciada", SqlDbType.Bit, bSilenciada.HasValue ? (object)bSilenciada.Value : DBNull.Value, false);
                _Executar(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir(ex);
            }
        }

        /// <summary>
        /// Turns a set of keys into one comma-joined string for a VarChar parameter. Example: ["
        /// A", "B", "A ", "", "b"] gives "A,B,b", because blanks are dropped and duplicates are
        /// found after trimming with case-sensitive comparison.
        /// </summary>
        private static object _Lista(IEnumerable<string> lstChaves)
        {
            // A null sequence is never enumerated and goes straight to DBNull.
            if (lstChaves == null) return DBNull.Value;
            List<string> lstLimpa = new List<string>();
            foreach (string sChave in lstChaves)
            {
                // List.Contains makes this quadratic in the number of keys, which is fine for
                // short mention and member lists.
                if (!string.IsNullOrWhiteSpace(sChave) && !lstLimpa.Contains(sChave.Trim()))
                {
                    lstLimpa.Add(sChave.Trim());
                }
            }
            // A list with nothing left after cleaning also gives DBNull rather than an empty
            // string, which is why Editar_Mensagem swaps it back itself.
            return lstLimpa.Count == 0 ? (object)DBNull.Value : string.Join(",", lstLimpa);
        }

        /// <summary>
        /// Turns a session ID into a parameter value: 7 stays 7, while 0 or -1 become DBNull.
        /// </summary>
        private static object _Sessao(int iSessao_ID)
        {
            return iSessao_ID > 0 ? (object)iSessao_ID : DBNull.Value;
        }

        /// <summary>
        /// Builds a Chat_Mensagem from a row of either the list or the single-message result. The
        /// base columns are required; Mencionado, the reply, reaction and attachment columns are
        /// read only when present.
        /// </summary>
        private static Chat_Mensagem _Ler_Mensagem(DataRow objLinha)
        {
            Chat_Mensagem objMensagem = new Chat_Mensagem
            {
                ID = Convert.ToInt64(objLinha["chms_id"]),
                Remetente_ID = Convert.ToString(objLinha["chms_cuse_fkey"]).Trim(),
                Remetente_Nome = Convert.ToString(objLinha["Remetente_Nome"]).Trim(),
                Tipo = Convert.ToInt32(objLinha["chms_tipo"]),
                Texto = Convert.ToString(objLinha["chms_texto"]),
                Data = Convert.ToDateTime(objLinha["chms_data"]),
                Data_Edicao = objLinha["chms_data_edicao"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(objLinha["chms_data_edicao"]),
                Apagada = Convert.ToBoolean(objLinha["Apagada"]),
                Mencionado = objLinha.Table.Columns.Contains("Mencionado") && Convert.ToBoolean(objLinha["Mencionado"])
            };

            // As colunas extras são opcionais: continuam sendo lidas pelo nome, de forma que a procedure possa
            // devolvê-las ou não sem que isso quebre a leitura do conjunto.
            DataColumnCollection lstColunas = objLinha.Table.Columns;
            // The reply block starts only when the reply ID column is present and non-null.
            // Resposta_Nome, Resposta_Previa and Resposta_Apagada are then read without a Contains
            // check, so they must come with it.
            if (lstColunas.Contains("chms_resposta_chms_id") && objLinha["chms_resposta_chms_id"] != DBNull.Value)
            {
                objMensagem.Resposta_ID = Convert.ToInt64(objLinha["chms_resposta_chms_id"]);
                objMensagem.Resposta_Nome = Convert.ToString(objLinha["Resposta_Nome"]).Trim();
                objMensagem.Resposta_Previa = Convert.ToString(objLinha["Resposta_Previa"]);
                objMensagem.Resposta_Apagada = Convert.ToBoolean(objLinha["Resposta_Apagada"]);
            }
            // Reacoes is copied as the raw string, with no parsing here.
            if (lstColunas.Contains("Reacoes"))
            {
                objMensagem.Reacoes = Convert.ToString(objLinha["Reacoes"]);
            }
            if (lstColunas.Contains("Reacoes_Minhas"))
            {
                // The user's own reactions come as one '|'-separated string with empty parts
                // removed: "x||y|" adds "x" and "y", and an empty value adds nothing.
                foreach (string sEmoji in Convert.ToString(objLinha["Reacoes_Minhas"]).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    objMensagem.Reacoes_Minhas.Add(sEmoji);
                }
            }
            // An attachment exists only when Anexo_ID is present and non-null. Its name, size and
            // image columns are then required, while width, height and thumbnail may be DBNull.
            if (lstColunas.Contains("Anexo_ID") && objLinha["Anexo_ID"] != DBNull.Value)
            {
                // The thumbnail is cast straight to byte[], so the column must come back as
                // binary.
                objMensagem.Anexo = new Chat_Anexo
                {
                    ID = Convert.ToInt32(objLinha["Anexo_ID"]),
                    Nome = Convert.ToString(objLinha["Anexo_Nome"]),
                    Tamanho = Convert.ToInt64(objLinha["Anexo_Tamanho"]),
                    Imagem = Convert.ToBoolean(objLinha["Anexo_Imagem"]),
                    Largura = objLinha["Anexo_Largura"] == DBNull.Value ? (int?)null : Convert.ToInt32(objLinha["Anexo_Largura"]),
                    Altura = objLinha["Anexo_Altura"] == DBNull.Value ? (int?)null : Convert.ToInt32(objLinha["Anexo_Altura"]),
                    Miniatura = objLinha["Anexo_Miniatura"] == DBNull.Value ? null : (byte[])objLinha["Anexo_Miniatura"]
                };
            }
            // The preview of the replied-to attachment is set only when its name is non-null. The
            // image flag reads false when it is DBNull.
            if (lstColunas.Contains("Resposta_Anexo_Nome") && objLinha["Resposta_Anexo_Nome"] != DBNull.Value)
            {
                objMensagem.Resposta_Anexo_Nome = Convert.ToString(objLinha["Resposta_Anexo_Nome"]);
                objMensagem.Resposta_Anexo_Imagem = objLinha["Resposta_Anexo_Imagem"] != DBNull.Value && Convert.ToBoolean(objLinha["Resposta_Anexo_Imagem"]);
            }
            return objMensagem;
        }

        /// <summary>
        /// For procedures that return a single result set: only the first table is used, and any
        /// further tables are ignored.
        /// </summary>
        private DataTable _Carregar(CALTARIX.Stored_Procedure objSP)
        {
            return _Carregar_Todos(objSP).Tables[0];
        }

        /// <summary>
        /// Opens a connection for this one call, runs the procedure, and returns every result
        /// table. Exceptions are not caught here, so they reach the caller's catch and _Traduzir.
        /// </summary>
        private DataSet _Carregar_Todos(CALTARIX.Stored_Procedure objSP)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(myString_Conexao);
                objConexao.CommandTimeout = cntCommandTimeout;
                // The result is read from the procedure object, through Retorno_DataSet, after the
                // connection has loaded it.
                objConexao.Carregar_Stored_Procedure(objSP);
                return objSP.Retorno_DataSet;
            }
            finally
            {
                // Runs on success and on failure. If construction threw, objConexao is still null
                // and nothing is closed; Fechar is called only while the state is Open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Same connection handling as _Carregar_Todos, but for procedures whose result is not
        /// needed.
        /// </summary>
        private void _Executar(CALTARIX.Stored_Procedure objSP)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(myString_Conexao);
                objConexao.CommandTimeout = cntCommandTimeout;
                objConexao.Executar_Stored_Procedure(objSP);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        // O SqlError 50000 é a convenção do projeto para mensagens de negócio: vira uma mensagem informativa,
        // e não um erro técnico.
        private static Exception _Traduzir(Exception ex)
        {
            // Checks the exception itself and then its direct InnerException only, so a
            // SqlException nested deeper is not recognised.
            SqlException objSql = ex as SqlException ?? (ex == null ? null : ex.InnerException as SqlException);
            // For error 50000 only the message text is kept, placed in
            // MensagemInformativa_Exception; the SQL details and stack are dropped.
            if (objSql != null && objSql.Number == cntErro_Regra)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(objSql.Message);
            }
            // Any other exception, including a SqlException with a different number, is returned
            // as the same object.
            return ex;
        }
    }
}
