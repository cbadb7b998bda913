/*
 * Registers one contact in the admin base. The constructor builds a two-column table of labelled
 * editors, made read-only on request, and hooks Salvar to the form's save button through the
 * CALTARIX extension. After construction the caller may call Carregar_Cliente to name and keep the
 * client. Salvar checks the name and fills a new clsContato from the trimmed fields on a fresh
 * connection. It then saves, closes the connection and ends the dialog with OK; on error it rolls
 * back, shows the message and keeps the form open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;

namespace ValroZa.Ocorrencias
{
    /// <summary>
    /// Missing from the first commit (written from uscCALTARIX_Tarefa, whose "new contact" button
    /// opens it with the client of the chosen contract): the contact register of the admin base. The
    /// contact is saved through clsContato, tied to the client handed in by Carregar_Cliente.
    /// </summary>
    public class frmContato : XtraForm
    {
        /// <summary>
        /// Set once in the constructor, before the editors are added, so Adicionar can make every
        /// editor read-only; it also makes Salvar do nothing.
        /// </summary>
        private readonly bool mySomente_Leitura;
        private clsCliente myCliente = null;

        private readonly LabelControl labelControl_Cliente = new LabelControl { Name = "labelControl_Cliente" };
        private readonly TextEdit textEdit_Nome = new TextEdit { Name = "textEdit_Nome" };
        private readonly TextEdit textEdit_Cargo = new TextEdit { Name = "textEdit_Cargo" };
        private readonly TextEdit textEdit_Departamento = new TextEdit { Name = "textEdit_Departamento" };
        private readonly TextEdit textEdit_Telefone = new TextEdit { Name = "textEdit_Telefone" };
        private readonly TextEdit textEdit_Celular = new TextEdit { Name = "textEdit_Celular" };
        private readonly TextEdit textEdit_Email = new TextEdit { Name = "textEdit_Email" };

        public frmContato(bool bNovo, bool bSomente_Leitura)
        {
            mySomente_Leitura = bSomente_Leitura;
            Text = bNovo ? "Novo Contato" : "Contato";
            Size = new Size(460, 300);
            StartPosition = FormStartPosition.CenterParent;

            TableLayoutPanel tabela = new TableLayoutPanel { Name = "tableLayoutPanel_Contato", ColumnCount = 2, Dock = DockStyle.Fill };
            tabela.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            tabela.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // Row 0 holds only the client label, in the editor column. The fields follow from row
            // 1, with their labels in the 90-pixel column and the editors filling the rest.
            tabela.Controls.Add(labelControl_Cliente, 1, 0);
            Adicionar(tabela, 1, "Nome:", textEdit_Nome);
            Adicionar(tabela, 2, "Cargo:", textEdit_Cargo);
            Adicionar(tabela, 3, "Departamento:", textEdit_Departamento);
            Adicionar(tabela, 4, "Telefone:", textEdit_Telefone);
            Adicionar(tabela, 5, "Celular:", textEdit_Celular);
            Adicionar(tabela, 6, "E-mail:", textEdit_Email);
            Controls.Add(tabela);

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);
        }

        private void Adicionar(TableLayoutPanel tabela, int iLinha, string sRotulo, TextEdit textEdit)
        {
            textEdit.Dock = DockStyle.Fill;
            // This reads mySomente_Leitura, which is why the constructor assigns that field before
            // the Adicionar calls.
            textEdit.Properties.ReadOnly = mySomente_Leitura;
            tabela.Controls.Add(new LabelControl { Text = sRotulo }, 0, iLinha);
            tabela.Controls.Add(textEdit, 1, iLinha);
        }

        /// <summary>The contact is registered for objCliente.</summary>
        public void Carregar_Cliente(clsCliente objCliente)
        {
            myCliente = objCliente;
            // The client is kept for Salvar and named in the form as "Cliente: " + Codigo + " - "
            // + Fantasia; objCliente is dereferenced here, so it must not be null.
            labelControl_Cliente.Text = "Cliente: " + objCliente.Codigo + " - " + objCliente.Fantasia;
        }

        private void Salvar()
        {
            if (mySomente_Leitura)
                return;

            // Only the name is required; every other field may be saved empty.
            if (textEdit_Nome.Text.Trim() == string.Empty)
            {
                Util.Mensagem.Exibir_Aviso("Informe o nome do contato.", this);
                return;
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                // A fresh clsContato is built on each save from what is in the editors; the form
                // loads no existing contact.
                clsContato objContato = new clsContato(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // Without Carregar_Cliente the contact's Cliente keeps whatever clsContato sets by
                // itself.
                if (myCliente != null)
                    objContato.Cliente = myCliente;
                objContato.Nome = textEdit_Nome.Text.Trim();
                objContato.Cargo = textEdit_Cargo.Text.Trim();
                objContato.Departamento = textEdit_Departamento.Text.Trim();
                objContato.Tefefone = textEdit_Telefone.Text.Trim();
                objContato.Celular = textEdit_Celular.Text.Trim();
                objContato.Email = textEdit_Email.Text.Trim();
                objContato.Salvar();

                // The connection is closed normally and the variable cleared, so the catch cannot
                // roll back a connection that is already closed.
                objConexao.Fechar();
                objConexao = null;
            }
            catch (Exception ex)
            {
                objConexao?.Fechar_e_Rollback();
                Util.Mensagem.Exibir_Erro(ex.Message, this);
                // Returning here keeps the dialog open with the typed data so the user can retry;
                // DialogResult.OK is set only after a save that succeeded.
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
