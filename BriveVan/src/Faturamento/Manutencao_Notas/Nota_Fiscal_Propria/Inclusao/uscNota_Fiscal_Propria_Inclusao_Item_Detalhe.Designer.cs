namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    partial class uscNota_Fiscal_Propria_Inclusao_Item_Detalhe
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
            this.panelControl_Preco = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Identificacao = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_ICMS = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_ICMS_UF_Destino = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_IPI = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_PIS = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_COFINS = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_II = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Devolvidos = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Outros = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_IBSCBS = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Complemento = new DevExpress.XtraEditors.PanelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Identificacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup_Tributos = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_ICMS = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_ICMS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_ICMS_UF_Destino = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_ICMS_UF_Destino = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_IPI = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_IPI = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_PIS = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_PIS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_COFINS = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_COFINS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_II = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_II = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Devolvidos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Devolvidos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Outros = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Outros = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_IBSCBS = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_IBSCBS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Complemento = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Identificacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_ICMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_ICMS_UF_Destino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_IPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_PIS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_COFINS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_II)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Devolvidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Outros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_IBSCBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Complemento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Identificacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Tributos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_ICMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_ICMS_UF_Destino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_UF_Destino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_IPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_PIS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_PIS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_COFINS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_COFINS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_II)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_II)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Devolvidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Devolvidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Outros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Outros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_IBSCBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IBSCBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Complemento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Preco)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Preco
            // 
            this.panelControl_Preco.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Preco.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Preco.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Preco.Name = "panelControl_Preco";
            this.panelControl_Preco.Size = new System.Drawing.Size(1000, 28);
            this.panelControl_Preco.TabIndex = 1;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl_Identificacao);
            this.layoutControl1.Controls.Add(this.panelControl_ICMS);
            this.layoutControl1.Controls.Add(this.panelControl_ICMS_UF_Destino);
            this.layoutControl1.Controls.Add(this.panelControl_IPI);
            this.layoutControl1.Controls.Add(this.panelControl_PIS);
            this.layoutControl1.Controls.Add(this.panelControl_COFINS);
            this.layoutControl1.Controls.Add(this.panelControl_II);
            this.layoutControl1.Controls.Add(this.panelControl_Devolvidos);
            this.layoutControl1.Controls.Add(this.panelControl_Outros);
            this.layoutControl1.Controls.Add(this.panelControl_IBSCBS);
            this.layoutControl1.Controls.Add(this.panelControl_Complemento);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 611);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl_Identificacao
            // 
            this.panelControl_Identificacao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Identificacao.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Identificacao.Name = "panelControl_Identificacao";
            this.panelControl_Identificacao.Size = new System.Drawing.Size(1000, 124);
            this.panelControl_Identificacao.TabIndex = 4;
            // 
            // panelControl_ICMS
            // 
            this.panelControl_ICMS.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_ICMS.Location = new System.Drawing.Point(3, 157);
            this.panelControl_ICMS.Name = "panelControl_ICMS";
            this.panelControl_ICMS.Size = new System.Drawing.Size(994, 375);
            this.panelControl_ICMS.TabIndex = 5;
            // 
            // panelControl_ICMS_UF_Destino
            // 
            this.panelControl_ICMS_UF_Destino.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_ICMS_UF_Destino.Location = new System.Drawing.Point(3, 157);
            this.panelControl_ICMS_UF_Destino.Name = "panelControl_ICMS_UF_Destino";
            this.panelControl_ICMS_UF_Destino.Size = new System.Drawing.Size(994, 375);
            this.panelControl_ICMS_UF_Destino.TabIndex = 6;
            // 
            // panelControl_IPI
            // 
            this.panelControl_IPI.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_IPI.Location = new System.Drawing.Point(3, 157);
            this.panelControl_IPI.Name = "panelControl_IPI";
            this.panelControl_IPI.Size = new System.Drawing.Size(994, 375);
            this.panelControl_IPI.TabIndex = 7;
            // 
            // panelControl_PIS
            // 
            this.panelControl_PIS.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_PIS.Location = new System.Drawing.Point(3, 157);
            this.panelControl_PIS.Name = "panelControl_PIS";
            this.panelControl_PIS.Size = new System.Drawing.Size(994, 375);
            this.panelControl_PIS.TabIndex = 8;
            // 
            // panelControl_COFINS
            // 
            this.panelControl_COFINS.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_COFINS.Location = new System.Drawing.Point(3, 157);
            this.panelControl_COFINS.Name = "panelControl_COFINS";
            this.panelControl_COFINS.Size = new System.Drawing.Size(994, 375);
            this.panelControl_COFINS.TabIndex = 9;
            // 
            // panelControl_II
            // 
            this.panelControl_II.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_II.Location = new System.Drawing.Point(3, 157);
            this.panelControl_II.Name = "panelControl_II";
            this.panelControl_II.Size = new System.Drawing.Size(994, 375);
            this.panelControl_II.TabIndex = 10;
            // 
            // panelControl_Devolvidos
            // 
            this.panelControl_Devolvidos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Devolvidos.Location = new System.Drawing.Point(3, 157);
            this.panelControl_Devolvidos.Name = "panelControl_Devolvidos";
            this.panelControl_Devolvidos.Size = new System.Drawing.Size(994, 375);
            this.panelControl_Devolvidos.TabIndex = 11;
            // 
            // panelControl_Outros
            // 
            this.panelControl_Outros.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Outros.Location = new System.Drawing.Point(3, 157);
            this.panelControl_Outros.Name = "panelControl_Outros";
            this.panelControl_Outros.Size = new System.Drawing.Size(994, 375);
            this.panelControl_Outros.TabIndex = 12;
            // 
            // panelControl_IBSCBS
            // 
            this.panelControl_IBSCBS.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_IBSCBS.Location = new System.Drawing.Point(3, 157);
            this.panelControl_IBSCBS.Name = "panelControl_IBSCBS";
            this.panelControl_IBSCBS.Size = new System.Drawing.Size(994, 375);
            this.panelControl_IBSCBS.TabIndex = 13;
            // 
            // panelControl_Complemento
            // 
            this.panelControl_Complemento.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Complemento.Location = new System.Drawing.Point(0, 535);
            this.panelControl_Complemento.Name = "panelControl_Complemento";
            this.panelControl_Complemento.Size = new System.Drawing.Size(1000, 76);
            this.panelControl_Complemento.TabIndex = 14;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Identificacao,
            this.tabbedControlGroup_Tributos,
            this.layoutControlItem_Complemento});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 611);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Identificacao
            // 
            this.layoutControlItem_Identificacao.Control = this.panelControl_Identificacao;
            this.layoutControlItem_Identificacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Identificacao.MaxSize = new System.Drawing.Size(0, 124);
            this.layoutControlItem_Identificacao.MinSize = new System.Drawing.Size(100, 124);
            this.layoutControlItem_Identificacao.Name = "layoutControlItem_Identificacao";
            this.layoutControlItem_Identificacao.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Identificacao.Size = new System.Drawing.Size(1000, 124);
            this.layoutControlItem_Identificacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Identificacao.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Identificacao.TextVisible = false;
            // 
            // tabbedControlGroup_Tributos
            // 
            this.tabbedControlGroup_Tributos.Location = new System.Drawing.Point(0, 124);
            this.tabbedControlGroup_Tributos.Name = "tabbedControlGroup_Tributos";
            this.tabbedControlGroup_Tributos.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup_Tributos.SelectedTabPage = this.layoutControlGroup_ICMS;
            this.tabbedControlGroup_Tributos.Size = new System.Drawing.Size(1000, 411);
            this.tabbedControlGroup_Tributos.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_ICMS,
            this.layoutControlGroup_ICMS_UF_Destino,
            this.layoutControlGroup_IPI,
            this.layoutControlGroup_PIS,
            this.layoutControlGroup_COFINS,
            this.layoutControlGroup_II,
            this.layoutControlGroup_Devolvidos,
            this.layoutControlGroup_Outros,
            this.layoutControlGroup_IBSCBS});
            // 
            // layoutControlGroup_ICMS
            // 
            this.layoutControlGroup_ICMS.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_ICMS});
            this.layoutControlGroup_ICMS.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_ICMS.Name = "layoutControlGroup_ICMS";
            this.layoutControlGroup_ICMS.Size = new System.Drawing.Size(994, 375);
            this.layoutControlGroup_ICMS.Text = "N. ICMS";
            // 
            // layoutControlItem_ICMS
            // 
            this.layoutControlItem_ICMS.Control = this.panelControl_ICMS;
            this.layoutControlItem_ICMS.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_ICMS.MaxSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_ICMS.MinSize = new System.Drawing.Size(100, 100);
            this.layoutControlItem_ICMS.Name = "layoutControlItem_ICMS";
            this.layoutControlItem_ICMS.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_ICMS.Size = new System.Drawing.Size(994, 375);
            this.layoutControlItem_ICMS.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_ICMS.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_ICMS.TextVisible = false;
            // 
            // layoutControlGroup_ICMS_UF_Destino
            // 
            this.layoutControlGroup_ICMS_UF_Destino.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_ICMS_UF_Destino});
            this.layoutControlGroup_ICMS_UF_Destino.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_ICMS_UF_Destino.Name = "layoutControlGroup_ICMS_UF_Destino";
            this.layoutControlGroup_ICMS_UF_Destino.Size = new System.Drawing.Size(994, 375);
            this.layoutControlGroup_ICMS_UF_Destino.Text = "NA. ICMS UF Dest";
            // 
            // layoutControlItem_ICMS_UF_Destino
            // 
            this.layoutControlItem_ICMS_UF_Destino.Control = this.panelControl_ICMS_UF_Destino;
            this.layoutControlItem_ICMS_UF_Destino.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_ICMS_UF_Destino.MaxSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_ICMS_UF_Destino.MinSize = new System.Drawing.Size(100, 100);
            this.layoutControlItem_ICMS_UF_Destino.Name = "layoutControlItem_ICMS_UF_Destino";
            this.layoutControlItem_ICMS_UF_Destino.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_ICMS_UF_Destino.Size = new System.Drawing.Size(994, 375);
            this.layoutControlItem_ICMS_UF_Destino.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_ICMS_UF_Destino.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_ICMS_UF_Destino.TextVisible = false;
            // 
            // layoutControlGroup_IPI
            // 
            this.layoutControlGroup_IPI.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_IPI});
            this.layoutControlGroup_IPI.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_IPI.Name = "layoutControlGroup_IPI";
            this.layoutControlGroup_IPI.Size = new System.Drawing.Size(994, 375);
            this.layoutControlGroup_IPI.Text = "O. IPI";
            // 
            // layoutControlItem_IPI
            // 
            this.layoutControlItem_IPI.Control = this.panelControl_IPI;
            this.layoutControlItem_IPI.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_IPI.MaxSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_IPI.MinSize = new System.Drawing.Size(100, 100);
            this.layoutControlItem_IPI.Name = "layoutControlItem_IPI";
            this.layoutControlItem_IPI.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_IPI.Size = new System.Drawing.Size(994, 375);
            this.layoutControlItem_IPI.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_IPI.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_IPI.TextVisible = false;
            // 
            // layoutControlGroup_PIS
            // 
            this.layoutControlGroup_PIS.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_PIS});
            this.layoutControlGroup_PIS.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_PIS.Name = "layoutControlGroup_PIS";
            this.layoutControlGroup_PIS.Size = new System.Drawing.Size(994, 375);
            this.layoutControlGroup_PIS.Text = "Q. PIS";
            // 
            // layoutControlItem_PIS
            // 
            this.layoutControlItem_PIS.Control = this.panelControl_PIS;
            this.layoutControlItem_PIS.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_PIS.MaxSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_PIS.MinSize = new System.Drawing.Size(100, 100);
            this.layoutControlItem_PIS.Name = "layoutControlItem_PIS";
            this.layoutControlItem_PIS.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_PIS.Size = new System.Drawing.Size(994, 375);
            this.layoutControlItem_PIS.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_PIS.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_PIS.TextVisible = false;
            // 
            // layoutControlGroup_COFINS
            // 
            this.layoutControlGroup_COFINS.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_COFINS});
            this.layoutControlGroup_COFINS.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_COFINS.Name = "layoutControlGroup_COFINS";
            this.layoutControlGroup_COFINS.Size = new System.Drawing.Size(994, 375);
            this.layoutControlGroup_COFINS.Text = "S. COFINS";
            // 
            // layoutControlItem_COFINS
            // 
            this.layoutControlItem_COFINS.Control = this.panelControl_COFINS;
            this.layoutControlItem_COFINS.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_COFINS.MaxSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_COFINS.MinSize = new System.Drawing.Size(100, 100);
            this.layoutControlItem_COFINS.Name = "layoutControlItem_COFINS";
            this.layoutControlItem_COFINS.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_COFINS.Size = new System.Drawing.Size(994, 375);
            this.layoutControlItem_COFINS.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_COFINS.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_COFINS.TextVisible = false;
            // 
            // layoutControlGroup_II
            // 
            this.layoutControlGroup_II.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_II});
            this.layoutControlGroup_II.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_II.Name = "layoutControlGroup_II";
            this.layoutControlGroup_II.Size = new System.Drawing.Size(994, 375);
            this.layoutControlGroup_II.Text = "P. II";
            // 
            // layoutControlItem_II
            // 
            this.layoutControlItem_II.Control = this.panelControl_II;
            this.layoutControlItem_II.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_II.MaxSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_II.MinSize = new System.Drawing.Size(100, 100);
            this.layoutControlItem_II.Name = "layoutControlItem_II";
            this.layoutControlItem_II.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_II.Size = new System.Drawing.Size(994, 375);
            this.layoutControlItem_II.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_II.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_II.TextVisible = false;
            // 
            // layoutControlGroup_Devolvidos
            // 
            this.layoutControlGroup_Devolvidos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Devolvidos});
            this.layoutControlGroup_Devolvidos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Devolvidos.Name = "layoutControlGroup_Devolvidos";
            this.layoutControlGroup_Devolvidos.Size = new System.Drawing.Size(994, 375);
            this.layoutControlGroup_Devolvidos.Text = "UA. Tributos Devolvidos";
            // 
            // layoutControlItem_Devolvidos
            // 
            this.layoutControlItem_Devolvidos.Control = this.panelControl_Devolvidos;
            this.layoutControlItem_Devolvidos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Devolvidos.MaxSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Devolvidos.MinSize = new System.Drawing.Size(100, 100);
            this.layoutControlItem_Devolvidos.Name = "layoutControlItem_Devolvidos";
            this.layoutControlItem_Devolvidos.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Devolvidos.Size = new System.Drawing.Size(994, 375);
            this.layoutControlItem_Devolvidos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Devolvidos.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Devolvidos.TextVisible = false;
            // 
            // layoutControlGroup_Outros
            // 
            this.layoutControlGroup_Outros.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Outros});
            this.layoutControlGroup_Outros.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Outros.Name = "layoutControlGroup_Outros";
            this.layoutControlGroup_Outros.Size = new System.Drawing.Size(994, 375);
            this.layoutControlGroup_Outros.Text = "Outros";
            // 
            // layoutControlItem_Outros
            // 
            this.layoutControlItem_Outros.Control = this.panelControl_Outros;
            this.layoutControlItem_Outros.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Outros.MaxSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Outros.MinSize = new System.Drawing.Size(100, 100);
            this.layoutControlItem_Outros.Name = "layoutControlItem_Outros";
            this.layoutControlItem_Outros.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Outros.Size = new System.Drawing.Size(994, 375);
            this.layoutControlItem_Outros.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Outros.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Outros.TextVisible = false;
            // 
            // layoutControlGroup_IBSCBS
            // 
            this.layoutControlGroup_IBSCBS.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_IBSCBS});
            this.layoutControlGroup_IBSCBS.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_IBSCBS.Name = "layoutControlGroup_IBSCBS";
            this.layoutControlGroup_IBSCBS.Size = new System.Drawing.Size(994, 375);
            this.layoutControlGroup_IBSCBS.Text = "UB12. IBS e CBS";
            // 
            // layoutControlItem_IBSCBS
            // 
            this.layoutControlItem_IBSCBS.Control = this.panelControl_IBSCBS;
            this.layoutControlItem_IBSCBS.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_IBSCBS.MaxSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_IBSCBS.MinSize = new System.Drawing.Size(100, 100);
            this.layoutControlItem_IBSCBS.Name = "layoutControlItem_IBSCBS";
            this.layoutControlItem_IBSCBS.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_IBSCBS.Size = new System.Drawing.Size(994, 375);
            this.layoutControlItem_IBSCBS.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_IBSCBS.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_IBSCBS.TextVisible = false;
            // 
            // layoutControlItem_Complemento
            // 
            this.layoutControlItem_Complemento.Control = this.panelControl_Complemento;
            this.layoutControlItem_Complemento.Location = new System.Drawing.Point(0, 535);
            this.layoutControlItem_Complemento.MaxSize = new System.Drawing.Size(0, 76);
            this.layoutControlItem_Complemento.MinSize = new System.Drawing.Size(100, 76);
            this.layoutControlItem_Complemento.Name = "layoutControlItem_Complemento";
            this.layoutControlItem_Complemento.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Complemento.Size = new System.Drawing.Size(1000, 76);
            this.layoutControlItem_Complemento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Complemento.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Complemento.TextVisible = false;
            // 
            // uscNota_Fiscal_Propria_Inclusao_Item_Detalhe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.panelControl_Preco);
            this.Name = "uscNota_Fiscal_Propria_Inclusao_Item_Detalhe";
            this.Size = new System.Drawing.Size(1000, 639);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Identificacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_ICMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_ICMS_UF_Destino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_IPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_PIS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_COFINS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_II)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Devolvidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Outros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_IBSCBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Complemento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Identificacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Tributos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_ICMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_ICMS_UF_Destino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_UF_Destino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_IPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_PIS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_PIS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_COFINS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_COFINS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_II)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_II)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Devolvidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Devolvidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Outros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Outros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_IBSCBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IBSCBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Complemento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Preco)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Preco;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.PanelControl panelControl_Identificacao;
        private DevExpress.XtraEditors.PanelControl panelControl_ICMS;
        private DevExpress.XtraEditors.PanelControl panelControl_ICMS_UF_Destino;
        private DevExpress.XtraEditors.PanelControl panelControl_IPI;
        private DevExpress.XtraEditors.PanelControl panelControl_PIS;
        private DevExpress.XtraEditors.PanelControl panelControl_COFINS;
        private DevExpress.XtraEditors.PanelControl panelControl_II;
        private DevExpress.XtraEditors.PanelControl panelControl_Devolvidos;
        private DevExpress.XtraEditors.PanelControl panelControl_Outros;
        private DevExpress.XtraEditors.PanelControl panelControl_IBSCBS;
        private DevExpress.XtraEditors.PanelControl panelControl_Complemento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Identificacao;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup_Tributos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_ICMS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_ICMS_UF_Destino;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS_UF_Destino;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_IPI;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IPI;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_PIS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_PIS;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_COFINS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_COFINS;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_II;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_II;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Devolvidos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Devolvidos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Outros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Outros;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_IBSCBS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IBSCBS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Complemento;
    }
}
