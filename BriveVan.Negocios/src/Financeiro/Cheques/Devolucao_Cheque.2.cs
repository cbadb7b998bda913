/*
 * Reverses a returned cheque in three steps. Carregar reads the cheque, its bank movements and two
 * settings from four result sets of one stored procedure. Validar (through _Validar) checks dates,
 * configuration and accounts. Devolver then works inside one transaction: it marks the cheque,
 * writes an opposite bank movement for each loaded operation, creates a new receivable or payable
 * title for each receipt or payment, records each link, and recalculates the balances of the
 * accounts it touched. Devolver depends on the state Carregar leaves behind (Operacoes, Pkey and
 * the emission movement id), so Carregar must run first. The public methods return an exception
 * instead of throwing it, and null means success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Financeiro.Cheques
{
    /// <summary>Devolução de cheque: estorna os lançamentos bancários do cheque e recria os títulos a receber ou a pagar
    /// que ele quitou.</summary>
    public class Devolucao_Cheque : BriveVan.Objetos.ClasseBaseConexao
    {
        /// <summary>
        /// Parameter names read by _Validar: the chart of accounts for new receivable titles, the
        /// one for new payable titles, and an optional position that, when set, becomes the
        /// Carteira of each new title.
        /// </summary>
        public const string cntParametro_Plano_Receber = "FINA_DEVO_CHEQUE_CAFL_TORE";
        public const string cntParametro_Plano_Pagar = "FINA_DEVO_CHEQUE_CAFL_TOPA";
        public const string cntParametro_Posicao = "FINA_DEVO_CHEQUE_POSI";

        /// <summary>
        /// Maximum lengths that _Cortar applies to the document and history texts before they are
        /// saved.
        /// </summary>
        private const int cntTamanho_Documento_Titulo = 20;
        private const int cntTamanho_Documento_Extrato = 20;
        private const int cntTamanho_Historico_Extrato = 255;

        #region "Propriedades"

        public string Pkey { get; private set; } = string.Empty;

        public string Banco_Codigo { get; private set; } = string.Empty;
        public string Agencia { get; private set; } = string.Empty;
        public string Numero { get; private set; } = string.Empty;
        public string Emitente { get; private set; } = string.Empty;
        public decimal Valor { get; private set; } = decimal.Zero;
        public string Situacao { get; private set; } = string.Empty;
        public bool Proprio { get; private set; } = false;

        /// <summary>
        /// Count of earlier reversals loaded with the cheque; any value above zero makes
        /// Impedimento block the return.
        /// </summary>
        public int Estornos { get; private set; } = 0;
        /// <summary>
        /// Loaded custody balance; any positive value turns Permite_Conta_Estorno off, whatever the
        /// operations are.
        /// </summary>
        public decimal Saldo_Custodia { get; private set; } = decimal.Zero;
        /// <summary>
        /// One entry per row of the second result set, rebuilt on every Carregar.
        /// </summary>
        public List<Operacao> Operacoes { get; private set; } = new List<Operacao>();

        /// <summary>
        /// int.MinValue means no reversal account is chosen. Carregar resets it and may fill in the
        /// suggested account, and the caller can change it before Devolver.
        /// </summary>
        public int Conta_Estorno_ID { get; set; } = int.MinValue;
        /// <summary>
        /// Example: with Saldo_Custodia 0 and one "R" operation on a cheque-only account this is
        /// true; with Saldo_Custodia 50 it is false even for the same operation.
        /// </summary>
        public bool Permite_Conta_Estorno => Saldo_Custodia <= decimal.Zero && Operacoes.Any(x => x.Desviavel);
        /// <summary>Se o lançamento em questão vai pra conta de estorno (true) ou pra conta de origem (false).</summary>
        public bool Vai_Para_Conta_Estorno(Operacao item) { return Permite_Conta_Estorno && Conta_Estorno_ID != int.MinValue && item.Desviavel; }

        /// <summary>
        /// Kept when set before Carregar; otherwise Carregar fills it with the server date.
        /// Devolver uses its date part for titles, records and balances.
        /// </summary>
        public DateTime Data { get; set; } = DateTime.MinValue;

        /// <summary>Títulos novos criados pela devolução, para mostrar ao atendente depois.</summary>
        public List<string> Titulos_Gerados { get; private set; } = new List<string>();

        /// <summary>
        /// Emission movement type from the fourth result set; _Validar requires it whenever a new
        /// title has to be created.
        /// </summary>
        private string myMovimento_Emissao_ID = string.Empty;

        #endregion

        #region "Métodos"

        public Devolucao_Cheque(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }
        public Devolucao_Cheque(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Devolucao_Cheque(BriveVan.Objetos.clsSessao objSessao,CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// The procedure must return four tables: cheque header, operations, suggested reversal
        /// account and emission movement type. A missing column, a DBNull in a field converted
        /// directly, or an empty fourth table throws, and the catch returns that exception.
        /// </summary>
        public Exception Carregar(string sPkey)
        {
            try
            {
                if(myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar o cheque.");

                CALTARIX.Stored_Procedure rotina = new CALTARIX.Stored_Procedure("sp_Negocios_Cheque_Devolucao_Carregar");
                rotina.Adicionar_Parametro("@chec_pkey", SqlDbType.Char, sPkey);
                myConexao.Carregar_Stored_Procedure(rotina);
                DataSet dts = rotina.Retorno_DataSet;

                // An empty header table means the cheque no longer exists, reported as an
                // informative message instead of an exception.
                if(dts.Tables[0].Rows.Count == 0) return new MensagemInformativa_Exception("O cheque não foi localizado. Pode ter sido excluído por outro usuário. Atualize a lista.");

                DataRow row = dts.Tables[0].Rows[0];
                Pkey = row["chec_pkey"].ToString();
                Banco_Codigo = row["bank_code"].ToString().Trim();
                Agencia = row["chec_agenc"].ToString().Trim();
                Numero = row["chec_docu_numb"].ToString().Trim();
                Emitente = row["chec_sacado"].ToString().Trim();
                // Only the cheque value tolerates DBNull here, becoming zero.
                Valor = row["chec_valo"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(row["chec_valo"]);
                Situacao = row["chec_stat"].ToString().Trim();
                Proprio = Convert.ToBoolean(row["chec_proprio"]);
                Estornos = Convert.ToInt32(row["Estornos"]);
                Saldo_Custodia = Convert.ToDecimal(row["Saldo_Custodia"]);

                // A new list, so loading again replaces the operations instead of adding to them.
                Operacoes = new List<Operacao>();
                foreach(DataRow rowOp in dts.Tables[1].Rows)
                {
                    Operacao item = new Operacao();
                    item.Tipo = rowOp["Tipo"].ToString().Trim();
                    item.Bamo_Pkey = rowOp["Bamo_Pkey"].ToString();
                    item.Conta_ID = Convert.ToInt32(rowOp["Conta_ID"]);
                    item.Conta_Pkey = rowOp["Conta_Pkey"].ToString();
                    item.Conta_Rotulo = rowOp["Conta_Rotulo"].ToString().Trim();
                    item.Conta_Apenas_Cheque = Convert.ToBoolean(rowOp["Conta_Apenas_Cheque"]);
                    item.Valor_Original = Convert.ToDecimal(rowOp["Valor_Original"]);
                    item.Valor_Estorno = Convert.ToDecimal(rowOp["Valor_Estorno"]);
                    // Operations without a title (transfers) get an empty Pkey and the
                    // int.MinValue id.
                    item.Titulo_Pkey = rowOp["Titulo_Pkey"] == DBNull.Value ? string.Empty : rowOp["Titulo_Pkey"].ToString();
                    item.Titulo_ID = rowOp["Titulo_ID"] == DBNull.Value ? int.MinValue : Convert.ToInt32(rowOp["Titulo_ID"]);
                    item.Titulo_Documento = rowOp["Titulo_Documento"].ToString().Trim();
                    item.Parte_ID = rowOp["Parte_ID"].ToString().Trim();
                    item.Parte_Nome = rowOp["Parte_Nome"].ToString().Trim();
                    item.Filial_ID = rowOp["Filial_ID"].ToString().Trim();
                    // Transfers without a key become Guid.Empty; the direct cast needs the column
                    // to hold a Guid.
                    item.Chave_Transferencia = rowOp["Chave_Transf"] == DBNull.Value ? Guid.Empty : (Guid)rowOp["Chave_Transf"];
                    item.Documento = rowOp["Documento"].ToString().Trim();
                    item.Historico = rowOp["Historico"].ToString().Trim();
                    item.Data = rowOp["Data"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(rowOp["Data"]);
                    Operacoes.Add(item);
                }

                // This must come after Operacoes is filled, because Permite_Conta_Estorno reads
                // it. The suggestion is applied only when diversion is allowed and the value is
                // not null.
                Conta_Estorno_ID = int.MinValue;
                if(Permite_Conta_Estorno && dts.Tables[2].Rows.Count > 0 && dts.Tables[2].Rows[0]["Conta_Sugerida_ID"] != DBNull.Value)
                    Conta_Estorno_ID = Convert.ToInt32(dts.Tables[2].Rows[0]["Conta_Sugerida_ID"]);

                myMovimento_Emissao_ID = dts.Tables[3].Rows[0]["Movimento_Emissao_ID"] == DBNull.Value ? string.Empty : dts.Tables[3].Rows[0]["Movimento_Emissao_ID"].ToString();

                // The server date is used only when the caller has not set a date, so a date
                // chosen earlier survives a reload.
                if(Data == DateTime.MinValue) Data = myConexao.Pegar_Data_Servidor().Date;
                return null;
            }
            catch(Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Returns the first blocking reason found, or an empty string when the cheque can be
        /// returned: status "DV" or "PR" or an earlier reversal, no operations, or any operation of
        /// type "X".
        /// </summary>
        public string Impedimento
        {
            get
            {
                if(Situacao == "DV" || Situacao == "PR" || Estornos > 0) return "Este cheque já foi devolvido.";
                if(Operacoes.Count == 0) return "Este cheque não tem lançamento bancário: ele não entrou em nenhuma conta e não há o que desfazer. Se ele não vai ser usado, exclua o cheque.";
                if(Operacoes.Any(x => x.Tipo == "X")) return "Este cheque tem uma transferência gravada por uma versão antiga do sistema, sem a ligação entre as duas contas, e a devolução não consegue desfazê-la.";
                return string.Empty;
            }
        }

        /// <summary>Faz a devolução, inteira: se uma operação falhar, nada é gravado.</summary>
        public Exception Devolver()
        {
            // Validation runs before the transaction opens, so a refused return writes nothing.
            // Any exception inside the transaction rolls it back and is then returned by the outer
            // catch.
            try
            {
                if(myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para devolver o cheque.");

                // The out values feed the rest of the method: the plan ids and position go to the
                // new titles, and contaEstorno is non-null only when diversion applies and the
                // account loaded.
                Exception ex = _Validar(out string plano_Receber, out string plano_Pagar, out string posicao, out BriveVan.Objetos.clsConta_Bancaria contaEstorno);
                if(ex != null) return ex;

                Titulos_Gerados = new List<string>();
                // Keyed by account Pkey so that each account's balance is recalculated once, even
                // when several operations touch it.
                Dictionary<string, BriveVan.Objetos.clsConta_Bancaria> contasAfetadas = new Dictionary<string, BriveVan.Objetos.clsConta_Bancaria>();

                // Uma chave nova por transferência: os dois movimentos da volta ficam ligados entre si pelo clsMovimento_Bancario.Chave_Transferencia.
                Dictionary<Guid, Guid> transferenciasNovas = new Dictionary<Guid, Guid>();

                // Combines the chosen day with the server's current time. Example: Data 10/03 with
                // the server at 14:25 gives 10/03 14:25 as the movements' reference date.
                DateTime data = Data.Date.Add(myConexao.Pegar_Data_Servidor().TimeOfDay);

                // Set only after Transacao_Begin succeeds, so a failure to begin does not attempt
                // a rollback, and cleared after commit.
                bool comecou = false;
                try
                {
                    myConexao.Transacao_Begin();
                    comecou = true;

                    // Marking the cheque is the first write, so it is undone with the rest if any
                    // later step fails.
                    CALTARIX.Stored_Procedure rotinaMarcar = new CALTARIX.Stored_Procedure("sp_Negocios_Cheque_Devolucao_Marcar");
                    rotinaMarcar.Adicionar_Parametro("@chec_pkey", SqlDbType.Char, Pkey);
                    myConexao.Executar_Stored_Procedure(rotinaMarcar);

                    foreach(Operacao item in Operacoes)
                    {
                        // Diverted operations go to the loaded reversal account. All others reload
                        // their own account through _Conta, which throws when the account is
                        // missing and so rolls everything back.
                        BriveVan.Objetos.clsConta_Bancaria contaAfetada = Vai_Para_Conta_Estorno(item) && contaEstorno != null ? contaEstorno : _Conta(item.Conta_ID);
                        if(!contasAfetadas.ContainsKey(contaAfetada.Pkey)) contasAfetadas.Add(contaAfetada.Pkey, contaAfetada);

                        BriveVan.Objetos.clsMovimento_Bancario movimento = new BriveVan.Objetos.clsMovimento_Bancario(mySessao, myConexao);
                        movimento.Conta_Bancaria = contaAfetada;
                        movimento.Data_Referencia = data;
                        movimento.Compensado = true;

                        if(item.Tipo == "T")
                        {
                            // Both legs of one old transfer share a key, so they get the same new
                            // Guid. Example: legs of -100 and +100 with key K both get the new key
                            // G, linking the reverse pair.
                            if(!transferenciasNovas.ContainsKey(item.Chave_Transferencia)) transferenciasNovas.Add(item.Chave_Transferencia, Guid.NewGuid());
                            movimento.Chave_Transferencia = transferenciasNovas[item.Chave_Transferencia];

                            // The reverse takes the opposite direction of the original: an
                            // original below zero gets Valor_Estorno unchanged, and any other
                            // original gets it negated.
                            movimento.Valor = item.Valor_Original < decimal.Zero ? item.Valor_Estorno : item.Valor_Estorno * decimal.MinusOne;
                            movimento.Documento = _Cortar(item.Documento, cntTamanho_Documento_Extrato);
                            movimento.Historico = _Cortar("**ESTORNO TRANSF: " + item.Historico, cntTamanho_Historico_Extrato);
                            movimento.Salvar();

                            // Transfers name the original movement as the reversed one and pass no
                            // receivable flag and no title, which _Registrar sends as DBNull.
                            _Registrar(movimento.ID, item.Bamo_Pkey, null, string.Empty);
                        }
                        else if(item.Tipo == "R")
                        {
                            // A receipt is undone by taking Valor_Estorno back out of the account,
                            // and a new receivable title replaces the one the cheque settled.
                            movimento.Valor = item.Valor_Estorno * decimal.MinusOne;
                            movimento.Documento = _Cortar("CHEQUE Nº " + Numero, cntTamanho_Documento_Extrato);
                            movimento.Historico = _Cortar("CHEQUE DEVOLVIDO: Bco " + Banco_Codigo + " | AG " + Agencia + " | " + Emitente, cntTamanho_Historico_Extrato);
                            movimento.Salvar();

                            string pkeyTituloNovo = _Gerar_Titulo_Receber(item, plano_Receber, posicao);
                            // No original movement key is passed here, and the true flag marks the
                            // new title as receivable.
                            _Registrar(movimento.ID, string.Empty, true, pkeyTituloNovo);
                        }
                        else
                        {
                            // Reached for type "P" (type "X" is stopped by Impedimento):
                            // Valor_Estorno goes back in as a credit, and a payable title is
                            // recreated.
                            movimento.Valor = item.Valor_Estorno;
                            movimento.Documento = _Cortar("CHEQUE Nº " + Numero, cntTamanho_Documento_Extrato);
                            movimento.Historico = _Cortar("CHEQUE DEVOLVIDO: Bco " + Banco_Codigo + " | AG " + Agencia + " | " + Emitente, cntTamanho_Historico_Extrato);
                            movimento.Salvar();

                            string pkeyTituloNovo = _Gerar_Titulo_Pagar(item, plano_Pagar, posicao);
                            _Registrar(movimento.ID, string.Empty, false, pkeyTituloNovo);
                        }
                    }

                    // Runs after every movement is saved, so each balance includes all the
                    // reversals of this return.
                    foreach(BriveVan.Objetos.clsConta_Bancaria contaAfetada in contasAfetadas.Values) contaAfetada.Recalcular_Saldo(Data.Date);

                    myConexao.Transacao_Commit(false);
                    comecou = false;
                }
                catch
                {
                    // Rolls back only a transaction this method began, then rethrows so the outer
                    // catch returns the exception.
                    if(comecou) myConexao.Transacao_Rollback();
                    throw;
                }

                return null;
            }
            catch(Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Runs the same checks as Devolver without writing anything, for example to warn the user
        /// before confirming; the configuration values it reads are discarded.
        /// </summary>
        public Exception Validar()
        {
            try
            {
                if(myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para conferir a devolução.");

                return _Validar(out _, out _, out _, out _);
            }
            catch(Exception ex)
            {
                return ex;
            }
        }

        /// <returns>A exceção que impede a devolução, ou null se ela pode ser feita.</returns>
        private Exception _Validar(out string sPlano_Receber, out string sPlano_Pagar, out string sPosicao, out BriveVan.Objetos.clsConta_Bancaria objConta_Estorno)
        {
            // The outputs are reset first, so every early return leaves them empty or null.
            sPlano_Receber = string.Empty;
            sPlano_Pagar = string.Empty;
            sPosicao = string.Empty;
            objConta_Estorno = null;

            if(!string.IsNullOrWhiteSpace(Impedimento))
                return new MensagemInformativa_Exception(Impedimento);

            // Data stays at its default only if it was never set and Carregar has not run.
            if(Data == DateTime.MinValue)
                return new MensagemInformativa_Exception("Informe a data da devolução.");

            // The server date, not the local clock, decides whether the date is in the future.
            DateTime hoje = myConexao.Pegar_Data_Servidor().Date;
            if(Data.Date > hoje)
                return new MensagemInformativa_Exception(string.Format("A data da devolução não pode ser futura. Informe uma data até {0:dd/MM/yyyy}.", hoje));

            // This is the latest dated operation, and undated ones are ignored. Example:
            // operations on 05/03 and 08/03 give 08/03, so a return dated 07/03 is refused. With
            // no dated operation the value is MinValue and there is no lower limit.
            DateTime dataMinima = Operacoes.Where(x => x.Data != DateTime.MinValue).Select(x => x.Data.Date).DefaultIfEmpty(DateTime.MinValue).Max();
            if(Data.Date < dataMinima)
                return new MensagemInformativa_Exception(string.Format("A data da devolução não pode ser anterior ao último lançamento do cheque ({0:dd/MM/yyyy}).", dataMinima));

            // Uses the "FINANCEIRO" period. The message gives the allowed range when the period
            // loaded, and otherwise asks for it to be registered.
            BriveVan.Objetos.clsPeriodo_Permitido periodo = new BriveVan.Objetos.clsPeriodo_Permitido(mySessao, myConexao);
            periodo.ID = "FINANCEIRO";
            periodo.Carregar();
            if(!periodo.Eh_Data_Permitida(Data))
            {
                string sComplemento = periodo.Carregado ? string.Format("O período permitido vai de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.", periodo.Data_Inicial, periodo.Data_Final) : "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";
                return new MensagemInformativa_Exception(string.Format("A data da devolução ({0:dd/MM/yyyy}) está fora do período financeiro permitido. {1}", Data, sComplemento));
            }

            // Only receipts and payments create titles, so only they need the emission movement
            // type.
            if(Operacoes.Any(x => x.Tipo == "R" || x.Tipo == "P") && string.IsNullOrWhiteSpace(myMovimento_Emissao_ID))
                return new MensagemInformativa_Exception("Não há movimento financeiro de emissão cadastrado, e a devolução precisa dele para criar os títulos novos.");

            // Each plan parameter is read only when an operation of that type exists, and an empty
            // value stops the return.
            if(Operacoes.Any(x => x.Tipo == "R"))
            {
                sPlano_Receber = BriveVan.Objetos.clsParametro.Pegar(myConexao, cntParametro_Plano_Receber, "").Valor.Trim();
                if(sPlano_Receber.Length == 0) return new MensagemInformativa_Exception("O plano de contas do título a receber da devolução de cheque (" + cntParametro_Plano_Receber + ") não está configurado. Informe-o nos parâmetros do sistema.");
            }

            if(Operacoes.Any(x => x.Tipo == "P"))
            {
                sPlano_Pagar = BriveVan.Objetos.clsParametro.Pegar(myConexao, cntParametro_Plano_Pagar, "").Valor.Trim();
                if(sPlano_Pagar.Length == 0) return new MensagemInformativa_Exception("O plano de contas do título a pagar da devolução de cheque (" + cntParametro_Plano_Pagar + ") não está configurado. Informe-o nos parâmetros do sistema.");
            }

            // The position is optional; when it is empty the titles are created without a
            // Carteira.
            sPosicao = BriveVan.Objetos.clsParametro.Pegar(myConexao, cntParametro_Posicao, "").Valor.Trim();

            // Every new title copies the party and branch of the title the cheque settled, so both
            // must be present on every receipt and payment.
            foreach(Operacao item in Operacoes.Where(x => x.Tipo == "R" || x.Tipo == "P"))
            {
                if(string.IsNullOrWhiteSpace(item.Parte_ID)) return new MensagemInformativa_Exception(string.Format("O título {0} ({1}) não tem {2}, e o título novo da devolução precisa dele.", item.Titulo_ID, item.Titulo_Documento, item.Tipo == "R" ? "cliente" : "fornecedor"));
                if(string.IsNullOrWhiteSpace(item.Filial_ID)) return new MensagemInformativa_Exception(string.Format("O título {0} ({1}) não tem filial, e o título novo da devolução usa a filial dele.", item.Titulo_ID, item.Titulo_Documento));
            }

            // The reversal account is checked only when it would be used. It must load, be a
            // cheque-only account and accept a posting on Data.
            if(Permite_Conta_Estorno && Conta_Estorno_ID != int.MinValue)
            {
                objConta_Estorno = new BriveVan.Objetos.clsConta_Bancaria(mySessao, myConexao);
                objConta_Estorno.ID = Conta_Estorno_ID;
                if(!objConta_Estorno.Carregar())
                    return new MensagemInformativa_Exception("A conta de cheques do estorno não foi localizada.");
                if(objConta_Estorno.Restricao_Cheque != BriveVan.Objetos.clsConta_Bancaria.eRestrCheque.Apenas_Cheques)
                    return new MensagemInformativa_Exception("A conta do estorno precisa ser uma conta só de cheques (custódia), como a de cheques pré-datados ou a de cheques devolvidos.");
                if(!objConta_Estorno.Eh_Data_Permitida_Conciliacao(Data))
                    return new MensagemInformativa_Exception(string.Format("A conta do estorno está conciliada até {0:dd/MM/yyyy} e não aceita lançamento nessa data ou antes. Informe uma data posterior.", objConta_Estorno.Data_Conciliacao));
            }

            // Every account that keeps its operation must accept the date. _Conta throws for a
            // missing account, and that exception reaches the caller's catch.
            foreach(Operacao item in Operacoes.Where(x => !Vai_Para_Conta_Estorno(x)))
            {
                BriveVan.Objetos.clsConta_Bancaria conta = _Conta(item.Conta_ID);
                if(!conta.Eh_Data_Permitida_Conciliacao(Data))
                    return new MensagemInformativa_Exception(string.Format("A conta {0} está conciliada até {1:dd/MM/yyyy} e não aceita lançamento nessa data ou antes. Informe uma data posterior.", item.Conta_Rotulo, conta.Data_Conciliacao));
            }

            return null;
        }

        /// <summary>
        /// A new instance is loaded on each call, with no caching, so the same account may be read
        /// several times.
        /// </summary>
        private BriveVan.Objetos.clsConta_Bancaria _Conta(int iConta_ID)
        {
            BriveVan.Objetos.clsConta_Bancaria conta = new BriveVan.Objetos.clsConta_Bancaria(mySessao, myConexao);
            conta.ID = iConta_ID;
            if(!conta.Carregar()) throw new MensagemInformativa_Exception("Uma das contas dos lançamentos do cheque não foi localizada.");
            return conta;
        }

        /// <summary>
        /// Example: bank "001" and number "123456" give "CD 001-123456", 13 characters, which is
        /// within the 20-character limit.
        /// </summary>
        private string _Documento_Titulo()
        {
            return _Cortar("CD " + Banco_Codigo + "-" + Numero, cntTamanho_Documento_Titulo);
        }

        /// <summary>
        /// Names the cheque and the original title, so the new title can be traced back to both.
        /// </summary>
        private string _Observacoes_Titulo(Operacao item)
        {
            return string.Format("Devolução do cheque {0} (banco {1}, agência {2}, {3}), usado no título {4} {5} ({6}).", Numero, Banco_Codigo, Agencia, Emitente, item.Tipo == "R" ? "a receber" : "a pagar", item.Titulo_ID, item.Titulo_Documento);
        }

        /// <summary>
        /// Creates a single installment issued and due on Data.Date for Valor_Estorno, with party,
        /// branch and plan taken from the operation and configuration. The summary is added to
        /// Titulos_Gerados only after Salvar succeeds.
        /// </summary>
        private string _Gerar_Titulo_Receber(Operacao item, string sPlano_Contas, string sPosicao)
        {
            BriveVan.Objetos.clsTitulo_Receber titulo = new BriveVan.Objetos.clsTitulo_Receber(mySessao, myConexao);
            titulo.Cliente = new BriveVan.Objetos.clsCliente(mySessao, myConexao) { ID = item.Parte_ID };
            titulo.Filial = new BriveVan.Objetos.clsFilial(mySessao, myConexao) { ID = item.Filial_ID };
            titulo.Conta_Fluxo_Caixa = new BriveVan.Objetos.clsConta_Fluxo_Caixa(mySessao, myConexao) { ID = sPlano_Contas };
            if(!string.IsNullOrWhiteSpace(sPosicao)) titulo.Carteira = new BriveVan.Objetos.clsCarteira_Titulo(mySessao, myConexao) { ID = sPosicao };
            titulo.Tipo_Movimento_Financeiro_Emissao = new BriveVan.Objetos.clsTipo_Movimento_Financeiro(mySessao, myConexao) { ID = myMovimento_Emissao_ID };
            titulo.Documento = _Documento_Titulo();
            titulo.Descricao = _Documento_Titulo();
            titulo.Observacoes = _Observacoes_Titulo(item);
            titulo.Data_Emissao = Data.Date;
            titulo.Vencimento_Atual = Data.Date;
            titulo.Valor_Emissao = item.Valor_Estorno;
            titulo.Numero_Parcela = 1;
            titulo.Salvar();

            Titulos_Gerados.Add(string.Format("A receber {0} ({1}), {2}, {3:N2}", titulo.ID, _Documento_Titulo(), item.Parte_Nome, item.Valor_Estorno));
            return titulo.Pkey;
        }

        private string _Gerar_Titulo_Pagar(Operacao item, string sPlano_Contas, string sPosicao)
        {
            // Loads the payable title the cheque settled, only to copy its cost-center split.
            BriveVan.Objetos.clsTitulo_Pagar tituloOriginal = new BriveVan.Objetos.clsTitulo_Pagar(mySessao, myConexao);
            tituloOriginal.Pkey = item.Titulo_Pkey;

            // Copia o rateio do título original, se ele existir e tiver rateio.
            List<BriveVan.Objetos.clsCentro_Custo_Receita_Rateio> rateio = new List<BriveVan.Objetos.clsCentro_Custo_Receita_Rateio>();
            // If the Pkey is empty, the load fails or there is no split, the new title gets an
            // empty split.
            if(tituloOriginal.Carregar() && tituloOriginal.Centros_Custo_Rateio != null)
            {
                foreach(var itemRateio in tituloOriginal.Centros_Custo_Rateio)
                {
                    // Entries without a cost center or with a zero or negative percentage are
                    // skipped; the others keep their percentage as it is.
                    if(string.IsNullOrWhiteSpace(itemRateio.ID) || itemRateio.Percentual_Rateio <= decimal.Zero) continue;
                    BriveVan.Objetos.clsCentro_Custo_Receita_Rateio ratNovo = new BriveVan.Objetos.clsCentro_Custo_Receita_Rateio();
                    ratNovo.Centro_Custo_Receita = new BriveVan.Objetos.clsCentro_Custo_Receita(mySessao, myConexao) { ID = itemRateio.ID.Trim() };
                    ratNovo.Percentual_Rateio = itemRateio.Percentual_Rateio;
                    rateio.Add(ratNovo);
                }
            }

            // Apart from the copied split and the supplier, this is built the same way as the
            // receivable title.
            BriveVan.Objetos.clsTitulo_Pagar titulo = new BriveVan.Objetos.clsTitulo_Pagar(mySessao, myConexao);
            titulo.Fornecedor = new BriveVan.Objetos.clsFornecedor(mySessao, myConexao) { ID = item.Parte_ID };
            titulo.Centros_Custo_Rateio = rateio;
            titulo.Filial = new BriveVan.Objetos.clsFilial(mySessao, myConexao) { ID = item.Filial_ID };
            titulo.Conta_Fluxo_Caixa = new BriveVan.Objetos.clsConta_Fluxo_Caixa(mySessao, myConexao) { ID = sPlano_Contas };
            if(!string.IsNullOrWhiteSpace(sPosicao)) titulo.Carteira = new BriveVan.Objetos.clsCarteira_Titulo(mySessao, myConexao) { ID = sPosicao };
            titulo.Tipo_Movimento_Financeiro_Emissao = new BriveVan.Objetos.clsTipo_Movimento_Financeiro(mySessao, myConexao) { ID = myMovimento_Emissao_ID };
            titulo.Documento = _Documento_Titulo();
            titulo.Descricao = _Documento_Titulo();
            titulo.Observacoes = _Observacoes_Titulo(item);
            titulo.Data_Emissao = Data.Date;
            titulo.Vencimento_Atual = Data.Date;
            titulo.Valor_Emissao = item.Valor_Estorno;
            titulo.Numero_Parcela = 1;
            titulo.Salvar();

            Titulos_Gerados.Add(string.Format("A pagar {0} ({1}), {2}, {3:N2}", titulo.ID, _Documento_Titulo(), item.Parte_Nome, item.Valor_Estorno));
            return titulo.Pkey;
        }

        #region Registro

        /// <summary>
        /// Records one reversal movement and what it relates to. Empty strings and a null flag are
        /// sent as DBNull, and the date is always Data.Date, without the time that the movements
        /// carry.
        /// </summary>
        private void _Registrar(string sBamo_Pkey, string sBamo_Estornado, bool? bReceber, string sTitulo_Pkey)
        {
            CALTARIX.Stored_Procedure rotina = new CALTARIX.Stored_Procedure("sp_Negocios_Cheque_Devolucao_Registrar");
            rotina.Adicionar_Parametro("@chec_pkey", SqlDbType.Char, Pkey);
            rotina.Adicionar_Parametro("@bamo_pkey", SqlDbType.Char, sBamo_Pkey);
            rotina.Adicionar_Parametro("@bamo_estornado", SqlDbType.Char, string.IsNullOrWhiteSpace(sBamo_Estornado) ? (object)DBNull.Value : sBamo_Estornado);
            rotina.Adicionar_Parametro("@Receber", SqlDbType.Bit, bReceber.HasValue ? (object)bReceber.Value : DBNull.Value);
            rotina.Adicionar_Parametro("@Titulo_Pkey", SqlDbType.Char, string.IsNullOrWhiteSpace(sTitulo_Pkey) ? (object)DBNull.Value : sTitulo_Pkey);
            rotina.Adicionar_Parametro("@Data", SqlDbType.DateTime, Data.Date);
            myConexao.Executar_Stored_Procedure(rotina);
        }

        #endregion

        /// <summary>
        /// Null becomes empty, then the text is trimmed before cutting. Example: a 25-character
        /// history with a limit of 20 keeps its first 20 characters.
        /// </summary>
        private static string _Cortar(string sTexto, int iTamanho)
        {
            string texto = (sTexto ?? string.Empty).Trim();
            return texto.Length <= iTamanho ? texto : texto.Substring(0, iTamanho);
        }

        #endregion

        /// <summary>
        /// One bank movement of the cheque as returned by the load procedure. Tipo "R" and "P"
        /// settled a title, "T" is a transfer leg, and "X" blocks the return.
        /// </summary>
        public class Operacao
        {
            public string Tipo { get; set; } = string.Empty;
            public string Bamo_Pkey { get; set; } = string.Empty;
            public int Conta_ID { get; set; } = int.MinValue;
            public string Conta_Pkey { get; set; } = string.Empty;
            public string Conta_Rotulo { get; set; } = string.Empty;
            public bool Conta_Apenas_Cheque { get; set; } = false;

            /// <summary>O que ele moveu na conta, para estornar pelo valor original.</summary>
            public decimal Valor_Original { get; set; } = decimal.Zero;
            /// <summary>
            /// The amount written in the reverse movement and used as the value of the new title.
            /// </summary>
            public decimal Valor_Estorno { get; set; } = decimal.Zero;

            /// <summary>Se esse lançamento pode ir para a conta de estorno.</summary>
            public bool Desviavel => Conta_Apenas_Cheque && (Tipo == "R" || Tipo == "P" || (Tipo == "T" && Valor_Original < decimal.Zero));

            public string Titulo_Pkey { get; set; } = string.Empty;
            /// <summary>
            /// int.MinValue when the operation has no title.
            /// </summary>
            public int Titulo_ID { get; set; } = int.MinValue;
            public string Titulo_Documento { get; set; } = string.Empty;
            public string Parte_ID { get; set; } = string.Empty;
            public string Parte_Nome { get; set; } = string.Empty;
            public string Filial_ID { get; set; } = string.Empty;
            /// <summary>
            /// Pairs the two legs of one transfer; Devolver maps it to a single new key.
            /// </summary>
            public Guid Chave_Transferencia { get; set; } = Guid.Empty;

            public string Documento { get; set; } = string.Empty;
            public string Historico { get; set; } = string.Empty;
            /// <summary>
            /// Only used to set the earliest date the return may have; MinValue means undated.
            /// </summary>
            public DateTime Data { get; set; } = DateTime.MinValue;

            /// <summary>
            /// Display label; any type other than "R", "P" or "T" falls into the last case.
            /// </summary>
            public string Descricao
            {
                get
                {
                    switch(Tipo)
                    {
                        case "R": return string.Format("Recebimento do título a receber {0} ({1})", Titulo_ID, Titulo_Documento);
                        case "P": return string.Format("Pagamento do título a pagar {0} ({1})", Titulo_ID, Titulo_Documento);
                        case "T": return Valor_Original < decimal.Zero ? "Transferência (saída)" : "Transferência (entrada)";
                        default: return "Transferência antiga, sem chave";
                    }
                }
            }

            /// <summary>
            /// Describes, for the user, what Devolver will do to this operation, and matches the
            /// signs it uses: receipts are debited, payments credited and transfers reversed.
            /// </summary>
            public string Efeito
            {
                get
                {
                    switch(Tipo)
                    {
                        case "R": return "Débito e título a receber novo para " + Parte_Nome;
                        case "P": return "Crédito e título a pagar novo para " + Parte_Nome;
                        case "T": return Valor_Original < decimal.Zero ? "Crédito (volta da transferência)" : "Débito (volta da transferência)";
                        default: return "Não pode ser desfeita";
                    }
                }
            }
        }
    }
}
