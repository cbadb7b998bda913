/*
 * Puts a strip of buttons beside a DevExpress GridView, TreeList or PivotGridControl and runs
 * printing, export, column customization, group expand and collapse, row marking, editing and
 * saved layouts against that control. Assigning a controlled control hooks its DataSourceChanged,
 * and the first time data appears the control's layout is copied into one shared stream as the
 * system default, to which the user's own default from the database may then be applied.
 * CALTARIX_Carregar_Layouts loads the saved layouts for a component key through a stored
 * procedure, fills the combo in the layout popup and shows the layout button, so it should be
 * called before the data source is set. Most buttons raise CALTARIX_Antes_Clique_Botao, which can
 * cancel the action, then act, then raise CALTARIX_Apos_Clique_Botao. Every change in which
 * buttons are visible, and every resize, recomputes the width of the strip from the visible
 * buttons.
 */
namespace BriveVan.Componentes
{
  using CALTARIX;
  using BriveVan.Componentes.Extensoes;
  using DevExpress.LookAndFeel;
  using DevExpress.Utils.Svg;
  using DevExpress.XtraEditors;
  using DevExpress.XtraGrid.Views.Grid;
  using DevExpress.XtraPrinting;
  using DevExpress.XtraTreeList;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Drawing;
  using System.IO;
  using System.Windows.Forms;

  [Serializable]
  public partial class CALTARIXOpcoesGridView : UserControl
  {
    /// <summary>
    /// Raised by the refresh button with fresh, empty arguments; the control reloads nothing
    /// itself, so a subscriber must repopulate the controlled view.
    /// </summary>
    public event EventHandler<Util.CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

    /// <summary>
    /// A non-null value gets its DataSourceChanged hooked and the handler called at once, so a
    /// pivot that already has data has its default captured immediately; null only clears the
    /// reference.
    /// </summary>
    [Browsable(true)]
    public DevExpress.XtraPivotGrid.PivotGridControl CALTARIX_PivotGridControl_Controlado
    {
      get => myPivotGridControl_Controlado;
      set
      {
        myPivotGridControl_Controlado = value;
        if (myPivotGridControl_Controlado != null)
        {
          myPivotGridControl_Controlado.DataSourceChanged += PivotGridControl_Controlado_DataSourceChanged;
          PivotGridControl_Controlado_DataSourceChanged(null, null);
        }
      }
    }

    /// <summary>
    /// Same wiring as the pivot property: hook DataSourceChanged and run the handler once with null
    /// arguments, which the handler never reads.
    /// </summary>
    [Browsable(true)]
    public TreeList CALTARIX_TreeList_Controlado
    {
      get => myTreeList_Controlado;
      set
      {
        myTreeList_Controlado = value;
        if (myTreeList_Controlado != null)
        {
          myTreeList_Controlado.DataSourceChanged += TreeList_Controlado_DataSourceChanged;
          TreeList_Controlado_DataSourceChanged(null, null);
        }
      }
    }

    /// <summary>
    /// When more than one controlled control is set, most layout actions use the grid first, so
    /// this property wins over the tree list and the pivot.
    /// </summary>
    [Browsable(true)]
    public GridView CALTARIX_GridView_Controlado
    {
      get => myGridView_Controlado;
      set
      {
        myGridView_Controlado = value;
        if (myGridView_Controlado != null)
        {
          myGridView_Controlado.DataSourceChanged += GridView_Controlado_DataSourceChanged;
          GridView_Controlado_DataSourceChanged(null, null);
        }
      }
    }

    /// <summary>
    /// The Habilitar properties only forward Enabled to their button and leave the strip width as
    /// it is, since a disabled button still takes room.
    /// </summary>
    [Browsable(true)]
    [Description("Habilita ou Desabilita o botão Imprimir")]
    [Category("CALTARIX")]
    [DefaultValue(true)]
    public bool CALTARIX_Habilitar_Botao_Imprimir
    {
      get => simpleButton_Imprimir.Enabled;
      set => simpleButton_Imprimir.Enabled = value;
    }

    [Browsable(true)]
    [Description("Habilita ou Desabilita o botão Exportar")]
    [Category("CALTARIX")]
    [DefaultValue(true)]
    public bool CALTARIX_Habilitar_Botao_Exportar
    {
      get => dropDownButton_Exportar.Enabled;
      set => dropDownButton_Exportar.Enabled = value;
    }

    [Browsable(true)]
    [Description("Habilita ou Desabilita o botão Personalizar Colunas")]
    [Category("CALTARIX")]
    [DefaultValue(true)]
    public bool CALTARIX_Habilitar_Botao_Colunas
    {
      get => simpleButton_Colunas.Enabled;
      set => simpleButton_Colunas.Enabled = value;
    }

    [Browsable(true)]
    [Description("Habilita ou Desabilita o botão Processar")]
    [Category("CALTARIX")]
    [DefaultValue(true)]
    public bool CALTARIX_Habilitar_Botao_Processar
    {
      get => simpleButton_Processar.Enabled;
      set => simpleButton_Processar.Enabled = value;
    }

    [Browsable(true)]
    [Description("Habilita ou Desabilita o botão Editar")]
    [Category("CALTARIX")]
    [DefaultValue(true)]
    public bool CALTARIX_Habilitar_Botao_Editar
    {
      get => simpleButton_Editar.Enabled;
      set => simpleButton_Editar.Enabled = value;
    }

    [Browsable(true)]
    [Description("Habilita ou Desabilita o botão Recolher Grupos")]
    [Category("CALTARIX")]
    [DefaultValue(true)]
    public bool CALTARIX_Habilitar_Botao_Recolher
    {
      get => simpleButton_Recolher.Enabled;
      set => simpleButton_Recolher.Enabled = value;
    }

    [Browsable(true)]
    [Description("Habilita ou Desabilita o botão Expandir Grupos")]
    [Category("CALTARIX")]
    [DefaultValue(true)]
    public bool CALTARIX_Habilitar_Botao_Expandir
    {
      get => simpleButton_Expandir.Enabled;
      set => simpleButton_Expandir.Enabled = value;
    }

    [Browsable(true)]
    [Description("Habilita ou Desabilita o botão Marcar Todos")]
    [Category("CALTARIX")]
    [DefaultValue(true)]
    public bool CALTARIX_Habilitar_Botao_Marcar
    {
      get => simpleButton_Marcar.Enabled;
      set => simpleButton_Marcar.Enabled = value;
    }

    [Browsable(true)]
    [Description("Habilita ou Desabilita o botão Desmarcar Todos")]
    [Category("CALTARIX")]
    [DefaultValue(true)]
    public bool CALTARIX_Habilitar_Botao_Desmarcar
    {
      get => simpleButton_Desmarcar.Enabled;
      set => simpleButton_Desmarcar.Enabled = value;
    }

    /// <summary>
    /// The Exibir setters change Visible and then recompute the strip, because its width is the sum
    /// of the visible buttons.
    /// </summary>
    [Browsable(true)]
    [Description("Exibe ou Esconde o botão Imprimir")]
    [Category("CALTARIX")]
    [DefaultValue(true)]
    public bool CALTARIX_Exibir_Botao_Imprimir
    {
      get => simpleButton_Imprimir.Visible;
      set
      {
        simpleButton_Imprimir.Visible = value;
        CALTARIX_Atualizar_Tamanho();
      }
    }

    [Browsable(true)]
    [Description("Exibe ou Esconde o botão Exportar")]
    [Category("CALTARIX")]
    [DefaultValue(true)]
    public bool CALTARIX_Exibir_Botao_Exportar
    {
      get => dropDownButton_Exportar.Visible;
      set
      {
        dropDownButton_Exportar.Visible = value;
        CALTARIX_Atualizar_Tamanho();
      }
    }

    [Browsable(true)]
    [Description("Exibe ou Esconde o botão Personalizar Colunas")]
    [Category("CALTARIX")]
    [DefaultValue(true)]
    public bool CALTARIX_Exibir_Botao_Colunas
    {
      get => simpleButton_Colunas.Visible;
      set
      {
        simpleButton_Colunas.Visible = value;
        CALTARIX_Atualizar_Tamanho();
      }
    }

    [Browsable(true)]
    [Description("Exibe ou Esconde o botão Processar")]
    [Category("CALTARIX")]
    [DefaultValue(true)]
    public bool CALTARIX_Exibir_Botao_Processar
    {
      get => simpleButton_Processar.Visible;
      set
      {
        simpleButton_Processar.Visible = value;
        CALTARIX_Atualizar_Tamanho();
      }
    }

