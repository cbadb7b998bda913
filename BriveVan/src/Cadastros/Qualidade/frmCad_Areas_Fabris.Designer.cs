namespace BriveVan.Cadastros.Qualidade
{
  partial class frmCad_Areas_Fabris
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCad_Areas_Fabris));
      this.ribbon_Cadastro = new DevExpress.XtraBars.Ribbon.RibbonControl();
      this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
      this.RibbonPage_Geral = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.evranoPainelInfo1 = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Defeito = new DevExpress.XtraEditors.TextEdit();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.evranoCadastro_Area = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
      this.evranoBuscaSimples_Cadastro = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.ribbon_Cadastro)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Defeito.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // ribbon_Cadastro
      // 
      this.ribbon_Cadastro.ApplicationIcon = global::BriveVan.Properties.Resources.Atmos_1_16x16;
      // 
      // 
      // 
      this.ribbon_Cadastro.ExpandCollapseItem.Id = 0;
      this.ribbon_Cadastro.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Cadastro.ExpandCollapseItem});
      this.ribbon_Cadastro.Location = new System.Drawing.Point(0, 0);
      this.ribbon_Cadastro.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.ribbon_Cadastro.MaxItemId = 2;
      this.ribbon_Cadastro.Name = "ribbon_Cadastro";
      this.ribbon_Cadastro.Size = new System.Drawing.Size(531, 143);
      this.ribbon_Cadastro.StatusBar = this.ribbonStatusBar;
      // 
      // ribbonStatusBar
      // 
      this.ribbonStatusBar.Location = new System.Drawing.Point(0, 337);
      this.ribbonStatusBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.ribbonStatusBar.Name = "ribbonStatusBar";
      this.ribbonStatusBar.Ribbon = this.ribbon_Cadastro;
      this.ribbonStatusBar.Size = new System.Drawing.Size(531, 31);
      // 
      // RibbonPage_Geral
      // 
      this.RibbonPage_Geral.Name = "RibbonPage_Geral";
      this.RibbonPage_Geral.Text = "Geral";
      // 
      // evranoPainelInfo1
      // 
      this.evranoPainelInfo1.BackColor = System.Drawing.SystemColors.Info;
      this.evranoPainelInfo1.Dock = System.Windows.Forms.DockStyle.Top;
      this.evranoPainelInfo1.Location = new System.Drawing.Point(0, 143);
      this.evranoPainelInfo1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
      this.evranoPainelInfo1.CALTARIX_Mensagem = resources.GetString("evranoPainelInfo1.Mensagem");
      this.evranoPainelInfo1.Name = "evranoPainelInfo1";
      this.evranoPainelInfo1.Size = new System.Drawing.Size(531, 47);
      this.evranoPainelInfo1.TabIndex = 2;
      // 
      // panelControl1
      // 
      this.panelControl1.Controls.Add(this.memoEdit_Observacoes);
      this.panelControl1.Controls.Add(this.labelControl3);
      this.panelControl1.Controls.Add(this.textEdit_Defeito);
      this.panelControl1.Controls.Add(this.labelControl2);
      this.panelControl1.Controls.Add(this.textEdit_Codigo);
      this.panelControl1.Controls.Add(this.labelControl1);
      this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelControl1.Location = new System.Drawing.Point(0, 190);
      this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Size = new System.Drawing.Size(531, 147);
      this.panelControl1.TabIndex = 3;
      // 
      // memoEdit_Observacoes
      // 
      this.memoEdit_Observacoes.CausesValidation = false;
      this.memoEdit_Observacoes.EditValue = "";
      this.memoEdit_Observacoes.Location = new System.Drawing.Point(81, 58);
      this.memoEdit_Observacoes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.memoEdit_Observacoes.MenuManager = this.ribbon_Cadastro;
      this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
      this.memoEdit_Observacoes.Properties.ReadOnly = true;
      this.memoEdit_Observacoes.Size = new System.Drawing.Size(440, 77);
      this.memoEdit_Observacoes.TabIndex = 2;
      this.memoEdit_Observacoes.Tag = "";
      // 
      // labelControl3
      // 
      this.labelControl3.Location = new System.Drawing.Point(9, 60);
      this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(67, 13);
      this.labelControl3.TabIndex = 0;
      this.labelControl3.Text = "Observações:";
      // 
      // textEdit_Defeito
      // 
      this.textEdit_Defeito.CausesValidation = false;
      this.textEdit_Defeito.EditValue = "";
      this.textEdit_Defeito.Location = new System.Drawing.Point(81, 35);
      this.textEdit_Defeito.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.textEdit_Defeito.Name = "textEdit_Defeito";
      this.textEdit_Defeito.Properties.ReadOnly = true;
      this.textEdit_Defeito.Size = new System.Drawing.Size(440, 20);
      this.textEdit_Defeito.TabIndex = 1;
      this.textEdit_Defeito.Tag = "#V#";
      // 
      // labelControl2
      // 
      this.labelControl2.Location = new System.Drawing.Point(9, 37);
      this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(27, 13);
      this.labelControl2.TabIndex = 0;
      this.labelControl2.Text = "Área:";
      // 
      // textEdit_Codigo
      // 
      this.textEdit_Codigo.Location = new System.Drawing.Point(81, 12);
      this.textEdit_Codigo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.textEdit_Codigo.MenuManager = this.ribbon_Cadastro;
      this.textEdit_Codigo.Name = "textEdit_Codigo";
      this.textEdit_Codigo.Properties.MaxLength = 4;
      this.textEdit_Codigo.Size = new System.Drawing.Size(86, 20);
      this.textEdit_Codigo.TabIndex = 0;
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(10, 15);
      this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(37, 13);
      this.labelControl1.TabIndex = 0;
      this.labelControl1.Text = "Código:";
      // 
      // evranoCadastro_Area
      // 
      this.evranoCadastro_Area.Chave = "";
      this.evranoCadastro_Area.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Visualizando;
      this.evranoCadastro_Area.Permitir_Alterar_Codigo = true;
      this.evranoCadastro_Area.RibbonControl_Controlado = this.ribbon_Cadastro;
      this.evranoCadastro_Area.Tamanho_Codigo = 4;
      this.evranoCadastro_Area.TextEdit_Codigo = this.textEdit_Codigo;
      // 
      // evranoBuscaSimples_Cadastro
      // 
      this.evranoBuscaSimples_Cadastro.CALTARIX_Campo_Chave = "arfab_codigo";
      this.evranoBuscaSimples_Cadastro.CALTARIX_Campo_Filtrado = "arfab_descricao";
      this.evranoBuscaSimples_Cadastro.CALTARIX_Campo_Ordenacao = "";
      this.evranoBuscaSimples_Cadastro.CALTARIX_Complemento_WHERE = "";
      this.evranoBuscaSimples_Cadastro.CALTARIX_Tabela = "EVRANO_Areas_Fabris";
      this.evranoBuscaSimples_Cadastro.CALTARIX_Tipo_BestFit = CALTARIX.Winforms.Util.eTipo_BestFit.BestFit_Todos_Campos;
      this.evranoBuscaSimples_Cadastro.CALTARIX_Titulo_Cadastro = "Áreas Fabris";
      // 
      // frmCad_Areas_Fabris
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(531, 368);
      this.Controls.Add(this.panelControl1);
      this.Controls.Add(this.evranoPainelInfo1);
      this.Controls.Add(this.ribbonStatusBar);
      this.Controls.Add(this.ribbon_Cadastro);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
      this.KeyPreview = true;
      this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.Name = "frmCad_Areas_Fabris";
      this.Ribbon = this.ribbon_Cadastro;
      this.StatusBar = this.ribbonStatusBar;
      this.Text = "Cadastro de Áreas Fabris";
      this.Load += new System.EventHandler(this.frmCad_Causas_Defeito_Load);
      ((System.ComponentModel.ISupportInitialize)(this.ribbon_Cadastro)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      this.panelControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Defeito.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Cadastro;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
    private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
    private DevExpress.XtraBars.Ribbon.RibbonPage RibbonPage_Geral;
    private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo evranoPainelInfo1;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.TextEdit textEdit_Defeito;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Area;
    private CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples evranoBuscaSimples_Cadastro;
  }
}
