namespace BriveVan.Projetos.Manutencao_Projetos
{
    partial class uscProjeto_Documentos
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscProjeto_Documentos));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Resumo = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_TOPA = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Plano = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Visitas = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_ORC_Sint = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_PV = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_ORC_Anal = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_OP = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_REQ = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_PC = new DevExpress.XtraEditors.XtraUserControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup10 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_PC = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_RQ = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_OP = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_ORC_AN = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_ORC_SINT = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_PV = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_VISITA = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_PA = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_TOPA = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_PC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_RQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_OP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_ORC_AN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_ORC_SINT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_PV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_VISITA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_PA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_TOPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Resumo);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_TOPA);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Plano);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Visitas);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_ORC_Sint);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_PV);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_ORC_Anal);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_OP);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_REQ);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_PC);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(356, 1249, 650, 615);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1145, 567);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // xtraUserControl_Resumo
            // 
            this.xtraUserControl_Resumo.Location = new System.Drawing.Point(5, 33);
            this.xtraUserControl_Resumo.Name = "xtraUserControl_Resumo";
            this.xtraUserControl_Resumo.Size = new System.Drawing.Size(1135, 529);
            this.xtraUserControl_Resumo.TabIndex = 13;
            // 
            // xtraUserControl_TOPA
            // 
            this.xtraUserControl_TOPA.Location = new System.Drawing.Point(5, 33);
            this.xtraUserControl_TOPA.Name = "xtraUserControl_TOPA";
            this.xtraUserControl_TOPA.Size = new System.Drawing.Size(1135, 529);
            this.xtraUserControl_TOPA.TabIndex = 12;
            // 
            // xtraUserControl_Plano
            // 
            this.xtraUserControl_Plano.Location = new System.Drawing.Point(5, 33);
            this.xtraUserControl_Plano.Name = "xtraUserControl_Plano";
            this.xtraUserControl_Plano.Size = new System.Drawing.Size(1135, 529);
            this.xtraUserControl_Plano.TabIndex = 11;
            // 
            // xtraUserControl_Visitas
            // 
            this.xtraUserControl_Visitas.Location = new System.Drawing.Point(5, 33);
            this.xtraUserControl_Visitas.Name = "xtraUserControl_Visitas";
            this.xtraUserControl_Visitas.Size = new System.Drawing.Size(1135, 529);
            this.xtraUserControl_Visitas.TabIndex = 10;
            // 
            // xtraUserControl_ORC_Sint
            // 
            this.xtraUserControl_ORC_Sint.Location = new System.Drawing.Point(5, 33);
            this.xtraUserControl_ORC_Sint.Name = "xtraUserControl_ORC_Sint";
            this.xtraUserControl_ORC_Sint.Size = new System.Drawing.Size(1135, 529);
            this.xtraUserControl_ORC_Sint.TabIndex = 9;
            // 
            // xtraUserControl_PV
            // 
            this.xtraUserControl_PV.Location = new System.Drawing.Point(5, 33);
            this.xtraUserControl_PV.Name = "xtraUserControl_PV";
            this.xtraUserControl_PV.Size = new System.Drawing.Size(1135, 529);
            this.xtraUserControl_PV.TabIndex = 8;
            // 
            // xtraUserControl_ORC_Anal
            // 
            this.xtraUserControl_ORC_Anal.Location = new System.Drawing.Point(5, 33);
            this.xtraUserControl_ORC_Anal.Name = "xtraUserControl_ORC_Anal";
            this.xtraUserControl_ORC_Anal.Size = new System.Drawing.Size(1135, 529);
            this.xtraUserControl_ORC_Anal.TabIndex = 7;
            // 
            // xtraUserControl_OP
            // 
            this.xtraUserControl_OP.Location = new System.Drawing.Point(5, 33);
            this.xtraUserControl_OP.Name = "xtraUserControl_OP";
            this.xtraUserControl_OP.Size = new System.Drawing.Size(1135, 529);
            this.xtraUserControl_OP.TabIndex = 6;
            // 
            // xtraUserControl_REQ
            // 
            this.xtraUserControl_REQ.Location = new System.Drawing.Point(5, 33);
            this.xtraUserControl_REQ.Name = "xtraUserControl_REQ";
            this.xtraUserControl_REQ.Size = new System.Drawing.Size(1135, 529);
            this.xtraUserControl_REQ.TabIndex = 5;
            // 
            // xtraUserControl_PC
            // 
            this.xtraUserControl_PC.Location = new System.Drawing.Point(5, 33);
            this.xtraUserControl_PC.Name = "xtraUserControl_PC";
            this.xtraUserControl_PC.Size = new System.Drawing.Size(1135, 529);
            this.xtraUserControl_PC.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1145, 567);
            this.Root.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup10;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(1145, 567);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup10,
            this.layoutControlGroup_PC,
            this.layoutControlGroup_RQ,
            this.layoutControlGroup_OP,
            this.layoutControlGroup_ORC_AN,
            this.layoutControlGroup_ORC_SINT,
            this.layoutControlGroup_PV,
            this.layoutControlGroup_VISITA,
            this.layoutControlGroup_PA,
            this.layoutControlGroup_TOPA});
            // 
            // layoutControlGroup10
            // 
            this.layoutControlGroup10.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup10.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup10.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.layoutControlGroup10.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10});
            this.layoutControlGroup10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup10.Name = "layoutControlGroup10";
            this.layoutControlGroup10.Size = new System.Drawing.Size(1139, 533);
            this.layoutControlGroup10.Text = "Resumo";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.xtraUserControl_Resumo;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(1139, 533);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlGroup_PC
            // 
            this.layoutControlGroup_PC.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_PC.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.layoutControlGroup_PC.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup_PC.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_PC.Name = "layoutControlGroup_PC";
            this.layoutControlGroup_PC.Size = new System.Drawing.Size(1139, 533);
            this.layoutControlGroup_PC.Text = "Pedidos de Compra";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraUserControl_PC;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1139, 533);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup_RQ
            // 
            this.layoutControlGroup_RQ.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup2.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_RQ.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.layoutControlGroup_RQ.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup_RQ.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_RQ.Name = "layoutControlGroup_RQ";
            this.layoutControlGroup_RQ.Size = new System.Drawing.Size(1139, 533);
            this.layoutControlGroup_RQ.Text = "Requisições de Compra";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xtraUserControl_REQ;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1139, 533);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup_OP
            // 
            this.layoutControlGroup_OP.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup3.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_OP.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.layoutControlGroup_OP.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroup_OP.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_OP.Name = "layoutControlGroup_OP";
            this.layoutControlGroup_OP.Size = new System.Drawing.Size(1139, 533);
            this.layoutControlGroup_OP.Text = "Ordem de Produção";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.xtraUserControl_OP;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1139, 533);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup_ORC_AN
            // 
            this.layoutControlGroup_ORC_AN.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup4.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_ORC_AN.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.layoutControlGroup_ORC_AN.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup_ORC_AN.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_ORC_AN.Name = "layoutControlGroup_ORC_AN";
            this.layoutControlGroup_ORC_AN.Size = new System.Drawing.Size(1139, 533);
            this.layoutControlGroup_ORC_AN.Text = "Orçamento (Analítico)";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.xtraUserControl_ORC_Anal;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1139, 533);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup_ORC_SINT
            // 
            this.layoutControlGroup_ORC_SINT.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6});
            this.layoutControlGroup_ORC_SINT.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_ORC_SINT.Name = "layoutControlGroup_ORC_SINT";
            this.layoutControlGroup_ORC_SINT.Size = new System.Drawing.Size(1139, 533);
            this.layoutControlGroup_ORC_SINT.Text = "Orçamento (Sintético)";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.xtraUserControl_ORC_Sint;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(1139, 533);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroup_PV
            // 
            this.layoutControlGroup_PV.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup5.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_PV.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.layoutControlGroup_PV.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.layoutControlGroup_PV.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_PV.Name = "layoutControlGroup_PV";
            this.layoutControlGroup_PV.Size = new System.Drawing.Size(1139, 533);
            this.layoutControlGroup_PV.Text = "Pedido de Venda";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.xtraUserControl_PV;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1139, 533);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroup_VISITA
            // 
            this.layoutControlGroup_VISITA.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup7.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_VISITA.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.layoutControlGroup_VISITA.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7});
            this.layoutControlGroup_VISITA.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_VISITA.Name = "layoutControlGroup_VISITA";
            this.layoutControlGroup_VISITA.Size = new System.Drawing.Size(1139, 533);
            this.layoutControlGroup_VISITA.Text = "Visitas";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.xtraUserControl_Visitas;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(1139, 533);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlGroup_PA
            // 
            this.layoutControlGroup_PA.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup8.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_PA.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.layoutControlGroup_PA.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8});
            this.layoutControlGroup_PA.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_PA.Name = "layoutControlGroup_PA";
            this.layoutControlGroup_PA.Size = new System.Drawing.Size(1139, 533);
            this.layoutControlGroup_PA.Text = "Plano de Ação";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.xtraUserControl_Plano;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(1139, 533);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlGroup_TOPA
            // 
            this.layoutControlGroup_TOPA.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup9.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_TOPA.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.layoutControlGroup_TOPA.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9});
            this.layoutControlGroup_TOPA.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_TOPA.Name = "layoutControlGroup_TOPA";
            this.layoutControlGroup_TOPA.Size = new System.Drawing.Size(1139, 533);
            this.layoutControlGroup_TOPA.Text = "Título a Pagar";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.xtraUserControl_TOPA;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(1139, 533);
            this.layoutControlItem9.TextVisible = false;
            // 
            // uscProjeto_Documentos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscProjeto_Documentos";
            this.Size = new System.Drawing.Size(1145, 567);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_PC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_RQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_OP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_ORC_AN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_ORC_SINT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_PV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_VISITA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_PA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_TOPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_PC;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_PC;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_REQ;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_RQ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_PV;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_ORC_Anal;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_OP;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_OP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_ORC_AN;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_PV;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_ORC_SINT;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_ORC_Sint;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Visitas;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_VISITA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Plano;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_PA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_TOPA;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_TOPA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Resumo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    }
}
