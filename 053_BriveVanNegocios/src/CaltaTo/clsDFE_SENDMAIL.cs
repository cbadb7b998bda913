/*
 * Creates quality-notice e-mails for invoices picked by a stored procedure, then raises
 * CALTARIX_Processar_Concluido with the number created. Processar accepts only the Qualidade
 * e-mail type and returns an exception for any other. The template, the sending account and the
 * base URL are read from parameters in order, and the first one missing stops the run before any
 * e-mail is built. Each invoice row becomes one stored e-mail linked to its invoice inside its own
 * transaction. Failures come back as a returned Exception, and null means success.
 */
using System;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.CaltaTo
{
    /// <summary>
    /// DFE_SENDMAIL
    /// </summary>
    public class DFE_SENDMAIL : ClasseBaseConexao
    {
        /// <summary>
        /// Evento que é disparado após a finalização do processar
        /// </summary>
        public event EventHandler<DFE_SENDMAIL_EventArgs> CALTARIX_Processar_Concluido;

        #region Construtores
        /// <summary>
        /// DFE_SENDMAIL
        /// </summary>
        public DFE_SENDMAIL(clsSessao objSessao) : base(objSessao) { }
        /// <summary>
        /// DFE_SENDMAIL
        /// </summary>
        public DFE_SENDMAIL(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        /// <summary>
        /// DFE_SENDMAIL
        /// </summary>
        public DFE_SENDMAIL(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        /// <summary>
        /// Processar
        /// </summary>
        public Exception Processar(clsNota_Fiscal_Propria_Email.eTipo_Email Tipo_Email, int Qtde_Dias)
        {
            if (Tipo_Email == clsNota_Fiscal_Propria_Email.eTipo_Email.Qualidade)
            {
                return Processar_Email_Qualidade(Qtde_Dias);
            }
            else
            {
                return new Exception("Tipo de Email Desconhecido");
            }
        }
        private Exception Processar_Email_Qualidade(int Qtde_Dias)
        {
            try
            {
                // Pegar template cadastrado no parâmetro
                var objTemplate = new clsEmail_Template(GlobalUtil.Sessao.Sessao_Atual, myConexao) { ID = clsParametro.Pegar(myConexao, "ERP_QUALI_NFE_DOWN_EMAIL_AVISO", "").Valor };
                // The ID is checked before Carregar, so a missing parameter returns a named error
                // without touching the template table.
                if (string.IsNullOrWhiteSpace(objTemplate.ID)) return new Exception("Template de Email inválido | ERP_QUALI_NFE_DOWN_EMAIL_AVISO");
                objTemplate.Carregar();

                // Pegar o email de envio cadastrado no parâmetro
                var objEmail = new clsEmail_Conta(GlobalUtil.Sessao.Sessao_Atual, myConexao) { ID = clsParametro.Pegar(myConexao, "ERP_QUALI_NFE_DOWN_EMAIL_CONTA", "").Valor };
                if (string.IsNullOrWhiteSpace(objEmail.ID)) return new Exception("Conta de Email inválida | ERP_QUALI_NFE_DOWN_EMAIL_CONTA");
                objEmail.Carregar();

                // Pegar a url base dos endereço que irão na página de Qualidade
                var sURL = clsParametro.Pegar(myConexao, "ERP_QUALI_NFE_DOWN_URL", "").Valor;
                if (string.IsNullOrWhiteSpace(sURL)) return new Exception("URL | ERP_QUALI_NFE_DOWN_URL");

                // Criar Emails
                DFE_SENDMAIL_EventArgs objEventArgs = new DFE_SENDMAIL_EventArgs();
                // If any e-mail fails to save, the exception escapes here into the catch below, so
                // the event is not raised and the count is lost.
                objEventArgs.Qtde_Emails_Criados = Processar_Anexos_Qualidade(Qtde_Dias, objTemplate, objEmail, sURL);

                // Continuar processar
                CALTARIX_Processar_Concluido?.Invoke(this, objEventArgs);

                return null;
            }
            catch (Exception erro)
            {
                return erro;
            }
        }
        private int Processar_Anexos_Qualidade(int Qtde_Dias, clsEmail_Template objEmail_Template, clsEmail_Conta objEmail_Conta, string sURL)
        {
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsDFE_SENDMAIL_Processar_Anexos_Qualidade");
            objSP.Adicionar_Parametro("@Qtde_Dias", System.Data.SqlDbType.Int, Qtde_Dias);
            myConexao.Carregar_Stored_Procedure(objSP);

            // Each returned row produces exactly one e-mail; an empty result creates none and
            // returns zero.
            foreach (System.Data.DataRow Linha in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // mandar email para cada NF retornada
                // colocar url + protocolo para o cliente baixar os arquivos
                string sURL_Montado = $"{sURL}?id={Linha["fiou_nfe_protocolo"]}";

                // definir assunto
                string lc_assunto = "";
                lc_assunto = objEmail_Template.Assunto;
                lc_assunto = lc_assunto.Replace("@PEDIDO_CLIENTE", Linha["fiou_pedido_cliente"].ToString());

                // definir corpo do email
                string lc_corpo = "";
                lc_corpo = objEmail_Template.Corpo_HTML;
                lc_corpo = lc_corpo.Replace("@PEDIDO_CLIENTE", Linha["fiou_pedido_cliente"].ToString());
                // The fixed placeholder link written in the template body is swapped for the
                // per-invoice link; a template without that exact text keeps no link.
                lc_corpo = lc_corpo.Replace("http://www.link.com.br", sURL_Montado);

                // popular email
                clsEmail objEmail = new clsEmail(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                objEmail.Assunto = lc_assunto;
                objEmail.Caixa = objEmail_Conta.Pegar_Caixa_Saida();
                objEmail.Corpo = lc_corpo;
                // The e-mail is dated with the database server's clock, not the local machine's.
                objEmail.Data = myConexao.Pegar_Data_Servidor();
                objEmail.Destino = Linha["cust_email_certificado"].ToString();
                objEmail.Origem = objEmail_Conta.From;
                objEmail.Template_Email = objEmail_Template;

                // salvar
                myConexao.Transacao_Begin();
                try
                {
                objEmail.Salvar();

                // Relacionar Fatura com os emails gerados
                clsNota_Fiscal_Propria_Email objEmail_Pivot = new clsNota_Fiscal_Propria_Email(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                objEmail_Pivot.Tipo = clsNota_Fiscal_Propria_Email.eTipo_Email.Qualidade;
                objEmail_Pivot.Email = objEmail;
                // Only the invoice ID is set, which is all Inserir needs to relate the e-mail to
                // the invoice.
                objEmail_Pivot.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria(null) { ID = Convert.ToInt32(Linha["fiou_id"]) };
                objEmail_Pivot.Inserir();

                myConexao.Transacao_Commit(false);
                }
                catch
                {
                    myConexao.Transacao_Rollback();
                    throw;
                }
            }

            // Any failure throws before this line, so reaching it means every returned row
            // produced an e-mail and the row count equals the e-mails created.
            return objSP.Retorno_DataSet.Tables[0].Rows.Count;

        }
    }

    /// <summary>
    /// Argumentos do evento CALTARIX_Processar_Concluido
    /// </summary>
    public class DFE_SENDMAIL_EventArgs : EventArgs
    {
        /// <summary>
        /// Qtde de emails a serem enviados pelo servidor SMTP
        /// </summary>
        public int Qtde_Emails_Criados { get; set; } = 0;
    }
}
