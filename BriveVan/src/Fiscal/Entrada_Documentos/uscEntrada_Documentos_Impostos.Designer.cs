namespace BriveVan.Fiscal.Entrada_Documentos
{
    partial class uscEntrada_Documentos_Impostos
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

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Base_ICMS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_ICMS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Base_ICMS_ST = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_ICMS_ST = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Base_IPI = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_IPI = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Base_ISS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_ISS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total_Produtos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Frete = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Seguro = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Despesas = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Desconto = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total_Nota = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Despesas_Base_ICMS = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Frete_Base_ICMS = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Seguro_Base_ICMS = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_IPI_Base_ICMS = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Frete_Base_IPI = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Frete_Destacado = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Impostos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Base_ICMS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_ICMS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Base_ICMS_ST = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_ICMS_ST = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Base_IPI = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_IPI = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Base_ISS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_ISS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Valores = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Total_Produtos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Frete = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Seguro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Despesas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Desconto = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Valores = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Total_Nota = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Bases = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Despesas_Base_ICMS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Frete_Base_ICMS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Seguro_Base_ICMS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IPI_Base_ICMS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Frete_Base_IPI = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Frete_Destacado = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Bases = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem_Sobra = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Base_ICMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_ICMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Base_ICMS_ST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_ICMS_ST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Base_IPI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_IPI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Base_ISS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_ISS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Produtos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Frete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Seguro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Despesas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Nota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Despesas_Base_ICMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Frete_Base_ICMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Seguro_Base_ICMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IPI_Base_ICMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Frete_Base_IPI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Frete_Destacado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Impostos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Base_ICMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_ICMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Base_ICMS_ST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_ICMS_ST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Base_IPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_IPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Base_ISS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_ISS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Valores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Produtos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Seguro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Despesas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Valores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Nota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Bases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Despesas_Base_ICMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frete_Base_ICMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Seguro_Base_ICMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI_Base_ICMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frete_Base_IPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frete_Destacado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Bases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Sobra)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Base_ICMS);
            this.layoutControl1.Controls.Add(this.textEdit_Valor_ICMS);
            this.layoutControl1.Controls.Add(this.textEdit_Base_ICMS_ST);
            this.layoutControl1.Controls.Add(this.textEdit_Valor_ICMS_ST);
            this.layoutControl1.Controls.Add(this.textEdit_Base_IPI);
            this.layoutControl1.Controls.Add(this.textEdit_Valor_IPI);
            this.layoutControl1.Controls.Add(this.textEdit_Base_ISS);
            this.layoutControl1.Controls.Add(this.textEdit_Valor_ISS);
            this.layoutControl1.Controls.Add(this.textEdit_Total_Produtos);
            this.layoutControl1.Controls.Add(this.textEdit_Frete);
            this.layoutControl1.Controls.Add(this.textEdit_Seguro);
            this.layoutControl1.Controls.Add(this.textEdit_Despesas);
            this.layoutControl1.Controls.Add(this.textEdit_Desconto);
            this.layoutControl1.Controls.Add(this.textEdit_Total_Nota);
            this.layoutControl1.Controls.Add(this.checkEdit_Despesas_Base_ICMS);
            this.layoutControl1.Controls.Add(this.checkEdit_Frete_Base_ICMS);
            this.layoutControl1.Controls.Add(this.checkEdit_Seguro_Base_ICMS);
            this.layoutControl1.Controls.Add(this.checkEdit_IPI_Base_ICMS);
            this.layoutControl1.Controls.Add(this.checkEdit_Frete_Base_IPI);
            this.layoutControl1.Controls.Add(this.checkEdit_Frete_Destacado);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 400);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Base_ICMS
            // 
            this.textEdit_Base_ICMS.Location = new System.Drawing.Point(72, 28);
            this.textEdit_Base_ICMS.Name = "textEdit_Base_ICMS";
            this.textEdit_Base_ICMS.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Base_ICMS.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Base_ICMS.Properties.ReadOnly = true;
            this.textEdit_Base_ICMS.Size = new System.Drawing.Size(178, 20);
            this.textEdit_Base_ICMS.StyleController = this.layoutControl1;
            this.textEdit_Base_ICMS.TabIndex = 4;
            this.textEdit_Base_ICMS.TabStop = false;
            // 
            // textEdit_Valor_ICMS
            // 
            this.textEdit_Valor_ICMS.Location = new System.Drawing.Point(319, 28);
            this.textEdit_Valor_ICMS.Name = "textEdit_Valor_ICMS";
            this.textEdit_Valor_ICMS.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor_ICMS.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor_ICMS.Properties.ReadOnly = true;
            this.textEdit_Valor_ICMS.Size = new System.Drawing.Size(179, 20);
            this.textEdit_Valor_ICMS.StyleController = this.layoutControl1;
            this.textEdit_Valor_ICMS.TabIndex = 5;
            this.textEdit_Valor_ICMS.TabStop = false;
            // 
            // textEdit_Base_ICMS_ST
            // 
            this.textEdit_Base_ICMS_ST.Location = new System.Drawing.Point(577, 28);
            this.textEdit_Base_ICMS_ST.Name = "textEdit_Base_ICMS_ST";
            this.textEdit_Base_ICMS_ST.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Base_ICMS_ST.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Base_ICMS_ST.Properties.ReadOnly = true;
            this.textEdit_Base_ICMS_ST.Size = new System.Drawing.Size(168, 20);
            this.textEdit_Base_ICMS_ST.StyleController = this.layoutControl1;
            this.textEdit_Base_ICMS_ST.TabIndex = 6;
            this.textEdit_Base_ICMS_ST.TabStop = false;
            // 
            // textEdit_Valor_ICMS_ST
            // 
            this.textEdit_Valor_ICMS_ST.Location = new System.Drawing.Point(824, 28);
            this.textEdit_Valor_ICMS_ST.Name = "textEdit_Valor_ICMS_ST";
            this.textEdit_Valor_ICMS_ST.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor_ICMS_ST.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor_ICMS_ST.Properties.ReadOnly = true;
            this.textEdit_Valor_ICMS_ST.Size = new System.Drawing.Size(169, 20);
            this.textEdit_Valor_ICMS_ST.StyleController = this.layoutControl1;
            this.textEdit_Valor_ICMS_ST.TabIndex = 7;
            this.textEdit_Valor_ICMS_ST.TabStop = false;
            // 
            // textEdit_Base_IPI
            // 
            this.textEdit_Base_IPI.Location = new System.Drawing.Point(72, 52);
            this.textEdit_Base_IPI.Name = "textEdit_Base_IPI";
            this.textEdit_Base_IPI.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Base_IPI.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Base_IPI.Properties.ReadOnly = true;
            this.textEdit_Base_IPI.Size = new System.Drawing.Size(178, 20);
            this.textEdit_Base_IPI.StyleController = this.layoutControl1;
            this.textEdit_Base_IPI.TabIndex = 8;
            this.textEdit_Base_IPI.TabStop = false;
            // 
            // textEdit_Valor_IPI
            // 
            this.textEdit_Valor_IPI.Location = new System.Drawing.Point(319, 52);
            this.textEdit_Valor_IPI.Name = "textEdit_Valor_IPI";
            this.textEdit_Valor_IPI.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor_IPI.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor_IPI.Properties.ReadOnly = true;
            this.textEdit_Valor_IPI.Size = new System.Drawing.Size(179, 20);
            this.textEdit_Valor_IPI.StyleController = this.layoutControl1;
            this.textEdit_Valor_IPI.TabIndex = 9;
            this.textEdit_Valor_IPI.TabStop = false;
            // 
            // textEdit_Base_ISS
            // 
            this.textEdit_Base_ISS.Location = new System.Drawing.Point(577, 52);
            this.textEdit_Base_ISS.Name = "textEdit_Base_ISS";
            this.textEdit_Base_ISS.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Base_ISS.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Base_ISS.Properties.ReadOnly = true;
            this.textEdit_Base_ISS.Size = new System.Drawing.Size(168, 20);
            this.textEdit_Base_ISS.StyleController = this.layoutControl1;
            this.textEdit_Base_ISS.TabIndex = 10;
            this.textEdit_Base_ISS.TabStop = false;
            // 
            // textEdit_Valor_ISS
            // 
            this.textEdit_Valor_ISS.Location = new System.Drawing.Point(824, 52);
            this.textEdit_Valor_ISS.Name = "textEdit_Valor_ISS";
            this.textEdit_Valor_ISS.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor_ISS.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor_ISS.Properties.ReadOnly = true;
            this.textEdit_Valor_ISS.Size = new System.Drawing.Size(169, 20);
            this.textEdit_Valor_ISS.StyleController = this.layoutControl1;
            this.textEdit_Valor_ISS.TabIndex = 11;
            this.textEdit_Valor_ISS.TabStop = false;
            // 
            // textEdit_Total_Produtos
            // 
            this.textEdit_Total_Produtos.Location = new System.Drawing.Point(89, 107);
            this.textEdit_Total_Produtos.Name = "textEdit_Total_Produtos";
            this.textEdit_Total_Produtos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total_Produtos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Total_Produtos.Properties.ReadOnly = true;
            this.textEdit_Total_Produtos.Size = new System.Drawing.Size(161, 20);
            this.textEdit_Total_Produtos.StyleController = this.layoutControl1;
            this.textEdit_Total_Produtos.TabIndex = 12;
            this.textEdit_Total_Produtos.TabStop = false;
            // 
            // textEdit_Frete
            // 
            this.textEdit_Frete.Location = new System.Drawing.Point(289, 107);
            this.textEdit_Frete.Name = "textEdit_Frete";
            this.textEdit_Frete.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Frete.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Frete.Properties.ReadOnly = true;
            this.textEdit_Frete.Size = new System.Drawing.Size(209, 20);
            this.textEdit_Frete.StyleController = this.layoutControl1;
            this.textEdit_Frete.TabIndex = 13;
            this.textEdit_Frete.TabStop = false;
            // 
            // textEdit_Seguro
            // 
            this.textEdit_Seguro.Location = new System.Drawing.Point(545, 107);
            this.textEdit_Seguro.Name = "textEdit_Seguro";
            this.textEdit_Seguro.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Seguro.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Seguro.Properties.ReadOnly = true;
            this.textEdit_Seguro.Size = new System.Drawing.Size(200, 20);
            this.textEdit_Seguro.StyleController = this.layoutControl1;
            this.textEdit_Seguro.TabIndex = 14;
            this.textEdit_Seguro.TabStop = false;
            // 
            // textEdit_Despesas
            // 
            this.textEdit_Despesas.Location = new System.Drawing.Point(858, 107);
            this.textEdit_Despesas.Name = "textEdit_Despesas";
            this.textEdit_Despesas.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Despesas.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Despesas.Properties.ReadOnly = true;
            this.textEdit_Despesas.Size = new System.Drawing.Size(135, 20);
            this.textEdit_Despesas.StyleController = this.layoutControl1;
            this.textEdit_Despesas.TabIndex = 15;
            this.textEdit_Despesas.TabStop = false;
            // 
            // textEdit_Desconto
            // 
            this.textEdit_Desconto.Location = new System.Drawing.Point(89, 131);
            this.textEdit_Desconto.Name = "textEdit_Desconto";
            this.textEdit_Desconto.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Desconto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Desconto.Properties.ReadOnly = true;
            this.textEdit_Desconto.Size = new System.Drawing.Size(161, 20);
            this.textEdit_Desconto.StyleController = this.layoutControl1;
            this.textEdit_Desconto.TabIndex = 16;
            this.textEdit_Desconto.TabStop = false;
            // 
            // textEdit_Total_Nota
            // 
            this.textEdit_Total_Nota.Location = new System.Drawing.Point(823, 131);
            this.textEdit_Total_Nota.Name = "textEdit_Total_Nota";
            this.textEdit_Total_Nota.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Total_Nota.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Total_Nota.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total_Nota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Total_Nota.Properties.ReadOnly = true;
            this.textEdit_Total_Nota.Size = new System.Drawing.Size(170, 24);
            this.textEdit_Total_Nota.StyleController = this.layoutControl1;
            this.textEdit_Total_Nota.TabIndex = 17;
            this.textEdit_Total_Nota.TabStop = false;
            // 
            // checkEdit_Despesas_Base_ICMS
            // 
            this.checkEdit_Despesas_Base_ICMS.Location = new System.Drawing.Point(7, 190);
            this.checkEdit_Despesas_Base_ICMS.Name = "checkEdit_Despesas_Base_ICMS";
            this.checkEdit_Despesas_Base_ICMS.Properties.Caption = "Despesas acessórias na base do ICMS";
            this.checkEdit_Despesas_Base_ICMS.Properties.ReadOnly = true;
            this.checkEdit_Despesas_Base_ICMS.Size = new System.Drawing.Size(243, 20);
            this.checkEdit_Despesas_Base_ICMS.StyleController = this.layoutControl1;
            this.checkEdit_Despesas_Base_ICMS.TabIndex = 18;
            this.checkEdit_Despesas_Base_ICMS.TabStop = false;
            // 
            // checkEdit_Frete_Base_ICMS
            // 
            this.checkEdit_Frete_Base_ICMS.Location = new System.Drawing.Point(254, 190);
            this.checkEdit_Frete_Base_ICMS.Name = "checkEdit_Frete_Base_ICMS";
            this.checkEdit_Frete_Base_ICMS.Properties.Caption = "Frete na base do ICMS";
            this.checkEdit_Frete_Base_ICMS.Properties.ReadOnly = true;
            this.checkEdit_Frete_Base_ICMS.Size = new System.Drawing.Size(244, 20);
            this.checkEdit_Frete_Base_ICMS.StyleController = this.layoutControl1;
            this.checkEdit_Frete_Base_ICMS.TabIndex = 19;
            this.checkEdit_Frete_Base_ICMS.TabStop = false;
            // 
            // checkEdit_Seguro_Base_ICMS
            // 
            this.checkEdit_Seguro_Base_ICMS.Location = new System.Drawing.Point(502, 190);
            this.checkEdit_Seguro_Base_ICMS.Name = "checkEdit_Seguro_Base_ICMS";
            this.checkEdit_Seguro_Base_ICMS.Properties.Caption = "Seguro na base do ICMS";
            this.checkEdit_Seguro_Base_ICMS.Properties.ReadOnly = true;
            this.checkEdit_Seguro_Base_ICMS.Size = new System.Drawing.Size(243, 20);
            this.checkEdit_Seguro_Base_ICMS.StyleController = this.layoutControl1;
            this.checkEdit_Seguro_Base_ICMS.TabIndex = 20;
            this.checkEdit_Seguro_Base_ICMS.TabStop = false;
            // 
            // checkEdit_IPI_Base_ICMS
            // 
            this.checkEdit_IPI_Base_ICMS.Location = new System.Drawing.Point(749, 190);
            this.checkEdit_IPI_Base_ICMS.Name = "checkEdit_IPI_Base_ICMS";
            this.checkEdit_IPI_Base_ICMS.Properties.Caption = "IPI na base do ICMS";
            this.checkEdit_IPI_Base_ICMS.Properties.ReadOnly = true;
            this.checkEdit_IPI_Base_ICMS.Size = new System.Drawing.Size(244, 20);
            this.checkEdit_IPI_Base_ICMS.StyleController = this.layoutControl1;
            this.checkEdit_IPI_Base_ICMS.TabIndex = 21;
            this.checkEdit_IPI_Base_ICMS.TabStop = false;
            // 
            // checkEdit_Frete_Base_IPI
            // 
            this.checkEdit_Frete_Base_IPI.Location = new System.Drawing.Point(7, 214);
            this.checkEdit_Frete_Base_IPI.Name = "checkEdit_Frete_Base_IPI";
            this.checkEdit_Frete_Base_IPI.Properties.Caption = "Frete na base do IPI";
            this.checkEdit_Frete_Base_IPI.Properties.ReadOnly = true;
            this.checkEdit_Frete_Base_IPI.Size = new System.Drawing.Size(243, 20);
            this.checkEdit_Frete_Base_IPI.StyleController = this.layoutControl1;
            this.checkEdit_Frete_Base_IPI.TabIndex = 22;
            this.checkEdit_Frete_Base_IPI.TabStop = false;
            // 
            // checkEdit_Frete_Destacado
            // 
            this.checkEdit_Frete_Destacado.Location = new System.Drawing.Point(254, 214);
            this.checkEdit_Frete_Destacado.Name = "checkEdit_Frete_Destacado";
            this.checkEdit_Frete_Destacado.Properties.Caption = "Frete destacado na nota (soma no total)";
            this.checkEdit_Frete_Destacado.Properties.ReadOnly = true;
            this.checkEdit_Frete_Destacado.Size = new System.Drawing.Size(244, 20);
            this.checkEdit_Frete_Destacado.StyleController = this.layoutControl1;
            this.checkEdit_Frete_Destacado.TabIndex = 23;
            this.checkEdit_Frete_Destacado.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Impostos,
            this.layoutControlGroup_Valores,
            this.layoutControlGroup_Bases,
            this.emptySpaceItem_Sobra});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 400);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Impostos
            // 
            this.layoutControlGroup_Impostos.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Impostos.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Impostos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Base_ICMS,
            this.layoutControlItem_Valor_ICMS,
            this.layoutControlItem_Base_ICMS_ST,
            this.layoutControlItem_Valor_ICMS_ST,
            this.layoutControlItem_Base_IPI,
            this.layoutControlItem_Valor_IPI,
            this.layoutControlItem_Base_ISS,
            this.layoutControlItem_Valor_ISS});
            this.layoutControlGroup_Impostos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Impostos.Name = "layoutControlGroup_Impostos";
            this.layoutControlGroup_Impostos.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Impostos.Size = new System.Drawing.Size(1000, 79);
            this.layoutControlGroup_Impostos.Text = "Impostos";
            // 
            // layoutControlItem_Base_ICMS
            // 
            this.layoutControlItem_Base_ICMS.Control = this.textEdit_Base_ICMS;
            this.layoutControlItem_Base_ICMS.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Base_ICMS.Name = "layoutControlItem_Base_ICMS";
            this.layoutControlItem_Base_ICMS.Size = new System.Drawing.Size(247, 24);
            this.layoutControlItem_Base_ICMS.Text = "Base ICMS:";
            this.layoutControlItem_Base_ICMS.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Base_ICMS.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem_Base_ICMS.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor_ICMS
            // 
            this.layoutControlItem_Valor_ICMS.Control = this.textEdit_Valor_ICMS;
            this.layoutControlItem_Valor_ICMS.Location = new System.Drawing.Point(247, 0);
            this.layoutControlItem_Valor_ICMS.Name = "layoutControlItem_Valor_ICMS";
            this.layoutControlItem_Valor_ICMS.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem_Valor_ICMS.Text = "Valor ICMS:";
            this.layoutControlItem_Valor_ICMS.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Valor_ICMS.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem_Valor_ICMS.TextToControlDistance = 5;
            // 
            // layoutControlItem_Base_ICMS_ST
            // 
            this.layoutControlItem_Base_ICMS_ST.Control = this.textEdit_Base_ICMS_ST;
            this.layoutControlItem_Base_ICMS_ST.Location = new System.Drawing.Point(495, 0);
            this.layoutControlItem_Base_ICMS_ST.Name = "layoutControlItem_Base_ICMS_ST";
            this.layoutControlItem_Base_ICMS_ST.Size = new System.Drawing.Size(247, 24);
            this.layoutControlItem_Base_ICMS_ST.Text = "Base ICMS ST:";
            this.layoutControlItem_Base_ICMS_ST.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Base_ICMS_ST.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem_Base_ICMS_ST.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor_ICMS_ST
            // 
            this.layoutControlItem_Valor_ICMS_ST.Control = this.textEdit_Valor_ICMS_ST;
            this.layoutControlItem_Valor_ICMS_ST.Location = new System.Drawing.Point(742, 0);
            this.layoutControlItem_Valor_ICMS_ST.Name = "layoutControlItem_Valor_ICMS_ST";
            this.layoutControlItem_Valor_ICMS_ST.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem_Valor_ICMS_ST.Text = "Valor ICMS ST:";
            this.layoutControlItem_Valor_ICMS_ST.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Valor_ICMS_ST.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem_Valor_ICMS_ST.TextToControlDistance = 5;
            // 
            // layoutControlItem_Base_IPI
            // 
            this.layoutControlItem_Base_IPI.Control = this.textEdit_Base_IPI;
            this.layoutControlItem_Base_IPI.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Base_IPI.Name = "layoutControlItem_Base_IPI";
            this.layoutControlItem_Base_IPI.Size = new System.Drawing.Size(247, 24);
            this.layoutControlItem_Base_IPI.Text = "Base IPI:";
            this.layoutControlItem_Base_IPI.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Base_IPI.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem_Base_IPI.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor_IPI
            // 
            this.layoutControlItem_Valor_IPI.Control = this.textEdit_Valor_IPI;
            this.layoutControlItem_Valor_IPI.Location = new System.Drawing.Point(247, 24);
            this.layoutControlItem_Valor_IPI.Name = "layoutControlItem_Valor_IPI";
            this.layoutControlItem_Valor_IPI.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem_Valor_IPI.Text = "Valor IPI:";
            this.layoutControlItem_Valor_IPI.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Valor_IPI.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem_Valor_IPI.TextToControlDistance = 5;
            // 
            // layoutControlItem_Base_ISS
            // 
            this.layoutControlItem_Base_ISS.Control = this.textEdit_Base_ISS;
            this.layoutControlItem_Base_ISS.Location = new System.Drawing.Point(495, 24);
            this.layoutControlItem_Base_ISS.Name = "layoutControlItem_Base_ISS";
            this.layoutControlItem_Base_ISS.Size = new System.Drawing.Size(247, 24);
            this.layoutControlItem_Base_ISS.Text = "Base ISS:";
            this.layoutControlItem_Base_ISS.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Base_ISS.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem_Base_ISS.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor_ISS
            // 
            this.layoutControlItem_Valor_ISS.Control = this.textEdit_Valor_ISS;
            this.layoutControlItem_Valor_ISS.Location = new System.Drawing.Point(742, 24);
            this.layoutControlItem_Valor_ISS.Name = "layoutControlItem_Valor_ISS";
            this.layoutControlItem_Valor_ISS.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem_Valor_ISS.Text = "Valor ISS:";
            this.layoutControlItem_Valor_ISS.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Valor_ISS.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem_Valor_ISS.TextToControlDistance = 5;
            // 
            // layoutControlGroup_Valores
            // 
            this.layoutControlGroup_Valores.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Valores.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Valores.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Total_Produtos,
            this.layoutControlItem_Frete,
            this.layoutControlItem_Seguro,
            this.layoutControlItem_Despesas,
            this.layoutControlItem_Desconto,
            this.emptySpaceItem_Valores,
            this.layoutControlItem_Total_Nota});
            this.layoutControlGroup_Valores.Location = new System.Drawing.Point(0, 79);
            this.layoutControlGroup_Valores.Name = "layoutControlGroup_Valores";
            this.layoutControlGroup_Valores.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Valores.Size = new System.Drawing.Size(1000, 83);
            this.layoutControlGroup_Valores.Text = "Valores";
            // 
            // layoutControlItem_Total_Produtos
            // 
            this.layoutControlItem_Total_Produtos.Control = this.textEdit_Total_Produtos;
            this.layoutControlItem_Total_Produtos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Total_Produtos.Name = "layoutControlItem_Total_Produtos";
            this.layoutControlItem_Total_Produtos.Size = new System.Drawing.Size(247, 24);
            this.layoutControlItem_Total_Produtos.Text = "Total Produtos:";
            this.layoutControlItem_Total_Produtos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Total_Produtos.TextSize = new System.Drawing.Size(77, 20);
            this.layoutControlItem_Total_Produtos.TextToControlDistance = 5;
            // 
            // layoutControlItem_Frete
            // 
            this.layoutControlItem_Frete.Control = this.textEdit_Frete;
            this.layoutControlItem_Frete.Location = new System.Drawing.Point(247, 0);
            this.layoutControlItem_Frete.Name = "layoutControlItem_Frete";
            this.layoutControlItem_Frete.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem_Frete.Text = "Frete:";
            this.layoutControlItem_Frete.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Frete.TextSize = new System.Drawing.Size(30, 13);
            this.layoutControlItem_Frete.TextToControlDistance = 5;
            // 
            // layoutControlItem_Seguro
            // 
            this.layoutControlItem_Seguro.Control = this.textEdit_Seguro;
            this.layoutControlItem_Seguro.Location = new System.Drawing.Point(495, 0);
            this.layoutControlItem_Seguro.Name = "layoutControlItem_Seguro";
            this.layoutControlItem_Seguro.Size = new System.Drawing.Size(247, 24);
            this.layoutControlItem_Seguro.Text = "Seguro:";
            this.layoutControlItem_Seguro.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Seguro.TextSize = new System.Drawing.Size(38, 13);
            this.layoutControlItem_Seguro.TextToControlDistance = 5;
            // 
            // layoutControlItem_Despesas
            // 
            this.layoutControlItem_Despesas.Control = this.textEdit_Despesas;
            this.layoutControlItem_Despesas.Location = new System.Drawing.Point(742, 0);
            this.layoutControlItem_Despesas.Name = "layoutControlItem_Despesas";
            this.layoutControlItem_Despesas.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem_Despesas.Text = "Despesas Acessórias:";
            this.layoutControlItem_Despesas.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Despesas.TextSize = new System.Drawing.Size(104, 13);
            this.layoutControlItem_Despesas.TextToControlDistance = 5;
            // 
            // layoutControlItem_Desconto
            // 
            this.layoutControlItem_Desconto.Control = this.textEdit_Desconto;
            this.layoutControlItem_Desconto.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Desconto.Name = "layoutControlItem_Desconto";
            this.layoutControlItem_Desconto.Size = new System.Drawing.Size(247, 28);
            this.layoutControlItem_Desconto.Text = "Desconto:";
            this.layoutControlItem_Desconto.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Desconto.TextSize = new System.Drawing.Size(77, 20);
            this.layoutControlItem_Desconto.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Valores
            // 
            this.emptySpaceItem_Valores.Location = new System.Drawing.Point(247, 24);
            this.emptySpaceItem_Valores.Name = "emptySpaceItem_Valores";
            this.emptySpaceItem_Valores.Size = new System.Drawing.Size(495, 28);
            // 
            // layoutControlItem_Total_Nota
            // 
            this.layoutControlItem_Total_Nota.Control = this.textEdit_Total_Nota;
            this.layoutControlItem_Total_Nota.Location = new System.Drawing.Point(742, 24);
            this.layoutControlItem_Total_Nota.Name = "layoutControlItem_Total_Nota";
            this.layoutControlItem_Total_Nota.Size = new System.Drawing.Size(248, 28);
            this.layoutControlItem_Total_Nota.Text = "Total da Nota:";
            this.layoutControlItem_Total_Nota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Total_Nota.TextSize = new System.Drawing.Size(69, 13);
            this.layoutControlItem_Total_Nota.TextToControlDistance = 5;
            // 
            // layoutControlGroup_Bases
            // 
            this.layoutControlGroup_Bases.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Bases.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Bases.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Despesas_Base_ICMS,
            this.layoutControlItem_Frete_Base_ICMS,
            this.layoutControlItem_Seguro_Base_ICMS,
            this.layoutControlItem_IPI_Base_ICMS,
            this.layoutControlItem_Frete_Base_IPI,
            this.layoutControlItem_Frete_Destacado,
            this.emptySpaceItem_Bases});
            this.layoutControlGroup_Bases.Location = new System.Drawing.Point(0, 162);
            this.layoutControlGroup_Bases.Name = "layoutControlGroup_Bases";
            this.layoutControlGroup_Bases.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Bases.Size = new System.Drawing.Size(1000, 79);
            this.layoutControlGroup_Bases.Text = "Composição das Bases";
            // 
            // layoutControlItem_Despesas_Base_ICMS
            // 
            this.layoutControlItem_Despesas_Base_ICMS.Control = this.checkEdit_Despesas_Base_ICMS;
            this.layoutControlItem_Despesas_Base_ICMS.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Despesas_Base_ICMS.Name = "layoutControlItem_Despesas_Base_ICMS";
            this.layoutControlItem_Despesas_Base_ICMS.Size = new System.Drawing.Size(247, 24);
            this.layoutControlItem_Despesas_Base_ICMS.TextVisible = false;
            // 
            // layoutControlItem_Frete_Base_ICMS
            // 
            this.layoutControlItem_Frete_Base_ICMS.Control = this.checkEdit_Frete_Base_ICMS;
            this.layoutControlItem_Frete_Base_ICMS.Location = new System.Drawing.Point(247, 0);
            this.layoutControlItem_Frete_Base_ICMS.Name = "layoutControlItem_Frete_Base_ICMS";
            this.layoutControlItem_Frete_Base_ICMS.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem_Frete_Base_ICMS.TextVisible = false;
            // 
            // layoutControlItem_Seguro_Base_ICMS
            // 
            this.layoutControlItem_Seguro_Base_ICMS.Control = this.checkEdit_Seguro_Base_ICMS;
            this.layoutControlItem_Seguro_Base_ICMS.Location = new System.Drawing.Point(495, 0);
            this.layoutControlItem_Seguro_Base_ICMS.Name = "layoutControlItem_Seguro_Base_ICMS";
            this.layoutControlItem_Seguro_Base_ICMS.Size = new System.Drawing.Size(247, 24);
            this.layoutControlItem_Seguro_Base_ICMS.TextVisible = false;
            // 
            // layoutControlItem_IPI_Base_ICMS
            // 
            this.layoutControlItem_IPI_Base_ICMS.Control = this.checkEdit_IPI_Base_ICMS;
            this.layoutControlItem_IPI_Base_ICMS.Location = new System.Drawing.Point(742, 0);
            this.layoutControlItem_IPI_Base_ICMS.Name = "layoutControlItem_IPI_Base_ICMS";
            this.layoutControlItem_IPI_Base_ICMS.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem_IPI_Base_ICMS.TextVisible = false;
            // 
            // layoutControlItem_Frete_Base_IPI
            // 
            this.layoutControlItem_Frete_Base_IPI.Control = this.checkEdit_Frete_Base_IPI;
            this.layoutControlItem_Frete_Base_IPI.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Frete_Base_IPI.Name = "layoutControlItem_Frete_Base_IPI";
            this.layoutControlItem_Frete_Base_IPI.Size = new System.Drawing.Size(247, 24);
            this.layoutControlItem_Frete_Base_IPI.TextVisible = false;
            // 
            // layoutControlItem_Frete_Destacado
            // 
            this.layoutControlItem_Frete_Destacado.Control = this.checkEdit_Frete_Destacado;
            this.layoutControlItem_Frete_Destacado.Location = new System.Drawing.Point(247, 24);
            this.layoutControlItem_Frete_Destacado.Name = "layoutControlItem_Frete_Destacado";
            this.layoutControlItem_Frete_Destacado.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem_Frete_Destacado.TextVisible = false;
            // 
            // emptySpaceItem_Bases
            // 
            this.emptySpaceItem_Bases.Location = new System.Drawing.Point(495, 24);
            this.emptySpaceItem_Bases.Name = "emptySpaceItem_Bases";
            this.emptySpaceItem_Bases.Size = new System.Drawing.Size(495, 24);
            // 
            // emptySpaceItem_Sobra
            // 
            this.emptySpaceItem_Sobra.Location = new System.Drawing.Point(0, 241);
            this.emptySpaceItem_Sobra.Name = "emptySpaceItem_Sobra";
            this.emptySpaceItem_Sobra.Size = new System.Drawing.Size(1000, 159);
            // 
            // uscEntrada_Documentos_Impostos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscEntrada_Documentos_Impostos";
            this.Size = new System.Drawing.Size(1000, 400);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Base_ICMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_ICMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Base_ICMS_ST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_ICMS_ST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Base_IPI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_IPI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Base_ISS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_ISS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Produtos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Frete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Seguro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Despesas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Nota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Despesas_Base_ICMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Frete_Base_ICMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Seguro_Base_ICMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IPI_Base_ICMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Frete_Base_IPI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Frete_Destacado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Impostos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Base_ICMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_ICMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Base_ICMS_ST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_ICMS_ST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Base_IPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_IPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Base_ISS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_ISS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Valores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Produtos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Seguro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Despesas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Valores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Nota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Bases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Despesas_Base_ICMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frete_Base_ICMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Seguro_Base_ICMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI_Base_ICMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frete_Base_IPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frete_Destacado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Bases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Sobra)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Base_ICMS;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_ICMS;
        private DevExpress.XtraEditors.TextEdit textEdit_Base_ICMS_ST;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_ICMS_ST;
        private DevExpress.XtraEditors.TextEdit textEdit_Base_IPI;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_IPI;
        private DevExpress.XtraEditors.TextEdit textEdit_Base_ISS;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_ISS;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Produtos;
        private DevExpress.XtraEditors.TextEdit textEdit_Frete;
        private DevExpress.XtraEditors.TextEdit textEdit_Seguro;
        private DevExpress.XtraEditors.TextEdit textEdit_Despesas;
        private DevExpress.XtraEditors.TextEdit textEdit_Desconto;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Nota;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Despesas_Base_ICMS;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Frete_Base_ICMS;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Seguro_Base_ICMS;
        private DevExpress.XtraEditors.CheckEdit checkEdit_IPI_Base_ICMS;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Frete_Base_IPI;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Frete_Destacado;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Impostos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Base_ICMS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_ICMS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Base_ICMS_ST;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_ICMS_ST;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Base_IPI;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_IPI;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Base_ISS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_ISS;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Valores;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total_Produtos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Frete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Seguro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Despesas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Desconto;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Valores;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total_Nota;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Bases;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Despesas_Base_ICMS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Frete_Base_ICMS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Seguro_Base_ICMS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IPI_Base_ICMS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Frete_Base_IPI;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Frete_Destacado;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Bases;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Sobra;
    }
}
