/*
 * Creates quality notification e-mails for outgoing invoices. Processar accepts only the Qualidade
 * type and reads the template, sending account and download URL from parameters. It then asks a
 * stored procedure, given a day count, for the invoices to notify. For each one it saves an e-mail
 * carrying the customer order and a download link, plus a record tying that e-mail to the invoice.
 * On full success the CALTARIX_Processar_Concluido event reports how many e-mails were created.
 */
using System;
using System.Data;

using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Global;

namespace BriveVan.Negocios.CaltaTo
{
    public class DFE_SENDMAIL : ClasseBaseConexao
    {
        /// <summary>
        /// Raised only after a complete, successful quality run; not raised when Processar returns
        /// an error.
        /// </summary>
        public event EventHandler<DFE_SENDMAIL_EventArgs> CALTARIX_Processar_Concluido;

        public DFE_SENDMAIL(clsSessao objSessao) : base(objSessao)
        {
        }

        public DFE_SENDMAIL(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public DFE_SENDMAIL(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Returns errors instead of throwing. NADA and every type other than Qualidade yield an
        /// exception, with different messages, and nothing is sent.
        /// </summary>
        public Exception Processar(clsNota_Fiscal_Propria_Email.eTipo_Email Tipo_Email, Int32 Qtde_Dias)
        {
            if (Tipo_Email == clsNota_Fiscal_Propria_Email.eTipo_Email.Qualidade)
                return Processar_Email_Qualidade(Qtde_Dias);
            else if (Tipo_Email == clsNota_Fiscal_Propria_Email.eTipo_Email.NADA)
                return new Exception("Tipo de Email não administrado por esta classe (BriveVan.Negocios.CaltaTo.DFE_SENDMAIL)");
            else
                return new Exception("Tipo de Email Desconhecido");
        }

        private Exception Processar_Email_Qualidade(Int32 Qtde_Dias)
        {
            try
            {
                //pegar config email qualidade
                clsEmail_Template objEmail_Template = new clsEmail_Template(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
                // Each parameter is checked before anything is written; a blank value returns an
                // error naming the parameter, so an incomplete configuration creates no e-mail.
                objEmail_Template.ID = clsParametro.Pegar(this.myConexao, "ERP_QUALI_NFE_DOWN_EMAIL_AVISO").Valor;
                if (String.IsNullOrWhiteSpace(objEmail_Template.ID))
                    return new Exception("Template de Email inválido | ERP_QUALI_NFE_DOWN_EMAIL_AVISO");
                objEmail_Template.Carregar();

                clsEmail_Conta objEmail_Conta = new clsEmail_Conta(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
                objEmail_Conta.ID = clsParametro.Pegar(this.myConexao, "ERP_QUALI_NFE_DOWN_EMAIL_CONTA").Valor;
                if (String.IsNullOrWhiteSpace(objEmail_Conta.ID))
                    return new Exception("Conta de Email inválida | ERP_QUALI_NFE_DOWN_EMAIL_CONTA");
                objEmail_Conta.Carregar();

                String sURL = clsParametro.Pegar(this.myConexao, "ERP_QUALI_NFE_DOWN_URL").Valor;
                if (String.IsNullOrWhiteSpace(sURL))
                    return new Exception("URL | ERP_QUALI_NFE_DOWN_URL");


                //anexos pendentes de email
                DFE_SENDMAIL_EventArgs e = new DFE_SENDMAIL_EventArgs();
                // If the row loop throws, the catch below returns the exception and the event is
                // skipped, even though e-mails for earlier rows are already committed.
                e.Qtde_Emails_Criados = Processar_Anexos_Qualidade(Qtde_Dias, objEmail_Template, objEmail_Conta, sURL);

                CALTARIX_Processar_Concluido?.Invoke(this, e);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private Int32 Processar_Anexos_Qualidade(Int32 Qtde_Dias, clsEmail_Template objEmail_Template, clsEmail_Conta objEmail_Conta, String sURL)
        {
            // The returned row count equals the e-mails created, because any row failure throws
            // out before the return.
            Stored_Procedure stpNota_Fiscal_Propria_Email = new Stored_Procedure("sp_clsDFE_SENDMAIL_Processar_Anexos_Qualidade");
            stpNota_Fiscal_Propria_Email.Adicionar_Parametro("@Qtde_Dias", SqlDbType.Int, Qtde_Dias);

            this.myConexao.Carregar_Stored_Procedure(stpNota_Fiscal_Propria_Email);

            foreach (DataRow item in stpNota_Fiscal_Propria_Email.Retorno_DataSet.Tables[0].Rows)
            {
                // The protocol is appended as the id query value, so a URL parameter U and
                // protocol 123 give U?id=123.
                String sLinkDownload = String.Format("{0}?id={1}", sURL, item["fiou_nfe_protocolo"]);
                //preparando email

                //preparando assunto
                String sAssunto = objEmail_Template.Assunto;
                sAssunto = sAssunto.Replace("@PEDIDO_CLIENTE", item["fiou_pedido_cliente"].ToString());

                //preparando corpo
                String sCorpo = objEmail_Template.Corpo_HTML;
                sCorpo = sCorpo.Replace("@PEDIDO_CLIENTE", item["fiou_pedido_cliente"].ToString());
                // The fixed placeholder link in the template body is swapped for this invoice's
                // link; the subject receives only the order number.
                sCorpo = sCorpo.Replace("http://www.link.com.br", sLinkDownload);


                //preparando email
                clsEmail objEmail = new clsEmail(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
                objEmail.Assunto = sAssunto;
                objEmail.Caixa = objEmail_Conta.Pegar_Caixa_Saida();
                objEmail.Corpo = sCorpo;
                objEmail.Data = this.myConexao.Pegar_Data_Servidor();
                objEmail.Destino = item["cust_email_certificado"].ToString();
                objEmail.Origem = objEmail_Conta.From;
                objEmail.Template_Email = objEmail_Template;

                // Each row is its own transaction: the e-mail and the record linking it to the
                // invoice by fiou_id with type Qualidade commit together or not at all. A failure
                // rolls back that row and rethrows, so rows already committed stay and later rows
                // are not processed.
                this.myConexao.Transacao_Begin();
                try
                {
                    objEmail.Salvar();

                    //preparando registro
                    clsNota_Fiscal_Propria_Email objNota_Fiscal_Propria_Email = new clsNota_Fiscal_Propria_Email(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
                    objNota_Fiscal_Propria_Email.Tipo = clsNota_Fiscal_Propria_Email.eTipo_Email.Qualidade;
                    objNota_Fiscal_Propria_Email.Email = objEmail;
                    objNota_Fiscal_Propria_Email.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria(null);
                    objNota_Fiscal_Propria_Email.Nota_Fiscal_Propria.ID = Convert.ToInt32(item["fiou_id"]);
                    objNota_Fiscal_Propria_Email.Inserir();
                    this.myConexao.Transacao_Commit();
                }
                catch
                {
                    this.myConexao.Transacao_Rollback();
                    throw;
                }
            }

            return stpNota_Fiscal_Propria_Email.Retorno_DataSet.Tables[0].Rows.Count;
        }
    }
}
