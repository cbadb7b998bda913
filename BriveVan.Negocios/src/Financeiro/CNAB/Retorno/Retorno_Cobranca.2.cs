/*
 * Reads a bank collection return file (CNAB), matches each line to a receivable title, and
 * prepares a review grid. If the operator confirms, it writes the return and posts the payments in
 * one database transaction. The calls run in a set order: Carregar loads and classifies the file,
 * Definir_Conta_Credito and the public movement IDs may then be changed, Conferir_Alteracoes lists
 * what differs from the stored settings, Resumo and Totais_Situacoes build the screen text, and
 * Processar validates and writes. Classificar and _Classificar_Liquidacao share a running
 * open-balance dictionary, so two liquidations of the same title in one file cannot pay more than
 * was open. Fee lines are delegated to Tarifa_Retorno, which receives the classified titles and
 * writes its own entries inside the same transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.CNAB.Retorno
{
    /// <summary>
    /// Orquestra o retorno de cobrança: lê o arquivo, identifica a conta de cobrança, liga cada linha ao título e grava.
    /// Todo o retorno de um arquivo é uma transação só: os títulos e o dinheiro entram juntos, ou não entra nada.
    /// </summary>
    public class Retorno_Cobranca : ClasseBaseConexao
    {
        #region Parâmetros

        /// <summary>Parâmetro do movimento financeiro de liquidação do retorno.</summary>
        public const string cntParametro_Baixa = "CNAB_MOFI_BAIXA";

        /// <summary>Parâmetro do movimento financeiro de juros do retorno.</summary>
        public const string cntParametro_Juros = "CNAB_MOFI_JUROS";

        /// <summary>Parâmetro do movimento financeiro de multa do retorno.</summary>
        public const string cntParametro_Multa = "CNAB_MOFI_MULTA";

        /// <summary>Parâmetro do movimento financeiro de desconto do retorno.</summary>
        public const string cntParametro_Desconto = "CNAB_MOFI_DESCONTO";

        /// <summary>Parâmetro do movimento financeiro de abatimento do retorno.</summary>
        public const string cntParametro_Abatimento = "CNAB_MOFI_ABATIMENTO";

        /// <summary>Parâmetro do movimento financeiro de baixa da tarifa do retorno.</summary>
        public const string cntParametro_Tarifa_Baixa = "CNAB_MOFI_TARIFA_BAIXA";

        /// <summary>
        /// General discount movement parameter; Carregar falls back to it when the return-specific
        /// discount parameter is blank.
        /// </summary>
        private const string cntParametro_Desconto_Geral = "FINA_MOFI_DESCONTO";

        /// <summary>
        /// Bank statement history text is cut to this many characters before _Baixar posts the
        /// liquidation.
        /// </summary>
        private const int cntTamanho_Historico_Extrato = 255;

        #endregion

        #region Propriedades

        /// <summary>Arquivo lido.</summary>
        public Arquivo_Retorno Arquivo { get; private set; } = null;

        /// <summary>Caminho do arquivo aberto, para mostrar na tela.</summary>
        public string Nome_Arquivo { get; private set; } = string.Empty;

        /// <summary>Resultado da identificação da conta de cobrança.</summary>
        public Identificacao_Conta.Resultado Identificacao { get; private set; } = null;

        /// <summary>Conta de cobrança (bacc_pkey).</summary>
        public string Conta_Cobranca_Pkey { get; private set; } = string.Empty;

        /// <summary>Descrição da conta de cobrança.</summary>
        public string Conta_Cobranca_Descricao { get; private set; } = string.Empty;

        /// <summary>Conta onde o dinheiro entra; a da identificação, ou a escolhida na conferência.</summary>
        public string Conta_Credito_Pkey { get; set; } = string.Empty;

        /// <summary>Conta de crédito proposta na identificação; a diferença para a atual é alteração de parâmetro.</summary>
        public string Conta_Credito_Sugerida_Pkey { get; private set; } = string.Empty;

        /// <summary>ID da conta de crédito, para a baixa em banco.</summary>
        public int Conta_Credito_ID { get; private set; } = int.MinValue;

        /// <summary>ID do movimento financeiro configurado na baixa do título.</summary>
        public string Movimento_Baixa_ID { get; set; } = string.Empty;

        /// <summary>ID do movimento financeiro configurado nos juros.</summary>
        public string Movimento_Juros_ID { get; set; } = string.Empty;

        /// <summary>ID do movimento financeiro configurado para a multa.</summary>
        public string Movimento_Multa_ID { get; set; } = string.Empty;

        /// <summary>ID do movimento financeiro configurado para o desconto.</summary>
        public string Movimento_Desconto_ID { get; set; } = string.Empty;

        /// <summary>ID do movimento financeiro configurado para o abatimento.</summary>
        public string Movimento_Abatimento_ID { get; set; } = string.Empty;

        /// <summary>Parâmetros que valem para a conta, como são gravados.</summary>
        public Dictionary<string, string> Parametros_Gravados { get; private set; } = new Dictionary<string, string>();

        /// <summary>Uma linha por título do retorno, para a grade de conferência.</summary>
        public List<Titulo_Retorno> Titulos { get; private set; } = new List<Titulo_Retorno>();

        /// <summary>Tarifas cobradas pelo banco, para a aba de conferência.</summary>
        public Tarifa_Retorno Tarifa { get; private set; } = new Tarifa_Retorno();

        /// <summary>Bloqueios que impedem o processamento, na mensagem que vai para o operador.</summary>
        public List<string> Bloqueios { get; private set; } = new List<string>();

        /// <summary>ID do retorno gravado (preenchido depois de processar).</summary>
        public string Retorno_ID { get; private set; } = string.Empty;

        /// <summary>Número sequencial do retorno gravado.</summary>
        public long Sequencial_Arquivo { get; private set; } = 0;

        /// <summary>Lote dos movimentos financeiros gerados.</summary>
        public int Lote { get; private set; } = 0;

        /// <summary>Indica se o retorno já foi processado e gravado.</summary>
        public bool Processado { get; private set; } = false;

        #endregion

        /// <summary>
        /// Title rows returned by the load procedure (table 1), keyed later by tore_pkey;
        /// tore_valu_liqu is read as the amount still open. Null until Carregar gets past account
        /// identification, and Classificar does nothing while it is null.
        /// </summary>
        private DataTable myTitulos = null;

        /// <summary>
        /// Occurrence codes for the bank (table 2), with the barv_Quit, barv_Reje and barv_Rotina
        /// flags that decide how each line is classified.
        /// </summary>
        private DataTable myOcorrencias = null;

        /// <summary>
        /// File line number to resolved tore_pkey, filled by _Resolver_Titulos; lines with no match
        /// have no entry.
        /// </summary>
        private Dictionary<int, string> myTitulo_Linha = new Dictionary<int, string>();

        /// <summary>
        /// Line numbers whose title was found by nosso número because the bank sent no company
        /// identification; Classificar adds an information note to these lines.
        /// </summary>
        private HashSet<int> myPor_Nosso_Numero = new HashSet<int>();

        /// <summary>
        /// Line numbers where nosso número plus value matched more than one title, so none was
        /// chosen; Classificar gives these lines a specific warning.
        /// </summary>
        private HashSet<int> myAmbiguas = new HashSet<int>();

        /// <summary>
        /// Branch of the collection account, loaded at the end of Carregar and passed to
        /// Tarifa.Validar and Tarifa.Gravar.
        /// </summary>
        private string myFilial_Cobranca_ID = string.Empty;

        /// <summary>
        /// Display name of the credit account. Only Conferir_Alteracoes sets it, and Resumo prints
        /// it, so Resumo shows a blank name until Conferir_Alteracoes has run.
        /// </summary>
        private string myConta_Credito_Nome = string.Empty;

        /// <summary>Alterações de parâmetro do usuário que precisam ser conferidas na tela antes de o retorno ser processado.</summary>
        public List<string> Alteracoes { get; private set; } = new List<string>();

        #region Construtores

        /// <summary>Construtor básico.</summary>
        public Retorno_Cobranca(clsSessao objSessao) : base(objSessao) { }

        /// <summary>Construtor com conexão em SqlClient.</summary>
        public Retorno_Cobranca(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>Construtor com conexão em SqlClient.</summary>
        public Retorno_Cobranca(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Carga

        /// <summary>
        /// Lê o arquivo, identifica a conta de cobrança e resolve o título de cada linha.
        /// </summary>
        /// <param name="bConteudo">Conteúdo do arquivo.</param>
        /// <param name="sNome_Arquivo">Nome/caminho do arquivo, para mostrar na tela.</param>
        /// <returns>Null se deu certo, ou erro técnico.</returns>
        public Exception Carregar(byte[] bConteudo, string sNome_Arquivo)
        {
            Stored_Procedure objSP;
            DataSet dsRetorno;
            clsConta_Bancaria objConta;

            try
            {
                // Every step below runs stored procedures on myConexao, so a closed or missing
                // connection is reported as an informative message, not as an exception.
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open) return new MensagemInformativa_Exception("Não há conexão aberta para ler o retorno.");

                Nome_Arquivo = sNome_Arquivo ?? string.Empty;

                // The parsed file replaces any earlier one. The lists below are cleared so that
                // loading a second file does not keep the first file's blocks or grid rows.
                Arquivo = Leitor_Retorno.Ler(bConteudo);

                Titulos.Clear();
                Bloqueios.Clear();

                // An unknown layout, or a file with no lines but with parse warnings, cannot be
                // matched to an account. The warnings become the blocks without a prefix, and
                // loading stops with Arquivo set but without titles.
                if (Arquivo.Leiaute == Leitor.eLeiaute.Desconhecido || (Arquivo.Linhas.Count == 0 && Arquivo.Avisos.Count > 0))
                {
                    Bloqueios.AddRange(Arquivo.Avisos);

                    return null;
                }

                // Warnings on a file that did parse still block processing, and the "Arquivo: "
                // prefix tells them apart from other blocks.
                foreach (var sAviso in Arquivo.Avisos)
                {
                    Bloqueios.Add("Arquivo: " + sAviso);
                }

                // Table 0 and table 1 of this procedure hold the candidate accounts for the file's
                // bank code; Identificacao_Conta picks the collection account from them and the
                // file header.
                objSP = new Stored_Procedure("sp_Negocios_Retorno_Cobranca_Contas");
                objSP.Adicionar_Parametro("@bank_code", SqlDbType.Char, Arquivo.Banco, false);

                myConexao.Carregar_Stored_Procedure(objSP);

                Identificacao = Identificacao_Conta.Identificar(Arquivo, objSP.Retorno_DataSet.Tables[0], objSP.Retorno_DataSet.Tables[1]);

                // An empty Conta_ID means no account could be identified; its Motivo becomes the
                // only block and the load stops here.
                if (Identificacao.Conta_ID.Length == 0)
                {
                    Bloqueios.Add(Identificacao.Motivo);

                    return null;
                }

                Conta_Cobranca_Pkey = Identificacao.Conta_ID;

                // Parameters are added in two steps, because @Titulos needs the title keys that
                // _Resolver_Titulos finds first.
                objSP = new Stored_Procedure("sp_Negocios_Retorno_Cobranca_Carregar");
                objSP.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, Conta_Cobranca_Pkey, false);
                objSP.Adicionar_Parametro("@Tipo_CNAB", SqlDbType.Char, Arquivo.Leiaute.ToString(), false);

                _Resolver_Titulos();

                // Resolved title keys, without repeats, joined with '|' so that a single call
                // loads every title the file refers to. When no line was resolved this is an empty
                // string.
                objSP.Adicionar_Parametro("@Titulos", SqlDbType.VarChar, string.Join("|", myTitulo_Linha.Values.Distinct()), false);
                objSP.Adicionar_Parametro("@Hash", SqlDbType.VarBinary, Arquivo.Hash, false);
                // The hash and the first 240 bytes of the file are sent so the procedure can find
                // earlier returns of the same file (table 3).
                objSP.Adicionar_Parametro("@Inicio", SqlDbType.VarBinary, Arquivo.Conteudo.Take(240).ToArray(), false);

                myConexao.Carregar_Stored_Procedure(objSP);

                dsRetorno = objSP.Retorno_DataSet;

                // Falls back to the account key when table 0 has no description row.
                Conta_Cobranca_Descricao = dsRetorno.Tables[0].Rows.Count > 0 ? dsRetorno.Tables[0].Rows[0]["Descricao"].ToString() : Conta_Cobranca_Pkey;

                myTitulos = dsRetorno.Tables[1];
                myOcorrencias = dsRetorno.Tables[2];

                // Table 3 lists earlier returns. A row with null content counts as a repeat.
                // Otherwise the stored bytes, with trailing nulls removed, must match this file
                // byte for byte. The first match adds one block and the loop stops.
                foreach (DataRow drArquivo in dsRetorno.Tables[3].Rows)
                {
                    bool bIgual = drArquivo["Conteudo"] == DBNull.Value || Arquivo_CNAB.Remover_Nulos_Fim((byte[])drArquivo["Conteudo"]).SequenceEqual(Arquivo.Conteudo);

                    if (bIgual)
                    {
                        Bloqueios.Add(string.Format("Este arquivo já foi processado em {0:dd/MM/yyyy HH:mm}, na conta {1}. Processar de novo baixaria os títulos em dobro.",
                                                    Convert.ToDateTime(drArquivo["cnfi_Date"]), drArquivo["Conta"]));
                        break;
                    }
                }

                // The suggested credit account starts as the collection account itself and is
                // replaced by the stored bacr_bacc_credito_fkey in table 4 when one exists. The
                // current choice starts out equal to the suggestion, so no change shows until the
                // operator picks another account.
                Conta_Credito_Sugerida_Pkey = Conta_Cobranca_Pkey;

                if (dsRetorno.Tables[4].Rows.Count > 0 && dsRetorno.Tables[4].Rows[0]["bacr_bacc_credito_fkey"] != DBNull.Value) Conta_Credito_Sugerida_Pkey = dsRetorno.Tables[4].Rows[0]["bacr_bacc_credito_fkey"].ToString();

                Conta_Credito_Pkey = Conta_Credito_Sugerida_Pkey;

                objConta = new clsConta_Bancaria(mySessao, myConexao);
                objConta.Pkey = Conta_Credito_Pkey.Trim();
                // int.MinValue marks a credit account key that could not be loaded.
                Conta_Credito_ID = objConta.Carregar() ? objConta.ID : int.MinValue;

                // Stored parameter values are trimmed here, so the comparison in
                // _Movimentos_Alterados against trimmed screen values matches exactly. A repeated
                // Parametro name in table 5 makes ToDictionary throw, and the exception is
                // returned.
                Parametros_Gravados = dsRetorno.Tables[5].Rows.Cast<DataRow>().ToDictionary(r => r["Parametro"].ToString(), r => r["Valor"].ToString().Trim());

                Movimento_Baixa_ID = _Parametro(cntParametro_Baixa);
                Movimento_Juros_ID = _Parametro(cntParametro_Juros);
                Movimento_Multa_ID = _Parametro(cntParametro_Multa);
                Movimento_Desconto_ID = _Parametro(cntParametro_Desconto);
                // Discount falls back to the general discount movement, and abatement falls back
                // to whatever discount ended up as. These fallback values then differ from the
                // blank stored parameters, so _Movimentos_Alterados reports them as changes.
                if (Movimento_Desconto_ID.Length == 0) Movimento_Desconto_ID = _Parametro(cntParametro_Desconto_Geral);
                Movimento_Abatimento_ID = _Parametro(cntParametro_Abatimento);
                if (Movimento_Abatimento_ID.Length == 0) Movimento_Abatimento_ID = Movimento_Desconto_ID;

                // The fee's baixa movement must be set before Tarifa.Carregar reads the fee
                // configuration and fee tables 6 and 7.
                Tarifa.Movimento_Baixa_ID = _Parametro(cntParametro_Tarifa_Baixa);
                Tarifa.Carregar(dsRetorno.Tables[4], dsRetorno.Tables[6], dsRetorno.Tables[7]);
                // This needs myTitulos and myTitulo_Linha already filled, since it skips fee lines
                // whose title was loaded.
                _Carregar_Retornos_Anteriores();

                objConta = new clsConta_Bancaria(mySessao, myConexao);
                objConta.Pkey = Conta_Cobranca_Pkey.Trim();
                myFilial_Cobranca_ID = objConta.Carregar() ? objConta.Filial_ID : string.Empty;

                // Classificar runs last, because it needs titles, occurrences, movement IDs (for
                // discount and abatement) and the collection key (for the other-account boleto
                // warning).
                Classificar();

                return null;
            }
            catch (Exception objExcecao)
            {
                // Errors are returned, not thrown. Properties set before the failure keep their
                // new values.
                return objExcecao;
            }
        }

        /// <summary>Traz os retornos anteriores da conta de cobrança desde a data mais antiga das tarifas de boleto sem título.</summary>
        private void _Carregar_Retornos_Anteriores()
        {
            // Keys of titles loaded for this file. A fee line whose resolved key is among them
            // belongs to a known title and does not trigger the earlier-returns lookup.
            HashSet<string> setTitulos = new HashSet<string>(myTitulos.Rows.Cast<DataRow>().Select(r => r["tore_pkey"].ToString().Trim()));
            // Resolved title key for a line, or an empty string when the line was not resolved.
            Func<Linha_Retorno, string> fTitulo = l => myTitulo_Linha.TryGetValue(l.Numero_Linha, out string sPkey) ? sPkey : string.Empty;
            // Date of each fee line that Tarifa_Retorno treats as a boleto with no title: the
            // occurrence date, or else the payment date, without the time. Lines with neither date
            // drop out.
            List<DateTime> listDatas = Arquivo.Linhas.Where(l => l.Tarifa > decimal.Zero && !setTitulos.Contains(fTitulo(l)) && Tarifa_Retorno.Eh_Boleto_Sem_Titulo(l))
                                                     .Select(l => (DateTime?) (l.Data_Ocorrencia ?? l.Data_Baixa))
                                                     .Where(d => d.HasValue)
                                                     .Select(d => d.Value.Date)
                                                     .ToList();

            // With no such dates, Tarifa still gets an empty list, so fee data from an earlier
            // load is not reused.
            if (listDatas.Count == 0)
            {
                Tarifa.Carregar_Anteriores(new List<byte[]>());

                return;
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Retorno_Cobranca_Anteriores");
            objSP.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, Conta_Cobranca_Pkey, false);
            // The earliest date limits how far back the earlier returns of this account are read.
            objSP.Adicionar_Parametro("@Desde", SqlDbType.DateTime, listDatas.Min(), false);

            myConexao.Carregar_Stored_Procedure(objSP);

            // Raw content of each earlier return file; rows with null content are skipped.
            Tarifa.Carregar_Anteriores(objSP.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>().Where(r => r["Conteudo"] != DBNull.Value).Select(r => (byte[])r["Conteudo"]));
        }

        /// <summary>
        /// Identifica o título de cada linha pela identificação da empresa devolvida pelo banco e, se ela veio zerada,
        /// pelo nosso número e pelo valor do título.
        /// </summary>
        private void _Resolver_Titulos()
        {
            // All three lookups are rebuilt from scratch for every file.
            myTitulo_Linha.Clear();
            myPor_Nosso_Numero.Clear();
            myAmbiguas.Clear();

            // ';' and '|' separate fields and lines in the packed parameter below, so they are
            // removed from the bank text along with '.', then the result is trimmed.
            Func<string, string> fLimpar = s => new string((s ?? string.Empty).Where(c => c != ';' && c != '|' && c != '.').ToArray()).Trim();

            List<string> listLinhas = Arquivo.Linhas.Where(l => l.Identificacao_Empresa.Length > 0 || l.Nosso_Numero.Length > 0)
                                                     .Select(l => string.Format("{0};{1};{2};{3}", l.Numero_Linha, fLimpar(l.Identificacao_Empresa), fLimpar(l.Nosso_Numero), decimal.Truncate(l.Valor_Titulo * 100)))
                                                     .ToList();

            // With no line to look up, the procedure is not called and every line stays
            // unresolved.
            if (listLinhas.Count == 0) return;

            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Retorno_Cobranca_Resolver_Titulos");
            objSP.Adicionar_Parametro("@Linhas", SqlDbType.VarChar, string.Join("|", listLinhas), false);

            myConexao.Carregar_Stored_Procedure(objSP);

            // One result row per line sent: tore_pkey is null when no title matched, and two flags
            // record a match by nosso número and an ambiguous match.
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                int iLinha = Convert.ToInt32(dr["Linha"]);

                // The key is trimmed, because the same trimmed form is used to key the title rows
                // in Classificar and _Carregar_Retornos_Anteriores.
                if (dr["tore_pkey"] != DBNull.Value) myTitulo_Linha[iLinha] = dr["tore_pkey"].ToString().Trim();
                if (Convert.ToBoolean(dr["Por_Nosso_Numero"])) myPor_Nosso_Numero.Add(iLinha);
                if (Convert.ToBoolean(dr["Ambiguo"])) myAmbiguas.Add(iLinha);
            }
        }

        /// <summary>
        /// Stored parameter value, or an empty string when the parameter is not stored for this
        /// account.
        /// </summary>
        private string _Parametro(string sNome) => Parametros_Gravados.TryGetValue(sNome, out string sValor) ? sValor : string.Empty;

        /// <summary>Classifica cada linha contra o título resolvido e monta o texto da grade de conferência.</summary>
        public void Classificar()
        {
            // Public so the screen can run it again; each call rebuilds the whole grid from the
            // loaded data.
            Titulos.Clear();

            // Before a successful Carregar there is nothing to classify, and the grid stays empty.
            if (Arquivo == null || myTitulos == null) return;

            // The title query must return each tore_pkey once; a repeated key makes ToDictionary
            // throw.
            var dicTitulos = myTitulos.Rows.Cast<DataRow>().ToDictionary(r => r["tore_pkey"].ToString().Trim(), r => r);
            // Running open amount per title. _Classificar_Liquidacao lowers it after each
            // liquidation, so later lines of the same title see what is left.
            var dicAberto = dicTitulos.ToDictionary(k => k.Key, k => Convert.ToDecimal(k.Value["tore_valu_liqu"]));
            // When a bank code is registered more than once, the first row wins.
            var dicOcorrencias = myOcorrencias.Rows.Cast<DataRow>().GroupBy(r => r["barv_Code"].ToString().Trim()).ToDictionary(g => g.Key, g => g.First());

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

                // An unregistered occurrence code leaves drOcorrencia null. That code gets only
                // the raw code in the grid text and is classified as an unknown occurrence below.
                dicOcorrencias.TryGetValue(objLinha.Codigo_Ocorrencia, out DataRow drOcorrencia);
                // Only registered occurrences marked barv_Quit count as liquidating.
                item.Ocorrencia_Liquida = drOcorrencia != null && Convert.ToBoolean(drOcorrencia["barv_Quit"]);
                item.GridCol_Ocorrencia = objLinha.Codigo_Ocorrencia + (drOcorrencia != null ? " - " + drOcorrencia["barv_Desc"]?.ToString() : string.Empty);
                // Descricao_Banco is the text written with the line in _Gravar_Titulo, with the
                // motive codes added when there are any.
                item.Descricao_Banco = item.GridCol_Ocorrencia + (item.GridCol_Motivos.Length > 0 ? " (motivos " + item.GridCol_Motivos + ")" : string.Empty);

                // Parser notes on the line reach the grid as warnings, whatever its
                // classification.
                foreach (string sAviso in objLinha.Observacoes) item.Avisar(sAviso);

                DataRow drTitulo = null;

                // Two lookups: line to key, then key to the loaded row. A key that was resolved
                // but not returned by the load procedure also ends up as not found.
                if (myTitulo_Linha.TryGetValue(objLinha.Numero_Linha, out string sTitulo)) dicTitulos.TryGetValue(sTitulo, out drTitulo);

                // Unmatched lines are never posted, and Processar does not write them to the
                // return either.
                if (drTitulo == null)
                {
                    item.Situacao = Titulo_Retorno.eSituacao.Nao_Achado;

                    item.GridCol_Documento = objLinha.Numero_Documento;

                    // ocorrência que não carrega título do boleto, como a tarifa e o aviso: não é para achar, e acusar toda vez que o banco cobra tarifa não levaria o operador a reparar
                    if (objLinha.Identificacao_Empresa.Length == 0 && objLinha.Numero_Documento.Length == 0)
                    {
                        item.GridCol_Aviso = "Linha do banco sem título (tarifa ou aviso). Nada é lançado.";

                        _Fechar(item);

                        // _Fechar flags every Nao_Achado line for attention. For a line with
                        // neither identification nor document number, that flag is cleared again
                        // and the line is marked routine.
                        item.Atencao = false;
                        item.Rotina = true;
                    }
                    else
                    {
                        // Ambiguous matches get their own message so the operator knows which
                        // nosso número and value to look up by hand.
                        if (myAmbiguas.Contains(objLinha.Numero_Linha))
                            item.Avisar(string.Format("O banco não devolveu a identificação do título, e há mais de um título com o nosso número {0} e o valor {1:N2}. Nada é lançado: baixe à mão o título certo.", objLinha.Nosso_Numero, objLinha.Valor_Titulo));
                        else
                            item.Avisar("Título não achado no sistema (identificação \"" + objLinha.Identificacao_Empresa + "\", documento \"" + objLinha.Numero_Documento + "\", nosso número \"" + objLinha.Nosso_Numero + "\"). Pode ser boleto emitido direto no banco. Nada é lançado.");

                        _Fechar(item);
                    }

                    continue;
                }

                string sPkey = drTitulo["tore_pkey"].ToString().Trim();

                item.Tore_Pkey = sPkey;

                // Matching by nosso número is only a fallback, so the grid says how the title was
                // found.
                if (myPor_Nosso_Numero.Contains(objLinha.Numero_Linha)) item.Informar("Título achado pelo nosso número do boleto: o banco não devolveu a identificação do título.");

                item.GridCol_Documento = drTitulo["tore_docu_numb"].ToString();
                item.GridCol_Cliente = drTitulo["cust_alia"].ToString();
                item.Cliente_Codigo = drTitulo["cust_code"].ToString();
                item.Cliente_Razao_Social = drTitulo["cust_desc"].ToString();
                // The current running value, which is lower than the loaded value when an earlier
                // line of this file already liquidated part of the title.
                item.GridCol_Em_Aberto = dicAberto[sPkey];
                // Occurrence key written with the line; it stays empty for an unregistered code.
                item.Barv_Pkey = drOcorrencia != null ? drOcorrencia["barv_Pkey"].ToString() : string.Empty;

                // Only the register-only branch can set this.
                bool bRotina = false;

                // The order of the checks decides the status: read problems first, then an
                // unregistered code, a rejection, a non-liquidating code, and only then the
                // payment itself.
                if (objLinha.Avisos.Count > 0)
                {
                    item.Situacao = Titulo_Retorno.eSituacao.Divergente;
                    item.Avisar("Linha com problema de leitura: " + string.Join(" ", objLinha.Avisos) + " Nada é lançado.");
                }
                else if (drOcorrencia == null)
                {
                    // The line is still written as a record, but nothing is posted for it.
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
                    // Register-only occurrences post nothing. A paid amount reported on them is
                    // only noted, using the credited value when it is above zero and the paid
                    // value otherwise.
                    item.Situacao = Titulo_Retorno.eSituacao.So_Registra;

                    bRotina = Convert.ToBoolean(drOcorrencia["barv_Rotina"]);

                    if (objLinha.Valor_Pago > decimal.Zero) item.Informar(string.Format("O banco informou {0:N2} nesta ocorrência, mas ela não é de liquidação: nada é lançado.", objLinha.Valor_Creditado > decimal.Zero ? objLinha.Valor_Creditado : objLinha.Valor_Pago));
                }
                else
                {
                    // Only this path can produce Liquidado or Parcial, and it also sets the
                    // amounts to post.
                    _Classificar_Liquidacao(item, objLinha, drTitulo, dicAberto);
                }

                _Fechar(item);

                // A register-only line flagged routine stops being routine once any warning has
                // put it under attention.
                item.Rotina = bRotina && !item.Atencao;
            }

            // Tarifa builds its fee totals from the finished grid, so it must run after every line
            // is classified.
            Tarifa.Montar(Titulos);
        }

        /// <summary>Confere a liquidação contra o que está em aberto no sistema.</summary>
        private void _Classificar_Liquidacao(Titulo_Retorno item, Linha_Retorno objLinha, DataRow drTitulo, Dictionary<string, decimal> dicAberto)
        {
            // Uses the running open amount, not the loaded one, so a second payment of the same
            // title in the file is checked against what is left.
            decimal dAbertoSistema = dicAberto[item.Tore_Pkey];

            // Data_Baixa is the posting date in _Baixar and Processar; a line without it is marked
            // divergent and never posted.
            if (objLinha.Data_Baixa == null)
            {
                item.Situacao = Titulo_Retorno.eSituacao.Divergente;
                item.Avisar("Liquidação sem data de crédito nem de ocorrência. Nada é lançado.");

                return;
            }

            if (objLinha.Valor_Pago <= decimal.Zero)
            {
                item.Situacao = Titulo_Retorno.eSituacao.Divergente;
                item.Avisar("Liquidação sem valor pago. Nada é lançado.");

                return;
            }

            // A title with nothing open is not received again, even if the bank reports a payment.
            if (dAbertoSistema <= decimal.Zero)
            {
                item.Situacao = Titulo_Retorno.eSituacao.Ja_Quitado;
                item.Avisar("O título já está quitado no sistema. Nada é lançado, para não receber o mesmo título duas vezes.");

                return;
            }

            item.Juros_Lancar = objLinha.Juros;
            item.Multa_Lancar = objLinha.Multa;
            // Discount and abatement are only posted when a movement is configured for them;
            // otherwise the amount is dropped with a warning below.
            item.Desconto_Lancar = Movimento_Desconto_ID.Length > 0 ? objLinha.Desconto : decimal.Zero;
            item.Abatimento_Lancar = Movimento_Abatimento_ID.Length > 0 ? objLinha.Abatimento : decimal.Zero;

            if (objLinha.Desconto > decimal.Zero && item.Desconto_Lancar == decimal.Zero) item.Avisar(string.Format("Desconto de {0:N2} não lançado: não há movimento de desconto configurado.", objLinha.Desconto));
            if (objLinha.Abatimento > decimal.Zero && item.Abatimento_Lancar == decimal.Zero) item.Avisar(string.Format("Abatimento de {0:N2} não lançado: não há movimento de abatimento configurado.", objLinha.Abatimento));

            // Remaining after payment = open + interest + fine − discount − abatement − paid.
            // Example: open 100.00, interest 2.00, paid 102.03 gives −0.03.
            decimal dResta = dAbertoSistema + item.Juros_Lancar + item.Multa_Lancar - item.Desconto_Lancar - item.Abatimento_Lancar - objLinha.Valor_Pago;

            // A negative remainder means the bank's abatement (and then discount, below) was
            // already taken off the title. As much of it as the excess is removed. Example: open
            // 90.00, abatement 10.00, paid 90.00 gives −10.00; abatement drops to 0 and the
            // remainder to 0.
            if (dResta < 0 && item.Abatimento_Lancar > decimal.Zero)
            {
                decimal dAbatido = Math.Min(item.Abatimento_Lancar, -dResta);

                item.Abatimento_Lancar -= dAbatido;
                dResta += dAbatido;

                item.Avisar(string.Format("Abatimento de {0:N2} já consta no título: não é lançado de novo.", dAbatido));
            }

            // Discount is reduced only after abatement, and only by what abatement did not absorb.
            if (dResta < 0 && item.Desconto_Lancar > decimal.Zero)
            {
                decimal dDescontado = Math.Min(item.Desconto_Lancar, -dResta);

                item.Desconto_Lancar -= dDescontado;
                dResta += dDescontado;

                item.Avisar(string.Format("Desconto de {0:N2} já consta no título: não é lançado de novo.", dDescontado));
            }

            // Any excess left after both reductions is either rounding or a wrong value.
            if (dResta < 0)
            {
                // centavos de arredondamento contam como juros; acima disso é valor errado
                if (-dResta <= cntTolerancia_Arredondamento)
                {
                    // Up to 0.05 over is added to interest. In the 102.03 example, interest
                    // becomes 2.03 and the title is fully liquidated.
                    item.Juros_Lancar += -dResta;
                    item.Avisar(string.Format("Pago {0:N2} acima do devido: lançado como juros de arredondamento.", -dResta));

                    dResta = decimal.Zero;
                }
                else
                {
                    // Above the tolerance, the line is divergent and every amount to post is set
                    // back to zero, so Processar posts nothing for it.
                    item.Situacao = Titulo_Retorno.eSituacao.Divergente;
                    item.Avisar(string.Format("Pago {0:N2} acima do que está em aberto no sistema. Nada é lançado: confira o título.", -dResta));

                    item.Juros_Lancar = item.Multa_Lancar = item.Desconto_Lancar = item.Abatimento_Lancar = decimal.Zero;

                    return;
                }
            }

            // The liquidation posted is the amount the bank reported as paid; adjustments go only
            // to interest, fine, discount and abatement.
            item.Liquidacao_Lancar = objLinha.Valor_Pago;
            item.GridCol_Fica_Em_Aberto = dResta;

            // A positive remainder means partial payment; zero means liquidated.
            item.Situacao = dResta > decimal.Zero ? Titulo_Retorno.eSituacao.Parcial : Titulo_Retorno.eSituacao.Liquidado;

            if (dResta > decimal.Zero) item.Avisar(string.Format("Pagamento parcial: o título continua com {0:N2} em aberto.", dResta));

            // The title's boleto account is compared with this collection account; a title paid
            // through a different account than its boleto gets a warning only.
            string sBoletoBacc = drTitulo["tore_boleto_bacc_fkey"] == DBNull.Value ? string.Empty : drTitulo["tore_boleto_bacc_fkey"].ToString().Trim();

            if (sBoletoBacc.Length > 0 && sBoletoBacc != Conta_Cobranca_Pkey.Trim()) item.Avisar(string.Format("O boleto do título foi emitido por outra conta ({0} {1}). O título foi pago por esta: peça a baixa do boleto no outro banco, para o cliente não pagar duas vezes.", drTitulo["Banco_Boleto"], drTitulo["Conta_Boleto"]));

            // mais de uma liquidação do mesmo título no mesmo arquivo: o segundo pagamento não pode consumir mais do que sobrou do primeiro
            dicAberto[item.Tore_Pkey] = dResta;
        }

        /// <summary>
        /// Sets the grid status text and raises attention for every status except Liquidado and
        /// So_Registra. It never clears attention, so callers that want it off set it afterwards.
        /// </summary>
        private static void _Fechar(Titulo_Retorno item)
        {
            item.GridCol_Situacao = Titulo_Retorno.Texto_Situacao(item.Situacao);

            if (item.Situacao != Titulo_Retorno.eSituacao.Liquidado && item.Situacao != Titulo_Retorno.eSituacao.So_Registra) item.Atencao = true;
        }

        #endregion

        #region Conta de crédito

        /// <summary>Troca a conta de crédito na tela; alteração de parâmetro, só vale depois de processar.</summary>
        public Exception Definir_Conta_Credito(int iConta_ID)
        {
            try
            {
                // After Processar the credit account is already written, so it cannot change any
                // more.
                if (Processado) return new MensagemInformativa_Exception("O retorno já foi processado: a conta de crédito não muda mais.");

                clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
                objConta.ID = iConta_ID;

                // An ID that does not load leaves the current credit account unchanged.
                if (!objConta.Carregar()) return new MensagemInformativa_Exception("A conta de crédito escolhida não foi localizada.");

                // Stored trimmed so that _Conta_Credito_Alterada compares it with the trimmed
                // stored key. Alteracoes and the name shown in Resumo are only refreshed by
                // Conferir_Alteracoes.
                Conta_Credito_Pkey = objConta.Pkey.Trim();
                Conta_Credito_ID = objConta.ID;

                return null;
            }
            catch (Exception objExcecao)
            {
                return objExcecao;
            }
        }

        /// <summary>Indica se o usuário escolheu uma conta de crédito diferente da que está gravada.</summary>
        public bool Conta_Credito_Alterada => _Conta_Credito_Alterada();

        /// <summary>Movimento financeiro gravado para um tipo de movimento do retorno, em branco se não há.</summary>
        public string Movimento_Gravado(string sParametro) => _Parametro(sParametro);

        /// <summary>
        /// Stored credit account: the suggestion from Carregar, or the collection account when the
        /// suggestion is blank.
        /// </summary>
        private string _Conta_Credito_Gravada() => string.IsNullOrWhiteSpace(Conta_Credito_Sugerida_Pkey) ? Conta_Cobranca_Pkey.Trim() : Conta_Credito_Sugerida_Pkey.Trim();

        /// <summary>
        /// A blank current choice never counts as a change.
        /// </summary>
        private bool _Conta_Credito_Alterada() => !string.IsNullOrWhiteSpace(Conta_Credito_Pkey) && Conta_Credito_Pkey.Trim() != _Conta_Credito_Gravada();

        /// <summary>Movimentos financeiros cujo usuário trocou em relação ao que está gravado: Item1 ID do parâmetro, Item2 nome do tipo de movimento, Item3 valor Pkey gravado, Item4 valor Pkey da tela.</summary>
        private List<Tuple<string, string, string, string>> _Movimentos_Alterados()
        {
            // Each tuple holds the parameter name, the movement label, the stored value and the
            // value now in use.
            var listAlterados = new List<Tuple<string, string, string, string>>();
            // Compares the trimmed value in use with the stored value, so a value that is present
            // now but was never stored also counts as a change.
            Action<string, string, string> fComparar = (sParametro, sNome, sEm_Uso) =>
            {
                string sGravado = _Parametro(sParametro);

                if ((sEm_Uso ?? string.Empty).Trim() != sGravado) listAlterados.Add(Tuple.Create(sParametro, sNome, sGravado, (sEm_Uso ?? string.Empty).Trim()));
            };

            fComparar(cntParametro_Baixa, "Liquidação", Movimento_Baixa_ID);
            fComparar(cntParametro_Juros, "Juros", Movimento_Juros_ID);
            fComparar(cntParametro_Multa, "Multa", Movimento_Multa_ID);
            fComparar(cntParametro_Desconto, "Desconto", Movimento_Desconto_ID);
            fComparar(cntParametro_Abatimento, "Abatimento", Movimento_Abatimento_ID);
            // The fee's baixa movement is stored as a parameter too and is checked the same way.
            fComparar(cntParametro_Tarifa_Baixa, "Baixa da tarifa", Tarifa.Movimento_Baixa_ID);

            return listAlterados;
        }

        /// <summary>
        /// Configurações já gravadas, como conta de crédito ou movimentos financeiros, podem ser trocadas na tela. Para não
        /// gravar sem o operador perceber, o que foi mudado entra nesta lista para ser conferido na tela antes de processar.
        /// </summary>
        public Exception Conferir_Alteracoes()
        {
            try
            {
                // Replaced on each call, so it shows only the current differences.
                Alteracoes = new List<string>();

                // Name used by Resumo for the credit line; it is refreshed here, not when the
                // account changes.
                myConta_Credito_Nome = _Nome_Conta(Conta_Credito_Pkey);

                foreach (var item in _Movimentos_Alterados())
                {
                    string sNovo = _Nome_Movimento(item.Item4);

                    // Never stored before → "new (passa a ficar gravado)"; otherwise "old → new"
                    // with code and name.
                    Alteracoes.Add(item.Item3.Length == 0 ? "Movimento de " + item.Item2.ToLower() + ": " + sNovo + " (passa a ficar gravado)" : "Movimento de " + item.Item2.ToLower() + ": " + _Nome_Movimento(item.Item3) + " → " + sNovo);
                }

                // Written as the stored account's name → the chosen account's name.
                if (_Conta_Credito_Alterada()) Alteracoes.Add("Conta de crédito: " + _Nome_Conta(_Conta_Credito_Gravada()) + " → " + _Nome_Conta(Conta_Credito_Pkey));
                // Tarifa reports its own configuration changes as one line without details.
                if (Tarifa.Alterada) Alteracoes.Add("Parâmetros da tarifa (lançar como título a pagar, fornecedor, plano de contas, tipo de pagamento ou rateio)");

                return null;
            }
            catch (Exception objExcecao)
            {
                return objExcecao;
            }
        }

        /// <summary>
        /// A blank ID shows "(nenhum)"; an ID that does not load shows the raw ID.
        /// </summary>
        private string _Nome_Movimento(string sID)
        {
            if (string.IsNullOrWhiteSpace(sID)) return "(nenhum)";

            clsTipo_Movimento_Financeiro objTipo = _Tipo(sID);

            return objTipo == null ? sID : objTipo.Codigo + " - " + objTipo.Nome;
        }

        /// <summary>
        /// A blank key shows "(nenhuma)"; a key that does not load shows the raw key; otherwise
        /// branch, number and holder.
        /// </summary>
        private string _Nome_Conta(string sPkey)
        {
            if (string.IsNullOrWhiteSpace(sPkey)) return "(nenhuma)";

            clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
            objConta.Pkey = sPkey.Trim();

            return objConta.Carregar() ? ("Ag. " + objConta.Agencia.Trim() + " Conta " + objConta.Numero.Trim() + " " + objConta.Titular.Trim()).Trim() : sPkey.Trim();
        }

        #region Texto para a tela

        /// <summary>Situações com a quantidade de títulos e o valor.</summary>
        public string Totais_Situacoes()
        {
            // Liquidado comes first, then Parcial, then the other statuses in enum order. Only the
            // first two show the liquidation total, because the others post nothing.
            var listTotal = Titulos.GroupBy(t => t.Situacao)
                                   .OrderBy(g => g.Key == Titulo_Retorno.eSituacao.Liquidado ? 0 : (g.Key == Titulo_Retorno.eSituacao.Parcial ? 1 : 2 + (int)g.Key))
                                   .Select(g => g.Key == Titulo_Retorno.eSituacao.Liquidado || g.Key == Titulo_Retorno.eSituacao.Parcial
                                       ? string.Format("{0}: {1} ({2:C2})", Titulo_Retorno.Texto_Situacao(g.Key), g.Count(), g.Sum(t => t.Liquidacao_Lancar))
                                       : string.Format("{0}: {1}", Titulo_Retorno.Texto_Situacao(g.Key), g.Count()));

            // Statuses with no titles do not appear.
            return string.Join("  |  ", listTotal);
        }

        /// <summary>Resumo do resultado para confirmação antes de processar, atualizado a cada mudança na tela.</summary>
        public string Resumo()
        {
            // Baixa is read from Titulo_Retorno; the same filter picks the titles Processar posts.
            List<Titulo_Retorno> listBaixa = Titulos.Where(t => t.Baixa).ToList();
            List<string> listLinhas = new List<string>();

            listLinhas.Add("Retorno da conta " + Conta_Cobranca_Descricao + ".");

            if (listBaixa.Count > 0)
            {
                // Count and total of liquidations, and how many of them are partial.
                listLinhas.Add(string.Format("{0} título(s) recebem baixa, total de {1:C2}", listBaixa.Count, listBaixa.Sum(t => t.Liquidacao_Lancar)) + (listBaixa.Any(t => t.Situacao == Titulo_Retorno.eSituacao.Parcial) ? string.Format(", {0} parcial(is)", listBaixa.Count(t => t.Situacao == Titulo_Retorno.eSituacao.Parcial)) : string.Empty) + ".");
                // Blank until Conferir_Alteracoes has run.
                listLinhas.Add("Crédito na conta " + myConta_Credito_Nome + ".");
            }
            else
            {
                listLinhas.Add("Nenhum título recebe baixa: as linhas ficam só registradas.");
            }

            // Counts every line under attention, including unmatched ones, so the operator checks
            // the grid before confirming.
            int iAtencao = Titulos.Count(t => t.Atencao);

            if (iAtencao > 0) listLinhas.Add(string.Format("{0} linha(s) pedem atenção e não recebem baixa ou recebem com aviso. Confira a grade.", iAtencao));

            // When fees become payable titles, the text splits the amount the bank already took
            // from the credit (settled at once) from the rest (left open for reconciliation).
            if (Tarifa.Tem_Tarifa)
                listLinhas.Add(Tarifa.Lancar_Titulo
                    ? string.Format("Tarifas de {0:C2} viram {1} título(s) a pagar.", Tarifa.Total, Tarifa.Dias.Count) + (Tarifa.Total_Descontado_Credito > decimal.Zero ? string.Format(" {0:C2} o banco já descontou do crédito e nascem baixados na conta de crédito.", Tarifa.Total_Descontado_Credito) : string.Empty) + (Tarifa.Total_Descontado_Credito < Tarifa.Total ? string.Format(" {0:C2} ficam em aberto, para baixar na conciliação.", Tarifa.Total - Tarifa.Total_Descontado_Credito) : string.Empty)
                    : string.Format("Tarifas de {0:C2} ficam só registradas.", Tarifa.Total));

            // Stored-setting changes go last, after a blank line, because confirming makes them
            // the defaults for later returns.
            if (Alteracoes.Count > 0)
            {
                listLinhas.Add(string.Empty);
                listLinhas.Add("ATENÇÃO, os parâmetros mudam e ficam gravados para os próximos retornos:");
                listLinhas.AddRange(Alteracoes.Select(s => "- " + s));
            }

            return string.Join(Environment.NewLine, listLinhas);
        }

        #endregion

        /// <summary>
        /// Runs inside the Processar transaction, so stored settings change only if the whole
        /// return commits.
        /// </summary>
        private void _Gravar_Parametros(string sUsuario)
        {
            foreach (var item in _Movimentos_Alterados())
            {
                clsParametro objParametro = new clsParametro(mySessao, myConexao);
                objParametro.ID = item.Item1;

                // A parameter not yet stored is created with a description built from the movement
                // label.
                if (!objParametro.Carregar())
                {
                    objParametro = new clsParametro(mySessao, myConexao);
                    objParametro.ID = item.Item1;
                    objParametro.Descricao = "Movimento financeiro de " + item.Item2.ToLower() + " do retorno de cobrança";
                }

                // The on-screen value is stored, and _Movimentos_Alterados has already trimmed it.
                objParametro.Valor = item.Item4;

                objParametro.Salvar();
            }

            // o que prevalece para a próxima execução é o que está na tela: se o usuário trocou, a configuração gravada troca também
            if (_Conta_Credito_Alterada() || Tarifa.Alterada)
            {
                // Credit account and fee settings are written together whenever either one
                // changed.
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Retorno_Cobranca_Gravar_Configuracao");
                objSP.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, Conta_Cobranca_Pkey, false);
                // A blank credit choice is sent as an empty string.
                objSP.Adicionar_Parametro("@bacc_credito_fkey", SqlDbType.Char, (Conta_Credito_Pkey ?? string.Empty).Trim(), false);
                objSP.Adicionar_Parametro("@Tarifa_Titulo", SqlDbType.Bit, Tarifa.Lancar_Titulo, false);
                objSP.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, Tarifa.Fornecedor_ID, false);
                objSP.Adicionar_Parametro("@cafl_pkey", SqlDbType.Char, Tarifa.Plano_Contas_ID, false);
                objSP.Adicionar_Parametro("@acpa_pkey", SqlDbType.Char, Tarifa.Tipo_Pagamento_ID, false);
                objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, sUsuario, false);
                // Cost-centre split for the fee, in the text form built by Tarifa.
                objSP.Adicionar_Parametro("@Centros", SqlDbType.VarChar, Tarifa.Centros_Gravacao(), false);

                myConexao.Executar_Stored_Procedure(objSP);
            }
        }

        #endregion

        #region Validação

        /// <summary>Valida as configurações e o resultado antes de gravar. Nada é gravado se algo fica de fora.</summary>
        public Exception Validar()
        {
            try
            {
                // Load-time blocks come first and, when present, are returned alone, without the
                // other checks.
                List<string> listProblemas = new List<string>(Bloqueios);

                // Without a file, nothing else can be checked.
                if (Arquivo == null) return new MensagemInformativa_Exception("Abra um arquivo de retorno.");

                if (listProblemas.Count > 0) return new MensagemInformativa_Exception(string.Join(Environment.NewLine, listProblemas));

                // Movement and credit-account rules apply only when some title will be liquidated.
                List<Titulo_Retorno> listBaixa = Titulos.Where(t => t.Baixa).ToList();

                if (listBaixa.Count > 0)
                {
                    _Validar_Movimento(Movimento_Baixa_ID, "liquidação", true, listProblemas);

                    // Each extra movement is required only when some title actually posts an
                    // amount of that kind.
                    if (listBaixa.Any(t => t.Juros_Lancar > decimal.Zero)) _Validar_Movimento(Movimento_Juros_ID, "juros", false, listProblemas);
                    if (listBaixa.Any(t => t.Multa_Lancar > decimal.Zero)) _Validar_Movimento(Movimento_Multa_ID, "multa", false, listProblemas);
                    if (listBaixa.Any(t => t.Desconto_Lancar > decimal.Zero)) _Validar_Movimento(Movimento_Desconto_ID, "desconto", false, listProblemas);
                    if (listBaixa.Any(t => t.Abatimento_Lancar > decimal.Zero)) _Validar_Movimento(Movimento_Abatimento_ID, "abatimento", false, listProblemas);

                    // The credit account must load; a blank key or one that does not load counts
                    // as not chosen.
                    clsConta_Bancaria objConta = _Conta_Credito();

                    if (objConta == null) listProblemas.Add("Escolha a conta de crédito (onde o dinheiro do retorno entra).");
                    else
                    {
                        // Liquidations are posted as bank movements, which an account limited to
                        // cheques does not accept.
                        if (objConta.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Apenas_Cheque) listProblemas.Add("A conta de crédito aceita apenas cheque. Escolha outra conta de crédito.");

                        // período financeiro e bloqueio de conciliação da conta de crédito, em cada data de liquidação
                        clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido(mySessao, myConexao);
                        // Permitted financial period, loaded once and checked for each distinct
                        // liquidation date.
                        objPeriodo.ID = "FINANCEIRO";
                        objPeriodo.Carregar();

                        // Each date in the file is checked once, in order, and the message says
                        // how many liquidations share it.
                        foreach (DateTime dData in listBaixa.Select(t => t.Linha.Data_Baixa.Value.Date).Distinct().OrderBy(d => d))
                        {
                            int iQuantidade = listBaixa.Count(t => t.Linha.Data_Baixa.Value.Date == dData);

                            // Both checks can fail for the same date and add two messages.
                            if (!objPeriodo.Eh_Data_Permitida(dData)) listProblemas.Add(string.Format("{0} liquidação(ões) com data {1:dd/MM/yyyy}, fora do período financeiro permitido ({2:dd/MM/yyyy} a {3:dd/MM/yyyy}).", iQuantidade, dData, objPeriodo.Data_Inicial, objPeriodo.Data_Final));
                            if (!objConta.Eh_Data_Permitida_Conciliacao(dData)) listProblemas.Add(string.Format("{0} liquidação(ões) com data {1:dd/MM/yyyy}, e a conta de crédito tem movimento bloqueado até {2:dd/MM/yyyy}.", iQuantidade, dData, objConta.Data_Conciliacao));
                        }
                    }
                }

                // The fee adds its own problems to the same list.
                Tarifa.Validar(mySessao, myConexao, myFilial_Cobranca_ID, listProblemas);

                // parâmetro alterado passa pela mesma validação do movimento em uso
                foreach (var item in _Movimentos_Alterados().Where(t => t.Item4.Length > 0)) _Validar_Movimento(item.Item4, item.Item2.ToLower(), item.Item1 == cntParametro_Baixa || item.Item1 == cntParametro_Tarifa_Baixa, listProblemas);

                // a tarifa já descontada pelo banco é baixada na conta de crédito
                if (Tarifa.Lancar_Titulo && Tarifa.Tem_Tarifa && Tarifa.Total_Descontado_Credito > decimal.Zero)
                {
                    if (!string.IsNullOrWhiteSpace(Tarifa.Movimento_Baixa_ID)) _Validar_Movimento(Tarifa.Movimento_Baixa_ID, "baixa da tarifa", true, listProblemas);
                    if (_Conta_Credito() == null) listProblemas.Add("Escolha a conta de crédito: a tarifa já descontada pelo banco é baixada nela.");
                }

                // Repeated messages are dropped, for example the same movement checked both as in
                // use and as changed.
                listProblemas = listProblemas.Distinct().ToList();

                // Every problem is reported together in one message, and nothing is written.
                if (listProblemas.Count > 0) return new MensagemInformativa_Exception("O retorno não pode ser processado. Nada foi gravado:" + Environment.NewLine + "- " + string.Join(Environment.NewLine + "- ", listProblemas));

                return null;
            }
            catch (Exception objExcecao)
            {
                return objExcecao;
            }
        }

        /// <summary>
        /// Checks one movement type against the return's rules and adds at most one problem.
        /// bLiquidacao asks for a movement that settles, generates a bank movement and reduces the
        /// net value. For other movements, sNome must be exactly "juros" or "multa" for the
        /// movement to be expected to add to the net value; any other name expects a reduction.
        /// </summary>
        private void _Validar_Movimento(string sID, string sNome, bool bLiquidacao, List<string> listProblemas)
        {
            // A blank ID is reported as "choose the movement".
            if (string.IsNullOrWhiteSpace(sID))
            {
                listProblemas.Add("Escolha o movimento financeiro de " + sNome + ".");

                return;
            }

            clsTipo_Movimento_Financeiro objTipo = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
            objTipo.ID = sID;
            
            // An ID that does not load is reported with the ID itself.
            if (!objTipo.Carregar())
            {
                listProblemas.Add("O movimento financeiro de " + sNome + " (" + sID + ") não foi localizado.");

                return;
            }

            // Reversal and credit movements are rejected for every use, before the other rules.
            if (objTipo.Movimento_Estorno || objTipo.Movimento_Credito)
            {
                listProblemas.Add("O movimento " + objTipo.Nome + ", escolhido para " + sNome + ", é de estorno ou de crédito e não serve ao retorno.");

                return;
            }

            // Liquidation and fee baixa must settle the title, create a bank movement and reduce
            // the net value.
            if (bLiquidacao)
            {
                if (!objTipo.Movimento_Quitacao || !objTipo.Movimento_Gera_Banco || objTipo.Flag_Valor_Liquido != clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Reduzir) listProblemas.Add("O movimento " + objTipo.Nome + ", escolhido para liquidação, precisa quitar, gerar movimento bancário e reduzir o valor líquido.");
            }
            else
            {
                // juros e multa aumentam o líquido, desconto e abatimento reduzem
                bool bAumenta = sNome == "juros" || sNome == "multa";
                // Interest and fine must add; discount and abatement must reduce. None of them may
                // settle or create a bank movement, since _Movimentar_Sem_Banco posts them on the
                // title only.
                var eFlag = bAumenta ? clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Somar : clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Reduzir;

                // One message covers any of the three rule failures.
                if (objTipo.Movimento_Gera_Banco || objTipo.Movimento_Quitacao || objTipo.Flag_Valor_Liquido != eFlag) listProblemas.Add("O movimento " + objTipo.Nome + ", escolhido para " + sNome + ", precisa " + (bAumenta ? "aumentar" : "reduzir") + " o valor líquido, sem quitar e sem gerar movimento bancário.");
            }
        }

        /// <summary>
        /// Loads the credit account fresh from its key; returns null when the key is blank or does
        /// not load.
        /// </summary>
        private clsConta_Bancaria _Conta_Credito()
        {
            if (string.IsNullOrWhiteSpace(Conta_Credito_Pkey)) return null;

            clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
            objConta.Pkey = Conta_Credito_Pkey.Trim();

            return objConta.Carregar() ? objConta : null;
        }

        #endregion

        #region Processamento

        /// <summary>
        /// Grava o retorno e baixa os títulos, tudo em uma transação. O número do retorno sai do mesmo contador das remessas.
        /// </summary>
        public Exception Processar()
        {
            try
            {
                // Processing a second time would post every title again, so it is refused.
                if (Processado) return new MensagemInformativa_Exception(string.Format("Este retorno já foi processado (arquivo {0}).", Sequencial_Arquivo));

                // Validation reloads accounts and movement types, so settings changed after
                // loading are checked again here.
                Exception excValidacao = Validar();

                if (excValidacao != null) return excValidacao;

                string sUsuario = string.Empty;

                try
                {
                    // Any failure while reading the session user leaves an empty user ID.
                    sUsuario = mySessao?.Usuario?.ID ?? string.Empty;
                }
                catch
                {
                    sUsuario = string.Empty;
                }

                // Records whether a transaction is open, so the catch rolls back only one that was
                // actually started.
                bool bTransacao = false;

                try
                {
                    myConexao.Transacao_Begin();

                    bTransacao = true;

                    // Next sequence number for the collection account, read inside the
                    // transaction. The first row of table 0 must exist, or the call throws and the
                    // transaction is rolled back.
                    Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Remessa_Cobranca_Sequencial");
                    objSP.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, Conta_Cobranca_Pkey, false);

                    myConexao.Carregar_Stored_Procedure(objSP);

                    long lSequencial = Convert.ToInt64(objSP.Retorno_DataSet.Tables[0].Rows[0]["Proximo_Sequencial"]);

                    // Same filter as Validar and Resumo, so the titles posted are the ones that
                    // were checked.
                    List<Titulo_Retorno> listBaixa = Titulos.Where(t => t.Baixa).ToList();
                    // Fees create entries only when they are configured to become titles and there
                    // is a fee.
                    bool bLancar_Tarifa = Tarifa.Lancar_Titulo && Tarifa.Tem_Tarifa;

                    // lote só é pego quando algo vai gerar movimento
                    int iLote = listBaixa.Count > 0 || bLancar_Tarifa ? clsMovimento_Financeiro_Lote.Pegar_Proximo(myConexao) : 0;

                    // Writes the return header with the whole file and its hash; the procedure
                    // returns the new key in @cnfi_pkey.
                    objSP = new Stored_Procedure("sp_Negocios_Retorno_Cobranca_Gravar");
                    objSP.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, Conta_Cobranca_Pkey, false);
                    objSP.Adicionar_Parametro("@Sequencial", SqlDbType.BigInt, lSequencial, false);
                    objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.VarChar, sUsuario, false);
                    objSP.Adicionar_Parametro("@Arquivo", SqlDbType.VarBinary, Arquivo.Conteudo, false);
                    objSP.Adicionar_Parametro("@Hash", SqlDbType.VarBinary, Arquivo.Hash, false);
                    objSP.Adicionar_Parametro("@Lote", SqlDbType.Int, iLote, false);
                    // A blank credit account is sent as NULL.
                    objSP.Adicionar_Parametro("@bacc_credito_fkey", SqlDbType.Char, (object)NullIfEmpty(Conta_Credito_Pkey) ?? DBNull.Value, false);
                    objSP.Adicionar_Parametro("@Nome_Arquivo", SqlDbType.VarChar, Nome_Arquivo, false);
                    objSP.Adicionar_Parametro_Retorno("@cnfi_pkey", SqlDbType.Char, 25);

                    myConexao.Executar_Stored_Procedure(objSP);

                    // Key of the written return, used to link each line below.
                    string sRetorno_ID = objSP.Retorno_Valor.ToString();

                    // Every classified line is written, whether it was posted or not; unmatched
                    // lines are skipped.
                    foreach (Titulo_Retorno item in Titulos.Where(t => t.Situacao != Titulo_Retorno.eSituacao.Nao_Achado)) _Gravar_Titulo(sRetorno_ID, item);

                    // Already checked by Validar whenever a liquidation or a fee baixa needs it.
                    clsConta_Bancaria objConta = _Conta_Credito();
                    // Server date, not the local clock, is compared with each liquidation date in
                    // _Baixar.
                    DateTime dHoje = myConexao.Pegar_Data_Servidor().Date;

                    // Movement types are loaded once and shared by every title posted.
                    if (listBaixa.Count > 0)
                    {
                        clsTipo_Movimento_Financeiro objBaixa = _Tipo(Movimento_Baixa_ID);
                        clsTipo_Movimento_Financeiro objJuros = _Tipo(Movimento_Juros_ID);
                        clsTipo_Movimento_Financeiro objMulta = _Tipo(Movimento_Multa_ID);
                        clsTipo_Movimento_Financeiro objDesconto = _Tipo(Movimento_Desconto_ID);
                        clsTipo_Movimento_Financeiro objAbatimento = _Tipo(Movimento_Abatimento_ID);
                        // Note on every posted movement, holding the sequence number and, when
                        // known, the file name.
                        string sObservacoes = string.Format("Retorno CNAB {0}", lSequencial) + (Nome_Arquivo.Length > 0 ? " (" + Nome_Arquivo + ")" : string.Empty);

                        // An exception on any title ends the loop and rolls back all titles
                        // already posted.
                        foreach (Titulo_Retorno item in listBaixa) _Baixar(item, objConta, dHoje, lSequencial, sObservacoes, iLote, objBaixa, objJuros, objMulta, objDesconto, objAbatimento);
                    }

                    // tarifa descontada do crédito nasce baixada na conta de crédito; a que não foi descontada fica em aberto para a conciliação
                    bool bCobranca = bLancar_Tarifa && Tarifa.Total_Descontado_Credito > decimal.Zero;

                    // The fee baixa type is passed only when part of the fee was taken from the
                    // credit; otherwise null.
                    Tarifa.Gravar(mySessao, myConexao, myFilial_Cobranca_ID, lSequencial, Nome_Arquivo, Conta_Cobranca_Descricao, iLote, objConta, bCobranca ? _Tipo(Tarifa.Movimento_Baixa_ID) : null, dHoje);

                    // datas das liquidações e das baixas de tarifa em banco, para o recálculo de saldo nas datas certas
                    List<DateTime> listDatas = listBaixa.Select(t => t.Linha.Data_Baixa.Value.Date).ToList();

                    // Dates of fees taken from the credit are added, since those baixas also move
                    // the credit account.
                    if (bCobranca) listDatas.AddRange(Tarifa.Dias.Where(d => d.Valor_Descontado_Credito > decimal.Zero).Select(d => d.Data));

                    // Balance is recalculated once, from the earliest affected date onward.
                    if (listDatas.Count > 0) objConta.Recalcular_Saldo(listDatas.Min());

                    // Stored settings are written last, inside the same transaction.
                    _Gravar_Parametros(sUsuario);

                    // The object's state changes only after the commit, so a failed run leaves
                    // Processado false and can be run again.
                    myConexao.Transacao_Commit(false);

                    bTransacao = false;

                    Retorno_ID = sRetorno_ID;
                    Sequencial_Arquivo = lSequencial;
                    Lote = iLote;
                    Processado = true;
                }
                catch
                {
                    // Rolls back only a transaction this method opened, then rethrows so the outer
                    // catch returns the error.
                    if (bTransacao) myConexao.Transacao_Rollback();

                    throw;
                }

                return null;
            }
            catch (Exception objExcecao)
            {
                return objExcecao;
            }
        }

        /// <summary>
        /// A blank value becomes null; anything else is trimmed.
        /// </summary>
        private static string NullIfEmpty(string s) => string.IsNullOrWhiteSpace(s) ? null : s.Trim();

        /// <summary>
        /// Loads a movement type; returns null when the ID is blank or does not load.
        /// </summary>
        private clsTipo_Movimento_Financeiro _Tipo(string sID)
        {
            if (string.IsNullOrWhiteSpace(sID)) return null;

            clsTipo_Movimento_Financeiro objTipo = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
            objTipo.ID = sID;

            return objTipo.Carregar() ? objTipo : null;
        }

        /// <summary>Grava a linha do retorno e, com o título encontrado, guarda os valores devolvidos como vieram do banco.</summary>
        private void _Gravar_Titulo(string sRetorno_ID, Titulo_Retorno item)
        {
            // Writes the raw bank values for the line, not the adjusted amounts that were posted.
            Linha_Retorno objLinha = item.Linha;

            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Retorno_Cobranca_Gravar_Titulo");
            objSP.Adicionar_Parametro("@cnfi_pkey", SqlDbType.Char, sRetorno_ID, false);
            objSP.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, item.Tore_Pkey, false);
            objSP.Adicionar_Parametro("@barv_pkey", SqlDbType.Char, item.Barv_Pkey, false);
            objSP.Adicionar_Parametro("@Valor_Pago", SqlDbType.Decimal, objLinha.Valor_Pago, false);
            objSP.Adicionar_Parametro("@Juros", SqlDbType.Decimal, objLinha.Juros, false);
            objSP.Adicionar_Parametro("@Multa", SqlDbType.Decimal, objLinha.Multa, false);
            objSP.Adicionar_Parametro("@Desconto", SqlDbType.Decimal, objLinha.Desconto, false);
            objSP.Adicionar_Parametro("@Abatimento", SqlDbType.Decimal, objLinha.Abatimento, false);
            objSP.Adicionar_Parametro("@Tarifa", SqlDbType.Decimal, objLinha.Tarifa, false);
            objSP.Adicionar_Parametro("@Outras", SqlDbType.Decimal, objLinha.Outras_Despesas, false);
            objSP.Adicionar_Parametro("@Data_Pagamento", SqlDbType.DateTime, (object)objLinha.Data_Baixa ?? DBNull.Value, false);
            objSP.Adicionar_Parametro("@Data_Ocorrencia", SqlDbType.DateTime, (object)objLinha.Data_Ocorrencia ?? DBNull.Value, false);
            objSP.Adicionar_Parametro("@Descricao_Banco", SqlDbType.VarChar, item.Descricao_Banco, false);
            // Nosso número is cut to 20 characters and the warning to 500 before writing.
            objSP.Adicionar_Parametro("@Nosso_Numero", SqlDbType.Char, objLinha.Nosso_Numero.Length > 20 ? objLinha.Nosso_Numero.Substring(0, 20) : objLinha.Nosso_Numero, false);
            objSP.Adicionar_Parametro("@Situacao", SqlDbType.TinyInt, (int)item.Situacao, false);
            objSP.Adicionar_Parametro("@Aviso", SqlDbType.VarChar, item.GridCol_Aviso.Length > 500 ? item.GridCol_Aviso.Substring(0, 500) : item.GridCol_Aviso, false);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>Baixa um título: juros, multa, desconto e abatimento só no título, e a liquidação com movimento bancário na conta de crédito.</summary>
        private void _Baixar(Titulo_Retorno item, clsConta_Bancaria objConta, DateTime dHoje, long lSequencial, string sObservacoes, int iLote, clsTipo_Movimento_Financeiro objBaixa, clsTipo_Movimento_Financeiro objJuros, clsTipo_Movimento_Financeiro objMulta, clsTipo_Movimento_Financeiro objDesconto, clsTipo_Movimento_Financeiro objAbatimento)
        {
            // The title is loaded again inside the transaction, so its current state is what gets
            // posted.
            clsTitulo_Receber objTitulo = new clsTitulo_Receber(mySessao, myConexao);
            objTitulo.Pkey = item.Tore_Pkey;

            // A title deleted since the file was opened throws, which rolls back the whole return.
            if (!objTitulo.Carregar()) throw new MensagemInformativa_Exception("O título " + item.GridCol_Documento + " não foi localizado. Pode ter sido excluído depois de o arquivo ser aberto. Nada foi gravado.");

            // Every movement of the title uses the bank's payment date, without the time.
            DateTime dData = item.Linha.Data_Baixa.Value.Date;

            // Interest, fine, discount and abatement go first, on the title only;
            // _Movimentar_Sem_Banco skips amounts of zero.
            _Movimentar_Sem_Banco(objTitulo, objJuros, dData, item.Juros_Lancar, sObservacoes, iLote);
            _Movimentar_Sem_Banco(objTitulo, objMulta, dData, item.Multa_Lancar, sObservacoes, iLote);
            _Movimentar_Sem_Banco(objTitulo, objDesconto, dData, item.Desconto_Lancar, sObservacoes, iLote);
            _Movimentar_Sem_Banco(objTitulo, objAbatimento, dData, item.Abatimento_Lancar, sObservacoes, iLote);

            // Statement text with the sequence number, document and customer code and name.
            string sHistorico = string.Format("RETORNO CNAB {0} DOCTO [{1}] DE [{2}-{3}]", lSequencial, item.GridCol_Documento, item.Cliente_Codigo, item.Cliente_Razao_Social);

            // Cut to 255 characters so the statement history does not exceed that length.
            if (sHistorico.Length > cntTamanho_Historico_Extrato) sHistorico = sHistorico.Substring(0, cntTamanho_Historico_Extrato);

            // The liquidation is posted with a bank movement in the credit account on the payment
            // date. It passes whether that date is not after the server's date and shares the lot
            // with the other movements of this return.
            objTitulo.Movimentar(objBaixa, dData, item.Liquidacao_Lancar, sObservacoes, objConta, dData, null, sHistorico, item.GridCol_Documento, objTitulo.Tipo_Pagamento, dData <= dHoje, false, null, iLote, string.Empty);
        }

        /// <summary>Lança o movimento só no título, sem movimento bancário.</summary>
        private static void _Movimentar_Sem_Banco(clsTitulo_Receber objTitulo, clsTipo_Movimento_Financeiro objTipo, DateTime dData, decimal dValor, string sObservacoes, int iLote)
        {
            // Zero or negative amounts are skipped, so an unconfigured movement only matters when
            // there is something to post.
            if (dValor <= decimal.Zero) return;
            // A positive amount with no movement type throws, which rolls back the whole return.
            if (objTipo == null) throw new MensagemInformativa_Exception("Movimento financeiro do retorno não configurado. Nada foi gravado.");

            // Posted with no bank account and DateTime.MinValue as the bank date, so only the
            // title changes.
            objTitulo.Movimentar(objTipo, dData, dValor, sObservacoes, null, System.DateTime.MinValue, null, string.Empty, string.Empty, objTitulo.Tipo_Pagamento, false, false, null, iLote, string.Empty);
        }

        // pago a mais até este valor é lançado como juros de arredondamento
        private const decimal cntTolerancia_Arredondamento = 0.05M;

        #endregion
    }
}
