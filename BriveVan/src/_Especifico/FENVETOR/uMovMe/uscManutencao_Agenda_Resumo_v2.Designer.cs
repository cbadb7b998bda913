namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    partial class uscManutencao_Agenda_Resumo_V2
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
            this.caltarixGrade_Noite = new BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe_V2.CALTARIX_FENVETOR_Agenda_uMovMe_V2();
            this.caltarixGrade_Tarde = new BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe_V2.CALTARIX_FENVETOR_Agenda_uMovMe_V2();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.label1 = new System.Windows.Forms.Label();
            this.textEdit_Qtde_Recursos = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Atualizar_Recursos = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Atualizar = new DevExpress.XtraEditors.SimpleButton();
            this.dateEdit_Dia = new DevExpress.XtraEditors.DateEdit();
            this.caltarixGrade_Manha = new BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe_V2.CALTARIX_FENVETOR_Agenda_uMovMe_V2();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.splitterItem3 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Recursos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Dia.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Dia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.caltarixGrade_Noite);
            this.layoutControl1.Controls.Add(this.caltarixGrade_Tarde);
            this.layoutControl1.Controls.Add(this.panelControl1);
            this.layoutControl1.Controls.Add(this.caltarixGrade_Manha);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(795, 475, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(909, 793);
            this.layoutControl1.TabIndex = 6;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // caltarixGrade_Noite
            // 
            this.caltarixGrade_Noite.Location = new System.Drawing.Point(7, 608);
            this.caltarixGrade_Noite.Name = "caltarixGrade_Noite";
            this.caltarixGrade_Noite.Size = new System.Drawing.Size(895, 145);
            this.caltarixGrade_Noite.TabIndex = 13;
            // 
            // caltarixGrade_Tarde
            // 
            this.caltarixGrade_Tarde.Location = new System.Drawing.Point(7, 377);
            this.caltarixGrade_Tarde.Name = "caltarixGrade_Tarde";
            this.caltarixGrade_Tarde.Size = new System.Drawing.Size(895, 217);
            this.caltarixGrade_Tarde.TabIndex = 10;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.label1);
            this.panelControl1.Controls.Add(this.textEdit_Qtde_Recursos);
            this.panelControl1.Controls.Add(this.simpleButton_Atualizar_Recursos);
            this.panelControl1.Controls.Add(this.simpleButton_Atualizar);
            this.panelControl1.Controls.Add(this.dateEdit_Dia);
            this.panelControl1.Location = new System.Drawing.Point(2, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(905, 42);
            this.panelControl1.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 14F);
            this.label1.Location = new System.Drawing.Point(506, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(291, 23);
            this.label1.TabIndex = 182;
            this.label1.Text = "Quantidade de Motoristas no Dia:";
            // 
            // textEdit_Qtde_Recursos
            // 
            this.textEdit_Qtde_Recursos.EditValue = "";
            this.textEdit_Qtde_Recursos.Location = new System.Drawing.Point(801, 6);
            this.textEdit_Qtde_Recursos.Name = "textEdit_Qtde_Recursos";
            this.textEdit_Qtde_Recursos.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit_Qtde_Recursos.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Qtde_Recursos.Properties.MaxLength = 10;
            this.textEdit_Qtde_Recursos.Size = new System.Drawing.Size(38, 30);
            this.textEdit_Qtde_Recursos.TabIndex = 181;
            // 
            // simpleButton_Atualizar_Recursos
            // 
            this.simpleButton_Atualizar_Recursos.Location = new System.Drawing.Point(845, 6);
            this.simpleButton_Atualizar_Recursos.Name = "simpleButton_Atualizar_Recursos";
            this.simpleButton_Atualizar_Recursos.Size = new System.Drawing.Size(55, 30);
            this.simpleButton_Atualizar_Recursos.TabIndex = 2;
            // 
            // simpleButton_Atualizar
            // 
            this.simpleButton_Atualizar.Location = new System.Drawing.Point(445, 6);
            this.simpleButton_Atualizar.Name = "simpleButton_Atualizar";
            this.simpleButton_Atualizar.Size = new System.Drawing.Size(55, 30);
            this.simpleButton_Atualizar.TabIndex = 1;
            // 
            // dateEdit_Dia
            // 
            this.dateEdit_Dia.EditValue = new System.DateTime(2021, 11, 19, 16, 13, 12, 740);
            this.dateEdit_Dia.Location = new System.Drawing.Point(5, 6);
            this.dateEdit_Dia.Name = "dateEdit_Dia";
            this.dateEdit_Dia.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.dateEdit_Dia.Properties.Appearance.Options.UseFont = true;
            this.dateEdit_Dia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Dia.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Dia.Properties.DisplayFormat.FormatString = "D";
            this.dateEdit_Dia.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_Dia.Size = new System.Drawing.Size(434, 30);
            this.dateEdit_Dia.TabIndex = 0;
            // 
            // caltarixGrade_Manha
            // 
            this.caltarixGrade_Manha.Location = new System.Drawing.Point(7, 74);
            this.caltarixGrade_Manha.Name = "caltarixGrade_Manha";
            this.caltarixGrade_Manha.Size = new System.Drawing.Size(895, 289);
            this.caltarixGrade_Manha.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlGroup1,
            this.simpleSeparator1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(909, 793);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelControl1;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 46);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(5, 46);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(909, 46);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup1.AppearanceGroup.Options.UseTextOptions = true;
            this.layoutControlGroup1.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlGroup1.CustomizationFormText = "AGENDADO COM MOTORISTA ATRIBUÍDO";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem5,
            this.layoutControlItem3,
            this.splitterItem1,
            this.emptySpaceItem1,
            this.splitterItem2,
            this.splitterItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 46);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(909, 746);
            this.layoutControlGroup1.Text = "AGENDAMENTOS";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.caltarixGrade_Manha;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(899, 293);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.caltarixGrade_Tarde;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 303);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(899, 221);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.caltarixGrade_Noite;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 534);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(899, 149);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(0, 524);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(899, 10);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 693);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(899, 22);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // splitterItem2
            // 
            this.splitterItem2.AllowHotTrack = true;
            this.splitterItem2.Location = new System.Drawing.Point(0, 293);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(899, 10);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 792);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(909, 1);
            // 
            // splitterItem3
            // 
            this.splitterItem3.AllowHotTrack = true;
            this.splitterItem3.Location = new System.Drawing.Point(0, 683);
            this.splitterItem3.Name = "splitterItem3";
            this.splitterItem3.Size = new System.Drawing.Size(899, 10);
            // 
            // uscManutencao_Agenda_Resumo_V2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscManutencao_Agenda_Resumo_V2";
            this.Size = new System.Drawing.Size(909, 793);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Recursos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Dia.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Dia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem3)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe_V2.CALTARIX_FENVETOR_Agenda_uMovMe_V2 caltarixGrade_Manha;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe_V2.CALTARIX_FENVETOR_Agenda_uMovMe_V2 caltarixGrade_Tarde;
        private DevExpress.XtraEditors.DateEdit dateEdit_Dia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe_V2.CALTARIX_FENVETOR_Agenda_uMovMe_V2 caltarixGrade_Noite;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_Recursos;
        private DevExpress.XtraEditors.TextEdit textEdit_Qtde_Recursos;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem3;
    }
}
