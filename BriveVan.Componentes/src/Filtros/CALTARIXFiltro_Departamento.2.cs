/*
 * Configures a _CALTARIXFiltro_searchLookUpEdit with a name string, a language resource and code
 * and name columns, then docks it inside this control and keeps both at the same height. Clearing
 * and loading are forwarded to it, and the companion partial reads or writes its EditValue as an
 * ID.
 */
using CALTARIX;
using CALTARIX.Winforms.Extensoes;
using BriveVan.Componentes.Idiomas;
using DevExpress.Utils;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    public partial class CALTARIXFiltro_Departamento : UserControl
    {
        public CALTARIXFiltro_Departamento()
        {
            InitializeComponent();
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Departamento_Carregar", Idiomas.Idioma.CALTARIXFiltro_Departamento_NoSel);
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "dept_code", 0, HorzAlignment.Default, FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "dept_desc", 0, HorzAlignment.Default, FormatType.None, "");

            this.Height = myCALTARIXFiltro_SearchLookUp.Height;
            this.Resize += (s, e) =>
            {
                this.Height = myCALTARIXFiltro_SearchLookUp.Height;
            };
            // Docking comes after the height copy, and the Resize handler restores that height
            // whenever a parent stretches this control.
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
