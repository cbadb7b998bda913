/*
 * Options dialog that asks whether to generate the packages and whether to send them. It starts
 * from the choices saved in clsRelease_Parametros and, when Iniciar is clicked, returns OK with
 * the choices in Gerar_Pacotes and Enviar_Pacotes.
 */
using DevExpress.XtraEditors;

namespace ValroZa.Release
{
    /// <summary>
    /// O que gerar e se envia ao FTP, com o que já ficou guardado nos Parâmetros da Máquina na vez anterior.
    /// </summary>
    public partial class frmRelease_Opcoes : XtraForm
    {
        public bool Gerar_Pacotes { get; private set; }
        public bool Enviar_Pacotes { get; private set; }

        public frmRelease_Opcoes()
        {
            InitializeComponent();
            string sPasta = clsRelease_Parametros.Pasta_Pacotes;
            // Without a packages folder, generating can't be chosen. Because the box is disabled,
            // Iniciar also leaves the saved generate option unchanged.
            if (sPasta == string.Empty)
            {
                this.checkEdit_Gerar.Properties.Caption = "Gerar os pacotes (informe a pasta dos pacotes nos Parâmetros da Máquina)";
                this.checkEdit_Gerar.Checked = false;
                this.checkEdit_Gerar.Enabled = false;
            }
            else
            {
                this.checkEdit_Gerar.Properties.Caption = "Gerar os pacotes em " + sPasta;
                this.checkEdit_Gerar.Checked = clsRelease_Parametros.Opcao_Gerar_Pacotes;
            }
            if (!clsRelease_Parametros.Envio_Configurado)
                this.checkEdit_Enviar.Properties.Caption = "Enviar os pacotes ao FTP de release (escolha o host e a pasta nos Parâmetros da Máquina)";
            // Send starts checked only if sending is configured and it was chosen last time.
            this.checkEdit_Enviar.Checked = clsRelease_Parametros.Envio_Configurado && clsRelease_Parametros.Opcao_Enviar_Pacotes;
            this.checkEdit_Gerar.CheckedChanged += (s, e) => Ajustar_Envio();
            this.simpleButton_Iniciar.Click += (s, e) => Iniciar();
            // The CheckedChanged handler is attached after the boxes are set, so this call applies
            // the enable rule to the starting state.
            Ajustar_Envio();
        }

        private void Ajustar_Envio()
        {
            // Sending needs generation and a configured send. Whenever it becomes disabled it is
            // also unchecked, so a hidden choice can't stay on.
            this.checkEdit_Enviar.Enabled = this.checkEdit_Gerar.Checked && clsRelease_Parametros.Envio_Configurado;
            if (!this.checkEdit_Enviar.Enabled) this.checkEdit_Enviar.Checked = false;
        }

        private void Iniciar()
        {
            Gerar_Pacotes = this.checkEdit_Gerar.Checked;
            Enviar_Pacotes = this.checkEdit_Gerar.Checked && this.checkEdit_Enviar.Checked;
            // Only a box the user could change is saved, so a disabled option keeps its earlier
            // stored value.
            if (this.checkEdit_Gerar.Enabled) clsRelease_Parametros.Opcao_Gerar_Pacotes = Gerar_Pacotes;
            if (this.checkEdit_Enviar.Enabled) clsRelease_Parametros.Opcao_Enviar_Pacotes = Enviar_Pacotes;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
    }
}
