using DevExpress.XtraEditors;

namespace BriveVan.Componentes.CALTARIXMarcar_Imagem
{
    partial class frmMarcar_Imagem
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl_Ferramentas;
        private DevExpress.XtraEditors.PanelControl panelControl_Dica;
        private DevExpress.XtraEditors.LabelControl labelControl_Dica;
        private CALTARIXMarcar_Imagem.ctlTela_Desenho tela;
        private DevExpress.XtraEditors.LabelControl labelControl_Ferramenta;
        private DevExpress.XtraEditors.CheckButton checkButton_Seta;
        private DevExpress.XtraEditors.CheckButton checkButton_Linha;
        private DevExpress.XtraEditors.CheckButton checkButton_Retangulo;
        private DevExpress.XtraEditors.CheckButton checkButton_Elipse;
        private DevExpress.XtraEditors.CheckButton checkButton_Caneta;
        private DevExpress.XtraEditors.CheckButton checkButton_Destaque;
        private DevExpress.XtraEditors.CheckButton checkButton_Texto;
        private DevExpress.XtraEditors.CheckButton checkButton_Recortar;
        private DevExpress.XtraEditors.CheckButton checkButton_Mover;
        private DevExpress.XtraEditors.LabelControl labelControl_Cor;
        private DevExpress.XtraEditors.CheckButton checkButton_Cor_1;
        private DevExpress.XtraEditors.CheckButton checkButton_Cor_2;
        private DevExpress.XtraEditors.CheckButton checkButton_Cor_3;
        private DevExpress.XtraEditors.CheckButton checkButton_Cor_4;
        private DevExpress.XtraEditors.CheckButton checkButton_Cor_5;
        private DevExpress.XtraEditors.CheckButton checkButton_Cor_6;
        private DevExpress.XtraEditors.CheckButton checkButton_Cor_7;
        private DevExpress.XtraEditors.CheckButton checkButton_Cor_8;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEdit_Cor;
        private DevExpress.XtraEditors.LabelControl labelControl_Espessura;
        private DevExpress.XtraEditors.CheckButton checkButton_Fina;
        private DevExpress.XtraEditors.CheckButton checkButton_Media;
        private DevExpress.XtraEditors.CheckButton checkButton_Grossa;
        private DevExpress.XtraEditors.LabelControl labelControl_Editar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Desfazer;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Refazer;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Ajustar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMarcar_Imagem));
            this.panelControl_Ferramentas = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Dica = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Dica = new DevExpress.XtraEditors.LabelControl();
            this.tela = new BriveVan.Componentes.CALTARIXMarcar_Imagem.ctlTela_Desenho();
            this.labelControl_Ferramenta = new DevExpress.XtraEditors.LabelControl();
            this.checkButton_Seta = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Linha = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Retangulo = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Elipse = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Caneta = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Destaque = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Texto = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Recortar = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Mover = new DevExpress.XtraEditors.CheckButton();
            this.labelControl_Cor = new DevExpress.XtraEditors.LabelControl();
            this.checkButton_Cor_1 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Cor_2 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Cor_3 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Cor_4 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Cor_5 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Cor_6 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Cor_7 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Cor_8 = new DevExpress.XtraEditors.CheckButton();
            this.colorPickEdit_Cor = new DevExpress.XtraEditors.ColorPickEdit();
            this.labelControl_Espessura = new DevExpress.XtraEditors.LabelControl();
            this.checkButton_Fina = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Media = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Grossa = new DevExpress.XtraEditors.CheckButton();
            this.labelControl_Editar = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Desfazer = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Refazer = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Limpar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Ajustar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Copiar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Ferramentas)).BeginInit();
            this.panelControl_Ferramentas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Dica)).BeginInit();
            this.panelControl_Dica.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit_Cor.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // panelControl_Ferramentas
            //
            this.panelControl_Ferramentas.Controls.Add(this.labelControl_Ferramenta);
            this.panelControl_Ferramentas.Controls.Add(this.checkButton_Seta);
            this.panelControl_Ferramentas.Controls.Add(this.checkButton_Linha);
            this.panelControl_Ferramentas.Controls.Add(this.checkButton_Retangulo);
            this.panelControl_Ferramentas.Controls.Add(this.checkButton_Elipse);
            this.panelControl_Ferramentas.Controls.Add(this.checkButton_Caneta);
            this.panelControl_Ferramentas.Controls.Add(this.checkButton_Destaque);
            this.panelControl_Ferramentas.Controls.Add(this.checkButton_Texto);
            this.panelControl_Ferramentas.Controls.Add(this.checkButton_Recortar);
            this.panelControl_Ferramentas.Controls.Add(this.checkButton_Mover);
            this.panelControl_Ferramentas.Controls.Add(this.labelControl_Cor);
            this.panelControl_Ferramentas.Controls.Add(this.checkButton_Cor_1);
            this.panelControl_Ferramentas.Controls.Add(this.checkButton_Cor_2);
            this.panelControl_Ferramentas.Controls.Add(this.checkButton_Cor_3);
            this.panelControl_Ferramentas.Controls.Add(this.checkButton_Cor_4);
            this.panelControl_Ferramentas.Controls.Add(this.checkButton_Cor_5);
            this.panelControl_Ferramentas.Controls.Add(this.checkButton_Cor_6);
            this.panelControl_Ferramentas.Controls.Add(this.checkButton_Cor_7);
            this.panelControl_Ferramentas.Controls.Add(this.checkButton_Cor_8);
            this.panelControl_Ferramentas.Controls.Add(this.colorPickEdit_Cor);
            this.panelControl_Ferramentas.Controls.Add(this.labelControl_Espessura);
            this.panelControl_Ferramentas.Controls.Add(this.checkButton_Fina);
            this.panelControl_Ferramentas.Controls.Add(this.checkButton_Media);
            this.panelControl_Ferramentas.Controls.Add(this.checkButton_Grossa);
            this.panelControl_Ferramentas.Controls.Add(this.labelControl_Editar);
            this.panelControl_Ferramentas.Controls.Add(this.simpleButton_Desfazer);
            this.panelControl_Ferramentas.Controls.Add(this.simpleButton_Refazer);
            this.panelControl_Ferramentas.Controls.Add(this.simpleButton_Limpar);
            this.panelControl_Ferramentas.Controls.Add(this.simpleButton_Ajustar);
            this.panelControl_Ferramentas.Controls.Add(this.simpleButton_Copiar);
            this.panelControl_Ferramentas.Controls.Add(this.simpleButton_Cancelar);
            this.panelControl_Ferramentas.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl_Ferramentas.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Ferramentas.Name = "panelControl_Ferramentas";
            this.panelControl_Ferramentas.Size = new System.Drawing.Size(198, 626);
            this.panelControl_Ferramentas.TabIndex = 0;
            //
            // labelControl_Ferramenta
            //
            this.labelControl_Ferramenta.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Ferramenta.Appearance.Options.UseFont = true;
            this.labelControl_Ferramenta.Location = new System.Drawing.Point(10, 10);
            this.labelControl_Ferramenta.Name = "labelControl_Ferramenta";
            this.labelControl_Ferramenta.Size = new System.Drawing.Size(60, 13);
            this.labelControl_Ferramenta.Text = "Ferramenta";
            //
            // checkButton_Seta
            //
            this.checkButton_Seta.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Seta.ImageOptions.SvgImage")));
            this.checkButton_Seta.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.checkButton_Seta.Appearance.Options.UseTextOptions = true;
            this.checkButton_Seta.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.checkButton_Seta.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.checkButton_Seta.GroupIndex = 1;
            this.checkButton_Seta.Location = new System.Drawing.Point(10, 30);
            this.checkButton_Seta.Name = "checkButton_Seta";
            this.checkButton_Seta.Size = new System.Drawing.Size(86, 30);
            this.checkButton_Seta.Text = "Seta";
            this.checkButton_Seta.ToolTip = "Arraste para desenhar a seta. A ponta fica onde você soltar o mouse. Atalho: S";
            //
            // checkButton_Linha
            //
            this.checkButton_Linha.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Linha.ImageOptions.SvgImage")));
            this.checkButton_Linha.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.checkButton_Linha.Appearance.Options.UseTextOptions = true;
            this.checkButton_Linha.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.checkButton_Linha.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.checkButton_Linha.GroupIndex = 1;
            this.checkButton_Linha.Location = new System.Drawing.Point(102, 30);
            this.checkButton_Linha.Name = "checkButton_Linha";
            this.checkButton_Linha.Size = new System.Drawing.Size(86, 30);
            this.checkButton_Linha.Text = "Linha";
            this.checkButton_Linha.ToolTip = "Arraste para desenhar a linha. Com Shift, a linha fica reta ou em 45 graus. Atalho: L";
            //
            // checkButton_Retangulo
            //
            this.checkButton_Retangulo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Retangulo.ImageOptions.SvgImage")));
            this.checkButton_Retangulo.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.checkButton_Retangulo.Appearance.Options.UseTextOptions = true;
            this.checkButton_Retangulo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.checkButton_Retangulo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.checkButton_Retangulo.GroupIndex = 1;
            this.checkButton_Retangulo.Location = new System.Drawing.Point(10, 63);
            this.checkButton_Retangulo.Name = "checkButton_Retangulo";
            this.checkButton_Retangulo.Size = new System.Drawing.Size(86, 30);
            this.checkButton_Retangulo.Text = "Retângulo";
            this.checkButton_Retangulo.ToolTip = "Arraste para desenhar o retângulo. Com Shift, vira quadrado. Atalho: R";
            //
            // checkButton_Elipse
            //
            this.checkButton_Elipse.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Elipse.ImageOptions.SvgImage")));
            this.checkButton_Elipse.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.checkButton_Elipse.Appearance.Options.UseTextOptions = true;
            this.checkButton_Elipse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.checkButton_Elipse.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.checkButton_Elipse.GroupIndex = 1;
            this.checkButton_Elipse.Location = new System.Drawing.Point(102, 63);
            this.checkButton_Elipse.Name = "checkButton_Elipse";
            this.checkButton_Elipse.Size = new System.Drawing.Size(86, 30);
            this.checkButton_Elipse.Text = "Círculo";
            this.checkButton_Elipse.ToolTip = "Arraste para circular. Com Shift, vira círculo perfeito. Atalho: E";
            //
            // checkButton_Caneta
            //
            this.checkButton_Caneta.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Caneta.ImageOptions.SvgImage")));
            this.checkButton_Caneta.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.checkButton_Caneta.Appearance.Options.UseTextOptions = true;
            this.checkButton_Caneta.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.checkButton_Caneta.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.checkButton_Caneta.GroupIndex = 1;
            this.checkButton_Caneta.Location = new System.Drawing.Point(10, 96);
            this.checkButton_Caneta.Name = "checkButton_Caneta";
            this.checkButton_Caneta.Size = new System.Drawing.Size(86, 30);
            this.checkButton_Caneta.Text = "Caneta";
            this.checkButton_Caneta.ToolTip = "Desenhe à mão livre segurando o botão do mouse. Atalho: C";
            //
            // checkButton_Destaque
            //
            this.checkButton_Destaque.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Destaque.ImageOptions.SvgImage")));
            this.checkButton_Destaque.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.checkButton_Destaque.Appearance.Options.UseTextOptions = true;
            this.checkButton_Destaque.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.checkButton_Destaque.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.checkButton_Destaque.GroupIndex = 1;
            this.checkButton_Destaque.Location = new System.Drawing.Point(102, 96);
            this.checkButton_Destaque.Name = "checkButton_Destaque";
            this.checkButton_Destaque.Size = new System.Drawing.Size(86, 30);
            this.checkButton_Destaque.Text = "Destaque";
            this.checkButton_Destaque.ToolTip = "Arraste sobre o texto para destacar, como um marca-texto. Atalho: D";
            //
            // checkButton_Texto
            //
            this.checkButton_Texto.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Texto.ImageOptions.SvgImage")));
            this.checkButton_Texto.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.checkButton_Texto.Appearance.Options.UseTextOptions = true;
            this.checkButton_Texto.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.checkButton_Texto.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.checkButton_Texto.GroupIndex = 1;
            this.checkButton_Texto.Location = new System.Drawing.Point(10, 129);
            this.checkButton_Texto.Name = "checkButton_Texto";
            this.checkButton_Texto.Size = new System.Drawing.Size(86, 30);
            this.checkButton_Texto.Text = "Texto";
            this.checkButton_Texto.ToolTip = "Clique onde o texto deve começar e digite. Atalho: T";
            //
            // checkButton_Recortar
            //
            this.checkButton_Recortar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Recortar.ImageOptions.SvgImage")));
            this.checkButton_Recortar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.checkButton_Recortar.Appearance.Options.UseTextOptions = true;
            this.checkButton_Recortar.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.checkButton_Recortar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.checkButton_Recortar.GroupIndex = 1;
            this.checkButton_Recortar.Location = new System.Drawing.Point(102, 129);
            this.checkButton_Recortar.Name = "checkButton_Recortar";
            this.checkButton_Recortar.Size = new System.Drawing.Size(86, 30);
            this.checkButton_Recortar.Text = "Recortar";
            this.checkButton_Recortar.ToolTip = "Arraste a área que deve ficar. O resto da imagem sai. Atalho: X";
            //
            // checkButton_Mover
            //
            this.checkButton_Mover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Mover.ImageOptions.SvgImage")));
            this.checkButton_Mover.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.checkButton_Mover.Appearance.Options.UseTextOptions = true;
            this.checkButton_Mover.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.checkButton_Mover.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.checkButton_Mover.GroupIndex = 1;
            this.checkButton_Mover.Location = new System.Drawing.Point(10, 162);
            this.checkButton_Mover.Name = "checkButton_Mover";
            this.checkButton_Mover.Size = new System.Drawing.Size(86, 30);
            this.checkButton_Mover.Text = "Mover";
            this.checkButton_Mover.ToolTip = "Arraste para mover a imagem na tela. A roda do mouse aproxima e afasta. Atalho: M";
            //
            // labelControl_Cor
            //
            this.labelControl_Cor.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Cor.Appearance.Options.UseFont = true;
            this.labelControl_Cor.Location = new System.Drawing.Point(10, 203);
            this.labelControl_Cor.Name = "labelControl_Cor";
            this.labelControl_Cor.Size = new System.Drawing.Size(60, 13);
            this.labelControl_Cor.Text = "Cor";
            //
            // checkButton_Cor_1
            //
            this.checkButton_Cor_1.GroupIndex = 2;
            this.checkButton_Cor_1.AllowAllUnchecked = true;
            this.checkButton_Cor_1.Location = new System.Drawing.Point(10, 223);
            this.checkButton_Cor_1.Name = "checkButton_Cor_1";
            this.checkButton_Cor_1.Size = new System.Drawing.Size(40, 30);
            this.checkButton_Cor_1.Text = "";
            //
            // checkButton_Cor_2
            //
            this.checkButton_Cor_2.GroupIndex = 2;
            this.checkButton_Cor_2.AllowAllUnchecked = true;
            this.checkButton_Cor_2.Location = new System.Drawing.Point(56, 223);
            this.checkButton_Cor_2.Name = "checkButton_Cor_2";
            this.checkButton_Cor_2.Size = new System.Drawing.Size(40, 30);
            this.checkButton_Cor_2.Text = "";
            //
            // checkButton_Cor_3
            //
            this.checkButton_Cor_3.GroupIndex = 2;
            this.checkButton_Cor_3.AllowAllUnchecked = true;
            this.checkButton_Cor_3.Location = new System.Drawing.Point(102, 223);
            this.checkButton_Cor_3.Name = "checkButton_Cor_3";
            this.checkButton_Cor_3.Size = new System.Drawing.Size(40, 30);
            this.checkButton_Cor_3.Text = "";
            //
            // checkButton_Cor_4
            //
            this.checkButton_Cor_4.GroupIndex = 2;
            this.checkButton_Cor_4.AllowAllUnchecked = true;
            this.checkButton_Cor_4.Location = new System.Drawing.Point(148, 223);
            this.checkButton_Cor_4.Name = "checkButton_Cor_4";
            this.checkButton_Cor_4.Size = new System.Drawing.Size(40, 30);
            this.checkButton_Cor_4.Text = "";
            //
            // checkButton_Cor_5
            //
            this.checkButton_Cor_5.GroupIndex = 2;
            this.checkButton_Cor_5.AllowAllUnchecked = true;
            this.checkButton_Cor_5.Location = new System.Drawing.Point(10, 257);
            this.checkButton_Cor_5.Name = "checkButton_Cor_5";
            this.checkButton_Cor_5.Size = new System.Drawing.Size(40, 30);
            this.checkButton_Cor_5.Text = "";
            //
            // checkButton_Cor_6
            //
            this.checkButton_Cor_6.GroupIndex = 2;
            this.checkButton_Cor_6.AllowAllUnchecked = true;
            this.checkButton_Cor_6.Location = new System.Drawing.Point(56, 257);
            this.checkButton_Cor_6.Name = "checkButton_Cor_6";
            this.checkButton_Cor_6.Size = new System.Drawing.Size(40, 30);
            this.checkButton_Cor_6.Text = "";
            //
            // checkButton_Cor_7
            //
            this.checkButton_Cor_7.GroupIndex = 2;
            this.checkButton_Cor_7.AllowAllUnchecked = true;
            this.checkButton_Cor_7.Location = new System.Drawing.Point(102, 257);
            this.checkButton_Cor_7.Name = "checkButton_Cor_7";
            this.checkButton_Cor_7.Size = new System.Drawing.Size(40, 30);
            this.checkButton_Cor_7.Text = "";
            //
            // checkButton_Cor_8
            //
            this.checkButton_Cor_8.GroupIndex = 2;
            this.checkButton_Cor_8.AllowAllUnchecked = true;
            this.checkButton_Cor_8.Location = new System.Drawing.Point(148, 257);
            this.checkButton_Cor_8.Name = "checkButton_Cor_8";
            this.checkButton_Cor_8.Size = new System.Drawing.Size(40, 30);
            this.checkButton_Cor_8.Text = "";
            //
            // colorPickEdit_Cor
            //
            this.colorPickEdit_Cor.EditValue = null;
            this.colorPickEdit_Cor.Location = new System.Drawing.Point(10, 291);
            this.colorPickEdit_Cor.Name = "colorPickEdit_Cor";
            this.colorPickEdit_Cor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEdit_Cor.Properties.NullText = "Mais cores";
            this.colorPickEdit_Cor.Size = new System.Drawing.Size(178, 20);
            this.colorPickEdit_Cor.ToolTip = "Escolhe outra cor";
            //
            // labelControl_Espessura
            //
            this.labelControl_Espessura.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Espessura.Appearance.Options.UseFont = true;
            this.labelControl_Espessura.Location = new System.Drawing.Point(10, 321);
            this.labelControl_Espessura.Name = "labelControl_Espessura";
            this.labelControl_Espessura.Size = new System.Drawing.Size(60, 13);
            this.labelControl_Espessura.Text = "Espessura";
            //
            // checkButton_Fina
            //
            this.checkButton_Fina.GroupIndex = 3;
            this.checkButton_Fina.Location = new System.Drawing.Point(10, 341);
            this.checkButton_Fina.Name = "checkButton_Fina";
            this.checkButton_Fina.Size = new System.Drawing.Size(56, 30);
            this.checkButton_Fina.Text = "Fina";
            //
            // checkButton_Media
            //
            this.checkButton_Media.GroupIndex = 3;
            this.checkButton_Media.Location = new System.Drawing.Point(71, 341);
            this.checkButton_Media.Name = "checkButton_Media";
            this.checkButton_Media.Size = new System.Drawing.Size(56, 30);
            this.checkButton_Media.Text = "Média";
            //
            // checkButton_Grossa
            //
            this.checkButton_Grossa.GroupIndex = 3;
            this.checkButton_Grossa.Location = new System.Drawing.Point(132, 341);
            this.checkButton_Grossa.Name = "checkButton_Grossa";
            this.checkButton_Grossa.Size = new System.Drawing.Size(56, 30);
            this.checkButton_Grossa.Text = "Grossa";
            //
            // labelControl_Editar
            //
            this.labelControl_Editar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Editar.Appearance.Options.UseFont = true;
            this.labelControl_Editar.Location = new System.Drawing.Point(10, 382);
            this.labelControl_Editar.Name = "labelControl_Editar";
            this.labelControl_Editar.Size = new System.Drawing.Size(60, 13);
            this.labelControl_Editar.Text = "Editar";
            //
            // simpleButton_Desfazer
            //
            this.simpleButton_Desfazer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Desfazer.ImageOptions.SvgImage")));
            this.simpleButton_Desfazer.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Desfazer.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Desfazer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton_Desfazer.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton_Desfazer.Location = new System.Drawing.Point(10, 402);
            this.simpleButton_Desfazer.Name = "simpleButton_Desfazer";
            this.simpleButton_Desfazer.Size = new System.Drawing.Size(86, 30);
            this.simpleButton_Desfazer.Text = "Desfazer";
            this.simpleButton_Desfazer.ToolTip = "Desfaz a última alteração (Ctrl+Z)";
            //
            // simpleButton_Refazer
            //
            this.simpleButton_Refazer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Refazer.ImageOptions.SvgImage")));
            this.simpleButton_Refazer.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Refazer.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Refazer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton_Refazer.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton_Refazer.Location = new System.Drawing.Point(102, 402);
            this.simpleButton_Refazer.Name = "simpleButton_Refazer";
            this.simpleButton_Refazer.Size = new System.Drawing.Size(86, 30);
            this.simpleButton_Refazer.Text = "Refazer";
            this.simpleButton_Refazer.ToolTip = "Refaz o que foi desfeito (Ctrl+Y)";
            //
            // simpleButton_Limpar
            //
            this.simpleButton_Limpar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Limpar.ImageOptions.SvgImage")));
            this.simpleButton_Limpar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Limpar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Limpar.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton_Limpar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton_Limpar.Location = new System.Drawing.Point(10, 435);
            this.simpleButton_Limpar.Name = "simpleButton_Limpar";
            this.simpleButton_Limpar.Size = new System.Drawing.Size(178, 30);
            this.simpleButton_Limpar.Text = "Limpar Marcações";
            this.simpleButton_Limpar.ToolTip = "Tira todas as marcações. Desfazer traz de volta.";
            //
            // simpleButton_Ajustar
            //
            this.simpleButton_Ajustar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Ajustar.ImageOptions.SvgImage")));
            this.simpleButton_Ajustar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Ajustar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Ajustar.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton_Ajustar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton_Ajustar.Location = new System.Drawing.Point(10, 468);
            this.simpleButton_Ajustar.Name = "simpleButton_Ajustar";
            this.simpleButton_Ajustar.Size = new System.Drawing.Size(178, 30);
            this.simpleButton_Ajustar.Text = "Ajustar à Tela";
            this.simpleButton_Ajustar.ToolTip = "Mostra a imagem inteira (A)";
            //
            // simpleButton_Copiar
            //
            this.simpleButton_Copiar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Copiar.ImageOptions.SvgImage")));
            this.simpleButton_Copiar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Copiar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Copiar.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton_Copiar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton_Copiar.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
            this.simpleButton_Copiar.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.simpleButton_Copiar.Appearance.Options.UseFont = true;
            this.simpleButton_Copiar.Location = new System.Drawing.Point(10, 541);
            this.simpleButton_Copiar.Name = "simpleButton_Copiar";
            this.simpleButton_Copiar.Size = new System.Drawing.Size(178, 40);
            this.simpleButton_Copiar.Text = "Copiar";
            this.simpleButton_Copiar.ToolTip = "Copia a imagem com as marcações (Enter). Depois abra a conversa e tecle Ctrl+V.";
            //
            // simpleButton_Cancelar
            //
            this.simpleButton_Cancelar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Cancelar.ImageOptions.SvgImage")));
            this.simpleButton_Cancelar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Cancelar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Cancelar.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton_Cancelar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton_Cancelar.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(10, 586);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(178, 30);
            this.simpleButton_Cancelar.Text = "Cancelar";
            this.simpleButton_Cancelar.ToolTip = "Fecha sem copiar (Esc)";
            //
            // panelControl_Dica
            //
            this.panelControl_Dica.Controls.Add(this.labelControl_Dica);
            this.panelControl_Dica.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Dica.Location = new System.Drawing.Point(198, 596);
            this.panelControl_Dica.Name = "panelControl_Dica";
            this.panelControl_Dica.Size = new System.Drawing.Size(802, 30);
            this.panelControl_Dica.TabIndex = 2;
            //
            // labelControl_Dica
            //
            this.labelControl_Dica.Location = new System.Drawing.Point(10, 8);
            this.labelControl_Dica.Name = "labelControl_Dica";
            this.labelControl_Dica.Size = new System.Drawing.Size(30, 13);
            this.labelControl_Dica.Text = "#DICA";
            //
            // tela
            //
            this.tela.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tela.Cor = System.Drawing.Color.FromArgb(220, 30, 30);
            this.tela.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tela.Ferramenta = BriveVan.Componentes.CALTARIXMarcar_Imagem.Ferramenta_Marcacao.Seta;
            this.tela.Location = new System.Drawing.Point(198, 0);
            this.tela.Name = "tela";
            this.tela.Nivel_Espessura = 2;
            this.tela.Pedir_Texto = null;
            this.tela.Size = new System.Drawing.Size(802, 596);
            this.tela.TabIndex = 1;
            //
            // frmMarcar_Imagem
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 626);
            this.Controls.Add(this.tela);
            this.Controls.Add(this.panelControl_Dica);
            this.Controls.Add(this.panelControl_Ferramentas);
            this.IconOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("frmMarcar_Imagem.IconOptions.SvgImage")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(800, 666);
            this.Name = "frmMarcar_Imagem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Editar e Copiar Imagem";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Ferramentas)).EndInit();
            this.panelControl_Ferramentas.ResumeLayout(false);
            this.panelControl_Ferramentas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Dica)).EndInit();
            this.panelControl_Dica.ResumeLayout(false);
            this.panelControl_Dica.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit_Cor.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
