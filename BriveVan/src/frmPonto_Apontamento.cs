/*
 * Lays out the time-entry form: a ribbon with a close button, a month and employee picker, morning
 * and afternoon headers, and entry and exit time editors for each day.
 */
using BriveVan.Objetos;
using BriveVan.Negocios;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes;

namespace BriveVan
{
    public partial class frmPonto_Apontamento : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Construtor
        /// <summary>
        /// Creates every control first, then brackets property setup with BeginInit and
        /// SuspendLayout so layout waits until configuration is done. The InitializeComponentPart
        /// calls at the end continue the setup.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPonto_Apontamento));
            this.ribbonColeta = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.iFechar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonImageCollectionLarge = new DevExpress.Utils.ImageCollection(this.components);
            this.apontamentosRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgFechar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.panelMes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.SearchLookUpEdit_Funcionario = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dtpMesAno = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelCabecalho = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.panelDias = new DevExpress.XtraEditors.PanelControl();
            this.tme_16_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_16_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_16 = new DevExpress.XtraEditors.LabelControl();
            this.tme_16_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_16_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_31_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_31_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_31 = new DevExpress.XtraEditors.LabelControl();
            this.tme_31_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_31_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_30_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_30_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_30 = new DevExpress.XtraEditors.LabelControl();
            this.tme_30_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_30_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_29_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_29_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_29 = new DevExpress.XtraEditors.LabelControl();
            this.tme_29_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_29_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_28_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_28_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_28 = new DevExpress.XtraEditors.LabelControl();
            this.tme_28_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_28_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_27_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_27_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_27 = new DevExpress.XtraEditors.LabelControl();
            this.tme_27_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_27_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_26_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_26_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_26 = new DevExpress.XtraEditors.LabelControl();
            this.tme_26_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_26_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_25_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_25_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_25 = new DevExpress.XtraEditors.LabelControl();
            this.tme_25_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_25_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_24_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_24_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_24 = new DevExpress.XtraEditors.LabelControl();
            this.tme_24_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_24_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_23_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_23_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_23 = new DevExpress.XtraEditors.LabelControl();
            this.tme_23_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_23_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_22_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_22_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_22 = new DevExpress.XtraEditors.LabelControl();
            this.tme_22_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_22_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_21_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_21_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_21 = new DevExpress.XtraEditors.LabelControl();
            this.tme_21_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_21_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_20_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_20_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_20 = new DevExpress.XtraEditors.LabelControl();
            this.tme_20_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_20_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_19_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_19_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_19 = new DevExpress.XtraEditors.LabelControl();
            this.tme_19_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_19_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_18_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_18_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_18 = new DevExpress.XtraEditors.LabelControl();
            this.tme_18_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_18_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_17_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_17_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_17 = new DevExpress.XtraEditors.LabelControl();
            this.tme_17_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_17_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_15_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_15_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_15 = new DevExpress.XtraEditors.LabelControl();
            this.tme_15_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_15_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_14_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_14_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_14 = new DevExpress.XtraEditors.LabelControl();
            this.tme_14_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_14_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_13_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_13_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_13 = new DevExpress.XtraEditors.LabelControl();
            this.tme_13_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_13_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_12_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_12_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_12 = new DevExpress.XtraEditors.LabelControl();
            this.tme_12_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_12_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_11_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_11_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_11 = new DevExpress.XtraEditors.LabelControl();
            this.tme_11_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_11_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_10_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_10_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_10 = new DevExpress.XtraEditors.LabelControl();
            this.tme_10_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_10_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_9_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_9_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_9 = new DevExpress.XtraEditors.LabelControl();
            this.tme_9_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_9_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_8_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_8_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_8 = new DevExpress.XtraEditors.LabelControl();
            this.tme_8_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_8_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_7_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_7_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_7 = new DevExpress.XtraEditors.LabelControl();
            this.tme_7_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_7_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_6_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_6_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_6 = new DevExpress.XtraEditors.LabelControl();
            this.tme_6_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_6_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_5_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_5_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_5 = new DevExpress.XtraEditors.LabelControl();
            this.tme_5_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_5_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_4_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_4_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_4 = new DevExpress.XtraEditors.LabelControl();
            this.tme_4_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_4_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_3_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_3_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_3 = new DevExpress.XtraEditors.LabelControl();
            this.tme_3_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_3_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_2_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_2_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_2 = new DevExpress.XtraEditors.LabelControl();
            this.tme_2_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_2_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_1_Saida_2 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_1_Entrada_2 = new DevExpress.XtraEditors.TimeEdit();
            this.lblDia_1 = new DevExpress.XtraEditors.LabelControl();
            this.tme_1_Saida_1 = new DevExpress.XtraEditors.TimeEdit();
            this.tme_1_Entrada_1 = new DevExpress.XtraEditors.TimeEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonColeta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMes)).BeginInit();
            this.panelMes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SearchLookUpEdit_Funcionario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpMesAno.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpMesAno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelCabecalho)).BeginInit();
            this.panelCabecalho.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelDias)).BeginInit();
            this.panelDias.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tme_16_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_16_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_16_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_16_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_31_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_31_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_31_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_31_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_30_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_30_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_30_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_30_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_29_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_29_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_29_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_29_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_28_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_28_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_28_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_28_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_27_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_27_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_27_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_27_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_26_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_26_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_26_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_26_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_25_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_25_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_25_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_25_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_24_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_24_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_24_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_24_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_23_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_23_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_23_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_23_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_22_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_22_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_22_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_22_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_21_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_21_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_21_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_21_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_20_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_20_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_20_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_20_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_19_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_19_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_19_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_19_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_18_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_18_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_18_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_18_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_17_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_17_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_17_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_17_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_15_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_15_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_15_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_15_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_14_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_14_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_14_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_14_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_13_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_13_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_13_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_13_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_12_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_12_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_12_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_12_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_11_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_11_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_11_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_11_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_10_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_10_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_10_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_10_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_9_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_9_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_9_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_9_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_8_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_8_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_8_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_8_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_7_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_7_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_7_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_7_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_6_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_6_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_6_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_6_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_5_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_5_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_5_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_5_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_4_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_4_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_4_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_4_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_3_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_3_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_3_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_3_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_2_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_2_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_2_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_2_Entrada_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_1_Saida_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_1_Entrada_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_1_Saida_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tme_1_Entrada_1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonColeta
            // 
            this.ribbonColeta.ExpandCollapseItem.Id = 0;
            this.ribbonColeta.Images = this.ribbonImageCollection;
            this.ribbonColeta.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonColeta.ExpandCollapseItem,
            this.iFechar});
            this.ribbonColeta.LargeImages = this.ribbonImageCollectionLarge;
            this.ribbonColeta.Location = new System.Drawing.Point(0, 0);
            this.ribbonColeta.MaxItemId = 6;
            this.ribbonColeta.Name = "ribbonColeta";
            this.ribbonColeta.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.apontamentosRibbonPage});
            this.ribbonColeta.Size = new System.Drawing.Size(1108, 155);
            this.ribbonColeta.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonImageCollection
            // 
            this.ribbonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollection.ImageStream")));
            this.ribbonImageCollection.Images.SetKeyName(0, "Ribbon_New_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(1, "Ribbon_Open_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(2, "Ribbon_Close_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(3, "Ribbon_Find_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(4, "Ribbon_Save_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(5, "Ribbon_SaveAs_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(6, "Ribbon_Exit_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(7, "Ribbon_Content_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(8, "Ribbon_Info_16x16.png");
            // 
            // iFechar
            // 
            this.iFechar.Caption = "Fechar";
            this.iFechar.Id = 5;
            this.iFechar.ImageIndex = 6;
            this.iFechar.LargeImageIndex = 6;
            this.iFechar.Name = "iFechar";
            this.iFechar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFechar_ItemClick);
            // 
            // ribbonImageCollectionLarge
            // 
            this.ribbonImageCollectionLarge.ImageSize = new System.Drawing.Size(32, 32);
            this.ribbonImageCollectionLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollectionLarge.ImageStream")));
            this.ribbonImageCollectionLarge.Images.SetKeyName(0, "Ribbon_New_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(1, "Ribbon_Open_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(2, "Ribbon_Close_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(3, "Ribbon_Find_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(4, "Ribbon_Save_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(5, "Ribbon_SaveAs_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(6, "Ribbon_Exit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(7, "Ribbon_Content_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(8, "Ribbon_Info_32x32.png");
            // 
            // apontamentosRibbonPage
            // 
            this.apontamentosRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgFechar});
            this.apontamentosRibbonPage.Name = "apontamentosRibbonPage";
            this.apontamentosRibbonPage.Text = "Apontamentos";
            // 
            // rpgFechar
            // 
            this.rpgFechar.AllowTextClipping = false;
            this.rpgFechar.ItemLinks.Add(this.iFechar);
            this.rpgFechar.Name = "rpgFechar";
            this.rpgFechar.Text = "Fechar";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 768);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonColeta;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1108, 31);
            // 
            // panelMes
            // 
            this.panelMes.Controls.Add(this.simpleButton2);
            this.panelMes.Controls.Add(this.SearchLookUpEdit_Funcionario);
            this.panelMes.Controls.Add(this.simpleButton1);
            this.panelMes.Controls.Add(this.labelControl2);
            this.panelMes.Controls.Add(this.dtpMesAno);
            this.panelMes.Controls.Add(this.labelControl1);
            this.panelMes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMes.Location = new System.Drawing.Point(0, 155);
            this.panelMes.Name = "panelMes";
            this.panelMes.Size = new System.Drawing.Size(1108, 49);
            this.panelMes.TabIndex = 6;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(1028, 13);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 29;
            this.simpleButton2.Text = "simpleButton2";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // SearchLookUpEdit_Funcionario
            // 
            this.SearchLookUpEdit_Funcionario.Location = new System.Drawing.Point(378, 15);
            this.SearchLookUpEdit_Funcionario.MenuManager = this.ribbonColeta;
            this.SearchLookUpEdit_Funcionario.Name = "SearchLookUpEdit_Funcionario";
            this.SearchLookUpEdit_Funcionario.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SearchLookUpEdit_Funcionario.Properties.Appearance.Options.UseFont = true;
            this.SearchLookUpEdit_Funcionario.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.SearchLookUpEdit_Funcionario.Properties.NullText = "<Nenhum Funcionário Selecionado>";
            this.SearchLookUpEdit_Funcionario.Properties.View = this.searchLookUpEdit1View;
            this.SearchLookUpEdit_Funcionario.Size = new System.Drawing.Size(565, 24);
            this.SearchLookUpEdit_Funcionario.TabIndex = 1;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(949, 13);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 28;
            this.simpleButton1.Text = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Location = new System.Drawing.Point(279, 18);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(93, 18);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "Funcionário:";
            // 
            // dtpMesAno
            // 
            this.dtpMesAno.EditValue = new System.DateTime(2013, 4, 21, 23, 55, 4, 0);
            this.dtpMesAno.Location = new System.Drawing.Point(154, 15);
            this.dtpMesAno.MenuManager = this.ribbonColeta;
            this.dtpMesAno.Name = "dtpMesAno";
            this.dtpMesAno.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpMesAno.Properties.Appearance.Options.UseFont = true;
            this.dtpMesAno.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpMesAno.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpMesAno.Size = new System.Drawing.Size(105, 24);
            this.dtpMesAno.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Location = new System.Drawing.Point(19, 18);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(109, 18);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Mês Apontado:";
            // 
            // panelCabecalho
            // 
            this.panelCabecalho.Controls.Add(this.labelControl3);
            this.panelCabecalho.Controls.Add(this.labelControl10);
            this.panelCabecalho.Controls.Add(this.labelControl11);
            this.panelCabecalho.Controls.Add(this.labelControl12);
            this.panelCabecalho.Controls.Add(this.labelControl13);
            this.panelCabecalho.Controls.Add(this.labelControl14);
            this.panelCabecalho.Controls.Add(this.labelControl9);
            this.panelCabecalho.Controls.Add(this.labelControl8);
            this.panelCabecalho.Controls.Add(this.labelControl6);
            this.panelCabecalho.Controls.Add(this.labelControl7);
            this.panelCabecalho.Controls.Add(this.labelControl5);
            this.panelCabecalho.Controls.Add(this.labelControl4);
            this.panelCabecalho.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCabecalho.Location = new System.Drawing.Point(0, 204);
            this.panelCabecalho.Name = "panelCabecalho";
            this.panelCabecalho.Size = new System.Drawing.Size(1108, 63);
            this.panelCabecalho.TabIndex = 22;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Location = new System.Drawing.Point(863, 5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(153, 22);
            this.labelControl3.TabIndex = 33;
            this.labelControl3.Text = "Período da Tarde";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl10.Location = new System.Drawing.Point(626, 6);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(163, 22);
            this.labelControl10.TabIndex = 32;
            this.labelControl10.Text = "Período da Manhã";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl11.Location = new System.Drawing.Point(969, 35);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(47, 18);
            this.labelControl11.TabIndex = 31;
            this.labelControl11.Text = "Saída:";
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl12.Location = new System.Drawing.Point(863, 36);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(63, 18);
            this.labelControl12.TabIndex = 30;
            this.labelControl12.Text = "Entrada:";
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl13.Location = new System.Drawing.Point(732, 36);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(47, 18);
            this.labelControl13.TabIndex = 29;
            this.labelControl13.Text = "Saída:";
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl14.Location = new System.Drawing.Point(626, 36);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(63, 18);
            this.labelControl14.TabIndex = 28;
            this.labelControl14.Text = "Entrada:";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl9.Location = new System.Drawing.Point(323, 5);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(153, 22);
            this.labelControl9.TabIndex = 27;
            this.labelControl9.Text = "Período da Tarde";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl8.Location = new System.Drawing.Point(86, 6);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(163, 22);
            this.labelControl8.TabIndex = 26;
            this.labelControl8.Text = "Período da Manhã";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl6.Location = new System.Drawing.Point(429, 35);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(47, 18);
            this.labelControl6.TabIndex = 25;
            this.labelControl6.Text = "Saída:";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl7.Location = new System.Drawing.Point(323, 36);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(63, 18);
            this.labelControl7.TabIndex = 24;
            this.labelControl7.Text = "Entrada:";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl5.Location = new System.Drawing.Point(192, 36);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(47, 18);
            this.labelControl5.TabIndex = 23;
            this.labelControl5.Text = "Saída:";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Location = new System.Drawing.Point(86, 36);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(63, 18);
            this.labelControl4.TabIndex = 22;
            this.labelControl4.Text = "Entrada:";
            // 
            // panelDias
            // 
            this.panelDias.Controls.Add(this.tme_16_Saida_2);
            this.panelDias.Controls.Add(this.tme_16_Entrada_2);
            this.panelDias.Controls.Add(this.lblDia_16);
            this.panelDias.Controls.Add(this.tme_16_Saida_1);
            this.panelDias.Controls.Add(this.tme_16_Entrada_1);
            this.panelDias.Controls.Add(this.tme_31_Saida_2);
            this.panelDias.Controls.Add(this.tme_31_Entrada_2);
            this.panelDias.Controls.Add(this.lblDia_31);
            this.panelDias.Controls.Add(this.tme_31_Saida_1);
            this.panelDias.Controls.Add(this.tme_31_Entrada_1);
            this.panelDias.Controls.Add(this.tme_30_Saida_2);
            this.panelDias.Controls.Add(this.tme_30_Entrada_2);
            this.panelDias.Controls.Add(this.lblDia_30);
            this.panelDias.Controls.Add(this.tme_30_Saida_1);
            this.panelDias.Controls.Add(this.tme_30_Entrada_1);
            this.panelDias.Controls.Add(this.tme_29_Saida_2);
            this.panelDias.Controls.Add(this.tme_29_Entrada_2);
            this.panelDias.Controls.Add(this.lblDia_29);
            this.panelDias.Controls.Add(this.tme_29_Saida_1);
            this.panelDias.Controls.Add(this.tme_29_Entrada_1);
            this.panelDias.Controls.Add(this.tme_28_Saida_2);
            this.panelDias.Controls.Add(this.tme_28_Entrada_2);
            this.panelDias.Controls.Add(this.lblDia_28);
            this.panelDias.Controls.Add(this.tme_28_Saida_1);
            this.panelDias.Controls.Add(this.tme_28_Entrada_1);
            this.panelDias.Controls.Add(this.tme_27_Saida_2);
            this.panelDias.Controls.Add(this.tme_27_Entrada_2);
            this.panelDias.Controls.Add(this.lblDia_27);
            this.panelDias.Controls.Add(this.tme_27_Saida_1);
            this.panelDias.Controls.Add(this.tme_27_Entrada_1);
            this.panelDias.Controls.Add(this.tme_26_Saida_2);
            this.panelDias.Controls.Add(this.tme_26_Entrada_2);
            this.panelDias.Controls.Add(this.lblDia_26);
            this.panelDias.Controls.Add(this.tme_26_Saida_1);
            this.panelDias.Controls.Add(this.tme_26_Entrada_1);
            this.panelDias.Controls.Add(this.tme_25_Saida_2);
            this.panelDias.Controls.Add(this.tme_25_Entrada_2);
            this.panelDias.Controls.Add(this.lblDia_25);
            this.panelDias.Controls.Add(this.tme_25_Saida_1);
            this.panelDias.Controls.Add(this.tme_25_Entrada_1);
            this.panelDias.Controls.Add(this.tme_24_Saida_2);
            this.panelDias.Controls.Add(this.tme_24_Entrada_2);
            this.panelDias.Controls.Add(this.lblDia_24);
            this.panelDias.Controls.Add(this.tme_24_Saida_1);
            this.panelDias.Controls.Add(this.tme_24_Entrada_1);
            this.panelDias.Controls.Add(this.tme_23_Saida_2);
            this.panelDias.Controls.Add(this.tme_23_Entrada_2);
            this.panelDias.Controls.Add(this.lblDia_23);
            this.panelDias.Controls.Add(this.tme_23_Saida_1);
            this.panelDias.Controls.Add(this.tme_23_Entrada_1);
            this.panelDias.Controls.Add(this.tme_22_Saida_2);
            this.panelDias.Controls.Add(this.tme_22_Entrada_2);
            this.panelDias.Controls.Add(this.lblDia_22);
            this.panelDias.Controls.Add(this.tme_22_Saida_1);
            this.panelDias.Controls.Add(this.tme_22_Entrada_1);
            this.panelDias.Controls.Add(this.tme_21_Saida_2);
            this.panelDias.Controls.Add(this.tme_21_Entrada_2);
            this.panelDias.Controls.Add(this.lblDia_21);
            this.panelDias.Controls.Add(this.tme_21_Saida_1);
            this.panelDias.Controls.Add(this.tme_21_Entrada_1);
            this.panelDias.Controls.Add(this.tme_20_Saida_2);
            this.panelDias.Controls.Add(this.tme_20_Entrada_2);
            this.panelDias.Controls.Add(this.lblDia_20);
            this.panelDias.Controls.Add(this.tme_20_Saida_1);
            this.panelDias.Controls.Add(this.tme_20_Entrada_1);
            this.panelDias.Controls.Add(this.tme_19_Saida_2);
            this.panelDias.Controls.Add(this.tme_19_Entrada_2);
            this.panelDias.Controls.Add(this.lblDia_19);
            this.panelDias.Controls.Add(this.tme_19_Saida_1);
            this.panelDias.Controls.Add(this.tme_19_Entrada_1);
            this.panelDias.Controls.Add(this.tme_18_Saida_2);
            this.panelDias.Controls.Add(this.tme_18_Entrada_2);
            this.panelDias.Controls.Add(this.lblDia_18);
            this.panelDias.Controls.Add(this.tme_18_Saida_1);
            this.panelDias.Controls.Add(this.tme_18_Entrada_1);
            this.panelDias.Controls.Add(this.tme_17_Saida_2);
            this.panelDias.Controls.Add(this.tme_17_Entrada_2);
            this.panelDias.Controls.Add(this.lblDia_17);
            this.panelDias.Controls.Add(this.tme_17_Saida_1);
            this.panelDias.Controls.Add(this.tme_17_Entrada_1);
            this.panelDias.Controls.Add(this.tme_15_Saida_2);
            this.panelDias.Controls.Add(this.tme_15_Entrada_2);
            this.panelDias.Controls.Add(this.lblDia_15);
            this.panelDias.Controls.Add(this.tme_15_Saida_1);
            this.panelDias.Controls.Add(this.tme_15_Entrada_1);
            this.panelDias.Controls.Add(this.tme_14_Saida_2);
            this.panelDias.Controls.Add(this.tme_14_Entrada_2);
            this.panelDias.Controls.Add(this.lblDia_14);
            this.panelDias.Controls.Add(this.tme_14_Saida_1);
            this.panelDias.Controls.Add(this.tme_14_Entrada_1);
            this.panelDias.Controls.Add(this.tme_13_Saida_2);
            this.panelDias.Controls.Add(this.tme_13_Entrada_2);
            this.panelDias.Controls.Add(this.lblDia_13);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }

        #endregion
    }
}
