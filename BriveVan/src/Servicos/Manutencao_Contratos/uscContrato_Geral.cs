// Written from its caller (uscContrato_Main, "Geral" element): the header of the contract (number, signature date,
// client, subject, notes), shown read-only; "Alterar" opens frmContrato_Novo on the same contract (its edit mode) and
// shows the header again after saving.
using BriveVan.Negocios.Servicos.Contrato;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    public class uscContrato_Geral : XtraUserControl
    {
        private Contrato myContrato;
        private TextEdit textEdit_Numero;
        private DateEdit dateEdit_Assinatura;
        private TextEdit textEdit_Cliente;
        private TextEdit textEdit_Assunto;
        private MemoEdit memoEdit_Observacoes;
        private SimpleButton simpleButton_Alterar;

        public uscContrato_Geral()
        {
            InitializeComponent();
            simpleButton_Alterar.Click += (s, e) => Alterar();
        }

        /// <summary>
        /// Keeps the Contrato even without a header, so Alterar always works on the object last
        /// passed. With no header the button is disabled and the fields keep their previous text.
        /// </summary>
        public void Carregar(Contrato contrato)
        {
            myContrato = contrato;
            var objContrato = contrato?.Cabecalho?.Contrato;
            simpleButton_Alterar.Enabled = objContrato != null;
            if (objContrato == null) return;
            textEdit_Numero.Text = objContrato.Numero;
            dateEdit_Assinatura.DateTime = objContrato.Data_Assinatura;
            // The client shows as its id, a dash and the company name; with no client the field is
            // blank.
            textEdit_Cliente.Text = objContrato.Cliente == null ? string.Empty : objContrato.Cliente.ID + " - " + objContrato.Cliente.Razao_Social;
            textEdit_Assunto.Text = objContrato.Assunto;
            memoEdit_Observacoes.Text = objContrato.Observacoes;
        }

        private void Alterar()
        {
            using (frmContrato_Novo objF = new frmContrato_Novo())
            {
                objF.Carregar(myContrato);
                // Reloads from the same Contrato object, so the header shows whatever the dialog
                // left in it.
                if (objF.ShowDialog() == DialogResult.OK)
                    Carregar(myContrato);
            }
        }

        /// <summary>
        /// Each row sits its height plus 8 pixels below the last: fields at Y 10, 38, 66 and 94,
        /// and the 120-high notes at 122, so the button lands at 250.
        /// </summary>
        private void InitializeComponent()
        {
            textEdit_Numero = new TextEdit();
            dateEdit_Assinatura = new DateEdit();
            textEdit_Cliente = new TextEdit();
            textEdit_Assunto = new TextEdit();
            memoEdit_Observacoes = new MemoEdit();
            simpleButton_Alterar = new SimpleButton();
            SuspendLayout();
            int iY = 10;
            foreach (var (sRotulo, objControle, iAltura) in new (string, Control, int)[]
            {
                ("Número", textEdit_Numero, 20), ("Assinatura", dateEdit_Assinatura, 20), ("Cliente", textEdit_Cliente, 20),
                ("Assunto", textEdit_Assunto, 20), ("Observações", memoEdit_Observacoes, 120)
            })
            {
                Controls.Add(new LabelControl { Text = sRotulo, Location = new Point(10, iY + 3), AutoSize = true });
                objControle.Location = new Point(100, iY);
                objControle.Size = new Size(500, iAltura);
                objControle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                if (objControle is TextEdit objTexto) objTexto.Properties.ReadOnly = true;
                Controls.Add(objControle);
                iY += iAltura + 8;
            }
            simpleButton_Alterar.Text = "Alterar";
            simpleButton_Alterar.Location = new Point(100, iY);
            simpleButton_Alterar.Size = new Size(100, 24);
            Controls.Add(simpleButton_Alterar);
            Name = "uscContrato_Geral";
            Size = new Size(620, 300);
            ResumeLayout(false);
        }
    }
}
