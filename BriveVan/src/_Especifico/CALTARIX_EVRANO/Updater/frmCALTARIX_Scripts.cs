// Written from its callers (CALTARIX_EVRANO/Updater/uscCALTARIX_Manutencao_Scripts_Principal.cs, "Detalhes"): the script
// items of one update package. Carregar(cupds_id) lists the package's items from CALTARIX_Admin_Updater_Item (the items
// table of the packages in CALTARIX_Admin_Updater, as the updater tool of part 014 reads and writes it: cupdi_id,
// cupdi_cupds_id, cupdi_ordem, cupdi_ignorar_erro, cupdi_sql); the grid edits order and "ignore error", the box below it
// the focused item's SQL; items are added at the end (next order, empty SQL) or removed. Salvar writes the changes
// with parameters in one transaction; OK makes the package list reload.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Data.SqlClient;

namespace BriveVan._Especifico.CALTARIX_EVRANO.Updater
{
    public class frmCALTARIX_Scripts : XtraForm
    {
        private readonly GridControl gridControl_Itens = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Itens = new GridView();
        private readonly MemoEdit memoEdit_SQL = new MemoEdit { Dock = DockStyle.Bottom, Height = 220 };
        private readonly SimpleButton simpleButton_Novo = new SimpleButton { Text = "Novo Item", Width = 110 };
        private readonly SimpleButton simpleButton_Remover = new SimpleButton { Text = "Remover Item", Width = 110 };
        /// <summary>
        /// Filled by Carregar and null before it, so Novo_Item and Salvar do nothing until a
        /// package is loaded. Each row's RowState (Added, Modified, Deleted or Unchanged) is what
        /// Salvar turns into an INSERT, UPDATE, DELETE or nothing.
        /// </summary>
        private DataTable myItens;
        /// <summary>
        /// Package number parsed in Carregar. Salvar uses it as the package of inserted items and
        /// as a second condition on every UPDATE and DELETE, so only rows of this package can be
        /// touched.
        /// </summary>
        private int myPacote;

        public frmCALTARIX_Scripts()
        {
            Text = "Scripts do Pacote";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(800, 560);
            gridControl_Itens.MainView = gridView_Itens;
            var panelControl_Botoes = new PanelControl { Dock = DockStyle.Top, Height = 34 };
            simpleButton_Novo.Location = new Point(6, 5);
            simpleButton_Remover.Location = new Point(122, 5);
            panelControl_Botoes.Controls.Add(simpleButton_Novo);
            panelControl_Botoes.Controls.Add(simpleButton_Remover);
            // The Fill grid is added before the Top button panel and the Bottom memo. WinForms
            // docking therefore places those two first, and the grid takes the space left between
            // them.
            Controls.Add(gridControl_Itens);
            Controls.Add(memoEdit_SQL);
            Controls.Add(panelControl_Botoes);
            simpleButton_Novo.Click += (s, e) => Novo_Item();
            simpleButton_Remover.Click += (s, e) => Remover_Item();
            gridView_Itens.FocusedRowChanged += (s, e) => Exibir_SQL();
            // Copies the memo into the focused row's SQL only when the text differs. This way
            // Exibir_SQL, which loads a row's own text into the box, does not write it back and
            // mark an untouched row for an UPDATE.
            memoEdit_SQL.EditValueChanged += (s, e) =>
            {
                DataRow dr = gridView_Itens.GetFocusedDataRow();
                if (dr != null && dr["cupdi_sql"].ToString() != memoEdit_SQL.Text) dr["cupdi_sql"] = memoEdit_SQL.Text;
            };
            // Salvar is handed over here and is the form's only path that writes to the database.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, true);
        }

        public void Carregar(string sPacote_ID)
        {
            // Convert.ToInt32 throws FormatException for a non-numeric ID before anything is read.
            myPacote = Convert.ToInt32(sPacote_ID);
            Text = $"Scripts do Pacote {myPacote}";
            var objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            try
            {
                using (var cmd = objConexao.Conexao.CreateCommand())
                {
                    // Items come ordered by cupdi_ordem, with cupdi_id breaking ties between items
                    // that share an order.
                    cmd.CommandText = "SELECT cupdi_id, cupdi_ordem, cupdi_ignorar_erro, cupdi_sql FROM CALTARIX_Admin_Updater_Item " +
                                      "WHERE cupdi_cupds_id = @pacote ORDER BY cupdi_ordem, cupdi_id";
                    cmd.Parameters.AddWithValue("@pacote", myPacote);
                    myItens = new DataTable();
                    using (var adp = new SqlDataAdapter(cmd)) adp.Fill(myItens);
                }
            }
            finally
            {
                // Closed in finally, so the connection is released even when the fill throws.
                objConexao.Fechar();
            }
            // The key is made read-only so the grid cannot change the cupdi_id that Salvar's
            // UPDATE and DELETE match on. Rows added later keep it DBNull, and the INSERT leaves
            // it out.
            myItens.Columns["cupdi_id"].ReadOnly = true;
            gridControl_Itens.DataSource = myItens;
            // Called after binding so the box shows the first row's SQL, or is emptied and
            // disabled when the package has no items.
            Exibir_SQL();
        }

