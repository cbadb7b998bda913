// Written from its caller (uscManutencao_Solicitacao_Tratativa_Fiscal_Sintetico: "new" with int.MinValue,
// "detail" with the row's stfis_id then Carregar): one request for fiscal handling of an own invoice
// (clsSolicitacao_Tratativa_Fiscal). A new request takes branch, invoice number (ID), type, return and notes;
// a saved one shows them and only its notes change (the class's update stores the notes alone). OK after
// saving through the class.
using System;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using static BriveVan.Util;

namespace BriveVan.Fiscal.Solicitacao_Tratativa_Fiscal
{
    public class frmSolicitacao_Tratativa_Fiscal : XtraForm
    {
        /// <summary>
        /// ID of the request shown. int.MinValue marks a new one and picks both the full validation
        /// and the insert path in Salvar.
        /// </summary>
        private readonly int myID;

        private CALTARIXFiltro_Filial_searchLookUpEdit uscFiltro_Filial;
        private TextEdit textEdit_Nota_Fiscal;
        private ComboBoxEdit comboBoxEdit_Tipo;
        private ComboBoxEdit comboBoxEdit_Retorno;
        private MemoEdit memoEdit_Observacoes;
        private SimpleButton simpleButton_Salvar;
        private SimpleButton simpleButton_Fechar;

        /// <summary>
        /// Fills the branch list and the type and return combos over one connection, which the
        /// finally closes even when a load throws.
        /// </summary>
        public frmSolicitacao_Tratativa_Fiscal(int iID)
        {
            myID = iID;
            InitializeComponent();
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                uscFiltro_Filial.CALTARIX_Carregar(objConexao);
                comboBoxEdit_Tipo.CALTARIX_Carregar_Tratativa_Fiscal_Tipo(objConexao);
                comboBoxEdit_Retorno.CALTARIX_Carregar_Tratativa_Fiscal_Retorno(objConexao);
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        /// <summary>Loads the saved request myID and shows it; its links stay as saved.</summary>
        public void Carregar()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                clsSolicitacao_Tratativa_Fiscal objSolicitacao = new clsSolicitacao_Tratativa_Fiscal(Sessao.Sessao_Atual, objConexao) { ID = myID.ToString() };
                // When nothing loads, the method returns here. The finally still closes the
                // connection, but the disabling step below is skipped, so the editors stay empty
                // and editable.
                if (!objSolicitacao.Carregar())
                    return;
                uscFiltro_Filial.Filial = objSolicitacao.Filial;
                // int.MinValue means no invoice link and is shown as an empty box, not as its
                // numeric value.
                textEdit_Nota_Fiscal.Text = objSolicitacao.Nota_Fiscal_Propria_ID == int.MinValue ? string.Empty : objSolicitacao.Nota_Fiscal_Propria_ID.ToString();
                comboBoxEdit_Tipo.CALTARIX_Posicionar_Item(objSolicitacao.Tipo_ID);
                comboBoxEdit_Retorno.CALTARIX_Posicionar_Item(objSolicitacao.Retorno_ID);
                memoEdit_Observacoes.Text = objSolicitacao.Observacoes;
            }
            finally
            {
                objConexao.Fechar();
            }
            // Runs only after a successful load and locks every field except the notes memo.
            uscFiltro_Filial.Enabled = textEdit_Nota_Fiscal.Enabled = comboBoxEdit_Tipo.Enabled = comboBoxEdit_Retorno.Enabled = false;
        }

