/*
 * Carries one advanced settlement of payable or receivable titles from loading to a single
 * database transaction. Carregar_Titulos must run first. It fills Titulos, Contas, the default
 * movement IDs, the refusal reasons and the partner's credit balance. The screen then reads these
 * through the Permite_ and Motivo_ properties while it sets Juros, Multa, Desconto,
 * Valor_Sem_Banco, Credito_Utilizado and each Conta.Valor. Validar checks those figures without
 * writing. Baixar checks again, prepares the target title (the single title, or a new grouped
 * title that replaces several), posts the non-bank, bank and credit movements, recalculates the
 * touched accounts and commits. The public methods catch failures and hand them back as Exception
 * values instead of throwing.
 */
using CALTARIX.Exceptions;
using BriveVan.Negocios.Financeiro.Cheques;
using System.Collections.Generic;
using System.Data;
using System;
using System.Linq;
namespace BriveVan.Negocios.Financeiro.Baixa
{
    public class Baixa_Avancada : BriveVan.Objetos.ClasseBaseConexao
    {
#region Constantes

        /// <summary>
        /// Upper limit for the bank statement history text; _Montar_Historico_Extrato cuts the
        /// resolved history to this many characters.
        /// </summary>
        public const int cntTamanho_Historico_Extrato = 255;
        /// <summary>
        /// These five parameter keys do two jobs: _Carregar_Movimento_Padrao reads the configured
        /// movement ID under each key, and any refusal reason is stored in myMotivos under the same
        /// key for the Motivo_ properties to return.
        /// </summary>
        private const string cntParametro_Baixa_Banco = "FINA_MOFI_BAIXA_BANCO";
        private const string cntParametro_Baixa_Sem_Banco = "FINA_MOFI_BAIXA_SEM_BANCO";
        private const string cntParametro_Juros = "FINA_MOFI_JUROS";
        private const string cntParametro_Multa = "FINA_MOFI_MULTA";
        private const string cntParametro_Desconto = "FINA_MOFI_DESCONTO";
        /// <summary>
        /// Fixed texts that _Observacoes appends after whatever the user typed, so the movement
        /// keeps both the typed note and the reason it was posted.
        /// </summary>
        private const string cntObservacoes_Juros = "BAIXA AVANÇADA DE TÍTULO: JUROS";
        private const string cntObservacoes_Multa = "BAIXA AVANÇADA DE TÍTULO: MULTA";
        private const string cntObservacoes_Desconto = "BAIXA AVANÇADA DE TÍTULO: DESCONTO";
        private const string cntObservacoes_Sem_Banco = "BAIXA AVANÇADA DE TÍTULO: BAIXA SEM MOVTO BANCÁRIO";
        private const string cntObservacoes_Banco = "BAIXA AVANÇADA DE TÍTULO: BAIXA COM MOVTO BANCÁRIO";
        /// <summary>
        /// Observation texts for the credit-account movements; these are passed as they are, with
        /// no typed note appended.
        /// </summary>
        private const string cntObservacoes_Credito_Utilizado = "BAIXA DE CRÉDITO";
        private const string cntObservacoes_Credito_Gerado = "GERAÇÃO DE CRÉDITO";
        private const string cntHistorico_Credito_Gerado = "CRÉDITO CONCEDIDO";
        /// <summary>
        /// The settlement date is appended in dd/MM/yyyy form and the result is the observation of
        /// each renegotiation movement that closes an original title.
        /// </summary>
        private const string cntObservacoes_Agrupamento = "AGRUPAMENTO NA BAIXA AVANÇADA DE TÍTULO EM ";
        /// <summary>
        /// Fallback document for the grouped title, used by Documento_Agrupado_Sugerido when the
        /// selected titles do not share one usable document.
        /// </summary>
        public const string cntDocumento_Agrupado_Padrao = "AGRUPADO";
        /// <summary>
        /// Maximum length of the grouped title's document; it limits both the suggestion and the
        /// value checked in _Validar.
        /// </summary>
        public const int cntTamanho_Documento = 20;
        /// <summary>
        /// Grouped title descriptions are cut to this length by _Descricao_Agrupado.
        /// </summary>
        private const int cntTamanho_Descricao = 120;
        /// <summary>
        /// Passed to Texto_Numeros so the list of cheque numbers placed in a movement's
        /// observations fits this size.
        /// </summary>
        private const int cntTamanho_Observacoes_Cheque = 120;
        private const string cntDescricao_Agrupado = "AGRUPAMENTO DE ";
        private const string cntObservacoes_Titulo_Agrupado = "Título gerado mediante recurso de Baixa Avançada de Título";
        /// <summary>
        /// Statement document used when several titles are grouped; with a single title Baixar uses
        /// that title's own document instead.
        /// </summary>
        private const string cntDocumento_Extrato_Varios = "BAIXA"; //Com um só título utiliza o documento do título
#endregion
#region Propriedades

