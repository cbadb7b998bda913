using System;
using System.Data;

namespace BriveVan.Objetos.CALTARIXAdmin
{
  /// <summary>
  /// Esta classe implementa a interação entre os clientes (contratantes ou consumidores) e o operador na resolução da 
  /// ocorrência.
  /// </summary>
  public class clsCALTARIX_Admin_Ocorrencia_Interacao : ClasseBase
  {
    private clsCALTARIX_Admin_Ocorrencia myOcorrencia = null;
    private clsContato myUsuario_Cliente = null;
    private clsFuncionario myAgente = null;

    #region Propriedades
    /// <summary>
    /// Recupera a instância da ocorrência associada a esta.
    /// </summary>
    public clsCALTARIX_Admin_Ocorrencia Ocorrencia
    {
      // Loads the occurrence only on first access and only when an ID is stored. After that, the
      // cached instance is returned until the setter or a new value replaces it.
      get
      {
        // Se já foi instanciado, retornar aquele já instanciado.
        if (myOcorrencia == null && myCocit_cocrr_id != string.Empty)
        {
          // Verificar se a conexão do objeto está aberta.
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            // If this object's connection is already open, the occurrence shares it, so the load
            // runs on the same connection as the caller.
            myOcorrencia = new clsCALTARIX_Admin_Ocorrencia(mySessao, myConexao);
            myOcorrencia.ID = myCocit_cocrr_id;
            myOcorrencia.Carregar();
          }
          else
          {
            // If this object's connection is not open, the occurrence gets its own connection from
            // the connection string. That connection is closed right after loading, so the getter
            // leaves nothing open.
            myOcorrencia = new clsCALTARIX_Admin_Ocorrencia(mySessao, myConexao.String_Conexao);
            myOcorrencia.ID = myCocit_cocrr_id;
            myOcorrencia.Carregar();
            myOcorrencia.Conexao.Fechar();
          }
        }

        // Retorna a instância para ser utilizada, seja ela a que já foi criada anteriormente ou a que acabou de ser
        // instanciada.
        return myOcorrencia;
      }
      set
      {
        // Keeps the cached instance and the stored ID in step, so the getter returns this instance
        // instead of loading again. Assigning null sets the stored ID to an empty string.
        myOcorrencia = value;
        myCocit_cocrr_id = myOcorrencia?.ID ?? string.Empty;
      }
    }

