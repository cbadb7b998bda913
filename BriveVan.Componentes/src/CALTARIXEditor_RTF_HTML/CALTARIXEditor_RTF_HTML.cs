/*
 * Hosts one document in three tabs: a rich text editor, an HTML source editor with syntax
 * highlighting, and a web browser preview. Each editor's TextChanged handler counts an edit only
 * while that editor's tab is active, and it marks that side as changed. A tab switch then copies
 * the changed side's content into the other editor before the new tab is shown. The CALTARIX_Texto
 * and CALTARIX_HTML setters load both editors at once with tracking paused, so a load is not
 * counted as an edit.
 */
#region Usings

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Services;

#endregion

namespace BriveVan.Componentes.CALTARIXEditor_RTF_HTML
{
    /// <summary>
    /// Description: Editor RTF e HTML.
    /// </summary>
    public class CALTARIXEditor_RTF_HTML : XtraUserControl
    {
        private LayoutControl layoutControl_Principal;
        private LayoutControlGroup Root;
        private TabbedControlGroup tabbedControlGroup_Tabs;
        private LayoutControlGroup layoutControlGroup_RTF;
        /// <summary>
        /// Holds the HTML markup as plain text, and its Text is what CALTARIX_HTML returns.
        /// </summary>
        private RichEditControl richEditControl_HTML;
        private LayoutControlGroup layoutControlGroup_HTML;
        private LayoutControlItem layoutControlItem2;
        private WebBrowser webBrowser;
        private LayoutControlGroup layoutControlGroup_WebBrowser;
        private LayoutControlItem layoutControlItem3;
        private CALTARIXRichEditControl.CALTARIXRichEditControl caltarixRichEditControl;
        private LayoutControlItem layoutControlItem1;

        /// <summary>
        /// Raised once for every counted edit in either editor, and again on every write to
        /// CALTARIX_Alterado.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Alterou;

