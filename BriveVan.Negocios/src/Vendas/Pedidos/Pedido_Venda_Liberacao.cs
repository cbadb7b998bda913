/*
 * Drives the simplified release of sales orders for invoicing, and its cancellation, by calling
 * stored procedures over one ConexaoSqlClient. The screen calls Validar_Abertura when it opens,
 * loads orders and their items with Carregar, and checks each typed quantity with
 * Conferir_Quantidade, using the flag from Permite_Acima_Do_Pendente. On saving, Liberar runs the
 * opening check again, reloads the orders from the database, copies the edited values across,
 * validates them with Validar and writes every order in one transaction. Cancelar writes its
 * cancellations the same way. Most public methods hand errors back as a returned Exception instead
 * of throwing, and they close the connection only when they opened it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Vendas.Pedidos
{
    /// <summary>
    /// Liberação simplificada de pedidos de venda para faturamento: carrega os pedidos com seus itens pendentes,
    /// confere as quantidades a liberar, grava a liberação e permite cancelá-la.
    /// 
    /// A liberação fica impedida pelo parâmetro ERP_FAT_BLOCK_LIB_STD e pela diretiva DRTV_PV_BLOQUEAR_LIBERAR do usuário.
    /// Com o parâmetro RELEASE_SELO_VALIDATE ligado, liberar e cancelar exigem autorização.
    /// </summary>
    public static class Pedido_Venda_Liberacao
    {
        // Erro de impedimento devolvido pelas procedures, exibido como mensagem ao usuário.
        private const int cntERRO_IMPEDIMENTO = 52256;
        /// <summary>
        /// Parameter names read through _Parametro_Ligado: the first blocks releasing, the second
        /// demands authorization, the third allows releasing more than is pending.
        /// </summary>
        private const string cntERP_FAT_BLOCK_LIB_STD = "ERP_FAT_BLOCK_LIB_STD";
        private const string cntRELEASE_SELO_VALIDATE = "RELEASE_SELO_VALIDATE";
        private const string cntFAT_ALLOW_QTY_OVER = "FAT_ALLOW_QTY_OVER";
        /// <summary>
        /// Source name passed to Pedido_Venda.Registrar_Evento for every release or cancellation
        /// event written here.
        /// </summary>
        private const string cntFONTE = "BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda_Liberacao";

        // Mensagem exibida ao usuário quando o faturamento está bloqueado.
        public const string cntMENSAGEM_BLOQUEIO = "A liberação simplificada de pedidos de venda para faturamento está bloqueada por parâmetro, "
                                                 + "sendo obrigatório o uso da Solicitação de Faturamento. ("
                                                 + cntERP_FAT_BLOCK_LIB_STD + ")";
        // Mensagem exibida ao usuário quando ele está impedido por diretiva: DRTV_PV_BLOQUEAR_LIBERAR.
        public const string cntDRTV_PV_BLOQUEAR_LIBERAR = "DRTV_PV_BLOQUEAR_LIBERAR";
        /// <summary>
        /// Built from the directive constant, so the user sees which directive blocked them.
        /// </summary>
        public const string cntMENSAGEM_BLOQUEIO_USUARIO = "Você está impedido de liberar pedido de venda para faturamento. ("
                                                 + Pedido_Venda_Liberacao.cntDRTV_PV_BLOQUEAR_LIBERAR + ")";
        // Procura a diretiva do usuário no objeto da sessão atual.
        private static bool _Bloqueado_Liberar( ConexaoSqlClient objConexao )
        {
            // With no current session or user, or a blank user ID, the user counts as not blocked
            // and the method returns false before any query.
            var objUsuario = GlobalUtil.Sessao.Sessao_Atual?.Usuario;

            if ( objUsuario == null || string.IsNullOrWhiteSpace( objUsuario.ID ) )
                return false;

            // Builds a directive object for DRTV_PV_BLOQUEAR_LIBERAR. Possui_Acesso's answer is
            // returned as-is, so a user who holds this directive is the one who is blocked.
            var dtv_PV_Bloquear_Liberar = new clsDiretiva( GlobalUtil.Sessao.Sessao_Atual , objConexao );
            dtv_PV_Bloquear_Liberar.ID = Pedido_Venda_Liberacao.cntDRTV_PV_BLOQUEAR_LIBERAR;

            return clsUsuario.Possui_Acesso( objConexao , objUsuario , dtv_PV_Bloquear_Liberar );
        }
        #region Estruturas de apoio

        /// <summary>
        /// One loaded order. The identity and customer fields are set only inside this assembly,
        /// while the load (Carga_*) fields stay public so the screen can edit them before Liberar.
        /// </summary>
        public class Pedido
        {
            /// <summary>
            /// int.MinValue and the empty and MinValue defaults mark a value that Carregar has not
            /// filled.
            /// </summary>
            public int Selo_ID { get; internal set; } = int.MinValue;
            public string Numero { get; internal set; } = string.Empty;
            public string Cliente_Codigo { get; internal set; } = string.Empty;
            public string Cliente { get; internal set; } = string.Empty;
            public DateTime Emissao { get; internal set; } = DateTime.MinValue;
            public string Movimento { get; internal set; } = string.Empty;

            /// <summary>
            /// Carga do pedido, carregada do banco e editável na tela; enviada na gravação da liberação.
            /// </summary>
            public decimal Carga_Quantidade { get; set; }
            public string Carga_Especie { get; set; } = string.Empty;
            public string Carga_Marca { get; set; } = string.Empty;
            public string Carga_Numeros { get; set; } = string.Empty;
            public decimal Carga_Peso_Liquido { get; set; }
            public decimal Carga_Peso_Bruto { get; set; }

            /// <summary>
            /// Indica se a carga foi conferida pelo movimento ou junto com a liberação.
            /// </summary>
            public bool Conferir { get; internal set; }

            /// <summary>
            /// Read by Item.Sem_Saldo_Fisico. When it is false, no item of the order is checked
            /// against physical stock.
            /// </summary>
            public bool Bloquear_Sem_Saldo_Fisico { get; internal set; }

            // Cliente com marca de requisição de compra.
            public bool Requisicao_Compra { get; internal set; }

            // Destinatário não contribuinte de outro estado -> avisa do destaque de DIFAL.
            public bool Difal { get; internal set; }

            /// <summary>
            /// Filled by Carregar in the row order of the procedure's second result table.
            /// </summary>
            public List<Item> Itens { get; internal set; } = new List<Item>();
        }

        /// <summary>
        /// One order line. Carregar fills it; the screen changes only Quantidade, which Validar
        /// checks and Liberar sends.
        /// </summary>
        public class Item
        {
            /// <summary>
            /// Key that Liberar uses to carry a typed quantity from the screen's copy to the
            /// freshly loaded item. It is also the id written in the release XML.
            /// </summary>
            public int Seli_ID { get; internal set; } = int.MinValue;
            public int Selo_ID { get; internal set; } = int.MinValue;
            public string Pedido_Numero { get; internal set; } = string.Empty;
            public int Ordem { get; internal set; }
            public string Produto_ID { get; internal set; } = string.Empty;
            public string Codigo { get; internal set; } = string.Empty;
            public string Codigo_Fabricante { get; internal set; } = string.Empty;
            public string Descricao { get; internal set; } = string.Empty;
            public string Unidade { get; internal set; } = string.Empty;
            public decimal Unitario { get; internal set; }
            public DateTime Data_Entrega { get; internal set; } = DateTime.MinValue;
            public bool Servico { get; internal set; }
            public bool Somente_Inteiro { get; internal set; }

            /// <summary>
            /// Pendente below zero marks a return (devolução). Zero means nothing is left to
            /// release, and a positive value is the normal open balance.
            /// </summary>
            public decimal Quantidade_Pedido { get; internal set; }
            public decimal Pendente { get; internal set; }
            public decimal Liberado_Atual { get; internal set; }

            /// <summary>Saldo físico em estoque do item. NULL quando não informado.</summary>
            public decimal? Saldo_Fisico { get; internal set; }

            /// <summary>O item dispensa a conferência de saldo físico.</summary>
            public bool Excecao_Saldo_Fisico { get; internal set; }

            /// <summary>
            /// With Com_Requisicao set, Liberavel caps the quantity in Conferir_Quantidade even
            /// when releasing above the pending balance is allowed.
            /// </summary>
            public bool Com_Requisicao { get; internal set; }
            public decimal Liberavel { get; internal set; }
            public decimal Requisicao_Pendente { get; internal set; }

            // Quantidade a liberar, editável na tela.
            public decimal Quantidade { get; set; }

            /// <summary>Com requisição pendente e sem quantidade liberável: o item fica preso até a requisição ser liberada.</summary>
            public bool Preso_Requisicao => Com_Requisicao && Pendente > decimal.Zero && Liberavel <= decimal.Zero;

            /// <summary>
            /// Item cuja quantidade a liberar passa do saldo físico informado, quando o pedido bloqueia a liberação sem saldo.
            /// Serviços e itens com exceção de saldo físico não são conferidos.
            /// </summary>
            public bool Sem_Saldo_Fisico(Pedido_Venda_Liberacao.Pedido pedido)
            {
                // Services, items exempt from the stock check, and orders that don't block release
                // without stock are never flagged.
                if ( !pedido.Bloquear_Sem_Saldo_Fisico || Servico || Excecao_Saldo_Fisico )
                    return false;

                // A missing Saldo_Fisico is not flagged. For example, Quantidade 8 against a
                // Saldo_Fisico of 5 gives true, and 5 against 5 gives false.
                return Saldo_Fisico.HasValue && Quantidade > Saldo_Fisico.Value;
            }

            /// <summary>
            /// Follows the sign of Quantidade. For a return, a Unitario of 12.50 times a Quantidade
            /// of -2 gives -25.00.
            /// </summary>
            public decimal Total => Unitario * Quantidade;
        }

        /// <summary>
        /// Returned by Liberar and Cancelar. Both methods empty it again when they fail, so a
        /// caller never sees a partial list.
        /// </summary>
        public class Resultado
        {
            /// <summary>Numeros dos pedidos efetivamente gravados.</summary>
            public List<string> Pedidos { get; internal set; } = new List<string>();

            /// <summary>Avisos nao impeditivos, exibidos a parte do resultado.</summary>
            public List<string> Avisos { get; internal set; } = new List<string>();
        }

        #endregion

        #region Abertura: bloqueio por parâmetro

        /// <summary>
        /// Validação do parâmetro geral ERP_FAT_BLOCK_LIB_STD e da diretiva do usuário, a ser verificada na abertura da tela.
        /// Devolve 'null' se pode seguir, uma 'MensagemInformativa_Exception' se bloqueado,
        /// ou outra Exception em caso de erro técnico.
        /// </summary>
        public static Exception Validar_Abertura( bool bCancelar ,
                                                  out List<clsRestricoes_Item> restricoes ,
                                                  ConexaoSqlClient objConexao = null )
        {
            // Always non-null on return, even when an exception is returned.
            restricoes = new List<clsRestricoes_Item>();
            bool bAbriuConexao = false;

            try
            {
                // Without a connection from the caller, one is created here and marked as owned,
                // so that only this call closes it in finally.
                if ( objConexao == null )
                {
                    objConexao = new ConexaoSqlClient( GlobalUtil.Logon.String_Conexao );
                    bAbriuConexao = true;
                }

                // Os bloqueios por parâmetro e por diretiva valem só para liberar, não para cancelar.
                if ( bCancelar == false && Pedido_Venda_Liberacao._Parametro_Ligado( objConexao , Pedido_Venda_Liberacao.cntERP_FAT_BLOCK_LIB_STD ) )
                    return new MensagemInformativa_Exception( Pedido_Venda_Liberacao.cntMENSAGEM_BLOQUEIO );

                // The order matters. The parameter block is checked first, so a user who is
                // blocked both ways sees the parameter message, not the directive one.
                if ( bCancelar == false && Pedido_Venda_Liberacao._Bloqueado_Liberar( objConexao ) )
                    return new MensagemInformativa_Exception( Pedido_Venda_Liberacao.cntMENSAGEM_BLOQUEIO_USUARIO );

                // Com RELEASE_SELO_VALIDATE ligado, a operação exige autorização.
                if ( Pedido_Venda_Liberacao._Parametro_Ligado( objConexao , Pedido_Venda_Liberacao.cntRELEASE_SELO_VALIDATE ) )
                    restricoes.Add( new clsRestricoes_Item()
                    {
                        Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido ,
                        Descricao = bCancelar ? "O cancelamento da liberação do pedido de venda requer autorização."
                                              : "A liberação do pedido de venda para faturamento requer autorização." ,
                        Diretiva = "DRTV_FAT_PERMITE_LIBERAR_PV" });

                // Returns null even when an authorization restriction was added: the caller must
                // still look at restricoes.
                return null;
            }
            catch ( Exception erro )
            {
                // Technical errors are returned, not thrown, in the same way as the blocking
                // messages.
                return erro;
            }
            finally
            {
                // A connection passed in by the caller stays open, which is what lets Liberar and
                // Cancelar share theirs with this method.
                if ( bAbriuConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                    objConexao.Fechar();
            }
        }

        #endregion

        #region Carregar: pedido + itens + saldo

        /// <summary>
        /// Monta a lista de pedidos escolhidos (Selo_ID) com seus itens. Os itens já vêm preenchidos com a quantidade pendente,
        /// limitada ao liberável, ou com o pendente negativo no caso de devolução.
        /// </summary>
        public static Exception Carregar( List<int> pedidos ,
                                          bool bExibir_Sem_Pendencia ,
                                          bool bExibir_Unitario_Zerado ,
                                          out List<Pedido> lista ,
                                          ConexaoSqlClient objConexao = null )
        {
            // The list starts empty, so on an early return the caller gets an empty list and never
            // null.
            lista = new List<Pedido>();
            bool bAbriuConexao = false;

            try
            {
                // A null or empty selection is a user message, not a technical error.
                if ( pedidos == null || pedidos.Count == 0 )
                    return new MensagemInformativa_Exception( "Escolha o pedido a liberar." );

                if ( objConexao == null )
                {
                    objConexao = new ConexaoSqlClient( GlobalUtil.Logon.String_Conexao );
                    bAbriuConexao = true;
                }

                // Distinct makes a repeated Selo_ID load once. The orders are added in the order
                // of their first appearance.
                foreach ( int iSelo_ID in pedidos.Distinct() )
                {
                    Stored_Procedure objSP = new Stored_Procedure( "sp_Negocios_Pedido_Venda_Liberacao_Carregar" );
                    objSP.Adicionar_Parametro( "@selo_id" , SqlDbType.Int , iSelo_ID , false );
                    objSP.Adicionar_Parametro( "@exibir_sem_pendencia" , SqlDbType.Bit , bExibir_Sem_Pendencia , false );
                    objSP.Adicionar_Parametro( "@exibir_unitario_zerado" , SqlDbType.Bit , bExibir_Unitario_Zerado , false );

                    try
                    {
                        // The stored procedure signals a business block with error number 52256.
                        // Only that number is turned into a user message; other SQL errors reach
                        // the outer catch and are returned as they are.
                        objConexao.Carregar_Stored_Procedure( objSP );
                    }
                    catch ( Microsoft.Data.SqlClient.SqlException erro ) when ( erro.Number == Pedido_Venda_Liberacao.cntERRO_IMPEDIMENTO )
                    {
                        return new MensagemInformativa_Exception( erro.Message );
                    }

                    // Table 0 holds the order header. If it has no rows, the indexer throws and
                    // the outer catch returns that exception.
                    DataRow oPedido = objSP.Retorno_DataSet.Tables[ 0 ].Rows[ 0 ];

                    // A DBNull emission date becomes DateTime.MinValue. The numeric and boolean
                    // columns go through Convert, so a DBNull in any of them throws and the load
                    // returns that error.
                    Pedido objPedido = new Pedido()
                    {
                        Selo_ID = Convert.ToInt32( oPedido[ "selo_id" ] ) ,
                        Numero = oPedido[ "numero" ].ToString() ,
                        Cliente_Codigo = oPedido[ "cliente_codigo" ].ToString() ,
                        Cliente = oPedido[ "cliente" ].ToString() ,
                        Emissao = oPedido[ "emissao" ] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime( oPedido[ "emissao" ] ) ,
                        Movimento = oPedido[ "movimento" ].ToString() ,
                        Carga_Quantidade = Convert.ToDecimal( oPedido[ "carga_quantidade" ] ) ,
                        Carga_Especie = oPedido[ "carga_especie" ].ToString() ,
                        Carga_Marca = oPedido[ "carga_marca" ].ToString() ,
                        Carga_Numeros = oPedido[ "carga_numeros" ].ToString() ,
                        Carga_Peso_Liquido = Convert.ToDecimal( oPedido[ "carga_peso_liquido" ] ) ,
                        Carga_Peso_Bruto = Convert.ToDecimal( oPedido[ "carga_peso_bruto" ] ) ,
                        Conferir = Convert.ToBoolean( oPedido[ "conferir" ] ) ,
                        Bloquear_Sem_Saldo_Fisico = Convert.ToBoolean( oPedido[ "bloquear_sem_saldo" ] ) ,
                        Requisicao_Compra = Convert.ToBoolean( oPedido[ "requisicao" ] ) ,
                        Difal = Convert.ToBoolean( oPedido[ "difal" ] ) };

                    // Table 1 holds the items. Whether items with no pending balance or with a
                    // zero unit price appear is left to the two flags passed to the procedure.
                    foreach ( DataRow oItem in objSP.Retorno_DataSet.Tables[ 1 ].Rows )
                    {
                        Item objItem = new Item()
                        {
                            Seli_ID = Convert.ToInt32( oItem[ "seli_id" ] ) ,
                            Selo_ID = objPedido.Selo_ID ,
                            Pedido_Numero = objPedido.Numero ,
                            Ordem = Convert.ToInt32( oItem[ "ordem" ] ) ,
                            Produto_ID = oItem[ "produto_id" ].ToString() ,
                            Codigo = oItem[ "codigo" ].ToString() ,
                            Codigo_Fabricante = oItem[ "codigo_fabricante" ].ToString() ,
                            Descricao = oItem[ "descricao" ].ToString() ,
                            Unidade = oItem[ "unidade" ].ToString() ,
                            Unitario = Convert.ToDecimal( oItem[ "unitario" ] ) ,
                            Data_Entrega = oItem[ "entrega" ] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime( oItem[ "entrega" ] ) ,
                            Servico = Convert.ToBoolean( oItem[ "servico" ] ) ,
                            Somente_Inteiro = Convert.ToBoolean( oItem[ "somente_inteiro" ] ) ,

                            Quantidade_Pedido = Convert.ToDecimal( oItem[ "quantidade" ] ) ,
                            Pendente = Convert.ToDecimal( oItem[ "pendente" ] ) ,
                            Liberado_Atual = Convert.ToDecimal( oItem[ "liberado" ] ) ,

                            Saldo_Fisico = oItem[ "saldo_fisico" ] == DBNull.Value ? (decimal?) null : Convert.ToDecimal( oItem[ "saldo_fisico" ] ) ,
                            Excecao_Saldo_Fisico = Convert.ToBoolean( oItem[ "excecao_saldo_fisico" ] ) ,

                            Com_Requisicao = Convert.ToBoolean( oItem[ "com_requisicao" ] ) ,
                            Liberavel = Convert.ToDecimal( oItem[ "liberavel" ] ) ,
                            Requisicao_Pendente = Convert.ToDecimal( oItem[ "requisicao_pendente" ] ) };

                        // Pendente < 0 = devolução, libera com sinal negativo, do pendente até zero.
                        if ( objItem.Pendente < decimal.Zero )
                            objItem.Quantidade = objItem.Pendente;
                        else
                            objItem.Quantidade = Math.Max( decimal.Zero , Math.Min( objItem.Liberavel , objItem.Pendente ) );

                        // The item keeps the default quantity chosen above. For example, Pendente
                        // 10 and Liberavel 4 give 4; Pendente 10 and Liberavel -2 give Max(0, -2)
                        // = 0; Pendente -3 gives -3, the full return.
                        objPedido.Itens.Add( objItem );
                    }

                    lista.Add( objPedido );
                }

                // Returns null only when every selected order loaded. A block on any order ends
                // the load early with just the orders loaded before it.
                return null;
            }
            catch ( Exception erro )
            {
                return erro;
            }
            finally
            {
                if ( bAbriuConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                    objConexao.Fechar();
            }
        }

        #endregion

        #region Conferencia de uma quantidade, e conferência na liberação

        /// <summary>
        /// Critérios de um item, compartilhados por Validar e pelo indicador de linha da tela.
        /// Devolve a mensagem do problema encontrado, ou null se a quantidade pode ser liberada.
        /// </summary>
        /// <param name="item">Item a conferir.</param>
        /// <param name="dQuantidade">Quantidade a conferir.</param>
        /// <param name="bPermite_Acima">
        /// Parâmetro FAT_ALLOW_QTY_OVER ja carregado por quem for chamar: permite liberar acima do pendente.
        /// </param>
        public static string Conferir_Quantidade( Item item , decimal dQuantidade , bool bPermite_Acima )
        {
            // The checks run in a fixed order and the first failure is returned, so each item gets
            // at most one message.
            string sItem = item.Codigo + " - " + item.Descricao;

            // Item sem liberação: ignorado pela validação e pela gravação.
            if ( dQuantidade == decimal.Zero )
                return null;

            // Pendente zero: nada mais a liberar.
            if ( item.Pendente == decimal.Zero )
                return "O item " + sItem + " não tem saldo a liberar.";

            // Devolução: o pendente é negativo, e a quantidade libera do pendente até zero.
            if ( item.Pendente < decimal.Zero )
            {
                // The quantity must lie between Pendente and zero. For example, with Pendente -5,
                // a quantity of -3 passes, while -6 or 2 fails.
                if ( dQuantidade > decimal.Zero || dQuantidade < item.Pendente )
                    return string.Format( "O item {0} é de devolução e libera de {1:#,##0.####} a zero." , sItem , item.Pendente );

                return null;
            }

            // Reached only when Pendente is positive, so any negative amount here is rejected.
            if ( dQuantidade < decimal.Zero )
                return "A quantidade a liberar do item " + sItem + " não pode ser negativa.";

            // Truncate removes the fractional part. For example, 2.5 becomes 2, which differs from
            // 2.5 and fails, while 3.0 becomes 3 and passes.
            if ( item.Somente_Inteiro && decimal.Truncate( dQuantidade ) != dQuantidade )
                return "A unidade de medida " + item.Unidade + " do item " + sItem + " não aceita quantidade fracionada.";

            // Com requisição pendente, libera só até o liberável, mesmo com FAT_ALLOW_QTY_OVER.
            if ( item.Com_Requisicao && dQuantidade > item.Liberavel )
            {
                // The item is held until its purchase requisition is released, which is the same
                // state that Item.Preso_Requisicao reports.
                if ( item.Liberavel <= decimal.Zero )
                    return "O item " + sItem + " tem requisição de compra pendente, que precisa ser liberada antes do faturamento.";

                // For example, Liberavel 4 with a quantity of 6 returns the message "só libera 4".
                return string.Format( "O item {0} tem requisição de compra pendente e só libera {1:#,##0.####}." , sItem , item.Liberavel );
            }

            // This check runs after the requisition cap, so FAT_ALLOW_QTY_OVER can lift only the
            // pending limit. For example, Pendente 10 with a quantity of 12 fails only while the
            // parameter is off.
            if ( dQuantidade > item.Pendente && bPermite_Acima == false )
                return string.Format( "A quantidade a liberar do item {0} não pode passar do pendente ({1:#,##0.####})." , sItem , item.Pendente );

            // Physical stock is not checked here. Validar checks it separately through
            // Item.Sem_Saldo_Fisico.
            return null;
        }

        /// <summary>FAT_ALLOW_QTY_OVER: parâmetro carregado pela tela na abertura, passado a Conferir_Quantidade.</summary>
        public static bool Permite_Acima_Do_Pendente( ConexaoSqlClient objConexao = null )
        {
            bool bAbriuConexao = false;

            try
            {
                if ( objConexao == null )
                {
                    objConexao = new ConexaoSqlClient( GlobalUtil.Logon.String_Conexao );
                    bAbriuConexao = true;
                }

                // Unlike the other public methods, this one has no catch, so an error reading the
                // parameter is thrown to the caller.
                return Pedido_Venda_Liberacao._Parametro_Ligado( objConexao , Pedido_Venda_Liberacao.cntFAT_ALLOW_QTY_OVER );
            }
            finally
            {
                if ( bAbriuConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                    objConexao.Fechar();
            }
        }


        /// <summary>
        /// Conferência dos itens com quantidade a liberar: roda Conferir_Quantidade de cada item e a conferência do saldo físico.
        /// Os problemas constam na lista de restrições; os que dependem de autorização trazem a diretiva correspondente.
        /// O destaque de DIFAL entra na lista de avisos.
        /// </summary>
        public static Exception Validar( List<Pedido> pedidos ,
                                         out List<clsRestricoes_Item> restricoes ,
                                         out List<string> avisos ,
                                         ConexaoSqlClient objConexao = null )
        {
            // Both output lists always exist on return, even when an exception is returned.
            restricoes = new List<clsRestricoes_Item>();
            avisos = new List<string>();
            bool bAbriuConexao = false;

            
            try
            {
                if ( objConexao == null )
                {
                    objConexao = new ConexaoSqlClient( GlobalUtil.Logon.String_Conexao );
                    bAbriuConexao = true;
                }

                // If every item across all orders has a zero quantity, this single restriction is
                // returned at once and nothing else is checked.
                if ( ( from p in pedidos from i in p.Itens where i.Quantidade != decimal.Zero select i ).ToList().Count == 0 )
                {
                    // In Liberar, an entry with Situacao Requer_Autorizacao blocks the save
                    // outright and cannot be authorized.
                    restricoes.Add( new clsRestricoes_Item()
                    {
                        Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao ,
                        Descricao = "Nenhum item foi preenchido para liberação." });

                    return null;
                }

                // FAT_ALLOW_QTY_OVER: com ele desligado, quantidade acima do pendente é barrada por Conferir_Quantidade.
                bool bPermite_Acima = Pedido_Venda_Liberacao._Parametro_Ligado( objConexao , Pedido_Venda_Liberacao.cntFAT_ALLOW_QTY_OVER );

                // A null list throws inside the try and is returned as the exception.
                foreach ( Pedido pedido in pedidos )
                {
                    // The order number is prefixed only when several orders are validated. Liberar
                    // matches authorizations by the exact Descricao, so this prefix and the
                    // message texts must match what the screen showed when authorization was
                    // granted.
                    string sRef = pedidos.Count > 1 ? "Pedido " + pedido.Numero + ": " : string.Empty;

                    // Only items with a non-zero quantity are checked, which is the same filter
                    // Liberar uses to choose what it writes.
                    foreach ( Item item in pedido.Itens.Where( i => i.Quantidade != decimal.Zero ) )
                    {
                        // bPermite_Acima is read once above, not once per item.
                        string sErro = Pedido_Venda_Liberacao.Conferir_Quantidade( item , item.Quantidade , bPermite_Acima );

                        // The physical-stock check runs only when the quantity check passed, so an
                        // item gets at most one restriction. A stock restriction carries a
                        // Diretiva, and Liberar lets it through when a matching authorization is
                        // supplied.
                        if ( sErro != null )
                            restricoes.Add( new clsRestricoes_Item()
                            {
                                Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao ,
                                Descricao = sRef + sErro } );
                        else if ( item.Sem_Saldo_Fisico( pedido ) )
                            restricoes.Add( new clsRestricoes_Item()
                            {
                                Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido ,
                                Descricao = sRef + "O item " + item.Codigo + " - " + item.Descricao + " está sem saldo físico disponível"
                                                 + " para faturamento. O tipo de movimento impede a liberação sem saldo." ,
                                Diretiva = "DRTV_PV_LIBERAR_SEM_SALDO_FISICO" } );
                    }

                    // DIFAL: só um aviso, a liberação segue.
                    if ( pedido.Difal && pedido.Itens.Any( i => i.Quantidade != decimal.Zero ) )
                        avisos.Add( "O cliente do pedido " + pedido.Numero + " é não contribuinte de outro estado, e pode haver destaque de DIFAL conforme a legislação." );
                }

                // Restrictions are returned as data with a null result. Deciding what blocks and
                // what can be authorized is left to Liberar.
                return null;
            }
            catch ( Exception erro )
            {
                return erro;
            }
            finally
            {
                if ( bAbriuConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                    objConexao.Fechar();
            }
        }

        #endregion

        #region Gravar: liberar para faturamento

        /// <summary>
        /// Libera os pedidos e os respectivos itens com quantidade diferente de zero. Recarrega os pedidos do banco,
        /// aplica a carga e as quantidades informadas e confere tudo de novo antes de gravar. Restrições impeditivas
        /// barram a gravação; as que exigem autorização só passam se constarem nas autorizações.
        /// Todos os pedidos são gravados numa única transação, com registro de evento por pedido.
        /// </summary>
        /// <param name="pedidos">Pedidos com as quantidades a liberar.</param>
        /// <param name="autorizacoes">Restrições autorizadas.</param>
        public static Exception Liberar( List<Pedido> pedidos , List<clsRestricoes_Item> autorizacoes , out Resultado resultado , ConexaoSqlClient objConexao = null )
        {
            // Reset on every call. The catch empties it again, so nothing partial survives a
            // failure.
            resultado = new Resultado();
            bool bAbriuConexao = false;
            // Set only once the transaction is open, so the catch rolls back only work this method
            // began.
            bool bTransacao = false;

            try
            {
                if ( objConexao == null )
                {
                    objConexao = new ConexaoSqlClient( GlobalUtil.Logon.String_Conexao );
                    bAbriuConexao = true;
                }

                // Reconferência: recarrega os pedidos do banco e confere de novo antes de gravar.
                if ( Pedido_Venda_Liberacao.Validar_Abertura( false , out List<clsRestricoes_Item> restricoes_Abertura , objConexao ) is Exception erro2 )
                    return erro2;

                // Reloads with both display flags on, so every item of the order comes back,
                // whatever filters the screen used. Quantities are then copied from the caller's
                // objects instead of being trusted along with the rest of their data.
                if ( Pedido_Venda_Liberacao.Carregar( pedidos.Select( p => p.Selo_ID ).ToList() , true , true , out List<Pedido> frescos , objConexao ) is Exception erro4 )
                    return erro4;

                // Each fresh order receives the edited load data and quantities. Every other
                // field, such as Pendente, Liberavel and stock, comes from the database as it
                // stands now.
                foreach ( Pedido fresco in frescos )
                {
                    // Matches by Selo_ID, whose values came from this same list.
                    Pedido atual = pedidos.First( p => p.Selo_ID == fresco.Selo_ID );
                    fresco.Carga_Quantidade = atual.Carga_Quantidade;
                    fresco.Carga_Especie = atual.Carga_Especie;
                    fresco.Carga_Marca = atual.Carga_Marca;
                    fresco.Carga_Numeros = atual.Carga_Numeros;
                    fresco.Carga_Peso_Liquido = atual.Carga_Peso_Liquido;
                    fresco.Carga_Peso_Bruto = atual.Carga_Peso_Bruto;

                    // A fresh item that is missing from the screen's copy gets a zero quantity and
                    // is not written. A screen item that no longer exists in the database is
                    // dropped.
                    foreach ( Item item in fresco.Itens )
                    {
                        Item unico = atual.Itens.FirstOrDefault( i => i.Seli_ID == item.Seli_ID );
                        item.Quantidade = unico == null ? decimal.Zero : unico.Quantidade;
                    }
                }

                // The checks run on the reloaded data, so balances that changed since the screen
                // loaded are enforced here.
                if ( Pedido_Venda_Liberacao.Validar( frescos , out List<clsRestricoes_Item> restricoes , out List<string> avisos , objConexao ) is Exception erro6 )
                    return erro6;

                // Merges the opening restrictions with the item restrictions, so both go through
                // the same two filters below.
                restricoes_Abertura.AddRange( restricoes );

                // Every Requer_Autorizacao entry, such as a quantity error or the "no item filled
                // in" case, is collected here. Their texts are joined one per line into a single
                // user message, and no authorization can lift them.
                List<clsRestricoes_Item> restricoes_Impeditivas = restricoes_Abertura.Where( r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao ).ToList();

                if ( restricoes_Impeditivas.Count > 0 )
                    return new MensagemInformativa_Exception( string.Join( Environment.NewLine , restricoes_Impeditivas.Select( r => r.Descricao ) ) );

                // Restrições sem autorização correspondente impedem a gravação.
                List<clsRestricoes_Item> restricoes_Sem_Autorizacao = restricoes_Abertura.Where( r => autorizacoes == null || autorizacoes.Any( a => a.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado && a.Descricao == r.Descricao && ( a.Diretiva ?? string.Empty ) == ( r.Diretiva ?? string.Empty ) ) == false ).ToList();

                // Each remaining restriction needs an Autorizado entry whose Descricao and
                // Diretiva are equal to its own, with a null Diretiva treated as empty. A null
                // autorizacoes list leaves all of them unauthorized. The caller gets
                // Venda_Restricoes_Exception so it can ask for those authorizations.
                if ( restricoes_Sem_Autorizacao.Count > 0 )
                    return new Venda_Restricoes_Exception( restricoes_Sem_Autorizacao );

                // gravar_carga: ligado só quando a liberação tem um único pedido.
                bool permite_Acima = Pedido_Venda_Liberacao._Parametro_Ligado( objConexao , Pedido_Venda_Liberacao.cntFAT_ALLOW_QTY_OVER );
                // The load values are sent for every order, but @gravar_carga is on only when
                // exactly one order is being released.
                bool gravar_Carga = frescos.Count == 1;

                // All validation reads happen before this point, so a validation failure never
                // leaves a transaction open.
                objConexao.Transacao_Begin();
                bTransacao = true;

                foreach ( Pedido pedido in frescos )
                {
                    // An order whose quantities are all zero is skipped: no procedure call, no
                    // event and no entry in the result.
                    List<Item> escolhidos = pedido.Itens.Where( i => i.Quantidade != decimal.Zero ).ToList();
                    if ( escolhidos.Count == 0 )
                        continue;

                    // Items go as one XML string. For example, Seli_ID 12 with -3.5 becomes <i
                    // id="12" q="-3.5"/>. InvariantCulture keeps the point as the decimal
                    // separator whatever the culture is.
                    StringBuilder xml = new StringBuilder();
                    foreach ( Item item in escolhidos )
                        xml.Append( string.Format( "<i id=\"{0}\" q=\"{1}\"/>" , item.Seli_ID , item.Quantidade.ToString( CultureInfo.InvariantCulture ) ) );

                    // Sends the FAT_ALLOW_QTY_OVER setting read above, so the procedure applies
                    // the same limit that Validar used.
                    Stored_Procedure objSP = new Stored_Procedure( "sp_Negocios_Pedido_Venda_Liberar" );
                    objSP.Adicionar_Parametro( "@selo_id" , SqlDbType.Int , pedido.Selo_ID , false );
                    objSP.Adicionar_Parametro( "@itens" , SqlDbType.Xml , xml.ToString() , false );
                    objSP.Adicionar_Parametro( "@permite_acima" , SqlDbType.Bit , permite_Acima , false );
                    objSP.Adicionar_Parametro( "@gravar_carga" , SqlDbType.Bit , gravar_Carga , false );
                    objSP.Adicionar_Parametro( "@carga_quantidade" , SqlDbType.Decimal , pedido.Carga_Quantidade , false );
                    objSP.Adicionar_Parametro( "@carga_especie" , SqlDbType.VarChar , ( pedido.Carga_Especie ?? string.Empty ).Trim() , false );
                    objSP.Adicionar_Parametro( "@carga_marca" , SqlDbType.VarChar , ( pedido.Carga_Marca ?? string.Empty ).Trim() , false );
                    objSP.Adicionar_Parametro( "@carga_numeros" , SqlDbType.VarChar , ( pedido.Carga_Numeros ?? string.Empty ).Trim() , false );
                    objSP.Adicionar_Parametro( "@carga_peso_liquido" , SqlDbType.Decimal , pedido.Carga_Peso_Liquido , false );
                    objSP.Adicionar_Parametro( "@carga_peso_bruto" , SqlDbType.Decimal , pedido.Carga_Peso_Bruto , false );

                    try
                    {
                        // The block is thrown rather than returned, so that the catch below rolls
                        // back the orders already written in this transaction.
                        objConexao.Carregar_Stored_Procedure( objSP );
                    }
                    catch ( Microsoft.Data.SqlClient.SqlException erro ) when ( erro.Number == Pedido_Venda_Liberacao.cntERRO_IMPEDIMENTO )
                    {
                        // A transacao cai, e o impedimento vira mensagem ao usuario.
                        throw new MensagemInformativa_Exception( erro.Message );
                    }

                    DataSet dsResultado = objSP.Retorno_DataSet;
                    // Table 1 of the result lists each product with its new and previous
                    // quantities. Each quantity is shown with up to four decimals and no trailing
                    // zeros, so 2.50 prints as 2.5.
                    string sOrigem_Resumo = string.Join( ", " , dsResultado.Tables[ 1 ].Rows.Cast<DataRow>().Select( r => string.Format( "{0} {1:0.####}" , r[ "produto" ] , Convert.ToDecimal( r[ "quantidade" ] ) ) ) );

                    // The event is written inside the same transaction, so it is rolled back
                    // together with the release if a later order fails.
                    Pedido_Venda.Registrar_Evento( objConexao , eEventos.Pedido_Venda_Liberado_Faturamento , Pedido_Venda_Liberacao.cntFONTE , pedido.Selo_ID , pedido.Numero ,
                                                   "Itens: " + sOrigem_Resumo ,
                                                   new KeyValuePair<string , string>( "Itens" , sOrigem_Resumo ) ,
                                                   new KeyValuePair<string , string>( "Anterior" , string.Join( ", " , dsResultado.Tables[ 1 ].Rows.Cast<DataRow>().Select( r => string.Format( "{0} {1:0.####}" , r[ "produto" ] , Convert.ToDecimal( r[ "anterior" ] ) ) ) ) ) ,
                                                   new KeyValuePair<string , string>( "Conferida" , pedido.Conferir ? "Pelo movimento" : "Junto com a liberação" ) );

                    // Only orders actually sent to the procedure are listed.
                    resultado.Pedidos.Add( pedido.Numero );
                }

                // Orders are committed all together or not at all.
                objConexao.Transacao_Commit( false );
                bTransacao = false;

                // The DIFAL warnings from Validar are handed over only after the commit succeeds.
                resultado.Avisos.AddRange( avisos );

                return null;
            }
            catch ( Exception erro )
            {
                // On a connection this method opened, it keeps rolling back while
                // Contador_Transacoes is above zero. On a borrowed connection it rolls back once
                // and leaves any outer level to the caller.
                if ( bTransacao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                {
                    if ( bAbriuConexao )
                    {
                        while ( objConexao.Contador_Transacoes > 0 )
                            objConexao.Transacao_Rollback();
                    }
                    else
                        objConexao.Transacao_Rollback();
                }

                // Emptied so a failed call reports no orders and no warnings.
                resultado.Pedidos.Clear();
                resultado.Avisos.Clear();

                return erro;
            }
            finally
            {
                if ( bAbriuConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                    objConexao.Fechar();
            }
        }

        #endregion

        #region Estornar: cancelar a liberação

        /// <summary>
        /// Cancela a liberação dos pedidos escolhidos numa única transação, com registro de evento por pedido.
        /// Pedidos sem liberação são informados nos avisos; se nenhum estiver liberado, nada é gravado.
        /// </summary>
        public static Exception Cancelar( List<int> pedidos , List<clsRestricoes_Item> autorizacoes , out Resultado resultado , ConexaoSqlClient objConexao = null )
        {
            // Same contract as Liberar: the result is filled only on success, and errors are
            // returned.
            resultado = new Resultado();
            bool bAbriuConexao = false;
            bool bTransacao = false;

            try
            {
                // Checked before any connection is opened.
                if ( pedidos == null || pedidos.Count == 0 )
                    return new MensagemInformativa_Exception( "Escolha o pedido cuja liberação vai ser cancelada." );

                if ( objConexao == null )
                {
                    objConexao = new ConexaoSqlClient( GlobalUtil.Logon.String_Conexao );
                    bAbriuConexao = true;
                }

                // Called with true, so the parameter and directive blocks are skipped and only the
                // RELEASE_SELO_VALIDATE authorization can stop the cancellation here.
                if ( Pedido_Venda_Liberacao.Validar_Abertura( true , out List<clsRestricoes_Item> restricoes_Abertura , objConexao ) is Exception erro2 )
                    return erro2;

                // Restrições da abertura sem autorização correspondente impedem o cancelamento.
                List<clsRestricoes_Item> restricoes_Sem_Autorizacao = restricoes_Abertura.Where( r => autorizacoes == null || autorizacoes.Any( a => a.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado && a.Descricao == r.Descricao && ( a.Diretiva ?? string.Empty ) == ( r.Diretiva ?? string.Empty ) ) == false ).ToList();
                // Uses the same matching rule as Liberar: equal Descricao and Diretiva, in an
                // Autorizado entry.
                if ( restricoes_Sem_Autorizacao.Count > 0 )
                    return new Venda_Restricoes_Exception( restricoes_Sem_Autorizacao );

                // Each order's cancellation and its event share this transaction.
                objConexao.Transacao_Begin();
                bTransacao = true;

                // Collects order numbers whose procedure call returned no released items.
                List<string> semLiberacao = new List<string>();

                // Distinct stops the same order from being cancelled and logged twice.
                foreach ( int iSelo_ID in pedidos.Distinct() )
                {
                    Stored_Procedure objSP = new Stored_Procedure( "sp_Negocios_Pedido_Venda_Cancelar_Liberacao" );
                    objSP.Adicionar_Parametro( "@selo_id" , SqlDbType.Int , iSelo_ID , false );

                    try
                    {
                        objConexao.Carregar_Stored_Procedure( objSP );
                    }
                    catch ( Microsoft.Data.SqlClient.SqlException erro ) when ( erro.Number == Pedido_Venda_Liberacao.cntERRO_IMPEDIMENTO )
                    {
                        // Thrown so the catch below rolls back cancellations already made.
                        throw new MensagemInformativa_Exception( erro.Message );
                    }

                    DataSet dsResultado = objSP.Retorno_DataSet;
                    // Table 0 gives the order number used in the messages and the event.
                    string sPedido = dsResultado.Tables[ 0 ].Rows[ 0 ][ "numero" ].ToString();

                    // An empty table 1 means the order had no release. It is listed in the warning
                    // and gets no event.
                    if ( dsResultado.Tables[ 1 ].Rows.Count == 0 )
                    {
                        semLiberacao.Add( sPedido );
                        continue;
                    }

                    // Summarizes each product with the quantity that was released before the
                    // cancellation, to four decimals at most.
                    string sOrigem_Resumo = string.Join( ", " , dsResultado.Tables[ 1 ].Rows.Cast<DataRow>().Select( r => string.Format( "{0} {1:0.####}" , r[ "produto" ] , Convert.ToDecimal( r[ "liberado" ] ) ) ) );

                    Pedido_Venda.Registrar_Evento( objConexao , eEventos.Pedido_Venda_Liberacao_Cancelada , Pedido_Venda_Liberacao.cntFONTE , iSelo_ID , sPedido ,
                                                   "Itens: " + sOrigem_Resumo ,
                                                   new KeyValuePair<string , string>( "Itens" , sOrigem_Resumo ) );

                    resultado.Pedidos.Add( sPedido );
                }

                // Thrown inside the try, so the transaction is rolled back even though no order
                // had anything to cancel. With one such order, the message names it.
                if ( resultado.Pedidos.Count == 0 )
                    throw new MensagemInformativa_Exception( semLiberacao.Count == 1
                                                                 ? "O pedido " + semLiberacao[ 0 ] + " não está liberado para faturamento."
                                                                 : "Nenhum dos pedidos escolhidos está liberado para faturamento." );

                // Commits only when at least one order was cancelled.
                objConexao.Transacao_Commit( false );
                bTransacao = false;

                // Added after the commit, so the warning appears only on success. For example, two
                // skipped orders give "Sem liberação para cancelar: pedidos 101, 102.".
                if ( semLiberacao.Count > 0 )
                    resultado.Avisos.Add( "Sem liberação para cancelar: " + ( semLiberacao.Count == 1 ? "pedido" : "pedidos" ) + " " + string.Join( ", " , semLiberacao ) + "." );

                return null;
            }
            catch ( Exception erro )
            {
                // Same rollback rule as Liberar: it rolls back every level on its own connection,
                // and one level on a borrowed one.
                if ( bTransacao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                {
                    if ( bAbriuConexao )
                    {
                        while ( objConexao.Contador_Transacoes > 0 )
                            objConexao.Transacao_Rollback();
                    }
                    else
                        objConexao.Transacao_Rollback();
                }

                // Emptied so a failed call reports nothing as cancelled.
                resultado.Pedidos.Clear();
                resultado.Avisos.Clear();

                return erro;
            }
            finally
            {
                if ( bAbriuConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                    objConexao.Fechar();
            }
        }

        #endregion

        private static bool _Parametro_Ligado( ConexaoSqlClient objConexao , string sParametro )
        {
            // Passes "0" as the third argument. Only a value that reads exactly "1" after trimming
            // counts as on, so " 1 " is on while "2" or "true" is off.
            return clsParametro.Pegar( objConexao , sParametro , "0" ).Valor.ToString().Trim() == "1";
        }
    }
}
