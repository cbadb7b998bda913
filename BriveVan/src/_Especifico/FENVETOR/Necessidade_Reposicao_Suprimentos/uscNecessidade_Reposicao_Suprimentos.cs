/*
 * Lists supply items for replenishment in a grid filled from a stored procedure, with a checkbox
 * that sends the @Necessidade bit to that procedure. Carregar does the one-time setup of the grid
 * options menu, the saved layouts and the grid look. The filter container's refresh and clear
 * events drive Atualizar_Grid and Limpar_Filtros. Criar_Ribbon keeps the ribbon and adds the two
 * detail buttons and a close button. Gerenciar_Ribbon turns those buttons on or off and runs again
 * on focus, selection and filter changes and after each reload. The detail buttons open the
 * product or supplier form as a modal dialog for the focused row.
 */
using static CALTARIX.Winforms.Util;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan;
using BriveVan.Cadastros.Compras.Manutencao_Fornecedores;
using BriveVan.Cadastros.Produto;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Componentes.Extensoes;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using DevExpress.Data;

namespace BriveVan._Especifico.FENVETOR.Necessidade_Reposicao_Suprimentos {
    [ToolboxItem(false)]
    public partial class uscNecessidade_Reposicao_Suprimentos : UserControl {
        /// <summary>
        /// Parsed into a Guid in Inicializar_Componentes to pick the saved grid layouts, so it must
        /// stay a valid GUID string or the new Guid call throws.
        /// </summary>
        private const string myGrid_Layout_ID = "795B332D-C932-4E61-8C23-4DE1676A02C9";

        /// <summary>
        /// Null until Criar_Ribbon runs, and Gerenciar_Ribbon returns without doing anything while
        /// it is null.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Set by Carregar so that repeated calls run Inicializar_Componentes only once.
        /// </summary>
        private bool myCarregado;

        public uscNecessidade_Reposicao_Suprimentos() {
            InitializeComponent();

            // A refresh from the filter panel goes through the parameterless overload, which then
            // tries to keep the row that is focused now.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => Atualizar_Grid();
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => Limpar_Filtros();

            // Keeps the detail buttons in step with focus, selection and column filtering.
            gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
        }

        private void Limpar_Filtros() {
            // Checked is also the designer default, so clearing filters returns to the start state
            // of the filter.
            checkEdit_Necessidade.Checked = true;
        }

        private void Inicializar_Componentes() {
            //Grid Menu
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
            // Loads the layouts stored under the GUID above for the logged-in user.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(new Guid(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            var objGridAtributos = new ExtGridView.GridView_Atributos {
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
            // These calls load no data; Gerenciar_Ribbon does nothing unless Criar_Ribbon already
            // ran, and the grid fills only on the refresh event.
            Gerenciar_Ribbon();
            Limpar_Filtros();
        }

        public void Carregar() {
            if (!myCarregado) {
                Inicializar_Componentes();
            }
            // The flag is set only after setup returns, so if Inicializar_Componentes throws, the
            // next Carregar call tries the setup again.
            myCarregado = true;
        }

        private void Atualizar_Grid() {
            // An empty ID tells the overload to read the ID of the currently focused row and focus
            // that row again after the reload.
            Atualizar_Grid(string.Empty);
        }

        private void Atualizar_Grid(string sID_Item_Selecionado) {
            // Paired with CALTARIX_Trabalho_Descansar at the end of this method.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            ConexaoSqlClient objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);

            #region Atualizar_Grid

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_FENVETOR_frmNecessidade_Reposicao_Suprimentos_Atualizar_Grid");

            // The bit follows the checkbox, whose caption limits the list to items with
            // Necessidade > 0.
            if (this.checkEdit_Necessidade.Checked)
                objStored_Procedure.Adicionar_Parametro("@Necessidade", SqlDbType.Bit, true, false);
            else
                objStored_Procedure.Adicionar_Parametro("@Necessidade", SqlDbType.Bit, false, false);

            // Runs the procedure before the grid is rebound, so the focused-row read below still
            // sees the old rows.
            objConn.Carregar_Stored_Procedure(objStored_Procedure);

            // Runs only when no ID was passed and a data row is focused (negative handles are not
            // data rows); a missing column or null value makes ToString throw, and the catch then
            // leaves no row to focus again.
            if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Sintetico.FocusedRowHandle >= 0)
                try {
                    sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("ID").ToString();
                } catch {
                    sID_Item_Selecionado = string.Empty;
                }

