/*
 * Loads the summary grid of payable titles. Atualizar_Grid turns each Titulo_Pagar_Filtro field
 * into a parameter of one stored procedure and runs it through the inherited connection. It then
 * maps each row of the first result table into a Manutencao_Titulo_Pagar_Sintetico_GridCol and
 * adds it to Itens. Callers set values on Filtros and then call Atualizar_Grid. Each call replaces
 * Itens with a fresh list, so earlier results are dropped. Errors are returned rather than thrown,
 * and null means success.
 */
using CALTARIX.Extensions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace BriveVan.Negocios.Financeiro.Titulo_Pagar
{
    /// <summary>
    /// Keeps the filter and the last loaded rows between calls; myConexao and myUsuario are
    /// inherited from ClasseBaseConexao.
    /// </summary>
    public class Manutencao_Titulo_Pagar_Sintetico : ClasseBaseConexao
    {
        /// <summary>
        /// The filter object itself cannot be replaced. Callers change its properties, so the same
        /// instance carries over from one refresh to the next.
        /// </summary>
        public Titulo_Pagar_Filtro Filtros { get { return myFiltros; } }
        private Titulo_Pagar_Filtro myFiltros = new Titulo_Pagar_Filtro();
        /// <summary>
        /// Only this class can replace the list. Atualizar_Grid swaps in a new list at its start,
        /// so a list a caller obtained earlier is not filled any further.
        /// </summary>
        public List<Manutencao_Titulo_Pagar_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Titulo_Pagar_Sintetico_GridCol>();
        /// <summary>
        /// The three constructors differ only in what they forward to ClasseBaseConexao: the
        /// session alone, the session with a connection string, or the session with an existing
        /// CALTARIX connection.
        /// </summary>
        public Manutencao_Titulo_Pagar_Sintetico(clsSessao objSessao) : base(objSessao)
        {
        }
        public Manutencao_Titulo_Pagar_Sintetico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public Manutencao_Titulo_Pagar_Sintetico(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        /// <summary>
        /// Returns null on success or the caught exception. The token is consulted only once an
        /// exception has occurred. If cancellation was requested by then, the error is wrapped in
        /// an OperationCanceledException that keeps the original as its inner exception.
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                // The list is reset before querying. A failed call therefore leaves Itens empty,
                // or holding only the rows mapped before the failure, and never the previous
                // result.
                Itens = new List<Manutencao_Titulo_Pagar_Sintetico_GridCol>();
                CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_Negocios_Manutencao_Titulo_Pagar_Sintetico_Atualizar_Grid");
                // Every optional filter below follows the same rule. A null object, or a null,
                // empty or whitespace string, is sent as DBNull.Value; otherwise its ID or text is
                // sent.
                if (Filtros.Filial != null)
                {
                    sp.Adicionar_Parametro("@topa_site", System.Data.SqlDbType.Char, Filtros.Filial.ID);
                }
                else
                {
                    sp.Adicionar_Parametro("@topa_site", System.Data.SqlDbType.Char, DBNull.Value);
                }
                if (!Filtros.Fornecedores_SQL_IN.IsNullOrWhiteSpace())
                {
                    sp.Adicionar_Parametro("@topa_dist_fkey_in", System.Data.SqlDbType.VarChar, Filtros.Fornecedores_SQL_IN);
                }
                else
                {
                    sp.Adicionar_Parametro("@topa_dist_fkey_in", System.Data.SqlDbType.VarChar, DBNull.Value);
                }

                // The enum is sent as its ordinal: Vencimento 0, Emissao 1, Quitacao 2. Reordering
                // eTipoData therefore changes what the procedure receives.
                sp.Adicionar_Parametro("@Tipo_Data", System.Data.SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Data));
                // Both dates are sent only when Data_Preenchida is set. Otherwise both go as
                // DBNull, even if Data_Inicial and Data_Final hold real dates.
                if (Filtros.Data_Preenchida)
                {
                    sp.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, Filtros.Data_Inicial);
                    sp.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, Filtros.Data_Final);
                }
                else
                {
                    sp.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, DBNull.Value);
                    sp.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, DBNull.Value);
                }

                if (!Filtros.Texto_Parcial_Documento.IsNullOrWhiteSpace())
                {
                    sp.Adicionar_Parametro("@topa_docu_numb", System.Data.SqlDbType.VarChar, Filtros.Texto_Parcial_Documento);
                }
                else
                {
                    sp.Adicionar_Parametro("@topa_docu_numb", System.Data.SqlDbType.VarChar, DBNull.Value);
                }
                if (!Filtros.Texto_Parcial_Descricao.IsNullOrWhiteSpace())
                {
                    sp.Adicionar_Parametro("@topa_desc", System.Data.SqlDbType.VarChar, Filtros.Texto_Parcial_Descricao);
                }
                else
                {
                    sp.Adicionar_Parametro("@topa_desc", System.Data.SqlDbType.VarChar, DBNull.Value);
                }
                if (!Filtros.Texto_Parcial_Observacoes.IsNullOrWhiteSpace())
                {
                    sp.Adicionar_Parametro("@topa_memo", System.Data.SqlDbType.VarChar, Filtros.Texto_Parcial_Observacoes);
                }
                else
                {
                    sp.Adicionar_Parametro("@topa_memo", System.Data.SqlDbType.VarChar, DBNull.Value);
                }
                if (!Filtros.Texto_Parcial_Beneficiario.IsNullOrWhiteSpace())
                {
                    sp.Adicionar_Parametro("@dist_desc", System.Data.SqlDbType.VarChar, Filtros.Texto_Parcial_Beneficiario);
                }
                else
                {
                    sp.Adicionar_Parametro("@dist_desc", System.Data.SqlDbType.VarChar, DBNull.Value);
                }

                // The three position flags are sent independently, each as its own bit.
                sp.Adicionar_Parametro("@Apenas_Posicao_Parcial", System.Data.SqlDbType.Bit, Filtros.Apenas_Posicao_Parcial);
                sp.Adicionar_Parametro("@Apenas_Posicao_Pendentes", System.Data.SqlDbType.Bit, Filtros.Apenas_Posicao_Pendentes);
                sp.Adicionar_Parametro("@Apenas_Posicao_Liquidado", System.Data.SqlDbType.Bit, Filtros.Apenas_Posicao_Liquidado);
                if (Filtros.Conta_Fluxo_Caixa != null)
                {
                    sp.Adicionar_Parametro("@topa_cafl_fkey", System.Data.SqlDbType.Char, Filtros.Conta_Fluxo_Caixa.ID);
                }
                else
                {
                    sp.Adicionar_Parametro("@topa_cafl_fkey", System.Data.SqlDbType.Char, DBNull.Value);
                }
                if (!Filtros.Centros_Custo_SQL_IN.IsNullOrWhiteSpace())
                {
                    sp.Adicionar_Parametro("@account_pkey_in", System.Data.SqlDbType.VarChar, Filtros.Centros_Custo_SQL_IN);
                }
                else
                {
                    sp.Adicionar_Parametro("@account_pkey_in", System.Data.SqlDbType.VarChar, DBNull.Value);
                }
                if (Filtros.Carteira != null)
                {
                    sp.Adicionar_Parametro("@topa_acpo_fkey", System.Data.SqlDbType.Char, Filtros.Carteira.ID);
                }
                else
                {
                    sp.Adicionar_Parametro("@topa_acpo_fkey", System.Data.SqlDbType.Char, DBNull.Value);
                }
                if (Filtros.Tipo_Pagamento != null)
                {
                    sp.Adicionar_Parametro("@topa_acpa_fkey", System.Data.SqlDbType.Char, Filtros.Tipo_Pagamento.ID);
                }
                else
                {
                    sp.Adicionar_Parametro("@topa_acpa_fkey", System.Data.SqlDbType.Char, DBNull.Value);
                }
                // Sent as the explicit enum value, from -1 for Exibir_Todos up to 4.
                sp.Adicionar_Parametro("@Desdobramento", System.Data.SqlDbType.Int, Filtros.Desdobramento_Int);
                // The value range is sent when Faixa_Valor is positive or the variation is
                // nonzero; otherwise all three parameters are zero. Example: Faixa_Valor 0 with
                // variation 5 sends the type, 0 and 5, while Faixa_Valor -10 with variation 0
                // sends 0, 0 and 0.
                if (Filtros.Faixa_Valor > 0 || Filtros.Faixa_Valor_Variacao != 0)
                {
                    sp.Adicionar_Parametro("@Faixa_Valor_Tipo", System.Data.SqlDbType.Int, Filtros.Faixa_Valor_Tipo);
                    sp.Adicionar_Parametro("@Faixa_Valor", System.Data.SqlDbType.Decimal, Filtros.Faixa_Valor);
                    sp.Adicionar_Parametro("@Faixa_Valor_Variacao", System.Data.SqlDbType.Decimal, Filtros.Faixa_Valor_Variacao);
                }
                else
                {
                    sp.Adicionar_Parametro("@Faixa_Valor_Tipo", System.Data.SqlDbType.Int, 0);
                    sp.Adicionar_Parametro("@Faixa_Valor", System.Data.SqlDbType.Decimal, 0);
                    sp.Adicionar_Parametro("@Faixa_Valor_Variacao", System.Data.SqlDbType.Decimal, 0);
                }
                // Without a current user, an empty string is sent in place of the user key.
                sp.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, myUsuario?.ID ?? string.Empty);
                // After this call the rows are read from sp.Retorno_DataSet, and only its first
                // table is used.
                myConexao.Carregar_Stored_Procedure(sp);
                foreach (System.Data.DataRow oRow in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    Manutencao_Titulo_Pagar_Sintetico_GridCol oItem = new Manutencao_Titulo_Pagar_Sintetico_GridCol();
                    // Numeric and date columns are converted directly, and Convert does not accept
                    // DBNull. A null in any of them throws and ends the load part way. String
                    // columns turn DBNull into an empty string through ToString.
                    oItem.GridCol_ID = Convert.ToInt32(oRow["GridCol_ID"]);
                    oItem.GridCol_Pkey = oRow["GridCol_Pkey"].ToString();
                    oItem.GridCol_Auditado = Convert.ToInt32(oRow["GridCol_Auditado"]);

                    oItem.GridCol_Eventos = Convert.ToInt32(oRow["GridCol_Eventos"]);
                    oItem.GridCol_Emissao = Convert.ToDateTime(oRow["GridCol_Emissao"]);
                    oItem.GridCol_Fornecedor_Rzs = oRow["GridCol_Fornecedor_Rzs"].ToString();
                    oItem.GridCol_Fornecedor_Fantasia = oRow["GridCol_Fornecedor_Fantasia"].ToString();
                    oItem.GridCol_Vencimento = Convert.ToDateTime(oRow["GridCol_Vencimento"]);
                    oItem.GridCol_Documento = oRow["GridCol_Documento"].ToString();
                    oItem.GridCol_Descricao = oRow["GridCol_Descricao"].ToString();
                    oItem.GridCol_Valor_Emissao = Convert.ToDecimal(oRow["GridCol_Valor_Emissao"]);
                    oItem.GridCol_Valor_Liquido = Convert.ToDecimal(oRow["GridCol_Valor_Liquido"]);
                    oItem.GridCol_Valor_Quitado = Convert.ToDecimal(oRow["GridCol_Valor_Quitado"]);
                    oItem.GridCol_Cheque = oRow["GridCol_Cheque"].ToString();
                    // Only the value 1 counts as true; 0 or any other number gives false.
                    oItem.GridCol_Cheque_A_Depositar = Convert.ToInt32(oRow["GridCol_Cheque_A_Depositar"])==1;
                    oItem.GridCol_Vencto_Original = Convert.ToDateTime(oRow["GridCol_Vencto_Original"]);
                    oItem.GridCol_Banco_Portador = oRow["GridCol_Banco_Portador"].ToString();
                    oItem.GridCol_Plano_Conta = oRow["GridCol_Plano_Conta"].ToString();
                    oItem.GridCol_Grupo_Plano_Conta = oRow["GridCol_Grupo_Plano_Conta"].ToString();
                    oItem.GridCol_Carteira = oRow["GridCol_Carteira"].ToString();
                    oItem.GridCol_Tipo_Pagamento = oRow["GridCol_Tipo_Pagamento"].ToString();
                    oItem.GridCol_Centro = oRow["GridCol_Centro"].ToString();
                    oItem.GridCol_Acrescimos = Convert.ToDecimal(oRow["GridCol_Acrescimos"]);
                    oItem.GridCol_Descontos = Convert.ToDecimal(oRow["GridCol_Descontos"]);
                    oItem.GridCol_Observacoes = oRow["GridCol_Observacoes"].ToString();
                    oItem.GridCol_Filial = oRow["GridCol_Filial"].ToString();
                    // When the column is null, the property keeps its int.MinValue default, which
                    // marks a missing color.
                    if (oRow["GridCol_acpo_color"] != DBNull.Value)
                    {
                        oItem.GridCol_acpo_color = Convert.ToInt32(oRow["GridCol_acpo_color"]);
                    }
                    oItem.GridCol_Bordero = oRow["GridCol_Bordero"].ToString();
                    // Null dates become null properties here rather than DateTime.MinValue.
                    if (oRow["GridCol_Data_Carteira"] != DBNull.Value)
                    {
                        oItem.GridCol_Data_Carteira = Convert.ToDateTime(oRow["GridCol_Data_Carteira"]);
                    }
                    else
                    {
                        oItem.GridCol_Data_Carteira = null;
                    }
                    if (oRow["GridCol_Data_Pagto"] != DBNull.Value)
                    {
                        oItem.GridCol_Data_Pagto = Convert.ToDateTime(oRow["GridCol_Data_Pagto"]);
                    }
                    else
                    {
                        oItem.GridCol_Data_Pagto = null;
                    }
                    oItem.GridCol_Conta_Pagto = oRow["GridCol_Conta_Pagto"].ToString();
                    oItem.GridCol_Banco_Pagto = oRow["GridCol_Banco_Pagto"].ToString();
                    oItem.GridCol_Obs_Quitacao = oRow["GridCol_Obs_Quitacao"].ToString();
                    oItem.GridCol_Pedido_Venda = oRow["GridCol_Pedido_Venda"].ToString();
                    oItem.GridCol_Fornecedor_Codigo = oRow["GridCol_Fornecedor_Codigo"].ToString();
                    oItem.GridCol_Fornecedor_Telefone = oRow["GridCol_Fornecedor_Telefone"].ToString();
                    // The raw document number is reformatted by the CALTARIX extension before it
                    // is stored.
                    oItem.GridCol_Fornecedor_CNPJ_CPF = oRow["GridCol_Fornecedor_CNPJ_CPF"].ToString().CALTARIX_Formatar_CNPJ_CPF();
                    oItem.GridCol_Saldo_Credito = Convert.ToDecimal(oRow["GridCol_Saldo_Credito"]);
                    Itens.Add(oItem);
                }
                return null;
            }
            catch (Exception ex) when (token.IsCancellationRequested)
            {
                // Any failure that happens after cancellation was requested is reported as a
                // cancellation, whatever its actual cause.
                return new OperationCanceledException("Operação cancelada", ex, token);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }
    /// <summary>
    /// Represents one grid row. Numeric and date fields mostly default to MinValue, so an unset
    /// value can be told apart from a real zero. GridCol_Auditado, GridCol_Eventos and
    /// GridCol_Saldo_Credito default to 0 instead.
    /// </summary>
    public class Manutencao_Titulo_Pagar_Sintetico_GridCol
    {
        public int GridCol_ID { get; set; } = int.MinValue;
        public string GridCol_Pkey { get; set; } = string.Empty;
        public int GridCol_Auditado { get; set; }
        public int GridCol_Eventos { get; set; }
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        public string GridCol_Fornecedor_Rzs { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Fantasia { get; set; } = string.Empty;
        public DateTime GridCol_Vencimento { get; set; } = DateTime.MinValue;
        public string GridCol_Documento { get; set; } = string.Empty;
        public string GridCol_Descricao { get; set; } = string.Empty;
        public decimal GridCol_Valor_Emissao { get; set; } = decimal.MinValue;
        public decimal GridCol_Valor_Liquido { get; set; } = decimal.MinValue;
        public decimal GridCol_Valor_Quitado { get; set; } = decimal.MinValue;
        public string GridCol_Cheque { get; set; } = string.Empty;
        public bool GridCol_Cheque_A_Depositar { get; set; } = false;
        public DateTime GridCol_Vencto_Original { get; set; } = DateTime.MinValue;
        public string GridCol_Banco_Portador { get; set; } = string.Empty;
        public string GridCol_Plano_Conta { get; set; } = string.Empty;
        public string GridCol_Grupo_Plano_Conta { get; set; } = string.Empty;
        public string GridCol_Carteira { get; set; } = string.Empty;
        public string GridCol_Tipo_Pagamento { get; set; } = string.Empty;
        public string GridCol_Centro { get; set; } = string.Empty;
        public decimal GridCol_Acrescimos { get; set; } = decimal.MinValue;
        public decimal GridCol_Descontos { get; set; } = decimal.MinValue;
        public string GridCol_Observacoes { get; set; } = string.Empty;
        public string GridCol_Filial { get; set; } = string.Empty;
        /// <summary>
        /// Stays int.MinValue when the row had no color.
        /// </summary>
        public int GridCol_acpo_color { get; set; } = int.MinValue;
        public string GridCol_Bordero { get; set; } = string.Empty;
        /// <summary>
        /// These two nullable dates are the only dates Atualizar_Grid may leave empty.
        /// </summary>
        public DateTime? GridCol_Data_Carteira { get; set; } = null;
        public DateTime? GridCol_Data_Pagto { get; set; } = null;
        public string GridCol_Conta_Pagto { get; set; } = string.Empty;
        public string GridCol_Banco_Pagto { get; set; } = string.Empty;
        public string GridCol_Obs_Quitacao { get; set; } = string.Empty;
        public string GridCol_Pedido_Venda { get; set; } = string.Empty;

        public string GridCol_Fornecedor_Codigo { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Telefone { get; set; } = string.Empty;
        public string GridCol_Fornecedor_CNPJ_CPF { get; set; } = string.Empty;
        public decimal GridCol_Saldo_Credito { get; set; } = 0;
    }
}
