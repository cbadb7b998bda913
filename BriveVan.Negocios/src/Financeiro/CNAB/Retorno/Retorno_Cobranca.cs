/*
 * Reads a bank collection return file, matches each line to a receivable in the database and
 * decides, line by line, what would be posted. On confirmation it posts everything inside one
 * transaction. The intended order is: Carregar (reads, identifies the account, resolves titles,
 * loads the configuration and calls Classificar); then optional changes to the credit account or
 * movement IDs, followed by Classificar again; then Conferir_Alteracoes and Resumo for the
 * confirmation text; finally Processar, which runs Validar itself. Carregar fills the private
 * tables and maps that Classificar, Validar and Processar all read, and any Bloqueios it collects
 * stop Validar before the other checks. Carregar, Definir_Conta_Credito, Conferir_Alteracoes,
 * Validar and Processar catch failures and return them as an Exception, with null meaning success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

using LeitorRetorno = BriveVan.Negocios.Financeiro.CNAB.Retorno.Leitor_Retorno;

namespace BriveVan.Negocios.Financeiro.CNAB.Retorno
{
    /// <summary>
    /// Processa o arquivo de retorno de cobrança de uma conta: lê, identifica os títulos, mostra
    /// o que vai acontecer em cada um e, depois de uma confirmação explícita do usuário, baixa.
    /// O processamento é tudo-ou-nada.
    /// </summary>
    public class Retorno_Cobranca : ClasseBaseConexao
    {
        /// <summary>
        /// Parameter names under which the chosen movement IDs are stored. They are the keys looked
        /// up in Parametros_Gravados and the IDs given to clsParametro when _Gravar_Parametros
        /// saves a change.
        /// </summary>
        public const string cntParametro_Baixa = "CNAB_MOFI_BAIXA";
        public const string cntParametro_Juros = "CNAB_MOFI_JUROS";
        public const string cntParametro_Multa = "CNAB_MOFI_MULTA";
        public const string cntParametro_Desconto = "CNAB_MOFI_DESCONTO";
        public const string cntParametro_Abatimento = "CNAB_MOFI_ABATIMENTO";
        public const string cntParametro_Tarifa_Baixa = "CNAB_MOFI_TARIFA_BAIXA";
        // desconto genérico do financeiro, usado como reserva pelo de cobrança
        private const string cntParametro_Desconto_Geral = "FINA_MOFI_DESCONTO";

        // tolerância para arredondamento de juros de pagamento em atraso
        private static readonly decimal cntTolerancia_Arredondamento = 0.05M;

        /// <summary>Tamanho máximo do histórico que vai para o extrato.</summary>
        private const int cntTamanho_Historico_Extrato = 255;

        /// <summary>
        /// Receivables returned by the load procedure (its table 1), keyed by tore_pkey.
        /// Classificar turns them into a dictionary, so a repeated tore_pkey makes it throw.
        /// </summary>
        private DataTable myTitulos;
        /// <summary>
        /// Occurrence codes of the bank (load table 2), with the barv_Quit, barv_Reje and
        /// barv_Rotina flags that decide each line's situation.
        /// </summary>
        private DataTable myOcorrencias;
        /// <summary>
        /// Maps a file line number to the trimmed tore_pkey that _Resolver_Titulos found for it.
        /// Lines without a match have no entry.
        /// </summary>
        private Dictionary<int, string> myTitulo_Linha = new Dictionary<int, string>();
        /// <summary>
        /// Line numbers whose title was found through the nosso número; Classificar reports this as
        /// information on the line.
        /// </summary>
        private HashSet<int> myPor_Nosso_Numero = new HashSet<int>();
        /// <summary>
        /// Line numbers the resolver marked as ambiguous; Classificar reports them as not found,
        /// with their own warning.
        /// </summary>
        private HashSet<int> myAmbiguas = new HashSet<int>();
        /// <summary>
        /// Branch of the collection account, loaded at the end of Carregar and passed to the tariff
        /// validation and posting. It is empty when the account does not load.
        /// </summary>
        private string myFilial_Cobranca_ID = string.Empty;
        /// <summary>
        /// Display name of the chosen credit account. Only Conferir_Alteracoes fills it and only
        /// Resumo reads it, so Resumo shows a name only after that call.
        /// </summary>
        private string myConta_Credito_Nome = string.Empty;

        /// <summary>O que o usuário escolheu mudar e que vai ficar gravado para os próximos retornos.</summary>
        public List<string> Alteracoes { get; private set; } = new List<string>();

        /// <summary>Arquivo lido. Null até <see cref="Carregar"/> dar certo.</summary>
        public Arquivo_Retorno Arquivo { get; private set; }

        /// <summary>Resultado de identificar a conta do arquivo.</summary>
        public Identificacao_Conta.Resultado Identificacao { get; private set; }

        /// <summary>Nome do arquivo como foi aberto, com caminho.</summary>
        public string Nome_Arquivo { get; private set; } = string.Empty;

        /// <summary>
        /// Set from the identified account in Carregar and used as the key of every procedure call
        /// for this return. It stays empty when no account is identified.
        /// </summary>
        public string Conta_Cobranca_Pkey { get; private set; } = string.Empty;
        public string Conta_Cobranca_Descricao { get; private set; } = string.Empty;

        /// <summary>Conta onde o dinheiro do retorno entra. Começa igual à conta de crédito sugerida.</summary>
        public string Conta_Credito_Pkey { get; set; } = string.Empty;

        /// <summary>Conta de crédito que estava gravada na conta antes desta tela. A diferença
        /// entre ela e a escolhida agora é o que a tela pergunta antes de gravar.</summary>
        public string Conta_Credito_Sugerida_Pkey { get; private set; } = string.Empty;
        /// <summary>
        /// Holds int.MinValue when the suggested credit account does not load in Carregar.
        /// Definir_Conta_Credito sets it from an account that did load.
        /// </summary>
        public int Conta_Credito_ID { get; private set; } = int.MinValue;

        // movimentos carregados da conta já identificada, para a tela montar os combos
        // sem esperar a validação
        /// <summary>ID do movimento de liquidação, carregado da conta.</summary>
        public string Movimento_Baixa_ID { get; set; } = string.Empty;

        /// <summary>ID do movimento de juros, carregado da conta.</summary>
        public string Movimento_Juros_ID { get; set; } = string.Empty;

        /// <summary>ID do movimento de multa, carregado da conta.</summary>
        public string Movimento_Multa_ID { get; set; } = string.Empty;

        /// <summary>ID do movimento de desconto, carregado da conta.</summary>
        public string Movimento_Desconto_ID { get; set; } = string.Empty;

        /// <summary>ID do movimento de abatimento, carregado da conta.</summary>
        public string Movimento_Abatimento_ID { get; set; } = string.Empty;

        /// <summary>Os movimentos que já estavam escolhidos na conta, como vieram do banco.</summary>
        public Dictionary<string, string> Parametros_Gravados { get; private set; } = new Dictionary<string, string>();

        /// <summary>Linhas do arquivo de retorno, uma para cada linha do arquivo.</summary>
        public List<Titulo_Retorno> Titulos { get; private set; } = new List<Titulo_Retorno>();

        /// <summary>Tarifas de cobrança do arquivo.</summary>
        public Tarifa_Retorno Tarifa { get; private set; } = new Tarifa_Retorno();

        /// <summary>Motivos que impedem o processamento. Montados ao carregar.</summary>
        public List<string> Bloqueios { get; private set; } = new List<string>();

        /// <summary>Retorno gravado, depois de processar.</summary>
        public string Retorno_ID { get; private set; } = string.Empty;

        /// <summary>Sequencial gravado para o arquivo, depois de processar.</summary>
        public long Sequencial_Arquivo { get; private set; }

        /// <summary>Lote usado na baixa, depois de processar.</summary>
        public int Lote { get; private set; }

        /// <summary>O retorno já foi gravado.</summary>
        public bool Processado { get; private set; }

        /// <summary>
        /// The constructors only pass the session and connection options on to ClasseBaseConexao.
        /// Carregar refuses to run unless the inherited connection exists and is open.
        /// </summary>
        public Retorno_Cobranca(clsSessao objSessao) : base(objSessao) { }

        public Retorno_Cobranca(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao) { }

        public Retorno_Cobranca(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao) { }

        /// <summary>
        /// Lê o arquivo e identifica a conta e os títulos. Não mexe em nada no banco de dados.
        /// </summary>
        public Exception Carregar(byte[] bConteudo, string sNome_Arquivo)
        {
            try
            {
                // Returned rather than thrown, so the caller receives this message as the result,
                // like any other failure.
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para ler o retorno.");
                }

                // Null becomes empty because Processar reads Nome_Arquivo.Length when it builds
                // the observation text.
                Nome_Arquivo = sNome_Arquivo ?? string.Empty;
                Arquivo = LeitorRetorno.Ler(bConteudo);
                // Cleared before any early return, so a reload never keeps the lines or blocks of
                // an earlier file.
                Titulos.Clear();
                Bloqueios.Clear();

                // arquivo que não é de retorno de cobrança não tem que virar lista vazia em
                // branco e dar baixa em nada
                if (Arquivo.Leiaute == 0 || (Arquivo.Linhas.Count == 0 && Arquivo.Avisos.Count > 0))
                {
                    // An unrecognized layout, or warnings with no readable line, turn the warnings
                    // into blocks. Returning null here still counts as a successful load, and
                    // Validar then refuses to process.
                    Bloqueios.AddRange(Arquivo.Avisos);
                    return null;
                }

                // In a recognized file the reader warnings are also kept as blocks, with a prefix,
                // and any one of them prevents processing.
                foreach (String sAviso in Arquivo.Avisos)
                {
                    Bloqueios.Add("Arquivo: " + sAviso);
                }

                // Candidate accounts for the file's bank; tables 0 and 1 of this procedure feed
                // Identificacao_Conta.Identificar.
                Stored_Procedure objProcedure = new Stored_Procedure("sp_Negocios_Retorno_Cobranca_Contas");
                objProcedure.Adicionar_Parametro("@bank_code", SqlDbType.Char, Arquivo.Banco);
                myConexao.Carregar_Stored_Procedure(objProcedure);

                Identificacao = Identificacao_Conta.Identificar(
                    Arquivo,
                    objProcedure.Retorno_DataSet.Tables[0],
                    objProcedure.Retorno_DataSet.Tables[1]);

                // Without an account nothing else can be loaded, and the reason becomes a block
                // next to any file warnings.
                if (Identificacao.Conta_ID.Length == 0)
                {
                    Bloqueios.Add(Identificacao.Motivo);
                    return null;
                }

                Conta_Cobranca_Pkey = Identificacao.Conta_ID;

                // One call brings the account description, titles, occurrences, earlier returns of
                // this file, account configuration, stored parameters and tariff data, read below
                // as tables 0 to 7.
                Stored_Procedure objCarregar = new Stored_Procedure("sp_Negocios_Retorno_Cobranca_Carregar");
                objCarregar.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, Conta_Cobranca_Pkey);
                objCarregar.Adicionar_Parametro("@Tipo_CNAB", SqlDbType.Char, Arquivo.Leiaute.ToString());
                // Must run before @Titulos is added, because it fills myTitulo_Linha. Distinct
                // sends each resolved title once even when several lines point to it.
                _Resolver_Titulos();
                objCarregar.Adicionar_Parametro("@Titulos", SqlDbType.VarChar,
                    String.Join("|", myTitulo_Linha.Values.Distinct()));
                // The hash and the first 240 raw bytes go with the account key; Take sends the
                // whole content when the file is shorter than 240 bytes.
                objCarregar.Adicionar_Parametro("@Hash", SqlDbType.VarBinary, Arquivo.Hash);
                // o começo do arquivo vai com os próprios bytes, sem conversão de texto
                objCarregar.Adicionar_Parametro("@Inicio", SqlDbType.VarBinary,
                    Arquivo.Conteudo.Take(240).ToArray());
                myConexao.Carregar_Stored_Procedure(objCarregar);

                DataSet dsRetorno = objCarregar.Retorno_DataSet;
                // Falls back to the account key when no description row comes back, so messages
                // always name the account somehow.
                Conta_Cobranca_Descricao = dsRetorno.Tables[0].Rows.Count > 0
                    ? dsRetorno.Tables[0].Rows[0]["Descricao"].ToString()
                    : Conta_Cobranca_Pkey;
                myTitulos = dsRetorno.Tables[1];
                myOcorrencias = dsRetorno.Tables[2];

                // Earlier returns reported for this file. A row with no stored content, or whose
                // content after Arquivo_CNAB.Remover_Nulos_Fim equals these bytes, blocks
                // processing. break keeps a single message even if several rows match.
                foreach (DataRow drRetorno in dsRetorno.Tables[3].Rows)
                {
                    if (drRetorno["Conteudo"] == DBNull.Value
                        || Arquivo_CNAB.Remover_Nulos_Fim((byte[])drRetorno["Conteudo"]).SequenceEqual(Arquivo.Conteudo))
                    {
                        Bloqueios.Add(string.Format(
                            "Este arquivo já foi processado em {0:dd/MM/yyyy HH:mm}, na conta {1}. Processar de novo baixaria os títulos em dobro.",
                            Convert.ToDateTime(drRetorno["cnfi_Date"]),
                            drRetorno["Conta"]));
                        break;
                    }
                }

                // a conta de crédito gravada na conta de cobrança é a sugerida; sem ela, a própria
                // conta do arquivo. A tela mostra esse destino e deixa escolher outro.
                Conta_Credito_Sugerida_Pkey = Conta_Cobranca_Pkey;
                // Example: a table 4 row with bacr_bacc_credito_fkey 'X' makes 'X' both the
                // suggested and the chosen credit account. A null value there leaves the
                // collection account in both.
                if (dsRetorno.Tables[4].Rows.Count > 0
                    && dsRetorno.Tables[4].Rows[0]["bacr_bacc_credito_fkey"] != DBNull.Value)
                {
                    Conta_Credito_Sugerida_Pkey = dsRetorno.Tables[4].Rows[0]["bacr_bacc_credito_fkey"].ToString();
                }
                Conta_Credito_Pkey = Conta_Credito_Sugerida_Pkey;

                clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
                objConta.Pkey = Conta_Credito_Pkey.Trim();
                // The numeric ID is loaded to match the key, so it agrees with
                // Definir_Conta_Credito, which works by ID; int.MinValue marks an account that did
                // not load.
                Conta_Credito_ID = objConta.Carregar() ? objConta.ID : int.MinValue;

                // movimentos que a conta já tem gravados: a tela já os mostra escolhidos
                Parametros_Gravados = dsRetorno.Tables[5].Rows.Cast<DataRow>().ToDictionary(
                    r => r["Parametro"].ToString(), r => r["Valor"].ToString().Trim());
                // Stored values were trimmed when read, so the comparisons in
                // _Movimentos_Alterados are exact. A missing parameter gives an empty ID.
                Movimento_Baixa_ID = _Parametro(cntParametro_Baixa);
                Movimento_Juros_ID = _Parametro(cntParametro_Juros);
                Movimento_Multa_ID = _Parametro(cntParametro_Multa);
                Movimento_Desconto_ID = _Parametro(cntParametro_Desconto);
                // Discount falls back to the general finance discount, and abatement then falls
                // back to whatever discount ended up with. Example: with no CNAB_MOFI_DESCONTO or
                // CNAB_MOFI_ABATIMENTO but a stored FINA_MOFI_DESCONTO, both get that ID. Because
                // their CNAB parameters are empty, both then show in Alteracoes as newly stored
                // and are saved on processing.
                if (Movimento_Desconto_ID.Length == 0)
                {
                    Movimento_Desconto_ID = _Parametro(cntParametro_Desconto_Geral);
                }
                Movimento_Abatimento_ID = _Parametro(cntParametro_Abatimento);
                if (Movimento_Abatimento_ID.Length == 0)
                {
                    Movimento_Abatimento_ID = Movimento_Desconto_ID;
                }
                Tarifa.Movimento_Baixa_ID = _Parametro(cntParametro_Tarifa_Baixa);

                // The tariff reads the configuration table plus the two tariff tables from the
                // same call.
                Tarifa.Carregar(dsRetorno.Tables[4], dsRetorno.Tables[6], dsRetorno.Tables[7]);

                // Needs myTitulos and myTitulo_Linha, which the steps above have already filled.
                _Carregar_Retornos_Anteriores();

                clsConta_Bancaria objConta_Cobranca = new clsConta_Bancaria(mySessao, myConexao);
                objConta_Cobranca.Pkey = Conta_Cobranca_Pkey.Trim();
                // The branch is empty when the collection account does not load; it is only passed
                // on to Tarifa.
                myFilial_Cobranca_ID = objConta_Cobranca.Carregar() ? objConta_Cobranca.Filial_ID : string.Empty;

                // Runs last because it reads the movement IDs set above. Discount and abatement
                // are only planned when their movements exist.
                Classificar();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Carrega os arquivos dos retornos anteriores da conta, a partir da data mais antiga das
        /// tarifas de boletos sem título deste arquivo.
        /// </summary>
        private void _Carregar_Retornos_Anteriores()
        {
            // Titles that came back from the load. A line whose resolved title is among them is
            // not considered here.
            HashSet<string> setTitulos = new HashSet<string>(myTitulos.Rows.Cast<DataRow>()
                .Select(r =>
                {
                    return r["tore_pkey"].ToString().Trim();
                }));
            // Gives an empty string for lines the resolver did not match.
            Func<Linha_Retorno, string> fTitulo = l =>
            {
                string sTitulo;
                return myTitulo_Linha.TryGetValue(l.Numero_Linha, out sTitulo) ? sTitulo : string.Empty;
            };

            // Takes tariff lines with no loaded title that Tarifa_Retorno.Eh_Boleto_Sem_Titulo
            // accepts. Each uses its occurrence date, falling back to Data_Baixa, with the time
            // dropped; lines with neither date are ignored.
            List<DateTime> listDatas = Arquivo.Linhas.Where(l =>
                l.Tarifa > 0
                && !setTitulos.Contains(fTitulo(l))
                && Tarifa_Retorno.Eh_Boleto_Sem_Titulo(l))
                .Select(l =>
                {
                    return l.Data_Ocorrencia ?? l.Data_Baixa;
                })
                .Where(d => d.HasValue)
                .Select(d =>
                {
                    return d.Value.Date;
                }).ToList();

            // With no such line, the tariff still receives an empty list instead of being skipped.
            if (listDatas.Count == 0)
            {
                Tarifa.Carregar_Anteriores(new List<byte[]>());
                return;
            }

            // Only the earliest date is sent. For example, lines dated on days 5 and 2 of a month
            // ask for earlier returns from day 2 onward.
            Stored_Procedure objProcedure = new Stored_Procedure("sp_Negocios_Retorno_Cobranca_Anteriores");
            objProcedure.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, Conta_Cobranca_Pkey);
            objProcedure.Adicionar_Parametro("@Desde", SqlDbType.DateTime, listDatas.Min());
            myConexao.Carregar_Stored_Procedure(objProcedure);

            // Rows without stored content are dropped; the rest go to the tariff as raw bytes.
            Tarifa.Carregar_Anteriores(objProcedure.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>()
                .Where(r =>
                {
                    return r["Conteudo"] != DBNull.Value;
                })
                .Select(r =>
                {
                    return (byte[])r["Conteudo"];
                }));
        }

        /// <summary>
        /// Resolve cada linha do arquivo em um título do sistema, pela identificação da empresa
        /// ou pelo nosso número.
        /// </summary>
        private void _Resolver_Titulos()
        {
            // All three outputs are rebuilt on each call, so no line keeps a match from an earlier
            // file.
            myTitulo_Linha.Clear();
            myPor_Nosso_Numero.Clear();
            myAmbiguas.Clear();

            // tira os separadores da lista e os pontos
            Func<string, string> fLimpar = s =>
            {
                // Removes the field and record separators used below, plus dots, so no value can
                // split the packed list.
                return new string((s ?? string.Empty).Where(c => c != ';' && c != '|' && c != '.').ToArray()).Trim();
            };

            List<string> listLinhas = Arquivo.Linhas
                .Where(l => l.Identificacao_Empresa.Length > 0 || l.Nosso_Numero.Length > 0)
                .Select(l => string.Format("{0};{1};{2};{3}",
                    l.Numero_Linha, fLimpar(l.Identificacao_Empresa), fLimpar(l.Nosso_Numero),
                    decimal.Truncate(l.Valor_Titulo * 100)))
                .ToList();

            // With nothing to resolve the maps stay empty, and every line then classifies as not
            // found.
            if (listLinhas.Count == 0)
            {
                return;
            }

            Stored_Procedure objProcedure = new Stored_Procedure("sp_Negocios_Retorno_Cobranca_Resolver_Titulos");
            objProcedure.Adicionar_Parametro("@Linhas", SqlDbType.VarChar, String.Join("|", listLinhas));
            myConexao.Carregar_Stored_Procedure(objProcedure);

            // Each result row sets the title, the nosso-número flag and the ambiguity flag
            // separately. A later row for the same line overwrites the title.
            foreach (DataRow dr in objProcedure.Retorno_DataSet.Tables[0].Rows)
            {
                int iLinha = Convert.ToInt32(dr["Linha"]);
                if (dr["tore_pkey"] != DBNull.Value)
                {
                    myTitulo_Linha[iLinha] = dr["tore_pkey"].ToString().Trim();
                }
                if (Convert.ToBoolean(dr["Por_Nosso_Numero"]))
                {
                    myPor_Nosso_Numero.Add(iLinha);
                }
                if (Convert.ToBoolean(dr["Ambiguo"]))
                {
                    myAmbiguas.Add(iLinha);
                }
            }
        }

        /// <summary>
        /// Returns an empty string, never null, for a parameter the account does not have, so
        /// callers can test Length directly.
        /// </summary>
        private string _Parametro(string sNome)
        {
            string sValor;
            return Parametros_Gravados.TryGetValue(sNome, out sValor) ? sValor : string.Empty;
        }

        /// <summary>
        /// Monta cada linha do retorno em um título e decide o que vai acontecer com ele.
        /// Nada é gravado aqui.
        /// </summary>
        public void Classificar()
        {
            // Rebuilt from scratch on every call, so it can be rerun after the movement IDs
            // change. With no file or no title data, the list stays empty.
            Titulos.Clear();
            if (Arquivo == null || myTitulos == null)
            {
                return;
            }

            // Keys are the trimmed tore_pkey; a duplicate key throws ArgumentException out of this
            // method.
            Dictionary<string, DataRow> dicTitulos = myTitulos.Rows.Cast<DataRow>().ToDictionary(
                r =>
                {
                    return r["tore_pkey"].ToString().Trim();
                },
                r => r);
            // Running open balance per title, starting at tore_valu_liqu. Each liquidation line
            // lowers it, so a second line for the same title is judged against what the first one
            // left.
            Dictionary<string, decimal> dicAberto = dicTitulos.ToDictionary(
                k => k.Key,
                k => Convert.ToDecimal(k.Value["tore_valu_liqu"]));
            // Codes are trimmed, and a repeated code keeps only its first row.
            Dictionary<string, DataRow> dicOcorrencias = myOcorrencias.Rows.Cast<DataRow>()
                .GroupBy(r =>
                {
                    return r["barv_Code"].ToString().Trim();
                })
                .ToDictionary(g =>
                {
                    return g.Key;
                }, g =>
                {
                    return g.First();
                });

            // Every file line becomes a Titulo_Retorno, including tariff lines and unmatched ones.
            // The grid columns copy the file values before any decision is made.
            foreach (Linha_Retorno objLinha in Arquivo.Linhas)
            {
                Titulo_Retorno item = new Titulo_Retorno();
                Titulos.Add(item);
                item.Linha = objLinha;
                item.GridCol_Linha = objLinha.Numero_Linha;
                item.GridCol_Nosso_Numero = objLinha.Nosso_Numero;
                item.GridCol_Vencimento = objLinha.Vencimento;
                item.GridCol_Data_Baixa = objLinha.Data_Baixa;
                item.GridCol_Valor_Titulo = objLinha.Valor_Titulo;
                item.GridCol_Pago = objLinha.Valor_Pago;
                item.GridCol_Juros = objLinha.Juros;
                item.GridCol_Multa = objLinha.Multa;
                item.GridCol_Desconto = objLinha.Desconto;
                item.GridCol_Abatimento = objLinha.Abatimento;
                item.GridCol_Tarifa = objLinha.Tarifa;
                item.GridCol_Motivos = string.Join(", ", objLinha.Motivos);

                DataRow drOcorrencia;
                // drOcorrencia stays null for a code that is not registered for this bank.
                dicOcorrencias.TryGetValue(objLinha.Codigo_Ocorrencia, out drOcorrencia);
                // Reflects only the code's barv_Quit flag, whether or not the line is matched
                // later.
                item.Ocorrencia_Liquida = drOcorrencia != null && Convert.ToBoolean(drOcorrencia["barv_Quit"]);
                item.GridCol_Ocorrencia = objLinha.Codigo_Ocorrencia
                    + (drOcorrencia != null ? " - " + drOcorrencia["barv_Desc"] : string.Empty);
                // This is the text _Gravar_Titulo stores as the bank's description of the line.
                item.Descricao_Banco = item.GridCol_Ocorrencia
                    + (item.GridCol_Motivos.Length > 0 ? " (motivos " + item.GridCol_Motivos + ")" : string.Empty);

                foreach (String sAviso in objLinha.Observacoes)
                {
                    item.Avisar(sAviso);
                }

                // A line resolved to a title that the load did not return is handled as not found.
                DataRow drTitulo = null;
                string sTitulo;
                if (myTitulo_Linha.TryGetValue(objLinha.Numero_Linha, out sTitulo))
                {
                    dicTitulos.TryGetValue(sTitulo, out drTitulo);
                }

                // Not-found lines show the file's document number, since there is no title to take
                // it from.
                if (drTitulo == null)
                {
                    item.Situacao = Titulo_Retorno.eSituacao.Nao_Achado;
                    item.GridCol_Documento = objLinha.Numero_Documento;

                    // linha sem identificação de título nenhuma: tarifa ou aviso do banco
                    if (objLinha.Identificacao_Empresa.Length == 0 && objLinha.Numero_Documento.Length == 0)
                    {
                        // A line with neither a company id nor a document number is treated as
                        // routine bank traffic. Atencao is forced false after _Fechar so the line
                        // does not count as needing attention.
                        item.GridCol_Aviso = "Linha do banco sem título (tarifa ou aviso). Nada é lançado.";
                        _Fechar(item);
                        item.Atencao = false;
                        item.Rotina = true;
                        continue;
                    }

                    // Ambiguous lines get their own message. In both cases nothing is posted, and
                    // Processar does not record Nao_Achado lines at all.
                    if (myAmbiguas.Contains(objLinha.Numero_Linha))
                    {
                        item.Avisar(string.Format(
                            "O banco não devolveu a identificação do título, e há mais de um título com o nosso número {0} e o valor {1:N2}. Nada é lançado: baixe à mão o título certo.",
                            objLinha.Nosso_Numero,
                            objLinha.Valor_Titulo));
                    }
                    else
                    {
                        item.Avisar("Título não achado no sistema (identificação \"" + objLinha.Identificacao_Empresa
                            + "\", documento \"" + objLinha.Numero_Documento + "\", nosso número \""
                            + objLinha.Nosso_Numero + "\"). Pode ser boleto emitido direto no banco. Nada é lançado.");
                    }
                    _Fechar(item);
                    continue;
                }

                // From here on the line is matched; _Gravar_Titulo and _Baixar use Tore_Pkey.
                string sTore_Pkey = drTitulo["tore_pkey"].ToString().Trim();
                item.Tore_Pkey = sTore_Pkey;
                if (myPor_Nosso_Numero.Contains(objLinha.Numero_Linha))
                {
                    item.Informar(
                        "Título achado pelo nosso número do boleto: o banco não devolveu a identificação do título.");
                }
                item.GridCol_Documento = drTitulo["tore_docu_numb"].ToString();
                item.GridCol_Cliente = drTitulo["cust_alia"].ToString();
                item.Cliente_Codigo = drTitulo["cust_code"].ToString();
                item.Cliente_Razao_Social = drTitulo["cust_desc"].ToString();
                // Shows the running balance before this line, already lowered by earlier lines for
                // the same title.
                item.GridCol_Em_Aberto = dicAberto[sTore_Pkey];
                // Barv_Pkey is empty for an unregistered code.
                item.Barv_Pkey = drOcorrencia != null ? drOcorrencia["barv_Pkey"].ToString() : string.Empty;

                // Only non-liquidation occurrences can be routine; every other branch leaves this
                // false.
                bool bRotina = false;

                // Checked in this order: reading problems on the line, unknown code, rejection,
                // non-liquidation, and only then liquidation. A rejected code ends as Rejeitada
                // even if it is also flagged as liquidating.
                if (objLinha.Avisos.Count > 0)
                {
                    item.Situacao = Titulo_Retorno.eSituacao.Divergente;
                    item.Avisar("Linha com problema de leitura: " + string.Join(" ", objLinha.Avisos) + " Nada é lançado.");
                }
                else if (drOcorrencia == null)
                {
                    item.Situacao = Titulo_Retorno.eSituacao.Ocorrencia_Desconhecida;
                    item.Avisar("Ocorrência " + objLinha.Codigo_Ocorrencia + " não está cadastrada para este banco. Fica só registrada.");
                }
                else if (Convert.ToBoolean(drOcorrencia["barv_Reje"]))
                {
                    item.Situacao = Titulo_Retorno.eSituacao.Rejeitada;
                    item.Avisar("O banco rejeitou." + (item.GridCol_Motivos.Length > 0 ? " Motivos: " + item.GridCol_Motivos + "." : string.Empty));
                }
                else if (!Convert.ToBoolean(drOcorrencia["barv_Quit"]))
                {
                    item.Situacao = Titulo_Retorno.eSituacao.So_Registra;
                    bRotina = Convert.ToBoolean(drOcorrencia["barv_Rotina"]);
                    // Shows the credited value when there is one, otherwise the paid value, only
                    // as information.
                    if (objLinha.Valor_Pago > 0)
                    {
                        item.Informar(string.Format(
                            "O banco informou {0:N2} nesta ocorrência, mas ela não é de liquidação: nada é lançado.",
                            objLinha.Valor_Creditado > 0 ? objLinha.Valor_Creditado : objLinha.Valor_Pago));
                    }
                }
                else
                {
                    // Only this branch can set amounts to post.
                    _Classificar_Liquidacao(item, objLinha, drTitulo, dicAberto);
                }

                // Rotina survives only if the line was not flagged for attention.
                _Fechar(item);
                item.Rotina = bRotina && !item.Atencao;
            }

            // Tariffs are assembled from the full list, after every line has its situation.
            Tarifa.Montar(Titulos);
        }

        /// <summary>Situação de um título já casado com o sistema, que é uma liquidação.</summary>
        private void _Classificar_Liquidacao(Titulo_Retorno item, Linha_Retorno objLinha, DataRow drTitulo,
            Dictionary<string, decimal> dicAberto)
        {
            // This is the balance left by earlier lines of this file for the same title, not
            // necessarily the database value.
            decimal dAberto = dicAberto[item.Tore_Pkey];
            string sBoleto;

            // Lines missing a payment date or a paid value, or facing an already settled balance,
            // stop here with no amounts set.
            if (!objLinha.Data_Baixa.HasValue)
            {
                item.Situacao = Titulo_Retorno.eSituacao.Divergente;
                item.Avisar("Liquidação sem data de crédito nem de ocorrência. Nada é lançado.");
                return;
            }
            if (objLinha.Valor_Pago <= 0)
            {
                item.Situacao = Titulo_Retorno.eSituacao.Divergente;
                item.Avisar("Liquidação sem valor pago. Nada é lançado.");
                return;
            }
            // A zero or negative open balance also catches the second of two full payments of the
            // same title in one file.
            if (dAberto <= 0)
            {
                item.Situacao = Titulo_Retorno.eSituacao.Ja_Quitado;
                item.Avisar("O título já está quitado no sistema. Nada é lançado, para não receber o mesmo título duas vezes.");
                return;
            }

            // Interest and fine are always planned. Discount and abatement are planned only when a
            // movement exists for them, with a warning when a value is dropped.
            item.Juros_Lancar = objLinha.Juros;
            item.Multa_Lancar = objLinha.Multa;
            item.Desconto_Lancar = Movimento_Desconto_ID.Length > 0 ? objLinha.Desconto : 0;
            item.Abatimento_Lancar = Movimento_Abatimento_ID.Length > 0 ? objLinha.Abatimento : 0;
            if (objLinha.Desconto > 0 && item.Desconto_Lancar == 0)
            {
                item.Avisar(string.Format(
                    "Desconto de {0:N2} não lançado: não há movimento de desconto configurado.",
                    objLinha.Desconto));
            }
            if (objLinha.Abatimento > 0 && item.Abatimento_Lancar == 0)
            {
                item.Avisar(string.Format(
                    "Abatimento de {0:N2} não lançado: não há movimento de abatimento configurado.",
                    objLinha.Abatimento));
            }

            // Remaining debt after this payment. Example: open 100, interest 2, fine 1, paid
            // 103.03 gives -0.03.
            decimal dDevido = dAberto
                + item.Juros_Lancar + item.Multa_Lancar
                - item.Desconto_Lancar - item.Abatimento_Lancar
                - objLinha.Valor_Pago;

            // se o pago passa do que está no título e o título traz abatimento, o abatimento pode
            // já estar baixado no sistema: tira do cálculo e avisa
            if (dDevido < 0 && item.Abatimento_Lancar > 0)
            {
                // When the payment exceeds the total, abatement and then discount are removed
                // first, each by at most its own value. Example: open 100, abatement 5, paid 110
                // gives -15; the abatement drops to 0 and the debt to -10.
                decimal dTira = Math.Min(item.Abatimento_Lancar, -dDevido);
                item.Abatimento_Lancar -= dTira;
                dDevido += dTira;
                item.Avisar(string.Format(
                    "Abatimento de {0:N2} já consta no título: não é lançado de novo.", dTira));
            }
            if (dDevido < 0 && item.Desconto_Lancar > 0)
            {
                // The same reduction for the discount, applied after the abatement.
                decimal dTira = Math.Min(item.Desconto_Lancar, -dDevido);
                item.Desconto_Lancar -= dTira;
                dDevido += dTira;
                item.Avisar(string.Format(
                    "Desconto de {0:N2} já consta no título: não é lançado de novo.", dTira));
            }

            // Overpayments up to cntTolerancia_Arredondamento become extra interest: the -0.03
            // above raises interest from 2 to 2.03 and brings the debt to 0. The -10 example is
            // larger, so that line becomes Divergente and every planned amount is reset.
            if (dDevido < 0)
            {
                // arredondamento de juros de pagamento em atraso
                if (-dDevido <= cntTolerancia_Arredondamento)
                {
                    item.Juros_Lancar += -dDevido;
                    item.Avisar(string.Format(
                        "Pago {0:N2} acima do devido: lançado como juros de arredondamento.", -dDevido));
                    dDevido = 0;
                }
                else
                {
                    item.Situacao = Titulo_Retorno.eSituacao.Divergente;
                    item.Avisar(string.Format(
                        "Pago {0:N2} acima do que está em aberto no sistema. Nada é lançado: confira o título.", -dDevido));
                    item.Juros_Lancar = 0;
                    item.Multa_Lancar = 0;
                    item.Desconto_Lancar = 0;
                    item.Abatimento_Lancar = 0;
                    return;
                }
            }

            // The full amount paid is posted as the liquidation; interest, fine, discount and
            // abatement are posted as separate movements.
            item.Liquidacao_Lancar = objLinha.Valor_Pago;
            item.GridCol_Fica_Em_Aberto = dDevido;
            // A positive remainder means Parcial (for example, open 100 and paid 60 leaves 40);
            // zero means Liquidado.
            item.Situacao = dDevido > 0
                ? Titulo_Retorno.eSituacao.Parcial
                : Titulo_Retorno.eSituacao.Liquidado;
            if (dDevido > 0)
            {
                item.Avisar(string.Format(
                    "Pagamento parcial: o título continua com {0:N2} em aberto.", dDevido));
            }

            // A boleto issued by another account still liquidates here; only a warning is added.
            sBoleto = drTitulo["tore_boleto_bacc_fkey"] == DBNull.Value
                ? string.Empty : drTitulo["tore_boleto_bacc_fkey"].ToString().Trim();
            if (sBoleto.Length > 0 && sBoleto != Conta_Cobranca_Pkey.Trim())
            {
                item.Avisar(string.Format(
                    "O boleto do título foi emitido por outra conta ({0} {1}). O título foi pago por esta: peça a baixa do boleto no outro banco, para o cliente não pagar duas vezes.",
                    drTitulo["Banco_Boleto"], drTitulo["Conta_Boleto"]));
            }

            // Carries the remainder over to the next line for this title. A Divergente line
            // returns before this point and leaves the balance unchanged.
            dicAberto[item.Tore_Pkey] = dDevido;
        }

        /// <summary>
        /// Sets the situation text and flags for attention any situation other than Liquidado and
        /// the enum's default value. It never clears Atencao.
        /// </summary>
        private static void _Fechar(Titulo_Retorno item)
        {
            item.GridCol_Situacao = Titulo_Retorno.Texto_Situacao(item.Situacao);
            if (item.Situacao != Titulo_Retorno.eSituacao.Liquidado
                && item.Situacao != default(Titulo_Retorno.eSituacao))
            {
                item.Atencao = true;
            }
        }

        /// <summary>
        /// Troca a conta de crédito. A conta sugerida é o padrão, e a tela deixa escolher outra.
        /// </summary>
        public Exception Definir_Conta_Credito(int iConta_ID)
        {
            try
            {
                // Refused after processing, because the money has already been posted to the
                // earlier account.
                if (Processado)
                {
                    return new MensagemInformativa_Exception(
                        "O retorno já foi processado: a conta de crédito não muda mais.");
                }

                clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
                objConta.ID = iConta_ID;
                // A failed load leaves the current choice untouched.
                if (!objConta.Carregar())
                {
                    return new MensagemInformativa_Exception("A conta de crédito escolhida não foi localizada.");
                }

                // Key and ID change together. Classificar does not read them, so no
                // reclassification is needed.
                Conta_Credito_Pkey = objConta.Pkey.Trim();
                Conta_Credito_ID = objConta.ID;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>Conta de crédito escolhida é diferente da que já estava gravada na conta.</summary>
        public bool Conta_Credito_Alterada => _Conta_Credito_Alterada();

        /// <summary>Movimento financeiro já gravado na conta para uma função.</summary>
        public string Movimento_Gravado(string sParametro)
        {
            return _Parametro(sParametro);
        }

        /// <summary>Conta de crédito que já está gravada na conta, convertida com Trim.</summary>
        private string _Conta_Credito_Gravada()
        {
            // Matches the default chosen in Carregar: the suggested account, or the collection
            // account when none was suggested.
            if (!string.IsNullOrWhiteSpace(Conta_Credito_Sugerida_Pkey))
            {
                return Conta_Credito_Sugerida_Pkey.Trim();
            }

            return Conta_Cobranca_Pkey.Trim();
        }

        private bool _Conta_Credito_Alterada()
        {
            // An empty choice never counts as a change; otherwise the trimmed keys are compared.
            return !string.IsNullOrWhiteSpace(Conta_Credito_Pkey)
                && Conta_Credito_Pkey.Trim() != _Conta_Credito_Gravada();
        }

        /// <summary>
        /// Os movimentos em uso que diferem dos já gravados na conta.
        /// Item1 = nome do parâmetro, Item2 = rótulo, Item3 = ID antes, Item4 = ID depois.
        /// </summary>
        private List<Tuple<string, string, string, string>> _Movimentos_Alterados()
        {
            List<Tuple<string, string, string, string>> listAlterados = new List<Tuple<string, string, string, string>>();

            // Compares the trimmed in-use ID with the stored parameter. An empty in-use ID against
            // a stored one also counts as a change, and _Gravar_Parametros would then save it as
            // empty.
            Action<string, string, string> fComparar = (sParametro, sNome, sEm_Uso) =>
            {
                string sNovo = _Parametro(sParametro);
                if ((sEm_Uso ?? string.Empty).Trim() != sNovo)
                {
                    listAlterados.Add(Tuple.Create(sParametro, sNome, sNovo, (sEm_Uso ?? string.Empty).Trim()));
                }
            };

            // These labels also drive _Validar_Movimento: lower-cased 'juros' and 'multa' select
            // the rule for increasing movements, so renaming them changes validation.
            fComparar(cntParametro_Baixa, "Liquidação", Movimento_Baixa_ID);
            fComparar(cntParametro_Juros, "Juros", Movimento_Juros_ID);
            fComparar(cntParametro_Multa, "Multa", Movimento_Multa_ID);
            fComparar(cntParametro_Desconto, "Desconto", Movimento_Desconto_ID);
            fComparar(cntParametro_Abatimento, "Abatimento", Movimento_Abatimento_ID);
            fComparar(cntParametro_Tarifa_Baixa, "Baixa da tarifa", Tarifa.Movimento_Baixa_ID);

            return listAlterados;
        }

        /// <summary>
        /// Lista o que o usuário escolheu mudar e que vai ficar gravado na conta. É o que a tela
        /// mostra e pede confirmação antes de processar.
        /// </summary>
        public Exception Conferir_Alteracoes()
        {
            try
            {
                // Replaced on every call so the list matches the current choices. It also caches
                // the credit account name that Resumo prints.
                Alteracoes = new List<string>();
                myConta_Credito_Nome = _Nome_Conta(Conta_Credito_Pkey);

                foreach (Tuple<string, string, string, string> tupAlteracao in _Movimentos_Alterados())
                {
                    // An empty Item3 means the account had no stored value, which is worded as
                    // newly stored; otherwise the change is shown as before → after.
                    string sDepois = _Nome_Movimento(tupAlteracao.Item4);
                    Alteracoes.Add(tupAlteracao.Item3.Length == 0
                        ? "Movimento de " + tupAlteracao.Item2.ToLower() + ": " + sDepois + " (passa a ficar gravado)"
                        : "Movimento de " + tupAlteracao.Item2.ToLower() + ": " + _Nome_Movimento(tupAlteracao.Item3) + " → " + sDepois);
                }

                if (_Conta_Credito_Alterada())
                {
                    Alteracoes.Add("Conta de crédito: " + _Nome_Conta(_Conta_Credito_Gravada()) + " → " + _Nome_Conta(Conta_Credito_Pkey));
                }

                // Tariff changes are reported as a single generic line, without detail.
                if (Tarifa.Alterada)
                {
                    Alteracoes.Add("Parâmetros da tarifa (lançar como título a pagar, fornecedor, plano de contas, tipo de pagamento ou rateio)");
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private string _Nome_Movimento(string sID)
        {
            // Falls back to the raw ID when the movement type does not load.
            if (string.IsNullOrWhiteSpace(sID))
            {
                return "(nenhum)";
            }
            clsTipo_Movimento_Financeiro objTipo = _Tipo(sID);
            return objTipo != null ? objTipo.Codigo + " - " + objTipo.Nome : sID;
        }

        private string _Nome_Conta(string sPkey)
        {
            if (string.IsNullOrWhiteSpace(sPkey))
            {
                return "(nenhuma)";
            }
            // Each call loads the account from the database; an unknown key is shown as the
            // trimmed key itself.
            clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
            objConta.Pkey = sPkey.Trim();
            return objConta.Carregar()
                ? ("Ag. " + objConta.Agencia.Trim() + " Conta " + objConta.Numero.Trim() + " " + objConta.Titular.Trim()).Trim()
                : sPkey.Trim();
        }

        /// <summary>Totais por situação, para montar a legenda da grade.</summary>
        public string Totais_Situacoes()
        {
            return string.Join("  |  ", Titulos.GroupBy(t =>
            {
                return t.Situacao;
            }).OrderBy(g =>
            {
                // Liquidado comes first, Parcial second, then the rest by enum value. Only the
                // first two show the sum of Liquidacao_Lancar, formatted as currency in the
                // current culture.
                return g.Key == Titulo_Retorno.eSituacao.Liquidado ? 0
                    : g.Key == Titulo_Retorno.eSituacao.Parcial ? 1 : 2 + (int)g.Key;
            }).Select(g => g.Key == Titulo_Retorno.eSituacao.Liquidado || g.Key == Titulo_Retorno.eSituacao.Parcial
                ? string.Format("{0}: {1} ({2:C2})", Titulo_Retorno.Texto_Situacao(g.Key), g.Count(),
                    g.Sum(t =>
                    {
                        return t.Liquidacao_Lancar;
                    }))
                : string.Format("{0}: {1}", Titulo_Retorno.Texto_Situacao(g.Key), g.Count())));
        }

        /// <summary>Texto para a confirmação antes de gravar.</summary>
        public string Resumo()
        {
            // Baixa decides which lines count as posted in the summary, the same test that Validar
            // and Processar use.
            List<Titulo_Retorno> listBaixa = Titulos.Where(t =>
            {
                return t.Baixa;
            }).ToList();
            List<string> listLinhas = new List<string>();

            listLinhas.Add("Retorno da conta " + Conta_Cobranca_Descricao + ".");
            if (listBaixa.Count > 0)
            {
                listLinhas.Add(string.Format(
                    "{0} título(s) recebem baixa, total de {1:C2}",
                    listBaixa.Count,
                    listBaixa.Sum(t =>
                    {
                        return t.Liquidacao_Lancar;
                    }))
                    + (listBaixa.Any(t =>
                    {
                        return t.Situacao == Titulo_Retorno.eSituacao.Parcial;
                    })
                        ? string.Format(", {0} parcial(is)",
                        listBaixa.Count(t =>
                        {
                            return t.Situacao == Titulo_Retorno.eSituacao.Parcial;
                        }))
                        : string.Empty)
                    + ".");
                // myConta_Credito_Nome is empty unless Conferir_Alteracoes ran first.
                listLinhas.Add("Crédito na conta " + myConta_Credito_Nome + ".");
            }
            else
            {
                listLinhas.Add("Nenhum título recebe baixa: as linhas ficam só registradas.");
            }

            int iAtencao = Titulos.Count(t =>
            {
                return t.Atencao;
            });
            if (iAtencao > 0)
            {
                listLinhas.Add(string.Format("{0} linha(s) pedem atenção e não recebem baixa ou recebem com aviso. Confira a grade.", iAtencao));
            }
            if (Tarifa.Tem_Tarifa)
            {
                // Example: tariffs of 10, with 4 already taken from the credit, give one sentence
                // for the 4 posted as settled and one for the 6 left open. With Lancar_Titulo off,
                // only the total is mentioned.
                listLinhas.Add(Tarifa.Lancar_Titulo
                    ? string.Format("Tarifas de {0:C2} viram {1} título(s) a pagar.", Tarifa.Total, Tarifa.Dias.Count)
                        + (Tarifa.Total_Descontado_Credito > 0
                            ? string.Format(" {0:C2} o banco já descontou do crédito e nascem baixados na conta de crédito.", Tarifa.Total_Descontado_Credito)
                            : string.Empty)
                        + (Tarifa.Total_Descontado_Credito < Tarifa.Total
                            ? string.Format(" {0:C2} ficam em aberto, para baixar na conciliação.", Tarifa.Total - Tarifa.Total_Descontado_Credito)
                            : string.Empty)
                    : string.Format("Tarifas de {0:C2} ficam só registradas.", Tarifa.Total));
            }

            // Parameter changes close the text, after a blank line, so they are the last thing
            // shown before confirming.
            if (Alteracoes.Count > 0)
            {
                listLinhas.Add(string.Empty);
                listLinhas.Add("ATENÇÃO, os parâmetros mudam e ficam gravados para os próximos retornos:");
                listLinhas.AddRange(Alteracoes.Select(s =>
                {
                    return "- " + s;
                }));
            }

            return string.Join(Environment.NewLine, listLinhas);
        }

        /// <summary>
        /// Grava os movimentos que diferem dos parâmetros da conta e, quando mudaram, a conta
        /// de crédito e a configuração da tarifa.
        /// </summary>
        private void _Gravar_Parametros(string sUsuario)
        {
            // Each changed movement is saved to its parameter, which is created with a description
            // when it does not exist yet. The value written is the in-use ID.
            foreach (Tuple<string, string, string, string> tupAlteracao in _Movimentos_Alterados())
            {
                clsParametro objParametro = new clsParametro(mySessao, myConexao);
                objParametro.ID = tupAlteracao.Item1;
                if (!objParametro.Carregar())
                {
                    objParametro = new clsParametro(mySessao, myConexao);
                    objParametro.ID = tupAlteracao.Item1;
                    objParametro.Descricao = "Movimento financeiro de " + tupAlteracao.Item2.ToLower() + " do retorno de cobrança";
                }
                objParametro.Valor = tupAlteracao.Item4;
                objParametro.Salvar();
            }

            // grava a conta de crédito e a tarifa na conta de cobrança
            if (_Conta_Credito_Alterada() || Tarifa.Alterada)
            {
                // Sends the whole credit and tariff configuration when either part changed, so an
                // unchanged part is rewritten with its current values.
                Stored_Procedure objProcedure = new Stored_Procedure("sp_Negocios_Retorno_Cobranca_Gravar_Configuracao");
                objProcedure.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, Conta_Cobranca_Pkey);
                objProcedure.Adicionar_Parametro("@bacc_credito_fkey", SqlDbType.Char, (Conta_Credito_Pkey ?? string.Empty).Trim());
                objProcedure.Adicionar_Parametro("@Tarifa_Titulo", SqlDbType.Bit, Tarifa.Lancar_Titulo);
                objProcedure.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, Tarifa.Fornecedor_ID);
                objProcedure.Adicionar_Parametro("@cafl_pkey", SqlDbType.Char, Tarifa.Plano_Contas_ID);
                objProcedure.Adicionar_Parametro("@acpa_pkey", SqlDbType.Char, Tarifa.Tipo_Pagamento_ID);
                objProcedure.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, sUsuario);
                objProcedure.Adicionar_Parametro("@Centros", SqlDbType.VarChar, Tarifa.Centros_Gravacao());
                myConexao.Executar_Stored_Procedure(objProcedure);
            }
        }

        /// <summary>Consistências antes de gravar. Tudo-ou-nada: nada grava se algo falhar aqui.</summary>
        public Exception Validar()
        {
            try
            {
                // Starts from the load blocks; any block ends validation at once with just those
                // messages.
                List<string> listProblemas = new List<string>(Bloqueios);

                if (Arquivo == null)
                {
                    return new MensagemInformativa_Exception("Abra um arquivo de retorno.");
                }
                if (listProblemas.Count > 0)
                {
                    return new MensagemInformativa_Exception(string.Join(Environment.NewLine, listProblemas));
                }

                List<Titulo_Retorno> listBaixa = Titulos.Where(t =>
                {
                    return t.Baixa;
                }).ToList();
                // Movement checks apply only when some line will be posted. Interest, fine,
                // discount and abatement are checked only when some posted line actually carries
                // that amount.
                if (listBaixa.Count > 0)
                {
                    _Validar_Movimento(Movimento_Baixa_ID, "liquidação", true, listProblemas);
                    if (listBaixa.Any(t =>
                    {
                        return t.Juros_Lancar > 0;
                    }))
                    {
                        _Validar_Movimento(Movimento_Juros_ID, "juros", false, listProblemas);
                    }
                    if (listBaixa.Any(t =>
                    {
                        return t.Multa_Lancar > 0;
                    }))
                    {
                        _Validar_Movimento(Movimento_Multa_ID, "multa", false, listProblemas);
                    }
                    if (listBaixa.Any(t =>
                    {
                        return t.Desconto_Lancar > 0;
                    }))
                    {
                        _Validar_Movimento(Movimento_Desconto_ID, "desconto", false, listProblemas);
                    }
                    if (listBaixa.Any(t =>
                    {
                        return t.Abatimento_Lancar > 0;
                    }))
                    {
                        _Validar_Movimento(Movimento_Abatimento_ID, "abatimento", false, listProblemas);
                    }

                    // The credit account must load and must not be restricted to cheques.
                    clsConta_Bancaria objConta = _Conta_Credito();
                    if (objConta == null)
                    {
                        listProblemas.Add("Escolha a conta de crédito (onde o dinheiro do retorno entra).");
                    }
                    else
                    {
                        if (objConta.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Apenas_Cheque)
                        {
                            listProblemas.Add("A conta de crédito aceita apenas cheque. Escolha outra conta de crédito.");
                        }

                        // Each distinct payment date is checked once against the FINANCEIRO period
                        // and against the account's conciliation lock, and the message gives the
                        // number of lines on that date.
                        clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido(mySessao, myConexao);
                        objPeriodo.ID = "FINANCEIRO";
                        objPeriodo.Carregar();

                        foreach (DateTime dData in listBaixa.Select(t =>
                        {
                            return t.Linha.Data_Baixa.Value.Date;
                        }).Distinct().OrderBy(d =>
                        {
                            return d;
                        }))
                        {
                            int iQuantidade = listBaixa.Count(t =>
                            {
                                return t.Linha.Data_Baixa.Value.Date == dData;
                            });
                            if (!objPeriodo.Eh_Data_Permitida(dData))
                            {
                                listProblemas.Add(string.Format(
                                    "{0} liquidação(ões) com data {1:dd/MM/yyyy}, fora do período financeiro permitido ({2:dd/MM/yyyy} a {3:dd/MM/yyyy}).",
                                    iQuantidade, dData, objPeriodo.Data_Inicial, objPeriodo.Data_Final));
                            }
                            if (!objConta.Eh_Data_Permitida_Conciliacao(dData))
                            {
                                listProblemas.Add(string.Format(
                                    "{0} liquidação(ões) com data {1:dd/MM/yyyy}, e a conta de crédito tem movimento bloqueado até {2:dd/MM/yyyy}.",
                                    iQuantidade, dData, objConta.Data_Conciliacao));
                            }
                        }
                    }
                }

                // Tariff checks add their problems to the same list.
                Tarifa.Validar(mySessao, myConexao, myFilial_Cobranca_ID, listProblemas);

                // só os movimentos alterados que têm ID e podem estar inválidos
                foreach (Tuple<string, string, string, string> tupAlteracao in _Movimentos_Alterados().Where(x =>
                {
                    // Changed movements that have an ID are validated again, because they will be
                    // saved for later returns. The liquidation and tariff settlement parameters
                    // use the liquidation rule.
                    return x.Item4.Length > 0;
                }))
                {
                    _Validar_Movimento(tupAlteracao.Item4, tupAlteracao.Item2.ToLower(),
                        tupAlteracao.Item1 == cntParametro_Baixa || tupAlteracao.Item1 == cntParametro_Tarifa_Baixa,
                        listProblemas);
                }

                // a tarifa que o banco já descontou do crédito é baixada na conta de crédito
                if (Tarifa.Lancar_Titulo && Tarifa.Tem_Tarifa && Tarifa.Total_Descontado_Credito > 0)
                {
                    // A tariff settlement movement that is set must meet the liquidation rule; an
                    // empty one is not checked here. A credit account is required in either case.
                    if (!string.IsNullOrWhiteSpace(Tarifa.Movimento_Baixa_ID))
                    {
                        _Validar_Movimento(Tarifa.Movimento_Baixa_ID, "baixa da tarifa", true, listProblemas);
                    }
                    if (_Conta_Credito() == null)
                    {
                        listProblemas.Add("Escolha a conta de crédito: a tarifa já descontada pelo banco é baixada nela.");
                    }
                }

                // Distinct drops repeated messages, for example the same movement failing both as
                // in use and as changed.
                listProblemas = listProblemas.Distinct().ToList();
                if (listProblemas.Count > 0)
                {
                    return new MensagemInformativa_Exception("O retorno não pode ser processado. Nada foi gravado:"
                        + Environment.NewLine + "- " + string.Join(Environment.NewLine + "- ", listProblemas));
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private void _Validar_Movimento(string sID, string sNome, bool bLiquidacao, List<string> listProblemas)
        {
            // Blank, missing, reversal or credit movements are rejected first, with one message
            // each.
            if (string.IsNullOrWhiteSpace(sID))
            {
                listProblemas.Add("Escolha o movimento financeiro de " + sNome + ".");
                return;
            }
            clsTipo_Movimento_Financeiro objTipo = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
            objTipo.ID = sID;
            if (!objTipo.Carregar())
            {
                listProblemas.Add("O movimento financeiro de " + sNome + " (" + sID + ") não foi localizado.");
                return;
            }
            if (objTipo.Movimento_Estorno || objTipo.Movimento_Credito)
            {
                listProblemas.Add("O movimento " + objTipo.Nome + ", escolhido para " + sNome + ", é de estorno ou de crédito e não serve ao retorno.");
                return;
            }
            // A liquidation needs a movement that settles, creates a bank movement and subtracts
            // from the net value.
            if (bLiquidacao)
            {
                if (!objTipo.Movimento_Quitacao || !objTipo.Movimento_Gera_Banco
                    || objTipo.Flag_Valor_Liquido != clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Subtrai)
                {
                    listProblemas.Add("O movimento " + objTipo.Nome + ", escolhido para liquidação, precisa quitar, gerar movimento bancário e reduzir o valor líquido.");
                }
            }
            else
            {
                // Other movements must not settle or create bank movements. Juros and multa must
                // add to the net value and the rest must subtract, and the choice depends on the
                // exact label text.
                bool bAumenta = sNome == "juros" || sNome == "multa";
                clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag eEfeito = bAumenta
                    ? clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Soma
                    : clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Subtrai;
                if (objTipo.Movimento_Gera_Banco || objTipo.Movimento_Quitacao
                    || objTipo.Flag_Valor_Liquido != eEfeito)
                {
                    listProblemas.Add("O movimento " + objTipo.Nome + ", escolhido para " + sNome + ", precisa "
                        + (bAumenta ? "aumentar" : "reduzir") + " o valor líquido, sem quitar e sem gerar movimento bancário.");
                }
            }
        }

        private clsConta_Bancaria _Conta_Credito()
        {
            // Returns null both for an empty choice and for a key that no longer loads, so callers
            // treat both as having no account.
            if (string.IsNullOrWhiteSpace(Conta_Credito_Pkey))
            {
                return null;
            }
            clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
            objConta.Pkey = Conta_Credito_Pkey.Trim();
            return objConta.Carregar() ? objConta : null;
        }

        /// <summary>
        /// Grava o retorno e as baixas. Tudo-ou-nada.
        /// </summary>
        public Exception Processar()
        {
            try
            {
                // A second call after success is refused, so the same object cannot post twice.
                if (Processado)
                {
                    return new MensagemInformativa_Exception(string.Format(
                        "Este retorno já foi processado (arquivo {0}).", Sequencial_Arquivo));
                }

                // Validation runs again here, so anything changed since the last check is still
                // caught before the transaction starts.
                Exception objValidacao = Validar();
                if (objValidacao != null)
                {
                    return objValidacao;
                }

                string sUsuario = string.Empty;
                // A missing session or user records an empty user instead of failing.
                try
                {
                    sUsuario = mySessao?.Usuario?.ID ?? string.Empty;
                }
                catch
                {
                    sUsuario = string.Empty;
                }

                // Tracks whether a transaction is open, so the catch rolls back only what was
                // actually begun.
                bool bTransacao = false;
                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao = true;

                    // The file's sequence number is taken from the account inside the transaction
                    // and appears in the observation and history texts.
                    Stored_Procedure objSequencial = new Stored_Procedure("sp_Negocios_Remessa_Cobranca_Sequencial");
                    objSequencial.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, Conta_Cobranca_Pkey);
                    myConexao.Carregar_Stored_Procedure(objSequencial);
                    long lSequencial = Convert.ToInt64(objSequencial.Retorno_DataSet.Tables[0].Rows[0]["Proximo_Sequencial"]);

                    List<Titulo_Retorno> listBaixa = Titulos.Where(t =>
                    {
                        return t.Baixa;
                    }).ToList();
                    bool bLancar_Tarifa = Tarifa.Lancar_Titulo && Tarifa.Tem_Tarifa;
                    // A lot number is taken only when something will be posted; otherwise 0 is
                    // recorded.
                    int iLote = listBaixa.Count > 0 || bLancar_Tarifa
                        ? clsMovimento_Financeiro_Lote.Pegar_Proximo(myConexao)
                        : 0;

                    Stored_Procedure objGravar = new Stored_Procedure("sp_Negocios_Retorno_Cobranca_Gravar");
                    objGravar.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, Conta_Cobranca_Pkey);
                    objGravar.Adicionar_Parametro("@Sequencial", SqlDbType.BigInt, lSequencial);
                    objGravar.Adicionar_Parametro("@cuse_pkey", SqlDbType.VarChar, sUsuario);
                    objGravar.Adicionar_Parametro("@Arquivo", SqlDbType.VarBinary, Arquivo.Conteudo);
                    objGravar.Adicionar_Parametro("@Hash", SqlDbType.VarBinary, Arquivo.Hash);
                    objGravar.Adicionar_Parametro("@Lote", SqlDbType.Int, iLote);
                    objGravar.Adicionar_Parametro("@bacc_credito_fkey", SqlDbType.Char,
                        (object)NullIfEmpty(Conta_Credito_Pkey) ?? DBNull.Value);
                    objGravar.Adicionar_Parametro("@Nome_Arquivo", SqlDbType.VarChar, Nome_Arquivo);
                    // The new return's key comes back as an output value and links each line's
                    // record to it.
                    objGravar.Adicionar_Parametro_Retorno("@cnfi_pkey", SqlDbType.Char, 25);
                    myConexao.Executar_Stored_Procedure(objGravar);
                    string sRetorno_ID = objGravar.Retorno_Valor.ToString();

                    // cada linha com título é gravada dentro desta transação
                    foreach (Titulo_Retorno item in Titulos.Where(t =>
                    {
                        return t.Situacao != Titulo_Retorno.eSituacao.Nao_Achado;
                    }))
                    {
                        // Every matched line is recorded, whether posted or not; lines that
                        // matched no title are not recorded.
                        _Gravar_Titulo(sRetorno_ID, item);
                    }

                    // Validar required a loadable credit account whenever something is posted to
                    // it. Dates come from the server clock.
                    clsConta_Bancaria objConta = _Conta_Credito();
                    DateTime dHoje = myConexao.Pegar_Data_Servidor().Date;

                    if (listBaixa.Count > 0)
                    {
                        // Movement types are loaded once and shared by every line. A null type
                        // with a positive amount makes _Movimentar_Sem_Banco throw, which rolls
                        // everything back.
                        clsTipo_Movimento_Financeiro objBaixa = _Tipo(Movimento_Baixa_ID);
                        clsTipo_Movimento_Financeiro objJuros = _Tipo(Movimento_Juros_ID);
                        clsTipo_Movimento_Financeiro objMulta = _Tipo(Movimento_Multa_ID);
                        clsTipo_Movimento_Financeiro objDesconto = _Tipo(Movimento_Desconto_ID);
                        clsTipo_Movimento_Financeiro objAbatimento = _Tipo(Movimento_Abatimento_ID);
                        string sObservacoes = string.Format("Retorno CNAB {0}", lSequencial)
                            + (Nome_Arquivo.Length > 0 ? " (" + Nome_Arquivo + ")" : string.Empty);

                        // An exception while posting any title stops the loop and rolls back all
                        // titles posted before it.
                        foreach (Titulo_Retorno item in listBaixa)
                        {
                            _Baixar(item, objConta, dHoje, lSequencial, sObservacoes, iLote,
                                objBaixa, objJuros, objMulta, objDesconto, objAbatimento);
                        }
                    }

                    // a tarifa que o banco já descontou do crédito é baixada na conta de crédito
                    bool bTarifa_Descontada = bLancar_Tarifa && Tarifa.Total_Descontado_Credito > 0;
                    // The tariff settlement type is passed only when some tariff was already taken
                    // from the credit.
                    Tarifa.Gravar(mySessao, myConexao, myFilial_Cobranca_ID, lSequencial, Nome_Arquivo,
                        Conta_Cobranca_Descricao, iLote, objConta,
                        bTarifa_Descontada ? _Tipo(Tarifa.Movimento_Baixa_ID) : null, dHoje);

                    // saldo da conta de crédito a partir da menor data lançada, inclusive as
                    // tarifas já descontadas do crédito
                    List<DateTime> listDatas = listBaixa.Select(t =>
                    {
                        return t.Linha.Data_Baixa.Value.Date;
                    }).ToList();
                    // Tariff days with a value taken from the credit also count toward the
                    // earliest date to recalculate from.
                    if (bTarifa_Descontada)
                    {
                        listDatas.AddRange(Tarifa.Dias.Where(d =>
                        {
                            return d.Valor_Descontado_Credito > 0;
                        }).Select(d =>
                        {
                            return d.Data;
                        }));
                    }
                    if (listDatas.Count > 0)
                    {
                        // Example: payments on days 3 and 7 plus a discounted tariff on day 1
                        // recalculate the balance from day 1.
                        objConta.Recalcular_Saldo(listDatas.Min());
                    }

                    // Parameters are saved inside the same transaction, so a rollback discards
                    // them too.
                    _Gravar_Parametros(sUsuario);

                    // The public result properties are set only after the commit, so a failure
                    // leaves Processado false and allows another attempt.
                    myConexao.Transacao_Commit(false);
                    bTransacao = false;

                    Retorno_ID = sRetorno_ID;
                    Sequencial_Arquivo = lSequencial;
                    Lote = iLote;
                    Processado = true;
                }
                catch
                {
                    // Rolls back, then rethrows; the outer catch turns the error into the return
                    // value.
                    if (bTransacao)
                    {
                        myConexao.Transacao_Rollback();
                    }
                    throw;
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private static string NullIfEmpty(string s)
        {
            // A blank value becomes null, so the caller can send DBNull instead of spaces.
            return string.IsNullOrWhiteSpace(s) ? null : s.Trim();
        }

        private clsTipo_Movimento_Financeiro _Tipo(string sID)
        {
            // Returns null for a blank ID or one that does not load.
            if (string.IsNullOrWhiteSpace(sID))
            {
                return null;
            }
            clsTipo_Movimento_Financeiro objTipo = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
            objTipo.ID = sID;
            return objTipo.Carregar() ? objTipo : null;
        }

        /// <summary>Gravação do título dentro da transação já aberta.</summary>
        private void _Gravar_Titulo(string sRetorno_ID, Titulo_Retorno item)
        {
            // Stores the file values, not the planned amounts, so the record keeps what the bank
            // sent even when a discount or abatement was not posted.
            Linha_Retorno objLinha = item.Linha;

            Stored_Procedure objProcedure = new Stored_Procedure("sp_Negocios_Retorno_Cobranca_Gravar_Titulo");
            objProcedure.Adicionar_Parametro("@cnfi_pkey", SqlDbType.Char, sRetorno_ID);
            objProcedure.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, item.Tore_Pkey);
            objProcedure.Adicionar_Parametro("@barv_pkey", SqlDbType.Char, item.Barv_Pkey);
            objProcedure.Adicionar_Parametro("@Valor_Pago", SqlDbType.Decimal, objLinha.Valor_Pago);
            objProcedure.Adicionar_Parametro("@Juros", SqlDbType.Decimal, objLinha.Juros);
            objProcedure.Adicionar_Parametro("@Multa", SqlDbType.Decimal, objLinha.Multa);
            objProcedure.Adicionar_Parametro("@Desconto", SqlDbType.Decimal, objLinha.Desconto);
            objProcedure.Adicionar_Parametro("@Abatimento", SqlDbType.Decimal, objLinha.Abatimento);
            objProcedure.Adicionar_Parametro("@Tarifa", SqlDbType.Decimal, objLinha.Tarifa);
            objProcedure.Adicionar_Parametro("@Outras", SqlDbType.Decimal, objLinha.Outras_Despesas);
            // Missing dates are sent as DBNull.
            objProcedure.Adicionar_Parametro("@Data_Pagamento", SqlDbType.DateTime, (object)objLinha.Data_Baixa ?? DBNull.Value);
            objProcedure.Adicionar_Parametro("@Data_Ocorrencia", SqlDbType.DateTime, (object)objLinha.Data_Ocorrencia ?? DBNull.Value);
            objProcedure.Adicionar_Parametro("@Descricao_Banco", SqlDbType.VarChar, item.Descricao_Banco);
            // The nosso número is cut to 20 characters and the warning to 500 before sending.
            objProcedure.Adicionar_Parametro("@Nosso_Numero", SqlDbType.Char,
                objLinha.Nosso_Numero.Length > 20 ? objLinha.Nosso_Numero.Substring(0, 20) : objLinha.Nosso_Numero);
            // The enum's numeric value is stored.
            objProcedure.Adicionar_Parametro("@Situacao", SqlDbType.TinyInt, (int)item.Situacao);
            objProcedure.Adicionar_Parametro("@Aviso", SqlDbType.VarChar,
                item.GridCol_Aviso.Length > 500 ? item.GridCol_Aviso.Substring(0, 500) : item.GridCol_Aviso);
            myConexao.Executar_Stored_Procedure(objProcedure);
        }

        /// <summary>
        /// Baixa um título pelo próprio financeiro, com juros, multa, desconto e abatimento
        /// lançados antes da liquidação.
        /// </summary>
        private void _Baixar(Titulo_Retorno item, clsConta_Bancaria objConta, DateTime dHoje, long lSequencial, string sObservacoes, int iLote,
            clsTipo_Movimento_Financeiro objBaixa, clsTipo_Movimento_Financeiro objJuros, clsTipo_Movimento_Financeiro objMulta,
            clsTipo_Movimento_Financeiro objDesconto, clsTipo_Movimento_Financeiro objAbatimento)
        {
            // The title is loaded again inside the transaction. If it has disappeared since the
            // file was opened, the exception rolls back the whole return.
            clsTitulo_Receber objTitulo = new clsTitulo_Receber(mySessao, myConexao);
            objTitulo.Pkey = item.Tore_Pkey;
            if (!objTitulo.Carregar())
            {
                throw new MensagemInformativa_Exception(
                    "O título " + item.GridCol_Documento + " não foi localizado. Pode ter sido excluído depois de o arquivo ser aberto. Nada foi gravado.");
            }

            // Every movement of the title uses the payment date from the file, not today's date.
            DateTime dData = item.Linha.Data_Baixa.Value.Date;

            // os movimentos extras do título vão com a mesma data e o mesmo lote da baixa
            _Movimentar_Sem_Banco(objTitulo, objJuros, dData, item.Juros_Lancar, sObservacoes, iLote);
            // Interest and fine are posted before discount and abatement, and all four before the
            // liquidation; zero amounts are skipped.
            _Movimentar_Sem_Banco(objTitulo, objMulta, dData, item.Multa_Lancar, sObservacoes, iLote);
            _Movimentar_Sem_Banco(objTitulo, objDesconto, dData, item.Desconto_Lancar, sObservacoes, iLote);
            _Movimentar_Sem_Banco(objTitulo, objAbatimento, dData, item.Abatimento_Lancar, sObservacoes, iLote);

            // o histórico vai para o extrato e fica limitado ao tamanho dele
            string sHistorico = string.Format("RETORNO CNAB {0} DOCTO [{1}] DE [{2}-{3}]",
                lSequencial, item.GridCol_Documento, item.Cliente_Codigo, item.Cliente_Razao_Social);
            // Cut to cntTamanho_Historico_Extrato characters.
            if (sHistorico.Length > cntTamanho_Historico_Extrato)
            {
                sHistorico = sHistorico.Substring(0, cntTamanho_Historico_Extrato);
            }

            // The liquidation goes to the credit account on the file's payment date. The flag
            // passed after Tipo_Pagamento is true only when that date is not after the server
            // date.
            objTitulo.Movimentar(objBaixa, dData, item.Liquidacao_Lancar,
                sObservacoes, objConta, dData, null, sHistorico, item.GridCol_Documento,
                objTitulo.Tipo_Pagamento, dData <= dHoje, false, null, iLote, string.Empty);
        }

        /// <summary>Baixa de um movimento extra (juros, multa) sem criar movimento bancário.</summary>
        private static void _Movimentar_Sem_Banco(clsTitulo_Receber objTitulo, clsTipo_Movimento_Financeiro objTipo,
            DateTime dData, decimal dValor, string sObservacoes, int iLote)
        {
            // Nothing is posted for zero or negative values, so a missing type only matters when
            // there is an amount.
            if (dValor <= 0)
            {
                return;
            }
            if (objTipo == null)
            {
                throw new MensagemInformativa_Exception(
                    "Movimento financeiro do retorno não configurado. Nada foi gravado.");
            }
            // Passes no account and DateTime.MinValue as the bank date, in line with posting
            // without a bank movement.
            objTitulo.Movimentar(objTipo, dData, dValor, sObservacoes, null, DateTime.MinValue, null, string.Empty,
                string.Empty, objTitulo.Tipo_Pagamento, false, false, null, iLote, string.Empty);
        }
    }
}
