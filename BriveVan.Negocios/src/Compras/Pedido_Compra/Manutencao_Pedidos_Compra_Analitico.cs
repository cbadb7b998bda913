using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Threading;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{

    /// <summary>
    /// Classe de negócios para a manutenção dos Pedidos de Compra
    /// </summary>
    public class Manutencao_Pedidos_Compra_Analitico : ClasseBaseConexao
    {

        public Manutencao_Pedidos_Compra_Analitico(clsSessao objSessao) : base(objSessao) { }

        public Manutencao_Pedidos_Compra_Analitico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Manutencao_Pedidos_Compra_Analitico(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Filtros para as consultas realizadas na manutenção
        /// </summary>
        public Pedidos_Compra_Filtro Filtros { get { return myFiltros; } }
        /// <summary>
        /// Created once and exposed without a setter. Callers change this same instance, and its
        /// settings carry over from one refresh to the next.
        /// </summary>
        private Pedidos_Compra_Filtro myFiltros = new Pedidos_Compra_Filtro();

        /// <summary>
        /// Replaced on every Atualizar_Grid call and only readable from outside.
        /// </summary>
        public List<Manutencao_Pedidos_Compra_Analitico_GridCol> Itens { get; private set; } = new List<Manutencao_Pedidos_Compra_Analitico_GridCol>();

        /// <summary>
        /// Recarrega os dados para o Grid de Pedidos de Compra conforme as regras
        /// informadas nos Filtros
        /// </summary>
        /// <returns>Exceção, caso ocorra algum erro</returns>
        public Exception Atualizar_Grid(CancellationToken token)
        {
            // Errors come back as the return value and are never thrown. A null return means the
            // refresh completed, and Itens holds every row. Any other result leaves Itens empty or
            // holding only the rows read before the failure, so callers must check it before using
            // Itens.
            try
            {

                // Zera a coleção;
                Itens = new List<Manutencao_Pedidos_Compra_Analitico_GridCol>();

                // Chama a proc.
                CALTARIX.Stored_Procedure stpPesquisar = new CALTARIX.Stored_Procedure("sp_Manutencao_Pedidos_Compra_Analitico_Atualiar_Grid");

                // The three criticality labels are read from parameters on every refresh. A
                // changed parameter applies on the next call without recreating this object.
                string sDist_Critica_Nome_1 = BriveVan.Objetos.clsParametro.Pegar(this.myConexao, "DIST_CRITICIDADE_1", "ALTA").Valor;
                string sDist_Critica_Nome_2 = BriveVan.Objetos.clsParametro.Pegar(this.myConexao, "DIST_CRITICIDADE_2", "MÉDIA").Valor;
                string sDist_Critica_Nome_3 = BriveVan.Objetos.clsParametro.Pegar(this.myConexao, "DIST_CRITICIDADE_3", "BAIXA").Valor;

                // Sent on every call, whether or not any filter is set. The procedure always
                // receives the same set of parameters.
                stpPesquisar.Adicionar_Parametro("@dist_criticidade_nome_1", System.Data.SqlDbType.VarChar, sDist_Critica_Nome_1); // PARAMETRO propriamente dito
                stpPesquisar.Adicionar_Parametro("@dist_criticidade_nome_2", System.Data.SqlDbType.VarChar, sDist_Critica_Nome_2); // PARAMETRO propriamente dito
                stpPesquisar.Adicionar_Parametro("@dist_criticidade_nome_3", System.Data.SqlDbType.VarChar, sDist_Critica_Nome_3); // PARAMETRO propriamente dito

                // FILTRO: FILIAL:
                if (Filtros.Filial != null)
                {
                    // Every filter parameter is always added, and a missing filter goes as
                    // DBNull.Value. The procedure therefore sees NULL for "no filter" and never an
                    // absent parameter.
                    stpPesquisar.Adicionar_Parametro("@buyo_site", System.Data.SqlDbType.Char, Filtros.Filial.ID); // FILTRO propriamente dito
                }
                else
                {
                    stpPesquisar.Adicionar_Parametro("@buyo_site", System.Data.SqlDbType.Char, DBNull.Value); // FILTRO propriamente dito
                }

                // FILTRO: Lista de Fornecedores:
                if (!Filtros.Fornecedores_SQL_IN.IsNullOrWhiteSpace())
                {
                    // The whole supplier list goes as a single VarChar value, so the procedure
                    // receives one string and not separate keys. Null, empty or whitespace means
                    // every supplier.
                    stpPesquisar.Adicionar_Parametro("@buyo_dist_fkey_in", System.Data.SqlDbType.VarChar, Filtros.Fornecedores_SQL_IN); // FILTRO propriamente dito
                }
                else
                {
                    stpPesquisar.Adicionar_Parametro("@buyo_dist_fkey_in", System.Data.SqlDbType.VarChar, DBNull.Value); // FILTRO propriamente dito
                }

                // PARAMETRO: Produto:
                if (Filtros.Produto != null)
                {
                    // The product's Pkey is sent, not its ID; a null Produto sends NULL.
                    stpPesquisar.Adicionar_Parametro("@buoi_prod_fkey", System.Data.SqlDbType.Char, Filtros.Produto.Pkey); // PARAMETRO propriamente dito
                }
                else
                {
                    stpPesquisar.Adicionar_Parametro("@buoi_prod_fkey", System.Data.SqlDbType.Char, DBNull.Value); // PARAMETRO propriamente dito
                }

                // Observações: Usos:
                stpPesquisar.Adicionar_Parametro("@buoi_type_V", System.Data.SqlDbType.Bit, Filtros.Obs_Item_Uso_Venda);
                stpPesquisar.Adicionar_Parametro("@buoi_type_E", System.Data.SqlDbType.Bit, Filtros.Obs_Item_Uso_Estoque);
                stpPesquisar.Adicionar_Parametro("@buoi_type_I", System.Data.SqlDbType.Bit, Filtros.Obs_Item_Uso_Interno);

                // FILTRO: Solicitação de Cotação de Compra:
                if (!Filtros.Solicitacao_Cotacao.IsNullOrWhiteSpace())
                {
                    // Whitespace-only text counts as empty and sends NULL, as with every other
                    // text filter here.
                    stpPesquisar.Adicionar_Parametro("@buoi_sc_atendida", System.Data.SqlDbType.VarChar, Filtros.Solicitacao_Cotacao); // FILTRO propriamente dito
                }
                else
                {
                    stpPesquisar.Adicionar_Parametro("@buoi_sc_atendida", System.Data.SqlDbType.VarChar, DBNull.Value); // FILTRO propriamente dito
                }

                // FILTRO: Cotação de Compra:
                if (Filtros.ID_Cotacao > 0)
                {
                    // Only a positive ID filters; 0 or a negative value sends NULL. ID_Cotacao is
                    // Decimal, but the parameter is typed Int.
                    stpPesquisar.Adicionar_Parametro("@buoi_proq_id_atendido", System.Data.SqlDbType.Int, Filtros.ID_Cotacao); // FILTRO propriamente dito
                }
                else
                {
                    stpPesquisar.Adicionar_Parametro("@buoi_proq_id_atendido", System.Data.SqlDbType.Int, DBNull.Value); // FILTRO propriamente dito
                }

                // Tipo da Data que será overridada
                stpPesquisar.Adicionar_Parametro("@Tipo_Data", System.Data.SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Data));

                // FILTRO: Exibir a partir da Data Inicial / Exibir até Data Final:
                if (Filtros.Data_Preenchida)
                {
                    // Only Data_Preenchida decides whether dates are sent. When it is false,
                    // Data_Inicial and Data_Final are ignored whatever they hold. When it is true,
                    // both are sent as they are, and SqlDbType.DateTime starts at year 1753, so
                    // DateTime.MinValue is out of its range.
                    stpPesquisar.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, Filtros.Data_Inicial); // FILTRO propriamente dito
                    stpPesquisar.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, Filtros.Data_Final); // FILTRO propriamente dito
                }
                else
                {
                    stpPesquisar.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, DBNull.Value); // FILTRO propriamente dito
                    stpPesquisar.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, DBNull.Value); // FILTRO propriamente dito
                }

                // FILTRO: Criação: Exibir a partir da Data Inicial / Exibir até Data Final:
                if (Filtros.Data_Criacao_Preenchida)
                {
                    // Same rule as the period above: Data_Criacao_Preenchida alone decides. With
                    // the flag set, both creation dates must be real dates within the SQL DateTime
                    // range.
                    stpPesquisar.Adicionar_Parametro("@Criacao_Data_Inicial", System.Data.SqlDbType.DateTime, Filtros.Data_Criacao_Inicial); // FILTRO propriamente dito
                    stpPesquisar.Adicionar_Parametro("@Criacao_Data_Final", System.Data.SqlDbType.DateTime, Filtros.Data_Criacao_Final); // FILTRO propriamente dito
                }
                else
                {
                    stpPesquisar.Adicionar_Parametro("@Criacao_Data_Inicial", System.Data.SqlDbType.DateTime, DBNull.Value); // FILTRO propriamente dito
                    stpPesquisar.Adicionar_Parametro("@Criacao_Data_Final", System.Data.SqlDbType.DateTime, DBNull.Value); // FILTRO propriamente dito
                }

                // FILTRO: Número do Pedido:
                if (!Filtros.Pedido.IsNullOrWhiteSpace())
                {
                    // Null, empty or whitespace order number sends NULL, so all orders are listed.
                    stpPesquisar.Adicionar_Parametro("@buyo_docu_numb", System.Data.SqlDbType.VarChar, Filtros.Pedido); // FILTRO propriamente dito
                }
                else
                {
                    stpPesquisar.Adicionar_Parametro("@buyo_docu_numb", System.Data.SqlDbType.VarChar, DBNull.Value); // FILTRO propriamente dito
                }

                // FILTRO: Exibir Itens: ENTREGUES PARCIALMENTE (significa que no mínimo, um item e quem sabe um não):
                stpPesquisar.Adicionar_Parametro("@Entrega_Parcial", System.Data.SqlDbType.Bit, Filtros.Apenas_Itens_Pendentes_ou_Entregues_Parcialmente); // FILTRO propriamente dito
                // FILTRO: Exibir Itens: ENTREGUES TOTALMENTE:
                stpPesquisar.Adicionar_Parametro("@Entrega_Total_Entregue", System.Data.SqlDbType.Bit, Filtros.Apenas_Itens_Totalmente_Entregues); // FILTRO propriamente dito
                // FILTRO: Exibir Itens: PENDENTES:
                stpPesquisar.Adicionar_Parametro("@Entrega_Total_Pendente", System.Data.SqlDbType.Bit, Filtros.Apenas_Itens_Totalmente_Pendentes); // FILTRO propriamente dito

                // FILTRO: Origem do Produtor Nacional:
                stpPesquisar.Adicionar_Parametro("@Origem_Nacional", System.Data.SqlDbType.Bit, Filtros.Apenas_Origem_Nacional); // FILTRO propriamente dito

                // FILTRO: Origem de Produtos Importados:
                stpPesquisar.Adicionar_Parametro("@Origem_Importado", System.Data.SqlDbType.Bit, Filtros.Apenas_Origem_Importado); // FILTRO propriamente dito

                // FILTRO: Documento do Pedido que está atendendo estes itens de pedido:
                if (!Filtros.Documento_Atendido.IsNullOrWhiteSpace())
                {
                    // Null, empty or whitespace document sends NULL.
                    stpPesquisar.Adicionar_Parametro("@buoi_sell_code", System.Data.SqlDbType.VarChar, Filtros.Documento_Atendido); // FILTRO propriamente dito
                }
                else
                {
                    stpPesquisar.Adicionar_Parametro("@buoi_sell_code", System.Data.SqlDbType.VarChar, DBNull.Value); // FILTRO propriamente dito
                }

                // FILTRO: COnfirmação do Fornecedor:
                if (Filtros.Tipo_Confirmacao == Pedidos_Compra_Filtro.eTipo_Confirmacao.Ambos)
                {
                    // Ambos (-1) must be caught before the conversion below. Otherwise -1 would be
                    // sent as a confirmation state instead of NULL, which means no filter.
                    stpPesquisar.Adicionar_Parametro("@Confirmado_Fornecedor", System.Data.SqlDbType.Char, DBNull.Value); // FILTRO propriamente dito
                }
                else
                {
                    // The enum number itself is sent, so Nao_Confirmados goes as 0 and Confirmados
                    // as 1. Changing the enum values changes what the procedure receives.
                    stpPesquisar.Adicionar_Parametro("@Confirmado_Fornecedor", System.Data.SqlDbType.Char, Convert.ToInt32(Filtros.Tipo_Confirmacao)); // FILTRO propriamente dito
                }

                // FILTRO: Nota de Entrada:
                if (!Filtros.Nota_Entrada.IsNullOrWhiteSpace())
                {
                    // The typed invoice number goes through Texto.Preencher_Zeros with length 10
                    // before being sent; the raw text is never sent. Blank or whitespace-only text
                    // sends NULL.
                    stpPesquisar.Adicionar_Parametro("@fiin_code", System.Data.SqlDbType.VarChar, Texto.Preencher_Zeros(Filtros.Nota_Entrada, 10)); // FILTRO propriamente dito
                }
                else
                {
                    stpPesquisar.Adicionar_Parametro("@fiin_code", System.Data.SqlDbType.VarChar, DBNull.Value); // FILTRO propriamente dito
                }

                // FILTRO: Aprovação: Aguardando Aprovador:
                stpPesquisar.Adicionar_Parametro("@Aprovacao_Aguardando", System.Data.SqlDbType.Bit, Filtros.Apenas_Aprovacao_Aguardando); // FILTRO propriamente dito

                // FILTRO: Aprovação: Aprovados:
                stpPesquisar.Adicionar_Parametro("@Aprovacao_SIM", System.Data.SqlDbType.Bit, Filtros.Apenas_Aprovacao_Aprovados); // FILTRO propriamente dito

                // FILTRO: Aprovação: Rejeitados:
                stpPesquisar.Adicionar_Parametro("@Aprovacao_NAO", System.Data.SqlDbType.Bit, Filtros.Apenas_Aprovacao_Rejeitados); // FILTRO propriamente dito

                // FILTRO: Consumo:
                if (Filtros.Exibir_Consumo == Pedidos_Compra_Filtro.eTipo_Consumo.Ambos)
                {
                    // Exibir_Consumo is mapped by name, not by number. Consumo sends "1" and
                    // Nao_Consumo sends "0", the reverse of the enum's numeric values (Consumo =
                    // 0, Nao_Consumo = 1). Converting the enum with Convert.ToInt32, as the
                    // confirmation filter does, would swap the meaning. A value outside the three
                    // named members adds no @Produto_Consumo_Proprio parameter at all.
                    stpPesquisar.Adicionar_Parametro("@Produto_Consumo_Proprio", System.Data.SqlDbType.Char, DBNull.Value); // FILTRO propriamente dito
                }
                else if (Filtros.Exibir_Consumo == Pedidos_Compra_Filtro.eTipo_Consumo.Consumo)
                {
                    stpPesquisar.Adicionar_Parametro("@Produto_Consumo_Proprio", System.Data.SqlDbType.Char, "1"); // FILTRO propriamente dito
                }
                else if (Filtros.Exibir_Consumo == Pedidos_Compra_Filtro.eTipo_Consumo.Nao_Consumo)
                {
                    stpPesquisar.Adicionar_Parametro("@Produto_Consumo_Proprio", System.Data.SqlDbType.Char, "0"); // FILTRO propriamente dito
                }


                // FILTRO: Descrição Parcial do Produto:



                if (!Filtros.Descricao_Parcial.IsNullOrWhiteSpace())
                {
                    // The partial description is passed as typed. An empty or whitespace value
                    // sends NULL and does not filter by description.
                    stpPesquisar.Adicionar_Parametro("@buoi_prod_desc", System.Data.SqlDbType.VarChar, Filtros.Descricao_Parcial); // FILTRO propriamente dito
                }
                else
                {
                    stpPesquisar.Adicionar_Parametro("@buoi_prod_desc", System.Data.SqlDbType.VarChar, DBNull.Value); // FILTRO propriamente dito
                }

                // FILTRO: Tipo de Pedido:
                if (Filtros.Tipo_de_Pedido != null)
                {
                    // The order type ID goes as Int; a null Tipo_de_Pedido sends NULL.
                    stpPesquisar.Adicionar_Parametro("@buyo_buypo_id", System.Data.SqlDbType.Int, Filtros.Tipo_de_Pedido.ID); // FILTRO propriamente dito
                }
                else
                {
                    stpPesquisar.Adicionar_Parametro("@buyo_buypo_id", System.Data.SqlDbType.Int, DBNull.Value); // FILTRO propriamente dito
                }

                // FILTRO: Comprador:
                if (Filtros.Comprador != null)
                {
                    // The buyer ID goes as Char, like the branch and product keys; a null
                    // Comprador sends NULL.
                    stpPesquisar.Adicionar_Parametro("@buyo_buye_empl_fkey", System.Data.SqlDbType.Char, Filtros.Comprador.ID); // FILTRO propriamente dito
                }
                else
                {
                    stpPesquisar.Adicionar_Parametro("@buyo_buye_empl_fkey", System.Data.SqlDbType.Char, DBNull.Value); // FILTRO propriamente dito
                }

                // Execução.
                this.myConexao.Carregar_Stored_Procedure(stpPesquisar);

                // Recarrega os itens de Grid
                foreach (System.Data.DataRow linha in stpPesquisar.Retorno_DataSet.Tables[0].Rows)
                {
                    // One item is built for each row of the first table returned. Column names
                    // must match the procedure output exactly. Convert.ToDecimal, ToInt32,
                    // ToDateTime and ToBoolean throw InvalidCastException on DBNull, so any
                    // non-nullable column that comes back NULL aborts the whole refresh and that
                    // exception is returned.
                    Manutencao_Pedidos_Compra_Analitico_GridCol item = new Manutencao_Pedidos_Compra_Analitico_GridCol();

                    item.GridCol_ID_Pedido = Convert.ToInt32(linha["GridCol_ID_Pedido"]);
                    // DBNull.ToString() yields an empty string, so NULL text columns arrive as ""
                    // and never as null.
                    item.GridCol_Pkey_Pedido = linha["GridCol_Pkey_Pedido"].ToString();
                    item.GridCol_Numero_Pedido = linha["GridCol_Numero_Pedido"].ToString();
                    item.GridCol_Emissao = Convert.ToDateTime(linha["GridCol_Emissao"]);
                    item.GridCol_Codigo = linha["GridCol_Codigo"].ToString();
                    item.GridCol_Produto = linha["GridCol_Produto"].ToString();

                    item.GridCol_Qtde_Encomendada = Convert.ToDecimal(linha["GridCol_Qtde_Encomendada"]);
                    item.GridCol_Qtde_Recebida = Convert.ToDecimal(linha["GridCol_Qtde_Recebida"]);
                    item.GridCol_Qtde_Cancelada = Convert.ToDecimal(linha["GridCol_Qtde_Cancelada"]);
                    item.GridCol_Qtde_Pendente = Convert.ToDecimal(linha["GridCol_Qtde_Pendente"]);

                    item.GridCol_Unitario = Convert.ToDecimal(linha["GridCol_Unitario"]);
                    item.GridCol_Desconto_Perc = Convert.ToDecimal(linha["GridCol_Desconto_Perc"]);
                    item.GridCol_Total_Produto = Convert.ToDecimal(linha["GridCol_Total_Produto"]);

                    item.GridCol_Entrega_Atual = Convert.ToDateTime(linha["GridCol_Entrega_Atual"]);
                    item.GridCol_Entrega_Original = Convert.ToDateTime(linha["GridCol_Entrega_Original"]);
                    item.GridCol_Entrega_Fornecedor = Convert.ToDateTime(linha["GridCol_Entrega_Fornecedor"]);
                    item.GridCol_Entrega_Fornecedor_Original = Convert.ToDateTime(linha["GridCol_Entrega_Fornecedor_Original"]);

                    item.GridCol_IPI_Perc = Convert.ToDecimal(linha["GridCol_IPI_Perc"]);
                    item.GridCol_IPI_Valor = Convert.ToDecimal(linha["GridCol_IPI_Valor"]);
                    item.GridCol_ICMS_Perc = Convert.ToDecimal(linha["GridCol_ICMS_Perc"]);
                    item.GridCol_ICMS_BC_Perc = Convert.ToDecimal(linha["GridCol_ICMS_BC_Perc"]);
                    item.GridCol_IVA = Convert.ToDecimal(linha["GridCol_IVA"]);
                    item.GridCol_ICMS_ST_BC = Convert.ToDecimal(linha["GridCol_ICMS_ST_BC"]);
                    item.GridCol_ICMS_ST_Valor = Convert.ToDecimal(linha["GridCol_ICMS_ST_Valor"]);

                    item.GridCol_Fornecedor_Rzs = linha["GridCol_Fornecedor_Rzs"].ToString();
                    item.GridCol_Total = Convert.ToDecimal(linha["GridCol_Total"]);
                    item.GridCol_Fornecedor_Fantasia = linha["GridCol_Fornecedor_Fantasia"].ToString();
                    item.GridCol_Fornecedor_Cidade = linha["GridCol_Fornecedor_Cidade"].ToString();
                    item.GridCol_Fornecedor_UF = linha["GridCol_Fornecedor_UF"].ToString();
                    item.GridCol_Fornecedor_Fone = linha["GridCol_Fornecedor_Fone"].ToString();
                    item.GridCol_Fornecedor_Fax = linha["GridCol_Fornecedor_Fax"].ToString();
                    item.GridCol_Fornecedor_Site = linha["GridCol_Fornecedor_Site"].ToString();
                    item.GridCol_Fornecedor_Email = linha["GridCol_Fornecedor_Email"].ToString();
                    item.GridCol_Fornecedor_Criticidade = linha["GridCol_Fornecedor_Criticidade"].ToString();
                    item.GridCol_Tipo_Movimento = linha["GridCol_Tipo_Movimento"].ToString();
                    item.GridCol_Transportadora_Rzs = linha["GridCol_Transportadora_Rzs"].ToString();
                    item.GridCol_Tipo_Frete = linha["GridCol_Tipo_Frete"].ToString();
                    item.GridCol_Condicao_Pagamento = linha["GridCol_Condicao_Pagamento"].ToString();
                    item.GridCol_Observacoes = linha["GridCol_Observacoes"].ToString();
                    item.GridCol_Seli_Criticidade = Convert.ToInt32(linha["GridCol_Seli_Criticidade"]);
                    item.GridCol_Comprador = linha["GridCol_Comprador"].ToString();

                    item.GridCol_Tipo_Pedido = linha["GridCol_Tipo_Pedido"].ToString();
                    item.GridCol_Mascara_Codigo = linha["GridCol_Mascara_Codigo"].ToString();
                    item.GridCol_Fornecedor_Obs_PC = linha["GridCol_Fornecedor_Obs_PC"].ToString();
                    // The column is GridCol_Confirmacao_Obs, while the property is
                    // GridCol_Confirmacao_Observacao. Renaming either side needs the other kept in
                    // step.
                    item.GridCol_Confirmacao_Observacao = linha["GridCol_Confirmacao_Obs"].ToString();

                    // Only this date and GridCol_Data_Ultimo_Recebimento are checked for DBNull.
                    // They are the only nullable dates on the row type; every other date column
                    // must always be filled.
                    if (!linha["GridCol_Confirmacao_Data"].Equals(DBNull.Value))
                    {
                        item.GridCol_Confirmacao_Data = Convert.ToDateTime(linha["GridCol_Confirmacao_Data"]);
                    }
                    else
                    {
                        item.GridCol_Confirmacao_Data = null;
                    }
                    // Read as sent by the procedure and not derived here from the quantities
                    // above.
                    item.GridCol_Perc_Recebido_Qtde = Convert.ToDecimal(linha["GridCol_Perc_Recebido_Qtde"]);
                    if (!linha["GridCol_Data_Ultimo_Recebimento"].Equals(DBNull.Value))
                    {
                        item.GridCol_Data_Ultimo_Recebimento = Convert.ToDateTime(linha["GridCol_Data_Ultimo_Recebimento"]);
                    }
                    else
                    {
                        item.GridCol_Data_Ultimo_Recebimento = null;
                    }
                    // Convert.ToBoolean accepts both a bit and a numeric column, and any nonzero
                    // number reads as true.
                    item.GridCol_Email_Interno_Enviado = Convert.ToBoolean(linha["GridCol_Email_Interno_Enviado"]);

                    item.GridCol_Documento_Atendido = linha["GridCol_Documento_Atendido"].ToString();

                    Itens.Add(item);
                }

                // Se chegar até aqui, não houve erro algum:
                return null;

            }
            catch (Exception e) when (token.IsCancellationRequested)
            {
                // The token is consulted only once an exception has occurred. If cancellation was
                // requested by then, whatever failed is reported as OperationCanceledException
                // with the original as inner exception. A run that finishes returns null even when
                // cancellation was requested.
                return new OperationCanceledException("Operação cancelada", e, token);
            }
            catch (Exception e)
            {
                // Any failure without a cancellation request is returned unchanged. Callers tell
                // cancellation apart by the exception type.
                return e;
            }
        }

    }

    /// <summary>
    /// One grid row per purchase order item, filled only by Atualizar_Grid. Dates default to
    /// DateTime.MinValue. Only GridCol_Confirmacao_Data and GridCol_Data_Ultimo_Recebimento can be
    /// null, and text fields are never null once read.
    /// </summary>
    public class Manutencao_Pedidos_Compra_Analitico_GridCol
    {
        public int GridCol_ID_Pedido { get; set; }
        public string GridCol_Pkey_Pedido { get; set; } = string.Empty;
        public string GridCol_Numero_Pedido { get; set; } = string.Empty;
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        public string GridCol_Codigo { get; set; } = string.Empty;
        public string GridCol_Produto { get; set; } = string.Empty;
        public decimal GridCol_Qtde_Encomendada { get; set; }
        public decimal GridCol_Qtde_Recebida { get; set; }
        public decimal GridCol_Qtde_Cancelada { get; set; }
        public decimal GridCol_Qtde_Pendente { get; set; }
        public decimal GridCol_Unitario { get; set; }
        public decimal GridCol_Desconto_Perc { get; set; }
        public decimal GridCol_IPI_Perc { get; set; }
        public decimal GridCol_IPI_Valor { get; set; }
        public decimal GridCol_ICMS_Perc { get; set; }
        public decimal GridCol_ICMS_BC_Perc { get; set; }
        public decimal GridCol_IVA { get; set; }
        public decimal GridCol_ICMS_ST_BC { get; set; }
        public decimal GridCol_ICMS_ST_Valor { get; set; }
        public decimal GridCol_Total_Produto { get; set; }
        public decimal GridCol_Total { get; set; }
        public DateTime GridCol_Entrega_Atual { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Entrega_Original { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Entrega_Fornecedor { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Entrega_Fornecedor_Original { get; set; } = DateTime.MinValue;
        public string GridCol_Fornecedor_Rzs { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Fantasia { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Cidade { get; set; } = string.Empty;
        public string GridCol_Fornecedor_UF { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Fone { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Fax { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Site { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Email { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Criticidade { get; set; } = string.Empty;
        public string GridCol_Tipo_Movimento { get; set; } = string.Empty;
        public string GridCol_Transportadora_Rzs { get; set; } = string.Empty;
        public string GridCol_Tipo_Frete { get; set; } = string.Empty;
        public string GridCol_Condicao_Pagamento { get; set; } = string.Empty;
        public string GridCol_Observacoes { get; set; } = string.Empty;
        public int GridCol_Seli_Criticidade { get; set; }
        public string GridCol_Comprador { get; set; } = string.Empty;
        public string GridCol_Tipo_Pedido { get; set; } = string.Empty;
        public string GridCol_Mascara_Codigo { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Obs_PC { get; set; } = string.Empty;
        public string GridCol_Confirmacao_Observacao { get; set; } = string.Empty;
        public DateTime? GridCol_Confirmacao_Data { get; set; } = null;
        public decimal GridCol_Perc_Recebido_Qtde { get; set; }
        public DateTime? GridCol_Data_Ultimo_Recebimento { get; set; } = null;
        public bool GridCol_Email_Interno_Enviado { get; set; }
        public string GridCol_Documento_Atendido { get; set; } = string.Empty;
    }



    /// <summary>
    /// A new instance filters nothing. Null objects, empty text, a zero quote ID, unset date flags
    /// and Ambos all go to the procedure as NULL. Boolean options are always sent, so their false
    /// default is sent as 0.
    /// </summary>
    public class Pedidos_Compra_Filtro
    {
        /// <summary>
        /// Sent as a TinyInt, Emissao as 0 and Entrega as 1, so the order of these members matters
        /// to the procedure.
        /// </summary>
        public enum eTipo_Data { Emissao, Entrega }

        /// <summary>
        /// Filial que os pedidos foram produzidos para ser exibidos, em caso null, exibe todos
        /// </summary>
        public BriveVan.Objetos.clsFilial Filial { get; set; }

        /// <summary>
        /// ID de cotação que os pedidos foram produzidos para ser exibidos, em caso 0, exibe todos
        /// </summary>
        public Decimal ID_Cotacao { get; set; }

        /// <summary>
        /// Lista de Pkeys de Fornecedores que, para exibir os produtos, em caso vazio, exibe todos
        /// </summary>
        public string Fornecedores_SQL_IN { get; set; } = string.Empty;

        /// <summary>
        /// Número do Pedido que os pedidos foram produzidos para ser exibidos, em caso empty, exibe todos
        /// </summary>
        public string Pedido { get; set; } = string.Empty;

        /// <summary>
        /// Número da Nota de Entrada que houver atendido aos pedidos que os pedidos foram produzidos para ser exibidos, em caso empty, exibe todos
        /// </summary>
        public string Nota_Entrada { get; set; } = string.Empty;

        /// <summary>
        /// Número do Documento (Pedido) que atendeu aos itens de pedido que os pedidos foram produzidos para ser exibidos, em caso empty, exibe todos
        /// </summary>
        public string Documento_Atendido { get; set; } = string.Empty;

        /// <summary>
        /// Número da Solicitação de Cotação de Compras que os pedidos foram produzidos para ser exibidos, em caso empty, exibe todos
        /// </summary>
        public string Solicitacao_Cotacao { get; set; } = string.Empty;

        /// <summary>
        /// Número da Data Inicial que os pedidos foram produzidos para ser exibidos, em caso DateTime.MinValue, exibe todos
        /// </summary>
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Número da Data Final que os pedidos foram produzidos para ser exibidos, em caso DateTime.MinValue, exibe todos
        /// </summary>
        public DateTime Data_Final { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Tipo da Data que será overridada
        /// </summary>
        public eTipo_Data Tipo_Data { get; set; } = eTipo_Data.Emissao;

        /// <summary>
        /// Se o usuário definiu as Datas Inicial e Final que os pedidos foram produzidos para ser exibidos
        /// </summary>
        public bool Data_Preenchida { get; set; }

        /// <summary>
        /// These numbers are sent to the procedure as they stand, except Ambos. Ambos is replaced
        /// by NULL and is never sent.
        /// </summary>
        public enum eTipo_Confirmacao { Ambos = -1, Nao_Confirmados = 0, Confirmados = 1 }

        /// <summary>
        /// Dependendo da definição do usuário, exibe apenas os Pedidos Confirmados ou Não Confirmados pelo fornecedor
        /// </summary>
        public eTipo_Confirmacao Tipo_Confirmacao { get; set; } = eTipo_Confirmacao.Ambos;

        /// <summary>
        /// Exibir apenas itens de origem do produtor Nacional (sim ou não)
        /// </summary>
        public bool Apenas_Origem_Nacional { get; set; }

        /// <summary>
        /// Exibir apenas itens de origem de produtor Importados (sim ou não)
        /// </summary>
        public bool Apenas_Origem_Importado { get; set; }

        /// <summary>
        /// Exibir apenas itens de pedido pendentes ou cuja entrega Parcial foi realizada
        /// </summary>
        public bool Apenas_Itens_Pendentes_ou_Entregues_Parcialmente { get; set; }

        /// <summary>
        /// Exibir apenas itens de pedido cuja entrega está totalmente pendente
        /// </summary>
        public bool Apenas_Itens_Totalmente_Pendentes { get; set; }

        /// <summary>
        /// Exibir apenas itens de pedido cuja entrega Foi realizada totalmente
        /// </summary>
        public bool Apenas_Itens_Totalmente_Entregues { get; set; }

        /// <summary>
        /// Exibir apenas itens de pedido cuja entrega tem uma aprovação pendente
        /// </summary>
        public bool Apenas_Aprovacao_Aguardando { get; set; }

        /// <summary>
        /// Exibir apenas itens de pedido cuja entrega tem uma aprovação aprovada
        /// </summary>
        public bool Apenas_Aprovacao_Aprovados { get; set; }

        /// <summary>
        /// Exibir apenas itens de pedido cuja entrega tem uma aprovação rejeitada
        /// </summary>
        public bool Apenas_Aprovacao_Rejeitados { get; set; }

        /// <summary>
        /// The numeric values here are not what the procedure receives. Atualizar_Grid translates
        /// each member to its own "1"/"0" text, and Ambos (-1) becomes NULL.
        /// </summary>
        public enum eTipo_Consumo { Ambos = -1, Consumo = 0, Nao_Consumo = 1 };

        /// <summary>
        /// Exibir apenas itens de pedido cuja entrega indica que é Consumo ou Não
        /// </summary>
        public eTipo_Consumo Exibir_Consumo { get; set; } = eTipo_Consumo.Ambos;

        /// <summary>
        /// Filtra apenas itens de pedido em que a descrição do Produto possui esta descrição
        /// </summary>
        public string Descricao_Parcial { get; set; } = string.Empty;

        /// <summary>
        /// Filtra apenas itens de pedido de um Produto específico
        /// </summary>
        public BriveVan.Objetos.clsProduto Produto { get; set; }

        /// <summary>
        /// Filtra apenas os itens de pedido cujo campo observação informe uso: Venda
        /// </summary>
        public bool Obs_Item_Uso_Venda { get; set; }

        /// <summary>
        /// Filtra apenas os itens de pedido cujo campo observação informe uso: Estoque
        /// </summary>
        public bool Obs_Item_Uso_Estoque { get; set; }

        /// <summary>
        /// Filtra apenas os itens de pedido cujo campo observação informe uso: Interno
        /// </summary>
        public bool Obs_Item_Uso_Interno { get; set; }

        /// <summary>
        /// Realiza a filtragem pela data de criação.
        /// </summary>
        public bool Data_Criacao_Preenchida { get; set; } = false;

        /// <summary>
        /// Data Inical da Criação dos Pedido de Compra.
        /// </summary>
        public DateTime Data_Criacao_Inicial { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Data Final da Criação dos Pedido de Compra.
        /// </summary>
        public DateTime Data_Criacao_Final { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Realizar Filtragem do Escopo "Tipo de Pedido".
        /// </summary>
        public BriveVan.Objetos.clsTipo_Pedido_Compra Tipo_de_Pedido { get; set; } = null;

        /// <summary>
        /// Realizar Filtragem do Escopo "Comprador".
        /// </summary>
        public BriveVan.Objetos.clsFuncionario Comprador { get; set; } = null;
    }
}
