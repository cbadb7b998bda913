using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Objetos;

namespace BriveVan.Objetos
{

  /// <summary>
  /// Definições do Fluxo de Caixa.
  /// </summary>
  public class clsFluxo_Caixa : ClasseBase
  {
    #region Tipos
    /// <summary>
    /// Modos de operação na geração do Fluxo de Caixa.
    /// </summary>
    public enum eModo : int
    {
      /// <summary>
      /// Utilizar os dados do Previsto e complementar com o Realizado que ainda não baixaram o previsto           
      /// </summary>
      Ambos = 0,

      /// <summary>
      /// Utilizar apenas os dados do modo previsto.
      /// </summary>
      Previsto = 1,

      /// <summary>
      /// Utilizar apenas os dados do modo realizado.
      /// </summary>
      Realizado = 2
    }
    #endregion

    #region Campos Privados

    private clsFilial myFilial;
    private string myFlxcx_site = string.Empty;
    private clsSessao mySessao_Criacao;
    private string myFlxcx_criacao_sessa_id = string.Empty;
    private clsSessao mySessao_Alteracao;
    private string myFlxcx_alteracao_sessa_id = string.Empty;
    #endregion

    #region Propriedades Públicas

    /// <summary>
    /// Modo de operação na geração do Fluxo de Caixa.
    /// </summary>
    public eModo Modo { get; set; }

    /// <summary>
    /// Chave de identificação do Fluxo de Caixa no banco de dados.
    /// </summary>
    public string ID { get; set; } = string.Empty;

    /// <summary>
    /// ID de identificação da Filial.
    /// [flxcx_site]
    /// </summary>
    public string Filial_ID { get { return myFlxcx_site; } }

    /// <summary>
    /// Estabelecimento vinculado a este Fluxo de Caixa.
    /// </summary>
    public clsFilial Filial
    {
      get
      {
        // The branch loads lazily and only once while an id is known. An empty id returns null
        // without touching the database.
        if (myFilial == null && myFlxcx_site != string.Empty)
        {
          // An open connection is shared so the load joins its current work. Otherwise the branch
          // gets its own connection from the connection string, which is closed right after
          // loading.
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myFilial = new clsFilial(mySessao, myConexao);
            myFilial.ID = myFlxcx_site;
            myFilial.Carregar();
          }
          else
          {
            myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
            myFilial.ID = myFlxcx_site;
            myFilial.Carregar();
            myFilial.Conexao.Fechar();
          }
        }
        return myFilial;
      }
      set
      {
        // The id is kept in step with the object. Assigning null clears it, so the lazy load will
        // not bring the old branch back.
        myFilial = value;
        if (value != null)
          myFlxcx_site = myFilial.ID;
        else
          myFlxcx_site = string.Empty;
      }
    }

    /// <summary>
    /// Data de criação.
    /// </summary>
    public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;

    /// <summary>
    /// Data de alteração.
    /// </summary>
    public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

    /// <summary>
    /// Data do início do período considerado no cálculo do Fluxo de Caixa.
    /// </summary>
    public DateTime Periodo_Inicio { get; set; } = DateTime.MinValue;

    /// <summary>
    /// Data do fim do período considerado no cálculo do Fluxo de Caixa.
    /// </summary>
    public DateTime Periodo_Fim { get; set; } = DateTime.MinValue;


    /// <summary>
    /// Int32.MinValue marks the number of days as not informed. Inserir then leaves out the days
    /// and both projection flags, and _Carregar_Campos restores this value when the column is
    /// missing or null.
    /// </summary>
    public int Vencidos_Dias { get; set; } = Int32.MinValue;
    public bool Vencidos_Projetar_Pagar { get; set; }
    public bool Vencidos_Projetar_Receber { get; set; }

    /// <summary>
    /// Valor  vencido de contas a receber antes do período considerado no cálculo do Fluxo de Caixa.
    /// </summary>
    public decimal Vencidos_Fora_Receber { get; private set; }

    /// <summary>
    /// Valor  vencido de contas de contas a pagar antes do período considerado no cálculo do Fluxo de Caixa.
    /// </summary>
    public decimal Vencidos_Fora_Pagar { get; private set; }

