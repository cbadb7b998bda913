/*
 * Persists one interaction entry of an occurrence through stored procedures, and exposes its
 * linked occurrence, agent and client contact as objects loaded on demand. Each link is held
 * twice, as a key string and as a cached object. The setters keep the two in step, and the getters
 * load the object from its key on first read. Salvar inserts when ID is blank and updates
 * otherwise, taking the new key from the procedure's return value. Excluir and
 * Registrar_Dados_Contrato both need an ID already set, and all database calls go through the
 * connection inherited from ClasseBase.
 */
using System;
using System.Data;

using CALTARIX.Exceptions;

namespace BriveVan.Objetos.CALTARIXAdmin
{
  public class clsCALTARIX_Admin_Ocorrencia_Interacao : ClasseBase
  {
    /// <summary>
    /// Key of the linked occurrence. When it is empty, the Ocorrencia getter returns the cached
    /// object, which may be null, without querying.
    /// </summary>
    private string myCocit_cocrr_id = string.Empty;
    private clsCALTARIX_Admin_Ocorrencia myOcorrencia = null;
    private string myCocit_usuario_cont_id = string.Empty;
    private clsContato myUsuario_Cliente = null;
    private System.DateTime myData = System.DateTime.MinValue;
    private string myDescricao = string.Empty;
    private string myCocit_agente_empl_fkey = string.Empty;
    private clsFuncionario myAgente = null;
    private decimal myHoras_Tarifadas = 0;
    private System.DateTime myData_Fim = System.DateTime.MinValue;
    private bool myLancamento_Automatico = false;
    private decimal myDespesa_Tarifada = 0;
    public string ID { get;set; } = string.Empty;
    public clsCALTARIX_Admin_Ocorrencia Ocorrencia
    {
      get
      {
        // The object is loaded once: a cached object or an empty key skips the query. When the
        // shared connection is open, the child object reuses it. Otherwise the child opens its own
        // connection from the connection string and closes it right after Carregar, leaving the
        // shared connection as it was.
        if (myOcorrencia == null && myCocit_cocrr_id != string.Empty)
        {
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myOcorrencia = new clsCALTARIX_Admin_Ocorrencia(mySessao, myConexao);
            myOcorrencia.ID = myCocit_cocrr_id;
            myOcorrencia.Carregar();
          }
          else
          {
            myOcorrencia = new clsCALTARIX_Admin_Ocorrencia(mySessao, myConexao.String_Conexao);
            myOcorrencia.ID = myCocit_cocrr_id;
            myOcorrencia.Carregar();
            myOcorrencia.Conexao.Fechar();
          }
        }
        return myOcorrencia;
      }
      set
      {
        myOcorrencia = value;
        // Setting null stores an empty key, so the getter's empty-string check fails and no lazy
        // load follows.
        myCocit_cocrr_id = myOcorrencia?.ID ?? string.Empty;
      }
    }
    public clsFuncionario Agente
    {
      get
      {
        // Same on-demand load as Ocorrencia, driven by the agent key.
        if (myAgente == null && myCocit_agente_empl_fkey != string.Empty)
        {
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
        return myAgente;
      }
      set
      {
        myAgente = value;
        myCocit_agente_empl_fkey = myAgente?.ID ?? string.Empty;
      }
    }
    public clsContato Usuario_Cliente
    {
      get
      {
        if (myUsuario_Cliente == null && myCocit_usuario_cont_id != string.Empty)
        {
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
        return myUsuario_Cliente;
      }
      set
      {
        myUsuario_Cliente = value;
        myCocit_usuario_cont_id = myUsuario_Cliente?.ID ?? string.Empty;
      }
    }
    public DateTime Data
    {
      get { return myData; }
      set { myData = value; }
    }
    public string Descricao
    {
      get { return myDescricao; }
      set { myDescricao = value; }
    }
    public DateTime Data_Fim
    {
      get { return myData_Fim; }
      set { myData_Fim = value; }
    }
    public bool Lancamento_Automatico
    {
      get { return myLancamento_Automatico; }
      set { myLancamento_Automatico = value; }
    }
    public decimal Horas_Tarifadas
    {
      get { return myHoras_Tarifadas; }
      set { myHoras_Tarifadas = value; }
    }
    public decimal Despesa_Tarifada
    {
      get { return myDespesa_Tarifada; }
      set { myDespesa_Tarifada = value; }
    }
    public clsCALTARIX_Admin_Ocorrencia_Interacao(clsSessao objSessao)
      : base(objSessao)
    {
    }
    public clsCALTARIX_Admin_Ocorrencia_Interacao(clsSessao objSessao, string sString_Conexao)
      : base(objSessao, sString_Conexao)
    {
    }
    public clsCALTARIX_Admin_Ocorrencia_Interacao(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
      : base(objSessao, objConexao)
    {
    }

    public bool Carregar()
    {
      return true;
    }

    public void Salvar()
    {
      CALTARIX.Stored_Procedure xQry;

      // The ID decides between insert and update. A blank ID sends the insert procedure with a
      // return parameter @chave for the new key. Any other ID sends the update procedure with
      // @cocit_id. The remaining parameters are the same for both.
      if (String.IsNullOrWhiteSpace(ID))
      {
        xQry = new CALTARIX.Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Interacao_Salvar_Inserir");
        xQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
      }
      else
      {
        xQry = new CALTARIX.Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Interacao_Salvar_Atualizar");
        xQry.Adicionar_Parametro("@cocit_id", SqlDbType.Int, ID, false);
      }

      // Salvar reads the cached field here, not the on-demand getter. An Ocorrencia object must
      // therefore have been set or read before Salvar, because a key alone does not load it here.
      xQry.Adicionar_Parametro("@cocit_cocrr_id", SqlDbType.Int, myOcorrencia.ID, false);
      xQry.Adicionar_Parametro("@cocit_data", SqlDbType.DateTime, myData, false);
      // Client and agent exclude each other in what is sent. A non-null client wins, and the agent
      // key goes as DBNull. With no client, myAgente must be set, because its ID is read directly.
      if (myUsuario_Cliente != null)
      {
        xQry.Adicionar_Parametro("@cocit_usuario_cont_id", SqlDbType.Int, myUsuario_Cliente.ID.Trim(), false);
        xQry.Adicionar_Parametro("@cocit_agente_empl_fkey", SqlDbType.Char, DBNull.Value, false);
      }
      else
      {
        xQry.Adicionar_Parametro("@cocit_usuario_cont_id", SqlDbType.Char, DBNull.Value, false);
        xQry.Adicionar_Parametro("@cocit_agente_empl_fkey", SqlDbType.Char, myAgente.ID, false);
      }
      xQry.Adicionar_Parametro("@cocit_descricao", SqlDbType.VarChar, myDescricao, false);
      xQry.Adicionar_Parametro("@cocit_horas_tarifadas", SqlDbType.Decimal, Horas_Tarifadas, false);
      // DateTime.MinValue marks "no end date" and is sent to the database as NULL. Any other value
      // is sent as it is.
      if (myData_Fim != System.DateTime.MinValue) xQry.Adicionar_Parametro("@cocit_data_fim", SqlDbType.DateTime, Data_Fim, false); else xQry.Adicionar_Parametro("@cocit_data_fim", SqlDbType.DateTime, DBNull.Value, false);
      xQry.Adicionar_Parametro("@cocit_lancamento_automatico", SqlDbType.Bit, Lancamento_Automatico, false);
      xQry.Adicionar_Parametro("@cocit_despesa_tarifada", SqlDbType.Money, Despesa_Tarifada, false);
      try
      {
        myConexao.Executar_Stored_Procedure(xQry);
      }
      catch (Exception erro)
      {
        throw Erros.Traduzir_Erro(erro);
      }

      // ID is still blank only after an insert, so this copies the key returned through @chave and
      // marks the object loaded. For example, a return of 57 sets ID to "57". An update leaves ID
      // unchanged.
      if (String.IsNullOrWhiteSpace(ID))
      {
        ID = xQry.Retorno_Valor.ToString();
        myCarregado = true;
      }
    }
    public void Excluir()
    {
      // Deleting needs a key. A blank ID fails with a translated missing-field error before any
      // database call.
      if (String.IsNullOrWhiteSpace(ID))
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
      }

      CALTARIX.Stored_Procedure xQry = new CALTARIX.Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Interacao_Excluir");
      xQry.Adicionar_Parametro("@cocit_id", SqlDbType.Int, ID, false);

      try
      {
        myConexao.Executar_Stored_Procedure(xQry);
      }
      catch (Exception erro)
      {
        throw Erros.Traduzir_Erro(erro);
      }
    }
    public void Registrar_Dados_Contrato()
    {
      if (String.IsNullOrWhiteSpace(ID))
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
      }

      CALTARIX.Stored_Procedure xQry = new CALTARIX.Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Interacao_Registrar_Dados_Contrato");
      xQry.Adicionar_Parametro("@cocit_id", SqlDbType.Int, ID, false);
      // Unlike Salvar and Excluir, this call has no try/catch, so a database error reaches the
      // caller as raised rather than through Erros.Traduzir_Erro.
      myConexao.Executar_Stored_Procedure(xQry);
    }
  }
}
