// Written from its callers: frmManutencao_Fornecedores docks it as its "Sintético" panel (new, Criar_Ribbon(page), Carregar);
// the panel stands in no part of the first commit. Like the carriers' list panel (uscManutencao_Transportadoras_Sintetico),
// it loads its grid from the list procedure named after it (sp_uscManutencao_Fornecedores_Sintetico_Atualizar_Grid, no
// parameters; key dist_pkey, the supplier table's), and its Novo and Detalhes buttons (and a double-click) open the
// supplier's form, frmCad_Fornecedor (Novo / Carregar(ID); OK reloads the list). The mass change of the selected suppliers
// goes through clsManutencao_Fornecedores_Acoes.Alteracao_Massa, which the first commit holds for this list. After a change
// the panel raises CALTARIX_Atualizar_Grid with the supplier's ID, and the form answers with Atualizar_Grid(ID, false).
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;

namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    [ToolboxItem(false)]
    public class uscManutencao_Fornecedores_Sintetico : UserControl
    {
        private readonly GridControl gridControl_Sintetico = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Sintetico = new GridView();
        private bool myCarregado;

        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        public uscManutencao_Fornecedores_Sintetico()
        {
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.ViewCollection.Add(gridView_Sintetico);
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.OptionsSelection.MultiSelect = true;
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
            Atualizar_Grid(string.Empty, false);
        }

        /// <summary>
        /// Reloads the list and refocuses sID_Item_Selecionado. The list has no filter, so bSilencioso (the customers' list
        /// skips its "no filter" question with it) changes nothing here.
        /// </summary>
        public void Atualizar_Grid(string sID_Item_Selecionado, bool bSilencioso)
        {
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Fornecedores_Sintetico_Atualizar_Grid");
                objConexao.Carregar_Stored_Procedure(objSP);
                gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

                for (int i = 0; i < gridView_Sintetico.RowCount && sID_Item_Selecionado.Length > 0; i++)
                {
                    if (string.Equals(Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "dist_pkey")).Trim(), sID_Item_Selecionado.Trim(), StringComparison.OrdinalIgnoreCase))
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
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGrupo, "Alteração em Massa", "barButtonItem_Alteracao_Massa", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Renomear_1, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Renomear_1, null, true, false).ItemClick += (s, e) => Alteracao_Massa();

            RibbonPageGroup objGrupo_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false).ItemClick += (s, e) => ParentForm?.Close();
        }

        private void Pedir_Atualizacao(string sID)
        {
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs { ID_Item_Selecionado = sID });
        }

        private void Novo()
        {
            frmCad_Fornecedor objForm = new frmCad_Fornecedor();
            objForm.Novo();
            if (objForm.ShowDialog() == DialogResult.OK) Pedir_Atualizacao(string.Empty);
        }

        private void Detalhes()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            string sID = Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("dist_pkey"));
            Util.Trabalho.Iniciar(true);
            frmCad_Fornecedor objForm = new frmCad_Fornecedor();
            objForm.Carregar(sID);
            Util.Trabalho.Descansar();
            if (objForm.ShowDialog() == DialogResult.OK) Pedir_Atualizacao(sID);
        }

        private void Alteracao_Massa()
        {
            List<string> listChaves = gridView_Sintetico.CALTARIX_Pegar_Chaves("dist_pkey");
            if (clsManutencao_Fornecedores_Acoes.Alteracao_Massa(ParentForm, listChaves, GetType().FullName + ".Alteracao_Massa()")) Pedir_Atualizacao(string.Empty);
        }
    }
}
