/*
 * Builds a call to one stored procedure from a set of receivable-title filters and turns each
 * returned row into a flat grid item. A caller fills the Titulo_Receber_Filtro held in Filtros,
 * then calls Atualizar_Grid. That method clears Itens, maps every filter to a procedure parameter,
 * using DBNull for unset ones, and runs the procedure through the inherited connection. It then
 * appends one Manutencao_Titulo_Receber_Sintetico_GridCol per row of the first result table.
 * Errors are returned as an Exception value instead of being thrown, and null means success.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace BriveVan.Negocios.Financeiro.Titulo_Receber
{
    /// <summary>
    /// Filter values read by Atualizar_Grid, which sends each reference left null and each text
    /// left blank as a DBNull parameter.
    /// </summary>
    public class Titulo_Receber_Filtro
    {

        /// <summary>
        /// Only the numeric value reaches the procedure, so renumbering these members changes what
        /// is sent; for example, the default Emissao goes out as 1.
        /// </summary>
        public enum eTipoData
        {
            Vencimento = 0,
            Emissao = 1,
            Quitacao = 2
        }

        /// <summary>
        /// Sent through Desdobramento_Int as a plain int; there is no member with value 0.
        /// </summary>
        public enum eDesdobramento
        {
            /// <summary>
            /// The default, sent as -1.
            /// </summary>
            Exibir_Todos = -1,
            Exibir_Apenas_Titulos_Finais = 1,
            Exibir_Apenas_Titulos_Foram_Desdobrados = 2,
            Exibir_Apenas_Titulos_Oriundos_Desdobramento = 3,
            Exibir_Apenas_Titulos_Nunca_Desdobrados = 4
        }

        public clsFilial Filial { get; set; } = null;

        public eTipoData Tipo_Data { get; set; } = eTipoData.Emissao;

        /// <summary>
        /// Like Filial, these lookups contribute only their ID, or DBNull when null.
        /// </summary>
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa{ get; set; } = null;

        public clsCarteira_Titulo Carteira{ get; set; } = null;

        public clsTipo_Pagamento Tipo_Pagamento { get; set; } = null;

        /// <summary>
        /// Gates both date bounds: when false, Data_Inicial and Data_Final are ignored and both
        /// parameters go out as DBNull, so their DateTime.MinValue defaults never reach the
        /// database.
        /// </summary>
        public bool Data_Preenchida { get; set; } = false;

        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;

        public DateTime Data_Final { get; set; } = DateTime.MinValue;

        public string Texto_Parcial_Documento { get; set; } = string.Empty;

        public string Texto_Parcial_Descricao { get; set; } = string.Empty;

        public string Texto_Parcial_Observacoes { get; set; } = string.Empty;

        public string Texto_Parcial_Pagador { get; set; } = string.Empty;

        /// <summary>
        /// Passed verbatim as a single VarChar parameter; its contents are not checked or split
        /// here.
        /// </summary>
        public string Clientes_SQL_IN { get; set; } = string.Empty;

        /// <summary>
        /// The three position flags are sent independently as bits, and nothing here stops several
        /// from being true at once.
        /// </summary>
        public bool Apenas_Posicao_Parcial { get; set; } = false;

        public bool Apenas_Posicao_Pendentes { get; set; } = false;

        public bool Apenas_Posicao_Liquidado { get; set; } = false;

        public eDesdobramento Desdobramento { get; set; } = eDesdobramento.Exibir_Todos;

        /// <summary>
        /// Read-only cast used for the Int parameter; for example, Exibir_Apenas_Titulos_Finais
        /// yields 1.
        /// </summary>
        public int Desdobramento_Int
        {
            get { return (int)this.Desdobramento; }
        }

        /// <summary>
        /// The three range fields are sent only when Faixa_Valor is positive or
        /// Faixa_Valor_Variacao is non-zero; otherwise all three go out as 0, so a Faixa_Valor_Tipo
        /// set on its own has no effect.
        /// </summary>
        public int Faixa_Valor_Tipo { get; set; } = 0;

        public decimal Faixa_Valor { get; set; } = 0;

        public decimal Faixa_Valor_Variacao { get; set; } = 0;
    }

    /// <summary>
    /// Holds one filter object and the last result list. Each call to Atualizar_Grid replaces Itens
    /// with a new list, so a list a caller kept from an earlier call is not updated.
    /// </summary>
    public class Manutencao_Titulo_Receber_Sintetico : ClasseBaseConexao
    {
        /// <summary>
        /// Getter only: callers change filtering by setting properties on this object, not by
        /// swapping it.
        /// </summary>
        public Titulo_Receber_Filtro Filtros
        {
            get { return myFiltros; }        
        }

        private Titulo_Receber_Filtro myFiltros = new Titulo_Receber_Filtro();

        /// <summary>
        /// The setter is private; only Atualizar_Grid replaces the list.
        /// </summary>
        public List<Manutencao_Titulo_Receber_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Titulo_Receber_Sintetico_GridCol>();      

        /// <summary>
        /// The three constructors differ only in how the base connection is supplied: from the
        /// session alone, from a connection string, or from an existing connection object.
        /// </summary>
        public Manutencao_Titulo_Receber_Sintetico(clsSessao objSessao) : base(objSessao)
        {
        }

        public Manutencao_Titulo_Receber_Sintetico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Manutencao_Titulo_Receber_Sintetico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Returns null on success and an exception otherwise, so callers must check the result.
        /// The token is consulted only in the catch filter and is not polled while rows are read.
        /// </summary>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            try
            {
                // Limpar itens antes de fazer a busca
                this.Itens = new List<Manutencao_Titulo_Receber_Sintetico_GridCol>();

                // Every parameter below is added on each call, whether its filter is set or not,
                // so the procedure always receives the full list.
                Stored_Procedure objProc = new Stored_Procedure("sp_Negocios_Manutencao_Titulo_Receber_Sintetico_Atualizar_Grid");

                if (this.Filtros.Filial != null)
                    objProc.Adicionar_Parametro("@tore_site", SqlDbType.Char, this.Filtros.Filial.ID);
                else
                    objProc.Adicionar_Parametro("@tore_site", SqlDbType.Char, DBNull.Value);

                if (!this.Filtros.Clientes_SQL_IN.IsNullOrWhiteSpace())
                    objProc.Adicionar_Parametro("@tore_cust_fkey_in", SqlDbType.VarChar, this.Filtros.Clientes_SQL_IN);
                else
                    objProc.Adicionar_Parametro("@tore_cust_fkey_in", SqlDbType.VarChar, DBNull.Value);

                // The enum is converted to its number for a TinyInt parameter; for example,
                // Quitacao sends 2.
                objProc.Adicionar_Parametro("@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32(this.Filtros.Tipo_Data));
                if (this.Filtros.Data_Preenchida == true)
                {
                    objProc.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, this.Filtros.Data_Inicial);
                    objProc.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, this.Filtros.Data_Final);
                }
                else
                {
                    objProc.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    objProc.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                }

                // The four partial-text filters send their text unchanged when it is not blank,
                // and DBNull otherwise; no wildcards are added here.
                if (!this.Filtros.Texto_Parcial_Documento.IsNullOrWhiteSpace())
                    objProc.Adicionar_Parametro("@tore_docu_numb", SqlDbType.VarChar, this.Filtros.Texto_Parcial_Documento);
                else
                    objProc.Adicionar_Parametro("@tore_docu_numb", SqlDbType.VarChar, DBNull.Value);

                if (!this.Filtros.Texto_Parcial_Descricao.IsNullOrWhiteSpace())
                    objProc.Adicionar_Parametro("@tore_desc", SqlDbType.VarChar, this.Filtros.Texto_Parcial_Descricao);
                else
                    objProc.Adicionar_Parametro("@tore_desc", SqlDbType.VarChar, DBNull.Value);

                if (!this.Filtros.Texto_Parcial_Observacoes.IsNullOrWhiteSpace())
                    objProc.Adicionar_Parametro("@tore_memo", SqlDbType.VarChar, this.Filtros.Texto_Parcial_Observacoes);
                else
                    objProc.Adicionar_Parametro("@tore_memo", SqlDbType.VarChar, DBNull.Value);

                if (!this.Filtros.Texto_Parcial_Pagador.IsNullOrWhiteSpace())
                    objProc.Adicionar_Parametro("@cust_desc", SqlDbType.VarChar, this.Filtros.Texto_Parcial_Pagador);
                else
                    objProc.Adicionar_Parametro("@cust_desc", SqlDbType.VarChar, DBNull.Value);

                // These flags are always sent as true or false, never as DBNull.
                objProc.Adicionar_Parametro("@Apenas_Posicao_Parcial", SqlDbType.Bit, this.Filtros.Apenas_Posicao_Parcial);
                objProc.Adicionar_Parametro("@Apenas_Posicao_Pendentes", SqlDbType.Bit, this.Filtros.Apenas_Posicao_Pendentes);
                objProc.Adicionar_Parametro("@Apenas_Posicao_Liquidado", SqlDbType.Bit, this.Filtros.Apenas_Posicao_Liquidado);

                if (this.Filtros.Conta_Fluxo_Caixa != null)
                    objProc.Adicionar_Parametro("@tore_cafl_fkey", SqlDbType.Char, this.Filtros.Conta_Fluxo_Caixa.ID);
                else
                    objProc.Adicionar_Parametro("@tore_cafl_fkey", SqlDbType.Char, DBNull.Value);

                if (this.Filtros.Carteira != null)
                    objProc.Adicionar_Parametro("@tore_acpo_fkey", SqlDbType.Char, this.Filtros.Carteira.ID);
                else
                    objProc.Adicionar_Parametro("@tore_acpo_fkey", SqlDbType.Char, DBNull.Value);

                if (this.Filtros.Tipo_Pagamento != null)
                    objProc.Adicionar_Parametro("@tore_acpa_fkey", SqlDbType.Char, this.Filtros.Tipo_Pagamento.ID);
                else
                    objProc.Adicionar_Parametro("@tore_acpa_fkey", SqlDbType.Char, DBNull.Value);

                objProc.Adicionar_Parametro("@Desdobramento", SqlDbType.Int, this.Filtros.Desdobramento_Int);

                // For example, Faixa_Valor 100 with a variation of 0 sends all three values, while
                // Faixa_Valor 0 with a variation of 0 sends zeros. A negative Faixa_Valor with
                // zero variation also falls into the zero branch.
                if (this.Filtros.Faixa_Valor > 0 || this.Filtros.Faixa_Valor_Variacao != 0)
                {
                    objProc.Adicionar_Parametro("@Faixa_Valor_Tipo", SqlDbType.Int, this.Filtros.Faixa_Valor_Tipo);
                    objProc.Adicionar_Parametro("@Faixa_Valor", SqlDbType.Decimal, this.Filtros.Faixa_Valor);
                    objProc.Adicionar_Parametro("@Faixa_Valor_Variacao", SqlDbType.Decimal, this.Filtros.Faixa_Valor_Variacao);
                }
                else
                {
                    objProc.Adicionar_Parametro("@Faixa_Valor_Tipo", SqlDbType.Int, 0);
                    objProc.Adicionar_Parametro("@Faixa_Valor", SqlDbType.Decimal, 0);
                    objProc.Adicionar_Parametro("@Faixa_Valor_Variacao", SqlDbType.Decimal, 0);
                }

                // Runs the procedure on the inherited connection; the rows are then read from the
                // procedure object's own Retorno_DataSet.
                myConexao.Carregar_Stored_Procedure(objProc);

                // Only the first result table is read. Each row becomes one item, appended in the
                // order returned.
                foreach (DataRow row in objProc.Retorno_DataSet.Tables[0].Rows)
                {
                    Manutencao_Titulo_Receber_Sintetico_GridCol objItem = new Manutencao_Titulo_Receber_Sintetico_GridCol();

                    // Numeric and date columns converted without a DBNull check must be non-null:
                    // Convert throws InvalidCastException on DBNull, and the catch below returns
                    // it. String columns use ToString, so DBNull becomes an empty string.
                    objItem.GridCol_ID = Convert.ToInt32(row["GridCol_ID"]);
                    objItem.GridCol_Pkey = row["GridCol_Pkey"].ToString();
                    objItem.GridCol_Auditado = Convert.ToInt32(row["GridCol_Auditado"]);
                    objItem.GridCol_Eventos = Convert.ToInt32(row["GridCol_Eventos"]);
                    objItem.GridCol_Emissao = Convert.ToDateTime(row["GridCol_Emissao"]);
                    objItem.GridCol_Cliente_Rzs = row["GridCol_Cliente_Rzs"].ToString();
                    objItem.GridCol_Cliente_Fantasia = row["GridCol_Cliente_Fantasia"].ToString();
                    objItem.GridCol_Vencimento = Convert.ToDateTime(row["GridCol_Vencimento"]);
                    objItem.GridCol_Documento = row["GridCol_Documento"].ToString();
                    objItem.GridCol_Descricao = row["GridCol_Descricao"].ToString();
                    objItem.GridCol_Valor_Emissao = Convert.ToDecimal(row["GridCol_Valor_Emissao"]);
                    objItem.GridCol_Valor_Liquido = Convert.ToDecimal(row["GridCol_Valor_Liquido"]);
                    objItem.GridCol_Valor_Quitado = Convert.ToDecimal(row["GridCol_Valor_Quitado"]);
                    objItem.GridCol_Cheque = row["GridCol_Cheque"].ToString();
                    // The int column becomes a bool, and only the value 1 counts as true; for
                    // example, 2 gives false.
                    objItem.GridCol_Cheque_A_Depositar = Convert.ToInt32(row["GridCol_Cheque_A_Depositar"]) == 1;
                    objItem.GridCol_Vencto_Original = Convert.ToDateTime(row["GridCol_Vencto_Original"]);
                    objItem.GridCol_Banco_Portador = row["GridCol_Banco_Portador"].ToString();
                    objItem.GridCol_Plano_Conta = row["GridCol_Plano_Conta"].ToString();
                    objItem.GridCol_Grupo_Plano_Conta = row["GridCol_Grupo_Plano_Conta"].ToString();
                    objItem.GridCol_Carteira = row["GridCol_Carteira"].ToString();
                    objItem.GridCol_Tipo_Pagamento = row["GridCol_Tipo_Pagamento"].ToString();
                    objItem.GridCol_Acrescimos = Convert.ToDecimal(row["GridCol_Acrescimos"]);
                    objItem.GridCol_Descontos = Convert.ToDecimal(row["GridCol_Descontos"]);
                    objItem.GridCol_Observacoes = row["GridCol_Observacoes"].ToString();
                    objItem.GridCol_Filial = row["GridCol_Filial"].ToString();
                    objItem.GridCol_Cartao_Admin = row["GridCol_Cartao_Admin"].ToString();
                    objItem.GridCol_Cartao_Bandeira = row["GridCol_Cartao_Bandeira"].ToString();
                    // When this column is DBNull, the property keeps its int.MinValue default
                    // rather than 0.
                    if (row["GridCol_acpo_color"] != DBNull.Value)
                    {
                        objItem.GridCol_acpo_color = Convert.ToInt32(row["GridCol_acpo_color"]);
                    }
                    // These three date columns map DBNull to a null DateTime? instead of throwing.
                    objItem.GridCol_Data_Carteira = row["GridCol_Data_Carteira"] != DBNull.Value ? (DateTime?)Convert.ToDateTime(row["GridCol_Data_Carteira"]) : null;
                    objItem.GridCol_Data_Pagto = row["GridCol_Data_Pagto"] != DBNull.Value ? (DateTime?)Convert.ToDateTime(row["GridCol_Data_Pagto"]) : null;
                    objItem.GridCol_Data_CNAB = row["GridCol_Data_CNAB"] != DBNull.Value ? (DateTime?)Convert.ToDateTime(row["GridCol_Data_CNAB"]) : null;
                    objItem.GridCol_Conta_Pagto = row["GridCol_Conta_Pagto"].ToString();
                    objItem.GridCol_Banco_Pagto = row["GridCol_Banco_Pagto"].ToString();
                    objItem.GridCol_Obs_Quitacao = row["GridCol_Obs_Quitacao"].ToString();
                    objItem.GridCol_Pedido_Venda = row["GridCol_Pedido_Venda"].ToString();
                    objItem.GridCol_PV_Ref_Cliente = row["GridCol_PV_Ref_Cliente"].ToString();
                    objItem.GridCol_Vendedor = row["GridCol_Vendedor"].ToString();
                    objItem.GridCol_Cliente_Codigo = row["GridCol_Cliente_Codigo"].ToString();
                    objItem.GridCol_Cliente_Telefone = row["GridCol_Cliente_Telefone"].ToString();
                    // The text is reformatted by the CALTARIX extension after ToString, so a
                    // DBNull value reaches the formatter as an empty string.
                    objItem.GridCol_Cliente_CNPJ_CPF = row["GridCol_Cliente_CNPJ_CPF"].ToString().CALTARIX_Formatar_CNPJ_CPF();
                    objItem.GridCol_Cliente_CEP = row["GridCol_Cliente_CEP"].ToString();
                    objItem.GridCol_Saldo_Credito = Convert.ToDecimal(row["GridCol_Saldo_Credito"]);
                    objItem.GridCol_Nosso_Numero = row["GridCol_Nosso_Numero"].ToString();
                    objItem.GridCol_Cartao_Autorizacao = row["GridCol_Cartao_Autorizacao"].ToString();
                    objItem.GridCol_Cartao_Bandeira_CNPJ = row["GridCol_Cartao_Bandeira_CNPJ"].ToString().CALTARIX_Formatar_CNPJ_CPF();
                    objItem.GridCol_Boleto_Conta = row["GridCol_Boleto_Conta"].ToString();

                    // When DBNull, the nullable property stays null; unlike GridCol_acpo_color, it
                    // has no sentinel value.
                    if (row["GridCol_Desconto_Processo"] != DBNull.Value)
                    {
                        objItem.GridCol_Desconto_Processo = Convert.ToInt32(row["GridCol_Desconto_Processo"]);
                    }

                    objItem.GridCol_Desconto_Situacao = row["GridCol_Desconto_Situacao"].ToString();
                    objItem.GridCol_Desconto_Ativo = Convert.ToInt32(row["GridCol_Desconto_Ativo"]) == 1;

                    // Items go into the fresh list as each row is mapped, so if a later row
                    // throws, Itens keeps the rows mapped before it.
                    Itens.Add(objItem);
                }
                return null;
            }
            catch (Exception TCancelada) when (token.IsCancellationRequested)
            {
                // Any exception raised while cancellation was requested, whatever its type, is
                // wrapped in an OperationCanceledException that carries the token and keeps the
                // original as its inner exception.
                return new OperationCanceledException("Operação cancelada", TCancelada, token);
            }
            catch(Exception Ex)
            {
                // Returned rather than rethrown, so the caller's check of the return value is the
                // only signal of failure.
                return Ex;
            }
        }       
    }

    /// <summary>
    /// One grid row. Atualizar_Grid sets every property from the result except GridCol_acpo_color
    /// and GridCol_Desconto_Processo, which it sets only when their columns are not DBNull.
    /// </summary>
    public class Manutencao_Titulo_Receber_Sintetico_GridCol
    {
        /// <summary>
        /// The MinValue defaults on numeric and date fields are overwritten for every row
        /// Atualizar_Grid maps.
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
        public bool GridCol_Cheque_A_Depositar { get; set; } = false;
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
        public string GridCol_Cartao_Admin { get; set; } = string.Empty;
        public string GridCol_Cartao_Bandeira { get; set; } = string.Empty;
        /// <summary>
        /// Stays int.MinValue when the source column is DBNull.
        /// </summary>
        public int GridCol_acpo_color { get; set; } = int.MinValue;

        /// <summary>
        /// Null when the source column is DBNull.
        /// </summary>
        public DateTime? GridCol_Data_Carteira { get; set; }
        public DateTime? GridCol_Data_Pagto { get; set; }
        public string GridCol_Conta_Pagto { get; set; } = string.Empty;
        public string GridCol_Banco_Pagto { get; set; } = string.Empty;
        public string GridCol_Obs_Quitacao { get; set; } = string.Empty;
        public string GridCol_Pedido_Venda { get; set; } = string.Empty;
        public string GridCol_PV_Ref_Cliente { get; set; } = string.Empty;
        public string GridCol_Vendedor { get; set; } = string.Empty;
        public string GridCol_Cliente_Codigo { get; set; } = string.Empty;
        public string GridCol_Cliente_Telefone { get; set; } = string.Empty;
        public string GridCol_Cliente_CNPJ_CPF { get; set; } = string.Empty;
        public string GridCol_Cliente_CEP { get; set; } = string.Empty;
        /// <summary>
        /// Unlike the other amounts, it defaults to 0, not decimal.MinValue.
        /// </summary>
        public decimal GridCol_Saldo_Credito { get; set; }
        public string GridCol_Nosso_Numero { get; set; } = string.Empty;
        public string GridCol_Cartao_Autorizacao { get; set; } = string.Empty;
        public string GridCol_Cartao_Bandeira_CNPJ { get; set; } = string.Empty;
        public string GridCol_Boleto_Conta { get; set; } = string.Empty;


        public DateTime? GridCol_Data_CNAB { get; set; }
        /// <summary>
        /// Null when the source column is DBNull.
        /// </summary>
        public int? GridCol_Desconto_Processo { get; set; }
        public string GridCol_Desconto_Situacao { get; set; } = string.Empty;
        /// <summary>
        /// True only when the source column holds 1.
        /// </summary>
        public bool GridCol_Desconto_Ativo { get; set; }
    }
}
