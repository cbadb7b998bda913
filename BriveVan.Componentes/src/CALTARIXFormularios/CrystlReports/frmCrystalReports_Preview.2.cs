/*
 * Shows the Crystal Reports document held by the wrapper passed to the constructor in a viewer
 * docked inside a ribbon window, with buttons to refresh, print, pick a printer, export to disk,
 * or attach a PDF to a new Outlook message. The constructor builds the designer controls, adds the
 * viewer, stores the wrapper and wires every ribbon handler. The report is bound to the viewer
 * only when the form is first shown, and is unbound and closed through the wrapper when the form
 * closes. Disk and e-mail exports both take their default file name from _Pegar_Nome_Arquivo and
 * map the extension to a Crystal export format in _Exportar_Arquivo. Choosing a printer also
 * records it in a database table keyed by report, machine and user.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using CALTARIX.Extensions;

namespace BriveVan.Componentes.CALTARIXFormularios.CrystlReports
{
    /// <summary>
    /// Owns one report wrapper for its whole lifetime and releases it through CALTARIX_Fechar when
    /// closing.
    /// </summary>
    public class frmCrystalReports_Preview : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Created in code by Inicializar_Componentes rather than by the designer, so it is null
        /// until that method runs.
        /// </summary>
        private CrystalReportViewer myViewer;
        /// <summary>
        /// Supplied by the caller; its CALTARIX_ReportDocument is what the viewer displays and what
        /// every print and export path uses.
        /// </summary>
        private CALTARIXCrystalReports.CALTARIXCrystalReports myCALTARIXCrystalReports;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Main;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_RPT;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_DataHora;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Imprimir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar_Disco_PDF;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar_Disco_DOCX;
        private DevExpress.XtraEditors.XtraSaveFileDialog xtraSaveFileDialog;
        private DevExpress.XtraBars.BarSubItem barSubItem_Exportar_Outros;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar_Disco_XLSX;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar_Disco_HTML;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar_Disco_RTF;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar_Disco_Outros;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar_Email_PDF;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Setup;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_Impressora;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_SessionID;

        /// <summary>
        /// Read only in the Shown handler, so it can be set after construction but before the form
        /// is shown; blank or whitespace falls back to the RPT file name.
        /// </summary>
        public string CALTARIX_Tiulo_Janela { get; set; } = string.Empty;
        /// <summary>
        /// Base name without extension for exported files; blank or whitespace falls back to the
        /// RPT file name.
        /// </summary>
        public string CALTARIX_Nome_Arquivo_Exportacao { get; set; } = string.Empty;

        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private System.ComponentModel.IContainer components = null;

        public frmCrystalReports_Preview(CALTARIXCrystalReports.CALTARIXCrystalReports caltarixCrystalReports)
        {
            // Must run first, because Inicializar_Componentes adds the viewer to
            // xtraUserControl_Main and configures xtraSaveFileDialog, both of which are created
            // here.
            InitializeComponent();
            Inicializar_Componentes();

            myCALTARIXCrystalReports = caltarixCrystalReports;

            // Deferred to Shown so that properties set after the constructor take effect, and so
            // the report is loaded into the viewer only once the window is displayed.
            this.Shown += (s, e) =>
            {
                if (CALTARIX_Tiulo_Janela.IsNullOrWhiteSpace())
                    this.Text = myCALTARIXCrystalReports.CALTARIX_Arquivo_RPT;
                else
                    this.Text = CALTARIX_Tiulo_Janela;

                barStaticItem_SessionID.Caption = "Sessão ID: " + GlobalUtil.Sessao.Sessao_Atual.ID;
                // Path and file name are joined with no separator, so the caption shows
                // CALTARIX_Caminho_Relatorio exactly as stored, followed directly by the RPT name.
                barStaticItem_RPT.Caption = "Local: " + myCALTARIXCrystalReports.CALTARIX_Caminho_Relatorio + myCALTARIXCrystalReports.CALTARIX_Arquivo_RPT;
                barStaticItem_DataHora.Caption = $"Gerado às {DateTime.Now}";
                barStaticItem_Impressora.Caption = myCALTARIXCrystalReports.CALTARIX_ReportDocument.PrintOptions.PrinterName;
                myViewer.PrintMode = CrystalDecisions.Windows.Forms.PrintMode.ActivePrinter;
                myViewer.ReportSource = myCALTARIXCrystalReports.CALTARIX_ReportDocument;
            };
            // The viewer is detached first so that it no longer references the document when the
            // wrapper closes it.
            this.FormClosing += (s, e) => {
                myViewer.ReportSource = null;
                myCALTARIXCrystalReports.CALTARIX_Fechar();
            };

            barButtonItem_Imprimir.ItemClick += (s, _) => { myViewer.PrintReport(); };
            barButtonItem_Atualizar.ItemClick += (s, _) => { myViewer.RefreshReport(); };
            barButtonItem_Setup.ItemClick += BarButtonItem_Setup_ItemClick;

            // The Word and Excel buttons pass "doc" and "xls", which set the suggested file name
            // and dialog filter; _Exportar_Arquivo maps them to WordForWindows and Excel.
            barButtonItem_Exportar_Disco_PDF.ItemClick += (s, _) => { _Salvar_Como("pdf"); };
            barButtonItem_Exportar_Disco_DOCX.ItemClick += (s, _) => { _Salvar_Como("doc"); };
            barButtonItem_Exportar_Disco_XLSX.ItemClick += (s, _) => { _Salvar_Como("xls"); };
            barButtonItem_Exportar_Disco_HTML.ItemClick += (s, _) => { _Salvar_Como("html"); };
            barButtonItem_Exportar_Disco_RTF.ItemClick += (s, _) => { _Salvar_Como("rtf"); };
            // Uses the viewer's own export dialog instead of _Salvar_Como, so neither the default
            // name nor the busy state applies.
            barButtonItem_Exportar_Disco_Outros.ItemClick += (s, _) => { myViewer.ExportReport(); };
            barButtonItem_Exportar_Email_PDF.ItemClick += BarButtonItem_Exportar_Email_PDF_ItemClick;

            barButtonItem_Fechar.ItemClick += (s, _) => { this.Close(); };
        }

        /// <summary>
        /// If the printer chooser is cancelled, nothing changes. On OK, the printer is set on the
        /// document, the viewer is rebound, the status bar is updated and the choice is saved.
        /// </summary>
        private void BarButtonItem_Setup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string printer = string.Empty;
            CALTARIXFormularios caltarixFormularios = new CALTARIXFormularios();
            if (caltarixFormularios.CALTARIX_Exibir_Janela_Impressoras(out printer))
            {
                myCALTARIXCrystalReports.CALTARIX_ReportDocument.PrintOptions.PrinterName = printer;
                myViewer.ReportSource = myCALTARIXCrystalReports.CALTARIX_ReportDocument;
                barStaticItem_Impressora.Caption = myCALTARIXCrystalReports.CALTARIX_ReportDocument.PrintOptions.PrinterName;

                // Any database error is swallowed after closing an open connection; the printer
                // already applied in memory stays in effect for this window.
                CALTARIX.ConexaoSqlClient cSql = null;
                try
                {
                    cSql = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    // Removes any earlier row for the same uppercased report, machine and user
                    // before inserting, so this path leaves one row per key. Single quotes are
                    // doubled so that names containing them stay inside the SQL literals.
                    cSql.Executar_Sql($"DELETE FROM CALTARIX_Report_Printer WHERE crptp_rpt = '{this.myCALTARIXCrystalReports.CALTARIX_Arquivo_RPT.ToUpper().Replace("'", "''")}' AND crptp_hostname = '{System.Environment.MachineName.ToUpper().Replace("'", "''")}' AND crptp_cuse_fkey = '{GlobalUtil.Logon.Usuario_Logado.ID.ToString().Replace("'", "''")}'");

                    CALTARIX.SQLEdit edit = new CALTARIX.SQLEdit();
                    edit.AddNew("CALTARIX_Report_Printer", CALTARIX.SQLEdit.eType.eSQLEdit_Inserir);
                    edit.Fd("crptp_rpt", (object)this.myCALTARIXCrystalReports.CALTARIX_Arquivo_RPT.ToUpper());
                    edit.Fd("crptp_hostname", (object)System.Environment.MachineName.ToUpper());
                    edit.Fd("crptp_cuse_fkey", (object)GlobalUtil.Logon.Usuario_Logado.ID);
                    edit.Fd("crptp_printer", (object)printer);
                    edit.CreateSQL();

                    cSql.Executar_Sql(edit.SQL);
                    cSql.Fechar();
                }
                catch
                {
                    if (cSql != null && cSql.Estado_Conexao == System.Data.ConnectionState.Open) cSql.Fechar();
                }
            }
        }

        /// <summary>
        /// Exports a PDF to the temp folder, then opens a new Outlook message with that file
        /// attached and displays it for the user to complete; nothing is sent here.
        /// </summary>
        private void BarButtonItem_Exportar_Email_PDF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                string extensao = "pdf";

                this.CALTARIX_Trabalho_Iniciar();

                //...Salvar o arquivo
                string folderTemp = System.IO.Path.GetTempPath();
                // Guarantees a trailing backslash so that plain concatenation with the file name
                // yields a path inside the folder.
                if (!folderTemp.EndsWith("\\"))
                    folderTemp += @"\";
                // For example, with CALTARIX_Nome_Arquivo_Exportacao set to "Vendas", the file is
                // written as the temp folder plus "Vendas.pdf".
                _Exportar_Arquivo(folderTemp + _Pegar_Nome_Arquivo(extensao), extensao);

                //...Conectar e Abrir no Outlook
                Microsoft.Office.Interop.Outlook.Application cOutlook = new Microsoft.Office.Interop.Outlook.ApplicationClass();
                Microsoft.Office.Interop.Outlook._MailItem objMsg = (Microsoft.Office.Interop.Outlook._MailItem)cOutlook.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);

                Microsoft.Office.Interop.Outlook.Inspector objInspector;
                objInspector = objMsg.GetInspector;
                objMsg.Subject = string.Empty;

                objMsg.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML;
                // The name is recomputed with the same extension, so it matches the file written
                // above; the attachment's display name is that file name.
                objMsg.Attachments.Add((folderTemp + _Pegar_Nome_Arquivo(extensao)), Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, 1, System.IO.Path.GetFileName(_Pegar_Nome_Arquivo(extensao)));

                //...Exibir
                objMsg.Display(Type.Missing);

                this.CALTARIX_Trabalho_Descansar();
            }
            catch (Exception ex)
            {
                // Failures in the export or in Outlook automation are passed to Processar_Erro
                // after CALTARIX_Trabalho_Descansar, matching the pairing on the success path.
                this.CALTARIX_Trabalho_Descansar();
                GlobalUtil.Erros.Processar_Erro(ex);
            }

        }

        /// <summary>
        /// Presets the dialog with the default name and a single filter for the given extension;
        /// cancelling the dialog does nothing.
        /// </summary>
        private void _Salvar_Como(string extensao)
        {
            xtraSaveFileDialog.Title = "Exportar Relatório";
            xtraSaveFileDialog.FileName = _Pegar_Nome_Arquivo(extensao);
            xtraSaveFileDialog.CheckFileExists = false;
            // A name typed without an extension is saved exactly as entered, with nothing
            // appended.
            xtraSaveFileDialog.AddExtension = false;
            xtraSaveFileDialog.RestoreDirectory = true;
            xtraSaveFileDialog.Filter = "Arquivo " + extensao.ToUpper() + " (*." + extensao + ")|*." + extensao;

            if (xtraSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.CALTARIX_Trabalho_Iniciar();
                try
                {
                    _Exportar_Arquivo(xtraSaveFileDialog.FileName, extensao);
                    this.CALTARIX_Trabalho_Descansar();
                }
                catch (Exception ex)
                {
                    this.CALTARIX_Trabalho_Descansar();
                    GlobalUtil.Erros.Processar_Erro(ex);
                }
            }
        }

        /// <summary>
        /// For example, an RPT named "Pedidos.rpt" with extension "pdf" gives "Pedidos.pdf"; a set
        /// CALTARIX_Nome_Arquivo_Exportacao replaces "Pedidos".
        /// </summary>
        private string _Pegar_Nome_Arquivo(string extensao)
        {
            if (!CALTARIX_Nome_Arquivo_Exportacao.IsNullOrWhiteSpace())
            {
                return CALTARIX_Nome_Arquivo_Exportacao + "." + extensao;
            }
            else
            {
                return System.IO.Path.GetFileNameWithoutExtension(myCALTARIXCrystalReports.CALTARIX_Arquivo_RPT) + "." + extensao;
            }
        }

        private void _Exportar_Arquivo(string sCaminho_Arquivo, string sArquivo_Extensao)
        {
            CrystalDecisions.Shared.ExportFormatType export;

            // The comparisons are case-sensitive and any unmatched extension falls back to PDF, so
            // "PDF" and "DOC" both produce a PDF export.
            if (sArquivo_Extensao == "pdf")
                export = ExportFormatType.PortableDocFormat;
            else if (sArquivo_Extensao == "doc" || sArquivo_Extensao == "docx")
                export = ExportFormatType.WordForWindows;
            else if (sArquivo_Extensao == "xls" || sArquivo_Extensao == "xlsx")
                export = ExportFormatType.Excel;
            else if (sArquivo_Extensao == "rtf")
                export = ExportFormatType.RichText;
            else if (sArquivo_Extensao == "html")
                export = ExportFormatType.HTML40;
            else
                export = ExportFormatType.PortableDocFormat;

            myCALTARIXCrystalReports.CALTARIX_ReportDocument.ExportToDisk(export, sCaminho_Arquivo);
        }

        /// <summary>
        /// Runs after InitializeComponent; the form opens maximized and the viewer fills the main
        /// user control.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.WindowState = FormWindowState.Maximized;

            myViewer = new CrystalReportViewer();
            myViewer.Dock = DockStyle.Fill;
            myViewer.ShowLogo = true;

            xtraUserControl_Main.Controls.Add(myViewer);

            xtraSaveFileDialog.Title = "Exportar Relatório";
        }

        protected override void Dispose(bool disposing)
        {
            // Among the designer items, only xtraSaveFileDialog is created with the components
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The status bar captions set here ("#RPT", "#PRINTER", "#SESSION",
        /// "#DataHora") are placeholders that the Shown handler replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCrystalReports_Preview));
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
            this.barStaticItem3});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 21;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.ShowOnMultiplePages;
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
            this.barButtonItem_Setup.Caption = "Associar Impressora";
            this.barButtonItem_Setup.Id = 15;
            this.barButtonItem_Setup.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Setup.ImageOptions.SvgImage")));
            this.barButtonItem_Setup.Name = "barButtonItem_Setup";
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
