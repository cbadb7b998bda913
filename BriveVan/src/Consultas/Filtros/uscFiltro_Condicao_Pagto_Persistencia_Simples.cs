/*
 * A payment-condition filter. It wraps a code/description field from the component library and
 * looks up records in the Installmenting table. When the field raises Procurar, the handler gets
 * an ID in one of two ways. On F3 it comes from the search dialog. On Enter it is "01" followed by
 * the typed code. The handler then loads the record over a fresh connection and writes its key,
 * code and name back into the event args. Condicao_Pagamento builds an object from the field's
 * stored values without a query. Searching works only after Load, because Load subscribes Procurar
 * and adds the dialog's columns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX.Winforms.Componentes;
using System.Data.Common;
using System.Data.SqlClient;

namespace BriveVan.Consultas.Filtros
{
    public partial class uscFiltro_Condicao_Pagto_Persistencia_Simples : UserControl
    {
        /// <summary>
        /// Exposes the inner field so callers can reach its members directly.
        /// </summary>
        public CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples Controle_Persistencia_Simples
        {
            get
            {
                return evranoPesistencia_Simples_Condicao_Pagto;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public BriveVan.Objetos.clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                // An empty primary key means nothing is selected.
                if (this.evranoPesistencia_Simples_Condicao_Pagto.CALTARIX_Chave_Primaria == string.Empty)
                {
                    return null;
                }
                else
                {

                    if (!this.DesignMode)
                    {

                        // Only ID, Codigo and Nome are filled, all from the field's stored values,
                        // and Carregar is not called.
                        BriveVan.Objetos.clsCondicao_Pagamento objConHoraExtra = new BriveVan.Objetos.clsCondicao_Pagamento(Util.Sessao.Sessao_Atual);
                        objConHoraExtra.ID = evranoPesistencia_Simples_Condicao_Pagto.CALTARIX_Chave_Primaria;
                        objConHoraExtra.Codigo = evranoPesistencia_Simples_Condicao_Pagto.CALTARIX_Codigo;
                        objConHoraExtra.Nome = evranoPesistencia_Simples_Condicao_Pagto.CALTARIX_Descricao;
                        return objConHoraExtra;
                    }
                    else
                        return null;
                }
            }
            set
            {
                // Clearing loads three empty strings, so the getter returns null afterwards. For a
                // value, the field's Carregar takes code, name and ID in that order.
                if (value == null)
                    this.evranoPesistencia_Simples_Condicao_Pagto.Carregar(string.Empty, string.Empty, string.Empty);
                else
                    this.evranoPesistencia_Simples_Condicao_Pagto.Carregar(value.Codigo,
                            value.Nome, value.ID);
            }
        }

        /// <summary>
        /// Forwards the field's own loaded flag.
        /// </summary>
        public bool Carregado
        {
            get
            {
                return evranoPesistencia_Simples_Condicao_Pagto.CALTARIX_Carregado;
            }
        }

        public uscFiltro_Condicao_Pagto_Persistencia_Simples()
        {
            InitializeComponent();
        }

        private void uscFiltro_Fornecedor_Persistencia_Simples_Load(object sender, EventArgs e)
        {
            // Subscribed in Load rather than in the designer, so searches do nothing before the
            // control loads.
            evranoPesistencia_Simples_Condicao_Pagto.Procurar += new EventHandler<CALTARIXPesistencia_Simples_ProcurarEventArgs>(evranoPesistencia_Simples_Fonecedor_Procurar);
            Inicializar_Componentes();
        }       

        private void evranoPesistencia_Simples_Fonecedor_Procurar(object sender, CALTARIXPesistencia_Simples_ProcurarEventArgs e)
        {
            // Each search opens its own connection, which is closed at the end of this handler.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsCondicao_Pagamento objCondicao_Pagamento = new BriveVan.Objetos.clsCondicao_Pagamento((BriveVan.Objetos.clsSessao)null, objConexao);

            switch (e.Origem_Solicitacao)
            {
                case CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3:
                    // When the user picks a record, Buscar returns true and the first located key
                    // becomes the ID.
                    if (evranoBuscaSimples_Condicao_Pagto.Buscar(objConexao))
                        objCondicao_Pagamento.ID = evranoBuscaSimples_Condicao_Pagto.CALTARIX_Chaves_Localizadas[0];
                    break;
                case CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER:
                    // The ID is rebuilt from the typed code. For example, code "0003" gives ID
                    // "010003".
                    objCondicao_Pagamento.ID = "01" + e.Codigo;
                    break;
            }

            // When the ID is still empty, as after a cancelled F3 search, nothing is loaded and
            // the args stay as they were.
            if (objCondicao_Pagamento.ID != string.Empty)
            {
                try
                {
                    // The args are filled only when Carregar finds the record. A code that is not
                    // found leaves them unchanged.
                    if (objCondicao_Pagamento.Carregar())
                    {
                        e.Chave_Primaria = objCondicao_Pagamento.ID;
                        e.Codigo = objCondicao_Pagamento.Codigo;
                        e.Descricao = objCondicao_Pagamento.Nome;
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
            // Overrides the designer's true setting.
            this.evranoPesistencia_Simples_Condicao_Pagto.CALTARIX_Auto_Tab = false;

            // These columns appear in the F3 search dialog, next to the key, filter and sort
            // fields set in the designer.
            evranoBuscaSimples_Condicao_Pagto.Adicionar_Coluna("tall_code", "Código");
            evranoBuscaSimples_Condicao_Pagto.Adicionar_Coluna("tall_desc", "Nome");

        }



        /// <summary>
        /// Delegates clearing to the field.
        /// </summary>
        public void Limpar()
        {
            evranoPesistencia_Simples_Condicao_Pagto.CALTARIX_Limpar();
        }
    }
}
