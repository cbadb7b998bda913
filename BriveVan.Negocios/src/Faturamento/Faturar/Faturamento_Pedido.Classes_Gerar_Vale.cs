/*
 * Declares the nested data carriers used around order invoicing: inputs, simulated items and
 * notes, invoicing results, the data and inputs for closing a vale, and simulated or recorded
 * titles. Gerar_Vale records a vale for an order inside one transaction. A stored procedure
 * returns the vale header and its item rows. Each item row then moves stock at the warehouse's
 * average cost and has its kardex entry linked back, an event is logged, and the transaction
 * commits. Failures roll back only the transaction levels opened here and are returned rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using static CALTARIX.ConexaoSqlClient;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using BriveVan.Objetos.Eventos;
using BriveVan.Global;
using Decimal = System.Decimal;
using BriveVan.Negocios.Fiscal.Impostos;
using BriveVan.Negocios.Faturamento.Caixa;
using BriveVan.Negocios.Vendas;

namespace BriveVan.Negocios.Faturamento.Faturar
{
    public partial class Faturamento_Pedido : ClasseBaseConexao
    {
        /// <summary>
        /// Input for invoicing orders. Pedidos, Filial and Emissao start as an empty list, an empty
        /// string and DateTime.MinValue. Quantidades, Recebimento and Solicitacoes stay null unless
        /// a caller sets them, so readers must handle null.
        /// </summary>
        public class Entradas
        {
            public List<Int32> Pedidos { get; set; } = new List<Int32>();
            public String Filial { get; set; } = String.Empty;
            public DateTime Emissao { get; set; } = DateTime.MinValue;
            public Dictionary<Int32, Decimal> Quantidades { get; set; }
            /// <summary>
            /// Being nullable, Frete, Seguro and Desconto can carry no value at all, which is a
            /// different state from an explicit zero.
            /// </summary>
            public Decimal? Frete { get; set; }
            public Decimal? Seguro { get; set; }
            public Decimal? Desconto { get; set; }
            public Faturamento.Caixa.Lancamentos_Recebimento Recebimento { get; set; }
            public List<Int32> Solicitacoes { get; set; }
        }
        /// <summary>
        /// Setters are internal, so only code in this assembly can fill an item; outside callers
        /// can only read it.
        /// </summary>
        public class Item_Simulado
        {
            public String Produto { get; internal set; } = String.Empty;
            public String Descricao { get; internal set; } = String.Empty;
            public String Unidade { get; internal set; } = String.Empty;
            public Int32 Pedido_ID { get; internal set; }
            public Int32 Item_ID { get; internal set; }
            public Decimal Quantidade_Pedido { get; internal set; }
            public Decimal Quantidade { get; internal set; }
            public Decimal Unitario { get; internal set; }
            /// <summary>
            /// Computed on every read and never rounded: Quantidade 3 with Unitario 1.333 gives
            /// 3.999.
            /// </summary>
            public Decimal Total { get { return Quantidade * Unitario; } }
            public Calculo_Tributario_Item Calculo { get; internal set; }
        }
        /// <summary>
        /// Simulated note built before invoicing. Totais starts as a new instance, while Calculo
        /// and Titulos stay null until assigned.
        /// </summary>
        public class Simulacao
        {
            public Boolean Devolucao { get; internal set; }
            public List<Int32> Pedidos { get; internal set; } = new List<Int32>();
            public String Filial { get; internal set; } = String.Empty;
            public String UF_Filial { get; internal set; } = String.Empty;
            public String Serie { get; internal set; } = String.Empty;
            public String Tipo_Movimento { get; internal set; } = String.Empty;
            public String Tipo_Movimento_Codigo { get; internal set; } = String.Empty;
            public String Cliente { get; internal set; } = String.Empty;
            public String Cliente_Nome { get; internal set; } = String.Empty;
            public String UF_Destino { get; internal set; } = String.Empty;
            public String CFOP { get; internal set; } = String.Empty;
            public String Natureza_Operacao { get; internal set; } = String.Empty;
            public Decimal Frete { get; internal set; }
            public Decimal Seguro { get; internal set; }
            public Decimal Desconto { get; internal set; }
            public Decimal Despesas_Acessorias { get; internal set; }
            public DateTime Emissao { get; internal set; } = DateTime.MinValue;
            public Boolean Tem_Item_Isolado { get; internal set; }
            public Nota_Fiscal_Propria_Recalculo.Totais Totais { get; internal set; } = new Nota_Fiscal_Propria_Recalculo.Totais();
            public Calculo_Tributario Calculo { get; internal set; }
            public Titulos_Simulados Titulos { get; internal set; }
            public List<Item_Simulado> Itens { get; internal set; } = new List<Item_Simulado>();
            public List<Item_Simulado> Itens_Fora_Da_Nota { get; internal set; } = new List<Item_Simulado>();
            public List<Item_Simulado> Itens_Separados { get; internal set; } = new List<Item_Simulado>();
            public List<String> Avisos { get; internal set; } = new List<String>();
            public List<String> Informacoes_Simulacao { get; internal set; } = new List<String>();
            /// <summary>
            /// Plain internal field rather than a property, so it is not visible outside the
            /// assembly, unlike the public Sinal flags below it.
            /// </summary>
            internal Int32 Sinal_Assinatura;
            public Boolean Sinal { get; internal set; }
            public Boolean Sinal_Somente_Troca { get; internal set; }
            public Decimal Sinal_Troca { get; internal set; }
        }
        /// <summary>
        /// Returned after invoicing. Its lists, Totais, Titulos and Especificos are created empty
        /// up front, so callers can read them without null checks; Simulacao is the exception and
        /// can be null.
        /// </summary>
        public class Resultado_Faturamento
        {
            public Int32 Nota_ID { get; internal set; }
            public String Nota_Pkey { get; internal set; } = String.Empty;
            public List<String> Avisos { get; internal set; } = new List<String>();
            public Nota_Fiscal_Propria_Recalculo.Totais Totais { get; internal set; } = new Nota_Fiscal_Propria_Recalculo.Totais();
            public Titulos_Gravados Titulos { get; internal set; } = new Titulos_Gravados();
            public Boolean Sinal { get; internal set; }
            public Simulacao Simulacao { get; internal set; }
            public List<Int32> Solicitacoes { get; internal set; } = new List<Int32>();
            public List<Int32> Notas_Grupo { get; internal set; } = new List<Int32>();
            public Int32 Itens_Estoque { get; internal set; }
            public Int32 Lotes_Lancados { get; internal set; }
            public Int32 Titulos_Participantes { get; internal set; }
            public Especificos_Apos Especificos { get; internal set; } = new Especificos_Apos();
        }
        /// <summary>
        /// Extra outcomes reported after invoicing; both members keep their default false and zero
        /// unless set.
        /// </summary>
        public class Especificos_Apos
        {
            public Boolean Mascarada { get; internal set; }
            public Int32 OS_Encerradas { get; internal set; }
        }
        /// <summary>
        /// One item of a vale being closed. Faturar is the only member with a public setter, so
        /// callers choose the quantity to invoice while the quantities read from storage stay
        /// read-only outside the assembly.
        /// </summary>
        public class Fechamento_Vale_Item
        {
            public Guid Item_Vale_ID { get; internal set; }
            public Guid Vale_ID { get; internal set; }
            public String Vale { get; internal set; } = String.Empty;
            public String Produto { get; internal set; } = String.Empty;
            public String Codigo { get; internal set; } = String.Empty;
            public String Descricao { get; internal set; } = String.Empty;
            public String Unidade { get; internal set; } = String.Empty;
            public Decimal Unitario { get; internal set; }
            public Decimal Quantidade { get; internal set; }
            public Decimal Faturado { get; internal set; }
            public Decimal Cancelado { get; internal set; }
            public Decimal Pendente { get; internal set; }
            public Decimal Faturar { get; set; }
            /// <summary>
            /// Rounded to two places with ties away from zero. For example, Faturar 3 and Unitario
            /// 0.335 give 1.005, which becomes 1.01 (banker's rounding would give 1.00).
            /// </summary>
            public Decimal Valor_Faturar { get { return Math.Round(Faturar * Unitario, 2, MidpointRounding.AwayFromZero); } }
        }
        /// <summary>
        /// A series option offered when closing a vale; Padrao marks the default entry.
        /// </summary>
        public class Fechamento_Vale_Serie
        {
            public String ID { get; internal set; } = String.Empty;
            public Boolean Padrao { get; internal set; }
            public String Nome { get; internal set; } = String.Empty;
            public String Modelo { get; internal set; } = String.Empty;
        }
        /// <summary>
        /// A payment type option. Without explicit values, Uso is 1 and Permitido is true.
        /// </summary>
        public class Fechamento_Vale_Tipo_Pagamento
        {
            public String ID { get; internal set; } = String.Empty;
            public String Nome { get; internal set; } = String.Empty;
            public Int32 Uso { get; internal set; } = 1;
            public Boolean Permitido { get; internal set; } = true;
        }
        /// <summary>
        /// A pending vale item listed in Conflitos_Juntar, holding the code, description, pending
        /// quantity and unit price.
        /// </summary>
        public class Fechamento_Vale_Conflito
        {
            public String Vale { get; internal set; } = String.Empty;
            public String Codigo { get; internal set; } = String.Empty;
            public String Descricao { get; internal set; } = String.Empty;
            public Decimal Pendente { get; internal set; }
            public Decimal Unitario { get; internal set; }
        }
        /// <summary>
        /// Data gathered for closing one or more vales, with the items, series, payment types,
        /// suggested condition and installments.
        /// </summary>
        public class Fechamento_Vale_Dados
        {
            public List<Guid> Vales { get; internal set; } = new List<Guid>();
            public List<String> Codigos_Vales { get; internal set; } = new List<String>();
            public String Filial { get; internal set; } = String.Empty;
            public List<String> Filiais { get; internal set; } = new List<String>();
            /// <summary>
            /// True only when Filiais holds more than one entry; an empty list or a single entry
            /// both give false.
            /// </summary>
            public Boolean Filiais_Diferentes { get { return Filiais.Count > 1; } }
            public String Cliente { get; internal set; } = String.Empty;
            public String Cliente_Nome { get; internal set; } = String.Empty;
            public String Tipo_Movimento_Codigo { get; internal set; } = String.Empty;
            public Boolean Gera_Duplicata { get; internal set; }
            public Boolean Controle_Caixa { get; internal set; }
            public List<Fechamento_Vale_Item> Itens { get; internal set; } = new List<Fechamento_Vale_Item>();
            public List<Fechamento_Vale_Serie> Series { get; internal set; } = new List<Fechamento_Vale_Serie>();
            public List<Fechamento_Vale_Tipo_Pagamento> Tipos_Pagamento { get; internal set; } = new List<Fechamento_Vale_Tipo_Pagamento>();
            public String Condicao_Sugerida_ID { get; internal set; } = String.Empty;
            public List<Venda_Parcelamento.Parcela_Informada> Parcelas_Sugeridas { get; internal set; } = new List<Venda_Parcelamento.Parcela_Informada>();
            public String Observacao { get; internal set; } = String.Empty;
            public List<Fechamento_Vale_Conflito> Conflitos_Juntar { get; internal set; } = new List<Fechamento_Vale_Conflito>();
        }
        /// <summary>
        /// Input for closing vales. Quantidades, Parcelas_Personalizadas, Tipos_Pagamento,
        /// Observacao and Recebimento have no initializer and stay null unless set.
        /// </summary>
        public class Entradas_Fechamento_Vale
        {
            public List<Guid> Vales { get; set; } = new List<Guid>();
            public Dictionary<Guid, Decimal> Quantidades { get; set; }
            public String Filial { get; set; } = String.Empty;
            public String Serie { get; set; } = String.Empty;
            public String Condicao_ID { get; set; } = String.Empty;
            public Boolean Juntar_Produtos { get; set; }
            public DateTime Emissao { get; set; } = DateTime.MinValue;
            public List<Venda_Parcelamento.Parcela_Informada> Parcelas_Personalizadas { get; set; }
            public Dictionary<Int32, String> Tipos_Pagamento { get; set; }
            public String Observacao { get; set; }
            public Boolean Receber_No_Caixa { get; set; }
            public Faturamento.Caixa.Lancamentos_Recebimento Recebimento { get; set; }
        }
        /// <summary>
        /// Links a note item number to the vale item and vale it came from, with the quantity taken
        /// from that item.
        /// </summary>
        public class Fechamento_Vale_Vinculo
        {
            public Int32 Item_Nota { get; internal set; }
            public Guid Item_Vale_ID { get; internal set; }
            public Guid Vale_ID { get; internal set; }
            public Decimal Quantidade { get; internal set; }
        }
        /// <summary>
        /// Simulated closing: the simulated note plus the item links and the vales involved. The
        /// trailing internal fields are visible only inside the assembly.
        /// </summary>
        public class Fechamento_Vale_Simulado
        {
            public Simulacao Nota { get; internal set; }
            public List<Fechamento_Vale_Vinculo> Vinculos { get; internal set; } = new List<Fechamento_Vale_Vinculo>();
            public List<Guid> Vales { get; internal set; } = new List<Guid>();
            public List<String> Codigos_Vales { get; internal set; } = new List<String>();
            public Boolean Juntar_Produtos { get; internal set; }
            public String Vendedor { get; internal set; } = String.Empty;
            public String Observacao { get; internal set; } = String.Empty;
            internal Boolean Classificar_Recebimento;
            internal String Tipo_Dinheiro_ID = String.Empty;
            internal String Tipo_Dinheiro_Nome = String.Empty;
        }
        /// <summary>
        /// Result of closing vales. Totais and Titulos start as new instances; Simulado stays null
        /// until assigned.
        /// </summary>
        public class Resultado_Fechamento_Vale
        {
            public Int32 Nota_ID { get; internal set; }
            public String Nota_Pkey { get; internal set; } = String.Empty;
            public Nota_Fiscal_Propria_Recalculo.Totais Totais { get; internal set; } = new Nota_Fiscal_Propria_Recalculo.Totais();
            public Titulos_Gravados Titulos { get; internal set; } = new Titulos_Gravados();
            public Fechamento_Vale_Simulado Simulado { get; internal set; }
        }
        /// <summary>
        /// Derives from MensagemInformativa_Exception, so any handler that catches that base type
        /// also catches this one.
        /// </summary>
        public class Requer_Sistema_Anterior_Exception : MensagemInformativa_Exception
        {
            public Requer_Sistema_Anterior_Exception(String sMensagem) : base(sMensagem) { }
        }
        /// <summary>
        /// One simulated installment. Sequencia, Dias, Vencimento, Percentual and Valor describe
        /// it, while the internal fields carry fee and settlement identifiers for code in this
        /// assembly.
        /// </summary>
        public class Parcela_Simulada
        {
            public Int32 Sequencia { get; internal set; }
            public Int32 Dias { get; internal set; }
            public DateTime Vencimento { get; internal set; }
            public Decimal Percentual { get; internal set; }
            public Decimal Valor { get; internal set; }
            public Boolean A_Vista { get; internal set; }
            public Decimal Taxa { get; internal set; }
            public Boolean Quitar { get; internal set; }
            public Boolean Recebida_No_Caixa { get; internal set; }
            public String Tipo_Pagamento_ID { get; internal set; } = String.Empty;
            public String Tipo_Pagamento_Nome { get; internal set; } = String.Empty;
            public String Plano_Contas_ID { get; internal set; } = String.Empty;
            internal Decimal Taxa_Percentual;
            internal String Taxa_Movimento_ID = String.Empty;
            internal String Baixa_Movimento_ID = String.Empty;
            internal Boolean Baixa_Gera_Banco;
        }
        /// <summary>
        /// Simulated titles for a note, with flags for duplicate generation and cash control, the
        /// installment list and internal identifiers. Data_Base starts at DateTime.MinValue and
        /// Recebimento at null.
        /// </summary>
        public class Titulos_Simulados
        {
            public Boolean Gera_Duplicata { get; internal set; }
            public Int32 Titulos_Ligar { get; internal set; }
            public Boolean Gerar_Parcelas { get; internal set; }
            public Decimal Total_Base { get; internal set; }
            public Boolean Controle_Caixa { get; internal set; }
            public Decimal Total_Caixa { get; internal set; }
            public List<Parcela_Simulada> Parcelas { get; internal set; } = new List<Parcela_Simulada>();
            internal String Pedido_Pkey = String.Empty;
            public String Pedido_Numero { get; internal set; } = String.Empty;
            internal String Movimento_Emissao_ID = String.Empty;
            internal String Carteira_Modelo_ID = String.Empty;
            internal String Conta_Caixa_ID = String.Empty;
            internal String Estacao_Caixa_ID = String.Empty;
            internal String Customizacao = String.Empty;
            internal Boolean Percentual_Sobre_Bruto;
            internal Boolean Calcular_Rebate;
            internal Boolean Quitar_AV;
            internal Boolean Quitar_Prazo;
            internal String Plano_Pedido_ID = String.Empty;
            internal String Baixa_Serie_ID = String.Empty;
            internal String Movimento_Renegociacao_ID = String.Empty;
            internal Lancamentos_Recebimento Recebimento;
            internal DateTime Data_Base = DateTime.MinValue;
        }
        /// <summary>
        /// Counters and keys of the titles actually recorded; they start at zero and an empty Pkeys
        /// list.
        /// </summary>
        public class Titulos_Gravados
        {
            public Int32 Gerados { get; internal set; }
            public Int32 Ligados { get; internal set; }
            public Int32 Quitados { get; internal set; }
            public Int32 Recebidos_Caixa { get; internal set; }
            public Decimal Valor { get; internal set; }
            public List<String> Pkeys { get; internal set; } = new List<String>();
        }
        /// <summary>
        /// Result of Gerar_Vale. Itens comes from the procedure, while Itens_Estoque counts only
        /// the items whose stock movement produced a linked kardex entry.
        /// </summary>
        public class Resultado_Vale
        {
            public String Vale_ID { get; internal set; } = String.Empty;
            public String Numero { get; internal set; } = String.Empty;
            public Int32 Itens { get; internal set; }
            public Int32 Itens_Estoque { get; internal set; }
        }

        /// <summary>
        /// Errors are returned instead of thrown. A null return means success, with resultado
        /// filled; any other return leaves resultado null. iSelo_ID identifies the order, sRetirou
        /// is recorded trimmed with null treated as empty, and sFonte is passed to the event log.
        /// </summary>
        public Exception Gerar_Vale(Int32 iSelo_ID,
                                   String sRetirou,
                                   String sFonte,
                                   out Faturamento_Pedido.Resultado_Vale resultado)
        {
            resultado = null;
            // The connection must already be open. Otherwise an informative exception is returned
            // before any transaction starts.
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
            {
                return new MensagemInformativa_Exception("Não há conexão aberta para gerar o vale.");
            }
            // The nesting count is captured before Transacao_Begin. This lets the catch block
            // unwind only the levels opened by this method and stop at whatever an outer caller
            // already had open.
            Int32 iContador_Transacoes_Inicial = myConexao.Contador_Transacoes;
            try
            {
                myConexao.Transacao_Begin();
                // The procedure receives the order id, the trimmed Retirou text and the current
                // user key, and is loaded so that every table it returns is available.
                Stored_Procedure spVale = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Vale_Gravar");
                spVale.Adicionar_Parametro("@selo_id", SqlDbType.Int, iSelo_ID, false);
                spVale.Adicionar_Parametro("@Retirou", SqlDbType.VarChar, (sRetirou ?? String.Empty).Trim(), false);
                spVale.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, _Usuario(), false);
                myConexao.Carregar_Stored_Procedure(spVale, eTipo_Retorno_SP.Todas_Tabelas_Retornadas);

                // Table 0, row 0 is the header, supplying buac_pkey, buac_code, Itens and Pedido;
                // table 1 holds one row per item. If the header table has no row, indexing throws
                // and the catch path returns that error.
                DataRow drVale = spVale.Retorno_DataSet.Tables[0].Rows[0];
                DataTable dtItens = spVale.Retorno_DataSet.Tables[1];
                Faturamento_Pedido.Resultado_Vale resultadoVale = new Faturamento_Pedido.Resultado_Vale
                {
                    Vale_ID = drVale["buac_pkey"].ToString(),
                    Numero = drVale["buac_code"].ToString().Trim(),
                    Itens = Convert.ToInt32(drVale["Itens"])
                };
                // The vale is loaded once and reused as the kardex origin for every item row.
                clsVale oVale = new clsVale(mySessao, myConexao) { ID = resultadoVale.Vale_ID };
                oVale.Carregar();

                // The movement type is read lazily on the first item row. If there are no item
                // rows, no query runs, no stock moves and Itens_Estoque stays 0.
                clsTipo_Movimento oTipo_Movimento = null;
                // One server timestamp is taken up front, so every cost lookup and stock movement
                // in the loop uses the same instant.
                DateTime dtAgora = myConexao.Pegar_Data_Servidor();
                foreach (DataRow drItem in dtItens.Rows)
                {
                    if (oTipo_Movimento == null)
                    {
                        // Single quotes in the vale id are doubled so the value stays inside the
                        // SQL string literal.
                        String sTipoMovimento_ID = myConexao.Pegar_Campo("SELECT buac_moty_fkey FROM Buyer_Account WHERE buac_pkey = '" + resultadoVale.Vale_ID.Replace("'", "''") + "'", null).ToString().Trim();
                        oTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao) { Pkey = sTipoMovimento_ID };
                        oTipo_Movimento.Carregar();
                    }
                    clsProduto oProduto = new clsProduto(mySessao, myConexao) { Pkey = drItem["prod_pkey"].ToString().Trim() };
                    clsAlmoxarifado oAlmox = new clsAlmoxarifado(mySessao, myConexao)
                    {
                        ID = Convert.ToInt32(drItem["almx_id"]),
                        Pkey = drItem["almx_pkey"].ToString()
                    };
                    // The average cost of this product at this warehouse, as of dtAgora, becomes
                    // the cost of the movement.
                    Decimal dCustoMedio = oAlmox.Pegar_Custo_Medio(dtAgora, oProduto);
                    // The commitment origin points to the order item (seli_pkey), while the kardex
                    // origin points to the vale.
                    clsEmpenho_Origem oOrigem = new clsEmpenho_Origem(mySessao, myConexao)
                    {
                        Pedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao) { Pkey = drItem["seli_pkey"].ToString() }
                    };
                    clsKardex_Origem oOrigem_Kardex = new clsKardex_Origem(mySessao, myConexao) { Vale = oVale };
                    clsEstoque oEstoque = new clsEstoque(mySessao, myConexao);
                    // The quantity moved is the item row's Quantidade, and the vale number goes
                    // along as the document reference; the kardex entry created, if any, comes
                    // back through oKardex.
                    oEstoque.Movimentar(false, dtAgora, oTipo_Movimento, oAlmox, oProduto, oOrigem, oOrigem_Kardex, 
                        resultadoVale.Numero, Convert.ToDecimal(drItem["Quantidade"]), dCustoMedio, String.Empty, null, null, out clsKardex oKardex);
                    // Only a movement that returned a kardex with a non-blank ID is linked and
                    // counted, so Itens_Estoque can end up lower than Itens.
                    if (oKardex != null && !String.IsNullOrWhiteSpace(oKardex.ID))
                    {
                        Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Vale_Kardex");
                        // buai_pkey must parse as a Guid and the kardex ID must convert to an
                        // integer. Otherwise the conversion throws and the whole vale is rolled
                        // back.
                        sp.Adicionar_Parametro("@buai_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(drItem["buai_pkey"].ToString()), false);
                        sp.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, Convert.ToInt32(oKardex.ID), false);
                        myConexao.Executar_Stored_Procedure(sp);
                        resultadoVale.Itens_Estoque++;
                    }
                }

                // The event is logged after the loop, so the Itens_Estoque count it records is
                // final. Its text and properties name the order number from the header row.
                GlobalUtil.Seguranca.Registrar_Evento(myConexao, Objetos.Eventos.eEventos.Faturamento_Vale_Gerado, sFonte, resultadoVale.Numero, resultadoVale.Vale_ID,
                    String.Format("Vale {0} gerado no faturamento do pedido {1}", resultadoVale.Numero, drVale["Pedido"]), null,
                    new KeyValuePair<String, String>[]
                    {
                        new KeyValuePair<String, String>("Pedido_ID", iSelo_ID.ToString()),
                        new KeyValuePair<String, String>("Pedido", drVale["Pedido"].ToString()),
                        new KeyValuePair<String, String>("Retirou", (sRetirou ?? String.Empty).Trim()),
                        new KeyValuePair<String, String>("Itens", resultadoVale.Itens.ToString()),
                        new KeyValuePair<String, String>("Itens_Estoque", resultadoVale.Itens_Estoque.ToString())
                    });
                // resultado is assigned only after the commit succeeds, so a rolled-back operation
                // never hands back a result.
                myConexao.Transacao_Commit(false);
                resultado = resultadoVale;
                return null;
            }
            catch (Exception erro)
            {
                try
                {
                    // Rolls back repeatedly until the count is back to its starting value. Errors
                    // raised during rollback are swallowed so that the original error is the one
                    // returned.
                    while (myConexao.Contador_Transacoes > iContador_Transacoes_Inicial)
                    {
                        myConexao.Transacao_Rollback();
                    }
                }
                catch { }
                // The SqlException is looked for on the error itself or one level down in
                // InnerException; deeper nesting is not inspected.
                Microsoft.Data.SqlClient.SqlException sErro = erro as Microsoft.Data.SqlClient.SqlException ?? erro.InnerException as Microsoft.Data.SqlClient.SqlException;
                // SQL Server uses error number 50000 for RAISERROR with message text, so such
                // messages from the procedures come back as informative exceptions carrying only
                // the message. Every other error is returned unchanged.
                if (sErro != null && sErro.Number == 50000)
                {
                    return new MensagemInformativa_Exception(sErro.Message);
                }
                return erro;
            }
        }
    }
}
