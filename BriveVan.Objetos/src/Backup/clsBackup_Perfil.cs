/*
 * Holds one backup profile's settings, saves and loads them through stored procedures, and lists
 * the profile's bases, destinations and responsible people. Salvar checks the required fields and
 * sends every setting. It then takes the returned key as ID and calls Carregar, so fields only the
 * server fills (Chave, dates, sessions) get refreshed. Carregar and Carregar_Por_Chave both go
 * through _Carregar, which copies fields only when the first result table has a row. The e-mail
 * account and the creation and alteration sessions are kept as ID strings and loaded on first
 * read. An ID of int.MinValue marks a profile not yet saved, and every method that needs an ID
 * rejects it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.Backup
{
  public class clsBackup_Perfil : ClasseBase
  {
    /// <summary>
    /// Each enum here is sent to the database as an int (TinyInt) in Salvar and cast back in
    /// _Carregar_Campos, so the member order is the stored value: reordering or inserting members
    /// changes the meaning of rows already saved.
    /// </summary>
    public enum eSelecao_Bases
    {
      [CALTARIX.Enum_Atributos.Texto("Lista")]
      Lista,

      [CALTARIX.Enum_Atributos.Texto("Todas, exceto as excluídas da seleção")]
      Todas_Menos_Excluidas
    }

    public enum eCompressao_Nativa
    {
      [CALTARIX.Enum_Atributos.Texto("Padrão do Servidor")]
      Padrao_Servidor,

      [CALTARIX.Enum_Atributos.Texto("Ligado")]
      Ligada,

      [CALTARIX.Enum_Atributos.Texto("Desligado")]
      Desligada
    }

    public enum eZip
    {
      [CALTARIX.Enum_Atributos.Texto("Sem ZIP (backups .BAK na pasta trabalho)")]
      Sem_Zip,

      [CALTARIX.Enum_Atributos.Texto("Um arquivo .zip por base de dados")]
      Um_Por_Base,

      [CALTARIX.Enum_Atributos.Texto("Um único .zip com todos os arquivos da rodada")]
      Unico
    }

    public enum eEmail_Quando
    {
      [CALTARIX.Enum_Atributos.Texto("Não avisa")]
      Nao_Avisa,

      [CALTARIX.Enum_Atributos.Texto("Sempre")]
      Sempre,

      [CALTARIX.Enum_Atributos.Texto("Apenas quando houver erro")]
      So_Erro,

      [CALTARIX.Enum_Atributos.Texto("Em caso de erro ou aviso")]
      Erro_Ou_Aviso
    }

    /// <summary>
    /// Only the starting value of Mascara_Nome for a new profile; loading replaces it with whatever
    /// the row holds.
    /// </summary>
    public const string MASCARA_PADRAO = "{BASE}_{DATA:yyyyMMdd_HHmmss}";

    public int ID { get; set; } = int.MinValue;
    public Guid Chave { get; private set; } = Guid.Empty;
    public string Nome { get; set; } = string.Empty;
    public string Descricao { get; set; } = string.Empty;
    public bool Ativo { get; set; } = true;
    /// <summary>
    /// Set only by loading: a NULL column gives DateTime.MinValue, and Ativo is derived from it
    /// there.
    /// </summary>
    public DateTime Data_Inativacao { get; private set; } = DateTime.MinValue;

    public eSelecao_Bases Selecao_Bases { get; set; }
    public string Pasta_Trabalho { get; set; } = string.Empty;
    public string Mascara_Nome { get; set; } = MASCARA_PADRAO;
    public bool Copy_Only { get; set; } = true;
    public bool Checksum { get; set; } = true;
    public bool Verificar { get; set; } = true;
    /// <summary>
    /// Sent as SmallInt; 26 is also the value used when a loaded result has no bkpf_alerta_horas
    /// column.
    /// </summary>
    public int Alerta_Horas { get; set; } = 26;

    public eCompressao_Nativa Compressao_Nativa { get; set; }
    public eZip Zip { get; set; }
    public int Zip_Nivel { get; set; } = 6;
    /// <summary>
    /// Holds the value as returned by clsCofre.Cifrar, and Cifrar is applied only in the setter
    /// below. Salvar sends this field as is, and loading copies the column into it unchanged, so
    /// Decifrar runs only in the getter. A null result from Cifrar is stored as empty.
    /// </summary>
    private string myBkpf_zip_senha = string.Empty;
    public string Zip_Senha
    {
      get => clsCofre.Decifrar(myBkpf_zip_senha);
      set => myBkpf_zip_senha = clsCofre.Cifrar(value) ?? string.Empty;
    }
    /// <summary>
    /// Tests the stored form without calling Decifrar, so it reports whether any value is held.
    /// </summary>
    public bool Zip_Senha_Definida => !string.IsNullOrEmpty(myBkpf_zip_senha);

    /// <summary>
    /// Account ID kept as text; empty means no account. Salvar passes it through Convert.ToInt32,
    /// so it must hold digits when not empty.
    /// </summary>
    private string myBkpf_emcon_id = string.Empty;
    private clsEmail_Conta myEmail_Conta;
    public clsEmail_Conta Email_Conta
    {
      get
      {
        // Loaded once and cached; the cache is cleared only by the setter and by _Carregar_Campos,
        // so a changed ID is picked up after the next load.
        if (myEmail_Conta == null && myBkpf_emcon_id != string.Empty)
        {
          // On an open connection the account shares it. Otherwise it gets its own connection from
          // the connection string, and that connection is closed right after loading, so the
          // getter leaves nothing open that it opened.
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            myEmail_Conta = new clsEmail_Conta(mySessao, myConexao);
            myEmail_Conta.ID = myBkpf_emcon_id;
            myEmail_Conta.Carregar();
          }
          else
          {
            myEmail_Conta = new clsEmail_Conta(mySessao, myConexao.String_Conexao);
            myEmail_Conta.ID = myBkpf_emcon_id;
            myEmail_Conta.Carregar();
            myEmail_Conta.Conexao.Fechar();
          }
        }

        return myEmail_Conta;
      }
      set
      {
        myEmail_Conta = value;

        // Keeps the ID in step with the object; null clears it, and Salvar then leaves
        // @bkpf_emcon_id out.
        if (value != null)
          myBkpf_emcon_id = myEmail_Conta.ID;
        else
          myBkpf_emcon_id = string.Empty;
      }
    }

    public string Email_Para { get; set; } = string.Empty;
    public eEmail_Quando Email_Quando { get; set; }

    public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
    public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

    private string myBkpf_criacao_sessa_id = string.Empty;
    private clsSessao mySessao_Criacao;
    /// <summary>
    /// Read-only and lazily loaded from the ID set by _Carregar_Campos, with the same open or
    /// own-connection choice as Email_Conta; built from myUsuario rather than mySessao.
    /// </summary>
    public clsSessao Sessao_Criacao
    {
      get
      {
        if (mySessao_Criacao == null && myBkpf_criacao_sessa_id != string.Empty)
        {
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            mySessao_Criacao = new clsSessao(myUsuario, myConexao);
            mySessao_Criacao.ID = myBkpf_criacao_sessa_id;
            mySessao_Criacao.Carregar();
          }
          else
          {
            mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
            mySessao_Criacao.ID = myBkpf_criacao_sessa_id;
            mySessao_Criacao.Carregar();
            mySessao_Criacao.Conexao.Fechar();
          }
        }

        return mySessao_Criacao;
      }
    }

    private string myBkpf_alteracao_sessa_id = string.Empty;
    private clsSessao mySessao_Alteracao;
    /// <summary>
    /// Same pattern as Sessao_Criacao, using the alteration session ID from the last load.
    /// </summary>
    public clsSessao Sessao_Alteracao
    {
      get
      {
        if (mySessao_Alteracao == null && myBkpf_alteracao_sessa_id != string.Empty)
        {
          if (myConexao.Estado_Conexao == ConnectionState.Open)
          {
            mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
            mySessao_Alteracao.ID = myBkpf_alteracao_sessa_id;
            mySessao_Alteracao.Carregar();
          }
          else
          {
            mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
            mySessao_Alteracao.ID = myBkpf_alteracao_sessa_id;
            mySessao_Alteracao.Carregar();
            mySessao_Alteracao.Conexao.Fechar();
          }
        }

        return mySessao_Alteracao;
      }
    }


    public clsBackup_Perfil(clsSessao objSessao)
      : base(objSessao)
    { }

    public clsBackup_Perfil(clsSessao objSessao, string sString_Conexao)
      : base(objSessao, sString_Conexao)
    { }

    public clsBackup_Perfil(clsSessao objSessao, ConexaoSqlClient objConexao)
      : base(objSessao, objConexao)
    { }


    public void Salvar()
    {
      // Both checks run before any database call, so a blank Nome or Pasta_Trabalho sends nothing.
      if (Nome.IsNullOrWhiteSpace())
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));

      if (Pasta_Trabalho.IsNullOrWhiteSpace())
        throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pasta de Trabalho"));

      var objSP = new Stored_Procedure("sp_clsBackup_Perfil_Salvar");

      // For a new profile @bkpf_id is left out; in both cases the @chave return value becomes ID
      // below.
      if (ID != int.MinValue)
        objSP.Adicionar_Parametro("@bkpf_id", SqlDbType.Int, ID);
      objSP.Adicionar_Parametro("@bkpf_nome", SqlDbType.VarChar, Nome);
      objSP.Adicionar_Parametro("@bkpf_descricao", SqlDbType.VarChar, Descricao, true);
      objSP.Adicionar_Parametro("@bkpf_ativo", SqlDbType.Bit, Ativo);
      objSP.Adicionar_Parametro("@bkpf_selecao_bases", SqlDbType.TinyInt, (int)Selecao_Bases);
      objSP.Adicionar_Parametro("@bkpf_pasta_trabalho", SqlDbType.VarChar, Pasta_Trabalho);
      objSP.Adicionar_Parametro("@bkpf_mascara_nome", SqlDbType.VarChar, Mascara_Nome);
      objSP.Adicionar_Parametro("@bkpf_copy_only", SqlDbType.Bit, Copy_Only);
      objSP.Adicionar_Parametro("@bkpf_checksum", SqlDbType.Bit, Checksum);
      objSP.Adicionar_Parametro("@bkpf_verificar", SqlDbType.Bit, Verificar);
      objSP.Adicionar_Parametro("@bkpf_alerta_horas", SqlDbType.SmallInt, Alerta_Horas);
      objSP.Adicionar_Parametro("@bkpf_compressao_nativa", SqlDbType.TinyInt, (int)Compressao_Nativa);
      objSP.Adicionar_Parametro("@bkpf_zip", SqlDbType.TinyInt, (int)Zip);
      objSP.Adicionar_Parametro("@bkpf_zip_nivel", SqlDbType.TinyInt, Zip_Nivel);
      // Sends the stored form from the private field, not the Zip_Senha getter, so Decifrar is not
      // applied here.
      objSP.Adicionar_Parametro("@bkpf_zip_senha", SqlDbType.VarChar, myBkpf_zip_senha, true);
      if (myBkpf_emcon_id != string.Empty)
        objSP.Adicionar_Parametro("@bkpf_emcon_id", SqlDbType.Int, Convert.ToInt32(myBkpf_emcon_id));
      objSP.Adicionar_Parametro("@bkpf_email_para", SqlDbType.VarChar, Email_Para, true);
      objSP.Adicionar_Parametro("@bkpf_email_quando", SqlDbType.TinyInt, (int)Email_Quando);
      // The null-conditional gives null when mySessao is null, and ?? false skips the parameter
      // then. With ID "42", IsNullOrWhiteSpace is false, the negation is true, and 42 is sent.
      if (!mySessao?.ID.IsNullOrWhiteSpace() ?? false)
        objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Convert.ToInt32(mySessao.ID));
      objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

      try
      {
        myConexao.Executar_Stored_Procedure(objSP);
      }
      catch (Exception erro)
      {
        throw Erros.Traduzir_Erro(erro);
      }

      ID = Convert.ToInt32(objSP.Retorno_Valor);

      // Reloads so Chave, the dates and the session IDs reflect the saved row; the boolean result
      // is not checked here.
      Carregar();
    }

    /// <summary>
    /// Removes only the database row; the object's fields, ID included, are left as they were.
    /// </summary>
    public void Excluir()
    {
      if (ID == int.MinValue)
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

      var objSP = new Stored_Procedure("sp_clsBackup_Perfil_Excluir");

      objSP.Adicionar_Parametro("@bkpf_id", SqlDbType.Int, ID);

      try
      {
        myConexao.Executar_Stored_Procedure(objSP);
      }
      catch (Exception erro)
      {
        throw Erros.Traduzir_Erro(erro);
      }
    }

    /// <summary>
    /// Returns false and changes no field when no row matches the ID.
    /// </summary>
    public bool Carregar()
    {
      if (ID == int.MinValue)
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

      var objSP = new Stored_Procedure("sp_clsBackup_Perfil_Carregar_ID");

      objSP.Adicionar_Parametro("@bkpf_id", SqlDbType.Int, ID);

      return _Carregar(objSP);
    }

    public bool Carregar_Por_Chave(Guid gChave)
    {
      if (gChave == Guid.Empty)
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Chave"));

      var objSP = new Stored_Procedure("sp_clsBackup_Perfil_Carregar_Por_Chave");

      objSP.Adicionar_Parametro("@bkpf_chave", SqlDbType.UniqueIdentifier, gChave);

      return _Carregar(objSP);
    }

    /// <summary>
    /// Shared by both Carregar methods: only the first table is read, and its DataSet is disposed
    /// after the fields are copied, so nothing keeps a reference to it.
    /// </summary>
    private bool _Carregar(Stored_Procedure objSP)
    {
      try
      {
        myConexao.Carregar_Stored_Procedure(objSP);
      }
      catch (Exception erro)
      {
        throw Erros.Traduzir_Erro(erro);
      }

      var blnRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

      if (blnRetorno)
      {
        _Carregar_Campos(objSP.Retorno_DataSet);
      }

      objSP.Retorno_DataSet.Dispose();

      return blnRetorno;
    }

    private void _Carregar_Campos(DataSet dsQry)
    {
      // Only the first row is used; any further rows are ignored.
      var drRetorno = dsQry.Tables[0].Rows[0];

      myCarregado = true;

      ID = Convert.ToInt32(drRetorno["bkpf_id"]);
      Chave = (Guid) drRetorno["bkpf_chave"];
      Nome = drRetorno["bkpf_nome"].ToString();
      Descricao = drRetorno["bkpf_descricao"].ToString();
      Data_Inativacao = drRetorno["bkpf_data_inativacao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drRetorno["bkpf_data_inativacao"]);
      // A NULL inactivation date becomes DateTime.MinValue above and so yields Ativo true; any
      // date yields false.
      Ativo = Data_Inativacao == DateTime.MinValue;
      Selecao_Bases = (eSelecao_Bases) Convert.ToInt32(drRetorno["bkpf_selecao_bases"]);
      Pasta_Trabalho = drRetorno["bkpf_pasta_trabalho"].ToString();
      Mascara_Nome = drRetorno["bkpf_mascara_nome"].ToString();
      Copy_Only = Convert.ToBoolean(drRetorno["bkpf_copy_only"]);
      Checksum = Convert.ToBoolean(drRetorno["bkpf_checksum"]);
      // These two columns are optional in the result: without bkpf_verificar, Verificar is true,
      // and without bkpf_alerta_horas, Alerta_Horas is 26, matching the property defaults.
      Verificar = !drRetorno.Table.Columns.Contains("bkpf_verificar") || Convert.ToBoolean(drRetorno["bkpf_verificar"]);
      Alerta_Horas = drRetorno.Table.Columns.Contains("bkpf_alerta_horas") ? Convert.ToInt32(drRetorno["bkpf_alerta_horas"]) : 26;
      Compressao_Nativa = (eCompressao_Nativa) Convert.ToInt32(drRetorno["bkpf_compressao_nativa"]);
      Zip = (eZip) Convert.ToInt32(drRetorno["bkpf_zip"]);
      Zip_Nivel = Convert.ToInt32(drRetorno["bkpf_zip_nivel"]);
      // Copied raw into the private field, so Zip_Senha decodes it only when read.
      myBkpf_zip_senha = drRetorno["bkpf_zip_senha"].ToString();
      // A NULL column gives an empty string through DBNull's ToString, meaning no account;
      // clearing the cache makes the next Email_Conta read load the new ID.
      myBkpf_emcon_id = drRetorno["bkpf_emcon_id"].ToString();
      myEmail_Conta = null;
      Email_Para = drRetorno["bkpf_email_para"].ToString();
      Email_Quando = (eEmail_Quando) Convert.ToInt32(drRetorno["bkpf_email_quando"]);
      Data_Criacao = Convert.ToDateTime(drRetorno["bkpf_data_criacao"]);
      Data_Alteracao = drRetorno["bkpf_data_alteracao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drRetorno["bkpf_data_alteracao"]);
      // Clearing both cached sessions makes their getters reload from the IDs just read.
      myBkpf_criacao_sessa_id = drRetorno["bkpf_criacao_sessa_id"].ToString();
      mySessao_Criacao = null;
      myBkpf_alteracao_sessa_id = drRetorno["bkpf_alteracao_sessa_id"].ToString();
      mySessao_Alteracao = null;
    }

    /// <summary>
    /// Returns an empty list when the profile has no bases. Each row becomes an object that shares
    /// this profile's session and connection and is filled from the row itself, with no further
    /// query. Listar_Destinos and Listar_Responsaveis follow the same steps.
    /// </summary>
    public List<clsBackup_Perfil_Base> Listar_Bases()
    {
      if (ID == int.MinValue)
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

      var objSP = new Stored_Procedure("sp_clsBackup_Perfil_Base_Listar");

      objSP.Adicionar_Parametro("@bkpf_id", SqlDbType.Int, ID);

      try
      {
        myConexao.Carregar_Stored_Procedure(objSP);
      }
      catch (Exception erro)
      {
        throw Erros.Traduzir_Erro(erro);
      }

      var lstRetorno = new List<clsBackup_Perfil_Base>();

      foreach (var drBase in objSP.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>())
      {
        var objBase = new clsBackup_Perfil_Base(mySessao, myConexao);

        objBase.Carregar_Da_Linha(drBase);

        lstRetorno.Add(objBase);
      }

      objSP.Retorno_DataSet.Dispose();

      return lstRetorno;
    }

    /// <summary>
    /// Rows are handed to clsBackup_Destino.Carregar_Da_Linha; an empty result gives an empty list.
    /// </summary>
    public List<clsBackup_Destino> Listar_Destinos()
    {
      if (ID == int.MinValue)
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

      var objSP = new Stored_Procedure("sp_clsBackup_Destino_Listar");

      objSP.Adicionar_Parametro("@bkpf_id", SqlDbType.Int, ID);

      try
      {
        myConexao.Carregar_Stored_Procedure(objSP);
      }
      catch (Exception erro)
      {
        throw Erros.Traduzir_Erro(erro);
      }

      var lstRetorno = new List<clsBackup_Destino>();

      foreach (var drDestino in objSP.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>())
      {
        var objDestino = new clsBackup_Destino(mySessao, myConexao);

        objDestino.Carregar_Da_Linha(drDestino);

        lstRetorno.Add(objDestino);
      }

      objSP.Retorno_DataSet.Dispose();

      return lstRetorno;
    }

    /// <summary>
    /// Rows come from a procedure whose result also carries the colaborador columns read by
    /// clsBackup_Perfil_Responsavel.Carregar_Da_Linha.
    /// </summary>
    public List<clsBackup_Perfil_Responsavel> Listar_Responsaveis()
    {
      if (ID == int.MinValue)
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

      var objSP = new Stored_Procedure("sp_clsBackup_Perfil_Responsavel_Listar");

      objSP.Adicionar_Parametro("@bkpf_id", SqlDbType.Int, ID);

      try
      {
        myConexao.Carregar_Stored_Procedure(objSP);
      }
      catch (Exception erro)
      {
        throw Erros.Traduzir_Erro(erro);
      }

      var lstRetorno = new List<clsBackup_Perfil_Responsavel>();

      foreach (var drResponsavel in objSP.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>())
      {
        var objResponsavel = new clsBackup_Perfil_Responsavel(mySessao, myConexao);

        objResponsavel.Carregar_Da_Linha(drResponsavel);

        lstRetorno.Add(objResponsavel);
      }

      objSP.Retorno_DataSet.Dispose();

      return lstRetorno;
    }
  }
}
