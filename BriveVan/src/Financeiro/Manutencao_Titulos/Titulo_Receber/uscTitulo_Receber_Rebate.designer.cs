namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber
{
    partial class uscTitulo_Receber_Rebate
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.textEdit_Percentual = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Rebate = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Percentual = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Total = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Percentual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Rebate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Percentual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Percentual);
            this.layoutControl1.Controls.Add(this.textEdit_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_Total);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(800, 58);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Percentual
            // 
            this.textEdit_Percentual.Location = new System.Drawing.Point(72, 26);
            this.textEdit_Percentual.Name = "textEdit_Percentual";
            this.textEdit_Percentual.Size = new System.Drawing.Size(115, 20);
            this.textEdit_Percentual.StyleController = this.layoutControl1;
            this.textEdit_Percentual.TabIndex = 0;
            // 
            // textEdit_Valor
            // 
            this.textEdit_Valor.Location = new System.Drawing.Point(224, 26);
            this.textEdit_Valor.Name = "textEdit_Valor";
            this.textEdit_Valor.Size = new System.Drawing.Size(169, 20);
            this.textEdit_Valor.StyleController = this.layoutControl1;
            this.textEdit_Valor.TabIndex = 1;
            // 
            // textEdit_Total
            // 
            this.textEdit_Total.Location = new System.Drawing.Point(476, 26);
            this.textEdit_Total.Name = "textEdit_Total";
            this.textEdit_Total.Size = new System.Drawing.Size(153, 20);
            this.textEdit_Total.StyleController = this.layoutControl1;
            this.textEdit_Total.TabIndex = 2;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Rebate});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(800, 58);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Rebate
            // 
            this.layoutControlGroup_Rebate.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Percentual,
            this.layoutControlItem_Valor,
            this.layoutControlItem_Total,
            this.emptySpaceItem1});
            this.layoutControlGroup_Rebate.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Rebate.Name = "layoutControlGroup_Rebate";
            this.layoutControlGroup_Rebate.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Rebate.Size = new System.Drawing.Size(800, 58);
            this.layoutControlGroup_Rebate.Text = "Rebate";
            // 
            // layoutControlItem_Percentual
            // 
            this.layoutControlItem_Percentual.Control = this.textEdit_Percentual;
            this.layoutControlItem_Percentual.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Percentual.MaxSize = new System.Drawing.Size(186, 24);
            this.layoutControlItem_Percentual.MinSize = new System.Drawing.Size(186, 24);
            this.layoutControlItem_Percentual.Name = "layoutControlItem_Percentual";
            this.layoutControlItem_Percentual.Size = new System.Drawing.Size(186, 31);
            this.layoutControlItem_Percentual.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Percentual.Text = "Percentual:";
            this.layoutControlItem_Percentual.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItem_Valor
            // 
            this.layoutControlItem_Valor.Control = this.textEdit_Valor;
            this.layoutControlItem_Valor.Location = new System.Drawing.Point(186, 0);
            this.layoutControlItem_Valor.MaxSize = new System.Drawing.Size(206, 24);
            this.layoutControlItem_Valor.MinSize = new System.Drawing.Size(206, 24);
            this.layoutControlItem_Valor.Name = "layoutControlItem_Valor";
            this.layoutControlItem_Valor.Size = new System.Drawing.Size(206, 31);
            this.layoutControlItem_Valor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Valor.Text = "Valor:";
            this.layoutControlItem_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Valor.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem_Valor.TextToControlDistance = 5;
            // 
            // layoutControlItem_Total
            // 
            this.layoutControlItem_Total.Control = this.textEdit_Total;
            this.layoutControlItem_Total.Location = new System.Drawing.Point(392, 0);
            this.layoutControlItem_Total.MaxSize = new System.Drawing.Size(236, 24);
            this.layoutControlItem_Total.MinSize = new System.Drawing.Size(236, 24);
            this.layoutControlItem_Total.Name = "layoutControlItem_Total";
            this.layoutControlItem_Total.Size = new System.Drawing.Size(236, 31);
            this.layoutControlItem_Total.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Total.Text = "Total Rebatido:";
            this.layoutControlItem_Total.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Total.TextSize = new System.Drawing.Size(74, 13);
            this.layoutControlItem_Total.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(628, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(166, 31);
            // 
            // uscTitulo_Receber_Rebate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscTitulo_Receber_Rebate";
            this.Size = new System.Drawing.Size(800, 58);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Percentual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Rebate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Percentual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
