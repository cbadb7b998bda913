/*
 * Dialog for creating or editing one stored sending account of type Email, SMS or MAILDOCKER, plus
 * a test send built from the values on screen. The constructor builds the controls and wires the
 * type radio group to enable the test buttons. It then fills the attachment-repository combo,
 * registers the required fields and, when given an ID, loads that record. Salvar is bound as the
 * form's OK action: it copies every field into a new clsEmail_Conta carrying myID and closes with
 * DialogResult.OK once saving succeeds. The radio group's value strings "Email", "SMS" and
 * "MAILDOCKER" are the shared key that loading, saving, button enabling and test dispatch all
 * compare against.
 */
using CALTARIX;
using CALTARIX.Winforms.Componentes;
using BriveVan.Componentes.CALTARIXEmail_Maildocker;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using Chilkat;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.Windows.Forms;

namespace BriveVan._Painel_Controle
{
    /// <summary>
    /// Dialog that creates or edits one sending account. Its type is Email (SMTP), SMS or
    /// MAILDOCKER, and it can send a test message built from the values currently on screen.
    /// </summary>
    public class frmEmail_Conta : XtraForm
    {
        /// <summary>
        /// Holds the From address; both tests also send their message to this same address.
        /// </summary>
        private TextEdit textEdit_Conta;

        /// <summary>
        /// Port as a decimal Valor; Salvar and the SMTP test narrow it to Int16 before use.
        /// </summary>
        private CALTARIXTextEditNumero caltarixTextEditNumero_Porta_SMTP;

        /// <summary>
        /// Holds the SMTP server for Email accounts and the API endpoint for MAILDOCKER accounts;
        /// the MAILDOCKER test passes it as the first argument of EmailService.EnviarAsync.
        /// </summary>
        private TextEdit textEdit_Host_SMTP;

        /// <summary>
        /// SMTP user name for Email accounts, apiKey for MAILDOCKER accounts.
        /// </summary>
        private TextEdit textEdit_Usuario;

        /// <summary>
        /// Starts checked for a new account. The value is only stored as IsBodyHTML; neither test
        /// reads it.
        /// </summary>
        private CheckEdit checkEdit_HTML;

        private CheckEdit checkEdit_SSL;

        /// <summary>
        /// Input is masked by UseSystemPasswordChar; the text is loaded and saved unchanged as
        /// Password.
        /// </summary>
        private TextEdit textEdit_Senha;

        private SimpleButton simpleButton_Testar_SMTP;

        private TextEdit textEdit_Nome;

        private CheckEdit checkEdit_StartTLS;

        private LayoutControl layoutControl_Principal;

        private SimpleButton simpleButton_Testar_IMAP;

        private CALTARIXTextEditNumero caltarixTextEditNumero_Porta_IMAP;

        private TextEdit textEdit_Host_IMAP;

        /// <summary>
        /// Item values are the exact strings compared elsewhere; a new value here needs matching
        /// branches in the handler, Carregar, Salvar and SimpleButton_Testar_Click.
        /// </summary>
        private RadioGroup radioGroup_Tipo;

        private LayoutControlGroup Root;

        private EmptySpaceItem emptySpaceItem1;

        private LayoutControlGroup layoutControlGroup1;

        private LayoutControlItem layoutControlItem2;

        private LayoutControlGroup layoutControlGroup2;

        private LayoutControlItem layoutControlItem5;

        private LayoutControlItem layoutControlItem6;

        private LayoutControlItem layoutControlItem9;

        private LayoutControlGroup layoutControlGroup3;

        private LayoutControlItem layoutControlItem7;

        private LayoutControlItem layoutControlItem8;

        private LayoutControlItem layoutControlItem15;

        private LayoutControlGroup layoutControlGroup4;

        private LayoutControlItem layoutControlItem3;

        private LayoutControlItem layoutControlItem4;

        private LayoutControlItem layoutControlItem10;

        private LayoutControlItem layoutControlItem11;

        private LayoutControlItem layoutControlItem12;

        private LayoutControlGroup layoutControlGroup5;

        private LayoutControlItem layoutControlItem13;

        private LayoutControlItem layoutControlItem14;

        private EmptySpaceItem emptySpaceItem4;

        /// <summary>
        /// Stays empty for a new account. It is set only when the constructor receives a non-blank
        /// ID.
        /// </summary>
        private string myID = string.Empty;

