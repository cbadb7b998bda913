// Written from its caller: frmManutencao_Tipo_Movimento docks it as its one "Sintético" panel (new, Criar_Ribbon(page),
// Carregar); the panel stands in no part of the first commit. It lists the movement types through the business class the
// movement-type filter uses, BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento (every type: an empty
// filter; Atualizar_Grid returns its error), in a read-only grid. The form's "Custo e Preço" ribbon button, which the form
// itself leaves without a handler, and a double-click open the focused type's cost form beside it, frmTipo_Movimento (ID,
// Carregar, ShowDialog; OK reloads the list).
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;

namespace BriveVan.Cadastros.Fiscal.Tipo_Movimento
{
    [ToolboxItem(false)]
    public class uscManutencao_Tipo_Movimento : UserControl
    {
        private readonly GridControl gridControl_Tipos_Movimento = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Tipos_Movimento = new GridView();
        private bool myCarregado;

        public uscManutencao_Tipo_Movimento()
        {
            gridControl_Tipos_Movimento.MainView = gridView_Tipos_Movimento;
            gridControl_Tipos_Movimento.ViewCollection.Add(gridView_Tipos_Movimento);
            gridView_Tipos_Movimento.GridControl = gridControl_Tipos_Movimento;
            Controls.Add(gridControl_Tipos_Movimento);
            gridView_Tipos_Movimento.DoubleClick += (s, e) => Abrir_Custo();
        }

        /// <summary>The first call also sets the grid up; every call reloads the list.</summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Tipos_Movimento, new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                });
                myCarregado = true;
            }
            Atualizar_Grid();
        }

        private void Atualizar_Grid()
        {
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Manutencao_Tipos_Movimento objTipos = new Manutencao_Tipos_Movimento(Util.Sessao.Sessao_Atual, objConexao) { Filtros = new Manutencao_Tipos_Movimento_Filtro() };
                Exception exErro = objTipos.Atualizar_Grid();
                if (exErro != null) throw exErro;
                gridControl_Tipos_Movimento.DataSource = objTipos.Itens;
            }
            finally
            {
                objConexao?.Fechar();
                Util.Trabalho.Descansar();
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // The cost button stands in the form's designer; its handler is this panel's.
            foreach (BarItem objItem in objRibbonPage.Ribbon.Items)
            {
                if (objItem.Name == "barButtonItem_Custo_Preco")
                {
                    objItem.ItemClick -= Botao_Custo_Preco_ItemClick;
                    objItem.ItemClick += Botao_Custo_Preco_ItemClick;
                }
            }

            RibbonPageGroup objGroup = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGroup.Tag = "##";
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGroup, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, null, true, false).ItemClick += (s, e) => ParentForm?.Close();
        }

        private void Botao_Custo_Preco_ItemClick(object sender, ItemClickEventArgs e)
        {
            Abrir_Custo();
        }

        private void Abrir_Custo()
        {
            if (!(gridView_Tipos_Movimento.GetFocusedRow() is Manutencao_Tipos_Movimento_GridCol objTipo)) return;

            Util.Trabalho.Iniciar(true);
            frmTipo_Movimento objForm = new frmTipo_Movimento { ID = objTipo.GridCol_ID, Pkey = objTipo.GridCol_Pkey };
            bool bCarregado = objForm.Carregar();
            Util.Trabalho.Descansar();

            if (bCarregado && objForm.ShowDialog() == DialogResult.OK) Atualizar_Grid();
        }
    }
}
