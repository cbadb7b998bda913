// Written from its callers (frmPainel_Controle.cs and .2.cs, item "Contas de E-mail"): the list of the e-mail accounts. It
// lists the accounts Objetos' clsEmail_Conta.Pegar_Contas returns; Novo and a double click open the account form beside it
// (frmEmail_Conta, empty ID for a new account) and the list is read again when it closes.
using System;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraEditors;

namespace BriveVan._Painel_Controle
{
    public class frmEmail_Contas : XtraForm
    {
        private ListBoxControl listBoxControl_Contas;
        private SimpleButton simpleButton_Novo;

        public frmEmail_Contas()
        {
            Text = "Contas de E-mail";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(480, 400);
            listBoxControl_Contas = new ListBoxControl { Dock = DockStyle.Fill };
            simpleButton_Novo = new SimpleButton { Text = "Novo", Dock = DockStyle.Bottom };
            Controls.Add(listBoxControl_Contas);
            Controls.Add(simpleButton_Novo);

            simpleButton_Novo.Click += (s, e) => Abrir(string.Empty);
            listBoxControl_Contas.DoubleClick += (s, e) =>
            {
                if (listBoxControl_Contas.SelectedItem is clsEmail_Conta objConta) Abrir(objConta.ID);
            };
            Load += (s, e) => Carregar();
        }

        private void Abrir(string sID)
        {
            using (frmEmail_Conta frm = new frmEmail_Conta(sID))
                frm.ShowDialog(this);
            Carregar();
        }

        private void Carregar()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                listBoxControl_Contas.DisplayMember = "Nome";
                listBoxControl_Contas.DataSource = clsEmail_Conta.Pegar_Contas(objConexao).ToList();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
        }
    }
}
