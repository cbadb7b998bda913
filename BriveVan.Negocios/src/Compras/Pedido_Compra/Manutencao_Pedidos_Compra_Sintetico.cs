/*
 * Loads the summary rows for a purchase order maintenance grid. The caller first sets fields on
 * the object returned by Filtros, then calls Atualizar_Grid, then reads Itens. Atualizar_Grid
 * turns each filter field into a parameter of one stored procedure, and sends SQL NULL for filters
 * left empty. It runs the procedure on the connection inherited from ClasseBaseConexao and maps
 * every row of the first result table into a Manutencao_Pedidos_Compra_Sintetico_GridCol appended
 * to Itens. Failures come back as the returned Exception rather than being thrown, and a null
 * return means the grid loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    /// <summary>
    /// Holds the search filter and the last loaded grid rows for one session. myConexao, used by
    /// Atualizar_Grid, is not declared in this class, so it comes from ClasseBaseConexao, and the
    /// constructors only pass the session and connection data on to that base.
    /// </summary>
    public class Manutencao_Pedidos_Compra_Sintetico : ClasseBaseConexao
    {
        #region "Propriedades"

        /// <summary>
        /// Filtro de Pesquisa
        /// </summary>
        public Pedidos_Compra_Filtro Filtros
        {
            // Only a getter is exposed, so callers change the filter by setting fields on this
            // same instance, and those values stay in place across repeated calls to
            // Atualizar_Grid.
            get { return myFiltros; }
        }
        /// <summary>
        /// Created with the class and never reassigned in this class, so Filtros is not null when
        /// Atualizar_Grid reads it.
        /// </summary>
        private Pedidos_Compra_Filtro myFiltros = new Pedidos_Compra_Filtro();

        /// <summary>Lista de GridCol</summary>
        public List<Manutencao_Pedidos_Compra_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Pedidos_Compra_Sintetico_GridCol>();

        #endregion
        #region "Construtores"
        /// <summary>Cria uma nova Manutenção de Pedidos de Compra Sintético</summary>
        /// <param name="objSessao">Sessão do usuário em questão</param>
        public Manutencao_Pedidos_Compra_Sintetico(clsSessao objSessao) : base(objSessao) { }

        /// <summary>Cria uma nova Manutenção de Pedidos de Compra Sintético</summary>
        /// <param name="objSessao">Sessão do usuário em questão</param>
        /// <param name="sString_Conexao">String de Conexão com o Banco de Dados</param>
        public Manutencao_Pedidos_Compra_Sintetico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>Cria uma nova Manutenção de Pedidos de Compra Sintético</summary>
        /// <param name="objSessao">Sessão do usuário em questão</param>
        /// <param name="objConexao">objConexao</param>
        public Manutencao_Pedidos_Compra_Sintetico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region "Metodos"

        /// <summary>Consulta o banco de dados e carrega os itens do grid</summary>
        /// <param name="token">Monitora o cancelamento da operação</param>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            // Every failure in building parameters, running the procedure or converting a row is
            // caught below and returned, so callers must check the return value instead of relying
            // on exceptions.
            try
            {
                // A new list replaces the old one before anything else runs. Earlier results are
                // dropped even if the query then fails, and code still holding the previous list
                // reference keeps the old rows.
                Itens = new List<Manutencao_Pedidos_Compra_Sintetico_GridCol>();
                // The procedure name is used exactly as it stands. Renaming it here requires the
                // same name in the database.
                Stored_Procedure sp = new Stored_Procedure("sp_Manutencao_Pedidos_Compra_Sintetico_Atualiar_Grid");

                // Three parameter lookups on the same connection run before the query. Each passes
                // a key and a text such as ALTA, and the resulting Valor strings become the three
                // criticality name parameters below.
                string dist_criticidade_nome_1 = clsParametro.Pegar(myConexao, "DIST_CRITICIDADE_1", "ALTA").Valor;
                string dist_criticidade_nome_2 = clsParametro.Pegar(myConexao, "DIST_CRITICIDADE_2", "MÉDIA").Valor;
                string dist_criticidade_nome_3 = clsParametro.Pegar(myConexao, "DIST_CRITICIDADE_3", "BAIXA").Valor;

                // The three names go to the procedure as VarChar in fixed order 1 to 3, matching
                // the keys they were read from.
                sp.Adicionar_Parametro("@dist_criticidade_nome_1", SqlDbType.VarChar, dist_criticidade_nome_1);
                sp.Adicionar_Parametro("@dist_criticidade_nome_2", SqlDbType.VarChar, dist_criticidade_nome_2);
                sp.Adicionar_Parametro("@dist_criticidade_nome_3", SqlDbType.VarChar, dist_criticidade_nome_3);

                // Object filters send their ID only when the object is set. An unset filter sends
                // DBNull, so the procedure gets SQL NULL, and ID is never read from a null
                // reference.
                if (!(Filtros.Filial is null))
                {
                    sp.Adicionar_Parametro("@buyo_site", SqlDbType.Char, Filtros.Filial.ID);
                }
                else
                {
                    sp.Adicionar_Parametro("@buyo_site", SqlDbType.Char, DBNull.Value);
                }

                // Fornecedores_SQL_IN is a single string passed through unchanged. Null, empty or
                // whitespace-only text counts as no supplier filter and becomes SQL NULL.
                if (!(Filtros.Fornecedores_SQL_IN.IsNullOrWhiteSpace()))
                {
                    sp.Adicionar_Parametro("@buyo_dist_fkey_in", SqlDbType.VarChar, Filtros.Fornecedores_SQL_IN);
                }
                else
                {
                    sp.Adicionar_Parametro("@buyo_dist_fkey_in", SqlDbType.VarChar, DBNull.Value);
                }

                // The product filter passes the product's Pkey as Char, not an ID. An unset
                // product sends NULL.
                if (!(Filtros.Produto is null))
                {
                    sp.Adicionar_Parametro("@buoi_prod_fkey", SqlDbType.Char, Filtros.Produto.Pkey);
                }
                else
                {
                    sp.Adicionar_Parametro("@buoi_prod_fkey", SqlDbType.Char, DBNull.Value);
                }

                // The three usage flags are always sent, so an unchecked flag reaches the
                // procedure as 0, never as NULL.
                sp.Adicionar_Parametro("@buoi_type_V", SqlDbType.Bit, Filtros.Obs_Item_Uso_Venda);

                sp.Adicionar_Parametro("@buoi_type_E", SqlDbType.Bit, Filtros.Obs_Item_Uso_Estoque);

                sp.Adicionar_Parametro("@buoi_type_I", SqlDbType.Bit, Filtros.Obs_Item_Uso_Interno);

                // The quotation request text filter follows the same rule as the other text
                // filters: blank means NULL.
                if (!(Filtros.Solicitacao_Cotacao.IsNullOrWhiteSpace()))
                {
                    sp.Adicionar_Parametro("@buoi_sc_atendida", SqlDbType.VarChar, Filtros.Solicitacao_Cotacao);
                }
                else
                {
                    sp.Adicionar_Parametro("@buoi_sc_atendida", SqlDbType.VarChar, DBNull.Value);
                }

                // Only a positive ID counts as a filter. For example, ID_Cotacao of 0 or -1 sends
                // NULL, while 57 sends 57 as Int.
                if (Filtros.ID_Cotacao > 0)
                {
                    sp.Adicionar_Parametro("@buoi_proq_id_atendido", SqlDbType.Int, Filtros.ID_Cotacao);
                }
                else
                {
                    sp.Adicionar_Parametro("@buoi_proq_id_atendido", SqlDbType.Int, DBNull.Value);
                }
                // Tipo_Data is sent on every call as its integer value in a TinyInt parameter,
                // even when no date range is filled in below.
                sp.Adicionar_Parametro("@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Data));
                // A single flag decides both bounds together. When Data_Preenchida is false, both
                // dates go as NULL whatever Data_Inicial and Data_Final hold, and there is no path
                // that sends only one bound.
                if (Filtros.Data_Preenchida)
                {
                    sp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, Filtros.Data_Inicial);
                    sp.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, Filtros.Data_Final);
                }
                else
                {
                    sp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    sp.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                }

                // The creation date range follows the same rule through its own flag, independent
                // of the range selected by Tipo_Data.
                if (Filtros.Data_Criacao_Preenchida)
                {
                    sp.Adicionar_Parametro("@Criacao_Data_Inicial", SqlDbType.DateTime, Filtros.Data_Criacao_Inicial);
                    sp.Adicionar_Parametro("@Criacao_Data_Final", SqlDbType.DateTime, Filtros.Data_Criacao_Final);
                }
                else
                {
                    sp.Adicionar_Parametro("@Criacao_Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    sp.Adicionar_Parametro("@Criacao_Data_Final", SqlDbType.DateTime, DBNull.Value);
                }

                // The order number is sent as the text typed. A blank value sends NULL instead of
                // an empty string.
                if (!(Filtros.Pedido.IsNullOrWhiteSpace()))
                {
                    sp.Adicionar_Parametro("@buyo_docu_numb", SqlDbType.VarChar, Filtros.Pedido);
                }
                else
                {
                    sp.Adicionar_Parametro("@buyo_docu_numb", SqlDbType.VarChar, DBNull.Value);
                }

                // These five delivery and origin flags are always sent as bits, so false reaches
                // the procedure as 0.
                sp.Adicionar_Parametro("@Entrega_Parcial", SqlDbType.Bit, Filtros.Apenas_Itens_Pendentes_ou_Entregues_Parcialmente);

                sp.Adicionar_Parametro("@Entrega_Total_Entregue", SqlDbType.Bit, Filtros.Apenas_Itens_Totalmente_Entregues);

                sp.Adicionar_Parametro("@Entrega_Total_Pendente", SqlDbType.Bit, Filtros.Apenas_Itens_Totalmente_Pendentes);

                sp.Adicionar_Parametro("@Origem_Nacional", SqlDbType.Bit, Filtros.Apenas_Origem_Nacional);

                sp.Adicionar_Parametro("@Origem_Importado", SqlDbType.Bit, Filtros.Apenas_Origem_Importado);

                // The served document code filter sends NULL when blank.
                if (!(Filtros.Documento_Atendido.IsNullOrWhiteSpace()))
                {
                    sp.Adicionar_Parametro("@buoi_sell_code", SqlDbType.VarChar, Filtros.Documento_Atendido);
                }
                else
                {
                    sp.Adicionar_Parametro("@buoi_sell_code", SqlDbType.VarChar, DBNull.Value);
                }

                // Ambos is the one confirmation value that means no filter and becomes NULL. Any
                // other enum value is sent as its integer under a Char parameter type.
                if (Filtros.Tipo_Confirmacao == Pedidos_Compra_Filtro.eTipo_Confirmacao.Ambos)
                {
                    sp.Adicionar_Parametro("@Confirmado_Fornecedor", SqlDbType.Char, DBNull.Value);
                }
                else
                {
                    sp.Adicionar_Parametro("@Confirmado_Fornecedor", SqlDbType.Char, Convert.ToInt32(Filtros.Tipo_Confirmacao));
                }

                // A non-blank entry note number goes through Texto.Preencher_Zeros with a length
                // of 10 before being sent, so the text the procedure receives can differ from what
                // the user typed. A blank value sends NULL.
                if (!(Filtros.Nota_Entrada.IsNullOrWhiteSpace()))
                {
                    sp.Adicionar_Parametro("@fiin_code", SqlDbType.VarChar, Texto.Preencher_Zeros(Filtros.Nota_Entrada, 10));
                }
                else
                {
                    sp.Adicionar_Parametro("@fiin_code", SqlDbType.VarChar, DBNull.Value);
                }

                // The three approval state flags are always sent as bits, false included.
                sp.Adicionar_Parametro("@Aprovacao_Aguardando", SqlDbType.Bit, Filtros.Apenas_Aprovacao_Aguardando);
                sp.Adicionar_Parametro("@Aprovacao_SIM", SqlDbType.Bit, Filtros.Apenas_Aprovacao_Aprovados);
                sp.Adicionar_Parametro("@Aprovacao_NAO", SqlDbType.Bit, Filtros.Apenas_Aprovacao_Rejeitados);

                // Ambos sends NULL, Consumo sends "1" and Nao_Consumo sends "0". If Exibir_Consumo
                // ever holds any other value, no branch matches and @Produto_Consumo_Proprio is
                // not added at all.
                if (Filtros.Exibir_Consumo == Pedidos_Compra_Filtro.eTipo_Consumo.Ambos)
                {
                    sp.Adicionar_Parametro("@Produto_Consumo_Proprio", SqlDbType.Char, DBNull.Value);
                }
                else if (Filtros.Exibir_Consumo == Pedidos_Compra_Filtro.eTipo_Consumo.Consumo)
                {
                    sp.Adicionar_Parametro("@Produto_Consumo_Proprio", SqlDbType.Char, "1");
                }
                else if (Filtros.Exibir_Consumo == Pedidos_Compra_Filtro.eTipo_Consumo.Nao_Consumo)
                {
                    sp.Adicionar_Parametro("@Produto_Consumo_Proprio", SqlDbType.Char, "0");
                }

                // The partial description text is passed unchanged. A blank value sends NULL.
                if (!(Filtros.Descricao_Parcial.IsNullOrWhiteSpace()))
                {
                    sp.Adicionar_Parametro("@buoi_prod_desc", SqlDbType.VarChar, Filtros.Descricao_Parcial);
                }
                else
                {
                    sp.Adicionar_Parametro("@buoi_prod_desc", SqlDbType.VarChar, DBNull.Value);
                }

                // The order type filter passes its ID as Int, or NULL when no type is chosen.
                if (!(Filtros.Tipo_de_Pedido is null))
                {
                    sp.Adicionar_Parametro("@buyo_buypo_id", SqlDbType.Int, Filtros.Tipo_de_Pedido.ID);
                }
                else
                {
                    sp.Adicionar_Parametro("@buyo_buypo_id", SqlDbType.Int, DBNull.Value);
                }

                // The buyer filter passes its ID as Char, or NULL when no buyer is chosen.
                if (!(Filtros.Comprador is null))
                {
                    sp.Adicionar_Parametro("@buyo_buye_empl_fkey", SqlDbType.Char, Filtros.Comprador.ID);
                }
                else
                {
                    sp.Adicionar_Parametro("@buyo_buye_empl_fkey", SqlDbType.Char, DBNull.Value);
                }

                // All parameters must be added before this call. Results are then read from
                // sp.Retorno_DataSet, and only its first table is used.
                myConexao.Carregar_Stored_Procedure(sp);

                // One grid item is built per returned row. An empty table leaves Itens empty, and
                // the method still returns null.
                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {

                    // Each column below is read by name, so every listed column must be in the
                    // result table or the DataRow indexer throws. Every such failure ends up in
                    // the catch blocks.
                    Manutencao_Pedidos_Compra_Sintetico_GridCol col = new Manutencao_Pedidos_Compra_Sintetico_GridCol();
                    // The fixed numeric and date columns have no DBNull check. A NULL in any of
                    // them makes the Convert call throw, which ends the load and returns the
                    // exception. Text columns read with ToString turn NULL into an empty string.
                    col.GridCol_ID_Pedido = Convert.ToInt32(dr["GridCol_ID_Pedido"]);
                    col.GridCol_Pkey_Pedido = dr["GridCol_Pkey_Pedido"].ToString();
                    // Approval, confirmation and event values are kept as integers exactly as the
                    // procedure returns them.
                    col.GridCol_Aprovacao = Convert.ToInt32(dr["GridCol_Aprovacao"]);
                    col.GridCol_Confirmacao = Convert.ToInt32(dr["GridCol_Confirmacao"]);
                    col.GridCol_Eventos = Convert.ToInt32(dr["GridCol_Eventos"]);
                    col.GridCol_Numero_Pedido = dr["GridCol_Numero_Pedido"].ToString();
                    // Emission and creation dates must be non-NULL in every row, since no null
                    // branch exists for them.
                    col.GridCol_Emissao = Convert.ToDateTime(dr["GridCol_Emissao"]);
                    col.GridCol_Criacao_Data = Convert.ToDateTime(dr["GridCol_Criacao_Data"]);
                    col.GridCol_Fornecedor_Rzs = dr["GridCol_Fornecedor_Rzs"].ToString();
                    // The order total is converted to decimal. A NULL here fails the whole load
                    // rather than showing zero.
                    col.GridCol_Total = Convert.ToDecimal(dr["GridCol_Total"]);
                    col.GridCol_Fornecedor_Fantasia = dr["GridCol_Fornecedor_Fantasia"].ToString();
                    col.GridCol_Fornecedor_Cidade = dr["GridCol_Fornecedor_Cidade"].ToString();
                    col.GridCol_Fornecedor_UF = dr["GridCol_Fornecedor_UF"].ToString();
                    col.GridCol_Fornecedor_Fone = dr["GridCol_Fornecedor_Fone"].ToString();
                    col.GridCol_Fornecedor_Fax = dr["GridCol_Fornecedor_Fax"].ToString();
                    col.GridCol_Fornecedor_Site = dr["GridCol_Fornecedor_Site"].ToString();
                    col.GridCol_Fornecedor_Email = dr["GridCol_Fornecedor_Email"].ToString();
                    // Supplier criticality arrives as text here, while GridCol_Seli_Criticidade
                    // below is a separate integer column.
                    col.GridCol_Fornecedor_Criticidade = dr["GridCol_Fornecedor_Criticidade"].ToString();
                    col.GridCol_Fornecedor_Obs_PC = dr["GridCol_Fornecedor_Obs_PC"].ToString();
                    col.GridCol_Tipo_Movimento = dr["GridCol_Tipo_Movimento"].ToString();
                    col.GridCol_Transportadora_Rzs = dr["GridCol_Transportadora_Rzs"].ToString();
                    col.GridCol_Tipo_Frete = dr["GridCol_Tipo_Frete"].ToString();
                    col.GridCol_Condicao_Pagamento = dr["GridCol_Condicao_Pagamento"].ToString();
                    col.GridCol_Observacoes = dr["GridCol_Observacoes"].ToString();
                    // This integer column must be non-NULL, since Convert.ToInt32 has no DBNull
                    // branch here.
                    col.GridCol_Seli_Criticidade = Convert.ToInt32(dr["GridCol_Seli_Criticidade"]);
                    col.GridCol_Comprador = dr["GridCol_Comprador"].ToString();
                    col.GridCol_Tipo_Pedido = dr["GridCol_Tipo_Pedido"].ToString();
                    // The source column name ends in _Obs while the property ends in _Observacao.
                    // Renaming either one must keep this pairing.
                    col.GridCol_Confirmacao_Observacao = dr["GridCol_Confirmacao_Obs"].ToString();
                    // Confirmation date is optional. DBNull maps to a null DateTime? instead of
                    // throwing.
                    if (!dr["GridCol_Confirmacao_Data"].Equals(DBNull.Value))
                    {
                        col.GridCol_Confirmacao_Data = Convert.ToDateTime(dr["GridCol_Confirmacao_Data"]);
                    }
                    else
                    {
                        col.GridCol_Confirmacao_Data = (DateTime?)null;
                    }
                    // Both largest delivery dates are required values with no NULL handling.
                    col.GridCol_Maior_Entrega_Atual = Convert.ToDateTime(dr["GridCol_Maior_Entrega_Atual"]);
                    col.GridCol_Maior_Entrega_Original = Convert.ToDateTime(dr["GridCol_Maior_Entrega_Original"]);
                    // The received quantity percentage is taken as the decimal the procedure
                    // returns, with no scaling here.
                    col.GridCol_Perc_Recebido_Qtde = Convert.ToDecimal(dr["GridCol_Perc_Recebido_Qtde"]);
                    // Last receipt date is optional. A row with no receipt gets null.
                    if (!dr["GridCol_Data_Ultimo_Recebimento"].Equals(DBNull.Value))
                    {
                        col.GridCol_Data_Ultimo_Recebimento = Convert.ToDateTime(dr["GridCol_Data_Ultimo_Recebimento"]);
                    }
                    else
                    {
                        col.GridCol_Data_Ultimo_Recebimento = (DateTime?)null;
                    }
                    // Convert.ToBoolean accepts a bit or boolean value. NULL in this column
                    // throws.
                    col.GridCol_Email_Interno_Enviado = Convert.ToBoolean(dr["GridCol_Email_Interno_Enviado"]);
                    // The count of payable titles must be a non-NULL integer.
                    col.GridCol_Qtde_Titulos_Pagar = Convert.ToInt32(dr["GridCol_Qtde_Titulos_Pagar"]);
                    // File, branch and billing branch text become an empty string when NULL.
                    col.GridCol_Fiin_Doc_Arquivo = dr["GridCol_Fiin_Doc_Arquivo"].ToString();
                    col.GridCol_Filial = dr["GridCol_Filial"].ToString();
                    col.GridCol_Filial_Faturamento = dr["GridCol_Filial_Faturamento"].ToString();
                    // The delivered, cancelled and pending totals are required decimals, read
                    // independently of GridCol_Total.
                    col.GridCol_Total_Entregue = Convert.ToDecimal(dr["GridCol_Total_Entregue"]);
                    col.GridCol_Total_Cancelado = Convert.ToDecimal(dr["GridCol_Total_Cancelado"]);
                    col.GridCol_Total_Pendente = Convert.ToDecimal(dr["GridCol_Total_Pendente"]);

                    // The sixteen varchar extension columns, unlike the fixed text columns above,
                    // keep NULL as a null string instead of an empty one, so the grid can tell
                    // missing from blank.
                    if (!dr["diext_varchar_01"].Equals(DBNull.Value))
                    {
                        col.diext_varchar_01 = dr["diext_varchar_01"].ToString();
                    }
                    else
                    {
                        col.diext_varchar_01 = null;
                    }

                    // Same rule as the first extension column: DBNull becomes null.
                    if (!dr["diext_varchar_02"].Equals(DBNull.Value))
                    {
                        col.diext_varchar_02 = dr["diext_varchar_02"].ToString();
                    }
                    else
                    {
                        col.diext_varchar_02 = null;
                    }

                    if (!dr["diext_varchar_03"].Equals(DBNull.Value))
                    {
                        col.diext_varchar_03 = dr["diext_varchar_03"].ToString();
                    }
                    else
                    {
                        col.diext_varchar_03 = null;
                    }

                    if (!dr["diext_varchar_04"].Equals(DBNull.Value))
                    {
                        col.diext_varchar_04 = dr["diext_varchar_04"].ToString();
                    }
                    else
                    {
                        col.diext_varchar_04 = null;
                    }

                    if (!dr["diext_varchar_05"].Equals(DBNull.Value))
                    {
                        col.diext_varchar_05 = dr["diext_varchar_05"].ToString();
                    }
                    else
                    {
                        col.diext_varchar_05 = null;
                    }

                    if (!dr["diext_varchar_06"].Equals(DBNull.Value))
                    {
                        col.diext_varchar_06 = dr["diext_varchar_06"].ToString();
                    }
                    else
                    {
                        col.diext_varchar_06 = null;
                    }

                    if (!dr["diext_varchar_07"].Equals(DBNull.Value))
                    {
                        col.diext_varchar_07 = dr["diext_varchar_07"].ToString();
                    }
                    else
                    {
                        col.diext_varchar_07 = null;
                    }

                    if (!dr["diext_varchar_08"].Equals(DBNull.Value))
                    {
                        col.diext_varchar_08 = dr["diext_varchar_08"].ToString();
                    }
                    else
                    {
                        col.diext_varchar_08 = null;
                    }

                    if (!dr["diext_varchar_09"].Equals(DBNull.Value))
                    {
                        col.diext_varchar_09 = dr["diext_varchar_09"].ToString();
                    }
                    else
                    {
                        col.diext_varchar_09 = null;
                    }

                    // Same pattern for columns 10 to 16. Adding a seventeenth needs a matching
                    // column in the result table and a property on the grid type.
                    if (!dr["diext_varchar_10"].Equals(DBNull.Value))
                    {
                        col.diext_varchar_10 = dr["diext_varchar_10"].ToString();
                    }
                    else
                    {
                        col.diext_varchar_10 = null;
                    }

                    if (!dr["diext_varchar_11"].Equals(DBNull.Value))
                    {
                        col.diext_varchar_11 = dr["diext_varchar_11"].ToString();
                    }
                    else
                    {
                        col.diext_varchar_11 = null;
                    }

                    if (!dr["diext_varchar_12"].Equals(DBNull.Value))
                    {
                        col.diext_varchar_12 = dr["diext_varchar_12"].ToString();
                    }
                    else
                    {
                        col.diext_varchar_12 = null;
                    }

                    if (!dr["diext_varchar_13"].Equals(DBNull.Value))
                    {
                        col.diext_varchar_13 = dr["diext_varchar_13"].ToString();
                    }
                    else
                    {
                        col.diext_varchar_13 = null;
                    }

                    if (!dr["diext_varchar_14"].Equals(DBNull.Value))
                    {
                        col.diext_varchar_14 = dr["diext_varchar_14"].ToString();
                    }
                    else
                    {
                        col.diext_varchar_14 = null;
                    }

                    if (!dr["diext_varchar_15"].Equals(DBNull.Value))
                    {
                        col.diext_varchar_15 = dr["diext_varchar_15"].ToString();
                    }
                    else
                    {
                        col.diext_varchar_15 = null;
                    }

                    if (!dr["diext_varchar_16"].Equals(DBNull.Value))
                    {
                        col.diext_varchar_16 = dr["diext_varchar_16"].ToString();
                    }
                    else
                    {
                        col.diext_varchar_16 = null;
                    }

                    // Extension dates go through ToString and back through Convert.ToDateTime,
                    // both using the current culture. The round trip keeps only what the default
                    // string form shows, so fractions of a second are dropped. DBNull becomes
                    // null.
                    if (!dr["diext_datetime_01"].Equals(DBNull.Value))
                    {
                        col.diext_datetime_01 = Convert.ToDateTime(dr["diext_datetime_01"].ToString());
                    }
                    else
                    {
                        col.diext_datetime_01 = null;
                    }

                    // Same string round trip and null rule for each remaining date extension
                    // column.
                    if (!dr["diext_datetime_02"].Equals(DBNull.Value))
                    {
                        col.diext_datetime_02 = Convert.ToDateTime(dr["diext_datetime_02"].ToString());
                    }
                    else
                    {
                        col.diext_datetime_02 = null;
                    }

                    if (!dr["diext_datetime_03"].Equals(DBNull.Value))
                    {
                        col.diext_datetime_03 = Convert.ToDateTime(dr["diext_datetime_03"].ToString());
                    }
                    else
                    {
                        col.diext_datetime_03 = null;
                    }

                    if (!dr["diext_datetime_04"].Equals(DBNull.Value))
                    {
                        col.diext_datetime_04 = Convert.ToDateTime(dr["diext_datetime_04"].ToString());
                    }
                    else
                    {
                        col.diext_datetime_04 = null;
                    }

                    if (!dr["diext_datetime_05"].Equals(DBNull.Value))
                    {
                        col.diext_datetime_05 = Convert.ToDateTime(dr["diext_datetime_05"].ToString());
                    }
                    else
                    {
                        col.diext_datetime_05 = null;
                    }

                    if (!dr["diext_datetime_06"].Equals(DBNull.Value))
                    {
                        col.diext_datetime_06 = Convert.ToDateTime(dr["diext_datetime_06"].ToString());
                    }
                    else
                    {
                        col.diext_datetime_06 = null;
                    }

                    if (!dr["diext_datetime_07"].Equals(DBNull.Value))
                    {
                        col.diext_datetime_07 = Convert.ToDateTime(dr["diext_datetime_07"].ToString());
                    }
                    else
                    {
                        col.diext_datetime_07 = null;
                    }

                    if (!dr["diext_datetime_08"].Equals(DBNull.Value))
                    {
                        col.diext_datetime_08 = Convert.ToDateTime(dr["diext_datetime_08"].ToString());
                    }
                    else
                    {
                        col.diext_datetime_08 = null;
                    }

                    if (!dr["diext_datetime_09"].Equals(DBNull.Value))
                    {
                        col.diext_datetime_09 = Convert.ToDateTime(dr["diext_datetime_09"].ToString());
                    }
                    else
                    {
                        col.diext_datetime_09 = null;
                    }

                    // Columns 10 to 16 follow the same rule. A value whose string form cannot be
                    // parsed back would throw and end the load.
                    if (!dr["diext_datetime_10"].Equals(DBNull.Value))
                    {
                        col.diext_datetime_10 = Convert.ToDateTime(dr["diext_datetime_10"].ToString());
                    }
                    else
                    {
                        col.diext_datetime_10 = null;
                    }

                    if (!dr["diext_datetime_11"].Equals(DBNull.Value))
                    {
                        col.diext_datetime_11 = Convert.ToDateTime(dr["diext_datetime_11"].ToString());
                    }
                    else
                    {
                        col.diext_datetime_11 = null;
                    }

                    if (!dr["diext_datetime_12"].Equals(DBNull.Value))
                    {
                        col.diext_datetime_12 = Convert.ToDateTime(dr["diext_datetime_12"].ToString());
                    }
                    else
                    {
                        col.diext_datetime_12 = null;
                    }

                    if (!dr["diext_datetime_13"].Equals(DBNull.Value))
                    {
                        col.diext_datetime_13 = Convert.ToDateTime(dr["diext_datetime_13"].ToString());
                    }
                    else
                    {
                        col.diext_datetime_13 = null;
                    }

                    if (!dr["diext_datetime_14"].Equals(DBNull.Value))
                    {
                        col.diext_datetime_14 = Convert.ToDateTime(dr["diext_datetime_14"].ToString());
                    }
                    else
                    {
                        col.diext_datetime_14 = null;
                    }

                    if (!dr["diext_datetime_15"].Equals(DBNull.Value))
                    {
                        col.diext_datetime_15 = Convert.ToDateTime(dr["diext_datetime_15"].ToString());
                    }
                    else
                    {
                        col.diext_datetime_15 = null;
                    }

                    if (!dr["diext_datetime_16"].Equals(DBNull.Value))
                    {
                        col.diext_datetime_16 = Convert.ToDateTime(dr["diext_datetime_16"].ToString());
                    }
                    else
                    {
                        col.diext_datetime_16 = null;
                    }

                    // Extension numbers are also converted through their string form. ToString and
                    // Convert.ToDecimal both use the current culture, so the decimal separator
                    // written is the one parsed back. DBNull becomes null.
                    if (!dr["diext_numeric_01"].Equals(DBNull.Value))
                    {
                        col.diext_numeric_01 = Convert.ToDecimal(dr["diext_numeric_01"].ToString());
                    }
                    else
                    {
                        col.diext_numeric_01 = null;
                    }

                    // Same rule for each remaining numeric extension column.
                    if (!dr["diext_numeric_02"].Equals(DBNull.Value))
                    {
                        col.diext_numeric_02 = Convert.ToDecimal(dr["diext_numeric_02"].ToString());
                    }
                    else
                    {
                        col.diext_numeric_02 = null;
                    }

                    if (!dr["diext_numeric_03"].Equals(DBNull.Value))
                    {
                        col.diext_numeric_03 = Convert.ToDecimal(dr["diext_numeric_03"].ToString());
                    }
                    else
                    {
                        col.diext_numeric_03 = null;
                    }

                    if (!dr["diext_numeric_04"].Equals(DBNull.Value))
                    {
                        col.diext_numeric_04 = Convert.ToDecimal(dr["diext_numeric_04"].ToString());
                    }
                    else
                    {
                        col.diext_numeric_04 = null;
                    }

                    if (!dr["diext_numeric_05"].Equals(DBNull.Value))
                    {
                        col.diext_numeric_05 = Convert.ToDecimal(dr["diext_numeric_05"].ToString());
                    }
                    else
                    {
                        col.diext_numeric_05 = null;
                    }

                    if (!dr["diext_numeric_06"].Equals(DBNull.Value))
                    {
                        col.diext_numeric_06 = Convert.ToDecimal(dr["diext_numeric_06"].ToString());
                    }
                    else
                    {
                        col.diext_numeric_06 = null;
                    }

                    if (!dr["diext_numeric_07"].Equals(DBNull.Value))
                    {
                        col.diext_numeric_07 = Convert.ToDecimal(dr["diext_numeric_07"].ToString());
                    }
                    else
                    {
                        col.diext_numeric_07 = null;
                    }

                    if (!dr["diext_numeric_08"].Equals(DBNull.Value))
                    {
                        col.diext_numeric_08 = Convert.ToDecimal(dr["diext_numeric_08"].ToString());
                    }
                    else
                    {
                        col.diext_numeric_08 = null;
                    }

                    if (!dr["diext_numeric_09"].Equals(DBNull.Value))
                    {
                        col.diext_numeric_09 = Convert.ToDecimal(dr["diext_numeric_09"].ToString());
                    }
                    else
                    {
                        col.diext_numeric_09 = null;
                    }

                    // Columns 10 to 16 repeat the pattern. All sixteen numeric extension columns
                    // must exist in the result even when they are NULL.
                    if (!dr["diext_numeric_10"].Equals(DBNull.Value))
                    {
                        col.diext_numeric_10 = Convert.ToDecimal(dr["diext_numeric_10"].ToString());
                    }
                    else
                    {
                        col.diext_numeric_10 = null;
                    }

                    if (!dr["diext_numeric_11"].Equals(DBNull.Value))
                    {
                        col.diext_numeric_11 = Convert.ToDecimal(dr["diext_numeric_11"].ToString());
                    }
                    else
                    {
                        col.diext_numeric_11 = null;
                    }

                    if (!dr["diext_numeric_12"].Equals(DBNull.Value))
                    {
                        col.diext_numeric_12 = Convert.ToDecimal(dr["diext_numeric_12"].ToString());
                    }
                    else
                    {
                        col.diext_numeric_12 = null;
                    }

                    if (!dr["diext_numeric_13"].Equals(DBNull.Value))
                    {
                        col.diext_numeric_13 = Convert.ToDecimal(dr["diext_numeric_13"].ToString());
                    }
                    else
                    {
                        col.diext_numeric_13 = null;
                    }

                    if (!dr["diext_numeric_14"].Equals(DBNull.Value))
                    {
                        col.diext_numeric_14 = Convert.ToDecimal(dr["diext_numeric_14"].ToString());
                    }
                    else
                    {
                        col.diext_numeric_14 = null;
                    }

                    if (!dr["diext_numeric_15"].Equals(DBNull.Value))
                    {
                        col.diext_numeric_15 = Convert.ToDecimal(dr["diext_numeric_15"].ToString());
                    }
                    else
                    {
                        col.diext_numeric_15 = null;
                    }

                    if (!dr["diext_numeric_16"].Equals(DBNull.Value))
                    {
                        col.diext_numeric_16 = Convert.ToDecimal(dr["diext_numeric_16"].ToString());
                    }
                    else
                    {
                        col.diext_numeric_16 = null;
                    }

                    // An item is added only after all of its fields convert. If a later row fails,
                    // the rows added before it stay in Itens while the exception is returned.
                    Itens.Add(col);
                }
            }
            catch (Exception ex) when (token.IsCancellationRequested)
            {
                // The cancellation exception is returned, not thrown, so the caller checks its
                // type to tell cancellation from a real failure.
                return new OperationCanceledException("Operação cancelada", ex, token);
            }
            catch (Exception ex)
            {
                // Every other failure comes back unchanged. Itens then holds whatever rows were
                // added before the error.
                return ex;
            }

            // Reached only when every row is converted. A null result means Itens holds the
            // complete result.
            return null;
        }

        #endregion

    }
}
