namespace BriveVan.Vendas.Fechamento;

partial class frmFechamento_Venda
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

    #region Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        textEdit_Cliente = new DevExpress.XtraEditors.TextEdit();
        textEdit_Vendedor = new DevExpress.XtraEditors.TextEdit();
        caltarixFiltro_Condicao_Pagto = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit();
        textEdit_Consumidor_Nome = new DevExpress.XtraEditors.TextEdit();
        textEdit_Consumidor_Telefone = new DevExpress.XtraEditors.TextEdit();
        Root = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem_Vendedor = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem_Condicao_Pagto = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem_Consumidor_Nome = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem_Consumidor_Telefone = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
        groupControl_A_Vista = new DevExpress.XtraEditors.GroupControl();
        uscFechamento_Venda_A_Vista1 = new uscFechamento_Venda_A_Vista();
        groupControl_A_Prazo = new DevExpress.XtraEditors.GroupControl();
        uscFechamento_Venda_A_Prazo1 = new uscFechamento_Venda_A_Prazo();
        uscFechamento_Venda_Totais1 = new uscFechamento_Venda_Totais();
        ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)textEdit_Cliente.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)textEdit_Vendedor.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)textEdit_Consumidor_Nome.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)textEdit_Consumidor_Telefone.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cliente).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Vendedor).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Condicao_Pagto).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Consumidor_Nome).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Consumidor_Telefone).BeginInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)groupControl_A_Vista).BeginInit();
        groupControl_A_Vista.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)groupControl_A_Prazo).BeginInit();
        groupControl_A_Prazo.SuspendLayout();
        SuspendLayout();
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(textEdit_Cliente);
        layoutControl1.Controls.Add(textEdit_Vendedor);
        layoutControl1.Controls.Add(caltarixFiltro_Condicao_Pagto);
        layoutControl1.Controls.Add(textEdit_Consumidor_Nome);
        layoutControl1.Controls.Add(textEdit_Consumidor_Telefone);
        layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
        layoutControl1.Location = new System.Drawing.Point(0, 0);
        layoutControl1.Name = "layoutControl1";
        layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(761, 429, 650, 400);
        layoutControl1.Root = Root;
        layoutControl1.Size = new System.Drawing.Size(1128, 64);
        layoutControl1.TabIndex = 0;
        layoutControl1.Text = "layoutControl1";
        // 
        // textEdit_Cliente
        // 
        textEdit_Cliente.Location = new System.Drawing.Point(46, 4);
        textEdit_Cliente.Name = "textEdit_Cliente";
        textEdit_Cliente.Size = new System.Drawing.Size(363, 20);
        textEdit_Cliente.StyleController = layoutControl1;
        textEdit_Cliente.TabIndex = 0;
        // 
        // textEdit_Vendedor
        // 
        textEdit_Vendedor.Location = new System.Drawing.Point(468, 4);
        textEdit_Vendedor.Name = "textEdit_Vendedor";
        textEdit_Vendedor.Size = new System.Drawing.Size(197, 20);
        textEdit_Vendedor.StyleController = layoutControl1;
        textEdit_Vendedor.TabIndex = 1;
        // 
        // caltarixFiltro_Condicao_Pagto
        // 
        caltarixFiltro_Condicao_Pagto.Location = new System.Drawing.Point(794, 4);
        caltarixFiltro_Condicao_Pagto.Margin = new System.Windows.Forms.Padding(2);
        caltarixFiltro_Condicao_Pagto.Name = "caltarixFiltro_Condicao_Pagto";
        caltarixFiltro_Condicao_Pagto.Size = new System.Drawing.Size(330, 20);
        caltarixFiltro_Condicao_Pagto.TabIndex = 2;
        // 
        // textEdit_Consumidor_Nome
        // 
        textEdit_Consumidor_Nome.Location = new System.Drawing.Point(114, 28);
        textEdit_Consumidor_Nome.Name = "textEdit_Consumidor_Nome";
        textEdit_Consumidor_Nome.Properties.MaxLength = 120;
        textEdit_Consumidor_Nome.Size = new System.Drawing.Size(551, 20);
        textEdit_Consumidor_Nome.StyleController = layoutControl1;
        textEdit_Consumidor_Nome.TabIndex = 3;
        // 
        // textEdit_Consumidor_Telefone
        // 
        textEdit_Consumidor_Telefone.Location = new System.Drawing.Point(720, 28);
        textEdit_Consumidor_Telefone.Name = "textEdit_Consumidor_Telefone";
        textEdit_Consumidor_Telefone.Properties.MaxLength = 20;
        textEdit_Consumidor_Telefone.Size = new System.Drawing.Size(404, 20);
        textEdit_Consumidor_Telefone.StyleController = layoutControl1;
        textEdit_Consumidor_Telefone.TabIndex = 4;
        // 
        // Root
        // 
        Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        Root.GroupBordersVisible = false;
        Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Cliente, layoutControlItem_Vendedor, layoutControlItem_Condicao_Pagto, layoutControlItem_Consumidor_Nome, layoutControlItem_Consumidor_Telefone, emptySpaceItem1 });
        Root.Name = "Root";
        Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 0);
        Root.Size = new System.Drawing.Size(1128, 64);
        Root.TextVisible = false;
        // 
        // layoutControlItem_Cliente
        // 
        layoutControlItem_Cliente.Control = textEdit_Cliente;
        layoutControlItem_Cliente.Location = new System.Drawing.Point(0, 0);
        layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
        layoutControlItem_Cliente.Size = new System.Drawing.Size(409, 24);
        layoutControlItem_Cliente.Text = "Cliente:";
        layoutControlItem_Cliente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        layoutControlItem_Cliente.TextSize = new System.Drawing.Size(37, 13);
        layoutControlItem_Cliente.TextToControlDistance = 5;
        // 
        // layoutControlItem_Vendedor
        // 
        layoutControlItem_Vendedor.Control = textEdit_Vendedor;
        layoutControlItem_Vendedor.Location = new System.Drawing.Point(409, 0);
        layoutControlItem_Vendedor.Name = "layoutControlItem_Vendedor";
        layoutControlItem_Vendedor.Size = new System.Drawing.Size(256, 24);
        layoutControlItem_Vendedor.Text = "Vendedor:";
        layoutControlItem_Vendedor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        layoutControlItem_Vendedor.TextSize = new System.Drawing.Size(50, 13);
        layoutControlItem_Vendedor.TextToControlDistance = 5;
        // 
        // layoutControlItem_Condicao_Pagto
        // 
        layoutControlItem_Condicao_Pagto.Control = caltarixFiltro_Condicao_Pagto;
        layoutControlItem_Condicao_Pagto.Location = new System.Drawing.Point(665, 0);
        layoutControlItem_Condicao_Pagto.Name = "layoutControlItem_Condicao_Pagto";
        layoutControlItem_Condicao_Pagto.Size = new System.Drawing.Size(459, 24);
        layoutControlItem_Condicao_Pagto.Text = "Condição de Pagamento:";
        layoutControlItem_Condicao_Pagto.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        layoutControlItem_Condicao_Pagto.TextSize = new System.Drawing.Size(120, 13);
        layoutControlItem_Condicao_Pagto.TextToControlDistance = 5;
        // 
        // layoutControlItem_Consumidor_Nome
        // 
        layoutControlItem_Consumidor_Nome.Control = textEdit_Consumidor_Nome;
        layoutControlItem_Consumidor_Nome.Location = new System.Drawing.Point(0, 24);
        layoutControlItem_Consumidor_Nome.Name = "layoutControlItem_Consumidor_Nome";
        layoutControlItem_Consumidor_Nome.Size = new System.Drawing.Size(665, 24);
        layoutControlItem_Consumidor_Nome.Text = "Nome do Consumidor:";
        layoutControlItem_Consumidor_Nome.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        layoutControlItem_Consumidor_Nome.TextSize = new System.Drawing.Size(105, 13);
        layoutControlItem_Consumidor_Nome.TextToControlDistance = 5;
        // 
        // layoutControlItem_Consumidor_Telefone
        // 
        layoutControlItem_Consumidor_Telefone.Control = textEdit_Consumidor_Telefone;
        layoutControlItem_Consumidor_Telefone.Location = new System.Drawing.Point(665, 24);
        layoutControlItem_Consumidor_Telefone.Name = "layoutControlItem_Consumidor_Telefone";
        layoutControlItem_Consumidor_Telefone.Size = new System.Drawing.Size(459, 24);
        layoutControlItem_Consumidor_Telefone.Text = "Telefone:";
        layoutControlItem_Consumidor_Telefone.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        layoutControlItem_Consumidor_Telefone.TextSize = new System.Drawing.Size(46, 13);
        layoutControlItem_Consumidor_Telefone.TextToControlDistance = 5;
        // 
        // emptySpaceItem1
        // 
        emptySpaceItem1.Location = new System.Drawing.Point(0, 48);
        emptySpaceItem1.Name = "emptySpaceItem1";
        emptySpaceItem1.Size = new System.Drawing.Size(1124, 14);
        // 
        // groupControl_A_Vista
        // 
        groupControl_A_Vista.Controls.Add(uscFechamento_Venda_A_Vista1);
        groupControl_A_Vista.Dock = System.Windows.Forms.DockStyle.Left;
        groupControl_A_Vista.Location = new System.Drawing.Point(0, 64);
        groupControl_A_Vista.Name = "groupControl_A_Vista";
        groupControl_A_Vista.Size = new System.Drawing.Size(550, 402);
        groupControl_A_Vista.TabIndex = 1;
        groupControl_A_Vista.Text = "À Vista";
        // 
        // uscFechamento_Venda_A_Vista1
        // 
        uscFechamento_Venda_A_Vista1.Dock = System.Windows.Forms.DockStyle.Fill;
        uscFechamento_Venda_A_Vista1.Location = new System.Drawing.Point(2, 23);
        uscFechamento_Venda_A_Vista1.Name = "uscFechamento_Venda_A_Vista1";
        uscFechamento_Venda_A_Vista1.Size = new System.Drawing.Size(546, 377);
        uscFechamento_Venda_A_Vista1.TabIndex = 0;
        // 
        // groupControl_A_Prazo
        // 
        groupControl_A_Prazo.Controls.Add(uscFechamento_Venda_A_Prazo1);
        groupControl_A_Prazo.Dock = System.Windows.Forms.DockStyle.Fill;
        groupControl_A_Prazo.Location = new System.Drawing.Point(550, 64);
        groupControl_A_Prazo.Name = "groupControl_A_Prazo";
        groupControl_A_Prazo.Size = new System.Drawing.Size(578, 402);
        groupControl_A_Prazo.TabIndex = 2;
        groupControl_A_Prazo.Text = "A Prazo";
        // 
        // uscFechamento_Venda_A_Prazo1
        // 
        uscFechamento_Venda_A_Prazo1.Dock = System.Windows.Forms.DockStyle.Fill;
        uscFechamento_Venda_A_Prazo1.Location = new System.Drawing.Point(2, 23);
        uscFechamento_Venda_A_Prazo1.Name = "uscFechamento_Venda_A_Prazo1";
        uscFechamento_Venda_A_Prazo1.Size = new System.Drawing.Size(574, 377);
        uscFechamento_Venda_A_Prazo1.TabIndex = 0;
        // 
        // uscFechamento_Venda_Totais1
        // 
        uscFechamento_Venda_Totais1.Dock = System.Windows.Forms.DockStyle.Bottom;
        uscFechamento_Venda_Totais1.Location = new System.Drawing.Point(0, 466);
        uscFechamento_Venda_Totais1.Name = "uscFechamento_Venda_Totais1";
        uscFechamento_Venda_Totais1.Size = new System.Drawing.Size(1128, 94);
        uscFechamento_Venda_Totais1.TabIndex = 3;
        // 
        // frmFechamento_Venda
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(1128, 560);
        Controls.Add(groupControl_A_Prazo);
        Controls.Add(groupControl_A_Vista);
        Controls.Add(uscFechamento_Venda_Totais1);
        Controls.Add(layoutControl1);
        Name = "frmFechamento_Venda";
        Text = "Fechamento de Venda";
        ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)textEdit_Cliente.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)textEdit_Vendedor.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)textEdit_Consumidor_Nome.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)textEdit_Consumidor_Telefone.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)Root).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cliente).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Vendedor).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Condicao_Pagto).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Consumidor_Nome).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Consumidor_Telefone).EndInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
        ((System.ComponentModel.ISupportInitialize)groupControl_A_Vista).EndInit();
        groupControl_A_Vista.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)groupControl_A_Prazo).EndInit();
        groupControl_A_Prazo.ResumeLayout(false);
        ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraEditors.TextEdit textEdit_Cliente;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
    private DevExpress.XtraEditors.TextEdit textEdit_Vendedor;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vendedor;
    private Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit caltarixFiltro_Condicao_Pagto;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Condicao_Pagto;
    private DevExpress.XtraEditors.GroupControl groupControl_A_Vista;
    private uscFechamento_Venda_A_Vista uscFechamento_Venda_A_Vista1;
    private DevExpress.XtraEditors.GroupControl groupControl_A_Prazo;
    private uscFechamento_Venda_A_Prazo uscFechamento_Venda_A_Prazo1;
    private uscFechamento_Venda_Totais uscFechamento_Venda_Totais1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraEditors.TextEdit textEdit_Consumidor_Nome;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Consumidor_Nome;
    private DevExpress.XtraEditors.TextEdit textEdit_Consumidor_Telefone;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Consumidor_Telefone;
}
