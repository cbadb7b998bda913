/*
 * Wraps a shared search-lookup filter control so that it selects vehicles. The constructor creates
 * the inner control with a stored-procedure name and a no-selection text, adds two columns, and
 * docks it to fill this control. The Veiculo property translates between the inner editor's
 * EditValue and a vehicle object that carries only an ID. Clearing and loading are passed straight
 * to the inner control.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Componentes.Util;


namespace BriveVan.Componentes.Filtros
{
    public partial class CALTARIXFiltro_Veiculo_searchLookUpEdit : UserControl
    {

        /// <summary>
        /// Created in the constructor, so every member that goes through it depends on the
        /// constructor having run.
        /// </summary>
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit { get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit; } }        

        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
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


        [Browsable(false)]
        public BriveVan.Objetos.clsVeiculo Veiculo
        {
            get
            {
                // A null EditValue means nothing is selected; any other value is turned into a
                // string and used as the vehicle ID.
                if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                {
                    return null;
                }
                else
                {
                    // At design time the getter returns null instead of building an object from
                    // the current session.
                    if (!DesignTimeHelper.IsInDesignMode(this))
                    {
                        var oVeiculo = new Objetos.clsVeiculo(Global.GlobalUtil.Sessao.Sessao_Atual);
                        oVeiculo.ID = CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();
                        return oVeiculo;
                    }
                    return null;
                }
            }
            // Only the ID of the given vehicle is kept, and the editor then resolves the row that
            // has that ID.
            set
            {
                if (value == null)
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
            }
        }

        public CALTARIXFiltro_Veiculo_searchLookUpEdit()
        {
            InitializeComponent();

            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Veiculo_searchLookUpEdit_Carregar", Idiomas.Idioma.CALTARIXFiltro_Veiculo_searchLookUpEdit_NoSel);

            // Both columns are registered on the inner control before it is added to Controls.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("ID", "ID", 0, HorzAlignment.Default, FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Veículo", "Completo", 0, HorzAlignment.Default, FormatType.None, "");

            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;

            Controls.Add(myCALTARIXFiltro_SearchLookUp);

        }

        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }
    }
}