    [Browsable(true)]
    [Description("Exibe ou Esconde o botão Editar")]
    [Category("CALTARIX")]
    [DefaultValue(true)]
    public bool CALTARIX_Exibir_Botao_Editar
    {
      get => simpleButton_Editar.Visible;
      set
      {
        simpleButton_Editar.Visible = value;
        CALTARIX_Atualizar_Tamanho();
      }
    }

    [Browsable(true)]
    [Description("Exibe ou Esconde o botão Recolher Grupos")]
    [Category("CALTARIX")]
    [DefaultValue(true)]
    public bool CALTARIX_Exibir_Botao_Recolher
    {
      get => simpleButton_Recolher.Visible;
      set
      {
        simpleButton_Recolher.Visible = value;
        CALTARIX_Atualizar_Tamanho();
      }
    }

    [Browsable(true)]
    [Description("Exibe ou Esconde o botão Expandir Grupos")]
    [Category("CALTARIX")]
    [DefaultValue(true)]
    public bool CALTARIX_Exibir_Botao_Expandir
    {
      get => simpleButton_Expandir.Visible;
      set
      {
        simpleButton_Expandir.Visible = value;
        CALTARIX_Atualizar_Tamanho();
      }
    }

    [Browsable(true)]
    [Description("Exibe ou Esconde o botão Marcar Todos")]
    [Category("CALTARIX")]
    [DefaultValue(true)]
    public bool CALTARIX_Exibir_Botao_Marcar
    {
      get => simpleButton_Marcar.Visible;
      set
      {
        simpleButton_Marcar.Visible = value;
        CALTARIX_Atualizar_Tamanho();
      }
    }

    [Browsable(true)]
    [Description("Exibe ou Esconde o botão Desmarcar Todos")]
    [Category("CALTARIX")]
    [DefaultValue(true)]
    public bool CALTARIX_Exibir_Botao_Desmarcar
    {
      get => simpleButton_Desmarcar.Visible;
      set
      {
        simpleButton_Desmarcar.Visible = value;
        CALTARIX_Atualizar_Tamanho();
      }
    }

    /// <summary>
    /// Read-only. It becomes true only after CALTARIX_Carregar_Layouts.
    /// </summary>
    [Browsable(true)]
    [Description("Informa se o botão [Meus Layouts] está disponível")]
    [Category("CALTARIX")]
    [DefaultValue(false)]
    public bool CALTARIX_Exibir_Botao_Layouts
    {
      get
      {
        return dropDownButton_Layout.Visible;
      }
    }

    /// <summary>
    /// Raised after the action with the same arguments object; for exports it is raised only when
    /// the user confirms the save dialog.
    /// </summary>
    public event EventHandler<CALTARIXOpcoesGridView_Clique_BotaoEventArgs> CALTARIX_Apos_Clique_Botao;
    /// <summary>
    /// Raised before the action; a handler that sets Cancelar on the arguments stops both the
    /// action and the later CALTARIX_Apos_Clique_Botao.
    /// </summary>
    public event EventHandler<CALTARIXOpcoesGridView_Clique_BotaoEventArgs> CALTARIX_Antes_Clique_Botao;

    #region CONSTANTES DE CONFIGURAÇÃO
    /// <summary>
    /// Height in pixels given to the panel and, through CALTARIX_Atualizar_Tamanho, to the whole
    /// control.
    /// </summary>
    private const int cntAltura_Painel = 32;
    /// <summary>
    /// Margin added on each side of the buttons, so the width grows by twice this value.
    /// </summary>
    private const int cntBorda_Lateral = 2;
    #endregion

    #region Atributos

    /// <summary>
    /// Snapshot of the controlled control's layout taken the first time it gets data; Length zero
    /// means nothing has been captured yet. It is rewound after each read so index 0 of the combo
    /// can restore it again and again.
    /// </summary>
    private MemoryStream myMemoryStream_Layout_Padrao_Sistema = new MemoryStream();
    /// <summary>
    /// Replaced by a new list on every CALTARIX_Carregar_Layouts; layout i here sits at combo index
    /// i + 1, because index 0 holds the default entry.
    /// </summary>
    private List<CALTARIXOpcoesGridView_Layout> myLayouts = new List<CALTARIXOpcoesGridView_Layout>();
    /// <summary>
    /// The current user's own layout flagged as default, set while loading layouts and applied only
    /// when the system default is captured.
    /// </summary>
    private CALTARIXOpcoesGridView_Layout myLayout_Padrao_Usuario = null;

    /// <summary>
    /// Field names passed by CALTARIX_Definir_Campos_Editaveis and handed to the grid extension
    /// when Editar is clicked; null if that method was never called.
    /// </summary>
    private string[] _CALTARIX_Definir_Campos_Editaveis_Campos;
    /// <summary>
    /// Component key under which layouts are read, saved and deleted; it is set only through
    /// CALTARIX_Carregar_Layouts, the same call that makes the layout button visible.
    /// </summary>
    private Guid myComponente_Id = Guid.Parse("00000000-0000-0000-0000-000000000000");
    private GridView myGridView_Controlado = null;
    private DevExpress.XtraTreeList.TreeList myTreeList_Controlado = null;
    private DevExpress.XtraPivotGrid.PivotGridControl myPivotGridControl_Controlado = null;
    /// <summary>
    /// Once true, later Editar clicks only raise the two events, so edit mode is switched on once
    /// per instance.
    /// </summary>
    private bool _Comando_Edicao_Efetuado = false;

    /// <summary>
    /// Filter panel toggled by the expand/collapse button; null until CALTARIX_Setar_Painel_Filtro
    /// is called.
    /// </summary>
    private Control myControlPainelFiltro;
    /// <summary>
    /// Guard set while the combo selection is being handled or restored, so the combo and check box
    /// handlers do not re-enter each other or re-apply a layout.
    /// </summary>
    private bool myOn_ComboBoxEdit_Layout_SelectedIndexChanged = false;

    #endregion

