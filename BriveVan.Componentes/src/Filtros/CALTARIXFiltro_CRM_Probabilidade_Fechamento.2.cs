/*
 * Builds a two-column filter by configuring a _CALTARIXFiltro_searchLookUpEdit with a name string
 * and a language resource, docking it to fill and holding this control at its height. Clear and
 * load calls pass through unchanged, and the selection property in the companion partial turns the
 * inner EditValue into an object carrying that ID.
 */
using CALTARIX;
using CALTARIX.Winforms.Extensoes;
using BriveVan.Componentes.Idiomas;
using DevExpress.Utils;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    public partial class CALTARIXFiltro_CRM_Probabilidade_Fechamento : UserControl
    {
        public CALTARIXFiltro_CRM_Probabilidade_Fechamento()
        {

            InitializeComponent();
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_CRM_Probabilidade_Fechamento_Carregar", Idiomas.Idioma.CALTARIXFiltro_CRM_Probabilidade_Fechamento_NoSel);
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("ID", "cpfpb_id", 0, HorzAlignment.Default, FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "cpfpb_nome", 0, HorzAlignment.Default, FormatType.None, "");

            this.Height = myCALTARIXFiltro_SearchLookUp.Height;
            // Any resize resets the height, so only the width can change from outside.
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
