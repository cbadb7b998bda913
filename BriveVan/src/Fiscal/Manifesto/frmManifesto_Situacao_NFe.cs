// Written from its caller (uscManutencao_Manifesto_Sintetico, "Editar > Alterar Manualmente Situação da NF-e": sets ID to the
// row's manif_id, refreshes its grid on OK): shows the NF-e of one manifest record (clsManifesto) and changes its situation
// by hand (cSitNFe 1 Autorizada, 2 Denegada, 3 Cancelada, the codes the class stores) through clsManifesto.Atualizar_Situacao_NFe.
using System;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Util;

namespace BriveVan.Fiscal.Manifesto
{
    /// <summary>
    /// Loads one record and preselects its stored situation. Salvar writes only the situation code
    /// chosen in the combo.
    /// </summary>
    public class frmManifesto_Situacao_NFe : XtraForm
    {
        /// <summary>The manifest record (manif_id); set before the form is shown.</summary>
        public string ID { get; set; } = string.Empty;

        private TextEdit textEdit_Chave_Acesso;
        private TextEdit textEdit_Emitente;
        private ComboBoxEdit comboBoxEdit_Situacao;
        private SimpleButton simpleButton_Salvar;
        private SimpleButton simpleButton_Fechar;

        public frmManifesto_Situacao_NFe()
        {
            InitializeComponent();
            comboBoxEdit_Situacao.CALTARIX_Adicionar_Item("1", "Autorizada");
            comboBoxEdit_Situacao.CALTARIX_Adicionar_Item("2", "Denegada");
            comboBoxEdit_Situacao.CALTARIX_Adicionar_Item("3", "Cancelada");
            // The items are added before Load so that Carregar can position the combo on the
            // record's code. ID is set by the caller before the form is shown.
            this.Load += (s, e) => Carregar();
        }

        private void Carregar()
        {
            // With an empty ID nothing is loaded, and the combo keeps no selection.
            if (string.IsNullOrWhiteSpace(ID)) return;
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                clsManifesto objManifesto = new clsManifesto(Sessao.Sessao_Atual, objConexao) { ID = this.ID };
                if (!objManifesto.Carregar()) return;
                textEdit_Chave_Acesso.Text = objManifesto.Chave_Acesso;
                textEdit_Emitente.Text = objManifesto.CNPJ + " - " + objManifesto.Nome;
                // The combo is positioned by the stored code ("1", "2" or "3"), not by the caption
                // text.
                comboBoxEdit_Situacao.CALTARIX_Posicionar_Item(objManifesto.Situacao_NFE);
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        private void SimpleButton_Salvar_Click(object sender, EventArgs e)
        {
            // The constructor selects no item, so SelectedIndex stays -1 until loading positions
            // one or the user picks one. This check blocks saving with nothing chosen.
            if (comboBoxEdit_Situacao.SelectedIndex < 0)
            {
                Mensagem.Exibir_Aviso("Informe a situação da NF-e.", this);
                return;
            }
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                // Only the ID is set because only the situation is written. Chave is the code, so
                // choosing "Cancelada" sends "3".
                clsManifesto objManifesto = new clsManifesto(Sessao.Sessao_Atual, objConexao) { ID = this.ID };
                objManifesto.Atualizar_Situacao_NFe(comboBoxEdit_Situacao.CALTARIX_Pegar_Item().Chave);
            }
            catch (Exception ex)
            {
                // On failure the dialog stays open and the caller's grid is not refreshed.
                Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                objConexao.Fechar();
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Three 20-high rows at a 28-pixel step take y from 12 to 96. That puts the buttons at 96
        /// and makes the client height 131.
        /// </summary>
        private void InitializeComponent()
        {
            this.textEdit_Chave_Acesso = new TextEdit();
            this.textEdit_Emitente = new TextEdit();
            this.comboBoxEdit_Situacao = new ComboBoxEdit();
            this.simpleButton_Salvar = new SimpleButton();
            this.simpleButton_Fechar = new SimpleButton();
            this.SuspendLayout();
            int y = 12;
            void Linha(string texto, Control controle)
            {
                this.Controls.Add(new LabelControl { Text = texto, Location = new Point(12, y + 3) });
                controle.Location = new Point(120, y);
                controle.Size = new Size(360, 20);
                this.Controls.Add(controle);
                y += 28;
            }
            Linha("Chave de Acesso:", this.textEdit_Chave_Acesso);
            Linha("Emitente:", this.textEdit_Emitente);
            Linha("Situação da NF-e:", this.comboBoxEdit_Situacao);
            this.textEdit_Chave_Acesso.Properties.ReadOnly = true;
            this.textEdit_Emitente.Properties.ReadOnly = true;
            this.comboBoxEdit_Situacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.simpleButton_Salvar.Location = new Point(324, y);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new Size(75, 23);
            this.simpleButton_Salvar.Text = "Salvar";
            this.simpleButton_Salvar.Click += new EventHandler(this.SimpleButton_Salvar_Click);
            this.simpleButton_Fechar.DialogResult = DialogResult.Cancel;
            this.simpleButton_Fechar.Location = new Point(405, y);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new Size(75, 23);
            this.simpleButton_Fechar.Text = "Fechar";
            this.Controls.Add(this.simpleButton_Salvar);
            this.Controls.Add(this.simpleButton_Fechar);
            this.CancelButton = this.simpleButton_Fechar;
            this.ClientSize = new Size(492, y + 35);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManifesto_Situacao_NFe";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Alterar Situação da NF-e";
            this.ResumeLayout(false);
        }
    }
}