        /// <summary>
        /// Filled from the repository table at startup; Salvar reads the chosen item's Chave as the
        /// repository ID.
        /// </summary>
        private ComboBoxEdit comboBoxEdit_Anexos;

        private LayoutControlItem layoutControlItem16;

        private SvgImageBox svgImageBox1;

        private LayoutControlItem layoutControlItem17;

        /// <summary>
        /// Created with the components container, so it is disposed together with the form.
        /// </summary>
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;

        /// <summary>
        /// Container for non-visual components; it is disposed in the Dispose override.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A blank or whitespace sID opens an empty form for a new account; any other value loads
        /// that record.
        /// </summary>
        public frmEmail_Conta(string sID)
        {
            // Must come first: the handlers below attach to controls that only exist after this
            // call.
            InitializeComponent();
            ((BaseEdit)radioGroup_Tipo).EditValueChanged += delegate
            {
                // The handler recomputes both buttons from the current value on every change.
                // Because it is attached before Carregar sets the type, loading a record also
                // updates the buttons; for a new account they keep their designer state until a
                // type is picked.
                SimpleButton simpleButton = simpleButton_Testar_SMTP;
                BaseEdit editValue = radioGroup_Tipo;
                // SMTP test applies to Email and MAILDOCKER. The IMAP test applies to Email only.
                simpleButton.Enabled = ((((object)((editValue != null) ? editValue.EditValue : null)).ToString() == "Email") ? true : false) || (((object)((BaseEdit)radioGroup_Tipo).EditValue).ToString() == "MAILDOCKER");
                SimpleButton simpleButton2 = simpleButton_Testar_IMAP;
                BaseEdit editValue2 = radioGroup_Tipo;
                simpleButton2.Enabled = (((object)((editValue2 != null) ? editValue2.EditValue : null)).ToString() == "Email");
            };
            ((Control)simpleButton_Testar_SMTP).Click += SimpleButton_Testar_Click;
            ((Control)simpleButton_Testar_IMAP).Click += SimpleButton_Testar_IMAP_Click;
            // Must run before Carregar: the attachment combo has to be filled before Carregar
            // positions it, and the validated controls must already be registered.
            Inicializar_Componentes();
            // myID changes only here, so a dialog opened without an ID keeps saving with an empty
            // ID.
            if (!string.IsNullOrWhiteSpace(sID))
            {
                myID = sID;
                Carregar();
            }
        }

        private void SimpleButton_Testar_IMAP_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by the SMTP test button; the chosen type decides which send path runs.
        /// </summary>
        private void SimpleButton_Testar_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless the registered required fields pass validation.
            if (caltarixValidacao.CALTARIX_Executar_Validacao(true))
            {
                if (((object)((BaseEdit)radioGroup_Tipo).EditValue).ToString() == "Email")
                {
                    Testar_Email_SMTP();
                }
                else if (((object)((BaseEdit)radioGroup_Tipo).EditValue).ToString() == "SMS")
                {
                    // SMS accounts can be saved but not tested.
                    Util.Mensagem.Exibir_Aviso("Tipo indisponível.");
                }
                else if (((object)((BaseEdit)radioGroup_Tipo).EditValue).ToString() == "MAILDOCKER")
                {
                    Testar_Email_Maildocker();
                }
                else
                {
                    // Reached only when the radio value is none of the three item values.
                    Util.Mensagem.Exibir_Aviso("Tipo de serviço inválido.");
                }
            }
        }

