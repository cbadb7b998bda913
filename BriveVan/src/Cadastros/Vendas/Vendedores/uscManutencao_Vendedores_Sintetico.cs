// Written from its caller: frmManutencao_Vendedores docks it as its one "Sintético" panel (new, Criar_Ribbon(page), Carregar);
// the panel stands in no part of the first commit. It lists every salesperson, active or not, in a read-only grid through
// the procedure the salesperson filter names for that list (sp_CALTARIXFiltro_Vendedor_searchLookUpEdit_Carregar_Todos:
// ID, Completo, empl_code, sell_alia, sell_inativo), and its Novo and Detalhes buttons (and a double-click) open the
// salesperson's form beside it, Vendedor.frmVendedor (ID, Carregar; OK reloads the list and refocuses the salesperson).
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Cadastros.Vendas.Vendedores.Vendedor;

namespace BriveVan.Cadastros.Vendas.Vendedores
{
    [ToolboxItem(false)]
    public class uscManutencao_Vendedores_Sintetico : UserControl
    {
        private readonly GridControl gridControl_Vendedores = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Vendedores = new GridView();
        private bool myCarregado;

        public uscManutencao_Vendedores_Sintetico()
        {
            gridControl_Vendedores.MainView = gridView_Vendedores;
            gridControl_Vendedores.ViewCollection.Add(gridView_Vendedores);
            gridView_Vendedores.GridControl = gridControl_Vendedores;
            Controls.Add(gridControl_Vendedores);
            gridView_Vendedores.DoubleClick += (s, e) => Abrir(false);
        }

        /// <summary>The first call also sets the grid up; every call reloads the list.</summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Vendedores, new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                });
                myCarregado = true;
            }
            Atualizar_Grid(string.Empty);
        }

        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_CALTARIXFiltro_Vendedor_searchLookUpEdit_Carregar_Todos");
                objConexao.Carregar_Stored_Procedure(objSP);
                DataTable dtVendedores = objSP.Retorno_DataSet.Tables[0];
                gridControl_Vendedores.DataSource = dtVendedores;

                for (int i = 0; i < dtVendedores.Rows.Count && sID_Item_Selecionado.Length > 0; i++)
                {
                    if (string.Equals(Convert.ToString(gridView_Vendedores.GetRowCellValue(i, "ID")).Trim(), sID_Item_Selecionado.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        gridView_Vendedores.FocusedRowHandle = i;
                        break;
                    }
                }
            }
            finally
            {
                objConexao?.Fechar();
                Util.Trabalho.Descansar();
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGroup = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objGroup.Tag = "##";
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGroup, "Novo", "barButtonItem_Novo", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Novo, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Novo, null, true, false).ItemClick += (s, e) => Abrir(true);
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGroup, "Detalhes", "barButtonItem_Detalhes", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Detalhar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Detalhar, null, true, false).ItemClick += (s, e) => Abrir(false);

            objGroup = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGroup.Tag = "##";
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGroup, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, null, true, false).ItemClick += (s, e) => ParentForm?.Close();
        }

        private void Abrir(bool bNovo)
        {
            // Details need a focused data row; a new salesperson needs none.
            if (!bNovo && gridView_Vendedores.FocusedRowHandle < 0) return;

            frmVendedor objForm = new frmVendedor();
            if (!bNovo)
            {
                Util.Trabalho.Iniciar(true);
                objForm.ID = Convert.ToString(gridView_Vendedores.GetFocusedRowCellValue("ID"));
                objForm.Carregar();
                Util.Trabalho.Descansar();
            }
            if (objForm.ShowDialog() == DialogResult.OK) Atualizar_Grid(objForm.ID);
        }
    }
}
