/*
 * Represents one imported bank statement line and the action chosen for it. It inserts the line
 * when ID is blank and updates it otherwise, reloads it by integer key, and checks whether a
 * matching line already exists. Existe writes the found key, or an empty string, into myID, so a
 * following Salvar updates the existing row or inserts a new one. The account and the creating
 * session are loaded only on first read, on the shared connection when it is open or on a separate
 * one that is closed after loading. Salvar always sends the current session's ID, while
 * Sessao_Criacao reflects the session column read on load.
 */
namespace BriveVan.Objetos
{
  using CALTARIX;
  using CALTARIX.Bancario.Std;
  using CALTARIX.Exceptions;

  using System;
  using System.Data;
  
  public class clsMovimento_Bancario_Importacao:ClasseBase
  {
    /// <summary>
    /// Values are stored as their position (0 to 4) in a TinyInt column, and Ignorar (0) is the
    /// default. Reordering or inserting members would change the meaning of rows already saved.
    /// </summary>
    public enum eAcao_Importacao
    {
      Ignorar,
      Gerar_Titulo,
      Gerar_Vincular,
      Transferir,
      Gerar_Vincular_Concessao_Credito
    }

    #region Propriedades

    // Chave.
    private string myID = string.Empty;

    /// <summary>
    /// Integer key held as a string. Blank means not yet saved, and Salvar uses that to choose
    /// between insert and update.
    /// </summary>
    public string ID
    {
      get
      {
        return myID;
      }

      set
      {
        myID = value;
      }
    }

    // ID do registro.
    private string myID_Registro = string.Empty;
    public string ID_Registro
    {
      get
      {
        return myID_Registro;
      }

      set
      {
        myID_Registro = value;
      }
    }

    // Data da importação.
    private DateTime myData_Importacao = DateTime.MinValue;

    /// <summary>
    /// Filled only by _Carregar_Campos; Salvar does not refresh it, so after an insert it stays at
    /// DateTime.MinValue until Carregar runs.
    /// </summary>
    public DateTime Data_Importacao
    {
      get
      {
        return myData_Importacao;
      }
    }

    // Histórico
    private string myHistorico = string.Empty;
    public string Historico
    {
      get
      {
        return myHistorico;
      }

      set
      {
        myHistorico = value;
      }
    }

    // Conta bancária.
    private string myBamoi_bacc_fkey = string.Empty;
    private clsConta_Bancaria myConta_Bancaria = null;
    public clsConta_Bancaria Conta_Bancaria
    {
      get
      {
        // Same lazy load as in the movement class: the shared connection is reused if it is open,
        // otherwise a separate connection is used and then closed.
        if ((myConta_Bancaria == null) && (myBamoi_bacc_fkey != string.Empty))
        {
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myConta_Bancaria = new clsConta_Bancaria(mySessao, myConexao);
            myConta_Bancaria.Pkey = myBamoi_bacc_fkey;
            myConta_Bancaria.Carregar();
          }
          else
          {
            myConta_Bancaria = new clsConta_Bancaria(mySessao, myConexao.String_Conexao);
            myConta_Bancaria.Pkey = myBamoi_bacc_fkey;
            myConta_Bancaria.Carregar();
            myConta_Bancaria.Conexao.Fechar();
          }
        }

        return myConta_Bancaria;
      }

      set
      {
        myConta_Bancaria = value;
        myBamoi_bacc_fkey = myConta_Bancaria?.Pkey;
      }
    }

    // Data extrato.
    private DateTime myData_Extrato = DateTime.MinValue;
    public DateTime Data_Extrato
    {
      get
      {
        return myData_Extrato;
      }

      set
      {
        myData_Extrato = value;
      }
    }

    // Documento.
    private string myDocumento = string.Empty;
    public string Documento
    {
      get
      {
        return myDocumento;
      }

      set
      {
        myDocumento = value;
      }
    }

    // Valor.
    private decimal myValor = 0;
    public decimal Valor
    {
      get
      {
        return myValor;
      }

      set
      {
        myValor = value;
      }
    }

