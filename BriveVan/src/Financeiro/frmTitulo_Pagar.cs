/*
 * Defines a DevExpress ribbon form for viewing and editing a payable title ("Título a Pagar"). The
 * constructor builds every control through InitializeComponent, which also subscribes the Load
 * handler. When the form loads, Inicializar_Componentes sets the coin image, creates a SQL
 * connection object from the logon data, fills the branch lookup and selects the logged-on branch.
 * The form contains no calculation code, and nothing in it writes the monetary totals.
 */
using System;
using System.Windows.Forms;

namespace BriveVan.Financeiro
{
    public class frmTitulo_Pagar : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Serves as the form's Ribbon and as MenuManager for several editors; the status bar is
        /// bound to it.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Topa;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhes;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private Consultas.Filtros.uscFiltro_Fornecedor_Persistencia_Simples uscFiltro_Fornecedor_Persistencia_Simples1;
        /// <summary>
        /// Sits in the panel docked at the top, outside the tabs, and is the only lookup this form
        /// loads with data.
        /// </summary>
        private Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit uscFiltro_Filial_searchLookUpEdit_Filial;
        private Consultas.Filtros.uscFiltro_Banco_Persistencia_Simples uscFiltro_Banco_Persistencia_Simples2;
        private Consultas.Filtros.uscFiltro_Banco_Persistencia_Simples uscFiltro_Banco_Persistencia_Simples1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private Consultas.Filtros.uscFiltro_Plano_Contas_searchLookUpEdit uscFiltro_Plano_Contas_searchLookUpEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.DateEdit dateEdit3;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        /// <summary>
        /// Starts at decimal zero and uses the "c" currency format for display, editing and its
        /// mask.
        /// </summary>
        private DevExpress.XtraEditors.CalcEdit calcEdit_Valor_Emissao;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        /// <summary>
        /// This and the next three totals are read-only, start as the string "0" and are shown
        /// through a numeric currency mask.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Quitado;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Acrescimos;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Descontos;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Liquido;
        private System.Windows.Forms.PictureBox pictureBox_Moeda;
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; data loading waits for the Load event, whose handler
        /// InitializeComponent attaches.
        /// </summary>
        public frmTitulo_Pagar()
        {
            InitializeComponent();
        }
        private void frmTitulo_Pagar_Load(object sender, EventArgs e)
        {
            Inicializar_Componentes();
        }
        /// <summary>
        /// Runs once per Load and needs Util.Logon to already hold a connection string and the
        /// current branch.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The designer leaves the picture box empty, so the image is assigned here at runtime.
            pictureBox_Moeda.Image = CALTARIX.Resources.Icones_128.Moeda;

            // Created only to be passed to the branch lookup's Carregar.
            CALTARIX.ConexaoSqlClient oConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            uscFiltro_Filial_searchLookUpEdit_Filial.Carregar(oConexao);

