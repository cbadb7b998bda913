/*
 * Wraps a shared search-lookup filter, configured with a stored procedure name, a language
 * resource and the manufacturer columns. The inner control is docked to fill this user control.
 * Every public member forwards to it, and rows appear only after CALTARIX_Carregar passes a
 * connection on. The Fabricante property converts between the lookup's EditValue and a
 * clsFabricante that carries just the ID.
 */
using CALTARIX;
using BriveVan.Componentes.CALTARIXFormularios.Acessos.Ferramentas;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Objetos;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    public partial class CALTARIXFiltro_Fabricante_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// Created in the constructor, and all public members delegate to it.
        /// </summary>
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;
        [Browsable(false), Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit { get => myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit; }
        /// <summary>
        /// DefaultValue(true) only guides designer serialization. The real starting value is
        /// whatever the inner control holds.
        /// </summary>
        [Browsable(true), Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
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
        //propriedades personalizadas caso haja necessidade, herança no componente
        [Browsable(false)]
        public clsFabricante Fabricante
        {
            // Returns null when nothing is selected or in design mode, so no session is read
            // there. Otherwise it returns a new object with only ID set, from
            // EditValue.ToString().
            get
            {
                if (this.CALTARIX_Controle_SearchLookUpEdit.EditValue == null) return null;
                if (!DesignTimeHelper.IsInDesignMode(this))
                {
                    clsFabricante objFabricante = new clsFabricante(GlobalUtil.Sessao.Sessao_Atual);
                    objFabricante.ID = this.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();
                    return objFabricante;
                }
                return null;
            }
            // Null clears the selection, and any other value stores only its ID as the EditValue.
            set
            {
                if (value == null)
                    this.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else
                    this.CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
            }
        }

        public CALTARIXFiltro_Fabricante_searchLookUpEdit()
        {
            InitializeComponent();
            // The first argument names the stored procedure that supplies the rows, and the second
            // is a language resource. The columns then map captions Código and Nome to the fields
            // fact_code and fact_desc.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Fabricante_searchLookUpEdit_Carregar", Idioma.CALTARIXFiltro_Fabricante_searchLookUpEdit_NoSel);
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "fact_code", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "fact_desc", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
            // Added after all its configuration and docked to fill, so it takes up the whole user
            // control.
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }
        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }
        /// <summary>
        /// The connection is handed straight to the inner control, which loads the rows.
        /// </summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }
    }
}
