namespace BriveVan.Objetos
{
  /// <summary>
  /// Classe que representa uma requisição de compra.
  /// </summary>
  /// <remarks>Versão da classe: 1.0.0.0, de 24/04/15</remarks>
  public class clsRequisicao_Compra : ClasseBase
  {
    #region Atributos

    /// <summary>
    /// O produto da requisição.
    /// </summary>
    public clsProduto Produto
    {
      get
      {
        // The product is loaded on first read and cached. With an open shared connection the load
        // runs on it, so it can share an active transaction. Otherwise a separate connection is
        // built from the connection string and closed right after loading.
        if (myProduto == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myRequ_prod_fkey))
        {
          if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
        // The cached object and its key are kept in step. Assigning null clears the key to empty,
        // so the getter will not try to reload.
        myProduto = value;
        if (value != null)
          myRequ_prod_fkey = myProduto.Pkey;
        else
          myRequ_prod_fkey = string.Empty;
      }
    }

    /// <summary>
    /// Quantidade solicitada.
    /// </summary>
    public decimal Quantidade
    {
      get { return myRequ_qtde; }
      set { myRequ_qtde = value; }
    }

    /// <summary>
    /// A sessão do usuário que criou a requisição.
    /// </summary>
    public clsSessao Sessao_Criacao
    {
      get
      {
        // This tests for an exact empty string, not whitespace. Carregar always resets the key to
        // empty, so after a load this getter returns null unless the property was assigned.
        if (mySessao_Criacao == null && myRequ_criacao_sessa_id != string.Empty)
        {
          if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
        if (value != null)
          myRequ_criacao_sessa_id = mySessao_Criacao.ID;
        else
          myRequ_criacao_sessa_id = string.Empty;
      }
    }

    /// <summary>
    /// A sessão do usuário que alterou a requisição por último.
    /// </summary>
    public clsSessao Sessao_Alteracao
    {
      get
      {
        // This tests for an exact empty string, like Sessao_Criacao. Carregar also resets this key
        // to empty.
        if (mySessao_Alteracao == null && myRequ_alteracao_sessa_id != string.Empty)
        {
          if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
        if (value != null)
          myRequ_alteracao_sessa_id = mySessao_Alteracao.ID;
        else
          myRequ_alteracao_sessa_id = string.Empty;
      }
    }

    /// <summary>
    /// O usuário que fez a requisição.
    /// </summary>
    public clsUsuario Usuario_Requisitante
    {
      get
      {
        // The same lazy load pattern as Produto. The user is found by ID using the stored key.
        if (myUsuario_Requisitante == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myRequ_cuse_fkey))
        {
          if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
        if (value != null)
          myRequ_cuse_fkey = myUsuario_Requisitante.ID;
        else
          myRequ_cuse_fkey = string.Empty;
      }
    }

    /// <summary>
    /// Identificação da filial.
    /// </summary>
    public string Filial_ID
    {
      // This returns the raw key without loading the branch object.
      get { return myRequ_site; }
    }

    /// <summary>
    /// A filial.
    /// </summary>
    public clsFilial Filial
    {
      get
      {
        // The same lazy load pattern as Produto. It is skipped only for an exact empty key.
        if (myFilial == null && myRequ_site != string.Empty)
        {
          if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
        if (value != null)
          myRequ_site = myFilial.ID;
        else
          myRequ_site = string.Empty;
      }
    }

    /// <summary>
    /// Indica se a requisição foi lançada no pedido de compra.
    /// </summary>
    public string Pedido_Compra_Vinculado_Pkey { get; private set; }

    /// <summary>
    /// Indica se a requisição foi lançada no item do pedido de compra.
    /// </summary>
    public string Pedido_Compra_Item_Vinculado_Pkey { get; private set; }

    /// <summary>
    /// ID do projeto.
    /// </summary>
    public string Projeto_ID
    {
      // This returns the raw key without loading the project object.
      get { return myRequ_proj_id; }
    }

    /// <summary>
    /// O projeto.
    /// </summary>
    public clsProjeto Projeto
    {
      get
      {
        // The same lazy load pattern as Produto. Whitespace-only keys are treated as no project.
        if (myProjeto == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myRequ_proj_id))
        {
          if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
        if (value != null)
          myRequ_proj_id = myProjeto.ID;
        else
          myRequ_proj_id = string.Empty;
      }
    }

    /// <summary>
    /// Centro de custo.
    /// </summary>
    public System.Collections.Generic.List<clsCentro_Custo_Receita_Rateio> Centro_Custo_Rateio = new System.Collections.Generic.List<clsCentro_Custo_Receita_Rateio>();

    /// <summary>
    /// Identificador da classe no banco de dados.
    /// </summary>
    public int ID { get; set; } = int.MinValue;

    /// <summary>
    /// PKEY da classe no banco de dados.
    /// </summary>
    public string Pkey { get; set; } = string.Empty;

    /// <summary>
    /// Número da requisição.
    /// </summary>
    public string Numero { get; set; } = string.Empty;

    /// <summary>
    /// Lote ou Grupo.
    /// </summary>
    public string Lote_Grupo { get; set; } = string.Empty;

    /// <summary>
    /// Data de emissão.
    /// </summary>
    public System.DateTime Emissao { get; set; } = System.DateTime.MinValue;

    /// <summary>
    /// These backing fields keep the foreign key apart from the loaded object. The key alone is
    /// what Salvar sends, so a requisition can be saved without loading related objects.
    /// </summary>
    private string myRequ_prod_fkey = string.Empty;
    private clsProduto myProduto = null;

    /// <summary>
    /// Produto avulso para a requisição de compra.
    /// </summary>
    public string Produto_Avulso { get; set; } = string.Empty;

    /// <summary>
    /// This field is hidden from the debugger. Quantidade exposes the same value.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private decimal myRequ_qtde = decimal.Zero;
    /// <summary>
    /// Situação de atendimento da requisição de compra.
    /// </summary>
    public eSituacao Situacao { get; private set; } = eSituacao.Aguardando_Atendimento;

    /// <summary>
    /// Observações.
    /// </summary>
    public string Observacoes { get; set; } = string.Empty;

    /// <summary>
    /// Data esperada para a chegada do produto.
    /// </summary>
    public System.DateTime Data_Entrega { get; set; } = System.DateTime.MinValue;

    /// <summary>
    /// These session keys are only set through the setters. Carregar clears them.
    /// </summary>
    private string myRequ_criacao_sessa_id = string.Empty;
    private clsSessao mySessao_Criacao = null;

    private string myRequ_alteracao_sessa_id = string.Empty;
    private clsSessao mySessao_Alteracao = null;

    /// <summary>
    /// Data de criacao.
    /// </summary>
    public System.DateTime Data_Criacao { get; private set; } = System.DateTime.MinValue;

    /// <summary>
    /// Data da ultima alteração.
    /// </summary>
    public System.DateTime Data_Alteracao { get; private set; } = System.DateTime.MinValue;

    private string myRequ_cuse_fkey = string.Empty;
    private clsUsuario myUsuario_Requisitante = null;

    /// <summary>
    /// Indica se a requisiçao é para cotação.
    /// </summary>
    public bool Requisicao_Para_Cotacao { get; set; } = false;

    /// <summary>
    /// Prioridade da requisição de compra.
    /// </summary>
    public ePrioridade Prioridade { get; set; } = ePrioridade.Normal;

    private string myRequ_site = string.Empty;
    private clsFilial myFilial = null;

    /// <summary>
    /// Indica se a requisição foi lançada no pedido de venda.
    /// </summary>
    public string Pedido_Venda_Vinculado_Pkey { get; set; } = string.Empty;

    /// <summary>
    /// Indica se a requisição foi lançada no item do pedido de venda.
    /// </summary>
    public string Pedido_Venda_Item_Vinculado_Pkey { get; set; } = string.Empty;

    private string myRequ_proj_id = string.Empty;
    private clsProjeto myProjeto = null;
    #endregion

    #region Construtores

    /// <summary>
    /// Construtor da classe clsRequisicao_Compra no qual é aberta uma nova conexão com o banco de dados.
    /// </summary>
    /// <param name="objSessao">Representa a sessão do usuário atual na aplicação.</param>
    public clsRequisicao_Compra(clsSessao objSessao) : base(objSessao) { }

    /// <summary>
    /// Construtor da classe clsRequisicao_Compra no qual um endereço será definido para a conexão com o banco de dados.
    /// </summary>
    /// <param name="objSessao">Representa a sessão do usuário atual na aplicação.</param>
    public clsRequisicao_Compra(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

    /// <summary>
    /// Construtor da classe clsRequisicao_Compra que um objeto de conexão com o banco de dados já existente.
    /// </summary>
    /// <param name="objSessao">Representa a sessão do usuário atual na aplicação.</param>
    /// <param name="objConexao">Objeto de conexão com o banco de dados.</param>
    public clsRequisicao_Compra(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
    #endregion

    #region Métodos Públicos

    /// <summary>
    /// Salva a classe no banco de dados (insert ou update) conforme a situação.
    /// </summary>
    /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Caso algum campo obrigatório não esteja preenchido.</exception>
    public void Salvar()
    {
      CALTARIX.Stored_Procedure objStored_Procedure;
      // An ID of int.MinValue marks a requisition that was never saved. It selects the insert
      // procedure, and only an insert sends product, quantity, requester, priority, branch and
      // sales-order links.
      if (ID == System.Int32.MinValue)
      {
        objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsRequisicao_Compra_Inserir");
        // The new database ID comes back through this return parameter. It is read after
        // execution.
        objStored_Procedure.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

        // A fresh GUID is made on every insert. The cost-center splits below are keyed by this
        // Pkey, so it must be set before they are written.
        Pkey = System.Guid.NewGuid().ToString();
        objStored_Procedure.Adicionar_Parametro("@requ_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(Pkey));
        objStored_Procedure.Adicionar_Parametro("@requ_docu_numb", System.Data.SqlDbType.VarChar, Numero);
        // A catalogue product and a free-text product are mutually exclusive. With a product key
        // the free-text description is sent empty, and without one the key is sent as NULL.
        if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myRequ_prod_fkey))
        {
          objStored_Procedure.Adicionar_Parametro("@requ_prod_fkey", System.Data.SqlDbType.Char, myRequ_prod_fkey);
          objStored_Procedure.Adicionar_Parametro("@requ_prod_desc_avulso", System.Data.SqlDbType.VarChar, string.Empty);
        }
        else
        {
          objStored_Procedure.Adicionar_Parametro("@requ_prod_fkey", System.Data.SqlDbType.Char, System.DBNull.Value);
          objStored_Procedure.Adicionar_Parametro("@requ_prod_desc_avulso", System.Data.SqlDbType.VarChar, Produto_Avulso);
        }
        objStored_Procedure.Adicionar_Parametro("@requ_qtde", System.Data.SqlDbType.Decimal, Quantidade);

        // Both sales-order keys must be filled for either to be sent; if only one is set, both go
        // as NULL. Guid.Parse throws on a value that is not a GUID.
        if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(Pedido_Venda_Vinculado_Pkey) && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(Pedido_Venda_Item_Vinculado_Pkey))
        {
          objStored_Procedure.Adicionar_Parametro("@requ_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(Pedido_Venda_Vinculado_Pkey));
          objStored_Procedure.Adicionar_Parametro("@requ_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(Pedido_Venda_Item_Vinculado_Pkey));
        }
        else
        {
          objStored_Procedure.Adicionar_Parametro("@requ_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value);
          objStored_Procedure.Adicionar_Parametro("@requ_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value);
        }

        /* Para ser vinculada a um pedido de compra, a requisição de compra deve ser vinculada por meio do mesmo 
         * e não por meio da requisição. 
         */
        objStored_Procedure.Adicionar_Parametro("@requ_pror_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value);
        // On insert the purchase-order links are always NULL. They are only read back in Carregar.
        objStored_Procedure.Adicionar_Parametro("@requ_buyo_fkey", System.Data.SqlDbType.Char, System.DBNull.Value);
        objStored_Procedure.Adicionar_Parametro("@requ_buoi_fkey", System.Data.SqlDbType.Char, System.DBNull.Value);

        // If no requester is set, the user of the current session is recorded as the requester.
        if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myRequ_cuse_fkey))
          objStored_Procedure.Adicionar_Parametro("@requ_cuse_fkey", System.Data.SqlDbType.Char, myRequ_cuse_fkey);
        else
          objStored_Procedure.Adicionar_Parametro("@requ_cuse_fkey", System.Data.SqlDbType.Char, mySessao.Usuario.ID);

        objStored_Procedure.Adicionar_Parametro("@requ_cotacao", System.Data.SqlDbType.Bit, Requisicao_Para_Cotacao);
        // The enum is sent as its numeric value, for example Alta is sent as 2.
        objStored_Procedure.Adicionar_Parametro("@requ_prioridade", System.Data.SqlDbType.TinyInt, (int)Prioridade);
        objStored_Procedure.Adicionar_Parametro("@requ_site", System.Data.SqlDbType.VarChar, myRequ_site);
      }
      else
      {
        objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsRequisicao_Compra_Atualizar");
        objStored_Procedure.Adicionar_Parametro("@requ_id", System.Data.SqlDbType.Int, ID);
      }

      // These fields are sent on both insert and update. They are the only ones an update changes,
      // apart from the project.
      objStored_Procedure.Adicionar_Parametro("@requ_regi_date", System.Data.SqlDbType.DateTime, Emissao);
      objStored_Procedure.Adicionar_Parametro("@requ_memo", System.Data.SqlDbType.VarChar, Observacoes);
      objStored_Procedure.Adicionar_Parametro("@requ_documento", System.Data.SqlDbType.VarChar, Lote_Grupo);
      objStored_Procedure.Adicionar_Parametro("@requ_data_esperada", System.Data.SqlDbType.DateTime, Data_Entrega);
      objStored_Procedure.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, mySessao.ID);
      // The project key is held as a string but sent as an Int parameter. An empty key becomes
      // NULL.
      if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myRequ_proj_id))
        objStored_Procedure.Adicionar_Parametro("@requ_proj_id", System.Data.SqlDbType.Int, myRequ_proj_id);
      else
        objStored_Procedure.Adicionar_Parametro("@requ_proj_id", System.Data.SqlDbType.Int, System.DBNull.Value);

      try
      {
        // The main save and the cost-center splits run in one transaction, so the splits are
        // written together with the requisition.
        myConexao.Transacao_Begin();
        myConexao.Executar_Stored_Procedure(objStored_Procedure);

        // The ID is only taken from the return value after an insert. An update keeps the existing
        // ID.
        if (ID == System.Int32.MinValue)
        {
          ID = System.Convert.ToInt32(objStored_Procedure.Retorno_Valor);
          myCarregado = true;
        }

        // An empty list leaves the stored splits untouched, so splits cannot be cleared through
        // Salvar. A non-empty list replaces all of them: they are deleted first, then reinserted.
        if (Centro_Custo_Rateio.Count > 0)
        {
          // Exclui todos os rateios da requisição atual.
          objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsRequisicao_Compra_Excluir_Rateios");
          objStored_Procedure.Adicionar_Parametro("@requ_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(Pkey));
          myConexao.Executar_Stored_Procedure(objStored_Procedure);

          // Salva os rateios da requisição.
          foreach (clsCentro_Custo_Receita_Rateio Rateio in Centro_Custo_Rateio)
          {
            objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsRequisicao_Compra_Inserir_Rateio");
            objStored_Procedure.Adicionar_Parametro("@rqacc_requ_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(Pkey));
            // Each split needs a loaded cost center, since its ID is read here. The percentage is
            // sent as given, for example 60 and 40 for two centers.
            objStored_Procedure.Adicionar_Parametro("@rqacc_acco_fkey", System.Data.SqlDbType.VarChar, Rateio.Centro_Custo_Receita.ID);
            objStored_Procedure.Adicionar_Parametro("@rqacc_percent", System.Data.SqlDbType.Decimal, Rateio.Percentual_Rateio);
            myConexao.Executar_Stored_Procedure(objStored_Procedure);
          }
        }

        myConexao.Transacao_Commit(false);
      }
      catch (System.Exception ex)
      {
        // Every failure is rethrown through Traduzir_Erro. The caller sees the translated
        // exception, not the raw SQL error.
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
      }
    }

    /// <summary>
    /// Carrega os dados da classe.
    /// </summary>
    /// <returns>Caso a classe tenha sido encontrada ou não.</returns>
    /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Caso a chave da classe não esteja preenchida.</exception>
    /// <exception cref="System.Exception">Caso ocorra algum problema com a SP.</exception>
    public bool Carregar()
    {
      // Either ID or Pkey is required. When both are set, ID wins.
      if (ID == System.Int32.MinValue && CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(Pkey))
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
      }
      else
      {
        CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsRequisicao_Compra_Carregar_ID");
        if (ID != System.Int32.MinValue)
        {
          objStored_Procedure.Adicionar_Parametro("@requ_id", System.Data.SqlDbType.Int, ID);
          objStored_Procedure.Adicionar_Parametro("@requ_pkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value);
        }
        else
        {
          objStored_Procedure.Adicionar_Parametro("@requ_id", System.Data.SqlDbType.Int, System.DBNull.Value);
          objStored_Procedure.Adicionar_Parametro("@requ_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(Pkey));
        }

        try
        {
          // The procedure is expected to return two tables: the requisition row in table 0 and its
          // cost-center splits in table 1.
          myConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
        }
        catch (System.Exception ex)
        {
          throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
        }

        // When no row is found, the fields keep their current values and the method returns false.
        if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
        {
          // Os campos da classe são carregados na função _Carregar_Campos(System.Data.DataSet).
          _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
        }

        bool valReturn = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
        // The DataSet is disposed after the row count is read. Nothing from it may be used after
        // this point.
        objStored_Procedure.Retorno_DataSet.Dispose();
        objStored_Procedure = null;

        return valReturn;
      }
    }

    /// <summary>
    /// Altera a situação de atendimento da requisição.
    /// </summary>
    /// <param name="situacao">Situação a ser definida.</param>
    /// <param name="sObservacoes">Observações.</param>
    /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Caso a chave da classe não esteja preenchida.</exception>
    /// <exception cref="System.Exception">Caso ocorra algum problema com a SP.</exception>
    public void Alterar_Situacao(clsRequisicao_Compra_Situacao situacao, string sObservacoes)
    {
      // Only a requisition that is already saved can change status. The same check guards each of
      // the operations below.
      if (ID == System.Int32.MinValue)
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
      }

      CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsRequisicao_Compra_Alterar_Situacao");
      objStored_Procedure.Adicionar_Parametro("@requ_id", System.Data.SqlDbType.Int, ID);

      // A null status is sent as NULL. How NULL is handled is up to the procedure.
      if (situacao != null)
        objStored_Procedure.Adicionar_Parametro("@requ_rqstt_id", System.Data.SqlDbType.Int, situacao.ID);
      else
        objStored_Procedure.Adicionar_Parametro("@requ_rqstt_id", System.Data.SqlDbType.Int, System.DBNull.Value);

      objStored_Procedure.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, mySessao.ID);
      objStored_Procedure.Adicionar_Parametro("@rqstl_observacoes", System.Data.SqlDbType.VarChar, sObservacoes);
      myConexao.Executar_Stored_Procedure(objStored_Procedure);
    }

    /// <summary>
    /// Desvincula a requisição do pedido de compra onde estava lançada.
    /// </summary>
    /// <param name="situacao">Situação a ser definida.</param>
    /// <param name="sObservacoes">Observações.</param>
    /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Caso a chave da classe não esteja preenchida.</exception>
    /// <exception cref="System.Exception">Caso ocorra algum problema com a SP.</exception>
    public void Desvincular_Pedido_Compra(clsRequisicao_Compra_Situacao situacao, string sObservacoes)
    {
      if (ID == System.Int32.MinValue)
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
      }

      CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsRequisicao_Compra_Desvincular_Pedido_Compra");
      objStored_Procedure.Adicionar_Parametro("@requ_id", System.Data.SqlDbType.Int, ID);

      // A null status is sent as NULL, as in Alterar_Situacao.
      if (situacao != null)
        objStored_Procedure.Adicionar_Parametro("@requ_rqstt_id", System.Data.SqlDbType.Int, situacao.ID);
      else
        objStored_Procedure.Adicionar_Parametro("@requ_rqstt_id", System.Data.SqlDbType.Int, System.DBNull.Value);

      objStored_Procedure.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, mySessao.ID);
      objStored_Procedure.Adicionar_Parametro("@rqstl_observacoes", System.Data.SqlDbType.VarChar, sObservacoes);
      myConexao.Executar_Stored_Procedure(objStored_Procedure);
    }

    /// <summary>
    /// Supervisiona a requisição.
    /// </summary>
    /// <param name="sObservacoes_Supervisao">Observações da supervisão.</param>
    /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Caso a chave da classe não esteja preenchida.</exception>
    /// <exception cref="System.Exception">Caso ocorra algum problema com a SP.</exception>
    public void Supervisionar(string sObservacoes_Supervisao)
    {
      if (ID == System.Int32.MinValue)
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
      }

      CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsRequisicao_Compra_Supervisionar");
      objStored_Procedure.Adicionar_Parametro("@requ_id", System.Data.SqlDbType.Int, ID);
      objStored_Procedure.Adicionar_Parametro("@requ_supervisao_memo", System.Data.SqlDbType.VarChar, sObservacoes_Supervisao);
      myConexao.Executar_Stored_Procedure(objStored_Procedure);
    }

    /// <summary>
    /// Remove a supervisão da requisição.
    /// </summary>
    /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Caso a chave da classe não esteja preenchida.</exception>
    /// <exception cref="System.Exception">Caso ocorra algum problema com a SP.</exception>
    public void Remover_Supervisao()
    {
      if (ID == System.Int32.MinValue)
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
      }

      CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsRequisicao_Compra_Remover_Supervisao");
      objStored_Procedure.Adicionar_Parametro("@requ_id", System.Data.SqlDbType.Int, ID);
      myConexao.Executar_Stored_Procedure(objStored_Procedure);
    }

