/*
 * A user control that wraps the shared search-lookup filter and sets it up to list email
 * templates. The constructor creates the inner filter with a stored procedure name and a
 * no-selection text, adds name and subject columns and docks it to fill the control. Callers fill
 * the list by passing a connection to CALTARIX_Carregar, and Email_Template converts between the
 * editor's edit value and an email template object that carries only an ID.
 */
namespace BriveVan.Componentes.Filtros
{
    public class CALTARIXFiltro_Email_Template_searchLookUpEdit : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Created in the constructor and added to Controls, so it is disposed along with this
        /// control's child controls.
        /// </summary>
        _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            // Email_Template reads and writes the EditValue of this editor.
            get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [System.ComponentModel.Category("CALTARIX")]
        [System.ComponentModel.DefaultValue(true)]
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

        [System.ComponentModel.Browsable(false)]
        public BriveVan.Objetos.clsEmail_Template Email_Template
        {
            get
            {
                // A null edit value means nothing is selected, so no object is built.
                if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                {
                    return null;
                }
                else
                {
                    // In design mode null is returned, so no object is built there and the current
                    // session is not read.
                    if (!BriveVan.Componentes.Util.DesignTimeHelper.IsInDesignMode(this))
                    {
                        // Only ID is set, taken from EditValue.ToString(); an edit value of 7
                        // gives an ID of "7", and the template's name, subject and other fields
                        // are not loaded.
                        BriveVan.Objetos.clsEmail_Template _ret = new Objetos.clsEmail_Template(Global.GlobalUtil.Sessao.Sessao_Atual);
                        _ret.ID = CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();

                        return _ret;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                // Writing null clears the selection; any other value selects the row whose key
                // equals value.ID.
                if (value == null) CALTARIX_Controle_SearchLookUpEdit.EditValue = null; else CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
            }
        }

        public CALTARIXFiltro_Email_Template_searchLookUpEdit()
            : base()
        {
            InitializeComponent();

            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Email_Template_searchLookUpEdit_Carregar", Idiomas.Idioma.CALTARIXFiltro_Email_Template_searchLookUpEdit_NoSel);
            // The first two arguments are the column caption and the field name it shows.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "emtpl_nome", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Assunto", "emtpl_email_subject", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");

            myCALTARIXFiltro_SearchLookUp.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }

        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>
        /// The rows come from the stored procedure named in the constructor, run by the inner
        /// filter on the caller's connection.
        /// </summary>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only the scaling, margin and size of this control; the inner filter is added later
        /// by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CALTARIXFiltro_Grupo_Tipo_Movimento_ComboBoxEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Grupo_Tipo_Movimento_ComboBoxEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.ResumeLayout(false);

        }
    }
}
