/*
 * Wraps a DevExpress rich text editor in a user control that exposes the inner editor, its
 * document as HTML and its document as plain text, with every setter writing straight to the
 * editor. The constructor first builds the designer layout, then hides all of the toolbars that
 * layout registered with the bar manager, so only the editing surface shows.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit.API.Native;

namespace BriveVan.Componentes.CALTARIXRichEditControl
{
  public partial class CALTARIXRichEditControl : DevExpress.XtraEditors.XtraUserControl
  {
    #region GETTERS E SETTERS

    /// <summary>
    /// Controle de edição do texto
    /// </summary>
    public DevExpress.XtraRichEdit.RichEditControl CALTARIX_Controle_RichEditControl { get => richEditControl_Texto; }

    /// <summary>
    /// HTML do campo texto completo
    /// </summary>
    public string CALTARIX_HTML { get => this.richEditControl_Texto.HtmlText; set => this.richEditControl_Texto.HtmlText = value; }

    /// <summary>
    /// Texto do campo texto completo
    /// </summary>
    public string CALTARIX_Texto { get => this.richEditControl_Texto.Text; set => this.richEditControl_Texto.Text = value; }

    #endregion

    /// <summary> 
    /// Variável de designer necessária.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public CALTARIXRichEditControl()
    {
      // Must run first: the bar fields hidden below are only created here, so calling
      // Inicializar_Componentes earlier would hit null references.
      InitializeComponent();

      this.Inicializar_Componentes();
    }

    /// <summary>
    /// The bars stay registered with the bar manager and are only hidden, not removed.
    /// </summary>
    private void Inicializar_Componentes()
    {
      this.fileInfoBar1.Visible = false;
      this.documentViewsBar1.Visible = false;
      this.textBar1.Visible = false;
      this.pagesBar1.Visible = false;
      this.tableOfContentsBar1.Visible = false;
      this.pageSetupBar1.Visible = false;
      this.headerFooterBar1.Visible = false;
      this.mailMergeBar1.Visible = false;
      this.documentCommentBar1.Visible = false;
      this.documentTrackingBar1.Visible = false;
      this.documentChangesBar1.Visible = false;
      this.documentProofingBar1.Visible = false;
      this.documentProtectionBar1.Visible = false;
      this.headerFooterToolsDesignNavigationBar1.Visible = false;
      this.headerFooterToolsDesignCloseBar1.Visible = false;
      this.headerFooterToolsDesignOptionsBar1.Visible = false;
      this.tableStyleOptionsBar1.Visible = false;
      this.captionsBar1.Visible = false;
      this.tableTableBar1.Visible = false;
      this.floatingPictureArrangeBar1.Visible = false;
      this.tableStylesBar1.Visible = false;
      this.tableCellSizeBar1.Visible = false;
      this.tableMergeBar1.Visible = false;
      this.pageBackgroundBar1.Visible = false;
    }

    /// <summary> 
    /// Limpar os recursos que estão sendo usados.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The components container holds the bar manager created in InitializeComponent, so
      // disposing it releases the bars too; the editor itself is a child control disposed by
      // base.Dispose.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
