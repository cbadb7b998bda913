/*
 * Loads the detailed borderô grid from one stored procedure, one row per title link, filtered by
 * Filtros. Callers set properties on the Bordero_Filtro returned by Filtros and then call
 * Atualizar_Grid, which replaces Itens with the rows read. Errors are returned, not thrown, and
 * are reported as a cancellation when the token was already cancelled.
 * Manutencao_Bordero_Sintetico uses the same Bordero_Filtro shape.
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
    public class Manutencao_Bordero_Analitico:ClasseBaseConexao
    {

        //-------------------------------------------------------
        public Manutencao_Bordero_Analitico(clsSessao objSessao):base(objSessao)
        {
        }
        //-------------------------------------------------------
        public Manutencao_Bordero_Analitico( clsSessao objSessao, string sString_Conexao):base(objSessao, sString_Conexao)
        {
        }
        //-------------------------------------------------------
        public Manutencao_Bordero_Analitico(clsSessao objSessao, ConexaoSqlClient objConexao):base(objSessao, objConexao)
        {
        }
        //-------------------------------------------------------

        private Bordero_Filtro myFiltros = new Bordero_Filtro();
        /// <summary>
        /// The reference is read-only, but the object is mutable: filters change through its
        /// properties, not by replacing it.
        /// </summary>
        public Bordero_Filtro Filtros { get => myFiltros; }

        /// <summary>
        /// Replaced at the start of each Atualizar_Grid, so a failed refresh leaves it empty or
        /// holding only the rows read before the error.
        /// </summary>
        public List<Manutencao_Bordero_Analitico_GridCol> Itens { get; private set; } = new List<Manutencao_Bordero_Analitico_GridCol>();

        /// <summary>
        /// The token is not passed to the query; it is checked only when an exception occurs, to
        /// decide how that error is reported.
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                this.Itens = new List<Manutencao_Bordero_Analitico_GridCol>();

                var objSP = new Stored_Procedure($"sp_Negocios_Manutencao_Bordero_Analitico_Atualizar_Grid");
                // Enums are sent as their numbers: eTipoData.Validacao goes as 1, and
                // eSituacao.Nao_Validados as 2.
                objSP.Adicionar_Parametro( "@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32(this.Filtros.Tipo_Data));
                // When Data_Preenchida is false, both dates go as NULL and the values in
                // Data_Inicial and Data_Final are ignored.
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
                this.myConexao.Carregar_Stored_Procedure(objSP);

                // Only table 0 is read, and each row becomes one item.
                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    Manutencao_Bordero_Analitico_GridCol item = new Manutencao_Bordero_Analitico_GridCol();
                    item.GridCol_ID = Convert.ToInt32(dr["GridCol_ID"]);
                    item.GridCol_Emissao = Convert.ToDateTime(dr["GridCol_Emissao"]);
                    item.GridCol_Bordero = dr["GridCol_Bordero"].ToString();
                    // Only the validation date is checked for NULL and maps it to null;
                    // Convert.ToDateTime and Convert.ToDecimal on the other columns throw on NULL.
                    if (dr["GridCol_Data_Validacao"] == System.DBNull.Value)
                        item.GridCol_Data_Validacao = null;
                    else
                        item.GridCol_Data_Validacao = Convert.ToDateTime(dr["GridCol_Data_Validacao"]);
                    item.GridCol_Aprovado_Por = dr["GridCol_Aprovado_Por"].ToString();
                    item.GridCol_Observacoes = dr["GridCol_Observacoes"].ToString();

                    // The text fields below use ToString, which turns a NULL column into an empty
                    // string.
                    item.GridCol_Brti_ID = Convert.ToInt32(dr["GridCol_Brti_ID"]);
                    item.GridCol_Titulo_ID = Convert.ToInt32(dr["GridCol_Titulo_ID"]);
                    item.GridCol_Titulo_Pkey = dr["GridCol_Titulo_Pkey"].ToString();
                    item.GridCol_Documento = dr["GridCol_Documento"].ToString();
                    item.GridCol_Cedente = dr["GridCol_Cedente"].ToString();
                    item.GridCol_Grupo_Conta_Fluxo = dr["GridCol_Grupo_Conta_Fluxo"].ToString();
                    item.GridCol_Conta_Fluxo = dr["GridCol_Conta_Fluxo"].ToString();
                    item.GridCol_Vencimento = Convert.ToDateTime(dr["GridCol_Vencimento"]);
                    item.GridCol_Descricao = dr["GridCol_Descricao"].ToString();
                    item.GridCol_Valor_Emissao = Convert.ToDecimal(dr["GridCol_Valor_Emissao"]);
                    item.GridCol_Valor_Liquido = Convert.ToDecimal(dr["GridCol_Valor_Liquido"]);
                    item.GridCol_Valor_Quitado = Convert.ToDecimal(dr["GridCol_Valor_Quitado"]);
                    item.GridCol_Valor_Autorizado = Convert.ToDecimal(dr["GridCol_Valor_Autorizado"]);
                    item.GridCol_Aprovado = dr["GridCol_Aprovado"].ToString();
                    this.Itens.Add(item);
                }

                return null;
            }
            catch( Exception erro) when( token.IsCancellationRequested)
            {
                // Any error raised while the token is cancelled is wrapped as
                // OperationCanceledException, keeping the original as the inner exception; the
                // filter is tested before the general catch below.
                return new OperationCanceledException("Operação cancelada", erro, token);
            }
            catch( Exception erro)
            {
                return erro;
            }
        }
    }

    /// <summary>
    /// One detailed grid row. GridCol_Aprovado is text, not bool, because it is copied with
    /// ToString.
    /// </summary>
    public class Manutencao_Bordero_Analitico_GridCol
    {
        public int GridCol_ID { get; set; } = 0;
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        public string GridCol_Bordero { get; set; } = string.Empty;
        public DateTime? GridCol_Data_Validacao { get; set; } = null;
        public string GridCol_Aprovado_Por { get; set; } = string.Empty;
        public string GridCol_Observacoes { get; set; } = string.Empty;
        public int GridCol_Brti_ID { get; set; } = 0;
        public int GridCol_Titulo_ID { get; set; } = 0;
        public string GridCol_Titulo_Pkey { get; set; } = string.Empty;
        public string GridCol_Documento { get; set; } = string.Empty;
        public string GridCol_Cedente { get; set; } = string.Empty;
        public string GridCol_Grupo_Conta_Fluxo { get; set; } = string.Empty;
        public string GridCol_Conta_Fluxo { get; set; } = string.Empty;
        public DateTime GridCol_Vencimento { get; set; } = DateTime.MinValue;
        public string GridCol_Descricao { get; set; } = string.Empty;
        public decimal GridCol_Valor_Emissao { get; set; } = 0;
        public decimal GridCol_Valor_Liquido { get; set; } = 0;
        public decimal GridCol_Valor_Quitado { get; set; } = 0;
        public decimal GridCol_Valor_Autorizado { get; set; } = 0;
        public string GridCol_Aprovado { get; set; } = string.Empty;
    }


    /// <summary>
    /// Filter state with the same shape for both grid classes; each class holds its own instance,
    /// and its values persist between refreshes.
    /// </summary>
    public class Bordero_Filtro
    {
        public enum eTipoData { Emissao = 0, Validacao = 1 }
        public enum eSituacao { Todos = 0, Validados = 1, Nao_Validados = 2 }

        public eTipoData Tipo_Data { get; set; } = eTipoData.Emissao;
        public eSituacao Situacao { get; set; } = eSituacao.Todos;

        /// <summary>
        /// Gate for the date range: while it is false, Data_Inicial and Data_Final are not sent.
        /// </summary>
        public bool Data_Preenchida { get; set; } = false;
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;
    }
}
