/*
 * Lets the user pick a supplier in a code-and-description entry control, either by typing a code
 * and pressing ENTER or by pressing F3 to open a search list over the Distributor table. The Load
 * handler subscribes to the entry control's Procurar event and then adjusts its options. That
 * handler opens a connection, resolves a supplier ID, loads the supplier and writes its key, code
 * and trade name back into the event args. The Fornecedor property reads those three values back
 * out as a new supplier object, or pushes them in without a database lookup.
 */
using System;
using System.Windows.Forms;

using CALTARIX.Winforms.Componentes;

using BriveVan.Objetos;

namespace BriveVan.Consultas.Filtros
{
    /// <summary>
    /// Controle que disponibiliza os recurso de informar o código de um
    /// fornecedor de forma direta, sem passar pelo busca, para casos onde somente
    /// esta forma de pesquisa é necessária.
    /// </summary>
    public partial class uscFiltro_Fornecedor_Persistencia_Simples : UserControl
    {
        /// <summary>
        /// Exposes the inner entry control itself, so callers can reach settings this wrapper does
        /// not forward.
        /// </summary>
        public CALTARIXPersistencia_Simples CALTARIX_Controle_Persistencia_Simples
        {
            get
            {
                return evranoPesistencia_Simples_Fonecedor;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public clsFornecedor Fornecedor
        {
            get
            {
                // An empty primary key means no supplier is loaded, so null is returned before any
                // object is built.
                if (evranoPesistencia_Simples_Fonecedor.CALTARIX_Chave_Primaria == string.Empty)
                {
                    return null;
                }
                else
                {
                    // retorna null caso esteja em contexto de Designer do Visual Studio.
                    if (this.DesignMode == false)
                    {
                        // The object is filled only from what the control currently shows, with no
                        // database read. Only ID, Codigo and Fantasia are set here.
                        clsFornecedor objFornecedor = new clsFornecedor(Util.Sessao.Sessao_Atual);
                        objFornecedor.ID = evranoPesistencia_Simples_Fonecedor.CALTARIX_Chave_Primaria;
                        objFornecedor.Codigo = evranoPesistencia_Simples_Fonecedor.CALTARIX_Codigo;
                        objFornecedor.Fantasia = evranoPesistencia_Simples_Fonecedor.CALTARIX_Descricao;
                        return objFornecedor;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                // Null clears all three fields. Otherwise the values are passed in code, trade
                // name, key order, the same order the product wrapper uses.
                if (value == null)
                    evranoPesistencia_Simples_Fonecedor.Carregar(string.Empty, string.Empty, string.Empty);
                else
                    evranoPesistencia_Simples_Fonecedor.Carregar(value.Codigo, value.Fantasia, value.ID);
            }
        }

        public bool Carregado
        {
            get
            {
                // Passes the inner control's loaded flag straight through.
                return evranoPesistencia_Simples_Fonecedor.CALTARIX_Carregado;
            }
        }

        public uscFiltro_Fornecedor_Persistencia_Simples()
        {
            InitializeComponent();
        }

        #region Metodos/Eventos

        /// <summary>
        /// The search handler is attached only when the control loads, so Procurar raised before
        /// Load reaches no handler here. Inicializar_Componentes runs after the designer code, so
        /// its settings win, for example Auto_Tab going from true back to false.
        /// </summary>
        private void uscFiltro_Fornecedor_Persistencia_Simples_Load(object sender, EventArgs e)
        {
            evranoPesistencia_Simples_Fonecedor.Procurar += new EventHandler<CALTARIXPesistencia_Simples_ProcurarEventArgs>(evranoPesistencia_Simples_Fonecedor_Procurar);
            Inicializar_Componentes();
        }

        private void evranoPesistencia_Simples_Fonecedor_Procurar(object sender, CALTARIXPesistencia_Simples_ProcurarEventArgs e)
        {
            // retorna do método evento caso esteja em contexto de Designer do Visual Studio.
            if (this.DesignMode == true) return;

            // Each search opens its own connection from the logon string and closes it at the end.
            // The supplier object gets no session, only this connection.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);

            if (e.Origem_Solicitacao == CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
            {
                // abrir a tela de consulta de forncecdores
                if (evranoBuscaSimples_Fornecedor.Buscar(objConexao))
                {
                    // Only the first located key is used, even if the search returned several.
                    objFornecedor.ID = evranoBuscaSimples_Fornecedor.CALTARIX_Chaves_Localizadas[0];
                }
            }
            else if (e.Origem_Solicitacao == CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                // procura o fornecedor
                objFornecedor.ID = string.Format("{0}{1}", "01", e.Codigo);
            }

            // The ENTER branch never leaves the ID empty, because the prefix is added even to an
            // empty code; for example, code 000123 gives 01000123. After a cancelled F3 search,
            // the ID is whatever the constructor set.
            if (objFornecedor.ID != string.Empty)
            {
                try
                {
                    // When Carregar returns false, the event args are left as the control sent
                    // them.
                    if (objFornecedor.Carregar())
                    {
                        e.Chave_Primaria = objFornecedor.ID;
                        e.Codigo = objFornecedor.Codigo;
                        e.Descricao = objFornecedor.Fantasia;
                    }
                }
                catch
                {
                    throw;
                }
            }

            // fecha a conexão
            objConexao.Fechar();
        }

        /// <summary>
        /// Inicializar os componentes principais do controle.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // desativa a tabulação automática
            evranoPesistencia_Simples_Fonecedor.CALTARIX_Auto_Tab = false;

            // definição das colunas para tela de busca
            evranoBuscaSimples_Fornecedor.Adicionar_Coluna("dist_code", "Código");
            // Columns appear in the search grid in the order they are added: code, company name,
            // trade name, city. The designer sets the searched field to the trimmed dist_alia
            // joined to dist_desc.
            evranoBuscaSimples_Fornecedor.Adicionar_Coluna("dist_desc", "Razão Social");
            evranoBuscaSimples_Fornecedor.Adicionar_Coluna("dist_alia", "Fantasia");
            evranoBuscaSimples_Fornecedor.Adicionar_Coluna("dist_city", "Cidade");
        }

        /// <summary>
        /// Limpa todo o controle.
        /// </summary>
        public void Limpar()
        {
            // Clears only the inner control; the search component keeps its column setup.
            evranoPesistencia_Simples_Fonecedor.CALTARIX_Limpar();
        }
        #endregion Metodos/Eventos
    }
}
