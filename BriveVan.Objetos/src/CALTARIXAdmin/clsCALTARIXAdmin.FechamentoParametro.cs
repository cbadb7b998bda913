/*
 * Holds one set of closing parameters in properties and loads or saves them through stored
 * procedures. It also reads and writes per-contract values for several of the same settings.
 * Carregar fills the properties from the first returned row, and Gravar sends them all back, so
 * the usual sequence is Carregar, edit, then Gravar. Both directions map empty values to database
 * nulls: blank strings go out as DBNull through _Valor, and the integer settings treat 0 as null.
 * Errors are rethrown through Erros.Traduzir_Erro.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.CALTARIXAdmin
{
  public class clsCALTARIX_Admin_Fechamento_Parametro : ClasseBase
  {
    /// <summary>
    /// String settings start as empty strings rather than null, so they can be read before Carregar
    /// without null checks.
    /// </summary>
    public string Filial { get; set; } = string.Empty;
    public string Serie { get; set; } = string.Empty;
    public string Tipo_Movimento { get; set; } = string.Empty;
    public string Vendedor { get; set; } = string.Empty;
    public string Produto { get; set; } = string.Empty;
    public int Conta_Boleto_ID { get; set; }
    public string Tipo_Pagamento { get; set; } = string.Empty;
    public string Codigo_Emissao { get; set; } = string.Empty;
    public string Plano_Contas { get; set; } = string.Empty;
    public int Dia_Vencimento { get; set; }
    public string Texto_Nota { get; set; } = string.Empty;
    public string Pasta_Exportacao { get; set; } = string.Empty;

    public clsCALTARIX_Admin_Fechamento_Parametro(clsSessao objSessao) : base(objSessao) { }
    public clsCALTARIX_Admin_Fechamento_Parametro(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
    public clsCALTARIX_Admin_Fechamento_Parametro(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

    /// <summary>
    /// Takes no parameters and uses only the first returned row. Returns false and leaves every
    /// property untouched when there are no rows.
    /// </summary>
    public bool Carregar()
    {
      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Fechamento_Parametro_Carregar");

      try
      {
        myConexao.Carregar_Stored_Procedure(objProcedure);
      }
      catch (Exception objExcecao)
      {
        throw Erros.Traduzir_Erro(objExcecao);
      }

      if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0) return false;

      DataRow objLinha = objProcedure.Retorno_DataSet.Tables[0].Rows[0];

      Filial = objLinha["cfpar_site"].ToString();
      // Serie, Texto_Nota and Pasta_Exportacao are trimmed; the other text columns are copied as
      // read, so any trailing spaces on them are kept.
      Serie = objLinha["cfpar_seri"].ToString().Trim();
      Tipo_Movimento = objLinha["cfpar_moty"].ToString();
      Vendedor = objLinha["cfpar_sell"].ToString();
      Produto = objLinha["cfpar_prod"].ToString();
      // A database null becomes 0, the same value Gravar turns back into null, so an unset account
      // survives a load-and-save round trip.
      Conta_Boleto_ID = objLinha["cfpar_bacc_id"] == DBNull.Value ? 0 : Convert.ToInt32(objLinha["cfpar_bacc_id"]);
      Tipo_Pagamento = objLinha["cfpar_acpa"].ToString();
      Codigo_Emissao = objLinha["cfpar_mofi"].ToString();
      Plano_Contas = objLinha["cfpar_cafl"].ToString();
      Dia_Vencimento = objLinha["cfpar_dia_vencimento"] == DBNull.Value ? 0 : Convert.ToInt32(objLinha["cfpar_dia_vencimento"]);
      Texto_Nota = objLinha["cfpar_texto_nota"].ToString().Trim();
      // The export folder column is read only if the result contains it; otherwise the property is
      // set to an empty string.
      Pasta_Exportacao = objLinha.Table.Columns.Contains("cfpar_pasta_exportacao")
          ? objLinha["cfpar_pasta_exportacao"].ToString().Trim()
          : string.Empty;

      myCarregado = true;

      return true;
    }

    public void Gravar()
    {
      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Fechamento_Parametro_Gravar");

      objProcedure.Adicionar_Parametro("@cfpar_site", System.Data.SqlDbType.Char, _Valor(Filial), false);
      objProcedure.Adicionar_Parametro("@cfpar_seri", System.Data.SqlDbType.Char, _Valor(Serie), false);
      objProcedure.Adicionar_Parametro("@cfpar_moty", System.Data.SqlDbType.Char, _Valor(Tipo_Movimento), false);
      objProcedure.Adicionar_Parametro("@cfpar_sell", System.Data.SqlDbType.Char, _Valor(Vendedor), false);
      objProcedure.Adicionar_Parametro("@cfpar_prod", System.Data.SqlDbType.Char, _Valor(Produto), false);
      // A value of 0 is sent as DBNull, mirroring how Carregar reads null as 0. Dia_Vencimento
      // below follows the same rule, so 15 goes out as 15 and 0 goes out as null.
      objProcedure.Adicionar_Parametro("@cfpar_bacc_id", System.Data.SqlDbType.Int, Conta_Boleto_ID == 0 ? DBNull.Value : (object)Conta_Boleto_ID, false);
      objProcedure.Adicionar_Parametro("@cfpar_acpa", System.Data.SqlDbType.Char, _Valor(Tipo_Pagamento), false);
      objProcedure.Adicionar_Parametro("@cfpar_mofi", System.Data.SqlDbType.Char, _Valor(Codigo_Emissao), false);
      objProcedure.Adicionar_Parametro("@cfpar_cafl", System.Data.SqlDbType.Char, _Valor(Plano_Contas), false);
      objProcedure.Adicionar_Parametro("@cfpar_dia_vencimento", System.Data.SqlDbType.Int, Dia_Vencimento == 0 ? DBNull.Value : (object)Dia_Vencimento, false);
      objProcedure.Adicionar_Parametro("@cfpar_texto_nota", System.Data.SqlDbType.VarChar, _Valor(Texto_Nota), false);
      objProcedure.Adicionar_Parametro("@cfpar_pasta_exportacao", System.Data.SqlDbType.VarChar, _Valor(Pasta_Exportacao), false);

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
    /// Normalizes text for a parameter: null, empty or whitespace-only input becomes DBNull, and
    /// anything else is trimmed. For example, "  A1 " becomes "A1" and "   " becomes DBNull.
    /// </summary>
    private static object _Valor(string sTexto) { return !string.IsNullOrWhiteSpace(sTexto) ? sTexto.Trim() : (object)DBNull.Value; }

    /// <summary>
    /// Returns the first row for the contract, or null when there is none; unlike Carregar, it
    /// fills no properties.
    /// </summary>
    public DataRow Carregar_Contrato(string sContrato_ID)
    {
      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Fechamento_Parametro_Carregar_Contrato");

      objProcedure.Adicionar_Parametro("@conts_id", System.Data.SqlDbType.Int, sContrato_ID, false);

      try
      {
        myConexao.Carregar_Stored_Procedure(objProcedure);
      }
      catch (Exception objExcecao)
      {
        throw Erros.Traduzir_Erro(objExcecao);
      }

      return objProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0 ? null : objProcedure.Retorno_DataSet.Tables[0].Rows[0];
    }

    /// <summary>
    /// Writes contract-level values taken only from its arguments, not from the loaded properties.
    /// It uses the same mapping as Gravar: a due day or account of 0 becomes DBNull, and each
    /// string goes through _Valor. A blank sEmite_Nota is therefore sent as null rather than as
    /// spaces.
    /// </summary>
    public void Gravar_Contrato(string sContrato_ID, int iDia_Vencimento, int iConta_Boleto_ID,
      string sTipo_Pagamento, string sSerie, string sProduto, string sApelido, string sEmite_Nota)
    {
      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Fechamento_Parametro_Gravar_Contrato");

      objProcedure.Adicionar_Parametro("@conts_id", System.Data.SqlDbType.Int, sContrato_ID, false);
      objProcedure.Adicionar_Parametro("@conts_fech_dia_vencimento", System.Data.SqlDbType.Int, iDia_Vencimento == 0 ? DBNull.Value : (object)iDia_Vencimento, false);
      objProcedure.Adicionar_Parametro("@conts_fech_bacc_id", System.Data.SqlDbType.Int, iConta_Boleto_ID == 0 ? DBNull.Value : (object)iConta_Boleto_ID, false);
      objProcedure.Adicionar_Parametro("@conts_fech_acpa_fkey", System.Data.SqlDbType.Char, _Valor(sTipo_Pagamento), false);
      objProcedure.Adicionar_Parametro("@conts_fech_seri_fkey", System.Data.SqlDbType.Char, _Valor(sSerie), false);
      objProcedure.Adicionar_Parametro("@conts_fech_prod_fkey", System.Data.SqlDbType.Char, _Valor(sProduto), false);
      objProcedure.Adicionar_Parametro("@conts_fech_apelido", System.Data.SqlDbType.VarChar, _Valor(sApelido), false);
      objProcedure.Adicionar_Parametro("@conts_fech_emite_nota", System.Data.SqlDbType.Char, _Valor(sEmite_Nota), false);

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
