using System;
using System.Collections.Generic;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos.IA;
using Microsoft.Data.SqlClient;

namespace BriveVan.Negocios.IA
{

    /// <summary>
    /// Regras de negócio das credenciais de IA e da Central de IA. A chave da API é guardada cifrada pelo objeto.
    /// </summary>
    public static class Central_IA
    {
        /// <summary>
        /// Codigo com que a SP recusa a credencial. SQL Server numera as mensagens de regra a partir de 50000, e a SP recusa com 50000 + 2220.
        /// </summary>
        private const int cntErro_Regra_SP = 52220;

        /// <summary>
        /// Reconhece a recusa da SP pelo codigo do erro SQL e converte em mensagem de aviso. Outra excecao volta nula e segue como erro comum.
        /// </summary>
        ///
        /// <param name="ex">Excecao a ser classificada.</param>
        ///
        /// <returns>CALTARIX.Exceptions.MensagemInformativa_Exception se a SP recusou.</returns>
        private static Exception Recusa_Da_SP(Exception ex)
        {
            // Only the outermost exception or its direct inner exception is checked. A
            // SqlException nested deeper falls through as null, and the caller then rethrows it.
            if (ex is SqlException objErro_SQL && objErro_SQL.Number == cntErro_Regra_SP) return new MensagemInformativa_Exception(objErro_SQL.Message);

            return null;
        }

        /// <summary>
        /// Salva a credencial e substitui os acessos liberados pelos pedidos. Se a SP recusar, volta o aviso dela.
        /// </summary>
        ///
        /// <param name="objCredencial">Credencial a salvar. Nula lanca excecao.</param>
        /// <param name="lstAcessos">Acessos desejados. Nula e tratada como lista vazia.</param>
        /// <param name="objConexao">Conexao em que a transacao e iniciada. Nula lanca excecao.</param>
        ///
        /// <returns>CALTARIX.Exceptions.MensagemInformativa_Exception com o aviso; nulo se tudo ocorrer bem.</returns>
        /// <exception cref="ArgumentNullException">objCredencial ou objConexao nulos.</exception>
        public static Exception Salvar_Credencial(clsIA_Credencial objCredencial, List<clsIA_Credencial_Acesso> lstAcessos, ConexaoSqlClient objConexao)
        {
            if (objCredencial == null) throw new ArgumentNullException(nameof(objCredencial));
            if (objConexao == null) throw new ArgumentNullException(nameof(objConexao));

            if (objCredencial.Nome.IsNullOrWhiteSpace()) return new MensagemInformativa_Exception("Informe o nome da credencial.");
            if (objCredencial.Provedor.IsNullOrWhiteSpace()) return new MensagemInformativa_Exception("Informe o provedor da credencial.");

            // A null list means every stored access is excluded, because nothing in the list
            // matches a stored target.
            if (lstAcessos == null) lstAcessos = new List<clsIA_Credencial_Acesso>();

            // Stays null on commit. In the catch it becomes the warning from the stored procedure;
            // any other exception is rethrown and never reaches the return.
            Exception? objRetorno;
            bool blnTransacao_Aberta = false;

            try
            {
                objConexao.Transacao_Begin();
                // Set right after Begin so the catch rolls back only a transaction that really
                // started. If Begin itself throws, no rollback is tried.
                blnTransacao_Aberta = true;

                // The credential is saved first so that objCredencial.ID is set before new
                // accesses take it at line 82.
                objCredencial.Salvar();

                // Read once, before any change. The two loops below compare against this snapshot,
                // not against the rows as they are after the deletes.
                List<clsIA_Credencial_Acesso> lstGravados = objCredencial.Listar_Acessos();

                // Removes stored accesses whose target (group or user, by Mesmo_Alvo) is missing
                // from the request. The result is that the stored set becomes exactly the
                // requested set.
                foreach (clsIA_Credencial_Acesso objGravado in lstGravados)
                    if (!lstAcessos.Any(a => a.Mesmo_Alvo(objGravado))) objGravado.Excluir();

                foreach (clsIA_Credencial_Acesso objPedido in lstAcessos)
                {
                    // A target that is already stored is skipped. This keeps it from being
                    // inserted twice. Duplicates inside lstAcessos itself are not filtered, so
                    // each one is inserted.
                    if (lstGravados.Any(g => g.Mesmo_Alvo(objPedido))) continue;

                    clsIA_Credencial_Acesso objNovo = new clsIA_Credencial_Acesso(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objNovo.Credencial_ID = objCredencial.ID;
                    objNovo.Grupo_ID = objPedido.Grupo_ID;
                    objNovo.Usuario_ID = objPedido.Usuario_ID;
                    objNovo.Inserir();
                }

                objConexao.Transacao_Commit();
                // Cleared after commit so that an exception after this point does not try to roll
                // back a transaction that is already committed.
                blnTransacao_Aberta = false;
                objRetorno = null;
            }
            catch (Exception ex)
            {
                // Rollback is attempted only while the connection is still open. If the failure
                // closed it, there is nothing left to roll back on it.
                if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open && blnTransacao_Aberta) objConexao.Transacao_Rollback();

                Exception? objRecusa = Recusa_Da_SP(ex) ?? Recusa_Da_SP(ex.InnerException);

                if (objRecusa == null) throw;

                objRetorno = objRecusa;
            }

            return objRetorno;
        }

