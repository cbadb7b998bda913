using System;
using System.Collections.Generic;
using System.Linq;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos.IA;

namespace BriveVan.Negocios.IA
{
    /// <summary>
    /// Uma credencial que o usuario pode usar, direto ou por um grupo. "Direto" sai da resposta da SP; a chave nao vem junto.
    /// </summary>
    public class Credencial_Disponivel
    {
        /// <summary>
        /// int.MinValue marks a credential that has not been filled in. Rows from the stored
        /// procedure always replace it.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string Nome { get; set; } = string.Empty;
        public string Provedor { get; set; } = string.Empty;
        public string Modelo { get; set; } = string.Empty;
        public bool Direto { get; set; } = false;
        public string Via { get; set; } = string.Empty;
    }

    /// <summary>
    /// Ponto unico por onde IA chega ao usuario. Escolhe a credencial que o usuario pode usar, le a chave, pergunta, grava o que aconteceu e devolve o texto.
    /// </summary>
    public static class Nucleo_IA
    {
        /// <summary>
        /// Usa a credencial escolhida. Modelo vazio ou nulo usa o modelo da propria credencial.
        /// </summary>
        ///
        /// <param name="objCredencial">Credencial, com a chave ja decifrada. Nula lanca excecao.</param>
        /// <param name="sModelo">Modelo da chamada; vazio ou nulo usa o modelo da credencial.</param>
        /// <param name="sInstrucao">Preparacao para o modelo. Pode ser vazia.</param>
        /// <param name="sTexto">Pergunta.</param>
        /// <param name="sOrigem">Quem esta pedindo, para o uso ficar rastreado. Vazia vira "Não informada".</param>
        /// <param name="iMax_Tokens">Maximo de tokens da resposta. Zero deixa o padrao do provedor.</param>
        /// <param name="sEsforco">Esforco de raciocinio: "low", "medium" ou "high". Vazio deixa o padrao do provedor.</param>
        ///
        /// <returns>Resposta_IA. Falha de credencial, rede ou provedor volta em Erro, nunca excecao.</returns>
        /// <exception cref="ArgumentNullException">objCredencial nula.</exception>
        public static Resposta_IA Perguntar(clsIA_Credencial objCredencial, string sModelo, string sInstrucao, string sTexto, string sOrigem, int iMax_Tokens, string sEsforco = "")
        {
            if (objCredencial == null) throw new ArgumentNullException(nameof(objCredencial));

            string sModelo_Usado = !sModelo.IsNullOrWhiteSpace() ? sModelo.Trim() : objCredencial.Modelo;
            // Without a stored key an empty string is sent. Conector_IA then fails with "Informe a
            // chave de API" before anything is sent, and no usage is logged.
            string sChave_Usada = objCredencial.Chave_Definida ? objCredencial.Chave : string.Empty;

            Resposta_IA objRespota = Conector_IA.Perguntar(objCredencial.Provedor, sChave_Usada, sModelo_Usado, sInstrucao, sTexto, iMax_Tokens, sEsforco);

            // Calls that never reached the provider are not logged. Every call that was sent is
            // logged, whether it succeeded or not.
            if (!objRespota.Enviada) return objRespota;

            Exception? objErro_Registro = Registrar_Uso(objCredencial, objRespota, sOrigem);

            if (objErro_Registro != null)
            {
                string sAviso_Registro = "A resposta chegou, mas o registro de uso não foi gravado: " + objErro_Registro.Message;
                // A logging failure is added to any existing warning, such as the truncation
                // notice, instead of replacing it, and it never cancels the response.
                objRespota.Aviso = objRespota.Aviso.Length > 0 ? objRespota.Aviso + Environment.NewLine + sAviso_Registro : sAviso_Registro;
            }

            return objRespota;
        }

        /// <summary>
        /// Listar todas as credenciais que este usuário pode utilizar.
        /// </summary>
        ///
        /// <param name="objConexao">Conexao opcional aberta pelo chamador.</param>
        ///
        /// <returns>Credenciais utilizáveis; lista vazia quando o usuario nao tem nenhuma.</returns>
        public static List<Credencial_Disponivel> Credenciais_Disponiveis(ConexaoSqlClient objConexao = null)
        {
            return Credenciais_Disponiveis(out List<string> _, objConexao);
        }

