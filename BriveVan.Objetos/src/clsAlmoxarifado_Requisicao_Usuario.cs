/*
 * Holds one pairing of an almoxarifado and a user with two flags, Aprova and Consome, and saves or
 * deletes that pairing through stored procedures on the connection myConexao inherited from
 * ClasseBase. Salvar and Excluir both call _Validar_Chave first, so Almoxarifado and Usuario must
 * both be set with non-blank keys before either is used. The static methods take a connection
 * directly and use no instance state: one sets a flag on an almoxarifado, and the others return
 * the first result table of a query keyed by a user. Every database error is rethrown through
 * Erros.Traduzir_Erro.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
  public class clsAlmoxarifado_Requisicao_Usuario : ClasseBase
  {
    /// <summary>
    /// The chosen value is sent to Pegar_Requisicoes_Sem_Direito as "A" for Aprova and "C" for
    /// Consome.
    /// </summary>
    public enum eDireito
    {
      Aprova,
      Consome
    }

    private clsAlmoxarifado myAlmoxarifado;
    private clsUsuario myUsuario_Requisicao;
    private bool myAprova;
    private bool myConsome;

    public clsAlmoxarifado Almoxarifado
    {
      get { return myAlmoxarifado; }
      set { myAlmoxarifado = value; }
    }

    public clsUsuario Usuario
    {
      get { return myUsuario_Requisicao; }
      set { myUsuario_Requisicao = value; }
    }

    public bool Aprova
    {
      get { return myAprova; }
      set { myAprova = value; }
    }

    public bool Consome
    {
      get { return myConsome; }
      set { myConsome = value; }
    }

    /// <summary>
    /// Each constructor only forwards to ClasseBase, and the fields stay unset until their
    /// properties are assigned.
    /// </summary>
    public clsAlmoxarifado_Requisicao_Usuario(clsSessao objSessao)
      : base(objSessao)
    {
    }

    public clsAlmoxarifado_Requisicao_Usuario(clsSessao objSessao, string sString_Conexao)
      : base(objSessao, sString_Conexao)
    {
    }

    public clsAlmoxarifado_Requisicao_Usuario(clsSessao objSessao, ConexaoSqlClient objConexao)
      : base(objSessao, objConexao)
    {
    }

    public void Salvar()
    {
      // Validation comes first so the Pkey and ID reads below cannot hit null, but a Pkey that is
      // not a GUID still throws from Guid.Parse outside the try block, untranslated.
      _Validar_Chave();
      Stored_Procedure objSP = new Stored_Procedure("sp_clsAlmoxarifado_Requisicao_Usuario_Salvar");
      objSP.Adicionar_Parametro("@alrqu_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myAlmoxarifado.Pkey));
      // The user key is sent as Char, while the almoxarifado key is parsed into a GUID.
      objSP.Adicionar_Parametro("@alrqu_cuse_fkey", SqlDbType.Char, myUsuario_Requisicao.ID);
      // Both flags are always sent, so a flag never assigned is saved as false.
      objSP.Adicionar_Parametro("@alrqu_aprova", SqlDbType.Bit, myAprova);
      objSP.Adicionar_Parametro("@alrqu_consome", SqlDbType.Bit, myConsome);
      try
      {
        myConexao.Executar_Stored_Procedure(objSP);
      }
      catch (Exception e)
      {
        throw Erros.Traduzir_Erro(e);
      }
    }

    public void Excluir()
    {
      _Validar_Chave();
      // The row is identified by the same two keys Salvar uses, and the flags are not sent.
      Stored_Procedure objSP = new Stored_Procedure("sp_clsAlmoxarifado_Requisicao_Usuario_Excluir");
      objSP.Adicionar_Parametro("@alrqu_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myAlmoxarifado.Pkey));
      objSP.Adicionar_Parametro("@alrqu_cuse_fkey", SqlDbType.Char, myUsuario_Requisicao.ID);
      try
      {
        myConexao.Executar_Stored_Procedure(objSP);
      }
      catch (Exception e)
      {
        throw Erros.Traduzir_Erro(e);
      }
    }

    /// <summary>
    /// This needs no user, only a non-blank almoxarifado Pkey, and it writes bAtende as a bit.
    /// </summary>
    public static void Definir_Atende_Requisicao(ConexaoSqlClient objConexao, clsAlmoxarifado objAlmoxarifado, bool bAtende)
    {
      if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Almoxarifado"));
      Stored_Procedure objSP = new Stored_Procedure("sp_clsAlmoxarifado_Requisicao_Usuario_Definir_Atende_Requisicao");
      objSP.Adicionar_Parametro("@almx_pkey",               SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey));
      objSP.Adicionar_Parametro("@almx_requisicao_consumo", SqlDbType.Bit,              bAtende);
      try
      {
        objConexao.Executar_Stored_Procedure(objSP);
      }
      catch (Exception e)
      {
        throw Erros.Traduzir_Erro(e);
      }
    }

    public static DataTable Pegar_Requisicoes_Sem_Direito(ConexaoSqlClient objConexao, Guid guidTAG, clsUsuario objUsuario, eDireito Direito)
    {
      if (objUsuario == null || string.IsNullOrWhiteSpace(objUsuario.ID))
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Usuário"));
      Stored_Procedure objSP = new Stored_Procedure("sp_clsAlmoxarifado_Requisicao_Usuario_Pegar_Requisicoes_Sem_Direito");
      // guidTAG is not checked, so Guid.Empty is passed on as it is.
      objSP.Adicionar_Parametro("@rqcsm_tag", SqlDbType.UniqueIdentifier, guidTAG);
      objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID);
      // For example, eDireito.Consome sends "C"; any value other than Aprova also sends "C".
      objSP.Adicionar_Parametro("@direito"  , SqlDbType.Char, (Direito == eDireito.Aprova ? "A" : "C"));
      try
      {
        objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
        // Only the first result table is returned.
        return objSP.Retorno_DataSet.Tables[0];
      }
      catch (Exception e)
      {
        throw Erros.Traduzir_Erro(e);
      }
    }

    public static DataTable Pegar_Almoxarifados_Entrega_Direta(ConexaoSqlClient objConexao, clsUsuario objUsuario)
    {
      if (objUsuario == null || string.IsNullOrWhiteSpace(objUsuario.ID))
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Usuário"));
      Stored_Procedure objSP = new Stored_Procedure("sp_clsAlmoxarifado_Requisicao_Usuario_Pegar_Almoxarifados_Entrega_Direta");
      objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID);
      try
      {
        objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
        return objSP.Retorno_DataSet.Tables[0];
      }
      catch (Exception e)
      {
        throw Erros.Traduzir_Erro(e);
      }
    }

    private void _Validar_Chave()
    {
      // The almoxarifado is checked before the user, so when both are missing the error names
      // "Almoxarifado".
      if (myAlmoxarifado == null || string.IsNullOrWhiteSpace(myAlmoxarifado.Pkey))
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Almoxarifado"));
      if (myUsuario_Requisicao == null || string.IsNullOrWhiteSpace(myUsuario_Requisicao.ID))
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Usuário"));
    }
  }
}
