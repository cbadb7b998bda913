using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Integracoes.Importacao_Dados
{
    /// <summary>
    /// Written from its callers (frmImportacao_Dados_Detalhe): the mapping panel the import scheme's form builds anew each
    /// time a destination table is chosen, with Carregar(importer ID, table). It lists the columns of that table, as the
    /// data import may fill them, beside the file column mapped to each for that importer (clsImportador_SQL), read-only,
    /// through the panel's own procedure sp_uscMapeamento_Carregar (@simpo_id, @tabela).
    /// </summary>
    public class uscMapeamento : XtraUserControl
    {
        private readonly GridControl gridControl_Mapeamento = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Mapeamento" };
        private readonly GridView gridView_Mapeamento = new GridView();

        public uscMapeamento()
        {
            gridView_Mapeamento.GridControl = gridControl_Mapeamento;
            gridView_Mapeamento.Name = "gridView_Mapeamento";
            gridControl_Mapeamento.MainView = gridView_Mapeamento;
            gridControl_Mapeamento.ViewCollection.Add(gridView_Mapeamento);
            gridView_Mapeamento.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos { Editavel = DevExpress.Utils.DefaultBoolean.False });
            Controls.Add(gridControl_Mapeamento);
            Dock = DockStyle.Fill;
            Name = "uscMapeamento";
        }

        /// <summary>Lists sTabela's columns with the file columns the importer sID maps to them.</summary>
        public void Carregar(string sID, string sTabela)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscMapeamento_Carregar");
                objSP.Adicionar_Parametro("@simpo_id", SqlDbType.UniqueIdentifier, System.Guid.Parse(sID), false);
                objSP.Adicionar_Parametro("@tabela", SqlDbType.VarChar, sTabela, false);
                objConexao.Carregar_Stored_Procedure(objSP);
                gridControl_Mapeamento.DataSource = objSP.Retorno_DataSet.Tables[0];
                gridView_Mapeamento.PopulateColumns();
            }
            finally
            {
                objConexao.Fechar();
            }
        }
    }
}
