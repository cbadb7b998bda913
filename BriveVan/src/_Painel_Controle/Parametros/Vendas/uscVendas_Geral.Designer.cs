namespace BriveVan._Painel_Controle.Parametros.Vendas
{
    partial class uscVendas_Geral
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Componentes

        private System.Boolean myCarregando;

        private System.Collections.Generic.List<BriveVan.Negocios.Vendas.Venda_Campos_Livres.Campo_Livre> myCampos_Livres = new System.Collections.Generic.List<BriveVan.Negocios.Vendas.Venda_Campos_Livres.Campo_Livre>();

        #endregion       

        #region Designer...

        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_ERP_VENDAS_PRECO_LISTA_LIVRE = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_VENDAS_PRECO_LIQUIDO = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_VENDAS_MOEDA_LISTA_PROPRIA = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_VENDAS_QUANTIDADE_POSITIVA = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_VENDAS_REFCLI_REPETIDA_AVISO = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_SEBU_SELO_FICHA_TECNICA = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ERP_VENDAS_SP_NUMERACAO = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_ERP_VENDAS_CASAS_UNITARIO = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_ERP_VENDAS_CASAS_QUANTIDADE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_ERP_VENDAS_ORC_DESC_MAX_ITEM = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ERP_VENDAS_PV_DESC_MAX_ITEM = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ERP_VENDAS_ORC_DESC_MAX_DOC = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ERP_VENDAS_PV_DESC_MAX_DOC = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ERP_VENDAS_ORC_DESC_TOLER_CAB = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ERP_VENDAS_PV_DESC_TOLER_CAB = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Limites = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Max_Item = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Max_Doc = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Toler = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Campos_Livres = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Campos_Livres = new DevExpress.XtraGrid.GridControl();
            this.gridView_Campos_Livres = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Campo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Itens = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_ERP_VENDAS_PRECO_LISTA_LIVRE = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Regras = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_ERP_VENDAS_PRECO_LIQUIDO = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_VENDAS_MOEDA_LISTA_PROPRIA = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_VENDAS_QUANTIDADE_POSITIVA = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_VENDAS_REFCLI_REPETIDA_AVISO = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_SEBU_SELO_FICHA_TECNICA = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_VENDAS_SP_NUMERACAO = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup_Orcamento_Pedido = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Casas_Unitario = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Casas_Quantidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleLabelItem_Valores = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Reducao = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlGroup_Limites = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Limites = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleLabelItem_Orcamento = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Pedido = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Max_Item_Orc = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Max_Item_PV = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Max_Item_Texto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Max_Doc_Orc = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Max_Doc_PV = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Max_Doc_Texto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Toler_Orc = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Toler_PV = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Toler_Texto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Campos_Livres = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Campos_Livres_Texto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Campos_Livres = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ERP_VENDAS_CASAS_UNITARIO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ERP_VENDAS_CASAS_QUANTIDADE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_ORC_DESC_MAX_ITEM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_PV_DESC_MAX_ITEM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_ORC_DESC_MAX_DOC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_PV_DESC_MAX_DOC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_ORC_DESC_TOLER_CAB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_PV_DESC_TOLER_CAB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Campos_Livres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Campos_Livres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Orcamento_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Casas_Unitario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Casas_Quantidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Valores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Reducao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Limites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Limites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Orcamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Max_Item_Orc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Max_Item_PV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Max_Item_Texto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Max_Doc_Orc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Max_Doc_PV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Max_Doc_Texto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Toler_Orc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Toler_PV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Toler_Texto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Campos_Livres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Campos_Livres_Texto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Campos_Livres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_PRECO_LIQUIDO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_MOEDA_LISTA_PROPRIA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_QUANTIDADE_POSITIVA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_REFCLI_REPETIDA_AVISO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SEBU_SELO_FICHA_TECNICA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_SP_NUMERACAO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Regras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_PRECO_LIQUIDO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_MOEDA_LISTA_PROPRIA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_QUANTIDADE_POSITIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_REFCLI_REPETIDA_AVISO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_SEBU_SELO_FICHA_TECNICA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_SP_NUMERACAO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_PRECO_LISTA_LIVRE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_PRECO_LISTA_LIVRE)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_ERP_VENDAS_CASAS_UNITARIO);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_ERP_VENDAS_CASAS_QUANTIDADE);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ERP_VENDAS_ORC_DESC_MAX_ITEM);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ERP_VENDAS_PV_DESC_MAX_ITEM);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ERP_VENDAS_ORC_DESC_MAX_DOC);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ERP_VENDAS_PV_DESC_MAX_DOC);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ERP_VENDAS_ORC_DESC_TOLER_CAB);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ERP_VENDAS_PV_DESC_TOLER_CAB);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Limites);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Max_Item);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Max_Doc);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Toler);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Campos_Livres);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Campos_Livres);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_VENDAS_PRECO_LIQUIDO);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_VENDAS_MOEDA_LISTA_PROPRIA);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_VENDAS_QUANTIDADE_POSITIVA);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_VENDAS_REFCLI_REPETIDA_AVISO);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_SEBU_SELO_FICHA_TECNICA);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ERP_VENDAS_SP_NUMERACAO);
            this.layoutControl_Principal.Controls.Add(this.textEdit_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_VENDAS_PRECO_LISTA_LIVRE);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1090, 1220, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(716, 520);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // comboBoxEdit_ERP_VENDAS_CASAS_UNITARIO
            // 
            this.comboBoxEdit_ERP_VENDAS_CASAS_UNITARIO.Location = new System.Drawing.Point(89, 30);
            this.comboBoxEdit_ERP_VENDAS_CASAS_UNITARIO.Name = "comboBoxEdit_ERP_VENDAS_CASAS_UNITARIO";
            this.comboBoxEdit_ERP_VENDAS_CASAS_UNITARIO.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_ERP_VENDAS_CASAS_UNITARIO.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_ERP_VENDAS_CASAS_UNITARIO.Size = new System.Drawing.Size(270, 20);
            this.comboBoxEdit_ERP_VENDAS_CASAS_UNITARIO.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_ERP_VENDAS_CASAS_UNITARIO.TabIndex = 4;
            // 
            // comboBoxEdit_ERP_VENDAS_CASAS_QUANTIDADE
            // 
            this.comboBoxEdit_ERP_VENDAS_CASAS_QUANTIDADE.Location = new System.Drawing.Point(89, 54);
            this.comboBoxEdit_ERP_VENDAS_CASAS_QUANTIDADE.Name = "comboBoxEdit_ERP_VENDAS_CASAS_QUANTIDADE";
            this.comboBoxEdit_ERP_VENDAS_CASAS_QUANTIDADE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_ERP_VENDAS_CASAS_QUANTIDADE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_ERP_VENDAS_CASAS_QUANTIDADE.Size = new System.Drawing.Size(270, 20);
            this.comboBoxEdit_ERP_VENDAS_CASAS_QUANTIDADE.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_ERP_VENDAS_CASAS_QUANTIDADE.TabIndex = 5;
            // 
            // textEdit_ERP_VENDAS_ORC_DESC_MAX_ITEM
            // 
            this.textEdit_ERP_VENDAS_ORC_DESC_MAX_ITEM.Location = new System.Drawing.Point(254, 229);
            this.textEdit_ERP_VENDAS_ORC_DESC_MAX_ITEM.Name = "textEdit_ERP_VENDAS_ORC_DESC_MAX_ITEM";
            this.textEdit_ERP_VENDAS_ORC_DESC_MAX_ITEM.Size = new System.Drawing.Size(151, 20);
            this.textEdit_ERP_VENDAS_ORC_DESC_MAX_ITEM.StyleController = this.layoutControl_Principal;
            this.textEdit_ERP_VENDAS_ORC_DESC_MAX_ITEM.TabIndex = 6;
            // 
            // textEdit_ERP_VENDAS_PV_DESC_MAX_ITEM
            // 
            this.textEdit_ERP_VENDAS_PV_DESC_MAX_ITEM.Location = new System.Drawing.Point(411, 229);
            this.textEdit_ERP_VENDAS_PV_DESC_MAX_ITEM.Name = "textEdit_ERP_VENDAS_PV_DESC_MAX_ITEM";
            this.textEdit_ERP_VENDAS_PV_DESC_MAX_ITEM.Size = new System.Drawing.Size(146, 20);
            this.textEdit_ERP_VENDAS_PV_DESC_MAX_ITEM.StyleController = this.layoutControl_Principal;
            this.textEdit_ERP_VENDAS_PV_DESC_MAX_ITEM.TabIndex = 7;
            // 
            // textEdit_ERP_VENDAS_ORC_DESC_MAX_DOC
            // 
            this.textEdit_ERP_VENDAS_ORC_DESC_MAX_DOC.Location = new System.Drawing.Point(254, 313);
            this.textEdit_ERP_VENDAS_ORC_DESC_MAX_DOC.Name = "textEdit_ERP_VENDAS_ORC_DESC_MAX_DOC";
            this.textEdit_ERP_VENDAS_ORC_DESC_MAX_DOC.Size = new System.Drawing.Size(151, 20);
            this.textEdit_ERP_VENDAS_ORC_DESC_MAX_DOC.StyleController = this.layoutControl_Principal;
            this.textEdit_ERP_VENDAS_ORC_DESC_MAX_DOC.TabIndex = 8;
            // 
            // textEdit_ERP_VENDAS_PV_DESC_MAX_DOC
            // 
            this.textEdit_ERP_VENDAS_PV_DESC_MAX_DOC.Location = new System.Drawing.Point(411, 313);
            this.textEdit_ERP_VENDAS_PV_DESC_MAX_DOC.Name = "textEdit_ERP_VENDAS_PV_DESC_MAX_DOC";
            this.textEdit_ERP_VENDAS_PV_DESC_MAX_DOC.Size = new System.Drawing.Size(146, 20);
            this.textEdit_ERP_VENDAS_PV_DESC_MAX_DOC.StyleController = this.layoutControl_Principal;
            this.textEdit_ERP_VENDAS_PV_DESC_MAX_DOC.TabIndex = 9;
            // 
            // textEdit_ERP_VENDAS_ORC_DESC_TOLER_CAB
            // 
            this.textEdit_ERP_VENDAS_ORC_DESC_TOLER_CAB.Location = new System.Drawing.Point(254, 397);
            this.textEdit_ERP_VENDAS_ORC_DESC_TOLER_CAB.Name = "textEdit_ERP_VENDAS_ORC_DESC_TOLER_CAB";
            this.textEdit_ERP_VENDAS_ORC_DESC_TOLER_CAB.Size = new System.Drawing.Size(151, 20);
            this.textEdit_ERP_VENDAS_ORC_DESC_TOLER_CAB.StyleController = this.layoutControl_Principal;
            this.textEdit_ERP_VENDAS_ORC_DESC_TOLER_CAB.TabIndex = 10;
            // 
            // textEdit_ERP_VENDAS_PV_DESC_TOLER_CAB
            // 
            this.textEdit_ERP_VENDAS_PV_DESC_TOLER_CAB.Location = new System.Drawing.Point(411, 397);
            this.textEdit_ERP_VENDAS_PV_DESC_TOLER_CAB.Name = "textEdit_ERP_VENDAS_PV_DESC_TOLER_CAB";
            this.textEdit_ERP_VENDAS_PV_DESC_TOLER_CAB.Size = new System.Drawing.Size(146, 20);
            this.textEdit_ERP_VENDAS_PV_DESC_TOLER_CAB.StyleController = this.layoutControl_Principal;
            this.textEdit_ERP_VENDAS_PV_DESC_TOLER_CAB.TabIndex = 11;
            // 
            // labelControl_Limites
            // 
            this.labelControl_Limites.Appearance.Options.UseTextOptions = true;
            this.labelControl_Limites.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Limites.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Limites.Location = new System.Drawing.Point(9, 159);
            this.labelControl_Limites.Name = "labelControl_Limites";
            this.labelControl_Limites.Size = new System.Drawing.Size(698, 42);
            this.labelControl_Limites.StyleController = this.layoutControl_Principal;
            this.labelControl_Limites.TabIndex = 12;
            this.labelControl_Limites.Text = "Os limites valem separados para o Orçamento e para o Pedido de Venda. Deixe 0 para" +
    " não ter limite. Quando um limite é ultrapassado, o documento só é gravado com a" +
    " autorização de desconto excedido do orçamento ou do pedido. Para alterar um val" +
    "or, dê dois cliques no campo.";
            // 
            // labelControl_Max_Item
            // 
            this.labelControl_Max_Item.Appearance.Options.UseTextOptions = true;
            this.labelControl_Max_Item.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Max_Item.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Max_Item.Location = new System.Drawing.Point(9, 253);
            this.labelControl_Max_Item.Name = "labelControl_Max_Item";
            this.labelControl_Max_Item.Size = new System.Drawing.Size(698, 56);
            this.labelControl_Max_Item.StyleController = this.layoutControl_Principal;
            this.labelControl_Max_Item.TabIndex = 13;
            this.labelControl_Max_Item.Text = "Máximo por item: desconto de cada item em relação ao preço de lista, dado de qualq" +
    "uer forma (no item, na grade ou em lote). É conferido só nos itens novos ou com " +
    "preço alterado, então um documento já liberado não pede autorização de novo ao s" +
    "er gravado sem mudar o preço. O máximo de desconto da condição de pagamento na s" +
    "érie continua valendo.";
            // 
            // labelControl_Max_Doc
            // 
            this.labelControl_Max_Doc.Appearance.Options.UseTextOptions = true;
            this.labelControl_Max_Doc.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Max_Doc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Max_Doc.Location = new System.Drawing.Point(9, 337);
            this.labelControl_Max_Doc.Name = "labelControl_Max_Doc";
            this.labelControl_Max_Doc.Size = new System.Drawing.Size(698, 56);
            this.labelControl_Max_Doc.StyleController = this.layoutControl_Principal;
            this.labelControl_Max_Doc.TabIndex = 14;
            this.labelControl_Max_Doc.Text = "Máximo do documento: desconto do documento inteiro em relação à lista. Um item ven" +
    "dido acima da lista compensa o desconto de outro, e o desconto dado no total do " +
    "documento (cabeçalho) entra na conta. É conferido no documento novo e quando o d" +
    "esconto dele aumenta.";
            // 
            // labelControl_Toler
            // 
            this.labelControl_Toler.Appearance.Options.UseTextOptions = true;
            this.labelControl_Toler.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Toler.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Toler.Location = new System.Drawing.Point(9, 421);
            this.labelControl_Toler.Name = "labelControl_Toler";
            this.labelControl_Toler.Size = new System.Drawing.Size(698, 56);
            this.labelControl_Toler.StyleController = this.layoutControl_Principal;
            this.labelControl_Toler.TabIndex = 15;
            this.labelControl_Toler.Text = "Tolerância do cabeçalho: valor em reais do desconto no total do documento que não " +
    "conta para o máximo do documento, para acertar arredondamento ou fechar negócio " +
    "sem pedir autorização. O desconto do cabeçalho sai na nota fiscal.";
            // 
            // labelControl_Campos_Livres
            // 
            this.labelControl_Campos_Livres.Appearance.Options.UseTextOptions = true;
            this.labelControl_Campos_Livres.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Campos_Livres.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Campos_Livres.Location = new System.Drawing.Point(9, 510);
            this.labelControl_Campos_Livres.Name = "labelControl_Campos_Livres";
            this.labelControl_Campos_Livres.Size = new System.Drawing.Size(698, 42);
            this.labelControl_Campos_Livres.StyleController = this.layoutControl_Principal;
            this.labelControl_Campos_Livres.TabIndex = 16;
            this.labelControl_Campos_Livres.Text = "O título aparece no cabeçalho da coluna do campo livre, nos itens do orçamento e d" +
    "o pedido de venda. Sem título, a coluna aparece como \"Campo Livre\" e o número. P" +
    "ara alterar, clique no título e digite (até 40 caracteres). A última coluna most" +
    "ra quantos itens dos últimos 12 meses usam o campo.";
            // 
            // gridControl_Campos_Livres
            // 
            this.gridControl_Campos_Livres.Location = new System.Drawing.Point(9, 556);
            this.gridControl_Campos_Livres.MainView = this.gridView_Campos_Livres;
            this.gridControl_Campos_Livres.Name = "gridControl_Campos_Livres";
            this.gridControl_Campos_Livres.Size = new System.Drawing.Size(698, 440);
            this.gridControl_Campos_Livres.TabIndex = 17;
            this.gridControl_Campos_Livres.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Campos_Livres});
            // 
            // gridView_Campos_Livres
            // 
            this.gridView_Campos_Livres.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Campo,
            this.gridColumn_Titulo,
            this.gridColumn_Itens});
            this.gridView_Campos_Livres.GridControl = this.gridControl_Campos_Livres;
            this.gridView_Campos_Livres.Name = "gridView_Campos_Livres";
            this.gridView_Campos_Livres.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Campo
            // 
            this.gridColumn_Campo.Caption = "Campo";
            this.gridColumn_Campo.FieldName = "Campo";
            this.gridColumn_Campo.Name = "gridColumn_Campo";
            this.gridColumn_Campo.OptionsColumn.AllowEdit = false;
            this.gridColumn_Campo.Visible = true;
            this.gridColumn_Campo.VisibleIndex = 0;
            this.gridColumn_Campo.Width = 140;
            // 
            // gridColumn_Titulo
            // 
            this.gridColumn_Titulo.Caption = "Título";
            this.gridColumn_Titulo.FieldName = "Titulo";
            this.gridColumn_Titulo.Name = "gridColumn_Titulo";
            this.gridColumn_Titulo.Visible = true;
            this.gridColumn_Titulo.VisibleIndex = 1;
            this.gridColumn_Titulo.Width = 360;
            // 
            // gridColumn_Itens
            // 
            this.gridColumn_Itens.Caption = "Itens com valor (12 meses)";
            this.gridColumn_Itens.DisplayFormat.FormatString = "n0";
            this.gridColumn_Itens.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Itens.FieldName = "Itens";
            this.gridColumn_Itens.Name = "gridColumn_Itens";
            this.gridColumn_Itens.OptionsColumn.AllowEdit = false;
            this.gridColumn_Itens.Visible = true;
            this.gridColumn_Itens.VisibleIndex = 2;
            this.gridColumn_Itens.Width = 180;
            // 
            // checkEdit_ERP_VENDAS_PRECO_LIQUIDO
            // 
            this.checkEdit_ERP_VENDAS_PRECO_LIQUIDO.Location = new System.Drawing.Point(12, 1035);
            this.checkEdit_ERP_VENDAS_PRECO_LIQUIDO.Name = "checkEdit_ERP_VENDAS_PRECO_LIQUIDO";
            this.checkEdit_ERP_VENDAS_PRECO_LIQUIDO.Properties.Caption = "Entrada do preço pelo valor líquido (o orçamento e o pedido recebem o líquido e gr" +
    "avam o bruto pelo fator de liquidez)";
            this.checkEdit_ERP_VENDAS_PRECO_LIQUIDO.Size = new System.Drawing.Size(698, 20);
            this.checkEdit_ERP_VENDAS_PRECO_LIQUIDO.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_VENDAS_PRECO_LIQUIDO.TabIndex = 100;
            // 
            // checkEdit_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO
            // 
            this.checkEdit_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO.Location = new System.Drawing.Point(12, 1059);
            this.checkEdit_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO.Name = "checkEdit_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO";
            this.checkEdit_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO.Properties.Caption = "Trocar o cliente de um documento com itens mantém os preços, sem perguntar se rep" +
    "recifica";
            this.checkEdit_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO.Size = new System.Drawing.Size(698, 20);
            this.checkEdit_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO.TabIndex = 101;
            // 
            // checkEdit_ERP_VENDAS_MOEDA_LISTA_PROPRIA
            // 
            this.checkEdit_ERP_VENDAS_MOEDA_LISTA_PROPRIA.Location = new System.Drawing.Point(12, 1083);
            this.checkEdit_ERP_VENDAS_MOEDA_LISTA_PROPRIA.Name = "checkEdit_ERP_VENDAS_MOEDA_LISTA_PROPRIA";
            this.checkEdit_ERP_VENDAS_MOEDA_LISTA_PROPRIA.Properties.Caption = "Item em moeda estrangeira com lista em moeda própria e desconto em moeda";
            this.checkEdit_ERP_VENDAS_MOEDA_LISTA_PROPRIA.Size = new System.Drawing.Size(698, 20);
            this.checkEdit_ERP_VENDAS_MOEDA_LISTA_PROPRIA.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_VENDAS_MOEDA_LISTA_PROPRIA.TabIndex = 102;
            // 
            // checkEdit_ERP_VENDAS_QUANTIDADE_POSITIVA
            // 
            this.checkEdit_ERP_VENDAS_QUANTIDADE_POSITIVA.Location = new System.Drawing.Point(12, 1107);
            this.checkEdit_ERP_VENDAS_QUANTIDADE_POSITIVA.Name = "checkEdit_ERP_VENDAS_QUANTIDADE_POSITIVA";
            this.checkEdit_ERP_VENDAS_QUANTIDADE_POSITIVA.Properties.Caption = "Obrigar quantidade maior que zero em todos os itens";
            this.checkEdit_ERP_VENDAS_QUANTIDADE_POSITIVA.Size = new System.Drawing.Size(698, 20);
            this.checkEdit_ERP_VENDAS_QUANTIDADE_POSITIVA.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_VENDAS_QUANTIDADE_POSITIVA.TabIndex = 103;
            // 
            // checkEdit_ERP_VENDAS_REFCLI_REPETIDA_AVISO
            // 
            this.checkEdit_ERP_VENDAS_REFCLI_REPETIDA_AVISO.Location = new System.Drawing.Point(12, 1131);
            this.checkEdit_ERP_VENDAS_REFCLI_REPETIDA_AVISO.Name = "checkEdit_ERP_VENDAS_REFCLI_REPETIDA_AVISO";
            this.checkEdit_ERP_VENDAS_REFCLI_REPETIDA_AVISO.Properties.Caption = "Avisar quando a referência do cliente já foi usada em outro orçamento ou pedido";
            this.checkEdit_ERP_VENDAS_REFCLI_REPETIDA_AVISO.Size = new System.Drawing.Size(698, 20);
            this.checkEdit_ERP_VENDAS_REFCLI_REPETIDA_AVISO.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_VENDAS_REFCLI_REPETIDA_AVISO.TabIndex = 104;
            // 
            // checkEdit_SEBU_SELO_FICHA_TECNICA
            // 
            this.checkEdit_SEBU_SELO_FICHA_TECNICA.Location = new System.Drawing.Point(12, 1155);
            this.checkEdit_SEBU_SELO_FICHA_TECNICA.Name = "checkEdit_SEBU_SELO_FICHA_TECNICA";
            this.checkEdit_SEBU_SELO_FICHA_TECNICA.Properties.Caption = "Obrigar ficha técnica no produto do item novo ou alterado (o descartável é dispens" +
    "ado)";
            this.checkEdit_SEBU_SELO_FICHA_TECNICA.Size = new System.Drawing.Size(698, 20);
            this.checkEdit_SEBU_SELO_FICHA_TECNICA.StyleController = this.layoutControl_Principal;
            this.checkEdit_SEBU_SELO_FICHA_TECNICA.TabIndex = 105;
            // 
            // textEdit_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS
            // 
            this.textEdit_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS.Location = new System.Drawing.Point(187, 1179);
            this.textEdit_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS.Name = "textEdit_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS";
            this.textEdit_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS.Properties.ReadOnly = true;
            this.textEdit_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS.Size = new System.Drawing.Size(523, 20);
            this.textEdit_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS.StyleController = this.layoutControl_Principal;
            this.textEdit_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS.TabIndex = 106;
            // 
            // textEdit_ERP_VENDAS_SP_NUMERACAO
            // 
            this.textEdit_ERP_VENDAS_SP_NUMERACAO.Location = new System.Drawing.Point(187, 1203);
            this.textEdit_ERP_VENDAS_SP_NUMERACAO.Name = "textEdit_ERP_VENDAS_SP_NUMERACAO";
            this.textEdit_ERP_VENDAS_SP_NUMERACAO.Properties.ReadOnly = true;
            this.textEdit_ERP_VENDAS_SP_NUMERACAO.Size = new System.Drawing.Size(523, 20);
            this.textEdit_ERP_VENDAS_SP_NUMERACAO.StyleController = this.layoutControl_Principal;
            this.textEdit_ERP_VENDAS_SP_NUMERACAO.TabIndex = 107;
            // 
            // textEdit_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS
            // 
            this.textEdit_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS.Location = new System.Drawing.Point(187, 1251);
            this.textEdit_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS.Name = "textEdit_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS";
            this.textEdit_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS.Properties.ReadOnly = true;
            this.textEdit_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS.Size = new System.Drawing.Size(523, 20);
            this.textEdit_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS.StyleController = this.layoutControl_Principal;
            this.textEdit_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS.TabIndex = 109;
            // 
            // checkEdit_ERP_VENDAS_PRECO_LISTA_LIVRE
            // 
            this.checkEdit_ERP_VENDAS_PRECO_LISTA_LIVRE.Location = new System.Drawing.Point(12, 1227);
            this.checkEdit_ERP_VENDAS_PRECO_LISTA_LIVRE.Name = "checkEdit_ERP_VENDAS_PRECO_LISTA_LIVRE";
            this.checkEdit_ERP_VENDAS_PRECO_LISTA_LIVRE.Properties.Caption = "Preço de lista digitado livre, sem pedir autorização de alteração do preço de lis" +
    "ta";
            this.checkEdit_ERP_VENDAS_PRECO_LISTA_LIVRE.Size = new System.Drawing.Size(698, 20);
            this.checkEdit_ERP_VENDAS_PRECO_LISTA_LIVRE.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_VENDAS_PRECO_LISTA_LIVRE.TabIndex = 108;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroup_Orcamento_Pedido,
            this.layoutControlGroup_Limites,
            this.layoutControlGroup_Campos_Livres,
            this.layoutControlGroup_Regras});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(716, 1312);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 1272);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(712, 36);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup_Orcamento_Pedido
            // 
            this.layoutControlGroup_Orcamento_Pedido.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Casas_Unitario,
            this.emptySpaceItem2,
            this.layoutControlItem_Casas_Quantidade,
            this.emptySpaceItem3,
            this.simpleLabelItem_Valores,
            this.simpleLabelItem_Reducao});
            this.layoutControlGroup_Orcamento_Pedido.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Orcamento_Pedido.Name = "layoutControlGroup_Orcamento_Pedido";
            this.layoutControlGroup_Orcamento_Pedido.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Orcamento_Pedido.Size = new System.Drawing.Size(712, 127);
            this.layoutControlGroup_Orcamento_Pedido.Text = "Casas decimais (valem para o Orçamento e para o Pedido de Venda)";
            // 
            // layoutControlItem_Casas_Unitario
            // 
            this.layoutControlItem_Casas_Unitario.Control = this.comboBoxEdit_ERP_VENDAS_CASAS_UNITARIO;
            this.layoutControlItem_Casas_Unitario.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Casas_Unitario.Name = "layoutControlItem_Casas_Unitario";
            this.layoutControlItem_Casas_Unitario.Size = new System.Drawing.Size(350, 24);
            this.layoutControlItem_Casas_Unitario.Text = "Preço unitário:";
            this.layoutControlItem_Casas_Unitario.TextSize = new System.Drawing.Size(75, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(350, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(352, 24);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Casas_Quantidade
            // 
            this.layoutControlItem_Casas_Quantidade.Control = this.comboBoxEdit_ERP_VENDAS_CASAS_QUANTIDADE;
            this.layoutControlItem_Casas_Quantidade.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Casas_Quantidade.Name = "layoutControlItem_Casas_Quantidade";
            this.layoutControlItem_Casas_Quantidade.Size = new System.Drawing.Size(350, 24);
            this.layoutControlItem_Casas_Quantidade.Text = "Quantidade:";
            this.layoutControlItem_Casas_Quantidade.TextSize = new System.Drawing.Size(75, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(350, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(352, 24);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleLabelItem_Valores
            // 
            this.simpleLabelItem_Valores.AllowHotTrack = false;
            this.simpleLabelItem_Valores.Location = new System.Drawing.Point(0, 48);
            this.simpleLabelItem_Valores.Name = "simpleLabelItem_Valores";
            this.simpleLabelItem_Valores.Size = new System.Drawing.Size(702, 24);
            this.simpleLabelItem_Valores.Text = "Total do item, tributos e parcelas ficam sempre com 2 casas, como exige a nota fis" +
    "cal eletrônica.";
            this.simpleLabelItem_Valores.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.simpleLabelItem_Valores.TextSize = new System.Drawing.Size(480, 13);
            // 
            // simpleLabelItem_Reducao
            // 
            this.simpleLabelItem_Reducao.AllowHotTrack = false;
            this.simpleLabelItem_Reducao.Location = new System.Drawing.Point(0, 72);
            this.simpleLabelItem_Reducao.Name = "simpleLabelItem_Reducao";
            this.simpleLabelItem_Reducao.Size = new System.Drawing.Size(702, 24);
            this.simpleLabelItem_Reducao.Text = "Ao reduzir as casas, os documentos já gravados são arredondados quando forem salvo" +
    "s de novo.";
            this.simpleLabelItem_Reducao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.simpleLabelItem_Reducao.TextSize = new System.Drawing.Size(480, 13);
            // 
            // layoutControlGroup_Limites
            // 
            this.layoutControlGroup_Limites.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Limites,
            this.emptySpaceItem4,
            this.simpleLabelItem_Orcamento,
            this.simpleLabelItem_Pedido,
            this.emptySpaceItem5,
            this.layoutControlItem_Max_Item_Orc,
            this.layoutControlItem_Max_Item_PV,
            this.emptySpaceItem6,
            this.layoutControlItem_Max_Item_Texto,
            this.layoutControlItem_Max_Doc_Orc,
            this.layoutControlItem_Max_Doc_PV,
            this.emptySpaceItem7,
            this.layoutControlItem_Max_Doc_Texto,
            this.layoutControlItem_Toler_Orc,
            this.layoutControlItem_Toler_PV,
            this.emptySpaceItem8,
            this.layoutControlItem_Toler_Texto});
            this.layoutControlGroup_Limites.Location = new System.Drawing.Point(0, 127);
            this.layoutControlGroup_Limites.Name = "layoutControlGroup_Limites";
            this.layoutControlGroup_Limites.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Limites.Size = new System.Drawing.Size(712, 353);
            this.layoutControlGroup_Limites.Text = "Limites de desconto (cada documento tem os seus)";
            // 
            // layoutControlItem_Limites
            // 
            this.layoutControlItem_Limites.Control = this.labelControl_Limites;
            this.layoutControlItem_Limites.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Limites.Name = "layoutControlItem_Limites";
            this.layoutControlItem_Limites.Size = new System.Drawing.Size(702, 46);
            this.layoutControlItem_Limites.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Limites.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 46);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(250, 24);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleLabelItem_Orcamento
            // 
            this.simpleLabelItem_Orcamento.AllowHotTrack = false;
            this.simpleLabelItem_Orcamento.Location = new System.Drawing.Point(250, 46);
            this.simpleLabelItem_Orcamento.Name = "simpleLabelItem_Orcamento";
            this.simpleLabelItem_Orcamento.Size = new System.Drawing.Size(150, 24);
            this.simpleLabelItem_Orcamento.Text = "Orçamento";
            this.simpleLabelItem_Orcamento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.simpleLabelItem_Orcamento.TextSize = new System.Drawing.Size(54, 13);
            // 
            // simpleLabelItem_Pedido
            // 
            this.simpleLabelItem_Pedido.AllowHotTrack = false;
            this.simpleLabelItem_Pedido.Location = new System.Drawing.Point(400, 46);
            this.simpleLabelItem_Pedido.Name = "simpleLabelItem_Pedido";
            this.simpleLabelItem_Pedido.Size = new System.Drawing.Size(150, 24);
            this.simpleLabelItem_Pedido.Text = "Pedido de Venda";
            this.simpleLabelItem_Pedido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.simpleLabelItem_Pedido.TextSize = new System.Drawing.Size(90, 13);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(550, 46);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(152, 24);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Max_Item_Orc
            // 
            this.layoutControlItem_Max_Item_Orc.Control = this.textEdit_ERP_VENDAS_ORC_DESC_MAX_ITEM;
            this.layoutControlItem_Max_Item_Orc.Location = new System.Drawing.Point(0, 70);
            this.layoutControlItem_Max_Item_Orc.Name = "layoutControlItem_Max_Item_Orc";
            this.layoutControlItem_Max_Item_Orc.Size = new System.Drawing.Size(400, 24);
            this.layoutControlItem_Max_Item_Orc.Text = "Máximo por item (%):";
            this.layoutControlItem_Max_Item_Orc.TextSize = new System.Drawing.Size(240, 13);
            // 
            // layoutControlItem_Max_Item_PV
            // 
            this.layoutControlItem_Max_Item_PV.Control = this.textEdit_ERP_VENDAS_PV_DESC_MAX_ITEM;
            this.layoutControlItem_Max_Item_PV.Location = new System.Drawing.Point(400, 70);
            this.layoutControlItem_Max_Item_PV.Name = "layoutControlItem_Max_Item_PV";
            this.layoutControlItem_Max_Item_PV.Size = new System.Drawing.Size(150, 24);
            this.layoutControlItem_Max_Item_PV.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Max_Item_PV.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(550, 70);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(152, 24);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Max_Item_Texto
            // 
            this.layoutControlItem_Max_Item_Texto.Control = this.labelControl_Max_Item;
            this.layoutControlItem_Max_Item_Texto.Location = new System.Drawing.Point(0, 94);
            this.layoutControlItem_Max_Item_Texto.Name = "layoutControlItem_Max_Item_Texto";
            this.layoutControlItem_Max_Item_Texto.Size = new System.Drawing.Size(702, 60);
            this.layoutControlItem_Max_Item_Texto.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Max_Item_Texto.TextVisible = false;
            // 
            // layoutControlItem_Max_Doc_Orc
            // 
            this.layoutControlItem_Max_Doc_Orc.Control = this.textEdit_ERP_VENDAS_ORC_DESC_MAX_DOC;
            this.layoutControlItem_Max_Doc_Orc.Location = new System.Drawing.Point(0, 154);
            this.layoutControlItem_Max_Doc_Orc.Name = "layoutControlItem_Max_Doc_Orc";
            this.layoutControlItem_Max_Doc_Orc.Size = new System.Drawing.Size(400, 24);
            this.layoutControlItem_Max_Doc_Orc.Text = "Máximo do documento (%):";
            this.layoutControlItem_Max_Doc_Orc.TextSize = new System.Drawing.Size(240, 13);
            // 
            // layoutControlItem_Max_Doc_PV
            // 
            this.layoutControlItem_Max_Doc_PV.Control = this.textEdit_ERP_VENDAS_PV_DESC_MAX_DOC;
            this.layoutControlItem_Max_Doc_PV.Location = new System.Drawing.Point(400, 154);
            this.layoutControlItem_Max_Doc_PV.Name = "layoutControlItem_Max_Doc_PV";
            this.layoutControlItem_Max_Doc_PV.Size = new System.Drawing.Size(150, 24);
            this.layoutControlItem_Max_Doc_PV.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Max_Doc_PV.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(550, 154);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(152, 24);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Max_Doc_Texto
            // 
            this.layoutControlItem_Max_Doc_Texto.Control = this.labelControl_Max_Doc;
            this.layoutControlItem_Max_Doc_Texto.Location = new System.Drawing.Point(0, 178);
            this.layoutControlItem_Max_Doc_Texto.Name = "layoutControlItem_Max_Doc_Texto";
            this.layoutControlItem_Max_Doc_Texto.Size = new System.Drawing.Size(702, 60);
            this.layoutControlItem_Max_Doc_Texto.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Max_Doc_Texto.TextVisible = false;
            // 
            // layoutControlItem_Toler_Orc
            // 
            this.layoutControlItem_Toler_Orc.Control = this.textEdit_ERP_VENDAS_ORC_DESC_TOLER_CAB;
            this.layoutControlItem_Toler_Orc.Location = new System.Drawing.Point(0, 238);
            this.layoutControlItem_Toler_Orc.Name = "layoutControlItem_Toler_Orc";
            this.layoutControlItem_Toler_Orc.Size = new System.Drawing.Size(400, 24);
            this.layoutControlItem_Toler_Orc.Text = "Tolerância do cabeçalho (R$):";
            this.layoutControlItem_Toler_Orc.TextSize = new System.Drawing.Size(240, 13);
            // 
            // layoutControlItem_Toler_PV
            // 
            this.layoutControlItem_Toler_PV.Control = this.textEdit_ERP_VENDAS_PV_DESC_TOLER_CAB;
            this.layoutControlItem_Toler_PV.Location = new System.Drawing.Point(400, 238);
            this.layoutControlItem_Toler_PV.Name = "layoutControlItem_Toler_PV";
            this.layoutControlItem_Toler_PV.Size = new System.Drawing.Size(150, 24);
            this.layoutControlItem_Toler_PV.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Toler_PV.TextVisible = false;
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(550, 238);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(152, 24);
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Toler_Texto
            // 
            this.layoutControlItem_Toler_Texto.Control = this.labelControl_Toler;
            this.layoutControlItem_Toler_Texto.Location = new System.Drawing.Point(0, 262);
            this.layoutControlItem_Toler_Texto.Name = "layoutControlItem_Toler_Texto";
            this.layoutControlItem_Toler_Texto.Size = new System.Drawing.Size(702, 60);
            this.layoutControlItem_Toler_Texto.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Toler_Texto.TextVisible = false;
            // 
            // layoutControlGroup_Campos_Livres
            // 
            this.layoutControlGroup_Campos_Livres.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Campos_Livres_Texto,
            this.layoutControlItem_Campos_Livres});
            this.layoutControlGroup_Campos_Livres.Location = new System.Drawing.Point(0, 480);
            this.layoutControlGroup_Campos_Livres.Name = "layoutControlGroup_Campos_Livres";
            this.layoutControlGroup_Campos_Livres.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Campos_Livres.Size = new System.Drawing.Size(712, 521);
            this.layoutControlGroup_Campos_Livres.Text = "Títulos dos campos livres do item (valem para o Orçamento e para o Pedido de Venda" +
    ")";
            // 
            // layoutControlItem_Campos_Livres_Texto
            // 
            this.layoutControlItem_Campos_Livres_Texto.Control = this.labelControl_Campos_Livres;
            this.layoutControlItem_Campos_Livres_Texto.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Campos_Livres_Texto.Name = "layoutControlItem_Campos_Livres_Texto";
            this.layoutControlItem_Campos_Livres_Texto.Size = new System.Drawing.Size(702, 46);
            this.layoutControlItem_Campos_Livres_Texto.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Campos_Livres_Texto.TextVisible = false;
            // 
            // layoutControlItem_Campos_Livres
            // 
            this.layoutControlItem_Campos_Livres.Control = this.gridControl_Campos_Livres;
            this.layoutControlItem_Campos_Livres.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem_Campos_Livres.Name = "layoutControlItem_Campos_Livres";
            this.layoutControlItem_Campos_Livres.Size = new System.Drawing.Size(702, 444);
            this.layoutControlItem_Campos_Livres.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Campos_Livres.TextVisible = false;
            // 
            // layoutControlGroup_Regras
            // 
            this.layoutControlGroup_Regras.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_ERP_VENDAS_PRECO_LIQUIDO,
            this.layoutControlItem_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO,
            this.layoutControlItem_ERP_VENDAS_MOEDA_LISTA_PROPRIA,
            this.layoutControlItem_ERP_VENDAS_QUANTIDADE_POSITIVA,
            this.layoutControlItem_ERP_VENDAS_REFCLI_REPETIDA_AVISO,
            this.layoutControlItem_SEBU_SELO_FICHA_TECNICA,
            this.layoutControlItem_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS,
            this.layoutControlItem_ERP_VENDAS_SP_NUMERACAO,
            this.layoutControlItem_ERP_VENDAS_PRECO_LISTA_LIVRE,
            this.layoutControlItem_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS});
            this.layoutControlGroup_Regras.Location = new System.Drawing.Point(0, 1001);
            this.layoutControlGroup_Regras.Name = "layoutControlGroup_Regras";
            this.layoutControlGroup_Regras.Size = new System.Drawing.Size(712, 271);
            this.layoutControlGroup_Regras.Text = "Regras do Orçamento e do Pedido";
            // 
            // layoutControlItem_ERP_VENDAS_PRECO_LIQUIDO
            // 
            this.layoutControlItem_ERP_VENDAS_PRECO_LIQUIDO.Control = this.checkEdit_ERP_VENDAS_PRECO_LIQUIDO;
            this.layoutControlItem_ERP_VENDAS_PRECO_LIQUIDO.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_ERP_VENDAS_PRECO_LIQUIDO.Name = "layoutControlItem_ERP_VENDAS_PRECO_LIQUIDO";
            this.layoutControlItem_ERP_VENDAS_PRECO_LIQUIDO.Size = new System.Drawing.Size(702, 24);
            this.layoutControlItem_ERP_VENDAS_PRECO_LIQUIDO.TextVisible = false;
            // 
            // layoutControlItem_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO
            // 
            this.layoutControlItem_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO.Control = this.checkEdit_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO;
            this.layoutControlItem_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO.Name = "layoutControlItem_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO";
            this.layoutControlItem_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO.Size = new System.Drawing.Size(702, 24);
            this.layoutControlItem_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO.TextVisible = false;
            // 
            // layoutControlItem_ERP_VENDAS_MOEDA_LISTA_PROPRIA
            // 
            this.layoutControlItem_ERP_VENDAS_MOEDA_LISTA_PROPRIA.Control = this.checkEdit_ERP_VENDAS_MOEDA_LISTA_PROPRIA;
            this.layoutControlItem_ERP_VENDAS_MOEDA_LISTA_PROPRIA.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_ERP_VENDAS_MOEDA_LISTA_PROPRIA.Name = "layoutControlItem_ERP_VENDAS_MOEDA_LISTA_PROPRIA";
            this.layoutControlItem_ERP_VENDAS_MOEDA_LISTA_PROPRIA.Size = new System.Drawing.Size(702, 24);
            this.layoutControlItem_ERP_VENDAS_MOEDA_LISTA_PROPRIA.TextVisible = false;
            // 
            // layoutControlItem_ERP_VENDAS_QUANTIDADE_POSITIVA
            // 
            this.layoutControlItem_ERP_VENDAS_QUANTIDADE_POSITIVA.Control = this.checkEdit_ERP_VENDAS_QUANTIDADE_POSITIVA;
            this.layoutControlItem_ERP_VENDAS_QUANTIDADE_POSITIVA.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_ERP_VENDAS_QUANTIDADE_POSITIVA.Name = "layoutControlItem_ERP_VENDAS_QUANTIDADE_POSITIVA";
            this.layoutControlItem_ERP_VENDAS_QUANTIDADE_POSITIVA.Size = new System.Drawing.Size(702, 24);
            this.layoutControlItem_ERP_VENDAS_QUANTIDADE_POSITIVA.TextVisible = false;
            // 
            // layoutControlItem_ERP_VENDAS_REFCLI_REPETIDA_AVISO
            // 
            this.layoutControlItem_ERP_VENDAS_REFCLI_REPETIDA_AVISO.Control = this.checkEdit_ERP_VENDAS_REFCLI_REPETIDA_AVISO;
            this.layoutControlItem_ERP_VENDAS_REFCLI_REPETIDA_AVISO.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_ERP_VENDAS_REFCLI_REPETIDA_AVISO.Name = "layoutControlItem_ERP_VENDAS_REFCLI_REPETIDA_AVISO";
            this.layoutControlItem_ERP_VENDAS_REFCLI_REPETIDA_AVISO.Size = new System.Drawing.Size(702, 24);
            this.layoutControlItem_ERP_VENDAS_REFCLI_REPETIDA_AVISO.TextVisible = false;
            // 
            // layoutControlItem_SEBU_SELO_FICHA_TECNICA
            // 
            this.layoutControlItem_SEBU_SELO_FICHA_TECNICA.Control = this.checkEdit_SEBU_SELO_FICHA_TECNICA;
            this.layoutControlItem_SEBU_SELO_FICHA_TECNICA.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_SEBU_SELO_FICHA_TECNICA.Name = "layoutControlItem_SEBU_SELO_FICHA_TECNICA";
            this.layoutControlItem_SEBU_SELO_FICHA_TECNICA.Size = new System.Drawing.Size(702, 24);
            this.layoutControlItem_SEBU_SELO_FICHA_TECNICA.TextVisible = false;
            // 
            // layoutControlItem_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS
            // 
            this.layoutControlItem_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS.Control = this.textEdit_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS;
            this.layoutControlItem_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS.Name = "layoutControlItem_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS";
            this.layoutControlItem_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS.Size = new System.Drawing.Size(702, 24);
            this.layoutControlItem_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS.Text = "Almoxarifados sem ficha técnica:";
            this.layoutControlItem_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS.TextSize = new System.Drawing.Size(170, 13);
            this.layoutControlItem_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS.TextToControlDistance = 5;
            // 
            // layoutControlItem_ERP_VENDAS_SP_NUMERACAO
            // 
            this.layoutControlItem_ERP_VENDAS_SP_NUMERACAO.Control = this.textEdit_ERP_VENDAS_SP_NUMERACAO;
            this.layoutControlItem_ERP_VENDAS_SP_NUMERACAO.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem_ERP_VENDAS_SP_NUMERACAO.Name = "layoutControlItem_ERP_VENDAS_SP_NUMERACAO";
            this.layoutControlItem_ERP_VENDAS_SP_NUMERACAO.Size = new System.Drawing.Size(702, 24);
            this.layoutControlItem_ERP_VENDAS_SP_NUMERACAO.Text = "Procedure de numeração:";
            this.layoutControlItem_ERP_VENDAS_SP_NUMERACAO.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_ERP_VENDAS_SP_NUMERACAO.TextSize = new System.Drawing.Size(170, 13);
            this.layoutControlItem_ERP_VENDAS_SP_NUMERACAO.TextToControlDistance = 5;
            // 
            // layoutControlItem_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS
            // 
            this.layoutControlItem_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS.Control = this.textEdit_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS;
            this.layoutControlItem_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItem_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS.Name = "layoutControlItem_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS";
            this.layoutControlItem_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS.Size = new System.Drawing.Size(702, 24);
            this.layoutControlItem_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS.Text = "Filiais de país (Norteval):";
            this.layoutControlItem_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS.TextSize = new System.Drawing.Size(170, 13);
            this.layoutControlItem_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS.TextToControlDistance = 5;
            // 
            // layoutControlItem_ERP_VENDAS_PRECO_LISTA_LIVRE
            // 
            this.layoutControlItem_ERP_VENDAS_PRECO_LISTA_LIVRE.Control = this.checkEdit_ERP_VENDAS_PRECO_LISTA_LIVRE;
            this.layoutControlItem_ERP_VENDAS_PRECO_LISTA_LIVRE.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem_ERP_VENDAS_PRECO_LISTA_LIVRE.Name = "layoutControlItem_ERP_VENDAS_PRECO_LISTA_LIVRE";
            this.layoutControlItem_ERP_VENDAS_PRECO_LISTA_LIVRE.Size = new System.Drawing.Size(702, 24);
            this.layoutControlItem_ERP_VENDAS_PRECO_LISTA_LIVRE.TextVisible = false;
            // 
            // uscVendas_Geral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscVendas_Geral";
            this.Size = new System.Drawing.Size(716, 520);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ERP_VENDAS_CASAS_UNITARIO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ERP_VENDAS_CASAS_QUANTIDADE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_ORC_DESC_MAX_ITEM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_PV_DESC_MAX_ITEM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_ORC_DESC_MAX_DOC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_PV_DESC_MAX_DOC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_ORC_DESC_TOLER_CAB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_PV_DESC_TOLER_CAB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Campos_Livres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Campos_Livres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Orcamento_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Casas_Unitario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Casas_Quantidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Valores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Reducao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Limites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Limites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Orcamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Max_Item_Orc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Max_Item_PV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Max_Item_Texto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Max_Doc_Orc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Max_Doc_PV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Max_Doc_Texto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Toler_Orc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Toler_PV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Toler_Texto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Campos_Livres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Campos_Livres_Texto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Campos_Livres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_PRECO_LIQUIDO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_MOEDA_LISTA_PROPRIA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_QUANTIDADE_POSITIVA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_REFCLI_REPETIDA_AVISO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SEBU_SELO_FICHA_TECNICA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_SP_NUMERACAO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Regras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_PRECO_LIQUIDO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_MOEDA_LISTA_PROPRIA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_QUANTIDADE_POSITIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_REFCLI_REPETIDA_AVISO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_SEBU_SELO_FICHA_TECNICA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_SP_NUMERACAO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_VENDAS_PRECO_LISTA_LIVRE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_VENDAS_PRECO_LISTA_LIVRE)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Variaveis...

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;

        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ERP_VENDAS_CASAS_UNITARIO;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ERP_VENDAS_CASAS_QUANTIDADE;

        private DevExpress.XtraEditors.TextEdit textEdit_ERP_VENDAS_ORC_DESC_MAX_ITEM;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_VENDAS_PV_DESC_MAX_ITEM;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_VENDAS_ORC_DESC_MAX_DOC;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_VENDAS_PV_DESC_MAX_DOC;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_VENDAS_ORC_DESC_TOLER_CAB;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_VENDAS_PV_DESC_TOLER_CAB;

        private DevExpress.XtraEditors.LabelControl labelControl_Limites;
        private DevExpress.XtraEditors.LabelControl labelControl_Max_Item;
        private DevExpress.XtraEditors.LabelControl labelControl_Max_Doc;
        private DevExpress.XtraEditors.LabelControl labelControl_Toler;
        private DevExpress.XtraEditors.LabelControl labelControl_Campos_Livres;

        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Orcamento_Pedido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Casas_Unitario;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Casas_Quantidade;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Valores;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Reducao;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Limites;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Limites;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Orcamento;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Pedido;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Max_Item_Orc;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Max_Item_PV;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Max_Item_Texto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Max_Doc_Orc;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Max_Doc_PV;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Max_Doc_Texto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Toler_Orc;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Toler_PV;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Toler_Texto;

        private DevExpress.XtraGrid.GridControl gridControl_Campos_Livres;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Campos_Livres;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Campo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Itens;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Campos_Livres;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Campos_Livres_Texto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Campos_Livres;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Regras;

        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_VENDAS_PRECO_LIQUIDO;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_VENDAS_PRECO_LIQUIDO;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_VENDAS_MOEDA_LISTA_PROPRIA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_VENDAS_MOEDA_LISTA_PROPRIA;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_VENDAS_QUANTIDADE_POSITIVA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_VENDAS_QUANTIDADE_POSITIVA;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_VENDAS_REFCLI_REPETIDA_AVISO;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_VENDAS_REFCLI_REPETIDA_AVISO;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SEBU_SELO_FICHA_TECNICA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_SEBU_SELO_FICHA_TECNICA;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_VENDAS_SP_NUMERACAO;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_VENDAS_AZ_TRANSFERENCIA_FILIAIS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_VENDAS_SP_NUMERACAO;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_VENDAS_PRECO_LISTA_LIVRE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_VENDAS_PRECO_LISTA_LIVRE;

        #endregion
    }
}
