/*
 * Lists products in a DevExpress grid filled by one of two stored procedures, and sends the
 * selected ones to the Integracao_Woo integration as a whole product, a price update or a stock
 * update. Criar_Ribbon, given a ribbon page, creates the send, attachments and close buttons and
 * keeps the ribbon in myRibbonControl. Carregar sets the grid up once and then reloads the data.
 * Grid focus, selection and filter events call Gerenciar_Ribbon, which enables the three send
 * buttons by the current selection. Editing the send-date cell writes the new date for that one
 * product through Integracao_Woo_Product at once.
 */
using static CALTARIX.Winforms.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Util;
using System.Data.SqlClient;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using BriveVan.Negocios;
using BriveVan.Global;
using Mensagem = BriveVan.Util.Mensagem;

namespace BriveVan._Especifico.PrisaVel
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Woo_Produto_Sintetico : UserControl
    {
        #region Atributos
        /// <summary>
        /// Starts false and is set by Carregar after its first full load, so
        /// Inicializar_Componentes runs once per instance of the control.
        /// </summary>
        bool myCarregado = false;

        //Opções especificas para cada tela
        private const string myGrid_Layout_ID = "2CA62B22-0BAB-42DF-AAD4-5E0EBCFAFA19";

        /// <summary>
        /// NÃO USAR! USAR APENAS EM CRIAR_RIBBON() !!!! D:
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;


        /// <summary>
        /// Filter bar docked at the top. Its refresh and clear events are wired in the constructor,
        /// and Inicializar_Componentes links it to the options toolbar.
        /// </summary>
        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private PanelControl panelControl_Opcoes_Grid;
        /// <summary>
        /// Toolbar left with no controlled view by the designer code; Inicializar_Componentes binds
        /// it to gridView_Sintetico.
        /// </summary>
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        /// <summary>
        /// Bound to the first table of the stored procedure result on every refresh. Columns match
        /// by FieldName, so that table must carry the names the designer columns and the handlers
        /// use, such as prod_pkey, prod_bar__code and prod_loja_virtual_data_envio.
        /// </summary>
        private GridControl gridControl_Sintetico;
        /// <summary>
        /// Every handler reads row values from this view by field name, and its selection decides
        /// which products the send buttons act on.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        #endregion

        #region Construtor
        /// <summary>
        /// Only builds the controls and wires events; no data is read until Carregar runs.
        /// </summary>
        public uscManutencao_Woo_Produto_Sintetico()
        {
            InitializeComponent();

            // The delegate calls the parameterless overload, so a refresh from the filter bar
            // passes an empty ID and keeps the grid's default focus.
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += delegate { Atualizar_Grid(); };
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += delegate { Limpar_Filtros(); };

            // Double-click calls the details handler, which does nothing for now.
            gridView_Sintetico.DoubleClick += delegate (object s, EventArgs ee)
            {
                // null is passed as the click arguments because the handler has the ribbon item
                // signature but reads neither argument.
                ObjBotao_Detalhes_ItemClick(s, null);
            };

            // Focus, selection and filter changes all refresh the ribbon so the send buttons
            // follow the current selection.
            gridView_Sintetico.FocusedRowChanged += delegate (object s, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
            {
                Gerenciar_Ribbon();
            };

            gridView_Sintetico.SelectionChanged += delegate (object s, DevExpress.Data.SelectionChangedEventArgs e)
            {
                Gerenciar_Ribbon();
            };

            gridView_Sintetico.ColumnFilterChanged += delegate (object s, EventArgs e)
            {
                Gerenciar_Ribbon();
            };

            // Raised after an edit is stored in the row, so the handler reads e.Value as the new
            // value of the edited cell.
            gridView_Sintetico.CellValueChanged += GridView_Sintetico_CellValueChanged;
        }

        private void Limpar_Filtros()
        {

        }

        /// <summary>
        /// Called only from Carregar while myCarregado is false. It binds the options toolbar to
        /// the view, picks which toolbar buttons show, loads the saved layouts, and applies the
        /// view attributes in one CALTARIX_Ajustar_UI call.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            // Shown: columns, expand, collapse, export and print. Hidden: unmark, edit, mark and
            // process.
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            // Guid.Parse throws FormatException if the constant is not a valid GUID. Layouts are
            // loaded under this ID together with the logged-in user.
            this.caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos();
            objAtributos.Editavel = DevExpress.Utils.DefaultBoolean.False;
            objAtributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False;
            objAtributos.Quebrar_Linha_Row = false;
            objAtributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
            objAtributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False;
            objAtributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True;
            // Check-box selection lets the user pick many rows, and the send handlers walk those
            // rows through GetSelectedRows.
            objAtributos.Exibir_Checkbox_Selecao = true;
            objAtributos.Exibir_Foco_Na_Selecao = true;
            objAtributos.Exibir_Painel_Busca = true;
            gridView_Sintetico.CALTARIX_Ajustar_UI(objAtributos);
            // Only the send-date column is made editable, on a grid otherwise set to read-only.
            gridView_Sintetico.CALTARIX_Definir_Campos_Editaveis(true, "prod_loja_virtual_data_envio");

            // Runs before any data is bound, while the selection is empty, so the send buttons
            // start disabled if the ribbon already exists.
            Gerenciar_Ribbon();
            Limpar_Filtros();
        }

        /// <summary>
        /// Runs on each committed cell edit. For the send-date column only, it stores the new date
        /// for that product at once, using its own connection apart from the one Atualizar_Grid
        /// opens.
        /// </summary>
        private void GridView_Sintetico_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // gridView_Sintetico is the only view wired to this handler, so the cast yields that
            // view.
            var objView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Only edits to the send-date column reach the integration; this is the one column
            // made editable in Inicializar_Componentes.
            if (e.Column == objView.Columns["prod_loja_virtual_data_envio"])
            {
                DateTime? dataEnvio = null;
                // e.Value is turned to text and parsed back with the current culture, so a
                // DateTime value formats and parses under the same rules and comes back as the
                // same date.
                string valor = e.Value?.ToString();

                // An empty or unparsable cell leaves dataEnvio null, so clearing the date in the
                // grid sends null rather than keeping the old value.
                if (!string.IsNullOrWhiteSpace(valor) && DateTime.TryParse(valor, out var parsed))
                {
                    dataEnvio = parsed;
                }

                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The product is looked up by the "prod_bar__code" cell, not by "prod_pkey", and
                // only its Pkey is passed on; a null code cell throws here before anything is
                // sent.
                string produtoCodigo = objView.GetRowCellValue(e.RowHandle, objView.Columns["prod_bar__code"]).ToString();
                // The product is built with the current session and this connection.
                // Carregar_Por_Codigo fills it from Codigo, and the Pkey passed below comes from
                // that load.
                var produto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                produto.Codigo = produtoCodigo;
                produto.Carregar_Por_Codigo();
                Integracao_Woo_Product objIntegracao = new Integracao_Woo_Product();

                // Bypass do controle
                objIntegracao.Atualiza_Situacao(produto.Pkey, "", false, dataEnvio);

                objConexao.Fechar();
            }
        }
        #endregion

        #region Métodos Privados

        /// <summary>
        /// Public entry point to load or reload the screen. Each call runs the stored procedure
        /// chosen by checkEdit_Imgens again.
        /// </summary>
        public void Carregar()
        {
            // Grid options and layouts are set up only on the first load; later calls only reload
            // the data.
            if (myCarregado == false) Inicializar_Componentes();
            this.Atualizar_Grid();
            // The flag is set after the grid loads, so if the first load throws, the next call
            // runs the setup again.
            myCarregado = true;
        }

        /// <summary>
        /// Overload used by the filter bar refresh and after the attachments form closes with OK.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Marks the grid busy and fills it from the chosen stored procedure. It then refocuses the
        /// row with the given ID, if one is given, refreshes the ribbon and marks the grid idle.
        /// The connection opened here is closed once the data and focus are set.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // Puts the grid in a busy state; CALTARIX_Trabalho_Descansar at the end of the method
            // clears it.
            ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Sintetico);

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objStore;
            // The check box picks which stored procedure fills the grid: all products, or only
            // those with images in the repository.
            if (!checkEdit_Imgens.Checked)
                objStore = new CALTARIX.Stored_Procedure("sp_uscManutencao_Woo_Produtos_Todos_Atualizar_Grid");
            else
                objStore = new CALTARIX.Stored_Procedure("sp_uscManutencao_Woo_Produtos_Imagens_Atualizar_Grid");
            // Executes the procedure and fills objStore.Retorno_DataSet; only its first table is
            // shown.
            objConexao.Carregar_Stored_Procedure(objStore);
            gridControl_Sintetico.DataSource = objStore.Retorno_DataSet.Tables[0];

            #region Exibição do Item Selecionado (se fornecido)

            // After a reload, the row whose "ID" matches the given value (case-insensitive) is
            // focused; an empty value keeps the default focus.
            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Walks row handles from 0 to RowCount - 1 and stops at the first match, comparing
                // upper-cased text. For example, passing "ab12" focuses the first row whose ID
                // cell reads "AB12".
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        // Setting FocusedRowHandle raises FocusedRowChanged, which calls
                        // Gerenciar_Ribbon through the constructor's handler.
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }
            objConexao.Fechar();

            #endregion

            // The ribbon is refreshed after the data source changes because the selection is reset
            // by the reload.
            Gerenciar_Ribbon();

            ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Sintetico);
        }

        /// <summary>
        /// Altera a situação dos botões da ribbon gerenciados por esse formulário
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Before Criar_Ribbon has run, myRibbonControl is null and the lookups fail, so the
            // catch path is taken instead.
            try
            {
                // The three send buttons are enabled only while at least one row with a
                // "prod_pkey" key is selected.
                var item_Selecionados = gridView_Sintetico.CALTARIX_Pegar_Chaves("prod_pkey", false);

                // For example, three selected rows give a count of 3 and enable all three buttons;
                // clearing the selection gives 0 and disables them.
                ExtRibbonControl.CALTARIX_FindBarButtonItemByName(this.myRibbonControl, "barButtonItem_Envio_Produto").Enabled = item_Selecionados.Count > 0;
                ExtRibbonControl.CALTARIX_FindBarButtonItemByName(this.myRibbonControl, "barButtonItem_Envio_Preco").Enabled = item_Selecionados.Count > 0;
                ExtRibbonControl.CALTARIX_FindBarButtonItemByName(this.myRibbonControl, "barButtonItem_Envio_Estoque").Enabled = item_Selecionados.Count > 0;
            }
            catch
            {
                // With no ribbon there is nothing to change. Otherwise each send button that
                // exists is disabled, and a name that is not found is skipped.
                if (this.myRibbonControl == null) return;
                foreach (string sNome_Botao in new[] { "barButtonItem_Envio_Produto", "barButtonItem_Envio_Preco", "barButtonItem_Envio_Estoque" })
                {
                    var objBotao = ExtRibbonControl.CALTARIX_FindBarButtonItemByName(this.myRibbonControl, sNome_Botao);
                    if (objBotao != null) objBotao.Enabled = false;
                }
            }
        }

        #endregion

        #region Handlers da RibbonControl do Formulário

        /// <summary>
        /// Cria uma ribbon control para esse formulário na página informada
        /// </summary>
        /// <param name="objRibbonPage"></param>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            #region Pegar o RibbonControl
            // The ribbon is kept so Gerenciar_Ribbon can find the buttons by name; it must be set
            // before any event that calls Gerenciar_Ribbon reaches a ribbon lookup.
            this.myRibbonControl = objRibbonPage.Ribbon;
            #endregion

            #region Grupos
            //Grupo principal
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupo_Principal.Tag = "##"; //Para essa propriedade individualmente, de baixo pra cima (Filhos para Pai(s))
                                           //Grupo Fechar
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##"; //Para essa propriedade individualmente, de baixo pra cima (Filhos para Pai(s))
            #endregion

            #region Principal

            // The names given here ("barButtonItem_Envio_Produto" and the next two) are the ones
            // Gerenciar_Ribbon looks up, so they must stay in step.
            DevExpress.XtraBars.BarButtonItem objBotao_Envio_Produto = objGrupo_Principal.CALTARIX_Criar_Botao("Enviar Produto", "barButtonItem_Envio_Produto", Icones_16.Invoice_1, Icones_32.Invoice_1, null);
            // Each send button gets its own handler. All three ask for confirmation once and then
            // loop over the selected rows.
            objBotao_Envio_Produto.ItemClick += ObjBotao_Envio_Produto_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBotao_Envio_Preco = objGrupo_Principal.CALTARIX_Criar_Botao("Enviar Preço 2", "barButtonItem_Envio_Preco", Icones_16.Invoice_1, Icones_32.Invoice_1, null);
            objBotao_Envio_Preco.ItemClick += ObjBotao_Envio_Preco_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBotao_Envio_Estoque = objGrupo_Principal.CALTARIX_Criar_Botao("Enviar Estoque", "barButtonItem_Envio_Estoque", Icones_16.Invoice_1, Icones_32.Invoice_1, null);
            objBotao_Envio_Estoque.ItemClick += ObjBotao_Envio_Estoque_ItemClick;

            // The attachments button is not among the names Gerenciar_Ribbon toggles, so it stays
            // enabled whatever the selection; its handler works on the focused row.
            DevExpress.XtraBars.BarButtonItem objBotao_Anexos = objGrupo_Principal.CALTARIX_Criar_Botao_Anexos(null);
            objBotao_Anexos.ItemClick += ObjBotao_Anexos_ItemClick;

            #endregion

            #region Fechar
            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar();
            objBotao_Fechar.ItemClick += delegate (object e, DevExpress.XtraBars.ItemClickEventArgs s)
            {
                // Closes the form that holds this control. ParentForm is null when the control is
                // not placed on a form.
                this.ParentForm.Close();
            };
            #endregion
        }

        /// <summary>
        /// Sends the stock of each selected product after one confirmation, and reports errors item
        /// by item.
        /// </summary>
        private void ObjBotao_Envio_Estoque_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            #region Validações
            // A focused row is required even though the work is done over the selection; with no
            // focused row nothing happens and no question is asked.
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            // Any answer other than No goes on with the send.
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma o envio dos itens selecionados?") == DialogResult.No) return;
            #endregion

            // One integration object serves every row of this run.
            Integracao_Woo objIntegracao = new Integracao_Woo();

            // The selected rows, not the focused row, decide what is sent; the focused values read
            // below are overwritten inside the loop, but reading them still throws if the focused
            // cell is null.
            int[] selectedRows = this.gridView_Sintetico.GetSelectedRows();
            string sID_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("prod_pkey").ToString();
            string data_envio = gridView_Sintetico.GetFocusedRowCellValue("prod_loja_virtual_data_envio").ToString();

            // An empty selection sends nothing and shows no closing notice.
            if (selectedRows.Length > 0)
            {
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    // selectedRows holds row handles, so each value comes from a row the user
                    // checked, whatever row has focus.
                    sID_Selecionado = gridView_Sintetico.GetRowCellValue(selectedRows[i], "prod_pkey").ToString();
                    data_envio = gridView_Sintetico.GetRowCellValue(selectedRows[i], "prod_loja_virtual_data_envio").ToString();
                    try
                    {
                         // Stock is only sent for products that already have a send date; rows
                         // with an empty date are skipped silently, yet the final notice still
                         // says the products were sent.
                         if (data_envio.Trim() != String.Empty)
                            objIntegracao.Product_Update_Estoque(sID_Selecionado);
                    }
                    catch (Exception erro)
                    {
                        // Each row is wrapped on its own so one failing product does not stop the
                        // rest of the selection; errors are reported per item.
                        Erros.Processar_Erro(erro, erro.Message.ToString());
                    }
                }
                Mensagem.Exibir_Aviso("Produtos Enviados, verifique as observações de cada item.");
            }
        }

        /// <summary>
        /// Sends the price of each selected product. The flow matches the stock handler; only the
        /// integration call differs.
        /// </summary>
        private void ObjBotao_Envio_Preco_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            #region Validações
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma o envio dos itens selecionados?") == DialogResult.No) return;
            #endregion

            Integracao_Woo objIntegracao = new Integracao_Woo();

            int[] selectedRows = this.gridView_Sintetico.GetSelectedRows();
            string sID_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("prod_pkey").ToString();
            string data_envio = gridView_Sintetico.GetFocusedRowCellValue("prod_loja_virtual_data_envio").ToString();

            if (selectedRows.Length > 0)
            {
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    sID_Selecionado = gridView_Sintetico.GetRowCellValue(selectedRows[i], "prod_pkey").ToString();
                    data_envio = gridView_Sintetico.GetRowCellValue(selectedRows[i], "prod_loja_virtual_data_envio").ToString();
                    try
                    {
                        // Price is only sent for products that already have a send date; rows with
                        // an empty date are skipped silently, yet the final notice still says the
                        // products were sent.
                        if (data_envio.Trim() != String.Empty)
                            objIntegracao.Product_Update_Preco(sID_Selecionado);
                    }
                    catch (Exception erro)
                    {
                        // Each row is wrapped on its own so one failing product does not stop the
                        // rest of the selection; errors are reported per item.
                        Erros.Processar_Erro(erro, erro.Message.ToString());
                    }
                }
                Mensagem.Exibir_Aviso("Produtos Enviados, verifique as observações de cada item.");
            }
        }

        /// <summary>
        /// Opens the attachments form for the focused row only, whatever other rows are selected.
        /// </summary>
        private void ObjBotao_Anexos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            #region Validações
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            #endregion

            // Iniciar(true) and Descansar bracket only the form setup. The busy state is cleared
            // before ShowDialog, so it is not left on while the modal form is open.
            Util.Trabalho.Iniciar(true);
            string sID_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("prod_pkey").ToString();
            frmProduto_Woo_Anexos objForm = new frmProduto_Woo_Anexos();
            // The attachments form only receives the product key; the session is passed as null.
            objForm.Carregar(new clsProduto((clsSessao)null) { Pkey = sID_Selecionado });
            Util.Trabalho.Descansar();

            // The grid is reloaded only when the attachments form closes with OK, since the image
            // count may have changed.
            if (objForm.ShowDialog() == DialogResult.OK)
                Atualizar_Grid();
        }

        /// <summary>
        /// Sends each selected product as a whole, choosing add or update for each row from its
        /// send-date cell.
        /// </summary>
        private void ObjBotao_Envio_Produto_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            #region Validações
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma o envio dos itens selecionados?") == DialogResult.No) return;
            #endregion

            Integracao_Woo objIntegracao = new Integracao_Woo();

            int[] selectedRows = this.gridView_Sintetico.GetSelectedRows();
            string sID_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("prod_pkey").ToString();
            string data_envio = gridView_Sintetico.GetFocusedRowCellValue("prod_loja_virtual_data_envio").ToString();

            if (selectedRows.Length > 0)
            {
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    sID_Selecionado = gridView_Sintetico.GetRowCellValue(selectedRows[i], "prod_pkey").ToString();
                    data_envio = gridView_Sintetico.GetRowCellValue(selectedRows[i], "prod_loja_virtual_data_envio").ToString();
                    try
                    {
                        // An empty send date means the product is not in the shop yet, so it is
                        // added; any date means it is updated. A DBNull cell gives an empty string
                        // here, so it counts as not sent.
                        if (data_envio.Trim() == String.Empty)
                            objIntegracao.Product_Add(sID_Selecionado);
                        else
                            objIntegracao.Product_Update(sID_Selecionado);
                    }
                    catch (Exception erro)
                    {
                        // Each row is wrapped on its own so one failing product does not stop the
                        // rest of the selection; errors are reported per item.
                        Erros.Processar_Erro(erro, erro.Message.ToString());
                    }
                }
                Mensagem.Exibir_Aviso("Produtos Enviados, verifique as observações de cada item.");
            }
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            #region Validações

            #endregion

        }

        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            #region Validações
           
            #endregion

        }

        #endregion
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn11;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        /// <summary>
        /// Read only when Atualizar_Grid runs, so ticking it takes effect on the next refresh.
        /// </summary>
        private CheckEdit checkEdit_Imgens;

        /// <summary>
        /// Holds designer components and is disposed with the control in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base class release
        /// the control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the child controls. They are added grid first, options panel second
        /// and filter bar last, and WinForms docks in reverse order of the collection. So the
        /// filter bar takes the top 96 pixels and the options panel the next 36 at y = 96. The grid
        /// fills the rest from y = 132, which in the 488-pixel-high control leaves 488 - 132 = 356,
        /// the grid's designed height.
        /// </summary>
        private void InitializeComponent()
        {
            this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_Imgens = new DevExpress.XtraEditors.CheckEdit();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Imgens.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(810, 92);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(909, 96);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(810, 92);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(909, 96);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.checkEdit_Imgens);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 96);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // checkEdit_Imgens
            // 
            this.checkEdit_Imgens.Location = new System.Drawing.Point(16, 6);
            this.checkEdit_Imgens.Name = "checkEdit_Imgens";
            this.checkEdit_Imgens.Properties.Caption = "Exibir apenas produtos com imagens no repositório";
            this.checkEdit_Imgens.Size = new System.Drawing.Size(317, 20);
            this.checkEdit_Imgens.TabIndex = 35;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 132);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 356);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn6,
            this.gridColumn8,
            this.gridColumn7,
            this.gridColumn4,
            this.gridColumn10,
            this.gridColumn5,
            this.gridColumn9,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn11,
            this.gridColumn14,
            this.gridColumn15});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Produto";
            this.gridColumn1.FieldName = "prod_bar__code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "prod_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 20;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "UM";
            this.gridColumn3.FieldName = "prod_unit";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 60;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "Data Envio";
            this.gridColumn6.DisplayFormat.FormatString = "d";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn6.FieldName = "prod_loja_virtual_data_envio";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 100;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.Caption = "Qtd Imagens";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn8.FieldName = "Qtd_Imagem";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 7;
            this.gridColumn8.Width = 70;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "Disponivel";
            this.gridColumn7.FieldName = "Disponivel";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 8;
            this.gridColumn7.Width = 60;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.Caption = "Preço Venda 01";
            this.gridColumn4.FieldName = "prod_sell_price";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 12;
            this.gridColumn4.Width = 80;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn10.Caption = "Preço Venda 02";
            this.gridColumn10.FieldName = "prod_sell_pric2";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.FixedWidth = true;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 13;
            this.gridColumn10.Width = 80;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Familia";
            this.gridColumn5.FieldName = "fal3_desc";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 100;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Erro";
            this.gridColumn9.FieldName = "prod_loja_virtual_situacao";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 6;
            this.gridColumn9.Width = 100;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Altura";
            this.gridColumn12.FieldName = "prod_cubagem_altura";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.FixedWidth = true;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 9;
            this.gridColumn12.Width = 70;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Largura";
            this.gridColumn13.FieldName = "prod_cubagem_largura";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.FixedWidth = true;
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 10;
            this.gridColumn13.Width = 70;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Comprimento";
            this.gridColumn11.FieldName = "prod_cubagem_comprimento";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 11;
            this.gridColumn11.Width = 70;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "SKU (Codigo Resumido)";
            this.gridColumn14.FieldName = "prod_codigo_resumido";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.FixedWidth = true;
            this.gridColumn14.Width = 70;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Fantasia";
            this.gridColumn15.FieldName = "prod_alia";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.OptionsColumn.FixedWidth = true;
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 2;
            this.gridColumn15.Width = 200;
            // 
            // uscManutencao_Woo_Produto_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Woo_Produto_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Imgens.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