            // The designer set Filial to null; Carregar runs first, so the list is filled before
            // this selection is assigned.
            uscFiltro_Filial_searchLookUpEdit_Filial.Filial = Util.Logon.Filial_Atual;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wraps all property setup between BeginInit/SuspendLayout and EndInit/ResumeLayout so
        /// layout runs once at the end. Of the three tabs, only "Principal" receives controls.
        /// </summary>
        private void InitializeComponent()
        {
            ribbon_Topa = new DevExpress.XtraBars.Ribbon.RibbonControl();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            textEdit3 = new DevExpress.XtraEditors.TextEdit();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            dateEdit3 = new DevExpress.XtraEditors.DateEdit();
            dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            uscFiltro_Plano_Contas_searchLookUpEdit1 = new Consultas.Filtros.uscFiltro_Plano_Contas_searchLookUpEdit();
            uscFiltro_Banco_Persistencia_Simples2 = new Consultas.Filtros.uscFiltro_Banco_Persistencia_Simples();
            uscFiltro_Banco_Persistencia_Simples1 = new Consultas.Filtros.uscFiltro_Banco_Persistencia_Simples();
            uscFiltro_Fornecedor_Persistencia_Simples1 = new Consultas.Filtros.uscFiltro_Fornecedor_Persistencia_Simples();
            comboBoxEdit4 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit3 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            textEdit2 = new DevExpress.XtraEditors.TextEdit();
            textEdit1 = new DevExpress.XtraEditors.TextEdit();
            simpleButton_Detalhes = new DevExpress.XtraEditors.SimpleButton();
            labelControl15 = new DevExpress.XtraEditors.LabelControl();
            labelControl14 = new DevExpress.XtraEditors.LabelControl();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            labelControl11 = new DevExpress.XtraEditors.LabelControl();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            labelControl12 = new DevExpress.XtraEditors.LabelControl();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            uscFiltro_Filial_searchLookUpEdit_Filial = new Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            calcEdit_Valor_Emissao = new DevExpress.XtraEditors.CalcEdit();
            labelControl16 = new DevExpress.XtraEditors.LabelControl();
            labelControl17 = new DevExpress.XtraEditors.LabelControl();
            labelControl18 = new DevExpress.XtraEditors.LabelControl();
            labelControl19 = new DevExpress.XtraEditors.LabelControl();
            labelControl20 = new DevExpress.XtraEditors.LabelControl();
            textEdit_Total_Descontos = new DevExpress.XtraEditors.TextEdit();
            textEdit_Total_Acrescimos = new DevExpress.XtraEditors.TextEdit();
            textEdit_Total_Quitado = new DevExpress.XtraEditors.TextEdit();
            textEdit_Valor_Liquido = new DevExpress.XtraEditors.TextEdit();
            pictureBox_Moeda = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(ribbon_Topa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xtraTabControl1)).BeginInit();
            xtraTabControl1.SuspendLayout();
            xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dateEdit3.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit2.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(calcEdit_Valor_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Total_Descontos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Total_Acrescimos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Total_Quitado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Valor_Liquido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_Moeda)).BeginInit();
            SuspendLayout();
            // 
            // ribbon_Topa
            // 
            ribbon_Topa.ApplicationIcon = global::BriveVan.Properties.Resources.Icone_EVRANO_Completo;
            ribbon_Topa.ExpandCollapseItem.Id = 0;
            ribbon_Topa.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            ribbon_Topa.ExpandCollapseItem});
            ribbon_Topa.Location = new System.Drawing.Point(0, 0);
            ribbon_Topa.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            ribbon_Topa.MaxItemId = 1;
            ribbon_Topa.Name = "ribbon_Topa";
            ribbon_Topa.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            ribbonPage1});
            ribbon_Topa.Size = new System.Drawing.Size(888, 144);
            ribbon_Topa.StatusBar = ribbonStatusBar;
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            ribbonPageGroup1});
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Título a Pagar";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.AllowTextClipping = false;
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "Título";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 526);
            ribbonStatusBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon_Topa;
            ribbonStatusBar.Size = new System.Drawing.Size(888, 31);
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl1.Location = new System.Drawing.Point(0, 173);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = xtraTabPage1;
            xtraTabControl1.Size = new System.Drawing.Size(888, 353);
            xtraTabControl1.TabIndex = 2;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            xtraTabPage1,
            xtraTabPage2,
            xtraTabPage3});
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(pictureBox_Moeda);
            xtraTabPage1.Controls.Add(textEdit3);
            xtraTabPage1.Controls.Add(groupControl1);
            xtraTabPage1.Controls.Add(dateEdit3);
            xtraTabPage1.Controls.Add(dateEdit2);
            xtraTabPage1.Controls.Add(dateEdit1);
            xtraTabPage1.Controls.Add(uscFiltro_Plano_Contas_searchLookUpEdit1);
            xtraTabPage1.Controls.Add(uscFiltro_Banco_Persistencia_Simples2);
            xtraTabPage1.Controls.Add(uscFiltro_Banco_Persistencia_Simples1);
            xtraTabPage1.Controls.Add(uscFiltro_Fornecedor_Persistencia_Simples1);
            xtraTabPage1.Controls.Add(comboBoxEdit4);
            xtraTabPage1.Controls.Add(comboBoxEdit3);
            xtraTabPage1.Controls.Add(comboBoxEdit2);
            xtraTabPage1.Controls.Add(comboBoxEdit1);
            xtraTabPage1.Controls.Add(textEdit2);
            xtraTabPage1.Controls.Add(textEdit1);
            xtraTabPage1.Controls.Add(simpleButton_Detalhes);
            xtraTabPage1.Controls.Add(labelControl15);
            xtraTabPage1.Controls.Add(labelControl14);
            xtraTabPage1.Controls.Add(labelControl13);
            xtraTabPage1.Controls.Add(labelControl11);
            xtraTabPage1.Controls.Add(labelControl10);
            xtraTabPage1.Controls.Add(labelControl12);
            xtraTabPage1.Controls.Add(labelControl9);
            xtraTabPage1.Controls.Add(labelControl8);
            xtraTabPage1.Controls.Add(labelControl7);
            xtraTabPage1.Controls.Add(labelControl6);
            xtraTabPage1.Controls.Add(labelControl5);
            xtraTabPage1.Controls.Add(labelControl4);
            xtraTabPage1.Controls.Add(labelControl3);
            xtraTabPage1.Controls.Add(labelControl2);
            xtraTabPage1.Controls.Add(checkEdit1);
            xtraTabPage1.Name = "xtraTabPage1";
            xtraTabPage1.Size = new System.Drawing.Size(882, 325);
            xtraTabPage1.Text = "Principal";
            // 
            // textEdit3
            // 
            textEdit3.Location = new System.Drawing.Point(775, 179);
            textEdit3.MenuManager = ribbon_Topa;
            textEdit3.Name = "textEdit3";
            textEdit3.Properties.ReadOnly = true;
            textEdit3.Size = new System.Drawing.Size(100, 20);
            textEdit3.TabIndex = 11;
            // 
            // groupControl1
            // 
            groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            groupControl1.AppearanceCaption.Options.UseFont = true;
            groupControl1.Controls.Add(textEdit_Valor_Liquido);
            groupControl1.Controls.Add(textEdit_Total_Quitado);
            groupControl1.Controls.Add(textEdit_Total_Acrescimos);
            groupControl1.Controls.Add(textEdit_Total_Descontos);
            groupControl1.Controls.Add(calcEdit_Valor_Emissao);
            groupControl1.Controls.Add(labelControl20);
            groupControl1.Controls.Add(labelControl19);
            groupControl1.Controls.Add(labelControl18);
            groupControl1.Controls.Add(labelControl17);
            groupControl1.Controls.Add(labelControl16);
            groupControl1.Location = new System.Drawing.Point(232, 237);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(643, 76);
            groupControl1.TabIndex = 10;
            groupControl1.Text = "Posição Monetária";
            // 
            // dateEdit3
            // 
            dateEdit3.EditValue = null;
            dateEdit3.Location = new System.Drawing.Point(775, 205);
            dateEdit3.Name = "dateEdit3";
            dateEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateEdit3.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            dateEdit3.Size = new System.Drawing.Size(100, 20);
            dateEdit3.TabIndex = 9;
            // 
            // dateEdit2
            // 
            dateEdit2.EditValue = null;
            dateEdit2.Location = new System.Drawing.Point(535, 205);
            dateEdit2.Name = "dateEdit2";
            dateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateEdit2.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            dateEdit2.Size = new System.Drawing.Size(100, 20);
            dateEdit2.TabIndex = 9;
            // 
            // dateEdit1
            // 
            dateEdit1.EditValue = null;
            dateEdit1.Location = new System.Drawing.Point(535, 179);
            dateEdit1.MenuManager = ribbon_Topa;
            dateEdit1.Name = "dateEdit1";
            dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            dateEdit1.Size = new System.Drawing.Size(100, 20);
            dateEdit1.TabIndex = 9;
            // 
            // uscFiltro_Plano_Contas_searchLookUpEdit1
            // 
            uscFiltro_Plano_Contas_searchLookUpEdit1.Conta_Fluxo_Caixa = null;
            uscFiltro_Plano_Contas_searchLookUpEdit1.Location = new System.Drawing.Point(535, 152);
            uscFiltro_Plano_Contas_searchLookUpEdit1.Margin = new System.Windows.Forms.Padding(2);
            uscFiltro_Plano_Contas_searchLookUpEdit1.Name = "uscFiltro_Plano_Contas_searchLookUpEdit1";
            uscFiltro_Plano_Contas_searchLookUpEdit1.Permitir_Opcao_Todos = false;
            uscFiltro_Plano_Contas_searchLookUpEdit1.Size = new System.Drawing.Size(340, 20);
            uscFiltro_Plano_Contas_searchLookUpEdit1.TabIndex = 8;
            // 
            // uscFiltro_Banco_Persistencia_Simples2
            // 
            uscFiltro_Banco_Persistencia_Simples2.Banco = null;
            uscFiltro_Banco_Persistencia_Simples2.Location = new System.Drawing.Point(535, 127);
            uscFiltro_Banco_Persistencia_Simples2.Name = "uscFiltro_Banco_Persistencia_Simples2";
            uscFiltro_Banco_Persistencia_Simples2.Size = new System.Drawing.Size(340, 20);
            uscFiltro_Banco_Persistencia_Simples2.TabIndex = 7;
            // 
            // uscFiltro_Banco_Persistencia_Simples1
            // 
            uscFiltro_Banco_Persistencia_Simples1.Banco = null;
            uscFiltro_Banco_Persistencia_Simples1.Location = new System.Drawing.Point(97, 127);
            uscFiltro_Banco_Persistencia_Simples1.Name = "uscFiltro_Banco_Persistencia_Simples1";
            uscFiltro_Banco_Persistencia_Simples1.Size = new System.Drawing.Size(340, 20);
            uscFiltro_Banco_Persistencia_Simples1.TabIndex = 7;
            // 
            // uscFiltro_Fornecedor_Persistencia_Simples1
            // 
            uscFiltro_Fornecedor_Persistencia_Simples1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            uscFiltro_Fornecedor_Persistencia_Simples1.Fornecedor = null;
            uscFiltro_Fornecedor_Persistencia_Simples1.Location = new System.Drawing.Point(97, 37);
            uscFiltro_Fornecedor_Persistencia_Simples1.Name = "uscFiltro_Fornecedor_Persistencia_Simples1";
            uscFiltro_Fornecedor_Persistencia_Simples1.Size = new System.Drawing.Size(697, 32);
            uscFiltro_Fornecedor_Persistencia_Simples1.TabIndex = 6;
            // 
            // comboBoxEdit4
            // 
            comboBoxEdit4.Location = new System.Drawing.Point(97, 205);
            comboBoxEdit4.Name = "comboBoxEdit4";
            comboBoxEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEdit4.Size = new System.Drawing.Size(340, 20);
            comboBoxEdit4.TabIndex = 5;
            // 
            // comboBoxEdit3
            // 
            comboBoxEdit3.Location = new System.Drawing.Point(97, 179);
            comboBoxEdit3.Name = "comboBoxEdit3";
            comboBoxEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEdit3.Size = new System.Drawing.Size(340, 20);
            comboBoxEdit3.TabIndex = 5;
            // 
            // comboBoxEdit2
            // 
            comboBoxEdit2.Location = new System.Drawing.Point(97, 153);
            comboBoxEdit2.Name = "comboBoxEdit2";
            comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEdit2.Size = new System.Drawing.Size(340, 20);
            comboBoxEdit2.TabIndex = 5;
            // 
            // comboBoxEdit1
            // 
            comboBoxEdit1.Location = new System.Drawing.Point(535, 101);
            comboBoxEdit1.MenuManager = ribbon_Topa;
            comboBoxEdit1.Name = "comboBoxEdit1";
            comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEdit1.Size = new System.Drawing.Size(340, 20);
            comboBoxEdit1.TabIndex = 5;
            // 
            // textEdit2
            // 
            textEdit2.Location = new System.Drawing.Point(97, 101);
            textEdit2.Name = "textEdit2";
            textEdit2.Size = new System.Drawing.Size(179, 20);
            textEdit2.TabIndex = 4;
            // 
            // textEdit1
            // 
            textEdit1.Location = new System.Drawing.Point(97, 75);
            textEdit1.MenuManager = ribbon_Topa;
            textEdit1.Name = "textEdit1";
            textEdit1.Size = new System.Drawing.Size(778, 20);
            textEdit1.TabIndex = 4;
            // 
            // simpleButton_Detalhes
            // 
            simpleButton_Detalhes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            simpleButton_Detalhes.Location = new System.Drawing.Point(800, 37);
            simpleButton_Detalhes.Name = "simpleButton_Detalhes";
            simpleButton_Detalhes.Size = new System.Drawing.Size(75, 32);
            simpleButton_Detalhes.TabIndex = 3;
            simpleButton_Detalhes.Text = "Detalhes";
            // 
            // labelControl15
            // 
            labelControl15.Location = new System.Drawing.Point(667, 182);
            labelControl15.Name = "labelControl15";
            labelControl15.Size = new System.Drawing.Size(98, 13);
            labelControl15.TabIndex = 2;
            labelControl15.Text = "Vencimento Original:";
            // 
            // labelControl14
            // 
            labelControl14.Location = new System.Drawing.Point(667, 208);
            labelControl14.Name = "labelControl14";
            labelControl14.Size = new System.Drawing.Size(87, 13);
            labelControl14.TabIndex = 2;
            labelControl14.Text = "Vencimento Atual:";
            // 
            // labelControl13
            // 
            labelControl13.Location = new System.Drawing.Point(446, 208);
            labelControl13.Name = "labelControl13";
            labelControl13.Size = new System.Drawing.Size(42, 13);
            labelControl13.TabIndex = 2;
            labelControl13.Text = "Emissão:";
            // 
            // labelControl11
            // 
            labelControl11.Location = new System.Drawing.Point(446, 182);
            labelControl11.Name = "labelControl11";
            labelControl11.Size = new System.Drawing.Size(69, 13);
            labelControl11.TabIndex = 2;
            labelControl11.Text = "Data Carteira:";
            // 
            // labelControl10
            // 
            labelControl10.Location = new System.Drawing.Point(446, 156);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new System.Drawing.Size(82, 13);
            labelControl10.TabIndex = 2;
            labelControl10.Text = "Plano de Contas:";
            // 
            // labelControl12
            // 
            labelControl12.Location = new System.Drawing.Point(10, 208);
            labelControl12.Name = "labelControl12";
            labelControl12.Size = new System.Drawing.Size(81, 13);
            labelControl12.TabIndex = 2;
            labelControl12.Text = "Tipo Pagamento:";
            // 
            // labelControl9
            // 
            labelControl9.Location = new System.Drawing.Point(10, 182);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new System.Drawing.Size(43, 13);
            labelControl9.TabIndex = 2;
            labelControl9.Text = "Carteira:";
            // 
            // labelControl8
            // 
            labelControl8.Location = new System.Drawing.Point(10, 156);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(83, 13);
            labelControl8.TabIndex = 2;
            labelControl8.Text = "Centro de Custo:";
            // 
            // labelControl7
            // 
            labelControl7.Location = new System.Drawing.Point(446, 130);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(77, 13);
            labelControl7.TabIndex = 2;
            labelControl7.Text = "Banco de Baixa:";
            // 
            // labelControl6
            // 
            labelControl6.Location = new System.Drawing.Point(10, 130);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(78, 13);
            labelControl6.TabIndex = 2;
            labelControl6.Text = "Banco Portador:";
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(446, 104);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(78, 13);
            labelControl5.TabIndex = 2;
            labelControl5.Text = "Código Emissão:";
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(10, 104);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(58, 13);
            labelControl4.TabIndex = 2;
            labelControl4.Text = "Documento:";
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(10, 78);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(50, 13);
            labelControl3.TabIndex = 2;
            labelControl3.Text = "Descrição:";
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(10, 41);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(59, 13);
            labelControl2.TabIndex = 2;
            labelControl2.Text = "Beneficiário:";
            // 
            // checkEdit1
            // 
            checkEdit1.Location = new System.Drawing.Point(95, 12);
            checkEdit1.MenuManager = ribbon_Topa;
            checkEdit1.Name = "checkEdit1";
            checkEdit1.Properties.Caption = "Este Título foi conferido e está Ok (para controle do operador)";
            checkEdit1.Size = new System.Drawing.Size(472, 19);
            checkEdit1.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            xtraTabPage2.Name = "xtraTabPage2";
            xtraTabPage2.Size = new System.Drawing.Size(882, 375);
            xtraTabPage2.Text = "&Outros Dados";
            // 
            // xtraTabPage3
            // 
            xtraTabPage3.Name = "xtraTabPage3";
            xtraTabPage3.Size = new System.Drawing.Size(882, 375);
            xtraTabPage3.Text = "&Movimentações Financeiras";
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(uscFiltro_Filial_searchLookUpEdit_Filial);
            panelControl1.Controls.Add(labelControl1);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 144);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(888, 29);
            panelControl1.TabIndex = 3;
            // 
            // uscFiltro_Filial_searchLookUpEdit_Filial
            // 
            uscFiltro_Filial_searchLookUpEdit_Filial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            uscFiltro_Filial_searchLookUpEdit_Filial.Filial = null;
            uscFiltro_Filial_searchLookUpEdit_Filial.Location = new System.Drawing.Point(47, 5);
            uscFiltro_Filial_searchLookUpEdit_Filial.Margin = new System.Windows.Forms.Padding(2);
            uscFiltro_Filial_searchLookUpEdit_Filial.Name = "uscFiltro_Filial_searchLookUpEdit_Filial";
            uscFiltro_Filial_searchLookUpEdit_Filial.Permitir_Opcao_Todos = false;
            uscFiltro_Filial_searchLookUpEdit_Filial.Size = new System.Drawing.Size(837, 20);
            uscFiltro_Filial_searchLookUpEdit_Filial.TabIndex = 2;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelControl1.Location = new System.Drawing.Point(14, 8);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(28, 13);
            labelControl1.TabIndex = 1;
            labelControl1.Text = "Filial:";
            // 
            // calcEdit_Valor_Emissao
            // 
            calcEdit_Valor_Emissao.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            calcEdit_Valor_Emissao.Location = new System.Drawing.Point(8, 47);
            calcEdit_Valor_Emissao.Name = "calcEdit_Valor_Emissao";
            calcEdit_Valor_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            calcEdit_Valor_Emissao.Properties.DisplayFormat.FormatString = "c";
            calcEdit_Valor_Emissao.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            calcEdit_Valor_Emissao.Properties.EditFormat.FormatString = "c";
            calcEdit_Valor_Emissao.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            calcEdit_Valor_Emissao.Properties.Mask.EditMask = "c";
            calcEdit_Valor_Emissao.Size = new System.Drawing.Size(130, 20);
            calcEdit_Valor_Emissao.TabIndex = 103;
            // 
            // labelControl16
            // 
            labelControl16.Location = new System.Drawing.Point(8, 28);
            labelControl16.Name = "labelControl16";
            labelControl16.Size = new System.Drawing.Size(84, 13);
            labelControl16.TabIndex = 2;
            labelControl16.Text = "Valor de Emissão:";
            // 
            // labelControl17
            // 
            labelControl17.Location = new System.Drawing.Point(144, 28);
            labelControl17.Name = "labelControl17";
            labelControl17.Size = new System.Drawing.Size(81, 13);
            labelControl17.TabIndex = 2;
            labelControl17.Text = "Total Descontos:";
            // 
            // labelControl18
            // 
            labelControl18.Location = new System.Drawing.Point(267, 28);
            labelControl18.Name = "labelControl18";
            labelControl18.Size = new System.Drawing.Size(84, 13);
            labelControl18.TabIndex = 2;
            labelControl18.Text = "Total Acréscimos:";
            // 
            // labelControl19
            // 
            labelControl19.Location = new System.Drawing.Point(513, 28);
            labelControl19.Name = "labelControl19";
            labelControl19.Size = new System.Drawing.Size(92, 13);
            labelControl19.TabIndex = 2;
            labelControl19.Text = "Valor Líquido Atual:";
            // 
            // labelControl20
            // 
            labelControl20.Location = new System.Drawing.Point(390, 28);
            labelControl20.Name = "labelControl20";
            labelControl20.Size = new System.Drawing.Size(69, 13);
            labelControl20.TabIndex = 2;
            labelControl20.Text = "Total Quitado:";
            // 
            // textEdit_Total_Descontos
            // 
            textEdit_Total_Descontos.EditValue = "0";
            textEdit_Total_Descontos.Location = new System.Drawing.Point(144, 47);
            textEdit_Total_Descontos.Name = "textEdit_Total_Descontos";
            textEdit_Total_Descontos.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Total_Descontos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Total_Descontos.Properties.Mask.EditMask = "c";
            textEdit_Total_Descontos.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEdit_Total_Descontos.Properties.Mask.UseMaskAsDisplayFormat = true;
            textEdit_Total_Descontos.Properties.ReadOnly = true;
            textEdit_Total_Descontos.Size = new System.Drawing.Size(117, 20);
            textEdit_Total_Descontos.TabIndex = 11;
            // 
            // textEdit_Total_Acrescimos
            // 
            textEdit_Total_Acrescimos.EditValue = "0";
            textEdit_Total_Acrescimos.Location = new System.Drawing.Point(267, 47);
            textEdit_Total_Acrescimos.Name = "textEdit_Total_Acrescimos";
            textEdit_Total_Acrescimos.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Total_Acrescimos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Total_Acrescimos.Properties.Mask.EditMask = "c";
            textEdit_Total_Acrescimos.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEdit_Total_Acrescimos.Properties.Mask.UseMaskAsDisplayFormat = true;
            textEdit_Total_Acrescimos.Properties.ReadOnly = true;
            textEdit_Total_Acrescimos.Size = new System.Drawing.Size(117, 20);
            textEdit_Total_Acrescimos.TabIndex = 11;
            // 
            // textEdit_Total_Quitado
            // 
            textEdit_Total_Quitado.EditValue = "0";
            textEdit_Total_Quitado.Location = new System.Drawing.Point(390, 47);
            textEdit_Total_Quitado.Name = "textEdit_Total_Quitado";
            textEdit_Total_Quitado.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Total_Quitado.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Total_Quitado.Properties.Mask.EditMask = "c";
            textEdit_Total_Quitado.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEdit_Total_Quitado.Properties.Mask.UseMaskAsDisplayFormat = true;
            textEdit_Total_Quitado.Properties.ReadOnly = true;
            textEdit_Total_Quitado.Size = new System.Drawing.Size(117, 20);
            textEdit_Total_Quitado.TabIndex = 11;
            // 
            // textEdit_Valor_Liquido
            // 
            textEdit_Valor_Liquido.EditValue = "0";
            textEdit_Valor_Liquido.Location = new System.Drawing.Point(513, 47);
            textEdit_Valor_Liquido.Name = "textEdit_Valor_Liquido";
            textEdit_Valor_Liquido.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Valor_Liquido.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Valor_Liquido.Properties.Mask.EditMask = "c";
            textEdit_Valor_Liquido.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEdit_Valor_Liquido.Properties.Mask.UseMaskAsDisplayFormat = true;
            textEdit_Valor_Liquido.Properties.ReadOnly = true;
            textEdit_Valor_Liquido.Size = new System.Drawing.Size(117, 20);
            textEdit_Valor_Liquido.TabIndex = 11;
            // 
            // pictureBox_Moeda
            // 
            pictureBox_Moeda.Location = new System.Drawing.Point(48, 241);
            pictureBox_Moeda.Name = "pictureBox_Moeda";
            pictureBox_Moeda.Size = new System.Drawing.Size(100, 50);
            pictureBox_Moeda.TabIndex = 12;
            pictureBox_Moeda.TabStop = false;
            // 
            // frmTitulo_Pagar
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(888, 557);
            ControlBox = false;
            Controls.Add(xtraTabControl1);
            Controls.Add(ribbonStatusBar);
            Controls.Add(panelControl1);
            Controls.Add(ribbon_Topa);
            Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            Name = "frmTitulo_Pagar";
            Ribbon = ribbon_Topa;
            StatusBar = ribbonStatusBar;
            Text = "Título a Pagar";
            Load += new System.EventHandler(frmTitulo_Pagar_Load);
            ((System.ComponentModel.ISupportInitialize)(ribbon_Topa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xtraTabControl1)).EndInit();
            xtraTabControl1.ResumeLayout(false);
            xtraTabPage1.ResumeLayout(false);
            xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dateEdit3.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit2.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(calcEdit_Valor_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Total_Descontos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Total_Acrescimos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Total_Quitado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Valor_Liquido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_Moeda)).EndInit();
            ResumeLayout(false);
        }
    }
}
