/*
 * Loads the summary borderô grid from one stored procedure, one row per borderô, using the same
 * Bordero_Filtro fields as the detailed grid. Callers set properties on Filtros and then call
 * Atualizar_Grid, which replaces Itens and fills it from table 0 of the result. Errors come back
 * as the return value, wrapped as a cancellation when the token was already cancelled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Global.GlobalUtil;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Financeiro.Bordero
{
    public class Manutencao_Bordero_Sintetico:ClasseBaseConexao
    {

        //-------------------------------------------------------
        public Manutencao_Bordero_Sintetico(clsSessao objSessao):base(objSessao)
        {
        }
        //-------------------------------------------------------
        public Manutencao_Bordero_Sintetico( clsSessao objSessao, string sString_Conexao):base(objSessao, sString_Conexao)
        {
        }
        //-------------------------------------------------------
        public Manutencao_Bordero_Sintetico(clsSessao objSessao, ConexaoSqlClient objConexao):base(objSessao, objConexao)
        {
        }
        //-------------------------------------------------------

        private Bordero_Filtro myFiltros = new Bordero_Filtro();
        /// <summary>
        /// Getter only; the filter changes through its properties and keeps them between refreshes.
        /// </summary>
        public Bordero_Filtro Filtros { get => myFiltros; }

        /// <summary>
        /// A new list on every refresh; after an error it holds only the rows read before the
        /// error.
        /// </summary>
        public List<Manutencao_Bordero_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Bordero_Sintetico_GridCol>();

        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                this.Itens = new List<Manutencao_Bordero_Sintetico_GridCol>();

                var objSP = new Stored_Procedure($"sp_Negocios_Manutencao_Bordero_Sintetico_Atualizar_Grid");
                // Same parameters as the detailed grid: enums go as their numbers, and both dates
                // go as NULL unless Data_Preenchida is set.
                objSP.Adicionar_Parametro( "@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32(this.Filtros.Tipo_Data));
                if( this.Filtros.Data_Preenchida)
                {
                    objSP.Adicionar_Parametro( "@Data_Inicial", SqlDbType.DateTime, this.Filtros.Data_Inicial);
                    objSP.Adicionar_Parametro( "@Data_Final"  , SqlDbType.DateTime, this.Filtros.Data_Final  );
                }
                else
                {
                    objSP.Adicionar_Parametro( "@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    objSP.Adicionar_Parametro( "@Data_Final"  , SqlDbType.DateTime, DBNull.Value);
                }
                objSP.Adicionar_Parametro( "@Situacao"     , SqlDbType.TinyInt, Convert.ToInt32(this.Filtros.Situacao));
                // The token is not passed here, so cancelling does not stop the query itself.
                this.myConexao.Carregar_Stored_Procedure(objSP);

                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    Manutencao_Bordero_Sintetico_GridCol item = new Manutencao_Bordero_Sintetico_GridCol();
                    item.GridCol_ID = Convert.ToInt32(dr["GridCol_ID"]);
                    item.GridCol_Emissao = Convert.ToDateTime(dr["GridCol_Emissao"]);
                    item.GridCol_Documento = dr["GridCol_Documento"].ToString();
                    // A NULL validation date becomes null; Convert.ToDateTime on GridCol_Emissao
                    // throws if that column is NULL.
                    if (dr["GridCol_Data_Validacao"] == System.DBNull.Value)
                        item.GridCol_Data_Validacao = null;
                    else
                        item.GridCol_Data_Validacao = Convert.ToDateTime(dr["GridCol_Data_Validacao"]);
                    // ToString turns a NULL text column into an empty string.
                    item.GridCol_Aprovado_Por = dr["GridCol_Aprovado_Por"].ToString();
                    item.GridCol_Observacoes = dr["GridCol_Observacoes"].ToString();
                    this.Itens.Add(item);
                }

                return null;
            }
            catch( Exception erro) when( token.IsCancellationRequested)
            {
                // Wrapped only if the token was cancelled when the error surfaced; the original
                // error is kept as the inner exception.
                return new OperationCanceledException("Operação cancelada", erro, token);
            }
            catch( Exception erro)
            {
                return erro;
            }
        }
    }

    /// <summary>
    /// Summary grid row; it reads GridCol_Documento where the detailed row reads GridCol_Bordero,
    /// and it has no title-level fields.
    /// </summary>
    public class Manutencao_Bordero_Sintetico_GridCol
    {
        public int GridCol_ID { get; set; } = 0;
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        public string GridCol_Documento { get; set; } = string.Empty;
        public DateTime? GridCol_Data_Validacao { get; set; } = null;
        public string GridCol_Aprovado_Por { get; set; } = string.Empty;
        public string GridCol_Observacoes { get; set; } = string.Empty;
    }
}
