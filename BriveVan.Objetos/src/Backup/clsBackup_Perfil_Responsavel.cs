/*
 * Links a colaborador to a backup profile. Salvar sends only the profile ID and Colaborador_ID and
 * stores the returned key as ID. Code, name, e-mail and the two flags are read-only in practice:
 * only Carregar_Da_Linha fills them, from a row of clsBackup_Perfil.Listar_Responsaveis, and
 * saving never sends them.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.Backup
{
  public class clsBackup_Perfil_Responsavel : ClasseBase
  {
    public int ID { get; set; } = int.MinValue;
    public int Perfil_ID { get; set; } = int.MinValue;
    public string Colaborador_ID { get; set; } = string.Empty;
    public string Colaborador_Codigo { get; set; } = string.Empty;
    public string Colaborador_Nome { get; set; } = string.Empty;
    public string Email_Comercial { get; set; } = string.Empty;
    public bool Inativo { get; set; }
    public bool Tem_Usuario { get; set; }

    public clsBackup_Perfil_Responsavel(clsSessao objSessao)
      : base(objSessao)
    { }

    public clsBackup_Perfil_Responsavel(clsSessao objSessao, string sString_Conexao)
      : base(objSessao, sString_Conexao)
    { }

    public clsBackup_Perfil_Responsavel(clsSessao objSessao, ConexaoSqlClient objConexao)
      : base(objSessao, objConexao)
    { }

    public void Salvar()
    {
      if (Perfil_ID == int.MinValue)
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Perfil"));
      // Colaborador_ID is text and is sent as Char, so it is not converted to a number here.
      if (Colaborador_ID.IsNullOrWhiteSpace())
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Colaborador"));

      var objSP = new Stored_Procedure("sp_clsBackup_Perfil_Responsavel_Salvar");

      objSP.Adicionar_Parametro("@bkpr_bkpf_id", SqlDbType.Int, Perfil_ID);
      objSP.Adicionar_Parametro("@bkpr_empl_fkey", SqlDbType.Char, Colaborador_ID);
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
      // Marked as loaded without a reload, so the colaborador fields stay as set on the object
      // until a listing refills them.
      myCarregado = true;
    }

    public void Excluir()
    {
      if (ID == int.MinValue)
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

      var objSP = new Stored_Procedure("sp_clsBackup_Perfil_Responsavel_Excluir");

      objSP.Adicionar_Parametro("@bkpr_id", SqlDbType.Int, ID);

      try
      {
        myConexao.Executar_Stored_Procedure(objSP);
      }
      catch (Exception erro)
      {
        throw Erros.Traduzir_Erro(erro);
      }
    }

    internal void Carregar_Da_Linha(DataRow drResponsavel)
    {
      myCarregado = true;

      ID = Convert.ToInt32(drResponsavel["bkpr_id"]);
      Perfil_ID = Convert.ToInt32(drResponsavel["bkpr_bkpf_id"]);
      Colaborador_ID = drResponsavel["bkpr_empl_fkey"].ToString();
      // Only the code is trimmed; name and e-mail keep the text exactly as read.
      Colaborador_Codigo = drResponsavel["empl_code"].ToString().Trim();
      Colaborador_Nome = drResponsavel["empl_desc"].ToString();
      Email_Comercial = drResponsavel["empl_email_comercial"].ToString();
      // Convert.ToBoolean throws on DBNull, so empl_inativo and tem_usuario must be non-NULL in
      // every listed row.
      Inativo = Convert.ToBoolean(drResponsavel["empl_inativo"]);
      Tem_Usuario = Convert.ToBoolean(drResponsavel["tem_usuario"]);
    }
  }
}
