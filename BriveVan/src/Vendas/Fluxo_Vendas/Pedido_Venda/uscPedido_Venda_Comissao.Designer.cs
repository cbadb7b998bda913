namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
    partial class uscPedido_Venda_Comissao
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            caltarixFiltro_Vendedor_1 = new Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            textEdit_Comissao_V1 = new DevExpress.XtraEditors.TextEdit();
            caltarixFiltro_Vendedor_2 = new Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            textEdit_Comissao_V2 = new DevExpress.XtraEditors.TextEdit();
            caltarixFiltro_Vendedor_3 = new Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            textEdit_Comissao_V3 = new DevExpress.XtraEditors.TextEdit();
            caltarixFiltro_Vendedor_4 = new Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            textEdit_Comissao_V4 = new DevExpress.XtraEditors.TextEdit();
            textEdit_DPV = new DevExpress.XtraEditors.TextEdit();
            textEdit_Desconto_Extra = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup_Vendedores = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Vendedor_1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Comissao_V1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Vendedor_1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Vendedor_2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Comissao_V2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Vendedor_2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Vendedor_3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Comissao_V3 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Vendedor_3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Vendedor_4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Comissao_V4 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Vendedor_4 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup_Adicionais = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_DPV = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Desconto_Extra = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Adicionais = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Comissao_V1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Comissao_V2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Comissao_V3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Comissao_V4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_DPV.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Desconto_Extra.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Vendedores).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Vendedor_1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Comissao_V1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Vendedor_1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Vendedor_2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Comissao_V2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Vendedor_2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Vendedor_3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Comissao_V3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Vendedor_3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Vendedor_4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Comissao_V4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Vendedor_4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Adicionais).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_DPV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Desconto_Extra).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Adicionais).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(caltarixFiltro_Vendedor_1);
            layoutControl1.Controls.Add(textEdit_Comissao_V1);
            layoutControl1.Controls.Add(caltarixFiltro_Vendedor_2);
            layoutControl1.Controls.Add(textEdit_Comissao_V2);
            layoutControl1.Controls.Add(caltarixFiltro_Vendedor_3);
            layoutControl1.Controls.Add(textEdit_Comissao_V3);
            layoutControl1.Controls.Add(caltarixFiltro_Vendedor_4);
            layoutControl1.Controls.Add(textEdit_Comissao_V4);
            layoutControl1.Controls.Add(textEdit_DPV);
            layoutControl1.Controls.Add(textEdit_Desconto_Extra);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(623, 431, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(1040, 341);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // caltarixFiltro_Vendedor_1
            // 
            caltarixFiltro_Vendedor_1.CALTARIX_Vendedor = null;
            caltarixFiltro_Vendedor_1.Location = new System.Drawing.Point(71, 28);
            caltarixFiltro_Vendedor_1.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Vendedor_1.Name = "caltarixFiltro_Vendedor_1";
            caltarixFiltro_Vendedor_1.Size = new System.Drawing.Size(552, 20);
            caltarixFiltro_Vendedor_1.TabIndex = 4;
            // 
            // textEdit_Comissao_V1
            // 
            textEdit_Comissao_V1.Location = new System.Drawing.Point(689, 28);
            textEdit_Comissao_V1.Name = "textEdit_Comissao_V1";
            textEdit_Comissao_V1.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Comissao_V1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Comissao_V1.Properties.ReadOnly = true;
            textEdit_Comissao_V1.Size = new System.Drawing.Size(134, 20);
            textEdit_Comissao_V1.StyleController = layoutControl1;
            textEdit_Comissao_V1.TabIndex = 5;
            textEdit_Comissao_V1.TabStop = false;
            // 
            // caltarixFiltro_Vendedor_2
            // 
            caltarixFiltro_Vendedor_2.CALTARIX_Vendedor = null;
            caltarixFiltro_Vendedor_2.Location = new System.Drawing.Point(71, 52);
            caltarixFiltro_Vendedor_2.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Vendedor_2.Name = "caltarixFiltro_Vendedor_2";
            caltarixFiltro_Vendedor_2.Size = new System.Drawing.Size(552, 20);
            caltarixFiltro_Vendedor_2.TabIndex = 6;
            // 
            // textEdit_Comissao_V2
            // 
            textEdit_Comissao_V2.Location = new System.Drawing.Point(689, 52);
            textEdit_Comissao_V2.Name = "textEdit_Comissao_V2";
            textEdit_Comissao_V2.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Comissao_V2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Comissao_V2.Properties.ReadOnly = true;
            textEdit_Comissao_V2.Size = new System.Drawing.Size(134, 20);
            textEdit_Comissao_V2.StyleController = layoutControl1;
            textEdit_Comissao_V2.TabIndex = 7;
            textEdit_Comissao_V2.TabStop = false;
            // 
            // caltarixFiltro_Vendedor_3
            // 
            caltarixFiltro_Vendedor_3.CALTARIX_Vendedor = null;
            caltarixFiltro_Vendedor_3.Location = new System.Drawing.Point(71, 76);
            caltarixFiltro_Vendedor_3.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Vendedor_3.Name = "caltarixFiltro_Vendedor_3";
            caltarixFiltro_Vendedor_3.Size = new System.Drawing.Size(552, 20);
            caltarixFiltro_Vendedor_3.TabIndex = 8;
            // 
            // textEdit_Comissao_V3
            // 
            textEdit_Comissao_V3.Location = new System.Drawing.Point(689, 76);
            textEdit_Comissao_V3.Name = "textEdit_Comissao_V3";
            textEdit_Comissao_V3.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Comissao_V3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Comissao_V3.Properties.ReadOnly = true;
            textEdit_Comissao_V3.Size = new System.Drawing.Size(134, 20);
            textEdit_Comissao_V3.StyleController = layoutControl1;
            textEdit_Comissao_V3.TabIndex = 9;
            textEdit_Comissao_V3.TabStop = false;
            // 
            // caltarixFiltro_Vendedor_4
            // 
            caltarixFiltro_Vendedor_4.CALTARIX_Vendedor = null;
            caltarixFiltro_Vendedor_4.Location = new System.Drawing.Point(71, 100);
            caltarixFiltro_Vendedor_4.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Vendedor_4.Name = "caltarixFiltro_Vendedor_4";
            caltarixFiltro_Vendedor_4.Size = new System.Drawing.Size(552, 20);
            caltarixFiltro_Vendedor_4.TabIndex = 10;
            // 
            // textEdit_Comissao_V4
            // 
            textEdit_Comissao_V4.Location = new System.Drawing.Point(689, 100);
            textEdit_Comissao_V4.Name = "textEdit_Comissao_V4";
            textEdit_Comissao_V4.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Comissao_V4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Comissao_V4.Properties.ReadOnly = true;
            textEdit_Comissao_V4.Size = new System.Drawing.Size(134, 20);
            textEdit_Comissao_V4.StyleController = layoutControl1;
            textEdit_Comissao_V4.TabIndex = 11;
            textEdit_Comissao_V4.TabStop = false;
            // 
            // textEdit_DPV
            // 
            textEdit_DPV.Location = new System.Drawing.Point(49, 155);
            textEdit_DPV.Name = "textEdit_DPV";
            textEdit_DPV.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_DPV.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_DPV.Properties.ReadOnly = true;
            textEdit_DPV.Size = new System.Drawing.Size(144, 20);
            textEdit_DPV.StyleController = layoutControl1;
            textEdit_DPV.TabIndex = 12;
            textEdit_DPV.TabStop = false;
            // 
            // textEdit_Desconto_Extra
            // 
            textEdit_Desconto_Extra.Location = new System.Drawing.Point(294, 155);
            textEdit_Desconto_Extra.Name = "textEdit_Desconto_Extra";
            textEdit_Desconto_Extra.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Desconto_Extra.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Desconto_Extra.Properties.ReadOnly = true;
            textEdit_Desconto_Extra.Size = new System.Drawing.Size(149, 20);
            textEdit_Desconto_Extra.StyleController = layoutControl1;
            textEdit_Desconto_Extra.TabIndex = 13;
            textEdit_Desconto_Extra.TabStop = false;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup_Vendedores, layoutControlGroup_Adicionais, emptySpaceItem1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(1040, 341);
            Root.TextVisible = false;
            // 
            // layoutControlGroup_Vendedores
            // 
            layoutControlGroup_Vendedores.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlGroup_Vendedores.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup_Vendedores.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Vendedor_1, layoutControlItem_Comissao_V1, emptySpaceItem_Vendedor_1, layoutControlItem_Vendedor_2, layoutControlItem_Comissao_V2, emptySpaceItem_Vendedor_2, layoutControlItem_Vendedor_3, layoutControlItem_Comissao_V3, emptySpaceItem_Vendedor_3, layoutControlItem_Vendedor_4, layoutControlItem_Comissao_V4, emptySpaceItem_Vendedor_4 });
            layoutControlGroup_Vendedores.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Vendedores.Name = "layoutControlGroup_Vendedores";
            layoutControlGroup_Vendedores.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup_Vendedores.Size = new System.Drawing.Size(1040, 127);
            layoutControlGroup_Vendedores.Text = "Vendedores e Alíquotas de Comissão";
            // 
            // layoutControlItem_Vendedor_1
            // 
            layoutControlItem_Vendedor_1.Control = caltarixFiltro_Vendedor_1;
            layoutControlItem_Vendedor_1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Vendedor_1.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem_Vendedor_1.MinSize = new System.Drawing.Size(168, 24);
            layoutControlItem_Vendedor_1.Name = "layoutControlItem_Vendedor_1";
            layoutControlItem_Vendedor_1.Size = new System.Drawing.Size(620, 24);
            layoutControlItem_Vendedor_1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Vendedor_1.Text = "Vendedor 1:";
            layoutControlItem_Vendedor_1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Vendedor_1.TextSize = new System.Drawing.Size(59, 13);
            layoutControlItem_Vendedor_1.TextToControlDistance = 5;
            // 
            // layoutControlItem_Comissao_V1
            // 
            layoutControlItem_Comissao_V1.Control = textEdit_Comissao_V1;
            layoutControlItem_Comissao_V1.Location = new System.Drawing.Point(620, 0);
            layoutControlItem_Comissao_V1.Name = "layoutControlItem_Comissao_V1";
            layoutControlItem_Comissao_V1.Size = new System.Drawing.Size(200, 24);
            layoutControlItem_Comissao_V1.Text = "% Alíquota:";
            layoutControlItem_Comissao_V1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Comissao_V1.TextSize = new System.Drawing.Size(57, 13);
            layoutControlItem_Comissao_V1.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Vendedor_1
            // 
            emptySpaceItem_Vendedor_1.Location = new System.Drawing.Point(820, 0);
            emptySpaceItem_Vendedor_1.Name = "emptySpaceItem_Vendedor_1";
            emptySpaceItem_Vendedor_1.Size = new System.Drawing.Size(210, 24);
            // 
            // layoutControlItem_Vendedor_2
            // 
            layoutControlItem_Vendedor_2.Control = caltarixFiltro_Vendedor_2;
            layoutControlItem_Vendedor_2.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Vendedor_2.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem_Vendedor_2.MinSize = new System.Drawing.Size(168, 24);
            layoutControlItem_Vendedor_2.Name = "layoutControlItem_Vendedor_2";
            layoutControlItem_Vendedor_2.Size = new System.Drawing.Size(620, 24);
            layoutControlItem_Vendedor_2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Vendedor_2.Text = "Vendedor 2:";
            layoutControlItem_Vendedor_2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Vendedor_2.TextSize = new System.Drawing.Size(59, 13);
            layoutControlItem_Vendedor_2.TextToControlDistance = 5;
            // 
            // layoutControlItem_Comissao_V2
            // 
            layoutControlItem_Comissao_V2.Control = textEdit_Comissao_V2;
            layoutControlItem_Comissao_V2.Location = new System.Drawing.Point(620, 24);
            layoutControlItem_Comissao_V2.Name = "layoutControlItem_Comissao_V2";
            layoutControlItem_Comissao_V2.Size = new System.Drawing.Size(200, 24);
            layoutControlItem_Comissao_V2.Text = "% Alíquota:";
            layoutControlItem_Comissao_V2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Comissao_V2.TextSize = new System.Drawing.Size(57, 13);
            layoutControlItem_Comissao_V2.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Vendedor_2
            // 
            emptySpaceItem_Vendedor_2.Location = new System.Drawing.Point(820, 24);
            emptySpaceItem_Vendedor_2.Name = "emptySpaceItem_Vendedor_2";
            emptySpaceItem_Vendedor_2.Size = new System.Drawing.Size(210, 24);
            // 
            // layoutControlItem_Vendedor_3
            // 
            layoutControlItem_Vendedor_3.Control = caltarixFiltro_Vendedor_3;
            layoutControlItem_Vendedor_3.Location = new System.Drawing.Point(0, 48);
            layoutControlItem_Vendedor_3.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem_Vendedor_3.MinSize = new System.Drawing.Size(168, 24);
            layoutControlItem_Vendedor_3.Name = "layoutControlItem_Vendedor_3";
            layoutControlItem_Vendedor_3.Size = new System.Drawing.Size(620, 24);
            layoutControlItem_Vendedor_3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Vendedor_3.Text = "Vendedor 3:";
            layoutControlItem_Vendedor_3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Vendedor_3.TextSize = new System.Drawing.Size(59, 13);
            layoutControlItem_Vendedor_3.TextToControlDistance = 5;
            // 
            // layoutControlItem_Comissao_V3
            // 
            layoutControlItem_Comissao_V3.Control = textEdit_Comissao_V3;
            layoutControlItem_Comissao_V3.Location = new System.Drawing.Point(620, 48);
            layoutControlItem_Comissao_V3.Name = "layoutControlItem_Comissao_V3";
            layoutControlItem_Comissao_V3.Size = new System.Drawing.Size(200, 24);
            layoutControlItem_Comissao_V3.Text = "% Alíquota:";
            layoutControlItem_Comissao_V3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Comissao_V3.TextSize = new System.Drawing.Size(57, 13);
            layoutControlItem_Comissao_V3.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Vendedor_3
            // 
            emptySpaceItem_Vendedor_3.Location = new System.Drawing.Point(820, 48);
            emptySpaceItem_Vendedor_3.Name = "emptySpaceItem_Vendedor_3";
            emptySpaceItem_Vendedor_3.Size = new System.Drawing.Size(210, 24);
            // 
            // layoutControlItem_Vendedor_4
            // 
            layoutControlItem_Vendedor_4.Control = caltarixFiltro_Vendedor_4;
            layoutControlItem_Vendedor_4.Location = new System.Drawing.Point(0, 72);
            layoutControlItem_Vendedor_4.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem_Vendedor_4.MinSize = new System.Drawing.Size(168, 24);
            layoutControlItem_Vendedor_4.Name = "layoutControlItem_Vendedor_4";
            layoutControlItem_Vendedor_4.Size = new System.Drawing.Size(620, 24);
            layoutControlItem_Vendedor_4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Vendedor_4.Text = "Vendedor 4:";
            layoutControlItem_Vendedor_4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Vendedor_4.TextSize = new System.Drawing.Size(59, 13);
            layoutControlItem_Vendedor_4.TextToControlDistance = 5;
            // 
            // layoutControlItem_Comissao_V4
            // 
            layoutControlItem_Comissao_V4.Control = textEdit_Comissao_V4;
            layoutControlItem_Comissao_V4.Location = new System.Drawing.Point(620, 72);
            layoutControlItem_Comissao_V4.Name = "layoutControlItem_Comissao_V4";
            layoutControlItem_Comissao_V4.Size = new System.Drawing.Size(200, 24);
            layoutControlItem_Comissao_V4.Text = "% Alíquota:";
            layoutControlItem_Comissao_V4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Comissao_V4.TextSize = new System.Drawing.Size(57, 13);
            layoutControlItem_Comissao_V4.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Vendedor_4
            // 
            emptySpaceItem_Vendedor_4.Location = new System.Drawing.Point(820, 72);
            emptySpaceItem_Vendedor_4.Name = "emptySpaceItem_Vendedor_4";
            emptySpaceItem_Vendedor_4.Size = new System.Drawing.Size(210, 24);
            // 
            // layoutControlGroup_Adicionais
            // 
            layoutControlGroup_Adicionais.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlGroup_Adicionais.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup_Adicionais.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_DPV, layoutControlItem_Desconto_Extra, emptySpaceItem_Adicionais });
            layoutControlGroup_Adicionais.Location = new System.Drawing.Point(0, 127);
            layoutControlGroup_Adicionais.Name = "layoutControlGroup_Adicionais";
            layoutControlGroup_Adicionais.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup_Adicionais.Size = new System.Drawing.Size(1040, 55);
            layoutControlGroup_Adicionais.Text = "Campos Adicionais";
            layoutControlGroup_Adicionais.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem_DPV
            // 
            layoutControlItem_DPV.Control = textEdit_DPV;
            layoutControlItem_DPV.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_DPV.Name = "layoutControlItem_DPV";
            layoutControlItem_DPV.Size = new System.Drawing.Size(190, 24);
            layoutControlItem_DPV.Text = "% DPV:";
            layoutControlItem_DPV.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_DPV.TextSize = new System.Drawing.Size(37, 13);
            layoutControlItem_DPV.TextToControlDistance = 5;
            // 
            // layoutControlItem_Desconto_Extra
            // 
            layoutControlItem_Desconto_Extra.Control = textEdit_Desconto_Extra;
            layoutControlItem_Desconto_Extra.Location = new System.Drawing.Point(190, 0);
            layoutControlItem_Desconto_Extra.Name = "layoutControlItem_Desconto_Extra";
            layoutControlItem_Desconto_Extra.Size = new System.Drawing.Size(250, 24);
            layoutControlItem_Desconto_Extra.Text = "% Desconto Extra:";
            layoutControlItem_Desconto_Extra.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Desconto_Extra.TextSize = new System.Drawing.Size(92, 13);
            layoutControlItem_Desconto_Extra.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Adicionais
            // 
            emptySpaceItem_Adicionais.Location = new System.Drawing.Point(440, 0);
            emptySpaceItem_Adicionais.Name = "emptySpaceItem_Adicionais";
            emptySpaceItem_Adicionais.Size = new System.Drawing.Size(590, 24);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new System.Drawing.Point(0, 182);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(1040, 159);
            // 
            // uscPedido_Venda_Comissao
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscPedido_Venda_Comissao";
            Size = new System.Drawing.Size(1040, 341);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_Comissao_V1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Comissao_V2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Comissao_V3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Comissao_V4.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_DPV.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Desconto_Extra.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Vendedores).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Vendedor_1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Comissao_V1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Vendedor_1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Vendedor_2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Comissao_V2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Vendedor_2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Vendedor_3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Comissao_V3).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Vendedor_3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Vendedor_4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Comissao_V4).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Vendedor_4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Adicionais).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_DPV).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Desconto_Extra).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Adicionais).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_1;
        private DevExpress.XtraEditors.TextEdit textEdit_Comissao_V1;
        private Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_2;
        private DevExpress.XtraEditors.TextEdit textEdit_Comissao_V2;
        private Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_3;
        private DevExpress.XtraEditors.TextEdit textEdit_Comissao_V3;
        private Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_4;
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
