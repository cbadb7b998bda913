/*
 * Holds filter criteria for payable titles, turns them into parameters for the stored procedure
 * sp_Negocios_Manutencao_Titulo_Pagar_Sintetico_Atualizar_Grid, and maps each returned row into a
 * grid row object. A caller sets values on Filtros, calls Atualizar_Grid and then reads Itens. The
 * filter object lives as long as the maintenance object, so its settings carry over between
 * refreshes. Errors come back as a returned Exception rather than being thrown, and null means
 * success. Unset text, reference and list filters become DBNull, so the procedure receives no
 * filter for them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using CALTARIX.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Titulo_Pagar
{
    /// <summary>
    /// Criteria read by Manutencao_Titulo_Pagar_Sintetico.Atualizar_Grid. The object references
    /// (Filial, Conta_Fluxo_Caixa, Carteira, Tipo_Pagamento) are sent as their ID when not null and
    /// as DBNull when null.
    /// </summary>
    public class Titulo_Pagar_Filtro
    {
        public clsFilial Filial { get; set; }
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa { get; set; }
        public clsCarteira_Titulo Carteira { get; set; }
        public clsTipo_Pagamento Tipo_Pagamento { get; set; }

        public int Desdobramento_Int { get => (int)Desdobramento; }
        /// <summary>
        /// The three Faixa_Valor properties reach the procedure only when Faixa_Valor is above zero
        /// or Faixa_Valor_Variacao is nonzero. Otherwise all three are sent as 0, so
        /// Faixa_Valor_Tipo alone has no effect.
        /// </summary>
        public int Faixa_Valor_Tipo { get; set; }
        public decimal Faixa_Valor { get; set; }
        public decimal Faixa_Valor_Variacao { get; set; }

        public eDesdobramento Desdobramento { get; set; } = eDesdobramento.Exibir_Todos;
        /// <summary>
        /// An empty or whitespace text filter is sent as DBNull. Any other text is passed
        /// unchanged, including its surrounding spaces.
        /// </summary>
        public string Texto_Parcial_Documento { get; set; } = string.Empty;
        public string Texto_Parcial_Descricao { get; set; } = string.Empty;
        public string Texto_Parcial_Observacoes { get; set; } = string.Empty;
        public string Texto_Parcial_Beneficiario { get; set; } = string.Empty;

        /// <summary>
        /// Sent as a TinyInt holding the enum value: Vencimento 0, Emissao 1, Quitacao 2.
        /// Renumbering these members changes what the procedure receives.
        /// </summary>
        public eTipoData Tipo_Data { get; set; } = eTipoData.Emissao;
        public string Fornecedores_SQL_IN { get; set; } = string.Empty;
        /// <summary>
        /// Gates both dates. When false, Data_Inicial and Data_Final are sent as DBNull whatever
        /// they hold, so their MinValue defaults never reach the procedure.
        /// </summary>
        public bool Data_Preenchida { get; set; } = false;
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;
        /// <summary>
        /// The three position flags are always sent as Bit values, and each defaults to false.
        /// </summary>
        public bool Apenas_Posicao_Parcial { get; set; } = false;
        public bool Apenas_Posicao_Pendentes { get; set; } = false;
        public bool Apenas_Posicao_Liquidado { get; set; } = false;
        public string Centros_Custo_SQL_IN { get; set; } = string.Empty;

        /// <summary>
        /// Values are sent as integers. Exibir_Todos is -1 while the specific modes run 1 to 4, so
        /// the numbers are fixed explicitly and do not follow member order.
        /// </summary>
        public enum eDesdobramento
        {
            Exibir_Todos = -1,
            Exibir_Apenas_Titulos_Finais = 1,
            Exibir_Apenas_Titulos_Foram_Desdobrados = 2,
            Exibir_Apenas_Titulos_Oriundos_Desdobramento = 3,
            Exibir_Apenas_Titulos_Nunca_Desdobrados = 4
        }

        public enum eTipoData
        {
            Vencimento = 0,
            Emissao = 1,
            Quitacao = 2
        }

    }

    /// <summary>
    /// Runs the synthetic payable-title query on the connection held by the base class and keeps
    /// the result in Itens.
    /// </summary>
    public class Manutencao_Titulo_Pagar_Sintetico : BriveVan.Objetos.ClasseBaseConexao
    {
        #region Propriedades
        /// <summary>
        /// Created once with the object and exposed read-only, so callers change its properties
        /// instead of replacing it.
        /// </summary>
        private Titulo_Pagar_Filtro myFiltros = new Titulo_Pagar_Filtro();
        public Titulo_Pagar_Filtro Filtros => myFiltros;

        /// <summary>
        /// Replaced by a new list at the start of every Atualizar_Grid call, so a reference taken
        /// to the old list keeps the previous results.
        /// </summary>
        public List<Manutencao_Titulo_Pagar_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Titulo_Pagar_Sintetico_GridCol>();

        #endregion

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
        /// Returns null on success or the caught exception, and never throws from its own body. If
        /// a row fails to convert, Itens keeps the rows added before that row.
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                // Reset before the query, so a failed call never leaves rows from the earlier
                // refresh.
                Itens = new List<Manutencao_Titulo_Pagar_Sintetico_GridCol>();

                CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_Negocios_Manutencao_Titulo_Pagar_Sintetico_Atualizar_Grid");

                // Every parameter is added on every call, either with a value or with DBNull, so
                // the procedure always receives its full parameter list.
                if (Filtros.Filial != null) sp.Adicionar_Parametro("@topa_site", SqlDbType.Char, Filtros.Filial.ID, false);
                else sp.Adicionar_Parametro("@topa_site", SqlDbType.Char, DBNull.Value, false);

                if (!Filtros.Fornecedores_SQL_IN.IsNullOrWhiteSpace()) sp.Adicionar_Parametro("@topa_dist_fkey_in", SqlDbType.VarChar, Filtros.Fornecedores_SQL_IN, false);
                else sp.Adicionar_Parametro("@topa_dist_fkey_in", SqlDbType.VarChar, DBNull.Value, false);

                sp.Adicionar_Parametro("@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Data), false);

                if (Filtros.Data_Preenchida)
                {
                    sp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Filtros.Data_Inicial, false);
                    sp.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Filtros.Data_Final, false);
                }
                else
                {
                    sp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                    sp.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value, false);
                }

                if (!Filtros.Texto_Parcial_Documento.IsNullOrWhiteSpace()) sp.Adicionar_Parametro("@topa_docu_numb", SqlDbType.VarChar, Filtros.Texto_Parcial_Documento, false);
                else sp.Adicionar_Parametro("@topa_docu_numb", SqlDbType.VarChar, DBNull.Value, false);

                if (!Filtros.Texto_Parcial_Descricao.IsNullOrWhiteSpace()) sp.Adicionar_Parametro("@topa_desc", SqlDbType.VarChar, Filtros.Texto_Parcial_Descricao, false);
                else sp.Adicionar_Parametro("@topa_desc", SqlDbType.VarChar, DBNull.Value, false);

                if (!Filtros.Texto_Parcial_Observacoes.IsNullOrWhiteSpace()) sp.Adicionar_Parametro("@topa_memo", SqlDbType.VarChar, Filtros.Texto_Parcial_Observacoes, false);
                else sp.Adicionar_Parametro("@topa_memo", SqlDbType.VarChar, DBNull.Value, false);

                if (!Filtros.Texto_Parcial_Beneficiario.IsNullOrWhiteSpace()) sp.Adicionar_Parametro("@dist_desc", SqlDbType.VarChar, Filtros.Texto_Parcial_Beneficiario, false);
                else sp.Adicionar_Parametro("@dist_desc", SqlDbType.VarChar, DBNull.Value, false);

                sp.Adicionar_Parametro("@Apenas_Posicao_Parcial", SqlDbType.Bit, Filtros.Apenas_Posicao_Parcial, false);
                sp.Adicionar_Parametro("@Apenas_Posicao_Pendentes", SqlDbType.Bit, Filtros.Apenas_Posicao_Pendentes, false);
                sp.Adicionar_Parametro("@Apenas_Posicao_Liquidado", SqlDbType.Bit, Filtros.Apenas_Posicao_Liquidado, false);

                if (Filtros.Conta_Fluxo_Caixa != null) sp.Adicionar_Parametro("@topa_cafl_fkey", SqlDbType.Char, Filtros.Conta_Fluxo_Caixa.ID, false);
                else sp.Adicionar_Parametro("@topa_cafl_fkey", SqlDbType.Char, DBNull.Value, false);

                if (!Filtros.Centros_Custo_SQL_IN.IsNullOrWhiteSpace()) sp.Adicionar_Parametro("@account_pkey_in", SqlDbType.VarChar, Filtros.Centros_Custo_SQL_IN, false);
                else sp.Adicionar_Parametro("@account_pkey_in", SqlDbType.VarChar, DBNull.Value, false);

                if (Filtros.Carteira != null) sp.Adicionar_Parametro("@topa_acpo_fkey", SqlDbType.Char, Filtros.Carteira.ID, false);
                else sp.Adicionar_Parametro("@topa_acpo_fkey", SqlDbType.Char, DBNull.Value, false);

                if (Filtros.Tipo_Pagamento != null) sp.Adicionar_Parametro("@topa_acpa_fkey", SqlDbType.Char, Filtros.Tipo_Pagamento.ID, false);
                else sp.Adicionar_Parametro("@topa_acpa_fkey", SqlDbType.Char, DBNull.Value, false);

                sp.Adicionar_Parametro("@Desdobramento", SqlDbType.Int, Filtros.Desdobramento_Int, false);

                // Example: Faixa_Valor 100 with Variacao 0 sends the real values, and Faixa_Valor
                // 0 with Variacao -2 sends the type, 0 and -2. Faixa_Valor -10 with Variacao 0
                // sends zeros for all three.
                if (Filtros.Faixa_Valor > 0 || Filtros.Faixa_Valor_Variacao != 0)
                {
                    sp.Adicionar_Parametro("@Faixa_Valor_Tipo", SqlDbType.Int, Filtros.Faixa_Valor_Tipo, false);
                    sp.Adicionar_Parametro("@Faixa_Valor", SqlDbType.Decimal, Filtros.Faixa_Valor, false);
                    sp.Adicionar_Parametro("@Faixa_Valor_Variacao", SqlDbType.Decimal, Filtros.Faixa_Valor_Variacao, false);
                }
                else
                {
                    sp.Adicionar_Parametro("@Faixa_Valor_Tipo", SqlDbType.Int, 0, false);
                    sp.Adicionar_Parametro("@Faixa_Valor", SqlDbType.Decimal, 0, false);
                    sp.Adicionar_Parametro("@Faixa_Valor_Variacao", SqlDbType.Decimal, 0, false);
                }

                // Uses the inherited myUsuario. With no user, the procedure receives an empty
                // string rather than DBNull.
                sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, myUsuario?.ID ?? string.Empty, false);

                // Executes through the inherited myConexao, and only the first table of the
                // returned DataSet is read below.
                myConexao.Carregar_Stored_Procedure(sp);

                // Only acpo_color, Data_Carteira and Data_Pagto are checked for DBNull. A NULL in
                // any other converted numeric or date column throws and ends the load, while
                // string columns turn NULL into an empty string through DBNull.ToString.
                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    Manutencao_Titulo_Pagar_Sintetico_GridCol col = new Manutencao_Titulo_Pagar_Sintetico_GridCol();

                    col.GridCol_ID = Convert.ToInt32(dr["GridCol_ID"]);
                    col.GridCol_Pkey = dr["GridCol_Pkey"].ToString();
                    col.GridCol_Auditado = Convert.ToInt32(dr["GridCol_Auditado"]);
                    col.GridCol_Eventos = Convert.ToInt32(dr["GridCol_Eventos"]);
                    col.GridCol_Emissao = Convert.ToDateTime(dr["GridCol_Emissao"]);
                    col.GridCol_Fornecedor_Rzs = dr["GridCol_Fornecedor_Rzs"].ToString();
                    col.GridCol_Fornecedor_Fantasia = dr["GridCol_Fornecedor_Fantasia"].ToString();
                    col.GridCol_Vencimento = Convert.ToDateTime(dr["GridCol_Vencimento"]);
                    col.GridCol_Documento = dr["GridCol_Documento"].ToString();
                    col.GridCol_Descricao = dr["GridCol_Descricao"].ToString();
                    col.GridCol_Valor_Emissao = Convert.ToDecimal(dr["GridCol_Valor_Emissao"]);
                    col.GridCol_Valor_Liquido = Convert.ToDecimal(dr["GridCol_Valor_Liquido"]);
                    col.GridCol_Valor_Quitado = Convert.ToDecimal(dr["GridCol_Valor_Quitado"]);
                    col.GridCol_Cheque = dr["GridCol_Cheque"].ToString();
                    // True only when the column equals 1; 0, 2 or any other number gives false.
                    col.GridCol_Cheque_A_Depositar = Convert.ToInt32(dr["GridCol_Cheque_A_Depositar"]) == 1;
                    col.GridCol_Vencto_Original = Convert.ToDateTime(dr["GridCol_Vencto_Original"]);
                    col.GridCol_Banco_Portador = dr["GridCol_Banco_Portador"].ToString();
                    col.GridCol_Plano_Conta = dr["GridCol_Plano_Conta"].ToString();
                    col.GridCol_Grupo_Plano_Conta = dr["GridCol_Grupo_Plano_Conta"].ToString();
                    col.GridCol_Carteira = dr["GridCol_Carteira"].ToString();
                    col.GridCol_Tipo_Pagamento = dr["GridCol_Tipo_Pagamento"].ToString();
                    col.GridCol_Centro = dr["GridCol_Centro"].ToString();
                    col.GridCol_Acrescimos = Convert.ToDecimal(dr["GridCol_Acrescimos"]);
                    col.GridCol_Descontos = Convert.ToDecimal(dr["GridCol_Descontos"]);
                    col.GridCol_Observacoes = dr["GridCol_Observacoes"].ToString();
                    col.GridCol_Filial = dr["GridCol_Filial"].ToString();
                    // A NULL color leaves the int.MinValue default in place.
                    if (dr["GridCol_acpo_color"] != DBNull.Value) col.GridCol_acpo_color = Convert.ToInt32(dr["GridCol_acpo_color"]);
                    col.GridCol_Bordero = dr["GridCol_Bordero"].ToString();
                    if (dr["GridCol_Data_Carteira"] != DBNull.Value) col.GridCol_Data_Carteira = Convert.ToDateTime(dr["GridCol_Data_Carteira"]);
                    else col.GridCol_Data_Carteira = null;
                    if (dr["GridCol_Data_Pagto"] != DBNull.Value) col.GridCol_Data_Pagto = Convert.ToDateTime(dr["GridCol_Data_Pagto"]);
                    else col.GridCol_Data_Pagto = null;
                    col.GridCol_Conta_Pagto = dr["GridCol_Conta_Pagto"].ToString();
                    col.GridCol_Banco_Pagto = dr["GridCol_Banco_Pagto"].ToString();
                    col.GridCol_Obs_Quitacao = dr["GridCol_Obs_Quitacao"].ToString();
                    col.GridCol_Pedido_Venda = dr["GridCol_Pedido_Venda"].ToString();
                    col.GridCol_Fornecedor_Codigo = dr["GridCol_Fornecedor_Codigo"].ToString();
                    col.GridCol_Fornecedor_Telefone = dr["GridCol_Fornecedor_Telefone"].ToString();
                    // Passed through the CALTARIX_Formatar_CNPJ_CPF extension before storing, so
                    // the row holds the formatted text rather than the raw column value.
                    col.GridCol_Fornecedor_CNPJ_CPF = dr["GridCol_Fornecedor_CNPJ_CPF"].ToString().CALTARIX_Formatar_CNPJ_CPF();
                    col.GridCol_Saldo_Credito = Convert.ToDecimal(dr["GridCol_Saldo_Credito"]);


                    Itens.Add(col);
                }

                return null;
            }
            catch (Exception ex) when (token.IsCancellationRequested)
            {
                return new OperationCanceledException("Operação cancelada", ex, token);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }

    /// <summary>
    /// One grid row as filled by Atualizar_Grid. Every property is assigned during a load, so after
    /// a load a MinValue default can remain only in GridCol_acpo_color, when its column is NULL.
    /// </summary>
    public class Manutencao_Titulo_Pagar_Sintetico_GridCol
    {
        public int GridCol_ID { get; set; } = int.MinValue;
        public string GridCol_Pkey { get; set; } = string.Empty;
        public int GridCol_Auditado { get; set; } = 0;
        public int GridCol_Eventos { get; set; } = 0;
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

        public int GridCol_acpo_color { get; set; } = int.MinValue;
        public string GridCol_Bordero { get; set; } = string.Empty;
        private DateTime? gridCol_Data_Carteira = null;
        public DateTime? GridCol_Data_Carteira { get => gridCol_Data_Carteira; set => gridCol_Data_Carteira = value; }
        private DateTime? gridCol_Data_Pagto = null;
        public DateTime? GridCol_Data_Pagto { get => gridCol_Data_Pagto; set => gridCol_Data_Pagto = value; }
        public string GridCol_Conta_Pagto { get; set; } = string.Empty;
        public string GridCol_Banco_Pagto { get; set; } = string.Empty;
        public string GridCol_Obs_Quitacao { get; set; } = string.Empty;

        public string GridCol_Pedido_Venda { get; set; } = string.Empty;

        public string GridCol_Fornecedor_Codigo { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Telefone { get; set; } = string.Empty;
        public string GridCol_Fornecedor_CNPJ_CPF { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to 0 instead of a MinValue marker, unlike the other decimal columns.
        /// </summary>
        private decimal gridCol_Saldo_Credito = 0;
        public decimal GridCol_Saldo_Credito { get => gridCol_Saldo_Credito; set => gridCol_Saldo_Credito = value; }

    }
}
