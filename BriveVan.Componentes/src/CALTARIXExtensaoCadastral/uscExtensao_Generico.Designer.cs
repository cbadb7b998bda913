using CALTARIX.Winforms.Componentes;

namespace BriveVan.Componentes.CALTARIXExtensaoCadastral
{
    partial class uscExtensao_Generico
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscExtensao_Generico));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_20 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_19 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_18 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_17 = new DevExpress.XtraEditors.CheckEdit();
            this.dateEdit_20 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_19 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_18 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_17 = new DevExpress.XtraEditors.DateEdit();
            this.caltarixTextEditNumero_20 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_19 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_18 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_17 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.textEdit_20 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_19 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_18 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_17 = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_16 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_15 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_14 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_13 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_12 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_11 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_10 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_09 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_08 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_07 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_06 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_05 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_04 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_03 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_02 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_01 = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_16 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_15 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_14 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_13 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_12 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_11 = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_16 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_15 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_14 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_13 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_12 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_11 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_10 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_09 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_08 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_07 = new DevExpress.XtraEditors.DateEdit();
            this.caltarixTextEditNumero_16 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_15 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_14 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_13 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_12 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_11 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_10 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_09 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_08 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_07 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.textEdit_10 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_09 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_08 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_07 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_06 = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_06 = new DevExpress.XtraEditors.DateEdit();
            this.caltarixTextEditNumero_06 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.dateEdit_05 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_04 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_03 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_02 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_01 = new DevExpress.XtraEditors.DateEdit();
            this.caltarixTextEditNumero_05 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_04 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_03 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_02 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.caltarixTextEditNumero_01 = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.textEdit_05 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_04 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_03 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_02 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_01 = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Texto_01 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto_02 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto_03 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto_04 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto_05 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto_06 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto_07 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto_08 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto_09 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto_10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Lateral = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Numero_01 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_02 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_03 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_04 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_05 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_06 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_01 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_02 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_03 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_04 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_05 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_06 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_07 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_08 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_09 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_07 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_08 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_09 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto_11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto_12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto_13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto_14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto_15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto_16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Check_01 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Check_02 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Check_03 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Check_04 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Check_05 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Check_06 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Check_08 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Check_09 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Check_10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Check_11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Check_12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Check_13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Check_14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Check_15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Check_16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto_17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto_18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto_19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Texto_20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero_20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Check_07 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Check_17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Check_18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Check_19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Check_20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.accordionControl_Menu = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement_Todos = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Texto = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Numerico = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Data = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_20.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_19.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_18.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_17.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_20.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_20.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_19.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_19.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_18.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_18.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_17.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_17.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_20.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_19.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_18.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_17.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_16.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_14.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_13.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_09.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_08.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_07.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_06.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_05.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_04.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_03.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_02.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_01.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_16.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_14.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_13.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_16.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_16.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_15.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_14.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_14.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_13.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_13.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_12.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_11.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_10.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_09.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_09.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_08.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_08.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_07.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_07.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_09.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_08.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_07.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_06.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_06.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_06.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_05.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_05.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_04.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_04.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_03.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_03.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_02.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_02.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_01.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_01.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_05.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_04.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_03.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_02.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_01.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Lateral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            resources.ApplyResources(this.layoutControl_Principal, "layoutControl_Principal");
            this.layoutControl_Principal.Controls.Add(this.labelControl2);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_20);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_19);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_18);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_17);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_20);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_19);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_18);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_17);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_20);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_19);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_18);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_17);
            this.layoutControl_Principal.Controls.Add(this.textEdit_20);
            this.layoutControl_Principal.Controls.Add(this.textEdit_19);
            this.layoutControl_Principal.Controls.Add(this.textEdit_18);
            this.layoutControl_Principal.Controls.Add(this.textEdit_17);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_16);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_15);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_14);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_13);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_12);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_11);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_10);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_09);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_08);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_07);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_06);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_05);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_04);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_03);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_02);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_01);
            this.layoutControl_Principal.Controls.Add(this.textEdit_16);
            this.layoutControl_Principal.Controls.Add(this.textEdit_15);
            this.layoutControl_Principal.Controls.Add(this.textEdit_14);
            this.layoutControl_Principal.Controls.Add(this.textEdit_13);
            this.layoutControl_Principal.Controls.Add(this.textEdit_12);
            this.layoutControl_Principal.Controls.Add(this.textEdit_11);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_16);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_15);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_14);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_13);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_12);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_11);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_10);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_09);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_08);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_07);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_16);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_15);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_14);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_13);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_12);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_11);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_10);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_09);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_08);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_07);
            this.layoutControl_Principal.Controls.Add(this.textEdit_10);
            this.layoutControl_Principal.Controls.Add(this.textEdit_09);
            this.layoutControl_Principal.Controls.Add(this.textEdit_08);
            this.layoutControl_Principal.Controls.Add(this.textEdit_07);
            this.layoutControl_Principal.Controls.Add(this.textEdit_06);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_06);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_06);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_05);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_04);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_03);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_02);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_01);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_05);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_04);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_03);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_02);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_01);
            this.layoutControl_Principal.Controls.Add(this.textEdit_05);
            this.layoutControl_Principal.Controls.Add(this.textEdit_04);
            this.layoutControl_Principal.Controls.Add(this.textEdit_03);
            this.layoutControl_Principal.Controls.Add(this.textEdit_02);
            this.layoutControl_Principal.Controls.Add(this.textEdit_01);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(722, 139, 650, 605);
            this.layoutControl_Principal.Root = this.Root;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl2.ImageOptions.SvgImage")));
            this.labelControl2.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_20
            // 
            resources.ApplyResources(this.checkEdit_20, "checkEdit_20");
            this.checkEdit_20.Name = "checkEdit_20";
            this.checkEdit_20.Properties.Caption = resources.GetString("checkEdit_20.Properties.Caption");
            this.checkEdit_20.Properties.DisplayValueChecked = resources.GetString("checkEdit_20.Properties.DisplayValueChecked");
            this.checkEdit_20.Properties.DisplayValueGrayed = resources.GetString("checkEdit_20.Properties.DisplayValueGrayed");
            this.checkEdit_20.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_20.Properties.DisplayValueUnchecked");
            this.checkEdit_20.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_20.Properties.GlyphVerticalAlignment")));
            this.checkEdit_20.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_19
            // 
            resources.ApplyResources(this.checkEdit_19, "checkEdit_19");
            this.checkEdit_19.Name = "checkEdit_19";
            this.checkEdit_19.Properties.Caption = resources.GetString("checkEdit_19.Properties.Caption");
            this.checkEdit_19.Properties.DisplayValueChecked = resources.GetString("checkEdit_19.Properties.DisplayValueChecked");
            this.checkEdit_19.Properties.DisplayValueGrayed = resources.GetString("checkEdit_19.Properties.DisplayValueGrayed");
            this.checkEdit_19.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_19.Properties.DisplayValueUnchecked");
            this.checkEdit_19.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_19.Properties.GlyphVerticalAlignment")));
            this.checkEdit_19.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_18
            // 
            resources.ApplyResources(this.checkEdit_18, "checkEdit_18");
            this.checkEdit_18.Name = "checkEdit_18";
            this.checkEdit_18.Properties.Caption = resources.GetString("checkEdit_18.Properties.Caption");
            this.checkEdit_18.Properties.DisplayValueChecked = resources.GetString("checkEdit_18.Properties.DisplayValueChecked");
            this.checkEdit_18.Properties.DisplayValueGrayed = resources.GetString("checkEdit_18.Properties.DisplayValueGrayed");
            this.checkEdit_18.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_18.Properties.DisplayValueUnchecked");
            this.checkEdit_18.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_18.Properties.GlyphVerticalAlignment")));
            this.checkEdit_18.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_17
            // 
            resources.ApplyResources(this.checkEdit_17, "checkEdit_17");
            this.checkEdit_17.Name = "checkEdit_17";
            this.checkEdit_17.Properties.Caption = resources.GetString("checkEdit_17.Properties.Caption");
            this.checkEdit_17.Properties.DisplayValueChecked = resources.GetString("checkEdit_17.Properties.DisplayValueChecked");
            this.checkEdit_17.Properties.DisplayValueGrayed = resources.GetString("checkEdit_17.Properties.DisplayValueGrayed");
            this.checkEdit_17.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_17.Properties.DisplayValueUnchecked");
            this.checkEdit_17.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_17.Properties.GlyphVerticalAlignment")));
            this.checkEdit_17.StyleController = this.layoutControl_Principal;
            // 
            // dateEdit_20
            // 
            resources.ApplyResources(this.dateEdit_20, "dateEdit_20");
            this.dateEdit_20.Name = "dateEdit_20";
            this.dateEdit_20.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_20.Properties.Buttons"))))});
            this.dateEdit_20.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_20.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_20.StyleController = this.layoutControl_Principal;
            // 
            // dateEdit_19
            // 
            resources.ApplyResources(this.dateEdit_19, "dateEdit_19");
            this.dateEdit_19.Name = "dateEdit_19";
            this.dateEdit_19.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_19.Properties.Buttons"))))});
            this.dateEdit_19.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_19.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_19.StyleController = this.layoutControl_Principal;
            // 
            // dateEdit_18
            // 
            resources.ApplyResources(this.dateEdit_18, "dateEdit_18");
            this.dateEdit_18.Name = "dateEdit_18";
            this.dateEdit_18.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_18.Properties.Buttons"))))});
            this.dateEdit_18.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_18.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_18.StyleController = this.layoutControl_Principal;
            // 
            // dateEdit_17
            // 
            resources.ApplyResources(this.dateEdit_17, "dateEdit_17");
            this.dateEdit_17.Name = "dateEdit_17";
            this.dateEdit_17.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_17.Properties.Buttons"))))});
            this.dateEdit_17.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_17.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_17.StyleController = this.layoutControl_Principal;
            // 
            // caltarixTextEditNumero_20
            // 
            resources.ApplyResources(this.caltarixTextEditNumero_20, "caltarixTextEditNumero_20");
            this.caltarixTextEditNumero_20.Name = "caltarixTextEditNumero_20";
            this.caltarixTextEditNumero_20.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // caltarixTextEditNumero_19
            // 
            resources.ApplyResources(this.caltarixTextEditNumero_19, "caltarixTextEditNumero_19");
            this.caltarixTextEditNumero_19.Name = "caltarixTextEditNumero_19";
            this.caltarixTextEditNumero_19.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // caltarixTextEditNumero_18
            // 
            resources.ApplyResources(this.caltarixTextEditNumero_18, "caltarixTextEditNumero_18");
            this.caltarixTextEditNumero_18.Name = "caltarixTextEditNumero_18";
            this.caltarixTextEditNumero_18.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // caltarixTextEditNumero_17
            // 
            resources.ApplyResources(this.caltarixTextEditNumero_17, "caltarixTextEditNumero_17");
            this.caltarixTextEditNumero_17.Name = "caltarixTextEditNumero_17";
            this.caltarixTextEditNumero_17.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // textEdit_20
            // 
            resources.ApplyResources(this.textEdit_20, "textEdit_20");
            this.textEdit_20.Name = "textEdit_20";
            this.textEdit_20.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_19
            // 
            resources.ApplyResources(this.textEdit_19, "textEdit_19");
            this.textEdit_19.Name = "textEdit_19";
            this.textEdit_19.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_18
            // 
            resources.ApplyResources(this.textEdit_18, "textEdit_18");
            this.textEdit_18.Name = "textEdit_18";
            this.textEdit_18.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_17
            // 
            resources.ApplyResources(this.textEdit_17, "textEdit_17");
            this.textEdit_17.Name = "textEdit_17";
            this.textEdit_17.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_16
            // 
            resources.ApplyResources(this.checkEdit_16, "checkEdit_16");
            this.checkEdit_16.Name = "checkEdit_16";
            this.checkEdit_16.Properties.Caption = resources.GetString("checkEdit_16.Properties.Caption");
            this.checkEdit_16.Properties.DisplayValueChecked = resources.GetString("checkEdit_16.Properties.DisplayValueChecked");
            this.checkEdit_16.Properties.DisplayValueGrayed = resources.GetString("checkEdit_16.Properties.DisplayValueGrayed");
            this.checkEdit_16.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_16.Properties.DisplayValueUnchecked");
            this.checkEdit_16.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_16.Properties.GlyphVerticalAlignment")));
            this.checkEdit_16.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_15
            // 
            resources.ApplyResources(this.checkEdit_15, "checkEdit_15");
            this.checkEdit_15.Name = "checkEdit_15";
            this.checkEdit_15.Properties.Caption = resources.GetString("checkEdit_15.Properties.Caption");
            this.checkEdit_15.Properties.DisplayValueChecked = resources.GetString("checkEdit_15.Properties.DisplayValueChecked");
            this.checkEdit_15.Properties.DisplayValueGrayed = resources.GetString("checkEdit_15.Properties.DisplayValueGrayed");
            this.checkEdit_15.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_15.Properties.DisplayValueUnchecked");
            this.checkEdit_15.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_15.Properties.GlyphVerticalAlignment")));
            this.checkEdit_15.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_14
            // 
            resources.ApplyResources(this.checkEdit_14, "checkEdit_14");
            this.checkEdit_14.Name = "checkEdit_14";
            this.checkEdit_14.Properties.Caption = resources.GetString("checkEdit_14.Properties.Caption");
            this.checkEdit_14.Properties.DisplayValueChecked = resources.GetString("checkEdit_14.Properties.DisplayValueChecked");
            this.checkEdit_14.Properties.DisplayValueGrayed = resources.GetString("checkEdit_14.Properties.DisplayValueGrayed");
            this.checkEdit_14.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_14.Properties.DisplayValueUnchecked");
            this.checkEdit_14.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_14.Properties.GlyphVerticalAlignment")));
            this.checkEdit_14.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_13
            // 
            resources.ApplyResources(this.checkEdit_13, "checkEdit_13");
            this.checkEdit_13.Name = "checkEdit_13";
            this.checkEdit_13.Properties.Caption = resources.GetString("checkEdit_13.Properties.Caption");
            this.checkEdit_13.Properties.DisplayValueChecked = resources.GetString("checkEdit_13.Properties.DisplayValueChecked");
            this.checkEdit_13.Properties.DisplayValueGrayed = resources.GetString("checkEdit_13.Properties.DisplayValueGrayed");
            this.checkEdit_13.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_13.Properties.DisplayValueUnchecked");
            this.checkEdit_13.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_13.Properties.GlyphVerticalAlignment")));
            this.checkEdit_13.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_12
            // 
            resources.ApplyResources(this.checkEdit_12, "checkEdit_12");
            this.checkEdit_12.Name = "checkEdit_12";
            this.checkEdit_12.Properties.Caption = resources.GetString("checkEdit_12.Properties.Caption");
            this.checkEdit_12.Properties.DisplayValueChecked = resources.GetString("checkEdit_12.Properties.DisplayValueChecked");
            this.checkEdit_12.Properties.DisplayValueGrayed = resources.GetString("checkEdit_12.Properties.DisplayValueGrayed");
            this.checkEdit_12.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_12.Properties.DisplayValueUnchecked");
            this.checkEdit_12.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_12.Properties.GlyphVerticalAlignment")));
            this.checkEdit_12.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_11
            // 
            resources.ApplyResources(this.checkEdit_11, "checkEdit_11");
            this.checkEdit_11.Name = "checkEdit_11";
            this.checkEdit_11.Properties.Caption = resources.GetString("checkEdit_11.Properties.Caption");
            this.checkEdit_11.Properties.DisplayValueChecked = resources.GetString("checkEdit_11.Properties.DisplayValueChecked");
            this.checkEdit_11.Properties.DisplayValueGrayed = resources.GetString("checkEdit_11.Properties.DisplayValueGrayed");
            this.checkEdit_11.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_11.Properties.DisplayValueUnchecked");
            this.checkEdit_11.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_11.Properties.GlyphVerticalAlignment")));
            this.checkEdit_11.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_10
            // 
            resources.ApplyResources(this.checkEdit_10, "checkEdit_10");
            this.checkEdit_10.Name = "checkEdit_10";
            this.checkEdit_10.Properties.Caption = resources.GetString("checkEdit_10.Properties.Caption");
            this.checkEdit_10.Properties.DisplayValueChecked = resources.GetString("checkEdit_10.Properties.DisplayValueChecked");
            this.checkEdit_10.Properties.DisplayValueGrayed = resources.GetString("checkEdit_10.Properties.DisplayValueGrayed");
            this.checkEdit_10.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_10.Properties.DisplayValueUnchecked");
            this.checkEdit_10.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_10.Properties.GlyphVerticalAlignment")));
            this.checkEdit_10.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_09
            // 
            resources.ApplyResources(this.checkEdit_09, "checkEdit_09");
            this.checkEdit_09.Name = "checkEdit_09";
            this.checkEdit_09.Properties.Caption = resources.GetString("checkEdit_09.Properties.Caption");
            this.checkEdit_09.Properties.DisplayValueChecked = resources.GetString("checkEdit_09.Properties.DisplayValueChecked");
            this.checkEdit_09.Properties.DisplayValueGrayed = resources.GetString("checkEdit_09.Properties.DisplayValueGrayed");
            this.checkEdit_09.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_09.Properties.DisplayValueUnchecked");
            this.checkEdit_09.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_09.Properties.GlyphVerticalAlignment")));
            this.checkEdit_09.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_08
            // 
            resources.ApplyResources(this.checkEdit_08, "checkEdit_08");
            this.checkEdit_08.Name = "checkEdit_08";
            this.checkEdit_08.Properties.Caption = resources.GetString("checkEdit_08.Properties.Caption");
            this.checkEdit_08.Properties.DisplayValueChecked = resources.GetString("checkEdit_08.Properties.DisplayValueChecked");
            this.checkEdit_08.Properties.DisplayValueGrayed = resources.GetString("checkEdit_08.Properties.DisplayValueGrayed");
            this.checkEdit_08.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_08.Properties.DisplayValueUnchecked");
            this.checkEdit_08.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_08.Properties.GlyphVerticalAlignment")));
            this.checkEdit_08.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_07
            // 
            resources.ApplyResources(this.checkEdit_07, "checkEdit_07");
            this.checkEdit_07.Name = "checkEdit_07";
            this.checkEdit_07.Properties.Caption = resources.GetString("checkEdit_07.Properties.Caption");
            this.checkEdit_07.Properties.DisplayValueChecked = resources.GetString("checkEdit_07.Properties.DisplayValueChecked");
            this.checkEdit_07.Properties.DisplayValueGrayed = resources.GetString("checkEdit_07.Properties.DisplayValueGrayed");
            this.checkEdit_07.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_07.Properties.DisplayValueUnchecked");
            this.checkEdit_07.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_07.Properties.GlyphVerticalAlignment")));
            this.checkEdit_07.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_06
            // 
            resources.ApplyResources(this.checkEdit_06, "checkEdit_06");
            this.checkEdit_06.Name = "checkEdit_06";
            this.checkEdit_06.Properties.Caption = resources.GetString("checkEdit_06.Properties.Caption");
            this.checkEdit_06.Properties.DisplayValueChecked = resources.GetString("checkEdit_06.Properties.DisplayValueChecked");
            this.checkEdit_06.Properties.DisplayValueGrayed = resources.GetString("checkEdit_06.Properties.DisplayValueGrayed");
            this.checkEdit_06.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_06.Properties.DisplayValueUnchecked");
            this.checkEdit_06.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_06.Properties.GlyphVerticalAlignment")));
            this.checkEdit_06.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_05
            // 
            resources.ApplyResources(this.checkEdit_05, "checkEdit_05");
            this.checkEdit_05.Name = "checkEdit_05";
            this.checkEdit_05.Properties.Caption = resources.GetString("checkEdit_05.Properties.Caption");
            this.checkEdit_05.Properties.DisplayValueChecked = resources.GetString("checkEdit_05.Properties.DisplayValueChecked");
            this.checkEdit_05.Properties.DisplayValueGrayed = resources.GetString("checkEdit_05.Properties.DisplayValueGrayed");
            this.checkEdit_05.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_05.Properties.DisplayValueUnchecked");
            this.checkEdit_05.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_05.Properties.GlyphVerticalAlignment")));
            this.checkEdit_05.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_04
            // 
            resources.ApplyResources(this.checkEdit_04, "checkEdit_04");
            this.checkEdit_04.Name = "checkEdit_04";
            this.checkEdit_04.Properties.Caption = resources.GetString("checkEdit_04.Properties.Caption");
            this.checkEdit_04.Properties.DisplayValueChecked = resources.GetString("checkEdit_04.Properties.DisplayValueChecked");
            this.checkEdit_04.Properties.DisplayValueGrayed = resources.GetString("checkEdit_04.Properties.DisplayValueGrayed");
            this.checkEdit_04.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_04.Properties.DisplayValueUnchecked");
            this.checkEdit_04.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_04.Properties.GlyphVerticalAlignment")));
            this.checkEdit_04.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_03
            // 
            resources.ApplyResources(this.checkEdit_03, "checkEdit_03");
            this.checkEdit_03.Name = "checkEdit_03";
            this.checkEdit_03.Properties.Caption = resources.GetString("checkEdit_03.Properties.Caption");
            this.checkEdit_03.Properties.DisplayValueChecked = resources.GetString("checkEdit_03.Properties.DisplayValueChecked");
            this.checkEdit_03.Properties.DisplayValueGrayed = resources.GetString("checkEdit_03.Properties.DisplayValueGrayed");
            this.checkEdit_03.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_03.Properties.DisplayValueUnchecked");
            this.checkEdit_03.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_03.Properties.GlyphVerticalAlignment")));
            this.checkEdit_03.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_02
            // 
            resources.ApplyResources(this.checkEdit_02, "checkEdit_02");
            this.checkEdit_02.Name = "checkEdit_02";
            this.checkEdit_02.Properties.Caption = resources.GetString("checkEdit_02.Properties.Caption");
            this.checkEdit_02.Properties.DisplayValueChecked = resources.GetString("checkEdit_02.Properties.DisplayValueChecked");
            this.checkEdit_02.Properties.DisplayValueGrayed = resources.GetString("checkEdit_02.Properties.DisplayValueGrayed");
            this.checkEdit_02.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_02.Properties.DisplayValueUnchecked");
            this.checkEdit_02.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_02.Properties.GlyphVerticalAlignment")));
            this.checkEdit_02.StyleController = this.layoutControl_Principal;
            // 
            // checkEdit_01
            // 
            resources.ApplyResources(this.checkEdit_01, "checkEdit_01");
            this.checkEdit_01.Name = "checkEdit_01";
            this.checkEdit_01.Properties.Caption = resources.GetString("checkEdit_01.Properties.Caption");
            this.checkEdit_01.Properties.DisplayValueChecked = resources.GetString("checkEdit_01.Properties.DisplayValueChecked");
            this.checkEdit_01.Properties.DisplayValueGrayed = resources.GetString("checkEdit_01.Properties.DisplayValueGrayed");
            this.checkEdit_01.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_01.Properties.DisplayValueUnchecked");
            this.checkEdit_01.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_01.Properties.GlyphVerticalAlignment")));
            this.checkEdit_01.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_16
            // 
            resources.ApplyResources(this.textEdit_16, "textEdit_16");
            this.textEdit_16.Name = "textEdit_16";
            this.textEdit_16.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_15
            // 
            resources.ApplyResources(this.textEdit_15, "textEdit_15");
            this.textEdit_15.Name = "textEdit_15";
            this.textEdit_15.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_14
            // 
            resources.ApplyResources(this.textEdit_14, "textEdit_14");
            this.textEdit_14.Name = "textEdit_14";
            this.textEdit_14.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_13
            // 
            resources.ApplyResources(this.textEdit_13, "textEdit_13");
            this.textEdit_13.Name = "textEdit_13";
            this.textEdit_13.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_12
            // 
            resources.ApplyResources(this.textEdit_12, "textEdit_12");
            this.textEdit_12.Name = "textEdit_12";
            this.textEdit_12.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_11
            // 
            resources.ApplyResources(this.textEdit_11, "textEdit_11");
            this.textEdit_11.Name = "textEdit_11";
            this.textEdit_11.StyleController = this.layoutControl_Principal;
            // 
            // dateEdit_16
            // 
            resources.ApplyResources(this.dateEdit_16, "dateEdit_16");
            this.dateEdit_16.Name = "dateEdit_16";
            this.dateEdit_16.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_16.Properties.Buttons"))))});
            this.dateEdit_16.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_16.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_16.StyleController = this.layoutControl_Principal;
            // 
            // dateEdit_15
            // 
            resources.ApplyResources(this.dateEdit_15, "dateEdit_15");
            this.dateEdit_15.Name = "dateEdit_15";
            this.dateEdit_15.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_15.Properties.Buttons"))))});
            this.dateEdit_15.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_15.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_15.StyleController = this.layoutControl_Principal;
            // 
            // dateEdit_14
            // 
            resources.ApplyResources(this.dateEdit_14, "dateEdit_14");
            this.dateEdit_14.Name = "dateEdit_14";
            this.dateEdit_14.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_14.Properties.Buttons"))))});
            this.dateEdit_14.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_14.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_14.StyleController = this.layoutControl_Principal;
            // 
            // dateEdit_13
            // 
            resources.ApplyResources(this.dateEdit_13, "dateEdit_13");
            this.dateEdit_13.Name = "dateEdit_13";
            this.dateEdit_13.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_13.Properties.Buttons"))))});
            this.dateEdit_13.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_13.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_13.StyleController = this.layoutControl_Principal;
            // 
            // dateEdit_12
            // 
            resources.ApplyResources(this.dateEdit_12, "dateEdit_12");
            this.dateEdit_12.Name = "dateEdit_12";
            this.dateEdit_12.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_12.Properties.Buttons"))))});
            this.dateEdit_12.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_12.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_12.StyleController = this.layoutControl_Principal;
            // 
            // dateEdit_11
            // 
            resources.ApplyResources(this.dateEdit_11, "dateEdit_11");
            this.dateEdit_11.Name = "dateEdit_11";
            this.dateEdit_11.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_11.Properties.Buttons"))))});
            this.dateEdit_11.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_11.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_11.StyleController = this.layoutControl_Principal;
            // 
            // dateEdit_10
            // 
            resources.ApplyResources(this.dateEdit_10, "dateEdit_10");
            this.dateEdit_10.Name = "dateEdit_10";
            this.dateEdit_10.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_10.Properties.Buttons"))))});
            this.dateEdit_10.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_10.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_10.StyleController = this.layoutControl_Principal;
            // 
            // dateEdit_09
            // 
            resources.ApplyResources(this.dateEdit_09, "dateEdit_09");
            this.dateEdit_09.Name = "dateEdit_09";
            this.dateEdit_09.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_09.Properties.Buttons"))))});
            this.dateEdit_09.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_09.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_09.StyleController = this.layoutControl_Principal;
            // 
            // dateEdit_08
            // 
            resources.ApplyResources(this.dateEdit_08, "dateEdit_08");
            this.dateEdit_08.Name = "dateEdit_08";
            this.dateEdit_08.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_08.Properties.Buttons"))))});
            this.dateEdit_08.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_08.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_08.StyleController = this.layoutControl_Principal;
            // 
            // dateEdit_07
            // 
            resources.ApplyResources(this.dateEdit_07, "dateEdit_07");
            this.dateEdit_07.Name = "dateEdit_07";
            this.dateEdit_07.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_07.Properties.Buttons"))))});
            this.dateEdit_07.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_07.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_07.StyleController = this.layoutControl_Principal;
            // 
            // caltarixTextEditNumero_16
            // 
            resources.ApplyResources(this.caltarixTextEditNumero_16, "caltarixTextEditNumero_16");
            this.caltarixTextEditNumero_16.Name = "caltarixTextEditNumero_16";
            this.caltarixTextEditNumero_16.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // caltarixTextEditNumero_15
            // 
            resources.ApplyResources(this.caltarixTextEditNumero_15, "caltarixTextEditNumero_15");
            this.caltarixTextEditNumero_15.Name = "caltarixTextEditNumero_15";
            this.caltarixTextEditNumero_15.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // caltarixTextEditNumero_14
            // 
            resources.ApplyResources(this.caltarixTextEditNumero_14, "caltarixTextEditNumero_14");
            this.caltarixTextEditNumero_14.Name = "caltarixTextEditNumero_14";
            this.caltarixTextEditNumero_14.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // caltarixTextEditNumero_13
            // 
            resources.ApplyResources(this.caltarixTextEditNumero_13, "caltarixTextEditNumero_13");
            this.caltarixTextEditNumero_13.Name = "caltarixTextEditNumero_13";
            this.caltarixTextEditNumero_13.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // caltarixTextEditNumero_12
            // 
            resources.ApplyResources(this.caltarixTextEditNumero_12, "caltarixTextEditNumero_12");
            this.caltarixTextEditNumero_12.Name = "caltarixTextEditNumero_12";
            this.caltarixTextEditNumero_12.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // caltarixTextEditNumero_11
            // 
            resources.ApplyResources(this.caltarixTextEditNumero_11, "caltarixTextEditNumero_11");
            this.caltarixTextEditNumero_11.Name = "caltarixTextEditNumero_11";
            this.caltarixTextEditNumero_11.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // caltarixTextEditNumero_10
            // 
            resources.ApplyResources(this.caltarixTextEditNumero_10, "caltarixTextEditNumero_10");
            this.caltarixTextEditNumero_10.Name = "caltarixTextEditNumero_10";
            this.caltarixTextEditNumero_10.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // caltarixTextEditNumero_09
            // 
            resources.ApplyResources(this.caltarixTextEditNumero_09, "caltarixTextEditNumero_09");
            this.caltarixTextEditNumero_09.Name = "caltarixTextEditNumero_09";
            this.caltarixTextEditNumero_09.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // caltarixTextEditNumero_08
            // 
            resources.ApplyResources(this.caltarixTextEditNumero_08, "caltarixTextEditNumero_08");
            this.caltarixTextEditNumero_08.Name = "caltarixTextEditNumero_08";
            this.caltarixTextEditNumero_08.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // caltarixTextEditNumero_07
            // 
            resources.ApplyResources(this.caltarixTextEditNumero_07, "caltarixTextEditNumero_07");
            this.caltarixTextEditNumero_07.Name = "caltarixTextEditNumero_07";
            this.caltarixTextEditNumero_07.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // textEdit_10
            // 
            resources.ApplyResources(this.textEdit_10, "textEdit_10");
            this.textEdit_10.Name = "textEdit_10";
            this.textEdit_10.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_09
            // 
            resources.ApplyResources(this.textEdit_09, "textEdit_09");
            this.textEdit_09.Name = "textEdit_09";
            this.textEdit_09.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_08
            // 
            resources.ApplyResources(this.textEdit_08, "textEdit_08");
            this.textEdit_08.Name = "textEdit_08";
            this.textEdit_08.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_07
            // 
            resources.ApplyResources(this.textEdit_07, "textEdit_07");
            this.textEdit_07.Name = "textEdit_07";
            this.textEdit_07.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_06
            // 
            resources.ApplyResources(this.textEdit_06, "textEdit_06");
            this.textEdit_06.Name = "textEdit_06";
            this.textEdit_06.StyleController = this.layoutControl_Principal;
            // 
            // dateEdit_06
            // 
            resources.ApplyResources(this.dateEdit_06, "dateEdit_06");
            this.dateEdit_06.Name = "dateEdit_06";
            this.dateEdit_06.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_06.Properties.Buttons"))))});
            this.dateEdit_06.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_06.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_06.StyleController = this.layoutControl_Principal;
            // 
            // caltarixTextEditNumero_06
            // 
            resources.ApplyResources(this.caltarixTextEditNumero_06, "caltarixTextEditNumero_06");
            this.caltarixTextEditNumero_06.Name = "caltarixTextEditNumero_06";
            this.caltarixTextEditNumero_06.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // dateEdit_05
            // 
            resources.ApplyResources(this.dateEdit_05, "dateEdit_05");
            this.dateEdit_05.Name = "dateEdit_05";
            this.dateEdit_05.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_05.Properties.Buttons"))))});
            this.dateEdit_05.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_05.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_05.StyleController = this.layoutControl_Principal;
            // 
            // dateEdit_04
            // 
            resources.ApplyResources(this.dateEdit_04, "dateEdit_04");
            this.dateEdit_04.Name = "dateEdit_04";
            this.dateEdit_04.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_04.Properties.Buttons"))))});
            this.dateEdit_04.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_04.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_04.StyleController = this.layoutControl_Principal;
            // 
            // dateEdit_03
            // 
            resources.ApplyResources(this.dateEdit_03, "dateEdit_03");
            this.dateEdit_03.Name = "dateEdit_03";
            this.dateEdit_03.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_03.Properties.Buttons"))))});
            this.dateEdit_03.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_03.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_03.StyleController = this.layoutControl_Principal;
            // 
            // dateEdit_02
            // 
            resources.ApplyResources(this.dateEdit_02, "dateEdit_02");
            this.dateEdit_02.Name = "dateEdit_02";
            this.dateEdit_02.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_02.Properties.Buttons"))))});
            this.dateEdit_02.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_02.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_02.StyleController = this.layoutControl_Principal;
            // 
            // dateEdit_01
            // 
            resources.ApplyResources(this.dateEdit_01, "dateEdit_01");
            this.dateEdit_01.Name = "dateEdit_01";
            this.dateEdit_01.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_01.Properties.Buttons"))))});
            this.dateEdit_01.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_01.Properties.CalendarTimeProperties.Buttons"))))});
            this.dateEdit_01.StyleController = this.layoutControl_Principal;
            // 
            // caltarixTextEditNumero_05
            // 
            resources.ApplyResources(this.caltarixTextEditNumero_05, "caltarixTextEditNumero_05");
            this.caltarixTextEditNumero_05.Name = "caltarixTextEditNumero_05";
            this.caltarixTextEditNumero_05.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // caltarixTextEditNumero_04
            // 
            resources.ApplyResources(this.caltarixTextEditNumero_04, "caltarixTextEditNumero_04");
            this.caltarixTextEditNumero_04.Name = "caltarixTextEditNumero_04";
            this.caltarixTextEditNumero_04.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // caltarixTextEditNumero_03
            // 
            resources.ApplyResources(this.caltarixTextEditNumero_03, "caltarixTextEditNumero_03");
            this.caltarixTextEditNumero_03.Name = "caltarixTextEditNumero_03";
            this.caltarixTextEditNumero_03.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // caltarixTextEditNumero_02
            // 
            resources.ApplyResources(this.caltarixTextEditNumero_02, "caltarixTextEditNumero_02");
            this.caltarixTextEditNumero_02.Name = "caltarixTextEditNumero_02";
            this.caltarixTextEditNumero_02.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // caltarixTextEditNumero_01
            // 
            resources.ApplyResources(this.caltarixTextEditNumero_01, "caltarixTextEditNumero_01");
            this.caltarixTextEditNumero_01.Name = "caltarixTextEditNumero_01";
            this.caltarixTextEditNumero_01.Valor = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // textEdit_05
            // 
            resources.ApplyResources(this.textEdit_05, "textEdit_05");
            this.textEdit_05.Name = "textEdit_05";
            this.textEdit_05.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_04
            // 
            resources.ApplyResources(this.textEdit_04, "textEdit_04");
            this.textEdit_04.Name = "textEdit_04";
            this.textEdit_04.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_03
            // 
            resources.ApplyResources(this.textEdit_03, "textEdit_03");
            this.textEdit_03.Name = "textEdit_03";
            this.textEdit_03.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_02
            // 
            resources.ApplyResources(this.textEdit_02, "textEdit_02");
            this.textEdit_02.Name = "textEdit_02";
            this.textEdit_02.StyleController = this.layoutControl_Principal;
            // 
            // textEdit_01
            // 
            resources.ApplyResources(this.textEdit_01, "textEdit_01");
            this.textEdit_01.Name = "textEdit_01";
            this.textEdit_01.StyleController = this.layoutControl_Principal;
            // 
            // Root
            // 
            resources.ApplyResources(this.Root, "Root");
            this.Root.BackgroundImageOptions.ImageKey = resources.GetString("Root.BackgroundImageOptions.ImageKey");
            this.Root.CaptionImageOptions.ImageKey = resources.GetString("Root.CaptionImageOptions.ImageKey");
            this.Root.ContentImageOptions.ImageKey = resources.GetString("Root.ContentImageOptions.ImageKey");
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Texto_01,
            this.layoutControlItem_Texto_02,
            this.layoutControlItem_Texto_03,
            this.layoutControlItem_Texto_04,
            this.layoutControlItem_Texto_05,
            this.layoutControlItem_Texto_06,
            this.layoutControlItem_Texto_07,
            this.layoutControlItem_Texto_08,
            this.layoutControlItem_Texto_09,
            this.layoutControlItem_Texto_10,
            this.emptySpaceItem_Lateral,
            this.layoutControlItem_Numero_01,
            this.layoutControlItem_Numero_02,
            this.layoutControlItem_Numero_03,
            this.layoutControlItem_Numero_04,
            this.layoutControlItem_Numero_05,
            this.layoutControlItem_Numero_06,
            this.layoutControlItem_Data_01,
            this.layoutControlItem_Data_02,
            this.layoutControlItem_Data_03,
            this.layoutControlItem_Data_04,
            this.layoutControlItem_Data_05,
            this.layoutControlItem_Data_06,
            this.layoutControlItem_Numero_07,
            this.layoutControlItem_Numero_08,
            this.layoutControlItem_Numero_09,
            this.layoutControlItem_Numero_10,
            this.layoutControlItem_Numero_11,
            this.layoutControlItem_Numero_12,
            this.layoutControlItem_Numero_13,
            this.layoutControlItem_Numero_14,
            this.layoutControlItem_Numero_15,
            this.layoutControlItem_Numero_16,
            this.layoutControlItem_Data_07,
            this.layoutControlItem_Data_08,
            this.layoutControlItem_Data_09,
            this.layoutControlItem_Data_10,
            this.layoutControlItem_Data_11,
            this.layoutControlItem_Data_12,
            this.layoutControlItem_Data_13,
            this.layoutControlItem_Data_14,
            this.layoutControlItem_Data_15,
            this.layoutControlItem_Data_16,
            this.layoutControlItem_Texto_11,
            this.layoutControlItem_Texto_12,
            this.layoutControlItem_Texto_13,
            this.layoutControlItem_Texto_14,
            this.layoutControlItem_Texto_15,
            this.layoutControlItem_Texto_16,
            this.emptySpaceItem4,
            this.layoutControlItem_Check_01,
            this.layoutControlItem_Check_02,
            this.layoutControlItem_Check_03,
            this.layoutControlItem_Check_04,
            this.layoutControlItem_Check_05,
            this.layoutControlItem_Check_06,
            this.layoutControlItem_Check_08,
            this.layoutControlItem_Check_09,
            this.layoutControlItem_Check_10,
            this.layoutControlItem_Check_11,
            this.layoutControlItem_Check_12,
            this.layoutControlItem_Check_13,
            this.layoutControlItem_Check_14,
            this.layoutControlItem_Check_15,
            this.layoutControlItem_Check_16,
            this.layoutControlItem_Texto_17,
            this.layoutControlItem_Texto_18,
            this.layoutControlItem_Texto_19,
            this.layoutControlItem_Texto_20,
            this.layoutControlItem_Numero_17,
            this.layoutControlItem_Numero_18,
            this.layoutControlItem_Numero_19,
            this.layoutControlItem_Numero_20,
            this.layoutControlItem_Data_17,
            this.layoutControlItem_Data_18,
            this.layoutControlItem_Data_19,
            this.layoutControlItem_Data_20,
            this.layoutControlItem_Check_07,
            this.layoutControlItem_Check_17,
            this.layoutControlItem_Check_18,
            this.layoutControlItem_Check_19,
            this.layoutControlItem_Check_20,
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(554, 1499);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Texto_01
            // 
            resources.ApplyResources(this.layoutControlItem_Texto_01, "layoutControlItem_Texto_01");
            this.layoutControlItem_Texto_01.Control = this.textEdit_01;
            this.layoutControlItem_Texto_01.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Texto_01.ImageOptions.ImageKey");
            this.layoutControlItem_Texto_01.Location = new System.Drawing.Point(0, 45);
            this.layoutControlItem_Texto_01.Name = "layoutControlItem_Texto_01";
            this.layoutControlItem_Texto_01.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Texto_01.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Texto_02
            // 
            resources.ApplyResources(this.layoutControlItem_Texto_02, "layoutControlItem_Texto_02");
            this.layoutControlItem_Texto_02.Control = this.textEdit_02;
            this.layoutControlItem_Texto_02.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Texto_02.ImageOptions.ImageKey");
            this.layoutControlItem_Texto_02.Location = new System.Drawing.Point(0, 69);
            this.layoutControlItem_Texto_02.Name = "layoutControlItem_Texto_02";
            this.layoutControlItem_Texto_02.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Texto_02.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Texto_03
            // 
            resources.ApplyResources(this.layoutControlItem_Texto_03, "layoutControlItem_Texto_03");
            this.layoutControlItem_Texto_03.Control = this.textEdit_03;
            this.layoutControlItem_Texto_03.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Texto_03.ImageOptions.ImageKey");
            this.layoutControlItem_Texto_03.Location = new System.Drawing.Point(0, 93);
            this.layoutControlItem_Texto_03.Name = "layoutControlItem_Texto_03";
            this.layoutControlItem_Texto_03.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Texto_03.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Texto_04
            // 
            resources.ApplyResources(this.layoutControlItem_Texto_04, "layoutControlItem_Texto_04");
            this.layoutControlItem_Texto_04.Control = this.textEdit_04;
            this.layoutControlItem_Texto_04.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Texto_04.ImageOptions.ImageKey");
            this.layoutControlItem_Texto_04.Location = new System.Drawing.Point(0, 117);
            this.layoutControlItem_Texto_04.Name = "layoutControlItem_Texto_04";
            this.layoutControlItem_Texto_04.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Texto_04.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Texto_05
            // 
            resources.ApplyResources(this.layoutControlItem_Texto_05, "layoutControlItem_Texto_05");
            this.layoutControlItem_Texto_05.Control = this.textEdit_05;
            this.layoutControlItem_Texto_05.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Texto_05.ImageOptions.ImageKey");
            this.layoutControlItem_Texto_05.Location = new System.Drawing.Point(0, 141);
            this.layoutControlItem_Texto_05.Name = "layoutControlItem_Texto_05";
            this.layoutControlItem_Texto_05.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Texto_05.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Texto_06
            // 
            resources.ApplyResources(this.layoutControlItem_Texto_06, "layoutControlItem_Texto_06");
            this.layoutControlItem_Texto_06.Control = this.textEdit_06;
            this.layoutControlItem_Texto_06.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Texto_06.ImageOptions.ImageKey");
            this.layoutControlItem_Texto_06.Location = new System.Drawing.Point(0, 165);
            this.layoutControlItem_Texto_06.Name = "layoutControlItem_Texto_06";
            this.layoutControlItem_Texto_06.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Texto_06.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Texto_07
            // 
            resources.ApplyResources(this.layoutControlItem_Texto_07, "layoutControlItem_Texto_07");
            this.layoutControlItem_Texto_07.Control = this.textEdit_07;
            this.layoutControlItem_Texto_07.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Texto_07.ImageOptions.ImageKey");
            this.layoutControlItem_Texto_07.Location = new System.Drawing.Point(0, 189);
            this.layoutControlItem_Texto_07.Name = "layoutControlItem_Texto_07";
            this.layoutControlItem_Texto_07.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Texto_07.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Texto_08
            // 
            resources.ApplyResources(this.layoutControlItem_Texto_08, "layoutControlItem_Texto_08");
            this.layoutControlItem_Texto_08.Control = this.textEdit_08;
            this.layoutControlItem_Texto_08.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Texto_08.ImageOptions.ImageKey");
            this.layoutControlItem_Texto_08.Location = new System.Drawing.Point(0, 213);
            this.layoutControlItem_Texto_08.Name = "layoutControlItem_Texto_08";
            this.layoutControlItem_Texto_08.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Texto_08.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Texto_09
            // 
            resources.ApplyResources(this.layoutControlItem_Texto_09, "layoutControlItem_Texto_09");
            this.layoutControlItem_Texto_09.Control = this.textEdit_09;
            this.layoutControlItem_Texto_09.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Texto_09.ImageOptions.ImageKey");
            this.layoutControlItem_Texto_09.Location = new System.Drawing.Point(0, 237);
            this.layoutControlItem_Texto_09.Name = "layoutControlItem_Texto_09";
            this.layoutControlItem_Texto_09.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Texto_09.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Texto_10
            // 
            resources.ApplyResources(this.layoutControlItem_Texto_10, "layoutControlItem_Texto_10");
            this.layoutControlItem_Texto_10.Control = this.textEdit_10;
            this.layoutControlItem_Texto_10.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Texto_10.ImageOptions.ImageKey");
            this.layoutControlItem_Texto_10.Location = new System.Drawing.Point(0, 261);
            this.layoutControlItem_Texto_10.Name = "layoutControlItem_Texto_10";
            this.layoutControlItem_Texto_10.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Texto_10.TextSize = new System.Drawing.Size(148, 13);
            // 
            // emptySpaceItem_Lateral
            // 
            resources.ApplyResources(this.emptySpaceItem_Lateral, "emptySpaceItem_Lateral");
            this.emptySpaceItem_Lateral.Location = new System.Drawing.Point(528, 525);
            this.emptySpaceItem_Lateral.Name = "emptySpaceItem_Lateral";
            this.emptySpaceItem_Lateral.Size = new System.Drawing.Size(22, 480);
            // 
            // layoutControlItem_Numero_01
            // 
            resources.ApplyResources(this.layoutControlItem_Numero_01, "layoutControlItem_Numero_01");
            this.layoutControlItem_Numero_01.Control = this.caltarixTextEditNumero_01;
            this.layoutControlItem_Numero_01.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero_01.ImageOptions.ImageKey");
            this.layoutControlItem_Numero_01.Location = new System.Drawing.Point(0, 525);
            this.layoutControlItem_Numero_01.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_01.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_01.Name = "layoutControlItem_Numero_01";
            this.layoutControlItem_Numero_01.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_01.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Numero_01.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Numero_02
            // 
            resources.ApplyResources(this.layoutControlItem_Numero_02, "layoutControlItem_Numero_02");
            this.layoutControlItem_Numero_02.Control = this.caltarixTextEditNumero_02;
            this.layoutControlItem_Numero_02.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero_02.ImageOptions.ImageKey");
            this.layoutControlItem_Numero_02.Location = new System.Drawing.Point(264, 525);
            this.layoutControlItem_Numero_02.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_02.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_02.Name = "layoutControlItem_Numero_02";
            this.layoutControlItem_Numero_02.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_02.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Numero_02.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Numero_03
            // 
            resources.ApplyResources(this.layoutControlItem_Numero_03, "layoutControlItem_Numero_03");
            this.layoutControlItem_Numero_03.Control = this.caltarixTextEditNumero_03;
            this.layoutControlItem_Numero_03.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero_03.ImageOptions.ImageKey");
            this.layoutControlItem_Numero_03.Location = new System.Drawing.Point(0, 549);
            this.layoutControlItem_Numero_03.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_03.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_03.Name = "layoutControlItem_Numero_03";
            this.layoutControlItem_Numero_03.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_03.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Numero_03.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Numero_04
            // 
            resources.ApplyResources(this.layoutControlItem_Numero_04, "layoutControlItem_Numero_04");
            this.layoutControlItem_Numero_04.Control = this.caltarixTextEditNumero_04;
            this.layoutControlItem_Numero_04.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero_04.ImageOptions.ImageKey");
            this.layoutControlItem_Numero_04.Location = new System.Drawing.Point(264, 549);
            this.layoutControlItem_Numero_04.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_04.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_04.Name = "layoutControlItem_Numero_04";
            this.layoutControlItem_Numero_04.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_04.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Numero_04.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Numero_05
            // 
            resources.ApplyResources(this.layoutControlItem_Numero_05, "layoutControlItem_Numero_05");
            this.layoutControlItem_Numero_05.Control = this.caltarixTextEditNumero_05;
            this.layoutControlItem_Numero_05.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero_05.ImageOptions.ImageKey");
            this.layoutControlItem_Numero_05.Location = new System.Drawing.Point(0, 573);
            this.layoutControlItem_Numero_05.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_05.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_05.Name = "layoutControlItem_Numero_05";
            this.layoutControlItem_Numero_05.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_05.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Numero_05.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Numero_06
            // 
            resources.ApplyResources(this.layoutControlItem_Numero_06, "layoutControlItem_Numero_06");
            this.layoutControlItem_Numero_06.Control = this.caltarixTextEditNumero_06;
            this.layoutControlItem_Numero_06.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero_06.ImageOptions.ImageKey");
            this.layoutControlItem_Numero_06.Location = new System.Drawing.Point(264, 573);
            this.layoutControlItem_Numero_06.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_06.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_06.Name = "layoutControlItem_Numero_06";
            this.layoutControlItem_Numero_06.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_06.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Numero_06.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Data_01
            // 
            resources.ApplyResources(this.layoutControlItem_Data_01, "layoutControlItem_Data_01");
            this.layoutControlItem_Data_01.Control = this.dateEdit_01;
            this.layoutControlItem_Data_01.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Data_01.ImageOptions.ImageKey");
            this.layoutControlItem_Data_01.Location = new System.Drawing.Point(0, 765);
            this.layoutControlItem_Data_01.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_01.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_01.Name = "layoutControlItem_Data_01";
            this.layoutControlItem_Data_01.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_01.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_01.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Data_02
            // 
            resources.ApplyResources(this.layoutControlItem_Data_02, "layoutControlItem_Data_02");
            this.layoutControlItem_Data_02.Control = this.dateEdit_02;
            this.layoutControlItem_Data_02.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Data_02.ImageOptions.ImageKey");
            this.layoutControlItem_Data_02.Location = new System.Drawing.Point(264, 765);
            this.layoutControlItem_Data_02.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_02.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_02.Name = "layoutControlItem_Data_02";
            this.layoutControlItem_Data_02.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_02.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_02.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Data_03
            // 
            resources.ApplyResources(this.layoutControlItem_Data_03, "layoutControlItem_Data_03");
            this.layoutControlItem_Data_03.Control = this.dateEdit_03;
            this.layoutControlItem_Data_03.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Data_03.ImageOptions.ImageKey");
            this.layoutControlItem_Data_03.Location = new System.Drawing.Point(0, 789);
            this.layoutControlItem_Data_03.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_03.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_03.Name = "layoutControlItem_Data_03";
            this.layoutControlItem_Data_03.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_03.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_03.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Data_04
            // 
            resources.ApplyResources(this.layoutControlItem_Data_04, "layoutControlItem_Data_04");
            this.layoutControlItem_Data_04.Control = this.dateEdit_04;
            this.layoutControlItem_Data_04.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Data_04.ImageOptions.ImageKey");
            this.layoutControlItem_Data_04.Location = new System.Drawing.Point(264, 789);
            this.layoutControlItem_Data_04.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_04.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_04.Name = "layoutControlItem_Data_04";
            this.layoutControlItem_Data_04.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_04.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_04.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Data_05
            // 
            resources.ApplyResources(this.layoutControlItem_Data_05, "layoutControlItem_Data_05");
            this.layoutControlItem_Data_05.Control = this.dateEdit_05;
            this.layoutControlItem_Data_05.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Data_05.ImageOptions.ImageKey");
            this.layoutControlItem_Data_05.Location = new System.Drawing.Point(0, 813);
            this.layoutControlItem_Data_05.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_05.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_05.Name = "layoutControlItem_Data_05";
            this.layoutControlItem_Data_05.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_05.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_05.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Data_06
            // 
            resources.ApplyResources(this.layoutControlItem_Data_06, "layoutControlItem_Data_06");
            this.layoutControlItem_Data_06.Control = this.dateEdit_06;
            this.layoutControlItem_Data_06.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Data_06.ImageOptions.ImageKey");
            this.layoutControlItem_Data_06.Location = new System.Drawing.Point(264, 813);
            this.layoutControlItem_Data_06.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_06.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_06.Name = "layoutControlItem_Data_06";
            this.layoutControlItem_Data_06.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_06.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_06.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Numero_07
            // 
            resources.ApplyResources(this.layoutControlItem_Numero_07, "layoutControlItem_Numero_07");
            this.layoutControlItem_Numero_07.Control = this.caltarixTextEditNumero_07;
            this.layoutControlItem_Numero_07.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero_07.ImageOptions.ImageKey");
            this.layoutControlItem_Numero_07.Location = new System.Drawing.Point(0, 597);
            this.layoutControlItem_Numero_07.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_07.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_07.Name = "layoutControlItem_Numero_07";
            this.layoutControlItem_Numero_07.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_07.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Numero_07.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Numero_08
            // 
            resources.ApplyResources(this.layoutControlItem_Numero_08, "layoutControlItem_Numero_08");
            this.layoutControlItem_Numero_08.Control = this.caltarixTextEditNumero_08;
            this.layoutControlItem_Numero_08.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero_08.ImageOptions.ImageKey");
            this.layoutControlItem_Numero_08.Location = new System.Drawing.Point(264, 597);
            this.layoutControlItem_Numero_08.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_08.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_08.Name = "layoutControlItem_Numero_08";
            this.layoutControlItem_Numero_08.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_08.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Numero_08.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Numero_09
            // 
            resources.ApplyResources(this.layoutControlItem_Numero_09, "layoutControlItem_Numero_09");
            this.layoutControlItem_Numero_09.Control = this.caltarixTextEditNumero_09;
            this.layoutControlItem_Numero_09.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero_09.ImageOptions.ImageKey");
            this.layoutControlItem_Numero_09.Location = new System.Drawing.Point(0, 621);
            this.layoutControlItem_Numero_09.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_09.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_09.Name = "layoutControlItem_Numero_09";
            this.layoutControlItem_Numero_09.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_09.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Numero_09.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Numero_10
            // 
            resources.ApplyResources(this.layoutControlItem_Numero_10, "layoutControlItem_Numero_10");
            this.layoutControlItem_Numero_10.Control = this.caltarixTextEditNumero_10;
            this.layoutControlItem_Numero_10.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero_10.ImageOptions.ImageKey");
            this.layoutControlItem_Numero_10.Location = new System.Drawing.Point(264, 621);
            this.layoutControlItem_Numero_10.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_10.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_10.Name = "layoutControlItem_Numero_10";
            this.layoutControlItem_Numero_10.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Numero_10.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Numero_11
            // 
            resources.ApplyResources(this.layoutControlItem_Numero_11, "layoutControlItem_Numero_11");
            this.layoutControlItem_Numero_11.Control = this.caltarixTextEditNumero_11;
            this.layoutControlItem_Numero_11.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero_11.ImageOptions.ImageKey");
            this.layoutControlItem_Numero_11.Location = new System.Drawing.Point(0, 645);
            this.layoutControlItem_Numero_11.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_11.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_11.Name = "layoutControlItem_Numero_11";
            this.layoutControlItem_Numero_11.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Numero_11.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Numero_12
            // 
            resources.ApplyResources(this.layoutControlItem_Numero_12, "layoutControlItem_Numero_12");
            this.layoutControlItem_Numero_12.Control = this.caltarixTextEditNumero_12;
            this.layoutControlItem_Numero_12.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero_12.ImageOptions.ImageKey");
            this.layoutControlItem_Numero_12.Location = new System.Drawing.Point(264, 645);
            this.layoutControlItem_Numero_12.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_12.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_12.Name = "layoutControlItem_Numero_12";
            this.layoutControlItem_Numero_12.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Numero_12.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Numero_13
            // 
            resources.ApplyResources(this.layoutControlItem_Numero_13, "layoutControlItem_Numero_13");
            this.layoutControlItem_Numero_13.Control = this.caltarixTextEditNumero_13;
            this.layoutControlItem_Numero_13.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero_13.ImageOptions.ImageKey");
            this.layoutControlItem_Numero_13.Location = new System.Drawing.Point(0, 669);
            this.layoutControlItem_Numero_13.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_13.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_13.Name = "layoutControlItem_Numero_13";
            this.layoutControlItem_Numero_13.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Numero_13.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Numero_14
            // 
            resources.ApplyResources(this.layoutControlItem_Numero_14, "layoutControlItem_Numero_14");
            this.layoutControlItem_Numero_14.Control = this.caltarixTextEditNumero_14;
            this.layoutControlItem_Numero_14.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero_14.ImageOptions.ImageKey");
            this.layoutControlItem_Numero_14.Location = new System.Drawing.Point(264, 669);
            this.layoutControlItem_Numero_14.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_14.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_14.Name = "layoutControlItem_Numero_14";
            this.layoutControlItem_Numero_14.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Numero_14.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Numero_15
            // 
            resources.ApplyResources(this.layoutControlItem_Numero_15, "layoutControlItem_Numero_15");
            this.layoutControlItem_Numero_15.Control = this.caltarixTextEditNumero_15;
            this.layoutControlItem_Numero_15.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero_15.ImageOptions.ImageKey");
            this.layoutControlItem_Numero_15.Location = new System.Drawing.Point(0, 693);
            this.layoutControlItem_Numero_15.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_15.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_15.Name = "layoutControlItem_Numero_15";
            this.layoutControlItem_Numero_15.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Numero_15.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Numero_16
            // 
            resources.ApplyResources(this.layoutControlItem_Numero_16, "layoutControlItem_Numero_16");
            this.layoutControlItem_Numero_16.Control = this.caltarixTextEditNumero_16;
            this.layoutControlItem_Numero_16.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero_16.ImageOptions.ImageKey");
            this.layoutControlItem_Numero_16.Location = new System.Drawing.Point(264, 693);
            this.layoutControlItem_Numero_16.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_16.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_16.Name = "layoutControlItem_Numero_16";
            this.layoutControlItem_Numero_16.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Numero_16.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Data_07
            // 
            resources.ApplyResources(this.layoutControlItem_Data_07, "layoutControlItem_Data_07");
            this.layoutControlItem_Data_07.Control = this.dateEdit_07;
            this.layoutControlItem_Data_07.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Data_07.ImageOptions.ImageKey");
            this.layoutControlItem_Data_07.Location = new System.Drawing.Point(0, 837);
            this.layoutControlItem_Data_07.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_07.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_07.Name = "layoutControlItem_Data_07";
            this.layoutControlItem_Data_07.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_07.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_07.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Data_08
            // 
            resources.ApplyResources(this.layoutControlItem_Data_08, "layoutControlItem_Data_08");
            this.layoutControlItem_Data_08.Control = this.dateEdit_08;
            this.layoutControlItem_Data_08.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Data_08.ImageOptions.ImageKey");
            this.layoutControlItem_Data_08.Location = new System.Drawing.Point(264, 837);
            this.layoutControlItem_Data_08.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_08.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_08.Name = "layoutControlItem_Data_08";
            this.layoutControlItem_Data_08.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_08.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_08.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Data_09
            // 
            resources.ApplyResources(this.layoutControlItem_Data_09, "layoutControlItem_Data_09");
            this.layoutControlItem_Data_09.Control = this.dateEdit_09;
            this.layoutControlItem_Data_09.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Data_09.ImageOptions.ImageKey");
            this.layoutControlItem_Data_09.Location = new System.Drawing.Point(0, 861);
            this.layoutControlItem_Data_09.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_09.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_09.Name = "layoutControlItem_Data_09";
            this.layoutControlItem_Data_09.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_09.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_09.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Data_10
            // 
            resources.ApplyResources(this.layoutControlItem_Data_10, "layoutControlItem_Data_10");
            this.layoutControlItem_Data_10.Control = this.dateEdit_10;
            this.layoutControlItem_Data_10.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Data_10.ImageOptions.ImageKey");
            this.layoutControlItem_Data_10.Location = new System.Drawing.Point(264, 861);
            this.layoutControlItem_Data_10.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_10.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_10.Name = "layoutControlItem_Data_10";
            this.layoutControlItem_Data_10.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_10.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Data_11
            // 
            resources.ApplyResources(this.layoutControlItem_Data_11, "layoutControlItem_Data_11");
            this.layoutControlItem_Data_11.Control = this.dateEdit_11;
            this.layoutControlItem_Data_11.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Data_11.ImageOptions.ImageKey");
            this.layoutControlItem_Data_11.Location = new System.Drawing.Point(0, 885);
            this.layoutControlItem_Data_11.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_11.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_11.Name = "layoutControlItem_Data_11";
            this.layoutControlItem_Data_11.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_11.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Data_12
            // 
            resources.ApplyResources(this.layoutControlItem_Data_12, "layoutControlItem_Data_12");
            this.layoutControlItem_Data_12.Control = this.dateEdit_12;
            this.layoutControlItem_Data_12.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Data_12.ImageOptions.ImageKey");
            this.layoutControlItem_Data_12.Location = new System.Drawing.Point(264, 885);
            this.layoutControlItem_Data_12.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_12.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_12.Name = "layoutControlItem_Data_12";
            this.layoutControlItem_Data_12.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_12.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Data_13
            // 
            resources.ApplyResources(this.layoutControlItem_Data_13, "layoutControlItem_Data_13");
            this.layoutControlItem_Data_13.Control = this.dateEdit_13;
            this.layoutControlItem_Data_13.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Data_13.ImageOptions.ImageKey");
            this.layoutControlItem_Data_13.Location = new System.Drawing.Point(0, 909);
            this.layoutControlItem_Data_13.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_13.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_13.Name = "layoutControlItem_Data_13";
            this.layoutControlItem_Data_13.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_13.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Data_14
            // 
            resources.ApplyResources(this.layoutControlItem_Data_14, "layoutControlItem_Data_14");
            this.layoutControlItem_Data_14.Control = this.dateEdit_14;
            this.layoutControlItem_Data_14.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Data_14.ImageOptions.ImageKey");
            this.layoutControlItem_Data_14.Location = new System.Drawing.Point(264, 909);
            this.layoutControlItem_Data_14.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_14.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_14.Name = "layoutControlItem_Data_14";
            this.layoutControlItem_Data_14.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_14.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Data_15
            // 
            resources.ApplyResources(this.layoutControlItem_Data_15, "layoutControlItem_Data_15");
            this.layoutControlItem_Data_15.Control = this.dateEdit_15;
            this.layoutControlItem_Data_15.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Data_15.ImageOptions.ImageKey");
            this.layoutControlItem_Data_15.Location = new System.Drawing.Point(0, 933);
            this.layoutControlItem_Data_15.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_15.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_15.Name = "layoutControlItem_Data_15";
            this.layoutControlItem_Data_15.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_15.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Data_16
            // 
            resources.ApplyResources(this.layoutControlItem_Data_16, "layoutControlItem_Data_16");
            this.layoutControlItem_Data_16.Control = this.dateEdit_16;
            this.layoutControlItem_Data_16.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Data_16.ImageOptions.ImageKey");
            this.layoutControlItem_Data_16.Location = new System.Drawing.Point(264, 933);
            this.layoutControlItem_Data_16.MaxSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_16.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_16.Name = "layoutControlItem_Data_16";
            this.layoutControlItem_Data_16.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_16.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Texto_11
            // 
            resources.ApplyResources(this.layoutControlItem_Texto_11, "layoutControlItem_Texto_11");
            this.layoutControlItem_Texto_11.Control = this.textEdit_11;
            this.layoutControlItem_Texto_11.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Texto_11.ImageOptions.ImageKey");
            this.layoutControlItem_Texto_11.Location = new System.Drawing.Point(0, 285);
            this.layoutControlItem_Texto_11.Name = "layoutControlItem_Texto_11";
            this.layoutControlItem_Texto_11.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Texto_11.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Texto_12
            // 
            resources.ApplyResources(this.layoutControlItem_Texto_12, "layoutControlItem_Texto_12");
            this.layoutControlItem_Texto_12.Control = this.textEdit_12;
            this.layoutControlItem_Texto_12.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Texto_12.ImageOptions.ImageKey");
            this.layoutControlItem_Texto_12.Location = new System.Drawing.Point(0, 309);
            this.layoutControlItem_Texto_12.Name = "layoutControlItem_Texto_12";
            this.layoutControlItem_Texto_12.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Texto_12.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Texto_13
            // 
            resources.ApplyResources(this.layoutControlItem_Texto_13, "layoutControlItem_Texto_13");
            this.layoutControlItem_Texto_13.Control = this.textEdit_13;
            this.layoutControlItem_Texto_13.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Texto_13.ImageOptions.ImageKey");
            this.layoutControlItem_Texto_13.Location = new System.Drawing.Point(0, 333);
            this.layoutControlItem_Texto_13.Name = "layoutControlItem_Texto_13";
            this.layoutControlItem_Texto_13.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Texto_13.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Texto_14
            // 
            resources.ApplyResources(this.layoutControlItem_Texto_14, "layoutControlItem_Texto_14");
            this.layoutControlItem_Texto_14.Control = this.textEdit_14;
            this.layoutControlItem_Texto_14.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Texto_14.ImageOptions.ImageKey");
            this.layoutControlItem_Texto_14.Location = new System.Drawing.Point(0, 357);
            this.layoutControlItem_Texto_14.Name = "layoutControlItem_Texto_14";
            this.layoutControlItem_Texto_14.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Texto_14.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Texto_15
            // 
            resources.ApplyResources(this.layoutControlItem_Texto_15, "layoutControlItem_Texto_15");
            this.layoutControlItem_Texto_15.Control = this.textEdit_15;
            this.layoutControlItem_Texto_15.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Texto_15.ImageOptions.ImageKey");
            this.layoutControlItem_Texto_15.Location = new System.Drawing.Point(0, 381);
            this.layoutControlItem_Texto_15.Name = "layoutControlItem_Texto_15";
            this.layoutControlItem_Texto_15.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Texto_15.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Texto_16
            // 
            resources.ApplyResources(this.layoutControlItem_Texto_16, "layoutControlItem_Texto_16");
            this.layoutControlItem_Texto_16.Control = this.textEdit_16;
            this.layoutControlItem_Texto_16.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Texto_16.ImageOptions.ImageKey");
            this.layoutControlItem_Texto_16.Location = new System.Drawing.Point(0, 405);
            this.layoutControlItem_Texto_16.Name = "layoutControlItem_Texto_16";
            this.layoutControlItem_Texto_16.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Texto_16.TextSize = new System.Drawing.Size(148, 13);
            // 
            // emptySpaceItem4
            // 
            resources.ApplyResources(this.emptySpaceItem4, "emptySpaceItem4");
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 1485);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(550, 10);
            // 
            // layoutControlItem_Check_01
            // 
            resources.ApplyResources(this.layoutControlItem_Check_01, "layoutControlItem_Check_01");
            this.layoutControlItem_Check_01.Control = this.checkEdit_01;
            this.layoutControlItem_Check_01.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Check_01.ImageOptions.ImageKey");
            this.layoutControlItem_Check_01.Location = new System.Drawing.Point(0, 1005);
            this.layoutControlItem_Check_01.Name = "layoutControlItem_Check_01";
            this.layoutControlItem_Check_01.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Check_01.TextVisible = false;
            // 
            // layoutControlItem_Check_02
            // 
            resources.ApplyResources(this.layoutControlItem_Check_02, "layoutControlItem_Check_02");
            this.layoutControlItem_Check_02.Control = this.checkEdit_02;
            this.layoutControlItem_Check_02.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Check_02.ImageOptions.ImageKey");
            this.layoutControlItem_Check_02.Location = new System.Drawing.Point(0, 1029);
            this.layoutControlItem_Check_02.Name = "layoutControlItem_Check_02";
            this.layoutControlItem_Check_02.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Check_02.TextVisible = false;
            // 
            // layoutControlItem_Check_03
            // 
            resources.ApplyResources(this.layoutControlItem_Check_03, "layoutControlItem_Check_03");
            this.layoutControlItem_Check_03.Control = this.checkEdit_03;
            this.layoutControlItem_Check_03.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Check_03.ImageOptions.ImageKey");
            this.layoutControlItem_Check_03.Location = new System.Drawing.Point(0, 1053);
            this.layoutControlItem_Check_03.Name = "layoutControlItem_Check_03";
            this.layoutControlItem_Check_03.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Check_03.TextVisible = false;
            // 
            // layoutControlItem_Check_04
            // 
            resources.ApplyResources(this.layoutControlItem_Check_04, "layoutControlItem_Check_04");
            this.layoutControlItem_Check_04.Control = this.checkEdit_04;
            this.layoutControlItem_Check_04.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Check_04.ImageOptions.ImageKey");
            this.layoutControlItem_Check_04.Location = new System.Drawing.Point(0, 1077);
            this.layoutControlItem_Check_04.Name = "layoutControlItem_Check_04";
            this.layoutControlItem_Check_04.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Check_04.TextVisible = false;
            // 
            // layoutControlItem_Check_05
            // 
            resources.ApplyResources(this.layoutControlItem_Check_05, "layoutControlItem_Check_05");
            this.layoutControlItem_Check_05.Control = this.checkEdit_05;
            this.layoutControlItem_Check_05.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Check_05.ImageOptions.ImageKey");
            this.layoutControlItem_Check_05.Location = new System.Drawing.Point(0, 1101);
            this.layoutControlItem_Check_05.Name = "layoutControlItem_Check_05";
            this.layoutControlItem_Check_05.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Check_05.TextVisible = false;
            // 
            // layoutControlItem_Check_06
            // 
            resources.ApplyResources(this.layoutControlItem_Check_06, "layoutControlItem_Check_06");
            this.layoutControlItem_Check_06.Control = this.checkEdit_06;
            this.layoutControlItem_Check_06.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Check_06.ImageOptions.ImageKey");
            this.layoutControlItem_Check_06.Location = new System.Drawing.Point(0, 1125);
            this.layoutControlItem_Check_06.Name = "layoutControlItem_Check_06";
            this.layoutControlItem_Check_06.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Check_06.TextVisible = false;
            // 
            // layoutControlItem_Check_08
            // 
            resources.ApplyResources(this.layoutControlItem_Check_08, "layoutControlItem_Check_08");
            this.layoutControlItem_Check_08.Control = this.checkEdit_08;
            this.layoutControlItem_Check_08.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Check_08.ImageOptions.ImageKey");
            this.layoutControlItem_Check_08.Location = new System.Drawing.Point(0, 1173);
            this.layoutControlItem_Check_08.Name = "layoutControlItem_Check_08";
            this.layoutControlItem_Check_08.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Check_08.TextVisible = false;
            // 
            // layoutControlItem_Check_09
            // 
            resources.ApplyResources(this.layoutControlItem_Check_09, "layoutControlItem_Check_09");
            this.layoutControlItem_Check_09.Control = this.checkEdit_09;
            this.layoutControlItem_Check_09.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Check_09.ImageOptions.ImageKey");
            this.layoutControlItem_Check_09.Location = new System.Drawing.Point(0, 1197);
            this.layoutControlItem_Check_09.Name = "layoutControlItem_Check_09";
            this.layoutControlItem_Check_09.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Check_09.TextVisible = false;
            // 
            // layoutControlItem_Check_10
            // 
            resources.ApplyResources(this.layoutControlItem_Check_10, "layoutControlItem_Check_10");
            this.layoutControlItem_Check_10.Control = this.checkEdit_10;
            this.layoutControlItem_Check_10.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Check_10.ImageOptions.ImageKey");
            this.layoutControlItem_Check_10.Location = new System.Drawing.Point(0, 1221);
            this.layoutControlItem_Check_10.Name = "layoutControlItem_Check_10";
            this.layoutControlItem_Check_10.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Check_10.TextVisible = false;
            // 
            // layoutControlItem_Check_11
            // 
            resources.ApplyResources(this.layoutControlItem_Check_11, "layoutControlItem_Check_11");
            this.layoutControlItem_Check_11.Control = this.checkEdit_11;
            this.layoutControlItem_Check_11.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Check_11.ImageOptions.ImageKey");
            this.layoutControlItem_Check_11.Location = new System.Drawing.Point(0, 1245);
            this.layoutControlItem_Check_11.Name = "layoutControlItem_Check_11";
            this.layoutControlItem_Check_11.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Check_11.TextVisible = false;
            // 
            // layoutControlItem_Check_12
            // 
            resources.ApplyResources(this.layoutControlItem_Check_12, "layoutControlItem_Check_12");
            this.layoutControlItem_Check_12.Control = this.checkEdit_12;
            this.layoutControlItem_Check_12.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Check_12.ImageOptions.ImageKey");
            this.layoutControlItem_Check_12.Location = new System.Drawing.Point(0, 1269);
            this.layoutControlItem_Check_12.Name = "layoutControlItem_Check_12";
            this.layoutControlItem_Check_12.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Check_12.TextVisible = false;
            // 
            // layoutControlItem_Check_13
            // 
            resources.ApplyResources(this.layoutControlItem_Check_13, "layoutControlItem_Check_13");
            this.layoutControlItem_Check_13.Control = this.checkEdit_13;
            this.layoutControlItem_Check_13.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Check_13.ImageOptions.ImageKey");
            this.layoutControlItem_Check_13.Location = new System.Drawing.Point(0, 1293);
            this.layoutControlItem_Check_13.Name = "layoutControlItem_Check_13";
            this.layoutControlItem_Check_13.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Check_13.TextVisible = false;
            // 
            // layoutControlItem_Check_14
            // 
            resources.ApplyResources(this.layoutControlItem_Check_14, "layoutControlItem_Check_14");
            this.layoutControlItem_Check_14.Control = this.checkEdit_14;
            this.layoutControlItem_Check_14.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Check_14.ImageOptions.ImageKey");
            this.layoutControlItem_Check_14.Location = new System.Drawing.Point(0, 1317);
            this.layoutControlItem_Check_14.Name = "layoutControlItem_Check_14";
            this.layoutControlItem_Check_14.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Check_14.TextVisible = false;
            // 
            // layoutControlItem_Check_15
            // 
            resources.ApplyResources(this.layoutControlItem_Check_15, "layoutControlItem_Check_15");
            this.layoutControlItem_Check_15.Control = this.checkEdit_15;
            this.layoutControlItem_Check_15.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Check_15.ImageOptions.ImageKey");
            this.layoutControlItem_Check_15.Location = new System.Drawing.Point(0, 1341);
            this.layoutControlItem_Check_15.Name = "layoutControlItem_Check_15";
            this.layoutControlItem_Check_15.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Check_15.TextVisible = false;
            // 
            // layoutControlItem_Check_16
            // 
            resources.ApplyResources(this.layoutControlItem_Check_16, "layoutControlItem_Check_16");
            this.layoutControlItem_Check_16.Control = this.checkEdit_16;
            this.layoutControlItem_Check_16.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Check_16.ImageOptions.ImageKey");
            this.layoutControlItem_Check_16.Location = new System.Drawing.Point(0, 1365);
            this.layoutControlItem_Check_16.Name = "layoutControlItem_Check_16";
            this.layoutControlItem_Check_16.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Check_16.TextVisible = false;
            // 
            // layoutControlItem_Texto_17
            // 
            resources.ApplyResources(this.layoutControlItem_Texto_17, "layoutControlItem_Texto_17");
            this.layoutControlItem_Texto_17.Control = this.textEdit_17;
            this.layoutControlItem_Texto_17.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Texto_17.ImageOptions.ImageKey");
            this.layoutControlItem_Texto_17.Location = new System.Drawing.Point(0, 429);
            this.layoutControlItem_Texto_17.Name = "layoutControlItem_Texto_17";
            this.layoutControlItem_Texto_17.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Texto_17.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Texto_18
            // 
            resources.ApplyResources(this.layoutControlItem_Texto_18, "layoutControlItem_Texto_18");
            this.layoutControlItem_Texto_18.Control = this.textEdit_18;
            this.layoutControlItem_Texto_18.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Texto_18.ImageOptions.ImageKey");
            this.layoutControlItem_Texto_18.Location = new System.Drawing.Point(0, 453);
            this.layoutControlItem_Texto_18.Name = "layoutControlItem_Texto_18";
            this.layoutControlItem_Texto_18.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Texto_18.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Texto_19
            // 
            resources.ApplyResources(this.layoutControlItem_Texto_19, "layoutControlItem_Texto_19");
            this.layoutControlItem_Texto_19.Control = this.textEdit_19;
            this.layoutControlItem_Texto_19.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Texto_19.ImageOptions.ImageKey");
            this.layoutControlItem_Texto_19.Location = new System.Drawing.Point(0, 477);
            this.layoutControlItem_Texto_19.Name = "layoutControlItem_Texto_19";
            this.layoutControlItem_Texto_19.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Texto_19.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Texto_20
            // 
            resources.ApplyResources(this.layoutControlItem_Texto_20, "layoutControlItem_Texto_20");
            this.layoutControlItem_Texto_20.Control = this.textEdit_20;
            this.layoutControlItem_Texto_20.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Texto_20.ImageOptions.ImageKey");
            this.layoutControlItem_Texto_20.Location = new System.Drawing.Point(0, 501);
            this.layoutControlItem_Texto_20.Name = "layoutControlItem_Texto_20";
            this.layoutControlItem_Texto_20.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Texto_20.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Numero_17
            // 
            resources.ApplyResources(this.layoutControlItem_Numero_17, "layoutControlItem_Numero_17");
            this.layoutControlItem_Numero_17.Control = this.caltarixTextEditNumero_17;
            this.layoutControlItem_Numero_17.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero_17.ImageOptions.ImageKey");
            this.layoutControlItem_Numero_17.Location = new System.Drawing.Point(0, 717);
            this.layoutControlItem_Numero_17.Name = "layoutControlItem_Numero_17";
            this.layoutControlItem_Numero_17.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_17.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Numero_18
            // 
            resources.ApplyResources(this.layoutControlItem_Numero_18, "layoutControlItem_Numero_18");
            this.layoutControlItem_Numero_18.Control = this.caltarixTextEditNumero_18;
            this.layoutControlItem_Numero_18.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero_18.ImageOptions.ImageKey");
            this.layoutControlItem_Numero_18.Location = new System.Drawing.Point(264, 717);
            this.layoutControlItem_Numero_18.Name = "layoutControlItem_Numero_18";
            this.layoutControlItem_Numero_18.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_18.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Numero_19
            // 
            resources.ApplyResources(this.layoutControlItem_Numero_19, "layoutControlItem_Numero_19");
            this.layoutControlItem_Numero_19.Control = this.caltarixTextEditNumero_19;
            this.layoutControlItem_Numero_19.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero_19.ImageOptions.ImageKey");
            this.layoutControlItem_Numero_19.Location = new System.Drawing.Point(0, 741);
            this.layoutControlItem_Numero_19.Name = "layoutControlItem_Numero_19";
            this.layoutControlItem_Numero_19.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_19.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Numero_20
            // 
            resources.ApplyResources(this.layoutControlItem_Numero_20, "layoutControlItem_Numero_20");
            this.layoutControlItem_Numero_20.Control = this.caltarixTextEditNumero_20;
            this.layoutControlItem_Numero_20.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Numero_20.ImageOptions.ImageKey");
            this.layoutControlItem_Numero_20.Location = new System.Drawing.Point(264, 741);
            this.layoutControlItem_Numero_20.Name = "layoutControlItem_Numero_20";
            this.layoutControlItem_Numero_20.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Numero_20.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Data_17
            // 
            resources.ApplyResources(this.layoutControlItem_Data_17, "layoutControlItem_Data_17");
            this.layoutControlItem_Data_17.Control = this.dateEdit_17;
            this.layoutControlItem_Data_17.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Data_17.ImageOptions.ImageKey");
            this.layoutControlItem_Data_17.Location = new System.Drawing.Point(0, 957);
            this.layoutControlItem_Data_17.Name = "layoutControlItem_Data_17";
            this.layoutControlItem_Data_17.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_17.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Data_18
            // 
            resources.ApplyResources(this.layoutControlItem_Data_18, "layoutControlItem_Data_18");
            this.layoutControlItem_Data_18.Control = this.dateEdit_18;
            this.layoutControlItem_Data_18.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Data_18.ImageOptions.ImageKey");
            this.layoutControlItem_Data_18.Location = new System.Drawing.Point(264, 957);
            this.layoutControlItem_Data_18.Name = "layoutControlItem_Data_18";
            this.layoutControlItem_Data_18.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_18.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Data_19
            // 
            resources.ApplyResources(this.layoutControlItem_Data_19, "layoutControlItem_Data_19");
            this.layoutControlItem_Data_19.Control = this.dateEdit_19;
            this.layoutControlItem_Data_19.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Data_19.ImageOptions.ImageKey");
            this.layoutControlItem_Data_19.Location = new System.Drawing.Point(0, 981);
            this.layoutControlItem_Data_19.Name = "layoutControlItem_Data_19";
            this.layoutControlItem_Data_19.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_19.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Data_20
            // 
            resources.ApplyResources(this.layoutControlItem_Data_20, "layoutControlItem_Data_20");
            this.layoutControlItem_Data_20.Control = this.dateEdit_20;
            this.layoutControlItem_Data_20.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Data_20.ImageOptions.ImageKey");
            this.layoutControlItem_Data_20.Location = new System.Drawing.Point(264, 981);
            this.layoutControlItem_Data_20.Name = "layoutControlItem_Data_20";
            this.layoutControlItem_Data_20.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem_Data_20.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItem_Check_07
            // 
            resources.ApplyResources(this.layoutControlItem_Check_07, "layoutControlItem_Check_07");
            this.layoutControlItem_Check_07.Control = this.checkEdit_07;
            this.layoutControlItem_Check_07.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Check_07.ImageOptions.ImageKey");
            this.layoutControlItem_Check_07.Location = new System.Drawing.Point(0, 1149);
            this.layoutControlItem_Check_07.Name = "layoutControlItem_Check_07";
            this.layoutControlItem_Check_07.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Check_07.TextVisible = false;
            // 
            // layoutControlItem_Check_17
            // 
            resources.ApplyResources(this.layoutControlItem_Check_17, "layoutControlItem_Check_17");
            this.layoutControlItem_Check_17.Control = this.checkEdit_17;
            this.layoutControlItem_Check_17.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Check_17.ImageOptions.ImageKey");
            this.layoutControlItem_Check_17.Location = new System.Drawing.Point(0, 1389);
            this.layoutControlItem_Check_17.Name = "layoutControlItem_Check_17";
            this.layoutControlItem_Check_17.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Check_17.TextVisible = false;
            // 
            // layoutControlItem_Check_18
            // 
            resources.ApplyResources(this.layoutControlItem_Check_18, "layoutControlItem_Check_18");
            this.layoutControlItem_Check_18.Control = this.checkEdit_18;
            this.layoutControlItem_Check_18.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Check_18.ImageOptions.ImageKey");
            this.layoutControlItem_Check_18.Location = new System.Drawing.Point(0, 1413);
            this.layoutControlItem_Check_18.Name = "layoutControlItem_Check_18";
            this.layoutControlItem_Check_18.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Check_18.TextVisible = false;
            // 
            // layoutControlItem_Check_19
            // 
            resources.ApplyResources(this.layoutControlItem_Check_19, "layoutControlItem_Check_19");
            this.layoutControlItem_Check_19.Control = this.checkEdit_19;
            this.layoutControlItem_Check_19.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Check_19.ImageOptions.ImageKey");
            this.layoutControlItem_Check_19.Location = new System.Drawing.Point(0, 1437);
            this.layoutControlItem_Check_19.Name = "layoutControlItem_Check_19";
            this.layoutControlItem_Check_19.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Check_19.TextVisible = false;
            // 
            // layoutControlItem_Check_20
            // 
            resources.ApplyResources(this.layoutControlItem_Check_20, "layoutControlItem_Check_20");
            this.layoutControlItem_Check_20.Control = this.checkEdit_20;
            this.layoutControlItem_Check_20.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Check_20.ImageOptions.ImageKey");
            this.layoutControlItem_Check_20.Location = new System.Drawing.Point(0, 1461);
            this.layoutControlItem_Check_20.Name = "layoutControlItem_Check_20";
            this.layoutControlItem_Check_20.Size = new System.Drawing.Size(550, 24);
            this.layoutControlItem_Check_20.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Control = this.labelControl2;
            this.layoutControlItem1.ImageOptions.ImageKey = resources.GetString("layoutControlItem1.ImageOptions.ImageKey");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(550, 45);
            this.layoutControlItem1.TextVisible = false;
            // 
            // accordionControl_Menu
            // 
            resources.ApplyResources(this.accordionControl_Menu, "accordionControl_Menu");
            this.accordionControl_Menu.AllowItemSelection = true;
            this.accordionControl_Menu.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Todos,
            this.accordionControlElement_Texto,
            this.accordionControlElement_Numerico,
            this.accordionControlElement_Data});
            this.accordionControl_Menu.Name = "accordionControl_Menu";
            this.accordionControl_Menu.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            // 
            // accordionControlElement_Todos
            // 
            resources.ApplyResources(this.accordionControlElement_Todos, "accordionControlElement_Todos");
            this.accordionControlElement_Todos.ImageOptions.ImageKey = resources.GetString("accordionControlElement_Todos.ImageOptions.ImageKey");
            this.accordionControlElement_Todos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Todos.ImageOptions.SvgImage")));
            this.accordionControlElement_Todos.Name = "accordionControlElement_Todos";
            this.accordionControlElement_Todos.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            // 
            // accordionControlElement_Texto
            // 
            resources.ApplyResources(this.accordionControlElement_Texto, "accordionControlElement_Texto");
            this.accordionControlElement_Texto.ImageOptions.ImageKey = resources.GetString("accordionControlElement_Texto.ImageOptions.ImageKey");
            this.accordionControlElement_Texto.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Texto.ImageOptions.SvgImage")));
            this.accordionControlElement_Texto.Name = "accordionControlElement_Texto";
            this.accordionControlElement_Texto.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            // 
            // accordionControlElement_Numerico
            // 
            resources.ApplyResources(this.accordionControlElement_Numerico, "accordionControlElement_Numerico");
            this.accordionControlElement_Numerico.ImageOptions.ImageKey = resources.GetString("accordionControlElement_Numerico.ImageOptions.ImageKey");
            this.accordionControlElement_Numerico.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Numerico.ImageOptions.SvgImage")));
            this.accordionControlElement_Numerico.Name = "accordionControlElement_Numerico";
            this.accordionControlElement_Numerico.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            // 
            // accordionControlElement_Data
            // 
            resources.ApplyResources(this.accordionControlElement_Data, "accordionControlElement_Data");
            this.accordionControlElement_Data.ImageOptions.ImageKey = resources.GetString("accordionControlElement_Data.ImageOptions.ImageKey");
            this.accordionControlElement_Data.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Data.ImageOptions.SvgImage")));
            this.accordionControlElement_Data.Name = "accordionControlElement_Data";
            this.accordionControlElement_Data.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            // 
            // uscExtensao_Generico
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Controls.Add(this.accordionControl_Menu);
            this.Name = "uscExtensao_Generico";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_20.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_19.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_18.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_17.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_20.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_20.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_19.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_19.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_18.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_18.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_17.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_17.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_20.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_19.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_18.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_17.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_16.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_14.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_13.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_09.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_08.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_07.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_06.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_05.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_04.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_03.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_02.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_01.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_16.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_14.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_13.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_16.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_16.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_15.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_14.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_14.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_13.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_13.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_12.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_11.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_10.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_09.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_09.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_08.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_08.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_07.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_07.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_09.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_08.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_07.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_06.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_06.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_06.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_05.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_05.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_04.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_04.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_03.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_03.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_02.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_02.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_01.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_01.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_05.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_04.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_03.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_02.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_01.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Lateral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Texto_20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero_20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Check_20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Menu;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Todos;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Texto;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Numerico;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Data;
        private DevExpress.XtraEditors.CheckEdit checkEdit_20;
        private DevExpress.XtraEditors.CheckEdit checkEdit_19;
        private DevExpress.XtraEditors.CheckEdit checkEdit_18;
        private DevExpress.XtraEditors.CheckEdit checkEdit_17;
        private DevExpress.XtraEditors.DateEdit dateEdit_20;
        private DevExpress.XtraEditors.DateEdit dateEdit_19;
        private DevExpress.XtraEditors.DateEdit dateEdit_18;
        private DevExpress.XtraEditors.DateEdit dateEdit_17;
        private CALTARIXTextEditNumero caltarixTextEditNumero_20;
        private CALTARIXTextEditNumero caltarixTextEditNumero_19;
        private CALTARIXTextEditNumero caltarixTextEditNumero_18;
        private CALTARIXTextEditNumero caltarixTextEditNumero_17;
        private DevExpress.XtraEditors.TextEdit textEdit_20;
        private DevExpress.XtraEditors.TextEdit textEdit_19;
        private DevExpress.XtraEditors.TextEdit textEdit_18;
        private DevExpress.XtraEditors.TextEdit textEdit_17;
        private DevExpress.XtraEditors.CheckEdit checkEdit_16;
        private DevExpress.XtraEditors.CheckEdit checkEdit_15;
        private DevExpress.XtraEditors.CheckEdit checkEdit_14;
        private DevExpress.XtraEditors.CheckEdit checkEdit_13;
        private DevExpress.XtraEditors.CheckEdit checkEdit_12;
        private DevExpress.XtraEditors.CheckEdit checkEdit_11;
        private DevExpress.XtraEditors.CheckEdit checkEdit_10;
        private DevExpress.XtraEditors.CheckEdit checkEdit_09;
        private DevExpress.XtraEditors.CheckEdit checkEdit_08;
        private DevExpress.XtraEditors.CheckEdit checkEdit_07;
        private DevExpress.XtraEditors.CheckEdit checkEdit_06;
        private DevExpress.XtraEditors.CheckEdit checkEdit_05;
        private DevExpress.XtraEditors.CheckEdit checkEdit_04;
        private DevExpress.XtraEditors.CheckEdit checkEdit_03;
        private DevExpress.XtraEditors.CheckEdit checkEdit_02;
        private DevExpress.XtraEditors.CheckEdit checkEdit_01;
        private DevExpress.XtraEditors.TextEdit textEdit_16;
        private DevExpress.XtraEditors.TextEdit textEdit_15;
        private DevExpress.XtraEditors.TextEdit textEdit_14;
        private DevExpress.XtraEditors.TextEdit textEdit_13;
        private DevExpress.XtraEditors.TextEdit textEdit_12;
        private DevExpress.XtraEditors.TextEdit textEdit_11;
        private DevExpress.XtraEditors.DateEdit dateEdit_16;
        private DevExpress.XtraEditors.DateEdit dateEdit_15;
        private DevExpress.XtraEditors.DateEdit dateEdit_14;
        private DevExpress.XtraEditors.DateEdit dateEdit_13;
        private DevExpress.XtraEditors.DateEdit dateEdit_12;
        private DevExpress.XtraEditors.DateEdit dateEdit_11;
        private DevExpress.XtraEditors.DateEdit dateEdit_10;
        private DevExpress.XtraEditors.DateEdit dateEdit_09;
        private DevExpress.XtraEditors.DateEdit dateEdit_08;
        private DevExpress.XtraEditors.DateEdit dateEdit_07;
        private CALTARIXTextEditNumero caltarixTextEditNumero_16;
        private CALTARIXTextEditNumero caltarixTextEditNumero_15;
        private CALTARIXTextEditNumero caltarixTextEditNumero_14;
        private CALTARIXTextEditNumero caltarixTextEditNumero_13;
        private CALTARIXTextEditNumero caltarixTextEditNumero_12;
        private CALTARIXTextEditNumero caltarixTextEditNumero_11;
        private CALTARIXTextEditNumero caltarixTextEditNumero_10;
        private CALTARIXTextEditNumero caltarixTextEditNumero_09;
        private CALTARIXTextEditNumero caltarixTextEditNumero_08;
        private CALTARIXTextEditNumero caltarixTextEditNumero_07;
        private DevExpress.XtraEditors.TextEdit textEdit_10;
        private DevExpress.XtraEditors.TextEdit textEdit_09;
        private DevExpress.XtraEditors.TextEdit textEdit_08;
        private DevExpress.XtraEditors.TextEdit textEdit_07;
        private DevExpress.XtraEditors.TextEdit textEdit_06;
        private DevExpress.XtraEditors.DateEdit dateEdit_06;
        private CALTARIXTextEditNumero caltarixTextEditNumero_06;
        private DevExpress.XtraEditors.DateEdit dateEdit_05;
        private DevExpress.XtraEditors.DateEdit dateEdit_04;
        private DevExpress.XtraEditors.DateEdit dateEdit_03;
        private DevExpress.XtraEditors.DateEdit dateEdit_02;
        private DevExpress.XtraEditors.DateEdit dateEdit_01;
        private CALTARIXTextEditNumero caltarixTextEditNumero_05;
        private CALTARIXTextEditNumero caltarixTextEditNumero_04;
        private CALTARIXTextEditNumero caltarixTextEditNumero_03;
        private CALTARIXTextEditNumero caltarixTextEditNumero_02;
        private CALTARIXTextEditNumero caltarixTextEditNumero_01;
        private DevExpress.XtraEditors.TextEdit textEdit_05;
        private DevExpress.XtraEditors.TextEdit textEdit_04;
        private DevExpress.XtraEditors.TextEdit textEdit_03;
        private DevExpress.XtraEditors.TextEdit textEdit_02;
        private DevExpress.XtraEditors.TextEdit textEdit_01;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_01;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_02;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_03;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_04;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_05;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_06;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_07;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_08;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_09;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Lateral;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_01;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_02;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_03;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_04;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_05;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_06;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_01;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_02;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_03;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_04;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_05;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_06;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_07;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_08;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_09;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_07;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_08;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_09;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_01;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_02;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_03;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_04;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_05;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_06;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_08;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_09;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Texto_20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero_20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_07;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Check_20;
    }
}