    /// <summary>
    /// Sessão de criação.
    /// </summary>
    public clsSessao Sessao_Criacao
    {
      get
      {
        // This follows the same lazy rule as Filial, built from the user rather than the session.
        if (mySessao_Criacao == null && myFlxcx_criacao_sessa_id != string.Empty)
        {
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            mySessao_Criacao = new clsSessao(myUsuario, myConexao);
            mySessao_Criacao.ID = myFlxcx_criacao_sessa_id;
            mySessao_Criacao.Carregar();
          }
          else
          {
            mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
            mySessao_Criacao.ID = myFlxcx_criacao_sessa_id;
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
          myFlxcx_criacao_sessa_id = mySessao_Criacao.ID;
        else
          myFlxcx_criacao_sessa_id = string.Empty;
      }
    }

    /// <summary>
    /// Sessão de alteração.
    /// </summary>
    public clsSessao Sessao_Alteracao
    {
      get
      {
        if (mySessao_Alteracao == null && myFlxcx_alteracao_sessa_id != string.Empty)
        {
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
            mySessao_Alteracao.ID = myFlxcx_alteracao_sessa_id;
            mySessao_Alteracao.Carregar();
          }
          else
          {
            mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
            mySessao_Alteracao.ID = myFlxcx_alteracao_sessa_id;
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
          myFlxcx_alteracao_sessa_id = mySessao_Alteracao.ID;
        else
          myFlxcx_alteracao_sessa_id = string.Empty;
      }
    }

    /// <summary>
    /// Observações sobre o Fluxo de Caixa.
    /// </summary>
    public string Observacoes { get; set; } = string.Empty;
    #endregion

    #region Construtores

    /// <summary>
    /// Inicializa uma nova instância da classe.
    /// </summary>
    /// <param name="objSessao">A sessão do usuário que solicitou essa classe.</param>
    public clsFluxo_Caixa(clsSessao objSessao) : base(objSessao) { }

    /// <summary>
    /// Inicializa uma nova instância da classe.
    /// </summary>
    /// <param name="objSessao">A sessão do usuário que solicitou essa classe.</param>
    /// <param name="sString_Conexao">A string usada para criar a conexão com o Banco de Dados.</param>
    public clsFluxo_Caixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

    /// <summary>
    /// Inicializa uma nova instância da classe.
    /// </summary>
    /// <param name="objSessao">A sessão do usuário que solicitou essa classe.</param>
    /// <param name="objConexao">A conexão com o banco de dados.</param>
    public clsFluxo_Caixa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
    #endregion

    private void Salvar()
    {
    }

    /// <summary>
    /// Insere um novo cadastro de Fluxo de Caixa.
    /// É necessário que todos os campos obrigatórios estejam preenchidos.
    /// </summary>
    public void Inserir()
    {
      //Verificações
      if (Periodo_Inicio == DateTime.MinValue)
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Periodo_Inicio"));

      // DateTime.MinValue is the "not filled" marker for both period dates.
      if (Periodo_Fim == DateTime.MinValue)
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Periodo_Fim"));

      Stored_Procedure comando = new Stored_Procedure("sp_clsFluxo_Caixa_Inserir");

      // The procedure returns the new key here. After a successful run it becomes ID and the
      // object counts as loaded.
      comando.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

      comando.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
      comando.Adicionar_Parametro("@flxcx_modo", SqlDbType.Int, Convert.ToInt32(Modo), false);

      comando.Adicionar_Parametro("@flxcx_periodo_inicio", SqlDbType.DateTime, Periodo_Inicio, false);
      comando.Adicionar_Parametro("@flxcx_periodo_fim", SqlDbType.DateTime, Periodo_Fim, false);
      comando.Adicionar_Parametro("@flxcx_observacoes", SqlDbType.VarChar, Observacoes, false);

      comando.Adicionar_Parametro("@flxcx_site", SqlDbType.Char, myFlxcx_site, true);

      // The two projection flags are sent only together with the days, so setting the flags alone
      // has no effect on insert.
      if(Vencidos_Dias!=Int32.MinValue)
      {
        comando.Adicionar_Parametro("@flxcx_vencidos_dias", SqlDbType.Int, Vencidos_Dias, false);
        comando.Adicionar_Parametro("@flxcx_vencidos_proj_pagar", SqlDbType.Bit, Vencidos_Projetar_Pagar, false);
        comando.Adicionar_Parametro("@flxcx_vencidos_proj_receber", SqlDbType.Bit, Vencidos_Projetar_Receber, false);
      }
      // A failure is rethrown through Erros.Traduzir_Erro, and in that case ID and the loaded
      // state stay unchanged.
      try { myConexao.Executar_Stored_Procedure(comando); ID = comando.Retorno_Valor.ToString(); myCarregado = true; }
      catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
    }

    /// <summary>
    /// Preenche as propriedades do objeto a partir de uma consulta ao Banco de Dados.
    /// A propriedade <c>ID</c> deve estar preenchida.
    /// </summary>
    /// <returns>Retorna um valor indicando se o registro foi encontrado.</returns>
    public bool Carregar()
    {
      //Verificações
      if (string.IsNullOrWhiteSpace(ID))
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
      Stored_Procedure comando = new Stored_Procedure("sp_clsFluxo_Caixa_Carregar_ID");
      comando.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);

      try { myConexao.Carregar_Stored_Procedure(comando, ConexaoSqlClient.eTipo_Retorno_SP.Qry1); }
      catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

      // If no row is found, the properties keep their current values and only the false return
      // reports it.
      if (comando.Retorno_DataSet.Tables[0].Rows.Count > 0)
        _Carregar_Campos(comando.Retorno_DataSet);

      bool bRetorno = comando.Retorno_DataSet.Tables[0].Rows.Count > 0;
      // The data set is released here because the fields were already copied into properties.
      comando.Retorno_DataSet.Dispose();
      comando = null;
      return bRetorno;
    }

    private void _Carregar_Campos(DataSet dsQry)
    {
      //Informamos que os dados foram carregados
      myCarregado = true;

      //Carregamos os campos
      ID = dsQry.Tables[0].Rows[0]["flxcx_id"].ToString();
      // An integer outside 0 to 2 is cast without error and yields an undefined eModo value.
      Modo = (eModo)Convert.ToInt32(dsQry.Tables[0].Rows[0]["flxcx_modo"]);
      Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["flxcx_data_criacao"]);
      Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["flxcx_data_alteracao"]);
      Periodo_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["flxcx_periodo_inicio"]);
      Periodo_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["flxcx_periodo_fim"]);
      Observacoes = dsQry.Tables[0].Rows[0]["flxcx_observacoes"].ToString();

      // A Char column comes back padded with spaces. Trimming keeps this id equal to the one taken
      // from Filial.ID.
      if (dsQry.Tables[0].Columns.Contains("flxcx_site"))
        myFlxcx_site = dsQry.Tables[0].Rows[0]["flxcx_site"].ToString().Trim();
      else
        myFlxcx_site = string.Empty;
      // The cached objects are dropped so the next access reloads them for the ids just read, not
      // for a previous record.
      myFilial = null;

      //Informações de resumo - caso estejam presentes
      DataRow drCarregado = dsQry.Tables[0].Rows[0];
      DataColumnCollection dcColunas = dsQry.Tables[0].Columns;
      // The summary columns may be absent from the result set or hold null. Either case falls back
      // to the "not informed" defaults: MinValue for days, false for the flags and zero for the
      // overdue amounts.
      Vencidos_Dias = dcColunas.Contains("flxcx_vencidos_dias") && drCarregado["flxcx_vencidos_dias"] != DBNull.Value ? Convert.ToInt32(drCarregado["flxcx_vencidos_dias"]) : Int32.MinValue;
      Vencidos_Projetar_Pagar = dcColunas.Contains("flxcx_vencidos_proj_pagar") && drCarregado["flxcx_vencidos_proj_pagar"] != DBNull.Value ? Convert.ToBoolean(drCarregado["flxcx_vencidos_proj_pagar"]) : false;
      Vencidos_Projetar_Receber = dcColunas.Contains("flxcx_vencidos_proj_receber") && drCarregado["flxcx_vencidos_proj_receber"] != DBNull.Value ? Convert.ToBoolean(drCarregado["flxcx_vencidos_proj_receber"]) : false;
      Vencidos_Fora_Receber = dcColunas.Contains("flxcx_vencidos_fora_receber") && drCarregado["flxcx_vencidos_fora_receber"] != DBNull.Value ? Convert.ToDecimal(drCarregado["flxcx_vencidos_fora_receber"]) : 0.0M;
      Vencidos_Fora_Pagar = dcColunas.Contains("flxcx_vencidos_fora_pagar") && drCarregado["flxcx_vencidos_fora_pagar"] != DBNull.Value ? Convert.ToDecimal(drCarregado["flxcx_vencidos_fora_pagar"]) : 0.0M;

      // A null session id becomes an empty string through DBNull's ToString, so the getter then
      // returns null instead of loading.
      myFlxcx_criacao_sessa_id = dsQry.Tables[0].Rows[0]["flxcx_criacao_sessa_id"].ToString();
      mySessao_Criacao = null;

      myFlxcx_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["flxcx_alteracao_sessa_id"].ToString();
      mySessao_Alteracao = null;
    }

    /// <summary>
    /// Exclui do Banco de Dados o Fluxo de caixa.
    /// É necessário que a propriedade ID esteja preenchida.
    /// </summary>
    public void Excluir()
    {
      //Verificações
      if (string.IsNullOrWhiteSpace(ID))
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

      Stored_Procedure comando = new Stored_Procedure("sp_clsFluxo_Caixa_Excluir");

      // ID must parse as an integer. This conversion runs before the try block, so its error does
      // not go through Erros.Traduzir_Erro.
      comando.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Convert.ToInt32(ID), false);

      try { myConexao.Executar_Stored_Procedure(comando); }
      catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
    }
  }
}
