namespace BriveVan.Financeiro.Fluxo_Caixa
{
    partial class uscFluxo_Caixa_Detalhe_Graficos
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;

        // Agrupamento
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Agrupamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Agrupamento;

        // Aviso de desatualização
        private DevExpress.XtraEditors.LabelControl labelControl_Aviso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso;

        // Gráficos
        private DevExpress.XtraCharts.ChartControl chartControl_Saldo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Saldo;
        private DevExpress.XtraCharts.ChartControl chartControl_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Movimento;
        private DevExpress.XtraCharts.ChartControl chartControl_Composicao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Composicao;
        private DevExpress.XtraCharts.ChartControl chartControl_Realizado_Previsto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Realizado_Previsto;
        private DevExpress.XtraCharts.ChartControl chartControl_Vencidos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vencidos;

        // Expandir para tela cheia
        private DevExpress.XtraEditors.SimpleButton simpleButton_Saldo_Tela_Cheia;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Movimento_Tela_Cheia;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Realizado_Previsto_Tela_Cheia;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Composicao_Tela_Cheia;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Vencidos_Tela_Cheia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Botao_Saldo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Botao_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Botao_Realizado_Previsto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Botao_Composicao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Botao_Vencidos;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Saldo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Movimento;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Realizado_Previsto;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Composicao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Vencidos;

        // Grupos de layout
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Saldo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Linha_2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Movimento;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Realizado_Previsto;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Linha_3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Composicao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Vencidos;

