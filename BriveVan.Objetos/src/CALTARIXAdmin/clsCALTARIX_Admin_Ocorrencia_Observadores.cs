using System;

namespace BriveVan.Objetos.CALTARIXAdmin
{
  /// <summary>
  /// Classe que apresenta os observadores que fazem parte de uma ocorrência.
  /// </summary>
  public class clsCALTARIX_Admin_Ocorrencia_Observadores : ClasseBase
  {
    /// <summary>
    /// Cached related instances. _Carregar_Campos clears them so they reload against the newly read
    /// IDs.
    /// </summary>
    private clsCALTARIX_Admin_Ocorrencia myOcorrencia = null;
    private clsContato myContato = null;

    #region Propriedades

    /// <summary>
    /// Recupera ou indica o ID do registro atual.
    /// </summary>
    public string ID { get; set; } = string.Empty;

    /// <summary>
    /// Recupera uma instância da Ocorrência referente a este observador.
    /// </summary>
    public clsCALTARIX_Admin_Ocorrencia Ocorrencia
    {
      // Loads the occurrence once, on first access, when an ID is stored. It shares the open
      // connection, or uses its own connection and closes it after loading.
      get
      {
        // Se já foi instanciado, retornar aquele já instanciado.
        if (myOcorrencia == null && myCoobs_cocrr_id != string.Empty)
        {
          // Verificar se a conexão do objeto está aberta.
          if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
          {
            myOcorrencia = new clsCALTARIX_Admin_Ocorrencia(mySessao, myConexao);
            myOcorrencia.ID = myCoobs_cocrr_id;
            myOcorrencia.Carregar();
          }
          else
          {
            myOcorrencia = new clsCALTARIX_Admin_Ocorrencia(mySessao, myConexao.String_Conexao);
            myOcorrencia.ID = myCoobs_cocrr_id;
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
        myOcorrencia = value;
        myCoobs_cocrr_id = myOcorrencia?.ID ?? string.Empty;
      }
    }

    /// <summary>
    /// Recupera e indica o contato associado a esta ocorrência.
    /// </summary>
    public clsContato Contato
    {
      // Same lazy load as Ocorrencia, keyed by the contact ID.
      get
      {
        // Se já foi instanciado, retornar aquele já instanciado.
        if (myContato == null && myCoobs_cont_id != string.Empty)
        {
          // Verificar se a conexão do objeto está aberta.
          if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
          {
            myContato = new clsContato(mySessao, myConexao);
            myContato.ID = myCoobs_cont_id;
            myContato.Carregar();
          }
          else
          {
            myContato = new clsContato(mySessao, myConexao.String_Conexao);
            myContato.ID = myCoobs_cont_id;
            myContato.Carregar();
            myContato.Conexao.Fechar();
          }
        }

        // Retorna a instância para ser utilizada, seja ela a que já foi criada anteriormente ou a que acabou de ser
        // instanciada.
        return myContato;
      }
      set
      {
        myContato = value;
        myCoobs_cont_id = myContato?.ID ?? string.Empty;
      }
    }
    #endregion

    #region Atributos

    /// <summary>
    /// Empty string means unset. Inserir refuses to run unless both IDs are filled.
    /// </summary>
    private string myCoobs_cocrr_id = string.Empty;
    private string myCoobs_cont_id = string.Empty;

    #endregion

    #region Construtores e destrutores

    /// <summary>
    /// Construtor básico da classe clsCALTARIX_Admin_Ocorrencia_Observadores.
    /// </summary>
    /// <param name="objSessao">Sessão atual do sistema.</param>
    public clsCALTARIX_Admin_Ocorrencia_Observadores(clsSessao objSessao) : base(objSessao)
    {
    }

    /// <summary>
    /// Construtor da classe clsCALTARIX_Admin_Ocorrencia_Observadores com strig de conexão.
    /// </summary>
    /// <param name="objSessao">Sessão atual do sistema.</param>
    /// <param name="sString_Conexao">String de conexão do sistema.</param>
    public clsCALTARIX_Admin_Ocorrencia_Observadores(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
    {
    }

    /// <summary>
    /// Construtor da classe clsCALTARIX_Admin_Ocorrencia_Observadores com conexão.
    /// </summary>
    /// <param name="objSessao">Sessão atual do sistema.</param>
    /// <param name="objConexao">Conexão a ser utilizada por este objeto.</param>
    public clsCALTARIX_Admin_Ocorrencia_Observadores(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    {
    }
    #endregion

    /// <summary>
    /// Carrega os dados para a classe clsCALTARIX_Admin_Ocorrencia_Observadores.
    /// </summary>
    /// <returns>Booleano indicando se foi possível carregar os dados desse objeto.</returns>
    public bool Carregar()
    {
      // Validações
      if (string.IsNullOrWhiteSpace(ID))
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

      // Returns false when no row matches. In that case every field keeps its previous value.
      CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Observadores_Carregar_ID");

      objSP.Adicionar_Parametro("@coobs_id", System.Data.SqlDbType.Int, ID);

      // Executar comandos no banco de dados.
      try
      {
        myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
      }
      catch (Exception ex)
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
      }

      // Lendo resultado.
      if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
        _Carregar_Campos(objSP.Retorno_DataSet);

      // Retorno
      bool bretorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
      // The fields now hold string copies of the row, so the DataSet is no longer needed.
      objSP.Retorno_DataSet.Dispose();
      objSP = null;
      return bretorno;
    }

    /// <summary>
    /// Carrega os campos a partir de um DataSet.
    /// </summary>
    /// <param name="dsQry">Dataset com os campos.</param>
    private void _Carregar_Campos(System.Data.DataSet dsQry)
    {
      // Ler campos.
      myCarregado = true;
      // Every column is read with ToString, so a NULL column becomes an empty string, which the
      // getters treat as no related record.
      ID = dsQry.Tables[0].Rows[0]["coobs_id"].ToString();
      myCoobs_cocrr_id = dsQry.Tables[0].Rows[0]["coobs_cocrr_id"].ToString();
      // Dropped so the next property access loads the record matching the new ID, not a stale one.
      myOcorrencia = null;
      myCoobs_cont_id = dsQry.Tables[0].Rows[0]["coobs_cont_id"].ToString();
      myContato = null;
    }

    private void Salvar()
    {

    }

    /// <summary>
    /// Insere os campos desta classe no banco de dados.
    /// </summary>
    /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception" />
    public void Inserir()
    {
      // Validações básicas.
      if (string.IsNullOrWhiteSpace(myCoobs_cocrr_id))
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Ocorrencia"));

      // The occurrence is checked before the contact, so with both missing only "Ocorrencia" is
      // reported.
      if (string.IsNullOrWhiteSpace(myCoobs_cont_id))
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Contato"));

      // Preparar a chamada da stored procedure.
      CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Observadores_Inserir");
      // The new key is returned through @chave, not as a result row.
      objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

      // Parâmetros da classe
      objSP.Adicionar_Parametro("@coobs_cocrr_id", System.Data.SqlDbType.Int, myCoobs_cocrr_id);
      objSP.Adicionar_Parametro("@coobs_cont_id", System.Data.SqlDbType.Int, myCoobs_cont_id);

      // Executar Stored Procedure
      try
      {
        myConexao.Executar_Stored_Procedure(objSP);

        // Finalizar instância com novo ID.
        ID = objSP.Retorno_Valor.ToString();
        // Set inside the try: when execution or reading the key fails, the error is translated and
        // ID keeps its old value.
        myCarregado = true;
      }
      catch (Exception ex)
      {
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
      }
    }
  }
}
