using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan.Producao.Picking
{
    /// <summary>
    /// Written from its caller (uscPicking_Principal, the upper half of its split panel): the programming's components
    /// still to be picked, from the panel's own procedure (sp_uscPicking_Principal_Itens_Pendentes_Carregar, the naming
    /// of the panels, by the programming's key as its sibling sp_uscPicking_Principal_Localizar_Produto takes it), with
    /// the columns that procedure returns there (prhy_id, Codigo, Pendente). A double click on an item raises Separar
    /// with its allocation and the quantity pending; the caller picks it.
    /// </summary>
    public class uscPicking_Principal_Itens_Pendentes : UserControl
    {
        protected readonly DevExpress.XtraGrid.GridControl gridControl_Itens = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl_Itens" };
        protected readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();

        public event EventHandler<SepararEventArgs> Separar;

        public uscPicking_Principal_Itens_Pendentes()
        {
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            gridView_Itens.OptionsBehavior.Editable = false;
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.ViewCollection.Add(gridView_Itens);
            Controls.Add(gridControl_Itens);
            Name = GetType().Name;
            gridView_Itens.DoubleClick += (s, e) => Item_Escolhido();
        }

        protected virtual void Item_Escolhido()
        {
            if (gridView_Itens.FocusedRowHandle < 0) return;
            Separar?.Invoke(this, new SepararEventArgs
            {
                Prhy_ID = Convert.ToString(gridView_Itens.GetFocusedRowCellValue("prhy_id")),
                Quantidade = Convert.ToDecimal(gridView_Itens.GetFocusedRowCellValue("Pendente"))
            });
        }

        public void Carregar(clsOrdem_Producao_Programacao objProgramacao)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_" + GetType().Name + "_Carregar");
                objSP.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objProgramacao.Pkey), false);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                gridControl_Itens.DataSource = objSP.Retorno_DataSet.Tables[0];
                gridView_Itens.PopulateColumns();
            }
            catch (Exception ex) { Util.Erros.Processar_Erro(ex, null); }
            finally { objConexao?.Fechar(); }
        }
    }

    /// <summary>
    /// Written from its caller (uscPicking_Principal, the lower half of its split panel): what was already picked for
    /// the programming (its own procedure, sp_uscPicking_Principal_Itens_Separados_Carregar), one row a picking
    /// (pomhp_id, as clsOrdem_Producao_Alocacao_Picking reads it). A double click returns the focused picking
    /// (sp_uscPicking_Principal_Itens_Separados_Devolver) after confirmation and raises Devolveu; the caller reloads.
    /// </summary>
    public class uscPicking_Principal_Itens_Separados : uscPicking_Principal_Itens_Pendentes
    {
        public event EventHandler<EventArgs> Devolveu;

        protected override void Item_Escolhido()
        {
            if (gridView_Itens.FocusedRowHandle < 0) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Devolver o item separado?") != DialogResult.Yes) return;

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscPicking_Principal_Itens_Separados_Devolver");
                objSP.Adicionar_Parametro("@pomhp_id", SqlDbType.Int, Convert.ToInt32(gridView_Itens.GetFocusedRowCellValue("pomhp_id")), false);
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Executar_Stored_Procedure(objSP);
                Devolveu?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex) { Util.Erros.Processar_Erro(ex, null); }
            finally { objConexao?.Fechar(); }
        }
    }

    /// <summary>Written from its caller (uscPicking_Principal): the allocation (prhy_id) to pick and the quantity.</summary>
    public class SepararEventArgs : EventArgs
    {
        public string Prhy_ID { get; set; } = string.Empty;
        public decimal Quantidade { get; set; }
    }
}
