// Written from its caller (uscManutencao_Manifesto_Sintetico, "Novo Registro": sets ID_Filial to the filter's branch,
// refreshes its grid on OK): registers by hand the summary of an NF-e addressed to the branch (clsManifesto, record type 1
// as the distribution reading stores a summary: access key, number, issuer, IE, issue, value, type, protocol, situation),
// with the fixed fields the class's own manual records take (NSU zeros, sequence 1, organ 91, server date).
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
    public class frmManifesto_Registro_Novo : XtraForm
    {
        /// <summary>The branch the NF-e is addressed to; set before the form is shown.</summary>
        public string ID_Filial { get; set; } = string.Empty;

        private TextEdit textEdit_Chave_Acesso;
        private TextEdit textEdit_Numero;
        private TextEdit textEdit_CNPJ;
        private TextEdit textEdit_Nome;
        private TextEdit textEdit_IE;
        private DateEdit dateEdit_Emissao;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Valor_NF;
        private ComboBoxEdit comboBoxEdit_Tipo_NF;
        private TextEdit textEdit_Protocolo;
        private ComboBoxEdit comboBoxEdit_Situacao;
        private SimpleButton simpleButton_Salvar;
        private SimpleButton simpleButton_Fechar;

        /// <summary>
        /// The combo items carry codes as keys. Tipo da NF starts on index 1 ("1" Saída) and
        /// Situação starts on index 0 ("1" Autorizada).
        /// </summary>
        public frmManifesto_Registro_Novo()
        {
            InitializeComponent();
            comboBoxEdit_Tipo_NF.CALTARIX_Adicionar_Item("0", "Entrada");
            comboBoxEdit_Tipo_NF.CALTARIX_Adicionar_Item("1", "Saída");
            comboBoxEdit_Tipo_NF.SelectedIndex = 1;
            comboBoxEdit_Situacao.CALTARIX_Adicionar_Item("1", "Autorizada");
            comboBoxEdit_Situacao.CALTARIX_Adicionar_Item("2", "Denegada");
            comboBoxEdit_Situacao.CALTARIX_Adicionar_Item("3", "Cancelada");
            comboBoxEdit_Situacao.SelectedIndex = 0;
        }

        private void SimpleButton_Salvar_Click(object sender, EventArgs e)
        {
            string sChave = textEdit_Chave_Acesso.Text.Trim();
            // Only the key length, the issue date and the issuer CNPJ are required. Number, name,
            // IE and protocol may be left blank.
            if (sChave.Length != 44 || dateEdit_Emissao.EditValue == null || textEdit_CNPJ.Text.Trim() == string.Empty)
            {
                Mensagem.Exibir_Aviso("Informe a chave de acesso (44 dígitos), o CNPJ do emitente e a data de emissão.", this);
                return;
            }
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                clsManifesto objManifesto = new clsManifesto(Sessao.Sessao_Atual, objConexao) { Chave_Acesso = sChave };
                // A key that already has a record is refused rather than overwritten. The return
                // inside try still runs finally, which closes the connection.
                if (objManifesto.Carregar_Chave_Acesso_NFe())
                {
                    Mensagem.Exibir_Aviso("Já existe um registro para esta chave de acesso.", this);
                    return;
                }
                // A single server-date read feeds both Data_Registro and Data_Recebimento, so the
                // two are always equal on a manual record.
                DateTime dtServidor = objConexao.Pegar_Data_Servidor();
                objManifesto.ID = string.Empty;
                objManifesto.Filial = new clsFilial(Sessao.Sessao_Atual, objConexao) { ID = ID_Filial };
                objManifesto.ID_Sessao = Sessao.Sessao_Atual.ID;
                objManifesto.Tipo_Registro = "1";
                objManifesto.Data_Registro = dtServidor;
                objManifesto.Data_Recebimento = dtServidor;
                // These fixed values match the ones frmManifesto_Registro gives its manual
                // records: an all-zero NSU, event sequence "1" and organ "91".
                objManifesto.NSU = "000000000000000";
                objManifesto.Numero_Sequencial_Evento = "1";
                objManifesto.Codigo_Orgao = "91";
                objManifesto.Motivo = "Registro inserido manualmente";
                objManifesto.Numero_NF = textEdit_Numero.Text.Trim();
                objManifesto.CNPJ = textEdit_CNPJ.Text.Trim();
                objManifesto.Nome = textEdit_Nome.Text.Trim();
                objManifesto.IE = textEdit_IE.Text.Trim();
                // The DateEdit's DateTime is stored as it stands, including any time part the
                // editor holds.
                objManifesto.Data_Emissao = dateEdit_Emissao.DateTime;
                objManifesto.Valor_NF = caltarixTextEditNumero_Valor_NF.Valor;
                // The item's key is stored, not its caption. For example, picking "Saída" stores
                // "1". DisableTextEditor on both combos keeps the user from typing a value outside
                // the list.
                objManifesto.Tipo_NF = comboBoxEdit_Tipo_NF.CALTARIX_Pegar_Item().Chave;
                objManifesto.Protocolo = textEdit_Protocolo.Text.Trim();
                objManifesto.Situacao_NFE = comboBoxEdit_Situacao.CALTARIX_Pegar_Item().Chave;
                objManifesto.Salvar();
            }
            catch (Exception ex)
            {
                // On failure the dialog stays open with what was typed, and the caller does not
                // refresh.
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
        /// Every row is 20 high with a 28-pixel step. Ten rows take y from 12 to 292, which puts
        /// the buttons at 292 and makes the client height 327. MaxLength is set after the rows are
        /// laid out.
        /// </summary>
        private void InitializeComponent()
        {
            this.textEdit_Chave_Acesso = new TextEdit();
            this.textEdit_Numero = new TextEdit();
            this.textEdit_CNPJ = new TextEdit();
            this.textEdit_Nome = new TextEdit();
            this.textEdit_IE = new TextEdit();
            this.dateEdit_Emissao = new DateEdit();
            this.caltarixTextEditNumero_Valor_NF = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.comboBoxEdit_Tipo_NF = new ComboBoxEdit();
            this.textEdit_Protocolo = new TextEdit();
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
            Linha("Número:", this.textEdit_Numero);
            Linha("Emitente CNPJ:", this.textEdit_CNPJ);
            Linha("Emitente Nome:", this.textEdit_Nome);
            Linha("Emitente IE:", this.textEdit_IE);
            Linha("Emissão:", this.dateEdit_Emissao);
            Linha("Valor da NF:", this.caltarixTextEditNumero_Valor_NF);
            Linha("Tipo da NF:", this.comboBoxEdit_Tipo_NF);
            Linha("Protocolo:", this.textEdit_Protocolo);
            Linha("Situação:", this.comboBoxEdit_Situacao);
            this.textEdit_Chave_Acesso.Properties.MaxLength = 44;
            this.textEdit_Numero.Properties.MaxLength = 9;
            this.textEdit_CNPJ.Properties.MaxLength = 14;
            this.textEdit_Protocolo.Properties.MaxLength = 20;
            this.comboBoxEdit_Tipo_NF.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            this.Name = "frmManifesto_Registro_Novo";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Novo Registro de NF-e";
            this.ResumeLayout(false);
        }
    }
}
