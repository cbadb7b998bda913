/*
 * Reads the stock shortages of sales order items from a stored procedure and turns chosen
 * shortages into production orders or purchase requisitions linked to those items. Faltas and
 * Faltas_Da_Gravacao both go through _Faltas, which calls _Carregar once per order to build Falta
 * objects holding quantities and whether each item may take a production order or a requisition.
 * Gerar drops empty choices, groups the rest by order and hands each group to _Gerar_Pedido, which
 * opens a transaction, reads the shortages again, checks each choice and calls _Gerar_OP or
 * _Gerar_Requisicao. Gerar_Forcados chains Faltas_Da_Gravacao into Gerar for orders that force
 * requisitions. Public methods report failures by returning an Exception, and they close a
 * connection only when they opened it themselves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Data.SqlClient;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Negocios.Producao.OP;

namespace BriveVan.Negocios.Vendas.Pedidos
{
    /// <summary>
    /// Gera ordens de producao (dependentes do pedido) e requisicoes de compra para as faltas de
    /// itens de pedidos de venda que o laudo mandou cobrir.
    /// </summary>
    public static class Pedido_Venda_Documentos
    {
        /// <summary>
        /// SQL error number checked by both _Faltas and _Gerar_Pedido; a SqlException with this
        /// number becomes a MensagemInformativa_Exception carrying the server message, while any
        /// other SqlException keeps its own type.
        /// </summary>
        private const Int32 cntERRO_PEDIDO = 52257;
        /// <summary>
        /// Source name passed to the OP dependency link and to every event that
        /// Pedido_Venda.Registrar_Evento records here.
        /// </summary>
        private const String cntFONTE = "BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda_Documentos";

        // Parametros dos almoxarifados padrao da OP, usados quando o item nao traz os seus.
        private const String cntPCP_SELO_DEFAULT_ALMX_MP = "PCP_SELO_DEFAULT_ALMX_MP";
        private const String cntPCP_SELO_DEFAULT_ALMX_PA = "PCP_SELO_DEFAULT_ALMX_PA";
        private const String cntPCP_SELO_DEFAULT_ALMX_WIP = "PCP_SELO_DEFAULT_ALMX_WIP";
        /// <summary>
        /// Read in _Gerar_OP with default "R"; after trimming and upper-casing, only "M" selects
        /// the "M" suggested cost, and any other value, including an empty one, sends "R".
        /// </summary>
        private const String cntPCP_VALORIZACAO_SELO = "PCP_VALORIZACAO_SELO";
        /// <summary>
        /// Fallback warehouse key for _Parametro_Filial: it is the default passed to the global
        /// parameter lookup and also replaces a value that comes back empty.
        /// </summary>
        private const String cntALMOXARIFADO_PADRAO = "11111111-1111-1111-1111-111111111111";

        /// <summary>
        /// Observacao da requisicao de compra gerada para a falta do pedido.
        /// </summary>
        public const String cntOBSERVACAO_REQUISICAO = "REQUISIÇÃO GERADA DEVIDO A PEDIDO DE VENDA COM SALDO INSUFICIENTE";

        #region Faltas

        /// <summary>
        /// One order item with balance, as built by _Carregar; the setters are internal, so callers
        /// outside the assembly only read these values.
        /// </summary>
        public class Falta
        {
            // De onde veio
            public Int32 Selo_ID { get; internal set; } = Int32.MinValue;
            /// <summary>
            /// Item position in the order; it appears only in the event descriptions "item {Ordem}
            /// ({Codigo})".
            /// </summary>
            public Int32 Ordem { get; internal set; }
            public String Pedido_Numero { get; internal set; } = String.Empty;
            public String Cliente { get; internal set; } = String.Empty;

            // O item
            public Int32 Seli_ID { get; internal set; } = Int32.MinValue;
            public String Seli_Pkey { get; internal set; } = String.Empty;
            public String Produto_ID { get; internal set; } = String.Empty;
            public String Codigo { get; internal set; } = String.Empty;
            public String Descricao { get; internal set; } = String.Empty;
            public String Unidade { get; internal set; } = String.Empty;
            public String Almoxarifado { get; internal set; } = String.Empty;
            internal String Almoxarifado_ID { get; set; } = String.Empty;

            /// <summary>
            /// DateTime.MinValue stands for a null delivery date in the database; both generators
            /// then fall back to the server time as the due date.
            /// </summary>
            public DateTime Entrega { get; internal set; } = DateTime.MinValue;
            internal String Descricao_Tecnica { get; set; } = String.Empty;
            internal String Projeto_ID { get; set; } = String.Empty;
            internal String Status_OP { get; set; } = String.Empty;

            // A conta (tudo em unidade de medida do item)
            public Decimal Saldo { get; internal set; }
            /// <summary>
            /// Coverage already generated for the item. Example: Saldo 10, Estoque_Item 4,
            /// Coberto_OP 2 and Coberto_Requisicao 1 give Falta_Atual = max(0, max(0, 10 - 4) - 2 -
            /// 1) = 3 and Integral = 10 - 2 - 1 = 7.
            /// </summary>
            public Decimal Coberto_OP { get; internal set; }
            public Decimal Coberto_Requisicao { get; internal set; }
            public Decimal Disponivel { get; internal set; }
            /// <summary>
            /// A negative stock is clamped to zero in Falta_Atual, so it never makes the shortage
            /// larger than Saldo; stock at or above Saldo leaves Falta_Atual at zero while Integral
            /// can still be positive.
            /// </summary>
            public Decimal Estoque_Item { get; internal set; }

            /// <summary>Falta que ainda precisa de um passo: saldo menos estoque do item (que so
            /// cobre o que cabe no saldo) menos o que ja tem OP ou requisicao em cima.</summary>
            public Decimal Falta_Atual => Math.Max( 0, Math.Max( 0, this.Saldo - Math.Max( 0, this.Estoque_Item ) ) - this.Coberto_OP - this.Coberto_Requisicao );

            /// <summary>Quanto o saldo ainda tem sem OP ou requisicao em cima.</summary>
            public Decimal Integral => Math.Max( 0, this.Saldo - this.Coberto_OP - this.Coberto_Requisicao );

            /// <summary>Quanto vai gerar: a falta atual, limitada, na gravacao, pelo que cada item
            /// pediu (<see cref="Gerar_Forcados"/>).</summary>
            public Decimal Quantidade { get; internal set; }

            /// <summary>
            /// Set by _Carregar to true exactly when Motivo_Sem_OP stayed empty.
            /// </summary>
            public Boolean Pode_OP { get; internal set; }
            /// <summary>
            /// Comes from the order header flag movimento_requisicao, so every item of one order
            /// shares the same value.
            /// </summary>
            public Boolean Pode_Requisicao { get; internal set; }

            // Da OP, quando pode ser gerada
            internal String Tipo_OP { get; set; } = String.Empty;
            internal String Tipo_OP_Almx_MP { get; set; } = String.Empty;
            internal String Tipo_OP_Almx_WIP { get; set; } = String.Empty;
            internal String Tipo_OP_Almx_PA { get; set; } = String.Empty;
            /// <summary>
            /// Takes precedence in _Gerar_OP over the OP type's finished goods warehouse and over
            /// the branch parameter.
            /// </summary>
            internal String Almoxarifado_OP_PA { get; set; } = String.Empty;

            /// <summary>Por que o item nao pode gerar ordem de producao; entra na mensagem de erro.</summary>
            public String Motivo_Sem_OP { get; internal set; } = String.Empty;

            // Pedido que forca requisicao: Gerar_Forcados requisita a falta sozinho.
            public Boolean Forca_Requisicao { get; internal set; }
        }

        /// <summary>
        /// Header of one order plus its items; loaded by _Carregar for reading and again inside the
        /// transaction of _Gerar_Pedido.
        /// </summary>
        private class Pedido_Faltas
        {
            public Int32 Selo_ID;
            public String Selo_Pkey;
            public String Numero;
            public String Filial;
            public String Tipo_Pedido;
            public Boolean Forca_Requisicao;
            /// <summary>
            /// Movement type keys for the OP's input and output; if either is empty, _Gerar_OP
            /// refuses to create the order.
            /// </summary>
            public String Moty_OP_Entrada;
            public String Moty_OP_Saida;
            public List<Falta> Itens = new List<Falta>();
        }

        /// <summary>
        /// Le as faltas dos pedidos (uma consulta por pedido, so com saldo) e, junto, o que ja tem
        /// OP e requisicao em cima.
        /// </summary>
        public static Exception Faltas( List<Int32> pedidos, out List<Falta> faltas, ConexaoSqlClient objConexao = null )
        {
            // Passing null instead of a dictionary makes _Carregar set each Quantidade to the
            // item's Falta_Atual, which is what the screen shows.
            return _Faltas( pedidos, null, out faltas, objConexao );
        }

        /// <summary>
        /// Faltas lidas no ato, com a Quantidade de cada item limitada ao que a gravacao pediu e
        /// a falta atual; item que nao entrou na gravacao fica com zero.
        /// </summary>
        public static Exception Faltas_Da_Gravacao( Int32 iSelo_ID, Dictionary<Int32, Decimal> faltas_gravacao, out List<Falta> faltas, ConexaoSqlClient objConexao = null )
        {
            // A null dictionary becomes an empty one so that _Carregar still takes the recording
            // branch, where every item left out of the dictionary gets Quantidade zero instead of
            // its full shortage.
            return _Faltas( new List<Int32>() { iSelo_ID }, faltas_gravacao ?? new Dictionary<Int32, Decimal>(), out faltas, objConexao );
        }

        /// <summary>
        /// Shared reader for both public entry points; the null or non-null faltas_gravacao is only
        /// passed on to _Carregar to pick how Quantidade is filled.
        /// </summary>
        private static Exception _Faltas( List<Int32> pedidos, Dictionary<Int32, Decimal> faltas_gravacao, out List<Falta> faltas, ConexaoSqlClient objConexao )
        {
            faltas = new List<Falta>();

            // Records ownership: only a connection created here is closed in finally, and a
            // caller's connection and its transaction stay untouched.
            Boolean bObjConexaoLocal = false;

            try
            {
                if ( objConexao == null )
                {
                    objConexao = new ConexaoSqlClient( GlobalUtil.Logon.String_Conexao );

                    bObjConexaoLocal = true;
                }

                // Distinct keeps a repeated order ID from loading the same items twice; a null
                // list fails here and the generic catch returns that exception.
                foreach ( Int32 iSelo_ID in pedidos.Distinct() )
                {
                    Pedido_Faltas objPedido = _Carregar( objConexao, iSelo_ID, faltas_gravacao );

                    // Drops items whose whole balance is already covered by OPs or requisitions;
                    // items with Falta_Atual zero but Integral above zero stay, because Gerar can
                    // still cover them with the Integral authorization.
                    faltas.AddRange( objPedido.Itens.Where( i => i.Integral > 0 ) );
                }

                return null;
            }
            catch ( SqlException e )
            {
                // Order-level server errors go back as informative messages; any other
                // SqlException is returned unchanged.
                if ( e.Number == cntERRO_PEDIDO )
                {
                    return new MensagemInformativa_Exception( e.Message );
                }

                return e;
            }
            catch ( Exception e )
            {
                return e;
            }
            finally
            {
                // The state check skips Fechar when the connection is not open.
                if ( bObjConexaoLocal && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Runs sp_Negocios_Pedido_Venda_Faltas, which returns the order header in table 0 and one
        /// row per item with balance in table 1; when table 0 has no row, Rows[0] throws and the
        /// exception reaches the caller's catch.
        /// </summary>
        private static Pedido_Faltas _Carregar( ConexaoSqlClient objConexao, Int32 iSelo_ID, Dictionary<Int32, Decimal> faltas_gravacao )
        {
            Stored_Procedure objSP = new Stored_Procedure( "sp_Negocios_Pedido_Venda_Faltas" );

            objSP.Adicionar_Parametro( "@selo_id", SqlDbType.Int, iSelo_ID, false );

            objConexao.Carregar_Stored_Procedure( objSP );

            DataRow objPedido = objSP.Retorno_DataSet.Tables[ 0 ].Rows[ 0 ];

            // Order-level flags: movimento_op feeds the first Motivo_Sem_OP check and
            // movimento_requisicao becomes Pode_Requisicao for every item.
            Boolean bGera_Movimento = Convert.ToBoolean( objPedido[ "movimento_op" ] );
            Boolean bGera_Requisicao = Convert.ToBoolean( objPedido[ "movimento_requisicao" ] );

            Pedido_Faltas objPedido_Faltas = new Pedido_Faltas()
            {
                Selo_ID = Convert.ToInt32( objPedido[ "selo_id" ] ),
                Selo_Pkey = objPedido[ "selo_pkey" ].ToString(),
                Numero = objPedido[ "numero" ].ToString(),
                Filial = objPedido[ "filial" ].ToString(),
                Tipo_Pedido = objPedido[ "tipo_pedido" ].ToString(),
                Forca_Requisicao = Convert.ToBoolean( objPedido[ "forca_requisicao" ] ),
                Moty_OP_Entrada = objPedido[ "moty_op_entrada" ].ToString(),
                Moty_OP_Saida = objPedido[ "moty_op_saida" ].ToString()
            };

            // Each row becomes one Falta; Cliente comes from the header row, and the Selo_ID,
            // Pedido_Numero and Forca_Requisicao values are copied from the header object.
            foreach ( DataRow objFalta in objSP.Retorno_DataSet.Tables[ 1 ].Rows )
            {
                Falta objFalta_Item = new Falta()
                {
                    Selo_ID = objPedido_Faltas.Selo_ID,
                    Pedido_Numero = objPedido_Faltas.Numero,
                    Cliente = objPedido[ "cliente" ].ToString(),
                    Seli_ID = Convert.ToInt32( objFalta[ "seli_id" ] ),
                    Seli_Pkey = objFalta[ "seli_pkey" ].ToString(),
                    Ordem = Convert.ToInt32( objFalta[ "ordem" ] ),
                    Produto_ID = objFalta[ "produto_id" ].ToString(),
                    Codigo = objFalta[ "codigo" ].ToString(),
                    Descricao = objFalta[ "descricao" ].ToString(),
                    Unidade = objFalta[ "unidade" ].ToString(),
                    Almoxarifado_ID = objFalta[ "almoxarifado_id" ].ToString(),
                    Almoxarifado = objFalta[ "almoxarifado" ].ToString(),
                    Saldo = Convert.ToDecimal( objFalta[ "saldo" ] ),
                    Coberto_OP = Convert.ToDecimal( objFalta[ "coberto_op" ] ),
                    Coberto_Requisicao = Convert.ToDecimal( objFalta[ "coberto_requisicao" ] ),
                    Disponivel = Convert.ToDecimal( objFalta[ "disponivel" ] ),
                    Estoque_Item = Convert.ToDecimal( objFalta[ "estoque_item" ] ),
                    Entrega = ( objFalta[ "entrega" ] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime( objFalta[ "entrega" ] ) ),
                    Descricao_Tecnica = objFalta[ "descricao_tecnica" ].ToString(),
                    Projeto_ID = ( objFalta[ "projeto_id" ] == DBNull.Value ? String.Empty : objFalta[ "projeto_id" ].ToString() ),
                    Status_OP = objFalta[ "status_op" ].ToString(),
                    Pode_Requisicao = bGera_Requisicao,
                    Forca_Requisicao = objPedido_Faltas.Forca_Requisicao
                };

                // The OP type columns are optional in the result; when they are missing, these
                // fields stay empty and _Gerar_OP falls back to branch parameters for the
                // warehouses and leaves the OP type null.
                if ( objFalta.Table.Columns.Contains( "tipo_op" ) )
                {
                    objFalta_Item.Tipo_OP = objFalta[ "tipo_op" ].ToString().Trim();
                    objFalta_Item.Tipo_OP_Almx_MP = objFalta[ "tipo_op_almx_mp" ].ToString();
                    objFalta_Item.Tipo_OP_Almx_WIP = objFalta[ "tipo_op_almx_wip" ].ToString();
                    objFalta_Item.Tipo_OP_Almx_PA = objFalta[ "tipo_op_almx_pa" ].ToString();
                    objFalta_Item.Almoxarifado_OP_PA = objFalta[ "almoxarifado_op_pa" ].ToString();
                }

                // The checks run in order and only the first failing one sets the reason, so an
                // order whose movement type produces no OP reports that even when the product also
                // lacks a technical sheet.
                if ( !bGera_Movimento )
                {
                    objFalta_Item.Motivo_Sem_OP = "O tipo de movimento do pedido não gera ordem de produção.";
                }
                else if ( !Convert.ToBoolean( objFalta[ "tem_ficha" ] ) )
                {
                    objFalta_Item.Motivo_Sem_OP = "O produto não tem ficha técnica.";
                }
                else if ( !Convert.ToBoolean( objFalta[ "almoxarifado_permite_op" ] ) )
                {
                    objFalta_Item.Motivo_Sem_OP = "O almoxarifado " + objFalta_Item.Almoxarifado + " não permite ordem de produção.";
                }

                objFalta_Item.Pode_OP = ( objFalta_Item.Motivo_Sem_OP == String.Empty );

                // Tela (sem gravacao): a falta atual.
                // Gravacao (Faltas_Da_Gravacao): o que entrou no pedido, limitado pela falta atual;
                // o que nao entrou fica zero.
                if ( faltas_gravacao == null )
                {
                    objFalta_Item.Quantidade = objFalta_Item.Falta_Atual;
                }
                else
                {
                    Decimal dPedido;

                    // Example: with Falta_Atual 3, a recorded 5 gives Quantidade 3, a recorded 2
                    // gives 2, and an item missing from the dictionary gives 0.
                    objFalta_Item.Quantidade = ( faltas_gravacao.TryGetValue( objFalta_Item.Seli_ID, out dPedido ) ? Math.Min( objFalta_Item.Falta_Atual, dPedido ) : 0 );
                }

                objPedido_Faltas.Itens.Add( objFalta_Item );
            }

            return objPedido_Faltas;
        }

        #endregion

        #region Gerar

        /// <summary>
        /// Nenhuma choices, like those with quantity zero or below, are filtered out by Gerar
        /// before anything runs.
        /// </summary>
        public enum eAcao
        {
            Nenhuma,
            Ordem_Producao,
            Requisicao_Compra
        }

        /// <summary>
        /// One user choice for one item; Selo_ID is the key Gerar groups by, so all choices with
        /// the same Selo_ID share a single transaction.
        /// </summary>
        public class Escolha
        {
            public Int32 Selo_ID { get; set; } = Int32.MinValue;
            public Int32 Seli_ID { get; set; } = Int32.MinValue;
            public eAcao Acao { get; set; }

            /// <summary>Em unidade de medida do item.</summary>
            public Decimal Quantidade { get; set; }

            /// <summary>
            /// May be null; _Gerar_OP then uses a default Opcoes_OP. Requisitions ignore it.
            /// </summary>
            public Opcoes_OP Opcoes { get; set; }
        }

        /// <summary>
        /// O que o usuario informa ao gerar uma ordem de producao, por item.
        /// </summary>
        public class Opcoes_OP
        {
            public String Numero_Desenho { get; set; } = String.Empty;
            public Boolean Desenho_Aprovado_Cliente { get; set; }
            public Boolean Requer_Inspecao { get; set; }
            public String Tipo_Inspecao { get; set; } = String.Empty;
            public String Observacoes_Inspecao { get; set; } = String.Empty;
            public Boolean Requer_Qualificacao_Tecnica_RQT { get; set; }
            public String Observacoes { get; set; } = String.Empty;
        }

        /// <summary>
        /// One document that was created and committed, returned in Resultado.Gerados.
        /// </summary>
        public class Documento
        {
            public Int32 Selo_ID { get; internal set; }
            public String Pedido_Numero { get; internal set; } = String.Empty;
            public Int32 Seli_ID { get; internal set; }
            public String Item { get; internal set; } = String.Empty;
            public eAcao Acao { get; internal set; }
            public String Numero { get; internal set; } = String.Empty;
            public Decimal Quantidade { get; internal set; }
        }

        /// <summary>
        /// Gerados only receives the documents of orders whose transaction committed; Avisos gets
        /// one line for each order that failed with an informative message.
        /// </summary>
        public class Resultado
        {
            public List<Documento> Gerados { get; internal set; } = new List<Documento>();
            public List<String> Avisos { get; internal set; } = new List<String>();
        }

        /// <summary>
        /// Gera os documentos escolhidos, ligados aos itens do pedido: a OP fica dependente do
        /// pedido e e valorizada pelo custo sugerido; a requisicao de compra fica vinculada ao
        /// pedido e ao item.
        /// </summary>
        public static Exception Gerar( List<Escolha> escolhas, out Resultado resultado, ConexaoSqlClient objConexao = null )
        {
            // Without authorizations, any quantity above Falta_Atual raises the Integral
            // restriction.
            return Gerar( escolhas, null, out resultado, objConexao );
        }

        /// <summary>
        /// <paramref name="autorizacoes"/> traz as restricoes liberadas pelo usuario; com a diretiva
        /// de <see cref="Restricao_Integral"/> liberada, o Gerar aceita quantidade acima da falta,
        /// ate a base Integral.
        /// </summary>
        public static Exception Gerar( List<Escolha> escolhas, List<clsRestricoes_Item> autorizacoes, out Resultado resultado, ConexaoSqlClient objConexao = null )
        {
            // The result is created before anything else, so callers always get a non-null
            // Resultado, even when an exception is returned.
            resultado = new Resultado();

            Boolean bObjConexaoLocal = false;

            try
            {
                // A null list counts as empty; choices with no action or with zero or negative
                // quantity are dropped, so a list made only of these ends in the informative
                // message below.
                List<Escolha> objEscolhas = ( escolhas ?? new List<Escolha>() ).Where( e => e.Acao != eAcao.Nenhuma && e.Quantidade > 0 ).ToList();

                if ( objEscolhas.Count == 0 )
                {
                    return new MensagemInformativa_Exception( "Escolha a ordem de produção ou a requisição de compra de algum item." );
                }

                if ( objConexao == null )
                {
                    objConexao = new ConexaoSqlClient( GlobalUtil.Logon.String_Conexao );

                    bObjConexaoLocal = true;
                }

                // One authorization applies to every order in this call; it matches only an
                // Autorizado entry whose directive equals the Restricao_Integral directive.
                Boolean bIntegral_Autorizado = ( autorizacoes != null && autorizacoes.Any( a => a.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado && a.Diretiva == "DRTV_PV_GERAR_DOCUMENTO_INTEGRAL" ) );

                // Um pedido por transacao: o pedido que falha vira aviso e o resto continua
                foreach ( IGrouping<Int32, Escolha> objPedido in objEscolhas.GroupBy( e => e.Selo_ID ) )
                {
                    // _Gerar_Pedido returns a warning text for informative failures and rethrows
                    // any other exception; in that case the outer catch returns it, while orders
                    // already committed stay committed and keep their documents in
                    // resultado.Gerados.
                    String sAviso = _Gerar_Pedido( objConexao, objPedido.Key, objPedido.ToList(), bIntegral_Autorizado, resultado );

                    if ( sAviso != null )
                    {
                        resultado.Avisos.Add( sAviso );
                    }
                }

                // When no order generated anything, the warnings are joined with line breaks into
                // the returned exception and removed from Avisos, so the caller receives them only
                // as that message.
                if ( resultado.Gerados.Count == 0 )
                {
                    String sMensagem = String.Join( Environment.NewLine, resultado.Avisos );

                    // Nada gerado: os avisos viram a mensagem
                    resultado.Avisos.Clear();

                    return new MensagemInformativa_Exception( sMensagem );
                }

                return null;
            }
            catch ( Exception e )
            {
                return e;
            }
            finally
            {
                if ( bObjConexaoLocal && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Gera as requisicoes de compra dos itens de pedido que forca requisicao, com as
        /// quantidades que entraram na gravacao (<paramref name="faltas_gravacao"/>: Seli_ID e
        /// quantidade), limitadas pela falta lida no ato.
        /// </summary>
        public static Exception Gerar_Forcados( Int32 iSelo_ID, Dictionary<Int32, Decimal> faltas_gravacao, out Resultado resultado, ConexaoSqlClient objConexao = null )
        {
            // A null or empty recording means nothing to force; the method returns null with an
            // empty result and does not touch the database.
            resultado = new Resultado();

            if ( faltas_gravacao == null || faltas_gravacao.Count == 0 )
            {
                return null;
            }

            List<Falta> objFaltas;

            // Quantidades come back already capped by the shortage read now, and items left out of
            // the recording come back at zero.
            Exception objResultado = Faltas_Da_Gravacao( iSelo_ID, faltas_gravacao, out objFaltas, objConexao );

            if ( objResultado != null )
            {
                return objResultado;
            }

            // o Escolha.Selo_ID abaixo e o que o Gerar agrupa o pedido
            List<Escolha> objEscolhas = objFaltas.Where( f => f.Forca_Requisicao && f.Quantidade > 0 ).Select( f => new Escolha()
            {
                Selo_ID = f.Selo_ID,
                Seli_ID = f.Seli_ID,
                Acao = eAcao.Requisicao_Compra,
                Quantidade = f.Quantidade
            } ).ToList();

            // Returning here, and not calling Gerar with an empty list, avoids Gerar's "choose an
            // item" message when the order forces nothing.
            if ( objEscolhas.Count == 0 )
            {
                return null;
            }

            // No authorizations are passed, and Gerar reads the shortage again inside its
            // transaction, so a shortage that shrank in between can still make these choices fail
            // the checks there.
            return Gerar( objEscolhas, out resultado, objConexao );
        }

        /// <summary>
        /// Creates every document for one order inside one transaction and returns null on success,
        /// a warning prefixed with the order number on informative failures, or rethrows anything
        /// else after rollback.
        /// </summary>
        private static String _Gerar_Pedido( ConexaoSqlClient objConexao, Int32 iSelo_ID, List<Escolha> escolhas, Boolean bIntegral_Autorizado, Resultado resultado )
        {
            Boolean bTransacao = false;
            // Nesting depth before this call's Begin; the rollback loop unwinds down to this
            // depth, which also covers transactions opened by the save calls inside and left open
            // by a failure.
            Int32 iChamadas = objConexao.Contador_Transacoes;
            List<Documento> objDocumentos = new List<Documento>();
            // Starts as the numeric ID so a failure before the header loads still names the order;
            // it is replaced by the order number right after the load.
            String sSelo = iSelo_ID.ToString();

            try
            {
                objConexao.Transacao_Begin();
                bTransacao = true;

                // Le o pedido dentro da transacao: o que conta e a falta de agora, nao a da tela.
                // Item que nao volta foi faturado, cancelado ou excluido enquanto a tela estava aberta.
                Pedido_Faltas objPedido = _Carregar( objConexao, iSelo_ID, null );

                sSelo = objPedido.Numero;

                // One server timestamp serves as the emission date, and as the fallback due date,
                // for every document of this order.
                DateTime dAgora = objConexao.Pegar_Data_Servidor();

                foreach ( Escolha objEscolha in escolhas )
                {
                    // The lookup is against the fresh read: an item not returned any more has no
                    // balance left, and its choice aborts the whole order.
                    Falta objFalta = objPedido.Itens.FirstOrDefault( i => i.Seli_ID == objEscolha.Seli_ID );

                    if ( objFalta == null )
                    {
                        throw new MensagemInformativa_Exception( "Um dos itens não tem mais saldo a cobrir. Ele pode ter sido faturado, cancelado ou excluído." );
                    }

                    String sItem = objFalta.Codigo + " - " + objFalta.Descricao;

                    // Acima da base Integral e sempre erro; acima da falta, so com a restricao autorizada.
                    if ( objEscolha.Quantidade > objFalta.Integral )
                    {
                        throw new MensagemInformativa_Exception( String.Format( "O item {0} só tem {1:#,##0.####} do saldo sem ordem de produção ou requisição. Outra pessoa pode ter gerado antes.", sItem, objFalta.Integral ) );
                    }

                    // Example: Saldo 10, Estoque_Item 4, no coverage gives Integral 10 and
                    // Falta_Atual 6; a choice of 8 needs the authorization and a choice of 11 is
                    // always refused by the check above.
                    if ( objEscolha.Quantidade > objFalta.Falta_Atual && !bIntegral_Autorizado )
                    {
                        // Unless Venda_Restricoes_Exception is a MensagemInformativa_Exception,
                        // the catch below rolls back and rethrows it, and Gerar returns it; the
                        // caller can then authorize Restricao_Integral and call Gerar again with
                        // autorizacoes.
                        throw new Venda_Restricoes_Exception( new List<clsRestricoes_Item>() { Restricao_Integral() } );
                    }

                    Documento objDocumento;

                    if ( objEscolha.Acao == eAcao.Ordem_Producao )
                    {
                        if ( !objFalta.Pode_OP )
                        {
                            throw new MensagemInformativa_Exception( "O item " + sItem + " não pode gerar ordem de produção. " + objFalta.Motivo_Sem_OP );
                        }

                        objDocumento = _Gerar_OP( objConexao, objPedido, objFalta, objEscolha, dAgora );
                    }
                    else
                    {
                        if ( !objFalta.Pode_Requisicao )
                        {
                            throw new MensagemInformativa_Exception( "O item " + sItem + " não pode gerar requisição de compra. O tipo de movimento do pedido não gera requisição." );
                        }

                        objDocumento = _Gerar_Requisicao( objConexao, objPedido, objFalta, objEscolha, dAgora );
                    }

                    objDocumentos.Add( objDocumento );

                    if ( objEscolha.Acao == eAcao.Ordem_Producao )
                    {
                        // Updating the coverage here makes later choices for the same item in this
                        // order see the reduced figures. Example: Integral 5 and two choices of 3:
                        // the second fails (3 > 2), and both documents roll back.
                        objFalta.Coberto_OP += objEscolha.Quantidade;
                    }
                    else
                    {
                        objFalta.Coberto_Requisicao += objEscolha.Quantidade;
                    }
                }

                objConexao.Transacao_Commit( false );
                bTransacao = false;

                // Documents are published only after the commit, so an order that rolled back adds
                // nothing to Gerados.
                resultado.Gerados.AddRange( objDocumentos );

                return null;
            }
            catch ( Exception e )
            {
                // Rolls back only if Begin succeeded and the connection is still open; a failure
                // in Transacao_Begin itself leaves nothing to undo.
                if ( bTransacao && objConexao.Estado_Conexao == ConnectionState.Open )
                {
                    while ( objConexao.Contador_Transacoes > iChamadas )
                    {
                        objConexao.Transacao_Rollback();
                    }
                }

                Exception objResultado = e;

                // Same mapping as in _Faltas: the order-level SQL error becomes an informative
                // message so it turns into a warning and not a thrown error.
                if ( objResultado is SqlException && ( (SqlException) e ).Number == cntERRO_PEDIDO )
                {
                    objResultado = new MensagemInformativa_Exception( e.Message );
                }

                if ( objResultado is MensagemInformativa_Exception )
                {
                    return "Pedido " + sSelo + ": " + objResultado.Message;
                }

                // A bare throw keeps the original stack trace; the transaction has already been
                // rolled back at this point.
                throw;
            }
        }

        /// <summary>
        /// Builds one OP from the item, the order and the user's options, saves it, links it to the
        /// order item as a dependent, sets its suggested cost and records an order event, all on
        /// the caller's transaction.
        /// </summary>
        private static Documento _Gerar_OP( ConexaoSqlClient objConexao, Pedido_Faltas pedido, Falta item, Escolha escolha, DateTime dAgora )
        {
            clsSessao objLogonSessao = GlobalUtil.Sessao.Sessao_Atual;

            // Checked before any lookup or save, so a missing movement type aborts the order
            // before anything has been written.
            if ( pedido.Moty_OP_Entrada == String.Empty || pedido.Moty_OP_Saida == String.Empty )
            {
                throw new MensagemInformativa_Exception( "Não há tipo de movimento de produção de entrada e de saída cadastrado para a ordem de produção." );
            }

            clsProduto objProduto = new clsProduto( objLogonSessao, objConexao ) { Pkey = item.Produto_ID };

            if ( !objProduto.Carregar() )
            {
                throw new MensagemInformativa_Exception( "O produto do item " + item.Codigo + " não foi encontrado." );
            }

            // Only the ID is set; the object serves just as the branch key for the parameter
            // lookups below.
            clsFilial objFilial = new clsFilial( null ) { ID = pedido.Filial };

            Opcoes_OP objOpcoes = escolha.Opcoes ?? new Opcoes_OP();

            clsOrdem_Producao objOP = new clsOrdem_Producao( objLogonSessao, objConexao );

            // Raw material warehouse: the OP type's warehouse when the item has one, otherwise the
            // branch parameter; _Almoxarifado throws if the chosen key does not load.
            objOP.Almoxarifado_MP = _Almoxarifado( objConexao, ( item.Tipo_OP_Almx_MP != String.Empty ? item.Tipo_OP_Almx_MP : _Parametro_Filial( objConexao, cntPCP_SELO_DEFAULT_ALMX_MP, objFilial ) ) );
            // Finished goods warehouse has three levels: the item's own OP warehouse, then the OP
            // type's, then the branch parameter.
            objOP.Almoxarifado_PA = _Almoxarifado( objConexao, ( item.Almoxarifado_OP_PA != String.Empty ? item.Almoxarifado_OP_PA : ( item.Tipo_OP_Almx_PA != String.Empty ? item.Tipo_OP_Almx_PA : _Parametro_Filial( objConexao, cntPCP_SELO_DEFAULT_ALMX_PA, objFilial ) ) ) );
            objOP.Almoxarifado_WIP = _Almoxarifado( objConexao, ( item.Tipo_OP_Almx_WIP != String.Empty ? item.Tipo_OP_Almx_WIP : _Parametro_Filial( objConexao, cntPCP_SELO_DEFAULT_ALMX_WIP, objFilial ) ) );
            objOP.Tipo_Movimento_Entrada = _Tipo_Movimento( objConexao, pedido.Moty_OP_Entrada );
            objOP.Tipo_Movimento_Saida = _Tipo_Movimento( objConexao, pedido.Moty_OP_Saida );
            objOP.Data_Emissao = dAgora;
            // The due date is the item's delivery date, or the server time when the order has
            // none.
            objOP.Data_Final = ( item.Entrega == DateTime.MinValue ? dAgora : item.Entrega );
            objOP.Descricao_Tecnica = ( item.Descricao_Tecnica != String.Empty ? item.Descricao_Tecnica : objProduto.Descricao_Tecnica_PT );
            // Empty parts are dropped before joining, so user text "A" with no product notes gives
            // "A" alone, with no trailing line break; a null product note counts as empty.
            objOP.Observacoes = String.Join( Environment.NewLine, new String[] { objOpcoes.Observacoes.Trim(), ( objProduto.Observacoes_OP ?? String.Empty ).Trim() }.Where( s => s != String.Empty ) );
            objOP.Numero_Desenho = objOpcoes.Numero_Desenho.Trim();
            objOP.Desenho_Aprovado_Cliente = objOpcoes.Desenho_Aprovado_Cliente;
            objOP.Requer_Inspecao = objOpcoes.Requer_Inspecao;
            objOP.Tipo_Inspecao = objOpcoes.Tipo_Inspecao.Trim();
            objOP.Observacoes_Inspecao = objOpcoes.Observacoes_Inspecao.Trim();
            objOP.Requer_Qualificacao_Tecnica_RQT = objOpcoes.Requer_Qualificacao_Tecnica_RQT;
            objOP.Ignorar_Quarentena = false;
            objOP.Lead_Time_Previsto = 0;
            objOP.Norma_Atendida = String.Empty;
            objOP.Numero = String.Empty;
            objOP.Produto = objProduto;
            objOP.Quantidade = escolha.Quantidade;
            // Status, project and OP type are left null when the item has no key, so the save runs
            // without them.
            objOP.Status_Ordem_Producao = ( item.Status_OP != String.Empty ? new clsOrdem_Producao_Status( null ) { ID = item.Status_OP } : null );
            objOP.Projeto = ( item.Projeto_ID != String.Empty ? new clsProjeto( null ) { ID = item.Projeto_ID } : null );
            objOP.Tipo_Ordem_Producao = ( item.Tipo_OP != String.Empty ? new clsOrdem_Producao_Tipo( null ) { ID = item.Tipo_OP } : null );

            // Saving comes first because the dependency link, the cost procedure, the event and
            // the returned document all use the saved OP's Pkey or Numero.
            objOP.Salvar( true, false, false, false );

            // Liga a OP ao item do pedido como dependente
            Exception objResultado = Ordem_Producao_Cabecalho.Atrelar_Dependente_Pedido_Venda( objConexao, objOP, new clsPedido_Venda_Item( null ) { ID = item.Seli_ID, Pkey = item.Seli_Pkey }, escolha.Quantidade, cntFONTE );

            // Throwing the returned error makes _Gerar_Pedido roll back the whole order, including
            // this OP.
            if ( objResultado != null )
            {
                throw objResultado;
            }

            String sValorizacao = ( ( clsParametro.Pegar( objConexao, cntPCP_VALORIZACAO_SELO, "R" ).Valor ?? String.Empty ).ToString().Trim().ToUpper() );

            Stored_Procedure objSP = new Stored_Procedure( "sp_Negocios_Pedido_Venda_Falta_Custo_OP" );

            // Guid.Parse throws FormatException when Pkey is not a GUID, which likewise rolls back
            // the order.
            objSP.Adicionar_Parametro( "@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse( objOP.Pkey ), false );
            objSP.Adicionar_Parametro( "@custo_sugerido", SqlDbType.Char, ( sValorizacao == "M" ? "M" : "R" ), false );

            objConexao.Executar_Stored_Procedure( objSP );

            String sEvento_Descricao = String.Format( "item {0} ({1})", item.Ordem, item.Codigo );

            Pedido_Venda.Registrar_Evento( objConexao, eEventos.Pedido_Venda_OP_Gerada, cntFONTE, pedido.Selo_ID, pedido.Numero,
                String.Format( "Ordem de produção {0} gerada para a falta do {1}: {2:0.####}.", objOP.Numero.Trim(), sEvento_Descricao, escolha.Quantidade ),
                new KeyValuePair<String, String>( "Ordem_Producao", objOP.Numero.Trim() ),
                new KeyValuePair<String, String>( "Item", item.Codigo ),
                new KeyValuePair<String, String>( "Quantidade", escolha.Quantidade.ToString( "0.####" ) ) );

            return new Documento()
            {
                Selo_ID = pedido.Selo_ID,
                Pedido_Numero = pedido.Numero,
                Seli_ID = item.Seli_ID,
                Item = item.Codigo,
                Acao = eAcao.Ordem_Producao,
                Numero = objOP.Numero.Trim(),
                Quantidade = escolha.Quantidade
            };
        }


        /// <summary>
        /// Creates one purchase requisition for the item, tied to the order and the item by their
        /// Pkeys and grouped under the order number, then records an order event.
        /// </summary>
        private static Documento _Gerar_Requisicao( ConexaoSqlClient objConexao, Pedido_Faltas pedido, Falta item, Escolha escolha, DateTime dAgora )
        {
            clsRequisicao_Compra objRequisicao = new clsRequisicao_Compra( GlobalUtil.Sessao.Sessao_Atual, objConexao );

            objRequisicao.Emissao = dAgora;
            objRequisicao.Data_Entrega = ( item.Entrega == DateTime.MinValue ? dAgora : item.Entrega );
            objRequisicao.Observacoes = cntOBSERVACAO_REQUISICAO;
            objRequisicao.Produto = new clsProduto( null ) { Pkey = item.Produto_ID };
            objRequisicao.Quantidade = escolha.Quantidade;
            // Using the order number as the batch group puts every requisition of one order in the
            // same group.
            objRequisicao.Lote_Grupo = pedido.Numero;
            objRequisicao.Filial = new clsFilial( null ) { ID = pedido.Filial };
            objRequisicao.Projeto = ( item.Projeto_ID != String.Empty ? new clsProjeto( null ) { ID = item.Projeto_ID } : null );
            objRequisicao.Pedido_Venda_Vinculado_Pkey = pedido.Selo_Pkey;
            objRequisicao.Pedido_Venda_Item_Vinculado_Pkey = item.Seli_Pkey;

            objRequisicao.Salvar();

            // Sem numero no objeto, le o numero gravado da requisicao
            String sNumero = objRequisicao.Numero.Trim();

            // When the saved object carries no number, the number is read from the table by the
            // requisition's ID; a null result becomes an empty string, which then appears in the
            // event and in the document.
            if ( sNumero == String.Empty )
            {
                sNumero = ( ( objConexao.Pegar_Campo( String.Format( "SELECT RTRIM(requ_docu_numb) FROM Requisition WHERE requ_id = {0}", objRequisicao.ID ), null ) ?? String.Empty ).ToString() );
            }
            
            String sEvento_Descricao = String.Format( "item {0} ({1})", item.Ordem, item.Codigo );

            Pedido_Venda.Registrar_Evento( objConexao, eEventos.Pedido_Venda_Requisicao_Gerada, cntFONTE, pedido.Selo_ID, pedido.Numero,
                String.Format( "Requisição de compra {0} gerada para a falta do {1}: {2:0.####}.", sNumero, sEvento_Descricao, escolha.Quantidade ),
                new KeyValuePair<String, String>( "Requisicao", sNumero ),
                new KeyValuePair<String, String>( "Item", item.Codigo ),
                new KeyValuePair<String, String>( "Quantidade", escolha.Quantidade.ToString( "0.####" ) ) );

            return new Documento()
            {
                Selo_ID = pedido.Selo_ID,
                Pedido_Numero = pedido.Numero,
                Seli_ID = item.Seli_ID,
                Item = item.Codigo,
                Acao = eAcao.Requisicao_Compra,
                Numero = sNumero,
                Quantidade = escolha.Quantidade
            };
        }

        /// <summary>
        /// Resolves a warehouse parameter: first the global value, with the fallback key as
        /// default, also used when the value is empty, then the branch-specific value with the
        /// global one as default. Example: global empty and branch empty gives the fallback key,
        /// while a branch value wins over the global one.
        /// </summary>
        private static String _Parametro_Filial( ConexaoSqlClient objConexao, String sParametro, clsFilial objFilial )
        {
            String sValor = ( ( clsParametro.Pegar( objConexao, sParametro, cntALMOXARIFADO_PADRAO ).Valor ?? String.Empty ).ToString().Trim() );

            if ( sValor == String.Empty )
            {
                sValor = cntALMOXARIFADO_PADRAO;
            }

            // Without a branch ID the global value is final and the branch lookup is skipped.
            if ( objFilial.ID.Trim() == String.Empty )
            {
                return sValor;
            }

            String sValor_Filial = ( ( clsParametro.Pegar( objConexao, sParametro, objFilial, sValor ).Valor ?? String.Empty ).ToString().Trim() );

            return ( sValor_Filial == String.Empty ? sValor : sValor_Filial );
        }

        /// <summary>
        /// Loads a warehouse by key and throws an informative error when it is not found, which
        /// aborts the order through _Gerar_Pedido.
        /// </summary>
        private static clsAlmoxarifado _Almoxarifado( ConexaoSqlClient objConexao, String sAlmoxarifado_ID )
        {
            clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado( GlobalUtil.Sessao.Sessao_Atual, objConexao ) { Pkey = sAlmoxarifado_ID };

            if ( !objAlmoxarifado.Carregar() )
            {
                throw new MensagemInformativa_Exception( "O almoxarifado " + sAlmoxarifado_ID + " dos parâmetros da ordem de produção do pedido não foi encontrado." );
            }

            return objAlmoxarifado;
        }

        /// <summary>
        /// Loads a movement type by key and returns the object whether or not Carregar succeeded.
        /// </summary>
        private static clsTipo_Movimento _Tipo_Movimento( ConexaoSqlClient objConexao, String sTipo_Movimento_ID )
        {
            clsTipo_Movimento objTipo_Movimento = new clsTipo_Movimento( GlobalUtil.Sessao.Sessao_Atual, objConexao ) { Pkey = sTipo_Movimento_ID };

            objTipo_Movimento.Carregar();

            return objTipo_Movimento;
        }

        #endregion

        /// <summary>
        /// Directive that ties Restricao_Integral to the authorization check in Gerar, where the
        /// same text appears as a literal.
        /// </summary>
        private const String cntDRTV_PV_GERAR_DOCUMENTO_INTEGRAL = "DRTV_PV_GERAR_DOCUMENTO_INTEGRAL";

        /// <summary>
        /// Restricao do item escolhido acima da falta mas dentro do que o pedido precisa (base
        /// Integral): requer autorizacao, que volta ao Gerar como diretiva liberada.
        /// </summary>
        public static clsRestricoes_Item Restricao_Integral()
        {
            // Built as Nao_Permitido; the caller is expected to send it back with Situacao
            // Autorizado, the only state Gerar accepts for going above Falta_Atual.
            return new clsRestricoes_Item()
            {
                Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                Descricao = "Gerar ordem de produção ou requisição de compra acima da falta de saldo (base Integral) requer autorização.",
                Diretiva = cntDRTV_PV_GERAR_DOCUMENTO_INTEGRAL
            };
        }
    }
}
