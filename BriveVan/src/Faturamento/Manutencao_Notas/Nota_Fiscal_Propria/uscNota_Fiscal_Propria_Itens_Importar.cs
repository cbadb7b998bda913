/*
 * Shows the items of a source note in an editable grid so the user can choose how much of each
 * pending quantity to import, adjust the IPI rate and pick a movement type. Carregar must run
 * first: it binds the grid to the first table returned by a stored procedure and fills the combo
 * from the second, and until then myItens is null and Itens is empty. Edits pass through
 * GridView_Itens_ValidatingEditor, and a quantity change recomputes that row's Total. The caller
 * then calls Conferir, which commits any open edit, and reads Tipo_Movimento and Itens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using CALTARIX;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using static BriveVan.Util;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Itens_Importar : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Grid data source set by Carregar; grid edits, button actions and Itens all read and
        /// write this same table.
        /// </summary>
        private DataTable myItens;

        public string Tipo_Movimento
        {
            // Conferir treats an empty key here as "no movement type chosen".
            get { return UtilNota_Fiscal_Propria.Chave_Lista(comboBoxEdit_Tipo_Movimento); }
        }

        public List<Nota_Fiscal_Propria_Itens_Importacao.Item> Itens
        {
            get
            {
                // Only rows with a positive quantity to import become items. For example, rows
                // with quantities 5, 0 and 2 give two items. Total is not carried over, and IPI is
                // the value as it stands after any edits.
                List<Nota_Fiscal_Propria_Itens_Importacao.Item> lstRetornar =
                    new List<Nota_Fiscal_Propria_Itens_Importacao.Item>();

                if (myItens == null)
                    return lstRetornar;

                foreach (DataRow drItem in myItens.Rows)
                {
                    decimal dQuantidade = Convert.ToDecimal(drItem["GridCol_Qtde_Importar"]);

                    if (dQuantidade <= 0)
                        continue;

                    lstRetornar.Add(new Nota_Fiscal_Propria_Itens_Importacao.Item()
                    {
                        Produto_Pkey = drItem["GridCol_Produto_Pkey"].ToString().Trim(),
                        Descricao = drItem["GridCol_Produto"].ToString().Trim(),
                        Quantidade = dQuantidade,
                        Unitario = Convert.ToDecimal(drItem["GridCol_Unitario"]),
                        ICMS_Aliquota = Convert.ToDecimal(drItem["GridCol_ICMS"]),
                        IPI_Aliquota = Convert.ToDecimal(drItem["GridCol_IPI"])
                    });
                }

                return lstRetornar;
            }
        }

        public uscNota_Fiscal_Propria_Itens_Importar()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it configures controls that
            // InitializeComponent creates.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // The user can only pick listed entries, not type free text, so the selected key comes
            // from the list loaded in Carregar.
            comboBoxEdit_Tipo_Movimento.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False
            });

            //O usuário informa a quantidade a importar e o IPI
            gridView_Itens.CALTARIX_Definir_Campos_Editaveis(new string[]
            {
                "GridCol_Qtde_Importar",
                "GridCol_IPI"
            });

            // Only quantity and IPI are editable, and the validation handler below checks exactly
            // those two columns.
            gridView_Itens.ValidatingEditor += GridView_Itens_ValidatingEditor;

            //Mantém a coluna Total recalculada sempre que a quantidade muda
            gridView_Itens.CellValueChanged += (s, e) =>
            {
                // Only a quantity edit recomputes Total, because Total is quantity times unit
                // price and does not depend on IPI.
                if (e.Column.FieldName == "GridCol_Qtde_Importar")
                    Atualizar_Total(gridView_Itens.GetDataRow(e.RowHandle));
            };

            simpleButton_Toda_Quantidade.Click += (s, e) => Importar_Toda_Quantidade();
            simpleButton_Zerar_IPI.Click += (s, e) => Zerar_IPI();
        }

        /// <summary>
        /// Carrega os itens da nota de origem e os tipos de movimento disponíveis.
        /// </summary>
        public void Carregar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal, string sOrigem, int iOrigem_ID, string sDescricao_Origem)
        {
            textEdit_Origem.Text = sDescricao_Origem;

            DataSet dsRetornar;

            ConexaoSqlClient conexao = new ConexaoSqlClient(Logon.String_Conexao);

            try
            {
                Stored_Procedure SP = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Itens_Importar_Carregar");
                SP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota_Fiscal.Cabecalho.Nota_Fiscal.ID);
                SP.Adicionar_Parametro("@Origem", SqlDbType.VarChar, sOrigem);
                SP.Adicionar_Parametro("@Origem_ID", SqlDbType.Int, iOrigem_ID);

                conexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                dsRetornar = SP.Retorno_DataSet;
            }
            finally
            {
                // Runs even if the procedure call throws, so the connection is closed before the
                // exception propagates.
                if (conexao.Estado_Conexao == ConnectionState.Open)
                    conexao.Fechar();
            }

            myItens = dsRetornar.Tables[0];

            // Clears ReadOnly on every column so that grid edits and the direct row writes in
            // Atualizar_Total, Importar_Toda_Quantidade and Zerar_IPI are accepted.
            foreach (DataColumn dc in myItens.Columns)
                dc.ReadOnly = false;

            gridControl_Itens.DataSource = myItens;

            string sTipo_Padrao = string.Empty;

            // Each row adds one entry. If several rows have Padrao true, the last one wins. With
            // no default, the first entry is selected. With no rows, the combo stays empty and
            // Conferir reports a missing type.
            foreach (DataRow drTipo in dsRetornar.Tables[1].Rows)
            {
                comboBoxEdit_Tipo_Movimento.CALTARIX_Adicionar_Item(drTipo["Chave"].ToString().Trim(), drTipo["Texto"].ToString());

                if (Convert.ToBoolean(drTipo["Padrao"]))
                    sTipo_Padrao = drTipo["Chave"].ToString().Trim();
            }

            if (sTipo_Padrao != string.Empty)
                comboBoxEdit_Tipo_Movimento.CALTARIX_Posicionar_Item(sTipo_Padrao);
            else if (comboBoxEdit_Tipo_Movimento.Properties.Items.Count > 0)
                comboBoxEdit_Tipo_Movimento.SelectedIndex = 0;
        }

        private void GridView_Itens_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            GridView view = gridView_Itens;
            // Column and row come from the view's focus, which is the cell being edited.
            GridColumn col = view.FocusedColumn;
            DataRow drItem = view.GetDataRow(view.FocusedRowHandle);

            if (col == null || drItem == null)
                return;

            decimal dValor;

            // Non-decimal values are parsed with the current culture's number format, so thousands
            // and decimal separators follow the user's settings. Text that cannot be parsed is
            // rejected.
            if (e.Value is decimal)
                dValor = (decimal)e.Value;
            else if (!decimal.TryParse(Convert.ToString(e.Value), System.Globalization.NumberStyles.Number,
                System.Globalization.CultureInfo.CurrentCulture, out dValor))
            {
                e.ErrorText = "Valor inválido.";
                e.Valid = false;
                return;
            }

            if (col.FieldName == "GridCol_Qtde_Importar")
            {
                // The quantity must lie between 0 and the pending quantity, inclusive. With 10
                // pending, 0 and 10 pass and 12 is rejected with a message showing 10.
                decimal dPendente = Convert.ToDecimal(drItem["GridCol_Qtde_Pendente"]);

                if (dValor < 0)
                {
                    e.ErrorText = "A quantidade não pode ser negativa.";
                    e.Valid = false;
                }
                else if (dValor > dPendente)
                {
                    e.ErrorText = string.Format("A quantidade a importar passa da pendente ({0:#,##0.00##}).", dPendente);
                    e.Valid = false;
                }
            }
            else if (col.FieldName == "GridCol_IPI")
            {
                if (dValor < 0 || dValor > 100)
                {
                    e.ErrorText = "O percentual do IPI vai de 0 a 100.";
                    e.Valid = false;
                }
            }
        }

        private void Atualizar_Total(DataRow drItem)
        {
            if (drItem == null)
                return;

            // Quantity times unit price, rounded to 2 decimals with midpoints away from zero. For
            // example, 3 × 1.2345 = 3.7035 gives 3.70, and 0.5 × 0.01 = 0.005 gives 0.01.
            drItem["GridCol_Total"] = Math.Round(Convert.ToDecimal(drItem["GridCol_Qtde_Importar"]) *
                                                 Convert.ToDecimal(drItem["GridCol_Unitario"]), 2, MidpointRounding.AwayFromZero);
        }

        private void Importar_Toda_Quantidade()
        {
            if (myItens == null || myItens.Rows.Count == 0)
                return;

            // Answering no leaves every row unchanged.
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Importar toda a quantidade pendente de todos os itens?") == DialogResult.No)
                return;

            // Settles any cell still in its editor before the loop rewrites every row.
            gridView_Itens.CloseEditor();

            foreach (DataRow drItem in myItens.Rows)
            {
                decimal dPendente = Convert.ToDecimal(drItem["GridCol_Qtde_Pendente"]);

                // A pending quantity of zero or less becomes 0, so Itens skips that row. Total is
                // recomputed here directly instead of through the grid's CellValueChanged handler.
                drItem["GridCol_Qtde_Importar"] = dPendente > 0 ? dPendente : 0;
                Atualizar_Total(drItem);
            }
        }

        private void Zerar_IPI()
        {
            if (myItens == null || myItens.Rows.Count == 0)
                return;

            if (Mensagem.Exibir_Pergunta_Sim_Nao("Zerar o percentual do IPI de todos os itens?") == DialogResult.No)
                return;

            gridView_Itens.CloseEditor();

            // Total is left as is, because it does not include IPI.
            foreach (DataRow drItem in myItens.Rows)
                drItem["GridCol_IPI"] = 0m;
        }

        /// <summary>
        /// Valida os dados da tela.
        /// Retorna vazio quando estiver tudo certo ou a mensagem do problema.
        /// </summary>
        public string Conferir()
        {
            // Pushes the cell and row still being edited into myItens, so the checks and Itens see
            // the latest values.
            gridView_Itens.CloseEditor();
            gridView_Itens.UpdateCurrentRow();

            // Checks run in order and only the first failing message is returned.
            if (Tipo_Movimento == string.Empty)
                return "Escolha o tipo de movimento.";

            if (Itens.Count == 0)
                return "Nenhum item teve quantidade a importar informada.";

            return string.Empty;
        }
    }
}
