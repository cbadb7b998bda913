/*
 * A filter control that lets the user pick one user from a searchable grid or pick none, which
 * counts as "all" when the Todas option is enabled. The Carregar methods fill the grid from one of
 * two parameterless stored procedures, and the Usuario property turns the selected ID into a
 * clsUsuario and back. The Todas button and CALTARIX_Limpar both clear the selection by setting
 * EditValue to null. The control's height is held to the height of the inner editor.
 */
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Global;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

using BriveVan.Componentes.Idiomas;
using CALTARIX.Resources.Idiomas;

namespace BriveVan.Componentes.Filtros
{
    public partial class CALTARIXFiltro_Usuario_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// Starts at true, matching the DefaultValue attribute on the property, so the designer
        /// does not serialize the default.
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;

        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get
            {
                return this.searchLookUpEdit_Filtro;
            }
        }

        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                return this.myPermitir_Opcao_Todos;
            }
            set
            {
                // Turning the option off only hides the Todas button and changes the empty text; a
                // null EditValue that is already set stays as it is.
                this.myPermitir_Opcao_Todos = value;

                if (this.myPermitir_Opcao_Todos)
                {
                    this.Ajustar_NullText();
                    this.simpleButton_Todas.Visible = true;
                }
                else
                {
                    this.Ajustar_NullText();
                    this.simpleButton_Todas.Visible = false;
                }
            }
        }

        public CALTARIXFiltro_Usuario_searchLookUpEdit()
        {
            this.InitializeComponent();

            // The designer size is 75 high; this cuts the control down to the editor's height, and
            // the Resize handler below keeps it there whatever height a layout asks for.
            this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Filtro.Size.Height);

            this.Resize += (s, e) =>
            {
                this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Filtro.Size.Height);
            };

            this.simpleButton_Todas.Click += (S, E) =>
            {
                this.searchLookUpEdit_Filtro.EditValue = null;
            };

            this.searchLookUpEdit_Filtro.CALTARIX_Ajustar_UI();
            this.Ajustar_NullText();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public clsUsuario Usuario
        {
            get
            {
                // Null means nothing is selected. It reads as "all" when
                // CALTARIX_Permitir_Opcao_Todos is true. In design mode null is always returned,
                // so no session-bound object is built.
                if (this.searchLookUpEdit_Filtro.EditValue == null) return null;

                //Verifica se o componente esta dentro do designer
                if (Util.DesignTimeHelper.IsInDesignMode(this) == false)
                {
                    // Each read returns a new instance, so two reads never give the same object.
                    return new clsUsuario(GlobalUtil.Sessao.Sessao_Atual) { ID = this.searchLookUpEdit_Filtro.EditValue.ToString() };
                }
                else return null;
            }
            set
            {
                // A non-null user is selected by its ID, which must match an ID value in the bound
                // table for a row to be shown.
                if (value == null)
                {
                    this.searchLookUpEdit_Filtro.EditValue = null;
                }
                else this.searchLookUpEdit_Filtro.EditValue = value.ID;
            }
        }

        private void Ajustar_NullText()
        {
            if (this.myPermitir_Opcao_Todos)
            {
                this.searchLookUpEdit_Filtro.Properties.NullText = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020;
            }
            else this.searchLookUpEdit_Filtro.Properties.NullText = Idioma.CALTARIXFiltro_Usuario_searchLookUpEdit_NoSel;
        }

        public void CALTARIX_Limpar()
        {
            this.searchLookUpEdit_Filtro.EditValue = null;
        }

        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            this.Carregar(objConexao, "sp_CALTARIXFiltro_Usuario_searchLookUpEdit_Carregar");
        }

        public void CALTARIX_Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao)
        {
            this.Carregar(objConexao, "sp_CALTARIXFiltro_Usuario_searchLookUpEdit_Carregar_Todos");
        }

        /// <summary>
        /// The procedure runs without parameters and its first result table is bound, with
        /// DataSource set after DisplayMember and ValueMember. Rows need an ID column for the value
        /// and a Completo column for the displayed text, and the popup grid columns read cuse_desc
        /// and empl_desc.
        /// </summary>
        private void Carregar(CALTARIX.ConexaoSqlClient objConexao, string sStored_Procedure)
        {
            Stored_Procedure objSPExibir = new Stored_Procedure(sStored_Procedure);
            objConexao.Carregar_Stored_Procedure(objSPExibir, ConexaoSqlClient.eTipo_Retorno_SP.DataTable);

            //Ajusta pesquisa do searchLookUpEdit_Filtro
            this.searchLookUpEdit_Filtro.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.searchLookUpEdit_Filtro.Properties.DisplayMember = "Completo";
            this.searchLookUpEdit_Filtro.Properties.ValueMember = "ID";
            this.Ajustar_NullText();
            this.searchLookUpEdit_Filtro.Properties.DataSource = objSPExibir.Retorno_DataSet.Tables[0];
        }
    }
}
