/*
 * Shows the FINANCEIRO allowed period as a label with a button beside it. The button opens
 * frmPeriodo_Permitido as a modal dialog and reloads the label only when the dialog returns OK.
 */
#region

using System;
using System.Windows.Forms;
using BriveVan.Objetos;

#endregion

namespace BriveVan.Financeiro.Periodo_Permitido {
    public partial class uscPeriodo_Permitido_Financeiro : UserControl {
        public uscPeriodo_Permitido_Financeiro() {
            InitializeComponent();
            this.simpleButton_Alterar.Click += (s, e) => this.Alterar();
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // At design time the control skips the database read.
            if (!Program.IsInDesignMode(this)) {
                this.CALTARIX_Atualizar();
            }
        }

        public void CALTARIX_Atualizar() {
            CALTARIX.ConexaoSqlClient cnx = null;
            try {
                cnx = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsPeriodo_Permitido pp = new clsPeriodo_Permitido(Util.Sessao.Sessao_Atual, cnx) {
                    ID = "FINANCEIRO"
                };
                // The result of Carregar is ignored, and the label shows Texto_Periodo either way.
                pp.Carregar();
                this.labelControl_Periodo.Text = pp.Texto_Periodo;
                // The label's width follows its text, so the button is moved to stay 10 pixels
                // past the label's right edge.
                this.simpleButton_Alterar.Left = this.labelControl_Periodo.Right + 10;
            } catch (Exception ex) {
                Util.Erros.Processar_Erro(ex);
            } finally {
                if (cnx != null) {
                    cnx.Fechar();
                }
            }
        }

        private void Alterar() {
            // The using block disposes the dialog after ShowDialog returns.
            using (frmPeriodo_Permitido frm = new frmPeriodo_Permitido()) {
                if (frm.ShowDialog(this) == DialogResult.OK) {
                    this.CALTARIX_Atualizar();
                }
            }
        }
    }
}
