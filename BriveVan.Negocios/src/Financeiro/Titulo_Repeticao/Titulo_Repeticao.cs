/*
 * Generates a series of payable or receivable titles that repeat a loaded source title.
 * Carregar_Origem reads the source and seeds Opcoes. Montar_Previa fills Itens with each item's
 * dates, parcel, document and description, using Datas_Repeticao and Formula_Titulo, and then
 * flags existing matches through Conferir_Existentes. Gravar validates Itens, then inside one
 * transaction saves every item, marks it with a new lot and logs one event. Failure is reported by
 * returning an Exception and success by returning null; the calls share the connection, the source
 * object and Itens, so they must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global.GlobalUtil;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Negocios.Financeiro.Titulo_Repeticao;
using BriveVan.Negocios.Financeiro.Titulo_Pagar;
using BriveVan.Negocios.Financeiro.Titulo_Receber;

namespace BriveVan.Negocios.Financeiro.Titulo_Repeticao
{
    public class Repeticao_Titulo : ClasseBaseConexao
    {
        //Tamanhos do cadastro
        private const int cntTamanho_Documento = 20;
        private const int cntTamanho_Descricao = 120;

        /// <summary>
        /// Selects which source field is filled, and which nature code and event every later step
        /// uses.
        /// </summary>
        public eNatureza_Titulo Natureza { get; private set; } = eNatureza_Titulo.Pagar;
        //Título de origem fica guardado tipado, para copiar cabeçalho/rodapé pelo Copiar_Para_Novo
        private clsTitulo_Pagar myOrigem_Pagar = null;
        /// <summary>
        /// After a successful load, only the field matching Natureza is set; the other stays null.
        /// </summary>
        private clsTitulo_Receber myOrigem_Receber = null;

        /// <summary>
        /// Empty until a load succeeds; Montar_Previa refuses to run while it is blank.
        /// </summary>
        public string Origem_Pkey { get; private set; } = string.Empty;
        public int Origem_ID { get; private set; } = 0;
        public string Origem_Documento { get; private set; } = string.Empty;
        public string Origem_Descricao { get; private set; } = string.Empty;
        public int Origem_Parcela { get; private set; } = 0;
        public decimal Origem_Valor { get; private set; } = 0;
        public DateTime Origem_Emissao { get; private set; } = DateTime.MinValue;
        public DateTime Origem_Vencimento { get; private set; } = DateTime.MinValue;

        public string Filial_ID { get; private set; } = string.Empty;
        public string Participante_ID { get; private set; } = string.Empty;
        public string Participante_Nome { get; private set; } = string.Empty;

        public Repeticao_Titulo_Opcoes Opcoes { get; private set; } = new Repeticao_Titulo_Opcoes();
        public List<Repeticao_Titulo_Item> Itens { get; private set; } = new List<Repeticao_Titulo_Item>();

        //Preenchidos depois de gravar
        public int Lote { get; private set; } = 0;
        /// <summary>
        /// Assigned together with Lote only after the commit, so a failed Gravar leaves both as
        /// they were.
        /// </summary>
        public List<int> IDs_Gerados { get; private set; } = new List<int>();

        public Repeticao_Titulo(clsSessao objSessao) : base(objSessao) { }
        public Repeticao_Titulo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Repeticao_Titulo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Loads the title with this Pkey as the source and copies its identity, values, dates,
        /// branch and participant into the Origem_ and participant properties. Returns a message
        /// exception when there is no open connection or the title is not found; any other failure
        /// is returned as the caught exception.
        /// </summary>
        public Exception Carregar_Origem(string sPkey, eNatureza_Titulo Natureza)
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar o título.");

                this.Natureza = Natureza;
                myOrigem_Pagar = null;
                myOrigem_Receber = null;
                // Origem_Pkey and Itens are cleared before loading, so a failed load leaves no
                // source for Montar_Previa and no old preview for Gravar.
                Origem_Pkey = string.Empty;
                Itens = new List<Repeticao_Titulo_Item>();

                if (Natureza == eNatureza_Titulo.Pagar)
                {
                    myOrigem_Pagar = new clsTitulo_Pagar(mySessao, myConexao) { Pkey = sPkey };
                    if (!myOrigem_Pagar.Carregar())
                        return new MensagemInformativa_Exception("O título não foi localizado. Pode ter sido excluído por outro usuário.");

                    clsTitulo_Pagar paOrig = myOrigem_Pagar;
                    Origem_ID = paOrig.ID;
                    Origem_Documento = paOrig.Documento;
                    Origem_Descricao = paOrig.Descricao;
                    Origem_Parcela = paOrig.Numero_Parcela;
                    Origem_Valor = paOrig.Valor_Emissao;
                    Origem_Emissao = paOrig.Data_Emissao;
                    Origem_Vencimento = paOrig.Vencimento_Atual;
                    // Branch and participant name fall back to empty when the related object is
                    // null.
                    Filial_ID = paOrig.Filial?.ID ?? string.Empty;
                    Participante_ID = paOrig.Fornecedor_ID;
                    Participante_Nome = paOrig.Fornecedor?.Razao_Social ?? string.Empty;
                }
                else
                {
                    myOrigem_Receber = new clsTitulo_Receber(mySessao, myConexao) { Pkey = sPkey };
                    if (!myOrigem_Receber.Carregar())
                        return new MensagemInformativa_Exception("O título não foi localizado. Pode ter sido excluído por outro usuário.");

                    clsTitulo_Receber trOrig = myOrigem_Receber;
                    Origem_ID = trOrig.ID;
                    Origem_Documento = trOrig.Documento;
                    Origem_Descricao = trOrig.Descricao;
                    Origem_Parcela = trOrig.Numero_Parcela;
                    Origem_Valor = trOrig.Valor_Emissao;
                    Origem_Emissao = trOrig.Data_Emissao;
                    Origem_Vencimento = trOrig.Vencimento_Atual;
                    Filial_ID = trOrig.Filial_ID;
                    Participante_ID = trOrig.Cliente_ID;
                    Participante_Nome = trOrig.Cliente?.Razao_Social ?? string.Empty;
                }

                if (Natureza == eNatureza_Titulo.Pagar)
                    Titulo_Pagar_Cabecalho.Copiar_Para_Novo(myOrigem_Pagar, mySessao);
                else
                    Titulo_Receber_Cabecalho.Copiar_Para_Novo(myOrigem_Receber, mySessao);

                // Origem_Pkey is set only after every step above succeeded.
                Origem_Pkey = sPkey;
                // Options start over for each source. The fixed emission defaults to the source
                // emission date, and the templates default to its description and document, so
                // without tokens every item repeats them.
                Opcoes = new Repeticao_Titulo_Opcoes { Data_Emissao_Fixa = Origem_Emissao.Date, Modelo_Descricao=Origem_Descricao ,Modelo_Documento=Origem_Documento};
                Itens = new List<Repeticao_Titulo_Item>();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public Exception Montar_Previa()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(Origem_Pkey))
                    return new MensagemInformativa_Exception("Carregue o título de origem antes de montar a prévia.");

                // Accepts 1 to 120 items, inclusive.
                if (Opcoes.Quantidade < 1 || Opcoes.Quantidade > 120)
                    return new MensagemInformativa_Exception("Informe de 1 a 120 títulos para gerar.");

                if (Opcoes.Intervalo < 1)
                    return new MensagemInformativa_Exception("O intervalo precisa ser de pelo menos 1.");

                if (Opcoes.Emissao_Fixa && Opcoes.Data_Emissao_Fixa == DateTime.MinValue)
                    return new MensagemInformativa_Exception("Informe a data de emissão fixa.");

                //Calendário só entra no quadro quando o ajuste para dia útil foi pedido
                Func<DateTime, bool> Eh_Dia_Util = null;
                // Holidays are loaded once for the whole span. The span runs from 70 days before
                // the source due date to 70 days after the last item's shift, and the predicate
                // checks each date against that set.
                if (Opcoes.Dia_Util != Datas_Repeticao.eDia_Util.Manter)
                {
                    DateTime dInicio = Origem_Vencimento.Date.AddDays(-70);
                    DateTime dFim = Datas_Repeticao.Deslocar(Origem_Vencimento.Date, Opcoes.Unidade, Opcoes.Intervalo * Opcoes.Quantidade).AddDays(70);
                    var hFeriados = clsCalendario.Listar_Datas_Feriados(myConexao, Filial_ID, dInicio, dFim);
                    Eh_Dia_Util = d => clsCalendario.Eh_Dia_Util(d, hFeriados);
                }

                var listItens = new List<Repeticao_Titulo_Item>();
                // k starts at 1 because k = 0 would reproduce the source itself. With Mes,
                // Intervalo 2 and k = 3, the due date moves six months.
                for (int k = 1; k <= Opcoes.Quantidade; k++)
                {
                    // With a fixed emission every item gets the same date. Otherwise emission
                    // shifts by the same interval as the due date, but gets no fixed day or
                    // business-day move.
                    DateTime dEmissao = Datas_Repeticao.Emissao(Origem_Emissao, Opcoes.Emissao_Fixa, Opcoes.Data_Emissao_Fixa, Opcoes.Unidade, Opcoes.Intervalo, k);
                    // With Parcela_Sequencial and source parcel 3, the items get 4, 5, 6 and so
                    // on; otherwise each keeps 3. Document and description are resolved against
                    // the item's own emission date, then trimmed.
                    listItens.Add(new Repeticao_Titulo_Item
                    {
                        Sequencia = k,
                        Parcela = Opcoes.Parcela_Sequencial ? Origem_Parcela + k : Origem_Parcela,
                        Emissao = dEmissao,
                        Vencimento = Datas_Repeticao.Vencimento(Origem_Vencimento, Opcoes.Unidade, Opcoes.Intervalo, k, Opcoes.Dia_Fixo, Opcoes.Dia_Util, Eh_Dia_Util),
                        Documento = Formula_Titulo.Resolver(Opcoes.Modelo_Documento, dEmissao).Trim(),
                        Descricao = Formula_Titulo.Resolver(Opcoes.Modelo_Descricao, dEmissao).Trim(),
                        Valor = Origem_Valor
                    });
                }

                // Itens is replaced only after every item is built, and the result of the
                // duplicate check on the new list becomes this method's result.
                Itens = listItens;
                return Conferir_Existentes();
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        //Procura títulos já cadastrados com o mesmo documento, parcela e vencimento, o aviso aparece na grade
        public Exception Conferir_Existentes()
        {
            try
            {
                // Warnings are cleared first, so a rerun after changes does not keep stale ones.
                foreach (var it in Itens)
                    it.Aviso = string.Empty;

                // An empty list returns before the query, where Min and Max would throw.
                if (Itens.Count == 0)
                    return null;

                // The procedure receives the nature code, the participant and the span from the
                // earliest to the latest due date. Matching against individual items happens
                // below.
                var sp = new Stored_Procedure("sp_Negocios_Repeticao_Titulo_Existentes");
                sp.Adicionar_Parametro("@natureza", SqlDbType.Char, Natureza == eNatureza_Titulo.Receber ? "R" : "P", false);
                sp.Adicionar_Parametro("@participante", SqlDbType.Char, Participante_ID, false);
                sp.Adicionar_Parametro("@inicio", SqlDbType.DateTime, Itens.Min(x => x.Vencimento).Date, false);
                sp.Adicionar_Parametro("@fim", SqlDbType.DateTime, Itens.Max(x => x.Vencimento).Date, false);
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    string sDocumento = dr["Documento"].ToString().Trim();
                    // A parcel that fails to parse counts as 0.
                    int.TryParse(dr["Parcela"].ToString().Trim(), out int iParcela);
                    DateTime dVencimento = Convert.ToDateTime(dr["Vencimento"]).Date;

                    // A row matches an item on the same due date, the same parcel and a document
                    // equal ignoring case. When several rows match one item, only the first row's
                    // ID is kept.
                    foreach (var it in Itens.Where(x => x.Vencimento.Date == dVencimento && x.Parcela == iParcela && string.Equals(x.Documento, sDocumento, StringComparison.OrdinalIgnoreCase)))
                    {
                        if (string.IsNullOrEmpty(it.Aviso))
                            it.Aviso = $"Já existe o título ID {dr["ID"]} com este documento, parcela e vencimento.";
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Checks the items in order and returns a message for the first problem found, prefixed
        /// with that item's sequence. Returns a message when Itens is empty, and null when every
        /// item passes.
        /// </summary>
        public Exception Validar()
        {
            if (Itens.Count == 0)
                return new MensagemInformativa_Exception("Monte a prévia antes de gerar os títulos.");

            foreach (var it in Itens)
            {
                string sIdentificacao = $"Título {it.Sequencia} da prévia";
                if (it.Valor <= 0)
                    return new MensagemInformativa_Exception($"{sIdentificacao}: o valor precisa ser maior que zero.");
                if (it.Vencimento == DateTime.MinValue)
                    return new MensagemInformativa_Exception($"{sIdentificacao}: informe o vencimento.");

                // Fails when the emission falls after the due date. This can happen with a fixed
                // emission later than early due dates, or when Antecipar moves a due date before
                // its emission.
                Exception exDatas = Titulo_Validacoes.Validar_Datas(it.Emissao, it.Vencimento);
                if (exDatas != null)
                    return new MensagemInformativa_Exception($"{sIdentificacao}: {exDatas.Message}");

                //Documento/descrição vêm de fórmula, confere tamanho aqui em vez de estourar no SQL
                if (string.IsNullOrWhiteSpace(it.Documento))
                    return new MensagemInformativa_Exception($"{sIdentificacao}: o documento ficou vazio.");
                // The limits apply to the resolved text, which can be longer than the template:
                // @MMMM grows from five characters to eight for "setembro".
                if (it.Documento.Length > cntTamanho_Documento)
                    return new MensagemInformativa_Exception($"{sIdentificacao}: o documento \"{it.Documento}\" passou de {cntTamanho_Documento} caracteres. Encurte o modelo do documento.");
                if (string.IsNullOrWhiteSpace(it.Descricao))
                    return new MensagemInformativa_Exception($"{sIdentificacao}: a descrição ficou vazia.");
                if (it.Descricao.Length > cntTamanho_Descricao)
                    return new MensagemInformativa_Exception($"{sIdentificacao}: a descrição passou de {cntTamanho_Descricao} caracteres. Encurte o modelo da descrição.");
            }

            return null;
        }

        //Tudo em uma transação: lote novo, cada título gerado e marcado com o lote,
        //e um único registro no log ligando os títulos ao de origem.
        public Exception Gravar(string sFonte)
        {
            // Validation runs before the transaction opens, so invalid items never start one.
            Exception ex = Validar();
            if (ex != null) return ex;

            // Tracks whether a rollback is owed. It is cleared right after the commit, so the
            // catch never rolls back a committed transaction.
            bool bAbriuTransacao = false;
            try
            {
                myConexao.Transacao_Begin();
                bAbriuTransacao = true;

                // One lot number serves every item of this run.
                int iLote = clsMovimento_Financeiro_Lote.Pegar_Proximo(myConexao);
                var listIDs = new List<int>();

                foreach (var it in Itens)
                {
                    string sPkey;
                    int iIDNovo;

                    if (Natureza == eNatureza_Titulo.Pagar)
                    {
                        // Each item starts from a fresh copy of the source title, then its
                        // per-item fields are overwritten; the due date drops any time part.
                        clsTitulo_Pagar paNovo = Titulo_Pagar_Cabecalho.Copiar_Para_Novo(myOrigem_Pagar, mySessao);
                        paNovo.Data_Emissao = it.Emissao;
                        paNovo.Vencimento_Atual = it.Vencimento.Date;
                        paNovo.Numero_Parcela = it.Parcela;
                        paNovo.Documento = it.Documento;
                        paNovo.Descricao = it.Descricao;
                        paNovo.Valor_Emissao = it.Valor;
                        ((ClasseBase)paNovo).Conexao = myConexao;
                        // The copy is pointed at the shared connection just before Salvar, so the
                        // save runs on the connection that began the transaction.
                        paNovo.Salvar();
                        sPkey = paNovo.Pkey;
                        iIDNovo = paNovo.ID;
                    }
                    else
                    {
                        clsTitulo_Receber trNovo = Titulo_Receber_Cabecalho.Copiar_Para_Novo(myOrigem_Receber, mySessao);
                        trNovo.Data_Emissao = it.Emissao;
                        trNovo.Vencimento_Atual = it.Vencimento.Date;
                        trNovo.Numero_Parcela = it.Parcela;
                        trNovo.Documento = it.Documento;
                        trNovo.Descricao = it.Descricao;
                        trNovo.Valor_Emissao = it.Valor;
                        ((ClasseBase)trNovo).Conexao = myConexao;
                        trNovo.Salvar();
                        sPkey = trNovo.Pkey;
                        iIDNovo = trNovo.ID;
                    }

                    // Tags the new title with the lot by its Pkey, with one procedure call per
                    // item.
                    var spMarcar = new Stored_Procedure("sp_Negocios_Repeticao_Titulo_Marcar_Lote");
                    spMarcar.Adicionar_Parametro("@natureza", SqlDbType.Char, Natureza == eNatureza_Titulo.Receber ? "R" : "P", false);
                    spMarcar.Adicionar_Parametro("@pkey", SqlDbType.Char, sPkey, false);
                    spMarcar.Adicionar_Parametro("@lote", SqlDbType.Int, iLote, false);
                    myConexao.Executar_Stored_Procedure(spMarcar);

                    // IDs are collected in Itens order and feed both the log and IDs_Gerados.
                    listIDs.Add(iIDNovo);
                }

                // Logs one event for the whole run, typed by nature and tied to the source title.
                // Details include the lot, the interval text, the first and last due dates and the
                // new IDs; Min and Max are valid because Validar rejected an empty list.
                Seguranca.Registrar_Evento(myConexao,
                                           Natureza == eNatureza_Titulo.Receber ? eEventos.Financeiro_Titulo_Receber_Repetido : eEventos.Financeiro_Titulo_Pagar_Repetido,
                                           sFonte, Origem_Documento, Origem_Pkey,
                                           $"{listIDs.Count} títulos gerados no lote {iLote} a partir do título {Origem_ID} ({Origem_Documento})", null,
                                           new KeyValuePair<string, string>("Lote", iLote.ToString()),
                                           new KeyValuePair<string, string>("Titulo_Origem_ID", Origem_ID.ToString()),
                                           new KeyValuePair<string, string>("Documento_Origem", Origem_Documento),
                                           new KeyValuePair<string, string>(Natureza == eNatureza_Titulo.Receber ? "Cliente" : "Fornecedor", Participante_ID + " - " + Participante_Nome),
                                           new KeyValuePair<string, string>("Quantidade", listIDs.Count.ToString()),
                                           new KeyValuePair<string, string>("Intervalo", _Descrever_Intervalo()),
                                           new KeyValuePair<string, string>("Primeiro_Vencimento", Itens.Min(x => x.Vencimento).ToString("dd/MM/yyyy")),
                                           new KeyValuePair<string, string>("Ultimo_Vencimento", Itens.Max(x => x.Vencimento).ToString("dd/MM/yyyy")),
                                           new KeyValuePair<string, string>("Titulos_Gerados", string.Join(",", listIDs)));

                myConexao.Transacao_Commit(false);
                bAbriuTransacao = false;

                // Results are published only after the commit.
                Lote = iLote;
                IDs_Gerados = listIDs;
                return null;
            }
            catch (Exception _ex)
            {
                // Rolls back only when this method began the transaction and the connection is
                // still open; the exception is returned, not thrown.
                if (bAbriuTransacao && myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Transacao_Rollback();
                return _ex;
            }
        }

        /// <summary>
        /// Builds the interval text for the log, singular for 1 and plural otherwise: Intervalo 3
        /// with Mes gives "a cada 3 meses". Mes falls into the default branch.
        /// </summary>
        private string _Descrever_Intervalo()
        {
            int i = Opcoes.Intervalo;
            switch (Opcoes.Unidade)
            {
                case Datas_Repeticao.eUnidade.Semana:
                    return $"a cada {i} {(i == 1 ? "semana" : "semanas")}";
                case Datas_Repeticao.eUnidade.Dia:
                    return $"a cada {i} {(i == 1 ? "dia" : "dias")}";
                case Datas_Repeticao.eUnidade.Ano:
                    return $"a cada {i} {(i == 1 ? "ano" : "anos")}";
                default:
                    return $"a cada {i} {(i == 1 ? "mês" : "meses")}";
            }
        }
    }

    /// <summary>
    /// One preview row. Sequence, parcel, emission, texts and warning are set only within this
    /// assembly, while Vencimento and Valor have public setters and can change before Gravar, which
    /// is why Validar checks them again.
    /// </summary>
    public class Repeticao_Titulo_Item
    {
        public int Sequencia { get; internal set; } = 0;
        public int Parcela { get; internal set; } = 0;
        public DateTime Emissao { get; internal set; } = DateTime.MinValue;
        public DateTime Vencimento { get; set; } = DateTime.MinValue;
        public string Documento { get; internal set; } = string.Empty;
        public string Descricao { get; internal set; } = string.Empty;
        public decimal Valor { get; set; } = 0;
        /// <summary>
        /// Filled by Conferir_Existentes with the first matching existing title; empty means no
        /// match was found.
        /// </summary>
        public string Aviso { get; internal set; } = string.Empty;
    }

    /// <summary>
    /// Options for one run. Carregar_Origem replaces them, and Montar_Previa reads them.
    /// </summary>
    public class Repeticao_Titulo_Opcoes
    {
        public const int cntQuantidade_Maxima = 120;

        public int Quantidade { get; set; } = 1;
        /// <summary>
        /// Must be at least 1; it counts units of Unidade between consecutive items.
        /// </summary>
        public int Intervalo { get; set; } = 1;
        public Datas_Repeticao.eUnidade Unidade { get; set; } = Datas_Repeticao.eUnidade.Mes;
        /// <summary>
        /// 0 keeps the shifted day. A positive value is used only with Mes or Ano and is clamped to
        /// the month's length.
        /// </summary>
        public int Dia_Fixo { get; set; } = 0;
        /// <summary>
        /// With Manter, Montar_Previa loads no holiday calendar.
        /// </summary>
        public Datas_Repeticao.eDia_Util Dia_Util { get; set; } = Datas_Repeticao.eDia_Util.Manter;
        public bool Emissao_Fixa { get; set; } = false;
        /// <summary>
        /// Read only when Emissao_Fixa is set; MinValue in that case is rejected by Montar_Previa.
        /// </summary>
        public DateTime Data_Emissao_Fixa { get; set; } = DateTime.MinValue;
        public bool Parcela_Sequencial { get; set; } = false;
        /// <summary>
        /// Templates may hold Formula_Titulo tokens, resolved per item against its emission date.
        /// </summary>
        public string Modelo_Descricao { get; set; } = string.Empty;
        public string Modelo_Documento { get; set; } = string.Empty;
    }
}
