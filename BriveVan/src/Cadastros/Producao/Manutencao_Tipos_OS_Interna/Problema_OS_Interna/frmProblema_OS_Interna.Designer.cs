namespace BriveVan.Cadastros.Producao.Manutencao_Tipos_OS_Interna.Problema_OS_Interna
{
    partial class frmProblema_OS_Interna
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.LabelControl labelControl_Informativo;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Exige_Descricao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Inativo;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Informativo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Descricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Exige_Descricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inativo;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Abrangencia;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Tipos;
        private DevExpress.XtraGrid.GridControl gridControl_Tipos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Tipos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Vinculado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Nome;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipos;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Equipamentos;
        private DevExpress.XtraGrid.GridControl gridControl_Equipamentos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Equipamentos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Equipamento_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Equipamento_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Equipamento_Centro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Equipamento_Inativo;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Equipamentos;
        private Componentes.CALTARIXValidacao caltarixValidacao;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Informativo = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Exige_Descricao = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Inativo = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Informativo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Descricao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Exige_Descricao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Inativo = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabControl_Abrangencia = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Tipos = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Tipos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Tipos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Tipo_Vinculado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.radioGroup_Tipos = new DevExpress.XtraEditors.RadioGroup();
            this.xtraTabPage_Equipamentos = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Equipamentos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Equipamentos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Equipamento_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Equipamento_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Equipamento_Centro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Equipamento_Inativo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.radioGroup_Equipamentos = new DevExpress.XtraEditors.RadioGroup();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Informativo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exige_Descricao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inativo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Abrangencia)).BeginInit();
            this.xtraTabControl_Abrangencia.SuspendLayout();
            this.xtraTabPage_Tipos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Tipos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Tipos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipos.Properties)).BeginInit();
            this.xtraTabPage_Equipamentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Equipamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Equipamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Equipamentos.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // layoutControl_Principal
            //
            this.layoutControl_Principal.Controls.Add(this.labelControl_Informativo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Descricao);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Exige_Descricao);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Inativo);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(760, 104);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            //
            // labelControl_Informativo
            //
            this.labelControl_Informativo.Location = new System.Drawing.Point(4, 4);
            this.labelControl_Informativo.Name = "labelControl_Informativo";
            this.labelControl_Informativo.Size = new System.Drawing.Size(752, 26);
            this.labelControl_Informativo.StyleController = this.layoutControl_Principal;
            this.labelControl_Informativo.TabIndex = 10;
            this.labelControl_Informativo.Text = "Na OS Interna, o problema é oferecido quando o tipo e o equipamento da OS estão d" +
    "entro da abrangência das duas abas abaixo.";
            //
            // textEdit_Descricao
            //
            this.textEdit_Descricao.Location = new System.Drawing.Point(64, 34);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Size = new System.Drawing.Size(692, 20);
            this.textEdit_Descricao.StyleController = this.layoutControl_Principal;
            this.textEdit_Descricao.TabIndex = 0;
            //
            // checkEdit_Exige_Descricao
            //
            this.checkEdit_Exige_Descricao.Location = new System.Drawing.Point(4, 58);
            this.checkEdit_Exige_Descricao.Name = "checkEdit_Exige_Descricao";
            this.checkEdit_Exige_Descricao.Properties.Caption = "Exige descrição complementar na OS (ex.: Outros)";
            this.checkEdit_Exige_Descricao.Size = new System.Drawing.Size(374, 20);
            this.checkEdit_Exige_Descricao.StyleController = this.layoutControl_Principal;
            this.checkEdit_Exige_Descricao.TabIndex = 1;
            //
            // checkEdit_Inativo
            //
            this.checkEdit_Inativo.Location = new System.Drawing.Point(382, 58);
            this.checkEdit_Inativo.Name = "checkEdit_Inativo";
            this.checkEdit_Inativo.Properties.Caption = "Inativo (não é oferecido em OS nova)";
            this.checkEdit_Inativo.Size = new System.Drawing.Size(374, 20);
            this.checkEdit_Inativo.StyleController = this.layoutControl_Principal;
            this.checkEdit_Inativo.TabIndex = 2;
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Informativo,
            this.layoutControlItem_Descricao,
            this.layoutControlItem_Exige_Descricao,
            this.layoutControlItem_Inativo});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(760, 104);
            this.Root.TextVisible = false;
            //
            // layoutControlItem_Informativo
            //
            this.layoutControlItem_Informativo.Control = this.labelControl_Informativo;
            this.layoutControlItem_Informativo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Informativo.Name = "layoutControlItem_Informativo";
            this.layoutControlItem_Informativo.Size = new System.Drawing.Size(756, 30);
            this.layoutControlItem_Informativo.TextVisible = false;
            //
            // layoutControlItem_Descricao
            //
            this.layoutControlItem_Descricao.Control = this.textEdit_Descricao;
            this.layoutControlItem_Descricao.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem_Descricao.Name = "layoutControlItem_Descricao";
            this.layoutControlItem_Descricao.Size = new System.Drawing.Size(756, 24);
            this.layoutControlItem_Descricao.Text = "Problema:";
            this.layoutControlItem_Descricao.TextSize = new System.Drawing.Size(48, 13);
            //
            // layoutControlItem_Exige_Descricao
            //
            this.layoutControlItem_Exige_Descricao.Control = this.checkEdit_Exige_Descricao;
            this.layoutControlItem_Exige_Descricao.Location = new System.Drawing.Point(0, 54);
            this.layoutControlItem_Exige_Descricao.Name = "layoutControlItem_Exige_Descricao";
            this.layoutControlItem_Exige_Descricao.Size = new System.Drawing.Size(378, 46);
            this.layoutControlItem_Exige_Descricao.TextVisible = false;
            //
            // layoutControlItem_Inativo
            //
            this.layoutControlItem_Inativo.Control = this.checkEdit_Inativo;
            this.layoutControlItem_Inativo.Location = new System.Drawing.Point(378, 54);
            this.layoutControlItem_Inativo.Name = "layoutControlItem_Inativo";
            this.layoutControlItem_Inativo.Size = new System.Drawing.Size(378, 46);
            this.layoutControlItem_Inativo.TextVisible = false;
            //
            // xtraTabControl_Abrangencia
            //
            this.xtraTabControl_Abrangencia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Abrangencia.Location = new System.Drawing.Point(0, 104);
            this.xtraTabControl_Abrangencia.Name = "xtraTabControl_Abrangencia";
            this.xtraTabControl_Abrangencia.SelectedTabPage = this.xtraTabPage_Tipos;
            this.xtraTabControl_Abrangencia.Size = new System.Drawing.Size(760, 416);
            this.xtraTabControl_Abrangencia.TabIndex = 1;
            this.xtraTabControl_Abrangencia.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Tipos,
            this.xtraTabPage_Equipamentos});
            //
            // xtraTabPage_Tipos
            //
            this.xtraTabPage_Tipos.Controls.Add(this.gridControl_Tipos);
            this.xtraTabPage_Tipos.Controls.Add(this.radioGroup_Tipos);
            this.xtraTabPage_Tipos.Name = "xtraTabPage_Tipos";
            this.xtraTabPage_Tipos.Size = new System.Drawing.Size(758, 391);
            this.xtraTabPage_Tipos.Text = "Tipos de OS Interna";
            //
            // gridControl_Tipos
            //
            this.gridControl_Tipos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Tipos.Location = new System.Drawing.Point(0, 32);
            this.gridControl_Tipos.MainView = this.gridView_Tipos;
            this.gridControl_Tipos.Name = "gridControl_Tipos";
            this.gridControl_Tipos.Size = new System.Drawing.Size(758, 359);
            this.gridControl_Tipos.TabIndex = 1;
            this.gridControl_Tipos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Tipos});
            //
            // gridView_Tipos
            //
            this.gridView_Tipos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Tipo_Vinculado,
            this.gridColumn_Tipo_Codigo,
            this.gridColumn_Tipo_Nome});
            this.gridView_Tipos.GridControl = this.gridControl_Tipos;
            this.gridView_Tipos.Name = "gridView_Tipos";
            //
            // gridColumn_Tipo_Vinculado
            //
            this.gridColumn_Tipo_Vinculado.Caption = "Vale";
            this.gridColumn_Tipo_Vinculado.FieldName = "GridCol_Vinculado";
            this.gridColumn_Tipo_Vinculado.Name = "gridColumn_Tipo_Vinculado";
            this.gridColumn_Tipo_Vinculado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Tipo_Vinculado.Visible = true;
            this.gridColumn_Tipo_Vinculado.VisibleIndex = 0;
            this.gridColumn_Tipo_Vinculado.Width = 50;
            //
            // gridColumn_Tipo_Codigo
            //
            this.gridColumn_Tipo_Codigo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Tipo_Codigo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Tipo_Codigo.Caption = "Código";
            this.gridColumn_Tipo_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Tipo_Codigo.Name = "gridColumn_Tipo_Codigo";
            this.gridColumn_Tipo_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Tipo_Codigo.Visible = true;
            this.gridColumn_Tipo_Codigo.VisibleIndex = 1;
            this.gridColumn_Tipo_Codigo.Width = 70;
            //
            // gridColumn_Tipo_Nome
            //
            this.gridColumn_Tipo_Nome.Caption = "Tipo";
            this.gridColumn_Tipo_Nome.FieldName = "GridCol_Nome";
            this.gridColumn_Tipo_Nome.Name = "gridColumn_Tipo_Nome";
            this.gridColumn_Tipo_Nome.Visible = true;
            this.gridColumn_Tipo_Nome.VisibleIndex = 2;
            this.gridColumn_Tipo_Nome.Width = 400;
            //
            // radioGroup_Tipos
            //
            this.radioGroup_Tipos.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioGroup_Tipos.Location = new System.Drawing.Point(0, 0);
            this.radioGroup_Tipos.Name = "radioGroup_Tipos";
            this.radioGroup_Tipos.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Todos os tipos de OS Interna"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Somente os tipos marcados")});
            this.radioGroup_Tipos.Size = new System.Drawing.Size(758, 32);
            this.radioGroup_Tipos.TabIndex = 0;
            //
            // xtraTabPage_Equipamentos
            //
            this.xtraTabPage_Equipamentos.Controls.Add(this.gridControl_Equipamentos);
            this.xtraTabPage_Equipamentos.Controls.Add(this.radioGroup_Equipamentos);
            this.xtraTabPage_Equipamentos.Name = "xtraTabPage_Equipamentos";
            this.xtraTabPage_Equipamentos.Size = new System.Drawing.Size(758, 391);
            this.xtraTabPage_Equipamentos.Text = "Equipamentos";
            //
            // gridControl_Equipamentos
            //
            this.gridControl_Equipamentos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Equipamentos.Location = new System.Drawing.Point(0, 32);
            this.gridControl_Equipamentos.MainView = this.gridView_Equipamentos;
            this.gridControl_Equipamentos.Name = "gridControl_Equipamentos";
            this.gridControl_Equipamentos.Size = new System.Drawing.Size(758, 359);
            this.gridControl_Equipamentos.TabIndex = 1;
            this.gridControl_Equipamentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Equipamentos});
            //
            // gridView_Equipamentos
            //
            this.gridView_Equipamentos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Equipamento_Codigo,
            this.gridColumn_Equipamento_Nome,
            this.gridColumn_Equipamento_Centro,
            this.gridColumn_Equipamento_Inativo});
            this.gridView_Equipamentos.GridControl = this.gridControl_Equipamentos;
            this.gridView_Equipamentos.Name = "gridView_Equipamentos";
            //
            // gridColumn_Equipamento_Codigo
            //
            this.gridColumn_Equipamento_Codigo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Equipamento_Codigo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Equipamento_Codigo.Caption = "Código";
            this.gridColumn_Equipamento_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Equipamento_Codigo.Name = "gridColumn_Equipamento_Codigo";
            this.gridColumn_Equipamento_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Equipamento_Codigo.Visible = true;
            this.gridColumn_Equipamento_Codigo.VisibleIndex = 0;
            this.gridColumn_Equipamento_Codigo.Width = 70;
            //
            // gridColumn_Equipamento_Nome
            //
            this.gridColumn_Equipamento_Nome.Caption = "Equipamento";
            this.gridColumn_Equipamento_Nome.FieldName = "GridCol_Nome";
            this.gridColumn_Equipamento_Nome.Name = "gridColumn_Equipamento_Nome";
            this.gridColumn_Equipamento_Nome.Visible = true;
            this.gridColumn_Equipamento_Nome.VisibleIndex = 1;
            this.gridColumn_Equipamento_Nome.Width = 330;
            //
            // gridColumn_Equipamento_Centro
            //
            this.gridColumn_Equipamento_Centro.Caption = "Centro de Trabalho";
            this.gridColumn_Equipamento_Centro.FieldName = "GridCol_Centro";
            this.gridColumn_Equipamento_Centro.Name = "gridColumn_Equipamento_Centro";
            this.gridColumn_Equipamento_Centro.Visible = true;
            this.gridColumn_Equipamento_Centro.VisibleIndex = 2;
            this.gridColumn_Equipamento_Centro.Width = 200;
            //
            // gridColumn_Equipamento_Inativo
            //
            this.gridColumn_Equipamento_Inativo.Caption = "Inativo";
            this.gridColumn_Equipamento_Inativo.FieldName = "GridCol_Inativo";
            this.gridColumn_Equipamento_Inativo.Name = "gridColumn_Equipamento_Inativo";
            this.gridColumn_Equipamento_Inativo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Equipamento_Inativo.Visible = true;
            this.gridColumn_Equipamento_Inativo.VisibleIndex = 3;
            this.gridColumn_Equipamento_Inativo.Width = 60;
            //
            // radioGroup_Equipamentos
            //
            this.radioGroup_Equipamentos.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioGroup_Equipamentos.Location = new System.Drawing.Point(0, 0);
            this.radioGroup_Equipamentos.Name = "radioGroup_Equipamentos";
            this.radioGroup_Equipamentos.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Todos os equipamentos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Somente os equipamentos marcados")});
            this.radioGroup_Equipamentos.Size = new System.Drawing.Size(758, 32);
            this.radioGroup_Equipamentos.TabIndex = 0;
            //
            // caltarixValidacao
            //
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            //
            // frmProblema_OS_Interna
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.xtraTabControl_Abrangencia);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmProblema_OS_Interna";
            this.Text = "Problema Conhecido da OS Interna";

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exige_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Informativo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exige_Descricao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inativo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Abrangencia)).EndInit();
            this.xtraTabControl_Abrangencia.ResumeLayout(false);
            this.xtraTabPage_Tipos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Tipos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Tipos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipos.Properties)).EndInit();
            this.xtraTabPage_Equipamentos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Equipamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Equipamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Equipamentos.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
