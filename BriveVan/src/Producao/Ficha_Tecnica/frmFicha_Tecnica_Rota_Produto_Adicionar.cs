// Written from its caller (uscFicha_Tecnica_Rota_Detalhe.Designer.cs, "Adicionar" of the products an operation
// consumes): the dialog that ties a component of the parent structure to one operation of its route. Carregar shows
// the operation (sDescricao) and lists the structure's items (Product_Mount_Iten of the parent's Ficha_Tecnica, with
// their products); on OK the chosen item and quantity are written to Rota_Fabricacao_Item_Consumo (rotcs_rotfi_id,
// rotcs_prmi_fkey, rotcs_quantidade: the table and columns the route detail lists and deletes from), and the caller
// reloads its list.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using Microsoft.Data.SqlClient;

namespace BriveVan.Producao.Ficha_Tecnica
{
    /// <summary>
    /// A modal dialog. The caller must call Carregar, which stores the route operation and fills
    /// the item grid, before showing it. Salvar relies on both and reports success only through
    /// DialogResult.
    /// </summary>
    public class frmFicha_Tecnica_Rota_Produto_Adicionar : XtraForm
    {
        private readonly LabelControl labelControl_Operacao = new LabelControl { Location = new Point(12, 12) };
        private readonly DevExpress.XtraGrid.GridControl gridControl_Itens = new DevExpress.XtraGrid.GridControl();
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
        private readonly TextEdit textEdit_Quantidade = new TextEdit();
        /// <summary>
        /// Set only by Carregar. Salvar reads its ID as the rotcs_rotfi_id of the new row.
        /// </summary>
        private clsRota_Fabricacao_Item myRota_Fabricacao_Item;

        public frmFicha_Tecnica_Rota_Produto_Adicionar()
        {
            Text = "Rota - Adicionar Produto Consumido na Operação";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(620, 400);
            Controls.Add(labelControl_Operacao);
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.ViewCollection.Add(gridView_Itens);
            gridView_Itens.GridControl = gridControl_Itens;
            // The grid is only for picking a row. The quantity is edited in textEdit_Quantidade
            // below it.
            gridView_Itens.OptionsBehavior.Editable = false;
            gridControl_Itens.Location = new Point(12, 34);
            gridControl_Itens.Size = new Size(596, 290);
            gridControl_Itens.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(gridControl_Itens);
            Controls.Add(new LabelControl { Text = "Quantidade", Location = new Point(12, 332), Anchor = AnchorStyles.Bottom | AnchorStyles.Left });
            textEdit_Quantidade.Location = new Point(90, 329);
            textEdit_Quantidade.Width = 120;
            textEdit_Quantidade.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,##0.000#####");
            Controls.Add(textEdit_Quantidade);
            // The quantity starts as the item's quantity in the structure.
            gridView_Itens.FocusedRowChanged += (s, e) =>
            {
                // A negative handle means no data row is focused, as in an empty grid, so the
                // typed quantity is left as it is.
                if (gridView_Itens.FocusedRowHandle >= 0)
                    textEdit_Quantidade.EditValue = gridView_Itens.GetFocusedRowCellValue("prmi_qty");
            };
            // Salvar is handed to the shared button setup as the confirm action. It closes the
            // form itself, and only after the insert succeeds.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, true);
        }

        public void Carregar(clsProduto_Ficha_Tecnica objFicha_Tecnica_Pai, clsRota_Fabricacao_Item objRota_Fabricacao_Item, string sDescricao)
        {
            // Stored before the query, so the operation is known to Salvar even if the item load
            // fails.
            myRota_Fabricacao_Item = objRota_Fabricacao_Item;
            labelControl_Operacao.Text = "Operação: " + sDescricao;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                SqlCommand objComando = objConexao.Conexao.CreateCommand();
                // Only the parent structure's own rows (prmi_prmo_fkey) are listed, each joined to
                // its product for code, description and unit, and sorted by bar code. prmi_pkey
                // becomes the key written on save, and prmi_qty becomes the default quantity.
                objComando.CommandText = "SELECT prmi_pkey, prod_bar__code, prod_desc, prod_unit, prmi_qty FROM Product_Mount_Iten " +
                                         "INNER JOIN Product ON prod_pkey = prmi_prod_fkey WHERE prmi_prmo_fkey = @prmo ORDER BY prod_bar__code";
                objComando.Parameters.AddWithValue("@prmo", objFicha_Tecnica_Pai.ID);
                DataTable dtItens = new DataTable();
                new SqlDataAdapter(objComando).Fill(dtItens);
                // If the query throws, no source is bound, so no row can be focused and Salvar
                // stops at its selection warning.
                gridControl_Itens.DataSource = dtItens;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The null check covers a connection constructor that threw. Otherwise the
                // connection is closed whether or not the load failed.
                objConexao?.Fechar();
            }
        }

        private void Salvar()
        {
            // Without a focused data row there is no prmi_pkey to save, so the user is warned and
            // the dialog stays open.
            if (gridView_Itens.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione o item da estrutura.");
                return;
            }
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                SqlCommand objComando = objConexao.Conexao.CreateCommand();
                objComando.CommandText = "INSERT INTO Rota_Fabricacao_Item_Consumo (rotcs_rotfi_id, rotcs_prmi_fkey, rotcs_quantidade) VALUES (@rotfi, @prmi, @qtde)";
                // The operation's ID is sent as an int, the item key as text from the focused row,
                // and the quantity as the editor's value converted to decimal. That value is
                // prefilled from prmi_qty but can be edited.
                objComando.Parameters.AddWithValue("@rotfi", Convert.ToInt32(myRota_Fabricacao_Item.ID));
                objComando.Parameters.AddWithValue("@prmi", gridView_Itens.GetFocusedRowCellValue("prmi_pkey").ToString());
                objComando.Parameters.AddWithValue("@qtde", Convert.ToDecimal(textEdit_Quantidade.EditValue));
                objComando.ExecuteNonQuery();
                // OK is set only after the insert. On an exception the error is processed,
                // DialogResult stays unset and the form stays open so the user can retry.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                objConexao?.Fechar();
            }
        }
    }
}
