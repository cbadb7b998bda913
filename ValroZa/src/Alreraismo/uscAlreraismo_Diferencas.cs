/*
 * This tab checks how far each linked destination differs from the selected base, and it only
 * reads data. Definir_Base stores the base and clears the screen. The button runs Gerar, which
 * reads summary and detail rows into local lists inside a try block. Only after a successful read
 * are the lists copied into myRegistros and Resumo_Atual, and CALTARIX_Relatorio_Mudou is raised.
 * Each time the focused summary row changes, Exibir_Registros filters myRegistros in memory for
 * the detail grid.
 */
using BriveVan.Componentes.Extensoes;
using static BriveVan.Negocios.Alreraismo.Alreraismo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ValroZa.Alreraismo
{
  /// <summary>
  /// Aba de comparação: confere o que cada destino tem contra esta base. É conferência: não grava nada.
  /// 
  /// O relatório é POR DESTINO porque os dados podem divergir de um destino para outro. Assim a
  /// tela mostra o resumo por destino+tabela e, ao escolher uma linha do resumo, os registros
  /// divergentes daquele destino e daquela tabela.
  /// </summary>
  public class uscAlreraismo_Diferencas : DevExpress.XtraEditors.XtraUserControl
  {
    #region Constantes/Atributos

    /// <summary>
    /// This is the label's idle text, set in the designer and restored by each Limpar.
    /// </summary>
    private const string cntExplicacao = "O relatório compara esta base com cada destino e não grava nada.";

    private BriveVan.Global.clsDatabase myBase;
    /// <summary>
    /// Holds the detail rows of every destination and table from the last successful run. It starts
    /// empty, so a filter before the first run yields an empty list.
    /// </summary>
    private List<Diferenca_Registro> myRegistros = new List<Diferenca_Registro>();

    /// <summary>
    /// Null means no report is on screen. The private setter leaves Gerar and Limpar as the only
    /// writers.
    /// </summary>
    internal List<Diferenca_Resumo> Resumo_Atual { get; private set; }

    // Avisa sempre que o relatório atual muda: ao gerar um novo ou ao limpar a tela.
    public event EventHandler<EventArgs> CALTARIX_Relatorio_Mudou;

    /// <summary>
    /// Gerar calls this on every run, so a replacement can report a count that changes between
    /// runs.
    /// </summary>
    internal Func<int> Destinos_Ligados = () => 0;

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Gerar;
    private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
    private DevExpress.XtraEditors.PanelControl panelControl_Acoes;
    private DevExpress.XtraGrid.GridControl gridControl_Resumo;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Resumo;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resumo_Destino;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resumo_Tabela;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resumo_Faltam;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resumo_Diferentes;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resumo_Colididas;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resumo_Sobras;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resumo_Erro;
    private DevExpress.XtraGrid.GridControl gridControl_Registros;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Registros;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Registros_Tabela;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Registros_Situacao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Registros_Chave;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Registros_Colunas;

    #endregion

    #region Construtores

    public uscAlreraismo_Diferencas()
    {
      InitializeComponent();

      gridView_Resumo.CALTARIX_Ajustar_UI(uscAlreraismo_Situacao.Atributos_Grade());
      gridView_Registros.CALTARIX_Ajustar_UI(uscAlreraismo_Situacao.Atributos_Grade());

      // A focus change makes no database query; it only filters rows already loaded.
      gridView_Resumo.FocusedRowChanged += (s, e) => Exibir_Registros();

      // Gerar is private, so this click is the only way it runs.
      simpleButton_Gerar.Click += (s, e) => Gerar();
    }

    #endregion

    #region Metodos

    /// <summary>
    /// A null base is accepted, and then Limpar disables the button.
    /// </summary>
    internal void Definir_Base(BriveVan.Global.clsDatabase objBase)
    {
      myBase = objBase;
      // Changing the base discards the report, so one base's results are never shown under
      // another.
      Limpar();
    }

    internal void Limpar()
    {
      myRegistros = new List<Diferenca_Registro>();
      Resumo_Atual = null;
      // Listeners are notified with Resumo_Atual already null.
      CALTARIX_Relatorio_Mudou?.Invoke(this, EventArgs.Empty);

      gridControl_Resumo.DataSource = null;
      gridControl_Registros.DataSource = null;

      labelControl_Resumo.Text = cntExplicacao;
      // Generating needs a base, so the button stays disabled until Definir_Base receives one.
      simpleButton_Gerar.Enabled = (myBase != null);
    }

    private void Gerar()
    {
      // This repeats the button's disabled state, so a direct call without a base does nothing.
      if (myBase == null) { return; }

      // Destinos_Ligados returns 0 until the owner replaces it, so without that assignment every
      // run stops here and nothing is compared.
      if (Destinos_Ligados() == 0)
      {
        Util.Mensagem.Exibir_Aviso(string.Format(
          "A base {0} não tem destino ligado, então não há com o que comparar.\n\n" +
          "O relatório roda na base que manda os cadastros (a principal, por exemplo VALDORA), não na " +
          "que recebe (a _BB). Se esta é a principal, veja na aba Situação se o destino está desligado.",
          myBase), this);
        return;
      }

      // Results go into locals so that a failed run never leaves the fields half replaced.
      Exception objErro = null;
      string strAvisoConexao = string.Empty;

      List<Diferenca_Resumo> objResumos = new List<Diferenca_Resumo>();
      List<Diferenca_Registro> objRegistros = new List<Diferenca_Registro>();

      CALTARIX.ConexaoSqlClient myConexao = null;

      // It is paired with CALTARIX_Trabalho_Descansar in the finally block, so the busy state ends
      // even on an exception.
      this.CALTARIX_Trabalho_Iniciar();

      try
      {
        // The object from Operacao stays alive while the connection opens and the read runs. It is
        // disposed when the block ends, including after an exception.
        using (ValroZa.Sessao.clsBloqueio_Sessao.Operacao())
        {
          // An empty return means the connection opened; any other text is a warning meant for the
          // user.
          strAvisoConexao = clsAlreraismo_Apoio.Abrir(myBase, out myConexao);

          if (string.IsNullOrEmpty(strAvisoConexao))
          {
            // Ler_Diferencas reports failure through its return value, while thrown exceptions
            // reach the catch below. Either way the user sees Exibir_Falha.
            objErro = BriveVan.Negocios.Alreraismo.Alreraismo.Ler_Diferencas(myConexao, out objResumos, out objRegistros);
          }
        }
      }
      catch (Exception ex)
      {
        objErro = ex;
      }
      finally
      {
        // This runs even when Abrir threw, and then myConexao is still null. The busy state ends
        // here before any message box opens.
        clsAlreraismo_Apoio.Fechar(myConexao);
        this.CALTARIX_Trabalho_Descansar();
      }

      // The connection warning is checked first. When it is set, Ler_Diferencas never ran, so it
      // is the only thing worth showing.
      if (!string.IsNullOrEmpty(strAvisoConexao))
      {
        Util.Mensagem.Exibir_Aviso(strAvisoConexao, this);
        return;
      }

      if (objErro != null)
      {
        clsAlreraismo_Apoio.Exibir_Falha(objErro, "gerar o relatório de diferenças", this);
        return;
      }

      // The new report replaces the old only after a successful run. A connection warning or
      // failure returns earlier, leaving the previous report on screen and raising no event.
      myRegistros = objRegistros;
      Resumo_Atual = objResumos;
      CALTARIX_Relatorio_Mudou?.Invoke(this, EventArgs.Empty);

      // Onde há divergência vem primeiro: é o que o usuário veio procurar.
      gridControl_Resumo.DataSource = objResumos.OrderByDescending(r => r.Tem_Diferenca).ToList();

      // Exibir_Registros filters myRegistros, so that list must already be replaced. It is called
      // directly because rebinding may keep the same focused row and raise no FocusedRowChanged.
      Exibir_Registros();

      // Rows are destination and table pairs, so with two destinations one table counts twice.
      // With 12 rows, 3 of them divergent, the label reads "3 de 12 tabelas com diferença".
      int intComDiferenca = objResumos.Count(r => r.Tem_Diferenca);

      // With zero divergent rows the total shown is still the row count, which can be zero when
      // there are no rows.
      labelControl_Resumo.Text = (intComDiferenca == 0)
        ? string.Format("Gerado às {0:HH:mm}. Nenhuma diferença: as bases estão iguais nas {1} tabelas.", DateTime.Now, objResumos.Count)
        : string.Format("Gerado às {0:HH:mm}. {1} de {2} tabelas com diferença. Em tabela que só inclui, " +
                        "a diferença é esperada: o destino mantém o valor dele.",
                        DateTime.Now, intComDiferenca, objResumos.Count);
    }

    private void Exibir_Registros()
    {
      // This is null when the summary is empty or no row is focused, and then the detail grid is
      // cleared.
      Diferenca_Resumo objResumo = gridView_Resumo.GetFocusedRow() as Diferenca_Resumo;

      // With no focused row, the detail grid is emptied instead of showing the previous table's
      // records.
      if (objResumo == null)
      {
        gridControl_Registros.DataSource = null;
        return;
      }

      // The filter uses both destination and table, because the same table can diverge differently
      // on each destination.
      gridControl_Registros.DataSource = myRegistros.Where(r => (r.Destino == objResumo.Destino) && (r.Tabela == objResumo.Tabela)).ToList();
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// components is disposed only when it was created. The base class then disposes the child
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Controls are added with the Fill grid first and the top panel last. Docking runs in reverse
    /// order, so the panel, then the summary grid, take the top before the detail grid fills the
    /// rest. Each column's FieldName must match a property name on Diferenca_Resumo or
    /// Diferenca_Registro, because binding uses that name.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscAlreraismo_Diferencas));
      this.simpleButton_Gerar = new DevExpress.XtraEditors.SimpleButton();
      this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
      this.panelControl_Acoes = new DevExpress.XtraEditors.PanelControl();
      this.gridControl_Resumo = new DevExpress.XtraGrid.GridControl();
      this.gridView_Resumo = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn_Resumo_Destino = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Resumo_Tabela = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Resumo_Faltam = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Resumo_Diferentes = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Resumo_Colididas = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Resumo_Sobras = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Resumo_Erro = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridControl_Registros = new DevExpress.XtraGrid.GridControl();
      this.gridView_Registros = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn_Registros_Tabela = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Registros_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Registros_Chave = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Registros_Colunas = new DevExpress.XtraGrid.Columns.GridColumn();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes)).BeginInit();
      this.panelControl_Acoes.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Resumo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Resumo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Registros)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Registros)).BeginInit();
      this.SuspendLayout();
      // 
      // simpleButton_Gerar
      // 
      this.simpleButton_Gerar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      this.simpleButton_Gerar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Gerar.ImageOptions.SvgImage")));
      this.simpleButton_Gerar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
      this.simpleButton_Gerar.Location = new System.Drawing.Point(8, 8);
      this.simpleButton_Gerar.Name = "simpleButton_Gerar";
      this.simpleButton_Gerar.Size = new System.Drawing.Size(130, 23);
      this.simpleButton_Gerar.TabIndex = 1;
      this.simpleButton_Gerar.Text = "Gerar Relatório";
      // 
      // labelControl_Resumo
      // 
      this.labelControl_Resumo.Location = new System.Drawing.Point(148, 13);
      this.labelControl_Resumo.Name = "labelControl_Resumo";
      this.labelControl_Resumo.Size = new System.Drawing.Size(323, 13);
      this.labelControl_Resumo.TabIndex = 0;
      this.labelControl_Resumo.Text = cntExplicacao;
      // 
      // panelControl_Acoes
      // 
      this.panelControl_Acoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl_Acoes.Controls.Add(this.simpleButton_Gerar);
      this.panelControl_Acoes.Controls.Add(this.labelControl_Resumo);
      this.panelControl_Acoes.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelControl_Acoes.Location = new System.Drawing.Point(0, 0);
      this.panelControl_Acoes.Name = "panelControl_Acoes";
      this.panelControl_Acoes.Size = new System.Drawing.Size(1096, 40);
      this.panelControl_Acoes.TabIndex = 0;
      // 
      // gridControl_Resumo
      // 
      this.gridControl_Resumo.Dock = System.Windows.Forms.DockStyle.Top;
      this.gridControl_Resumo.Location = new System.Drawing.Point(0, 40);
      this.gridControl_Resumo.MainView = this.gridView_Resumo;
      this.gridControl_Resumo.Name = "gridControl_Resumo";
      this.gridControl_Resumo.Size = new System.Drawing.Size(1096, 230);
      this.gridControl_Resumo.TabIndex = 2;
      this.gridControl_Resumo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Resumo});
      // 
      // gridView_Resumo
      // 
      this.gridView_Resumo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Resumo_Destino,
            this.gridColumn_Resumo_Tabela,
            this.gridColumn_Resumo_Faltam,
            this.gridColumn_Resumo_Diferentes,
            this.gridColumn_Resumo_Colididas,
            this.gridColumn_Resumo_Sobras,
            this.gridColumn_Resumo_Erro});
      this.gridView_Resumo.GridControl = this.gridControl_Resumo;
      this.gridView_Resumo.Name = "gridView_Resumo";
      this.gridView_Resumo.OptionsView.ColumnAutoWidth = false;
      // 
      // gridColumn_Resumo_Destino
      // 
      this.gridColumn_Resumo_Destino.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Resumo_Destino.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Resumo_Destino.Caption = "Destino";
      this.gridColumn_Resumo_Destino.FieldName = "Destino";
      this.gridColumn_Resumo_Destino.Name = "gridColumn_Resumo_Destino";
      this.gridColumn_Resumo_Destino.Visible = true;
      this.gridColumn_Resumo_Destino.VisibleIndex = 0;
      this.gridColumn_Resumo_Destino.Width = 160;
      // 
      // gridColumn_Resumo_Tabela
      // 
      this.gridColumn_Resumo_Tabela.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Resumo_Tabela.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Resumo_Tabela.Caption = "Tabela";
      this.gridColumn_Resumo_Tabela.FieldName = "Tabela";
      this.gridColumn_Resumo_Tabela.Name = "gridColumn_Resumo_Tabela";
      this.gridColumn_Resumo_Tabela.Visible = true;
      this.gridColumn_Resumo_Tabela.VisibleIndex = 1;
      this.gridColumn_Resumo_Tabela.Width = 220;
      // 
      // gridColumn_Resumo_Faltam
      // 
      this.gridColumn_Resumo_Faltam.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Resumo_Faltam.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Resumo_Faltam.Caption = "Faltam no destino";
      this.gridColumn_Resumo_Faltam.DisplayFormat.FormatString = "n0";
      this.gridColumn_Resumo_Faltam.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Resumo_Faltam.FieldName = "Faltam";
      this.gridColumn_Resumo_Faltam.Name = "gridColumn_Resumo_Faltam";
      this.gridColumn_Resumo_Faltam.Visible = true;
      this.gridColumn_Resumo_Faltam.VisibleIndex = 2;
      this.gridColumn_Resumo_Faltam.Width = 90;
      // 
      // gridColumn_Resumo_Diferentes
      // 
      this.gridColumn_Resumo_Diferentes.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Resumo_Diferentes.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Resumo_Diferentes.Caption = "Diferentes";
      this.gridColumn_Resumo_Diferentes.DisplayFormat.FormatString = "n0";
      this.gridColumn_Resumo_Diferentes.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Resumo_Diferentes.FieldName = "Diferentes";
      this.gridColumn_Resumo_Diferentes.Name = "gridColumn_Resumo_Diferentes";
      this.gridColumn_Resumo_Diferentes.Visible = true;
      this.gridColumn_Resumo_Diferentes.VisibleIndex = 3;
      this.gridColumn_Resumo_Diferentes.Width = 90;
      // 
      // gridColumn_Resumo_Colididas
      // 
      this.gridColumn_Resumo_Colididas.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Resumo_Colididas.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Resumo_Colididas.Caption = "Chave colidida";
      this.gridColumn_Resumo_Colididas.DisplayFormat.FormatString = "n0";
      this.gridColumn_Resumo_Colididas.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Resumo_Colididas.FieldName = "Colididas";
      this.gridColumn_Resumo_Colididas.Name = "gridColumn_Resumo_Colididas";
      this.gridColumn_Resumo_Colididas.Visible = true;
      this.gridColumn_Resumo_Colididas.VisibleIndex = 4;
      this.gridColumn_Resumo_Colididas.Width = 90;
      // 
      // gridColumn_Resumo_Sobras
      // 
      this.gridColumn_Resumo_Sobras.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Resumo_Sobras.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Resumo_Sobras.Caption = "Sobram no destino";
      this.gridColumn_Resumo_Sobras.DisplayFormat.FormatString = "n0";
      this.gridColumn_Resumo_Sobras.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Resumo_Sobras.FieldName = "Sobras";
      this.gridColumn_Resumo_Sobras.Name = "gridColumn_Resumo_Sobras";
      this.gridColumn_Resumo_Sobras.Visible = true;
      this.gridColumn_Resumo_Sobras.VisibleIndex = 5;
      this.gridColumn_Resumo_Sobras.Width = 90;
      // 
      // gridColumn_Resumo_Erro
      // 
      this.gridColumn_Resumo_Erro.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Resumo_Erro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Resumo_Erro.Caption = "Erro";
      this.gridColumn_Resumo_Erro.FieldName = "Erro";
      this.gridColumn_Resumo_Erro.Name = "gridColumn_Resumo_Erro";
      this.gridColumn_Resumo_Erro.Visible = true;
      this.gridColumn_Resumo_Erro.VisibleIndex = 6;
      this.gridColumn_Resumo_Erro.Width = 400;
      // 
      // gridControl_Registros
      // 
      this.gridControl_Registros.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControl_Registros.Location = new System.Drawing.Point(0, 270);
      this.gridControl_Registros.MainView = this.gridView_Registros;
      this.gridControl_Registros.Name = "gridControl_Registros";
      this.gridControl_Registros.Size = new System.Drawing.Size(1096, 360);
      this.gridControl_Registros.TabIndex = 3;
      this.gridControl_Registros.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Registros});
      // 
      // gridView_Registros
      // 
      this.gridView_Registros.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Registros_Tabela,
            this.gridColumn_Registros_Situacao,
            this.gridColumn_Registros_Chave,
            this.gridColumn_Registros_Colunas});
      this.gridView_Registros.GridControl = this.gridControl_Registros;
      this.gridView_Registros.Name = "gridView_Registros";
      this.gridView_Registros.OptionsView.ColumnAutoWidth = false;
      // 
      // gridColumn_Registros_Tabela
      // 
      this.gridColumn_Registros_Tabela.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Registros_Tabela.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Registros_Tabela.Caption = "Tabela";
      this.gridColumn_Registros_Tabela.FieldName = "Tabela";
      this.gridColumn_Registros_Tabela.Name = "gridColumn_Registros_Tabela";
      this.gridColumn_Registros_Tabela.Visible = true;
      this.gridColumn_Registros_Tabela.VisibleIndex = 0;
      this.gridColumn_Registros_Tabela.Width = 180;
      // 
      // gridColumn_Registros_Situacao
      // 
      this.gridColumn_Registros_Situacao.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Registros_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Registros_Situacao.Caption = "Situação";
      this.gridColumn_Registros_Situacao.FieldName = "Situacao";
      this.gridColumn_Registros_Situacao.Name = "gridColumn_Registros_Situacao";
      this.gridColumn_Registros_Situacao.Visible = true;
      this.gridColumn_Registros_Situacao.VisibleIndex = 1;
      this.gridColumn_Registros_Situacao.Width = 120;
      // 
      // gridColumn_Registros_Chave
      // 
      this.gridColumn_Registros_Chave.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Registros_Chave.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Registros_Chave.Caption = "Chave";
      this.gridColumn_Registros_Chave.FieldName = "Chave";
      this.gridColumn_Registros_Chave.Name = "gridColumn_Registros_Chave";
      this.gridColumn_Registros_Chave.Visible = true;
      this.gridColumn_Registros_Chave.VisibleIndex = 2;
      this.gridColumn_Registros_Chave.Width = 260;
      // 
      // gridColumn_Registros_Colunas
      // 
      this.gridColumn_Registros_Colunas.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Registros_Colunas.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Registros_Colunas.Caption = "Colunas diferentes";
      this.gridColumn_Registros_Colunas.FieldName = "Colunas";
      this.gridColumn_Registros_Colunas.Name = "gridColumn_Registros_Colunas";
      this.gridColumn_Registros_Colunas.Visible = true;
      this.gridColumn_Registros_Colunas.VisibleIndex = 3;
      this.gridColumn_Registros_Colunas.Width = 520;
      // 
      // uscAlreraismo_Diferencas
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gridControl_Registros);
      this.Controls.Add(this.gridControl_Resumo);
      this.Controls.Add(this.panelControl_Acoes);
      this.Name = "uscAlreraismo_Diferencas";
      this.Size = new System.Drawing.Size(1096, 630);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes)).EndInit();
      this.panelControl_Acoes.ResumeLayout(false);
      this.panelControl_Acoes.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Resumo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Resumo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Registros)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Registros)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
