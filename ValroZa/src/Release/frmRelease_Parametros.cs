/*
 * Shows this machine's release settings, held in clsRelease_Parametros, lets the user edit them,
 * and writes them back only after Salvar has checked them. The constructor fills the editors,
 * loads the FTP hosts from clsRelease_Envio.Listar_Hosts, and then attaches the button handlers.
 * If the host list cannot be loaded, the lookup is disabled. Salvar treats that disabled state as
 * a sign to leave the stored Host_ID unchanged.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValroZa.Release {
    public partial class frmRelease_Parametros : XtraForm {
        //======================================================================
        public frmRelease_Parametros() {
            InitializeComponent();

            textEdit_Versao_Dev.Text = clsRelease_Parametros.Versao_Dev;
            buttonEdit_Pasta_Dev.Text = clsRelease_Parametros.Pasta_Dev;
            buttonEdit_Pasta_Pacotes.Text = clsRelease_Parametros.Pasta_Pacotes;
            textEdit_Pasta_Host.Text = clsRelease_Parametros.Pasta_Host;

            // If this fails it disables lookUpEdit_Host, and Salvar later checks that state before
            // saving the host.
            Carregar_Hosts();

            //Botão Limpar no lookup de host: sem host, sem envio ao FTP
            this.lookUpEdit_Host.Properties.ButtonClick += (s, e) => {
                // Only the Delete button clears the host, which brings back the NullText. The
                // Combo button still opens the list as usual.
                if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete) {
                    this.lookUpEdit_Host.EditValue = null;
                }
            };

            this.buttonEdit_Pasta_Dev.Properties.ButtonClick += (s, e) => {
                Escolher_Pasta(this.buttonEdit_Pasta_Dev, "Pasta com as DLLs da DevExpress que vão no pacote FULL, com a subpasta pt-BR da tradução");
            };
            this.buttonEdit_Pasta_Pacotes.Properties.ButtonClick += (s, e) => {
                Escolher_Pasta(this.buttonEdit_Pasta_Pacotes, "Pasta onde os pacotes do release são gerados");
            };

            // Cancel needs no handler because the designer gives that button DialogResult.Cancel.
            this.simpleButton_Salvar.Click += (s, e) => { Salvar(); };
        }
        //======================================================================

        //======================================================================
        private void Carregar_Hosts() {
            System.Data.DataTable dtt;

            try {
                dtt = clsRelease_Envio.Listar_Hosts();

            } catch (Exception ex) {
                //Sem banco a tela continua abrindo: a versão e as pastas ainda são editáveis e gravam local
                this.lookUpEdit_Host.Enabled = false;

                string sAviso = "Não foi possível ler o cadastro de Hosts de Storage no servidor da CALTARIX Sistemas, então o host do FTP de release não pode ser trocado agora. O que já estava gravado continua valendo. " + ex.Message;
                // The warning waits for the Shown event because the form is not yet visible while
                // the constructor runs.
                this.Shown += (s, e) => { Util.Mensagem.Exibir_Aviso(sAviso, this); };
                return;
            }
            this.lookUpEdit_Host.Properties.DataSource = dtt;

            int iHost = clsRelease_Parametros.Host_ID;

            // A stored host is selected only if it is still in the list. For example, if Host_ID 7
            // is missing, the lookup stays empty. Saving then asks for a host when a host folder
            // is filled in, or otherwise stores 0.
            if (iHost > 0 && dtt.AsEnumerable().Any(r => Convert.ToInt32(r["cahost_id"]) == iHost)) {
                // The value is taken from the row so that EditValue keeps the column's own type
                // instead of the local int.
                this.lookUpEdit_Host.EditValue = dtt.AsEnumerable().First(r => Convert.ToInt32(r["cahost_id"]) == iHost)["cahost_id"];

            } else if (iHost == 0 && dtt.Rows.Count == 1) {
                //Sem host gravado e só um FTP cadastrado: preenche p/ usuário não esquecer de escolher
                this.lookUpEdit_Host.EditValue = dtt.Rows[0]["cahost_id"];
            }
        }
        //======================================================================

        //======================================================================
        private void Escolher_Pasta(DevExpress.XtraEditors.ButtonEdit objEditor, string sDescricao) {
            using (System.Windows.Forms.FolderBrowserDialog objDialogo = new System.Windows.Forms.FolderBrowserDialog()) {
                objDialogo.Description = sDescricao;

                // The dialog starts in the current folder only when that text names an existing
                // directory.
                if (System.IO.Directory.Exists(objEditor.Text)) {
                    objDialogo.SelectedPath = objEditor.Text;
                }
                // If the dialog is cancelled, the text is left as it was.
                if (objDialogo.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                    objEditor.Text = objDialogo.SelectedPath;
                }
            }
        }
        //======================================================================

        //======================================================================
        private void Salvar() {
            string sVersao_Dev = this.textEdit_Versao_Dev.Text.Trim();

            // The checks run in order: version, then local folders, then the host and host-folder
            // pair. The first one that fails shows a warning and returns, and nothing is saved.
            if (sVersao_Dev == string.Empty) {
                Util.Mensagem.Exibir_Aviso("Informe a versão Dev, que vai no nome dos pacotes. Exemplo: 26.1.", this);
                return;
            }
            // "26.1" passes this check, but a value with a path separator such as "26/1" is
            // rejected.
            if (sVersao_Dev.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0) {
                Util.Mensagem.Exibir_Aviso("A versão Dev \"" + sVersao_Dev + "\" tem caractere que não pode ir em nome de arquivo.", this);
                return;
            }
            foreach (ButtonEdit objEditor in new ButtonEdit[] { this.buttonEdit_Pasta_Dev, this.buttonEdit_Pasta_Pacotes }) {
                string sPasta = objEditor.Text.Trim();

                // An empty folder is allowed. The check uses the trimmed text, but the save below
                // stores the editor text as typed.
                if (sPasta != string.Empty && !System.IO.Directory.Exists(sPasta)) {
                    Util.Mensagem.Exibir_Aviso("A pasta " + sPasta + " não existe nesta máquina. Escolha uma pasta existente ou deixe o campo vazio.", this);
                    objEditor.Focus();
                    return;
                }
            }

            // Both null and DBNull count as no host selected.
            bool bComHost = this.lookUpEdit_Host.EditValue != null && this.lookUpEdit_Host.EditValue != DBNull.Value;
            string sPastaHost = this.textEdit_Pasta_Host.Text.Trim();

            if (bComHost && sPastaHost == string.Empty) {
                Util.Mensagem.Exibir_Aviso("Informe a pasta no host onde os pacotes ficam, por exemplo /releases/26.1. Para não enviar ao FTP, limpe o host.", this);
                this.textEdit_Pasta_Host.Focus();
                return;
            }
            // This check is skipped while the lookup is disabled, so a host folder can still be
            // saved when the host list failed to load.
            if (!bComHost && sPastaHost != string.Empty && this.lookUpEdit_Host.Enabled) {
                //Pasta digitada mas host limpo: ambiguidade entre "enviar ao host errado" e "não enviar"
                Util.Mensagem.Exibir_Aviso("Escolha o host do FTP de release, ou limpe a pasta no host para não enviar ao FTP.", this);
                this.lookUpEdit_Host.Focus();
                return;
            }

            clsRelease_Parametros.Versao_Dev = sVersao_Dev;
            clsRelease_Parametros.Pasta_Dev = this.buttonEdit_Pasta_Dev.Text;
            clsRelease_Parametros.Pasta_Pacotes = this.buttonEdit_Pasta_Pacotes.Text;

            if (this.lookUpEdit_Host.Enabled) {
                //Só regrava o host se a lista de hosts carregou; senão "0" apagaria um host que já estava gravado por engano
                clsRelease_Parametros.Host_ID = bComHost ? Convert.ToInt32(this.lookUpEdit_Host.EditValue) : 0;
            }
            // Only a non-empty folder is passed to Normalizar_Pasta. An empty one is stored as
            // empty.
            clsRelease_Parametros.Pasta_Host = sPastaHost == string.Empty ? string.Empty : clsRelease_Envio.Normalizar_Pasta(sPastaHost);

            // OK tells the caller that the settings were written.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        //======================================================================
    }
}
