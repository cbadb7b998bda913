/*
 * Shows a product's current and future stock balances in a WinForms user control. The constructor
 * builds the layout, loads the warehouse lookup with its "all" option enabled, and then subscribes
 * to its selection change. Carregar stores the product and sets a warehouse selection. The change
 * handler uses that product to query clsEstoque, either per warehouse or without one, and fills
 * the available, committed and physical fields. The caller pushes the future balances (in
 * production, ordered, quarantine) through write-only properties.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXResumo
{
    public class CALTARIXResumo_Saldos : UserControl
    {
        /// <summary>
        /// Product whose balances are queried. Only Carregar sets it, and only the selection
        /// handler reads it.
        /// </summary>
        private clsProduto myProduto;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private Label label1;
        private DevExpress.XtraEditors.TextEdit textEdit_Saldo_Em_Quarentena;
        private DevExpress.XtraEditors.TextEdit textEdit_Saldo_Encomendado;
        private DevExpress.XtraEditors.TextEdit textEdit_Fisico;
        private DevExpress.XtraEditors.TextEdit textEdit_Disponivel;
        private CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit;
        private DevExpress.XtraEditors.TextEdit textEdit_Saldo_Em_Producao;
        private DevExpress.XtraEditors.TextEdit textEdit_Empenhado;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private BackgroundWorker backgroundWorker;

        /// <summary>
        /// Write-only display setter. The value is formatted with two decimals and group separators
        /// of the current culture, so 1234.5 shows as 1,234.50 under en-US.
        /// </summary>
        public decimal Saldo_Encomendado
        {
            set
            {
                textEdit_Saldo_Encomendado.Text = value.ToString("N2");
            }
        }

        public decimal Saldo_Em_Producao
        {
            set
            {
                textEdit_Saldo_Em_Producao.Text = value.ToString("N2");
            }
        }

        public decimal Saldo_Quarentena
        {
            set
            {
                textEdit_Saldo_Em_Quarentena.Text = value.ToString("N2");
            }
        }

        private IContainer components = null;

        public CALTARIXResumo_Saldos()
        {
            this.InitializeComponent();
            this.Inicializar_Componentes();
            // Subscribed after Inicializar_Componentes, so value changes raised while the lookup
            // is being loaded do not reach this handler.
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Controle_SearchLookUpEdit.EditValueChanged += new EventHandler(this.Controle_SearchLookUpEdit_EditValueChanged);
        }

        private void Controle_SearchLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Marks the control busy. The matching Descansar call sits in finally, so the control
            // is released even when the query throws.
            ExtControl.CALTARIX_Trabalho_Iniciar((Control)this);
            ConexaoSqlClient conexao = (ConexaoSqlClient)null;
            try
            {
                conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                clsEstoque objEstoque = new clsEstoque(GlobalUtil.Sessao.Sessao_Atual, conexao);
                // With no warehouse selected, the product-only overload is used; otherwise the
                // balance is taken for the selected warehouse.
                if (this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado == null)
                    objEstoque.Pegar_Saldo(this.myProduto);
                else
                    objEstoque.Pegar_Saldo(this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado, this.myProduto);
                // These properties are read only after Pegar_Saldo has run on the same clsEstoque
                // instance.
                this.textEdit_Disponivel.Text = objEstoque.Saldo_Disponivel.ToString("N2");
                this.textEdit_Empenhado.Text = objEstoque.Saldo_Empenhado.ToString("N2");
                this.textEdit_Fisico.Text = objEstoque.Saldo_Fisico.ToString("N2");
            }
            catch (Exception)
            {
                // Any failure, including a connection that cannot be created, puts ERRO in the
                // three current-balance fields. The future-balance fields keep their previous
                // values.
                this.textEdit_Disponivel.Text = "ERRO";
                this.textEdit_Empenhado.Text = "ERRO";
                this.textEdit_Fisico.Text = "ERRO";
            }
            finally
            {
                // Closes only a connection that was created and is still open. If its constructor
                // threw, conexao is still null here.
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                    conexao.Fechar();
                ExtControl.CALTARIX_Trabalho_Descansar((Control)this);
            }
        }

        /// <summary>
        /// Uses its own connection, closed right after the lookup is filled, and passes no filial
        /// to CALTARIX_Carregar.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ConexaoSqlClient conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Carregar(conexao, (clsFilial)null);
            conexao.Fechar();
        }

        /// <summary>
        /// Stores the product first and then assigns a warehouse object with a fixed key to the
        /// lookup. The future balances are not touched here and must be set separately.
        /// </summary>
        public void Carregar(clsProduto objProduto)
        {
            myProduto = objProduto;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = new clsAlmoxarifado((clsSessao)null)
            {
                Pkey = "11111111-1111-1111-1111-111111111111"
            };
        }

        /// <summary>
        /// Disposes the designer container on explicit disposal, then lets the base control dispose
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: Empenhado + Saldo Disponível = Saldo Físico below the warehouse lookup
        /// on the left, and the three future balances under "Saldo Futuro" on the right, all
        /// read-only and centred.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.label1 = new System.Windows.Forms.Label();
            this.textEdit_Saldo_Em_Quarentena = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Saldo_Encomendado = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Fisico = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Disponivel = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Saldo_Em_Producao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Empenhado = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl1.BeginInit();
            this.layoutControl1.SuspendLayout();
            this.textEdit_Saldo_Em_Quarentena.Properties.BeginInit();
            this.textEdit_Saldo_Encomendado.Properties.BeginInit();
            this.textEdit_Fisico.Properties.BeginInit();
            this.textEdit_Disponivel.Properties.BeginInit();
            this.textEdit_Saldo_Em_Producao.Properties.BeginInit();
            this.textEdit_Empenhado.Properties.BeginInit();
            this.Root.BeginInit();
            this.layoutControlGroup5.BeginInit();
            this.layoutControlItem7.BeginInit();
            this.layoutControlItem8.BeginInit();
            this.layoutControlItem10.BeginInit();
            this.simpleLabelItem1.BeginInit();
            this.simpleLabelItem2.BeginInit();
            this.layoutControlItem11.BeginInit();
            this.emptySpaceItem3.BeginInit();
            this.emptySpaceItem4.BeginInit();
            this.layoutControlItem1.BeginInit();
            this.layoutControlItem2.BeginInit();
            this.layoutControlItem3.BeginInit();
            this.layoutControlItem9.BeginInit();
            this.SuspendLayout();
            this.layoutControl1.Controls.Add((System.Windows.Forms.Control)this.label1);
            this.layoutControl1.Controls.Add((System.Windows.Forms.Control)this.textEdit_Saldo_Em_Quarentena);
            this.layoutControl1.Controls.Add((System.Windows.Forms.Control)this.textEdit_Saldo_Encomendado);
            this.layoutControl1.Controls.Add((System.Windows.Forms.Control)this.textEdit_Fisico);
            this.layoutControl1.Controls.Add((System.Windows.Forms.Control)this.textEdit_Disponivel);
            this.layoutControl1.Controls.Add((System.Windows.Forms.Control)this.caltarixFiltro_Almoxarifado_searchLookUpEdit);
            this.layoutControl1.Controls.Add((System.Windows.Forms.Control)this.textEdit_Saldo_Em_Producao);
            this.layoutControl1.Controls.Add((System.Windows.Forms.Control)this.textEdit_Empenhado);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle?(new System.Drawing.Rectangle(451, 468, 650, 400));
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(735, 127);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.label1.Location = new System.Drawing.Point(367, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(361, 20);
            this.label1.TabIndex = 18;
            this.label1.Text = "Saldo Futuro";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.textEdit_Saldo_Em_Quarentena.Location = new System.Drawing.Point(601, 70);
            this.textEdit_Saldo_Em_Quarentena.Name = "textEdit_Saldo_Em_Quarentena";
            this.textEdit_Saldo_Em_Quarentena.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Saldo_Em_Quarentena.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Saldo_Em_Quarentena.Properties.ReadOnly = true;
            this.textEdit_Saldo_Em_Quarentena.Size = new System.Drawing.Size(127, 20);
            this.textEdit_Saldo_Em_Quarentena.StyleController = (DevExpress.XtraEditors.IStyleController)this.layoutControl1;
            this.textEdit_Saldo_Em_Quarentena.TabIndex = 17;
            this.textEdit_Saldo_Encomendado.Location = new System.Drawing.Point(481, 70);
            this.textEdit_Saldo_Encomendado.Name = "textEdit_Saldo_Encomendado";
            this.textEdit_Saldo_Encomendado.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Saldo_Encomendado.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Saldo_Encomendado.Properties.ReadOnly = true;
            this.textEdit_Saldo_Encomendado.Size = new System.Drawing.Size(116, 20);
            this.textEdit_Saldo_Encomendado.StyleController = (DevExpress.XtraEditors.IStyleController)this.layoutControl1;
            this.textEdit_Saldo_Encomendado.TabIndex = 16;
            this.textEdit_Fisico.Location = new System.Drawing.Point(250, 90);
            this.textEdit_Fisico.Name = "textEdit_Fisico";
            this.textEdit_Fisico.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Fisico.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Fisico.Properties.ReadOnly = true;
            this.textEdit_Fisico.Size = new System.Drawing.Size(103, 20);
            this.textEdit_Fisico.StyleController = (DevExpress.XtraEditors.IStyleController)this.layoutControl1;
            this.textEdit_Fisico.TabIndex = 14;
            this.textEdit_Disponivel.Location = new System.Drawing.Point(128, 90);
            this.textEdit_Disponivel.Name = "textEdit_Disponivel";
            this.textEdit_Disponivel.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Disponivel.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Disponivel.Properties.ReadOnly = true;
            this.textEdit_Disponivel.Size = new System.Drawing.Size(106, 20);
            this.textEdit_Disponivel.StyleController = (DevExpress.XtraEditors.IStyleController)this.layoutControl1;
            this.textEdit_Disponivel.TabIndex = 13;
            this.textEdit_Saldo_Em_Producao.Location = new System.Drawing.Point(367, 70);
            this.textEdit_Saldo_Em_Producao.Name = "textEdit_Saldo_Em_Producao";
            this.textEdit_Saldo_Em_Producao.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Saldo_Em_Producao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Saldo_Em_Producao.Properties.ReadOnly = true;
            this.textEdit_Saldo_Em_Producao.Size = new System.Drawing.Size(110, 20);
            this.textEdit_Saldo_Em_Producao.StyleController = (DevExpress.XtraEditors.IStyleController)this.layoutControl1;
            this.textEdit_Saldo_Em_Producao.TabIndex = 11;
            this.textEdit_Empenhado.Location = new System.Drawing.Point(7, 90);
            this.textEdit_Empenhado.Name = "textEdit_Empenhado";
            this.textEdit_Empenhado.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Empenhado.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Empenhado.Properties.ReadOnly = true;
            this.textEdit_Empenhado.Size = new System.Drawing.Size(103, 20);
            this.textEdit_Empenhado.StyleController = (DevExpress.XtraEditors.IStyleController)this.layoutControl1;
            this.textEdit_Empenhado.TabIndex = 10;
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[1]
            {
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlGroup5
            });
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(735, 127);
            this.Root.TextVisible = false;
            this.layoutControlGroup5.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlGroup5.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[12]
            {
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem7,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem8,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem9,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem10,
        (DevExpress.XtraLayout.BaseLayoutItem) this.simpleLabelItem1,
        (DevExpress.XtraLayout.BaseLayoutItem) this.simpleLabelItem2,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem11,
        (DevExpress.XtraLayout.BaseLayoutItem) this.emptySpaceItem3,
        (DevExpress.XtraLayout.BaseLayoutItem) this.emptySpaceItem4,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem1,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem2,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem3
            });
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup5.Size = new System.Drawing.Size(735, 127);
            this.layoutControlGroup5.Text = "Resumo de Saldos";
            this.layoutControlItem7.Control = (System.Windows.Forms.Control)this.textEdit_Empenhado;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 44);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(107, 42);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(107, 42);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(107, 52);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Empenhado:";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            this.layoutControlItem8.Control = (System.Windows.Forms.Control)this.textEdit_Saldo_Em_Producao;
            this.layoutControlItem8.Location = new System.Drawing.Point(360, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(114, 42);
            this.layoutControlItem8.Text = "Em Produção:";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(66, 13);
            this.layoutControlItem8.TextToControlDistance = 5;
            this.layoutControlItem10.Control = (System.Windows.Forms.Control)this.textEdit_Disponivel;
            this.layoutControlItem10.Location = new System.Drawing.Point(121, 44);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(110, 42);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(110, 42);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(110, 52);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "Saldo Disponível:";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(81, 13);
            this.layoutControlItem10.TextToControlDistance = 5;
            this.simpleLabelItem1.Location = new System.Drawing.Point(107, 44);
            this.simpleLabelItem1.MaxSize = new System.Drawing.Size(14, 17);
            this.simpleLabelItem1.MinSize = new System.Drawing.Size(14, 17);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(14, 52);
            this.simpleLabelItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem1.Text = "+";
            this.simpleLabelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(8, 13);
            this.simpleLabelItem2.Location = new System.Drawing.Point(231, 44);
            this.simpleLabelItem2.MaxSize = new System.Drawing.Size(12, 17);
            this.simpleLabelItem2.MinSize = new System.Drawing.Size(12, 17);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.Size = new System.Drawing.Size(12, 52);
            this.simpleLabelItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem2.Text = "=";
            this.simpleLabelItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.simpleLabelItem2.TextSize = new System.Drawing.Size(8, 13);
            this.layoutControlItem11.Control = (System.Windows.Forms.Control)this.textEdit_Fisico;
            this.layoutControlItem11.Location = new System.Drawing.Point(243, 44);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(107, 42);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(107, 42);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(107, 52);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "Saldo Físico:";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItem11.TextToControlDistance = 5;
            this.emptySpaceItem3.Location = new System.Drawing.Point(360, 66);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(365, 30);
            this.emptySpaceItem4.Location = new System.Drawing.Point(350, 0);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(10, 96);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Control = (System.Windows.Forms.Control)this.textEdit_Saldo_Encomendado;
            this.layoutControlItem1.Location = new System.Drawing.Point(474, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(120, 42);
            this.layoutControlItem1.Text = "Encomendado:";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(71, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            this.layoutControlItem2.Control = (System.Windows.Forms.Control)this.textEdit_Saldo_Em_Quarentena;
            this.layoutControlItem2.Location = new System.Drawing.Point(594, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(131, 42);
            this.layoutControlItem2.Text = "Em Quarentena:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(79, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            this.layoutControlItem3.Control = (System.Windows.Forms.Control)this.label1;
            this.layoutControlItem3.Location = new System.Drawing.Point(360, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(365, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextVisible = false;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = (clsAlmoxarifado)null;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Location = new System.Drawing.Point(7, 46);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit";
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Size = new System.Drawing.Size(346, 20);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.TabIndex = 12;
            this.layoutControlItem9.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.layoutControlItem9.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem9.Control = (System.Windows.Forms.Control)this.caltarixFiltro_Almoxarifado_searchLookUpEdit;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 44);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(125, 44);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(350, 44);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Posição no Almoxarifado:";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(142, 13);
            this.layoutControlItem9.TextToControlDistance = 5;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add((System.Windows.Forms.Control)this.layoutControl1);
            this.Name = "CALTARIXResumo_Saldos";
            this.Size = new System.Drawing.Size(735, 127);
            this.layoutControl1.EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.textEdit_Saldo_Em_Quarentena.Properties.EndInit();
            this.textEdit_Saldo_Encomendado.Properties.EndInit();
            this.textEdit_Fisico.Properties.EndInit();
            this.textEdit_Disponivel.Properties.EndInit();
            this.textEdit_Saldo_Em_Producao.Properties.EndInit();
            this.textEdit_Empenhado.Properties.EndInit();
            this.Root.EndInit();
            this.layoutControlGroup5.EndInit();
            this.layoutControlItem7.EndInit();
            this.layoutControlItem8.EndInit();
            this.layoutControlItem10.EndInit();
            this.simpleLabelItem1.EndInit();
            this.simpleLabelItem2.EndInit();
            this.layoutControlItem11.EndInit();
            this.emptySpaceItem3.EndInit();
            this.emptySpaceItem4.EndInit();
            this.layoutControlItem1.EndInit();
            this.layoutControlItem2.EndInit();
            this.layoutControlItem3.EndInit();
            this.layoutControlItem9.EndInit();
            this.ResumeLayout(false);
        }
    }
}
