/*
 * Hosts a CALTARIXEdicaoPlanilha control in a dialog and turns its confirm or cancel outcome into
 * the form's DialogResult. Confirmar and Cancelar are handed to a form extension together with OK
 * and cancel kinds; the window's own close box goes through FormClosing instead. All of these
 * paths share myFechamento_Decidido, so once a close is decided the control is not asked again.
 */
using BriveVan.Componentes.Extensoes;
using System.Windows.Forms;
namespace BriveVan.Componentes.CALTARIXEdicaoPlanilha {
    public class frmEdicao_Planilha:DevExpress.XtraEditors.XtraForm {
        private System.ComponentModel.IContainer components = null;
        private CALTARIXEdicaoPlanilha myPlanilha;
        /// <summary>
        /// Set before Close is called, so the FormClosing handler does not ask Pode_Cancelar again.
        /// </summary>
        private bool myFechamento_Decidido = false;
        public frmEdicao_Planilha() {
            InitializeComponent();
        }
        /// <summary>
        /// Runs the designer setup first; a blank or whitespace title keeps the designer default
        /// text.
        /// </summary>
        public frmEdicao_Planilha(CALTARIXEdicaoPlanilha planilha, string sTitulo)
            : this() {
            myPlanilha=planilha;
            if(!string.IsNullOrWhiteSpace(sTitulo)) {
                this.Text=sTitulo;
            }
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Des.Cancelar,Cancelar,ExtXtraForm.eTP_Conf.Ok,Confirmar,true);
            myPlanilha.Dock=DockStyle.Fill;
            this.Controls.Add(myPlanilha);
            // Docked to fill the form and brought to the front of the form's controls.
            myPlanilha.BringToFront();
            this.FormClosing+=FrmEdicao_Planilha_FormClosing;
        }
        private void Confirmar() {
            // Any other eConfirmacao value leaves the form open.
            switch(myPlanilha.Confirmar()) {
                case CALTARIXEdicaoPlanilha.eConfirmacao.Fechar_Confirmado:
                    fechar(DialogResult.OK);
                    break;
                case CALTARIXEdicaoPlanilha.eConfirmacao.Fechar_Sem_Alteracao:
                    fechar(DialogResult.Cancel);
                    break;
            }
        }
        private void Cancelar() {
            if(myPlanilha.Pode_Cancelar()) {
                fechar(DialogResult.Cancel);
            }
        }
        private void fechar(DialogResult objResultado) {
            // The flag must be set before Close, because Close raises FormClosing.
            myFechamento_Decidido=true;
            this.DialogResult=objResultado;
            this.Close();
        }
        private void FrmEdicao_Planilha_FormClosing(object sender,System.Windows.Forms.FormClosingEventArgs e) {
            // Closes already decided here, and closes the user did not start, are never vetoed.
            if(myFechamento_Decidido
            || e.CloseReason!=CloseReason.UserClosing) {
                return;
            }
            //pela cruzita
            if(!myPlanilha.Pode_Cancelar()) {
                // Cancelling the event keeps the form open when the control refuses to cancel.
                e.Cancel=true;
                return;
            }
            // A close-box close that is allowed is recorded as a cancel.
            myFechamento_Decidido=true;
            this.DialogResult=DialogResult.Cancel;
        }
        protected override void Dispose(bool disposing) {
            if(disposing&&(components!=null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Codigo gerado pelo Windows Form Designer
        private void InitializeComponent() {
            this.SuspendLayout();
            this.AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);
            this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize=new System.Drawing.Size(1100,640);
            this.MinimumSize=new System.Drawing.Size(700,450);
            this.Name="frmEdicao_Planilha";
            this.Text="Editar em Planilha";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
