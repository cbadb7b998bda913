using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;
using DevExpress.XtraEditors;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Movement type group filter (the moty_grupo values of the movement types), as the own-invoice
    /// filter panel sends it to its search. Missing from the tree; written from that caller and its
    /// siblings (the NoSel text stands in Idioma). An empty string means no group.
    /// </summary>
    public class CALTARIXFiltro_Grupo_Tipo_Movimento_searchLookUpEdit : UserControl
    {
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

        [Browsable(false), Description("Retorna o controle SearchLookUpEdit interno")]
        public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit; }
        }

        [Category("CALTARIX"), Description("Grupo de Tipo de Movimento selecionado (vazio = nenhum).")]
        [DefaultValue("")]
        public string Grupo
        {
            get
            {
                if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null || DesignTimeHelper.IsInDesignMode(this)) return string.Empty;
                return CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();
            }
            set { CALTARIX_Controle_SearchLookUpEdit.EditValue = string.IsNullOrWhiteSpace(value) ? null : value; }
        }

        public CALTARIXFiltro_Grupo_Tipo_Movimento_searchLookUpEdit()
        {
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Grupo_Tipo_Movimento_searchLookUpEdit_Carregar", Idioma.CALTARIXFiltro_Grupo_Tipo_Movimento_searchLookUpEdit_NoSel);
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Grupo", "Completo");
            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
            Controls.Add(myCALTARIXFiltro_SearchLookUp);
            Margin = new Padding(2);
            Size = new System.Drawing.Size(361, 20);
        }

        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }
    }
}
