/*
 * Lets the user pick a product by typing its code and pressing ENTER, or by pressing F3 to open
 * the product search form, and shows the chosen product's unit of measure in a label beside the
 * entry. The Load handler wires two events. Procurar looks the product up by code or by key,
 * applies the active-status rule and fills the event args and the unit label. Descarregar clears
 * the label. The Produto and Unidade_Medida properties rebuild objects from what the controls
 * show, and the Carregar overloads delegate to the inner control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CALTARIX.Winforms;
using CALTARIX.Winforms.Componentes;

using BriveVan.Objetos;

namespace BriveVan.Consultas.Filtros
{
    public partial class uscFiltro_Produto_Persistencia_Simples : UserControl
    {
        /// <summary>
        /// Extra filter passed to the F3 search form. The ENTER lookup by code does not use it.
        /// </summary>
        private string myComplemento_WHERE = string.Empty;

        public CALTARIXPersistencia_Simples Controle_Persistencia_Simples
        {
            get
            {
                // Exposes the inner entry control itself, for settings this wrapper does not
                // forward.
                return evranoPesistencia_Simples_Produto;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string Complemento_WHERE
        {
            get { return myComplemento_WHERE; }
            set { myComplemento_WHERE = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public clsProduto Produto
        {
            get
            {
                // An empty primary key means no product is loaded, so null is returned.
                if (evranoPesistencia_Simples_Produto.CALTARIX_Chave_Primaria == string.Empty)
                {
                    return null;
                }
                else
                {
                    // retorna null caso esteja em contexto de Designer do Visual Studio.
                    if (this.DesignMode == false)
                    {
                        // Built only from the displayed key, description and code, with no
                        // database read.
                        clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual);
                        objProduto.Pkey = evranoPesistencia_Simples_Produto.CALTARIX_Chave_Primaria;
                        objProduto.Descricao = evranoPesistencia_Simples_Produto.CALTARIX_Descricao;
                        objProduto.Codigo = evranoPesistencia_Simples_Produto.CALTARIX_Codigo;
                        return objProduto;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                // Null clears all three fields. Otherwise the arguments are code, description,
                // key. The unit label is not changed by this setter.
                if (value == null)
                    evranoPesistencia_Simples_Produto.Carregar(string.Empty, string.Empty, string.Empty);
                else
                    evranoPesistencia_Simples_Produto.Carregar(value.Codigo, value.Descricao, value.Pkey);
            }
        }

        public clsUnidade_Medida Unidade_Medida
        {
            get
            {
                // Unlike Produto, this getter does not check whether a product is loaded. It
                // always returns an object outside the designer, with its ID taken from whatever
                // the label shows.
                if (this.DesignMode == false)
                {
                    clsUnidade_Medida objUnidade_Medida = new clsUnidade_Medida(Util.Sessao.Sessao_Atual);
                    objUnidade_Medida.ID = labelControl_Unidade.Text;
                    return objUnidade_Medida;
                }
                else
                {
                    return null;
                }
            }
        }

        public bool Carregado
        {
            get
            {
                // Passes the inner control's loaded flag straight through.
                return evranoPesistencia_Simples_Produto.CALTARIX_Carregado;
            }
        }

        /// <summary>Indica se será permitido a consulta de produtos [Inativos] no controle.</summary>
        [System.ComponentModel.Browsable(true)]
        public bool CALTARIX_Permitir_Inativos { get; set; } = false;

        public uscFiltro_Produto_Persistencia_Simples()
        {
            InitializeComponent();
        }

        #region Eventos

        private void uscFiltro_Fornecedor_Persistencia_Simples_Load(object sender, EventArgs e)
        {
            // Both handlers are attached only on Load, so events raised before then reach neither
            // of them.
            evranoPesistencia_Simples_Produto.Procurar += new EventHandler<CALTARIXPesistencia_Simples_ProcurarEventArgs>(evranoPesistencia_Simples_Produto_Procurar);
            evranoPesistencia_Simples_Produto.Descarregar += new EventHandler<CALTARIXPesistencia_Simples_DescarregarEventArgs>(EvranoPesistencia_Simples_Produto_Descarregar);
            Inicializar_Componentes();
        }

        private void EvranoPesistencia_Simples_Produto_Descarregar(object sender, CALTARIXPesistencia_Simples_DescarregarEventArgs e)
        {
            // Keeps the unit label in step when the inner control unloads its product.
            labelControl_Unidade.Text = string.Empty;
        }

        private void evranoPesistencia_Simples_Produto_Procurar(object sender, CALTARIXPesistencia_Simples_ProcurarEventArgs e)
        {
            // Each search opens its own connection from the logon string and closes it at the end.
            // The product object gets this connection and no session.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsProduto objProduto = new clsProduto(null, objConexao);

            if (e.Origem_Solicitacao == CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
            {
                List<clsProduto> objListaProduto = new List<clsProduto>();

                // Only the first product returned by the search form is used. Its key is then
                // reloaded through Carregar, so the full record, including Ativo, comes from the
                // database.
                if (Util.Formularios.Exibir_Buscar_Produto(out objListaProduto, myComplemento_WHERE, false))
                {
                    objProduto.Pkey = objListaProduto[0].Pkey;

                    try
                    {
                        if (objProduto.Carregar())
                        {
                            // An inactive product is rejected unless CALTARIX_Permitir_Inativos is set.
                            // The event args are then left untouched, so nothing is loaded.
                            if (objProduto.Ativo || CALTARIX_Permitir_Inativos)
                            {
                                e.Chave_Primaria = objProduto.Pkey;
                                e.Codigo = objProduto.Codigo;
                                e.Descricao = objProduto.Descricao;
                                // The label gets the unit's ID, or null when the product has no
                                // unit.
                                labelControl_Unidade.Text = objProduto.Unidade_Medida?.ID;
                            }
                        }
                    }
                    catch
                    {
                        throw;
                    }
                }
            }
            else if (e.Origem_Solicitacao == CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                // The ENTER path searches by the typed code through Carregar_Por_Codigo, not by
                // key, and ignores Complemento_WHERE.
                objProduto.Codigo = e.Codigo;

                try
                {
                    if (objProduto.Carregar_Por_Codigo())
                    {
                        // Same rule as the F3 path. An inactive product is accepted only when
                        // CALTARIX_Permitir_Inativos is true; otherwise the args and the label are
                        // left unchanged.
                        if (objProduto.Ativo || CALTARIX_Permitir_Inativos)
                        {
                            e.Chave_Primaria = objProduto.Pkey;
                            e.Codigo = objProduto.Codigo;
                            e.Descricao = objProduto.Descricao;
                            labelControl_Unidade.Text = objProduto.Unidade_Medida?.ID;
                        }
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

        #endregion Eventos

        #region Metodos

        /// <summary>
        /// Inicializar os componentes principais do controle.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // desativa a tabulação automática
            evranoPesistencia_Simples_Produto.CALTARIX_Auto_Tab = false;
        }

        /// <summary>
        /// Limpar o conteúdo dos campos do componente, assim como os parâmetros de
        /// pesquisa.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            // The label is cleared here as well, so the displayed unit matches the empty fields.
            evranoPesistencia_Simples_Produto.CALTARIX_Limpar();
            labelControl_Unidade.Text = string.Empty;
        }

        /// <summary>
        /// Efetua a carga do ítem de acordo com valor digitado no campo [codigo] do controle.
        /// </summary>
        public void Carregar()
        {
            // Runs the lookup on whatever code is typed in the inner control.
            evranoPesistencia_Simples_Produto.CALTARIX_Carregar();
        }

        /// <summary>
        /// Efetua a carga do ítem de acordo com o valor do parâmetro informado.
        /// </summary>
        /// <param name="sCodigo">O código que será procurado.</param>
        public void Carregar(string sCodigo)
        {
            // Runs the lookup for the given code instead of the typed one.
            evranoPesistencia_Simples_Produto.CALTARIX_Carregar(sCodigo);
        }

        /// <summary>
        /// Coloca as informações contidas nos parâmetros nos seus respectivos campos, sem
        /// efetuar a sua pesquisa na base de dados.
        /// </summary>
        /// <param name="sCodigo">Código do produto.</param>
        /// <param name="sDescricao">Descrição do produto.</param>
        /// <param name="sChave_Primaria">Chave primária do produto.</param>
        public void Carregar(string sCodigo, string sDescricao, string sChave_Primaria)
        {
            // The unit label is not touched here, so it keeps whatever the last search or clear
            // left in it.
            evranoPesistencia_Simples_Produto.Carregar(sCodigo, sDescricao, sChave_Primaria);
        }

        #endregion Metodos
    }
}
