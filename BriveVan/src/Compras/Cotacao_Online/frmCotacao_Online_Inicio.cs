// Written from its callers (uscManutencao_Cotacao_Online_Sintetico's "Iniciar"): the dialog that starts an online
// quotation; no part holds it. The caller sets ID and calls Carregar(); OK refreshes the list. It shows the quotation's
// number and objective and asks for its conclusion date and time. Confirming checks, as the list's extension does, that
// the start e-mail template (parameter ERP_CPRS_CTLINE_EMAIL_INICIO), the answer template the portal sends back
// (ERP_CPRS_CTLINE_EMAIL_RESPOSTA) and the sending account (ERP_CPRS_CTLINE_EMAIL_CONTA) exist; then, in one
// transaction, it queues one e-mail per participant (the template body with @NUMERO, @DATA_CONCLUSAO, @EMITENTE_NOME,
// @EMITENTE_RAMAL and the participant's portal link from ERP_CPRS_CTLINE_URL_BASE), ties it to the participant
// (clsCotacao_Online_Participantes.Associar_Email) and starts the quotation (clsCotacao_Online.Iniciar(conclusion)).
using System;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Compras.Cotacao_Online
{
    public class frmCotacao_Online_Inicio : XtraForm
    {
        /// <summary>
        /// The number and objective are read-only because the form only shows them; the conclusion
        /// date is the one value the user edits.
        /// </summary>
        private readonly TextEdit textEdit_Numero = new TextEdit { ReadOnly = true };
        private readonly MemoEdit memoEdit_Objetivo = new MemoEdit { ReadOnly = true, Height = 80 };
        private readonly DateEdit dateEdit_Conclusao = new DateEdit();

        /// <summary>
        /// The caller must set ID before Carregar. Confirmar reloads the quotation by this same ID
        /// instead of reusing what Carregar displayed.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>The conclusion date and time chosen; the quotation runs until then.</summary>
        public DateTime Data_Conclusao { get => dateEdit_Conclusao.DateTime; set => dateEdit_Conclusao.DateTime = value; }

        public frmCotacao_Online_Inicio()
        {
            Text = "Iniciar Cotação Online";
            Name = "frmCotacao_Online_Inicio";
            Width = 520;
            Height = 300;
            StartPosition = FormStartPosition.CenterParent;

            TableLayoutPanel campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120));
            campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Adicionar_Campo(campos, "Número", textEdit_Numero);
            Adicionar_Campo(campos, "Objetivo", memoEdit_Objetivo);
            Adicionar_Campo(campos, "Conclusão", dateEdit_Conclusao);
            // Both the display and edit formats include hours and minutes, so the user picks a
            // time as well as a day, and Data_Conclusao carries both.
            dateEdit_Conclusao.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            dateEdit_Conclusao.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";
            Controls.Add(campos);

            // This call adds the confirmation button and wires it to Confirmar, so Confirmar runs
            // only from that button.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Confirmar, false);
        }

        private static void Adicionar_Campo(TableLayoutPanel campos, string sRotulo, Control controle)
        {
            // RowCount++ yields the old count as this field's row index. The first call places its
            // field on row 0, and after three calls the fields sit on rows 0, 1 and 2 with
            // RowCount at 3.
            int iLinha = campos.RowCount++;
            // The label goes in the fixed 120-pixel column 0, and the editor fills the
            // percent-sized column 1 of the same row.
            campos.Controls.Add(new LabelControl { Text = sRotulo, AutoSize = true, Anchor = AnchorStyles.Left }, 0, iLinha);
            controle.Dock = DockStyle.Fill;
            campos.Controls.Add(controle, 1, iLinha);
        }

        /// <summary>Shows the quotation of ID; the conclusion is suggested a week after the server's date.</summary>
        public void Carregar()
        {
            // The connection is closed in finally, so it is released even when loading the
            // quotation throws.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                clsCotacao_Online objCotacao_Online = new clsCotacao_Online(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };
                // If the quotation is not found, the number and objective stay blank, but a
                // conclusion date is still suggested below.
                if (objCotacao_Online.Carregar())
                {
                    textEdit_Numero.Text = objCotacao_Online.Numero;
                    memoEdit_Objetivo.Text = objCotacao_Online.Objetivo;
                }
                // The suggestion is based on the server's clock, not the local machine's. A server
                // time of Monday 14:30 becomes the following Monday 14:30.
                Data_Conclusao = objConexao.Pegar_Data_Servidor().AddDays(7);
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        private void Confirmar()
        {
            // The connection starts as null so catch and finally can tell whether it was ever
            // created before touching it.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsCotacao_Online objCotacao_Online = new clsCotacao_Online(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };
                // Reloading here means the situation check uses the quotation's current state. If
                // the quotation no longer loads, the method returns without a message.
                if (!objCotacao_Online.Carregar()) return;

                if (objCotacao_Online.Situacao != clsCotacao_Online.eSituacao.Nao_Iniciada)
                {
                    Util.Mensagem.Exibir_Aviso("Somente cotações na situação NÃO INICIADO podem ser iniciadas.");
                    return;
                }
                // The date is compared with server time, and a conclusion equal to the current
                // moment is also rejected.
                if (Data_Conclusao <= objConexao.Pegar_Data_Servidor())
                {
                    Util.Mensagem.Exibir_Aviso("A conclusão deve ser posterior à data atual.");
                    return;
                }

                // All template and account checks run before the transaction begins. A missing
                // item ends with a warning and nothing written.
                clsEmail_Template objEmail_Template = Pegar_Template(objConexao, "ERP_CPRS_CTLINE_EMAIL_INICIO");
                if (objEmail_Template == null)
                {
                    Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmCotacao_Online_Inicio__Template_Inicio_Nao_Existe);
                    return;
                }
                if (Pegar_Template(objConexao, "ERP_CPRS_CTLINE_EMAIL_RESPOSTA") == null)
                {
                    Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmCotacao_Online_Inicio__Template_Resposta_Nao_Existe);
                    return;
                }
                clsEmail_Conta objEmailConta = new clsEmail_Conta(Util.Sessao.Sessao_Atual, objConexao) { ID = clsParametro.Pegar(objConexao, "ERP_CPRS_CTLINE_EMAIL_CONTA", string.Empty).Valor };
                // A blank account ID short-circuits the check, so Carregar is never attempted with
                // an empty ID.
                if (objEmailConta.ID.IsNullOrWhiteSpace() || !objEmailConta.Carregar())
                {
                    Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmCotacao_Online_Inicio__Conta_Email_Nao_Existe);
                    return;
                }
                string sPortal_Base = clsParametro.Pegar(objConexao, "ERP_CPRS_CTLINE_URL_BASE", string.Empty).Valor;
                // The text is the current culture's long date pattern, then " às ", then the
                // 24-hour time. This string replaces @DATA_CONCLUSAO in every e-mail.
                string sConclusao = Data_Conclusao.ToString("D") + " às " + Data_Conclusao.ToString("HH:mm");

                // Everything from Transacao_Begin to the commit is one unit. A failure for any
                // participant undoes the e-mails already queued for earlier participants.
                Util.Trabalho.Iniciar(true);
                objConexao.Transacao_Begin();
                foreach (clsCotacao_Online_Participantes objParticipante in objCotacao_Online.Participantes)
                {
                    // Each participant is loaded before its Url_GUID and Fornecedor are read
                    // below.
                    objParticipante.Carregar();
                    // The fixed link text in the template is replaced by the portal base with the
                    // participant's GUID placed right after "?id=". A base ending in "?id="
                    // becomes "…?id=" followed by the GUID. A base without "?id=" gives every
                    // participant the same link.
                    string sCorpo = objEmail_Template.Corpo_HTML
                        .Replace("@NUMERO", objCotacao_Online.Numero)
                        .Replace("@DATA_CONCLUSAO", sConclusao)
                        .Replace("@EMITENTE_NOME", objCotacao_Online.Sessao_Criacao.Usuario.Funcionario.Nome)
                        .Replace("@EMITENTE_RAMAL", objCotacao_Online.Sessao_Criacao.Usuario.Funcionario.Ramal_1)
                        .Replace("http://www.link.com.br", sPortal_Base.Replace("?id=", "?id=" + objParticipante.Url_GUID));

                    clsEmail objEmail = new clsEmail(Util.Sessao.Sessao_Atual, objConexao);
                    // Each e-mail is stamped with the server time at the moment it is queued.
                    objEmail.Data = objConexao.Pegar_Data_Servidor();
                    objEmail.Assunto = objEmail_Template.Assunto;
                    objEmail.Caixa = objEmailConta.Pegar_Caixa_Saida();
                    objEmail.Template_Email = objEmail_Template;
                    objEmail.Origem = objEmailConta.From;
                    objEmail.Destino = objParticipante.Fornecedor.Pegar_Email_Contatos_Participante_Cotacao_Online();
                    objEmail.Corpo = sCorpo;
                    // The e-mail is saved before Associar_Email so the participant is linked to an
                    // e-mail that already exists in this transaction.
                    objEmail.Salvar();
                    objParticipante.Associar_Email(objEmail);
                }
                // The quotation is started only after every participant's e-mail is queued, and
                // inside the same transaction, so it never appears started without its e-mails.
                objCotacao_Online.Iniciar(Data_Conclusao);
                objConexao.Transacao_Commit(false);
                Util.Trabalho.Descansar();

                // The OK result is what tells the caller to refresh its list; it is set only after
                // the commit.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // A rollback is attempted only while a transaction is still open. Errors raised
                // before Transacao_Begin skip it and go straight to error handling.
                if (objConexao != null && objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Closing only an open connection covers both the early returns and the error
                // path.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>The e-mail template that parameter sParametro names; null when none is set or found.</summary>
        private static clsEmail_Template Pegar_Template(ConexaoSqlClient objConexao, string sParametro)
        {
            // The parameter defaults to an empty value, so an unset parameter yields null here
            // without any template lookup.
            string sCodigo = clsParametro.Pegar(objConexao, sParametro, string.Empty).Valor;
            if (sCodigo.IsNullOrWhiteSpace()) return null;
            clsEmail_Template objEmail_Template = new clsEmail_Template(Util.Sessao.Sessao_Atual, objConexao) { ID = sCodigo };
            return objEmail_Template.Carregar() ? objEmail_Template : null;
        }
    }
}
