namespace BriveVan
{
    partial class frmAlternar_Filial
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAlternar_Filial));
            this.simpleButton_Logon = new DevExpress.XtraEditors.SimpleButton();
            this.evranoPainelInfo1 = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            this.uscFiltro_Filial_searchLookUpEdit_Preferencial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Logon
            // 
            resources.ApplyResources(this.simpleButton_Logon, "simpleButton_Logon");
            this.simpleButton_Logon.ImageOptions.ImageKey = resources.GetString("simpleButton_Logon.ImageOptions.ImageKey");
            this.simpleButton_Logon.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Logon.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Logon.ImageOptions.SvgImage")));
            this.simpleButton_Logon.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Logon.Name = "simpleButton_Logon";
            // 
            // evranoPainelInfo1
            // 
            resources.ApplyResources(this.evranoPainelInfo1, "evranoPainelInfo1");
            this.evranoPainelInfo1.BackColor = System.Drawing.SystemColors.Info;
            this.evranoPainelInfo1.CALTARIX_Mensagem = "Selecione a filial de logon que será adotada como a padrão em todos os filtros. V" +
    "ocê poderá alternar a filial padrao a qualquer momento após o logon.";
            this.evranoPainelInfo1.Name = "evranoPainelInfo1";
            // 
            // uscFiltro_Filial_searchLookUpEdit_Preferencial
            // 
            resources.ApplyResources(this.uscFiltro_Filial_searchLookUpEdit_Preferencial, "uscFiltro_Filial_searchLookUpEdit_Preferencial");
            this.uscFiltro_Filial_searchLookUpEdit_Preferencial.Filial = null;
            this.uscFiltro_Filial_searchLookUpEdit_Preferencial.Name = "uscFiltro_Filial_searchLookUpEdit_Preferencial";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("bo_address", "image://svgimages/business objects/bo_address.svg");
            // 
            // frmAlternar_Filial
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.evranoPainelInfo1);
            this.Controls.Add(this.simpleButton_Logon);
            this.Controls.Add(this.uscFiltro_Filial_searchLookUpEdit_Preferencial);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmAlternar_Filial";
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
