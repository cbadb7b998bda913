/*
 * Wraps invoice-related stored procedures for one session. Each method builds a Stored_Procedure,
 * adds its parameters and runs it on the inherited myConexao. Any failure is rethrown as the
 * exception returned by Erros.Traduzir_Erro. Methods that return data use
 * Carregar_Stored_Procedure and then read Retorno_DataSet, while the rest use
 * Executar_Stored_Procedure and return nothing. Calls that record the acting session pass
 * mySessao.ID as @sessa_id, and since the class keeps no state of its own, its methods can be
 * called in any order.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.CALTARIXAdmin
{
  public class clsCALTARIX_Admin_Fatura : ClasseBase
  {
    public clsCALTARIX_Admin_Fatura(clsSessao objSessao) : base(objSessao)
    {
    }

    public clsCALTARIX_Admin_Fatura(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
    {
    }

    public clsCALTARIX_Admin_Fatura(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    {
    }

    /// <summary>
    /// Returns the first table of the result set as it comes back; its rows and columns are
    /// whatever the procedure selects.
    /// </summary>
    public DataTable Pegar_Contratos_Habilitados()
    {
      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Fatura_Pegar_Contratos_Habilitados");

      try
      {
        myConexao.Carregar_Stored_Procedure(objProcedure);
      }
      catch (Exception objExcecao)
      {
        throw Erros.Traduzir_Erro(objExcecao);
      }

      return objProcedure.Retorno_DataSet.Tables[0];
    }

    /// <summary>
    /// Returns the Criada column of the first result row converted to int. The contract ID arrives
    /// as text and is bound to an Int parameter. An empty result makes Rows[0] throw instead of
    /// returning a value.
    /// </summary>
    public int Gerar_Contrato(string sContrato_ID, DateTime dCompetencia)
    {
      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Fatura_Gerar_Contrato");

      objProcedure.Adicionar_Parametro("@conts_id", System.Data.SqlDbType.Int, sContrato_ID, false);
      objProcedure.Adicionar_Parametro("@Competencia", System.Data.SqlDbType.Date, dCompetencia, false);
      objProcedure.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);

      try
      {
        myConexao.Carregar_Stored_Procedure(objProcedure);
      }
      catch (Exception objExcecao)
      {
        throw Erros.Traduzir_Erro(objExcecao);
      }

      return Convert.ToInt32(objProcedure.Retorno_DataSet.Tables[0].Rows[0]["Criada"]);
    }

    public void Executar(string sProcedure, string sFatura_ID)
    {
      Stored_Procedure objProcedure = new Stored_Procedure(sProcedure);

      objProcedure.Adicionar_Parametro("@cfatu_id", System.Data.SqlDbType.Int, sFatura_ID, false);
      objProcedure.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);

      try
      {
        myConexao.Executar_Stored_Procedure(objProcedure);
      }
      catch (Exception objExcecao)
      {
        throw Erros.Traduzir_Erro(objExcecao);
      }
    }

    public void Remover_Item(string sItem_ID)
    {
      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Fatura_Remover_Item");

      objProcedure.Adicionar_Parametro("@cfitm_id", System.Data.SqlDbType.Int, sItem_ID, false);

      try
      {
        myConexao.Executar_Stored_Procedure(objProcedure);
      }
      catch (Exception objExcecao)
      {
        throw Erros.Traduzir_Erro(objExcecao);
      }
    }

    public void Gravar_Observacao_Item(string sItem_ID, string sObservacao)
    {
      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Fatura_Item_Gravar_Observacao");

      objProcedure.Adicionar_Parametro("@cfitm_id", System.Data.SqlDbType.Int, sItem_ID, false);
      // A null note becomes an empty string, so this parameter always carries text and never a
      // database null.
      objProcedure.Adicionar_Parametro("@cfitm_observacoes", System.Data.SqlDbType.VarChar, (sObservacao ?? string.Empty), false);

      try
      {
        myConexao.Executar_Stored_Procedure(objProcedure);
      }
      catch (Exception objExcecao)
      {
        throw Erros.Traduzir_Erro(objExcecao);
      }
    }

    /// <summary>
    /// Returns the first result row, or null when the procedure yields no rows, so callers must
    /// check for null before reading columns.
    /// </summary>
    public DataRow Nota_Preparar(string sFatura_ID)
    {
      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Fatura_Nota_Preparar");

      objProcedure.Adicionar_Parametro("@cfatu_id", System.Data.SqlDbType.Int, sFatura_ID, false);

      try
      {
        myConexao.Carregar_Stored_Procedure(objProcedure);
      }
      catch (Exception objExcecao)
      {
        throw Erros.Traduzir_Erro(objExcecao);
      }

      if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0) return null;

      return objProcedure.Retorno_DataSet.Tables[0].Rows[0];
    }

    /// <summary>
    /// Binds the title key as Char alongside the invoice ID and session ID; nothing is read back.
    /// </summary>
    public void Titulo_Vincular(string sFatura_ID, string sTore_Pkey)
    {
      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Fatura_Titulo_Vincular");

      objProcedure.Adicionar_Parametro("@cfatu_id", System.Data.SqlDbType.Int, sFatura_ID, false);
      objProcedure.Adicionar_Parametro("@tore_pkey", System.Data.SqlDbType.Char, sTore_Pkey, false);
      objProcedure.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);

      try
      {
        myConexao.Executar_Stored_Procedure(objProcedure);
      }
      catch (Exception objExcecao)
      {
        throw Erros.Traduzir_Erro(objExcecao);
      }
    }

    /// <summary>
    /// Passes the invoice ID, iFiou_ID and sTexto as given, with no trimming or blank-to-null
    /// mapping, plus the session ID; nothing is read back.
    /// </summary>
    public void Nota_Vincular(string sFatura_ID, int iFiou_ID, string sTexto)
    {
      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Fatura_Nota_Vincular");

      objProcedure.Adicionar_Parametro("@cfatu_id", System.Data.SqlDbType.Int, sFatura_ID, false);
      objProcedure.Adicionar_Parametro("@fiou_id", System.Data.SqlDbType.Int, iFiou_ID, false);
      objProcedure.Adicionar_Parametro("@texto", System.Data.SqlDbType.VarChar, sTexto, false);
      objProcedure.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);

      try
      {
        myConexao.Executar_Stored_Procedure(objProcedure);
      }
      catch (Exception objExcecao)
      {
        throw Erros.Traduzir_Erro(objExcecao);
      }
    }
  }
}
