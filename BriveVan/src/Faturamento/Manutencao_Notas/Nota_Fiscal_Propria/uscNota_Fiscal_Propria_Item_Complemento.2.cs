/*
 * Shows extra details of one invoice item in editors that the user cannot change. The constructor
 * builds the layout and then sets number formats and the YES/NO choices. After that, Carregar
 * copies values from a clsNota_Fiscal_Propria_Item into the editors. Nothing is written back to
 * the item, so Carregar can be called again to show another item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNota_Fiscal_Propria_Item_Complemento : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Text used to show each boolean field. It is also one of the combo's only two items, so
        /// the value Carregar sets always matches a listed entry.
        /// </summary>
        private const string cntSim = "SIM";
        private const string cntNao = "NÃO";

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Entra_Total;
        private DevExpress.XtraEditors.TextEdit textEdit_Movimentou_Estoque;
        private DevExpress.XtraEditors.TextEdit textEdit_CEST;
        private DevExpress.XtraEditors.TextEdit textEdit_cBenef;
        private DevExpress.XtraEditors.TextEdit textEdit_Item_Pedido;
        private DevExpress.XtraEditors.TextEdit textEdit_Pedido_Cliente;
        private DevExpress.XtraEditors.TextEdit textEdit_Lei_Transparencia_Aliquota;
        private DevExpress.XtraEditors.TextEdit textEdit_Lei_Transparencia_Valor;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Outras;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Entra_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Movimentou_Estoque;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CEST;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_cBenef;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_B2B;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Item_Pedido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pedido_Cliente;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Lei_Transparencia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Lei_Transparencia_Aliquota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Lei_Transparencia_Valor;
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public uscNota_Fiscal_Propria_Item_Complemento()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it uses the editors created there and
            // would otherwise hit null fields.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Applies the same two-decimal grouped number format to both transparency fields, so
            // the rate and the amount look alike.
            textEdit_Lei_Transparencia_Aliquota.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Lei_Transparencia_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            // The combo is read-only, so these items only let the control show the current value
            // as a list entry.
            comboBoxEdit_Entra_Total.Properties.Items.AddRange(new string[] { cntSim, cntNao });
        }
        /// <summary>
        /// objItem must not be null. Each call overwrites every editor, so no values from the last
        /// item are left behind.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria_Item objItem)
        {
            comboBoxEdit_Entra_Total.EditValue = objItem.Item_Entra_Total_Nota ? cntSim : cntNao;
            textEdit_Movimentou_Estoque.Text = objItem.Movimentou_Estoque ? cntSim : cntNao;
            // CEST and cBenef are trimmed so padding from the stored values does not show; the two
            // order fields below are shown unchanged.
            textEdit_CEST.Text = objItem.CEST.Trim();
            textEdit_cBenef.Text = objItem.cBenef.Trim();
            textEdit_Item_Pedido.Text = objItem.Posicao_Pedido_Compra_Cliente;
            textEdit_Pedido_Cliente.Text = objItem.Numero_Pedido_Cliente;
            // The form shows one combined rate instead of three separate ones. For example,
            // federal 4.5, state 12 and municipal 2 are shown as 18.5.
            textEdit_Lei_Transparencia_Aliquota.EditValue = objItem.Lei_Transparencia_Aliquota_Federal + objItem.Lei_Transparencia_Aliquota_Estadual + objItem.Lei_Transparencia_Aliquota_Municipal;
            textEdit_Lei_Transparencia_Valor.EditValue = objItem.Lei_Transparencia_Valor_Total;
        }
        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Entra_Total = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Movimentou_Estoque = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CEST = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_cBenef = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Item_Pedido = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pedido_Cliente = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Lei_Transparencia_Aliquota = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Lei_Transparencia_Valor = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Outras = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Entra_Total = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Movimentou_Estoque = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CEST = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_cBenef = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_B2B = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Item_Pedido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pedido_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Lei_Transparencia = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Lei_Transparencia_Aliquota = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Lei_Transparencia_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Entra_Total.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Movimentou_Estoque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CEST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_cBenef.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Item_Pedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido_Cliente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lei_Transparencia_Aliquota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lei_Transparencia_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Outras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entra_Total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimentou_Estoque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CEST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_cBenef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_B2B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Item_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Lei_Transparencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lei_Transparencia_Aliquota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lei_Transparencia_Valor)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Entra_Total);
            this.layoutControl1.Controls.Add(this.textEdit_Movimentou_Estoque);
            this.layoutControl1.Controls.Add(this.textEdit_CEST);
            this.layoutControl1.Controls.Add(this.textEdit_cBenef);
            this.layoutControl1.Controls.Add(this.textEdit_Item_Pedido);
            this.layoutControl1.Controls.Add(this.textEdit_Pedido_Cliente);
            this.layoutControl1.Controls.Add(this.textEdit_Lei_Transparencia_Aliquota);
            this.layoutControl1.Controls.Add(this.textEdit_Lei_Transparencia_Valor);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 68);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Entra_Total
            // 
            this.comboBoxEdit_Entra_Total.Location = new System.Drawing.Point(7, 41);
            this.comboBoxEdit_Entra_Total.Name = "comboBoxEdit_Entra_Total";
            this.comboBoxEdit_Entra_Total.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Entra_Total.Properties.ReadOnly = true;
            this.comboBoxEdit_Entra_Total.Size = new System.Drawing.Size(106, 20);
            this.comboBoxEdit_Entra_Total.StyleController = this.layoutControl1;
            this.comboBoxEdit_Entra_Total.TabIndex = 4;
            this.comboBoxEdit_Entra_Total.TabStop = false;
            // 
            // textEdit_Movimentou_Estoque
            // 
            this.textEdit_Movimentou_Estoque.Location = new System.Drawing.Point(117, 41);
            this.textEdit_Movimentou_Estoque.Name = "textEdit_Movimentou_Estoque";
            this.textEdit_Movimentou_Estoque.Properties.ReadOnly = true;
            this.textEdit_Movimentou_Estoque.Size = new System.Drawing.Size(106, 20);
            this.textEdit_Movimentou_Estoque.StyleController = this.layoutControl1;
            this.textEdit_Movimentou_Estoque.TabIndex = 5;
            this.textEdit_Movimentou_Estoque.TabStop = false;
            // 
            // textEdit_CEST
            // 
            this.textEdit_CEST.Location = new System.Drawing.Point(227, 41);
            this.textEdit_CEST.Name = "textEdit_CEST";
            this.textEdit_CEST.Properties.ReadOnly = true;
            this.textEdit_CEST.Size = new System.Drawing.Size(101, 20);
            this.textEdit_CEST.StyleController = this.layoutControl1;
            this.textEdit_CEST.TabIndex = 6;
            this.textEdit_CEST.TabStop = false;
            // 
            // textEdit_cBenef
            // 
            this.textEdit_cBenef.Location = new System.Drawing.Point(332, 41);
            this.textEdit_cBenef.Name = "textEdit_cBenef";
            this.textEdit_cBenef.Properties.ReadOnly = true;
            this.textEdit_cBenef.Size = new System.Drawing.Size(101, 20);
            this.textEdit_cBenef.StyleController = this.layoutControl1;
            this.textEdit_cBenef.TabIndex = 7;
            this.textEdit_cBenef.TabStop = false;
            // 
            // textEdit_Item_Pedido
            // 
            this.textEdit_Item_Pedido.Location = new System.Drawing.Point(447, 41);
            this.textEdit_Item_Pedido.Name = "textEdit_Item_Pedido";
            this.textEdit_Item_Pedido.Properties.ReadOnly = true;
            this.textEdit_Item_Pedido.Size = new System.Drawing.Size(96, 20);
            this.textEdit_Item_Pedido.StyleController = this.layoutControl1;
            this.textEdit_Item_Pedido.TabIndex = 8;
            this.textEdit_Item_Pedido.TabStop = false;
            // 
            // textEdit_Pedido_Cliente
            // 
            this.textEdit_Pedido_Cliente.Location = new System.Drawing.Point(547, 41);
            this.textEdit_Pedido_Cliente.Name = "textEdit_Pedido_Cliente";
            this.textEdit_Pedido_Cliente.Properties.ReadOnly = true;
            this.textEdit_Pedido_Cliente.Size = new System.Drawing.Size(216, 20);
            this.textEdit_Pedido_Cliente.StyleController = this.layoutControl1;
            this.textEdit_Pedido_Cliente.TabIndex = 9;
            this.textEdit_Pedido_Cliente.TabStop = false;
            // 
            // textEdit_Lei_Transparencia_Aliquota
            // 
            this.textEdit_Lei_Transparencia_Aliquota.Location = new System.Drawing.Point(777, 41);
            this.textEdit_Lei_Transparencia_Aliquota.Name = "textEdit_Lei_Transparencia_Aliquota";
            this.textEdit_Lei_Transparencia_Aliquota.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Lei_Transparencia_Aliquota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Lei_Transparencia_Aliquota.Properties.ReadOnly = true;
            this.textEdit_Lei_Transparencia_Aliquota.Size = new System.Drawing.Size(86, 20);
            this.textEdit_Lei_Transparencia_Aliquota.StyleController = this.layoutControl1;
            this.textEdit_Lei_Transparencia_Aliquota.TabIndex = 10;
            this.textEdit_Lei_Transparencia_Aliquota.TabStop = false;
            // 
            // textEdit_Lei_Transparencia_Valor
            // 
            this.textEdit_Lei_Transparencia_Valor.Location = new System.Drawing.Point(867, 41);
            this.textEdit_Lei_Transparencia_Valor.Name = "textEdit_Lei_Transparencia_Valor";
            this.textEdit_Lei_Transparencia_Valor.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Lei_Transparencia_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Lei_Transparencia_Valor.Properties.ReadOnly = true;
            this.textEdit_Lei_Transparencia_Valor.Size = new System.Drawing.Size(126, 20);
            this.textEdit_Lei_Transparencia_Valor.StyleController = this.layoutControl1;
            this.textEdit_Lei_Transparencia_Valor.TabIndex = 11;
            this.textEdit_Lei_Transparencia_Valor.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Outras,
            this.layoutControlGroup_B2B,
            this.layoutControlGroup_Lei_Transparencia});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 68);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Outras
            // 
            this.layoutControlGroup_Outras.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Outras.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Outras.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Entra_Total,
            this.layoutControlItem_Movimentou_Estoque,
            this.layoutControlItem_CEST,
            this.layoutControlItem_cBenef});
            this.layoutControlGroup_Outras.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Outras.Name = "layoutControlGroup_Outras";
            this.layoutControlGroup_Outras.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Outras.Size = new System.Drawing.Size(440, 68);
            this.layoutControlGroup_Outras.Text = "Outras Informações";
            // 
            // layoutControlItem_Entra_Total
            // 
            this.layoutControlItem_Entra_Total.Control = this.comboBoxEdit_Entra_Total;
            this.layoutControlItem_Entra_Total.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Entra_Total.Name = "layoutControlItem_Entra_Total";
            this.layoutControlItem_Entra_Total.Size = new System.Drawing.Size(110, 40);
            this.layoutControlItem_Entra_Total.Text = "Compõe Total NF:";
            this.layoutControlItem_Entra_Total.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Entra_Total.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // layoutControlItem_Movimentou_Estoque
            // 
            this.layoutControlItem_Movimentou_Estoque.Control = this.textEdit_Movimentou_Estoque;
            this.layoutControlItem_Movimentou_Estoque.Location = new System.Drawing.Point(110, 0);
            this.layoutControlItem_Movimentou_Estoque.Name = "layoutControlItem_Movimentou_Estoque";
            this.layoutControlItem_Movimentou_Estoque.Size = new System.Drawing.Size(110, 40);
            this.layoutControlItem_Movimentou_Estoque.Text = "Movimentou Estoque:";
            this.layoutControlItem_Movimentou_Estoque.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Movimentou_Estoque.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // layoutControlItem_CEST
            // 
            this.layoutControlItem_CEST.Control = this.textEdit_CEST;
            this.layoutControlItem_CEST.Location = new System.Drawing.Point(220, 0);
            this.layoutControlItem_CEST.Name = "layoutControlItem_CEST";
            this.layoutControlItem_CEST.Size = new System.Drawing.Size(105, 40);
            this.layoutControlItem_CEST.Text = "Código CEST:";
            this.layoutControlItem_CEST.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_CEST.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // layoutControlItem_cBenef
            // 
            this.layoutControlItem_cBenef.Control = this.textEdit_cBenef;
            this.layoutControlItem_cBenef.Location = new System.Drawing.Point(325, 0);
            this.layoutControlItem_cBenef.Name = "layoutControlItem_cBenef";
            this.layoutControlItem_cBenef.Size = new System.Drawing.Size(105, 40);
            this.layoutControlItem_cBenef.Text = "Código cBenef:";
            this.layoutControlItem_cBenef.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_cBenef.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // layoutControlGroup_B2B
            // 
            this.layoutControlGroup_B2B.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_B2B.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_B2B.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Item_Pedido,
            this.layoutControlItem_Pedido_Cliente});
            this.layoutControlGroup_B2B.Location = new System.Drawing.Point(440, 0);
            this.layoutControlGroup_B2B.Name = "layoutControlGroup_B2B";
            this.layoutControlGroup_B2B.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_B2B.Size = new System.Drawing.Size(330, 68);
            this.layoutControlGroup_B2B.Text = "Informação B2B";
            // 
            // layoutControlItem_Item_Pedido
            // 
            this.layoutControlItem_Item_Pedido.Control = this.textEdit_Item_Pedido;
            this.layoutControlItem_Item_Pedido.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Item_Pedido.Name = "layoutControlItem_Item_Pedido";
            this.layoutControlItem_Item_Pedido.Size = new System.Drawing.Size(100, 40);
            this.layoutControlItem_Item_Pedido.Text = "Nº Item PC:";
            this.layoutControlItem_Item_Pedido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Item_Pedido.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // layoutControlItem_Pedido_Cliente
            // 
            this.layoutControlItem_Pedido_Cliente.Control = this.textEdit_Pedido_Cliente;
            this.layoutControlItem_Pedido_Cliente.Location = new System.Drawing.Point(100, 0);
            this.layoutControlItem_Pedido_Cliente.Name = "layoutControlItem_Pedido_Cliente";
            this.layoutControlItem_Pedido_Cliente.Size = new System.Drawing.Size(220, 40);
            this.layoutControlItem_Pedido_Cliente.Text = "xPed - Pedido Compra / Doc Atendido:";
            this.layoutControlItem_Pedido_Cliente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Pedido_Cliente.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // layoutControlGroup_Lei_Transparencia
            // 
            this.layoutControlGroup_Lei_Transparencia.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Lei_Transparencia.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Lei_Transparencia.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Lei_Transparencia_Aliquota,
            this.layoutControlItem_Lei_Transparencia_Valor});
            this.layoutControlGroup_Lei_Transparencia.Location = new System.Drawing.Point(770, 0);
            this.layoutControlGroup_Lei_Transparencia.Name = "layoutControlGroup_Lei_Transparencia";
            this.layoutControlGroup_Lei_Transparencia.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Lei_Transparencia.Size = new System.Drawing.Size(230, 68);
            this.layoutControlGroup_Lei_Transparencia.Text = "Lei da Transparência (12.741/12)";
            // 
            // layoutControlItem_Lei_Transparencia_Aliquota
            // 
            this.layoutControlItem_Lei_Transparencia_Aliquota.Control = this.textEdit_Lei_Transparencia_Aliquota;
            this.layoutControlItem_Lei_Transparencia_Aliquota.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Lei_Transparencia_Aliquota.Name = "layoutControlItem_Lei_Transparencia_Aliquota";
            this.layoutControlItem_Lei_Transparencia_Aliquota.Size = new System.Drawing.Size(90, 40);
            this.layoutControlItem_Lei_Transparencia_Aliquota.Text = "Alíquota %:";
            this.layoutControlItem_Lei_Transparencia_Aliquota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Lei_Transparencia_Aliquota.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // layoutControlItem_Lei_Transparencia_Valor
            // 
            this.layoutControlItem_Lei_Transparencia_Valor.Control = this.textEdit_Lei_Transparencia_Valor;
            this.layoutControlItem_Lei_Transparencia_Valor.Location = new System.Drawing.Point(90, 0);
            this.layoutControlItem_Lei_Transparencia_Valor.Name = "layoutControlItem_Lei_Transparencia_Valor";
            this.layoutControlItem_Lei_Transparencia_Valor.Size = new System.Drawing.Size(130, 40);
            this.layoutControlItem_Lei_Transparencia_Valor.Text = "Valor:";
            this.layoutControlItem_Lei_Transparencia_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Lei_Transparencia_Valor.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // uscNota_Fiscal_Propria_Item_Complemento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Item_Complemento";
            this.Size = new System.Drawing.Size(1000, 68);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Entra_Total.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Movimentou_Estoque.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CEST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_cBenef.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Item_Pedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido_Cliente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lei_Transparencia_Aliquota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lei_Transparencia_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Outras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entra_Total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimentou_Estoque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CEST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_cBenef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_B2B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Item_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Lei_Transparencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lei_Transparencia_Aliquota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lei_Transparencia_Valor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
