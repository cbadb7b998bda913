/*
 * A lookup field for one manufacturer (the "factory" table). The user types a code and presses
 * ENTER, or presses F3 to open a search grid. Either way the Procurar handler builds an ID, loads
 * the manufacturer over its own SQL connection and writes the key, code and name back into the
 * event args. The Fabricante property turns the field's current key, code and description into a
 * clsFabricante, or fills the field from one.
 */
using System;

namespace BriveVan.Consultas.Filtros
{
    public partial class uscFiltro_Fabricante_Persistencia_Simples : System.Windows.Forms.UserControl
    {
        public CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples Controle_Persistencia_Simples
        {
            get
            {
                return evranoPesistencia_Simples_Fabricante;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public BriveVan.Objetos.clsFabricante Fabricante
        {
            get
            {
                // An empty primary key means nothing is loaded, so the result is null, not an
                // object with blank fields.
                if (evranoPesistencia_Simples_Fabricante.CALTARIX_Chave_Primaria == string.Empty)
                {
                    return null;
                }
                else
                {
                    // In the designer no object is built, so Util.Sessao.Sessao_Atual is never
                    // read there.
                    if (!this.DesignMode)
                    {
                        BriveVan.Objetos.clsFabricante objRetorno = new Objetos.clsFabricante(Util.Sessao.Sessao_Atual);
                        objRetorno.ID = evranoPesistencia_Simples_Fabricante.CALTARIX_Chave_Primaria;
                        objRetorno.Codigo = evranoPesistencia_Simples_Fabricante.CALTARIX_Codigo;
                        objRetorno.Fantasia = evranoPesistencia_Simples_Fabricante.CALTARIX_Descricao;
                        return objRetorno;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                // Carregar takes its arguments as code, description, key. Passing three empty
                // strings clears the field.
                if (value == null)
                    evranoPesistencia_Simples_Fabricante.Carregar(string.Empty, string.Empty, string.Empty);
                else
                    evranoPesistencia_Simples_Fabricante.Carregar(value.Codigo, value.Fantasia, value.ID);
            }
        }

        public Boolean Carregado
        {
            get
            {
                return evranoPesistencia_Simples_Fabricante.CALTARIX_Carregado;
            }
        }

        public uscFiltro_Fabricante_Persistencia_Simples()
        {
            InitializeComponent();
        }

        private void uscFiltro_Fabricante_Persistencia_Simples_Load(object sender, System.EventArgs e)
        {
            // The Procurar handler is attached in Load rather than in InitializeComponent. Lookups
            // only work once the control has loaded.
            evranoPesistencia_Simples_Fabricante.Procurar += evranoPesistencia_Simples_Fabricante_Procurar;
            Inicializar_Componentes();
        }

        private void evranoPesistencia_Simples_Fabricante_Procurar(object sender, CALTARIX.Winforms.Componentes.CALTARIXPesistencia_Simples_ProcurarEventArgs e)
        {
            // Each search opens its own connection from Util.Logon.String_Conexao. The connection
            // is closed at the end of the handler.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsFabricante objFabricante = new Objetos.clsFabricante(null, objConexao);
            if (e.Origem_Solicitacao == CALTARIX.Winforms.Componentes.CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
            {
                if (evranoBuscaSimples_Fabricante.Buscar(objConexao))
                {
                    // Only the first key in CALTARIX_Chaves_Localizadas is used, even when the
                    // search returns several.
                    objFabricante.ID = evranoBuscaSimples_Fabricante.CALTARIX_Chaves_Localizadas[0];
                }
            }
            else if (e.Origem_Solicitacao == CALTARIX.Winforms.Componentes.CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                // ENTER builds the ID by putting "01" in front of the typed code. For example,
                // code "0007" gives ID "010007".
                objFabricante.ID = string.Format("{0}{1}", "01", e.Codigo); ;
            }

            // The lookup runs only when ID is non-empty. If neither branch above set an ID, the
            // args are left as they were.
            if (objFabricante.ID != string.Empty)
            {
                try
                {
                    // The args are filled only when Carregar_Para_Persistencia returns true. When
                    // it returns false, the key, code and description stay unchanged.
                    if (objFabricante.Carregar_Para_Persistencia())
                    {
                        e.Chave_Primaria = objFabricante.ID;
                        e.Codigo = objFabricante.Codigo;
                        e.Descricao = objFabricante.Fantasia;
                    }
                }
                catch
                {
                    throw;

                }
            }

            objConexao.Fechar();
        }

        private void Inicializar_Componentes()
        {
            // This turns Auto_Tab off at load, overriding the true value set in the designer.
            evranoPesistencia_Simples_Fabricante.CALTARIX_Auto_Tab = false;
            evranoBuscaSimples_Fabricante.Adicionar_Coluna("fact_code", "Código");
            evranoBuscaSimples_Fabricante.Adicionar_Coluna("fact_alia", "Fantasia");
        }

        public void Limpar()
        {
            evranoPesistencia_Simples_Fabricante.CALTARIX_Limpar();
        }
    }
}
