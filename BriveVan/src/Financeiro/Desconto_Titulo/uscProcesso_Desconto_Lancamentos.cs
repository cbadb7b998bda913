/*
 * Collects the booking choices for a discount process and hands them back as trimmed IDs, with an
 * empty string for anything not chosen. Carregar fills the two movement lists, the two account
 * pickers and the cost-centre list on the caller's connection, then restores the values stored
 * under the cntChave_* keys. Memorizar writes the current IDs under the same keys. The read-only
 * *_ID properties are what a caller reads once the user has chosen, so Carregar must run first for
 * them to hold anything but empty strings.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Componentes.Util;
using BriveVan.Objetos;

namespace BriveVan.Financeiro.Desconto_Titulo
{
    /// <summary>
    /// Written from its caller (frmProcesso_Desconto, "Lançamentos"): how a discount process is booked: the
    /// movement that settles the receivables, the one that pays the payables of interest and fees (both
    /// settlement kinds that move the bank and take from the net value, as Processo_Desconto.Validar asks),
    /// the chart accounts of interest and of fees and the cost centre. The cost centres come in the second
    /// table the caller hands in (Centro_Custo, acco_pkey, as the repurchase's list of the same kind); the
    /// choices are remembered after a save (Memorizar).
    /// </summary>
    public class uscProcesso_Desconto_Lancamentos : XtraUserControl
    {
        /// <summary>
        /// Carregar reads and Memorizar writes each choice under these keys, so both must use the
        /// same key for a choice to come back.
        /// </summary>
        private const string cntChave_Liquidacao = "frmProcesso_Desconto.Movimento_Liquidacao";
        private const string cntChave_Pagamento = "frmProcesso_Desconto.Movimento_Pagamento";
        private const string cntChave_Plano_Juros = "frmProcesso_Desconto.Plano_Contas_Juros";
        private const string cntChave_Plano_Encargos = "frmProcesso_Desconto.Plano_Contas_Encargos";
        private const string cntChave_Centro_Custo = "frmProcesso_Desconto.Centro_Custo";

        private readonly ComboBoxEdit comboBoxEdit_Movimento_Liquidacao = new ComboBoxEdit();
        private readonly ComboBoxEdit comboBoxEdit_Movimento_Pagamento = new ComboBoxEdit();
        private readonly CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Juros = new CALTARIXFiltro_Plano_Contas_searchLookUpEdit();
        private readonly CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Encargos = new CALTARIXFiltro_Plano_Contas_searchLookUpEdit();
        private readonly ImageComboBoxEdit imageComboBoxEdit_Centro_Custo = new ImageComboBoxEdit();

        public uscProcesso_Desconto_Lancamentos()
        {
            // Columns 0 and 2 are 110 pixels wide, and 1 and 3 share the rest equally. The calls
            // below use column 0 or 2 and rows 0 to 2, with the cost centre alone on the last row.
            TableLayoutPanel tableLayoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 3 };
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            uscProcesso_Desconto_Operacao.Adicionar(tableLayoutPanel, "Liquidação", comboBoxEdit_Movimento_Liquidacao, 0, 0);
            uscProcesso_Desconto_Operacao.Adicionar(tableLayoutPanel, "Pagamento", comboBoxEdit_Movimento_Pagamento, 2, 0);
            uscProcesso_Desconto_Operacao.Adicionar(tableLayoutPanel, "Plano de juros", caltarixFiltro_Plano_Juros, 0, 1);
            uscProcesso_Desconto_Operacao.Adicionar(tableLayoutPanel, "Plano de encargos", caltarixFiltro_Plano_Encargos, 2, 1);
            uscProcesso_Desconto_Operacao.Adicionar(tableLayoutPanel, "Centro de custo", imageComboBoxEdit_Centro_Custo, 0, 2);
            Controls.Add(tableLayoutPanel);

            // With the all-accounts option off, each picker holds one account or none, which is
            // what Plano_Contas_Juros_ID and Plano_Contas_Encargos_ID read.
            caltarixFiltro_Plano_Juros.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Plano_Encargos.CALTARIX_Permitir_Opcao_Todos = false;
        }

        /// <summary>
        /// Both movement IDs go through _Movimento_ID, so an unchosen movement reads as an empty
        /// string, not as a key.
        /// </summary>
        public string Movimento_Liquidacao_ID => _Movimento_ID(comboBoxEdit_Movimento_Liquidacao);

        public string Movimento_Pagamento_ID => _Movimento_ID(comboBoxEdit_Movimento_Pagamento);

        /// <summary>
        /// No account chosen gives an empty string; otherwise the account's ID is returned trimmed.
        /// </summary>
        public string Plano_Contas_Juros_ID => caltarixFiltro_Plano_Juros.Conta_Fluxo_Caixa == null ? string.Empty : caltarixFiltro_Plano_Juros.Conta_Fluxo_Caixa.ID.Trim();

        public string Plano_Contas_Encargos_ID => caltarixFiltro_Plano_Encargos.Conta_Fluxo_Caixa == null ? string.Empty : caltarixFiltro_Plano_Encargos.Conta_Fluxo_Caixa.ID.Trim();

        /// <summary>
        /// A null EditValue gives an empty string; otherwise the item's value is returned trimmed.
        /// </summary>
        public string Centro_Custo_ID => imageComboBoxEdit_Centro_Custo.EditValue == null ? string.Empty : imageComboBoxEdit_Centro_Custo.EditValue.ToString().Trim();

        private static string _Movimento_ID(ComboBoxEdit objCombo)
        {
            Dicionario objDicionario = objCombo.CALTARIX_Pegar_Item();
            // For example, a key of " 12 " gives "12", while a key of "-1" or no item at all gives
            // an empty string.
            return objDicionario == null || objDicionario.Chave == "-1" ? string.Empty : objDicionario.Chave.Trim();
        }

        /// <summary>Fills the lists; tblCentros_Custo holds the cost centres to offer.</summary>
        public void Carregar(ConexaoSqlClient objConexao, DataTable tblCentros_Custo)
        {
            // Both lists get the same movement kinds; each is emptied before its fill, so a repeat
            // Carregar starts from no items.
            foreach (ComboBoxEdit objCombo in new[] { comboBoxEdit_Movimento_Liquidacao, comboBoxEdit_Movimento_Pagamento })
            {
                objCombo.Properties.Items.Clear();
                objCombo.CALTARIX_Carregar_Movimento_Financeiro(objConexao, new clsTipo_Movimento_Financeiro.FT
                {
                    Ativos = clsTipo_Movimento_Financeiro.FT.eTp.Sim,
                    Mov_de_Quitacao = clsTipo_Movimento_Financeiro.FT.eTp.Sim,
                    Gera_Movimento_Bancario = clsTipo_Movimento_Financeiro.FT.eTp.Sim,
                    Mov_de_Estorno = clsTipo_Movimento_Financeiro.FT.eTp.Nao,
                    Mov_de_Credito = clsTipo_Movimento_Financeiro.FT.eTp.Nao,
                    Mov_de_Emissao = clsTipo_Movimento_Financeiro.FT.eTp.Nao,
                    Valor_Liquido = clsTipo_Movimento_Financeiro.FT.eSm.Subtrai
                }, false, "<NÃO DEFINIDO>");
            }
            // Positioning comes after the fill, so the remembered key is looked for among the
            // items just loaded.
            comboBoxEdit_Movimento_Liquidacao.CALTARIX_Posicionar_Item(Registro.Pegar(cntChave_Liquidacao).Trim());
            comboBoxEdit_Movimento_Pagamento.CALTARIX_Posicionar_Item(Registro.Pegar(cntChave_Pagamento).Trim());

            // Both pickers load the same Pagar-restricted list before their remembered accounts
            // are restored.
            caltarixFiltro_Plano_Juros.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar);
            caltarixFiltro_Plano_Encargos.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar);
            _Posicionar(caltarixFiltro_Plano_Juros.CALTARIX_Controle_SearchLookUpEdit, Registro.Pegar(cntChave_Plano_Juros).Trim());
            _Posicionar(caltarixFiltro_Plano_Encargos.CALTARIX_Controle_SearchLookUpEdit, Registro.Pegar(cntChave_Plano_Encargos).Trim());

            imageComboBoxEdit_Centro_Custo.Properties.Items.Clear();
            // The text is the Centro_Custo column as given and the value is acco_pkey trimmed, the
            // form Centro_Custo_ID returns and Memorizar stores.
            foreach (DataRow DtRw in tblCentros_Custo.Rows)
                imageComboBoxEdit_Centro_Custo.Properties.Items.Add(new ImageComboBoxItem(DtRw["Centro_Custo"].ToString(), DtRw["acco_pkey"].ToString().Trim()));

            string sCentro = Registro.Pegar(cntChave_Centro_Custo).Trim();
            // The remembered centre is set only when an item has exactly that value; otherwise the
            // field is not assigned.
            if (imageComboBoxEdit_Centro_Custo.Properties.Items.Cast<ImageComboBoxItem>().Any(i => i.Value.ToString() == sCentro))
                imageComboBoxEdit_Centro_Custo.EditValue = sCentro;
        }

        private static void _Posicionar(SearchLookUpEdit objCampo, string sID)
        {
            // An empty remembered ID leaves the field untouched instead of clearing it.
            if (sID.Length == 0) return;
            objCampo.EditValue = sID;
            // A remembered account no longer in the list leaves the field empty.
            if (objCampo.Text.Trim().Length == 0) objCampo.EditValue = null;
        }

        /// <summary>Remembers the choices, for the next process.</summary>
        public void Memorizar()
        {
            // Any failure while storing is swallowed, so Memorizar never throws to its caller.
            try
            {
                // Empty IDs are stored too, so clearing a choice and saving also clears what is
                // remembered for it.
                Registro.Setar(cntChave_Liquidacao, Movimento_Liquidacao_ID);
                Registro.Setar(cntChave_Pagamento, Movimento_Pagamento_ID);
                Registro.Setar(cntChave_Plano_Juros, Plano_Contas_Juros_ID);
                Registro.Setar(cntChave_Plano_Encargos, Plano_Contas_Encargos_ID);
                Registro.Setar(cntChave_Centro_Custo, Centro_Custo_ID);
            }
            catch
            {
            }
        }
    }
}
