/*
 * Declares the contract between the chat screens and the service behind them, with
 * Chat_Transporte_Banco as one implementation. Results come back through out parameters. Every
 * call that changes data also takes an iSessao_ID next to the user id.
 */
using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Chat {
  /// <summary>
  /// What the chat screens ask of the chat service (Chat_Contexto.Transporte); Chat_Transporte_Banco
  /// does it through the company's database. Every call returns its error instead of throwing.
  /// </summary>
  public interface IChat_Transporte {
    Exception Pegar_Parametros(out Chat_Parametros objParametros);
    /// <summary>
    /// Gives back lUltimo_Evento_ID, which has the same type as the value Sinal takes, along with
    /// the user's status, status phrase and blocked flag.
    /// </summary>
    Exception Iniciar(string sUsuario_ID, out long lUltimo_Evento_ID, out Chat_Status eStatus, out string sFrase, out bool bBloqueado);
    /// <summary>
    /// Takes the last event id the caller holds and the presence and away flags. Returns the new
    /// events as a list and the blocked flag again.
    /// </summary>
    Exception Sinal(string sUsuario_ID, long lUltimo_Evento_ID, bool bPresenca, bool bAusente, out List<Chat_Evento> lstEventos, out bool bBloqueado);
    Exception Listar_Conversas(string sUsuario_ID, out List<Chat_Conversa_Resumo> lstConversas);
    Exception Listar_Contatos(string sUsuario_ID, out List<Chat_Contato> lstContatos);
    Exception Abrir_Conversa_Direta(string sUsuario_ID, string sOutro_Usuario_ID, int iSessao_ID, out int iConversa_ID);
    Exception Enviar_Mensagem(string sUsuario_ID, int iConversa_ID, string sTexto, IEnumerable<string> lstMencoes, long? lResposta_ID, int iSessao_ID, Chat_Anexo_Envio objAnexo, out Chat_Mensagem_Enviada objEnviada);
    /// <summary>
    /// lAntes_ID and lDepois_ID are both nullable, so a call can give either bound, both or
    /// neither, with iQtde as the count asked for.
    /// </summary>
    Exception Listar_Mensagens(string sUsuario_ID, int iConversa_ID, long? lAntes_ID, long? lDepois_ID, int iQtde, out List<Chat_Mensagem> lstMensagens);
    Exception Marcar_Lida(string sUsuario_ID, int iConversa_ID, long lMensagem_ID);
    Exception Pegar_Mensagem(string sUsuario_ID, long lMensagem_ID, out Chat_Mensagem objMensagem);
    Exception Editar_Mensagem(string sUsuario_ID, long lMensagem_ID, string sTexto, IEnumerable<string> lstMencoes, int iSessao_ID);
    Exception Apagar_Mensagem(string sUsuario_ID, long lMensagem_ID, int iSessao_ID);
    Exception Alterar_Status(string sUsuario_ID, Chat_Status eStatus, string sFrase);
    Exception Criar_Grupo(string sUsuario_ID, string sNome, IEnumerable<string> lstParticipantes, int iSessao_ID, out int iConversa_ID);
    Exception Listar_Participantes(string sUsuario_ID, int iConversa_ID, out string sNome_Grupo, out List<Chat_Participante> lstParticipantes);
    Exception Adicionar_Participantes(string sUsuario_ID, int iConversa_ID, IEnumerable<string> lstParticipantes, int iSessao_ID);
    Exception Remover_Participante(string sUsuario_ID, int iConversa_ID, string sOutro_Usuario_ID, int iSessao_ID);
    Exception Sair_Grupo(string sUsuario_ID, int iConversa_ID, int iSessao_ID);
    Exception Renomear_Grupo(string sUsuario_ID, int iConversa_ID, string sNome, int iSessao_ID);
    Exception Definir_Dono(string sUsuario_ID, int iConversa_ID, string sOutro_Usuario_ID, bool bDono, int iSessao_ID);
    /// <summary>
    /// iConversa_ID is nullable, so a search need not be tied to a single conversation.
    /// </summary>
    Exception Procurar_Mensagens(string sUsuario_ID, int? iConversa_ID, string sTexto, int iQtde, out List<Chat_Mensagem_Encontrada> lstEncontradas);
    Exception Alternar_Reacao(string sUsuario_ID, long lMensagem_ID, string sEmoji);
    /// <summary>
    /// bFixada and bSilenciada are nullable, so one call can set either preference and leave the
    /// other as it is.
    /// </summary>
    Exception Definir_Preferencia(string sUsuario_ID, int iConversa_ID, bool? bFixada, bool? bSilenciada);
  }
}
