// Written from its caller (uscPicking_Principal.Separar_Produto, when the parameter ERP_PICKING_LOTE asks for picking by
// lot): the lots of the product in the order's raw-material warehouse, from the dialog's own procedure
// (sp_frmOP_Picking_Lote_Carregar, the naming of the forms, with the warehouse and product keys the caller passes),
// each with its balance and a quantity to pick. OK needs the quantities to add up to the quantity asked, none above
// its lot's balance; the caller then reads Lotes and writes one picking per lot with a quantity.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;

namespace BriveVan.Producao.Picking
{
    /// <summary>
    /// Dialog that splits the quantity asked across lots: it loads the lots when the form loads and
    /// lets only the Quantidade column be edited. On confirmation it fills Lotes and closes with
    /// OK, but only when the checks in Confirmar pass.
    /// </summary>
    public class frmOP_Picking_Lote : XtraForm
    {
        /// <summary>A lot chosen and the quantity picked from it.</summary>
        public class Lote
        {
            public string Lote_ID { get; set; } = string.Empty;
            public decimal Quantidade { get; set; }
        }

        private readonly LabelControl labelControl_Quantidade = new LabelControl { Location = new Point(12, 12) };
        private readonly DevExpress.XtraGrid.GridControl gridControl_Lotes = new DevExpress.XtraGrid.GridControl { Location = new Point(12, 36), Size = new Size(496, 220), Name = "gridControl_Lotes" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Lotes = new DevExpress.XtraGrid.Views.Grid.GridView();
        private readonly string myAlmoxarifado_Pkey;
        private readonly string myProduto_Pkey;
        /// <summary>
        /// Target that the lot quantities must add up to exactly; it is also shown in the label
        /// with three decimals.
        /// </summary>
        private readonly decimal myQuantidade;
        /// <summary>
        /// Holds the lots returned by the procedure, plus the Quantidade column. It stays null if
        /// loading fails before the table is read, and Confirmar copes with that.
        /// </summary>
        private DataTable myLotes;

        /// <summary>
        /// Filled only by Confirmar, with one entry for each row whose quantity is above zero; it
        /// is cleared at every attempt.
        /// </summary>
        public List<Lote> Lotes { get; } = new List<Lote>();

        public frmOP_Picking_Lote(string sAlmoxarifado_Pkey, string sProduto_Pkey, decimal dQuantidade)
        {
            myAlmoxarifado_Pkey = sAlmoxarifado_Pkey;
            myProduto_Pkey = sProduto_Pkey;
            myQuantidade = dQuantidade;

            Text = "Picking - Lotes";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(520, 268);
            labelControl_Quantidade.Text = "Quantidade a separar: " + dQuantidade.ToString("N3");
            Controls.Add(labelControl_Quantidade);
            gridView_Lotes.GridControl = gridControl_Lotes;
            gridView_Lotes.Name = "gridView_Lotes";
            gridControl_Lotes.MainView = gridView_Lotes;
            gridControl_Lotes.ViewCollection.Add(gridView_Lotes);
            Controls.Add(gridControl_Lotes);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Confirmar, false);
            // Loading waits for the Load event, so the fields set above are in place before the
            // procedure runs.
            Load += (s, e) => Carregar();
        }

        private void Carregar()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_frmOP_Picking_Lote_Carregar");
                objSP.Adicionar_Parametro("@almx_pkey", SqlDbType.VarChar, myAlmoxarifado_Pkey, false);
                objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.VarChar, myProduto_Pkey, false);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                myLotes = objSP.Retorno_DataSet.Tables[0];
                // When the procedure returns no Quantidade column, one is added. Its cells start
                // as DBNull, which Confirmar reads as 0, so lots left untouched are skipped.
                if (!myLotes.Columns.Contains("Quantidade")) myLotes.Columns.Add("Quantidade", typeof(decimal));
                gridControl_Lotes.DataSource = myLotes;
                gridView_Lotes.PopulateColumns();
                foreach (DevExpress.XtraGrid.Columns.GridColumn objColuna in gridView_Lotes.Columns)
                    objColuna.OptionsColumn.AllowEdit = objColuna.FieldName == "Quantidade";
            }
            catch (Exception ex) { Util.Erros.Processar_Erro(ex, null); }
            finally { objConexao?.Fechar(); }
        }

        private void Confirmar()
        {
            // Pushes a value still in the cell editor into the DataTable; without this the last
            // quantity typed could be missed by the loop below.
            gridView_Lotes.CloseEditor();
            gridView_Lotes.UpdateCurrentRow();
            // Cleared so that a second attempt after a warning does not keep entries from the
            // first.
            Lotes.Clear();
            decimal dTotal = 0;
            if (myLotes != null)
            {
                foreach (DataRow objLinha in myLotes.Rows)
                {
                    decimal dQuantidade = objLinha["Quantidade"] == DBNull.Value ? 0 : Convert.ToDecimal(objLinha["Quantidade"]);
                    // Zero and negative quantities are skipped, so they neither enter Lotes nor
                    // count toward the total.
                    if (dQuantidade <= 0) continue;
                    // Each lot is checked against its own Saldo. The first one above its balance
                    // shows a warning and stops the loop, with the dialog still open.
                    if (dQuantidade > Convert.ToDecimal(objLinha["Saldo"]))
                    {
                        Util.Mensagem.Exibir_Aviso("A quantidade do lote " + objLinha["Lote"] + " é superior ao seu saldo.");
                        return;
                    }
                    Lotes.Add(new Lote { Lote_ID = Convert.ToString(objLinha["Lote_ID"]), Quantidade = dQuantidade });
                    dTotal += dQuantidade;
                }
            }
            // The comparison is exact: if 10.000 is asked, lots of 4 and 6 pass, while 4 and 5.5
            // give a total of 9.500 and a warning. With no lots loaded the total is 0.
            if (dTotal != myQuantidade)
            {
                Util.Mensagem.Exibir_Aviso(string.Format("A soma dos lotes ({0:N3}) deve ser igual à quantidade a separar ({1:N3}).", dTotal, myQuantidade));
                return;
            }
            // Setting OK is what marks the split in Lotes as complete.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
