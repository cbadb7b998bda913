/*
 * Edits a backup destination record in place through a modal dialog. Editar builds the form; the
 * constructor fills both combo boxes, loads the record's values with Preencher and only then wires
 * the change handlers. Ajustar_Tipo and Ajustar_Tls show, hide and relabel controls for the chosen
 * protocol and TLS mode. Confirmar validates the input, writes it back into the same record and
 * closes with OK. Cancel changes nothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CALTARIX.Extensions;

namespace BriveVan._Painel_Controle.Backup
{
    /// <summary>
    /// Destino remoto: protocolo (FTP/SFTP/S3), servidor, porta, usuário, senha, pasta e -
    /// no FTP - a segurança do canal (TLS). O S3 tem interface própria: endpoint de serviço, bucket e
    /// região, que é onde o campo “Servidor” do FTP não serve.
    /// </summary>
    public partial class frmBackup_Destino_Remoto : DevExpress.XtraEditors.XtraForm
    {
        private readonly Objetos.Backup.clsBackup_Destino myDestino;

        /// <summary>
        /// The order of this array is the combo's index mapping. Preencher and Tipo_Escolhido both
        /// translate between a type and its position here, so a new type must be added here and
        /// given a text in Texto_Tipo.
        /// </summary>
        private static readonly Objetos.Backup.clsBackup_Destino.eTipo[] myTipos = new[]
        {
            Objetos.Backup.clsBackup_Destino.eTipo.FTP,
            Objetos.Backup.clsBackup_Destino.eTipo.SFTP,
            Objetos.Backup.clsBackup_Destino.eTipo.S3
        };

        /// <summary>
        /// Returns true only when Confirmar has set DialogResult to OK, which happens after it has
        /// written into objDestino. Any other close leaves the object unchanged.
        /// </summary>
        public static bool Editar(IWin32Window objDono, Objetos.Backup.clsBackup_Destino objDestino)
        {
            using (frmBackup_Destino_Remoto oForm = new frmBackup_Destino_Remoto(objDestino))
            {
                return oForm.ShowDialog(objDono) == DialogResult.OK;
            }
        }

        private frmBackup_Destino_Remoto(Objetos.Backup.clsBackup_Destino objDestino)
        {
            InitializeComponent();

            myDestino = objDestino;
            comboBoxEdit_Tipo.Properties.Items.AddRange(myTipos.Select(t => (object)Texto_Tipo(t)).ToArray());
            // Item positions are cast to and from eTls in Preencher and Confirmar, and Ajustar_Tls
            // treats index 0 as no encryption. The order must therefore match the enum.
            comboBoxEdit_Tls.Properties.Items.AddRange(new object[]
            {
                "Nenhum (FTP comum)",
                "Explícito (AUTH TLS, porta 21) (BETA)",
                "Implícito (porta 990) (BETA)"
            });

            // Handlers are attached after filling, so loading values does not trigger them.
            // Preencher calls both adjusters itself.
            Preencher();

            comboBoxEdit_Tls.EditValueChanged += (s, e) => Ajustar_Tls();
            comboBoxEdit_Tipo.EditValueChanged += (s, e) => Ajustar_Tipo();

            simpleButton_OK.Click += (s, e) => Confirmar();
            simpleButton_Cancelar.Click += (s, e) => DialogResult = DialogResult.Cancel;
        }

        private static string Texto_Tipo(Objetos.Backup.clsBackup_Destino.eTipo enTipo)
        {
            switch (enTipo)
            {
                case Objetos.Backup.clsBackup_Destino.eTipo.FTP:
                    return "FTP / FTPS";
                case Objetos.Backup.clsBackup_Destino.eTipo.SFTP:
                    return "SFTP";
                case Objetos.Backup.clsBackup_Destino.eTipo.S3:
                    return "S3 e compatíveis";
                default:
                    return enTipo.ToString();
            }
        }

        private void Preencher()
        {
            Objetos.Backup.clsBackup_Destino_Parametros oParam = Objetos.Backup.clsBackup_Destino_Parametros.Ler(myDestino.Parametros);

            int iIndice = Array.IndexOf(myTipos, myDestino.Tipo);
            // A stored type missing from myTipos falls back to the first entry, FTP.
            comboBoxEdit_Tipo.SelectedIndex = iIndice >= 0 ? iIndice : 0;

            textEdit_Host.Text = oParam.Host;
            spinEdit_Porta.EditValue = oParam.Porta;
            textEdit_Usuario.Text = oParam.Usuario;
            // The stored password is never loaded. The status label tells whether one exists, and
            // leaving the box blank keeps it.
            textEdit_Senha.Text = string.Empty;
            labelControl_Senha_Situacao.Text = myDestino.Senha_Definida ? "senha definida (em branco mantém)" : "sem senha";
            // When the record's type is the enum's default value, the folder box starts blank
            // instead of showing Caminho.
            textEdit_Pasta.Text = myDestino.Tipo == default(Objetos.Backup.clsBackup_Destino.eTipo) ? string.Empty : myDestino.Caminho;
            comboBoxEdit_Tls.SelectedIndex = (int)oParam.Tls;
            checkEdit_Passivo.Checked = oParam.Passivo;
            checkEdit_Aceitar_Certificado.Checked = oParam.Aceitar_Certificado;
            textEdit_Impressao.Text = oParam.Impressao_Digital;
            textEdit_Bucket.Text = oParam.Bucket;
            textEdit_Regiao.Text = oParam.Regiao;

            Ajustar_Tls();
            Ajustar_Tipo();
        }

        private Objetos.Backup.clsBackup_Destino.eTipo Tipo_Escolhido()
        {
            // With no selection (index -1) the form behaves as FTP.
            return comboBoxEdit_Tipo.SelectedIndex >= 0 ? myTipos[comboBoxEdit_Tipo.SelectedIndex] : Objetos.Backup.clsBackup_Destino.eTipo.FTP;
        }

        private void Ajustar_Tipo()
        {
            Objetos.Backup.clsBackup_Destino.eTipo enTipo = Tipo_Escolhido();
            bool bFtp = enTipo == Objetos.Backup.clsBackup_Destino.eTipo.FTP;
            bool bSftp = enTipo == Objetos.Backup.clsBackup_Destino.eTipo.SFTP;
            bool bS3 = enTipo == Objetos.Backup.clsBackup_Destino.eTipo.S3;

            //TLS e modo passivo são do FTP comum; SFTP e S3 têm segurança imposta.
            labelControl_Tls.Visible = comboBoxEdit_Tls.Visible = bFtp;
            checkEdit_Passivo.Visible = checkEdit_Aceitar_Certificado.Visible = bFtp;
            //A impressão digital confere a chave do servidor SFTP.
            labelControl_Impressao.Visible = textEdit_Impressao.Visible = bSftp;
            labelControl_Bucket.Visible = textEdit_Bucket.Visible = bS3;
            labelControl_Regiao.Visible = textEdit_Regiao.Visible = bS3;
            //No S3 o campo é o endpoint do serviço.
            labelControl_Porta.Visible = spinEdit_Porta.Visible = !bS3;
            labelControl_Porta_Dica.Visible = !bS3;
            labelControl_Host.Text = bS3 ? "Endpoint:" : "Servidor:";
            textEdit_Host.Properties.NullValuePrompt = bS3 ? "s3.amazonaws.com, s3.wasabisys.com, s3.us-west-004.backblazeb2.com..." : string.Empty;
            labelControl_Usuario.Text = bS3 ? "Access key:" : "Usuário:";
            labelControl_Senha.Text = bS3 ? "Secret key:" : "Senha:";
            labelControl_Pasta.Text = bS3 ? "Prefixo (pasta):" : "Pasta remota:";
            textEdit_Pasta.Properties.NullValuePrompt = bS3 ? "em branco = raiz do bucket" : "em branco = pasta inicial do usuário";
            labelControl_Porta_Dica.Text = bSftp ? "0 = padrão (22)" : "0 = padrão (21; 990 no TLS implícito)";
        }

        private void Ajustar_Tls()
        {
            // Index 0 is the plain FTP entry. Clearing the checkbox when disabled stops Confirmar
            // from saving a certificate exception for an unencrypted channel.
            bool bProtegido = comboBoxEdit_Tls.SelectedIndex > 0;
            checkEdit_Aceitar_Certificado.Enabled = bProtegido;
            if (!bProtegido) checkEdit_Aceitar_Certificado.Checked = false;
        }

        private void Confirmar()
        {
            //No S3 o “Host” é o endpoint do serviço e o bucket é obrigatório.
            bool bS3 = Tipo_Escolhido() == Objetos.Backup.clsBackup_Destino.eTipo.S3;

            // Checks run in order host, user, bucket. The first failure shows a warning, focuses
            // that field and leaves the dialog open.
            if (textEdit_Host.Text.IsNullOrWhiteSpace())
            {
                Util.Mensagem.Exibir_Aviso(bS3 ? "Informe o endpoint do serviço (ex.: s3.wasabisys.com)." : "Informe o servidor (endereço ou IP).", this);
                textEdit_Host.Focus();
                return;
            }
            if (textEdit_Usuario.Text.IsNullOrWhiteSpace())
            {
                Util.Mensagem.Exibir_Aviso(bS3 ? "Informe a access key." : "Informe o usuário do servidor.", this);
                textEdit_Usuario.Focus();
                return;
            }
            if (bS3 && textEdit_Bucket.Text.IsNullOrWhiteSpace())
            {
                Util.Mensagem.Exibir_Aviso("Informe o bucket.", this);
                textEdit_Bucket.Focus();
                return;
            }

            // Starts from the stored parameters rather than a blank object, then overwrites each
            // field this form edits. Fields hidden for the chosen type are saved too.
            Objetos.Backup.clsBackup_Destino_Parametros oParam = Objetos.Backup.clsBackup_Destino_Parametros.Ler(myDestino.Parametros);
            oParam.Host = textEdit_Host.Text.Trim();
            // The spinner holds whole numbers up to 65535. 0 means the protocol default shown in
            // the hint label.
            oParam.Porta = Convert.ToInt32(spinEdit_Porta.EditValue);
            oParam.Usuario = textEdit_Usuario.Text.Trim();
            oParam.Tls = (Objetos.Backup.clsBackup_Destino_Parametros.eTls)comboBoxEdit_Tls.SelectedIndex;
            oParam.Passivo = checkEdit_Passivo.Checked;
            oParam.Aceitar_Certificado = checkEdit_Aceitar_Certificado.Checked;
            oParam.Impressao_Digital = textEdit_Impressao.Text.Trim();
            oParam.Bucket = textEdit_Bucket.Text.Trim();
            oParam.Regiao = textEdit_Regiao.Text.Trim();

            myDestino.Tipo = Tipo_Escolhido();
            //Em branco grava "." (pasta inicial do usuário ou raiz do bucket).
            string strPasta = textEdit_Pasta.Text.Trim().Replace('\\', '/');
            myDestino.Caminho = strPasta.Length > 0 ? strPasta : ".";
            myDestino.Parametros = oParam.Gravar();

            //Senha vazia = mantém a anterior.
            if (textEdit_Senha.Text.Length > 0) myDestino.Senha = textEdit_Senha.Text;

            // Setting DialogResult closes the modal form and makes Editar return true.
            DialogResult = DialogResult.OK;
        }
    }
}