    public CALTARIXOpcoesGridView()
    {
      // The designer controls must exist before Inicializar_Componentes configures them, so this
      // order is required.
      InitializeComponent();
      Inicializar_Componentes();

      // Any resize recomputes the strip width and, outside a LayoutControl, resizes the control to
      // fit.
      Resize += (s, ee) => { CALTARIX_Atualizar_Tamanho(); };

      simpleButton_Ampliar_Reduzir.Click += SimpleButton_Ampliar_Reduzir_Click;
      simpleButton_Imprimir.Click += simpleButton_Imprimir_Click;
      simpleButton_Colunas.Click += simpleButton_Colunas_Click;
      simpleButton_Recolher.Click += simpleButton_Recolher_Click;
      simpleButton_Expandir.Click += simpleButton_Expandir_Click;
      simpleButton_Marcar.Click += simpleButton_Marcar_Click;
      simpleButton_Desmarcar.Click += simpleButton_Desmarcar_Click;
      simpleButton_Editar.Click += SimpleButton_Editar_Click;
      // The refresh button only forwards the click to CALTARIX_Atualizar_Grid subscribers.
      simpleButton_Atualizar_Grid.Click += (s, e) =>
      {
        CALTARIX_Atualizar_Grid?.Invoke(this, new Util.CALTARIX_Atualizar_GridEventArgs());
      };
      simpleButton_Layout_Salvar_Arquivo.Click += SimpleButton_Layout_Salvar_Arquivo_Click;
      simpleButton_Layout_Carregar.Click += SimpleButton_Layout_Carregar_Click;
      simpleButton_Layout_Salvar_Repositorio.Click += SimpleButton_Layout_Salvar_Repositorio_Click;
      simpleButton_Layout_Excluir.Click += SimpleButton_Layout_Excluir_Click;
      barButtonItem_Exportar_CSV.ItemClick += BarButtonItem_Exportar_ItemClick;
      barButtonItem_Exportar_PDF.ItemClick += BarButtonItem_Exportar_ItemClick;
      barButtonItem_Exportar_HTML.ItemClick += BarButtonItem_Exportar_ItemClick;
      barButtonItem_Exportar_MHT.ItemClick += BarButtonItem_Exportar_ItemClick;
      barButtonItem_Exportar_PNG.ItemClick += BarButtonItem_Exportar_ItemClick;
      barButtonItem_Exportar_RTF.ItemClick += BarButtonItem_Exportar_ItemClick;
      barButtonItem_Exportar_TXT.ItemClick += BarButtonItem_Exportar_ItemClick;
      barButtonItem_Exportar_XLSX.ItemClick += BarButtonItem_Exportar_ItemClick;
      comboBoxEdit_Layout.SelectedIndexChanged += ComboBoxEdit_Layout_SelectedIndexChanged;
      // Closing the popup clears the selection; the -1 branch of
      // ComboBoxEdit_Layout_SelectedIndexChanged then disables Excluir and both check boxes but
      // keeps whatever layout is applied.
      popupControlContainer_Layout.CloseUp += (s, ee) =>
      {
        comboBoxEdit_Layout.SelectedIndex = -1;
      };

      checkEdit_Layout_Global.CheckedChanged += (s, e) => 
      {
        // Skips changes made by code inside the combo handler, which sets Checked while the guard
        // is on.
        if (myOn_ComboBoxEdit_Layout_SelectedIndexChanged) return;
        // Index -1 means no selection and index 0 is the default text entry, which is not a layout
        // object, so only indexes 1 and up go to the database.
        if (comboBoxEdit_Layout.SelectedIndex <= 0) return;

        // Safe cast: every item from index 1 was added from myLayouts as a
        // CALTARIXOpcoesGridView_Layout.
        CALTARIXOpcoesGridView_Layout objLayout = (CALTARIXOpcoesGridView_Layout)comboBoxEdit_Layout.SelectedItem;
        
        ConexaoSqlClient objConexaoSqlClient = null;
        try
        {
          objConexaoSqlClient = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
          BriveVan.Objetos.clsGrid_Layout objGrid_Layout = new BriveVan.Objetos.clsGrid_Layout(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexaoSqlClient);
          objGrid_Layout.ID = objLayout.ID;
          // Stores the new public flag for the selected layout using the check box's current
          // value.
          objGrid_Layout.Tornar_Publico(checkEdit_Layout_Global.Checked);

          // The position is kept, the layouts are reloaded so the combo reflects the database, and
          // the same position is selected again with the guard on so no layout is re-applied. It
          // lands on the same layout when the reload lists layouts in the same order.
          int myIndex = comboBoxEdit_Layout.SelectedIndex;
          myOn_ComboBoxEdit_Layout_SelectedIndexChanged = true;
          CALTARIX_Carregar_Layouts(myComponente_Id, BriveVan.Global.GlobalUtil.Logon.Usuario_Logado);
          comboBoxEdit_Layout.SelectedIndex = myIndex;
          myOn_ComboBoxEdit_Layout_SelectedIndexChanged = false;
        }
        catch { }
        finally
        {
          if (objConexaoSqlClient != null)
            if (objConexaoSqlClient.Estado_Conexao == ConnectionState.Open)
              objConexaoSqlClient.Fechar();
        }
      };

      checkEdit_Layout_Padrao.CheckedChanged += (s, e) =>
      {
        // Same guard as the public check box: ignore changes made by the combo handler itself.
        if (myOn_ComboBoxEdit_Layout_SelectedIndexChanged) return;
        // Index 0 is the default text entry and -1 is no selection; neither can be flagged as
        // default.
        if (comboBoxEdit_Layout.SelectedIndex <= 0) return;

        CALTARIXOpcoesGridView_Layout objLayout = (CALTARIXOpcoesGridView_Layout)comboBoxEdit_Layout.SelectedItem;

        ConexaoSqlClient objConexaoSqlClient = null;
        try
        {
          objConexaoSqlClient = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
          BriveVan.Objetos.clsGrid_Layout objGrid_Layout = new BriveVan.Objetos.clsGrid_Layout(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexaoSqlClient);
          objGrid_Layout.ID = objLayout.ID;
          // Stores the default flag; the reload below also re-reads which layout is the user's
          // default into myLayout_Padrao_Usuario.
          objGrid_Layout.Tornar_Padrao(checkEdit_Layout_Padrao.Checked);

          // Reloads and reselects by position with the guard on, as in the public check box
          // handler.
          int myIndex = comboBoxEdit_Layout.SelectedIndex;
          myOn_ComboBoxEdit_Layout_SelectedIndexChanged = true;
          CALTARIX_Carregar_Layouts(myComponente_Id, BriveVan.Global.GlobalUtil.Logon.Usuario_Logado);
          comboBoxEdit_Layout.SelectedIndex = myIndex;
          myOn_ComboBoxEdit_Layout_SelectedIndexChanged = false;
        }
        catch { }
        finally
        {
          if (objConexaoSqlClient != null)
            if (objConexaoSqlClient.Estado_Conexao == ConnectionState.Open)
              objConexaoSqlClient.Fechar();
        }
      };
    }

