/*
 * Loads one bank account's CNAB parameters into Parametros, lets the screen edit each Valor, and
 * writes back only the parameters whose trimmed value differs from the value read. Carregar must
 * succeed first, because it sets Carregado, and both Validar and Salvar check that flag. Validar
 * is an optional preview that builds the confirmation text for changed sequential "nosso número"
 * parameters. Salvar runs the same _Conferir_Sequencial check again inside a transaction, writes
 * each value only if the stored value still matches what was read, and logs each write. Errors
 * come back as a returned Exception, and null means success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.CNAB;
using clsParametro = BriveVan.Objetos.CNAB.clsParametro;

namespace BriveVan.Negocios.Financeiro.CNAB
{
    // Tela Parâmetros CNAB: manutenção dos parâmetros de CNAB da conta bancária.
    // Carrega todos os parâmetros da conta e só grava o que mudou, com conferência
    // do sequencial do nosso número e log de cada alteração.
    public class Parametros_Conta : ClasseBaseConexao
    {
        // Sequenciais do nosso número em que o valor vazio é aceito: sem sequencial,
        // o nosso número é montado pelo ano e pelo código do título.
        private static readonly string[] arrSequencial_Vazio_Permitido = new string[]
        {
            "itau_400_SequencialNossoNum",
            "bnp_400_SequencialNossoNum"
        };

        /// <summary>
        /// Any parameter ID ending with this suffix, in any letter case, is a sequential one
        /// (Parametro.Sequencial) and goes through _Conferir_Sequencial.
        /// </summary>
        private const string cntSufixo_Sequencial = "_SequencialNossoNum";
        /// <summary>
        /// _Impressao_Local uses this suffix to find the flag that decides which warning an emptied
        /// sequential gets.
        /// </summary>
        private const string cntSufixo_Impressao_Local = "_PrintBoletoLocal";
        /// <summary>
        /// The undo window is checked against the log row's "Minutos" column, so 24 hours is
        /// compared as 24 * 60 = 1440 minutes.
        /// </summary>
        private const int cntHoras_Desfazer = 24;
        /// <summary>
        /// Source name written into every log entry made by Salvar.
        /// </summary>
        private const string cntFonte = "Parâmetros CNAB";

        /// <summary>
        /// Keeps int.MinValue until Carregar has found the account. It is assigned before the CNAB
        /// type check, so a load that fails later can leave it filled while Carregado stays false.
        /// </summary>
        public int Conta_ID { get; private set; } = int.MinValue;
        public string Conta_Pkey { get; private set; } = string.Empty;
        public string Banco { get; private set; } = string.Empty;
        public string Agencia { get; private set; } = string.Empty;
        public string Numero { get; private set; } = string.Empty;
        public string Titular { get; private set; } = string.Empty;
        public string Tipo_CNAB { get; private set; } = string.Empty;
        /// <summary>
        /// Filled from the optional second result table of the load; stays 0 when that table is
        /// absent or empty.
        /// </summary>
        public int Qtde_Inativos { get; private set; } = 0;
        public string Tipo_Inativo { get; private set; } = string.Empty;
        public List<Parametro> Parametros { get; private set; } = new List<Parametro>();
        /// <summary>
        /// Set to false at the start of every Carregar and to true only at its very end, so any
        /// failed load blocks Validar and Salvar.
        /// </summary>
        public bool Carregado { get; private set; } = false;

        // Salvar respondeu com conflito: outra tela alterou um parâmetro depois do
        // carregamento. A tela então recarrega antes de qualquer próxima gravação.
        public bool Houve_Conflito { get; private set; } = false;

        // Aviso sobre parâmetros guardados do outro padrão de CNAB, que não são usados.
        public string Aviso_Inativos
        {
            get
            {
                // Zero or a negative count gives an empty text, 1 gives the singular sentence, and
                // any larger count gives the plural one.
                if (Qtde_Inativos <= 0)
                    return string.Empty;
                else if (Qtde_Inativos == 1)
                    return "Esta conta também tem 1 parâmetro do padrão " + Tipo_Inativo + " guardado. Ele não é usado enquanto o tipo de CNAB da conta for " + Tipo_CNAB + ".";
                else
                    return string.Format("Esta conta também tem {0} parâmetros do padrão {1} guardados. Eles não são usados enquanto o tipo de CNAB da conta for {2}.",
                                         Qtde_Inativos, Tipo_Inativo, Tipo_CNAB);
            }
        }

        /// <summary>
        /// The three constructors only pass the session and the optional connection string or
        /// connection to the base class. myConexao must be open before any method here is used.
        /// </summary>
        public Parametros_Conta(clsSessao objSessao) : base(objSessao)
        {
        }

        public Parametros_Conta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Parametros_Conta(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        // Lê a conta e todos os parâmetros de CNAB dela. Retorno nulo = ok.
        public Exception Carregar(int iConta_ID)
        {
            try
            {
                // Clears the previous load first, so a failure partway leaves an empty list and
                // Carregado false instead of stale values.
                Carregado = false;
                Parametros = new List<Parametro>();
                Qtde_Inativos = 0;
                Tipo_Inativo = string.Empty;

                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar os parâmetros de CNAB.");

                clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
                objConta.ID = iConta_ID;

                if (!objConta.Carregar())
                    return new MensagemInformativa_Exception("A conta bancária não foi localizada.");

                // Credit accounts that belong to a client or supplier are rejected before any
                // parameter is read.
                if (objConta.Cliente != null || objConta.Fornecedor != null)
                    return new MensagemInformativa_Exception("Conta de crédito de cliente ou de fornecedor não tem parâmetros de CNAB.");

                Conta_ID = objConta.ID;
                Conta_Pkey = objConta.Pkey.Trim();
                // Shown as "code - name", or as empty when the account has no bank. The error
                // messages below use this text.
                Banco = objConta.Banco == null ? string.Empty : objConta.Banco.Codigo.Trim() + " - " + objConta.Banco.Nome.Trim();
                Agencia = objConta.Agencia.Trim();
                Numero = objConta.Numero.Trim();
                Titular = objConta.Titular.Trim();

                // Only 240 and 400 are accepted. Any other enum value stops the load with a
                // message telling the user where to set the type.
                if (objConta.Tipo_CNAB_Receber == clsConta_Bancaria.eTipo_CNAB_Receber.CNAB_240)
                    Tipo_CNAB = "240";
                else if (objConta.Tipo_CNAB_Receber == clsConta_Bancaria.eTipo_CNAB_Receber.CNAB_400)
                    Tipo_CNAB = "400";
                else
                    return new MensagemInformativa_Exception("A conta " + Banco + " agência " + Agencia + " conta " + Numero + " não tem tipo de CNAB definido. Para configurar os parâmetros, abra a conta em Detalhes, escolha 240 ou 400 em Tipo CNAB e salve.");

                // The first table has one row per parameter. A second table, when present, has the
                // count and type of parameters stored for the other CNAB standard.
                DataSet dtsParametros = clsParametro.Carregar_Conta(myConexao, Conta_Pkey);

                if (dtsParametros.Tables[0].Rows.Count == 0)
                    return new MensagemInformativa_Exception("O banco " + Banco + " não tem parâmetros de CNAB " + Tipo_CNAB + " cadastrados. Confira se o tipo de CNAB da conta está certo.");

                foreach (DataRow dr in dtsParametros.Tables[0].Rows)
                {
                    Parametro objParametro = new Parametro();
                    objParametro.ID = dr["ID"].ToString().Trim();
                    objParametro.Descricao = dr["Descricao"].ToString().Trim();
                    // A DBNull value stays null in Valor_Lido, so "never stored" can be told apart
                    // from "stored empty". Valor is the trimmed copy, so a freshly loaded
                    // parameter is not Alterado: for example, Valor_Lido " 0015 " gives Valor
                    // "0015", and both trim to "0015".
                    objParametro.Valor_Lido = dr["Valor"] == DBNull.Value ? null : dr["Valor"].ToString();
                    objParametro.Valor = _Aparar(objParametro.Valor_Lido);
                    // Existia and Linhas come straight from the query. Salvar uses Existia as the
                    // expected prior state for the conditional write, and it refuses to change any
                    // parameter whose Linhas is above 1.
                    objParametro.Existia = Convert.ToBoolean(dr["Existe"]);
                    objParametro.Linhas = Convert.ToInt32(dr["Linhas"]);
                    Parametros.Add(objParametro);
                }

                if (dtsParametros.Tables.Count > 1 && dtsParametros.Tables[1].Rows.Count > 0)
                {
                    Qtde_Inativos = Convert.ToInt32(dtsParametros.Tables[1].Rows[0]["Qtde_Inativos"]);
                    Tipo_Inativo = dtsParametros.Tables[1].Rows[0]["Tipo_Inativo"].ToString().Trim();
                }

                // The rows have already been copied into Parametro objects, so the DataSet is
                // disposed before the load is marked done.
                dtsParametros.Dispose();

                Carregado = true;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        // Confere os alterados sem gravar nada. Retorno nulo = ok.
        public Exception Validar(out string sConfirmacao)
        {
            // Empty on every error path, so the caller never gets a partial confirmation text.
            sConfirmacao = string.Empty;

            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para conferir os parâmetros de CNAB.");

                if (!Carregado)
                    return new MensagemInformativa_Exception("Os parâmetros de CNAB não foram carregados.");

                StringBuilder sbAvisos = new StringBuilder();

                // Only sequential parameters that were changed need a check. Other changed
                // parameters produce no warning here.
                foreach (Parametro objParametro in Parametros.Where((p) => p.Alterado && p.Sequencial))
                {
                    Conferencia_Sequencial objConferencia;
                    // Retorna a exceção ou null.
                    Exception exErro = _Conferir_Sequencial(objParametro, out objConferencia);
                    if (exErro != null)
                        return exErro;

                    if (objConferencia.Aviso.Length > 0)
                    {
                        // Warnings from several sequentials are separated by one blank line.
                        if (sbAvisos.Length > 0)
                            sbAvisos.AppendLine().AppendLine();

                        sbAvisos.Append(objConferencia.Aviso);
                    }
                }

                sConfirmacao = sbAvisos.ToString();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        // Vale para todo sequencial alterado:
        // - vazio: aceito, com aviso conforme a conta;
        // - com caractere que não é dígito: rejeitado;
        // - numérico que não diminui: aceito;
        // - numérico que diminui: só pela reversão exata de uma alteração recente.
        private Exception _Conferir_Sequencial(Parametro objParametro, out Conferencia_Sequencial objConferencia)
        {
            objConferencia = new Conferencia_Sequencial();

            // Both sides are trimmed. A null Valor_Lido (never stored) becomes "", so the messages
            // show an empty "from" value.
            string sValor = _Aparar(objParametro.Valor);
            string sValor_Atual = _Aparar(objParametro.Valor_Lido);
            // The ID is matched case-insensitively against the two IDs where an empty sequential
            // has a defined fallback.
            bool bVazio_Permitido = arrSequencial_Vazio_Permitido.Any((s) => string.Equals(s, objParametro.ID, StringComparison.OrdinalIgnoreCase));

            // Clearing a sequential is always accepted. Valor_Gravar becomes "", and only the
            // warning text depends on the account.
            if (sValor.Length == 0)
            {
                objConferencia.Valor_Gravar = string.Empty;

                if (bVazio_Permitido)
                    objConferencia.Aviso = objParametro.Descricao + ": de " + sValor_Atual + " para vazio. Nesta conta, sem sequencial, o nosso número passa a ser montado pelo ano e pelo código do título (numeração interna do sistema antigo). Use só se o banco estiver de acordo.";
                else if (_Impressao_Local())
                    objConferencia.Aviso = objParametro.Descricao + ": de " + sValor_Atual + " para vazio. Esta conta imprime boleto no sistema. Com o sequencial vazio, o boleto desta conta deixa de ser gerado até ele ser preenchido de novo.";
                else
                    objConferencia.Aviso = objParametro.Descricao + ": de " + sValor_Atual + " para vazio.";

                return null;
            }

            // Only the ends were trimmed, so any inner space, dot or letter rejects the value: "1
            // 000" and "1.000" both fail here.
            if (!sValor.All(char.IsDigit))
                return new MensagemInformativa_Exception("Nada foi gravado. " + objParametro.Descricao + " aceita só números, sem ponto, espaço ou letra. Valor digitado: " + sValor + ".");

            objConferencia.Valor_Gravar = sValor;

            // _Numero returns -1 when the digit string is too long for decimal, which is the only
            // way a digits-only value can come out negative at this point.
            decimal dNovo = _Numero(sValor);

            if (dNovo < 0)
                return new MensagemInformativa_Exception("Nada foi gravado. " + objParametro.Descricao + " tem dígitos demais: " + sValor + ".");

            // The stored value may be empty or hold no digits. It then counts as invalid, and any
            // numeric new value is accepted with the "check with the bank" warning.
            decimal dAtual = _Numero(sValor_Atual);
            bool bAtual_Valido = dAtual >= 0;

            if (!bAtual_Valido || dNovo >= dAtual)
            {
                // The next number keeps the typed width through zero padding. For example, current
                // "00150" with typed "00200" is accepted, since 200 >= 150, and sProximo is
                // "00201".
                string sProximo = (dNovo + 1).ToString("0").PadLeft(sValor.Length, '0');

                objConferencia.Aviso = bAtual_Valido
                                    ? objParametro.Descricao + ": de " + sValor_Atual + " para " + sValor + ". O próximo boleto desta conta sai com " + sProximo + ", e os números entre os dois ficam sem uso."
                                    : objParametro.Descricao + ": preenchido com " + sValor + ". O próximo boleto desta conta sai com " + sProximo + ". Confira com o banco o último nosso número já usado: número abaixo dele repete nosso número.";

                return null;
            }

            // A reversão cabível é a alteração mais recente, de no máximo 24 horas,
            // com valor_novo igual ao atual e valor_anterior igual ao digitado.
            // Motivo vazio quer dizer que o desfazer pode seguir.
            DataRow drUltima = _Ultima_Alteracao(objParametro.ID);
            string sMotivo;

            // The checks run in order, and the first one that fails sets the reason: no logged
            // change, a change older than the window, a change that did not lead to the current
            // value, or a typed value that differs from that change's previous value.
            if (drUltima == null)
                sMotivo = "não há alteração deste parâmetro registrada para desfazer";
            else if (Convert.ToInt32(drUltima["Minutos"]) > cntHoras_Desfazer * 60)
                sMotivo = string.Format("a última alteração, de {0:dd/MM/yyyy HH:mm}, tem mais de {1} horas", Convert.ToDateTime(drUltima["cpdev_data"]), cntHoras_Desfazer);
            else if (_Aparar(drUltima["Valor_Novo"].ToString()) != sValor_Atual)
                sMotivo = "a última alteração registrada não é a que levou ao valor atual. Um boleto pode ter sido gerado depois dela";
            else if (_Numero(drUltima["Valor_Anterior"].ToString()) != dNovo)
                sMotivo = "o valor digitado não é o anterior da última alteração (" + _Aparar(drUltima["Valor_Anterior"].ToString()) + ")";
            else
                sMotivo = string.Empty;

            if (sMotivo.Length > 0)
                return new MensagemInformativa_Exception("Nada foi gravado. " + objParametro.Descricao + " não pode diminuir de " + sValor_Atual + " para " + sValor + ": os números entre os dois podem já estar em boletos mandados ao banco, e seriam repetidos. Voltar ao valor anterior só é aceito em até " + cntHoras_Desfazer + " horas depois de uma alteração por esta tela, sem boleto gerado desde então, e aqui " + sMotivo + ". Se o número estiver errado, procure o suporte para conferir com o banco.");

            // The log's own previous text is what gets written back, not the typed text. In the
            // example above, "00150" is restored with its original padding instead of "150".
            objConferencia.Valor_Gravar = drUltima["Valor_Anterior"].ToString();
            // Origem names the date and event id of the change being undone. Salvar passes it to
            // the log in place of the default text.
            objConferencia.Origem = "Desfazer da alteração de " + Convert.ToDateTime(drUltima["cpdev_data"]).ToString("dd/MM/yyyy HH:mm") + " (evento " + drUltima["cpdev_id"] + ")";
            objConferencia.Aviso = objParametro.Descricao + ": volta de " + sValor_Atual + " para " + _Aparar(objConferencia.Valor_Gravar) + ", desfazendo a alteração de " + Convert.ToDateTime(drUltima["cpdev_data"]).ToString("dd/MM/yyyy HH:mm") + ". Nenhum boleto foi gerado com o número dela.";

            return null;
        }

        // Última alteração registrada no log para o parâmetro desta conta, ou null.
        private DataRow _Ultima_Alteracao(string sParametro_ID)
        {
            // The log key is built from the account pkey and the parameter ID, so each account's
            // history for a parameter is looked up separately.
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Parametros_CNAB_Ultima_Alteracao");
            objSP.Adicionar_Parametro("@cpdev_chave", SqlDbType.VarChar, Log_Parametro_CNAB.Chave(Conta_Pkey, sParametro_ID), false);

            myConexao.Carregar_Stored_Procedure(objSP);

            // Only the first row of the first table is read, and the undo check treats it as the
            // latest change. An empty result means nothing can be undone.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return null;

            return objSP.Retorno_DataSet.Tables[0].Rows[0];
        }

        // Imprime boleto no sistema?
        private bool _Impressao_Local()
        {
            // The first parameter whose ID ends with the print suffix is used. Printing counts as
            // on only when its trimmed value is "S" in either case, and a missing parameter counts
            // as off.
            Parametro objParametro = Parametros.FirstOrDefault((p) => p.ID.EndsWith(cntSufixo_Impressao_Local, StringComparison.OrdinalIgnoreCase));

            return objParametro != null && _Aparar(objParametro.Valor).ToUpper() == "S";
        }

        // Dígitos do valor como decimal. Retorno -1 = sem dígitos ou dígitos demais.
        private static decimal _Numero(string sValor)
        {
            // Every non-digit is dropped before parsing, so "00 150" gives 150, while null or
            // "abc" leaves no digits and gives -1.
            string sNumero = new string((sValor ?? string.Empty).Where(char.IsDigit).ToArray());

            return sNumero.Length > 0 && decimal.TryParse(sNumero, out decimal dNumero) ? dNumero : -1;
        }

        public Exception Salvar()
        {
            // Declared outside the loop because Gravar_Se_Inalterado returns the stored value
            // through it, and the conflict message needs that value.
            string sValor_Atual = null;

            try
            {
                // Reset on every call, so Houve_Conflito reflects only the latest save.
                Houve_Conflito = false;

                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para gravar os parâmetros de CNAB.");

                if (!Carregado)
                    return new MensagemInformativa_Exception("Os parâmetros de CNAB não foram carregados.");

                List<Parametro> lstAlterados = Parametros.Where((p) => p.Alterado).ToList();

                if (lstAlterados.Count == 0)
                    return new MensagemInformativa_Exception("Nenhum parâmetro foi alterado.");

                // Any changed parameter stored more than once blocks the whole save. Duplicated
                // parameters that were left unchanged do not.
                List<Parametro> lstMultiplos = lstAlterados.Where((p) => p.Linhas > 1).ToList();

                if (lstMultiplos.Count > 0)
                {
                    StringBuilder sbMensagem = new StringBuilder();
                    sbMensagem.AppendLine("Nada foi gravado. Estes parâmetros estão gravados mais de uma vez nesta conta e não podem ser alterados por esta tela:");
                    sbMensagem.AppendLine();

                    foreach (Parametro objParametro in lstMultiplos)
                        sbMensagem.AppendLine("- " + objParametro.Descricao + " (" + objParametro.ID + "), " + objParametro.Linhas + " vezes");

                    sbMensagem.AppendLine();
                    sbMensagem.Append("Procure o suporte para corrigir o cadastro. Os outros parâmetros podem ser alterados se estes voltarem ao valor original.");

                    return new MensagemInformativa_Exception(sbMensagem.ToString());
                }

                List<string> lstConflitos = new List<string>();
                List<KeyValuePair<Parametro, string>> lstGravados = new List<KeyValuePair<Parametro, string>>();
                // Tracks whether a transaction is still open, so the catch block rolls back only
                // when a rollback is still due.
                bool bTransacao_Aberta = false;

                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao_Aberta = true;

                    // The loop keeps going after a conflict so that every conflicting parameter is
                    // listed. A single conflict still rolls back the writes that did succeed.
                    foreach (Parametro objParametro in lstAlterados)
                    {
                        string sValor_Gravar = _Aparar(objParametro.Valor);
                        string sOrigem = "Alteração pela tela Parâmetros CNAB";

                        // Validar's result is not reused. The check runs again because the log it
                        // depends on can change between validation and saving.
                        if (objParametro.Sequencial)
                        {
                            // Conferência de novo aqui, dentro da transação: o log de
                            // alterações pode ter mudado desde a validação.
                            Conferencia_Sequencial objConferencia;
                            Exception exErro = _Conferir_Sequencial(objParametro, out objConferencia);

                            if (exErro != null)
                            {
                                myConexao.Transacao_Rollback();
                                bTransacao_Aberta = false;
                                return exErro;
                            }

                            // The value written can differ from the edited Valor: an undo writes
                            // the log's previous text.
                            sValor_Gravar = objConferencia.Valor_Gravar;
                            sOrigem = objConferencia.Origem;
                        }

                        // Existia and Valor_Lido are passed as the state the screen read. A false
                        // result is handled as a conflict, and sValor_Atual is shown as the value
                        // stored now.
                        bool bOk = clsParametro.Gravar_Se_Inalterado(myConexao, Conta_Pkey, objParametro.ID, objParametro.Existia, objParametro.Valor_Lido, sValor_Gravar, out sValor_Atual);

                        if (!bOk)
                        {
                            lstConflitos.Add("- " + objParametro.Descricao + ": a tela leu " + _Exibir(objParametro.Valor_Lido) + " e agora está " + _Exibir(sValor_Atual));
                            continue;
                        }

                        // The logged previous value is null for a parameter that did not exist
                        // before. Otherwise it is the value read, with null turned into "".
                        Log_Parametro_CNAB.Registrar(myConexao, cntFonte, Conta_Pkey, objParametro.ID, objParametro.Existia ? objParametro.Valor_Lido ?? string.Empty : null, sValor_Gravar, sOrigem);
                        lstGravados.Add(new KeyValuePair<Parametro, string>(objParametro, sValor_Gravar));
                    }

                    if (lstConflitos.Count > 0)
                    {
                        myConexao.Transacao_Rollback();
                        bTransacao_Aberta = false;
                    }
                    else
                    {
                        // After the commit, each written parameter takes the written value as its
                        // read value and is marked as existing. Alterado then becomes false, and
                        // the next save compares against what was just written.
                        myConexao.Transacao_Commit(false);
                        bTransacao_Aberta = false;

                        foreach (KeyValuePair<Parametro, string> kvGravado in lstGravados)
                        {
                            kvGravado.Key.Valor_Lido = kvGravado.Value;
                            kvGravado.Key.Valor = _Aparar(kvGravado.Value);
                            kvGravado.Key.Existia = true;
                        }
                    }
                }
                catch
                {
                    // Rolls back and rethrows, so the outer catch returns the exception like every
                    // other failure of this method.
                    if (bTransacao_Aberta)
                        myConexao.Transacao_Rollback();

                    throw;
                }

                if (lstConflitos.Count > 0)
                {
                    // Tells the screen to reload before any next save, since Valor_Lido no longer
                    // matches the database.
                    Houve_Conflito = true;

                    StringBuilder sbMensagem = new StringBuilder();

                    if (lstConflitos.Count == 1)
                        sbMensagem.AppendLine("Nada foi gravado. Um parâmetro foi alterado por outra tela ou pela emissão de boleto depois que esta tela abriu:");
                    else
                        sbMensagem.AppendLine("Nada foi gravado. " + lstConflitos.Count + " parâmetros foram alterados por outra tela ou pela emissão de boleto depois que esta tela abriu:");

                    sbMensagem.AppendLine();

                    foreach (string sLinha in lstConflitos)
                        sbMensagem.AppendLine(sLinha);

                    sbMensagem.AppendLine();
                    sbMensagem.Append("A tela vai mostrar os valores atuais. Confira e faça a alteração de novo, se ainda for o caso.");

                    return new MensagemInformativa_Exception(sbMensagem.ToString());
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Turns null into "" before trimming, so the comparisons above never need a null check.
        /// </summary>
        private static string _Aparar(string sValor) => (sValor ?? string.Empty).Trim();

        /// <summary>
        /// Null (never stored), blank, and real values are shown differently, so the conflict
        /// message can say which case it found.
        /// </summary>
        private static string _Exibir(string sValor)
        {
            if (sValor == null)
                return "(sem valor)";
            else if (sValor.Trim().Length == 0)
                return "(vazio)";

            return "\"" + sValor.Trim() + "\"";
        }

        // Valor a gravar, aviso e origem de um sequencial, para Validar e Salvar.
        private class Conferencia_Sequencial
        {
            /// <summary>
            /// Defaults to an empty value and the same origin text Salvar uses when no undo
            /// applies.
            /// </summary>
            public string Valor_Gravar = string.Empty;
            public string Aviso = string.Empty;
            public string Origem = "Alteração pela tela Parâmetros CNAB";
        }
        public class Parametro
        {
            public string ID { get; internal set; } = string.Empty;
            public string Descricao { get; internal set; } = string.Empty;
            /// <summary>
            /// This is the only member the screen can set. Everything else is filled by Carregar or
            /// Salvar.
            /// </summary>
            public string Valor { get; set; } = string.Empty;
            /// <summary>
            /// Null means the load found no stored value (DBNull), which is different from a stored
            /// empty string.
            /// </summary>
            public string Valor_Lido { get; internal set; } = null;

            // Se o ID é de um sequencial do nosso número.
            public bool Sequencial => ID.EndsWith(cntSufixo_Sequencial, StringComparison.OrdinalIgnoreCase);
            // O valor foi gravado antes. Necessário para INSERT ou UPDATE
            // condicionado em valor anterior.
            public bool Existia { get; internal set; } = false;

            // Quantidade de linhas para o mesmo ID na conta. 0 ou 1 é o normal: a tela
            // não altera um parâmetro gravado mais de uma vez.
            public int Linhas { get; internal set; } = 0;
            // Alterado quando o valor, sem espaços nas pontas, difere do lido.
            public bool Alterado => _Aparar(Valor) != _Aparar(Valor_Lido);
        }
    }
}
