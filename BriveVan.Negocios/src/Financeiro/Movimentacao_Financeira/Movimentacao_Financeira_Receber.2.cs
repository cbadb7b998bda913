/*
 * Loads the receivable financial movements shown in a grid by calling a database stored procedure
 * with the branch, date range and Apenas_Moviment_Quitacao_Estorno flag from Filtros. Set Filtros
 * first, then call Atualizar_Grid, then read Itens. The method returns null on success and
 * otherwise the exception that stopped it, wrapped as OperationCanceledException when the token
 * was cancelled. Every row of the first result table becomes one Movimentacao_Financeira_GridCol,
 * the same row type the payable movements use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;


namespace BriveVan.Negocios.Financeiro.Movimentacao_Financeira
  {
  public class Movimentacao_Financeira_Receber : ClasseBaseConexao
    {
    #region Filtros
    public Movimentacao_Financeira_Filtro Filtros
      {
      get { return myFiltros; }
      }
    private Movimentacao_Financeira_Filtro myFiltros = new Movimentacao_Financeira_Filtro();
    #endregion

    #region Construtores
    public Movimentacao_Financeira_Receber(clsSessao objSessao) : base(objSessao)
      {
      }

    public Movimentacao_Financeira_Receber(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
      {
      }

    public Movimentacao_Financeira_Receber(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
      {
      }
    #endregion

    #region Atualizar Grid
    /// <summary>
    /// Itens do grid atualizado
    /// </summary>
    public List<Movimentacao_Financeira_GridCol> Itens { get; private set; } = new List<Movimentacao_Financeira_GridCol>();

    /// <summary>
    /// Atualiza o grid da consulta gerando os itens que servem de fonte de dados no aplicativo
    /// </summary>
    public Exception Atualizar_Grid(CancellationToken token)
      {
      try
        {
        // A fresh list is assigned first and rows are appended one by one, so a failure during
        // mapping leaves Itens holding only the rows before it.
        Itens = new List<Movimentacao_Financeira_GridCol>();

        Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Movimentacao_Financeira_Receber_Atualizar_Grid");
        // The branch is the only optional parameter here: its ID when set, DBNull when null.
        // Unlike the payable query, no user parameter is sent.
        if (Filtros.Filial != null)
          objStored.Adicionar_Parametro("@tore_site", SqlDbType.Char, Filtros.Filial.ID);
        else
          objStored.Adicionar_Parametro("@tore_site", SqlDbType.Char, DBNull.Value);

        // Dates are passed straight from the filter, with no flag gating them.
        objStored.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Filtros.Data_Inicial);
        objStored.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Filtros.Data_Final);
        objStored.Adicionar_Parametro("@Apenas_Quitacao_Estorno", SqlDbType.Bit, Filtros.Apenas_Moviment_Quitacao_Estorno);

        // The procedure runs on the inherited connection, and its results are read from
        // Retorno_DataSet afterwards.
        myConexao.Carregar_Stored_Procedure(objStored);

        foreach (DataRow tDataRow in objStored.Retorno_DataSet.Tables[0].Rows)
          {
          Movimentacao_Financeira_GridCol col = new Movimentacao_Financeira_GridCol();

          col.GridCol_ID = Convert.ToInt32(tDataRow["GridCol_ID"]);
          col.GridCol_Pkey = tDataRow["GridCol_Pkey"].ToString();
          col.GridCol_Titulo_ID = Convert.ToInt32(tDataRow["GridCol_Titulo_ID"]);
          col.GridCol_Titulo_Pkey = tDataRow["GridCol_Titulo_Pkey"].ToString();
          col.GridCol_Data_Movimento = Convert.ToDateTime(tDataRow["GridCol_Data_Movimento"]);
          col.GridCol_Data_Registro = Convert.ToDateTime(tDataRow["GridCol_Data_Registro"]);
          col.GridCol_Filial = tDataRow["GridCol_Filial"].ToString();
          col.GridCol_Documento = tDataRow["GridCol_Documento"].ToString();
          col.GridCol_Fantasia = tDataRow["GridCol_Fantasia"].ToString();
          col.GridCol_Mofi_Desc = tDataRow["GridCol_Mofi_Desc"].ToString();
          col.GridCol_Valor = Convert.ToDecimal(tDataRow["GridCol_Valor"]);
          col.GridCol_Valor_Quitacao = Convert.ToDecimal(tDataRow["GridCol_Valor_Quitacao"]);
          col.GridCol_Valor_Estorno = Convert.ToDecimal(tDataRow["GridCol_Valor_Estorno"]);
          // Only GridCol_Data_Extrato may be DBNull; in that case the property keeps its initial
          // value. A DBNull in any other converted date, int or decimal column throws and ends the
          // whole load.
          if (!tDataRow["GridCol_Data_Extrato"].Equals(DBNull.Value))
            col.GridCol_Data_Extrato = Convert.ToDateTime(tDataRow["GridCol_Data_Extrato"]);
          col.GridCol_Banco = tDataRow["GridCol_Banco"].ToString();
          col.GridCol_Banco_Conta = tDataRow["GridCol_Banco_Conta"].ToString();
          col.GridCol_Plano_Conta = tDataRow["GridCol_Plano_Conta"].ToString();
          col.GridCol_Emissao = Convert.ToDateTime(tDataRow["GridCol_Emissao"]);

          Itens.Add(col);
          }

        return null;
        }
      catch (Exception t) when (token.IsCancellationRequested)
        {
        // The token is consulted only here, after a failure, and the original exception becomes
        // the inner exception.
        return new OperationCanceledException("Operação cancelada", t, token);
        }
      catch (Exception t)
        {
        // Any other failure is returned to the caller unchanged.
        return t;
        }
      }
    #endregion
    }
  }
