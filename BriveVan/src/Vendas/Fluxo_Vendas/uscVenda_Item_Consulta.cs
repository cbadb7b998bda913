/*
 * Lets a user pick a stored query from a combo box and shows its results for one product in a
 * read-only grid. Inicializar fills the combo with the queries returned for a folder id, sorted by
 * code, and selects the first one. Carregar stores the product, customer, branch and document id
 * and reruns the query, and a user change of the combo selection reruns it too. Atualizar clears
 * the grid, passes the stored values as named parameters to the chosen query, binds the first
 * result table and formats its date and number columns. Until Inicializar has selected a query,
 * Atualizar leaves the grid empty.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Consultas._SQLQuery;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Vendas.Fluxo_Vendas {
    public partial class uscVenda_Item_Consulta : DevExpress.XtraEditors.XtraUserControl {
        private int myDocumento_ID;
        private string myDocumento = string.Empty;
        private string myProduto_ID = string.Empty;
        private string myCliente_ID = string.Empty;
        private string myFilial_ID = string.Empty;
        /// <summary>
        /// True only while Inicializar refills the combo, so the EditValueChanged handler skips
        /// Atualizar during that refill.
        /// </summary>
        private bool myCarregando;

        public uscVenda_Item_Consulta() {
            InitializeComponent();

            ExtGridView.GridView_Atributos tAtributos = new ExtGridView.GridView_Atributos {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = true,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, tAtributos);
            gridView_Consulta.OptionsCustomization.AllowSort = false;

            comboBoxEdit_Consulta.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // Reruns the query on each selection change made outside Inicializar.
            comboBoxEdit_Consulta.EditValueChanged += (s, e) => {
                if (!myCarregando) {
                    Atualizar();
                }
            };
        }

        public void Inicializar(string sPasta_ID, string sDocumento) {
            myDocumento = sDocumento;
            // Set before the combo is touched so that clearing the items and setting SelectedIndex
            // below do not call Atualizar; the grid keeps its old result until the next Carregar
            // or user selection.
            myCarregando = true;

            try {
                comboBoxEdit_Consulta.Properties.BeginUpdate();
                comboBoxEdit_Consulta.Properties.Items.Clear();

                DataView tDV = new DataView(SQLQuery_Util.Pegar_Consultas(sPasta_ID).Tables[0]);
                tDV.Sort = "sqlqr_codigo ASC";

                // Each row's sqlqr_id becomes the item key that Atualizar later reads to pick the
                // query, and sqlqr_nome is the text shown.
                foreach (DataRowView tDataRow in tDV) {
                    comboBoxEdit_Consulta.CALTARIX_Adicionar_Item(tDataRow["sqlqr_id"].ToString(), tDataRow["sqlqr_nome"].ToString());
                }

                comboBoxEdit_Consulta.Properties.EndUpdate();
                // An empty list leaves the index at -1, which makes Atualizar return without
                // querying.
                comboBoxEdit_Consulta.SelectedIndex = (comboBoxEdit_Consulta.Properties.Items.Count > 0) ? 0 : -1;
            }
            finally {
                myCarregando = false;
            }
        }

        public void Carregar(string sProduto_ID, string sCliente_ID, string sFilial_ID, int iDocumento_ID) {
            // Zero or negative ids become 0, and null strings become empty, so the parameter
            // values and the whitespace check in Atualizar never see null.
            myDocumento_ID = (iDocumento_ID > 0) ? iDocumento_ID : 0;
            myProduto_ID = (sProduto_ID ?? string.Empty).Trim();
            myCliente_ID = (sCliente_ID ?? string.Empty).Trim();
            myFilial_ID = (sFilial_ID ?? string.Empty).Trim();

            Atualizar();
        }

        public void Limpar() {
            // The empty product makes Atualizar clear the grid and stop.
            Carregar(string.Empty, string.Empty, string.Empty, 0);
        }

        private void Atualizar() {
            // Cleared first so that every early return below leaves an empty grid rather than the
            // previous result.
            gridControl_Consulta.DataSource = null;
            gridView_Consulta.Columns.Clear();

            if (comboBoxEdit_Consulta.SelectedIndex == -1 || myProduto_ID.IsNullOrWhiteSpace()) {
                return;
            }

            Dictionary<string, string> tConsulta_Param = new Dictionary<string, string> {
                { "@prod_pkey", myProduto_ID },
                { "@cust_pkey", myCliente_ID },
                { "@site", myFilial_ID },
                { "@id_documento", myDocumento_ID.ToString() },
                { "@documento", myDocumento }
            };

            string tItem = comboBoxEdit_Consulta.CALTARIX_Pegar_Item().Chave;

            // A non-null return from Processar_Consulta_Resumo is treated as a failure; in that
            // case, or when no table comes back, the grid stays empty.
            if (SQLQuery_Util.Processar_Consulta_Resumo(tItem, tConsulta_Param, out DataSet tConsulta_DS) != null || tConsulta_DS == null || tConsulta_DS.Tables.Count == 0) {
                return;
            }

            gridControl_Consulta.DataSource = tConsulta_DS.Tables[0];
            gridControl_Consulta.RefreshDataSource();

            // Each column built from the bound table gets filtering turned off and a display
            // format chosen from its DataTable column type.
            foreach (GridColumn tColuna in gridView_Consulta.Columns) {
                tColuna.OptionsFilter.AllowFilter = false;

                Type tTipo = tConsulta_DS.Tables[0].Columns[tColuna.FieldName].DataType;

                if (tTipo == typeof(DateTime)) {
                    tColuna.DisplayFormat.FormatType = FormatType.DateTime;
                    tColuna.DisplayFormat.FormatString = "dd/MM/yyyy";
                }
                else if (tTipo == typeof(decimal) || tTipo == typeof(double)) {
                    tColuna.DisplayFormat.FormatType = FormatType.Numeric;
                    // Two to six decimals with grouping, so 1234.5 shows as 1,234.50 and 0.1234567
                    // as 0.123457, with separators taken from the current culture.
                    tColuna.DisplayFormat.FormatString = "#,##0.00####";
                }
            }

            gridView_Consulta.BestFitColumns();
        }
    }
}
