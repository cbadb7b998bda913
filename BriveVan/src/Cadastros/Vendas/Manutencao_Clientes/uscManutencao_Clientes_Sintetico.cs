// Written from its caller: frmManutencao_Clientes docks it as its "Sintético" view (new, CALTARIX_Componente_Filtro,
// Criar_Ribbon(page), Carregar, Carregar_Filtro; on CALTARIX_Atualizar_Grid the form calls Atualizar_Grid(ID, false)); the
// panel stands in no part of the first commit. Like the three customer views beside it, it builds its list procedure through
// the shared filter (sp_uscManutencao_Clientes_Sintetico_Atualizar_Grid; key cust_pkey) and asks before loading every
// customer when no filter is set (bSilent skips the question), loads when the filter asks, and docks the filter above its grid. Its Novo and Detalhes
// buttons (and a double-click) open the customer's form, Cliente.frmCad_Cliente (Novo / Carregar(ID); OK asks the form for
// a reload that refocuses the customer); Contatos opens frmManutencao_Cliente_Contatos, and the mass change of the selected
// customers goes through clsManutencao_Clientes_Acoes.Alteracao_Massa, which the first commit holds for this list.
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes
{
    [ToolboxItem(false)]
    public class uscManutencao_Clientes_Sintetico : UserControl
    {
        private readonly GridControl gridControl_Sintetico = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Sintetico = new GridView();
        private readonly PanelControl panelControl_Filtro = new PanelControl { Dock = DockStyle.Top, Height = 120 };
        private bool myCarregado;

        /// <summary>The filter frmManutencao_Clientes shares among its views; set before Carregar.</summary>
        public uscManutencao_Clientes_Filtro CALTARIX_Componente_Filtro { get; set; }

        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        public uscManutencao_Clientes_Sintetico()
        {
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.ViewCollection.Add(gridView_Sintetico);
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.OptionsSelection.MultiSelect = true;
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Filtro);
            gridView_Sintetico.DoubleClick += (s, e) => Detalhes();
        }

        /// <summary>Sets the grid up once; as in the customer views beside it, the list loads from the filter's Atualizar.</summary>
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
        }


        /// <summary>The shared filter moves into this view's panel (it stands in one view at a time).</summary>
        public void Carregar_Filtro()
        {
            panelControl_Filtro.Controls.Clear();
            panelControl_Filtro.Controls.Add(CALTARIX_Componente_Filtro);
        }

        /// <summary>
        /// Reloads the list through the shared filter and refocuses sID_Item_Selecionado. With no filter set the user is
        /// asked first, unless bSilent.
        /// </summary>
        public void Atualizar_Grid(string sID_Item_Selecionado, bool bSilent)
        {
            Stored_Procedure objSP = CALTARIX_Componente_Filtro.CALTARIX_Montar_Stored_Procedure("sp_uscManutencao_Clientes_Sintetico_Atualizar_Grid", out bool bFiltro);
            if (!bFiltro && !bSilent && Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00072) == DialogResult.No) return;

            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP);
                gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

                for (int i = 0; i < gridView_Sintetico.RowCount && sID_Item_Selecionado.Length > 0; i++)
                {
                    if (string.Equals(Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "cust_pkey")).Trim(), sID_Item_Selecionado.Trim(), StringComparison.OrdinalIgnoreCase))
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
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGrupo, "Contatos", "barButtonItem_Contatos", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Buscar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Buscar, null, true, false).ItemClick += (s, e) => Contatos();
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
            Cliente.frmCad_Cliente objForm = new Cliente.frmCad_Cliente();
            objForm.Novo();
            if (objForm.ShowDialog() == DialogResult.OK) Pedir_Atualizacao(string.Empty);
        }

        private void Detalhes()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            string sID = Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("cust_pkey"));
            Util.Trabalho.Iniciar(true);
            Cliente.frmCad_Cliente objForm = new Cliente.frmCad_Cliente();
            objForm.Carregar(sID);
            Util.Trabalho.Descansar();
            if (objForm.ShowDialog() == DialogResult.OK) Pedir_Atualizacao(sID);
        }

        private void Contatos()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar(true);
            using (frmManutencao_Cliente_Contatos objForm = new frmManutencao_Cliente_Contatos())
            {
                objForm.Cliente = new BriveVan.Objetos.clsCliente(Util.Sessao.Sessao_Atual) { ID = Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("cust_pkey")) };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Carregar();
                Util.Trabalho.Descansar();
                objForm.ShowDialog();
            }
        }

        private void Alteracao_Massa()
        {
            List<string> listChaves = gridView_Sintetico.CALTARIX_Pegar_Chaves("cust_pkey");
            if (clsManutencao_Clientes_Acoes.Alteracao_Massa(ParentForm, listChaves, GetType().FullName + ".Alteracao_Massa()")) Pedir_Atualizacao(string.Empty);
        }
    }
}