        /// <summary>
        /// Only this setter clears the flag; loading new content through CALTARIX_Texto or
        /// CALTARIX_HTML leaves it as it was.
        /// </summary>
        public bool CALTARIX_Alterado
        {
            get
            {
                return myControl_Changed;
            }
            set
            {
                myControl_Changed = value;
                // The event is raised even when the flag is set back to false.
                CALTARIX_Alterou?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// This fires on every text change, not just the first one.
        /// </summary>
        private void OnCALTARIX_Alterou()
        {
            // The flag is set before the event is raised, so handlers that read CALTARIX_Alterado
            // already see true.
            myControl_Changed = true;
            CALTARIX_Alterou?.Invoke(this, new EventArgs());
        }

        // Propriedade que Recupera RTF
        public string CALTARIX_Texto
        {
            // Reads the rich editor directly, so edits still pending in the HTML tab are missing
            // until a tab switch or a call to CALTARIX_Alreraizar_Editor.
            get { return caltarixRichEditControl.CALTARIX_Texto; }
            set
            {
                // Both editors get the same content here, so edits made before this call are not
                // copied over it at the next tab switch.
                bool bRTF_Active = myIsRTF_Active;
                bool bHTML_Active = myIsHTML_Active;
                myIsRTF_Active = false;
                myIsHTML_Active = false;
                myIsHTML_Changed = false;
                myIsRTF_Changed = false;
                caltarixRichEditControl.CALTARIX_Texto = value;
                // The source editor is filled from the rich editor's own HTML for the new content,
                // not from value.
                richEditControl_HTML.Text = caltarixRichEditControl.CALTARIX_HTML;
                // Restoring the saved active flags keeps the current tab counting edits, while the
                // cleared changed flags mean nothing is copied at the next switch.
                myIsRTF_Active = bRTF_Active;
                myIsHTML_Active = bHTML_Active;
            }
        }

        // Propriedade que Recupera RTF como HTML
        public string CALTARIX_HTML
        {
            // Returns the source editor's text, so pending rich editor edits appear here only
            // after they are synchronised.
            get { return richEditControl_HTML.Text; }
            set
            {
                bool bRTF_Active = myIsRTF_Active;
                bool bHTML_Active = myIsHTML_Active;
                myIsRTF_Active = false;
                myIsHTML_Active = false;
                myIsHTML_Changed = false;
                myIsRTF_Changed = false;
                caltarixRichEditControl.CALTARIX_HTML = value;
                // The source tab receives value exactly as it was passed in.
                richEditControl_HTML.Text = value;
                myIsRTF_Active = bRTF_Active;
                myIsHTML_Active = bHTML_Active;
            }
        }

        private bool myControl_Changed = false;

        // Controles de Mudanca de contexto entre RTF e HTML
        private bool myIsHTML_Active = false;
        /// <summary>
        /// A changed flag marks an editor that holds edits not yet copied to the other editor; an
        /// active flag decides whether that editor's TextChanged counts as a user edit.
        /// </summary>
        private bool myIsHTML_Changed = false;
        private bool myIsRTF_Active = false;
        private bool myIsRTF_Changed = false;

        private IContainer components = null;

        public CALTARIXEditor_RTF_HTML()
        {
            InitializeComponent();

            // Handlers are attached after InitializeComponent, so the designer's initial content
            // does not raise CALTARIX_Alterou.
            tabbedControlGroup_Tabs.SelectedPageChanged += TabbedControlGroup_Tabs_SelectedPageChanged;
            richEditControl_HTML.TextChanged += RichEditControl_HTML_TextChanged;
            caltarixRichEditControl.CALTARIX_Controle_RichEditControl.TextChanged += CALTARIX_Controle_RichEditControl_TextChanged;

            // This runs last, so RTF tracking starts only after the source editor's service and
            // font are set.
            Inicializar_Componentes();
        }

        private void CALTARIX_Controle_RichEditControl_TextChanged(object sender, EventArgs e)
        {
            // Only edits made while this tab is active count, so text copied in from the other tab
            // does not mark the control as changed.
            if (myIsRTF_Active)
            {
                OnCALTARIX_Alterou();

                // Tells the next switch to the HTML or preview tab to regenerate the source text
                // from the rich editor.
                myIsRTF_Changed = true;
            }
        }

        private void RichEditControl_HTML_TextChanged(object sender, EventArgs e)
        {
            if (myIsHTML_Active)
            {
                OnCALTARIX_Alterou();

                // Marks the source text as the side to push into the rich editor at the next
                // switch.
                myIsHTML_Changed = true;
            }
        }

        // Evento de Troca de abas entre RTF e HTML
        private void TabbedControlGroup_Tabs_SelectedPageChanged(object sender, LayoutTabPageChangedEventArgs e)
        {
            // This is a real tab click, so the active flags follow the page being entered.
            _CALTARIX_Alreraizar_Editor(e, true);
        }

        /// <summary>
        /// This passes the opposite tab as the target, so the current tab's unsaved edits reach the
        /// other editor without a tab switch. It does nothing while the preview tab is selected.
        /// </summary>
        public void CALTARIX_Alreraizar_Editor()
        {
            LayoutTabPageChangedEventArgs e;

            // Example: with the RTF tab selected and myIsRTF_Changed true, the HTML branch copies
            // the rich editor's HTML into the source editor. Because the flags are kept,
            // myIsRTF_Changed stays true and the copy repeats at the next real switch.
            if (tabbedControlGroup_Tabs.SelectedTabPage == layoutControlGroup_RTF)
            {
                e = new LayoutTabPageChangedEventArgs(null, layoutControlGroup_HTML);
                _CALTARIX_Alreraizar_Editor(e, false);
            }
            else if (tabbedControlGroup_Tabs.SelectedTabPage == layoutControlGroup_HTML)
            {
                e = new LayoutTabPageChangedEventArgs(null, layoutControlGroup_RTF);
                _CALTARIX_Alreraizar_Editor(e, false);
            }
        }

        /// <summary>
        /// e.Page is the tab being entered. Content is copied only from the side whose changed flag
        /// is set. With bCliqueReal false the copy still happens, but the active and changed flags
        /// are left as they were.
        /// </summary>
        private void _CALTARIX_Alreraizar_Editor(LayoutTabPageChangedEventArgs e, bool bCliqueReal)
        {
            if (e.Page == layoutControlGroup_RTF)
            {
                if (myIsHTML_Changed)
                {
                    caltarixRichEditControl.CALTARIX_HTML = richEditControl_HTML.Text;

                    if (bCliqueReal)
                    {
                        // After the copy the two editors match, so both changed flags are cleared;
                        // any earlier rich editor edits were overwritten by the HTML.
                        myIsHTML_Changed = false;
                        myIsHTML_Active = false;
                        myIsRTF_Changed = false;
                    }
                }

                // This is set only after the copy above, so the copy's own TextChanged is not
                // counted as a user edit.
                if (bCliqueReal)
                {
                    myIsHTML_Active = false;
                    myIsRTF_Active = true;
                }
            }
            else if (e.Page == layoutControlGroup_HTML)
            {
                if (myIsRTF_Changed)
                {
                    // This copy's TextChanged is ignored, because myIsHTML_Active is still false
                    // until the lines below.
                    richEditControl_HTML.Text = caltarixRichEditControl.CALTARIX_HTML;

                    if (bCliqueReal)
                    {
                        // Both sides now hold the same content, so neither has anything to copy.
                        myIsHTML_Changed = false;
                        myIsRTF_Active = false;
                        myIsRTF_Changed = false;
                    }
                }

                    
                // Like the RTF branch, the new tab starts counting edits only after the copy is
                // done.
                if (bCliqueReal)
                {
                    myIsRTF_Active = false;
                    myIsHTML_Active = true;
                }
            }
            else if (e.Page == layoutControlGroup_WebBrowser)
            {
                // If both sides are flagged, the HTML source wins and the rich editor's edits are
                // overwritten.
                if (myIsHTML_Changed)
                {
                    caltarixRichEditControl.CALTARIX_HTML = richEditControl_HTML.Text;
                }
                else if (myIsRTF_Changed)
                {
                    richEditControl_HTML.Text = caltarixRichEditControl.CALTARIX_HTML;
                }

                // The preview always renders the rich editor's HTML, so pending HTML source edits
                // are pushed into it first.
                webBrowser.DocumentText = caltarixRichEditControl.CALTARIX_HTML;

                // The changed flags are kept here, so pending edits are still copied at the next
                // switch to an editor tab.
                if (bCliqueReal)
                {
                    myIsHTML_Active = false;
                    myIsRTF_Active = false;
                }
            }
            else
            {
                // Any other page turns off edit tracking in both editors.
                myIsHTML_Active = false;
                myIsRTF_Active = false;
            }
        }

        private void Inicializar_Componentes()
        {
            // Gives the source editor HTML syntax highlighting and a fixed-width default font for
            // the markup.
            richEditControl_HTML.ReplaceService<ISyntaxHighlightService>(new HTMLSyntaxHighlightService(richEditControl_HTML));
            richEditControl_HTML.Document.DefaultCharacterProperties.FontName = "Consolas";
            richEditControl_HTML.Document.DefaultCharacterProperties.FontSize = 9;

            // The RTF tab is the one selected at start, so its edits count from the beginning.
            myIsRTF_Active = true;
        }

        /// <summary>
        /// Disposes the designer's component container; child controls are released through
        /// base.Dispose.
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
        /// Designer layout that places the three controls at the same bounds, each in its own tab
        /// page, with the RTF page selected. This matches myIsRTF_Active being set in
        /// Inicializar_Componentes. The rich editor's starting HTML is loaded from resources before
        /// any handler is attached.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CALTARIXEditor_RTF_HTML));
            layoutControl_Principal = new LayoutControl();
            caltarixRichEditControl = new CALTARIXRichEditControl.CALTARIXRichEditControl();
            webBrowser = new WebBrowser();
            richEditControl_HTML = new RichEditControl();
            Root = new LayoutControlGroup();
            tabbedControlGroup_Tabs = new TabbedControlGroup();
            layoutControlGroup_RTF = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlGroup_HTML = new LayoutControlGroup();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlGroup_WebBrowser = new LayoutControlGroup();
            layoutControlItem3 = new LayoutControlItem();
            ((ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)tabbedControlGroup_Tabs).BeginInit();
            ((ISupportInitialize)layoutControlGroup_RTF).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlGroup_HTML).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlGroup_WebBrowser).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            SuspendLayout();
            //
            // layoutControl_Principal
            //
            layoutControl_Principal.Controls.Add(caltarixRichEditControl);
            layoutControl_Principal.Controls.Add(webBrowser);
            layoutControl_Principal.Controls.Add(richEditControl_HTML);
            layoutControl_Principal.Dock = DockStyle.Fill;
            layoutControl_Principal.Location = new Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(339, 399, 650, 400);
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new Size(635, 468);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl1";
            //
            // caltarixRichEditControl
            //
            caltarixRichEditControl.CALTARIX_HTML = resources.GetString("caltarixRichEditControl.CALTARIX_HTML");
            caltarixRichEditControl.CALTARIX_Texto = "";
            caltarixRichEditControl.Location = new Point(7, 37);
            caltarixRichEditControl.Name = "caltarixRichEditControl";
            caltarixRichEditControl.Size = new Size(621, 424);
            caltarixRichEditControl.TabIndex = 7;
            //
            // webBrowser
            //
            webBrowser.Location = new Point(7, 37);
            webBrowser.MinimumSize = new Size(20, 20);
            webBrowser.Name = "webBrowser";
            webBrowser.Size = new Size(621, 424);
            webBrowser.TabIndex = 6;
            //
            // richEditControl_HTML
            //
            richEditControl_HTML.ActiveViewType = RichEditViewType.Simple;
            richEditControl_HTML.LayoutUnit = DocumentLayoutUnit.Pixel;
            richEditControl_HTML.Location = new Point(7, 37);
            richEditControl_HTML.Name = "richEditControl_HTML";
            richEditControl_HTML.Size = new Size(621, 424);
            richEditControl_HTML.TabIndex = 5;
            //
            // Root
            //
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { tabbedControlGroup_Tabs });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(635, 468);
            Root.TextVisible = false;
            //
            // tabbedControlGroup_Tabs
            //
            tabbedControlGroup_Tabs.Location = new Point(0, 0);
            tabbedControlGroup_Tabs.Name = "tabbedControlGroup_Tabs";
            tabbedControlGroup_Tabs.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            tabbedControlGroup_Tabs.SelectedTabPage = layoutControlGroup_RTF;
            tabbedControlGroup_Tabs.Size = new Size(635, 468);
            tabbedControlGroup_Tabs.TabPages.AddRange(new BaseLayoutItem[] { layoutControlGroup_RTF, layoutControlGroup_HTML, layoutControlGroup_WebBrowser });
            //
            // layoutControlGroup_RTF
            //
            layoutControlGroup_RTF.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup_RTF.CaptionImageOptions.SvgImage");
            layoutControlGroup_RTF.CaptionImageOptions.SvgImageSize = new Size(20, 20);
            layoutControlGroup_RTF.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1 });
            layoutControlGroup_RTF.Location = new Point(0, 0);
            layoutControlGroup_RTF.Name = "layoutControlGroup_RTF";
            layoutControlGroup_RTF.Size = new Size(625, 428);
            layoutControlGroup_RTF.Text = "Editor RTF";
            //
            // layoutControlItem1
            //
            layoutControlItem1.Control = caltarixRichEditControl;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(625, 428);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            //
            // layoutControlGroup_HTML
            //
            layoutControlGroup_HTML.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup_HTML.CaptionImageOptions.SvgImage");
            layoutControlGroup_HTML.CaptionImageOptions.SvgImageSize = new Size(20, 20);
            layoutControlGroup_HTML.Items.AddRange(new BaseLayoutItem[] { layoutControlItem2 });
            layoutControlGroup_HTML.Location = new Point(0, 0);
            layoutControlGroup_HTML.Name = "layoutControlGroup_HTML";
            layoutControlGroup_HTML.Size = new Size(625, 428);
            layoutControlGroup_HTML.Text = "Código HTML";
            //
            // layoutControlItem2
            //
            layoutControlItem2.Control = richEditControl_HTML;
            layoutControlItem2.Location = new Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(625, 428);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            //
            // layoutControlGroup_WebBrowser
            //
            layoutControlGroup_WebBrowser.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup_WebBrowser.CaptionImageOptions.SvgImage");
            layoutControlGroup_WebBrowser.CaptionImageOptions.SvgImageSize = new Size(20, 20);
            layoutControlGroup_WebBrowser.Items.AddRange(new BaseLayoutItem[] { layoutControlItem3 });
            layoutControlGroup_WebBrowser.Location = new Point(0, 0);
            layoutControlGroup_WebBrowser.Name = "layoutControlGroup_WebBrowser";
            layoutControlGroup_WebBrowser.Size = new Size(625, 428);
            layoutControlGroup_WebBrowser.Text = "Visualizador HTML";
            //
            // layoutControlItem3
            //
            layoutControlItem3.Control = webBrowser;
            layoutControlItem3.Location = new Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(625, 428);
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;
            //
            // CALTARIXEditor_RTF_HTML
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl_Principal);
            Name = "CALTARIXEditor_RTF_HTML";
            Size = new Size(635, 468);
            ((ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)tabbedControlGroup_Tabs).EndInit();
            ((ISupportInitialize)layoutControlGroup_RTF).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlGroup_HTML).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlGroup_WebBrowser).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ResumeLayout(false);
        }
    }


}
