using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes.Extensoes;
using static CALTARIX.Winforms.Util;

namespace BriveVan.Producao.Manutencao_Apontamentos
{
    /// <summary>
    /// Written from its caller (frmManutencao_Apontamentos, the "Sintético" view) and its sibling uscManutencao_Visitas_
    /// Sintetico: the appointments of the filter's period (and order) in a read-only grid, from the view's own procedure
    /// (sp_&lt;view&gt;_Atualizar_Grid, the naming of the panels). After each load it raises CALTARIX_Atualizar_Grid with
    /// the grid and its data, which the screen hands to the pivot view. The "Analítico (Horários)" and "Analítico
    /// (Atributos)" views below are the same panel over their own procedures.
    /// </summary>
    public class uscManutencao_Apontamentos_Sintetico : UserControl
    {
        private uscManutencao_Apontamentos_Filtro myFiltro;
        private readonly Panel panel_Filtros = new Panel { Dock = DockStyle.Top, Height = 101, Name = "panel_Filtros" };
        private readonly DevExpress.XtraGrid.GridControl gridControl_Apontamentos = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl_Apontamentos" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Apontamentos = new DevExpress.XtraGrid.Views.Grid.GridView();

        public event EventHandler<Util.CALTARIX_Atualizar_Grid_EventArgs> CALTARIX_Atualizar_Grid;

        public uscManutencao_Apontamentos_Filtro CALTARIX_Componente_Filtro { set { myFiltro = value; } }

        public uscManutencao_Apontamentos_Sintetico()
        {
            gridView_Apontamentos.GridControl = gridControl_Apontamentos;
            gridView_Apontamentos.Name = "gridView_Apontamentos";
            gridView_Apontamentos.OptionsBehavior.Editable = false;
            gridControl_Apontamentos.MainView = gridView_Apontamentos;
            gridControl_Apontamentos.ViewCollection.Add(gridView_Apontamentos);
            Controls.Add(gridControl_Apontamentos);
            Controls.Add(panel_Filtros);
            Name = GetType().Name;
        }

        public void Inicializar_Componentes()
        {
            gridView_Apontamentos.OptionsView.ShowFooter = true;
            gridView_Apontamentos.OptionsFind.AlwaysVisible = true;
        }

        public void Carregar_Filtro()
        {
            // One filter serves every view: it moves to the view shown.
            panel_Filtros.Controls.Clear();
            if (myFiltro != null) panel_Filtros.Controls.Add(myFiltro);
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objGrupo.Tag = "##";
            objGrupo.CALTARIX_Criar_Botao("Atualizar", "barButtonItem_Atualizar", CALTARIX.Resources.Icones_16.Atualizar, CALTARIX.Resources.Icones_32.Atualizar).ItemClick += (s, e) => Atualizar_Grid();

            RibbonPageGroup objGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm.Close();
        }

        public void Atualizar_Grid()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_" + GetType().Name + "_Atualizar_Grid");
                if (myFiltro != null && myFiltro.Data_Preenchida)
                {
                    objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myFiltro.Data_Inicial, false);
                    objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myFiltro.Data_Final, false);
                }
                if (!string.IsNullOrEmpty(myFiltro?.OP)) objSP.Adicionar_Parametro("@OP", SqlDbType.VarChar, myFiltro.OP, false);

                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                gridControl_Apontamentos.DataSource = objSP.Retorno_DataSet.Tables[0];
                gridView_Apontamentos.PopulateColumns();

                CALTARIX_Atualizar_Grid?.Invoke(this, new Util.CALTARIX_Atualizar_Grid_EventArgs { GridView = gridView_Apontamentos, DataSource = objSP.Retorno_DataSet });
                Util.Trabalho.Descansar();
            }
            catch (Exception ex) { Util.Trabalho.Descansar(); Util.Erros.Processar_Erro(ex, null); }
            finally { objConexao?.Fechar(); }
        }
    }

    /// <summary>Written from its caller (frmManutencao_Apontamentos, "Analítico (Horários)"): the appointments with their periods.</summary>
    public class uscManutencao_Apontamentos_Analitico : uscManutencao_Apontamentos_Sintetico { }

    /// <summary>Written from its caller (frmManutencao_Apontamentos, "Analítico (Atributos)"): the appointments with their attributes.</summary>
    public class uscManutencao_Apontamentos_Atributos : uscManutencao_Apontamentos_Sintetico { }
}
