/*
 * Lists own-issued fiscal notes in a grid filled from a stored procedure that a separate filter
 * control builds, and drives ribbon buttons that act on the focused or checked rows. The host
 * calls Inicializar_Componentes, assigns the filter through CALTARIX_Componente_Filtro, calls
 * Carregar_Filtro and Criar_Ribbon, and then Atualizar_Grid loads data on a worker task. Focus and
 * selection events on the grid rerun Gerenciar_Ribbon, which enables each button from how many
 * rows are picked and whether every picked row has series model 55. The handlers read
 * GridCol_fiou_id or GridCol_fiou_pkey from the rows and pass them to shared utilities for DANFE
 * printing, PDF and XML export, e-mail, cancellation, attachments and dispatch data. Several
 * handlers reload the grid after a successful change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Faturamento.Manutencao_Faturamento;
using BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria;
using BriveVan.Objetos;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Spreadsheet;
using DevExpress.Pdf;
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.Util;

namespace BriveVan.Faturamento.Manutencao_Notas
{
    internal partial class uscManutencao_Nota_Propria_Sintetico : UserControl
    {
        #region _ Membros _
        /// <summary>
        /// Form given to the constructor, passed on to the cancellation and navigation utilities
        /// used by the New, Details and Cancel buttons.
        /// </summary>
        private Form myOwner;
        /// <summary>
        /// Ribbon of the page passed to Criar_Ribbon. It stays null until then, and while it is
        /// null Gerenciar_Ribbon returns without touching anything.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Parsed into a Guid and used with the logged-in user to load saved grid layouts, so a
        /// different value loads a different set of layouts.
        /// </summary>
        private const String myGrid_Layout_ID = "F5AD0E14-89CD-47E2-9E35-DF8A59FBF64B";
        /// <summary>
        /// Filter control that builds the stored procedure call for Atualizar_Grid. It is set only
        /// from outside through CALTARIX_Componente_Filtro.
        /// </summary>
        private uscManutencao_Nota_Propria_Filtro myUscManutencao_Nota_Propria_Filtro;
        #endregion
        #region Inicialização
        //---------------------------------------------------------------------
        public uscManutencao_Nota_Propria_Sintetico(Form owner)
        {
            myOwner = owner;
            InitializeComponent();
            // A double-click on a row does the same as the Details button. That handler ignores
            // its event args, so null is passed.
            gridView_Consulta.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
            // Button states depend on both the focused row and the checked rows, so both events
            // recompute them.
            gridView_Consulta.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Consulta.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
        }
        //---------------------------------------------------------------------
        public void Inicializar_Componentes()
        {
            // Binds the shared options toolbar to this view. Columns, expand, collapse, export and
            // print are offered, while mark, unmark, edit and process stay hidden.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Consulta;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
			caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
			// Layouts are loaded only after the toolbar has a view to control, which the
			// assignment above provides.
			caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
            // The grid is read-only, with auto-filter row, footer, group panel, search panel and
            // checkbox selection. CALTARIX_Ajustar_UI applies these settings to the view.
            ExtGridView.GridView_Atributos tAtributos = new ExtGridView.GridView_Atributos()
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
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, tAtributos);
            // Preview rows show the sein_memo field set as PreviewFieldName in the designer, and
            // the line count is computed for each row.
            gridView_Consulta.OptionsView.ShowPreview = true;
            gridView_Consulta.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            gridView_Consulta.OptionsView.AutoCalcPreviewLineCount = true;
            // Sets the buttons for the current, usually empty, grid. If Criar_Ribbon has not run
            // yet, this returns at once.
            Gerenciar_Ribbon();
        }
        //---------------------------------------------------------------------
        public uscManutencao_Nota_Propria_Filtro CALTARIX_Componente_Filtro
        {
            // Write-only. Carregar_Filtro and Atualizar_Grid read the stored control, so this must
            // be set before either of them is called.
            set
            {
                myUscManutencao_Nota_Propria_Filtro = value;
            }
        }
        //---------------------------------------------------------------------
        public GridView CALTARIX_GridView
        {
            get
            {
                return gridView_Consulta;
            }
        }
        //---------------------------------------------------------------------
        public bool CALTARIX_Trabalhando
        {
            // Mirrors the grid's progress panel. The getter reports whether it is showing, and the
            // setter starts it on true and rests it on false.
            get
            {
                return gridControl_Consulta.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                if (value) gridControl_Consulta.CALTARIX_Trabalho_Iniciar_ProgressPanel(); else gridControl_Consulta.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }
        //---------------------------------------------------------------------
        public void Carregar_Filtro()
        {
            xtraUserControl_Filtros.Controls.Clear();
            // The filter control must be assigned through CALTARIX_Componente_Filtro before this runs,
            // and Atualizar_Grid also needs it.
            xtraUserControl_Filtros.Controls.Add(myUscManutencao_Nota_Propria_Filtro);
        }
        //---------------------------------------------------------------------
        public async Task Atualizar_Grid()
        {
            Boolean bFiltro;
            // The filter builds the procedure call from its own fields. When bFiltro comes back
            // false, the user must confirm RES_LBL_00072; answering No returns before the progress
            // panel starts or the grid changes.
            CALTARIX.Stored_Procedure objSP = myUscManutencao_Nota_Propria_Filtro.CALTARIX_Montar_Stored_Procedure("sp_uscManutencao_Nota_Propria_Sintetico_Atualizar_Grid", out bFiltro, false);
            if (!bFiltro)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00072) == DialogResult.No) return;
            }
            // The procedure runs on a thread-pool task so the UI thread stays free. The await
            // resumes on the UI thread, so DataSource is assigned there.
            CALTARIX_Trabalhando = true;
            try
            {
                // Carregar_Stored_Procedure reports failure by returning an Exception rather than
                // throwing. On success, only the first table of the returned DataSet is bound, and
                // any other tables are ignored.
                Exception exErro = await Task.Run(() => UtilManutencao.Carregar_Stored_Procedure(objSP));
                if (exErro == null) gridControl_Consulta.DataSource = objSP.Retorno_DataSet.Tables[0]; else Util.Erros.Processar_Erro(exErro);
            }
            catch (Exception ex)
            {
                // Catches anything thrown outside the returned-error path, such as a missing
                // table, and routes it to the same error handler.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Runs on every path, including errors, so the buttons match whatever the grid now
                // holds and the progress panel never stays on.
                Gerenciar_Ribbon();
                CALTARIX_Trabalhando = false;
            }
        }
        #endregion
        #region _ Ribbon _
        /// <summary>
        /// Single-record buttons (details, cancel, attachments, dispatch) need exactly one key in
        /// GridCol_fiou_pkey. The two DANFE items and XML save need at least one key plus model 55
        /// on every picked row, and e-mail needs exactly one key plus model 55. Example: rows with
        /// models "55" and "65" disable DANFE; two rows that both start "55" enable DANFE but not
        /// e-mail.
        /// </summary>
        private void Gerenciar_Ribbon()
		{
			if (myRibbonControl == null) return;
			try
			{
				List<Int32> lstHandles = gridView_Consulta.CALTARIX_Pegar_RowHandles();
                // Starts true and turns false at the first row whose model prefix differs, or when
                // no row handles come back.
                Boolean bNotaModelo55 = true;
                if (lstHandles.Count >= 1)
                {
                    foreach (Int32 iHandle in lstHandles)
                    {
                        // Only the first two characters of the model text are compared. A null
                        // cell or a shorter text throws here, before any button is set, and the
                        // empty catch then leaves every button as it was.
                        if (gridView_Consulta.GetRowCellValue(iHandle, "GridCol_Serie_Modelo").ToString().Substring(0, 2) != "55")
                        {
                            bNotaModelo55 = false;
                            break;
                        }
                    }
                }
                else
                {
                    bNotaModelo55 = false;
                }
				// Keys are counted separately from the handles above, and every enable rule below
				// uses the key count.
				List<String> lstChaves = gridView_Consulta.CALTARIX_Pegar_Chaves("GridCol_fiou_pkey");
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = lstChaves.Count == 1;
				myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar").Enabled = lstChaves.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Anexos").Enabled = lstChaves.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Volumes").Enabled = lstChaves.Count == 1;
                // These two items sit in the drop-down menu attached to barButton_DANFE in
                // Criar_Ribbon, so they are found through that button.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_DANFE").CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_DANFE").Enabled = (lstChaves.Count < 1 ? false : bNotaModelo55);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_DANFE").CALTARIX_FindBarButtonItemByName("barButtonItem_Salvar_PDF_DANFE").Enabled = (lstChaves.Count < 1 ? false : bNotaModelo55);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Salvar_XML_DFe").Enabled = (lstChaves.Count < 1 ? false : bNotaModelo55);
                // Uses != 1 instead of the < 1 test above, so e-mail needs exactly one key.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Enviar_Email").Enabled = (lstChaves.Count != 1 ? false : bNotaModelo55);
			}
			catch { }
		}
		//---------------------------------------------------------------------
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
		{
			// Stores the ribbon for Gerenciar_Ribbon, which looks buttons up by the names given
			// below. Renaming a button here without changing the lookup leaves its state
			// unmanaged.
			myRibbonControl = objRibbonPage.Ribbon;
			var group = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
			group.Tag = "##";
            // ---------------------------
			var novo = group.CALTARIX_Criar_Botao_Novo(null, true);
            novo.ItemClick += ObjBotao_Novo_ItemClick;
			var detalhes = group.CALTARIX_Criar_Botao_Detalhes(null, true);
            detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;
            var cancelar = group.CALTARIX_Criar_Botao("Cancelar Documento", "barButtonItem_Cancelar", svgImageCollection["snapdeletelist"], null, true);
            cancelar.ItemClick += ObjBotao_Cancelar_ItemClick;
            // ---------------------------
            var fiscal = objRibbonPage.CALTARIX_Criar_Grupo("Fiscal", "ribbonPageGroup_Fiscal");
            fiscal.Tag = "##";
            // ---------------------------
            var objBarManDANFE = new BarManager();
            var objBotaoImprimirDANFE = new BarButtonItem(objBarManDANFE, "Imprimir DANFE NF-e");
            objBotaoImprimirDANFE.Name = "barButtonItem_Imprimir_DANFE";
            objBotaoImprimirDANFE.ItemClick += ObjBotao_Imprimir_DANFE_ItemClick;
            // This same item is also added under Arquivos Fiscais below. The one object therefore
            // appears in two menus and shares its click handler and enabled state.
            var objBotao_ImprimirDANFE_Disco_PDF = new BarButtonItem(objBarManDANFE, "Salvar PDF do DANFE no disco");
            objBotao_ImprimirDANFE_Disco_PDF.Name = "barButtonItem_Salvar_PDF_DANFE";
            objBotao_ImprimirDANFE_Disco_PDF.ItemClick += BarButtonItem_Imprimir_DANFE_Disco_PDF_ItemClick;
            var objBotaoDANFE_Modos = new DevExpress.XtraBars.PopupMenu();
            objBotaoDANFE_Modos.AddItem(objBotaoImprimirDANFE);
            objBotaoDANFE_Modos.AddItem(objBotao_ImprimirDANFE_Disco_PDF);
            var btn_DANFE = fiscal.CALTARIX_Criar_Botao("Imprimir DANFE", "barButton_DANFE", svgImageCollection["printquick"], null, true);
            btn_DANFE.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            btn_DANFE.DropDownControl = objBotaoDANFE_Modos;
            // Clicking the main part of the drop-down button prints straight away, like the menu's
            // print item.
            btn_DANFE.ItemClick += ObjBotao_Imprimir_DANFE_ItemClick;
            var objBotao_Salvar_XML = fiscal.CALTARIX_Criar_Botao("Salvar XML da DF-e no disco", "barButtonItem_Salvar_XML_DFe", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false);
            objBotao_Salvar_XML.ItemClick += ObjBotao_Salvar_XML_ItemClick;
            // Groups the XML item and the same PDF item created above under one sub-menu.
            var objBotao_Arquivos = fiscal.CALTARIX_Criar_BarSubItem("Arquivos Fiscais", "barSubItem_Arquivos_Fiscais", svgImageCollection["exporttoxml"]);
            objBotao_Arquivos.AddItem(objBotao_Salvar_XML);
            objBotao_Arquivos.AddItem(objBotao_ImprimirDANFE_Disco_PDF);
            // ---------------------------
            var btnEnviarEmail = fiscal.CALTARIX_Criar_Botao("Enviar por E-mail", "barButtonItem_Enviar_Email", svgImageCollection["actions_send"], null, true);
            btnEnviarEmail.ItemClick += ObjBotao_Enviar_Email_ItemClick;
			var logistica = objRibbonPage.CALTARIX_Criar_Grupo("Logística", "ribbonPageGroup_Logistica");
			logistica.Tag = "##";
                                  // ---------------------------
			var objVolumes = logistica.CALTARIX_Criar_Botao("Informações de Despacho", "barButtonItem_Volumes", svgImageCollection["shipment"], null, true);
			objVolumes.ItemClick += ObjBotao_Despacho_ItemClick;
			var manutencao = objRibbonPage.CALTARIX_Criar_Grupo("Avançado", "ribbonPageGroup_Avancado");
			manutencao.Tag = "##";
                                   // ---------------------------
			var objBotaoAnexo = manutencao.CALTARIX_Criar_Botao_Anexos(null, true);
            objBotaoAnexo.ItemClick += ObjBotao_Anexos_ItemClick;
			var fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
			fechar.Tag = "##";
            // ---------------------------
            var objBotaoFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(fechar, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.ic_close, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.ic_close, null, true);
            // Closes ParentForm, the form that contains this control, which may differ from
            // myOwner.
            objBotaoFechar.ItemClick += (e, s) => { ParentForm.Close(); };
        }
        /// <summary>
        /// Acts on the focused row only, after the user confirms. Possui_Suporte_Envio_Email checks
        /// the document type first, and an unsupported type gets a warning and nothing is sent. The
        /// send runs on the UI thread, and the grid reloads only when no error comes back.
        /// </summary>
        private async void ObjBotao_Enviar_Email_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Consulta.FocusedRowHandle < 0) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma envio do documento por email?") == DialogResult.No) return;
            var iID = Convert.ToInt32(gridView_Consulta.GetFocusedRowCellValue("GridCol_fiou_id"));
            List<BriveVan.Componentes.Util.Faturamento.ResultadoSuporteEnvioEmail> lstModelos = null;
            if (!BriveVan.Componentes.Util.Faturamento.Possui_Suporte_Envio_Email(new List<int>() { iID }, ref lstModelos))
            {
                Util.Mensagem.Exibir_Aviso("Esse tipo de documento não possui suporte a envio por e-mail.");
                return;
            }
            var exErro = BriveVan.Faturamento.Manutencao_Faturamento.UtilFaturamento.Enviar_Email_DFe_Alrerao(iID);
            if (exErro != null) Util.Erros.Processar_Erro(exErro); else await Atualizar_Grid();
        }
        private void ObjBotao_Salvar_XML_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Gathers fiou_id from every picked row in handle order. With no rows, the method
            // returns before the folder dialog opens.
            var lstHandles = gridView_Consulta.CALTARIX_Pegar_RowHandles();
            if (lstHandles.Count == 0) return;
            var lstIDs = new List<Int32>();
            foreach (var iHandle in lstHandles)
            {
                lstIDs.Add(Convert.ToInt32(gridView_Consulta.GetRowCellValue(iHandle, "GridCol_fiou_id")));
            }
            DevExpress.XtraEditors.XtraFolderBrowserDialog objFolderDialog = new DevExpress.XtraEditors.XtraFolderBrowserDialog();
            objFolderDialog.DialogStyle = DevExpress.Utils.CommonDialogs.FolderBrowserDialogStyle.Wide;
            objFolderDialog.Description = "Selecione a pasta para salvar o(s) XML(s)";
            if (objFolderDialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen path is upper-cased and always ends in a backslash before it is
                // passed to Serializar_XML_DFe.
                String sFolder = objFolderDialog.SelectedPath.ToUpper();
                if (!sFolder.EndsWith("\\")) sFolder += "\\";
                // With several IDs, the batch progress window gets one Incrementar per callback,
                // marked OK or Erro with the callback's message. A single ID uses the plain busy
                // indicator and shows one message at the end.
                if (lstIDs.Count > 1)
                {
                    Util.Trabalho.Lote.Iniciar(FindForm(), lstIDs.Count, "Exportando XML(s), aguarde...");
                    var exErro = BriveVan.Componentes.Util.Faturamento.Serializar_XML_DFe(lstIDs, sFolder,
                        delegate (int fiou_id, Boolean bSucesso, String sMensagem, int iAtual, int iTotal)
                        {
                            Util.Trabalho.Lote.Incrementar(bSucesso ? _Util.frmBatch_Work.eSit.OK : _Util.frmBatch_Work.eSit.Erro, sMensagem, true);
                        });
                    Util.Trabalho.Lote.Descansar("Processo de exportação concluído");
                    if (exErro != null) Util.Erros.Processar_Erro(exErro);
                } else
                {
                    Util.Trabalho.Iniciar();
                    // Default text kept if the callback never runs for the single ID. When the
                    // callback does run, its message replaces this one.
                    String sResultado = $"Não foi possível localizar a Nota Fiscal Própria. Registro não encontrado para fiou_id = {lstIDs[0]}";
                    var exErro = BriveVan.Componentes.Util.Faturamento.Serializar_XML_DFe(lstIDs, sFolder,
                        delegate (int fiou_id, Boolean bSucesso, String sMensagem, int iAtual, int iTotal)
                        {
                            sResultado = sMensagem;
                        });
                    Util.Trabalho.Descansar();
                    // On success, the single-ID path shows the last callback message or the
                    // default above, owned by this control.
                    if (exErro != null) Util.Erros.Processar_Erro(exErro); else Util.Mensagem.Exibir_Informacao(sResultado, this);
                }
            }
        }
        private void BarButtonItem_Imprimir_DANFE_Disco_PDF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // IDs come from the picked rows. frmDANFE_PDF_Disco, told how many there are, returns
            // the target folder and whether to merge the output into one file.
            var lstHandles = gridView_Consulta.CALTARIX_Pegar_RowHandles();
            if (lstHandles.Count == 0) return;
            var lstIDs = new List<Int32>();
            foreach (var iHandle in lstHandles)
            {
                lstIDs.Add(Convert.ToInt32(gridView_Consulta.GetRowCellValue(iHandle, "GridCol_fiou_id")));
            }
            var objForm = new frmDANFE_PDF_Disco(lstIDs.Count);
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                var objModoRendererizacao = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo();
                objModoRendererizacao.Exportacao_Caminho = objForm.Caminho;
                // One row gives DANFE_ plus the note number, for example DANFE_1234. Several rows
                // give DANFES_, the row count and a yyyy_MM_dd_HHmmss timestamp, for example
                // DANFES_3_ followed by the timestamp.
                if (lstHandles.Count == 1)
                    objModoRendererizacao.Exportacao_Nome_Sem_Extensao = $"DANFE_{gridView_Consulta.GetRowCellValue(lstHandles[0], "GridCol_Nota")}";
                else
                    objModoRendererizacao.Exportacao_Nome_Sem_Extensao = $"DANFES_{lstHandles.Count}_{DateTime.Now.ToString("yyyy_MM_dd_HHmmss")}";

                if (objForm.Unificar)
                {
                    objModoRendererizacao.Modo_Renderizacao = BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo.eModo.RPT_PDF_Exportar_Unificar;

                    // verifica se o no destinatário e único e alerta
                    var sDestinatario = string.Empty;
                    // The first row's recipient code becomes the reference. At the first row that
                    // differs the user is asked once: No cancels the whole export, while Yes stops
                    // the scan.
                    foreach (var iHandle in lstHandles)
                    {
                        if (sDestinatario == string.Empty)
                        {
                            sDestinatario = gridView_Consulta.GetRowCellValue(iHandle, "GridCol_Destinatario_Codigo").ToString();
                        }
                        else
                        {
                            if (gridView_Consulta.GetRowCellValue(iHandle, "GridCol_Destinatario_Codigo").ToString() != sDestinatario)
                            {
                                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Os documentos marcados parecem ser de destinatários diferentes. Confirma geração de PDF unificado?") == DialogResult.No) return;
                                break;
                            }
                        }


                    }
                }
                else
                    objModoRendererizacao.Modo_Renderizacao = BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo.eModo.RPT_PDF_Exportar;

                List<String> sArquivos = null;
                // In batch mode, the third argument to Incrementar is true only for failures and
                // for the ETAPA_2 stage. Each callback still counts as one step in the progress
                // window.
                if (lstIDs.Count > 1)
                {
                    Util.Trabalho.Lote.Iniciar(FindForm(), lstIDs.Count, "Gerando DANFE(s) em PDF, aguarde...");
                    var exErro = BriveVan.Componentes.Util.Faturamento.DFe_NFe_Imprimir_DANFE(lstIDs, objModoRendererizacao, ref sArquivos,
                        delegate(BriveVan.Componentes.Util.Faturamento.eEtapa_DANFE etapa, Boolean bSucesso, String sDocumento, String sMensagem, int iAtual, int iTotal)
                        {
                            Util.Trabalho.Lote.Incrementar(bSucesso ? _Util.frmBatch_Work.eSit.OK : _Util.frmBatch_Work.eSit.Erro, sMensagem, !bSucesso || etapa == BriveVan.Componentes.Util.Faturamento.eEtapa_DANFE.ETAPA_2);
                        }, true);
                    Util.Trabalho.Lote.Descansar("Geração de PDF concluída");
                    if (exErro != null) Util.Erros.Processar_Erro(exErro);
                }
                else
                {
                    Util.Trabalho.Iniciar();
                    // A single ID passes no callback, uses the plain busy indicator, and ends with
                    // a completion message when no error comes back.
                    var exErro = BriveVan.Componentes.Util.Faturamento.DFe_NFe_Imprimir_DANFE(lstIDs, objModoRendererizacao, ref sArquivos, null);
                    Util.Trabalho.Descansar();
                    if (exErro != null) Util.Erros.Processar_Erro(exErro); else Util.Mensagem.Exibir_Informacao("Geração de PDF concluída.");
                }
            }
        }
        private async void ObjBotao_Imprimir_DANFE_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)        
        {
			// Sends every picked row to on-screen rendering. No rows means nothing happens.
			var lstHandles = gridView_Consulta.CALTARIX_Pegar_RowHandles();
			if (lstHandles.Count == 0) return;
			var lstIDs = new List<Int32>();
			foreach (var iHandle in lstHandles)
			{
				lstIDs.Add(Convert.ToInt32(gridView_Consulta.GetRowCellValue(iHandle, "GridCol_fiou_id")));
			}
            Util.Trabalho.Iniciar();
            var objModoRendererizacao = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo();
            // Several IDs go into one unified on-screen report (RPT_Tela_Unificado), while one ID
            // uses RPT_Tela.
            if (lstIDs.Count > 1)
                objModoRendererizacao.Modo_Renderizacao = BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo.eModo.RPT_Tela_Unificado;
            else
                objModoRendererizacao.Modo_Renderizacao = BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo.eModo.RPT_Tela;
            List<String> sArquivos = null;
            var exErro = BriveVan.Componentes.Util.Faturamento.DFe_NFe_Imprimir_DANFE(lstIDs, objModoRendererizacao, ref sArquivos, null);
            Util.Trabalho.Descansar();
            if (exErro != null) Util.Erros.Processar_Erro(exErro);
        }
        //---------------------------------------------------------------------
        private async void ObjBotao_Cancelar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only the first picked handle is cancelled. Gerenciar_Ribbon enables this button only
            // when there is exactly one key.
            var lstHandles = gridView_Consulta.CALTARIX_Pegar_RowHandles();
            if (lstHandles.Count == 0) return;
            var iFiou_ID = Convert.ToInt32(gridView_Consulta.GetRowCellValue(lstHandles[0], "GridCol_fiou_id"));
            var bCancelou = false;
            // Cancelar_Nota uses myOwner and reports through bCancelou whether cancellation
            // actually happened. The grid reloads only in that case, so declining inside it leaves
            // the grid untouched.
            var exErro = UtilManutencao.Cancelar_Nota(myOwner, iFiou_ID, out bCancelou);
            if (exErro != null) Util.Erros.Processar_Erro(exErro); else if (bCancelou) await Atualizar_Grid();
        }
        //---------------------------------------------------------------------
        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the manual-entry screen under myOwner. The grid here is not reloaded
            // afterwards.
            var exErro = Util.Navegacao_Rapida.Abrir_Tela_Inclusao_Manual_Novo(myOwner);
            if (exErro != null) Util.Erros.Processar_Erro(exErro);
        }
        //---------------------------------------------------------------------
        private async void ObjBotao_Anexos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The attachments form is loaded with a note object carrying only the ID. The busy
            // indicator is released before the modal dialog opens, and an OK result reloads the
            // grid.
            if (gridView_Consulta.FocusedRowHandle < 0) return;
            Util.Trabalho.Iniciar();
            var iID = Convert.ToInt32(gridView_Consulta.GetFocusedRowCellValue("GridCol_fiou_id"));
            var objForm = new frmNota_Fiscal_Propria_Anexos();
            objForm.Carregar(new clsNota_Fiscal_Propria(null) { ID = iID });
            Util.Trabalho.Descansar();
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                await Atualizar_Grid();
            }
        }
        //---------------------------------------------------------------------
        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Reads fiou_id from the focused row rather than from the checked rows, then opens the
            // details screen under myOwner.
            if (gridView_Consulta.FocusedRowHandle < 0) return;
            Util.Trabalho.Iniciar();
            var iFiou_ID = Convert.ToInt32(gridView_Consulta.GetFocusedRowCellValue("GridCol_fiou_id"));
            var exErro = Util.Navegacao_Rapida.Detalhar_Tela_Nota_Fiscal_Propria(myOwner, iFiou_ID);
            if (exErro != null) Util.Erros.Processar_Erro(exErro);
        }
        //---------------------------------------------------------------------
		private void ObjBotao_Despacho_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            // The dispatch form identifies the note by its pkey string rather than the numeric ID.
            // Its dialog result is not checked, so the grid is not reloaded afterwards.
            if (gridView_Consulta.FocusedRowHandle < 0) return;
            Util.Trabalho.Iniciar();
            var objForm = new frmNota_Fiscal_Propria_Despacho();
            objForm.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria(null) { Pkey = gridView_Consulta.GetFocusedRowCellValue("GridCol_fiou_pkey").ToString() };
            objForm.Carregar();
            Util.Trabalho.Descansar();
            objForm.ShowDialog();
        }
        #endregion
    }
}
