namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento
{
    partial class uscOrcamento_Comissao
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
            this.caltarixFiltro_Vendedor_1 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            this.textEdit_Comissao_V1 = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Vendedor_2 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            this.textEdit_Comissao_V2 = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Vendedor_3 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            this.textEdit_Comissao_V3 = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Vendedor_4 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            this.textEdit_Comissao_V4 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_DPV = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Desconto_Extra = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Vendedores = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Vendedor_1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Comissao_V1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Vendedor_1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Vendedor_2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Comissao_V2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Vendedor_2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Vendedor_3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Comissao_V3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Vendedor_3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Vendedor_4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Comissao_V4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Vendedor_4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup_Adicionais = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_DPV = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Desconto_Extra = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Adicionais = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comissao_V1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comissao_V2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comissao_V3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comissao_V4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DPV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto_Extra.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Vendedores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comissao_V1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Vendedor_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comissao_V2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Vendedor_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comissao_V3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Vendedor_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comissao_V4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Vendedor_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Adicionais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DPV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto_Extra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Adicionais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Vendedor_1);
            this.layoutControl1.Controls.Add(this.textEdit_Comissao_V1);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Vendedor_2);
            this.layoutControl1.Controls.Add(this.textEdit_Comissao_V2);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Vendedor_3);
            this.layoutControl1.Controls.Add(this.textEdit_Comissao_V3);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Vendedor_4);
            this.layoutControl1.Controls.Add(this.textEdit_Comissao_V4);
            this.layoutControl1.Controls.Add(this.textEdit_DPV);
            this.layoutControl1.Controls.Add(this.textEdit_Desconto_Extra);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(623, 431, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1040, 341);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // caltarixFiltro_Vendedor_1
            // 
            this.caltarixFiltro_Vendedor_1.CALTARIX_Vendedor = null;
            this.caltarixFiltro_Vendedor_1.Location = new System.Drawing.Point(71, 28);
            this.caltarixFiltro_Vendedor_1.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Vendedor_1.Name = "caltarixFiltro_Vendedor_1";
            this.caltarixFiltro_Vendedor_1.Size = new System.Drawing.Size(552, 20);
            this.caltarixFiltro_Vendedor_1.TabIndex = 4;
            // 
            // textEdit_Comissao_V1
            // 
            this.textEdit_Comissao_V1.Location = new System.Drawing.Point(689, 28);
            this.textEdit_Comissao_V1.Name = "textEdit_Comissao_V1";
            this.textEdit_Comissao_V1.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Comissao_V1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Comissao_V1.Properties.ReadOnly = true;
            this.textEdit_Comissao_V1.Size = new System.Drawing.Size(134, 20);
            this.textEdit_Comissao_V1.StyleController = this.layoutControl1;
            this.textEdit_Comissao_V1.TabIndex = 5;
            this.textEdit_Comissao_V1.TabStop = false;
            // 
            // caltarixFiltro_Vendedor_2
            // 
            this.caltarixFiltro_Vendedor_2.CALTARIX_Vendedor = null;
            this.caltarixFiltro_Vendedor_2.Location = new System.Drawing.Point(71, 52);
            this.caltarixFiltro_Vendedor_2.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Vendedor_2.Name = "caltarixFiltro_Vendedor_2";
            this.caltarixFiltro_Vendedor_2.Size = new System.Drawing.Size(552, 20);
            this.caltarixFiltro_Vendedor_2.TabIndex = 6;
            // 
            // textEdit_Comissao_V2
            // 
            this.textEdit_Comissao_V2.Location = new System.Drawing.Point(689, 52);
            this.textEdit_Comissao_V2.Name = "textEdit_Comissao_V2";
            this.textEdit_Comissao_V2.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Comissao_V2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Comissao_V2.Properties.ReadOnly = true;
            this.textEdit_Comissao_V2.Size = new System.Drawing.Size(134, 20);
            this.textEdit_Comissao_V2.StyleController = this.layoutControl1;
            this.textEdit_Comissao_V2.TabIndex = 7;
            this.textEdit_Comissao_V2.TabStop = false;
            // 
            // caltarixFiltro_Vendedor_3
            // 
            this.caltarixFiltro_Vendedor_3.CALTARIX_Vendedor = null;
            this.caltarixFiltro_Vendedor_3.Location = new System.Drawing.Point(71, 76);
            this.caltarixFiltro_Vendedor_3.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Vendedor_3.Name = "caltarixFiltro_Vendedor_3";
            this.caltarixFiltro_Vendedor_3.Size = new System.Drawing.Size(552, 20);
            this.caltarixFiltro_Vendedor_3.TabIndex = 8;
            // 
            // textEdit_Comissao_V3
            // 
            this.textEdit_Comissao_V3.Location = new System.Drawing.Point(689, 76);
            this.textEdit_Comissao_V3.Name = "textEdit_Comissao_V3";
            this.textEdit_Comissao_V3.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Comissao_V3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Comissao_V3.Properties.ReadOnly = true;
            this.textEdit_Comissao_V3.Size = new System.Drawing.Size(134, 20);
            this.textEdit_Comissao_V3.StyleController = this.layoutControl1;
            this.textEdit_Comissao_V3.TabIndex = 9;
            this.textEdit_Comissao_V3.TabStop = false;
            // 
            // caltarixFiltro_Vendedor_4
            // 
            this.caltarixFiltro_Vendedor_4.CALTARIX_Vendedor = null;
            this.caltarixFiltro_Vendedor_4.Location = new System.Drawing.Point(71, 100);
            this.caltarixFiltro_Vendedor_4.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Vendedor_4.Name = "caltarixFiltro_Vendedor_4";
            this.caltarixFiltro_Vendedor_4.Size = new System.Drawing.Size(552, 20);
            this.caltarixFiltro_Vendedor_4.TabIndex = 10;
            // 
            // textEdit_Comissao_V4
            // 
            this.textEdit_Comissao_V4.Location = new System.Drawing.Point(689, 100);
            this.textEdit_Comissao_V4.Name = "textEdit_Comissao_V4";
            this.textEdit_Comissao_V4.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Comissao_V4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Comissao_V4.Properties.ReadOnly = true;
            this.textEdit_Comissao_V4.Size = new System.Drawing.Size(134, 20);
            this.textEdit_Comissao_V4.StyleController = this.layoutControl1;
            this.textEdit_Comissao_V4.TabIndex = 11;
            this.textEdit_Comissao_V4.TabStop = false;
            // 
            // textEdit_DPV
            // 
            this.textEdit_DPV.Location = new System.Drawing.Point(49, 155);
            this.textEdit_DPV.Name = "textEdit_DPV";
            this.textEdit_DPV.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_DPV.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_DPV.Properties.ReadOnly = true;
            this.textEdit_DPV.Size = new System.Drawing.Size(144, 20);
            this.textEdit_DPV.StyleController = this.layoutControl1;
            this.textEdit_DPV.TabIndex = 12;
            this.textEdit_DPV.TabStop = false;
            // 
            // textEdit_Desconto_Extra
            // 
            this.textEdit_Desconto_Extra.Location = new System.Drawing.Point(294, 155);
            this.textEdit_Desconto_Extra.Name = "textEdit_Desconto_Extra";
            this.textEdit_Desconto_Extra.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Desconto_Extra.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Desconto_Extra.Properties.ReadOnly = true;
            this.textEdit_Desconto_Extra.Size = new System.Drawing.Size(149, 20);
            this.textEdit_Desconto_Extra.StyleController = this.layoutControl1;
            this.textEdit_Desconto_Extra.TabIndex = 13;
            this.textEdit_Desconto_Extra.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Vendedores,
            this.layoutControlGroup_Adicionais,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1040, 341);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Vendedores
            // 
            this.layoutControlGroup_Vendedores.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Vendedores.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Vendedores.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Vendedor_1,
            this.layoutControlItem_Comissao_V1,
            this.emptySpaceItem_Vendedor_1,
            this.layoutControlItem_Vendedor_2,
            this.layoutControlItem_Comissao_V2,
            this.emptySpaceItem_Vendedor_2,
            this.layoutControlItem_Vendedor_3,
            this.layoutControlItem_Comissao_V3,
            this.emptySpaceItem_Vendedor_3,
            this.layoutControlItem_Vendedor_4,
            this.layoutControlItem_Comissao_V4,
            this.emptySpaceItem_Vendedor_4});
            this.layoutControlGroup_Vendedores.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Vendedores.Name = "layoutControlGroup_Vendedores";
            this.layoutControlGroup_Vendedores.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Vendedores.Size = new System.Drawing.Size(1040, 127);
            this.layoutControlGroup_Vendedores.Text = "Vendedores e Alíquotas de Comissão";
            // 
            // layoutControlItem_Vendedor_1
            // 
            this.layoutControlItem_Vendedor_1.Control = this.caltarixFiltro_Vendedor_1;
            this.layoutControlItem_Vendedor_1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Vendedor_1.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Vendedor_1.MinSize = new System.Drawing.Size(168, 24);
            this.layoutControlItem_Vendedor_1.Name = "layoutControlItem_Vendedor_1";
            this.layoutControlItem_Vendedor_1.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem_Vendedor_1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Vendedor_1.Text = "Vendedor 1:";
            this.layoutControlItem_Vendedor_1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Vendedor_1.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItem_Vendedor_1.TextToControlDistance = 5;
            // 
            // layoutControlItem_Comissao_V1
            // 
            this.layoutControlItem_Comissao_V1.Control = this.textEdit_Comissao_V1;
            this.layoutControlItem_Comissao_V1.Location = new System.Drawing.Point(620, 0);
            this.layoutControlItem_Comissao_V1.Name = "layoutControlItem_Comissao_V1";
            this.layoutControlItem_Comissao_V1.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Comissao_V1.Text = "% Alíquota:";
            this.layoutControlItem_Comissao_V1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Comissao_V1.TextSize = new System.Drawing.Size(57, 13);
            this.layoutControlItem_Comissao_V1.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Vendedor_1
            // 
            this.emptySpaceItem_Vendedor_1.Location = new System.Drawing.Point(820, 0);
            this.emptySpaceItem_Vendedor_1.Name = "emptySpaceItem_Vendedor_1";
            this.emptySpaceItem_Vendedor_1.Size = new System.Drawing.Size(210, 24);
            // 
            // layoutControlItem_Vendedor_2
            // 
            this.layoutControlItem_Vendedor_2.Control = this.caltarixFiltro_Vendedor_2;
            this.layoutControlItem_Vendedor_2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Vendedor_2.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Vendedor_2.MinSize = new System.Drawing.Size(168, 24);
            this.layoutControlItem_Vendedor_2.Name = "layoutControlItem_Vendedor_2";
            this.layoutControlItem_Vendedor_2.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem_Vendedor_2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Vendedor_2.Text = "Vendedor 2:";
            this.layoutControlItem_Vendedor_2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Vendedor_2.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItem_Vendedor_2.TextToControlDistance = 5;
            // 
            // layoutControlItem_Comissao_V2
            // 
            this.layoutControlItem_Comissao_V2.Control = this.textEdit_Comissao_V2;
            this.layoutControlItem_Comissao_V2.Location = new System.Drawing.Point(620, 24);
            this.layoutControlItem_Comissao_V2.Name = "layoutControlItem_Comissao_V2";
            this.layoutControlItem_Comissao_V2.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Comissao_V2.Text = "% Alíquota:";
            this.layoutControlItem_Comissao_V2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Comissao_V2.TextSize = new System.Drawing.Size(57, 13);
            this.layoutControlItem_Comissao_V2.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Vendedor_2
            // 
            this.emptySpaceItem_Vendedor_2.Location = new System.Drawing.Point(820, 24);
            this.emptySpaceItem_Vendedor_2.Name = "emptySpaceItem_Vendedor_2";
            this.emptySpaceItem_Vendedor_2.Size = new System.Drawing.Size(210, 24);
            // 
            // layoutControlItem_Vendedor_3
            // 
            this.layoutControlItem_Vendedor_3.Control = this.caltarixFiltro_Vendedor_3;
            this.layoutControlItem_Vendedor_3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Vendedor_3.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Vendedor_3.MinSize = new System.Drawing.Size(168, 24);
            this.layoutControlItem_Vendedor_3.Name = "layoutControlItem_Vendedor_3";
            this.layoutControlItem_Vendedor_3.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem_Vendedor_3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Vendedor_3.Text = "Vendedor 3:";
            this.layoutControlItem_Vendedor_3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Vendedor_3.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItem_Vendedor_3.TextToControlDistance = 5;
            // 
            // layoutControlItem_Comissao_V3
            // 
            this.layoutControlItem_Comissao_V3.Control = this.textEdit_Comissao_V3;
            this.layoutControlItem_Comissao_V3.Location = new System.Drawing.Point(620, 48);
            this.layoutControlItem_Comissao_V3.Name = "layoutControlItem_Comissao_V3";
            this.layoutControlItem_Comissao_V3.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Comissao_V3.Text = "% Alíquota:";
            this.layoutControlItem_Comissao_V3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Comissao_V3.TextSize = new System.Drawing.Size(57, 13);
            this.layoutControlItem_Comissao_V3.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Vendedor_3
            // 
            this.emptySpaceItem_Vendedor_3.Location = new System.Drawing.Point(820, 48);
            this.emptySpaceItem_Vendedor_3.Name = "emptySpaceItem_Vendedor_3";
            this.emptySpaceItem_Vendedor_3.Size = new System.Drawing.Size(210, 24);
            // 
            // layoutControlItem_Vendedor_4
            // 
            this.layoutControlItem_Vendedor_4.Control = this.caltarixFiltro_Vendedor_4;
            this.layoutControlItem_Vendedor_4.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Vendedor_4.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Vendedor_4.MinSize = new System.Drawing.Size(168, 24);
            this.layoutControlItem_Vendedor_4.Name = "layoutControlItem_Vendedor_4";
            this.layoutControlItem_Vendedor_4.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem_Vendedor_4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Vendedor_4.Text = "Vendedor 4:";
            this.layoutControlItem_Vendedor_4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Vendedor_4.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItem_Vendedor_4.TextToControlDistance = 5;
            // 
            // layoutControlItem_Comissao_V4
            // 
            this.layoutControlItem_Comissao_V4.Control = this.textEdit_Comissao_V4;
            this.layoutControlItem_Comissao_V4.Location = new System.Drawing.Point(620, 72);
            this.layoutControlItem_Comissao_V4.Name = "layoutControlItem_Comissao_V4";
            this.layoutControlItem_Comissao_V4.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Comissao_V4.Text = "% Alíquota:";
            this.layoutControlItem_Comissao_V4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Comissao_V4.TextSize = new System.Drawing.Size(57, 13);
            this.layoutControlItem_Comissao_V4.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Vendedor_4
            // 
            this.emptySpaceItem_Vendedor_4.Location = new System.Drawing.Point(820, 72);
            this.emptySpaceItem_Vendedor_4.Name = "emptySpaceItem_Vendedor_4";
            this.emptySpaceItem_Vendedor_4.Size = new System.Drawing.Size(210, 24);
            // 
            // layoutControlGroup_Adicionais
            // 
            this.layoutControlGroup_Adicionais.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Adicionais.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Adicionais.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_DPV,
            this.layoutControlItem_Desconto_Extra,
            this.emptySpaceItem_Adicionais});
            this.layoutControlGroup_Adicionais.Location = new System.Drawing.Point(0, 127);
            this.layoutControlGroup_Adicionais.Name = "layoutControlGroup_Adicionais";
            this.layoutControlGroup_Adicionais.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Adicionais.Size = new System.Drawing.Size(1040, 55);
            this.layoutControlGroup_Adicionais.Text = "Campos Adicionais";
            this.layoutControlGroup_Adicionais.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem_DPV
            // 
            this.layoutControlItem_DPV.Control = this.textEdit_DPV;
            this.layoutControlItem_DPV.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_DPV.Name = "layoutControlItem_DPV";
            this.layoutControlItem_DPV.Size = new System.Drawing.Size(190, 24);
            this.layoutControlItem_DPV.Text = "% DPV:";
            this.layoutControlItem_DPV.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_DPV.TextSize = new System.Drawing.Size(37, 13);
            this.layoutControlItem_DPV.TextToControlDistance = 5;
            // 
            // layoutControlItem_Desconto_Extra
            // 
            this.layoutControlItem_Desconto_Extra.Control = this.textEdit_Desconto_Extra;
            this.layoutControlItem_Desconto_Extra.Location = new System.Drawing.Point(190, 0);
            this.layoutControlItem_Desconto_Extra.Name = "layoutControlItem_Desconto_Extra";
            this.layoutControlItem_Desconto_Extra.Size = new System.Drawing.Size(250, 24);
            this.layoutControlItem_Desconto_Extra.Text = "% Desconto Extra:";
            this.layoutControlItem_Desconto_Extra.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Desconto_Extra.TextSize = new System.Drawing.Size(92, 13);
            this.layoutControlItem_Desconto_Extra.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Adicionais
            // 
            this.emptySpaceItem_Adicionais.Location = new System.Drawing.Point(440, 0);
            this.emptySpaceItem_Adicionais.Name = "emptySpaceItem_Adicionais";
            this.emptySpaceItem_Adicionais.Size = new System.Drawing.Size(590, 24);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 182);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1040, 159);
            // 
            // uscOrcamento_Comissao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscOrcamento_Comissao";
            this.Size = new System.Drawing.Size(1040, 341);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comissao_V1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comissao_V2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comissao_V3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Comissao_V4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DPV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto_Extra.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Vendedores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comissao_V1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Vendedor_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comissao_V2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Vendedor_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comissao_V3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Vendedor_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Comissao_V4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Vendedor_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Adicionais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DPV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto_Extra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Adicionais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_1;
        private DevExpress.XtraEditors.TextEdit textEdit_Comissao_V1;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_2;
        private DevExpress.XtraEditors.TextEdit textEdit_Comissao_V2;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_3;
        private DevExpress.XtraEditors.TextEdit textEdit_Comissao_V3;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_4;
        private DevExpress.XtraEditors.TextEdit textEdit_Comissao_V4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Vendedores;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vendedor_1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Comissao_V1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Vendedor_1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vendedor_2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Comissao_V2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Vendedor_2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vendedor_3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Comissao_V3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Vendedor_3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vendedor_4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Comissao_V4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Vendedor_4;
        private DevExpress.XtraEditors.TextEdit textEdit_DPV;
        private DevExpress.XtraEditors.TextEdit textEdit_Desconto_Extra;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Adicionais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_DPV;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Desconto_Extra;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Adicionais;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
