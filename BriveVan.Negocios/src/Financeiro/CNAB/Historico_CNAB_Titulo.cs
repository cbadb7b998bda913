/*
 * Loads the CNAB remittance and return history of one receivable title into Itens through a single
 * stored procedure, one Item per row. Carregar returns an Exception instead of throwing and
 * returns null on success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.CNAB
{
  /// <summary>
  /// Movimentações CNAB (remessas e retornos) de um título a receber.
  /// </summary>
  public class Historico_CNAB_Titulo : ClasseBaseConexao
  {
    /// <summary>
    /// Grid row for one movement; Remessa_ID sits outside the GridCol_ set and holds the key of the
    /// CNAB file for that row.
    /// </summary>
    public class Item
    {
      public String Remessa_ID { get; internal set; } = String.Empty;
      public DateTime GridCol_Data { get; internal set; } = DateTime.MinValue;
      public String GridCol_Tipo { get; internal set; } = String.Empty;
      public String GridCol_Conta { get; internal set; } = String.Empty;
      public String GridCol_Sequencial { get; internal set; } = String.Empty;
      public Decimal GridCol_Valor { get; internal set; } = 0;

      public String GridCol_Retorno_Banco { get; internal set; } = String.Empty;
      public String GridCol_Ocorrencia { get; internal set; } = String.Empty;
      public DateTime? GridCol_Data_Pagamento { get; internal set; }
      public Decimal? GridCol_Valor_Pago { get; internal set; }
      public Decimal? GridCol_Juros { get; internal set; }
      public Decimal? GridCol_Multa { get; internal set; }
      public String GridCol_Codigo_Banco { get; internal set; } = String.Empty;

      public Item() { }
    }

    public List<Item> Itens { get; private set; } = new List<Item>();

    public Historico_CNAB_Titulo(clsSessao objSessao) : base(objSessao) { }
    public Historico_CNAB_Titulo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
    public Historico_CNAB_Titulo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

    public Exception Carregar(String sTore_Pkey)
    {
      try
      {
        // Itens is cleared first, so a blank key or a failure never leaves rows from an earlier
        // title.
        Itens = new List<Item>();

        // A blank or null title key returns success with an empty list and makes no database call.
        if (String.IsNullOrWhiteSpace(sTore_Pkey))
        {
          return null;
        }

        Stored_Procedure stpCarregar = new Stored_Procedure("sp_uscTitulo_Receber_Cobranca_CNAB_Carregar");
        stpCarregar.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, sTore_Pkey);

        myConexao.Carregar_Stored_Procedure(stpCarregar);

        // Only the first result table is read. Data is converted without a DBNull check, so a NULL
        // there throws and is returned by the catch, while a missing Valor becomes 0 and missing
        // payment fields stay null.
        foreach (DataRow drItem in stpCarregar.Retorno_DataSet.Tables[0].Rows)
        {
          Itens.Add(new Item()
          {
            Remessa_ID = drItem["Remessa_ID"].ToString(),
            GridCol_Data = Convert.ToDateTime(drItem["Data"]),
            GridCol_Tipo = drItem["Tipo"].ToString(),
            GridCol_Conta = drItem["Conta"].ToString(),
            GridCol_Sequencial = drItem["Sequencial"].ToString(),
            GridCol_Valor = (drItem["Valor"] == DBNull.Value) ? 0 : Convert.ToDecimal(drItem["Valor"]),

            GridCol_Retorno_Banco = drItem["Retorno_Banco"].ToString(),
            GridCol_Ocorrencia = drItem["Ocorrencia"].ToString(),
            GridCol_Data_Pagamento = (drItem["Data_Pagamento"] == DBNull.Value) ? (DateTime?)null : Convert.ToDateTime(drItem["Data_Pagamento"]),
            GridCol_Valor_Pago = (drItem["Valor_Pago"] == DBNull.Value) ? (Decimal?)null : Convert.ToDecimal(drItem["Valor_Pago"]),
            GridCol_Juros = (drItem["Juros"] == DBNull.Value) ? (Decimal?)null : Convert.ToDecimal(drItem["Juros"]),
            GridCol_Multa = (drItem["Multa"] == DBNull.Value) ? (Decimal?)null : Convert.ToDecimal(drItem["Multa"]),
            GridCol_Codigo_Banco = drItem["Codigo_Banco"].ToString(),
          });
        }

        return null;
      }
      catch (Exception ex)
      {
        // Errors, including conversion failures, come back as the return value; Itens may then
        // hold the rows converted before the failure.
        return ex;
      }
    }
  }
}