    /// <summary>
    /// Captures the tree list's layout as the system default the first time it has data; later data
    /// source changes keep the first snapshot because the stream is no longer empty.
    /// </summary>
    private void TreeList_Controlado_DataSourceChanged(object sender, EventArgs e)
    {
      if (myTreeList_Controlado.DataSource != null)
      {
        // The stream is shared by all three controlled controls, so whichever gets data first
        // provides the system default.
        if (myMemoryStream_Layout_Padrao_Sistema.Length == 0)
        {
          myTreeList_Controlado.SaveLayoutToStream(myMemoryStream_Layout_Padrao_Sistema);
          // Rewinds so the next restore reads the snapshot from its start.
          myMemoryStream_Layout_Padrao_Sistema.Seek(0, SeekOrigin.Begin);
          // The user default is applied only here, at the moment of capture.
          // CALTARIX_Carregar_Layouts must therefore run before the data source is set, or that
          // default is not applied automatically.
          if (myLayout_Padrao_Usuario != null) _Carregar_Layout(myLayout_Padrao_Usuario);
          dropDownButton_Layout.Enabled = true;
        }
      }
    }
    /// <summary>
    /// Pivot version of the one-time capture: save the layout, rewind, apply the user's default if
    /// one was loaded, and enable the layout button.
    /// </summary>
    private void PivotGridControl_Controlado_DataSourceChanged(object sender, EventArgs e)
    {
      if (myPivotGridControl_Controlado.DataSource != null)
      {
        if (myMemoryStream_Layout_Padrao_Sistema.Length == 0)
        {
          myPivotGridControl_Controlado.SaveLayoutToStream(myMemoryStream_Layout_Padrao_Sistema);
          myMemoryStream_Layout_Padrao_Sistema.Seek(0, SeekOrigin.Begin);
          if (myLayout_Padrao_Usuario != null) _Carregar_Layout(myLayout_Padrao_Usuario);
          dropDownButton_Layout.Enabled = true;
        }
      }
    }
    /// <summary>
    /// Grid version of the one-time capture; the layout button stays disabled until one of these
    /// three handlers sees a non-null data source.
    /// </summary>
    private void GridView_Controlado_DataSourceChanged(object sender, EventArgs e)
    {
      if (myGridView_Controlado.DataSource != null)
      {
        if (myMemoryStream_Layout_Padrao_Sistema.Length == 0)
        {
          myGridView_Controlado.SaveLayoutToStream(myMemoryStream_Layout_Padrao_Sistema);
          myMemoryStream_Layout_Padrao_Sistema.Seek(0, SeekOrigin.Begin);
          if (myLayout_Padrao_Usuario != null) _Carregar_Layout(myLayout_Padrao_Usuario);
          dropDownButton_Layout.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Toggles the filter panel. Hiding it shows the refresh button and a down chevron, showing it
    /// hides the refresh button and shows an up chevron; both paths recompute the strip width.
    /// </summary>
    private void SimpleButton_Ampliar_Reduzir_Click(object sender, EventArgs e)
    {
      // Does nothing until a filter panel is given through CALTARIX_Setar_Painel_Filtro.
      if (myControlPainelFiltro == null) return;

      // The panel's current visibility picks the branch, so the first click hides a panel that
      // starts visible.
      if (myControlPainelFiltro.Visible)
      {
        simpleButton_Ampliar_Reduzir.ImageOptions.SvgImage = svgImageCollection["ChevronDown.svg"];
        simpleButton_Ampliar_Reduzir.Text = Idiomas.Idioma.EVRANOOpcoesGridView_Reduzir;
        myControlPainelFiltro.Visible = false;
        simpleButton_Atualizar_Grid.Visible = true;
        CALTARIX_Atualizar_Tamanho();
      }
      else
      {
        simpleButton_Ampliar_Reduzir.ImageOptions.SvgImage = svgImageCollection["ChevronUp.svg"];
        simpleButton_Ampliar_Reduzir.Text = Idiomas.Idioma.EVRANOOpcoesGridView_Ampliar;
        myControlPainelFiltro.Visible = true;
        simpleButton_Atualizar_Grid.Visible = false;
        CALTARIX_Atualizar_Tamanho();
      }
    }
    private void SimpleButton_Editar_Click(object sender, EventArgs e)
    {
      // Each action button follows the same protocol: build arguments naming the button, raise the
      // Antes event, stop if cancelled, act, raise the Apos event.
      CALTARIXOpcoesGridView_Clique_BotaoEventArgs args = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Editar);
      CALTARIX_Antes_Clique_Botao?.Invoke(sender, args);
      if (args.Cancelar) return;

      // Edit mode applies only to the grid; for a tree list or pivot the click just raises the
      // events.
      if (myGridView_Controlado != null)
      {
        if (_Comando_Edicao_Efetuado == false)
        {
          // CALTARIX_Definir_Campos_Editaveis turned Editable off; this makes the grid editable
          // and selects the whole cell text on entry.
          myGridView_Controlado.OptionsBehavior.Editable = true;
          myGridView_Controlado.OptionsBehavior.AutoSelectAllInEditor = true;
          // The field list comes from CALTARIX_Definir_Campos_Editaveis and may be null if that
          // was never called.
          myGridView_Controlado.CALTARIX_Definir_Campos_Editaveis(_CALTARIX_Definir_Campos_Editaveis_Campos);
          // Refreshes the rows so they show the new editing setup.
          myGridView_Controlado.RefreshData();
          _Comando_Edicao_Efetuado = true;
        }
      }
      CALTARIX_Apos_Clique_Botao?.Invoke(sender, args);
    }
    private void SimpleButton_Layout_Salvar_Repositorio_Click(object sender, EventArgs e)
    {
      // Closes the layout popup first; its CloseUp handler clears the combo selection.
      popupControlContainer_Layout.HidePopup();

      string strNome = string.Empty;
      CALTARIXFormularios.CALTARIXFormularios objCALTARIXFormularios = new CALTARIXFormularios.CALTARIXFormularios();
      // A false return from the name dialog aborts the save with nothing written.
      if (objCALTARIXFormularios.CALTARIX_Exibir_Janela_TextEdit("Salvar Layout", "Indique um nome para o layout que seja curto, amigável e facilite sua localização para uso posterior.", true, ref strNome) == false) return;

      CALTARIXOpcoesGridView_Layout objCALTARIXOpcoesGridView_Layout = new CALTARIXOpcoesGridView_Layout();

      // GERA O CONTEÚDO DO LAYOUT
      objCALTARIXOpcoesGridView_Layout.Nome = strNome;
      try
      {
        MemoryStream myStream = new MemoryStream();
        // The layout comes from the first non-null control in the order grid, pivot, tree list;
        // with none set the content is an empty string.
        if (myGridView_Controlado != null) myGridView_Controlado.SaveLayoutToStream(myStream);
        else if (myPivotGridControl_Controlado != null) myPivotGridControl_Controlado.SaveLayoutToStream(myStream);
        else if (myTreeList_Controlado != null) myTreeList_Controlado.SaveLayoutToStream(myStream);

        myStream.Seek(0, System.IO.SeekOrigin.Begin);
        // Reads the serialized layout back as text; _Carregar_Layout turns it into UTF-8 bytes
        // again before restoring.
        System.IO.StreamReader stmReader = new System.IO.StreamReader(myStream);
        objCALTARIXOpcoesGridView_Layout.Conteudo = stmReader.ReadToEnd();
      }
      catch (Exception ex)
      {
        BriveVan.Global.GlobalUtil.Mensagem.Exibir_Erro("Não foi possível salvar o layout devido ao erro abaixo:\n\n" + ex.Message);
        return;
      }

      // SALVA NO BANCO DE DADOS
      ConexaoSqlClient objConexaoSqlClient = null;
      try
      {
        objConexaoSqlClient = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
        BriveVan.Objetos.clsGrid_Layout objGrid_Layout = new BriveVan.Objetos.clsGrid_Layout(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexaoSqlClient);
        objGrid_Layout.Componente_ID = myComponente_Id.ToString();
        // The ID is whatever a new CALTARIXOpcoesGridView_Layout holds; this method never assigns
        // one.
        objGrid_Layout.ID = objCALTARIXOpcoesGridView_Layout.ID;
        objGrid_Layout.Nome = objCALTARIXOpcoesGridView_Layout.Nome;
        objGrid_Layout.Layout = objCALTARIXOpcoesGridView_Layout.Conteudo;
        // New layouts are stored as not public; the owner can make them public later through the
        // check box.
        objGrid_Layout.Publico = false;
        objGrid_Layout.Salvar();
      }
      catch (Exception ex)
      {
        BriveVan.Global.GlobalUtil.Mensagem.Exibir_Erro("Não foi possível salvar o layout devido ao erro abaixo:\n\n" + ex.Message);
      }
      finally
      {
        try { objConexaoSqlClient.Fechar(); } catch { }
      }
      // Runs even after a failed save, because the catch above does not return; it rebuilds the
      // combo so a saved layout appears.
      CALTARIX_Carregar_Layouts(myComponente_Id, BriveVan.Global.GlobalUtil.Logon.Usuario_Logado);
    }
    private void SimpleButton_Layout_Carregar_Click(object sender, EventArgs e)
    {
      // The dialog settings are set again on each use because the open dialog is configured here
      // only, and the save dialog is shared with the exports.
      openFileDialog_Abrir.AddExtension = true;
      openFileDialog_Abrir.InitialDirectory = System.Windows.Forms.Application.StartupPath;
      openFileDialog_Abrir.Title = "Carregar Layout a partir de Arquivo";
      openFileDialog_Abrir.Filter = "Arquivo de Layout | *.cpdlayout";
      openFileDialog_Abrir.DefaultExt = "cpdlayout";
      openFileDialog_Abrir.FileName = "meu layout.cpdlayout";
      if (openFileDialog_Abrir.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        try
        {
          // Restores from the chosen file into the first non-null control in the order grid,
          // pivot, tree list; other controls keep their layout.
          if (myGridView_Controlado != null) myGridView_Controlado.RestoreLayoutFromXml(openFileDialog_Abrir.FileName);
          else if (myPivotGridControl_Controlado != null) myPivotGridControl_Controlado.RestoreLayoutFromXml(openFileDialog_Abrir.FileName);
          else if (myTreeList_Controlado != null) myTreeList_Controlado.RestoreLayoutFromXml(openFileDialog_Abrir.FileName);

          BriveVan.Global.GlobalUtil.Mensagem.Exibir_Informacao("Layout carregado com sucesso.");
        }
        catch (Exception ex)
        {
          BriveVan.Global.GlobalUtil.Mensagem.Exibir_Erro("Não foi possível carregar o layout devido ao erro abaixo:\n\n" + ex.Message);
          return;
        }
      }
    }
    private void SimpleButton_Layout_Salvar_Arquivo_Click(object sender, EventArgs e)
    {
      // Reconfigures the save dialog that the exports also use, which leave their own filter and
      // file name in it.
      saveFileDialog_Exportar.AddExtension = true;
      saveFileDialog_Exportar.InitialDirectory = System.Windows.Forms.Application.StartupPath;
      saveFileDialog_Exportar.Title = "Salvar Layout em Arquivo";
      saveFileDialog_Exportar.Filter = "Arquivo de Layout | *.cpdlayout";
      saveFileDialog_Exportar.DefaultExt = "cpdlayout";
      saveFileDialog_Exportar.FileName = "meu layout.cpdlayout";
      if (saveFileDialog_Exportar.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        try
        {
          // Writes the layout of the first non-null control in the order grid, pivot, tree list to
          // the chosen path as XML.
          if (myGridView_Controlado != null) myGridView_Controlado.SaveLayoutToXml(saveFileDialog_Exportar.FileName);
          else if (myPivotGridControl_Controlado != null) myPivotGridControl_Controlado.SaveLayoutToXml(saveFileDialog_Exportar.FileName);
          else if (myTreeList_Controlado != null) myTreeList_Controlado.SaveLayoutToXml(saveFileDialog_Exportar.FileName);

          BriveVan.Global.GlobalUtil.Mensagem.Exibir_Informacao("Layout salvo com sucesso. Para utilizá-lo, carregue no mesmo local ou consulta onde ele foi gerado.");
        }
        catch (Exception ex)
        {
          BriveVan.Global.GlobalUtil.Mensagem.Exibir_Erro("Não foi possível salvar o layout devido ao erro abaixo:\n\n" + ex.Message);
          return;
        }
      }
    }
    private void SimpleButton_Layout_Excluir_Click(object sender, EventArgs e)
    {
      // With no selection or the default entry selected there is nothing to delete, so the button
      // is just disabled.
      if (comboBoxEdit_Layout.SelectedIndex == -1 || comboBoxEdit_Layout.SelectedIndex == 0)
      {
        simpleButton_Layout_Excluir.Enabled = false;
      }
      else
      {
        CALTARIXOpcoesGridView_Layout objLayout = (CALTARIXOpcoesGridView_Layout)comboBoxEdit_Layout.SelectedItem;
        // Only the owner may delete: the session user's ID must equal the layout's Dono_Cuse_Fkey.
        if (BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.Usuario.ID != objLayout.Dono_Cuse_Fkey)
        {
          BriveVan.Global.GlobalUtil.Mensagem.Exibir_Aviso("Esse layout não pode ser excluído por pertencer a outro usuário.");
          return;
        }

        // A No answer returns before any database call.
        if (BriveVan.Global.GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exclusão do layout?") == BriveVan.Global.GlobalUtil.Mensagem.WindowsDialogResult.No) return;

        ConexaoSqlClient objConexaoSqlClient = null;
        try
        {
          objConexaoSqlClient = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
          BriveVan.Objetos.clsGrid_Layout objGrid_Layout = new BriveVan.Objetos.clsGrid_Layout(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexaoSqlClient);
          // Deletes by component key and layout ID.
          objGrid_Layout.Componente_ID = myComponente_Id.ToString();
          objGrid_Layout.ID = objLayout.ID;
          objGrid_Layout.Excluir();
        }
        catch (Exception ex)
        {
          BriveVan.Global.GlobalUtil.Mensagem.Exibir_Erro("Não foi possível excluir o layout devido ao erro abaixo:\n\n" + ex.Message);
          return;
        }
        finally
        {
          try { objConexaoSqlClient.Fechar(); } catch { }
        }

        // Index 0 is selected before the removal, which runs the combo handler and restores the
        // system default; removing the old index afterwards does not shift the selection. Deleting
        // index 3, say, selects 0 and then items 4 and on move down by one.
        int myIndex = comboBoxEdit_Layout.SelectedIndex;
        comboBoxEdit_Layout.SelectedIndex = 0;
        // Removes the entry from the combo only. myLayouts is rebuilt on the next
        // CALTARIX_Carregar_Layouts.
        comboBoxEdit_Layout.Properties.Items.RemoveAt(myIndex);
      }
    }
    private void simpleButton_Desmarcar_Click(object sender, EventArgs e)
    {
      CALTARIXOpcoesGridView_Clique_BotaoEventArgs args = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Desmarcar);
      CALTARIX_Antes_Clique_Botao?.Invoke(sender, args);
      if (args.Cancelar) return;

      // Only a grid with a column whose field name is Sel is changed; the events are raised
      // anyway.
      if (CALTARIX_GridView_Controlado != null && CALTARIX_GridView_Controlado.Columns.ColumnByFieldName("Sel") != null)
      {
        // Row handles 0 to DataRowCount - 1 are the data rows the view currently shows, so rows
        // hidden by a filter are not changed.
        for (int i = 0; i < CALTARIX_GridView_Controlado.DataRowCount; i++)
        {
          CALTARIX_GridView_Controlado.SetRowCellValue(i, "Sel", false);
        }
      }
      CALTARIX_Apos_Clique_Botao?.Invoke(sender, args);
    }
    private void simpleButton_Marcar_Click(object sender, EventArgs e)
    {
      CALTARIXOpcoesGridView_Clique_BotaoEventArgs args = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Marcar);
      CALTARIX_Antes_Clique_Botao?.Invoke(sender, args);
      if (args.Cancelar) return;

      // Same loop as Desmarcar, writing true into Sel for each data row the view shows.
      if (CALTARIX_GridView_Controlado != null && CALTARIX_GridView_Controlado.Columns.ColumnByFieldName("Sel") != null)
      {
        for (int i = 0; i < CALTARIX_GridView_Controlado.DataRowCount; i++)
        {
          CALTARIX_GridView_Controlado.SetRowCellValue(i, "Sel", true);
        }
      }
      CALTARIX_Apos_Clique_Botao?.Invoke(sender, args);
    }
    private void simpleButton_Expandir_Click(object sender, EventArgs e)
    {
      CALTARIXOpcoesGridView_Clique_BotaoEventArgs args = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Expandir);
      CALTARIX_Antes_Clique_Botao?.Invoke(sender, args);
      if (args.Cancelar) return;

      // Unlike the exports, every non-null controlled control is expanded, not only the first.
      if (myGridView_Controlado != null) myGridView_Controlado.ExpandAllGroups();
      if (myTreeList_Controlado != null) myTreeList_Controlado.ExpandAll();
      if (myPivotGridControl_Controlado != null) myPivotGridControl_Controlado.ExpandAll();

      CALTARIX_Apos_Clique_Botao?.Invoke(sender, args);
    }
    private void simpleButton_Recolher_Click(object sender, EventArgs e)
    {
      CALTARIXOpcoesGridView_Clique_BotaoEventArgs args = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Recolher);
      CALTARIX_Antes_Clique_Botao?.Invoke(sender, args);
      if (args.Cancelar) return;

