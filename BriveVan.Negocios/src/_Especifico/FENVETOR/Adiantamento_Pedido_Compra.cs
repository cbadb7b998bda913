#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Negocios.Financeiro;
using BriveVan.Objetos;

#endregion

namespace BriveVan.Negocios._Especifico.FENVETOR
{
    /// <summary>
    /// Typical call order is Carregar, then Conferir_Exclusao with the marked keys, then Excluir.
    /// Each step returns its failure as an Exception instead of throwing.
    /// </summary>
    public class Adiantamento_Pedido_Compra : ClasseBaseConexao
    {
        /// <summary>Carteira do título de adiantamento.</summary>
        public const string cntCarteira_Adiantamento = "01036";

        /// <summary>Carteira da previsão de pagamento.</summary>
        public const string cntCarteira_Previsao = "01001";

        /// <summary>Pedido de compra que está posicionado no módulo.</summary>
        public int Pedido_ID { get; private set; }

        /// <summary>Adiantamentos que ainda podem ser excluídos. Bloqueados pelo Retina não entram aqui.</summary>
        public List<Adiantamento> Liberados => Conferidos.Where(x => string.IsNullOrWhiteSpace(x.Motivo_Bloqueio)).ToList();

        /// <summary>Adiantamentos marcados que ficaram de fora, com o motivo transcrito do Retina.</summary>
        public List<Adiantamento> Barrados => Conferidos.Where(x => !string.IsNullOrWhiteSpace(x.Motivo_Bloqueio)).ToList();

        /// <summary>Adiantamentos amarrados ao pedido, pagos ou não, depois do último Carregar.</summary>
        public List<Adiantamento> Adiantamentos { get; private set; } = new List<Adiantamento>();

        /// <summary>Previsões de pagamento do pedido.</summary>
        public List<Previsao> Previsoes { get; private set; } = new List<Previsao>();

        /// <summary>Adiantamentos que o último Conferir marcou para exclusão, já com o status do Retina.</summary>
        public List<Adiantamento> Conferidos { get; private set; } = new List<Adiantamento>();

        /// <summary>
        /// Keyed by buoi_id and filled only by Carregar.
        /// </summary>
        private Dictionary<int, Item> myItens = new Dictionary<int, Item>();

        public Adiantamento_Pedido_Compra(clsSessao objSessao) : base(objSessao)
        {
        }

