using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using static CALTARIX.Winforms.Util;

namespace BriveVan.Consultas.GR
{
    /// <summary>
    /// Written from its callers (the GR panels written from uscGR_Faturamento.cs and uscGR_Vendas.cs, which create each panel,
    /// call its Processar with the explorer's connection, goal, period and salesperson, and hand the selected one the host's
    /// ribbon page through Criar_RibbonPage): the list shape those panels share, laid out as their built sibling
    /// uscGR_Visitas_Nao_Visitados: the grid options strip at the right of a borderless panel docked on top, a read-only grid below it over the first table that
    /// the panel's procedure returns (sp_&lt;panel&gt;_Processar, by the tree's convention), and the ribbon's print and close groups.
    /// </summary>
    [ToolboxItem(false)]
    public abstract class uscGR_Painel_Lista : UserControl
    {
        protected readonly GridControl gridControl_Consulta = new GridControl();
        protected readonly GridView gridView_Consulta = new GridView();
        protected readonly BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView = new BriveVan.Componentes.CALTARIXOpcoesGridView();
        private readonly DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl { Dock = DockStyle.Top, Height = 34, BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder, Name = "panelControl_Opcoes_Grid" };

        protected uscGR_Painel_Lista()
        {
            this.gridControl_Consulta.Dock = DockStyle.Fill;
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.ViewCollection.Add(this.gridView_Consulta);
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.caltarixOpcoesGridView.Dock = DockStyle.Right;
            this.Controls.Add(this.gridControl_Consulta);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Dock = DockStyle.Fill;

            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Consulta, new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Busca = true
            });
            this.caltarixOpcoesGridView.CALTARIX_GridView_Controlado = this.gridView_Consulta;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;
        }

        /// <summary>
        /// The panel's own procedure, named from its class, with the goal, the period, its year and the salesperson that are
        /// given (a null one is sent as NULL: the management view asks for every salesperson).
        /// </summary>
        protected Stored_Procedure Procedimento(clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_" + this.GetType().Name + "_Processar");
            if (objMeta != null)
                objSP.Adicionar_Parametro("@grmet_id", SqlDbType.Int, objMeta.ID, false);
            objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
            objSP.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Inicial.Year, false);
            objSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, (object)objVendedor?.ID ?? DBNull.Value, false);
            return objSP;
        }

        /// <summary>Runs the procedure and shows its first table; the whole result is returned for panels that read more.</summary>
        protected DataSet Carregar(ConexaoSqlClient objConexao, Stored_Procedure objSP)
        {
            objConexao.Carregar_Stored_Procedure(objSP);
            this.gridControl_Consulta.DataSource = objSP.Retorno_DataSet.Tables[0];
            this.gridView_Consulta.PopulateColumns();
            this.gridView_Consulta.BestFitColumns();
            return objSP.Retorno_DataSet;
        }

        public void Criar_RibbonPage(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo_Impressao = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Impressão", "ribbonPageGroup_Impressao");
            objGrupo_Impressao.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBotao_Impressao = Funcoes_RibbonControl.Criar_Botao(objGrupo_Impressao, "Visualizar \nImpressão", "barButtonItem_Impressao", eIcones_ImageIndex_16_32.Impressao_Visualizar, eIcones_ImageIndex_16_32.Impressao_Visualizar, null, true, false);
            objBotao_Impressao.ItemClick += (s, e) => this.gridView_Consulta.ShowRibbonPrintPreview();

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false).ItemClick += (s, e) => this.ParentForm?.Close();
        }
    }
}
