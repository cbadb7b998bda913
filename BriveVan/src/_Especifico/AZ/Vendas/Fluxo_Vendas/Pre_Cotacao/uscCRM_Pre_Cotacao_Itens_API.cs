/*
 * Shows six labelled text boxes for a fluid's name, concentration and state, and its maximum flow,
 * temperature and pressure. A DevExpress LayoutControl arranges them in three columns of two rows.
 * Each public string property reads or writes the Text of one box directly, so callers fill or
 * read the form without reaching the editors.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Pre_Cotacao
{
    public class uscCRM_Pre_Cotacao_Itens_API : UserControl
    {
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private TextEdit textEdit_Pressao;
        private TextEdit textEdit_Temperatura;
        private TextEdit textEdit_Vazao;
        private TextEdit textEdit_Estado;
        private TextEdit textEdit_Concentracao;
        private TextEdit textEdit_Fluido;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private IContainer components = null;

        #region Propriedades...
        /// <summary>
        /// The properties keep no value of their own, so what they return is whatever the box
        /// currently shows, including user edits.
        /// </summary>
        public string Fluido { get => textEdit_Fluido.Text; set => textEdit_Fluido.Text = value; }
        public string Concentracao { get => textEdit_Concentracao.Text; set => textEdit_Concentracao.Text = value; }
        public string Estado { get => textEdit_Estado.Text; set => textEdit_Estado.Text = value; }
        public string Vazao_Maxima { get => textEdit_Vazao.Text; set => textEdit_Vazao.Text = value; }
        public string Temperatura_Maxima { get => textEdit_Temperatura.Text; set => textEdit_Temperatura.Text = value; }
        public string Pressao_Maxima { get => textEdit_Pressao.Text; set => textEdit_Pressao.Text = value; }

        #endregion


        #region Métodos...
        public uscCRM_Pre_Cotacao_Itens_API()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the editors already exist when this extra setup
            // runs.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from finalization, and managed components
            // must not be touched then.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three columns are 291, 314 and 259 pixels wide, which adds up to the control's width
        /// of 864. The second-row items take the remaining 255 pixels of the 297 height (297 − 42 =
        /// 255).
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.textEdit_Pressao = new TextEdit();
            this.textEdit_Temperatura = new TextEdit();
            this.textEdit_Vazao = new TextEdit();
            this.textEdit_Estado = new TextEdit();
            this.textEdit_Concentracao = new TextEdit();
            this.textEdit_Fluido = new TextEdit();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.textEdit_Pressao.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Temperatura.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Vazao.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Estado.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Concentracao.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Fluido.Properties)).BeginInit();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Pressao);
            this.layoutControl1.Controls.Add(this.textEdit_Temperatura);
            this.layoutControl1.Controls.Add(this.textEdit_Vazao);
            this.layoutControl1.Controls.Add(this.textEdit_Estado);
            this.layoutControl1.Controls.Add(this.textEdit_Concentracao);
            this.layoutControl1.Controls.Add(this.textEdit_Fluido);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(248, 235, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(864, 297);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Pressao
            // 
            this.textEdit_Pressao.Location = new Point(607, 62);
            this.textEdit_Pressao.Name = "textEdit_Pressao";
            this.textEdit_Pressao.Size = new Size(255, 20);
            this.textEdit_Pressao.StyleController = this.layoutControl1;
            this.textEdit_Pressao.TabIndex = 9;
            // 
            // textEdit_Temperatura
            // 
            this.textEdit_Temperatura.Location = new Point(607, 20);
            this.textEdit_Temperatura.Name = "textEdit_Temperatura";
            this.textEdit_Temperatura.Size = new Size(255, 20);
            this.textEdit_Temperatura.StyleController = this.layoutControl1;
            this.textEdit_Temperatura.TabIndex = 8;
            // 
            // textEdit_Vazao
            // 
            this.textEdit_Vazao.Location = new Point(293, 62);
            this.textEdit_Vazao.Name = "textEdit_Vazao";
            this.textEdit_Vazao.Size = new Size(310, 20);
            this.textEdit_Vazao.StyleController = this.layoutControl1;
            this.textEdit_Vazao.TabIndex = 7;
            // 
            // textEdit_Estado
            // 
            this.textEdit_Estado.Location = new Point(293, 20);
            this.textEdit_Estado.Name = "textEdit_Estado";
            this.textEdit_Estado.Size = new Size(310, 20);
            this.textEdit_Estado.StyleController = this.layoutControl1;
            this.textEdit_Estado.TabIndex = 6;
            // 
            // textEdit_Concentracao
            // 
            this.textEdit_Concentracao.Location = new Point(2, 62);
            this.textEdit_Concentracao.Name = "textEdit_Concentracao";
            this.textEdit_Concentracao.Size = new Size(287, 20);
            this.textEdit_Concentracao.StyleController = this.layoutControl1;
            this.textEdit_Concentracao.TabIndex = 5;
            // 
            // textEdit_Fluido
            // 
            this.textEdit_Fluido.Location = new Point(2, 20);
            this.textEdit_Fluido.Name = "textEdit_Fluido";
            this.textEdit_Fluido.Size = new Size(287, 20);
            this.textEdit_Fluido.StyleController = this.layoutControl1;
            this.textEdit_Fluido.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new Size(864, 297);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Fluido;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(291, 42);
            this.layoutControlItem1.Text = "Fluído:";
            this.layoutControlItem1.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new Size(32, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Concentracao;
            this.layoutControlItem2.Location = new Point(0, 42);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(291, 255);
            this.layoutControlItem2.Text = "Concentração:";
            this.layoutControlItem2.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new Size(71, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Estado;
            this.layoutControlItem3.Location = new Point(291, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(314, 42);
            this.layoutControlItem3.Text = "Estado:";
            this.layoutControlItem3.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new Size(37, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Vazao;
            this.layoutControlItem4.Location = new Point(291, 42);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(314, 255);
            this.layoutControlItem4.Text = "Vazão Máxima (m³/h):";
            this.layoutControlItem4.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new Size(106, 13);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit_Temperatura;
            this.layoutControlItem5.Location = new Point(605, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(259, 42);
            this.layoutControlItem5.Text = "Temperatura Máxima (C°):";
            this.layoutControlItem5.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new Size(128, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit_Pressao;
            this.layoutControlItem6.Location = new Point(605, 42);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(259, 255);
            this.layoutControlItem6.Text = "Pressão Máxima (Bar):";
            this.layoutControlItem6.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem6.TextSize = new Size(108, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // uscCRM_Pre_Cotacao_Itens_API
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscCRM_Pre_Cotacao_Itens_API";
            this.Size = new Size(864, 297);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.textEdit_Pressao.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Temperatura.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Vazao.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Estado.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Concentracao.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Fluido.Properties)).EndInit();
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
