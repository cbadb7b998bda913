/*
 * Hosts an injected filter control above a DevExpress grid of the company's own invoices, fills
 * the grid from a stored procedure that the filter builds, and runs a ribbon of per-document
 * actions. The filter has to be set before Carregar_Filtro or Atualizar_Grid run, and button state
 * only starts to follow the grid after Criar_Ribbon has stored the ribbon. Gerenciar_Ribbon
 * recomputes which buttons are enabled when focus, checked rows or grid contents change, mostly
 * from the first two characters of GridCol_Serie_Modelo, and _Pegar_Modelo_Unico uses the same
 * prefix to route printing. The handlers read fiou_id or pkey from the focused or checked rows,
 * call helpers that report failure by returning an Exception, and reload through Atualizar_Grid
 * when the screen they opened reports a change.
 */
#region "Using's"
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using CALTARIX.Resources.Idiomas;

using Util = BriveVan.Componentes.Util;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

#endregion

namespace BriveVan.Faturamento.Manutencao_Notas
{
    /// <summary>
    /// Lists the company's own issued invoices and runs per-document actions from ribbon buttons.
    /// The filter control must be set through CALTARIX_Componente_Filtro before Carregar_Filtro or
    /// Atualizar_Grid, since both use it. Ribbon button state has no effect until Criar_Ribbon has
    /// stored the ribbon.
    /// </summary>
    internal class uscManutencao_Nota_Propria_Sintetico : UserControl
    {
        #region "Variáveis Privadas"
        /// <summary>
        /// Set once in the constructor and passed as the parent to Cancelar_Nota,
        /// frmDevolucao_Venda.Abrir, the inclusion screen and Detalhar_Tela_Nota_Fiscal_Propria.
        /// This class stores whatever the caller passes and never checks it for null.
        /// </summary>
        private Form myOwner;
        /// <summary>
        /// Null until Criar_Ribbon runs, and Gerenciar_Ribbon takes null to mean there are no
        /// buttons to update yet. It holds the ribbon that owns the page passed in, and every
        /// button lookup by name goes through it.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

        /// <summary>
        /// Key under which each user's saved grid layouts are stored and loaded. Changing it
        /// orphans layouts already saved under the current value.
        /// </summary>
        private const string myGrid_Layout_ID = "F5AD0E14-89CD-47E2-9E35-DF8A59FBF64B";
        /// <summary>
        /// Atualizar_Grid calls into this field with no null check, so the property has to be set
        /// before the first reload.
        /// </summary>
        private uscManutencao_Nota_Propria_Filtro myUscManutencao_Nota_Propria_Filtro;
        #endregion

        #region "Propriedades Públicas"
        /// <summary>
        /// Write-only. The control only hosts this filter and asks it to build the query; it does
        /// not create one itself.
        /// </summary>
        public uscManutencao_Nota_Propria_Filtro CALTARIX_Componente_Filtro
        {
            set
            {
                // Only the reference is stored here. The control is placed in the host panel only
                // when Carregar_Filtro runs, so a filter set later also needs another
                // Carregar_Filtro call before it shows.
                myUscManutencao_Nota_Propria_Filtro = value;
            }
        }

        /// <summary>
        /// Returns the live view the handlers and Gerenciar_Ribbon read, so a caller that changes
        /// its rows, selection or layout changes what those methods see.
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView CALTARIX_GridView
        {
            get
            {
                return this.gridView_Consulta;
            }
        }

        /// <summary>
        /// True puts an opaque progress panel over the grid and false removes it. Reading the
        /// property asks the grid whether the panel is currently showing.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get
            {
                // No flag is kept in this class. Reading the property returns whatever the grid
                // extension reports at that moment.
                return gridControl_Consulta.CALTARIX_Trabalhando_ProgressPanel();
            }

            set
            {
                if (value)
                {
                    gridControl_Consulta.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_0);
                }
                else
                {
                    // Atualizar_Grid sets false in its finally block, so the panel it started is
                    // removed whether the query succeeded or failed.
                    gridControl_Consulta.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }
        #endregion

        #region "Métodos Publicos"
        /// <summary>
        /// The owner form is kept as the parent for the detail, cancel, return and new-invoice
        /// screens opened from here.
        /// </summary>
        public uscManutencao_Nota_Propria_Sintetico(Form owner)
        {
            // Stored before the designer code runs, so every handler wired after this point can
            // pass it as a parent window.
            myOwner = owner;

            // Creates the grid, the view, the columns, the filter host and the image collection.
            // The event hookups below use gridView_Consulta, which is still null before this call.
            InitializeComponent();

            // Double-click reuses the Detalhes handler. Passing null event args works because that
            // handler reads neither argument.
            this.gridView_Consulta.DoubleClick += (s, ee) => ObjBotao_Detalhes_ItemClick(s, null);
            // Button state depends on both the focused row and the checked rows, so a change to
            // either has to recompute it.
            this.gridView_Consulta.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            this.gridView_Consulta.SelectionChanged += (s, e) => Gerenciar_Ribbon();
        }
        /// <summary>
        /// Call once after construction. It binds the options bar to this grid, loads saved layouts
        /// and applies the view attributes.
        /// </summary>
        public void Inicializar_Componentes()
        {
            // Points the options bar at this control's view. The flags that follow show the
            // columns, expand, collapse, export and print buttons, and hide the unmark, edit, mark
            // and process buttons.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Consulta;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            // Layouts are loaded per logged-in user under the fixed layout ID.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            // Makes the grid read-only and turns on checkbox selection, the auto filter row, the
            // search panel, the group panel, the footer and zebra rows. Checkbox selection lets
            // the user check several rows, and most handlers and Gerenciar_Ribbon act on those
            // checked rows.
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };

            // The preview options after this call are set directly on OptionsView, not through the
            // attributes object.
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Consulta, objAtributos);
            // Each row gets a preview line showing the PreviewFieldName field set in the designer.
            // AutoCalcPreviewLineCount sizes that line to its text.
            this.gridView_Consulta.OptionsView.ShowPreview = true;
            this.gridView_Consulta.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridView_Consulta.OptionsView.AutoCalcPreviewLineCount = true;

