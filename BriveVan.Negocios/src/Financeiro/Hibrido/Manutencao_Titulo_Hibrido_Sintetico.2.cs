/*
 * Loads the rows of a summary grid of receivable titles from a database stored procedure, narrowed
 * by a filter object the caller fills in beforehand. Callers set properties on Filtros, which is
 * created once per instance and cannot be replaced, then call Atualizar_Grid and read the result
 * from Itens. Atualizar_Grid turns each filter into one procedure parameter, runs the procedure on
 * the inherited connection and maps every row of the first result table into a
 * Manutencao_Titulo_Hibrido_Sintetico_GridCol. Failures are returned as an Exception value rather
 * than thrown, and null means success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;


namespace BriveVan.Negocios.Financeiro.Hibrido
  {
  public class Manutencao_Titulo_Hibrido_Sintetico : ClasseBaseConexao
    {
    #region Filtros
    public Titulo_Receber_Filtro Filtros
      {
      get { return myFiltros; }
      }
    /// <summary>
    /// Created with the instance and exposed only through the getter, so every call to
    /// Atualizar_Grid reads the same filter object and sees whatever the caller last set on it.
    /// </summary>
    private Titulo_Receber_Filtro myFiltros = new Titulo_Receber_Filtro();
    #endregion

    #region Construtores
    public Manutencao_Titulo_Hibrido_Sintetico(clsSessao objSessao) : base(objSessao)
      {
      }

    public Manutencao_Titulo_Hibrido_Sintetico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
      {
      }

    public Manutencao_Titulo_Hibrido_Sintetico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
      {
      }
    #endregion

    #region Atualizar Grid
    /// <summary>
    /// Itens do grid atualizado
    /// </summary>
    public List<Manutencao_Titulo_Hibrido_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Titulo_Hibrido_Sintetico_GridCol>();

    /// <summary>
    /// Atualiza o grid da consulta gerando os itens que servem de fonte de dados no aplicativo
    /// </summary>
    public Exception Atualizar_Grid(CancellationToken token)
      {
      try
        {
        // A new list replaces the previous result before the query runs. Rows are then added one
        // at a time, so if a conversion fails partway, Itens keeps only the rows read before the
        // failure; a failure before the loop leaves it empty.
        Itens = new List<Manutencao_Titulo_Hibrido_Sintetico_GridCol>();

        Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Manutencao_Titulo_Hibrido_Sintetico_Atualizar_Grid");

        // Each optional lookup filter sends its ID when set and DBNull when null, so the procedure
        // always receives the full parameter list; Carteira and Tipo_Pagamento below follow the
        // same pattern.
        if (Filtros.Filial != null)
          objStored.Adicionar_Parametro("@tore_site", SqlDbType.Char, Filtros.Filial.ID);
        else
          objStored.Adicionar_Parametro("@tore_site", SqlDbType.Char, DBNull.Value);

        // The enum is sent as its number: the default Emissao goes as 1 and Quitacao as 2.
        objStored.Adicionar_Parametro("@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Data));
        // The two dates are sent only when Data_Preenchida is true; otherwise both go as DBNull,
        // even if Data_Inicial and Data_Final hold values.
        if (Filtros.Data_Preenchida)
          {
          objStored.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Filtros.Data_Inicial);
          objStored.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Filtros.Data_Final);
          }
        else
          {
          objStored.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
          objStored.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
          }

        // Text filters that are null or whitespace under the IsNullOrWhiteSpace extension are sent
        // as DBNull; any other text is passed as it stands, without trimming.
        if(!Filtros.Texto_Parcial_Documento.IsNullOrWhiteSpace())
          objStored.Adicionar_Parametro("@tore_docu_numb", SqlDbType.VarChar, Filtros.Texto_Parcial_Documento);
        else
          objStored.Adicionar_Parametro("@tore_docu_numb", SqlDbType.VarChar, DBNull.Value);

        if(!Filtros.Texto_Parcial_Descricao.IsNullOrWhiteSpace())
          objStored.Adicionar_Parametro("@tore_desc", SqlDbType.VarChar, Filtros.Texto_Parcial_Descricao);
        else
          objStored.Adicionar_Parametro("@tore_desc", SqlDbType.VarChar, DBNull.Value);

        if(!Filtros.Texto_Parcial_Observacoes.IsNullOrWhiteSpace())
          objStored.Adicionar_Parametro("@tore_memo", SqlDbType.VarChar, Filtros.Texto_Parcial_Observacoes);
        else
          objStored.Adicionar_Parametro("@tore_memo", SqlDbType.VarChar, DBNull.Value);

        if (!Filtros.Texto_Parcial_Pagador.IsNullOrWhiteSpace())
          objStored.Adicionar_Parametro("@cust_desc", SqlDbType.VarChar, Filtros.Texto_Parcial_Pagador);
        else
          objStored.Adicionar_Parametro("@cust_desc", SqlDbType.VarChar, DBNull.Value);

        // The three position flags are passed as bits with no check among them, so any combination
        // reaches the procedure exactly as set.
        objStored.Adicionar_Parametro("@Apenas_Posicao_Parcial", SqlDbType.Bit, Filtros.Apenas_Posicao_Parcial);
        objStored.Adicionar_Parametro("@Apenas_Posicao_Pendentes", SqlDbType.Bit, Filtros.Apenas_Posicao_Pendentes);
        objStored.Adicionar_Parametro("@Apenas_Posicao_Liquidado", SqlDbType.Bit, Filtros.Apenas_Posicao_Liquidado);

        if (Filtros.Carteira != null)
          objStored.Adicionar_Parametro("@tore_acpo_fkey", SqlDbType.Char, Filtros.Carteira.ID);
        else
          objStored.Adicionar_Parametro("@tore_acpo_fkey", SqlDbType.Char, DBNull.Value);

        if (Filtros.Tipo_Pagamento != null)
          objStored.Adicionar_Parametro("@tore_acpa_fkey", SqlDbType.Char, Filtros.Tipo_Pagamento.ID);
        else
          objStored.Adicionar_Parametro("@tore_acpa_fkey", SqlDbType.Char, DBNull.Value);

        // Desdobramento_Int is the enum's numeric value, so the default Exibir_Todos is sent as
        // -1.
        objStored.Adicionar_Parametro("@Desdobramento", SqlDbType.Int, Filtros.Desdobramento_Int);
      
        // Runs the procedure through the inherited connection; the rows are read afterwards from
        // Retorno_DataSet, whose first table must hold the GridCol_ columns named below.
        myConexao.Carregar_Stored_Procedure(objStored);

        foreach (DataRow tDataRow in objStored.Retorno_DataSet.Tables[0].Rows)
          {
          Manutencao_Titulo_Hibrido_Sintetico_GridCol col = new Manutencao_Titulo_Hibrido_Sintetico_GridCol();

          // Each column is read by name. A missing column, or a DBNull passed to Convert.ToInt32,
          // ToDateTime or ToDecimal, throws and ends the load. A DBNull read with ToString becomes
          // an empty string.
          col.GridCol_ID = Convert.ToInt32(tDataRow["GridCol_ID"]);
          col.GridCol_Pkey = tDataRow["GridCol_Pkey"].ToString();
          col.GridCol_Auditado = Convert.ToInt32(tDataRow["GridCol_Auditado"]);
          col.GridCol_Eventos = Convert.ToInt32(tDataRow["GridCol_Eventos"]);
          col.GridCol_Emissao = Convert.ToDateTime(tDataRow["GridCol_Emissao"]);
          col.GridCol_Cliente_Rzs = tDataRow["GridCol_Cliente_Rzs"].ToString();
          col.GridCol_Cliente_Fantasia = tDataRow["GridCol_Cliente_Fantasia"].ToString();
          col.GridCol_Vencimento = Convert.ToDateTime(tDataRow["GridCol_Vencimento"]);
          col.GridCol_Documento = tDataRow["GridCol_Documento"].ToString();
          col.GridCol_Descricao = tDataRow["GridCol_Descricao"].ToString();
          col.GridCol_Valor_Emissao = Convert.ToDecimal(tDataRow["GridCol_Valor_Emissao"]);
          col.GridCol_Valor_Liquido = Convert.ToDecimal(tDataRow["GridCol_Valor_Liquido"]);
          col.GridCol_Valor_Quitado = Convert.ToDecimal(tDataRow["GridCol_Valor_Quitado"]);
          col.GridCol_Vencto_Original = Convert.ToDateTime(tDataRow["GridCol_Vencto_Original"]);
          col.GridCol_Banco_Portador = tDataRow["GridCol_Banco_Portador"].ToString();
          col.GridCol_Plano_Conta = tDataRow["GridCol_Plano_Conta"].ToString();
          col.GridCol_Grupo_Plano_Conta = tDataRow["GridCol_Grupo_Plano_Conta"].ToString();
          col.GridCol_Carteira = tDataRow["GridCol_Carteira"].ToString();
          col.GridCol_Tipo_Pagamento = tDataRow["GridCol_Tipo_Pagamento"].ToString();
          col.GridCol_Acrescimos = Convert.ToDecimal(tDataRow["GridCol_Acrescimos"]);
          col.GridCol_Descontos = Convert.ToDecimal(tDataRow["GridCol_Descontos"]);
          col.GridCol_Observacoes = tDataRow["GridCol_Observacoes"].ToString();
          col.GridCol_Filial = tDataRow["GridCol_Filial"].ToString();

          Itens.Add(col);
          }

        return null;
        }
      catch (Exception t) when (token.IsCancellationRequested)
        {
        // Reached only when the token was already cancelled at the moment of the failure, and the
        // original exception is kept as the inner exception. The token is not checked anywhere
        // else, so a cancellation that causes no exception still returns null with the full list.
        return new OperationCanceledException("Operação cancelada", t, token);
        }
      catch(Exception t)
        {
        // Any other failure is handed back unchanged for the caller to inspect.
        return t;
        }
      }
    #endregion
    }

  // ###########################################################################################################################

  public class Manutencao_Titulo_Hibrido_Sintetico_GridCol
    {
    /// <summary>
    /// One grid row. Its initial values, such as int.MinValue, decimal.MinValue and
    /// DateTime.MinValue, stay in place for any property the loading code does not set.
    /// </summary>
    public int GridCol_ID { get; set; } = int.MinValue;
    public string GridCol_Pkey { get; set; } = string.Empty;
    public int GridCol_Auditado { get; set; } = 0;
    public int GridCol_Eventos { get; set; } = 0;
    public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
    public string GridCol_Cliente_Rzs { get; set; } = string.Empty;
    public string GridCol_Cliente_Fantasia { get; set; } = string.Empty;
    public DateTime GridCol_Vencimento { get; set; } = DateTime.MinValue;
    public string GridCol_Documento { get; set; } = string.Empty;
    public string GridCol_Descricao { get; set; } = string.Empty;
    public decimal GridCol_Valor_Emissao { get; set; } = decimal.MinValue;
    public decimal GridCol_Valor_Liquido { get; set; } = decimal.MinValue;
    public decimal GridCol_Valor_Quitado { get; set; } = decimal.MinValue;
    public string GridCol_Cheque { get; set; } = string.Empty;
    public DateTime GridCol_Vencto_Original { get; set; } = DateTime.MinValue;
    public string GridCol_Banco_Portador { get; set; } = string.Empty;
    public string GridCol_Plano_Conta { get; set; } = string.Empty;
    public string GridCol_Grupo_Plano_Conta { get; set; } = string.Empty;
    public string GridCol_Carteira { get; set; } = string.Empty;
    public string GridCol_Tipo_Pagamento { get; set; } = string.Empty;
    public decimal GridCol_Acrescimos { get; set; } = decimal.MinValue;
    public decimal GridCol_Descontos { get; set; } = decimal.MinValue;
    public string GridCol_Observacoes { get; set; } = string.Empty;
    public string GridCol_Filial { get; set; } = string.Empty;
    }
  }
