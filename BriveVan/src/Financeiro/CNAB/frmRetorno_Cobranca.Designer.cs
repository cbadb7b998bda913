using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using BriveVan.Negocios.Financeiro.CNAB.Retorno;

namespace BriveVan.Financeiro.CNAB
{
    partial class frmRetorno_Cobranca
    {
        private LayoutControl layoutControl_Main;
        private LayoutControlGroup Root;
        private LabelControl labelControl_Instrucao;
        private uscRetorno_Cobranca_Arquivo uscArquivo;
        private uscRetorno_Cobranca_Movimentos uscMovimentos;
        private uscRetorno_Cobranca_Tarifa uscTarifa;
        private LabelControl labelControl_Aviso;
        private RadioGroup radioGroup_Exibir;
        private uscRetorno_Cobranca_Titulos uscTitulos;
        private LabelControl labelControl_Totais;
        private LayoutControlItem layoutControlItem_Instrucao;
        private LayoutControlItem layoutControlItem_Arquivo;
        private LayoutControlItem layoutControlItem_Movimentos;
        private LayoutControlItem layoutControlItem_Tarifa;
        private LayoutControlItem layoutControlItem_Aviso;
        private LayoutControlItem layoutControlItem_Exibir;
        private LayoutControlItem layoutControlItem_Titulos;
        private LayoutControlItem layoutControlItem_Totais;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl_Main = new LayoutControl();
            this.labelControl_Instrucao = new LabelControl();
            this.uscArquivo = new uscRetorno_Cobranca_Arquivo();
            this.uscMovimentos = new uscRetorno_Cobranca_Movimentos();
            this.uscTarifa = new uscRetorno_Cobranca_Tarifa();
            this.labelControl_Aviso = new LabelControl();
            this.radioGroup_Exibir = new RadioGroup();
            this.uscTitulos = new uscRetorno_Cobranca_Titulos();
            this.labelControl_Totais = new LabelControl();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem_Instrucao = new LayoutControlItem();
            this.layoutControlItem_Arquivo = new LayoutControlItem();
            this.layoutControlItem_Movimentos = new LayoutControlItem();
            this.layoutControlItem_Tarifa = new LayoutControlItem();
            this.layoutControlItem_Aviso = new LayoutControlItem();
            this.layoutControlItem_Exibir = new LayoutControlItem();
            this.layoutControlItem_Titulos = new LayoutControlItem();
            this.layoutControlItem_Totais = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Exibir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Arquivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tarifa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exibir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Totais)).BeginInit();
            this.SuspendLayout();
            //
            // layoutControl_Main
            //
            this.layoutControl_Main.Controls.Add(this.labelControl_Instrucao);
            this.layoutControl_Main.Controls.Add(this.uscArquivo);
            this.layoutControl_Main.Controls.Add(this.uscMovimentos);
            this.layoutControl_Main.Controls.Add(this.uscTarifa);
            this.layoutControl_Main.Controls.Add(this.labelControl_Aviso);
            this.layoutControl_Main.Controls.Add(this.radioGroup_Exibir);
            this.layoutControl_Main.Controls.Add(this.uscTitulos);
            this.layoutControl_Main.Controls.Add(this.labelControl_Totais);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1151, 484, 650, 400);
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(1100, 656);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            //
            // labelControl_Instrucao
            //
            this.labelControl_Instrucao.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl_Instrucao.Location = new System.Drawing.Point(4, 4);
            this.labelControl_Instrucao.Name = "labelControl_Instrucao";
            this.labelControl_Instrucao.Size = new System.Drawing.Size(1092, 13);
            this.labelControl_Instrucao.StyleController = this.layoutControl_Main;
            this.labelControl_Instrucao.TabIndex = 0;
            this.labelControl_Instrucao.Text = "Confira o arquivo, os movimentos e as tarifas. Ao processar, o Atmos confere sozinho e pede a confirma" +
    "ção com os números certos.";
            //
            // uscArquivo
            //
            this.uscArquivo.Location = new System.Drawing.Point(4, 21);
            this.uscArquivo.Name = "uscArquivo";
            this.uscArquivo.Size = new System.Drawing.Size(1092, 104);
            this.uscArquivo.TabIndex = 1;
            //
            // uscMovimentos
            //
            this.uscMovimentos.Location = new System.Drawing.Point(4, 129);
            this.uscMovimentos.Name = "uscMovimentos";
            this.uscMovimentos.Size = new System.Drawing.Size(1092, 53);
            this.uscMovimentos.TabIndex = 2;
            //
            // uscTarifa
            //
            this.uscTarifa.Location = new System.Drawing.Point(4, 186);
            this.uscTarifa.Name = "uscTarifa";
            this.uscTarifa.Size = new System.Drawing.Size(1092, 86);
            this.uscTarifa.TabIndex = 3;
            //
            // labelControl_Aviso
            //
            this.labelControl_Aviso.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl_Aviso.Location = new System.Drawing.Point(4, 276);
            this.labelControl_Aviso.Name = "labelControl_Aviso";
            this.labelControl_Aviso.Size = new System.Drawing.Size(1092, 1);
            this.labelControl_Aviso.StyleController = this.layoutControl_Main;
            this.labelControl_Aviso.TabIndex = 4;
            //
            // radioGroup_Exibir
            //
            this.radioGroup_Exibir.EditValue = 0;
            this.radioGroup_Exibir.Location = new System.Drawing.Point(4, 281);
            this.radioGroup_Exibir.Name = "radioGroup_Exibir";
            this.radioGroup_Exibir.Properties.Columns = 2;
            this.radioGroup_Exibir.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem((object)0, "Ocultar os retornos de rotina (entrada confirmada, tarifa, confirmação de instrução)"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem((object)1, "Exibir todos os retornos")});
            this.radioGroup_Exibir.Size = new System.Drawing.Size(1092, 34);
            this.radioGroup_Exibir.StyleController = this.layoutControl_Main;
            this.radioGroup_Exibir.TabIndex = 5;
            //
            // uscTitulos
            //
            this.uscTitulos.Location = new System.Drawing.Point(4, 319);
            this.uscTitulos.Name = "uscTitulos";
            this.uscTitulos.Size = new System.Drawing.Size(1092, 316);
            this.uscTitulos.TabIndex = 6;
            //
            // labelControl_Totais
            //
            this.labelControl_Totais.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Totais.Appearance.Options.UseFont = true;
            this.labelControl_Totais.Location = new System.Drawing.Point(4, 639);
            this.labelControl_Totais.Name = "labelControl_Totais";
            this.labelControl_Totais.Size = new System.Drawing.Size(1092, 13);
            this.labelControl_Totais.StyleController = this.layoutControl_Main;
            this.labelControl_Totais.TabIndex = 7;
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new LayoutControlItem[] {
                this.layoutControlItem_Instrucao,
                this.layoutControlItem_Arquivo,
                this.layoutControlItem_Movimentos,
                this.layoutControlItem_Tarifa,
                this.layoutControlItem_Aviso,
                this.layoutControlItem_Exibir,
                this.layoutControlItem_Titulos,
                this.layoutControlItem_Totais});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1100, 656);
            this.Root.TextVisible = false;
            //
            // layoutControlItem_Instrucao
            //
            this.layoutControlItem_Instrucao.Control = this.labelControl_Instrucao;
            this.layoutControlItem_Instrucao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Instrucao.Name = "layoutControlItem_Instrucao";
            this.layoutControlItem_Instrucao.Size = new System.Drawing.Size(1096, 17);
            this.layoutControlItem_Instrucao.TextVisible = false;
            //
            // layoutControlItem_Arquivo
            //
            this.layoutControlItem_Arquivo.Control = this.uscArquivo;
            this.layoutControlItem_Arquivo.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem_Arquivo.MaxSize = new System.Drawing.Size(0, 108);
            this.layoutControlItem_Arquivo.MinSize = new System.Drawing.Size(293, 108);
            this.layoutControlItem_Arquivo.Name = "layoutControlItem_Arquivo";
            this.layoutControlItem_Arquivo.Size = new System.Drawing.Size(1096, 108);
            this.layoutControlItem_Arquivo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Arquivo.TextVisible = false;
            //
            // layoutControlItem_Movimentos
            //
            this.layoutControlItem_Movimentos.Control = this.uscMovimentos;
            this.layoutControlItem_Movimentos.Location = new System.Drawing.Point(0, 125);
            this.layoutControlItem_Movimentos.MaxSize = new System.Drawing.Size(0, 57);
            this.layoutControlItem_Movimentos.MinSize = new System.Drawing.Size(383, 57);
            this.layoutControlItem_Movimentos.Name = "layoutControlItem_Movimentos";
            this.layoutControlItem_Movimentos.Size = new System.Drawing.Size(1096, 57);
            this.layoutControlItem_Movimentos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Movimentos.TextVisible = false;
            //
            // layoutControlItem_Tarifa
            //
            this.layoutControlItem_Tarifa.Control = this.uscTarifa;
            this.layoutControlItem_Tarifa.Location = new System.Drawing.Point(0, 182);
            this.layoutControlItem_Tarifa.MaxSize = new System.Drawing.Size(0, 90);
            this.layoutControlItem_Tarifa.MinSize = new System.Drawing.Size(334, 90);
            this.layoutControlItem_Tarifa.Name = "layoutControlItem_Tarifa";
            this.layoutControlItem_Tarifa.Size = new System.Drawing.Size(1096, 90);
            this.layoutControlItem_Tarifa.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Tarifa.TextVisible = false;
            //
            // layoutControlItem_Aviso
            //
            this.layoutControlItem_Aviso.Control = this.labelControl_Aviso;
            this.layoutControlItem_Aviso.Location = new System.Drawing.Point(0, 272);
            this.layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            this.layoutControlItem_Aviso.Size = new System.Drawing.Size(1096, 5);
            this.layoutControlItem_Aviso.TextVisible = false;
            //
            // layoutControlItem_Exibir
            //
            this.layoutControlItem_Exibir.Control = this.radioGroup_Exibir;
            this.layoutControlItem_Exibir.Location = new System.Drawing.Point(0, 277);
            this.layoutControlItem_Exibir.MaxSize = new System.Drawing.Size(0, 38);
            this.layoutControlItem_Exibir.MinSize = new System.Drawing.Size(54, 38);
            this.layoutControlItem_Exibir.Name = "layoutControlItem_Exibir";
            this.layoutControlItem_Exibir.Size = new System.Drawing.Size(1096, 38);
            this.layoutControlItem_Exibir.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Exibir.TextVisible = false;
            //
            // layoutControlItem_Titulos
            //
            this.layoutControlItem_Titulos.Control = this.uscTitulos;
            this.layoutControlItem_Titulos.Location = new System.Drawing.Point(0, 315);
            this.layoutControlItem_Titulos.Name = "layoutControlItem_Titulos";
            this.layoutControlItem_Titulos.Size = new System.Drawing.Size(1096, 320);
            this.layoutControlItem_Titulos.TextVisible = false;
            //
            // layoutControlItem_Totais
            //
            this.layoutControlItem_Totais.Control = this.labelControl_Totais;
            this.layoutControlItem_Totais.Location = new System.Drawing.Point(0, 635);
            this.layoutControlItem_Totais.Name = "layoutControlItem_Totais";
            this.layoutControlItem_Totais.Size = new System.Drawing.Size(1096, 17);
            this.layoutControlItem_Totais.TextVisible = false;
            //
            // frmRetorno_Cobranca
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 656);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmRetorno_Cobranca";
            this.Text = "Retorno de Cobrança (CNAB)";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Exibir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Arquivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tarifa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exibir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Totais)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
