/*
 * Shows a read-only grid of smart-code presets that stays empty until the refresh button is
 * clicked. The constructor builds the controls, applies the grid attributes and links the options
 * control to the view, then wires the button to Atualizar_Grid. Atualizar_Grid runs one stored
 * procedure and binds its first table. It then hides the first column, best-fits and widens the
 * columns, and formats the rest by caption. Finally it closes the connection and puts focus back
 * on the previously focused row handle, all inside a busy state on the grid control.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXFormularios;
using static BriveVan.Util;
using System.Data.Common;
using DevExpress.XtraGrid.Columns;
using BriveVan.Componentes;

namespace BriveVan._Especifico.AZ.Codigo_Inteligente
{
    /// <summary>
    /// Read-only grid of smart code presets with formatted cost, price, quantity and creation date
    /// columns.
    /// </summary>
    public class uscCodigo_Inteligente_Preset_Analitico : UserControl
    {
        // Variáveis
        // Controles Dx
        private GridControl gridControl_Preset;
        /// <summary>
        /// Main view of the grid; Atualizar_Grid reads and restores its focused row and does all
        /// column formatting through it.
        /// </summary>
        private GridView gridView_Preset;
        private PanelControl panelControl_Botoes;
        private SimpleButton simpleButton_Atualizar_Grid;
        /// <summary>
        /// Toolbar of grid options whose controlled view starts as null in InitializeComponent and
        /// is only set in Inicializar_Componentes.
        /// </summary>
        private CALTARIXOpcoesGridView caltarixOpcoesGridView;
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes and the click wiring
        /// dereference fields that are null until it creates them.
        /// </summary>
        public uscCodigo_Inteligente_Preset_Analitico()
        {
            InitializeComponent();
            Inicializar_Componentes();
            // This handler is the only caller of Atualizar_Grid here, and each click does a full
            // reload from the database.
            simpleButton_Atualizar_Grid.Click += (s, e) =>
            {
                Atualizar_Grid();
            };
        }

        private void Inicializar_Componentes()
        {
            // Attribute set for a non-editable grid with auto filter row, search panel, footer and
            // zebra rows, and without selection checkboxes or grouping panel.
            ExtGridView.GridView_Atributos attGrid = new ExtGridView.GridView_Atributos();
            {
                attGrid.Editavel = DefaultBoolean.False;
                attGrid.Quebrar_Linha_Header = DefaultBoolean.True;
                attGrid.Quebrar_Linha_Row = false;
                attGrid.Exibir_Auto_Filtro = DefaultBoolean.True;
                attGrid.Exibir_Indicador_Registro = DefaultBoolean.False;
                attGrid.Exibir_Linhas_Horizontais = DefaultBoolean.True;
                attGrid.Exibir_Linhas_Verticais = DefaultBoolean.False;
                attGrid.Exibir_Linhas_Zebradas = DefaultBoolean.True;
                attGrid.Exibir_Rodape = DefaultBoolean.True;
                attGrid.Exibir_Painel_Agrupamento = DefaultBoolean.False;
                attGrid.Exibir_Checkbox_Selecao = false;
                attGrid.Exibir_Foco_Na_Selecao = true;
                attGrid.Exibir_Painel_Busca = true;
            }
            // Applies the attributes to the view; the view already exists because
            // InitializeComponent ran in the constructor.
            gridView_Preset.CALTARIX_Ajustar_UI(attGrid);
            // Points the options toolbar at this view so its buttons act on this grid.
            caltarixOpcoesGridView.CALTARIX_GridView_Controlado = gridView_Preset;
        }

        /// <summary>
        /// Reloads the grid from the stored procedure, formats the columns by caption and restores
        /// the focused row.
        /// </summary>
        private void Atualizar_Grid()
        {
            // Armazena linha selecionada
            Int32 idx = gridView_Preset.FocusedRowHandle;

            // Coloca o controle em estado de espera
            gridControl_Preset.CALTARIX_Trabalho_Iniciar();

            // Atualiza Grid
            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // The procedure is called without parameters, so every refresh returns the same query.
            Stored_Procedure sp = new Stored_Procedure("sp_uscCodigo_Inteligente_Preset_Analitico_Atualizar_Grid");
            // Fills sp.Retorno_DataSet, whose first table is bound below; the connection stays
            // open until the formatting is done.
            conexao.Carregar_Stored_Procedure(sp);


            //Preenche dados
            gridControl_Preset.DataSource = sp.Retorno_DataSet.Tables[0];

            //Ajusta layout
            gridView_Preset.Columns[0].Visible = false;
            // Repeats the best-fit mode already set in InitializeComponent before measuring.
            gridView_Preset.OptionsView.BestFitMode = GridBestFitMode.Fast;
            // ColumnAutoWidth is false in InitializeComponent, so these measured widths are kept
            // instead of being stretched to fill the grid.
            gridView_Preset.BestFitColumns();

            // Adds 30 pixels to every best-fit width, including the hidden column; for example 85
            // becomes 115, which leaves room beside the header text.
            for (Int32 idxq = 0; idxq < gridView_Preset.Columns.Count; idxq++)
            {
                gridView_Preset.Columns[idxq].Width = gridView_Preset.Columns[idxq].Width + 30;
            }

            // Columns are looked up by caption, so each caption below must come back from the
            // procedure exactly as written, accents included, or the lookup returns null and the
            // call throws.
            gridView_Preset.Columns["TAG"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // TAG is centred in both header and cells.
            gridView_Preset.Columns["TAG"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            // The date is shown as day/month/year with hours and minutes, for example 05/03/2024
            // 14:30.
            gridView_Preset.Columns["Data Criação"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridView_Preset.Columns["Data Criação"].DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridView_Preset.Columns["Data Criação"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // The date column is centred in cells as well as header.
            gridView_Preset.Columns["Data Criação"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            gridView_Preset.Columns["Custo"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // C2 uses the current culture's currency symbol with two decimals, so the output
            // depends on the machine's regional settings.
            gridView_Preset.Columns["Custo"].DisplayFormat.FormatString = "{0:C2}";
            // Money columns set only the header alignment, while TAG and the date also set the
            // cell alignment.
            gridView_Preset.Columns["Custo"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            // Preço follows the same format as Custo; under an English culture with a dollar
            // symbol, 12.5 would show as $12.50.
            gridView_Preset.Columns["Preço"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridView_Preset.Columns["Preço"].DisplayFormat.FormatString = "{0:C2}";
            gridView_Preset.Columns["Preço"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            gridView_Preset.Columns["Custo Total"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridView_Preset.Columns["Custo Total"].DisplayFormat.FormatString = "{0:C2}";
            gridView_Preset.Columns["Custo Total"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            // Venda Total uses the same currency format and right-aligned header as the other
            // money columns.
            gridView_Preset.Columns["Venda Total"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridView_Preset.Columns["Venda Total"].DisplayFormat.FormatString = "{0:C2}";
            gridView_Preset.Columns["Venda Total"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            // This repeats the settings for "Custo Total" with the same values, so it changes
            // nothing.
            gridView_Preset.Columns["Custo Total"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridView_Preset.Columns["Custo Total"].DisplayFormat.FormatString = "{0:C2}";
            gridView_Preset.Columns["Custo Total"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            gridView_Preset.Columns["Qtde"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // Quantity is shown with two decimals and group separators, for example 1234.5 becomes
            // 1,234.50 under an English culture.
            gridView_Preset.Columns["Qtde"].DisplayFormat.FormatString = "{0:N2}";
            // Quantity gets a right-aligned header like the money columns.
            gridView_Preset.Columns["Qtde"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            //Fecha conexão
            conexao.Fechar();

            //Retorna linha selecionada
            try
            {
                // The saved handle may be past the end of the new data; any error is swallowed so
                // that the reload still ends.
                gridView_Preset.FocusedRowHandle = idx;
            }
            catch
            {
            }

            //Descongela aplicação
            gridControl_Preset.CALTARIX_Trabalho_Descansar();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base disposal releases the child controls added in InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a 44-pixel top panel with the refresh button docked left and the
        /// options toolbar docked right, and the grid filling the rest. BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout bracket the setup so that properties are applied and layout
        /// is recalculated once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(uscCodigo_Inteligente_Preset_Analitico));
            gridControl_Preset = new GridControl();
            gridView_Preset = new GridView();
            panelControl_Botoes = new PanelControl();
            caltarixOpcoesGridView = new CALTARIXOpcoesGridView();
            simpleButton_Atualizar_Grid = new SimpleButton();
            ((ISupportInitialize)gridControl_Preset).BeginInit();
            ((ISupportInitialize)gridView_Preset).BeginInit();
            ((ISupportInitialize)panelControl_Botoes).BeginInit();
            panelControl_Botoes.SuspendLayout();
            SuspendLayout();
            // gridControl_Preset
            gridControl_Preset.Dock = DockStyle.Fill;
            gridControl_Preset.Location = new Point(0, 44);
            gridControl_Preset.MainView = gridView_Preset;
            gridControl_Preset.Name = "gridControl_Preset";
            gridControl_Preset.Size = new Size(935, 625);
            gridControl_Preset.TabIndex = 5;
            gridControl_Preset.ViewCollection.AddRange(new BaseView[] { gridView_Preset });
            // gridView_Preset
            gridView_Preset.GridControl = gridControl_Preset;
            gridView_Preset.Name = "gridView_Preset";
            gridView_Preset.OptionsView.BestFitMode = GridBestFitMode.Fast;
            gridView_Preset.OptionsView.ColumnAutoWidth = false;
            // panelControl_Botoes
            panelControl_Botoes.Controls.Add(caltarixOpcoesGridView);
            panelControl_Botoes.Controls.Add(simpleButton_Atualizar_Grid);
            panelControl_Botoes.Dock = DockStyle.Top;
            panelControl_Botoes.Location = new Point(0, 0);
            panelControl_Botoes.Name = "panelControl_Botoes";
            panelControl_Botoes.Size = new Size(935, 44);
            panelControl_Botoes.TabIndex = 4;
            // caltarixOpcoesGridView
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = false;
            caltarixOpcoesGridView.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView.Dock = DockStyle.Right;
            caltarixOpcoesGridView.Location = new Point(825, 2);
            caltarixOpcoesGridView.Name = "caltarixOpcoesGridView";
            caltarixOpcoesGridView.Size = new Size(108, 32);
            caltarixOpcoesGridView.TabIndex = 4;
            // simpleButton_Atualizar_Grid
            simpleButton_Atualizar_Grid.Dock = DockStyle.Left;
            simpleButton_Atualizar_Grid.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            simpleButton_Atualizar_Grid.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Atualizar_Grid.ImageOptions.SvgImage");
            simpleButton_Atualizar_Grid.Location = new Point(2, 2);
            simpleButton_Atualizar_Grid.Name = "simpleButton_Atualizar_Grid";
            simpleButton_Atualizar_Grid.Size = new Size(132, 40);
            simpleButton_Atualizar_Grid.TabIndex = 3;
            simpleButton_Atualizar_Grid.Text = "Atualizar Grid";
            // uscCodigo_Inteligente_Preset_Analitico
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Preset);
            Controls.Add(panelControl_Botoes);
            Name = "uscCodigo_Inteligente_Preset_Analitico";
            Size = new Size(935, 669);
            ((ISupportInitialize)gridControl_Preset).EndInit();
            ((ISupportInitialize)gridView_Preset).EndInit();
            ((ISupportInitialize)panelControl_Botoes).EndInit();
            panelControl_Botoes.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
