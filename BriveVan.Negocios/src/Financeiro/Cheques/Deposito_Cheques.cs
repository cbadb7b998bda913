/*
 * Moves chosen cheques from a cheque-only custody account into another bank account.
 * Definir_Origem checks the origin and loads its cheques into a Selecao_Cheques. The caller then
 * sets destination, date, document and history. Validar runs the shared _Validar checks without
 * writing anything. Gravar repeats those checks inside a transaction, confirms the cheques are
 * still available, and writes one negative and one positive movement per cheque. It then records
 * the cheque's use on both movements, recalculates both balances and commits. Errors come back as
 * a returned Exception, never thrown to the caller.
 */
using CALTARIX.Exceptions;
using BriveVan.Negocios.Financeiro.Baixa;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BriveVan.Negocios.Financeiro.Cheques
{
    //  Depósito de cheques da custódia em outra conta bancária.
    public class Deposito_Cheques : ClasseBaseConexao
    {
        /// <summary>
        /// Documento is cut to 20 characters and each history to 255 by _Cortar before saving;
        /// longer text loses its tail.
        /// </summary>
        public const int cntTamanho_Documento = 20;
        public const int cntTamanho_Historico = 255;

        //  A seleção de cheques dentro da custódia de origem.
        public Selecao_Cheques Cheques { get; private set; }

        //  Conta que recebe os cheques.
        public int Destino_ID { get; set; } = int.MinValue;

        //  Data do depósito no extrato.
        public DateTime Data_Movimento { get; set; } = DateTime.MinValue;

        //  Documento que vai no extrato.
        public string Documento { get; set; } = string.Empty;

        //  Histórico bancário dos dois lados.
        public string Historico_Bancario_ID { get; set; } = string.Empty;

        //  Texto do histórico.
        public string Historico_Texto { get; set; } = string.Empty;

        //  [CHEQUE BCO/N°/AG] na frente do histórico, para o extrato mostrar qual
        //  cheque saiu.
        public bool Incluir_Dados_Cheque { get; set; } = true;

        //  Lançamentos gravados como compensados.
        public bool Compensado { get; set; } = true;

        //  Conta de onde os cheques da custódia saem.
        public int Origem_ID { get; private set; } = int.MinValue;

        /// <summary>
        /// Set only after a successful commit. It blocks a second Gravar on the same instance,
        /// while a failed Gravar leaves it false so it can be retried.
        /// </summary>
        public bool Gravado { get; private set; } = false;

        /// <summary>
        /// These constructors only forward to ClasseBaseConexao.
        /// </summary>
        public Deposito_Cheques(clsSessao objSessao) : base(objSessao) { }

        public Deposito_Cheques(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Deposito_Cheques(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        //  Define a conta de origem, que precisa ser uma conta só de cheques, e carrega
        //  os cheques dela. Se um cheque for informado, já o deixa marcado.
        public Exception Definir_Origem(int iOrigem_ID, string sRotulo, string sMarcar_Cheque = "")
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar os cheques.");
                }

                // Choosing a different origin drops the previous cheque selection. Passing the
                // current origin again keeps the existing Selecao_Cheques object and reloads it.
                if (iOrigem_ID != Origem_ID)
                {
                    Origem_ID = int.MinValue;
                    Cheques = null;
                }

                // A negative ID, including int.MinValue, just clears the origin and returns
                // success.
                if (iOrigem_ID < 0)
                {
                    return null;
                }

                //  Aceita só conta de cheques.
                clsConta_Bancaria objOrigem = new clsConta_Bancaria(mySessao, myConexao);
                objOrigem.ID = iOrigem_ID;

                // If the account is not found but the ID equals the current origin, the earlier
                // Origem_ID and Cheques stay as they were.
                if (!objOrigem.Carregar())
                {
                    return new MensagemInformativa_Exception("A conta de origem não foi localizada.");
                }

                // Origin and selection are reset so _Validar rejects the deposit until a valid
                // origin is chosen.
                if (objOrigem.Restricao_Cheque != clsConta_Bancaria.eRestrCheque.Apenas_Cheque)
                {
                    Origem_ID = int.MinValue;
                    Cheques = null;

                    return new MensagemInformativa_Exception($"A conta {sRotulo} não é uma conta só de cheques. O depósito tira os cheques de uma conta de custódia (só cheque).");
                }

                if (Cheques == null)
                {
                    Cheques = new Selecao_Cheques(mySessao);
                }

                Origem_ID = iOrigem_ID;
                // The connection is reassigned on every call so the selection always uses this
                // object's current connection.
                Cheques.Conexao = myConexao;

                // Cheques are loaded for the origin account with eNatureza_Titulo.Pagar; any load
                // error is returned as is.
                Exception objErro_Carregar = Cheques.Carregar(eNatureza_Titulo.Pagar, iOrigem_ID, sRotulo, null, string.Empty, string.Empty, string.Empty);
                if (objErro_Carregar != null)
                {
                    return objErro_Carregar;
                }

                //  Cheque que deve abrir já marcado.
                if (!string.IsNullOrWhiteSpace(sMarcar_Cheque) && Cheques.Cheques.Any(x => x.GridCol_Chave.Trim() == sMarcar_Cheque.Trim()))
                {
                    // The new cheque is added to the current selection rather than replacing it.
                    // Keys are compared trimmed, but the stored key is taken from the loaded list
                    // unchanged.
                    List<string> listSelecionados = Cheques.Selecionados.Select(x => x.GridCol_Chave).ToList();
                    listSelecionados.Add(Cheques.Cheques.First(x => x.GridCol_Chave.Trim() == sMarcar_Cheque.Trim()).GridCol_Chave);
                    Cheques.Definir_Selecao(listSelecionados);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        //  Cheques marcados na seleção.
        public List<Selecao_Cheques.Cheque> Escolhidos
        {
            get
            {
                // With no origin loaded, an empty list is returned. Total is then 0 and _Validar
                // reports that no cheques were chosen.
                if (Cheques != null)
                {
                    return Cheques.Selecionados;
                }

                return new List<Selecao_Cheques.Cheque>();
            }
        }

        //  Soma dos cheques escolhidos.
        public decimal Total
        {
            // Example: chosen cheques of 150.00 and 49.90 give 199.90.
            get { return Escolhidos.Sum(x => x.GridCol_Valor); }
        }

        //  Validação sem movimentar nada - para a tela conferir antes de perguntar a confirmação.
        public Exception Validar()
        {
            try
            {
                clsConta_Bancaria objOrigem;
                clsConta_Bancaria objDestino;
                clsHistorico_Bancario objHistorico_Bancario;

                // The loaded accounts and history are discarded here; only Gravar uses them.
                return _Validar(out objOrigem, out objDestino, out objHistorico_Bancario);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        //  Faz o depósito inteiro: para cada cheque, uma saída na conta de origem e uma
        //  entrada na de destino, registrando o uso do cheque nos dois lançamentos. Tudo
        //  dentro de uma transação: se um cheque falha, não fica nada gravado.
        public Exception Gravar()
        {
            try
            {
                if (Gravado)
                {
                    return new MensagemInformativa_Exception("Este depósito já foi gravado.");
                }

                bool bTransacao_Aberta = false;

                try
                {
                    // Validation runs inside the transaction, so what Validar reported earlier is
                    // checked again against the data at save time.
                    myConexao.Transacao_Begin();
                    bTransacao_Aberta = true;

                    clsConta_Bancaria objOrigem;
                    clsConta_Bancaria objDestino;
                    clsHistorico_Bancario objHistorico_Bancario;

                    Exception objErro_Validacao = _Validar(out objOrigem, out objDestino, out objHistorico_Bancario);

                    if (objErro_Validacao == null)
                    {
                        Cheques.Conexao = myConexao;

                        // Availability is checked only after _Validar passes, which also
                        // guarantees Cheques is not null here.
                        objErro_Validacao = Cheques.Validar_Disponibilidade(null);
                    }

                    if (objErro_Validacao != null)
                    {
                        // This path returns instead of throwing, so it rolls back itself; clearing
                        // the flag keeps the outer catch from rolling back twice.
                        myConexao.Transacao_Rollback();
                        bTransacao_Aberta = false;

                        return objErro_Validacao;
                    }

                    DateTime dtData = Data_Movimento.Date;
                    // With Compensado, a movement on a given day gets 23:59:59 of that day.
                    // Otherwise it gets that day plus the server's current clock time, for example
                    // 09:15:30.
                    DateTime dtData_Referencia = Compensado ? dtData.AddDays(1).AddSeconds(-1) : dtData.Add(myConexao.Pegar_Data_Servidor().TimeOfDay);

                    foreach (Selecao_Cheques.Cheque objCheque in Cheques.Selecionados)
                    {
                        // A new key for each cheque ties only that cheque's two legs together, not
                        // the whole deposit.
                        Guid gChave_Transferencia = Guid.NewGuid();
                        string sHistorico = _Montar_Historico(objCheque);

                        // Example: a 300.00 cheque writes -300.00 on the origin and +300.00 on the
                        // destination, both with the same date, history and key.
                        string sMovimento_ID_Saida = _Gravar_Perna(objOrigem, -objCheque.GridCol_Valor, dtData_Referencia, sHistorico, objHistorico_Bancario, gChave_Transferencia);
                        string sMovimento_ID_Entrada = _Gravar_Perna(objDestino, objCheque.GridCol_Valor, dtData_Referencia, sHistorico, objHistorico_Bancario, gChave_Transferencia);

                        clsCheque objChave = new clsCheque(mySessao, myConexao) { Pkey = objCheque.GridCol_Chave };
                        // The cheque's use is recorded against both movement IDs, saída first.
                        objChave.Registrar_Uso(sMovimento_ID_Saida);
                        objChave.Registrar_Uso(sMovimento_ID_Entrada);
                    }

                    // Both balances are recalculated from the movement date, always the account
                    // with the lower ID first.
                    if (objOrigem.ID < objDestino.ID)
                    {
                        objOrigem.Recalcular_Saldo(dtData);
                        objDestino.Recalcular_Saldo(dtData);
                    }
                    else
                    {
                        objDestino.Recalcular_Saldo(dtData);
                        objOrigem.Recalcular_Saldo(dtData);
                    }

                    myConexao.Transacao_Commit(false);
                    bTransacao_Aberta = false;
                }
                catch
                {
                    if (bTransacao_Aberta)
                    {
                        myConexao.Transacao_Rollback();
                    }

                    throw;
                }

                // Reached only after the commit has succeeded.
                Gravado = true;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        //  Grava uma perna do depósito.
        private string _Gravar_Perna(clsConta_Bancaria objConta, decimal dValor, DateTime dtData_Referencia, string sHistorico, clsHistorico_Bancario objHistorico_Bancario, Guid gChave)
        {
            clsMovimento_Bancario objMovimento = new clsMovimento_Bancario(mySessao, myConexao);
            objMovimento.Conta_Bancaria = objConta;
            objMovimento.Data_Referencia = dtData_Referencia;
            // Both legs share the deposit's document, its Compensado flag and the same history
            // bank record.
            objMovimento.Documento = _Cortar(Documento, cntTamanho_Documento);
            objMovimento.Compensado = Compensado;
            objMovimento.Valor = dValor;
            objMovimento.Historico = sHistorico;
            objMovimento.Historico_Bancario = objHistorico_Bancario;
            objMovimento.Chave_Transferencia = gChave;

            objMovimento.Salvar();

            // An empty ID after Salvar counts as failure; the throw makes Gravar roll back every
            // leg already written.
            if (string.IsNullOrWhiteSpace(objMovimento.ID))
            {
                throw new MensagemInformativa_Exception("O lançamento do depósito não foi gravado. Nada foi alterado.");
            }

            return objMovimento.ID;
        }

        //  Validação completa - compartilhada entre Validar e Gravar.
        private Exception _Validar(out clsConta_Bancaria objOrigem, out clsConta_Bancaria objDestino, out clsHistorico_Bancario objHistorico_Bancario)
        {
            // The out values start null so callers get null on any early return.
            objOrigem = null;
            objDestino = null;
            objHistorico_Bancario = null;

            if (myConexao == null || myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
            {
                return new MensagemInformativa_Exception("Não há conexão aberta para o depósito.");
            }

            // Cheques is null after Definir_Origem rejected or cleared the origin.
            if (Origem_ID < 0 || Cheques == null)
            {
                return new MensagemInformativa_Exception("Informe a conta de cheques de onde os cheques saem.");
            }

            if (Destino_ID < 0)
            {
                return new MensagemInformativa_Exception("Informe a conta que recebe os cheques.");
            }

            if (Origem_ID == Destino_ID)
            {
                return new MensagemInformativa_Exception("A conta de origem e a de destino são a mesma. Escolha contas diferentes.");
            }

            if (Escolhidos.Count == 0)
            {
                return new MensagemInformativa_Exception("Escolha os cheques do depósito.");
            }

            if (string.IsNullOrWhiteSpace(Historico_Bancario_ID))
            {
                return new MensagemInformativa_Exception("Informe o histórico bancário.");
            }

            objHistorico_Bancario = new clsHistorico_Bancario(mySessao, myConexao);
            objHistorico_Bancario.ID = Historico_Bancario_ID;

            // Loading the history record confirms that the ID exists; it is returned through the
            // out parameter for both legs.
            if (!objHistorico_Bancario.Carregar())
            {
                return new MensagemInformativa_Exception("O histórico bancário informado não foi localizado.");
            }

            if (string.IsNullOrWhiteSpace(Historico_Texto))
            {
                return new MensagemInformativa_Exception("Informe o histórico que identifica o depósito no extrato.");
            }

            if (Data_Movimento == DateTime.MinValue)
            {
                return new MensagemInformativa_Exception("Informe a data do depósito no extrato.");
            }

            //  Data futura não é aceita: o limite é a data do servidor.
            DateTime dtData_Hoje = myConexao.Pegar_Data_Servidor().Date;

            // Only dates are compared, so today's date is accepted.
            if (Data_Movimento.Date > dtData_Hoje)
            {
                return new MensagemInformativa_Exception($"O depósito não pode ter data futura ({Data_Movimento:dd/MM/yyyy}). Informe uma data até {dtData_Hoje:dd/MM/yyyy}.");
            }

            //  Data dentro do período financeiro permitido.
            clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido( mySessao, myConexao);
            // The period record is looked up by the fixed key "FINANCEIRO". The result of Carregar
            // is not checked here; Carregado is only used to choose the message below.
            objPeriodo.ID = "FINANCEIRO";
            objPeriodo.Carregar();
            
            if (!objPeriodo.Eh_Data_Permitida(Data_Movimento))
            {
                // If the period could not be loaded, the message asks to register it; otherwise it
                // shows the allowed range.
                string sPeriodo = objPeriodo.Carregado == false ? "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos."
                                                                     : $"O período permitido vai de {objPeriodo.Data_Inicial:dd/MM/yyyy} a {objPeriodo.Data_Final:dd/MM/yyyy}.";
                return new MensagemInformativa_Exception($"A data do depósito ({Data_Movimento:dd/MM/yyyy}) está fora do período financeiro permitido. {sPeriodo}");
            }

            // The origin first goes through the same checks as the destination, then the
            // cheque-only rule is tested again because the account may have changed since
            // Definir_Origem.
            Exception objErro_Origem = _Validar_Conta(Origem_ID, "de origem", out objOrigem);
            if (objErro_Origem != null)
            {
                return objErro_Origem;
            }

            //  Cobre conta que deixou de ser só de cheques depois de escolhida.
            if (objOrigem.Restricao_Cheque != clsConta_Bancaria.eRestrCheque.Apenas_Cheque)
            {
                return new MensagemInformativa_Exception("A conta de origem deixou de ser só de cheques. Escolha a origem de novo.");
            }

            // The destination must pass the common checks but is not required to be a cheque-only
            // account.
            Exception objErro_Destino = _Validar_Conta(Destino_ID, "de destino", out objDestino);

            if (objErro_Destino != null)
            {
                return objErro_Destino;
            }

            return null;
        }

        //  Valida uma das duas pontas do depósito: conta bancária comum e data desbloqueada.
        private Exception _Validar_Conta(int iConta_ID, string sPapel, out clsConta_Bancaria objConta)
        {
            // objConta is assigned before any check, so the out value is set even when an error is
            // returned.
            objConta = new clsConta_Bancaria(mySessao, myConexao);
            objConta.ID = iConta_ID;

            if (!objConta.Carregar())
            {
                return new MensagemInformativa_Exception($"A conta {sPapel} não foi localizada.");
            }

            // Accounts linked to a client or a supplier are rejected on either side.
            if (objConta.Cliente != null || objConta.Fornecedor != null)
            {
                return new MensagemInformativa_Exception($"A conta {sPapel} é conta de crédito de cliente ou fornecedor, que não recebe depósito de cheque.");
            }

            // The account's conciliation lock date must be before the movement date.
            if (!objConta.Eh_Data_Permitida_Conciliacao(Data_Movimento))
            {
                return new MensagemInformativa_Exception($"A conta {sPapel} está bloqueada até {objConta.Data_Conciliacao:dd/MM/yyyy} e não aceita movimento nessa data ou antes. Informe uma data posterior ou altere o bloqueio da conta.");
            }

            return null;
        }

        //  Monta o histórico de um cheque, com os dados do cheque na frente quando pedido.
        private string _Montar_Historico(Selecao_Cheques.Cheque objCheque)
        {
            // The base text is resolved once per cheque with the same arguments, so every cheque
            // gets the same text apart from its prefix.
            string sHistorico = Historico_Financeiro.Resolver(Historico_Texto, string.Empty, string.Empty, string.Empty, string.Empty, Data_Movimento);

            if (Incluir_Dados_Cheque)
            {
                // Example: bank 12, number 345, branch 6 and text "Depósito" give "[CHEQUE
                // BCO:12|N°:345|AG:6] Depósito".
                sHistorico = $"[CHEQUE BCO:{objCheque.GridCol_Banco.Trim()}|N°:{objCheque.GridCol_Numero.Trim()}|AG:{objCheque.GridCol_Agencia.Trim()}] {(sHistorico ?? string.Empty).Trim()}";
            }

            // The cut is applied after the prefix is added, so a long history loses its end and
            // the cheque data stays.
            return _Cortar(sHistorico, cntTamanho_Historico);
        }

        private static string _Cortar(string sTexto, int iTamanho)
        {
            sTexto = (sTexto ?? string.Empty).Trim();

            // Null becomes empty and text is trimmed before cutting. Example: "  abcd " with size
            // 2 gives "ab".
            return sTexto.Length <= iTamanho ? sTexto : sTexto.Substring(0, iTamanho);
        }
    }
}
