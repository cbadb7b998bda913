/*
 * A read-only DevExpress panel showing one invoice line: product code and description, three note
 * memos, then CFOP, quantity, unit, unit price, tax rates, NCM and line total. The constructor
 * builds the editors and then applies number and tariff masks to them. Carregar fills every editor
 * from an item. Atualizar_Dados later reads a subset of those editors back into save data. The
 * editors themselves hold the values between the two calls, so Carregar must run first; otherwise
 * the rate fields read as 0.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// Read-only panel: every editor is marked ReadOnly with TabStop off, so nothing typed here is
    /// written back to the item.
    /// </summary>
    public class uscNota_Fiscal_Propria_Item_Identificacao : XtraUserControl
    {
        /// <summary>
        /// Hosts every editor and also serves as their StyleController, so all editors share its
        /// look.
        /// </summary>
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private TextEdit textEdit_Codigo;
        private TextEdit textEdit_Descricao;
        private MemoEdit memoEdit_Descricao_Tecnica;
        private MemoEdit memoEdit_InfAdProd_Sistema;
        private MemoEdit memoEdit_InfAdProd_Usuario;
        private TextEdit textEdit_CFOP;
        private TextEdit textEdit_Quantidade;
        private TextEdit textEdit_Unidade;
        private TextEdit textEdit_Unitario;
        private TextEdit textEdit_ICMS_Aliquota;
        private TextEdit textEdit_ICMS_Base;
        private TextEdit textEdit_ICMS_Reducao;
        private TextEdit textEdit_IPI_Aliquota;
        private TextEdit textEdit_ISS_Aliquota;
        private TextEdit textEdit_PIS_Aliquota;
        private TextEdit textEdit_COFINS_Aliquota;
        private TextEdit textEdit_NCM;
        private TextEdit textEdit_Total;
        private LayoutControlItem layoutControlItem_Codigo;
        private LayoutControlItem layoutControlItem_Descricao;
        private LayoutControlItem layoutControlItem_Descricao_Tecnica;
        private LayoutControlItem layoutControlItem_InfAdProd_Sistema;
        private LayoutControlItem layoutControlItem_InfAdProd_Usuario;
        private LayoutControlItem layoutControlItem_CFOP;
        private LayoutControlItem layoutControlItem_Quantidade;
        private LayoutControlItem layoutControlItem_Unidade;
        private LayoutControlItem layoutControlItem_Unitario;
        private LayoutControlItem layoutControlItem_ICMS_Aliquota;
        private LayoutControlItem layoutControlItem_ICMS_Base;
        private LayoutControlItem layoutControlItem_ICMS_Reducao;
        private LayoutControlItem layoutControlItem_IPI_Aliquota;
        private LayoutControlItem layoutControlItem_ISS_Aliquota;
        private LayoutControlItem layoutControlItem_PIS_Aliquota;
        private LayoutControlItem layoutControlItem_COFINS_Aliquota;
        private LayoutControlItem layoutControlItem_NCM;
        private LayoutControlItem layoutControlItem_Total;
        private IContainer components = null;

        public uscNota_Fiscal_Propria_Item_Identificacao()
        {
            this.InitializeComponent();
            // Runs after the designer setup, since the numeric masks and the tariff mask are
            // applied to editors that InitializeComponent creates.
            this.Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Quantity and unit price get a mask with two fixed and up to four optional decimals,
            // so values like 1.5 show as 1.50 and 0.123456 keeps all six places.
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Quantidade, true, "#,###,###,##0.00####");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Unitario, true, "#,###,###,##0.00####");
            // Rates, base share and the line total share a plain two-decimal mask; the base share
            // is listed here together with the rates, so it gets their format.
            TextEdit[] arrAliq = new TextEdit[] { this.textEdit_ICMS_Aliquota, this.textEdit_ICMS_Base, this.textEdit_ICMS_Reducao, this.textEdit_IPI_Aliquota, this.textEdit_ISS_Aliquota, this.textEdit_PIS_Aliquota, this.textEdit_COFINS_Aliquota, this.textEdit_Total };
            foreach (TextEdit txt in arrAliq) BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(txt, true, "#,###,###,##0.00");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Mascarar_NCM(this.textEdit_NCM);
        }

        /// <summary>
        /// Fills every editor from one invoice line; each call overwrites all values, so the panel
        /// can be reused across lines.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria_Item objItem)
        {
            this.textEdit_Codigo.Text = objItem.Codigo;
            this.textEdit_Descricao.Text = objItem.Descricao;
            // The three memo texts are trimmed before display, so a null value in any of them
            // throws here; the other text fields are assigned as they come.
            this.memoEdit_Descricao_Tecnica.Text = objItem.Descricao_Tecnica.Trim();
            this.memoEdit_InfAdProd_Sistema.Text = objItem.NFE_infAdProd_Sistema.Trim();
            this.memoEdit_InfAdProd_Usuario.Text = objItem.NFE_infAdProd_Usuario.Trim();
            this.textEdit_CFOP.Text = objItem.CFOP_ID;
            // Numeric values go through EditValue rather than Text, so the masks set in
            // Inicializar_Componentes format them.
            this.textEdit_Quantidade.EditValue = objItem.Quantidade;
            this.textEdit_Unidade.Text = objItem.Unidade_Medida_ID;
            this.textEdit_Unitario.EditValue = objItem.Valor_Unitario;
            this.textEdit_ICMS_Aliquota.EditValue = objItem.ICMS_Aliquota;
            // Shows the share of the value that remains as tax base, as the complement of the
            // reduction percentage; a reduction of 40 shows 60 here, and a reduction of 0 shows
            // 100.
            this.textEdit_ICMS_Base.EditValue = 100 - objItem.ICMS_Reducao_Aliquota;
            this.textEdit_ICMS_Reducao.EditValue = objItem.ICMS_Reducao_Aliquota;
            this.textEdit_IPI_Aliquota.EditValue = objItem.IPI_Aliquota;
            this.textEdit_ISS_Aliquota.EditValue = objItem.ISS_Aliquota;
            this.textEdit_PIS_Aliquota.EditValue = objItem.PIS_Aliquota;
            this.textEdit_COFINS_Aliquota.EditValue = objItem.COFINS_Aliquota;
            // A line with no linked product leaves the tariff field blank instead of throwing.
            this.textEdit_NCM.Text = objItem.Produto?.NCM ?? string.Empty;
            // The total is shown as stored on the item, not recomputed here. A quantity of 2 at
            // 10.00 shows whatever Total_Produto_Servico holds, not necessarily 20.00.
            this.textEdit_Total.EditValue = objItem.Total_Produto_Servico;
        }

        /// <summary>
        /// The panel is read-only, so the item's own values, as Carregar showed them, go back to
        /// the save data unchanged.
        /// </summary>
        public void Atualizar_Dados(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Gravacao.Dados objDados)
        {
            // Only unit, technical description, user notes, CFOP and five rates plus the base
            // share are copied. Code, description, quantity, unit price, system notes, NCM,
            // reduction and total are not written to the save data.
            objDados.Unidade = this.textEdit_Unidade.Text;
            // Carregar trimmed this memo, so surrounding whitespace from the item does not come
            // back here.
            objDados.Descricao_Tecnica = this.memoEdit_Descricao_Tecnica.Text;
            objDados.InfAdProd_Usuario = this.memoEdit_InfAdProd_Usuario.Text;
            objDados.CFOP = this.textEdit_CFOP.Text;
            // An editor never filled by Carregar has a null EditValue; the ?? 0 fallback makes it
            // 0m instead of passing null to Convert.ToDecimal.
            objDados.ICMS_Aliquota = System.Convert.ToDecimal(this.textEdit_ICMS_Aliquota.EditValue ?? 0);
            // This sends the displayed complement, not the reduction itself: an item with a
            // reduction of 40 writes 60 here.
            objDados.ICMS_Base_Percentual = System.Convert.ToDecimal(this.textEdit_ICMS_Base.EditValue ?? 0);
            objDados.IPI_Aliquota = System.Convert.ToDecimal(this.textEdit_IPI_Aliquota.EditValue ?? 0);
            objDados.ISS_Aliquota = System.Convert.ToDecimal(this.textEdit_ISS_Aliquota.EditValue ?? 0);
            objDados.PIS_Aliquota = System.Convert.ToDecimal(this.textEdit_PIS_Aliquota.EditValue ?? 0);
            objDados.COFINS_Aliquota = System.Convert.ToDecimal(this.textEdit_COFINS_Aliquota.EditValue ?? 0);
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it exists; base.Dispose then disposes the child
            // controls, including layoutControl1 and its editors.
            if (disposing && (this.components != null)) this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every editor and layout item is created first, then BeginInit/SuspendLayout bracket all
        /// property setting so layout is computed once at EndInit/ResumeLayout. The layout is three
        /// rows of heights 24, 100 and 40, which add up to the 164 pixel height given to the
        /// control and to Root.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.textEdit_Codigo = new TextEdit();
            this.textEdit_Descricao = new TextEdit();
            this.memoEdit_Descricao_Tecnica = new MemoEdit();
            this.memoEdit_InfAdProd_Sistema = new MemoEdit();
            this.memoEdit_InfAdProd_Usuario = new MemoEdit();
            this.textEdit_CFOP = new TextEdit();
            this.textEdit_Quantidade = new TextEdit();
            this.textEdit_Unidade = new TextEdit();
            this.textEdit_Unitario = new TextEdit();
            this.textEdit_ICMS_Aliquota = new TextEdit();
            this.textEdit_ICMS_Base = new TextEdit();
            this.textEdit_ICMS_Reducao = new TextEdit();
            this.textEdit_IPI_Aliquota = new TextEdit();
            this.textEdit_ISS_Aliquota = new TextEdit();
            this.textEdit_PIS_Aliquota = new TextEdit();
            this.textEdit_COFINS_Aliquota = new TextEdit();
            this.textEdit_NCM = new TextEdit();
            this.textEdit_Total = new TextEdit();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem_Codigo = new LayoutControlItem();
            this.layoutControlItem_Descricao = new LayoutControlItem();
            this.layoutControlItem_Descricao_Tecnica = new LayoutControlItem();
            this.layoutControlItem_InfAdProd_Sistema = new LayoutControlItem();
            this.layoutControlItem_InfAdProd_Usuario = new LayoutControlItem();
            this.layoutControlItem_CFOP = new LayoutControlItem();
            this.layoutControlItem_Quantidade = new LayoutControlItem();
            this.layoutControlItem_Unidade = new LayoutControlItem();
            this.layoutControlItem_Unitario = new LayoutControlItem();
            this.layoutControlItem_ICMS_Aliquota = new LayoutControlItem();
            this.layoutControlItem_ICMS_Base = new LayoutControlItem();
            this.layoutControlItem_ICMS_Reducao = new LayoutControlItem();
            this.layoutControlItem_IPI_Aliquota = new LayoutControlItem();
            this.layoutControlItem_ISS_Aliquota = new LayoutControlItem();
            this.layoutControlItem_PIS_Aliquota = new LayoutControlItem();
            this.layoutControlItem_COFINS_Aliquota = new LayoutControlItem();
            this.layoutControlItem_NCM = new LayoutControlItem();
            this.layoutControlItem_Total = new LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao_Tecnica.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_InfAdProd_Sistema.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_InfAdProd_Usuario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CFOP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Unidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Unitario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Aliquota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Base.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Reducao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI_Aliquota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ISS_Aliquota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PIS_Aliquota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_COFINS_Aliquota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NCM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao_Tecnica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_InfAdProd_Sistema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_InfAdProd_Usuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CFOP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unitario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Aliquota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Base)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Reducao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI_Aliquota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ISS_Aliquota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_PIS_Aliquota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_COFINS_Aliquota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_NCM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).BeginInit();
            this.SuspendLayout();
            // layoutControl1
            this.layoutControl1.Controls.Add(this.textEdit_Codigo);
            this.layoutControl1.Controls.Add(this.textEdit_Descricao);
            this.layoutControl1.Controls.Add(this.memoEdit_Descricao_Tecnica);
            this.layoutControl1.Controls.Add(this.memoEdit_InfAdProd_Sistema);
            this.layoutControl1.Controls.Add(this.memoEdit_InfAdProd_Usuario);
            this.layoutControl1.Controls.Add(this.textEdit_CFOP);
            this.layoutControl1.Controls.Add(this.textEdit_Quantidade);
            this.layoutControl1.Controls.Add(this.textEdit_Unidade);
            this.layoutControl1.Controls.Add(this.textEdit_Unitario);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS_Aliquota);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS_Base);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS_Reducao);
            this.layoutControl1.Controls.Add(this.textEdit_IPI_Aliquota);
            this.layoutControl1.Controls.Add(this.textEdit_ISS_Aliquota);
            this.layoutControl1.Controls.Add(this.textEdit_PIS_Aliquota);
            this.layoutControl1.Controls.Add(this.textEdit_COFINS_Aliquota);
            this.layoutControl1.Controls.Add(this.textEdit_NCM);
            this.layoutControl1.Controls.Add(this.textEdit_Total);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 164); 
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";

            // textEdit_Codigo
            this.textEdit_Codigo.Location = new System.Drawing.Point(2, 2);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(236, 20); 
            this.textEdit_Codigo.StyleController = this.layoutControl1;
            this.textEdit_Codigo.TabIndex = 4;
            this.textEdit_Codigo.TabStop = false;

            // textEdit_Descricao
            this.textEdit_Descricao.Location = new System.Drawing.Point(242, 2);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Properties.ReadOnly = true;
            this.textEdit_Descricao.Size = new System.Drawing.Size(756, 20); 
            this.textEdit_Descricao.StyleController = this.layoutControl1;
            this.textEdit_Descricao.TabIndex = 5;
            this.textEdit_Descricao.TabStop = false;

            // memoEdit_Descricao_Tecnica
            this.memoEdit_Descricao_Tecnica.Location = new System.Drawing.Point(2, 42); 
            this.memoEdit_Descricao_Tecnica.Name = "memoEdit_Descricao_Tecnica";
            this.memoEdit_Descricao_Tecnica.Properties.ReadOnly = true;
            this.memoEdit_Descricao_Tecnica.Size = new System.Drawing.Size(326, 80); 
            this.memoEdit_Descricao_Tecnica.StyleController = this.layoutControl1;
            this.memoEdit_Descricao_Tecnica.TabIndex = 6;
            this.memoEdit_Descricao_Tecnica.TabStop = false;

            // memoEdit_InfAdProd_Sistema
            this.memoEdit_InfAdProd_Sistema.Location = new System.Drawing.Point(332, 42); 
            this.memoEdit_InfAdProd_Sistema.Name = "memoEdit_InfAdProd_Sistema";
            this.memoEdit_InfAdProd_Sistema.Properties.ReadOnly = true;
            this.memoEdit_InfAdProd_Sistema.Size = new System.Drawing.Size(331, 80); 
            this.memoEdit_InfAdProd_Sistema.StyleController = this.layoutControl1;
            this.memoEdit_InfAdProd_Sistema.TabIndex = 7;
            this.memoEdit_InfAdProd_Sistema.TabStop = false;

            // memoEdit_InfAdProd_Usuario
            this.memoEdit_InfAdProd_Usuario.Location = new System.Drawing.Point(667, 42); 
            this.memoEdit_InfAdProd_Usuario.Name = "memoEdit_InfAdProd_Usuario";
            this.memoEdit_InfAdProd_Usuario.Properties.ReadOnly = true;
            this.memoEdit_InfAdProd_Usuario.Size = new System.Drawing.Size(331, 80); 
            this.memoEdit_InfAdProd_Usuario.StyleController = this.layoutControl1;
            this.memoEdit_InfAdProd_Usuario.TabIndex = 8;
            this.memoEdit_InfAdProd_Usuario.TabStop = false;

            // textEdit_CFOP
            this.textEdit_CFOP.Location = new System.Drawing.Point(2, 142); 
            this.textEdit_CFOP.Name = "textEdit_CFOP";
            this.textEdit_CFOP.Properties.ReadOnly = true;
            this.textEdit_CFOP.Size = new System.Drawing.Size(56, 20);
            this.textEdit_CFOP.StyleController = this.layoutControl1;
            this.textEdit_CFOP.TabIndex = 9;
            this.textEdit_CFOP.TabStop = false;

            // textEdit_Quantidade
            this.textEdit_Quantidade.Location = new System.Drawing.Point(62, 142); 
            this.textEdit_Quantidade.Name = "textEdit_Quantidade";
            this.textEdit_Quantidade.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Quantidade.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Quantidade.Properties.ReadOnly = true;
            this.textEdit_Quantidade.Size = new System.Drawing.Size(91, 20); 
            this.textEdit_Quantidade.StyleController = this.layoutControl1;
            this.textEdit_Quantidade.TabIndex = 10;
            this.textEdit_Quantidade.TabStop = false;

            // textEdit_Unidade
            this.textEdit_Unidade.Location = new System.Drawing.Point(157, 142); 
            this.textEdit_Unidade.Name = "textEdit_Unidade";
            this.textEdit_Unidade.Properties.ReadOnly = true;
            this.textEdit_Unidade.Size = new System.Drawing.Size(41, 20); 
            this.textEdit_Unidade.StyleController = this.layoutControl1;
            this.textEdit_Unidade.TabIndex = 11;
            this.textEdit_Unidade.TabStop = false;

            // textEdit_Unitario
            this.textEdit_Unitario.Location = new System.Drawing.Point(202, 142); 
            this.textEdit_Unitario.Name = "textEdit_Unitario";
            this.textEdit_Unitario.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Unitario.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Unitario.Properties.ReadOnly = true;
            this.textEdit_Unitario.Size = new System.Drawing.Size(101, 20); 
            this.textEdit_Unitario.StyleController = this.layoutControl1;
            this.textEdit_Unitario.TabIndex = 12;
            this.textEdit_Unitario.TabStop = false;

            // textEdit_ICMS_Aliquota
            this.textEdit_ICMS_Aliquota.Location = new System.Drawing.Point(307, 142); 
            this.textEdit_ICMS_Aliquota.Name = "textEdit_ICMS_Aliquota";
            this.textEdit_ICMS_Aliquota.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ICMS_Aliquota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_ICMS_Aliquota.Properties.ReadOnly = true;
            this.textEdit_ICMS_Aliquota.Size = new System.Drawing.Size(61, 20); 
            this.textEdit_ICMS_Aliquota.StyleController = this.layoutControl1;
            this.textEdit_ICMS_Aliquota.TabIndex = 13;
            this.textEdit_ICMS_Aliquota.TabStop = false;

            // textEdit_ICMS_Base
            this.textEdit_ICMS_Base.Location = new System.Drawing.Point(372, 142); 
            this.textEdit_ICMS_Base.Name = "textEdit_ICMS_Base";
            this.textEdit_ICMS_Base.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ICMS_Base.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_ICMS_Base.Properties.ReadOnly = true;
            this.textEdit_ICMS_Base.Size = new System.Drawing.Size(61, 20);
            this.textEdit_ICMS_Base.StyleController = this.layoutControl1;
            this.textEdit_ICMS_Base.TabIndex = 14;
            this.textEdit_ICMS_Base.TabStop = false;

            // textEdit_ICMS_Reducao
            this.textEdit_ICMS_Reducao.Location = new System.Drawing.Point(437, 142); 
            this.textEdit_ICMS_Reducao.Name = "textEdit_ICMS_Reducao";
            this.textEdit_ICMS_Reducao.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ICMS_Reducao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_ICMS_Reducao.Properties.ReadOnly = true;
            this.textEdit_ICMS_Reducao.Size = new System.Drawing.Size(61, 20);
            this.textEdit_ICMS_Reducao.StyleController = this.layoutControl1;
            this.textEdit_ICMS_Reducao.TabIndex = 15;
            this.textEdit_ICMS_Reducao.TabStop = false;

            // textEdit_IPI_Aliquota
            this.textEdit_IPI_Aliquota.Location = new System.Drawing.Point(502, 142); 
            this.textEdit_IPI_Aliquota.Name = "textEdit_IPI_Aliquota";
            this.textEdit_IPI_Aliquota.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IPI_Aliquota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_IPI_Aliquota.Properties.ReadOnly = true;
            this.textEdit_IPI_Aliquota.Size = new System.Drawing.Size(61, 20);
            this.textEdit_IPI_Aliquota.StyleController = this.layoutControl1;
            this.textEdit_IPI_Aliquota.TabIndex = 16;
            this.textEdit_IPI_Aliquota.TabStop = false;

            // textEdit_ISS_Aliquota
            this.textEdit_ISS_Aliquota.Location = new System.Drawing.Point(567, 142); 
            this.textEdit_ISS_Aliquota.Name = "textEdit_ISS_Aliquota";
            this.textEdit_ISS_Aliquota.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ISS_Aliquota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_ISS_Aliquota.Properties.ReadOnly = true;
            this.textEdit_ISS_Aliquota.Size = new System.Drawing.Size(61, 20);
            this.textEdit_ISS_Aliquota.StyleController = this.layoutControl1;
            this.textEdit_ISS_Aliquota.TabIndex = 17;
            this.textEdit_ISS_Aliquota.TabStop = false;

            // textEdit_PIS_Aliquota
            this.textEdit_PIS_Aliquota.Location = new System.Drawing.Point(632, 142); 
            this.textEdit_PIS_Aliquota.Name = "textEdit_PIS_Aliquota";
            this.textEdit_PIS_Aliquota.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_PIS_Aliquota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_PIS_Aliquota.Properties.ReadOnly = true;
            this.textEdit_PIS_Aliquota.Size = new System.Drawing.Size(61, 20);
            this.textEdit_PIS_Aliquota.StyleController = this.layoutControl1;
            this.textEdit_PIS_Aliquota.TabIndex = 18;
            this.textEdit_PIS_Aliquota.TabStop = false;

            // textEdit_COFINS_Aliquota
            this.textEdit_COFINS_Aliquota.Location = new System.Drawing.Point(697, 142); 
            this.textEdit_COFINS_Aliquota.Name = "textEdit_COFINS_Aliquota";
            this.textEdit_COFINS_Aliquota.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_COFINS_Aliquota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_COFINS_Aliquota.Properties.ReadOnly = true;
            this.textEdit_COFINS_Aliquota.Size = new System.Drawing.Size(61, 20);
            this.textEdit_COFINS_Aliquota.StyleController = this.layoutControl1;
            this.textEdit_COFINS_Aliquota.TabIndex = 19;
            this.textEdit_COFINS_Aliquota.TabStop = false;

            // textEdit_NCM
            this.textEdit_NCM.Location = new System.Drawing.Point(762, 142);
            this.textEdit_NCM.Name = "textEdit_NCM";
            this.textEdit_NCM.Properties.ReadOnly = true;
            this.textEdit_NCM.Size = new System.Drawing.Size(86, 20); 
            this.textEdit_NCM.StyleController = this.layoutControl1;
            this.textEdit_NCM.TabIndex = 20;
            this.textEdit_NCM.TabStop = false;

            // textEdit_Total
            this.textEdit_Total.Location = new System.Drawing.Point(852, 142); 
            this.textEdit_Total.Name = "textEdit_Total";
            this.textEdit_Total.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Total.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Total.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Total.Properties.ReadOnly = true;
            this.textEdit_Total.Size = new System.Drawing.Size(146, 20); 
            this.textEdit_Total.StyleController = this.layoutControl1;
            this.textEdit_Total.TabIndex = 21;
            this.textEdit_Total.TabStop = false;

            // Root
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Codigo,
            this.layoutControlItem_Descricao,
            this.layoutControlItem_Descricao_Tecnica,
            this.layoutControlItem_InfAdProd_Sistema,
            this.layoutControlItem_InfAdProd_Usuario,
            this.layoutControlItem_CFOP,
            this.layoutControlItem_Quantidade,
            this.layoutControlItem_Unidade,
            this.layoutControlItem_Unitario,
            this.layoutControlItem_ICMS_Aliquota,
            this.layoutControlItem_ICMS_Base,
            this.layoutControlItem_ICMS_Reducao,
            this.layoutControlItem_IPI_Aliquota,
            this.layoutControlItem_ISS_Aliquota,
            this.layoutControlItem_PIS_Aliquota,
            this.layoutControlItem_COFINS_Aliquota,
            this.layoutControlItem_NCM,
            this.layoutControlItem_Total});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 164); 
            this.Root.TextVisible = false;

            // layoutControlItem_Codigo
            this.layoutControlItem_Codigo.Control = this.textEdit_Codigo;
            this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            this.layoutControlItem_Codigo.Size = new System.Drawing.Size(240, 24);
            this.layoutControlItem_Codigo.Text = "Produto:";
            this.layoutControlItem_Codigo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;

            // layoutControlItem_Descricao
            this.layoutControlItem_Descricao.Control = this.textEdit_Descricao;
            this.layoutControlItem_Descricao.Location = new System.Drawing.Point(240, 0);
            this.layoutControlItem_Descricao.Name = "layoutControlItem_Descricao";
            this.layoutControlItem_Descricao.Size = new System.Drawing.Size(760, 24);
            this.layoutControlItem_Descricao.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Descricao.TextVisible = false;

            // layoutControlItem_Descricao_Tecnica
            this.layoutControlItem_Descricao_Tecnica.Control = this.memoEdit_Descricao_Tecnica;
            this.layoutControlItem_Descricao_Tecnica.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Descricao_Tecnica.Name = "layoutControlItem_Descricao_Tecnica";
            this.layoutControlItem_Descricao_Tecnica.Size = new System.Drawing.Size(330, 100);
            this.layoutControlItem_Descricao_Tecnica.Text = "Descrição Técnica (não sai na NF-e):";
            this.layoutControlItem_Descricao_Tecnica.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Descricao_Tecnica.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_InfAdProd_Sistema
            this.layoutControlItem_InfAdProd_Sistema.Control = this.memoEdit_InfAdProd_Sistema;
            this.layoutControlItem_InfAdProd_Sistema.Location = new System.Drawing.Point(330, 24);
            this.layoutControlItem_InfAdProd_Sistema.Name = "layoutControlItem_InfAdProd_Sistema";
            this.layoutControlItem_InfAdProd_Sistema.Size = new System.Drawing.Size(335, 100);
            this.layoutControlItem_InfAdProd_Sistema.Text = "Informações Adicionais do Produto (sai na NF-e - TAG infAdProd):";
            this.layoutControlItem_InfAdProd_Sistema.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_InfAdProd_Sistema.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_InfAdProd_Usuario
            this.layoutControlItem_InfAdProd_Usuario.Control = this.memoEdit_InfAdProd_Usuario;
            this.layoutControlItem_InfAdProd_Usuario.Location = new System.Drawing.Point(665, 24);
            this.layoutControlItem_InfAdProd_Usuario.Name = "layoutControlItem_InfAdProd_Usuario";
            this.layoutControlItem_InfAdProd_Usuario.Size = new System.Drawing.Size(335, 100);
            this.layoutControlItem_InfAdProd_Usuario.Text = "Complemento digitado pelo usuário (infAdProd):";
            this.layoutControlItem_InfAdProd_Usuario.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_InfAdProd_Usuario.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_CFOP
            this.layoutControlItem_CFOP.Control = this.textEdit_CFOP;
            this.layoutControlItem_CFOP.Location = new System.Drawing.Point(0, 124);
            this.layoutControlItem_CFOP.Name = "layoutControlItem_CFOP";
            this.layoutControlItem_CFOP.Size = new System.Drawing.Size(60, 40);
            this.layoutControlItem_CFOP.Text = "CFOP:";
            this.layoutControlItem_CFOP.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_CFOP.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_Quantidade
            this.layoutControlItem_Quantidade.Control = this.textEdit_Quantidade;
            this.layoutControlItem_Quantidade.Location = new System.Drawing.Point(60, 124);
            this.layoutControlItem_Quantidade.Name = "layoutControlItem_Quantidade";
            this.layoutControlItem_Quantidade.Size = new System.Drawing.Size(95, 40);
            this.layoutControlItem_Quantidade.Text = "Quantidade:";
            this.layoutControlItem_Quantidade.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Quantidade.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_Unidade
            this.layoutControlItem_Unidade.Control = this.textEdit_Unidade;
            this.layoutControlItem_Unidade.Location = new System.Drawing.Point(155, 124);
            this.layoutControlItem_Unidade.Name = "layoutControlItem_Unidade";
            this.layoutControlItem_Unidade.Size = new System.Drawing.Size(45, 40);
            this.layoutControlItem_Unidade.Text = "UN:";
            this.layoutControlItem_Unidade.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Unidade.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_Unitario
            this.layoutControlItem_Unitario.Control = this.textEdit_Unitario;
            this.layoutControlItem_Unitario.Location = new System.Drawing.Point(200, 124);
            this.layoutControlItem_Unitario.Name = "layoutControlItem_Unitario";
            this.layoutControlItem_Unitario.Size = new System.Drawing.Size(105, 40);
            this.layoutControlItem_Unitario.Text = "Preço Unitário:";
            this.layoutControlItem_Unitario.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Unitario.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_ICMS_Aliquota
            this.layoutControlItem_ICMS_Aliquota.Control = this.textEdit_ICMS_Aliquota;
            this.layoutControlItem_ICMS_Aliquota.Location = new System.Drawing.Point(305, 124);
            this.layoutControlItem_ICMS_Aliquota.Name = "layoutControlItem_ICMS_Aliquota";
            this.layoutControlItem_ICMS_Aliquota.Size = new System.Drawing.Size(65, 40);
            this.layoutControlItem_ICMS_Aliquota.Text = "% ICMS:";
            this.layoutControlItem_ICMS_Aliquota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_ICMS_Aliquota.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_ICMS_Base
            this.layoutControlItem_ICMS_Base.Control = this.textEdit_ICMS_Base;
            this.layoutControlItem_ICMS_Base.Location = new System.Drawing.Point(370, 124);
            this.layoutControlItem_ICMS_Base.Name = "layoutControlItem_ICMS_Base";
            this.layoutControlItem_ICMS_Base.Size = new System.Drawing.Size(65, 40);
            this.layoutControlItem_ICMS_Base.Text = "% BC:";
            this.layoutControlItem_ICMS_Base.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_ICMS_Base.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_ICMS_Reducao
            this.layoutControlItem_ICMS_Reducao.Control = this.textEdit_ICMS_Reducao;
            this.layoutControlItem_ICMS_Reducao.Location = new System.Drawing.Point(435, 124);
            this.layoutControlItem_ICMS_Reducao.Name = "layoutControlItem_ICMS_Reducao";
            this.layoutControlItem_ICMS_Reducao.Size = new System.Drawing.Size(65, 40);
            this.layoutControlItem_ICMS_Reducao.Text = "% Red:";
            this.layoutControlItem_ICMS_Reducao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_ICMS_Reducao.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_IPI_Aliquota
            this.layoutControlItem_IPI_Aliquota.Control = this.textEdit_IPI_Aliquota;
            this.layoutControlItem_IPI_Aliquota.Location = new System.Drawing.Point(500, 124);
            this.layoutControlItem_IPI_Aliquota.Name = "layoutControlItem_IPI_Aliquota";
            this.layoutControlItem_IPI_Aliquota.Size = new System.Drawing.Size(65, 40);
            this.layoutControlItem_IPI_Aliquota.Text = "% IPI:";
            this.layoutControlItem_IPI_Aliquota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_IPI_Aliquota.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_ISS_Aliquota
            this.layoutControlItem_ISS_Aliquota.Control = this.textEdit_ISS_Aliquota;
            this.layoutControlItem_ISS_Aliquota.Location = new System.Drawing.Point(565, 124);
            this.layoutControlItem_ISS_Aliquota.Name = "layoutControlItem_ISS_Aliquota";
            this.layoutControlItem_ISS_Aliquota.Size = new System.Drawing.Size(65, 40);
            this.layoutControlItem_ISS_Aliquota.Text = "% ISS:";
            this.layoutControlItem_ISS_Aliquota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_ISS_Aliquota.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_PIS_Aliquota
            this.layoutControlItem_PIS_Aliquota.Control = this.textEdit_PIS_Aliquota;
            this.layoutControlItem_PIS_Aliquota.Location = new System.Drawing.Point(630, 124);
            this.layoutControlItem_PIS_Aliquota.Name = "layoutControlItem_PIS_Aliquota";
            this.layoutControlItem_PIS_Aliquota.Size = new System.Drawing.Size(65, 40);
            this.layoutControlItem_PIS_Aliquota.Text = "% PIS:";
            this.layoutControlItem_PIS_Aliquota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_PIS_Aliquota.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_COFINS_Aliquota
            this.layoutControlItem_COFINS_Aliquota.Control = this.textEdit_COFINS_Aliquota;
            this.layoutControlItem_COFINS_Aliquota.Location = new System.Drawing.Point(695, 124);
            this.layoutControlItem_COFINS_Aliquota.Name = "layoutControlItem_COFINS_Aliquota";
            this.layoutControlItem_COFINS_Aliquota.Size = new System.Drawing.Size(65, 40);
            this.layoutControlItem_COFINS_Aliquota.Text = "% COFINS:";
            this.layoutControlItem_COFINS_Aliquota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_COFINS_Aliquota.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_NCM
            this.layoutControlItem_NCM.Control = this.textEdit_NCM;
            this.layoutControlItem_NCM.Location = new System.Drawing.Point(760, 124);
            this.layoutControlItem_NCM.Name = "layoutControlItem_NCM";
            this.layoutControlItem_NCM.Size = new System.Drawing.Size(90, 40);
            this.layoutControlItem_NCM.Text = "NCM:";
            this.layoutControlItem_NCM.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_NCM.TextLocation = DevExpress.Utils.Locations.Top;

            // layoutControlItem_Total
            this.layoutControlItem_Total.Control = this.textEdit_Total;
            this.layoutControlItem_Total.Location = new System.Drawing.Point(850, 124);
            this.layoutControlItem_Total.Name = "layoutControlItem_Total";
            this.layoutControlItem_Total.Size = new System.Drawing.Size(150, 40);
            this.layoutControlItem_Total.Text = "Total do Item:";
            this.layoutControlItem_Total.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Total.TextLocation = DevExpress.Utils.Locations.Top;

            // uscNota_Fiscal_Propria_Item_Identificacao
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Item_Identificacao";
            this.Size = new System.Drawing.Size(1000, 164); 
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao_Tecnica.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_InfAdProd_Sistema.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_InfAdProd_Usuario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CFOP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Unidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Unitario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Aliquota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Base.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Reducao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI_Aliquota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ISS_Aliquota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PIS_Aliquota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_COFINS_Aliquota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NCM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descricao_Tecnica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_InfAdProd_Sistema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_InfAdProd_Usuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CFOP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unitario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Aliquota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Base)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Reducao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI_Aliquota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ISS_Aliquota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_PIS_Aliquota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_COFINS_Aliquota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_NCM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
