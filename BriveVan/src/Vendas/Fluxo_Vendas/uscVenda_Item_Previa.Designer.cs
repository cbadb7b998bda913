namespace BriveVan.Vendas.Fluxo_Vendas
{
    public class uscVenda_Item_Previa : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_CST;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Item;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS_Base;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS_Aliquota;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_IPI_Aliquota;
        private DevExpress.XtraEditors.TextEdit textEdit_ST_MVA;
        private DevExpress.XtraEditors.TextEdit textEdit_IPI_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_ST_Base;
        private DevExpress.XtraEditors.TextEdit textEdit_PIS_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_ST_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_COFINS_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_ISS_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_IBS_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_CBS_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Com_Impostos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Previa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CST;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total_Item;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS_Base;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS_Aliquota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IPI_Aliquota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ST_MVA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IPI_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ST_Base;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_PIS_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ST_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_COFINS_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ISS_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IBS_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CBS_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total_Com_Impostos;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Previa_Fim;

        public uscVenda_Item_Previa()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private DevExpress.XtraEditors.TextEdit[] Valores()
        {
            return new DevExpress.XtraEditors.TextEdit[] {
                textEdit_Total_Item, textEdit_ICMS_Base, textEdit_ICMS_Aliquota, textEdit_ICMS_Valor,
                textEdit_IPI_Aliquota, textEdit_ST_MVA, textEdit_IPI_Valor, textEdit_ST_Base,
                textEdit_PIS_Valor, textEdit_ST_Valor, textEdit_COFINS_Valor, textEdit_ISS_Valor,
                textEdit_IBS_Valor, textEdit_CBS_Valor, textEdit_Total_Com_Impostos
            };
        }

        private void Inicializar_Componentes()
        {
            foreach (var c in Valores())
            {
                BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(c, true, "N2");
                c.TabStop = false; // previa nao participa do tab de digitacao
            }
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_ICMS_Aliquota, true, "P2");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_IPI_Aliquota, true, "P2");
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_ST_MVA, true, "P2");
            textEdit_CST.TabStop = false;
            Limpar();
        }

        /// <summary>Exibe os valores do calculo de hoje nos campos de leitura.</summary>
        public void Carregar(BriveVan.Negocios.Vendas.Venda_Calculo_Item previa)
        {
            if (previa == null)
            {
                Limpar();
                return;
            }

            textEdit_CST.Text = (previa.CST_Origem + previa.CST_ICMS).Trim();
            BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Total_Item, previa.Total);
            BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_ICMS_Base, previa.Tributos.ICMS_Valor_Base);
            BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_ICMS_Aliquota, previa.ICMS_Aliquota);
            BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_ICMS_Valor, previa.ICMS_Valor);
            BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_IPI_Aliquota, previa.IPI_Aliquota);
            BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_IPI_Valor, previa.IPI_Valor);
            BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_ST_MVA, previa.ICMS_ST_IVA);
            BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_ST_Base, previa.ICMS_ST_Valor_Base);
            BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_ST_Valor, previa.ICMS_ST_Valor);
            BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_PIS_Valor, previa.PIS_Valor);
            BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_COFINS_Valor, previa.COFINS_Valor);
            BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_ISS_Valor, previa.ISS_Valor);
            BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_IBS_Valor, previa.IBS_Valor);
            BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_CBS_Valor, previa.CBS_Valor);
            BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Total_Com_Impostos,
                previa.Total + previa.IPI_Valor + previa.ICMS_ST_Valor);
        }

        public void Limpar()
        {
            textEdit_CST.Text = string.Empty;
            foreach (var c in Valores())
                BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.UtilNota_Fiscal_Propria.Exibir_Valor(c, 0m);
        }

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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_CST = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total_Item = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ICMS_Base = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ICMS_Aliquota = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ICMS_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IPI_Aliquota = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ST_MVA = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IPI_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ST_Base = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_PIS_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ST_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_COFINS_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ISS_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IBS_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CBS_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total_Com_Impostos = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Previa = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_CST = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Total_Item = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ICMS_Base = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ICMS_Aliquota = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ICMS_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IPI_Aliquota = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ST_MVA = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IPI_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ST_Base = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_PIS_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ST_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_COFINS_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ISS_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IBS_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CBS_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Total_Com_Impostos = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Previa_Fim = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Item.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Base.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Aliquota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI_Aliquota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ST_MVA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ST_Base.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PIS_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ST_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_COFINS_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ISS_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IBS_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CBS_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Com_Impostos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Previa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Base)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Aliquota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI_Aliquota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ST_MVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ST_Base)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_PIS_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ST_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_COFINS_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ISS_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IBS_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CBS_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Com_Impostos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Previa_Fim)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_CST);
            this.layoutControl1.Controls.Add(this.textEdit_Total_Item);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS_Base);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS_Aliquota);
            this.layoutControl1.Controls.Add(this.textEdit_ICMS_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_IPI_Aliquota);
            this.layoutControl1.Controls.Add(this.textEdit_ST_MVA);
            this.layoutControl1.Controls.Add(this.textEdit_IPI_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_ST_Base);
            this.layoutControl1.Controls.Add(this.textEdit_PIS_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_ST_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_COFINS_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_ISS_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_IBS_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_CBS_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_Total_Com_Impostos);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(520, 300);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_CST
            // 
            this.textEdit_CST.Location = new System.Drawing.Point(72, 28);
            this.textEdit_CST.Name = "textEdit_CST";
            this.textEdit_CST.Properties.ReadOnly = true;
            this.textEdit_CST.Size = new System.Drawing.Size(186, 20);
            this.textEdit_CST.StyleController = this.layoutControl1;
            this.textEdit_CST.TabIndex = 4;
            this.textEdit_CST.TabStop = false;
            // 
            // textEdit_Total_Item
            // 
            this.textEdit_Total_Item.Location = new System.Drawing.Point(339, 28);
            this.textEdit_Total_Item.Name = "textEdit_Total_Item";
            this.textEdit_Total_Item.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total_Item.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Total_Item.Properties.ReadOnly = true;
            this.textEdit_Total_Item.Size = new System.Drawing.Size(174, 20);
            this.textEdit_Total_Item.StyleController = this.layoutControl1;
            this.textEdit_Total_Item.TabIndex = 5;
            this.textEdit_Total_Item.TabStop = false;
            // 
            // textEdit_ICMS_Base
            // 
            this.textEdit_ICMS_Base.Location = new System.Drawing.Point(72, 52);
            this.textEdit_ICMS_Base.Name = "textEdit_ICMS_Base";
            this.textEdit_ICMS_Base.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ICMS_Base.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_ICMS_Base.Properties.ReadOnly = true;
            this.textEdit_ICMS_Base.Size = new System.Drawing.Size(186, 20);
            this.textEdit_ICMS_Base.StyleController = this.layoutControl1;
            this.textEdit_ICMS_Base.TabIndex = 6;
            this.textEdit_ICMS_Base.TabStop = false;
            // 
            // textEdit_ICMS_Aliquota
            // 
            this.textEdit_ICMS_Aliquota.Location = new System.Drawing.Point(339, 52);
            this.textEdit_ICMS_Aliquota.Name = "textEdit_ICMS_Aliquota";
            this.textEdit_ICMS_Aliquota.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ICMS_Aliquota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_ICMS_Aliquota.Properties.ReadOnly = true;
            this.textEdit_ICMS_Aliquota.Size = new System.Drawing.Size(174, 20);
            this.textEdit_ICMS_Aliquota.StyleController = this.layoutControl1;
            this.textEdit_ICMS_Aliquota.TabIndex = 7;
            this.textEdit_ICMS_Aliquota.TabStop = false;
            // 
            // textEdit_ICMS_Valor
            // 
            this.textEdit_ICMS_Valor.Location = new System.Drawing.Point(72, 76);
            this.textEdit_ICMS_Valor.Name = "textEdit_ICMS_Valor";
            this.textEdit_ICMS_Valor.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ICMS_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_ICMS_Valor.Properties.ReadOnly = true;
            this.textEdit_ICMS_Valor.Size = new System.Drawing.Size(186, 20);
            this.textEdit_ICMS_Valor.StyleController = this.layoutControl1;
            this.textEdit_ICMS_Valor.TabIndex = 8;
            this.textEdit_ICMS_Valor.TabStop = false;
            // 
            // textEdit_IPI_Aliquota
            // 
            this.textEdit_IPI_Aliquota.Location = new System.Drawing.Point(339, 76);
            this.textEdit_IPI_Aliquota.Name = "textEdit_IPI_Aliquota";
            this.textEdit_IPI_Aliquota.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IPI_Aliquota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_IPI_Aliquota.Properties.ReadOnly = true;
            this.textEdit_IPI_Aliquota.Size = new System.Drawing.Size(174, 20);
            this.textEdit_IPI_Aliquota.StyleController = this.layoutControl1;
            this.textEdit_IPI_Aliquota.TabIndex = 9;
            this.textEdit_IPI_Aliquota.TabStop = false;
            // 
            // textEdit_ST_MVA
            // 
            this.textEdit_ST_MVA.Location = new System.Drawing.Point(72, 100);
            this.textEdit_ST_MVA.Name = "textEdit_ST_MVA";
            this.textEdit_ST_MVA.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ST_MVA.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_ST_MVA.Properties.ReadOnly = true;
            this.textEdit_ST_MVA.Size = new System.Drawing.Size(186, 20);
            this.textEdit_ST_MVA.StyleController = this.layoutControl1;
            this.textEdit_ST_MVA.TabIndex = 10;
            this.textEdit_ST_MVA.TabStop = false;
            // 
            // textEdit_IPI_Valor
            // 
            this.textEdit_IPI_Valor.Location = new System.Drawing.Point(339, 100);
            this.textEdit_IPI_Valor.Name = "textEdit_IPI_Valor";
            this.textEdit_IPI_Valor.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IPI_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_IPI_Valor.Properties.ReadOnly = true;
            this.textEdit_IPI_Valor.Size = new System.Drawing.Size(174, 20);
            this.textEdit_IPI_Valor.StyleController = this.layoutControl1;
            this.textEdit_IPI_Valor.TabIndex = 11;
            this.textEdit_IPI_Valor.TabStop = false;
            // 
            // textEdit_ST_Base
            // 
            this.textEdit_ST_Base.Location = new System.Drawing.Point(72, 124);
            this.textEdit_ST_Base.Name = "textEdit_ST_Base";
            this.textEdit_ST_Base.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ST_Base.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_ST_Base.Properties.ReadOnly = true;
            this.textEdit_ST_Base.Size = new System.Drawing.Size(186, 20);
            this.textEdit_ST_Base.StyleController = this.layoutControl1;
            this.textEdit_ST_Base.TabIndex = 12;
            this.textEdit_ST_Base.TabStop = false;
            // 
            // textEdit_PIS_Valor
            // 
            this.textEdit_PIS_Valor.Location = new System.Drawing.Point(339, 124);
            this.textEdit_PIS_Valor.Name = "textEdit_PIS_Valor";
            this.textEdit_PIS_Valor.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_PIS_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_PIS_Valor.Properties.ReadOnly = true;
            this.textEdit_PIS_Valor.Size = new System.Drawing.Size(174, 20);
            this.textEdit_PIS_Valor.StyleController = this.layoutControl1;
            this.textEdit_PIS_Valor.TabIndex = 13;
            this.textEdit_PIS_Valor.TabStop = false;
            // 
            // textEdit_ST_Valor
            // 
            this.textEdit_ST_Valor.Location = new System.Drawing.Point(72, 148);
            this.textEdit_ST_Valor.Name = "textEdit_ST_Valor";
            this.textEdit_ST_Valor.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ST_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_ST_Valor.Properties.ReadOnly = true;
            this.textEdit_ST_Valor.Size = new System.Drawing.Size(186, 20);
            this.textEdit_ST_Valor.StyleController = this.layoutControl1;
            this.textEdit_ST_Valor.TabIndex = 14;
            this.textEdit_ST_Valor.TabStop = false;
            // 
            // textEdit_COFINS_Valor
            // 
            this.textEdit_COFINS_Valor.Location = new System.Drawing.Point(339, 148);
            this.textEdit_COFINS_Valor.Name = "textEdit_COFINS_Valor";
            this.textEdit_COFINS_Valor.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_COFINS_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_COFINS_Valor.Properties.ReadOnly = true;
            this.textEdit_COFINS_Valor.Size = new System.Drawing.Size(174, 20);
            this.textEdit_COFINS_Valor.StyleController = this.layoutControl1;
            this.textEdit_COFINS_Valor.TabIndex = 15;
            this.textEdit_COFINS_Valor.TabStop = false;
            // 
            // textEdit_ISS_Valor
            // 
            this.textEdit_ISS_Valor.Location = new System.Drawing.Point(72, 172);
            this.textEdit_ISS_Valor.Name = "textEdit_ISS_Valor";
            this.textEdit_ISS_Valor.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ISS_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_ISS_Valor.Properties.ReadOnly = true;
            this.textEdit_ISS_Valor.Size = new System.Drawing.Size(186, 20);
            this.textEdit_ISS_Valor.StyleController = this.layoutControl1;
            this.textEdit_ISS_Valor.TabIndex = 16;
            this.textEdit_ISS_Valor.TabStop = false;
            // 
            // textEdit_IBS_Valor
            // 
            this.textEdit_IBS_Valor.Location = new System.Drawing.Point(339, 172);
            this.textEdit_IBS_Valor.Name = "textEdit_IBS_Valor";
            this.textEdit_IBS_Valor.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IBS_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_IBS_Valor.Properties.ReadOnly = true;
            this.textEdit_IBS_Valor.Size = new System.Drawing.Size(174, 20);
            this.textEdit_IBS_Valor.StyleController = this.layoutControl1;
            this.textEdit_IBS_Valor.TabIndex = 17;
            this.textEdit_IBS_Valor.TabStop = false;
            // 
            // textEdit_CBS_Valor
            // 
            this.textEdit_CBS_Valor.Location = new System.Drawing.Point(339, 196);
            this.textEdit_CBS_Valor.Name = "textEdit_CBS_Valor";
            this.textEdit_CBS_Valor.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_CBS_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_CBS_Valor.Properties.ReadOnly = true;
            this.textEdit_CBS_Valor.Size = new System.Drawing.Size(174, 20);
            this.textEdit_CBS_Valor.StyleController = this.layoutControl1;
            this.textEdit_CBS_Valor.TabIndex = 18;
            this.textEdit_CBS_Valor.TabStop = false;
            // 
            // textEdit_Total_Com_Impostos
            // 
            this.textEdit_Total_Com_Impostos.Location = new System.Drawing.Point(93, 196);
            this.textEdit_Total_Com_Impostos.Name = "textEdit_Total_Com_Impostos";
            this.textEdit_Total_Com_Impostos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total_Com_Impostos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Total_Com_Impostos.Properties.ReadOnly = true;
            this.textEdit_Total_Com_Impostos.Size = new System.Drawing.Size(165, 20);
            this.textEdit_Total_Com_Impostos.StyleController = this.layoutControl1;
            this.textEdit_Total_Com_Impostos.TabIndex = 19;
            this.textEdit_Total_Com_Impostos.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Previa});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(520, 300);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Previa
            // 
            this.layoutControlGroup_Previa.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Previa.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Previa.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_CST,
            this.layoutControlItem_Total_Item,
            this.layoutControlItem_ICMS_Base,
            this.layoutControlItem_ICMS_Aliquota,
            this.layoutControlItem_ICMS_Valor,
            this.layoutControlItem_IPI_Aliquota,
            this.layoutControlItem_ST_MVA,
            this.layoutControlItem_IPI_Valor,
            this.layoutControlItem_ST_Base,
            this.layoutControlItem_PIS_Valor,
            this.layoutControlItem_ST_Valor,
            this.layoutControlItem_COFINS_Valor,
            this.layoutControlItem_ISS_Valor,
            this.layoutControlItem_IBS_Valor,
            this.layoutControlItem_CBS_Valor,
            this.emptySpaceItem_Previa_Fim,
            this.layoutControlItem_Total_Com_Impostos});
            this.layoutControlGroup_Previa.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Previa.Name = "layoutControlGroup_Previa";
            this.layoutControlGroup_Previa.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Previa.Size = new System.Drawing.Size(520, 300);
            this.layoutControlGroup_Previa.Text = "Prévia do Item (cálculo de hoje, só leitura)";
            // 
            // layoutControlItem_CST
            // 
            this.layoutControlItem_CST.Control = this.textEdit_CST;
            this.layoutControlItem_CST.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_CST.Name = "layoutControlItem_CST";
            this.layoutControlItem_CST.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem_CST.Text = "CST:";
            this.layoutControlItem_CST.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_CST.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem_CST.TextToControlDistance = 5;
            // 
            // layoutControlItem_Total_Item
            // 
            this.layoutControlItem_Total_Item.Control = this.textEdit_Total_Item;
            this.layoutControlItem_Total_Item.Location = new System.Drawing.Point(255, 0);
            this.layoutControlItem_Total_Item.Name = "layoutControlItem_Total_Item";
            this.layoutControlItem_Total_Item.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem_Total_Item.Text = "Total do Item:";
            this.layoutControlItem_Total_Item.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Total_Item.TextSize = new System.Drawing.Size(72, 20);
            this.layoutControlItem_Total_Item.TextToControlDistance = 5;
            // 
            // layoutControlItem_ICMS_Base
            // 
            this.layoutControlItem_ICMS_Base.Control = this.textEdit_ICMS_Base;
            this.layoutControlItem_ICMS_Base.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_ICMS_Base.Name = "layoutControlItem_ICMS_Base";
            this.layoutControlItem_ICMS_Base.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem_ICMS_Base.Text = "Base ICMS:";
            this.layoutControlItem_ICMS_Base.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_ICMS_Base.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem_ICMS_Base.TextToControlDistance = 5;
            // 
            // layoutControlItem_ICMS_Aliquota
            // 
            this.layoutControlItem_ICMS_Aliquota.Control = this.textEdit_ICMS_Aliquota;
            this.layoutControlItem_ICMS_Aliquota.Location = new System.Drawing.Point(255, 24);
            this.layoutControlItem_ICMS_Aliquota.Name = "layoutControlItem_ICMS_Aliquota";
            this.layoutControlItem_ICMS_Aliquota.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem_ICMS_Aliquota.Text = "% ICMS:";
            this.layoutControlItem_ICMS_Aliquota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_ICMS_Aliquota.TextSize = new System.Drawing.Size(72, 20);
            this.layoutControlItem_ICMS_Aliquota.TextToControlDistance = 5;
            // 
            // layoutControlItem_ICMS_Valor
            // 
            this.layoutControlItem_ICMS_Valor.Control = this.textEdit_ICMS_Valor;
            this.layoutControlItem_ICMS_Valor.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_ICMS_Valor.Name = "layoutControlItem_ICMS_Valor";
            this.layoutControlItem_ICMS_Valor.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem_ICMS_Valor.Text = "Valor ICMS:";
            this.layoutControlItem_ICMS_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_ICMS_Valor.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem_ICMS_Valor.TextToControlDistance = 5;
            // 
            // layoutControlItem_IPI_Aliquota
            // 
            this.layoutControlItem_IPI_Aliquota.Control = this.textEdit_IPI_Aliquota;
            this.layoutControlItem_IPI_Aliquota.Location = new System.Drawing.Point(255, 48);
            this.layoutControlItem_IPI_Aliquota.Name = "layoutControlItem_IPI_Aliquota";
            this.layoutControlItem_IPI_Aliquota.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem_IPI_Aliquota.Text = "% IPI:";
            this.layoutControlItem_IPI_Aliquota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_IPI_Aliquota.TextSize = new System.Drawing.Size(72, 20);
            this.layoutControlItem_IPI_Aliquota.TextToControlDistance = 5;
            // 
            // layoutControlItem_ST_MVA
            // 
            this.layoutControlItem_ST_MVA.Control = this.textEdit_ST_MVA;
            this.layoutControlItem_ST_MVA.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_ST_MVA.Name = "layoutControlItem_ST_MVA";
            this.layoutControlItem_ST_MVA.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem_ST_MVA.Text = "% MVA ST:";
            this.layoutControlItem_ST_MVA.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_ST_MVA.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem_ST_MVA.TextToControlDistance = 5;
            // 
            // layoutControlItem_IPI_Valor
            // 
            this.layoutControlItem_IPI_Valor.Control = this.textEdit_IPI_Valor;
            this.layoutControlItem_IPI_Valor.Location = new System.Drawing.Point(255, 72);
            this.layoutControlItem_IPI_Valor.Name = "layoutControlItem_IPI_Valor";
            this.layoutControlItem_IPI_Valor.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem_IPI_Valor.Text = "Valor IPI:";
            this.layoutControlItem_IPI_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_IPI_Valor.TextSize = new System.Drawing.Size(72, 20);
            this.layoutControlItem_IPI_Valor.TextToControlDistance = 5;
            // 
            // layoutControlItem_ST_Base
            // 
            this.layoutControlItem_ST_Base.Control = this.textEdit_ST_Base;
            this.layoutControlItem_ST_Base.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_ST_Base.Name = "layoutControlItem_ST_Base";
            this.layoutControlItem_ST_Base.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem_ST_Base.Text = "Base ST:";
            this.layoutControlItem_ST_Base.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_ST_Base.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem_ST_Base.TextToControlDistance = 5;
            // 
            // layoutControlItem_PIS_Valor
            // 
            this.layoutControlItem_PIS_Valor.Control = this.textEdit_PIS_Valor;
            this.layoutControlItem_PIS_Valor.Location = new System.Drawing.Point(255, 96);
            this.layoutControlItem_PIS_Valor.Name = "layoutControlItem_PIS_Valor";
            this.layoutControlItem_PIS_Valor.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem_PIS_Valor.Text = "Valor PIS:";
            this.layoutControlItem_PIS_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_PIS_Valor.TextSize = new System.Drawing.Size(72, 20);
            this.layoutControlItem_PIS_Valor.TextToControlDistance = 5;
            // 
            // layoutControlItem_ST_Valor
            // 
            this.layoutControlItem_ST_Valor.Control = this.textEdit_ST_Valor;
            this.layoutControlItem_ST_Valor.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_ST_Valor.Name = "layoutControlItem_ST_Valor";
            this.layoutControlItem_ST_Valor.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem_ST_Valor.Text = "Valor ST:";
            this.layoutControlItem_ST_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_ST_Valor.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem_ST_Valor.TextToControlDistance = 5;
            // 
            // layoutControlItem_COFINS_Valor
            // 
            this.layoutControlItem_COFINS_Valor.Control = this.textEdit_COFINS_Valor;
            this.layoutControlItem_COFINS_Valor.Location = new System.Drawing.Point(255, 120);
            this.layoutControlItem_COFINS_Valor.Name = "layoutControlItem_COFINS_Valor";
            this.layoutControlItem_COFINS_Valor.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem_COFINS_Valor.Text = "Valor COFINS:";
            this.layoutControlItem_COFINS_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_COFINS_Valor.TextSize = new System.Drawing.Size(72, 20);
            this.layoutControlItem_COFINS_Valor.TextToControlDistance = 5;
            // 
            // layoutControlItem_ISS_Valor
            // 
            this.layoutControlItem_ISS_Valor.Control = this.textEdit_ISS_Valor;
            this.layoutControlItem_ISS_Valor.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem_ISS_Valor.Name = "layoutControlItem_ISS_Valor";
            this.layoutControlItem_ISS_Valor.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem_ISS_Valor.Text = "Valor ISS:";
            this.layoutControlItem_ISS_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_ISS_Valor.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem_ISS_Valor.TextToControlDistance = 5;
            // 
            // layoutControlItem_IBS_Valor
            // 
            this.layoutControlItem_IBS_Valor.Control = this.textEdit_IBS_Valor;
            this.layoutControlItem_IBS_Valor.Location = new System.Drawing.Point(255, 144);
            this.layoutControlItem_IBS_Valor.Name = "layoutControlItem_IBS_Valor";
            this.layoutControlItem_IBS_Valor.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem_IBS_Valor.Text = "Valor IBS:";
            this.layoutControlItem_IBS_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_IBS_Valor.TextSize = new System.Drawing.Size(72, 20);
            this.layoutControlItem_IBS_Valor.TextToControlDistance = 5;
            // 
            // layoutControlItem_CBS_Valor
            // 
            this.layoutControlItem_CBS_Valor.Control = this.textEdit_CBS_Valor;
            this.layoutControlItem_CBS_Valor.Location = new System.Drawing.Point(255, 168);
            this.layoutControlItem_CBS_Valor.Name = "layoutControlItem_CBS_Valor";
            this.layoutControlItem_CBS_Valor.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem_CBS_Valor.Text = "Valor CBS:";
            this.layoutControlItem_CBS_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_CBS_Valor.TextSize = new System.Drawing.Size(72, 20);
            this.layoutControlItem_CBS_Valor.TextToControlDistance = 5;
            // 
            // layoutControlItem_Total_Com_Impostos
            // 
            this.layoutControlItem_Total_Com_Impostos.Control = this.textEdit_Total_Com_Impostos;
            this.layoutControlItem_Total_Com_Impostos.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem_Total_Com_Impostos.Name = "layoutControlItem_Total_Com_Impostos";
            this.layoutControlItem_Total_Com_Impostos.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem_Total_Com_Impostos.Text = "Total c/ IPI e ST:";
            this.layoutControlItem_Total_Com_Impostos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Total_Com_Impostos.TextSize = new System.Drawing.Size(81, 13);
            this.layoutControlItem_Total_Com_Impostos.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Previa_Fim
            // 
            this.emptySpaceItem_Previa_Fim.Location = new System.Drawing.Point(0, 192);
            this.emptySpaceItem_Previa_Fim.Name = "emptySpaceItem_Previa_Fim";
            this.emptySpaceItem_Previa_Fim.Size = new System.Drawing.Size(510, 77);
            // 
            // uscVenda_Item_Previa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscVenda_Item_Previa";
            this.Size = new System.Drawing.Size(520, 300);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Item.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Base.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Aliquota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI_Aliquota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ST_MVA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ST_Base.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PIS_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ST_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_COFINS_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ISS_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IBS_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CBS_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Com_Impostos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Previa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Base)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Aliquota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI_Aliquota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ST_MVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ST_Base)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_PIS_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ST_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_COFINS_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ISS_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IBS_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CBS_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Com_Impostos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Previa_Fim)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