    // Ação da importação.
    private eAcao_Importacao myAcao_Importacao = eAcao_Importacao.Ignorar;
    public eAcao_Importacao Acao_Importacao
    {
      get
      {
        return myAcao_Importacao;
      }

      set
      {
        myAcao_Importacao = value;
      }
    }

    // Sessão criadora do registro.
    private string myBamoi_sessa_id = string.Empty;
    private clsSessao mySessao_Criacao = null;
    /// <summary>
    /// There is no setter, so only a load changes the session key. The session is built with
    /// myUsuario, which comes from the base class.
    /// </summary>
    public clsSessao Sessao_Criacao
    {
      get
      {
        if ((mySessao_Criacao == null) && (myBamoi_sessa_id != string.Empty))
        {
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            mySessao_Criacao = new clsSessao(myUsuario, myConexao);
            mySessao_Criacao.ID = myBamoi_sessa_id;
            mySessao_Criacao.Carregar();
          }
          else
          {
            mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
            mySessao_Criacao.ID = myBamoi_sessa_id;
            mySessao_Criacao.Carregar();
            mySessao_Criacao.Conexao.Fechar();
          }
        }

        return mySessao_Criacao;
      }
    }

    #endregion

    #region Construtores

    public clsMovimento_Bancario_Importacao(clsSessao objSessao) : base(objSessao) { }
    public clsMovimento_Bancario_Importacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
    public clsMovimento_Bancario_Importacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

    #endregion

    #region Métodos Públicos

    /// <summary>
    /// Salva os dados do objeto.
    /// </summary>
    public void Salvar ()
    {
      Stored_Procedure objStored_Procedure;

      // Procedure.
      if (string.IsNullOrWhiteSpace(myID))
      {
        objStored_Procedure = new Stored_Procedure("sp_clsMovimento_Bancario_Importacao_Salvar_Inserir");
        // On insert the database returns an integer key through @chave. On update the existing key
        // is passed in as @bamoi_id instead.
        objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
      }
      else
      {
        objStored_Procedure = new Stored_Procedure("sp_clsMovimento_Bancario_Importacao_Salvar_Atualizar");
        objStored_Procedure.Adicionar_Parametro("@bamoi_id", SqlDbType.Int, myID);
      }

      // Parametros.
      objStored_Procedure.Adicionar_Parametro("@bamoi_sessa_id", SqlDbType.Int, mySessao.ID);
      objStored_Procedure.Adicionar_Parametro("@bamoi_bacc_fkey", SqlDbType.Char, myBamoi_bacc_fkey);
      objStored_Procedure.Adicionar_Parametro("@bamoi_id_registro", SqlDbType.VarChar, myID_Registro);
      objStored_Procedure.Adicionar_Parametro("@bamoi_historico", SqlDbType.VarChar, myHistorico);
      objStored_Procedure.Adicionar_Parametro("@bamoi_data_extrato", SqlDbType.DateTime, myData_Extrato);
      objStored_Procedure.Adicionar_Parametro("@bamoi_documento", SqlDbType.VarChar, myDocumento);
      objStored_Procedure.Adicionar_Parametro("@bamoi_valor", SqlDbType.Decimal, myValor);
      // The enum is sent as its position: Transferir sends 3.
      objStored_Procedure.Adicionar_Parametro("@bamoi_acao_importacao", SqlDbType.TinyInt, Convert.ToInt16(myAcao_Importacao));

      // Executa
      try
      {
        myConexao.Executar_Stored_Procedure(objStored_Procedure);
      }
      catch (Exception excErro)
      {
        throw Erros.Traduzir_Erro(excErro);
      }

      // Atualiza o ID.
      if (string.IsNullOrWhiteSpace(myID))
      {
        myID = objStored_Procedure.Retorno_Valor.ToString();
        myCarregado = true;
      }
    }

    /// <summary>
    /// Realiza a carga do objeto de acordo com a chave.
    /// </summary>
    /// <returns>True se realizar a operação</returns>
    public bool Carregar()
    {
      Stored_Procedure objStored_Procedure;
      bool blnCarregando;

      // Verifica as exceptions
      if (string.IsNullOrWhiteSpace(myID))
      {
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
      }

      // PROCEDURE
      objStored_Procedure = new Stored_Procedure("sp_clsMovimento_Bancario_Importacao_Carregar_ID");
      // The key is sent as SqlDbType.Int, so ID must be a numeric string.
      objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

      // EXECUTA
      try
      {
        myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Query);
      }
      catch (Exception excErro)
      {
        throw Erros.Traduzir_Erro(excErro);
      }
      // No matching row leaves the fields unchanged and returns false.
      if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
      {
        _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
      }

      blnCarregando = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
      objStored_Procedure.Retorno_DataSet.Dispose();
      objStored_Procedure = null;
      return blnCarregando;
    }

    #endregion

    #region Métodos Privados

    /// <summary>
    /// Carrega os campos do dataset.
    /// </summary>
    /// <param name="dsQry">Dataset com os dados.</param>
    private void _Carregar_Campos (DataSet dsQry)
    {
      // Seta como carregado.
      myCarregado = true;

      // Carrega todos os campos.
      myID = dsQry.Tables[0].Rows[0]["bamoi_id"].ToString();
      // Only the first row is read. String columns that are DBNull become empty strings; the date,
      // value and action columns must be non-null, because Convert of DBNull throws.
      myBamoi_bacc_fkey = dsQry.Tables[0].Rows[0]["bamoi_bacc_fkey"].ToString();
      myID_Registro = dsQry.Tables[0].Rows[0]["bamoi_id_registro"].ToString();
      myHistorico = dsQry.Tables[0].Rows[0]["bamoi_historico"].ToString();
      myData_Extrato = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bamoi_data_extrato"]);
      myDocumento = dsQry.Tables[0].Rows[0]["bamoi_documento"].ToString();
      myData_Importacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bamoi_data_importacao"]);
      myValor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["bamoi_valor"]);
      // The stored number is cast back to the enum without a range check, so a stored 7 yields an
      // enum value with no named member.
      myAcao_Importacao = (eAcao_Importacao)Convert.ToInt16(dsQry.Tables[0].Rows[0]["bamoi_acao_importacao"]);
      // The cached session is dropped so that Sessao_Criacao reloads from the key read on the next
      // line.
      mySessao_Criacao = null;
      myBamoi_sessa_id = dsQry.Tables[0].Rows[0]["bamoi_sessa_id"].ToString();
    }

    /// <summary>
    /// Verifica se já existe esse registro na base.
    /// </summary>
    /// <param name="objLancamento">Objeto com os dados do lançamento.</param>
    /// <returns>True se existir</returns>
    public bool Existe(clsConta_Bancaria objConta_Bancaria, clsExtrato_Lancamento objLancamento)
    {
      Stored_Procedure objStored_Procedure;

      // DATASET
      objStored_Procedure = new Stored_Procedure("sp_clsMovimento_Bancario_Importacao_Existe");
      // The match uses the account key, the entry's date, the entry's ID as the document and the
      // entry's value. It does not read this object's own fields, so it can be called before any
      // of them is set.
      objStored_Procedure.Adicionar_Parametro("@bamoi_bacc_fkey", SqlDbType.Char, objConta_Bancaria.Pkey);
      objStored_Procedure.Adicionar_Parametro("@bamoi_data_extrato", SqlDbType.DateTime, objLancamento.Data_Lancamento);
      objStored_Procedure.Adicionar_Parametro("@bamoi_documento", SqlDbType.VarChar, objLancamento.ID);
      objStored_Procedure.Adicionar_Parametro("@bamoi_valor", SqlDbType.Decimal, objLancamento.Valor);

      // DATASET
      myConexao.Carregar_Stored_Procedure(objStored_Procedure);
      // When a match is found, only bamoi_id is copied into myID; call Carregar for the other
      // fields. With no match, myID is cleared, so a later Salvar inserts a new row.
      if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
      {
        myID = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["bamoi_id"].ToString();
        return true;
      }
      else
      {
        myID = string.Empty;
        return false;
      }
    }

    #endregion
  }
}
