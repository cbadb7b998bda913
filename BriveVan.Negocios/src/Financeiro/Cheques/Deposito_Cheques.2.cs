using System;
using System.Collections.Generic;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Negocios.Financeiro.Baixa;

namespace BriveVan.Negocios.Financeiro.Cheques
{
    /// <summary>
    /// Depósito de cheques: retira os cheques escolhidos de uma conta de custódia
    /// de cheques (só cheque) e coloca os valores em outra conta.
    ///
    /// O depósito grava duas pernas POR CHEQUE escolhido (saída na origem +
    /// entrada no destino), e cada perna registra o uso do seu cheque.
    /// Tudo valida ANTES de tocar no banco.
    /// </summary>
    public class Deposito_Cheques : BriveVan.Objetos.ClasseBaseConexao
    {
        // Tamanhos máximos do documento e do histórico do movimento.
        public const int cntTamanho_Documento = 20;
        public const int cntTamanho_Historico = 255;

        /// <summary>
        /// Conta de custódia de cheques de onde os cheques saem. Só muda por
        /// Definir_Origem.
        /// </summary>
        public int Origem_ID { get; private set; } = int.MinValue;

        /// <summary>
        /// int.MinValue means no account chosen. Any negative value is treated as unset.
        /// </summary>
        public int Destino_ID { get; set; } = int.MinValue;
        public DateTime Data_Movimento { get; set; } = DateTime.MinValue;
        public string Documento { get; set; } = string.Empty;
        public string Historico_Bancario_ID { get; set; } = string.Empty;
        public string Historico_Texto { get; set; } = string.Empty;
        public bool Incluir_Dados_Cheque { get; set; } = true;
        public bool Compensado { get; set; } = true;

        /// <summary>
        /// Os cheques disponíveis na conta de origem e a seleção feita.
        /// </summary>
        public Selecao_Cheques Cheques { get; private set; } = null;
        public bool Gravado { get; private set; } = false;

        public Deposito_Cheques(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }

        public Deposito_Cheques(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Deposito_Cheques(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Define a conta de cheques de onde o depósito tira os cheques. Os cheques
        /// disponíveis na nova origem são carregados logo.
        /// </summary>
        public Exception Definir_Origem(int iOrigem_ID, string sRotulo, string sMarcar_Cheque = "")
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != System.Data.ConnectionState.Open) return new MensagemInformativa_Exception("Não há conexão aberta para carregar os cheques.") as Exception;
                // Trocar de conta derruba os cheques já carregados: outra conta, outros cheques.
                if (iOrigem_ID != this.Origem_ID)
                {
                    this.Origem_ID = int.MinValue;
                    this.Cheques = null;
                }
                // A negative ID only clears the state. It is not an error, so the screen can start
                // with no account chosen.
                if (iOrigem_ID < 0) return null; // Ainda não tem conta.

                // A origem tem de ser uma conta só de cheques.
                clsConta_Bancaria objOrigem = new clsConta_Bancaria(mySessao, myConexao);
                objOrigem.ID = iOrigem_ID;
                if (!objOrigem.Carregar()) return new MensagemInformativa_Exception("A conta de origem não foi localizada.") as Exception;
                // A non-cheque account leaves Origem_ID and Cheques cleared, so _Validar later
                // refuses the deposit.
                if (objOrigem.Restricao_Cheque != clsConta_Bancaria.eRestrCheque.Conta_Cheque)
                {
                    this.Origem_ID = int.MinValue;
                    this.Cheques = null;
                    return new MensagemInformativa_Exception("A conta " + sRotulo + " não é uma conta só de cheques. O depósito tira os cheques de uma conta de custódia (só cheque).") as Exception;
                }

                if (this.Cheques == null) this.Cheques = new Selecao_Cheques(mySessao);
                // Origem_ID is set before loading. If Carregar fails, the origin stays set with
                // whatever Cheques holds.
                this.Origem_ID = iOrigem_ID;
                this.Cheques.Conexao = myConexao;
                Exception eCarregar = this.Cheques.Carregar(eNatureza_Titulo.Pagar, iOrigem_ID, sRotulo, null, string.Empty, "", "");
                if (eCarregar != null) return eCarregar;

                // Acrescenta à seleção o cheque pedido, se ele estiver entre os carregados.
                if (!string.IsNullOrWhiteSpace(sMarcar_Cheque) && this.Cheques.Cheques.Any(x => x.GridCol_Chave.Trim() == sMarcar_Cheque.Trim()))
                {
                    // The requested cheque is added to the current selection rather than replacing
                    // it.
                    List<string> listSel = this.Cheques.Selecionados.Select(x => x.GridCol_Chave).ToList();
                    listSel.Add(this.Cheques.Cheques.First(x => x.GridCol_Chave.Trim() == sMarcar_Cheque.Trim()).GridCol_Chave);
                    this.Cheques.Definir_Selecao(listSel);
                }
                return null;
            }
            catch (Exception eErro)
            { return eErro; }
        }

