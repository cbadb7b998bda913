/*
 * Lets a screen pick one piece of equipment, or none, from a search look-up. The constructor
 * builds the shared _CALTARIXFiltro_searchLookUpEdit with its stored procedure and one "Completo"
 * column, and CALTARIX_Carregar hands the connection to it to fill the list. The chosen value
 * lives only in the inner editor's EditValue, which Equipamento reads and writes as an ID.
 */
using System;
using System.ComponentModel;

using CALTARIX;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Componentes.Filtros
{
    public class CALTARIXFiltro_Equipamento_searchLookUpEdit : System.Windows.Forms.UserControl
    {
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

        [Browsable(false)]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit => myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;

        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public Boolean CALTARIX_Permitir_Opcao_Todos
        {
            get => myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
            set => myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public clsEquipamento Equipamento
        {
            get
            {
                // A null EditValue, which the inner [Todas] button sets, reads as null; design
                // mode also reads as null, without reaching GlobalUtil.Sessao.
                if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null || DesignTimeHelper.IsInDesignMode(this)) { return null; }
                // Each read builds a new object holding only the ID, taken as the text of
                // EditValue.
                return new clsEquipamento(GlobalUtil.Sessao.Sessao_Atual) { ID = CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString() };
            }
            // A null value clears the selection.
            set { CALTARIX_Controle_SearchLookUpEdit.EditValue = value?.ID; }
        }

        public CALTARIXFiltro_Equipamento_searchLookUpEdit()
        {
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Equipamento_searchLookUpEdit_Carregar", Idioma.CALTARIXFiltro_Equipamento_searchLookUpEdit_NoSel);
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Equipamento", "Completo");
            myCALTARIXFiltro_SearchLookUp.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(myCALTARIXFiltro_SearchLookUp);
            Size = new System.Drawing.Size(361, 20);
        }

        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }
    }
}
