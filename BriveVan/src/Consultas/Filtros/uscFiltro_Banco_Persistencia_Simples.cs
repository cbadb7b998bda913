/*
 * Lets the user pick one bank record. The inner persistence control raises Procurar when the user
 * asks for a lookup. The handler here resolves a bank ID from either the F3 search dialog or the
 * typed code. It then loads the record through a fresh connection and writes key, code and
 * description back into the event args. The Banco property reads the chosen primary key as an
 * unloaded clsBanco, and writes a bank, or null, into the inner control. The search handler is
 * attached and the dialog's columns are added only on Load.
 */
using System;
using System.Windows.Forms;
using CALTARIX.Winforms.Componentes;
using BriveVan.Objetos;

namespace BriveVan.Consultas.Filtros
{
    public partial class uscFiltro_Banco_Persistencia_Simples : UserControl
    {
        public CALTARIXPersistencia_Simples Controle_Persistencia_Simples
        {
            get
            {
                return this.evranoPesistencia_Simples_Banco;
            }
        }


        [System.ComponentModel.Browsable(false)]
        public clsBanco Banco
        {
            get
            {
                // An empty primary key means nothing is selected, so null is returned. Otherwise
                // the returned clsBanco carries only its ID and has not been loaded.
                if (this.evranoPesistencia_Simples_Banco.CALTARIX_Chave_Primaria == string.Empty)
                {
                    return null;
                }
                else
                {
                    // The object is built only outside design mode, because building it reads the
                    // current session.
                    if (!DesignMode)
                    {
                        clsBanco myBanco = new clsBanco(Util.Sessao.Sessao_Atual);
                        myBanco.ID = this.evranoPesistencia_Simples_Banco.CALTARIX_Chave_Primaria;

                        return myBanco;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                // A null bank clears code, description and key by loading three empty strings.
                if (value == null)
                    this.evranoPesistencia_Simples_Banco.Carregar(string.Empty, string.Empty, string.Empty);
                else
                    this.evranoPesistencia_Simples_Banco.Carregar(value.Codigo, value.Nome, value.ID);
            }
        }
        public bool Carregado
        {
            get
            {
                return this.evranoPesistencia_Simples_Banco.CALTARIX_Carregado;
            }
        }


        public uscFiltro_Banco_Persistencia_Simples()
        {
            InitializeComponent();
        }

        private void uscFiltro_Fornecedor_Persistencia_Simples_Load(object sender, EventArgs e)
        {
            // The subscription is made on Load, not in the constructor, so each Load adds another
            // subscription.
            this.evranoPesistencia_Simples_Banco.Procurar += new EventHandler<CALTARIXPesistencia_Simples_ProcurarEventArgs>(evranoPesistencia_Simples_Banco_Procurar);

            Inicializar_Componentes();
        }
        private void evranoPesistencia_Simples_Banco_Procurar(object sender, CALTARIXPesistencia_Simples_ProcurarEventArgs e)
        {
            CALTARIX.ConexaoSqlClient myBanco_BD = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsBanco myBanco = new clsBanco(null, myBanco_BD);

            // F3 opens the search dialog and takes the first located key. ENTER uses the typed
            // code unchanged as the ID, so a code of 001 looks up ID 001. Other origins set no ID.
            if (e.Origem_Solicitacao == CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
            {
                if (this.evranoBuscaSimples_Banco.Buscar(myBanco_BD))
                {
                    myBanco.ID = this.evranoBuscaSimples_Banco.CALTARIX_Chaves_Localizadas[0];
                }
            }
            else if (e.Origem_Solicitacao == CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                myBanco.ID = string.Format("{0}", e.Codigo);
            }

            // Only a non-empty ID is loaded. If Carregar returns false, the event args are left as
            // they were.
            if (myBanco.ID != string.Empty)
            {
                try
                {
                    if (myBanco.Carregar())
                    {
                        e.Chave_Primaria = myBanco.ID;
                        e.Codigo = myBanco.Codigo;
                        e.Descricao = myBanco.Nome;
                    }
                }
                catch
                {
                    throw;
                }
            }

            myBanco_BD.Fechar();
        }
        private void Inicializar_Componentes()
        {
            // This replaces the true value set in the designer. The two columns define what the F3
            // search grid shows.
            this.evranoPesistencia_Simples_Banco.CALTARIX_Auto_Tab = false;

            this.evranoBuscaSimples_Banco.Adicionar_Coluna("bank_code", "Código");
            this.evranoBuscaSimples_Banco.Adicionar_Coluna("bank_desc", "Nome");
        }

        public void Limpar()
        {
            this.evranoPesistencia_Simples_Banco.CALTARIX_Limpar();
        }
    }
}