    /// <summary>
    /// Verifica se o usuário consegue supervisionar a requisição.
    /// </summary>
    /// <param name="objUsuario_Supervisor">Usuário que deseja supervisionar.</param>
    /// <returns>Booleano indicando se pode supervisionar a requisição.</returns>
    /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Caso a chave da classe não esteja preenchida.</exception>
    /// <exception cref="System.Exception">Caso ocorra algum problema com a SP.</exception>
    public bool Pode_Supervisionar(clsUsuario objUsuario_Supervisor)
    {
      if (ID == System.Int32.MinValue)
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID (Requisição de Compra)"));
      }

      // The query counts authorization rows that link the supervisor to the requester. A count
      // above zero allows supervision.
      System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
      strSQL.Append("SELECT COUNT(0) AS Total ");
      strSQL.Append("FROM CALTARIX_User_Requisition_Auth_User ");
      strSQL.Append("WHERE");
      // Single quotes are doubled so the ID fits inside the SQL string literal. A null ID becomes
      // an empty string.
      strSQL.Append("    curau_cuse_fkey = '" + (objUsuario_Supervisor.ID ?? string.Empty).Replace("'", "''") + "'");
      // The stored authorized user is decrypted with the upper-cased supervisor key as passphrase,
      // then compared with the requester ID. Reading Usuario_Requisitante here can trigger its
      // lazy load.
      strSQL.Append("    AND CAST(DECRYPTBYPASSPHRASE(UPPER(curau_cuse_fkey), curau_autoriza_cuse_fkey) AS VARCHAR(MAX)) = '" + (Usuario_Requisitante.ID ?? string.Empty).Replace("'", "''") + "'");

