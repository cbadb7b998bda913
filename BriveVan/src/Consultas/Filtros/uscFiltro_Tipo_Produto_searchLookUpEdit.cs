/*
 * Wraps a DevExpress search lookup listing product types, plus a button that clears the selection,
 * where an empty selection stands for all types. Carregar must be called with an open connection
 * to fill the list. The lookup then stores each type's key as its EditValue and shows its
 * description. Tipo_Produto turns the current EditValue and display text into a product-type
 * object, or sets EditValue from an object's ID. Load locks the control's height to the lookup's
 * height, and each later change of EditValue raises CALTARIX_Mudou_Tipo_Produto.
 */
using System;
using System.Data;
using System.Windows.Forms;

using BriveVan.Objetos;

namespace BriveVan.Consultas.Filtros
{
    public partial class uscFiltro_Tipo_Produto_searchLookUpEdit : UserControl
    {
        #region Eventos
        /// <summary>
        /// Raised on every EditValue change after Load, including when Limpar or the button sets it
        /// to null.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Mudou_Tipo_Produto;
        #endregion

        [System.ComponentModel.Browsable(false)]
        public DevExpress.XtraEditors.SearchLookUpEdit Controle_SearchLookUpEdit
        {
            get
            {
                return this.searchLookUpEdit_Tipo_Produto;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public clsTipo_Produto Tipo_Produto
        {
            get
            {
                // A null EditValue means no type is chosen, which is read as all types, so null is
                // returned.
                if (this.searchLookUpEdit_Tipo_Produto.EditValue == null)
                {
                    return null;
                }
                else
                {
                    // retorna null caso esteja em contexto de Designer do Visual Studio.
                    if (this.DesignMode == false)
                    {
                        clsTipo_Produto objTipo_Produto = new clsTipo_Produto(Util.Sessao.Sessao_Atual);
                        // EditValue holds tipr_pkey because Carregar sets it as the ValueMember.
                        // The name is looked up as the display text for that key, so it depends on
                        // the list having been loaded.
                        objTipo_Produto.ID = this.searchLookUpEdit_Tipo_Produto.EditValue.ToString();
                        objTipo_Produto.Nome = this.searchLookUpEdit_Tipo_Produto.Properties.GetDisplayTextByKeyValue(this.searchLookUpEdit_Tipo_Produto.EditValue);
                        return objTipo_Produto;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                // The ID is matched against tipr_pkey values in the loaded table.
                if (value == null)
                    this.searchLookUpEdit_Tipo_Produto.EditValue = null;
                else
                    this.searchLookUpEdit_Tipo_Produto.EditValue = value.ID;
            }
        }

        /// <summary> 
        /// Indica se o controle permitirá a opção [Todos] na seleção ou não.
        /// </summary> 
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [System.ComponentModel.Category("CALTARIX")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Permitir_Opcao_Todos
        {
            get
            {
                return myPermitir_Opcao_Todos;
            }
            set
            {
                myPermitir_Opcao_Todos = value;

                // Controls both the empty-selection caption and whether the clear button is shown.
                // With the option off, a null selection shows blank text.
                if (myPermitir_Opcao_Todos)
                {
                    this.searchLookUpEdit_Tipo_Produto.Properties.NullText = "[Todos]";
                    this.simpleButton_Todas.Visible = true;
                }
                else
                {
                    this.searchLookUpEdit_Tipo_Produto.Properties.NullText = string.Empty;
                    this.simpleButton_Todas.Visible = false;
                }
            }
        }
        /// <summary>
        /// Starts true, matching the DefaultValue attribute. The designer's NullText is only
        /// replaced once the setter runs.
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;

        public uscFiltro_Tipo_Produto_searchLookUpEdit()
        {
            InitializeComponent();
        }

        #region Eventos
        private void uscFiltro_Tipo_Produto_Load(object sender, EventArgs e)
        {
            // Shrinks the control to the lookup's height, so the button docked on the right never
            // shows its full designer height.
            this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Tipo_Produto.Size.Height);

            this.Resize += new EventHandler(uscFiltro_Tipo_Produto_Resize);
            // Subscribing here means EditValue changes made before Load do not raise
            // CALTARIX_Mudou_Tipo_Produto.
            this.searchLookUpEdit_Tipo_Produto.EditValueChanged += this.searchLookUpEdit_Tipo_Produto_EditValueChanged;
        }

        private void searchLookUpEdit_Tipo_Produto_EditValueChanged(object sender, EventArgs e)
        {
            CALTARIX_Mudou_Tipo_Produto?.Invoke(this, new EventArgs());
        }

        private void uscFiltro_Tipo_Produto_Resize(object sender, EventArgs e)
        {
            // Reapplies the height lock after every resize; only the width follows the parent.
            this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Tipo_Produto.Size.Height);
        }

        private void simpleButton_Todas_Click(object sender, EventArgs e)
        {
            // Clearing goes through Limpar, so the change event fires exactly as for any other
            // clear.
            this.Limpar();
        }
        #endregion Eventos

        #region Métodos
        /// <summary>
        /// Carrega os dados da combo.
        /// </summary>
        public void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            DataSet objDataSet = new DataSet();
            String sCommandSQL;

            // prepara as instruções SQL
            sCommandSQL = "SELECT tipr_pkey, tipr_code, tipr_desc " +
                "FROM product_type " +
                "ORDER BY tipr_desc";

            // Types are ordered by description, so the list order follows tipr_desc.
            objDataSet = objConexao.Carregar_DataSet(sCommandSQL);

            // alimenta o combo
            this.searchLookUpEdit_Tipo_Produto.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.searchLookUpEdit_Tipo_Produto.Properties.DisplayMember = "tipr_desc";
            this.searchLookUpEdit_Tipo_Produto.Properties.ValueMember = "tipr_pkey";
            // Setting the data source after DisplayMember and ValueMember means the new table is
            // shown with its description column and keyed by tipr_pkey.
            this.searchLookUpEdit_Tipo_Produto.Properties.DataSource = objDataSet.Tables[0];
        }

        public void Limpar()
        {
            // Clearing sets EditValue to null, which means "all", and raises
            // CALTARIX_Mudou_Tipo_Produto.
            this.searchLookUpEdit_Tipo_Produto.EditValue = null;
        }
        #endregion Metodos
    }
}
