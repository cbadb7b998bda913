/*
 * Provides the shared behaviour of a sales document whose concrete item type is supplied by a
 * subclass. It covers grouping items into named environments and ordering those groups, running
 * the tax and total calculation and copying results back to items and header, converting discount
 * entries into unit prices, and previewing which items a batch discount would reach. Subclasses
 * expose the header, the items and a per-item IVenda_Item view through abstract members, and the
 * code here reads and writes items only through them. Public methods that may need a database open
 * a connection only when none is passed, close only the one they opened, and return exceptions
 * instead of throwing them. Environment order is kept in each item's Ambiente_Ordem, where
 * int.MinValue means no order assigned, and the group list is rebuilt from the items on every
 * call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas
{
    public abstract partial class Venda_Documento<TItem> : IVenda_Ambientes, IVenda_Duplicatas_Edicao, IVenda_AZ_Comissao where TItem : class
    {
        private bool? myEntrada_Liquida;
        /// <summary>
        /// Filled by _Calcular_E_Aplicar with the calculator's retained ISS value; stays null until
        /// a calculation has been applied.
        /// </summary>
        protected decimal? myISS_Retido = null;

        private const string cntCLIENTE_CONSUMIDOR = "01000000";
        private const string cntSELLER_SHOW_ALL_MOTY = "SELLER_SHOW_ALL_MOTY";

        protected bool? myPersonalizada_Escolhida = null;

        private const int cntTamanho_Descricao_Produto = 120;
        private const int cntTamanho_Observacoes_Embalagem = 60;
        private const string cntERP_VENDAS_PV_ORC_ADD_ITEM_SP_FLUXO = "ERP_VENDAS_PV_ORC_ADD_ITEM_SP_FLUXO";
        private const string cntERP_LOCK_SEBI_SELI_PRIC_ZERO = "ERP_LOCK_SEBI_SELI_PRIC_ZERO";
        private const string cntERP_PV_PROD_ESTO_MIN_ALERT = "ERP_PV_PROD_ESTO_MIN_ALERT";

        private const string cntSP_FLUXO_ADD_ITEM_V01 = "SP_FLUXO_VENDAS_SEBI_SELI_ADD_ITEM_V01";

        public const string cntDRTV_VENDAS_ALTERAR_PRECO_LISTA = "DRTV_VENDAS_ALTERAR_PRECO_LISTA";

        private const string cntERP_VENDAS_PRECO_LISTA_LIVRE = "ERP_VENDAS_PRECO_LISTA_LIVRE";

        private const string cntTravada_Planilha = "Esta coluna não muda pela planilha. Use o Editar Itens.";

        private const string cntCUSTOMIZACAO_AZ_MEXICO = "AZ_MEXICO";
        private const string cntCUSTOMIZACAO_AZ_COLOMBIA = "AZ_COLOMBIA";
        private const int cntAZ_CASAS_PRE_PRECO = 2;
        private const int cntAZ_CASAS_AJUSTE = 4;
        private const int cntAZ_CRITICIDADE_PADRAO = 2;
        private const int cntAZ_VENDEDORES = 3;
        private decimal[] myAZ_Participacao;
        private List<Tuple<decimal, decimal>> myAZ_Faixas_Comissao;
        private const int cntAZ_CRITICIDADE_MINIMA = 0;
        private const int cntAZ_CRITICIDADE_MAXIMA = 3;

        public const string cntPV_QUICK_SYSTEM = "PV_QUICK_SYSTEM";

        private const string cntCUSTOMIZACAO_RENLATRA = "RENLATRA";
        public const string cntDRTV_RENLATRA_FORMACAO_PRECO_LIVRE = "DRTV_RENLATRA_FORMACAO_PRECO_LIVRE";
        public const string cntDRTV_RENLATRA_FORMACAO_PRECO_RESTRITA = "DRTV_RENLATRA_FORMACAO_PRECO_RESTRITA";

        private const string cntCUSTOMIZACAO_PRIBEDEX = "PRIBEDEX";
        private const int cntPRIBEDEX_LISTA_BASE = 1;

        private const string cntCUSTOMIZACAO_ALRERA = "ALRERA";

        private const string cntCUSTOMIZACAO_RALNEREL = "RALNEREL";
        private const string cntRALNEREL_ALMOXARIFADO_CUSTO = "11111111-1111-1111-1111-111111111111";

        public const string cntDRTV_BRIRETO_FORMACAO_PRECO = "DRTV_BRIRETO_FORMACAO_PRECO";
        private bool? myBRIRETO_Preco_Travado;

        private const string cntCUSTOMIZACAO_TALBELOR = "TALBELOR";
        private List<TALBELOR_Fator> myTALBELOR_Fatores;
        private int? myTALBELOR_Fator_Escolhido;
        private object myTALBELOR_Fator_Escolhido_Cabecalho;

        private const int cntKit_Niveis_Maximo = 20;

        private const string cntERP_VENDAS_MOEDA_LISTA_PROPRIA = "ERP_VENDAS_MOEDA_LISTA_PROPRIA";
        private const int cntCASAS_MOEDA_LISTA_PROPRIA = 2;
        private decimal myCotacao;
        private bool? myLista_Moeda_Propria;

        private const int cntERRO_NUMERO_PREFIXO = 52310;
        private const int cntERRO_NUMERO_PREFIXO_LIMITE = 52311;

        private const string cntMENSAGEM_CONTRATO = "O item tem preço de contrato do cliente, que não pode ser trocado nem ganhar desconto. Para mudar, altere o contrato no cadastro do cliente.";

        private const string cntFINA_DEVO_CHEQUE_POSI = "FINA_DEVO_CHEQUE_POSI";

        private const string cntERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO = "ERP_VENDAS_TROCA_CLIENTE_MANTER_PRECO";
        private Dictionary<FieldInfo, object> myTroca_Anterior;
        private bool[] myTroca_Anterior_Travados;

        private const string cntERP_VENDAS_ORC_CONTATO_OBRG = "ERP_VENDAS_ORC_CONTATO_OBRG";
        private const string cntERP_VENDAS_PV_CONTATO_OBRG = "ERP_VENDAS_PV_CONTATO_OBRG";
        private const string cntERP_VENDAS_QUANTIDADE_POSITIVA = "ERP_VENDAS_QUANTIDADE_POSITIVA";
        private const string cntERP_VENDAS_REFCLI_REPETIDA_AVISO = "ERP_VENDAS_REFCLI_REPETIDA_AVISO";
        private const string cntERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS = "ERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS";
        private const string cntSEBU_SELO_FICHA_TECNICA = "SEBU_SELO_FICHA_TECNICA";
        private const string cntFAMILIA_DESCARTAVEL = "01999999";

        /// <summary>
        /// Members from here on are implemented by each concrete document; the shared logic below
        /// reaches header and items only through them.
        /// </summary>
        protected abstract IVenda_Cabecalho Cabecalho_Venda { get; }
        protected abstract IEnumerable<TItem> Itens_Venda { get; }
        /// <summary>
        /// Called many times per item in this class, and values are written through separate calls
        /// (Restaurar_Ambientes sets Ambiente and Ambiente_Ordem with two calls), so every returned
        /// view must read and write the same underlying item.
        /// </summary>
        protected abstract IVenda_Item Item_Venda(TItem item);
        protected abstract bool Alterado_Venda { get; }
        protected abstract string Nome_Documento { get; }

        /// <summary>
        /// Receives the rounding rules that Calcular loads, and runs before the header and items
        /// are read into the calculator.
        /// </summary>
        protected abstract void _Preparar_Calculo(Venda_Arredondamento arredondamento);
        protected abstract Venda_Totais _Totais_Gravados(CALTARIX.ConexaoSqlClient objConexao);

        protected abstract bool Condicao_Personalizada_Informada { get; }

        protected abstract List<Parcela_Documento> _Parcelas_Atuais();
        protected abstract void _Substituir_Parcelas(List<Parcela_Documento> novas);

        protected abstract string Prefixo_Parametros_Venda { get; }
        protected abstract string Parametro_Tipo_Frete_Padrao { get; }
        protected abstract bool Tipos_Movimento_Pedido { get; }

        protected abstract void _Novo_Venda();

        protected abstract string Condicao_Pagamento_ID_Venda { get; }
        protected abstract void _Definir_Condicao_Pagamento_Venda(string sCondicao_ID);
        protected abstract string Nome_Personalizada_Venda { get; set; }

        #region Duplicatas em edição — contrato para o formulário

        protected abstract List<Duplicata_Edicao> _Duplicatas_Edicao();
        protected abstract void _Adicionar_Duplicata_Venda(Parcela_Documento parcela);
        protected abstract void _Marcar_Alterado();

        protected abstract TItem _Novo_Rascunho_Venda(System.Action<IVenda_Item> preencher);
        protected abstract TItem _Incluir_Rascunho_Venda(TItem rascunho);
        protected abstract Exception _Excluir_Item_Venda(TItem item);

        protected abstract List<TItem> Lista_Itens_Venda { get; }
        protected abstract void _Ordenar_Itens_Venda();
        protected abstract void _Notificar_Itens_Venda();

        protected abstract bool _Item_Novo_Venda(TItem item);
        protected abstract bool _Quantidade_Alterada_Venda(TItem item);
        protected abstract bool _Quantidade_Pai_Alterada_Venda(TItem item);
        protected abstract bool _Preco_Lista_Alterado_Venda(TItem item);
        protected abstract void _Herdar_Referencia_Preco_Venda(TItem item, TItem rascunho);

        protected abstract string _Quantidade_Atendida_Venda(TItem item);

        protected abstract void _Desmarcar_Alterado();

        #endregion

        #region Edição geral por campos — contrato para o formulário

        protected abstract void _Alterar_Cabecalho_Venda(Action<IVenda_Cabecalho> alteracao);

        protected abstract void _Definir_Transportadora_Venda(string sTransportadora_ID);
        protected abstract void _Definir_Tipo_Frete_Venda(BriveVan.Objetos.SPED.clsSPED_Tipo_Frete frete);

        protected abstract void _Fixar_Referencia_Preco_Venda(TItem item);

        #endregion

        #region Excelência — contrato para o formulário

        protected abstract Dictionary<int, DataRow> _Apoio_Grade_Itens(CALTARIX.ConexaoSqlClient objConexao);

        protected abstract void _Preencher_Linha_Grade(Venda_Grade_Item linha, TItem item);

        #endregion

        #region Desconto em lote — contrato para o formulário

        protected abstract string Interceptacao_Parametro_Item { get; }
        protected abstract string Interceptacao_Tabela { get; }
        protected abstract string Interceptacao_Prefixo { get; }
        protected abstract string Interceptacao_Prefixo_Item { get; }
        protected abstract bool Item_Para_Interceptar(TItem item);
        protected abstract void _Preencher_Entrega_Interceptacao(CALTARIX.SQLEdit objRS, TItem item);

        protected abstract TItem _Adicionar_Item_Venda(Action<IVenda_Item> preencher);
        protected abstract void _Desfazer_Item_Venda(TItem item);
        protected abstract void _Marcar_Item_Editado(TItem item);
        protected abstract Venda_Formacao_Preco.eDocumento Documento_Formacao_Preco { get; }

        #endregion

        protected abstract string _Aviso_Tipo_Cliente(DataRow dr);
        protected abstract void _Copiar_Entrega(CALTARIX.ConexaoSqlClient objConexao);
        protected abstract bool Item_Preco_Alterado(TItem item);
        protected abstract string Condicao_Pagamento_Personalizada_Texto { get; }
        private protected abstract void _Carregar_Desconto_Gravado(CALTARIX.ConexaoSqlClient objConexao, Orcamento_Pedido_Validacoes motor);
        protected abstract bool Inativo_So_Alerta(CALTARIX.ConexaoSqlClient objConexao);
        protected abstract string Mensagem_Inativo(string sItem, bool bAlerta);

        /// <summary>
        /// The default suggests nothing from the client, so Ambientes_Sugeridos offers only the
        /// environments already used in the document unless a subclass overrides this.
        /// </summary>
        protected virtual List<string> _Ambientes_Cliente_Venda(CALTARIX.ConexaoSqlClient objConexao)
        {
            return new List<string>();
        }

        public Venda_Origem? Origem { get; set; }

        #region Ambientes — um item dentro do outro

        /// <summary>
        /// Numbers items 1, 2, 3… in Itens_Venda order through a counter captured by the lambda,
        /// which holds because ToList enumerates once in sequence; null code and description become
        /// empty and are trimmed.
        /// </summary>
        public List<Venda_Ambiente_Item> Itens_Ambiente()
        {
            int iSequencia = 0;
            return Itens_Venda.Select(item => new Venda_Ambiente_Item
            {
                Origem = item,
                Item = ++iSequencia,
                Codigo = (Item_Venda(item).Produto_Codigo ?? string.Empty).Trim(),
                Descricao = (Item_Venda(item).Descricao_Produto ?? string.Empty).Trim(),
                Quantidade = Item_Venda(item).Quantidade,
                Ambiente = _Ambiente_Item(item)
            }).ToList();
        }

        /// <summary>
        /// Every item lacking an environment (or no items at all, since All is true on an empty
        /// list) yields an empty result. Otherwise there is one entry per group in display order
        /// with a 1-based Ordem, including a blank-named group for items without one. Example:
        /// items "Sala", "sala", "Cozinha" with no stored order give Sala (Ordem 1, Itens 2) then
        /// Cozinha (Ordem 2, Itens 1).
        /// </summary>
        public List<Venda_Ambiente> Ambientes()
        {
            List<string> atuais = _Grupos_Ambiente();
            if (atuais.All(g => g == string.Empty))
            {
                return new List<Venda_Ambiente>();
            }
            return atuais.Select((g, k) => new Venda_Ambiente
            {
                Nome = g,
                Ordem = k + 1,
                Itens = Itens_Venda.Count(i => string.Equals(_Ambiente_Item(i), g, StringComparison.OrdinalIgnoreCase))
            }).ToList();
        }

        // Os itens marcados recebem o ambiente digitado: existente pelo nome
        // (aceita trocar a caixa, os blocos juntam), novo no fim, vazio limpa.
        public Exception Definir_Ambiente(List<object> origens, string sAmbiente)
        {
            try
            {
                // Keeps only objects of the item type that still belong to this document; a null
                // list behaves like an empty selection.
                List<TItem> marcados = (origens ?? new List<object>()).OfType<TItem>().Where(i => Itens_Venda.Contains(i)).ToList();
                if (marcados.Count == 0)
                {
                    return new MensagemInformativa_Exception("Marque ao menos um item para definir o ambiente.");
                }
                // The 240-character limit is checked after trimming, so surrounding spaces do not
                // count.
                string sNome = (sAmbiente ?? string.Empty).Trim();
                if (sNome.Length > 240)
                {
                    return new MensagemInformativa_Exception("O nome do ambiente pode ter no máximo 240 caracteres.");
                }
                // A blank name skips the lookup, so the marked items are moved into the unnamed
                // group.
                if (sNome != string.Empty)
                {
                    // Reaproveita a caixa do existente: o agrupamento ignora maiúsculas.
                    string sExistente = Itens_Venda.Select(i => _Ambiente_Item(i)).FirstOrDefault(a => a != string.Empty && string.Equals(a, sNome, StringComparison.OrdinalIgnoreCase));
                    if (sExistente != null)
                    {
                        sNome = sExistente;
                    }
                }
                // Captures the display order before any item changes, so existing groups keep
                // their positions after reassignment.
                List<string> ordem = _Grupos_Ambiente();
                bool bAlterou = false;
                foreach (TItem marcado in marcados)
                {
                    IVenda_Item it = Item_Venda(marcado);
                    // Ordinal comparison makes a change in letter case alone count as an
                    // alteration.
                    if (!string.Equals(it.Ambiente ?? string.Empty, sNome, StringComparison.Ordinal))
                    {
                        it.Ambiente = sNome;
                        bAlterou = true;
                    }
                }
                // Ambiente novo entra no fim da ordem atual, sem mexer nas outras posições.
                List<string> atuais = _Grupos_Ambiente();
                // Example: ordem [Sala, Cozinha], and every Cozinha item is renamed Quarto;
                // Cozinha no longer exists, so reordenada starts as [Sala] and Quarto is appended,
                // giving [Sala, Quarto].
                List<string> reordenada = ordem.Where(a => atuais.Contains(a, StringComparer.OrdinalIgnoreCase)).ToList();
                reordenada.AddRange(atuais.Where(a => !reordenada.Contains(a, StringComparer.OrdinalIgnoreCase)));
                // Rewrites every item's Ambiente_Ordem to its index in the new list; a change here
                // also counts even if no name changed.
                if (_Aplicar_Ordem_Ambientes(reordenada))
                {
                    bAlterou = true;
                }
                // The dirty flag and the notification happen only when an item's name or order
                // really changed.
                if (bAlterou)
                {
                    _Marcar_Alterado();
                    _Notificar_Itens_Venda();
                }
                return null;
            }
            catch (Exception e)
            {
                // Failures are returned, not thrown; callers must inspect the result.
                return e;
            }
        }

        /// <summary>
        /// Swaps the named group with its neighbour in display order and renumbers all items.
        /// Example: [A, B, C] with B moving up becomes [B, A, C], and items of B, A, C receive
        /// orders 0, 1, 2. Moving the first group up or the last group down returns null without
        /// changes. A blank name can select the unnamed group when some items have no environment.
        /// </summary>
        public Exception Mover_Ambiente(string sAmbiente, bool bSubir)
        {
            try
            {
                List<string> ordem = _Grupos_Ambiente();
                string sNome = (sAmbiente ?? string.Empty).Trim();
                int iPosicao = ordem.FindIndex(a => string.Equals(a, sNome, StringComparison.OrdinalIgnoreCase));
                if (iPosicao < 0)
                {
                    return new MensagemInformativa_Exception("Selecione um ambiente primeiro.");
                }
                int iDestino = bSubir ? iPosicao - 1 : iPosicao + 1;
                if (iDestino < 0 || iDestino >= ordem.Count)
                {
                    return null;
                }
                string sPassa = ordem[iDestino];
                ordem[iDestino] = ordem[iPosicao];
                ordem[iPosicao] = sPassa;
                if (_Aplicar_Ordem_Ambientes(ordem))
                {
                    _Marcar_Alterado();
                    _Notificar_Itens_Venda();
                }
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }

        /// <summary>
        /// Lists the document's named environments in display order first, then the client's,
        /// trimmed, with blanks and case-insensitive duplicates skipped. The list is created before
        /// the try, so on failure the caller still receives whatever was collected.
        /// </summary>
        public Exception Ambientes_Sugeridos(out List<string> ambientes, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            ambientes = new List<string>();
            bool bAbriu = false;
            try
            {
                ambientes.AddRange(_Grupos_Ambiente().Where(a => a != string.Empty));
                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriu = true;
                }
                foreach (string sCliente in _Ambientes_Cliente_Venda(objConexao))
                {
                    string sAmbiente = (sCliente ?? string.Empty).Trim();
                    if (sAmbiente != string.Empty && !ambientes.Contains(sAmbiente, StringComparer.OrdinalIgnoreCase))
                    {
                        ambientes.Add(sAmbiente);
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                // Only a connection opened by this method is closed; one passed in by the caller
                // is left open.
                if (bAbriu && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Snapshots each item's name and order plus the dirty flag, keyed by item reference; the
        /// result is returned as object, so callers only hand it back to Restaurar_Ambientes.
        /// </summary>
        public object Guardar_Ambientes()
        {
            Foto_Ambientes foto = new Foto_Ambientes { Alterado = Alterado_Venda };
            foreach (TItem item in Itens_Venda)
            {
                foto.Itens[item] = new KeyValuePair<string, int>(Item_Venda(item).Ambiente, Item_Venda(item).Ambiente_Ordem);
            }
            return foto;
        }

        /// <summary>
        /// Null or any other object is ignored. Items added after the snapshot are not in it and
        /// keep their current values. The dirty flag is cleared only if it was clear when the
        /// snapshot was taken; otherwise it is left as it is. Notification happens on every valid
        /// restore.
        /// </summary>
        public void Restaurar_Ambientes(object foto)
        {
            Foto_Ambientes guardada = foto as Foto_Ambientes;
            if (guardada == null)
            {
                return;
            }
            foreach (KeyValuePair<TItem, KeyValuePair<string, int>> par in guardada.Itens)
            {
                Item_Venda(par.Key).Ambiente = par.Value.Key;
                Item_Venda(par.Key).Ambiente_Ordem = par.Value.Value;
            }
            if (!guardada.Alterado)
            {
                _Desmarcar_Alterado();
            }
            _Notificar_Itens_Venda();
        }

        /// <summary>
        /// Every grouping and comparison in this region uses this trimmed, never-null value rather
        /// than the raw Ambiente.
        /// </summary>
        private string _Ambiente_Item(TItem item)
        {
            return (Item_Venda(item).Ambiente ?? string.Empty).Trim();
        }

        /// <summary>
        /// Groups items case-insensitively, naming each group with its first item's spelling. A
        /// group sorts by the smallest Ambiente_Ordem among its items, ignoring int.MinValue; a
        /// group with no order gets int.MaxValue and goes after ordered ones. Ties fall back to the
        /// position of the group's first item. Example: Sala (no order), Cozinha (1), Quarto (0)
        /// gives [Quarto, Cozinha, Sala].
        /// </summary>
        private List<string> _Grupos_Ambiente()
        {
            // Materialized once so IndexOf below measures positions in a single, stable list.
            List<TItem> itens = Itens_Venda.ToList();
            List<string> grupos = itens.GroupBy(_Ambiente_Item, StringComparer.OrdinalIgnoreCase).Select(g => new
            {
                Nome = _Ambiente_Item(g.First()),
                Ordem = g.Select(i => Item_Venda(i).Ambiente_Ordem).Where(o => o != int.MinValue).DefaultIfEmpty(int.MaxValue).Min(),
                Primeiro = itens.IndexOf(g.First())
            }).OrderBy(g => g.Ordem).ThenBy(g => g.Primeiro).Select(g => g.Nome).ToList();
            return grupos;
        }

        /// <summary>
        /// Stores each item's index in the given list as its Ambiente_Ordem. When every name is
        /// blank, or the list is empty, every item gets int.MinValue instead, so a document without
        /// environments carries no order. Each item's Ambiente is also rewritten to its trimmed
        /// value. Returns whether any item changed.
        /// </summary>
        private bool _Aplicar_Ordem_Ambientes(List<string> ambientes)
        {
            bool bSemTudo = ambientes.All(a => a == string.Empty);
            bool bAlterou = false;
            foreach (TItem item in Itens_Venda)
            {
                IVenda_Item it = Item_Venda(item);
                string sNome = _Ambiente_Item(item);
                int iOrdem = bSemTudo ? int.MinValue : ambientes.FindIndex(a => string.Equals(a, sNome, StringComparison.OrdinalIgnoreCase));
                if (it.Ambiente_Ordem != iOrdem)
                {
                    it.Ambiente_Ordem = iOrdem;
                    bAlterou = true;
                }
                // Canonicaliza a caixa do ambiente junto com a reorganização.
                if (!string.Equals(it.Ambiente ?? string.Empty, sNome, StringComparison.Ordinal))
                {
                    it.Ambiente = sNome;
                    bAlterou = true;
                }
            }
            return bAlterou;
        }

        #endregion

        #region Calculo

        /// <summary>
        /// Builds a calculator from the header totals and every item, with the item itself as
        /// origin so results can be mapped back. The result of calculo.Calcular is returned as the
        /// error, so the out value can be non-null even when the calculation reports a failure.
        /// </summary>
        public Exception Calcular(out Venda_Calculo calculo, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            calculo = null;
            bool bAbriu = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriu = true;
                }
                // Runs first, ahead of the rounding load and the subclass preparation, with the
                // same connection.
                Lista_Moeda_Propria(objConexao);
                _Preparar_Calculo(Venda_Arredondamento.Carregar(objConexao));
                IVenda_Cabecalho cab = Cabecalho_Venda;
                calculo = new Venda_Calculo(GlobalUtil.Sessao.Sessao_Atual, objConexao)
                {
                    Filial_ID = cab.Filial_ID,
                    Tipo_Movimento_ID = cab.Tipo_Movimento_ID,
                    Cliente_ID = cab.Cliente_ID,
                    Frete = cab.Valor_Frete,
                    Despesas_Acessorias = cab.Valor_Despesas_Acessorias,
                    Seguro = cab.Valor_Seguro,
                    Desconto = cab.Desconto_Valor
                };
                foreach (TItem item in Itens_Venda)
                {
                    calculo.Adicionar_Item(Item_Venda(item).Produto_ID, Item_Venda(item).Quantidade, Item_Venda(item).Unitario, item);
                }
                return calculo.Calcular();
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if (bAbriu && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        // Liga a calculadora aos itens e copia o resultado de volta, incluindo os
        // impostos de cada linha.
        protected Venda_Calculo _Calcular_E_Aplicar(CALTARIX.ConexaoSqlClient objConexao, List<clsRestricoes_Item> restricoes, List<string> alertas = null)
        {
            _AZ_Acertar_Pre_Precos();
            Exception eLiquido = _Atualizar_Precos_Liquidos(objConexao, alertas);
            if (eLiquido != null)
            {
                throw eLiquido;
            }
            Venda_Calculo calculo;
            Exception eCalc = Calcular(out calculo, objConexao);
            if (eCalc != null)
            {
                throw eCalc;
            }
            foreach (Venda_Calculo_Item li in calculo.Itens)
            {
                IVenda_Item item = Item_Venda((TItem)li.Origem);
                // A negative unit only adds a Nao_Permitido restriction; the negative value is
                // still copied to the item.
                if (li.Unitario < decimal.Zero)
                {
                    restricoes.Add(new clsRestricoes_Item
                    {
                        Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                        Descricao = "O item " + item.Produto_Codigo.Trim() + " tem unitário negativo (" + li.Unitario.ToString("N2") + "): desconto acima de 100%."
                    });
                }
                item.Unitario = li.Unitario;
                // The total quantity follows the calculated quantity only when it matched the old
                // one. Example: quantity 5 and total 5 with a calculated 6 gives 6 and 6; with a
                // total of 10, the total stays 10.
                if (item.Quantidade_Total == item.Quantidade)
                {
                    item.Quantidade_Total = li.Quantidade;
                }
                item.Quantidade = li.Quantidade;
                item.Tributos = li.Tributos;
                // Tax rates are copied only for lines the calculator marks as calculated; empty
                // CST values leave the item's current origin and tax situation in place.
                if (li.Calculado)
                {
                    item.ICMS_Aliquota = li.ICMS_Aliquota;
                    item.ICMS_Base_Calculo_Percentual = li.ICMS_Base_Calculo_Percentual;
                    item.IPI_Aliquota = li.IPI_Aliquota;
                    item.ICMS_ST_IVA = li.ICMS_ST_IVA;
                    item.ICMS_ST_Valor_Base = li.ICMS_ST_Valor_Base;
                    item.ICMS_ST_Valor = li.ICMS_ST_Valor;
                    if (li.CST_Origem.Length > 0)
                    {
                        item.Produto_Origem = li.CST_Origem;
                    }
                    if (li.CST_ICMS.Length > 0)
                    {
                        item.Produto_Situacao_Tributaria = li.CST_ICMS;
                    }
                }
            }
            IVenda_Cabecalho cab = Cabecalho_Venda;
            decimal dProdutos = calculo.Total_Produtos + calculo.Total_Servicos;
            // Example: header discount 150 over products 100 plus services 0 adds a restriction,
            // yet the percentage and total below are still recomputed.
            if (cab.Desconto_Valor > decimal.Zero && cab.Desconto_Valor > dProdutos)
            {
                restricoes.Add(new clsRestricoes_Item
                {
                    Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                    Descricao = "O desconto (" + cab.Desconto_Valor.ToString("N2") + ") é maior que o total de produtos e serviços (" + dProdutos.ToString("N2") + ")."
                });
            }
            cab.Desconto_Percentual = Venda_Desconto.Percentual_Cabecalho(cab.Desconto_Valor, dProdutos);
            cab.Valor_Total = calculo.Total;
            myISS_Retido = calculo.ISS_Retido_Valor;
            _AZ_Aplicar_Comissao(objConexao);
            _AZ_Hora_Solicitacao();
            return calculo;
        }

        #endregion

        #region Desconto

        // O desconto é medido sobre a tabela, nunca sobre o que já foi dado.
        public decimal Percentual_Desconto_Item(TItem item)
        {
            // Compares the list price with the net unit derived by Venda_Preco_Liquido.Liquido
            // from the current unit and the item's Fator_Liquidez.
            return Venda_Desconto.Percentual_Item(Item_Venda(item).Preco_Original, Venda_Preco_Liquido.Liquido(Item_Venda(item).Unitario, Item_Venda(item).Fator_Liquidez));
        }

        public decimal Percentual_Desconto_Documento()
        {
            // Combines the items from _Itens_Desconto(true) with the header discount value.
            return Venda_Desconto.Percentual_Documento(_Itens_Desconto(true), Cabecalho_Venda.Desconto_Valor);
        }

        /// <summary>
        /// Turns a discount given as percentage, value per unit, line total or direct unit price
        /// into a new unit price. Contract-priced items are refused before any connection is
        /// opened. Only the item's Unitario is written, and only when no error occurs; totals are
        /// not recalculated here.
        /// </summary>
        public Exception Definir_Desconto_Item(TItem item, eEntrada_Desconto entrada, decimal dValor, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            bool bAbriu = false;
            try
            {
                if (Preco_Contrato(item))
                {
                    return new MensagemInformativa_Exception(cntMENSAGEM_CONTRATO);
                }
                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriu = true;
                }
                Venda_Arredondamento arr = Venda_Arredondamento.Carregar(objConexao);
                // Rounding rules for the entered value, derived from the item's liquidity factor
                // and used by every entry mode below.
                Venda_Arredondamento da_entrada = arr.Preco_Entrada(Item_Venda(item).Fator_Liquidez);
                decimal dOriginal = Item_Venda(item).Preco_Original;
                decimal dUnitario;
                Exception e;
                switch (entrada)
                {
                    case eEntrada_Desconto.Percentual:
                        e = Venda_Desconto.Unitario_Por_Percentual(da_entrada, dOriginal, dValor, out dUnitario);
                        break;
                    case eEntrada_Desconto.Valor_Unidade:
                        e = Venda_Desconto.Unitario_Por_Valor(da_entrada, dOriginal, dValor, out dUnitario);
                        break;
                    case eEntrada_Desconto.Total:
                        e = Venda_Desconto.Unitario_Por_Total(da_entrada, Item_Venda(item).Quantidade, dValor, out dUnitario);
                        break;
                    default:
                        // A direct unit price is computed even when negative, but the error set
                        // here stops it from being applied.
                        e = dValor < decimal.Zero ? new MensagemInformativa_Exception("O unitário não pode ser negativo.") : null;
                        dUnitario = da_entrada.Unitario(dValor);
                        break;
                }
                if (e != null)
                {
                    return e;
                }
                // With a positive liquidity factor the unit is multiplied by it and rounded.
                // Example: factor 1.05 and a computed 10.00 gives arr.Unitario(10.50); with factor
                // zero or below, the computed unit is stored as is.
                Item_Venda(item).Unitario = Item_Venda(item).Fator_Liquidez > decimal.Zero ? arr.Unitario(dUnitario * Item_Venda(item).Fator_Liquidez) : dUnitario;
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if (bAbriu && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        #endregion

        #region Desconto em lote

        /// <summary>
        /// Non-blank text excludes the item from a batch discount; by default this is the
        /// fulfilled-quantity text from the subclass.
        /// </summary>
        protected virtual string _Motivo_Fora_Lote_Venda(TItem item)
        {
            return _Quantidade_Atendida_Venda(item);
        }

        protected virtual string _Motivo_Fator_Fixo_Venda(TItem item)
        {
            return _Quantidade_Atendida_Venda(item);
        }

        /// <summary>
        /// The subclass reason wins over the built-in checks. A percentage batch needs a list price
        /// above zero; a value batch needs a nonzero quantity. An empty string means the item is
        /// included.
        /// </summary>
        string _Motivo_Fora_Lote(TItem item, bool bPercentual)
        {
            string sMotivo = _Motivo_Fora_Lote_Venda(item);
            if (!sMotivo.IsNullOrWhiteSpace())
            {
                return sMotivo;
            }
            if (bPercentual && Item_Venda(item).Preco_Original <= decimal.Zero)
            {
                return "não tem preço de lista";
            }
            if (!bPercentual && Item_Venda(item).Quantidade == decimal.Zero)
            {
                return "está com quantidade zero";
            }
            return string.Empty;
        }

        /// <summary>
        /// Only counts and describes without changing items; each excluded item is listed as its
        /// code or ID followed by the reason.
        /// </summary>
        public Venda_Desconto.Resumo_Lote Previa_Lote(bool bPercentual)
        {
            Venda_Desconto.Resumo_Lote resumo = new Venda_Desconto.Resumo_Lote();
            foreach (TItem item in Itens_Venda)
            {
                string sMotivo = _Motivo_Fora_Lote(item, bPercentual);
                if (sMotivo == string.Empty)
                {
                    resumo.Itens_Aplicados++;
                }
                else
                {
                    resumo.Itens_Fora.Add(_Nome_Item_Lote(Item_Venda(item)) + " " + sMotivo);
                }
            }
            return resumo;
        }

        /// <summary>
        /// Uses the product code when it has content, otherwise the product ID, trimmed in both
        /// cases.
        /// </summary>
        static string _Nome_Item_Lote(IVenda_Item i)
        {
            return i.Produto_Codigo.IsNullOrWhiteSpace() ? i.Produto_ID.Trim() : i.Produto_Codigo.Trim();
        }

        #endregion
    }
}
