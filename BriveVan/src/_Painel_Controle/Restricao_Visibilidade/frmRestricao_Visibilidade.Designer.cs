namespace BriveVan._Painel_Controle.Restricao_Visibilidade
{
    partial class frmRestricao_Visibilidade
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Ativo = new DevExpress.XtraEditors.CheckEdit();
            this.imageComboBoxEdit_Tipo = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Marcado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Complemento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Chave = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl_Marcados = new DevExpress.XtraEditors.LabelControl();
            this.imageComboBoxEdit_Para_Quem = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_Grupo = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.textEdit_Atinge = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Descricao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ativo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Marcados = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Para_Quem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Grupo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Atinge = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)this.layoutControl_Principal).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.textEdit_Descricao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.checkEdit_Ativo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.imageComboBoxEdit_Tipo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridControl_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.imageComboBoxEdit_Para_Quem.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.imageComboBoxEdit_Grupo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.textEdit_Atinge.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Descricao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Ativo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Tipo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Marcados).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Para_Quem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Grupo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Atinge).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_Descricao);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Ativo);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Tipo);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Itens);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Marcados);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Para_Quem);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Grupo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Atinge);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(424, 277, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(660, 460);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Descricao
            // 
            this.textEdit_Descricao.Location = new System.Drawing.Point(96, 4);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Properties.MaxLength = 100;
            this.textEdit_Descricao.Size = new System.Drawing.Size(454, 20);
            this.textEdit_Descricao.StyleController = this.layoutControl_Principal;
            this.textEdit_Descricao.TabIndex = 0;
            // 
            // checkEdit_Ativo
            // 
            this.checkEdit_Ativo.Location = new System.Drawing.Point(554, 4);
            this.checkEdit_Ativo.Name = "checkEdit_Ativo";
            this.checkEdit_Ativo.Properties.Caption = "Ativa";
            this.checkEdit_Ativo.Size = new System.Drawing.Size(102, 20);
            this.checkEdit_Ativo.StyleController = this.layoutControl_Principal;
            this.checkEdit_Ativo.TabIndex = 1;
            // 
            // imageComboBoxEdit_Tipo
            // 
            this.imageComboBoxEdit_Tipo.Location = new System.Drawing.Point(96, 28);
            this.imageComboBoxEdit_Tipo.Name = "imageComboBoxEdit_Tipo";
            this.imageComboBoxEdit_Tipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Tipo.Size = new System.Drawing.Size(560, 20);
            this.imageComboBoxEdit_Tipo.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Tipo.TabIndex = 2;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(96, 52);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(560, 280);
            this.gridControl_Itens.TabIndex = 3;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Marcado,
            this.gridColumn_Codigo,
            this.gridColumn_Descricao,
            this.gridColumn_Complemento,
            this.gridColumn_Chave});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            // 
            // gridColumn_Marcado
            // 
            this.gridColumn_Marcado.Caption = "Marcar";
            this.gridColumn_Marcado.FieldName = "Marcado";
            this.gridColumn_Marcado.Name = "gridColumn_Marcado";
            this.gridColumn_Marcado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Marcado.Visible = true;
            this.gridColumn_Marcado.VisibleIndex = 0;
            this.gridColumn_Marcado.Width = 50;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 1;
            this.gridColumn_Codigo.Width = 90;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 2;
            this.gridColumn_Descricao.Width = 230;
            // 
            // gridColumn_Complemento
            // 
            this.gridColumn_Complemento.Caption = "Complemento";
            this.gridColumn_Complemento.FieldName = "Complemento";
            this.gridColumn_Complemento.Name = "gridColumn_Complemento";
            this.gridColumn_Complemento.Visible = true;
            this.gridColumn_Complemento.VisibleIndex = 3;
            this.gridColumn_Complemento.Width = 170;
            // 
            // gridColumn_Chave
            // 
            this.gridColumn_Chave.Caption = "Chave";
            this.gridColumn_Chave.FieldName = "Chave";
            this.gridColumn_Chave.Name = "gridColumn_Chave";
            // 
            // labelControl_Marcados
            // 
            this.labelControl_Marcados.Location = new System.Drawing.Point(96, 336);
            this.labelControl_Marcados.Name = "labelControl_Marcados";
            this.labelControl_Marcados.Size = new System.Drawing.Size(560, 13);
            this.labelControl_Marcados.StyleController = this.layoutControl_Principal;
            this.labelControl_Marcados.TabIndex = 4;
            this.labelControl_Marcados.Text = "0 item(ns) marcado(s)";
            // 
            // imageComboBoxEdit_Para_Quem
            // 
            this.imageComboBoxEdit_Para_Quem.Location = new System.Drawing.Point(96, 353);
            this.imageComboBoxEdit_Para_Quem.Name = "imageComboBoxEdit_Para_Quem";
            this.imageComboBoxEdit_Para_Quem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Para_Quem.Size = new System.Drawing.Size(560, 20);
            this.imageComboBoxEdit_Para_Quem.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Para_Quem.TabIndex = 5;
            // 
            // imageComboBoxEdit_Grupo
            // 
            this.imageComboBoxEdit_Grupo.Location = new System.Drawing.Point(96, 377);
            this.imageComboBoxEdit_Grupo.Name = "imageComboBoxEdit_Grupo";
            this.imageComboBoxEdit_Grupo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Grupo.Properties.NullText = "[Selecione o grupo]";
            this.imageComboBoxEdit_Grupo.Size = new System.Drawing.Size(560, 20);
            this.imageComboBoxEdit_Grupo.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Grupo.TabIndex = 6;
            // 
            // textEdit_Atinge
            // 
            this.textEdit_Atinge.Location = new System.Drawing.Point(96, 401);
            this.textEdit_Atinge.Name = "textEdit_Atinge";
            this.textEdit_Atinge.Properties.ReadOnly = true;
            this.textEdit_Atinge.Size = new System.Drawing.Size(560, 20);
            this.textEdit_Atinge.StyleController = this.layoutControl_Principal;
            this.textEdit_Atinge.TabIndex = 7;
            this.textEdit_Atinge.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Descricao,
            this.layoutControlItem_Ativo,
            this.layoutControlItem_Tipo,
            this.layoutControlItem_Itens,
            this.layoutControlItem_Marcados,
            this.layoutControlItem_Para_Quem,
            this.layoutControlItem_Grupo,
            this.layoutControlItem_Atinge});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(660, 460);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Descricao
            // 
            this.layoutControlItem_Descricao.Control = this.textEdit_Descricao;
            this.layoutControlItem_Descricao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Descricao.Name = "layoutControlItem_Descricao";
            this.layoutControlItem_Descricao.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Descricao.Text = "Descrição:";
            this.layoutControlItem_Descricao.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Ativo
            // 
            this.layoutControlItem_Ativo.Control = this.checkEdit_Ativo;
            this.layoutControlItem_Ativo.Location = new System.Drawing.Point(550, 0);
            this.layoutControlItem_Ativo.Name = "layoutControlItem_Ativo";
            this.layoutControlItem_Ativo.Size = new System.Drawing.Size(106, 24);
            this.layoutControlItem_Ativo.TextVisible = false;
            // 
            // layoutControlItem_Tipo
            // 
            this.layoutControlItem_Tipo.Control = this.imageComboBoxEdit_Tipo;
            this.layoutControlItem_Tipo.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Tipo.Name = "layoutControlItem_Tipo";
            this.layoutControlItem_Tipo.Size = new System.Drawing.Size(656, 24);
            this.layoutControlItem_Tipo.Text = "A regra:";
            this.layoutControlItem_Tipo.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Itens
            // 
            this.layoutControlItem_Itens.Control = this.gridControl_Itens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(656, 284);
            this.layoutControlItem_Itens.Text = "Itens:";
            this.layoutControlItem_Itens.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Marcados
            // 
            this.layoutControlItem_Marcados.Control = this.labelControl_Marcados;
            this.layoutControlItem_Marcados.Location = new System.Drawing.Point(0, 332);
            this.layoutControlItem_Marcados.Name = "layoutControlItem_Marcados";
            this.layoutControlItem_Marcados.Size = new System.Drawing.Size(656, 17);
            this.layoutControlItem_Marcados.Text = " ";
            this.layoutControlItem_Marcados.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Para_Quem
            // 
            this.layoutControlItem_Para_Quem.Control = this.imageComboBoxEdit_Para_Quem;
            this.layoutControlItem_Para_Quem.Location = new System.Drawing.Point(0, 349);
            this.layoutControlItem_Para_Quem.Name = "layoutControlItem_Para_Quem";
            this.layoutControlItem_Para_Quem.Size = new System.Drawing.Size(656, 24);
            this.layoutControlItem_Para_Quem.Text = "Vale para:";
            this.layoutControlItem_Para_Quem.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Grupo
            // 
            this.layoutControlItem_Grupo.Control = this.imageComboBoxEdit_Grupo;
            this.layoutControlItem_Grupo.Location = new System.Drawing.Point(0, 373);
            this.layoutControlItem_Grupo.Name = "layoutControlItem_Grupo";
            this.layoutControlItem_Grupo.Size = new System.Drawing.Size(656, 24);
            this.layoutControlItem_Grupo.Text = "Grupo:";
            this.layoutControlItem_Grupo.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Atinge
            // 
            this.layoutControlItem_Atinge.Control = this.textEdit_Atinge;
            this.layoutControlItem_Atinge.Location = new System.Drawing.Point(0, 397);
            this.layoutControlItem_Atinge.Name = "layoutControlItem_Atinge";
            this.layoutControlItem_Atinge.Size = new System.Drawing.Size(656, 59);
            this.layoutControlItem_Atinge.Text = "Atinge hoje:";
            this.layoutControlItem_Atinge.TextSize = new System.Drawing.Size(80, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmRestricao_Visibilidade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 460);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmRestricao_Visibilidade";
            this.Text = "Restrição de Visibilidade";
            ((System.ComponentModel.ISupportInitialize)this.layoutControl_Principal).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.textEdit_Descricao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.checkEdit_Ativo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.imageComboBoxEdit_Tipo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridControl_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.imageComboBoxEdit_Para_Quem.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.imageComboBoxEdit_Grupo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.textEdit_Atinge.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Descricao).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Ativo).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Tipo).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Marcados).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Para_Quem).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Grupo).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Atinge).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Descricao;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Tipo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Marcado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Chave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Ativo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ativo;
        private DevExpress.XtraEditors.LabelControl labelControl_Marcados;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Marcados;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Para_Quem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Para_Quem;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Grupo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grupo;
        private DevExpress.XtraEditors.TextEdit textEdit_Atinge;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Atinge;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Complemento;
        private Componentes.CALTARIXValidacao caltarixValidacao;
    }
}