            // The first table of the returned DataSet replaces the previous rows as the data
            // source.
            gridControl_Sintetico.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            // Linear scan comparing IDs with both sides upper-cased, so a kept "ab12" matches a
            // row "AB12"; the first match gets focus, and with no match focus stays where the
            // rebinding left it.
            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                    if (gridView_Sintetico.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper()) {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }

            #endregion

            objConn.Fechar();
            Gerenciar_Ribbon();
            gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }

        private void Gerenciar_Ribbon() {
            if (myRibbonControl == null)
                return;

            try {
                // Both detail buttons turn on only when exactly one ID_Produto key comes back;
                // zero or several keys turn them off, and any exception turns both off.
                var resultado = gridView_Sintetico.CALTARIX_Pegar_Chaves("ID_Produto");
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes_Produto").Enabled = (resultado.Count == 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes_Fornecedor").Enabled = (resultado.Count == 1);
            } catch {
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes_Produto").Enabled = false;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes_Fornecedor").Enabled = false;
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage) {
            // Kept so Gerenciar_Ribbon can find the buttons by the names given below, which must
            // match the names it looks up.
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objGrupo_Operacoes = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupo_Operacoes.Tag = "##";

            var objBotao_Editar = (BarButtonItem)Funcoes_RibbonControl.Criar_Botao(objGrupo_Operacoes, "Detalhes Produto", "barButtonItem_Detalhes_Produto", eIcones_ImageIndex_16_32.SEM_IMAGEM, eIcones_ImageIndex_16_32.SEM_IMAGEM);
            objBotao_Editar.ItemClick += new ItemClickEventHandler(ObjBotao_Detalhes_Produto_ItemClick);

            var objBotao_Pedido_Compra_Individual = (BarButtonItem)Funcoes_RibbonControl.Criar_Botao(objGrupo_Operacoes, "Detalhes Fornecedor", "barButtonItem_Detalhes_Fornecedor", eIcones_ImageIndex_16_32.SEM_IMAGEM, eIcones_ImageIndex_16_32.SEM_IMAGEM);
            objBotao_Pedido_Compra_Individual.ItemClick += new ItemClickEventHandler(ObjBotao_Detalhes_Fornecedor_ItemClick);



            RibbonPageGroup objGrupo_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";

            BarButtonItem objBotao_Fechar = (BarButtonItem)objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar();
            objBotao_Fechar.ItemClick += (e, s) => ParentForm.Close();
        }

        private void ObjBotao_Detalhes_Produto_ItemClick(object sender, ItemClickEventArgs e) {
            // With no data row focused, nothing opens.
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            // The busy state is ended before ShowDialog, because ShowDialog blocks until the
            // dialog closes.
            Util.Trabalho.Iniciar(true);

            var frmProduto = new frmCad_Produto();
            frmProduto.Carregar(gridView_Sintetico.GetFocusedRowCellValue("ID_Produto").ToString(), CALTARIXCadastroCRUD.eBotao.Nenhum);

            Util.Trabalho.Descansar();

            frmProduto.ShowDialog();
        }

        private void ObjBotao_Detalhes_Fornecedor_ItemClick(object sender, ItemClickEventArgs e) {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            // A DBNull cell converts to an empty string, so rows without a preferred supplier end
            // the busy state, show the warning and return.
            if (string.IsNullOrEmpty(gridView_Sintetico.GetFocusedRowCellValue("ID_Fornecedor").ToString())) {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("O Produto não possui fornecedor preferencial.");
                return;
            }

            var frmFornecedor = new frmCad_Fornecedor();
            frmFornecedor.Carregar(gridView_Sintetico.GetFocusedRowCellValue("ID_Fornecedor").ToString(), CALTARIXCadastroCRUD.eBotao.Nenhum);

            Util.Trabalho.Descansar();

            frmFornecedor.ShowDialog();
        }
    }
}
