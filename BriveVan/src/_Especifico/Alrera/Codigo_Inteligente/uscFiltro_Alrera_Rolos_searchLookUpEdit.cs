/*
 * Wraps a DevExpress search lookup in a filter control that lists products linked to roll records
 * and lets the user pick one or, when allowed, none. CALTARIX_Carregar fills the list from the
 * database, and CALTARIX_Produto turns the selected prod_pkey into a product object, or null when
 * nothing is selected. The side button and CALTARIX_Limpar reset the editor to null, and from Load
 * on, each edit value change is raised through CALTARIX_Mudou_Produto.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using CALTARIX;

namespace BriveVan._Especifico.Alrera.Codigo_Inteligente
{
    public partial class uscFiltro_Alrera_Rolos_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// Raised only for changes made after Load, where the EditValueChanged handler that raises
        /// it is attached; clears raise it too.
        /// </summary>
        public event EventHandler<EventArgs > CALTARIX_Mudou_Produto;

        private bool myPermitir_Opcao_Todos = true;

        [Browsable(false)]
        public DevExpress.XtraEditors.SearchLookUpEdit Controle_SearchLookUpEdit
        {
            get
            {
                return searchLookUpEdit_Rolo;
            }
        }

        /// <summary>
        /// An empty editor or design mode gives null; assigning null clears the editor, otherwise
        /// the product's Pkey becomes the edit value.
        /// </summary>
        [Browsable(false)]
        public BriveVan.Objetos.clsProduto CALTARIX_Produto
        {
            get
            {
                if (searchLookUpEdit_Rolo.EditValue == null)
                {
                    return null;
                }
                else
                {
                    if (!this.DesignMode)
                    {
                        // Each read builds a new object tied to the current session that holds
                        // only the key, as text, and the row's display text as its description, so
                        // changes made to it are not kept by the control.
                        BriveVan.Objetos.clsProduto objProduto = new BriveVan.Objetos.clsProduto(BriveVan.Util.Sessao.Sessao_Atual);
                        objProduto.Pkey = searchLookUpEdit_Rolo.EditValue.ToString();
                        objProduto.Descricao =  searchLookUpEdit_Rolo.Properties.GetDisplayTextByKeyValue(searchLookUpEdit_Rolo.EditValue);
                        return objProduto;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                if (value == null)
                    searchLookUpEdit_Rolo.EditValue = null;
                else
                    searchLookUpEdit_Rolo.EditValue = value.Pkey;
            }
        }

        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool Permitir_Opcao_Todos
        {
            get
            {
                return myPermitir_Opcao_Todos;
            }
            set
            {
                myPermitir_Opcao_Todos = value;

                // Runs only when assigned; until then the editor keeps the designer's null text
                // and the button stays visible.
                if (myPermitir_Opcao_Todos)
                {
                    searchLookUpEdit_Rolo.Properties.NullText = "[Todos]";
                    simpleButton_Todas.Visible = true;
                }
                else
                {
                    searchLookUpEdit_Rolo.Properties.NullText = String.Empty;
                    simpleButton_Todas.Visible = false;
                }
            }
        }

        public uscFiltro_Alrera_Rolos_searchLookUpEdit()
        {
            InitializeComponent();
            simpleButton_Todas.Click += (s, e) => { CALTARIX_Limpar(); };
        }

        private void uscFiltro_Tipo_Produto_Load(object sender, EventArgs e)
        {
            // Keeps the width but pins the height to the editor's, and the Resize handler
            // reapplies it so the docked button cannot make the control taller.
            this.Size = new Size(this.Size.Width, searchLookUpEdit_Rolo.Size.Height);
            this.Resize += (s, ee) => { this.Size = new Size(this.Size.Width, searchLookUpEdit_Rolo.Size.Height); };
            searchLookUpEdit_Rolo.EditValueChanged += (s, ee) =>
            {
                if (CALTARIX_Mudou_Produto != null)
                {
                    CALTARIX_Mudou_Produto(this, new EventArgs());
                }
            };
        }

        /// <summary>
        /// Loads the whole list with no filter. The inner joins keep only products whose tag
        /// matches a roll record, and a product appears once per matching roll row, so it may show
        /// more than once.
        /// </summary>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            DataSet ds = new DataSet();
            System.Text.StringBuilder sSQL = new System.Text.StringBuilder();
            // Trims the bar code on both sides so the Código column shows it without padding;
            // prod_pkey is fetched because it is the value member.
            sSQL.Append("SELECT prod_pkey, RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code, prod_desc ");
            sSQL.Append("FROM Alrera_Mapa_MP_PU_Rolo ");
            sSQL.Append("INNER JOIN Alrera_Product ON smprlo_tag = sqspd_tag ");
            sSQL.Append("INNER JOIN Product ON sqspd_prod_fkey = prod_pkey ");
            sSQL.Append("ORDER BY prod_desc");
            ds = objConexao.Carregar_DataSet(sSQL.ToString());
            searchLookUpEdit_Rolo.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            searchLookUpEdit_Rolo.Properties.DisplayMember = "prod_desc";
            searchLookUpEdit_Rolo.Properties.ValueMember = "prod_pkey";
            // The first table of the result replaces any list bound before.
            searchLookUpEdit_Rolo.Properties.DataSource = ds.Tables[0];
        }

        public void CALTARIX_Limpar()
        {
            searchLookUpEdit_Rolo.EditValue = null;
        }
    }
}
