/*
 * Shows a sales order lookup with a Detalhar button inside a title screen. The host fills it
 * through Carregar with order and branch IDs and reads the current order back through
 * Pedido_Venda_ID. The button opens the order's own screen through quick navigation and shows any
 * returned error through caltarixErro.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALTARIX.Extensions;


namespace BriveVan.Financeiro.Manutencao_Titulos.Comum
{
    public class uscTitulo_Pedido_Venda : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Pedido_Venda;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Pedido_Venda_Persistencia_Single caltarixFiltro_Pedido_Venda;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pedido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Detalhar;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// bEditavel false only makes the lookup read-only; the Detalhar button stays wired.
        /// </summary>
        public uscTitulo_Pedido_Venda(bool bEditavel)
        {
            InitializeComponent();

            caltarixFiltro_Pedido_Venda.CALTARIX_ReadOnly = !bEditavel;
            this.simpleButton_Detalhar.Click += (s, e) => Detalhar();
        }

        /// <summary>
        /// Reads straight from the lookup, so it reflects whatever the user picked after Carregar.
        /// </summary>
        public string Pedido_Venda_ID
        {
            get { return caltarixFiltro_Pedido_Venda.CALTARIX_Pedido_Venda_ID; }
        }

        public void Carregar(string sPedido_Venda_ID, string sFilial_ID)
        {
            // Null arguments become empty strings before being assigned to the lookup.
            caltarixFiltro_Pedido_Venda.CALTARIX_Filial_ID = sFilial_ID ?? String.Empty;
            caltarixFiltro_Pedido_Venda.CALTARIX_Pedido_Venda_ID = sPedido_Venda_ID ?? String.Empty;
        }

        private void Detalhar()
        {
            System.Exception objException = null;

            // With no order selected the click does nothing.
            if (this.Pedido_Venda_ID.IsNullOrWhiteSpace())
                return;

            // Errors come back as a return value rather than being thrown and are shown by
            // caltarixErro.
            objException = BriveVan.Util.Navegacao_Rapida.Detalhar_Tela_Pedido_Venda(this.FindForm(),
                                                                                       this.Pedido_Venda_ID,
                                                                                       false,
                                                                                       out bool bCriado);

            if (objException != null)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro objErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                objErro.CALTARIX_Processar_Erro(objException, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the lookup and a button fixed at 100 pixels wide inside a borderless 700 by 62
        /// group titled Pedido de Venda.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscTitulo_Pedido_Venda));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton_Detalhar = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixFiltro_Pedido_Venda = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Pedido_Venda_Persistencia_Single();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Pedido_Venda = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Pedido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Detalhar = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Pedido_Venda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Detalhar)).BeginInit();
            this.SuspendLayout();
            this.layoutControl1.Controls.Add(this.simpleButton_Detalhar);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Pedido_Venda);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(607, 367, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(700, 62);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            this.simpleButton_Detalhar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Detalhar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Detalhar.ImageOptions.SvgImage")));
            this.simpleButton_Detalhar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Detalhar.Location = new System.Drawing.Point(599, 26);
            this.simpleButton_Detalhar.Name = "simpleButton_Detalhar";
            this.simpleButton_Detalhar.Size = new System.Drawing.Size(96, 31);
            this.simpleButton_Detalhar.StyleController = this.layoutControl1;
            this.simpleButton_Detalhar.TabIndex = 1;
            this.simpleButton_Detalhar.Text = "Detalhar";
            this.caltarixFiltro_Pedido_Venda.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Pedido_Venda.Location = new System.Drawing.Point(53, 26);
            this.caltarixFiltro_Pedido_Venda.Name = "caltarixFiltro_Pedido_Venda";
            this.caltarixFiltro_Pedido_Venda.Size = new System.Drawing.Size(542, 31);
            this.caltarixFiltro_Pedido_Venda.TabIndex = 0;
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Pedido_Venda});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(700, 62);
            this.Root.TextVisible = false;
            this.layoutControlGroup_Pedido_Venda.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Pedido,
            this.layoutControlItem_Detalhar});
            this.layoutControlGroup_Pedido_Venda.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Pedido_Venda.Name = "layoutControlGroup_Pedido_Venda";
            this.layoutControlGroup_Pedido_Venda.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Pedido_Venda.Size = new System.Drawing.Size(700, 62);
            this.layoutControlGroup_Pedido_Venda.Text = "Pedido de Venda";
            this.layoutControlItem_Pedido.Control = this.caltarixFiltro_Pedido_Venda;
            this.layoutControlItem_Pedido.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Pedido.MinSize = new System.Drawing.Size(200, 29);
            this.layoutControlItem_Pedido.Name = "layoutControlItem_Pedido";
            this.layoutControlItem_Pedido.Size = new System.Drawing.Size(594, 35);
            this.layoutControlItem_Pedido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Pedido.Text = "Pedido:";
            this.layoutControlItem_Pedido.TextSize = new System.Drawing.Size(36, 13);
            this.layoutControlItem_Detalhar.Control = this.simpleButton_Detalhar;
            this.layoutControlItem_Detalhar.Location = new System.Drawing.Point(594, 0);
            this.layoutControlItem_Detalhar.MaxSize = new System.Drawing.Size(100, 0);
            this.layoutControlItem_Detalhar.MinSize = new System.Drawing.Size(100, 1);
            this.layoutControlItem_Detalhar.Name = "layoutControlItem_Detalhar";
            this.layoutControlItem_Detalhar.Size = new System.Drawing.Size(100, 35);
            this.layoutControlItem_Detalhar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Detalhar.TextVisible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscTitulo_Pedido_Venda";
            this.Size = new System.Drawing.Size(700, 62);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Pedido_Venda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Detalhar)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
