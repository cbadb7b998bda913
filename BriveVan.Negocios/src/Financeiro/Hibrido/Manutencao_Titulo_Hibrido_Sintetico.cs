/*
 * Fills a grid of payable and receivable title rows from a single stored procedure. Callers set
 * values on Filtros, a single object that lives as long as the instance, call Atualizar_Grid, then
 * read Itens. Atualizar_Grid turns each filter into a parameter, sending DBNull or zero for unset
 * ones. It loads the first result table and maps each row into a
 * Manutencao_Titulo_Hibrido_Sintetico_GridCol. Errors come back as return values, and the
 * cancellation token is consulted only after a failure to decide how that failure is reported.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using BriveVan.Global;

using Microsoft.Data.SqlClient;

namespace BriveVan.Negocios.Financeiro.Hibrido
{
    public class Manutencao_Titulo_Hibrido_Sintetico : BriveVan.Objetos.ClasseBaseConexao
    {

        /// <summary>
        /// Created once with the instance and never replaced. Filtros returns this same object, so
        /// filter values persist between Atualizar_Grid calls.
        /// </summary>
        private Manutencao_Titulo_Hibrido_Filtro
            myFiltros = new Manutencao_Titulo_Hibrido_Filtro();

        public
            Manutencao_Titulo_Hibrido_Filtro
            Filtros
        {
            get
            {
                return
                    myFiltros;
            }
        }


        /// <summary>
        /// Replaced by a fresh list at the start of each Atualizar_Grid call. A failing call
        /// therefore leaves the rows mapped so far, or none, rather than the previous results.
        /// </summary>
        public
            List<Manutencao_Titulo_Hibrido_Sintetico_GridCol>
            Itens { get; private set; } = new List<Manutencao_Titulo_Hibrido_Sintetico_GridCol>();



        public Manutencao_Titulo_Hibrido_Sintetico(BriveVan.Objetos.clsSessao objSessao) :
            base(objSessao)
        {

        }

        public Manutencao_Titulo_Hibrido_Sintetico(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        {

        }


        public Manutencao_Titulo_Hibrido_Sintetico(BriveVan.Objetos.clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        {


        }


        /// <summary>
        /// Returns null on success. On failure, it returns an OperationCanceledException wrapping
        /// the error if the token was cancelled, or else the error itself. The token is not passed
        /// to the data layer and is not checked between rows, so it does not stop the query from
        /// this method.
        /// </summary>
        public Exception Atualizar_Grid(System.Threading.CancellationToken token)
        {
            try
            {

                Itens = new List<Manutencao_Titulo_Hibrido_Sintetico_GridCol>();

                Stored_Procedure objSTP
                    = new Stored_Procedure("sp_Negocios_Manutencao_Titulo_Hibrido_Sintetico_Atualizar_Grid");


                // Every optional filter follows this pattern: the value when set, DBNull
                // otherwise. The procedure therefore receives the same parameter list on every
                // call.
                if (Filtros.Filial != null)
                {
                    objSTP.Adicionar_Parametro("@Site", System.Data.SqlDbType.Char, Filtros.Filial.ID);
                }
                else
                {
                    objSTP.Adicionar_Parametro("@Site", System.Data.SqlDbType.Char, System.DBNull.Value);
                }

                // Converted with Convert.ToInt32 but declared as TinyInt, so the value must fit in
                // 0 to 255.
                objSTP.Adicionar_Parametro("@Tipo_Data", System.Data.SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Data));

                // Both dates are sent only when Data_Preenchida is true. Otherwise both go as
                // DBNull, even if Data_Inicial and Data_Final hold values.
                if (Filtros.Data_Preenchida)
                {
                    objSTP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, Filtros.Data_Inicial);
                    objSTP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, Filtros.Data_Final);
                }
                else
                {
                    objSTP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, DBNull.Value);
                    objSTP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, DBNull.Value);
                }

                // Text that IsNullOrWhiteSpace accepts is sent as DBNull. Any other text is passed
                // unchanged, surrounding spaces included.
                if (!Filtros.Texto_Parcial_Documento.IsNullOrWhiteSpace())
                {
                    objSTP.Adicionar_Parametro("@Documento", System.Data.SqlDbType.VarChar, Filtros.Texto_Parcial_Documento);
                }
                else
                {
                    objSTP.Adicionar_Parametro("@Documento", System.Data.SqlDbType.VarChar, System.DBNull.Value);
                }

                if (!Filtros.Texto_Parcial_Descricao.IsNullOrWhiteSpace())
                {
                    objSTP.Adicionar_Parametro("@Descricao", System.Data.SqlDbType.VarChar, Filtros.Texto_Parcial_Descricao);
                }
                else
                {
                    objSTP.Adicionar_Parametro("@Descricao", System.Data.SqlDbType.VarChar, System.DBNull.Value);
                }

                if (!Filtros.Texto_Parcial_Observacoes.IsNullOrWhiteSpace())
                {
                    objSTP.Adicionar_Parametro("@Observacoes", System.Data.SqlDbType.VarChar, Filtros.Texto_Parcial_Observacoes);
                }
                else
                {
                    objSTP.Adicionar_Parametro("@Observacoes", System.Data.SqlDbType.VarChar, System.DBNull.Value);
                }

                if (!Filtros.Texto_Parcial_Parte.IsNullOrWhiteSpace())
                {
                    objSTP.Adicionar_Parametro("@Parte_Nome", System.Data.SqlDbType.VarChar, Filtros.Texto_Parcial_Parte);
                }
                else
                {
                    objSTP.Adicionar_Parametro("@Parte_Nome", System.Data.SqlDbType.VarChar, System.DBNull.Value);
                }

                // The three position flags are sent unchanged as bits, each independent of the
                // others.
                objSTP.Adicionar_Parametro("@Apenas_Posicao_Parcial", System.Data.SqlDbType.Bit, Filtros.Apenas_Posicao_Parcial);
                objSTP.Adicionar_Parametro("@Apenas_Posicao_Pendentes", System.Data.SqlDbType.Bit, Filtros.Apenas_Posicao_Pendentes);
                objSTP.Adicionar_Parametro("@Apenas_Posicao_Liquidado", System.Data.SqlDbType.Bit, Filtros.Apenas_Posicao_Liquidado);
                


                if (Filtros.Conta_Fluxo_Caixa != null)
                {
                    objSTP.Adicionar_Parametro(
                            "@cafl_fkey",
                            System.Data.SqlDbType.Char,
                            Filtros.Conta_Fluxo_Caixa.ID
                        );
                }
                else
                {
                    objSTP.Adicionar_Parametro(
                            "@cafl_fkey",
                            System.Data.SqlDbType.Char,
                            System.DBNull.Value
                        );
                }


                if (Filtros.Carteira != null)
                {
                    objSTP.Adicionar_Parametro(
                            "@acpo_fkey",
                            System.Data.SqlDbType.Char,
                            Filtros.Carteira.ID
                        );
                }
                else
                {
                    objSTP.Adicionar_Parametro(
                            "@acpo_fkey",
                            System.Data.SqlDbType.Char,
                            System.DBNull.Value
                        );
                }

                if (Filtros.Tipo_Pagamento != null)
                {
                    objSTP.Adicionar_Parametro(
                            "@acpa_fkey",
                            System.Data.SqlDbType.Char,
                            Filtros.Tipo_Pagamento.ID
                        );
                }
                else
                {
                    objSTP.Adicionar_Parametro(
                            "@acpa_fkey",
                            System.Data.SqlDbType.Char,
                            System.DBNull.Value
                        );
                }


                // Always sent, with no null substitute.
                objSTP.Adicionar_Parametro(
                        "@Desdobramento",
                        System.Data.SqlDbType.Int,
                        Filtros.Desdobramento_Int
                    );

                // The range is sent only when Faixa_Valor is positive or the variation is
                // non-zero; otherwise all three parameters are 0, dropping any Faixa_Valor_Tipo.
                // For example, Faixa_Valor 0 with variation 5 sends the real type, 0 and 5, while
                // Faixa_Valor -10 with variation 0 sends 0, 0, 0.
                if (
                    Filtros.Faixa_Valor > 0 ||
                    Filtros.Faixa_Valor_Variacao != 0
                )
                {
                    objSTP.Adicionar_Parametro(
                            "@Faixa_Valor_Tipo",
                            System.Data.SqlDbType.Int,
                            Filtros.Faixa_Valor_Tipo
                        );
                    objSTP.Adicionar_Parametro(
                            "@Faixa_Valor",
                            System.Data.SqlDbType.Decimal,
                            Filtros.Faixa_Valor
                        );
                    objSTP.Adicionar_Parametro(
                            "@Faixa_Valor_Variacao",
                            System.Data.SqlDbType.Decimal,
                            Filtros.Faixa_Valor_Variacao
                        );
                }
                else
                {
                    objSTP.Adicionar_Parametro(
                            "@Faixa_Valor_Tipo",
                            System.Data.SqlDbType.Int,
                            0
                        );
                    objSTP.Adicionar_Parametro(
                            "@Faixa_Valor",
                            System.Data.SqlDbType.Decimal,
                            0
                        );
                    objSTP.Adicionar_Parametro(
                            "@Faixa_Valor_Variacao",
                            System.Data.SqlDbType.Decimal,
                            0
                        );
                }


                // Sends the session user's ID, or an empty string when myUsuario or its ID is
                // null.
                objSTP.Adicionar_Parametro(
                        "@cuse_pkey",
                        System.Data.SqlDbType.Char,
                        myUsuario?.ID ?? string.Empty
                    );


                // Only the first returned table is read.
                myConexao.Carregar_Stored_Procedure(objSTP);

                foreach (System.Data.DataRow dr in objSTP.Retorno_DataSet.Tables[0].Rows)
                {

                    Manutencao_Titulo_Hibrido_Sintetico_GridCol obj
                        = new Manutencao_Titulo_Hibrido_Sintetico_GridCol();

                    // Columns are read by name, so a missing column throws and that error is
                    // returned. ToString turns DBNull into an empty string. Convert.ToInt32 and
                    // Convert.ToDateTime throw on DBNull, so ID, Auditado, Eventos, Emissao and
                    // Vencimento must be non-null in every row.
                    obj.GridCol_Natureza      = dr["GridCol_Natureza"].ToString();
                    obj.GridCol_Chave         = dr["GridCol_Chave"].ToString();
                    obj.GridCol_ID            = Convert.ToInt32(dr["GridCol_ID"]);
                    obj.GridCol_Pkey          = dr["GridCol_Pkey"].ToString();
                    obj.GridCol_Auditado      = Convert.ToInt32(dr["GridCol_Auditado"]);
                    obj.GridCol_Eventos       = Convert.ToInt32(dr["GridCol_Eventos"]);
                    obj.GridCol_Emissao       = Convert.ToDateTime(dr["GridCol_Emissao"]);
                    obj.GridCol_Vencimento    = Convert.ToDateTime(dr["GridCol_Vencimento"]);
                    obj.GridCol_Documento     = dr["GridCol_Documento"].ToString();
                    obj.GridCol_Descricao     = dr["GridCol_Descricao"].ToString();
                    obj.GridCol_Parte_Rzs     = dr["GridCol_Parte_Rzs"].ToString();
                    obj.GridCol_Parte_Fantasia = dr["GridCol_Parte_Fantasia"].ToString();

                    // These amounts stay null when the column is NULL, which keeps a missing value
                    // distinct from 0.
                    obj.GridCol_Pagar_Valor_Emissao =
                        Ler_Valor(dr["GridCol_Pagar_Valor_Emissao"]);
                    obj.GridCol_Pagar_Valor_Liquido =
                        Ler_Valor(dr["GridCol_Pagar_Valor_Liquido"]);
                    obj.GridCol_Pagar_Valor_Quitado =
                        Ler_Valor(dr["GridCol_Pagar_Valor_Quitado"]);
                    obj.GridCol_Receber_Valor_Emissao =
                        Ler_Valor(dr["GridCol_Receber_Valor_Emissao"]);
                    obj.GridCol_Receber_Valor_Liquido =
                        Ler_Valor(dr["GridCol_Receber_Valor_Liquido"]);
                    obj.GridCol_Receber_Valor_Quitado =
                        Ler_Valor(dr["GridCol_Receber_Valor_Quitado"]);
                    // GridCol_Saldo is not nullable, so a NULL balance becomes 0.
                    obj.GridCol_Saldo =
                        Ler_Valor(dr["GridCol_Saldo"]) ?? 0;


                    obj.GridCol_Banco_Portador     = dr["GridCol_Banco_Portador"].ToString();
                    obj.GridCol_Plano_Conta        = dr["GridCol_Plano_Conta"].ToString();
                    obj.GridCol_Grupo_Plano_Conta  = dr["GridCol_Grupo_Plano_Conta"].ToString();
                    obj.GridCol_Carteira           = dr["GridCol_Carteira"].ToString();
                    obj.GridCol_Tipo_Pagamento     = dr["GridCol_Tipo_Pagamento"].ToString();
                    obj.GridCol_Observacoes        = dr["GridCol_Observacoes"].ToString();
                    obj.GridCol_Filial             = dr["GridCol_Filial"].ToString();

                    // Read only when not NULL; otherwise the property keeps its default 0.
                    if (dr["GridCol_acpo_color"] != System.DBNull.Value)
                    {
                        obj.GridCol_acpo_color = Convert.ToInt32(dr["GridCol_acpo_color"]);
                    }


                    Itens.Add(obj);

                }



                return
                    null;

            }
            catch (System.Exception e) when (token.IsCancellationRequested)
            {
                // Any failure while cancellation is requested is reported as cancellation, even if
                // unrelated to it. The original error becomes the inner exception.
                return new System.OperationCanceledException("Operação cancelada", e, token);
            }
            catch (Exception e)
            {
                return e;
            }
        }


        /// <summary>
        /// Maps DBNull to null and converts anything else with Convert.ToDecimal, which throws for
        /// values it cannot convert. Both Atualizar_Grid call sites rely on this to tell NULL apart
        /// from 0.
        /// </summary>
        private static decimal? Ler_Valor(object objValor)
        {
            if (objValor == System.DBNull.Value)
            {
                return null;
            }

            return
                Convert.ToDecimal(objValor);
        }

    }




    /// <summary>
    /// One grid row as filled by Atualizar_Grid, which sets every property except
    /// GridCol_acpo_color when its column is NULL. The defaults below otherwise remain only on
    /// objects built elsewhere.
    /// </summary>
    public class Manutencao_Titulo_Hibrido_Sintetico_GridCol
    {
        public const string cntNatureza_Pagar = "P";
        public const string cntNatureza_Receber = "R";


        public string GridCol_Natureza { get; set; } = string.Empty;
        public string GridCol_Chave { get; set; } = string.Empty;
        /// <summary>
        /// int.MinValue marks an ID not yet read from a row.
        /// </summary>
        public int GridCol_ID { get; set; } = int.MinValue;
        public string GridCol_Pkey { get; set; } = string.Empty;

        public int GridCol_Auditado { get; set; }
        public int GridCol_Eventos { get; set; }

        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Vencimento { get; set; } = DateTime.MinValue;

        public string GridCol_Documento { get; set; } = string.Empty;
        public string GridCol_Descricao { get; set; } = string.Empty;
        public string GridCol_Parte_Rzs { get; set; } = string.Empty;
        public string GridCol_Parte_Fantasia { get; set; } = string.Empty;
        /// <summary>
        /// Nullable so that a NULL amount from the database stays distinct from 0. GridCol_Saldo
        /// below is not nullable.
        /// </summary>
        public decimal? GridCol_Pagar_Valor_Emissao { get; set; }
        public decimal? GridCol_Pagar_Valor_Liquido { get; set; }
        public decimal? GridCol_Pagar_Valor_Quitado { get; set; }
        public decimal? GridCol_Receber_Valor_Emissao { get; set; }
        public decimal? GridCol_Receber_Valor_Liquido { get; set; }
        public decimal? GridCol_Receber_Valor_Quitado { get; set; }
        public decimal GridCol_Saldo { get; set; }
        public string GridCol_Banco_Portador { get; set; } = string.Empty;
        public string GridCol_Plano_Conta { get; set; } = string.Empty;
        public string GridCol_Grupo_Plano_Conta { get; set; } = string.Empty;
        public string GridCol_Carteira { get; set; } = string.Empty;
        public string GridCol_Tipo_Pagamento { get; set; } = string.Empty;
        public string GridCol_Observacoes { get; set; } = string.Empty;
        public int GridCol_acpo_color { get; set; }
        public string GridCol_Filial { get; set; } = string.Empty;

    }


}
