/*
 * Cancels one issued note as an NF-e or an NFS-e. The NFS-e flag decides whether the reason-code
 * field is shown and which DFe_XML method receives the justification. The dialog returns OK only
 * after the cancellation reports no error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BriveVan.Negocios.DFe;

namespace BriveVan.Faturamento.Manutencao_Notas
{
    /// <summary>
    /// Cancellation of an issued note (UtilFaturamento): the user types the justification (and, for an NFS-e, the
    /// reason code); OK sends the cancellation through Negocios DFe_XML (Gerar_XML_Cancelar_NFe or
    /// Gerar_XML_Cancelar_NFSe) and shows its answer.
    /// </summary>
    public class frmNFe_Cancelamento : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The only note cancelled; it is wrapped in a one-item list because the DFe_XML methods
        /// take a list.
        /// </summary>
        private readonly int myFiou_ID;
        private readonly bool myNFSe;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Justificativa = new DevExpress.XtraEditors.MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_Justificativa" };
        /// <summary>
        /// Added to the form only for an NFS-e; otherwise its value is never read.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEdit_Codigo_Motivo = new DevExpress.XtraEditors.SpinEdit { Dock = DockStyle.Top, Name = "spinEdit_Codigo_Motivo" };

        public frmNFe_Cancelamento(int iFiou_ID, bool bNFSe)
        {
            myFiou_ID = iFiou_ID;
            myNFSe = bNFSe;
            Text = bNFSe ? "Cancelamento de NFS-e" : "Cancelamento de NF-e";
            Width = 600;
            Height = 320;
            StartPosition = FormStartPosition.CenterParent;
            var objOk = new Button { Text = "Cancelar nota", Dock = DockStyle.Right, Width = 120 };
            var objFechar = new Button { Text = "Fechar", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 100 };
            var objBotoes = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            objBotoes.Controls.Add(objOk);
            objBotoes.Controls.Add(objFechar);
            // The memo is added first, so it is docked last and fills what the top labels and the
            // bottom panel leave. Later top-docked controls stack above earlier ones, so the
            // reason code sits above the justification.
            Controls.Add(memoEdit_Justificativa);
            Controls.Add(new Label { Text = "Justificativa", Dock = DockStyle.Top });
            if (bNFSe)
            {
                Controls.Add(spinEdit_Codigo_Motivo);
                Controls.Add(new Label { Text = "Código do motivo", Dock = DockStyle.Top });
            }
            Controls.Add(objBotoes);
            CancelButton = objFechar;
            objOk.Click += (s, e) => Cancelar_Nota();
        }

        private void Cancelar_Nota()
        {
            // Paired with Descansar in finally, so the busy state ends even if creating DFe_XML
            // throws.
            Util.Trabalho.Iniciar(true);
            Exception ex;
            try
            {
                DFe_XML objDFe = new DFe_XML(Util.Sessao.Sessao_Atual.ID.ToString(), Util.Logon.String_Conexao);
                List<int> lstNotas = new List<int> { myFiou_ID };
                // Both methods report failure by returning an Exception, and a thrown one is
                // caught into the same variable. The (int) cast truncates the spin's decimal
                // value.
                ex = myNFSe
                    ? objDFe.Gerar_XML_Cancelar_NFSe(lstNotas, (int)spinEdit_Codigo_Motivo.Value, memoEdit_Justificativa.Text.Trim())
                    : objDFe.Gerar_XML_Cancelar_NFe(lstNotas, memoEdit_Justificativa.Text.Trim());
            }
            catch (Exception exCancelamento)
            {
                ex = exCancelamento;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
            // On error the dialog stays open with its text kept, so the user can correct it and
            // try again.
            if (ex != null)
            {
                Util.Erros.Processar_Erro(ex);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
