/*
 * Links one database name to a backup profile, together with a flag marking it as excluded from
 * selection. Salvar needs Perfil_ID and a non-blank Base, sends no row ID and stores the returned
 * key as ID. Carregar_Da_Linha fills the object from a row already read by
 * clsBackup_Perfil.Listar_Bases, with no query of its own.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.Backup
{
  public class clsBackup_Perfil_Base : ClasseBase
  {
    public int ID { get; set; } = int.MinValue;
    public int Perfil_ID { get; set; } = int.MinValue;
    public string Base { get; set; } = string.Empty;
    public bool Excluir_Da_Selecao { get; set; }

    public clsBackup_Perfil_Base(clsSessao objSessao)
      : base(objSessao)
    { }

    public clsBackup_Perfil_Base(clsSessao objSessao, string sString_Conexao)
      : base(objSessao, sString_Conexao)
    { }

    public clsBackup_Perfil_Base(clsSessao objSessao, ConexaoSqlClient objConexao)
      : base(objSessao, objConexao)
    { }

    public void Salvar()
    {
      if (Perfil_ID == int.MinValue)
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Perfil"));
      if (Base.IsNullOrWhiteSpace())
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Base"));

      var objSP = new Stored_Procedure("sp_clsBackup_Perfil_Base_Salvar");

      objSP.Adicionar_Parametro("@bkpb_bkpf_id", SqlDbType.Int, Perfil_ID);
      // The name is sent trimmed, so surrounding spaces are not stored, yet this object's Base
      // keeps them until it is reloaded.
      objSP.Adicionar_Parametro("@bkpb_base", SqlDbType.NVarChar, Base.Trim());
      objSP.Adicionar_Parametro("@bkpb_excluir", SqlDbType.Bit, Excluir_Da_Selecao);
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
      // Marked as loaded from the save alone; the other fields already hold what was sent.
      myCarregado = true;
    }

    public void Excluir()
    {
      if (ID == int.MinValue)
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

      var objSP = new Stored_Procedure("sp_clsBackup_Perfil_Base_Excluir");

      objSP.Adicionar_Parametro("@bkpb_id", SqlDbType.Int, ID);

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
    /// Expects the bkpb_ columns of the listing result; Convert.ToInt32 and ToBoolean throw if
    /// bkpb_id, bkpb_bkpf_id or bkpb_excluir is NULL.
    /// </summary>
    internal void Carregar_Da_Linha(DataRow drBase)
    {
      myCarregado = true;

      ID = Convert.ToInt32(drBase["bkpb_id"]);
      Perfil_ID = Convert.ToInt32(drBase["bkpb_bkpf_id"]);
      Base = drBase["bkpb_base"].ToString();
      Excluir_Da_Selecao = Convert.ToBoolean(drBase["bkpb_excluir"]);
    }
  }
}
