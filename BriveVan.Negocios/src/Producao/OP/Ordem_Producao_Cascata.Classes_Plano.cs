/*
 * Models a plan for splitting a production order into a tree of child orders: options, the origin
 * order, one line per product need, and headers of created orders. The plan keeps line selection
 * and hierarchical numbering consistent. Marcar walks up the Linha_OP_Pai_ID chain to mark
 * ancestors, or breadth-first down it to unmark descendants, and then calls Renumerar to rebuild
 * every predicted classification in one pass over Linhas. That pass reads each parent's
 * already-updated classification, so Linhas must list a parent before its children. Separately,
 * the item classes load a production order's components through a stored procedure into grid-ready
 * objects that raise property change notifications.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Producao.OP
{
    //==========================================================================
    //  ORDEM DE PRODUCAO CASCATA
    //
    //  Plano de uma arvore de Ordens de Producao filhas a partir de uma OP pai.
    //  A tela mostra o plano e o usuario marca os itens.
    //==========================================================================

    // Quantidade de cada linha da estrutura:
    //   Saldo_Faltante      - o que ainda falta, descontando o saldo
    //   Estrutura_Completa  - a estrutura inteira na quantidade do pai, sem descontar estoque
    public class Ordem_Producao_Cascata_Opcoes
    {
        public eQuantidade Quantidade { get; set; }
        public eNiveis Niveis { get; set; }
        public ePrevisao Previsao { get; set; }
        public Boolean Descontar_Filhas_Existentes { get; set; } = true;

        public enum eQuantidade
        {
            Saldo_Faltante = 0,
            Estrutura_Completa = 1
        }

        public enum eNiveis
        {
            Todos = 0,
            Primeiro = 1
        }

        public enum ePrevisao
        {
            Recuar_Lead_Time = 0,
            Igual_Pai = 1
        }
    }

    // Origem do plano: a OP que esta sendo desmembrada.
    public class Ordem_Producao_Cascata_Origem
    {
        /// <summary>
        /// Setters are internal, so only code in this assembly fills the origin; callers elsewhere
        /// can only read it.
        /// </summary>
        public Int32 ID { get; internal set; }
        public String Pkey { get; internal set; } = string.Empty;
        public String Numero { get; internal set; } = string.Empty;
        public String Classificacao { get; internal set; } = string.Empty;
        public Decimal Quantidade { get; internal set; }
        public Decimal Quantidade_Pendente { get; internal set; }
        public DateTime Previsao { get; internal set; }

        public String Produto_Pkey { get; internal set; } = string.Empty;
        public String Produto_Codigo { get; internal set; } = string.Empty;
        public String Produto_Descricao { get; internal set; } = string.Empty;
        public String Produto_Unidade { get; internal set; } = string.Empty;

        public String Almoxarifado_MP_Pkey { get; internal set; } = string.Empty;
        public String Almoxarifado_MP_Descricao { get; internal set; } = string.Empty;
        public String Almoxarifado_WIP_Pkey { get; internal set; } = string.Empty;
        public String Almoxarifado_PA_Pkey { get; internal set; } = string.Empty;

        public String Tipo_Movimento_Entrada { get; internal set; } = string.Empty;
        public String Tipo_Movimento_Saida { get; internal set; } = string.Empty;

        public String Tipo_Ordem_Producao { get; internal set; } = string.Empty;
        public String Status_Ordem_Producao { get; internal set; } = string.Empty;
        public Boolean Movimenta_Estoque { get; internal set; }
        public Boolean Cascata_Automatica { get; internal set; }
        public Boolean Ignorar_Quarentena { get; internal set; }

        // Pedido de venda origem (quando a OP tem pedido).
        public String Projeto_ID { get; internal set; } = string.Empty;
        public String Pedido_Venda_Pkey { get; internal set; } = string.Empty;
        public String Pedido_Venda_Numero { get; internal set; } = string.Empty;
    }

    // Uma linha da arvore = uma necessidade de um produto, em um nivel.
    public class Ordem_Producao_Cascata_Linha
    {
        /// <summary>
        /// Only Abrir makes Gera_OP true, so a line in any other situation is skipped by marking
        /// and by renumbering.
        /// </summary>
        public enum eSituacao
        {
            Abrir = 0,                  // cria uma filha de OP real
            Saldo_Cobre = 1,            // o saldo ja cobre a necessidade
            Filha_Existente_Cobre = 2,  // as filhas em aberto ja cobrem a necessidade
            Sem_Necessidade = 3,        // nao ha necessidade
            Fantasma = 4,               // item fantasma
            Sem_Ficha = 5,              // sem ficha tecnica
            Ciclo = 6                   // estrutura ciclica
        }

        // ---- Estrutura da arvore ----
        public Int32 Linha_ID { get; internal set; }
        public Int32 Linha_Pai_ID { get; internal set; }
        // Linha que vira a OP PAI da OP que sera gerada desta linha.
        public Int32 Linha_OP_Pai_ID { get; internal set; }
        public Int32 Nivel { get; internal set; }
        public Int32 Profundidade { get; internal set; }

        /// <summary>
        /// Renumerar sets this to the parent's classification plus "." and a sibling sequence
        /// number, and empties it when the line is unmarked.
        /// </summary>
        public String Classificacao_Prevista { get; internal set; } = string.Empty;
        // Ordem de geracao prevista, so dos que viram OP.
        public Int32 Classificacao_Ordem_Prevista { get; internal set; }

        public String Produto_Pkey { get; internal set; } = string.Empty;
        public String Produto_Codigo { get; internal set; } = string.Empty;
        public String Produto_Descricao { get; internal set; } = string.Empty;
        /// <summary>
        /// Indents four spaces per level below the first, so Profundidade 3 gives 8 leading spaces,
        /// and 0 or 1 gives none.
        /// </summary>
        public String Produto_Descricao_Arvore =>
            new String(' ', Math.Max(0, Profundidade - 1) * 4) + Produto_Descricao;
        public String Produto_Unidade { get; internal set; } = string.Empty;

        // Necessidade da linha
        public Decimal Quantidade_Estrutura { get; internal set; }
        public Decimal Necessario { get; internal set; }
        public Decimal Em_Filhas_Existentes { get; internal set; }
        public Decimal Disponivel { get; internal set; }
        public Decimal Em_Producao { get; internal set; }
        public Decimal Abrir { get; internal set; }

        public Decimal Lead_Time { get; internal set; }
        public DateTime? Previsao { get; internal set; }

        public eSituacao Situacao { get; internal set; }
        /// <summary>
        /// The default branch returns the enum name for values not listed, such as an integer cast
        /// to eSituacao.
        /// </summary>
        public String Situacao_Descricao
        {
            get
            {
                switch (this.Situacao)
                {
                    case eSituacao.Abrir: return "Abrir";
                    case eSituacao.Saldo_Cobre: return "Saldo cobre";
                    case eSituacao.Filha_Existente_Cobre: return "Filha já existe";
                    case eSituacao.Sem_Necessidade: return "Sem necessidade";
                    case eSituacao.Fantasma: return "Item fantasma";
                    case eSituacao.Sem_Ficha: return "Sem ficha técnica";
                    case eSituacao.Ciclo: return "Estrutura cíclica";
                    default: return Situacao.ToString();
                }
            }
        }
        public Boolean Gera_OP => Situacao == eSituacao.Abrir;

        /// <summary>
        /// Marcar changes this so that ancestors and descendants stay consistent and then
        /// renumbers; setting it directly skips both.
        /// </summary>
        public Boolean Marcada { get; internal set; }

        public String Ficha_Tecnica_Pkey { get; internal set; } = string.Empty;

        public String Pai_Pror_Pkey { get; internal set; } = string.Empty;
        /// <summary>
        /// Renumerar copies the parent line's Classificacao_Prevista here for every line with a
        /// parent, whether or not the line generates an order.
        /// </summary>
        public String Pai_Descricao { get; internal set; } = string.Empty;
        public String Motivo { get; internal set; } = string.Empty;

        public String Filhas_Existentes { get; internal set; } = string.Empty;
    }

    // Cabecalho de uma Ordem de Producao (pai ou filha) ja criada no banco.
    public class Ordem_Producao_Cascata_OP_Gerada
    {
        public Int32 Linha_ID { get; internal set; }
        public Int32 Pror_ID { get; internal set; }
        public String Numero { get; internal set; } = string.Empty;
        public String Classificacao { get; internal set; } = string.Empty;
        public String Produto_Codigo { get; internal set; } = string.Empty;
        public Decimal Quantidade { get; internal set; }
        public Int32 Pai_Pror_ID { get; internal set; }
        public String Pai_Numero { get; internal set; } = string.Empty;
    }

    // Plano de desmembramento de uma Ordem de Producao.
    // Depois de calcular, a tela pode marcar/desmarcar linhas (Marcar) e o
    // motor Renumerar a classificacao conforme a marcacao.
    public class Ordem_Producao_Cascata_Plano
    {
        public Ordem_Producao_Cascata_Origem Origem { get; internal set; } = new Ordem_Producao_Cascata_Origem();
        public Ordem_Producao_Cascata_Opcoes Opcoes { get; internal set; } = new Ordem_Producao_Cascata_Opcoes();
        public DateTime Data_Calculo { get; internal set; }
        public String Restricao { get; internal set; } = string.Empty;
        public List<String> Avisos { get; internal set; } = new List<string>();
        public List<Ordem_Producao_Cascata_Linha> Linhas { get; internal set; } = new List<Ordem_Producao_Cascata_Linha>();

        // Base do pai de origem para a renumeracao.
        internal String Classificacao_Pai_Origem { get; set; } = string.Empty;
        /// <summary>
        /// Seeds for the direct children of the origin (key 0 in Renumerar). With
        /// Classificacao_Pai_Origem "1.2" and Primeiro_N_Origem 3, the first marked top-level line
        /// becomes "1.2.3" and takes Primeira_Ordem_Origem as its order.
        /// </summary>
        internal int Primeiro_N_Origem { get; set; } = 1;
        internal Int32 Primeira_Ordem_Origem { get; set; }

        // Linhas marcadas.
        public List<Ordem_Producao_Cascata_Linha> Linhas_Marcadas =>
            Linhas.Where(l => l.Marcada).ToList();

        /// <summary>
        /// Linear search that returns the first line with that ID, or null when none matches.
        /// </summary>
        public Ordem_Producao_Cascata_Linha Pegar_Linha(Int32 iLinha_ID)
        {
            return Linhas.FirstOrDefault(l => l.Linha_ID == iLinha_ID);
        }

        // Renumera todas as classificacoes conforme as linhas marcadas.
        // As desmarcadas ficam sem classificacao.
        private void Renumerar()
        {
            // Both counters are kept per parent line (key 0 = origin): the next sequence number
            // for the classification suffix, and the next generation-order index among that
            // parent's marked children.
            Dictionary<Int32, Int32> dctProximoFilho = new Dictionary<Int32, Int32>();
            Dictionary<Int32, Int32> dctProximaOrdemFilho = new Dictionary<Int32, Int32>();
            dctProximoFilho[0] = this.Primeiro_N_Origem;
            dctProximaOrdemFilho[0] = this.Primeira_Ordem_Origem;

            // Single pass in list order. Example: under parent "1.2" with marked A, unmarked B and
            // marked C, A gets "1.2.1" with order 0 and C gets "1.2.2" with order 1; B is cleared
            // and takes no number.
            foreach (Ordem_Producao_Cascata_Linha objLinha in this.Linhas)
            {
                Ordem_Producao_Cascata_Linha objPai = objLinha.Linha_OP_Pai_ID == 0
                    ? null
                    : this.Pegar_Linha(objLinha.Linha_OP_Pai_ID);

                // Atualiza Descricao do Pai
                if (objPai != null)
                { objLinha.Pai_Descricao = objPai.Classificacao_Prevista; }

                if (objLinha.Gera_OP)
                {
                    if (!objLinha.Marcada)      // No caso de OP desmarcada, limpa classificacao e ordem previstas
                    {
                        objLinha.Classificacao_Prevista = String.Empty;
                        objLinha.Classificacao_Ordem_Prevista = 0;
                    }
                    else                        // Caso contrario renumera
                    {
                        Int32 iProximoN;
                        // Parents other than the origin have no seed: their sequence starts at 1
                        // and their order index at 0.
                        if (!dctProximoFilho.TryGetValue(objLinha.Linha_OP_Pai_ID, out iProximoN))
                        { iProximoN = 1; }

                        Int32 iProximaOrdem;
                        if (!dctProximaOrdemFilho.TryGetValue(objLinha.Linha_OP_Pai_ID, out iProximaOrdem))
                        { iProximaOrdem = 0; }

                        // Top-level lines take the origin's classification as prefix; deeper lines
                        // take the classification their parent line just received.
                        String sClassificacaoPai = objPai == null ? this.Classificacao_Pai_Origem : objPai.Classificacao_Prevista;
                        objLinha.Classificacao_Prevista = $"{sClassificacaoPai}.{iProximoN}";
                        objLinha.Classificacao_Ordem_Prevista = iProximaOrdem;
                        // The counters advance only for marked lines, so the numbers stay gapless
                        // among each parent's marked children.
                        dctProximoFilho[objLinha.Linha_OP_Pai_ID] = iProximoN + 1;
                        dctProximaOrdemFilho[objLinha.Linha_OP_Pai_ID] = iProximaOrdem + 1;
                    }
                }
            }
        }

        // Marca ou desmarca uma linha (e seus ascendentes, se marcando).
        // Desmarcar uma linha implica em desmarcar todos os produtos abaixo dela,
        // em qualquer nivel da estrutura. Depois renumera e retorna as linhas
        // alteradas.
        public List<Ordem_Producao_Cascata_Linha> Marcar(Int32 iLinha_ID, Boolean bMarcar)
        {
            // Only lines whose Marcada actually flipped are returned. An unknown ID returns an
            // empty list and does not renumber.
            List<Ordem_Producao_Cascata_Linha> lstAlteradas = new List<Ordem_Producao_Cascata_Linha>();
            Ordem_Producao_Cascata_Linha objLinhaInicial = this.Pegar_Linha(iLinha_ID);
            if (objLinhaInicial == null) { return lstAlteradas; }

            if (bMarcar)
            {
                // Marks the starting line and every ancestor that generates an order and is not
                // yet marked. Ancestors in other situations are passed over unmarked, but the walk
                // continues above them until it reaches parent 0 or an ID that is not found.
                Ordem_Producao_Cascata_Linha objLinha = objLinhaInicial;
                while (objLinha != null)
                {
                    if (objLinha.Gera_OP && !objLinha.Marcada)
                    {
                        objLinha.Marcada = true;
                        lstAlteradas.Add(objLinha);
                    }

                    objLinha = objLinha.Linha_OP_Pai_ID == 0
                        ? null
                        : this.Pegar_Linha(objLinha.Linha_OP_Pai_ID);
                }
            }
            else
            {
                // Breadth-first over Linha_OP_Pai_ID, starting with the line itself. Every marked
                // line in the subtree is unmarked, whatever its depth.
                Queue<Int32> qFila = new Queue<Int32>();
                qFila.Enqueue(objLinhaInicial.Linha_ID);

                while (qFila.Count > 0)
                {
                    // Every ID in the queue comes from Linhas or from the starting line, so the
                    // lookup finds a line.
                    Ordem_Producao_Cascata_Linha objLinha = this.Pegar_Linha(qFila.Dequeue());
                    if (objLinha.Marcada)
                    {
                        objLinha.Marcada = false;
                        lstAlteradas.Add(objLinha);
                    }

                    // Scans all lines for each dequeued line, so the cost grows with the square of
                    // the line count.
                    foreach (Ordem_Producao_Cascata_Linha objFilha in this.Linhas.Where(l => l.Linha_OP_Pai_ID == objLinha.Linha_ID))
                    { qFila.Enqueue(objFilha.Linha_ID); }
                }
            }

            //Sempre que houver alteração deve renumerar
            if (lstAlteradas.Count > 0)
            { this.Renumerar(); }

            // The caller gets the flipped lines, but Renumerar may also have changed
            // classifications on lines not in this list.
            return lstAlteradas;
        }
    }

    // Item da OP
    public class Ordem_Producao_Item : ClasseBaseConexao, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Raised by NotifyPropertyChanged when Programacao is assigned through its setter.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name when no name is passed.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        // Classe base para persistencia
        private clsOrdem_Producao_Item myItem;

        /// <summary>
        /// The setter notifies listeners, but Carregar assigns the backing field directly and so
        /// raises no notification.
        /// </summary>
        public clsOrdem_Producao_Item Programacao
        {
            get { return myItem; }

            private set
            {
                myItem = value;
                this.NotifyPropertyChanged();
            }
        }

        // Dados para o Grid
        public String GridCol_ID { get; private set; }
        public Boolean GridCol_Produto_Ativo { get; private set; }
        public String GridCol_Prod_Pkey { get; private set; }
        public String GridCol_Codigo { get; private set; }
        public String GridCol_Descricao { get; private set; }
        public String GridCol_UN { get; private set; }
        public Decimal GridCol_Qtde_Unitaria_FT { get; private set; }
        public Decimal GridCol_Qtde_Total_Requerida { get; private set; }
        public Decimal GridCol_Qtde_Utilizada_OP { get; private set; }
        public Decimal GridCol_Saldo_Disponivel { get; private set; }
        public Decimal GridCol_Saldo_Empenhado { get; private set; }
        public Decimal GridCol_Saldo_Quarentena { get; private set; }
        public Decimal GridCol_Saldo_Fisico { get; private set; }

        public Ordem_Producao_Item(clsSessao objSessao) : base(objSessao)
        { }

        public Ordem_Producao_Item(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        public Ordem_Producao_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }

        public void Carregar(DataRow dr)
        {
            // Built with the global current session and the inherited connection, not with the
            // session given to the constructor.
            myItem = new clsOrdem_Producao_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);

            myItem.ID = dr["poit_pkey"].ToString();

            // Dados para o Grid
            this.GridCol_ID = dr["poit_pkey"].ToString();
            // Only a trimmed prod_type of "2" counts as active. Any other value, including empty,
            // counts as inactive and is counted in Quantidade_Itens_Inativos.
            this.GridCol_Produto_Ativo = dr["prod_type"].ToString().Trim() == "2";
            this.GridCol_Prod_Pkey = dr["prod_pkey"].ToString();
            this.GridCol_Codigo = dr["prod_bar__code"].ToString();
            this.GridCol_Descricao = dr["prod_desc"].ToString();
            this.GridCol_UN = dr["prod_unit"].ToString();
            // Convert.ToDecimal throws InvalidCastException on a DBNull column. A null quantity
            // therefore aborts the load, and Ordem_Producao_Itens.Carregar returns the exception.
            this.GridCol_Qtde_Unitaria_FT = Convert.ToDecimal(dr["poit_qty_estrutura"]);
            this.GridCol_Qtde_Total_Requerida = Convert.ToDecimal(dr["poit_qty_requisitado"]);
            this.GridCol_Qtde_Utilizada_OP = Convert.ToDecimal(dr["Utilizado"]);
            this.GridCol_Saldo_Disponivel = Convert.ToDecimal(dr["Saldo_Disponivel"]);
            this.GridCol_Saldo_Empenhado = Convert.ToDecimal(dr["Saldo_Empenhado"]);
            this.GridCol_Saldo_Quarentena = Convert.ToDecimal(dr["Saldo_Quarentena"]);
            this.GridCol_Saldo_Fisico = Convert.ToDecimal(dr["Saldo_Fisico"]);
        }
    }

    // Itens da OP
    public class Ordem_Producao_Itens : ClasseBaseConexao, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        // Ordem de Produção
        public clsOrdem_Producao Ordem_Producao { get; set; }

        // Itens
        private List<Ordem_Producao_Item> myItens;

        /// <summary>
        /// The setter notifies listeners, but Carregar fills the backing field and raises the
        /// notification explicitly.
        /// </summary>
        public List<Ordem_Producao_Item> Itens
        {
            get { return myItens; }

            private set
            {
                myItens = value;
                this.NotifyPropertyChanged();
            }
        }

        // Itens Inativos
        public Int32 Quantidade_Itens_Inativos { get { return this.myItens.Count(mp => !mp.GridCol_Produto_Ativo); } }

        public Ordem_Producao_Itens(clsSessao objSessao) : base(objSessao)
        { }

        public Ordem_Producao_Itens(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        public Ordem_Producao_Itens(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }

        /// <summary>
        /// Returns null on success and the caught exception on failure, instead of throwing. A null
        /// argument keeps the previously loaded order, which is what ReCarregar relies on. If no
        /// order was ever set, the Pkey access fails with NullReferenceException and that exception
        /// is returned.
        /// </summary>
        public Exception Carregar(clsOrdem_Producao objOrdem_Producao)
        {
            try
            {
                if (objOrdem_Producao != null)
                {
                    this.Ordem_Producao = objOrdem_Producao;

                    // Se a OP nao tem Pkey, carrega
                    if (this.Ordem_Producao.Pkey.IsNullOrWhiteSpace())
                    {
                        this.Ordem_Producao.Conexao = myConexao;
                        // A blank Pkey is loaded from the database before use, because the
                        // procedure parameter needs it.
                        this.Ordem_Producao.Carregar_Atributo(this.Ordem_Producao, "Pkey");
                    }
                }

                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Ordem_Producao_Itens_Carregar");
                // Guid.Parse throws FormatException when Pkey is still not a GUID, and that
                // exception is returned to the caller.
                objStored.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Ordem_Producao.Pkey), false);
                myConexao.Carregar_Stored_Procedure(objStored);

                // The old list is replaced only after the procedure has run. If a later row fails
                // to convert, the partly filled list stays in place and no notification is raised.
                myItens = new List<Ordem_Producao_Item>();

                foreach (DataRow dr in objStored.Retorno_DataSet.Tables[0].Rows)
                {
                    Ordem_Producao_Item objItem = new Ordem_Producao_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    objItem.Carregar(dr);
                    myItens.Add(objItem);
                }

                // Needed because the list was written to the backing field, which bypasses the
                // Itens setter.
                this.NotifyPropertyChanged(nameof(Itens));

                return null;
            }
            catch (Exception ex)
            { return ex; }
        }

        /// <summary>
        /// Reloads the items of the order passed in the last call, through the null path of
        /// Carregar.
        /// </summary>
        public Exception ReCarregar()
        {
            return this.Carregar(null);
        }
    }
}