        /// <summary>
        /// Exclui a credencial. Se a SP recusar por ainda estar em uso, volta o aviso dela.
        /// </summary>
        ///
        /// <param name="iCredencial_ID">ID da credencial.</param>
        /// <param name="objConexao">Conexao opcional aberta pelo chamador.</param>
        ///
        /// <returns>CALTARIX.Exceptions.MensagemInformativa_Exception com o aviso da SP; nulo se tudo ocorrer bem.</returns>
        public static Exception? Excluir_Credencial(int iCredencial_ID, ConexaoSqlClient? objConexao = null)
        {
            // Only a connection opened here is closed in finally. A connection from the caller is
            // left as the caller had it.
            bool blnConexao_Propria = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    blnConexao_Propria = true;
                }

                clsIA_Credencial objCredencial = new clsIA_Credencial(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objCredencial.ID = iCredencial_ID;
                objCredencial.Excluir();

                return null;
            }
            catch (Exception ex)
            {
                Exception? objRecusa = Recusa_Da_SP(ex) ?? Recusa_Da_SP(ex.InnerException);

                // A refusal from the stored procedure is returned as a warning. Any other failure
                // propagates, after finally has closed a connection owned by this method.
                if (objRecusa != null) return objRecusa;

                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open && blnConexao_Propria) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Lista os modelos que uma chave permite usar. Volta um aviso se a chave nao servir ou o provedor nao responder.
        /// </summary>
        ///
        /// <param name="sProvedor">Codigo do provedor.</param>
        /// <param name="sChave">Chave da API, ainda nao guardada.</param>
        /// <param name="lstModelos">Modelos encontrados; nulo quando houve aviso.</param>
        ///
        /// <returns>CALTARIX.Exceptions.MensagemInformativa_Exception com o motivo da falha; nulo se tudo ocorrer bem.</returns>
        public static Exception Testar_Credencial(string sProvedor, string sChave, out List<string>? lstModelos)
        {
            lstModelos = Conector_IA.Listar_Modelos(sProvedor, sChave, out string sErro);
            // On failure sErro comes from Montar_Erro, with the key already masked. On success the
            // list may be empty, which is still treated as success.
            if (lstModelos == null) return new MensagemInformativa_Exception("O provedor não aceitou a chave ou não respondeu. Detalhe:" + Environment.NewLine + sErro);

            return null;
        }
    }

}
