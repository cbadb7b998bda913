// Written from its callers: the six list tabs of frmFuncionario (Remuneração, Beneficiários, Afastamentos, Contribuições,
// Férias, EPI) are each created when the employee is loaded (new, Dock, Funcionario, Carregar(null)) and added to the
// tab's host; none stands in any part. Like their written sibling uscFuncionario_Dicionario they are bound to the loaded
// employee. No business class or procedure of the tree holds these records, so each tab lists them, read only, from the
// procedure its own name gives (sp_<tab>_Carregar, @empl_pkey = the employee's ID), one row a record keyed by
// GridCol_Pkey as the tree's list panels are. This is the grid and load they share.
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.CRM.Manutencao_Funcionarios.Funcionario
{
    public abstract class uscFuncionario_Lista : UserControl
    {
        private readonly string mySP_Carregar;
        private readonly DevExpress.XtraGrid.GridControl gridControl_Lista = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl_Lista" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Lista = new DevExpress.XtraGrid.Views.Grid.GridView();

        /// <summary>The employee whose records are listed; set before Carregar.</summary>
        public clsFuncionario Funcionario { get; set; }

        protected uscFuncionario_Lista(string sSP_Carregar)
        {
            mySP_Carregar = sSP_Carregar;
            gridView_Lista.GridControl = gridControl_Lista;
            gridView_Lista.Name = "gridView_Lista";
            gridView_Lista.OptionsBehavior.Editable = false;
            gridControl_Lista.MainView = gridView_Lista;
            gridControl_Lista.ViewCollection.Add(gridView_Lista);
            Controls.Add(gridControl_Lista);
        }

        /// <summary>Lists the employee's records, then focuses the row whose key is sPkey_Foco (none when null).</summary>
        public void Carregar(string sPkey_Foco)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure(mySP_Carregar);
                objSP.Adicionar_Parametro("@empl_pkey", SqlDbType.VarChar, Funcionario.ID, false);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                gridControl_Lista.DataSource = objSP.Retorno_DataSet.Tables[0];
                gridView_Lista.PopulateColumns();
                for (int r = 0; sPkey_Foco != null && r < gridView_Lista.RowCount; r++)
                {
                    if (Convert.ToString(gridView_Lista.GetRowCellValue(r, "GridCol_Pkey")) == sPkey_Foco)
                    {
                        gridView_Lista.FocusedRowHandle = r;
                        break;
                    }
                }
            }
            catch (Exception ex) { Util.Erros.Processar_Erro(ex, null); }
            finally { objConexao?.Fechar(); }
        }
    }
}
