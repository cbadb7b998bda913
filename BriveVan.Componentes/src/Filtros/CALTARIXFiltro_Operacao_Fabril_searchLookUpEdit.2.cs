/*
 * Implements the operation/activity filter directly on a designer-built SearchLookUpEdit, with a
 * Todas button that clears the choice. Carregar runs a stored procedure and binds its first table,
 * showing Completo and storing ID, and the Operacao_Fabril property turns that ID into a
 * clsOperacao_Fabril. The myPermitir_Opcao_Todos flag is shared by the property setter and
 * Ajustar_NullText, which picks the text shown when nothing is selected. Ajustar_NullText runs
 * again after each change of the flag and on each load.
 */
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Idiomas;
using DevExpress.XtraEditors.Repository;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Controle para filtro de Operação/Atividade Fabril
    /// </summary>
    public partial class CALTARIXFiltro_Operacao_Fabril_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// Starts as true, which matches the DefaultValue attribute on
        /// CALTARIX_Permitir_Opcao_Todos.
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;

        //TODAS as propriedades personalizadas do controle
        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit { get { return searchLookUpEdit_Filtro; } }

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
            // The flag is stored before Ajustar_NullText runs, because that method reads the
            // field; both branches refresh the text and differ only in whether the Todas button is
            // visible.
            set
            {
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

        [Browsable(false)]
        public clsOperacao_Fabril Operacao_Fabril
        {
            get
            {
                // A null EditValue, as after the Todas button or CALTARIX_Limpar, yields null.
                if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                    return null;
                else
                {
                    if (DesignTimeHelper.IsInDesignMode(this) == false)
                    {
                        clsOperacao_Fabril oper = new clsOperacao_Fabril(GlobalUtil.Sessao.Sessao_Atual);
                        // EditValue goes through Convert.ToInt32, so it must hold an integer ID;
                        // for example 42 or "42" gives ID 42, while non-numeric text throws
                        // FormatException.
                        oper.ID = Convert.ToInt32(CALTARIX_Controle_SearchLookUpEdit.EditValue);
                        return oper;
                    }
                    else
                        return null;
                }
            }
            set
            {
                // Only value.ID is kept; the getter later builds a new object from it rather than
                // returning this instance.
                if (value == null)
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
            }
        }

        public CALTARIXFiltro_Operacao_Fabril_searchLookUpEdit()
        {
            InitializeComponent();

            this.Size = new System.Drawing.Size(this.Size.Width, searchLookUpEdit_Filtro.Size.Height);

            // Re-applying the editor's height on every resize keeps the control one editor tall,
            // so only its width can change.
            this.Resize += (s, e) => { this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Filtro.Size.Height); };

            // Clearing EditValue shows the NullText and makes Operacao_Fabril return null; the
            // button can only be clicked while the Todas option is allowed, because the setter
            // hides it otherwise.
            this.simpleButton_Todas.Click += (s, e) => { this.searchLookUpEdit_Filtro.EditValue = null; };


            this.searchLookUpEdit_Filtro.CALTARIX_Ajustar_UI();
            // Replaces the designer's literal [Todas] with the text that matches the flag's
            // starting value.
            this.Ajustar_NullText();
        }

        private void Ajustar_NullText()
        {
            // With Todas allowed, a shared resource string is shown; otherwise the control's own
            // no-selection text is used.
            if(this.myPermitir_Opcao_Todos)
                this.searchLookUpEdit_Filtro.Properties.NullText = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020;
            else
                this.searchLookUpEdit_Filtro.Properties.NullText = Idioma.CALTARIXFiltro_Operacao_Fabril_searchLookUpEdit_NoSel;
        }

        /// <summary>
        /// Limpar o SearchLookUpEdit
        /// </summary>
        public void CALTARIX_Limpar()
        {
            // Has the same effect as the Todas button, whatever the value of
            // CALTARIX_Permitir_Opcao_Todos.
            searchLookUpEdit_Filtro.EditValue = null;
        }

        /// <summary>
        /// Carregar o SearchLookUpEdit com os dados da SP
        /// </summary>
        /// <param name="objConexao">Conexão</param>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            Stored_Procedure SP = new Stored_Procedure("sp_CALTARIXFiltro_Operacao_Fabril_searchLookUpEdit_Carregar");

            // The procedure runs with no parameters, and its result is read back as a DataSet.
            objConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            this.searchLookUpEdit_Filtro.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            // The first table must have Completo and ID columns, and the popup grid columns bind
            // oper_classification and oper_desc from that same table.
            this.searchLookUpEdit_Filtro.Properties.DisplayMember = "Completo";
            this.searchLookUpEdit_Filtro.Properties.ValueMember = "ID";

            this.Ajustar_NullText();

            // Only Tables[0] is used, so the procedure must return at least one table; the data
            // source is set last, after the display and value members.
            this.searchLookUpEdit_Filtro.Properties.DataSource = SP.Retorno_DataSet.Tables[0];

        }

    }
}
