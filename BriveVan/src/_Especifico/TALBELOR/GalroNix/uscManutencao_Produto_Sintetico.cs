/*
 * Lists products in a grid and sends them to an external system through the Integracao class.
 * Carregar runs the one-time setup on first use and then Atualizar_Grid, which picks one of two
 * stored procedures from the image checkbox, binds the first returned table and checks the ribbon
 * again. The host passes a ribbon page to Criar_Ribbon. Its buttons send the selected rows as
 * product, price or stock updates, or open details or attachments for the focused row. Editing the
 * send-date cell saves that date for the product at once through Integracao_Product. Grid focus,
 * selection and filter events keep the send buttons enabled only while keys are selected.
 */
using static CALTARIX.Winforms.Util;
using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static BriveVan.Util;
using Trabalho = BriveVan.Util.Trabalho;
using Mensagem = BriveVan.Util.Mensagem;

namespace BriveVan._Especifico.TALBELOR.GalroNix
{
    /// <summary>
    /// Hidden from the Visual Studio toolbox, so designers do not offer it for drag-and-drop onto
    /// other controls.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Produto_Sintetico : UserControl
    {
        /// <summary>
        /// Passed through Guid.Parse in Inicializar_Componentes, so it must stay a valid GUID; it
        /// differs from the order screen's key, so the two screens keep separate saved layouts.
        /// </summary>
        private const string myGrid_Layout_ID = "2CA62B22-0BAB-42DF-AAD4-5E0EBCFAFA19";
        /// <summary>
        /// Stays null until Criar_Ribbon runs; while it is null, Gerenciar_Ribbon's catch returns
        /// at once.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        /// <summary>
        /// No column is bound to prod_pkey, so the handlers read it by field name straight from the
        /// bound table.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        /// <summary>
        /// Atualizar_Grid reads this checkbox to choose between the two stored procedures that fill
        /// the grid.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_Imgens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        /// <summary>
        /// gridColumn14 (prod_codigo_resumido) gets no VisibleIndex, so it starts hidden and can be
        /// shown from the column chooser.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        /// <summary>
        /// Decides whether Carregar runs the one-time setup; it is set only after the first refresh
        /// completes.
        /// </summary>
        private bool myCarregado = false;
        /// <summary>
        /// InitializeComponent never assigns this, so Dispose only reaches base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public uscManutencao_Produto_Sintetico()
        {
            InitializeComponent();
            // The filter panel's refresh request reloads the data with no row to refocus.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { Atualizar_Grid(); };
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { Limpar_Filtros(); };
            // A double-click opens the details dialog for the focused row and passes null event
            // args, which that handler does not read.
            gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
            // Focus, selection and filter changes can each change the set of selected keys, so all
            // three run Gerenciar_Ribbon again.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
            // Edits are saved cell by cell through this handler; there is no separate save step.
            gridView_Sintetico.CellValueChanged += new CellValueChangedEventHandler(this.GridView_Sintetico_CellValueChanged);
        }

        private void Limpar_Filtros()
        {

        }
        /// <summary>
        /// Carregar calls this once per instance; the options control receives the view before its
        /// buttons, filter panel and layouts are set.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //Setar os parametros do control de opções do grid
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;

            //Definir quais botões que serão mostrados no control
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            // Colunas, Expandir, Exportar, Imprimir and Recolher are shown; Desmarcar, Editar,
            // Marcar and Processar are hidden.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            //Setar painel de filtro para personalizar nos parametros 
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(caltarixMenu_Navegacao_Filtro_Container_Principal);

            //Carregar os layouts do grid e escolher o ultimo utilizado pelo usuario!
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Logon.Usuario_Logado);

