/*
 * Builds a registered-collection CNAB remittance for one bank account. It loads candidate
 * receivable titles and the chosen account with its CNAB parameters and bank generator, then
 * classifies each title as eligible, refused or awaiting return, and lets the caller toggle marks.
 * The expected order is Carregar_Titulos and Definir_Conta, then Sugerir_Nome_Arquivo or
 * Definir_Nome_Arquivo, then Validar, Gerar and finally Salvar_Arquivo; the two loaders can run in
 * either order, because Definir_Conta always re-runs eligibility and Carregar_Titulos does so once
 * an account is set. Gerar takes the next sequence number, has the bank generator render the text
 * and stores the remittance and its marked titles in one transaction, keeping the bytes in memory.
 * Most public methods return failures as Exception values, null meaning success, instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.CNAB;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
    // Remessa de cobrança com registro: gera o arquivo CNAB e grava a remessa na base

    public class Remessa_Cobranca : ClasseBaseConexao
    {
        /// <summary>
        /// Code page 1252 turns the generated text into bytes. The same bytes are stored in the
        /// database and later written to disk.
        /// </summary>
        private static readonly Encoding myEncoding = Encoding.GetEncoding(1252);

        // Nome customizado da remessa: uma procedure opcional na base pode sobrescrever o nome da remessa

        private const string cntSP_Nome_Customizado = "SP_INTERCEPTACAO_FLUXO_FINANCEIRO_CNAB_FILENAME_V01";

        /// <summary>
        /// True when Definir_Conta found a generator for the account's bank code and CNAB layout.
        /// When false, _Validar refuses generation with the not-ported message.
        /// </summary>
        public bool Banco_Portado
        {
            get { return Gerador != null; }
        }

        // Títulos candidatos à remessa (Carregar_Titulos)

        public List<Titulo_Remessa> Titulos { get; private set; } = new List<Titulo_Remessa>();

        // Existe tipo de pagamento cadastrado como de cobrança bancária

        public bool Existe_Tipo_Cobranca { get; private set; } = false;

        /// <summary>
        /// Recomputed on every read by filtering Titulos, so it reflects the latest Marcar calls.
        /// _Contexto hands this list to the generator, and Gerar saves exactly these titles.
        /// </summary>
        public List<Titulo_Remessa> Marcados
        {
            get { return Titulos.Where(x => x.GridCol_Marcado).ToList(); }
        }

        /// <summary>
        /// Sums GridCol_Valor, the net value, over the marked titles. For example, marked titles of
        /// 100.00 and 50.50 give 150.50; with nothing marked the total is zero.
        /// </summary>
        public decimal Total_Marcado
        {
            get { return Marcados.Sum(x => x.GridCol_Valor); }
        }

        // Conta da remessa (Definir_Conta)

        public clsConta_Bancaria Conta { get; private set; } = null;

        public int Conta_ID { get; private set; } = int.MinValue;

        public string Conta_Pkey { get; private set; } = string.Empty;

        /// <summary>
        /// Trimmed bank code, empty when the account has no bank. Together with Tipo_CNAB it
        /// selects the generator, and on its own it picks the file-name pattern.
        /// </summary>
        public string Banco_Codigo { get; private set; } = string.Empty;

        /// <summary>
        /// Holds "240" or "400"; Definir_Conta refuses any account whose receivable CNAB type is
        /// neither.
        /// </summary>
        public string Tipo_CNAB { get; private set; } = string.Empty;

        // Pasta das remessas desta conta, e se o banco imprime o boleto pelo sistema

        public string Pasta { get; private set; } = string.Empty;

        /// <summary>
        /// Set when any parameter key ending in _PrintBoletoLocal has the value S, in any case.
        /// While set, a missing nosso número becomes a refusal reason.
        /// </summary>
        public bool Imprime_Boleto_Local { get; private set; } = false;

        /// <summary>
        /// Account CNAB parameters keyed case-insensitively by parameter ID. Lookups in this class
        /// match keys by suffix, and the same dictionary reaches the generator through
        /// Contexto_Remessa.
        /// </summary>
        public Dictionary<string, string> Parametros { get; private set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Chosen by Geradores_Remessa.Pegar from the bank code and layout. It can be null, which
        /// Banco_Portado and _Validar check.
        /// </summary>
        public IGerador_Remessa Gerador { get; private set; } = null;

        // Gravação (Gerar)

        public bool Gerada { get; private set; } = false;

        public string Remessa_ID { get; private set; } = string.Empty;

        /// <summary>
        /// Sequence number used in the generated content; it stays zero until Gerar commits.
        /// </summary>
        public long Sequencial_Arquivo { get; private set; } = 0;

        /// <summary>
        /// The exact bytes stored with the remittance. Salvar_Arquivo writes them unchanged, so the
        /// file on disk matches the stored copy.
        /// </summary>
        public byte[] Arquivo { get; private set; } = null;

        /// <summary>
        /// Set by Sugerir_Nome_Arquivo or Definir_Nome_Arquivo. _Validar_Arquivo requires it to be
        /// non-blank, free of invalid file-name characters and not already present in Pasta.
        /// </summary>
        public string Nome_Arquivo { get; private set; } = string.Empty;

        /// <summary>
        /// Path of the last successful Salvar_Arquivo; it stays empty when saving fails.
        /// </summary>
        public string Caminho_Salvo { get; private set; } = string.Empty;

        /// <summary>
        /// The three constructors only forward the session and connection choices to
        /// ClasseBaseConexao. Each database-facing method checks that myConexao is open before
        /// using it.
        /// </summary>
        public Remessa_Cobranca(clsSessao objSessao) : base(objSessao) { }

        public Remessa_Cobranca(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Remessa_Cobranca(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        // Contas bancárias que podem emitir remessa de cobrança

        public static DataTable Carregar_Contas(ConexaoSqlClient objConexao)
        {
            // Static, so the account list can be loaded before any instance exists; it uses the
            // connection passed in, not an instance one.
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Remessa_Cobranca_Contas_Carregar");
            objConexao.Carregar_Stored_Procedure(objSP);
            // Only the first result table is returned. Unlike the instance methods, any failure
            // here is thrown to the caller.
            return objSP.Retorno_DataSet.Tables[0];
        }

        // Títulos candidatos à remessa

        public Exception Carregar_Titulos(IEnumerable<string> listTitulos)
        {
            try
            {
                // A missing or closed connection yields a user message here instead of a provider
                // error further on.
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar os títulos da remessa.");

                // Blank entries are dropped and the rest are trimmed and de-duplicated. For
                // example, [" A1", "A1 ", " ", "B2"] becomes [A1, B2]. A null sequence becomes an
                // empty list and gets the message below.
                List<string> listChaves = (listTitulos ?? new List<string>()).Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim()).Distinct().ToList();
                if (listChaves.Count == 0)
                    return new MensagemInformativa_Exception("Marque um ou mais títulos a receber para a remessa.");

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Remessa_Cobranca_Titulos_Carregar");
                // The keys travel as one comma-separated string, for example A1,B2. The code then
                // reads the titles from table 0 and a single flag row from table 1.
                objSP.Adicionar_Parametro("@Titulos", SqlDbType.VarChar, string.Join(",", listChaves), false);
                myConexao.Carregar_Stored_Procedure(objSP);

                // The list is replaced, not appended to, so a reload discards earlier marks and
                // situations.
                Titulos = new List<Titulo_Remessa>();
                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                    Titulos.Add(_Titulo(dr));
                // Table 1, row 0 is read directly, so an empty table throws and comes back through
                // the catch. When this flag is false, no title is refused for its payment type.
                Existe_Tipo_Cobranca = Convert.ToBoolean(objSP.Retorno_DataSet.Tables[1].Rows[0]["Existe_Tipo_Cobranca"]);

                // Checked after the flag is read, so Existe_Tipo_Cobranca is updated even when no
                // title was found.
                if (Titulos.Count == 0)
                    return new MensagemInformativa_Exception("Os títulos marcados não foram localizados.");
                // Loading titles after an account is chosen reclassifies them now. Without an
                // account, classification waits for Definir_Conta, which always runs it.
                if (Conta != null)
                    _Validar_Titulos();
                return null;
            }
            catch (Exception x)
            {
                return x;
            }
        }

        /// <summary>
        /// Maps one row of the titles procedure. Pkey, Cliente_ID and the boleto account fields are
        /// trimmed so they compare equal to trimmed keys, and null dates become DateTime.MinValue.
        /// Numeric and boolean columns go through Convert, so a DBNull in any of them throws and
        /// aborts the whole load. Cliente_Pessoa_Juridica is true for any nonzero value.
        /// </summary>
        private static Titulo_Remessa _Titulo(DataRow dr)
        {
            // A title with no due date gets DateTime.MinValue, which _Validar_Titulos then treats
            // as overdue.
            return new Titulo_Remessa
            {
                Pkey = dr["Pkey"].ToString().Trim(),
                ID = Convert.ToInt32(dr["ID"]),
                GridCol_Documento = dr["Documento"].ToString(),
                Ano = dr["Ano"].ToString(),
                Codigo = dr["Codigo"].ToString(),
                GridCol_Valor = Convert.ToDecimal(dr["Valor_Liquido"]),
                Valor_Emissao = Convert.ToDecimal(dr["Valor_Emissao"]),
                GridCol_Vencimento = dr["Vencimento"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["Vencimento"]),
                Emissao = dr["Emissao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["Emissao"]),
                GridCol_Nosso_Numero = dr["Nosso_Numero"].ToString(),
                Boleto_Conta_Pkey = dr["Boleto_Conta_Pkey"].ToString().Trim(),
                Boleto_Conta_Rotulo = dr["Boleto_Conta_Rotulo"].ToString().Trim(),
                Tipo_Pagamento = dr["Tipo_Pagamento"].ToString(),
                Tipo_Cobranca = Convert.ToBoolean(dr["Tipo_Cobranca"]),
                Cliente_ID = dr["Cliente_ID"].ToString().Trim(),
                GridCol_Cliente = dr["Cliente_Nome"].ToString(),
                Cliente_Pessoa_Juridica = Convert.ToInt32(dr["Cliente_Pessoa_Juridica"]) != 0,
                Cliente_CPF_CNPJ = dr["Cliente_CPF_CNPJ"].ToString(),
                Cobranca_Endereco = dr["Cobranca_Endereco"].ToString(),
                Cobranca_Numero = dr["Cobranca_Numero"].ToString(),
                Cobranca_Complemento = dr["Cobranca_Complemento"].ToString(),
                Cobranca_Bairro = dr["Cobranca_Bairro"].ToString(),
                Cobranca_CEP = dr["Cobranca_CEP"].ToString(),
                Cobranca_Cidade = dr["Cobranca_Cidade"].ToString(),
                Cobranca_UF = dr["Cobranca_UF"].ToString(),
                Cobranca_Email = dr["Cobranca_Email"].ToString(),
                Filial_ID = dr["Filial_ID"].ToString(),
                Aguardando_Retorno = Convert.ToBoolean(dr["Aguardando_Retorno"]),
                Ultimo_Arquivo_Data = dr["Ultimo_Arquivo_Data"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["Ultimo_Arquivo_Data"])
            };
        }

        // Carrega a conta da remessa e os parâmetros dela

        public Exception Definir_Conta(int iConta_ID)
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar a conta da remessa.");
                // Clearing first means any early return below leaves no account selected. Every
                // title is then unmarked with situation Sem_Conta, so a failed switch cannot keep
                // the previous account's generator or folder.
                _Limpar_Conta();

                clsConta_Bancaria conta = new clsConta_Bancaria(mySessao, myConexao);
                conta.ID = iConta_ID;
                if (!conta.Carregar())
                    return new MensagemInformativa_Exception("A conta bancária não foi localizada.");
                if (conta.Cliente != null || conta.Fornecedor != null)
                    return new MensagemInformativa_Exception("Conta de crédito de cliente ou de fornecedor não gera remessa de cobrança.");
                // DateTime.MinValue marks an account with no closing date; any other value means
                // the account is closed and is refused.
                if (conta.Data_Encerramento != DateTime.MinValue)
                    return new MensagemInformativa_Exception(string.Format("A conta foi encerrada em {0:dd/MM/yyyy} e não gera remessa.", conta.Data_Encerramento));

                string sTipo_CNAB;
                // The enum becomes the layout string used for generator lookup and in messages.
                // Any other enum value stops the method here.
                if (conta.Tipo_CNAB_Receber == clsConta_Bancaria.eTipo_CNAB_Receber.CNAB240)
                    sTipo_CNAB = "240";
                else if (conta.Tipo_CNAB_Receber == clsConta_Bancaria.eTipo_CNAB_Receber.CNAB400)
                    sTipo_CNAB = "400";
                else
                    return new MensagemInformativa_Exception("A conta não tem tipo de CNAB definido. Defina 240 ou 400 em Tipo CNAB, no cadastro da conta (Manutenção de Contas Bancárias), e configure os parâmetros dela.");

                Dictionary<string, string> dicParametros = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                DataSet dsParametros = clsParametro.Carregar_Conta(myConexao, conta.Pkey.Trim());
                // Parameters fill a local dictionary and are published only after every check has
                // passed. When an ID repeats, the first row's value wins, and a null value becomes
                // an empty string.
                foreach (DataRow dr in dsParametros.Tables[0].Rows)
                {
                    string sParametro_ID = dr["ID"].ToString().Trim();
                    if (!dicParametros.ContainsKey(sParametro_ID))
                        dicParametros.Add(sParametro_ID, dr["Valor"] == DBNull.Value ? string.Empty : dr["Valor"].ToString().Trim());
                }
                dsParametros.Dispose();

                // Instance state is assigned only from here on, after every refusal path has
                // already returned.
                Conta = conta;
                Conta_ID = conta.ID;
                Conta_Pkey = conta.Pkey.Trim();
                // A missing bank or bank code gives an empty Banco_Codigo. That value matches none
                // of the special file-name cases and is passed to the generator lookup as is.
                Banco_Codigo = conta.Banco == null ? string.Empty : (conta.Banco.Codigo ?? string.Empty).Trim();
                Tipo_CNAB = sTipo_CNAB;
                // Starts from the account's stored CNAB folder; Usar_Pasta and Gravar_Pasta can
                // change it later.
                Pasta = (conta.Caminho_CNAB ?? string.Empty).Trim();
                Parametros = dicParametros;
                // For example, a parameter X_PrintBoletoLocal with value " s " is trimmed and
                // upper-cased to S, which turns the flag on. Any other value, or no such key,
                // leaves it off.
                Imprime_Boleto_Local = dicParametros.Any(x => x.Key.EndsWith("_PrintBoletoLocal", StringComparison.OrdinalIgnoreCase) && x.Value.Trim().ToUpperInvariant() == "S");
                // Pegar may return null. That is not an error here, but it blocks Validar and
                // Gerar.
                Gerador = Geradores_Remessa.Pegar(Banco_Codigo, Tipo_CNAB);
                // Eligibility depends on this account's key and its local-boleto flag, so titles
                // are reclassified every time the account changes.
                _Validar_Titulos();
                return null;
            }
            catch (Exception x)
            {
                return x;
            }
        }

        /// <summary>
        /// Resets all account-derived state and returns each loaded title to Sem_Conta, unmarked,
        /// with the choose-account prompt. Marcar then refuses to mark any title until an account
        /// is set.
        /// </summary>
        private void _Limpar_Conta()
        {
            Conta = null;
            Conta_ID = int.MinValue;
            Conta_Pkey = string.Empty;
            Banco_Codigo = string.Empty;
            Tipo_CNAB = string.Empty;
            Pasta = string.Empty;
            Imprime_Boleto_Local = false;
            Parametros = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            Gerador = null;
            foreach (Titulo_Remessa objTitulo in Titulos)
            {
                objTitulo.Situacao = Titulo_Remessa.eSituacao.Sem_Conta;
                objTitulo.GridCol_Situacao = "Escolha a conta";
                objTitulo.GridCol_Explicacao = string.Empty;
                objTitulo.GridCol_Marcado = false;
            }
        }

        // Regras de elegibilidade de cada título pra esta conta: vencido, sem valor, tipo que não é de
        // cobrança bancária ou boleto local não impresso não vai; boleto impresso por outra conta tem de ir pela conta que o imprimiu; título já
        // enviado num arquivo sem retorno vem desmarcado, e quem o marca confirma o reenvio

        private void _Validar_Titulos()
        {
            // Uses the server's date rather than the local clock, so every workstation applies the
            // same due-date cut-off.
            DateTime dData_Servidor = myConexao.Pegar_Data_Servidor().Date;
            // The rules are tested in a fixed order: overdue, no open value, payment type, boleto
            // account, then missing nosso número. Only the first rule that fails sets the
            // situation and its explanation.
            foreach (Titulo_Remessa objTitulo in Titulos)
            {
                string sSituacao = string.Empty;
                string sExplicacao = string.Empty;

                // A due date equal to today also counts as overdue. With server date D, a title
                // due on D or earlier is refused and one due on D+1 passes.
                if (objTitulo.GridCol_Vencimento.Date <= dData_Servidor)
                {
                    sSituacao = "Vencido";
                    sExplicacao = objTitulo.GridCol_Vencimento.Date == dData_Servidor
                        ? "O título vence hoje. Para registrar no banco, o vencimento tem de ser posterior à data da remessa: prorrogue o vencimento do título antes de enviar."
                        : string.Format("O título venceu em {0:dd/MM/yyyy}. O banco não registra título vencido: prorrogue o vencimento antes de enviar.", objTitulo.GridCol_Vencimento);
                }
                else if (objTitulo.GridCol_Valor <= 0)
                {
                    sSituacao = "Quitado";
                    sExplicacao = "O título não tem valor em aberto, e não há o que cobrar pelo banco.";
                }
                else if (Existe_Tipo_Cobranca && !objTitulo.Tipo_Cobranca)
                {
                    // Applies only when some payment type is registered as bank collection. With
                    // none registered, the payment type never refuses a title.
                    sSituacao = "Não é Cobrança";
                    sExplicacao = string.IsNullOrWhiteSpace(objTitulo.Tipo_Pagamento)
                        ? "O título não tem tipo de pagamento, e só vai para o banco o título com um tipo de pagamento de cobrança bancária. Defina o tipo no título."
                        : "O tipo de pagamento do título (" + objTitulo.Tipo_Pagamento.Trim() + ") não é de cobrança bancária. Se o título deve ser cobrado pelo banco, troque o tipo de pagamento no título.";
                }
                else if (!string.IsNullOrWhiteSpace(objTitulo.Boleto_Conta_Pkey) && objTitulo.Boleto_Conta_Pkey != Conta_Pkey)
                {
                    // A boleto printed by a different account sends the title to that account's
                    // remittance. A title whose Boleto_Conta_Pkey is empty passes this rule.
                    sSituacao = string.IsNullOrWhiteSpace(objTitulo.Boleto_Conta_Rotulo)
                        ? "Boleto impresso por outra conta"
                        : "Boleto impresso por outra conta (" + objTitulo.Boleto_Conta_Rotulo + ")";
                    sExplicacao = "O boleto deste título já foi impresso por outra conta, e o cliente pode estar com ele em mãos. Enviar por esta conta registraria o título em dois bancos, com dois boletos válidos. Envie na remessa da conta do boleto.";
                }
                else if (Imprime_Boleto_Local && string.IsNullOrWhiteSpace(objTitulo.GridCol_Nosso_Numero))
                {
                    // Checked only when the account prints boletos locally; for other accounts an
                    // empty nosso número is allowed.
                    sSituacao = "Boleto local não impresso (falta nosso número)";
                    sExplicacao = "Esta conta imprime o boleto no sistema, e o boleto deste título ainda não foi impresso. Imprima o boleto antes, para o banco registrar o título com o mesmo nosso número do boleto entregue ao cliente.";
                }

                // Any refusal outranks the awaiting-return state. Refused titles are forced
                // unmarked, and Marcar will not mark them again.
                if (!string.IsNullOrEmpty(sSituacao))
                {
                    objTitulo.Situacao = Titulo_Remessa.eSituacao.Recusado;
                    objTitulo.GridCol_Situacao = sSituacao;
                    objTitulo.GridCol_Explicacao = sExplicacao;
                    objTitulo.GridCol_Marcado = false;
                }
                else if (objTitulo.Aguardando_Retorno)
                {
                    // Já foi enviado num arquivo sem retorno processado: vem desmarcado, e quem o marca é perguntado
                    objTitulo.Situacao = Titulo_Remessa.eSituacao.Aguardando_Retorno;
                    // Awaiting-return titles start unmarked but can still be marked.
                    // Precisa_Confirmar tells the caller to ask for confirmation before Marcar
                    // sets them.
                    objTitulo.GridCol_Situacao = "Aguardando Retorno";
                    // When Ultimo_Arquivo_Data is MinValue, meaning null in the database, the
                    // sentence is built without the date.
                    objTitulo.GridCol_Explicacao = (objTitulo.Ultimo_Arquivo_Data == DateTime.MinValue
                        ? "Este título já foi enviado ao banco"
                        : string.Format("Este título já foi enviado ao banco em {0:dd/MM/yyyy}", objTitulo.Ultimo_Arquivo_Data))
                        + ", e o retorno do banco ainda não foi processado. Reenviar manda uma nova entrada do mesmo título: só marque se o banco recusou a remessa anterior ou não a recebeu.";
                    objTitulo.GridCol_Marcado = false;
                }
                else
                {
                    // Only titles that pass every rule and are not awaiting a return come
                    // pre-marked.
                    objTitulo.Situacao = Titulo_Remessa.eSituacao.Apto;
                    objTitulo.GridCol_Situacao = string.Empty;
                    objTitulo.GridCol_Explicacao = string.Empty;
                    objTitulo.GridCol_Marcado = true;
                }
            }
        }

        public Exception Marcar(string sPkey, bool bMarcar)
        {
            // The key is trimmed and compared exactly, matching the trimmed Pkey from _Titulo; a
            // null key becomes empty. If keys repeat, the first match is used.
            Titulo_Remessa objTitulo = Titulos.FirstOrDefault(x => x.Pkey == (sPkey ?? string.Empty).Trim());
            if (objTitulo == null)
                return new MensagemInformativa_Exception("O título não está nesta remessa.");
            // Unmarking a found title is always allowed. For marking, only Sem_Conta and Recusado
            // block it, so Apto and Aguardando_Retorno titles can be marked.
            if (bMarcar && objTitulo.Situacao == Titulo_Remessa.eSituacao.Sem_Conta)
                return new MensagemInformativa_Exception("Escolha a conta da remessa antes de marcar os títulos.");
            if (bMarcar && objTitulo.Situacao == Titulo_Remessa.eSituacao.Recusado)
                return new MensagemInformativa_Exception("O título " + objTitulo.GridCol_Documento + " não pode ir na remessa: " + objTitulo.GridCol_Situacao + ".");

            objTitulo.GridCol_Marcado = bMarcar;
            return null;
        }

        // Vai marcar um título que já foi enviado num arquivo sem retorno processado? Quem chama confirma antes do reenvio

        public bool Precisa_Confirmar(string sPkey)
        {
            Titulo_Remessa objTitulo = Titulos.FirstOrDefault(x => x.Pkey == (sPkey ?? string.Empty).Trim());
            // True only for a found title in Aguardando_Retorno that is still unmarked. The
            // confirmation is therefore asked when marking it, not when unmarking or when it is
            // already marked.
            return objTitulo != null && objTitulo.Situacao == Titulo_Remessa.eSituacao.Aguardando_Retorno && !objTitulo.GridCol_Marcado;
        }

        // Antes de gerar. Só olha; o que não está marcado não é validado

        public Exception Validar()
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para gerar a remessa.");
                // The context carries DateTime.MinValue and sequence 0 because no sequence exists
                // yet, so the generator validates without a real generation date or number.
                return _Validar(_Contexto(DateTime.MinValue, 0));
            }
            catch (Exception x)
            {
                return x;
            }
        }

        // As regras do gerador do banco tambem validam; aqui ficam as de fora dele: nome do arquivo existente na pasta, e os marcados

        private Exception _Validar(Contexto_Remessa objContexto)
        {
            // Keeps a second Gerar on the same instance from taking another sequence and storing
            // the same titles again.
            if (Gerada)
                return new MensagemInformativa_Exception("Esta remessa já foi gerada.");
            if (Conta == null)
                return new MensagemInformativa_Exception("Escolha a conta da remessa.");
            if (Gerador == null)
            {
                // For example, code C with bank name N gives "C - N"; without a bank object only
                // the code is shown.
                string sBanco = Conta.Banco == null ? Banco_Codigo : Banco_Codigo + " - " + (Conta.Banco.Nome ?? string.Empty).Trim();
                return new MensagemInformativa_Exception("A remessa do banco " + sBanco + " no padrão " + Tipo_CNAB + " ainda não foi portada para esta tela.");
            }
            if (Marcados.Count == 0)
                return new MensagemInformativa_Exception("Marque um ou mais títulos para a remessa.");

            // Recusado ou Sem_Conta marcado é erro (o marcado saiu do Marcar por engano); Aguardando_Retorno é reenvio consciente
            Titulo_Remessa objRejeitado = Marcados.FirstOrDefault(x => x.Situacao == Titulo_Remessa.eSituacao.Recusado || x.Situacao == Titulo_Remessa.eSituacao.Sem_Conta);
            if (objRejeitado != null)
                return new MensagemInformativa_Exception("O título " + objRejeitado.GridCol_Documento + " não pode ir na remessa: " + objRejeitado.GridCol_Situacao + ".");

            // The order is state checks, then the beneficiary code the name needs, then the file
            // name itself, with the bank generator last. The generator's rules therefore run only
            // when everything outside it passes.
            Exception objExcecao = _Validar_Nome(objContexto);
            if (objExcecao != null)
                return objExcecao;
            objExcecao = _Validar_Arquivo();
            if (objExcecao != null)
                return objExcecao;

            return Gerador.Validar(objContexto);
        }

        // Nome do arquivo: preenchido, com caracteres válidos e ainda não existente na pasta

        private Exception _Validar_Arquivo()
        {
            if (string.IsNullOrWhiteSpace(Nome_Arquivo))
                return new MensagemInformativa_Exception("Informe o nome do arquivo da remessa.");
            // Path.GetInvalidFileNameChars includes the path separators, so the name cannot point
            // into another folder.
            if (Nome_Arquivo.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return new MensagemInformativa_Exception("O nome do arquivo " + Nome_Arquivo + " tem caractere que não pode ser usado em nome de arquivo (\\ / : * ? \" < > |).");
            // With no folder set, the existence check is skipped here; Salvar_Arquivo checks the
            // final path again before writing.
            if (!string.IsNullOrWhiteSpace(Pasta) && File.Exists(Path.Combine(Pasta, Nome_Arquivo)))
                return new MensagemInformativa_Exception("Já existe o arquivo " + Nome_Arquivo + " na pasta " + Pasta + ". Mude o nome do arquivo antes de gerar: o arquivo existente pode já ter sido enviado ao banco e não é substituído.");
            return null;
        }

        // Grava a remessa e os títulos dela numa transação. O arquivo fica na memória pra ser salvo depois (Salvar_Arquivo)

        public Exception Gerar()
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para gerar a remessa.");

                // Validation is repeated inside Gerar, so a caller that skipped Validar, or
                // changed marks since calling it, cannot store an invalid remittance.
                Exception objExcecao = _Validar(_Contexto(DateTime.MinValue, 0));
                if (objExcecao != null)
                    return objExcecao;

                // bTransacao is true only between Begin and Commit, so the rollback runs only
                // while a transaction is open.
                bool bTransacao = false;
                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao = true;

                    Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Remessa_Cobranca_Sequencial");
                    objSP.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, Conta_Pkey, false);
                    myConexao.Carregar_Stored_Procedure(objSP);
                    // Read on the same transaction as the save, so a rollback also undoes whatever
                    // this procedure changed.
                    long lSequencial = Convert.ToInt64(objSP.Retorno_DataSet.Tables[0].Rows[0]["Proximo_Sequencial"]);

                    // Unlike Validar, this context carries the server timestamp and the real
                    // sequence. Its Titulos is the Marcados list taken now, and the same list is
                    // saved below.
                    Contexto_Remessa objContexto = _Contexto(myConexao.Pegar_Data_Servidor(), lSequencial);
                    string sConteudo = Gerador.Montar(objContexto);
                    // Throwing here lands in the inner catch, which rolls back, so nothing is
                    // stored for empty content.
                    if (string.IsNullOrWhiteSpace(sConteudo))
                        throw new MensagemInformativa_Exception("O gerador do banco não devolveu conteúdo para a remessa. Nada foi gravado.");

                    // The generator's text gets a trailing CRLF before encoding. These bytes are
                    // both stored and later written to disk.
                    byte[] bArquivo = myEncoding.GetBytes(sConteudo + "\r\n");
                    string sNome_Arquivo = Nome_Arquivo;
                    string sUsuario_ID;
                    try
                    {
                        // A missing session or user gives an empty user ID. The catch also turns
                        // any error while reading the session into an empty ID instead of aborting
                        // the generation.
                        sUsuario_ID = mySessao?.Usuario?.ID ?? string.Empty;
                    }
                    catch
                    {
                        sUsuario_ID = string.Empty;
                    }

                    Stored_Procedure objSP_Remessa = new Stored_Procedure("sp_Negocios_Remessa_Cobranca_Gravar");
                    objSP_Remessa.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, Conta_Pkey, false);
                    objSP_Remessa.Adicionar_Parametro("@Sequencial", SqlDbType.BigInt, lSequencial, false);
                    objSP_Remessa.Adicionar_Parametro("@cuse_pkey", SqlDbType.VarChar, sUsuario_ID, false);
                    objSP_Remessa.Adicionar_Parametro("@Arquivo", SqlDbType.VarBinary, bArquivo, false);
                    // Adds a 25-character return parameter. The value read from Retorno_Valor
                    // after execution becomes the remittance key that links every title row.
                    objSP_Remessa.Adicionar_Parametro_Retorno("@cnfi_pkey", SqlDbType.Char, 25);
                    myConexao.Executar_Stored_Procedure(objSP_Remessa);
                    // A null return value makes ToString throw, which rolls the whole remittance
                    // back.
                    string sRemessa_ID = ((object)objSP_Remessa.Retorno_Valor).ToString();

                    // One row per marked title, carrying its current net value; for example, three
                    // marked titles mean three calls, all in the same transaction.
                    foreach (Titulo_Remessa objTitulo in objContexto.Titulos)
                    {
                        Stored_Procedure objSP_Titulo = new Stored_Procedure("sp_Negocios_Remessa_Cobranca_Gravar_Titulo");
                        objSP_Titulo.Adicionar_Parametro("@cnfi_pkey", SqlDbType.Char, sRemessa_ID, false);
                        objSP_Titulo.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, objTitulo.Pkey, false);
                        objSP_Titulo.Adicionar_Parametro("@Valor", SqlDbType.Decimal, objTitulo.GridCol_Valor, false);
                        myConexao.Executar_Stored_Procedure(objSP_Titulo);
                    }

                    // Instance state is set only after the commit, so a failed generation leaves
                    // Gerada false and allows another attempt.
                    myConexao.Transacao_Commit(false);
                    bTransacao = false;

                    Remessa_ID = sRemessa_ID;
                    Sequencial_Arquivo = lSequencial;
                    Arquivo = bArquivo;
                    Nome_Arquivo = sNome_Arquivo;
                    Gerada = true;
                }
                catch
                {
                    // Rolls back only an open transaction, then rethrows so the outer catch
                    // returns the exception.
                    if (bTransacao)
                        myConexao.Transacao_Rollback();
                    throw;
                }
                return null;
            }
            catch (Exception x)
            {
                return x;
            }
        }

        /// <summary>
        /// Bundles the state the bank generator needs. Conta and Parametros are the same object
        /// references this class holds, while Titulos is a new list built from Marcados on each
        /// call.
        /// </summary>
        private Contexto_Remessa _Contexto(DateTime dData_Geracao, long lSequencial)
        {
            return new Contexto_Remessa
            {
                Sessao = mySessao,
                Conexao = myConexao,
                Conta = Conta,
                Banco_Codigo = Banco_Codigo,
                Tipo_CNAB = Tipo_CNAB,
                Parametros = Parametros,
                Titulos = Marcados,
                Data_Geracao = dData_Geracao,
                Sequencial_Arquivo = lSequencial
            };
        }

        // Nome do arquivo sugerido: uma procedure na base pode sobrescrevê-lo

        public Exception Sugerir_Nome_Arquivo()
        {
            try
            {
                // The name is cleared first. With no account, or a missing beneficiary code, the
                // caller ends up with an empty name that _Validar_Arquivo rejects.
                Nome_Arquivo = string.Empty;
                if (Conta == null)
                    return null;
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para sugerir o nome do arquivo.");

                Contexto_Remessa objContexto = _Contexto(myConexao.Pegar_Data_Servidor(), 0);
                // A missing beneficiary code stops here, before _Nome_Arquivo would cut a code
                // that is too short.
                if (_Validar_Nome(objContexto) != null)
                    return null; // sem nome sugerido: quem valida na hora de gerar avisa o que falta

                // Calls the same procedure Gerar uses, but only the Remessas_Hoje column is read.
                // It feeds the daily digit in some name patterns.
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Remessa_Cobranca_Sequencial");
                objSP.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, Conta_Pkey, false);
                myConexao.Carregar_Stored_Procedure(objSP);
                int iRemessas_Hoje = Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["Remessas_Hoje"]);

                Nome_Arquivo = _Nome_Arquivo(objContexto, iRemessas_Hoje);
                return null;
            }
            catch (Exception x)
            {
                return x;
            }
        }

        // A atendente pode trocar o nome do arquivo na tela, antes de gerar

        public void Definir_Nome_Arquivo(string sNome)
        {
            // Trims the input and turns null into empty, so a whitespace-only name counts as
            // missing in _Validar_Arquivo.
            Nome_Arquivo = (sNome ?? string.Empty).Trim();
        }

        // O nome do arquivo dos bancos 748 e 637 é montado com o código do beneficiário, e ele fica nos parâmetros de CNAB da conta

        private Exception _Validar_Nome(Contexto_Remessa objContexto)
        {
            // Only these two bank codes need the beneficiary code for the file name; every other
            // bank passes.
            if (Banco_Codigo != "748" && Banco_Codigo != "637")
                return null;
            // At least two characters are required because the name drops the code's last
            // character. A one-character code would leave nothing, and an empty one would make
            // Substring throw.
            if (_Codigo_Beneficiario(objContexto).Length < 2)
                return new MensagemInformativa_Exception("O código do beneficiário não está preenchido nos parâmetros de CNAB da conta, e o nome do arquivo de remessa deste banco é montado com ele. Preencha-o em Parâmetros CNAB, na Manutenção de Contas Bancárias.");
            return null;
        }

        private static string _Codigo_Beneficiario(Contexto_Remessa objContexto)
        {
            // Takes the first parameter whose key ends in _CodigoBeneficiario. With no such key,
            // the default pair's null Value becomes an empty string.
            return (objContexto.Parametros.FirstOrDefault(x => x.Key.EndsWith("_CodigoBeneficiario", StringComparison.OrdinalIgnoreCase)).Value ?? string.Empty).Trim();
        }

        // Nome do arquivo de remessa conforme o banco
        // (748/637: código do beneficiário sem o último dígito + mês 1-9/O/N/D + dia, .crm; 707: convênio + dia + mês + sequencial do dia, .TXT; demais: prefixo + RM + ddMMyy, .TXT)

        private string _Nome_Arquivo(Contexto_Remessa objContexto, int iRemessas_Hoje)
        {
            // A name returned by the custom procedure wins over every bank rule.
            string sCustomizado = _Nome_Customizado();
            if (!string.IsNullOrWhiteSpace(sCustomizado))
                return sCustomizado.Trim();

            DateTime dData = objContexto.Data_Geracao;
            string sPrefixo = (Conta.Prefixo_CNAB ?? string.Empty).Trim();
            // A prefix of 0 means no prefix in the 748/637 and 707 patterns. The default pattern
            // uses the raw prefix, so 0 stays there; for example, prefix 0 gives 0RMddMMyy.TXT.
            string sBase = sPrefixo == "0" ? string.Empty : sPrefixo;
            switch (Banco_Codigo)
            {
                case "748":
                case "637":
                    string sCodigo = _Codigo_Beneficiario(objContexto);
                    // Months 1 to 9 keep their digit, and months 10, 11 and 12 become O, N and D.
                    // For example, code 12345 on day 7 of month 11 gives 1234N07.crm, with the
                    // prefix in front when one is set.
                    string sMes = dData.Month == 12 ? "D" : dData.Month == 11 ? "N" : dData.Month == 10 ? "O" : dData.Month.ToString();
                    return sBase + sCodigo.Substring(0, sCodigo.Length - 1) + sMes + dData.Day.ToString("00") + ".crm";
                case "707":
                    string sConvenio = sBase == string.Empty ? "91S" : sBase;
                    // The digit is today's count plus one, capped at 9, so from 8 earlier
                    // remittances on it stays 9. For example, the default convênio with 2 earlier
                    // remittances on day 5 of month 3 gives 91S05033.TXT.
                    int iSequencial = Math.Min(iRemessas_Hoje + 1, 9);
                    return sConvenio + dData.Day.ToString("00") + dData.Month.ToString("00") + iSequencial.ToString() + ".TXT";
                default:
                    // For example, prefix AB on day 5 of month 3 in a year ending in 24 gives
                    // ABRM050324.TXT.
                    return sPrefixo + "RM" + dData.ToString("ddMMyy") + ".TXT";
            }
        }

        // Procedure opcional na base pra sobrescrever o nome da remessa: se ela não existe, nome padrão
        private string _Nome_Customizado()
        {
            try
            {
                // OBJECT_ID returns NULL when no object has that name, so the query gives 0 and
                // the bank rules apply.
                object objExiste = myConexao.Pegar_Campo("SELECT CASE WHEN OBJECT_ID('" + cntSP_Nome_Customizado + "') IS NULL THEN 0 ELSE 1 END", null);
                if (Convert.ToInt32(objExiste) == 0)
                    return string.Empty;

                Stored_Procedure objSP = new Stored_Procedure(cntSP_Nome_Customizado);
                objSP.Adicionar_Parametro("@bacc_id", SqlDbType.Int, Conta_ID, false);
                objSP.Adicionar_Parametro("@bank_code", SqlDbType.VarChar, Banco_Codigo, false);
                myConexao.Carregar_Stored_Procedure(objSP);
                // No result table, or a table without rows, also falls back to the bank rules.
                if (objSP.Retorno_DataSet.Tables.Count == 0 || objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return string.Empty;
                return objSP.Retorno_DataSet.Tables[0].Rows[0]["Filename"].ToString().Trim();
            }
            catch
            {
                // Any error, including a missing Filename column, is swallowed and the default
                // name is used. A failing procedure therefore never blocks name suggestion.
                return string.Empty;
            }
        }

        // Onde o arquivo seria salvo: pasta da conta + nome sugerido

        public string Caminho_Sugerido
        {
            get
            {
                // Empty when the folder or the name is missing, so callers can tell there is no
                // usable default path.
                if (string.IsNullOrWhiteSpace(Pasta) || string.IsNullOrWhiteSpace(Nome_Arquivo))
                    return string.Empty;
                return Path.Combine(Pasta, Nome_Arquivo);
            }
        }

        // Salva o arquivo que já está em Arquivo. CreateNew: se o caminho já existe, falha — nada grava por cima

        public Exception Salvar_Arquivo(string sCaminho)
        {
            try
            {
                // Only the bytes from a committed Gerar can be saved. The database copy already
                // exists, so this method only writes the file.
                if (!Gerada || Arquivo == null)
                    return new MensagemInformativa_Exception("A remessa ainda não foi gerada.");
                if (string.IsNullOrWhiteSpace(sCaminho))
                    return new MensagemInformativa_Exception("Informe onde salvar o arquivo da remessa.");
                // Checked before opening, and FileMode.CreateNew makes the check again at creation
                // time. If the file appears in between, the open throws and the catch reports it.
                if (File.Exists(sCaminho))
                    return new MensagemInformativa_Exception("Já existe o arquivo " + sCaminho + ", e ele não é substituído. A remessa já está gravada no sistema: salve o arquivo com outro nome.");

                using (FileStream objArquivo = new FileStream(sCaminho, FileMode.CreateNew, FileAccess.Write))
                {
                    objArquivo.Write(Arquivo, 0, Arquivo.Length);
                }
                Caminho_Salvo = sCaminho;
                return null;
            }
            catch (Exception x)
            {
                // Every failure, including disk and permission errors, comes back as a message
                // saying the remittance is already stored. That steers the user to another
                // location rather than to generating again.
                return new MensagemInformativa_Exception("A remessa foi gravada no sistema, mas o arquivo não pôde ser salvo em " + sCaminho + ": " + x.Message + " Salve o arquivo em outro lugar.");
            }
        }

        // Usa outra pasta só nesta remessa; Gravar_Pasta grava a pasta na conta

        public void Usar_Pasta(string sPasta)
        {
            // Changes the folder in memory only. _Validar_Arquivo and Caminho_Sugerido use it at
            // once, but the account record is left untouched.
            Pasta = (sPasta ?? string.Empty).Trim();
        }

        // Grava a pasta das remessas na conta que está na tela

        public Exception Gravar_Pasta(string sPasta)
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para gravar a pasta da remessa.");
                if (Conta == null)
                    return new MensagemInformativa_Exception("Escolha a conta da remessa.");

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Remessa_Cobranca_Pasta_Gravar");
                objSP.Adicionar_Parametro("@bacc_id", SqlDbType.Int, Conta_ID, false);
                objSP.Adicionar_Parametro("@Pasta", SqlDbType.VarChar, (sPasta ?? string.Empty).Trim(), false);
                // The database is written first; Pasta and the loaded account change only if the
                // procedure did not throw.
                myConexao.Executar_Stored_Procedure(objSP);

                Pasta = (sPasta ?? string.Empty).Trim();
                // Keeps the in-memory account in step with the stored folder, so a later read of
                // Conta.Caminho_CNAB returns the same value.
                Conta.Caminho_CNAB = Pasta;
                return null;
            }
            catch (Exception x)
            {
                return x;
            }
        }
    }
}
