// Written from its caller (uscManutencao_Manifesto_Sintetico, "Incluir Registro para Retirada da NF-e da Pré-Entrada": sets
// ID_Filial to the filter's branch, refreshes its grid on OK): takes an NF-e's access key out of the pre-entry screen
// (clsManifesto.Atualizar_Disponivel_Pre_Nota(false)); a key with no manifest record yet first gets one for the branch
// (record type 1, the fixed fields of the class's manual records).
using System;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using static BriveVan.Util;

namespace BriveVan.Fiscal.Manifesto
{
    /// <summary>
    /// A single access-key field. Salvar makes sure a manifest record exists for the key, then
    /// clears that record's pre-entry flag.
    /// </summary>
    public class frmManifesto_Registro : XtraForm
    {
        /// <summary>The branch a new record is kept under; set before the form is shown.</summary>
        public string ID_Filial { get; set; } = string.Empty;

        private TextEdit textEdit_Chave_Acesso;
        private SimpleButton simpleButton_Salvar;
        private SimpleButton simpleButton_Fechar;

        public frmManifesto_Registro()
        {
            InitializeComponent();
        }

        private void SimpleButton_Salvar_Click(object sender, EventArgs e)
        {
            string sChave = textEdit_Chave_Acesso.Text.Trim();
            // Only the length is checked here, not that the characters are digits. MaxLength 44 on
            // the editor stops longer input from being typed.
            if (sChave.Length != 44)
            {
                Mensagem.Exibir_Aviso("Informe a chave de acesso da NF-e (44 dígitos).", this);
                return;
            }
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                clsManifesto objManifesto = new clsManifesto(Sessao.Sessao_Atual, objConexao) { Chave_Acesso = sChave };
                // A false result means no record holds this key, so one is built below. The
                // branch, session, type and fixed values are the same ones
                // frmManifesto_Registro_Novo uses.
                if (!objManifesto.Carregar_Chave_Acesso_NFe())
                {
                    objManifesto.ID = string.Empty;
                    objManifesto.Filial = new clsFilial(Sessao.Sessao_Atual, objConexao) { ID = ID_Filial };
                    objManifesto.ID_Sessao = Sessao.Sessao_Atual.ID;
                    objManifesto.Tipo_Registro = "1";
                    // The registration time comes from the database server's clock, not from the
                    // workstation.
                    objManifesto.Data_Registro = objConexao.Pegar_Data_Servidor();
                    objManifesto.NSU = "000000000000000";
                    objManifesto.Numero_Sequencial_Evento = "1";
                    objManifesto.Codigo_Orgao = "91";
                    objManifesto.Motivo = "Registro inserido manualmente para retirada da NF-e da pré-entrada";
                    objManifesto.Salvar();
                }
                // This runs both for a record that already existed and for one just saved, on the
                // same connection. In either case the key leaves the pre-entry screen.
                objManifesto.Atualizar_Disponivel_Pre_Nota(false);
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex);
                // On any failure the dialog stays open and DialogResult is not set to OK.
                return;
            }
            finally
            {
                objConexao.Fechar();
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.textEdit_Chave_Acesso = new TextEdit();
            this.simpleButton_Salvar = new SimpleButton();
            this.simpleButton_Fechar = new SimpleButton();
            this.SuspendLayout();
            this.Controls.Add(new LabelControl { Text = "Chave de Acesso:", Location = new Point(12, 15) });
            this.textEdit_Chave_Acesso.Location = new Point(120, 12);
            this.textEdit_Chave_Acesso.Name = "textEdit_Chave_Acesso";
            this.textEdit_Chave_Acesso.Size = new Size(360, 20);
            this.textEdit_Chave_Acesso.Properties.MaxLength = 44;
            this.Controls.Add(this.textEdit_Chave_Acesso);
            this.simpleButton_Salvar.Location = new Point(324, 42);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new Size(75, 23);
            this.simpleButton_Salvar.Text = "Salvar";
            this.simpleButton_Salvar.Click += new EventHandler(this.SimpleButton_Salvar_Click);
            this.simpleButton_Fechar.DialogResult = DialogResult.Cancel;
            this.simpleButton_Fechar.Location = new Point(405, 42);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new Size(75, 23);
            this.simpleButton_Fechar.Text = "Fechar";
            this.Controls.Add(this.simpleButton_Salvar);
            this.Controls.Add(this.simpleButton_Fechar);
            this.CancelButton = this.simpleButton_Fechar;
            this.ClientSize = new Size(492, 77);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManifesto_Registro";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Retirar NF-e da Pré-Entrada";
            this.ResumeLayout(false);
        }
    }
}