            //Definir os atributos do grid (visuais)
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos gvAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
            };
            // Makes the view read-only and turns on selection checkboxes, which is how users pick
            // the rows the send buttons loop over.
            gridView_Sintetico.CALTARIX_Ajustar_UI(gvAtributos);

            // Runs after the settings for the whole view, so the send date is the only field that
            // accepts input.
            gridView_Sintetico.CALTARIX_Definir_Campos_Editaveis(true, "prod_loja_virtual_data_envio");
            //Fazer o gerenciamento do ribbon conforme necessario
            Gerenciar_Ribbon();

            //Limpar os filtros do Grid
            Limpar_Filtros();
        }
        /// <summary>
        /// Saves one edited send date. It parses the cell text, loads the product by its bar code,
        /// then passes the product key and date to Integracao_Product.Atualiza_Situacao, using a
        /// connection opened for this edit alone.
        /// </summary>
        private void GridView_Sintetico_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Uses the view that raised the event, so the column lookups below are made on the
            // sender.
            GridView grid = sender as GridView;
            // Only edits to the send-date column are persisted here; the column is the one cell
            // made editable in Inicializar_Componentes, so other columns should not reach this
            // branch.
            if (e.Column == grid.Columns["prod_loja_virtual_data_envio"])
            {
                DateTime? dataEnvio = null;
                // The null-conditional read turns a null cell value into null text, which the
                // check below treats as blank.
                string valorTexto = e.Value?.ToString();

                // Blank text or text that does not parse as a date leaves dataEnvio null, so
                // clearing the cell or typing garbage is passed on as "no send date" rather than
                // rejected.
                if (!string.IsNullOrWhiteSpace(valorTexto) && DateTime.TryParse(valorTexto, out DateTime dt))
                {
                    dataEnvio = dt; 
                }
                // A new connection for each edit, built from the logged-in session's connection
                // string and given to clsProduto.
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);


                // The product is located by the value in prod_bar__code, not by prod_pkey; the
                // loaded Pkey is what gets passed on. A row with a null code throws here, before
                // the connection is closed.
                string codigo = (grid.GetRowCellValue(e.RowHandle, grid.Columns["prod_bar__code"])).ToString();
                // The product is tied to the current session and to the connection above;
                // Carregar_Por_Codigo fills it from Codigo, which yields the Pkey used next.
                BriveVan.Objetos.clsProduto prod = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                prod.Codigo = codigo;
                prod.Carregar_Por_Codigo();
                Integracao_Product integracao = new Integracao_Product();
                // The send date is the only value that varies per edit; the empty text and false
                // are passed unchanged on every call.
                integracao.Atualiza_Situacao(prod.Pkey, "", false, dataEnvio);

                // The connection is only closed when every step above succeeds; an exception
                // earlier leaves it open.
                objConexao.Fechar();
            }
        }

        #region Carregar
        public void Carregar()
        {
            // Inicializar_Componentes wires the options control and loads saved layouts, so it
            // must run once only; later calls just reload the data.
            if (!myCarregado) Inicializar_Componentes();
            // Refreshes on every call, including the first one, which comes after setup has wired
            // the options control.
            Atualizar_Grid();
            // Set after the first load so that a failure during initialization makes the next
            // Carregar try the full setup again.
            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // An empty ID means no row is refocused after the reload.
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Reloads the grid from a stored procedure and can refocus a row by ID, with the whole
        /// reload inside one busy-state bracket.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // Puts the grid control in its busy state; CALTARIX_Trabalho_Descansar at the end of
            // the method puts it back to rest.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            // Used only for the stored procedure; it is closed after the grid is bound and the row
            // is refocused.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure sp;

            // The checkbox picks which stored procedure fills the grid; it is read only when the
            // grid is refreshed, so toggling it has no effect until the next refresh.
            if(checkEdit_Imgens.Checked == false)
            {
                sp = new CALTARIX.Stored_Procedure("sp_uscManutencao_Produtos_Todos_Atualizar_Grid");
            }
            else
            {
                sp = new CALTARIX.Stored_Procedure("sp_uscManutencao_Produtos_Imagens_Atualizar_Grid");
            }
            // After this call, sp.Retorno_DataSet holds the result that is bound below.
            objConexao.Carregar_Stored_Procedure(sp);

            // Only the first table of the returned data set is shown; the columns are bound by
            // field name, so the procedures must return matching column names.
            gridControl_Sintetico.DataSource = sp.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Walks visible rows in display order and stops at the first match; comparison is
                // case-insensitive, e.g. "ab12" matches "AB12". The result set must contain an ID
                // column or this throws.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        // Setting FocusedRowHandle raises FocusedRowChanged, and the constructor
                        // wired that event to Gerenciar_Ribbon, so the ribbon is checked here as
                        // well.
                        gridView_Sintetico.FocusedRowHandle = i; 
                        break;
                    }
                }
            }

            // Closed before the ribbon update, which reads only the grid.
            objConexao.Fechar();

            // Runs after the data source changes so the send buttons reflect whether any key is
            // now present.
            Gerenciar_Ribbon();

            gridControl_Sintetico.CALTARIX_Trabalho_Descansar();

        }

        /// <summary>
        /// Turns the three send buttons on from the prod_pkey keys of the selected rows: 0 keys
        /// turns all three off, while 1 or 12 keys turns all three on. The try never touches
        /// Detalhes or Anexos.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                // Any failure here, such as the ribbon not yet created or a button not found,
                // falls into the catch, which disables a different set of buttons than the try
                // enables.
                List<string> lsKeys = gridView_Sintetico.CALTARIX_Pegar_Chaves("prod_pkey", false);

                ((BarButtonItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Envio_Produto", false)).Enabled = lsKeys.Count > 0;
                ((BarButtonItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Envio_Preco", false)).Enabled = lsKeys.Count > 0;
                ((BarButtonItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Envio_Estoque", false)).Enabled = lsKeys.Count > 0;
            }
            catch
            {
                // Lookups here use "as" with null checks, so a button name missing from the page
                // is skipped instead of throwing.
                if (myRibbonControl == null) return;
                BarButtonItem objBotao = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false) as BarButtonItem;
                if (objBotao != null) objBotao.Enabled = false;
                objBotao = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Qualquer", false) as BarButtonItem;
                if (objBotao != null) objBotao.Enabled = false;
            }
        }
        #endregion

        #region Outros

        /// <summary>
        /// Keeps the page's ribbon and builds two groups: Principal, with Detalhes, the three send
        /// buttons and Anexos, and Fechar, with the close button. The send buttons' names must
        /// match the names Gerenciar_Ribbon searches for.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Salvar a referência do objeto para poder outras ações futuras
            myRibbonControl = objRibbonPage.Ribbon;

            // Criar grupo
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGroup = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            // The groups are tagged with the same marker, which shared ribbon code may rely on.
            objGroup.Tag = "##";

            // Adicionar botão Detalhes (nativo)
            BarButtonItem objBotaoDetalhes = objGroup.CALTARIX_Criar_Botao_Detalhes((object)null, true, false);
            // Ribbon clicks and grid double-clicks share this handler.
            objBotaoDetalhes.ItemClick += ObjBotao_Detalhes_ItemClick;


            // The second argument is the lookup name; Gerenciar_Ribbon turns this button and the
            // next two on or off by those names.
            BarButtonItem objBotaoEnvioProduto = objGroup.CALTARIX_Criar_Botao("Enviar Produto", "barButtonItem_Envio_Produto", CALTARIX.Resources.Icones_16.Invoice_1, CALTARIX.Resources.Icones_32.Invoice_1, (object)null, true, false);
            objBotaoEnvioProduto.ItemClick += ObjBotao_Envio_Produto_ItemClick;

            BarButtonItem objBotaoEnvioPreco = objGroup.CALTARIX_Criar_Botao("Enviar Preço 2", "barButtonItem_Envio_Preco", CALTARIX.Resources.Icones_16.Invoice_1, CALTARIX.Resources.Icones_32.Invoice_1, (object)null, true, false);
            objBotaoEnvioPreco.ItemClick += ObjBotao_Envio_Preco_ItemClick;

            BarButtonItem objBotaoEnvioEstoque = objGroup.CALTARIX_Criar_Botao("Enviar Estoque", "barButtonItem_Envio_Estoque", CALTARIX.Resources.Icones_16.Invoice_1, CALTARIX.Resources.Icones_32.Invoice_1, (object)null, true, false);
            objBotaoEnvioEstoque.ItemClick += ObjBotao_Envio_Estoque_ItemClick;

            // Gerenciar_Ribbon never disables Anexos; its handler checks the focused row itself.
            BarButtonItem objBotaoAnexo = objGroup.CALTARIX_Criar_Botao_Anexos((object)null, true, false);
            objBotaoAnexo.ItemClick += ObjBotao_Anexos_ItemClick;


            // Built with Funcoes_RibbonControl.Criar_Grupo directly, not with the extension used
            // for Principal.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGroupFechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGroupFechar.Tag = "##";

            BarButtonItem objBotaoFechar = objGroupFechar.CALTARIX_Criar_Botao_Fechar((object)null, true, false);
            // Closes the hosting form, so this control must sit on a form when the button is used.
            objBotaoFechar.ItemClick += (e, s) => { ParentForm.Close(); };
        }
        /// <summary>
        /// Sends stock for each selected row that already has a send date, then shows one summary
        /// message; rows without a date are skipped without notice.
        /// </summary>
        private void ObjBotao_Envio_Estoque_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Needs a focused data row even though the loop below works on the selected rows;
            // group rows have negative handles and are rejected.
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            // Answering No stops before any product is touched.
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma o envio dos itens selecionados?") == DialogResult.No) return;


            // One integration instance serves every row in the batch.
            Integracao objIntegracao = new Integracao();

            // Handles of all selected rows; the focused row does not have to be one of them.
            int[] selectedRowHandles = gridView_Sintetico.GetSelectedRows();
            // These focused-row values are overwritten inside the loop before use; they only fail
            // early if the focused row has null cells.
            String ID = gridView_Sintetico.GetFocusedRowCellValue("prod_pkey").ToString();
            String data = gridView_Sintetico.GetFocusedRowCellValue("prod_loja_virtual_data_envio").ToString();

            if (selectedRowHandles != null && selectedRowHandles.Length > 0)
            {
                // Itera sobre as linhas selecionadas e executa a ação
                for (int i = 0; i < selectedRowHandles.Length; i++)
                {
                    ID = gridView_Sintetico.GetRowCellValue(selectedRowHandles[i], "prod_pkey").ToString();
                    // Because of the Trim, a date cell holding only spaces counts as never sent;
                    // for example, "  " skips the row.
                    data = gridView_Sintetico.GetRowCellValue(selectedRowHandles[i], "prod_loja_virtual_data_envio").ToString();
                    try
                    {
                        //Só envia se já tiver sido enviado ao woo
                        if (data.Trim() != string.Empty) objIntegracao.Product_Update_Estoque(ID);
                    }
                    catch (Exception ex)
                    {
                        // A failure on one product is reported and the loop moves on, so one bad
                        // row does not stop the rest of the batch.
                        Erros.Processar_Erro(ex, ex.Message.ToString());
                    }
                }
                // Shown once the loop finishes, even if every item failed or was skipped.
                Mensagem.Exibir_Aviso("Produtos Enviados, verifique as observações de cada item.");
            }
        }

        /// <summary>
        /// Same flow as the stock handler, but each row that was already sent gets
        /// Product_Update_Preco.
        /// </summary>
        private void ObjBotao_Envio_Preco_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma o envio dos itens selecionados?") == DialogResult.No) return;


            Integracao objIntegracao = new Integracao();

            int[] selectedRowHandles = gridView_Sintetico.GetSelectedRows();
            String ID = gridView_Sintetico.GetFocusedRowCellValue("prod_pkey").ToString();
            String data = gridView_Sintetico.GetFocusedRowCellValue("prod_loja_virtual_data_envio").ToString();

            if (selectedRowHandles != null && selectedRowHandles.Length > 0)
            {
                // Itera sobre as linhas selecionadas e executa a ação
                for (int i = 0; i < selectedRowHandles.Length; i++)
                {
                    ID = gridView_Sintetico.GetRowCellValue(selectedRowHandles[i], "prod_pkey").ToString();
                    data = gridView_Sintetico.GetRowCellValue(selectedRowHandles[i], "prod_loja_virtual_data_envio").ToString();
                    try
                    {
                        //Só envia se já tiver sido enviado ao woo
                        if (data.Trim() != string.Empty) objIntegracao.Product_Update_Preco(ID);
                    }
                    catch (Exception ex)
                    {
                        // Each failure goes to Erros.Processar_Erro with its message, and the loop
                        // continues with the next row.
                        Erros.Processar_Erro(ex, ex.Message.ToString());
                    }
                }
                Mensagem.Exibir_Aviso("Produtos Enviados, verifique as observações de cada item.");
            }
        }

        /// <summary>
        /// Opens the attachments dialog for the focused row only, however many rows are selected.
        /// </summary>
        private void ObjBotao_Anexos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            // The busy indicator covers creating and loading the form, and it ends before
            // ShowDialog so it does not stay on during the modal dialog.
            Trabalho.Iniciar(true);
            String sPkey = gridView_Sintetico.GetFocusedRowCellValue("prod_pkey").ToString();

            BriveVan.Cadastros.Produto.frmCad_Produto_Anexos item = new BriveVan.Cadastros.Produto.frmCad_Produto_Anexos();

            // The attachments form receives a product carrying only its key, not a fully loaded
            // record.
            item.Carregar(new clsProduto() { Pkey = sPkey });
            Trabalho.Descansar();

            // The grid is not reloaded after this dialog closes, whatever its result.
            item.ShowDialog();
        }

        /// <summary>
        /// Sends every selected row, adding products that have no send date and updating those that
        /// have one, and reports once at the end.
        /// </summary>
        private void ObjBotao_Envio_Produto_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma o envio dos itens selecionados?") == DialogResult.No) return;


            Integracao objIntegracao = new Integracao();

            int[] selectedRowHandles = gridView_Sintetico.GetSelectedRows();
            String ID = gridView_Sintetico.GetFocusedRowCellValue("prod_pkey").ToString();
            String data = gridView_Sintetico.GetFocusedRowCellValue("prod_loja_virtual_data_envio").ToString();

            if (selectedRowHandles != null && selectedRowHandles.Length > 0)
            {
                // Itera sobre as linhas selecionadas e executa a ação
                for (int i = 0; i < selectedRowHandles.Length; i++)
                {
                    ID = gridView_Sintetico.GetRowCellValue(selectedRowHandles[i], "prod_pkey").ToString();
                    data = gridView_Sintetico.GetRowCellValue(selectedRowHandles[i], "prod_loja_virtual_data_envio").ToString();
                    try
                    {
                        // An empty send date means the product has never been sent, so it is
                        // added; otherwise the existing one is updated. The date in the grid is
                        // not refreshed after sending.
                        if (data.Trim() == string.Empty) objIntegracao.Product_Add(ID); else objIntegracao.Product_Update(ID);
                    }
                    catch (Exception ex)
                    {
                        // A failed add or update is reported for that row only.
                        Erros.Processar_Erro(ex, ex.Message.ToString());
                    }
                }
                Mensagem.Exibir_Aviso("Produtos Enviados, verifique as observações de cada item.");
            }
        }

        /// <summary>
        /// Opens the product form for the focused row; a negative handle, as with a group row or an
        /// empty grid, returns at once.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            Trabalho.Iniciar(true);

            frmProduto item = new frmProduto();
            // The details form is opened by primary key; the grid is reloaded only when it returns
            // OK, so cancelling keeps the current rows and focus.
            item.ID = gridView_Sintetico.GetFocusedRowCellValue("prod_pkey").ToString();
            // The form loads its data before the busy indicator ends, so it is already filled when
            // it appears.
            item.Carregar_Tela();

            Trabalho.Descansar();

            // OK reloads with no ID, so focus does not return to this product after the reload.
            if (item.ShowDialog() == DialogResult.OK) Atualizar_Grid();
        }

        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.panelControl_Fundo
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(909, 96);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.xtraScrollableControl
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

        #endregion
    }
}
