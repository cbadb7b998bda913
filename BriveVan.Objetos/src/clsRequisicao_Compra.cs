using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Business object for one purchase requisition. An ID of int.MinValue marks a requisition that
    /// has never been saved: Salvar inserts in that case and updates otherwise, and every other
    /// operation except Carregar refuses to run. Linked objects (product, sessions, requester,
    /// branch, project) are held as key strings and loaded only when their property is first read.
    /// </summary>
    public class clsRequisicao_Compra : ClasseBase
	{
        #region " Procedures "
        /// <summary>
        /// Chave primária.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// Chave primária.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;
        /// <summary>
        /// Atributo que indica o número da requisição.
        /// </summary>
        public string Numero { get; set; } = string.Empty;
        /// <summary>
        /// Atributo que indica o lote de requisições.
        /// </summary>
        public string Lote_Grupo { get; set; } = string.Empty;
        /// <summary>
        /// Atributo que indica a data de emissão da requisição.
        /// </summary>
        public DateTime Emissao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Produto que foi requisitado.
        /// </summary>
        private string myRequ_prod_fkey = string.Empty;
        /// <summary>
        /// Produto Avulso que foi requisitado.
        /// </summary>
        public string Produto_Avulso { get; set; } = string.Empty;
        /// <summary>
        /// Quantidade de itens requisitados.
        /// </summary>
        public decimal Quantidade { get; set; }
        #region Situacao
        /// <summary>
        /// Situação em que a requisição de compra esta.
        /// </summary>
        public enum eSituacao
        {
            /// <summary>
            /// These numbers match the requ_stat column that _Carregar_Campos compares as text
            /// ("1" to "4"), so changing a value breaks loading of rows already stored.
            /// </summary>
            Aguardando_Atendimento = 1, Requisicao_Atendida = 2, Requisicao_Rejeitada = 3, Requisicao_Cancelada = 4
        }
        /// <summary>
        /// Atributo que indica a situação da requisição.
        /// </summary>
        public eSituacao Situacao { get; private set; } = eSituacao.Aguardando_Atendimento;
        /// <summary>
        /// Armazena a última observação posta do histórico.
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;
        #endregion
        /// <summary>
        /// Atributo que indica a data prevista para entrega.
        /// </summary>
        public DateTime Data_Entrega { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Atributo que indica a pessoa que criou a requisição.
        /// </summary>
        private string myRequ_criacao_sessa_id = string.Empty;
        /// <summary>
        /// Atributo que indica a pessoa que alterou a requisição por último.
        /// </summary>
        private string myRequ_alteracao_sessa_id = string.Empty;
        /// <summary>
        /// Atributo que indica a data que a requisição foi criada.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Indica a última vez em que requisição foi alterada.
        /// </summary>
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Atributo que indica se a requisição pertence a uma requisição para cotação.
        /// </summary>
        public bool Requisicao_Para_Cotacao { get; set; }
        /// <summary>
        /// Armazena o rateio existente na requisição.
        /// </summary>
        public List<clsCentro_Custo_Receita_Rateio> Centro_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>();
        /// <summary>
        /// Atributo que indica quem requisitou o item/produto.
        /// </summary>
        private string myRequ_cuse_fkey = string.Empty;
        #region Prioridade
        /// <summary>
        /// Prioridade de execução da ordem de serviço.
        /// </summary>
        public enum ePrioridade
        {
            /// <summary>
            /// Salvar stores the numeric value as a TinyInt and _Carregar_Campos casts the stored
            /// number straight back, so these values must stay fixed and within 0 to 255.
            /// </summary>
            Normal = 0, Baixa = 1, Alta = 2
        }
        /// <summary>
        /// Prioridade do que será atendido pela ordem.
        /// </summary>
        public ePrioridade Prioridade { get; set; }
        #endregion
        /// <summary>
        /// Filial da requisição.
        /// </summary>
        private string myRequ_site = string.Empty;
		/// <summary>
		/// Armazena a referência do pedido de venda ao qual a requisição está vinculada.
		/// </summary>
		public string Pedido_Venda_Vinculado_Pkey { get; set; } = string.Empty;
        /// <summary>
        /// Armazena a referência do item do pedido de venda ao qual a requisição está vinculada.
        /// </summary>
        public string Pedido_Venda_Item_Vinculado_Pkey { get; set; } = string.Empty;
        /// <summary>
        /// Armazena a referência do pedido de compra ao qual a requisição está vinculada.
        /// </summary>
        public string Pedido_Compra_Vinculado_Pkey { get; private set; } = string.Empty;
		/// <summary>
		/// Armazena a referência do item do pedido de compra ao qual a requisição está vinculada.
		/// </summary>
		public string Pedido_Compra_Item_Vinculado_Pkey { get; private set; } = string.Empty;
		#endregion
		#region Propriedades estendidas
		/// <summary>
		/// Atributo que armazena o produto requisitado.
		/// </summary>
		private clsProduto myProduto;
        /// <summary>
        /// Produto que foi requisitado.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                // The product loads only when nothing is cached and a key exists. A requisition
                // with only a free-text product (Produto_Avulso) therefore returns null here.
                if (myProduto == null && !myRequ_prod_fkey.IsNullOrWhiteSpace())
                {
                    //move o carregamento da classe de produto para cá, pois quando o produto vai ser carregado na própria classse de requisição, há a chamada para este produto.
                    //para evitar o loop sem fim de carregamento tanto do produto quanto da requisição de compra, o carregamento será movido para cá, e caso chamado a propriedade o produto será carregado.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myRequ_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myRequ_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                // Assigning a product caches it and keeps the key in step, so the getter will not
                // reload it. Assigning null clears the key, and the getter then returns null
                // instead of reloading the old product.
                myProduto = value;
                //caso o valor seja nulo, a referência será corretamente carregada, porém armazenada-a nula para ser carregada caso não nula.
                if (value != null)
                {
                    myRequ_prod_fkey = myProduto.Pkey;
                }
                else
                {
                    myRequ_prod_fkey = string.Empty;
                }
            }
        }
        /// <summary>
        /// Atributo que armazena a sessão de criação da requisição.
        /// </summary>
        private clsSessao mySessao_Criacao;
        /// <summary>
        /// Atributo que indica a pessoa que criou a requisição.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Same lazy-load rule as Produto. _Carregar_Campos clears this session id, so
                // after a load this property stays null unless a session is assigned.
                if (mySessao_Criacao == null && myRequ_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myRequ_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myRequ_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                //caso o valor seja nulo, a referência será corretamente carregada, porém armazenada-a nula para ser carregada caso não nula.
                if (value != null)
                {
                    myRequ_criacao_sessa_id = mySessao_Criacao.ID;
                }
                else
                {
                    myRequ_criacao_sessa_id = string.Empty;
                }
            }
        }
        /// <summary>
        /// Atributo que armazena a sessão de alteração da requisição.
        /// </summary>
        private clsSessao mySessao_Alteracao;
        /// <summary>
        /// Atributo que indica a pessoa que alterou a requisição por último.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                // Same lazy-load rule as Sessao_Criacao, and also null after a load until a
                // session is assigned.
                if (mySessao_Alteracao == null && myRequ_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myRequ_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myRequ_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }
                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                //caso o valor seja nulo, a referência será corretamente carregada, porém armazenada-a nula para ser carregada caso não nula.
                if (value != null)
                {
                    myRequ_alteracao_sessa_id = mySessao_Alteracao.ID;
                }
                else
                {
                    myRequ_alteracao_sessa_id = string.Empty;
                }
            }
        }
        /// <summary>
        /// Usuario requisitante.
        /// </summary>
        private clsUsuario myUsuario_Requisitante;
        /// <summary>
        /// Atributo que indica quem requisitou o item/produto.
        /// </summary>
        public clsUsuario Usuario_Requisitante
        {
            get
            {
                // Lazy-loaded like Produto. Salvar does not use this property: an empty key makes
                // it send the logged-in user instead.
                if (myUsuario_Requisitante == null && !myRequ_cuse_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUsuario_Requisitante = new clsUsuario(mySessao, myConexao);
                        myUsuario_Requisitante.ID = myRequ_cuse_fkey;
                        myUsuario_Requisitante.Carregar();
                    }
                    else
                    {
                        myUsuario_Requisitante = new clsUsuario(mySessao, myConexao.String_Conexao);
                        myUsuario_Requisitante.ID = myRequ_cuse_fkey;
                        myUsuario_Requisitante.Carregar();
                        myUsuario_Requisitante.Conexao.Fechar();
                    }
                }
                return myUsuario_Requisitante;
            }
            set
            {
                myUsuario_Requisitante = value;
                //caso o valor seja nulo, a referência será corretamente carregada, porém armazenada-a nula para ser carregada caso não nula.
                if (value != null)
                {
                    myRequ_cuse_fkey = myUsuario_Requisitante.ID;
                }
                else
                {
                    myRequ_cuse_fkey = string.Empty;
                }
            }
        }
        /// <summary>
        /// Empresa da requisição.
        /// </summary>
        public string Filial_ID
        {
            get
            {
                return myRequ_site;
            }
        }
        /// <summary>
        /// Armazena a filial.
        /// </summary>
        private clsFilial myFilial;
        /// <summary>
        /// Empresa da requisição.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                // Lazy-loaded like Produto. Filial_ID exposes the raw key without loading the
                // branch.
                if (myFilial == null && myRequ_site != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myRequ_site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myRequ_site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }
                return myFilial;
            }
            set
            {
                myFilial = value;
                //caso o valor seja nulo, a referência será corretamente carregada, porém armazenada-a nula para ser carregada caso não nula.
                if (value != null)
                {
                    myRequ_site = myFilial.ID;
                }
                else
                {
                    myRequ_site = string.Empty;
                }
            }
        }
        /// <summary>
        /// Projeto ID da requisição.
        /// </summary>
        private string myRequ_proj_id = string.Empty;
        /// <summary>
        /// Projeto ID da requisição.
        /// </summary>
        public string Projeto_ID
        {
            get
            {
                return myRequ_proj_id;
            }
        }
        /// <summary>
        /// Armazena a propriedade.
        /// </summary>
        private clsProjeto myProjeto;
        /// <summary>
        /// Projeto da requisição.
        /// </summary>
        public clsProjeto Projeto
        {
            get
            {
                // Lazy-loaded like Produto. Projeto_ID exposes the raw key without loading the
                // project.
                if (myProjeto == null && !myRequ_proj_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProjeto = new clsProjeto(mySessao, myConexao);
                        myProjeto.ID = myRequ_proj_id;
                        myProjeto.Carregar();
                    }
                    else
                    {
                        myProjeto = new clsProjeto(mySessao, myConexao.String_Conexao);
                        myProjeto.ID = myRequ_proj_id;
                        myProjeto.Carregar();
                        myProjeto.Conexao.Fechar();
                    }
                }
                return myProjeto;
            }
            set
            {
                myProjeto = value;
                //caso o valor seja nulo, a referência será corretamente carregada, porém armazenada-a nula para ser carregada caso não nula.
                if (value != null)
                {
                    myRequ_proj_id = myProjeto.ID;
                }
                else
                {
                    myRequ_proj_id = string.Empty;
                }
            }
        }
        #endregion
        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="objSessao">Sessão ativa no sistema.</param>
        public clsRequisicao_Compra(clsSessao objSessao) : base(objSessao)
        {

        }
        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="objSessao">Sessão ativa no sistema.</param>
        /// <param name="sString_Conexao">String_Conexão com o banco de dados.</param>
        public clsRequisicao_Compra(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="objSessao">Sessão ativa no sistema.</param>
        /// <param name="objConexao">Conexão com o banco de dados.</param>
        public clsRequisicao_Compra(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #region Métodos padrões
        /// <summary>
        /// Salva os gerais.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objStored;

            // On insert, the product, quantity, linked sales order, requester, quotation flag,
            // priority and branch are sent. On update only the fields added after this branch are
            // sent, so quantity and product change only through Alterar_Quantidade and
            // Substituir_Produto.
            if (ID == int.MinValue)
            {
                objStored = new Stored_Procedure("sp_clsRequisicao_Compra_Inserir");
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // The GUID key is created here, before the insert, because the cost-centre split
                // rows below are written against Pkey, not against the int ID the procedure
                // returns. Calling Salvar on an update with an empty Pkey and a non-empty split
                // makes Guid.Parse throw.
                Pkey = Guid.NewGuid().ToString();
                objStored.Adicionar_Parametro("@requ_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
                //Número da requisição.
                objStored.Adicionar_Parametro("@requ_docu_numb", SqlDbType.VarChar, Numero);
                //Produto da requisição.
                if (!myRequ_prod_fkey.IsNullOrWhiteSpace())
                {
                    objStored.Adicionar_Parametro("@requ_prod_fkey", SqlDbType.Char, myRequ_prod_fkey);
                    objStored.Adicionar_Parametro("@requ_prod_desc_avulso", SqlDbType.VarChar, string.Empty);//caso o produto seja normal, então não enviar o avulso
                }
                else
                {
                    objStored.Adicionar_Parametro("@requ_prod_fkey", SqlDbType.Char, DBNull.Value);
                    objStored.Adicionar_Parametro("@requ_prod_desc_avulso", SqlDbType.VarChar, Produto_Avulso);
                }
                //Quantidade
                objStored.Adicionar_Parametro("@requ_qtde", SqlDbType.Decimal, Quantidade);
                //Pedido de venda e item ao qual está vinculado.
                if (!Pedido_Venda_Vinculado_Pkey.IsNullOrWhiteSpace() && !Pedido_Venda_Item_Vinculado_Pkey.IsNullOrWhiteSpace())
                {
                    objStored.Adicionar_Parametro("@requ_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pedido_Venda_Vinculado_Pkey));
                    objStored.Adicionar_Parametro("@requ_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pedido_Venda_Item_Vinculado_Pkey));
                }
                else
                {
                    objStored.Adicionar_Parametro("@requ_selo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objStored.Adicionar_Parametro("@requ_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                //Ordem de serviço. No atual sistema a requisição de compra não é atendida pela ordem de serviço.
                objStored.Adicionar_Parametro("@requ_pror_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                //proprietario e item vinculado do pedido de compra desta requisição (pedido que atendeu esta requisição, no caso todos os itens de uma requisição tem que ser do mesmo pedido de compra):
                objStored.Adicionar_Parametro("@requ_buyo_fkey", SqlDbType.Char, DBNull.Value);
                objStored.Adicionar_Parametro("@requ_buoi_fkey", SqlDbType.Char, DBNull.Value);
                //Usuario que requisitou a requisição. caso não exista o atribuito usuário igual a null, então enviar o atributo do usuario que esta logado no sistema.
                if (!myRequ_cuse_fkey.IsNullOrWhiteSpace())
                {
                    objStored.Adicionar_Parametro("@requ_cuse_fkey", SqlDbType.Char, myRequ_cuse_fkey);
                }
                else
                {
                    objStored.Adicionar_Parametro("@requ_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID);
                }
                objStored.Adicionar_Parametro("@requ_cotacao", SqlDbType.Bit, Requisicao_Para_Cotacao);
                objStored.Adicionar_Parametro("@requ_prioridade", SqlDbType.TinyInt, (int)Prioridade);
                objStored.Adicionar_Parametro("@requ_site", SqlDbType.VarChar, myRequ_site);
            }
            else
            {
                objStored = new Stored_Procedure("sp_clsRequisicao_Compra_Atualizar");
                objStored.Adicionar_Parametro("@requ_id", SqlDbType.Int, ID);
            }
            //Data de emissão.
            objStored.Adicionar_Parametro("@requ_regi_date", SqlDbType.DateTime, Emissao);
            //Observação.
            objStored.Adicionar_Parametro("@requ_memo", SqlDbType.VarChar, Observacoes);
            //lote
            objStored.Adicionar_Parametro("@requ_documento", SqlDbType.VarChar, Lote_Grupo);
            //Data prevista para entrega.
            objStored.Adicionar_Parametro("@requ_data_esperada", SqlDbType.DateTime, Data_Entrega);
            //Sessão que criou a sessão.
            objStored.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
            // The project key is kept as a string but sent as an Int parameter, so a non-blank
            // value has to be numeric text. A blank value is sent as NULL.
            if (!myRequ_proj_id.IsNullOrWhiteSpace())
            {
                objStored.Adicionar_Parametro("@requ_proj_id", SqlDbType.Int, myRequ_proj_id);
            }
            else
            {
                objStored.Adicionar_Parametro("@requ_proj_id", SqlDbType.Int, DBNull.Value);
            }

            try
            {
                // The insert or update and the split replacement run in a single transaction, so
                // the split is written together with the requisition it belongs to.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(objStored);

                // For a new requisition the procedure's return value becomes the ID. From then on
                // the object counts as loaded, and the next Salvar updates instead of inserting.
                if (ID == int.MinValue)
                {
                    ID = Convert.ToInt32(objStored.Retorno_Valor);
                    myCarregado = true;
                }

                //rateios
                if (Centro_Custo_Rateio.Count > 0)
                {
                    objStored = new Stored_Procedure("sp_clsRequisicao_Compra_Excluir_Rateios");
                    objStored.Adicionar_Parametro("@requ_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
                    myConexao.Executar_Stored_Procedure(objStored);
                    foreach (clsCentro_Custo_Receita_Rateio objRateio in Centro_Custo_Rateio)
                    {
                        objStored = new Stored_Procedure("sp_clsRequisicao_Compra_Inserir_Rateio");
                        objStored.Adicionar_Parametro("@rqacc_requ_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
                        objStored.Adicionar_Parametro("@rqacc_acco_fkey", SqlDbType.VarChar, objRateio.Centro_Custo_Receita.ID);
                        objStored.Adicionar_Parametro("@rqacc_percent", SqlDbType.Decimal, objRateio.Percentual_Rateio);
                        myConexao.Executar_Stored_Procedure(objStored);
                    }
                }

                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        /// <summary>
        /// Carrega os dados de uma requisição.
        /// </summary>
        public bool Carregar()
        {
            // Either the int ID or the GUID Pkey must be set. When both are set, the ID wins and
            // Pkey is ignored. A Pkey that is not a valid GUID throws from Guid.Parse.
            if (ID == int.MinValue && Pkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsRequisicao_Compra_Carregar_ID");
            if (ID != int.MinValue)
            {
                objStored.Adicionar_Parametro("@requ_id", SqlDbType.Int, ID);
                objStored.Adicionar_Parametro("@requ_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            }
            else
            {
                objStored.Adicionar_Parametro("@requ_id", SqlDbType.Int, DBNull.Value);
                objStored.Adicionar_Parametro("@requ_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            }

            try
            {
                // The procedure must return two tables: table 0 holds the requisition row and
                // table 1 holds its cost-centre split rows.
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Tabela);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // When no row comes back, the fields are left unchanged and the method returns false
            // instead of throwing.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }
            bool bRetorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return bRetorno;
        }
        /// <summary>
        /// Carrega os campos da classe por meio de um dataset.
        /// </summary>
        /// <param name="dsQry">Dataset que será lido.</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row of table 0 is read. Null text columns become empty strings
            // through ToString, which is what the lazy getters and IsNullOrWhiteSpace checks treat
            // as "no link".
            myCarregado = true;
            Pkey = dsQry.Tables[0].Rows[0]["requ_pkey"].ToString();
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["requ_id"]);
            Numero = dsQry.Tables[0].Rows[0]["requ_docu_numb"].ToString();
            Lote_Grupo = dsQry.Tables[0].Rows[0]["requ_documento"].ToString();
            Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["requ_regi_date"]);
            myRequ_prod_fkey = dsQry.Tables[0].Rows[0]["requ_prod_fkey"].ToString();
            // Each cached linked object is reset to null next to its key, so a reload on an object
            // already in use cannot keep returning the product, user, branch or project of the
            // previous key.
            myProduto = null;
            Produto_Avulso = dsQry.Tables[0].Rows[0]["requ_prod_desc_avulso"].ToString();
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["requ_qtde"]);
            #region Situacao
            // Any requ_stat value other than "1" to "4" loads as Aguardando_Atendimento.
            if (dsQry.Tables[0].Rows[0]["requ_stat"].ToString() == "1")
            {
                Situacao = eSituacao.Aguardando_Atendimento;
            }
            else if (dsQry.Tables[0].Rows[0]["requ_stat"].ToString() == "2")
            {
                Situacao = eSituacao.Requisicao_Atendida;
            }
            else if (dsQry.Tables[0].Rows[0]["requ_stat"].ToString() == "3")
            {
                Situacao = eSituacao.Requisicao_Rejeitada;
            }
            else if (dsQry.Tables[0].Rows[0]["requ_stat"].ToString() == "4")
            {
                Situacao = eSituacao.Requisicao_Cancelada;
            }
            else
            {
                Situacao = eSituacao.Aguardando_Atendimento;
            }
            Observacoes = dsQry.Tables[0].Rows[0]["requ_memo"].ToString();
            #endregion
            // A NULL expected delivery date becomes DateTime.MinValue, the same value a new
            // requisition starts with. Emissao, Data_Criacao and Data_Alteracao have no such
            // check, so a NULL in those columns makes Convert throw.
            if (!dsQry.Tables[0].Rows[0]["requ_data_esperada"].Equals(DBNull.Value))
            {
                Data_Entrega = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["requ_data_esperada"]);
            }
            else
            {
                Data_Entrega = DateTime.MinValue;
            }
            // No session id is read from the row, so both session properties stay null after a
            // load until they are assigned.
            myRequ_criacao_sessa_id = string.Empty;
            mySessao_Criacao = null;
            myRequ_alteracao_sessa_id = string.Empty;
            mySessao_Alteracao = null;
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["requ_data_criacao"]);
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["requ_data_alteracao"]);
            Requisicao_Para_Cotacao = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["requ_cotacao"]);
            myRequ_cuse_fkey = dsQry.Tables[0].Rows[0]["requ_cuse_fkey"].ToString();
            myUsuario_Requisitante = null;
            // The stored number is cast straight to the enum without range checking, so an
            // unexpected number gives an ePrioridade value with no name.
            Prioridade = (ePrioridade)Convert.ToInt32(dsQry.Tables[0].Rows[0]["requ_prioridade"]);

            myRequ_site = dsQry.Tables[0].Rows[0]["requ_site"].ToString();
            myFilial = null;
            Pedido_Compra_Vinculado_Pkey = dsQry.Tables[0].Rows[0]["requ_buyo_fkey"].ToString();
            Pedido_Compra_Item_Vinculado_Pkey = dsQry.Tables[0].Rows[0]["requ_buoi_fkey"].ToString();
            Pedido_Venda_Vinculado_Pkey = dsQry.Tables[0].Rows[0]["requ_selo_fkey"].ToString();
            Pedido_Venda_Item_Vinculado_Pkey = dsQry.Tables[0].Rows[0]["requ_seli_fkey"].ToString();

            myRequ_proj_id = dsQry.Tables[0].Rows[0]["requ_proj_id"].ToString();
            myProjeto = null;

            //Rateios
            Centro_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>();
            foreach (DataRow dr in dsQry.Tables[1].Rows)
            {
                clsCentro_Custo_Receita_Rateio objCentroCustoRateio = new clsCentro_Custo_Receita_Rateio();
                // Each cost centre is built from the joined columns instead of being loaded, and
                // is always marked as a cost centre. Only ID, Nome, Classificacao and Tipo_Centro
                // are filled.
                objCentroCustoRateio.Centro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao) { ID = dr["acco_pkey"].ToString(), Nome = dr["acco_desc"].ToString(), Classificacao = dr["acco_classificacao"].ToString(), Tipo_Centro = clsCentro_Custo_Receita.eTipo_Centro.Centro_de_Custo };
                objCentroCustoRateio.Percentual_Rateio = Convert.ToDecimal(dr["rqacc_percent"]);
                Centro_Custo_Rateio.Add(objCentroCustoRateio);
            }
        }
        #endregion
        #region Métodos para alterar a situação das requisições
        /// <summary>
        /// Método para alterar a situação de uma requisição de compra.
        /// </summary>
        public void Alterar_Situacao(clsRequisicao_Compra_Situacao situacao, string sObservacoes)
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objStored = new Stored_Procedure("sp_clsRequisicao_Compra_Alterar_Situacao");
            objStored.Adicionar_Parametro("@requ_id", SqlDbType.Int, ID);
            // A null situacao is sent as NULL for the status id. The observation text is sent as
            // given.
            if (situacao != null)
            {
                objStored.Adicionar_Parametro("@requ_rqstt_id", SqlDbType.Int, situacao.ID);
            }
            else
            {
                objStored.Adicionar_Parametro("@requ_rqstt_id", SqlDbType.Int, DBNull.Value);
            }
            objStored.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
            objStored.Adicionar_Parametro("@rqstl_observacoes", SqlDbType.VarChar, sObservacoes);
            myConexao.Executar_Stored_Procedure(objStored);
        }
        /// <summary>
        /// Método para alterar a situação de uma requisição de compra.
        /// </summary>
        public void Desvincular_Pedido_Compra(clsRequisicao_Compra_Situacao situacao, string sObservacoes)
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objStored = new Stored_Procedure("sp_clsRequisicao_Compra_Desvincular_Pedido_Compra");
            objStored.Adicionar_Parametro("@requ_id", SqlDbType.Int, ID);

            // Same parameters and null rule as Alterar_Situacao, but a different procedure that
            // also removes the purchase-order link.
            if (situacao != null)
            {
                objStored.Adicionar_Parametro("@requ_rqstt_id", SqlDbType.Int, situacao.ID);
            }
            else
            {
                objStored.Adicionar_Parametro("@requ_rqstt_id", SqlDbType.Int, DBNull.Value);
            }

            objStored.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
            objStored.Adicionar_Parametro("@rqstl_observacoes", SqlDbType.VarChar, sObservacoes);
            myConexao.Executar_Stored_Procedure(objStored);
        }
        #endregion
        #region Métodos de supervisão
        /// <summary>
        /// Método para indicar que uma requisição foi supervisionada.
        /// </summary>
        public void Supervisionar(string sObservacoes_Supervisao)
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objStored = new Stored_Procedure("sp_clsRequisicao_Compra_Supervisionar");
            objStored.Adicionar_Parametro("@requ_id", SqlDbType.Int, ID);
            objStored.Adicionar_Parametro("@requ_supervisao_memo", SqlDbType.VarChar, sObservacoes_Supervisao);
            myConexao.Executar_Stored_Procedure(objStored);
        }
        /// <summary>
        /// Método para remover a supervisão de um item requisitado.
        /// </summary>
        public void Remover_Supervisao()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objStored = new Stored_Procedure("sp_clsRequisicao_Compra_Remover_Supervisao");
            objStored.Adicionar_Parametro("@requ_id", SqlDbType.Int, ID);
            myConexao.Executar_Stored_Procedure(objStored);
        }
        /// <summary>
        /// Método para indicar se um determinado usuários pode supervisionar uma requisição.
        /// </summary>
        /// <param name="objUsuario_Supervisor">Usuário que será validado.</param>
        public bool Pode_Supervisionar(clsUsuario objUsuario_Supervisor)
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID (Requisição de Compra)"));
            }

            // This counts authorisation rows where the supervisor matches curau_cuse_fkey and the
            // requester matches the value of curau_autoriza_cuse_fkey decrypted with the
            // upper-cased supervisor id as passphrase. At least one match means the supervisor may
            // supervise. Single quotes are doubled so the ids stay inside their SQL string
            // literals.
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("SELECT COUNT(0) AS Total ");
            strBuilder.Append("FROM CALTARIX_User_Requisition_Auth_User ");
            strBuilder.Append("WHERE");
            strBuilder.Append("    curau_cuse_fkey = '" + (objUsuario_Supervisor.ID ?? string.Empty).Replace("'", "''") + "'");
            // Reading Usuario_Requisitante may load the user from the database, using the
            // connection rules of its getter.
            strBuilder.Append("    AND CAST(DECRYPTBYPASSPHRASE(UPPER(curau_cuse_fkey), curau_autoriza_cuse_fkey) AS VARCHAR(MAX)) = '" + (Usuario_Requisitante.ID ?? string.Empty).Replace("'", "''") + "'");
            // Pegar_Campo's result is converted to Int16, so the count must fit in a short.
            return Convert.ToInt16(myConexao.Pegar_Campo(strBuilder.ToString())) > 0;
        }
        #endregion
        /// <summary>
        /// Metodo para substituir o produto de uma requisição.
        /// </summary>
        /// <param name="objProduto"></param>
        public void Substituir_Produto(clsProduto objProduto)
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID (Requisição de Compra)"));
            }
            Stored_Procedure objStored = new Stored_Procedure("sp_clsRequisicao_Compra_Substituir_Produto");
            objStored.Adicionar_Parametro("@requ_id", SqlDbType.Int, ID);
            // Only the product key is sent. The cached Produto, the local key and Produto_Avulso
            // on this object are not updated, so they show the old product until the next load.
            objStored.Adicionar_Parametro("@requ_prod_fkey", SqlDbType.Char, objProduto.Pkey);
            myConexao.Executar_Stored_Procedure(objStored);
        }
        /// <summary>
        /// Metodo para pegar a resposta do último fornecedor que respondeu a resposta e possui melhor valor para um item de requisição específico.
        /// </summary>
        /// <returns></returns>
        public clsCotacao_Online_Itens_Resposta Pegar_Resposta_Fornecedor_Ganhador_Ultima_Cotacao_Online()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objStored = new Stored_Procedure("sp_clsRequisicao_Pegar_Resposta_Fornecedor_Ganhador_Ultima_Cotacao_Online");
            objStored.Adicionar_Parametro("@requ_id", SqlDbType.Int, ID);
            // Only the first row is used when the procedure returns more than one.
            myConexao.Carregar_Stored_Procedure(objStored);
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // The returned answer has only its ID set and is not loaded. The caller must load
                // it before reading other fields. When there is no row, the method returns null.
                return new clsCotacao_Online_Itens_Resposta(mySessao) { ID = objStored.Retorno_DataSet.Tables[0].Rows[0]["coirs_id"].ToString() };
            }
            return null;
        }
        /// <summary>
        /// Indica se uma requisição esta supervisionada.
        /// </summary>
        /// <returns>Retornar True caso requisição esteja supervisionada.</returns>
        public bool Esta_Supervisionada()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objStored = new Stored_Procedure("sp_clsRequisicao_Compra_Esta_Supervisionada");
            objStored.Adicionar_Parametro("@requ_id", SqlDbType.Int, ID);
            myConexao.Carregar_Stored_Procedure(objStored);
            // True only when a row exists and its Total is exactly 1. No row, zero, or any other
            // count gives false.
            return objStored.Retorno_DataSet.Tables[0].Rows.Count > 0 && Convert.ToInt32(objStored.Retorno_DataSet.Tables[0].Rows[0]["Total"]) == 1;
        }
        /// <summary>
        /// Método para alterar a quantidade de itens requisitados.
        /// </summary>
        public void Alterar_Quantidade(decimal quantidade)
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objStored = new Stored_Procedure("sp_clsRequisicao_Compra_Alterar_Quantidade");
            objStored.Adicionar_Parametro("@requ_id", SqlDbType.Int, ID);
            // Only the stored quantity changes. The Quantidade property of this object keeps its
            // old value until the next load.
            objStored.Adicionar_Parametro("@requ_qtde", SqlDbType.Decimal, quantidade);
            myConexao.Executar_Stored_Procedure(objStored);
        }
    }
}
