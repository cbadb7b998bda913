/*
 * A DevExpress user control that lays out two child blocks side by side: an installments block on
 * the left, and an address block on the right. The constructor builds the layout, then docks one
 * block into each of two placeholder panels. Carregar hands the same Vale_Detalhe to both blocks.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using BriveVan.Negocios.Faturamento.Vale;

namespace BriveVan.Faturamento.Vale
{
    [ToolboxItem(false)]
    public class uscVale_Detalhe_Cobranca : XtraUserControl
    {
        //VARIÁVEIS --------------------------------------------------------------

        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private PanelControl panelControl_Parcelas;
        private PanelControl panelControl_Endereco;
        private LayoutControlItem layoutControlItem_Parcelas;
        private LayoutControlItem layoutControlItem_Endereco;
        private EmptySpaceItem emptySpaceItem_1;

        private uscVale_Detalhe_Cobranca_Parcelas myUscParcelas = new uscVale_Detalhe_Cobranca_Parcelas();
        private uscVale_Detalhe_Cobranca_Endereco myUscEndereco = new uscVale_Detalhe_Cobranca_Endereco();


        #region Construtor

        public uscVale_Detalhe_Cobranca()
        {
            // Must run first, because the two panels that receive the blocks are created here.
            InitializeComponent();

            //VINCULANDO OS BLOCOS NOS ESPAÇOS DA TELA:
            Adicionar_Bloco(panelControl_Parcelas, myUscParcelas);
            Adicionar_Bloco(panelControl_Endereco, myUscEndereco);
        }
        
        //ADICIONA O BLOCO NUM LUGAR ESPECÍFICO
        private void Adicionar_Bloco(Control objPainel, Control objBloco)
        {
            // Fill docking makes each block follow the size its panel gets from the layout.
            objBloco.Dock = DockStyle.Fill;
            objPainel.Controls.Add(objBloco);
        }

        #endregion

        #region Métodos

        //CARREGAR VALE
        public void Carregar(Vale_Detalhe objVale)
        {
            //BLOCOS
            myUscParcelas.Carregar(objVale);
            myUscEndereco.Carregar(objVale);
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Parcelas item takes the full 499 height. The Endereco item is held at 134 high by
        /// equal Min and Max heights, and the empty item fills the remaining 365 below it.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl();
            panelControl_Parcelas = new PanelControl();
            panelControl_Endereco = new PanelControl();
            Root = new LayoutControlGroup();
            layoutControlItem_Parcelas = new LayoutControlItem();
            layoutControlItem_Endereco = new LayoutControlItem();
            emptySpaceItem_1 = new EmptySpaceItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)panelControl_Parcelas).BeginInit();
            ((ISupportInitialize)panelControl_Endereco).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem_Parcelas).BeginInit();
            ((ISupportInitialize)layoutControlItem_Endereco).BeginInit();
            ((ISupportInitialize)emptySpaceItem_1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(panelControl_Parcelas);
            layoutControl1.Controls.Add(panelControl_Endereco);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(1000, 499);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // panelControl_Parcelas
            // 
            panelControl_Parcelas.BorderStyle = BorderStyles.NoBorder;
            panelControl_Parcelas.Location = new Point(0, 0);
            panelControl_Parcelas.Name = "panelControl_Parcelas";
            panelControl_Parcelas.Size = new Size(500, 499);
            panelControl_Parcelas.TabIndex = 0;
            // 
            // panelControl_Endereco
            // 
            panelControl_Endereco.BorderStyle = BorderStyles.NoBorder;
            panelControl_Endereco.Location = new Point(500, 0);
            panelControl_Endereco.Name = "panelControl_Endereco";
            panelControl_Endereco.Size = new Size(500, 134);
            panelControl_Endereco.TabIndex = 1;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] {
                layoutControlItem_Parcelas,
                layoutControlItem_Endereco,
                emptySpaceItem_1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(1000, 499);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Parcelas
            // 
            layoutControlItem_Parcelas.Control = panelControl_Parcelas;
            layoutControlItem_Parcelas.Location = new Point(0, 0);
            layoutControlItem_Parcelas.Name = "layoutControlItem_Parcelas";
            layoutControlItem_Parcelas.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem_Parcelas.Size = new Size(500, 499);
            layoutControlItem_Parcelas.TextSize = new Size(0, 0);
            layoutControlItem_Parcelas.TextVisible = false;
            // 
            // layoutControlItem_Endereco
            // 
            layoutControlItem_Endereco.Control = panelControl_Endereco;
            layoutControlItem_Endereco.Location = new Point(500, 0);
            layoutControlItem_Endereco.MaxSize = new Size(0, 134);
            layoutControlItem_Endereco.MinSize = new Size(100, 134);
            layoutControlItem_Endereco.Name = "layoutControlItem_Endereco";
            layoutControlItem_Endereco.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem_Endereco.Size = new Size(500, 134);
            layoutControlItem_Endereco.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Endereco.TextSize = new Size(0, 0);
            layoutControlItem_Endereco.TextVisible = false;
            // 
            // emptySpaceItem_1
            // 
            emptySpaceItem_1.Location = new Point(500, 134);
            emptySpaceItem_1.Name = "emptySpaceItem_1";
            emptySpaceItem_1.Size = new Size(500, 365);
            // 
            // uscVale_Detalhe_Cobranca
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscVale_Detalhe_Cobranca";
            Size = new Size(1000, 499);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)panelControl_Parcelas).EndInit();
            ((ISupportInitialize)panelControl_Endereco).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem_Parcelas).EndInit();
            ((ISupportInitialize)layoutControlItem_Endereco).EndInit();
            ((ISupportInitialize)emptySpaceItem_1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
