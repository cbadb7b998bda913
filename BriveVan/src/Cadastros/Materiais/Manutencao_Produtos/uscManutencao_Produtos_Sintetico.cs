// Written from its caller: frmManutencao_Produtos docks it as its "Sintética" view (new, Criar_Ribbon(page), Carregar); the
// panel stands in no part of the first commit (the Power importer's class of the same name, in _Especifico, is another
// screen). Like the register lists beside it, it loads its grid from the list procedure named after it
// (sp_uscManutencao_Produtos_Sintetico_Atualizar_Grid, no parameters; key prod_pkey, the product table's), and its Novo and
// Detalhes buttons (and a double-click) open the product's form, Cadastros.Produto.frmCad_Produto (Novo / Carregar(ID); OK
// reloads the list and refocuses the product).
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.Materiais.Manutencao_Produtos
{
    [ToolboxItem(false)]
    public class uscManutencao_Produtos_Sintetico : UserControl
    {
        private readonly GridControl gridControl_Sintetico = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Sintetico = new GridView();
        private bool myCarregado;

        public uscManutencao_Produtos_Sintetico()
        {
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.ViewCollection.Add(gridView_Sintetico);
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            Controls.Add(gridControl_Sintetico);
            gridView_Sintetico.DoubleClick += (s, e) => Detalhes();
        }

        /// <summary>The first call also sets the grid up; every call reloads the list.</summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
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

        /// <summary>Reloads the list and refocuses sID_Item_Selecionado (empty: the first row).</summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Produtos_Sintetico_Atualizar_Grid");
                objConexao.Carregar_Stored_Procedure(objSP);
                gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

                for (int i = 0; i < gridView_Sintetico.RowCount && sID_Item_Selecionado.Length > 0; i++)
                {
                    if (string.Equals(Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "prod_pkey")).Trim(), sID_Item_Selecionado.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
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
            RibbonPageGroup objGrupo = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupo.Tag = "##";
            objGrupo.CALTARIX_Criar_Botao_Novo(null, true, false).ItemClick += (s, e) => Novo();
            objGrupo.CALTARIX_Criar_Botao_Detalhes(null, true, false).ItemClick += (s, e) => Detalhes();

            RibbonPageGroup objGrupo_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false).ItemClick += (s, e) => ParentForm?.Close();
        }

        private void Novo()
        {
            BriveVan.Cadastros.Produto.frmCad_Produto objForm = new BriveVan.Cadastros.Produto.frmCad_Produto();
            objForm.Novo();
            if (objForm.ShowDialog() == DialogResult.OK) Atualizar_Grid(string.Empty);
        }

        private void Detalhes()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            string sID = Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("prod_pkey"));
            Util.Trabalho.Iniciar(true);
            BriveVan.Cadastros.Produto.frmCad_Produto objForm = new BriveVan.Cadastros.Produto.frmCad_Produto();
            objForm.Carregar(sID);
            Util.Trabalho.Descansar();
            if (objForm.ShowDialog() == DialogResult.OK) Atualizar_Grid(sID);
        }
    }
}