      // The count comes back as a single field and is converted to Int16 before the comparison.
      return System.Convert.ToInt16(myConexao.Pegar_Campo(strSQL.ToString())) > 0;
    }

    /// <summary>
    /// Substitui o produto da requisição.
    /// </summary>
    /// <param name="objProduto">Novo produto a ser definido para a requisição.</param>
    /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Caso a chave da classe não esteja preenchida.</exception>
    /// <exception cref="System.Exception">Caso ocorra algum problema com a SP.</exception>
    public void Substituir_Produto(clsProduto objProduto)
    {
      if (ID == System.Int32.MinValue)
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID (Requisição de Compra)"));
      }

      CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsRequisicao_Compra_Substituir_Produto");
      objStored_Procedure.Adicionar_Parametro("@requ_id", System.Data.SqlDbType.Int, ID);
      // objProduto must not be null, since its Pkey is read directly. Only the database changes;
      // the cached product and key in this object stay as they were.
      objStored_Procedure.Adicionar_Parametro("@requ_prod_fkey", System.Data.SqlDbType.Char, objProduto.Pkey);
      myConexao.Executar_Stored_Procedure(objStored_Procedure);
    }

    /// <summary>
    /// Retorna a resposta do fornecedor ganhador da última cotação online que a requisição foi vinculada.
    /// </summary>
    /// <returns>Resposta de fornecedor.</returns>
    public clsCotacao_Online_Itens_Resposta Pegar_Resposta_Fornecedor_Ganhador_Ultima_Cotacao_Online()
    {
      if (ID == System.Int32.MinValue)
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
      }

      CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsRequisicao_Pegar_Resposta_Fornecedor_Ganhador_Ultima_Cotacao_Online");
      objStored_Procedure.Adicionar_Parametro("@requ_id", System.Data.SqlDbType.Int, ID);
      // Table 0 is expected to hold at most the winning response row. Only the first row is used.
      myConexao.Carregar_Stored_Procedure(objStored_Procedure);

      if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
      {
        clsCotacao_Online_Itens_Resposta objCotacao_Online_Item_Resposta = new clsCotacao_Online_Itens_Resposta(mySessao);
        // The returned response has only its ID set and has not been loaded. Callers need to load
        // it before reading other fields.
        objCotacao_Online_Item_Resposta.ID = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["coirs_id"].ToString();
        return objCotacao_Online_Item_Resposta;
      }
      else
        return null;
    }

    /// <summary>
    /// Verifica se a requisição está supervisionada.
    /// </summary>
    /// <returns>Caso a requisição esteja supervisionada ou não.</returns>
    public bool Esta_Supervisionada()
    {
      if (ID == System.Int32.MinValue)
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
      }

      CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsRequisicao_Compra_Esta_Supervisionada");
      objStored_Procedure.Adicionar_Parametro("@requ_id", System.Data.SqlDbType.Int, ID);
      myConexao.Carregar_Stored_Procedure(objStored_Procedure);

      if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
      {
        // Only a total of exactly 1 counts as supervised. Any other value, or no row, returns
        // false.
        return System.Convert.ToInt32(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Total"]) == 1;
      }
      else
        return false;
    }

    /// <summary>
    /// Alterar a quantidade da requisição de compra.
    /// </summary>
    /// <param name="quantidade">Quantidade a ser definida.</param>
    /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Caso a chave da classe não esteja preenchida.</exception>
    /// <exception cref="System.Exception">Caso ocorra algum problema com a SP.</exception>
    public void Alterar_Quantidade(decimal quantidade)
    {
      if (ID == System.Int32.MinValue)
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
      }

      CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsRequisicao_Compra_Alterar_Quantidade");
      objStored_Procedure.Adicionar_Parametro("@requ_id", System.Data.SqlDbType.Int, ID);
      // Only the database changes here; Quantidade on this object keeps its old value until the
      // next Carregar.
      objStored_Procedure.Adicionar_Parametro("@requ_qtde", System.Data.SqlDbType.Decimal, quantidade);
      myConexao.Executar_Stored_Procedure(objStored_Procedure);
    }
    #endregion

    #region Enumeradores

    /// <summary>
    /// Enumerador com as prioridades da requisição de compra.
    /// </summary>
    public enum ePrioridade
    {
      /// <summary>
      /// These values are stored as numbers, so their order is not a ranking: Baixa is 1 and Alta
      /// is 2.
      /// </summary>
      Normal = 0,
      Baixa = 1,
      Alta = 2
    }

    /// <summary>
    /// Enumerador com as situações de atendimento da requisição de compra.
    /// </summary>
    public enum eSituacao
    {
      /// <summary>
      /// These values match the requ_stat codes read in _Carregar_Campos.
      /// </summary>
      Aguardando_Atendimento = 1,
      Requisicao_Atendida = 2,
      Requisicao_Rejeitada = 3,
      Requisicao_Cancelada = 4
    }
    #endregion

    #region Métodos Privados

    /// <summary>
    /// Carrega os dados da tabela na classe.
    /// </summary>
    /// <param name="dsQry">Retorno da SP.</param>
    private void _Carregar_Campos(System.Data.DataSet dsQry)
    {
      // Seta a classe como "carregada", pois as informações já foram carregadas do DB anteriormente.
      myCarregado = true;

      // Every column read below must be present in table 0. Columns converted with Convert must
      // not be NULL, except requ_data_esperada, which is checked.
      Pkey = dsQry.Tables[0].Rows[0]["requ_pkey"].ToString();
      ID = System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["requ_id"]);
      Numero = dsQry.Tables[0].Rows[0]["requ_docu_numb"].ToString();
      Lote_Grupo = dsQry.Tables[0].Rows[0]["requ_documento"].ToString();
      Emissao = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["requ_regi_date"]);

      // The cached related objects are dropped with each key, so the next property read loads the
      // object for the new key.
      myRequ_prod_fkey = dsQry.Tables[0].Rows[0]["requ_prod_fkey"].ToString();
      myProduto = null;

      Produto_Avulso = dsQry.Tables[0].Rows[0]["requ_prod_desc_avulso"].ToString();
      myRequ_qtde = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["requ_qtde"]);

      // Status codes 1 to 4 map to their enum values. Any other code is read as
      // Aguardando_Atendimento.
      if (dsQry.Tables[0].Rows[0]["requ_stat"].ToString() == "1")
        Situacao = eSituacao.Aguardando_Atendimento;
      else if (dsQry.Tables[0].Rows[0]["requ_stat"].ToString() == "2")
        Situacao = eSituacao.Requisicao_Atendida;
      else if (dsQry.Tables[0].Rows[0]["requ_stat"].ToString() == "3")
        Situacao = eSituacao.Requisicao_Rejeitada;
      else if (dsQry.Tables[0].Rows[0]["requ_stat"].ToString() == "4")
        Situacao = eSituacao.Requisicao_Cancelada;
      else
        Situacao = eSituacao.Aguardando_Atendimento;

      Observacoes = dsQry.Tables[0].Rows[0]["requ_memo"].ToString();

      // A NULL expected delivery date is held as DateTime.MinValue. That is the same value a
      // requisition that was never set starts with.
      if (!dsQry.Tables[0].Rows[0]["requ_data_esperada"].Equals(System.DBNull.Value))
        Data_Entrega = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["requ_data_esperada"]);
      else
        Data_Entrega = System.DateTime.MinValue;

      // The session keys are not read from the row; they are cleared. After a load, Sessao_Criacao
      // and Sessao_Alteracao return null unless they are assigned.
      myRequ_criacao_sessa_id = string.Empty;
      mySessao_Criacao = null;

      myRequ_alteracao_sessa_id = string.Empty;
      mySessao_Alteracao = null;

      Data_Criacao = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["requ_data_criacao"]);
      Data_Alteracao = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["requ_data_alteracao"]);
      Requisicao_Para_Cotacao = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["requ_cotacao"]);
      myRequ_cuse_fkey = dsQry.Tables[0].Rows[0]["requ_cuse_fkey"].ToString();
      myUsuario_Requisitante = null;

      // The cast does not check the range. A stored value outside 0 to 2 yields an enum value with
      // no name.
      Prioridade = (ePrioridade)System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["requ_prioridade"]);
      myRequ_site = dsQry.Tables[0].Rows[0]["requ_site"].ToString();
      myFilial = null;

      // A NULL link reads as an empty string, because DBNull converts to empty.
      Pedido_Compra_Vinculado_Pkey = dsQry.Tables[0].Rows[0]["requ_buyo_fkey"].ToString();
      Pedido_Compra_Item_Vinculado_Pkey = dsQry.Tables[0].Rows[0]["requ_buoi_fkey"].ToString();

      Pedido_Venda_Vinculado_Pkey = dsQry.Tables[0].Rows[0]["requ_selo_fkey"].ToString();
      Pedido_Venda_Item_Vinculado_Pkey = dsQry.Tables[0].Rows[0]["requ_seli_fkey"].ToString();

      myRequ_proj_id = dsQry.Tables[0].Rows[0]["requ_proj_id"].ToString();
      myProjeto = null;

      // The list is replaced, not cleared. A list taken earlier by a caller keeps the old splits.
      Centro_Custo_Rateio = new System.Collections.Generic.List<clsCentro_Custo_Receita_Rateio>();
      foreach (System.Data.DataRow dr in dsQry.Tables[1].Rows)
      {
        clsCentro_Custo_Receita_Rateio Rateio = new clsCentro_Custo_Receita_Rateio();

        // The cost center shares this object's session and connection. It is always marked as a
        // cost center, not a revenue center.
        Rateio.Centro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao)
        {
          ID = dr["acco_pkey"].ToString(),
          Nome = dr["acco_desc"].ToString(),
          Classificacao = dr["acco_classificacao"].ToString(),
          Tipo_Centro = clsCentro_Custo_Receita.eTipo_Centro.Centro_de_Custo
        };
        
        Rateio.Percentual_Rateio = System.Convert.ToDecimal(dr["rqacc_percent"]);

        Centro_Custo_Rateio.Add(Rateio);
      }
    }
    #endregion
  }
}
