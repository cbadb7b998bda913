/*
 * Loads the rows for the Nota_Terceiros analytic grid. A caller edits the shared Filtros object,
 * calls Atualizar_Grid, and then reads Itens. Atualizar_Grid turns each filter into a parameter of
 * one stored procedure, sending DBNull for any filter left unset. It runs the procedure through
 * the connection held by the base class and maps each row of the first result table into a
 * Manutencao_Nota_Terceiros_Analitico_GridCol. Errors are returned rather than thrown, so callers
 * must test the result for null before relying on Itens.
 */
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Objetos;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
    /// <summary>
    /// Derives from ClasseBaseConexao, whose myConexao runs the stored procedure; the three
    /// constructors only forward the session and, optionally, a connection string or an existing
    /// connection to that base.
    /// </summary>
    public class Manutencao_Nota_Terceiros_Analitico : BriveVan.Objetos.ClasseBaseConexao
    {

        /// <summary>
        /// Read-only property over one filter instance created with the object, so callers set
        /// criteria by changing its properties, not by replacing it; Atualizar_Grid reads those
        /// values afresh on each call.
        /// </summary>
        public Nota_Terceiros_Filtro Filtros
        {
            get 
            {
                return myFiltros;
            }
        }

        private Nota_Terceiros_Filtro myFiltros = new Nota_Terceiros_Filtro();

        /// <summary>
        /// Replaced by a new list at the start of each Atualizar_Grid call, so a list reference
        /// taken before a reload keeps the old rows.
        /// </summary>
        public List<Manutencao_Nota_Terceiros_Analitico_GridCol> Itens { get; private set; } = new List<Manutencao_Nota_Terceiros_Analitico_GridCol>();

        public Manutencao_Nota_Terceiros_Analitico(BriveVan.Objetos.clsSessao objSessao) : base(objSessao)
        {
        }

        public Manutencao_Nota_Terceiros_Analitico(BriveVan.Objetos.clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Manutencao_Nota_Terceiros_Analitico(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Returns null on success or the caught exception on failure. The token is read only
        /// inside the exception filter, so it does not stop the procedure or the mapping loop. If
        /// the token was already cancelled when an error arrives, that error is wrapped in an
        /// OperationCanceledException, with the original error as the inner exception.
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {

                this.Itens = new List<Manutencao_Nota_Terceiros_Analitico_GridCol>();

                CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_Negocios_Manutencao_Nota_Terceiros_Analitico_Atualizar_Grid");

                // A null Filial sends DBNull, so no branch filter applies; otherwise its ID is
                // sent as Char.
                if (this.Filtros.Filial is object)
                {
                    SP.Adicionar_Parametro("@fiin_site", SqlDbType.Char, this.Filtros.Filial.ID);
                }
                else
                {
                    SP.Adicionar_Parametro("@fiin_site", SqlDbType.Char, DBNull.Value);
                }

                // The supplier list is sent only when Tipo_Emitente is Fornecedor, and the client
                // list below only when it is Cliente, so at most one of the two is non-null. A
                // filled list for the other emitter type is ignored. Each list string is passed
                // whole as one VarChar value.
                if ((this.Filtros.Fornecedor_SQL_IN.IsNullOrWhiteSpace()) == false && this.Filtros.Tipo_Emitente == Nota_Terceiros_Filtro.eTipo_Emitente.Fornecedor)
                {
                    SP.Adicionar_Parametro("@fiin_dist_fkey_in", SqlDbType.VarChar, this.Filtros.Fornecedor_SQL_IN);
                }
                else
                {
                    SP.Adicionar_Parametro("@fiin_dist_fkey_in", SqlDbType.VarChar, DBNull.Value);
                }

                if ((this.Filtros.Cliente_SQL_IN.IsNullOrWhiteSpace()) == false && this.Filtros.Tipo_Emitente == Nota_Terceiros_Filtro.eTipo_Emitente.Cliente)
                {
                    SP.Adicionar_Parametro("@fiin_cust_fkey_in", SqlDbType.VarChar, this.Filtros.Cliente_SQL_IN);
                }
                else
                {
                    SP.Adicionar_Parametro("@fiin_cust_fkey_in", SqlDbType.VarChar, DBNull.Value);
                }

                // The enum goes as its int value in a TinyInt: Emissao gives 0 and Entrada gives
                // 1, telling the procedure which date the range applies to.
                SP.Adicionar_Parametro("@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32(this.Filtros.Tipo_Data));

                // Data_Preenchida alone decides whether a range is sent; when it is false, both
                // bounds are DBNull whatever the dates hold. When it is true, both dates must be
                // set, since their default DateTime.MinValue lies before the earliest value the
                // SQL DateTime type accepts.
                if (this.Filtros.Data_Preenchida == true)
                {
                    SP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, this.Filtros.Data_Inicial);
                    SP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, this.Filtros.Data_Final);
                }
                else
                {
                    SP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    SP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                }

                // This and each later text filter use IsNullOrWhiteSpace, so a value of only
                // spaces counts as unset and sends DBNull.
                if ((this.Filtros.Serie.IsNullOrWhiteSpace()) == false)
                {
                    SP.Adicionar_Parametro("@fiin_type", SqlDbType.VarChar, this.Filtros.Serie);
                }
                else
                {
                    SP.Adicionar_Parametro("@fiin_type", SqlDbType.VarChar, DBNull.Value);
                }

                if ((this.Filtros.Numero.IsNullOrWhiteSpace()) == false)
                { 
                    // The number is passed through Texto.Preencher_Zeros with a length of 10
                    // before being sent.
                    SP.Adicionar_Parametro("@fiin_code", SqlDbType.VarChar, Texto.Preencher_Zeros(this.Filtros.Numero, 10));
                }
                else
                {
                    SP.Adicionar_Parametro("@fiin_code", SqlDbType.VarChar, DBNull.Value);
                }

                if ((this.Filtros.Arquivo.IsNullOrWhiteSpace()) == false)
                {
                    SP.Adicionar_Parametro("@fiin_doc_arquivo", SqlDbType.VarChar, this.Filtros.Arquivo);
                }
                else
                {
                    SP.Adicionar_Parametro("@fiin_doc_arquivo", SqlDbType.VarChar, DBNull.Value);
                }

                if ((this.Filtros.Produtos_SQL_IN.IsNullOrWhiteSpace()) == false)
                {
                    SP.Adicionar_Parametro("@fiit_prod_fkey_in", SqlDbType.VarChar, this.Filtros.Produtos_SQL_IN);
                }
                else
                {
                    SP.Adicionar_Parametro("@fiit_prod_fkey_in", SqlDbType.VarChar, DBNull.Value);
                }

                if ((this.Filtros.Pedido_Origem.IsNullOrWhiteSpace()) == false)
                {
                    SP.Adicionar_Parametro("@buyo_docu_numb", SqlDbType.VarChar, this.Filtros.Pedido_Origem);
                }
                else
                {
                    SP.Adicionar_Parametro("@buyo_docu_numb", SqlDbType.VarChar, DBNull.Value);
                }

                if ((this.Filtros.CFOP.IsNullOrWhiteSpace()) == false)
                {
                    SP.Adicionar_Parametro("@fiit_clas_fkey", SqlDbType.VarChar, this.Filtros.CFOP);
                }
                else
                {
                    SP.Adicionar_Parametro("@fiit_clas_fkey", SqlDbType.VarChar, DBNull.Value);
                }

                if ((this.Filtros.Lote.IsNullOrWhiteSpace()) == false)
                {
                    SP.Adicionar_Parametro("@klot_lote_numero_fkey", SqlDbType.VarChar, this.Filtros.Lote);
                }
                else
                {
                    SP.Adicionar_Parametro("@klot_lote_numero_fkey", SqlDbType.VarChar, DBNull.Value);
                }

                SP.Adicionar_Parametro("@Quarentena", SqlDbType.Bit, this.Filtros.Apenas_Quarentena_Requisitos);
                SP.Adicionar_Parametro("@Auditoria_SPED", SqlDbType.TinyInt, Convert.ToInt32(this.Filtros.Auditoria_SPED));

                // A null Tipo_Movimento sends DBNull; otherwise its ID is sent as Char.
                if (this.Filtros.Tipo_Movimento is object)
                {
                    SP.Adicionar_Parametro("@fiit_moty_fkey", SqlDbType.Char, this.Filtros.Tipo_Movimento.ID);
                }
                else
                {
                    SP.Adicionar_Parametro("@fiit_moty_fkey", SqlDbType.Char, DBNull.Value);
                }

                if ((this.Filtros.Serie_Modelo.IsNullOrWhiteSpace()) == false)
                {
                    SP.Adicionar_Parametro("@fiin_fimo_fkey", SqlDbType.VarChar, this.Filtros.Serie_Modelo);
                }
                else
                {
                    SP.Adicionar_Parametro("@fiin_fimo_fkey", SqlDbType.VarChar, DBNull.Value);
                }

                // Runs the procedure on the base-class connection; results are then read from
                // SP.Retorno_DataSet, and only its first table is used.
                this.myConexao.Carregar_Stored_Procedure(SP);

                // Every column is read by name, so a column missing from the result throws here.
                // String columns use ToString, which turns DBNull into an empty string.
                // Convert.ToDecimal, ToInt32 and ToDateTime throw on DBNull, and GridCol_Entrada
                // is the only column tested for null.
                foreach (DataRow row in SP.Retorno_DataSet.Tables[0].Rows)
                {
                    var item = new Manutencao_Nota_Terceiros_Analitico_GridCol();
                    item.GridCol_ID = Convert.ToInt32(row["GridCol_ID"]);
                    item.GridCol_Fiin_Pkey = row["GridCol_Fiin_Pkey"].ToString();
                    item.GridCol_Fiit_Pkey = row["GridCol_Fiit_Pkey"].ToString();
                    item.GridCol_Dist_Fkey = row["GridCol_Dist_Fkey"].ToString();
                    item.GridCol_Prod_Fkey = row["GridCol_Prod_Fkey"].ToString();
                    item.GridCol_Numero = row["GridCol_Numero"].ToString();
                    item.GridCol_Emissao = Convert.ToDateTime(row["GridCol_Emissao"]);

                    // When the entry date is null, the item keeps its default DateTime.MinValue,
                    // which readers can test to tell that no entry date exists.
                    if ((row["GridCol_Entrada"].Equals(DBNull.Value)) == false)
                    {
                        item.GridCol_Entrada = Convert.ToDateTime(row["GridCol_Entrada"]);
                    }

                    item.GridCol_Movimento = row["GridCol_Movimento"].ToString();
                    item.GridCol_Emitente = row["GridCol_Emitente"].ToString();
                    item.GridCol_Emitente_Codigo = row["GridCol_Emitente_Codigo"].ToString();
                    item.GridCol_Emitente_CPF_CNPJ = row["GridCol_Emitente_CPF_CNPJ"].ToString();
                    item.GridCol_Especie_Emitente = row["GridCol_Especie_Emitente"].ToString();
                    item.GridCol_Codigo = row["GridCol_Codigo"].ToString();
                    item.GridCol_Descricao = row["GridCol_Descricao"].ToString();
                    item.GridCol_Fantasia = row["GridCol_Fantasia"].ToString();
                    item.GridCol_Fabricante = row["GridCol_Fabricante"].ToString();
                    item.GridCol_CFOP = row["GridCol_CFOP"].ToString();
                    item.GridCol_UN = row["GridCol_UN"].ToString();
                    item.GridCol_Quantidade = Convert.ToDecimal(row["GridCol_Quantidade"]);
                    item.GridCol_Preco_Unitario = Convert.ToDecimal(row["GridCol_Preco_Unitario"]);
                    item.GridCol_Total = Convert.ToDecimal(row["GridCol_Total"]);
                    item.GridCol_Perc_ICMS = Convert.ToDecimal(row["GridCol_Perc_ICMS"]);
                    item.GridCol_Perc_Base_ICMS = Convert.ToDecimal(row["GridCol_Perc_Base_ICMS"]);
                    item.GridCol_Perc_IPI = Convert.ToDecimal(row["GridCol_Perc_IPI"]);
                    item.GridCol_Pendente_Recebimento = Convert.ToDecimal(row["GridCol_Pendente_Recebimento"]);
                    item.GridCol_Recebido = Convert.ToDecimal(row["GridCol_Recebido"]);
                    item.GridCol_Familia_N1 = row["GridCol_Familia_N1"].ToString();
                    item.GridCol_Familia_N2 = row["GridCol_Familia_N2"].ToString();
                    item.GridCol_Familia_N3 = row["GridCol_Familia_N3"].ToString();
                    item.GridCol_Valor_ICMS_ST = Convert.ToDecimal(row["GridCol_Valor_ICMS_ST"]);
                    item.GridCol_Localizacao = row["GridCol_Localizacao"].ToString();
                    item.GridCol_Valor_IPI = Convert.ToDecimal(row["GridCol_Valor_IPI"]);
                    item.GridCol_Custo_Unitario = Convert.ToDecimal(row["GridCol_Custo_Unitario"]);
                    item.GridCol_Custo_Reposicao_Atual = Convert.ToDecimal(row["GridCol_Custo_Reposicao_Atual"]);
                    item.GridCol_Serie = row["GridCol_Serie"].ToString();
                    item.GridCol_Arquivo = row["GridCol_Arquivo"].ToString();
                    item.GridCol_Qtde_Ref = Convert.ToDecimal(row["GridCol_Qtde_Ref"]);
                    item.GridCol_Qtde_Ref_Pendente = Convert.ToDecimal(row["GridCol_Qtde_Ref_Pendente"]);
                    item.GridCol_RQD = row["GridCol_RQD"].ToString();
                    item.GridCol_Tipo_Fornecedor = row["GridCol_Tipo_Fornecedor"].ToString();
                    item.GridCol_NCM = row["GridCol_NCM"].ToString();
                    item.GridCol_SPED_Tipo = row["GridCol_SPED_Tipo"].ToString();
                    item.GridCol_Codigo_Fornecedor = row["GridCol_Codigo_Fornecedor"].ToString();
                    item.GridCol_Descricao_Fornecedor = row["GridCol_Descricao_Fornecedor"].ToString();
                    item.GridCol_Observacao_Nota = row["GridCol_Observacao_Nota"].ToString();
                    item.GridCol_Pedido_Compra = row["GridCol_Pedido_Compra"].ToString();
                    // Entrega_Dias must be non-null and fit an int, or the whole load fails at
                    // this row.
                    item.GridCol_Entrega_Dias = Convert.ToInt32(row["GridCol_Entrega_Dias"]);

                    this.Itens.Add(item);
                }

                return null;

            }
            catch (Exception ex) when (token.IsCancellationRequested == true)
            {
                // The message is fixed; the underlying cause stays reachable through
                // InnerException.
                return new OperationCanceledException("Operacao cancelada", ex, token);
            }
            catch (Exception ex)
            {
                // Any other failure, including SQL and conversion errors, is handed back as it is,
                // and Itens keeps whatever rows were added before it.
                return ex;
            }
        }

    }
}
