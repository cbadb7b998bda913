namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_Outros_Diversos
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNota_Fiscal_Propria_Outros_Diversos));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_NSU = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_NSU_Data = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Arquivamento = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Tipo_Nota = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_ECF_COO = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Forcar_Estoque = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Troca_Selo_ID = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pkey = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_NSU = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_NSU_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Arquivamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Nota = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ECF_COO = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Forcar_Estoque = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Forcar_Estoque = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Troca_Selo_ID = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pkey = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NSU.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NSU_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Arquivamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Nota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ECF_COO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Troca_Selo_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pkey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_NSU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_NSU_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Arquivamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Nota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ECF_COO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Forcar_Estoque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Forcar_Estoque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Troca_Selo_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pkey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_NSU);
            this.layoutControl1.Controls.Add(this.textEdit_NSU_Data);
            this.layoutControl1.Controls.Add(this.textEdit_Arquivamento);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Tipo_Nota);
            this.layoutControl1.Controls.Add(this.textEdit_ECF_COO);
            this.layoutControl1.Controls.Add(this.simpleButton_Forcar_Estoque);
            this.layoutControl1.Controls.Add(this.textEdit_Troca_Selo_ID);
            this.layoutControl1.Controls.Add(this.textEdit_Pkey);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(980, 210);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_NSU
            // 
            this.textEdit_NSU.Location = new System.Drawing.Point(177, 2);
            this.textEdit_NSU.Name = "textEdit_NSU";
            this.textEdit_NSU.Properties.ReadOnly = true;
            this.textEdit_NSU.Size = new System.Drawing.Size(311, 20);
            this.textEdit_NSU.StyleController = this.layoutControl1;
            this.textEdit_NSU.TabIndex = 4;
            this.textEdit_NSU.TabStop = false;
            // 
            // textEdit_NSU_Data
            // 
            this.textEdit_NSU_Data.Location = new System.Drawing.Point(567, 2);
            this.textEdit_NSU_Data.Name = "textEdit_NSU_Data";
            this.textEdit_NSU_Data.Properties.ReadOnly = true;
            this.textEdit_NSU_Data.Size = new System.Drawing.Size(342, 20);
            this.textEdit_NSU_Data.StyleController = this.layoutControl1;
            this.textEdit_NSU_Data.TabIndex = 5;
            this.textEdit_NSU_Data.TabStop = false;
            // 
            // textEdit_Arquivamento
            // 
            this.textEdit_Arquivamento.Location = new System.Drawing.Point(177, 26);
            this.textEdit_Arquivamento.Name = "textEdit_Arquivamento";
            this.textEdit_Arquivamento.Properties.ReadOnly = true;
            this.textEdit_Arquivamento.Size = new System.Drawing.Size(311, 20);
            this.textEdit_Arquivamento.StyleController = this.layoutControl1;
            this.textEdit_Arquivamento.TabIndex = 6;
            this.textEdit_Arquivamento.TabStop = false;
            // 
            // comboBoxEdit_Tipo_Nota
            // 
            this.comboBoxEdit_Tipo_Nota.Location = new System.Drawing.Point(567, 26);
            this.comboBoxEdit_Tipo_Nota.Name = "comboBoxEdit_Tipo_Nota";
            this.comboBoxEdit_Tipo_Nota.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Nota.Properties.ReadOnly = true;
            this.comboBoxEdit_Tipo_Nota.Size = new System.Drawing.Size(342, 20);
            this.comboBoxEdit_Tipo_Nota.StyleController = this.layoutControl1;
            this.comboBoxEdit_Tipo_Nota.TabIndex = 7;
            this.comboBoxEdit_Tipo_Nota.TabStop = false;
            // 
            // textEdit_ECF_COO
            // 
            this.textEdit_ECF_COO.Location = new System.Drawing.Point(177, 50);
            this.textEdit_ECF_COO.Name = "textEdit_ECF_COO";
            this.textEdit_ECF_COO.Properties.ReadOnly = true;
            this.textEdit_ECF_COO.Size = new System.Drawing.Size(311, 20);
            this.textEdit_ECF_COO.StyleController = this.layoutControl1;
            this.textEdit_ECF_COO.TabIndex = 8;
            this.textEdit_ECF_COO.TabStop = false;
            // 
            // simpleButton_Forcar_Estoque
            // 
            this.simpleButton_Forcar_Estoque.Enabled = false;
            this.simpleButton_Forcar_Estoque.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Forcar_Estoque.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Forcar_Estoque.ImageOptions.SvgImage")));
            this.simpleButton_Forcar_Estoque.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Forcar_Estoque.Location = new System.Drawing.Point(663, 50);
            this.simpleButton_Forcar_Estoque.Name = "simpleButton_Forcar_Estoque";
            this.simpleButton_Forcar_Estoque.Size = new System.Drawing.Size(246, 22);
            this.simpleButton_Forcar_Estoque.StyleController = this.layoutControl1;
            this.simpleButton_Forcar_Estoque.TabIndex = 9;
            this.simpleButton_Forcar_Estoque.Text = "Forçar Movimentação de Estoque";
            // 
            // textEdit_Troca_Selo_ID
            // 
            this.textEdit_Troca_Selo_ID.Location = new System.Drawing.Point(114, 76);
            this.textEdit_Troca_Selo_ID.Name = "textEdit_Troca_Selo_ID";
            this.textEdit_Troca_Selo_ID.Properties.ReadOnly = true;
            this.textEdit_Troca_Selo_ID.Size = new System.Drawing.Size(181, 20);
            this.textEdit_Troca_Selo_ID.StyleController = this.layoutControl1;
            this.textEdit_Troca_Selo_ID.TabIndex = 10;
            this.textEdit_Troca_Selo_ID.TabStop = false;
            // 
            // textEdit_Pkey
            // 
            this.textEdit_Pkey.Location = new System.Drawing.Point(358, 76);
            this.textEdit_Pkey.Name = "textEdit_Pkey";
            this.textEdit_Pkey.Properties.ReadOnly = true;
            this.textEdit_Pkey.Size = new System.Drawing.Size(218, 20);
            this.textEdit_Pkey.StyleController = this.layoutControl1;
            this.textEdit_Pkey.TabIndex = 11;
            this.textEdit_Pkey.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_NSU,
            this.layoutControlItem_NSU_Data,
            this.layoutControlItem_Arquivamento,
            this.layoutControlItem_Tipo_Nota,
            this.layoutControlItem_ECF_COO,
            this.emptySpaceItem_Forcar_Estoque,
            this.layoutControlItem_Forcar_Estoque,
            this.layoutControlItem_Troca_Selo_ID,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.layoutControlItem_Pkey});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(980, 210);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_NSU
            // 
            this.layoutControlItem_NSU.Control = this.textEdit_NSU;
            this.layoutControlItem_NSU.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_NSU.Name = "layoutControlItem_NSU";
            this.layoutControlItem_NSU.Size = new System.Drawing.Size(490, 24);
            this.layoutControlItem_NSU.Text = "NSU (Decreto nº 4.719 ICMS/SC):";
            this.layoutControlItem_NSU.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_NSU.TextSize = new System.Drawing.Size(170, 20);
            this.layoutControlItem_NSU.TextToControlDistance = 5;
            // 
            // layoutControlItem_NSU_Data
            // 
            this.layoutControlItem_NSU_Data.Control = this.textEdit_NSU_Data;
            this.layoutControlItem_NSU_Data.Location = new System.Drawing.Point(490, 0);
            this.layoutControlItem_NSU_Data.Name = "layoutControlItem_NSU_Data";
            this.layoutControlItem_NSU_Data.Size = new System.Drawing.Size(421, 24);
            this.layoutControlItem_NSU_Data.Text = "Data do NSU:";
            this.layoutControlItem_NSU_Data.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_NSU_Data.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem_NSU_Data.TextToControlDistance = 5;
            // 
            // layoutControlItem_Arquivamento
            // 
            this.layoutControlItem_Arquivamento.Control = this.textEdit_Arquivamento;
            this.layoutControlItem_Arquivamento.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Arquivamento.Name = "layoutControlItem_Arquivamento";
            this.layoutControlItem_Arquivamento.Size = new System.Drawing.Size(490, 24);
            this.layoutControlItem_Arquivamento.Text = "Pasta / Local de Arquivamento:";
            this.layoutControlItem_Arquivamento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Arquivamento.TextSize = new System.Drawing.Size(170, 20);
            this.layoutControlItem_Arquivamento.TextToControlDistance = 5;
            // 
            // layoutControlItem_Tipo_Nota
            // 
            this.layoutControlItem_Tipo_Nota.Control = this.comboBoxEdit_Tipo_Nota;
            this.layoutControlItem_Tipo_Nota.Location = new System.Drawing.Point(490, 24);
            this.layoutControlItem_Tipo_Nota.Name = "layoutControlItem_Tipo_Nota";
            this.layoutControlItem_Tipo_Nota.Size = new System.Drawing.Size(421, 24);
            this.layoutControlItem_Tipo_Nota.Text = "Tipo de Nota:";
            this.layoutControlItem_Tipo_Nota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Tipo_Nota.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItem_Tipo_Nota.TextToControlDistance = 5;
            // 
            // layoutControlItem_ECF_COO
            // 
            this.layoutControlItem_ECF_COO.Control = this.textEdit_ECF_COO;
            this.layoutControlItem_ECF_COO.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_ECF_COO.Name = "layoutControlItem_ECF_COO";
            this.layoutControlItem_ECF_COO.Size = new System.Drawing.Size(490, 26);
            this.layoutControlItem_ECF_COO.Text = "ECF - COO (Cupom Fiscal):";
            this.layoutControlItem_ECF_COO.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_ECF_COO.TextSize = new System.Drawing.Size(170, 20);
            this.layoutControlItem_ECF_COO.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Forcar_Estoque
            // 
            this.emptySpaceItem_Forcar_Estoque.Location = new System.Drawing.Point(490, 48);
            this.emptySpaceItem_Forcar_Estoque.Name = "emptySpaceItem_Forcar_Estoque";
            this.emptySpaceItem_Forcar_Estoque.Size = new System.Drawing.Size(171, 26);
            // 
            // layoutControlItem_Forcar_Estoque
            // 
            this.layoutControlItem_Forcar_Estoque.Control = this.simpleButton_Forcar_Estoque;
            this.layoutControlItem_Forcar_Estoque.Location = new System.Drawing.Point(661, 48);
            this.layoutControlItem_Forcar_Estoque.MaxSize = new System.Drawing.Size(250, 26);
            this.layoutControlItem_Forcar_Estoque.MinSize = new System.Drawing.Size(250, 26);
            this.layoutControlItem_Forcar_Estoque.Name = "layoutControlItem_Forcar_Estoque";
            this.layoutControlItem_Forcar_Estoque.Size = new System.Drawing.Size(250, 26);
            this.layoutControlItem_Forcar_Estoque.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Forcar_Estoque.TextVisible = false;
            // 
            // layoutControlItem_Troca_Selo_ID
            // 
            this.layoutControlItem_Troca_Selo_ID.Control = this.textEdit_Troca_Selo_ID;
            this.layoutControlItem_Troca_Selo_ID.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem_Troca_Selo_ID.Name = "layoutControlItem_Troca_Selo_ID";
            this.layoutControlItem_Troca_Selo_ID.Size = new System.Drawing.Size(297, 136);
            this.layoutControlItem_Troca_Selo_ID.Text = "Fiex_troca_selo_fkey:";
            this.layoutControlItem_Troca_Selo_ID.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Troca_Selo_ID.TextSize = new System.Drawing.Size(107, 13);
            this.layoutControlItem_Troca_Selo_ID.TextToControlDistance = 5;
            // 
            // layoutControlItem_Pkey
            // 
            this.layoutControlItem_Pkey.Control = this.textEdit_Pkey;
            this.layoutControlItem_Pkey.Location = new System.Drawing.Point(297, 74);
            this.layoutControlItem_Pkey.Name = "layoutControlItem_Pkey";
            this.layoutControlItem_Pkey.Size = new System.Drawing.Size(281, 136);
            this.layoutControlItem_Pkey.Text = "Fiou_PKey:";
            this.layoutControlItem_Pkey.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Pkey.TextSize = new System.Drawing.Size(54, 13);
            this.layoutControlItem_Pkey.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(911, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(69, 74);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(578, 74);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(402, 136);
            // 
            // uscNota_Fiscal_Propria_Outros_Diversos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Outros_Diversos";
            this.Size = new System.Drawing.Size(980, 210);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NSU.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NSU_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Arquivamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Nota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ECF_COO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Troca_Selo_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pkey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_NSU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_NSU_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Arquivamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Nota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ECF_COO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Forcar_Estoque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Forcar_Estoque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Troca_Selo_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pkey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_NSU;
        private DevExpress.XtraEditors.TextEdit textEdit_NSU_Data;
        private DevExpress.XtraEditors.TextEdit textEdit_Arquivamento;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Nota;
        private DevExpress.XtraEditors.TextEdit textEdit_ECF_COO;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Forcar_Estoque;
        private DevExpress.XtraEditors.TextEdit textEdit_Troca_Selo_ID;
        private DevExpress.XtraEditors.TextEdit textEdit_Pkey;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_NSU;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_NSU_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Arquivamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Nota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ECF_COO;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Forcar_Estoque;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Forcar_Estoque;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Troca_Selo_ID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pkey;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