        /// <summary>
        /// Builds the form chrome, the repository list and the validation set; the constructor runs
        /// it once, before any loading.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Salvar is bound as the OK action. Salvar closes the form itself only on success.
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Ok, Salvar, false);
            ExtXtraForm.CALTARIX_Ajustar_Icone(this, CALTARIX.Resources.Icones_48.Email_1);
            // This connection serves only to fill the combo and is closed right after.
            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // Index 0 of this combo is treated as "no repository": Carregar selects it when the
            // account has none, and Salvar saves null for it.
            ExtComboBoxEdit.CALTARIX_Carregar_Repositorio(comboBoxEdit_Anexos, conexao, true, "<FUNÇÃO DESABILITADA>");
            conexao.Fechar();
            // Only these six fields are required. IMAP host and both ports are not validated.
            caltarixValidacao.CALTARIX_Adicionar_Controle((Control)radioGroup_Tipo, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle((Control)textEdit_Nome, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle((Control)textEdit_Conta, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle((Control)textEdit_Host_SMTP, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle((Control)textEdit_Usuario, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle((Control)textEdit_Senha, "");
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Reads the account identified by myID into the controls. When contaEmail.Carregar returns
        /// false, every field keeps its current value and no message is shown.
        /// </summary>
        private void Carregar()
        {
            // Iniciar and Descansar are paired through the finally block, so the busy state ends
            // even when loading throws.
            Util.Trabalho.Iniciar(true);
            try
            {
                clsEmail_Conta contaEmail = new clsEmail_Conta(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                contaEmail.ID = myID;
                if (contaEmail.Carregar())
                {
                    // These strings must match the values of the radio items. An unknown stored
                    // type is shown as Email.
                    if (contaEmail.Tipo == clsEmail_Conta.eEmail_Conta_Tipo.Email)
                    {
                        ((BaseEdit)radioGroup_Tipo).EditValue = "Email";
                    }
                    else if (contaEmail.Tipo == clsEmail_Conta.eEmail_Conta_Tipo.SMS)
                    {
                        ((BaseEdit)radioGroup_Tipo).EditValue = "SMS";
                    }
                    else if (contaEmail.Tipo == clsEmail_Conta.eEmail_Conta_Tipo.Email_API_Maildocker)
                    {
                        ((BaseEdit)radioGroup_Tipo).EditValue = "MAILDOCKER";
                    }
                    else
                    {
                        ((BaseEdit)radioGroup_Tipo).EditValue = "Email";
                    }
                    ((Control)textEdit_Nome).Text = contaEmail.Nome_Amigavel;
                    ((Control)textEdit_Conta).Text = contaEmail.From;
                    ((Control)textEdit_Host_SMTP).Text = contaEmail.Host_SMTP;
                    ((Control)textEdit_Usuario).Text = contaEmail.User;
                    ((Control)textEdit_Senha).Text = contaEmail.Password;
                    // Porta_SMTP is an int, assigned to the decimal Valor without loss; Salvar
                    // narrows it again to Int16.
                    caltarixTextEditNumero_Porta_SMTP.Valor = contaEmail.Porta_SMTP;
                    checkEdit_SSL.Checked = contaEmail.UseSSL;
                    checkEdit_StartTLS.Checked = contaEmail.StartTLS;
                    checkEdit_HTML.Checked = contaEmail.IsBodyHTML;
                    ((Control)textEdit_Host_IMAP).Text = contaEmail.Host_IMAP;
                    caltarixTextEditNumero_Porta_IMAP.Valor = contaEmail.Porta_IMAP;
                    // A stored repository is selected by its ID; with no repository the
                    // placeholder at index 0 is shown.
                    if (contaEmail.Repositorio_Anexos != null)
                    {
                        ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Anexos, contaEmail.Repositorio_Anexos.ID, 0);
                    }
                    else
                    {
                        comboBoxEdit_Anexos.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, (Control)null);
            }
            finally
            {
                // Validation runs again even if loading failed, so the field marks match what was
                // actually loaded.
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Validation fails before the busy indicator starts, so a failed check leaves nothing to
        /// reset.
        /// </summary>
        private void Salvar()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao(true))
            {
                return;
            }
            Util.Trabalho.Iniciar(true);
            try
            {
                // A new object is filled entirely from the screen, so every stored field is
                // overwritten with what is shown, including the IMAP fields and the HTML flag.
                clsEmail_Conta contaEmail = new clsEmail_Conta(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                contaEmail.ID = myID;
                // Any value other than the three known ones is saved as Email.
                if (((object)((BaseEdit)radioGroup_Tipo).EditValue).ToString() == "Email")
                {
                    contaEmail.Tipo = clsEmail_Conta.eEmail_Conta_Tipo.Email;
                }
                else if (((object)((BaseEdit)radioGroup_Tipo).EditValue).ToString() == "SMS")
                {
                    contaEmail.Tipo = clsEmail_Conta.eEmail_Conta_Tipo.SMS;
                }
                else if (((object)((BaseEdit)radioGroup_Tipo).EditValue).ToString() == "MAILDOCKER")
                {
                    contaEmail.Tipo = clsEmail_Conta.eEmail_Conta_Tipo.Email_API_Maildocker;
                }
                else
                {
                    contaEmail.Tipo = clsEmail_Conta.eEmail_Conta_Tipo.Email;
                }
                contaEmail.Nome_Amigavel = ((Control)textEdit_Nome).Text;
                contaEmail.From = ((Control)textEdit_Conta).Text;
                contaEmail.Host_SMTP = ((Control)textEdit_Host_SMTP).Text;
                contaEmail.User = ((Control)textEdit_Usuario).Text;
                contaEmail.Password = ((Control)textEdit_Senha).Text;
                // Convert.ToInt16 rounds the decimal and throws OverflowException above 32767.
                // Here the catch below reports it and the dialog stays open.
                contaEmail.Porta_SMTP = (int)Convert.ToInt16(caltarixTextEditNumero_Porta_SMTP.Valor);
                contaEmail.UseSSL = checkEdit_SSL.Checked;
                contaEmail.StartTLS = checkEdit_StartTLS.Checked;
                contaEmail.IsBodyHTML = checkEdit_HTML.Checked;
                contaEmail.Host_IMAP = ((Control)textEdit_Host_IMAP).Text;
                // IMAP port follows the same conversion but is not validated, so an untouched
                // field saves 0.
                contaEmail.Porta_IMAP = (int)Convert.ToInt16(caltarixTextEditNumero_Porta_IMAP.Valor);
                // Index 0 means no repository, so Repositorio_Anexos is set to null.
                if (comboBoxEdit_Anexos.SelectedIndex > 0)
                {
                    // Only the ID of the chosen item is carried.
                    contaEmail.Repositorio_Anexos = new clsRepositorio_Local((BriveVan.Objetos.clsSessao)null)
                    {
                        ID = ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Anexos).Chave
                    };
                }
                else
                {
                    contaEmail.Repositorio_Anexos = null;
                }
                // DialogResult and Close are reached only if saving did not throw. On error the
                // user keeps the entered values.
                contaEmail.Salvar();
                ((Form)this).DialogResult = DialogResult.OK;
                ((Form)this).Close();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, (Control)null);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Runs synchronously on the UI thread, so the form does not respond until SendEmail
        /// returns.
        /// </summary>
        private void Testar_Email_SMTP()
        {
            Util.Trabalho.Iniciar(true);
            // The test uses the values on screen, not the stored account, so it works before
            // saving.
            MailMan mailMan = new MailMan();
            mailMan.SmtpHost = ((Control)textEdit_Host_SMTP).Text;
            mailMan.SmtpUsername = ((Control)textEdit_Usuario).Text;
            mailMan.SmtpPassword = ((Control)textEdit_Senha).Text;
            // Same Int16 conversion as in Salvar. A port above 32767 throws here before any
            // connection is made.
            mailMan.SmtpPort = (int)Convert.ToInt16(caltarixTextEditNumero_Porta_SMTP.Valor);
            mailMan.SmtpSsl = checkEdit_SSL.Checked;
            mailMan.StartTLS = checkEdit_StartTLS.Checked;
            Email email = new Email();
            email.Subject = GlobalUtil.Titulo_Sistema + " | Teste de Email";
            // Body example: the system title, the build string, a blank line and then the fixed
            // test notice, separated by CRLF.
            email.Body = GlobalUtil.Titulo_Sistema + "\r\n" + GlobalUtil.Compilacao + "\r\n\r\n*** Mensagem Enviada como Teste de Configuração de Email ***";
            email.FromName = ((Control)textEdit_Nome).Text;
            email.FromAddress = ((Control)textEdit_Conta).Text;
            // The test message goes to the account's own From address.
            email.AddTo(((Control)textEdit_Nome).Text, ((Control)textEdit_Conta).Text);
            // SendEmail reports failure through its return value rather than by throwing, which is
            // why the result is checked below.
            bool enviado = mailMan.SendEmail(email);
            if (!enviado)
            {
                // LastErrorText carries the library's error detail for the failed send.
                Util.Erros.Processar_Erro(new Exception(mailMan.LastErrorText), (Control)null);
            }
            // The connection is closed whether or not the send succeeded.
            mailMan.CloseSmtpConnection();
            // The success message appears only after the connection has been closed.
            if (enviado)
            {
                Util.Mensagem.Exibir_Informacao("Email enviado com sucesso para " + ((Control)textEdit_Conta).Text, (Control)(object)this);
            }
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// The fields are reused for the API: Host holds the endpoint, User holds the apiKey and
        /// Password holds the apiSecret, as the captions say.
        /// </summary>
        private async void Testar_Email_Maildocker()
        {
            // The sole recipient is the account itself, the same name and address used as sender.
            EmailContato EmailContato = new EmailContato();
            EmailContato.Name = ((Control)textEdit_Nome).Text;
            EmailContato.Email = ((Control)textEdit_Conta).Text;
            System.Collections.Generic.List<EmailContato> EmailTos = new System.Collections.Generic.List<EmailContato>();
            EmailTos.Add(EmailContato);
            EmailEnvioRequest EmailMessage = new EmailEnvioRequest();
            EmailMessage.From = new EmailContato
            {
                Name = ((Control)textEdit_Nome).Text,
                Email = ((Control)textEdit_Conta).Text
            };
            EmailMessage.Subject = GlobalUtil.Titulo_Sistema + " | Teste de Email";
            EmailMessage.Text = GlobalUtil.Titulo_Sistema + "\r\n" + GlobalUtil.Compilacao + "\r\n\r\n*** Mensagem Enviada como Teste de Configuração de Email ***";
            // The HTML part gets the same plain text, line breaks included.
            EmailMessage.Html = GlobalUtil.Titulo_Sistema + "\r\n" + GlobalUtil.Compilacao + "\r\n\r\n*** Mensagem Enviada como Teste de Configuração de Email ***";
            EmailMessage.To = EmailTos;
            // The three text fields are passed positionally as endpoint, apiKey and apiSecret; the
            // subject and bodies come from EmailMessage.
            EmailEnvioResultado EmailRetorno = await EmailService.EnviarAsync(((Control)textEdit_Host_SMTP).Text, ((Control)textEdit_Usuario).Text, ((Control)textEdit_Senha).Text, EmailMessage);
            // The raw HTTP status, the response body and the JSON size are always shown, whether
            // the call succeeded or failed.
            string sRetorno = "HTTP " + EmailRetorno.StatusCode.ToString() + " " + EmailRetorno.ReasonPhrase + "\r\n\r\n" + EmailRetorno.ResponseBody + "\r\n\r\nJSON bytes: " + EmailRetorno.JsonBytes.ToString();
            Util.Mensagem.Exibir_Informacao(sRetorno, (Control)(object)this);
        }

        /// <summary>
        /// Disposing the components container also disposes caltarixValidacao, which was created
        /// inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Inside the Root group, from top to bottom: Tipo and the image at y 0,
        /// Geral at 122, Credenciais at 301, the SMTP or API host at 416 and IMAP at 489, ending
        /// with a 10-pixel spacer at 562.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmail_Conta));
            this.simpleButton_Testar_SMTP = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            this.comboBoxEdit_Anexos = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Testar_IMAP = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Senha = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_HTML = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Usuario = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_StartTLS = new DevExpress.XtraEditors.CheckEdit();
            this.caltarixTextEditNumero_Porta_IMAP = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.checkEdit_SSL = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Host_IMAP = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_Tipo = new DevExpress.XtraEditors.RadioGroup();
            this.caltarixTextEditNumero_Porta_SMTP = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.textEdit_Host_SMTP = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Conta = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Anexos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Senha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_HTML.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Usuario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_StartTLS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SSL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Host_IMAP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Host_SMTP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            base.SuspendLayout();
            this.simpleButton_Testar_SMTP.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Testar_SMTP.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Testar_SMTP.Location = new System.Drawing.Point(431, 446);
            this.simpleButton_Testar_SMTP.Name = "simpleButton_Testar_SMTP";
            this.simpleButton_Testar_SMTP.Size = new System.Drawing.Size(92, 38);
            this.simpleButton_Testar_SMTP.StyleController = this.layoutControl_Principal;
            this.simpleButton_Testar_SMTP.TabIndex = 16;
            this.simpleButton_Testar_SMTP.Text = "Testar";
            this.layoutControl_Principal.Controls.Add(this.svgImageBox1);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Anexos);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Testar_IMAP);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Senha);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_HTML);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Usuario);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Testar_SMTP);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_StartTLS);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_Porta_IMAP);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_SSL);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Host_IMAP);
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Tipo);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_Porta_SMTP);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Host_SMTP);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Conta);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(420, 422, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(532, 576);
            this.layoutControl_Principal.TabIndex = 1;
            this.layoutControl_Principal.Text = "layoutControl1";
            this.svgImageBox1.Location = new System.Drawing.Point(354, 4);
            this.svgImageBox1.Name = "svgImageBox1";
            this.svgImageBox1.Size = new System.Drawing.Size(174, 118);
            this.svgImageBox1.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            this.svgImageBox1.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageBox1.SvgImage");
            this.svgImageBox1.TabIndex = 19;
            this.svgImageBox1.Text = "svgImageBox1";
            this.comboBoxEdit_Anexos.Location = new System.Drawing.Point(9, 252);
            this.comboBoxEdit_Anexos.Name = "comboBoxEdit_Anexos";
            this.comboBoxEdit_Anexos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboBoxEdit_Anexos.Size = new System.Drawing.Size(514, 20);
            this.comboBoxEdit_Anexos.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Anexos.TabIndex = 18;
            this.simpleButton_Testar_IMAP.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Testar_IMAP.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Testar_IMAP.Location = new System.Drawing.Point(431, 519);
            this.simpleButton_Testar_IMAP.Name = "simpleButton_Testar_IMAP";
            this.simpleButton_Testar_IMAP.Size = new System.Drawing.Size(92, 38);
            this.simpleButton_Testar_IMAP.StyleController = this.layoutControl_Principal;
            this.simpleButton_Testar_IMAP.TabIndex = 17;
            this.simpleButton_Testar_IMAP.Text = "Testar";
            this.textEdit_Senha.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textEdit_Senha.EditValue = "";
            this.textEdit_Senha.Location = new System.Drawing.Point(9, 391);
            this.textEdit_Senha.Name = "textEdit_Senha";
            this.textEdit_Senha.Properties.UseSystemPasswordChar = true;
            this.textEdit_Senha.Size = new System.Drawing.Size(514, 20);
            this.textEdit_Senha.StyleController = this.layoutControl_Principal;
            this.textEdit_Senha.TabIndex = 12;
            this.checkEdit_HTML.EditValue = true;
            this.checkEdit_HTML.Location = new System.Drawing.Point(357, 276);
            this.checkEdit_HTML.Name = "checkEdit_HTML";
            this.checkEdit_HTML.Properties.Caption = "Aceitar HTML Body";
            this.checkEdit_HTML.Size = new System.Drawing.Size(166, 20);
            this.checkEdit_HTML.StyleController = this.layoutControl_Principal;
            this.checkEdit_HTML.TabIndex = 15;
            this.textEdit_Usuario.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textEdit_Usuario.Location = new System.Drawing.Point(9, 349);
            this.textEdit_Usuario.Name = "textEdit_Usuario";
            this.textEdit_Usuario.Size = new System.Drawing.Size(514, 20);
            this.textEdit_Usuario.StyleController = this.layoutControl_Principal;
            this.textEdit_Usuario.TabIndex = 10;
            this.checkEdit_StartTLS.Location = new System.Drawing.Point(178, 276);
            this.checkEdit_StartTLS.Name = "checkEdit_StartTLS";
            this.checkEdit_StartTLS.Properties.Caption = "Habilitar StartTLS";
            this.checkEdit_StartTLS.Size = new System.Drawing.Size(175, 20);
            this.checkEdit_StartTLS.StyleController = this.layoutControl_Principal;
            this.checkEdit_StartTLS.TabIndex = 14;
            this.caltarixTextEditNumero_Porta_IMAP.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.caltarixTextEditNumero_Porta_IMAP.Location = new System.Drawing.Point(327, 537);
            this.caltarixTextEditNumero_Porta_IMAP.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Porta_IMAP.Mascara = "##0";
            this.caltarixTextEditNumero_Porta_IMAP.Name = "caltarixTextEditNumero_Porta_IMAP";
            this.caltarixTextEditNumero_Porta_IMAP.Size = new System.Drawing.Size(100, 20);
            this.caltarixTextEditNumero_Porta_IMAP.TabIndex = 10;
            this.caltarixTextEditNumero_Porta_IMAP.Valor = 0m;
            this.checkEdit_SSL.Location = new System.Drawing.Point(9, 276);
            this.checkEdit_SSL.Name = "checkEdit_SSL";
            this.checkEdit_SSL.Properties.Caption = "Habilitar SSL";
            this.checkEdit_SSL.Size = new System.Drawing.Size(165, 20);
            this.checkEdit_SSL.StyleController = this.layoutControl_Principal;
            this.checkEdit_SSL.TabIndex = 13;
            this.textEdit_Host_IMAP.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textEdit_Host_IMAP.Location = new System.Drawing.Point(9, 537);
            this.textEdit_Host_IMAP.Name = "textEdit_Host_IMAP";
            this.textEdit_Host_IMAP.Size = new System.Drawing.Size(314, 20);
            this.textEdit_Host_IMAP.StyleController = this.layoutControl_Principal;
            this.textEdit_Host_IMAP.TabIndex = 9;
            this.radioGroup_Tipo.Location = new System.Drawing.Point(9, 30);
            this.radioGroup_Tipo.Name = "radioGroup_Tipo";
            this.radioGroup_Tipo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Tipo.Properties.Columns = 1;
            this.radioGroup_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[3]
            {
                new DevExpress.XtraEditors.Controls.RadioGroupItem("Email", "Email (SMTP/IMAP nativo)"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("SMS", "SMS (API com serviço de terceiros)"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("MAILDOCKER", "Email - API Maildocker")
            });
            this.radioGroup_Tipo.Size = new System.Drawing.Size(296, 87);
            this.radioGroup_Tipo.StyleController = this.layoutControl_Principal;
            this.radioGroup_Tipo.TabIndex = 4;
            this.caltarixTextEditNumero_Porta_SMTP.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.caltarixTextEditNumero_Porta_SMTP.Location = new System.Drawing.Point(327, 464);
            this.caltarixTextEditNumero_Porta_SMTP.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Porta_SMTP.Mascara = "##0";
            this.caltarixTextEditNumero_Porta_SMTP.Name = "caltarixTextEditNumero_Porta_SMTP";
            this.caltarixTextEditNumero_Porta_SMTP.Size = new System.Drawing.Size(100, 20);
            this.caltarixTextEditNumero_Porta_SMTP.TabIndex = 8;
            this.caltarixTextEditNumero_Porta_SMTP.Valor = 0m;
            this.textEdit_Host_SMTP.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textEdit_Host_SMTP.Location = new System.Drawing.Point(9, 464);
            this.textEdit_Host_SMTP.Name = "textEdit_Host_SMTP";
            this.textEdit_Host_SMTP.Size = new System.Drawing.Size(314, 20);
            this.textEdit_Host_SMTP.StyleController = this.layoutControl_Principal;
            this.textEdit_Host_SMTP.TabIndex = 6;
            this.textEdit_Nome.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textEdit_Nome.Location = new System.Drawing.Point(9, 170);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(514, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome.TabIndex = 2;
            this.textEdit_Conta.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textEdit_Conta.Location = new System.Drawing.Point(9, 212);
            this.textEdit_Conta.Name = "textEdit_Conta";
            this.textEdit_Conta.Size = new System.Drawing.Size(514, 20);
            this.textEdit_Conta.StyleController = this.layoutControl_Principal;
            this.textEdit_Conta.TabIndex = 4;
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[8] { this.layoutControlGroup2, this.layoutControlGroup3, this.layoutControlGroup4, this.layoutControlGroup5, this.layoutControlGroup1, this.emptySpaceItem1, this.emptySpaceItem4, this.layoutControlItem17 });
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(532, 576);
            this.Root.TextVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[3] { this.layoutControlItem5, this.layoutControlItem6, this.layoutControlItem9 });
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 416);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Size = new System.Drawing.Size(528, 73);
            this.layoutControlGroup2.Text = "Host SMTP ou API Endpoint";
            this.layoutControlItem5.Control = this.textEdit_Host_SMTP;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(318, 42);
            this.layoutControlItem5.Text = "Servidor (Host):";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(77, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            this.layoutControlItem6.Control = this.caltarixTextEditNumero_Porta_SMTP;
            this.layoutControlItem6.Location = new System.Drawing.Point(318, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(104, 0);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(104, 42);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(104, 42);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Porta (Ex: 587):";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(78, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            this.layoutControlItem9.Control = this.simpleButton_Testar_SMTP;
            this.layoutControlItem9.Location = new System.Drawing.Point(422, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(96, 42);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(96, 42);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(96, 42);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[3] { this.layoutControlItem7, this.layoutControlItem8, this.layoutControlItem15 });
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 489);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup3.Size = new System.Drawing.Size(528, 73);
            this.layoutControlGroup3.Text = "Host IMAP";
            this.layoutControlItem7.Control = this.textEdit_Host_IMAP;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(318, 42);
            this.layoutControlItem7.Text = "Servidor (Host):";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(77, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            this.layoutControlItem8.Control = this.caltarixTextEditNumero_Porta_IMAP;
            this.layoutControlItem8.Location = new System.Drawing.Point(318, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(104, 0);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(104, 42);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(104, 42);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "Porta (Ex: 993):";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(78, 13);
            this.layoutControlItem8.TextToControlDistance = 5;
            this.layoutControlItem15.Control = this.simpleButton_Testar_IMAP;
            this.layoutControlItem15.Location = new System.Drawing.Point(422, 0);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(96, 42);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(96, 42);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(96, 42);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.TextVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[6] { this.layoutControlItem3, this.layoutControlItem4, this.layoutControlItem10, this.layoutControlItem11, this.layoutControlItem12, this.layoutControlItem16 });
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 122);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup4.Size = new System.Drawing.Size(528, 179);
            this.layoutControlGroup4.Text = "Geral";
            this.layoutControlItem3.Control = this.textEdit_Nome;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(518, 42);
            this.layoutControlItem3.Text = "Nome Amigável:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(77, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            this.layoutControlItem4.Control = this.textEdit_Conta;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(518, 42);
            this.layoutControlItem4.Text = "Conta (Email / From):";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(102, 13);
            this.layoutControlItem4.TextToControlDistance = 5;
            this.layoutControlItem10.Control = this.checkEdit_SSL;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 124);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(169, 24);
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlItem11.Control = this.checkEdit_StartTLS;
            this.layoutControlItem11.Location = new System.Drawing.Point(169, 124);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(179, 24);
            this.layoutControlItem11.TextVisible = false;
            this.layoutControlItem12.Control = this.checkEdit_HTML;
            this.layoutControlItem12.Location = new System.Drawing.Point(348, 124);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(170, 24);
            this.layoutControlItem12.TextVisible = false;
            this.layoutControlItem16.Control = this.comboBoxEdit_Anexos;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(518, 40);
            this.layoutControlItem16.Text = "Repositório para armazrnamento de anexos:";
            this.layoutControlItem16.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(214, 13);
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[2] { this.layoutControlItem13, this.layoutControlItem14 });
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 301);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup5.Size = new System.Drawing.Size(528, 115);
            this.layoutControlGroup5.Text = "Credenciais";
            this.layoutControlItem13.Control = this.textEdit_Usuario;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(518, 42);
            this.layoutControlItem13.Text = "Usuário / apiKey:";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(82, 13);
            this.layoutControlItem13.TextToControlDistance = 5;
            this.layoutControlItem14.Control = this.textEdit_Senha;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(518, 42);
            this.layoutControlItem14.Text = "Senha / apiSecret:";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem14.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(89, 13);
            this.layoutControlItem14.TextToControlDistance = 5;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[1] { this.layoutControlItem2 });
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(310, 122);
            this.layoutControlGroup1.Text = "Tipo";
            this.layoutControlItem2.Control = this.radioGroup_Tipo;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(300, 91);
            this.layoutControlItem2.TextVisible = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(310, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(40, 122);
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 562);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(528, 10);
            this.layoutControlItem17.Control = this.svgImageBox1;
            this.layoutControlItem17.Location = new System.Drawing.Point(350, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(178, 122);
            this.layoutControlItem17.TextVisible = false;
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(532, 576);
            base.Controls.Add(this.layoutControl_Principal);
            base.Name = "frmEmail_Conta";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Conta de Email";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Anexos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Senha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_HTML.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Usuario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_StartTLS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SSL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Host_IMAP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Host_SMTP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
