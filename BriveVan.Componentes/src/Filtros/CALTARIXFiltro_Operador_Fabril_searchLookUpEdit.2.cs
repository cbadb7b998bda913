/*
 * Wraps a shared search-lookup filter in a user control for factory operators, shown as employee
 * code and name. The constructor builds the inner filter with its stored procedure name and
 * no-selection text, adds two columns, docks it and pins this control's height to the inner
 * editor. The Funcionario property translates between the editor's EditValue and a clsFuncionario
 * holding only the ID, while Limpar and Carregar pass straight to the inner filter.
 */
using CALTARIX;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Objetos;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Controle para filtro do Operador Fabril
    /// </summary>
    public partial class CALTARIXFiltro_Operador_Fabril_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// Set in the constructor; every public member reads through it, so they are usable only
        /// after construction finishes.
        /// </summary>
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

        //TODAS as propriedades personalizadas do controle
        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit { get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit; } }

        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            // No state is kept here; reading and writing go straight to the inner filter.
            get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos; }
            set { myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value; }
        }

        [Browsable(false)]
        public clsFuncionario Funcionario
        {
            get
            {
                // No selection yields null.
                if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                    return null;
                else
                {
                    // At design time null is returned, so GlobalUtil.Sessao is not read inside the
                    // designer.
                    if (DesignTimeHelper.IsInDesignMode(this) == false)
                    {
                        clsFuncionario func = new clsFuncionario(GlobalUtil.Sessao.Sessao_Atual);
                        // The ID is the string form of EditValue, and no other field of the
                        // employee is filled here.
                        func.ID = CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();
                        return func;
                    }
                    else
                        return null;
                }
            }
            set
            {
                // A non-null employee is stored by its ID only, so a later read returns a fresh
                // clsFuncionario rather than this one.
                if (value == null)
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;

            }
        }



        public CALTARIXFiltro_Operador_Fabril_searchLookUpEdit()
        {
            InitializeComponent();

            // The stored procedure is run only by CALTARIX_Carregar; the second argument is the
            // text shown when nothing is selected.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Operador_Fabril_searchLookUpEdit_Carregar", Idioma.CALTARIXFiltro_Operador_Fabril_searchLookUpEdit_NoSel);
            // The columns bind empl_code and tcpr_alia, which must be present in the procedure's
            // result.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "empl_code", 0, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "tcpr_alia", 0, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.FormatType.None, "");
            
            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);

            // The inner filter is already added and docked at this point, so the height is taken
            // from its editor and re-applied on each resize below.
            this.Height = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.Height;

            // Each resize restores the editor's height, so only the width follows the layout.
            this.Resize += (s, e) => { this.Height = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.Height; };
        }

        /// <summary>
        /// Limpar o SearchLookUpEdit
        /// </summary>
        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>
        /// Carregar o SearchLookUpEdit com os dados da SP
        /// </summary>
        /// <param name="objConexao">Conexão</param>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            // The connection is forwarded unchanged to the inner filter, which loads the rows.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

    }
}