        //
        // Disposição dos recursos.
        //
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            simpleButton_Saldo_Tela_Cheia = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Movimento_Tela_Cheia = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Realizado_Previsto_Tela_Cheia = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Composicao_Tela_Cheia = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Vencidos_Tela_Cheia = new DevExpress.XtraEditors.SimpleButton();
            chartControl_Vencidos = new DevExpress.XtraCharts.ChartControl();
            chartControl_Realizado_Previsto = new DevExpress.XtraCharts.ChartControl();
            chartControl_Composicao = new DevExpress.XtraCharts.ChartControl();
            chartControl_Movimento = new DevExpress.XtraCharts.ChartControl();
            chartControl_Saldo = new DevExpress.XtraCharts.ChartControl();
            labelControl_Aviso = new DevExpress.XtraEditors.LabelControl();
            comboBoxEdit_Agrupamento = new DevExpress.XtraEditors.ComboBoxEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Agrupamento = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Aviso = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Saldo = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem_Saldo = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Botao_Saldo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Saldo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Linha_2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup_Movimento = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem_Movimento = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Botao_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Realizado_Previsto = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem_Realizado_Previsto = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Botao_Realizado_Previsto = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Realizado_Previsto = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Linha_3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup_Composicao = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem_Composicao = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Botao_Composicao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Composicao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Vencidos = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem_Vencidos = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Botao_Vencidos = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Vencidos = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chartControl_Vencidos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chartControl_Realizado_Previsto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chartControl_Composicao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chartControl_Movimento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chartControl_Saldo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Agrupamento.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Agrupamento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Aviso).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Saldo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Saldo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Botao_Saldo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Saldo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Linha_2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Movimento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Movimento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Botao_Movimento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Movimento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Realizado_Previsto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Realizado_Previsto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Botao_Realizado_Previsto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Realizado_Previsto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Linha_3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Composicao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Composicao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Botao_Composicao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Composicao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Vencidos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Vencidos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Botao_Vencidos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Vencidos).BeginInit();
            SuspendLayout();
            //
            // layoutControl_Principal
            //
            layoutControl_Principal.Controls.Add(simpleButton_Saldo_Tela_Cheia);
            layoutControl_Principal.Controls.Add(simpleButton_Movimento_Tela_Cheia);
            layoutControl_Principal.Controls.Add(simpleButton_Realizado_Previsto_Tela_Cheia);
            layoutControl_Principal.Controls.Add(simpleButton_Composicao_Tela_Cheia);
            layoutControl_Principal.Controls.Add(simpleButton_Vencidos_Tela_Cheia);
            layoutControl_Principal.Controls.Add(chartControl_Vencidos);
            layoutControl_Principal.Controls.Add(chartControl_Realizado_Previsto);
            layoutControl_Principal.Controls.Add(chartControl_Composicao);
            layoutControl_Principal.Controls.Add(chartControl_Movimento);
            layoutControl_Principal.Controls.Add(chartControl_Saldo);
            layoutControl_Principal.Controls.Add(labelControl_Aviso);
            layoutControl_Principal.Controls.Add(comboBoxEdit_Agrupamento);
            layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(1231, 750);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl_Principal";
            //
            // simpleButton_Saldo_Tela_Cheia
            //
            simpleButton_Saldo_Tela_Cheia.Location = new System.Drawing.Point(1057, 48);
            simpleButton_Saldo_Tela_Cheia.Name = "simpleButton_Saldo_Tela_Cheia";
            simpleButton_Saldo_Tela_Cheia.Size = new System.Drawing.Size(170, 22);
            simpleButton_Saldo_Tela_Cheia.StyleController = layoutControl_Principal;
            simpleButton_Saldo_Tela_Cheia.TabIndex = 5;
            simpleButton_Saldo_Tela_Cheia.Text = "Exibir em Tela Cheia";
            simpleButton_Saldo_Tela_Cheia.ToolTip = "Abre este gráfico numa janela ampliada (Esc fecha)";
            //
            // simpleButton_Movimento_Tela_Cheia
            //
            simpleButton_Movimento_Tela_Cheia.Location = new System.Drawing.Point(445, 296);
            simpleButton_Movimento_Tela_Cheia.Name = "simpleButton_Movimento_Tela_Cheia";
            simpleButton_Movimento_Tela_Cheia.Size = new System.Drawing.Size(170, 22);
            simpleButton_Movimento_Tela_Cheia.StyleController = layoutControl_Principal;
            simpleButton_Movimento_Tela_Cheia.TabIndex = 6;
            simpleButton_Movimento_Tela_Cheia.Text = "Exibir em Tela Cheia";
            simpleButton_Movimento_Tela_Cheia.ToolTip = "Abre este gráfico numa janela ampliada (Esc fecha)";
            //
            // simpleButton_Realizado_Previsto_Tela_Cheia
            //
            simpleButton_Realizado_Previsto_Tela_Cheia.Location = new System.Drawing.Point(1057, 296);
            simpleButton_Realizado_Previsto_Tela_Cheia.Name = "simpleButton_Realizado_Previsto_Tela_Cheia";
            simpleButton_Realizado_Previsto_Tela_Cheia.Size = new System.Drawing.Size(170, 22);
            simpleButton_Realizado_Previsto_Tela_Cheia.StyleController = layoutControl_Principal;
            simpleButton_Realizado_Previsto_Tela_Cheia.TabIndex = 7;
            simpleButton_Realizado_Previsto_Tela_Cheia.Text = "Exibir em Tela Cheia";
            simpleButton_Realizado_Previsto_Tela_Cheia.ToolTip = "Abre este gráfico numa janela ampliada (Esc fecha)";
            //
            // simpleButton_Composicao_Tela_Cheia
            //
            simpleButton_Composicao_Tela_Cheia.Location = new System.Drawing.Point(445, 512);
            simpleButton_Composicao_Tela_Cheia.Name = "simpleButton_Composicao_Tela_Cheia";
            simpleButton_Composicao_Tela_Cheia.Size = new System.Drawing.Size(170, 22);
            simpleButton_Composicao_Tela_Cheia.StyleController = layoutControl_Principal;
            simpleButton_Composicao_Tela_Cheia.TabIndex = 8;
            simpleButton_Composicao_Tela_Cheia.Text = "Exibir em Tela Cheia";
            simpleButton_Composicao_Tela_Cheia.ToolTip = "Abre este gráfico numa janela ampliada (Esc fecha)";
            //
            // simpleButton_Vencidos_Tela_Cheia
            //
            simpleButton_Vencidos_Tela_Cheia.Location = new System.Drawing.Point(1057, 512);
            simpleButton_Vencidos_Tela_Cheia.Name = "simpleButton_Vencidos_Tela_Cheia";
            simpleButton_Vencidos_Tela_Cheia.Size = new System.Drawing.Size(170, 22);
            simpleButton_Vencidos_Tela_Cheia.StyleController = layoutControl_Principal;
            simpleButton_Vencidos_Tela_Cheia.TabIndex = 9;
            simpleButton_Vencidos_Tela_Cheia.Text = "Exibir em Tela Cheia";
            simpleButton_Vencidos_Tela_Cheia.ToolTip = "Abre este gráfico numa janela ampliada (Esc fecha)";
            //
            // chartControl_Vencidos
            //
            chartControl_Vencidos.Legend.Name = "Default Legend";
            chartControl_Vencidos.Location = new System.Drawing.Point(619, 538);
            chartControl_Vencidos.Name = "chartControl_Vencidos";
            chartControl_Vencidos.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            chartControl_Vencidos.Size = new System.Drawing.Size(608, 200);
            chartControl_Vencidos.TabIndex = 4;
            //
            // chartControl_Realizado_Previsto
            //
            chartControl_Realizado_Previsto.Legend.Name = "Default Legend";
            chartControl_Realizado_Previsto.Location = new System.Drawing.Point(619, 322);
            chartControl_Realizado_Previsto.Name = "chartControl_Realizado_Previsto";
            chartControl_Realizado_Previsto.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            chartControl_Realizado_Previsto.Size = new System.Drawing.Size(608, 186);
            chartControl_Realizado_Previsto.TabIndex = 3;
            //
            // chartControl_Composicao
            //
            chartControl_Composicao.Legend.Name = "Default Legend";
            chartControl_Composicao.Location = new System.Drawing.Point(4, 538);
            chartControl_Composicao.Name = "chartControl_Composicao";
            chartControl_Composicao.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            chartControl_Composicao.Size = new System.Drawing.Size(611, 200);
            chartControl_Composicao.TabIndex = 2;
            //
            // chartControl_Movimento
            //
            chartControl_Movimento.Legend.Name = "Default Legend";
            chartControl_Movimento.Location = new System.Drawing.Point(4, 322);
            chartControl_Movimento.Name = "chartControl_Movimento";
            chartControl_Movimento.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            chartControl_Movimento.Size = new System.Drawing.Size(611, 186);
            chartControl_Movimento.TabIndex = 1;
            //
            // chartControl_Saldo
            //
            chartControl_Saldo.Legend.Name = "Default Legend";
            chartControl_Saldo.Location = new System.Drawing.Point(4, 74);
            chartControl_Saldo.Name = "chartControl_Saldo";
            chartControl_Saldo.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            chartControl_Saldo.Size = new System.Drawing.Size(1223, 218);
            chartControl_Saldo.TabIndex = 0;
            //
            // labelControl_Aviso
            //
            labelControl_Aviso.AllowHtmlString = true;
            labelControl_Aviso.Appearance.Options.UseTextOptions = true;
            labelControl_Aviso.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            labelControl_Aviso.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelControl_Aviso.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl_Aviso.Location = new System.Drawing.Point(4, 26);
            labelControl_Aviso.Name = "labelControl_Aviso";
            labelControl_Aviso.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            labelControl_Aviso.Size = new System.Drawing.Size(1223, 20);
            labelControl_Aviso.StyleController = layoutControl_Principal;
            labelControl_Aviso.TabIndex = 10;
            labelControl_Aviso.Text = "Aviso";
            //
            // comboBoxEdit_Agrupamento
            //
            comboBoxEdit_Agrupamento.Location = new System.Drawing.Point(88, 4);
            comboBoxEdit_Agrupamento.Name = "comboBoxEdit_Agrupamento";
            comboBoxEdit_Agrupamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Agrupamento.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboBoxEdit_Agrupamento.Size = new System.Drawing.Size(196, 20);
            comboBoxEdit_Agrupamento.StyleController = layoutControl_Principal;
            comboBoxEdit_Agrupamento.TabIndex = 11;
            //
            // Root
            //
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Agrupamento, layoutControlItem_Aviso, layoutControlGroup_Saldo, layoutControlGroup_Linha_2, layoutControlGroup_Linha_3 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            Root.Size = new System.Drawing.Size(1231, 750);
            Root.TextVisible = false;
            //
            // layoutControlItem_Agrupamento
            //
            layoutControlItem_Agrupamento.Control = comboBoxEdit_Agrupamento;
            layoutControlItem_Agrupamento.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Agrupamento.MaxSize = new System.Drawing.Size(288, 24);
            layoutControlItem_Agrupamento.MinSize = new System.Drawing.Size(288, 24);
            layoutControlItem_Agrupamento.Name = "layoutControlItem_Agrupamento";
            layoutControlItem_Agrupamento.Size = new System.Drawing.Size(1227, 24);
            layoutControlItem_Agrupamento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Agrupamento.Text = "Agrupar por";
            layoutControlItem_Agrupamento.TextSize = new System.Drawing.Size(72, 13);
            //
            // layoutControlItem_Aviso
            //
            layoutControlItem_Aviso.Control = labelControl_Aviso;
            layoutControlItem_Aviso.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Aviso.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem_Aviso.MinSize = new System.Drawing.Size(5, 24);
            layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            layoutControlItem_Aviso.Size = new System.Drawing.Size(1227, 24);
            layoutControlItem_Aviso.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Aviso.TextVisible = false;
            layoutControlItem_Aviso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            //
            // layoutControlGroup_Saldo
            //
            layoutControlGroup_Saldo.GroupBordersVisible = false;
            layoutControlGroup_Saldo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem_Saldo, layoutControlItem_Botao_Saldo, layoutControlItem_Saldo });
            layoutControlGroup_Saldo.Location = new System.Drawing.Point(0, 48);
            layoutControlGroup_Saldo.Name = "layoutControlGroup_Saldo";
            layoutControlGroup_Saldo.Size = new System.Drawing.Size(1227, 248);
            //
            // emptySpaceItem_Saldo
            //
            emptySpaceItem_Saldo.AllowHotTrack = false;
            emptySpaceItem_Saldo.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem_Saldo.MaxSize = new System.Drawing.Size(0, 26);
            emptySpaceItem_Saldo.MinSize = new System.Drawing.Size(10, 26);
            emptySpaceItem_Saldo.Name = "emptySpaceItem_Saldo";
            emptySpaceItem_Saldo.Size = new System.Drawing.Size(1053, 26);
            emptySpaceItem_Saldo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            //
            // layoutControlItem_Botao_Saldo
            //
            layoutControlItem_Botao_Saldo.Control = simpleButton_Saldo_Tela_Cheia;
            layoutControlItem_Botao_Saldo.Location = new System.Drawing.Point(1053, 0);
            layoutControlItem_Botao_Saldo.MaxSize = new System.Drawing.Size(174, 26);
            layoutControlItem_Botao_Saldo.MinSize = new System.Drawing.Size(174, 26);
            layoutControlItem_Botao_Saldo.Name = "layoutControlItem_Botao_Saldo";
            layoutControlItem_Botao_Saldo.Size = new System.Drawing.Size(174, 26);
            layoutControlItem_Botao_Saldo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Botao_Saldo.TextVisible = false;
            //
            // layoutControlItem_Saldo
            //
            layoutControlItem_Saldo.Control = chartControl_Saldo;
            layoutControlItem_Saldo.Location = new System.Drawing.Point(0, 26);
            layoutControlItem_Saldo.Name = "layoutControlItem_Saldo";
            layoutControlItem_Saldo.Size = new System.Drawing.Size(1227, 222);
            layoutControlItem_Saldo.TextVisible = false;
            //
            // layoutControlGroup_Linha_2
            //
            layoutControlGroup_Linha_2.GroupBordersVisible = false;
            layoutControlGroup_Linha_2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup_Movimento, layoutControlGroup_Realizado_Previsto });
            layoutControlGroup_Linha_2.Location = new System.Drawing.Point(0, 296);
            layoutControlGroup_Linha_2.Name = "layoutControlGroup_Linha_2";
            layoutControlGroup_Linha_2.Size = new System.Drawing.Size(1227, 216);
            //
            // layoutControlGroup_Movimento
            //
            layoutControlGroup_Movimento.GroupBordersVisible = false;
            layoutControlGroup_Movimento.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem_Movimento, layoutControlItem_Botao_Movimento, layoutControlItem_Movimento });
            layoutControlGroup_Movimento.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Movimento.Name = "layoutControlGroup_Movimento";
            layoutControlGroup_Movimento.Size = new System.Drawing.Size(615, 216);
            //
            // emptySpaceItem_Movimento
            //
            emptySpaceItem_Movimento.AllowHotTrack = false;
            emptySpaceItem_Movimento.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem_Movimento.MaxSize = new System.Drawing.Size(0, 26);
            emptySpaceItem_Movimento.MinSize = new System.Drawing.Size(10, 26);
            emptySpaceItem_Movimento.Name = "emptySpaceItem_Movimento";
            emptySpaceItem_Movimento.Size = new System.Drawing.Size(441, 26);
            emptySpaceItem_Movimento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            //
            // layoutControlItem_Botao_Movimento
            //
            layoutControlItem_Botao_Movimento.Control = simpleButton_Movimento_Tela_Cheia;
            layoutControlItem_Botao_Movimento.Location = new System.Drawing.Point(441, 0);
            layoutControlItem_Botao_Movimento.MaxSize = new System.Drawing.Size(174, 26);
            layoutControlItem_Botao_Movimento.MinSize = new System.Drawing.Size(174, 26);
            layoutControlItem_Botao_Movimento.Name = "layoutControlItem_Botao_Movimento";
            layoutControlItem_Botao_Movimento.Size = new System.Drawing.Size(174, 26);
            layoutControlItem_Botao_Movimento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Botao_Movimento.TextVisible = false;
            //
            // layoutControlItem_Movimento
            //
            layoutControlItem_Movimento.Control = chartControl_Movimento;
            layoutControlItem_Movimento.Location = new System.Drawing.Point(0, 26);
            layoutControlItem_Movimento.Name = "layoutControlItem_Movimento";
            layoutControlItem_Movimento.Size = new System.Drawing.Size(615, 190);
            layoutControlItem_Movimento.TextVisible = false;
            //
            // layoutControlGroup_Realizado_Previsto
            //
            layoutControlGroup_Realizado_Previsto.GroupBordersVisible = false;
            layoutControlGroup_Realizado_Previsto.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem_Realizado_Previsto, layoutControlItem_Botao_Realizado_Previsto, layoutControlItem_Realizado_Previsto });
            layoutControlGroup_Realizado_Previsto.Location = new System.Drawing.Point(615, 0);
            layoutControlGroup_Realizado_Previsto.Name = "layoutControlGroup_Realizado_Previsto";
            layoutControlGroup_Realizado_Previsto.Size = new System.Drawing.Size(612, 216);
            //
            // emptySpaceItem_Realizado_Previsto
            //
            emptySpaceItem_Realizado_Previsto.AllowHotTrack = false;
            emptySpaceItem_Realizado_Previsto.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem_Realizado_Previsto.MaxSize = new System.Drawing.Size(0, 26);
            emptySpaceItem_Realizado_Previsto.MinSize = new System.Drawing.Size(10, 26);
            emptySpaceItem_Realizado_Previsto.Name = "emptySpaceItem_Realizado_Previsto";
            emptySpaceItem_Realizado_Previsto.Size = new System.Drawing.Size(438, 26);
            emptySpaceItem_Realizado_Previsto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            //
            // layoutControlItem_Botao_Realizado_Previsto
            //
            layoutControlItem_Botao_Realizado_Previsto.Control = simpleButton_Realizado_Previsto_Tela_Cheia;
            layoutControlItem_Botao_Realizado_Previsto.Location = new System.Drawing.Point(438, 0);
            layoutControlItem_Botao_Realizado_Previsto.MaxSize = new System.Drawing.Size(174, 26);
            layoutControlItem_Botao_Realizado_Previsto.MinSize = new System.Drawing.Size(174, 26);
            layoutControlItem_Botao_Realizado_Previsto.Name = "layoutControlItem_Botao_Realizado_Previsto";
            layoutControlItem_Botao_Realizado_Previsto.Size = new System.Drawing.Size(174, 26);
            layoutControlItem_Botao_Realizado_Previsto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Botao_Realizado_Previsto.TextVisible = false;
            //
            // layoutControlItem_Realizado_Previsto
            //
            layoutControlItem_Realizado_Previsto.Control = chartControl_Realizado_Previsto;
            layoutControlItem_Realizado_Previsto.Location = new System.Drawing.Point(0, 26);
            layoutControlItem_Realizado_Previsto.Name = "layoutControlItem_Realizado_Previsto";
            layoutControlItem_Realizado_Previsto.Size = new System.Drawing.Size(612, 190);
            layoutControlItem_Realizado_Previsto.TextVisible = false;
            //
            // layoutControlGroup_Linha_3
            //
            layoutControlGroup_Linha_3.GroupBordersVisible = false;
            layoutControlGroup_Linha_3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup_Composicao, layoutControlGroup_Vencidos });
            layoutControlGroup_Linha_3.Location = new System.Drawing.Point(0, 512);
            layoutControlGroup_Linha_3.Name = "layoutControlGroup_Linha_3";
            layoutControlGroup_Linha_3.Size = new System.Drawing.Size(1227, 234);
            //
            // layoutControlGroup_Composicao
            //
            layoutControlGroup_Composicao.GroupBordersVisible = false;
            layoutControlGroup_Composicao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem_Composicao, layoutControlItem_Botao_Composicao, layoutControlItem_Composicao });
            layoutControlGroup_Composicao.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Composicao.Name = "layoutControlGroup_Composicao";
            layoutControlGroup_Composicao.Size = new System.Drawing.Size(615, 234);
            //
            // emptySpaceItem_Composicao
            //
            emptySpaceItem_Composicao.AllowHotTrack = false;
            emptySpaceItem_Composicao.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem_Composicao.MaxSize = new System.Drawing.Size(0, 26);
            emptySpaceItem_Composicao.MinSize = new System.Drawing.Size(10, 26);
            emptySpaceItem_Composicao.Name = "emptySpaceItem_Composicao";
            emptySpaceItem_Composicao.Size = new System.Drawing.Size(441, 26);
            emptySpaceItem_Composicao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            //
            // layoutControlItem_Botao_Composicao
            //
            layoutControlItem_Botao_Composicao.Control = simpleButton_Composicao_Tela_Cheia;
            layoutControlItem_Botao_Composicao.Location = new System.Drawing.Point(441, 0);
            layoutControlItem_Botao_Composicao.MaxSize = new System.Drawing.Size(174, 26);
            layoutControlItem_Botao_Composicao.MinSize = new System.Drawing.Size(174, 26);
            layoutControlItem_Botao_Composicao.Name = "layoutControlItem_Botao_Composicao";
            layoutControlItem_Botao_Composicao.Size = new System.Drawing.Size(174, 26);
            layoutControlItem_Botao_Composicao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Botao_Composicao.TextVisible = false;
            //
            // layoutControlItem_Composicao
            //
            layoutControlItem_Composicao.Control = chartControl_Composicao;
            layoutControlItem_Composicao.Location = new System.Drawing.Point(0, 26);
            layoutControlItem_Composicao.Name = "layoutControlItem_Composicao";
            layoutControlItem_Composicao.Size = new System.Drawing.Size(615, 208);
            layoutControlItem_Composicao.TextVisible = false;
            //
            // layoutControlGroup_Vencidos
            //
            layoutControlGroup_Vencidos.GroupBordersVisible = false;
            layoutControlGroup_Vencidos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem_Vencidos, layoutControlItem_Botao_Vencidos, layoutControlItem_Vencidos });
            layoutControlGroup_Vencidos.Location = new System.Drawing.Point(615, 0);
            layoutControlGroup_Vencidos.Name = "layoutControlGroup_Vencidos";
            layoutControlGroup_Vencidos.Size = new System.Drawing.Size(612, 234);
            //
            // emptySpaceItem_Vencidos
            //
            emptySpaceItem_Vencidos.AllowHotTrack = false;
            emptySpaceItem_Vencidos.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem_Vencidos.MaxSize = new System.Drawing.Size(0, 26);
            emptySpaceItem_Vencidos.MinSize = new System.Drawing.Size(10, 26);
            emptySpaceItem_Vencidos.Name = "emptySpaceItem_Vencidos";
            emptySpaceItem_Vencidos.Size = new System.Drawing.Size(438, 26);
            emptySpaceItem_Vencidos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            //
            // layoutControlItem_Botao_Vencidos
            //
            layoutControlItem_Botao_Vencidos.Control = simpleButton_Vencidos_Tela_Cheia;
            layoutControlItem_Botao_Vencidos.Location = new System.Drawing.Point(438, 0);
            layoutControlItem_Botao_Vencidos.MaxSize = new System.Drawing.Size(174, 26);
            layoutControlItem_Botao_Vencidos.MinSize = new System.Drawing.Size(174, 26);
            layoutControlItem_Botao_Vencidos.Name = "layoutControlItem_Botao_Vencidos";
            layoutControlItem_Botao_Vencidos.Size = new System.Drawing.Size(174, 26);
            layoutControlItem_Botao_Vencidos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Botao_Vencidos.TextVisible = false;
            //
            // layoutControlItem_Vencidos
            //
            layoutControlItem_Vencidos.Control = chartControl_Vencidos;
            layoutControlItem_Vencidos.Location = new System.Drawing.Point(0, 26);
            layoutControlItem_Vencidos.Name = "layoutControlItem_Vencidos";
            layoutControlItem_Vencidos.Size = new System.Drawing.Size(612, 208);
            layoutControlItem_Vencidos.TextVisible = false;
            //
            // uscFluxo_Caixa_Detalhe_Graficos
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl_Principal);
            Name = "uscFluxo_Caixa_Detalhe_Graficos";
            Size = new System.Drawing.Size(1231, 750);
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)chartControl_Vencidos).EndInit();
            ((System.ComponentModel.ISupportInitialize)chartControl_Realizado_Previsto).EndInit();
            ((System.ComponentModel.ISupportInitialize)chartControl_Composicao).EndInit();
            ((System.ComponentModel.ISupportInitialize)chartControl_Movimento).EndInit();
            ((System.ComponentModel.ISupportInitialize)chartControl_Saldo).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Agrupamento.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Agrupamento).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Aviso).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Saldo).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Saldo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Botao_Saldo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Saldo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Linha_2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Movimento).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Movimento).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Botao_Movimento).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Movimento).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Realizado_Previsto).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Realizado_Previsto).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Botao_Realizado_Previsto).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Realizado_Previsto).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Linha_3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Composicao).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Composicao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Botao_Composicao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Composicao).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Vencidos).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Vencidos).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Botao_Vencidos).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Vencidos).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
