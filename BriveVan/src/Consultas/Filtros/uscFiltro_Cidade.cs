using System;
using System.Windows.Forms;
using CALTARIX.Winforms.Componentes;
using CALTARIX;
using System.Data;
using System.Drawing;

namespace BriveVan.Consultas.Filtros
{
    public partial class uscFiltro_Cidade : UserControl
    {

        

        /// <summary>
        /// Raised through EditValueChanged, so changes made by the Cidade setter or by Limpar after
        /// load also raise it.
        /// </summary>
        public event EventHandler<EventArgs> Mudou_Cidade;

        protected void OnMudou_CidadeEvent()
        {
            Mudou_Cidade?.Invoke(this, new EventArgs());
        }

        public BriveVan.Objetos.clsCidade Cidade
        {
            get
            {
                // A null edit value means no city is chosen. While Permitir_Opcao_Todos is true,
                // the editor shows this state as "[Todas]".
                if (searchLookUpEdit_Cidade.EditValue == null)
                    return null;

                else
                {
                    // In the designer there is no session or connection string to load with, so
                    // null is returned.
                    if (!this.DesignMode)
                    {
                        // Every read builds a new object and queries it by the IBGE code, which is
                        // the ValueMember set in _Carregar_Todos. Repeated reads repeat the query.
                        BriveVan.Objetos.clsCidade objReturn = new BriveVan.Objetos.clsCidade(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                        objReturn.Codigo_IBGE = searchLookUpEdit_Cidade.EditValue.ToString();
                        objReturn.Carregar_Por_IBGE();
                        return objReturn;
                    }
                    else
                        return null;
                }
            }
            set
            {
                // The code is matched against city_ibge_code, the column bound as ValueMember.
                if (value != null)
                    searchLookUpEdit_Cidade.EditValue = value.Codigo_IBGE;
                else
                    searchLookUpEdit_Cidade.EditValue = null;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [System.ComponentModel.Category("EVRANO")]
        public bool Permitir_Opcao_Todos
        {
            get
            {
                return myPermitir_Opcao_Todos;
            }
            set
            {
                myPermitir_Opcao_Todos = value;

                if (myPermitir_Opcao_Todos)
                {
                    this.searchLookUpEdit_Cidade.Properties.NullText = "[Todas]";
                    this.simpleButton_Todas.Visible = true;
                }
                else
                {
                    this.searchLookUpEdit_Cidade.Properties.NullText = "[Vazio]";
                    this.simpleButton_Todas.Visible = false;
                }
            }
        }
        /// <summary>
        /// Starts as true, which matches the designer's "[Todas]" null text and visible button.
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;
        

       
        public uscFiltro_Cidade()
        {
            InitializeComponent();
        }

        private void searchLookUpEdit_Cidade_EditValueChanged(object sender, EventArgs e)
        {
            OnMudou_CidadeEvent();
        }

        private void uscFiltro_Cidade_searchLooKUpEdit_Load(object sender, EventArgs e)
        {
            // The designer size is 123 pixels high. Shrinking the height to the editor's removes
            // the empty space below it, and the width is kept.
            this.Size = new Size(this.Size.Width, this.searchLookUpEdit_Cidade.Size.Height);
            this.Resize += new EventHandler(uscFiltro_Cidade_Resize);
            this.searchLookUpEdit_Cidade.EditValueChanged += new EventHandler(searchLookUpEdit_Cidade_EditValueChanged);
        }

        private void uscFiltro_Cidade_Resize(object sender, EventArgs e)
        {
            // Keeps the height pinned to the editor on every later resize.
            this.Size = new Size(this.Size.Width, this.searchLookUpEdit_Cidade.Size.Height);
        }

        /// <summary>
        /// Both public overloads route here. A null objUF is passed on unchanged to
        /// clsCidade.Carregar_Todos. If the DataSet has no tables, the old DataSource stays bound.
        /// </summary>
        private void _Carregar_Todos(ConexaoSqlClient objConexao, BriveVan.Objetos.clsUF objUF)
        {
            DataSet objdsDados = BriveVan.Objetos.clsCidade.Carregar_Todos(objConexao, objUF);

            // The grid columns city_desc, city_uf and city_ibge_code come from the designer. The
            // chosen row shows its name, and its code is kept as the value.
            this.searchLookUpEdit_Cidade.Properties.DisplayMember = "city_desc";
            this.searchLookUpEdit_Cidade.Properties.ValueMember = "city_ibge_code";
            
            if (objdsDados.Tables.Count > 0)
                this.searchLookUpEdit_Cidade.Properties.DataSource = objdsDados.Tables[0];
        }

        public void Carregar_Todos(ConexaoSqlClient objConexao)
        {
            _Carregar_Todos(objConexao, null);
        }

        public void Carregar_Todos(ConexaoSqlClient objConexao, BriveVan.Objetos.clsUF objUF)
        {
            _Carregar_Todos(objConexao, objUF);
        }

        private void simpleButton_Todas_Click(object sender, EventArgs e)
        {
            this.Limpar();
        }

        /// <summary>
        /// After load, setting the value to null raises Mudou_Cidade.
        /// </summary>
        public void Limpar()
        {
            this.searchLookUpEdit_Cidade.EditValue = null;
        }
    }
}