    /// <summary>
    /// Recupera ou indica o funcionário (agente) responsável por essa interação (atendimento).
    /// </summary>
    public clsFuncionario Agente
    {
      // Same lazy load as Ocorrencia: share the open connection, or use a private one that is
      // closed after loading.
      get
      {
        // Se já foi instanciado, retornar aquele já instanciado.
        if (myAgente == null && myCocit_agente_empl_fkey != string.Empty)
        {
          // Verificar se a conexão do objeto está aberta.
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myAgente = new clsFuncionario(mySessao, myConexao);
            myAgente.ID = myCocit_agente_empl_fkey;
            myAgente.Carregar();
          }
          else
          {
            myAgente = new clsFuncionario(mySessao, myConexao.String_Conexao);
            myAgente.ID = myCocit_agente_empl_fkey;
            myAgente.Carregar();
            myAgente.Conexao.Fechar();
          }
        }

        // Retorna a instância para ser utilizada, seja ela a que já foi criada anteriormente ou a que acabou de ser
        // instanciada.
        return myAgente;
      }
      set
      {
        myAgente = value;
        myCocit_agente_empl_fkey = myAgente?.ID ?? string.Empty;
      }
    }

    /// <summary>
    /// Recupera ou indica o contato (cliente) autor desta interação.
    /// </summary>
    public clsContato Usuario_Cliente
    {
      // Same lazy load as Ocorrencia, keyed by the client contact ID.
      get
      {
        // Se já foi instanciado, retornar aquele já instanciado.
        if (myUsuario_Cliente == null && myCocit_usuario_cont_id != string.Empty)
        {
          // Verificar se a conexão do objeto está aberta.
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myUsuario_Cliente = new clsContato(mySessao, myConexao);
            myUsuario_Cliente.ID = myCocit_usuario_cont_id;
            myUsuario_Cliente.Carregar();
          }
          else
          {
            myUsuario_Cliente = new clsContato(mySessao, myConexao.String_Conexao);
            myUsuario_Cliente.ID = myCocit_usuario_cont_id;
            myUsuario_Cliente.Carregar();
            myUsuario_Cliente.Conexao.Fechar();
          }
        }

        // Retorna a instância para ser utilizada, seja ela a que já foi criada anteriormente ou a que acabou de ser
        // instanciada.
        return myUsuario_Cliente;
      }
      set
      {
        myUsuario_Cliente = value;
        myCocit_usuario_cont_id = myUsuario_Cliente?.ID ?? string.Empty;
      }
    }

    /// <summary>
    /// Recupera ou indica a data e hora desta interação.
    /// </summary>
    public DateTime Data
    {
      get { return myData; }
      set { myData = value; }
    }

    /// <summary>
    /// Recupera ou indica o ID desta interação.
    /// </summary>
    public string ID { get; set; } = string.Empty;

    /// <summary>
    /// Recupera ou indica a descrição desta interação.
    /// </summary>
    public string Descricao
    {
      get { return myDescricao; }
      set { myDescricao = value; }
    }

    /// <summary>
    /// Recupera ou indica a data e hora final deste atendimento.
    /// </summary>
    public DateTime Data_Fim { get; set; } = DateTime.MinValue;

    /// <summary>
    /// Recupera ou indica a quantidade de horas gastas neste atendimento.
    /// </summary>
    public decimal Horas_Tarifadas { get; set; }

    /// <summary>
    /// Recupera ou indica a quantidade de despesa gasto neste atendimento.
    /// </summary>
    public decimal Despesa_Tarifada { get; set; }

    /// <summary>
    /// Indica se este atendimento foi registrado de forma automática.
    /// </summary>
    public bool Lancamento_Automatico { get; set; }
    #endregion

    #region Atributos
    /// <summary>
    /// Empty string means no related record; the getters only load when these IDs are not empty.
    /// </summary>
    private string myCocit_cocrr_id = string.Empty;
    private string myCocit_usuario_cont_id = string.Empty;
    private DateTime myData = DateTime.MinValue;
    private string myDescricao = string.Empty;
    private string myCocit_agente_empl_fkey = string.Empty;
    #endregion

    #region Construtores e destrutores
    /// <summary>
    /// Construtor básico da classe clsCALTARIX_Admin_Ocorrencia_Interacao.
    /// </summary>
    /// <param name="objSessao">Sessão atual do sistema.</param>
    public clsCALTARIX_Admin_Ocorrencia_Interacao(clsSessao objSessao) : base(objSessao)
    {
    }

    /// <summary>
    /// Construtor da classe clsCALTARIX_Admin_Ocorrencia_Interacao com strig de conexão.
    /// </summary>
    /// <param name="objSessao">Sessão atual do sistema.</param>
    /// <param name="sString_Conexao">String de conexão do sistema.</param>
    public clsCALTARIX_Admin_Ocorrencia_Interacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
    {
    }

    /// <summary>
    /// Construtor da classe clsCALTARIX_Admin_Ocorrencia_Interacao com conexão.
    /// </summary>
    /// <param name="objSessao">Sessão atual do sistema.</param>
    /// <param name="objConexao">Conexão a ser utilizada por este objeto.</param>
    public clsCALTARIX_Admin_Ocorrencia_Interacao(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    {
    }
    #endregion

    /// <summary>
    /// Carrega os dados para a classe clsCALTARIX_Admin_Ocorrencia_Interacao.
    /// </summary>
    /// <returns>Booleano indicando se foi possível carregar os dados desse objeto.</returns>
    public bool Carregar()
    {
      return true;
    }

    /// <summary>
    /// Insere ou altera, no banco de dados atual, os dados desta instância.
    /// </summary>
    /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception" />
    public void Salvar()
    {
      CALTARIX.Stored_Procedure objSP;

      // A blank or whitespace ID selects insertion. The new key comes back through the @chave
      // return parameter.
      if (string.IsNullOrWhiteSpace(ID))
      {
        // ID inválido. Serão executadas rotinas de inserção.
        objSP = new CALTARIX.Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Interacao_Salvar_Inserir");
        objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
      }
      else
      {
        // Atualização da instância.
        objSP = new CALTARIX.Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Interacao_Salvar_Atualizar");
        objSP.Adicionar_Parametro("@cocit_id", SqlDbType.Int, ID);
      }

      // Parâmetros da classe
      objSP.Adicionar_Parametro("@cocit_cocrr_id", SqlDbType.Int, myOcorrencia.ID);
      objSP.Adicionar_Parametro("@cocit_data", SqlDbType.DateTime, myData);

      // Only one author is sent. When a client contact is set, the agent key goes as NULL even if
      // an agent is also set. Otherwise the agent ID is sent and the client ID goes as NULL.
      if (myUsuario_Cliente != null)
      {
        objSP.Adicionar_Parametro("@cocit_usuario_cont_id", SqlDbType.Int, myUsuario_Cliente.ID.Trim());
        objSP.Adicionar_Parametro("@cocit_agente_empl_fkey", SqlDbType.Char, System.DBNull.Value);
      }
      else
      {
        objSP.Adicionar_Parametro("@cocit_usuario_cont_id", SqlDbType.Char, System.DBNull.Value);
        objSP.Adicionar_Parametro("@cocit_agente_empl_fkey", SqlDbType.Char, myAgente.ID);
      }

      objSP.Adicionar_Parametro("@cocit_descricao", SqlDbType.VarChar, myDescricao);

      objSP.Adicionar_Parametro("@cocit_horas_tarifadas", SqlDbType.Decimal, Horas_Tarifadas);

      // DateTime.MinValue means no end time and is stored as NULL. It is also below the lowest
      // value SQL Server's datetime type accepts (1753-01-01).
      if(Data_Fim != DateTime.MinValue)
        objSP.Adicionar_Parametro("@cocit_data_fim", SqlDbType.DateTime, Data_Fim);
      else
        objSP.Adicionar_Parametro("@cocit_data_fim", SqlDbType.DateTime, DBNull.Value);

      objSP.Adicionar_Parametro("@cocit_lancamento_automatico", SqlDbType.Bit, Lancamento_Automatico);
      // Expenses are sent as Money, while hours go as a plain Decimal.
      objSP.Adicionar_Parametro("@cocit_despesa_tarifada", SqlDbType.Money, Despesa_Tarifada);

      try
      {
        myConexao.Executar_Stored_Procedure(objSP);
      }
      catch (Exception ex)
      {
        // Any failure is rethrown as whatever Traduzir_Erro returns for it, so callers never see
        // the raw exception here.
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
      }

      // Finalizar instância com novo ID.
      if (string.IsNullOrWhiteSpace(ID))
      {
        // Runs only after the procedure succeeded. If it throws, ID stays blank, so a later Salvar
        // still takes the insert path.
        ID = objSP.Retorno_Valor.ToString();
        myCarregado = true;
      }
    }

    /// <summary>
    /// Exclui a instância atual do banco de dados. Para que o método se execute, a propriedade ID deve possuir um ID válido.
    /// </summary>
    /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception" />
    public void Excluir()
    {
      // Validações básicas.
      if (string.IsNullOrWhiteSpace(ID))
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

      // Preparar a chamada da stored procedure.
      CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Interacao_Excluir");
      // Requires a saved interaction; a blank ID was rejected above.
      objSP.Adicionar_Parametro("@cocit_id", SqlDbType.Int, ID);

      // Executar Stored Procedure
      try
      {
        myConexao.Executar_Stored_Procedure(objSP);
      }
      catch (Exception ex)
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
      }
    }

    /// <summary>
    /// Este método recupera os dados do contrato presentes na ocorrência que originou este atendimento.
    /// </summary>
    public void Registrar_Dados_Contrato()
    {
      // Validações
      if (string.IsNullOrWhiteSpace(ID))
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

      // Preparar a chamada da stored procedure.
      CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Interacao_Registrar_Dados_Contrato");
      // Requires a saved interaction. Failures from this procedure are not passed through
      // Traduzir_Erro, unlike Salvar and Excluir.
      objSP.Adicionar_Parametro("@cocit_id", SqlDbType.Int, ID);

      // Executar Stored Procedure
      myConexao.Executar_Stored_Procedure(objSP);
    }
  }
}