        public Adiantamento_Pedido_Compra(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Adiantamento_Pedido_Compra(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>Indica se o pedido já recebeu alguma previsão, quitada ou não.</summary>
        public bool Previsao_Gerada => Previsoes.Count > 0;

        /// <summary>Indica se alguma previsão ainda tem valor a receber.</summary>
        public bool Previsao_Em_Aberto => Previsoes.Any(x => x.GridCol_Liquido > 0M);

        /// <summary>
        /// Valor adiantado contra o item do pedido.
        /// </summary>
        /// <param name="iBuoi_ID">Item do pedido.</param>
        /// <returns>Valor adiantado, zero quando o item não foi carregado.</returns>
        public decimal Adiantado_Item(int iBuoi_ID)
        {
            // An item that is absent from the third result set reports 0 adiantado, just like an
            // item with nothing advanced.
            return myItens.TryGetValue(iBuoi_ID, out Item? xItem) ? xItem.Adiantado : 0M;
        }

        /// <summary>
        /// Indica se o item do pedido já teve recebimento.
        /// </summary>
        /// <param name="iBuoi_ID">Item do pedido.</param>
        /// <returns>True quando existe recebimento gravado.</returns>
        public bool Item_Recebido(int iBuoi_ID)
        {
            // An item counts as received only when the quantity is strictly above zero. A missing
            // item counts as not received.
            return myItens.TryGetValue(iBuoi_ID, out Item? xItem) && xItem.Quantidade_Recebida > 0M;
        }

        /// <summary>
        /// Carrega os adiantamentos e as previsões de pagamento do pedido.
        /// </summary>
        /// <param name="iPedido_ID">Pedido de compra posicionado no módulo.</param>
        /// <returns>Null quando carrega, do contrário a exceção.</returns>
        public Exception? Carregar(int iPedido_ID)
        {
            try
            {
                // A closed or missing connection returns an informative message instead of letting
                // the stored procedure fail.
                if (myConexao is null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar o financeiro do pedido.");
                }

                // Everything is reset before the query, so data from an earlier order never
                // carries over. Conferidos is emptied too, so Excluir refuses to run until
                // Conferir_Exclusao is called again.
                Pedido_ID = iPedido_ID;
                Adiantamentos = new List<Adiantamento>();
                Previsoes = new List<Previsao>();
                Conferidos = new List<Adiantamento>();
                myItens = new Dictionary<int, Item>();

                Stored_Procedure xSP = new Stored_Procedure("sp_Negocios_FENVETOR_Adiantamento_Pedido_Compra_Carregar");

                xSP.Adicionar_Parametro("@buyo_id", SqlDbType.Int, iPedido_ID, false);

                myConexao.Carregar_Stored_Procedure(xSP);

                // Result sets are read by position: 0 holds the advances, 1 the payment forecasts,
                // and 2 the per-item totals. A null lote, ID or liquid becomes 0.
                foreach (DataRow xRow in xSP.Retorno_DataSet.Tables[0].Rows)
                {
                    Adiantamento xItem = new Adiantamento
                    {
                        GridCol_Chave = xRow["Chave"].ToString(),
                        GridCol_Lote = xRow["Lote"] == DBNull.Value ? 0 : Convert.ToInt32(xRow["Lote"]),
                        GridCol_buoi_id = Convert.ToInt32(xRow["buoi_id"]),
                        GridCol_prod_bar__code = xRow["prod_bar__code"].ToString(),
                        GridCol_prod_desc = xRow["prod_desc"].ToString(),
                        GridCol_Vencimento = Convert.ToDateTime(xRow["Vencimento"]),
                        GridCol_Valor = Convert.ToDecimal(xRow["Valor"]),
                        GridCol_Pagar_Pkey = xRow["topa_pkey"].ToString(),
                        GridCol_Pagar_ID = xRow["topa_id"] == DBNull.Value ? 0 : Convert.ToInt32(xRow["topa_id"]),
                        GridCol_Pagar_Liquido = xRow["Pagar_Liquido"] == DBNull.Value ? 0M : Convert.ToDecimal(xRow["Pagar_Liquido"]),
                        GridCol_Receber_Pkey = xRow["tore_pkey"].ToString(),
                        GridCol_Receber_ID = xRow["tore_id"] == DBNull.Value ? 0 : Convert.ToInt32(xRow["tore_id"]),
                        GridCol_Receber_Liquido = xRow["Receber_Liquido"] == DBNull.Value ? 0M : Convert.ToDecimal(xRow["Receber_Liquido"])
                    };

                    // The other-movement counts are read directly with Convert.ToInt32, so these
                    // two columns are expected never to be null, unlike the pkey and liquid
                    // columns.
                    xItem.GridCol_Pagar_Situacao = _Situacao(xItem.GridCol_Pagar_Pkey, Convert.ToInt32(xRow["Pagar_Outros_Movimentos"]), xItem.GridCol_Pagar_Liquido, "Pago");
                    xItem.GridCol_Receber_Situacao = _Situacao(xItem.GridCol_Receber_Pkey, Convert.ToInt32(xRow["Receber_Outros_Movimentos"]), xItem.GridCol_Receber_Liquido, "Baixado");

                    Adiantamentos.Add(xItem);
                }

                foreach (DataRow xRow in xSP.Retorno_DataSet.Tables[1].Rows)
                {
                    Previsao xItem = new Previsao
                    {
                        GridCol_Pkey = xRow["topa_pkey"].ToString(),
                        GridCol_ID = Convert.ToInt32(xRow["topa_id"]),
                        GridCol_buoi_id = Convert.ToInt32(xRow["buoi_id"]),
                        GridCol_prod_bar__code = xRow["prod_bar__code"].ToString(),
                        GridCol_prod_desc = xRow["prod_desc"].ToString(),
                        GridCol_Vencimento = Convert.ToDateTime(xRow["Vencimento"]),
                        GridCol_Valor = Convert.ToDecimal(xRow["Valor"]),
                        GridCol_Liquido = Convert.ToDecimal(xRow["Liquido"])
                    };

                    // The forecast status depends only on liquid versus value. For example, with
                    // value 100: liquid 0 or less gives "Baixado", liquid 40 gives "Baixado em
                    // parte", and liquid 100 gives "Em aberto".
                    if (xItem.GridCol_Liquido <= 0M)
                    {
                        xItem.GridCol_Situacao = "Baixado";
                    }
                    else if (xItem.GridCol_Liquido < xItem.GridCol_Valor)
                    {
                        xItem.GridCol_Situacao = "Baixado em parte";
                    }
                    else
                    {
                        xItem.GridCol_Situacao = "Em aberto";
                    }

                    Previsoes.Add(xItem);
                }

                foreach (DataRow xRow in xSP.Retorno_DataSet.Tables[2].Rows)
                {
                    // The indexer is used instead of Add, so a repeated buoi_id keeps the last row
                    // instead of throwing.
                    myItens[Convert.ToInt32(xRow["buoi_id"])] = new Item
                    {
                        Quantidade_Recebida = Convert.ToDecimal(xRow["Quantidade_Recebida"]),
                        Adiantado = Convert.ToDecimal(xRow["Adiantado"])
                    };
                }

                return null;
            }
            catch (Exception xExcept)
            {
                return xExcept;
            }
        }

        /// <summary>
        /// The order of these checks matters. A missing pkey wins first. Then an entry with no
        /// other movements is "Em aberto" even if its liquid is zero. For example, liquid 0 with 0
        /// other movements gives "Em aberto", liquid 0 with 2 movements gives sQuitado, and liquid
        /// 30 with 2 movements gives sQuitado + " em parte".
        /// </summary>
        private string _Situacao(string sPkey, int iOutros_Movimentos, decimal dLiquido, string sQuitado)
        {
            if (string.IsNullOrWhiteSpace(sPkey))
            {
                return "Não encontrado";
            }

            if (iOutros_Movimentos == 0)
            {
                return "Em aberto";
            }

            if (dLiquido <= 0M)
            {
                return sQuitado;
            }

            return sQuitado + " em parte";
        }

        /// <summary>
        /// Marca o pagar e o receber do adiantamento com um lote novo.
        /// </summary>
        /// <param name="objConexao">Conexão já na transação.</param>
        /// <param name="sTopa_Pkey">Pagar do adiantamento.</param>
        /// <param name="sTore_Pkey">Receber do adiantamento.</param>
        public static void Marcar_Lote_Par(ConexaoSqlClient objConexao, string sTopa_Pkey, string sTore_Pkey)
        {
            // A single batch number is taken and written to both the pagar ("P") and the receber
            // ("R"), so the pair shares the same lote. This method starts no transaction of its
            // own; it runs on whatever state objConexao already has.
            int iLote = clsMovimento_Financeiro_Lote.Pegar_Proximo(objConexao);

            Stored_Procedure xSP = new Stored_Procedure("sp_Negocios_Repeticao_Titulo_Marcar_Lote");
            xSP.Adicionar_Parametro("@natureza", SqlDbType.Char, "P", false);
            xSP.Adicionar_Parametro("@pkey", SqlDbType.Char, sTopa_Pkey, false);
            xSP.Adicionar_Parametro("@lote", SqlDbType.Int, iLote, false);
            objConexao.Executar_Stored_Procedure(xSP);

            xSP = new Stored_Procedure("sp_Negocios_Repeticao_Titulo_Marcar_Lote");
            xSP.Adicionar_Parametro("@natureza", SqlDbType.Char, "R", false);
            xSP.Adicionar_Parametro("@pkey", SqlDbType.Char, sTore_Pkey, false);
            xSP.Adicionar_Parametro("@lote", SqlDbType.Int, iLote, false);
            objConexao.Executar_Stored_Procedure(xSP);
        }

        /// <summary>
        /// Pergunta ao Retina se os títulos dos adiantamentos marcados podem sair.
        /// Quem não puder cai em <see cref="Barrados"/> com o motivo recebido.
        /// </summary>
        /// <param name="listChaves">Chaves dos adiantamentos marcados na lista.</param>
        /// <returns>Null quando consulta, do contrário a exceção.</returns>
        public Exception? Conferir_Exclusao(List<string> listChaves)
        {
            try
            {
                if (myConexao is null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para conferir os adiantamentos.");
                }

                // Keys that are not in Adiantamentos are ignored. The list is replaced on every
                // call, so Liberados and Barrados cover only the keys marked this time.
                Conferidos = Adiantamentos.Where(x => listChaves.Contains(x.GridCol_Chave)).ToList();

                if (Conferidos.Count == 0)
                {
                    return new MensagemInformativa_Exception("Marque ao menos um adiantamento na lista.");
                }

                Dictionary<string, string> dicPagar = _Motivos(Conferidos.Select(x => x.GridCol_Pagar_Pkey).ToList(), eNatureza_Titulo.Pagar);
                Dictionary<string, string> dicReceber = _Motivos(Conferidos.Select(x => x.GridCol_Receber_Pkey).ToList(), eNatureza_Titulo.Receber);

                foreach (Adiantamento xItem in Conferidos)
                {
                    // Conferidos holds the same instances as Adiantamentos, so a reason from an
                    // earlier run would stay unless it is cleared here.
                    xItem.Motivo_Bloqueio = string.Empty;

                    // Only one reason is kept, and the pagar side wins. If both titles are
                    // blocked, the text is "A pagar: ..." and the receber reason is not shown.
                    if (dicPagar.TryGetValue(xItem.GridCol_Pagar_Pkey, out string? sMotivo) && !string.IsNullOrWhiteSpace(sMotivo))
                    {
                        xItem.Motivo_Bloqueio = "A pagar: " + sMotivo;
                    }
                    else if (dicReceber.TryGetValue(xItem.GridCol_Receber_Pkey, out sMotivo) && !string.IsNullOrWhiteSpace(sMotivo))
                    {
                        xItem.Motivo_Bloqueio = "A receber: " + sMotivo;
                    }
                }

                return null;
            }
            catch (Exception xExcept)
            {
                return xExcept;
            }
        }

        /// <summary>
        /// Pkey -> motivo do Retina, vazio quando o título pode sair.
        /// </summary>
        /// <param name="listPkeys">Chaves de natureza do lado.</param>
        /// <param name="Natureza">Lado do título.</param>
        /// <returns>Pkey -> motivo.</returns>
        private Dictionary<string, string> _Motivos(List<string> listPkeys, eNatureza_Titulo Natureza)
        {
            Dictionary<string, string> xMotivos = new Dictionary<string, string>();

            // Blank pkeys (sides shown as "Não encontrado") and duplicates are dropped, so each
            // title is asked about once. An empty list skips the query entirely.
            listPkeys = listPkeys.Where(x => !string.IsNullOrWhiteSpace(x)).Distinct().ToList();

            if (listPkeys.Count == 0)
            {
                return xMotivos;
            }

            Exclusao_Titulo xExclusao = new Exclusao_Titulo(this.mySessao, this.myConexao);

            Exception? xExcept = xExclusao.Carregar(listPkeys, Natureza);

            if (xExcept is not null)
            {
                // If Exclusao_Titulo loads no titles and only reports an informative message, the
                // side counts as free. The dictionary comes back empty, and none of these pkeys
                // gets a reason. Any other exception goes up to Conferir_Exclusao and is returned
                // from there.
                if (xExclusao.Titulos.Count == 0 && xExcept is MensagemInformativa_Exception)
                {
                    return xMotivos;
                }

                throw xExcept;
            }

            foreach (Exclusao_Titulo.Titulo xTitulo in xExclusao.Titulos)
            {
                xMotivos[xTitulo.Titulo_Pkey] = xTitulo.Motivo_Bloqueio;
            }

            return xMotivos;
        }

        /// <summary>
        /// Exclui os adiantamentos marcados que foram liberados.
        /// O pagar e o receber saem da mesma transação, uma falha volta tudo.
        /// </summary>
        /// <param name="sFonte">Fonte gravada no log de exclusão.</param>
        /// <returns>Null quando exclui, do contrário a exceção.</returns>
        public Exception? Excluir(string sFonte)
        {
            try
            {
                // Liberados is recomputed from Conferidos, so it reflects only the last
                // Conferir_Exclusao. Right after Carregar, Conferidos is empty and this returns
                // the informative message.
                List<Adiantamento> listLiberados = Liberados;

                if (listLiberados.Count == 0)
                {
                    return new MensagemInformativa_Exception("Nenhum dos adiantamentos marcados pode ser excluído.");
                }

                // This flag stays false if Transacao_Begin throws, so a rollback is only attempted
                // on a transaction that was actually started. It is set back to false after the
                // commit, so the catch never rolls back committed work.
                bool bTransacao = false;

                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao = true;

                    // The pagar side is deleted before the receber side, both in the same
                    // transaction. A blank pkey on one side is skipped in _Excluir_Natureza, so an
                    // advance whose receber was "Não encontrado" still has its pagar deleted.
                    _Excluir_Natureza(listLiberados.Select(x => x.GridCol_Pagar_Pkey).ToList(), eNatureza_Titulo.Pagar, sFonte);
                    _Excluir_Natureza(listLiberados.Select(x => x.GridCol_Receber_Pkey).ToList(), eNatureza_Titulo.Receber, sFonte);

                    myConexao.Transacao_Commit(false);
                    bTransacao = false;
                }
                catch
                {
                    if (bTransacao)
                    {
                        myConexao.Transacao_Rollback();
                    }

                    // The exception is rethrown after the rollback so the outer catch can return
                    // it to the caller.
                    throw;
                }

                return null;
            }
            catch (Exception xExcept)
            {
                return xExcept;
            }
        }

        /// <summary>
        /// Recheca a natureza, o Retina e exclui na transação aberta.
        /// </summary>
        /// <param name="listPkeys">Chaves de natureza do lado.</param>
        /// <param name="Natureza">Lado do título.</param>
        /// <param name="sFonte">Fonte do log de exclusão.</param>
        private void _Excluir_Natureza(List<string> listPkeys, eNatureza_Titulo Natureza, string sFonte)
        {
            listPkeys = listPkeys.Where(x => !string.IsNullOrWhiteSpace(x)).Distinct().ToList();

            if (listPkeys.Count == 0)
            {
                return;
            }

            Exclusao_Titulo xExclusao = new Exclusao_Titulo(this.mySessao, this.myConexao);

            Exception? xExcept = xExclusao.Carregar(listPkeys, Natureza);

            if (xExcept is not null)
            {
                throw xExcept;
            }

            // The check is repeated inside the open transaction because a title can change between
            // Conferir_Exclusao and Excluir. Any title that is now blocked stops the whole
            // deletion, not just that advance.
            if (xExclusao.Barrados.Count > 0)
            {
                // Only the first blocked title's reason is shown. The throw reaches the catch in
                // Excluir, which rolls back both sides, so no advance is deleted, including any
                // already removed on the pagar side.
                throw new MensagemInformativa_Exception(xExclusao.Barrados[0].Motivo_Bloqueio + " O título mudou depois da conferência, por isso nenhum adiantamento foi excluído.");
            }

            xExcept = xExclusao.Excluir_Na_Transacao(sFonte);

            if (xExcept is not null)
            {
                throw xExcept;
            }
        }

        /// <summary>
        /// Adiantamento do pedido, com o pagar e o receber.
        /// </summary>
        public class Adiantamento
        {
            public int GridCol_Lote {
                get;
                internal set;
            }

            /// <summary>
            /// Item do pedido.
            /// </summary>
            public int GridCol_buoi_id {
                get;
                internal set;
            }

            public decimal GridCol_Valor {
                get;
                internal set;
            }

            public int GridCol_Pagar_ID {
                get;
                internal set;
            }

            public decimal GridCol_Pagar_Liquido {
                get;
                internal set;
            }

            public int GridCol_Receber_ID {
                get;
                internal set;
            }

            public decimal GridCol_Receber_Liquido {
                get;
                internal set;
            }

            /// <summary>
            /// Identifica o pagar e o receber do adiantamento em comum.
            /// </summary>
            public string GridCol_Chave {
                get;
                internal set;
            } = string.Empty;

            public string GridCol_prod_bar__code {
                get;
                internal set;
            } = string.Empty;

            public string GridCol_prod_desc {
                get;
                internal set;
            } = string.Empty;

            public DateTime GridCol_Vencimento {
                get;
                internal set;
            } = DateTime.MinValue;

            public string GridCol_Pagar_Pkey {
                get;
                internal set;
            } = string.Empty;

            /// <summary>
            /// "Não encontrado" quando o pagar não existe, "Em aberto" quando não recebeu nenhum outro movimento, "Pago" quando o movimento saldou e "Pago em parte" nos demais casos.
            /// </summary>
            public string GridCol_Pagar_Situacao {
                get;
                internal set;
            } = string.Empty;

            public string GridCol_Receber_Pkey {
                get;
                internal set;
            } = string.Empty;

            /// <summary>
            /// "Não encontrado" quando o receber não existe, "Em aberto" quando não recebeu nenhum outro movimento, "Baixado" quando o movimento saldou e "Baixado em parte" nos demais casos.
            /// </summary>
            public string GridCol_Receber_Situacao {
                get;
                internal set;
            } = string.Empty;

            /// <summary>
            /// Vazio quando a exclusão foi liberada. O texto transcrito do Retina quando bloqueou.
            /// </summary>
            public string Motivo_Bloqueio {
                get;
                internal set;
            } = string.Empty;
        }

        /// <summary>
        /// Previsão de pagamento do pedido.
        /// </summary>
        public class Previsao
        {
            public int GridCol_ID {
                get;
                internal set;
            }

            /// <summary>
            /// Item do pedido a que o título pertence.
            /// </summary>
            public int GridCol_buoi_id {
                get;
                internal set;
            }

            public decimal GridCol_Valor {
                get;
                internal set;
            }

            public decimal GridCol_Liquido {
                get;
                internal set;
            }

            public string GridCol_Pkey {
                get;
                internal set;
            } = string.Empty;

            public string GridCol_prod_bar__code {
                get;
                internal set;
            } = string.Empty;

            public string GridCol_prod_desc {
                get;
                internal set;
            } = string.Empty;

            public DateTime GridCol_Vencimento {
                get;
                internal set;
            } = DateTime.MinValue;

            public string GridCol_Situacao {
                get;
                internal set;
            } = string.Empty;
        }

        private class Item
        {
            public decimal Quantidade_Recebida;
            public decimal Adiantado;
        }
    }
}
