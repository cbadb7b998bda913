/*
 * Hosts a filter panel docked above a pivot-table component that shows a summary of own-issued
 * invoices. The host injects the filter control and a model GridView through write-only
 * properties. It then calls Inicializar_Componentes, Carregar_Filtro and Atualizar_Grid.
 * Atualizar_Grid builds a stored procedure from the filter's values, runs it off the UI thread and
 * loads the first result table into the pivot. Criar_Ribbon adds a ribbon button that closes the
 * parent form.
 */
using CALTARIX.Resources.Idiomas;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Faturamento.Manutencao_Notas
{
  public class uscManutencao_Nota_Propria_Sintetico_Pivot : UserControl
  {
    private uscManutencao_Nota_Propria_Filtro myUscManutencao_Nota_Propria_Filtro;
    /// <summary>
    /// Parsed with Guid.Parse in Inicializar_Componentes, so it must stay a well-formed GUID string
    /// or that call throws FormatException.
    /// </summary>
    private readonly string myPivot_Layout_ID = "CF875BC8-1CAD-42B1-B7FB-DD4C7C4EFD9A";
    private GridView myGridView_Modelo;
    public bool Inicializado { get; private set; }
    public uscManutencao_Nota_Propria_Filtro CALTARIX_Componente_Filtro
    {
      set => myUscManutencao_Nota_Propria_Filtro = value;
    }

    public GridView CALTARIX_GridView_Modelo
    {
      set => myGridView_Modelo = value;
    }

    /// <summary>
    /// The getter reads the pivot's progress-panel state; setting true starts the panel and false
    /// stops it.
    /// </summary>
    public bool CALTARIX_Trabalhando
    {
      get => evranoPivotTable_Consulta_Pivot.CALTARIX_Trabalhando_ProgressPanel();
      set
      {
        if (value)
          evranoPivotTable_Consulta_Pivot.CALTARIX_Trabalho_Iniciar_ProgressPanel();
        else
          evranoPivotTable_Consulta_Pivot.CALTARIX_Trabalho_Descansar_ProgressPanel();
      }
    }

    public uscManutencao_Nota_Propria_Sintetico_Pivot()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Inicializado is set before the layouts load, so it reads true even if the load throws.
    /// </summary>
    public void Inicializar_Componentes()
    {
      Inicializado = true;
      evranoPivotTable_Consulta_Pivot.CALTARIX_Carregar_Layouts_PivotTable(System.Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);
      evranoPivotTable_Consulta_Pivot.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_Chart);
    }

    public void Carregar_Filtro()
    {
      // Clearing first means repeated calls leave only the current filter in the panel.
      xtraUserControl_Filtros.Controls.Clear();
      xtraUserControl_Filtros.Controls.Add(myUscManutencao_Nota_Propria_Filtro);
    }

    public async System.Threading.Tasks.Task Atualizar_Grid()
    {
      bool vParametro_Recebe_Resultado_Invalido;
      CALTARIX.Stored_Procedure vSP = myUscManutencao_Nota_Propria_Filtro.CALTARIX_Montar_Stored_Procedure(
        "sp_uscManutencao_Nota_Propria_Sintetico_Atualizar_Grid", out vParametro_Recebe_Resultado_Invalido, false);
      // A false out flag makes the user confirm yes or no; answering No returns before the busy
      // panel is shown.
      if (!vParametro_Recebe_Resultado_Invalido)
      {
        var vFuncao_Pergunta = Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00072);
        if (vFuncao_Pergunta == DialogResult.No)
          return;
      }
      CALTARIX_Trabalhando = true;
      try
      {
        // The procedure runs on the thread pool. It reports failure by returning an Exception
        // rather than throwing, so null means success.
        System.Exception vErro = await System.Threading.Tasks.Task.Run(() =>
        {
          return UtilManutencao.Carregar_Stored_Procedure(vSP);
        });
        if (vErro == null)
        {
          // Only Tables[0] is used, shaped by the model GridView's columns. The early return skips
          // error handling, but finally still clears the busy state.
          evranoPivotTable_Consulta_Pivot.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(
            vSP.Retorno_DataSet.Tables[0], myGridView_Modelo, true), 0);
          return;
        }
        Util.Erros.Processar_Erro(vErro);
      }
      catch (System.Exception ex)
      {
        // Catches exceptions thrown by Task.Run or by the DataTable conversion.
        Util.Erros.Processar_Erro(ex);
      }
      finally
      {
        CALTARIX_Trabalhando = false;
      }
    }

    public void Criar_Ribbon(RibbonPage objRibbonPage)
    {
      var vGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
      vGrupo_Fechar.Tag = "##";
      var vBotao_Fechar = Funcoes_RibbonControl.Criar_Botao(vGrupo_Fechar, "Fechar", "barButtonItem_Fechar",
        eIcones_ImageIndex_16_32.Cancelar, eIcones_ImageIndex_16_32.Cancelar);
      vBotao_Fechar.ItemClick += delegate
      {
        ParentForm.Close();
      };
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
      this.evranoPivotTable_Consulta_Pivot = new BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable();
      this.SuspendLayout();
      // 
      // xtraUserControl_Filtros
      // 
      this.xtraUserControl_Filtros.Dock = DockStyle.Top;
      this.xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 0);
      this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
      this.xtraUserControl_Filtros.Size = new System.Drawing.Size(1002, 185);
      this.xtraUserControl_Filtros.TabIndex = 7;
      // 
      // evranoPivotTable_Consulta_Pivot
      // 
      this.evranoPivotTable_Consulta_Pivot.CALTARIX_GridView_Aparencia_Exibir_AutoFiltro = true;
      this.evranoPivotTable_Consulta_Pivot.CALTARIX_GridView_Aparencia_Exibir_LinhaHorizontal = DevExpress.Utils.DefaultBoolean.False;
      this.evranoPivotTable_Consulta_Pivot.CALTARIX_GridView_Aparencia_Exibir_LinhaVertical = DevExpress.Utils.DefaultBoolean.True;
      this.evranoPivotTable_Consulta_Pivot.CALTARIX_GridView_Aparencia_Exibir_PainelBusca = true;
      this.evranoPivotTable_Consulta_Pivot.CALTARIX_GridView_Aparencia_Exibir_PainelGrupo = true;
      this.evranoPivotTable_Consulta_Pivot.CALTARIX_GridView_Aparencia_LarguraAuto = false;
      this.evranoPivotTable_Consulta_Pivot.CALTARIX_GridView_Aparencia_Zebrar = true;
      this.evranoPivotTable_Consulta_Pivot.Dock = DockStyle.Fill;
      this.evranoPivotTable_Consulta_Pivot.Location = new System.Drawing.Point(0, 185);
      this.evranoPivotTable_Consulta_Pivot.Name = "evranoPivotTable_Consulta_Pivot";

      this.evranoPivotTable_Consulta_Pivot.Size = new System.Drawing.Size(1002, 374);
      this.evranoPivotTable_Consulta_Pivot.TabIndex = 8;

      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.evranoPivotTable_Consulta_Pivot);
      this.Controls.Add(this.xtraUserControl_Filtros);
      this.Name = "uscManutencao_Nota_Propria_Sintetico_Pivot";
      this.Size = new System.Drawing.Size(1002, 559);
      this.ResumeLayout(false);
    }

    private IContainer components;
    private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
    private CALTARIXPivotTable evranoPivotTable_Consulta_Pivot;
  }
}