        /// <summary>
        /// Cheques escolhidos no grid.
        /// </summary>
        public List<Selecao_Cheques.Cheque> Escolhidos
        {
            get { return this.Cheques == null ? new List<Selecao_Cheques.Cheque>() : this.Cheques.Selecionados; }
        }

        /// <summary>
        /// Soma dos cheques escolhidos.
        /// </summary>
        public Decimal Total
        {
            // An empty selection sums to zero.
            get { return this.Escolhidos.Sum(x => x.GridCol_Valor); }
        }

        /// <summary>
        /// Confere o depósito sem gravar nada. Útil antes de confirmar na tela.
        /// </summary>
        public Exception Validar()
        {
            try
            {
                clsConta_Bancaria objTemp_Origem, objTemp_Destino;
                clsHistorico_Bancario objTemp_Historico;
                return this._Validar(out objTemp_Origem, out objTemp_Destino, out objTemp_Historico);
            }
            catch (Exception eErro)
            { return eErro; }
        }

        /// <summary>
        /// Grava o depósito: cada cheque escolhido gera duas pernas (saída na
        /// origem e entrada no destino), com o uso do cheque registrado em cada
        /// uma, na mesma transação. Depois recalcula o saldo das duas contas.
        /// </summary>
        public Exception Gravar()
        {
            try
            {
                if (this.Gravado) return new MensagemInformativa_Exception("Este depósito já foi gravado.") as Exception;

                bool bInTransacao = false;
                try
                {
                    myConexao.Transacao_Begin();
                    bInTransacao = true;

                    clsConta_Bancaria objOrigem, objDestino;
                    clsHistorico_Bancario objHistorico_Bancario;

                    // Validation runs after Transacao_Begin, so the lookups and the availability
                    // check see the same transaction as the writes that follow.
                    Exception eValidar = this._Validar(out objOrigem, out objDestino, out objHistorico_Bancario);
                    // Os cheques podem ter saído da custódia entre o carregamento e o
                    // Gravar. Revalida aqui, dentro da transação.
                    if (eValidar == null)
                    {
                        this.Cheques.Conexao = myConexao;
                        eValidar = this.Cheques.Validar_Disponibilidade(null);
                    }
                    if (eValidar != null)
                    {
                        // A validation failure rolls back the empty transaction and clears the
                        // flag, so the outer catch never rolls back twice.
                        myConexao.Transacao_Rollback();
                        bInTransacao = false;
                        return eValidar;
                    }

                    // Compensado: último segundo do dia do movimento; senão, a data
                    // do movimento com a hora atual do servidor.
                    DateTime dData = this.Data_Movimento.Date;
                    DateTime dReferencia = this.Compensado
                        ? dData.AddDays(1).AddSeconds(-1)
                        : dData.Add(myConexao.Pegar_Data_Servidor().TimeOfDay);

                    foreach (Selecao_Cheques.Cheque objTemp_Cheque in this.Cheques.Selecionados)
                    {
                        // Uma chave por cheque liga a saída na origem com a entrada no destino.
                        Guid gChave = Guid.NewGuid();
                        string sHistorico = this._Montar_Historico(objTemp_Cheque);

                        // The origin leg carries the cheque value negated and the destination leg
                        // the same value positive. A 150.00 cheque gives -150.00 and +150.00, so
                        // each cheque nets to zero across the two accounts.
                        string sID_Origem = this._Gravar_Perna(objOrigem, -objTemp_Cheque.GridCol_Valor, dReferencia, sHistorico, objHistorico_Bancario, gChave);
                        string sID_Destino = this._Gravar_Perna(objDestino, objTemp_Cheque.GridCol_Valor, dReferencia, sHistorico, objHistorico_Bancario, gChave);

                        clsCheque objCheque = new clsCheque(mySessao, myConexao);
                        objCheque.Pkey = objTemp_Cheque.GridCol_Chave;
                        // Each cheque records both movement IDs: one use on the origin leg and one
                        // on the destination leg.
                        objCheque.Registrar_Uso(sID_Origem);
                        objCheque.Registrar_Uso(sID_Destino);
                    }

                    // As contas são recalculadas sempre na ordem do ID.
                    if (objOrigem.ID < objDestino.ID)
                    {
                        objOrigem.Recalcular_Saldo(dData);
                        objDestino.Recalcular_Saldo(dData);
                    }
                    else
                    {
                        objDestino.Recalcular_Saldo(dData);
                        objOrigem.Recalcular_Saldo(dData);
                    }

                    myConexao.Transacao_Commit(false);
                    bInTransacao = false;
                }
                catch
                {
                    if (bInTransacao) myConexao.Transacao_Rollback();
                    throw;
                }

                // Gravado is set only after commit. A failed attempt can be retried, and a
                // successful one blocks any second write of the same deposit.
                this.Gravado = true;
                return null;
            }
            catch (Exception eErro)
            { return eErro; }
        }

