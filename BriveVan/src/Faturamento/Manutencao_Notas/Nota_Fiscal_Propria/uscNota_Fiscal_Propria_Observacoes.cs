/*
 * Builds a panel of five stacked editors for the note fields of an own-issued invoice header,
 * fills them from that header and copies four edited texts back to it. The constructor places each
 * child editor in its own host panel, and each panel is laid out by a layout item. Carregar or
 * Carregar_Memoria fills the editors, Bloquear toggles editing, and Atualizar_Objeto returns the
 * texts. The five editor fields are the only state, shared by all these methods.
 */
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// Stacks five note blocks top to bottom in a layout control. Four are generic note editors.
    /// The automatic block keeps a fixed 48 px height, matching the two 24 px rows of its own
    /// layout.
    /// </summary>
    public class uscNota_Fiscal_Propria_Observacoes : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Each panel is placed by the layout item with the same suffix. The item sizes the panel,
        /// and the panel holds exactly one block.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.PanelControl panelControl_Contribuinte;
        private DevExpress.XtraEditors.PanelControl panelControl_Fisco;
        private DevExpress.XtraEditors.PanelControl panelControl_Automaticas;
        private DevExpress.XtraEditors.PanelControl panelControl_Segunda;
        private DevExpress.XtraEditors.PanelControl panelControl_Interna;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Contribuinte;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fisco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Automaticas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Segunda;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Interna;

        /// <summary>
        /// Field initializers run before the constructor body, so all five blocks exist when
        /// Inicializar_Componentes puts them into the panels. The same instances are then used for
        /// the control's whole lifetime.
        /// </summary>
        private uscNota_Fiscal_Propria_Observacao myUscContribuinte = new uscNota_Fiscal_Propria_Observacao();
        private uscNota_Fiscal_Propria_Observacao myUscFisco = new uscNota_Fiscal_Propria_Observacao();
        private uscNota_Fiscal_Propria_Observacoes_Automaticas myUscAutomaticas = new uscNota_Fiscal_Propria_Observacoes_Automaticas();
        private uscNota_Fiscal_Propria_Observacao myUscSegunda = new uscNota_Fiscal_Propria_Observacao();
        private uscNota_Fiscal_Propria_Observacao myUscInterna = new uscNota_Fiscal_Propria_Observacao();

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public uscNota_Fiscal_Propria_Observacoes()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the host panels. Before that call the
            // panels are null.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // The automatic block gets no title because its two fields carry their own captions.
            myUscContribuinte.CALTARIX_Titulo = "Observações do Contribuinte (TAG infCpl - Informações Complementares de Interesse do Contribuinte)";
            myUscFisco.CALTARIX_Titulo = "Observações Fiscais (TAG infAdFisco - Informações Adicionais de Interesse do Fisco)";
            myUscSegunda.CALTARIX_Titulo = "2ª Observação (não disponível na NF-e)";
            myUscInterna.CALTARIX_Titulo = "Observações Internas não Impressas";

            Adicionar_Bloco(panelControl_Contribuinte, myUscContribuinte);
            Adicionar_Bloco(panelControl_Fisco, myUscFisco);
            Adicionar_Bloco(panelControl_Automaticas, myUscAutomaticas);
            Adicionar_Bloco(panelControl_Segunda, myUscSegunda);
            Adicionar_Bloco(panelControl_Interna, myUscInterna);
        }

        private void Adicionar_Bloco(Control objPainel, Control objBloco)
        {
            // Fill docking lets each block follow the size that the layout item gives its panel.
            objBloco.Dock = DockStyle.Fill;
            // Adding the block to the panel's Controls makes the panel its parent, which ties the
            // block's disposal to the panel.
            objPainel.Controls.Add(objBloco);
        }

        /// <summary>
        /// Expects a note with a non-null header record, and neither is checked. The automatic
        /// block takes the whole record because it reads two of its fields.
        /// </summary>
        public void Carregar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal)
        {
            // Both entry points end in Carregar_Memoria, so the fields filled are the same either
            // way.
            Carregar_Memoria(objNota_Fiscal.Cabecalho.Nota_Fiscal);
        }

        /// <summary>
        /// Loads the blocks from a header record held in memory (a note being included).
        /// </summary>
        public void Carregar_Memoria(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            // This pairing of blocks to fields must match the one in Atualizar_Objeto, or an edit
            // would be written into a different field than it was read from.
            myUscContribuinte.Carregar(objNota_Fiscal_Propria.Observacoes);
            myUscFisco.Carregar(objNota_Fiscal_Propria.Observacoes_infAdFisco);
            myUscAutomaticas.Carregar(objNota_Fiscal_Propria);
            myUscSegunda.Carregar(objNota_Fiscal_Propria.Observacoes_2);
            myUscInterna.Carregar(objNota_Fiscal_Propria.Observacoes_Internas);
        }

        /// <summary>
        /// The automatic block gets no call here, so the flag does not change its state.
        /// </summary>
        public void Bloquear(bool bBloquear)
        {
            myUscContribuinte.Bloquear(bBloquear);
            myUscFisco.Bloquear(bBloquear);
            myUscSegunda.Bloquear(bBloquear);
            myUscInterna.Bloquear(bBloquear);
        }

        /// <summary>
        /// Writes back the four texts that Carregar shows; the automatic block is display only.
        /// </summary>
        public void Atualizar_Objeto(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            // Each value is copied without checks and replaces the field on the record passed in,
            // which need not be the one that was loaded.
            objNota_Fiscal_Propria.Observacoes = myUscContribuinte.CALTARIX_Texto;
            objNota_Fiscal_Propria.Observacoes_infAdFisco = myUscFisco.CALTARIX_Texto;
            objNota_Fiscal_Propria.Observacoes_2 = myUscSegunda.CALTARIX_Texto;
            objNota_Fiscal_Propria.Observacoes_Internas = myUscInterna.CALTARIX_Texto;
        }

        /// <summary>
        /// The blocks are children of the panels, so base disposal releases them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Because components is never assigned, this branch is skipped, and base.Dispose
            // releases the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each panel starts where the one above it ends: 0, 105, 210, 258 (210 + 48) and 363 (258
        /// + 105). 363 + 105 = 468, the total height. The automatic item sets its MinSize and
        /// MaxSize heights both to 48 and uses Custom constraints, which holds its height at 48.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            panelControl_Contribuinte = new DevExpress.XtraEditors.PanelControl();
            panelControl_Fisco = new DevExpress.XtraEditors.PanelControl();
            panelControl_Automaticas = new DevExpress.XtraEditors.PanelControl();
            panelControl_Segunda = new DevExpress.XtraEditors.PanelControl();
            panelControl_Interna = new DevExpress.XtraEditors.PanelControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Contribuinte = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Fisco = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Automaticas = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Segunda = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Interna = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)panelControl_Contribuinte).BeginInit();
            ((ISupportInitialize)panelControl_Fisco).BeginInit();
            ((ISupportInitialize)panelControl_Automaticas).BeginInit();
            ((ISupportInitialize)panelControl_Segunda).BeginInit();
            ((ISupportInitialize)panelControl_Interna).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem_Contribuinte).BeginInit();
            ((ISupportInitialize)layoutControlItem_Fisco).BeginInit();
            ((ISupportInitialize)layoutControlItem_Automaticas).BeginInit();
            ((ISupportInitialize)layoutControlItem_Segunda).BeginInit();
            ((ISupportInitialize)layoutControlItem_Interna).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(panelControl_Contribuinte);
            layoutControl1.Controls.Add(panelControl_Fisco);
            layoutControl1.Controls.Add(panelControl_Automaticas);
            layoutControl1.Controls.Add(panelControl_Segunda);
            layoutControl1.Controls.Add(panelControl_Interna);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(800, 468);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // panelControl_Contribuinte
            // 
            panelControl_Contribuinte.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Contribuinte.Location = new Point(0, 0);
            panelControl_Contribuinte.Name = "panelControl_Contribuinte";
            panelControl_Contribuinte.Size = new Size(800, 105);
            panelControl_Contribuinte.TabIndex = 4;
            // 
            // panelControl_Fisco
            // 
            panelControl_Fisco.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Fisco.Location = new Point(0, 105);
            panelControl_Fisco.Name = "panelControl_Fisco";
            panelControl_Fisco.Size = new Size(800, 105);
            panelControl_Fisco.TabIndex = 5;
            // 
            // panelControl_Automaticas
            // 
            panelControl_Automaticas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Automaticas.Location = new Point(0, 210);
            panelControl_Automaticas.Name = "panelControl_Automaticas";
            panelControl_Automaticas.Size = new Size(800, 48);
            panelControl_Automaticas.TabIndex = 6;
            // 
            // panelControl_Segunda
            // 
            panelControl_Segunda.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Segunda.Location = new Point(0, 258);
            panelControl_Segunda.Name = "panelControl_Segunda";
            panelControl_Segunda.Size = new Size(800, 105);
            panelControl_Segunda.TabIndex = 7;
            // 
            // panelControl_Interna
            // 
            panelControl_Interna.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Interna.Location = new Point(0, 363);
            panelControl_Interna.Name = "panelControl_Interna";
            panelControl_Interna.Size = new Size(800, 105);
            panelControl_Interna.TabIndex = 8;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem_Contribuinte,
                layoutControlItem_Fisco,
                layoutControlItem_Automaticas,
                layoutControlItem_Segunda,
                layoutControlItem_Interna});
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(800, 468);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Contribuinte
            // 
            layoutControlItem_Contribuinte.Control = panelControl_Contribuinte;
            layoutControlItem_Contribuinte.Location = new Point(0, 0);
            layoutControlItem_Contribuinte.Name = "layoutControlItem_Contribuinte";
            layoutControlItem_Contribuinte.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem_Contribuinte.Size = new Size(800, 105);
            layoutControlItem_Contribuinte.TextSize = new Size(0, 0);
            layoutControlItem_Contribuinte.TextVisible = false;
            // 
            // layoutControlItem_Fisco
            // 
            layoutControlItem_Fisco.Control = panelControl_Fisco;
            layoutControlItem_Fisco.Location = new Point(0, 105);
            layoutControlItem_Fisco.Name = "layoutControlItem_Fisco";
            layoutControlItem_Fisco.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem_Fisco.Size = new Size(800, 105);
            layoutControlItem_Fisco.TextSize = new Size(0, 0);
            layoutControlItem_Fisco.TextVisible = false;
            // 
            // layoutControlItem_Automaticas
            // 
            layoutControlItem_Automaticas.Control = panelControl_Automaticas;
            layoutControlItem_Automaticas.Location = new Point(0, 210);
            layoutControlItem_Automaticas.MaxSize = new Size(0, 48);
            layoutControlItem_Automaticas.MinSize = new Size(100, 48);
            layoutControlItem_Automaticas.Name = "layoutControlItem_Automaticas";
            layoutControlItem_Automaticas.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem_Automaticas.Size = new Size(800, 48);
            layoutControlItem_Automaticas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Automaticas.TextSize = new Size(0, 0);
            layoutControlItem_Automaticas.TextVisible = false;
            // 
            // layoutControlItem_Segunda
            // 
            layoutControlItem_Segunda.Control = panelControl_Segunda;
            layoutControlItem_Segunda.Location = new Point(0, 258);
            layoutControlItem_Segunda.Name = "layoutControlItem_Segunda";
            layoutControlItem_Segunda.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem_Segunda.Size = new Size(800, 105);
            layoutControlItem_Segunda.TextSize = new Size(0, 0);
            layoutControlItem_Segunda.TextVisible = false;
            // 
            // layoutControlItem_Interna
            // 
            layoutControlItem_Interna.Control = panelControl_Interna;
            layoutControlItem_Interna.Location = new Point(0, 363);
            layoutControlItem_Interna.Name = "layoutControlItem_Interna";
            layoutControlItem_Interna.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem_Interna.Size = new Size(800, 105);
            layoutControlItem_Interna.TextSize = new Size(0, 0);
            layoutControlItem_Interna.TextVisible = false;
            // 
            // uscNota_Fiscal_Propria_Observacoes
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNota_Fiscal_Propria_Observacoes";
            Size = new Size(800, 468);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)panelControl_Contribuinte).EndInit();
            ((ISupportInitialize)panelControl_Fisco).EndInit();
            ((ISupportInitialize)panelControl_Automaticas).EndInit();
            ((ISupportInitialize)panelControl_Segunda).EndInit();
            ((ISupportInitialize)panelControl_Interna).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem_Contribuinte).EndInit();
            ((ISupportInitialize)layoutControlItem_Fisco).EndInit();
            ((ISupportInitialize)layoutControlItem_Automaticas).EndInit();
            ((ISupportInitialize)layoutControlItem_Segunda).EndInit();
            ((ISupportInitialize)layoutControlItem_Interna).EndInit();
            ResumeLayout(false);
        }
    }
}