        private void SimpleButton_Salvar_Click(object sender, EventArgs e)
        {
            // Comes from myID, not from whether Carregar ran, so a form built with a real ID is
            // always saved by ID.
            bool bNova = myID == int.MinValue;
            int iNota_Fiscal = 0;
            // These checks run only for a new request. The invoice text must parse as an integer
            // after trimming, so " 123 " passes and "12a" or an empty box fails. A combo index of
            // -1 means nothing was chosen.
            if (bNova && (uscFiltro_Filial.Filial == null || !int.TryParse(textEdit_Nota_Fiscal.Text.Trim(), out iNota_Fiscal)
                || comboBoxEdit_Tipo.SelectedIndex < 0 || comboBoxEdit_Retorno.SelectedIndex < 0))
            {
                Mensagem.Exibir_Aviso("Informe a filial, a nota fiscal, o tipo e o retorno da solicitação.", this);
                return;
            }

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                clsSolicitacao_Tratativa_Fiscal objSolicitacao = new clsSolicitacao_Tratativa_Fiscal(Sessao.Sessao_Atual, objConexao);
                if (bNova)
                {
                    objSolicitacao.Filial = uscFiltro_Filial.Filial;
                    // The linked objects carry only their keys, and the typed invoice number is
                    // used as the invoice's ID.
                    objSolicitacao.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria(Sessao.Sessao_Atual, objConexao) { ID = iNota_Fiscal };
                    objSolicitacao.Tipo = new clsSolicitacao_Tratativa_Fiscal_Tipo(Sessao.Sessao_Atual, objConexao) { ID = comboBoxEdit_Tipo.CALTARIX_Pegar_Item().Chave };
                    objSolicitacao.Retorno = new clsSolicitacao_Tratativa_Fiscal_Retorno(Sessao.Sessao_Atual, objConexao) { ID = comboBoxEdit_Retorno.CALTARIX_Pegar_Item().Chave };
                }
                else
                {
                    // For a saved request only the ID is set, so branch, invoice, type and return
                    // stay unset on this object.
                    objSolicitacao.ID = myID.ToString();
                }
                objSolicitacao.Observacoes = memoEdit_Observacoes.Text.Trim();
                // If saving throws, the finally closes the connection and the exception leaves
                // before DialogResult is set, so the dialog stays open.
                objSolicitacao.Salvar();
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
            this.uscFiltro_Filial = new CALTARIXFiltro_Filial_searchLookUpEdit();
            this.textEdit_Nota_Fiscal = new TextEdit();
            this.comboBoxEdit_Tipo = new ComboBoxEdit();
            this.comboBoxEdit_Retorno = new ComboBoxEdit();
            this.memoEdit_Observacoes = new MemoEdit();
            this.simpleButton_Salvar = new SimpleButton();
            this.simpleButton_Fechar = new SimpleButton();
            this.SuspendLayout();
            int y = 12;
            void Linha(string texto, Control controle, int altura)
            {
                this.Controls.Add(new LabelControl { Text = texto, Location = new Point(12, y + 3) });
                controle.Location = new Point(110, y);
                controle.Size = new Size(360, altura);
                this.Controls.Add(controle);
                y += altura + 8;
            }
            Linha("Filial:", this.uscFiltro_Filial, 20);
            Linha("Nota Fiscal (ID):", this.textEdit_Nota_Fiscal, 20);
            Linha("Tipo:", this.comboBoxEdit_Tipo, 20);
            Linha("Retorno:", this.comboBoxEdit_Retorno, 20);
            Linha("Observações:", this.memoEdit_Observacoes, 90);
            this.comboBoxEdit_Tipo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Retorno.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // simpleButton_Salvar, simpleButton_Fechar
            // 
            this.simpleButton_Salvar.Location = new Point(314, y);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new Size(75, 23);
            this.simpleButton_Salvar.Text = "Salvar";
            this.simpleButton_Salvar.Click += new EventHandler(this.SimpleButton_Salvar_Click);
            this.simpleButton_Fechar.DialogResult = DialogResult.Cancel;
            this.simpleButton_Fechar.Location = new Point(395, y);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new Size(75, 23);
            this.simpleButton_Fechar.Text = "Fechar";
            this.Controls.Add(this.simpleButton_Salvar);
            this.Controls.Add(this.simpleButton_Fechar);
            // 
            // frmSolicitacao_Tratativa_Fiscal
            // 
            this.CancelButton = this.simpleButton_Fechar;
            this.ClientSize = new Size(482, y + 35);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSolicitacao_Tratativa_Fiscal";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Solicitação de Tratativa Fiscal";
            this.ResumeLayout(false);
        }
    }
}
