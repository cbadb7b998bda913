using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Consultas.Filtros
{
    public partial class uscFiltro_Vendedor : System.Windows.Forms.UserControl
    {
        public event EventHandler<EventArgs> Mudou_Vendedor;
        /// <summary>
        /// Raises Mudou_Vendedor with this control as the sender, and does nothing when no handler
        /// is attached.
        /// </summary>
        protected void OnMudou_VendedorEvent()
        {
            if (Mudou_Vendedor != null)
            {
                Mudou_Vendedor(this, new EventArgs());
            }
        }

        [Browsable(true)]
        public DevExpress.XtraEditors.SearchLookUpEdit Controle_SearchLookUpEdit
        {
            get { return searchLookUpEdit_Vendedor; }
        }

        private bool myPermitir_Opcao_Todos = true;
        /// <summary>
        /// DefaultValue(true) matches the field's initial value, so the designer writes this
        /// property only when it is set to false.
        /// </summary>
        [Browsable(true), Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."), Category("CALTARIX"), DefaultValue(true)]
        public bool Permitir_Opcao_Todos
        {
            get { return myPermitir_Opcao_Todos; }
            set
            {
                myPermitir_Opcao_Todos = value;

                // Only the prompt text and the button's visibility change; a current selection is
                // kept.
                if (myPermitir_Opcao_Todos)
                {
                    searchLookUpEdit_Vendedor.Properties.NullText = "[Todas]";                    
                    simpleButton_Todas.Visible = true;
                }
                else
                {
                    searchLookUpEdit_Vendedor.Properties.NullText = "[Nenhum Vendedor Selecionado]";
                    simpleButton_Todas.Visible = false;
                }
            }
        }


        [Browsable(false)]
        public BriveVan.Objetos.clsVendedor Vendedor
        {
            get
            {
                if (searchLookUpEdit_Vendedor.EditValue == null)
                {
                    return null;
                }
                else
                {
                    // At design time null is returned even when a value is selected.
                    if (!this.DesignMode)
                    {
                        BriveVan.Objetos.clsVendedor objVendedor = new BriveVan.Objetos.clsVendedor(Util.Sessao.Sessao_Atual);

                        // EditValue holds the ValueMember, sell_pkey, of the selected row, turned
                        // into text; only the ID of the new object is set.
                        objVendedor.ID = searchLookUpEdit_Vendedor.EditValue.ToString();

                        return objVendedor;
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
                    searchLookUpEdit_Vendedor.EditValue = null;
                else
                    searchLookUpEdit_Vendedor.EditValue = value.ID;
            }
        }

        #region > Eventos

        public uscFiltro_Vendedor()
        {
            InitializeComponent();
        }

        private void uscFiltro_Vendedor_Load(object sender, EventArgs e)
        {
            this.Size = new Size(this.Size.Width, searchLookUpEdit_Vendedor.Size.Height);

            this.Resize += new EventHandler(uscFiltro_Vendedor_Resize);

            // The handler is hooked here rather than in the constructor, so values assigned
            // through the Vendedor setter before Load do not raise Mudou_Vendedor.
            searchLookUpEdit_Vendedor.EditValueChanged += new EventHandler(searchLookUpEdit_Vendedor_EditValueChanged);
        }

        private void searchLookUpEdit_Vendedor_EditValueChanged(object sender, EventArgs e)
        {
            OnMudou_VendedorEvent();
        }

        private void uscFiltro_Vendedor_Resize(object sender, EventArgs e)
        {
            this.Size = new Size(this.Size.Width, searchLookUpEdit_Vendedor.Size.Height);
        }

        private void simpleButton_Todas_Click(object sender, EventArgs e)
        {
            Limpar();
        }

        #endregion
        #region > Metodos
        public void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            System.Data.DataSet objDataSet = new System.Data.DataSet();
            // Vendors with sell_inativo other than 0 are left out, and rows are sorted by
            // sell_alia, which is both the display text and the only grid column.
            string sSqlString = "SELECT sell_alia, sell_pkey FROM Seller WHERE sell_inativo = 0 ORDER BY sell_alia";

            objDataSet = objConexao.Carregar_DataSet(sSqlString);

            searchLookUpEdit_Vendedor.Properties.DisplayMember = "sell_alia";
            searchLookUpEdit_Vendedor.Properties.ValueMember = "sell_pkey";
            // Only the first table of the returned DataSet is bound.
            searchLookUpEdit_Vendedor.Properties.DataSource = objDataSet.Tables[0];


            Type type = typeof(PopupBaseEdit);
            // Calls PopupBaseEdit's non-public GetPopupForm on the editor through reflection
            // before the grid attributes are applied. If no such method is found, GetMethod
            // returns null and the Invoke call throws.
            object result = type.GetMethod("GetPopupForm",System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(searchLookUpEdit_Vendedor, null);



            // Describes a read-only grid with wrapped headers, an auto-filter row, horizontal
            // lines and zebra rows. It has no footer, row indicator, group panel, vertical lines
            // or selection checkboxes.
            ExtGridView.GridView_Atributos objGrid_Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
                
            };

             // Passes the attributes, together with the grid view the popup lists rows in, to the
             // ExtGridView helper.
             ExtGridView.CALTARIX_Ajustar_UI(searchLookUpEdit_Vendedor.Properties.View, objGrid_Atributos);

        }

        public void Limpar()
        {
            // Clearing a selected value raises EditValueChanged, and so Mudou_Vendedor, once Load
            // has run.
            searchLookUpEdit_Vendedor.EditValue = null;
        }
        #endregion
    }
}
