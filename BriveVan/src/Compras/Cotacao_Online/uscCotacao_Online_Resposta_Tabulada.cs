/*
 * Shows an online quotation as a grid with one row per quoted item and one price column per
 * supplier, and fills a read-only detail panel with the response behind any price cell the user
 * clicks. Carregar runs a stored procedure whose three result tables give the items, the suppliers
 * and the per-item responses. It builds ItemTab rows and adds one Unitario_NN column per supplier,
 * tagged with that supplier's key. The click handler reads that tag to query the response tables.
 * Edits to the internal-notes and winner columns are written straight back to Cotacao_Online_Itens
 * by the CellValueChanged handler set up in the constructor.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Drawing.Drawing2D;

using CALTARIX.Extensions;
using BriveVan.Objetos;
using static BriveVan.Util;

#endregion

namespace BriveVan.Compras.Cotacao_Online
{
    public partial class uscCotacao_Online_Resposta_Tabulada : DevExpress.XtraEditors.XtraUserControl
    {
        #region Classes
        /// <summary>
        /// One grid row: item data plus 30 fixed supplier slots, where slot N pairs the supplier
        /// key in Fornecedor_NN with the composed price in Unitario_NN, so the grid can bind
        /// supplier columns by property name.
        /// </summary>
        public class ItemTab
        {
            /// <summary>
            /// Key of the item row; the update handler and the click handler both read it back from
            /// the grid to build their WHERE clauses.
            /// </summary>
            public string Conit_ID { get; set; } = string.Empty;
            public string Prod_Pkey { get; set; } = string.Empty;
            public string Codigo { get; set; } = string.Empty;
            public string Descricao { get; set; } = string.Empty;
            public string UN { get; set; } = string.Empty;
            public string conit_obs_interna { get; set; } = string.Empty;
            /// <summary>
            /// Null, not empty, means no winner chosen, so the winner lookup shows its
            /// "&lt;PENDENTE&gt;" null text; Carregar turns blank or whitespace database values
            /// into null to keep this rule.
            /// </summary>
            public string conit_ganhador_dist_fkey { get; set; } = null;

            /// <summary>
            /// Supplier keys by slot; Carregar writes the same key into the same slot of every
            /// item, so slot N means the same supplier on every row.
            /// </summary>
            public string Fornecedor_01 { get; set; } = string.Empty;
            public string Fornecedor_02 { get; set; } = string.Empty;
            public string Fornecedor_03 { get; set; } = string.Empty;
            public string Fornecedor_04 { get; set; } = string.Empty;
            public string Fornecedor_05 { get; set; } = string.Empty;
            public string Fornecedor_06 { get; set; } = string.Empty;
            public string Fornecedor_07 { get; set; } = string.Empty;
            public string Fornecedor_08 { get; set; } = string.Empty;
            public string Fornecedor_09 { get; set; } = string.Empty;
            public string Fornecedor_10 { get; set; } = string.Empty;
            public string Fornecedor_11 { get; set; } = string.Empty;
            public string Fornecedor_12 { get; set; } = string.Empty;
            public string Fornecedor_13 { get; set; } = string.Empty;
            public string Fornecedor_14 { get; set; } = string.Empty;
            public string Fornecedor_15 { get; set; } = string.Empty;
            public string Fornecedor_16 { get; set; } = string.Empty;
            public string Fornecedor_17 { get; set; } = string.Empty;
            public string Fornecedor_18 { get; set; } = string.Empty;
            public string Fornecedor_19 { get; set; } = string.Empty;
            public string Fornecedor_20 { get; set; } = string.Empty;
            public string Fornecedor_21 { get; set; } = string.Empty;
            public string Fornecedor_22 { get; set; } = string.Empty;
            public string Fornecedor_23 { get; set; } = string.Empty;
            public string Fornecedor_24 { get; set; } = string.Empty;
            public string Fornecedor_25 { get; set; } = string.Empty;
            public string Fornecedor_26 { get; set; } = string.Empty;
            public string Fornecedor_27 { get; set; } = string.Empty;
            public string Fornecedor_28 { get; set; } = string.Empty;
            public string Fornecedor_29 { get; set; } = string.Empty;
            public string Fornecedor_30 { get; set; } = string.Empty;

            /// <summary>
            /// Price per slot, read by the grid as -1 = not answered, 0 = does not have the item,
            /// above 0 = composed unit price; a slot with no response row keeps 0 and so displays
            /// "Não Possui".
            /// </summary>
            public decimal Unitario_01 { get; set; } = 0;
            public decimal Unitario_02 { get; set; } = 0;
            public decimal Unitario_03 { get; set; } = 0;
            public decimal Unitario_04 { get; set; } = 0;
            public decimal Unitario_05 { get; set; } = 0;
            public decimal Unitario_06 { get; set; } = 0;
            public decimal Unitario_07 { get; set; } = 0;
            public decimal Unitario_08 { get; set; } = 0;
            public decimal Unitario_09 { get; set; } = 0;
            public decimal Unitario_10 { get; set; } = 0;
            public decimal Unitario_11 { get; set; } = 0;
            public decimal Unitario_12 { get; set; } = 0;
            public decimal Unitario_13 { get; set; } = 0;
            public decimal Unitario_14 { get; set; } = 0;
            public decimal Unitario_15 { get; set; } = 0;
            public decimal Unitario_16 { get; set; } = 0;
            public decimal Unitario_17 { get; set; } = 0;
            public decimal Unitario_18 { get; set; } = 0;
            public decimal Unitario_19 { get; set; } = 0;
            public decimal Unitario_20 { get; set; } = 0;
            public decimal Unitario_21 { get; set; } = 0;
            public decimal Unitario_22 { get; set; } = 0;
            public decimal Unitario_23 { get; set; } = 0;
            public decimal Unitario_24 { get; set; } = 0;
            public decimal Unitario_25 { get; set; } = 0;
            public decimal Unitario_26 { get; set; } = 0;
            public decimal Unitario_27 { get; set; } = 0;
            public decimal Unitario_28 { get; set; } = 0;
            public decimal Unitario_29 { get; set; } = 0;
            public decimal Unitario_30 { get; set; } = 0;

            /// <summary>
            /// Finds the first slot whose supplier key equals sDist_Pkey and stores the price
            /// there; a key held by no slot leaves the item unchanged, so Preencher_Fornecedor must
            /// run before this for the slots to match.
            /// </summary>
            public void Plotar_Valor(string sDist_Pkey, decimal dValor)
            {
                     if (Fornecedor_01 == sDist_Pkey) Unitario_01 = dValor;
                else if (Fornecedor_02 == sDist_Pkey) Unitario_02 = dValor;
                else if (Fornecedor_03 == sDist_Pkey) Unitario_03 = dValor;
                else if (Fornecedor_04 == sDist_Pkey) Unitario_04 = dValor;
                else if (Fornecedor_05 == sDist_Pkey) Unitario_05 = dValor;
                else if (Fornecedor_06 == sDist_Pkey) Unitario_06 = dValor;
                else if (Fornecedor_07 == sDist_Pkey) Unitario_07 = dValor;
                else if (Fornecedor_08 == sDist_Pkey) Unitario_08 = dValor;
                else if (Fornecedor_09 == sDist_Pkey) Unitario_09 = dValor;
                else if (Fornecedor_10 == sDist_Pkey) Unitario_10 = dValor;
                else if (Fornecedor_11 == sDist_Pkey) Unitario_11 = dValor;
                else if (Fornecedor_12 == sDist_Pkey) Unitario_12 = dValor;
                else if (Fornecedor_13 == sDist_Pkey) Unitario_13 = dValor;
                else if (Fornecedor_14 == sDist_Pkey) Unitario_14 = dValor;
                else if (Fornecedor_15 == sDist_Pkey) Unitario_15 = dValor;
                else if (Fornecedor_16 == sDist_Pkey) Unitario_16 = dValor;
                else if (Fornecedor_17 == sDist_Pkey) Unitario_17 = dValor;
                else if (Fornecedor_18 == sDist_Pkey) Unitario_18 = dValor;
                else if (Fornecedor_19 == sDist_Pkey) Unitario_19 = dValor;
                else if (Fornecedor_20 == sDist_Pkey) Unitario_20 = dValor;
                else if (Fornecedor_21 == sDist_Pkey) Unitario_21 = dValor;
                else if (Fornecedor_22 == sDist_Pkey) Unitario_22 = dValor;
                else if (Fornecedor_23 == sDist_Pkey) Unitario_23 = dValor;
                else if (Fornecedor_24 == sDist_Pkey) Unitario_24 = dValor;
                else if (Fornecedor_25 == sDist_Pkey) Unitario_25 = dValor;
                else if (Fornecedor_26 == sDist_Pkey) Unitario_26 = dValor;
                else if (Fornecedor_27 == sDist_Pkey) Unitario_27 = dValor;
                else if (Fornecedor_28 == sDist_Pkey) Unitario_28 = dValor;
                else if (Fornecedor_29 == sDist_Pkey) Unitario_29 = dValor;
                else if (Fornecedor_30 == sDist_Pkey) Unitario_30 = dValor;
            }
            /// <summary>
            /// Stores the supplier key in slot iIndice, which is 1-based to match the _01.._30
            /// suffixes; any index outside 1..30 is ignored, so only the first 30 suppliers get a
            /// slot.
            /// </summary>
            public void Preencher_Fornecedor(int iIndice, string sDist_Pkey)
            {
                     if (iIndice == 1)  Fornecedor_01 = sDist_Pkey;
                else if (iIndice == 2)  Fornecedor_02 = sDist_Pkey;
                else if (iIndice == 3)  Fornecedor_03 = sDist_Pkey;
                else if (iIndice == 4)  Fornecedor_04 = sDist_Pkey;
                else if (iIndice == 5)  Fornecedor_05 = sDist_Pkey;
                else if (iIndice == 6)  Fornecedor_06 = sDist_Pkey;
                else if (iIndice == 7)  Fornecedor_07 = sDist_Pkey;
                else if (iIndice == 8)  Fornecedor_08 = sDist_Pkey;
                else if (iIndice == 9)  Fornecedor_09 = sDist_Pkey;
                else if (iIndice == 10) Fornecedor_10 = sDist_Pkey;
                else if (iIndice == 11) Fornecedor_11 = sDist_Pkey;
                else if (iIndice == 12) Fornecedor_12 = sDist_Pkey;
                else if (iIndice == 13) Fornecedor_13 = sDist_Pkey;
                else if (iIndice == 14) Fornecedor_14 = sDist_Pkey;
                else if (iIndice == 15) Fornecedor_15 = sDist_Pkey;
                else if (iIndice == 16) Fornecedor_16 = sDist_Pkey;
                else if (iIndice == 17) Fornecedor_17 = sDist_Pkey;
                else if (iIndice == 18) Fornecedor_18 = sDist_Pkey;
                else if (iIndice == 19) Fornecedor_19 = sDist_Pkey;
                else if (iIndice == 20) Fornecedor_20 = sDist_Pkey;
                else if (iIndice == 21) Fornecedor_21 = sDist_Pkey;
                else if (iIndice == 22) Fornecedor_22 = sDist_Pkey;
                else if (iIndice == 23) Fornecedor_23 = sDist_Pkey;
                else if (iIndice == 24) Fornecedor_24 = sDist_Pkey;
                else if (iIndice == 25) Fornecedor_25 = sDist_Pkey;
                else if (iIndice == 26) Fornecedor_26 = sDist_Pkey;
                else if (iIndice == 27) Fornecedor_27 = sDist_Pkey;
                else if (iIndice == 28) Fornecedor_28 = sDist_Pkey;
                else if (iIndice == 29) Fornecedor_29 = sDist_Pkey;
                else if (iIndice == 30) Fornecedor_30 = sDist_Pkey;
            }
        }
        #endregion


        /// <summary>
        /// Rows bound to gridControl_Itens; Carregar rebuilds this list on every load.
        /// </summary>
        private List<ItemTab> myItens;
        /// <summary>
        /// Supplier display names, in the order of the stored procedure's second result table;
        /// index i belongs to price column i + 1.
        /// </summary>
        private List<string> myFornecedores_Nome;
        /// <summary>
        /// Supplier keys parallel to myFornecedores_Nome; GetData and the column loop in Carregar
        /// pair the two lists by index, so both must always have the same length.
        /// </summary>
        private List<string> myFornecedores_Chave;
        /// <summary>
        /// Quotation id from the last Carregar call; the click handler needs it to find the
        /// supplier's response header.
        /// </summary>
        string myCtonl_ID = string.Empty;
        /// <summary>
        /// True when the current load runs in anonymous mode.
        /// </summary>
        bool myAnonimo = false;

        /// <summary>
        /// Display texts for the -1 and 0 sentinel prices, set by
        /// GridView_Itens_CustomColumnDisplayText.
        /// </summary>
        const string cntTexto_Nao_Respondido = "Não Respondido";
        const string cntTexto_Nao_Possui = "Não Possui";

        #region Construtor
        /// <summary>
        /// InitializeComponent must come first because Inicializar_Componentes looks up the
        /// designer's columns by field name.
        /// </summary>
        public uscCotacao_Online_Resposta_Tabulada()
        {
            InitializeComponent();
            Inicializar_Componentes();
            gridView_Itens.RowCellClick += GridView_Itens_RowCellClick;
            gridView_Itens.RowCellStyle += GridView_Itens_RowCellStyle;
            gridView_Itens.CustomColumnDisplayText += GridView_Itens_CustomColumnDisplayText;
            // Persists each committed cell edit as an UPDATE on Cotacao_Online_Itens for the row's
            // Conit_ID, opening and closing its own connection on every edit.
            gridView_Itens.CellValueChanged += (s, e) =>
            {
                CALTARIX.ConexaoSqlClient conn = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                CALTARIX.SQLEdit SQLEdit = new CALTARIX.SQLEdit();
                SQLEdit.Edit("Cotacao_Online_Itens", String.Format(String.Format("WHERE conit_id = {0}", gridView_Itens.GetRowCellValue(e.RowHandle, "Conit_ID")), Array.Empty<object>()), CALTARIX.SQLEdit.eType.TYPE_UPDATE);

                // A winner change also records the current session user and the server time, so
                // who picked the winner and when is stored with it.
                if (e.Column.FieldName == "conit_ganhador_dist_fkey")
                {
                    // A cleared lookup gives a null value, which is written as the SQL NULL
                    // literal, so the row returns to the pending state.
                    if (e.Value == null)
                        SQLEdit.Fd("conit_ganhador_dist_fkey", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.TYPE_NULL, 0, false);
                    else
                        SQLEdit.Fd("conit_ganhador_dist_fkey", e.Value, CALTARIX.SQLEdit.eSQLEdit_DataType.TYPE_STRING, 0, false);

                    // Both audit fields are set on every winner change, including when the winner
                    // is cleared.
                    SQLEdit.Fd("conit_ganhador_cuse_fkey", Sessao.Sessao_Atual.Usuario.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.TYPE_STRING, 0, false);
                    // GETDATE() is passed with TYPE_NULL, the same type used for the NULL literal,
                    // rather than as a string.
                    SQLEdit.Fd("conit_ganhador_data", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.TYPE_NULL, 0, false);
                }
                else
                {
                    // Any other editable column gets its SQL data type from its Tag, which
                    // Inicializar_Componentes sets; an editable column without an
                    // eSQLEdit_DataType Tag would fail this cast.
                    SQLEdit.Fd(e.Column.FieldName, e.Value, (CALTARIX.SQLEdit.eSQLEdit_DataType)e.Column.Tag, 0, false);
                }


                // The statement is built only after all fields have been added, then run and the
                // connection closed.
                SQLEdit.CreateSQL();
                conn.Executar_Sql(SQLEdit.SQL);
                conn.Fechar();
            };
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Colours supplier price cells only: pink for not answered (-1), yellow for not available
        /// (0), light blue for a price, all bold; quoted prices also get green text when they are
        /// the row's lowest and red otherwise.
        /// </summary>
        private void GridView_Itens_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView v = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // The prefix check against "Unitario_" keeps the fixed columns (code, description,
            // notes, winner) unstyled.
            if (e.Column.FieldName.CALTARIX_Pegar_Esquerda(9) != "Unitario_")
                return;

            decimal dValor = Convert.ToDecimal(v.GetRowCellValue(e.RowHandle, e.Column));
            if (dValor == -1)
            {
                e.Appearance.BackColor = Color.LightPink;
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
            }
            else if (dValor == 0)
            {
                e.Appearance.BackColor = Color.Yellow;
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
            }
            else
            {
                e.Appearance.BackColor = Color.LightBlue;
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);

                // Ties count as lowest, so two suppliers quoting the same minimum both show green.
                if (Eh_Menor_Preco(e.RowHandle, dValor))
                    e.Appearance.ForeColor = Color.Green;
                else
                    e.Appearance.ForeColor = Color.Red;
            }
        }
        /// <summary>
        /// Scans every price column of the row and keeps the smallest value above 0, skipping the
        /// -1 and 0 sentinels. Example: cells -1, 0, 50 and 40 give a minimum of 40, so 40 returns
        /// true and 50 returns false. The start value int.MaxValue only survives when no cell is
        /// above 0.
        /// </summary>
        private bool Eh_Menor_Preco(int iRowHandle, decimal dValor)
        {
            decimal menor = int.MaxValue;
            for (int i = 0; i < gridView_Itens.Columns.Count; i++)
            {
                if (gridView_Itens.Columns[i].FieldName.CALTARIX_Pegar_Esquerda(9) == "Unitario_")
                {
                    decimal v = Convert.ToDecimal(gridView_Itens.GetRowCellValue(iRowHandle, gridView_Itens.Columns[i]));
                    if (v > 0)
                    {
                        if (v < menor)
                            menor = v;
                    }
                }
            }

            return (dValor <= menor);
        }
        /// <summary>
        /// Swaps the currency text for the sentinel labels; any other price keeps the "C2" format
        /// set in Carregar.
        /// </summary>
        private void GridView_Itens_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.CALTARIX_Pegar_Esquerda(9) != "Unitario_")
                return;

            decimal dValor = Convert.ToDecimal(e.Value);
            if (dValor == -1)
            {
                e.DisplayText = cntTexto_Nao_Respondido;
            }
            else if (dValor == 0)
            {
                e.DisplayText = cntTexto_Nao_Possui;
            }
        }
        /// <summary>
        /// Limpar runs before any check, so clicking a header, a fixed column or an empty area also
        /// clears details left from a previous click.
        /// </summary>
        private void GridView_Itens_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            Limpar();
            if (e.RowHandle < 0 || e.Column is null)
                return;
            if (e.Column.FieldName.CALTARIX_Pegar_Esquerda(9) != "Unitario_")
                return;

            if (e.RowHandle >= 0 && e.Column != null)
            {
                // The column Tag holds the supplier key that Carregar attached to this price
                // column, which pairs with the row's item id to find exactly one response.
                string sConit_ID = gridView_Itens.GetRowCellValue(e.RowHandle, "Conit_ID").ToString();
                string sDist_Pkey = e.Column.Tag.ToString();

                StringBuilder SB = new StringBuilder();
                SB.Append("SELECT * ");
                SB.Append("FROM Cotacao_Online_Itens_Resposta ");
                SB.Append("WHERE");
                // Values are embedded in the SQL text as quoted strings, passed through
                // Escapar_Sql first.
                SB.Append("    coirs_conit_id = '" + Escapar_Sql(sConit_ID) + "'");
                SB.Append("    AND coirs_dist_fkey = '" + Escapar_Sql(sDist_Pkey) + "'");

                var conn = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                var ds = conn.Carregar_DataSet(SB.ToString());
                // No response row means the supplier never answered this item; the else branch
                // shows a message instead of details.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    var dr = ds.Tables[0].Rows[0];
                    memoEdit_Retorno_Observacoes.Text = dr["coirs_observacoes"].ToString();

                    // Both dates are shown as day/month/year.
                    textEdit_Retorno_Data.Text = Convert.ToDateTime(dr["coirs_data_alteracao"]).ToString("dd/MM/yyyy");
                    textEdit_Retorno_Validade.Text = Convert.ToDateTime(dr["coirs_validade"]).ToString("dd/MM/yyyy");
                    textEdit_Retorno_Orcamento.Text = dr["coirs_numero_orcamento"].ToString();
                    textEdit_Retorno_Codigo.Text = dr["coirs_codigo"].ToString();
                    textEdit_Retorno_UN.Text = dr["coirs_unidade"].ToString();
                    textEdit_Retorno_Qtde.Text = dr["coirs_quantidade"].ToString();
                    // This is the raw unit price from the response, without the IPI, DA and
                    // anonymity adjustments that Carregar applies to the grid value.
                    textEdit_Retorno_Unitario.Text = dr["coirs_unitario"].ToString();
                    // Total is quantity times the raw unit price, e.g. 3 × 12.50 = 37.50.
                    textEdit_Retorno_Total.Text = (Convert.ToDecimal(dr["coirs_quantidade"]) * Convert.ToDecimal(dr["coirs_unitario"])).ToString();
                    textEdit_Retorno_Prazo.Text = String.Format("{0} Dias", dr["coirs_prazo_dias"]);
                    textEdit_Retorno_ICMS.Text = dr["coirs_icms"].ToString();
                    textEdit_Retorno_IPI.Text = dr["coirs_ipi"].ToString();
                    textEdit_Retorno_DA_Perc.Text = dr["coirs_da_perc"].ToString();
                    textEdit_Retorno_DA_Valor.Text = dr["coirs_da_valor"].ToString();

                    // Second query: the supplier's response header for the whole quotation, joined
                    // to Distributor for the trimmed alias and state.
                    SB = new StringBuilder();
                    SB.Append("SELECT Cotacao_Online_Resposta.*, RTRIM(LTRIM(dist_alia)) AS dist_alia, dist_stat ");
                    SB.Append("FROM Cotacao_Online_Resposta ");
                    SB.Append("INNER JOIN Distributor ON corsp_dist_fkey = dist_pkey ");
                    SB.Append("WHERE");
                    SB.Append("    corsp_ctonl_id = '" + Escapar_Sql(myCtonl_ID) + "'");
                    SB.Append("    AND corsp_dist_fkey = '" + Escapar_Sql(sDist_Pkey) + "'");

                    ds = conn.Carregar_DataSet(SB.ToString());
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        dr = ds.Tables[0].Rows[0];
                        textEdit_Retorno_Fornecedor.Text = dr["dist_alia"].ToString();
                        // In anonymous mode the state and contact fields stay empty; the alias is
                        // still written, although Carregar has hidden its layout item in that
                        // mode.
                        if (!myAnonimo)
                        {
                            textEdit_Retorno_UF.Text = dr["dist_stat"].ToString();
                            textEdit_Retorno_Contato.Text = dr["corsp_contato_nome"].ToString();
                            textEdit_Retorno_Fone.Text = dr["corsp_contato_telefone"].ToString();
                            textEdit_Retorno_Email.Text = dr["corsp_contato_email"].ToString();
                        }
                        // Payment terms and freight are shown in both modes.
                        textEdit_Retorno_Condicao.Text = dr["corsp_condicao_pagto"].ToString();
                        textEdit_Retorno_Frete.Text = dr["corsp_tipo_frete"].ToString();

                    }
                }
                else
                {
                    Limpar();
                    memoEdit_Retorno_Observacoes.Text = "SEM RETORNO DO FORNECEDOR - AINDA NÃO RESPONDIDO";
                }
                // The connection is closed on both the found and not-found paths.
                conn.Fechar();
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL string literal, e.g. a'b
        /// becomes a''b; null becomes an empty string.
        /// </summary>
        private static string Escapar_Sql(string sValor)
        {
            return (sValor ?? string.Empty).Replace("'", "''");
        }
        /// <summary>
        /// Makes the grid editable, then limits editing to the notes and winner columns and tags
        /// those two with the SQL type the update handler casts from Tag.
        /// </summary>
        private void Inicializar_Componentes()
        {
            var Atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,

                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,

                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = false
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, Atributos);
            // Focus is drawn on the whole row while the focused cell keeps its own look.
            gridView_Itens.OptionsSelection.EnableAppearanceFocusedCell = true;
            gridView_Itens.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Itens, new string[] { "conit_obs_interna", "conit_ganhador_dist_fkey" });
            gridView_Itens.Columns["conit_obs_interna"].Tag = CALTARIX.SQLEdit.eSQLEdit_DataType.TYPE_STRING;
            gridView_Itens.Columns["conit_ganhador_dist_fkey"].Tag = CALTARIX.SQLEdit.eSQLEdit_DataType.TYPE_STRING;
        }
        /// <summary>
        /// sID is the quotation id and becomes myCtonl_ID for later clicks. When
        /// bChecar_Parametro_Anonimo is true, the system parameter decides whether anonymous mode
        /// is really on; when false, anonymous mode stays off without reading it.
        /// </summary>
        public void Carregar(string sID, bool bChecar_Parametro_Anonimo)
        {
            myCtonl_ID = sID;
            CALTARIX.ConexaoSqlClient conn = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            // Stays 1 unless anonymous mode is on, so prices are unscaled by default.
            decimal dAnonimo_Fator = 1;
            if (bChecar_Parametro_Anonimo)
            {
                // The parameter value, defaulting to "0", is turned into an int and then a bool,
                // so 0 means off and any other number means on.
                bChecar_Parametro_Anonimo = Convert.ToBoolean(clsParametro.Pegar(conn, "ERP_REQU_COT_ANONIMO", "0").Valor.ToString().CALTARIX_ToInt32());
                if (bChecar_Parametro_Anonimo)
                {
                    // In anonymous mode every composed price is multiplied by this parameter
                    // value.
                    dAnonimo_Fator = Convert.ToDecimal(clsParametro.Pegar(conn, "ERP_REQU_COT_ANONIMO_FATOR", "0").Valor);

                    // Hides the supplier name and all price and tax fields of the detail panel,
                    // leaving only non-price details visible.
                    layoutControlItem_Fornecedor.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItem_Unitario.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItem_Total.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItem_ICMS.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItem_IPI.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItem_DA_Perc.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItem_DA_Valor.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }

            // Kept for the click handler, which uses it to blank the contact fields.
            myAnonimo = bChecar_Parametro_Anonimo;
            CALTARIX.Stored_Procedure myStored_Procedure = new CALTARIX.Stored_Procedure("sp_uscCotacao_Online_Resposta_Tabulada_Carregar");
            myStored_Procedure.Adicionar_Parametro("@ctonl_id", SqlDbType.Int, sID, false);
            // The same flag goes to the stored procedure, which receives it as @Anonimizar.
            myStored_Procedure.Adicionar_Parametro("@Anonimizar", SqlDbType.Bit, bChecar_Parametro_Anonimo, false);
            conn.Carregar_Stored_Procedure(myStored_Procedure);

            // Result table 0: one row per quoted item.
            myItens = new List<ItemTab>();
            foreach (DataRow dr in myStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                ItemTab item = new ItemTab();
                item.Conit_ID = dr["conit_id"].ToString();
                item.Prod_Pkey = dr["conit_prod_fkey"].ToString();
                item.Codigo = dr["conit_prod_codigo"].ToString();
                item.Descricao = dr["conit_prod_descricao"].ToString();
                item.UN = dr["conit_prod_un"].ToString();
                item.conit_obs_interna = dr["conit_obs_interna"].ToString();
                if (dr["conit_ganhador_dist_fkey"].ToString().IsNullOrWhiteSpace() == false)
                    item.conit_ganhador_dist_fkey = dr["conit_ganhador_dist_fkey"].ToString();
                else
                    item.conit_ganhador_dist_fkey = null;

                myItens.Add(item);
            }
            // Result table 1: the suppliers, whose row order sets both the slot number in each
            // ItemTab and the column order in the grid.
            myFornecedores_Nome = new List<string>();
            myFornecedores_Chave = new List<string>();
            for (int i = 0; i < myStored_Procedure.Retorno_DataSet.Tables[1].Rows.Count; i++)
            {
                myFornecedores_Nome.Add(myStored_Procedure.Retorno_DataSet.Tables[1].Rows[i]["dist_alia"].ToString());
                myFornecedores_Chave.Add(myStored_Procedure.Retorno_DataSet.Tables[1].Rows[i]["confr_dist_fkey"].ToString());

                // Every item gets the same key in slot i + 1, so Plotar_Valor can later find the
                // slot by key on any row.
                foreach (ItemTab item in myItens)
                {
                    item.Preencher_Fornecedor(i + 1, myStored_Procedure.Retorno_DataSet.Tables[1].Rows[i]["confr_dist_fkey"].ToString());
                }
            }

            // The winner column edits through a search lookup over this quotation's suppliers; its
            // value is the supplier key and its display is the alias.
            DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit RepositoryItemSearchLookUpEdit_Vencedor = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            RepositoryItemSearchLookUpEdit_Vencedor.NullText = "<PENDENTE>";
            // GetData reads myFornecedores_Chave and myFornecedores_Nome, so this has to run after
            // the loop above fills them.
            RepositoryItemSearchLookUpEdit_Vencedor.DataSource = GetData();
            RepositoryItemSearchLookUpEdit_Vencedor.ValueMember = "conit_ganhador_dist_fkey";
            RepositoryItemSearchLookUpEdit_Vencedor.DisplayMember = "dist_alia";
            RepositoryItemSearchLookUpEdit_Vencedor.View.Columns.AddVisible("dist_alia", "Nome");
            gridColumn_Vencedor.ColumnEdit = RepositoryItemSearchLookUpEdit_Vencedor;


            // Result table 2: one response per item and supplier, turned into the price shown in
            // the grid.
            foreach (DataRow dr in myStored_Procedure.Retorno_DataSet.Tables[2].Rows)
            {
                string Fornecedor = dr["confr_dist_fkey"].ToString();
                decimal sUnitario = Convert.ToDecimal(dr["coirs_unitario"]);
                decimal dUnitario = 0;
                // -1 passes through unchanged so the grid still sees the not-answered sentinel;
                // any other value gets IPI, DA and the anonymity factor added.
                if (sUnitario != -1)
                {
                    decimal sIPI = Convert.ToDecimal(dr["coirs_ipi"]);
                    // IPI and the percentage DA are taken on the raw unit price and rounded to 2
                    // places, halves away from zero. Example: unit 100, IPI 10%, DA 5%, DA value 2
                    // gives 100 + 10.00 + 5.00 + 2 = 117.00, times a factor of 1.
                    decimal dIPI = Math.Round(sUnitario * (sIPI / 100), 2, MidpointRounding.AwayFromZero);

                    decimal sDA_Perc = Convert.ToDecimal(dr["coirs_da_perc"]);
                    decimal dDA_Perc = Math.Round(sUnitario * (sDA_Perc / 100), 2, MidpointRounding.AwayFromZero);
                    decimal dDA_Valor = Convert.ToDecimal(dr["coirs_da_valor"]);
                    dUnitario = sUnitario + dIPI + dDA_Perc + dDA_Valor;
                    dUnitario = dUnitario * dAnonimo_Fator;
                }
                else
                {
                    dUnitario = sUnitario;
                }
                // A response whose item id is not among the loaded items is skipped.
                ItemTab myItem = myItens.FirstOrDefault(item => item.Conit_ID == dr["conit_id"].ToString());
                if (myItem != null)
                {
                    myItem.Plotar_Valor(Fornecedor, dUnitario);
                }
            }

            conn.Fechar();

            for (int i = 0; i < myFornecedores_Nome.Count; i++)
            {
                // The generated name has to equal one of the ItemTab Unitario_NN properties for
                // the column to show data, and the prefix is what the style, display-text and
                // click handlers test for.
                string sColField = "Unitario_" + (i + 1).ToString().CALTARIX_Preencher_Zeros(2);
                // The header shows the supplier alias trimmed with CALTARIX_Pegar_Esquerda(15).
                DevExpress.XtraGrid.Columns.GridColumn gridColumn_A = gridView_Itens.Columns.AddVisible(sColField, myFornecedores_Nome[i].CALTARIX_Pegar_Esquerda(15));
                // The Tag links the column back to the supplier key for the click handler.
                gridColumn_A.Tag = myFornecedores_Chave[i];
                gridColumn_A.Width = 120;
                gridColumn_A.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                gridColumn_A.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                gridColumn_A.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridColumn_A.DisplayFormat.FormatString = "C2";
            }


            // The data source is bound last, once all item values and supplier columns are in
            // place.
            gridControl_Itens.DataSource = myItens;

        }
        /// <summary>
        /// Builds the winner lookup's rows by pairing key i with name i; its first column name
        /// matches the grid field, so a stored winner key shows as that supplier's alias.
        /// </summary>
        private DataTable GetData()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("conit_ganhador_dist_fkey", typeof(string));
            dt.Columns.Add("dist_alia", typeof(string));

            for (int i = 0; i < myFornecedores_Chave.Count; i++)
            {
                dt.Rows.Add(myFornecedores_Chave[i], myFornecedores_Nome[i]);
            }

            return dt;
        }
        /// <summary>
        /// Empties every detail field; it is public, and the click handler calls it before each
        /// lookup and again when no response is found.
        /// </summary>
        public void Limpar()
        {
            memoEdit_Retorno_Observacoes.Text = String.Empty;

            textEdit_Retorno_Data.Text = String.Empty;

            textEdit_Retorno_Fornecedor.Text = String.Empty;
            textEdit_Retorno_UF.Text = String.Empty;
            textEdit_Retorno_Contato.Text = String.Empty;
            textEdit_Retorno_Fone.Text = String.Empty;
            textEdit_Retorno_Email.Text = String.Empty;

            textEdit_Retorno_Validade.Text = String.Empty;
            textEdit_Retorno_Orcamento.Text = String.Empty;
            textEdit_Retorno_Codigo.Text = String.Empty;
            textEdit_Retorno_UN.Text = String.Empty;
            textEdit_Retorno_Qtde.Text = String.Empty;
            textEdit_Retorno_Unitario.Text = String.Empty;
            textEdit_Retorno_Total.Text = String.Empty;
            textEdit_Retorno_Condicao.Text = String.Empty;
            textEdit_Retorno_Frete.Text = String.Empty;
            textEdit_Retorno_Prazo.Text = String.Empty;
            textEdit_Retorno_ICMS.Text = String.Empty;
            textEdit_Retorno_IPI.Text = String.Empty;
            textEdit_Retorno_DA_Perc.Text = String.Empty;
            textEdit_Retorno_DA_Valor.Text = String.Empty;
        }
        #endregion
    }
}
