/*
 * Lists supply items with their minimum, maximum, demand, available, ordered and need quantities,
 * loaded from a stored procedure, and opens product or supplier detail forms from ribbon buttons.
 * The host calls Carregar for one-time setup and Criar_Ribbon to hand over the ribbon page; until
 * Criar_Ribbon runs, myRibbonControl is null and button-state updates do nothing. A refresh
 * request from the filter container runs Atualizar_Grid, which queries with the need checkbox as a
 * bit parameter, rebinds the grid, restores focus to the previously focused ID and then
 * re-evaluates which ribbon buttons are enabled.
 */
using static CALTARIX.Winforms.Util;
using DevExpress.XtraBars.Ribbon;
using CALTARIX.Extensions;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;

namespace BriveVan._Especifico.FENVETOR.Necessidade_Reposicao_Suprimentos
{
    [ToolboxItem(false)]
    public partial class uscNecessidade_Reposicao_Suprimentos : UserControl
    {
        #region "Componentes/controles e afins, variáveis e seus complementos/características"
        /// <summary>
        /// Parsed with Guid.Parse when the grid layouts are loaded, so it must stay a valid GUID
        /// string or initialization throws FormatException.
        /// </summary>
        const string myGrid_Layout_ID = "795B332D-C932-4E61-8C23-4DE1676A02C9";
        #endregion

        #region "Controles/Variaveis"
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Set to true after the first Carregar so that Inicializar_Componentes runs only once.
        /// </summary>
        private bool myCarregado = false;
        #endregion

        public uscNecessidade_Reposicao_Suprimentos()
        {
            InitializeComponent();

            // Wired in the constructor, so the refresh and clear-filter events work before
            // Carregar is called.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { Atualizar_Grid(); };

            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { Limpar_Filtros(); };


            // Focus, selection and filter changes can each change how many product keys the view
            // yields, so each one recomputes the ribbon button state.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
        }
        private void Limpar_Filtros()
        {
            // Only resets the checkbox to its default; the grid keeps its current rows until the
            // next refresh.
            checkEdit_Necessidade.Checked = true;
        }
        #region "Inicializar/Carregar"
        private void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(caltarixMenu_Navegacao_Filtro_Container_Principal);
            // Saved layouts are looked up by this GUID together with the logged-in user.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            var objGridAtributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            gridView_Sintetico.CALTARIX_Ajustar_UI(objGridAtributos);

            // Runs before Criar_Ribbon in the usual order, in which case it returns at once
            // because no ribbon is stored yet.
            Gerenciar_Ribbon();
            Limpar_Filtros();
        }
        /// <summary>
        /// Carregar Componentes processando algumas regras para ser feito somente uma vez
        /// </summary>
        public void Carregar()
        {
            //Primeira vez
            if (!myCarregado)
                Inicializar_Componentes();

            // Set after initialization, so later calls skip setup but still leave the flag true.
            myCarregado = true;
        }

        #endregion

        #region "ATUALIZAR GRIDS E AFINS"
        private void Atualizar_Grid()
        {
            // An empty ID means the focused row's ID is captured inside the overload before
            // rebinding.
            Atualizar_Grid(String.Empty);
        }
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            var DB = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var obj = new CALTARIX.Stored_Procedure("sp_FENVETOR_frmNecessidade_Reposicao_Suprimentos_Atualizar_Grid");
            // The checkbox state becomes the procedure's bit parameter: true while checked, false
            // otherwise.
            if (checkEdit_Necessidade.Checked)
                obj.Adicionar_Parametro("@Necessidade", SqlDbType.Bit, true);
            else
                obj.Adicionar_Parametro("@Necessidade", SqlDbType.Bit, false);
            DB.Carregar_Stored_Procedure(obj);


            // The focused ID is read before the DataSource is replaced, while it still points at
            // the row the user had focused.
            if (sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                if (gridView_Sintetico.FocusedRowHandle >= 0)
                {
                    // A missing ID column or a null cell throws here; the catch turns it into an
                    // empty string, which skips focus restoration.
                    try { sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("ID").ToString(); }
                    catch { sID_Item_Selecionado = String.Empty; }
                }
            }

            gridControl_Sintetico.DataSource = obj.Retorno_DataSet.Tables[0];

