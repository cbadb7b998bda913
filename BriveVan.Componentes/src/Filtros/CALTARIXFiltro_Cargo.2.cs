/*
 * Wraps a _CALTARIXFiltro_searchLookUpEdit with code and name columns as a single-line filter
 * whose height always matches the inner control. Clearing and loading are delegated to it, and the
 * companion partial maps its EditValue to and from an object's ID.
 */
using CALTARIX;
using CALTARIX.Winforms.Extensoes;
using BriveVan.Componentes.Idiomas;
using DevExpress.Utils;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    public partial class CALTARIXFiltro_Cargo : UserControl
    {
        public CALTARIXFiltro_Cargo()
        {
            InitializeComponent();
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Cargo_Carregar", Idiomas.Idioma.CALTARIXFiltro_Cargo_NoSel);
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "posi_code", 0, HorzAlignment.Default, FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "posi_desc", 0, HorzAlignment.Default, FormatType.None, "");

            this.Height = myCALTARIXFiltro_SearchLookUp.Height;
            // Height is set once here and again on every resize, so a parent layout can change
            // only the width.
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