            // This call is harmless before Criar_Ribbon: Gerenciar_Ribbon returns at once while no
            // ribbon is stored.
            this.Gerenciar_Ribbon();
        }
        /// <summary>
        /// Replaces whatever the filter host holds with the injected filter, so calling it again
        /// does not stack copies.
        /// </summary>
        public void Carregar_Filtro()
        {
            // Clearing first detaches any filter hosted earlier. Controls.Clear removes that
            // control from the panel without disposing it.
            this.xtraUserControl_Filtros.Controls.Clear();
            this.xtraUserControl_Filtros.Controls.Add(myUscManutencao_Nota_Propria_Filtro);
        }
        /// <summary>
        /// Reloads the grid from the filter's stored procedure. The query runs on a pool thread,
        /// and the code after the await resumes on the calling UI thread, where binding the
        /// DataSource is allowed.
        /// </summary>
        public async System.Threading.Tasks.Task Atualizar_Grid()
        {
            // When the filter returns bSoTexto as false, the user must confirm before any query
            // runs. Answering No leaves the current rows and the button state untouched.
            CALTARIX.Stored_Procedure objSP = myUscManutencao_Nota_Propria_Filtro.CALTARIX_Montar_Stored_Procedure("sp_uscManutencao_Nota_Propria_Sintetico_Atualizar_Grid", out bool bSoTexto);
            // The question is asked only when bSoTexto is false, because of short-circuit
            // evaluation. The progress panel has not started at this point, so returning here
            // leaves nothing to undo.
            if (!bSoTexto && Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00072) == DialogResult.No)
            {
                return;
            }

            // Set before the try, so the finally block always has a panel to remove.
            this.CALTARIX_Trabalhando = true;

            try
            {
                // Carregar_Stored_Procedure hands back its error instead of throwing. The null
                // check handles that case, and the catch covers anything thrown by the await or
                // the binding.
                Exception objException = await System.Threading.Tasks.Task.Run<Exception>(() => UtilManutencao.Carregar_Stored_Procedure(objSP));

                if (objException is null)
                {
                    // Only the first table of the returned DataSet is bound.
                    this.gridControl_Consulta.DataSource = objSP.Retorno_DataSet.Tables[0];
                }
                else
                {
                    // An error returned by the load leaves the previous DataSource bound, so the
                    // rows shown before the reload stay on screen.
                    Util.Erros.Processar_Erro(objException);
                }
            }
            catch (Exception ex)
            {
                // Reached for exceptions from Task.Run itself or from the binding step, for
                // example when the returned DataSet has no tables and Tables[0] throws.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // This runs on success and on failure alike. The buttons are recomputed against
                // whatever rows are now shown, and the progress panel is always removed.
                this.Gerenciar_Ribbon();
                this.CALTARIX_Trabalhando = false;
            }
        }
        #endregion

        #region "Ribbon Control"
        /// <summary>
        /// Sets which ribbon buttons are enabled from the checked rows. Single-document actions
        /// need exactly one key. NF-e actions need every row's Série Modelo to start with "55".
        /// NFC-e needs a common "65". NFS-e needs exactly one row with "NF". E-mail needs exactly
        /// one key and an NF-e.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Grid focus and selection events can fire before Criar_Ribbon has stored the ribbon.
            if (myRibbonControl is null)
            {
                return;
            }

            // An exception anywhere in this block is swallowed by the empty catch below. The
            // buttons then keep the states set by the assignments that had already finished.
            try
            {
                //  Quantidade selecionada no grid
                List<int> listRowHandles = ExtGridView.CALTARIX_Pegar_RowHandles(gridView_Consulta);
                //  Todas as notas das seleções de grid tem o campo Série Modelo não nulo e com os primeiros 2 dígitos igual a '55'
                bool bTodas_Sao_NFe = listRowHandles.Count >= 1;
                // An empty selection is already false from the count check. Otherwise the loop
                // stops at the first row not starting with "55".
                foreach (int iRow in listRowHandles)
                {
                    // Only the first two characters decide the document kind, so any value
                    // beginning with "55" counts as NF-e whatever follows.
                    if (this.gridView_Consulta.GetRowCellValue(iRow, "GridCol_Serie_Modelo").ToString().Substring(0, 2) != "55")
                    {
                        // For two checked rows with models "551" and "65", the first row passes,
                        // the second sets false here, and every NF-e entry is then disabled.
                        bTodas_Sao_NFe = false;
                        break;
                    }
                }
                //  Todas as notas das seleções de grid tem o campo Série Modelo não nulo e com os primeiros 2 dígitos igual a '65'
                bool bTodas_Sao_NFCe = listRowHandles.Count < 1
                                       ? false
                                       : _Pegar_Modelo_Unico(listRowHandles) == "65";
                //  A nota selecionada no grid tem o campo Série Modelo não nulo e com os primeiros 2 dígitos igual a 'NF' e apenas 1 nota marcada
                bool bTodas_Sao_NFSe = listRowHandles.Count == 1 && _Pegar_Modelo_Unico(listRowHandles) == "NF";
                //  Apenas um documento pode ser manipulado, exibe botões relativos a esta situação
                List<string> listPKeys = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Consulta, "GridCol_fiou_pkey");
                // These buttons are gated on the number of keys read from GridCol_fiou_pkey, not
                // on the row-handle count used for the model checks.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = listPKeys.Count == 1;
                // Cancel, return, attachments, dispatch and lots follow the same one-key rule.
                // Cancel acts on the first checked row, while the return, attachments, dispatch
                // and lots handlers read the focused row.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar").Enabled = listPKeys.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Gerar_Devolucao").Enabled = listPKeys.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Anexos").Enabled = listPKeys.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Volumes").Enabled = listPKeys.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Lotes").Enabled = listPKeys.Count == 1;

                // The key-count guard keeps the NF-e entries off whenever no key was read, even if
                // the model check passed.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_DANFE").CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_DANFE").Enabled = listPKeys.Count < 1 ? false : bTodas_Sao_NFe;
                // Both boleto variants follow the NF-e rule. Their handlers also check for a
                // shared "55" model again before printing, so an enabled state that is out of date
                // does not print another model.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_DANFE").CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_DANFE_Boletos").Enabled = listPKeys.Count < 1 ? false : bTodas_Sao_NFe;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_DANFE").CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_DANFE_Origem_Boletos").Enabled = listPKeys.Count < 1 ? false : bTodas_Sao_NFe;
                // NFC-e uses _Pegar_Modelo_Unico instead of a per-row loop. Checked rows "65" and
                // "55" make it return "", which disables this entry.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_DANFE").CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_NFCe").Enabled = listPKeys.Count < 1 ? false : bTodas_Sao_NFCe;
                // The NFS-e entries need no key guard, because bTodas_Sao_NFSe already requires
                // exactly one checked row.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_DANFE").CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_DANFSE").Enabled = bTodas_Sao_NFSe;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_DANFE").CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_DANFSE_Boletos").Enabled = bTodas_Sao_NFSe;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_DANFE").CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_DANFSE_Origem_Boletos").Enabled = bTodas_Sao_NFSe;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_DANFE").CALTARIX_FindBarButtonItemByName("barButtonItem_Salvar_PDF_DANFE").Enabled = listPKeys.Count < 1 ? false : bTodas_Sao_NFe;

                // Saving XML follows the NF-e rule here, but its handler exports whatever rows are
                // checked and does no model check of its own.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Salvar_XML_DFe").Enabled = listPKeys.Count < 1 ? false : bTodas_Sao_NFe;
                // Todas as notas das seleções de grid tem o campo Série Modelo não nulo e com os primeiros 2 dígitos igual a '55' e apenas 1 nota foi marcada
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Enviar_Email").Enabled = listPKeys.Count != 1 ? false : bTodas_Sao_NFe;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds the ribbon groups on the given page and keeps that page's ribbon for
        /// Gerenciar_Ribbon. The button names given here are the names Gerenciar_Ribbon looks up,
        /// so renaming one here means renaming it there too.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Stored first. This method does not call Gerenciar_Ribbon, so the buttons keep their
            // initial enabled state until the next focus change, selection change or reload.
            myRibbonControl = objRibbonPage.Ribbon;

            #region Principal
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPage_Group1 = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPage_Group1.Tag = "##";

            objRibbonPage_Group1.CALTARIX_Criar_Botao_Novo().ItemClick += ObjBotao_Novo_ItemClick;
            // Gerenciar_Ribbon looks this item up as barButtonItem_Detalhes, so the helper that
            // creates it has to use that name.
            objRibbonPage_Group1.CALTARIX_Criar_Botao_Detalhes().ItemClick += ObjBotao_Detalhes_ItemClick;
            // Each image key used in this method has to match a key added to svgImageCollection in
            // InitializeComponent.
            DevExpress.Utils.Svg.SvgImage image_Cancel = this.svgImageCollection["snapdeletelist"];

            objRibbonPage_Group1.CALTARIX_Criar_Botao("Cancelar Documento", "barButtonItem_Cancelar", image_Cancel).ItemClick += ObjBotao_Cancelar_ItemClick;
            DevExpress.Utils.Svg.SvgImage image_Devolucao = this.svgImageCollection["undo"];

            objRibbonPage_Group1.CALTARIX_Criar_Botao("Gerar Devolução", "barButtonItem_Gerar_Devolucao", image_Devolucao).ItemClick += ObjBotao_Gerar_Devolucao_ItemClick;
            #endregion

            #region Fiscal
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPage_Group2 = objRibbonPage.CALTARIX_Criar_Grupo("Fiscal", "ribbonPageGroup_Fiscal");
            objRibbonPage_Group2.Tag = "##";

            // The popup items are created against this separate BarManager, not the ribbon's own
            // manager.
            DevExpress.XtraBars.BarManager objBarManager = new DevExpress.XtraBars.BarManager();

            DevExpress.XtraBars.BarButtonItem objBarButtonItem_DANFE = new DevExpress.XtraBars.BarButtonItem(objBarManager, "Imprimir DANFE NF-e");
            // The print entries are found under "barButton_DANFE" by these names when their
            // enabled state is set.
            objBarButtonItem_DANFE.Name = "barButtonItem_Imprimir_DANFE";
            objBarButtonItem_DANFE.ItemClick += ObjBotao_Imprimir_DANFE_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBarButtonItem_DANFE_Boletos = new DevExpress.XtraBars.BarButtonItem(objBarManager, "Imprimir DANFE com boletos em aberto");
            objBarButtonItem_DANFE_Boletos.Name = "barButtonItem_Imprimir_DANFE_Boletos";
            // Unlike the plain DANFE handler, this one checks again that all checked rows share
            // model "55" before printing.
            objBarButtonItem_DANFE_Boletos.ItemClick += BarButtonItem_Imprimir_DANFE_Boletos_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBarButtonItem_DANFE_Origem_Boletos = new DevExpress.XtraBars.BarButtonItem(objBarManager, "Imprimir DANFE, documento de origem e boletos em aberto");
            objBarButtonItem_DANFE_Origem_Boletos.Name = "barButtonItem_Imprimir_DANFE_Origem_Boletos";
            objBarButtonItem_DANFE_Origem_Boletos.ItemClick += BarButtonItem_Imprimir_DANFE_Origem_Boletos_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBarButtonItem_NFCe = new DevExpress.XtraBars.BarButtonItem(objBarManager, "Imprimir NFC-e");
            objBarButtonItem_NFCe.Name = "barButtonItem_Imprimir_NFCe";
            // The NFC-e handler prints only when every checked row shares model "65", and returns
            // silently otherwise.
            objBarButtonItem_NFCe.ItemClick += BarButtonItem_Imprimir_NFCe_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBarButtonItem_DANFSE = new DevExpress.XtraBars.BarButtonItem(objBarManager, "Imprimir DANFSe NFS-e");
            objBarButtonItem_DANFSE.Name = "barButtonItem_Imprimir_DANFSE";
            // All three NFS-e entries go through _Pegar_NFSe_Unica, so each one acts on exactly
            // one checked row with model "NF".
            objBarButtonItem_DANFSE.ItemClick += BarButtonItem_Imprimir_DANFSE_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBarButtonItem_DANFSE_Boletos = new DevExpress.XtraBars.BarButtonItem(objBarManager, "Imprimir DANFSe com boletos em aberto");
            objBarButtonItem_DANFSE_Boletos.Name = "barButtonItem_Imprimir_DANFSE_Boletos";
            objBarButtonItem_DANFSE_Boletos.ItemClick += BarButtonItem_Imprimir_DANFSE_Boletos_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBarButtonItem_DANFSE_Origem_Boletos = new DevExpress.XtraBars.BarButtonItem(objBarManager, "Imprimir DANFSe, documento de origem e boletos em aberto");
            objBarButtonItem_DANFSE_Origem_Boletos.Name = "barButtonItem_Imprimir_DANFSE_Origem_Boletos";
            objBarButtonItem_DANFSE_Origem_Boletos.ItemClick += BarButtonItem_Imprimir_DANFSE_Origem_Boletos_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBarButtonItem_Salvar_PDF_DANFE = new DevExpress.XtraBars.BarButtonItem(objBarManager, "Salvar PDF do DANFE no disco");
            objBarButtonItem_Salvar_PDF_DANFE.Name = "barButtonItem_Salvar_PDF_DANFE";
            // This same item object is added later to the Arquivos Fiscais sub-menu, so one
            // enabled flag governs it in both menus.
            objBarButtonItem_Salvar_PDF_DANFE.ItemClick += BarButtonItem_Imprimir_DANFE_Disco_PDF_ItemClick;

            // Items appear in the dropdown in the order they are added: the NF-e variants, NFC-e,
            // the NFS-e variants, and then the PDF save.
            DevExpress.XtraBars.PopupMenu objPopupMenu = new DevExpress.XtraBars.PopupMenu();
            objPopupMenu.AddItem(objBarButtonItem_DANFE);
            objPopupMenu.AddItem(objBarButtonItem_DANFE_Boletos);
            objPopupMenu.AddItem(objBarButtonItem_DANFE_Origem_Boletos);
            objPopupMenu.AddItem(objBarButtonItem_NFCe);
            objPopupMenu.AddItem(objBarButtonItem_DANFSE);
            objPopupMenu.AddItem(objBarButtonItem_DANFSE_Boletos);
            objPopupMenu.AddItem(objBarButtonItem_DANFSE_Origem_Boletos);
            objPopupMenu.AddItem(objBarButtonItem_Salvar_PDF_DANFE);

            DevExpress.Utils.Svg.SvgImage image_PrintQuick = this.svgImageCollection["printquick"];
            // With DropDown style, clicking the button body runs ObjBotao_Imprimir_DFe, which
            // picks the print routine by model. The arrow opens the popup with the specific
            // variants.
            DevExpress.XtraBars.BarButtonItem objBarButtonItem_DANFE_Main = objRibbonPage_Group2.CALTARIX_Criar_Botao("Imprimir DF-e", "barButton_DANFE", image_PrintQuick);
            objBarButtonItem_DANFE_Main.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            objBarButtonItem_DANFE_Main.DropDownControl = objPopupMenu;
            objBarButtonItem_DANFE_Main.ItemClick += ObjBotao_Imprimir_DFe_ItemClick;

            // Created with empty 16 and 32 icons in the Fiscal group. Below it is also added to
            // the Arquivos Fiscais sub-item, next to the shared PDF item.
            DevExpress.XtraBars.BarButtonItem objBarButtonItem_Salvar_XML = objRibbonPage_Group2.CALTARIX_Criar_Botao("Salvar XML da DF-e no disco", "barButtonItem_Salvar_XML_DFe", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false);
            objBarButtonItem_Salvar_XML.ItemClick += ObjBotao_Salvar_XML_ItemClick;

            DevExpress.Utils.Svg.SvgImage image_ExportXML = this.svgImageCollection["exporttoxml"];
            DevExpress.XtraBars.BarSubItem objBarSubItem_Arquivos_Fiscais = objRibbonPage_Group2.CALTARIX_Criar_BarSubItem("Arquivos Fiscais", "barSubItem_Arquivos_Fiscais", image_ExportXML);
            objBarSubItem_Arquivos_Fiscais.AddItem(objBarButtonItem_Salvar_XML);
            // This is the same instance as in the DANFE popup, not a copy.
            objBarSubItem_Arquivos_Fiscais.AddItem(objBarButtonItem_Salvar_PDF_DANFE);

            DevExpress.Utils.Svg.SvgImage image_Email = this.svgImageCollection["actions_send"];

            objRibbonPage_Group2.CALTARIX_Criar_Botao("Enviar por E-mail", "barButtonItem_Enviar_Email", image_Email).ItemClick += ObjBotao_Enviar_Email_ItemClick;

            #endregion

            #region Logistica
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPage_Group3 = objRibbonPage.CALTARIX_Criar_Grupo("Logística", "ribbonPageGroup_Logistica");
            objRibbonPage_Group3.Tag = "##";

            DevExpress.Utils.Svg.SvgImage image_Volumes = this.svgImageCollection["shipment"];
            // Named barButtonItem_Volumes and barButtonItem_Lotes, the names Gerenciar_Ribbon
            // enables only when exactly one key is read.
            objRibbonPage_Group3.CALTARIX_Criar_Botao("Informações de Despacho", "barButtonItem_Volumes", image_Volumes).ItemClick += ObjBotao_Despacho_ItemClick;

            DevExpress.Utils.Svg.SvgImage image_Lotes = this.svgImageCollection["bo_product_group"];
            objRibbonPage_Group3.CALTARIX_Criar_Botao("Lotes", "barButtonItem_Lotes", image_Lotes).ItemClick += ObjBotao_Lotes_ItemClick;

            #endregion

            #region Avançado
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPage_Group4 = objRibbonPage.CALTARIX_Criar_Grupo("Avançado", "ribbonPageGroup_Avancado");
            objRibbonPage_Group4.Tag = "##";


            // Gerenciar_Ribbon looks this item up as barButtonItem_Anexos, so the helper that
            // creates it has to produce that name.
            objRibbonPage_Group4.CALTARIX_Criar_Botao_Anexos().ItemClick += ObjBotao_Anexos_ItemClick;
            #endregion

            #region Fechar
            // This group is built with Funcoes_RibbonControl directly and uses icon indexes, not
            // the SVG collection used by the groups above.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPage_Group5 = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPage_Group5.Tag = "##";

            // Closes the whole hosting form, not only this control.
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objRibbonPage_Group5, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar).ItemClick += (e, s) => base.ParentForm.Close();
            #endregion
        }
        #endregion

        /// <summary>
        /// Sends the focused row's document. The checked rows only decide whether the button is
        /// enabled.
        /// </summary>
        private async void ObjBotao_Enviar_Email_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //  Nenhum registro selecionado
            if (this.gridView_Consulta.FocusedRowHandle < 0)
            {
                return;
            }
            //  Confirma envio do documento
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma envio do documento por email?") == DialogResult.No)
            {
                return;
            }

            int iFIOU_ID = Convert.ToInt32(this.gridView_Consulta.GetFocusedRowCellValue("GridCol_fiou_id"));

            //  Valida se o tipo de documento suporta envio por e-mail
            if (!BriveVan.Componentes.Util.Faturamento.Possui_Suporte_Envio_Email(new List<int> { iFIOU_ID }, out List<BriveVan.Componentes.Util.Faturamento.ResultadoSuporteEnvioEmail> _))
            {
                // The support check runs after the user has already confirmed, so an unsupported
                // document is refused only after the confirmation dialog.
                Util.Mensagem.Exibir_Aviso("Esse tipo de documento não possui suporte a envio por e-mail.");
                return;
            }

            Exception objException = default;

            // The send runs synchronously on the UI thread. The grid is reloaded only after a
            // successful send.
            objException = BriveVan.Faturamento.Manutencao_Faturamento.UtilFaturamento.Enviar_Email_DFe_Alrerao(iFIOU_ID);
            if (objException != null)
            {
                Util.Erros.Processar_Erro(objException);
                return;
            }

            // The reload goes through Atualizar_Grid, which can itself ask for confirmation when
            // the filter reports bSoTexto as false. That applies to every reload started from
            // these handlers.
            await Atualizar_Grid();
        }
        /// <summary>
        /// Exports the XML of every checked row into a chosen folder. Several documents get a batch
        /// window with one line per document; a single document gets one message box.
        /// </summary>
        private void ObjBotao_Salvar_XML_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Holds the grid handles of the checked rows, and the fiou_id values are read from
            // them below. An empty selection ends the action with no message.
            List<int> iAuto_Incremento = ExtGridView.CALTARIX_Pegar_RowHandles(gridView_Consulta);
            if (iAuto_Incremento.Count == 0)
            {
                return;
            }

            List<int> iAuto_Incremento_XMLs = new List<int>();
            foreach (int rowHandle in iAuto_Incremento)
            {
                // The ids keep the order of the returned handles, and Serializar_XML_DFe receives
                // them in that order.
                iAuto_Incremento_XMLs.Add(Convert.ToInt32(this.gridView_Consulta.GetRowCellValue(rowHandle, "GridCol_fiou_id")));
            }

            DevExpress.XtraEditors.XtraFolderBrowserDialog objFolderBrowserDialog = new DevExpress.XtraEditors.XtraFolderBrowserDialog
            {
                DialogStyle = DevExpress.Utils.CommonDialogs.FolderBrowserDialogStyle.Wide,
                Description = "Selecione a pasta para salvar o(s) XML(s)"
            };

            // Cancelling the folder dialog ends the action with nothing exported and no message.
            if (objFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                string sCaminho_Destino = objFolderBrowserDialog.SelectedPath.ToUpper();

                // Makes sure the folder path ends with a separator before it is passed on.
                if (!sCaminho_Destino.EndsWith("\\"))
                {
                    // For example, a chosen folder D:\SAIDA becomes D:\SAIDA\ and a path that
                    // already ends in a backslash is left as it is.
                    sCaminho_Destino = sCaminho_Destino + "\\";
                }

                // The branch depends only on the id count. An empty list never gets here because
                // of the early return above.
                if (iAuto_Incremento_XMLs.Count > 1)
                {
                    // The batch window is sized to the id count, so three ids give a window that
                    // expects three lines, one from each callback.
                    Util.Trabalho.Lote.Iniciar(this.FindForm(), iAuto_Incremento_XMLs.Count, "Exportando XML(s), aguarde...");
                    Exception objException = BriveVan.Componentes.Util.Faturamento.Serializar_XML_DFe(iAuto_Incremento_XMLs, sCaminho_Destino, (fiou_id, bSucesso, sMensagem, iAtual, iTotal) =>
                    {
                        // Each callback adds one batch line, white when bSucesso is true and red
                        // otherwise.
                        Util.Trabalho.Lote.Incrementar(bSucesso ? BriveVan._Util.frmBatch_Work.eSit.OK
                                                                : BriveVan._Util.frmBatch_Work.eSit.Erro, sMensagem, true);
                    });
                    // The batch window is closed before the error check, so it also closes when
                    // the call returns an error.
                    Util.Trabalho.Lote.Descansar("Processo de exportação concluído");
                    if (objException != null)
                    {
                        Util.Erros.Processar_Erro(objException);
                        return;
                    }
                }
                else
                {
                    Util.Trabalho.Iniciar(true);
                    // Shown when the callback never fires. Otherwise the last callback message
                    // replaces it.
                    string sResultado = string.Format("Não foi possível localizar a Nota Fiscal Própria. Registro não encontrado para fiou_id = {0}", iAuto_Incremento_XMLs[0]);
                    Exception objException = BriveVan.Componentes.Util.Faturamento.Serializar_XML_DFe(iAuto_Incremento_XMLs, sCaminho_Destino, (fiou_id, bSucesso, sMensagem, iAtual, iTotal) =>
                    {
                        sResultado = sMensagem;
                    });
                    // The plain busy indicator is released before the error or the result message
                    // is shown.
                    Util.Trabalho.Descansar();
                    if (objException != null)
                    {
                        Util.Erros.Processar_Erro(objException);
                        return;
                    }
                    Util.Mensagem.Exibir_Informacao(sResultado, this);
                }
            }
        }
        /// <summary>
        /// Saves the DANFE of the checked rows as PDF. One note is named "DANFE_" plus its number,
        /// so note 1234 gives "DANFE_1234". Several are named "DANFES_" plus the count and a
        /// timestamp, so three notes give "DANFES_3_" followed by year_month_day_hourminutesecond.
        /// </summary>
        private void BarButtonItem_Imprimir_DANFE_Disco_PDF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<int> iAuto_Incremento = ExtGridView.CALTARIX_Pegar_RowHandles(gridView_Consulta);
            if (iAuto_Incremento.Count == 0)
            {
                return;
            }

            List<int> iAuto_Incremento_NFes = new List<int>();
            foreach (int rowHandle in iAuto_Incremento)
            {
                iAuto_Incremento_NFes.Add(Convert.ToInt32(this.gridView_Consulta.GetRowCellValue(rowHandle, "GridCol_fiou_id")));
            }

            // Confirmar pasta destino e nome do documento
            var formulario = new frmDANFE_PDF_Disco(iAuto_Incremento_NFes.Count);
            // Cancelling the folder and name form exports nothing.
            if (formulario.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Only the export folder comes from the form at this point. The file name and the
            // render mode are set below.
            var objSetup = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo()
            {
                Exportacao_Caminho = formulario.Caminho
            };


            if (iAuto_Incremento.Count == 1)
            {
                // The GridCol_Nota cell is interpolated as it is, so a null cell gives just
                // "DANFE_".
                objSetup.Exportacao_Nome_Sem_Extensao = $"DANFE_{gridView_Consulta.GetRowCellValue(iAuto_Incremento[0], "GridCol_Nota")}";
            }
            else
            {
                objSetup.Exportacao_Nome_Sem_Extensao = $"DANFES_{iAuto_Incremento.Count}_{DateTime.Now.ToString("yyyy_MM_dd_HHmmss")}";
            }

            // Validar se selecionou unificar
            if (formulario.Unificar)
            {
                // The check that the recipients match runs only in this unified branch.
                // Per-document export skips it.
                objSetup.Modo_Renderizacao = BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo.eModo.Exportar_Modo_PDF_Unificado;

                // Verifica se a nota é da mesma pessoa
                string sAuxCliente = string.Empty;
                // Each recipient code is compared with the first row's code.
                foreach (int rowHandle in iAuto_Incremento)
                {
                    // The first row seeds sAuxCliente. If the first code is an empty string it
                    // stays empty, and the next row seeds it instead.
                    if (sAuxCliente == string.Empty)
                    {
                        sAuxCliente = gridView_Consulta.GetRowCellValue(rowHandle, "GridCol_Destinatario_Codigo").ToString();
                        continue;
                    }
                    // For recipient codes 10, 10 and 12, the third row triggers the question.
                    // Answering Yes stops the comparison and goes on with the unified export.
                    if (gridView_Consulta.GetRowCellValue(rowHandle, "GridCol_Destinatario_Codigo").ToString() != sAuxCliente)
                    {
                        if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Os documentos marcados parecem ser de destinatários diferentes. Confirma geração de PDF unificado?") == DialogResult.No)
                        {
                            return;
                        }
                        // One confirmation covers every mismatch, so the check stops at the first
                        // difference.
                        break;
                    }
                }
            }
            else
            {
                // Normal exporta um unico documento
                objSetup.Modo_Renderizacao = BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo.eModo.Exportar_Modo_PDF_Unitario;
            }

            // Several notes get a batch window. The last argument is true only for failures and
            // for the CriarArquivo step.
            if (iAuto_Incremento_NFes.Count > 1)
            {
                Util.Trabalho.Lote.Iniciar(this.FindForm(), iAuto_Incremento_NFes.Count, "Gerando DANFE(s) em PDF, aguarde...");
                // The out value is discarded. The trailing true is passed only in this batch call,
                // while the single-note call passes false and no callback.
                Exception objException = BriveVan.Componentes.Util.Faturamento.DFe_NFe_Imprimir_DANFE(iAuto_Incremento_NFes, objSetup, out _, (etapa, bSucesso, sDocumento, sMensagem, iAtual, iTotal) =>
                {
                    Util.Trabalho.Lote.Incrementar(bSucesso ? BriveVan._Util.frmBatch_Work.eSit.OK
                                                                : BriveVan._Util.frmBatch_Work.eSit.Erro, sMensagem,
                                                                !bSucesso || etapa == BriveVan.Componentes.Util.Faturamento.eEtapa_DANFE.Exportando);

                }, true);
                Util.Trabalho.Lote.Descansar("Geração de PDF concluída");

                if (objException != null)
                {
                    Util.Erros.Processar_Erro(objException);
                    return;
                }
            }
            else
            {
                Util.Trabalho.Iniciar(true);
                // A single note gets no progress callback, only a toast on success.
                Exception objException = BriveVan.Componentes.Util.Faturamento.DFe_NFe_Imprimir_DANFE(iAuto_Incremento_NFes, objSetup, out _, null, false);
                Util.Trabalho.Descansar();

                if (objException != null)
                {
                    Util.Erros.Processar_Erro(objException);
                    return;
                }
                else
                {
                    // The toast appears only on success. A failure has already returned above
                    // after the error was shown.
                    this.CALTARIX_Exibir_Toast("Geração de PDF concluída.");
                }
            }


        }
        /// <summary>
        /// Prints the DANFE of the checked rows. Several notes go straight to the printer, while a
        /// single note opens a preview. The model is not checked here; the ribbon and
        /// ObjBotao_Imprimir_DFe enable or route to this only for "55".
        /// </summary>
        private async void ObjBotao_Imprimir_DANFE_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<int> iAuto_Incremento = ExtGridView.CALTARIX_Pegar_RowHandles(gridView_Consulta);
            if (iAuto_Incremento.Count == 0)
            {
                return;
            }

            List<int> iAuto_Incremento_NFes = new List<int>();
            foreach (int rowHandle in iAuto_Incremento)
            {
                iAuto_Incremento_NFes.Add(Convert.ToInt32(this.gridView_Consulta.GetRowCellValue(rowHandle, "GridCol_fiou_id")));
            }

            // The busy indicator is released before any error is shown.
            Util.Trabalho.Iniciar(true);

            //  Setup de impressão
            BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo objSetup = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo();
            if (iAuto_Incremento_NFes.Count > 1)
            {
                objSetup.Modo_Renderizacao = BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo.eModo.Exibir_Visualizador_Crystal;
            }
            else
            {
                objSetup.Modo_Renderizacao = BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo.eModo.Exibir_Visualizador_Crystal;
            }
            // No callback is passed and the trailing flag is false, as in the single-note PDF
            // export.
            Exception objException = BriveVan.Componentes.Util.Faturamento.DFe_NFe_Imprimir_DANFE(iAuto_Incremento_NFes, objSetup, out _, null, false);

            Util.Trabalho.Descansar();

            if (objException != null)
            {
                // The grid is not reloaded after printing, whether printing succeeded or failed.
                Util.Erros.Processar_Erro(objException);
            }
        }
        /// <summary>
        /// Chooses the print routine from the model shared by all checked rows: "55" NF-e, "65"
        /// NFC-e, "NF" NFS-e. Each target re-reads the selection and checks the model again itself.
        /// </summary>
        private void ObjBotao_Imprimir_DFe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //  Quantidade selecionada no grid
            List<int> listRowHandles = gridView_Consulta.CALTARIX_Pegar_RowHandles();

            //  Nenhum registro selecionado
            if (listRowHandles.Count == 0)
            {
                // With no checked row, clicking the button body does nothing and shows no message.
                return;
            }

            //  Modelo comum a todas as notas marcadas
            string stipo = _Pegar_Modelo_Unico(listRowHandles);

            // Rows "551" and "55A" give "55" and go to the DANFE print. "55" together with "NF"
            // gives "", and the default branch warns about mixed models.
            switch (stipo)
            {
                case "55":
                    // The same sender and event args are passed on. None of the three targets
                    // reads either of them.
                    ObjBotao_Imprimir_DANFE_ItemClick(sender, e);
                    break;
                case "65":
                    BarButtonItem_Imprimir_NFCe_ItemClick(sender, e);
                    break;
                case "NF":
                    BarButtonItem_Imprimir_DANFSE_ItemClick(sender, e);
                    break;
                default:
                    // An empty model means the rows disagree, or every checked row has a blank
                    // model.
                    if (stipo.IsNullOrWhiteSpace())
                    {
                        Util.Mensagem.Exibir_Aviso("As notas marcadas são de modelos diferentes. Marque só notas de um mesmo modelo para imprimir.");
                    }
                    else
                    {
                        Util.Mensagem.Exibir_Aviso("A impressão por esta tela está disponível só para NF-e, NFC-e e NFS-e.");
                    }
                    break;
            }
        }
        /// <summary>
        /// Prints one NFS-e. Nothing happens unless exactly one checked row has model "NF".
        /// </summary>
        private void BarButtonItem_Imprimir_DANFSE_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // _Pegar_NFSe_Unica may already have shown its own warning, so a false result just
            // ends the action here.
            if (!_Pegar_NFSe_Unica(out int iFiou_ID))
            {
                return;
            }
            // The false flag is passed on unchanged. Unlike the boleto variants, no busy indicator
            // is started around this call.
            Exception objException = BriveVan.Faturamento.Manutencao_Faturamento.UtilFaturamento.Imprimir_DANFSE(iFiou_ID, false);
            if (objException != null)
            {
                Util.Erros.Processar_Erro(objException);
            }
        }
        /// <summary>
        /// Prints one NFS-e with its open bank slips, after _Pegar_NFSe_Unica has confirmed exactly
        /// one checked row with model "NF".
        /// </summary>
        private void BarButtonItem_Imprimir_DANFSE_Boletos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!_Pegar_NFSe_Unica(out int iFiou_ID))
            {
                return;
            }

            Util.Trabalho.Iniciar(true);
            // Passing null prints the DANFSe with open bank slips and no source document. The
            // Origem variant passes objOrigem.Exportar instead.
            Exception objException = BriveVan.Faturamento.Manutencao_Faturamento.UtilFaturamento.Imprimir_DANFSE_Com_Boletos(iFiou_ID, null);
            Util.Trabalho.Descansar();

            if (objException != null)
            {
                Util.Erros.Processar_Erro(objException);
            }
        }
        /// <summary>
        /// Prepares the source documents for the single checked NFS-e and then prints it with its
        /// open slips. Preparar runs before the busy indicator starts, so any dialog it shows is
        /// not covered by that indicator.
        /// </summary>
        private void BarButtonItem_Imprimir_DANFSE_Origem_Boletos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!_Pegar_NFSe_Unica(out int iFiou_ID))
            {
                return;
            }

            // A false return ends the action with nothing printed.
            if (!Util_Nota_Documento_Origem.Preparar(new List<int> { iFiou_ID }, out Util_Nota_Documento_Origem objOrigem))
            {
                return;
            }

            Util.Trabalho.Iniciar(true);
            Exception objException = BriveVan.Faturamento.Manutencao_Faturamento.UtilFaturamento.Imprimir_DANFSE_Com_Boletos(iFiou_ID, objOrigem.Exportar);
            Util.Trabalho.Descansar();

            if (objException != null)
            {
                Util.Erros.Processar_Erro(objException);
            }
        }
        /// <summary>
        /// Prints the DANFE of every checked NF-e with its source documents and open bank slips. It
        /// returns without a message unless all checked rows share model "55".
        /// </summary>
        private void BarButtonItem_Imprimir_DANFE_Origem_Boletos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<int> iAuto_Incremento = ExtGridView.CALTARIX_Pegar_RowHandles(gridView_Consulta);
            if (iAuto_Incremento.Count == 0 || _Pegar_Modelo_Unico(iAuto_Incremento) != "55")
            {
                return;
            }

            // This list also goes to Preparar, so the source documents are prepared for every
            // checked note, not only the focused one.
            var iAuto_Incremento_NFes = iAuto_Incremento.Select(h => Convert.ToInt32(this.gridView_Consulta.GetRowCellValue(h, "GridCol_fiou_id"))).ToList();

            if (!Util_Nota_Documento_Origem.Preparar(iAuto_Incremento_NFes, out Util_Nota_Documento_Origem objOrigem))
            {
                return;
            }

            Util.Trabalho.Iniciar(true);
            // The same ids go to Imprimir_DANFE_Com_Boletos together with the prepared exporter.
            // The other arguments match the plain boletos handler.
            Exception objException = BriveVan.Faturamento.Manutencao_Faturamento.UtilFaturamento.Imprimir_DANFE_Com_Boletos(iAuto_Incremento_NFes, true, objOrigem.Exportar, false);
            Util.Trabalho.Descansar();

            if (objException != null)
            {
                Util.Erros.Processar_Erro(objException);
            }
        }
        /// <summary>
        /// Returns the fiou_id of the only checked NFS-e. On false, iFiou_ID is 0.
        /// </summary>
        private bool _Pegar_NFSe_Unica(out int iFiou_ID)
        {
            iFiou_ID = 0;

            //  Nenhum registro selecionado
            List<int> listRowHandles = gridView_Consulta.CALTARIX_Pegar_RowHandles();
            // An empty, mixed or non-"NF" selection returns false without a message. Only the case
            // with several NFS-e shows a warning.
            if (listRowHandles.Count == 0 || _Pegar_Modelo_Unico(listRowHandles) != "NF")
            {
                return false;
            }

            //  Mais de uma NFS-e marcada
            if (listRowHandles.Count > 1)
            {
                // For example, with three checked NFS-e rows the warning reports 3 and nothing is
                // printed.
                Util.Mensagem.Exibir_Aviso(string.Format("A NFS-e é impressa uma nota por vez e há {0} notas marcadas. Marque só a nota que deseja imprimir.", listRowHandles.Count));
                return false;
            }

            iFiou_ID = Convert.ToInt32(gridView_Consulta.GetRowCellValue(listRowHandles[0], "GridCol_fiou_id"));
            return true;
        }
        /// <summary>
        /// Prints the DANFE with open bank slips for every checked row. It returns without a
        /// message unless all share model "55".
        /// </summary>
        private void BarButtonItem_Imprimir_DANFE_Boletos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<int> iAuto_Incremento = ExtGridView.CALTARIX_Pegar_RowHandles(gridView_Consulta);
            if (iAuto_Incremento.Count == 0 || _Pegar_Modelo_Unico(iAuto_Incremento) != "55")
            {
                return;
            }

            List<int> iAuto_Incremento_NFes = new List<int>();
            foreach (int rowHandle in iAuto_Incremento)
            {
                iAuto_Incremento_NFes.Add(Convert.ToInt32(this.gridView_Consulta.GetRowCellValue(rowHandle, "GridCol_fiou_id")));
            }

            Util.Trabalho.Iniciar(true);
            // Passing null where the Origem variant passes objOrigem.Exportar is the only
            // difference from that handler, which also runs Preparar first.
            Exception objException = BriveVan.Faturamento.Manutencao_Faturamento.UtilFaturamento.Imprimir_DANFE_Com_Boletos(iAuto_Incremento_NFes, true, null, false);
            Util.Trabalho.Descansar();

            if (objException != null)
            {
                Util.Erros.Processar_Erro(objException);
            }
        }
        /// <summary>
        /// Prints the NFC-e of the checked rows when all share model "65".
        /// </summary>
        private void BarButtonItem_Imprimir_NFCe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<int> iAuto_Incremento = ExtGridView.CALTARIX_Pegar_RowHandles(gridView_Consulta);
            if (iAuto_Incremento.Count == 0 || _Pegar_Modelo_Unico(iAuto_Incremento) != "65")
            {
                return;
            }

            List<int> iAuto_Incremento_NFes = new List<int>();
            foreach (int rowHandle in iAuto_Incremento)
            {
                iAuto_Incremento_NFes.Add(Convert.ToInt32(this.gridView_Consulta.GetRowCellValue(rowHandle, "GridCol_fiou_id")));
            }

            Util.Trabalho.Iniciar(true);
            // sMensagem is read after the call even when the print succeeded.
            Exception objException = BriveVan.Faturamento.Manutencao_Faturamento.UtilFaturamento.Imprimir_NFCe(iAuto_Incremento_NFes, out string sMensagem, false);
            Util.Trabalho.Descansar();

            if (objException != null)
            {
                Util.Erros.Processar_Erro(objException);
                return;
            }
            // A message from the print routine is shown only when no exception came back, because
            // the error path returns earlier.
            if (!sMensagem.IsNullOrWhiteSpace())
            {
                // A null or blank message shows nothing, so a clean print finishes without any
                // dialog.
                Util.Mensagem.Exibir_Aviso(sMensagem);
            }
        }
        /// <summary>
        /// Returns the two-character prefix of Série Modelo shared by the given rows, or an empty
        /// string for an empty list or any mismatch. For example, "55", "551" and "55A" give "55",
        /// while "55" with "65" gives "". A cell shorter than two characters is used whole.
        /// </summary>
        private string _Pegar_Modelo_Unico(List<int> listHandles)
        {
            // The empty string also means "no model seen yet". For cells "" then "65" the result
            // is "65", because the blank first row counts as unseen. For "65" then "" the result
            // is "", because "" differs from "65".
            string sModelo = string.Empty;

            foreach (int iRow in listHandles)
            {
                // Convert.ToString turns both null and DBNull into an empty string, so a missing
                // cell counts as a blank model.
                string sSerieModelo = Convert.ToString(this.gridView_Consulta.GetRowCellValue(iRow, "GridCol_Serie_Modelo")) ?? string.Empty;
                sSerieModelo = sSerieModelo.Length >= 2 ? sSerieModelo.Substring(0, 2) : sSerieModelo;

                if (sModelo == string.Empty)
                {
                    sModelo = sSerieModelo;
                    continue;
                }
                if (sModelo != sSerieModelo)
                {
                    return string.Empty;
                }
            }

            return sModelo;
        }
        /// <summary>
        /// Cancels the selected document after a generic permission check. The grid is reloaded only
        /// when Cancelar_Nota reports that something changed.
        /// </summary>
        private async void ObjBotao_Cancelar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The document is taken from the first checked row, not from the focused row.
            List<int> listRowHandles = gridView_Consulta.CALTARIX_Pegar_RowHandles();

            //  Nenhum registro selecionado
            if (listRowHandles.Count == 0)
            {
                return;
            }

            // Permission is checked before the key is read, so a denied user triggers no
            // cancellation work.
            BriveVan._Util.Seguranca.clsRestricoes objResg = new BriveVan._Util.Seguranca.clsRestricoes();
            objResg.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_NFP_CANCELAR_NOTA");


            // The last argument names this handler for the restriction check. A failed validation
            // ends the action without reading the row.
            if (!objResg.Validar(string.Empty, string.Empty, this.GetType().FullName + ".ObjBotao_Cancelar_ItemClick()"))
            {
                return;
            }

            //  Carrega chave do registro
            int iFIOU_ID = Convert.ToInt32(this.gridView_Consulta.GetRowCellValue(listRowHandles[0], "GridCol_fiou_id"));

            bool bAtualizar;

            // Cancelar_Nota sets bAtualizar, and this handler reads it only when no exception came
            // back.
            Exception objException = UtilManutencao.Cancelar_Nota(myOwner, iFIOU_ID, out bAtualizar);
            if (objException != null)
            {
                Util.Erros.Processar_Erro(objException);
                return;
            }

            if (bAtualizar)
            {
                await Atualizar_Grid();
            }
        }
        /// <summary>
        /// Opens the return screen for the focused document and reloads when Abrir returns a
        /// positive value.
        /// </summary>
        private async void ObjBotao_Gerar_Devolucao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //  Nenhum registro selecionado
            if (this.gridView_Consulta.FocusedRowHandle < 0)
            {
                return;
            }

            //  Carrega chave do registro
            int iFIOU_ID = Convert.ToInt32(this.gridView_Consulta.GetFocusedRowCellValue("GridCol_fiou_id"));

            //  Gera devolução
            if (BriveVan.Faturamento.Devolucao.frmDevolucao_Venda.Abrir(myOwner, iFIOU_ID) > 0)
            {
                // A zero or negative result from Abrir leaves the grid as it is.
                await Atualizar_Grid();
            }
        }
        /// <summary>
        /// Needs no selected row. The grid is reloaded only when Incluir returns a positive value.
        /// </summary>
        private async void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //  Tela de Inclusão de Nota Fiscal Própria
            if (BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao.frmNota_Fiscal_Propria_Inclusao.Incluir(myOwner) > 0)
            {
                await Atualizar_Grid();
            }
        }
        /// <summary>
        /// Opens the attachments form for the focused row's document, identified only by its ID,
        /// and reloads the grid when that form closes with OK.
        /// </summary>
        private async void ObjBotao_Anexos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //  Nenhum registro selecionado
            if (this.gridView_Consulta.FocusedRowHandle < 0)
            {
                return;
            }
            // The busy indicator covers reading the key, creating the form and loading it.
            Util.Trabalho.Iniciar(true);

            //  Carrega chave do registro
            int iFIOU_ID = Convert.ToInt32(this.gridView_Consulta.GetFocusedRowCellValue("GridCol_fiou_id"));

            //  Tela de anexos de nota fiscal própria
            BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.frmNota_Fiscal_Propria_Anexos objForm = new BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.frmNota_Fiscal_Propria_Anexos();
            // Only ID is set on the new object. Lotes and Despacho set Pkey instead.
            objForm.Carregar(new clsNota_Fiscal_Propria()
            {
                ID = iFIOU_ID
            });
            // The busy state is released before ShowDialog, so it is not left on while the dialog
            // is open. The grid is reloaded only on OK.
            Util.Trabalho.Descansar();
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                await Atualizar_Grid();
            }
        }
        /// <summary>
        /// Also reached by double-clicking a row.
        /// </summary>
        private async void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //  Nenhum registro selecionado
            if (this.gridView_Consulta.FocusedRowHandle < 0)
            {
                return;
            }

            //  Carrega chave do registro
            int iFIOU_ID = Convert.ToInt32(this.gridView_Consulta.GetFocusedRowCellValue("GridCol_fiou_id"));

            bool bAtualizar;

            //  Detalhar nota fiscal própria
            Exception objException = Util.Navegacao_Rapida.Detalhar_Tela_Nota_Fiscal_Propria(this.myOwner, iFIOU_ID, true, out bAtualizar);
            if (objException != null)
            {
                Util.Erros.Processar_Erro(objException);
                return;
            }

            if (bAtualizar)
            {
                await Atualizar_Grid();
            }
        }
        /// <summary>
        /// Lots are keyed by the pkey string, while most other actions use fiou_id. A load error
        /// ends the action before the form is shown. The grid is not reloaded afterwards.
        /// </summary>
        private void ObjBotao_Lotes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //  Nenhum registro selecionado
            if (this.gridView_Consulta.FocusedRowHandle < 0)
            {
                return;
            }

            // The busy state covers only the load. A load error releases it before the error is
            // shown and before any return.
            Util.Trabalho.Iniciar(true);
            // Carregar informações de Lotes
            var objForm = new BriveVan.Estoque.Identificacao_Lote.frmIdentificacao_Lote();
            // The pkey cell is converted with ToString, and Pkey is the only property set on the
            // object passed to Carregar.
            Exception objException = objForm.Carregar(new clsNota_Fiscal_Propria() { Pkey = gridView_Consulta.GetFocusedRowCellValue("GridCol_fiou_pkey").ToString() });

            Util.Trabalho.Descansar();
            if (objException != null)
            {
                Util.Erros.Processar_Erro(objException);
                return;
            }

            // Exibir formulário para poder manter as informações
            objForm.ShowDialog();
        }
        /// <summary>
        /// Shipping details are keyed by the pkey string. The grid is not reloaded after the form
        /// closes.
        /// </summary>
        private void ObjBotao_Despacho_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //  Nenhum registro selecionado
            if (this.gridView_Consulta.FocusedRowHandle < 0)
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            // Only Pkey is filled in. The form receives the object through its Nota_Fiscal_Propria
            // property before Carregar runs.
            clsNota_Fiscal_Propria objCls = new clsNota_Fiscal_Propria();
            objCls.Pkey = gridView_Consulta.GetFocusedRowCellValue("GridCol_fiou_pkey").ToString();

            // Carregar informações de Despacho
            var objForm = new BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.frmNota_Fiscal_Propria_Volumes()
            {
                Nota_Fiscal_Propria = objCls
            };
            objForm.Carregar();

            // Released before ShowDialog, so the busy state is not shown while the dispatch form
            // is open.
            Util.Trabalho.Descansar();

            // Exibir formulário para poder manter as informações de despacho
            objForm.ShowDialog();
        }

        #region "Designer"
        /// <summary>
        /// Owns svgImageCollection, which is created with it. Dispose releases this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Docked at the top, under the filter host, and holds the options bar docked to its right.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        /// <summary>
        /// The designer leaves every controlled target null. Inicializar_Componentes binds it to
        /// gridView_Consulta.
        /// </summary>
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        /// <summary>
        /// Its DataSource is replaced with the first returned table on each successful
        /// Atualizar_Grid.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        /// <summary>
        /// The only view of gridControl_Consulta. Every handler and Gerenciar_Ribbon read cells
        /// from it by FieldName.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        /// <summary>
        /// Carregar_Filtro clears this host and fills it with the injected filter control.
        /// </summary>
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        /// <summary>
        /// FieldName GridCol_Nota, read when naming the PDF of a single DANFE.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        /// <summary>
        /// Bound to GridCol_Total_Nota, with a column sum in the footer and a group sum declared on
        /// the view.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total;
        /// <summary>
        /// FieldName GridCol_fiou_pkey. Gerenciar_Ribbon counts these keys, and Lotes and Despacho
        /// pass the focused one on.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        /// <summary>
        /// Summed in the footer and also in the group rows through the view's GroupSummary.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total_Produtos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total_Servicos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_Valor_Base;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IPI_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ISS_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_ST_Valor_Base;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_ST_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        /// <summary>
        /// Holds the SVG images under the keys Criar_Ribbon reads: snapdeletelist, undo,
        /// printquick, exporttoxml, actions_send, shipment and bo_product_group.
        /// </summary>
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        /// <summary>
        /// FieldName GridCol_fiou_id, the id read by most actions and by the XML, PDF and print
        /// helpers.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Follow_Up;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Desconto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Seguro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Frete;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Despesas_Acessorias;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Transportadora;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Bruto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Liquido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Arquivado_Em;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes_1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes_2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Serie_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ECF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ECF_COO;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NFe_Chave_Acesso;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NFe_Protocolo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NFe_Arquivo_XML;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Volumes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Motorista;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RG_Motorista;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Num_Cert_Qualidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Veiculo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_PIS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_PIS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_COFINS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_COFINS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_IPI;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Transportadora_Cidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_NC;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_DIFAL_UF_Destino;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_DIFAL_UF_Origem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_FCP_UF_Destino;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_PV_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_PV_Troca;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Frete_CTe;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Desconto_Medio_Perc;
        /// <summary>
        /// FieldName GridCol_Destinatario_Codigo, compared across the checked rows before a unified
        /// PDF.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destinatario_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destinatario_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Nota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CFOP;
        /// <summary>
        /// FieldName GridCol_Serie_Modelo. Its first two characters decide which NF-e, NFC-e or
        /// NFS-e actions apply.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Serie_Modelo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Itens;

        /// <summary>
        /// Releases the designer container and the image collection it owns. The base call disposes
        /// child controls, including an injected filter once it has been added to the host.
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
        /// The handlers read cells by FieldName, for example GridCol_fiou_id, GridCol_fiou_pkey,
        /// GridCol_Serie_Modelo, GridCol_Nota and GridCol_Destinatario_Codigo. The first table
        /// returned by the stored procedure must supply columns with these names.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total_Produtos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total_Servicos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_Valor_Base = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_IPI_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ISS_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_ST_Valor_Base = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_ST_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Follow_Up = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Desconto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Seguro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Frete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Despesas_Acessorias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Transportadora = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Bruto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Liquido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Arquivado_Em = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes_1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes_2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Serie_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ECF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ECF_COO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_NFe_Chave_Acesso = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_NFe_Protocolo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_NFe_Arquivo_XML = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Volumes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Motorista = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_RG_Motorista = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Num_Cert_Qualidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Veiculo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Base_PIS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_PIS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Base_COFINS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_COFINS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Base_IPI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Transportadora_Cidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_NC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_DIFAL_UF_Destino = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_DIFAL_UF_Origem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_FCP_UF_Destino = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_PV_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_PV_Troca = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Frete_CTe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Desconto_Medio_Perc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destinatario_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destinatario_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_Nota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CFOP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Serie_Modelo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Itens = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 185);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1002, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(633, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 221);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(1002, 338);
            this.gridControl_Consulta.TabIndex = 6;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn_Total,
            this.gridColumn9,
            this.gridColumn13,
            this.gridColumn12,
            this.gridColumn11,
            this.gridColumn10,
            this.gridColumn8,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn_Total_Produtos,
            this.gridColumn_Total_Servicos,
            this.gridColumn_ICMS_Valor_Base,
            this.gridColumn_ICMS_Valor,
            this.gridColumn_IPI_Valor,
            this.gridColumn_ISS_Valor,
            this.gridColumn_ICMS_ST_Valor_Base,
            this.gridColumn_ICMS_ST_Valor,
            this.gridColumn7,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn19,
            this.gridColumn20,
            this.gridColumn21,
            this.gridColumn23,
            this.gridColumn24,
            this.gridColumn22,
            this.gridColumn25,
            this.gridColumn26,
            this.gridColumn29,
            this.gridColumn30,
            this.gridColumn28,
            this.gridColumn27,
            this.gridColumn_Qtde_Follow_Up,
            this.gridColumn_Desconto,
            this.gridColumn_Valor_Seguro,
            this.gridColumn_Valor_Frete,
            this.gridColumn_Despesas_Acessorias,
            this.gridColumn_Transportadora,
            this.gridColumn_Peso_Bruto,
            this.gridColumn_Peso_Liquido,
            this.gridColumn_Arquivado_Em,
            this.gridColumn_Observacoes_1,
            this.gridColumn_Observacoes_2,
            this.gridColumn_Serie_Nome,
            this.gridColumn_ECF,
            this.gridColumn_ECF_COO,
            this.gridColumn_NFe_Chave_Acesso,
            this.gridColumn_NFe_Protocolo,
            this.gridColumn_NFe_Arquivo_XML,
            this.gridColumn_Tipo_Cliente,
            this.gridColumn_Qtde_Volumes,
            this.gridColumn_Motorista,
            this.gridColumn_RG_Motorista,
            this.gridColumn_Num_Cert_Qualidade,
            this.gridColumn_Veiculo,
            this.gridColumn_Base_PIS,
            this.gridColumn_Valor_PIS,
            this.gridColumn_Base_COFINS,
            this.gridColumn_Valor_COFINS,
            this.gridColumn_Base_IPI,
            this.gridColumn_Transportadora_Cidade,
            this.gridColumn_ICMS_NC,
            this.gridColumn_DIFAL_UF_Destino,
            this.gridColumn_DIFAL_UF_Origem,
            this.gridColumn_FCP_UF_Destino,
            this.gridColumn_PV_Emissao,
            this.gridColumn_PV_Troca,
            this.gridColumn_Filial,
            this.gridColumn_Valor_Frete_CTe,
            this.gridColumn_Desconto_Medio_Perc,
            this.gridColumn_Destinatario_Codigo,
            this.gridColumn_Destinatario_Tipo,
            this.gridColumn_Tipo_Nota,
            this.gridColumn_CFOP,
            this.gridColumn_Serie_Modelo,
            this.gridColumn_Qtde_Itens});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "Ocorrências: {0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Nota", this.gridColumn_Total, "{0:C2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Produtos", this.gridColumn_Total_Produtos, "{0:C2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Servicos", this.gridColumn_Total_Servicos, "{0:C2}")});
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.PreviewFieldName = "sein_memo";
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Nota";
            this.gridColumn1.FieldName = "GridCol_Nota";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Emissão";
            this.gridColumn2.FieldName = "GridCol_Emissao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 100;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Movimento";
            this.gridColumn3.FieldName = "GridCol_Movimento";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 146;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Destinatário";
            this.gridColumn4.FieldName = "GridCol_Destinatario";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Destinatario", "{0} documentos...")});
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 146;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "UF";
            this.gridColumn5.FieldName = "GridCol_UF";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 45;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "Situação";
            this.gridColumn6.FieldName = "GridCol_Status";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 145;
            // 
            // gridColumn_Total
            // 
            this.gridColumn_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Total.Caption = "Total";
            this.gridColumn_Total.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total.FieldName = "GridCol_Total_Nota";
            this.gridColumn_Total.Name = "gridColumn_Total";
            this.gridColumn_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Nota", "{0:C2}")});
            this.gridColumn_Total.Visible = true;
            this.gridColumn_Total.VisibleIndex = 6;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Destinatário Cidade";
            this.gridColumn9.FieldName = "GridCol_Destinatario_Cidade";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Latitude End. Comercial";
            this.gridColumn13.FieldName = "GridCol_cust_latitude";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Longitude End. Comercial";
            this.gridColumn12.FieldName = "GridCol_cust_longitude";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Destinatario Cidade Latitude";
            this.gridColumn11.FieldName = "GridCol_city_latitude";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Destinatário Cidade Longitude";
            this.gridColumn10.FieldName = "GridCol_city_longitude";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Pkey";
            this.gridColumn8.FieldName = "GridCol_fiou_pkey";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Vendedor 1 NF";
            this.gridColumn14.FieldName = "GridCol_Vendedor_1";
            this.gridColumn14.Name = "gridColumn14";
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Vendedor 2 NF";
            this.gridColumn15.FieldName = "GridCol_Vendedor_2";
            this.gridColumn15.Name = "gridColumn15";
            // 
            // gridColumn_Total_Produtos
            // 
            this.gridColumn_Total_Produtos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Total_Produtos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Total_Produtos.Caption = "Total Produtos";
            this.gridColumn_Total_Produtos.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Total_Produtos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total_Produtos.FieldName = "GridCol_Total_Produtos";
            this.gridColumn_Total_Produtos.Name = "gridColumn_Total_Produtos";
            this.gridColumn_Total_Produtos.OptionsColumn.FixedWidth = true;
            this.gridColumn_Total_Produtos.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Produtos", "{0:C2}")});
            this.gridColumn_Total_Produtos.Width = 110;
            // 
            // gridColumn_Total_Servicos
            // 
            this.gridColumn_Total_Servicos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Total_Servicos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Total_Servicos.Caption = "Total Serviços";
            this.gridColumn_Total_Servicos.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Total_Servicos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total_Servicos.FieldName = "GridCol_Total_Servicos";
            this.gridColumn_Total_Servicos.Name = "gridColumn_Total_Servicos";
            this.gridColumn_Total_Servicos.OptionsColumn.FixedWidth = true;
            this.gridColumn_Total_Servicos.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Servicos", "{0:C2}")});
            this.gridColumn_Total_Servicos.Width = 110;
            // 
            // gridColumn_ICMS_Valor_Base
            // 
            this.gridColumn_ICMS_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_Valor_Base.Caption = "ICMS Valor Base";
            this.gridColumn_ICMS_Valor_Base.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_ICMS_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ICMS_Valor_Base.FieldName = "GridCol_Base_ICMS";
            this.gridColumn_ICMS_Valor_Base.Name = "gridColumn_ICMS_Valor_Base";
            this.gridColumn_ICMS_Valor_Base.OptionsColumn.FixedWidth = true;
            this.gridColumn_ICMS_Valor_Base.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Base_ICMS", "{0:C2}")});
            this.gridColumn_ICMS_Valor_Base.Width = 110;
            // 
            // gridColumn_ICMS_Valor
            // 
            this.gridColumn_ICMS_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_Valor.Caption = "ICMS Valor";
            this.gridColumn_ICMS_Valor.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_ICMS_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ICMS_Valor.FieldName = "GridCol_Valor_ICMS";
            this.gridColumn_ICMS_Valor.Name = "gridColumn_ICMS_Valor";
            this.gridColumn_ICMS_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_ICMS_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_ICMS", "{0:C2}")});
            this.gridColumn_ICMS_Valor.Width = 110;
            // 
            // gridColumn_IPI_Valor
            // 
            this.gridColumn_IPI_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_IPI_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_IPI_Valor.Caption = "IPI Valor";
            this.gridColumn_IPI_Valor.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_IPI_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_IPI_Valor.FieldName = "GridCol_Valor_IPI";
            this.gridColumn_IPI_Valor.Name = "gridColumn_IPI_Valor";
            this.gridColumn_IPI_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_IPI_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_IPI", "{0:C2}")});
            this.gridColumn_IPI_Valor.Width = 110;
            // 
            // gridColumn_ISS_Valor
            // 
            this.gridColumn_ISS_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ISS_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ISS_Valor.Caption = "ISS Valor";
            this.gridColumn_ISS_Valor.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_ISS_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ISS_Valor.FieldName = "GridCol_Valor_ISS";
            this.gridColumn_ISS_Valor.Name = "gridColumn_ISS_Valor";
            this.gridColumn_ISS_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_ISS_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_ISS", "{0:C2}")});
            this.gridColumn_ISS_Valor.Width = 110;
            // 
            // gridColumn_ICMS_ST_Valor_Base
            // 
            this.gridColumn_ICMS_ST_Valor_Base.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_ST_Valor_Base.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_ST_Valor_Base.Caption = "ICMS-ST Valor Base";
            this.gridColumn_ICMS_ST_Valor_Base.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_ICMS_ST_Valor_Base.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ICMS_ST_Valor_Base.FieldName = "GridCol_Base_ICMS_ST";
            this.gridColumn_ICMS_ST_Valor_Base.Name = "gridColumn_ICMS_ST_Valor_Base";
            this.gridColumn_ICMS_ST_Valor_Base.OptionsColumn.FixedWidth = true;
            this.gridColumn_ICMS_ST_Valor_Base.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Base_ICMS_ST", "{0:C2}")});
            this.gridColumn_ICMS_ST_Valor_Base.Width = 110;
            // 
            // gridColumn_ICMS_ST_Valor
            // 
            this.gridColumn_ICMS_ST_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_ST_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_ST_Valor.Caption = "ICMS-ST Valor";
            this.gridColumn_ICMS_ST_Valor.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_ICMS_ST_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ICMS_ST_Valor.FieldName = "GridCol_Valor_ICMS_ST";
            this.gridColumn_ICMS_ST_Valor.Name = "gridColumn_ICMS_ST_Valor";
            this.gridColumn_ICMS_ST_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_ICMS_ST_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_ICMS_ST", "{0:C2}")});
            this.gridColumn_ICMS_ST_Valor.Width = 110;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Grupo Tipo de Movimento";
            this.gridColumn7.FieldName = "GridCol_moty_grupo";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Vendedor 1 Cli";
            this.gridColumn16.FieldName = "GridCol_Vendedor_Cli_1";
            this.gridColumn16.Name = "gridColumn16";
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Vendedor 2 Cli";
            this.gridColumn17.FieldName = "GridCol_Vendedor_Cli_2";
            this.gridColumn17.Name = "gridColumn17";
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Vendedor 1 NF Grupo";
            this.gridColumn18.FieldName = "GridCol_sell_grupo_1";
            this.gridColumn18.Name = "gridColumn18";
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Vendedor 2 NF Grupo";
            this.gridColumn19.FieldName = "GridCol_sell_grupo_2";
            this.gridColumn19.Name = "gridColumn19";
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "Vendedor 1 Cli Grupo";
            this.gridColumn20.FieldName = "GridCol_sell_grupo_cli_1";
            this.gridColumn20.Name = "gridColumn20";
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Vendedor 2 Cli Grupo";
            this.gridColumn21.FieldName = "GridCol_sell_grupo_cli_2";
            this.gridColumn21.Name = "gridColumn21";
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "PV Número";
            this.gridColumn23.FieldName = "GridCol_selo_docu_numb";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "PV Obs Internas";
            this.gridColumn24.FieldName = "GridCol_selo_memo_interno";
            this.gridColumn24.Name = "gridColumn24";
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "ID";
            this.gridColumn22.FieldName = "GridCol_fiou_id";
            this.gridColumn22.Name = "gridColumn22";
            // 
            // gridColumn25
            // 
            this.gridColumn25.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn25.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn25.Caption = "Total Peso Liquido";
            this.gridColumn25.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn25.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn25.FieldName = "GridCol_Total_Peso_Liquido";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.OptionsColumn.FixedWidth = true;
            this.gridColumn25.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Peso_Liquido", "{0:N3}")});
            this.gridColumn25.Width = 115;
            // 
            // gridColumn26
            // 
            this.gridColumn26.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn26.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn26.Caption = "Total Peso Bruto";
            this.gridColumn26.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn26.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn26.FieldName = "GridCol_Total_Peso_Bruto";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.OptionsColumn.FixedWidth = true;
            this.gridColumn26.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Peso_Bruto", "{0:N3}")});
            this.gridColumn26.Width = 115;
            // 
            // gridColumn29
            // 
            this.gridColumn29.Caption = "Data Saída";
            this.gridColumn29.FieldName = "GridCol_Data_Saida";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn30
            // 
            this.gridColumn30.Caption = "Data Saída Real";
            this.gridColumn30.FieldName = "GridCol_Data_Saida_Real";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn28
            // 
            this.gridColumn28.Caption = "Emissão x Saída";
            this.gridColumn28.FieldName = "GridCol_Emissao_x_Saida";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn27
            // 
            this.gridColumn27.Caption = "Emissão x Saída Real";
            this.gridColumn27.FieldName = "GridCol_Emissao_x_Saida_Real";
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Qtde_Follow_Up
            // 
            this.gridColumn_Qtde_Follow_Up.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Follow_Up.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Qtde_Follow_Up.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Follow_Up.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Qtde_Follow_Up.Caption = "Follow-ups";
            this.gridColumn_Qtde_Follow_Up.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Qtde_Follow_Up.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Follow_Up.FieldName = "GridCol_Qtde_Follow_Up";
            this.gridColumn_Qtde_Follow_Up.Name = "gridColumn_Qtde_Follow_Up";
            // 
            // gridColumn_Desconto
            // 
            this.gridColumn_Desconto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Desconto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Desconto.Caption = "Desconto";
            this.gridColumn_Desconto.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Desconto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Desconto.FieldName = "GridCol_Desconto";
            this.gridColumn_Desconto.Name = "gridColumn_Desconto";
            this.gridColumn_Desconto.OptionsColumn.FixedWidth = true;
            this.gridColumn_Desconto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Desconto", "{0:C2}")});
            this.gridColumn_Desconto.Width = 110;
            // 
            // gridColumn_Valor_Seguro
            // 
            this.gridColumn_Valor_Seguro.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Seguro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Seguro.Caption = "Valor Seguro";
            this.gridColumn_Valor_Seguro.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Seguro.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Seguro.FieldName = "GridCol_Valor_Seguro";
            this.gridColumn_Valor_Seguro.Name = "gridColumn_Valor_Seguro";
            this.gridColumn_Valor_Seguro.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Seguro.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Seguro", "{0:C2}")});
            this.gridColumn_Valor_Seguro.Width = 110;
            // 
            // gridColumn_Valor_Frete
            // 
            this.gridColumn_Valor_Frete.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Frete.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Frete.Caption = "Valor Frete";
            this.gridColumn_Valor_Frete.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Frete.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Frete.FieldName = "GridCol_Valor_Frete";
            this.gridColumn_Valor_Frete.Name = "gridColumn_Valor_Frete";
            this.gridColumn_Valor_Frete.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Frete.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Frete", "{0:C2}")});
            this.gridColumn_Valor_Frete.Width = 110;
            // 
            // gridColumn_Despesas_Acessorias
            // 
            this.gridColumn_Despesas_Acessorias.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Despesas_Acessorias.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Despesas_Acessorias.Caption = "Desp. Acessórias";
            this.gridColumn_Despesas_Acessorias.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Despesas_Acessorias.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Despesas_Acessorias.FieldName = "GridCol_Despesas_Acessorias";
            this.gridColumn_Despesas_Acessorias.Name = "gridColumn_Despesas_Acessorias";
            this.gridColumn_Despesas_Acessorias.OptionsColumn.FixedWidth = true;
            this.gridColumn_Despesas_Acessorias.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Despesas_Acessorias", "{0:C2}")});
            this.gridColumn_Despesas_Acessorias.Width = 110;
            // 
            // gridColumn_Transportadora
            // 
            this.gridColumn_Transportadora.Caption = "Transportadora";
            this.gridColumn_Transportadora.FieldName = "GridCol_Transportadora";
            this.gridColumn_Transportadora.Name = "gridColumn_Transportadora";
            // 
            // gridColumn_Peso_Bruto
            // 
            this.gridColumn_Peso_Bruto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Bruto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Bruto.Caption = "Peso Bruto";
            this.gridColumn_Peso_Bruto.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Peso_Bruto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Bruto.FieldName = "GridCol_Peso_Bruto";
            this.gridColumn_Peso_Bruto.Name = "gridColumn_Peso_Bruto";
            this.gridColumn_Peso_Bruto.OptionsColumn.FixedWidth = true;
            this.gridColumn_Peso_Bruto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Peso_Bruto", "{0:N3}")});
            this.gridColumn_Peso_Bruto.Width = 115;
            // 
            // gridColumn_Peso_Liquido
            // 
            this.gridColumn_Peso_Liquido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Liquido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Liquido.Caption = "Peso Líquido";
            this.gridColumn_Peso_Liquido.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Peso_Liquido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Liquido.FieldName = "GridCol_Peso_Liquido";
            this.gridColumn_Peso_Liquido.Name = "gridColumn_Peso_Liquido";
            this.gridColumn_Peso_Liquido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Peso_Liquido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Peso_Liquido", "{0:N3}")});
            this.gridColumn_Peso_Liquido.Width = 115;
            // 
            // gridColumn_Arquivado_Em
            // 
            this.gridColumn_Arquivado_Em.Caption = "Arquivado Em";
            this.gridColumn_Arquivado_Em.FieldName = "GridCol_Arquivado_Em";
            this.gridColumn_Arquivado_Em.Name = "gridColumn_Arquivado_Em";
            this.gridColumn_Arquivado_Em.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Observacoes_1
            // 
            this.gridColumn_Observacoes_1.Caption = "Observações 1";
            this.gridColumn_Observacoes_1.FieldName = "GridCol_Observacoes_1";
            this.gridColumn_Observacoes_1.Name = "gridColumn_Observacoes_1";
            // 
            // gridColumn_Observacoes_2
            // 
            this.gridColumn_Observacoes_2.Caption = "Observações 2";
            this.gridColumn_Observacoes_2.FieldName = "GridCol_Observacoes_2";
            this.gridColumn_Observacoes_2.Name = "gridColumn_Observacoes_2";
            // 
            // gridColumn_Serie_Nome
            // 
            this.gridColumn_Serie_Nome.Caption = "Série Nome";
            this.gridColumn_Serie_Nome.FieldName = "GridCol_Serie_Nome";
            this.gridColumn_Serie_Nome.Name = "gridColumn_Serie_Nome";
            // 
            // gridColumn_ECF
            // 
            this.gridColumn_ECF.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ECF.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_ECF.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ECF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_ECF.Caption = "ECF";
            this.gridColumn_ECF.FieldName = "GridCol_ECF";
            this.gridColumn_ECF.Name = "gridColumn_ECF";
            // 
            // gridColumn_ECF_COO
            // 
            this.gridColumn_ECF_COO.Caption = "ECF COO";
            this.gridColumn_ECF_COO.FieldName = "GridCol_ECF_COO";
            this.gridColumn_ECF_COO.Name = "gridColumn_ECF_COO";
            // 
            // gridColumn_NFe_Chave_Acesso
            // 
            this.gridColumn_NFe_Chave_Acesso.Caption = "NF-e Chave de Acesso";
            this.gridColumn_NFe_Chave_Acesso.FieldName = "GridCol_NFe_Chave_Acesso";
            this.gridColumn_NFe_Chave_Acesso.Name = "gridColumn_NFe_Chave_Acesso";
            // 
            // gridColumn_NFe_Protocolo
            // 
            this.gridColumn_NFe_Protocolo.Caption = "NF-e Protocolo";
            this.gridColumn_NFe_Protocolo.FieldName = "GridCol_NFe_Protocolo";
            this.gridColumn_NFe_Protocolo.Name = "gridColumn_NFe_Protocolo";
            // 
            // gridColumn_NFe_Arquivo_XML
            // 
            this.gridColumn_NFe_Arquivo_XML.Caption = "NF-e Arquivo XML";
            this.gridColumn_NFe_Arquivo_XML.FieldName = "GridCol_NFe_Arquivo_XML";
            this.gridColumn_NFe_Arquivo_XML.Name = "gridColumn_NFe_Arquivo_XML";
            // 
            // gridColumn_Tipo_Cliente
            // 
            this.gridColumn_Tipo_Cliente.Caption = "Tipo de Cliente";
            this.gridColumn_Tipo_Cliente.FieldName = "GridCol_Tipo_Cliente";
            this.gridColumn_Tipo_Cliente.Name = "gridColumn_Tipo_Cliente";
            // 
            // gridColumn_Qtde_Volumes
            // 
            this.gridColumn_Qtde_Volumes.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Volumes.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Qtde_Volumes.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Volumes.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Qtde_Volumes.Caption = "Qtde Volumes";
            this.gridColumn_Qtde_Volumes.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Qtde_Volumes.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Volumes.FieldName = "GridCol_Qtde_Volumes";
            this.gridColumn_Qtde_Volumes.Name = "gridColumn_Qtde_Volumes";
            // 
            // gridColumn_Motorista
            // 
            this.gridColumn_Motorista.Caption = "Motorista";
            this.gridColumn_Motorista.FieldName = "GridCol_Motorista";
            this.gridColumn_Motorista.Name = "gridColumn_Motorista";
            // 
            // gridColumn_RG_Motorista
            // 
            this.gridColumn_RG_Motorista.Caption = "RG Motorista";
            this.gridColumn_RG_Motorista.FieldName = "GridCol_RG_Motorista";
            this.gridColumn_RG_Motorista.Name = "gridColumn_RG_Motorista";
            // 
            // gridColumn_Num_Cert_Qualidade
            // 
            this.gridColumn_Num_Cert_Qualidade.Caption = "Nº Cert. Qualidade";
            this.gridColumn_Num_Cert_Qualidade.FieldName = "GridCol_Num_Cert_Qualidade";
            this.gridColumn_Num_Cert_Qualidade.Name = "gridColumn_Num_Cert_Qualidade";
            // 
            // gridColumn_Veiculo
            // 
            this.gridColumn_Veiculo.Caption = "Veículo";
            this.gridColumn_Veiculo.FieldName = "GridCol_Veiculo";
            this.gridColumn_Veiculo.Name = "gridColumn_Veiculo";
            // 
            // gridColumn_Base_PIS
            // 
            this.gridColumn_Base_PIS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Base_PIS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_PIS.Caption = "Base PIS";
            this.gridColumn_Base_PIS.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Base_PIS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Base_PIS.FieldName = "GridCol_Base_PIS";
            this.gridColumn_Base_PIS.Name = "gridColumn_Base_PIS";
            this.gridColumn_Base_PIS.OptionsColumn.FixedWidth = true;
            this.gridColumn_Base_PIS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Base_PIS", "{0:C2}")});
            this.gridColumn_Base_PIS.Width = 110;
            // 
            // gridColumn_Valor_PIS
            // 
            this.gridColumn_Valor_PIS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_PIS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_PIS.Caption = "Valor PIS";
            this.gridColumn_Valor_PIS.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_PIS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_PIS.FieldName = "GridCol_Valor_PIS";
            this.gridColumn_Valor_PIS.Name = "gridColumn_Valor_PIS";
            this.gridColumn_Valor_PIS.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_PIS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_PIS", "{0:C2}")});
            this.gridColumn_Valor_PIS.Width = 110;
            // 
            // gridColumn_Base_COFINS
            // 
            this.gridColumn_Base_COFINS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Base_COFINS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_COFINS.Caption = "Base COFINS";
            this.gridColumn_Base_COFINS.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Base_COFINS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Base_COFINS.FieldName = "GridCol_Base_COFINS";
            this.gridColumn_Base_COFINS.Name = "gridColumn_Base_COFINS";
            this.gridColumn_Base_COFINS.OptionsColumn.FixedWidth = true;
            this.gridColumn_Base_COFINS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Base_COFINS", "{0:C2}")});
            this.gridColumn_Base_COFINS.Width = 110;
            // 
            // gridColumn_Valor_COFINS
            // 
            this.gridColumn_Valor_COFINS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_COFINS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_COFINS.Caption = "Valor COFINS";
            this.gridColumn_Valor_COFINS.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_COFINS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_COFINS.FieldName = "GridCol_Valor_COFINS";
            this.gridColumn_Valor_COFINS.Name = "gridColumn_Valor_COFINS";
            this.gridColumn_Valor_COFINS.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_COFINS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_COFINS", "{0:C2}")});
            this.gridColumn_Valor_COFINS.Width = 110;
            // 
            // gridColumn_Base_IPI
            // 
            this.gridColumn_Base_IPI.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Base_IPI.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Base_IPI.Caption = "Base IPI";
            this.gridColumn_Base_IPI.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Base_IPI.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Base_IPI.FieldName = "GridCol_Base_IPI";
            this.gridColumn_Base_IPI.Name = "gridColumn_Base_IPI";
            this.gridColumn_Base_IPI.OptionsColumn.FixedWidth = true;
            this.gridColumn_Base_IPI.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Base_IPI", "{0:C2}")});
            this.gridColumn_Base_IPI.Width = 110;
            // 
            // gridColumn_Transportadora_Cidade
            // 
            this.gridColumn_Transportadora_Cidade.Caption = "Transportadora Cidade";
            this.gridColumn_Transportadora_Cidade.FieldName = "GridCol_Transportadora_Cidade";
            this.gridColumn_Transportadora_Cidade.Name = "gridColumn_Transportadora_Cidade";
            // 
            // gridColumn_ICMS_NC
            // 
            this.gridColumn_ICMS_NC.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ICMS_NC.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_ICMS_NC.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_NC.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_ICMS_NC.Caption = "ICMS NC";
            this.gridColumn_ICMS_NC.FieldName = "GridCol_ICMS_NC";
            this.gridColumn_ICMS_NC.Name = "gridColumn_ICMS_NC";
            // 
            // gridColumn_DIFAL_UF_Destino
            // 
            this.gridColumn_DIFAL_UF_Destino.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_DIFAL_UF_Destino.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_DIFAL_UF_Destino.Caption = "DIFAL UF Destino";
            this.gridColumn_DIFAL_UF_Destino.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_DIFAL_UF_Destino.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_DIFAL_UF_Destino.FieldName = "GridCol_DIFAL_UF_Destino";
            this.gridColumn_DIFAL_UF_Destino.Name = "gridColumn_DIFAL_UF_Destino";
            this.gridColumn_DIFAL_UF_Destino.OptionsColumn.FixedWidth = true;
            this.gridColumn_DIFAL_UF_Destino.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_DIFAL_UF_Destino", "{0:C2}")});
            this.gridColumn_DIFAL_UF_Destino.Width = 110;
            // 
            // gridColumn_DIFAL_UF_Origem
            // 
            this.gridColumn_DIFAL_UF_Origem.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_DIFAL_UF_Origem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_DIFAL_UF_Origem.Caption = "DIFAL UF Origem";
            this.gridColumn_DIFAL_UF_Origem.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_DIFAL_UF_Origem.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_DIFAL_UF_Origem.FieldName = "GridCol_DIFAL_UF_Origem";
            this.gridColumn_DIFAL_UF_Origem.Name = "gridColumn_DIFAL_UF_Origem";
            this.gridColumn_DIFAL_UF_Origem.OptionsColumn.FixedWidth = true;
            this.gridColumn_DIFAL_UF_Origem.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_DIFAL_UF_Origem", "{0:C2}")});
            this.gridColumn_DIFAL_UF_Origem.Width = 110;
            // 
            // gridColumn_FCP_UF_Destino
            // 
            this.gridColumn_FCP_UF_Destino.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_FCP_UF_Destino.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_FCP_UF_Destino.Caption = "FCP UF Destino";
            this.gridColumn_FCP_UF_Destino.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_FCP_UF_Destino.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_FCP_UF_Destino.FieldName = "GridCol_FCP_UF_Destino";
            this.gridColumn_FCP_UF_Destino.Name = "gridColumn_FCP_UF_Destino";
            this.gridColumn_FCP_UF_Destino.OptionsColumn.FixedWidth = true;
            this.gridColumn_FCP_UF_Destino.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_FCP_UF_Destino", "{0:C2}")});
            this.gridColumn_FCP_UF_Destino.Width = 110;
            // 
            // gridColumn_PV_Emissao
            // 
            this.gridColumn_PV_Emissao.Caption = "PV Emissão";
            this.gridColumn_PV_Emissao.FieldName = "GridCol_PV_Emissao";
            this.gridColumn_PV_Emissao.Name = "gridColumn_PV_Emissao";
            this.gridColumn_PV_Emissao.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_PV_Troca
            // 
            this.gridColumn_PV_Troca.Caption = "PV Troca";
            this.gridColumn_PV_Troca.FieldName = "GridCol_PV_Troca";
            this.gridColumn_PV_Troca.Name = "gridColumn_PV_Troca";
            // 
            // gridColumn_Filial
            // 
            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "GridCol_Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            // 
            // gridColumn_Valor_Frete_CTe
            // 
            this.gridColumn_Valor_Frete_CTe.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Frete_CTe.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Frete_CTe.Caption = "Valor Frete CT-e";
            this.gridColumn_Valor_Frete_CTe.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Frete_CTe.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Frete_CTe.FieldName = "GridCol_Valor_Frete_CTe";
            this.gridColumn_Valor_Frete_CTe.Name = "gridColumn_Valor_Frete_CTe";
            this.gridColumn_Valor_Frete_CTe.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Frete_CTe.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Frete_CTe", "{0:C2}")});
            this.gridColumn_Valor_Frete_CTe.Width = 110;
            // 
            // gridColumn_Desconto_Medio_Perc
            // 
            this.gridColumn_Desconto_Medio_Perc.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Desconto_Medio_Perc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Desconto_Medio_Perc.Caption = "% Desconto Médio";
            this.gridColumn_Desconto_Medio_Perc.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Desconto_Medio_Perc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Desconto_Medio_Perc.FieldName = "GridCol_Desconto_Medio_Perc";
            this.gridColumn_Desconto_Medio_Perc.Name = "gridColumn_Desconto_Medio_Perc";
            // 
            // gridColumn_Destinatario_Codigo
            // 
            this.gridColumn_Destinatario_Codigo.Caption = "Destinatário Código";
            this.gridColumn_Destinatario_Codigo.FieldName = "GridCol_Destinatario_Codigo";
            this.gridColumn_Destinatario_Codigo.Name = "gridColumn_Destinatario_Codigo";
            // 
            // gridColumn_Destinatario_Tipo
            // 
            this.gridColumn_Destinatario_Tipo.Caption = "Destinatário Tipo";
            this.gridColumn_Destinatario_Tipo.FieldName = "GridCol_Destinatario_Tipo";
            this.gridColumn_Destinatario_Tipo.Name = "gridColumn_Destinatario_Tipo";
            // 
            // gridColumn_Tipo_Nota
            // 
            this.gridColumn_Tipo_Nota.Caption = "Tipo de Nota";
            this.gridColumn_Tipo_Nota.FieldName = "GridCol_Tipo_Nota";
            this.gridColumn_Tipo_Nota.Name = "gridColumn_Tipo_Nota";
            // 
            // gridColumn_CFOP
            // 
            this.gridColumn_CFOP.Caption = "CFOP";
            this.gridColumn_CFOP.FieldName = "GridCol_CFOP";
            this.gridColumn_CFOP.Name = "gridColumn_CFOP";
            // 
            // gridColumn_Serie_Modelo
            // 
            this.gridColumn_Serie_Modelo.Caption = "Série Modelo";
            this.gridColumn_Serie_Modelo.FieldName = "GridCol_Serie_Modelo";
            this.gridColumn_Serie_Modelo.Name = "gridColumn_Serie_Modelo";
            // 
            // gridColumn_Qtde_Itens
            // 
            this.gridColumn_Qtde_Itens.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Itens.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Qtde_Itens.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Itens.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Qtde_Itens.Caption = "Qtde Itens";
            this.gridColumn_Qtde_Itens.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Qtde_Itens.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Itens.FieldName = "GridCol_Qtde_Itens";
            this.gridColumn_Qtde_Itens.Name = "gridColumn_Qtde_Itens";
            // 
            // xtraUserControl_Filtros
            // 
            this.xtraUserControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            this.xtraUserControl_Filtros.Size = new System.Drawing.Size(1002, 185);
            this.xtraUserControl_Filtros.TabIndex = 7;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("shipment", "image://svgimages/outlook inspired/shipment.svg");
            this.svgImageCollection.Add("snapdeletelist", "image://svgimages/snap/snapdeletelist.svg");
            this.svgImageCollection.Add("printquick", "image://svgimages/outlook inspired/printquick.svg");
            this.svgImageCollection.Add("exporttoxml", "image://svgimages/export/exporttoxml.svg");
            this.svgImageCollection.Add("actions_send", "image://svgimages/icon builder/actions_send.svg");
            this.svgImageCollection.Add("bo_product_group", "image://svgimages/business objects/bo_product_group.svg");
            this.svgImageCollection.Add("undo", "image://svgimages/history/undo.svg");
            // 
            // uscManutencao_Nota_Propria_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_Nota_Propria_Sintetico";
            this.Size = new System.Drawing.Size(1002, 559);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
