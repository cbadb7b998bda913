/*
 * Runs three manual tests from one window, each a static TesteOffice365OAuth call whose returned
 * string fills the read-only result box. The two send tests first trim the sender, recipient and
 * attachment path and read the HTML checkbox, and Executar wraps every call so the buttons and
 * cursor come back even when a call throws.
 */
using System;
using System.Windows.Forms;
using CALTARIX;

namespace BriveVan
{
    public partial class frmTesteOffice365OAuth : Form
    {
        public frmTesteOffice365OAuth()
        {
            // Must run before any handler, since every handler reads controls created here.
            InitializeComponent();
        }

        //----------------------------------------------------------
        private void btnTeste1_Click(object sender, EventArgs e)
        {
            // The token test takes no input, so no field check is needed.
            Executar(() => TesteOffice365OAuth.Executar_Teste_Token());
        }

        //----------------------------------------------------------
        private void btnTeste2_Click(object sender, EventArgs e)
        {
            string sFrom = txtFrom.Text.Trim();
            string sPara = txtPara.Text.Trim();

            // Only sender and recipient are required; a field holding just spaces trims to "" and
            // gets the warning, while an empty attachment is passed on as "".
            if (sFrom.Length == 0 || sPara.Length == 0)
            {
                MessageBox.Show("Preencha os campos 'De' e 'Para' antes do teste de envio.", "Atenção",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Values are copied into locals so the lambda passes plain strings and a bool instead
            // of reading controls.
            bool bHtml = chkHtml.Checked;
            string sAnexo = txtAnexo.Text.Trim();

            Executar(() => TesteOffice365OAuth.Executar_Teste_Envio_Graph(sFrom, sPara, bHtml, sAnexo));
        }

        //----------------------------------------------------------
        private void btnTeste3_Click(object sender, EventArgs e)
        {
            string sFrom = txtFrom.Text.Trim();
            string sPara = txtPara.Text.Trim();

            // Same check as the second test.
            if (sFrom.Length == 0 || sPara.Length == 0)
            {
                MessageBox.Show("Preencha os campos 'De' e 'Para' antes do teste de envio.", "Atenção",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            bool bHtml = chkHtml.Checked;
            string sAnexo = txtAnexo.Text.Trim();

            Executar(() => TesteOffice365OAuth.Executar_Teste_Envio_SMTP_XOAUTH2(sFrom, sPara, bHtml, sAnexo));
        }

        //----------------------------------------------------------
        private void btnAnexo_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = "Selecione o arquivo para anexar";
                // The dialog rejects names of files that do not exist, though the box can still be
                // edited by hand.
                ofd.CheckFileExists = true;
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    txtAnexo.Text = ofd.FileName;
                }
            }
        }

        //----------------------------------------------------------
        private void Executar(Func<string> acao)
        {
            // The action runs synchronously on the UI thread, so the window is frozen until it
            // returns.
            Cursor = Cursors.WaitCursor;
            btnTeste1.Enabled = false;
            btnTeste2.Enabled = false;
            btnTeste3.Enabled = false;

            try
            {
                txtResultado.Text = acao();
            }
            catch (Exception ex)
            {
                // Any exception, stack trace included, is shown in the result box instead of a
                // dialog.
                txtResultado.Text = "Exceção inesperada:\r\n" + ex.ToString();
            }
            finally
            {
                // The finally block re-enables all three buttons even when the action throws.
                btnTeste1.Enabled = true;
                btnTeste2.Enabled = true;
                btnTeste3.Enabled = true;
                Cursor = Cursors.Default;
            }
        }
    }
}
