/*
 * A carrier picker that wraps the shared inner picker control and docks it to fill the whole
 * UserControl. The inner control is given the procedure name at construction, so CALTARIX_Carregar
 * only passes on the connection. It also receives four grid columns bound to the carr_* fields.
 * The Transportadora property converts between the selected EditValue and a new clsTransportadora
 * that has only its ID set.
 */
using BriveVan.Global;
using BriveVan.Objetos;

using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX.Extensions;
using BriveVan.Componentes.Idiomas;
using DevExpress.XtraEditors.Repository;
using BriveVan.Componentes.Util;
using BriveVan.Objetos.SPED;

namespace BriveVan.Componentes.Filtros
{
    public partial class CALTARIXFiltro_Transportadora_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// The inner control owns the editor, and every public member here forwards to it.
        /// </summary>
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;
        public CALTARIXFiltro_Transportadora_searchLookUpEdit()
        {
            InitializeComponent();

            // cria controle padrão
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Transportadora_searchLookUpEdit_Carregar", Idioma.CALTARIXFiltro_Transportadora_searchLookUpEdit_NoSel);

            // adicioan colunas            
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "carr_code", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None);
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Fantasia", "carr_alia", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None);
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("UF", "carr_stat", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None);
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Cidade", "carr_city", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None);

            // Adiciona ao controle
            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
            // This is the only child control, because the designer adds none of its own.
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }

        #region Propriedades

        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

        [Browsable(false), Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get
            {
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;
            }
        }

        [Browsable(true), Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."), Category("CALTARIX"), DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
            }
            set
            {
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
            }
        }
        /// <summary>
        /// Hidden from designer serialization, so a form's designer code never stores a carrier.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public clsTransportadora Transportadora
        {
            get
            {
                // Nothing selected gives null. Design mode also gives null, without reading
                // GlobalUtil.Sessao.Sessao_Atual.
                if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null) return null;
              
                if (Util.DesignTimeHelper.IsInDesignMode(this) == false)
                    return new clsTransportadora(GlobalUtil.Sessao.Sessao_Atual) { ID = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString() };

                // Se for tela de designer
                return null;
            }
            set
            {
                // Null clears the selection. Otherwise only value.ID is written to the editor, and
                // the object's other fields are ignored.
                if (value==null)
                {
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                    return;
                }

                myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
            }
        }

        #endregion
    }
}
