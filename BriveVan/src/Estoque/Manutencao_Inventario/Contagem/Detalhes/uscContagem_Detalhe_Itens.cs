/*
 * Shows an inventory's launched items in two tabs, Contagem Consolidada and Lançamentos Analítico,
 * each filled with a child control at load time. Carregar reloads the inventory by key on its own
 * connection and hands the result to both child controls. Criar_Ribbon adds a Fechar group to the
 * host's ribbon page, whose button closes the host form. The host calls Criar_Ribbon and then
 * Carregar when this control is selected in its menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Estoque.Manutencao_Inventario.Contagem.Detalhes
{
    /// <summary>
    /// Grade de itens do detalhe da contagem: abas com a contagem consolidada
    /// e com os lançamentos analíticos.
    /// </summary>
    public class uscContagem_Detalhe_Itens : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Instance reloaded by Carregar; only its Pkey comes from the argument.
        /// </summary>
        private Objetos.Inventario.clsInventario myInventario;
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

        //***

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        /// <summary>
        /// Holds the consolidated detail control; its tab, layoutControlGroup2, is selected first.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl_Consolidado;
        /// <summary>
        /// Holds the analytical list of launched items.
        /// </summary>
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Itens;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

        //***

        private System.ComponentModel.IContainer components = null;
        public uscContagem_Detalhe_Itens()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
        }

        //***

        /// <summary>
        /// Carrega o inventário informado e exibe os itens lançados nas abas
        /// consolidada e analítica.
        /// </summary>
        /// <param name="inventario"></param>
        public void Carregar(Objetos.Inventario.clsInventario inventario)
        {
            CALTARIX.ConexaoSqlClient objGBD = null;

            try
            {
                objGBD = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // A fresh instance is loaded from the database by key, so values changed only on
                // the passed object do not appear here.
                myInventario = new Objetos.Inventario.clsInventario(Util.Sessao.Sessao_Atual, objGBD);
                myInventario.Pkey = inventario.Pkey;
                myInventario.Carregar();

                // The analytical list is loaded with the reloaded inventory before it is placed in
                // its tab and docked to fill it.
                uscContagem_Lancamento_Itens objuscContagem_Lancamento_Itens = new uscContagem_Lancamento_Itens();
                objuscContagem_Lancamento_Itens.Dock = DockStyle.Fill;
                objuscContagem_Lancamento_Itens.Carregar(myInventario, false, false);
                xtraUserControl_Itens.Controls.Add(objuscContagem_Lancamento_Itens);

                // The consolidated detail only receives the inventory through its Inventario
                // property; no load call is made on it here.
                uscContagem_Lancamento_Detalhe objuscContagem_Lancamento_Detalhe = new uscContagem_Lancamento_Detalhe();
                objuscContagem_Lancamento_Detalhe.Dock = DockStyle.Fill;
                objuscContagem_Lancamento_Detalhe.Inventario = myInventario;
                panelControl_Consolidado.Controls.Add(objuscContagem_Lancamento_Detalhe);
            }
            catch (Exception erro)
            {
                // Failures from reloading or from the analytical list's load go to the shared
                // error handler with this control as owner.
                Componentes.CALTARIXErro.caltarixErro caltarix_erro = new Componentes.CALTARIXErro.caltarixErro();
                caltarix_erro.CALTARIX_Processar_Erro(erro, this);
            }
            finally
            {
                if (objGBD != null)
                {
                    // The connection is closed before Carregar returns, after both child controls
                    // have been given the inventory.
                    if (objGBD.Estado_Conexao == System.Data.ConnectionState.Open)
                        objGBD.Fechar();
                }
            }
        }

        //***

        /// <summary>
        /// Guarda o ribbon da página informada e adiciona a ela um grupo com o
        /// botão Fechar, que fecha o form anfitrião.
        /// </summary>
        /// <param name="objRibbonPage"></param>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Keeps the ribbon that owns the page passed in by the host.
            myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup2 = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup2.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBarButtonItem_Fechar = objRibbonPageGroup2.CALTARIX_Criar_Botao_Fechar(null, true, false);
            // ParentForm is read when the button is clicked, so the form hosting this control at
            // that moment is the one that closes, frmContagem_Detalhe on this screen.
            objBarButtonItem_Fechar.ItemClick += (s, e) =>
            {
                // Fecha o form que hospeda esta usc.
                this.ParentForm.Close();
            };
        }

        //***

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscContagem_Detalhe_Itens));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            panelControl_Consolidado = new DevExpress.XtraEditors.PanelControl();
            xtraUserControl_Itens = new DevExpress.XtraEditors.XtraUserControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl_Consolidado).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(panelControl_Consolidado);
            layoutControl1.Controls.Add(xtraUserControl_Itens);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(755, 358, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(977, 533);
            layoutControl1.TabIndex = 2;
            layoutControl1.Text = "layoutControl1";
            // 
            // panelControl_Consolidado
            // 
            panelControl_Consolidado.Location = new System.Drawing.Point(5, 35);
            panelControl_Consolidado.Name = "panelControl_Consolidado";
            panelControl_Consolidado.Size = new System.Drawing.Size(967, 493);
            panelControl_Consolidado.TabIndex = 10;
            // 
            // xtraUserControl_Itens
            // 
            xtraUserControl_Itens.Location = new System.Drawing.Point(5, 35);
            xtraUserControl_Itens.Name = "xtraUserControl_Itens";
            xtraUserControl_Itens.Size = new System.Drawing.Size(967, 493);
            xtraUserControl_Itens.TabIndex = 7;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { tabbedControlGroup1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(977, 533);
            Root.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            tabbedControlGroup1.Name = "tabbedControlGroup1";
            tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            tabbedControlGroup1.SelectedTabPage = layoutControlGroup2;
            tabbedControlGroup1.Size = new System.Drawing.Size(977, 533);
            tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup2, layoutControlGroup1 });
            tabbedControlGroup1.TextLocation = DevExpress.Utils.Locations.Default;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup2.CaptionImageOptions.SvgImage");
            layoutControlGroup2.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem5 });
            layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(971, 497);
            layoutControlGroup2.Text = "Contagem Consolidada";
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = panelControl_Consolidado;
            layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(971, 497);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CaptionImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage");
            layoutControlGroup1.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem4 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(971, 497);
            layoutControlGroup1.Text = "Lançamentos Analítico";
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = xtraUserControl_Itens;
            layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(971, 497);
            layoutControlItem4.TextVisible = false;
            // 
            // uscContagem_Detalhe_Itens
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscContagem_Detalhe_Itens";
            Size = new System.Drawing.Size(977, 533);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl_Consolidado).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
