using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Extrato_Bancario {
  partial class uscManutencao_Extrato_Bancario_Credito_Saldos_Filtro {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
    private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo;
    private DevExpress.XtraEditors.CheckEdit checkEdit_Somente_Com_Saldo;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Tipo;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Exibir;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Somente_Com_Saldo;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Direita;

    #region Component Designer generated code

    private void InitializeComponent() {
      caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
      layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
      radioGroup_Tipo = new DevExpress.XtraEditors.RadioGroup();
      checkEdit_Somente_Com_Saldo = new DevExpress.XtraEditors.CheckEdit();
      Root = new DevExpress.XtraLayout.LayoutControlGroup();
      layoutControlGroup_Tipo = new DevExpress.XtraLayout.LayoutControlGroup();
      layoutControlItem_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlGroup_Exibir = new DevExpress.XtraLayout.LayoutControlGroup();
      layoutControlItem_Somente_Com_Saldo = new DevExpress.XtraLayout.LayoutControlItem();
      emptySpaceItem_Direita = new DevExpress.XtraLayout.EmptySpaceItem();
      ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel).BeginInit();
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).BeginInit();
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
      caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
      layoutControl_Principal.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)radioGroup_Tipo.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)checkEdit_Somente_Com_Saldo.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Tipo).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tipo).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Exibir).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem_Somente_Com_Saldo).BeginInit();
      ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Direita).BeginInit();
      SuspendLayout();
      // 
      // caltarixMenu_Navegacao_Filtro_Container_Principal
      // 
      caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = DockStyle.Fill;
      // 
      // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
      // 
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(layoutControl_Principal);
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new Point(0, 0);
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new Size(916, 101);
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
      // 
      // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
      // 
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = DockStyle.Fill;
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new Point(0, 0);
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new Size(1015, 105);
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
      // 
      // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
      // 
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = DockStyle.Fill;
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new Point(2, 2);
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new Size(916, 101);
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
      caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new Point(0, 0);
      caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
      caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new Size(1015, 105);
      caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 3;
      // 
      // layoutControl_Principal
      // 
      layoutControl_Principal.Controls.Add(radioGroup_Tipo);
      layoutControl_Principal.Controls.Add(checkEdit_Somente_Com_Saldo);
      layoutControl_Principal.Dock = DockStyle.Fill;
      layoutControl_Principal.Location = new Point(0, 0);
      layoutControl_Principal.Name = "layoutControl_Principal";
      layoutControl_Principal.Root = Root;
      layoutControl_Principal.Size = new Size(916, 101);
      layoutControl_Principal.TabIndex = 0;
      layoutControl_Principal.Text = "layoutControl_Principal";
      // 
      // radioGroup_Tipo
      // 
      radioGroup_Tipo.EditValue = "TODOS";
      radioGroup_Tipo.Location = new Point(5, 26);
      radioGroup_Tipo.Name = "radioGroup_Tipo";
      radioGroup_Tipo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      radioGroup_Tipo.Properties.Columns = 1;
      radioGroup_Tipo.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
      radioGroup_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem("TODOS", "Clientes e Fornecedores"), new DevExpress.XtraEditors.Controls.RadioGroupItem("CLIENTE", "Clientes"), new DevExpress.XtraEditors.Controls.RadioGroupItem("FORNECEDOR", "Fornecedores") });
      radioGroup_Tipo.Size = new Size(170, 68);
      radioGroup_Tipo.StyleController = layoutControl_Principal;
      radioGroup_Tipo.TabIndex = 0;
      // 
      // checkEdit_Somente_Com_Saldo
      // 
      checkEdit_Somente_Com_Saldo.EditValue = true;
      checkEdit_Somente_Com_Saldo.Location = new Point(191, 26);
      checkEdit_Somente_Com_Saldo.Name = "checkEdit_Somente_Com_Saldo";
      checkEdit_Somente_Com_Saldo.Properties.Caption = "Somente contas com saldo";
      checkEdit_Somente_Com_Saldo.Size = new Size(170, 20);
      checkEdit_Somente_Com_Saldo.StyleController = layoutControl_Principal;
      checkEdit_Somente_Com_Saldo.TabIndex = 1;
      // 
      // Root
      // 
      Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      Root.GroupBordersVisible = false;
      Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup_Tipo, layoutControlGroup_Exibir, emptySpaceItem_Direita });
      Root.Name = "Root";
      Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      Root.Size = new Size(916, 101);
      Root.TextVisible = false;
      // 
      // layoutControlGroup_Tipo
      // 
      layoutControlGroup_Tipo.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point);
      layoutControlGroup_Tipo.AppearanceGroup.Options.UseFont = true;
      layoutControlGroup_Tipo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Tipo });
      layoutControlGroup_Tipo.Location = new Point(0, 0);
      layoutControlGroup_Tipo.Name = "layoutControlGroup_Tipo";
      layoutControlGroup_Tipo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      layoutControlGroup_Tipo.Size = new Size(186, 101);
      layoutControlGroup_Tipo.Text = "Contas de Crédito";
      // 
      // layoutControlItem_Tipo
      // 
      layoutControlItem_Tipo.Control = radioGroup_Tipo;
      layoutControlItem_Tipo.Location = new Point(0, 0);
      layoutControlItem_Tipo.MaxSize = new Size(174, 72);
      layoutControlItem_Tipo.MinSize = new Size(174, 72);
      layoutControlItem_Tipo.Name = "layoutControlItem_Tipo";
      layoutControlItem_Tipo.Size = new Size(180, 74);
      layoutControlItem_Tipo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      layoutControlItem_Tipo.TextVisible = false;
      // 
      // layoutControlGroup_Exibir
      // 
      layoutControlGroup_Exibir.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point);
      layoutControlGroup_Exibir.AppearanceGroup.Options.UseFont = true;
      layoutControlGroup_Exibir.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Somente_Com_Saldo });
      layoutControlGroup_Exibir.Location = new Point(186, 0);
      layoutControlGroup_Exibir.Name = "layoutControlGroup_Exibir";
      layoutControlGroup_Exibir.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      layoutControlGroup_Exibir.Size = new Size(186, 101);
      layoutControlGroup_Exibir.Text = "Exibir";
      // 
      // layoutControlItem_Somente_Com_Saldo
      // 
      layoutControlItem_Somente_Com_Saldo.Control = checkEdit_Somente_Com_Saldo;
      layoutControlItem_Somente_Com_Saldo.Location = new Point(0, 0);
      layoutControlItem_Somente_Com_Saldo.Name = "layoutControlItem_Somente_Com_Saldo";
      layoutControlItem_Somente_Com_Saldo.Size = new Size(180, 74);
      layoutControlItem_Somente_Com_Saldo.TextVisible = false;
      // 
      // emptySpaceItem_Direita
      // 
      emptySpaceItem_Direita.Location = new Point(372, 0);
      emptySpaceItem_Direita.Name = "emptySpaceItem_Direita";
      emptySpaceItem_Direita.Size = new Size(544, 101);
      // 
      // uscManutencao_Extrato_Bancario_Credito_Saldos_Filtro
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(caltarixMenu_Navegacao_Filtro_Container_Principal);
      Name = "uscManutencao_Extrato_Bancario_Credito_Saldos_Filtro";
      Size = new Size(1015, 105);
      ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel).EndInit();
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).EndInit();
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
      caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
      caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
      layoutControl_Principal.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)radioGroup_Tipo.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)checkEdit_Somente_Com_Saldo.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)Root).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Tipo).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tipo).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Exibir).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem_Somente_Com_Saldo).EndInit();
      ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Direita).EndInit();
      ResumeLayout(false);
    }

    #endregion
  }
}
