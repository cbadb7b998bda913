/*
 * Loads, validates and saves the CNAB parameters of one company bank account, using a check that
 * the stored value has not changed since it was read. Carregar must succeed first. It reads the
 * account, turns away accounts tied to a client or supplier and accounts with no 240/400 type, and
 * fills Parametros with each row's stored value plus a trimmed copy for editing. Validar and
 * Salvar both run every changed sequencial parameter through _Conferir_Sequencial, so the
 * confirmation shown beforehand matches what saving enforces. Salvar writes all changes in one
 * transaction, logs each write, and rolls everything back if any stored value moved, setting
 * Houve_Conflito.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Objetos.CNAB;

namespace BriveVan.Negocios.Financeiro.CNAB
{
    /// <summary>
    /// Parâmetros de CNAB de uma conta bancária da empresa, carregados pela pkey da conta.
    /// </summary>
    public class Parametros_Conta : ClasseBaseConexao
    {
        /// <summary>Sufixo do ID dos parâmetros de sequencial do nosso número.</summary>
        private const string cntSufixo_Sequencial = "_SequencialNossoNum";

        /// <summary>Sufixo do ID do parâmetro que marca a impressão do boleto pelo sistema.</summary>
        private const string cntSufixo_Impressao_Local = "_PrintBoletoLocal";

        /// <summary>
        /// Parâmetros de sequencial de nosso número que podem ficar vazios.
        /// </summary>
        private static readonly string[] arrSequencial_Vazio_Permitido = new[] { "itau_400_SequencialNossoNum", "bnp_400_SequencialNossoNum" };

        /// <summary>
        /// Horas depois da última alteração em que ainda dá para voltar ao valor anterior.
        /// </summary>
        private const int cntHoras_Desfazer = 24;

        /// <summary>
        /// Source text passed to Log_Parametro_CNAB.Registrar for every write made by Salvar.
        /// </summary>
        private const string cntFonte = "Parâmetros CNAB";

        /// <summary>
        /// One parameter row of the account. Carregar fills ID, Descricao, Valor_Lido, Existia and
        /// Linhas, and only Valor has a public setter for the screen to edit.
        /// </summary>
        public class Parametro
        {
            public string ID { get; internal set; } = string.Empty;
            public string Descricao { get; internal set; } = string.Empty;
            public string Valor { get; set; } = string.Empty;
            /// <summary>
            /// Valor que estava no banco quando os parâmetros foram carregados. Comparar este campo
            /// com Valor é o que diz se o operador mudou o valor.
            /// </summary>
            public string Valor_Lido { get; internal set; }
            /// <summary>
            /// Whether the row already existed at load. Salvar passes it to
            /// clsParametro.Gravar_Se_Inalterado, and when it is false the log gets a null previous
            /// value. It becomes true after a successful commit.
            /// </summary>
            public bool Existia { get; internal set; }
            /// <summary>
            /// Number of stored rows for this parameter in the account. If a changed parameter has
            /// more than one, the whole Salvar is blocked.
            /// </summary>
            public int Linhas { get; internal set; }
            /// <summary>
            /// Compares trimmed values, so null, empty and blanks are all equal and " 12 " against
            /// "12" is no change, while "012" against "12" is.
            /// </summary>
            public bool Alterado { get { return _Aparar(this.Valor) != _Aparar(this.Valor_Lido); } }
            /// <summary>
            /// Case-insensitive suffix match, so an ID such as "itau_400_SequencialNossoNum"
            /// qualifies and goes through _Conferir_Sequencial on both validate and save.
            /// </summary>
            public bool Sequencial { get { return this.ID.EndsWith(cntSufixo_Sequencial, StringComparison.OrdinalIgnoreCase); } }
        }

        public int Conta_ID { get; private set; } = int.MinValue;
        public string Conta_Pkey { get; private set; } = string.Empty;
        public string Banco { get; private set; } = string.Empty;
        public string Agencia { get; private set; } = string.Empty;
        public string Numero { get; private set; } = string.Empty;
        public string Titular { get; private set; } = string.Empty;
        /// <summary>"240" ou "400" — o tipo de CNAB da conta, sempre vindo do cadastro da conta, nunca digitado nesta tela.</summary>
        public string Tipo_CNAB { get; private set; } = string.Empty;
        /// <summary>
        /// Padrão (240/400) onde há parâmetros guardados para a conta mas ela está em outro. Vazio se não há.
        /// </summary>
        public string Tipo_Inativo { get; private set; } = string.Empty;
        /// <summary>Quantos parâmetros de outro padrão estão guardados para a conta.</summary>
        public int Qtde_Inativos { get; private set; }
        /// <summary>Aviso pronto para a tela — vazio se a conta não tem nada em outro padrão.</summary>
        public string Aviso_Inativos
        {
            get
            {
                // A zero or negative count gives no warning. Exactly one uses the singular text,
                // and any higher count uses the plural with the number formatted in.
                if (this.Qtde_Inativos <= 0)
                    return string.Empty;
                if (this.Qtde_Inativos == 1)
                    return "Esta conta também tem 1 parâmetro do padrão " + this.Tipo_Inativo + " guardado. Ele não é usado enquanto o tipo de CNAB da conta for " + this.Tipo_CNAB + ".";
                return string.Format("Esta conta também tem {0} parâmetros do padrão {1} guardados. Eles não são usados enquanto o tipo de CNAB da conta for {2}.", this.Qtde_Inativos, this.Tipo_Inativo, this.Tipo_CNAB);
            }
        }
        /// <summary>
        /// Replaced by a new list on every Carregar, so a reference kept from an earlier load no
        /// longer reflects this object.
        /// </summary>
        public List<Parametro> Parametros { get; private set; } = new List<Parametro>();
        public bool Carregado { get; private set; }
        /// <summary>
        /// true se algum parâmetro foi alterado por outra tela depois da carga. Quem chama Salvar
        /// usa isso para recarregar a tela.
        /// </summary>
        public bool Houve_Conflito { get; private set; }

        public Parametros_Conta(clsSessao objSessao) : base(objSessao) { }
        public Parametros_Conta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Parametros_Conta(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Carrega a conta e os parâmetros de CNAB do tipo dela.
        /// </summary>
        public Exception Carregar(int iConta_ID)
        {
            try
            {
                // State is cleared before any check, so a failed load leaves Carregado false and
                // Parametros empty, and Validar and Salvar then refuse to run.
                this.Carregado = false;
                this.Parametros = new List<Parametro>();
                this.Qtde_Inativos = 0;
                this.Tipo_Inativo = string.Empty;
                // Nothing in this class opens the connection, and each public method checks that
                // it is already open.
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar os parâmetros de CNAB.");
                clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
                objConta.ID = iConta_ID;
                if (!objConta.Carregar())
                    return new MensagemInformativa_Exception("A conta bancária não foi localizada.");
                // An account with a Cliente or a Fornecedor set is rejected, so none of its fields
                // reach this object.
                if (objConta.Cliente != null || objConta.Fornecedor != null)
                    return new MensagemInformativa_Exception("Conta de crédito de cliente ou de fornecedor não tem parâmetros de CNAB.");
                this.Conta_ID = objConta.ID;
                this.Conta_Pkey = objConta.Pkey.Trim();
                this.Banco = objConta.Banco == null ? string.Empty : objConta.Banco.Codigo.Trim() + " - " + objConta.Banco.Nome.Trim();
                this.Agencia = objConta.Agencia.Trim();
                this.Numero = objConta.Numero.Trim();
                this.Titular = objConta.Titular.Trim();
                // Only the account's receivable CNAB type picks the standard. Any value other than
                // 240 or 400 stops the load with instructions for the operator.
                if (objConta.Tipo_CNAB_Receber == clsConta_Bancaria.eTipo_CNAB_Receber.CNAB_240)
                    this.Tipo_CNAB = "240";
                else if (objConta.Tipo_CNAB_Receber == clsConta_Bancaria.eTipo_CNAB_Receber.CNAB_400)
                    this.Tipo_CNAB = "400";
                else
                    return new MensagemInformativa_Exception("A conta " + this.Banco + " agência " + this.Agencia + " conta " + this.Numero + " não tem tipo de CNAB definido. Para configurar os parâmetros, abra a conta em Detalhes, escolha 240 ou 400 em Tipo CNAB e salve.");
                // Table 0 is read as one row per parameter with ID, Descricao, Valor, Existe and
                // Linhas. An optional table 1 carries the count and standard of parameters stored
                // for the other layout.
                DataSet dsParametros = clsParametro.Carregar_Conta(myConexao, this.Conta_Pkey);
                // An empty catalogue for the account's type is reported as an error instead of
                // being loaded as an empty list.
                if (dsParametros.Tables[0].Rows.Count == 0)
                    return new MensagemInformativa_Exception("O banco " + this.Banco + " não tem parâmetros de CNAB " + this.Tipo_CNAB + " cadastrados. Confira se o tipo de CNAB da conta está certo.");
                foreach (DataRow objLinha in dsParametros.Tables[0].Rows)
                {
                    Parametro objParametro = new Parametro();
                    objParametro.ID = objLinha["ID"].ToString().Trim();
                    objParametro.Descricao = objLinha["Descricao"].ToString().Trim();
                    // Valor_Lido keeps the raw stored text, untrimmed and null for DBNull, because
                    // Salvar hands it back to Gravar_Se_Inalterado. Valor gets the trimmed copy
                    // for editing.
                    objParametro.Valor_Lido = objLinha["Valor"] == DBNull.Value ? null : objLinha["Valor"].ToString();
                    objParametro.Valor = _Aparar(objParametro.Valor_Lido);
                    objParametro.Existia = Convert.ToBoolean(objLinha["Existe"]);
                    objParametro.Linhas = Convert.ToInt32(objLinha["Linhas"]);
                    this.Parametros.Add(objParametro);
                }
                // When table 1 is missing or empty, Qtde_Inativos stays 0 and Aviso_Inativos
                // returns empty.
                if (dsParametros.Tables.Count > 1 && dsParametros.Tables[1].Rows.Count > 0)
                {
                    this.Qtde_Inativos = Convert.ToInt32(dsParametros.Tables[1].Rows[0]["Qtde_Inativos"]);
                    this.Tipo_Inativo = dsParametros.Tables[1].Rows[0]["Tipo_Inativo"].ToString().Trim();
                }
                dsParametros.Dispose();
                this.Carregado = true;
                return null;
            }
            catch (Exception ex) { return ex; }
        }

        /// <summary>
        /// Valida o que está na tela como Salvar faria, para a tela poder mostrar a confirmação
        /// antes de gravar. Devolve o aviso de confirmação (vazio se não há); crítica de formato
        /// ou histórico volta como MensagemInformativa_Exception.
        /// </summary>
        public Exception Validar(out string sConfirmacao)
        {
            // Set before the try, so callers see an empty confirmation on any early return or
            // exception.
            sConfirmacao = string.Empty;
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para conferir os parâmetros de CNAB.");
                if (!this.Carregado)
                    return new MensagemInformativa_Exception("Os parâmetros de CNAB não foram carregados.");
                System.Text.StringBuilder avisos = new System.Text.StringBuilder();
                // Only changed sequencial parameters are checked. The first one that fails stops
                // the loop, and its exception is returned with no confirmation text.
                foreach (Parametro objParametro in this.Parametros.Where(p => p.Alterado && p.Sequencial))
                {
                    Conferencia_Sequencial objConferencia;
                    Exception erro = this._Conferir_Sequencial(objParametro, out objConferencia);
                    if (erro != null)
                        return erro;
                    if (objConferencia.Aviso.Length > 0)
                    {
                        // Warnings from several parameters are joined with a blank line between
                        // them, so two warnings A and B come out as A, an empty line, then B.
                        if (avisos.Length > 0)
                            avisos.AppendLine().AppendLine();
                        avisos.Append(objConferencia.Aviso);
                    }
                }
                sConfirmacao = avisos.ToString();
                return null;
            }
            catch (Exception ex) { return ex; }
        }

        /// <summary>
        /// Result of _Conferir_Sequencial for one parameter: the value Salvar must write, the
        /// confirmation text, and the origin text logged with the write.
        /// </summary>
        private class Conferencia_Sequencial
        {
            /// <summary>Valor que o parâmetro teria depois de gravar — pode não ser o mesmo que está na tela (Desfazer).</summary>
            public string Valor_Gravar = string.Empty;
            public string Aviso = string.Empty;
            /// <summary>
            /// Default origin for an ordinary change. It is replaced only when a decrease is
            /// accepted as an undo.
            /// </summary>
            public string Origem = "Alteração pela tela Parâmetros CNAB";
        }

        /// <summary>
        /// Confere o valor digitado em um dos parâmetros de sequencial do nosso número. Aceita só
        /// dígitos; subir ou preencher o valor gera um aviso. Diminuir só é aceito para desfazer a
        /// última alteração registrada, em até cntHoras_Desfazer horas, e então o valor gravado é
        /// o Valor_Anterior registrado dela.
        /// </summary>
        private Exception _Conferir_Sequencial(Parametro objParametro, out Conferencia_Sequencial objConferencia)
        {
            objConferencia = new Conferencia_Sequencial();
            // sAnterior holds the trimmed value now on screen and sNovo the trimmed value read at
            // load, and every check below uses them that way.
            string sAnterior = _Aparar(objParametro.Valor);
            string sNovo = _Aparar(objParametro.Valor_Lido);
            // Case-insensitive. Only these two IDs lead to the warning that an empty sequencial
            // switches to numbering by year and title code.
            bool vazioPermitido = arrSequencial_Vazio_Permitido.Any(s => string.Equals(s, objParametro.ID, StringComparison.OrdinalIgnoreCase));
            // Clearing is never blocked. It only chooses among three warnings: one of the listed
            // IDs, an account whose PrintBoletoLocal on screen is S, or a plain note.
            if (sAnterior.Length == 0)
            {
                objConferencia.Valor_Gravar = string.Empty;
                if (vazioPermitido)
                    objConferencia.Aviso = objParametro.Descricao + ": de " + sNovo + " para vazio. Nesta conta, sem sequencial, o nosso número passa a ser montado pelo ano e pelo código do título (numeração interna do sistema antigo). Use só se o banco estiver de acordo.";
                else if (this._Impressao_Local())
                    objConferencia.Aviso = objParametro.Descricao + ": de " + sNovo + " para vazio. Esta conta imprime boleto no sistema. Com o sequencial vazio, o boleto desta conta deixa de ser gerado até ele ser preenchido de novo.";
                else
                    objConferencia.Aviso = objParametro.Descricao + ": de " + sNovo + " para vazio.";
                return null;
            }
            // After trimming, every character must be a digit, so "1 234", "12.5" or "-3" are
            // rejected before anything is written.
            if (!sAnterior.All(char.IsDigit))
                return new MensagemInformativa_Exception("Nada foi gravado. " + objParametro.Descricao + " aceita só números, sem ponto, espaço ou letra. Valor digitado: " + sAnterior + ".");
            objConferencia.Valor_Gravar = sAnterior;
            // sAnterior is non-empty and all digits here, so _Numero can return -1 only when
            // decimal.TryParse overflows. That is why -1 is reported as too many digits.
            decimal iAnterior = _Numero(sAnterior);
            if (iAnterior < 0)
                return new MensagemInformativa_Exception("Nada foi gravado. " + objParametro.Descricao + " tem dígitos demais: " + sAnterior + ".");
            // The stored value may be null, empty or contain non-digits. A -1 from _Numero means
            // there was no valid previous number.
            decimal iNovo = _Numero(sNovo);
            bool bNovoValido = iNovo >= 0;
            // Raising the number, keeping the same number written differently (e.g. "0150" against
            // stored "150"), or filling in over an invalid stored value is accepted with only a
            // warning. A lower number goes on to the undo checks.
            if (!bNovoValido || iAnterior >= iNovo)
            {
                // The next number keeps the typed width: "000150" gives "000151". "999" gives
                // "1000", since PadLeft never shortens.
                string sProximo = (iAnterior + 1).ToString("0").PadLeft(sAnterior.Length, '0');
                objConferencia.Aviso = !bNovoValido
                    ? objParametro.Descricao + ": preenchido com " + sAnterior + ". O próximo boleto desta conta sai com " + sProximo + ". Confira com o banco o último nosso número já usado: número abaixo dele repete nosso número."
                    : objParametro.Descricao + ": de " + sNovo + " para " + sAnterior + ". O próximo boleto desta conta sai com " + sProximo + ", e os números entre os dois ficam sem uso.";
                return null;
            }
            // A decrease is allowed only as an undo of the change to this parameter returned by
            // _Ultima_Alteracao.
            DataRow objUltima = this._Ultima_Alteracao(objParametro.ID);
            string sMotivo;
            // Checks run in order and the first failure gives the reason: no logged change; a
            // change older than 24 hours (Minutos above 1440); its Valor_Novo differs from the
            // value read now; or its numeric Valor_Anterior differs from the typed number.
            // Example: read "000200", typed "150", last change "000150"→"000200" made 30 minutes
            // ago passes all four.
            if (objUltima == null)
                sMotivo = "não há alteração deste parâmetro registrada para desfazer";
            else if (Convert.ToInt32(objUltima["Minutos"]) > cntHoras_Desfazer * 60)
                sMotivo = string.Format("a última alteração, de {0:dd/MM/yyyy HH:mm}, tem mais de {1} horas", Convert.ToDateTime(objUltima["cpdev_data"]), cntHoras_Desfazer);
            else if (_Aparar(objUltima["Valor_Novo"].ToString()) != sNovo)
                sMotivo = "a última alteração registrada não é a que levou ao valor atual. Um boleto pode ter sido gerado depois dela";
            else if (_Numero(objUltima["Valor_Anterior"].ToString()) != iAnterior)
                sMotivo = "o valor digitado não é o anterior da última alteração (" + _Aparar(objUltima["Valor_Anterior"].ToString()) + ")";
            else
                sMotivo = string.Empty;
            // Any reason rejects the decrease with nothing written, and the message explains the
            // 24-hour undo rule.
            if (sMotivo.Length > 0)
                return new MensagemInformativa_Exception("Nada foi gravado. " + objParametro.Descricao + " não pode diminuir de " + sNovo + " para " + sAnterior + ": os números entre os dois podem já estar em boletos mandados ao banco, e seriam repetidos. "
                    + string.Format("Voltar ao valor anterior só é aceito em até {0} horas depois de uma alteração por esta tela, sem boleto gerado desde então, e aqui {1}. ", cntHoras_Desfazer, sMotivo)
                    + "Se o número estiver errado, procure o suporte para conferir com o banco.");
            // The log's Valor_Anterior is written as stored, not the typed text. In the example
            // above "000150" is saved even though "150" was typed.
            objConferencia.Valor_Gravar = objUltima["Valor_Anterior"].ToString();
            // The origin names the undone event by its date and cpdev_id, so the log entry points
            // to the change it reverses.
            objConferencia.Origem = string.Format("Desfazer da alteração de {0:dd/MM/yyyy HH:mm} (evento {1})", Convert.ToDateTime(objUltima["cpdev_data"]), objUltima["cpdev_id"]);
            objConferencia.Aviso = string.Format("{0}: volta de {1} para {2}, desfazendo a alteração de {3:dd/MM/yyyy HH:mm}. Nenhum boleto foi gerado com o número dela.", objParametro.Descricao, sNovo, _Aparar(objConferencia.Valor_Gravar), Convert.ToDateTime(objUltima["cpdev_data"]));
            return null;
        }

        /// <summary>
        /// Takes the first row the procedure returns as the last change of one parameter of this
        /// account, or null when it returns no rows.
        /// </summary>
        private DataRow _Ultima_Alteracao(string sParametro_ID)
        {
            Stored_Procedure spStored_Procedure = new Stored_Procedure("sp_Negocios_Parametros_CNAB_Ultima_Alteracao");
            // The lookup key is built from the account pkey and the parameter ID through
            // Log_Parametro_CNAB.Chave.
            spStored_Procedure.Adicionar_Parametro("@cpdev_chave", SqlDbType.VarChar, Log_Parametro_CNAB.Chave(this.Conta_Pkey, sParametro_ID), false);
            myConexao.Carregar_Stored_Procedure(spStored_Procedure);
            return spStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count == 0 ? null : spStored_Procedure.Retorno_DataSet.Tables[0].Rows[0];
        }

        /// <summary>
        /// A conta está marcada para o sistema montar o boleto (PrintBoletoLocal = 'S')? Lê o valor
        /// que está na tela.
        /// </summary>
        private bool _Impressao_Local()
        {
            // Uses the first matching parameter and its value on screen, not the stored one, so
            // setting PrintBoletoLocal in the same edit already changes the warning.
            Parametro objParametro = this.Parametros.FirstOrDefault(p => p.ID.EndsWith(cntSufixo_Impressao_Local, StringComparison.OrdinalIgnoreCase));
            // Trims and upper-cases before comparing, so "s" and " S " both count. If no such
            // parameter exists, the result is false.
            return objParametro != null && _Aparar(objParametro.Valor).ToUpper() == "S";
        }

        /// <summary>Dígitos do valor como número; lixo guardado no banco conta como inválido (-1).</summary>
        private static decimal _Numero(string sValor)
        {
            // Non-digits are dropped before parsing: "12-3" gives 123. Null or "abc" gives -1, and
            // a digit string too large for decimal also gives -1.
            string texto = new string((sValor ?? string.Empty).Where(char.IsDigit).ToArray());
            return texto.Length > 0 && decimal.TryParse(texto, out decimal valor) ? valor : -1;
        }
        /// <summary>
        /// Writes every changed parameter in one transaction, or none of them. Returns null on
        /// success, a MensagemInformativa_Exception for rule failures or conflicts, or the caught
        /// exception.
        /// </summary>
        public System.Exception Salvar()
        {
            try
            {
                // Reset on each call, so a conflict flag left from an earlier call does not make
                // the caller reload.
                Houve_Conflito = false;
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para gravar os parâmetros de CNAB.");
                if (!this.Carregado)
                    return new MensagemInformativa_Exception("Os parâmetros de CNAB não foram carregados.");
                // Alterado decides what is written, so a parameter edited and then set back to its
                // value is skipped.
                List<Parametro> alterados = this.Parametros.Where(p => p.Alterado).ToList();
                if (alterados.Count == 0)
                    return new MensagemInformativa_Exception("Nenhum parâmetro foi alterado.");
                // Duplicates block saving only when they are among the changed parameters. The
                // message tells the operator that reverting them lets the rest be saved.
                List<Parametro> duplicados = alterados.Where(p => p.Linhas > 1).ToList();
                if (duplicados.Count > 0)
                {
                    System.Text.StringBuilder msg = new System.Text.StringBuilder();
                    msg.AppendLine("Nada foi gravado. Estes parâmetros estão gravados mais de uma vez nesta conta e não podem ser alterados por esta tela:");
                    msg.AppendLine();
                    foreach (Parametro p in duplicados)
                        msg.AppendLine(string.Format("- {0} ({1}), {2} vezes", p.Descricao, p.ID, p.Linhas));
                    msg.AppendLine();
                    msg.Append("Procure o suporte para corrigir o cadastro. Os outros parâmetros podem ser alterados se estes voltarem ao valor original.");
                    return new MensagemInformativa_Exception(msg.ToString());
                }

                List<string> conflitos = new List<string>();
                List<KeyValuePair<Parametro, string>> gravados = new List<KeyValuePair<Parametro, string>>();
                // Tracks whether a rollback is still owed, so the catch below rolls back only a
                // transaction that is still open, never after a commit or an explicit rollback.
                bool transacaoIniciada = false;
                try
                {
                    myConexao.Transacao_Begin();
                    transacaoIniciada = true;
                    foreach (Parametro objParametro in alterados)
                    {
                        string valorGravar = _Aparar(objParametro.Valor);
                        string origem = "Alteração pela tela Parâmetros CNAB";
                        // Sequencial values are checked again inside the transaction with the same
                        // rules as Validar and may be replaced by the undo value. A failure rolls
                        // back and returns at once.
                        if (objParametro.Sequencial)
                        {
                            Conferencia_Sequencial objConferencia;
                            Exception erro = this._Conferir_Sequencial(objParametro, out objConferencia);
                            if (erro != null)
                            {
                                myConexao.Transacao_Rollback();
                                transacaoIniciada = false;
                                return erro;
                            }
                            valorGravar = objConferencia.Valor_Gravar;
                            origem = objConferencia.Origem;
                        }
                        // A false result from the conditional write is treated as a conflict, with
                        // sAtual shown as the value now stored. Existia and the raw Valor_Lido are
                        // what it compares against.
                        if (!clsParametro.Gravar_Se_Inalterado(myConexao, Conta_Pkey, objParametro.ID, objParametro.Existia, objParametro.Valor_Lido, valorGravar, out string sAtual))
                        {
                            conflitos.Add("- " + objParametro.Descricao + ": a tela leu " + _Exibir(objParametro.Valor_Lido) + " e agora está " + _Exibir(sAtual));
                            // The loop goes on after a conflict so the message lists every
                            // parameter that moved, not only the first.
                            continue;
                        }
                        // Each successful write is logged through the same connection before
                        // commit. The previous value is null when the row did not exist.
                        Log_Parametro_CNAB.Registrar(myConexao, cntFonte, Conta_Pkey, objParametro.ID, objParametro.Existia ? (objParametro.Valor_Lido ?? string.Empty) : null, valorGravar, origem);
                        gravados.Add(new KeyValuePair<Parametro, string>(objParametro, valorGravar));
                    }
                    // A single conflict rolls back the whole transaction, which is why the message
                    // says nothing was saved.
                    if (conflitos.Count > 0)
                    {
                        myConexao.Transacao_Rollback();
                        transacaoIniciada = false;
                    }
                    else
                    {
                        myConexao.Transacao_Commit(false);
                        transacaoIniciada = false;

                        // In-memory values change only after commit. Saved parameters then report
                        // Alterado false, so a second Salvar with no new edits answers that
                        // nothing changed; an undo shows the logged value trimmed.
                        foreach (KeyValuePair<Parametro, string> gravado in gravados)
                        {
                            gravado.Key.Valor_Lido = gravado.Value;
                            gravado.Key.Valor = _Aparar(gravado.Value);
                            gravado.Key.Existia = true;
                        }
                    }
                }
                catch
                {
                    // Rolls back only if the transaction is still open, then rethrows so the outer
                    // handler returns the exception.
                    if (transacaoIniciada)
                        myConexao.Transacao_Rollback();
                    throw;
                }
                // On conflict the in-memory values are left as loaded, and Houve_Conflito tells
                // the caller to run Carregar again to show the current values.
                if (conflitos.Count > 0)
                {
                    this.Houve_Conflito = true;
                    System.Text.StringBuilder msg = new System.Text.StringBuilder();
                    if (conflitos.Count == 1)
                        msg.AppendLine("Nada foi gravado. Um parâmetro foi alterado por outra tela ou pela emissão de boleto depois que esta tela abriu:");
                    else
                        msg.AppendLine(string.Format("Nada foi gravado. {0} parâmetros foram alterados por outra tela ou pela emissão de boleto depois que esta tela abriu:", conflitos.Count));
                    msg.AppendLine();
                    foreach (string linha in conflitos)
                        msg.AppendLine(linha);
                    msg.AppendLine();
                    msg.Append("A tela vai mostrar os valores atuais. Confira e faça a alteração de novo, se ainda for o caso.");
                    return new MensagemInformativa_Exception(msg.ToString());
                }
                return null;
            }
            catch (Exception ex) { return ex; }
        }

        /// <summary>
        /// Null becomes empty before trimming, so every comparison in this class treats null, empty
        /// and blanks alike.
        /// </summary>
        private static string _Aparar(string sValor) => (sValor ?? string.Empty).Trim();

        /// <summary>
        /// Formats a value for the conflict message: null as "(sem valor)", blanks as "(vazio)",
        /// anything else trimmed and in double quotes.
        /// </summary>
        private static string _Exibir(string sValor)
        {
            if (sValor == null)
                return "(sem valor)";
            if (sValor.Trim().Length == 0)
                return "(vazio)";
            return "\"" + sValor.Trim() + "\"";
        }
    }
}
