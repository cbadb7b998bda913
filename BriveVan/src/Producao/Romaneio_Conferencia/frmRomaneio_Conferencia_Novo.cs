// Written from its caller: frmRomaneio_Conferencia's Novo [F2] shows it and, on OK, loads the production list whose
// number is in CALTARIX_Codigo (only its digits are kept). The dialog asks for that code, typed or scanned; Enter confirms.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Producao.Romaneio_Conferencia
{
    public class frmRomaneio_Conferencia_Novo : XtraForm
    {
        private readonly TextEdit textEdit_Codigo = new TextEdit { Name = "textEdit_Codigo", Dock = DockStyle.Top };

        public string CALTARIX_Codigo => textEdit_Codigo.Text.Trim();

        public frmRomaneio_Conferencia_Novo()
        {
            Text = "Conferência de Romaneio";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(380, 150);
            textEdit_Codigo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            Controls.Add(textEdit_Codigo);
            Controls.Add(new LabelControl { Text = "Código do Romaneio", Dock = DockStyle.Top });
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Confirmar);
            textEdit_Codigo.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) Confirmar(); };
        }

        private void Confirmar()
        {
            if (CALTARIX_Codigo.Length == 0) return;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