        /// <summary>
        /// Grava UMA perna do depósito — a saída (valor negativo) na custódia
        /// ou a entrada (valor igual) na conta de destino.
        /// </summary>
        private string _Gravar_Perna(clsConta_Bancaria objConta, Decimal dValor, DateTime dData_Referencia, string sHistorico, clsHistorico_Bancario objHistorico_Bancario, Guid gChave)
        {
            clsMovimento_Bancario objMovimento = new clsMovimento_Bancario(mySessao, myConexao);
            objMovimento.Conta_Bancaria = objConta;
            objMovimento.Data_Referencia = dData_Referencia;
            objMovimento.Documento = _Cortar(this.Documento, cntTamanho_Documento);
            objMovimento.Compensado = this.Compensado;
            objMovimento.Valor = dValor;
            objMovimento.Historico = sHistorico;
            objMovimento.Historico_Bancario = objHistorico_Bancario;
            // Mesma chave nas duas pernas de cada cheque.
            objMovimento.Chave_Transferencia = gChave;
            objMovimento.Salvar();
            // A leg without an ID throws rather than returning. The outer catch then rolls back
            // every leg already written for earlier cheques.
            if (string.IsNullOrWhiteSpace(objMovimento.ID)) throw new MensagemInformativa_Exception("O lançamento do depósito não foi gravado. Nada foi alterado.");
            return objMovimento.ID;
        }

        /// <summary>
        /// Todas as regras de pré-gravação. Preenche os objetos carregados para
        /// Gravar não ter que repetir as consultas.
        /// </summary>
        private Exception _Validar(out clsConta_Bancaria objOrigem, out clsConta_Bancaria objDestino, out clsHistorico_Bancario objHistorico_Bancario)
        {
            objOrigem = null;
            objDestino = null;
            objHistorico_Bancario = null;

            if (myConexao == null || myConexao.Estado_Conexao != System.Data.ConnectionState.Open) return new MensagemInformativa_Exception("Não há conexão aberta para o depósito.") as Exception;
            // Cheques is null until Definir_Origem has accepted a cheque-only account, so this
            // also catches an origin that was rejected.
            if (this.Origem_ID < 0 || this.Cheques == null) return new MensagemInformativa_Exception("Informe a conta de cheques de onde os cheques saem.") as Exception;
            if (this.Destino_ID < 0) return new MensagemInformativa_Exception("Informe a conta que recebe os cheques.") as Exception;
            // Origin and destination must differ. Otherwise both legs would land on one account
            // and cancel out.
            if (this.Origem_ID == this.Destino_ID) return new MensagemInformativa_Exception("A conta de origem e a de destino são a mesma. Escolha contas diferentes.") as Exception;
            if (this.Escolhidos.Count == 0) return new MensagemInformativa_Exception("Escolha os cheques do depósito.") as Exception;

            if (string.IsNullOrWhiteSpace(this.Historico_Bancario_ID)) return new MensagemInformativa_Exception("Informe o histórico bancário.") as Exception;
            objHistorico_Bancario = new clsHistorico_Bancario(mySessao, myConexao);
            objHistorico_Bancario.ID = this.Historico_Bancario_ID;
            if (!objHistorico_Bancario.Carregar()) return new MensagemInformativa_Exception("O histórico bancário informado não foi localizado.") as Exception;

            if (string.IsNullOrWhiteSpace(this.Historico_Texto)) return new MensagemInformativa_Exception("Informe o histórico que identifica o depósito no extrato.") as Exception;
            if (this.Data_Movimento == DateTime.MinValue) return new MensagemInformativa_Exception("Informe a data do depósito no extrato.") as Exception;

            // O depósito não aceita data futura nem data fora do período financeiro permitido.
            DateTime dHoje_Servidor = myConexao.Pegar_Data_Servidor().Date;
            // Both sides are compared by date only, against the server clock rather than the
            // client's. A movement dated today is accepted.
            if (this.Data_Movimento.Date > dHoje_Servidor)
                return new MensagemInformativa_Exception(string.Format("O depósito não pode ter data futura ({0:dd/MM/yyyy}). Informe uma data até {1:dd/MM/yyyy}.", this.Data_Movimento, dHoje_Servidor)) as Exception;

            clsPeriodo_Permitido objTemp_Periodo = new clsPeriodo_Permitido(mySessao, myConexao);
            // Carregar's result is not checked here. Eh_Data_Permitida decides, and Carregado only
            // picks which message to show.
            objTemp_Periodo.ID = "FINANCEIRO";
            objTemp_Periodo.Carregar();
            if (!objTemp_Periodo.Eh_Data_Permitida(this.Data_Movimento))
            {
                // A mensagem cobre os dois casos: período cadastrado (com a faixa) ou
                // ainda não cadastrado.
                string sPeriodo = !objTemp_Periodo.Carregado ? "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos." : string.Format("O período permitido vai de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.", objTemp_Periodo.Data_Inicial, objTemp_Periodo.Data_Final);
                return new MensagemInformativa_Exception(string.Format("A data do depósito ({0:dd/MM/yyyy}) está fora do período financeiro permitido. {1}", this.Data_Movimento, sPeriodo)) as Exception;
            }

            Exception eOrigem = this._Validar_Conta(this.Origem_ID, "de origem", out objOrigem);
            if (eOrigem != null) return eOrigem;
            // A origem pode ter mudado de tipo depois de carregada a seleção.
            if (objOrigem.Restricao_Cheque != clsConta_Bancaria.eRestrCheque.Conta_Cheque) return new MensagemInformativa_Exception("A conta de origem deixou de ser só de cheques. Escolha a origem de novo.") as Exception;
            Exception eDestino = this._Validar_Conta(this.Destino_ID, "de destino", out objDestino);
            if (eDestino != null) return eDestino;

            // A disponibilidade dos cheques é conferida dentro do Gravar, na transação.
            return null;
        }

