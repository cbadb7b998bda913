/*
 * Loads item rows of third-party invoices for a grid. Atualizar_Grid turns the Filtros object into
 * the parameters of one stored procedure and runs it through myConexao, inherited from
 * ClasseBaseConexao. It then maps each row of the first result table to a
 * Manutencao_Nota_Terceiros_Analitico_GridCol and appends it to Itens. Callers fill Filtros, whose
 * reference never changes, before calling Atualizar_Grid, then read Itens. Failures are returned
 * rather than thrown: null means success, and an exception caught while the token is cancelled is
 * wrapped in an OperationCanceledException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;

using BriveVan.Objetos;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
    public class Manutencao_Nota_Terceiros_Analitico: ClasseBaseConexao
    {
        /// <summary>
        /// Replaced by a new list at the start of every Atualizar_Grid call, so a reference taken
        /// earlier keeps the old rows. The private setter means only this class can swap it.
        /// </summary>
        public List<Manutencao_Nota_Terceiros_Analitico_GridCol> Itens { get; private set; } = new List<Manutencao_Nota_Terceiros_Analitico_GridCol>();

        /// <summary>
        /// Read-only over myFiltros: callers change the filter's properties in place, and the same
        /// instance is read on every refresh.
        /// </summary>
        public Nota_Terceiros_Filtro Filtros { get => myFiltros; }
        private Nota_Terceiros_Filtro myFiltros = new Nota_Terceiros_Filtro();

        /// <summary>
        /// Each constructor passes the session, plus either a connection string or an existing
        /// ConexaoSqlClient, straight to the base class.
        /// </summary>
        public Manutencao_Nota_Terceiros_Analitico(clsSessao objSessao):
            base(objSessao)
        {
        }

        public Manutencao_Nota_Terceiros_Analitico(clsSessao objSessao, string sString_Conexao):
            base(objSessao, sString_Conexao)
        {
        }

        public Manutencao_Nota_Terceiros_Analitico(clsSessao objSessao, ConexaoSqlClient objConexao):
            base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Every parameter is added on each call, with DBNull.Value for an unused filter, so the
        /// procedure always gets the full list. The token is not passed to the database call and is
        /// only checked once an exception is caught. A cancellation with no exception still returns
        /// null and a full list.
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                // Reset first, so after a failure Itens holds only the rows mapped before the
                // error, or none if the procedure call itself failed.
                Itens = new List<Manutencao_Nota_Terceiros_Analitico_GridCol>();

                Stored_Procedure myProc = new Stored_Procedure("sp_Negocios_Manutencao_Nota_Terceiros_Analitico_Atualizar_Grid");

                // A missing Filial sends DBNull.Value, the null parameter used by every unset
                // filter below.
                if (Filtros.Filial != null)
                    myProc.Adicionar_Parametro("@fiin_site", SqlDbType.Char, Filtros.Filial.ID);
                else
                    myProc.Adicionar_Parametro("@fiin_site", SqlDbType.Char, DBNull.Value);

                // The supplier list is sent only when the emitter type is Fornecedor. With any
                // other type a filled Fornecedor_SQL_IN is ignored. Example: Tipo_Emitente Cliente
                // with both lists filled sends only @fiin_cust_fkey_in.
                if (!Filtros.Fornecedor_SQL_IN.IsNullOrWhiteSpace() &&
                    Filtros.Tipo_Emitente == Nota_Terceiros_Filtro.eTipo_Emitente.Fornecedor)
                    myProc.Adicionar_Parametro("@fiin_dist_fkey_in", SqlDbType.VarChar, Filtros.Fornecedor_SQL_IN);
                else
                    myProc.Adicionar_Parametro("@fiin_dist_fkey_in", SqlDbType.VarChar, DBNull.Value);

                // Mirrors the supplier rule: the customer list counts only when the emitter type
                // is Cliente.
                if (!Filtros.Cliente_SQL_IN.IsNullOrWhiteSpace() &&
                    Filtros.Tipo_Emitente == Nota_Terceiros_Filtro.eTipo_Emitente.Cliente)
                    myProc.Adicionar_Parametro("@fiin_cust_fkey_in", SqlDbType.VarChar, Filtros.Cliente_SQL_IN);
                else
                    myProc.Adicionar_Parametro("@fiin_cust_fkey_in", SqlDbType.VarChar, DBNull.Value);

                // The enum is converted to its integer and sent as TinyInt, so its numeric values
                // must fit the range 0 to 255.
                myProc.Adicionar_Parametro("@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Data));

                // Both dates travel together. When Data_Preenchida is false, neither is sent,
                // whatever Data_Inicial and Data_Final hold.
                if (Filtros.Data_Preenchida)
                {
                    myProc.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Filtros.Data_Inicial);
                    myProc.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Filtros.Data_Final);
                }
                else
                {
                    myProc.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    myProc.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                }

                if (!Filtros.Serie.IsNullOrWhiteSpace())
                    myProc.Adicionar_Parametro("@fiin_type", SqlDbType.VarChar, Filtros.Serie);
                else
                    myProc.Adicionar_Parametro("@fiin_type", SqlDbType.VarChar, DBNull.Value);

                // Numero goes through Texto.Preencher_Zeros with width 10 before it is sent. The
                // other text filters are sent unchanged.
                if (!Filtros.Numero.IsNullOrWhiteSpace())
                    myProc.Adicionar_Parametro("@fiin_code", SqlDbType.VarChar, Texto.Preencher_Zeros(Filtros.Numero, 10));
                else
                    myProc.Adicionar_Parametro("@fiin_code", SqlDbType.VarChar, DBNull.Value);

                if (!Filtros.Arquivo.IsNullOrWhiteSpace())
                    myProc.Adicionar_Parametro("@fiin_doc_arquivo", SqlDbType.VarChar, Filtros.Arquivo);
                else
                    myProc.Adicionar_Parametro("@fiin_doc_arquivo", SqlDbType.VarChar, DBNull.Value);

                if (!Filtros.Produtos_SQL_IN.IsNullOrWhiteSpace())
                    myProc.Adicionar_Parametro("@fiit_prod_fkey_in", SqlDbType.VarChar, Filtros.Produtos_SQL_IN);
                else
                    myProc.Adicionar_Parametro("@fiit_prod_fkey_in", SqlDbType.VarChar, DBNull.Value);

                if (!Filtros.Pedido_Origem.IsNullOrWhiteSpace())
                    myProc.Adicionar_Parametro("@buyo_docu_numb", SqlDbType.VarChar, Filtros.Pedido_Origem);
                else
                    myProc.Adicionar_Parametro("@buyo_docu_numb", SqlDbType.VarChar, DBNull.Value);

                if (!Filtros.CFOP.IsNullOrWhiteSpace())
                    myProc.Adicionar_Parametro("@fiit_clas_fkey", SqlDbType.VarChar, Filtros.CFOP);
                else
                    myProc.Adicionar_Parametro("@fiit_clas_fkey", SqlDbType.VarChar, DBNull.Value);

                if (!Filtros.Lote.IsNullOrWhiteSpace())
                    myProc.Adicionar_Parametro("@klot_lote_numero_fkey", SqlDbType.VarChar, Filtros.Lote);
                else
                    myProc.Adicionar_Parametro("@klot_lote_numero_fkey", SqlDbType.VarChar, DBNull.Value);

                // Sent as a bit on every call, with no null option, unlike most filters here.
                myProc.Adicionar_Parametro("@Quarentena", SqlDbType.Bit, Filtros.Apenas_Quarentena_Requisitos);
                // Same TinyInt rule as Tipo_Data: the enum's integer value must fit 0 to 255.
                myProc.Adicionar_Parametro("@Auditoria_SPED", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Auditoria_SPED));

                if (Filtros.Tipo_Movimento != null)
                    myProc.Adicionar_Parametro("@fiit_moty_fkey", SqlDbType.Char, Filtros.Tipo_Movimento.ID);
                else
                    myProc.Adicionar_Parametro("@fiit_moty_fkey", SqlDbType.Char, DBNull.Value);

                if (!Filtros.Serie_Modelo.IsNullOrWhiteSpace())
                    myProc.Adicionar_Parametro("@fiin_fimo_fkey", SqlDbType.VarChar, Filtros.Serie_Modelo);
                else
                    myProc.Adicionar_Parametro("@fiin_fimo_fkey", SqlDbType.VarChar, DBNull.Value);

                // Runs the procedure; its results are then read from myProc.Retorno_DataSet.
                myConexao.Carregar_Stored_Procedure(myProc);

                // Only the first result table is read. An empty table leaves Itens empty and still
                // returns null.
                foreach (DataRow myRow in myProc.Retorno_DataSet.Tables[0].Rows)
                {
                    Manutencao_Nota_Terceiros_Analitico_GridCol myGridCol = new Manutencao_Nota_Terceiros_Analitico_GridCol();

                    // Numeric and date columns go through Convert, which throws
                    // InvalidCastException on DBNull, so a null in any of them stops the load at
                    // that row. Text columns use ToString, which turns DBNull into an empty
                    // string.
                    myGridCol.GridCol_ID = Convert.ToInt32(myRow["GridCol_ID"]);
                    myGridCol.GridCol_Fiin_Pkey = myRow["GridCol_Fiin_Pkey"].ToString();
                    myGridCol.GridCol_Fiit_Pkey = myRow["GridCol_Fiit_Pkey"].ToString();
                    myGridCol.GridCol_Dist_Fkey = myRow["GridCol_Dist_Fkey"].ToString();
                    myGridCol.GridCol_Prod_Fkey = myRow["GridCol_Prod_Fkey"].ToString();
                    myGridCol.GridCol_Numero = myRow["GridCol_Numero"].ToString();
                    myGridCol.GridCol_Emissao = Convert.ToDateTime(myRow["GridCol_Emissao"]);

                    // GridCol_Entrada is the only column checked for DBNull. When it is null, the
                    // property keeps the value the new GridCol object was created with.
                    if (!myRow["GridCol_Entrada"].Equals(DBNull.Value))
                        myGridCol.GridCol_Entrada = Convert.ToDateTime(myRow["GridCol_Entrada"]);

                    myGridCol.GridCol_Movimento = myRow["GridCol_Movimento"].ToString();
                    myGridCol.GridCol_Emitente = myRow["GridCol_Emitente"].ToString();
                    myGridCol.GridCol_Emitente_Codigo = myRow["GridCol_Emitente_Codigo"].ToString();
                    myGridCol.GridCol_Emitente_CPF_CNPJ = myRow["GridCol_Emitente_CPF_CNPJ"].ToString();
                    myGridCol.GridCol_Especie_Emitente = myRow["GridCol_Especie_Emitente"].ToString();
                    myGridCol.GridCol_Codigo = myRow["GridCol_Codigo"].ToString();
                    myGridCol.GridCol_Descricao = myRow["GridCol_Descricao"].ToString();
                    myGridCol.GridCol_Fantasia = myRow["GridCol_Fantasia"].ToString();
                    myGridCol.GridCol_Fabricante = myRow["GridCol_Fabricante"].ToString();
                    myGridCol.GridCol_CFOP = myRow["GridCol_CFOP"].ToString();
                    myGridCol.GridCol_UN = myRow["GridCol_UN"].ToString();
                    myGridCol.GridCol_Quantidade = Convert.ToDecimal(myRow["GridCol_Quantidade"]);
                    myGridCol.GridCol_Preco_Unitario = Convert.ToDecimal(myRow["GridCol_Preco_Unitario"]);
                    myGridCol.GridCol_Total = Convert.ToDecimal(myRow["GridCol_Total"]);
                    myGridCol.GridCol_Perc_ICMS = Convert.ToDecimal(myRow["GridCol_Perc_ICMS"]);
                    myGridCol.GridCol_Perc_Base_ICMS = Convert.ToDecimal(myRow["GridCol_Perc_Base_ICMS"]);
                    myGridCol.GridCol_Perc_IPI = Convert.ToDecimal(myRow["GridCol_Perc_IPI"]);
                    myGridCol.GridCol_Pendente_Recebimento = Convert.ToDecimal(myRow["GridCol_Pendente_Recebimento"]);
                    myGridCol.GridCol_Recebido = Convert.ToDecimal(myRow["GridCol_Recebido"]);
                    myGridCol.GridCol_Familia_N1 = myRow["GridCol_Familia_N1"].ToString();
                    myGridCol.GridCol_Familia_N2 = myRow["GridCol_Familia_N2"].ToString();
                    myGridCol.GridCol_Familia_N3 = myRow["GridCol_Familia_N3"].ToString();
                    myGridCol.GridCol_Valor_ICMS_ST = Convert.ToDecimal(myRow["GridCol_Valor_ICMS_ST"]);
                    myGridCol.GridCol_Localizacao = myRow["GridCol_Localizacao"].ToString();
                    myGridCol.GridCol_Valor_IPI = Convert.ToDecimal(myRow["GridCol_Valor_IPI"]);
                    myGridCol.GridCol_Custo_Unitario = Convert.ToDecimal(myRow["GridCol_Custo_Unitario"]);
                    myGridCol.GridCol_Custo_Reposicao_Atual = Convert.ToDecimal(myRow["GridCol_Custo_Reposicao_Atual"]);
                    myGridCol.GridCol_Serie = myRow["GridCol_Serie"].ToString();
                    myGridCol.GridCol_Arquivo = myRow["GridCol_Arquivo"].ToString();
                    myGridCol.GridCol_Qtde_Ref = Convert.ToDecimal(myRow["GridCol_Qtde_Ref"]);
                    myGridCol.GridCol_Qtde_Ref_Pendente = Convert.ToDecimal(myRow["GridCol_Qtde_Ref_Pendente"]);
                    myGridCol.GridCol_RQD = myRow["GridCol_RQD"].ToString();
                    myGridCol.GridCol_Tipo_Fornecedor = myRow["GridCol_Tipo_Fornecedor"].ToString();
                    myGridCol.GridCol_NCM = myRow["GridCol_NCM"].ToString();
                    myGridCol.GridCol_SPED_Tipo = myRow["GridCol_SPED_Tipo"].ToString();
                    myGridCol.GridCol_Codigo_Fornecedor = myRow["GridCol_Codigo_Fornecedor"].ToString();
                    myGridCol.GridCol_Descricao_Fornecedor = myRow["GridCol_Descricao_Fornecedor"].ToString();
                    myGridCol.GridCol_Observacao_Nota = myRow["GridCol_Observacao_Nota"].ToString();
                    myGridCol.GridCol_Pedido_Compra = myRow["GridCol_Pedido_Compra"].ToString();
                    myGridCol.GridCol_Entrega_Dias = Convert.ToInt32(myRow["GridCol_Entrega_Dias"]);

                    Itens.Add(myGridCol);
                }

                // Null tells the caller the load succeeded.
                return null;
            }
            catch (Exception excecao) when (token.IsCancellationRequested)
            {
                // Reached only when the token was already cancelled at the time of the failure.
                // The original exception is kept as the inner exception.
                return new OperationCanceledException("Operacao cancelada", excecao, token);
            }
            catch (Exception excecao)
            {
                // Any other failure is returned as is, not thrown, so the caller must check the
                // return value.
                return excecao;
            }
        }
    }
}
