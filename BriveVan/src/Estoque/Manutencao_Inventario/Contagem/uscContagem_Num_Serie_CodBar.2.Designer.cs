namespace BriveVan.Estoque.Manutencao_Inventario.Contagem
{
    partial class uscContagem_Num_Serie_CodBar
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
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_Series_Novas = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Tamanho_Livre = new DevExpress.XtraEditors.CheckEdit();
            this.svgImageBox_Alerta = new DevExpress.XtraEditors.SvgImageBox();
            this.memoEdit_Mensagem = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Barras = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tam_Serie_Livre = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Serie_Nova = new DevExpress.XtraLayout.LayoutControlItem();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.textEdit_Ultimo = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Series_Novas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Tamanho_Livre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox_Alerta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Mensagem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Barras.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tam_Serie_Livre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie_Nova)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ultimo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Ultimo);
            this.layoutControl1.Controls.Add(this.checkEdit_Series_Novas);
            this.layoutControl1.Controls.Add(this.checkEdit_Tamanho_Livre);
            this.layoutControl1.Controls.Add(this.svgImageBox_Alerta);
            this.layoutControl1.Controls.Add(this.memoEdit_Mensagem);
            this.layoutControl1.Controls.Add(this.textEdit_Barras);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(654, 374, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(927, 185);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEdit_Series_Novas
            // 
            this.checkEdit_Series_Novas.Location = new System.Drawing.Point(293, 157);
            this.checkEdit_Series_Novas.Name = "checkEdit_Series_Novas";
            this.checkEdit_Series_Novas.Properties.Caption = "Permitir Séries Novas (não localizadas)";
            this.checkEdit_Series_Novas.Size = new System.Drawing.Size(212, 20);
            this.checkEdit_Series_Novas.StyleController = this.layoutControl1;
            this.checkEdit_Series_Novas.TabIndex = 12;
            // 
            // checkEdit_Tamanho_Livre
            // 
            this.checkEdit_Tamanho_Livre.Location = new System.Drawing.Point(2, 157);
            this.checkEdit_Tamanho_Livre.Name = "checkEdit_Tamanho_Livre";
            this.checkEdit_Tamanho_Livre.Properties.Caption = "Leitura sem restrição de Tamanho no Número de Série";
            this.checkEdit_Tamanho_Livre.Size = new System.Drawing.Size(287, 20);
            this.checkEdit_Tamanho_Livre.StyleController = this.layoutControl1;
            this.checkEdit_Tamanho_Livre.TabIndex = 11;
            // 
            // svgImageBox_Alerta
            // 
            this.svgImageBox_Alerta.Location = new System.Drawing.Point(2, 48);
            this.svgImageBox_Alerta.Name = "svgImageBox_Alerta";
            this.svgImageBox_Alerta.Size = new System.Drawing.Size(111, 105);
            this.svgImageBox_Alerta.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            this.svgImageBox_Alerta.TabIndex = 10;
            this.svgImageBox_Alerta.Text = "svgImageBox1";
            // 
            // memoEdit_Mensagem
            // 
            this.memoEdit_Mensagem.EditValue = "Aguardando Leitura...";
            this.memoEdit_Mensagem.Location = new System.Drawing.Point(117, 48);
            this.memoEdit_Mensagem.Name = "memoEdit_Mensagem";
            this.memoEdit_Mensagem.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memoEdit_Mensagem.Properties.Appearance.ForeColor = System.Drawing.Color.Green;
            this.memoEdit_Mensagem.Properties.Appearance.Options.UseFont = true;
            this.memoEdit_Mensagem.Properties.Appearance.Options.UseForeColor = true;
            this.memoEdit_Mensagem.Properties.Appearance.Options.UseTextOptions = true;
            this.memoEdit_Mensagem.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.memoEdit_Mensagem.Properties.ReadOnly = true;
            this.memoEdit_Mensagem.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit_Mensagem.Size = new System.Drawing.Size(808, 105);
            this.memoEdit_Mensagem.StyleController = this.layoutControl1;
            this.memoEdit_Mensagem.TabIndex = 9;
            // 
            // textEdit_Barras
            // 
            this.textEdit_Barras.EditValue = "";
            this.textEdit_Barras.Location = new System.Drawing.Point(2, 2);
            this.textEdit_Barras.Name = "textEdit_Barras";
            this.textEdit_Barras.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textEdit_Barras.Properties.Appearance.Font = new System.Drawing.Font("Code 128", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.textEdit_Barras.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit_Barras.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Barras.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Barras.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Barras.Size = new System.Drawing.Size(923, 42);
            this.textEdit_Barras.StyleController = this.layoutControl1;
            this.textEdit_Barras.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem_Tam_Serie_Livre,
            this.layoutControlItem_Serie_Nova,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(927, 185);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Barras;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(927, 46);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.memoEdit_Mensagem;
            this.layoutControlItem6.Location = new System.Drawing.Point(115, 46);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 109);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(14, 109);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(812, 109);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.svgImageBox_Alerta;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(115, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(115, 4);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(115, 109);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem_Tam_Serie_Livre
            // 
            this.layoutControlItem_Tam_Serie_Livre.Control = this.checkEdit_Tamanho_Livre;
            this.layoutControlItem_Tam_Serie_Livre.Location = new System.Drawing.Point(0, 155);
            this.layoutControlItem_Tam_Serie_Livre.MaxSize = new System.Drawing.Size(291, 24);
            this.layoutControlItem_Tam_Serie_Livre.MinSize = new System.Drawing.Size(291, 24);
            this.layoutControlItem_Tam_Serie_Livre.Name = "layoutControlItem_Tam_Serie_Livre";
            this.layoutControlItem_Tam_Serie_Livre.Size = new System.Drawing.Size(291, 30);
            this.layoutControlItem_Tam_Serie_Livre.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Tam_Serie_Livre.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Tam_Serie_Livre.TextVisible = false;
            // 
            // layoutControlItem_Serie_Nova
            // 
            this.layoutControlItem_Serie_Nova.Control = this.checkEdit_Series_Novas;
            this.layoutControlItem_Serie_Nova.Location = new System.Drawing.Point(291, 155);
            this.layoutControlItem_Serie_Nova.MaxSize = new System.Drawing.Size(216, 24);
            this.layoutControlItem_Serie_Nova.MinSize = new System.Drawing.Size(216, 24);
            this.layoutControlItem_Serie_Nova.Name = "layoutControlItem_Serie_Nova";
            this.layoutControlItem_Serie_Nova.Size = new System.Drawing.Size(216, 30);
            this.layoutControlItem_Serie_Nova.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Serie_Nova.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Serie_Nova.TextVisible = false;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("highimportance", "image://svgimages/outlook inspired/highimportance.svg");
            this.svgImageCollection.Add("actions_checkcircled", "image://svgimages/icon builder/actions_checkcircled.svg");
            // 
            // textEdit_Ultimo
            // 
            this.textEdit_Ultimo.Location = new System.Drawing.Point(610, 157);
            this.textEdit_Ultimo.Name = "textEdit_Ultimo";
            this.textEdit_Ultimo.Properties.ReadOnly = true;
            this.textEdit_Ultimo.Size = new System.Drawing.Size(315, 20);
            this.textEdit_Ultimo.StyleController = this.layoutControl1;
            this.textEdit_Ultimo.TabIndex = 13;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Ultimo;
            this.layoutControlItem2.Location = new System.Drawing.Point(507, 155);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(420, 30);
            this.layoutControlItem2.Text = "Último com sucesso:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(96, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // uscContagem_Num_Serie_CodBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscContagem_Num_Serie_CodBar";
            this.Size = new System.Drawing.Size(927, 185);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Series_Novas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Tamanho_Livre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox_Alerta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Mensagem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Barras.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tam_Serie_Livre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie_Nova)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ultimo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Barras;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Mensagem;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox_Alerta;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Tamanho_Livre;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tam_Serie_Livre;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Series_Novas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Serie_Nova;
        private DevExpress.XtraEditors.TextEdit textEdit_Ultimo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
