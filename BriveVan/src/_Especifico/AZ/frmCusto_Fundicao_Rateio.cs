/*
 * Computes foundry production costs for a chosen month range and simulates the monthly capacity
 * and unit cost of one item. Changing either date reloads the expense grid. For a single month,
 * missing zero rows are inserted first, so that a cell edit can be saved as an SQL update keyed by
 * month and expense id. The refresh button queries the produced items, fills each row's yield and
 * material, runs Ratear on the DataSet, binds it, and takes a tonnage-weighted average yield from
 * the grid footer. The simulation chains Calcular_Horas_Trabalho and Calcular_Producao, which read
 * the footer sums and rows of both grids, so both grids need loading first. Choosing an item or
 * mould reloads its route, whose summed minutes set the unit time that drives the simulation.
 */
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.Winforms;
using CALTARIX.Winforms.Componentes;
using BriveVan.Consultas.Filtros;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace BriveVan._Especifico.AZ
{
    /// <summary>
    /// Foundry cost screen with two jobs. The left grid holds the month's expense values, which
    /// users edit and which are written back to the database. The right tab spreads those expenses
    /// over the items produced in the period, or simulates the unit cost of one item.
    /// </summary>
    public class frmCusto_Fundicao_Rateio : RibbonForm
    {
        #region Variaveis da Classe
        /// <summary>
        /// Set only while the form itself assigns the final date, so that assignment does not
        /// trigger a second load of expenses.
        /// </summary>
        private bool myCarregando = false;

        /// <summary>
        /// Expense ids, matched against azfdv_azfrd_id. Electricity is kept out of the variable
        /// pool in Ratear, and each of these ids feeds its own line in the simulation.
        /// </summary>
        private const int myID_Energia_Eletrica = 7;
        /// <summary>
        /// Ratear singles out only the electricity id. The remaining ids matter only to
        /// Calcular_Producao, which sums each of them into its own period field on the simulation
        /// tab.
        /// </summary>
        private const int myID_Custo_Materias_Primas = 4;
        private const int myID_Custo_Ligas = 3;
        /// <summary>
        /// The two gas ids are kept apart so that yield gas is scaled a second time by the yield
        /// ratio, while heat-treatment gas stops after the tonnage scaling.
        /// </summary>
        private const int myID_Gas_Rendimento = 15;
        private const int myID_Gas_Tratamento_Termico = 16;

        /// <summary>
        /// Material name (trimmed) mapped to its cost per kg, filled once in
        /// Inicializar_Componentes. The combo box items come from the same rows, so every
        /// selectable entry has a key here.
        /// </summary>
        private Dictionary<string, decimal> dtMateriais = new Dictionary<string, decimal>();
        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl gridControl_Despesas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Despesas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.PanelControl panelControl_Rateio;
        private DevExpress.XtraEditors.LabelControl labelControl_Rateio;
        private DevExpress.XtraGrid.GridControl gridControl_Produtos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Produtos;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.DateEdit dateEdit_Periodo_Inicial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_Grid;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Ratear;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraEditors.DateEdit dateEdit_Periodo_Final;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        /// <summary>
        /// Fallback yield, in percent, for produced items whose own yield is 0 when the product
        /// grid loads. Changing it affects only the next refresh, because the value is copied into
        /// the rows at load time.
        /// </summary>
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Rendimento_Teorico;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Rateio;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Producao;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Simulacao;
        /// <summary>
        /// Derived in Calcular_Horas_Trabalho and made read-only. It is the numerator of the
        /// monthly capacity.
        /// </summary>
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Total_Horas_Produtiva;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Percentual_Produtivo;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Horas_Mes_Funcionario;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Qtde_Funcionarios;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// The item picker drives the route, the net weight and the expected yield. The mould
        /// picker only adds its own lines to the route grid.
        /// </summary>
        private BriveVan.Consultas.Filtros.uscFiltro_Produto_Persistencia_Simples uscFiltro_Produto_Persistencia_Simples_Produto;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Tempo_Producao_Unitario_Horas;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Tempo_Producao_Unitario_Minutos;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Capacidade_Producao_Mes;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Material;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Peso_Liquido_Unit;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Custo_Kg_Metal;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        /// <summary>
        /// Simulated kg. Its ratio to the period kg scales each variable expense in
        /// Calcular_Producao.
        /// </summary>
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Total_Produzido_Simulado;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Total_Produzido_Periodo;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Materia_Prima_Periodo;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Energia_Eletrica_Periodo;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Materia_Prima_Simulado;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Energia_Eletrica_Simulado;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Custo_Total_Simulado;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Custo_Total_Periodo;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Custo_Ligas_Simulado;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Custo_Ligas_Periodo;
        /// <summary>
        /// Final simulation result: the yield-corrected simulated total divided by monthly
        /// capacity.
        /// </summary>
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Custo_Unitario;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraGrid.GridControl gridControl_Rota;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Rota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        /// <summary>
        /// Tonnage-weighted average yield of the loaded product grid, written by
        /// Atualizar_Grid_Produtos. It sits on the divisor side of the yield correction.
        /// </summary>
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Rendimento_Medio_Periodo;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Custo_Total_Simulado_Rendimento;
        /// <summary>
        /// Expected yield of the chosen item, read from its product extension. It is not in the
        /// read-only list, so the user can override it before the simulation runs again.
        /// </summary>
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Rendimento_Previsto;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Gas_Tratamento_Simulado;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Gas_Tratamento_Periodo;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Gas_Rendimento_Simulado;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Gas_Rendimento_Periodo;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Materia_Prima_Simulado_Rendimento;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private BriveVan.Consultas.Filtros.uscFiltro_Produto_Persistencia_Simples uscFiltro_Produto_Persistencia_Simples_Molde;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        /// <summary>
        /// Checked in the designer. It chooses whether the unit minutes come from the standard or
        /// the real route times.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_Rota_Padrao;
        /// <summary>
        /// Holds designer components such as the dock manager, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only. Handlers and all data loading wait for the Load event, so no
        /// query runs here.
        /// </summary>
        public frmCusto_Fundicao_Rateio()
        {
            // Besides building the controls, this wires the Load event to
            // frmCusto_Fundicao_Rateio_Load. That is the only handler the designer attaches.
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are attached here, after InitializeComponent, so the designer's initial values
        /// do not fire them. Inicializar_Componentes runs last, and its date assignments trigger
        /// the first expense load.
        /// </summary>
        private void frmCusto_Fundicao_Rateio_Load(object sender, EventArgs e)
        {
            // Both date editors share one handler, which reads both dates on every call, so a
            // change to either one reloads the same expense set.
            dateEdit_Periodo_Inicial.DateTimeChanged += dateEdit_Periodo_DateTimeChanged;
            dateEdit_Periodo_Final.DateTimeChanged += dateEdit_Periodo_DateTimeChanged;

            // The refresh button is the only path that loads the product grid. That load also
            // supplies the tonnage footer and the average yield the simulation reads.
            simpleButton_Atualizar_Grid.Click += simpleButton_Atualizar_Grid_Click;

            // The ribbon command recomputes the spread on the rows the product grid already holds,
            // without a new query.
            barButtonItem_Ratear.ItemClick += barButtonItem_Ratear_ItemClick;

            evranoTextEditNumero_Qtde_Funcionarios.LostFocus += evranoTextEditNumero_Qtde_Funcionarios_LostFocus;
            // Staff count, hours per month and productive percent share one handler, so editing
            // any of them recomputes hours and then production.
            evranoTextEditNumero_Horas_Mes_Funcionario.LostFocus += evranoTextEditNumero_Qtde_Funcionarios_LostFocus;
            evranoTextEditNumero_Percentual_Produtivo.LostFocus += evranoTextEditNumero_Qtde_Funcionarios_LostFocus;

            // Only the minutes field is wired. The hours field is read-only and is always derived
            // from minutes.
            evranoTextEditNumero_Tempo_Producao_Unitario_Minutos.LostFocus += evranoTextEditNumero_Tempo_Producao_Unitario_Minutos_LostFocus;

            // Picking a material only copies its cost per kg. The simulation uses it on its next
            // run.
            comboBoxEdit_Material.SelectedIndexChanged += comboBoxEdit_Material_SelectedIndexChanged;

            // The item and mould filters share these two handlers, which ignore the sender and
            // read both filters on every call.
            uscFiltro_Produto_Persistencia_Simples_Produto.Controle_Persistencia_Simples.Carregou += Controle_Persistencia_Simples_Carregou;
            uscFiltro_Produto_Persistencia_Simples_Produto.Controle_Persistencia_Simples.Descarregar += Controle_Persistencia_Simples_Descarregar;

            uscFiltro_Produto_Persistencia_Simples_Molde.Controle_Persistencia_Simples.Carregou += Controle_Persistencia_Simples_Carregou;
            uscFiltro_Produto_Persistencia_Simples_Molde.Controle_Persistencia_Simples.Descarregar += Controle_Persistencia_Simples_Descarregar;

            // Together these three handlers limit edits on the expense grid to the two amount
            // columns, reject non-numeric text, and save each accepted change at once.
            gridView_Despesas.ShowingEditor += gridView_Despesas_ShowingEditor;
            gridView_Despesas.CellValueChanged += gridView_Despesas_CellValueChanged;
            gridView_Despesas.ValidatingEditor += gridView_Despesas_ValidatingEditor;

            // The route grid uses the same pattern, but a change there only recomputes the
            // simulation and is never written to the database.
            gridView_Rota.ShowingEditor += gridView_Rota_ShowingEditor;
            gridView_Rota.CellValueChanged += gridView_Rota_CellValueChanged;
            gridView_Rota.ValidatingEditor += gridView_Rota_ValidatingEditor;
            // Moving focus between route rows also recomputes from the footer sums, even when no
            // value changed.
            gridView_Rota.FocusedRowChanged += gridView_Rota_FocusedRowChanged;
            checkEdit_Rota_Padrao.CheckedChanged += checkEdit_Rota_Padrao_CheckedChanged;

            Inicializar_Componentes();
        }

        private void checkEdit_Rota_Padrao_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the box switches which footer sum, standard or real time, becomes the unit
            // minutes, and reruns the simulation through Atualizar_Total_Rota.
            Atualizar_Total_Rota();
        }

        private void gridView_Rota_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            Atualizar_Total_Rota();
        }

        /// <summary>
        /// Only the standard time and real time columns of the route grid can be edited. Every
        /// other column has its editor cancelled.
        /// </summary>
        private void gridView_Rota_ShowingEditor(object sender, CancelEventArgs e)
        {
            // The sender is gridView_Rota, the only view this handler is attached to.
            GridView view = (GridView)sender;
            // Field names are compared in upper case, so differences in letter case between these
            // entries and the column field names do not matter.
            string[] sColunas = new string[] { "prfl_tempo_padrao", "Tempo_Real" };

            bool bOK = false;
            foreach (string sColuna in sColunas)
            {
                if (sColuna.ToUpper() == view.FocusedColumn.FieldName.ToUpper())
                {
                    bOK = true;
                }
            }

            // Cancelling stops the in-place editor from opening. The product, sequence, operation
            // and equipment columns therefore stay read-only, although the view itself allows
            // editing.
            if (!bOK) e.Cancel = true;
        }

        /// <summary>
        /// Any edit to a route time changes the summed minutes, so the unit time and the whole
        /// simulation are recomputed.
        /// </summary>
        private void gridView_Rota_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            Atualizar_Total_Rota();
        }

        /// <summary>
        /// Rejects text that is not a number before it reaches the two route time columns. Values
        /// that fail stay in the editor with the message shown.
        /// </summary>
        private void gridView_Rota_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            GridView view = (GridView)sender;

            // Text is checked only for the two time columns, the same ones ShowingEditor lets
            // open.
            if (view.FocusedColumn.FieldName == "prfl_tempo_padrao" || view.FocusedColumn.FieldName == "Tempo_Real")
            {
                if (!CALTARIX.Funcoes.Numeros.Eh_Numero(e.Value.ToString()))
                {
                    e.ErrorText = "Valor inválido";
                    // An invalid value leaves the cell unchanged, so neither CellValueChanged nor
                    // the recompute runs for it.
                    e.Valid = false;
                }
            }
        }

        /// <summary>
        /// Clearing or loading either the item or the mould reloads the route, because the route
        /// query depends on both.
        /// </summary>
        private void Controle_Persistencia_Simples_Descarregar(object sender, CALTARIXPesistencia_Simples_DescarregarEventArgs e)
        {
            Atualizar_Grid_Rota();
        }

        private void Controle_Persistencia_Simples_Carregou(object sender, EventArgs e)
        {
            Atualizar_Grid_Rota();
        }

        /// <summary>
        /// Copies the cost per kg of the chosen material into a read-only field. The key always
        /// exists because the combo and the dictionary are filled together.
        /// </summary>
        private void comboBoxEdit_Material_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem holds the trimmed name added in Inicializar_Componentes, so its text is
            // the dictionary key as it stands.
            evranoTextEditNumero_Custo_Kg_Metal.Valor = dtMateriais[comboBoxEdit_Material.SelectedItem.ToString()];
        }

        /// <summary>
        /// Route times are in minutes, and the simulation works in hours. For example, 90 minutes
        /// gives 1.5 hours.
        /// </summary>
        private void evranoTextEditNumero_Tempo_Producao_Unitario_Minutos_LostFocus(object sender, EventArgs e)
        {
            // Hours are written before Calcular_Producao runs, because that method reads the hours
            // field and not the minutes.
            evranoTextEditNumero_Tempo_Producao_Unitario_Horas.Valor = evranoTextEditNumero_Tempo_Producao_Unitario_Minutos.Valor / 60m;

            Calcular_Producao();
        }

        /// <summary>
        /// Simulates one item for a month. Capacity is productive hours divided by hours per unit.
        /// Simulated kg is capacity times net unit weight. Variable costs are then rescaled from
        /// the period totals to the simulated kg and corrected by yield, ending in a unit cost. For
        /// example, 1000 h / 0.5 h gives 2000 units, and at 2 kg each that is 4000 kg.
        /// </summary>
        private void Calcular_Producao()
        {
            // Productive hours come from the control, not from a fresh calculation, so
            // Calcular_Horas_Trabalho has to run first whenever the staff inputs change.
            decimal d_Total_Horas_Produtiva = evranoTextEditNumero_Total_Horas_Produtiva.Valor;
            decimal d_Tempo_Producao_Unitario_Horas = evranoTextEditNumero_Tempo_Producao_Unitario_Horas.Valor;

            decimal d_Capacidade_Producao_Mes = 0m;
            // With no unit time the capacity stays 0, which later forces the unit cost to 0
            // instead of dividing by zero.
            if (d_Tempo_Producao_Unitario_Horas > 0) d_Capacidade_Producao_Mes = d_Total_Horas_Produtiva / d_Tempo_Producao_Unitario_Horas;

            // Accumulators for the five special expenses. Amounts under any other id appear only
            // inside the period total and are carried into the simulated total unchanged.
            decimal d_Energia_Eletrica = 0m;
            decimal d_Materia_Prima = 0m;
            decimal d_Gas_Tratamento = 0m;
            decimal d_Gas_Rendimento = 0m;
            decimal d_Custo_Ligas = 0m;

            // Capacity is written to its control here and read back at the end for the unit cost
            // check.
            evranoTextEditNumero_Capacidade_Producao_Mes.Valor = d_Capacidade_Producao_Mes;
            // The net unit weight is loaded with the chosen item in Atualizar_Grid_Rota. With no
            // item, the field holds whatever it last contained.
            evranoTextEditNumero_Total_Produzido_Simulado.Valor = d_Capacidade_Producao_Mes * evranoTextEditNumero_Peso_Liquido_Unit.Valor;
            // The period's kg comes from the footer sum of the product grid, so it reflects the
            // last grid refresh, not the current dates alone.
            evranoTextEditNumero_Total_Produzido_Periodo.Valor = Convert.ToDecimal(gridView_Produtos.Columns["Tonelagem"].SummaryItem.SummaryValue);

            // Picks the variable part of each special expense out of the expense grid. Electricity
            // is assigned rather than added, so only the last matching row counts. The other ids
            // accumulate.
            for (int i = 0; i <= gridView_Despesas.DataRowCount - 1; i++)
            {
                // The amounts are the sums for the whole date range, as grouped in
                // Atualizar_Grid_Despesas. The id cell is unboxed with a direct int cast, so the
                // query must return it as an int.
                if (((int)gridView_Despesas.GetRowCellValue(i, "azfdv_azfrd_id")) == myID_Energia_Eletrica) d_Energia_Eletrica = Convert.ToDecimal(gridView_Despesas.GetRowCellValue(i, "azfdv_parcela_variavel"));
                else if (((int)gridView_Despesas.GetRowCellValue(i, "azfdv_azfrd_id")) == myID_Custo_Materias_Primas) d_Materia_Prima += Convert.ToDecimal(gridView_Despesas.GetRowCellValue(i, "azfdv_parcela_variavel"));
                else if (((int)gridView_Despesas.GetRowCellValue(i, "azfdv_azfrd_id")) == myID_Custo_Ligas) d_Custo_Ligas += Convert.ToDecimal(gridView_Despesas.GetRowCellValue(i, "azfdv_parcela_variavel"));
                else if (((int)gridView_Despesas.GetRowCellValue(i, "azfdv_azfrd_id")) == myID_Gas_Rendimento) d_Gas_Rendimento += Convert.ToDecimal(gridView_Despesas.GetRowCellValue(i, "azfdv_parcela_variavel"));
                else if (((int)gridView_Despesas.GetRowCellValue(i, "azfdv_azfrd_id")) == myID_Gas_Tratamento_Termico) d_Gas_Tratamento += Convert.ToDecimal(gridView_Despesas.GetRowCellValue(i, "azfdv_parcela_variavel"));
            }

            // The locals are stored in the controls first, because every later formula reads the
            // controls rather than the locals.
            evranoTextEditNumero_Energia_Eletrica_Periodo.Valor = d_Energia_Eletrica;
            evranoTextEditNumero_Materia_Prima_Periodo.Valor = d_Materia_Prima;
            evranoTextEditNumero_Gas_Tratamento_Periodo.Valor = d_Gas_Tratamento;
            evranoTextEditNumero_Gas_Rendimento_Periodo.Valor = d_Gas_Rendimento;
            evranoTextEditNumero_Custo_Ligas_Periodo.Valor = d_Custo_Ligas;
            // The period total is the footer sum of the Total column, that is fixed plus variable
            // for every expense.
            evranoTextEditNumero_Custo_Total_Periodo.Valor = Convert.ToDecimal(gridView_Despesas.Columns["Total"].SummaryItem.SummaryValue);

            // Alloy cost is priced directly from kg times cost per kg. It is not scaled from the
            // period like the others.
            evranoTextEditNumero_Custo_Ligas_Simulado.Valor = evranoTextEditNumero_Custo_Kg_Metal.Valor * evranoTextEditNumero_Total_Produzido_Simulado.Valor;

            // Each variable cost is scaled by simulated kg over period kg. For example, 5000 of
            // electricity over 10000 kg, simulated at 4000 kg, gives 2000. With no period
            // production all simulated values are 0.
            if (evranoTextEditNumero_Total_Produzido_Periodo.Valor != 0)
            {
                // Raw material follows the same rule. For example, 8000 over 10000 kg, simulated
                // at 4000 kg, gives 3200.
                evranoTextEditNumero_Energia_Eletrica_Simulado.Valor = evranoTextEditNumero_Total_Produzido_Simulado.Valor * evranoTextEditNumero_Energia_Eletrica_Periodo.Valor / evranoTextEditNumero_Total_Produzido_Periodo.Valor;
                evranoTextEditNumero_Materia_Prima_Simulado.Valor = evranoTextEditNumero_Total_Produzido_Simulado.Valor * evranoTextEditNumero_Materia_Prima_Periodo.Valor / evranoTextEditNumero_Total_Produzido_Periodo.Valor;
                evranoTextEditNumero_Gas_Rendimento_Simulado.Valor = evranoTextEditNumero_Total_Produzido_Simulado.Valor * evranoTextEditNumero_Gas_Rendimento_Periodo.Valor / evranoTextEditNumero_Total_Produzido_Periodo.Valor;
                evranoTextEditNumero_Gas_Tratamento_Simulado.Valor = evranoTextEditNumero_Total_Produzido_Simulado.Valor * evranoTextEditNumero_Gas_Tratamento_Periodo.Valor / evranoTextEditNumero_Total_Produzido_Periodo.Valor;
            }
            else
            {
                // With these zeros, the simulated total below becomes the period total, minus all
                // five period amounts, plus the alloy cost alone.
                evranoTextEditNumero_Energia_Eletrica_Simulado.Valor = 0;
                evranoTextEditNumero_Materia_Prima_Simulado.Valor = 0;
                evranoTextEditNumero_Gas_Rendimento_Simulado.Valor = 0;
                evranoTextEditNumero_Gas_Tratamento_Simulado.Valor = 0;
            }

            // Starts from the period total and swaps each period variable amount for its simulated
            // counterpart. Fixed parts and the other variable expenses carry over unchanged.
            evranoTextEditNumero_Custo_Total_Simulado.Valor = evranoTextEditNumero_Custo_Total_Periodo.Valor
                - evranoTextEditNumero_Energia_Eletrica_Periodo.Valor
                - evranoTextEditNumero_Materia_Prima_Periodo.Valor
                - evranoTextEditNumero_Custo_Ligas_Periodo.Valor
                - evranoTextEditNumero_Gas_Rendimento_Periodo.Valor
                - evranoTextEditNumero_Gas_Tratamento_Periodo.Valor
                + evranoTextEditNumero_Energia_Eletrica_Simulado.Valor
                + evranoTextEditNumero_Materia_Prima_Simulado.Valor
                + evranoTextEditNumero_Custo_Ligas_Simulado.Valor
                + evranoTextEditNumero_Gas_Rendimento_Simulado.Valor
                + evranoTextEditNumero_Gas_Tratamento_Simulado.Valor;

            // Yield correction scales by the ratio of losses: (100 - expected) / (100 - period
            // average). For example, expected 80 against an average of 70 gives 20/30, so 3000
            // becomes 2000. Only electricity, raw material and yield gas are corrected. When the
            // average is 0 this block is skipped, and the corrected fields keep whatever they held
            // before.
            if (evranoTextEditNumero_Rendimento_Medio_Periodo.Valor > 0)
            {
                // A second example: an expected yield of 90 against an average of 80 gives 10/20,
                // which halves each of the three amounts. An expected yield above the average
                // lowers these costs, and one below it raises them.
                evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.Valor = evranoTextEditNumero_Energia_Eletrica_Simulado.Valor * (100 - evranoTextEditNumero_Rendimento_Previsto.Valor) / (100 - evranoTextEditNumero_Rendimento_Medio_Periodo.Valor);
                evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.Valor = evranoTextEditNumero_Materia_Prima_Simulado.Valor * (100 - evranoTextEditNumero_Rendimento_Previsto.Valor) / (100 - evranoTextEditNumero_Rendimento_Medio_Periodo.Valor);
                evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.Valor = evranoTextEditNumero_Gas_Rendimento_Simulado.Valor * (100 - evranoTextEditNumero_Rendimento_Previsto.Valor) / (100 - evranoTextEditNumero_Rendimento_Medio_Periodo.Valor);

                // Replaces the three uncorrected simulated amounts in the simulated total with
                // their yield-corrected values.
                evranoTextEditNumero_Custo_Total_Simulado_Rendimento.Valor = evranoTextEditNumero_Custo_Total_Simulado.Valor
                    - evranoTextEditNumero_Energia_Eletrica_Simulado.Valor
                    - evranoTextEditNumero_Materia_Prima_Simulado.Valor
                    - evranoTextEditNumero_Gas_Rendimento_Simulado.Valor
                    + evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.Valor
                    + evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.Valor
                    + evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.Valor;
            }

            // Unit cost is the yield-corrected total over monthly capacity, or 0 when there is no
            // capacity.
            if (evranoTextEditNumero_Capacidade_Producao_Mes.Valor > 0) evranoTextEditNumero_Custo_Unitario.Valor = evranoTextEditNumero_Custo_Total_Simulado_Rendimento.Valor / evranoTextEditNumero_Capacidade_Producao_Mes.Valor;
            else evranoTextEditNumero_Custo_Unitario.Valor = 0;
        }

        /// <summary>
        /// Productive hours are staff times hours per month times the productive percent over 100.
        /// For example, 10 × 176 × 80% gives 1408 h.
        /// </summary>
        private void Calcular_Horas_Trabalho()
        {
            decimal d_Qtde_Funcionarios = evranoTextEditNumero_Qtde_Funcionarios.Valor;
            decimal d_Horas_Mes_Funcionario = evranoTextEditNumero_Horas_Mes_Funcionario.Valor;
            decimal d_Percentual_Produtivo = evranoTextEditNumero_Percentual_Produtivo.Valor;

            decimal d_Total_Horas_Produtiva = 0m;
            // The percent is divided by 100 before multiplying, so 80 means 80%. Any input left at
            // 0 makes the total 0, which then makes both capacity and unit cost 0.
            d_Total_Horas_Produtiva = d_Qtde_Funcionarios * d_Horas_Mes_Funcionario * (d_Percentual_Produtivo / 100m);

            evranoTextEditNumero_Total_Horas_Produtiva.Valor = d_Total_Horas_Produtiva;
        }

        private void evranoTextEditNumero_Qtde_Funcionarios_LostFocus(object sender, EventArgs e)
        {
            // Hours come before production, because Calcular_Producao reads the hours field just
            // written here.
            Calcular_Horas_Trabalho();
            Calcular_Producao();
        }

        /// <summary>
        /// Reloads the expenses for the selected months. Editing is allowed only when both dates
        /// fall in the same month, because each saved edit is keyed to a single month.
        /// </summary>
        private void dateEdit_Periodo_DateTimeChanged(object sender, EventArgs e)
        {
            if (!myCarregando)
            {
                Util.Trabalho.Iniciar(true);

                // January to March disables editing, while January to January enables it. The
                // check compares only the year and month, so days and times never matter.
                gridView_Despesas.OptionsBehavior.Editable = dateEdit_Periodo_Inicial.DateTime.Year == dateEdit_Periodo_Final.DateTime.Year && dateEdit_Periodo_Inicial.DateTime.Month == dateEdit_Periodo_Final.DateTime.Month;

                // One connection serves both calls below and is closed right after them.
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The missing rows are inserted first, so every expense shows in the grid and has
                // a row for later updates to hit.
                Carregar_Despesas(objConexao);
                Atualizar_Grid_Despesas(objConexao);

                objConexao.Fechar();
                objConexao = null;

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Spreads the expenses over the product rows in place. Fixed costs go by share of kg.
        /// Variable costs go by share of kg plus minutes, and electricity is left out of the
        /// variable pool here. For example, an item with 100 kg and 50 min, out of totals of 1000
        /// kg and 500 min, takes 10% of the fixed costs and 150/1500 = 10% of the variable costs.
        /// </summary>
        private void Ratear(ref DataSet dsQry)
        {
            decimal d_Tonelagem_Total = 0;
            decimal d_Tempo_Total = 0;

            decimal d_Despesas_Fixas = 0;
            decimal d_Despesas_Variaveis = 0;

            //Soma Tonelagem e Tempo total
            foreach (DataRow dr in dsQry.Tables[0].Rows)
            {
                // The totals cover every row of the DataSet before any grid filter applies. The
                // fixed shares therefore add up to the whole fixed pool when the tonnage total is
                // positive.
                d_Tonelagem_Total = d_Tonelagem_Total + Convert.ToDecimal(dr["Tonelagem"]);
                d_Tempo_Total = d_Tempo_Total + Convert.ToDecimal(dr["Minutos_Apontamento"]);
            }

            //Soma Despesas Fixas e Variaveis
            for (int i = 0; i <= gridView_Despesas.DataRowCount - 1; i++)
            {
                // The fixed part of every expense, electricity included, goes into the fixed pool.
                d_Despesas_Fixas = d_Despesas_Fixas + Convert.ToDecimal(gridView_Despesas.GetRowCellValue(i, "azfdv_parcela_fixa"));

                // Electricity's variable part is left out of this pool, so this pass spreads none
                // of it to any item.
                if (((int)gridView_Despesas.GetRowCellValue(i, "azfdv_azfrd_id")) != myID_Energia_Eletrica)
                {
                    d_Despesas_Variaveis = d_Despesas_Variaveis + Convert.ToDecimal(gridView_Despesas.GetRowCellValue(i, "azfdv_parcela_variavel"));
                }
            }

            decimal d_Fator_Rateio;
            decimal d_Fator_Rateio_Unitario;
            decimal d_Km;
            decimal d_Minutos;
            decimal d_Qtde_Produzida;

            foreach (DataRow dr in dsQry.Tables[0].Rows)
            {
                // Tonnage and minutes are added as raw numbers in the variable share. One kg
                // therefore counts the same as one minute of logged time.
                d_Km = Convert.ToDecimal(dr["Tonelagem"]);
                d_Minutos = Convert.ToDecimal(dr["Minutos_Apontamento"]);
                d_Qtde_Produzida = Convert.ToDecimal(dr["prom_qty_produzido"]);

                // The guard leaves the fixed share at 0 when there is no tonnage.
                if (d_Tonelagem_Total > 0) d_Fator_Rateio = (d_Km / d_Tonelagem_Total) * d_Despesas_Fixas;
                else d_Fator_Rateio = 0;

                // The variable share is 0 when there is no tonnage or time, or when the variable
                // pool is 0.
                if ((d_Tonelagem_Total + d_Tempo_Total) * d_Despesas_Variaveis > 0) d_Fator_Rateio_Unitario = ((d_Km + d_Minutos) / (d_Tonelagem_Total + d_Tempo_Total)) * d_Despesas_Variaveis;
                else d_Fator_Rateio_Unitario = 0;

                // Both allocated amounts are written into the DataRow before it is bound to the
                // grid, so the footer sums show them.
                dr["Rateio_Custo_Fixo"] = Convert.ToDecimal(d_Fator_Rateio);
                // Values are written into the rows in place, so the DataSet passed in carries the
                // results to the grid binding that follows.
                dr["Rateio_Custo_Variavel"] = d_Fator_Rateio_Unitario;
                // For example, 10% of a fixed pool of 20000 plus 10% of a variable pool of 30000
                // gives 2000 + 3000 = 5000.
                dr["Custo_Total"] = d_Fator_Rateio + d_Fator_Rateio_Unitario;
                // Unit cost divides the item's total share by the quantity produced in the period,
                // and stays 0 when the quantity is 0.
                if (d_Qtde_Produzida != 0) dr["Custo_Unitario"] = (d_Fator_Rateio + d_Fator_Rateio_Unitario) / d_Qtde_Produzida;
            }
        }

        /// <summary>
        /// Reruns the spread on the rows shown in the product grid, after confirmation. Unlike
        /// Ratear, the variable pool here includes electricity, and results are written through the
        /// grid view, so the grid's filter and row order apply.
        /// </summary>
        private void barButtonItem_Ratear_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Answering No returns before any work, leaving the grid untouched.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma rateio das despesas?") == DialogResult.No) return;

            Util.Trabalho.Iniciar(true);

            decimal d_Tonelagem_Total = 0;
            decimal d_Tempo_Total = 0;

            decimal d_Despesas_Fixas = 0;
            decimal d_Despesas_Variaveis = 0;

            //Soma Tonelagem e Tempo total
            for (int i = 0; i <= gridView_Produtos.DataRowCount - 1; i++)
            {
                // The totals come from the rows the view shows. An entry in the auto-filter row
                // therefore narrows both the totals and the set of rows that get new values.
                d_Tonelagem_Total = d_Tonelagem_Total + Convert.ToDecimal(gridView_Produtos.GetRowCellValue(i, "Tonelagem"));
                d_Tempo_Total = d_Tempo_Total + Convert.ToDecimal(gridView_Produtos.GetRowCellValue(i, "Minutos_Apontamento"));
            }

            //Soma Despesas Fixas e Variaveis
            for (int i = 0; i <= gridView_Despesas.DataRowCount - 1; i++)
            {
                d_Despesas_Fixas = d_Despesas_Fixas + Convert.ToDecimal(gridView_Despesas.GetRowCellValue(i, "azfdv_parcela_fixa"));
                d_Despesas_Variaveis = d_Despesas_Variaveis + Convert.ToDecimal(gridView_Despesas.GetRowCellValue(i, "azfdv_parcela_variavel"));
            }

            decimal d_Fator_Rateio;
            decimal d_Fator_Rateio_Unitario;
            decimal d_Km;
            decimal d_Minutos;
            decimal d_Qtde_Produzida;

            for (int i = 0; i <= gridView_Produtos.DataRowCount - 1; i++)
            {
                d_Km = Convert.ToDecimal(gridView_Produtos.GetRowCellValue(i, "Tonelagem"));
                d_Minutos = Convert.ToDecimal(gridView_Produtos.GetRowCellValue(i, "Minutos_Apontamento"));
                d_Qtde_Produzida = Convert.ToDecimal(gridView_Produtos.GetRowCellValue(i, "prom_qty_produzido"));

                // For example, a row with 200 kg out of a 1000 kg total takes 20% of the fixed
                // pool.
                d_Fator_Rateio = (d_Km / d_Tonelagem_Total) * d_Despesas_Fixas;
                d_Fator_Rateio_Unitario = ((d_Km + d_Minutos) / (d_Tonelagem_Total + d_Tempo_Total)) * d_Despesas_Variaveis;

                // SetRowCellValue writes through the view into the bound DataTable, so the footer
                // sums refresh with the new shares.
                gridView_Produtos.SetRowCellValue(i, "Rateio_Custo_Fixo", Convert.ToDecimal(d_Fator_Rateio));
                gridView_Produtos.SetRowCellValue(i, "Rateio_Custo_Variavel", d_Fator_Rateio_Unitario);
                gridView_Produtos.SetRowCellValue(i, "Custo_Total", d_Fator_Rateio + d_Fator_Rateio_Unitario);
                // Rows with zero quantity keep their previous unit cost, from the last load or
                // run.
                if (d_Qtde_Produzida != 0) gridView_Produtos.SetRowCellValue(i, "Custo_Unitario", (d_Fator_Rateio + d_Fator_Rateio_Unitario) / d_Qtde_Produzida);
            }

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Reloads production for the selected range. Simulation figures are recalculated only when
        /// that tab is open, because they read the product grid's totals.
        /// </summary>
        private void simpleButton_Atualizar_Grid_Click(object sender, EventArgs e)
        {
            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            Atualizar_Grid_Produtos(objConexao);

            objConexao.Fechar();
            objConexao = null;

            // On the production tab, the simulation fields are not refreshed. They update the next
            // time one of their inputs changes or the tab is open during a refresh.
            if (xtraTabControl_Rateio.SelectedTabPage == xtraTabPage_Simulacao)
            {
                Calcular_Horas_Trabalho();
                Calcular_Producao();
            }

            Util.Trabalho.Descansar();
        }

        private void gridView_Despesas_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            GridView view = (GridView)sender;

            // Applies the same numeric check as the route grid, limited to the two amount columns.
            if (view.FocusedColumn.FieldName == "azfdv_parcela_fixa" || view.FocusedColumn.FieldName == "azfdv_parcela_variavel")
            {
                if (!CALTARIX.Funcoes.Numeros.Eh_Numero(e.Value.ToString()))
                {
                    e.ErrorText = "Valor inválido";
                    e.Valid = false;
                }
            }
        }

        /// <summary>
        /// Saves an edited fixed or variable amount straight to the database and recomputes the
        /// row's Total. The focused column check keeps changes made by SetRowCellValue on Total
        /// from being saved.
        /// </summary>
        private void gridView_Despesas_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            GridView view = (GridView)sender;
            string[] sColunas = new string[] { "azfdv_parcela_fixa", "azfdv_parcela_variavel" };

            bool bOK = false;
            foreach (string sColuna in sColunas)
            {
                if (sColuna.ToUpper() == view.FocusedColumn.FieldName.ToUpper())
                {
                    bOK = true;
                }
            }

            if (bOK)
            {
                if (e.Column.FieldName == "azfdv_parcela_fixa" || e.Column.FieldName == "azfdv_parcela_variavel")
                {
                    CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    CALTARIX.SQLEdit objSQLEdit = new CALTARIX.SQLEdit();

                    // The update is keyed by the start date's month, formatted as its first day,
                    // and by the expense id. This matches the rows created in Carregar_Despesas.
                    objSQLEdit.Edit("AZF_Custo_Fundicao_Rateio_Despesas_Valores", string.Format("WHERE azfdv_ano_mes = '{0}' AND azfdv_azfrd_id = {1}", dateEdit_Periodo_Inicial.DateTime.ToString("yyyy-MM-01"), view.GetRowCellValue(e.RowHandle, "azfdv_azfrd_id").ToString()), CALTARIX.SQLEdit.eType.uPDATE);
                    // Only the edited column is written, with its new value converted to decimal.
                    // The other part of the row keeps its stored value in the database.
                    objSQLEdit.Fd(e.Column.FieldName, Convert.ToDecimal(e.Value));
                    objSQLEdit.CreateSQL();

                    objConexao.Executar_Sql(objSQLEdit.SQL);

                    // Total is rebuilt from both parts so the footer sum used by the simulation
                    // stays current.
                    decimal d_Total = Convert.ToDecimal(view.GetRowCellValue(e.RowHandle, "azfdv_parcela_fixa")) + Convert.ToDecimal(view.GetRowCellValue(e.RowHandle, "azfdv_parcela_variavel"));

                    // Setting Total raises CellValueChanged again with focus still on an amount
                    // column. The e.Column check above then stops that second call from saving
                    // anything.
                    view.SetRowCellValue(e.RowHandle, "Total", d_Total);
                }
            }
        }

        /// <summary>
        /// Only the fixed and variable amount columns can be edited in the expense grid.
        /// </summary>
        private void gridView_Despesas_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView view = (GridView)sender;
            string[] sColunas = new string[] { "azfdv_parcela_fixa", "azfdv_parcela_variavel" };

            bool bOK = false;
            foreach (string sColuna in sColunas)
            {
                if (sColuna.ToUpper() == view.FocusedColumn.FieldName.ToUpper())
                {
                    bOK = true;
                }
            }

            // When the range spans several months, the date handler also turns off editing for the
            // whole grid. For a single month, this check only narrows which columns can open.
            if (!bOK) e.Cancel = true;
        }

        /// <summary>
        /// Sets icons and read-only fields, the default dates and the material list.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The icon collections are set before the button's image indexes, which point into
            // them.
            ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            barButtonItem_Ratear.ImageIndex = 10;
            barButtonItem_Ratear.LargeImageIndex = 10;

            simpleButton_Atualizar_Grid.Image = CALTARIX.Resources.Icones_32.Atualizar;

            // Adds a close button to the first ribbon page and routes its click to the handler
            // that closes the form.
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_Principal.Pages[0]).ItemClick += new ItemClickEventHandler(frmCusto_Fundicao_Rateio_ItemClick);

            // These fields are outputs of the simulation, so typing into them is blocked. The
            // staff inputs, weight, expected yield and minutes stay editable.
            evranoTextEditNumero_Total_Horas_Produtiva.Controle_TextEdit.Properties.ReadOnly = true;
            evranoTextEditNumero_Tempo_Producao_Unitario_Horas.Controle_TextEdit.Properties.ReadOnly = true;
            evranoTextEditNumero_Capacidade_Producao_Mes.Controle_TextEdit.Properties.ReadOnly = true;
            evranoTextEditNumero_Total_Produzido_Simulado.Controle_TextEdit.Properties.ReadOnly = true;
            evranoTextEditNumero_Custo_Kg_Metal.Controle_TextEdit.Properties.ReadOnly = true;
            evranoTextEditNumero_Total_Produzido_Periodo.Controle_TextEdit.Properties.ReadOnly = true;
            evranoTextEditNumero_Rendimento_Medio_Periodo.Controle_TextEdit.Properties.ReadOnly = true;

            evranoTextEditNumero_Energia_Eletrica_Periodo.Controle_TextEdit.Properties.ReadOnly = true;
            evranoTextEditNumero_Energia_Eletrica_Simulado.Controle_TextEdit.Properties.ReadOnly = true;
            evranoTextEditNumero_Materia_Prima_Periodo.Controle_TextEdit.Properties.ReadOnly = true;
            evranoTextEditNumero_Materia_Prima_Simulado.Controle_TextEdit.Properties.ReadOnly = true;
            evranoTextEditNumero_Gas_Rendimento_Periodo.Controle_TextEdit.Properties.ReadOnly = true;
            evranoTextEditNumero_Gas_Rendimento_Simulado.Controle_TextEdit.Properties.ReadOnly = true;
            evranoTextEditNumero_Gas_Tratamento_Periodo.Controle_TextEdit.Properties.ReadOnly = true;
            evranoTextEditNumero_Gas_Tratamento_Simulado.Controle_TextEdit.Properties.ReadOnly = true;

            evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.Controle_TextEdit.Properties.ReadOnly = true;
            evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.Controle_TextEdit.Properties.ReadOnly = true;
            evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.Controle_TextEdit.Properties.ReadOnly = true;

            evranoTextEditNumero_Custo_Ligas_Simulado.Controle_TextEdit.Properties.ReadOnly = true;
            evranoTextEditNumero_Custo_Ligas_Periodo.Controle_TextEdit.Properties.ReadOnly = true;

            evranoTextEditNumero_Custo_Unitario.Controle_TextEdit.Properties.ReadOnly = true;
            evranoTextEditNumero_Custo_Total_Periodo.Controle_TextEdit.Properties.ReadOnly = true;
            evranoTextEditNumero_Custo_Total_Simulado.Controle_TextEdit.Properties.ReadOnly = true;
            evranoTextEditNumero_Custo_Total_Simulado_Rendimento.Controle_TextEdit.Properties.ReadOnly = true;

            // The flag blocks a load while the final date is set first. The start date change
            // then loads expenses once, with both dates in the same month.
            myCarregando = true;
            dateEdit_Periodo_Final.DateTime = DateTime.Now;
            myCarregando = false;
            // Today's date in both editors counts as one month. The first load therefore inserts
            // any missing rows and enables editing.
            dateEdit_Periodo_Inicial.DateTime = DateTime.Now;

            // Hiding the text editor means the combo accepts only listed items, so every selection
            // is a key in dtMateriais.
            comboBoxEdit_Material.Properties.TextEditStyle = TextEditStyles.HideTextEditor;

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            string sSQL = "SELECT * FROM AZ_Fundicao_Material ORDER BY azmtr_ordem";
            // Rows come in azmtr_ordem order, which is also the order the combo lists them.
            DataSet dsQry = objConexao.Carregar_DataSet(sSQL);
            // Names are trimmed for both the combo and the dictionary so lookups by the selected
            // text match.
            foreach (DataRow dr in dsQry.Tables[0].Rows)
            {
                comboBoxEdit_Material.Properties.Items.Add(dr["azmtr_material"].ToString().Trim());
                // Dictionary.Add throws on a repeated key, so material names must be unique after
                // trimming.
                dtMateriais.Add(dr["azmtr_material"].ToString().Trim(), Convert.ToDecimal(dr["azmtr_custo_kg"]));
            }
        }

        /// <summary>
        /// Click handler of the close button added in Inicializar_Componentes.
        /// </summary>
        private void frmCusto_Fundicao_Rateio_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// For a single month, creates zero-valued rows for every expense not yet recorded in that
        /// month, so edits can be saved as updates. For a date range nothing is inserted.
        /// </summary>
        private void Carregar_Despesas(CALTARIX.ConexaoSqlClient objConexao)
        {
            StringBuilder sbQry;
            sbQry = new StringBuilder();

            // Uses the same month test as the editable flag in dateEdit_Periodo_DateTimeChanged,
            // so rows are created exactly when editing is allowed.
            if (dateEdit_Periodo_Inicial.DateTime.Year == dateEdit_Periodo_Final.DateTime.Year && dateEdit_Periodo_Inicial.DateTime.Month == dateEdit_Periodo_Final.DateTime.Month)
            {
                sbQry.Append(@"INSERT INTO AZF_Custo_Fundicao_Rateio_Despesas_Valores ");
                // Each new row gets the month's first day, the expense id and zero for both
                // amounts. The column order of the target table has to match these four values.
                sbQry.AppendFormat(@"SELECT '{0}', azfrd_id, 0, 0 ", dateEdit_Periodo_Inicial.DateTime.ToString("yyyy-MM-01"));
                sbQry.Append(@"FROM AZF_Custo_Fundicao_Rateio_Despesas ");
                // The NOT IN filter makes repeated calls insert nothing once the month already has
                // every expense.
                sbQry.Append(@"WHERE azfrd_id NOT IN (");
                sbQry.Append(@"    SELECT azfdv_azfrd_id");
                sbQry.Append(@"    FROM AZF_Custo_Fundicao_Rateio_Despesas_Valores");
                sbQry.AppendFormat(@"    WHERE azfdv_ano_mes = '{0}'", dateEdit_Periodo_Inicial.DateTime.ToString("yyyy-MM-01"));
                sbQry.Append(@")");

                objConexao.Executar_Sql(sbQry.ToString());
            }
        }

        /// <summary>
        /// Sums each expense over all months in the range and groups by expense name. The id and
        /// month columns are MAX values, so they identify one month only when the range is one
        /// month.
        /// </summary>
        private void Atualizar_Grid_Despesas(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Unbinding first means a failed query leaves the grid empty rather than showing the
            // previous range.
            gridControl_Despesas.DataSource = null;

            StringBuilder sbQry;
            sbQry = new StringBuilder();

            sbQry.Append(@"SELECT azfrd_despesa,");
            // ISNULL keeps missing amounts at 0, so the sums and the footer never see NULL.
            sbQry.Append(@"    SUM(ISNULL(azfdv_parcela_fixa, 0)) AS azfdv_parcela_fixa,");
            sbQry.Append(@"    SUM(ISNULL(azfdv_parcela_variavel, 0)) AS azfdv_parcela_variavel,");
            sbQry.Append(@"    MAX(CAST(azfdv_ano_mes AS DATE)) AS azfdv_ano_mes,");
            sbQry.Append(@"    MAX(azfdv_azfrd_id) AS azfdv_azfrd_id,");
            // Total is computed in the query, so the footer read as the period total needs no
            // extra pass.
            sbQry.Append(@"    (SUM(ISNULL(azfdv_parcela_fixa, 0)) + SUM(ISNULL(azfdv_parcela_variavel, 0))) AS Total ");
            sbQry.Append(@"FROM AZF_Custo_Fundicao_Rateio_Despesas_Valores ");
            sbQry.Append(@"INNER JOIN AZF_Custo_Fundicao_Rateio_Despesas ON azfdv_azfrd_id = azfrd_id ");
            // The range runs from the first day of the start month to the last day of the final
            // month, through 23:59:59.
            sbQry.AppendFormat(@"WHERE azfdv_ano_mes BETWEEN '{0}' AND '{1}' ", dateEdit_Periodo_Inicial.DateTime.ToString("yyyy-MM-01 00:00:00"), CALTARIX.Funcoes.Datas.Pegar_Dia_Final(dateEdit_Periodo_Final.DateTime).ToString("yyyy-MM-dd 23:59:59"));
            // Grouping by expense name merges any expenses that share a name into one row, and MAX
            // then keeps only the highest of their ids.
            sbQry.Append(@"GROUP BY azfrd_despesa ");
            sbQry.Append(@"ORDER BY azfrd_despesa");

            DataSet dsQry = objConexao.Carregar_DataSet(sbQry.ToString());

            gridControl_Despesas.DataSource = dsQry.Tables[0];
        }

        /// <summary>
        /// Loads the items produced in the range, with tonnage, logged minutes, alloy and yield,
        /// then runs Ratear before binding.
        /// </summary>
        private void Atualizar_Grid_Produtos(CALTARIX.ConexaoSqlClient objConexao)
        {
            StringBuilder sbQry;
            sbQry = new StringBuilder();

            DateTime dt_Ate;
            decimal d_Rendimento = 0;

            // Localizar_Material scans these rows, in azmtr_ordem order, once for each produced
            // item.
            DataSet dsMateriais = objConexao.Carregar_DataSet("SELECT * FROM AZ_Fundicao_Material ORDER BY azmtr_ordem");
            string sMaterial = string.Empty;
            decimal d_Custo_Liga = 0;
            decimal d_Total = 0;

            // Unbinding before the query makes the footer sums read later come from the new table
            // only.
            gridControl_Produtos.DataSource = null;

            DataSet dsQry;

            // Last day of the final month. The logged minutes subquery covers the same range as
            // the outer query.
            dt_Ate = CALTARIX.Funcoes.Datas.Pegar_Dia_Final(dateEdit_Periodo_Final.DateTime);

            sbQry.Append(@"SELECT");
            sbQry.Append(@"    MAX(RTRIM(LTRIM(prod_bar__code))) AS prod_bar__code,");
            sbQry.Append(@"    MAX(prod_desc) AS prod_desc,");
            sbQry.Append(@"    MAX(prod_unit) AS prod_unit,");
            // Quantity is summed over all movements of the item that ended in the range.
            sbQry.Append(@"    SUM(prom_qty_produzido) AS prom_qty_produzido,");
            // Tonnage is the quantity produced times the net unit weight.
            sbQry.Append(@"    (SUM(prom_qty_produzido) * MAX(prod_peso_liquido)) AS Tonelagem,");
            // The correlated subquery sums the logged minutes for the same item and range. ISNULL
            // turns an item with no logs into 0.
            sbQry.Append(@"    (");
            sbQry.Append("    \tSELECT ISNULL(SUM(prmd_tempo_producao), 0) ");
            sbQry.Append("    \tFROM Production_Order_Moviment_Detail ");
            sbQry.Append("    \tINNER JOIN Production_Order_Moviment ON prmd_prom_fkey = prom_pkey");
            sbQry.Append("    \tINNER JOIN Production_Order ON prom_pror_fkey = pror_pkey");
            sbQry.Append("    \tINNER JOIN Product_Quotation ON pror_prod_fkey = proq_prod_fkey AND proq_dist_fkey = '01001043' AND proq_preferencial = 1");
            sbQry.Append("    \tWHERE ");
            sbQry.AppendFormat(@"     prom_end__date BETWEEN '{0}' AND '{1}'", dateEdit_Periodo_Inicial.DateTime.ToString("yyyy-MM-01 00:00:00"), dt_Ate.ToString("yyyy-MM-dd 23:59:59"));
            // Pror_Principal is the outer order alias. It ties the subquery to the item of the
            // current group.
            sbQry.Append("    \t\tAND pror_prod_fkey = Pror_Principal.pror_prod_fkey");
            sbQry.Append(@"    ) AS Minutos_Apontamento,");
            // Placeholders for Ratear's results. The 0.0 literal makes these DataTable columns
            // decimal, so decimal values can be stored in them.
            sbQry.Append(@"    0.0 AS Rateio_Custo_Fixo,");
            sbQry.Append(@"    0.0 AS Rateio_Custo_Variavel,");
            sbQry.Append(@"    0.0 AS Custo_Total,");
            sbQry.Append(@"    0.0 AS Custo_Unitario,");
            sbQry.Append(@"    MAX(prod_buy__pric) AS prod_buy__pric,");
            sbQry.Append(@"    pror_prod_fkey,");
            // Yield from the product extension, or 0 when there is none. The loop below replaces 0
            // with the theoretical yield.
            sbQry.Append(@"    MAX(ISNULL(prext_numeric_01, 0)) AS prext_numeric_01,");
            // Marker values kept when no material matches. Localizar_Material supplies the real
            // ones otherwise.
            sbQry.Append(@"    '?' AS azprd_tipo_liga,");
            sbQry.Append(@"    0 AS azmtr_custo_kg ");
            sbQry.Append(@"FROM Production_Order_Moviment ");
            sbQry.Append(@"INNER JOIN Production_Order AS Pror_Principal ON prom_pror_fkey = Pror_Principal.pror_pkey ");
            sbQry.Append(@"INNER JOIN Product ON Pror_Principal.pror_prod_fkey = prod_pkey ");
            sbQry.Append(@"INNER JOIN Product_Quotation ON Pror_Principal.pror_prod_fkey = proq_prod_fkey AND proq_dist_fkey = '01001043' AND proq_preferencial = 1 ");
            sbQry.Append(@"LEFT JOIN Product_Extensao ON prod_pkey = prext_prod_fkey ");
            sbQry.Append(@"LEFT JOIN AZ_Product ON prod_pkey = azprd_prod_fkey ");
            sbQry.Append(@"WHERE ");
            sbQry.AppendFormat(@"    prom_end__date BETWEEN '{0}' AND '{1}'", dateEdit_Periodo_Inicial.DateTime.ToString("yyyy-MM-01 00:00:00"), CALTARIX.Funcoes.Datas.Pegar_Dia_Final(dateEdit_Periodo_Final.DateTime).ToString("yyyy-MM-dd 23:59:59"));
            // These filters narrow the items by type, code prefix and product class, using literal
            // values.
            sbQry.Append(@"    AND prod_type = '2'");
            sbQry.Append(@"    AND LEFT(prod_bar__code, 1) <> '*'");
            sbQry.Append(@"    AND prod_tipr_fkey <> '00007' ");
            // There is one row per item. The product fields under MAX come from the single Product
            // row joined by its key.
            sbQry.Append(@"GROUP BY pror_prod_fkey ");
            sbQry.Append(@"ORDER BY MAX(prod_desc)");

            dsQry = objConexao.Carregar_DataSet(sbQry.ToString());

            foreach (DataRow dr in dsQry.Tables[0].Rows)
            {
                // Items without their own yield use the theoretical yield entered in the
                // parameters. The value used is written back to the row so the grid shows it.
                d_Rendimento = Convert.ToDecimal(dr["prext_numeric_01"]);

                // A yield of exactly 0 is treated as missing.
                if (d_Rendimento == 0)
                {
                    d_Rendimento = evranoTextEditNumero_Rendimento_Teorico.Valor;
                }

                dr["prext_numeric_01"] = d_Rendimento;

                // Builds a tonnage-weighted average yield. For example, 3000 kg at 80 and 1000 kg
                // at 60 give 300000 / 4000 = 75.
                d_Total += Convert.ToDecimal(dr["Tonelagem"]) * d_Rendimento;

                // Rows with no matching material keep '?' and a cost per kg of 0.
                if (Localizar_Material(dsMateriais, dr["prod_desc"].ToString(), dr["prod_bar__code"].ToString(), out sMaterial, out d_Custo_Liga))
                {
                    dr["azprd_tipo_liga"] = sMaterial;
                    dr["azmtr_custo_kg"] = d_Custo_Liga;
                }
            }

            // Ratear reads the expense grid, so the expenses for the current dates must already be
            // loaded before a refresh.
            Ratear(ref dsQry);

            gridControl_Produtos.DataSource = dsQry.Tables[0];

            // The average needs the footer sum, so it runs only after the table is bound. With no
            // tonnage it is 0, and the simulation then skips its yield correction.
            decimal d_Tonelagem = Convert.ToDecimal(gridView_Produtos.Columns["Tonelagem"].SummaryItem.SummaryValue);
            if (d_Tonelagem != 0) evranoTextEditNumero_Rendimento_Medio_Periodo.Valor = d_Total / d_Tonelagem;
            else evranoTextEditNumero_Rendimento_Medio_Periodo.Valor = 0;

            objConexao.Fechar();
            objConexao = null;
        }

        /// <summary>
        /// Finds the material for an item. It first looks for a whole word of the description equal
        /// to the material name, then for the name anywhere inside the item code. Materials are
        /// tried in azmtr_ordem order, and the first hit wins.
        /// </summary>
        private bool Localizar_Material(DataSet dsMateriais, string sDescricao_Produto, string sCodigo_Produto, out string sMaterial, out decimal dCusto_Liga)
        {
            bool bResultado = false;

            // The outputs start empty, so a miss returns false with an empty name and a cost of 0.
            sMaterial = string.Empty;
            dCusto_Liga = 0;

            // Blank pieces from repeated spaces are skipped.
            string[] strSplit = sDescricao_Produto.Split(' ');
            // Material order decides ties. An earlier material found only in the code beats a
            // later one named in the description, because the code test runs before the next
            // material is tried.
            foreach (DataRow dr in dsMateriais.Tables[0].Rows)
            {
                foreach (string s in strSplit)
                {
                    if (!string.IsNullOrWhiteSpace(s))
                    {
                        // Matching is on whole words and ignores case, so a name like X1 matches
                        // the word x1 but not X12.
                        if (s.Trim().ToUpper() == dr["azmtr_material"].ToString().ToUpper())
                        {
                            bResultado = true;

                            sMaterial = dr["azmtr_material"].ToString();
                            // The cost is parsed from its string form, so the conversion follows
                            // the current culture's number format.
                            dCusto_Liga = Convert.ToDecimal(dr["azmtr_custo_kg"].ToString());

                            // This break leaves only the word loop. The else branch below then
                            // ends the material loop.
                            break;
                        }
                    }
                }

                // The code check for a material runs only when no description word matched it.
                if (!bResultado)
                {
                    // Code matching looks for a substring, so a short name can match inside a
                    // longer code. For example, X1 matches inside AB-X12.
                    if (sCodigo_Produto.ToUpper().IndexOf(dr["azmtr_material"].ToString().ToUpper()) >= 0)
                    {
                        bResultado = true;

                        sMaterial = dr["azmtr_material"].ToString();
                        dCusto_Liga = Convert.ToDecimal(dr["azmtr_custo_kg"].ToString());

                        break;
                    }
                }
                else
                {
                    break;
                }

            }

            return bResultado;
        }

        /// <summary>
        /// Shows the route operations of the chosen item, plus the mould when one is chosen, and
        /// loads the item's net weight and expected yield. With no item the grid is cleared.
        /// </summary>
        private void Atualizar_Grid_Rota()
        {
            string sProduto_Fabricado = string.Empty;
            string sMolde = string.Empty;

            // Carregado tells whether each picker holds a product. Its primary key is the value
            // matched against the route and product tables.
            if (uscFiltro_Produto_Persistencia_Simples_Produto.Carregado) sProduto_Fabricado = uscFiltro_Produto_Persistencia_Simples_Produto.Controle_Persistencia_Simples.CALTARIX_Chave_Primaria;
            if (uscFiltro_Produto_Persistencia_Simples_Molde.Carregado) sMolde = uscFiltro_Produto_Persistencia_Simples_Molde.Controle_Persistencia_Simples.CALTARIX_Chave_Primaria;

            if (sProduto_Fabricado == string.Empty)
            {
                // With no item, the weight, yield and unit time keep their previous values,
                // because Atualizar_Total_Rota is not called on this path.
                gridControl_Rota.DataSource = null;
            }
            else
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                StringBuilder sbQry;
                sbQry = new StringBuilder();

                sbQry.Append(@"SELECT");
                sbQry.Append("\tRTRIM(LTRIM(prod_bar__code)) AS Codigo,");
                sbQry.Append("\tprfl_oper_code,");
                // With SQL Server's default settings, + concatenation gives NULL when either part
                // is NULL.
                sbQry.Append("\tOuqu_Desc + ' - ' + ouqu_memo AS Equipamento,");
                sbQry.Append("\toper_desc,");
                sbQry.Append("\tprfl_tempo_padrao,");
                sbQry.Append("\tCAST(ISNULL((");
                // Real time is the minutes per unit from the most recent completed log with
                // positive quantity and time, or 0 when none exists.
                sbQry.Append("\t    SELECT TOP 1 (prmd_tempo_producao / prmd_qtde)");
                sbQry.Append("\t    FROM Production_Order_Moviment_Detail");
                // The subquery matches each route line's own product and operation, so mould lines
                // take the mould's logs.
                sbQry.Append("\t    WHERE prmd_prod_fkey = prfl_child_prod_fkey");
                sbQry.Append("\t    \tAND prmd_oper_fkey = prfl_oper_fkey");
                sbQry.Append("\t    \tAND prmd_concluido = 1");
                sbQry.Append("\t    \tAND prmd_qtde > 0");
                sbQry.Append("\t    \tAND prmd_tempo_producao > 0");
                sbQry.Append("\t    ORDER BY prmd_regi_date DESC");
                // The cast to two decimals rounds each real time before the footer sums them.
                sbQry.Append(@"    ), 0) AS NUMERIC(15,2)) AS Tempo_Real ");
                sbQry.Append(@"FROM Process_Flow ");
                sbQry.Append(@"INNER JOIN Our_Equipments ON prfl_ouqu_fkey = ouqu_pkey ");
                sbQry.Append(@"INNER JOIN Operations_and_Activities ON prfl_oper_fkey = oper_pkey ");
                sbQry.Append(@"INNER JOIN Product ON prfl_child_prod_fkey = prod_pkey ");
                sbQry.Append(@"WHERE");
                // Only top-level route entries of the AZF group are listed.
                sbQry.Append("\tprfl_master_prod_fkey IS NULL");

                if (sMolde == string.Empty)
                {
                    // Quotes are doubled because the keys are placed inside SQL string literals.
                    sbQry.AppendFormat("\tAND prfl_child_prod_fkey =  '{0}'", sProduto_Fabricado.Replace("'", "''"));
                }
                else
                {
                    sbQry.AppendFormat("\tAND prfl_child_prod_fkey IN ('{0}', '{1}')", sProduto_Fabricado.Replace("'", "''"), sMolde.Replace("'", "''"));
                }

                sbQry.Append("\tAND prfl_grupo = 'AZF'");
                // Ordering by code and then by sequence keeps the item and mould lines in separate
                // blocks.
                sbQry.Append(@"ORDER BY RTRIM(LTRIM(prod_bar__code)), Process_Flow.prfl_oper_code");

                DataSet dsQry = objConexao.Carregar_DataSet(sbQry.ToString());

                // Binding refreshes the footer sums that Atualizar_Total_Rota reads at the end.
                gridControl_Rota.DataSource = dsQry.Tables[0];

                sbQry = new StringBuilder();

                sbQry.Append(@"SELECT");
                sbQry.Append("\tprod_peso_liquido,");
                sbQry.Append("\tISNULL(prext_numeric_01, 0) AS prext_numeric_01 ");
                sbQry.Append(@"FROM Product ");
                sbQry.Append(@"LEFT JOIN Product_Extensao ON prod_pkey = prext_prod_fkey ");
                sbQry.AppendFormat(@"WHERE prod_pkey =  '{0}'", sProduto_Fabricado.Replace("'", "''"));

                DataSet dsProduto = objConexao.Carregar_DataSet(sbQry.ToString());

                // Weight and yield are changed only when the item exists. Otherwise the previous
                // values stay.
                if (dsProduto.Tables[0].Rows.Count > 0)
                {
                    evranoTextEditNumero_Peso_Liquido_Unit.Valor = Convert.ToDecimal(dsProduto.Tables[0].Rows[0]["prod_peso_liquido"]);
                    evranoTextEditNumero_Rendimento_Previsto.Valor = Convert.ToDecimal(dsProduto.Tables[0].Rows[0]["prext_numeric_01"]);
                }

                objConexao.Fechar();
                objConexao = null;

                // Runs last, so the unit time and the simulation use the new weight, yield and
                // route sums.
                Atualizar_Total_Rota();
            }
        }

        /// <summary>
        /// Unit minutes are the footer sum of standard times or of real times, depending on the
        /// check box. The hours and production are then recomputed through the minutes handler.
        /// </summary>
        private void Atualizar_Total_Rota()
        {
            // A null summary value converts to 0 through Convert.ToDecimal. An empty route then
            // gives a unit time of 0, and through the capacity guard a unit cost of 0.
            if (checkEdit_Rota_Padrao.Checked) evranoTextEditNumero_Tempo_Producao_Unitario_Minutos.Valor = Convert.ToDecimal(gridView_Rota.Columns["prfl_tempo_padrao"].SummaryItem.SummaryValue);
            else evranoTextEditNumero_Tempo_Producao_Unitario_Minutos.Valor = Convert.ToDecimal(gridView_Rota.Columns["Tempo_Real"].SummaryItem.SummaryValue);

            // Called directly with null arguments. The handler does not use them and only converts
            // minutes and reruns the production calculation.
            evranoTextEditNumero_Tempo_Producao_Unitario_Minutos_LostFocus(null, null);
        }

        /// <summary>
        /// Disposes the designer container, then lets the base form release the controls.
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
        /// Designer-generated layout and initial values. Apart from Load, every handler is wired in
        /// the Load handler, not here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Ratear = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.evranoTextEditNumero_Rendimento_Teorico = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Atualizar_Grid = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_Periodo_Final = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Periodo_Inicial = new DevExpress.XtraEditors.DateEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl_Despesas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Despesas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Rateio = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Rateio = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl_Rateio = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Producao = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Produtos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Produtos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage_Simulacao = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.evranoTextEditNumero_Rendimento_Previsto = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Rendimento_Medio_Periodo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Total_Produzido_Simulado = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Custo_Total_Simulado = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Custo_Ligas_Periodo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Custo_Ligas_Simulado = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Gas_Tratamento_Simulado = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Materia_Prima_Simulado = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Custo_Total_Periodo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Gas_Tratamento_Periodo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Gas_Rendimento_Simulado = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Materia_Prima_Periodo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Energia_Eletrica_Simulado = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Gas_Rendimento_Periodo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Energia_Eletrica_Periodo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Total_Produzido_Periodo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.evranoTextEditNumero_Capacidade_Producao_Mes = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Custo_Unitario = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Rota = new DevExpress.XtraGrid.GridControl();
            this.gridView_Rota = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.comboBoxEdit_Material = new DevExpress.XtraEditors.ComboBoxEdit();
            this.evranoTextEditNumero_Tempo_Producao_Unitario_Horas = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Peso_Liquido_Unit = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Custo_Kg_Metal = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Tempo_Producao_Unitario_Minutos = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.uscFiltro_Produto_Persistencia_Simples_Molde = new BriveVan.Consultas.Filtros.uscFiltro_Produto_Persistencia_Simples();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.uscFiltro_Produto_Persistencia_Simples_Produto = new BriveVan.Consultas.Filtros.uscFiltro_Produto_Persistencia_Simples();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.evranoTextEditNumero_Qtde_Funcionarios = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Total_Horas_Produtiva = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Percentual_Produtivo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.evranoTextEditNumero_Horas_Mes_Funcionario = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_Rota_Padrao = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Periodo_Final.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Periodo_Final.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Periodo_Inicial.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Periodo_Inicial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Despesas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Despesas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Rateio)).BeginInit();
            this.panelControl_Rateio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Rateio)).BeginInit();
            this.xtraTabControl_Rateio.SuspendLayout();
            this.xtraTabPage_Producao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Produtos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Produtos)).BeginInit();
            this.xtraTabPage_Simulacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Rota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Rota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Material.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Rota_Padrao.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ApplicationIcon = BriveVan.Properties.Resources.Icone_EVRANO_Completo;
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.barButtonItem_Ratear});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 2;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Principal.Size = new System.Drawing.Size(1190, 143);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Ratear
            // 
            this.barButtonItem_Ratear.Caption = "Processar Rateio";
            this.barButtonItem_Ratear.Id = 1;
            this.barButtonItem_Ratear.Name = "barButtonItem_Ratear";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Ratear);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Principal";
            this.ribbonPageGroup1.Visible = false;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 769);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1190, 31);
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel1});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane"});
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPanel1.ID = new System.Guid("b44a12fd-303f-46f6-84d8-68ea51d89efd");
            this.dockPanel1.Location = new System.Drawing.Point(0, 143);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.OriginalSize = new System.Drawing.Size(200, 102);
            this.dockPanel1.Size = new System.Drawing.Size(1190, 102);
            this.dockPanel1.Text = "Filtros de Servidor";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.groupControl2);
            this.dockPanel1_Container.Controls.Add(this.simpleButton_Atualizar_Grid);
            this.dockPanel1_Container.Controls.Add(this.groupControl1);
            this.dockPanel1_Container.Controls.Add(this.labelControl21);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(1182, 75);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // groupControl2
            // 
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.evranoTextEditNumero_Rendimento_Teorico);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Location = new System.Drawing.Point(310, 7);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(244, 59);
            this.groupControl2.TabIndex = 8;
            this.groupControl2.Text = "Parâmetros";
            // 
            // evranoTextEditNumero_Rendimento_Teorico
            // 
            this.evranoTextEditNumero_Rendimento_Teorico.Location = new System.Drawing.Point(123, 27);
            this.evranoTextEditNumero_Rendimento_Teorico.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Rendimento_Teorico.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Rendimento_Teorico.Name = "evranoTextEditNumero_Rendimento_Teorico";
            this.evranoTextEditNumero_Rendimento_Teorico.ReadOnly = false;
            this.evranoTextEditNumero_Rendimento_Teorico.Size = new System.Drawing.Size(112, 20);
            this.evranoTextEditNumero_Rendimento_Teorico.TabIndex = 13;
            this.evranoTextEditNumero_Rendimento_Teorico.Valor = 0m;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(5, 30);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(113, 13);
            this.labelControl4.TabIndex = 12;
            this.labelControl4.Text = "% Rendimento Teórico:";
            // 
            // simpleButton_Atualizar_Grid
            // 
            this.simpleButton_Atualizar_Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Atualizar_Grid.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Atualizar_Grid.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Atualizar_Grid.Location = new System.Drawing.Point(1077, 7);
            this.simpleButton_Atualizar_Grid.Name = "simpleButton_Atualizar_Grid";
            this.simpleButton_Atualizar_Grid.Size = new System.Drawing.Size(102, 47);
            this.simpleButton_Atualizar_Grid.TabIndex = 7;
            this.simpleButton_Atualizar_Grid.Text = "Atualizar Grid";
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.dateEdit_Periodo_Final);
            this.groupControl1.Controls.Add(this.dateEdit_Periodo_Inicial);
            this.groupControl1.Location = new System.Drawing.Point(7, 7);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(297, 59);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Período de Produção para Rateio";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(145, 30);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(6, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "a";
            // 
            // dateEdit_Periodo_Final
            // 
            this.dateEdit_Periodo_Final.EditValue = new System.DateTime(2016, 5, 19, 12, 18, 27, 0);
            this.dateEdit_Periodo_Final.Location = new System.Drawing.Point(157, 27);
            this.dateEdit_Periodo_Final.MenuManager = this.ribbon_Principal;
            this.dateEdit_Periodo_Final.Name = "dateEdit_Periodo_Final";
            this.dateEdit_Periodo_Final.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEdit_Periodo_Final.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Periodo_Final.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Periodo_Final.Properties.DisplayFormat.FormatString = "y";
            this.dateEdit_Periodo_Final.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_Periodo_Final.Properties.Mask.EditMask = "y";
            this.dateEdit_Periodo_Final.Size = new System.Drawing.Size(129, 20);
            this.dateEdit_Periodo_Final.TabIndex = 1;
            // 
            // dateEdit_Periodo_Inicial
            // 
            this.dateEdit_Periodo_Inicial.EditValue = new System.DateTime(2016, 5, 19, 12, 18, 27, 0);
            this.dateEdit_Periodo_Inicial.Location = new System.Drawing.Point(10, 27);
            this.dateEdit_Periodo_Inicial.MenuManager = this.ribbon_Principal;
            this.dateEdit_Periodo_Inicial.Name = "dateEdit_Periodo_Inicial";
            this.dateEdit_Periodo_Inicial.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEdit_Periodo_Inicial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Periodo_Inicial.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Periodo_Inicial.Properties.DisplayFormat.FormatString = "y";
            this.dateEdit_Periodo_Inicial.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_Periodo_Inicial.Properties.Mask.EditMask = "y";
            this.dateEdit_Periodo_Inicial.Size = new System.Drawing.Size(129, 20);
            this.dateEdit_Periodo_Inicial.TabIndex = 0;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(810, 12);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(140, 13);
            this.labelControl21.TabIndex = 1;
            this.labelControl21.Text = "Energia Elétrica Proporcional:";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 245);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControl_Despesas);
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl_Rateio);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.xtraTabControl_Rateio);
            this.splitContainerControl1.Panel2.Controls.Add(this.panelControl1);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1190, 524);
            this.splitContainerControl1.SplitterPosition = 350;
            this.splitContainerControl1.TabIndex = 3;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // gridControl_Despesas
            // 
            this.gridControl_Despesas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Despesas.Location = new System.Drawing.Point(0, 20);
            this.gridControl_Despesas.MainView = this.gridView_Despesas;
            this.gridControl_Despesas.MenuManager = this.ribbon_Principal;
            this.gridControl_Despesas.Name = "gridControl_Despesas";
            this.gridControl_Despesas.Size = new System.Drawing.Size(350, 504);
            this.gridControl_Despesas.TabIndex = 0;
            this.gridControl_Despesas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Despesas});
            // 
            // gridView_Despesas
            // 
            this.gridView_Despesas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn4,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn15,
            this.gridColumn16});
            this.gridView_Despesas.GridControl = this.gridControl_Despesas;
            this.gridView_Despesas.Name = "gridView_Despesas";
            this.gridView_Despesas.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gridView_Despesas.OptionsView.ShowFooter = true;
            this.gridView_Despesas.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn1.Caption = "Despesa ou Custo";
            this.gridColumn1.FieldName = "azfrd_despesa";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 111;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.Caption = "Total";
            this.gridColumn4.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "Total";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:C2}")});
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            this.gridColumn4.Width = 67;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn2.Caption = "Parcela Fixa";
            this.gridColumn2.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn2.FieldName = "azfdv_parcela_fixa";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "azfdv_parcela_fixa", "{0:C2}")});
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 67;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn3.Caption = "Parcela Variável por Produção";
            this.gridColumn3.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "azfdv_parcela_variavel";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "azfdv_parcela_variavel", "{0:C2}")});
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 74;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "azfdv_ano_mes";
            this.gridColumn15.FieldName = "azfdv_ano_mes";
            this.gridColumn15.Name = "gridColumn15";
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "azfdv_azfrd_id";
            this.gridColumn16.FieldName = "azfdv_azfrd_id";
            this.gridColumn16.Name = "gridColumn16";
            // 
            // panelControl_Rateio
            // 
            this.panelControl_Rateio.Controls.Add(this.labelControl_Rateio);
            this.panelControl_Rateio.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Rateio.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Rateio.Name = "panelControl_Rateio";
            this.panelControl_Rateio.Size = new System.Drawing.Size(350, 20);
            this.panelControl_Rateio.TabIndex = 0;
            // 
            // labelControl_Rateio
            // 
            this.labelControl_Rateio.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Rateio.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Rateio.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Rateio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl_Rateio.Location = new System.Drawing.Point(2, 2);
            this.labelControl_Rateio.Name = "labelControl_Rateio";
            this.labelControl_Rateio.Size = new System.Drawing.Size(346, 16);
            this.labelControl_Rateio.TabIndex = 0;
            this.labelControl_Rateio.Text = "Natureza dos Custos e Despesas";
            // 
            // xtraTabControl_Rateio
            // 
            this.xtraTabControl_Rateio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Rateio.Location = new System.Drawing.Point(0, 20);
            this.xtraTabControl_Rateio.Name = "xtraTabControl_Rateio";
            this.xtraTabControl_Rateio.SelectedTabPage = this.xtraTabPage_Producao;
            this.xtraTabControl_Rateio.Size = new System.Drawing.Size(835, 504);
            this.xtraTabControl_Rateio.TabIndex = 2;
            this.xtraTabControl_Rateio.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Producao,
            this.xtraTabPage_Simulacao});
            // 
            // xtraTabPage_Producao
            // 
            this.xtraTabPage_Producao.Controls.Add(this.gridControl_Produtos);
            this.xtraTabPage_Producao.Name = "xtraTabPage_Producao";
            this.xtraTabPage_Producao.Size = new System.Drawing.Size(829, 476);
            this.xtraTabPage_Producao.Text = "Produção do Período";
            // 
            // gridControl_Produtos
            // 
            this.gridControl_Produtos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Produtos.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Produtos.MainView = this.gridView_Produtos;
            this.gridControl_Produtos.MenuManager = this.ribbon_Principal;
            this.gridControl_Produtos.Name = "gridControl_Produtos";
            this.gridControl_Produtos.Size = new System.Drawing.Size(829, 476);
            this.gridControl_Produtos.TabIndex = 1;
            this.gridControl_Produtos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Produtos});
            // 
            // gridView_Produtos
            // 
            this.gridView_Produtos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn20,
            this.gridColumn21,
            this.gridColumn19,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn18,
            this.gridColumn14,
            this.gridColumn17});
            this.gridView_Produtos.GridControl = this.gridControl_Produtos;
            this.gridView_Produtos.Name = "gridView_Produtos";
            this.gridView_Produtos.OptionsBehavior.Editable = false;
            this.gridView_Produtos.OptionsView.ColumnAutoWidth = false;
            this.gridView_Produtos.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gridView_Produtos.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Produtos.OptionsView.ShowFooter = true;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Código";
            this.gridColumn5.FieldName = "prod_bar__code";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn5.Width = 102;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Produto";
            this.gridColumn6.FieldName = "prod_desc";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            this.gridColumn6.Width = 210;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "UN";
            this.gridColumn7.FieldName = "prod_unit";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 2;
            this.gridColumn7.Width = 30;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn8.Caption = "Qtde Produzida";
            this.gridColumn8.FieldName = "prom_qty_produzido";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 3;
            this.gridColumn8.Width = 73;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn9.Caption = "Tonelagem";
            this.gridColumn9.DisplayFormat.FormatString = "{0:#,##0.000}";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "Tonelagem";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Tonelagem", "{0:#,##0.00}")});
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 4;
            this.gridColumn9.Width = 74;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn10.Caption = "Tempo Apontamento (Minutos)";
            this.gridColumn10.DisplayFormat.FormatString = "{0:#,##0.00}";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.FieldName = "Minutos_Apontamento";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Minutos_Apontamento", "{0:#,##0.00}")});
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 5;
            this.gridColumn10.Width = 83;
            // 
            // gridColumn20
            // 
            this.gridColumn20.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn20.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn20.Caption = "Tipo Liga";
            this.gridColumn20.FieldName = "azprd_tipo_liga";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 6;
            this.gridColumn20.Width = 48;
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Custo/Kg Liga";
            this.gridColumn21.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn21.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn21.FieldName = "azmtr_custo_kg";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 7;
            this.gridColumn21.Width = 72;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Rendimento";
            this.gridColumn19.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn19.FieldName = "prext_numeric_01";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 8;
            this.gridColumn19.Width = 74;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn11.Caption = "Rateio Custo Fixo";
            this.gridColumn11.DisplayFormat.FormatString = "{0:#,##0.0000}";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn11.FieldName = "Rateio_Custo_Fixo";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Rateio_Custo_Fixo", "{0:C2}")});
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 9;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn12.Caption = "Rateio Custo Variável";
            this.gridColumn12.DisplayFormat.FormatString = "{0:#,##0.0000}";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn12.FieldName = "Rateio_Custo_Variavel";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Rateio_Custo_Variavel", "{0:C2}")});
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 10;
            this.gridColumn12.Width = 76;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn13.Caption = "Custo Total";
            this.gridColumn13.DisplayFormat.FormatString = "{0:#,##0.0000}";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn13.FieldName = "Custo_Total";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 11;
            // 
            // gridColumn18
            // 
            this.gridColumn18.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn18.Caption = "Custo Atual";
            this.gridColumn18.DisplayFormat.FormatString = "{0:#,##0.0000}";
            this.gridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn18.FieldName = "prod_buy__pric";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 12;
            this.gridColumn18.Width = 65;
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn14.Caption = "Custo Unitário Calculado (Peças)";
            this.gridColumn14.DisplayFormat.FormatString = "{0:#,##0.0000}";
            this.gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn14.FieldName = "Custo_Unitario";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 13;
            this.gridColumn14.Width = 98;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "pror_prod_fkey";
            this.gridColumn17.FieldName = "pror_prod_fkey";
            this.gridColumn17.Name = "gridColumn17";
            // 
            // xtraTabPage_Simulacao
            // 
            this.xtraTabPage_Simulacao.Controls.Add(this.groupControl6);
            this.xtraTabPage_Simulacao.Controls.Add(this.groupControl5);
            this.xtraTabPage_Simulacao.Controls.Add(this.groupControl4);
            this.xtraTabPage_Simulacao.Controls.Add(this.groupControl3);
            this.xtraTabPage_Simulacao.Name = "xtraTabPage_Simulacao";
            this.xtraTabPage_Simulacao.Size = new System.Drawing.Size(829, 476);
            this.xtraTabPage_Simulacao.Text = "Simulação";
            // 
            // groupControl6
            // 
            this.groupControl6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupControl6.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl6.AppearanceCaption.Options.UseFont = true;
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Rendimento_Previsto);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Rendimento_Medio_Periodo);
            this.groupControl6.Controls.Add(this.labelControl27);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Total_Produzido_Simulado);
            this.groupControl6.Controls.Add(this.labelControl17);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Custo_Total_Simulado);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Custo_Ligas_Periodo);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Custo_Ligas_Simulado);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Gas_Tratamento_Simulado);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Materia_Prima_Simulado);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Custo_Total_Periodo);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Gas_Tratamento_Periodo);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Gas_Rendimento_Simulado);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Materia_Prima_Periodo);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Energia_Eletrica_Simulado);
            this.groupControl6.Controls.Add(this.labelControl23);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Gas_Rendimento_Periodo);
            this.groupControl6.Controls.Add(this.labelControl22);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Energia_Eletrica_Periodo);
            this.groupControl6.Controls.Add(this.labelControl24);
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_Total_Produzido_Periodo);
            this.groupControl6.Controls.Add(this.labelControl30);
            this.groupControl6.Controls.Add(this.labelControl34);
            this.groupControl6.Controls.Add(this.labelControl25);
            this.groupControl6.Controls.Add(this.labelControl33);
            this.groupControl6.Controls.Add(this.labelControl29);
            this.groupControl6.Controls.Add(this.labelControl20);
            this.groupControl6.Controls.Add(this.labelControl31);
            this.groupControl6.Controls.Add(this.labelControl32);
            this.groupControl6.Controls.Add(this.labelControl28);
            this.groupControl6.Controls.Add(this.labelControl19);
            this.groupControl6.Controls.Add(this.labelControl18);
            this.groupControl6.Location = new System.Drawing.Point(3, 4);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(421, 378);
            this.groupControl6.TabIndex = 10;
            this.groupControl6.Text = "Ajuste de Despesas Variáveis";
            // 
            // evranoTextEditNumero_Rendimento_Previsto
            // 
            this.evranoTextEditNumero_Rendimento_Previsto.Location = new System.Drawing.Point(287, 252);
            this.evranoTextEditNumero_Rendimento_Previsto.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Rendimento_Previsto.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Rendimento_Previsto.Name = "evranoTextEditNumero_Rendimento_Previsto";
            this.evranoTextEditNumero_Rendimento_Previsto.ReadOnly = false;
            this.evranoTextEditNumero_Rendimento_Previsto.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Rendimento_Previsto.TabIndex = 13;
            this.evranoTextEditNumero_Rendimento_Previsto.Valor = 0m;
            // 
            // evranoTextEditNumero_Rendimento_Medio_Periodo
            // 
            this.evranoTextEditNumero_Rendimento_Medio_Periodo.Location = new System.Drawing.Point(179, 252);
            this.evranoTextEditNumero_Rendimento_Medio_Periodo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Rendimento_Medio_Periodo.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Rendimento_Medio_Periodo.Name = "evranoTextEditNumero_Rendimento_Medio_Periodo";
            this.evranoTextEditNumero_Rendimento_Medio_Periodo.ReadOnly = false;
            this.evranoTextEditNumero_Rendimento_Medio_Periodo.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Rendimento_Medio_Periodo.TabIndex = 13;
            this.evranoTextEditNumero_Rendimento_Medio_Periodo.Valor = 0m;
            // 
            // labelControl27
            // 
            this.labelControl27.Location = new System.Drawing.Point(14, 256);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(75, 13);
            this.labelControl27.TabIndex = 12;
            this.labelControl27.Text = "% Rendimento:";
            // 
            // evranoTextEditNumero_Total_Produzido_Simulado
            // 
            this.evranoTextEditNumero_Total_Produzido_Simulado.Location = new System.Drawing.Point(287, 48);
            this.evranoTextEditNumero_Total_Produzido_Simulado.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Total_Produzido_Simulado.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Total_Produzido_Simulado.Name = "evranoTextEditNumero_Total_Produzido_Simulado";
            this.evranoTextEditNumero_Total_Produzido_Simulado.ReadOnly = false;
            this.evranoTextEditNumero_Total_Produzido_Simulado.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Total_Produzido_Simulado.TabIndex = 2;
            this.evranoTextEditNumero_Total_Produzido_Simulado.Valor = 0m;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(396, 51);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(12, 13);
            this.labelControl17.TabIndex = 1;
            this.labelControl17.Text = "Kg";
            // 
            // evranoTextEditNumero_Custo_Total_Simulado_Rendimento
            // 
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.Location = new System.Drawing.Point(287, 346);
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.Name = "evranoTextEditNumero_Custo_Total_Simulado_Rendimento";
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.ReadOnly = false;
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.TabIndex = 2;
            this.evranoTextEditNumero_Custo_Total_Simulado_Rendimento.Valor = 0m;
            // 
            // evranoTextEditNumero_Custo_Total_Simulado
            // 
            this.evranoTextEditNumero_Custo_Total_Simulado.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.evranoTextEditNumero_Custo_Total_Simulado.Location = new System.Drawing.Point(287, 209);
            this.evranoTextEditNumero_Custo_Total_Simulado.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Custo_Total_Simulado.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Custo_Total_Simulado.Name = "evranoTextEditNumero_Custo_Total_Simulado";
            this.evranoTextEditNumero_Custo_Total_Simulado.ReadOnly = false;
            this.evranoTextEditNumero_Custo_Total_Simulado.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Custo_Total_Simulado.TabIndex = 2;
            this.evranoTextEditNumero_Custo_Total_Simulado.Valor = 0m;
            // 
            // evranoTextEditNumero_Custo_Ligas_Periodo
            // 
            this.evranoTextEditNumero_Custo_Ligas_Periodo.Location = new System.Drawing.Point(179, 72);
            this.evranoTextEditNumero_Custo_Ligas_Periodo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Custo_Ligas_Periodo.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Custo_Ligas_Periodo.Name = "evranoTextEditNumero_Custo_Ligas_Periodo";
            this.evranoTextEditNumero_Custo_Ligas_Periodo.ReadOnly = false;
            this.evranoTextEditNumero_Custo_Ligas_Periodo.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Custo_Ligas_Periodo.TabIndex = 2;
            this.evranoTextEditNumero_Custo_Ligas_Periodo.Valor = 0m;
            // 
            // evranoTextEditNumero_Custo_Ligas_Simulado
            // 
            this.evranoTextEditNumero_Custo_Ligas_Simulado.Location = new System.Drawing.Point(287, 72);
            this.evranoTextEditNumero_Custo_Ligas_Simulado.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Custo_Ligas_Simulado.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Custo_Ligas_Simulado.Name = "evranoTextEditNumero_Custo_Ligas_Simulado";
            this.evranoTextEditNumero_Custo_Ligas_Simulado.ReadOnly = false;
            this.evranoTextEditNumero_Custo_Ligas_Simulado.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Custo_Ligas_Simulado.TabIndex = 2;
            this.evranoTextEditNumero_Custo_Ligas_Simulado.Valor = 0m;
            // 
            // evranoTextEditNumero_Gas_Tratamento_Simulado
            // 
            this.evranoTextEditNumero_Gas_Tratamento_Simulado.Location = new System.Drawing.Point(287, 185);
            this.evranoTextEditNumero_Gas_Tratamento_Simulado.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Gas_Tratamento_Simulado.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Gas_Tratamento_Simulado.Name = "evranoTextEditNumero_Gas_Tratamento_Simulado";
            this.evranoTextEditNumero_Gas_Tratamento_Simulado.ReadOnly = false;
            this.evranoTextEditNumero_Gas_Tratamento_Simulado.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Gas_Tratamento_Simulado.TabIndex = 2;
            this.evranoTextEditNumero_Gas_Tratamento_Simulado.Valor = 0m;
            // 
            // evranoTextEditNumero_Materia_Prima_Simulado_Rendimento
            // 
            this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.Location = new System.Drawing.Point(287, 299);
            this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.Name = "evranoTextEditNumero_Materia_Prima_Simulado_Rendimento";
            this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.ReadOnly = false;
            this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.TabIndex = 2;
            this.evranoTextEditNumero_Materia_Prima_Simulado_Rendimento.Valor = 0m;
            // 
            // evranoTextEditNumero_Materia_Prima_Simulado
            // 
            this.evranoTextEditNumero_Materia_Prima_Simulado.Location = new System.Drawing.Point(287, 137);
            this.evranoTextEditNumero_Materia_Prima_Simulado.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Materia_Prima_Simulado.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Materia_Prima_Simulado.Name = "evranoTextEditNumero_Materia_Prima_Simulado";
            this.evranoTextEditNumero_Materia_Prima_Simulado.ReadOnly = false;
            this.evranoTextEditNumero_Materia_Prima_Simulado.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Materia_Prima_Simulado.TabIndex = 2;
            this.evranoTextEditNumero_Materia_Prima_Simulado.Valor = 0m;
            // 
            // evranoTextEditNumero_Custo_Total_Periodo
            // 
            this.evranoTextEditNumero_Custo_Total_Periodo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.evranoTextEditNumero_Custo_Total_Periodo.Location = new System.Drawing.Point(179, 210);
            this.evranoTextEditNumero_Custo_Total_Periodo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Custo_Total_Periodo.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Custo_Total_Periodo.Name = "evranoTextEditNumero_Custo_Total_Periodo";
            this.evranoTextEditNumero_Custo_Total_Periodo.ReadOnly = false;
            this.evranoTextEditNumero_Custo_Total_Periodo.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Custo_Total_Periodo.TabIndex = 2;
            this.evranoTextEditNumero_Custo_Total_Periodo.Valor = 0m;
            // 
            // evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento
            // 
            this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.Location = new System.Drawing.Point(287, 322);
            this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.Name = "evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento";
            this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.ReadOnly = false;
            this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.TabIndex = 2;
            this.evranoTextEditNumero_Gas_Rendimento_Simulado_Rendimento.Valor = 0m;
            // 
            // evranoTextEditNumero_Gas_Tratamento_Periodo
            // 
            this.evranoTextEditNumero_Gas_Tratamento_Periodo.Location = new System.Drawing.Point(179, 184);
            this.evranoTextEditNumero_Gas_Tratamento_Periodo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Gas_Tratamento_Periodo.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Gas_Tratamento_Periodo.Name = "evranoTextEditNumero_Gas_Tratamento_Periodo";
            this.evranoTextEditNumero_Gas_Tratamento_Periodo.ReadOnly = false;
            this.evranoTextEditNumero_Gas_Tratamento_Periodo.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Gas_Tratamento_Periodo.TabIndex = 2;
            this.evranoTextEditNumero_Gas_Tratamento_Periodo.Valor = 0m;
            // 
            // evranoTextEditNumero_Gas_Rendimento_Simulado
            // 
            this.evranoTextEditNumero_Gas_Rendimento_Simulado.Location = new System.Drawing.Point(287, 160);
            this.evranoTextEditNumero_Gas_Rendimento_Simulado.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Gas_Rendimento_Simulado.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Gas_Rendimento_Simulado.Name = "evranoTextEditNumero_Gas_Rendimento_Simulado";
            this.evranoTextEditNumero_Gas_Rendimento_Simulado.ReadOnly = false;
            this.evranoTextEditNumero_Gas_Rendimento_Simulado.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Gas_Rendimento_Simulado.TabIndex = 2;
            this.evranoTextEditNumero_Gas_Rendimento_Simulado.Valor = 0m;
            // 
            // evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento
            // 
            this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.Location = new System.Drawing.Point(287, 275);
            this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.Name = "evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento";
            this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.ReadOnly = false;
            this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.TabIndex = 2;
            this.evranoTextEditNumero_Energia_Eletrica_Simulado_Rendimento.Valor = 0m;
            // 
            // evranoTextEditNumero_Materia_Prima_Periodo
            // 
            this.evranoTextEditNumero_Materia_Prima_Periodo.Location = new System.Drawing.Point(179, 136);
            this.evranoTextEditNumero_Materia_Prima_Periodo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Materia_Prima_Periodo.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Materia_Prima_Periodo.Name = "evranoTextEditNumero_Materia_Prima_Periodo";
            this.evranoTextEditNumero_Materia_Prima_Periodo.ReadOnly = false;
            this.evranoTextEditNumero_Materia_Prima_Periodo.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Materia_Prima_Periodo.TabIndex = 2;
            this.evranoTextEditNumero_Materia_Prima_Periodo.Valor = 0m;
            // 
            // evranoTextEditNumero_Energia_Eletrica_Simulado
            // 
            this.evranoTextEditNumero_Energia_Eletrica_Simulado.Location = new System.Drawing.Point(287, 112);
            this.evranoTextEditNumero_Energia_Eletrica_Simulado.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Energia_Eletrica_Simulado.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Energia_Eletrica_Simulado.Name = "evranoTextEditNumero_Energia_Eletrica_Simulado";
            this.evranoTextEditNumero_Energia_Eletrica_Simulado.ReadOnly = false;
            this.evranoTextEditNumero_Energia_Eletrica_Simulado.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Energia_Eletrica_Simulado.TabIndex = 2;
            this.evranoTextEditNumero_Energia_Eletrica_Simulado.Valor = 0m;
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(287, 30);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(96, 13);
            this.labelControl23.TabIndex = 1;
            this.labelControl23.Text = "Simulado/Calculado:";
            // 
            // evranoTextEditNumero_Gas_Rendimento_Periodo
            // 
            this.evranoTextEditNumero_Gas_Rendimento_Periodo.Location = new System.Drawing.Point(179, 160);
            this.evranoTextEditNumero_Gas_Rendimento_Periodo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Gas_Rendimento_Periodo.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Gas_Rendimento_Periodo.Name = "evranoTextEditNumero_Gas_Rendimento_Periodo";
            this.evranoTextEditNumero_Gas_Rendimento_Periodo.ReadOnly = false;
            this.evranoTextEditNumero_Gas_Rendimento_Periodo.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Gas_Rendimento_Periodo.TabIndex = 2;
            this.evranoTextEditNumero_Gas_Rendimento_Periodo.Valor = 0m;
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(179, 30);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(56, 13);
            this.labelControl22.TabIndex = 1;
            this.labelControl22.Text = "No Período:";
            // 
            // evranoTextEditNumero_Energia_Eletrica_Periodo
            // 
            this.evranoTextEditNumero_Energia_Eletrica_Periodo.Location = new System.Drawing.Point(179, 112);
            this.evranoTextEditNumero_Energia_Eletrica_Periodo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Energia_Eletrica_Periodo.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Energia_Eletrica_Periodo.Name = "evranoTextEditNumero_Energia_Eletrica_Periodo";
            this.evranoTextEditNumero_Energia_Eletrica_Periodo.ReadOnly = false;
            this.evranoTextEditNumero_Energia_Eletrica_Periodo.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Energia_Eletrica_Periodo.TabIndex = 2;
            this.evranoTextEditNumero_Energia_Eletrica_Periodo.Valor = 0m;
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(14, 212);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(59, 13);
            this.labelControl24.TabIndex = 1;
            this.labelControl24.Text = "Custo Total:";
            // 
            // evranoTextEditNumero_Total_Produzido_Periodo
            // 
            this.evranoTextEditNumero_Total_Produzido_Periodo.Location = new System.Drawing.Point(179, 48);
            this.evranoTextEditNumero_Total_Produzido_Periodo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Total_Produzido_Periodo.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Total_Produzido_Periodo.Name = "evranoTextEditNumero_Total_Produzido_Periodo";
            this.evranoTextEditNumero_Total_Produzido_Periodo.ReadOnly = false;
            this.evranoTextEditNumero_Total_Produzido_Periodo.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Total_Produzido_Periodo.TabIndex = 2;
            this.evranoTextEditNumero_Total_Produzido_Periodo.Valor = 0m;
            // 
            // labelControl30
            // 
            this.labelControl30.Location = new System.Drawing.Point(14, 185);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(89, 13);
            this.labelControl30.TabIndex = 1;
            this.labelControl30.Text = "Gás Trat. Termico:";
            // 
            // labelControl34
            // 
            this.labelControl34.Location = new System.Drawing.Point(14, 323);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(123, 13);
            this.labelControl34.TabIndex = 1;
            this.labelControl34.Text = "Gás Rendimento Variável:";
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(14, 75);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(70, 13);
            this.labelControl25.TabIndex = 1;
            this.labelControl25.Text = "Ligas/Material:";
            // 
            // labelControl33
            // 
            this.labelControl33.Location = new System.Drawing.Point(14, 300);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(111, 13);
            this.labelControl33.TabIndex = 1;
            this.labelControl33.Text = "Matéria-Prima Variável:";
            // 
            // labelControl29
            // 
            this.labelControl29.Location = new System.Drawing.Point(14, 160);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(123, 13);
            this.labelControl29.TabIndex = 1;
            this.labelControl29.Text = "Gás Rendimento Variável:";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(14, 137);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(111, 13);
            this.labelControl20.TabIndex = 1;
            this.labelControl20.Text = "Matéria-Prima Variável:";
            // 
            // labelControl31
            // 
            this.labelControl31.Location = new System.Drawing.Point(179, 234);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(220, 13);
            this.labelControl31.TabIndex = 1;
            this.labelControl31.Text = "Correção pelo Rendimento Período x Simulado";
            // 
            // labelControl32
            // 
            this.labelControl32.Location = new System.Drawing.Point(14, 278);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(119, 13);
            this.labelControl32.TabIndex = 1;
            this.labelControl32.Text = "Energia Elétrica Variável:";
            // 
            // labelControl28
            // 
            this.labelControl28.Location = new System.Drawing.Point(179, 94);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(215, 13);
            this.labelControl28.TabIndex = 1;
            this.labelControl28.Text = "Correção pela Tonelagem Período x Simulado";
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(14, 112);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(119, 13);
            this.labelControl19.TabIndex = 1;
            this.labelControl19.Text = "Energia Elétrica Variável:";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(14, 51);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(106, 13);
            this.labelControl18.TabIndex = 1;
            this.labelControl18.Text = "Tonelagem Produzida:";
            // 
            // groupControl5
            // 
            this.groupControl5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupControl5.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl5.AppearanceCaption.Options.UseFont = true;
            this.groupControl5.Controls.Add(this.evranoTextEditNumero_Capacidade_Producao_Mes);
            this.groupControl5.Controls.Add(this.labelControl13);
            this.groupControl5.Controls.Add(this.evranoTextEditNumero_Custo_Unitario);
            this.groupControl5.Controls.Add(this.labelControl26);
            this.groupControl5.Controls.Add(this.labelControl10);
            this.groupControl5.Location = new System.Drawing.Point(3, 386);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(421, 87);
            this.groupControl5.TabIndex = 9;
            this.groupControl5.Text = "Simulação";
            // 
            // evranoTextEditNumero_Capacidade_Producao_Mes
            // 
            this.evranoTextEditNumero_Capacidade_Producao_Mes.Location = new System.Drawing.Point(172, 32);
            this.evranoTextEditNumero_Capacidade_Producao_Mes.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Capacidade_Producao_Mes.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Capacidade_Producao_Mes.Name = "evranoTextEditNumero_Capacidade_Producao_Mes";
            this.evranoTextEditNumero_Capacidade_Producao_Mes.ReadOnly = false;
            this.evranoTextEditNumero_Capacidade_Producao_Mes.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Capacidade_Producao_Mes.TabIndex = 2;
            this.evranoTextEditNumero_Capacidade_Producao_Mes.Valor = 0m;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(282, 35);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(44, 13);
            this.labelControl13.TabIndex = 1;
            this.labelControl13.Text = "Unidades";
            // 
            // evranoTextEditNumero_Custo_Unitario
            // 
            this.evranoTextEditNumero_Custo_Unitario.Location = new System.Drawing.Point(172, 56);
            this.evranoTextEditNumero_Custo_Unitario.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Custo_Unitario.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Custo_Unitario.Name = "evranoTextEditNumero_Custo_Unitario";
            this.evranoTextEditNumero_Custo_Unitario.ReadOnly = false;
            this.evranoTextEditNumero_Custo_Unitario.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Custo_Unitario.TabIndex = 2;
            this.evranoTextEditNumero_Custo_Unitario.Valor = 0m;
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(11, 63);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(72, 13);
            this.labelControl26.TabIndex = 1;
            this.labelControl26.Text = "Custo Unitário:";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(11, 35);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(146, 13);
            this.labelControl10.TabIndex = 1;
            this.labelControl10.Text = "Capacidade de Produção/Mês:";
            // 
            // groupControl4
            // 
            this.groupControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl4.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl4.AppearanceCaption.Options.UseFont = true;
            this.groupControl4.Controls.Add(this.checkEdit_Rota_Padrao);
            this.groupControl4.Controls.Add(this.gridControl_Rota);
            this.groupControl4.Controls.Add(this.comboBoxEdit_Material);
            this.groupControl4.Controls.Add(this.evranoTextEditNumero_Tempo_Producao_Unitario_Horas);
            this.groupControl4.Controls.Add(this.evranoTextEditNumero_Peso_Liquido_Unit);
            this.groupControl4.Controls.Add(this.labelControl16);
            this.groupControl4.Controls.Add(this.evranoTextEditNumero_Custo_Kg_Metal);
            this.groupControl4.Controls.Add(this.evranoTextEditNumero_Tempo_Producao_Unitario_Minutos);
            this.groupControl4.Controls.Add(this.labelControl12);
            this.groupControl4.Controls.Add(this.labelControl11);
            this.groupControl4.Controls.Add(this.labelControl15);
            this.groupControl4.Controls.Add(this.labelControl14);
            this.groupControl4.Controls.Add(this.labelControl9);
            this.groupControl4.Controls.Add(this.uscFiltro_Produto_Persistencia_Simples_Molde);
            this.groupControl4.Controls.Add(this.labelControl35);
            this.groupControl4.Controls.Add(this.uscFiltro_Produto_Persistencia_Simples_Produto);
            this.groupControl4.Controls.Add(this.labelControl3);
            this.groupControl4.Location = new System.Drawing.Point(430, 142);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(395, 331);
            this.groupControl4.TabIndex = 8;
            this.groupControl4.Text = "Material Produzido";
            // 
            // gridControl_Rota
            // 
            this.gridControl_Rota.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl_Rota.Location = new System.Drawing.Point(8, 208);
            this.gridControl_Rota.MainView = this.gridView_Rota;
            this.gridControl_Rota.MenuManager = this.ribbon_Principal;
            this.gridControl_Rota.Name = "gridControl_Rota";
            this.gridControl_Rota.Size = new System.Drawing.Size(379, 118);
            this.gridControl_Rota.TabIndex = 0;
            this.gridControl_Rota.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Rota});
            // 
            // gridView_Rota
            // 
            this.gridView_Rota.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn27,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn24,
            this.gridColumn26,
            this.gridColumn25});
            this.gridView_Rota.GridControl = this.gridControl_Rota;
            this.gridView_Rota.Name = "gridView_Rota";
            this.gridView_Rota.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gridView_Rota.OptionsView.ShowFooter = true;
            this.gridView_Rota.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn27
            // 
            this.gridColumn27.Caption = "Produto";
            this.gridColumn27.FieldName = "Codigo";
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.Visible = true;
            this.gridColumn27.VisibleIndex = 0;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "Seq";
            this.gridColumn22.FieldName = "prfl_oper_code";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 1;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "Operação";
            this.gridColumn23.FieldName = "oper_desc";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 2;
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "Equipamento";
            this.gridColumn24.FieldName = "Equipamento";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 3;
            // 
            // gridColumn26
            // 
            this.gridColumn26.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn26.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn26.Caption = "Tempo Padrão";
            this.gridColumn26.DisplayFormat.FormatString = "{0:0.##}";
            this.gridColumn26.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn26.FieldName = "prfl_tempo_padrao";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "prfl_tempo_padrao", "{0:0.##}")});
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 4;
            // 
            // gridColumn25
            // 
            this.gridColumn25.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn25.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn25.Caption = "Tempo Real";
            this.gridColumn25.DisplayFormat.FormatString = "{0:0.##}";
            this.gridColumn25.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn25.FieldName = "Tempo_Real";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Tempo_Real", "{0:0.##}")});
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 5;
            // 
            // comboBoxEdit_Material
            // 
            this.comboBoxEdit_Material.Location = new System.Drawing.Point(130, 185);
            this.comboBoxEdit_Material.MenuManager = this.ribbon_Principal;
            this.comboBoxEdit_Material.Name = "comboBoxEdit_Material";
            this.comboBoxEdit_Material.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Material.Size = new System.Drawing.Size(128, 20);
            this.comboBoxEdit_Material.TabIndex = 7;
            // 
            // evranoTextEditNumero_Tempo_Producao_Unitario_Horas
            // 
            this.evranoTextEditNumero_Tempo_Producao_Unitario_Horas.Location = new System.Drawing.Point(169, 135);
            this.evranoTextEditNumero_Tempo_Producao_Unitario_Horas.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Tempo_Producao_Unitario_Horas.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Tempo_Producao_Unitario_Horas.Name = "evranoTextEditNumero_Tempo_Producao_Unitario_Horas";
            this.evranoTextEditNumero_Tempo_Producao_Unitario_Horas.ReadOnly = false;
            this.evranoTextEditNumero_Tempo_Producao_Unitario_Horas.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Tempo_Producao_Unitario_Horas.TabIndex = 2;
            this.evranoTextEditNumero_Tempo_Producao_Unitario_Horas.Valor = 0m;
            // 
            // evranoTextEditNumero_Peso_Liquido_Unit
            // 
            this.evranoTextEditNumero_Peso_Liquido_Unit.Location = new System.Drawing.Point(9, 185);
            this.evranoTextEditNumero_Peso_Liquido_Unit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Peso_Liquido_Unit.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Peso_Liquido_Unit.Name = "evranoTextEditNumero_Peso_Liquido_Unit";
            this.evranoTextEditNumero_Peso_Liquido_Unit.ReadOnly = false;
            this.evranoTextEditNumero_Peso_Liquido_Unit.Size = new System.Drawing.Size(116, 20);
            this.evranoTextEditNumero_Peso_Liquido_Unit.TabIndex = 2;
            this.evranoTextEditNumero_Peso_Liquido_Unit.Valor = 0m;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(262, 170);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(77, 13);
            this.labelControl16.TabIndex = 1;
            this.labelControl16.Text = "Custo Kg/Metal:";
            // 
            // evranoTextEditNumero_Custo_Kg_Metal
            // 
            this.evranoTextEditNumero_Custo_Kg_Metal.Location = new System.Drawing.Point(263, 185);
            this.evranoTextEditNumero_Custo_Kg_Metal.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Custo_Kg_Metal.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Custo_Kg_Metal.Name = "evranoTextEditNumero_Custo_Kg_Metal";
            this.evranoTextEditNumero_Custo_Kg_Metal.ReadOnly = false;
            this.evranoTextEditNumero_Custo_Kg_Metal.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Custo_Kg_Metal.TabIndex = 2;
            this.evranoTextEditNumero_Custo_Kg_Metal.Valor = 0m;
            // 
            // evranoTextEditNumero_Tempo_Producao_Unitario_Minutos
            // 
            this.evranoTextEditNumero_Tempo_Producao_Unitario_Minutos.Location = new System.Drawing.Point(169, 112);
            this.evranoTextEditNumero_Tempo_Producao_Unitario_Minutos.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Tempo_Producao_Unitario_Minutos.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Tempo_Producao_Unitario_Minutos.Name = "evranoTextEditNumero_Tempo_Producao_Unitario_Minutos";
            this.evranoTextEditNumero_Tempo_Producao_Unitario_Minutos.ReadOnly = false;
            this.evranoTextEditNumero_Tempo_Producao_Unitario_Minutos.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Tempo_Producao_Unitario_Minutos.TabIndex = 2;
            this.evranoTextEditNumero_Tempo_Producao_Unitario_Minutos.Valor = 0m;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(278, 136);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(27, 13);
            this.labelControl12.TabIndex = 1;
            this.labelControl12.Text = "horas";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(279, 115);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(37, 13);
            this.labelControl11.TabIndex = 1;
            this.labelControl11.Text = "minutos";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(9, 167);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(103, 13);
            this.labelControl15.TabIndex = 1;
            this.labelControl15.Text = "Peso Líquido Unitário:";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(130, 167);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(42, 13);
            this.labelControl14.TabIndex = 1;
            this.labelControl14.Text = "Material:";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(8, 115);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(150, 13);
            this.labelControl9.TabIndex = 1;
            this.labelControl9.Text = "Tempo para Produção de 1 UN:";
            // 
            // uscFiltro_Produto_Persistencia_Simples_Molde
            // 
            this.uscFiltro_Produto_Persistencia_Simples_Molde.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uscFiltro_Produto_Persistencia_Simples_Molde.Location = new System.Drawing.Point(8, 81);
            this.uscFiltro_Produto_Persistencia_Simples_Molde.Name = "uscFiltro_Produto_Persistencia_Simples_Molde";
            this.uscFiltro_Produto_Persistencia_Simples_Molde.Produto = null;
            this.uscFiltro_Produto_Persistencia_Simples_Molde.Size = new System.Drawing.Size(379, 24);
            this.uscFiltro_Produto_Persistencia_Simples_Molde.TabIndex = 6;
            this.uscFiltro_Produto_Persistencia_Simples_Molde.Tag = "";
            // 
            // labelControl35
            // 
            this.labelControl35.Location = new System.Drawing.Point(8, 65);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(81, 13);
            this.labelControl35.TabIndex = 1;
            this.labelControl35.Text = "Moldeo Cerâmico";
            // 
            // uscFiltro_Produto_Persistencia_Simples_Produto
            // 
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Location = new System.Drawing.Point(8, 40);
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Name = "uscFiltro_Produto_Persistencia_Simples_Produto";
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Produto = null;
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Size = new System.Drawing.Size(379, 24);
            this.uscFiltro_Produto_Persistencia_Simples_Produto.TabIndex = 6;
            this.uscFiltro_Produto_Persistencia_Simples_Produto.Tag = "";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 23);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(76, 13);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "Item Fabricado:";
            // 
            // groupControl3
            // 
            this.groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl3.AppearanceCaption.Options.UseFont = true;
            this.groupControl3.Controls.Add(this.evranoTextEditNumero_Qtde_Funcionarios);
            this.groupControl3.Controls.Add(this.labelControl8);
            this.groupControl3.Controls.Add(this.evranoTextEditNumero_Total_Horas_Produtiva);
            this.groupControl3.Controls.Add(this.labelControl5);
            this.groupControl3.Controls.Add(this.evranoTextEditNumero_Percentual_Produtivo);
            this.groupControl3.Controls.Add(this.labelControl6);
            this.groupControl3.Controls.Add(this.evranoTextEditNumero_Horas_Mes_Funcionario);
            this.groupControl3.Controls.Add(this.labelControl7);
            this.groupControl3.Location = new System.Drawing.Point(430, 4);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(395, 132);
            this.groupControl3.TabIndex = 7;
            this.groupControl3.Text = "Recursos";
            // 
            // evranoTextEditNumero_Qtde_Funcionarios
            // 
            this.evranoTextEditNumero_Qtde_Funcionarios.Location = new System.Drawing.Point(191, 32);
            this.evranoTextEditNumero_Qtde_Funcionarios.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Qtde_Funcionarios.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Qtde_Funcionarios.Name = "evranoTextEditNumero_Qtde_Funcionarios";
            this.evranoTextEditNumero_Qtde_Funcionarios.ReadOnly = false;
            this.evranoTextEditNumero_Qtde_Funcionarios.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Qtde_Funcionarios.TabIndex = 2;
            this.evranoTextEditNumero_Qtde_Funcionarios.Valor = 0m;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(13, 32);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(122, 13);
            this.labelControl8.TabIndex = 1;
            this.labelControl8.Text = "Quantidade de Recursos:";
            // 
            // evranoTextEditNumero_Total_Horas_Produtiva
            // 
            this.evranoTextEditNumero_Total_Horas_Produtiva.Location = new System.Drawing.Point(191, 104);
            this.evranoTextEditNumero_Total_Horas_Produtiva.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Total_Horas_Produtiva.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Total_Horas_Produtiva.Name = "evranoTextEditNumero_Total_Horas_Produtiva";
            this.evranoTextEditNumero_Total_Horas_Produtiva.ReadOnly = false;
            this.evranoTextEditNumero_Total_Horas_Produtiva.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Total_Horas_Produtiva.TabIndex = 5;
            this.evranoTextEditNumero_Total_Horas_Produtiva.Valor = 0m;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(13, 59);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(150, 13);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "Carga Horária Mensal/Recurso:";
            // 
            // evranoTextEditNumero_Percentual_Produtivo
            // 
            this.evranoTextEditNumero_Percentual_Produtivo.Location = new System.Drawing.Point(191, 80);
            this.evranoTextEditNumero_Percentual_Produtivo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Percentual_Produtivo.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Percentual_Produtivo.Name = "evranoTextEditNumero_Percentual_Produtivo";
            this.evranoTextEditNumero_Percentual_Produtivo.ReadOnly = false;
            this.evranoTextEditNumero_Percentual_Produtivo.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Percentual_Produtivo.TabIndex = 4;
            this.evranoTextEditNumero_Percentual_Produtivo.Valor = 0m;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(13, 84);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(104, 13);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "Percentual Produtivo:";
            // 
            // evranoTextEditNumero_Horas_Mes_Funcionario
            // 
            this.evranoTextEditNumero_Horas_Mes_Funcionario.Location = new System.Drawing.Point(191, 56);
            this.evranoTextEditNumero_Horas_Mes_Funcionario.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoTextEditNumero_Horas_Mes_Funcionario.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Horas_Mes_Funcionario.Name = "evranoTextEditNumero_Horas_Mes_Funcionario";
            this.evranoTextEditNumero_Horas_Mes_Funcionario.ReadOnly = false;
            this.evranoTextEditNumero_Horas_Mes_Funcionario.Size = new System.Drawing.Size(104, 20);
            this.evranoTextEditNumero_Horas_Mes_Funcionario.TabIndex = 3;
            this.evranoTextEditNumero_Horas_Mes_Funcionario.Valor = 0m;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(13, 107);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(128, 13);
            this.labelControl7.TabIndex = 1;
            this.labelControl7.Text = "Total de Horas Produtivas:";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(835, 20);
            this.panelControl1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(2, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(831, 16);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Rateio por Produção do Período";
            // 
            // checkEdit_Rota_Padrao
            // 
            this.checkEdit_Rota_Padrao.EditValue = true;
            this.checkEdit_Rota_Padrao.Location = new System.Drawing.Point(9, 142);
            this.checkEdit_Rota_Padrao.MenuManager = this.ribbon_Principal;
            this.checkEdit_Rota_Padrao.Name = "checkEdit_Rota_Padrao";
            this.checkEdit_Rota_Padrao.Properties.Caption = "Somar Rota Padrão";
            this.checkEdit_Rota_Padrao.Size = new System.Drawing.Size(149, 19);
            this.checkEdit_Rota_Padrao.TabIndex = 8;
            // 
            // frmCusto_Fundicao_Rateio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1190, 800);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.dockPanel1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmCusto_Fundicao_Rateio";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Fundição - Cálculo de Custo da Produção por Rateio";
            this.Load += new System.EventHandler(this.frmCusto_Fundicao_Rateio_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockPanel1_Container.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Periodo_Final.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Periodo_Final.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Periodo_Inicial.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Periodo_Inicial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Despesas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Despesas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Rateio)).EndInit();
            this.panelControl_Rateio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Rateio)).EndInit();
            this.xtraTabControl_Rateio.ResumeLayout(false);
            this.xtraTabPage_Producao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Produtos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Produtos)).EndInit();
            this.xtraTabPage_Simulacao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            this.groupControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Rota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Rota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Material.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Rota_Padrao.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
