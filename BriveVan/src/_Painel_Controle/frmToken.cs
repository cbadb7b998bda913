/*
 * Collects the options for a new token in a fixed-size dialog. Its read-only properties read the
 * controls live, so a caller reads them after ShowDialog returns OK and before the form is
 * disposed. The constructor lays out the controls and ties the OK button to the date editor.
 */
using System;
using System.Windows.Forms;

namespace BriveVan._Painel_Controle
{
    /// <summary>
    /// Options of a new access token for a user (frmManutencao_Usuarios_Grupos,
    /// uscManutencao_Usuarios_Grupos_Sintetico): which logons it allows and until when. The caller
    /// writes them into clsCALTARIX_Token when the dialog closes with OK.
    /// </summary>
    public class frmToken : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl labelControl_Usuario = new DevExpress.XtraEditors.LabelControl { Dock = DockStyle.Top, Padding = new Padding(0, 0, 0, 8) };
        private DevExpress.XtraEditors.CheckEdit checkEdit_Interativo = new DevExpress.XtraEditors.CheckEdit { Dock = DockStyle.Top, Text = "Acesso interativo", Checked = true };
        private DevExpress.XtraEditors.CheckEdit checkEdit_Background = new DevExpress.XtraEditors.CheckEdit { Dock = DockStyle.Top, Text = "Acesso em background" };
        private DevExpress.XtraEditors.LabelControl labelControl_Vencimento = new DevExpress.XtraEditors.LabelControl { Dock = DockStyle.Top, Text = "Vencimento:", Padding = new Padding(0, 8, 0, 2) };
        private DevExpress.XtraEditors.DateEdit dateEdit_Vencimento = new DevExpress.XtraEditors.DateEdit { Dock = DockStyle.Top };
        /// <summary>
        /// Starts disabled and stays so until the date editor's value changes to a non-null one,
        /// through the handler added at the end of the constructor.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK = new DevExpress.XtraEditors.SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Enabled = false };
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton { Text = "Cancelar", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };

        private BriveVan.Objetos.clsUsuario myUsuario;

        /// <summary>
        /// The user the token is for; shown at the top.
        /// </summary>
        public BriveVan.Objetos.clsUsuario Usuario
        {
            get => myUsuario;
            set
            {
                myUsuario = value;
                // With a null user the label reads only "Usuário: ", because concatenating null
                // adds nothing, and the field still becomes null.
                labelControl_Usuario.Text = "Usuário: " + value?.Nome_Login;
            }
        }

        /// <summary>
        /// Starts true, while Acesso_Background starts false, from the check boxes' initial Checked
        /// values.
        /// </summary>
        public bool Acesso_Interativo => checkEdit_Interativo.Checked;

        public bool Acesso_Background => checkEdit_Background.Checked;

        public DateTime Vencimento => dateEdit_Vencimento.DateTime;

        public frmToken()
        {
            Text = "Token";
            Name = "frmToken";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(320, 170);
            Padding = new Padding(10);

            Panel panel_Botoes = new Panel { Dock = DockStyle.Bottom, Height = 26 };
            // Both buttons dock Right, and docking places the last-added control first, so
            // Cancelar sits at the far right with OK to its left.
            panel_Botoes.Controls.Add(simpleButton_OK);
            panel_Botoes.Controls.Add(simpleButton_Cancelar);
            // Docking runs from the last-added control to the first, so adding these bottom to top
            // shows the user label on top and the date editor lowest. The button panel is added
            // last, so it takes the bottom strip before the others fill in.
            Controls.Add(dateEdit_Vencimento);
            Controls.Add(labelControl_Vencimento);
            Controls.Add(checkEdit_Background);
            Controls.Add(checkEdit_Interativo);
            Controls.Add(labelControl_Usuario);
            Controls.Add(panel_Botoes);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancelar;

            // A token needs a validity date.
            dateEdit_Vencimento.EditValueChanged += (s, e) => simpleButton_OK.Enabled = dateEdit_Vencimento.EditValue != null;
        }
    }
}
