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
    /// Regras da central de inteligência (credenciais e acessos).
    /// </summary>
    public static class Central_IA
    {
        /// <summary>Número do erro de regra levantado pelas stored procedures.</summary>
        private const int cntErro_Regra_SP = 52220;

        /// <summary>
        /// Quando a exceção nasceu de uma regra da própria stored procedure, devolve
        /// um aviso com a mensagem dela; caso contrário, devolve nulo.
        /// </summary>
        private static Exception Recusa_Da_SP(Exception ex)
        {
            // The "as" cast gives null both for another exception type and for a null argument, so
            // callers may pass an InnerException that is absent.
            SqlException objSql = ex as SqlException;
            if (objSql != null && objSql.Number == cntErro_Regra_SP)
                return new MensagemInformativa_Exception(objSql.Message);
            return null;
        }

        /// <summary>
        /// Grava a credencial e o conjunto completo de acessos dela em uma única
        /// operação. Os acessos que a tela enviou viram o conjunto final: o que já
        /// existia no banco e não está na lista é excluído; o que está na lista e
        /// ainda não existia é incluído. O que já existe e continuou na lista
        /// permanece como está, sem gravar de novo.
        ///
        /// Devolve o motivo da recusa, sem registrar nada, quando a credencial ou
        /// algum acesso não passa na regra. Devolve nulo quando gravou.
        /// </summary>
        public static Exception Salvar_Credencial(clsIA_Credencial objCredencial,
                                                 List<clsIA_Credencial_Acesso> lstAcessos,
                                                 ConexaoSqlClient objConexao)
        {
            if (objCredencial == null) throw new ArgumentNullException("objCredencial");
            if (objConexao == null) throw new ArgumentNullException("objConexao");

            // Checked before the transaction opens, so a refusal here leaves the database
            // untouched.
            if (objCredencial.Nome.IsNullOrWhiteSpace())
                return new MensagemInformativa_Exception("Informe o nome da credencial.");

            if (objCredencial.Provedor.IsNullOrWhiteSpace())
                return new MensagemInformativa_Exception("Informe o provedor da credencial.");

            // A null list counts as empty, which removes every stored access of the credential.
            if (lstAcessos == null)
                lstAcessos = new List<clsIA_Credencial_Acesso>();

            bool blnTransacao_Iniciada = false;

            try
            {
                objConexao.Transacao_Begin();
                // Set only after Begin succeeds, so the catch never rolls back a transaction that
                // was never opened.
                blnTransacao_Iniciada = true;

                objCredencial.Salvar();

                // Read after Salvar so the new accesses use the ID the save left on the object.
                int iCredencial_ID = objCredencial.ID;

                // Listed once, before any delete or insert. Both loops compare against the
                // accesses stored when the call began.
                List<clsIA_Credencial_Acesso> lstGravados = objCredencial.Listar_Acessos();

                foreach (clsIA_Credencial_Acesso objGravado in lstGravados)
                {
                    bool blnCabe_Na_Lista = lstAcessos.Any(a => a.Mesmo_Alvo(objGravado));

                    if (!blnCabe_Na_Lista)
                        objGravado.Excluir();
                }

                foreach (clsIA_Credencial_Acesso objPedido in lstAcessos)
                {
                    bool blnJa_Existe = lstGravados.Any(g => g.Mesmo_Alvo(objPedido));

                    if (blnJa_Existe)
                        continue;

                    // A fresh object carries only the group and user targets. Credential_ID is
                    // always forced to this credential, whatever the request held.
                    clsIA_Credencial_Acesso objAcesso =
                        new clsIA_Credencial_Acesso(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);

                    objAcesso.Credencial_ID = iCredencial_ID;
                    objAcesso.Grupo_ID = objPedido.Grupo_ID;
                    objAcesso.Usuario_ID = objPedido.Usuario_ID;

                    objAcesso.Inserir();
                }

                // Cleared after commit so the catch cannot roll back work that is already
                // committed.
                objConexao.Transacao_Commit(false);
                blnTransacao_Iniciada = false;

                return null;
            }
            catch (Exception ex)
            {
                if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open && blnTransacao_Iniciada)
                    objConexao.Transacao_Rollback();

                // A stored procedure refusal may arrive wrapped, so the inner exception is checked
                // too.
                Exception objRecusa = Recusa_Da_SP(ex) ?? Recusa_Da_SP(ex.InnerException);
                if (objRecusa != null)
                    return objRecusa;

                // Anything that is not a rule refusal propagates with its original stack.
                throw;
            }
        }

        /// <summary>
        /// Exclui a credencial. A recusa da stored procedure volta como aviso.
        /// Devolve nulo quando excluiu.
        /// </summary>
        public static Exception Excluir_Credencial(int iCredencial_ID, ConexaoSqlClient objConexao = null)
        {
            // Sem conexão passada, cria uma própria deste método e a fecha no fim. Com
            // ela, só executa: a parte que chamou é que mantém a conexão aberta.
            bool blnConexao_Propria = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    blnConexao_Propria = true;
                }

                clsIA_Credencial objCredencial =
                    new clsIA_Credencial(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);

                objCredencial.ID = iCredencial_ID;

                objCredencial.Excluir();

                return null;
            }
            catch (Exception ex)
            {
                Exception objRecusa = Recusa_Da_SP(ex) ?? Recusa_Da_SP(ex.InnerException);
                if (objRecusa != null)
                    return objRecusa;

                throw;
            }
            finally
            {
                // Only a connection this method opened is closed; a borrowed one stays open for
                // its owner.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open && blnConexao_Propria)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Confirma que a chave abre no provedor devolvendo os modelos que ela enxerga.
        /// Se o provedor respondeu, a chave serve; se não, devolve o erro. Não grava
        /// nada: por isso recebe o provedor e a chave soltos, e não uma credencial.
        /// </summary>
        public static Exception Testar_Credencial(string sProvedor, string sChave, out List<string> lstModelos)
        {
            lstModelos = Conector_IA.Listar_Modelos(sProvedor, sChave, out string sErro);

            if (lstModelos == null)
                return new MensagemInformativa_Exception("O provedor não aceitou a chave ou não respondeu. Detalhe:" +
                    Environment.NewLine + sErro);

            return null;
        }
    }
}
