/*
 * Lets the user pick one employee record. Filtering is mostly done through the F3 search, whose
 * designer settings add the WHERE complement empl_inativo = 0. When the inner persistence control
 * raises Procurar, the handler builds an employee ID from the search result or from the typed
 * code. It loads that record over a new connection and copies key, code and name into the event
 * args. The Funcionario property exposes the selected key as an unloaded clsFuncionario and
 * accepts one, or null, to fill the inner control.
 */
using System;
using System.Windows.Forms;
using CALTARIX.Winforms.Componentes;
using BriveVan.Objetos;
using static CALTARIX.Winforms.Util;

namespace BriveVan.Consultas.Filtros
{
    public partial class uscFiltro_Funcionario_Persistencia_Simples : UserControl
    {
        public CALTARIXPersistencia_Simples Controle_Persistencia_Simples
        {
            get
            {
                return this.evranoPesistencia_Simples_Funcionario;
            }
        }


        [System.ComponentModel.Browsable(false)]
        public clsFuncionario Funcionario
        {
            get
            {
                // An empty primary key means no selection. Otherwise only the ID is set on the
                // returned object, which is not loaded.
                if (this.evranoPesistencia_Simples_Funcionario.CALTARIX_Chave_Primaria == string.Empty)
                {
                    return null;
                }
                else
                {
                    // The object is built only outside design mode, because building it reads the
                    // current session.
                    if (!DesignMode)
                    {
                        clsFuncionario myFuncionario = new clsFuncionario(Util.Sessao.Sessao_Atual);
                        myFuncionario.ID = this.evranoPesistencia_Simples_Funcionario.CALTARIX_Chave_Primaria;

                        return myFuncionario;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                // A null employee loads three empty strings, which clears the field.
                if (value == null)
                    this.evranoPesistencia_Simples_Funcionario.Carregar(string.Empty, string.Empty, string.Empty);
                else
                    this.evranoPesistencia_Simples_Funcionario.Carregar(value.Codigo, value.Nome, value.ID);
            }
        }
        public bool Carregado
        {
            get
            {
                return this.evranoPesistencia_Simples_Funcionario.CALTARIX_Carregado;
            }
        }


        public uscFiltro_Funcionario_Persistencia_Simples()
        {
            InitializeComponent();
        }

        private void uscFiltro_Fornecedor_Persistencia_Simples_Load(object sender, EventArgs e)
        {
            // The handler is attached on Load rather than in the constructor, so each Load adds
            // one more subscription.
            this.evranoPesistencia_Simples_Funcionario.Procurar += new EventHandler<CALTARIXPesistencia_Simples_ProcurarEventArgs>(evranoPesistencia_Simples_Funcionario_Procurar);

            Inicializar_Componentes();
        }

        private void evranoPesistencia_Simples_Funcionario_Procurar(object sender, CALTARIXPesistencia_Simples_ProcurarEventArgs e)
        {
            CALTARIX.ConexaoSqlClient myBanco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsFuncionario myFuncionario = new clsFuncionario(null, myBanco);

            // F3 takes the first key located by the search dialog, which already limits itself to
            // rows matching empl_inativo = 0.
            if (e.Origem_Solicitacao == CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
            {
                if (this.evranoBuscaSimples_Funcionario.Buscar(myBanco))
                {
                    myFuncionario.ID = this.evranoBuscaSimples_Funcionario.CALTARIX_Chaves_Localizadas[0];
                }
            }
            else if (e.Origem_Solicitacao == CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                // On ENTER the key is the fixed prefix 01001 followed by the typed code, so a code
                // of 0000123 becomes 010010000123.
                myFuncionario.ID = string.Format("{0}{1}", "01001", e.Codigo);
            }

            // Nothing is loaded when no ID was set. A failed Carregar leaves the event args
            // untouched.
            if (myFuncionario.ID != string.Empty)
            {
                try
                {
                    if (myFuncionario.Carregar())
                    {
                        e.Chave_Primaria = myFuncionario.ID;
                        e.Codigo = myFuncionario.Codigo;
                        e.Descricao = myFuncionario.Nome;
                    }
                }
                catch
                {
                    throw;
                }
            }

            myBanco.Fechar();
        }

        private void Inicializar_Componentes()
        {
            // This turns off the Auto_Tab that the designer enables. The columns code and name are
            // what the search grid lists.
            this.evranoPesistencia_Simples_Funcionario.CALTARIX_Auto_Tab = false;

            this.evranoBuscaSimples_Funcionario.Adicionar_Coluna("empl_code", "Código");
            this.evranoBuscaSimples_Funcionario.Adicionar_Coluna("empl_desc", "Nome");
        }

        public void Limpar()
        {
            this.evranoPesistencia_Simples_Funcionario.CALTARIX_Limpar();
        }
    }
}
