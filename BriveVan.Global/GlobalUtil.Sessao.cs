using System.Collections.Generic;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Global
{
    public static partial class GlobalUtil
    {
        /// <summary>
        /// The session of the logged user: every record the programs save carries it.
        /// </summary>
        public static class Sessao
        {
            public static clsSessao Sessao_Atual { get; set; }

            /// <summary>
            /// Opens the session of Usuario_Logado on the logon's database, for this program
            /// (Titulo_Sistema) and build (Compilacao), from the station sNome_Estacao. With
            /// bSalvar false the session is kept in memory only, as the connectors use it.
            /// objToken is the token the logon came through, or null; the session record keeps
            /// no token.
            /// </summary>
            public static void Criar_Sessao(clsCALTARIX_Token objToken, bool bSalvar, string sNome_Estacao)
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                try
                {
                    Criar_Sessao(objConexao, objToken, bSalvar, sNome_Estacao);
                }
                finally
                {
                    objConexao.Fechar();
                }
            }

            public static void Criar_Sessao(CALTARIX.ConexaoSqlClient objConexao, clsCALTARIX_Token objToken, bool bSalvar, string sNome_Estacao)
            {
                clsSessao objSessao = new clsSessao(Logon.Usuario_Logado, objConexao)
                {
                    Nome_Estacao = sNome_Estacao,
                    Modulo = Titulo_Sistema,
                    Build = Compilacao
                };

                if (bSalvar) objSessao.Inserir();

                Sessao_Atual = objSessao;
            }

            /// <summary>
            /// Marks the session as still alive; the programs call it on a timer.
            /// </summary>
            public static void Atualizar_Sessao()
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                try
                {
                    new clsSessao(Logon.Usuario_Logado, objConexao) { ID = Sessao_Atual.ID }.Atualizar_Sessao();
                }
                finally
                {
                    objConexao.Fechar();
                }
            }

            /// <summary>
            /// Ends the current session on the logon's database; a session never saved (no ID)
            /// is only dropped.
            /// </summary>
            public static void Encerrar_Sessao()
            {
                if (Sessao_Atual != null && !string.IsNullOrWhiteSpace(Sessao_Atual.ID))
                {
                    CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                    try
                    {
                        Encerrar_Sessao(objConexao);
                        return;
                    }
                    finally
                    {
                        objConexao.Fechar();
                    }
                }
                Sessao_Atual = null;
            }

            public static void Encerrar_Sessao(CALTARIX.ConexaoSqlClient objConexao)
            {
                if (Sessao_Atual != null && !string.IsNullOrWhiteSpace(Sessao_Atual.ID))
                {
                    new clsSessao(Sessao_Atual.Usuario, objConexao) { ID = Sessao_Atual.ID }.Encerrar_Sessao();
                }
                Sessao_Atual = null;
            }
        }

        public static class Seguranca
        {
            /// <summary>
            /// Records an audit event of the current session on objConexao, which must hold an
            /// open transaction, so that the event commits or rolls back with the caller's work.
            /// </summary>
            public static void Registrar_Evento(CALTARIX.ConexaoSqlClient objConexao, eEventos Evento, string sFonte, string sDocumento = "", string sInfo_Chave = "", string sObservacoes = "", List<clsRestricoes_Item> Restricoes_Item = null, params KeyValuePair<string, string>[] Observacoes_XML)
            {
                clsCALTARIX_Evento_Params_Full objParams = new clsCALTARIX_Evento_Params_Full()
                {
                    Fonte = sFonte,
                    Documento = sDocumento,
                    Info_Chave = sInfo_Chave,
                    Info_Observacoes = sObservacoes
                };

                if (Observacoes_XML != null)
                {
                    foreach (KeyValuePair<string, string> objItem in Observacoes_XML)
                        objParams.Info_Observacoes_XML[objItem.Key] = objItem.Value;
                }

                clsCALTARIX_Evento.Registrar_Evento(Sessao.Sessao_Atual, objConexao, Evento, objParams, Restricoes_Item);
            }

            /// <summary>
            /// Records an audit event of the current session with the parameters the caller built.
            /// </summary>
            public static void Registrar_Evento(CALTARIX.ConexaoSqlClient objConexao, eEventos Evento, clsCALTARIX_Evento_Params_Full objParams, List<clsRestricoes_Item> Restricoes_Item = null)
            {
                clsCALTARIX_Evento.Registrar_Evento(Sessao.Sessao_Atual, objConexao, Evento, objParams, Restricoes_Item);
            }
        }
    }
}
