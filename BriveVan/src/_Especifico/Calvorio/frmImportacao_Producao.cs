/*
 * Builds the import form. Inicializar_Componentes, which the Load handler calls, assigns the
 * ribbon image collections and the refresh and import icons. It also adds a button to the first
 * ribbon page that closes the form.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using CALTARIX;
using CALTARIX.Winforms;
using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.Calvorio
{
    public partial class frmImportacao_Producao : RibbonForm
    {
        public frmImportacao_Producao()
        {
            InitializeComponent();
        }

        private void Inicializar_Componentes()
        {
            #region Imagem dos controles
            this.ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            this.ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
            this.simpleButton_Atualizar_Grid.Image = (Image)CALTARIX.Resources.Icones_32.Atualizar;
            // Index 70 is used in both the 16 and 32 pixel collections set just above.
            this.barButtonItem_Importar.ImageIndex = 70;
            this.barButtonItem_Importar.LargeImageIndex = 70;

            BarButtonItem b = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_Principal.Pages[0]);
			b.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(frmImportacao_Producao_ItemClick);
            #endregion
        }

        /// <summary>
        /// Click target for the close button added in Inicializar_Componentes.
        /// </summary>
        private void frmImportacao_Producao_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }
    }
}
