/*
 * Settles, in one operation, one or more receivable or payable titles that belong to a single
 * customer or supplier. Carregar_Titulos loads the titles, the default movements from the system
 * parameters and the bank accounts. The screen then fills the amounts through the public
 * properties, and Baixar checks everything again and writes every movement in one transaction. The
 * derived totals (Valor_Corrigido, Total_Pago, Total_Pendente, Credito_Concedido) are recomputed
 * from the inputs on every read. With several titles, each original is settled by the
 * renegotiation movement and one new title is emitted for their sum. That new title then takes the
 * interest, fine, discount and payments. Overpayment becomes party credit, and existing credit can
 * be spent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Negocios.Financeiro.Cheques;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Baixa
{
    /// <summary>
    /// Baixa avançada de um ou mais títulos a receber ou a pagar do mesmo cliente ou fornecedor.
    /// Um título paga com um ou vários movimentos bancários (um por conta usada). Além dos movimentos
    /// por conta, paga com movimento bancário a crédito do cliente (quando ele tem saldo na conta de crédito),
    /// gera crédito para o cliente na conta de crédito (quando o valor pago passa do valor corrigido),
    /// e pode trazer juros, multa e desconto e ter baixa sem movimento bancário.
    /// </summary>
    /// <remarks>
    /// Linha de juros, multa, desconto ou baixa sem movimento bancário que nao tem valor (zero) nao conta para
    /// nada, nem na gravacao nem nas validacoes, e nao precisa de movimento cadastrado.
    /// </remarks>
    public class Baixa_Avancada : BriveVan.Objetos.ClasseBaseConexao
    {
        /// <summary>
        /// Tamanho máximo do histórico no extrato bancário.
        /// </summary>
        public const int cntTamanho_Historico_Extrato = 255;
        /// <summary>
        /// Parameter keys serve two purposes. _Carregar_Movimento_Padrao uses them to read the
        /// movement ID from the system parameters, and they are also the keys of myMotivos, so each
        /// Motivo_* property finds the reason stored under the same key.
        /// </summary>
        private const string cntParametro_Baixa_Banco = "FINA_MOFI_BAIXA_BANCO";
        private const string cntParametro_Baixa_Sem_Banco = "FINA_MOFI_BAIXA_SEM_BANCO";
        private const string cntParametro_Juros = "FINA_MOFI_JUROS";
        private const string cntParametro_Multa = "FINA_MOFI_MULTA";
        private const string cntParametro_Desconto = "FINA_MOFI_DESCONTO";
        /// <summary>
        /// Fixed observation texts for each movement. For interest, fine and discount, _Observacoes
        /// puts the user's text in front of the constant, joined by " - ".
        /// </summary>
        private const string cntObservacoes_Juros = "BAIXA AVANÇADA DE TÍTULO: JUROS";
        private const string cntObservacoes_Multa = "BAIXA AVANÇADA DE TÍTULO: MULTA";
        private const string cntObservacoes_Desconto = "BAIXA AVANÇADA DE TÍTULO: DESCONTO";
        private const string cntObservacoes_Sem_Banco = "BAIXA AVANÇADA DE TÍTULO: BAIXA SEM MOVTO BANCÁRIO";
        private const string cntObservacoes_Banco = "BAIXA AVANÇADA DE TÍTULO: BAIXA COM MOVTO BANCÁRIO";
        private const string cntObservacoes_Credito_Utilizado = "BAIXA DE CRÉDITO";
        private const string cntObservacoes_Credito_Gerado = "GERAÇÃO DE CRÉDITO";
        private const string cntHistorico_Credito_Gerado = "CRÉDITO CONCEDIDO";
        /// <summary>
        /// The settlement date is appended to this prefix as dd/MM/yyyy, and the result is the
        /// observation on each original title settled by the grouping.
        /// </summary>
        private const string cntObservacoes_Agrupamento = "AGRUPAMENTO NA BAIXA AVANÇADA DE TÍTULO EM ";

        /// <summary>
        /// Documento sugerido para o título agrupado quando os títulos marcados têm documentos diferentes (ou vazios).
        /// </summary>
        public const string cntDocumento_Agrupado_Padrao = "AGRUPADO";

        /// <summary>
        /// Tamanho máximo do documento do título.
        /// </summary>
        public const int cntTamanho_Documento = 20;
        /// <summary>
        /// Limits used to cut generated texts. The grouped description is cut at 120 characters,
        /// and so are the cheque numbers written into the bank movement's observations.
        /// </summary>
        private const int cntTamanho_Descricao = 120;
        private const int cntTamanho_Observacoes_Cheque = 120;
        private const string cntDescricao_Agrupado = "AGRUPAMENTO DE ";
        private const string cntObservacoes_Titulo_Agrupado = "Título gerado mediante recurso de Baixa Avançada de Título";
        /// <summary>
        /// Document written on the bank extract when several titles are grouped. With a single
        /// title, the title's own document is used instead.
        /// </summary>
        private const string cntDocumento_Extrato_Varios = "BAIXA";

        /// <summary>
        /// Representa um titulo marcado para a baixa do tipo "Baixa Avancada".
        /// </summary>
        public class Titulo
        {
            /// <summary>ID da chave primária do título, já no formato aceito pelo método da classe de negócio.</summary>
            public string Pkey { get; internal set; } = String.Empty;

            /// <summary>ID do título no seu proprio cadastro.</summary>
            public int ID { get; internal set; }

            /// <summary>Documento do título.</summary>
            public string Documento { get; internal set; } = String.Empty;

            /// <summary>Vencimento atual do título.</summary>
            public DateTime Vencimento { get; internal set; } = DateTime.MinValue;

            /// <summary>Valor líquido no momento em que a tela foi aberta (valor em aberto do título).</summary>
            public decimal Valor_Liquido { get; internal set; }

            /// <summary>
            /// Filled from the loaded row. Parte_ID, Carteira_ID and Carteira_Isolada feed the
            /// checks in _Validar_Titulos_Carregados. In a grouping, the Filial_ID and
            /// Plano_Contas_ID of the first title become those of the new title.
            /// </summary>
            internal string Parte_ID { get; set; } = String.Empty;
            internal string Filial_ID { get; set; } = String.Empty;
            internal string Plano_Contas_ID { get; set; } = String.Empty;
            internal string Carteira_ID { get; set; } = String.Empty;
            internal bool Carteira_Isolada { get; set; }
            /// <summary>
            /// Trimmed, and empty when the column is DBNull. Any non-empty value makes the load
            /// fail, because the title was already grouped into another one.
            /// </summary>
            internal string Agrupado_Em { get; set; } = String.Empty;
            /// <summary>Descrição do título.</summary>
            public string Descricao { get; internal set; } = String.Empty;
            /// <summary>
            /// Codigo_Ano and Razao_Social only reach the bank extract history, through Titulo_Alvo
            /// in _Montar_Historico_Extrato.
            /// </summary>
            internal string Codigo_Ano { get; set; } = String.Empty;
            internal string Razao_Social { get; set; } = String.Empty;
        }

        /// <summary>
        /// Representa uma conta bancária por onde o título pode ser baixado.
        /// </summary>
        public class Conta
        {
            /// <summary>ID da conta bancária.</summary>
            public int ID { get; internal set; } = int.MinValue;

            /// <summary>Rótulo da conta para exibição.</summary>
            public string Rotulo { get; internal set; } = String.Empty;

            /// <summary>Valor que será pago pela conta. Zerado significa que a conta não é usada.</summary>
            public decimal Valor { get; set; }

            /// <summary>Conta marcada como aceita só cheques.</summary>
            public bool Apenas_Cheque { get; internal set; }

            /// <summary>Conta que nao aceita cheque na movimentacao.</summary>
            public bool Proibe_Cheque { get; internal set; }

            /// <summary>Cheques usados nessa linha, ou nulo se a linha é manual (sem cheques).</summary>
            public Selecao_Cheques Cheques { get; set; }
        }

        /// <summary>Tipo do título da baixa: a receber ou a pagar.</summary>
        public eNatureza_Titulo Natureza { get; private set; }

        /// <summary>Documento do título da baixa. "**Vários**" quando há mais de um título.</summary>
        public string Documento_Exibicao
        {
            get
            {
                // Zero titles shows the placeholder as well, which keeps Titulos[0] from being
                // read on an empty list.
                if (Titulos.Count != 1)
                {
                    return "**Vários**";
                }
                return Titulos[0].Documento;
            }
        }

        /// <summary>Vencimento do título da baixa. "**Vários**" quando há mais de um título.</summary>
        public string Vencimento_Exibicao
        {
            get
            {
                // Same rule as Documento_Exibicao. A single title shows its due date in
                // dd/MM/yyyy.
                if (Titulos.Count != 1)
                {
                    return "**Vários**";
                }
                return Titulos[0].Vencimento.ToString("dd/MM/yyyy");
            }
        }

        /// <summary>Lista de títulos marcados para a baixa.</summary>
        public List<Titulo> Titulos { get; private set; } = new List<Titulo>();

        /// <summary>Titulos marcados sao mais de um: a baixa gera um titulo novo no lugar dos originais (agrupamento).</summary>
        public bool Agrupa { get { return Titulos.Count > 1; } }

        /// <summary>
        /// Documento sugerido para o título agrupado: o documento comum dos títulos marcados,
        /// ou a constante cntDocumento_Agrupado_Padrao quando esse documento não existe ou
        /// não tem como ser usado. O usuário pode alterar.
        /// </summary>
        public string Documento_Agrupado_Sugerido
        {
            get
            {
                // Documents are trimmed before Distinct, so "NF10" and " NF10 " count as one. For
                // example, "NF10" on every title suggests "NF10", while "NF10" and "NF11" suggest
                // the default constant.
                List<string> listDocumentos = Titulos.Select(x => x.Documento.Trim()).Distinct().ToList();
                // Blank or over-long common documents fall back to the default. This keeps the
                // suggestion within the length that _Validar accepts.
                if (listDocumentos.Count == 1 && listDocumentos[0].Length > 0 && listDocumentos[0].Length <= cntTamanho_Documento)
                {
                    return listDocumentos[0];
                }
                return cntDocumento_Agrupado_Padrao;
            }
        }

        /// <summary>Documento do título agrupado. Preenchido com a sugestão na carga; o usuário pode alterar.</summary>
        public string Documento_Agrupado { get; set; } = String.Empty;

        /// <summary>Soma do valor líquido em aberto dos títulos marcados.</summary>
        public decimal Valor_Liquido { get { return Titulos.Sum(x => x.Valor_Liquido); } }

        /// <summary>Valor de juros informado pelo usuário.</summary>
        public decimal Juros { get; set; }

        /// <summary>Texto de complemento informado pelo usuário para a observação do movimento de juros.</summary>
        public string Observacoes_Juros { get; set; } = String.Empty;

        /// <summary>Valor de multa informado pelo usuário.</summary>
        public decimal Multa { get; set; }

        /// <summary>Texto de complemento informado pelo usuário para a observação do movimento de multa.</summary>
        public string Observacoes_Multa { get; set; } = String.Empty;

        /// <summary>Valor de desconto informado pelo usuário. Desconto maior que juros + multa deixa o corrigido negativo, e a baixa não passa na validação.</summary>
        public decimal Desconto { get; set; }

        /// <summary>Texto de complemento informado pelo usuário para a observação do movimento de desconto.</summary>
        public string Observacoes_Desconto { get; set; } = String.Empty;

        /// <summary>
        /// Valor corrigido do título (líquido + juros + multa - desconto).
        /// </summary>
        public decimal Valor_Corrigido { get { return Valor_Liquido + Juros + Multa - Desconto; } }

        /// <summary>Valor pago sem movimentação bancária.</summary>
        public decimal Valor_Sem_Banco { get; set; }

        /// <summary>Crédito da parte já concedido na conta de crédito que será utilizado nesta baixa.</summary>
        public decimal Credito_Utilizado { get; set; }

        /// <summary>Somatório do valor informado nas contas.</summary>
        public decimal Total_Contas { get { return Contas.Sum(x => x.Valor); } }

        /// <summary>Total pago no momento: contas + sem banco + crédito utilizado.</summary>
        public decimal Total_Pago { get { return Valor_Sem_Banco + Total_Contas + Credito_Utilizado; } }

        /// <summary>Quanto falta para o valor corrigido do título. Zero quando o valor pago cobre o corrigido.</summary>
        public decimal Total_Pendente { get { return Math.Max(0M, Valor_Corrigido - Total_Pago); } }

        /// <summary>Quanto o valor pago passa do valor corrigido do título: vira crédito da parte na conta de crédito.</summary>
        public decimal Credito_Concedido { get { return Math.Max(0M, Total_Pago - Valor_Corrigido); } }

        /// <summary>Saldo de crédito atual da parte na conta de crédito, pelo saldo compensado.</summary>
        public decimal Saldo_Credito { get; private set; }

        /// <summary>Lista de contas por onde o título pode ser baixado.</summary>
        public List<Conta> Contas { get; private set; } = new List<Conta>();

        /// <summary>Nome da pessoa do título (cliente ou fornecedor).</summary>
        public string Nome_Parte { get; private set; } = String.Empty;

        /// <summary>ID da pessoa do título (cliente ou fornecedor).</summary>
        public string Parte_ID { get; private set; } = String.Empty;

        /// <summary>
        /// Empty string means the parameter row had DBNull. Validar_Movimentos_Agrupamento and the
        /// credit checks in _Validar then turn an empty ID into a user message.
        /// </summary>
        internal string Movimento_Renegociacao_ID { get { return myMovimento_Renegociacao_ID; } }
        internal string Movimento_Emissao_ID { get { return myMovimento_Emissao_ID; } }
        /// <summary>
        /// Default movement IDs, empty when unavailable. _Carregar_Movimento_Padrao leaves an ID
        /// empty and records the reason in myMotivos. The Permite_* properties only test for
        /// emptiness.
        /// </summary>
        private string myMovimento_Banco_ID = String.Empty;
        private string myMovimento_Sem_Banco_ID = String.Empty;
        private string myMovimento_Juros_ID = String.Empty;
        private string myMovimento_Multa_ID = String.Empty;
        private string myMovimento_Desconto_ID = String.Empty;
        private string myMovimento_Renegociacao_ID = String.Empty;
        private string myMovimento_Credito_ID = String.Empty;
        private string myMovimento_Emissao_ID = String.Empty;

        /// <summary>Movimento padrão disponível (configurado e válido).</summary>
        public bool Permite_Banco { get { return !String.IsNullOrWhiteSpace(myMovimento_Banco_ID); } }
        /// <summary>
        /// Each Permite_* flag is true only when the matching movement passed the rules in
        /// _Carregar_Movimento_Padrao.
        /// </summary>
        public bool Permite_Sem_Banco { get { return !String.IsNullOrWhiteSpace(myMovimento_Sem_Banco_ID); } }
        public bool Permite_Juros { get { return !String.IsNullOrWhiteSpace(myMovimento_Juros_ID); } }
        public bool Permite_Multa { get { return !String.IsNullOrWhiteSpace(myMovimento_Multa_ID); } }
        public bool Permite_Desconto { get { return !String.IsNullOrWhiteSpace(myMovimento_Desconto_ID); } }
        /// <summary>
        /// Spending credit is posted with the bank settlement movement, so it needs that movement
        /// and a positive credit balance.
        /// </summary>
        public bool Permite_Credito_Utilizado { get { return Permite_Banco && Saldo_Credito > 0M; } }

        /// <summary>
        /// Backing field for Documento_Baixado. It is reset on load and written only after a
        /// commit.
        /// </summary>
        private string myDocumento_Baixado = String.Empty;
        /// <summary>
        /// Maps a parameter key to the reason its default movement was rejected. A key with no
        /// entry yields an empty reason.
        /// </summary>
        private Dictionary<string, string> myMotivos = new Dictionary<string, string>();

        /// <summary>Motivo de o movimento padrão não estar disponível, para avisar o usuário na tela.</summary>
        public string Motivo_Banco { get { return _Motivo(cntParametro_Baixa_Banco); } }
        public string Motivo_Sem_Banco { get { return _Motivo(cntParametro_Baixa_Sem_Banco); } }
        public string Motivo_Juros { get { return _Motivo(cntParametro_Juros); } }
        public string Motivo_Multa { get { return _Motivo(cntParametro_Multa); } }
        public string Motivo_Desconto { get { return _Motivo(cntParametro_Desconto); } }

        /// <summary>Lote da movimentação da baixa: 0 quando foi um movimento só (sem lote).</summary>
        public int Lote { get; private set; }

        /// <summary>True depois que a baixa foi gravada com sucesso.</summary>
        public bool Baixado { get; private set; }

        /// <summary>Documento do título baixado (no agrupamento, o documento do título gerado). Vazio antes da gravação.</summary>
        public string Documento_Baixado { get { return myDocumento_Baixado; } private set { myDocumento_Baixado = value; } }

        /// <summary>Data da baixa informada pelo usuário.</summary>
        public DateTime Data { get; set; } = DateTime.MinValue;

        /// <summary>True: movimentos bancários compensados. False: a compensar.</summary>
        public bool Compensado { get; set; } = true;

        /// <summary>ID do histórico bancário informado pelo usuário.</summary>
        public string Historico_Bancario_ID { get; set; } = String.Empty;

        /// <summary>Histórico no extrato bancário informado pelo usuário.</summary>
        public string Historico_Texto { get; set; } = String.Empty;

        /// <summary>Filial informada pelo usuário para agrupamento ou concessão de crédito.</summary>
        public string Filial_ID { get; set; } = String.Empty;

        /// <summary>ID da conta de crédito da parte, ou int.MinValue quando a conta não existe.</summary>
        public int Conta_Credito_ID { get; private set; } = int.MinValue;

        /// <summary>
        /// All three constructors only pass the session, and optionally a connection string or a
        /// connection, to the base class. Loading and writing then need that connection to be open.
        /// </summary>
        public Baixa_Avancada(clsSessao objSessao) : base(objSessao)
        {
        }

        public Baixa_Avancada(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Baixa_Avancada(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Preenche os títulos e as contas para a tela de baixa.
        /// Todos os títulos marcados precisam ter valor em aberto, parte e carteira isolada iguais.
        /// </summary>
        public Exception Carregar_Titulos(List<string> listTitulos_Pkey, eNatureza_Titulo Natureza)
        {
            // Returns the error instead of throwing, so the screen gets either null or a message.
            // Unexpected exceptions also come back through the final catch.
            try
            {
                // All load state is cleared first, so a failed load never leaves titles, accounts
                // or a previous settlement result behind.
                this.Natureza = Natureza;
                Titulos = new List<Titulo>();
                Contas = new List<Conta>();
                Lote = 0;
                Baixado = false;
                Documento_Baixado = string.Empty;

                // A null list and an empty list are handled alike, before any database access.
                if (listTitulos_Pkey == null || listTitulos_Pkey.Count == 0)
                {
                    return new MensagemInformativa_Exception("Não existe nenhum título marcado para a baixa.");
                }

                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para a carga da baixa.");
                }

                // Duplicate keys are removed before the keys are joined with commas for the stored
                // procedure, so a title marked twice is loaded once.
                DataSet dataSet = _Carregar_Dados(listTitulos_Pkey.Distinct().ToList());

                // Table 0 holds one row per title found. Keys that match no title simply produce
                // no row, and the count check below catches the case where none matched.
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    Titulos.Add(new Titulo
                    {
                        Pkey = dataRow["Titulo_Pkey"].ToString(),
                        ID = Convert.ToInt32(dataRow["Titulo_ID"]),
                        Documento = dataRow["Documento"].ToString(),
                        Vencimento = Convert.ToDateTime(dataRow["Vencimento"]),
                        Valor_Liquido = Convert.ToDecimal(dataRow["Valor_Liquido"]),
                        Parte_ID = dataRow["Parte_ID"].ToString(),
                        Filial_ID = dataRow["Filial"].ToString(),
                        Plano_Contas_ID = dataRow["Plano_Contas_ID"].ToString(),
                        Carteira_ID = dataRow["Carteira_ID"].ToString(),
                        Carteira_Isolada = Convert.ToBoolean(dataRow["Carteira_Isolada"]),
                        Agrupado_Em = (dataRow["Agrupado_Em"] == DBNull.Value) ? string.Empty : dataRow["Agrupado_Em"].ToString().Trim(),
                        Descricao = dataRow["Descricao"].ToString(),
                        Codigo_Ano = dataRow["Codigo_Ano"].ToString(),
                        Razao_Social = dataRow["Razao_Social"].ToString()
                    });
                }

                // Reaching here with zero titles means none of the keys matched, even though the
                // list was not empty.
                if (Titulos.Count == 0)
                {
                    return new MensagemInformativa_Exception("Os títulos marcados não foram localizados.");
                }

                // Party name and ID come from the first row. _Validar_Titulos_Carregados then
                // rejects the load when rows carry different parties, so this value stands for all
                // of them.
                DataRow dataRowTitulo = dataSet.Tables[0].Rows[0];
                Nome_Parte = dataRowTitulo["Nome_Parte"].ToString();
                Parte_ID = dataRowTitulo["Parte_ID"].ToString();
                // The editable group document starts from the suggestion. With one title it is
                // unused, because Agrupa is false.
                Documento_Agrupado = Documento_Agrupado_Sugerido;

                // On any failed check the title list is emptied. Validar and Baixar then stop with
                // "no title loaded" instead of working on a rejected selection.
                Exception excErro = _Validar_Titulos_Carregados();
                if (excErro != null)
                {
                    Titulos = new List<Titulo>();
                    return excErro;
                }

                // Table 1 is read as a single row that holds the parameter movement IDs.
                DataRow dataRowParametro = dataSet.Tables[1].Rows[0];

                // Reasons are cleared here so that each _Carregar_Movimento_Padrao call below
                // records only the current problems.
                myMotivos = new Dictionary<string, string>();
                // DBNull becomes an empty string, which _Carregar_Tipo and the grouping checks
                // treat as "not configured".
                myMovimento_Renegociacao_ID = dataRowParametro["Movimento_Renegociacao_ID"] == DBNull.Value ? string.Empty : dataRowParametro["Movimento_Renegociacao_ID"].ToString();
                myMovimento_Credito_ID = dataRowParametro["Movimento_Credito_ID"] == DBNull.Value ? string.Empty : dataRowParametro["Movimento_Credito_ID"].ToString();
                myMovimento_Emissao_ID = dataRowParametro["Movimento_Emissao_ID"] == DBNull.Value ? string.Empty : dataRowParametro["Movimento_Emissao_ID"].ToString();

                // Grouping needs the renegotiation and emission movements, so their absence fails
                // the whole load instead of only disabling a field.
                if (Agrupa)
                {
                    Exception excErroAgrupamento = Validar_Movimentos_Agrupamento();
                    if (excErroAgrupamento != null)
                    {
                        Titulos = new List<Titulo>();
                        return excErroAgrupamento;
                    }
                }

                // Each call returns the movement ID, or empty with a reason stored under the same
                // key, which is then read by the Motivo_* property.
                myMovimento_Banco_ID = _Carregar_Movimento_Padrao(cntParametro_Baixa_Banco);
                myMovimento_Sem_Banco_ID = _Carregar_Movimento_Padrao(cntParametro_Baixa_Sem_Banco);
                myMovimento_Juros_ID = _Carregar_Movimento_Padrao(cntParametro_Juros);
                myMovimento_Multa_ID = _Carregar_Movimento_Padrao(cntParametro_Multa);
                myMovimento_Desconto_ID = _Carregar_Movimento_Padrao(cntParametro_Desconto);

                // Table 2 lists the bank accounts offered on the screen. Every account starts with
                // Valor zero, meaning it is not used.
                foreach (DataRow dataRowConta in dataSet.Tables[2].Rows)
                {
                    // Proibe_Cheque is read only when table 2 has that column, and is false
                    // otherwise.
                    Contas.Add(new Conta
                    {
                        ID = Convert.ToInt32(dataRowConta["Conta_ID"]),
                        Rotulo = dataRowConta["Rotulo"].ToString(),
                        Apenas_Cheque = Convert.ToBoolean(dataRowConta["Apenas_Cheque"]),
                        Proibe_Cheque = (dataSet.Tables[2].Columns.Contains("Proibe_Cheque") && Convert.ToBoolean(dataRowConta["Proibe_Cheque"]))
                    });
                }

                // Credit state is reset before the lookup, so a party without a credit account
                // ends with ID int.MinValue and a balance of zero.
                Conta_Credito_ID = int.MinValue;
                Saldo_Credito = 0M;
                clsConta_Bancaria objConta_Credito = new clsConta_Bancaria(mySessao, myConexao);
                // The customer or supplier ID is passed according to the nature, the other one
                // empty. On success the account ID and its positive compensated balance are kept.
                if (objConta_Credito.Carregar_Conta_Credito(_Cliente_ID(), _Fornecedor_ID()))
                {
                    Conta_Credito_ID = objConta_Credito.ID;
                    Saldo_Credito = _Saldo_Credito(objConta_Credito);
                }

                // Null means success. From here the screen can read Permite_*, Motivo_*, Contas
                // and Saldo_Credito.
                return null;
            }
            catch (Exception exc)
            {
                return exc;
            }
        }

        /// <summary>
        /// Carrega em um DataSet: tabela 0 os títulos marcados, tabela 1 os movimentos padrão dos parâmetros do sistema, tabela 2 as contas bancárias.
        /// </summary>
        private DataSet _Carregar_Dados(List<string> listTitulos_Pkey)
        {
            Stored_Procedure objStored_Procedure;
            // The procedure and the parameter name depend on the nature. Both receive the keys as
            // one comma-separated string.
            if (Natureza == eNatureza_Titulo.Receber)
            {
                objStored_Procedure = new Stored_Procedure("sp_Negocios_Baixa_Avancada_Receber_Carregar");
                objStored_Procedure.Adicionar_Parametro("@tore_pkey_in", SqlDbType.NVarChar, string.Join(",", listTitulos_Pkey), false);
            }
            else
            {
                objStored_Procedure = new Stored_Procedure("sp_Negocios_Baixa_Avancada_Pagar_Carregar");
                objStored_Procedure.Adicionar_Parametro("@topa_pkey_in", SqlDbType.NVarChar, string.Join(",", listTitulos_Pkey), false);
            }
            // The stored procedure runs on the current connection, and its result set is returned
            // as the DataSet.
            myConexao.Carregar_Stored_Procedure(objStored_Procedure);
            return objStored_Procedure.Retorno_DataSet;
        }

        /// <summary>
        /// Validações que dependem do banco, rodadas na carga da baixa. Cada mensagem identifica o título com erro.
        /// </summary>
        private Exception _Validar_Titulos_Carregados()
        {
            // Words for the message, so the same checks serve receivables and payables.
            string sTexto_Titulo = (Natureza == eNatureza_Titulo.Receber) ? "a receber" : "a pagar";
            string sTexto_Parte = (Natureza == eNatureza_Titulo.Receber) ? "cliente" : "fornecedor";

            // Any title with a zero or negative open value stops the load, and the message names
            // the first such document.
            Titulo objSem_Valor = Titulos.FirstOrDefault(x => x.Valor_Liquido <= 0);
            if (objSem_Valor != null)
            {
                return new MensagemInformativa_Exception("O título " + sTexto_Titulo + " " + objSem_Valor.Documento + " não tem valor em aberto. Tire-o da seleção. Estorno e outros movimentos de título quitado ficam na Movimentação de Título.");
            }

            // A title already grouped into another one cannot be settled again here.
            Titulo objJa_Agrupado = Titulos.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.Agrupado_Em));
            if (objJa_Agrupado != null)
            {
                return new MensagemInformativa_Exception("O título " + objJa_Agrupado.Documento + " já foi agrupado ou renegociado em outro título (" + objJa_Agrupado.Agrupado_Em + "). Baixe o título gerado no agrupamento, e não o original.");
            }

            // Party IDs are trimmed before comparison, so padding differences do not count as
            // different parties.
            if (Titulos.Select(x => x.Parte_ID.Trim()).Distinct().Count() > 1)
            {
                return new MensagemInformativa_Exception("Os títulos marcados são de mais de um " + sTexto_Parte + ". Só títulos do mesmo " + sTexto_Parte + " podem ser agrupados ou renegociados juntos. Marque os títulos de um " + sTexto_Parte + " por vez.");
            }

            // Isolated portfolios in use, without repeats.
            List<string> listCarteiras_Isoladas = Titulos.Where(x => x.Carteira_Isolada).Select(x => x.Carteira_ID).Distinct().ToList();
            // Two isolated portfolios are rejected, and so is one isolated portfolio mixed with
            // any title outside it. For example, C1, C1 passes; C1, C2 fails; C1 plus a title with
            // no portfolio fails. Titles with no isolated portfolio at all pass.
            if (listCarteiras_Isoladas.Count > 1 || (listCarteiras_Isoladas.Count == 1 && Titulos.Any(x => x.Carteira_ID != listCarteiras_Isoladas[0])))
            {
                return new MensagemInformativa_Exception("Entre os títulos marcados há título de carteira com agrupamento isolado misturado a títulos de outra carteira ou sem carteira. Títulos dessa carteira só podem ser baixados juntos entre si. Marque só os títulos dela, ou tire-os da seleção.");
            }

            return null;
        }

        /// <summary>
        /// Valida os movimentos dos parâmetros do sistema que o agrupamento precisa (baixa por renegociação do título marcado e emissão do título novo).
        /// </summary>
        internal Exception Validar_Movimentos_Agrupamento()
        {
            // The renegotiation movement must exist and be active. _Carregar_Tipo returns null for
            // an empty ID or for a failed load.
            clsTipo_Movimento_Financeiro objMovimento_Estorno = _Carregar_Tipo(myMovimento_Renegociacao_ID);
            if (objMovimento_Estorno == null)
            {
                return new MensagemInformativa_Exception("Para agrupar ou renegociar títulos é preciso um movimento financeiro de baixa por renegociação/agrupamento cadastrado e ativo. Confira o cadastro de movimentos financeiros.");
            }
            // It must subtract from the net value and must not create a bank movement, because it
            // only clears the original titles.
            if (objMovimento_Estorno.Flag_Valor_Liquido != clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Subtrai || objMovimento_Estorno.Movimento_Gera_Banco)
            {
                return new MensagemInformativa_Exception("O movimento de renegociação/agrupamento " + objMovimento_Estorno.Nome + " precisa tirar do valor líquido do título e não gerar movimento bancário. Confira o cadastro de movimentos financeiros.");
            }

            // Only the presence of an emission ID is checked here, not the movement itself.
            if (string.IsNullOrWhiteSpace(myMovimento_Emissao_ID))
            {
                return new MensagemInformativa_Exception("Para agrupar ou renegociar títulos é preciso um movimento financeiro de emissão cadastrado, para criar os títulos novos. Confira o cadastro de movimentos financeiros.");
            }
            // The first loaded title supplies the chart of accounts and the filial for the new
            // title, so the chart of accounts must be filled in on it.
            if (string.IsNullOrWhiteSpace(Titulos[0].Plano_Contas_ID))
            {
                return new MensagemInformativa_Exception("O título " + Titulos[0].Documento + ", o de vencimento mais antigo, não tem plano de contas. O título agrupado (ou renegociado) usa o plano de contas dele. Informe o plano de contas no título e abra a tela de novo.");
            }

            return null;
        }

        /// <summary>
        /// Returns the movement ID when the parameter names a movement that fits its role, and
        /// otherwise returns an empty string after storing a user-facing reason under the parameter
        /// key.
        /// </summary>
        private string _Carregar_Movimento_Padrao(string sParametro)
        {
            // An empty default is passed, and the value is trimmed, so a missing or blank
            // parameter both land in the "not configured" branch.
            string sID = clsParametro.Pegar(myConexao, sParametro, "").Valor.Trim();
            if (sID.Length == 0)
            {
                myMotivos[sParametro] = "O movimento padrão não está configurado em Parâmetros do Sistema > Financeiro > Movimentos Padrões.";
                return string.Empty;
            }

            clsTipo_Movimento_Financeiro objMovimento = _Carregar_Tipo(sID);
            if (objMovimento == null)
            {
                myMotivos[sParametro] = "O movimento padrão dos Parâmetros do Sistema não foi localizado.";
                return string.Empty;
            }

            // Only the flag value decides the sign. A flag that neither adds nor subtracts makes
            // both booleans false, and every role below then rejects it.
            bool bNegativo = objMovimento.Flag_Valor_Liquido == clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Subtrai;
            bool bPositivo = objMovimento.Flag_Valor_Liquido == clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Soma;
            string sProblema = string.Empty;

            // Estorno, credit and emission movements are rejected for every role before the
            // role-specific checks.
            if (objMovimento.Movimento_Estorno || objMovimento.Movimento_Credito || objMovimento.Movimento_Emissao)
            {
                sProblema = "não pode ser de estorno, de crédito nem de emissão";
            }
            else if (sParametro == cntParametro_Baixa_Banco)
            {
                // Bank settlement must subtract from the net value and create a bank movement.
                if (!objMovimento.Movimento_Gera_Banco || !bNegativo) { sProblema = "precisa gerar movimento bancário e tirar do valor líquido"; }
            }
            else if (sParametro == cntParametro_Juros || sParametro == cntParametro_Multa)
            {
                // Interest and fine must add to the net value without touching the bank.
                if (objMovimento.Movimento_Gera_Banco || !bPositivo) { sProblema = "precisa somar ao valor líquido e não gerar movimento bancário"; }
            }
            else
            {
                // This branch covers settlement without bank and discount. They must subtract from
                // the net value without touching the bank.
                if (objMovimento.Movimento_Gera_Banco || !bNegativo) { sProblema = "precisa tirar do valor líquido e não gerar movimento bancário"; }
            }

            // Any problem text makes the movement unavailable. The reason names the movement and
            // the rule it breaks.
            if (sProblema.Length > 0)
            {
                myMotivos[sParametro] = "O movimento padrão " + objMovimento.Nome + " " + sProblema + ". Confira os Parâmetros do Sistema > Financeiro > Movimentos Padrões.";
                return string.Empty;
            }

            return objMovimento.ID;
        }

        private string _Motivo(string sParametro)
        {
            // A parameter with no recorded problem yields an empty string, so the screen has
            // nothing to show.
            return myMotivos.TryGetValue(sParametro, out string sMotivo) ? sMotivo : string.Empty;
        }

        /// <summary>
        /// Quanto é possível receber no banco na linha: o que a linha já tem mais o que falta no corrigido.
        /// </summary>
        public decimal Valor_Com_Pendente(decimal dValor_Atual)
        {
            // Ceiling for a bank line. For example, a line holding 200 with 300 still pending
            // allows up to 500.
            return dValor_Atual + Total_Pendente;
        }

        /// <summary>Crédito que a linha pode usar: o que ela já tem mais o pendente, limitado ao saldo de crédito.</summary>
        public decimal Valor_Credito_Com_Pendente(decimal dValor_Atual)
        {
            // Like Valor_Com_Pendente but capped by the credit balance. For example, a balance of
            // 400 and 500 pending allows 400.
            return Math.Min(Saldo_Credito, dValor_Atual + Total_Pendente);
        }

        /// <summary>
        /// Valida tudo que depende do banco antes de qualquer gravação.
        /// </summary>
        public Exception Validar()
        {
            try
            {
                clsHistorico_Bancario objHistorico_Bancario;
                // The history object that _Validar loads is not needed here, so it is discarded.
                return _Validar(out objHistorico_Bancario);
            }
            catch (Exception exc)
            {
                return exc;
            }
        }

        /// <summary>
        /// Grava a baixa avançada: todos os movimentos em uma transação.
        /// </summary>
        public Exception Baixar()
        {
            try
            {
                // After a commit, the same instance refuses a second write and points to the lote
                // already used.
                if (Baixado)
                {
                    return new MensagemInformativa_Exception(string.Format("Esta baixa já foi gravada no lote {0}.", Lote));
                }

                clsHistorico_Bancario objHistorico_Bancario;
                // All database-dependent checks run before the transaction opens. The re-checks
                // that depend on current data happen again inside it.
                Exception excErro = _Validar(out objHistorico_Bancario);
                if (excErro != null)
                {
                    return excErro;
                }

                int iLote = 0;
                string sDocumento_Baixado = string.Empty;
                // Tracks whether Begin succeeded, so the catch only rolls back a transaction that
                // was actually opened.
                bool bTransacao_Aberta = false;

                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao_Aberta = true;

                    // A lote number is taken only when more than one movement will be written, so
                    // a single movement keeps lote 0. A grouping always gets a lote.
                    if (_Quantidade_Movimentos() > 1)
                    {
                        iLote = clsMovimento_Financeiro_Lote.Pegar_Proximo(myConexao);
                    }

                    // Each account loaded during the write is cached here, so it is loaded once
                    // and its balance is recalculated once at the end.
                    Dictionary<int, clsConta_Bancaria> dicContas_Tocadas = new Dictionary<int, clsConta_Bancaria>();

                    // Must come first. It re-checks the open values and, in a grouping, creates
                    // the new title that every later movement targets.
                    Titulo_Alvo objAlvo = _Preparar_Titulo_Alvo(iLote);
                    sDocumento_Baixado = objAlvo.Documento;

                    // The extract history is resolved once, from the target title, and shared by
                    // all bank movements.
                    string sHistorico_Extrato = _Montar_Historico_Extrato(objAlvo);
                    string sDocumento_Extrato = Agrupa ? cntDocumento_Extrato_Varios : objAlvo.Documento;

                    // Interest, fine, discount and the no-bank part each post only when positive.
                    // A zero amount writes nothing and needs no movement.
                    if (Juros > 0)
                    {
                        _Movimentar(objAlvo, _Carregar_Tipo(myMovimento_Juros_ID), Juros, _Observacoes(Observacoes_Juros, cntObservacoes_Juros), iLote);
                    }
                    if (Multa > 0)
                    {
                        _Movimentar(objAlvo, _Carregar_Tipo(myMovimento_Multa_ID), Multa, _Observacoes(Observacoes_Multa, cntObservacoes_Multa), iLote);
                    }
                    if (Desconto > 0)
                    {
                        _Movimentar(objAlvo, _Carregar_Tipo(myMovimento_Desconto_ID), Desconto, _Observacoes(Observacoes_Desconto, cntObservacoes_Desconto), iLote);
                    }

                    if (Valor_Sem_Banco > 0)
                    {
                        _Movimentar(objAlvo, _Carregar_Tipo(myMovimento_Sem_Banco_ID), Valor_Sem_Banco, cntObservacoes_Sem_Banco, iLote);
                    }

                    // Null when the bank movement is unavailable. _Validar has already refused any
                    // bank or credit amount in that case, so this stays null only when neither is
                    // used.
                    clsTipo_Movimento_Financeiro objMovimento_Banco = Permite_Banco ? _Carregar_Tipo(myMovimento_Banco_ID) : null;

                    // Only accounts with a positive value are posted. Each one becomes its own
                    // bank movement on the target.
                    foreach (Conta objConta in Contas.Where(x => x.Valor > 0))
                    {
                        // Fails with a message, rolling everything back, when the account can no
                        // longer be loaded.
                        clsConta_Bancaria objConta_Tocada = _Conta_Tocada(dicContas_Tocadas, objConta.ID);

                        bool bTem_Cheques = objConta.Cheques != null && objConta.Cheques.Selecionados.Count > 0;

                        if (bTem_Cheques)
                        {
                            // The cheque selection gets the transaction's connection, so its check
                            // and the later Gravar_Uso run inside the same transaction.
                            objConta.Cheques.Conexao = myConexao;
                            // Cheque availability is checked again at write time. A failure is
                            // thrown so the outer catch rolls back every movement already written.
                            Exception excCheques = objConta.Cheques.Validar_Disponibilidade(Titulos.Select(x => x.Pkey).ToList());
                            if (excCheques != null)
                            {
                                throw excCheques;
                            }
                        }

                        // Numbers of the selected cheques, cut at 120 characters, go into the bank
                        // movement's observation. A line without cheques passes an empty string.
                        string sObservacoes_Cheque = bTem_Cheques ? objConta.Cheques.Texto_Numeros(cntTamanho_Observacoes_Cheque) : string.Empty;

                        _Movimentar_Banco(objAlvo, objMovimento_Banco, objConta.Valor, cntObservacoes_Banco, objConta_Tocada, Compensado, objHistorico_Bancario, sHistorico_Extrato, sDocumento_Extrato, iLote, sObservacoes_Cheque);
                        // Uses the Movimento_Bancario_ID that _Movimentar_Banco has just stored on
                        // the target, so it must run right after the posting of the same line.
                        if (bTem_Cheques)
                        {
                            objConta.Cheques.Gravar_Uso(objAlvo.Pkey, objAlvo.Movimento_Bancario_ID);
                        }
                    }

                    // Credit use is posted on the credit account with the bank movement and is
                    // always compensated.
                    if (Credito_Utilizado > 0)
                    {
                        clsConta_Bancaria objConta_Utilizada = _Conta_Tocada(dicContas_Tocadas, Conta_Credito_ID);
                        // The balance is read again inside the transaction. For example, a
                        // load-time balance of 300 that has since fallen to 120 fails a credit use
                        // of 200, and everything rolls back.
                        decimal dSaldo_Atual = _Saldo_Credito(objConta_Utilizada);
                        if (Credito_Utilizado > dSaldo_Atual)
                        {
                            throw new MensagemInformativa_Exception(string.Format("O saldo de crédito {0} mudou depois de a tela ser aberta e agora é {1:N2}. Para resolver, informe um crédito utilizado até {2:N2}.", _Texto_Da_Parte(), dSaldo_Atual, dSaldo_Atual));
                        }
                        _Movimentar_Banco(objAlvo, objMovimento_Banco, Credito_Utilizado, cntObservacoes_Credito_Utilizado, objConta_Utilizada, true, objHistorico_Bancario, sHistorico_Extrato, sDocumento_Extrato, iLote);
                    }

                    // The overpayment goes to the party's credit account through the credit
                    // movement, compensated, with a fixed extract history.
                    if (Credito_Concedido > 0)
                    {
                        clsConta_Bancaria objConta_Gerada = new clsConta_Bancaria(mySessao, myConexao);
                        // Called with the customer or supplier ID according to the nature and with
                        // Filial_ID. _Validar requires that filial when no credit account was
                        // loaded.
                        objConta_Gerada.Abrir_Conta_Credito(_Cliente_ID(), _Fornecedor_ID(), Filial_ID);
                        // The reconciliation date is checked on the account actually used, because
                        // the account checked in _Validar may not have been loaded at all.
                        if (!objConta_Gerada.Eh_Data_Permitida_Conciliacao(Data))
                        {
                            throw new MensagemInformativa_Exception(string.Format("A {0} está conciliada até {1:dd/MM/yyyy} e não aceita lançamento nessa data ou antes. Informe uma data posterior.", _Texto_Conta_Credito(), objConta_Gerada.Data_Conciliacao));
                        }
                        // Added directly, not through _Conta_Tocada, because this account was
                        // opened here rather than loaded by ID.
                        if (!dicContas_Tocadas.ContainsKey(objConta_Gerada.ID))
                        {
                            dicContas_Tocadas.Add(objConta_Gerada.ID, objConta_Gerada);
                        }
                        _Movimentar_Banco(objAlvo, _Carregar_Tipo(myMovimento_Credito_ID), Credito_Concedido, cntObservacoes_Credito_Gerado, objConta_Gerada, true, objHistorico_Bancario, cntHistorico_Credito_Gerado, sDocumento_Extrato, iLote);
                    }

                    // Balances of every posted account are recalculated from the settlement date,
                    // inside the transaction and before the commit.
                    foreach (clsConta_Bancaria objConta_Tocada in dicContas_Tocadas.Values)
                    {
                        objConta_Tocada.Recalcular_Saldo(Data);
                    }

                    myConexao.Transacao_Commit(false);
                    bTransacao_Aberta = false;
                }
                catch
                {
                    // Any failure after Begin undoes the whole settlement, grouping included. The
                    // exception is rethrown and returned by the outer catch.
                    if (bTransacao_Aberta)
                    {
                        myConexao.Transacao_Rollback();
                    }
                    throw;
                }

                // The result is published only after a successful commit, so a failed write leaves
                // Baixado false and a retry is possible.
                Lote = iLote;
                Documento_Baixado = sDocumento_Baixado;
                Baixado = true;
                return null;
            }
            catch (Exception exc)
            {
                return exc;
            }
        }

        /// <summary>
        /// Abre a clsTitulo_Pagar/clsTitulo_Receber dos títulos marcados antes de gravar:
        /// um título só devolve o próprio título aberto, vários devolvem um título gerado
        /// no agrupamento com os originais registrados como agrupados.
        /// </summary>
        private Titulo_Alvo _Preparar_Titulo_Alvo(int iLote)
        {
            // Each title's current open value must equal the one loaded. Any change since the
            // screen opened aborts the write.
            foreach (Titulo objTitulo_Checagem in Titulos)
            {
                decimal dLiquido = _Carregar_Liquido(objTitulo_Checagem);
                if (dLiquido != objTitulo_Checagem.Valor_Liquido)
                {
                    throw new MensagemInformativa_Exception(string.Format("O título {0} foi movimentado depois de a tela ser aberta (valor em aberto de {1:N2} para {2:N2}). Para resolver, feche a tela e abra a baixa de novo.", objTitulo_Checagem.Documento, objTitulo_Checagem.Valor_Liquido, dLiquido));
                }
            }

            // The first title supplies the party's name for the extract history and, in a
            // grouping, the filial and chart of accounts of the new title.
            Titulo objTitulo = Titulos[0];
            Titulo_Alvo objAlvo = new Titulo_Alvo();
            objAlvo.Razao_Social = objTitulo.Razao_Social;

            // Single title: the target is the real title with its own payment type, and the
            // document, description and Codigo_Ano come from the loaded row.
            if (!Agrupa)
            {
                if (Natureza == eNatureza_Titulo.Receber)
                {
                    objAlvo.Receber = new clsTitulo_Receber(mySessao, myConexao);
                    objAlvo.Receber.Pkey = objTitulo.Pkey;
                    objAlvo.Receber.Carregar();
                    objAlvo.Tipo_Pagamento = objAlvo.Receber.Tipo_Pagamento;
                }
                else
                {
                    objAlvo.Pagar = new clsTitulo_Pagar(mySessao, myConexao);
                    objAlvo.Pagar.Pkey = objTitulo.Pkey;
                    objAlvo.Pagar.Carregar();
                    objAlvo.Tipo_Pagamento = objAlvo.Pagar.Tipo_Pagamento;
                }
                objAlvo.Documento = objTitulo.Documento;
                objAlvo.Descricao = objTitulo.Descricao;
                objAlvo.Codigo_Ano = objTitulo.Codigo_Ano;
                return objAlvo;
            }

            //Títulos marcados no agrupamento: cada um é baixado com o movimento da baixa por renegociação e fica registrado
            //como agrupado no título novo. Pagar guarda o rateio de cada um para ponderar o rateio do título novo.
            clsTipo_Movimento_Financeiro objMovimento_Estorno = _Carregar_Tipo(myMovimento_Renegociacao_ID);
            // The settlement date is appended to the observation of each original's renegotiation
            // movement, as dd/MM/yyyy.
            string sObservacoes_Estorno = cntObservacoes_Agrupamento + Data.ToString("dd/MM/yyyy");
            // Payables only. Each original is stored with its open value, and that value weights
            // its cost-centre split in Rateio_Ponderado.
            List<KeyValuePair<clsTitulo_Pagar, decimal>> listOriginais = new List<KeyValuePair<clsTitulo_Pagar, decimal>>();
            foreach (Titulo objItem in Titulos)
            {
                Titulo_Alvo objOriginal = new Titulo_Alvo();
                if (Natureza == eNatureza_Titulo.Receber)
                {
                    objOriginal.Receber = new clsTitulo_Receber(mySessao, myConexao);
                    objOriginal.Receber.Pkey = objItem.Pkey;
                    objOriginal.Receber.Carregar();
                }
                else
                {
                    objOriginal.Pagar = new clsTitulo_Pagar(mySessao, myConexao);
                    objOriginal.Pagar.Pkey = objItem.Pkey;
                    objOriginal.Pagar.Carregar();
                    listOriginais.Add(new KeyValuePair<clsTitulo_Pagar, decimal>(objOriginal.Pagar, objItem.Valor_Liquido));
                }
                // Settles each original for its full open value, which brings its net value to
                // zero. The Titulo_Alvo built for it has no payment type set.
                _Movimentar(objOriginal, objMovimento_Estorno, objItem.Valor_Liquido, sObservacoes_Estorno, iLote);
            }

            // Only the ID is set on the emission movement. The new title is saved with it as its
            // emission type.
            clsTipo_Movimento_Financeiro objMovimento_Emissao = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
            objMovimento_Emissao.ID = myMovimento_Emissao_ID;
            clsFilial objFilial = new clsFilial(mySessao, myConexao) { ID = objTitulo.Filial_ID };
            clsConta_Fluxo_Caixa objPlano_Contas = new clsConta_Fluxo_Caixa(mySessao, myConexao) { ID = objTitulo.Plano_Contas_ID };
            // The new title is emitted for the sum of the originals' open values. Interest, fine,
            // discount and payments are then posted against it.
            decimal dValor_Emissao = Valor_Liquido;
            string sID_Titulo_Gerado;

            // The emission date and due date are both the settlement date, as parcel 1, with the
            // document and texts built for the grouping.
            if (Natureza == eNatureza_Titulo.Receber)
            {
                clsTitulo_Receber objReceber = new clsTitulo_Receber(mySessao, myConexao);
                objReceber.Cliente = new clsCliente(mySessao, myConexao) { ID = Parte_ID };
                objReceber.Filial = objFilial;
                objReceber.Conta_Fluxo_Caixa = objPlano_Contas;
                objReceber.Tipo_Movimento_Financeiro_Emissao = objMovimento_Emissao;
                objReceber.Documento = Documento_Agrupado.Trim();
                objReceber.Descricao = _Descricao_Agrupado();
                objReceber.Observacoes = _Observacoes_Agrupado();
                objReceber.Data_Emissao = Data;
                objReceber.Vencimento_Atual = Data;
                // For example, originals open at 150 and 250 give a new title of 400.
                objReceber.Valor_Emissao = dValor_Emissao;
                objReceber.Numero_Parcela = 1;
                objReceber.Salvar();
                sID_Titulo_Gerado = objReceber.Pkey;
                // Each original is registered as grouped into the new title. Their Agrupado_Em is
                // then filled, and a later load rejects them.
                foreach (Titulo objItem in Titulos)
                {
                    objReceber.Registrar_Agrupamento(objItem.Pkey);
                }
                // The new title is loaded again by its key, so later movements work on its saved
                // state.
                objAlvo.Receber = new clsTitulo_Receber(mySessao, myConexao);
                objAlvo.Receber.Pkey = sID_Titulo_Gerado;
                objAlvo.Receber.Carregar();
            }
            else
            {
                clsTitulo_Pagar objPagar = new clsTitulo_Pagar(mySessao, myConexao);
                objPagar.Fornecedor = new clsFornecedor(mySessao, myConexao) { ID = Parte_ID };
                // The new payable's cost-centre split is the weighted merge of the originals'
                // splits.
                objPagar.Centros_Custo_Rateio = _Rateio_Agrupado(listOriginais);
                objPagar.Filial = objFilial;
                objPagar.Conta_Fluxo_Caixa = objPlano_Contas;
                objPagar.Tipo_Movimento_Financeiro_Emissao = objMovimento_Emissao;
                objPagar.Documento = Documento_Agrupado.Trim();
                objPagar.Descricao = _Descricao_Agrupado();
                objPagar.Observacoes = _Observacoes_Agrupado();
                objPagar.Data_Emissao = Data;
                objPagar.Vencimento_Atual = Data;
                objPagar.Valor_Emissao = dValor_Emissao;
                objPagar.Numero_Parcela = 1;
                objPagar.Salvar();
                sID_Titulo_Gerado = objPagar.Pkey;
                foreach (Titulo objItem in Titulos)
                {
                    objPagar.Registrar_Agrupamento(objItem.Pkey);
                }
                objAlvo.Pagar = new clsTitulo_Pagar(mySessao, myConexao);
                objAlvo.Pagar.Pkey = sID_Titulo_Gerado;
                objAlvo.Pagar.Carregar();
            }

            // In a grouping the extract and cheque records use the typed group document.
            // Codigo_Ano receives the new title's key.
            objAlvo.Documento = Documento_Agrupado.Trim();
            objAlvo.Descricao = _Descricao_Agrupado();
            objAlvo.Codigo_Ano = sID_Titulo_Gerado;
            return objAlvo;
        }

        /// <summary>Quantos movimentos a baixa vai gerar, usado para saber se o lote é necessário.</summary>
        private int _Quantidade_Movimentos()
        {
            // Grouping returns the title count plus one, which is at least 3, so a lote is always
            // taken.
            if (Agrupa)
            {
                //Um movimento de baixa para cada título marcado mais a emissão do título único gerado.
                return Titulos.Count + 1;
            }

            // Single title: one movement per account with a value, plus one for each positive
            // interest, fine, discount, no-bank, credit-used and credit-granted amount.
            int iQuantidade = Contas.Count(x => x.Valor > 0M);
            if (Juros > 0) { iQuantidade++; }
            if (Multa > 0) { iQuantidade++; }
            if (Desconto > 0) { iQuantidade++; }
            if (Valor_Sem_Banco > 0) { iQuantidade++; }
            if (Credito_Utilizado > 0) { iQuantidade++; }
            if (Credito_Concedido > 0) { iQuantidade++; }
            return iQuantidade;
        }

        /// <summary>
        /// Rateio do título agrupado a pagar: cada C.C. dos títulos originais entra com o valor do rateio dele proporcional ao valor dele,
        /// porque o valor do título agrupado é a soma dos originais. Soma dos percentuais tem que dar 100.
        /// </summary>
        private List<clsCentro_Custo_Receita_Rateio> _Rateio_Agrupado(List<KeyValuePair<clsTitulo_Pagar, decimal>> listOriginais)
        {
            // Uses the current session and connection for the cost-centre objects it creates.
            return Rateio_Ponderado(listOriginais, mySessao, myConexao);
        }

        /// <summary>
        /// Rateio dos originais ponderado pelo valor de cada um, para virar o rateio do título gerado na
        /// baixa avançada.
        /// </summary>
        internal static List<clsCentro_Custo_Receita_Rateio> Rateio_Ponderado(List<KeyValuePair<clsTitulo_Pagar, decimal>> listOriginais, clsSessao mySessao, CALTARIX.ConexaoSqlClient myConexao)
        {
            // Money amount per cost centre, summed across all originals.
            Dictionary<string, decimal> dicValores = new Dictionary<string, decimal>();

            foreach (KeyValuePair<clsTitulo_Pagar, decimal> dadoOriginal in listOriginais)
            {
                // Originals without a split, blank cost centres and non-positive percentages
                // contribute nothing.
                if (dadoOriginal.Key.Centros_Custo_Rateio is null) { continue; }
                foreach (clsCentro_Custo_Receita_Rateio rateioOriginal in dadoOriginal.Key.Centros_Custo_Rateio)
                {
                    string sCentro_Custo = rateioOriginal.ID.Trim();
                    if (sCentro_Custo.Length == 0 || rateioOriginal.Percentual_Rateio <= 0) { continue; }
                    // For example, an original of 100 split 60% to X and 40% to Y adds 60 to X and
                    // 40 to Y. Another original of 300 that is 100% X adds 300 to X.
                    decimal dValor = dadoOriginal.Value * rateioOriginal.Percentual_Rateio / 100M;
                    dicValores[sCentro_Custo] = (dicValores.ContainsKey(sCentro_Custo) ? dicValores[sCentro_Custo] : 0M) + dValor;
                }
            }

            List<clsCentro_Custo_Receita_Rateio> listRateio = new List<clsCentro_Custo_Receita_Rateio>();
            // When no original had a usable split, the total is zero and an empty split is
            // returned.
            decimal dTotal = dicValores.Values.Sum();
            if (dTotal <= 0) { return listRateio; }

            // Sorted by value, largest first, so the rounding remainder below lands on the largest
            // cost centre. In the example, X = 360/400 gives 90.00 and Y = 40/400 gives 10.00.
            foreach (KeyValuePair<string, decimal> dado in dicValores.OrderByDescending(x => x.Value))
            {
                clsCentro_Custo_Receita_Rateio objRateio = new clsCentro_Custo_Receita_Rateio();
                objRateio.Centro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao) { ID = dado.Key };
                // Percentages are rounded to two decimals, with midpoints away from zero.
                objRateio.Percentual_Rateio = Math.Round(dado.Value / dTotal * 100M, 2, MidpointRounding.AwayFromZero);
                listRateio.Add(objRateio);
            }

            // The rounding gap is pushed onto the first entry, so the total is exactly 100. For
            // example, three equal centres at 33.33 leave 0.01, and the first becomes 33.34.
            decimal dSoma = 100M - listRateio.Sum(x => x.Percentual_Rateio);
            if (dSoma != 0) { listRateio[0].Percentual_Rateio += dSoma; }
            return listRateio;
        }

        /// <summary>
        /// Reloads the title by key to read its current open value. A title that is gone throws a
        /// message, which rolls back when raised inside Baixar's transaction.
        /// </summary>
        private decimal _Carregar_Liquido(Titulo item)
        {
            if (Natureza == eNatureza_Titulo.Receber)
            {
                clsTitulo_Receber objReceber = new clsTitulo_Receber(mySessao, myConexao) { Pkey = item.Pkey };
                if (!objReceber.Carregar())
                {
                    throw new MensagemInformativa_Exception("O título " + item.Documento + " não foi localizado. Pode ter sido excluído depois de a tela ser aberta.");
                }
                return objReceber.Valor_Liquido;
            }
            else
            {
                clsTitulo_Pagar objPagar = new clsTitulo_Pagar(mySessao, myConexao) { Pkey = item.Pkey };
                if (!objPagar.Carregar())
                {
                    throw new MensagemInformativa_Exception("O título " + item.Documento + " não foi localizado. Pode ter sido excluído depois de a tela ser aberta.");
                }
                return objPagar.Valor_Liquido;
            }
        }

        /// <summary>
        /// Movimento sem banco, juros, multa e desconto.
        /// </summary>
        private void _Movimentar(Titulo_Alvo objAlvo, clsTipo_Movimento_Financeiro objMovimento, decimal dValor, string sObservacoes, int iLote)
        {
            // The nature decides which class posts the movement. No bank account, no bank history
            // and no extract date are passed, the target's payment type is used, and compensated
            // is false.
            if (objAlvo.Receber != null)
            {
                objAlvo.Receber.Movimentar(objMovimento, Data, dValor, sObservacoes, null, DateTime.MinValue, null, string.Empty, string.Empty, objAlvo.Tipo_Pagamento, false, false, null, iLote, string.Empty);
            }
            else
            {
                objAlvo.Pagar.Movimentar(objMovimento, Data, dValor, sObservacoes, null, DateTime.MinValue, null, string.Empty, string.Empty, objAlvo.Tipo_Pagamento, false, false, null, iLote, string.Empty, null);
            }
        }

        /// <summary>
        /// Movimento com banco: baixa por conta, crédito utilizado e crédito gerado.
        /// </summary>
        private void _Movimentar_Banco(Titulo_Alvo objAlvo, clsTipo_Movimento_Financeiro objMovimento, decimal dValor, string sObservacoes, clsConta_Bancaria objConta, bool bCompensado, clsHistorico_Bancario objHistorico_Bancario, string sHistorico, string sDocumento_Extrato, int iLote, string sObservacoes_Cheque = "")
        {
            // The movement goes to the given account with the settlement date as the bank date,
            // the given history and extract document, and the compensated flag from the caller.
            if (objAlvo.Receber != null)
            {
                objAlvo.Receber.Movimentar(objMovimento, Data, dValor, sObservacoes, objConta, Data, objHistorico_Bancario, sHistorico, sDocumento_Extrato, objAlvo.Tipo_Pagamento, bCompensado, false, null, iLote, sObservacoes_Cheque ?? string.Empty);
                // Saves the bank movement ID just created on the target. It is overwritten on each
                // call, so readers must take it right after the call.
                objAlvo.Movimento_Bancario_ID = objAlvo.Receber.Movimento_Bancario_ID;
            }
            else
            {
                objAlvo.Pagar.Movimentar(objMovimento, Data, dValor, sObservacoes, objConta, Data, objHistorico_Bancario, sHistorico, sDocumento_Extrato, objAlvo.Tipo_Pagamento, bCompensado, false, null, iLote, sObservacoes_Cheque ?? string.Empty, null);
                objAlvo.Movimento_Bancario_ID = objAlvo.Pagar.Movimento_Bancario_ID;
            }
        }

        /// <summary>
        /// Returns the cached account, or loads it and caches it. An account that fails to load
        /// throws, which aborts the write.
        /// </summary>
        private clsConta_Bancaria _Conta_Tocada(Dictionary<int, clsConta_Bancaria> dicContas_Tocadas, int iConta_ID)
        {
            if (dicContas_Tocadas.TryGetValue(iConta_ID, out clsConta_Bancaria objConta))
            {
                return objConta;
            }

            objConta = new clsConta_Bancaria(mySessao, myConexao) { ID = iConta_ID };
            if (!objConta.Carregar())
            {
                throw new MensagemInformativa_Exception("Uma das contas informadas não foi localizada. Pode ter sido encerrada depois de a tela ser aberta.");
            }
            dicContas_Tocadas.Add(iConta_ID, objConta);
            return objConta;
        }

        /// <summary>
        /// Runs the checks in order and returns the first failure, or null. The bank history is
        /// loaded and returned only when a bank account or credit is used.
        /// </summary>
        private Exception _Validar(out clsHistorico_Bancario objHistorico_Bancario)
        {
            // Null unless the bank checks at the end are reached and pass.
            objHistorico_Bancario = null;

            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
            {
                return new MensagemInformativa_Exception("Não há conexão aberta para a baixa.");
            }
            if (Titulos.Count == 0)
            {
                return new MensagemInformativa_Exception("Não existe nenhum título carregado para a baixa.");
            }
            // Only a grouping needs a document: it must be filled in, and at most 20 characters
            // after trimming.
            if (Agrupa)
            {
                if (string.IsNullOrWhiteSpace(Documento_Agrupado))
                {
                    return new MensagemInformativa_Exception("Informe o documento do título agrupado (sugestão: " + Documento_Agrupado_Sugerido + ").");
                }
                if (Documento_Agrupado.Trim().Length > cntTamanho_Documento)
                {
                    return new MensagemInformativa_Exception(string.Format("O documento do título agrupado tem {0} caracteres. Informe até {1}.", Documento_Agrupado.Trim().Length, cntTamanho_Documento));
                }
            }
            // Any negative input is rejected before the totals below are used, so those totals
            // only ever see values of zero or more.
            if (Juros < 0 || Multa < 0 || Desconto < 0 || Valor_Sem_Banco < 0 || Credito_Utilizado < 0 || Contas.Any(x => x.Valor < 0))
            {
                return new MensagemInformativa_Exception("Os valores não podem ser negativos.");
            }

            // Each adjustment is allowed only with a valid default movement. The message adds the
            // reason stored at load.
            if (Juros > 0 && !Permite_Juros) { return new MensagemInformativa_Exception("Juros não disponíveis. " + Motivo_Juros); }
            if (Multa > 0 && !Permite_Multa) { return new MensagemInformativa_Exception("Multa não disponível. " + Motivo_Multa); }
            if (Desconto > 0 && !Permite_Desconto) { return new MensagemInformativa_Exception("Desconto não disponível. " + Motivo_Desconto); }
            if (Valor_Sem_Banco > 0 && !Permite_Sem_Banco) { return new MensagemInformativa_Exception("Baixa sem movimentação bancária não disponível. " + Motivo_Sem_Banco); }

            // Bank is used when any account has a value or credit is spent, because both post with
            // the bank movement.
            bool bBanco_Usado = Total_Contas > 0 || Credito_Utilizado > 0;
            if (bBanco_Usado && !Permite_Banco) { return new MensagemInformativa_Exception("Baixa com movimentação bancária não disponível. " + Motivo_Banco); }

            // Negative only when the discount exceeds open value plus interest plus fine. For
            // example, open 100, interest 5 and discount 120 give -15.
            if (Valor_Corrigido < 0)
            {
                return new MensagemInformativa_Exception(string.Format("O desconto ({0:N2}) passa do valor em aberto com juros e multa ({1:N2}). Informe um desconto até esse valor.", Desconto, Valor_Liquido + Juros + Multa));
            }
            // Something must be paid while a balance is still due. If corrected is zero, nothing
            // pending, empty payments pass.
            if (Total_Pendente > 0 && Total_Pago <= 0)
            {
                return new MensagemInformativa_Exception("Nenhum valor foi lançado para a baixa. Informe o valor pago em alguma conta, sem banco ou com crédito.");
            }

            // Compared with the balance read at load. Baixar compares again with the balance at
            // write time.
            if (Credito_Utilizado > Saldo_Credito)
            {
                return new MensagemInformativa_Exception(string.Format("O crédito utilizado ({0:N2}) passa do saldo de crédito {1} ({2:N2}). Informe até {3:N2}.", Credito_Utilizado, _Texto_Da_Parte(), Saldo_Credito, Saldo_Credito));
            }
            // Spending and granting credit in one settlement is refused. For example, corrected
            // 500 with 300 from an account and 250 from credit overpays by 50.
            if (Credito_Utilizado > 0 && Credito_Concedido > 0)
            {
                return new MensagemInformativa_Exception(string.Format("O valor pago passa do corrigido em {0:N2} e parte dele é crédito utilizado. Não é possível usar e gerar crédito na mesma baixa. Diminua o crédito utilizado em {0:N2}.", Credito_Concedido));
            }

            // Overpayment needs an active credit movement that adds to the net value.
            if (Credito_Concedido > 0)
            {
                clsTipo_Movimento_Financeiro objMovimento_Credito = _Carregar_Tipo(myMovimento_Credito_ID);
                if (objMovimento_Credito == null)
                {
                    return new MensagemInformativa_Exception(string.Format("O valor pago passa do corrigido em {0:N2}, que viraria crédito {1}, mas não há movimento financeiro de concessão de crédito cadastrado e ativo. Confira o cadastro de movimentos financeiros, ou informe só o valor corrigido.", Credito_Concedido, _Texto_Da_Parte()));
                }
                if (objMovimento_Credito.Flag_Valor_Liquido != clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Soma)
                {
                    return new MensagemInformativa_Exception("O movimento de concessão de crédito " + objMovimento_Credito.Nome + " precisa somar ao valor líquido do título. Confira o cadastro de movimentos financeiros.");
                }
                // A negative ID means no credit account was found at load, so one must be opened,
                // and that needs a filial.
                if (Conta_Credito_ID < 0 && string.IsNullOrWhiteSpace(Filial_ID))
                {
                    return new MensagemInformativa_Exception("Não foi possível identificar a filial atual para abrir a " + _Texto_Conta_Credito() + ".");
                }
            }

            // DateTime.MinValue stands for "date not informed".
            if (Data == DateTime.MinValue)
            {
                return new MensagemInformativa_Exception("Informe a data da baixa.");
            }

            // The settlement date must fall inside the FINANCEIRO permitted period. The message
            // shows the range, or asks for the period to be registered when it was not loaded.
            clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido(mySessao, myConexao) { ID = "FINANCEIRO" };
            objPeriodo.Carregar();
            if (!objPeriodo.Eh_Data_Permitida(Data))
            {
                return new MensagemInformativa_Exception(string.Format("A data da baixa ({0:dd/MM/yyyy}) está fora do período financeiro permitido. {1}", Data, _Texto_Periodo(objPeriodo)));
            }
            // Compensated movements cannot be dated after the server's date. Credit used and
            // credit granted are always compensated, so they are checked even when accounts are
            // set as not compensated.
            if ((Total_Contas > 0 && Compensado) || Credito_Utilizado > 0 || Credito_Concedido > 0)
            {
                DateTime dtData_Servidor = myConexao.Pegar_Data_Servidor().Date;
                if (Data.Date > dtData_Servidor)
                {
                    return new MensagemInformativa_Exception(string.Format("Lançamento compensado não pode ter data futura ({0:dd/MM/yyyy}). Informe uma data até {1:dd/MM/yyyy}{2}.", Data, dtData_Servidor, Total_Contas > 0 ? ", ou desmarque os movimentos já compensados" : string.Empty));
                }
            }

            // Without any bank account, credit use or credit grant, there is no account or history
            // to check, and validation ends here.
            if (!bBanco_Usado && !(Credito_Concedido > 0))
            {
                return null;
            }

            // Every account with a value must still load and accept the date under its
            // reconciliation cut-off.
            foreach (Conta objConta in Contas.Where(x => x.Valor > 0))
            {
                clsConta_Bancaria objConta_Carregada = new clsConta_Bancaria(mySessao, myConexao) { ID = objConta.ID };
                if (!objConta_Carregada.Carregar())
                {
                    return new MensagemInformativa_Exception("A conta " + objConta.Rotulo + " não foi localizada.");
                }
                if (!objConta_Carregada.Eh_Data_Permitida_Conciliacao(Data))
                {
                    return new MensagemInformativa_Exception(string.Format("A conta {0} está conciliada até {1:dd/MM/yyyy} e não aceita movimento nessa data ou antes. Informe uma data posterior, ou use outra conta.", objConta.Rotulo, objConta_Carregada.Data_Conciliacao));
                }
                // A line uses cheques only when a selection exists and has at least one cheque.
                bool bTem_Cheques = objConta.Cheques != null && objConta.Cheques.Selecionados.Count > 0;
                // An account is cheque-only when either its loaded restriction or the line's flag
                // says so. Such an account requires cheques.
                if (objConta_Carregada.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Apenas_Cheque || objConta.Apenas_Cheque)
                {
                    if (!bTem_Cheques)
                    {
                        return new MensagemInformativa_Exception("A conta " + objConta.Rotulo + " aceita apenas cheques. Escolha os cheques pelo botão Cheques da linha.");
                    }
                }
                else if (bTem_Cheques)
                {
                    // Otherwise, cheques on the line are refused for an account whose restriction
                    // forbids them.
                    if (objConta_Carregada.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Cheque_Probido)
                    {
                        return new MensagemInformativa_Exception("A conta " + objConta.Rotulo + " não aceita cheques. Tire os cheques da linha, ou use outra conta.");
                    }
                    //No pagamento, cheque de cliente só é repassado pela conta de cheques (custódia).
                    if (Natureza != eNatureza_Titulo.Receber && !objConta.Cheques.Cheque_Proprio)
                    {
                        return new MensagemInformativa_Exception("No pagamento, os cheques recebidos de clientes só são repassados pela conta de cheques (custódia). Tire os cheques da conta " + objConta.Rotulo + ".");
                    }
                }
                // The selected cheques must add up exactly to the line's value, with no tolerance.
                if (bTem_Cheques && objConta.Cheques.Total_Selecionado != objConta.Valor)
                {
                    return new MensagemInformativa_Exception(string.Format("Os cheques escolhidos na conta {0} somam {1:N2}, e o valor da linha é {2:N2}. Abra os cheques da linha e confira.", objConta.Rotulo, objConta.Cheques.Total_Selecionado, objConta.Valor));
                }
            }

            // The credit account is checked when credit is spent, or when credit is granted on an
            // account that already exists. A new account is checked in Baixar after it is opened.
            if (Credito_Utilizado > 0 || (Credito_Concedido > 0 && Conta_Credito_ID >= 0))
            {
                clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao) { ID = Conta_Credito_ID };
                // A negative ID is treated as "not found" without attempting a load.
                if (Conta_Credito_ID < 0 || !objConta.Carregar())
                {
                    return new MensagemInformativa_Exception("A " + _Texto_Conta_Credito() + " não foi localizada.");
                }
                if (!objConta.Eh_Data_Permitida_Conciliacao(Data))
                {
                    return new MensagemInformativa_Exception(string.Format("A {0} está conciliada até {1:dd/MM/yyyy} e não aceita lançamento nessa data ou antes. Informe uma data posterior.", _Texto_Conta_Credito(), objConta.Data_Conciliacao));
                }
            }

            // A bank history ID and an extract text are both mandatory whenever bank movements or
            // credit are written.
            if (string.IsNullOrWhiteSpace(Historico_Bancario_ID))
            {
                return new MensagemInformativa_Exception("Informe o histórico bancário.");
            }
            // Loaded here so that Baixar receives it through the out parameter and passes it to
            // every bank movement.
            objHistorico_Bancario = new clsHistorico_Bancario(mySessao, myConexao) { ID = Historico_Bancario_ID };
            if (!objHistorico_Bancario.Carregar())
            {
                return new MensagemInformativa_Exception("O histórico bancário informado não foi localizado.");
            }

            if (string.IsNullOrWhiteSpace(Historico_Texto))
            {
                return new MensagemInformativa_Exception("Informe o histórico no extrato.");
            }

            return null;
        }

        private clsTipo_Movimento_Financeiro _Carregar_Tipo(string sID)
        {
            // Blank IDs yield null without touching the database. Callers treat null as "not
            // registered or not active".
            if (string.IsNullOrWhiteSpace(sID))
            {
                return null;
            }
            clsTipo_Movimento_Financeiro objMovimento = new clsTipo_Movimento_Financeiro(mySessao, myConexao) { ID = sID };
            // Null when the load fails, so one null check covers both a missing movement and an
            // inactive one.
            return objMovimento.Carregar() ? objMovimento : null;
        }

        /// <summary>
        /// The credit-account calls take both IDs. Only one is filled, according to the nature.
        /// </summary>
        private string _Cliente_ID()
        {
            return (Natureza == eNatureza_Titulo.Receber) ? Parte_ID : string.Empty;
        }

        private string _Fornecedor_ID()
        {
            return (Natureza == eNatureza_Titulo.Receber) ? string.Empty : Parte_ID;
        }

        /// <summary>
        /// Saldo positivo de crédito da parte na conta, pelo saldo compensado (com o sinal invertido no título a receber).
        /// </summary>
        private decimal _Saldo_Credito(clsConta_Bancaria objConta)
        {
            // The compensated balance's sign is reversed for receivables, and only a positive
            // result counts. For example, -150 gives 150 for a receivable, while +150 gives 0.
            decimal dSaldo_Conta = objConta.Pegar_Saldo_Compensado();
            if (Natureza == eNatureza_Titulo.Receber)
            {
                dSaldo_Conta = -dSaldo_Conta;
            }
            return Math.Max(0M, dSaldo_Conta);
        }

        private string _Texto_Da_Parte()
        {
            return (Natureza == eNatureza_Titulo.Receber) ? "do cliente" : "do fornecedor";
        }

        /// <summary>
        /// Names the credit account for messages: the customer's credit account, or the supplier's
        /// advance account.
        /// </summary>
        private string _Texto_Conta_Credito()
        {
            return (Natureza == eNatureza_Titulo.Receber) ? "conta de crédito do cliente" : "conta de adiantamento do fornecedor";
        }

        /// <summary>
        /// Descrição do título gerado no agrupamento ("AGRUPAMENTO DE " e os documentos dos títulos marcados), cortada no tamanho da descrição.
        /// </summary>
        private string _Descricao_Agrupado()
        {
            // Distinct trimmed documents, comma-separated, after the prefix, then cut at 120. For
            // example, titles "A1", "A1" and "B2" give "AGRUPAMENTO DE A1, B2".
            string sDescricao = cntDescricao_Agrupado + string.Join(", ", Titulos.Select(x => x.Documento.Trim()).Distinct());
            return (sDescricao.Length <= cntTamanho_Descricao) ? sDescricao : sDescricao.Substring(0, cntTamanho_Descricao);
        }

        private string _Observacoes_Agrupado()
        {
            // The observation records the settlement date and the IDs of every original, in load
            // order.
            return string.Format("{0} em {1:dd/MM/yyyy}. Títulos originais (ID): {2}.", cntObservacoes_Titulo_Agrupado, Data, string.Join(", ", Titulos.Select(x => x.ID)));
        }

        private static string _Observacoes(string sDigitada, string sPadrao)
        {
            // A blank user text keeps only the fixed text. Otherwise the trimmed user text comes
            // first, for example "juros acordados - BAIXA AVANÇADA DE TÍTULO: JUROS".
            return (string.IsNullOrWhiteSpace(sDigitada)) ? sPadrao : sDigitada.Trim() + " - " + sPadrao;
        }

        private static string _Texto_Periodo(clsPeriodo_Permitido objPeriodo)
        {
            // Shows the permitted range when the period was loaded, or a hint to register the
            // period when it was not.
            return objPeriodo.Carregado ? string.Format("O período permitido vai de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.", objPeriodo.Data_Inicial, objPeriodo.Data_Final) : "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";
        }

        /// <summary>
        /// Resolve o histórico do extrato com os dados do título alvo e a data da baixa, cortado no tamanho do histórico do extrato.
        /// </summary>
        private string _Montar_Historico_Extrato(Titulo_Alvo objAlvo)
        {
            // The user's template is resolved with the target's document, description, party,
            // Codigo_Ano and the settlement date, and the result is cut at 255 characters.
            string sHistorico = Historico_Financeiro.Resolver(Historico_Texto, objAlvo.Documento, objAlvo.Descricao, objAlvo.Razao_Social, objAlvo.Codigo_Ano, Data);

            if (sHistorico.Length > cntTamanho_Historico_Extrato)
            {
                sHistorico = sHistorico.Substring(0, cntTamanho_Historico_Extrato);
            }

            return sHistorico;
        }

        /// <summary>
        /// Alvo da baixa: o título aberto (clsTitulo_Pagar/clsTitulo_Receber) ou o título gerado no agrupamento.
        /// </summary>
        private class Titulo_Alvo
        {
            /// <summary>
            /// Only one of Pagar and Receber is set, according to the nature. The movement methods
            /// test Receber first and otherwise use Pagar.
            /// </summary>
            public clsTitulo_Pagar Pagar;
            public clsTitulo_Receber Receber;
            public clsTipo_Pagamento Tipo_Pagamento;
            /// <summary>Chave primária do título alvo, no formato que o método da classe usa.</summary>
            public string Pkey { get { return Receber != null ? Receber.Pkey : (Pagar != null ? Pagar.Pkey : string.Empty); } }
            /// <summary>Documento do título alvo: o do título na baixa de um título só, o documento informado no agrupamento.</summary>
            public string Documento = string.Empty;
            /// <summary>
            /// Description and Codigo_Ano feed only the extract history. In a grouping they hold
            /// the generated description and the new title's key.
            /// </summary>
            public string Descricao = string.Empty;
            public string Codigo_Ano = string.Empty;
            /// <summary>
            /// Copied from the first title on every path, so the history has a party name even for
            /// a grouping.
            /// </summary>
            public string Razao_Social = string.Empty;
            /// <summary>ID do último movimento bancário do alvo na baixa.</summary>
            public string Movimento_Bancario_ID = string.Empty;
        }
    }
}
