using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes.Extensoes;
using static CALTARIX.Winforms.Util;

namespace BriveVan.Producao.Manutencao_OP
{
    /// <summary>
    /// Written from its caller (frmManutencao_OP, the "Carteira de pedidos" panel): the sales orders' portfolio as
    /// production sees it, read-only, from the panel's own procedure (sp_uscManutencao_OP_Carteira_PV_Atualizar_Grid,
    /// the naming of the panels). Criar_Ribbon: Atualizar, Fechar; Carregar loads. The "Funil" panel below is the same
    /// panel over its own procedure.
    /// </summary>
    public class uscManutencao_OP_Carteira_PV : UserControl
    {
        private readonly DevExpress.XtraGrid.GridControl gridControl_Carteira = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl_Carteira" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Carteira = new DevExpress.XtraGrid.Views.Grid.GridView();

        private readonly string myTitulo;

        public uscManutencao_OP_Carteira_PV() : this("Carteira de pedidos") { }

        protected uscManutencao_OP_Carteira_PV(string sTitulo)
        {
            myTitulo = sTitulo;
            gridView_Carteira.GridControl = gridControl_Carteira;
            gridView_Carteira.Name = "gridView_Carteira";
            gridView_Carteira.OptionsBehavior.Editable = false;
            gridView_Carteira.OptionsFind.AlwaysVisible = true;
            gridControl_Carteira.MainView = gridView_Carteira;
            gridControl_Carteira.ViewCollection.Add(gridView_Carteira);
            Controls.Add(gridControl_Carteira);
            Name = GetType().Name;
        }

        public void Carregar()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_" + GetType().Name + "_Atualizar_Grid");
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                gridControl_Carteira.DataSource = objSP.Retorno_DataSet.Tables[0];
                gridView_Carteira.PopulateColumns();
                Util.Trabalho.Descansar();
            }
            catch (Exception ex) { Util.Trabalho.Descansar(); Util.Erros.Processar_Erro(ex, null); }
            finally { objConexao?.Fechar(); }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, myTitulo, "ribbonPageGroup_" + GetType().Name);
            objGrupo.Tag = "##";
            objGrupo.CALTARIX_Criar_Botao("Atualizar", "barButtonItem_Atualizar", CALTARIX.Resources.Icones_16.Atualizar, CALTARIX.Resources.Icones_32.Atualizar).ItemClick += (s, e) => Carregar();

            RibbonPageGroup objGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm.Close();
        }
    }

    /// <summary>
    /// Written from its caller (frmManutencao_OP, the "Funil" panel of customization AZ): the sales funnel set against
    /// the orders, read-only, from its own procedure (sp_uscManutencao_OP_Funil_Atualizar_Grid).
    /// </summary>
    public class uscManutencao_OP_Funil : uscManutencao_OP_Carteira_PV
    {
        public uscManutencao_OP_Funil() : base("Funil") { }
    }
}
