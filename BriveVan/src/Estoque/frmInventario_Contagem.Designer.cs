namespace BriveVan.Estoque {
  partial class frmInventario_Contagem {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.uscFiltro_Produto_Persistencia_Simples_Produto_Item = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
      this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
      this.dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.evranoTextEditNumero_Custo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.evranoTextEditNumero_Quantidade = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
      this.checkEdit_Mensagem = new DevExpress.XtraEditors.CheckEdit();
      this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
      this.checkEdit_Manter_Tela = new DevExpress.XtraEditors.CheckEdit();
      this.pictureBox_Aviso = new System.Windows.Forms.PictureBox();
      this.evranoCadastro_Validar = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
      this.groupControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Mensagem.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Manter_Tela.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Aviso)).BeginInit();
      this.SuspendLayout();
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(12, 57);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(42, 13);
      this.labelControl1.TabIndex = 2;
      this.labelControl1.Text = "Produto:";
      // 
      // uscFiltro_Produto_Persistencia_Simples_Produto_Item
      // 
      this.uscFiltro_Produto_Persistencia_Simples_Produto_Item.CALTARIX_Permitir_Inativos = false;
      this.uscFiltro_Produto_Persistencia_Simples_Produto_Item.CALTARIX_Produto = null;
      this.uscFiltro_Produto_Persistencia_Simples_Produto_Item.Location = new System.Drawing.Point(111, 54);
      this.uscFiltro_Produto_Persistencia_Simples_Produto_Item.Name = "uscFiltro_Produto_Persistencia_Simples_Produto_Item";
      this.uscFiltro_Produto_Persistencia_Simples_Produto_Item.Size = new System.Drawing.Size(678, 20);
      this.uscFiltro_Produto_Persistencia_Simples_Produto_Item.TabIndex = 1;
      this.uscFiltro_Produto_Persistencia_Simples_Produto_Item.Tag = "#V#";
      // 
      // simpleButton_Salvar
      // 
      this.simpleButton_Salvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.simpleButton_Salvar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.simpleButton_Salvar.Appearance.Options.UseFont = true;
      this.simpleButton_Salvar.Location = new System.Drawing.Point(578, 219);
      this.simpleButton_Salvar.Name = "simpleButton_Salvar";
      this.simpleButton_Salvar.Size = new System.Drawing.Size(114, 31);
      this.simpleButton_Salvar.TabIndex = 4;
      this.simpleButton_Salvar.Text = "&Salvar";
      // 
      // simpleButton_Fechar
      // 
      this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.simpleButton_Fechar.Location = new System.Drawing.Point(698, 219);
      this.simpleButton_Fechar.Name = "simpleButton_Fechar";
      this.simpleButton_Fechar.Size = new System.Drawing.Size(114, 31);
      this.simpleButton_Fechar.TabIndex = 5;
      this.simpleButton_Fechar.Text = "&Fechar";
      // 
      // dateEdit_Data
      // 
      this.dateEdit_Data.EditValue = null;
      this.dateEdit_Data.Location = new System.Drawing.Point(111, 28);
      this.dateEdit_Data.Name = "dateEdit_Data";
      this.dateEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dateEdit_Data.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.dateEdit_Data.Size = new System.Drawing.Size(135, 20);
      this.dateEdit_Data.TabIndex = 0;
      this.dateEdit_Data.Tag = "#V#";
      // 
      // labelControl2
      // 
      this.labelControl2.Location = new System.Drawing.Point(12, 31);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(94, 13);
      this.labelControl2.TabIndex = 2;
      this.labelControl2.Text = "Data da Contagem:";
      // 
      // evranoTextEditNumero_Custo
      // 
      this.evranoTextEditNumero_Custo.Location = new System.Drawing.Point(111, 79);
      this.evranoTextEditNumero_Custo.Margin = new System.Windows.Forms.Padding(2);
      this.evranoTextEditNumero_Custo.Mascara = "#,###,###,##0.00";
      this.evranoTextEditNumero_Custo.Name = "evranoTextEditNumero_Custo";
      this.evranoTextEditNumero_Custo.ReadOnly = false;
      this.evranoTextEditNumero_Custo.Size = new System.Drawing.Size(135, 20);
      this.evranoTextEditNumero_Custo.TabIndex = 2;
      this.evranoTextEditNumero_Custo.Tag = "#V#";
      this.evranoTextEditNumero_Custo.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
      // 
      // labelControl3
      // 
      this.labelControl3.Location = new System.Drawing.Point(12, 82);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(32, 13);
      this.labelControl3.TabIndex = 2;
      this.labelControl3.Text = "Custo:";
      // 
      // evranoTextEditNumero_Quantidade
      // 
      this.evranoTextEditNumero_Quantidade.Location = new System.Drawing.Point(111, 103);
      this.evranoTextEditNumero_Quantidade.Margin = new System.Windows.Forms.Padding(2);
      this.evranoTextEditNumero_Quantidade.Mascara = "#,###,###,##0.00";
      this.evranoTextEditNumero_Quantidade.Name = "evranoTextEditNumero_Quantidade";
      this.evranoTextEditNumero_Quantidade.ReadOnly = false;
      this.evranoTextEditNumero_Quantidade.Size = new System.Drawing.Size(135, 20);
      this.evranoTextEditNumero_Quantidade.TabIndex = 3;
      this.evranoTextEditNumero_Quantidade.Tag = "#V#";
      this.evranoTextEditNumero_Quantidade.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
      // 
      // labelControl4
      // 
      this.labelControl4.Location = new System.Drawing.Point(12, 106);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(60, 13);
      this.labelControl4.TabIndex = 2;
      this.labelControl4.Text = "Quantidade:";
      // 
      // groupControl1
      // 
      this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.groupControl1.AppearanceCaption.Options.UseFont = true;
      this.groupControl1.Controls.Add(this.checkEdit_Mensagem);
      this.groupControl1.Controls.Add(this.labelControl5);
      this.groupControl1.Controls.Add(this.checkEdit_Manter_Tela);
      this.groupControl1.Controls.Add(this.pictureBox_Aviso);
      this.groupControl1.Controls.Add(this.dateEdit_Data);
      this.groupControl1.Controls.Add(this.evranoTextEditNumero_Quantidade);
      this.groupControl1.Controls.Add(this.uscFiltro_Produto_Persistencia_Simples_Produto_Item);
      this.groupControl1.Controls.Add(this.evranoTextEditNumero_Custo);
      this.groupControl1.Controls.Add(this.labelControl1);
      this.groupControl1.Controls.Add(this.labelControl3);
      this.groupControl1.Controls.Add(this.labelControl4);
      this.groupControl1.Controls.Add(this.labelControl2);
      this.groupControl1.Location = new System.Drawing.Point(12, 12);
      this.groupControl1.Name = "groupControl1";
      this.groupControl1.Size = new System.Drawing.Size(800, 194);
      this.groupControl1.TabIndex = 7;
      this.groupControl1.Text = "Dados do Lançamento";
      // 
      // checkEdit_Mensagem
      // 
      this.checkEdit_Mensagem.EditValue = true;
      this.checkEdit_Mensagem.Location = new System.Drawing.Point(5, 163);
      this.checkEdit_Mensagem.Name = "checkEdit_Mensagem";
      this.checkEdit_Mensagem.Properties.Caption = "Exibir mensagem de confirmação antes do lançamento e após o registro.";
      this.checkEdit_Mensagem.Size = new System.Drawing.Size(779, 19);
      this.checkEdit_Mensagem.TabIndex = 8;
      // 
      // labelControl5
      // 
      this.labelControl5.Location = new System.Drawing.Point(291, 106);
      this.labelControl5.Name = "labelControl5";
      this.labelControl5.Size = new System.Drawing.Size(423, 13);
      this.labelControl5.TabIndex = 8;
      this.labelControl5.Text = "Informar quantidade POSITIVA para SOMA e NEGATIVA para SIBTRAÇÃO de contagem.";
      // 
      // checkEdit_Manter_Tela
      // 
      this.checkEdit_Manter_Tela.EditValue = true;
      this.checkEdit_Manter_Tela.Location = new System.Drawing.Point(5, 138);
      this.checkEdit_Manter_Tela.Name = "checkEdit_Manter_Tela";
      this.checkEdit_Manter_Tela.Properties.Caption = "Manter a tela aberta após salvar para novos lançamentos.";
      this.checkEdit_Manter_Tela.Size = new System.Drawing.Size(779, 19);
      this.checkEdit_Manter_Tela.TabIndex = 8;
      // 
      // pictureBox_Aviso
      // 
      this.pictureBox_Aviso.Location = new System.Drawing.Point(271, 106);
      this.pictureBox_Aviso.Name = "pictureBox_Aviso";
      this.pictureBox_Aviso.Size = new System.Drawing.Size(16, 16);
      this.pictureBox_Aviso.TabIndex = 7;
      this.pictureBox_Aviso.TabStop = false;
      // 
      // evranoCadastro_Validar
      // 
      this.evranoCadastro_Validar.Chave = "";
      this.evranoCadastro_Validar.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Inativo;
      this.evranoCadastro_Validar.Form_Posicao_Zero = true;
      this.evranoCadastro_Validar.Permitir_Alterar_Codigo = false;
      this.evranoCadastro_Validar.RibbonControl_Controlado = null;
      this.evranoCadastro_Validar.Tamanho_Codigo = 0;
      this.evranoCadastro_Validar.Tecla_Atalho_Buscar = System.Windows.Forms.Keys.F3;
      this.evranoCadastro_Validar.TextEdit_Codigo = null;
      // 
      // frmInventario_Contagem
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(824, 262);
      this.ControlBox = false;
      this.Controls.Add(this.groupControl1);
      this.Controls.Add(this.simpleButton_Salvar);
      this.Controls.Add(this.simpleButton_Fechar);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "frmInventario_Contagem";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Inventário - Novo Lançamento";
      this.Load += new System.EventHandler(this.frmInventario_Contagem_Load);
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
      this.groupControl1.ResumeLayout(false);
      this.groupControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Mensagem.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Manter_Tela.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Aviso)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single uscFiltro_Produto_Persistencia_Simples_Produto_Item;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
    private DevExpress.XtraEditors.DateEdit dateEdit_Data;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Custo;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Quantidade;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Validar;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private System.Windows.Forms.PictureBox pictureBox_Aviso;
    private DevExpress.XtraEditors.CheckEdit checkEdit_Manter_Tela;
    private DevExpress.XtraEditors.CheckEdit checkEdit_Mensagem;
  }
}