            if (!String.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Linear scan over visible rows comparing upper-cased strings, so a saved "ab12"
                // matches a row value "AB12"; the first match gets focus and, with no match, the
                // grid keeps its default focus.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    object obj_Valor = gridView_Sintetico.GetRowCellValue(i, "ID");
                    string sValor = obj_Valor.ToString();
                    if (sValor.ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // The connection is closed only after the table has been bound, with the results
            // already held in obj.Retorno_DataSet.
            DB.Fechar();

            // Rebinding changes the rows, so button state is recomputed before the wait indicator
            // is released.
            Gerenciar_Ribbon();

            gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }

        #endregion

        #region "Gerenciar Ribbon"
        private void Gerenciar_Ribbon()
        {
            // Skips all work until Criar_Ribbon has stored the ribbon.
            if (myRibbonControl == null)
                return;

            try
            {
                // Both detail buttons are enabled only when exactly one ID_Produto key comes back:
                // with zero rows the count is 0 and with two selected rows it is 2, and either
                // case disables them.
                var lstChaves = gridView_Sintetico.CALTARIX_Pegar_Chaves("ID_Produto", false);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes_Produto").Enabled = lstChaves.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes_Fornecedor").Enabled = lstChaves.Count == 1;
            }
            catch
            {
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes_Produto").Enabled = false;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes_Fornecedor").Enabled = false;
            }
        }

        /// <summary>
        /// CRIA RIBBON DA TELA
        /// </summary>
        /// <param name="objRibbonPage">Página do Ribbon</param>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Kept so Gerenciar_Ribbon can find the buttons by name; the names passed to
            // Criar_Botao below must match the strings used there.
            myRibbonControl = objRibbonPage.Ribbon;

            var obj_RibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            obj_RibbonPageGroup_Principal.Tag = "##";
            var barButtonItem_Detalhes_Produto = obj_RibbonPageGroup_Principal.Criar_Botao("Detalhes Produto", "barButtonItem_Detalhes_Produto", eIcones_ImageIndex_16_32.caltarix_Icons_Cadastro_16x16, eIcones_ImageIndex_16_32.caltarix_Icons_Cadastro_16x16, null);
            barButtonItem_Detalhes_Produto.ItemClick += ObjBotao_Detalhes_Produto_ItemClick;

            var barButtonItem_Detalhes_Fornecedor = obj_RibbonPageGroup_Principal.Criar_Botao("Detalhes Fornecedor", "barButtonItem_Detalhes_Fornecedor", eIcones_ImageIndex_16_32.caltarix_Icons_Cadastro_16x16, eIcones_ImageIndex_16_32.caltarix_Icons_Cadastro_16x16, null);
            barButtonItem_Detalhes_Fornecedor.ItemClick += ObjBotao_Detalhes_Fornecedor_ItemClick;

            var obj_RibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            obj_RibbonPageGroup_Fechar.Tag = "##";
            var obj_Fechar = obj_RibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            obj_Fechar.ItemClick += (e, s) => { ParentForm.Close(); };

        }
        private void ObjBotao_Detalhes_Produto_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Negative row handles are not data rows, so there is no product ID to open.
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            // The wait indicator covers only form creation and loading; it is stopped before
            // ShowDialog so it does not stay on while the modal form is open.
            Util.Trabalho.Iniciar(true);

            var objForm_Detalhes = new BriveVan.Cadastros.Produto.frmCad_Produto();

            objForm_Detalhes.Carregar(gridView_Sintetico.GetFocusedRowCellValue("ID_Produto").ToString(), BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.Nenhum);

            Util.Trabalho.Descansar();

            objForm_Detalhes.ShowDialog();
        }
        private void ObjBotao_Detalhes_Fornecedor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            var sFornecedor_Preferencial = gridView_Sintetico.GetFocusedRowCellValue("ID_Fornecedor").ToString();

            // A DBNull supplier cell converts to an empty string through ToString, so a product
            // without a preferred supplier ends up in this warning branch.
            if (string.IsNullOrEmpty(sFornecedor_Preferencial))
            {
                // The indicator is stopped before the warning appears, so the message box is not
                // shown under a busy state.
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("O Produto não possui fornecedor preferencial.");
            }
            else
            {
                var objForm_Detalhes_Fornecedor = new BriveVan.Cadastros.Compras.Manutencao_Fornecedores.frmCad_Fornecedor();

                objForm_Detalhes_Fornecedor.Carregar(gridView_Sintetico.GetFocusedRowCellValue("ID_Fornecedor").ToString(), BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.Nenhum);

                Util.Trabalho.Descansar();

                objForm_Detalhes_Fornecedor.ShowDialog();
            }
        }
        #endregion
    }
}
