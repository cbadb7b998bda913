// Written from its caller: the control panel (frmPainel_Controle, item "Restrições") opens it as
// Restricao_Asalreraa.frmManutencao_Restricao_Asalreraa (new, ShowDialog); the window stands in no part of the first commit.
// It lists the approval restrictions from the tables the restriction's form beside it reads and writes
// (CALTARIX_Restricao_Asalreraa with its entity, CALTARIX_Restricao_Asalreraa_Entidade) and opens the forms of this folder
// that nothing else opens: Novo and Detalhes (and a double-click) open frmRestricao_Asalreraa (Carregar(cpdra_id); OK reloads
// the list), Alçadas opens frmRestricao_Asalreraa_Alcadas (Carregar(id, name, unit, controls ranges)) for the focused one.
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan._Painel_Controle.Restricao_Asalreraa
{
    /// <summary>
    /// Dialog that lists every restriction with its entity name. It opens the edit form for a new
    /// restriction or for the focused one, and the ranges form for the focused one.
    /// </summary>
    public class frmManutencao_Restricao_Asalreraa : XtraForm
    {
        private readonly GridControl gridControl_Restricoes = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Restricoes = new GridView();
        private readonly SimpleButton simpleButton_Novo = new SimpleButton { Text = "Novo" };
        private readonly SimpleButton simpleButton_Detalhes = new SimpleButton { Text = "Detalhes" };
        private readonly SimpleButton simpleButton_Alcadas = new SimpleButton { Text = "Alçadas" };
        private readonly SimpleButton simpleButton_Fechar = new SimpleButton { Text = "Fechar" };

        public frmManutencao_Restricao_Asalreraa()
        {
            Text = "Restrições";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(760, 460);

            // The view is set as the main view, registered in the view collection and pointed back
            // at the grid, so the grid both owns and shows this one view.
            gridControl_Restricoes.MainView = gridView_Restricoes;
            gridControl_Restricoes.ViewCollection.Add(gridView_Restricoes);
            gridView_Restricoes.GridControl = gridControl_Restricoes;
            // The grid is read-only. Changes are made only in the forms it opens, and a
            // double-click opens details instead of starting a cell edit.
            gridView_Restricoes.OptionsBehavior.Editable = false;

            // With RightToLeft flow, the first button added sits at the right edge, so the buttons
            // read Novo, Detalhes, Alçadas, Fechar from left to right.
            FlowLayoutPanel flowLayoutPanel_Botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Fechar);
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Alcadas);
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Detalhes);
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Novo);
            // The Fill grid is added before the Bottom panel so the panel claims its strip first
            // and the grid stays above the buttons.
            Controls.Add(gridControl_Restricoes);
            Controls.Add(flowLayoutPanel_Botoes);

            simpleButton_Novo.Click += (s, e) => Abrir(true);
            simpleButton_Detalhes.Click += (s, e) => Abrir(false);
            gridView_Restricoes.DoubleClick += (s, e) => Abrir(false);
            simpleButton_Alcadas.Click += (s, e) => Abrir_Alcadas();
            simpleButton_Fechar.Click += (s, e) => Close();
            // int.MinValue means there is no row to refocus, so the first load leaves focus
            // wherever the grid puts it.
            Load += (s, e) => Atualizar_Grid(int.MinValue);
        }

        /// <summary>
        /// Reloads the whole list and refocuses the row whose cpdra_id equals iID_Selecionado. For
        /// example, after saving restriction 7, the row with cpdra_id 7 gets the focus.
        /// </summary>
        private void Atualizar_Grid(int iID_Selecionado)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The LEFT JOIN keeps restrictions that have no matching entity; for those rows,
                // craen_nome comes back as DBNull. ORDER BY cpdra_id fixes the row order.
                DataTable dtRestricoes = objConexao.Carregar_DataSet(
                    "SELECT cpdra_id, cpdra_nome, cpdra_craen_id, craen_nome, cpdra_permitir_autoliberacao, cpdra_controlar_alcada, cpdra_alcada_unidade, cpdra_data_alteracao " +
                    "FROM CALTARIX_Restricao_Asalreraa LEFT JOIN CALTARIX_Restricao_Asalreraa_Entidade ON craen_id = cpdra_craen_id ORDER BY cpdra_id").Tables[0];
                gridControl_Restricoes.DataSource = dtRestricoes;

                // The loop condition also tests the sentinel, so no row is scanned when nothing is
                // to be selected. If no id matches, focus stays as it is. The table row index i is
                // used directly as the grid row handle.
                for (int i = 0; i < dtRestricoes.Rows.Count && iID_Selecionado != int.MinValue; i++)
                {
                    if (Convert.ToInt32(dtRestricoes.Rows[i]["cpdra_id"]) == iID_Selecionado)
                    {
                        gridView_Restricoes.FocusedRowHandle = i;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from connecting or querying are passed to Util.Erros.Processar_Erro
                // instead of propagating. If the failure happens before DataSource is set, the
                // grid keeps its previous data.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The null-conditional call covers a failure inside the ConexaoSqlClient
                // constructor, which leaves objConexao null.
                objConexao?.Fechar();
            }
        }

        private DataRow Restricao_Focada()
        {
            // A negative handle means no data row is focused, and the method returns null. Both
            // callers then do nothing.
            return gridView_Restricoes.FocusedRowHandle < 0 ? null : gridView_Restricoes.GetDataRow(gridView_Restricoes.FocusedRowHandle);
        }

        private void Abrir(bool bNovo)
        {
            DataRow objLinha = Restricao_Focada();
            // Details need a focused restriction; a new one needs none.
            if (!bNovo && objLinha == null) return;

            frmRestricao_Asalreraa objForm = new frmRestricao_Asalreraa();
            if (!bNovo) objForm.Carregar(Convert.ToInt32(objLinha["cpdra_id"]));
            // Only an OK result reloads the list, focusing the row whose cpdra_id equals
            // objForm.ID. Cancelling leaves the grid untouched.
            if (objForm.ShowDialog() == DialogResult.OK) Atualizar_Grid(objForm.ID);
        }

        private void Abrir_Alcadas()
        {
            DataRow objLinha = Restricao_Focada();
            if (objLinha == null) return;

            frmRestricao_Asalreraa_Alcadas objForm = new frmRestricao_Asalreraa_Alcadas();
            // The DBNull check runs before Convert.ToBoolean, so a null cpdra_controlar_alcada is
            // passed as false rather than throwing.
            objForm.Carregar(Convert.ToInt32(objLinha["cpdra_id"]), Convert.ToString(objLinha["cpdra_nome"]), Convert.ToString(objLinha["cpdra_alcada_unidade"]),
                             objLinha["cpdra_controlar_alcada"] != DBNull.Value && Convert.ToBoolean(objLinha["cpdra_controlar_alcada"]));
            // The dialog result is ignored and the list is not reloaded, since the query behind
            // this grid selects none of the range data.
            objForm.ShowDialog();
        }
    }
}
