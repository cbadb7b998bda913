/*
 * Loads the accounts-payable grid: Atualizar_Grid turns every property of Filtros into one
 * stored-procedure parameter, runs the procedure on the connection held by the base class and maps
 * each returned row into a Manutencao_Titulo_Pagar_Sintetico_GridCol added to Itens. Callers set
 * the Filtros properties first, because they are read only when Atualizar_Grid runs. Errors are
 * returned rather than thrown, so callers must check the result for null. The cancellation token
 * is read only after an exception, to decide how that exception is reported.
 */
using EVRANO;
using CALTARIX.Std.Extensions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace BriveVan.Negocios.Financeiro.Titulo_Pagar
{
    /// <summary>
    /// Camada de negócios da Manutenção dos títulos a Pagar agrupados por Fornecedor.
    /// </summary>
    public class Manutencao_Titulo_Pagar_Sintetico : ClasseBaseConexao
    {
        /// <summary>
        /// Instância de filtros para aplicar na pesquisa de títulos a pagar.
        /// </summary>
        public Titulo_Pagar_Filtro Filtros
        {
            // Retorna a instância dos filtros.
            get { return this.myFiltros; }
        }
        /// <summary>
        /// Created once per instance and exposed through a getter with no setter, so callers change
        /// its properties rather than replace it. Until they do, the Titulo_Pagar_Filtro defaults
        /// apply: emission date type, empty texts and all position flags false.
        /// </summary>
        private Titulo_Pagar_Filtro myFiltros = new Titulo_Pagar_Filtro();

        /// <summary>
        /// Define os itens do grid.
        /// </summary>
        public List<Manutencao_Titulo_Pagar_Sintetico_GridCol> Itens { get; private set; } = new System.Collections.Generic.List<Manutencao_Titulo_Pagar_Sintetico_GridCol>();

        #region Construtores

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="objSessao">Sessão de login.</param>
        public Manutencao_Titulo_Pagar_Sintetico(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="objSessao">Sessão</param>
        /// <param name="sString_Conexao">Stirng de Conexão</param>
        public Manutencao_Titulo_Pagar_Sintetico(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="objSessao">Sessão</param>
        /// <param name="objConexao">Conexão Existente</param>
        public Manutencao_Titulo_Pagar_Sintetico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        /// <summary>
        /// Atualiza os itens do grid.
        /// </summary>
        /// <returns>Retorna qualquer erro encontrado.</returns>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            // Itens is replaced with an empty list before the query, so earlier results are always
            // discarded. If a row fails to convert partway through, Itens keeps only the rows
            // added before the failure, and the exception is returned.
            try
            {
                // Nova instância de itens.
                this.Itens = new System.Collections.Generic.List<Manutencao_Titulo_Pagar_Sintetico_GridCol>();

                // Nova instância da SP
                Stored_Procedure oSP = new Stored_Procedure("sp_Manutencao_Titulo_Pagar_Sintetico_Atualiar_Grid");
                
                #region Adiciona os filtros na SP

                // Definição da filial
                if (this.Filtros.Filial != null) oSP.Adicionar_Parametro("@topa_site", SqlDbType.Char, this.Filtros.Filial.ID); else oSP.Adicionar_Parametro("@topa_site", SqlDbType.Char, DBNull.Value);

                // Definição dos Fornecedores
                if (!this.Filtros.Fornecedores_SQL_IN.IsNullOrWhiteSpace()) oSP.Adicionar_Parametro("@topa_dist_fkey_in", SqlDbType.VarChar, this.Filtros.Fornecedores_SQL_IN); else oSP.Adicionar_Parametro("@topa_dist_fkey_in", SqlDbType.VarChar, DBNull.Value);

                // Definição do Tipo de Data.
                oSP.Adicionar_Parametro("@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Data));

                // Definição dataperíodo.
                if (this.Filtros.Data_Preenchida)
                {
                    // Both dates are sent only when Data_Preenchida is true. Anyone who sets that
                    // flag must also set both dates, because their default DateTime.MinValue is
                    // earlier than any value the SQL datetime type can hold.
                    oSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, this.Filtros.Data_Inicial);
                    // The tipo-data parameter above decides which date column this range applies
                    // to. For example, Quitacao (2) filters by the payoff date.
                    oSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, this.Filtros.Data_Final);
                }
                else
                {
                    // With Data_Preenchida false, both parameters are NULL even when dates were
                    // assigned. For example, setting only Data_Inicial has no effect on the query.
                    oSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    // Both bounds are always NULL together, so the procedure never receives a
                    // range with only one end.
                    oSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                }

                // Texto Parcial Documento
                if (!this.Filtros.Texto_Parcial_Documento.IsNullOrWhiteSpace()) oSP.Adicionar_Parametro("@topa_docu_numb", SqlDbType.VarChar, this.Filtros.Texto_Parcial_Documento); else oSP.Adicionar_Parametro("@topa_docu_numb", SqlDbType.VarChar, DBNull.Value);

                // Texto Parcial Descrição
                if (!this.Filtros.Texto_Parcial_Descricao.IsNullOrWhiteSpace()) oSP.Adicionar_Parametro("@topa_desc", SqlDbType.VarChar, this.Filtros.Texto_Parcial_Descricao); else oSP.Adicionar_Parametro("@topa_desc", SqlDbType.VarChar, DBNull.Value);

                // Texto Parcial Observações
                if (!this.Filtros.Texto_Parcial_Observacoes.IsNullOrWhiteSpace()) oSP.Adicionar_Parametro("@topa_memo", SqlDbType.VarChar, this.Filtros.Texto_Parcial_Observacoes); else oSP.Adicionar_Parametro("@topa_memo", SqlDbType.VarChar, DBNull.Value);

                // Texto Pargal Pagador
                if (!this.Filtros.Texto_Parcial_Pagador.IsNullOrWhiteSpace()) oSP.Adicionar_Parametro("@dist_desc", SqlDbType.VarChar, this.Filtros.Texto_Parcial_Pagador); else oSP.Adicionar_Parametro("@dist_desc", SqlDbType.VarChar, DBNull.Value);

                // Apenas parciais
                oSP.Adicionar_Parametro("@Apenas_Posicao_Parcial", SqlDbType.Bit, this.Filtros.Apenas_Posicao_Parcial);

                // Apenas pendentes
                oSP.Adicionar_Parametro("@Apenas_Posicao_Pendentes", SqlDbType.Bit, this.Filtros.Apenas_Posicao_Pendentes);

                // Apenas_Posicao_Liquidado
                oSP.Adicionar_Parametro("@Apenas_Posicao_Liquidado", SqlDbType.Bit, this.Filtros.Apenas_Posicao_Liquidado);

                // Conta Fluxo de Caixa
                if (this.Filtros.Conta_Fluxo_Caixa != null) oSP.Adicionar_Parametro("@topa_cafl_fkey", SqlDbType.Char, this.Filtros.Conta_Fluxo_Caixa.ID); else oSP.Adicionar_Parametro("@topa_cafl_fkey", SqlDbType.Char, DBNull.Value);

                // Definição dos Centros de Custo
                if (!this.Filtros.Centros_Custo_SQL_IN.IsNullOrWhiteSpace()) oSP.Adicionar_Parametro("@account_pkey_in", SqlDbType.VarChar, this.Filtros.Centros_Custo_SQL_IN); else oSP.Adicionar_Parametro("@account_pkey_in", SqlDbType.VarChar, DBNull.Value);

                // Definição da carteira.
                if (this.Filtros.Carteira != null) oSP.Adicionar_Parametro("@topa_acpo_fkey", SqlDbType.Char, this.Filtros.Carteira.ID); else oSP.Adicionar_Parametro("@topa_acpo_fkey", SqlDbType.Char, DBNull.Value);

                // Definição da forma de pagamento.
                if (this.Filtros.Tipo_Pagamento != null) oSP.Adicionar_Parametro("@topa_acpa_fkey", SqlDbType.Char, this.Filtros.Tipo_Pagamento.ID); else oSP.Adicionar_Parametro("@topa_acpa_fkey", SqlDbType.Char, DBNull.Value);

                #endregion

                // Carregar SP
                myConexao.Carregar_Stored_Procedure(oSP);

                // Percorrer as linhas do grid.
                foreach (DataRow oRow in oSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Cria uma instância de item do grid
                    Manutencao_Titulo_Pagar_Sintetico_GridCol item = new Manutencao_Titulo_Pagar_Sintetico_GridCol();

                    // The column names must match the procedure's result set exactly, because a
                    // missing column makes the indexer throw. ToString on a DBNull value yields an
                    // empty string, so NULL is tolerated in the text columns.
                    item.GridCol_Pkey = oRow["GridCol_Pkey"].ToString();
                    // Convert.ToInt32 throws on DBNull, so Auditado and Eventos must come back
                    // non-null.
                    item.GridCol_Auditado = Convert.ToInt32(oRow["GridCol_Auditado"]);
                    item.GridCol_Eventos = Convert.ToInt32(oRow["GridCol_Eventos"]);
                    // Convert.ToDateTime also throws on DBNull, so a NULL emission date stops the
                    // load with an error and no longer skips the row.
                    item.GridCol_Emissao = Convert.ToDateTime(oRow["GridCol_Emissao"]);
                    item.GridCol_Fornecedor_Rzs = oRow["GridCol_Fornecedor_Rzs"].ToString();
                    item.GridCol_Fornecedor_Fantasia = oRow["GridCol_Fornecedor_Fantasia"].ToString();
                    // Vencimento follows the same non-null rule as the other date columns.
                    item.GridCol_Vencimento = Convert.ToDateTime(oRow["GridCol_Vencimento"]);
                    item.GridCol_Documento = oRow["GridCol_Documento"].ToString();
                    item.GridCol_Descricao = oRow["GridCol_Descricao"].ToString();
                    item.GridCol_Valor_Emissao = Convert.ToDouble(oRow["GridCol_Valor_Emissao"]);
                    item.GridCol_Valor_Liquido = Convert.ToDouble(oRow["GridCol_Valor_Liquido"]);
                    item.GridCol_Valor_Quitado = Convert.ToDouble(oRow["GridCol_Valor_Quitado"]);
                    // A title with no original due date would make this conversion throw and end
                    // the loop.
                    item.GridCol_Vencto_Original = Convert.ToDateTime(oRow["GridCol_Vencto_Original"]);
                    item.GridCol_Banco_Portador = oRow["GridCol_Banco_Portador"].ToString();
                    item.GridCol_Plano_Conta = oRow["GridCol_Plano_Conta"].ToString();
                    item.GridCol_Grupo_Plano_Conta = oRow["GridCol_Grupo_Plano_Conta"].ToString();
                    // Carteira, Tipo_Pagamento and Centro arrive as display text, not as objects,
                    // so the filter objects above are not rebuilt from them.
                    item.GridCol_Carteira = oRow["GridCol_Carteira"].ToString();
                    item.GridCol_Tipo_Pagamento = oRow["GridCol_Tipo_Pagamento"].ToString();
                    item.GridCol_Centro = oRow["GridCol_Centro"].ToString();
                    // Surcharges and discounts must be non-null numbers, just like the other value
                    // columns.
                    item.GridCol_Acrescimos = Convert.ToDouble(oRow["GridCol_Acrescimos"]);
                    item.GridCol_Descontos = Convert.ToDouble(oRow["GridCol_Descontos"]);
                    item.GridCol_Observacoes = oRow["GridCol_Observacoes"].ToString();
                    // The branch is read as text, so an empty string here means the column was
                    // NULL.
                    item.GridCol_Filial = oRow["GridCol_Filial"].ToString();

                    // Adiciona o item a lista de itens.
                    this.Itens.Add(item);
                }
                
                // Retorno OK
                return null;
            }
            catch (Exception ex) when (token.IsCancellationRequested)
            {
                // This filtered clause must stay before the general catch. When cancellation was
                // requested, whatever failed is wrapped as OperationCanceledException, with the
                // original exception kept as the inner exception and the token attached.
                return new OperationCanceledException("Operação cancelada", ex, token);
            }
            catch (Exception e)
            {
                // Any other failure is returned unchanged, with no retry. Itens may still be
                // partially filled at this point.
                return e;
            }
        }
    }
}
