/*
 * Hosts the payment tab of an invoice: three child blocks (installments, collection and billing
 * address) each sit docked inside a designer panel placed by a layout control. The constructor
 * builds the panels first and then puts one block in each. Carregar hands the whole invoice to the
 * installments block and the header record to the other two. Bloquear and Atualizar_Objeto reach
 * only the installments block, and that block's change event is passed on as Nota_Alterada.
 */
#region Imports

using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using BriveVan.Objetos;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;

#endregion

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// Payment tab of an own tax invoice, built from the instalments, collection and billing
    /// address blocks.
    /// </summary>
    public class uscNota_Fiscal_Propria_Cobranca : XtraUserControl
    {
        #region "Definicoes Iniciais"

        /// <summary>
        /// Fills the control and places the panels on a 1000x460 grid: a left column 600 wide
        /// (installments 270 high over collection 190) and a right column 400 wide.
        /// </summary>
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private PanelControl panelControl_Duplicatas;
        private PanelControl panelControl_Arrecadacao;
        private PanelControl panelControl_Endereco;
        private LayoutControlItem layoutControlItem_Duplicatas;
        private LayoutControlItem layoutControlItem_Arrecadacao;
        private LayoutControlItem layoutControlItem_Endereco;
        /// <summary>
        /// Takes the right column under the address panel, 172 + 288 = 460, so the address block
        /// keeps its fixed height and this space takes what is left.
        /// </summary>
        private EmptySpaceItem emptySpaceItem_Direita;

        /// <summary>
        /// The blocks are created with the control and reused across loads, so Carregar refreshes
        /// the same three instances each time.
        /// </summary>
        private uscNota_Fiscal_Propria_Cobranca_Duplicatas myUscDuplicatas = new uscNota_Fiscal_Propria_Cobranca_Duplicatas();
        private uscNota_Fiscal_Propria_Cobranca_Arrecadacao myUscArrecadacao = new uscNota_Fiscal_Propria_Cobranca_Arrecadacao();
        private uscNota_Fiscal_Propria_Cobranca_Endereco myUscEndereco = new uscNota_Fiscal_Propria_Cobranca_Endereco();

        /// <summary>
        /// InitializeComponent never assigns it, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region "Construtores"

        public uscNota_Fiscal_Propria_Cobranca()
        {
            InitializeComponent();

            // Runs after InitializeComponent, because the designer creates the three panels and
            // until then they are null.
            Inicializar_Componentes();
        }

        #endregion

        #region "Métodos Iniciais"

        private void Inicializar_Componentes()
        {
            // Each panel receives exactly one block.
            Adicionar_Bloco(panelControl_Duplicatas, myUscDuplicatas);
            Adicionar_Bloco(panelControl_Arrecadacao, myUscArrecadacao);
            Adicionar_Bloco(panelControl_Endereco, myUscEndereco);

            // Installment changes are written by the block itself; the form reloads the invoice.
            myUscDuplicatas.Duplicatas_Alteradas += (s, e) => Nota_Alterada?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// A WinForms control has one parent, so passing the same block for a second panel would
        /// move it out of the first.
        /// </summary>
        private void Adicionar_Bloco(Control objPainel, Control objBloco)
        {
            // Fill makes each block follow its panel as the layout control resizes; the address
            // panel stays 172 pixels high while the other two share the rest.
            objBloco.Dock = DockStyle.Fill;
            objPainel.Controls.Add(objBloco);
        }

        /// <summary>
        /// Raised when a block saved a change of its own, so the form reloads the invoice.
        /// </summary>
        public event System.EventHandler Nota_Alterada;

        /// <summary>
        /// Only the installments block is locked; the collection and address blocks are not told to
        /// lock.
        /// </summary>
        public void Bloquear(bool bBloquear)
        {
            myUscDuplicatas.Bloquear(bBloquear);
        }

        /// <summary>
        /// Only the installments block writes into the record, so this call does not copy
        /// collection or address fields.
        /// </summary>
        public void Atualizar_Objeto(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            myUscDuplicatas.Atualizar_Objeto(objNota_Fiscal_Propria);
        }

        public void Carregar(Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal)
        {
            // The installments block takes the invoice (its actions save through it); the other
            // two read the record under Cabecalho. A null objNota_Fiscal or Cabecalho throws
            // before any block is refreshed.
            clsNota_Fiscal_Propria rec_Nota = objNota_Fiscal.Cabecalho.Nota_Fiscal;

            myUscDuplicatas.Carregar(objNota_Fiscal);
            myUscArrecadacao.Carregar(rec_Nota);
            myUscEndereco.Carregar(rec_Nota);
        }

        /// <summary>
        /// The three blocks are disposed by base.Dispose, because WinForms disposes child controls
        /// along with their parent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Duplicatas = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Arrecadacao = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Endereco = new DevExpress.XtraEditors.PanelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Duplicatas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Arrecadacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Endereco = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Direita = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Duplicatas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Arrecadacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Endereco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Duplicatas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Arrecadacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Endereco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Direita)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl_Duplicatas);
            this.layoutControl1.Controls.Add(this.panelControl_Arrecadacao);
            this.layoutControl1.Controls.Add(this.panelControl_Endereco);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 460);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl_Duplicatas
            // 
            this.panelControl_Duplicatas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Duplicatas.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Duplicatas.Name = "panelControl_Duplicatas";
            this.panelControl_Duplicatas.Size = new System.Drawing.Size(600, 270);
            this.panelControl_Duplicatas.TabIndex = 4;
            // 
            // panelControl_Arrecadacao
            // 
            this.panelControl_Arrecadacao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Arrecadacao.Location = new System.Drawing.Point(0, 270);
            this.panelControl_Arrecadacao.Name = "panelControl_Arrecadacao";
            this.panelControl_Arrecadacao.Size = new System.Drawing.Size(600, 190);
            this.panelControl_Arrecadacao.TabIndex = 5;
            // 
            // panelControl_Endereco
            // 
            this.panelControl_Endereco.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Endereco.Location = new System.Drawing.Point(600, 0);
            this.panelControl_Endereco.Name = "panelControl_Endereco";
            this.panelControl_Endereco.Size = new System.Drawing.Size(400, 172);
            this.panelControl_Endereco.TabIndex = 6;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Duplicatas,
            this.layoutControlItem_Arrecadacao,
            this.layoutControlItem_Endereco,
            this.emptySpaceItem_Direita});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 460);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Duplicatas
            // 
            this.layoutControlItem_Duplicatas.Control = this.panelControl_Duplicatas;
            this.layoutControlItem_Duplicatas.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Duplicatas.Name = "layoutControlItem_Duplicatas";
            this.layoutControlItem_Duplicatas.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Duplicatas.Size = new System.Drawing.Size(600, 270);
            this.layoutControlItem_Duplicatas.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Duplicatas.TextVisible = false;
            // 
            // layoutControlItem_Arrecadacao
            // 
            this.layoutControlItem_Arrecadacao.Control = this.panelControl_Arrecadacao;
            this.layoutControlItem_Arrecadacao.Location = new System.Drawing.Point(0, 270);
            this.layoutControlItem_Arrecadacao.Name = "layoutControlItem_Arrecadacao";
            this.layoutControlItem_Arrecadacao.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Arrecadacao.Size = new System.Drawing.Size(600, 190);
            this.layoutControlItem_Arrecadacao.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Arrecadacao.TextVisible = false;
            // 
            // layoutControlItem_Endereco
            // 
            this.layoutControlItem_Endereco.Control = this.panelControl_Endereco;
            this.layoutControlItem_Endereco.Location = new System.Drawing.Point(600, 0);
            this.layoutControlItem_Endereco.MaxSize = new System.Drawing.Size(0, 172);
            this.layoutControlItem_Endereco.MinSize = new System.Drawing.Size(100, 172);
            this.layoutControlItem_Endereco.Name = "layoutControlItem_Endereco";
            this.layoutControlItem_Endereco.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Endereco.Size = new System.Drawing.Size(400, 172);
            this.layoutControlItem_Endereco.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Endereco.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Endereco.TextVisible = false;
            // 
            // emptySpaceItem_Direita
            // 
            this.emptySpaceItem_Direita.Location = new System.Drawing.Point(600, 172);
            this.emptySpaceItem_Direita.Name = "emptySpaceItem_Direita";
            this.emptySpaceItem_Direita.Size = new System.Drawing.Size(400, 288);
            // 
            // uscNota_Fiscal_Propria_Cobranca
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Cobranca";
            this.Size = new System.Drawing.Size(1000, 460);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Duplicatas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Arrecadacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Endereco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Duplicatas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Arrecadacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Endereco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Direita)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
