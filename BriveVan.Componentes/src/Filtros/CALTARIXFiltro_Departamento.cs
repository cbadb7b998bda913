namespace BriveVan.Componentes.Filtros
{
    using CALTARIX;
    using BriveVan.Objetos;
    using BriveVan.Global;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using BriveVan.Componentes.Util;

    /// <summary>
    /// Filtro de Departamento
    /// </summary>
    public partial class CALTARIXFiltro_Departamento : UserControl
    {
        /// <summary>
        ///     Indica se o controle permitirá a opção [Todos] na seleção ou não.
        /// </summary>
        [Category("CALTARIX")]
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                // The value is kept only in the inner lookup and is read from there each time.
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
            }
            set
            {
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
            }
        }


        /// <summary>
        /// Retorna o controle SearchLookUpEdit interno
        /// </summary>
        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get
            {
                // This exposes the inner editor directly; its EditValue is the selection
                // CALTARIX_Departamento converts.
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;
            }
        }

        /// <summary>
        /// Obtem ou informa a seleção atual do controle.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public clsDepartamento CALTARIX_Departamento
        {
            get
            {
                // With no selection, EditValue is null and so is the result.
                if (this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue is null)
                    return null;
                else
                {
                    // In design mode the getter returns null instead of building a department from
                    // the session.
                    if (DesignTimeHelper.IsInDesignMode(this))
                        return null;
                    else
                    {
                        // A new clsDepartamento is created on each read with only ID assigned,
                        // from EditValue as text; EditValue 8 gives ID "8".
                        clsDepartamento xReturn = new clsDepartamento(GlobalUtil.Sessao.Sessao_Atual)
                        {
                            ID = this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString()
                        };
                        return xReturn;
                    }

                }
            }
            set
            {
                // Null clears the editor. A department object passes only its ID into EditValue.
                if (value is null)
                    this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else
                    this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
            }
        }
        /// <summary>
        /// Construtor do controle.
        /// </summary>
        public CALTARIXFiltro_Departamento()
        {
            // This runs before the inner lookup is created; the height it sets is replaced a few
            // lines below.
            this.InitializeComponent();

            // CALTARIX_Carregar runs this procedure, and the column field names below refer to its
            // result columns.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Departamento_Carregar", Idiomas.Idioma.CALTARIXFiltro_Departamento_NoSel);

            // Código is shown before Nome because the columns appear in the order they are added.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna(title: "Código", field: "dept_code", width: 0, alignment: HorzAlignment.Default, type: FormatType.None, format: "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna(title: "Nome", field: "dept_desc", width: 0, alignment: HorzAlignment.Default, type: FormatType.None, format: "");

            // The height stays equal to the inner lookup's height through every resize; only the
            // width follows the layout.
            this.Height = myCALTARIXFiltro_SearchLookUp.Height;
            this.Resize += (s, e) =>
            {
                this.Height = myCALTARIXFiltro_SearchLookUp.Height;
            };

            // Fill docking stretches the inner lookup across the whole control.
            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }

        /// <summary>
        /// Limpa o controle atual.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            // All selection state lives in the inner lookup, so clearing it clears this filter.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>
        /// Carrega os dados dentro do controle.
        /// </summary>
        /// <param name="objConexao">Conexão com o banco de dados aberta e pronta para uso</param>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            // The connection is passed through unchanged and remains the caller's to open and
            // close.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so base.Dispose does the cleanup, disposing the
            // inner lookup in Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The constructor assigns this field after InitializeComponent, so it is null while
        /// designer code runs.
        /// </summary>
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CALTARIXFiltro_Veiculo_ComboBoxEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Veiculo_ComboBoxEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.ResumeLayout(false);

        }

        #endregion
    }




}
