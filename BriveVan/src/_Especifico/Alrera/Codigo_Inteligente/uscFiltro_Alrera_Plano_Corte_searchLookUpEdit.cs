/*
 * Wraps a DevExpress search lookup in a filter control that lists the cutting plans of one product
 * and lets the user pick one or, when allowed, none. CALTARIX_Carregar must run first to fill the
 * list. The selected smpuplc_id is then read or set through CALTARIX_Plano_Corte_ID, where
 * int.MinValue means no selection. The side button and CALTARIX_Limpar both reset the editor to
 * null, and once the control has loaded, each edit value change is passed on through
 * CALTARIX_Mudou_Produto.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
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
    public partial class uscFiltro_Alrera_Plano_Corte_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// Raised for every edit value change, clears included, but only from Load on, because the
        /// handler that raises it is attached there.
        /// </summary>
        public event EventHandler<EventArgs > CALTARIX_Mudou_Produto;

        private bool myPermitir_Opcao_Todos = true;

        [Browsable(false)]
        public DevExpress.XtraEditors.SearchLookUpEdit Controle_SearchLookUpEdit
        {
            get
            {
                return searchLookUpEdit_Plano_Corte;
            }
        }

        /// <summary>
        /// Reading with no selection, or in design mode, gives int.MinValue, and assigning
        /// int.MinValue clears the editor, so callers must check for it before using the value as
        /// an ID.
        /// </summary>
        [Browsable(false)]
        public int CALTARIX_Plano_Corte_ID
        {
            get
            {
                if (searchLookUpEdit_Plano_Corte.EditValue == null)
                {
                    return int.MinValue;
                }
                else
                {
                    if (!this.DesignMode)
                    {
                        return Convert.ToInt32(searchLookUpEdit_Plano_Corte.EditValue);
                    }
                    else
                    {
                        return int.MinValue;
                    }
                }
            }
            set
            {
                if (value == int.MinValue)
                    searchLookUpEdit_Plano_Corte.EditValue = null;
                else
                    searchLookUpEdit_Plano_Corte.EditValue = value;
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
            // Runs only when the property is assigned; until then the editor keeps the null text
            // set in the designer and the button stays visible.
            set
            {
                myPermitir_Opcao_Todos = value;

                if (myPermitir_Opcao_Todos)
                {
                    searchLookUpEdit_Plano_Corte.Properties.NullText = "[Todos]";
                    simpleButton_Todas.Visible = true;
                }
                else
                {
                    searchLookUpEdit_Plano_Corte.Properties.NullText = String.Empty;
                    simpleButton_Todas.Visible = false;
                }
            }
        }

        public uscFiltro_Alrera_Plano_Corte_searchLookUpEdit()
        {
            InitializeComponent();
            simpleButton_Todas.Click += (s, e) => { CALTARIX_Limpar(); };
        }

        private void uscFiltro_Tipo_Produto_Load(object sender, EventArgs e)
        {
            // Keeps the width but pins the height to the editor's, and the Resize handler
            // reapplies this so the docked button never makes the control taller.
            this.Size = new Size(this.Size.Width, searchLookUpEdit_Plano_Corte.Size.Height);
            this.Resize += (s, ee) => { this.Size = new Size(this.Size.Width, searchLookUpEdit_Plano_Corte.Size.Height); };
            searchLookUpEdit_Plano_Corte.EditValueChanged += (s, ee) =>
            {
                if (CALTARIX_Mudou_Produto != null)
                {
                    CALTARIX_Mudou_Produto(this, new EventArgs());
                }
            };
        }

        /// <summary>
        /// Rebinds the list to the given product's plans, sorted by name. A null product throws, a
        /// null Pkey is sent as an empty key, and quotes are doubled, so a key A'B is sent as
        /// 'A''B'.
        /// </summary>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsProduto produto)
        {
            DataSet ds = new DataSet();
            string sSQL = "SELECT smpuplc_id, smpuplc_nome FROM Alrera_Mapa_MP_PU_Rolo_Plano_Corte WHERE smpuplc_prod_fkey = '" + (produto.Pkey ?? String.Empty).Replace("'", "''") + "' ORDER BY smpuplc_nome";
            ds = objConexao.Carregar_DataSet(sSQL);
            searchLookUpEdit_Plano_Corte.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            searchLookUpEdit_Plano_Corte.Properties.DisplayMember = "smpuplc_nome";
            searchLookUpEdit_Plano_Corte.Properties.ValueMember = "smpuplc_id";
            searchLookUpEdit_Plano_Corte.Properties.DataSource = ds.Tables[0];
        }

        public void CALTARIX_Limpar()
        {
            searchLookUpEdit_Plano_Corte.EditValue = null;
        }
    }
}
