/*
 * Shows product rows from a stored procedure in a read-only grid and lets the user assign a
 * stock-turnover type to the checked rows. The radio group chooses which rows the procedure
 * returns, and changing it or clicking refresh reloads the grid through Atualizar_Grid. The assign
 * button reads the ID keys of checked rows, shows a combo dialog of types, runs one UPDATE on
 * Product per key, then sets the radio group to the registered-mix option so its change event
 * reloads the grid.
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
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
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
    public class uscCodigo_Inteligente_Preset_Analitico_Mix : UserControl
    {
        // Variáveis
        // Controles Dx
        private GridControl gridControl_Preset;
        private GridView gridView_Preset;
        private PanelControl panelControl_Botoes;
        private SimpleButton simpleButton_Atualizar_Grid;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView;
        private RadioGroup radioGroup_Mix;
        private SimpleButton simpleButton_Mix;
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because Inicializar_Componentes and the handlers use
        /// the fields it creates; handlers are attached after the designer sets the radio value, so
        /// nothing loads at construction and the grid starts empty.
        /// </summary>
        public uscCodigo_Inteligente_Preset_Analitico_Mix()
        {
            InitializeComponent();

            Inicializar_Componentes();

            radioGroup_Mix.SelectedIndexChanged += (s, e) =>
            {
                Atualizar_Grid();
            };

            simpleButton_Atualizar_Grid.Click += (s, e) =>
            {
                Atualizar_Grid();
            };

            simpleButton_Mix.Click += SimpleButton_Mix_Click;
        }
        /// <summary>
        /// Assigns the chosen type to every checked row's product, or clears it when the
        /// placeholder entry is picked.
        /// </summary>
        private void SimpleButton_Mix_Click(object sender, EventArgs e)
        {
            List<String> chaves = gridView_Preset.CALTARIX_Pegar_Chaves("ID");
            // With nothing checked it returns before opening a connection or a dialog.
            if (chaves.Count == 0) return;

            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            System.Data.DataSet ds = BriveVan.Objetos.clsTipo_Giro_Estoque.Carregar_Todos(conexao);
            conexao.Fechar();

            // A placeholder row with ID -1 goes first in the list so the user can choose to remove
            // the assignment.
            DataRow row = ds.Tables[0].NewRow();
            row["tpgir_id"] = -1;
            row["tpgir_nome"] = "<SEM ATRIBUIÇÃO>";
            ds.Tables[0].Rows.InsertAt(row, 0);

            Dicionario dic;
            CALTARIXFormularios formularios = new CALTARIXFormularios();
            // Cancelling returns before Trabalho.Iniciar, so there is no wait state to undo.
            if (!formularios.CALTARIX_Exibir_Janela_ComboBoxEdit("Mix de Produtos", "Atribuição de Tipo de Giro de Estoque", true, ds.Tables[0], "tpgir_id", "tpgir_nome", out dic)) return;

            Trabalho.Iniciar();
            conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            foreach (String s in chaves)
            {
                SQLEdit sql = new SQLEdit();
                // Single quotes in the key are doubled, so a key like A'B becomes 'A''B' inside
                // the WHERE clause.
                sql.Edit("Product", "WHERE prod_pkey = '" + (s ?? String.Empty).Replace("'", "''") + "'");
                // The -1 placeholder becomes NULL in prod_tpgir_id; any other choice writes the
                // selected key.
                if (dic.Chave == "-1") sql.Fd("prod_tpgir_id", "NULL", SQLEdit.eSQLEdit_DataType.CALTARIX_Sem_Espaco);
                else sql.Fd("prod_tpgir_id", dic.Chave);
                sql.CreateSQL();
                conexao.Executar_Sql(sql.SQL);
            }
            conexao.Fechar();
            // The reload comes from the radio group's change event, so it only happens when the
            // selection actually changes.
            radioGroup_Mix.EditValue = "MIX_CADASTRO";
            Trabalho.Descansar();
        }
        private void Inicializar_Componentes()
        {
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
                attGrid.Exibir_Checkbox_Selecao = true;
                attGrid.Exibir_Foco_Na_Selecao = true;
                attGrid.Exibir_Painel_Busca = true;
            }
            gridView_Preset.CALTARIX_Ajustar_UI(attGrid);
            // Links the options control to this grid, since the designer leaves it unlinked.
            caltarixOpcoesGridView.CALTARIX_GridView_Controlado = gridView_Preset;
        }

        /// <summary>
        /// Reloads the grid from the stored procedure under the current radio choice, keeping the
        /// focused row where possible.
        /// </summary>
        private void Atualizar_Grid()
        {
            // Armazena linha selecionada
            Int32 idx = gridView_Preset.FocusedRowHandle;

            // Coloca o controle em estado de espera
            gridControl_Preset.CALTARIX_Trabalho_Iniciar();

            // Desvincula DataSource
            gridControl_Preset.DataSource = null;
            // Columns are cleared so they are rebuilt from whatever columns the new result table
            // has.
            gridView_Preset.Columns.Clear();
            gridView_Preset.RefreshData();

            // Atualiza Grid
            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure sp = new Stored_Procedure("sp_uscCodigo_Inteligente_Preset_Analitico_Mix_Atualizar_Grid");
            // The bit is true only for the MIX_TAG option and false for MIX_CADASTRO.
            sp.Adicionar_Parametro("@MIX_TAG", SqlDbType.Bit, radioGroup_Mix.EditValue.ToString() == "MIX_TAG");
            conexao.Carregar_Stored_Procedure(sp);


            //Preenche dados
            gridControl_Preset.DataSource = sp.Retorno_DataSet.Tables[0];

            //Ajusta layout
            gridView_Preset.Columns[0].Visible = false;
            gridView_Preset.OptionsView.BestFitMode = GridBestFitMode.Fast;
            gridView_Preset.BestFitColumns();

            //Fecha conexão
            conexao.Fechar();

            //Retorna linha selecionada
            try
            {
                // The old row handle may no longer exist after the reload, so any error from
                // restoring it is ignored.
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
            // Releases the designer container's components before the base class disposes the
            // control.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a top panel holding the refresh, assign and options controls plus the
        /// two-option radio group, above a grid that fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(uscCodigo_Inteligente_Preset_Analitico_Mix));
            gridControl_Preset = new GridControl();
            gridView_Preset = new GridView();
            panelControl_Botoes = new PanelControl();
            radioGroup_Mix = new RadioGroup();
            simpleButton_Mix = new SimpleButton();
            caltarixOpcoesGridView = new CALTARIXOpcoesGridView();
            simpleButton_Atualizar_Grid = new SimpleButton();
            ((ISupportInitialize)gridControl_Preset).BeginInit();
            ((ISupportInitialize)gridView_Preset).BeginInit();
            ((ISupportInitialize)panelControl_Botoes).BeginInit();
            panelControl_Botoes.SuspendLayout();
            ((ISupportInitialize)radioGroup_Mix.Properties).BeginInit();
            SuspendLayout();
            // gridControl_Preset
            gridControl_Preset.Dock = DockStyle.Fill;
            gridControl_Preset.Location = new Point(0, 44);
            gridControl_Preset.MainView = gridView_Preset;
            gridControl_Preset.Name = "gridControl_Preset";
            gridControl_Preset.Size = new Size(1067, 542);
            gridControl_Preset.TabIndex = 5;
            gridControl_Preset.ViewCollection.AddRange(new BaseView[] { gridView_Preset });
            // gridView_Preset
            gridView_Preset.GridControl = gridControl_Preset;
            gridView_Preset.Name = "gridView_Preset";
            gridView_Preset.OptionsView.BestFitMode = GridBestFitMode.Fast;
            gridView_Preset.OptionsView.ColumnAutoWidth = false;
            // panelControl_Botoes
            panelControl_Botoes.Controls.Add(radioGroup_Mix);
            panelControl_Botoes.Controls.Add(simpleButton_Mix);
            panelControl_Botoes.Controls.Add(caltarixOpcoesGridView);
            panelControl_Botoes.Controls.Add(simpleButton_Atualizar_Grid);
            panelControl_Botoes.Dock = DockStyle.Top;
            panelControl_Botoes.Location = new Point(0, 0);
            panelControl_Botoes.Name = "panelControl_Botoes";
            panelControl_Botoes.Size = new Size(1067, 44);
            panelControl_Botoes.TabIndex = 4;
            // radioGroup_Mix
            radioGroup_Mix.EditValue = "MIX_TAG";
            radioGroup_Mix.Location = new Point(272, 6);
            radioGroup_Mix.Name = "radioGroup_Mix";
            radioGroup_Mix.Properties.Columns = 2;
            radioGroup_Mix.Properties.ItemHorzAlignment = RadioItemHorzAlignment.Near;
            radioGroup_Mix.Properties.Items.AddRange(new RadioGroupItem[]
            {
                new RadioGroupItem("MIX_TAG", "Exibir Itens das TAGs marcadas como MIX"),
                new RadioGroupItem("MIX_CADASTRO", "Exibir Produtos que estão Cadastrados no Mix Atualmente")
            });
            radioGroup_Mix.Size = new Size(599, 33);
            radioGroup_Mix.TabIndex = 8;
            // simpleButton_Mix
            simpleButton_Mix.Appearance.Options.UseTextOptions = true;
            simpleButton_Mix.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            simpleButton_Mix.Dock = DockStyle.Left;
            simpleButton_Mix.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            simpleButton_Mix.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Mix.ImageOptions.SvgImage");
            simpleButton_Mix.ImageOptions.SvgImageSize = new Size(30, 30);
            simpleButton_Mix.Location = new Point(134, 2);
            simpleButton_Mix.Name = "simpleButton_Mix";
            simpleButton_Mix.Size = new Size(132, 40);
            simpleButton_Mix.TabIndex = 7;
            simpleButton_Mix.Text = "Atribuir Tipo de Giro";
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
            caltarixOpcoesGridView.Location = new Point(957, 2);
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
            // uscCodigo_Inteligente_Preset_Analitico_Mix
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Preset);
            Controls.Add(panelControl_Botoes);
            Name = "uscCodigo_Inteligente_Preset_Analitico_Mix";
            Size = new Size(1067, 586);
            ((ISupportInitialize)gridControl_Preset).EndInit();
            ((ISupportInitialize)gridView_Preset).EndInit();
            ((ISupportInitialize)panelControl_Botoes).EndInit();
            panelControl_Botoes.ResumeLayout(false);
            ((ISupportInitialize)radioGroup_Mix.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
