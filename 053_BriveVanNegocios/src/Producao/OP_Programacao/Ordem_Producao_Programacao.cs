/*
 * Holds one production-schedule (programação) row for display, and carries the static operations
 * that change schedules: delete, split, merge, post production (baixa), reverse a posting and lock
 * or unlock the shop-floor collector. Instances are filled from a DataRow by Carregar and expose
 * computed text for the grid columns. Each static method takes an optional ConexaoSqlClient; when
 * none is given it opens its own from the logon connection string and closes it only in that case.
 * Posting has a required order: Requisitar_Baixa_da_Programacao builds a ParametrosBaixa, its
 * Validar sets Baixa_Validada, and only then does Produzir move stock through Movimentacao and
 * record the results by stored procedure. Most static methods report failure by returning an
 * Exception, with null meaning success, rather than by throwing.
 */
using EVRANO;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using BriveVan.Objetos.Eventos;
using BriveVan.Negocios.Estoque;
using BriveVan.Negocios.Idiomas;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using BriveVan.Negocios.Producao.OP_Programacao.MergeSplit;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Producao.OP_Programacao
{
    /// <summary>
    /// Instance members serve as one grid row plus the loaded clsOrdem_Producao_Programacao behind
    /// it; the static members work on their own and share nothing with an instance beyond the
    /// connection base class.
    /// </summary>
    public class Ordem_Producao_Programacao : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling member's name, so the Programacao setter raises
        /// PropertyChanged for "Programacao" without passing the name by hand.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Propriedaes
        private clsOrdem_Producao_Programacao myProgramacao;
        /// <summary>
        /// The setter is private and is the only path that raises PropertyChanged; the constructor
        /// and Carregar(DataRow) assign myProgramacao directly, so loading a row raises no
        /// notification.
        /// </summary>
        public clsOrdem_Producao_Programacao Programacao
        {
            get
            {
                return myProgramacao;
            }
            private set
            {
                myProgramacao = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The MinValue and empty defaults on the GridCol_ properties mark a row that
        /// Carregar(DataRow) has not filled yet.
        /// </summary>
        public int GridCol_ID { get; private set; } = int.MinValue;
        public string GridCol_Pkey { get; private set; } = String.Empty;
        public DateTime GridCol_Data_Programacao { get; private set; }
        public clsOrdem_Producao_Programacao.eTipo GridCol_Tipo_Enum { get; private set; } = clsOrdem_Producao_Programacao.eTipo.Indefinido;
        /// <summary>
        /// Maps the stored enum to a localized label; Indefinido, and any value not listed here,
        /// falls through to the Desconhecido message.
        /// </summary>
        public string GridCol_Tipo_Descritivo
        {
            get
            {
                if (GridCol_Tipo_Enum == clsOrdem_Producao_Programacao.eTipo.Por_Saldo)
                    return Mensagens.Ordem_Producao_Programacao__GridCol_Tipo_Descritivo__Por_Saldo;
                else if (GridCol_Tipo_Enum == clsOrdem_Producao_Programacao.eTipo.Por_Saldo_Retrabalho)
                    return Mensagens.Ordem_Producao_Programacao__GridCol_Tipo_Descritivo__Por_Saldo_Retrabalho;
                else if (GridCol_Tipo_Enum == clsOrdem_Producao_Programacao.eTipo.Por_Romaneio)
                    return Mensagens.Ordem_Producao_Programacao__GridCol_Tipo_Descritivo__Por_Romaneio;
                else
                    return Mensagens.Ordem_Producao_Programacao__GridCol_Tipo_Descritivo__Desconhecido;
            }
        }
        public string GridCol_Sequencia { get; private set; } = String.Empty;
        public double GridCol_Qtde_Programada { get; private set; } = double.MinValue;
        public double GridCol_Qtde_Produzida { get; private set; } = double.MinValue;
        public double GridCol_Qtde_Em_RQD { get; private set; } = double.MinValue;
        public double GridCol_Qtde_Desvio { get; private set; } = double.MinValue;
        public double GridCol_Percentual_Concluido { get; private set; } = double.MinValue;
        public DateTime GridCol_Data_Previsao_Inicio { get; private set; } = DateTime.MinValue;
        public DateTime GridCol_Data_Previsao_Fim { get; private set; } = DateTime.MinValue;
        public DateTime? GridCol_Data_Conclusao { get; private set; }
        public int GridCol_Qtde_Registros_Apontamento { get; private set; } = int.MinValue;

        /// <summary>
        /// The checks run in a fixed order: a cancelled romaneio wins over everything. Next, a zero
        /// produced quantity is Concluído only if a conclusion date exists, Produzindo if at least
        /// one appointment record exists, and Programado otherwise. Any non-zero produced quantity
        /// gives Concluído. For example, produced 0, no conclusion date and 3 appointment records
        /// gives Produzindo.
        /// </summary>
        public string GridCol_Posicao
        {
            get
            {
                if (GridCol_Romaneio_Cancelado)
                {
                    return Mensagens.Ordem_Producao_Programacao__GridCol_Posicao__Cancelado;
                }
                else if (GridCol_Qtde_Produzida == 0)
                {
                    if (GridCol_Data_Conclusao.HasValue)
                    {
                        return Mensagens.Ordem_Producao_Programacao__GridCol_Posicao__Concluido;
                    }
                    else
                    {
                        // GridCol_Qtde_Registros_Apontamento comes from the Has_Appointment
                        // column, so a count of zero is what separates Programado from Produzindo.
                        if (GridCol_Qtde_Registros_Apontamento > 0)
                            return Mensagens.Ordem_Producao_Programacao__GridCol_Posicao__Produzindo;
                        else
                            return Mensagens.Ordem_Producao_Programacao__GridCol_Posicao__Programado;
                    }
                }
                else
                {
                    return Mensagens.Ordem_Producao_Programacao__GridCol_Posicao__Concluido;
                }
            }
        }
        public bool GridCol_Romaneio_Cancelado { get; private set; } = false;
        public string GridCol_Observacoes { get; private set; } = String.Empty;
        public string GridCol_Usuario_Criador_ID { get; private set; } = String.Empty;
        public string GridCol_Usuario_Criador_Nome { get; private set; } = String.Empty;
        public bool GridCol_Coletor_Bloqueado_Bool { get; private set; } = false;
        /// <summary>
        /// Text form of GridCol_Coletor_Bloqueado_Bool, taken from the SIM/NAO resource messages so
        /// the grid shows a localized yes or no.
        /// </summary>
        public string GridCol_Coletor_Bloqueado_String
        {
            get
            {
                if (GridCol_Coletor_Bloqueado_Bool)
                    return Mensagens.Ordem_Producao_Programacao__GridCol_Coletor_Bloqueado_SIM;
                else
                    return Mensagens.Ordem_Producao_Programacao__GridCol_Coletor_Bloqueado_NAO;
            }
        }
        #endregion

        #region Construtores

        /// <summary>
        /// Construtor para Ordem_Producao_Programacao
        /// </summary>
        /// <param name="objSessao">objSessao - Sessão atual. Pode ser a global (GlobalUtil.Sessao.Sessao_Atual)</param>
        /// <param name="objConexao">objConexao - objConexao - Conexão nova que será utilizada nas transações.</param>
        public Ordem_Producao_Programacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Builds a fresh business object that shares only ID and Pkey with the argument, then
        /// reloads every other field from the database through myProgramacao.Carregar, so values
        /// the caller changed in memory on the argument are not carried over.
        /// </summary>
        public Ordem_Producao_Programacao(clsSessao objSessao, ConexaoSqlClient objConexao, clsOrdem_Producao_Programacao Programacao) : base(objSessao, objConexao)
        {
            myProgramacao = new clsOrdem_Producao_Programacao(objSessao, objConexao);
            myProgramacao.ID = Programacao.ID;
            myProgramacao.Pkey = Programacao.Pkey;

            // Either key is enough to load; only when ID is still int.MinValue and Pkey is blank
            // is the object rejected, with the error passed through Erros.Traduzir_Erro before it
            // is thrown.
            if (Programacao.ID == int.MinValue && String.IsNullOrWhiteSpace(Programacao.Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou PKEY"));
            }
            // The boolean result of Carregar is ignored here, so an ID or Pkey that matches no row
            // still yields an instance.
            myProgramacao.Carregar();
        }

        #endregion

        #region Carregar
        /// <summary>
        /// Fills the grid columns from a row whose columns come from the listing query (prom_*,
        /// Em_RQD, Has_Appointment, cuse_desc); a missing column or a DBNull in any non-nullable
        /// field makes the Convert calls throw. myProgramacao receives only ID and Pkey and is not
        /// loaded, and it is built with the global current session rather than the one given to the
        /// constructor.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            myProgramacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myProgramacao.ID = Convert.ToInt32(dr["prom_id"]);
            myProgramacao.Pkey = dr["prom_pkey"].ToString();

            // The same prom_id and prom_pkey are kept both on myProgramacao and on the GridCol_
            // properties, so the grid can show the key without touching the business object.
            GridCol_ID = Convert.ToInt32(dr["prom_id"]);
            GridCol_Pkey = dr["prom_pkey"].ToString();
            GridCol_Data_Programacao = Convert.ToDateTime(dr["prom_regi_date"]);
            GridCol_Tipo_Enum = (clsOrdem_Producao_Programacao.eTipo)Convert.ToInt32(dr["prom_tipo"]);
            GridCol_Sequencia = dr["prom_qty_sequencia"].ToString();
            GridCol_Qtde_Programada = Convert.ToDouble(dr["prom_qty"]);
            GridCol_Qtde_Produzida = Convert.ToDouble(dr["prom_qty_produzido"]);
            GridCol_Qtde_Em_RQD = Convert.ToDouble(dr["Em_RQD"]);
            GridCol_Qtde_Desvio = Convert.ToDouble(dr["prom_qty_desvio"]);
            GridCol_Percentual_Concluido = Convert.ToDouble(dr["prom_perc_produto_acabado"]);
            GridCol_Data_Previsao_Inicio = Convert.ToDateTime(dr["prom_start_date"]);
            GridCol_Data_Previsao_Fim = Convert.ToDateTime(dr["prom_prev_date"]);
            // prom_end__date is the only nullable date read here; DBNull becomes null, and
            // GridCol_Posicao uses HasValue to decide whether a zero-quantity schedule is already
            // concluded.
            if (dr["prom_end__date"].Equals(DBNull.Value))
                GridCol_Data_Conclusao = null;
            else
                GridCol_Data_Conclusao = Convert.ToDateTime(dr["prom_end__date"]);
            GridCol_Qtde_Registros_Apontamento = Convert.ToInt32(dr["Has_Appointment"]);
            GridCol_Romaneio_Cancelado = Convert.ToBoolean(dr["prom_romaneio_cancelado"]);
            GridCol_Observacoes = dr["prom_memo"].ToString();
            GridCol_Usuario_Criador_ID = dr["prom_cuse_fkey"].ToString();
            GridCol_Usuario_Criador_Nome = dr["cuse_desc"].ToString();
            GridCol_Coletor_Bloqueado_Bool = Convert.ToBoolean(dr["prom_coletor_bloqueado"]);
        }
        #endregion

        #region Excluir
        /// <summary>
        /// Deletes a programação and everything hanging off it in one transaction, and returns the
        /// reason as an Exception instead of throwing. A programação that cannot be loaded returns
        /// null, the same result as a successful delete. A MensagemInformativa_Exception is
        /// returned when the programação was already posted or still has picking in progress.
        /// </summary>
        public static Exception Excluir_Programacao(clsOrdem_Producao_Programacao programacao, ConexaoSqlClient objConexao = null)
        {
            bool bAbriuTransacao = false;
            try
            {
                // Connection ownership rule used by every static method in this class: when no
                // connection is passed in, one is opened here and bAbriuTransacao records that
                // this method must also close it; a connection supplied by the caller is left open
                // for the caller to manage.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bAbriuTransacao = true;
                }

                // Works on a freshly loaded copy keyed by ID and Pkey, so the checks below see the
                // state in the database rather than whatever the caller's object holds.
                clsOrdem_Producao_Programacao i_programacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                i_programacao.ID = programacao.ID;
                i_programacao.Pkey = programacao.Pkey;
                if (i_programacao.Carregar())
                {
                    // Data_Conclusao stays DateTime.MinValue until a posting sets it, so any other
                    // value means materials were already consumed; the user is told to reverse the
                    // posting first so stock goes back to the source warehouse.
                    if (i_programacao.Data_Conclusao != DateTime.MinValue)
                        return new MensagemInformativa_Exception("Não é possível excluir programações já baixadas. Para exclui-la, primeiro cancele sua baixa para que os materiais retornem ao almoxarifado de origem.");

                    // Runs on the same connection; a lookup failure is returned as is, and a
                    // non-empty list of items still in picking blocks the delete.
                    var (erro, picking) = Pegar_Pickings_Em_Andamento(i_programacao, objConexao);
                    if (erro != null)
                        return erro;
                    if (picking.Count > 0)
                        return new MensagemInformativa_Exception("Não é possível excluir programações que possuem processo de picking em andamento. Estorne todos os pickings primeiro.");

                    try
                    {
                        // The transaction opens only after every check has passed, so a blocked
                        // delete leaves nothing to roll back.
                        objConexao.Transacao_Begin();

                        // Appointments are deleted one by one, then Ficha_Circulante records, and
                        // the programação row last, so dependent records are gone before their
                        // parent.
                        foreach (clsApontamento apontamento in i_programacao.Apontamentos)
                        {
                            apontamento.Excluir();
                        }

                        Ficha_Circulante.Excluir(objConexao, i_programacao);
                        i_programacao.Excluir();

                        objConexao.Transacao_Commit(false);
                        if (bAbriuTransacao)
                            objConexao.Fechar();
                    }
                    catch (Exception ex)
                    {
                        // Any failure inside the transaction rolls back everything deleted so far;
                        // an owned connection is then also closed, and the exception is returned
                        // to the caller.
                        objConexao.Transacao_Rollback();
                        if (objConexao != null && bAbriuTransacao)
                            objConexao.Fechar_e_Rollback();
                        return ex;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                // Covers failures before the transaction begins, such as loading the programação
                // or opening the connection; only a connection opened here is closed.
                if (objConexao != null && bAbriuTransacao)
                    objConexao.Fechar_e_Rollback();
                return ex;
            }
        }

        #endregion

        #region Dividir e Juntar Programação
        /// <summary>
        /// Replaces one programação with two or more new ones whose quantities add up to the
        /// original, copying the original's header into each. It also inserts each destination's
        /// appointments and material allocations, then deletes the original, all inside one
        /// transaction. Input errors come back as MensagemInformativa_Exception, and null means
        /// success.
        /// </summary>
        public static Exception Dividir_Programacao(Split split, ConexaoSqlClient objConexao = null)
        {
            if (split.Programacoes_Destino.Count < 2)
                return new MensagemInformativa_Exception("É necessário especificar duas ou mais programações de destino para efetuar a divisão.");

            // Worked example: destinations of 40 and 60 give qtde_total 100, which passes only if
            // the original quantity is exactly 100.
            double qtde_total = 0;
            foreach (SplitProgramacao p in split.Programacoes_Destino)
                qtde_total += p.Quantidade;

            // The comparison is exact equality on doubles, so the destination quantities must add
            // up to the same double value as the original, with no tolerance.
            if (split.Programacao_Original.Quantidade != qtde_total)
            {
                return new MensagemInformativa_Exception(
                    string.Format("A soma de quantidade das programações de destino {0:N2} deve ser igual à programação de origem {1:N2}.", qtde_total, split.Programacao_Original.Quantidade));
            }

            bool bAbriuTransacao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bAbriuTransacao = true;
                }

                // The transaction starts before the first insert, so a failure on any destination
                // undoes the inserts of the ones before it.
                objConexao.Transacao_Begin();

                // Every destination copies dates, planned lot, notes, production order, movement
                // types and type from the original; only Quantidade and Sequencia come from the
                // split entry.
                foreach (SplitProgramacao i_programacao in split.Programacoes_Destino)
                {
                    clsOrdem_Producao_Programacao programacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    programacao.Data_Previsao_Conclusao = split.Programacao_Original.Data_Previsao_Conclusao;
                    programacao.Data_Previsao_Inicio = split.Programacao_Original.Data_Previsao_Inicio;
                    programacao.Lote_Previsto = split.Programacao_Original.Lote_Previsto;
                    programacao.Observacoes = split.Programacao_Original.Observacoes;
                    programacao.Ordem_Producao = split.Programacao_Original.Ordem_Producao;
                    programacao.Quantidade = i_programacao.Quantidade;
                    programacao.Sequencia = i_programacao.Sequencia;
                    programacao.Tipo_Movimento_Transf_Entrada = split.Programacao_Original.Tipo_Movimento_Transf_Entrada;
                    programacao.Tipo_Movimento_Transf_Saida = split.Programacao_Original.Tipo_Movimento_Transf_Saida;
                    programacao.Tipo_Programacao = split.Programacao_Original.Tipo_Programacao;

                    programacao.Inserir();

                    // Each split appointment is recreated against the new programação. Product,
                    // operator, operation, equipment, route activity, standard time and route
                    // sequence come from the original appointment, while date, times and quantity
                    // come from the split values.
                    foreach (SplitApontamento apontment_split in i_programacao.Apontamentos)
                    {
                        clsApontamento apontamento = new clsApontamento(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        apontamento.Data_Apotamento = apontment_split.Data_Apontamento;
                        apontamento.Produto = apontment_split.Apontamento_Original.Produto;
                        apontamento.Ordem_Producao_Programacao = programacao;
                        apontamento.Operador = apontment_split.Apontamento_Original.Operador;
                        apontamento.Operacao_Fabril = apontment_split.Apontamento_Original.Operacao_Fabril;
                        apontamento.Equipamento = apontment_split.Apontamento_Original.Equipamento;
                        apontamento.Codigo_Atividade_Rota = apontment_split.Apontamento_Original.Codigo_Atividade_Rota;
                        apontamento.Tempo_Producao_Padrao = apontment_split.Apontamento_Original.Tempo_Producao_Padrao;
                        apontamento.Tempo_Producao = apontment_split.Tempo_Producao;
                        apontamento.Tempo_Setup = apontment_split.Tempo_Setup;
                        apontamento.Tempo_Retrabalho = apontment_split.Tempo_Retrabalho;
                        apontamento.Tempo_Nao_Produtivo = apontment_split.Tempo_Nao_Produtivo;
                        // New appointments always start not concluded and without equipment
                        // stoppage, whatever the original appointment held.
                        apontamento.Concluido = false;
                        apontamento.Quantidade = apontment_split.Quantidade;
                        apontamento.Sequencia_Rota = apontment_split.Apontamento_Original.Sequencia_Rota;
                        apontamento.Equipamento_Parado = false;
                        apontamento.Inserir();

                    }

                    // Allocations keep the original production-order item and product, and take
                    // the allocated balance given for this destination.
                    foreach (SplitMateriasPrima mpoitem in i_programacao.Materias_Prima_Alocadas)
                    {
                        clsOrdem_Producao_Alocacao alocacao = new clsOrdem_Producao_Alocacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        alocacao.Ordem_Producao_Programacao = programacao;
                        alocacao.Ordem_Producao_Item = mpoitem.Alocacao_Original.Ordem_Producao_Item;
                        alocacao.Produto = mpoitem.Alocacao_Original.Produto;
                        alocacao.Saldo_Alocado = mpoitem.Saldo_Alocado;
                        alocacao.Inserir();

                    }
                }

                // The original is deleted through Excluir_Programacao on the same connection, so
                // its checks still apply: a posted original, or one with picking in progress,
                // aborts the whole split and the new programações are rolled back.
                Exception exDelProg = Excluir_Programacao(split.Programacao_Original, objConexao);
                if (exDelProg != null)
                {
                    objConexao.Transacao_Rollback();
                    objConexao.Fechar();
                    return exDelProg;
                }

                // Commit runs only after the original has been deleted, so the new programações
                // and the removal of the original become visible together.
                objConexao.Transacao_Commit(false);
                if (bAbriuTransacao)
                    objConexao.Fechar();
                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && bAbriuTransacao)
                    objConexao.Fechar_e_Rollback();
                return ex;
            }
        }

        /// <summary>
        /// Merges two or more programações into one new programação. Its header comes from the
        /// first original, and quantity, sequence, appointments and allocations come from
        /// merge.Programacao_Destino. Every original is then deleted in the same transaction. Null
        /// means success.
        /// </summary>
        public static Exception Juntar_Programacao(Merge merge, ConexaoSqlClient objConexao = null)
        {
            // At least two originals are required; fewer returns an informative exception before
            // any connection is opened.
            if (merge.Programacoes_Originais.Count < 2)
                return new MensagemInformativa_Exception("É necessário especificar duas ou mais programações de origem para efetuar a junção.");

            bool bAbriuTransacao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bAbriuTransacao = true;
                }

                objConexao.Transacao_Begin();

                // Dates, lot, notes, production order, movement types and type come only from
                // Programacoes_Originais[0]; the other originals contribute nothing to the header.
                clsOrdem_Producao_Programacao programacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                programacao.Data_Previsao_Conclusao = merge.Programacoes_Originais[0].Data_Previsao_Conclusao;
                programacao.Data_Previsao_Inicio = merge.Programacoes_Originais[0].Data_Previsao_Inicio;
                programacao.Lote_Previsto = merge.Programacoes_Originais[0].Lote_Previsto;
                programacao.Observacoes = merge.Programacoes_Originais[0].Observacoes;
                programacao.Ordem_Producao = merge.Programacoes_Originais[0].Ordem_Producao;
                // The destination quantity is taken as given; unlike the split, no check compares
                // it with the sum of the originals.
                programacao.Quantidade = merge.Programacao_Destino.Quantidade;
                programacao.Sequencia = merge.Programacao_Destino.Sequencia;
                programacao.Tipo_Movimento_Transf_Entrada = merge.Programacoes_Originais[0].Tipo_Movimento_Transf_Entrada;
                programacao.Tipo_Movimento_Transf_Saida = merge.Programacoes_Originais[0].Tipo_Movimento_Transf_Saida;
                programacao.Tipo_Programacao = merge.Programacoes_Originais[0].Tipo_Programacao;

                programacao.Inserir();

                // Appointments are rebuilt from the destination list with the same field mapping
                // as in the split, and again start not concluded and without equipment stoppage.
                foreach (SplitApontamento apontment_merge in merge.Programacao_Destino.Apontamentos)
                {
                    clsApontamento apontamento = new clsApontamento(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    apontamento.Data_Apotamento = apontment_merge.Data_Apontamento;
                    apontamento.Produto = apontment_merge.Apontamento_Original.Produto;
                    apontamento.Ordem_Producao_Programacao = programacao;
                    apontamento.Operador = apontment_merge.Apontamento_Original.Operador;
                    apontamento.Operacao_Fabril = apontment_merge.Apontamento_Original.Operacao_Fabril;
                    apontamento.Equipamento = apontment_merge.Apontamento_Original.Equipamento;
                    apontamento.Codigo_Atividade_Rota = apontment_merge.Apontamento_Original.Codigo_Atividade_Rota;
                    apontamento.Tempo_Producao_Padrao = apontment_merge.Apontamento_Original.Tempo_Producao_Padrao;
                    apontamento.Tempo_Producao = apontment_merge.Tempo_Producao;
                    apontamento.Tempo_Setup = apontment_merge.Tempo_Setup;
                    apontamento.Tempo_Retrabalho = apontment_merge.Tempo_Retrabalho;
                    apontamento.Tempo_Nao_Produtivo = apontment_merge.Tempo_Nao_Produtivo;
                    apontamento.Concluido = false;
                    apontamento.Quantidade = apontment_merge.Quantidade;
                    apontamento.Sequencia_Rota = apontment_merge.Apontamento_Original.Sequencia_Rota;
                    apontamento.Equipamento_Parado = false;
                    apontamento.Inserir();
                }

                foreach (SplitMateriasPrima mpoitem in merge.Programacao_Destino.Materias_Prima_Alocadas)
                {
                    clsOrdem_Producao_Alocacao alocacao = new clsOrdem_Producao_Alocacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    alocacao.Ordem_Producao_Programacao = programacao;
                    alocacao.Ordem_Producao_Item = mpoitem.Alocacao_Original.Ordem_Producao_Item;
                    alocacao.Produto = mpoitem.Alocacao_Original.Produto;
                    alocacao.Saldo_Alocado = mpoitem.Saldo_Alocado;
                    alocacao.Inserir();
                }

                // Originals are deleted in list order; the first one that Excluir_Programacao
                // refuses rolls back the new programação and any deletes already made.
                foreach (clsOrdem_Producao_Programacao i_programacao in merge.Programacoes_Originais)
                {
                    Exception exDelProg = Excluir_Programacao(i_programacao, objConexao);
                    if (exDelProg != null)
                    {
                        objConexao.Transacao_Rollback();
                        objConexao.Fechar();
                        return exDelProg;
                    }
                }

                objConexao.Transacao_Commit(false);
                if (bAbriuTransacao)
                    objConexao.Fechar();
                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && bAbriuTransacao)
                    objConexao.Fechar_e_Rollback();
                return ex;
            }
        }
        #endregion

        #region Produzir

        /// <summary>
        /// Starts a posting: loads the programação and builds the ParametrosBaixa the UI edits,
        /// passes to Validar and then hands to Produzir. On any failure baixa is set to null and
        /// the error is returned, so the out value is always assigned.
        /// </summary>
        public static Exception Requisitar_Baixa_da_Programacao(clsOrdem_Producao_Programacao programacao, out ParametrosBaixa baixa, ConexaoSqlClient objConexao = null)
        {
            bool bAbriuTransacao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    bAbriuTransacao = true;
                }

                clsOrdem_Producao_Programacao i_programacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                i_programacao.ID = programacao.ID;
                i_programacao.Pkey = programacao.Pkey;
                // A programação that cannot be loaded returns a plain "Programação Inválida"
                // exception instead of reaching the ParametrosBaixa constructor.
                if (!i_programacao.Carregar())
                {
                    baixa = null;
                    return new Exception("Programação Inválida");
                }

                // The Pkey comes from the caller's object while the product ID comes from the
                // loaded production order; ParametrosBaixa runs its own queries on this connection
                // in its constructor.
                baixa = new ParametrosBaixa(objConexao, programacao.Pkey, i_programacao.Ordem_Producao.Produto_ID);

                // No transaction was opened here, so an owned connection is simply closed rather
                // than rolled back.
                if (bAbriuTransacao)
                    objConexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && bAbriuTransacao)
                    objConexao.Fechar();

                baixa = null;
                return ex;
            }
        }

        /// <summary>
        /// Locks the collector for one programação, storing observacoes_coletor as the message
        /// shown on the collector and writing sMotivo_Suspensao only to the security event log.
        /// </summary>
        public static Exception Suspender_Modulo_Coletor(
            string sLog_Fonte,
            clsOrdem_Producao_Programacao programacao,
            string observacoes_coletor,
            string sMotivo_Suspensao,
            ConexaoSqlClient objConexao = null
            )
        {
            return _Suspender_Modulo_Coletor(
                sLog_Fonte,
                programacao,
                true,
                observacoes_coletor,
                sMotivo_Suspensao,
                objConexao
                );
        }

        /// <summary>
        /// Unlocks the collector; passes empty memo and reason, so the stored collector message is
        /// replaced with an empty string.
        /// </summary>
        public static Exception Liberar_Modulo_Coletor(string sLog_Fonte, clsOrdem_Producao_Programacao programacao, ConexaoSqlClient objConexao = null)
        {
            return _Suspender_Modulo_Coletor(
                sLog_Fonte,
                programacao,
                false,
                string.Empty,
                string.Empty,
                objConexao
                );
        }

        /// <summary>
        /// Shared body for locking and unlocking. Unlike the other static methods, database
        /// failures are rethrown to the caller instead of being returned; only a missing ID and
        /// Pkey comes back as a returned exception. On success the return value is null.
        /// </summary>
        private static Exception _Suspender_Modulo_Coletor(
            string sLog_Fonte,
            clsOrdem_Producao_Programacao programacao,
            bool bloquear,
            string observacoes_coletor,
            string sMotivo_Suspensao,
            ConexaoSqlClient objConexao = null
            )
        {
            Exception exRet = null;
            bool bAbriuTransacao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    bAbriuTransacao = true;
                }

                clsOrdem_Producao_Programacao i_programacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                i_programacao.ID = programacao.ID;
                i_programacao.Pkey = programacao.Pkey;

                // The key check reads the caller's object, so a programação with neither ID nor
                // Pkey returns before any query runs.
                if (programacao.ID == int.MinValue && String.IsNullOrWhiteSpace(programacao.Pkey))
                {
                    return new Exception($"Programação não encontrada ID: {programacao.ID} | Pkey: {programacao.Pkey}");
                }

                // Loading fills Sequencia and Ordem_Producao, which the event details and
                // Registrar_Evento below need; its boolean result is not checked.
                i_programacao.Carregar();

                // The procedure receives the loaded ID, the lock flag as a bit and the collector
                // memo; the procedure is built before the transaction opens, but it is run inside
                // it.
                Stored_Procedure SP = new Stored_Procedure("sp_Ordem_Producao_Programacao__Suspender_Modulo_Coletor");
                SP.Adicionar_Parametro("@prom_id", System.Data.SqlDbType.Int, i_programacao.ID, false);
                SP.Adicionar_Parametro("@prom_coletor_bloqueado", System.Data.SqlDbType.Bit, bloquear, false);
                SP.Adicionar_Parametro("@prom_coletor_bloqueado_memo", System.Data.SqlDbType.VarChar, observacoes_coletor, false);

                // The flag update and the security event share one transaction, so the log entry
                // is written only if the flag changed, and the reverse.
                objConexao.Transacao_Begin();
                objConexao.Executar_Stored_Procedure(SP);

                string detalhes;
                eEventos eventoCampolver;

                // A lock logs the Suspender event with reason and collector message in the
                // details; an unlock logs the Liberar event with only ID and sequence.
                if (bloquear)
                {
                    eventoCampolver = eEventos.Apontamento_Coletor_Suspender;
                    detalhes = $"Prom_ID: {i_programacao.ID} | Sequ: {i_programacao.Sequencia} | Motivo: {sMotivo_Suspensao} | Mensagem no Coletor: {observacoes_coletor}";
                }
                else
                {
                    eventoCampolver = eEventos.Apontamento_Coletor_Liberar;
                    detalhes = $"Prom_ID: {i_programacao.ID} | Sequ: {i_programacao.Sequencia}";
                }

                // The event is tied to the production order, by its number and its ID as text, not
                // to the programação; the programação ID appears only inside the details string.
                Global.GlobalUtil.Seguranca.Registrar_Evento(
                    objConexao,
                    eventoCampolver,
                    sLog_Fonte,
                    i_programacao.Ordem_Producao.Numero
                        , i_programacao.Ordem_Producao.ID.ToString()
                        , detalhes);

                objConexao.Transacao_Commit(false);

                return exRet;
            }
            catch
            {
                // Rethrowing keeps the original stack trace, and the finally block below still
                // releases an owned connection.
                throw;
            }
            finally
            {
                // An owned connection still open at this point is closed with rollback; after a
                // successful commit the rollback has nothing left to undo.
                if (bAbriuTransacao)
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar_e_Rollback();
                }
            }
        }

        public static Exception Transferir_Apontamentos(
            clsOrdem_Producao_Programacao origem,
            clsOrdem_Producao_Programacao destino,
            ConexaoSqlClient objConexao = null)
        {
            Exception exRet = null;
            bool bAbriuTransacao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    bAbriuTransacao = true;
                }

                return exRet;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (bAbriuTransacao)
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar_e_Rollback();
                }
            }
        }

        /// <summary>
        /// Posts a validated ParametrosBaixa. Raw materials leave the WIP warehouse and the
        /// finished good enters the finished-goods warehouse (or quarantine), each line is recorded
        /// by stored procedure, and the deviation balance is recalculated. All stock moves share
        /// one transaction, and the first Movimentacao failure rolls back every line. Returns null
        /// on success, otherwise the exception.
        /// </summary>
        public static Exception Produzir(ParametrosBaixa parametrosBaixa, ConexaoSqlClient objConexao = null)
        {
            bool bMovimentou = false;
            Exception exRet = null;
            bool bAbriuTransacao = false;

            try
            {
                // Baixa_Validada is set only by Validar, or by Validar(bool), so a ParametrosBaixa
                // that skipped validation is refused here before any connection is opened.
                if (!parametrosBaixa.Baixa_Validada) return new Exception("A baixa informada não se encontra validada.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bAbriuTransacao = true;
                }

                // The finished-good entry movement type decides the route: when it does not move
                // stock, the stock-free procedure records the quantities and the method returns
                // without opening a transaction or posting Kardex entries.
                clsTipo_Movimento tipoMovimentoEntradaPA = new clsTipo_Movimento(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                tipoMovimentoEntradaPA.Pkey = parametrosBaixa.OP_pror_entrada_moty_fkey;
                tipoMovimentoEntradaPA.Carregar();
                if (tipoMovimentoEntradaPA.Movimenta_Estoque == false)
                {
                    _Produzir_Baixar_Sem_Mov_Estoque(objConexao, parametrosBaixa);
                    return null;
                }

                clsTipo_Movimento tipoMovimentoSaidaMP = new clsTipo_Movimento(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                tipoMovimentoSaidaMP.Pkey = parametrosBaixa.OP_pror_saida_moty_fkey;
                tipoMovimentoSaidaMP.Carregar();

                // Quarantine redirect: unless the order ignores quarantine, when the order type
                // enables quarantine and the target warehouse requires passing through quarantine,
                // the finished good goes to the quarantine warehouse instead. If no quarantine
                // warehouse is found, the original target is kept.
                if (parametrosBaixa.OP_pror_ignorar_quarentena == false)
                {
                    if (parametrosBaixa.OP_poty_habilitar_quarentena)
                    {
                        clsAlmoxarifado almoxarifadofinal = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        almoxarifadofinal.Pkey = parametrosBaixa.OP_pror_pa_almx_fkey;
                        almoxarifadofinal.Carregar();

                        if (almoxarifadofinal.Exige_Passagem_Quarentena)
                        {
                            clsAlmoxarifado almxquaren = clsAlmoxarifado.Pegar_Almoxarifado_Quarentena(objConexao);
                            // This writes into the caller's ParametrosBaixa, so after the call
                            // OP_pror_pa_almx_fkey holds the quarantine warehouse key instead of
                            // the order's.
                            if (almxquaren != null) parametrosBaixa.OP_pror_pa_almx_fkey = almxquaren.Pkey;
                        }
                    }
                }

                // The WIP warehouse is where raw materials are consumed from and where average
                // cost is read; the target warehouse is loaded after the quarantine redirect so it
                // reflects it.
                clsAlmoxarifado almoxarifadoWIP = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                almoxarifadoWIP.Pkey = parametrosBaixa.OP_pror_wip_almx_fkey;
                almoxarifadoWIP.Carregar();

                clsAlmoxarifado almoxarifadoFinalPA = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                almoxarifadoFinalPA.Pkey = parametrosBaixa.OP_pror_pa_almx_fkey;
                almoxarifadoFinalPA.Carregar();

                // Average-cost and manual postings cost raw materials at the WIP average cost; the
                // other types use the product's replacement cost. The same flag is stored on the
                // programação as prom_baseado_custo_medio.
                bool bIgnorarServico = false;
                if (parametrosBaixa.Tipo_Custo == ParametrosBaixa.eTipo_Baixa.Por_Custo_Medio || parametrosBaixa.Tipo_Custo == ParametrosBaixa.eTipo_Baixa.Manual)
                    bIgnorarServico = true;

                // bMovimentou marks that a transaction is open, so the catch block knows a
                // rollback is needed; failures before this point have no transaction to undo.
                objConexao.Transacao_Begin();
                bMovimentou = true;

                // With no raw-material lines, only the finished good is posted.
                if (parametrosBaixa.Materias_Prima != null)
                {
                    // Every Kardex entry of this posting carries the same note, built from the
                    // programação registration date and sequence.
                    string observacoesKardex = $"Programação: {parametrosBaixa.Prom_regi_date:dd/MM/yyyy} Sequencia: {parametrosBaixa.Prom_qty_sequencia}";

                    // A negative quantity to produce skips all posting, and the empty transaction
                    // is then committed.
                    if (parametrosBaixa.Qtde_a_Produzir >= 0)
                    {
                        clsKardex kardex_PA = null;

                        // With both produced and lost quantities at zero no stock moves, but the
                        // PA registration below still runs, with a null Kardex key.
                        if (parametrosBaixa.Qtde_a_Produzir != 0 || parametrosBaixa.Qtde_Perdida != 0)
                        {
                            #region Movimentaçao de origem
                            double custo = 0;
                            foreach (ParametrosBaixa.MP mpoitem in parametrosBaixa.Materias_Prima)
                            {
                                // Lines whose used quantity is zero or less are skipped entirely:
                                // no Kardex entry, no cost and no item registration.
                                if (mpoitem.GridCol_Qtde_Utilizada > 0)
                                {
                                    clsProduto produto_mpoitem = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                    produto_mpoitem.ID = mpoitem.GridCol_Prod_Pkey;

                                    double custoLinhaBaixa = 0;
                                    // The average cost is read at the adjusted conclusion date,
                                    // which is MinValue for a same-day posting and the end of the
                                    // chosen day for an earlier one; see
                                    // Pegar_Data_Conclusao_Ajustada.
                                    if (bIgnorarServico)
                                        custoLinhaBaixa = almoxarifadoWIP.Pegar_Custo_Medio(parametrosBaixa.Pegar_Data_Conclusao_Ajustada(objConexao), produto_mpoitem);
                                    else
                                    {
                                        produto_mpoitem.Carregar_Atributo(produto_mpoitem, "Custo_Reposicao");
                                        custoLinhaBaixa = produto_mpoitem.Custo_Reposicao;
                                    }

                                    Movimentacao.Parametros param = new Movimentacao.Parametros();
                                    param.Produto_ID = mpoitem.GridCol_Prod_Pkey;
                                    param.Almoxarifado = new clsAlmoxarifado() { ID = almoxarifadoWIP.ID, Pkey = almoxarifadoWIP.Pkey };
                                    param.Documento = parametrosBaixa.OP_Numero;
                                    param.Observacoes = observacoesKardex;
                                    param.Custo = custoLinhaBaixa;
                                    param.Data_Movimento = parametrosBaixa.Data_Conclusao;
                                    param.Hora_Movimento = DateTime.MinValue;
                                    param.Tipo_Movimento = tipoMovimentoSaidaMP;
                                    param.Quantidade = mpoitem.GridCol_Qtde_Utilizada;
                                    // Each line's value is rounded to 4 places away from zero
                                    // before it is added. Example: 10 units at 1.5 plus 4 units at
                                    // 2.25 gives custo 15 + 9 = 24.
                                    custo += Math.Round(param.Quantidade * param.Custo, 4, MidpointRounding.AwayFromZero);

                                    clsKardex_Origem documento_origem = new clsKardex_Origem(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                    // Every Kardex entry is linked back to this programação and
                                    // its production order through clsKardex_Origem, which is what
                                    // Estornar_Producao later reads to find and reverse them.
                                    documento_origem.Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao() { ID = parametrosBaixa.Prom_ID, Pkey = parametrosBaixa.Prom_Pkey };
                                    documento_origem.Ordem_Producao = new clsOrdem_Producao() { ID = parametrosBaixa.OP_pror_id, Pkey = parametrosBaixa.OP_pror_pkey, Numero = parametrosBaixa.OP_Numero };
                                    param.Documento_Origem = documento_origem;

                                    clsKardex kardex;

                                    Movimentacao movimento = new Movimentacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                    // The first failed movement stops the loop; exRet then skips
                                    // the finished-good entry and the final registration, and the
                                    // transaction is rolled back below.
                                    exRet = movimento.Movimentar(param, out kardex);
                                    if (exRet != null)
                                    {
                                        break;
                                    }

                                    // Records on the allocation row the Kardex entry, used
                                    // quantity, deviation and unit cost applied, so the reversal
                                    // can find and undo this line.
                                    Stored_Procedure SP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Registrar_Baixa_Item");
                                    SP.Adicionar_Parametro("@prhy_id", System.Data.SqlDbType.Int, mpoitem.GridCol_prhy_id, false);
                                    SP.Adicionar_Parametro("@prhy_baixa_kard_fkey", System.Data.SqlDbType.Int, kardex.ID, false);
                                    SP.Adicionar_Parametro("@prhy_saldo_utilizado", System.Data.SqlDbType.Decimal, mpoitem.GridCol_Qtde_Utilizada, false);
                                    SP.Adicionar_Parametro("@prhy_saldo_desvio", System.Data.SqlDbType.Decimal, mpoitem.GridCol_Qtde_Desvio, false);
                                    SP.Adicionar_Parametro("@prhy_custo", System.Data.SqlDbType.Decimal, custoLinhaBaixa, false);

                                    objConexao.Executar_Stored_Procedure(SP);
                                }
                            }
                            #endregion

                            if (exRet == null)
                            {
                                #region parametros entrada PA
                                // Unit cost of the finished good: manual mode uses the typed unit
                                // cost; a zero produced quantity gives 0 and avoids dividing by
                                // zero; otherwise the total material cost is divided by the
                                // quantity and rounded to 4 places. Continuing the example, 24
                                // over 8 units gives 3.
                                if (parametrosBaixa.Tipo_Custo == ParametrosBaixa.eTipo_Baixa.Manual)
                                    custo = parametrosBaixa.Custo_Unitario_Manual;
                                else if (parametrosBaixa.Qtde_a_Produzir == 0)
                                    custo = 0;
                                else
                                    custo = Math.Round(custo / parametrosBaixa.Qtde_a_Produzir, 4, MidpointRounding.AwayFromZero);

                                Movimentacao.Parametros param = new Movimentacao.Parametros();
                                param.Produto_ID = parametrosBaixa.Item_Fabricado_Prod_Pkey;
                                param.Almoxarifado = new clsAlmoxarifado() { ID = almoxarifadoFinalPA.ID, Pkey = almoxarifadoFinalPA.Pkey };
                                param.Documento = parametrosBaixa.OP_Numero;
                                param.Observacoes = observacoesKardex;
                                param.Custo = custo;
                                param.Data_Movimento = parametrosBaixa.Data_Conclusao;
                                param.Hora_Movimento = DateTime.MinValue;
                                param.Tipo_Movimento = tipoMovimentoEntradaPA;
                                // The entry quantity is Qtde_a_Produzir only; Qtde_Perdida is
                                // never posted to stock and is recorded only by the PA
                                // registration procedure.
                                param.Quantidade = parametrosBaixa.Qtde_a_Produzir;

                                clsKardex_Origem documento_origem = new clsKardex_Origem(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                documento_origem.Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao() { ID = parametrosBaixa.Prom_ID, Pkey = parametrosBaixa.Prom_Pkey };
                                documento_origem.Ordem_Producao = new clsOrdem_Producao() { ID = parametrosBaixa.OP_pror_id, Pkey = parametrosBaixa.OP_pror_pkey, Numero = parametrosBaixa.OP_Numero };
                                param.Documento_Origem = documento_origem;

                                Movimentacao movimento = new Movimentacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                exRet = movimento.Movimentar(param, out kardex_PA);
                                #endregion
                            }
                        }
                        // Reached both after movements and when both quantities were zero; stores
                        // produced and lost quantities, conclusion date, costing mode and manual
                        // unit cost on the programação.
                        if (exRet == null)
                        {
                            Stored_Procedure SP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Registrar_Baixa_PA");
                            SP.Adicionar_Parametro("@prom_id", System.Data.SqlDbType.Int, parametrosBaixa.Prom_ID, false);
                            SP.Adicionar_Parametro("@prom_qty_produzido", System.Data.SqlDbType.Decimal, parametrosBaixa.Qtde_a_Produzir, false);
                            SP.Adicionar_Parametro("@prom_qty_perdido", System.Data.SqlDbType.Decimal, parametrosBaixa.Qtde_Perdida, false);
                            SP.Adicionar_Parametro("@prom_end__date", System.Data.SqlDbType.Date, parametrosBaixa.Data_Conclusao, false);
                            SP.Adicionar_Parametro("@prom_baseado_custo_medio", System.Data.SqlDbType.Bit, bIgnorarServico, false);
                            SP.Adicionar_Parametro("@prom_custo_unitario_manual", System.Data.SqlDbType.Money, parametrosBaixa.Custo_Unitario_Manual, false);

                            // kardex_PA stays null when no finished-good entry was posted, and
                            // DBNull is then sent for prom_kard_fkey.
                            if (kardex_PA != null)
                                SP.Adicionar_Parametro("@prom_kard_fkey", System.Data.SqlDbType.Int, kardex_PA.ID, false);
                            else
                                SP.Adicionar_Parametro("@prom_kard_fkey", System.Data.SqlDbType.Int, DBNull.Value, false);

                            objConexao.Executar_Stored_Procedure(SP);

                            // A fresh object keyed only by ID recalculates the deviation balance
                            // inside the same transaction, after the posting has been stored.
                            clsOrdem_Producao_Programacao programacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                            programacao.ID = parametrosBaixa.Prom_ID;
                            programacao.Apurar_Saldo_Desvio();
                        }
                    }
                }
                // Commit or rollback depends only on exRet; a Movimentacao failure is returned,
                // not thrown, so it lands here rather than in the catch block.
                if (exRet == null)
                    objConexao.Transacao_Commit(false);
                else
                    objConexao.Transacao_Rollback();
                return exRet;
            }
            catch (Exception ex)
            {
                // Rolls back only if the transaction had started; an exception raised earlier,
                // such as while loading movement types, has nothing to roll back.
                if (bMovimentou)
                    objConexao.Transacao_Rollback();
                return ex;
            }
            finally
            {
                // Runs after commit or rollback too; an owned connection that is still open is
                // closed here.
                if (bAbriuTransacao)
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar_e_Rollback();
                }
            }
        }

        /// <summary>
        /// Stock-free posting: stores produced and lost quantities and the conclusion date, with
        /// its time part dropped, through one procedure, with no Kardex entries and no transaction
        /// opened here.
        /// </summary>
        private static void _Produzir_Baixar_Sem_Mov_Estoque(ConexaoSqlClient objConexao, ParametrosBaixa parametrosBaixa)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Produzir_Baixar_Sem_Mov_Estoque");
            sp.Adicionar_Parametro("@prom_id", System.Data.SqlDbType.Int, parametrosBaixa.Prom_ID, false);
            sp.Adicionar_Parametro("@Qtde_Produzida", System.Data.SqlDbType.Decimal, parametrosBaixa.Qtde_a_Produzir, false);
            sp.Adicionar_Parametro("@Qtde_Perdida", System.Data.SqlDbType.Decimal, parametrosBaixa.Qtde_Perdida, false);
            sp.Adicionar_Parametro("@Data_Producao", System.Data.SqlDbType.DateTime, parametrosBaixa.Data_Conclusao.Date, false);
            objConexao.Executar_Stored_Procedure(sp);
        }

        #endregion

        #region Estornar
        /// <summary>
        /// Reverses a posted programação. Each Kardex entry recorded for its raw materials gets a
        /// cancellation movement and its allocation row is deleted or updated; the finished-good
        /// entry is then cancelled and the programação row updated. Everything runs in one
        /// transaction that is rolled back on the first Movimentacao failure. Returns null on
        /// success.
        /// </summary>
        public static Exception Estornar_Producao(clsOrdem_Producao_Programacao programacao, ConexaoSqlClient objConexao = null)
        {
            bool bMovimentou = false;

            Exception exReturn = null;
            bool bAbriuTransacao = false;

            try
            {
                if (objConexao == null) 
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bAbriuTransacao = true;
                }

                clsOrdem_Producao_Programacao i_programacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                i_programacao.ID = programacao.ID;
                i_programacao.Pkey = programacao.Pkey;

                // The key check uses the caller's object; neither ID nor Pkey set returns an error
                // before anything is loaded.
                if (programacao.ID == int.MinValue && String.IsNullOrWhiteSpace(programacao.Pkey))
                {
                    return new Exception($"Programação não encontrada ID: {programacao.ID} | Pkey: {programacao.Pkey}");
                }

                i_programacao.Carregar();

                // Only a posted programação has a conclusion date; without one there is nothing to
                // reverse.
                if (i_programacao.Data_Conclusao == DateTime.MinValue)
                    return new Exception("Apenas programações concluídas (baixadas) podem ser canceladas (estornadas).");

                objConexao.Transacao_Begin();
                bMovimentou = true;

                //Stored Procedure Pegar Movimentacoes
                Stored_Procedure cmd = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Estornar_Producao_Pegar_Itens");
                // Guid.Parse needs a valid GUID in Pkey; a malformed value throws, and the
                // exception is caught and returned.
                cmd.Adicionar_Parametro("@prhy_prom_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(i_programacao.Pkey), false);
                objConexao.Carregar_Stored_Procedure(cmd);
                // The foreach captured the rows of the first result set, so reassigning cmd below
                // for the per-row procedures does not change the rows being walked.
                foreach (System.Data.DataRow dr in cmd.Retorno_DataSet.Tables[0].Rows)
                {
                    // Rows without a Kardex product have no stock entry to reverse and are
                    // skipped, including their allocation update.
                    if (!dr["kard_prod_fkey"].Equals(DBNull.Value))
                    {
                        #region Parametros
                        // The cancellation copies product, warehouse, document, note, cost, date,
                        // movement type and quantity from the original entry, and
                        // Movimento_de_Cancelamento marks it as reversing that entry instead of
                        // being a new movement.
                        Movimentacao.Parametros param = new Movimentacao.Parametros();
                        param.Produto_ID = dr["kard_prod_fkey"].ToString();
                        param.Almoxarifado = new clsAlmoxarifado() { ID = Convert.ToInt32(dr["almx_id"]), Pkey = dr["almx_pkey"].ToString() };
                        param.Documento = dr["kard_docu_numb"].ToString();
                        param.Observacoes = dr["kard_memo"].ToString();
                        param.Custo = Convert.ToDouble(dr["kard_custo"]);
                        param.Data_Movimento = Convert.ToDateTime(dr["kard_data"]);
                        param.Hora_Movimento = Convert.ToDateTime(dr["kard_data"]);
                        param.Tipo_Movimento = new clsTipo_Movimento() { ID = Convert.ToInt32(dr["moty_id"]), Pkey = dr["moty_pkey"].ToString() };
                        param.Quantidade = Convert.ToDouble(dr["kard_qtde"]);

                        clsKardex_Origem documento_origem = new clsKardex_Origem(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        documento_origem.Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao() { ID = i_programacao.ID, Pkey = i_programacao.Pkey };
                        documento_origem.Ordem_Producao = new clsOrdem_Producao() { ID = i_programacao.Ordem_Producao.ID, Pkey = i_programacao.Ordem_Producao.Pkey, Numero = i_programacao.Ordem_Producao.Numero };
                        param.Documento_Origem = documento_origem;
                        param.Movimento_de_Cancelamento = true;

                        clsKardex kardex;
                        Movimentacao movimento = new Movimentacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        exReturn = movimento.Movimentar(param, out kardex);
                        #endregion

                        // The first failed reversal stops the loop; the remaining rows, the
                        // finished-good cancellation and the programação update are then skipped
                        // and everything is rolled back.
                        if (exReturn != null)
                        {
                            break;
                        }

                        // Allocation rows with no production-order item were added during posting
                        // and are deleted; rows tied to an order item are kept and updated through
                        // the other procedure.
                        if (dr["prhy_poit_fkey"].Equals(DBNull.Value))
                        {
                            cmd = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Estornar_Producao_Excluir_Prhy_Avulso");
                            cmd.Adicionar_Parametro("@prhy_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(dr["prhy_pkey"].ToString()), false);
                            objConexao.Executar_Stored_Procedure(cmd);
                        }
                        else
                        {
                            cmd = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Estornar_Producao_Atualizar_Prhy");
                            cmd.Adicionar_Parametro("@prhy_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(dr["prhy_pkey"].ToString()), false);
                            objConexao.Executar_Stored_Procedure(cmd);
                        }
                    }
                }

                if (exReturn == null)
                {
                    // Kardex_Entrada is null when the posting had no finished-good entry, for
                    // example when both quantities were zero, so only the raw materials are
                    // reversed.
                    if (i_programacao.Kardex_Entrada != null)
                    {
                        #region Parametros
                        Movimentacao.Parametros param = new Movimentacao.Parametros();
                        param.Produto_ID = i_programacao.Ordem_Producao.Produto_ID;
                        param.Almoxarifado = new clsAlmoxarifado() { ID = i_programacao.Kardex_Entrada.Almoxarifado.ID, Pkey = i_programacao.Kardex_Entrada.Almoxarifado.Pkey };
                        param.Documento = i_programacao.Kardex_Entrada.Documento;
                        param.Observacoes = i_programacao.Kardex_Entrada.Observacoes;
                        param.Custo = i_programacao.Kardex_Entrada.Custo_Movimento;
                        param.Data_Movimento = i_programacao.Kardex_Entrada.Data_Movimento;
                        param.Hora_Movimento = i_programacao.Kardex_Entrada.Data_Movimento;
                        param.Tipo_Movimento = new clsTipo_Movimento() { ID = i_programacao.Kardex_Entrada.Tipo_Movimento.ID, Pkey = i_programacao.Kardex_Entrada.Tipo_Movimento.Pkey };
                        param.Quantidade = i_programacao.Kardex_Entrada.Quantidade;

                        clsKardex_Origem documento_origem = new clsKardex_Origem(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        documento_origem.Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao() { ID = i_programacao.ID, Pkey = i_programacao.Pkey };
                        documento_origem.Ordem_Producao = new clsOrdem_Producao() { ID = i_programacao.Ordem_Producao.ID, Pkey = i_programacao.Ordem_Producao.Pkey, Numero = i_programacao.Ordem_Producao.Numero };
                        param.Documento_Origem = documento_origem;
                        param.Movimento_de_Cancelamento = true;

                        clsKardex kardex;
                        Movimentacao movimento = new Movimentacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        exReturn = movimento.Movimentar(param, out kardex);
                        #endregion
                    }
                    if (exReturn == null)
                    {
                        // Receives the produced and lost quantities read before the reversal
                        // started, together with the programação ID.
                        cmd = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Estornar_Producao_Atualizar_Prom");
                        cmd.Adicionar_Parametro("@prom_id", System.Data.SqlDbType.Int, i_programacao.ID, false);
                        cmd.Adicionar_Parametro("@prom_qty_produzido", System.Data.SqlDbType.Decimal, i_programacao.Quantidade_Produzida, false);
                        cmd.Adicionar_Parametro("@prom_qty_perdido", System.Data.SqlDbType.Decimal, i_programacao.Quantidade_Perdida, false);
                        objConexao.Executar_Stored_Procedure(cmd);
                    }
                }

                // Same pattern as Produzir: a returned Movimentacao error rolls back, while an
                // exception goes to the catch block.
                if (exReturn == null)
                    objConexao.Transacao_Commit(false);
                else
                    objConexao.Transacao_Rollback();
                return exReturn;
            }
            catch (Exception ex)
            {
                if (bMovimentou)
                    objConexao.Transacao_Rollback();
                return ex;
            }
            finally
            {
                if (bAbriuTransacao)
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar_e_Rollback();
                }
            }
        }
        #endregion

        /// <summary>
        /// Lists the items of a programação whose picking is still in progress as code,
        /// description, unit and quantity. Excluir_Programacao uses it to block deletion. On
        /// failure it returns the exception with an empty list, so the list is never null.
        /// </summary>
        public static (Exception erro, List<(string produto_codigo, string produto_descricao, string produto_un, double qtde)> picking) Pegar_Pickings_Em_Andamento(clsOrdem_Producao_Programacao programacao, ConexaoSqlClient objConexao = null)
        {
            bool bAbriuTransacao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    bAbriuTransacao = true;
                }


                Stored_Procedure SP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Pegar_Pickings_Em_Andamento");
                // The programação Pkey must parse as a GUID; a bad value throws and comes back
                // through the catch block as the error half of the tuple.
                SP.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(programacao.Pkey), false);

                objConexao.Carregar_Stored_Procedure(SP);

                List<(string produto_codigo, string produto_descricao, string produto_un, double qtde)> listReturn = new List<(string produto_codigo, string produto_descricao, string produto_un, double qtde)>();

                foreach (System.Data.DataRow dr in SP.Retorno_DataSet.Tables[0].Rows)
                {
                    listReturn.Add((dr["prod_bar__code"].ToString(), dr["prod_desc"].ToString(), dr["prod_unit"].ToString(), Convert.ToDouble(dr["pomhp_qtde"])));
                }

                return (null, listReturn);
            }
            catch (Exception ex)
            {
                return (ex, new List<(string produto_codigo, string produto_descricao, string produto_un, double qtde)>());
            }
            finally
            {
                // Only queries run here; the rollback on close has nothing to undo and only
                // releases an owned connection.
                if (bAbriuTransacao)
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar_e_Rollback();
                }
            }
        }

        /// <summary>
        /// Reads the pending picking balance for one product of a programação into Quantidade.
        /// Quantidade is 0 when the procedure returns no row, and also when it fails, so callers
        /// must check the returned exception to tell the two apart.
        /// </summary>
        public static Exception Pegar_Saldo_Picking_Pendente(clsOrdem_Producao_Programacao programacao, clsProduto produto, out double Quantidade, ConexaoSqlClient objConexao = null)
        {
            bool bAbriuTransacao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    bAbriuTransacao = true;
                }

                Stored_Procedure SP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Pegar_Saldo_Picking_Pendente");
                SP.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(programacao.Pkey), false);
                SP.Adicionar_Parametro("@prhy_prod_fkey", SqlDbType.Char, produto.ID, false);

                objConexao.Carregar_Stored_Procedure(SP);

                // Only the first row's Pendente column is read; any further rows are ignored.
                if (SP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    Quantidade = 0;
                else
                    Quantidade = Convert.ToDouble(SP.Retorno_DataSet.Tables[0].Rows[0]["Pendente"]);
                return null;
            }
            catch (Exception ex)
            {
                Quantidade = 0;
                return ex;
            }
            finally
            {
                if (bAbriuTransacao)
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar_e_Rollback();
                }
            }
        }

        #region Struct
        /// <summary>
        /// Working state of one posting. The constructor loads header data and the costing mode,
        /// Carregar_Itens loads the raw-material lines, the UI fills quantities and costs, Validar
        /// checks everything and sets Baixa_Validada, and Produzir consumes it.
        /// </summary>
        public class ParametrosBaixa
        {
            /// <summary>
            /// Validar sets this to true only when it finds no error; its private setter leaves
            /// Validar(bool) as the only other way to change it.
            /// </summary>
            public bool Baixa_Validada { get; private set; } = false;
            public int Prom_ID { get; set; } = Int32.MinValue;
            public BriveVan.Objetos.clsOrdem_Producao_Programacao.eTipo Tipo_Programacao { get; set; } = BriveVan.Objetos.clsOrdem_Producao_Programacao.eTipo.Indefinido;
            public String Prom_Pkey { get; set; }
            public DateTime Prom_regi_date { get; set; }
            public String Prom_qty_sequencia { get; set; }
            public DateTime Data_Conclusao { get; set; } = DateTime.MinValue;
            public string OP_Numero { get; set; }
            public int OP_pror_id { get; set; }
            public string OP_pror_pkey { get; set; }
            public string OP_pror_entrada_moty_fkey { get; set; }
            public string OP_pror_saida_moty_fkey { get; set; }
            public string OP_pror_wip_almx_fkey { get; set; }
            public string OP_pror_mp_almx_fkey { get; set; }
            public string OP_pror_pa_almx_fkey { get; set; }
            public bool OP_pror_ignorar_quarentena { get; set; }
            public bool OP_poty_habilitar_quarentena { get; set; }
            public string Item_Fabricado_Prod_Pkey { get; set; }
            public string Item_Fabricado_Codigo { get; set; }
            public string Item_Fabricado_Descricao { get; set; }
            public string Item_Fabricado_UN { get; set; }
            /// <summary>
            /// Quantity already in requisition (Em_RQD), set only by the constructor and subtracted
            /// in Qtde_Pendente.
            /// </summary>
            public double Qtde_Em_RQ { get; private set; }
            public double Qtde_Programada { get; set; }
            public double Qtde_Produzida { get; set; }
            public double Qtde_Perdida { get; set; }
            public double Qtde_a_Produzir { get; set; }
            /// <summary>
            /// Worked example: programmed 100, lost 5 and 20 in requisition give a pending quantity
            /// of 75; Validar compares Qtde_a_Produzir with this value.
            /// </summary>
            public double Qtde_Pendente
            {
                get
                {
                    double dQtdePendente = 0;
                    dQtdePendente = Qtde_Programada - Qtde_Perdida - Qtde_Em_RQ;
                    return dQtdePendente;
                }
            }
            public bool Usuario_Pode_Escolher_Custo { get; set; } = false;
            public eTipo_Baixa Tipo_Custo { get; set; } = eTipo_Baixa.Indefinido;
            public double Custo_Unitario_Manual { get; set; }
            /// <summary>
            /// Never null once constructed: the constructor either calls Carregar_Itens, which
            /// creates the list first, or assigns an empty list.
            /// </summary>
            public List<MP> Materias_Prima { get; private set; }

            /// <summary>
            /// Counts raw-material lines not flagged active; active means the product type column
            /// equals "2" after trimming, as set in Carregar_Itens.
            /// </summary>
            public int Quantidade_Itens_Inativos
            {
                get
                {
                    return this.Materias_Prima.Count(mp => mp.GridCol_Produto_Ativo == false);
                }
            }

            /// <summary>
            /// Loads the header from the first row returned by the procedure; Rows[0] throws when
            /// the programação yields no row. Quantities to produce and lost quantities start at
            /// zero for the user to fill in.
            /// </summary>
            public ParametrosBaixa(ConexaoSqlClient objConexao, string sProm_Pkey, string sProd_PKey)
            {
                Stored_Procedure sp = new Stored_Procedure("sp_Ordem_Producao_Programacao_BaixarProgramacao_Nova_Instancia");
                sp.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sProm_Pkey), false);
                sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, sProd_PKey, false);
                objConexao.Carregar_Stored_Procedure(sp);
                DataRow row = sp.Retorno_DataSet.Tables[0].Rows[0];

                Prom_ID = Convert.ToInt32(row["prom_id"]);
                Prom_Pkey = sProm_Pkey;
                Prom_regi_date = Convert.ToDateTime(row["prom_regi_date"]);
                Prom_qty_sequencia = row["prom_qty_sequencia"].ToString();
                Tipo_Programacao = (clsOrdem_Producao_Programacao.eTipo)Convert.ToInt32(row["prom_tipo"]);
                Item_Fabricado_Prod_Pkey = sProd_PKey;
                OP_pror_id = Convert.ToInt32(row["pror_id"]);
                OP_pror_pkey = row["pror_pkey"].ToString();
                OP_Numero = row["pror_docu_numb"].ToString();
                OP_pror_ignorar_quarentena = Convert.ToBoolean(row["pror_ignorar_quarentena"]);
                OP_poty_habilitar_quarentena = Convert.ToBoolean(row["poty_habilitar_quarentena"]);
                OP_pror_entrada_moty_fkey = row["pror_entrada_moty_fkey"].ToString();
                OP_pror_saida_moty_fkey = row["pror_saida_moty_fkey"].ToString();
                OP_pror_pa_almx_fkey = row["pror_pa_almx_fkey"].ToString();
                OP_pror_mp_almx_fkey = row["pror_mp_almx_fkey"].ToString();
                OP_pror_wip_almx_fkey = row["pror_wip_almx_fkey"].ToString();
                Item_Fabricado_Codigo = row["prod_bar__code"].ToString();
                Item_Fabricado_Descricao = row["prod_desc"].ToString();
                Item_Fabricado_UN = row["prod_unit"].ToString();
                Qtde_Produzida = Convert.ToDouble(row["prom_qty_produzido"]);
                Qtde_Programada = Convert.ToDouble(row["prom_qty"]);
                Qtde_Em_RQ = Convert.ToDouble(row["Em_RQD"]);

                //Tipo de baixa
                string sTipo_Baixa = clsParametro.Pegar(objConexao, "PRODUCAO_BAIXA_TIPO_CUSTO", string.Empty).Valor;
                // The PRODUCAO_BAIXA_TIPO_CUSTO parameter fixes the costing mode: "M" average
                // cost, "R" replacement cost, "D" manual, each with the choice locked. "L" and any
                // other value leave the mode Indefinido and let the user choose.
                if (sTipo_Baixa == "L")
                {
                    Tipo_Custo = eTipo_Baixa.Indefinido;
                    Usuario_Pode_Escolher_Custo = true;
                }
                else if (sTipo_Baixa == "M")
                {
                    Tipo_Custo = eTipo_Baixa.Por_Custo_Medio;
                    Usuario_Pode_Escolher_Custo = false;
                }
                else if (sTipo_Baixa == "R")
                {
                    Tipo_Custo = eTipo_Baixa.Por_Custo_Reposicao;
                    Usuario_Pode_Escolher_Custo = false;
                }
                else if (sTipo_Baixa == "D")
                {
                    Tipo_Custo = eTipo_Baixa.Manual;
                    Usuario_Pode_Escolher_Custo = false;
                }
                else
                {
                    Tipo_Custo = eTipo_Baixa.Indefinido;
                    Usuario_Pode_Escolher_Custo = true;
                }

                // Materials are loaded with the server date as conclusion date only when the mode
                // is already fixed; otherwise the list stays empty until the user picks a mode and
                // Carregar_Itens is called again.
                if (Tipo_Custo != eTipo_Baixa.Indefinido)
                    Carregar_Itens(objConexao.Pegar_Data_Servidor(), objConexao);
                else
                    Materias_Prima = new List<MP>();
            }

            /// <summary>
            /// Returns DateTime.MinValue when the conclusion date falls on today's server date, and
            /// the last second (23:59:59) of the conclusion day for any other date, so an
            /// earlier-day posting reads average cost as of the end of that day.
            /// </summary>
            public DateTime Pegar_Data_Conclusao_Ajustada(ConexaoSqlClient objConexao)
            {
                DateTime dtAgora = objConexao.Pegar_Data_Servidor();

                if (Data_Conclusao.Date == dtAgora.Date)
                    return DateTime.MinValue;
                else
                    return Convert.ToDateTime(Data_Conclusao.ToString("yyyy-MM-dd 23:59:59"));
            }

            /// <summary>
            /// Rebuilds Materias_Prima for the given conclusion date and also stores that date in
            /// Data_Conclusao. Quantities come from picking or from the allocation, and the cost
            /// column matching the costing mode is filled.
            /// </summary>
            public void Carregar_Itens(DateTime dData_Conclusao, ConexaoSqlClient objConexao)
            {
                Materias_Prima = new List<MP>();

                // With no costing mode chosen the list is left empty and Data_Conclusao is not
                // touched.
                if (Tipo_Custo == eTipo_Baixa.Indefinido) return;

                Data_Conclusao = dData_Conclusao;

                clsAlmoxarifado almx = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                almx.Pkey = OP_pror_wip_almx_fkey;
                almx.Carregar();

                // Picking mode applies when materials are stored in a warehouse other than WIP;
                // the used quantity then comes from what was actually picked, not from the
                // allocation.
                bool bModoPicking = OP_pror_mp_almx_fkey != OP_pror_wip_almx_fkey;
                Stored_Procedure SP = new Stored_Procedure("sp_Ordem_Producao_Programacao_BaixarProgramacao_Nova_Instancia_Itens");
                SP.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Prom_Pkey), false);
                SP.Adicionar_Parametro("@modo_picking", System.Data.SqlDbType.Bit, bModoPicking, false);
                // When the PRODUCAO_CUSTO_IGNORAR_SERVICO parameter is "1" the procedure is asked
                // to leave out service items; any other value keeps them.
                if (clsParametro.Pegar(objConexao, "PRODUCAO_CUSTO_IGNORAR_SERVICO", "0").Valor.ToString() == "1")
                    SP.Adicionar_Parametro("@ignorar_servico", System.Data.SqlDbType.Bit, true, false);
                else
                    SP.Adicionar_Parametro("@ignorar_servico", System.Data.SqlDbType.Bit, false, false);

                objConexao.Carregar_Stored_Procedure(SP);
                Materias_Prima = new List<MP>();
                foreach (DataRow row in SP.Retorno_DataSet.Tables[0].Rows)
                {
                    MP mp = new MP();
                    mp.GridCol_prhy_id = Convert.ToInt32(row["prhy_id"]);
                    mp.GridCol_Prod_Pkey = row["prod_pkey"].ToString();
                    mp.GridCol_Produto_Ativo = row["prod_type"].ToString().Trim() == "2";
                    mp.GridCol_Codigo = row["prod_bar__code"].ToString();
                    mp.GridCol_Descricao = row["prod_desc"].ToString();
                    mp.GridCol_UN = row["prod_unit"].ToString();
                    mp.GridCol_Qtde_Prevista = Convert.ToDouble(row["prhy_saldo_alocado"]);
                    // Used quantity rules: picking mode uses the Picking column; otherwise
                    // products flagged for automatic deviation start at 0, and all others start at
                    // the planned allocation, which gives zero deviation.
                    if (bModoPicking)
                        mp.GridCol_Qtde_Utilizada = Convert.ToDouble(row["Picking"]);
                    else
                    {
                        if (Convert.ToBoolean(row["prod_op_auto_desvio"]))
                            mp.GridCol_Qtde_Utilizada = 0;
                        else
                            mp.GridCol_Qtde_Utilizada = mp.GridCol_Qtde_Prevista;
                    }
                    // Only the cost column for the chosen mode is filled; in manual mode neither
                    // is, since the unit cost is typed in directly.
                    if (Tipo_Custo == eTipo_Baixa.Por_Custo_Medio)
                        mp.GridCol_Custo_Medio = almx.Pegar_Custo_Medio(Data_Conclusao, new clsProduto() { ID = row["prod_pkey"].ToString() });
                    if (Tipo_Custo == eTipo_Baixa.Por_Custo_Reposicao)
                        mp.GridCol_Custo_Reposicao = Convert.ToDouble(row["prod_buy__pric"]);
                    Materias_Prima.Add(mp);
                }
            }

            /// <summary>
            /// Runs every posting check and collects all problems instead of stopping at the first.
            /// An exception raised during the checks is added to the list as well. Baixa_Validada
            /// ends true only when the list comes back empty.
            /// </summary>
            public List<Exception> Validar(ConexaoSqlClient objConexao = null)
            {
                // Reset first, so changing a ParametrosBaixa and validating again can never keep
                // an earlier approval.
                Baixa_Validada = false;
                List<Exception> erros = new List<Exception>();
                bool bAbriuTransacao = false;
                try
                {
                    // Romaneio schedules and schedules that already have produced quantity return
                    // a single error right away, before any connection is opened.
                    if (Tipo_Programacao == Objetos.clsOrdem_Producao_Programacao.eTipo.Por_Romaneio)
                    {
                        erros.Add(new Exception("As programações por Romaneio devem ser baixadas mediante vinculação em uma nota fiscal."));
                        return erros;
                    }

                    if (Qtde_Produzida > 0)
                    {
                        erros.Add(new Exception("Esta programação já se encontra concluída."));
                        return erros;
                    }

                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                        bAbriuTransacao = true;
                    }

                    // Missing costing mode and missing conclusion date are both added, and the
                    // later checks still run, so the user sees every issue at once.
                    if (Tipo_Custo == eTipo_Baixa.Indefinido)
                        erros.Add(new Exception("O tipo de custo utilizado para valorização do produto acabado não foi especificado."));

                    if (Data_Conclusao == DateTime.MinValue)
                        erros.Add(new Exception("Data de Conclusão inválida."));

                    //Parametro Bloqueia retroativo
                    if (clsParametro.Pegar(objConexao, "PRODUCAO_DATA_RETR_BLOCK", "0").Valor.ToString() == "1")
                    {
                        if (Data_Conclusao.Date < objConexao.Pegar_Data_Servidor().Date)
                            erros.Add(new Exception("As configurações atuais impedem que ocorra baixa ou movimentação retroativa de Ordens de Produção."));
                    }
                    // Future dates are refused in every case; past dates are refused only when
                    // PRODUCAO_DATA_RETR_BLOCK is "1". Both compare calendar days of the server
                    // date.
                    if (Data_Conclusao.Date > objConexao.Pegar_Data_Servidor().Date)
                        erros.Add(new Exception("Não é possível efetuar a movimentação em uma data futura."));

                    //Se quantidade a transferir for maior do o que tem disponivel vai entrar em erro
                    if (Qtde_a_Produzir > Qtde_Pendente)
                    {
                        if (clsParametro.Pegar(objConexao, "OP_DESVIO_POSITIVO", "0").Valor.ToString() == "0") // Desvio Positivo não é permitido
                        {
                            // Example: pending 75 and 80 to produce fail here unless
                            // OP_DESVIO_POSITIVO is set to something other than "0".
                            erros.Add(
                                new Exception(
                                    String.Format("A quantidade fabricada [{0}] não pode superar a quantidade pendente [{1}] devido às configurações atuais.", Qtde_a_Produzir, Qtde_Pendente)));
                        }
                    }

                    // Manual costing needs PRODUCAO_CUSTO_MANUAL enabled and a unit cost above
                    // zero; zero and negative values are both rejected.
                    if (Tipo_Custo == eTipo_Baixa.Manual)
                    {
                        if (clsParametro.Pegar(objConexao, "PRODUCAO_CUSTO_MANUAL", "0").Valor.ToString() == "0")
                        {
                            erros.Add(new Exception("As configurações atuais impedem que seja utiliza o modo manual de custeio na baixa de ordem de produção."));
                        }

                        if (Custo_Unitario_Manual <= 0)
                            erros.Add(new Exception($"O custo manual unitário informado [{Custo_Unitario_Manual}] é inválido."));
                    }

                    clsTipo_Movimento tipo_movimento = new clsTipo_Movimento(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    tipo_movimento.Pkey = OP_pror_saida_moty_fkey;
                    // The stock check runs only when the raw-material exit movement type loads and
                    // blocks postings that would leave a negative balance.
                    if (tipo_movimento.Carregar())
                    {
                        if (tipo_movimento.OP_Bloquear_Baixa_Saldo_Negativo)
                        {
                            // Consultar estoque físico.
                            clsAlmoxarifado almoxarifado_FISICO = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                            almoxarifado_FISICO.Pkey = OP_pror_wip_almx_fkey;
                            foreach (MP mpoitem in this.Materias_Prima)
                            {
                                clsProduto produto = new clsProduto();
                                produto.ID = mpoitem.GridCol_Prod_Pkey;
                                // Balance is read per line in the WIP warehouse; a used quantity
                                // above it adds an error for that product.
                                double kardex = almoxarifado_FISICO.Pegar_Saldo_Físico(produto);

                                if (mpoitem.GridCol_Qtde_Utilizada > kardex)
                                {
                                    string sDesc_Erro =
                                        String.Format("O produto [{0}]-[{1}] utiliza [{2:N3}] unidades, mas possui apenas [{3}] em seu estoque FÍSICO.",
                                        mpoitem.GridCol_Codigo, mpoitem.GridCol_Descricao, mpoitem.GridCol_Qtde_Utilizada, kardex.ToString("#,###,##0.00####"));

                                    // Uses DiretivaRequerida_Exception with the "BAIXA OP SEM
                                    // SALDO FISICO" directive code, unlike the plain exceptions
                                    // used elsewhere in this method.
                                    erros.Add(new CALTARIX.Exceptions.DiretivaRequerida_Exception(sDesc_Erro, "BAIXA OP SEM SALDO FISICO"));
                                }
                            }
                        }
                    }

                    //ERRO DE PENDENTE EM DESVIO DE CAIXA
                    bool erroDesvio = false;
                    // In picking mode a negative deviation means less was picked than planned; one
                    // such line is enough to block the posting.
                    if (OP_pror_mp_almx_fkey != OP_pror_wip_almx_fkey)
                    {
                        foreach (MP mpoitem in Materias_Prima)
                        {
                            if (mpoitem.GridCol_Qtde_Desvio < 0)
                            {
                                erroDesvio = true;
                                break;
                            }
                        }
                    }
                    if (erroDesvio)
                        erros.Add(new Exception("ATENÇÃO! Há itens com Picking pendente na OP " + OP_Numero + ", o que impede a conclusão da Ordem de Produção."));

                    // ERRO CONCLUSAO OPERACAO RESTITIVA A CONCLUSÃO
                    Stored_Procedure spValidacaoConclusaoOperacao = new Stored_Procedure("sp_Ordem_Producao_Programacao_Pegar_Operacoes");
                    spValidacaoConclusaoOperacao.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Prom_Pkey), false);
                    objConexao.Carregar_Stored_Procedure(spValidacaoConclusaoOperacao);

                    // Each operation returned here restricts completion; the per-operation query
                    // must return a row, and an appointed quantity of exactly 0 blocks the
                    // posting.
                    if (spValidacaoConclusaoOperacao.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in spValidacaoConclusaoOperacao.Retorno_DataSet.Tables[0].Rows)
                        {
                            // The foreach holds the rows of the first result, so reusing the
                            // variable for the per-operation procedure does not disturb the loop.
                            spValidacaoConclusaoOperacao = new Stored_Procedure("sp_Ordem_Producao_Programacao_Pegar_Operacoes_Pegar_Qtde");
                            spValidacaoConclusaoOperacao.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Prom_Pkey), false);
                            spValidacaoConclusaoOperacao.Adicionar_Parametro("@oper_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(dr["oper_pkey"].ToString()), false);
                            objConexao.Carregar_Stored_Procedure(spValidacaoConclusaoOperacao);

                            //Caso qualquer operação restritiva a conclusão da OP tenha qtde 0 incrementa a lista de erro
                            if (Convert.ToDouble(spValidacaoConclusaoOperacao.Retorno_DataSet.Tables[0].Rows[0]["Qtde"]) == 0)
                            {
                                erros.Add(new Exception($"Existe uma atividade restitiva à conclusão da OP {OP_Numero} que não foi apontada, impedindo que a programação seja concluída: {dr["oper_desc"]}"));
                            }
                        }
                    }

                    // Se não ocorreu nenhum erro habilita a transação para baixa.
                    if (erros.Count == 0)
                        Baixa_Validada = true;

                    return erros;
                }
                catch (Exception ex)
                {
                    // A failure while checking ends validation with the collected errors plus this
                    // one, and Baixa_Validada stays false.
                    erros.Add(ex);
                    return erros;
                }
                finally
                {
                    // No transaction is opened during validation, so an owned connection is simply
                    // closed.
                    if (bAbriuTransacao)
                    {
                        if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                    }
                }
            }

            /// <summary>
            /// Sets the validation flag directly with no checks, so Produzir will accept whatever
            /// this ParametrosBaixa holds.
            /// </summary>
            public void Validar(bool validar)
            {
                Baixa_Validada = validar;
            }

            #region Struct
            /// <summary>
            /// One raw-material line of the posting grid; prhy_id identifies the allocation row
            /// that Produzir updates through the item registration procedure.
            /// </summary>
            public class MP
            {
                public int GridCol_prhy_id { get; set; } = Int32.MinValue;
                public string GridCol_Prod_Pkey { get; set; }
                public bool GridCol_Produto_Ativo { get; set; }
                public string GridCol_Codigo { get; set; }
                public string GridCol_Descricao { get; set; }
                public string GridCol_UN { get; set; }
                public double GridCol_Qtde_Prevista { get; set; }
                public double GridCol_Qtde_Utilizada { get; set; }
                /// <summary>
                /// Positive means more used than planned. Example: used 12 against planned 10 gives
                /// +2, and used 8 gives -2, the case Validar blocks in picking mode.
                /// </summary>
                public double GridCol_Qtde_Desvio { get { return GridCol_Qtde_Utilizada - GridCol_Qtde_Prevista; } }
                public double GridCol_Custo_Medio { get; set; }
                public double GridCol_Custo_Reposicao { get; set; }
                /// <summary>
                /// Line totals multiply the used quantity by the unit cost; only the cost matching
                /// the costing mode is filled by Carregar_Itens, so the other total stays zero.
                /// </summary>
                public double GridCol_Total_Custo_Medio { get => GridCol_Qtde_Utilizada * GridCol_Custo_Medio; }
                public double GridCol_Total_Custo_Reposicao { get => GridCol_Qtde_Utilizada * GridCol_Custo_Reposicao; }
            }

            /// <summary>
            /// Produzir costs materials at WIP average cost for Por_Custo_Medio and Manual, and at
            /// replacement cost for Por_Custo_Reposicao; Indefinido fails validation.
            /// </summary>
            public enum eTipo_Baixa
            {
                Indefinido = 0,
                Por_Custo_Medio = 1,
                Por_Custo_Reposicao = 2,
                Manual = 3
            }
            #endregion
        }
        #endregion
    }
}
