using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXPeriodo;
using CALTARIX.Winforms.Componentes;
using DevExpress.XtraPdfViewer;

namespace BriveVan.Consultas.Financeiro
{
    [System.ComponentModel.ToolboxItem(false)]
    public class uscFinanceiro_Apuracoes : System.Windows.Forms.UserControl
    {
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        #region 19/11/2018, Componentes da consulta
        private CALTARIXPainelInfo evranoPainelInfo1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Consulta;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_TreeList;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_GridView;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Consulta;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Chart;
        private TreeList treeList_Consulta;
        private GroupControl groupControl1;
        private CALTARIXPeriodo evranoPeriodo_Periodo;
        public GridView GridView_Consulta
        {
            get
            {
                return null;
            }
        }
        #endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public uscFinanceiro_Apuracoes()
        {
            InitializeComponent();
        }

        #region 19/11/2018, Evento do formulário e de alguns controles

        private void uscFinanceiro_Apuracoes_Load(object sender, EventArgs e)
        {
            this.comboBoxEdit_Consulta.SelectedIndexChanged += comboBoxEdit_Consulta_SelectedIndexChanged;
            this.treeList_Consulta.BeforeCollapse += treeList_Consulta_BeforeCollapse;
            this.treeList_Consulta.BeforeExpand += treeList_Consulta_BeforeExpand;

            Inicializar_Componentes();
        }

        private void treeList_Consulta_BeforeExpand(object sender, BeforeExpandEventArgs e)
        {
            if (e.Node.ParentNode != null)
            {
                e.Node.ImageIndex = 28;
                e.Node.SelectImageIndex = 28;
                e.Node.StateImageIndex = 28;
            }
        }

        private void treeList_Consulta_BeforeCollapse(object sender, BeforeCollapseEventArgs e)
        {
            if (e.Node.ParentNode != null)
            {
                e.Node.ImageIndex = 34;
                e.Node.SelectImageIndex = 34;
                e.Node.StateImageIndex = 34;
            }
        }

        private void comboBoxEdit_Consulta_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string wCodigoConsulta = this.comboBoxEdit_Consulta.Text.Substring(0, 2);
            clsUscFinanceiro_Apuracoes_01 wm;

            this.xtraTabPage_TreeList.PageVisible = true;
            this.xtraTabPage_GridView.PageVisible = true;
            this.xtraTabPage_Chart.PageVisible = true;

            if (wCodigoConsulta == "01" || wCodigoConsulta == "02")
            {
                this.xtraTabControl_Consulta.SelectedTabPage = this.xtraTabPage_TreeList;
                this.xtraTabPage_GridView.PageVisible = false;
                this.xtraTabPage_Chart.PageVisible = false;

                wm = new clsUscFinanceiro_Apuracoes_01(this.treeList_Consulta);
            }
        }

        private void Inicializar_Componentes()
        {
            this.comboBoxEdit_Consulta.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Consulta.Properties.Items.Add("01 - Títulos EMITIDOS por Centro de Custo/Receita e Plano de Contas");
            this.comboBoxEdit_Consulta.Properties.Items.Add("02 - Títulos QUITADOS por Centro de Custo/Receita e Plano de Contas");
            this.comboBoxEdit_Consulta.SelectedIndex = 0;

            this.evranoPeriodo_Periodo.CALTARIX_Data_Inicial = DateTime.Now;
            this.evranoPeriodo_Periodo.CALTARIX_Data_Final = DateTime.Now;

            this.evranoOpcoesGridView_TreeList.CALTARIX_TreeList_Controlado = this.treeList_Consulta;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Exibir_Botao_Colunas = false;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Exibir_Botao_Expandir = true;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Exibir_Botao_Exportar = false;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Exibir_Botao_Imprimir = true;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Exibir_Botao_Recolher = true;
        }

        public void Atualizar_Grid()
        {
            string wCodigoConsulta = this.comboBoxEdit_Consulta.Text.Substring(0, 2);

            if (this.evranoPeriodo_Periodo.CALTARIX_Data_Preenchida == false)
            {
                Util.Mensagem.Exibir_Aviso("Selecione um período primeiro.");
                return;
            }

            Util.Trabalho.Iniciar(true);

            if (wCodigoConsulta == "01")
            {
                clsUscFinanceiro_Apuracoes_01 wm = new clsUscFinanceiro_Apuracoes_01(this.treeList_Consulta);
                wm.Processar(this.evranoPeriodo_Periodo.CALTARIX_Data_Inicial, evranoPeriodo_Periodo.CALTARIX_Data_Final, "E");
            }
            else if (wCodigoConsulta == "02")
            {
                clsUscFinanceiro_Apuracoes_01 wm = new clsUscFinanceiro_Apuracoes_01(this.treeList_Consulta);
                wm.Processar(this.evranoPeriodo_Periodo.CALTARIX_Data_Inicial, evranoPeriodo_Periodo.CALTARIX_Data_Final, "Q");
            }

            Util.Trabalho.Descansar();
        }
        #endregion