        /// <summary>
        /// Lista todas as credenciais que este usuário pode utilizar e as que ele tem liberadas, mas que não pode utilizar.
        /// </summary>
        ///
        /// <param name="lstBloqueadas">Saída: nome e motivo das liberadas inutilizáveis (chave ausente, credencial inativa). Vazio quando todas as liberadas estão utilizáveis.</param>
        /// <param name="objConexao">Conexao opcional aberta pelo chamador.</param>
        ///
        /// <returns>Credenciais utilizáveis; lista vazia quando o usuario nao tem nenhuma.</returns>
        public static List<Credencial_Disponivel> Credenciais_Disponiveis(out List<string> lstBloqueadas, ConexaoSqlClient objConexao = null)
        {
            lstBloqueadas = new List<string>();
            bool blnConexao_Propria = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    blnConexao_Propria = true;
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_IA_Credenciais_Do_Usuario");
                // The user is identified by the session, not by a user ID from the caller. The
                // stored procedure decides, from the session, what is granted and how.
                objSP.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, Convert.ToInt32(GlobalUtil.Sessao.Sessao_Atual.ID));

                objConexao.Carregar_Stored_Procedure(objSP);

                List<Credencial_Disponivel> lstCredenciais = new List<Credencial_Disponivel>();

                // The first table holds the credentials that can be used, in the order set by the
                // stored procedure. Perguntar takes the first row of this table.
                foreach (System.Data.DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    lstCredenciais.Add(new Credencial_Disponivel()
                    {
                        ID = Convert.ToInt32(objLinha["iacrd_id"]),
                        Nome = objLinha["iacrd_nome"]!.ToString()!,
                        Provedor = objLinha["iacrd_provedor"]!.ToString()!,
                        Modelo = objLinha["iacrd_modelo"]!.ToString()!,
                        Direto = Convert.ToBoolean(objLinha["direto"]),
                        Via = objLinha["via"]!.ToString()!
                    });
                }

                // The second table, listing granted but unusable credentials, is optional. Without
                // it lstBloqueadas stays empty.
                if (objSP.Retorno_DataSet.Tables.Count > 1)
                {
                    foreach (System.Data.DataRow objLinha in objSP.Retorno_DataSet.Tables[1].Rows) lstBloqueadas.Add(string.Format("{0} ({1})", objLinha["iacrd_nome"], objLinha["motivo"]));
                }

                objSP.Retorno_DataSet.Dispose();

