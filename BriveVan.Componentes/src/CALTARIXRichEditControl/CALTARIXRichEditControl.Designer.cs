namespace BriveVan.Componentes.CALTARIXRichEditControl
{
    partial class CALTARIXRichEditControl
    {
        #region Component Designer generated code

        /// <summary>The editor fills the control; the rich edit toolbars sit in the bar manager (Inicializar_Componentes hides them).</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.richEditControl_Texto = new DevExpress.XtraRichEdit.RichEditControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.fileInfoBar1 = new DevExpress.XtraRichEdit.UI.FileInfoBar();
            this.documentViewsBar1 = new DevExpress.XtraRichEdit.UI.DocumentViewsBar();
            this.textBar1 = new DevExpress.XtraRichEdit.UI.TextBar();
            this.pagesBar1 = new DevExpress.XtraRichEdit.UI.PagesBar();
            this.tableOfContentsBar1 = new DevExpress.XtraRichEdit.UI.TableOfContentsBar();
            this.pageSetupBar1 = new DevExpress.XtraRichEdit.UI.PageSetupBar();
            this.headerFooterBar1 = new DevExpress.XtraRichEdit.UI.HeaderFooterBar();
            this.mailMergeBar1 = new DevExpress.XtraRichEdit.UI.MailMergeBar();
            this.documentCommentBar1 = new DevExpress.XtraRichEdit.UI.DocumentCommentBar();
            this.documentTrackingBar1 = new DevExpress.XtraRichEdit.UI.DocumentTrackingBar();
            this.documentChangesBar1 = new DevExpress.XtraRichEdit.UI.DocumentChangesBar();
            this.documentProofingBar1 = new DevExpress.XtraRichEdit.UI.DocumentProofingBar();
            this.documentProtectionBar1 = new DevExpress.XtraRichEdit.UI.DocumentProtectionBar();
            this.headerFooterToolsDesignNavigationBar1 = new DevExpress.XtraRichEdit.UI.HeaderFooterToolsDesignNavigationBar();
            this.headerFooterToolsDesignCloseBar1 = new DevExpress.XtraRichEdit.UI.HeaderFooterToolsDesignCloseBar();
            this.headerFooterToolsDesignOptionsBar1 = new DevExpress.XtraRichEdit.UI.HeaderFooterToolsDesignOptionsBar();
            this.tableStyleOptionsBar1 = new DevExpress.XtraRichEdit.UI.TableStyleOptionsBar();
            this.captionsBar1 = new DevExpress.XtraRichEdit.UI.CaptionsBar();
            this.tableTableBar1 = new DevExpress.XtraRichEdit.UI.TableTableBar();
            this.floatingPictureArrangeBar1 = new DevExpress.XtraRichEdit.UI.FloatingPictureArrangeBar();
            this.tableStylesBar1 = new DevExpress.XtraRichEdit.UI.TableStylesBar();
            this.tableCellSizeBar1 = new DevExpress.XtraRichEdit.UI.TableCellSizeBar();
            this.tableMergeBar1 = new DevExpress.XtraRichEdit.UI.TableMergeBar();
            this.pageBackgroundBar1 = new DevExpress.XtraRichEdit.UI.PageBackgroundBar();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            //
            // barManager1
            //
            this.barManager1.Form = this;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
                this.fileInfoBar1,
                this.documentViewsBar1,
                this.textBar1,
                this.pagesBar1,
                this.tableOfContentsBar1,
                this.pageSetupBar1,
                this.headerFooterBar1,
                this.mailMergeBar1,
                this.documentCommentBar1,
                this.documentTrackingBar1,
                this.documentChangesBar1,
                this.documentProofingBar1,
                this.documentProtectionBar1,
                this.headerFooterToolsDesignNavigationBar1,
                this.headerFooterToolsDesignCloseBar1,
                this.headerFooterToolsDesignOptionsBar1,
                this.tableStyleOptionsBar1,
                this.captionsBar1,
                this.tableTableBar1,
                this.floatingPictureArrangeBar1,
                this.tableStylesBar1,
                this.tableCellSizeBar1,
                this.tableMergeBar1,
                this.pageBackgroundBar1});
            //
            // richEditControl_Texto
            //
            this.richEditControl_Texto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richEditControl_Texto.Location = new System.Drawing.Point(0, 0);
            this.richEditControl_Texto.Name = "richEditControl_Texto";
            this.richEditControl_Texto.Size = new System.Drawing.Size(600, 400);
            this.richEditControl_Texto.TabIndex = 0;
            //
            // CALTARIXRichEditControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.richEditControl_Texto);
            this.Name = "CALTARIXRichEditControl";
            this.Size = new System.Drawing.Size(600, 400);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraRichEdit.RichEditControl richEditControl_Texto;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraRichEdit.UI.FileInfoBar fileInfoBar1;
        private DevExpress.XtraRichEdit.UI.DocumentViewsBar documentViewsBar1;
        private DevExpress.XtraRichEdit.UI.TextBar textBar1;
        private DevExpress.XtraRichEdit.UI.PagesBar pagesBar1;
        private DevExpress.XtraRichEdit.UI.TableOfContentsBar tableOfContentsBar1;
        private DevExpress.XtraRichEdit.UI.PageSetupBar pageSetupBar1;
        private DevExpress.XtraRichEdit.UI.HeaderFooterBar headerFooterBar1;
        private DevExpress.XtraRichEdit.UI.MailMergeBar mailMergeBar1;
        private DevExpress.XtraRichEdit.UI.DocumentCommentBar documentCommentBar1;
        private DevExpress.XtraRichEdit.UI.DocumentTrackingBar documentTrackingBar1;
        private DevExpress.XtraRichEdit.UI.DocumentChangesBar documentChangesBar1;
        private DevExpress.XtraRichEdit.UI.DocumentProofingBar documentProofingBar1;
        private DevExpress.XtraRichEdit.UI.DocumentProtectionBar documentProtectionBar1;
        private DevExpress.XtraRichEdit.UI.HeaderFooterToolsDesignNavigationBar headerFooterToolsDesignNavigationBar1;
        private DevExpress.XtraRichEdit.UI.HeaderFooterToolsDesignCloseBar headerFooterToolsDesignCloseBar1;
        private DevExpress.XtraRichEdit.UI.HeaderFooterToolsDesignOptionsBar headerFooterToolsDesignOptionsBar1;
        private DevExpress.XtraRichEdit.UI.TableStyleOptionsBar tableStyleOptionsBar1;
        private DevExpress.XtraRichEdit.UI.CaptionsBar captionsBar1;
        private DevExpress.XtraRichEdit.UI.TableTableBar tableTableBar1;
        private DevExpress.XtraRichEdit.UI.FloatingPictureArrangeBar floatingPictureArrangeBar1;
        private DevExpress.XtraRichEdit.UI.TableStylesBar tableStylesBar1;
        private DevExpress.XtraRichEdit.UI.TableCellSizeBar tableCellSizeBar1;
        private DevExpress.XtraRichEdit.UI.TableMergeBar tableMergeBar1;
        private DevExpress.XtraRichEdit.UI.PageBackgroundBar pageBackgroundBar1;
    }
}
