using System.Windows.Forms;

namespace BriveVan.Consultas._SQLQuery
{
    /// <summary>
    /// Asks for the formula of a date parameter's default value (SQLQuery_Util.Pegar_Formula). A formula that starts
    /// with "#dbo." is resolved on the server when the query runs (clsConsulta_SQL_Parametro.Resolver_Formula calls
    /// the function it names); the field starts with that prefix.
    /// </summary>
    public class frmFormula_DateTime : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.TextEdit textEdit_Formula = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Formula", Text = "#dbo." };

        /// <summary>The formula typed.</summary>
        public string Formula => textEdit_Formula.Text.Trim();

        public frmFormula_DateTime()
        {
            Text = "Fórmula";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(420, 80);
            var objOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 90 };
            var objCancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 90 };
            var objBotoes = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            objBotoes.Controls.Add(objOk);
            objBotoes.Controls.Add(objCancelar);
            Controls.Add(textEdit_Formula);
            Controls.Add(objBotoes);
            AcceptButton = objOk;
            CancelButton = objCancelar;
        }
    }
}
