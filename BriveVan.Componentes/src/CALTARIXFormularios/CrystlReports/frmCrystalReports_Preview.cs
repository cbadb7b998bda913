/*
 * Shows a Crystal Reports document in a maximized ribbon window and lets the user print it, reload
 * it, export it or mail it, and copy a page as an image. The constructor wires every ribbon button
 * to a handler. When the form is first shown it fills the captions and hands the wrapper's
 * document to the viewer. Page setup and restore both change that shared document, feed it to the
 * viewer again, refresh the status line and clear the cached PDF that the copy buttons use.
 * Closing the window detaches the viewer and then closes the wrapper's report.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Global;
using CALTARIX.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using CrystalDecisions.Shared;
using Outlook = Microsoft.Office.Interop.Outlook;


namespace BriveVan.Componentes.CALTARIXFormularios.CrystlReports {
    public class frmCrystalReports_Preview : DevExpress.XtraBars.Ribbon.RibbonForm {
        /// <summary>
        /// Built in Inicializar_Componentes rather than by the designer, so it exists only once the
        /// constructor has called that method.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer myViewer;
        /// <summary>
        /// Supplies the document, the .rpt path and name, and the saved print configuration. It is
        /// read on every action, so a new document from CALTARIX_Renderizar is picked up with no
        /// other change here.
        /// </summary>
        private BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports myCALTARIXCrystalReports;
        /// <summary>
        /// Null means stale. It is filled on demand by Pegar_Pdf_Copiar_Imagem and cleared by every
        /// path that reloads or reconfigures the document.
        /// </summary>
        private byte[] myPdf_Copiar_Imagem;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Main;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_RPT;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_DataHora;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Imprimir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar_Disco_PDF;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar_Disco_DOCX;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraEditors.XtraSaveFileDialog xtraSaveFileDialog;
        private DevExpress.XtraBars.BarSubItem barSubItem_Exportar_Outros;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar_Disco_XLSX;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar_Disco_HTML;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar_Disco_RTF;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar_Disco_Outros;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar_Email_PDF;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Copiar_Imagem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Editar_Copiar_Imagem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Setup;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Restaurar_Padrao;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_Impressora;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_SessionID;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;

        /// <summary>
        /// Read only in the Shown handler, so a change made after the window appears has no effect.
        /// </summary>
        public string CALTARIX_Tiulo_Janela { get; set; } = string.Empty;
        /// <summary>
        /// Set without an extension. _Pegar_Nome_Arquivo appends one per export.
        /// </summary>
        public string CALTARIX_Nome_Arquivo_Exportacao { get; set; } = string.Empty;

        /// <summary>
        /// The wrapper's document and file name are first read when the form is shown, so the
        /// caller can prepare them up to that point.
        /// </summary>
        public frmCrystalReports_Preview(BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports caltarixCrystalReports) {
            InitializeComponent();
            // This must follow InitializeComponent, because it adds the viewer to
            // xtraUserControl_Main, which that method creates.
            Inicializar_Componentes();
            myCALTARIXCrystalReports = caltarixCrystalReports;

            // Title, captions and report source are set on Shown, not in the constructor, so
            // properties the caller sets after construction, such as CALTARIX_Tiulo_Janela, are
            // already in place. A blank title falls back to the .rpt file name.
            this.Shown += (s, e) => {
                if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(CALTARIX_Tiulo_Janela))
                    this.Text = myCALTARIXCrystalReports.CALTARIX_Arquivo_RPT;
                else
                    this.Text = CALTARIX_Tiulo_Janela;

                // The session comes from the global session state, read once when the window is
                // shown.
                barStaticItem_SessionID.Caption = "Sessão ID: " + GlobalUtil.Sessao.Sessao_Atual.ID;
                // The path and the file name are joined as they stand, with no separator added
                // between them.
                barStaticItem_RPT.Caption = "Local: " + myCALTARIXCrystalReports.CALTARIX_Caminho_Relatorio + myCALTARIXCrystalReports.CALTARIX_Arquivo_RPT;
                // The time is taken when the form is shown and is not updated by Recarregar, page
                // setup or restore.
                barStaticItem_DataHora.Caption = $"Gerado às {DateTime.Now}";
                // This also sets whether Restaurar Padrão is enabled, which the designer leaves
                // off until now.
                Atualizar_Status_Impressao();
                // The print mode is set before the report is attached, and Imprimir's PrintReport
                // call uses this mode.
                myViewer.PrintMode = CrystalDecisions.Windows.Forms.PrintMode.Pdf;
                myViewer.ReportSource = myCALTARIXCrystalReports.CALTARIX_ReportDocument;
            };

            // The viewer is detached before the report is closed, so it never holds a document
            // that CALTARIX_Fechar has released.
            this.FormClosing += (s, e) => {
                myViewer.ReportSource = null;
                myCALTARIXCrystalReports.CALTARIX_Fechar();
            };

            // Printing goes through the viewer, so it uses whatever print options the document
            // holds after page setup or restore.
            barButtonItem_Imprimir.ItemClick += (s, _) => myViewer.PrintReport();
            // ReportRefresh below clears the cache as well, for refreshes the viewer runs on its
            // own.
            barButtonItem_Atualizar.ItemClick += (s, _) => { myPdf_Copiar_Imagem = null; myViewer.RefreshReport(); };
            myViewer.ReportRefresh += (s, _) => myPdf_Copiar_Imagem = null;
            barButtonItem_Setup.ItemClick += BarButtonItem_Setup_ItemClick;
            barButtonItem_Restaurar_Padrao.ItemClick += BarButtonItem_Restaurar_Padrao_ItemClick;

            barButtonItem_Exportar_Disco_PDF.ItemClick += (s, _) => _Salvar_Como("pdf");
            barButtonItem_Exportar_Disco_DOCX.ItemClick += (s, _) => _Salvar_Como("doc");
            barButtonItem_Exportar_Disco_XLSX.ItemClick += (s, _) => _Salvar_Como("xls");
            barButtonItem_Exportar_Disco_HTML.ItemClick += (s, _) => _Salvar_Como("html");
            barButtonItem_Exportar_Disco_RTF.ItemClick += (s, _) => _Salvar_Como("rtf");
            // This opens the viewer's own export dialog, which picks its own format and path and
            // skips _Pegar_Nome_Arquivo.
            barButtonItem_Exportar_Disco_Outros.ItemClick += (s, _) => myViewer.ExportReport();
            barButtonItem_Exportar_Email_PDF.ItemClick += BarButtonItem_Exportar_Email_PDF_ItemClick;
            // The exporter is passed as a method, so the PDF is built only when a copy is
            // requested. The page number is read at click time.
            barButtonItem_Copiar_Imagem.ItemClick += async (s, _) => await clsCopiar_Pagina_Imagem.Copiar(this, Pegar_Pdf_Copiar_Imagem, myViewer.GetCurrentPageNumber(), false);
            barButtonItem_Editar_Copiar_Imagem.ItemClick += async (s, _) => await clsCopiar_Pagina_Imagem.Copiar(this, Pegar_Pdf_Copiar_Imagem, myViewer.GetCurrentPageNumber(), true);
            // Close raises FormClosing, which detaches the viewer and closes the report.
            barButtonItem_Fechar.ItemClick += (s, _) => this.Close();
        }

        /// <summary>
        /// Shows a PageSetupDialog seeded from the saved or default configuration, builds a new
        /// configuration from the result, applies it to the live document, shows the document again
        /// and saves the configuration for this .rpt. Any failure before the save releases the busy
        /// state and goes to the global error handler.
        /// </summary>
        private void BarButtonItem_Setup_ItemClick(object sender, ItemClickEventArgs e) {
            try {
                // This is the same instance the viewer shows, so Aplicar below changes the preview
                // in place.
                CrystalDecisions.CrystalReports.Engine.ReportDocument myReportDocument = myCALTARIXCrystalReports.CALTARIX_ReportDocument;

                // This only informs the user; the setup still goes on.
                if (myReportDocument.PrintOptions.DissociatePageSizeAndPrinterPaperSize) {
                    GlobalUtil.Mensagem.Exibir_Informacao(
                        "Este modelo de relatório tem o tamanho de página fixo. O papel " +
                        "e a orientação escolhidos valem para a impressora, mas a página no " +
                        "preview continua no tamanho do modelo. As margens mudam normalmente.");
                }

                // With no configuration yet, the dialog starts from a default one.
                BriveVan.Componentes.CALTARIXCrystalReports.Configuracao_Impressao cfgAtual =
                    myCALTARIXCrystalReports.CALTARIX_Configuracao_Impressao ?? new BriveVan.Componentes.CALTARIXCrystalReports.Configuracao_Impressao();

                System.Drawing.Printing.PrinterSettings myPrinterSettings;
                System.Drawing.Printing.PageSettings myPageSettings;
                // Montar fills both out values from the configuration and the document, and these
                // become the dialog's starting state.
                cfgAtual.Montar(myReportDocument, out myPrinterSettings, out myPageSettings);

                // The dialog edits this PageSettings object in place, so the margins are copied
                // before it opens to keep something to compare against.
                System.Drawing.Printing.Margins tMargensAntes = (System.Drawing.Printing.Margins)myPageSettings.Margins.Clone();

                bool tMargensMudaram;
                BriveVan.Componentes.CALTARIXCrystalReports.Configuracao_Impressao tConfig;

                using (System.Windows.Forms.PageSetupDialog myDialog = new System.Windows.Forms.PageSetupDialog()) {
                    myDialog.PrinterSettings = myPrinterSettings;
                    myDialog.PageSettings = myPageSettings;
                    myDialog.AllowPrinter = true;
                    myDialog.AllowPaper = true;
                    myDialog.AllowOrientation = true;
                    myDialog.AllowMargins = true;
                    myDialog.EnableMetric = true;

                    // Cancelling returns before anything has changed, so the document, the cache
                    // and the saved configuration stay as they were.
                    if (myDialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                        return;

                    // Read back after OK because these are the objects whose values the dialog's
                    // choices end up in.
                    myPrinterSettings = myDialog.PrinterSettings;
                    myPageSettings = myDialog.PageSettings;
                }

                // Margins are in hundredths of an inch, and a change of 1 or less counts as none,
                // so the round trip through the metric dialog does not mark untouched margins as
                // edited. For example, 100 before and 101 after is unchanged, while 100 and 102 is
                // a change.
                tMargensMudaram = _Margens_Diferentes(tMargensAntes, myPageSettings.Margins);

                tConfig = BriveVan.Componentes.CALTARIXCrystalReports.Configuracao_Impressao.Ler_Da_Janela(
                    myPrinterSettings, myPageSettings, tMargensMudaram);

                // Untouched margins keep the values of the current configuration instead of the
                // ones read back from the dialog, so confirming the dialog without edits does not
                // drift the saved margins.
                if (!tMargensMudaram) {
                    tConfig.Margem_Esquerda = cfgAtual.Margem_Esquerda;
                    tConfig.Margem_Direita = cfgAtual.Margem_Direita;
                    tConfig.Margem_Superior = cfgAtual.Margem_Superior;
                    tConfig.Margem_Inferior = cfgAtual.Margem_Inferior;
                }

                // The busy state starts only after the dialog closed with OK, so the cancel return
                // above leaves nothing to release.
                this.CALTARIX_Trabalho_Iniciar();

                // The configuration is written into the document's print options first and then
                // stored on the wrapper, where Atualizar_Status_Impressao looks for it.
                tConfig.Aplicar(myReportDocument);
                myCALTARIXCrystalReports.CALTARIX_Configuracao_Impressao = tConfig;

                // Re-alimenta o visualizador pela mesma instância
                myPdf_Copiar_Imagem = null;
                // The source is cleared and set again with the same instance so the viewer reads
                // the document as Aplicar left it. The cached PDF was dropped for the same reason.
                myViewer.ReportSource = null;
                myViewer.ReportSource = myReportDocument;

                // Runs after the configuration is stored, so the status line gets
                // "(personalizado)" and Restaurar Padrão becomes enabled.
                Atualizar_Status_Impressao();
                this.CALTARIX_Trabalho_Descansar();

                // Saving runs last and is caught on its own. If it fails, the new settings still
                // hold in memory for this window and only a warning is shown.
                try { tConfig.Gravar(myCALTARIXCrystalReports.CALTARIX_Arquivo_RPT); }
                catch (Exception tEx_Grav) {
                    GlobalUtil.Mensagem.Exibir_Aviso(
                        "A configuração foi aplicada ao preview, mas não foi possível salvá-la. " +
                        "Ela vale até esta tela ser fechada." + Environment.NewLine + Environment.NewLine +
                        tEx_Grav.Message);
                }
            } catch (Exception tEx) {
                // This releases the busy state on any failure before the save, including one
                // raised between Iniciar and Descansar above.
                this.CALTARIX_Trabalho_Descansar();
                GlobalUtil.Erros.Processar_Erro(tEx);
            }
        }


        /// <summary>
        /// Asks first. On Yes it deletes the saved configuration, rebuilds the document from the
        /// .rpt and attaches the new document to the viewer.
        /// </summary>
        private void BarButtonItem_Restaurar_Padrao_ItemClick(object sender, ItemClickEventArgs e) {
            if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(
                "Voltar este relatório para a impressora, o papel e as margens do modelo? " +
                "A configuração salva neste computador será excluída.") != GlobalUtil.Mensagem.WindowsDialogResult.Yes)
                return;

            try {
                this.CALTARIX_Trabalho_Iniciar();
                // The saved configuration is keyed by the .rpt file name, the same key that Gravar
                // uses in page setup.
                BriveVan.Componentes.CALTARIXCrystalReports.Configuracao_Impressao.Excluir(myCALTARIXCrystalReports.CALTARIX_Arquivo_RPT);

                myPdf_Copiar_Imagem = null;
                // The viewer lets go of the old document before CALTARIX_Renderizar replaces it on
                // the wrapper.
                myViewer.ReportSource = null;

                // Rebuilds the document from the .rpt file. On failure the viewer already has no
                // source, so the window is closed instead of being left empty.
                Exception tEx = myCALTARIXCrystalReports.CALTARIX_Renderizar(myCALTARIXCrystalReports.CALTARIX_Arquivo_RPT);

                // CALTARIX_Renderizar reports failure by returning the exception, not by throwing
                // it, and null means success.
                if (tEx != null) {
                    this.CALTARIX_Trabalho_Descansar();
                    GlobalUtil.Erros.Processar_Erro(tEx);
                    this.Close();
                    return;
                }

                // The wrapper now holds a new document, so it is read again here and not taken
                // from a local kept before rendering.
                myViewer.ReportSource = myCALTARIXCrystalReports.CALTARIX_ReportDocument;

                // Restaurar Padrão stays enabled only if the wrapper still holds a configuration
                // after rendering.
                Atualizar_Status_Impressao();
                this.CALTARIX_Trabalho_Descansar();
            } catch (Exception ex) {
                this.CALTARIX_Trabalho_Descansar();
                GlobalUtil.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// A difference of more than one hundredth of an inch on any single side is enough. For
        /// example, sides 100, 100, 50, 50 before and 100, 101, 53, 50 after give true because of
        /// the top margin.
        /// </summary>
        private static bool _Margens_Diferentes(System.Drawing.Printing.Margins antes, System.Drawing.Printing.Margins depois) {
            return Math.Abs(antes.Left - depois.Left) > 1
                || Math.Abs(antes.Right - depois.Right) > 1
                || Math.Abs(antes.Top - depois.Top) > 1
                || Math.Abs(antes.Bottom - depois.Bottom) > 1;
        }

        /// <summary>
        /// Builds the status line from printer, paper and orientation. "(personalizado)" is added,
        /// and Restore is enabled, only while a configuration is set. A blank printer name is shown
        /// as the Windows default printer.
        /// </summary>
        private void Atualizar_Status_Impressao() {
            // Both are read on every call, so after restore or setup the caption reflects the
            // current document and configuration.
            CrystalDecisions.CrystalReports.Engine.ReportDocument doc = myCALTARIXCrystalReports.CALTARIX_ReportDocument;
            BriveVan.Componentes.CALTARIXCrystalReports.Configuracao_Impressao cfg = myCALTARIXCrystalReports.CALTARIX_Configuracao_Impressao;

            string impressora = doc.PrintOptions.PrinterName;
            if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(impressora))
                impressora = "Impressora padrão do Windows";

            string papel = string.Empty;
            string orientacao = string.Empty;

            // O visualizador abre o documento com o tamanho de página do .rpt, que pode
            // ser diferente do papel escolhido para a impressão. Ler dele induzia
            // a erro, por isso a configuração salva é a fonte da legenda.
            try {
                // A new PrinterSettings starts on the default printer, and CopyTo then fills both
                // objects from the report's print options.
                System.Drawing.Printing.PrinterSettings tPrinter = new System.Drawing.Printing.PrinterSettings();
                // The page settings are tied to tPrinter, so CopyTo fills a matched pair.
                System.Drawing.Printing.PageSettings tPage = new System.Drawing.Printing.PageSettings(tPrinter);
                doc.PrintOptions.CopyTo(tPrinter, tPage);

                // If CopyTo or the paper lookup throws, papel and orientacao stay empty and are
                // left out of the caption below.
                papel = tPage.PaperSize.PaperName;
                orientacao = tPage.Landscape ? "Paisagem" : "Retrato";
            } catch {
                // Impressora indisponível, driver sem um papel padrão: a linha
                // ganha só os textos e o preview segue vivo.
            }

            // The paper name from the configuration wins over the one read from the report, while
            // orientation always comes from the report's print options.
            if (cfg != null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(cfg.Papel_Nome))
                papel = cfg.Papel_Nome;

            string tStatus = impressora;
            if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(papel)) tStatus += " | " + papel;
            if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(orientacao)) tStatus += " | " + orientacao;
            // For example, "HP | A4 | Retrato (personalizado)", or just "Impressora padrão do
            // Windows" when paper and orientation could not be read and no configuration is set.
            if (cfg != null) tStatus += " (personalizado)";

            barStaticItem_Impressora.Caption = tStatus;
            barButtonItem_Restaurar_Padrao.Enabled = cfg != null;
        }

        /// <summary>
        /// Exports the report as PDF to the user's temp folder and opens a new Outlook mail with
        /// that file attached. A failure at any step, including starting Outlook, releases the busy
        /// state and goes to the error handler.
        /// </summary>
        private void BarButtonItem_Exportar_Email_PDF_ItemClick(object sender, ItemClickEventArgs e) {
            try {
                string tArquivo_Extensao = "pdf";

                this.CALTARIX_Trabalho_Iniciar();

                // GetTempPath normally ends with a separator, and the check only adds one when it
                // does not.
                string tCaminho_Arquivo_Temp = System.IO.Path.GetTempPath();
                if (!tCaminho_Arquivo_Temp.EndsWith(@"\")) tCaminho_Arquivo_Temp += @"\";
                // The temp name depends only on the report, and the attachment below must use this
                // same path.
                _Exportar_Arquivo(tCaminho_Arquivo_Temp + _Pegar_Nome_Arquivo(tArquivo_Extensao), tArquivo_Extensao);

                // This uses Outlook through COM, so Outlook must be installed. If it is not, the
                // exception lands in the catch below.
                var tOutlook = new Microsoft.Office.Interop.Outlook.ApplicationClass();
                Microsoft.Office.Interop.Outlook._MailItem email = (Microsoft.Office.Interop.Outlook._MailItem)tOutlook.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                var myInsp = email.GetInspector;

                email.Subject = string.Empty;
                email.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML;
                // The attachment goes at position 1, and its display name is the bare file name
                // from _Pegar_Nome_Arquivo, which GetFileName returns unchanged.
                email.Attachments.Add(tCaminho_Arquivo_Temp + _Pegar_Nome_Arquivo(tArquivo_Extensao), Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, 1, System.IO.Path.GetFileName(_Pegar_Nome_Arquivo(tArquivo_Extensao)));
                // The draft is only displayed for the user to address and send, and nothing is
                // sent from here.
                email.Display();

                this.CALTARIX_Trabalho_Descansar();
            } catch (Exception ex) {
                this.CALTARIX_Trabalho_Descansar();
                GlobalUtil.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Exports the current document to PDF once and reuses the bytes for every copy. Every path
        /// that changes the document (reload, page setup, restore) sets the cache back to null, and
        /// any new such path must do the same.
        /// </summary>
        private byte[] Pegar_Pdf_Copiar_Imagem() {
            // Only the first copy after a change pays for the export, and later copies reuse the
            // same array.
            if (myPdf_Copiar_Imagem == null) {
                // The export stream is copied into memory so the caller gets a byte array, and
                // both streams are disposed when the array is ready.
                using (System.IO.Stream tPdf = myCALTARIXCrystalReports.CALTARIX_ReportDocument.ExportToStream(ExportFormatType.PortableDocFormat)) {
                    using (System.IO.MemoryStream tMemoria = new System.IO.MemoryStream()) {
                        tPdf.CopyTo(tMemoria);
                        myPdf_Copiar_Imagem = tMemoria.ToArray();
                    }
                }
            }
            return myPdf_Copiar_Imagem;
        }

        /// <summary>
        /// Offers a save dialog with a suggested name and a one-format filter, then exports.
        /// Cancelling does nothing, and the busy state is taken only after OK.
        /// </summary>
        private void _Salvar_Como(string extensao) {
            xtraSaveFileDialog.Title = $@"Exportar Relatório";
            xtraSaveFileDialog.FileName = _Pegar_Nome_Arquivo(extensao);
            xtraSaveFileDialog.CheckFileExists = false;
            // The name from _Pegar_Nome_Arquivo already carries the extension, and a name typed
            // without one is saved as typed.
            xtraSaveFileDialog.AddExtension = false;
            xtraSaveFileDialog.RestoreDirectory = true;
            // For "pdf" this gives "Arquivo PDF (*.pdf)|*.pdf".
            xtraSaveFileDialog.Filter = $@"Arquivo {extensao.ToUpper()}" + " (*." + extensao + ")|*." + extensao;
            // The dialog is shown without an owner window.
            if (xtraSaveFileDialog.ShowDialog() == DialogResult.OK) {
                this.CALTARIX_Trabalho_Iniciar();
                try {
                    _Exportar_Arquivo(xtraSaveFileDialog.FileName, extensao);
                    this.CALTARIX_Trabalho_Descansar();
                } catch (Exception ex) {
                    this.CALTARIX_Trabalho_Descansar();
                    GlobalUtil.Erros.Processar_Erro(ex);
                }
            }
        }

        /// <summary>
        /// CALTARIX_Nome_Arquivo_Exportacao is a name without extension and, when not blank, wins
        /// over the .rpt file name.
        /// </summary>
        private string _Pegar_Nome_Arquivo(string extensao) {
            // IsNullOrWhiteSpace is the CALTARIX extension method called on the string itself.
            if (!CALTARIX_Nome_Arquivo_Exportacao.IsNullOrWhiteSpace())
                return CALTARIX_Nome_Arquivo_Exportacao + "." + extensao;
            // For example, a report file "Vendas.rpt" and the extension "pdf" give "Vendas.pdf".
            // Only the file name part is used and any folder is dropped.
            return System.IO.Path.GetFileNameWithoutExtension(myCALTARIXCrystalReports.CALTARIX_Arquivo_RPT) + "." + extensao;
        }

        /// <summary>
        /// "doc" and "docx" map to the same format, as do "xls" and "xlsx". Extensions not listed
        /// export as PDF, and the file keeps the name it was given.
        /// </summary>
        private void _Exportar_Arquivo(string sCaminho_Arquivo, string sArquivo_Extensao) {
            ExportFormatType type;
            // The comparisons are exact and case-sensitive, so "PDF" or "Html" falls through to
            // the final else and exports as PDF.
            if (sArquivo_Extensao == "pdf")
                type = ExportFormatType.PortableDocFormat;
            else if (sArquivo_Extensao == "doc" || sArquivo_Extensao == "docx")
                type = ExportFormatType.WordForWindows;
            else if (sArquivo_Extensao == "xls" || sArquivo_Extensao == "xlsx")
                type = ExportFormatType.Excel;
            else if (sArquivo_Extensao == "rtf")
                type = ExportFormatType.RichText;
            else if (sArquivo_Extensao == "html")
                type = ExportFormatType.HTML40;
            else
                type = ExportFormatType.PortableDocFormat;

            // The path is used exactly as given. The extension in the path plays no part in the
            // format, which comes only from sArquivo_Extensao.
            myCALTARIXCrystalReports.CALTARIX_ReportDocument.ExportToDisk(type, sCaminho_Arquivo);
        }

        /// <summary>
        /// Sets up the viewer in code and maximizes the window. It needs xtraUserControl_Main and
        /// xtraSaveFileDialog, which InitializeComponent creates.
        /// </summary>
        private void Inicializar_Componentes() {
            this.WindowState = FormWindowState.Maximized;
            myViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            myViewer.Dock = DockStyle.Fill;
            myViewer.ShowLogo = true;

            // The viewer docks to fill the panel under the ribbon, so it resizes with the window.
            this.xtraUserControl_Main.Controls.Add(myViewer);
            xtraSaveFileDialog.Title = $@"Exportar Relatório";
        }

        /// <summary>
        /// Disposes the designer's component container, which holds the save dialog, and then the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout of the ribbon, groups, status bar and main panel. Each bar item has a
        /// distinct Id, and MaxItemId is 24, above the highest Id of 23. Restaurar Padrão starts
        /// disabled until Atualizar_Status_Impressao runs on Shown.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCrystalReports_Preview));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barStaticItem_RPT = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem_DataHora = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Imprimir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Exportar_Disco_PDF = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Exportar_Disco_DOCX = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Exportar_Outros = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Exportar_Disco_XLSX = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Exportar_Disco_HTML = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Exportar_Disco_RTF = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Exportar_Disco_Outros = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Exportar_Email_PDF = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Setup = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Copiar_Imagem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Restaurar_Padrao = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Editar_Copiar_Imagem = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.xtraUserControl_Main = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraSaveFileDialog = new DevExpress.XtraEditors.XtraSaveFileDialog(this.components);
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem_Impressora = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem_SessionID = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            // 
            // 
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon.SearchEditItem,
            this.barStaticItem_RPT,
            this.barStaticItem_DataHora,
            this.barButtonItem_Atualizar,
            this.barButtonItem_Imprimir,
            this.barButtonItem_Fechar,
            this.barButtonItem_Exportar_Disco_PDF,
            this.barButtonItem_Exportar_Disco_DOCX,
            this.barSubItem_Exportar_Outros,
            this.barButtonItem_Exportar_Disco_XLSX,
            this.barButtonItem_Exportar_Disco_HTML,
            this.barButtonItem_Exportar_Disco_RTF,
            this.barButtonItem_Exportar_Disco_Outros,
            this.barButtonItem_Exportar_Email_PDF,
            this.barButtonItem_Setup,
            this.barStaticItem1,
            this.barStaticItem_Impressora,
            this.barStaticItem_SessionID,
            this.barStaticItem3,
            this.barButtonItem_Copiar_Imagem,
            this.barButtonItem_Restaurar_Padrao,
            this.barButtonItem_Editar_Copiar_Imagem});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 24;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Size = new System.Drawing.Size(790, 158);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // barStaticItem_RPT
            // 
            this.barStaticItem_RPT.Caption = "#RPT";
            this.barStaticItem_RPT.Id = 1;
            this.barStaticItem_RPT.Name = "barStaticItem_RPT";
            // 
            // barStaticItem_DataHora
            // 
            this.barStaticItem_DataHora.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barStaticItem_DataHora.Caption = "#DataHora";
            this.barStaticItem_DataHora.Id = 2;
            this.barStaticItem_DataHora.Name = "barStaticItem_DataHora";
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Recarregar";
            this.barButtonItem_Atualizar.Id = 3;
            this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barButtonItem_Imprimir
            // 
            this.barButtonItem_Imprimir.Caption = "Imprimir";
            this.barButtonItem_Imprimir.Id = 4;
            this.barButtonItem_Imprimir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Imprimir.ImageOptions.SvgImage")));
            this.barButtonItem_Imprimir.Name = "barButtonItem_Imprimir";
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "Fechar";
            this.barButtonItem_Fechar.Id = 5;
            this.barButtonItem_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Fechar.ImageOptions.SvgImage")));
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            // 
            // barButtonItem_Exportar_Disco_PDF
            // 
            this.barButtonItem_Exportar_Disco_PDF.Caption = "Exportar PDF";
            this.barButtonItem_Exportar_Disco_PDF.Id = 6;
            this.barButtonItem_Exportar_Disco_PDF.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Exportar_Disco_PDF.ImageOptions.SvgImage")));
            this.barButtonItem_Exportar_Disco_PDF.Name = "barButtonItem_Exportar_Disco_PDF";
            // 
            // barButtonItem_Exportar_Disco_DOCX
            // 
            this.barButtonItem_Exportar_Disco_DOCX.Caption = "Exportar Word";
            this.barButtonItem_Exportar_Disco_DOCX.Id = 7;
            this.barButtonItem_Exportar_Disco_DOCX.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Exportar_Disco_DOCX.ImageOptions.SvgImage")));
            this.barButtonItem_Exportar_Disco_DOCX.Name = "barButtonItem_Exportar_Disco_DOCX";
            // 
            // barSubItem_Exportar_Outros
            // 
            this.barSubItem_Exportar_Outros.Caption = "Outros Formatos";
            this.barSubItem_Exportar_Outros.Id = 9;
            this.barSubItem_Exportar_Outros.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Exportar_Outros.ImageOptions.SvgImage")));
            this.barSubItem_Exportar_Outros.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Exportar_Disco_XLSX),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Exportar_Disco_HTML),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Exportar_Disco_RTF),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Exportar_Disco_Outros)});
            this.barSubItem_Exportar_Outros.Name = "barSubItem_Exportar_Outros";
            // 
            // barButtonItem_Exportar_Disco_XLSX
            // 
            this.barButtonItem_Exportar_Disco_XLSX.Caption = "Exportar para Excel (XLSX)";
            this.barButtonItem_Exportar_Disco_XLSX.Id = 10;
            this.barButtonItem_Exportar_Disco_XLSX.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Exportar_Disco_XLSX.ImageOptions.SvgImage")));
            this.barButtonItem_Exportar_Disco_XLSX.Name = "barButtonItem_Exportar_Disco_XLSX";
            // 
            // barButtonItem_Exportar_Disco_HTML
            // 
            this.barButtonItem_Exportar_Disco_HTML.Caption = "Exportar para HTML";
            this.barButtonItem_Exportar_Disco_HTML.Id = 11;
            this.barButtonItem_Exportar_Disco_HTML.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Exportar_Disco_HTML.ImageOptions.SvgImage")));
            this.barButtonItem_Exportar_Disco_HTML.Name = "barButtonItem_Exportar_Disco_HTML";
            // 
            // barButtonItem_Exportar_Disco_RTF
            // 
            this.barButtonItem_Exportar_Disco_RTF.Caption = "Exportar para Rich Text Format (RTF)";
            this.barButtonItem_Exportar_Disco_RTF.Id = 12;
            this.barButtonItem_Exportar_Disco_RTF.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Exportar_Disco_RTF.ImageOptions.SvgImage")));
            this.barButtonItem_Exportar_Disco_RTF.Name = "barButtonItem_Exportar_Disco_RTF";
            // 
            // barButtonItem_Exportar_Disco_Outros
            // 
            this.barButtonItem_Exportar_Disco_Outros.Caption = "Outros Formatos";
            this.barButtonItem_Exportar_Disco_Outros.Id = 13;
            this.barButtonItem_Exportar_Disco_Outros.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Exportar_Disco_Outros.ImageOptions.SvgImage")));
            this.barButtonItem_Exportar_Disco_Outros.Name = "barButtonItem_Exportar_Disco_Outros";
            // 
            // barButtonItem_Exportar_Email_PDF
            // 
            this.barButtonItem_Exportar_Email_PDF.Caption = "Outlook (PDF)";
            this.barButtonItem_Exportar_Email_PDF.Id = 14;
            this.barButtonItem_Exportar_Email_PDF.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Exportar_Email_PDF.ImageOptions.SvgImage")));
            this.barButtonItem_Exportar_Email_PDF.Name = "barButtonItem_Exportar_Email_PDF";
            // 
            // barButtonItem_Setup
            // 
            this.barButtonItem_Setup.Caption = "Configurar Página";
            this.barButtonItem_Setup.Id = 15;
            this.barButtonItem_Setup.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Setup.ImageOptions.SvgImage")));
            this.barButtonItem_Setup.Name = "barButtonItem_Setup";
            toolTipTitleItem1.Text = "Configurar Página";
            toolTipItem1.Text = "Escolhe impressora, papel, bandeja, orientação e margens. O preview é redesenhado na hora e a configuração fica salva para este relatório, neste computador e para o seu usuário. Frente e verso e as demais opções do driver ficam em Impressora, Propriedades.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonItem_Setup.SuperTip = superToolTip1;
            // 
            // barButtonItem_Copiar_Imagem
            // 
            this.barButtonItem_Copiar_Imagem.Caption = "Copiar como Imagem";
            this.barButtonItem_Copiar_Imagem.Id = 21;
            this.barButtonItem_Copiar_Imagem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Copiar_Imagem.ImageOptions.SvgImage")));
            this.barButtonItem_Copiar_Imagem.Name = "barButtonItem_Copiar_Imagem";
            toolTipTitleItem5.Text = "Copiar como Imagem";
            toolTipItem5.Text = "Copia a página como imagem para colar no WhatsApp, no Teams, num e-mail ou em outros lugares. Com mais de uma página, você escolhe qual copiar.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.barButtonItem_Copiar_Imagem.SuperTip = superToolTip5;
            // 
            // barButtonItem_Restaurar_Padrao
            // 
            this.barButtonItem_Restaurar_Padrao.Caption = "Restaurar Padrão";
            this.barButtonItem_Restaurar_Padrao.Enabled = false;
            this.barButtonItem_Restaurar_Padrao.Id = 22;
            this.barButtonItem_Restaurar_Padrao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Restaurar_Padrao.ImageOptions.SvgImage")));
            this.barButtonItem_Restaurar_Padrao.Name = "barButtonItem_Restaurar_Padrao";
            toolTipTitleItem6.Text = "Restaurar Padrão";
            toolTipItem8.Text = "Exclui a configuração salva em Configurar Página e volta o relatório para a impressora, o papel e as margens do modelo.";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem8);
            this.barButtonItem_Restaurar_Padrao.SuperTip = superToolTip6;
            // 
            // barButtonItem_Editar_Copiar_Imagem
            // 
            this.barButtonItem_Editar_Copiar_Imagem.Caption = "Editar e Copiar";
            this.barButtonItem_Editar_Copiar_Imagem.Id = 23;
            this.barButtonItem_Editar_Copiar_Imagem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Editar_Copiar_Imagem.ImageOptions.SvgImage")));
            this.barButtonItem_Editar_Copiar_Imagem.Name = "barButtonItem_Editar_Copiar_Imagem";
            toolTipTitleItem7.Text = "Editar e Copiar";
            toolTipItem9.Text = "Abre a página em tela cheia para circular, apontar com seta, destacar, escrever e recortar. Ao confirmar, a imagem marcada fica copiada para colar no WhatsApp, no Teams ou num e-mail.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem9);
            this.barButtonItem_Editar_Copiar_Imagem.SuperTip = superToolTip7;
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup3,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Relatório";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Setup);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Restaurar_Padrao);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Imprimir);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Relatório";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.AllowTextClipping = false;
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Exportar_Disco_PDF);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Exportar_Disco_DOCX);
            this.ribbonPageGroup3.ItemLinks.Add(this.barSubItem_Exportar_Outros);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Exportar_Email_PDF);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Copiar_Imagem);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Editar_Copiar_Imagem);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Exportar Relatório";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Fechar";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem_SessionID);
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem3);
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem_RPT);
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem_DataHora);
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem1);
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem_Impressora);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 581);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(790, 24);
            // 
            // xtraUserControl_Main
            // 
            this.xtraUserControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraUserControl_Main.Location = new System.Drawing.Point(0, 158);
            this.xtraUserControl_Main.Name = "xtraUserControl_Main";
            this.xtraUserControl_Main.Size = new System.Drawing.Size(790, 423);
            this.xtraUserControl_Main.TabIndex = 2;
            // 
            // xtraSaveFileDialog
            // 
            this.xtraSaveFileDialog.FileName = "xtraSaveFileDialog1";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "|";
            this.barStaticItem1.Id = 17;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // barStaticItem_Impressora
            // 
            this.barStaticItem_Impressora.Caption = "#PRINTER";
            this.barStaticItem_Impressora.Id = 18;
            this.barStaticItem_Impressora.Name = "barStaticItem_Impressora";
            // 
            // barStaticItem_SessionID
            // 
            this.barStaticItem_SessionID.Caption = "#SESSION";
            this.barStaticItem_SessionID.Id = 19;
            this.barStaticItem_SessionID.Name = "barStaticItem_SessionID";
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Caption = "|";
            this.barStaticItem3.Id = 20;
            this.barStaticItem3.Name = "barStaticItem3";
            // 
            // frmCrystalReports_Preview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 605);
            this.Controls.Add(this.xtraUserControl_Main);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.IconOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("frmCrystalReports_Preview.IconOptions.SvgImage")));
            this.Name = "frmCrystalReports_Preview";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Crystal Preview";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
