/*
 * A user-picker filter control: a SearchLookUpEdit filled from a stored-procedure result, next to
 * a "Todas" button that clears the selection. A null EditValue stands for "all users", and the
 * placeholder text changes with whether that option is allowed. The Usuario property converts
 * between the editor's ID value and a clsUsuario bound to the current session. The list stays
 * empty until CALTARIX_Carregar has run with a connection.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    public partial class CALTARIXFiltro_Usuario_searchLookUpEdit : UserControl
    {

        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get
            {
                return searchLookUpEdit_Filtro;
            }
        }

        /// <summary>
        /// Backing field; its default of true matches the DefaultValue attribute below.
        /// Ajustar_NullText reads it.
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;

        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                return myPermitir_Opcao_Todos;
            }
            set
            {
                // Both branches refresh the placeholder, and only the button's visibility differs.
                // Turning the option off does not clear a selection that is already null.
                myPermitir_Opcao_Todos = value;

                if (myPermitir_Opcao_Todos)
                {
                    Ajustar_NullText();

                    simpleButton_Todas.Visible = true;
                }
                else
                {
                    Ajustar_NullText();

                    simpleButton_Todas.Visible = false;
                }

            }
        }

        [Browsable(false)]
        public Objetos.clsUsuario Usuario
        {
            get
            {
                if (searchLookUpEdit_Filtro.EditValue == null)
                {
                    return null;
                }
                else
                {
                    // In the designer this returns null even when a value is set, so the session
                    // is not touched at design time.
                    if (BriveVan.Componentes.Util.DesignTimeHelper.IsInDesignMode(this) == false)
                    {
                        Objetos.clsUsuario u = new Objetos.clsUsuario(Global.GlobalUtil.Sessao.Sessao_Atual);
                        // Only ID is filled in, taken from the editor value as a string; e.g.
                        // EditValue 42 becomes "42".
                        u.ID = searchLookUpEdit_Filtro.EditValue.ToString();
                        return u;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                if (value == null) searchLookUpEdit_Filtro.EditValue = null;
                else searchLookUpEdit_Filtro.EditValue = value.ID;
            }
        }

        public CALTARIXFiltro_Usuario_searchLookUpEdit()
        {
            InitializeComponent();

            // Locks the control's height to the editor's height, replacing the taller designer
            // size. The Resize handler applies the same lock after every resize.
            Size = new Size(Size.Width, searchLookUpEdit_Filtro.Size.Height);
            Resize += (s, e) => { Size = new Size(Size.Width, searchLookUpEdit_Filtro.Size.Height); };

            simpleButton_Todas.Click += (s, e) =>
            {
                searchLookUpEdit_Filtro.EditValue = null;
            };

            // Ajustar_NullText then replaces the "[Todas]" placeholder set in InitializeComponent
            // with the resource text for the current mode.
            Extensoes.ExtSearchLookUpEdit.CALTARIX_Ajustar_UI(searchLookUpEdit_Filtro);
            Ajustar_NullText();
        }

        private void Ajustar_NullText()
        {
            if (myPermitir_Opcao_Todos)
                searchLookUpEdit_Filtro.Properties.NullText = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020;
            else
                searchLookUpEdit_Filtro.Properties.NullText = BriveVan.Componentes.Idiomas.Idioma.CALTARIXFiltro_Usuario_searchLookUpEdit_NoSel;
        }

        public void CALTARIX_Limpar()
        {
            searchLookUpEdit_Filtro.EditValue = null;
        }

        /// <summary>
        /// Runs the loading procedure into a DataSet and binds its first table. Rows are shown
        /// through the "Completo" column and stored by their "ID" column. The popup grid's columns
        /// also expect cuse_desc and empl_desc. The display and value members are set before
        /// DataSource is assigned, so the editor binds with them already in place.
        /// </summary>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_CALTARIXFiltro_Usuario_searchLookUpEdit_Carregar");

            objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Dataset);

            searchLookUpEdit_Filtro.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            searchLookUpEdit_Filtro.Properties.DisplayMember = "Completo";
            searchLookUpEdit_Filtro.Properties.ValueMember = "ID";
            Ajustar_NullText();
            searchLookUpEdit_Filtro.Properties.DataSource = objSP.Retorno_DataSet.Tables[0];
        }
    }
}
