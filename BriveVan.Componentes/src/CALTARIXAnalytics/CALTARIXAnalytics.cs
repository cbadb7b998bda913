/*
 * Hosts the analytics for one batch: a header with the load time, a row of read-only detail
 * fields, and a left accordion menu whose items each swap a prepared panel into the fill area. The
 * constructor builds the designer layout, makes the detail fields read-only, disables the menu
 * items, then wires the five period items to one shared handler and the Curva ABC item to its own.
 * CALTARIX_Carregar must be called before the menu can be used. Its first call creates one grid
 * per period plus an ABC panel from the current property values, stores each in its element's Tag,
 * enables the items and shows the monthly view. Later calls only refresh the timestamp.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXAnalyticsABC;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraRichEdit;
using FastColoredTextBoxNS;

namespace BriveVan.Componentes.CALTARIXAnalytics
{
  public partial class CALTARIXAnalytics : DevExpress.XtraEditors.XtraUserControl
  {
    /// <summary>
    /// Format string with a single placeholder. CALTARIX_Carregar fills it with the local time as
    /// dd/MM/yyyy HH:mm, replacing the designer's sample text in the header label.
    /// </summary>
    private const string cntHorario = "Dados processados às {0} ";

    #region [Variaveis]

    /// <summary>
    /// Set at the end of the first CALTARIX_Carregar and never reset. Later calls skip panel
    /// creation, so property values changed after the first load do not reach the period grids.
    /// </summary>
    private bool myInicializado = false;
    /// <summary>
    /// Holds the first non-empty batch id passed to CALTARIX_Carregar. The child panels receive the
    /// method's parameter directly, not this value.
    /// </summary>
    private Guid myCALTARIX_ID_Batch { get; set; } = Guid.Empty;

    #endregion

    #region [Atributos]

    /// <summary>
    /// Write-only pass-throughs: these setters write straight into the header or detail controls
    /// and keep no copy, so they can take effect at any time, before or after loading.
    /// </summary>
    public string CALTARIX_Dimensao_Nome { set => textEdit_Dimensao.Text = value; }
    /// <summary>
    /// The six dimension names are read only when CALTARIX_Carregar creates the child panels, so
    /// they must be set before its first call.
    /// </summary>
    public string CALTARIX_Dimensao_Nome_01 { get; set; }
    public string CALTARIX_Dimensao_Nome_02 { get; set; }
    public string CALTARIX_Dimensao_Nome_03 { get; set; }
    public string CALTARIX_Dimensao_Nome_04 { get; set; }
    public string CALTARIX_Dimensao_Nome_05 { get; set; }
    public string CALTARIX_Dimensao_Nome_06 { get; set; }
    public string CALTARIX_Metrica { set => textEdit_Metrica.Text = value; }
    public string CALTARIX_Observacoes { set => textEdit_Observacoes.Text = value; }
    public bool CALTARIX_Exibir_Logo { set => svgImageBox_Logo_CALTARIX.Visible = value; }
    public bool CALTARIX_Exibir_Cabecalho { set => panelControl_Header.Visible = value; }
    public bool CALTARIX_Exibir_Detalhe { set => layoutControl_Detalhe.Visible = value; }

    /// <summary>
    /// Copied unchanged into each period grid when it is created; int.MinValue is the value they
    /// receive if the host never sets it. The ABC panel does not receive it.
    /// </summary>
    public int CALTARIX_Agrupar_Dimensao { get; set; } = int.MinValue;

    /// <summary>
    /// The hide flags are copied into the period grids once, at creation, but into the ABC panel
    /// again on every ABC click. A change made after loading therefore shows up in the ABC view but
    /// not in the period grids.
    /// </summary>
    public bool CALTARIX_Esconder_Coluna_Dimensao_01 { get; set; } = false;
    public bool CALTARIX_Esconder_Coluna_Dimensao_02 { get; set; } = false;
    public bool CALTARIX_Esconder_Coluna_Dimensao_03 { get; set; } = false;
    public bool CALTARIX_Esconder_Coluna_Dimensao_04 { get; set; } = false;
    public bool CALTARIX_Esconder_Coluna_Dimensao_05 { get; set; } = false;
    public bool CALTARIX_Esconder_Coluna_Dimensao_06 { get; set; } = false;

    /// <summary>
    /// Exposes the accordion itself so the host can read or adjust the menu directly.
    /// </summary>
    public DevExpress.XtraBars.Navigation.AccordionControl CALTARIX_Menu_Navegacao => accordionControl_Menu;

    #endregion

    /// <summary>
    /// InitializeComponent must run first because Inicializar_Componentes configures the controls
    /// it creates. The five period items can share one handler because each click reads its own
    /// panel from the clicked element's Tag.
    /// </summary>
    public CALTARIXAnalytics()
    {
      InitializeComponent();

      Inicializar_Componentes();

      this.accordionControlElement_Anual.Click += AccordionControlElement_Mensal_Click;
      this.accordionControlElement_Semestral.Click += AccordionControlElement_Mensal_Click;
      this.accordionControlElement_Trimestral.Click += AccordionControlElement_Mensal_Click;
      this.accordionControlElement_Bimestral.Click += AccordionControlElement_Mensal_Click;
      this.accordionControlElement_Mensal.Click += AccordionControlElement_Mensal_Click;
      this.accordionControlElement_CurvaABC.Click += AccordionControlElement_CurvaABC_Click;
    }

    #region [Eventos]

    /// <summary>
    /// Takes the ABC panel from the clicked element's Tag, refreshes its hide-column flags from
    /// this control, loads it, then makes it the only child of the content area.
    /// </summary>
    private void AccordionControlElement_CurvaABC_Click(object sender, EventArgs e)
    {
      DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement = sender as DevExpress.XtraBars.Navigation.AccordionControlElement;
      CALTARIXAnalyticsABC.CALTARIXAnalyticsABC caltarixAnalyticsABC = accordionControlElement.Tag as CALTARIXAnalyticsABC.CALTARIXAnalyticsABC;

      caltarixAnalyticsABC.CALTARIX_Esconder_Coluna_Dimensao_01 = this.CALTARIX_Esconder_Coluna_Dimensao_01;
      caltarixAnalyticsABC.CALTARIX_Esconder_Coluna_Dimensao_02 = this.CALTARIX_Esconder_Coluna_Dimensao_02;
      caltarixAnalyticsABC.CALTARIX_Esconder_Coluna_Dimensao_03 = this.CALTARIX_Esconder_Coluna_Dimensao_03;
      caltarixAnalyticsABC.CALTARIX_Esconder_Coluna_Dimensao_04 = this.CALTARIX_Esconder_Coluna_Dimensao_04;
      caltarixAnalyticsABC.CALTARIX_Esconder_Coluna_Dimensao_05 = this.CALTARIX_Esconder_Coluna_Dimensao_05;
      caltarixAnalyticsABC.CALTARIX_Esconder_Coluna_Dimensao_06 = this.CALTARIX_Esconder_Coluna_Dimensao_06;

      // Loading runs on every click, so each visit to Curva ABC reloads its data.
      caltarixAnalyticsABC.CALTARIX_Carregar();


      // Clear only detaches the previous panel. Every panel is still referenced by its element's
      // Tag, so the same instance is shown again on a later click instead of a new one being
      // built.
      xtraUserControl1.Controls.Clear();
      xtraUserControl1.Controls.Add(caltarixAnalyticsABC);
    }

    /// <summary>
    /// Shared by all five period items despite its name; the sender decides which grid is shown.
    /// The grid's Carregar runs on every click, so switching back to a period reloads it.
    /// </summary>
    private void AccordionControlElement_Mensal_Click(object sender, EventArgs e)
    {
      DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement = sender as DevExpress.XtraBars.Navigation.AccordionControlElement;
      // The grid comes from the element's Tag, which is set in CALTARIX_Carregar. A null Tag makes
      // the next line throw, which is why the elements start disabled.
      uscCALTARIXAnalytics_Grid uscCALTARIXAnalytics_Mensal = accordionControlElement.Tag as uscCALTARIXAnalytics_Grid;

      uscCALTARIXAnalytics_Mensal.Carregar();

      xtraUserControl1.Controls.Clear();
      xtraUserControl1.Controls.Add(uscCALTARIXAnalytics_Mensal);
    }


    #endregion

    #region [Metodos]

    /// <summary>
    /// The detail fields only display values pushed in through the CALTARIX_ properties, so they
    /// are made read-only and removed from the tab order.
    /// </summary>
    private void Inicializar_Componentes()
    {
      this.textEdit_Dimensao.TabStop = false;
      this.textEdit_Dimensao.ReadOnly = true;

      this.textEdit_Metrica.TabStop = false;
      this.textEdit_Metrica.ReadOnly = true;

      this.textEdit_Observacoes.TabStop = false;
      this.textEdit_Observacoes.ReadOnly = true;

      // The menu stays disabled until CALTARIX_Carregar has attached a panel to every element,
      // because the click handlers would otherwise read a null Tag.
      this.accordionControlElement_Anual.Enabled = false;
      this.accordionControlElement_Semestral.Enabled = false;
      this.accordionControlElement_Trimestral.Enabled = false;
      this.accordionControlElement_Bimestral.Enabled = false;
      this.accordionControlElement_Mensal.Enabled = false;
      this.accordionControlElement_CurvaABC.Enabled = false;
    }

    /// <summary>
    /// Loads the control for a batch. The first call builds and attaches every panel and shows the
    /// monthly view. Any later call, even with a different id, only updates the timestamp.
    /// </summary>
    public void CALTARIX_Carregar(Guid CALTARIX_ID_Batch)
    {
      // Only the first non-empty id is kept. For example, calling first with an empty Guid and
      // then with a real id stores the real one.
      if (myCALTARIX_ID_Batch == Guid.Empty)
        myCALTARIX_ID_Batch = CALTARIX_ID_Batch;

      // Runs on every call, including after initialization, so the header always shows the time of
      // the latest call.
      this.labelControl_DataHora.Text = string.Format(cntHorario, DateTime.Now.ToString("dd/MM/yyyy HH:mm"));

      // One-time block that builds the five period grids and the ABC panel, each with its own copy
      // of the current dimension names and flags.
      if (!myInicializado)
      {
        // Despite the variable name, this grid is configured with eTipoPeriodo.Anual and attached
        // to the Anual item.
        uscCALTARIXAnalytics_Grid caltarixAnalyticsMensal = new uscCALTARIXAnalytics_Grid()
        {
          Dock = DockStyle.Fill,
          CALTARIX_ID_Batch = CALTARIX_ID_Batch,
          CALTARIX_Tipo_Periodo = uscCALTARIXAnalytics_Grid.eTipoPeriodo.Anual,
          CALTARIX_Dimensao_Nome_01 = this.CALTARIX_Dimensao_Nome_01,
          CALTARIX_Dimensao_Nome_02 = this.CALTARIX_Dimensao_Nome_02,
          CALTARIX_Dimensao_Nome_03 = this.CALTARIX_Dimensao_Nome_03,
          CALTARIX_Dimensao_Nome_04 = this.CALTARIX_Dimensao_Nome_04,
          CALTARIX_Dimensao_Nome_05 = this.CALTARIX_Dimensao_Nome_05,
          CALTARIX_Dimensao_Nome_06 = this.CALTARIX_Dimensao_Nome_06,
          CALTARIX_Agrupar_Dimensao = this.CALTARIX_Agrupar_Dimensao,
          CALTARIX_Esconder_Coluna_Dimensao_01 = this.CALTARIX_Esconder_Coluna_Dimensao_01,
          CALTARIX_Esconder_Coluna_Dimensao_02 = this.CALTARIX_Esconder_Coluna_Dimensao_02,
          CALTARIX_Esconder_Coluna_Dimensao_03 = this.CALTARIX_Esconder_Coluna_Dimensao_03,
          CALTARIX_Esconder_Coluna_Dimensao_04 = this.CALTARIX_Esconder_Coluna_Dimensao_04,
          CALTARIX_Esconder_Coluna_Dimensao_05 = this.CALTARIX_Esconder_Coluna_Dimensao_05,
          CALTARIX_Esconder_Coluna_Dimensao_06 = this.CALTARIX_Esconder_Coluna_Dimensao_06
        };
        this.accordionControlElement_Anual.Tag = caltarixAnalyticsMensal;


        uscCALTARIXAnalytics_Grid caltarixAnalyticsSemestral = new uscCALTARIXAnalytics_Grid()
        {
          Dock = DockStyle.Fill,
          CALTARIX_ID_Batch = CALTARIX_ID_Batch,
          CALTARIX_Tipo_Periodo = uscCALTARIXAnalytics_Grid.eTipoPeriodo.Semestral,
          CALTARIX_Dimensao_Nome_01 = this.CALTARIX_Dimensao_Nome_01,
          CALTARIX_Dimensao_Nome_02 = this.CALTARIX_Dimensao_Nome_02,
          CALTARIX_Dimensao_Nome_03 = this.CALTARIX_Dimensao_Nome_03,
          CALTARIX_Dimensao_Nome_04 = this.CALTARIX_Dimensao_Nome_04,
          CALTARIX_Dimensao_Nome_05 = this.CALTARIX_Dimensao_Nome_05,
          CALTARIX_Dimensao_Nome_06 = this.CALTARIX_Dimensao_Nome_06,
          CALTARIX_Agrupar_Dimensao = this.CALTARIX_Agrupar_Dimensao,
          CALTARIX_Esconder_Coluna_Dimensao_01 = this.CALTARIX_Esconder_Coluna_Dimensao_01,
          CALTARIX_Esconder_Coluna_Dimensao_02 = this.CALTARIX_Esconder_Coluna_Dimensao_02,
          CALTARIX_Esconder_Coluna_Dimensao_03 = this.CALTARIX_Esconder_Coluna_Dimensao_03,
          CALTARIX_Esconder_Coluna_Dimensao_04 = this.CALTARIX_Esconder_Coluna_Dimensao_04,
          CALTARIX_Esconder_Coluna_Dimensao_05 = this.CALTARIX_Esconder_Coluna_Dimensao_05,
          CALTARIX_Esconder_Coluna_Dimensao_06 = this.CALTARIX_Esconder_Coluna_Dimensao_06
        };
        this.accordionControlElement_Semestral.Tag = caltarixAnalyticsSemestral;


        uscCALTARIXAnalytics_Grid caltarixAnalyticsTrimestral = new uscCALTARIXAnalytics_Grid()
        {
          Dock = DockStyle.Fill,
          CALTARIX_ID_Batch = CALTARIX_ID_Batch,
          CALTARIX_Tipo_Periodo = uscCALTARIXAnalytics_Grid.eTipoPeriodo.Trimestral,
          CALTARIX_Dimensao_Nome_01 = this.CALTARIX_Dimensao_Nome_01,
          CALTARIX_Dimensao_Nome_02 = this.CALTARIX_Dimensao_Nome_02,
          CALTARIX_Dimensao_Nome_03 = this.CALTARIX_Dimensao_Nome_03,
          CALTARIX_Dimensao_Nome_04 = this.CALTARIX_Dimensao_Nome_04,
          CALTARIX_Dimensao_Nome_05 = this.CALTARIX_Dimensao_Nome_05,
          CALTARIX_Dimensao_Nome_06 = this.CALTARIX_Dimensao_Nome_06,
          CALTARIX_Agrupar_Dimensao = this.CALTARIX_Agrupar_Dimensao,
          CALTARIX_Esconder_Coluna_Dimensao_01 = this.CALTARIX_Esconder_Coluna_Dimensao_01,
          CALTARIX_Esconder_Coluna_Dimensao_02 = this.CALTARIX_Esconder_Coluna_Dimensao_02,
          CALTARIX_Esconder_Coluna_Dimensao_03 = this.CALTARIX_Esconder_Coluna_Dimensao_03,
          CALTARIX_Esconder_Coluna_Dimensao_04 = this.CALTARIX_Esconder_Coluna_Dimensao_04,
          CALTARIX_Esconder_Coluna_Dimensao_05 = this.CALTARIX_Esconder_Coluna_Dimensao_05,
          CALTARIX_Esconder_Coluna_Dimensao_06 = this.CALTARIX_Esconder_Coluna_Dimensao_06
        };
        this.accordionControlElement_Trimestral.Tag = caltarixAnalyticsTrimestral;


        uscCALTARIXAnalytics_Grid caltarixAnalyticsBimestral = new uscCALTARIXAnalytics_Grid()
        {
          Dock = DockStyle.Fill,
          CALTARIX_ID_Batch = CALTARIX_ID_Batch,
          CALTARIX_Tipo_Periodo = uscCALTARIXAnalytics_Grid.eTipoPeriodo.Bimestral,
          CALTARIX_Dimensao_Nome_01 = this.CALTARIX_Dimensao_Nome_01,
          CALTARIX_Dimensao_Nome_02 = this.CALTARIX_Dimensao_Nome_02,
          CALTARIX_Dimensao_Nome_03 = this.CALTARIX_Dimensao_Nome_03,
          CALTARIX_Dimensao_Nome_04 = this.CALTARIX_Dimensao_Nome_04,
          CALTARIX_Dimensao_Nome_05 = this.CALTARIX_Dimensao_Nome_05,
          CALTARIX_Dimensao_Nome_06 = this.CALTARIX_Dimensao_Nome_06,
          CALTARIX_Agrupar_Dimensao = this.CALTARIX_Agrupar_Dimensao,
          CALTARIX_Esconder_Coluna_Dimensao_01 = this.CALTARIX_Esconder_Coluna_Dimensao_01,
          CALTARIX_Esconder_Coluna_Dimensao_02 = this.CALTARIX_Esconder_Coluna_Dimensao_02,
          CALTARIX_Esconder_Coluna_Dimensao_03 = this.CALTARIX_Esconder_Coluna_Dimensao_03,
          CALTARIX_Esconder_Coluna_Dimensao_04 = this.CALTARIX_Esconder_Coluna_Dimensao_04,
          CALTARIX_Esconder_Coluna_Dimensao_05 = this.CALTARIX_Esconder_Coluna_Dimensao_05,
          CALTARIX_Esconder_Coluna_Dimensao_06 = this.CALTARIX_Esconder_Coluna_Dimensao_06
        };
        this.accordionControlElement_Bimestral.Tag = caltarixAnalyticsBimestral;


        // The Mensal item gets a grid of type Anual_Mensal rather than a plain monthly type.
        uscCALTARIXAnalytics_Grid caltarixAnalyticsMensal_Anual = new uscCALTARIXAnalytics_Grid()
        {
          Dock = DockStyle.Fill,
          CALTARIX_ID_Batch = CALTARIX_ID_Batch,
          CALTARIX_Tipo_Periodo = uscCALTARIXAnalytics_Grid.eTipoPeriodo.Anual_Mensal,
          CALTARIX_Dimensao_Nome_01 = this.CALTARIX_Dimensao_Nome_01,
          CALTARIX_Dimensao_Nome_02 = this.CALTARIX_Dimensao_Nome_02,
          CALTARIX_Dimensao_Nome_03 = this.CALTARIX_Dimensao_Nome_03,
          CALTARIX_Dimensao_Nome_04 = this.CALTARIX_Dimensao_Nome_04,
          CALTARIX_Dimensao_Nome_05 = this.CALTARIX_Dimensao_Nome_05,
          CALTARIX_Dimensao_Nome_06 = this.CALTARIX_Dimensao_Nome_06,
          CALTARIX_Agrupar_Dimensao = this.CALTARIX_Agrupar_Dimensao,
          CALTARIX_Esconder_Coluna_Dimensao_01 = this.CALTARIX_Esconder_Coluna_Dimensao_01,
          CALTARIX_Esconder_Coluna_Dimensao_02 = this.CALTARIX_Esconder_Coluna_Dimensao_02,
          CALTARIX_Esconder_Coluna_Dimensao_03 = this.CALTARIX_Esconder_Coluna_Dimensao_03,
          CALTARIX_Esconder_Coluna_Dimensao_04 = this.CALTARIX_Esconder_Coluna_Dimensao_04,
          CALTARIX_Esconder_Coluna_Dimensao_05 = this.CALTARIX_Esconder_Coluna_Dimensao_05,
          CALTARIX_Esconder_Coluna_Dimensao_06 = this.CALTARIX_Esconder_Coluna_Dimensao_06
        };
        this.accordionControlElement_Mensal.Tag = caltarixAnalyticsMensal_Anual;


        // The ABC panel gets the dimension names but not the grouping value, and its own header
        // and detail rows are turned off so they do not repeat the ones this control already
        // shows.
        CALTARIXAnalyticsABC.CALTARIXAnalyticsABC dCALTARIXAnalyticsABC = new CALTARIXAnalyticsABC.CALTARIXAnalyticsABC()
        {
          Dock = DockStyle.Fill,
          CALTARIX_ID_Batch = CALTARIX_ID_Batch,
          CALTARIX_Dimensao_Nome_01 = this.CALTARIX_Dimensao_Nome_01,
          CALTARIX_Dimensao_Nome_02 = this.CALTARIX_Dimensao_Nome_02,
          CALTARIX_Dimensao_Nome_03 = this.CALTARIX_Dimensao_Nome_03,
          CALTARIX_Dimensao_Nome_04 = this.CALTARIX_Dimensao_Nome_04,
          CALTARIX_Dimensao_Nome_05 = this.CALTARIX_Dimensao_Nome_05,
          CALTARIX_Dimensao_Nome_06 = this.CALTARIX_Dimensao_Nome_06,
          CALTARIX_Exibir_Cabecalho = false,
          CALTARIX_Exibir_Detalhe = false
        };
        this.accordionControlElement_CurvaABC.Tag = dCALTARIXAnalyticsABC;

        // Items are enabled only after every Tag above has been set, so a click can never reach a
        // handler with an empty Tag.
        this.accordionControlElement_Anual.Enabled = true;
        this.accordionControlElement_Semestral.Enabled = true;
        this.accordionControlElement_Trimestral.Enabled = true;
        this.accordionControlElement_Bimestral.Enabled = true;
        this.accordionControlElement_Mensal.Enabled = true;
        this.accordionControlElement_CurvaABC.Enabled = true;

        // The Mensal item is selected and its handler is called directly, so the monthly grid is
        // loaded and shown on first load, matching the highlighted item.
        this.accordionControl_Menu.SelectedElement = this.accordionControlElement_Mensal;
        AccordionControlElement_Mensal_Click(this.accordionControlElement_Mensal, new EventArgs());

        // Set last: if anything above throws, the flag stays false and the next call runs the
        // whole setup again.
        myInicializado = true;
      }
    }

    #endregion

    /// <summary>
    /// Reloads the selected control only when it is a period grid; any other control carried in the
    /// event args is ignored.
    /// </summary>
    private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
    {

      if (e.Controle is uscCALTARIXAnalytics_Grid controle)
      {
        controle.Carregar();
      }
    }
  }
}
