/*
 * Generates quality-notice emails for issued invoices. Processar picks the handler by email type,
 * and only the quality type is handled here. That handler reads three parameters (template,
 * sending account and download URL) and stops with an error if any is blank. It then runs a stored
 * procedure that lists invoices for the given number of days, and for each one saves an email
 * built from the template and links it to the invoice. When every row succeeds it raises
 * CALTARIX_Processar_Concluido with the number of emails created.
 */
using System;
using System.Data;
using BriveVan.Objetos;
using BriveVan.Global;
using CALTARIX;

namespace BriveVan.Negocios.CaltaTo
{
    public class DFE_SENDMAIL : ClasseBaseConexao
    {
        #region Eventos

        /// <summary>
        /// Raised only after every row was processed; a failure returns an exception and raises no
        /// event.
        /// </summary>
        public event EventHandler<DFE_SENDMAIL_EventArgs> CALTARIX_Processar_Concluido;

        #endregion

        #region Construtores

        public DFE_SENDMAIL(clsSessao objSessao) : base(objSessao)
        {
        }
        public DFE_SENDMAIL(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public DFE_SENDMAIL(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos Públicos
        
        /// <summary>
        /// Errors come back as the return value; Distribuicao_XML (sent elsewhere) and unknown types are refused without touching
        /// the database.
        /// </summary>
        public Exception Processar(clsNota_Fiscal_Propria_Email.eTipo_Email Tipo_Email, int Qtde_Dias)
        {
            switch (Tipo_Email)
            {
                case clsNota_Fiscal_Propria_Email.eTipo_Email.Qualidade:
                    return this.Processar_Email_Qualidade(Qtde_Dias);
                case clsNota_Fiscal_Propria_Email.eTipo_Email.Distribuicao_XML:
                    return new Exception("Tipo de Email não administrado por esta classe (BriveVan.Negocios.CaltaTo.DFE_SENDMAIL)");
                default:
                    return new Exception("Tipo de Email Desconhecido");
            }
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Returns null on success. A blank parameter returns an exception before any email is
        /// written, and any thrown error, including one from a row, is returned rather than thrown.
        /// </summary>
        private Exception Processar_Email_Qualidade(int Qtde_Dias)
        {
            try
            {

                //Pegando template de Email e Verificando se existe
                clsEmail_Template objEmail_Template = new clsEmail_Template(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
                objEmail_Template.ID = clsParametro.Pegar(this.myConexao, "ERP_QUALI_NFE_DOWN_EMAIL_AVISO").Valor;
                if (string.IsNullOrWhiteSpace(objEmail_Template.ID)) return new Exception("Template de Email inválido | ERP_QUALI_NFE_DOWN_EMAIL_AVISO");
                objEmail_Template.Carregar();

                //Pegando Conta de Email e Verificando se existe
                clsEmail_Conta objEmail_Conta = new clsEmail_Conta(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
                objEmail_Conta.ID = clsParametro.Pegar(this.myConexao, "ERP_QUALI_NFE_DOWN_EMAIL_CONTA").Valor;
                if (string.IsNullOrWhiteSpace(objEmail_Conta.ID)) return new Exception("Conta de Email inválida | ERP_QUALI_NFE_DOWN_EMAIL_CONTA");
                objEmail_Conta.Carregar();

                //Pegando a URL para ser criada no Assunto e Corpo do Email
                string sURL = clsParametro.Pegar(this.myConexao, "ERP_QUALI_NFE_DOWN_URL").Valor;
                // Unlike the template and the account, the URL is not loaded further; it serves as
                // the base of each invoice link.
                if (string.IsNullOrWhiteSpace(sURL)) return new Exception("URL | ERP_QUALI_NFE_DOWN_URL");


                DFE_SENDMAIL_EventArgs objEventArgs = new DFE_SENDMAIL_EventArgs();
                //Processando Anexo
                objEventArgs.Qtde_Emails_Criados = this.Processar_Anexos_Qualidade(Qtde_Dias, objEmail_Template, objEmail_Conta, sURL);

                //Evento de Conclusão
                CALTARIX_Processar_Concluido?.Invoke(this, objEventArgs);

                return null;
            }
            catch (Exception excFalha)
            {
                return excFalha;
            }
        }

        /// <summary>
        /// Throws instead of returning an exception, so a failing row aborts the remaining rows and
        /// the error reaches the caller's catch.
        /// </summary>
        private int Processar_Anexos_Qualidade(int Qtde_Dias, clsEmail_Template objEmail_Template, clsEmail_Conta objEmail_Conta, string sURL)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsDFE_SENDMAIL_Processar_Anexos_Qualidade");
            objSP.Adicionar_Parametro("@Qtde_Dias", SqlDbType.Int, Qtde_Dias);
            // Qtde_Dias is passed unchanged; the stored procedure decides which invoices it
            // selects.
            this.myConexao.Carregar_Stored_Procedure(objSP);

            //Caso nenhum registro localizado a execução termina
            foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Appends the invoice protocol as the id query value; for example, protocol 123
                // gives the base URL followed by "?id=123".
                string sURL_Montada = String.Format("{0}?id={1}", sURL, objRow["fiou_nfe_protocolo"]);
                string sAssunto = objEmail_Template.Assunto;
                // Placeholders are replaced on copies of the template text, so the template stays
                // unchanged for the next row. For example, subject "Pedido @PEDIDO_CLIENTE" with
                // client order 4521 becomes "Pedido 4521".
                sAssunto = sAssunto.Replace("@PEDIDO_CLIENTE", objRow["fiou_pedido_cliente"].ToString());
                
                string sCorpo_HTML = objEmail_Template.Corpo_HTML;
                sCorpo_HTML = sCorpo_HTML.Replace("@PEDIDO_CLIENTE", objRow["fiou_pedido_cliente"].ToString());
                // Only the exact placeholder link written in the template body is replaced; any
                // other link in the body is left as it is.
                sCorpo_HTML = sCorpo_HTML.Replace("http://www.link.com.br", sURL_Montada);

                //Email
                clsEmail objEmail = new clsEmail(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
                objEmail.Assunto = sAssunto;
                objEmail.Caixa = objEmail_Conta.Pegar_Caixa_Saida();
                objEmail.Corpo = sCorpo_HTML;
                // Uses server time, not local machine time, and queries it once per email.
                objEmail.Data = this.myConexao.Pegar_Data_Servidor();
                // The recipient is read from this invoice's row returned by the stored procedure.
                objEmail.Destino = objRow["cust_email_certificado"].ToString();
                objEmail.Origem = objEmail_Conta.From;
                objEmail.Template_Email = objEmail_Template;

                // Each email and its invoice link commit in their own transaction, so a failure
                // midway keeps earlier rows committed and rolls back the failing one.
                this.myConexao.Transacao_Begin();
                try
                {
                    objEmail.Salvar();
                    clsNota_Fiscal_Propria_Email objNota_Fiscal_Propria_Email = new clsNota_Fiscal_Propria_Email(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
                    objNota_Fiscal_Propria_Email.Tipo = clsNota_Fiscal_Propria_Email.eTipo_Email.Qualidade;
                    objNota_Fiscal_Propria_Email.Email = objEmail;
                    // Only the ID is set; the invoice is a reference object built without a
                    // session.
                    objNota_Fiscal_Propria_Email.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria(null) { ID = Convert.ToInt32(objRow["fiou_id"]) };
                    objNota_Fiscal_Propria_Email.Inserir();
                    this.myConexao.Transacao_Commit(false);
                }
                catch
                {
                    // Rethrows after the rollback, so no later row is attempted.
                    this.myConexao.Transacao_Rollback();
                    throw;
                }
            }

            // Reached only when every row committed, so the row count equals the number of emails
            // created; it is zero when the procedure returned no rows.
            return objSP.Retorno_DataSet.Tables[0].Rows.Count;
        }

        #endregion
    }

    /// <summary>
    /// Carries the result of a processing run to the handlers of CALTARIX_Processar_Concluido.
    /// </summary>
    public class DFE_SENDMAIL_EventArgs : EventArgs
    {
        #region Propriedades

        public int Qtde_Emails_Criados { get; set; } = 0;

        #endregion

        #region Construtores

        public DFE_SENDMAIL_EventArgs()
        {
        }

        #endregion

    }

}
