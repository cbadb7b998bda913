/*
 * Loads, changes and posts production order programmings. An instance holds one programming for a
 * grid: Carregar(DataRow) copies the row into flat GridCol_ values, and a few computed labels are
 * derived from them. The static methods do the database work, and each accepts an optional
 * ConexaoSqlClient. With none they open their own from the logon connection string and close it
 * when they finish; otherwise they work on the caller's connection, which is how
 * Dividir_Programacao and Juntar_Programacao delete their sources through Excluir_Programacao
 * inside one outer transaction. Posting takes three steps in order:
 * Requisitar_Baixa_da_Programacao builds a ParametrosBaixa, its Validar approves it, and Produzir
 * moves the stock. Estornar_Producao undoes a posting, and most operations return an Exception,
 * with null meaning success, instead of throwing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using BriveVan.Negocios.Estoque;
using Microsoft.Data.SqlClient;
using System.Data;
using CALTARIX.Extensions;
using Eventos = BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Producao.OP_Programacao
{
    /// <summary>
    /// Exposes one programming twice: as the full clsOrdem_Producao_Programacao in Programacao, and
    /// as flat GridCol_ values that a grid can bind to. The instance members only hold state. None
    /// of the static methods read this instance; each builds its own clsOrdem_Producao_Programacao
    /// copies on the connection it uses.
    /// </summary>
    public class Ordem_Producao_Programacao : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region *** Propriedades de MyClasse e INotify:
        /// <summary>
        /// Raised only through NotifyPropertyChanged from the Programacao setter. The constructors
        /// and Carregar assign myProgramacao directly, and the GridCol_ setters call nothing, so
        /// loading a row raises no event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills propertyName with the name of the calling member, so the
        /// Programacao setter raises the event for "Programacao" without passing the name itself.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // An event with no subscribers is null, and invoking it would throw a
            // NullReferenceException, so the handler is called only when one is attached.
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Backing field for Programacao. The constructor and Carregar write it directly, so their
        /// assignments skip the notification.
        /// </summary>
        private clsOrdem_Producao_Programacao myProgramacao;
        public clsOrdem_Producao_Programacao Programacao
        {
            get { return myProgramacao; }
            private set
            {
                myProgramacao = value;
                NotifyPropertyChanged();
            }
        }

        //
        // Colunas das grids por padrão:
        //
        public int GridCol_ID { get; private set; } = int.MinValue;
        /// <summary>
        /// Like the other GridCol_ defaults, int.MinValue, decimal.MinValue, DateTime.MinValue and
        /// empty strings mark values that Carregar has not filled yet. A grid bound before loading
        /// shows those extremes, not zeros.
        /// </summary>
        public String GridCol_Pkey { get; private set; } = string.Empty;
        public DateTime GridCol_Data_Programacao { get; private set; }
        /// <summary>
        /// Carregar fills this from the same column as GridCol_Tipo_Int. Casting an integer that
        /// matches no eTipo member still yields an enum value, and GridCol_Tipo_Descritivo reports
        /// that value with the unknown label.
        /// </summary>
        public clsOrdem_Producao_Programacao.eTipo GridCol_Tipo_Enum { get; private set; } = clsOrdem_Producao_Programacao.eTipo.Desconhecido;
        public int GridCol_Tipo_Int { get; private set; } = int.MinValue;
        /// <summary>
        /// Maps the type to a localized label from the Mensagens resources. Desconhecido and any
        /// value outside the three named types fall through to the unknown label.
        /// </summary>
        public string GridCol_Tipo_Descritivo
        {
            get
            {
                if (this.GridCol_Tipo_Enum == clsOrdem_Producao_Programacao.eTipo.Programacao_por_Saldo)
                    return BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Tipo_Descritivo__Por_Saldo;
                else if (this.GridCol_Tipo_Enum == clsOrdem_Producao_Programacao.eTipo.Programacao_por_Saldo_Retrabalho)
                    return BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Tipo_Descritivo__Por_Saldo_Retrabalho;
                else if (this.GridCol_Tipo_Enum == clsOrdem_Producao_Programacao.eTipo.Programacao_por_Romaneio)
                    return BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Tipo_Descritivo__Por_Romaneio;
                else
                    return BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Tipo_Descritivo__Desconhecido;
            }
        }
        /// <summary>
        /// Carregar reads this with ToString, so a DBNull sequence becomes an empty string and does
        /// not throw.
        /// </summary>
        public String GridCol_Sequencia { get; private set; } = string.Empty;
        public decimal GridCol_Qtde_Programada { get; private set; } = decimal.MinValue;
        public decimal GridCol_Qtde_Produzida { get; private set; } = decimal.MinValue;
        /// <summary>
        /// Filled from the Em_RQD column, which has no prom_ prefix like most other columns, so any
        /// row source passed to Carregar must supply it under that exact name.
        /// </summary>
        public decimal GridCol_Qtde_Em_RQD { get; private set; } = decimal.MinValue;
        public decimal GridCol_Qtde_Desvio { get; private set; } = decimal.MinValue;
        public decimal GridCol_Percentual_Concluido { get; private set; } = decimal.MinValue;
        public DateTime GridCol_Data_Previsao_Inicio { get; private set; } = DateTime.MinValue;
        public DateTime GridCol_Data_Previsao_Fim { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Nullable, unlike the forecast dates. Null means there is no completion date, and
        /// GridCol_Posicao uses HasValue to tell a completed programming from one still running.
        /// </summary>
        public DateTime? GridCol_Data_Conclusao { get; private set; } = null;
        /// <summary>
        /// Filled from the Has_Appointment column and converted to int. GridCol_Posicao compares it
        /// only with zero, so any positive count marks a programming with nothing produced as in
        /// production.
        /// </summary>
        public int GridCol_Qtde_Registros_Apontamento { get; private set; } = int.MinValue;      
        public bool GridCol_Romaneio_Cancelado { get; private set; } = false;
        public string GridCol_Observacoes { get; private set; } = string.Empty;
        public string GridCol_Usuario_Criador_ID { get; private set; } = string.Empty;
        public string GridCol_Usuario_Criador_Nome { get; private set; } = string.Empty;
        public bool GridCol_Coletor_Bloqueado_Bool { get; private set; } = false;
        public string GridCol_Coletor_Bloqueado_String
        {
            get
            {
                if (this.GridCol_Coletor_Bloqueado_Bool)
                    return BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Coletor_Bloqueado_SIM;
                else
                    return BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Coletor_Bloqueado_NAO;
            }
        }
        /// <summary>
        /// Derives the status label in a fixed order. With no cancellation, produced 0, no
        /// completion date and 3 entries it gives Produzindo; produced 0 with a completion date
        /// gives Concluido; any produced amount other than zero gives Concluido whatever the dates
        /// are. Before Carregar, GridCol_Qtde_Produzida is decimal.MinValue, which is not zero, so
        /// an unloaded instance reports Concluido.
        /// </summary>
        public string GridCol_Posicao
        {
            get
            {
                // A cancelled romaneio takes priority over every quantity based state.
                if (this.GridCol_Romaneio_Cancelado)
                {
                    return BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Posicao__Cancelado;
                }
                else if (this.GridCol_Qtde_Produzida == 0M)
                {
                    // Produzir can record a completion with zero produced, for example when only a
                    // lost quantity is posted. For that reason the completion date is checked
                    // before the entry count.
                    if (this.GridCol_Data_Conclusao.HasValue)
                    {
                        return BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Posicao__Concluido;
                    }
                    else
                    {
                        if (this.GridCol_Qtde_Registros_Apontamento > 0)
                            return BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Posicao__Produzindo;
                        else
                            return BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Posicao__Programado;
                    }
                }
                else
                {
                    // Negative produced amounts also land here, because only exactly zero takes
                    // the branch above.
                    return BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Posicao__Concluido;
                }
            }
        }
        #endregion

        #region *** Construtor e Destrutor:
        /// <summary>
        /// Leaves myProgramacao null. Programacao stays null until Carregar(DataRow) assigns it.
        /// </summary>
        public Ordem_Producao_Programacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Classe de Programações de OP:
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        /// <param name="Programacao"></param>
        /// <exception cref="Exception"></exception>
        public Ordem_Producao_Programacao(clsSessao objSessao, ConexaoSqlClient objConexao, clsOrdem_Producao_Programacao Programacao) : base(objSessao, objConexao)
        {
            // Builds a fresh object on the given session and connection instead of keeping the
            // caller's instance. Only the caller's ID and Pkey then decide what Carregar loads.
            this.myProgramacao = new clsOrdem_Producao_Programacao(objSessao, objConexao);
            this.myProgramacao.ID = Programacao.ID;
            this.myProgramacao.Pkey = Programacao.Pkey;

            // The check runs after ID and Pkey are copied; either one is enough to load.
            if (Programacao.ID == int.MinValue && String.IsNullOrWhiteSpace(Programacao.Pkey))
            {
                // Traduzir_Erro wraps the missing field exception before it is thrown. Unlike the
                // static methods, which return their errors, this constructor throws.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou PKEY"));
            }

            // Fills the remaining fields of the programming through the session and connection
            // passed to the constructor.
            this.myProgramacao.Carregar();
        }
        #endregion

        #region *** Métodos:
        /// <summary>
        /// Fills this instance from one row of a programming grid query. Every listed column must
        /// exist in the row. The Convert calls for numeric, date and Boolean columns throw on
        /// DBNull, while string columns use ToString and turn DBNull into empty text.
        /// </summary>
        public void Carregar(System.Data.DataRow dr)
        {
            // Only ID and Pkey are set, so this programming is not loaded from the database. The
            // grid values come from the row.
            this.myProgramacao = new clsOrdem_Producao_Programacao(Global.GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            this.myProgramacao.ID = Convert.ToInt32(dr["prom_id"]);
            this.myProgramacao.Pkey = dr["prom_pkey"].ToString();

            this.GridCol_ID = Convert.ToInt32(dr["prom_id"]);
            this.GridCol_Pkey = dr["prom_pkey"].ToString();
            this.GridCol_Data_Programacao = Convert.ToDateTime(dr["prom_regi_date"]);
            // The same prom_tipo value is kept twice, as the raw integer here and as the eTipo
            // cast below, so the two properties always agree after loading.
            this.GridCol_Tipo_Int = Convert.ToInt32(dr["prom_tipo"]);
            this.GridCol_Tipo_Enum = (clsOrdem_Producao_Programacao.eTipo)Convert.ToInt32(dr["prom_tipo"]);
            this.GridCol_Sequencia = dr["prom_qty_sequencia"].ToString();
            this.GridCol_Qtde_Programada = Convert.ToDecimal(dr["prom_qty"]);
            this.GridCol_Qtde_Produzida = Convert.ToDecimal(dr["prom_qty_produzido"]);
            this.GridCol_Qtde_Em_RQD = Convert.ToDecimal(dr["Em_RQD"]);
            this.GridCol_Qtde_Desvio = Convert.ToDecimal(dr["prom_qty_desvio"]);
            // prom_perc_produto_acabado is copied as stored. No percentage is computed here from
            // the produced and programmed quantities.
            this.GridCol_Percentual_Concluido = Convert.ToDecimal(dr["prom_perc_produto_acabado"]);
            this.GridCol_Data_Previsao_Inicio = Convert.ToDateTime(dr["prom_start_date"]);
            this.GridCol_Data_Previsao_Fim = Convert.ToDateTime(dr["prom_prev_date"]);
            // A null completion date in the row maps to null, which GridCol_Posicao reads as not
            // completed.
            if (dr["prom_end__date"].Equals(DBNull.Value))
                this.GridCol_Data_Conclusao = null;
            else
                this.GridCol_Data_Conclusao = Convert.ToDateTime(dr["prom_end__date"]);
            // Stored as a count. GridCol_Posicao only tests whether it is above zero, so the exact
            // number matters only to whatever displays it.
            this.GridCol_Qtde_Registros_Apontamento = Convert.ToInt32(dr["Has_Appointment"]);
            this.GridCol_Romaneio_Cancelado = Convert.ToBoolean(dr["prom_romaneio_cancelado"]);
            this.GridCol_Observacoes = dr["prom_memo"].ToString();
            this.GridCol_Usuario_Criador_ID = dr["prom_cuse_fkey"].ToString();
            this.GridCol_Usuario_Criador_Nome = dr["cuse_desc"].ToString();
            this.GridCol_Coletor_Bloqueado_Bool = Convert.ToBoolean(dr["prom_coletor_bloqueado"]);
        }

        /// <summary>
        /// // Exclui uma programação de produção:
        /// </summary>
        /// <param name="objConexao"></param>
        /// <returns></returns>
        public static Exception Excluir_Programacao(clsOrdem_Producao_Programacao programacao, ConexaoSqlClient objConexao = null)
        {
            // Deletes a programming after reloading it by ID and Pkey. It refuses a posted
            // programming whose romaneio is not cancelled and any programming with picking in
            // progress. It then deletes the entries, the Ficha_Circulante record and the
            // programming itself, and adjusts the order's committed balance. The result is null on
            // success and also when the programming cannot be loaded; otherwise it is the refusal
            // or the error, which Dividir_Programacao and Juntar_Programacao use to decide on a
            // rollback. The flag marks a connection created here, so only that connection is
            // closed on exit.
            bool conexaoInterna = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    conexaoInterna = true;
                }

                // Reloading gives the current completion date, romaneio flag, entries and order
                // from the database, instead of whatever the caller's object happens to hold.
                clsOrdem_Producao_Programacao programacao2 = new clsOrdem_Producao_Programacao(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                programacao2.ID = programacao.ID;
                programacao2.Pkey = programacao.Pkey;

                if (programacao2.Carregar())
                {
                    // A posted programming can be deleted only when its romaneio was cancelled.
                    // Otherwise the posting must be reversed first so the materials return to
                    // their source storeroom.
                    if (programacao2.Data_Conclusao != DateTime.MinValue && !programacao2.Romaneio_Cancelado)
                        return new MensagemInformativa_Exception("Não é possível excluir programações já baixadas. Para exclui-la, primeiro cancele sua baixa para que os materiais retornem ao almoxarifado de origem.");

                    // The pending picking query runs before the transaction opens, so a
                    // programming with picks in progress is refused before anything is changed.
                    var consultaPickingsPendentes = Pegar_Pickings_Em_Andamento(programacao2, objConexao);
                    // The exception is tested first because a failed query also returns an empty
                    // list. The count test alone would read that failure as no pending picking.
                    if (consultaPickingsPendentes.excecao != null)
                        return consultaPickingsPendentes.excecao;
                    else if (consultaPickingsPendentes.retorno.Count > 0)
                        return new MensagemInformativa_Exception("Não é possível excluir programações que possuem processo de picking em andamento. Estorne todos os pickings primeiro.");

                    //
                    // Excluir apontamentos:
                    //
                    try
                    {
                        // Entries, the circulating record, the programming itself and the
                        // commitment adjustment all run in one transaction so they succeed or fail
                        // together.
                        objConexao.Transacao_Begin();

                        // Apontamentos comes from the reloaded programming. Each entry deletes
                        // itself before the programming row is removed.
                        foreach (clsApontamento apontamento in programacao2.Apontamentos)
                        {
                            //
                            // Excluir os registros de apontamento de material:
                            //
                            apontamento.Excluir();
                        }

                        // Runs on the same connection as the entry deletions, after them and
                        // before the programming itself is removed.
                        Ficha_Circulante.Excluir(objConexao, programacao2);

                        //
                        // Excluir a programação:
                        //
                        programacao2.Excluir();

                        //
                        // Atualiza o saldo empenhado:
                        // 
                        programacao2.Ordem_Producao.Ajustar_Empenho(null);

                        // When a caller passes its own connection, as split and merge do, this
                        // commit happens inside the caller's transaction. How nested begin and
                        // commit behave depends on ConexaoSqlClient.
                        objConexao.Transacao_Commit(false);
                        // Closes only a connection this method opened. After the commit, a
                        // caller's connection stays open for the caller's further steps.
                        if (conexaoInterna)
                            objConexao.Fechar();
                    }
                    catch (Exception t)
                    {
                        objConexao.Transacao_Rollback();
                        if (objConexao != null && conexaoInterna) objConexao.Fechar_e_Rollback();
                        // The failing delete step's exception is returned, not thrown, so
                        // Dividir_Programacao and Juntar_Programacao receive it as the refusal
                        // that triggers their own rollback.
                        return t;
                    }
                }

                // An ID or Pkey that fails to load makes this return null without deleting
                // anything.
                return null;
            }
            catch (Exception e)
            {
                // Reached by failures outside the inner transaction, for example while loading the
                // programming. A connection opened here is closed with rollback; a caller's
                // connection is left to the caller.
                if (objConexao != null && conexaoInterna) objConexao.Fechar_e_Rollback();
                return e;
            }
        }



        /// <summary>
        /// Replaces one programming with two or more new ones whose quantities add up to the
        /// original. In one transaction it inserts each target, copies the entries and raw material
        /// allocations chosen for it, and then deletes the original through Excluir_Programacao on
        /// the same connection. A refusal from that deletion rolls back every insert.
        /// </summary>
        public static Exception Dividir_Programacao(BriveVan.Negocios.Producao.OP_Programacao.MergeSplit.Split split, ConexaoSqlClient objConexao = null)
        {
            // Splitting into fewer than two targets is refused. The target quantities must also
            // add up exactly to the source quantity, so 100 may split into 60 and 40 but not 60
            // and 50.
            if (split.Programacoes_Destino.Count < 2)
                return new MensagemInformativa_Exception("É necessário especificar duas ou mais programações de destino para efetuar a divisão.");

            decimal soma = 0;
            foreach (var programacaoDestino in split.Programacoes_Destino)
                soma += programacaoDestino.Quantidade;

            // The comparison uses exact decimal equality, so three targets of 33.33 against an
            // original of 100 fail by 0.01 and the split is refused.
            if (split.Programacao_Original.Quantidade != soma)
                return new MensagemInformativa_Exception($"A soma de quantidade das programações de destino {soma:N2} deve ser igual à programação de origem {split.Programacao_Original.Quantidade:N2}.");

            //
            // Realiza a divisão
            //
            bool conexaoInterna = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    conexaoInterna = true;
                }

                // The transaction begins before the first insert. If an exception is thrown on a
                // connection opened here, the catch closes it with rollback, undoing the targets
                // already inserted.
                objConexao.Transacao_Begin();

                // Each target copies the source's dates, lot, notes, order, movement types and
                // type, and takes its own quantity and sequence. Its entries start unfinished and
                // its equipment not stopped.
                foreach (var programacaoDestino in split.Programacoes_Destino)
                {
                    // Each target is a new object on the shared connection, so its Inserir runs
                    // inside the transaction opened above.
                    var programacao = new clsOrdem_Producao_Programacao(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    programacao.Data_Previsao_Conclusao = split.Programacao_Original.Data_Previsao_Conclusao;
                    programacao.Data_Previsao_Inicio = split.Programacao_Original.Data_Previsao_Inicio;
                    programacao.Lote_Previsto = split.Programacao_Original.Lote_Previsto;
                    programacao.Observacoes = split.Programacao_Original.Observacoes;
                    // Every target receives the same Ordem_Producao object as the original, so all
                    // of them stay under the original order.
                    programacao.Ordem_Producao = split.Programacao_Original.Ordem_Producao;
                    programacao.Quantidade = programacaoDestino.Quantidade;
                    programacao.Sequencia = programacaoDestino.Sequencia;
                    programacao.Tipo_Movimento_Transf_Entrada = split.Programacao_Original.Tipo_Movimento_Transf_Entrada;
                    programacao.Tipo_Movimento_Transf_Saida = split.Programacao_Original.Tipo_Movimento_Transf_Saida;
                    programacao.Tipo_Programacao = split.Programacao_Original.Tipo_Programacao;
                    // Inserir has to run before the entries and allocations below, because each of
                    // them is given this object as its programming.
                    programacao.Inserir();

                    //
                    // Salva os apontamentos:
                    //
                    foreach (var apontamentoDestino in programacaoDestino.Apontamentos)
                    {
                        // Each entry is rebuilt in two parts. Product, operator, operation,
                        // equipment, route code, route sequence and standard time come from the
                        // original entry. Date, production, setup, rework and non-productive times
                        // and the quantity come from the split data, so each target can take its
                        // own share of the time and quantity.
                        var apontamento = new clsApontamento(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        apontamento.Data_Apotamento = apontamentoDestino.Data_Apontamento;
                        apontamento.Produto = apontamentoDestino.Apontamento_Original.Produto;
                        apontamento.Ordem_Producao_Programacao = programacao;
                        apontamento.Operador = apontamentoDestino.Apontamento_Original.Operador;
                        apontamento.Operacao_Fabril = apontamentoDestino.Apontamento_Original.Operacao_Fabril;
                        apontamento.Equipamento = apontamentoDestino.Apontamento_Original.Equipamento;
                        apontamento.Codigo_Atividade_Rota = apontamentoDestino.Apontamento_Original.Codigo_Atividade_Rota;
                        apontamento.Tempo_Producao_Padrao = apontamentoDestino.Apontamento_Original.Tempo_Producao_Padrao;
                        apontamento.Tempo_Producao = apontamentoDestino.Tempo_Producao;
                        apontamento.Tempo_Setup = apontamentoDestino.Tempo_Setup;
                        apontamento.Tempo_Retrabalho = apontamentoDestino.Tempo_Retrabalho;
                        apontamento.Tempo_Nao_Produtivo = apontamentoDestino.Tempo_Nao_Produtivo;
                        apontamento.Concluido = false;
                        apontamento.Quantidade = apontamentoDestino.Quantidade;
                        apontamento.Sequencia_Rota = apontamentoDestino.Apontamento_Original.Sequencia_Rota;
                        apontamento.Equipamento_Parado = false;
                        apontamento.Inserir(false);
                    }

                    //
                    // Salva previsões de materia prima:
                    //
                    foreach (var mp in programacaoDestino.Materias_Prima_Alocadas)
                    {
                        // Each allocation keeps the original's order item and product and takes
                        // the balance set for this target, so the raw material commitment can be
                        // divided between the targets.
                        var alocacao = new clsOrdem_Producao_Alocacao(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        alocacao.Ordem_Producao_Programacao = programacao;
                        alocacao.Ordem_Producao_Item = mp.Alocacao_Original.Ordem_Producao_Item;
                        alocacao.Produto = mp.Alocacao_Original.Produto;
                        alocacao.Saldo_Alocado = mp.Saldo_Alocado;
                        alocacao.Inserir();
                    }
                }

                //Exclui programação de origem:
                var excluir = Ordem_Producao_Programacao.Excluir_Programacao(split.Programacao_Original, objConexao);
                // The original is deleted last, after every target exists. A refusal at that
                // point, such as a posted status or picking in progress, is returned after the
                // rollback undoes all the inserts.
                if (excluir != null)
                {
                    objConexao.Transacao_Rollback();
                    // This closes the connection even when the caller supplied it.
                    objConexao.Fechar();
                    return excluir;
                }

                //Salva:
                objConexao.Transacao_Commit(false);

                if (conexaoInterna)
                    objConexao.Fechar();

                return null;
            }
            catch (Exception t)
            {
                // With a caller's connection nothing is rolled back here. The exception is
                // returned, and the caller's transaction handling decides what happens next.
                if (objConexao != null && conexaoInterna) objConexao.Fechar_e_Rollback();
                return t;
            }
        }
        /// <summary>
        /// Replaces two or more programmings with one new programming. The new programming is
        /// inserted first, together with the entries and allocations from
        /// merge.Programacao_Destino. Each source is then deleted through Excluir_Programacao on
        /// the same connection, and the first refusal rolls back and returns that error.
        /// </summary>
        public static Exception Juntar_Programacao(BriveVan.Negocios.Producao.OP_Programacao.MergeSplit.Merge merge, ConexaoSqlClient objConexao = null)
        {
            // At least two sources are needed. The first source supplies every header field of the
            // merged programming except quantity and sequence.
            if (merge.Programacoes_Originais.Count < 2)
                return new MensagemInformativa_Exception("É necessário especificar duas ou mais programações de origem para efetuar a junção.");

            bool conexaoInterna = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    conexaoInterna = true;
                }

                // As in Dividir_Programacao, the insert and all source deletions share this one
                // transaction on the same connection.
                objConexao.Transacao_Begin();

                //programação de destino:
                var programacao = new clsOrdem_Producao_Programacao(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // Index 0 exists because the count check above requires at least two sources.
                programacao.Data_Previsao_Conclusao = merge.Programacoes_Originais[0].Data_Previsao_Conclusao;
                programacao.Data_Previsao_Inicio = merge.Programacoes_Originais[0].Data_Previsao_Inicio;
                programacao.Lote_Previsto = merge.Programacoes_Originais[0].Lote_Previsto;
                programacao.Observacoes = merge.Programacoes_Originais[0].Observacoes;
                programacao.Ordem_Producao = merge.Programacoes_Originais[0].Ordem_Producao;
                // Quantity and sequence come from merge.Programacao_Destino and are not taken from
                // the sources.
                programacao.Quantidade = merge.Programacao_Destino.Quantidade;
                programacao.Sequencia = merge.Programacao_Destino.Sequencia;
                programacao.Tipo_Movimento_Transf_Entrada = merge.Programacoes_Originais[0].Tipo_Movimento_Transf_Entrada;
                programacao.Tipo_Movimento_Transf_Saida = merge.Programacoes_Originais[0].Tipo_Movimento_Transf_Saida;
                programacao.Tipo_Programacao = merge.Programacoes_Originais[0].Tipo_Programacao;
                programacao.Inserir();

                //Salva os apontamentos:
                foreach (var apontamentoDestino in merge.Programacao_Destino.Apontamentos)
                {
                    // Entries are built as in Dividir_Programacao. Fixed fields come from the
                    // original entry; date, times and quantity come from the merge data; every
                    // entry is unfinished and its equipment not stopped.
                    var apontamento = new clsApontamento(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    apontamento.Data_Apotamento = apontamentoDestino.Data_Apontamento;
                    apontamento.Produto = apontamentoDestino.Apontamento_Original.Produto;
                    apontamento.Ordem_Producao_Programacao = programacao;
                    apontamento.Operador = apontamentoDestino.Apontamento_Original.Operador;
                    apontamento.Operacao_Fabril = apontamentoDestino.Apontamento_Original.Operacao_Fabril;
                    apontamento.Equipamento = apontamentoDestino.Apontamento_Original.Equipamento;
                    apontamento.Codigo_Atividade_Rota = apontamentoDestino.Apontamento_Original.Codigo_Atividade_Rota;
                    apontamento.Tempo_Producao_Padrao = apontamentoDestino.Apontamento_Original.Tempo_Producao_Padrao;
                    apontamento.Tempo_Producao = apontamentoDestino.Tempo_Producao;
                    apontamento.Tempo_Setup = apontamentoDestino.Tempo_Setup;
                    apontamento.Tempo_Retrabalho = apontamentoDestino.Tempo_Retrabalho;
                    apontamento.Tempo_Nao_Produtivo = apontamentoDestino.Tempo_Nao_Produtivo;
                    apontamento.Concluido = false;
                    apontamento.Quantidade = apontamentoDestino.Quantidade;
                    apontamento.Sequencia_Rota = apontamentoDestino.Apontamento_Original.Sequencia_Rota;
                    apontamento.Equipamento_Parado = false;
                    apontamento.Inserir(false);
                }

                //Salva previsões de materia prima:
                foreach (var mp in merge.Programacao_Destino.Materias_Prima_Alocadas)
                {
                    // Each allocation keeps the original order item and product and takes the
                    // balance chosen for the merged programming.
                    var alocacao = new clsOrdem_Producao_Alocacao(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    alocacao.Ordem_Producao_Programacao = programacao;
                    alocacao.Ordem_Producao_Item = mp.Alocacao_Original.Ordem_Producao_Item;
                    alocacao.Produto = mp.Alocacao_Original.Produto;
                    alocacao.Saldo_Alocado = mp.Saldo_Alocado;
                    alocacao.Inserir();
                }

                //Excluir programações:
                foreach (var programacaoOrigem in merge.Programacoes_Originais)
                {
                    //Exclui programação:
                    var excluir = Ordem_Producao_Programacao.Excluir_Programacao(programacaoOrigem, objConexao);
                    // Sources are deleted one at a time. If the second is refused after the first
                    // succeeded, the rollback also undoes the first deletion and the new
                    // programming.
                    if (excluir != null)
                    {
                        objConexao.Transacao_Rollback();
                        objConexao.Fechar();
                        return excluir;
                    }
                }

                //Salva:
                objConexao.Transacao_Commit(false);

                if (conexaoInterna)
                    objConexao.Fechar();

                return null;
            }
            catch (Exception t)
            {
                if (objConexao != null && conexaoInterna) objConexao.Fechar_e_Rollback();
                return t;
            }
        }

        /// <summary>
        /// Recupera todos os parâmetros necessários para a baixa da programação:
        /// </summary>
        /// <returns></returns>
        public static Exception Requisitar_Baixa_da_Programacao(clsOrdem_Producao_Programacao programacao, out ParametrosBaixa baixa, ConexaoSqlClient objConexao = null)
        {
            // Loads a programming by ID and Pkey and builds its posting parameters through the
            // ParametrosBaixa constructor. When the programming does not load, baixa is null and
            // an exception is returned. Otherwise baixa carries the loaded parameters, plus the
            // raw material lines when the configuration fixes the cost type.
            bool conexaoInterna = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    conexaoInterna = true;
                }

                var programacao2 = new clsOrdem_Producao_Programacao(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                programacao2.ID = programacao.ID;
                programacao2.Pkey = programacao.Pkey;

                // Unlike the instance constructor, this method checks the result of Carregar and
                // rejects a programming that does not load.
                if (!programacao2.Carregar())
                {
                    baixa = null;
                    return new Exception("Programação Inválida");
                }

                // The parameters are built from the caller's Pkey and the product of the freshly
                // loaded order.
                baixa = new ParametrosBaixa(objConexao, programacao.Pkey, programacao2.Ordem_Producao.Produto_ID);

                // No transaction is opened here, so only the connection needs closing.
                if (conexaoInterna) objConexao.Fechar();
                return null;
            }
            catch (Exception e)
            {
                // An out parameter has to be assigned on every path, so the catch sets baixa to
                // null before returning the exception.
                if (objConexao != null && conexaoInterna) objConexao.Fechar();
                baixa = null;
                return e;
            }
        }

        #region *** Coletor - Pegar Dados:
  
        /// <summary>
        /// Blocks data collection for the programming. The collector message goes to the procedure,
        /// and the reason goes only into the audit event text.
        /// </summary>
        public static Exception Suspender_Modulo_Coletor(string sLog_Fonte, clsOrdem_Producao_Programacao programacao, string observacoes_coletor, string sMotivo_Suspensao, ConexaoSqlClient objConexao = null)
        {
            return _Suspender_Modulo_Coletor(sLog_Fonte, programacao, true, observacoes_coletor, sMotivo_Suspensao, objConexao);
        }
        /// <summary>
        /// Releases data collection. Empty strings stand in for the message and the reason, and the
        /// release event records only the ID and the sequence.
        /// </summary>
        public static Exception Liberar_Modulo_Coletor(string sLog_Fonte, clsOrdem_Producao_Programacao programacao, ConexaoSqlClient objConexao = null)
        {
            return _Suspender_Modulo_Coletor(sLog_Fonte, programacao, false, string.Empty, string.Empty, objConexao);
        }

        /// <summary>
        /// Shared body for blocking and releasing. It reloads the programming, runs the block
        /// procedure with the flag and the message, writes the matching audit event, and commits
        /// both in one transaction. Unlike most methods here, exceptions are rethrown to the caller
        /// instead of returned.
        /// </summary>
        private static Exception _Suspender_Modulo_Coletor(string sLog_Fonte, clsOrdem_Producao_Programacao programacao, bool bloquear, string observacoes_coletor, string sMotivo_Suspensao, ConexaoSqlClient objConexao = null)
        {
            // Stays null on every path that does not throw, so a successful call returns null.
            Exception excecao = null;
            bool conexaoInterna = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    conexaoInterna = true;
                }

                var prog = new clsOrdem_Producao_Programacao(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                prog.ID = programacao.ID;
                prog.Pkey = programacao.Pkey;

                // The ID and Pkey check happens after the connection is opened. An early return
                // here leaves an internally opened connection for finally to close.
                if (programacao.ID == Int32.MinValue && String.IsNullOrWhiteSpace(programacao.Pkey))
                {
                    return new Exception($"Programação não encontrada ID: {programacao.ID} | Pkey: {programacao.Pkey}");
                }

                // Loading supplies the sequence and the order used in the audit text and the event
                // keys below.
                prog.Carregar();

                Stored_Procedure prc = new Stored_Procedure("sp_Ordem_Producao_Programacao__Suspender_Modulo_Coletor");
                prc.Adicionar_Parametro("@prom_id", System.Data.SqlDbType.Int, prog.ID, false);
                // A bit value of true blocks and false releases. The memo is passed as given,
                // which is empty on release.
                prc.Adicionar_Parametro("@prom_coletor_bloqueado", System.Data.SqlDbType.Bit, bloquear);
                prc.Adicionar_Parametro("@prom_coletor_bloqueado_memo", System.Data.SqlDbType.VarChar, observacoes_coletor);
                // The blocking procedure and the audit event share one transaction, so a block is
                // never recorded without its event.
                objConexao.Transacao_Begin();
                objConexao.Executar_Stored_Procedure(prc);

                // The event type and its text follow the direction of the call: a block records
                // the reason and the collector message, a release only the ID and the sequence.
                Eventos.eEventos evento;
                String obs;
                if (bloquear)
                {
                    evento = Eventos.eEventos.Apontamento_Coletor_Suspender;
                    // For ID 15, sequence 2, reason "falta" and message "aguarde", the text reads
                    // Prom_ID: 15 | Sequ: 2 | Motivo: falta | Mensagem no Coletor: aguarde.
                    obs = $"Prom_ID: {prog.ID} | Sequ: {prog.Sequencia} | Motivo: {sMotivo_Suspensao} | Mensagem no Coletor: {observacoes_coletor}";
                }
                else
                {
                    evento = Eventos.eEventos.Apontamento_Coletor_Liberar;
                    obs = $"Prom_ID: {prog.ID} | Sequ: {prog.Sequencia}";
                }

                // The event is written on the same connection, inside the transaction, keyed by
                // the order number and the order ID.
                BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(objConexao, evento, sLog_Fonte, prog.Ordem_Producao.Numero, prog.Ordem_Producao.ID.ToString(), obs);
                objConexao.Transacao_Commit(false);

                return excecao;
            }
            catch
            {
                // A bare throw keeps the original stack trace, and finally still runs as the
                // exception leaves the method.
                throw;
            }
            finally
            {
                // Finally rolls back and closes only connections this method opened and that are
                // still open.
                if (conexaoInterna)
                {
                    // For a connection opened here this is the only cleanup, covering both success
                    // and rethrown failure. A caller's connection is never touched.
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar_e_Rollback();
                }
            }
        }

        public static Exception Transferir_Apontamentos(clsOrdem_Producao_Programacao origem, clsOrdem_Producao_Programacao destino, ConexaoSqlClient objConexao = null)
        {
            Exception excecao = null;
            bool conexaoInterna = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    conexaoInterna = true;
                }

                // No entries are moved. The call only opens and then closes a connection.
                return excecao;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (conexaoInterna)
                {
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar_e_Rollback();
                }
            }
        }
        #endregion

        #region *** Baixas:
        /// <summary>
        /// Produz a programação:
        /// </summary>
        /// <param name="parametrosBaixa"></param>
        /// <param name="objConexao"></param>
        /// <returns></returns>
        public static Exception Produzir(ParametrosBaixa parametrosBaixa, ConexaoSqlClient objConexao = null)
        {
            // Posts a validated programming. When the entry movement type moves stock, it opens a
            // transaction and moves each used raw material out of the WIP storeroom. It then
            // enters the finished good into the finished goods storeroom at a cost derived from
            // those movements, and records the per item and per programming completion through
            // stored procedures. A movement error stops the loop, the transaction is rolled back
            // and the error is returned. The flag is set only after Transacao_Begin.
            bool transacao = false;
            Exception erro = null;
            bool conexaoInterna = false;

            try
            {
                // Posting requires a prior successful Validar, or a forced Validar(true).
                if (!parametrosBaixa.Baixa_Validada) return new Exception("A baixa informada não se encontra validada.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    conexaoInterna = true;
                }

                //[2024-02-28] Como se depende de outros parâmetros de custeio à parte do tipo de movimento em si, vamos utilizar um procedimento alternativo:
                clsTipo_Movimento movOrigem = new clsTipo_Movimento(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // The order's entry movement type is loaded first because it selects the posting
                // path and also becomes the movement type of the finished good entry.
                movOrigem.Pkey = parametrosBaixa.OP_pror_entrada_moty_fkey;
                movOrigem.Carregar();
                // When the entry movement type does not move stock, the completion is recorded by
                // a procedure alone. No transaction is opened and no quarantine or cost logic
                // runs.
                if (movOrigem.Movimenta_Estoque == false)
                {
                    // An exception from this procedure is caught below and returned. transacao is
                    // still false at that point, so the catch does not roll anything back.
                    _Produzir_Baixar_Sem_Mov_Estoque(objConexao, parametrosBaixa);
                    return null;
                }

                // The order's output movement type is used for every raw material movement.
                clsTipo_Movimento movDestino = new clsTipo_Movimento(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                movDestino.Pkey = parametrosBaixa.OP_pror_saida_moty_fkey;
                movDestino.Carregar();

                // Quarantine redirection applies only when the order does not ignore quarantine,
                // the order type enables it and the finished goods storeroom requires it. If no
                // quarantine storeroom exists, the original storeroom is kept.
                if (!parametrosBaixa.OP_pror_ignorar_quarentena)
                {
                    if (parametrosBaixa.OP_poty_habilitar_quarentena)
                    {
                        // This storeroom is loaded only to read its quarantine requirement. The
                        // storeroom actually used is loaded again below from the key, which may
                        // have been replaced.
                        clsAlmoxarifado almxPA_Quarentena = new clsAlmoxarifado(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        almxPA_Quarentena.Pkey = parametrosBaixa.OP_pror_pa_almx_fkey;
                        almxPA_Quarentena.Carregar();

                        if (almxPA_Quarentena.Exige_Passagem_Quarentena)
                        {
                            var almoxQuarentena = clsAlmoxarifado.Pegar_Almoxarifado_Quarentena(objConexao);
                            // This overwrites the caller's parameters object, so the quarantine
                            // storeroom stays in effect if the same object is posted again.
                            if (almoxQuarentena != null) parametrosBaixa.OP_pror_pa_almx_fkey = almoxQuarentena.Pkey;
                        }
                    }
                }


                // WIP is where the raw materials are taken from and where their average cost is
                // read.
                clsAlmoxarifado almxWIP = new clsAlmoxarifado(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                almxWIP.Pkey = parametrosBaixa.OP_pror_wip_almx_fkey;
                almxWIP.Carregar();

                // Loaded after the quarantine step, so it is the quarantine storeroom whenever the
                // redirection happened.
                clsAlmoxarifado almxPA = new clsAlmoxarifado(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                almxPA.Pkey = parametrosBaixa.OP_pror_pa_almx_fkey;
                almxPA.Carregar();

                bool MP_baixada_por_CustoMedio = false;
                // Manual costing still values the raw materials at average cost. Only the finished
                // good gets the typed unit cost.
                if (parametrosBaixa.Tipo_Custo == ParametrosBaixa.eTipo_Baixa.Por_Custo_Medio || parametrosBaixa.Tipo_Custo == ParametrosBaixa.eTipo_Baixa.Manual)
                    MP_baixada_por_CustoMedio = true;

                // The transaction begins only after all the lookups above, so a failure while
                // loading types or storerooms leaves nothing to roll back.
                objConexao.Transacao_Begin();
                transacao = true;

                if (parametrosBaixa.Materias_Prima != null)
                {

                    // Observation text shared by the raw material and finished good movements: the
                    // programming date formatted dd/MM/yyyy followed by its sequence.
                    string obs = $"Programação: {parametrosBaixa.Prom_regi_date:dd/MM/yyyy} Sequencia: {parametrosBaixa.Prom_qty_sequencia}";
                    // Adds up the rounded raw material cost, which becomes the numerator of the
                    // finished good unit cost. A negative quantity to produce skips every movement
                    // and the completion record, leaving erro null, so the empty transaction is
                    // committed.
                    decimal custoTotalMP = 0M;

                    //Movimenta Matéria Prima:
                    if (parametrosBaixa.Qtde_a_Produzir >= 0)
                    {
                        // Despite the MP in its name, this receives the finished good kardex from
                        // movPA further down.
                        clsKardex kardexMP = null;

                        //Só baixa a matéria prima caso a quantidade seja diferente de zero:
                        if (!(parametrosBaixa.Qtde_a_Produzir == 0M && parametrosBaixa.Qtde_Perdida == 0M))
                        {
                            #region *** Movimenta MP:
                            // With zero produced but some quantity lost, raw materials are still
                            // consumed, and a finished good movement with quantity zero follows,
                            // at cost zero unless costing is manual.
                            foreach (var mp in parametrosBaixa.Materias_Prima)
                            {
                                // Lines with zero or negative used quantity are skipped. They get
                                // no stock movement and no per item completion record.
                                if (mp.GridCol_Qtde_Utilizada > 0)
                                {
                                    // A product holding only its Pkey is enough for the average
                                    // cost lookup and for loading the replacement cost attribute.
                                    clsProduto prodMP = new clsProduto(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                    prodMP.Pkey = mp.GridCol_Prod_Pkey;
                                    decimal custo_unitario_mp = 0;
                                    // Any cost type other than average or manual loads
                                    // Custo_Reposicao from the product. The average path reads WIP
                                    // at the date from Pegar_Data_Conclusao_Ajustada.
                                    if (MP_baixada_por_CustoMedio)
                                        custo_unitario_mp = almxWIP.Pegar_Custo_Medio(parametrosBaixa.Pegar_Data_Conclusao_Ajustada(objConexao), prodMP);
                                    else
                                    {
                                        prodMP.Carregar_Atributo(prodMP, nameof(clsProduto.Custo_Reposicao));
                                        custo_unitario_mp = prodMP.Custo_Reposicao;
                                    }

                                    Estoque.Movimentacao.Parametros param = new Estoque.Movimentacao.Parametros();
                                    param.Produto_ID = mp.GridCol_Prod_Pkey;
                                    // A detached storeroom carrying only the ID and Pkey of the
                                    // loaded WIP storeroom is passed to the movement.
                                    param.Almoxarifado = new clsAlmoxarifado(null) { ID = almxWIP.ID, Pkey = almxWIP.Pkey };
                                    param.Documento = parametrosBaixa.OP_Numero;
                                    param.Observacoes = obs;
                                    param.Custo = custo_unitario_mp;
                                    param.Data_Movimento = parametrosBaixa.Data_Conclusao;
                                    param.Hora_Movimento = DateTime.MinValue;
                                    // Raw materials leave through the output movement type, while
                                    // the finished good enters below through the entry type.
                                    param.Tipo_Movimento = movDestino;
                                    param.Quantidade = mp.GridCol_Qtde_Utilizada;

                                    // Each raw material line adds quantity times unit cost rounded
                                    // to 4 places, so 3 units at 1.23456 add 3.7037. The rounding
                                    // is done per line, so the total can differ from rounding the
                                    // grand sum once.
                                    custoTotalMP += Math.Round(param.Quantidade * param.Custo, 4, MidpointRounding.AwayFromZero);

                                    //Dados da origem (programação da produção):
                                    clsKardex_Origem origem = new clsKardex_Origem(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                    // The kardex origin links each movement to this programming
                                    // and its order by keys only, using objects built without a
                                    // session.
                                    origem.Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao(null) { ID = parametrosBaixa.Prom_ID, Pkey = parametrosBaixa.Prom_Pkey };
                                    origem.Ordem_Producao = new clsOrdem_Producao(null) { ID = parametrosBaixa.OP_pror_id, Pkey = parametrosBaixa.OP_pror_pkey, Numero = parametrosBaixa.OP_Numero };
                                    param.Documento_Origem = origem;

                                    //Movimenta:
                                    clsKardex kardex;
                                    Estoque.Movimentacao movMP = new Estoque.Movimentacao(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                    // The kardex returned here is used for lot association before
                                    // the error is checked, so a failed movement reaches the lot
                                    // loop with whatever kardex the call left behind.
                                    erro = movMP.Movimentar(param, out kardex);

                                    if (mp.GridCol_Picking_Lotes.Count > 0)
                                    {
                                        // Each picked lot loaded by Carregar_Itens is linked to
                                        // this raw material's kardex with its lot number and
                                        // picked quantity, dated at the movement date.
                                        foreach (var lot in mp.GridCol_Picking_Lotes)
                                        {
                                            kardex.Associar_Lote(param.Data_Movimento, new clsLote(null) { Produto = new clsProduto(null) { Pkey = mp.GridCol_Prod_Pkey }, Numero = lot.Lote_Numero }, lot.Lote_Qtde, false);
                                        }
                                    }

                                    //Se ocorreu um erro, encerra a baixa da OP:
                                    if (erro != null)
                                    {
                                        // Stopping at the first failed movement leaves erro set,
                                        // so the finished good entry and the completion record are
                                        // skipped and the transaction is rolled back at the end.
                                        break;
                                    }
                                    else
                                    {
                                        // The per item record stores the raw material kardex ID,
                                        // the used quantity, the deviation and the unit cost.
                                        // Estornar_Producao later reads the kardex ID back to
                                        // remove the lot links.
                                        Stored_Procedure prc = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Registrar_Baixa_Item");
                                        prc.Adicionar_Parametro("@prhy_id", System.Data.SqlDbType.Int, mp.GridCol_prhy_id);
                                        prc.Adicionar_Parametro("@prhy_baixa_kard_fkey", System.Data.SqlDbType.Int, kardex.ID);
                                        prc.Adicionar_Parametro("@prhy_saldo_utilizado", System.Data.SqlDbType.Decimal, mp.GridCol_Qtde_Utilizada);
                                        // GridCol_Qtde_Desvio is used minus allocated, so 12 used
                                        // against 10 allocated stores 2, and 8 used stores -2.
                                        prc.Adicionar_Parametro("@prhy_saldo_desvio", System.Data.SqlDbType.Decimal, mp.GridCol_Qtde_Desvio);
                                        prc.Adicionar_Parametro("@prhy_custo", System.Data.SqlDbType.Decimal, custo_unitario_mp);
                                        objConexao.Executar_Stored_Procedure(prc);
                                    }
                                }
                            }
                            #endregion
                            
                            //Movimenta Produto Acabado:
                            if (erro == null)
                            {
                                // Finished good unit cost. Example: a raw material total of
                                // 37.0370 over 10 produced gives 3.7037. Manual costing ignores
                                // the total and uses the typed unit cost, and zero produced gives
                                // zero, so there is no division by zero.
                                decimal custoTotalPA;
                                if (parametrosBaixa.Tipo_Custo == ParametrosBaixa.eTipo_Baixa.Manual)
                                    custoTotalPA = parametrosBaixa.Custo_Unitario_Manual;
                                else if (parametrosBaixa.Qtde_a_Produzir == 0M)
                                    custoTotalPA = 0M;
                                else
                                    custoTotalPA = Math.Round(custoTotalMP / parametrosBaixa.Qtde_a_Produzir, 4, MidpointRounding.AwayFromZero);

                                //Monta os parâmetros a partir da programação:
                                Estoque.Movimentacao.Parametros param = new Estoque.Movimentacao.Parametros();
                                // The produced item is the product key the parameters were built
                                // with, which Requisitar_Baixa_da_Programacao takes from the
                                // loaded order.
                                param.Produto_ID = parametrosBaixa.Item_Fabricado_Prod_Pkey;
                                // almxPA is the quarantine storeroom when the redirection above
                                // applied.
                                param.Almoxarifado = new clsAlmoxarifado(null) { ID = almxPA.ID, Pkey = almxPA.Pkey };
                                param.Documento = parametrosBaixa.OP_Numero;
                                param.Observacoes = obs;
                                param.Custo = custoTotalPA;
                                param.Data_Movimento = parametrosBaixa.Data_Conclusao;
                                param.Hora_Movimento = DateTime.MinValue;
                                param.Tipo_Movimento = movOrigem;
                                // Only the good quantity enters stock. Qtde_Perdida is passed to
                                // the completion procedure but is never moved.
                                param.Quantidade = parametrosBaixa.Qtde_a_Produzir;

                                //Dados da origem (programação da produção):
                                clsKardex_Origem origem = new clsKardex_Origem(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                origem.Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao(null) { ID = parametrosBaixa.Prom_ID, Pkey = parametrosBaixa.Prom_Pkey };
                                origem.Ordem_Producao = new clsOrdem_Producao(null) { ID = parametrosBaixa.OP_pror_id, Pkey = parametrosBaixa.OP_pror_pkey, Numero = parametrosBaixa.OP_Numero };
                                param.Documento_Origem = origem;

                                //Movimenta:
                                Estoque.Movimentacao movPA = new Estoque.Movimentacao(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                // A failure here leaves erro set, which skips the completion
                                // record and rolls back the raw material movements already made.
                                erro = movPA.Movimentar(param, out kardexMP);
                            }

                        }

                        //Se ocorreu um erro, encerra a baixa dos lotes:
                        if (erro == null)
                        {
                            // Runs only when every movement succeeded, or when none was needed
                            // because both quantities were zero.
                            Stored_Procedure prc = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Registrar_Baixa_PA");
                            prc.Adicionar_Parametro("@prom_id", System.Data.SqlDbType.Int, parametrosBaixa.Prom_ID);
                            prc.Adicionar_Parametro("@prom_qty_produzido", System.Data.SqlDbType.Decimal, parametrosBaixa.Qtde_a_Produzir);
                            prc.Adicionar_Parametro("@prom_qty_perdido", System.Data.SqlDbType.Decimal, parametrosBaixa.Qtde_Perdida);
                            prc.Adicionar_Parametro("@prom_end__date", System.Data.SqlDbType.Date, parametrosBaixa.Data_Conclusao);
                            // Records whether raw materials were valued at average cost, which is
                            // also true under manual costing.
                            prc.Adicionar_Parametro("@prom_baseado_custo_medio", System.Data.SqlDbType.Bit, MP_baixada_por_CustoMedio);
                            // The manual unit cost is passed for every cost type. Outside manual
                            // costing it is whatever the parameters hold, 0 by default.
                            prc.Adicionar_Parametro("@prom_custo_unitario_manual", System.Data.SqlDbType.Money, parametrosBaixa.Custo_Unitario_Manual);
                            // The completion record keeps the finished good's kardex ID when one
                            // was created. It stays DBNull when no movement happened because both
                            // quantities were zero.
                            if (kardexMP != null)
                                prc.Adicionar_Parametro("@prom_kard_fkey", System.Data.SqlDbType.Int, kardexMP.ID);
                            else
                                prc.Adicionar_Parametro("@prom_kard_fkey", System.Data.SqlDbType.Int, DBNull.Value);
                            objConexao.Executar_Stored_Procedure(prc);

                            var prog = new clsOrdem_Producao_Programacao(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                            prog.ID = parametrosBaixa.Prom_ID;
                            // The deviation balance is recomputed from the records just written,
                            // so it has to run after the completion procedure above.
                            prog.Apurar_Saldo_Desvio();

                        }
                    }
                }

                // The transaction is committed or rolled back here. The connection is closed in
                // finally only when this method opened it.
                if (erro == null)
                    objConexao.Transacao_Commit(false);
                else
                    objConexao.Transacao_Rollback();

                return erro;
            }
            catch (Exception e)
            {
                // Rolls back only if the transaction was begun. An exception before
                // Transacao_Begin has nothing to undo.
                if (transacao) objConexao.Transacao_Rollback();
                return e;
            }
            finally
            {
                if (conexaoInterna)
                {
                    // A caller's connection is left open in whatever transaction state this method
                    // reached: committed, or rolled back.
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar_e_Rollback();
                }
            }
        }

        /// <summary>
        /// Posts a programming whose entry movement type does not move stock. Only the programming
        /// ID, the produced and lost quantities and the date reach the procedure; raw materials,
        /// costs and lots are not used.
        /// </summary>
        private static void _Produzir_Baixar_Sem_Mov_Estoque(ConexaoSqlClient objConexao, ParametrosBaixa parametrosBaixa)
        {
            Stored_Procedure prc = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Produzir_Baixar_Sem_Mov_Estoque");
            prc.Adicionar_Parametro("@prom_id", SqlDbType.Int, parametrosBaixa.Prom_ID);
            prc.Adicionar_Parametro("@Qtde_Produzida", SqlDbType.Decimal, parametrosBaixa.Qtde_a_Produzir);
            prc.Adicionar_Parametro("@Qtde_Perdida", SqlDbType.Decimal, parametrosBaixa.Qtde_Perdida);
            // The completion date is cut to midnight with .Date before it is passed as a DateTime.
            prc.Adicionar_Parametro("@Data_Producao", SqlDbType.DateTime, parametrosBaixa.Data_Conclusao.Date);
            objConexao.Executar_Stored_Procedure(prc);
        }

        /// <summary>
        /// Estorna a programação caso baixada:
        /// </summary>
        /// <returns></returns>
        public static Exception Estornar_Producao(clsOrdem_Producao_Programacao programacao, ConexaoSqlClient objConexao = null)
        {
            // Reverses a posted programming that is not a romaneio. It reads the posted item rows
            // and mirrors each raw material kardex with a cancelling movement. It then removes
            // that kardex's lot links and deletes or resets the item record. Next it cancels the
            // finished good entry and finally resets the programming's quantities through a
            // procedure, all in one transaction.
            bool transacao = false;
            Exception erro = null;
            bool conexaoInterna = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    conexaoInterna = true;
                }

                var programacao2 = new clsOrdem_Producao_Programacao(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                programacao2.ID = programacao.ID;
                programacao2.Pkey = programacao.Pkey;

                if (programacao.ID == Int32.MinValue && String.IsNullOrWhiteSpace(programacao.Pkey))
                {
                    return new MensagemInformativa_Exception($"Programação não encontrada ID: {programacao.ID} | Pkey: {programacao.Pkey}");
                }

                // The loaded copy supplies the type, completion date, order, entry kardex and
                // stored quantities used in the rest of the method.
                programacao2.Carregar();

                // Romaneio programmings are reversed through the invoice they are linked to, and
                // only programmings already posted can be reversed.
                if (programacao2.Tipo_Programacao == clsOrdem_Producao_Programacao.eTipo.Programacao_por_Romaneio)
                    return new MensagemInformativa_Exception("As programações por Romaneio devem ser estornadas na Nota Fiscal à qual foram vinculadas, e não diretamente na Ordem de Produção.");

                // DateTime.MinValue marks a programming that was never posted. Any other
                // completion date allows the reversal.
                if (programacao2.Data_Conclusao == DateTime.MinValue)
                    return new MensagemInformativa_Exception("Apenas programações concluídas (baixadas) podem ser canceladas (estornadas).");

                objConexao.Transacao_Begin();
                transacao = true;

                #region *** Processamentos:
                // Reads the posted item rows of the programming. Each row carries the raw material
                // kardex fields needed to rebuild the movement, along with the keys of the item
                // record.
                var prc = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Estornar_Producao_Pegar_Itens");
                // Pkey must parse as a Guid, or the constructor throws and the exception is
                // returned.
                prc.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, new Guid(programacao2.Pkey));
                objConexao.Carregar_Stored_Procedure(prc);

                #region *** Movimenta Estoque:
                // Each posted raw material kardex is mirrored as a cancelling movement. After that
                // its lots are unlinked, and its item record is either deleted when it had no
                // order item or reset.
                foreach (DataRow dr in prc.Retorno_DataSet.Tables[0].Rows)
                {
                    // Rows with no kardex product have no raw material movement to reverse. They
                    // are skipped entirely, including their item record.
                    if (!dr["kard_prod_fkey"].Equals(DBNull.Value))
                    {
                        //Monta os parâmetros a partir da programação:
                        Estoque.Movimentacao.Parametros param = new Estoque.Movimentacao.Parametros();
                        // Every field copies the original kardex, so the cancelling movement has
                        // the same product, storeroom, document, cost, date and quantity, and
                        // differs only by Movimento_de_Cancelamento.
                        param.Produto_ID = dr["kard_prod_fkey"].ToString();
                        param.Almoxarifado = new clsAlmoxarifado(null) { ID = Convert.ToInt32(dr["almx_id"]), Pkey = dr["almx_pkey"].ToString() };
                        param.Documento = dr["kard_docu_numb"].ToString();
                        param.Observacoes = dr["kard_memo"].ToString();
                        param.Custo = Convert.ToDecimal(dr["kard_custo"]);
                        param.Data_Movimento = Convert.ToDateTime(dr["kard_data"]);
                        // kard_data is used for both date and time, which keeps the time of the
                        // original movement.
                        param.Hora_Movimento = Convert.ToDateTime(dr["kard_data"]);
                        // A movement type holding only its keys, built without a session, is
                        // enough for the cancelling movement.
                        param.Tipo_Movimento = new clsTipo_Movimento(null) { ID = Convert.ToInt32(dr["moty_id"]), Pkey = dr["moty_pkey"].ToString() };
                        param.Quantidade = Convert.ToDecimal(dr["kard_qtde"]);

                        //Dados da origem (programação da produção):
                        clsKardex_Origem origem = new clsKardex_Origem(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        origem.Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao(null) { ID = programacao2.ID, Pkey = programacao2.Pkey };
                        origem.Ordem_Producao = new clsOrdem_Producao(null) { ID = programacao2.Ordem_Producao.ID, Pkey = programacao2.Ordem_Producao.Pkey, Numero = programacao2.Ordem_Producao.Numero };
                        param.Documento_Origem = origem;
                        param.Movimento_de_Cancelamento = true;

                        // Moviementa o estoque de baixa:
                        clsKardex Kardex;
                        Estoque.Movimentacao movimentar = new Estoque.Movimentacao(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        erro = movimentar.Movimentar(param, out Kardex);

                        // The first failed reversal stops the loop. Movements already reversed are
                        // undone by the rollback at the end.
                        if (erro != null)
                        {
                            break;
                        }
                        else
                        {
                            clsKardex key = new clsKardex(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                            // key is the original raw material kardex taken from the item record,
                            // not the cancelling movement just created, and its lot links are the
                            // ones removed.
                            key.ID = dr["prhy_baixa_kard_fkey"].ToString();

                            //Exclui os vínculos com lote:
                            key.Excluir_Lotes();

                            //Exclui as baixas de itens do MP:
                            if (dr["prhy_poit_fkey"].Equals(DBNull.Value))
                            {
                                //Correção do bug que não apagava das prhy avuslos que não estavam vinculados à uma poit:
                                prc = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Estornar_Producao_Excluir_Prhy_Avulso");
                                // Item records with no order item are deleted outright. Records
                                // tied to an order item go to the update procedure in the other
                                // branch instead of being deleted.
                                prc.Adicionar_Parametro("@prhy_pkey", SqlDbType.UniqueIdentifier, new Guid(dr["prhy_pkey"].ToString()));
                                objConexao.Executar_Stored_Procedure(prc);
                            }
                            else
                            {
                                prc = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Estornar_Producao_Atualizar_Prhy");
                                prc.Adicionar_Parametro("@prhy_pkey", SqlDbType.UniqueIdentifier, new Guid(dr["prhy_pkey"].ToString()));
                                objConexao.Executar_Stored_Procedure(prc);
                            }
                        }
                    }
                }

                //Se não ocorreu nenhum erro, encerra a movimentação do kardex:
                if (erro == null)
                {
                    // The finished good entry is reversed only after every raw material was
                    // reversed, and only if an entry kardex exists.
                    if (programacao2.Kardex_Entrada != null)
                    {
                        //Monta os parâmetros a partir da programação:
                        Estoque.Movimentacao.Parametros param = new Estoque.Movimentacao.Parametros();
                        // The finished good product comes from the order, and every other field is
                        // copied from the entry kardex.
                        param.Produto_ID = programacao2.Ordem_Producao.Produto_ID;
                        param.Almoxarifado = new clsAlmoxarifado(null) { ID = programacao2.Kardex_Entrada.Almoxarifado.ID, Pkey = programacao2.Kardex_Entrada.Almoxarifado.Pkey };
                        param.Documento = programacao2.Kardex_Entrada.Documento;
                        param.Observacoes = programacao2.Kardex_Entrada.Observacoes;
                        param.Custo = programacao2.Kardex_Entrada.Custo_Movimento;
                        param.Data_Movimento = programacao2.Kardex_Entrada.Data_Movimento;
                        param.Hora_Movimento = programacao2.Kardex_Entrada.Data_Movimento;
                        param.Tipo_Movimento = new clsTipo_Movimento(null) { ID = programacao2.Kardex_Entrada.Tipo_Movimento.ID, Pkey = programacao2.Kardex_Entrada.Tipo_Movimento.Pkey };
                        param.Quantidade = programacao2.Kardex_Entrada.Quantidade;
                        param.Movimento_de_Cancelamento = true;

                        //Dados da origem (programação da produção):
                        clsKardex_Origem origem = new clsKardex_Origem(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        origem.Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao(null) { ID = programacao2.ID, Pkey = programacao2.Pkey };
                        origem.Ordem_Producao = new clsOrdem_Producao(null) { ID = programacao2.Ordem_Producao.ID, Pkey = programacao2.Ordem_Producao.Pkey, Numero = programacao2.Ordem_Producao.Numero };
                        param.Documento_Origem = origem;

                        //Moviementa o estoque de baixa:
                        Estoque.Movimentacao movimentar = new Estoque.Movimentacao(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        clsKardex kardex;
                        erro = movimentar.Movimentar(param, out kardex);
                    }

                    if (erro == null)
                    {
                        // Runs only when every reversal succeeded, so the programming record stays
                        // unchanged if any movement failed.
                        prc = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Estornar_Producao_Atualizar_Prom");
                        prc.Adicionar_Parametro("@prom_id", SqlDbType.Int, programacao2.ID);
                        // The stored produced and lost quantities are passed back as loaded,
                        // leaving the procedure to undo them.
                        prc.Adicionar_Parametro("@prom_qty_produzido", SqlDbType.Decimal, programacao2.Quantidade_Produzida);
                        prc.Adicionar_Parametro("@prom_qty_perdido", SqlDbType.Decimal, programacao2.Quantidade_Perdida);
                        objConexao.Executar_Stored_Procedure(prc);
                    }
                }
                #endregion

                #endregion

                //Se ocorreu um erro, faz o rollback para o início da operação:
                if (erro == null)
                    objConexao.Transacao_Commit(false);
                else
                    objConexao.Transacao_Rollback();

                return erro;
            }
            catch (Exception y)
            {
                if (transacao) objConexao.Transacao_Rollback();
                return y;
            }
            finally
            {
                if (conexaoInterna)
                {
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar_e_Rollback();
                }
            }
        }
        #endregion

        #region *** Romaneio:
        /// <summary>
        /// Cancels a romaneio programming that is not linked to an invoice, not already cancelled
        /// and not posted, then adjusts the order's committed balance. Each refusal returns an
        /// informational exception, and database errors are caught and returned.
        /// </summary>
        public static Exception Cancelar_Romaneio(clsOrdem_Producao_Programacao programacao, ConexaoSqlClient objConexao = null)
        {
            bool conexaoInterna = false;

            try
            {
                //
                // Inicializa a conexão, caso ela nao esteja pronta:
                //
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    conexaoInterna = true;
                }

                //
                // Carrega dados da programação:
                //
                var programacao2 = new clsOrdem_Producao_Programacao(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                programacao2.ID = programacao.ID;
                programacao2.Pkey = programacao.Pkey;

                if (programacao.ID == Int32.MinValue && String.IsNullOrWhiteSpace(programacao.Pkey))
                {
                    return new MensagemInformativa_Exception($"Programação não encontrada ID: {programacao.ID} | Pkey: {programacao.Pkey}");
                }

                programacao2.Carregar();

                //
                // Validações:                
                //
                if (programacao2.Tipo_Programacao != clsOrdem_Producao_Programacao.eTipo.Programacao_por_Romaneio)
                    return new MensagemInformativa_Exception("Apenas programaçãoes por romaneio podem ser canceladas por esta função.");
                // The checks run in order and the first failure is returned: wrong type, linked
                // invoice, already cancelled, then posted.
                if (programacao2.Nota_Fiscal_Vinculada_Romaneio_Pkey.IsNullOrWhiteSpace() == false)
                    return new MensagemInformativa_Exception("Este romaneio já está vinculado a uma Nota Fiscal. Apenas programações por romaneio que ainda não foram vinculadas podem ser canceladas.");
                if (programacao2.Romaneio_Cancelado)
                    return new MensagemInformativa_Exception("Este romaneio já se encontra cancelado.");
                if (programacao2.Data_Conclusao != DateTime.MinValue)
                    return new MensagemInformativa_Exception("Apenas programações de romaneio não concluídas podem ser canceladas."); //Só podemos cancelar as que ainda não foram concluídas.

                var prc = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Cancelar_Romaneio");
                // Pkey is parsed as a Guid. A key that cannot be parsed throws, and the catch
                // returns that exception.
                prc.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, new Guid(programacao2.Pkey));
                // There is no transaction here. The cancellation stays in place even if the
                // commitment adjustment below fails.
                objConexao.Executar_Stored_Procedure(prc);

                //Atualiza o saldo empenhado:
                programacao2.Ordem_Producao.Ajustar_Empenho(null);

                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if (conexaoInterna)
                {
                    // Closed with Fechar, not with a rollback, because no transaction is opened
                    // here.
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
                }
            }
        }
        #endregion

        #region *** Picking Pendente:
        /// <summary>
        /// Lists the raw materials of a programming whose picking is still in progress, as code,
        /// description, unit and pending quantity. Excluir_Programacao refuses deletion whenever
        /// this list is not empty.
        /// </summary>
        public static (Exception excecao, List<(string codigo, string descricao, string unidade, decimal pendente)> retorno)
            Pegar_Pickings_Em_Andamento
            (clsOrdem_Producao_Programacao programacao,
            ConexaoSqlClient objConexao = null)
        {
            bool conexaoInterna = false;

            try
            {
                //
                // Inicializa a conexão, caso ela nao esteja pronta:
                //
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    conexaoInterna = true;
                }

                var prc = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Pegar_Pickings_Em_Andamento");
                // Pkey must parse as a Guid. A null or malformed Pkey throws, and the exception
                // comes back in the tuple.
                prc.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, new Guid(programacao.Pkey));
                objConexao.Carregar_Stored_Procedure(prc);

                List<(string codigo, string descricao, string unidade, decimal pendente)> retorno = new List<(string codigo, string descricao, string unidade, decimal pendente)>();
                foreach (DataRow dr in prc.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each row becomes one tuple, with pomhp_qtde as the pending amount. A DBNull
                    // there makes Convert.ToDecimal throw, which ends in the catch.
                    retorno.Add((dr["prod_bar__code"].ToString(), dr["prod_desc"].ToString(), dr["prod_unit"].ToString(), Convert.ToDecimal(dr["pomhp_qtde"])));
                }
                return (null, retorno);
            }
            catch (Exception e)
            {
                // On failure an empty list comes with the exception. Callers must check the
                // exception before trusting a zero count.
                return (e, new List<(string codigo, string descricao, string unidade, decimal pendente)>());
            }
            finally
            {
                if (conexaoInterna)
                {
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar_e_Rollback();
                }
            }
        }

        /// <summary>
        /// Recupera o saldo pendente de picking para um determinado item de MP:
        /// </summary>
        /// <param name="programacao"></param>
        /// <param name="Quantidade"></param>
        /// <param name="objConexao"></param>
        /// <returns></returns>
        public static Exception Pegar_Saldo_Picking_Pendente(clsOrdem_Producao_Programacao programacao, clsProduto produto, out decimal Quantidade, ConexaoSqlClient objConexao = null)
        {
            // Gets the pending picking quantity of one raw material product in a programming.
            // Quantidade is assigned on every path: the first row's Pendente, zero when no row
            // comes back, and zero together with the returned exception on failure.
            bool conexaoInterna = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    conexaoInterna = true;
                }

                var prc = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Pegar_Saldo_Picking_Pendente");
                prc.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, new Guid(programacao.Pkey));
                // The product key is passed as Char, while the programming key is passed as a
                // Guid.
                prc.Adicionar_Parametro("@prhy_prod_fkey", SqlDbType.Char, produto.Pkey);
                objConexao.Carregar_Stored_Procedure(prc);

                // No row means nothing is pending, so the result is zero.
                if (prc.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    Quantidade = 0M;
                else
                    Quantidade = Convert.ToDecimal(prc.Retorno_DataSet.Tables[0].Rows[0]["Pendente"]);

                return null;
            }
            catch (Exception e)
            {
                Quantidade = 0M;
                return e;
            }
            finally
            {

                if (conexaoInterna)
                {
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar_e_Rollback();
                }
            }
        }
        #endregion

        #region *** Editar ID de Sequência ***
        /// <summary>
        /// Changes the sequence identifier of a balance type programming and records an audit event
        /// with the old and new values, both in one transaction. Returns null on success, or the
        /// refusal or exception.
        /// </summary>
        public static Exception Editar_Identificacao_Sequencia(BriveVan.Objetos.clsOrdem_Producao_Programacao programacao, string sLog_Fonte, string nova_sequencia, string motivo, ConexaoSqlClient objConexao = null)
        {
            bool conexaoInterna = false;
            bool transacao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    conexaoInterna = true;
                }

                var programacao2 = new clsOrdem_Producao_Programacao(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                programacao2.ID = programacao.ID;
                programacao2.Pkey = programacao.Pkey;

                if (programacao.ID == Int32.MinValue && String.IsNullOrWhiteSpace(programacao.Pkey))
                {
                    return new MensagemInformativa_Exception($"Programação não encontrada ID: {programacao.ID} | Pkey: {programacao.Pkey}");
                }

                // Loads the current sequence before the update, because the audit text needs the
                // old value.
                programacao2.Carregar();

                // Only balance type programmings can have their sequence edited.
                if (programacao2.Tipo_Programacao != clsOrdem_Producao_Programacao.eTipo.Programacao_por_Saldo)
                    return new MensagemInformativa_Exception("Apenas programaçãoes por saldo podem ter a sequência editada.");

                var prc = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Editar_Identificacao_Sequencia");
                // The programming is addressed by the ID of the loaded copy, and the new sequence
                // is passed exactly as given.
                prc.Adicionar_Parametro("@prom_id", SqlDbType.Int, programacao2.ID);
                prc.Adicionar_Parametro("@prom_qty_sequencia", SqlDbType.VarChar, nova_sequencia);
                // The transaction starts only after all the checks, so a refusal returns without
                // opening one.
                objConexao.Transacao_Begin();
                transacao = true;
                objConexao.Executar_Stored_Procedure(prc);

                string sObservacoes = String.Empty;

                // The old sequence is read from the copy loaded before the update, so the audit
                // text shows both the old and the new value.
                sObservacoes = $"ID de Sequência alterada de {programacao2.Sequencia} para {nova_sequencia}. Motivo: {motivo}";


                // Besides the order number and ID, the event receives prom_id and prom_pkey as key
                // value pairs, which ties the change to this programming.
                BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(objConexao,
                                BriveVan.Objetos.Eventos.eEventos.OP_Editar_Sequencia,
                                sLog_Fonte,
                                programacao2.Ordem_Producao.Numero,
                                programacao2.Ordem_Producao.ID.ToString(),
                                sObservacoes,
                                null,
                                new KeyValuePair<string, string>("prom_id", programacao2.ID.ToString()),
                                new KeyValuePair<string, string>("prom_pkey", programacao2.Pkey)
                                );

                objConexao.Transacao_Commit(false);

                return null;
            }
            catch (Exception e)
            {
                // Rolls back only when the transaction had begun. Earlier exceptions, such as a
                // failed load, have nothing to undo.
                if (transacao)
                    objConexao.Transacao_Rollback();
                return e;
            }
            finally
            {

                if (conexaoInterna)
                {
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
                }
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Carries everything a posting needs: programming and order keys, movement types,
        /// storerooms, quantities, cost type and raw material lines. The constructor loads it,
        /// Carregar_Itens refreshes the lines for a completion date, Validar checks it and sets
        /// Baixa_Validada, and Produzir consumes it.
        /// </summary>
        public class ParametrosBaixa
        {
            //
            // Informações básicas:
            //
            public bool Baixa_Validada { get; private set; } = false;
            public int Prom_ID { get; set; } = Int32.MinValue;
            public string Prom_Pkey { get; set; }
            public DateTime Prom_regi_date { get; set; }
            public string Prom_qty_sequencia { get; set; }
            public clsOrdem_Producao_Programacao.eTipo Tipo_Programacao { get; set; } = clsOrdem_Producao_Programacao.eTipo.Desconhecido;
            /// <summary>
            /// DateTime.MinValue means not set, and Validar rejects it. Carregar_Itens assigns the
            /// date it is given, except when the cost type is undefined.
            /// </summary>
            public DateTime Data_Conclusao { get; set; } = DateTime.MinValue;
            public string OP_Numero { get; set; }
            public int OP_pror_id { get; set; }
            public string OP_pror_pkey { get; set; }
            public string OP_pror_entrada_moty_fkey { get; set; }
            public string OP_pror_saida_moty_fkey { get; set; }
            public string OP_pror_wip_almx_fkey { get; set; }
            /// <summary>
            /// Compared with the WIP key to decide picking mode, both in Carregar_Itens and in
            /// Validar.
            /// </summary>
            public string OP_pror_mp_almx_fkey { get; set; }
            public string OP_pror_pa_almx_fkey { get; set; }
            public bool OP_pror_ignorar_quarentena { get; set; }
            public bool OP_poty_habilitar_quarentena { get; set; }
            public string Item_Fabricado_Prod_Pkey { get; set; }
            public string Item_Fabricado_Codigo { get; set; }
            public string Item_Fabricado_Descricao { get; set; }
            public string Item_Fabricado_UN { get; set; }
            /// <summary>
            /// The setter is private, so only the constructor fills this, from the Em_RQD column.
            /// </summary>
            public decimal Qtde_Em_RQ { get; private set; }
            public decimal Qtde_Programada { get; set; }
            public decimal Qtde_Produzida { get; set; }
            public decimal Qtde_Perdida { get; set; }
            /// <summary>
            /// Set by the caller. Validar compares it with Qtde_Pendente, and Produzir moves this
            /// amount into stock and divides the raw material cost by it.
            /// </summary>
            public decimal Qtde_a_Produzir { get; set; }
            public decimal Qtde_Pendente
            {
                get
                {
                    decimal pendente = 0M;
                    // Pending is programmed minus lost minus the quantity in RQD; the quantity
                    // already produced is not subtracted. Example: 100 programmed, 5 lost and 10
                    // in RQD give 85.
                    pendente = this.Qtde_Programada - this.Qtde_Perdida - this.Qtde_Em_RQ;
                    return pendente;
                }
            }

            /// <summary>
            /// Used as the finished good unit cost only under manual costing, where Validar
            /// requires it to be above zero.
            /// </summary>
            public decimal Custo_Unitario_Manual { get; set; } = 0M;
            //
            // Custo para a produção:
            //
            public bool Usuario_Pode_Escolher_Custo { get; set; } = false;
            /// <summary>
            /// Set by the constructor from the PRODUCAO_BAIXA_TIPO_CUSTO parameter. When it is left
            /// Indefinido the user may choose, and Carregar_Itens has to be called again after a
            /// type is chosen.
            /// </summary>
            public ParametrosBaixa.eTipo_Baixa Tipo_Custo { get; set; } = ParametrosBaixa.eTipo_Baixa.Indefinido;
            public enum eTipo_Baixa
            {
                /// <summary>
                /// Ainda indefinido:
                /// </summary>
                Indefinido = 0,
                /// <summary>
                /// Por custo médio:
                /// </summary>
                Por_Custo_Medio = 1,
                /// <summary>
                /// Por custo de reposição:
                /// </summary>
                Por_Custo_Reposicao = 2,
                Manual = 3
            }
            //
            // Itens dos cálculos e baixas:
            //
            public List<MP> Materias_Prima { get; private set; }
            /// <summary>
            /// One raw material line as shown in the posting grid: allocated and used quantities,
            /// costs, the item record ID and the picked lots.
            /// </summary>
            public class MP
            {
                public string GridCol_Prod_Pkey { get; set; }
                public bool GridCol_Produto_Ativo { get; set; }
                public string GridCol_Codigo { get; set; }
                public string GridCol_Descricao { get; set; }
                public string GridCol_UN { get; set; }
                public decimal GridCol_Qtde_Prevista { get; set; }
                public decimal GridCol_Qtde_Utilizada { get; set; }
                /// <summary>
                /// A negative deviation means less was used than was allocated. In picking mode
                /// Validar treats that as picking still pending.
                /// </summary>
                public decimal GridCol_Qtde_Desvio { get { return this.GridCol_Qtde_Utilizada - this.GridCol_Qtde_Prevista; } }
                public decimal GridCol_Custo_Medio { get; set; }
                public decimal GridCol_Custo_Reposicao { get; set; }
                /// <summary>
                /// Int32.MinValue until loaded. Produzir passes it to the per item procedure, and
                /// picked lots are matched to lines by it.
                /// </summary>
                public int GridCol_prhy_id { get; set; } = Int32.MinValue;
                /// <summary>
                /// These totals are plain products without rounding, unlike the per line amounts
                /// Produzir adds up: 3 units at 1.23456 give 3.70368 here.
                /// </summary>
                public decimal GridCol_Total_Custo_Medio { get => GridCol_Qtde_Utilizada * GridCol_Custo_Medio; }
                public decimal GridCol_Total_Custo_Reposicao { get => GridCol_Qtde_Utilizada * GridCol_Custo_Reposicao; }
                /// <summary>
                /// Starts as an empty list, so Produzir can read Count even when a line has no
                /// lots.
                /// </summary>
                public List<Lote> GridCol_Picking_Lotes { get; set; } = new List<Lote>();

                public class Lote
                {
                    public string Lote_Numero { get; set; } = String.Empty;
                    public Decimal Lote_Qtde { get; set; } = 0M;
                }
            }



            /// <summary>
            /// Counts the lines whose GridCol_Produto_Ativo is false.
            /// </summary>
            public int Quantidade_Itens_Inativos
            {
                get
                {
                    return this.Materias_Prima.Count(mp => mp.GridCol_Produto_Ativo == false);
                }
            }


            public DateTime Pegar_Data_Conclusao_Ajustada(ConexaoSqlClient objConexao)
            {
                DateTime DataAtual = objConexao.Pegar_Data_Servidor(); //Pegar a data de HOJE
                // A completion dated today gives DateTime.MinValue. Any other date gives that day
                // at 23:59:59, so a backdated average cost takes in the whole day's movements.
                if (Data_Conclusao.Date == DataAtual.Date)
                    return DateTime.MinValue;
                else
                    return Convert.ToDateTime(Data_Conclusao.ToString("yyyy-MM-dd 23:59:59"));
            }

            /// <summary>
            /// Recupera os parâmetros e itens da baixa da programação:
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="sProm_Pkey"></param>
            /// <returns></returns>
            public ParametrosBaixa(ConexaoSqlClient objConexao, string sProm_Pkey, string sProd_PKey)
            {
                // Loads one programming and its order's posting settings, reads the cost type
                // configuration and, when that type is fixed, loads the raw material lines at the
                // server's current date. sProm_Pkey must parse as a Guid.
                var prc = new Stored_Procedure("sp_Ordem_Producao_Programacao_BaixarProgramacao_Nova_Instancia");
                prc.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, new Guid(sProm_Pkey));
                prc.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProd_PKey); //Produto pai.
                objConexao.Carregar_Stored_Procedure(prc);

                //
                // Carrega informações da programação:
                //
                var dr = prc.Retorno_DataSet.Tables[0].Rows[0];
                // Only the first row is read. An empty result throws at Rows[0], and
                // Requisitar_Baixa_da_Programacao catches and returns that exception.
                this.Prom_ID = Convert.ToInt32(dr["prom_id"]);
                this.Prom_Pkey = sProm_Pkey;
                this.Prom_regi_date = Convert.ToDateTime(dr["prom_regi_date"]);
                this.Prom_qty_sequencia = dr["prom_qty_sequencia"].ToString();
                this.Tipo_Programacao = (clsOrdem_Producao_Programacao.eTipo)Convert.ToInt32(dr["prom_tipo"]);

                // The produced item key is the one passed in, not a column of the result.
                this.Item_Fabricado_Prod_Pkey = sProd_PKey;
                this.OP_pror_id = Convert.ToInt32(dr["pror_id"]);
                this.OP_pror_pkey = dr["pror_pkey"].ToString();
                this.OP_Numero = dr["pror_docu_numb"].ToString();
                this.OP_pror_ignorar_quarentena = Convert.ToBoolean(dr["pror_ignorar_quarentena"]);
                this.OP_poty_habilitar_quarentena = Convert.ToBoolean(dr["poty_habilitar_quarentena"]);
                this.OP_pror_entrada_moty_fkey = dr["pror_entrada_moty_fkey"].ToString();
                this.OP_pror_saida_moty_fkey = dr["pror_saida_moty_fkey"].ToString();
                this.OP_pror_pa_almx_fkey = dr["pror_pa_almx_fkey"].ToString();
                this.OP_pror_mp_almx_fkey = dr["pror_mp_almx_fkey"].ToString();
                this.OP_pror_wip_almx_fkey = dr["pror_wip_almx_fkey"].ToString();
                this.Item_Fabricado_Codigo = dr["prod_bar__code"].ToString();
                this.Item_Fabricado_Descricao = dr["prod_desc"].ToString();
                this.Item_Fabricado_UN = dr["prod_unit"].ToString();
                this.Qtde_Produzida = Convert.ToDecimal(dr["prom_qty_produzido"]);
                this.Qtde_Programada = Convert.ToDecimal(dr["prom_qty"]);
                this.Qtde_Em_RQ = Convert.ToDecimal(dr["Em_RQD"]);

                // Determina se o usuário pode escolher a baixa
                string sTipo_Baixa = clsParametro.Pegar(objConexao, "PRODUCAO_BAIXA_TIPO_CUSTO", string.Empty).Valor;
                // L, an empty value or any unknown value leaves the cost type undefined and lets
                // the user choose. M, R and D fix average, replacement and manual cost
                // respectively.
                if (sTipo_Baixa == "L")
                {
                    this.Tipo_Custo = ParametrosBaixa.eTipo_Baixa.Indefinido;
                    this.Usuario_Pode_Escolher_Custo = true;
                }
                else if (sTipo_Baixa == "M")
                {
                    this.Tipo_Custo = ParametrosBaixa.eTipo_Baixa.Por_Custo_Medio;
                    this.Usuario_Pode_Escolher_Custo = false;
                }
                else if (sTipo_Baixa == "R")
                {
                    this.Tipo_Custo = ParametrosBaixa.eTipo_Baixa.Por_Custo_Reposicao;
                    this.Usuario_Pode_Escolher_Custo = false;
                }
                else if (sTipo_Baixa == "D")
                {
                    this.Tipo_Custo = ParametrosBaixa.eTipo_Baixa.Manual;
                    this.Usuario_Pode_Escolher_Custo = false;
                }
                else
                {
                    this.Tipo_Custo = ParametrosBaixa.eTipo_Baixa.Indefinido;
                    this.Usuario_Pode_Escolher_Custo = true;
                }

                //Se o tipo de baixa for por custo médio ou 
                if (this.Tipo_Custo != eTipo_Baixa.Indefinido)
                    Carregar_Itens(objConexao.Pegar_Data_Servidor(), objConexao);
                else
                    this.Materias_Prima = new List<MP>();
            }

            /// <summary>
            /// Recupera a quantidade dos itens para a validação da baixa:
            /// </summary>
            /// <param name="dData_Conclusao"></param>
            /// <param name="objConexao"></param>
            public void Carregar_Itens(DateTime dData_Conclusao, ConexaoSqlClient objConexao)
            {
                // The list is reset before the early return below, so an undefined cost type
                // leaves an empty list and never stale lines. Calling this again after choosing a
                // cost type or a date replaces all lines, including any edited used quantities.
                this.Materias_Prima = new List<MP>();

                // Returning here leaves the list empty and Data_Conclusao unchanged.
                if (this.Tipo_Custo == ParametrosBaixa.eTipo_Baixa.Indefinido)
                    return;

                //Carrega a data de conclusão:
                this.Data_Conclusao = dData_Conclusao;

                //Pega o almoxarifado de origem:
                var AlmoxarifadoWIP = new clsAlmoxarifado(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // Loaded only for the average cost lookup inside the loop.
                AlmoxarifadoWIP.Pkey = this.OP_pror_wip_almx_fkey;
                AlmoxarifadoWIP.Carregar();
                // Picking mode applies when the raw material storeroom differs from the WIP
                // storeroom. In that mode the used quantities come from picked amounts instead of
                // allocated ones.
                bool bModoPicking = this.OP_pror_mp_almx_fkey != this.OP_pror_wip_almx_fkey;

                //Se o picking for via almoxarifado WIP, continuamos utilizando o antigo sistema:
                var prc = new Stored_Procedure("sp_Ordem_Producao_Programacao_BaixarProgramacao_Nova_Instancia_Itens");
                prc.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, new Guid(this.Prom_Pkey));
                prc.Adicionar_Parametro("@modo_picking", SqlDbType.Bit, bModoPicking);
                // PRODUCAO_CUSTO_IGNORAR_SERVICO equal to "1" sets @ignorar_servico. Any other
                // value, including the default "0", clears it.
                if(clsParametro.Pegar(objConexao, "PRODUCAO_CUSTO_IGNORAR_SERVICO", "0").Valor.ToString() == "1")
                    prc.Adicionar_Parametro("@ignorar_servico", SqlDbType.Bit, true);
                else
                    prc.Adicionar_Parametro("@ignorar_servico", SqlDbType.Bit, false);
                objConexao.Carregar_Stored_Procedure(prc);

                this.Materias_Prima = new List<MP>();
                foreach (DataRow dr in prc.Retorno_DataSet.Tables[0].Rows)
                {
                    var item = new MP();
                    item.GridCol_prhy_id = Convert.ToInt32(dr["prhy_id"]);
                    item.GridCol_Prod_Pkey = dr["prod_pkey"].ToString();
                    // True only when the trimmed prod_type is exactly "2".
                    item.GridCol_Produto_Ativo = dr["prod_type"].ToString().Trim() == "2";//Carrega indicação se o produto esta ou não ativo
                    item.GridCol_Codigo = dr["prod_bar__code"].ToString();
                    item.GridCol_Descricao = dr["prod_desc"].ToString();
                    item.GridCol_UN = dr["prod_unit"].ToString();
                    item.GridCol_Qtde_Prevista = Convert.ToDecimal(dr["prhy_saldo_alocado"]);

                    //Verifica se há desvio:
                    if (bModoPicking)
                        item.GridCol_Qtde_Utilizada = Convert.ToDecimal(dr["Picking"]);
                    else
                    {
                        // Outside picking mode, products flagged for automatic deviation start
                        // with zero used, so the operator has to enter the real quantity. Other
                        // products default to their allocated quantity.
                        if (!Convert.ToBoolean(dr["prod_op_auto_desvio"]))
                            item.GridCol_Qtde_Utilizada = Convert.ToDecimal(dr["prhy_saldo_alocado"]);
                        else
                            item.GridCol_Qtde_Utilizada = 0M;
                    }

                    // Only the cost field that matches the cost type is filled. Under manual
                    // costing both costs stay zero.
                    if (this.Tipo_Custo == eTipo_Baixa.Por_Custo_Medio)
                        item.GridCol_Custo_Medio = AlmoxarifadoWIP.Pegar_Custo_Medio(this.Data_Conclusao, new clsProduto(null) { Pkey = dr["prod_pkey"].ToString() });
                    if (this.Tipo_Custo == eTipo_Baixa.Por_Custo_Reposicao)
                        item.GridCol_Custo_Reposicao = Convert.ToDecimal(dr["prod_buy__pric"]);

                    this.Materias_Prima.Add(item);
                }
                // A second result table holds the picked lots. Each one is attached to the raw
                // material with the same prhy ID, and lots with no matching raw material are
                // dropped.
                if (prc.Retorno_DataSet.Tables.Count > 1)
                {
                    foreach (DataRow drLote in prc.Retorno_DataSet.Tables[1].Rows)
                    {
                        // Lots are matched by prhy ID, and several lots can attach to the same
                        // line.
                        int prhyId = Convert.ToInt32(drLote["pomhp_prhy_id"]);

                        var matPrimaRelativa = Materias_Prima.FirstOrDefault(x => x.GridCol_prhy_id == prhyId);

                        if (matPrimaRelativa != null)
                        {
                            matPrimaRelativa.GridCol_Picking_Lotes.Add(new MP.Lote
                            {
                                Lote_Numero = drLote["pomhp_lote"].ToString(),
                                Lote_Qtde = Convert.ToDecimal(drLote["pomhp_qtde"])
                            });
                        }
                    }
                }
            }

            /// <summary>
            /// Checks a posting and returns every problem found. An empty list means valid and sets
            /// Baixa_Validada. Romaneio programmings and already produced ones stop at once. The
            /// remaining checks cover the cost type, the dates, the quantity against the pending
            /// amount, the manual cost rules, the physical WIP balance, pending picking and
            /// unreported restrictive operations. Exceptions are added to the list, not thrown.
            /// </summary>
            public List<Exception> Validar(ConexaoSqlClient objConexao = null)
            {
                // The validated flag is reset first, so a failed or throwing validation can never
                // leave an earlier approval in place.
                Baixa_Validada = false;
                List<Exception> erros = new List<Exception>();
                bool conexaoInterna = false;
                try
                {
                    //Validação do tipo de programacao
                    if (Tipo_Programacao == clsOrdem_Producao_Programacao.eTipo.Programacao_por_Romaneio)
                    {
                        erros.Add(new Exception("As programações por Romaneio devem ser baixadas mediante vinculação em uma nota fiscal."));
                        // The romaneio and already produced checks return straight away. The other
                        // checks add to the list, so all remaining problems are reported together.
                        return erros;
                    }

                    //Valida questões básicas da produção:
                    if (this.Qtde_Produzida > 0M)
                    {
                        erros.Add(new Exception("Esta programação já se encontra concluída."));
                        return erros;
                    }

                    // The connection is created after the early returns, so those paths never open
                    // one.
                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                        conexaoInterna = true;
                    }

                    if (this.Tipo_Custo == eTipo_Baixa.Indefinido)
                        erros.Add(new Exception("O tipo de custo utilizado para valorização do produto acabado não foi especificado."));

                    if (this.Data_Conclusao == DateTime.MinValue)
                        erros.Add(new Exception("Data de Conclusão inválida."));

                    // The parameter is read as text, and only exactly "1" turns the block on. The
                    // default is "0".
                    if (clsParametro.Pegar(objConexao, "PRODUCAO_DATA_RETR_BLOCK", "0").Valor.ToString() == "1")
                    {
                        // With the retroactive block parameter set to 1, only dates before today
                        // are rejected; dates after today are rejected separately below.
                        if (this.Data_Conclusao.Date < objConexao.Pegar_Data_Servidor().Date)
                            erros.Add(new Exception("As configurações atuais impedem que ocorra baixa ou movimentação retroativa de Ordens de Produção."));
                    }

                    //não pode movimentar no futuro:
                    if (this.Data_Conclusao.Date > objConexao.Pegar_Data_Servidor().Date)
                        erros.Add(new Exception("Não é possível efetuar a movimentação em uma data futura."));

                    //Regra:
                    //Se a quantidade fabricada for superior à quantidade perevista, e o parâmetro OP_DESVIO_POSITIVO estiver desabilitado, representa um erro:
                    if (this.Qtde_a_Produzir > this.Qtde_Pendente)
                    {
                        // Example: 100 programmed, 5 lost and 10 in RQD give 85 pending. Producing
                        // 90 is refused while OP_DESVIO_POSITIVO is "0" and allowed with any other
                        // value.
                        if (clsParametro.Pegar(objConexao, "OP_DESVIO_POSITIVO", "0").Valor.ToString() == "0")
                        {
                            erros.Add(new Exception(String.Format("A quantidade fabricada [{0}] não pode superar a quantidade pendente [{1}] devido às configurações atuais.", this.Qtde_a_Produzir, this.Qtde_Pendente)));
                        }
                    }

                    //Validação quando o tipo manual:
                    if (this.Tipo_Custo == eTipo_Baixa.Manual)
                    {
                        //Verifica se é permitido o uso do tipo manual:
                        if (clsParametro.Pegar(objConexao, "PRODUCAO_CUSTO_MANUAL", "0").Valor.ToString() == "0")
                        {
                            // The two manual checks are independent, so a manual cost of zero with
                            // manual costing disabled produces two errors.
                            erros.Add(new Exception("As configurações atuais impedem que seja utiliza o modo manual de custeio na baixa de ordem de produção."));
                        }
                        //Verifica se o valor é válido:
                        if (this.Custo_Unitario_Manual <= 0)
                            erros.Add(new Exception(String.Format("O custo manual unitário informado [{0}] é inválido.", this.Custo_Unitario_Manual)));
                    }

                    //Verifica se quando a movimentação de saída estoca o material em trânsito, em caso positivo, bloqueia a operação a caso
                    //não haja saldo disponível, para a quantidade em quqestão:
                    clsTipo_Movimento tipoMovimentoSaida = new clsTipo_Movimento(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    tipoMovimentoSaida.Pkey = this.OP_pror_saida_moty_fkey;
                    // If the output movement type does not load, the physical balance check is not
                    // made.
                    if (tipoMovimentoSaida.Carregar())
                    {
                        // When the output movement type blocks negative balances, each raw
                        // material's used quantity must fit within the WIP physical balance. These
                        // errors are directive exceptions, which a caller may treat differently
                        // from plain ones.
                        if (tipoMovimentoSaida.OP_Bloquear_Baixa_Saldo_Negativo)
                        {
                            clsAlmoxarifado almoxarifado = new clsAlmoxarifado(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                            // The storeroom itself is not loaded. Only its Pkey is set before each
                            // balance query.
                            almoxarifado.Pkey = this.OP_pror_wip_almx_fkey;

                            foreach (var mp in this.Materias_Prima)
                            {
                                clsProduto produto = new clsProduto(null);
                                produto.Pkey = mp.GridCol_Prod_Pkey;

                                decimal quantidadeFisica = almoxarifado.Pegar_Saldo_Físico(produto);
                                // Example: 12 used with only 10 physically in WIP adds one
                                // directive exception for that product.
                                if (mp.GridCol_Qtde_Utilizada > quantidadeFisica)
                                {
                                    string msg = String.Format("O produto [{0}]-[{1}] utiliza [{2:N3}] unidades, mas possui apenas [{3}] em seu estoque FÍSICO.",
                                        mp.GridCol_Codigo, mp.GridCol_Descricao, mp.GridCol_Qtde_Utilizada, quantidadeFisica.ToString("#,###,##0.00####"));
                                    erros.Add(new CALTARIX.Exceptions.DiretivaRequerida_Exception(msg, "BAIXA OP SEM SALDO FISICO"));
                                }
                            }
                        }
                    }

                    bool ExisteDesvioPendente = false;
                    // Pending picking is checked only in picking mode, where used below allocated
                    // means material has not been picked yet.
                    if (this.OP_pror_mp_almx_fkey != this.OP_pror_wip_almx_fkey)
                    {
                        foreach (var mp in this.Materias_Prima)
                        {
                            // One line below its allocation is enough, so the loop stops at the
                            // first.
                            if (mp.GridCol_Qtde_Desvio < 0M)
                            {
                                ExisteDesvioPendente = true;
                                break;
                            }
                        }
                    }
                    //
                    // Exceção identificada:
                    //
                    if (ExisteDesvioPendente == true)
                        erros.Add(new Exception("ATENÇÃO! Há itens com Picking pendente na OP " + this.OP_Numero + ", o que impede a conclusão da Ordem de Produção."));

                    //
                    //Valida se todas as operações não restitivas estão reportadas
                    //
                    var prcOper = new Stored_Procedure("sp_Ordem_Producao_Programacao_Pegar_Operacoes");
                    // Operations are listed first, then one query per operation reads its reported
                    // quantity, reusing the prcOper variable.
                    prcOper.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, new Guid(this.Prom_Pkey));
                    objConexao.Carregar_Stored_Procedure(prcOper);

                    if (prcOper.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow drOper in prcOper.Retorno_DataSet.Tables[0].Rows)
                        {
                            //Identifica em cada uma das operações quanto foi reportado:
                            prcOper = new Stored_Procedure("sp_Ordem_Producao_Programacao_Pegar_Operacoes_Pegar_Qtde");
                            prcOper.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, new Guid(this.Prom_Pkey));
                            prcOper.Adicionar_Parametro("@oper_pkey", SqlDbType.UniqueIdentifier, new Guid(drOper["oper_pkey"].ToString()));
                            objConexao.Carregar_Stored_Procedure(prcOper);

                            // An operation whose reported quantity is exactly zero blocks
                            // completion. Any nonzero amount, including a partial one, passes.
                            if (Convert.ToDecimal(prcOper.Retorno_DataSet.Tables[0].Rows[0]["Qtde"]) == 0M)
                            {
                                erros.Add(new Exception(string.Format("Existe uma atividade restitiva à conclusão da OP {0} que não foi apontada, impedindo que a programação seja concluída: {1}", this.OP_Numero, drOper["oper_desc"])));
                            }
                        }
                    }

                    //Retorna os erros gerados:
                    if (erros.Count == 0)
                        Baixa_Validada = true;

                    return erros;
                }
                catch (Exception e)
                {
                    // Errors gathered before the exception stay in the list, and Baixa_Validada
                    // remains false.
                    erros.Add(e);
                    return erros;
                }
                finally
                {
                    if (conexaoInterna)
                    {
                        // Only a connection created here is closed. A caller's connection stays
                        // open.
                        if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
                    }
                }
            }
            /// <summary>
            /// This sets the validated flag directly, skipping every check in the overload above.
            /// </summary>
            public void Validar(bool validar)
            {
                this.Baixa_Validada = validar;
            }
        }
    }
}
