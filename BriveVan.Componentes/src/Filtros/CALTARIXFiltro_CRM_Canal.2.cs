/*
 * Hosts a _CALTARIXFiltro_searchLookUpEdit as a filter: the constructor gives it a name string, a
 * language resource and three columns, docks it to fill, and pins this control's height to the
 * inner one. Clearing and loading go straight to the inner control, and the companion partial
 * reads its EditValue as the selected ID.
 */
using CALTARIX;
using CALTARIX.Winforms.Extensoes;
using BriveVan.Componentes.Idiomas;
using DevExpress.Utils;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    public partial class CALTARIXFiltro_CRM_Canal : UserControl
    {
        public CALTARIXFiltro_CRM_Canal()
        {
            InitializeComponent();
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_CRM_Canal_Carregar", Idiomas.Idioma.CALTARIXFiltro_CRM_Previsao_Fechamento_NoSel);
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("ID", "cana_pkey", 0, HorzAlignment.Default, FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "cana_desc", 0, HorzAlignment.Default, FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Observações", "cana_memo", 0, HorzAlignment.Default, FormatType.None, "");

            // Resize puts the height back to the inner control's, so vertical stretching by a
            // parent does not stick.
            this.Height = myCALTARIXFiltro_SearchLookUp.Height;
            this.Resize += (s, e) =>
            {
                this.Height = myCALTARIXFiltro_SearchLookUp.Height;
            };
            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }

        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

    }
}
