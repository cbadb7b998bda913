// Written from its caller: frmManutencao_Operadores docks it as its one "Sintético" panel (new, Criar_Ribbon(page), Carregar);
// the panel stands in no part of the first commit. It lists the production operators (BriveVan.Objetos.clsOperadores.
// Carregar_Todos, key tcpr_pkey) in a read-only grid, and its Novo and Detalhes buttons (and a double-click) open the
// operator's form beside it, Operador.frmOperador (ID, Carregar; OK reloads the list and refocuses the operator).
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Cadastros.Producao.Manutencao_Operadores.Operador;

namespace BriveVan.Cadastros.Producao.Manutencao_Operadores
{
    /// <summary>
    /// ToolboxItem(false) keeps the control out of the designer toolbox. It is built in code and
    /// shows nothing until Carregar runs.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Operacores : UserControl
    {
        private readonly GridControl gridControl_Operadores = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Operadores = new GridView();
        /// <summary>
        /// Stays false until the first Carregar has styled the grid, so the styling runs once
        /// however often the list is reloaded.
        /// </summary>
        private bool myCarregado;

        public uscManutencao_Operacores()
        {
            // The grid and the view are linked both ways. The grid shows the view as its MainView
            // and keeps it in ViewCollection, and the view points back to the grid.
            gridControl_Operadores.MainView = gridView_Operadores;
            gridControl_Operadores.ViewCollection.Add(gridView_Operadores);
            gridView_Operadores.GridControl = gridControl_Operadores;
            Controls.Add(gridControl_Operadores);
            // A double-click acts like the Detalhes button: it opens the focused operator and does
            // nothing when no data row is focused.
            gridView_Operadores.DoubleClick += (s, e) => Abrir(false);
        }

        /// <summary>The first call also sets the grid up; every call reloads the list.</summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                // Read-only, auto-filter row on, no record indicator and no group panel; these
                // settings stay on the view for every later reload.
                BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Operadores, new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                });
                myCarregado = true;
            }
            // An empty ID reloads the list without moving the focus to any particular operator.
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Binds all operators to the grid. Then, when sID_Item_Selecionado is not empty, it
        /// focuses the first row whose tcpr_pkey matches, ignoring case and surrounding spaces: "
        /// a7 " finds "A7".
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // Iniciar is paired with Descansar in the finally block, so the pair stays balanced
            // even when loading throws.
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                DataTable dtOperadores = clsOperadores_Todos(objConexao);
                gridControl_Operadores.DataSource = dtOperadores;

                // Row handles from 0 upward are walked in the view's current order. The loop stops
                // at the first match, and when nothing matches the focus is left where the rebind
                // put it.
                for (int i = 0; i < dtOperadores.Rows.Count && sID_Item_Selecionado.Length > 0; i++)
                {
                    if (string.Equals(Convert.ToString(gridView_Operadores.GetRowCellValue(i, "tcpr_pkey")).Trim(), sID_Item_Selecionado.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        gridView_Operadores.FocusedRowHandle = i;
                        break;
                    }
                }
            }
            finally
            {
                // The connection is closed even when loading throws; the null check covers a
                // failure in the constructor itself.
                objConexao?.Fechar();
                Util.Trabalho.Descansar();
            }
        }

        private static DataTable clsOperadores_Todos(ConexaoSqlClient objConexao)
        {
            // Only the first table of what Carregar_Todos returns is shown.
            return BriveVan.Objetos.clsOperadores.Carregar_Todos(objConexao).Tables[0];
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGroup = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objGroup.Tag = "##";
            // Novo opens an empty operator form; Detalhes opens the focused operator, just as a
            // double-click does.
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGroup, "Novo", "barButtonItem_Novo", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Novo, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Novo, null, true, false).ItemClick += (s, e) => Abrir(true);
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGroup, "Detalhes", "barButtonItem_Detalhes", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Detalhar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Detalhar, null, true, false).ItemClick += (s, e) => Abrir(false);

            objGroup = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGroup.Tag = "##";
            // Fechar closes the form hosting this control; with no parent form it does nothing.
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGroup, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, null, true, false).ItemClick += (s, e) => ParentForm?.Close();
        }

        private void Abrir(bool bNovo)
        {
            // Details need a focused data row; a new operator needs none.
            if (!bNovo && gridView_Operadores.FocusedRowHandle < 0) return;

            frmOperador objForm = new frmOperador();
            if (!bNovo)
            {
                Util.Trabalho.Iniciar(true);
                // The key of the focused row becomes the form's ID, and its record is loaded
                // before the dialog is shown.
                objForm.ID = Convert.ToString(gridView_Operadores.GetFocusedRowCellValue("tcpr_pkey"));
                objForm.Carregar();
                Util.Trabalho.Descansar();
            }
            // Only OK reloads the list, focusing the row whose key equals the form's ID when it
            // closed; Cancel leaves the grid untouched.
            if (objForm.ShowDialog() == DialogResult.OK) Atualizar_Grid(objForm.ID);
        }
    }
}