        /// <summary>
        /// Screen text: the single title's document, or a placeholder when the selection holds
        /// several titles.
        /// </summary>
        public string Documento_Exibicao => Titulos.Count == 1 ? Titulos[0].Documento : "**Vários**";
        /// <summary>
        /// Same rule as Documento_Exibicao, applied to the due date.
        /// </summary>
        public string Vencimento_Exibicao => Titulos.Count == 1 ? Titulos[0].Vencimento.ToString("dd/MM/yyyy") : "**Vários**";
        /// <summary>
        /// Decides the stored procedure, the title class (clsTitulo_Receber or clsTitulo_Pagar),
        /// the partner kind and the sign of the credit balance.
        /// </summary>
        public eNatureza_Titulo Natureza { get; private set; } = eNatureza_Titulo.Pagar;
        public List<Titulo> Titulos { get; private set; } = new List<Titulo>();
        public List<Conta> Contas { get; private set; } = new List<Conta>();
        public string Nome_Parte { get; private set; } = string.Empty;
        public string Parte_ID { get; private set; } = string.Empty;
        /// <summary>
        /// Verdadeiro quando mais de um título entra na baixa. Os títulos originais são baixados
        /// por renegociação e um título novo recebe todo o valor.
        /// </summary>
        public bool Agrupa => Titulos.Count > 1;
        public string Documento_Agrupado { get; set; } = string.Empty;
        /// <summary>
        /// Trims and de-duplicates the documents of all titles. Example: " NF10" and "NF10"
        /// collapse to one value "NF10", which is returned. "A" and "B" give two values, so the
        /// result is AGRUPADO. A single value that is empty or longer than 20 characters also falls
        /// back to AGRUPADO.
        /// </summary>
        public string Documento_Agrupado_Sugerido => Titulos.Select(x => x.Documento.Trim()).Distinct().ToList() is var listDocumentos && listDocumentos.Count == 1 && listDocumentos[0].Length > 0 && listDocumentos[0].Length <= cntTamanho_Documento ? listDocumentos[0] : cntDocumento_Agrupado_Padrao;
        /// <summary>
        /// Sum of the open values read at load time; Baixar compares each title against the
        /// database again before writing.
        /// </summary>
        public decimal Valor_Liquido => Titulos.Sum(x => x.Valor_Liquido);
        private decimal myJuros = 0;
        public decimal Juros { get { return myJuros; } set { myJuros = value; } }
        public string Observacoes_Juros { get; set; } = string.Empty;
        private decimal myMulta = 0;
        public decimal Multa { get { return myMulta; } set { myMulta = value; } }
        public string Observacoes_Multa { get; set; } = string.Empty;
        private decimal myDesconto = 0;
        public decimal Desconto { get { return myDesconto; } set { myDesconto = value; } }
        public string Observacoes_Desconto { get; set; } = string.Empty;
        /// <summary>
        /// Example: open value 1000, juros 20, multa 10, desconto 30 gives 1000. _Validar rejects
        /// the settlement when a large discount drives this below zero.
        /// </summary>
        public decimal Valor_Corrigido => Valor_Liquido + Juros + Multa - Desconto;
        private decimal myValor_Sem_Banco = 0;
        /// <summary>Valor baixado fora do fluxo bancário.</summary>
        public decimal Valor_Sem_Banco { get { return myValor_Sem_Banco; } set { myValor_Sem_Banco = value; } }
        private decimal myCredito_Utilizado = 0;
        /// <summary>Parte do crédito ou adiantamento do parceiro usada na baixa.</summary>
        public decimal Credito_Utilizado { get { return myCredito_Utilizado; } set { myCredito_Utilizado = value; } }
        public decimal Total_Contas => Contas.Sum(x => x.Valor);
        /// <summary>
        /// Everything the user entered as paid: off-bank value, the sum of the account lines and
        /// the credit used.
        /// </summary>
        public decimal Total_Pago => Valor_Sem_Banco + Total_Contas + Credito_Utilizado;
        public decimal Total_Pendente => Math.Max(0, Valor_Corrigido - Total_Pago);
        public decimal Credito_Concedido => Math.Max(0, Total_Pago - Valor_Corrigido);
        /// <summary>Valor já compensado e não usado da conta específica do parceiro.</summary>
        public decimal Saldo_Credito { get; private set; } = 0;
        /// <summary>
        /// int.MinValue marks that no credit account was found for the partner; later code tests
        /// this with "&lt; 0" rather than comparing it to the sentinel.
        /// </summary>
        public int Conta_Credito_ID { get; private set; } = int.MinValue;
        /// <summary>
        /// Each Permite_ flag is true only when _Carregar_Movimento_Padrao accepted the configured
        /// movement; an empty ID means the matching Motivo_ property explains why.
        /// </summary>
        public bool Permite_Banco => !string.IsNullOrWhiteSpace(myMovimento_Banco_ID);
        public bool Permite_Sem_Banco => !string.IsNullOrWhiteSpace(myMovimento_Sem_Banco_ID);
        public bool Permite_Juros => !string.IsNullOrWhiteSpace(myMovimento_Juros_ID);
        public bool Permite_Multa => !string.IsNullOrWhiteSpace(myMovimento_Multa_ID);
        public bool Permite_Desconto => !string.IsNullOrWhiteSpace(myMovimento_Desconto_ID);
        /// <summary>
        /// Using credit also posts through the bank movement type, so it needs both the bank
        /// default movement and a positive balance.
        /// </summary>
        public bool Permite_Credito_Utilizado => Permite_Banco && Saldo_Credito > 0;
        /// <summary>
        /// Each Motivo_ returns the reason stored under its parameter key, or an empty string when
        /// that movement was accepted.
        /// </summary>
        public string Motivo_Banco => _Motivo(cntParametro_Baixa_Banco);
        public string Motivo_Sem_Banco => _Motivo(cntParametro_Baixa_Sem_Banco);
        public string Motivo_Juros => _Motivo(cntParametro_Juros);
        public string Motivo_Multa => _Motivo(cntParametro_Multa);
        public string Motivo_Desconto => _Motivo(cntParametro_Desconto);
        /// <summary>
        /// DateTime.MinValue stands for "not informed"; _Validar refuses to go on while Data still
        /// holds it.
        /// </summary>
        public DateTime Data { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Applies only to the account lines. Movements that use or grant credit are always posted
        /// as compensated.
        /// </summary>
        public bool Compensado { get; set; } = true;
        public string Historico_Bancario_ID { get; set; } = string.Empty;
        public string Historico_Texto { get; set; } = string.Empty;
        public string Filial_ID { get; set; } = string.Empty;

        private string myMovimento_Banco_ID = string.Empty;
        private string myMovimento_Sem_Banco_ID = string.Empty;
        private string myMovimento_Juros_ID = string.Empty;
        private string myMovimento_Multa_ID = string.Empty;
        private string myMovimento_Desconto_ID = string.Empty;
        private string myMovimento_Renegociacao_ID = string.Empty;
        private string myMovimento_Credito_ID = string.Empty;
        private string myMovimento_Emissao_ID = string.Empty;
        /// <summary>
        /// Refusal reasons keyed by parameter name. Carregar_Titulos replaces the dictionary before
        /// reloading the defaults, so reasons from an earlier load do not remain.
        /// </summary>
        private Dictionary<string, string> myMotivos = new Dictionary<string, string>();

        /// <summary>
        /// Lote, Baixado and Documento_Baixado change only after a successful commit. Baixado then
        /// makes any further Baixar call return a message instead of posting again.
        /// </summary>
        public int Lote { get; private set; } = 0;
        public bool Baixado { get; private set; } = false;
        public string Documento_Baixado { get; private set; } = string.Empty;
#endregion
#region Construtores

        public Baixa_Avancada(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }
        public Baixa_Avancada(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Baixa_Avancada(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
#endregion
#region Métodos

        /// <summary>
        /// Lê os títulos da seleção, os movimentos padrões, as contas bancárias e o crédito do parceiro.
        /// Movimentos padrões errados não entram na tela; em vez disso marcam o motivo.
        /// </summary>
        public Exception Carregar_Titulos(List<string> listTitulos_Pkey, eNatureza_Titulo Natureza)
        {
            try
            {
                // State from an earlier load is cleared before anything can fail, so a failed
                // reload never leaves old titles, accounts or a "settled" flag in place.
                this.Natureza = Natureza;
                Titulos = new List<Titulo>();
                Contas = new List<Conta>();
                Lote = 0;
                Baixado = false;
                Documento_Baixado = string.Empty;
                // Both early returns happen after the reset, so the object is empty but usable.
                if (listTitulos_Pkey == null || listTitulos_Pkey.Count == 0)
                    return new MensagemInformativa_Exception("Não existe nenhum título marcado para a baixa.");
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para a carga da baixa.");
                // Duplicate keys are removed before they are joined into the procedure parameter,
                // so the same title is not read twice.
                DataSet dsDados = _Carregar_Dados(listTitulos_Pkey.Distinct().ToList());
                foreach (DataRow dr in dsDados.Tables[0].Rows)
                {
                    // The first result table holds one row per title. Agrupado_Em treats DBNull as
                    // empty, because a non-empty value marks a title already replaced by a
                    // grouping.
                    Titulos.Add(new Titulo
                    {
                        Pkey = dr["Titulo_Pkey"].ToString(),
                        ID = Convert.ToInt32(dr["Titulo_ID"]),
                        Documento = dr["Documento"].ToString(),
                        Vencimento = Convert.ToDateTime(dr["Vencimento"]),
                        Valor_Liquido = Convert.ToDecimal(dr["Valor_Liquido"]),
                        Parte_ID = dr["Parte_ID"].ToString(),
                        Filial_ID = dr["Filial"].ToString(),
                        Plano_Contas_ID = dr["Plano_Contas_ID"].ToString(),
                        Carteira_ID = dr["Carteira_ID"].ToString(),
                        Carteira_Isolada = Convert.ToBoolean(dr["Carteira_Isolada"]),
                        Agrupado_Em = dr["Agrupado_Em"] == DBNull.Value ? string.Empty : dr["Agrupado_Em"].ToString().Trim(),
                        Descricao = dr["Descricao"].ToString(),
                        Codigo_Ano = dr["Codigo_Ano"].ToString(),
                        Razao_Social = dr["Razao_Social"].ToString()
                    });
                }
                // Keys that match no title give an empty table; this check must come before
                // Rows[0] is read below.
                if (Titulos.Count == 0)
                    return new MensagemInformativa_Exception("Os títulos marcados não foram localizados.");
                // The partner name and ID are taken from the first row;
                // _Validar_Titulos_Carregados then rejects selections that mix partners.
                DataRow drParte = dsDados.Tables[0].Rows[0];
                Nome_Parte = drParte["Nome_Parte"].ToString();
                Parte_ID = drParte["Parte_ID"].ToString();
                // The grouped document is reset to the suggestion on every load; the screen can
                // change it afterwards.
                Documento_Agrupado = Documento_Agrupado_Sugerido;
                // On a validation failure the titles are cleared again, so Agrupa and the totals
                // do not reflect a selection that was refused.
                Exception exValidarDados = _Validar_Titulos_Carregados();
                if (exValidarDados != null)
                {
                    Titulos = new List<Titulo>();
                    return exValidarDados;
                }
                // The second result table is read as a single row holding the special movement
                // IDs; a DBNull column becomes an empty ID.
                DataRow drMovimentosEspeciais = dsDados.Tables[1].Rows[0];
                myMotivos = new Dictionary<string, string>();
                // O movimento de juros, multa e desconto aparece na tela. Os movimentos abaixo
                // só entram quando a baixa agrupa títulos ou concede crédito.
                myMovimento_Renegociacao_ID = drMovimentosEspeciais["Movimento_Renegociacao_ID"] == DBNull.Value ? string.Empty : drMovimentosEspeciais["Movimento_Renegociacao_ID"].ToString();
                myMovimento_Credito_ID = drMovimentosEspeciais["Movimento_Credito_ID"] == DBNull.Value ? string.Empty : drMovimentosEspeciais["Movimento_Credito_ID"].ToString();
                myMovimento_Emissao_ID = drMovimentosEspeciais["Movimento_Emissao_ID"] == DBNull.Value ? string.Empty : drMovimentosEspeciais["Movimento_Emissao_ID"].ToString();
                // Renegotiation and issue movements are only required when several titles will be
                // replaced by one, so a single-title settlement loads without them.
                if (Agrupa)
                {
                    Exception exMovimentosAgrupamento = _Validar_Movimentos_Agrupamento();
                    if (exMovimentosAgrupamento != null)
                    {
                        Titulos = new List<Titulo>();
                        return exMovimentosAgrupamento;
                    }
                }
                // Each of these calls may store a refusal reason and return an empty ID instead of
                // throwing, so the screen can still open with those fields disabled.
                myMovimento_Banco_ID = _Carregar_Movimento_Padrao(cntParametro_Baixa_Banco);
                myMovimento_Sem_Banco_ID = _Carregar_Movimento_Padrao(cntParametro_Baixa_Sem_Banco);
                myMovimento_Juros_ID = _Carregar_Movimento_Padrao(cntParametro_Juros);
                myMovimento_Multa_ID = _Carregar_Movimento_Padrao(cntParametro_Multa);
                myMovimento_Desconto_ID = _Carregar_Movimento_Padrao(cntParametro_Desconto);
                // The third result table lists the bank accounts the screen offers as payment
                // lines, each starting with Valor 0.
                foreach (DataRow dr in dsDados.Tables[2].Rows)
                {
                    Contas.Add(new Conta
                    {
                        ID = Convert.ToInt32(dr["Conta_ID"]),
                        Rotulo = dr["Rotulo"].ToString(),
                        Apenas_Cheque = Convert.ToBoolean(dr["Apenas_Cheque"]),
                        Proibe_Cheque = dsDados.Tables[2].Columns.Contains("Proibe_Cheque") && Convert.ToBoolean(dr["Proibe_Cheque"])
                    });
                }
                // The credit data is reset before the lookup, so a partner without a credit
                // account ends with the int.MinValue sentinel and a zero balance.
                Conta_Credito_ID = int.MinValue;
                Saldo_Credito = 0;
                BriveVan.Objetos.clsConta_Bancaria objContaCredito = new BriveVan.Objetos.clsConta_Bancaria(mySessao, myConexao);
                // Only one of the two IDs passed here is filled, according to Natureza; see
                // _Cliente_ID and _Fornecedor_ID.
                if (objContaCredito.Carregar_Conta_Credito(_Cliente_ID(), _Fornecedor_ID()))
                {
                    Conta_Credito_ID = objContaCredito.ID;
                    Saldo_Credito = _Saldo_Credito(objContaCredito);
                }
                // Null means loaded successfully; every failure above comes back as a returned
                // Exception.
                return null;
            }
            catch (Exception ex) { return ex; }
        }

        /// <summary>
        /// Carrega os títulos, os movimentos especiais e as contas bancárias da baixa.
        /// </summary>
        private DataSet _Carregar_Dados(List<string> listTitulos_Pkey)
        {
            CALTARIX.Stored_Procedure spDados;
            // Receber e pagar têm campos próprios, então a procedure correta muda aqui.
            if (Natureza == eNatureza_Titulo.Receber)
            {
                spDados = new CALTARIX.Stored_Procedure("sp_Negocios_Baixa_Avancada_Receber_Carregar");
                // The keys go to the procedure as one comma-separated string, for example
                // "A1,A2,A3".
                spDados.Adicionar_Parametro("@tore_pkey_in", SqlDbType.NVarChar, string.Join(",", listTitulos_Pkey), false);
            }
            else
            {
                spDados = new CALTARIX.Stored_Procedure("sp_Negocios_Baixa_Avancada_Pagar_Carregar");
                spDados.Adicionar_Parametro("@topa_pkey_in", SqlDbType.NVarChar, string.Join(",", listTitulos_Pkey), false);
            }
            myConexao.Carregar_Stored_Procedure(spDados);
            return spDados.Retorno_DataSet;
        }

        /// <summary>
        /// Bloqueia títulos sem valor em aberto, títulos já agrupados ou renegociados, títulos de
        /// mais de um parceiro e a mistura de carteira com agrupamento isolado a outras carteiras.
        /// </summary>
        private Exception _Validar_Titulos_Carregados()
        {
            // These words only shape the messages; the checks run in order and the first failing
            // one is returned.
            string strNatureza = Natureza == eNatureza_Titulo.Receber ? "a receber" : "a pagar";
            string strParte = Natureza == eNatureza_Titulo.Receber ? "cliente" : "fornecedor";
            // A zero or negative open value means there is nothing left to settle on that title.
            Titulo objSemValor = Titulos.FirstOrDefault(x => x.Valor_Liquido <= 0);
            if (objSemValor != null)
                return new MensagemInformativa_Exception("O título " + strNatureza + " " + objSemValor.Documento + " não tem valor em aberto. Tire-o da seleção. Estorno e outros movimentos de título quitado ficam na Movimentação de Título.");
            // A title that was already replaced by a grouping must be settled through the title
            // that replaced it.
            Titulo objJaAgrupado = Titulos.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.Agrupado_Em));
            if (objJaAgrupado != null)
                return new MensagemInformativa_Exception("O título " + objJaAgrupado.Documento + " já foi agrupado ou renegociado em outro título (" + objJaAgrupado.Agrupado_Em + "). Baixe o título gerado no agrupamento, e não o original.");
            // Partner IDs are compared trimmed, so "12" and "12 " count as the same partner.
            if (Titulos.Select(x => x.Parte_ID.Trim()).Distinct().Count() > 1)
                return new MensagemInformativa_Exception("Os títulos marcados são de mais de um " + strParte + ". A Baixa Avançada agrupa só títulos do mesmo " + strParte + ". Marque os títulos de um " + strParte + " por vez.");
            // Example: all titles in isolated portfolio C1 pass. C1 mixed with C2, or C1 mixed
            // with a title without a portfolio, fails, because some title's Carteira_ID differs
            // from C1. Two different isolated portfolios fail by count alone. Portfolio IDs are
            // compared untrimmed here.
            List<string> listCarteirasIsoladas = Titulos.Where(x => x.Carteira_Isolada).Select(x => x.Carteira_ID).Distinct().ToList();
            if (listCarteirasIsoladas.Count > 1 || (listCarteirasIsoladas.Count == 1 && Titulos.Any(x => x.Carteira_ID != listCarteirasIsoladas[0])))
                return new MensagemInformativa_Exception("Entre os títulos marcados há título de carteira com agrupamento isolado misturado a títulos de outra carteira ou sem carteira. Títulos dessa carteira só podem ser baixados juntos entre si. Marque só os títulos dela, ou tire-os da seleção.");
            return null;
        }

        /// <summary>
        /// Só exige o movimento do título novo quando existem vários títulos.
        /// </summary>
        private Exception _Validar_Movimentos_Agrupamento()
        {
            // _Carregar_Tipo returns null both for an empty ID and for a type that fails to load,
            // so one check covers both cases.
            BriveVan.Objetos.clsTipo_Movimento_Financeiro objRenegociacao = _Carregar_Tipo(myMovimento_Renegociacao_ID);
            if (objRenegociacao == null)
                return new MensagemInformativa_Exception("Para baixar vários títulos juntos é preciso um movimento financeiro de baixa por renegociação/agrupamento cadastrado e ativo. Confira o cadastro de movimentos financeiros.");
            // Renegotiation must take the whole open value off each original title without
            // touching any bank account.
            if (objRenegociacao.Flag_Valor_Liquido != BriveVan.Objetos.clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Diminui_Valor_Liquido || objRenegociacao.Movimento_Gera_Banco)
                return new MensagemInformativa_Exception("O movimento de renegociação/agrupamento " + objRenegociacao.Nome + " precisa tirar do valor líquido do título e não gerar movimento bancário. Confira o cadastro de movimentos financeiros.");
            // The issue movement is only checked to be non-empty here; it is attached to the new
            // title later by ID.
            if (myMovimento_Emissao_ID.Trim().Length == 0)
                return new MensagemInformativa_Exception("Para baixar vários títulos juntos é preciso um movimento financeiro de emissão cadastrado, para criar o título agrupado. Confira o cadastro de movimentos financeiros.");
            // The grouped title takes its chart of accounts from the first loaded title, so that
            // title must have one.
            if (Titulos[0].Plano_Contas_ID.Trim().Length == 0)
                return new MensagemInformativa_Exception("O título " + Titulos[0].Documento + ", o de vencimento mais antigo, não tem plano de contas. O título agrupado usa o plano de contas dele. Informe o plano de contas no título e abra a baixa de novo.");
            return null;
        }

        /// <summary>
        /// Confere o movimento cadastrado antes de montar a tela. Se o parâmetro estiver
        /// vazio ou o tipo não servir para aquele campo, marca o motivo e retorna branco.
        /// </summary>
        private string _Carregar_Movimento_Padrao(string sParametro)
        {
            // The parameter is read with an empty default and trimmed, so a missing or blank
            // parameter both land in the first branch.
            string strMovimentoID = BriveVan.Objetos.clsParametro.Pegar(myConexao, sParametro, "").Valor.Trim();
            if (strMovimentoID.Length == 0)
            {
                myMotivos[sParametro] = "O movimento padrão não está configurado em Parâmetros do Sistema > Financeiro > Movimentos Padrões.";
                return string.Empty;
            }
            BriveVan.Objetos.clsTipo_Movimento_Financeiro objMovimento = _Carregar_Tipo(strMovimentoID);
            if (objMovimento == null)
            {
                myMotivos[sParametro] = "O movimento padrão dos Parâmetros do Sistema não foi localizado.";
                return string.Empty;
            }
            // The direction flag decides which fields the type may serve: the bank, off-bank and
            // discount fields need Diminui, while juros and multa need Aumenta.
            bool blnDiminui = objMovimento.Flag_Valor_Liquido == BriveVan.Objetos.clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Diminui_Valor_Liquido;
            bool blnAumenta = objMovimento.Flag_Valor_Liquido == BriveVan.Objetos.clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Aumenta_Valor_Liquido;
            string strErro = string.Empty;
            // Reversal, credit and issue types are refused for every field before the
            // field-specific rules are applied.
            if (objMovimento.Movimento_Estorno || objMovimento.Movimento_Credito || objMovimento.Movimento_Emissao)
            {
                strErro = "não pode ser de estorno, de crédito nem de emissão";
            }
            else if (sParametro == cntParametro_Baixa_Banco)
            {
                if (!objMovimento.Movimento_Gera_Banco || !blnDiminui)
                    strErro = "precisa gerar movimento bancário e tirar do valor líquido";
            }
            else if (sParametro == cntParametro_Juros || sParametro == cntParametro_Multa)
            {
                if (objMovimento.Movimento_Gera_Banco || !blnAumenta)
                    strErro = "precisa somar ao valor líquido e não gerar movimento bancário";
            }
            else // baixa sem banco e desconto: tiram do valor líquido
            {
                if (objMovimento.Movimento_Gera_Banco || !blnDiminui)
                    strErro = "precisa tirar do valor líquido e não gerar movimento bancário";
            }
            // A refused type still stores its name in the reason text, so the user sees which
            // configured movement is wrong.
            if (strErro.Length > 0)
            {
                myMotivos[sParametro] = "O movimento padrão " + objMovimento.Nome + " " + strErro + ". Confira os Parâmetros do Sistema > Financeiro > Movimentos Padrões.";
                return string.Empty;
            }
            // Only an accepted type's ID is returned; the callers store it in the matching
            // myMovimento_ field.
            return objMovimento.ID;
        }

        private string _Motivo(string sParametro)
        {
            // A missing key means no problem was recorded for that parameter, so an empty text is
            // returned.
            return myMotivos.TryGetValue(sParametro, out string strMotivo) ? strMotivo : string.Empty;
        }

        /// <summary>
        /// Valor atual do campo mais o que ainda falta para completar a baixa.
        /// </summary>
        public decimal Valor_Com_Pendente(decimal dValor_Atual)
        {
            // Example: the field holds 200 and 300 is still pending, so 500 is returned, which
            // makes this field cover the whole remaining amount.
            return dValor_Atual + Total_Pendente;
        }

        /// <summary>
        /// Valor atual do campo mais o que falta, limitado ao saldo de crédito.
        /// </summary>
        public decimal Valor_Credito_Com_Pendente(decimal dValor_Atual)
        {
            // Example: balance 200, field 50, pending 300 gives min(200, 350) = 200. The credit
            // field never offers more than the partner has.
            return Math.Min(Saldo_Credito, dValor_Atual + Total_Pendente);
        }

        /// <summary>
        /// Valida a baixa sem gravar.
        /// </summary>
        public Exception Validar()
        {
            try
            {
                // The history object built during validation is discarded here; only Baixar uses
                // it.
                return _Validar(out BriveVan.Objetos.clsHistorico_Bancario objHistorico_Bancario);
            }
            catch (Exception ex) { return ex; }
        }

        /// <summary>
        /// Valida de novo e grava todos os movimentos da baixa numa única transação.
        /// </summary>
        public Exception Baixar()
        {
            try
            {
                // This guard stops a second call on the same instance from posting the same
                // settlement twice.
                if (Baixado)
                    return new MensagemInformativa_Exception(string.Format("Esta baixa já foi gravada no lote {0}.", Lote));
                // All checks run again here, because the screen may have changed values after an
                // earlier Validar call.
                Exception exValidar = _Validar(out BriveVan.Objetos.clsHistorico_Bancario objHistorico_Bancario);
                if (exValidar != null)
                    return exValidar;
                int iLote = 0;
                string strDocumentoBaixado = string.Empty;
                // Tracks whether a transaction is open, so the catch below rolls back only what
                // this method began.
                bool blnTransacao = false;
                try
                {
                    myConexao.Transacao_Begin();
                    blnTransacao = true;
                    // Baixa com mais de um movimento pega só um lote e todos os movimentos usam esse lote.
                    if (_Quantidade_Movimentos() > 1)
                        iLote = BriveVan.Objetos.clsMovimento_Financeiro_Lote.Pegar_Proximo(myConexao);
                    // Uma conta pode receber vários movimentos da mesma baixa, então o recálculo usa a instância desta transação.
                    Dictionary<int, BriveVan.Objetos.clsConta_Bancaria> dicContas_Tocadas = new Dictionary<int, BriveVan.Objetos.clsConta_Bancaria>();
                    // This runs first inside the transaction. It re-reads each title's open value
                    // and, when grouping, closes the originals and creates the new title, which
                    // every later movement then targets.
                    Titulo_Alvo objAlvo = _Preparar_Titulo_Alvo(iLote);
                    strDocumentoBaixado = objAlvo.Documento;
                    // O extrato usa o texto digitado com as palavras chave resolvidas pelo título.
                    string strHistoricoExtrato = _Montar_Historico_Extrato(objAlvo);
                    // Grouped settlements use the fixed statement document; a single title uses
                    // its own document.
                    string strDocumentoExtrato = Agrupa ? cntDocumento_Extrato_Varios : objAlvo.Documento;

                    // Juros, multa, desconto e baixa sem banco não movimentam conta bancária.
                    if (Juros > 0)
                        _Movimentar(objAlvo, _Carregar_Tipo(myMovimento_Juros_ID), Juros, _Observacoes(Observacoes_Juros, cntObservacoes_Juros), iLote);
                    if (Multa > 0)
                        _Movimentar(objAlvo, _Carregar_Tipo(myMovimento_Multa_ID), Multa, _Observacoes(Observacoes_Multa, cntObservacoes_Multa), iLote);
                    if (Desconto > 0)
                        _Movimentar(objAlvo, _Carregar_Tipo(myMovimento_Desconto_ID), Desconto, _Observacoes(Observacoes_Desconto, cntObservacoes_Desconto), iLote);
                    if (Valor_Sem_Banco > 0)
                        _Movimentar(objAlvo, _Carregar_Tipo(myMovimento_Sem_Banco_ID), Valor_Sem_Banco, cntObservacoes_Sem_Banco, iLote);

                    // Null when the bank default was refused. _Validar has already ruled out
                    // account lines or credit use in that case, so the null is not passed on.
                    BriveVan.Objetos.clsTipo_Movimento_Financeiro objMovimentoBanco = Permite_Banco
                        ? _Carregar_Tipo(myMovimento_Banco_ID)
                        : null;
                    // Lines left at zero are skipped; each other line becomes one bank movement on
                    // its own account.
                    foreach (Conta item in Contas.Where(x => x.Valor > 0))
                    {
                        BriveVan.Objetos.clsConta_Bancaria objConta = _Conta_Tocada(dicContas_Tocadas, item.ID);
                        bool blnTemCheques = (object)item.Cheques != null && item.Cheques.Selecionados.Count > 0;
                        if (blnTemCheques)
                        {
                            // Confere de novo, dentro da transação, se os cheques continuam disponíveis para estes títulos.
                            item.Cheques.Conexao = myConexao;
                            Exception exCheques = item.Cheques.Validar_Disponibilidade(Titulos.Select(x => x.Pkey).ToList());
                            if (exCheques != null)
                                throw exCheques;
                        }
                        // Os números dos cheques vão para as observações do movimento.
                        string strObservacoes_Cheque = blnTemCheques
                            ? item.Cheques.Texto_Numeros(cntTamanho_Observacoes_Cheque)
                            : string.Empty;
                        // Each line uses the screen's Compensado choice; the credit movements
                        // below always pass true.
                        _Movimentar_Banco(objAlvo, objMovimentoBanco, item.Valor, cntObservacoes_Banco, objConta, Compensado,
                            objHistorico_Bancario, strHistoricoExtrato, strDocumentoExtrato, iLote, strObservacoes_Cheque);
                        // Cheque use is recorded after the movement, because it needs the bank
                        // movement ID that _Movimentar_Banco has just stored on the target.
                        if (blnTemCheques)
                            item.Cheques.Gravar_Uso(objAlvo.Pkey, objAlvo.Movimento_Bancario_ID);
                    }
                    if (Credito_Utilizado > 0)
                    {
                        // Through _Conta_Tocada, the credit account shares an instance with an
                        // account line that uses the same ID.
                        BriveVan.Objetos.clsConta_Bancaria objConta = _Conta_Tocada(dicContas_Tocadas, Conta_Credito_ID);
                        // The balance is read again inside the transaction, because another
                        // settlement may have used the credit after the screen loaded it.
                        decimal dclSaldo = _Saldo_Credito(objConta);
                        if (Credito_Utilizado > dclSaldo)
                            throw new MensagemInformativa_Exception(string.Format("O saldo de crédito {0} mudou depois de a tela ser aberta e agora é {1:N2}. Para resolver, informe um crédito utilizado até {2:N2}.", _Texto_Da_Parte(), dclSaldo, dclSaldo));
                        _Movimentar_Banco(objAlvo, objMovimentoBanco, Credito_Utilizado, cntObservacoes_Credito_Utilizado,
                            objConta, true, objHistorico_Bancario, strHistoricoExtrato, strDocumentoExtrato, iLote);
                    }
                    // The overpayment is posted as granted credit on the partner's credit account,
                    // using the credit movement type and the fixed history text instead of the
                    // typed one.
                    if (Credito_Concedido > 0)
                    {
                        // A new instance is created for the credit account, and
                        // Abrir_Conta_Credito is called with the partner ID and Filial_ID.
                        BriveVan.Objetos.clsConta_Bancaria objConta = new BriveVan.Objetos.clsConta_Bancaria(mySessao, myConexao);
                        objConta.Abrir_Conta_Credito(_Cliente_ID(), _Fornecedor_ID(), Filial_ID);
                        // A conta específica do parceiro pode nunca ter sido conciliada, mas se já foi, a regra vale também para a criação de crédito.
                        if (!objConta.Eh_Data_Permitida_Conciliacao(Data))
                            throw new MensagemInformativa_Exception(string.Format("A {0} está conciliada até {1:dd/MM/yyyy} e não aceita lançamento nessa data ou antes. Informe uma data posterior.", _Texto_Conta_Credito(), objConta.Data_Conciliacao));
                        // If the ID is already tracked, the instance already in the dictionary is
                        // the one recalculated later.
                        if (!dicContas_Tocadas.ContainsKey(objConta.ID))
                            dicContas_Tocadas.Add(objConta.ID, objConta);
                        // The credit movement type is reloaded here; _Validar has already checked
                        // that it loads and increases the net value.
                        _Movimentar_Banco(objAlvo, _Carregar_Tipo(myMovimento_Credito_ID), Credito_Concedido,
                            cntObservacoes_Credito_Gerado, objConta, true, objHistorico_Bancario, cntHistorico_Credito_Gerado, strDocumentoExtrato, iLote);
                    }
                    // Balances are recalculated from the settlement date, once per touched
                    // account, after all its movements are written.
                    foreach (BriveVan.Objetos.clsConta_Bancaria objConta in dicContas_Tocadas.Values)
                        objConta.Recalcular_Saldo(Data);
                    // The flag is cleared right after the commit, so a later failure in this block
                    // does not trigger a rollback.
                    myConexao.Transacao_Commit(false);
                    blnTransacao = false;
                }
                catch
                {
                    if (blnTransacao)
                        myConexao.Transacao_Rollback();
                    throw;
                }
                // Result properties are set only once the commit has succeeded.
                Lote = iLote;
                Documento_Baixado = strDocumentoBaixado;
                Baixado = true;
                return null;
            }
            catch (Exception ex) { return ex; }
        }

        /// <summary>
        /// Título comum usa o próprio título. No agrupamento, os títulos originais são baixados por renegociação
        /// e um título novo é criado com o valor total, o documento da tela e o plano de contas e a filial do primeiro título.
        /// </summary>
        private Titulo_Alvo _Preparar_Titulo_Alvo(int iLote)
        {
            // Valor confirmado no preenchimento não serve para gravar se outro usuário movimentou o título depois.
            foreach (Titulo item in Titulos)
            {
                // Example: the screen loaded 500 but the database now says 450. The settlement
                // stops before writing anything, which avoids posting against a stale amount.
                decimal dclAtual = _Carregar_Liquido(item);
                if (dclAtual != item.Valor_Liquido)
                    throw new MensagemInformativa_Exception(string.Format("O título {0} foi movimentado depois de a tela ser aberta (valor em aberto de {1:N2} para {2:N2}). Para resolver, feche a tela e abra a baixa de novo.", item.Documento, item.Valor_Liquido, dclAtual));
            }
            // The first loaded title supplies the company name, and when grouping it also supplies
            // the branch and the chart of accounts of the new title.
            Titulo objPrimeiro = Titulos[0];
            Titulo_Alvo objAlvo = new Titulo_Alvo();
            objAlvo.Razao_Social = objPrimeiro.Razao_Social;
            // Título comum: o tipo de pagamento é o do próprio título.
            if (!Agrupa)
            {
                if (Natureza == eNatureza_Titulo.Receber)
                {
                    objAlvo.Receber = new BriveVan.Objetos.clsTitulo_Receber(mySessao, myConexao);
                    objAlvo.Receber.Pkey = objPrimeiro.Pkey;
                    objAlvo.Receber.Carregar();
                    objAlvo.Tipo_Pagamento = objAlvo.Receber.Tipo_Pagamento;
                }
                else
                {
                    objAlvo.Pagar = new BriveVan.Objetos.clsTitulo_Pagar(mySessao, myConexao);
                    objAlvo.Pagar.Pkey = objPrimeiro.Pkey;
                    objAlvo.Pagar.Carregar();
                    objAlvo.Tipo_Pagamento = objAlvo.Pagar.Tipo_Pagamento;
                }
                objAlvo.Documento = objPrimeiro.Documento;
                objAlvo.Descricao = objPrimeiro.Descricao;
                objAlvo.Codigo_Ano = objPrimeiro.Codigo_Ano;
                return objAlvo;
            }
            // The renegotiation type was validated at load time and is loaded again here for the
            // movements below.
            BriveVan.Objetos.clsTipo_Movimento_Financeiro objRenegociacao = _Carregar_Tipo(myMovimento_Renegociacao_ID);
            string strObservacoesAgrupamento = cntObservacoes_Agrupamento + Data.ToString("dd/MM/yyyy");
            // Only the payable branch fills this list of loaded originals and their open values;
            // it feeds the cost-centre split of the new payable title.
            List<KeyValuePair<BriveVan.Objetos.clsTitulo_Pagar, decimal>> listOriginais = new List<KeyValuePair<BriveVan.Objetos.clsTitulo_Pagar, decimal>>();
            foreach (Titulo item in Titulos)
            {
                Titulo_Alvo objTituloOriginal = new Titulo_Alvo();
                if (Natureza == eNatureza_Titulo.Receber)
                {
                    objTituloOriginal.Receber = new BriveVan.Objetos.clsTitulo_Receber(mySessao, myConexao);
                    objTituloOriginal.Receber.Pkey = item.Pkey;
                    objTituloOriginal.Receber.Carregar();
                }
                else
                {
                    objTituloOriginal.Pagar = new BriveVan.Objetos.clsTitulo_Pagar(mySessao, myConexao);
                    objTituloOriginal.Pagar.Pkey = item.Pkey;
                    objTituloOriginal.Pagar.Carregar();
                    listOriginais.Add(new KeyValuePair<BriveVan.Objetos.clsTitulo_Pagar, decimal>(objTituloOriginal.Pagar, item.Valor_Liquido));
                }
                // Each original title is closed by a renegotiation movement for its full open
                // value, under the shared lot and with the dated grouping note.
                _Movimentar(objTituloOriginal, objRenegociacao, item.Valor_Liquido, strObservacoesAgrupamento, iLote);
            }
            // The issue type is referenced by ID only, without loading it.
            BriveVan.Objetos.clsTipo_Movimento_Financeiro objEmissao = new BriveVan.Objetos.clsTipo_Movimento_Financeiro(mySessao, myConexao);
            objEmissao.ID = myMovimento_Emissao_ID;
            BriveVan.Objetos.clsFilial objFilial = new BriveVan.Objetos.clsFilial(mySessao, myConexao) { ID = objPrimeiro.Filial_ID };
            BriveVan.Objetos.clsConta_Fluxo_Caixa objPlanoContas = new BriveVan.Objetos.clsConta_Fluxo_Caixa(mySessao, myConexao) { ID = objPrimeiro.Plano_Contas_ID };
            // The new title is issued for the sum of the originals' open values, before any juros,
            // multa or discount; those are then posted against it as ordinary movements.
            decimal dclValor = Valor_Liquido;
            string strPkeyAgrupado;
            if (Natureza == eNatureza_Titulo.Receber)
            {
                BriveVan.Objetos.clsTitulo_Receber objAgrupado = new BriveVan.Objetos.clsTitulo_Receber(mySessao, myConexao);
                objAgrupado.Cliente = new BriveVan.Objetos.clsCliente(mySessao, myConexao) { ID = Parte_ID };
                objAgrupado.Filial = objFilial;
                objAgrupado.Conta_Fluxo_Caixa = objPlanoContas;
                objAgrupado.Tipo_Movimento_Financeiro_Emissao = objEmissao;
                // Both the issue and due dates are the settlement date, and the document typed on
                // screen is trimmed.
                objAgrupado.Documento = Documento_Agrupado.Trim();
                objAgrupado.Descricao = _Descricao_Agrupado();
                objAgrupado.Observacoes = _Observacoes_Agrupado();
                objAgrupado.Data_Emissao = Data;
                objAgrupado.Vencimento_Atual = Data;
                objAgrupado.Valor_Emissao = dclValor;
                objAgrupado.Numero_Parcela = 1;
                objAgrupado.Salvar();
                strPkeyAgrupado = objAgrupado.Pkey;
                // Each original key is registered on the new title after it is saved, which needs
                // the Pkey returned by Salvar.
                foreach (Titulo item in Titulos)
                    objAgrupado.Registrar_Agrupamento(item.Pkey);
                // The target is a fresh instance loaded by the new key, so later movements work on
                // the title as stored.
                objAlvo.Receber = new BriveVan.Objetos.clsTitulo_Receber(mySessao, myConexao);
                objAlvo.Receber.Pkey = strPkeyAgrupado;
                objAlvo.Receber.Carregar();
            }
            else
            {
                BriveVan.Objetos.clsTitulo_Pagar objAgrupado = new BriveVan.Objetos.clsTitulo_Pagar(mySessao, myConexao);
                objAgrupado.Fornecedor = new BriveVan.Objetos.clsFornecedor(mySessao, myConexao) { ID = Parte_ID };
                // Os rateios vêm dos originais, com os percentuais recalculados pelo valor de cada título.
                objAgrupado.Centros_Custo_Rateio = _Rateio_Agrupado(listOriginais);
                objAgrupado.Filial = objFilial;
                objAgrupado.Conta_Fluxo_Caixa = objPlanoContas;
                objAgrupado.Tipo_Movimento_Financeiro_Emissao = objEmissao;
                objAgrupado.Documento = Documento_Agrupado.Trim();
                objAgrupado.Descricao = _Descricao_Agrupado();
                objAgrupado.Observacoes = _Observacoes_Agrupado();
                objAgrupado.Data_Emissao = Data;
                objAgrupado.Vencimento_Atual = Data;
                objAgrupado.Valor_Emissao = dclValor;
                objAgrupado.Numero_Parcela = 1;
                objAgrupado.Salvar();
                strPkeyAgrupado = objAgrupado.Pkey;
                foreach (Titulo item in Titulos)
                    objAgrupado.Registrar_Agrupamento(item.Pkey);
                objAlvo.Pagar = new BriveVan.Objetos.clsTitulo_Pagar(mySessao, myConexao);
                objAlvo.Pagar.Pkey = strPkeyAgrupado;
                objAlvo.Pagar.Carregar();
            }
            // Description and document come from the grouping, and the new title's key takes the
            // place of code/year in the statement history.
            objAlvo.Documento = Documento_Agrupado.Trim();
            objAlvo.Descricao = _Descricao_Agrupado();
            // O título agrupado usa a própria chave no lugar do código/ano.
            objAlvo.Codigo_Ano = strPkeyAgrupado;
            return objAlvo;
        }

        /// <summary>Juros, multa, desconto, sem banco, cada conta e eventuais créditos.</summary>
        private int _Quantidade_Movimentos()
        {
            // A grouping always takes a lot: Agrupa means at least two titles, so this returns at
            // least 3 without counting the other movements.
            if (Agrupa)
                return Titulos.Count + 1;
            // Example: two positive account lines, juros and a discount give 4, so a lot is taken.
            // A single account line alone gives 1, so no lot is used.
            int iQuantidade = Contas.Count(x => x.Valor > 0);
            if (Juros > 0)
                iQuantidade++;
            if (Multa > 0)
                iQuantidade++;
            if (Desconto > 0)
                iQuantidade++;
            if (Valor_Sem_Banco > 0)
                iQuantidade++;
            if (Credito_Utilizado > 0)
                iQuantidade++;
            if (Credito_Concedido > 0)
                iQuantidade++;
            return iQuantidade;
        }

        /// <summary>
        /// Rateio do título agrupado, a partir dos rateios dos títulos originais, cada um ponderado pelo valor baixado dele.
        /// O percentual é recalculado pelo valor de cada centro de custo: o centro de maior valor absorve o arredondamento,
        /// e o total fecha em 100.
        /// </summary>
        private List<BriveVan.Objetos.clsCentro_Custo_Receita_Rateio> _Rateio_Agrupado(List<KeyValuePair<BriveVan.Objetos.clsTitulo_Pagar, decimal>> listOriginais)
        {
            // Adds up, per cost centre, the amount each original title carries for it.
            Dictionary<string, decimal> dicValorPorCentro = new Dictionary<string, decimal>();
            foreach (KeyValuePair<BriveVan.Objetos.clsTitulo_Pagar, decimal> item in listOriginais)
            {
                if (item.Key.Centros_Custo_Rateio == null)
                    continue;
                foreach (BriveVan.Objetos.clsCentro_Custo_Receita_Rateio objRateio in item.Key.Centros_Custo_Rateio)
                {
                    string strCentroID = objRateio.ID.Trim();
                    // Blank centre IDs and non-positive percentages are ignored.
                    if (strCentroID.Length == 0 || objRateio.Percentual_Rateio <= 0)
                        continue;
                    // Example: a 300 title with centre A at 100% and a 200 title with A and B at
                    // 50% each give A = 300 + 100 = 400 and B = 100.
                    decimal dclValorRateio = item.Value * objRateio.Percentual_Rateio / 100;
                    dicValorPorCentro[strCentroID] = (dicValorPorCentro.ContainsKey(strCentroID) ? dicValorPorCentro[strCentroID] : 0) + dclValorRateio;
                }
            }
            List<BriveVan.Objetos.clsCentro_Custo_Receita_Rateio> listRetorno = new List<BriveVan.Objetos.clsCentro_Custo_Receita_Rateio>();
            // With no usable split on any original, the new title gets an empty list.
            decimal dclTotal = dicValorPorCentro.Values.Sum();
            if (dclTotal <= 0)
                return listRetorno;
            // Ordered by value from largest to smallest, so index 0 below is the largest centre.
            foreach (KeyValuePair<string, decimal> item in dicValorPorCentro.OrderByDescending(x => x.Value))
            {
                BriveVan.Objetos.clsCentro_Custo_Receita_Rateio objRateio = new BriveVan.Objetos.clsCentro_Custo_Receita_Rateio();
                objRateio.Centro_Custo_Receita = new BriveVan.Objetos.clsCentro_Custo_Receita(mySessao, myConexao) { ID = item.Key };
                // Continuing the example: total 500, so A gets 400/500*100 = 80.00 and B gets
                // 20.00.
                objRateio.Percentual_Rateio = Math.Round(item.Value / dclTotal * 100, 2, MidpointRounding.AwayFromZero);
                listRetorno.Add(objRateio);
            }
            // Example: three equal centres round to 33.33 each, which sums to 99.99. The 0.01
            // difference goes to the first centre, giving 33.34, and the total closes at 100.
            decimal dclDiferenca = 100 - listRetorno.Sum(x => x.Percentual_Rateio);
            if (dclDiferenca != 0)
                listRetorno[0].Percentual_Rateio += dclDiferenca;
            return listRetorno;
        }

        /// <summary>Valor em aberto atual do título, lido de novo.</summary>
        private decimal _Carregar_Liquido(Titulo item)
        {
            // A failed load is reported as a missing title rather than as a zero value, so the
            // comparison in _Preparar_Titulo_Alvo never runs on an unloaded title.
            if (Natureza == eNatureza_Titulo.Receber)
            {
                BriveVan.Objetos.clsTitulo_Receber objTitulo = new BriveVan.Objetos.clsTitulo_Receber(mySessao, myConexao);
                objTitulo.Pkey = item.Pkey;
                if (!objTitulo.Carregar())
                    throw new MensagemInformativa_Exception("O título " + item.Documento + " não foi localizado. Pode ter sido excluído depois de a tela ser aberta.");
                return objTitulo.Valor_Liquido;
            }
            BriveVan.Objetos.clsTitulo_Pagar objTituloPagar = new BriveVan.Objetos.clsTitulo_Pagar(mySessao, myConexao);
            objTituloPagar.Pkey = item.Pkey;
            if (!objTituloPagar.Carregar())
                throw new MensagemInformativa_Exception("O título " + item.Documento + " não foi localizado. Pode ter sido excluído depois de a tela ser aberta.");
            return objTituloPagar.Valor_Liquido;
        }

        /// <summary>
        /// Movimento do título sem movimentação bancária.
        /// </summary>
        private void _Movimentar(Titulo_Alvo objAlvo, BriveVan.Objetos.clsTipo_Movimento_Financeiro objMovimento, decimal dValor, string sObservacoes, int iLote)
        {
            // The target holds either a receivable or a payable title. This posts with no account,
            // no bank history and no statement text, and passes the payment type and lot.
            if (objAlvo.Receber != null)
            {
                objAlvo.Receber.Movimentar(
                    objMovimento, Data, dValor, sObservacoes, null, DateTime.MinValue, null, string.Empty, string.Empty, objAlvo.Tipo_Pagamento, false, false, null, iLote, string.Empty);
            }
            else
            {
                objAlvo.Pagar.Movimentar(
                    objMovimento, Data, dValor, sObservacoes, null, DateTime.MinValue, null, string.Empty, string.Empty, objAlvo.Tipo_Pagamento, false, false, null, iLote, string.Empty, null);
            }
        }

        /// <summary>
        /// Movimento do título com movimentação bancária na conta informada, com histórico, documento do extrato
        /// e os números dos cheques. Guarda o movimento bancário gerado no título alvo.
        /// </summary>
        private void _Movimentar_Banco(Titulo_Alvo objAlvo, BriveVan.Objetos.clsTipo_Movimento_Financeiro objMovimento, decimal dValor, string sObservacoes,
            BriveVan.Objetos.clsConta_Bancaria objConta, bool bCompensado, BriveVan.Objetos.clsHistorico_Bancario objHistorico_Bancario,
            string sHistorico, string sDocumento_Extrato, int iLote, string sObservacoes_Cheque = "")
        {
            // Same call as in _Movimentar, but with the account, the bank history, the statement
            // text and document, the compensated flag and the cheque numbers.
            if (objAlvo.Receber != null)
            {
                objAlvo.Receber.Movimentar(
                    objMovimento, Data, dValor, sObservacoes, objConta, Data, objHistorico_Bancario, sHistorico,
                    sDocumento_Extrato, objAlvo.Tipo_Pagamento, bCompensado, false, null, iLote, sObservacoes_Cheque ?? string.Empty);
                // The bank movement ID is copied right after each posting, so Gravar_Uso can link
                // the cheques to the movement just created.
                objAlvo.Movimento_Bancario_ID = objAlvo.Receber.Movimento_Bancario_ID;
            }
            else
            {
                objAlvo.Pagar.Movimentar(
                    objMovimento, Data, dValor, sObservacoes, objConta, Data, objHistorico_Bancario, sHistorico,
                    sDocumento_Extrato, objAlvo.Tipo_Pagamento, bCompensado, false, null, iLote, sObservacoes_Cheque ?? string.Empty, null);
                objAlvo.Movimento_Bancario_ID = objAlvo.Pagar.Movimento_Bancario_ID;
            }
        }

        /// <summary>
        /// Carrega e guarda por ID. Se a linha e o crédito usam a mesma conta, ela recebe os dois movimentos e um único ajuste de saldo no fim.
        /// </summary>
        private BriveVan.Objetos.clsConta_Bancaria _Conta_Tocada(Dictionary<int, BriveVan.Objetos.clsConta_Bancaria> dicContas_Tocadas, int iConta_ID)
        {
            // Repeated IDs get the same instance, so several movements on one account build on the
            // same object before the single recalculation.
            if (dicContas_Tocadas.TryGetValue(iConta_ID, out BriveVan.Objetos.clsConta_Bancaria objConta))
                return objConta;
            objConta = new BriveVan.Objetos.clsConta_Bancaria(mySessao, myConexao);
            objConta.ID = iConta_ID;
            if (!objConta.Carregar())
                throw new MensagemInformativa_Exception("Uma das contas informadas não foi localizada. Pode ter sido encerrada depois de a tela ser aberta.");
            // Only accounts that load are tracked; a missing account throws, which rolls back the
            // transaction in Baixar.
            dicContas_Tocadas.Add(iConta_ID, objConta);
            return objConta;
        }

        /// <summary>
        /// Runs the checks in a fixed order and returns the first failure. On success with bank or
        /// credit movements it also hands back the loaded bank history; otherwise that output stays
        /// null.
        /// </summary>
        private Exception _Validar(out BriveVan.Objetos.clsHistorico_Bancario objHistorico_Bancario)
        {
            objHistorico_Bancario = null;
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                return new MensagemInformativa_Exception("Não há conexão aberta para a baixa.");
            if (Titulos.Count == 0)
                return new MensagemInformativa_Exception("Não existe nenhum título carregado para a baixa.");
            // The grouped document is checked only when several titles are selected, both for
            // presence and for length once trimmed.
            if (Agrupa)
            {
                if (string.IsNullOrWhiteSpace(Documento_Agrupado))
                    return new MensagemInformativa_Exception("Informe o documento do título agrupado (sugestão: " + Documento_Agrupado_Sugerido + ").");
                if (Documento_Agrupado.Trim().Length > cntTamanho_Documento)
                    return new MensagemInformativa_Exception(string.Format("O documento do título agrupado tem {0} caracteres. Informe até {1}.", Documento_Agrupado.Trim().Length, cntTamanho_Documento));
            }
            // Negative inputs are rejected before the Permite_ checks, so a field can only be used
            // at all when its movement was accepted.
            if (Juros < 0 || Multa < 0 || Desconto < 0 || Valor_Sem_Banco < 0 || Credito_Utilizado < 0 || Contas.Any(x => x.Valor < 0))
                return new MensagemInformativa_Exception("Os valores não podem ser negativos.");
            if (Juros > 0 && !Permite_Juros)
                return new MensagemInformativa_Exception("Juros não disponíveis. " + Motivo_Juros);
            if (Multa > 0 && !Permite_Multa)
                return new MensagemInformativa_Exception("Multa não disponível. " + Motivo_Multa);
            if (Desconto > 0 && !Permite_Desconto)
                return new MensagemInformativa_Exception("Desconto não disponível. " + Motivo_Desconto);
            if (Valor_Sem_Banco > 0 && !Permite_Sem_Banco)
                return new MensagemInformativa_Exception("Baixa sem movimentação bancária não disponível. " + Motivo_Sem_Banco);
            // Using credit counts as a bank movement, so it also needs the bank default.
            bool blnMovimentaBanco = Total_Contas > 0 || Credito_Utilizado > 0;
            if (blnMovimentaBanco && !Permite_Banco)
                return new MensagemInformativa_Exception("Baixa com movimentação bancária não disponível. " + Motivo_Banco);
            // Example: open 100, juros 0, multa 0, desconto 150 gives -50, and the message shows
            // the discount and the 100 it cannot exceed.
            if (Valor_Corrigido < 0)
                return new MensagemInformativa_Exception(string.Format("O desconto ({0:N2}) passa do valor em aberto com juros e multa ({1:N2}). Informe um desconto até esse valor.", Desconto, Valor_Liquido + Juros + Multa));
            // Stops a settlement with nothing paid while something is still pending. A zero-total
            // settlement that leaves nothing pending is allowed through.
            if (Total_Pendente > 0 && Total_Pago <= 0)
                return new MensagemInformativa_Exception("Nenhum valor foi lançado para a baixa. Informe o valor pago em alguma conta, sem banco ou com crédito.");
            // Credit used is compared with the balance read at load time; Baixar checks again
            // inside the transaction.
            if (Credito_Utilizado > Saldo_Credito)
                return new MensagemInformativa_Exception(string.Format("O crédito utilizado ({0:N2}) passa do saldo de crédito {1} ({2:N2}). Informe até {3:N2}.", Credito_Utilizado, _Texto_Da_Parte(), Saldo_Credito, Saldo_Credito));
            if (Credito_Utilizado > 0 && Credito_Concedido > 0)
                return new MensagemInformativa_Exception(string.Format("O valor pago passa do corrigido em {0:N2} e parte dele é crédito utilizado. Não é possível usar e gerar crédito na mesma baixa. Diminua o crédito utilizado em {1:N2}.", Credito_Concedido, Credito_Concedido));
            // Granted credit needs the credit movement type, and needs a branch when no credit
            // account exists yet for the partner.
            if (Credito_Concedido > 0)
            {
                BriveVan.Objetos.clsTipo_Movimento_Financeiro objMovimentoCredito = _Carregar_Tipo(myMovimento_Credito_ID);
                if (objMovimentoCredito == null)
                    return new MensagemInformativa_Exception(string.Format("O valor pago passa do corrigido em {0:N2}, que viraria crédito {1}, mas não há movimento financeiro de concessão de crédito cadastrado e ativo. Confira o cadastro de movimentos financeiros, ou informe só o valor corrigido.", Credito_Concedido, _Texto_Da_Parte()));
                if (objMovimentoCredito.Flag_Valor_Liquido != BriveVan.Objetos.clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Aumenta_Valor_Liquido)
                    return new MensagemInformativa_Exception("O movimento de concessão de crédito " + objMovimentoCredito.Nome + " precisa somar ao valor líquido do título. Confira o cadastro de movimentos financeiros.");
                if (Conta_Credito_ID < 0 && string.IsNullOrWhiteSpace(Filial_ID))
                    return new MensagemInformativa_Exception("Não foi possível identificar a filial atual para abrir a " + _Texto_Conta_Credito() + ".");
            }
            // Further checks only run once a real date has been informed.
            if (Data == DateTime.MinValue)
                return new MensagemInformativa_Exception("Informe a data da baixa.");
            // The date must fall within the FINANCEIRO period; _Texto_Periodo explains whether the
            // period exists and what its limits are.
            BriveVan.Objetos.clsPeriodo_Permitido objPeriodo = new BriveVan.Objetos.clsPeriodo_Permitido(mySessao, myConexao);
            objPeriodo.ID = "FINANCEIRO";
            objPeriodo.Carregar();
            if (!objPeriodo.Eh_Data_Permitida(Data))
                return new MensagemInformativa_Exception(string.Format("A data da baixa ({0:dd/MM/yyyy}) está fora do período financeiro permitido. {1}", Data, _Texto_Periodo(objPeriodo)));
            // Compensated movements cannot be dated after the server's current date: account lines
            // marked compensated, and any credit movement, which is always compensated.
            bool blnVaiCompensado = (Total_Contas > 0 && Compensado) || Credito_Utilizado > 0 || Credito_Concedido > 0;
            if (blnVaiCompensado)
            {
                // Lançamento compensado não pode ter data posterior à do servidor.
                DateTime dataServidor = myConexao.Pegar_Data_Servidor().Date;
                if (Data.Date > dataServidor)
                    return new MensagemInformativa_Exception(string.Format("Lançamento compensado não pode ter data futura ({0:dd/MM/yyyy}). Informe uma data até {1:dd/MM/yyyy}{2}.", Data, dataServidor, Total_Contas > 0 ? ", ou desmarque os movimentos já compensados" : string.Empty));
            }
            // Account, credit and history checks apply only when something will hit a bank or
            // credit account; otherwise validation ends here.
            bool blnValidarConta = blnMovimentaBanco || Credito_Concedido > 0;
            if (!blnValidarConta)
                return null;
            // Each paid line's account is loaded and checked against its reconciliation date and
            // its cheque rules.
            foreach (Conta item in Contas.Where(x => x.Valor > 0))
            {
                BriveVan.Objetos.clsConta_Bancaria objConta = new BriveVan.Objetos.clsConta_Bancaria(mySessao, myConexao);
                objConta.ID = item.ID;
                if (!objConta.Carregar())
                    return new MensagemInformativa_Exception("A conta " + item.Rotulo + " não foi localizada.");
                if (!objConta.Eh_Data_Permitida_Conciliacao(Data))
                    return new MensagemInformativa_Exception(string.Format("A conta {0} está conciliada até {1:dd/MM/yyyy} e não aceita movimento nessa data ou antes. Informe uma data posterior, ou use outra conta.", item.Rotulo, objConta.Data_Conciliacao));
                bool blnTemCheques = (object)item.Cheques != null && item.Cheques.Selecionados.Count > 0;
                // A cheque-only account, either by the account's restriction or by the line's
                // flag, must have cheques chosen.
                if (objConta.Restricao_Cheque == BriveVan.Objetos.clsConta_Bancaria.eRestrCheque.So_Cheque || item.Apenas_Cheque)
                {
                    if (!blnTemCheques)
                        return new MensagemInformativa_Exception("A conta " + item.Rotulo + " aceita apenas cheques. Escolha os cheques pelo botão Cheques da linha.");
                }
                else if (blnTemCheques)
                {
                    if (objConta.Restricao_Cheque == BriveVan.Objetos.clsConta_Bancaria.eRestrCheque.Proibe_Cheque)
                        return new MensagemInformativa_Exception("A conta " + item.Rotulo + " não aceita cheques. Tire os cheques da linha, ou use outra conta.");
                    // When paying, only the company's own cheques may go through an ordinary
                    // account; cheques received from customers are refused there.
                    if (Natureza != eNatureza_Titulo.Receber && !item.Cheques.Cheque_Proprio)
                        return new MensagemInformativa_Exception("No pagamento, os cheques recebidos de clientes só são repassados pela conta de cheques (custódia). Tire os cheques da conta " + item.Rotulo + ".");
                }
                // The chosen cheques must add up exactly to the line value.
                if (blnTemCheques && item.Cheques.Total_Selecionado != item.Valor)
                    return new MensagemInformativa_Exception(string.Format("Os cheques escolhidos na conta {0} somam {1:N2}, e o valor da linha é {2:N2}. Abra os cheques da linha e confira.", item.Rotulo, item.Cheques.Total_Selecionado, item.Valor));
            }
            // A conta de crédito é carregada de novo no servidor.
            if (Credito_Utilizado > 0 || (Credito_Concedido > 0 && Conta_Credito_ID >= 0))
            {
                BriveVan.Objetos.clsConta_Bancaria objContaCredito = new BriveVan.Objetos.clsConta_Bancaria(mySessao, myConexao);
                objContaCredito.ID = Conta_Credito_ID;
                // A negative ID is the int.MinValue sentinel for no account, so the load is not
                // even tried.
                if (Conta_Credito_ID < 0 || !objContaCredito.Carregar())
                    return new MensagemInformativa_Exception("A " + _Texto_Conta_Credito() + " não foi localizada.");
                if (!objContaCredito.Eh_Data_Permitida_Conciliacao(Data))
                    return new MensagemInformativa_Exception(string.Format("A {0} está conciliada até {1:dd/MM/yyyy} e não aceita lançamento nessa data ou antes. Informe uma data posterior.", _Texto_Conta_Credito(), objContaCredito.Data_Conciliacao));
            }
            // The bank history must be informed and must load; the loaded object is returned
            // through the out parameter for the bank movements.
            if (string.IsNullOrWhiteSpace(Historico_Bancario_ID))
                return new MensagemInformativa_Exception("Informe o histórico bancário.");
            objHistorico_Bancario = new BriveVan.Objetos.clsHistorico_Bancario(mySessao, myConexao);
            objHistorico_Bancario.ID = Historico_Bancario_ID;
            if (!objHistorico_Bancario.Carregar())
                return new MensagemInformativa_Exception("O histórico bancário informado não foi localizado.");
            if (string.IsNullOrWhiteSpace(Historico_Texto))
                return new MensagemInformativa_Exception("Informe o histórico no extrato.");
            return null;
        }

        /// <summary>
        /// Returns null both for a blank ID and for a type that fails to load; callers treat the
        /// two cases the same.
        /// </summary>
        private BriveVan.Objetos.clsTipo_Movimento_Financeiro _Carregar_Tipo(string sID)
        {
            if (string.IsNullOrWhiteSpace(sID))
                return null;
            BriveVan.Objetos.clsTipo_Movimento_Financeiro objMovimento = new BriveVan.Objetos.clsTipo_Movimento_Financeiro(mySessao, myConexao);
            objMovimento.ID = sID;
            return objMovimento.Carregar() ? objMovimento : null;
        }

        /// <summary>
        /// Only one of the two partner IDs is filled: the client ID for receivables and the
        /// supplier ID for payables.
        /// </summary>
        private string _Cliente_ID()
        {
            return Natureza == eNatureza_Titulo.Receber ? Parte_ID : string.Empty;
        }

        private string _Fornecedor_ID()
        {
            return Natureza == eNatureza_Titulo.Pagar ? Parte_ID : string.Empty;
        }

        /// <summary>
        /// Saldo compensado da conta de crédito, com o sinal conforme o lado, nunca negativo.
        /// </summary>
        private decimal _Saldo_Credito(BriveVan.Objetos.clsConta_Bancaria objConta)
        {
            // Example: for a receivable, a compensated balance of -150 becomes 150 of credit,
            // while +80 becomes -80 and is clamped to 0. For a payable the balance is used as it
            // is and clamped at zero.
            decimal dclSaldo = objConta.Pegar_Saldo_Compensado();
            // Cliente com saldo negativo tem crédito, o fornecedor tem adiantamento.
            if (Natureza == eNatureza_Titulo.Receber)
                dclSaldo = -dclSaldo;
            return Math.Max(0, dclSaldo);
        }

        private string _Texto_Da_Parte()
        {
            return Natureza == eNatureza_Titulo.Receber ? "do cliente" : "do fornecedor";
        }

        private string _Texto_Conta_Credito()
        {
            return Natureza == eNatureza_Titulo.Receber
                ? "conta de crédito do cliente"
                : "conta de adiantamento do fornecedor";
        }

        private string _Descricao_Agrupado()
        {
            // Example: documents "NF1", "NF1" and "NF2" give "AGRUPAMENTO DE NF1, NF2", cut to 120
            // characters when longer.
            string strDescricao = cntDescricao_Agrupado + string.Join(", ", Titulos.Select(x => x.Documento.Trim()).Distinct());
            return strDescricao.Length <= cntTamanho_Descricao ? strDescricao : strDescricao.Substring(0, cntTamanho_Descricao);
        }

        /// <summary>
        /// Registro de origem dos títulos substituídos.
        /// </summary>
        private string _Observacoes_Agrupado()
        {
            // Records the settlement date and the numeric IDs of all replaced titles in the new
            // title's observations.
            return string.Format("{0} em {1:dd/MM/yyyy}. Títulos originais (ID): {2}.",
                cntObservacoes_Titulo_Agrupado, Data, string.Join(", ", Titulos.Select(x => x.ID)));
        }

        /// <summary>Encadeia a observação digitada com o motivo fixo, para ver os dois depois.</summary>
        private static string _Observacoes(string sDigitada, string sPadrao)
        {
            // Example: "pago em dinheiro" becomes "pago em dinheiro - BAIXA AVANÇADA DE TÍTULO:
            // JUROS"; a blank note leaves only the fixed text.
            return string.IsNullOrWhiteSpace(sDigitada) ? sPadrao : sDigitada.Trim() + " - " + sPadrao;
        }

        /// <summary>Período financeiro cadastrado, deixando claro quando o sistema não o tem.</summary>
        private static string _Texto_Periodo(BriveVan.Objetos.clsPeriodo_Permitido objPeriodo)
        {
            // Carregado false means the period row does not exist, so the message asks for it to
            // be registered instead of showing empty dates.
            if (!objPeriodo.Carregado)
                return "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";
            return string.Format("O período permitido vai de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.", objPeriodo.Data_Inicial, objPeriodo.Data_Final);
        }

        /// <summary>
        /// Resolve as palavras chave do histórico pelos dados do título alvo e corta no tamanho do extrato.
        /// </summary>
        private string _Montar_Historico_Extrato(Titulo_Alvo objAlvo)
        {
            // The typed history is resolved with the target title's document, description, company
            // name, code/year and the settlement date, then cut to the statement limit.
            string strHistorico = Historico_Financeiro.Resolver(
                Historico_Texto, objAlvo.Documento, objAlvo.Descricao, objAlvo.Razao_Social, objAlvo.Codigo_Ano, Data);
            return strHistorico.Length > cntTamanho_Historico_Extrato
                ? strHistorico.Substring(0, cntTamanho_Historico_Extrato)
                : strHistorico;
        }
#endregion
#region Classes Internas

        /// <summary>
        /// Título carregado para a baixa.
        /// </summary>
        public class Titulo
        {
            /// <summary>
            /// Setters are internal, so only code in the same assembly, such as Carregar_Titulos,
            /// fills a title.
            /// </summary>
            public string Pkey { get; internal set; } = string.Empty;
            public int ID { get; internal set; } = 0;
            public string Documento { get; internal set; } = string.Empty;
            public DateTime Vencimento { get; internal set; } = DateTime.MinValue;
            private decimal myValor_Liquido = 0;
            /// <summary>
            /// The open value at load time; _Preparar_Titulo_Alvo compares it with the database
            /// before anything is written.
            /// </summary>
            public decimal Valor_Liquido { get { return myValor_Liquido; } internal set { myValor_Liquido = value; } }

            /// <summary>O agrupamento usa o parceiro e os dados do título na hora de criar o título novo.</summary>
            internal string Parte_ID { get; set; } = string.Empty;
            internal string Filial_ID { get; set; } = string.Empty;
            internal string Plano_Contas_ID { get; set; } = string.Empty;

            /// <summary>Carteira e o agrupamento isolado travam a junção de carteiras diferentes.</summary>
            internal string Carteira_ID { get; set; } = string.Empty;
            internal bool Carteira_Isolada { get; set; } = false;

            /// <summary>Título renegociado que outro agrupamento já substituiu, e não pode ser baixado.</summary>
            internal string Agrupado_Em { get; set; } = string.Empty;

            /// <summary>Descrição, código/ano e razão social vão para o histórico do extrato.</summary>
            internal string Descricao { get; set; } = string.Empty;
            internal string Codigo_Ano { get; set; } = string.Empty;
            internal string Razao_Social { get; set; } = string.Empty;
        }

        /// <summary>Uma conta da tela de baixa, com o valor a receber ou pagar.</summary>
        public class Conta
        {
            /// <summary>
            /// int.MinValue until the procedure row sets the real account ID.
            /// </summary>
            public int ID { get; internal set; } = int.MinValue;
            public string Rotulo { get; internal set; } = string.Empty;
            private decimal myValor = 0;
            /// <summary>
            /// The only member the screen sets freely; lines left at zero are skipped by
            /// validation, movement count and posting.
            /// </summary>
            public decimal Valor { get { return myValor; } set { myValor = value; } }
            public bool Apenas_Cheque { get; internal set; } = false;
            public bool Proibe_Cheque { get; internal set; } = false;
            /// <summary>Cheques escolhidos na linha.</summary>
            public BriveVan.Negocios.Financeiro.Cheques.Selecao_Cheques Cheques { get; set; } = null;
        }

        /// <summary>Título que recebe os movimentos da baixa: o próprio título ou o título agrupado criado.</summary>
        private class Titulo_Alvo
        {
            /// <summary>
            /// Exactly one of Pagar or Receber is filled, and the movement helpers choose their
            /// branch by testing Receber.
            /// </summary>
            public BriveVan.Objetos.clsTitulo_Pagar Pagar = null;
            public BriveVan.Objetos.clsTitulo_Receber Receber = null;
            /// <summary>
            /// The key of whichever title is set; empty when neither is, which does not happen
            /// after _Preparar_Titulo_Alvo.
            /// </summary>
            public string Pkey => Receber != null ? Receber.Pkey : Pagar != null ? Pagar.Pkey : string.Empty;
            public string Documento = string.Empty;
            public string Descricao = string.Empty;
            public string Codigo_Ano = string.Empty;
            public string Razao_Social = string.Empty;
            public BriveVan.Objetos.clsTipo_Pagamento Tipo_Pagamento = null;
            /// <summary>
            /// Overwritten by each bank posting, so it always holds the ID of the most recent bank
            /// movement on this target.
            /// </summary>
            public string Movimento_Bancario_ID = string.Empty;
        }
#endregion
    }
}
