using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Componentes.Util;

namespace BriveVan.Financeiro.Desconto_Titulo
{
    /// <summary>
    /// Written from its caller (frmProcesso_Desconto, "Operação"): the operation's data of a discount process:
    /// the finance company's portfolio, the day, the bank account that receives the money, the bank history,
    /// whether the entry is already cleared and the finance company's number for the operation. Carregar fills
    /// the lists; the first table the caller hands in suggests the account (bacc_id, as the repurchase's list of
    /// the same kind does); the last portfolio and history chosen are remembered (Memorizar, after a save).
    /// </summary>
    public class uscProcesso_Desconto_Operacao : XtraUserControl
    {
        private const string cntChave_Carteira = "frmProcesso_Desconto.Carteira";
        private const string cntChave_Historico = "frmProcesso_Desconto.Historico_Bancario";

        private readonly ComboBoxEdit comboBoxEdit_Carteira = new ComboBoxEdit();
        private readonly DateEdit dateEdit_Data = new DateEdit();
        private readonly CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Bancaria = new CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
        private readonly CALTARIXFiltro_Historico_Bancario_searchLookUpEdit caltarixFiltro_Historico_Bancario = new CALTARIXFiltro_Historico_Bancario_searchLookUpEdit();
        private readonly CheckEdit checkEdit_Compensado = new CheckEdit { Text = "Compensado", Checked = true };
        private readonly TextEdit textEdit_Numero_Financeira = new TextEdit();
        private bool myCarregando;

        /// <summary>Raised when the user changes the operation's day.</summary>
        public event EventHandler CALTARIX_Alterou_Data;

        public uscProcesso_Desconto_Operacao()
        {
            TableLayoutPanel tableLayoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 3 };
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            Adicionar(tableLayoutPanel, "Carteira", comboBoxEdit_Carteira, 0, 0);
            Adicionar(tableLayoutPanel, "Data", dateEdit_Data, 2, 0);
            Adicionar(tableLayoutPanel, "Conta bancária", caltarixFiltro_Conta_Bancaria, 0, 1);
            Adicionar(tableLayoutPanel, "Histórico", caltarixFiltro_Historico_Bancario, 2, 1);
            Adicionar(tableLayoutPanel, "Nº na financeira", textEdit_Numero_Financeira, 0, 2);
            tableLayoutPanel.Controls.Add(checkEdit_Compensado, 3, 2);
            Controls.Add(tableLayoutPanel);

            caltarixFiltro_Conta_Bancaria.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Historico_Bancario.CALTARIX_Permitir_Opcao_Todos = false;
            textEdit_Numero_Financeira.Properties.CharacterCasing = CharacterCasing.Upper;

            dateEdit_Data.EditValueChanged += (s, e) => { if (!myCarregando) CALTARIX_Alterou_Data?.Invoke(this, EventArgs.Empty); };
        }

        internal static void Adicionar(TableLayoutPanel tableLayoutPanel, string sRotulo, Control objControle, int iColuna, int iLinha)
        {
            objControle.Dock = DockStyle.Fill;
            tableLayoutPanel.Controls.Add(new LabelControl { Text = sRotulo }, iColuna, iLinha);
            tableLayoutPanel.Controls.Add(objControle, iColuna + 1, iLinha);
        }

        public string Carteira_ID
        {
            get
            {
                Dicionario objItem = comboBoxEdit_Carteira.CALTARIX_Pegar_Item();
                return objItem == null ? string.Empty : objItem.Chave.Trim();
            }
        }

        public int Conta_Bancaria_ID => caltarixFiltro_Conta_Bancaria.Conta_Bancaria == null ? int.MinValue : caltarixFiltro_Conta_Bancaria.Conta_Bancaria.ID;

        public string Historico_Bancario_ID => caltarixFiltro_Historico_Bancario.Historico_Bancario == null ? string.Empty : caltarixFiltro_Historico_Bancario.Historico_Bancario.ID.Trim();

        public bool Compensado => checkEdit_Compensado.Checked;

        public string Numero_Financeira => textEdit_Numero_Financeira.Text.Trim();

        public DateTime Data => dateEdit_Data.EditValue == null ? DateTime.MinValue : dateEdit_Data.DateTime.Date;

        /// <summary>Fills the lists; tblConta's first row, when there is one, names the account to suggest.</summary>
        public void Carregar(ConexaoSqlClient objConexao, DataTable tblConta, DateTime dData)
        {
            myCarregando = true;

            try
            {
                dateEdit_Data.DateTime = dData;

                comboBoxEdit_Carteira.Properties.Items.Clear();
                comboBoxEdit_Carteira.CALTARIX_Carregar_Carteira_Titulo(objConexao);
                comboBoxEdit_Carteira.CALTARIX_Posicionar_Item(Registro.Pegar(cntChave_Carteira).Trim());

                caltarixFiltro_Conta_Bancaria.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente);
                if (tblConta.Rows.Count > 0)
                    caltarixFiltro_Conta_Bancaria.CALTARIX_Controle_SearchLookUpEdit.EditValue = Convert.ToInt32(tblConta.Rows[0]["bacc_id"]);

                caltarixFiltro_Historico_Bancario.CALTARIX_Carregar(objConexao);
                string sHistorico = Registro.Pegar(cntChave_Historico).Trim();
                if (sHistorico.Length > 0)
                {
                    caltarixFiltro_Historico_Bancario.CALTARIX_Controle_SearchLookUpEdit.EditValue = sHistorico;
                    // A remembered history no longer in the list leaves the field empty.
                    if (caltarixFiltro_Historico_Bancario.CALTARIX_Controle_SearchLookUpEdit.Text.Trim().Length == 0)
                        caltarixFiltro_Historico_Bancario.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                }
            }
            finally
            {
                myCarregando = false;
            }
        }

        /// <summary>Remembers the portfolio and the history chosen, for the next process.</summary>
        public void Memorizar()
        {
            try
            {
                Registro.Setar(cntChave_Carteira, Carteira_ID);
                Registro.Setar(cntChave_Historico, Historico_Bancario_ID);
            }
            catch
            {
            }
        }
    }
}
