/*
 * Shows one entry fiscal-book record, loaded either from a third-party invoice or from an NFe Pre
 * DFe. Header fields sit on top, three tabs (items, complementary info, SPED records) in the
 * middle, and a validation pane below a splitter. Each public Carregar method opens its own
 * connection, builds a new Livro_Fiscal_Entrada with the current session and asks it to load from
 * the given source. On success, _Carregar fills the header and creates the four child panels, each
 * of which loads from that same myLivro. The connection is closed and detached before the method
 * returns, so every database read has to finish inside that call chain.
 */
using CALTARIX;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada;
using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe.NFe;
using CALTARIX.Resources;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static BriveVan.Util;

#nullable disable
namespace BriveVan.Fiscal.Livro_Fiscal_Entrada;

/// <summary>
/// Representa o livro fiscal de entrada com suas informações e contexto relacionado.
/// </summary>
/// <remarks>Esta classe é um componente de interface do usuário que exibe os dados de um livro fiscal de entrada. Ela fornece suporte para visualizar informações de emissores, séries, números, tipos e modelos de documentos, bem como itens tributados e informações complementares. Além disso, contém abas para validação e processamento SPED.</remarks>
public class uscLivro_Fiscal_Entrada : 
  System.Windows.Forms.UserControl
{
  /// <summary>
  /// Replaced on every Carregar call, whether the load succeeds or not; the Livro property and all
  /// four child panels share this one instance.
  /// </summary>
  private BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada.Livro_Fiscal_Entrada myLivro;
  /// <summary>
  /// The four child panels are null until the first successful load and are recreated by each later
  /// one; after a failed load the previous ones stay where they are, under the hidden layout.
  /// </summary>
  private uscLivro_Fiscal_Entrada_Itens myUscLivro_Fiscal_Entrada_Itens;
  private uscLivro_Fiscal_Entrada_Validacao myUscLivro_Fiscal_Entrada_Validacao;
  private uscLivro_Fiscal_Entrada_SPED myUscLivro_Fiscal_Entrada_SPED;
  private uscLivro_Fiscal_Entrada_Info myUscLivro_Fiscal_Entrada_Info;
  /// <summary>
  /// Holds every visible element; it is hidden when a load fails and made visible again by
  /// _Carregar.
  /// </summary>
  private LayoutControl layoutControl_Principal;
  /// <summary>
  /// The six header editors are read-only display fields filled only by _Carregar from Modelo,
  /// Serie, Emitente_Rzs, Emitente_Tipo, Numero and Tipo_Documento of myLivro.
  /// </summary>
  private TextEdit textEdit_Modelo;
  private TextEdit textEdit_Serie;
  private TextEdit textEdit_Emitente;
  private TextEdit textEdit_Emitente_Tipo;
  private LayoutControlGroup Root;
  private TabbedControlGroup tabbedControlGroup1;
  private LayoutControlGroup layoutControlGroup_Itens;
  /// <summary>
  /// Items 1, 3 and 7 have equal MinSize and MaxSize with custom constraints, so Tipo Emitente
  /// (81), Série (54) and Número (101) keep fixed widths; the other header items have no such
  /// limits.
  /// </summary>
  private LayoutControlItem layoutControlItem1;
  private LayoutControlItem layoutControlItem2;
  private LayoutControlItem layoutControlItem3;
  private LayoutControlItem layoutControlItem4;
  /// <summary>
  /// Empty host below the splitter that receives the validation panel; it lies outside the tab
  /// group, so it stays visible whichever tab is selected.
  /// </summary>
  private XtraUserControl xtraUserControl_Validacao;
  private LayoutControlItem layoutControlItem5;
  /// <summary>
  /// Host inside the Itens tab, which is the tab selected when the control opens.
  /// </summary>
  private XtraUserControl xtraUserControl_Itens;
  private LayoutControlItem layoutControlItem6;
  /// <summary>
  /// Lets the user move height between the tab group and the validation pane.
  /// </summary>
  private SplitterItem splitterItem1;
  private LayoutControlGroup layoutControlGroup_Info;
  private LayoutControlGroup layoutControlGroup_SPED;
  private TextEdit textEdit_Numero;
  private LayoutControlItem layoutControlItem7;
  private TextEdit textEdit_Tipo;
  private LayoutControlItem layoutControlItem8;
  private XtraUserControl xtraUserControl_SPED;
  private LayoutControlItem layoutControlItem9;
  private XtraUserControl xtraUserControl_Info;
  private LayoutControlItem layoutControlItem10;

  /// <summary>
  /// This is null until one of the Carregar methods runs. After a load its Conexao is null.
  /// </summary>
  public BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada.Livro_Fiscal_Entrada Livro => this.myLivro;

  private System.ComponentModel.IContainer components = null;

  /// <summary>
  /// Builds only the empty layout; nothing is loaded and Livro stays null until a Carregar method
  /// is called.
  /// </summary>
  public uscLivro_Fiscal_Entrada()
  {
    this.InitializeComponent();
    
    // This must follow InitializeComponent, because that call creates the group. The SPED tab
    // takes a shared 20x20 icon, while the other tabs use 16x16 icons from the form resources.
    this.layoutControlGroup_SPED.CaptionImageOptions.SvgImage = (SvgImage) CALTARIX.Resources.Icones_SVG.SPED_Fiscal;
    this.layoutControlGroup_SPED.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
  }

  /// <summary>Carregar uma Nota Fiscal de Terceiro</summary>
  /// <param name="objNF_Terceiro">Nota Fiscal de Terceiro</param>
  public System.Exception Carregar_Nota_Fiscal_Terceiros(clsNota_Fiscal_Terceiros objNF_Terceiro)
  {
    // Each call opens a fresh connection from the logon string rather than reusing an earlier one.
    ConexaoSqlClient Conexao = new ConexaoSqlClient(Logon.String_Conexao);
    // The book object is bound to that connection and to the current session.
    this.myLivro = new BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada.Livro_Fiscal_Entrada(Sessao.Sessao_Atual, Conexao);
    // A null result means the load succeeded; any other value is treated as a failure and the
    // header fields are left untouched.
    System.Exception ex = this.myLivro.Carregar_Por_Nota_Fiscal_Terceiro(objNF_Terceiro);
    // On failure myLivro has still been replaced, so Livro returns the unloaded object. The layout
    // is hidden, the error is shown on this control, and the exception is returned to the caller.
    if (ex == null)
      this._Carregar(Conexao);
    else
    {
      ((System.Windows.Forms.Control) this.layoutControl_Principal).Visible = false;
      // The error goes to caltarixErro with this control as its target, and the same exception is
      // still returned below, so a caller that also displays it would show it twice.
      new caltarixErro().CALTARIX_Processar_Erro(ex, (System.Windows.Forms.Control) this);
    }
    // Closing happens on both paths, so the child panels must read everything they need inside
    // their own Carregar calls. After this point the connection is gone.
    Conexao.Fechar();
    // The connection is detached so that Livro never exposes a closed connection. Any later use of
    // myLivro.Conexao finds null.
    this.myLivro.Conexao = (ConexaoSqlClient) null;
    // Callers test this for null to learn whether the header and panels were filled.
    return ex;
  }

  /// <summary>Carregar um Pre DFe de NFe</summary>
  /// <param name="objPre_DFe_NFe">Pre DFe NFe</param>
  public System.Exception Carregar_Pre_DFe(clsPre_DFe_NFe objPre_DFe_NFe)
  {
    // A fresh connection again, as on the third-party path.
    ConexaoSqlClient Conexao = new ConexaoSqlClient(Logon.String_Conexao);
    this.myLivro = new BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada.Livro_Fiscal_Entrada(Sessao.Sessao_Atual, Conexao);
    // This follows the same flow as Carregar_Nota_Fiscal_Terceiros, including the close and detach
    // of the connection on every path.
    System.Exception ex = this.myLivro.Carregar_Por_Pre_DFe_NFe(objPre_DFe_NFe);
    if (ex == null)
      this._Carregar(Conexao);
    else
    {
      ((System.Windows.Forms.Control) this.layoutControl_Principal).Visible = false;
      new caltarixErro().CALTARIX_Processar_Erro(ex, (System.Windows.Forms.Control) this);
    }
    Conexao.Fechar();
    this.myLivro.Conexao = (ConexaoSqlClient) null;
    return ex;
  }

  /// <summary>
  /// This runs while the caller's connection is still open, so each child panel loads from myLivro
  /// before that connection is closed. Every call creates new child panels.
  /// </summary>
  private void _Carregar(ConexaoSqlClient objConexao)
  {
    ((System.Windows.Forms.Control) this.layoutControl_Principal).Visible = true;
    ((System.Windows.Forms.Control) this.textEdit_Emitente_Tipo).Text = this.myLivro.Emitente_Tipo;
    ((System.Windows.Forms.Control) this.textEdit_Emitente).Text = this.myLivro.Emitente_Rzs;
    ((System.Windows.Forms.Control) this.textEdit_Numero).Text = this.myLivro.Numero;
    ((System.Windows.Forms.Control) this.textEdit_Serie).Text = this.myLivro.Serie;
    ((System.Windows.Forms.Control) this.textEdit_Tipo).Text = this.myLivro.Tipo_Documento;
    ((System.Windows.Forms.Control) this.textEdit_Modelo).Text = this.myLivro.Modelo;
    ((BaseEdit) this.textEdit_Modelo).ReadOnly = true;
    // Each child is docked to fill the empty XtraUserControl that the designer placed in its tab
    // or pane, and it is only added to that host after loading.
    this.myUscLivro_Fiscal_Entrada_Itens?.Dispose();
    // The old panels are disposed before new ones are created, so after a reload each host keeps a
    // single child; on the first load all four are null and nothing is disposed.
    this.myUscLivro_Fiscal_Entrada_Validacao?.Dispose();
    this.myUscLivro_Fiscal_Entrada_SPED?.Dispose();
    this.myUscLivro_Fiscal_Entrada_Info?.Dispose();
    this.myUscLivro_Fiscal_Entrada_Itens = new uscLivro_Fiscal_Entrada_Itens();
    this.myUscLivro_Fiscal_Entrada_Itens.Dock = DockStyle.Fill;
    // Carregar runs before the panel is added to its host, so each panel loads while still
    // detached from the visible control tree.
    this.myUscLivro_Fiscal_Entrada_Itens.Carregar(this.myLivro);
    this.myUscLivro_Fiscal_Entrada_Validacao = new uscLivro_Fiscal_Entrada_Validacao();
    this.myUscLivro_Fiscal_Entrada_Validacao.Dock = DockStyle.Fill;
    // Validation loads after Itens, reading the same myLivro while the caller's connection is
    // still open.
    this.myUscLivro_Fiscal_Entrada_Validacao.Carregar(this.myLivro);
    this.myUscLivro_Fiscal_Entrada_SPED = new uscLivro_Fiscal_Entrada_SPED();
    this.myUscLivro_Fiscal_Entrada_SPED.Dock = DockStyle.Fill;
    // The SPED panel is loaded third, again from myLivro.
    this.myUscLivro_Fiscal_Entrada_SPED.Carregar(this.myLivro);
    this.myUscLivro_Fiscal_Entrada_Info = new uscLivro_Fiscal_Entrada_Info();
    this.myUscLivro_Fiscal_Entrada_Info.Dock = DockStyle.Fill;
    // Info is the last panel to load, after which all four are added to their hosts in one pass.
    this.myUscLivro_Fiscal_Entrada_Info.Carregar(this.myLivro);
    ((System.Windows.Forms.Control) this.xtraUserControl_Itens).Controls.Add((System.Windows.Forms.Control) this.myUscLivro_Fiscal_Entrada_Itens);
    ((System.Windows.Forms.Control) this.xtraUserControl_Validacao).Controls.Add((System.Windows.Forms.Control) this.myUscLivro_Fiscal_Entrada_Validacao);
    ((System.Windows.Forms.Control) this.xtraUserControl_SPED).Controls.Add((System.Windows.Forms.Control) this.myUscLivro_Fiscal_Entrada_SPED);
    ((System.Windows.Forms.Control) this.xtraUserControl_Info).Controls.Add((System.Windows.Forms.Control) this.myUscLivro_Fiscal_Entrada_Info);
  }

  /// <summary>
  /// Libera os recursos usados pelo controle do usuário.
  /// </summary>
  /// <param name="disposing">Verdadeiro se os componentes gerenciados devem ser descartados; falso se apenas os recursos não gerenciados devem ser descartados.</param>
  protected override void Dispose(bool disposing)
  {
    // components is disposed only when it exists; base.Dispose then disposes the child controls,
    // which include the layout and any loaded panels.
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  /// <summary>
  /// The heights add up to the control's 505: a 42 header row, 279 for the tabs, a 10 splitter and
  /// 174 for validation. The header widths 81+415+101+54+137+213 fill the full 1001.
  /// </summary>
  private void InitializeComponent()
  {
    ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (uscLivro_Fiscal_Entrada));
    this.layoutControl_Principal = new LayoutControl();
    this.xtraUserControl_SPED = new XtraUserControl();
    this.textEdit_Tipo = new TextEdit();
    this.textEdit_Numero = new TextEdit();
    this.xtraUserControl_Itens = new XtraUserControl();
    this.xtraUserControl_Validacao = new XtraUserControl();
    this.textEdit_Modelo = new TextEdit();
    this.textEdit_Serie = new TextEdit();
    this.textEdit_Emitente = new TextEdit();
    this.textEdit_Emitente_Tipo = new TextEdit();
    this.Root = new LayoutControlGroup();
    this.tabbedControlGroup1 = new TabbedControlGroup();
    this.layoutControlGroup_Itens = new LayoutControlGroup();
    this.layoutControlItem6 = new LayoutControlItem();
    this.layoutControlGroup_Info = new LayoutControlGroup();
    this.layoutControlGroup_SPED = new LayoutControlGroup();
    this.layoutControlItem9 = new LayoutControlItem();
    this.layoutControlItem1 = new LayoutControlItem();
    this.layoutControlItem2 = new LayoutControlItem();
    this.layoutControlItem3 = new LayoutControlItem();
    this.layoutControlItem4 = new LayoutControlItem();
    this.layoutControlItem5 = new LayoutControlItem();
    this.splitterItem1 = new SplitterItem();
    this.layoutControlItem7 = new LayoutControlItem();
    this.layoutControlItem8 = new LayoutControlItem();
    this.xtraUserControl_Info = new XtraUserControl();
    this.layoutControlItem10 = new LayoutControlItem();
    this.layoutControl_Principal.BeginInit();
    this.layoutControl_Principal.SuspendLayout();
    this.textEdit_Tipo.Properties.BeginInit();
    this.textEdit_Numero.Properties.BeginInit();
    this.textEdit_Modelo.Properties.BeginInit();
    this.textEdit_Serie.Properties.BeginInit();
    this.textEdit_Emitente.Properties.BeginInit();
    this.textEdit_Emitente_Tipo.Properties.BeginInit();
    this.Root.BeginInit();
    this.tabbedControlGroup1.BeginInit();
    this.layoutControlGroup_Itens.BeginInit();
    this.layoutControlItem6.BeginInit();
    this.layoutControlGroup_Info.BeginInit();
    this.layoutControlGroup_SPED.BeginInit();
    this.layoutControlItem9.BeginInit();
    this.layoutControlItem1.BeginInit();
    this.layoutControlItem2.BeginInit();
    this.layoutControlItem3.BeginInit();
    this.layoutControlItem4.BeginInit();
    this.layoutControlItem5.BeginInit();
    this.splitterItem1.BeginInit();
    this.layoutControlItem7.BeginInit();
    this.layoutControlItem8.BeginInit();
    this.layoutControlItem10.BeginInit();
    this.SuspendLayout();
    this.layoutControl_Principal.Controls.Add((System.Windows.Forms.Control) this.xtraUserControl_Info);
    this.layoutControl_Principal.Controls.Add((System.Windows.Forms.Control) this.xtraUserControl_SPED);
    this.layoutControl_Principal.Controls.Add((System.Windows.Forms.Control) this.textEdit_Tipo);
    this.layoutControl_Principal.Controls.Add((System.Windows.Forms.Control) this.textEdit_Numero);
    this.layoutControl_Principal.Controls.Add((System.Windows.Forms.Control) this.xtraUserControl_Itens);
    this.layoutControl_Principal.Controls.Add((System.Windows.Forms.Control) this.xtraUserControl_Validacao);
    this.layoutControl_Principal.Controls.Add((System.Windows.Forms.Control) this.textEdit_Modelo);
    this.layoutControl_Principal.Controls.Add((System.Windows.Forms.Control) this.textEdit_Serie);
    this.layoutControl_Principal.Controls.Add((System.Windows.Forms.Control) this.textEdit_Emitente);
    this.layoutControl_Principal.Controls.Add((System.Windows.Forms.Control) this.textEdit_Emitente_Tipo);
    this.layoutControl_Principal.Dock = DockStyle.Fill;
    this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
    this.layoutControl_Principal.Name = "layoutControl_Principal";
    this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle?(new Rectangle(161, 294, 650, 649));
    this.layoutControl_Principal.Root = this.Root;
    this.layoutControl_Principal.Size = new System.Drawing.Size(1001, 505);
    this.layoutControl_Principal.TabIndex = 0;
    this.layoutControl_Principal.Text = "layoutControl1";
    this.xtraUserControl_SPED.Location = new System.Drawing.Point(5, 73);
    this.xtraUserControl_SPED.Name = "xtraUserControl_SPED";
    this.xtraUserControl_SPED.Size = new System.Drawing.Size(991, 243);
    this.xtraUserControl_SPED.TabIndex = 12;
    this.textEdit_Tipo.Location = new System.Drawing.Point(653, 20);
    this.textEdit_Tipo.Name = "textEdit_Tipo";
    this.textEdit_Tipo.Properties.ReadOnly = true;
    this.textEdit_Tipo.Size = new System.Drawing.Size(133, 20);
    this.textEdit_Tipo.StyleController = (IStyleController) this.layoutControl_Principal;
    this.textEdit_Tipo.TabIndex = 11;
    this.textEdit_Numero.Location = new System.Drawing.Point(498, 20);
    this.textEdit_Numero.Name = "textEdit_Numero";
    this.textEdit_Numero.Properties.Appearance.Options.UseTextOptions = true;
    this.textEdit_Numero.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
    this.textEdit_Numero.Properties.ReadOnly = true;
    this.textEdit_Numero.Size = new System.Drawing.Size(97, 20);
    this.textEdit_Numero.StyleController = (IStyleController) this.layoutControl_Principal;
    this.textEdit_Numero.TabIndex = 10;
    this.xtraUserControl_Itens.Location = new System.Drawing.Point(5, 73);
    this.xtraUserControl_Itens.Name = "xtraUserControl_Itens";
    this.xtraUserControl_Itens.Size = new System.Drawing.Size(991, 243);
    this.xtraUserControl_Itens.TabIndex = 9;
    this.xtraUserControl_Validacao.Location = new System.Drawing.Point(2, 333);
    this.xtraUserControl_Validacao.Name = "xtraUserControl_Validacao";
    this.xtraUserControl_Validacao.Size = new System.Drawing.Size(997, 170);
    this.xtraUserControl_Validacao.TabIndex = 8;
    this.textEdit_Modelo.Location = new System.Drawing.Point(790, 20);
    this.textEdit_Modelo.Name = "textEdit_Modelo";
    this.textEdit_Modelo.Properties.ReadOnly = true;
    this.textEdit_Modelo.Size = new System.Drawing.Size(209, 20);
    this.textEdit_Modelo.StyleController = (IStyleController) this.layoutControl_Principal;
    this.textEdit_Modelo.TabIndex = 7;
    this.textEdit_Serie.Location = new System.Drawing.Point(599, 20);
    this.textEdit_Serie.Name = "textEdit_Serie";
    this.textEdit_Serie.Properties.Appearance.Options.UseTextOptions = true;
    this.textEdit_Serie.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
    this.textEdit_Serie.Properties.ReadOnly = true;
    this.textEdit_Serie.Size = new System.Drawing.Size(50, 20);
    this.textEdit_Serie.StyleController = (IStyleController) this.layoutControl_Principal;
    this.textEdit_Serie.TabIndex = 6;
    this.textEdit_Emitente.Location = new System.Drawing.Point(83, 20);
    this.textEdit_Emitente.Name = "textEdit_Emitente";
    this.textEdit_Emitente.Properties.ReadOnly = true;
    this.textEdit_Emitente.Size = new System.Drawing.Size(411, 20);
    this.textEdit_Emitente.StyleController = (IStyleController) this.layoutControl_Principal;
    this.textEdit_Emitente.TabIndex = 5;
    this.textEdit_Emitente_Tipo.Location = new System.Drawing.Point(2, 20);
    this.textEdit_Emitente_Tipo.Name = "textEdit_Emitente_Tipo";
    this.textEdit_Emitente_Tipo.Properties.Appearance.Options.UseTextOptions = true;
    this.textEdit_Emitente_Tipo.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
    this.textEdit_Emitente_Tipo.Properties.ReadOnly = true;
    this.textEdit_Emitente_Tipo.Size = new System.Drawing.Size(77, 20);
    this.textEdit_Emitente_Tipo.StyleController = (IStyleController) this.layoutControl_Principal;
    this.textEdit_Emitente_Tipo.TabIndex = 4;
    this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
    this.Root.GroupBordersVisible = false;
    this.Root.Items.AddRange(new BaseLayoutItem[9]
    {
      (BaseLayoutItem) this.tabbedControlGroup1,
      (BaseLayoutItem) this.layoutControlItem1,
      (BaseLayoutItem) this.layoutControlItem2,
      (BaseLayoutItem) this.layoutControlItem3,
      (BaseLayoutItem) this.layoutControlItem4,
      (BaseLayoutItem) this.layoutControlItem5,
      (BaseLayoutItem) this.splitterItem1,
      (BaseLayoutItem) this.layoutControlItem7,
      (BaseLayoutItem) this.layoutControlItem8
    });
    this.Root.Name = "Root";
    this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
    this.Root.Size = new System.Drawing.Size(1001, 505);
    this.Root.TextVisible = false;
    this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 42);
    this.tabbedControlGroup1.Name = "tabbedControlGroup1";
    this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
    this.tabbedControlGroup1.SelectedTabPage = (LayoutGroup) this.layoutControlGroup_Itens;
    this.tabbedControlGroup1.Size = new System.Drawing.Size(1001, 279);
    this.tabbedControlGroup1.TabPages.AddRange(new BaseLayoutItem[3]
    {
      (BaseLayoutItem) this.layoutControlGroup_Itens,
      (BaseLayoutItem) this.layoutControlGroup_Info,
      (BaseLayoutItem) this.layoutControlGroup_SPED
    });
    this.layoutControlGroup_Itens.CaptionImageOptions.SvgImage = (SvgImage) componentResourceManager.GetObject("layoutControlGroup_Itens.CaptionImageOptions.SvgImage");
    this.layoutControlGroup_Itens.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
    this.layoutControlGroup_Itens.Items.AddRange(new BaseLayoutItem[1]
    {
      (BaseLayoutItem) this.layoutControlItem6
    });
    this.layoutControlGroup_Itens.Location = new System.Drawing.Point(0, 0);
    this.layoutControlGroup_Itens.Name = "layoutControlGroup_Itens";
    this.layoutControlGroup_Itens.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
    this.layoutControlGroup_Itens.Size = new System.Drawing.Size(995, 247);
    this.layoutControlGroup_Itens.Text = "Itens";
    this.layoutControlItem6.Control = (System.Windows.Forms.Control) this.xtraUserControl_Itens;
    this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
    this.layoutControlItem6.Name = "layoutControlItem6";
    this.layoutControlItem6.Size = new System.Drawing.Size(995, 247);
    this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
    this.layoutControlItem6.TextVisible = false;
    this.layoutControlGroup_Info.CaptionImageOptions.SvgImage = (SvgImage) componentResourceManager.GetObject("layoutControlGroup_Info.CaptionImageOptions.SvgImage");
    this.layoutControlGroup_Info.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
    this.layoutControlGroup_Info.Items.AddRange(new BaseLayoutItem[1]
    {
      (BaseLayoutItem) this.layoutControlItem10
    });
    this.layoutControlGroup_Info.Location = new System.Drawing.Point(0, 0);
    this.layoutControlGroup_Info.Name = "layoutControlGroup_Info";
    this.layoutControlGroup_Info.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
    this.layoutControlGroup_Info.Size = new System.Drawing.Size(995, 247);
    this.layoutControlGroup_Info.Text = "Informações Complementares";
    this.layoutControlGroup_SPED.Items.AddRange(new BaseLayoutItem[1]
    {
      (BaseLayoutItem) this.layoutControlItem9
    });
    this.layoutControlGroup_SPED.Location = new System.Drawing.Point(0, 0);
    this.layoutControlGroup_SPED.Name = "layoutControlGroup_SPED";
    this.layoutControlGroup_SPED.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
    this.layoutControlGroup_SPED.Size = new System.Drawing.Size(995, 247);
    this.layoutControlGroup_SPED.Text = "SPED - Registros";
    this.layoutControlItem9.Control = (System.Windows.Forms.Control) this.xtraUserControl_SPED;
    this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
    this.layoutControlItem9.Name = "layoutControlItem9";
    this.layoutControlItem9.Size = new System.Drawing.Size(995, 247);
    this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
    this.layoutControlItem9.TextVisible = false;
    this.layoutControlItem1.Control = (System.Windows.Forms.Control) this.textEdit_Emitente_Tipo;
    this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
    this.layoutControlItem1.MaxSize = new System.Drawing.Size(81, 42);
    this.layoutControlItem1.MinSize = new System.Drawing.Size(81, 42);
    this.layoutControlItem1.Name = "layoutControlItem1";
    this.layoutControlItem1.Size = new System.Drawing.Size(81, 42);
    this.layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
    this.layoutControlItem1.Text = "Tipo Emitente:";
    this.layoutControlItem1.TextAlignMode = TextAlignModeItem.CustomSize;
    this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
    this.layoutControlItem1.TextSize = new System.Drawing.Size(69, 13);
    this.layoutControlItem1.TextToControlDistance = 5;
    this.layoutControlItem2.Control = (System.Windows.Forms.Control) this.textEdit_Emitente;
    this.layoutControlItem2.Location = new System.Drawing.Point(81, 0);
    this.layoutControlItem2.Name = "layoutControlItem2";
    this.layoutControlItem2.Size = new System.Drawing.Size(415, 42);
    this.layoutControlItem2.Text = "Emitente:";
    this.layoutControlItem2.TextAlignMode = TextAlignModeItem.CustomSize;
    this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
    this.layoutControlItem2.TextSize = new System.Drawing.Size(46, 13);
    this.layoutControlItem2.TextToControlDistance = 5;
    this.layoutControlItem3.Control = (System.Windows.Forms.Control) this.textEdit_Serie;
    this.layoutControlItem3.Location = new System.Drawing.Point(597, 0);
    this.layoutControlItem3.MaxSize = new System.Drawing.Size(54, 42);
    this.layoutControlItem3.MinSize = new System.Drawing.Size(54, 42);
    this.layoutControlItem3.Name = "layoutControlItem3";
    this.layoutControlItem3.Size = new System.Drawing.Size(54, 42);
    this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
    this.layoutControlItem3.Text = "Sërie:";
    this.layoutControlItem3.TextAlignMode = TextAlignModeItem.CustomSize;
    this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
    this.layoutControlItem3.TextSize = new System.Drawing.Size(28, 13);
    this.layoutControlItem3.TextToControlDistance = 5;
    this.layoutControlItem4.Control = (System.Windows.Forms.Control) this.textEdit_Modelo;
    this.layoutControlItem4.Location = new System.Drawing.Point(788, 0);
    this.layoutControlItem4.Name = "layoutControlItem4";
    this.layoutControlItem4.Size = new System.Drawing.Size(213, 42);
    this.layoutControlItem4.Text = "Modelo do Documento:";
    this.layoutControlItem4.TextAlignMode = TextAlignModeItem.CustomSize;
    this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
    this.layoutControlItem4.TextSize = new System.Drawing.Size(110, 13);
    this.layoutControlItem4.TextToControlDistance = 5;
    this.layoutControlItem5.Control = (System.Windows.Forms.Control) this.xtraUserControl_Validacao;
    this.layoutControlItem5.Location = new System.Drawing.Point(0, 331);
    this.layoutControlItem5.Name = "layoutControlItem5";
    this.layoutControlItem5.Size = new System.Drawing.Size(1001, 174);
    this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
    this.layoutControlItem5.TextVisible = false;
    this.splitterItem1.AllowHotTrack = true;
    this.splitterItem1.Location = new System.Drawing.Point(0, 321);
    this.splitterItem1.Name = "splitterItem1";
    this.splitterItem1.Size = new System.Drawing.Size(1001, 10);
    this.layoutControlItem7.Control = (System.Windows.Forms.Control) this.textEdit_Numero;
    this.layoutControlItem7.Location = new System.Drawing.Point(496, 0);
    this.layoutControlItem7.MaxSize = new System.Drawing.Size(101, 42);
    this.layoutControlItem7.MinSize = new System.Drawing.Size(101, 42);
    this.layoutControlItem7.Name = "layoutControlItem7";
    this.layoutControlItem7.Size = new System.Drawing.Size(101, 42);
    this.layoutControlItem7.SizeConstraintsType = SizeConstraintsType.Custom;
    this.layoutControlItem7.Text = "Número:";
    this.layoutControlItem7.TextAlignMode = TextAlignModeItem.CustomSize;
    this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
    this.layoutControlItem7.TextSize = new System.Drawing.Size(41, 13);
    this.layoutControlItem7.TextToControlDistance = 5;
    this.layoutControlItem8.Control = (System.Windows.Forms.Control) this.textEdit_Tipo;
    this.layoutControlItem8.Location = new System.Drawing.Point(651, 0);
    this.layoutControlItem8.Name = "layoutControlItem8";
    this.layoutControlItem8.Size = new System.Drawing.Size(137, 42);
    this.layoutControlItem8.Text = "Tipo:";
    this.layoutControlItem8.TextAlignMode = TextAlignModeItem.CustomSize;
    this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
    this.layoutControlItem8.TextSize = new System.Drawing.Size(24, 13);
    this.layoutControlItem8.TextToControlDistance = 5;
    this.xtraUserControl_Info.Location = new System.Drawing.Point(5, 73);
    this.xtraUserControl_Info.Name = "xtraUserControl_Info";
    this.xtraUserControl_Info.Size = new System.Drawing.Size(991, 243);
    this.xtraUserControl_Info.TabIndex = 13;
    this.layoutControlItem10.Control = (System.Windows.Forms.Control) this.xtraUserControl_Info;
    this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
    this.layoutControlItem10.Name = "layoutControlItem10";
    this.layoutControlItem10.Size = new System.Drawing.Size(995, 247);
    this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
    this.layoutControlItem10.TextVisible = false;
    this.AutoScaleDimensions = new SizeF(6f, 13f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.Controls.Add((System.Windows.Forms.Control) this.layoutControl_Principal);
    this.Name = nameof (uscLivro_Fiscal_Entrada);
    this.Size = new System.Drawing.Size(1001, 505);
    this.layoutControl_Principal.EndInit();
    this.layoutControl_Principal.ResumeLayout(false);
    this.textEdit_Tipo.Properties.EndInit();
    this.textEdit_Numero.Properties.EndInit();
    this.textEdit_Modelo.Properties.EndInit();
    this.textEdit_Serie.Properties.EndInit();
    this.textEdit_Emitente.Properties.EndInit();
    this.textEdit_Emitente_Tipo.Properties.EndInit();
    this.Root.EndInit();
    this.tabbedControlGroup1.EndInit();
    this.layoutControlGroup_Itens.EndInit();
    this.layoutControlItem6.EndInit();
    this.layoutControlGroup_Info.EndInit();
    this.layoutControlGroup_SPED.EndInit();
    this.layoutControlItem9.EndInit();
    this.layoutControlItem1.EndInit();
    this.layoutControlItem2.EndInit();
    this.layoutControlItem3.EndInit();
    this.layoutControlItem4.EndInit();
    this.layoutControlItem5.EndInit();
    this.splitterItem1.EndInit();
    this.layoutControlItem7.EndInit();
    this.layoutControlItem8.EndInit();
    this.layoutControlItem10.EndInit();
    this.ResumeLayout(false);
  }
}
