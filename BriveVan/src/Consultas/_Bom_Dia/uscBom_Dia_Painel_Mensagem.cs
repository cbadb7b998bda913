/*
 * Fixed notice panel that tells the user there are no dashboards to show, or none they may access.
 * It has no logic beyond designer setup; the text comes from InitializeComponent and the SVG icon
 * from the resource file.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;

using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DashboardCommon;

using static CALTARIX.Winforms.Util;
using BriveVan.Objetos;

using BriveVan.Componentes;

namespace BriveVan.Consultas._Bom_Dia
{
	public class uscBom_Dia_Painel_Mensagem : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Anchored left, right and top with vertical auto-size, so the wrapped text grows in
		/// height as the control narrows.
		/// </summary>
		private DevExpress.XtraEditors.LabelControl labelControl2;

		/* * * * * * * * * * *	
		 * Construtores
		 * * * * * * * * * * */
		public uscBom_Dia_Painel_Mensagem()
		{
			InitializeComponent();
		}

		/* * * * * * * * * * *	
		 * Funções
		 * * * * * * * * * * */
		protected override void Dispose(bool disposing)
        {
            // components is left null by this InitializeComponent, so here only the base disposal
            // runs.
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(uscBom_Dia_Painel_Mensagem));
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.SuspendLayout();
			// 
			// labelControl2
			// 
			this.labelControl2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.labelControl2.Appearance.BackColor = System.Drawing.SystemColors.Info;
			this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl2.Appearance.Options.UseBackColor = true;
			this.labelControl2.Appearance.Options.UseFont = true;
			this.labelControl2.Appearance.Options.UseTextOptions = true;
			this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.labelControl2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.labelControl2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl2.ImageOptions.SvgImage")));
			this.labelControl2.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			this.labelControl2.Location = new System.Drawing.Point(18, 26);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(1028, 30);
			this.labelControl2.TabIndex = 21;
			this.labelControl2.Text = "Não existem dashboards criados para serem exibidos ou você não possui acesso aos " +
    "existentes.";
			// 
			// uscBom_Dia_Painel_Mensagem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelControl2);
			this.Name = "uscBom_Dia_Painel_Mensagem";
			this.Size = new System.Drawing.Size(1067, 638);
			this.ResumeLayout(false);

		}

		private IContainer components = null;

        #endregion
    }
}
