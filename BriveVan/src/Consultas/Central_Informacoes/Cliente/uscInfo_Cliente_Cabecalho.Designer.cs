namespace BriveVan.Consultas.Central_Informacoes.Cliente
{
    partial class uscInfo_Cliente_Cabecalho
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_Cliente_Cabecalho));
            this.layoutControl_Cabecalho = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Razao_Social = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Cidade = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Situacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Vendedor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Limite_Credito = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Ultimo_Pedido = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Ultima_Nota = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_Aberto = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_Vencido = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Razao_Social = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Vendedor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Limite_Credito = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ultimo_Pedido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ultima_Nota = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Aberto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Vencido = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Cabecalho)).BeginInit();
            this.layoutControl_Cabecalho.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Razao_Social.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vendedor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Limite_Credito.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ultimo_Pedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ultima_Nota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Aberto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Vencido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Razao_Social)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Limite_Credito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ultimo_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ultima_Nota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Aberto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Vencido)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Cabecalho
            // 
            this.layoutControl_Cabecalho.Controls.Add(this.textEdit_Razao_Social);
            this.layoutControl_Cabecalho.Controls.Add(this.textEdit_Cidade);
            this.layoutControl_Cabecalho.Controls.Add(this.textEdit_Situacao);
            this.layoutControl_Cabecalho.Controls.Add(this.textEdit_Vendedor);
            this.layoutControl_Cabecalho.Controls.Add(this.textEdit_Limite_Credito);
            this.layoutControl_Cabecalho.Controls.Add(this.textEdit_Ultimo_Pedido);
            this.layoutControl_Cabecalho.Controls.Add(this.textEdit_Ultima_Nota);
            this.layoutControl_Cabecalho.Controls.Add(this.textEdit_Valor_Aberto);
            this.layoutControl_Cabecalho.Controls.Add(this.textEdit_Valor_Vencido);
            resources.ApplyResources(this.layoutControl_Cabecalho, "layoutControl_Cabecalho");
            this.layoutControl_Cabecalho.Name = "layoutControl_Cabecalho";
            this.layoutControl_Cabecalho.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(889, 447, 650, 400);
            this.layoutControl_Cabecalho.Root = this.Root;
            // 
            // textEdit_Razao_Social
            // 
            resources.ApplyResources(this.textEdit_Razao_Social, "textEdit_Razao_Social");
            this.textEdit_Razao_Social.Name = "textEdit_Razao_Social";
            this.textEdit_Razao_Social.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit_Razao_Social.Properties.Appearance.Font")));
            this.textEdit_Razao_Social.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Razao_Social.Properties.ReadOnly = true;
            this.textEdit_Razao_Social.StyleController = this.layoutControl_Cabecalho;
            // 
            // textEdit_Cidade
            // 
            resources.ApplyResources(this.textEdit_Cidade, "textEdit_Cidade");
            this.textEdit_Cidade.Name = "textEdit_Cidade";
            this.textEdit_Cidade.Properties.ReadOnly = true;
            this.textEdit_Cidade.StyleController = this.layoutControl_Cabecalho;
            // 
            // textEdit_Situacao
            // 
            resources.ApplyResources(this.textEdit_Situacao, "textEdit_Situacao");
            this.textEdit_Situacao.Name = "textEdit_Situacao";
            this.textEdit_Situacao.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit_Situacao.Properties.Appearance.Font")));
            this.textEdit_Situacao.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Situacao.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Situacao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Situacao.Properties.ReadOnly = true;
            this.textEdit_Situacao.StyleController = this.layoutControl_Cabecalho;
            // 
            // textEdit_Vendedor
            // 
            resources.ApplyResources(this.textEdit_Vendedor, "textEdit_Vendedor");
            this.textEdit_Vendedor.Name = "textEdit_Vendedor";
            this.textEdit_Vendedor.Properties.ReadOnly = true;
            this.textEdit_Vendedor.StyleController = this.layoutControl_Cabecalho;
            // 
            // textEdit_Limite_Credito
            // 
            resources.ApplyResources(this.textEdit_Limite_Credito, "textEdit_Limite_Credito");
            this.textEdit_Limite_Credito.Name = "textEdit_Limite_Credito";
            this.textEdit_Limite_Credito.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Limite_Credito.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Limite_Credito.Properties.ReadOnly = true;
            this.textEdit_Limite_Credito.StyleController = this.layoutControl_Cabecalho;
            // 
            // textEdit_Ultimo_Pedido
            // 
            resources.ApplyResources(this.textEdit_Ultimo_Pedido, "textEdit_Ultimo_Pedido");
            this.textEdit_Ultimo_Pedido.Name = "textEdit_Ultimo_Pedido";
            this.textEdit_Ultimo_Pedido.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Ultimo_Pedido.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Ultimo_Pedido.Properties.ReadOnly = true;
            this.textEdit_Ultimo_Pedido.StyleController = this.layoutControl_Cabecalho;
            // 
            // textEdit_Ultima_Nota
            // 
            resources.ApplyResources(this.textEdit_Ultima_Nota, "textEdit_Ultima_Nota");
            this.textEdit_Ultima_Nota.Name = "textEdit_Ultima_Nota";
            this.textEdit_Ultima_Nota.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Ultima_Nota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Ultima_Nota.Properties.ReadOnly = true;
            this.textEdit_Ultima_Nota.StyleController = this.layoutControl_Cabecalho;
            // 
            // textEdit_Valor_Aberto
            // 
            resources.ApplyResources(this.textEdit_Valor_Aberto, "textEdit_Valor_Aberto");
            this.textEdit_Valor_Aberto.Name = "textEdit_Valor_Aberto";
            this.textEdit_Valor_Aberto.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit_Valor_Aberto.Properties.Appearance.Font")));
            this.textEdit_Valor_Aberto.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Valor_Aberto.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor_Aberto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor_Aberto.Properties.ReadOnly = true;
            this.textEdit_Valor_Aberto.StyleController = this.layoutControl_Cabecalho;
            // 
            // textEdit_Valor_Vencido
            // 
            resources.ApplyResources(this.textEdit_Valor_Vencido, "textEdit_Valor_Vencido");
            this.textEdit_Valor_Vencido.Name = "textEdit_Valor_Vencido";
            this.textEdit_Valor_Vencido.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit_Valor_Vencido.Properties.Appearance.Font")));
            this.textEdit_Valor_Vencido.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Valor_Vencido.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor_Vencido.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor_Vencido.Properties.ReadOnly = true;
            this.textEdit_Valor_Vencido.StyleController = this.layoutControl_Cabecalho;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Razao_Social,
            this.layoutControlItem_Cidade,
            this.layoutControlItem_Situacao,
            this.layoutControlItem_Vendedor,
            this.layoutControlItem_Limite_Credito,
            this.layoutControlItem_Ultimo_Pedido,
            this.layoutControlItem_Ultima_Nota,
            this.layoutControlItem_Valor_Aberto,
            this.layoutControlItem_Valor_Vencido});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1100, 46);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Razao_Social
            // 
            this.layoutControlItem_Razao_Social.Control = this.textEdit_Razao_Social;
            this.layoutControlItem_Razao_Social.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Razao_Social.MinSize = new System.Drawing.Size(68, 42);
            this.layoutControlItem_Razao_Social.Name = "layoutControlItem_Razao_Social";
            this.layoutControlItem_Razao_Social.Size = new System.Drawing.Size(180, 46);
            this.layoutControlItem_Razao_Social.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Razao_Social, "layoutControlItem_Razao_Social");
            this.layoutControlItem_Razao_Social.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Razao_Social.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Razao_Social.TextSize = new System.Drawing.Size(64, 13);
            this.layoutControlItem_Razao_Social.TextToControlDistance = 5;
            // 
            // layoutControlItem_Cidade
            // 
            this.layoutControlItem_Cidade.Control = this.textEdit_Cidade;
            this.layoutControlItem_Cidade.Location = new System.Drawing.Point(180, 0);
            this.layoutControlItem_Cidade.MinSize = new System.Drawing.Size(68, 42);
            this.layoutControlItem_Cidade.Name = "layoutControlItem_Cidade";
            this.layoutControlItem_Cidade.Size = new System.Drawing.Size(146, 46);
            this.layoutControlItem_Cidade.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Cidade, "layoutControlItem_Cidade");
            this.layoutControlItem_Cidade.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Cidade.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Cidade.TextSize = new System.Drawing.Size(54, 13);
            this.layoutControlItem_Cidade.TextToControlDistance = 5;
            // 
            // layoutControlItem_Situacao
            // 
            this.layoutControlItem_Situacao.Control = this.textEdit_Situacao;
            this.layoutControlItem_Situacao.Location = new System.Drawing.Point(326, 0);
            this.layoutControlItem_Situacao.MaxSize = new System.Drawing.Size(94, 46);
            this.layoutControlItem_Situacao.MinSize = new System.Drawing.Size(94, 46);
            this.layoutControlItem_Situacao.Name = "layoutControlItem_Situacao";
            this.layoutControlItem_Situacao.Size = new System.Drawing.Size(94, 46);
            this.layoutControlItem_Situacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Situacao, "layoutControlItem_Situacao");
            this.layoutControlItem_Situacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Situacao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Situacao.TextSize = new System.Drawing.Size(45, 13);
            this.layoutControlItem_Situacao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Vendedor
            // 
            this.layoutControlItem_Vendedor.Control = this.textEdit_Vendedor;
            this.layoutControlItem_Vendedor.Location = new System.Drawing.Point(420, 0);
            this.layoutControlItem_Vendedor.MaxSize = new System.Drawing.Size(120, 0);
            this.layoutControlItem_Vendedor.MinSize = new System.Drawing.Size(120, 42);
            this.layoutControlItem_Vendedor.Name = "layoutControlItem_Vendedor";
            this.layoutControlItem_Vendedor.Size = new System.Drawing.Size(120, 46);
            this.layoutControlItem_Vendedor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Vendedor, "layoutControlItem_Vendedor");
            this.layoutControlItem_Vendedor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Vendedor.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Vendedor.TextSize = new System.Drawing.Size(50, 13);
            this.layoutControlItem_Vendedor.TextToControlDistance = 5;
            // 
            // layoutControlItem_Limite_Credito
            // 
            this.layoutControlItem_Limite_Credito.Control = this.textEdit_Limite_Credito;
            this.layoutControlItem_Limite_Credito.Location = new System.Drawing.Point(540, 0);
            this.layoutControlItem_Limite_Credito.MaxSize = new System.Drawing.Size(100, 0);
            this.layoutControlItem_Limite_Credito.MinSize = new System.Drawing.Size(100, 42);
            this.layoutControlItem_Limite_Credito.Name = "layoutControlItem_Limite_Credito";
            this.layoutControlItem_Limite_Credito.Size = new System.Drawing.Size(100, 46);
            this.layoutControlItem_Limite_Credito.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Limite_Credito, "layoutControlItem_Limite_Credito");
            this.layoutControlItem_Limite_Credito.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Limite_Credito.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Limite_Credito.TextSize = new System.Drawing.Size(84, 13);
            this.layoutControlItem_Limite_Credito.TextToControlDistance = 5;
            // 
            // layoutControlItem_Ultimo_Pedido
            // 
            this.layoutControlItem_Ultimo_Pedido.Control = this.textEdit_Ultimo_Pedido;
            this.layoutControlItem_Ultimo_Pedido.Location = new System.Drawing.Point(640, 0);
            this.layoutControlItem_Ultimo_Pedido.MaxSize = new System.Drawing.Size(125, 0);
            this.layoutControlItem_Ultimo_Pedido.MinSize = new System.Drawing.Size(125, 42);
            this.layoutControlItem_Ultimo_Pedido.Name = "layoutControlItem_Ultimo_Pedido";
            this.layoutControlItem_Ultimo_Pedido.Size = new System.Drawing.Size(125, 46);
            this.layoutControlItem_Ultimo_Pedido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Ultimo_Pedido, "layoutControlItem_Ultimo_Pedido");
            this.layoutControlItem_Ultimo_Pedido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Ultimo_Pedido.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Ultimo_Pedido.TextSize = new System.Drawing.Size(68, 13);
            this.layoutControlItem_Ultimo_Pedido.TextToControlDistance = 5;
            // 
            // layoutControlItem_Ultima_Nota
            // 
            this.layoutControlItem_Ultima_Nota.Control = this.textEdit_Ultima_Nota;
            this.layoutControlItem_Ultima_Nota.Location = new System.Drawing.Point(765, 0);
            this.layoutControlItem_Ultima_Nota.MaxSize = new System.Drawing.Size(125, 0);
            this.layoutControlItem_Ultima_Nota.MinSize = new System.Drawing.Size(125, 42);
            this.layoutControlItem_Ultima_Nota.Name = "layoutControlItem_Ultima_Nota";
            this.layoutControlItem_Ultima_Nota.Size = new System.Drawing.Size(125, 46);
            this.layoutControlItem_Ultima_Nota.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Ultima_Nota, "layoutControlItem_Ultima_Nota");
            this.layoutControlItem_Ultima_Nota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Ultima_Nota.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Ultima_Nota.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItem_Ultima_Nota.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor_Aberto
            // 
            this.layoutControlItem_Valor_Aberto.Control = this.textEdit_Valor_Aberto;
            this.layoutControlItem_Valor_Aberto.Location = new System.Drawing.Point(890, 0);
            this.layoutControlItem_Valor_Aberto.MaxSize = new System.Drawing.Size(105, 0);
            this.layoutControlItem_Valor_Aberto.MinSize = new System.Drawing.Size(105, 42);
            this.layoutControlItem_Valor_Aberto.Name = "layoutControlItem_Valor_Aberto";
            this.layoutControlItem_Valor_Aberto.Size = new System.Drawing.Size(105, 46);
            this.layoutControlItem_Valor_Aberto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Valor_Aberto, "layoutControlItem_Valor_Aberto");
            this.layoutControlItem_Valor_Aberto.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Valor_Aberto.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Valor_Aberto.TextSize = new System.Drawing.Size(54, 13);
            this.layoutControlItem_Valor_Aberto.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor_Vencido
            // 
            this.layoutControlItem_Valor_Vencido.Control = this.textEdit_Valor_Vencido;
            this.layoutControlItem_Valor_Vencido.Location = new System.Drawing.Point(995, 0);
            this.layoutControlItem_Valor_Vencido.MaxSize = new System.Drawing.Size(105, 0);
            this.layoutControlItem_Valor_Vencido.MinSize = new System.Drawing.Size(105, 42);
            this.layoutControlItem_Valor_Vencido.Name = "layoutControlItem_Valor_Vencido";
            this.layoutControlItem_Valor_Vencido.Size = new System.Drawing.Size(105, 46);
            this.layoutControlItem_Valor_Vencido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Valor_Vencido, "layoutControlItem_Valor_Vencido");
            this.layoutControlItem_Valor_Vencido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Valor_Vencido.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Valor_Vencido.TextSize = new System.Drawing.Size(41, 13);
            this.layoutControlItem_Valor_Vencido.TextToControlDistance = 5;
            // 
            // uscInfo_Cliente_Cabecalho
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Cabecalho);
            this.Name = "uscInfo_Cliente_Cabecalho";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Cabecalho)).EndInit();
            this.layoutControl_Cabecalho.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Razao_Social.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vendedor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Limite_Credito.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ultimo_Pedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ultima_Nota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Aberto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Vencido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Razao_Social)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Limite_Credito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ultimo_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ultima_Nota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Aberto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Vencido)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl_Cabecalho;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Razao_Social;
        private DevExpress.XtraEditors.TextEdit textEdit_Cidade;
        private DevExpress.XtraEditors.TextEdit textEdit_Situacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Vendedor;
        private DevExpress.XtraEditors.TextEdit textEdit_Limite_Credito;
        private DevExpress.XtraEditors.TextEdit textEdit_Ultimo_Pedido;
        private DevExpress.XtraEditors.TextEdit textEdit_Ultima_Nota;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Aberto;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Vencido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Razao_Social;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Situacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vendedor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Limite_Credito;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ultimo_Pedido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ultima_Nota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Aberto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Vencido;
    }
}
