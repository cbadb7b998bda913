/*
 * A WinForms filter control that wraps a CALTARIX simple persistence field for picking a
 * production operator and exposes the pick as clsOperadores or clsFuncionario objects holding only
 * the key. When the field raises Procurar, the handler finds an operator key either through the F3
 * search, set up in the designer on Techinical_Production with tcpr_inativo = 0, or from the code
 * typed before ENTER, then loads the operator and writes key, code and nickname back into the
 * event arguments. Both properties read the same CALTARIX_Chave_Primaria, so whichever was set
 * last decides what both return.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using CALTARIX;
using CALTARIX.Winforms;
using CALTARIX.Winforms.Componentes;

using BriveVan.Objetos;

namespace BriveVan.Consultas.Filtros
{
    public partial class uscFiltro_Operadores_Persistencia_Simples : UserControl
    {
        /// <summary>
        /// Retorna o controle de Persistencia criado.
        /// </summary>
        public CALTARIXPersistencia_Simples Controle_Persistencia_Simples
        {
            get { return evranoPesistencia_Simples_Operador; }
        }

        [System.ComponentModel.Browsable(false)]
        /// <summary>
        /// Propriedade usada para retornar o funcionario atual do controle.
        /// </summary>
        public clsFuncionario Funcionario
        {
            // An empty primary key means nothing is loaded; otherwise a clsFuncionario is returned
            // with only ID set.
            get
            {
                // se o código estiver vazio, retorna nulo
                if (evranoPesistencia_Simples_Operador.CALTARIX_Chave_Primaria == string.Empty)
                { return null; }
                else
                {
                    // In design mode null is returned, so no object is built from Util.Sessao.
                    if (!(this.DesignMode))
                    {
                        clsFuncionario objFuncionario = new clsFuncionario(Util.Sessao.Sessao_Atual);
                        objFuncionario.ID = evranoPesistencia_Simples_Operador.CALTARIX_Chave_Primaria;

                        return objFuncionario;
                    }
                    else
                    { return null; }
                }
            }
            set
            {
                // null loads three empty strings, which makes both getters return null afterwards.
                if (value == null)
                { evranoPesistencia_Simples_Operador.Carregar(string.Empty, string.Empty, string.Empty); }
                else
                { evranoPesistencia_Simples_Operador.Carregar(value.Codigo, value.Nome, value.ID); }
            }
        }

        /// <summary>
        /// Propriedade usada para retornar o operador atual do controle.
        /// </summary>
        public clsOperadores Operador
        {
            // Reads the same primary key as Funcionario and wraps it in a clsOperadores with only
            // ID set.
            get
            {
                // se o código estiver vazio, retorna nulo
                if (evranoPesistencia_Simples_Operador.CALTARIX_Chave_Primaria == string.Empty)
                { return null; }
                else
                {
                    if (!(this.DesignMode))
                    {
                        clsOperadores objOperador = new clsOperadores(Util.Sessao.Sessao_Atual);
                        objOperador.ID = evranoPesistencia_Simples_Operador.CALTARIX_Chave_Primaria;

                        return objOperador;
                    }
                    else
                    { return null; }
                }
            }
            set
            {
                if (value == null)
                {
                    evranoPesistencia_Simples_Operador.Carregar(string.Empty, string.Empty, string.Empty);
                }
                else
                {
                    // The displayed code drops the first five characters of ID, undoing the prefix
                    // the ENTER search adds: ID "010010000123" shows "0000123"; an ID shorter than
                    // five characters makes Substring throw ArgumentOutOfRangeException.
                    evranoPesistencia_Simples_Operador.Carregar(value.ID.Substring(5), value.Apelido, value.ID);
                }
            }
        }

        /// <summary>
        /// Retorna informando se o usuário selecionou algum operador.
        /// </summary>
        public bool Carregado
        {
            get
            {
                // Taken straight from the persistence field, independent of the two properties
                // above.
                return evranoPesistencia_Simples_Operador.CALTARIX_Carregado;
            }
        }

        //---------------------------------------------------------------------
        //--- Construtor ------------------------------------------------------
        //---------------------------------------------------------------------
        public uscFiltro_Operadores_Persistencia_Simples()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------------
        //--- Eventos ---------------------------------------------------------
        //---------------------------------------------------------------------
        private void uscFiltro_Fornecedor_Persistencia_Simples_Load(object sender, EventArgs e)
        {
            // Procurar fires when the user asks for a lookup, by F3 or ENTER, and this handler
            // fills the reply.
            evranoPesistencia_Simples_Operador.Procurar += new EventHandler<CALTARIX.Winforms.Componentes.CALTARIXPesistencia_Simples_ProcurarEventArgs>(evranoPesistencia_Simples_Funcionario_Procurar);

            Inicializar_Componentes();
        }

        private void evranoPesistencia_Simples_Funcionario_Procurar(object sender, CALTARIX.Winforms.Componentes.CALTARIXPesistencia_Simples_ProcurarEventArgs e)
        {
            // instanciar classes
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // Built with the handler's own connection and no session, so loading does not depend
            // on Util.Sessao.
            BriveVan.Objetos.clsOperadores objOperador = new BriveVan.Objetos.clsOperadores(null, objConexao);

            // verificar origem da chamada
            if (e.Origem_Solicitacao == CALTARIX.Winforms.Componentes.CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
            {
                // Buscar returning true means a row was chosen; only the first located key is
                // used.
                if (evranoBuscaSimples_Operador.Buscar(objConexao) == true)
                {
                    objOperador.ID = evranoBuscaSimples_Operador.CALTARIX_Chaves_Localizadas[0];
                }
            }
            else if (e.Origem_Solicitacao == CALTARIX.Winforms.Componentes.CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                // The typed code is prefixed with "01001" to form the key: code "0000123" gives ID
                // "010010000123".
                objOperador.ID = string.Format("{0}{1}", "01001", e.Codigo);
            }

            // verificar se foi informado o código do operador
            if (objOperador.ID != string.Empty)
            {
                // Exceptions from Carregar are rethrown unchanged to the caller of Procurar.
                try
                {
                    // carregar dados do operador
                    if (objOperador.Carregar() == true)
                    {
                        // passar informacoes carregadas para evento
                        e.Chave_Primaria = objOperador.ID;
                        // The code shown comes from the linked employee, while the description is
                        // the operator's nickname.
                        e.Codigo = objOperador.Funcionario.Codigo;
                        e.Descricao = objOperador.Apelido;
                    }
                }
                catch { throw; }
            }

            // fechar conexão
            objConexao.Fechar();
        }

        //---------------------------------------------------------------------
        //--- Metodos ---------------------------------------------------------
        //---------------------------------------------------------------------
        private void Inicializar_Componentes()
        {
            // campo desabilitado para controle -> manipulação via código fonte
            evranoPesistencia_Simples_Operador.CALTARIX_Auto_Tab = false;

            // colunas do CALTARIXBuscaSimples
            evranoBuscaSimples_Operador.Adicionar_Coluna("tcpr_pkey", "ID");
            // Columns shown by the F3 search grid: the key and the nickname field used for
            // filtering and ordering.
            evranoBuscaSimples_Operador.Adicionar_Coluna("tcpr_alia", "Nome");
        }

        /// <summary>
        /// Clears the persistence field, after which Carregado, Funcionario and Operador reflect an
        /// empty selection.
        /// </summary>
        public void Limpar()
        { evranoPesistencia_Simples_Operador.CALTARIX_Limpar(); }
    }
}