        /// <summary>
        /// Existência da conta, que ela não seja de crédito de cliente ou
        /// fornecedor e que aceite movimento na data do depósito.
        /// </summary>
        private Exception _Validar_Conta(int iConta_ID, string sPapel, out clsConta_Bancaria objConta)
        {
            objConta = new clsConta_Bancaria(mySessao, myConexao);
            objConta.ID = iConta_ID;
            if (!objConta.Carregar()) return new MensagemInformativa_Exception("A conta " + sPapel + " não foi localizada.") as Exception;
            // Conta de crédito de cliente/fornecedor não recebe depósito de cheque.
            if (objConta.Cliente != null || objConta.Fornecedor != null)
                return new MensagemInformativa_Exception("A conta " + sPapel + " é conta de crédito de cliente ou fornecedor, que não recebe depósito de cheque.") as Exception;
            // The lock date itself is rejected too. Only dates after Data_Conciliacao pass, as the
            // message states.
            if (!objConta.Eh_Data_Permitida_Conciliacao(this.Data_Movimento)) return new MensagemInformativa_Exception(string.Format("A conta {0} está bloqueada até {1:dd/MM/yyyy} e não aceita movimento nessa data ou antes. Informe uma data posterior ou altere o bloqueio da conta.", sPapel, objConta.Data_Conciliacao)) as Exception;
            return null;
        }

        /// <summary>
        /// Monta o histórico do depósito a partir do texto informado e, se pedido,
        /// põe na frente [CHEQUE BCO:|N°:|AG:] com os dados do cheque.
        /// </summary>
        private string _Montar_Historico(Selecao_Cheques.Cheque objCheque)
        {
            // Only the typed text and the movement date go to Resolver. The other fields are
            // passed empty.
            string sTexto = Historico_Financeiro.Resolver(this.Historico_Texto, string.Empty, string.Empty, string.Empty, string.Empty, this.Data_Movimento);
            if (this.Incluir_Dados_Cheque)
                sTexto = "[CHEQUE BCO:" + objCheque.GridCol_Banco.Trim() + "|N°:" + objCheque.GridCol_Numero.Trim() + "|AG:" + objCheque.GridCol_Agencia.Trim() + "] " + (sTexto ?? string.Empty).Trim();
            return _Cortar(sTexto, cntTamanho_Historico);
        }

        private static string _Cortar(string sTexto, int iTamanho)
        {
            sTexto = (sTexto ?? string.Empty).Trim();
            // The text is trimmed first, then cut to at most iTamanho characters. A 300-character
            // history keeps its first 255. Null becomes an empty string.
            return sTexto.Length > iTamanho ? sTexto.Substring(0, iTamanho) : sTexto;
        }
    }
}
