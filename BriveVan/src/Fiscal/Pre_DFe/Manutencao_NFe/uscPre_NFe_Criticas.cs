/*
 * Displays a document validator's findings in a DevExpress grid and acts on them from the ribbon.
 * Carregar stores the validator and binds the grid to its Criticas list, so re-running Validar
 * updates what the grid shows. The release handler re-validates, scans severities and, when
 * nothing is critical, releases the document over one connection and then raises
 * CALTARIX_Liberacao_Fiscal. The e-mail handler reads the invoice header, the selected findings
 * and every item from the same validator into an HTML body and opens an Outlook draft.
 * Inicializar_Componentes defines the severity values 0 to 2 that the release check depends on.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using BriveVan.Global;
using BriveVan.Negocios.DFe.Pre_DFe;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Drawing;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Fiscal.Pre_DFe.Manutencao_NFe
{
    /// <summary>
    /// Screen that lists the findings of a Pre_DFe_NFe_Validador in a grid. From the ribbon the
    /// user can re-run the check, release the document, or open an Outlook draft about the selected
    /// findings. Carregar must be called before any ribbon button is used, since every handler
    /// reads myPre_DFe_NFe_Validador.
    /// </summary>
    public class uscPre_NFe_Criticas : XtraUserControl
    {
        /// <summary>
        /// Null until Carregar is called. Every ribbon handler and Atualizar_Grid_Itens dereference
        /// it without a null check.
        /// </summary>
        private Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador myPre_DFe_NFe_Validador;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Produto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        /// <summary>
        /// Grid whose data source is the validator's Criticas list; set in Carregar and again in
        /// Atualizar_Grid_Itens.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Criticas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Criticas;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        /// <summary>
        /// Editor for the Severidade column; Inicializar_Componentes fills its items and icons.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_Severidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Validar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Enviar_Email;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;

        /// <summary>
        /// Raised after the document has been released, from the release handler.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Liberacao_Fiscal;

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null unless set elsewhere,
        /// and Dispose only disposes it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public uscPre_NFe_Criticas()
        {
            // Must run first, because Inicializar_Componentes and the handler wiring below use the
            // controls it creates.
            InitializeComponent();

            this.Inicializar_Componentes();

            // Re-runs the validation without releasing anything. The grid shows the result through
            // the Criticas list it is bound to.
            barButtonItem_Atualizar.ItemClick += (s, e) =>
            {
                // Starts the grid's busy indicator; the call after Validar stops it again.
                gridControl_Criticas.CALTARIX_Trabalho_Iniciar();
                this.myPre_DFe_NFe_Validador.Validar();
                gridControl_Criticas.CALTARIX_Trabalho_Descansar();
            };

            // The release logic is a named method because it has several exit paths that each stop
            // the busy indicator.
            barButtonItem_Validar.ItemClick += BarButtonItem_Validar_ItemClick;

            barButtonItem_Enviar_Email.ItemClick += BarButtonItem_Enviar_Email_ItemClick;
        }

        private void BarButtonItem_Enviar_Email_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A focused row is required. With an empty grid the handle is negative and no draft is
            // created.
            if (gridView_Criticas.FocusedRowHandle < 0) return;

            _Especifico.PrisaVel.Integracao_Woo cls_Integracao_Woo = new _Especifico.PrisaVel.Integracao_Woo();

            // Handles of every row the user selected. They are grid row handles, not list indexes,
            // and are mapped back through GetDataSourceRowIndex further down.
            int[] selRow = gridView_Criticas.GetSelectedRows();

            // Reads the focused row's nItem before the try block, so an exception here is not
            // passed to Processar_Erro.
            string nItem = gridView_Criticas.GetFocusedRowCellValue("GridCol_nItem").ToString();

            try
            {
                string myCorpoMsg = string.Empty;

                // This connection is used only for the buyer lookups in the items table.
                ConexaoSqlClient myConn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Creating the Outlook application object through COM interop needs Outlook on the
                // machine; if that fails, the exception goes to the catch below.
                Microsoft.Office.Interop.Outlook.Application myApplication = new Microsoft.Office.Interop.Outlook.ApplicationClass();

                // CreateItem returns a general object, so it is cast to a mail item before the
                // subject and HTML body are set.
                Microsoft.Office.Interop.Outlook._MailItem oMailItem = (Microsoft.Office.Interop.Outlook._MailItem)myApplication.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);

                // Reading the inspector before anything is written to the body makes Outlook fill
                // in its default body, such as the signature. The body built here is then placed
                // in front of that content.
                Microsoft.Office.Interop.Outlook.Inspector oInspector = oMailItem.GetInspector;

                // The subject carries the document number so replies can be matched to the
                // invoice.
                oMailItem.Subject = "[CALTARIX Pré DF-e Nº: " + myPre_DFe_NFe_Validador.Pre_DFe_NFe_IDE.nNf + "]  Alerta de Críticas ";

                // One style block at the top of the body gives every table below collapsed
                // borders, an orange 1px border and 10px padding.
                myCorpoMsg = "<style>table{border-collapse:collapse;}th,td {border:1px solid orange;padding:10px;text-align:left;}</style>";

                myCorpoMsg = myCorpoMsg + "<h3>Cabeçalho da Nota</h3>";

                myCorpoMsg = myCorpoMsg + "<table>";

                myCorpoMsg = myCorpoMsg + "<tr>";
                myCorpoMsg = myCorpoMsg + "<th> Fornecedor</th>";
                myCorpoMsg = myCorpoMsg + "<th> CNPJ</th>";
                myCorpoMsg = myCorpoMsg + "<th> Nota</th>";
                myCorpoMsg = myCorpoMsg + "<th> Chave de Acesso</th>";
                myCorpoMsg = myCorpoMsg + "<th> Data Emissão</th>";
                myCorpoMsg = myCorpoMsg + "</tr>";

                myCorpoMsg = myCorpoMsg + "<tr>";
                // With the null-conditional chain a missing supplier or company name becomes null,
                // which string concatenation turns into an empty cell instead of an exception.
                myCorpoMsg = myCorpoMsg + "<th> " + myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.Fornecedor?.Razao_Social?.ToString() + " </th>";
                myCorpoMsg = myCorpoMsg + "<th> " + myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.CNPJ + " </th>";
                myCorpoMsg = myCorpoMsg + "<th> " + myPre_DFe_NFe_Validador.Pre_DFe_NFe_IDE.nNf + " </th>";
                myCorpoMsg = myCorpoMsg + "<th> " + myPre_DFe_NFe_Validador.Pre_DFe_NFe.chNFe + " </th>";
                myCorpoMsg = myCorpoMsg + "<th> " + myPre_DFe_NFe_Validador.Pre_DFe_NFe_IDE.dhEmi.ToString() + " </th>";
                myCorpoMsg = myCorpoMsg + "</tr>";

                myCorpoMsg = myCorpoMsg + "</table>";

                myCorpoMsg = myCorpoMsg + "<br>";
                myCorpoMsg = myCorpoMsg + "<br>";
                myCorpoMsg = myCorpoMsg + "<br>";

                // The findings table and the items table are both built only inside this block, so
                // with an empty Criticas list neither appears in the draft.
                if (myPre_DFe_NFe_Validador.Criticas.Count > 0)
                {
                    myCorpoMsg = myCorpoMsg + "<h3>Críticas</h3>";

                    myCorpoMsg = myCorpoMsg + "<table>";
                    myCorpoMsg = myCorpoMsg + "<tr>";
                    myCorpoMsg = myCorpoMsg + "<th> Severidade </th>";
                    myCorpoMsg = myCorpoMsg + "<th> nitem </th>";
                    myCorpoMsg = myCorpoMsg + "<th> Código(Local) </th>";
                    myCorpoMsg = myCorpoMsg + "<th> Descrição(Local) </th>";
                    myCorpoMsg = myCorpoMsg + "<th> Msg(id) </th>";
                    myCorpoMsg = myCorpoMsg + "<th> Críticas </th>";
                    myCorpoMsg = myCorpoMsg + "</tr>";

                    // Despite its name, this counts positions in Criticas, starting at 0. It is
                    // compared with data source indexes, not grid row handles.
                    int rowHandle = 0;

                    // For example, with three findings and selected rows whose data source indexes
                    // are 0 and 2, the rows for findings 0 and 2 are written and finding 1 is
                    // skipped.
                    foreach (Pre_DFe_NFe_Validador_Criticas x in myPre_DFe_NFe_Validador.Criticas)
                    {
                        // With nothing selected, no finding rows are written and the findings
                        // table keeps only its header row.
                        if (selRow.Length > 0)
                        {
                            for (int i = 0; i < selRow.Length; i++)
                            {
                                // A finding is included only when its list index equals the data
                                // source index of one of the selected row handles, so filtering
                                // and grouping in the grid do not change which findings are
                                // written.
                                if (gridView_Criticas.GetDataSourceRowIndex(selRow[i]) == rowHandle)
                                {
                                    // This value is overwritten for each match and is not used in
                                    // the HTML that follows.
                                    nItem = gridView_Criticas.GetRowCellValue(selRow[i], gridView_Criticas.Columns["GridCol_nItem"]).ToString();

                                    myCorpoMsg = myCorpoMsg + "<tr>";
                                    // The severity is written as its raw number (0, 1 or 2), not
                                    // as the caption shown in the grid.
                                    myCorpoMsg = myCorpoMsg + "<th> " + x.GridCol_Severidade.ToString() + " </th>";
                                    myCorpoMsg = myCorpoMsg + "<th> " + x.GridCol_nItem.ToString() + " </th>";
                                    myCorpoMsg = myCorpoMsg + "<th> " + x.GridCol_Nosso_Codigo.ToString() + " </th>";
                                    myCorpoMsg = myCorpoMsg + "<th> " + x.GridCol_Nossa_Descricao.ToString() + " </th>";
                                    myCorpoMsg = myCorpoMsg + "<th> " + x.GridCol_MsgID.ToString() + " </th>";
                                    myCorpoMsg = myCorpoMsg + "<th> " + x.GridCol_Critica.ToString() + " </th>";
                                    myCorpoMsg = myCorpoMsg + "</tr>";
                                }
                            }
                        }
                        // Incremented for every finding, selected or not, so it keeps matching the
                        // list index of the next finding.
                        rowHandle++;
                    }
                    myCorpoMsg = myCorpoMsg + "</table>";

                    myCorpoMsg = myCorpoMsg + "<br>";
                    myCorpoMsg = myCorpoMsg + "<br>";
                    myCorpoMsg = myCorpoMsg + "<br>";

                    myCorpoMsg = myCorpoMsg + "<h3>Itens da nota</h3>";

                    myCorpoMsg = myCorpoMsg + "<table>";
                    myCorpoMsg = myCorpoMsg + "<tr>";
                    myCorpoMsg = myCorpoMsg + "<th> Nosso Código</th>";
                    myCorpoMsg = myCorpoMsg + "<th> Nosso Item</th>";
                    myCorpoMsg = myCorpoMsg + "<th> Nosso Pedido</th>";
                    myCorpoMsg = myCorpoMsg + "<th> Nosso Responsável</th>";
                    myCorpoMsg = myCorpoMsg + "<th> Forn. Item</th>";
                    myCorpoMsg = myCorpoMsg + "<th> Forn. Pedido</th>";
                    myCorpoMsg = myCorpoMsg + "</tr>";

                    // Unlike the findings table, this table lists every item of the validator,
                    // whether or not any finding refers to it.
                    foreach (Pre_DFe_NFe_Validador_Itens z in myPre_DFe_NFe_Validador.Itens)
                    {
                        myCorpoMsg = myCorpoMsg + "<tr>";
                        myCorpoMsg = myCorpoMsg + "<th> " + z.GridCol_Nosso_Codigo.ToString() + " </th>";
                        myCorpoMsg = myCorpoMsg + "<th> " + z.GridCol_nItem.ToString() + " </th>";
                        myCorpoMsg = myCorpoMsg + "<th> " + z.GridCol_Nosso_Pedido.ToString() + " </th>";

                        // Only the digits of the supplier's order item number are kept. An empty
                        // result skips the lookup below.
                        string myNum_Item = z.Pre_DFe_NFe_Det_Prod.nItemPed.CALTARIX_Pegar_Numeros();
                        string myResponsavel = string.Empty;

                        // The buyer is taken from the linked purchase-order item when one is
                        // attached. Otherwise the code looks the item up by the supplier's order
                        // number and item number.
                        if (z.Pre_DFe_NFe_Det.Pedido_Compra_Item != null)
                        {
                            // Only the first access is null-conditional; the order, buyer,
                            // employee and name are expected to be present once the order item is
                            // attached.
                            myResponsavel = z.Pre_DFe_NFe_Det.Pedido_Compra_Item?.Pedido_Compra.Comprador.Funcionario.Nome.ToString();
                            myCorpoMsg = myCorpoMsg + "<th> " + myResponsavel + " </th>";
                        }
                        else
                        {
                            // The lookup needs both an order number and a numeric item. If either
                            // is blank, an empty cell keeps the column count equal to the header
                            // row.
                            if (!z.Pre_DFe_NFe_Det_Prod.xPed.IsNullOrWhiteSpace() && !myNum_Item.IsNullOrWhiteSpace())
                            {
                                // A new loader is created for each item that needs the lookup, and
                                // it uses the current session and the connection opened above.
                                clsPedido_Compra_Item cls_Pedido_Compra_Item = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, myConn);

                                // Convert.ToInt32 throws if the digit string is larger than an int
                                // can hold.
                                if (cls_Pedido_Compra_Item.Carregar_Por_xPed_nItemPed(z.Pre_DFe_NFe_Det_Prod.xPed, Convert.ToInt32(myNum_Item), null))
                                {
                                    // When the load succeeds, the buyer's name comes from the
                                    // order item the loader has filled.
                                    myCorpoMsg = myCorpoMsg + "<th> " + cls_Pedido_Compra_Item.Pedido_Compra.Comprador.Funcionario.Nome.ToString() + " </th>";

                                }
                                else
                                {
                                    // An empty cell stands in when no matching order item is
                                    // found, so every row still has six cells.
                                    myCorpoMsg = myCorpoMsg + "<th></th>";
                                }
                            }
                            else
                            {
                                // Reached when the order number or the item digits are blank, so
                                // the lookup is skipped.
                                myCorpoMsg = myCorpoMsg + "<th></th>";
                            }
                        }

                        // This cell and the next one make up the last two columns of the
                        // six-column header: supplier item and supplier order.
                        myCorpoMsg = myCorpoMsg + "<th> " + z.GridCol_nItem.ToString() + " </th>";
                        myCorpoMsg = myCorpoMsg + "<th> " + z.GridCol_xPed.ToString() + " </th>";

                        myCorpoMsg = myCorpoMsg + "</tr>";
                    }
                    myCorpoMsg = myCorpoMsg + "</table>";

                    // The generated HTML goes before the existing body, so any content Outlook
                    // already added stays below it. This assignment happens only when at least one
                    // finding exists. With no findings, the draft opens with the subject and
                    // Outlook's own body only, and has no header table.
                    oMailItem.HTMLBody = myCorpoMsg + oMailItem.HTMLBody;
                }

                // Only shows the draft. The code never sends it, so the user can edit, address and
                // send the message in Outlook.
                oMailItem.Display(oMailItem);
            }
            catch (System.Exception ex)
            {
                // Any failure while the draft is being built, including the Outlook COM calls and
                // the buyer lookups, is handled here and no draft is shown.
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// Re-runs the validation and releases the document only when no finding has severity 2.
        /// The busy indicator is stopped on every path, including the exception path, before any
        /// message or event.
        /// </summary>
        private void BarButtonItem_Validar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Started before the try so that each path below, including the catch, can stop it.
            gridControl_Criticas.CALTARIX_Trabalho_Iniciar();

            try
            {
                // The findings are rebuilt first, so the severity check below sees current results
                // rather than whatever the grid showed before.
                this.myPre_DFe_NFe_Validador.Validar();
                // Starts as true, so an empty Criticas list allows the release.
                bool myLibera = true;

                foreach (Pre_DFe_NFe_Validador_Criticas x in this.myPre_DFe_NFe_Validador.Criticas)
                {
                    // Severity 2 is the value shown as "Crítica" in the severity editor. Levels 0
                    // and 1 do not block the release.
                    if (x.GridCol_Severidade == 2)
                    {
                        myLibera = false;
                        // A single critical finding is enough to block the release, so scanning
                        // stops at the first one.
                        break;
                    }
                }

                // The release and the customization step below share one connection, which is
                // closed only after both have run.
                if (myLibera)
                {
                    ConexaoSqlClient myConn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    // Assigned before Liberar_Documento_Fiscal so that the release runs on this
                    // connection.
                    this.myPre_DFe_NFe_Validador.Pre_DFe_NFe.Conexao = myConn;
                    this.myPre_DFe_NFe_Validador.Pre_DFe_NFe.Liberar_Documento_Fiscal();

                    // This extra adjustment runs only for the single customization ID compared
                    // here, and only after the document has been released.
                    if (GlobalUtil.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
                    {
                        // Receives the same connection and the same document object that was just
                        // released.
                        _Especifico.FENVETOR.UtilFenvetor.Aplicar_Ajustes_na_Validacao_Fiscal(myConn, this.myPre_DFe_NFe_Validador.Pre_DFe_NFe);
                    }

                    // Reached only when the release and the optional adjustment both return
                    // normally; an exception goes straight to the catch.
                    myConn.Fechar();

                    // The busy indicator is stopped before the event is raised, so subscribers see
                    // the grid in its normal state.
                    gridControl_Criticas.CALTARIX_Trabalho_Descansar();

                    // Raised only after a successful release, so subscribers can treat it as a
                    // signal that the document was released.
                    CALTARIX_Liberacao_Fiscal?.Invoke(this, new EventArgs());
                }
                else
                {
                    gridControl_Criticas.CALTARIX_Trabalho_Descansar();

                    // Nothing is released when at least one finding is critical. The user only
                    // sees this warning.
                    Util.Mensagem.Exibir_Aviso("Existem uma ou mais críticas com nível de severidade crítica, o que impede a liberação do documento.", this);
                }
            }
            catch (Exception ex)
            {
                // Stops the indicator before the error is handled, so the grid does not stay busy
                // after a failure.
                gridControl_Criticas.CALTARIX_Trabalho_Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        private void Inicializar_Componentes()
        {
            // Fills the parent container, so the control takes whatever area its host gives it.
            this.Dock = DockStyle.Fill;

            // Editing, the auto filter row, search panel, group panel and checkbox selection are
            // switched on here; the checkboxes are how the user picks which findings go into the
            // e-mail.
            GridView_Atributos myGridView_Atributos = new GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
            };

            // Applies the attributes above to the view. It runs before the options set below, so
            // those lines take effect after whatever this call sets.
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Criticas, myGridView_Atributos);

            // Sorting is turned off so that each grid row handle stays equal to that finding's
            // index in Criticas. The e-mail handler maps selected row handles back to list indexes
            // through the grid before matching them against a counter that walks the list in order.
            this.gridView_Criticas.OptionsCustomization.AllowSort = false;
            // Together with the memo editor on the Críticas column, this lets rows grow so that
            // long finding texts are shown in full.
            this.gridView_Criticas.OptionsView.RowAutoHeight = true;

            // The images are added in the same order as the severity values, so value 0, 1 and 2
            // use image index 0, 1 and 2 (green, yellow, red). Adding, removing or reordering
            // images shifts which icon each level shows.
            ImageList myImageList_Status = new ImageList();
            myImageList_Status.Images.Add(Icones_16.Sinal_Verde_1);
            myImageList_Status.Images.Add(Icones_16.Sinal_Amarelo_1);
            myImageList_Status.Images.Add(Icones_16.Sinal_Vermelho_1);
            // The image index of each combo item below refers to a position in this list.
            this.repositoryItemImageComboBox_Severidade.SmallImages = myImageList_Status;
            // These values must match GridCol_Severidade: 0 is informative, 1 is alert, 2 is
            // critical. The release check depends on 2.
            this.repositoryItemImageComboBox_Severidade.Items.Add(new ImageComboBoxItem("Informativa", 0, 0));
            // Each item's value is compared with the cell's GridCol_Severidade, so a value with no
            // matching item shows no caption or icon.
            this.repositoryItemImageComboBox_Severidade.Items.Add(new ImageComboBoxItem("Alerta", 1, 1));
            this.repositoryItemImageComboBox_Severidade.Items.Add(new ImageComboBoxItem("Crítica", 2, 2));

            // The small image is used when the ribbon shows the button small, the large one when
            // it shows it large.
            this.barButtonItem_Atualizar.ImageOptions.Image = Icones_16.Processar_2;
            this.barButtonItem_Atualizar.ImageOptions.LargeImage = Icones_32.Processar_2;

            // The designer caption uses "#" to mark a line break. "Liberar#Documento" is shown on
            // two lines in the ribbon.
            this.barButtonItem_Validar.Caption = this.barButtonItem_Validar.Caption.Replace("#", "\r\n");
            this.barButtonItem_Validar.ImageOptions.Image = Icones_16.Ok;
            this.barButtonItem_Validar.ImageOptions.LargeImage = Icones_32.Ok;


            // This designer caption has no "#", so the Replace leaves it as it is; the call only
            // matters if a "#" is added later.
            this.barButtonItem_Enviar_Email.Caption = this.barButtonItem_Enviar_Email.Caption.Replace("#", "\r\n");
            this.barButtonItem_Enviar_Email.ImageOptions.Image = Icones_16.Email_1;
            this.barButtonItem_Enviar_Email.ImageOptions.LargeImage = Icones_32.Email_1;
        }

        /// <summary>
        /// Keeps the validator and binds the grid to its Criticas list. The validator must not be
        /// null, because the grid binding and every button handler dereference it.
        /// </summary>
        public void Carregar(Pre_DFe_NFe_Validador objPre_DFe_NFe_Validador)
        {
            this.myPre_DFe_NFe_Validador = objPre_DFe_NFe_Validador;
            // The grid is bound to the list itself, so after Validar rebuilds Criticas the
            // Atualizar and release handlers show the new findings through this binding.
            this.gridControl_Criticas.DataSource = this.myPre_DFe_NFe_Validador.Criticas;
        }

        /// <summary>
        /// Assigns the data source again and refreshes the grid, so that changes to Criticas made
        /// elsewhere become visible.
        /// </summary>
        public void Atualizar_Grid_Itens()
        {
            // Both steps are used: the list is assigned again in case Criticas now refers to a
            // different list, and RefreshDataSource makes the grid re-read items that changed in
            // place.
            gridControl_Criticas.DataSource = this.myPre_DFe_NFe_Validador.Criticas;
            gridControl_Criticas.RefreshDataSource();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Child controls are disposed by base.Dispose; this branch only covers the components
            // container when it exists.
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
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Criticas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Criticas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox_Severidade = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.ribbonControl_Produto = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Validar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Enviar_Email = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Criticas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Criticas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_Severidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.gridControl_Criticas);
            this.layoutControl_Principal.Controls.Add(this.ribbonControl_Produto);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(126, 354, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(990, 540);
            this.layoutControl_Principal.TabIndex = 3;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // gridControl_Criticas
            // 
            this.gridControl_Criticas.Location = new System.Drawing.Point(2, 89);
            this.gridControl_Criticas.MainView = this.gridView_Criticas;
            this.gridControl_Criticas.Name = "gridControl_Criticas";
            this.gridControl_Criticas.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1,
            this.repositoryItemPictureEdit1,
            this.repositoryItemImageComboBox_Severidade});
            this.gridControl_Criticas.Size = new System.Drawing.Size(986, 449);
            this.gridControl_Criticas.TabIndex = 6;
            this.gridControl_Criticas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Criticas});
            // 
            // gridView_Criticas
            // 
            this.gridView_Criticas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn2,
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn9});
            this.gridView_Criticas.GridControl = this.gridControl_Criticas;
            this.gridView_Criticas.Name = "gridView_Criticas";
            this.gridView_Criticas.OptionsView.RowAutoHeight = true;
            this.gridView_Criticas.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "Severidade";
            this.gridColumn7.ColumnEdit = this.repositoryItemImageComboBox_Severidade;
            this.gridColumn7.FieldName = "GridCol_Severidade";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            this.gridColumn7.Width = 90;
            // 
            // repositoryItemImageComboBox_Severidade
            // 
            this.repositoryItemImageComboBox_Severidade.AutoHeight = false;
            this.repositoryItemImageComboBox_Severidade.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox_Severidade.Name = "repositoryItemImageComboBox_Severidade";
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.Caption = "nItem";
            this.gridColumn8.FieldName = "GridCol_nItem";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 1;
            this.gridColumn8.Width = 65;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Código (Local)";
            this.gridColumn2.FieldName = "GridCol_Nosso_Codigo";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 110;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Descrição (Local)";
            this.gridColumn1.FieldName = "GridCol_Nossa_Descricao";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 3;
            this.gridColumn1.Width = 180;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Msg ID";
            this.gridColumn3.FieldName = "GridCol_MsgID";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            this.gridColumn3.Width = 65;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Críticas";
            this.gridColumn9.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumn9.FieldName = "GridCol_Critica";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 5;
            this.gridColumn9.Width = 451;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // ribbonControl_Produto
            // 
            this.ribbonControl_Produto.AllowMinimizeRibbon = false;
            this.ribbonControl_Produto.Dock = System.Windows.Forms.DockStyle.None;
            this.ribbonControl_Produto.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Produto.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Produto.ExpandCollapseItem,
            this.ribbonControl_Produto.SearchEditItem,
            this.barButtonItem_Atualizar,
            this.barButtonItem_Validar,
            this.barButtonItem_Enviar_Email});
            this.ribbonControl_Produto.Location = new System.Drawing.Point(2, 2);
            this.ribbonControl_Produto.MaxItemId = 4;
            this.ribbonControl_Produto.Name = "ribbonControl_Produto";
            this.ribbonControl_Produto.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Produto.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Produto.ShowQatLocationSelector = false;
            this.ribbonControl_Produto.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Produto.Size = new System.Drawing.Size(986, 83);
            this.ribbonControl_Produto.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Produto.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Analisar";
            this.barButtonItem_Atualizar.Id = 1;
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barButtonItem_Validar
            // 
            this.barButtonItem_Validar.Caption = "Liberar#Documento";
            this.barButtonItem_Validar.Id = 2;
            this.barButtonItem_Validar.Name = "barButtonItem_Validar";
            // 
            // barButtonItem_Enviar_Email
            // 
            this.barButtonItem_Enviar_Email.Caption = "Enviar Críticas por e-mail";
            this.barButtonItem_Enviar_Email.Id = 3;
            this.barButtonItem_Enviar_Email.Name = "barButtonItem_Enviar_Email";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Validar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Enviar_Email);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(990, 540);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ribbonControl_Produto;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 87);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(104, 87);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(990, 87);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gridControl_Criticas;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 87);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(990, 453);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // uscPre_NFe_Criticas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscPre_NFe_Criticas";
            this.Size = new System.Drawing.Size(990, 540);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            this.layoutControl_Principal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Criticas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Criticas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_Severidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

}
