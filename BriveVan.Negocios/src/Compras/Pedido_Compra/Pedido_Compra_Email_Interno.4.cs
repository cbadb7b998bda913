/*
 * Builds the internal notice e-mail for a purchase order from a configured template and uploads
 * files as its attachments. Carregar must succeed first: it reads three parameters naming the
 * e-mail account, the template and the fill query, loads each, and sets Carregado. Gerar_Email
 * runs the query for one order and resolves the template with the first row. Upload_Anexo copies
 * local files into the account's attachment repository and records each one as an attachment of
 * the e-mail, committing both connections only when every file succeeded.
 */
using System;
using System.Collections.Generic;

using BriveVan.Objetos;
using BriveVan.Negocios;
using CALTARIX.Exceptions.Global;
using BriveVan.Negocios.Compras.Pedido_Compra;
using BriveVan.Global;
using CALTARIX;
using System.Data;
using CALTARIX.IO;
using System.IO;
using CALTARIX.Extensions;
using CALTARIX.Email;
using CALTARIX.Prints;
using CALTARIX.Security;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    /// <summary>
    /// Define a classe de negócios responsável por gerar os emails de informe de pedido de compra.
    /// </summary>
    public class Pedido_Compra_Email_Interno : ClasseBaseConexao
    {
        #region "Constantes"
        private const string cntErro_Template = "Não foi possível carregar o Template de Email ID: {0}";
        private const string cntErro_Query = "Não foi possível carregar a Query de Preenchimento de Template. Procedure ID: {0}";
        private const string cntErro_Conta_Email = "Não foi possível carregar a Conta de Email ID: {0}";
        private const string cntErro_Conta_Email_Repositorio_Anexo = "A Conta de Email ID: {0} não possui um repositório de anexos vinculado a ela.";
        private const string cntErro_Parametros = "Este recurso não está configurado. Para utilizá-lo é necessário que o recurso de Repositório de Arquivos esteja ativo no servidor e os parâmetros de Conta de Email, Template de Email e Query de Preenchimento estejam corretamente configurados.";
        private const string cntErro_Query_Sem_Retorno = "A query de preenchimento do template de e-mail não retornou nenhum registro. (Pedido ID: {0} | Query: {1})";
        #endregion

        #region "Variáveis Locais"

        /// <summary>
        /// Set by Carregar and dereferenced by Gerar_Email, so Gerar_Email needs a successful
        /// Carregar first.
        /// </summary>
        private clsEmail_Template myTemplate = null;
        private clsConsulta_SQL myQuery = null;
        #endregion

        #region "Propriedades"

        public clsEmail_Conta Email_Conta { get; private set; }
        /// <summary>
        /// True only after Carregar loaded all three records and found an attachment repository on
        /// the account.
        /// </summary>
        public bool Carregado { get; private set; } = false;        
        #endregion

        #region "Construtores"

        public Pedido_Compra_Email_Interno(clsSessao objSessao) : base(objSessao)
        {
        }

        public Pedido_Compra_Email_Interno(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Pedido_Compra_Email_Interno(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "Métodos"

        public Exception Carregar()
        {
            string strEmail_Conta_ID = clsParametro.Pegar(this.myConexao, "ERP_CPRS_EMAIL_PC_CONTA", "").Valor;
            string strEmail_Template_ID = clsParametro.Pegar(this.myConexao, "ERP_CPRS_EMAIL_PC_TEMPLATE", "").Valor;
            string strEmail_Template_Query_ID = clsParametro.Pegar(this.myConexao, "ERP_CPRS_EMAIL_PC_SQL_QRY", "").Valor;

            // All three parameters must be non-blank; if any is blank nothing is loaded and the
            // generic configuration message is returned.
            if (!strEmail_Conta_ID.IsNullOrWhiteSpace() && !strEmail_Template_ID.IsNullOrWhiteSpace() && !strEmail_Template_Query_ID.IsNullOrWhiteSpace())
            {
                this.myTemplate = new clsEmail_Template(this.mySessao, this.myConexao);
                this.myTemplate.ID = strEmail_Template_ID;
                // Template, query and account load in that order. The first one that fails ends
                // the method with its own message naming that ID, and later records are not
                // loaded.
                if (this.myTemplate.Carregar())
                {
                    this.myQuery = new clsConsulta_SQL(this.mySessao, this.myConexao);
                    this.myQuery.ID = strEmail_Template_Query_ID;
                    if (this.myQuery.Carregar())
                    {
                        this.Email_Conta = new clsEmail_Conta(this.mySessao, this.myConexao);
                        this.Email_Conta.ID = strEmail_Conta_ID;
                        if (this.Email_Conta.Carregar())
                        {
                            // The account also needs an attachment repository, because
                            // Upload_Anexo builds its connection and destination folder from it.
                            if (this.Email_Conta.Repositorio_Anexos != null)
                            {
                                this.Carregado = true;
                                return null;
                            }
                            else
                            {
                                return new Exception(string.Format(cntErro_Conta_Email_Repositorio_Anexo, strEmail_Conta_ID));
                            }
                        }
                        else
                        {
                            return new Exception(string.Format(cntErro_Conta_Email, strEmail_Conta_ID));
                        }
                    }
                    else
                    {
                        return new Exception(string.Format(cntErro_Query, strEmail_Template_Query_ID));
                    }
                }
                else
                {
                    return new Exception(string.Format(cntErro_Template, strEmail_Template_ID));
                }
            }
            else
            {
                return new Exception(cntErro_Parametros);
            }
        }

        /// <summary>
        /// objEmail is assigned before the try so the out value exists even when an error is
        /// returned.
        /// </summary>
        public Exception Gerar_Email(clsPedido_Compra objPedido, out clsEmail objEmail)
        {
            objEmail = new clsEmail(this.mySessao, this.myConexao);

            try
            {
                //Query:
                Stored_Procedure objProcedure = new Stored_Procedure(this.myQuery.Transact_SQL.Split(' ')[0]);
                // The procedure name is the text before the first space in the stored query, so a
                // query "sp_X @ID" runs sp_X. The order ID is always passed as @ID.
                objProcedure.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, objPedido.ID, false);
                this.myConexao.Carregar_Stored_Procedure(objProcedure);
                // An empty result returns an error naming the order and the query text. When
                // several rows come back, only the first fills the template.
                if(objProcedure.Retorno_DataSet.Tables[0].Rows.Count <= 0)
                {
                    return new Exception(string.Format(Pedido_Compra_Email_Interno.cntErro_Query_Sem_Retorno, objPedido.ID, this.myQuery.Transact_SQL));
                }

                //Preenche o template:
                this.myTemplate.Conexao = this.myConexao;
                // The template resolves the row using myConexao, assigned just above, and the
                // resolved e-mail replaces the placeholder created at the start.
                objEmail = this.myTemplate.Resolver_Template(objProcedure.Retorno_DataSet.Tables[0].Rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// The repository connection is looked up in its own try, so a lookup failure returns
        /// before any transaction starts.
        /// </summary>
        public Exception Upload_Anexo(clsEmail objEmail, List<string> listArquivos_Origem)
        {
            ConexaoSqlClient myConexao_RepAnexos = null;
            try
            {
                //Carrega a conexão para o diretório do anexo:
                myConexao_RepAnexos = Repositorio.Pegar_Conexao_Por_ID(this.myConexao, this.Email_Conta.Repositorio_Anexos.ID);
            }
            catch (Exception ex)
            {
                return ex;
            }

            try
            {
                // Both transactions are opened before any file moves; both are committed only when
                // every file uploaded, and both are rolled back otherwise.
                myConexao_RepAnexos.Transacao_Begin();
                this.myConexao.Transacao_Begin();
                Exception exRetorno = null;

                foreach (var local_origem in listArquivos_Origem)
                {
                    // The destination is the repository's Unidade_Completa followed by
                    // ANEXOS\EMAIL\, the account ID and the e-mail ID, so objEmail needs its ID
                    // before upload. With "R:\", account "3" and e-mail "15" it is
                    // "R:\ANEXOS\EMAIL\3\15\".
                    string str_Local_Repositorio_Destino = this.Email_Conta.Repositorio_Anexos.Unidade_Completa + @"ANEXOS\EMAIL\" + this.Email_Conta.ID + @"\" + objEmail.ID + @"\";
                    exRetorno = Repositorio.Upload_Arquivo(myConexao_RepAnexos, local_origem, str_Local_Repositorio_Destino);
                    if (exRetorno == null)
                    {
                        clsEmail_Anexo Anx = new clsEmail_Anexo(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
                        Anx.Email = objEmail;
                        Anx.Arquivo_Nome = Path.GetFileNameWithoutExtension(local_origem);
                        Anx.Arquivo_Extensao = Path.GetExtension(local_origem);
                        Anx.Arquivo_Caminho = str_Local_Repositorio_Destino;
                        // The attachment record stores the file name, extension and repository
                        // folder, and is inserted on myConexao inside its transaction.
                        Anx.Inserir();
                    }
                    else
                    {
                        // The first failed upload ends the loop; its exception triggers the
                        // rollbacks below and is returned.
                        break;
                    }
                }

                if (exRetorno == null)
                {
                    myConexao_RepAnexos.Transacao_Commit(false);
                    this.myConexao.Transacao_Commit(false);
                }
                else
                {
                    myConexao_RepAnexos.Transacao_Rollback();
                    this.myConexao.Transacao_Rollback();
                }
                return exRetorno;
            }
            catch (Exception ex)
            {
                // Each rollback has its own empty catch, so a failure in the first still lets the
                // second run and the original exception is returned.
                try
                {
                    myConexao_RepAnexos.Transacao_Rollback();
                }
                catch { };
                try
                {
                    this.myConexao.Transacao_Rollback();
                }
                catch { };
                return ex;
            }
        }
        #endregion
    }
}
