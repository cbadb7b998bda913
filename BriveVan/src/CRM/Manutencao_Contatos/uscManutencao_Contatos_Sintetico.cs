using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.CRM.Manutencao_Contatos
{
    /// <summary>
    /// Contacts grid of the contacts screen (one per link: all, loose, customer, supplier, carrier) and of the
    /// customer, supplier and carrier contact screens. Carregar is given the contacts the screen read and the filter:
    /// the link (cont_tabl: "Livre", "Customer", "Distributor", "Carrier" as clsContato saves it), the situation
    /// (cont_inativo) and the owning register (cont_fkey). The ribbon's refresh button asks the screen to read
    /// again through CALTARIX_Atualizar_Grid.
    /// </summary>
    public class uscManutencao_Contatos_Sintetico : DevExpress.XtraEditors.XtraUserControl
    {
        private static readonly Dictionary<CALTARIX_Atualizar_Grid_EventArgs.eVinculo_Contatos, string> cntTabelas = new Dictionary<CALTARIX_Atualizar_Grid_EventArgs.eVinculo_Contatos, string>
        {
            { CALTARIX_Atualizar_Grid_EventArgs.eVinculo_Contatos.Avulso, "Livre" },
            { CALTARIX_Atualizar_Grid_EventArgs.eVinculo_Contatos.Cliente, "Customer" },
            { CALTARIX_Atualizar_Grid_EventArgs.eVinculo_Contatos.Fornecedor, "Distributor" },
            { CALTARIX_Atualizar_Grid_EventArgs.eVinculo_Contatos.Transportadora, "Carrier" }
        };

        private GridControl gridControl_Contatos = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Contatos" };
        private GridView gridView_Contatos;
        private CALTARIX_Atualizar_Grid_EventArgs myFiltros = new CALTARIX_Atualizar_Grid_EventArgs();

        /// <summary>Raised by the refresh button with the current filter; the screen reads the contacts again.</summary>
        public event EventHandler<CALTARIX_Atualizar_Grid_EventArgs> CALTARIX_Atualizar_Grid;

        public uscManutencao_Contatos_Sintetico()
        {
            gridView_Contatos = new GridView(gridControl_Contatos);
            gridControl_Contatos.MainView = gridView_Contatos;
            Controls.Add(gridControl_Contatos);
        }

        /// <summary>Shows the contacts of dsContatos' first table that pass objFiltros.</summary>
        public void Carregar(DataSet dsContatos, CALTARIX_Atualizar_Grid_EventArgs objFiltros)
        {
            myFiltros = objFiltros ?? new CALTARIX_Atualizar_Grid_EventArgs();
            if (dsContatos == null || dsContatos.Tables.Count == 0)
            {
                gridControl_Contatos.DataSource = null;
                return;
            }
            DataTable dtContatos = dsContatos.Tables[0];
            List<string> lstCondicoes = new List<string>();
            if (cntTabelas.TryGetValue(myFiltros.Vinculo_Contatos, out string sTabela) && dtContatos.Columns.Contains("cont_tabl"))
                lstCondicoes.Add("cont_tabl = '" + sTabela + "'");
            if (myFiltros.Situacao != CALTARIX_Atualizar_Grid_EventArgs.eSituacao.Todos && dtContatos.Columns.Contains("cont_inativo"))
                lstCondicoes.Add("cont_inativo = " + (myFiltros.Situacao == CALTARIX_Atualizar_Grid_EventArgs.eSituacao.Inativos ? "true" : "false"));
            if (!string.IsNullOrWhiteSpace(myFiltros.ID_Fixo_Entidade) && dtContatos.Columns.Contains("cont_fkey"))
                lstCondicoes.Add("cont_fkey = '" + myFiltros.ID_Fixo_Entidade.Replace("'", "''") + "'");
            gridControl_Contatos.DataSource = new DataView(dtContatos) { RowFilter = string.Join(" AND ", lstCondicoes) };
        }

        /// <summary>Creates the ribbon buttons: refresh and close.</summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Contatos", "ribbonPageGroup_Contatos");
            objGrupo.CALTARIX_Criar_Botao_Atualizar_Grid().ItemClick += (s, e) => CALTARIX_Atualizar_Grid?.Invoke(this, myFiltros);
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupoFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupoFechar.Tag = "##";
            objGrupoFechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm?.Close();
        }
    }
}
