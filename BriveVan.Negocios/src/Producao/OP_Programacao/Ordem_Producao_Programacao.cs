/*
 * Manages production-order schedules: it holds one schedule for display and runs static operations
 * that delete, split, merge, post, reverse, cancel, lock or unlock them and re-sequence them.
 * Instances serve grid binding, with flat GridCol_* values filled from a query row by
 * Carregar(DataRow). The static methods share one connection pattern: a caller may pass an open
 * ConexaoSqlClient, otherwise the method opens its own and closes it before returning. Most of
 * them report failure by returning an Exception, with null meaning success, and only
 * _Suspender_Modulo_Coletor lets exceptions escape. Posting runs in a fixed order:
 * Requisitar_Baixa_da_Programacao builds a ParametrosBaixa, its Validar sets Baixa_Validada, and
 * Produzir refuses any parameters not marked validated. Split and merge insert the new schedules
 * first and then delete the originals through Excluir_Programacao on the same connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Negocios.Estoque;
using BriveVan.Negocios.Idiomas;
using BriveVan.Negocios.Producao.OP_Programacao.MergeSplit;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using BriveVan.Objetos.Eventos;
using static BriveVan.Objetos.clsOrdem_Producao_Programacao;

namespace BriveVan.Negocios.Producao.OP_Programacao
{
    /// <summary>
    /// One schedule prepared for display. The three-argument constructor loads the full record,
    /// while Carregar(DataRow) fills only the GridCol_* values from a list query. The static
    /// members never read the instance; each acts on the schedule passed to it.
    /// </summary>
    public class Ordem_Producao_Programacao
      : BriveVan.Objetos.ClasseBaseConexao, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for Programacao. The constructor and Carregar(DataRow) assign this field
        /// directly, so those loads raise no PropertyChanged; only the private setter of
        /// Programacao notifies.
        /// </summary>
        private clsOrdem_Producao_Programacao myProgramacao;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling property's name when none is passed; the
        /// Programacao setter passes nameof(Programacao) explicitly.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "") => this.PropertyChanged?.Invoke((object)this, new PropertyChangedEventArgs(propertyName));

        public clsOrdem_Producao_Programacao Programacao
        {
            get => this.myProgramacao;
            private set
            {
                this.myProgramacao = value;
                this.NotifyPropertyChanged(nameof(Programacao));
            }
        }

        /// <summary>
        /// Numeric grid values start at MinValue and strings start empty until Carregar(DataRow)
        /// overwrites them; the nullable conclusion date starts null and the bools start false.
        /// </summary>
        public int GridCol_ID { get; private set; } = int.MinValue;

        public string GridCol_Pkey { get; private set; } = string.Empty;

        public int GridCol_Tipo_Int { get; private set; } = int.MinValue;

        public DateTime GridCol_Data_Programacao { get; private set; }

        public clsOrdem_Producao_Programacao.eTipo GridCol_Tipo_Enum { get; private set; }

        /// <summary>
        /// Maps the type enum to localized text. Any value other than Saldo, Saldo_Retrabalho or
        /// Romaneio, such as an integer in prom_tipo with no matching member, gets the unknown-type
        /// text.
        /// </summary>
        public string GridCol_Tipo_Descritivo
        {
            get
            {
                if (this.GridCol_Tipo_Enum == eTipo.Saldo)
                    return BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Tipo_Descritivo__Por_Saldo;
                if (this.GridCol_Tipo_Enum == eTipo.Saldo_Retrabalho)
                    return BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Tipo_Descritivo__Por_Saldo_Retrabalho;
                if (this.GridCol_Tipo_Enum == eTipo.Romaneio)
                    return BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Tipo_Descritivo__Por_Romaneio;
                return BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Tipo_Descritivo__Desconhecido;
            }
        }

        public string GridCol_Sequencia { get; private set; } = string.Empty;

        public decimal GridCol_Qtde_Programada { get; private set; } = decimal.MinValue;

        public decimal GridCol_Qtde_Produzida { get; private set; } = decimal.MinValue;

        public decimal GridCol_Qtde_Em_RQD { get; private set; } = decimal.MinValue;

        public decimal GridCol_Qtde_Desvio { get; private set; } = decimal.MinValue;

        public decimal GridCol_Percentual_Concluido { get; private set; } = decimal.MinValue;

        public DateTime GridCol_Data_Previsao_Inicio { get; private set; } = DateTime.MinValue;

        public DateTime GridCol_Data_Previsao_Fim { get; private set; } = DateTime.MinValue;

        public DateTime? GridCol_Data_Conclusao { get; private set; }

        public int GridCol_Qtde_Registros_Apontamento { get; private set; } = int.MinValue;

        public string GridCol_Observacoes { get; private set; } = string.Empty;

        public string GridCol_Usuario_Criador_ID { get; private set; } = string.Empty;

        public string GridCol_Usuario_Criador_Nome { get; private set; } = string.Empty;

        public bool GridCol_Romaneio_Cancelado { get; private set; }

        /// <summary>
        /// The checks run in order, and a cancelled romaneio wins over everything. With produced 0,
        /// no conclusion date and 3 appointment records the result is Produzindo, and with 0
        /// records it is Programado. Produced 0 with a conclusion date, or any produced value other
        /// than 0, gives Concluido. That includes the decimal.MinValue default before
        /// Carregar(DataRow) runs.
        /// </summary>
        public string GridCol_Posicao
        {
            get
            {
                if (this.GridCol_Romaneio_Cancelado)
                    return BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Posicao__Cancelado;
                if (this.GridCol_Qtde_Produzida == 0M)
                {
                    if (this.GridCol_Data_Conclusao.HasValue)
                        return BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Posicao__Concluido;
                    return this.GridCol_Qtde_Registros_Apontamento > 0 ? BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Posicao__Produzindo : BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Posicao__Programado;
                }
                return BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Posicao__Concluido;
            }
        }

        public bool GridCol_Coletor_Bloqueado_Bool { get; private set; }

        /// <summary>
        /// Returns the localized yes or no text for GridCol_Coletor_Bloqueado_Bool.
        /// </summary>
        public string GridCol_Coletor_Bloqueado_String
        {
            get
            {
                return this.GridCol_Coletor_Bloqueado_Bool ? BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Coletor_Bloqueado_SIM : BriveVan.Negocios.Idiomas.Mensagens.Ordem_Producao_Programacao__GridCol_Coletor_Bloqueado_NAO;
            }
        }

        /// <summary>
        /// Leaves Programacao null; Carregar(DataRow) is the call that creates it afterwards.
        /// </summary>
        public Ordem_Producao_Programacao(clsSessao objSessao, ConexaoSqlClient objConexao)
          : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Copies only ID and Pkey from the argument into a new object bound to the given session
        /// and connection, and then loads it. The identifier check sits before Carregar, so a load
        /// is never attempted with neither key set. The boolean result of Carregar is not checked
        /// here.
        /// </summary>
        public Ordem_Producao_Programacao(
          clsSessao objSessao,
          ConexaoSqlClient objConexao,
          clsOrdem_Producao_Programacao Programacao)
          : base(objSessao, objConexao)
        {
            this.myProgramacao = new clsOrdem_Producao_Programacao(objSessao, objConexao);
            this.myProgramacao.ID = Programacao.ID;
            this.myProgramacao.Pkey = Programacao.Pkey;
            // int.MinValue and a blank Pkey are the "not set" markers. The exception is passed
            // through Erros.Traduzir_Erro before being thrown.
            if (Programacao.ID == int.MinValue && string.IsNullOrWhiteSpace(Programacao.Pkey))
                throw Erros.Traduzir_Erro((Exception)new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID ou PKEY"));
            this.myProgramacao.Carregar();
        }

        /// <summary>
        /// Fills the grid values from one row of a schedule list query. Programacao receives only
        /// ID and Pkey and is not loaded; it is bound to the current global session and this
        /// instance's connection. Every column except prom_end__date goes through Convert, so a
        /// DBNull in any of them throws.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            this.myProgramacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            this.myProgramacao.ID = Convert.ToInt32(dr["prom_id"]);
            this.myProgramacao.Pkey = dr["prom_pkey"].ToString();
            this.GridCol_ID = Convert.ToInt32(dr["prom_id"]);
            this.GridCol_Pkey = dr["prom_pkey"].ToString();
            this.GridCol_Data_Programacao = Convert.ToDateTime(dr["prom_regi_date"]);
            this.GridCol_Tipo_Int = Convert.ToInt32(dr["prom_tipo"]);
            // The raw integer is cast straight to the enum with no range check; unmatched values
            // surface as the unknown text in GridCol_Tipo_Descritivo.
            this.GridCol_Tipo_Enum = (clsOrdem_Producao_Programacao.eTipo)Convert.ToInt32(dr["prom_tipo"]);
            this.GridCol_Sequencia = dr["prom_qty_sequencia"].ToString();
            this.GridCol_Qtde_Programada = Convert.ToDecimal(dr["prom_qty"]);
            this.GridCol_Qtde_Produzida = Convert.ToDecimal(dr["prom_qty_produzido"]);
            this.GridCol_Qtde_Em_RQD = Convert.ToDecimal(dr["Em_RQD"]);
            this.GridCol_Qtde_Desvio = Convert.ToDecimal(dr["prom_qty_desvio"]);
            this.GridCol_Percentual_Concluido = Convert.ToDecimal(dr["prom_perc_produto_acabado"]);
            this.GridCol_Data_Previsao_Inicio = Convert.ToDateTime(dr["prom_start_date"]);
            this.GridCol_Data_Previsao_Fim = Convert.ToDateTime(dr["prom_prev_date"]);
            // A DBNull conclusion date becomes null. GridCol_Posicao reads this to tell a finished
            // zero-production schedule from a pending one.
            if (dr["prom_end__date"].Equals(DBNull.Value))
                this.GridCol_Data_Conclusao = new DateTime?();
            else
                this.GridCol_Data_Conclusao = new DateTime?(Convert.ToDateTime(dr["prom_end__date"]));
            // A count of appointment records, not a quantity. Any value above 0 makes an
            // unfinished schedule show as Produzindo.
            this.GridCol_Qtde_Registros_Apontamento = Convert.ToInt32(dr["Has_Appointment"]);
            this.GridCol_Romaneio_Cancelado = Convert.ToBoolean(dr["prom_romaneio_cancelado"]);
            this.GridCol_Observacoes = dr["prom_memo"].ToString();
            this.GridCol_Usuario_Criador_ID = dr["prom_cuse_fkey"].ToString();
            this.GridCol_Usuario_Criador_Nome = dr["cuse_desc"].ToString();
            this.GridCol_Coletor_Bloqueado_Bool = Convert.ToBoolean(dr["prom_coletor_bloqueado"]);
        }

        /// <summary>
        /// Deletes a schedule and its dependent rows after reloading it from ID and Pkey. It
        /// refuses posted schedules, unless they are cancelled romaneios, and schedules with
        /// picking in progress. The deletion runs inside a transaction on the given or own
        /// connection. The result is a returned Exception or null.
        /// </summary>
        public static Exception Excluir_Programacao(
          clsOrdem_Producao_Programacao programacao,
          ConexaoSqlClient objConexao = null)
        {
            bool flag = false;
            try
            {
                // The flag marks that this method created the connection, so only then does it
                // close it. Split and merge pass their own connection, and it is left open for
                // them to finish their transaction.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    flag = true;
                }
                clsOrdem_Producao_Programacao programa = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                programa.ID = programacao.ID;
                programa.Pkey = programacao.Pkey;
                // If the schedule cannot be loaded, nothing is deleted and the method falls
                // through to return null, the same result as a successful deletion.
                if (programa.Carregar())
                {
                    // Data_Conclusao equal to MinValue means not posted. A posted schedule passes
                    // this check only when Romaneio_Cancelado is true. For example, a concluded
                    // romaneio that was later cancelled can be deleted, while a concluded Saldo
                    // schedule cannot.
                    if (programa.Data_Conclusao != DateTime.MinValue && !programa.Romaneio_Cancelado)
                        return (Exception)new MensagemInformativa_Exception("Não é possível excluir programações já baixadas. Para exclui-la, primeiro cancele sua baixa para que os materiais retornem ao almoxarifado de origem.");
                    (Exception exception, List<(string, string, string, Decimal)> pickings) = Ordem_Producao_Programacao.Pegar_Pickings_Em_Andamento(programa, objConexao);
                    if (exception != null)
                        return exception;
                    if (pickings.Count > 0)
                        return (Exception)new MensagemInformativa_Exception("Não é possível excluir programações que possuem processo de picking em andamento. Estorne todos os pickings primeiro.");
                    try
                    {
                        // Apontamentos and the Ficha_Circulante rows are removed before the
                        // schedule row itself. Ajustar_Empenho is called with a null item after
                        // all deletes, so it runs on the order as it stands without this schedule.
                        objConexao.Transacao_Begin();
                        foreach (clsApontamento clsApontamento in programa.Apontamentos)
                            clsApontamento.Excluir();
                        Ficha_Circulante.Excluir(objConexao, programa);
                        programa.Excluir();
                        programa.Ordem_Producao.Ajustar_Empenho((clsOrdem_Producao_Item)null);
                        // After the commit, a caller-supplied connection is left open and an owned
                        // one is closed.
                        objConexao.Transacao_Commit(false);
                        if (!flag)
                            return (Exception)null;
                        objConexao.Fechar();
                        return (Exception)null;
                    }
                    catch (Exception ex)
                    {
                        // The rollback is issued on every connection. An owned connection is also
                        // closed through Fechar_e_Rollback.
                        objConexao.Transacao_Rollback();
                        if (objConexao != null && flag)
                            objConexao.Fechar_e_Rollback();
                        return ex;
                    }
                }
                return (Exception)null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && flag)
                    objConexao.Fechar_e_Rollback();
                return ex;
            }
        }

        /// <summary>
        /// Splits one schedule into several. It first checks that there are at least two
        /// destinations and that their quantities add up exactly to the original's. Each
        /// destination is inserted with the original's header values, its own apontamentos and its
        /// own material allocations. The original is then deleted through Excluir_Programacao, all
        /// within one transaction.
        /// </summary>
        public static Exception Dividir_Programacao(Split split, ConexaoSqlClient objConexao = null)
        {
            if (split.Programacoes_Destino.Count < 2)
                return (Exception)new MensagemInformativa_Exception("É necessário especificar duas ou mais programações de destino para efetuar a divisão.");
            // A plain decimal sum with no rounding. For an original of 100, the destinations
            // 33.33, 33.33 and 33.34 pass, while three of 33.33 total 99.99 and return the message
            // with 99.99 and 100.00.
            Decimal num = 0M;
            foreach (SplitProgramacao splitProgramacao in split.Programacoes_Destino)
                num += splitProgramacao.Quantidade;
            if (split.Programacao_Original.Quantidade != num)
                return (Exception)new MensagemInformativa_Exception(string.Format("A soma de quantidade das programações de destino {0:N2} deve ser igual à programação de origem {1:N2}.", (object)num, (object)split.Programacao_Original.Quantidade));
            bool flag = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    flag = true;
                }
                objConexao.Transacao_Begin();
                foreach (SplitProgramacao splitProgramacao in split.Programacoes_Destino)
                {
                    // Each destination copies the dates, planned lot, notes, order, transfer
                    // movement types and schedule type from the original. Only the quantity and
                    // sequence come from the split entry.
                    clsOrdem_Producao_Programacao Programacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    Programacao.Data_Previsao_Conclusao = split.Programacao_Original.Data_Previsao_Conclusao;
                    Programacao.Data_Previsao_Inicio = split.Programacao_Original.Data_Previsao_Inicio;
                    Programacao.Lote_Previsto = split.Programacao_Original.Lote_Previsto;
                    Programacao.Observacoes = split.Programacao_Original.Observacoes;
                    Programacao.Ordem_Producao = split.Programacao_Original.Ordem_Producao;
                    Programacao.Quantidade = splitProgramacao.Quantidade;
                    Programacao.Sequencia = splitProgramacao.Sequencia;
                    Programacao.Tipo_Movimento_Transf_Entrada = split.Programacao_Original.Tipo_Movimento_Transf_Entrada;
                    Programacao.Tipo_Movimento_Transf_Saida = split.Programacao_Original.Tipo_Movimento_Transf_Saida;
                    Programacao.Tipo_Programacao = split.Programacao_Original.Tipo_Programacao;
                    Programacao.Inserir();
                    // Each new apontamento takes its date, times and quantity from the split
                    // entry. Product, operator, operation, equipment, route code, standard time
                    // and route sequence come from the apontamento it derives from. Concluido and
                    // Equipamento_Parado are always false, whatever the source apontamento held.
                    foreach (SplitApontamento splitApontamento in splitProgramacao.Apontamentos)
                        new clsApontamento(GlobalUtil.Sessao.Sessao_Atual, objConexao)
                        {
                            Data_Apotamento = splitApontamento.Data_Apontamento,
                            Produto = splitApontamento.Apontamento_Original.Produto,
                            Ordem_Producao_Programacao = Programacao,
                            Operador = splitApontamento.Apontamento_Original.Operador,
                            Operacao_Fabril = splitApontamento.Apontamento_Original.Operacao_Fabril,
                            Equipamento = splitApontamento.Apontamento_Original.Equipamento,
                            Codigo_Atividade_Rota = splitApontamento.Apontamento_Original.Codigo_Atividade_Rota,
                            Tempo_Producao_Padrao = splitApontamento.Apontamento_Original.Tempo_Producao_Padrao,
                            Tempo_Producao = splitApontamento.Tempo_Producao,
                            Tempo_Setup = splitApontamento.Tempo_Setup,
                            Tempo_Retrabalho = splitApontamento.Tempo_Retrabalho,
                            Tempo_Nao_Produtivo = splitApontamento.Tempo_Nao_Produtivo,
                            Concluido = false,
                            Quantidade = splitApontamento.Quantidade,
                            Sequencia_Rota = splitApontamento.Apontamento_Original.Sequencia_Rota,
                            Equipamento_Parado = false
                        }.Inserir(false);
                    // Each new allocation keeps the original order item and product, and only the
                    // allocated balance comes from the split entry.
                    foreach (SplitMateriasPrima splitMateriasPrima in splitProgramacao.Materias_Prima_Alocadas)
                        new clsOrdem_Producao_Alocacao(GlobalUtil.Sessao.Sessao_Atual, objConexao)
                        {
                            Ordem_Producao_Programacao = Programacao,
                            Ordem_Producao_Item = splitMateriasPrima.Alocacao_Original.Ordem_Producao_Item,
                            Produto = splitMateriasPrima.Alocacao_Original.Produto,
                            Saldo_Alocado = splitMateriasPrima.Saldo_Alocado
                        }.Inserir();
                }
                // The original is deleted only after every destination is in place. Its refusals
                // come back as this method's result, after the whole split is rolled back and the
                // connection closed. Such refusals include a posted schedule or pending pickings.
                Exception ex = Ordem_Producao_Programacao.Excluir_Programacao(split.Programacao_Original, objConexao);
                if (ex != null)
                {
                    objConexao.Transacao_Rollback();
                    objConexao.Fechar();
                    return ex;
                }
                objConexao.Transacao_Commit(false);
                if (!flag)
                    return (Exception)null;
                objConexao.Fechar();
                return (Exception)null;
            }
            catch (Exception ex)
            {
                // On an exception only an owned connection is rolled back and closed. A
                // caller-supplied connection is returned untouched with its transaction still
                // open.
                if (objConexao != null && flag)
                    objConexao.Fechar_e_Rollback();
                return ex;
            }
        }

        /// <summary>
        /// Merges two or more schedules into one new schedule. The new schedule takes its quantity,
        /// sequence, apontamentos and allocations from Programacao_Destino and its other header
        /// values from the first original. Each original is then deleted in list order inside the
        /// same transaction.
        /// </summary>
        public static Exception Juntar_Programacao(Merge merge, ConexaoSqlClient objConexao = null)
        {
            if (merge.Programacoes_Originais.Count < 2)
                return (Exception)new MensagemInformativa_Exception("É necessário especificar duas ou mais programações de origem para efetuar a junção.");
            bool flag = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    flag = true;
                }
                objConexao.Transacao_Begin();
                clsOrdem_Producao_Programacao Programacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // The list order decides the header. If [A, B] is passed and A starts earlier, the
                // merged schedule gets A's start and end dates, lot and notes; passing [B, A]
                // gives B's.
                Programacao.Data_Previsao_Conclusao = merge.Programacoes_Originais[0].Data_Previsao_Conclusao;
                Programacao.Data_Previsao_Inicio = merge.Programacoes_Originais[0].Data_Previsao_Inicio;
                Programacao.Lote_Previsto = merge.Programacoes_Originais[0].Lote_Previsto;
                Programacao.Observacoes = merge.Programacoes_Originais[0].Observacoes;
                Programacao.Ordem_Producao = merge.Programacoes_Originais[0].Ordem_Producao;
                Programacao.Quantidade = merge.Programacao_Destino.Quantidade;
                Programacao.Sequencia = merge.Programacao_Destino.Sequencia;
                Programacao.Tipo_Movimento_Transf_Entrada = merge.Programacoes_Originais[0].Tipo_Movimento_Transf_Entrada;
                Programacao.Tipo_Movimento_Transf_Saida = merge.Programacoes_Originais[0].Tipo_Movimento_Transf_Saida;
                Programacao.Tipo_Programacao = merge.Programacoes_Originais[0].Tipo_Programacao;
                Programacao.Inserir();
                // Built the same way as in Dividir_Programacao. Times and quantity come from the
                // merge entry, fixed data from the source apontamento, and both flags are forced
                // to false.
                foreach (SplitApontamento splitApontamento in merge.Programacao_Destino.Apontamentos)
                    new clsApontamento(GlobalUtil.Sessao.Sessao_Atual, objConexao)
                    {
                        Data_Apotamento = splitApontamento.Data_Apontamento,
                        Produto = splitApontamento.Apontamento_Original.Produto,
                        Ordem_Producao_Programacao = Programacao,
                        Operador = splitApontamento.Apontamento_Original.Operador,
                        Operacao_Fabril = splitApontamento.Apontamento_Original.Operacao_Fabril,
                        Equipamento = splitApontamento.Apontamento_Original.Equipamento,
                        Codigo_Atividade_Rota = splitApontamento.Apontamento_Original.Codigo_Atividade_Rota,
                        Tempo_Producao_Padrao = splitApontamento.Apontamento_Original.Tempo_Producao_Padrao,
                        Tempo_Producao = splitApontamento.Tempo_Producao,
                        Tempo_Setup = splitApontamento.Tempo_Setup,
                        Tempo_Retrabalho = splitApontamento.Tempo_Retrabalho,
                        Tempo_Nao_Produtivo = splitApontamento.Tempo_Nao_Produtivo,
                        Concluido = false,
                        Quantidade = splitApontamento.Quantidade,
                        Sequencia_Rota = splitApontamento.Apontamento_Original.Sequencia_Rota,
                        Equipamento_Parado = false
                    }.Inserir(false);
                foreach (SplitMateriasPrima splitMateriasPrima in merge.Programacao_Destino.Materias_Prima_Alocadas)
                    new clsOrdem_Producao_Alocacao(GlobalUtil.Sessao.Sessao_Atual, objConexao)
                    {
                        Ordem_Producao_Programacao = Programacao,
                        Ordem_Producao_Item = splitMateriasPrima.Alocacao_Original.Ordem_Producao_Item,
                        Produto = splitMateriasPrima.Alocacao_Original.Produto,
                        Saldo_Alocado = splitMateriasPrima.Saldo_Alocado
                    }.Inserir();
                // The first original that Excluir_Programacao refuses stops the loop. Everything
                // done in this call is then rolled back, including originals deleted earlier in
                // the loop and the new merged schedule.
                foreach (clsOrdem_Producao_Programacao Programacao1 in merge.Programacoes_Originais)
                {
                    Exception ex = Ordem_Producao_Programacao.Excluir_Programacao(Programacao1, objConexao);
                    if (ex != null)
                    {
                        objConexao.Transacao_Rollback();
                        objConexao.Fechar();
                        return ex;
                    }
                }
                objConexao.Transacao_Commit(false);
                if (!flag)
                    return (Exception)null;
                objConexao.Fechar();
                return (Exception)null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && flag)
                    objConexao.Fechar_e_Rollback();
                return ex;
            }
        }

        /// <summary>
        /// Starts a posting. It reloads the schedule to confirm it exists and to read the product
        /// of its order, then builds the ParametrosBaixa that the screen edits, Validar checks and
        /// Produzir consumes. On any failure the out value is null.
        /// </summary>
        public static Exception Requisitar_Baixa_da_Programacao(
          clsOrdem_Producao_Programacao programacao,
          out Ordem_Producao_Programacao.ParametrosBaixa baixa,
          ConexaoSqlClient objConexao = null)
        {
            bool flag = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    flag = true;
                }
                clsOrdem_Producao_Programacao Programacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                Programacao.ID = programacao.ID;
                Programacao.Pkey = programacao.Pkey;
                if (!Programacao.Carregar())
                {
                    // "Programação Inválida" is returned as a plain Exception, not a
                    // MensagemInformativa_Exception, unlike the other business checks in this
                    // class.
                    baixa = (Ordem_Producao_Programacao.ParametrosBaixa)null;
                    return new Exception("Programação Inválida");
                }
                // The parameters are built from the argument's Pkey, which the constructor parses
                // as a GUID. A caller passing only an ID ends in the catch with that
                // FormatException. The constructor queries the connection, so this must run before
                // an owned connection is closed.
                baixa = new Ordem_Producao_Programacao.ParametrosBaixa(objConexao, programacao.Pkey, Programacao.Ordem_Producao.Produto_ID);
                if (!flag)
                    return (Exception)null;
                objConexao.Fechar();
                return (Exception)null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && flag)
                    objConexao.Fechar();
                baixa = (Ordem_Producao_Programacao.ParametrosBaixa)null;
                return ex;
            }
        }

        /// <summary>
        /// Blocks the collector for the schedule, storing the message shown on the collector and
        /// logging the reason.
        /// </summary>
        public static Exception Suspender_Modulo_Coletor(
          string sLog_Fonte,
          clsOrdem_Producao_Programacao programacao,
          string observacoes_coletor,
          string sMotivo_Suspensao,
          ConexaoSqlClient objConexao = null)
        {
            return Ordem_Producao_Programacao._Suspender_Modulo_Coletor(sLog_Fonte, programacao, true, observacoes_coletor, sMotivo_Suspensao, objConexao);
        }

        /// <summary>
        /// Unblocks the collector by passing empty text for both the message and the reason, so the
        /// stored collector memo is overwritten with an empty string.
        /// </summary>
        public static Exception Liberar_Modulo_Coletor(
          string sLog_Fonte,
          clsOrdem_Producao_Programacao programacao,
          ConexaoSqlClient objConexao = null)
        {
            return Ordem_Producao_Programacao._Suspender_Modulo_Coletor(sLog_Fonte, programacao, false, string.Empty, string.Empty, objConexao);
        }

        /// <summary>
        /// Shared body of block and unblock. It reloads the schedule and runs the lock procedure
        /// with the ID, the flag and the memo. It then records a security event on the order, with
        /// the procedure call and the event in one transaction. Unlike the other methods here,
        /// exceptions are rethrown rather than returned.
        /// </summary>
        private static Exception _Suspender_Modulo_Coletor(
          string sLog_Fonte,
          clsOrdem_Producao_Programacao programacao,
          bool bloquear,
          string observacoes_coletor,
          string sMotivo_Suspensao,
          ConexaoSqlClient objConexao = null)
        {
            Exception exception = (Exception)null;
            bool flag = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    flag = true;
                }
                clsOrdem_Producao_Programacao Programacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                Programacao.ID = programacao.ID;
                Programacao.Pkey = programacao.Pkey;
                // The check reads the argument, not the copy. Its failure is returned, not thrown,
                // and the message prints the raw values, so an unset ID shows as -2147483648.
                if (programacao.ID == int.MinValue && string.IsNullOrWhiteSpace(programacao.Pkey))
                    return new Exception(string.Format("Programação não encontrada ID: {0} | Pkey: {1}", (object)programacao.ID, (object)programacao.Pkey));
                Programacao.Carregar();
                Stored_Procedure storedProcedure = new Stored_Procedure("sp_Ordem_Producao_Programacao__Suspender_Modulo_Coletor");
                // The procedure receives the ID of the loaded copy, not the argument's.
                storedProcedure.Adicionar_Parametro("@prom_id", SqlDbType.Int, (object)Programacao.ID);
                storedProcedure.Adicionar_Parametro("@prom_coletor_bloqueado", SqlDbType.Bit, (object)bloquear);
                storedProcedure.Adicionar_Parametro("@prom_coletor_bloqueado_memo", SqlDbType.VarChar, (object)observacoes_coletor);
                objConexao.Transacao_Begin();
                objConexao.Executar_Stored_Procedure(storedProcedure);
                string detalhes;
                eEventos tipo;
                // The event type and details depend on the direction. Blocking schedule 15 with
                // sequence "2" and reason "X" logs "Prom_ID: 15 | Sequ: 2 | Motivo: X | Mensagem
                // no Coletor: …", while unblocking logs only the ID and sequence.
                if (bloquear)
                {
                    tipo = eEventos.Apontamento_Coletor_Suspender;
                    detalhes = string.Format("Prom_ID: {0} | Sequ: {1} | Motivo: {2} | Mensagem no Coletor: {3}", (object)Programacao.ID, (object)Programacao.Sequencia, (object)sMotivo_Suspensao, (object)observacoes_coletor);
                }
                else
                {
                    tipo = eEventos.Apontamento_Coletor_Liberar;
                    detalhes = string.Format("Prom_ID: {0} | Sequ: {1}", (object)Programacao.ID, (object)Programacao.Sequencia);
                }
                // The event is written on the same connection inside the open transaction, so the
                // lock change and its log entry commit or roll back together.
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, tipo, sLog_Fonte, Programacao.Ordem_Producao.Numero, Programacao.Ordem_Producao.ID.ToString(), detalhes);
                objConexao.Transacao_Commit(false);
                return exception;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (flag && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar_e_Rollback();
            }
        }

        public static Exception Transferir_Apontamentos(
          clsOrdem_Producao_Programacao origem,
          clsOrdem_Producao_Programacao destino,
          ConexaoSqlClient objConexao = null)
        {
            Exception exception = (Exception)null;
            bool flag = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    flag = true;
                }
                return exception;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (flag && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar_e_Rollback();
            }
        }

        /// <summary>
        /// Posts production for validated parameters. If the entry movement type moves no stock, a
        /// single procedure records the quantities. Otherwise, in one transaction, it consumes each
        /// used raw material from the WIP warehouse at the chosen cost and enters the finished good
        /// into the finished-goods warehouse. It then records the posting and recomputes the
        /// deviation balance.
        /// </summary>
        public static Exception Produzir(
          Ordem_Producao_Programacao.ParametrosBaixa parametrosBaixa,
          ConexaoSqlClient objConexao = null)
        {
            bool flag1 = false;
            Exception ex1 = (Exception)null;
            bool flag2 = false;
            try
            {
                // Checked before any connection is opened. Baixa_Validada is set only by the two
                // Validar overloads.
                if (!parametrosBaixa.Baixa_Validada)
                    return new Exception("A baixa informada não se encontra validada.");
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    flag2 = true;
                }
                clsTipo_Movimento clsTipoMovimento1 = new clsTipo_Movimento(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                clsTipoMovimento1.Pkey = parametrosBaixa.OP_pror_entrada_moty_fkey;
                clsTipoMovimento1.Carregar();
                // The no-stock path begins no transaction of its own and returns null. An
                // exception from its procedure reaches the catch with flag1 still false, so no
                // rollback is issued there.
                if (!clsTipoMovimento1.Movimenta_Estoque)
                {
                    Ordem_Producao_Programacao._Produzir_Baixar_Sem_Mov_Estoque(objConexao, parametrosBaixa);
                    return (Exception)null;
                }
                clsTipo_Movimento clsTipoMovimento2 = new clsTipo_Movimento(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                clsTipoMovimento2.Pkey = parametrosBaixa.OP_pror_saida_moty_fkey;
                clsTipoMovimento2.Carregar();
                // Quarantine applies when the order does not ignore it, the order type enables it,
                // and the finished-goods warehouse requires passage. The destination key is then
                // replaced with the quarantine warehouse, if one exists. This writes into
                // parametrosBaixa, so the caller's object keeps the quarantine key after the call.
                if (!parametrosBaixa.OP_pror_ignorar_quarentena && parametrosBaixa.OP_poty_habilitar_quarentena)
                {
                    clsAlmoxarifado clsAlmoxarifado = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    clsAlmoxarifado.Pkey = parametrosBaixa.OP_pror_pa_almx_fkey;
                    clsAlmoxarifado.Carregar();
                    if (clsAlmoxarifado.Exige_Passagem_Quarentena)
                    {
                        clsAlmoxarifado almoxarifadoQuarentena = clsAlmoxarifado.Pegar_Almoxarifado_Quarentena(objConexao);
                        if (almoxarifadoQuarentena != null)
                            parametrosBaixa.OP_pror_pa_almx_fkey = almoxarifadoQuarentena.Pkey;
                    }
                }
                clsAlmoxarifado clsAlmoxarifado1 = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                clsAlmoxarifado1.Pkey = parametrosBaixa.OP_pror_wip_almx_fkey;
                clsAlmoxarifado1.Carregar();
                clsAlmoxarifado clsAlmoxarifado2 = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                clsAlmoxarifado2.Pkey = parametrosBaixa.OP_pror_pa_almx_fkey;
                clsAlmoxarifado2.Carregar();
                // flag3 selects average cost for the raw materials in both the average-cost and
                // the manual modes. The replacement-cost mode reads Custo_Reposicao from each
                // product instead. In manual mode only the finished good's unit cost comes from
                // Custo_Unitario_Manual.
                bool flag3 = false;
                if (parametrosBaixa.Tipo_Custo == Ordem_Producao_Programacao.ParametrosBaixa.eTipo_Baixa.Por_Custo_Medio || parametrosBaixa.Tipo_Custo == Ordem_Producao_Programacao.ParametrosBaixa.eTipo_Baixa.Manual)
                    flag3 = true;
                objConexao.Transacao_Begin();
                // flag1 records that a transaction is open, so the catch rolls back only in that
                // case.
                flag1 = true;
                // With no raw-material lines only the finished good is posted. A negative
                // Qtde_a_Produzir moves no stock and calls no Registrar_Baixa_PA, yet the method
                // still commits and returns null.
                if (parametrosBaixa.Materias_Prima != null)
                {
                    // Text placed in the Observacoes of every stock movement of this posting: the
                    // schedule date as day/month/year and its sequence.
                    string str = string.Format("Programação: {0:dd/MM/yyyy} Sequencia: {1}", (object)parametrosBaixa.Prom_regi_date, (object)parametrosBaixa.Prom_qty_sequencia);
                    if (parametrosBaixa.Qtde_a_Produzir >= 0M)
                    {
                        clsKardex kardex1 = (clsKardex)null;
                        // Stock moves when either quantity is nonzero. With produce 0 and lost 0,
                        // no movement is made, kardex1 stays null and the posting is still
                        // recorded. With produce 0 and lost 5, the materials are consumed and the
                        // finished good enters with quantity 0 at unit cost 0.
                        if (!(parametrosBaixa.Qtde_a_Produzir == 0M) || !(parametrosBaixa.Qtde_Perdida == 0M))
                        {
                            Decimal num = 0M;
                            foreach (Ordem_Producao_Programacao.ParametrosBaixa.MP mp in parametrosBaixa.Materias_Prima)
                            {
                                // Lines with a used quantity of zero or less get no movement and
                                // no Registrar_Baixa_Item call.
                                if (mp.GridCol_Qtde_Utilizada > 0M)
                                {
                                    clsProduto clsProduto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                    clsProduto.Pkey = mp.GridCol_Prod_Pkey;
                                    Decimal custoMedio = 0M;
                                    // The date passed is MinValue when the conclusion date is the
                                    // server's current date; otherwise it is 23:59:59 of the
                                    // conclusion date.
                                    if (flag3)
                                        custoMedio = clsAlmoxarifado1.Pegar_Custo_Medio(parametrosBaixa.Pegar_Data_Conclusao_Ajustada(objConexao), clsProduto);
                                    else
                                    {
                                        clsProduto.Carregar_Atributo(clsProduto, new string[]
                                        {
                      "Custo_Reposicao"
                                        });
                                        custoMedio = clsProduto.Custo_Reposicao;
                                    }
                                    // The exit is made from the WIP warehouse with the exit
                                    // movement type, through a session-less warehouse object
                                    // carrying only ID and Pkey. Hora_Movimento is MinValue for
                                    // every movement in this posting.
                                    Movimentacao.Parametros _parametros1 = new Movimentacao.Parametros();
                                    _parametros1.Produto_ID = mp.GridCol_Prod_Pkey;
                                    clsAlmoxarifado clsAlmoxarifado3 = new clsAlmoxarifado((clsSessao)null);
                                    clsAlmoxarifado3.ID = clsAlmoxarifado1.ID;
                                    clsAlmoxarifado3.Pkey = clsAlmoxarifado1.Pkey;
                                    _parametros1.Almoxarifado = clsAlmoxarifado3;
                                    _parametros1.Documento = parametrosBaixa.OP_Numero;
                                    _parametros1.Observacoes = str;
                                    _parametros1.Custo = custoMedio;
                                    _parametros1.Data_Movimento = parametrosBaixa.Data_Conclusao;
                                    _parametros1.Hora_Movimento = DateTime.MinValue;
                                    _parametros1.Tipo_Movimento = clsTipoMovimento2;
                                    _parametros1.Quantidade = mp.GridCol_Qtde_Utilizada;
                                    // The total consumption cost is rounded per line to 4 places,
                                    // away from zero. Using 2.5 units at 1.33333 gives 3.333325,
                                    // which adds 3.3333.
                                    num += Math.Round(_parametros1.Quantidade * _parametros1.Custo, 4, MidpointRounding.AwayFromZero);
                                    // The origin ties the stock entry to both this schedule and
                                    // its order, so Estornar_Producao can find the entries later.
                                    clsKardex_Origem clsKardexOrigem = new clsKardex_Origem(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                    clsKardexOrigem.Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao((clsSessao)null)
                                    {
                                        ID = parametrosBaixa.Prom_ID,
                                        Pkey = parametrosBaixa.Prom_Pkey
                                    };
                                    clsKardexOrigem.Ordem_Producao = new clsOrdem_Producao((clsSessao)null)
                                    {
                                        ID = parametrosBaixa.OP_pror_id,
                                        Pkey = parametrosBaixa.OP_pror_pkey,
                                        Numero = parametrosBaixa.OP_Numero
                                    };
                                    _parametros1.Documento_Origem = (IDocumento_Origem)clsKardexOrigem;
                                    Movimentacao _movimentacao = new Movimentacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                    clsKardex kardex2;
                                    ex1 = _movimentacao.Movimentar(_parametros1, out kardex2);
                                    // Lots recorded during picking are attached to the new stock
                                    // entry on the movement date with their own quantities, so one
                                    // material can carry several lots.
                                    if (mp.GridCol_Picking_Lotes.Count > 0)
                                    {
                                        foreach (Ordem_Producao_Programacao.ParametrosBaixa.MP.Lote picking_Lote in mp.GridCol_Picking_Lotes)
                                            kardex2.Associar_Lote(_parametros1.Data_Movimento, new clsLote((clsSessao)null)
                                            {
                                                Produto = new clsProduto((clsSessao)null)
                                                {
                                                    Pkey = mp.GridCol_Prod_Pkey
                                                },
                                                Numero = picking_Lote.Lote_Numero
                                            }, picking_Lote.Lote_Qtde, false);
                                    }
                                    // A failed movement stops the loop at that material. ex1 then
                                    // skips the finished-good entry and the registration, and
                                    // leads to the rollback further down.
                                    if (ex1 == null)
                                    {
                                        Stored_Procedure storedProcedure = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Registrar_Baixa_Item");
                                        storedProcedure.Adicionar_Parametro("@prhy_id", SqlDbType.Int, (object)mp.GridCol_prhy_id);
                                        storedProcedure.Adicionar_Parametro("@prhy_baixa_kard_fkey", SqlDbType.Int, (object)kardex2.ID);
                                        storedProcedure.Adicionar_Parametro("@prhy_saldo_utilizado", SqlDbType.Decimal, (object)mp.GridCol_Qtde_Utilizada);
                                        storedProcedure.Adicionar_Parametro("@prhy_saldo_desvio", SqlDbType.Decimal, (object)mp.GridCol_Qtde_Desvio);
                                        storedProcedure.Adicionar_Parametro("@prhy_custo", SqlDbType.Decimal, (object)custoMedio);
                                        objConexao.Executar_Stored_Procedure(storedProcedure);
                                    }
                                    else
                                        break;
                                }
                            }
                            if (ex1 == null)
                            {
                                // Manual mode takes Custo_Unitario_Manual as the unit cost. The
                                // other modes divide the consumption total by Qtde_a_Produzir,
                                // rounded to 4 places, or use 0 when nothing is produced. A total
                                // of 250.00 for 40 units gives 6.25, and 100 for 3 units gives
                                // 33.3333.
                                num = parametrosBaixa.Tipo_Custo != Ordem_Producao_Programacao.ParametrosBaixa.eTipo_Baixa.Manual ? (parametrosBaixa.Qtde_a_Produzir == 0M ? 0M : Math.Round(num / parametrosBaixa.Qtde_a_Produzir, 4, MidpointRounding.AwayFromZero)) : parametrosBaixa.Custo_Unitario_Manual;
                                // The finished good enters the finished-goods warehouse, or the
                                // quarantine warehouse chosen above, with the entry movement type
                                // and quantity Qtde_a_Produzir.
                                Movimentacao.Parametros _parametros2 = new Movimentacao.Parametros();
                                _parametros2.Produto_ID = parametrosBaixa.Item_Fabricado_Prod_Pkey;
                                clsAlmoxarifado clsAlmoxarifado3 = new clsAlmoxarifado((clsSessao)null);
                                clsAlmoxarifado3.ID = clsAlmoxarifado2.ID;
                                clsAlmoxarifado3.Pkey = clsAlmoxarifado2.Pkey;
                                _parametros2.Almoxarifado = clsAlmoxarifado3;
                                _parametros2.Documento = parametrosBaixa.OP_Numero;
                                _parametros2.Observacoes = str;
                                _parametros2.Custo = num;
                                _parametros2.Data_Movimento = parametrosBaixa.Data_Conclusao;
                                _parametros2.Hora_Movimento = DateTime.MinValue;
                                _parametros2.Tipo_Movimento = clsTipoMovimento1;
                                _parametros2.Quantidade = parametrosBaixa.Qtde_a_Produzir;
                                clsKardex_Origem clsKardexOrigem = new clsKardex_Origem(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                clsKardexOrigem.Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao((clsSessao)null)
                                {
                                    ID = parametrosBaixa.Prom_ID,
                                    Pkey = parametrosBaixa.Prom_Pkey
                                };
                                clsKardexOrigem.Ordem_Producao = new clsOrdem_Producao((clsSessao)null)
                                {
                                    ID = parametrosBaixa.OP_pror_id,
                                    Pkey = parametrosBaixa.OP_pror_pkey,
                                    Numero = parametrosBaixa.OP_Numero
                                };
                                _parametros2.Documento_Origem = (IDocumento_Origem)clsKardexOrigem;
                                Movimentacao _movimentacao = new Movimentacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                ex1 = _movimentacao.Movimentar(_parametros2, out kardex1);
                            }
                        }
                        // This also runs when both quantities were zero and no stock moved. A null
                        // kardex1 is then sent as DBNull for @prom_kard_fkey.
                        if (ex1 == null)
                        {
                            Stored_Procedure storedProcedure = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Registrar_Baixa_PA");
                            storedProcedure.Adicionar_Parametro("@prom_id", SqlDbType.Int, (object)parametrosBaixa.Prom_ID);
                            storedProcedure.Adicionar_Parametro("@prom_qty_produzido", SqlDbType.Decimal, (object)parametrosBaixa.Qtde_a_Produzir);
                            storedProcedure.Adicionar_Parametro("@prom_qty_perdido", SqlDbType.Decimal, (object)parametrosBaixa.Qtde_Perdida);
                            storedProcedure.Adicionar_Parametro("@prom_end__date", SqlDbType.Date, (object)parametrosBaixa.Data_Conclusao);
                            storedProcedure.Adicionar_Parametro("@prom_baseado_custo_medio", SqlDbType.Bit, (object)flag3);
                            storedProcedure.Adicionar_Parametro("@prom_custo_unitario_manual", SqlDbType.Money, (object)parametrosBaixa.Custo_Unitario_Manual);
                            if (kardex1 != null)
                                storedProcedure.Adicionar_Parametro("@prom_kard_fkey", SqlDbType.Int, (object)kardex1.ID);
                            else
                                storedProcedure.Adicionar_Parametro("@prom_kard_fkey", SqlDbType.Int, (object)DBNull.Value);
                            objConexao.Executar_Stored_Procedure(storedProcedure);
                            // The deviation balance is recomputed by a new object carrying only
                            // the ID, on the same connection and inside the same transaction.
                            new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao)
                            {
                                ID = parametrosBaixa.Prom_ID
                            }.Apurar_Saldo_Desvio();
                        }
                    }
                }
                // Movimentar reports failures through its return value rather than by throwing, so
                // the commit or rollback is chosen here from ex1, and ex1 is returned as the
                // result.
                if (ex1 == null)
                    objConexao.Transacao_Commit(false);
                else
                    objConexao.Transacao_Rollback();
                return ex1;
            }
            catch (Exception ex2)
            {
                if (flag1)
                    objConexao.Transacao_Rollback();
                return ex2;
            }
            finally
            {
                if (flag2 && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar_e_Rollback();
            }
        }

        /// <summary>
        /// Records production with no stock movement through one procedure. It passes the
        /// quantities and only the date part of Data_Conclusao, so any time of day is dropped.
        /// </summary>
        private static void _Produzir_Baixar_Sem_Mov_Estoque(
          ConexaoSqlClient objConexao,
          Ordem_Producao_Programacao.ParametrosBaixa parametrosBaixa)
        {
            Stored_Procedure storedProcedure = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Produzir_Baixar_Sem_Mov_Estoque");
            storedProcedure.Adicionar_Parametro("@prom_id", SqlDbType.Int, (object)parametrosBaixa.Prom_ID);
            storedProcedure.Adicionar_Parametro("@Qtde_Produzida", SqlDbType.Decimal, (object)parametrosBaixa.Qtde_a_Produzir);
            storedProcedure.Adicionar_Parametro("@Qtde_Perdida", SqlDbType.Decimal, (object)parametrosBaixa.Qtde_Perdida);
            storedProcedure.Adicionar_Parametro("@Data_Producao", SqlDbType.DateTime, (object)parametrosBaixa.Data_Conclusao.Date);
            objConexao.Executar_Stored_Procedure(storedProcedure);
        }

        /// <summary>
        /// Reverses a posting. Romaneio schedules and unposted schedules are refused. In a
        /// transaction it reverses each consumption entry with a mirrored cancellation movement,
        /// removes its lots and deletes or updates the item row. It then reverses the finished-good
        /// entry and updates the schedule quantities.
        /// </summary>
        public static Exception Estornar_Producao(
          clsOrdem_Producao_Programacao programacao,
          ConexaoSqlClient objConexao = null)
        {
            bool flag1 = false;
            Exception ex1 = null;
            bool flag2 = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    flag2 = true;
                }
                clsOrdem_Producao_Programacao Programacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                Programacao.ID = programacao.ID;
                Programacao.Pkey = programacao.Pkey;
                if (programacao.ID == int.MinValue && string.IsNullOrWhiteSpace(programacao.Pkey))
                    return new MensagemInformativa_Exception(string.Format("Programação não encontrada ID: {0} | Pkey: {1}", programacao.ID, programacao.Pkey));
                Programacao.Carregar();
                if (Programacao.Tipo_Programacao == eTipo.Romaneio)
                    return new MensagemInformativa_Exception("As programações por Romaneio devem ser estornadas na Nota Fiscal à qual foram vinculadas, e não diretamente na Ordem de Produção.");
                // Data_Conclusao equal to MinValue means the schedule was never posted, so there
                // is nothing to reverse.
                if (Programacao.Data_Conclusao == DateTime.MinValue)
                    return new MensagemInformativa_Exception("Apenas programações concluídas (baixadas) podem ser canceladas (estornadas).");
                objConexao.Transacao_Begin();
                flag1 = true;
                Stored_Procedure storedProcedure = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Estornar_Producao_Pegar_Itens");
                // The item query is keyed by Pkey parsed as a GUID, so a loaded schedule with a
                // non-GUID Pkey ends in the catch with a rollback.
                storedProcedure.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, (object)Guid.Parse(Programacao.Pkey));
                objConexao.Carregar_Stored_Procedure(storedProcedure);
                foreach (DataRow row in storedProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    // Rows with a null product key are skipped entirely: no reversal, no lot
                    // removal and no item-row change.
                    if (!row["kard_prod_fkey"].Equals((object)DBNull.Value))
                    {
                        Movimentacao.Parametros _parametros1 = new Movimentacao.Parametros();
                        _parametros1.Produto_ID = row["kard_prod_fkey"].ToString();
                        clsAlmoxarifado clsAlmoxarifado = new clsAlmoxarifado((clsSessao)null);
                        clsAlmoxarifado.ID = Convert.ToInt32(row["almx_id"]);
                        clsAlmoxarifado.Pkey = row["almx_pkey"].ToString();
                        _parametros1.Almoxarifado = clsAlmoxarifado;
                        _parametros1.Documento = row["kard_docu_numb"].ToString();
                        _parametros1.Observacoes = row["kard_memo"].ToString();
                        _parametros1.Custo = Convert.ToDecimal(row["kard_custo"]);
                        // Both the date and the time come from kard_data, so the reversal carries
                        // the original entry's timestamp rather than the current time.
                        _parametros1.Data_Movimento = Convert.ToDateTime(row["kard_data"]);
                        _parametros1.Hora_Movimento = Convert.ToDateTime(row["kard_data"]);
                        _parametros1.Tipo_Movimento = new clsTipo_Movimento((clsSessao)null)
                        {
                            ID = Convert.ToInt32(row["moty_id"]),
                            Pkey = row["moty_pkey"].ToString()
                        };
                        _parametros1.Quantidade = Convert.ToDecimal(row["kard_qtde"]);
                        clsKardex_Origem clsKardexOrigem = new clsKardex_Origem(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        clsKardexOrigem.Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao((clsSessao)null)
                        {
                            ID = Programacao.ID,
                            Pkey = Programacao.Pkey
                        };
                        clsKardexOrigem.Ordem_Producao = new clsOrdem_Producao((clsSessao)null)
                        {
                            ID = Programacao.Ordem_Producao.ID,
                            Pkey = Programacao.Ordem_Producao.Pkey,
                            Numero = Programacao.Ordem_Producao.Numero
                        };
                        _parametros1.Documento_Origem = (IDocumento_Origem)clsKardexOrigem;
                        // The cancellation movement copies the original warehouse, document,
                        // notes, cost, quantity and movement type, and is flagged as a
                        // cancellation so Movimentacao can treat it as such.
                        _parametros1.Movimento_de_Cancelamento = true;
                        Movimentacao _movimentacao = new Movimentacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        clsKardex kardexEstorno;
                        ex1 = _movimentacao.Movimentar(_parametros1, out kardexEstorno);
                        if (ex1 != null)
                            break;
                        // Lot links are removed from the original consumption entry, identified by
                        // prhy_baixa_kard_fkey.
                        new clsKardex(GlobalUtil.Sessao.Sessao_Atual, objConexao)
                        {
                            ID = row["prhy_baixa_kard_fkey"].ToString()
                        }.Excluir_Lotes();
                        // Item rows with no prhy_poit_fkey go to the ..._Excluir_Prhy_Avulso
                        // procedure. The others go to ..._Atualizar_Prhy. Both are keyed by
                        // prhy_pkey parsed as a GUID.
                        if (row["prhy_poit_fkey"].Equals(DBNull.Value))
                        {
                            Stored_Procedure procedure = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Estornar_Producao_Excluir_Prhy_Avulso");
                            procedure.Adicionar_Parametro("@prhy_pkey", SqlDbType.UniqueIdentifier, (object)Guid.Parse(row["prhy_pkey"].ToString()));
                            objConexao.Executar_Stored_Procedure(procedure);
                        }
                        else
                        {
                            Stored_Procedure storedProcedure1 = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Estornar_Producao_Atualizar_Prhy");
                            storedProcedure1.Adicionar_Parametro("@prhy_pkey", SqlDbType.UniqueIdentifier, (object)Guid.Parse(row["prhy_pkey"].ToString()));
                            objConexao.Executar_Stored_Procedure(storedProcedure1);
                        }
                    }
                }
                if (ex1 == null)
                {
                    // The finished-good entry is reversed only if the schedule has one. A posting
                    // made with both quantities zero recorded none, so only the schedule update
                    // runs for it.
                    if (Programacao.Kardex_Entrada != null)
                    {
                        Movimentacao.Parametros _parametros2 = new Movimentacao.Parametros();
                        _parametros2.Produto_ID = Programacao.Ordem_Producao.Produto_ID;
                        clsAlmoxarifado clsAlmoxarifado = new clsAlmoxarifado((clsSessao)null);
                        clsAlmoxarifado.ID = Programacao.Kardex_Entrada.Almoxarifado.ID;
                        clsAlmoxarifado.Pkey = Programacao.Kardex_Entrada.Almoxarifado.Pkey;
                        _parametros2.Almoxarifado = clsAlmoxarifado;
                        _parametros2.Documento = Programacao.Kardex_Entrada.Documento;
                        _parametros2.Observacoes = Programacao.Kardex_Entrada.Observacoes;
                        _parametros2.Custo = Programacao.Kardex_Entrada.Custo_Movimento;
                        _parametros2.Data_Movimento = Programacao.Kardex_Entrada.Data_Movimento;
                        _parametros2.Hora_Movimento = Programacao.Kardex_Entrada.Data_Movimento;
                        _parametros2.Tipo_Movimento = new clsTipo_Movimento((clsSessao)null)
                        {
                            ID = Programacao.Kardex_Entrada.Tipo_Movimento.ID,
                            Pkey = Programacao.Kardex_Entrada.Tipo_Movimento.Pkey
                        };
                        _parametros2.Quantidade = Programacao.Kardex_Entrada.Quantidade;
                        clsKardex_Origem clsKardexOrigem = new clsKardex_Origem(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        clsKardexOrigem.Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao((clsSessao)null)
                        {
                            ID = Programacao.ID,
                            Pkey = Programacao.Pkey
                        };
                        clsKardexOrigem.Ordem_Producao = new clsOrdem_Producao((clsSessao)null)
                        {
                            ID = Programacao.Ordem_Producao.ID,
                            Pkey = Programacao.Ordem_Producao.Pkey,
                            Numero = Programacao.Ordem_Producao.Numero
                        };
                        _parametros2.Documento_Origem = (IDocumento_Origem)clsKardexOrigem;
                        _parametros2.Movimento_de_Cancelamento = true;
                        Movimentacao _movimentacao = new Movimentacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        clsKardex kardexEstorno;
                        ex1 = _movimentacao.Movimentar(_parametros2, out kardexEstorno);
                    }
                    if (ex1 == null)
                    {
                        Stored_Procedure procedure = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Estornar_Producao_Atualizar_Prom");
                        procedure.Adicionar_Parametro("@prom_id", SqlDbType.Int, (object)Programacao.ID);
                        // The procedure receives the produced and lost quantities read by Carregar
                        // before any reversal ran in this call.
                        procedure.Adicionar_Parametro("@prom_qty_produzido", SqlDbType.Decimal, (object)Programacao.Quantidade_Produzida);
                        procedure.Adicionar_Parametro("@prom_qty_perdido", SqlDbType.Decimal, (object)Programacao.Quantidade_Perdida);
                        objConexao.Executar_Stored_Procedure(procedure);
                    }
                }
                if (ex1 == null)
                    objConexao.Transacao_Commit(false);
                else
                    objConexao.Transacao_Rollback();
                return ex1;
            }
            catch (Exception ex2)
            {
                if (flag1)
                    objConexao.Transacao_Rollback();
                return ex2;
            }
            finally
            {
                if (flag2 && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar_e_Rollback();
            }
        }

        /// <summary>
        /// Cancels a romaneio schedule that is not yet linked to an invoice, not already cancelled
        /// and not concluded. It runs the cancel procedure and then readjusts the order's
        /// commitment. No transaction is begun here, so the two steps are not grouped.
        /// </summary>
        public static Exception Cancelar_Romaneio(
          clsOrdem_Producao_Programacao programacao,
          ConexaoSqlClient objConexao = null)
        {
            bool flag = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    flag = true;
                }
                clsOrdem_Producao_Programacao Programacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                Programacao.ID = programacao.ID;
                Programacao.Pkey = programacao.Pkey;
                if (programacao.ID == int.MinValue && string.IsNullOrWhiteSpace(programacao.Pkey))
                    return (Exception)new MensagemInformativa_Exception(string.Format("Programação não encontrada ID: {0} | Pkey: {1}", (object)programacao.ID, (object)programacao.Pkey));
                Programacao.Carregar();
                // The checks run in order and only the first failure is reported. A romaneio
                // already linked to an invoice gets the invoice message even if it is also
                // cancelled.
                if (Programacao.Tipo_Programacao != eTipo.Romaneio)
                    return (Exception)new MensagemInformativa_Exception("Apenas programaçãoes por romaneio podem ser canceladas por esta função.");
                if (!Programacao.Nota_Fiscal_Vinculada_Romaneio_Pkey.IsNullOrWhiteSpace())
                    return (Exception)new MensagemInformativa_Exception("Este romaneio já está vinculado a uma Nota Fiscal. Apenas programações por romaneio que ainda não foram vinculadas podem ser canceladas.");
                if (Programacao.Romaneio_Cancelado)
                    return (Exception)new MensagemInformativa_Exception("Este romaneio já se encontra cancelado.");
                if (Programacao.Data_Conclusao != DateTime.MinValue)
                    return (Exception)new MensagemInformativa_Exception("Apenas programações de romaneio não concluídas podem ser canceladas.");
                Stored_Procedure storedProcedure = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Cancelar_Romaneio");
                storedProcedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, (object)Guid.Parse(Programacao.Pkey));
                objConexao.Executar_Stored_Procedure(storedProcedure);
                Programacao.Ordem_Producao.Ajustar_Empenho((clsOrdem_Producao_Item)null);
                return (Exception)null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // An owned connection is closed with Fechar, not Fechar_e_Rollback, since no
                // transaction was opened.
                if (flag && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Lists the materials with picking still in progress for the schedule, as code,
        /// description, unit and quantity. On failure it returns the exception with an empty list,
        /// so callers must test the exception before trusting an empty result.
        /// </summary>
        public static (Exception, List<(string Codigo, string Descricao, string Unidade, Decimal Qtde)> Pendencias) Pegar_Pickings_Em_Andamento(
          clsOrdem_Producao_Programacao programacao,
          ConexaoSqlClient objConexao = null)
        {
            bool flag = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    flag = true;
                }
                Stored_Procedure storedProcedure = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Pegar_Pickings_Em_Andamento");
                storedProcedure.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, (object)Guid.Parse(programacao.Pkey));
                objConexao.Carregar_Stored_Procedure(storedProcedure);
                List<(string, string, string, Decimal)> valueTupleList = new List<(string, string, string, Decimal)>();
                // One tuple per returned row. A DBNull pomhp_qtde makes Convert throw, which lands
                // in the catch.
                foreach (DataRow row in (InternalDataCollectionBase)storedProcedure.Retorno_DataSet.Tables[0].Rows)
                    valueTupleList.Add((row["prod_bar__code"].ToString(), row["prod_desc"].ToString(), row["prod_unit"].ToString(), Convert.ToDecimal(row["pomhp_qtde"])));
                return ((Exception)null, valueTupleList);
            }
            catch (Exception ex)
            {
                return (ex, new List<(string, string, string, Decimal)>());
            }
            finally
            {
                if (flag && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar_e_Rollback();
            }
        }

        /// <summary>
        /// Reads the pending picking quantity of one product in the schedule. The out value is
        /// always assigned: the first row's Pendente, 0 when no row comes back, and 0 on error
        /// alongside the returned exception.
        /// </summary>
        public static Exception Pegar_Saldo_Picking_Pendente(
          clsOrdem_Producao_Programacao programacao,
          clsProduto produto,
          out Decimal Quantidade,
          ConexaoSqlClient objConexao = null)
        {
            bool flag = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    flag = true;
                }
                Stored_Procedure storedProcedure = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Pegar_Saldo_Picking_Pendente");
                storedProcedure.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, (object)Guid.Parse(programacao.Pkey));
                storedProcedure.Adicionar_Parametro("@prhy_prod_fkey", SqlDbType.Char, (object)produto.Pkey);
                objConexao.Carregar_Stored_Procedure(storedProcedure);
                Quantidade = storedProcedure.Retorno_DataSet.Tables[0].Rows.Count != 0 ? Convert.ToDecimal(storedProcedure.Retorno_DataSet.Tables[0].Rows[0]["Pendente"]) : 0M;
                return (Exception)null;
            }
            catch (Exception ex)
            {
                Quantidade = 0M;
                return ex;
            }
            finally
            {
                if (flag && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar_e_Rollback();
            }
        }

        /// <summary>
        /// Changes the sequence identifier of a Saldo-type schedule and logs who changed it, from
        /// what, to what and why. The update and the event share one transaction.
        /// </summary>
        public static Exception Editar_Identificacao_Sequencia(
          clsOrdem_Producao_Programacao programacao,
          string sLog_Fonte,
          string nova_sequencia,
          string motivo,
          ConexaoSqlClient objConexao = null)
        {
            bool flag = false;
            bool flag1 = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    flag = true;
                }
                clsOrdem_Producao_Programacao Programacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                Programacao.ID = programacao.ID;
                Programacao.Pkey = programacao.Pkey;
                if (programacao.ID == int.MinValue && string.IsNullOrWhiteSpace(programacao.Pkey))
                    return (Exception)new MensagemInformativa_Exception(string.Format("Programação não encontrada ID: {0} | Pkey: {1}", (object)programacao.ID, (object)programacao.Pkey));
                Programacao.Carregar();
                // Only eTipo.Saldo passes. Saldo_Retrabalho and Romaneio schedules are refused
                // with the same message.
                if (Programacao.Tipo_Programacao != eTipo.Saldo)
                    return (Exception)new MensagemInformativa_Exception("Apenas programaçãoes por saldo podem ter a sequência editada.");
                Stored_Procedure storedProcedure = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Editar_Identificacao_Sequencia");
                storedProcedure.Adicionar_Parametro("@prom_id", SqlDbType.Int, (object)Programacao.ID);
                storedProcedure.Adicionar_Parametro("@prom_qty_sequencia", SqlDbType.VarChar, (object)nova_sequencia);
                objConexao.Transacao_Begin();
                flag1 = true;
                objConexao.Executar_Stored_Procedure(storedProcedure);
                // Programacao.Sequencia still holds the value read before the procedure ran.
                // Changing "1" to "2" with reason "erro" logs "ID de Sequência alterada de 1 para
                // 2. Motivo: erro".
                string detalhes = "ID de Sequência alterada de " + Programacao.Sequencia + " para " + nova_sequencia + ". Motivo: " + motivo;
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.OP_Editar_Sequencia, sLog_Fonte, Programacao.Ordem_Producao.Numero, Programacao.Ordem_Producao.ID.ToString(), detalhes, extras: new KeyValuePair<string, string>[2]
                {
          new KeyValuePair<string, string>("prom_id", Programacao.ID.ToString()),
          new KeyValuePair<string, string>("prom_pkey", Programacao.Pkey)
                });
                objConexao.Transacao_Commit(false);
                return (Exception)null;
            }
            catch (Exception ex)
            {
                if (flag1)
                    objConexao.Transacao_Rollback();
                return ex;
            }
            finally
            {
                if (flag && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Posting parameters for one schedule. The constructor loads the header and cost mode; the
        /// screen then sets Qtde_a_Produzir, Qtde_Perdida, Data_Conclusao, the cost values and each
        /// material's used quantity. Validar checks the whole set and Produzir consumes it.
        /// Baixa_Validada changes only through the two Validar overloads.
        /// </summary>
        public class ParametrosBaixa
        {
            public int Prom_ID { get; set; } = int.MinValue;

            public bool Baixa_Validada { get; private set; }

            public string Prom_Pkey { get; set; }

            public DateTime Prom_regi_date { get; set; }

            public string Prom_qty_sequencia { get; set; }

            public clsOrdem_Producao_Programacao.eTipo Tipo_Programacao { get; set; }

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
            /// The quantity already in RQ, read from Em_RQD. It is set only by the constructor and
            /// is subtracted in Qtde_Pendente.
            /// </summary>
            public Decimal Qtde_Em_RQ { get; private set; }

            public Decimal Qtde_Programada { get; set; }

            public Decimal Qtde_Produzida { get; set; }

            public Decimal Qtde_Perdida { get; set; }

            public Decimal Qtde_a_Produzir { get; set; }

            /// <summary>
            /// Produced quantity is not subtracted. Programmed 100, lost 5 and in RQ 10 give 85,
            /// and the value moves as the user edits Qtde_Perdida.
            /// </summary>
            public Decimal Qtde_Pendente
            {
                get => this.Qtde_Programada - this.Qtde_Perdida - this.Qtde_Em_RQ;
            }

            /// <summary>
            /// Starts at MinValue, which Validar rejects. When the cost mode is defined, the
            /// constructor sets it to the server date through Carregar_Itens.
            /// </summary>
            public DateTime Data_Conclusao { get; set; } = DateTime.MinValue;

            public Decimal Custo_Unitario_Manual { get; set; }

            public bool Usuario_Pode_Escolher_Custo { get; set; }

            public ParametrosBaixa.eTipo_Baixa Tipo_Custo { get; set; }

            /// <summary>
            /// Never null after construction: it holds an empty list when the cost mode is
            /// Indefinido, or else the lines loaded by Carregar_Itens.
            /// </summary>
            public List<Ordem_Producao_Programacao.ParametrosBaixa.MP> Materias_Prima { get; private set; }

            /// <summary>
            /// The maximum deviation percentage from OP_DESVIO_MP. A value of 0 turns off the
            /// per-material deviation check.
            /// </summary>
            public Decimal Desvio_Maximo_Percentual { get; private set; }

            /// <summary>
            /// Picking mode applies when the raw-material warehouse differs from the WIP warehouse.
            /// Carregar_Itens and Validar repeat the same comparison inline.
            /// </summary>
            public bool Modo_Picking => this.OP_pror_mp_almx_fkey != this.OP_pror_wip_almx_fkey;

            /// <summary>
            /// Always false in picking mode, when the limit is 0 or less, or when the predicted
            /// quantity is 0. Otherwise the absolute percentage must strictly exceed the limit.
            /// With predicted 50 and limit 10, using 56 (+12.00%) fails, while using 45 (-10.00%)
            /// passes.
            /// </summary>
            public bool Desvio_Acima_Do_Limite(
              Ordem_Producao_Programacao.ParametrosBaixa.MP mp)
            {
                return !this.Modo_Picking && !(this.Desvio_Maximo_Percentual <= 0M) && !(mp.GridCol_Qtde_Prevista == 0M) && Math.Abs(mp.GridCol_Desvio_Percentual) > this.Desvio_Maximo_Percentual;
            }

            public int Quantidade_Itens_Inativos
            {
                get
                {
                    // Counts lines whose product is not active. Returns 0 for an empty list.
                    return Enumerable.Count<Ordem_Producao_Programacao.ParametrosBaixa.MP>(this.Materias_Prima, (Func<Ordem_Producao_Programacao.ParametrosBaixa.MP, bool>)(mp => !mp.GridCol_Produto_Ativo));
                }
            }

            /// <summary>
            /// Loads the header from the first row of the procedure's first table, so the procedure
            /// must return at least one row. It reads the cost mode and deviation limit from the
            /// parameter table. Material lines are loaded at the server date only when the cost
            /// mode is defined.
            /// </summary>
            public ParametrosBaixa(
              ConexaoSqlClient objConexao,
              string sProm_Pkey,
              string sProd_PKey)
            {
                Stored_Procedure storedProcedure = new Stored_Procedure("sp_Ordem_Producao_Programacao_BaixarProgramacao_Nova_Instancia");
                storedProcedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, (object)Guid.Parse(sProm_Pkey));
                storedProcedure.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, (object)sProd_PKey);
                objConexao.Carregar_Stored_Procedure(storedProcedure);
                DataRow row = storedProcedure.Retorno_DataSet.Tables[0].Rows[0];
                this.Prom_ID = Convert.ToInt32(row["prom_id"]);
                this.Prom_Pkey = sProm_Pkey;
                this.Prom_regi_date = Convert.ToDateTime(row["prom_regi_date"]);
                this.Prom_qty_sequencia = row["prom_qty_sequencia"].ToString();
                this.Tipo_Programacao = (clsOrdem_Producao_Programacao.eTipo)Convert.ToInt32(row["prom_tipo"]);
                this.Item_Fabricado_Prod_Pkey = sProd_PKey;
                this.OP_pror_id = Convert.ToInt32(row["pror_id"]);
                this.OP_pror_pkey = row["pror_pkey"].ToString();
                this.OP_Numero = row["pror_docu_numb"].ToString();
                this.OP_pror_ignorar_quarentena = Convert.ToBoolean(row["pror_ignorar_quarentena"]);
                this.OP_poty_habilitar_quarentena = Convert.ToBoolean(row["poty_habilitar_quarentena"]);
                this.OP_pror_entrada_moty_fkey = row["pror_entrada_moty_fkey"].ToString();
                this.OP_pror_saida_moty_fkey = row["pror_saida_moty_fkey"].ToString();
                this.OP_pror_pa_almx_fkey = row["pror_pa_almx_fkey"].ToString();
                this.OP_pror_mp_almx_fkey = row["pror_mp_almx_fkey"].ToString();
                this.OP_pror_wip_almx_fkey = row["pror_wip_almx_fkey"].ToString();
                this.Item_Fabricado_Codigo = row["prod_bar__code"].ToString();
                this.Item_Fabricado_Descricao = row["prod_desc"].ToString();
                this.Item_Fabricado_UN = row["prod_unit"].ToString();
                this.Qtde_Produzida = Convert.ToDecimal(row["prom_qty_produzido"]);
                this.Qtde_Programada = Convert.ToDecimal(row["prom_qty"]);
                this.Qtde_Em_RQ = Convert.ToDecimal(row["Em_RQD"]);
                // The value is compared exactly, with no case change. "M", "R" and "D" fix the
                // cost mode without a user choice. "L", an unset value or anything else, a
                // lowercase letter included, gives Indefinido with the user allowed to choose.
                string upper = clsParametro.Pegar(objConexao, "PRODUCAO_BAIXA_TIPO_CUSTO", string.Empty).Valor;
                if (upper == "L")
                {
                    this.Tipo_Custo = ParametrosBaixa.eTipo_Baixa.Indefinido;
                    this.Usuario_Pode_Escolher_Custo = true;
                }
                else if (upper == "M")
                {
                    this.Tipo_Custo = ParametrosBaixa.eTipo_Baixa.Por_Custo_Medio;
                    this.Usuario_Pode_Escolher_Custo = false;
                }
                else if (upper == "R")
                {
                    this.Tipo_Custo = ParametrosBaixa.eTipo_Baixa.Por_Custo_Reposicao;
                    this.Usuario_Pode_Escolher_Custo = false;
                }
                else if (upper == "D")
                {
                    this.Tipo_Custo = ParametrosBaixa.eTipo_Baixa.Manual;
                    this.Usuario_Pode_Escolher_Custo = false;
                }
                else
                {
                    this.Tipo_Custo = ParametrosBaixa.eTipo_Baixa.Indefinido;
                    this.Usuario_Pode_Escolher_Custo = true;
                }
                Decimal result;
                // Commas become dots before parsing in the invariant culture, so "12,5" gives
                // 12.5. Text that does not parse, or any negative value, becomes 0, which turns
                // the deviation check off.
                if (!Decimal.TryParse(clsParametro.Pegar(objConexao, "OP_DESVIO_MP", "0").Valor.ToString().Trim().Replace(',', '.'), NumberStyles.Number, (IFormatProvider)CultureInfo.InvariantCulture, out result) || result < 0M)
                    result = 0M;
                this.Desvio_Maximo_Percentual = result;
                if (this.Tipo_Custo == ParametrosBaixa.eTipo_Baixa.Indefinido)
                    this.Materias_Prima = new List<Ordem_Producao_Programacao.ParametrosBaixa.MP>();
                else
                    this.Carregar_Itens(objConexao.Pegar_Data_Servidor(), objConexao);
            }

            /// <summary>
            /// Returns MinValue when the conclusion date falls on the server's current day. Any
            /// other date is moved to 23:59:59 of that day, so a past date costs materials as of
            /// the end of that day.
            /// </summary>
            public DateTime Pegar_Data_Conclusao_Ajustada(ConexaoSqlClient objConexao)
            {
                DateTime dataServidor = objConexao.Pegar_Data_Servidor();
                if (this.Data_Conclusao.Date == dataServidor.Date)
                    return DateTime.MinValue;
                return Convert.ToDateTime(this.Data_Conclusao.ToString("yyyy-MM-dd 23:59:59"));
            }

            /// <summary>
            /// Rebuilds the material lines for a conclusion date. With Indefinido it leaves an
            /// empty list and keeps the previous Data_Conclusao. After the user picks a cost mode
            /// this must be called again, and calling it with a new date also refreshes average
            /// costs for that date.
            /// </summary>
            public void Carregar_Itens(DateTime dData_Conclusao, ConexaoSqlClient objConexao)
            {
                this.Materias_Prima = new List<Ordem_Producao_Programacao.ParametrosBaixa.MP>();
                if (this.Tipo_Custo == ParametrosBaixa.eTipo_Baixa.Indefinido)
                    return;
                this.Data_Conclusao = dData_Conclusao;
                clsAlmoxarifado clsAlmoxarifado = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                clsAlmoxarifado.Pkey = this.OP_pror_wip_almx_fkey;
                clsAlmoxarifado.Carregar();
                bool bModoPicking = this.OP_pror_mp_almx_fkey != this.OP_pror_wip_almx_fkey;
                Stored_Procedure storedProcedure1 = new Stored_Procedure("sp_Ordem_Producao_Programacao_BaixarProgramacao_Nova_Instancia_Itens");
                storedProcedure1.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, (object)Guid.Parse(this.Prom_Pkey));
                storedProcedure1.Adicionar_Parametro("@modo_picking", SqlDbType.Bit, (object)bModoPicking);
                // Only the exact value "1" in PRODUCAO_CUSTO_IGNORAR_SERVICO sends true; any other
                // value sends false.
                if (clsParametro.Pegar(objConexao, "PRODUCAO_CUSTO_IGNORAR_SERVICO", "0").Valor.ToString() == "1")
                    storedProcedure1.Adicionar_Parametro("@ignorar_servico", SqlDbType.Bit, (object)true);
                else
                    storedProcedure1.Adicionar_Parametro("@ignorar_servico", SqlDbType.Bit, (object)false);
                objConexao.Carregar_Stored_Procedure(storedProcedure1);
                this.Materias_Prima = new List<Ordem_Producao_Programacao.ParametrosBaixa.MP>();
                foreach (DataRow row in (InternalDataCollectionBase)storedProcedure1.Retorno_DataSet.Tables[0].Rows)
                {
                    Ordem_Producao_Programacao.ParametrosBaixa.MP mp = new Ordem_Producao_Programacao.ParametrosBaixa.MP();
                    mp.GridCol_prhy_id = Convert.ToInt32(row["prhy_id"]);
                    mp.GridCol_Prod_Pkey = row["prod_pkey"].ToString();
                    // A product counts as active only when prod_type, trimmed, equals "2";
                    // Quantidade_Itens_Inativos counts the rest.
                    mp.GridCol_Produto_Ativo = row["prod_type"].ToString().Trim() == "2";
                    mp.GridCol_Codigo = row["prod_bar__code"].ToString();
                    mp.GridCol_Descricao = row["prod_desc"].ToString();
                    mp.GridCol_UN = row["prod_unit"].ToString();
                    mp.GridCol_Qtde_Prevista = Convert.ToDecimal(row["prhy_saldo_alocado"]);
                    // Take predicted 12. In picking mode a picked quantity of 10 gives used 10 and
                    // deviation -2. Without automatic deviation, used starts at 12 with deviation
                    // 0. With automatic deviation it starts at 0, deviation -12, for the user to
                    // fill in.
                    if (bModoPicking)
                        mp.GridCol_Qtde_Utilizada = Convert.ToDecimal(row["Picking"]);
                    else if (!Convert.ToBoolean(row["prod_op_auto_desvio"]))
                        mp.GridCol_Qtde_Utilizada = mp.GridCol_Qtde_Prevista;
                    else
                        mp.GridCol_Qtde_Utilizada = 0M;
                    // Only the cost field of the active mode is filled, and the other stays 0;
                    // manual mode fills neither.
                    if (this.Tipo_Custo == ParametrosBaixa.eTipo_Baixa.Por_Custo_Medio)
                        mp.GridCol_Custo_Medio = clsAlmoxarifado.Pegar_Custo_Medio(this.Data_Conclusao, new clsProduto((clsSessao)null)
                        {
                            Pkey = row["prod_pkey"].ToString()
                        });
                    if (this.Tipo_Custo == ParametrosBaixa.eTipo_Baixa.Por_Custo_Reposicao)
                        mp.GridCol_Custo_Reposicao = Convert.ToDecimal(row["prod_buy__pric"]);
                    this.Materias_Prima.Add(mp);
                }
                // A second result table, when present, lists picked lots. Each row is attached to
                // the line with the same prhy id, and rows with no matching line are ignored.
                if (storedProcedure1.Retorno_DataSet.Tables.Count <= 1)
                    return;
                foreach (DataRow row in (InternalDataCollectionBase)storedProcedure1.Retorno_DataSet.Tables[1].Rows)
                {
                    int prhyId = Convert.ToInt32(row["pomhp_prhy_id"]);
                    Ordem_Producao_Programacao.ParametrosBaixa.MP mp = Enumerable.FirstOrDefault<Ordem_Producao_Programacao.ParametrosBaixa.MP>(this.Materias_Prima, (Func<Ordem_Producao_Programacao.ParametrosBaixa.MP, bool>)(x => x.GridCol_prhy_id == prhyId));
                    if (mp != null)
                        mp.GridCol_Picking_Lotes.Add(new Ordem_Producao_Programacao.ParametrosBaixa.MP.Lote()
                        {
                            Lote_Numero = row["pomhp_lote"].ToString(),
                            Lote_Qtde = Convert.ToDecimal(row["pomhp_qtde"])
                        });
                }
            }

            /// <summary>
            /// Checks the parameters and returns every problem found rather than stopping at the
            /// first. Romaneio schedules and already produced ones return at once, before any
            /// connection is opened. Some problems are DiretivaRequerida_Exception entries carrying
            /// a directive code. Baixa_Validada is set to true only when the list ends empty.
            /// </summary>
            public List<Exception> Validar(ConexaoSqlClient objConexao = null)
            {
                this.Baixa_Validada = false;
                List<Exception> exceptionList = new List<Exception>();
                bool flag = false;
                try
                {
                    if (this.Tipo_Programacao == eTipo.Romaneio)
                    {
                        exceptionList.Add(new Exception("As programações por Romaneio devem ser baixadas mediante vinculação em uma nota fiscal."));
                        return exceptionList;
                    }
                    if (this.Qtde_Produzida > 0M)
                    {
                        exceptionList.Add(new Exception("Esta programação já se encontra concluída."));
                        return exceptionList;
                    }
                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                        flag = true;
                    }
                    if (this.Tipo_Custo == ParametrosBaixa.eTipo_Baixa.Indefinido)
                        exceptionList.Add(new Exception("O tipo de custo utilizado para valorização do produto acabado não foi especificado."));
                    if (this.Data_Conclusao == DateTime.MinValue)
                        exceptionList.Add(new Exception("Data de Conclusão inválida."));
                    // Retroactive dates are blocked only when PRODUCAO_DATA_RETR_BLOCK is "1",
                    // while a future date is always refused. Each check reads the server date
                    // separately.
                    if (clsParametro.Pegar(objConexao, "PRODUCAO_DATA_RETR_BLOCK", "0").Valor.ToString() == "1" && this.Data_Conclusao.Date < objConexao.Pegar_Data_Servidor().Date)
                        exceptionList.Add(new Exception("As configurações atuais impedem que ocorra baixa ou movimentação retroativa de Ordens de Produção."));
                    if (this.Data_Conclusao.Date > objConexao.Pegar_Data_Servidor().Date)
                        exceptionList.Add(new Exception("Não é possível efetuar a movimentação em uma data futura."));
                    // Producing over the pending quantity is refused only while OP_DESVIO_POSITIVO
                    // is "0", its default. With pending 85, a Qtde_a_Produzir of 90 is reported.
                    if (this.Qtde_a_Produzir > this.Qtde_Pendente && clsParametro.Pegar(objConexao, "OP_DESVIO_POSITIVO", "0").Valor.ToString() == "0")
                        exceptionList.Add(new Exception(string.Format("A quantidade fabricada [{0}] não pode superar a quantidade pendente [{1}] devido às configurações atuais.", (object)this.Qtde_a_Produzir, (object)this.Qtde_Pendente)));
                    // Manual costing needs both the PRODUCAO_CUSTO_MANUAL setting not equal to "0"
                    // and a unit cost above zero. Either failure is reported separately.
                    if (this.Tipo_Custo == ParametrosBaixa.eTipo_Baixa.Manual)
                    {
                        if (clsParametro.Pegar(objConexao, "PRODUCAO_CUSTO_MANUAL", "0").Valor.ToString() == "0")
                            exceptionList.Add(new Exception("As configurações atuais impedem que seja utiliza o modo manual de custeio na baixa de ordem de produção."));
                        if (this.Custo_Unitario_Manual <= 0M)
                            exceptionList.Add(new Exception(string.Format("O custo manual unitário informado [{0}] é inválido.", (object)this.Custo_Unitario_Manual)));
                    }
                    clsTipo_Movimento clsTipoMovimento = new clsTipo_Movimento(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    clsTipoMovimento.Pkey = this.OP_pror_saida_moty_fkey;
                    // When the exit movement type blocks negative balances, each line's used
                    // quantity is compared with the physical stock in the WIP warehouse. A line
                    // using 5 with 3 in stock yields the directive
                    // DRTV_PCP_BAIXA_SEM_SALDO_FISICO.
                    if (clsTipoMovimento.Carregar() && clsTipoMovimento.OP_Bloquear_Baixa_Saldo_Negativo)
                    {
                        clsAlmoxarifado clsAlmoxarifado = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        clsAlmoxarifado.Pkey = this.OP_pror_wip_almx_fkey;
                        foreach (Ordem_Producao_Programacao.ParametrosBaixa.MP materiaPrima in this.Materias_Prima)
                        {
                            clsProduto produto = new clsProduto((clsSessao)null);
                            produto.Pkey = materiaPrima.GridCol_Prod_Pkey;
                            Decimal num = clsAlmoxarifado.Pegar_Saldo_Físico(produto);
                            if (materiaPrima.GridCol_Qtde_Utilizada > num)
                            {
                                string message = string.Format("O produto [{0}]-[{1}] utiliza [{2:N3}] unidades, mas possui apenas [{3}] em seu estoque FÍSICO.", (object)materiaPrima.GridCol_Codigo, (object)materiaPrima.GridCol_Descricao, (object)materiaPrima.GridCol_Qtde_Utilizada, (object)num.ToString("#,###,##0.00####"));
                                exceptionList.Add((Exception)new DiretivaRequerida_Exception(message, "DRTV_PCP_BAIXA_SEM_SALDO_FISICO"));
                            }
                        }
                    }
                    // Each line over the deviation limit adds a DRTV_PCP_BAIXA_DESVIO_MP directive
                    // showing its percentage and the limit.
                    foreach (Ordem_Producao_Programacao.ParametrosBaixa.MP materiaPrima in this.Materias_Prima)
                    {
                        if (this.Desvio_Acima_Do_Limite(materiaPrima))
                        {
                            string message = string.Format("O desvio da matéria-prima [{0}]-[{1}] foi de {2:N2}% e passa do máximo permitido de {3:0.##}%.", (object)materiaPrima.GridCol_Codigo, (object)materiaPrima.GridCol_Descricao, (object)materiaPrima.GridCol_Desvio_Percentual, (object)this.Desvio_Maximo_Percentual);
                            exceptionList.Add((Exception)new DiretivaRequerida_Exception(message, "DRTV_PCP_BAIXA_DESVIO_MP"));
                        }
                    }
                    bool flag1 = false;
                    // In picking mode any line used below its prediction counts as picking still
                    // pending. Predicted 12 with 10 picked gives deviation -2 and adds a single
                    // message for the whole order.
                    if (this.OP_pror_mp_almx_fkey != this.OP_pror_wip_almx_fkey)
                    {
                        foreach (Ordem_Producao_Programacao.ParametrosBaixa.MP materiaPrima in this.Materias_Prima)
                        {
                            if (materiaPrima.GridCol_Qtde_Desvio < 0M)
                            {
                                flag1 = true;
                                break;
                            }
                        }
                    }
                    if (flag1)
                        exceptionList.Add(new Exception("ATENÇÃO! Há itens com Picking pendente na OP " + this.OP_Numero + ", o que impede a conclusão da Ordem de Produção."));
                    // Each operation returned must have a nonzero appointed quantity. Every
                    // operation at zero adds its own message naming it. The quantity procedure
                    // must return a row, since Rows[0] is read directly.
                    Stored_Procedure storedProcedure1 = new Stored_Procedure("sp_Ordem_Producao_Programacao_Pegar_Operacoes");
                    storedProcedure1.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, (object)Guid.Parse(this.Prom_Pkey));
                    objConexao.Carregar_Stored_Procedure(storedProcedure1);
                    if (storedProcedure1.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow row in (InternalDataCollectionBase)storedProcedure1.Retorno_DataSet.Tables[0].Rows)
                        {
                            Stored_Procedure storedProcedure2 = new Stored_Procedure("sp_Ordem_Producao_Programacao_Pegar_Operacoes_Pegar_Qtde");
                            storedProcedure2.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, (object)Guid.Parse(this.Prom_Pkey));
                            storedProcedure2.Adicionar_Parametro("@oper_pkey", SqlDbType.UniqueIdentifier, (object)Guid.Parse(row["oper_pkey"].ToString()));
                            objConexao.Carregar_Stored_Procedure(storedProcedure2);
                            if (Convert.ToDecimal(storedProcedure2.Retorno_DataSet.Tables[0].Rows[0]["Qtde"]) == 0M)
                                exceptionList.Add(new Exception(string.Format("Existe uma atividade restitiva à conclusão da OP {0} que não foi apontada, impedindo que a programação seja concluída: {1}", (object)this.OP_Numero, row["oper_desc"])));
                        }
                    }
                    // An exception caught below also leaves Baixa_Validada false, since this line
                    // is not reached.
                    if (exceptionList.Count == 0)
                        this.Baixa_Validada = true;
                    return exceptionList;
                }
                catch (Exception ex)
                {
                    exceptionList.Add(ex);
                    return exceptionList;
                }
                finally
                {
                    if (flag && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
                }
            }

            /// <summary>
            /// Sets Baixa_Validada directly without running any check. Produzir looks only at the
            /// flag.
            /// </summary>
            public void Validar(bool validar)
            {
                this.Baixa_Validada = validar;
            }

            /// <summary>
            /// Indefinido is 0, the default of Tipo_Custo. It means no cost mode is chosen;
            /// Carregar_Itens then loads no lines and Validar reports the choice as missing.
            /// </summary>
            public enum eTipo_Baixa
            {
                Indefinido,
                Por_Custo_Medio,
                Por_Custo_Reposicao,
                Manual,
            }

            /// <summary>
            /// One raw-material line of the posting: the predicted allocation, the quantity the
            /// user or the picking says was used, the cost in the active mode and the picked lots.
            /// </summary>
            public class MP
            {
                public int GridCol_prhy_id { get; set; } = int.MinValue;

                public string GridCol_Prod_Pkey { get; set; }

                public bool GridCol_Produto_Ativo { get; set; }

                public string GridCol_Codigo { get; set; }

                public string GridCol_Descricao { get; set; }

                public string GridCol_UN { get; set; }

                public Decimal GridCol_Qtde_Prevista { get; set; }

                public Decimal GridCol_Qtde_Utilizada { get; set; }

                /// <summary>
                /// Used minus predicted, so consuming less than planned gives a negative value.
                /// Validar reads that as pending picking in picking mode.
                /// </summary>
                public Decimal GridCol_Qtde_Desvio
                {
                    get => this.GridCol_Qtde_Utilizada - this.GridCol_Qtde_Prevista;
                }

                /// <summary>
                /// Returns 0 when nothing was predicted, otherwise the deviation as a percentage
                /// rounded to 2 places, away from zero. Predicted 3 with used 4 gives 33.33.
                /// </summary>
                public Decimal GridCol_Desvio_Percentual
                {
                    get
                    {
                        return this.GridCol_Qtde_Prevista == 0M ? 0M : Math.Round(this.GridCol_Qtde_Desvio / this.GridCol_Qtde_Prevista * 100M, 2, MidpointRounding.AwayFromZero);
                    }
                }

                public Decimal GridCol_Custo_Medio { get; set; }

                public Decimal GridCol_Custo_Reposicao { get; set; }

                /// <summary>
                /// Starts empty. Carregar_Itens adds lots from the second result table and Produzir
                /// attaches them to the consumption entry.
                /// </summary>
                public List<Ordem_Producao_Programacao.ParametrosBaixa.MP.Lote> GridCol_Picking_Lotes { get; set; } = new List<Ordem_Producao_Programacao.ParametrosBaixa.MP.Lote>();

                /// <summary>
                /// Used quantity times the average cost; it stays 0 outside average-cost mode
                /// because GridCol_Custo_Medio is not filled there.
                /// </summary>
                public Decimal GridCol_Total_Custo_Medio
                {
                    get => this.GridCol_Qtde_Utilizada * this.GridCol_Custo_Medio;
                }

                /// <summary>
                /// Used quantity times the replacement cost; it stays 0 outside replacement-cost
                /// mode.
                /// </summary>
                public Decimal GridCol_Total_Custo_Reposicao
                {
                    get => this.GridCol_Qtde_Utilizada * this.GridCol_Custo_Reposicao;
                }

                /// <summary>
                /// One picked lot of a material: its number and the quantity taken from it,
                /// attached to the consumption entry during Produzir.
                /// </summary>
                public class Lote
                {
                    public Decimal Lote_Qtde { get; set; }

                    public string Lote_Numero { get; set; } = string.Empty;
                }
            }
        }
    }
}
