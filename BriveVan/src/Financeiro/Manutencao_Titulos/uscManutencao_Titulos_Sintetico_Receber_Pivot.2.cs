/*
 * Shows receivables in a pivot table docked to fill the control. Construction creates the pivot
 * table first, then binds the filter panel, loads the current user's layouts keyed by a fixed
 * GUID, and hides the Totalizador tab. Carregar just raises CALTARIX_Atualizar_Grid. The pivot is
 * filled only when a caller passes a DataSet and grid view to Atualizar_Grid.
 */
namespace BriveVan.Financeiro.Manutencao_Titulos;

using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using CALTARIX.Resources.Properties;
using CALTARIX.Winforms.Util;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;

/// <summary>
/// Pivot screen for receivables; callers subscribe to CALTARIX_Atualizar_Grid and answer with
/// Atualizar_Grid.
/// </summary>
public class uscManutencao_Titulos_Sintetico_Receber_Pivot : XtraUserControl
{

    public XtraUserControl CALTARIX_Painel_Filtros { get; set; }

    public event EventHandler<CALTARIX_Atualizar_GridEventArgs>? CALTARIX_Atualizar_Grid;

    /// <summary>
    /// Identificador único do layout
    /// </summary>
    private const string myPivot_Layout_ID = "BF867684-04AC-49B6-881A-BFD26C7A15E6";

    private CALTARIXPivotTable caltarixPivotTable;

    private IContainer components = null;

    /// <summary>
    /// Reading this asks the pivot table whether its progress panel is running. Writing true starts
    /// the panel with default transparency, and writing false stops it.
    /// </summary>
    public bool CALTARIX_Trabalhando
    {
        get
        {
            return this.caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel();
        }
        set
        {
            if (value)
            {
                this.caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel(default(ExtControl.eTransparencia));
            }
            else
            {
                this.caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }
    }

    public uscManutencao_Titulos_Sintetico_Receber_Pivot()
    {
        // InitializeComponent must run first because it creates caltarixPivotTable, which every
        // later call uses.
        this.InitializeComponent();
        this.Inicializar_Componentes();
    }

    /// <summary>
    /// At construction CALTARIX_Painel_Filtros is still null, so that is what gets bound. Assign
    /// the panel and call this again to attach a real one.
    /// </summary>
    public void Inicializar_Componentes()
    {
        
        this.caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(this.CALTARIX_Painel_Filtros);
        this.caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);
        this.caltarixPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.Totalizador);

    }

    public void Carregar()
    {
        // With no subscribers the null-conditional invoke does nothing, and no data is requested.
        this.CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        return;
    }

    public void Atualizar_Grid(DataSet dsDados, GridView gridView)
    {
        // Tables[0] is the only table used, and any further tables are ignored. An empty Tables
        // collection throws here.
        this.caltarixPivotTable.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true), 0);
    }

    public void Criar_Ribbon(RibbonPage objRibbonPage)
    {
        RibbonPageGroup ribbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
        ribbonPageGroup_Fechar.Tag = "##";

        DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar = Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Sair_Exit, eIcones_ImageIndex_16_32.Sair_Exit, null, true, false);
        // Clicking closes the parent form, which requires the control to be hosted on one.
        barButtonItem_Fechar.ItemClick += (e, s) =>
        {
            this.ParentForm.Close();
        };
       
    }

    /// <summary>
    /// The components container is disposed only on explicit disposal. Child controls such as the
    /// pivot table are released by base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.caltarixPivotTable = new CALTARIXPivotTable();
        this.SuspendLayout();
        // 
        // caltarixPivotTable
        // 
        this.caltarixPivotTable.Dock = System.Windows.Forms.DockStyle.Fill;
        this.caltarixPivotTable.Location = new System.Drawing.Point(0, 0);
        this.caltarixPivotTable.Name = "caltarixPivotTable";
        this.caltarixPivotTable.Size = new System.Drawing.Size(885, 561);
        this.caltarixPivotTable.TabIndex = 9;
        // 
        // uscManutencao_Titulos_Sintetico_Receber_Pivot
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.caltarixPivotTable);
        this.Name = "uscManutencao_Pedido_Compra_Sintetico_Pivot";
        this.Size = new System.Drawing.Size(885, 561);
        this.ResumeLayout(false);
    }

}