                return lstCredenciais;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open && blnConexao_Propria) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Usa a primeira credencial disponivel ao usuario corrente. Modelo fica com o da propria credencial.
        /// </summary>
        ///
        /// <param name="sInstrucao">Preparacao para o modelo. Pode ser vazia.</param>
        /// <param name="sTexto">Pergunta.</param>
        /// <param name="sOrigem">Quem esta pedindo, para o uso ficar rastreado.</param>
        /// <param name="iMax_Tokens">Maximo de tokens da resposta. Zero deixa o padrao do provedor.</param>
        /// <param name="sEsforco">Esforco de raciocinio: "low", "medium" ou "high". Vazio deixa o padrao do provedor.</param>
        ///
        /// <returns>Resposta_IA, com Credencial_Nome preenchido.</returns>
        public static Resposta_IA Perguntar(string sInstrucao, string sTexto, string sOrigem, int iMax_Tokens, string sEsforco = "")
        {
            List<string> lstBloqueadas;
            List<Credencial_Disponivel> lstCredenciais = Credenciais_Disponiveis(out lstBloqueadas);

            if (lstCredenciais.Count == 0)
            {
                if (lstBloqueadas.Count > 0)
                {
                    return new Resposta_IA()
                    {
                        Erro = "A credencial de IA liberada para você não pode ser usada: " + string.Join(", ", lstBloqueadas) + ". Para resolver, peça ao administrador para ativar a credencial ou gravar a chave dela na Central de IA, no Painel de Controle."
                    };
                }
                    
                return new Resposta_IA()
                {
                    Erro = "Nenhuma credencial de IA está liberada para você. Para resolver, peça ao administrador para liberar uma credencial ao seu usuário ou a um grupo seu na Central de IA, no Painel de Controle."
                };
            }

            // The first row wins. The order set by the stored procedure decides which credential
            // is used.
            Credencial_Disponivel objEscolhida = lstCredenciais[0];

            // So o ID veio na lista: a credencial e carregada de novo para ler a chave.
            clsIA_Credencial? objCredencial = null;
            ConexaoSqlClient? objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                objCredencial = new clsIA_Credencial(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objCredencial.ID = objEscolhida.ID;

                // The credential may have been deleted between the listing and this load.
                if (!objCredencial.Carregar()) return new Resposta_IA() { Erro = "A credencial de IA liberada para você não existe mais. Tente de novo." };
            }
            finally
            {
                // This connection is closed before the call to the provider, so no database
                // connection stays open during the network wait.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }

            // An empty model makes Nucleo_IA.Perguntar use the model stored with the credential.
            Resposta_IA objResposta = Perguntar(objCredencial, string.Empty, sInstrucao, sTexto, sOrigem, iMax_Tokens, sEsforco);
            objResposta.Credencial_Nome = objEscolhida.Nome;
            objResposta.Credencial_Via = objEscolhida.Via;

            return objResposta;
        }

        /// <summary>
        /// Grava o uso: credencial, provedor, modelo, origem, duracao, tokens e erro. Nunca o texto da conversa. Falhar aqui nao apaga a resposta que ja chegou.
        /// </summary>
        ///
        /// <param name="objCredencial">Credencial usada.</param>
        /// <param name="objResposta">Resposta devolvida.</param>
        /// <param name="sOrigem">Quem pediu.</param>
        ///
        /// <returns>Nulo quando gravou; a excecao quando nao gravou.</returns>
        private static Exception? Registrar_Uso(clsIA_Credencial objCredencial, Resposta_IA objResposta, string sOrigem)
        {
            ConexaoSqlClient? objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                clsIA_Uso objUso = new clsIA_Uso(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objUso.Credencial_ID = objCredencial.ID;
                objUso.Provedor = objCredencial.Provedor;
                objUso.Modelo = objResposta.Modelo;
                // Blank origins are stored under a fixed label, so every row has an origin.
                objUso.Origem = !sOrigem.IsNullOrWhiteSpace() ? sOrigem.Trim() : "Não informada";
                objUso.Duracao_Ms = objResposta.Duracao_Ms;
                objUso.Sucesso = objResposta.Sucesso;
                objUso.Tokens_Entrada = objResposta.Tokens_Entrada;
                objUso.Tokens_Saida = objResposta.Tokens_Saida;
                objUso.Erro = objResposta.Erro;
                objUso.Inserir();

                return null;
            }
            catch (Exception ex)
            {
                // The exception is returned rather than thrown, so a failure in logging cannot
                // hide a response that has already arrived.
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }
    }

    /// <summary>
    /// O que voltou de uma pergunta. Sucesso controla o que o chamador usa; Erro carrega o motivo para exibir.
    /// </summary>
    public class Resposta_IA
    {
        /// <summary>
        /// True only when Ask succeeded and the text was read. A response cut off by the limit is
        /// still true.
        /// </summary>
        public bool Sucesso { get; set; } = false;
        /// <summary>
        /// Houve envio ao provedor. Falso quando os dados de chamada estavam incompletos e nada saiu. A gravacao de uso so acontece quando isto e verdadeiro.
        /// </summary>
        public bool Enviada { get; set; } = false;
        /// <summary>
        /// Empty unless Sucesso is true.
        /// </summary>
        public string Texto { get; set; } = string.Empty;
        /// <summary>
        /// Empty means no error. Conector_IA checks Length, so this must never be null.
        /// </summary>
        public string Erro { get; set; } = string.Empty;
        public string Modelo { get; set; } = string.Empty;
        public string Credencial_Nome { get; set; } = string.Empty;
        public string Credencial_Via { get; set; } = string.Empty;
        /// <summary>
        /// Zero when nothing was sent.
        /// </summary>
        public int Duracao_Ms { get; set; } = 0;
        /// <summary>
        /// Valor fora dos tokens da resposta quando o provedor nao informou.
        /// </summary>
        public int Tokens_Entrada { get; set; } = int.MinValue;
        public int Tokens_Saida { get; set; } = int.MinValue;
        /// <summary>
        /// Aviso que nao invalida a resposta, como ela ter sido cortada pelo limite de tokens. Nunca a mistura com o texto.
        /// </summary>
        public string Aviso { get; set; } = string.Empty;
    }

}
