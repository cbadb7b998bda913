/*
 * Shows the validity of one licence. A label, a text box, a button and a result label sit in a
 * flow panel. Consultar looks up the trimmed text through GlobalUtil.CALTARIXAdmin on a connection
 * of its own and writes the answer into the result label. The connection is closed with
 * Fechar_e_Rollback whether the lookup worked or failed.
 */
using System;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Global;
using DevExpress.XtraEditors;

namespace ValroZa.Licencas
{
    /// <summary>
    /// Missing from the first commit (frmPrincipal's "Licenças" panel, behind Acesso_Licencas):
    /// the validity a contract's licence has in the licence pool of CALTARIXAdmin.
    /// </summary>
    public class uscLicencas : XtraUserControl
    {
        private readonly TextEdit textEdit_Licenca = new TextEdit { Name = "textEdit_Licenca", Width = 260 };
        private readonly SimpleButton simpleButton_Consultar = new SimpleButton { Name = "simpleButton_Consultar", Text = "Consultar" };
        private readonly LabelControl labelControl_Validade = new LabelControl { Name = "labelControl_Validade" };

        public uscLicencas()
        {
            FlowLayoutPanel painel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 40 };
            painel.Controls.Add(new LabelControl { Text = "Licença:" });
            painel.Controls.Add(textEdit_Licenca);
            painel.Controls.Add(simpleButton_Consultar);
            painel.Controls.Add(labelControl_Validade);
            Controls.Add(painel);
            simpleButton_Consultar.Click += (s, e) => Consultar();
        }

        private void Consultar()
        {
            // The label is cleared first, so an empty entry or a failed lookup never leaves the
            // date of an earlier query on screen.
            labelControl_Validade.Text = string.Empty;
            if (textEdit_Licenca.Text.Trim() == string.Empty) return;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                DateTime dtValidade = GlobalUtil.CALTARIXAdmin.Pegar_Validade_Licenca(objConexao, textEdit_Licenca.Text.Trim());
                // DateTime.MinValue is taken as "no date" and gives the no-validity text; any
                // other date is shown as dd/MM/yyyy.
                labelControl_Validade.Text = dtValidade == DateTime.MinValue ? "Sem validade no pool de licenças." : "Válida até " + dtValidade.ToString("dd/MM/yyyy") + ".";
            }
            catch (Exception ex)
            {
                Util.Mensagem.Exibir_Erro("Não foi possível ler a licença. " + ex.Message, this);
            }
            finally
            {
                // This runs after both success and error; the variable is still null if
                // Pegar_Conexao itself threw, and the null check covers that case.
                objConexao?.Fechar_e_Rollback();
            }
        }
    }
}
