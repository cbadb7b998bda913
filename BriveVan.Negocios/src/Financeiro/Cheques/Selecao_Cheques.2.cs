/*
 * Builds the list of cheques that can be used to record a receivable title or pay a payable one,
 * tracks which of them are selected, and records their use. Carregar must run first on an open
 * connection. It fills Cheques from stored procedures by branch: the company's own unused cheques,
 * the custody of a paying account, or a receivable title's cheques plus unposted ones. Cheques
 * typed in by hand survive reloads in two of these branches. The selection is a set of keys
 * (mySelecionados) kept in step with Cheques. Validar_Selecao and Validar_Disponibilidade run
 * before Gravar_Uso, which inserts the new cheques and links each selected cheque to the bank
 * movement and the title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BriveVan.Objetos;
using BriveVan.Global;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Financeiro.Cheques
{
    /// <summary>
    /// Seleção de cheques para gravar um título, ou para pagar com cheques.
    /// </summary>
    public class Selecao_Cheques : ClasseBaseConexao
    {
        /// <summary>
        /// Defaults to Receber until Carregar sets it. It picks the loading branch in Carregar, the
        /// table key parameter in Validar_Conta_So_Especie, the duplicate check in Validar_Selecao
        /// and the title link in Gravar_Uso.
        /// </summary>
        public eNatureza_Titulo Natureza { get; private set; } = eNatureza_Titulo.Receber;
        /// <summary>
        /// Stays int.MinValue until Carregar runs. Validar_Disponibilidade passes it back to
        /// reload, and Gravar_Cheque stores it on new own cheques.
        /// </summary>
        public int Conta_ID { get; private set; } = int.MinValue;
        public string Conta_Rotulo { get; private set; } = string.Empty;
        public string Cliente_ID { get; private set; } = string.Empty;
        /// <summary>
        /// Reset to false on every Carregar and set to true only on payment when the account's
        /// Restricao_Cheque is anything other than Nao_Aceita. In that mode the list holds the
        /// company's own cheques, and only Adicionar_Novo_Proprio can add to it.
        /// </summary>
        public bool Cheque_Proprio { get; private set; } = false;

        /// <summary>
        /// Stored by Carregar only so Gravar_Cheque can attach it to a newly inserted own cheque.
        /// </summary>
        public string Fornecedor_ID { get; private set; } = string.Empty;
        /// <summary>
        /// Trimmed by Carregar. Adicionar_Novo_Proprio uses it as the payee when none is typed.
        /// </summary>
        public string Favorecido_Sugerido { get; private set; } = string.Empty;
        /// <summary>
        /// This field and the three after it are filled by Carregar only in own-cheque mode, from
        /// the account and its bank. Adicionar_Novo_Proprio and the own branch of Ler_CMC7 read
        /// them.
        /// </summary>
        public string Conta_Banco_ID { get; private set; } = string.Empty;
        public string Conta_Banco_Codigo { get; private set; } = string.Empty;
        public string Conta_Agencia { get; private set; } = string.Empty;
        public string Conta_Numero { get; private set; } = string.Empty;

        /// <summary>
        /// Replaced by a new list on each Carregar. The grid rows come from here, and the selection
        /// keys refer to its GridCol_Chave values.
        /// </summary>
        public List<Cheque> Cheques { get; private set; } = new List<Cheque>();

        public List<Cheque> Selecionados
        {
            // Rebuilt on every read. It follows the order of Cheques, not the order of marking,
            // and ignores keys that match no cheque.
            get { return Cheques.Where(x => mySelecionados.Contains(x.GridCol_Chave)).ToList(); }
        }

        public decimal Total_Selecionado
        {
            // Sums over a fresh Selecionados, so it is 0 when nothing is marked.
            get { return Selecionados.Sum(x => x.GridCol_Valor); }
        }

        public bool Permite_Novo
        {
            // True on receipt or in own-cheque mode. Adicionar_Novo rejects own-cheque mode first,
            // so there it passes only on receipt.
            get { return Natureza == eNatureza_Titulo.Receber || Cheque_Proprio; }
        }

        /// <summary>
        /// Holds GridCol_Chave values. Definir_Selecao replaces it, Carregar prunes it, and
        /// Adicionar_Novo, Adicionar_Novo_Proprio and Ler_CMC7 add to it.
        /// </summary>
        private HashSet<string> mySelecionados = new HashSet<string>();

        //Sequencial próprio dos cheques novos, para não depender da chave do banco de dados.
        private int myContador_Novos = 0;

        //Situações que a tela oferece para gravar em cheque
        private const string cntOrigem_Titulo = "DO TÍTULO";
        /// <summary>
        /// These labels go into GridCol_Situacao. The receipt branch of Carregar sets DO TÍTULO, DE
        /// OUTRO TÍTULO or CADASTRADO; blocked cheques get DUPLICADO; own cheques get EMITIDO;
        /// hand-typed ones get NOVO. Custody cheques keep the label read from their row.
        /// </summary>
        private const string cntOrigem_Outro_Titulo = "DE OUTRO TÍTULO";
        private const string cntOrigem_Cadastrado = "CADASTRADO";
        private const string cntOrigem_Novo = "NOVO";
        private const string cntOrigem_Duplicado = "DUPLICADO";
        private const string cntOrigem_Emitido = "EMITIDO";

        /// <summary>
        /// Interpretar_CMC7 requires exactly this length after trimming.
        /// </summary>
        public const int cntTamanho_CMC7 = 34;

        public Selecao_Cheques(clsSessao objSessao) : base(objSessao) { }

        public Selecao_Cheques(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Validar_Disponibilidade uses this form to build a second instance on the same session
        /// and connection.
        /// </summary>
        public Selecao_Cheques(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Em conta que só aceita espécie, título que já tem cheques atrelados, sem uso, não pode ser baixado.
        ///
        /// Retorna null quando pode seguir.
        /// </summary>
        public static Exception Validar_Conta_So_Especie(CALTARIX.ConexaoSqlClient objConexao, eNatureza_Titulo Natureza, IEnumerable<KeyValuePair<string, string>> listTitulos)
        {
            // A null list is treated as empty, so the result is null. The method runs one
            // procedure call per title and stops at the first title whose count is above zero. The
            // pair's Key is the title key sent to the procedure, and its Value is only the label
            // shown in the message.
            foreach (var x in listTitulos ?? new List<KeyValuePair<string, string>>())
            {
                var stpConsulta = new CALTARIX.Stored_Procedure("sp_Negocios_Cheques_Titulo_Nao_Usados_Contar");
                // The table key parameter is chosen by nature: receivable titles use @tore_pkey,
                // payable ones @topa_pkey.
                if (Natureza == eNatureza_Titulo.Receber)
                    stpConsulta.Adicionar_Parametro("@tore_pkey", System.Data.SqlDbType.Char, x.Key, false);
                else
                    stpConsulta.Adicionar_Parametro("@topa_pkey", System.Data.SqlDbType.Char, x.Key, false);

                objConexao.Carregar_Stored_Procedure(stpConsulta);

                // Reads Quantidade from the first row of the first table, so the procedure must
                // return at least one row.
                int iQuantidade = System.Convert.ToInt32(stpConsulta.Retorno_DataSet.Tables[0].Rows[0]["Quantidade"]);
                if (iQuantidade > 0)
                    return new MensagemInformativa_Exception($"Esta conta bancária só aceita espécie, e o título {x.Value} tem {iQuantidade} cheque(s) atrelado(s) ainda não utilizado(s). Escolha uma conta que aceite cheque e use os cheques do título.");
            }

            return null;
        }

        /// <summary>
        /// Monta os cheques disponíveis para a conta e para os títulos informados, mais os que a pessoa tiver incluído na tela antes.
        /// </summary>
        public Exception Carregar(eNatureza_Titulo Natureza, int iConta_ID, string sConta_Rotulo, List<string> listTitulos_Receber, string sCliente_ID, string sFornecedor_ID = "", string sFavorecido = "")
        {
            try
            {
                // Fails before touching any state, so a failed call leaves the previous list and
                // selection intact.
                if (myConexao is null || myConexao.Estado_Conexao != System.Data.ConnectionState.Open) return new MensagemInformativa_Exception("Não há conexão aberta para carregar os cheques.");

                // This step and the next five normalise nulls to empty strings.
                // Validar_Disponibilidade later sends these stored values back to Carregar
                // unchanged.
                this.Natureza = Natureza;
                Conta_ID = iConta_ID;
                Conta_Rotulo = sConta_Rotulo ?? string.Empty;
                Cliente_ID = sCliente_ID ?? string.Empty;
                Fornecedor_ID = sFornecedor_ID ?? string.Empty;
                Favorecido_Sugerido = (sFavorecido ?? string.Empty).Trim();

                //Os novos não vêm do banco: são guardados antes e repostos por cima.
                var listNovos = Cheques.Where(x => x.GridCol_Novo).ToList();

                // The hand-typed cheques were captured just before this new list replaced the old
                // one. They keep their NOVO_n keys, so their selection survives the pruning at the
                // end.
                Cheques = new List<Cheque>();
                // Reset first so a receipt load never inherits own-cheque mode from an earlier
                // payment load.
                Cheque_Proprio = false;

                if (Natureza == eNatureza_Titulo.Pagar)
                {
                    var objConta = new clsConta_Bancaria(mySessao, myConexao);
                    objConta.ID = iConta_ID;
                    // Only payment loads the account; a load failure ends here with Cheques
                    // already emptied.
                    if (objConta.Carregar() == false) return new MensagemInformativa_Exception("A conta bancária dos cheques não foi localizada.");

                    // Any restriction other than Nao_Aceita counts as accepting the company's own
                    // cheques.
                    Cheque_Proprio = objConta.Restricao_Cheque != clsConta_Bancaria.eRestrCheque.Nao_Aceita;

                    if (Cheque_Proprio)
                    {
                        clsBanco objBanco = objConta.Banco;
                        // A missing bank gives empty ID and code. Adicionar_Novo_Proprio then
                        // refuses, and Ler_CMC7 skips the bank comparison.
                        Conta_Banco_ID = objBanco is null ? string.Empty : (objBanco.ID ?? string.Empty).Trim();
                        Conta_Banco_Codigo = objBanco is null ? string.Empty : (objBanco.Codigo ?? string.Empty).Trim();
                        Conta_Agencia = (objConta.Agencia ?? string.Empty).Trim();
                        Conta_Numero = (objConta.Numero ?? string.Empty).Trim();
                    }
                }

                if (Cheque_Proprio)
                {
                    // Own-cheque mode lists the account's unused own cheques and labels each one
                    // EMITIDO.
                    var stpProprios = new CALTARIX.Stored_Procedure("sp_Negocios_Cheques_Proprios_Sem_Uso_Carregar");
                    stpProprios.Adicionar_Parametro("@bacc_id", System.Data.SqlDbType.Int, iConta_ID, false);
                    myConexao.Carregar_Stored_Procedure(stpProprios);

                    foreach (System.Data.DataRow dr in stpProprios.Retorno_DataSet.Tables[0].Rows)
                    {
                        var objCheque = _Cheque(dr);
                        objCheque.GridCol_Situacao = cntOrigem_Emitido;
                        Cheques.Add(objCheque);
                    }

                    // Hand-typed cheques are added back after the database rows only here and in
                    // the receipt branch. The custody branch drops them, and the pruning at the
                    // end then unselects their keys.
                    Cheques.AddRange(listNovos);
                }
                else if (Natureza == eNatureza_Titulo.Pagar)
                {
                    // Custody cheques keep the situation from their row and are flagged
                    // Sujeito_Ao_Filtro. No new cheques are restored in this branch.
                    var stpCustodia = new CALTARIX.Stored_Procedure("sp_Negocios_Cheques_Custodia_Carregar");
                    stpCustodia.Adicionar_Parametro("@bacc_id", System.Data.SqlDbType.Int, iConta_ID, false);
                    myConexao.Carregar_Stored_Procedure(stpCustodia);

                    foreach (System.Data.DataRow dr in stpCustodia.Retorno_DataSet.Tables[0].Rows)
                    {
                        var objCheque = _Cheque(dr);
                        objCheque.Sujeito_Ao_Filtro = true;
                        Cheques.Add(objCheque);
                    }
                }
                else
                {
                    //Cheques dos títulos vêm antes de tudo. Os títulos podem repetir um cheque, que é aproveitado uma vez só.
                    foreach (string titulo in (listTitulos_Receber ?? new List<string>()).Distinct())
                    {
                        // One call per distinct title key, so a title listed twice is queried
                        // once.
                        var stpTitulo = new CALTARIX.Stored_Procedure("sp_Negocios_Cheques_Titulo_Receber_Carregar");
                        stpTitulo.Adicionar_Parametro("@tore_pkey", System.Data.SqlDbType.Char, titulo, false);
                        myConexao.Carregar_Stored_Procedure(stpTitulo);

                        foreach (System.Data.DataRow dr in stpTitulo.Retorno_DataSet.Tables[0].Rows)
                        {
                            // Rows the procedure marks as unavailable never enter the list.
                            if (System.Convert.ToBoolean(dr["Disponivel"]) == false) continue;
                            var objCheque = _Cheque(dr);
                            // The Duplicado column marks a cheque as blocked, and a blocked cheque
                            // shows DUPLICADO instead of DO TÍTULO.
                            objCheque.GridCol_Situacao = objCheque.Bloqueado ? cntOrigem_Duplicado : cntOrigem_Titulo;
                            // The first title that brings a cheque wins. For example, if titles A
                            // and B both carry cheque K, K appears once, with its row from A.
                            if (Cheques.Any(x => x.GridCol_Chave == objCheque.GridCol_Chave) == false) Cheques.Add(objCheque);
                        }
                    }

                    //Cheques sem lançamento que não vieram dos títulos
                    var setTitulo = new HashSet<string>(Cheques.Select(x => x.GridCol_Chave));

                    // Runs with no parameters, so the list it returns is not narrowed by account,
                    // client or title in this code.
                    var stpConta = new CALTARIX.Stored_Procedure("sp_Negocios_Cheques_Sem_Lancamento_Carregar");
                    myConexao.Carregar_Stored_Procedure(stpConta);

                    foreach (System.Data.DataRow dr in stpConta.Retorno_DataSet.Tables[0].Rows)
                    {
                        var objCheque = _Cheque(dr);
                        // Cheques already brought by the titles are skipped, so the title's row
                        // and label win.
                        if (setTitulo.Contains(objCheque.GridCol_Chave)) continue;
                        // Duplicado takes priority, then Atrelado, which means linked to another
                        // title. Any other cheque is CADASTRADO.
                        objCheque.GridCol_Situacao = objCheque.Bloqueado ? cntOrigem_Duplicado : (System.Convert.ToBoolean(dr["Atrelado"]) ? cntOrigem_Outro_Titulo : cntOrigem_Cadastrado);
                        objCheque.Sujeito_Ao_Filtro = true;
                        Cheques.Add(objCheque);
                    }

                    // New cheques come last, after the title cheques and the unposted ones.
                    Cheques.AddRange(listNovos);
                }

                //Quem estava na seleção e não está mais na lista.
                mySelecionados.RemoveWhere(x => Cheques.Any(c => c.GridCol_Chave == x) == false);

                return null;
            }
            catch (Exception exErro)
            {
                // Errors are returned, not thrown. After a failure partway through, Cheques may
                // hold only part of the load.
                return exErro;
            }
        }

        /// <summary>
        /// Maps one row to a grid cheque. A null Bom_Para becomes DateTime.MinValue, and Bloqueado
        /// is true only if the row has a Duplicado column set to true. Banco_ID stays empty for
        /// loaded cheques, so their physical key never equals a hand-typed one in the duplicate
        /// checks of the Adicionar methods.
        /// </summary>
        private static Cheque _Cheque(System.Data.DataRow dr)
        {
            Cheque objCheque = new Cheque();
            objCheque.GridCol_Chave = dr["GridCol_Pkey"].ToString();
            objCheque.GridCol_Banco = dr["GridCol_Banco"].ToString();
            objCheque.GridCol_Agencia = dr["GridCol_Agencia"].ToString();
            objCheque.GridCol_Conta = dr["GridCol_Conta"].ToString();
            objCheque.GridCol_Numero = dr["GridCol_Numero"].ToString();
            objCheque.GridCol_Emitente = dr["GridCol_Emitente"].ToString();
            objCheque.GridCol_Bom_Para = dr["GridCol_Bom_Para"] is System.DBNull ? System.DateTime.MinValue : System.Convert.ToDateTime(dr["GridCol_Bom_Para"]);
            objCheque.GridCol_Valor = System.Convert.ToDecimal(dr["GridCol_Valor"]);
            objCheque.GridCol_Situacao = dr["GridCol_Situacao"].ToString().Trim();
            objCheque.Bloqueado = dr.Table.Columns.Contains("Duplicado") && System.Convert.ToBoolean(dr["Duplicado"]);
            return objCheque;
        }

        public void Definir_Selecao(IEnumerable<string> listChaves)
        {
            // Replaces the whole selection, keeping only keys of listed, unblocked cheques. For
            // example, {5, 9, X} with 9 blocked and X unknown becomes {5}. A null list clears the
            // selection.
            mySelecionados = new HashSet<string>((listChaves ?? new List<string>()).Where(x => Cheques.Any(c => c.GridCol_Chave == x && c.Bloqueado == false)));
        }

        public string Motivo_Bloqueio(string sChave)
        {
            Cheque objCheque = Cheques.FirstOrDefault(x => x.GridCol_Chave == sChave);
            // Unknown or unblocked keys give an empty string, not a message.
            if (objCheque is null || objCheque.Bloqueado == false) return string.Empty;

            return $"O cheque {objCheque.GridCol_Numero} ({objCheque.GridCol_Valor:N2}, {objCheque.GridCol_Emitente}) está cadastrado em dobro: outro cadastro com o mesmo banco, agência, conta e número já foi lançado em conta. Este cadastro é uma sobra e não pode ser recebido de novo.";
        }

        /// <summary>
        /// Validação da seleção antes de rodar a procedure.
        ///
        /// No recebimento não pode haver dois cheques iguais marcados: o mesmo banco, agência, conta e número em duas linhas, por serem cadastros diferentes.
        /// </summary>
        public Exception Validar_Selecao()
        {
            // Only receipts are checked; payments always pass.
            if (Natureza != eNatureza_Titulo.Receber) return null;

            // Groups the selected cheques by the trimmed, uppercased bank, agency, account and
            // number, and reports the first cheque of the first group with more than one entry.
            // Two rows with different keys but the same "001|1234|56789|000123" fail here.
            var objRepetido = Selecionados.GroupBy(x => _Chave_Fisica(x.GridCol_Banco, x.GridCol_Agencia, x.GridCol_Conta, x.GridCol_Numero)).Where(x => x.Count() > 1).Select(x => x.First()).FirstOrDefault();

            if (objRepetido is not null) return new MensagemInformativa_Exception($"O cheque {objRepetido.GridCol_Numero} (banco {objRepetido.GridCol_Banco}, agência {objRepetido.GridCol_Agencia}) está marcado duas vezes: ele tem dois cadastros iguais. Deixe só um deles marcado.");

            return null;
        }

        public bool Esta_Selecionado(string sChave)
        {
            // A plain set lookup. A key can be in the set without being in Cheques until the next
            // Carregar or Definir_Selecao.
            return mySelecionados.Contains(sChave);
        }

        /// <summary>
        /// Cadastra um cheque novo digitado na mão e já o deixa na seleção.
        ///
        /// Cheque repetido nesta lista ou já cadastrado no banco de dados é barrado.
        /// </summary>
        public Exception Adicionar_Novo(clsBanco objBanco, string sAgencia, string sConta, string sNumero, string sEmitente, clsCheque.eTipo_Emitente Tipo_Emitente, string sCPF_CNPJ, string sRG_IE, DateTime dBom_Para, decimal dValor)
        {
            try
            {
                // Own-cheque mode is turned away first, with a message pointing to the own-cheque
                // path. Permite_Novo then rules out custody payment, so this method succeeds only
                // on receipt.
                if (Cheque_Proprio) return new MensagemInformativa_Exception("Nesta conta o cheque novo é o cheque próprio, emitido pela empresa. Use o cadastro de cheque emitido.");
                if (Permite_Novo == false) return new MensagemInformativa_Exception("No pagamento, o cheque repassado sai da custódia. Cheque novo só se cadastra no recebimento.");

                // Bank ID, agency, number, payee, date and a positive value are required. The
                // account may be empty.
                if (objBanco is null || string.IsNullOrWhiteSpace(objBanco.ID)) return new MensagemInformativa_Exception("Informe o banco do cheque.");
                if (string.IsNullOrWhiteSpace(sAgencia)) return new MensagemInformativa_Exception("Informe a agência do cheque.");
                if (string.IsNullOrWhiteSpace(sNumero)) return new MensagemInformativa_Exception("Informe o número do cheque.");
                if (string.IsNullOrWhiteSpace(sEmitente)) return new MensagemInformativa_Exception("Informe o emitente do cheque.");
                if (dBom_Para == System.DateTime.MinValue) return new MensagemInformativa_Exception("Informe a data do cheque (bom para).");
                if (dValor <= 0m) return new MensagemInformativa_Exception("Informe o valor do cheque.");

                // Document validation is delegated; any error from it is returned as is.
                Exception exCPF = Manutencao_Cheque.Validar_CPF_CNPJ(sCPF_CNPJ, Tipo_Emitente);
                if (exCPF is not null) return exCPF;

                // The list check only compares hand-typed cheques, because loaded cheques have an
                // empty Banco_ID. The database check below covers those.
                string sChave_Fisica = _Chave_Fisica(objBanco.ID, sAgencia, sConta, sNumero);
                if (Cheques.Any(x => x.GridCol_Novo && _Chave_Fisica(x.Banco_ID, x.GridCol_Agencia, x.GridCol_Conta, x.GridCol_Numero) == sChave_Fisica))
                    return new MensagemInformativa_Exception($"O cheque {sNumero.Trim()} desse banco, agência e conta já está nesta seleção.");

                // Without an open connection the database duplicate check is skipped, and the
                // cheque is accepted on the list check alone.
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    var stpExiste = new CALTARIX.Stored_Procedure("sp_Negocios_Cheques_Existe");
                    stpExiste.Adicionar_Parametro("@chec_bank_fkey", System.Data.SqlDbType.Char, objBanco.ID, false);
                    stpExiste.Adicionar_Parametro("@chec_agenc", System.Data.SqlDbType.VarChar, sAgencia.Trim(), false);
                    stpExiste.Adicionar_Parametro("@chec_cc", System.Data.SqlDbType.VarChar, (sConta ?? string.Empty).Trim(), false);
                    stpExiste.Adicionar_Parametro("@chec_docu_numb", System.Data.SqlDbType.VarChar, sNumero.Trim(), false);
                    myConexao.Carregar_Stored_Procedure(stpExiste);
                    // A count above zero means the same bank, agency, account and number are
                    // already registered.
                    if (System.Convert.ToInt32(stpExiste.Retorno_DataSet.Tables[0].Rows[0]["Quantidade"]) > 0)
                        return new MensagemInformativa_Exception($"Já existe um cheque cadastrado com esse banco, agência, conta e número ({sNumero.Trim()}). Se ele ainda não foi usado, está na lista: amplie o período do filtro e marque-o, em vez de cadastrar de novo.");
                }

                // The counter is never reset or reused, so keys stay unique within this instance.
                // If NOVO_1 is removed, the next cheque still gets NOVO_3.
                myContador_Novos++;
                Cheque objCheque = new Cheque();
                objCheque.GridCol_Chave = "NOVO_" + myContador_Novos.ToString();
                // The grid shows the bank code when there is one, otherwise the ID. Banco_ID keeps
                // the ID for the physical key and for saving.
                objCheque.GridCol_Banco = string.IsNullOrWhiteSpace(objBanco.Codigo) ? objBanco.ID : objBanco.Codigo;
                objCheque.GridCol_Agencia = sAgencia.Trim();
                objCheque.GridCol_Conta = (sConta ?? string.Empty).Trim();
                objCheque.GridCol_Numero = sNumero.Trim();
                objCheque.GridCol_Emitente = sEmitente.Trim();
                // The time part is dropped. Math.Round on a decimal rounds half to even, so 10.005
                // becomes 10.00 and 10.015 becomes 10.02.
                objCheque.GridCol_Bom_Para = dBom_Para.Date;
                objCheque.GridCol_Valor = Math.Round(dValor, 2);
                objCheque.GridCol_Situacao = cntOrigem_Novo;
                objCheque.GridCol_Novo = true;
                objCheque.Banco_ID = objBanco.ID;
                objCheque.Tipo_Emitente = Tipo_Emitente;
                objCheque.CPF_CNPJ = sCPF_CNPJ ?? string.Empty;
                objCheque.RG_IE = sRG_IE ?? string.Empty;
                Cheques.Add(objCheque);

                // A hand-typed cheque starts out selected.
                mySelecionados.Add(objCheque.GridCol_Chave);

                return null;
            }
            catch (Exception exErro)
            {
                return exErro;
            }
        }

        /// <summary>
        /// Cadastra na mão o cheque próprio emitido pela empresa, sacado na conta que está pagando, e já o deixa na seleção.
        /// </summary>
        public Exception Adicionar_Novo_Proprio(string sNumero, string sFavorecido, DateTime dBom_Para, decimal dValor)
        {
            try
            {
                // Allowed only in own-cheque mode, which Carregar sets from the paying account.
                if (Cheque_Proprio == false) return new MensagemInformativa_Exception("O cheque emitido pela empresa só se cadastra no pagamento em conta corrente comum.");
                // Banco_ID for the key, the existence check and the saved cheque all come from the
                // account, so a bank is required.
                if (string.IsNullOrWhiteSpace(Conta_Banco_ID)) return new MensagemInformativa_Exception("A conta " + Conta_Rotulo + " não tem banco informado no cadastro. Complete o cadastro da conta para emitir cheque por ela.");

                if (string.IsNullOrWhiteSpace(sNumero)) return new MensagemInformativa_Exception("Informe o número do cheque.");
                if (dBom_Para == System.DateTime.MinValue) return new MensagemInformativa_Exception("Informe a data do cheque (bom para).");
                if (dValor <= 0m) return new MensagemInformativa_Exception("Informe o valor do cheque.");

                // A blank payee falls back to the one passed to Carregar; if both are blank, the
                // call fails.
                string sFav = string.IsNullOrWhiteSpace(sFavorecido) ? Favorecido_Sugerido : sFavorecido.Trim();
                if (string.IsNullOrWhiteSpace(sFav)) return new MensagemInformativa_Exception("Informe o favorecido do cheque.");

                // An account without an agency uses "0". The same value feeds the physical key,
                // the existence check and the stored cheque, so they agree.
                string sAgencia = string.IsNullOrWhiteSpace(Conta_Agencia) ? "0" : Conta_Agencia;

                string sChave_Fisica = _Chave_Fisica(Conta_Banco_ID, sAgencia, Conta_Numero, sNumero);
                // Only other hand-typed cheques are compared. Loaded own cheques are caught by the
                // database check.
                if (Cheques.Any(x => x.GridCol_Novo && _Chave_Fisica(x.Banco_ID, x.GridCol_Agencia, x.GridCol_Conta, x.GridCol_Numero) == sChave_Fisica))
                    return new MensagemInformativa_Exception($"O cheque {sNumero.Trim()} já está nesta seleção.");

                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    var stpExiste = new CALTARIX.Stored_Procedure("sp_Negocios_Cheques_Existe");
                    stpExiste.Adicionar_Parametro("@chec_bank_fkey", System.Data.SqlDbType.Char, Conta_Banco_ID, false);
                    stpExiste.Adicionar_Parametro("@chec_agenc", System.Data.SqlDbType.VarChar, sAgencia, false);
                    stpExiste.Adicionar_Parametro("@chec_cc", System.Data.SqlDbType.VarChar, Conta_Numero, false);
                    stpExiste.Adicionar_Parametro("@chec_docu_numb", System.Data.SqlDbType.VarChar, sNumero.Trim(), false);
                    myConexao.Carregar_Stored_Procedure(stpExiste);
                    // A count above zero stops a second registration of the same own cheque number
                    // for this account.
                    if (System.Convert.ToInt32(stpExiste.Retorno_DataSet.Tables[0].Rows[0]["Quantidade"]) > 0)
                        return new MensagemInformativa_Exception($"O cheque {sNumero.Trim()} desta conta já está cadastrado. Se o pagamento dele foi excluído, ele está na lista: marque-o, em vez de cadastrar de novo. Se já foi usado em outro pagamento, confira o número.");
                }

                myContador_Novos++;
                Cheque objCheque = new Cheque();
                objCheque.GridCol_Chave = "NOVO_" + myContador_Novos.ToString();
                // Shows the bank code when known, otherwise the bank ID, as Adicionar_Novo does.
                objCheque.GridCol_Banco = string.IsNullOrWhiteSpace(Conta_Banco_Codigo) ? Conta_Banco_ID : Conta_Banco_Codigo;
                objCheque.GridCol_Agencia = sAgencia;
                objCheque.GridCol_Conta = Conta_Numero;
                objCheque.GridCol_Numero = sNumero.Trim();
                objCheque.GridCol_Emitente = sFav;
                objCheque.GridCol_Bom_Para = dBom_Para.Date;
                objCheque.GridCol_Valor = Math.Round(dValor, 2);
                objCheque.GridCol_Situacao = cntOrigem_Novo;
                objCheque.GridCol_Novo = true;
                objCheque.Banco_ID = Conta_Banco_ID;
                // The company issues own cheques, so the issuer type is fixed and no document is
                // stored.
                objCheque.Tipo_Emitente = clsCheque.eTipo_Emitente.Juridica;
                Cheques.Add(objCheque);

                mySelecionados.Add(objCheque.GridCol_Chave);

                return null;
            }
            catch (Exception exErro)
            {
                return exErro;
            }
        }

        /// <summary>
        /// Tira da seleção um cheque digitado na mão. Ele só é cadastrado na gravação.
        /// </summary>
        public void Remover_Novo(string sChave)
        {
            // Only hand-typed cheques leave the list. Passing a loaded key just unselects it in
            // the next step.
            Cheques.RemoveAll(x => x.GridCol_Novo && x.GridCol_Chave == sChave);
            mySelecionados.Remove(sChave);
        }

        /// <summary>
        /// Separa os campos da leitura CMC7 dos cheques brasileiros: os 3 dígitos do banco, os 4 da agência, os 6 do número do cheque e os 6 finais da conta corrente. O primeiro caractere é '&lt;' e o último é ':', 'Ç' ou '?'.
        /// </summary>
        public static bool Interpretar_CMC7(string sCMC7, out string sBanco_Codigo, out string sAgencia, out string sConta, out string sNumero)
        {
            // The outputs are cleared first, so every false return leaves them empty.
            sBanco_Codigo = string.Empty;
            sAgencia = string.Empty;
            sConta = string.Empty;
            sNumero = string.Empty;

            // The input must be 34 characters after trimming, start with '<' and end with ':', 'Ç'
            // or '?'. The end is uppercased, so a lowercase 'ç' also passes.
            string _CMC7 = (sCMC7 ?? string.Empty).Trim();
            if (_CMC7.Length != cntTamanho_CMC7) return false;
            if (_CMC7[0] != '<') return false;
            char cFim = char.ToUpperInvariant(_CMC7[_CMC7.Length - 1]);
            if (cFim is not (':' or 'Ç' or '?')) return false;

            // Fixed offsets: bank at 1–3, agency at 4–7, number at 13–18 and account at 26–31. The
            // characters between them are not checked.
            string sBanco = _CMC7.Substring(1, 3);
            string sAgencia_ = _CMC7.Substring(4, 4);
            string sNumero_ = _CMC7.Substring(13, 6);
            string sConta_ = _CMC7.Substring(26, 6);

            // All 19 extracted characters must be digits, otherwise the call fails with empty
            // outputs.
            if (!(sBanco + sAgencia_ + sNumero_ + sConta_).All(char.IsDigit)) return false;
            sBanco_Codigo = sBanco;
            sAgencia = sAgencia_;
            sNumero = sNumero_;
            sConta = sConta_;
            return true;
        }

        /// <summary>
        /// Resultado da leitura de um cheque pela leitora CMC7.
        /// </summary>
        public class Leitura_CMC7
        {
            /// <summary>
            /// Set only when the read matches a listed cheque. Otherwise it stays null, and the
            /// caller has just the parsed fields and Banco_ID.
            /// </summary>
            public Cheque Encontrado { get; internal set; } = null;
            public string Banco_ID { get; internal set; } = string.Empty;
            public string Banco_Codigo { get; internal set; } = string.Empty;
            public string Agencia { get; internal set; } = string.Empty;
            public string Conta { get; internal set; } = string.Empty;
            public string Numero { get; internal set; } = string.Empty;
        }

        public Exception Ler_CMC7(string sCMC7, out Leitura_CMC7 objLeitura)
        {
            objLeitura = null;

            try
            {
                // A failed parse becomes a message asking for the cheque to be read again.
                if (Interpretar_CMC7(sCMC7, out string sBanco_Codigo, out string sAgencia, out string sConta, out string sNumero) == false) return new MensagemInformativa_Exception("A leitura não parece ser de um cheque. Passe o cheque de novo na leitora.");

                var objLeitura_Ok = new Leitura_CMC7 { Banco_Codigo = sBanco_Codigo, Agencia = sAgencia, Conta = sConta, Numero = sNumero };

                // In own-cheque mode the read is checked against the account's bank code, when the
                // account has one, and then against its agency.
                if (Cheque_Proprio)
                {
                    //Uma conta de outro banco ou agência não bate com o cheque lido.
                    if (string.IsNullOrWhiteSpace(Conta_Banco_Codigo) == false && Conta_Banco_Codigo != sBanco_Codigo)
                        return new MensagemInformativa_Exception($"O cheque lido é do banco {sBanco_Codigo}, e a conta {Conta_Rotulo} é do banco {Conta_Banco_Codigo}. Confira se o cheque é do talão desta conta.");

                    // Keeps only the digits before any '-', at most the 4 the CMC7 carries, and
                    // drops leading zeros. For example, "0123-4" becomes "123". Agencies with
                    // fewer than 3 significant digits are not compared.
                    string sAg_Digitos = new string(Conta_Agencia.Split('-')[0].Where(char.IsDigit).ToArray());
                    string sAg_Conta = (sAg_Digitos.Length > 4 ? sAg_Digitos.Substring(0, 4) : sAg_Digitos).TrimStart('0');
                    // Both sides drop leading zeros before comparing. Account agency "0123-4"
                    // gives "123", and CMC7 agency "0123" gives "123", so they match.
                    if (sAg_Conta.Length >= 3 && sAg_Conta != sAgencia.TrimStart('0'))
                        return new MensagemInformativa_Exception($"O cheque lido é da agência {sAgencia}, e a conta {Conta_Rotulo} é da agência {Conta_Agencia}. Confira se o cheque é do talão desta conta.");

                    // Matches by cheque number only, ignoring leading zeros, and takes the first
                    // hit. A cheque that is not found is still a success, with Encontrado null and
                    // nothing selected.
                    var objCustodia = Cheques.FirstOrDefault(x => x.GridCol_Numero.Trim().TrimStart('0') == sNumero.TrimStart('0'));
                    if (objCustodia is not null)
                    {
                        mySelecionados.Add(objCustodia.GridCol_Chave);
                        objLeitura_Ok.Encontrado = objCustodia;
                    }

                    // In own-cheque mode the bank ID is always the account's, never looked up.
                    objLeitura_Ok.Banco_ID = Conta_Banco_ID;
                    objLeitura = objLeitura_Ok;
                    return null;
                }

                // Os cheques já estão na lista montada pelo Carregar.
                Cheque objCheque = Cheques.FirstOrDefault(x =>
                    (x.GridCol_Banco.Trim() == sBanco_Codigo || (x.Banco_ID ?? string.Empty).Trim().EndsWith(sBanco_Codigo)) &&
                    x.GridCol_Agencia.Trim() == sAgencia && x.GridCol_Conta.Trim() == sConta && x.GridCol_Numero.Trim() == sNumero && !x.Bloqueado);
                // The first search accepts the bank code or a Banco_ID ending in it and skips
                // blocked rows. This fallback needs an exact code match and includes blocked rows,
                // so a blocked match is reported below instead of being treated as missing.
                if (objCheque is null)
                    objCheque = Cheques.FirstOrDefault(x => x.GridCol_Banco.Trim() == sBanco_Codigo && x.GridCol_Agencia.Trim() == sAgencia && x.GridCol_Conta.Trim() == sConta && x.GridCol_Numero.Trim() == sNumero);

                if (objCheque is not null)
                {
                    // A blocked match is never selected; the duplicate explanation is returned
                    // instead.
                    if (objCheque.Bloqueado) return new MensagemInformativa_Exception(Motivo_Bloqueio(objCheque.GridCol_Chave));

                    // A found cheque is selected and returned in Encontrado.
                    mySelecionados.Add(objCheque.GridCol_Chave);
                    objLeitura_Ok.Encontrado = objCheque;
                    objLeitura = objLeitura_Ok;
                    return null;
                }

                // In a custody payment, a cheque that is not listed cannot be registered, so the
                // read fails.
                if (Permite_Novo == false) return new MensagemInformativa_Exception($"O cheque {sNumero} (banco {sBanco_Codigo}, agência {sAgencia}, conta {sConta}) não está na custódia da conta {Conta_Rotulo}.");

                // Only the new-cheque path needs the database; the searches above work on Cheques
                // alone.
                if (myConexao is null || myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para localizar o banco do cheque.");

                // O CMC7 traz o código do banco, não o cadastro dele.
                var stpBanco = new CALTARIX.Stored_Procedure("sp_Negocios_Cheques_Banco_Por_Codigo");
                stpBanco.Adicionar_Parametro("@bank_code", System.Data.SqlDbType.VarChar, sBanco_Codigo, false);
                myConexao.Carregar_Stored_Procedure(stpBanco);
                // A bank code with no row means the cheque cannot be registered from this read.
                if (stpBanco.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return new MensagemInformativa_Exception($"O banco {sBanco_Codigo} do cheque lido não está cadastrado. Cadastre o banco, ou informe o cheque à mão.");

                // Encontrado stays null, which tells the caller the cheque is new and needs the
                // bank ID found here.
                objLeitura_Ok.Banco_ID = stpBanco.Retorno_DataSet.Tables[0].Rows[0]["Banco_ID"].ToString();
                objLeitura = objLeitura_Ok;
                return null;
            }
            catch (Exception exErro)
            {
                return exErro;
            }
        }

        /// <summary>
        /// Chave física de um cheque, para reconhecer o mesmo cheque cadastrado duas vezes.
        /// </summary>
        private static string _Chave_Fisica(string sBanco, string sAgencia, string sConta, string sNumero)
        {
            // Trims and uppercases each part and joins them with '|'; null parts become empty. For
            // example, ("001", " 1234 ", "56789", "123") gives "001|1234|56789|123". Leading zeros
            // are kept, so "0123" and "123" differ.
            return ((sBanco ?? string.Empty).Trim() + "|" + (sAgencia ?? string.Empty).Trim() + "|" + (sConta ?? string.Empty).Trim() + "|" + (sNumero ?? string.Empty).Trim()).ToUpperInvariant();
        }

        /// <summary>
        /// Carrega de novo do banco o que o usuário marcou e devolve mensagem se algum deles acabou de sumir.
        /// </summary>
        public Exception Validar_Disponibilidade(List<string> listTitulos_Receber)
        {
            // Hand-typed cheques are not in the database yet, so only loaded ones are rechecked.
            var listSelecionados = Selecionados.Where(x => x.GridCol_Novo == false).ToList();
            if (listSelecionados.Count == 0) return null;

            // A separate instance on the same session and connection, so this instance's list and
            // selection are not changed by the reload.
            var objAgora = new Selecao_Cheques(mySessao, myConexao);
            // Reloads with the values stored by the last Carregar. The new instance has no
            // hand-typed cheques to carry over.
            Exception exErro = objAgora.Carregar(Natureza, Conta_ID, Conta_Rotulo, listTitulos_Receber, Cliente_ID, Fornecedor_ID, Favorecido_Sugerido);
            if (exErro is not null) return exErro;

            // A change of account mode means the list itself has changed meaning, so the whole
            // choice is rejected.
            if (objAgora.Cheque_Proprio != Cheque_Proprio)
                return new MensagemInformativa_Exception($"O cadastro da conta {Conta_Rotulo} mudou depois de os cheques serem escolhidos. Escolha os cheques de novo.");

            // The first selected cheque that is missing from the reload, or now blocked, decides
            // the message below.
            var objFora = listSelecionados.FirstOrDefault(x => objAgora.Cheques.Any(c => c.GridCol_Chave == x.GridCol_Chave && c.Bloqueado == false) == false);
            if (objFora is not null && Cheque_Proprio)
                return new MensagemInformativa_Exception($"O cheque {objFora.GridCol_Numero} ({objFora.GridCol_Valor:N2}) já foi usado em outro pagamento depois de a tela ser aberta. Escolha os cheques de novo.");

            if (objFora is not null)
                return new MensagemInformativa_Exception(Natureza == eNatureza_Titulo.Pagar ? $"O cheque {objFora.GridCol_Numero} ({objFora.GridCol_Valor:N2}) não está mais na custódia da conta {Conta_Rotulo}: foi repassado ou depositado depois de a tela ser aberta. Escolha os cheques de novo." : $"O cheque {objFora.GridCol_Numero} ({objFora.GridCol_Valor:N2}) já foi usado noutra baixa depois de a tela ser aberta. Escolha os cheques de novo.");

            return null;
        }

        /// <summary>
        /// Grava o uso dos cheques marcados contra o lançamento que foi gerado por eles, e os vincula ao título.
        /// </summary>
        public void Gravar_Uso(string sTitulo_Pkey, string sMovimento_Bancario_ID)
        {
            // Unlike most methods here, this one throws instead of returning the error.
            if (string.IsNullOrWhiteSpace(sMovimento_Bancario_ID)) throw new MensagemInformativa_Exception("O movimento da conta de cheques não gerou lançamento bancário. Os cheques não podem ser registrados.");

            // Each selected cheque, in list order, is inserted if new, registered against the bank
            // movement and then linked to the title.
            foreach (var objItem in Selecionados)
            {
                clsCheque objCheque = Gravar_Cheque(objItem);
                objCheque.Registrar_Uso(sMovimento_Bancario_ID);

                // Receivables and payables use separate link calls.
                if (Natureza == eNatureza_Titulo.Receber)
                    objCheque.Vincular_Titulo_Receber(sTitulo_Pkey);
                else
                    objCheque.Vincular_Titulo_Pagar(sTitulo_Pkey);
            }
        }

        /// <summary>
        /// Builds the cheque record. A new cheque is filled from the grid row and inserted; an
        /// existing one gets only its key, with no load.
        /// </summary>
        public clsCheque Gravar_Cheque(Cheque item)
        {
            var objCheque = new clsCheque(mySessao, myConexao);

            if (item.GridCol_Novo)
            {
                objCheque.Banco_ID = item.Banco_ID;
                objCheque.Agencia = item.GridCol_Agencia;
                objCheque.Conta = item.GridCol_Conta;
                objCheque.Numero = item.GridCol_Numero;
                objCheque.Emitente = item.GridCol_Emitente;
                objCheque.Tipo_Emitente = item.Tipo_Emitente;
                objCheque.CPF_CNPJ = item.CPF_CNPJ;
                objCheque.RG_IE = item.RG_IE;
                objCheque.Bom_Para = item.GridCol_Bom_Para;
                objCheque.Valor = item.GridCol_Valor;

                // An own cheque is tied to the paying account and supplier; any other new cheque
                // is tied to the client.
                if (Cheque_Proprio)
                {
                    objCheque.Proprio = true;
                    objCheque.Conta_Bancaria_ID = Conta_ID;
                    objCheque.Fornecedor_ID = Fornecedor_ID;
                }
                else
                {
                    objCheque.Cliente_ID = Cliente_ID;
                }

                objCheque.Inserir();
            }
            else
            {
                // Loaded cheques carry their database key in GridCol_Chave, so that key is used as
                // is.
                objCheque.Pkey = item.GridCol_Chave;
            }

            return objCheque;
        }

        public string Texto_Numeros(int iTamanho_Maximo)
        {
            // Numbers are joined with " / " and cut at the maximum length. "000123" and "000124"
            // give "000123 / 000124"; with a maximum of 10 the result is "000123 / 0".
            string sTexto = string.Join(" / ", Selecionados.Select(x => x.GridCol_Numero));
            return sTexto.Length > iTamanho_Maximo ? sTexto.Substring(0, iTamanho_Maximo) : sTexto;
        }

        /// <summary>
        /// One grid row. The internal setters keep changes within the assembly. Banco_ID,
        /// Tipo_Emitente, CPF_CNPJ and RG_IE are filled only for hand-typed cheques.
        /// </summary>
        public class Cheque
        {
            public string GridCol_Chave { get; internal set; } = string.Empty;
            public string GridCol_Banco { get; internal set; } = string.Empty;
            public string GridCol_Agencia { get; internal set; } = string.Empty;
            public string GridCol_Conta { get; internal set; } = string.Empty;
            public string GridCol_Numero { get; internal set; } = string.Empty;
            public string GridCol_Emitente { get; internal set; } = string.Empty;
            public DateTime GridCol_Bom_Para { get; internal set; } = DateTime.MinValue;
            public decimal GridCol_Valor { get; internal set; } = 0m;
            public string GridCol_Situacao { get; internal set; } = string.Empty;
            public bool GridCol_Novo { get; internal set; } = false;
            /// <summary>
            /// Set for custody cheques and for unposted cheques outside the titles; nothing in this
            /// class reads it.
            /// </summary>
            public bool Sujeito_Ao_Filtro { get; internal set; } = false;
            public bool Bloqueado { get; internal set; } = false;
            internal string Banco_ID { get; set; } = string.Empty;
            internal clsCheque.eTipo_Emitente Tipo_Emitente { get; set; } = clsCheque.eTipo_Emitente.Nao_Identificado;
            internal string CPF_CNPJ { get; set; } = string.Empty;
            internal string RG_IE { get; set; } = string.Empty;
        }
    }
}
