/*
 * Lets a user preview a PDF, build a list of signer e-mails and a note, and send the file for
 * signature through clsD4Sign. The caller constructs the form, then calls Carregar, which stores
 * the file path and the vault and folder IDs, encodes the file, shows it and binds the grid to
 * Signatarios. The add and remove buttons edit that same list, and the memo holds the note. On
 * transmit, the stored fields and the list feed one upload, one registration per signer and one
 * dispatch. DialogResult tells the caller whether the whole chain succeeded; Documento holds what
 * was sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CALTARIX.Funcoes;
using BriveVan.Global;
using BriveVan.Componentes.Extensoes;
using CALTARIX.D4Sign;
using DevExpress.Pdf;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraPdfViewer;

namespace BriveVan.Componentes.CPDD4Sign
{
    /// <summary>
    /// Form that previews a PDF, collects signer e-mails and a note, and on confirmation uploads,
    /// registers signers and dispatches the document for signature.
    /// </summary>
    public class frmD4Sign_Envio_PDF : XtraForm
    {
        /// <summary>
        /// Designer controls; InitializeComponent creates them all, so they are usable from the
        /// constructor's next line onward.
        /// </summary>
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private RibbonControl ribbonControl_Pastas;
        private BarButtonItem barButtonItem_Transmitir;
        private BarButtonItem barButtonItem_Fechar;
        private RibbonPage ribbonPage_Principal;
        private RibbonPageGroup ribbonPageGroup2;
        private RibbonPageGroup ribbonPageGroup1;
        private PdfViewer pdfViewer;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlGroup layoutControlGroup2;
        private PanelControl panelControl1;
        private SimpleButton simpleButton_Remover;
        private SimpleButton simpleButton_Adicionar;
        private GridControl gridControl_Signatario;
        private GridView gridView_Signatario;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private GridColumn gridColumn1;
        private MemoEdit memoEdit_Memo;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlGroup layoutControlGroup3;
        private BarButtonItem barButtonItem_Imprimir;

        /// <summary>
        /// Write-only; fills the note that is sent in the e-mail body.
        /// </summary>
        public string Observacoes
        {
            // The transmit handler reads memoEdit_Memo.Text only at send time, so anything the
            // user types after this setter runs replaces the preset note.
            set { memoEdit_Memo.Text = value; }
        }
        /// <summary>
        /// These fields stay empty strings until Carregar runs, and the transmit handler copies
        /// them into the upload as they are.
        /// </summary>
        private string myArquivo = string.Empty;
        private string myBase64 = string.Empty;
        private string myMime = string.Empty;
        private string myCofre_ID = string.Empty;
        private string myPasta_ID = string.Empty;
        /// <summary>
        /// It is replaced only when the upload returned no error, even if a signer registration or
        /// the dispatch failed after that.
        /// </summary>
        public clsDocumento Documento { get; private set; } = new clsDocumento();
        /// <summary>
        /// Public list of signers bound to the grid; edits made from outside need a grid refresh to
        /// show.
        /// </summary>
        public List<clsSignatario> Signatarios = new List<clsSignatario>();

        private IContainer components = null;

        /// <summary>
        /// Controls are built and styled before the handlers are attached, but the grid has no data
        /// source until Carregar binds Signatarios.
        /// </summary>
        public frmD4Sign_Envio_PDF()
        {
            InitializeComponent();
            Inicializar_Componentes();

            barButtonItem_Transmitir.ItemClick += BarButtonItem_Transmitir_ItemClick;

            barButtonItem_Imprimir.ItemClick += (s, e) =>
            {
                // A null result means the page setup dialog was cancelled, so nothing is printed.
                PdfPrinterSettings configuracao = pdfViewer.ShowPrintPageSetupDialog();
                if (configuracao != null) pdfViewer.Print(configuracao);
            };

            barButtonItem_Fechar.ItemClick += (s, e) =>
            {
                // Cancel tells the caller nothing was sent.
                DialogResult = DialogResult.Cancel;
                Close();
            };

            simpleButton_Remover.Click += (s, e) =>
            {
                // A negative handle means no data row is focused, so there is nothing to remove.
                if (gridView_Signatario.FocusedRowHandle < 0) return;
                if (XtraMessageBox.Show("Confirma remoção?", GlobalUtil.Titulo_Sistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The focused row handle is a view position, so it is mapped back to the list
                    // index before removing; with sorting or filtering the two can differ.
                    Signatarios.RemoveAt(gridView_Signatario.GetDataSourceRowIndex(gridView_Signatario.FocusedRowHandle));
                    gridControl_Signatario.RefreshDataSource();
                }
            };

            simpleButton_Adicionar.Click += (s, e) =>
            {
                string email = string.Empty;
                // The prompt fills email through the ref argument, and only when the call returns
                // true is that value validated and added.
                CALTARIXFormularios.CALTARIXFormularios formularios = new CALTARIXFormularios.CALTARIXFormularios();
                if (formularios.CALTARIX_Exibir_Janela_TextEdit("Adicionar Email", "Informe o e-mail do signatário", true, ref email, false))
                {
                    // Only addresses accepted by Eh_Email_Valido reach the list; duplicates are
                    // not checked.
                    if (!Documentos.Eh_Email_Valido(email))
                    {
                        XtraMessageBox.Show("Email inválido.", GlobalUtil.Titulo_Sistema, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // New signers get fixed defaults: signing action 1 and no nationality,
                        // ICP-Brasil certificate or in-person signing flags.
                        clsSignatario signatario = new clsSignatario();
                        signatario.Email = email;
                        signatario.Acao_Assinatura = 1;
                        signatario.Nacionalidade = false;
                        signatario.Certificado_ICP_Brasil = false;
                        signatario.Assinatura_Presencial = false;
                        Signatarios.Add(signatario);
                        gridControl_Signatario.RefreshDataSource();
                    }
                }
            };
        }

        /// <summary>
        /// Runs three calls that share one clsDocumento; each reports failure as a returned
        /// Exception, and the first non-null one stops the chain and is shown to the user. For
        /// example, with signers A, B and C where B fails, C is never registered and the dispatch
        /// is skipped. Documento is still updated and the form stays open, so clicking again
        /// uploads a new copy.
        /// </summary>
        private void BarButtonItem_Transmitir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // At least one signer is required before anything is sent.
            if (Signatarios.Count == 0)
            {
                XtraMessageBox.Show("É necessário especificar um ou mais signatários.", GlobalUtil.Titulo_Sistema, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Declining returns before the busy state starts, so the early returns above need no
            // matching Descansar.
            if (XtraMessageBox.Show("Confirma transmissão aos signatários?", GlobalUtil.Titulo_Sistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            // Every path from here on calls CALTARIX_Trabalho_Descansar before it returns.
            ExtControl.CALTARIX_Trabalho_Iniciar(this);

            clsCofre cofre = new clsCofre();
            clsPasta pasta = new clsPasta();
            // A new document object is built for each click, so a retry does not reuse state from
            // an earlier attempt.
            clsDocumento documento = new clsDocumento();

            documento.Tipo = myMime;
            documento.Base64 = myBase64;
            // Only the file name, not its folder, is sent as the document name;
            // C:\docs\contrato.pdf becomes contrato.pdf.
            documento.Nome_Arquivo = Path.GetFileName(myArquivo);
            cofre.ID = myCofre_ID;
            pasta.ID = myPasta_ID;

            // The base URL, token and key are read from GlobalUtil.D4Sign on each click.
            clsD4Sign d4Sign = new clsD4Sign(GlobalUtil.D4Sign.URL_Base, GlobalUtil.D4Sign.TokenAPI, GlobalUtil.D4Sign.CryptKey);
            // Uploading must come first: signers are registered against the uploaded document and
            // then it is dispatched. A null result means the upload succeeded.
            Exception erro = d4Sign.Upload_Documento(cofre, pasta, documento);

            if (erro == null)
            {
                // A failed signer registration stops the loop and leaves its error in erro, so
                // the dispatch is skipped.
                foreach (clsSignatario signatario in Signatarios)
                {
                    List<clsSignatario> criados;
                    erro = d4Sign.Criar_Signatario(documento, signatario, out criados);
                    if (erro != null) break;
                }

                // These send options are set even after a signer error, but they only take effect
                // if the dispatch below runs.
                documento.Email_Ignorar = false;
                documento.Workflow = false;
                documento.Observacao_Envio = memoEdit_Memo.Text;
                documento.Usuario_Envio_ID = GlobalUtil.D4Sign.TokenAPI;

                if (erro == null) erro = d4Sign.Enviar_Documento_Assinatura(documento);
                // Documento is exposed only after an upload was attempted, so callers should read
                // it only when the dialog returns OK.
                Documento = documento;

                // The busy state is ended on both branches before closing or showing the message.
                ExtControl.CALTARIX_Trabalho_Descansar(this);
                if (erro != null)
                {
                    XtraMessageBox.Show(erro.Message, GlobalUtil.Titulo_Sistema, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // OK is returned only when the upload, every signer registration and the dispatch
                // all returned null.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                ExtControl.CALTARIX_Trabalho_Descansar(this);
                // A failed upload leaves Documento and the signer list unchanged and keeps the
                // form open for another try.
                XtraMessageBox.Show(erro.Message, GlobalUtil.Titulo_Sistema, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Gives the signer grid the shared look: read-only, with no filter, group, footer or
        /// search panel, and zebra rows with horizontal lines only. It must run after
        /// InitializeComponent, because the view is created there.
        /// </summary>
        private void Inicializar_Componentes()
        {
            WindowState = FormWindowState.Maximized;

            ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Signatario, atributos);
        }

        /// <summary>
        /// Call before showing the form. Stores the file, vault and folder IDs used later by the
        /// send step, reads the file as base64 and previews it. Returns the load error instead of
        /// throwing; on failure the viewer stays empty and the grid is not bound.
        /// </summary>
        public Exception Carregar(string sArquivo, string sCofre_ID, string sPasta_ID)
        {
            // The path and IDs are stored before the file is read, so they are kept even when
            // loading fails.
            myArquivo = sArquivo;
            myCofre_ID = sCofre_ID;
            myPasta_ID = sPasta_ID;

            // When LoadFile fails, the returned Exception carries Chilkat's LastErrorText.
            Chilkat.Global global = new Chilkat.Global();
            Chilkat.BinData dados = new Chilkat.BinData();
            bool carregou = dados.LoadFile(sArquivo);
            if (!carregou)
            {
                return new Exception(global.LastErrorText);
            }

            // The upload sends the file content as base64 text, so the whole file is held in
            // memory as a string.
            myBase64 = dados.GetEncoded("base64");
            // The MIME type is always PDF here, whatever the file extension.
            myMime = "application/pdf";
            pdfViewer.LoadDocument(sArquivo);
            // The grid is bound to the same list the add and remove buttons edit, so each edit is
            // followed by RefreshDataSource to redraw it.
            gridControl_Signatario.DataSource = Signatarios;
            return null;
        }

        /// <summary>
        /// Disposes the designer container if one exists, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated setup. It places the grid, memo, button panel, viewer and ribbon
        /// inside layoutControl1, with the signers and the note side by side above the PDF preview.
        /// The BeginInit and SuspendLayout pairs hold back layout until every property is set.
        /// Icons are loaded from the form's resources by key, and the print button's key does not
        /// follow its field name, so renaming a control does not rename its resource entry.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmD4Sign_Envio_PDF));
            this.layoutControl1 = new LayoutControl();
            this.memoEdit_Memo = new MemoEdit();
            this.ribbonControl_Pastas = new RibbonControl();
            this.barButtonItem_Transmitir = new BarButtonItem();
            this.barButtonItem_Fechar = new BarButtonItem();
            this.ribbonPage_Principal = new RibbonPage();
            this.ribbonPageGroup2 = new RibbonPageGroup();
            this.ribbonPageGroup1 = new RibbonPageGroup();
            this.panelControl1 = new PanelControl();
            this.simpleButton_Remover = new SimpleButton();
            this.simpleButton_Adicionar = new SimpleButton();
            this.gridControl_Signatario = new GridControl();
            this.gridView_Signatario = new GridView();
            this.gridColumn1 = new GridColumn();
            this.pdfViewer = new PdfViewer();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.barButtonItem_Imprimir = new BarButtonItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.memoEdit_Memo.Properties)).BeginInit();
            ((ISupportInitialize)(this.ribbonControl_Pastas)).BeginInit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.gridControl_Signatario)).BeginInit();
            ((ISupportInitialize)(this.gridView_Signatario)).BeginInit();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.memoEdit_Memo);
            this.layoutControl1.Controls.Add(this.panelControl1);
            this.layoutControl1.Controls.Add(this.gridControl_Signatario);
            this.layoutControl1.Controls.Add(this.ribbonControl_Pastas);
            this.layoutControl1.Controls.Add(this.pdfViewer);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1270, 303, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(1045, 649);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // memoEdit_Memo
            // 
            this.memoEdit_Memo.Location = new Point(527, 122);
            this.memoEdit_Memo.MenuManager = this.ribbonControl_Pastas;
            this.memoEdit_Memo.Name = "memoEdit_Memo";
            this.memoEdit_Memo.Size = new Size(503, 103);
            this.memoEdit_Memo.StyleController = this.layoutControl1;
            this.memoEdit_Memo.TabIndex = 7;
            // 
            // ribbonControl_Pastas
            // 
            this.ribbonControl_Pastas.AllowMinimizeRibbon = false;
            this.ribbonControl_Pastas.Dock = DockStyle.None;
            this.ribbonControl_Pastas.DrawGroupCaptions = DefaultBoolean.False;
            this.ribbonControl_Pastas.DrawGroupsBorderMode = DefaultBoolean.True;
            this.ribbonControl_Pastas.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Pastas.Items.AddRange(new BarItem[] {
            this.ribbonControl_Pastas.ExpandCollapseItem,
            this.ribbonControl_Pastas.SearchEditItem,
            this.barButtonItem_Transmitir,
            this.barButtonItem_Fechar,
            this.barButtonItem_Imprimir});
            this.ribbonControl_Pastas.Location = new Point(12, 12);
            this.ribbonControl_Pastas.MaxItemId = 6;
            this.ribbonControl_Pastas.Name = "ribbonControl_Pastas";
            this.ribbonControl_Pastas.OptionsStubGlyphs.Padding = new System.Windows.Forms.Padding(0);
            this.ribbonControl_Pastas.Pages.AddRange(new RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Pastas.ShowApplicationButton = DefaultBoolean.False;
            this.ribbonControl_Pastas.ShowDisplayOptionsMenuButton = DefaultBoolean.False;
            this.ribbonControl_Pastas.ShowExpandCollapseButton = DefaultBoolean.False;
            this.ribbonControl_Pastas.ShowMoreCommandsButton = DefaultBoolean.False;
            this.ribbonControl_Pastas.ShowPageHeadersInFormCaption = DefaultBoolean.False;
            this.ribbonControl_Pastas.ShowPageHeadersMode = ShowPageHeadersMode.Hide;
            this.ribbonControl_Pastas.ShowQatLocationSelector = false;
            this.ribbonControl_Pastas.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Pastas.Size = new Size(1021, 83);
            this.ribbonControl_Pastas.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Pastas.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Transmitir
            // 
            this.barButtonItem_Transmitir.Caption = "Enviar Documento";
            this.barButtonItem_Transmitir.Id = 1;
            this.barButtonItem_Transmitir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Transmitir.ImageOptions.SvgImage")));
            this.barButtonItem_Transmitir.Name = "barButtonItem_Transmitir";
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "Cancelar Envio";
            this.barButtonItem_Fechar.Id = 4;
            this.barButtonItem_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Fechar.ImageOptions.SvgImage")));
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new RibbonPageGroup[] {
            this.ribbonPageGroup2,
            this.ribbonPageGroup1});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Transmitir);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Imprimir);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton_Remover);
            this.panelControl1.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl1.Location = new Point(455, 122);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(62, 103);
            this.panelControl1.TabIndex = 6;
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Dock = DockStyle.Top;
            this.simpleButton_Remover.ImageOptions.ImageToTextAlignment = ImageAlignToText.TopCenter;
            this.simpleButton_Remover.ImageOptions.ImageToTextIndent = 0;
            this.simpleButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Remover.Location = new Point(2, 35);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new Size(58, 33);
            this.simpleButton_Remover.TabIndex = 1;
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Dock = DockStyle.Top;
            this.simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = ImageAlignToText.TopCenter;
            this.simpleButton_Adicionar.ImageOptions.ImageToTextIndent = 0;
            this.simpleButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar.Location = new Point(2, 2);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new Size(58, 33);
            this.simpleButton_Adicionar.TabIndex = 0;
            // 
            // gridControl_Signatario
            // 
            this.gridControl_Signatario.Location = new Point(15, 122);
            this.gridControl_Signatario.MainView = this.gridView_Signatario;
            this.gridControl_Signatario.MenuManager = this.ribbonControl_Pastas;
            this.gridControl_Signatario.Name = "gridControl_Signatario";
            this.gridControl_Signatario.Size = new Size(436, 103);
            this.gridControl_Signatario.TabIndex = 5;
            this.gridControl_Signatario.ViewCollection.AddRange(new BaseView[] {
            this.gridView_Signatario});
            // 
            // gridView_Signatario
            // 
            this.gridView_Signatario.Columns.AddRange(new GridColumn[] {
            this.gridColumn1});
            this.gridView_Signatario.GridControl = this.gridControl_Signatario;
            this.gridView_Signatario.Name = "gridView_Signatario";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Email";
            this.gridColumn1.FieldName = "Email";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // pdfViewer
            // 
            this.pdfViewer.Location = new Point(17, 258);
            this.pdfViewer.MenuManager = this.ribbonControl_Pastas;
            this.pdfViewer.Name = "pdfViewer";
            this.pdfViewer.Size = new Size(1011, 374);
            this.pdfViewer.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.layoutControlGroup3});
            this.Root.Name = "Root";
            this.Root.Size = new Size(1045, 649);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.ribbonControl_Pastas;
            this.layoutControlItem2.Location = new Point(0, 0);
            this.layoutControlItem2.MaxSize = new Size(0, 86);
            this.layoutControlItem2.MinSize = new Size(209, 86);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(1025, 86);
            this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.layoutControlGroup1.Location = new Point(0, 86);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new Size(512, 134);
            this.layoutControlGroup1.Text = "Signatários";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gridControl_Signatario;
            this.layoutControlItem3.Location = new Point(0, 0);
            this.layoutControlItem3.MaxSize = new Size(0, 107);
            this.layoutControlItem3.MinSize = new Size(104, 107);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(440, 107);
            this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelControl1;
            this.layoutControlItem4.Location = new Point(440, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(66, 107);
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem5});
            this.layoutControlGroup2.Location = new Point(512, 86);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new Size(513, 134);
            this.layoutControlGroup2.Text = "Observaçoes no Corpo do Email";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.memoEdit_Memo;
            this.layoutControlItem5.Location = new Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(507, 107);
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup3.Location = new Point(0, 220);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup3.Size = new Size(1025, 409);
            this.layoutControlGroup3.Text = "Documento a Transmitir";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.pdfViewer;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(1015, 378);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // barButtonItem_Imprimir
            // 
            this.barButtonItem_Imprimir.Caption = "Imprimir";
            this.barButtonItem_Imprimir.Id = 5;
            this.barButtonItem_Imprimir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem1.ImageOptions.SvgImage")));
            this.barButtonItem_Imprimir.Name = "barButtonItem_Imprimir";
            // 
            // frmD4Sign_Envio_PDF
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1045, 649);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("frmD4Sign_Envio_PDF.IconOptions.SvgImage")));
            this.Name = "frmD4Sign_Envio_PDF";
            this.Text = "D4 Sign - Envio de Documento para Assinatura Digital";
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            ((ISupportInitialize)(this.memoEdit_Memo.Properties)).EndInit();
            ((ISupportInitialize)(this.ribbonControl_Pastas)).EndInit();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.gridControl_Signatario)).EndInit();
            ((ISupportInitialize)(this.gridView_Signatario)).EndInit();
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
