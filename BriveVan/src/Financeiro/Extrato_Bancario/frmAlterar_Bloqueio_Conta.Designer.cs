namespace BriveVan.Financeiro.Extrato_Bancario
{
    partial class frmAlterar_Bloqueio_Conta
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Conta;
        private DevExpress.XtraEditors.TextEdit textEdit_Atual;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Sem_Bloqueio;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Bloqueio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Atual;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Sem_Bloqueio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codigo gerado pelo Windows Form Designer

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Conta = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Atual = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Sem_Bloqueio = new DevExpress.XtraEditors.CheckEdit();
            this.dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Bloqueio = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Conta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Atual = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Sem_Bloqueio = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data = new DevExpress.XtraLayout.LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Atual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Sem_Bloqueio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Bloqueio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sem_Bloqueio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).BeginInit();

            this.SuspendLayout();

            // layoutControl_Main
            this.layoutControl_Main.Controls.Add(this.textEdit_Conta);
            this.layoutControl_Main.Controls.Add(this.textEdit_Atual);
            this.layoutControl_Main.Controls.Add(this.checkEdit_Sem_Bloqueio);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Data);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(380, 200);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";

            // textEdit_Conta
            this.textEdit_Conta.Location = new System.Drawing.Point(149, 33);
            this.textEdit_Conta.Name = "textEdit_Conta";
            this.textEdit_Conta.Properties.ReadOnly = true;
            this.textEdit_Conta.Size = new System.Drawing.Size(207, 20);
            this.textEdit_Conta.TabIndex = 0;
            this.textEdit_Conta.TabStop = false;
            this.textEdit_Conta.StyleController = this.layoutControl_Main;

            // textEdit_Atual
            this.textEdit_Atual.Location = new System.Drawing.Point(149, 57);
            this.textEdit_Atual.Name = "textEdit_Atual";
            this.textEdit_Atual.Properties.ReadOnly = true;
            this.textEdit_Atual.Size = new System.Drawing.Size(207, 20);
            this.textEdit_Atual.TabIndex = 1;
            this.textEdit_Atual.TabStop = false;
            this.textEdit_Atual.StyleController = this.layoutControl_Main;

            // checkEdit_Sem_Bloqueio
            this.checkEdit_Sem_Bloqueio.Location = new System.Drawing.Point(24, 81);
            this.checkEdit_Sem_Bloqueio.Name = "checkEdit_Sem_Bloqueio";
            this.checkEdit_Sem_Bloqueio.Properties.Caption = "Tirar o bloqueio da conta";
            this.checkEdit_Sem_Bloqueio.Size = new System.Drawing.Size(332, 20);
            this.checkEdit_Sem_Bloqueio.TabIndex = 2;
            this.checkEdit_Sem_Bloqueio.StyleController = this.layoutControl_Main;

            // dateEdit_Data
            this.dateEdit_Data.EditValue = null;
            this.dateEdit_Data.Location = new System.Drawing.Point(149, 105);
            this.dateEdit_Data.Name = "dateEdit_Data";
            this.dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.Size = new System.Drawing.Size(207, 20);
            this.dateEdit_Data.TabIndex = 3;
            this.dateEdit_Data.StyleController = this.layoutControl_Main;

            // Root
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Bloqueio});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(380, 200);
            this.Root.TextVisible = false;

            // layoutControlGroup_Bloqueio
            this.layoutControlGroup_Bloqueio.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Conta,
            this.layoutControlItem_Atual,
            this.layoutControlItem_Sem_Bloqueio,
            this.layoutControlItem_Data});
            this.layoutControlGroup_Bloqueio.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Bloqueio.Name = "layoutControlGroup_Bloqueio";
            this.layoutControlGroup_Bloqueio.Size = new System.Drawing.Size(360, 139);
            this.layoutControlGroup_Bloqueio.Text = "Movimento bloqueado até";

            // layoutControlItem_Conta
            this.layoutControlItem_Conta.Control = this.textEdit_Conta;
            this.layoutControlItem_Conta.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Conta.Name = "layoutControlItem_Conta";
            this.layoutControlItem_Conta.Size = new System.Drawing.Size(336, 24);
            this.layoutControlItem_Conta.Text = "Conta:";
            this.layoutControlItem_Conta.TextSize = new System.Drawing.Size(120, 13);

            // layoutControlItem_Atual
            this.layoutControlItem_Atual.Control = this.textEdit_Atual;
            this.layoutControlItem_Atual.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Atual.Name = "layoutControlItem_Atual";
            this.layoutControlItem_Atual.Size = new System.Drawing.Size(336, 24);
            this.layoutControlItem_Atual.Text = "Bloqueado hoje até:";
            this.layoutControlItem_Atual.TextSize = new System.Drawing.Size(120, 13);

            // layoutControlItem_Sem_Bloqueio
            this.layoutControlItem_Sem_Bloqueio.Control = this.checkEdit_Sem_Bloqueio;
            this.layoutControlItem_Sem_Bloqueio.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Sem_Bloqueio.Name = "layoutControlItem_Sem_Bloqueio";
            this.layoutControlItem_Sem_Bloqueio.Size = new System.Drawing.Size(336, 24);
            this.layoutControlItem_Sem_Bloqueio.TextVisible = false;

            // layoutControlItem_Data
            this.layoutControlItem_Data.Control = this.dateEdit_Data;
            this.layoutControlItem_Data.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Data.Name = "layoutControlItem_Data";
            this.layoutControlItem_Data.Size = new System.Drawing.Size(336, 24);
            this.layoutControlItem_Data.Text = "Bloquear até:";
            this.layoutControlItem_Data.TextSize = new System.Drawing.Size(120, 13);

            // frmAlterar_Bloqueio_Conta
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 200);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmAlterar_Bloqueio_Conta";
            this.Text = "Alterar Bloqueio da Conta";

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Atual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Sem_Bloqueio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Bloqueio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sem_Bloqueio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).EndInit();

            this.ResumeLayout(false);
        }

        #endregion
    }
}
