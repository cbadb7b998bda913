using CALTARIX;
using DevExpress.Utils;
using BriveVan.Global.GlobalUtil;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Filtro de tipo de produto.
    /// Guarda a pkey do tipo de produto selecionado.
    /// </summary>
    public partial class CALTARIXFiltro_Tipo_Produto_searchLookUpEdit : System.Windows.Forms.UserControl
    {
        #region Construtor

        public CALTARIXFiltro_Tipo_Produto_searchLookUpEdit()
        {
            InitializeComponent();
            // The inner control is created here and not in InitializeComponent, so the designer
            // field is assigned only after this line runs.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Tipo_Produto_searchLookUpEdit_Carregar", Idioma.CALTARIXFiltro_Tipo_Produto_searchLookUpEdit_NoSel);
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Tipo de Produto", "tipr_desc", 0, HorzAlignment.Default, FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.Dock = System.Windows.Forms.DockStyle.Fill;
            // Added to Controls only after the column and Dock are set.
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }
        #endregion

        #region Atributos

        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit { get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit; } }

        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            // The option is stored only in the inner control; this property just forwards to it.
            get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos; }
            set
            {
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
            }
        }

        [Browsable(false)]
        public string Tipo_Produto_Pkey
        {
            get
            {
                // Null maps to an empty string, and at design time an empty string is returned
                // without reading the value.
                if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null) return string.Empty;
                return (!DesignTimeHelper.IsInDesignMode(this)) ? myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString() : string.Empty;
            }
            set
            {
                // An empty or whitespace key clears the selection; any other string is stored as
                // given, with no trimming.
                if (string.IsNullOrWhiteSpace(value))
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value;
            }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Limpa o filtro.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>
        /// Carrega o filtro com suas informações básicas.
        /// </summary>
        /// <param name="objConexao">Conexão para que a Stored Procedure consiga montar corretamente a consulta dos tipos de produto.</param>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            // The caller's connection is passed through unchanged to the inner control's loader.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }
        #endregion
    }
}