        /// <summary>
        /// Syncs the SQL box with the focused row. Writing Text fires the memo's EditValueChanged,
        /// whose comparison keeps this from altering the row.
        /// </summary>
        private void Exibir_SQL()
        {
            DataRow dr = gridView_Itens.GetFocusedDataRow();
            memoEdit_SQL.Text = dr == null ? string.Empty : dr["cupdi_sql"].ToString();
            // Disabled when no row is focused, so typed SQL cannot be lost with no row to hold it.
            memoEdit_SQL.Enabled = dr != null;
        }

        /// <summary>A new item goes at the end of the package (next order), with empty SQL and errors not ignored.</summary>
        private void Novo_Item()
        {
            if (myItens == null) return;
            // The next order is the highest order among rows not deleted, plus one: orders 1, 2
            // and 5 give 6, and an empty package gives 1. Deleted rows are skipped because reading
            // their current values throws, and null orders are ignored.
            int iOrdem = 0;
            foreach (DataRow dr in myItens.Rows)
                if (dr.RowState != DataRowState.Deleted && dr["cupdi_ordem"] != DBNull.Value) iOrdem = Math.Max(iOrdem, Convert.ToInt32(dr["cupdi_ordem"]));
            DataRow drNovo = myItens.NewRow();
            drNovo["cupdi_ordem"] = iOrdem + 1;
            drNovo["cupdi_ignorar_erro"] = false;
            drNovo["cupdi_sql"] = string.Empty;
            myItens.Rows.Add(drNovo);
            // Focuses the last row handle so the new item is selected and its empty SQL opens in
            // the box.
            gridView_Itens.FocusedRowHandle = gridView_Itens.RowCount - 1;
            Exibir_SQL();
        }

        private void Remover_Item()
        {
            DataRow dr = gridView_Itens.GetFocusedDataRow();
            if (dr == null) return;
            // Only an explicit No cancels.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao($"Remover o item {dr["cupdi_ordem"]} do pacote?") == DialogResult.No) return;
            // Delete drops a row added since loading outright. A loaded row stays in the table as
            // Deleted until Salvar issues its DELETE.
            dr.Delete();
            Exibir_SQL();
        }

        private void Salvar()
        {
            if (myItens == null) return;
            // Commits any cell still being edited into its row first, so that edit is included in
            // the row states read below.
            gridView_Itens.CloseEditor();
            var objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            SqlTransaction objTransacao = null;
            try
            {
                // One transaction covers all rows: any failure rolls every statement back. The
                // form then stays open with the rows' states unchanged, so the save can be
                // retried.
                objTransacao = objConexao.Conexao.BeginTransaction();
                foreach (DataRow dr in myItens.Rows)
                {
                    using (var cmd = objConexao.Conexao.CreateCommand())
                    {
                        cmd.Transaction = objTransacao;
                        switch (dr.RowState)
                        {
                            case DataRowState.Deleted:
                                cmd.CommandText = "DELETE FROM CALTARIX_Admin_Updater_Item WHERE cupdi_id = @id AND cupdi_cupds_id = @pacote";
                                // A Deleted row's current values can no longer be read, so its key
                                // comes from the Original version.
                                cmd.Parameters.AddWithValue("@id", dr["cupdi_id", DataRowVersion.Original]);
                                break;
                            case DataRowState.Added:
                                cmd.CommandText = "INSERT INTO CALTARIX_Admin_Updater_Item (cupdi_cupds_id, cupdi_ignorar_erro, cupdi_ordem, cupdi_sql) " +
                                                  "VALUES (@pacote, @ignorar, @ordem, @sql)";
                                break;
                            case DataRowState.Modified:
                                cmd.CommandText = "UPDATE CALTARIX_Admin_Updater_Item SET cupdi_ignorar_erro = @ignorar, cupdi_ordem = @ordem, cupdi_sql = @sql " +
                                                  "WHERE cupdi_id = @id AND cupdi_cupds_id = @pacote";
                                cmd.Parameters.AddWithValue("@id", dr["cupdi_id"]);
                                break;
                            // Unchanged rows issue no command; continue still leaves the using
                            // block, so the command is disposed.
                            default:
                                continue;
                        }
                        // Added to every command: it is the package of an inserted item and a
                        // filter on the UPDATE and DELETE.
                        cmd.Parameters.AddWithValue("@pacote", myPacote);
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            // An unset flag is saved as false and a null SQL as an empty string.
                            // Deleted rows skip these parameters because their fields cannot be
                            // read.
                            cmd.Parameters.AddWithValue("@ignorar", dr["cupdi_ignorar_erro"] == DBNull.Value ? false : dr["cupdi_ignorar_erro"]);
                            cmd.Parameters.AddWithValue("@ordem", dr["cupdi_ordem"]);
                            cmd.Parameters.AddWithValue("@sql", dr["cupdi_sql"].ToString());
                        }
                        cmd.ExecuteNonQuery();
                    }
                }
                objTransacao.Commit();
                // OK is set only after the commit, and the caller reloads the package list on it.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // objTransacao is still null when BeginTransaction itself failed, hence the null
                // check before rolling back.
                objTransacao?.Rollback();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                objConexao.Fechar();
            }
        }
    }
}