      // Collapses every non-null controlled control, in the same way as Expandir.
      if (myGridView_Controlado != null) myGridView_Controlado.CollapseAllGroups();
      if (myTreeList_Controlado != null) myTreeList_Controlado.CollapseAll();
      if (myPivotGridControl_Controlado != null) myPivotGridControl_Controlado.CollapseAll();

      CALTARIX_Apos_Clique_Botao?.Invoke(sender, args);
    }
    private void simpleButton_Imprimir_Click(object sender, EventArgs e)
    {
      CALTARIXOpcoesGridView_Clique_BotaoEventArgs args = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Imprimir);
      CALTARIX_Antes_Clique_Botao?.Invoke(sender, args);
      if (args.Cancelar) return;

      // Each non-null controlled control opens its own preview, so with two set, two previews open
      // one after the other.
      if (myGridView_Controlado != null)
      {
        // Turns off the grid's separate print styles before the preview; the pivot uses
        // UsePrintAppearance for the same setting.
        myGridView_Controlado.OptionsPrint.UsePrintStyles = false;
        myGridView_Controlado.ShowRibbonPrintPreview();
      }
      if (myTreeList_Controlado != null)
      {
        myTreeList_Controlado.OptionsPrint.UsePrintStyles = false;
        myTreeList_Controlado.ShowRibbonPrintPreview();
      }
      if (myPivotGridControl_Controlado != null)
      {
        myPivotGridControl_Controlado.OptionsPrint.UsePrintAppearance = false;
        myPivotGridControl_Controlado.ShowRibbonPrintPreview();
      }
      CALTARIX_Apos_Clique_Botao?.Invoke(sender, args);
    }
    private void simpleButton_Colunas_Click(object sender, EventArgs e)
    {
      CALTARIXOpcoesGridView_Clique_BotaoEventArgs args = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Colunas);
      CALTARIX_Antes_Clique_Botao?.Invoke(sender, args);
      if (args.Cancelar) return;

      // Column customization is shown only for a grid; with a tree list or pivot the click only
      // raises the events.
      if (myGridView_Controlado != null)
      {
        myGridView_Controlado.ShowCustomization();
      }
      CALTARIX_Apos_Clique_Botao?.Invoke(sender, args);
    }
    private void ComboBoxEdit_Layout_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Code that changes the selection while the guard is on, such as the reselection after a
      // reload, leaves the current layout as it is.
      if (myOn_ComboBoxEdit_Layout_SelectedIndexChanged) return;
      // Set before Checked is changed below, so the check box handlers return early instead of
      // writing to the database.
      myOn_ComboBoxEdit_Layout_SelectedIndexChanged = true;

      // No selection: disable and clear the layout controls but leave the applied layout as it is.
      if (comboBoxEdit_Layout.SelectedIndex == -1)
      {
        simpleButton_Layout_Excluir.Enabled = false;
        checkEdit_Layout_Global.Checked = false;
        checkEdit_Layout_Global.Enabled = false;
        checkEdit_Layout_Padrao.Checked = false;
        checkEdit_Layout_Padrao.Enabled = false;
        myOn_ComboBoxEdit_Layout_SelectedIndexChanged = false;
      }
      else
      {
        // The default entry: restore the captured system layout, or do nothing more if no data
        // source has appeared yet.
        if (comboBoxEdit_Layout.SelectedIndex == 0)
        {
          simpleButton_Layout_Excluir.Enabled = false;
          checkEdit_Layout_Global.Checked = false;
          checkEdit_Layout_Global.Enabled = false;
          checkEdit_Layout_Padrao.Checked = false;
          checkEdit_Layout_Padrao.Enabled = false;

          if (myMemoryStream_Layout_Padrao_Sistema.Length == 0)
          {
            myOn_ComboBoxEdit_Layout_SelectedIndexChanged = false;
            return;
          }

          // Restaurar_Layout rewinds the shared stream afterwards, so this branch works on every
          // selection of index 0.
          Restaurar_Layout(myMemoryStream_Layout_Padrao_Sistema);
        }
        else
        {
          // A saved layout is applied whoever owns it; ownership only decides whether it can be
          // changed.
          CALTARIXOpcoesGridView_Layout objLayout = (CALTARIXOpcoesGridView_Layout)comboBoxEdit_Layout.SelectedItem;
          _Carregar_Layout(objLayout);

          // SE FOI SALVO PELO USUÁRIO, HABILITA O BOTÃO EXCLUIR
          if (BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.Usuario.ID == objLayout.Dono_Cuse_Fkey)
          {
            // For the owner, the check boxes show the stored public and default flags and become
            // editable.
            simpleButton_Layout_Excluir.Enabled = true;
            checkEdit_Layout_Global.Enabled = true;
            checkEdit_Layout_Global.Checked = objLayout.Layout_Publico;
            checkEdit_Layout_Padrao.Enabled = true;
            checkEdit_Layout_Padrao.Checked = objLayout.Layout_Padrao;
          }
          else
          {
            // For other users the check boxes are disabled but keep the values they held before.
            simpleButton_Layout_Excluir.Enabled = false;
            checkEdit_Layout_Global.Enabled = false;
            checkEdit_Layout_Padrao.Enabled = false;
          }
        }
        // The guard is cleared on both paths that reach here; the early return above clears it
        // itself.
        myOn_ComboBoxEdit_Layout_SelectedIndexChanged = false;
      }
    }
    private void _Carregar_Layout(CALTARIXOpcoesGridView_Layout layout)
    {
      // Conteudo is text, so it is encoded as UTF-8 bytes to give the restore a stream.
      byte[] bytStream = System.Text.Encoding.UTF8.GetBytes(layout.Conteudo);
      MemoryStream myMemoryStream_Layout = new MemoryStream(bytStream);
      Restaurar_Layout(myMemoryStream_Layout);
    }
    private void BarButtonItem_Exportar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // The format comes from the Tag set in Inicializar_Componentes; all eight export items share
      // this handler.
      string myExportacao = e.Item.Tag.ToString();
      saveFileDialog_Exportar.AddExtension = true;
      saveFileDialog_Exportar.InitialDirectory = System.Windows.Forms.Application.StartupPath;
      saveFileDialog_Exportar.Title = "Exportar Dados";
      // Each branch sets its own filter, extension and default file name, then exports from the
      // first non-null control in the order grid, tree list, pivot.
      if (myExportacao == "PDF")
      {
        CALTARIXOpcoesGridView_Clique_BotaoEventArgs args = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Exportar_PDF);
        CALTARIX_Antes_Clique_Botao?.Invoke(sender, args);
        if (args.Cancelar) return;

        saveFileDialog_Exportar.Filter = "Arquivo PDF | *.pdf";
        saveFileDialog_Exportar.DefaultExt = "pdf";
        saveFileDialog_Exportar.FileName = "exportacao.pdf";
        // A cancelled save dialog skips both the export and the Apos event.
        if (saveFileDialog_Exportar.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          PdfExportOptions objPdfExportOptions = new PdfExportOptions();
          // Compressed PDF with medium JPEG quality for images, and the application's company name
          // as the author.
          objPdfExportOptions.Compressed = true;
          objPdfExportOptions.ImageQuality = PdfJpegImageQuality.Medium;
          objPdfExportOptions.DocumentOptions.Author = Application.CompanyName;
          if (myGridView_Controlado != null) myGridView_Controlado.ExportToPdf(saveFileDialog_Exportar.FileName, objPdfExportOptions);
          else if (myTreeList_Controlado != null) myTreeList_Controlado.ExportToPdf(saveFileDialog_Exportar.FileName, objPdfExportOptions);
          else if (myPivotGridControl_Controlado != null) myPivotGridControl_Controlado.ExportToPdf(saveFileDialog_Exportar.FileName, objPdfExportOptions);
          CALTARIX_Apos_Clique_Botao?.Invoke(sender, args);
        }
      }
      else if (myExportacao == "CSV")
      {
        CALTARIXOpcoesGridView_Clique_BotaoEventArgs args = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Exportar_CSV);
        CALTARIX_Antes_Clique_Botao?.Invoke(sender, args);
        if (args.Cancelar) return;

        saveFileDialog_Exportar.Filter = "Arquivo CSV | *.csv";
        saveFileDialog_Exportar.DefaultExt = "csv";
        saveFileDialog_Exportar.FileName = "exportacao.csv";
        if (saveFileDialog_Exportar.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          CsvExportOptions objCsvExportOptions = new CsvExportOptions();
          // The CSV file is written in UTF-16 through Encoding.Unicode.
          objCsvExportOptions.Encoding = System.Text.Encoding.Unicode;
          if (myGridView_Controlado != null) myGridView_Controlado.ExportToCsv(saveFileDialog_Exportar.FileName, objCsvExportOptions);
          else if (myTreeList_Controlado != null) myTreeList_Controlado.ExportToCsv(saveFileDialog_Exportar.FileName, objCsvExportOptions);
          else if (myPivotGridControl_Controlado != null) myPivotGridControl_Controlado.ExportToCsv(saveFileDialog_Exportar.FileName, objCsvExportOptions);
          CALTARIX_Apos_Clique_Botao?.Invoke(sender, args);
        }
      }
      else if (myExportacao == "HTML")
      {
        CALTARIXOpcoesGridView_Clique_BotaoEventArgs args = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Exportar_HTML);
        CALTARIX_Antes_Clique_Botao?.Invoke(sender, args);
        if (args.Cancelar) return;

        saveFileDialog_Exportar.Filter = "Arquivo HTML | *.html";
        saveFileDialog_Exportar.DefaultExt = "html";
        saveFileDialog_Exportar.FileName = "exportacao.html";
        if (saveFileDialog_Exportar.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          HtmlExportOptions objHtmlExportOptions = new HtmlExportOptions();
          // HTML is declared as UTF-8 and RemoveSecondarySymbols is set to false.
          objHtmlExportOptions.CharacterSet = "UTF-8";
          objHtmlExportOptions.RemoveSecondarySymbols = false;
          if (myGridView_Controlado != null) myGridView_Controlado.ExportToHtml(saveFileDialog_Exportar.FileName, objHtmlExportOptions);
          else if (myTreeList_Controlado != null) myTreeList_Controlado.ExportToHtml(saveFileDialog_Exportar.FileName, objHtmlExportOptions);
          else if (myPivotGridControl_Controlado != null) myPivotGridControl_Controlado.ExportToHtml(saveFileDialog_Exportar.FileName, objHtmlExportOptions);
          CALTARIX_Apos_Clique_Botao?.Invoke(sender, args);
        }
      }
      else if (myExportacao == "MHT")
      {
        CALTARIXOpcoesGridView_Clique_BotaoEventArgs args = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Exportar_MHT);
        CALTARIX_Antes_Clique_Botao?.Invoke(sender, args);
        if (args.Cancelar) return;
        
        saveFileDialog_Exportar.Filter = "Arquivo MHT | *.mht";
        saveFileDialog_Exportar.DefaultExt = "mht";
        saveFileDialog_Exportar.FileName = "exportacao.mht";
        if (saveFileDialog_Exportar.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          // MHT uses the same character set and symbol setting as HTML.
          MhtExportOptions objMhtExportOptions = new MhtExportOptions();
          objMhtExportOptions.CharacterSet = "UTF-8";
          objMhtExportOptions.RemoveSecondarySymbols = false;
          if (myGridView_Controlado != null) myGridView_Controlado.ExportToMht(saveFileDialog_Exportar.FileName, objMhtExportOptions);
          else if (myTreeList_Controlado != null) myTreeList_Controlado.ExportToMht(saveFileDialog_Exportar.FileName, objMhtExportOptions);
          else if (myPivotGridControl_Controlado != null) myPivotGridControl_Controlado.ExportToMht(saveFileDialog_Exportar.FileName, objMhtExportOptions);
          CALTARIX_Apos_Clique_Botao?.Invoke(sender, args);
        }
      }
      else if (myExportacao == "PNG")
      {
        CALTARIXOpcoesGridView_Clique_BotaoEventArgs args = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Exportar_PNG);
        CALTARIX_Antes_Clique_Botao?.Invoke(sender, args);
        if (args.Cancelar) return;
        
        saveFileDialog_Exportar.Filter = "Arquivo PNG | *.png";
        saveFileDialog_Exportar.DefaultExt = "png";
        saveFileDialog_Exportar.FileName = "exportacao.png";
        if (saveFileDialog_Exportar.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          // The grid exports an image through the generic Export call; a tree list gets a warning
          // instead, and the Apos event is still raised after it.
          ImageExportOptions objImageExportOptions = new ImageExportOptions();
          objImageExportOptions.Format = DevExpress.Drawing.DXImageFormat.Png;
          if (myGridView_Controlado != null) myGridView_Controlado.Export(ExportTarget.Image, saveFileDialog_Exportar.FileName, objImageExportOptions);
          else if (myTreeList_Controlado != null) BriveVan.Global.GlobalUtil.Mensagem.Exibir_Aviso("O componente não suporta exportações para este formato, escolha outro compatível.");
          else if (myPivotGridControl_Controlado != null) myPivotGridControl_Controlado.ExportToImage(saveFileDialog_Exportar.FileName, objImageExportOptions);
          CALTARIX_Apos_Clique_Botao?.Invoke(sender, args);
        }
      }
      else if (myExportacao == "RTF")
      {
        CALTARIXOpcoesGridView_Clique_BotaoEventArgs args = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Exportar_RTF);
        CALTARIX_Antes_Clique_Botao?.Invoke(sender, args);
        if (args.Cancelar) return;
        
        saveFileDialog_Exportar.Filter = "Arquivo RTF | *.rtf";
        saveFileDialog_Exportar.DefaultExt = "rtf";
        saveFileDialog_Exportar.FileName = "exportacao.rtf";
        if (saveFileDialog_Exportar.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          // RTF uses the library's default options, so no options object is built.
          if (myGridView_Controlado != null) myGridView_Controlado.ExportToRtf(saveFileDialog_Exportar.FileName);
          else if (myTreeList_Controlado != null) myTreeList_Controlado.ExportToRtf(saveFileDialog_Exportar.FileName);
          else if (myPivotGridControl_Controlado != null) myPivotGridControl_Controlado.ExportToRtf(saveFileDialog_Exportar.FileName);
          CALTARIX_Apos_Clique_Botao?.Invoke(sender, args);
        }
      }
      else if (myExportacao == "TXT")
      {
        CALTARIXOpcoesGridView_Clique_BotaoEventArgs args = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Exportar_TXT);
        CALTARIX_Antes_Clique_Botao?.Invoke(sender, args);
        if (args.Cancelar) return;
        
        saveFileDialog_Exportar.Filter = "Arquivo TXT | *.txt";
        saveFileDialog_Exportar.DefaultExt = "txt";
        saveFileDialog_Exportar.FileName = "exportacao.txt";
        if (saveFileDialog_Exportar.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          TextExportOptions objTextExportOptions = new TextExportOptions();
          // The text export is written in UTF-16, like the CSV.
          objTextExportOptions.Encoding = System.Text.Encoding.Unicode;
          if (myGridView_Controlado != null) myGridView_Controlado.ExportToText(saveFileDialog_Exportar.FileName, objTextExportOptions);
          else if (myTreeList_Controlado != null) myTreeList_Controlado.ExportToText(saveFileDialog_Exportar.FileName, objTextExportOptions);
          else if (myPivotGridControl_Controlado != null) myPivotGridControl_Controlado.ExportToText(saveFileDialog_Exportar.FileName, objTextExportOptions);
          CALTARIX_Apos_Clique_Botao?.Invoke(sender, args);
        }
      }
      else if (myExportacao == "XLSX")
      {
        CALTARIXOpcoesGridView_Clique_BotaoEventArgs args = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Exportar_XLSX);
        CALTARIX_Antes_Clique_Botao?.Invoke(sender, args);
        if (args.Cancelar) return;
        
        saveFileDialog_Exportar.Filter = "Arquivo XLSX | *.xlsx";
        saveFileDialog_Exportar.DefaultExt = "xlsx";
        saveFileDialog_Exportar.FileName = "exportacao.xlsx";
        if (saveFileDialog_Exportar.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          // One XLSX file with a single sheet named Página 1, no grid lines, and cells written as
          // values rather than as display text.
          XlsxExportOptions objXlsxExportOptions = new XlsxExportOptions();
          objXlsxExportOptions.ShowGridLines = false;
          objXlsxExportOptions.SheetName = "Página 1";
          objXlsxExportOptions.TextExportMode = TextExportMode.Value;
          objXlsxExportOptions.ExportMode = XlsxExportMode.SingleFile;
          if (myGridView_Controlado != null)
          {
            // Print styles are turned off for the grid before the XLSX export, as for printing.
            myGridView_Controlado.OptionsPrint.UsePrintStyles = false;
            myGridView_Controlado.ExportToXlsx(saveFileDialog_Exportar.FileName, objXlsxExportOptions);
          }
          else if (myTreeList_Controlado != null) myTreeList_Controlado.ExportToXlsx(saveFileDialog_Exportar.FileName, objXlsxExportOptions);
          else if (myPivotGridControl_Controlado != null) myPivotGridControl_Controlado.ExportToXlsx(saveFileDialog_Exportar.FileName, objXlsxExportOptions);
          CALTARIX_Apos_Clique_Botao?.Invoke(sender, args);
        }
      }
    }
    /// <summary>
    /// Sums the widths of the visible SimpleButtons in the panel, adds the two side margins and
    /// sizes the panel and the control. With visible buttons 80, 90 and 100 wide the width is 270 +
    /// 2 * 2 = 274 and the height is 32.
    /// </summary>
    public void CALTARIX_Atualizar_Tamanho()
    {
      int myNovoTamanho = 0;
      // A hidden control skips the work; OnVisibleChanged calls this again when it is shown, so
      // the layout catches up then.
      if (!this.Visible) return; // SE NÃO ESTÁ VISÍVEL NÃO PRECISA REPOVISIONAR OS BOTÕES

      // Only controls that pass the SimpleButton type test and are visible add to the width.
      foreach (Control itemControl in panelControl_Fundo.Controls)
      {
        if (itemControl is SimpleButton)
        {
          if (itemControl.Visible)
          {
            myNovoTamanho = myNovoTamanho + itemControl.Size.Width;
          }
        }
      }
      myNovoTamanho = myNovoTamanho + cntBorda_Lateral * 2;
      // The panel height is always cntAltura_Painel, whatever the buttons measure.
      panelControl_Fundo.Size = new Size(myNovoTamanho, cntAltura_Painel);

      // CASO ESTEJA DENTRO DE UM LAYOUTCONTROL, A ALTURA DO USER CONTROL TEM QUE SER IGUAL AO DO PAINEL
      if (this.Parent is DevExpress.XtraLayout.LayoutControl)
        this.Size = new Size(Width, panelControl_Fundo.Size.Height);
      else
        this.Size = new Size(myNovoTamanho, panelControl_Fundo.Size.Height);

      // Right-aligns the panel. Inside a LayoutControl the control keeps its width, so with width
      // 400 and 274 of buttons the panel starts at x = 126; elsewhere the control is 274 wide and
      // the panel sits at 0. Math.Max keeps x from going negative.
      panelControl_Fundo.Location = new Point(Math.Max(0, Width - myNovoTamanho), 0);
    }
    /// <summary>
    /// Recomputes the size each time visibility changes, covering updates skipped while the control
    /// was hidden.
    /// </summary>
    protected override void OnVisibleChanged(EventArgs e)
    {
      base.OnVisibleChanged(e);
      CALTARIX_Atualizar_Tamanho();
    }
    /// <summary>
    /// One-time setup run from the constructor right after InitializeComponent.
    /// </summary>
    private void Inicializar_Componentes()
    {
      // DEFINE A POSIÇÃO DOS BOTÕES
      panelControl_Fundo.Location = new Point(0, 0);

      // DESABILITAR LAYOUT ATÉ QUE O DATASOURCE SURJA
      dropDownButton_Layout.Enabled = false;

      // DEIXA OS BOTÕES SEM FOCO
      simpleButton_Ampliar_Reduzir.AllowFocus = false;
      // The expand/collapse button starts with the Ampliar text, the text the click handler sets
      // when it shows the panel.
      simpleButton_Ampliar_Reduzir.Text = Idiomas.Idioma.EVRANOOpcoesGridView_Ampliar;
      simpleButton_Expandir.AllowFocus = false;
      simpleButton_Colunas.AllowFocus = false;
      simpleButton_Desmarcar.AllowFocus = false;
      simpleButton_Imprimir.AllowFocus = false;
      simpleButton_Editar.AllowFocus = false;
      simpleButton_Marcar.AllowFocus = false;
      simpleButton_Processar.AllowFocus = false;
      simpleButton_Recolher.AllowFocus = false;

      // DEFINE AS TAGS DE IDENTIFICAÇÃO NOS BOTÕES EXPORTAR
      barButtonItem_Exportar_PDF.Tag = "PDF";
      // These tags are the strings BarButtonItem_Exportar_ItemClick compares against; an item with
      // no tag would fail at Tag.ToString().
      barButtonItem_Exportar_CSV.Tag = "CSV";
      barButtonItem_Exportar_HTML.Tag = "HTML";
      barButtonItem_Exportar_MHT.Tag = "MHT";
      barButtonItem_Exportar_PNG.Tag = "PNG";
      barButtonItem_Exportar_RTF.Tag = "RTF";
      barButtonItem_Exportar_TXT.Tag = "TXT";
      barButtonItem_Exportar_XLSX.Tag = "XLSX";

      // CARREGA A CONFIGURAÇÃO INICIAL DO COMBOBOX LAYOUT
      simpleButton_Layout_Excluir.Enabled = false;
      checkEdit_Layout_Global.Enabled = false;
      checkEdit_Layout_Padrao.Enabled = false;
      // Fills the combo with just the default entry, since myLayouts is still empty at this point.
      Carregar_ComboBoxEdit_Layout();
      CALTARIX_Atualizar_Tamanho();
    }
    /// <summary>
    /// Applies a serialized layout to the first non-null control in the order grid, pivot, tree
    /// list; a null or empty stream is ignored, so a system default not yet captured restores
    /// nothing.
    /// </summary>
    private void Restaurar_Layout(MemoryStream myMemoryStream_Layout)
    {
      // APLICA O LAYOUT
      if (myMemoryStream_Layout != null && myMemoryStream_Layout.Length > 0)
      {
        try
        {
          if (myGridView_Controlado != null) myGridView_Controlado.RestoreLayoutFromStream(myMemoryStream_Layout);
          else if (myPivotGridControl_Controlado != null) myPivotGridControl_Controlado.RestoreLayoutFromStream(myMemoryStream_Layout);
          else if (myTreeList_Controlado != null) myTreeList_Controlado.RestoreLayoutFromStream(myMemoryStream_Layout);
          // Rewinds after reading so the same stream, notably the shared system default, can be
          // restored again.
          myMemoryStream_Layout.Seek(0, SeekOrigin.Begin);
        }
        catch (Exception ex)
        {
          // A layout that fails to apply shows a warning and leaves the current layout in place.
          BriveVan.Global.GlobalUtil.Mensagem.Exibir_Aviso("Não foi possível aplicar o layout\n\n" + ex.Message);
        }
      }
    }
    /// <summary>
    /// Rebuilds the combo from myLayouts, keeping the mapping combo index = list index + 1.
    /// </summary>
    private void Carregar_ComboBoxEdit_Layout()
    {
      comboBoxEdit_Layout.Properties.Items.Clear();
      // Index 0 is always this localized text entry for the system default; the handlers treat it
      // apart from the layout objects.
      comboBoxEdit_Layout.Properties.Items.Add(Idiomas.Idioma.EVRANOOpcoesGridView_comboBoxEdit_Layout_Padrao);
      foreach (CALTARIXOpcoesGridView_Layout itemLayout in myLayouts)
      {
        comboBoxEdit_Layout.Properties.Items.Add(itemLayout);
      }
    }
    /// <summary>
    /// Returns the list held in myLayouts itself; after the next CALTARIX_Carregar_Layouts that
    /// field refers to a new list, so a kept reference no longer matches the combo.
    /// </summary>
    public List<CALTARIXOpcoesGridView_Layout> Pegar_Layouts()
    {
      return myLayouts;
    }
    /// <summary>
    /// Loads the layouts of one component for a user, records the user's default, rebuilds the
    /// combo and shows the layout button. The event handlers in this class call it again to refresh
    /// after changes.
    /// </summary>
    public void CALTARIX_Carregar_Layouts(Guid objComponente_Id, BriveVan.Objetos.clsUsuario objUsuario)
    {
      // The value this field starts with is refused with an exception before any state changes.
      if (objComponente_Id == Guid.Parse("00000000-0000-0000-0000-000000000000")) throw new Exception("Forneça uma Chave/ID de layout válida.");

      // Stored first so that later saves, deletes and flag changes use this key.
      myComponente_Id = objComponente_Id;
      // A new list is made before the query, so a failed query leaves the combo with only the
      // default entry.
      myLayouts = new List<CALTARIXOpcoesGridView_Layout>();
      ConexaoSqlClient objConexaoSqlClient = null;
      try
      {
        objConexaoSqlClient = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
        Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_CALTARIXOpcoesGridView_CALTARIX_Carregar_Layouts");
        // The stored procedure is filtered by the user's ID and the component key; which rows come
        // back is decided by the procedure.
        objStored_Procedure.Adicionar_Parametro("@sessa_cuse_fkey", SqlDbType.Char, objUsuario.ID);
        objStored_Procedure.Adicionar_Parametro("@grlay_componente_id", SqlDbType.UniqueIdentifier, objComponente_Id);
        objConexaoSqlClient.Carregar_Stored_Procedure(objStored_Procedure);
        // Each row of the first result table becomes one layout object, in the order the procedure
        // returns them.
        foreach (DataRow drwRow in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
        {
          CALTARIXOpcoesGridView_Layout objLayout = new CALTARIXOpcoesGridView_Layout();
          objLayout.ID = drwRow["grlay_id"].ToString();
          objLayout.Nome = drwRow["grlay_nome"].ToString();
          objLayout.Conteudo = drwRow["grlay_layout"].ToString();
          objLayout.Layout_Publico = Convert.ToBoolean(drwRow["grlay_publico"]);
          objLayout.Layout_Padrao = Convert.ToBoolean(drwRow["grlay_padrao"]);
          // The owner ID read here is what decides, in the combo handler and in Excluir, whether
          // the user can change or delete the layout.
          objLayout.Dono_Cuse_Fkey = drwRow["sessa_cuse_fkey"].ToString();
          objLayout.Dono_Cuse_Desc = drwRow["cuse_desc"].ToString();
          myLayouts.Add(objLayout);

          if (objLayout.Layout_Padrao)
          {
            // Only a default owned by the current session user is kept; if several rows qualify,
            // the last one read wins.
            if (BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.Usuario.ID == objLayout.Dono_Cuse_Fkey)
              myLayout_Padrao_Usuario = objLayout;
          }
        }
      }
      catch { }
      finally
      {
        try { objConexaoSqlClient.Fechar(); } catch { }
      }
      // Rebuilt after the query, so the combo matches myLayouts even when the query failed
      // partway.
      Carregar_ComboBoxEdit_Layout();
      // The layout button appears only after this call, which is what
      // CALTARIX_Exibir_Botao_Layouts reports.
      dropDownButton_Layout.Visible = true;
      // Recomputes the width now that the layout button is visible.
      CALTARIX_Atualizar_Tamanho();
    }
    /// <summary>
    /// Shows the Editar button, stores the editable fields and makes the grid read-only until
    /// Editar is clicked. Called with no arguments, params gives an empty array.
    /// </summary>
    public void CALTARIX_Definir_Campos_Editaveis(params string[] Campos)
    {
      // Goes through the property so the strip width is recomputed when the button appears.
      if (!CALTARIX_Exibir_Botao_Editar) CALTARIX_Exibir_Botao_Editar = true;
      _CALTARIX_Definir_Campos_Editaveis_Campos = Campos;
      // A grid assigned after this call is not switched to read-only here.
      if (myGridView_Controlado != null) myGridView_Controlado.OptionsBehavior.Editable = false;
    }
    /// <summary>
    /// Stores the panel for the expand/collapse button and makes that button visible; the strip
    /// width is not recomputed in this method.
    /// </summary>
    public void CALTARIX_Setar_Painel_Filtro(Control controlPainelFiltro)
    {
      myControlPainelFiltro = controlPainelFiltro;
      simpleButton_Ampliar_Reduzir.Visible = true;
    }
  }
}
