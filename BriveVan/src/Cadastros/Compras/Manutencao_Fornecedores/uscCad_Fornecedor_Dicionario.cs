/*
 * Wraps a supplier's cadastral extension editor in a user control that fills its parent. The
 * constructor initializes the extension for suppliers with a temporary connection and adds it to
 * the control. The supplier arrives through the write-only Fornecedor property. Carregar and
 * Salvar pass its Extensao_Cadastral to the extension, so Fornecedor must be set before either
 * call.
 */
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Componentes.Extensoes;
using CALTARIX;
using BriveVan.Objetos.Eventos;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan._Util;
using BriveVan._Util.Seguranca;
using DevExpress.XtraPrinting;
using BriveVan.Objetos;
using BriveVan.Componentes.CALTARIXExtensaoCadastral;
using static BriveVan.Util;

namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    public partial class uscCad_Fornecedor_Dicionario : UserControl
    {
        #region Variaveis

        /// <summary>
        /// Stays null until Fornecedor is assigned. Carregar and Salvar dereference it.
        /// </summary>
        private clsFornecedor myFornecedor = null;

        #endregion

        #region Declarar_Objetos

        public clsFornecedor Fornecedor
        {
            set
            {
                myFornecedor = value;
            }
        }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Fornecedor { get; set; }

        // Extensao cadastral do fornecedor
        private CALTARIXExtensaoCadastral myExtensao = new CALTARIXExtensaoCadastral();

        #endregion

        #region Construtor

        public uscCad_Fornecedor_Dicionario()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        #endregion

        #region Metodos

        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;
            myExtensao.Dock = DockStyle.Fill;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            // The connection is used only to initialize the extension and is closed once the
            // extension is added.
            myExtensao.Inicializar_Extensao_Fornecedor(objConexao);
            this.Controls.Add(myExtensao);
            objConexao.Fechar();
        }

        public void Limpar()
        {
            myExtensao.CALTARIX_Limpar();
        }

        public void Carregar()
        {
            myExtensao.CALTARIX_Carregar(myFornecedor.Extensao_Cadastral);
        }

        public void Salvar()
        {
            myExtensao.CALTARIX_Salvar(myFornecedor.Extensao_Cadastral);
        }

        /// <summary>
        /// Accepts the caller's restriction set but adds nothing, so this tab adds no validation
        /// rules.
        /// </summary>
        public void Validar(clsRestricoes objRestricoes)
        {
        }

        #endregion
    }
}
