using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

namespace BriveVan.Financeiro.CNAB
{
    partial class frmRemessa_Cobranca
    {
        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl_Main;
        private LayoutControlGroup Root;
        private LabelControl labelControl_Instrucao;
        private LookUpEdit lookUpEdit_Conta;
        private LabelControl labelControl_Aviso;
        private uscRemessa_Cobranca_Titulos uscTitulos;
        private TextEdit textEdit_Pasta;
        private SimpleButton simpleButton_Pasta;
        private LabelControl labelControl_Totais;
        private LayoutControlItem layoutControlItem_Instrucao;
        private LayoutControlItem layoutControlItem_Conta;
        private LayoutControlItem layoutControlItem_Aviso;
        private LayoutControlItem layoutControlItem_Titulos;
        private LayoutControlItem layoutControlItem_Pasta;
        private LayoutControlItem layoutControlItem_Botao_Pasta;
        private LayoutControlItem layoutControlItem_Totais;
        private TextEdit textEdit_Nome_Arquivo;
        private LayoutControlItem layoutControlItem_Nome_Arquivo;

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
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Instrucao = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit_Conta = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl_Aviso = new DevExpress.XtraEditors.LabelControl();
            this.uscTitulos = new uscRemessa_Cobranca_Titulos();
            this.textEdit_Pasta = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Pasta = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Totais = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Nome_Arquivo = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Instrucao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Conta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Aviso = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Titulos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pasta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Botao_Pasta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Totais = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome_Arquivo = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Conta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pasta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_Arquivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Botao_Pasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Totais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome_Arquivo)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.labelControl_Instrucao);
            this.layoutControl_Main.Controls.Add(this.lookUpEdit_Conta);
            this.layoutControl_Main.Controls.Add(this.labelControl_Aviso);
            this.layoutControl_Main.Controls.Add(this.uscTitulos);
            this.layoutControl_Main.Controls.Add(this.textEdit_Pasta);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Pasta);
            this.layoutControl_Main.Controls.Add(this.labelControl_Totais);
            this.layoutControl_Main.Controls.Add(this.textEdit_Nome_Arquivo);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(900, 560);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            // 
            // labelControl_Instrucao
            // 
            this.labelControl_Instrucao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Instrucao.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Instrucao.Name = "labelControl_Instrucao";
            this.labelControl_Instrucao.Size = new System.Drawing.Size(876, 26);
            this.labelControl_Instrucao.StyleController = this.layoutControl_Main;
            this.labelControl_Instrucao.TabIndex = 0;
            this.labelControl_Instrucao.Text = "Escolha a conta da remessa e confira os títulos. Os que podem ir já vêm marcados; o" +
    "s que precisam de atenção trazem embaixo a explicação. Depois, Processar gera o a" +
    "rquivo para enviar ao banco.";
            // 
            // lookUpEdit_Conta
            // 
            this.lookUpEdit_Conta.Location = new System.Drawing.Point(115, 42);
            this.lookUpEdit_Conta.Name = "lookUpEdit_Conta";
            this.lookUpEdit_Conta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit_Conta.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Banco_Codigo", "Banco", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Banco", "Nome do Banco", 180, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Conta", "Conta", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Titular", "Titular", 250, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Tipo_CNAB", "CNAB", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default)});
            this.lookUpEdit_Conta.Properties.DisplayMember = "Descricao";
            this.lookUpEdit_Conta.Properties.NullText = "Escolha a conta da remessa...";
            this.lookUpEdit_Conta.Properties.ValueMember = "Conta_ID";
            this.lookUpEdit_Conta.Size = new System.Drawing.Size(773, 20);
            this.lookUpEdit_Conta.StyleController = this.layoutControl_Main;
            this.lookUpEdit_Conta.TabIndex = 1;
            // 
            // labelControl_Aviso
            // 
            this.labelControl_Aviso.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Aviso.Location = new System.Drawing.Point(12, 66);
            this.labelControl_Aviso.Name = "labelControl_Aviso";
            this.labelControl_Aviso.Size = new System.Drawing.Size(876, 13);
            this.labelControl_Aviso.StyleController = this.layoutControl_Main;
            this.labelControl_Aviso.TabIndex = 2;
            // 
            // uscTitulos
            // 
            this.uscTitulos.Location = new System.Drawing.Point(12, 83);
            this.uscTitulos.Name = "uscTitulos";
            this.uscTitulos.Size = new System.Drawing.Size(876, 385);
            this.uscTitulos.TabIndex = 3;
            // 
            // textEdit_Pasta
            // 
            this.textEdit_Pasta.Location = new System.Drawing.Point(115, 472);
            this.textEdit_Pasta.Name = "textEdit_Pasta";
            this.textEdit_Pasta.Properties.ReadOnly = true;
            this.textEdit_Pasta.Size = new System.Drawing.Size(653, 20);
            this.textEdit_Pasta.StyleController = this.layoutControl_Main;
            this.textEdit_Pasta.TabIndex = 4;
            this.textEdit_Pasta.TabStop = false;
            // 
            // simpleButton_Pasta
            // 
            this.simpleButton_Pasta.Location = new System.Drawing.Point(772, 472);
            this.simpleButton_Pasta.Name = "simpleButton_Pasta";
            this.simpleButton_Pasta.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Pasta.StyleController = this.layoutControl_Main;
            this.simpleButton_Pasta.TabIndex = 5;
            this.simpleButton_Pasta.Text = "Alterar Pasta...";
            // 
            // labelControl_Totais
            // 
            this.labelControl_Totais.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Totais.Appearance.Options.UseFont = true;
            this.labelControl_Totais.Location = new System.Drawing.Point(12, 522);
            this.labelControl_Totais.Name = "labelControl_Totais";
            this.labelControl_Totais.Size = new System.Drawing.Size(876, 13);
            this.labelControl_Totais.StyleController = this.layoutControl_Main;
            this.labelControl_Totais.TabIndex = 7;
            // 
            // textEdit_Nome_Arquivo
            // 
            this.textEdit_Nome_Arquivo.Location = new System.Drawing.Point(115, 498);
            this.textEdit_Nome_Arquivo.Name = "textEdit_Nome_Arquivo";
            this.textEdit_Nome_Arquivo.Properties.MaxLength = 200;
            this.textEdit_Nome_Arquivo.Size = new System.Drawing.Size(773, 20);
            this.textEdit_Nome_Arquivo.StyleController = this.layoutControl_Main;
            this.textEdit_Nome_Arquivo.TabIndex = 6;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Instrucao,
            this.layoutControlItem_Conta,
            this.layoutControlItem_Aviso,
            this.layoutControlItem_Titulos,
            this.layoutControlItem_Pasta,
            this.layoutControlItem_Botao_Pasta,
            this.layoutControlItem_Nome_Arquivo,
            this.layoutControlItem_Totais});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(900, 560);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Instrucao
            // 
            this.layoutControlItem_Instrucao.Control = this.labelControl_Instrucao;
            this.layoutControlItem_Instrucao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Instrucao.Name = "layoutControlItem_Instrucao";
            this.layoutControlItem_Instrucao.Size = new System.Drawing.Size(880, 30);
            this.layoutControlItem_Instrucao.TextVisible = false;
            // 
            // layoutControlItem_Conta
            // 
            this.layoutControlItem_Conta.Control = this.lookUpEdit_Conta;
            this.layoutControlItem_Conta.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem_Conta.Name = "layoutControlItem_Conta";
            this.layoutControlItem_Conta.Size = new System.Drawing.Size(880, 24);
            this.layoutControlItem_Conta.Text = "Conta da remessa:";
            this.layoutControlItem_Conta.TextSize = new System.Drawing.Size(91, 13);
            // 
            // layoutControlItem_Aviso
            // 
            this.layoutControlItem_Aviso.Control = this.labelControl_Aviso;
            this.layoutControlItem_Aviso.Location = new System.Drawing.Point(0, 54);
            this.layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            this.layoutControlItem_Aviso.Size = new System.Drawing.Size(880, 17);
            this.layoutControlItem_Aviso.TextVisible = false;
            // 
            // layoutControlItem_Titulos
            // 
            this.layoutControlItem_Titulos.Control = this.uscTitulos;
            this.layoutControlItem_Titulos.Location = new System.Drawing.Point(0, 71);
            this.layoutControlItem_Titulos.Name = "layoutControlItem_Titulos";
            this.layoutControlItem_Titulos.Size = new System.Drawing.Size(880, 389);
            this.layoutControlItem_Titulos.TextVisible = false;
            // 
            // layoutControlItem_Pasta
            // 
            this.layoutControlItem_Pasta.Control = this.textEdit_Pasta;
            this.layoutControlItem_Pasta.Location = new System.Drawing.Point(0, 460);
            this.layoutControlItem_Pasta.Name = "layoutControlItem_Pasta";
            this.layoutControlItem_Pasta.Size = new System.Drawing.Size(760, 26);
            this.layoutControlItem_Pasta.Text = "Pasta do arquivo:";
            this.layoutControlItem_Pasta.TextSize = new System.Drawing.Size(91, 13);
            // 
            // layoutControlItem_Botao_Pasta
            // 
            this.layoutControlItem_Botao_Pasta.Control = this.simpleButton_Pasta;
            this.layoutControlItem_Botao_Pasta.Location = new System.Drawing.Point(760, 460);
            this.layoutControlItem_Botao_Pasta.MaxSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Botao_Pasta.MinSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Botao_Pasta.Name = "layoutControlItem_Botao_Pasta";
            this.layoutControlItem_Botao_Pasta.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Botao_Pasta.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Botao_Pasta.TextVisible = false;
            // 
            // layoutControlItem_Totais
            // 
            this.layoutControlItem_Totais.Control = this.labelControl_Totais;
            this.layoutControlItem_Totais.Location = new System.Drawing.Point(0, 510);
            this.layoutControlItem_Totais.Name = "layoutControlItem_Totais";
            this.layoutControlItem_Totais.Size = new System.Drawing.Size(880, 30);
            this.layoutControlItem_Totais.TextVisible = false;
            // 
            // layoutControlItem_Nome_Arquivo
            // 
            this.layoutControlItem_Nome_Arquivo.Control = this.textEdit_Nome_Arquivo;
            this.layoutControlItem_Nome_Arquivo.Location = new System.Drawing.Point(0, 486);
            this.layoutControlItem_Nome_Arquivo.Name = "layoutControlItem_Nome_Arquivo";
            this.layoutControlItem_Nome_Arquivo.Size = new System.Drawing.Size(880, 24);
            this.layoutControlItem_Nome_Arquivo.Text = "Nome do arquivo:";
            this.layoutControlItem_Nome_Arquivo.TextSize = new System.Drawing.Size(91, 13);
            // 
            // frmRemessa_Cobranca
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmRemessa_Cobranca";
            this.Text = "Remessa de Cobrança (CNAB)";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Conta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pasta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome_Arquivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Botao_Pasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Totais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome_Arquivo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
