namespace BriveVan.Financeiro.Extrato_Bancario
{
    partial class uscManutencao_Extrato_Bancario_Painel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Posicao = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Correntes = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_A_Compensar = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Entradas = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Saidas = new DevExpress.XtraEditors.LabelControl();
            this.chartControl_Evolucao = new DevExpress.XtraCharts.ChartControl();
            this.chartControl_Saldo_Conta = new DevExpress.XtraCharts.ChartControl();
            this.chartControl_Movimento = new DevExpress.XtraCharts.ChartControl();
            this.chartControl_Grupos = new DevExpress.XtraCharts.ChartControl();
            this.chartControl_Saldo_Diario = new DevExpress.XtraCharts.ChartControl();
            this.chartControl_Grupos_Mes = new DevExpress.XtraCharts.ChartControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Posicao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Correntes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_A_Compensar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Entradas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saidas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Evolucao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saldo_Conta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Grupos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saldo_Diario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Grupos_Mes = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Evolucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Saldo_Conta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Grupos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Saldo_Diario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Grupos_Mes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Posicao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Correntes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_A_Compensar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entradas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saidas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Evolucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_Conta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grupos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_Diario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grupos_Mes)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraUserControl_Filtros
            // 
            this.xtraUserControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            this.xtraUserControl_Filtros.Size = new System.Drawing.Size(1231, 105);
            this.xtraUserControl_Filtros.TabIndex = 0;
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.labelControl_Posicao);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Correntes);
            this.layoutControl_Principal.Controls.Add(this.labelControl_A_Compensar);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Entradas);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Saidas);
            this.layoutControl_Principal.Controls.Add(this.chartControl_Evolucao);
            this.layoutControl_Principal.Controls.Add(this.chartControl_Saldo_Conta);
            this.layoutControl_Principal.Controls.Add(this.chartControl_Movimento);
            this.layoutControl_Principal.Controls.Add(this.chartControl_Grupos);
            this.layoutControl_Principal.Controls.Add(this.chartControl_Saldo_Diario);
            this.layoutControl_Principal.Controls.Add(this.chartControl_Grupos_Mes);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 105);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1231, 864);
            this.layoutControl_Principal.TabIndex = 1;
            this.layoutControl_Principal.Text = "layoutControl_Principal";
            // 
            // labelControl_Posicao
            // 
            this.labelControl_Posicao.AllowHtmlString = true;
            this.labelControl_Posicao.Appearance.Options.UseTextOptions = true;
            this.labelControl_Posicao.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Posicao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Posicao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Posicao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl_Posicao.Location = new System.Drawing.Point(4, 4);
            this.labelControl_Posicao.Name = "labelControl_Posicao";
            this.labelControl_Posicao.Padding = new System.Windows.Forms.Padding(10, 4, 4, 4);
            this.labelControl_Posicao.Size = new System.Drawing.Size(241, 80);
            this.labelControl_Posicao.StyleController = this.layoutControl_Principal;
            this.labelControl_Posicao.TabIndex = 0;
            this.labelControl_Posicao.Text = " ";
            // 
            // labelControl_Correntes
            // 
            this.labelControl_Correntes.AllowHtmlString = true;
            this.labelControl_Correntes.Appearance.Options.UseTextOptions = true;
            this.labelControl_Correntes.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Correntes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Correntes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Correntes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl_Correntes.Location = new System.Drawing.Point(249, 4);
            this.labelControl_Correntes.Name = "labelControl_Correntes";
            this.labelControl_Correntes.Padding = new System.Windows.Forms.Padding(10, 4, 4, 4);
            this.labelControl_Correntes.Size = new System.Drawing.Size(241, 80);
            this.labelControl_Correntes.StyleController = this.layoutControl_Principal;
            this.labelControl_Correntes.TabIndex = 1;
            this.labelControl_Correntes.Text = " ";
            // 
            // labelControl_A_Compensar
            // 
            this.labelControl_A_Compensar.AllowHtmlString = true;
            this.labelControl_A_Compensar.Appearance.Options.UseTextOptions = true;
            this.labelControl_A_Compensar.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_A_Compensar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_A_Compensar.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_A_Compensar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl_A_Compensar.Location = new System.Drawing.Point(494, 4);
            this.labelControl_A_Compensar.Name = "labelControl_A_Compensar";
            this.labelControl_A_Compensar.Padding = new System.Windows.Forms.Padding(10, 4, 4, 4);
            this.labelControl_A_Compensar.Size = new System.Drawing.Size(241, 80);
            this.labelControl_A_Compensar.StyleController = this.layoutControl_Principal;
            this.labelControl_A_Compensar.TabIndex = 2;
            this.labelControl_A_Compensar.Text = " ";
            // 
            // labelControl_Entradas
            // 
            this.labelControl_Entradas.AllowHtmlString = true;
            this.labelControl_Entradas.Appearance.Options.UseTextOptions = true;
            this.labelControl_Entradas.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Entradas.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Entradas.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Entradas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl_Entradas.Location = new System.Drawing.Point(739, 4);
            this.labelControl_Entradas.Name = "labelControl_Entradas";
            this.labelControl_Entradas.Padding = new System.Windows.Forms.Padding(10, 4, 4, 4);
            this.labelControl_Entradas.Size = new System.Drawing.Size(242, 80);
            this.labelControl_Entradas.StyleController = this.layoutControl_Principal;
            this.labelControl_Entradas.TabIndex = 3;
            this.labelControl_Entradas.Text = " ";
            // 
            // labelControl_Saidas
            // 
            this.labelControl_Saidas.AllowHtmlString = true;
            this.labelControl_Saidas.Appearance.Options.UseTextOptions = true;
            this.labelControl_Saidas.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Saidas.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Saidas.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Saidas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl_Saidas.Location = new System.Drawing.Point(985, 4);
            this.labelControl_Saidas.Name = "labelControl_Saidas";
            this.labelControl_Saidas.Padding = new System.Windows.Forms.Padding(10, 4, 4, 4);
            this.labelControl_Saidas.Size = new System.Drawing.Size(242, 80);
            this.labelControl_Saidas.StyleController = this.layoutControl_Principal;
            this.labelControl_Saidas.TabIndex = 4;
            this.labelControl_Saidas.Text = " ";
            // 
            // chartControl_Evolucao
            // 
            this.chartControl_Evolucao.Legend.Name = "Default Legend";
            this.chartControl_Evolucao.Location = new System.Drawing.Point(4, 88);
            this.chartControl_Evolucao.Name = "chartControl_Evolucao";
            this.chartControl_Evolucao.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Evolucao.Size = new System.Drawing.Size(609, 254);
            this.chartControl_Evolucao.TabIndex = 5;
            // 
            // chartControl_Saldo_Conta
            // 
            this.chartControl_Saldo_Conta.Legend.Name = "Default Legend";
            this.chartControl_Saldo_Conta.Location = new System.Drawing.Point(617, 88);
            this.chartControl_Saldo_Conta.Name = "chartControl_Saldo_Conta";
            this.chartControl_Saldo_Conta.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Saldo_Conta.Size = new System.Drawing.Size(610, 254);
            this.chartControl_Saldo_Conta.TabIndex = 6;
            // 
            // chartControl_Movimento
            // 
            this.chartControl_Movimento.Legend.Name = "Default Legend";
            this.chartControl_Movimento.Location = new System.Drawing.Point(4, 346);
            this.chartControl_Movimento.Name = "chartControl_Movimento";
            this.chartControl_Movimento.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Movimento.Size = new System.Drawing.Size(609, 254);
            this.chartControl_Movimento.TabIndex = 7;
            // 
            // chartControl_Grupos
            // 
            this.chartControl_Grupos.Legend.Name = "Default Legend";
            this.chartControl_Grupos.Location = new System.Drawing.Point(617, 346);
            this.chartControl_Grupos.Name = "chartControl_Grupos";
            this.chartControl_Grupos.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Grupos.Size = new System.Drawing.Size(610, 254);
            this.chartControl_Grupos.TabIndex = 8;
            // 
            // chartControl_Saldo_Diario
            // 
            this.chartControl_Saldo_Diario.Legend.Name = "Default Legend";
            this.chartControl_Saldo_Diario.Location = new System.Drawing.Point(4, 604);
            this.chartControl_Saldo_Diario.Name = "chartControl_Saldo_Diario";
            this.chartControl_Saldo_Diario.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Saldo_Diario.Size = new System.Drawing.Size(609, 256);
            this.chartControl_Saldo_Diario.TabIndex = 9;
            // 
            // chartControl_Grupos_Mes
            // 
            this.chartControl_Grupos_Mes.Legend.Name = "Default Legend";
            this.chartControl_Grupos_Mes.Location = new System.Drawing.Point(617, 604);
            this.chartControl_Grupos_Mes.Name = "chartControl_Grupos_Mes";
            this.chartControl_Grupos_Mes.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Grupos_Mes.Size = new System.Drawing.Size(610, 256);
            this.chartControl_Grupos_Mes.TabIndex = 10;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Posicao,
            this.layoutControlItem_Correntes,
            this.layoutControlItem_A_Compensar,
            this.layoutControlItem_Entradas,
            this.layoutControlItem_Saidas,
            this.layoutControlItem_Evolucao,
            this.layoutControlItem_Saldo_Conta,
            this.layoutControlItem_Movimento,
            this.layoutControlItem_Grupos,
            this.layoutControlItem_Saldo_Diario,
            this.layoutControlItem_Grupos_Mes});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1231, 864);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Posicao
            // 
            this.layoutControlItem_Posicao.Control = this.labelControl_Posicao;
            this.layoutControlItem_Posicao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Posicao.MaxSize = new System.Drawing.Size(0, 84);
            this.layoutControlItem_Posicao.MinSize = new System.Drawing.Size(150, 84);
            this.layoutControlItem_Posicao.Name = "layoutControlItem_Posicao";
            this.layoutControlItem_Posicao.Size = new System.Drawing.Size(245, 84);
            this.layoutControlItem_Posicao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Posicao.TextVisible = false;
            // 
            // layoutControlItem_Correntes
            // 
            this.layoutControlItem_Correntes.Control = this.labelControl_Correntes;
            this.layoutControlItem_Correntes.Location = new System.Drawing.Point(245, 0);
            this.layoutControlItem_Correntes.MaxSize = new System.Drawing.Size(0, 84);
            this.layoutControlItem_Correntes.MinSize = new System.Drawing.Size(150, 84);
            this.layoutControlItem_Correntes.Name = "layoutControlItem_Correntes";
            this.layoutControlItem_Correntes.Size = new System.Drawing.Size(245, 84);
            this.layoutControlItem_Correntes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Correntes.TextVisible = false;
            // 
            // layoutControlItem_A_Compensar
            // 
            this.layoutControlItem_A_Compensar.Control = this.labelControl_A_Compensar;
            this.layoutControlItem_A_Compensar.Location = new System.Drawing.Point(490, 0);
            this.layoutControlItem_A_Compensar.MaxSize = new System.Drawing.Size(0, 84);
            this.layoutControlItem_A_Compensar.MinSize = new System.Drawing.Size(150, 84);
            this.layoutControlItem_A_Compensar.Name = "layoutControlItem_A_Compensar";
            this.layoutControlItem_A_Compensar.Size = new System.Drawing.Size(245, 84);
            this.layoutControlItem_A_Compensar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_A_Compensar.TextVisible = false;
            // 
            // layoutControlItem_Entradas
            // 
            this.layoutControlItem_Entradas.Control = this.labelControl_Entradas;
            this.layoutControlItem_Entradas.Location = new System.Drawing.Point(735, 0);
            this.layoutControlItem_Entradas.MaxSize = new System.Drawing.Size(0, 84);
            this.layoutControlItem_Entradas.MinSize = new System.Drawing.Size(150, 84);
            this.layoutControlItem_Entradas.Name = "layoutControlItem_Entradas";
            this.layoutControlItem_Entradas.Size = new System.Drawing.Size(246, 84);
            this.layoutControlItem_Entradas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Entradas.TextVisible = false;
            // 
            // layoutControlItem_Saidas
            // 
            this.layoutControlItem_Saidas.Control = this.labelControl_Saidas;
            this.layoutControlItem_Saidas.Location = new System.Drawing.Point(981, 0);
            this.layoutControlItem_Saidas.MaxSize = new System.Drawing.Size(0, 84);
            this.layoutControlItem_Saidas.MinSize = new System.Drawing.Size(150, 84);
            this.layoutControlItem_Saidas.Name = "layoutControlItem_Saidas";
            this.layoutControlItem_Saidas.Size = new System.Drawing.Size(246, 84);
            this.layoutControlItem_Saidas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Saidas.TextVisible = false;
            // 
            // layoutControlItem_Evolucao
            // 
            this.layoutControlItem_Evolucao.Control = this.chartControl_Evolucao;
            this.layoutControlItem_Evolucao.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem_Evolucao.MinSize = new System.Drawing.Size(300, 240);
            this.layoutControlItem_Evolucao.Name = "layoutControlItem_Evolucao";
            this.layoutControlItem_Evolucao.Size = new System.Drawing.Size(613, 258);
            this.layoutControlItem_Evolucao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Evolucao.TextVisible = false;
            // 
            // layoutControlItem_Saldo_Conta
            // 
            this.layoutControlItem_Saldo_Conta.Control = this.chartControl_Saldo_Conta;
            this.layoutControlItem_Saldo_Conta.Location = new System.Drawing.Point(613, 84);
            this.layoutControlItem_Saldo_Conta.MinSize = new System.Drawing.Size(300, 240);
            this.layoutControlItem_Saldo_Conta.Name = "layoutControlItem_Saldo_Conta";
            this.layoutControlItem_Saldo_Conta.Size = new System.Drawing.Size(614, 258);
            this.layoutControlItem_Saldo_Conta.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Saldo_Conta.TextVisible = false;
            // 
            // layoutControlItem_Movimento
            // 
            this.layoutControlItem_Movimento.Control = this.chartControl_Movimento;
            this.layoutControlItem_Movimento.Location = new System.Drawing.Point(0, 342);
            this.layoutControlItem_Movimento.MinSize = new System.Drawing.Size(300, 240);
            this.layoutControlItem_Movimento.Name = "layoutControlItem_Movimento";
            this.layoutControlItem_Movimento.Size = new System.Drawing.Size(613, 258);
            this.layoutControlItem_Movimento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Movimento.TextVisible = false;
            // 
            // layoutControlItem_Grupos
            // 
            this.layoutControlItem_Grupos.Control = this.chartControl_Grupos;
            this.layoutControlItem_Grupos.Location = new System.Drawing.Point(613, 342);
            this.layoutControlItem_Grupos.MinSize = new System.Drawing.Size(300, 240);
            this.layoutControlItem_Grupos.Name = "layoutControlItem_Grupos";
            this.layoutControlItem_Grupos.Size = new System.Drawing.Size(614, 258);
            this.layoutControlItem_Grupos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Grupos.TextVisible = false;
            // 
            // layoutControlItem_Saldo_Diario
            // 
            this.layoutControlItem_Saldo_Diario.Control = this.chartControl_Saldo_Diario;
            this.layoutControlItem_Saldo_Diario.Location = new System.Drawing.Point(0, 600);
            this.layoutControlItem_Saldo_Diario.MinSize = new System.Drawing.Size(300, 240);
            this.layoutControlItem_Saldo_Diario.Name = "layoutControlItem_Saldo_Diario";
            this.layoutControlItem_Saldo_Diario.Size = new System.Drawing.Size(613, 260);
            this.layoutControlItem_Saldo_Diario.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Saldo_Diario.TextVisible = false;
            // 
            // layoutControlItem_Grupos_Mes
            // 
            this.layoutControlItem_Grupos_Mes.Control = this.chartControl_Grupos_Mes;
            this.layoutControlItem_Grupos_Mes.Location = new System.Drawing.Point(613, 600);
            this.layoutControlItem_Grupos_Mes.MinSize = new System.Drawing.Size(300, 240);
            this.layoutControlItem_Grupos_Mes.Name = "layoutControlItem_Grupos_Mes";
            this.layoutControlItem_Grupos_Mes.Size = new System.Drawing.Size(614, 260);
            this.layoutControlItem_Grupos_Mes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Grupos_Mes.TextVisible = false;
            // 
            // uscManutencao_Extrato_Bancario_Painel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_Extrato_Bancario_Painel";
            this.Size = new System.Drawing.Size(1231, 969);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Evolucao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Saldo_Conta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Grupos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Saldo_Diario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Grupos_Mes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Posicao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Correntes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_A_Compensar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entradas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saidas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Evolucao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_Conta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grupos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_Diario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grupos_Mes)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Posicao;
        private DevExpress.XtraEditors.LabelControl labelControl_Correntes;
        private DevExpress.XtraEditors.LabelControl labelControl_A_Compensar;
        private DevExpress.XtraEditors.LabelControl labelControl_Entradas;
        private DevExpress.XtraEditors.LabelControl labelControl_Saidas;
        private DevExpress.XtraCharts.ChartControl chartControl_Evolucao;
        private DevExpress.XtraCharts.ChartControl chartControl_Saldo_Conta;
        private DevExpress.XtraCharts.ChartControl chartControl_Movimento;
        private DevExpress.XtraCharts.ChartControl chartControl_Grupos;
        private DevExpress.XtraCharts.ChartControl chartControl_Saldo_Diario;
        private DevExpress.XtraCharts.ChartControl chartControl_Grupos_Mes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Posicao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Correntes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_A_Compensar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Entradas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Saidas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Evolucao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Saldo_Conta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grupos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Saldo_Diario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grupos_Mes;
    }
}
