/*
 * Shows error text in a read-only memo, with an optional message in the info panel above it. The
 * caller creates the form, calls Carregar_Erro, then shows it. Icon, ribbon images and the close
 * handler are set during Load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;


namespace CALTARIX.Winforms
{
    public partial class frmErro : RibbonForm
    {
        
        // Construtores -----------------------------------------------
        public frmErro()
        {
            InitializeComponent();
        }
        

        // Eventos ----------------------------------------------------
        private void frmErro_Load(object sender, EventArgs e)
        {
            // The close button does nothing until the form has loaded.
            barButtonItem_Fechar.ItemClick += new ItemClickEventHandler(barButtonItem_Fechar_ItemClick);

            Inicializar_Componentes();
        }

        private void barButtonItem_Fechar_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }


        // Metodos ----------------------------------------------------
        private void Inicializar_Componentes()
        {
            this.Icon = System.Drawing.Icon.FromHandle(CALTARIX.Resources.Icones_16.Erro.GetHicon());

            ribbon_Principal.Images = Util.Criar_ImageCollection_16();
            ribbon_Principal.LargeImages = Util.Criar_ImageCollection_32();

            // The same index is used for both collections, so both must hold the intended image at
            // that position.
            barButtonItem_Fechar.ImageIndex = 2;
            barButtonItem_Fechar.LargeImageIndex = 2;

            // Keeps the label's font family but changes the designer's 8.25-point size to 14
            // points.
            evranoPainelInfo_Erro.CALTARIX_Controle_labelControl_Info.Font = new Font(evranoPainelInfo_Erro.CALTARIX_Controle_labelControl_Info.Font.FontFamily, 14);
        }

        public void Carregar_Erro(string sErro)
        {
            memoEdit_Erro.Text = sErro;
        }

        /// <summary>
        /// Text set here before showing stays in place, because Load only changes the label's font.
        /// </summary>
        public void Carregar_Erro(string sErro, string sMensagem)
        {
            evranoPainelInfo_Erro.CALTARIX_Controle_labelControl_Info.Text = sMensagem;

            memoEdit_Erro.Text = sErro;
        }
    }
} // Fim do Namespace.