        #region 19/11/2018, Componentes do sistema gerados pelo anterior
        private CALTARIXOpcoesGridView evranoOpcoesGridView_TreeList;
        private PanelControl panelControl2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.evranoPeriodo_Periodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.evranoPainelInfo1 = new CALTARIXPainelInfo();
            this.xtraTabControl_Consulta = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_TreeList = new DevExpress.XtraTab.XtraTabPage();
            this.treeList_Consulta = new DevExpress.XtraTreeList.TreeList();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_TreeList = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.xtraTabPage_GridView = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Chart = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Consulta = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Consulta)).BeginInit();
            this.xtraTabControl_Consulta.SuspendLayout();
            this.xtraTabPage_TreeList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Consulta.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {this.dockPanel1});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {"DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.StatusBar", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPanel1.ID = new System.Guid("d63eda0c-bc78-4910-9e88-f2ce9afc3b7e");
            this.dockPanel1.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.OriginalSize = new System.Drawing.Size(200, 129);
            this.dockPanel1.Size = new System.Drawing.Size(829, 129);
            this.dockPanel1.Text = "Filtros de Servidor";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.groupControl1);
            this.dockPanel1_Container.Controls.Add(this.evranoPainelInfo1);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(821, 102);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.evranoPeriodo_Periodo);
            this.groupControl1.Location = new System.Drawing.Point(3, 45);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(210, 54);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "Período";
            // 
            // evranoPeriodo_Periodo
            // 
            this.evranoPeriodo_Periodo.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.evranoPeriodo_Periodo.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.evranoPeriodo_Periodo.CALTARIX_Data_Preenchida = true;
            this.evranoPeriodo_Periodo.CALTARIX_Exibir_Atalho = false;
            this.evranoPeriodo_Periodo.CALTARIX_Exibir_CheckEdit = true;
            this.evranoPeriodo_Periodo.CALTARIX_Permitir_Data_Final_Vazia = DefaultBoolean.Default;
            this.evranoPeriodo_Periodo.CALTARIX_Permitir_Data_Inicial_Vazia = DefaultBoolean.Default;
            this.evranoPeriodo_Periodo.Location = new System.Drawing.Point(5, 25);
            this.evranoPeriodo_Periodo.Margin = new System.Windows.Forms.Padding(2);
            this.evranoPeriodo_Periodo.Name = "evranoPeriodo_Periodo";
            this.evranoPeriodo_Periodo.Size = new System.Drawing.Size(198, 20);
            this.evranoPeriodo_Periodo.TabIndex = 1;
            // 
            // evranoPainelInfo1
            // 
            this.evranoPainelInfo1.BackColor = System.Drawing.SystemColors.Info;
            this.evranoPainelInfo1.CALTARIX_Mensagem = "Preencha sua mensagem aqui";
            this.evranoPainelInfo1.Dock = System.Windows.Forms.DockStyle.Top;
            this.evranoPainelInfo1.Location = new System.Drawing.Point(0, 0);
            this.evranoPainelInfo1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoPainelInfo1.Name = "evranoPainelInfo1";
            this.evranoPainelInfo1.Size = new System.Drawing.Size(821, 41);
            this.evranoPainelInfo1.TabIndex = 0;
            // 
            // xtraTabControl_Consulta
            // 
            this.xtraTabControl_Consulta.Dock = DockStyle.Fill;
            this.xtraTabControl_Consulta.Location = new Point(0, 162);
            this.xtraTabControl_Consulta.Name = "xtraTabControl_Consulta";
            this.xtraTabControl_Consulta.SelectedTabPage = this.xtraTabPage_TreeList;
            this.xtraTabControl_Consulta.Size = new System.Drawing.Size(829, 340);
            this.xtraTabControl_Consulta.TabIndex = 1;
            this.xtraTabControl_Consulta.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {this.xtraTabPage_TreeList, this.xtraTabPage_GridView, this.xtraTabPage_Chart});
            // 
            // xtraTabPage_TreeList
            // 
            this.xtraTabPage_TreeList.Controls.Add(this.treeList_Consulta);
            this.xtraTabPage_TreeList.Controls.Add(this.panelControl2);
            this.xtraTabPage_TreeList.Name = "xtraTabPage_TreeList";
            this.xtraTabPage_TreeList.Size = new System.Drawing.Size(823, 312);
            this.xtraTabPage_TreeList.Text = "Consulta";
            // 
            // treeList_Consulta
            // 
            this.treeList_Consulta.Dock = DockStyle.Fill;
            this.treeList_Consulta.Location = new System.Drawing.Point(0, 35);
            this.treeList_Consulta.Name = "treeList_Consulta";
            this.treeList_Consulta.OptionsView.ShowSummaryFooter = true;
            this.treeList_Consulta.Size = new System.Drawing.Size(823, 277);
            this.treeList_Consulta.TabIndex = 0;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.evranoOpcoesGridView_TreeList);
            this.panelControl2.Dock = DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(823, 35);
            this.panelControl2.TabIndex = 1;
            // 
            // evranoOpcoesGridView_TreeList
            // 
            this.evranoOpcoesGridView_TreeList.CALTARIX_Exibir_Botao_Colunas = true;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Exibir_Botao_Desmarcar = true;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Exibir_Botao_Editar = true;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Exibir_Botao_Expandir = true;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Exibir_Botao_Exportar = true;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Exibir_Botao_Imprimir = true;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Exibir_Botao_Marcar = true;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Exibir_Botao_Processar = true;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Exibir_Botao_Recolher = true;
            this.evranoOpcoesGridView_TreeList.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Habilitar_Botao_Colunas = true;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Habilitar_Botao_Desmarcar = true;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Habilitar_Botao_Editar = true;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Habilitar_Botao_Expandir = true;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Habilitar_Botao_Exportar = true;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Habilitar_Botao_Imprimir = true;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Habilitar_Botao_Marcar = true;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Habilitar_Botao_Processar = true;
            this.evranoOpcoesGridView_TreeList.CALTARIX_Habilitar_Botao_Recolher = true;
            this.evranoOpcoesGridView_TreeList.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_TreeList.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_TreeList.Dock = DockStyle.Right;
            this.evranoOpcoesGridView_TreeList.Location = new System.Drawing.Point(453, 2);
            this.evranoOpcoesGridView_TreeList.Name = "evranoOpcoesGridView_TreeList";
            this.evranoOpcoesGridView_TreeList.Size = new System.Drawing.Size(368, 32);
            this.evranoOpcoesGridView_TreeList.TabIndex = 0;
            // 
            // xtraTabPage_GridView
            // 
            this.xtraTabPage_GridView.Name = "xtraTabPage_GridView";
            this.xtraTabPage_GridView.Size = new System.Drawing.Size(823, 312);
            this.xtraTabPage_GridView.Text = "Consulta";
            // 
            // xtraTabPage_Chart
            // 
            this.xtraTabPage_Chart.Name = "xtraTabPage_Chart";
            this.xtraTabPage_Chart.Size = new System.Drawing.Size(823, 312);
            this.xtraTabPage_Chart.Text = "Gráficos";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.comboBoxEdit_Consulta);
            this.panelControl1.Dock = DockStyle.Top;
            this.panelControl1.Location = new Point(0, 129);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(829, 33);
            this.panelControl1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(46, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Consulta:";
            // 
            // comboBoxEdit_Consulta
            // 
            this.comboBoxEdit_Consulta.Anchor = (((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.comboBoxEdit_Consulta.Location = new System.Drawing.Point(57, 6);
            this.comboBoxEdit_Consulta.Name = "comboBoxEdit_Consulta";
            this.comboBoxEdit_Consulta.Properties.Buttons.AddRange(new EditorButton[] {new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Consulta.Size = new System.Drawing.Size(767, 20);
            this.comboBoxEdit_Consulta.TabIndex = 0;
            // 
            // uscFinanceiro_Apuracoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_Consulta);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.dockPanel1);
            this.Name = "uscFinanceiro_Apuracoes";
            this.Size = new System.Drawing.Size(829, 502);
            this.Load += new System.EventHandler(this.uscFinanceiro_Apuracoes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Consulta)).EndInit();
            this.xtraTabControl_Consulta.ResumeLayout(false);
            this.xtraTabPage_TreeList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Consulta.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
    #endregion
}
