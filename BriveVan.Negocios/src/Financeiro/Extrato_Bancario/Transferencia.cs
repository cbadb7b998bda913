using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Negocios.Financeiro.Baixa;

namespace BriveVan.Negocios.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// Transferência entre contas bancárias: duas pernas compensadas - saída na origem
    /// e entrada no destino - que nascem juntas. As duas saem amarradas pelo mesmo GUID.
    ///   Validar - testa se as duas contas aceitam as pernas, sem gravar nada;
    ///   Gravar  - testa e grava, recalculando o saldo das duas contas a partir da
    ///             data, na ordem de ID crescente.
    /// </summary>
    public class Transferencia : ClasseBaseConexao
    {
        /// <summary>
        /// Both legs share these limits, and the Documento and resolved history are cut, not
        /// rejected.
        /// </summary>
        public const int cntTamanho_Documento = 20;
        public const int cntTamanho_Historico = 255;

        /// <summary>
        /// Conta de onde o dinheiro sai; MinValue até ser informada.
        /// </summary>
        public int Origem_ID { get; set; } = Int32.MinValue;
        /// <summary>
        /// Conta que recebe o dinheiro.
        /// </summary>
        public int Destino_ID { get; set; } = Int32.MinValue;

        /// <summary>
        /// Data da transferência no extrato. As duas pernas entram compensadas, então caem no
        /// próprio dia da data; por isso não pode ser futura. Na gravação, a data é apenas o dia.
        /// </summary>
        public DateTime Data_Movimento { get; set; } = DateTime.MinValue;
        public decimal Valor { get; set; } = 0M;
        /// <summary>
        /// Documento das duas pernas (o mesmo nas duas).
        /// </summary>
        public string Documento { get; set; } = String.Empty;
        /// <summary>
        /// Histórico bancário, obrigatório nas duas pernas.
        /// </summary>
        public string Historico_Bancario_ID { get; set; } = String.Empty;
        /// <summary>
        /// Descrição que identifica a transferência no extrato, nas duas pernas. Cai no campo
        /// histórico do movimento bancário (255) depois da resolução da mnemônica.
        /// </summary>
        public string Historico_Texto { get; set; } = String.Empty;

        /// <summary>
        /// Chamado depois de todas as pernas estarem gravadas e antes do Commit, ainda dentro da transação,
        /// com a chave da transferência. Um erro nele desfaz a transação.
        /// </summary>
        public Action<Guid> Apos_Gravar { get; set; }

        public bool Gravado { get; private set; } = false;
        /// <summary>
        /// Chave que amarra as duas pernas. Só faz sentido depois do Gravar bem sucedido.
        /// </summary>
        public Guid Chave_Transferencia { get; private set; } = Guid.Empty;

        public Transferencia(clsSessao objSessao) : base(objSessao) { }
        public Transferencia(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Transferencia(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Valida as duas contas e as pernas, sem gravar nada.
        /// </summary>
        public Exception Validar()
        {
            try
            {
                clsConta_Bancaria  objOrigem, objDestino;
                clsHistorico_Bancario objHistorico_Bancario;

                return _Validar(out objOrigem, out objDestino, out objHistorico_Bancario);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Grava as duas pernas e recalcula o saldo das duas contas a partir da data, na
        /// ordem de ID crescente.
        /// Uma vez gravada, chamar de novo é erro - a transferência já entrou no extrato.
        /// </summary>
        public Exception Gravar()
        {
            try
            {
                if (this.Gravado)
                {
                    return new MensagemInformativa_Exception("Esta transferência já foi gravada.");
                }

                bool bTransacao_Aberta = false;

                try
                {
                    this.myConexao.Transacao_Begin();

                    bTransacao_Aberta = true;

                    clsConta_Bancaria     objOrigem, objDestino;
                    clsHistorico_Bancario objHistorico_Bancario;
                    Exception myExec = _Validar(out objOrigem, out objDestino, out objHistorico_Bancario);

                    if (myExec != null)
                    {
                        this.myConexao.Transacao_Rollback();

                        bTransacao_Aberta = false;

                        return myExec;
                    }

                    DateTime dDia   = this.Data_Movimento.Date;
                    // A new key is drawn on every Gravar call, so a failed attempt followed by a
                    // retry uses a different key.
                    Guid     myChave = Guid.NewGuid();
                    // The history is resolved once with both account numbers, so both legs carry
                    // identical text.
                    string   sHistorico = _Montar_Historico(objOrigem.Numero, objDestino.Numero);

                    //  Saída na origem e entrada no destino, com o mesmo histórico e a mesma chave.
                    _Gravar_Perna(objOrigem, -this.Valor, dDia, sHistorico, objHistorico_Bancario, myChave);
                    // The legs are opposite in sign: origin -Valor, destination +Valor. A transfer
                    // of 100 writes -100 and +100, so the pair sums to zero.
                    _Gravar_Perna(objDestino, this.Valor, dDia, sHistorico, objHistorico_Bancario, myChave);

                    //  Recálculo em ordem fixa de ID entre as duas contas da transferência.
                    if (objOrigem.ID < objDestino.ID)
                    {
                        // Ordering by ID means two transfers between the same pair of accounts, in
                        // either direction, always recalculate them in the same sequence.
                        objOrigem.Recalcular_Saldo(dDia);
                        objDestino.Recalcular_Saldo(dDia);
                    }
                    else
                    {
                        objDestino.Recalcular_Saldo(dDia);
                        objOrigem.Recalcular_Saldo(dDia);
                    }

                    //  Ainda dentro da transação: erro aqui desce pelo catch e desfaz as duas pernas.
                    this.Apos_Gravar?.Invoke(myChave);

                    // The commit comes after the callback, so whatever the callback writes on this
                    // connection commits or rolls back with the legs.
                    this.myConexao.Transacao_Commit(false);

                    bTransacao_Aberta = false;
                    // This is set only after the commit. A failed Gravar leaves Guid.Empty, or the
                    // previous key.
                    this.Chave_Transferencia = myChave;
                }
                catch
                {
                    // If the commit itself throws, the flag is still true and a rollback is
                    // attempted.
                    if (bTransacao_Aberta)
                    {
                        this.myConexao.Transacao_Rollback();
                    }

                    throw;
                }

                this.Gravado = true;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Each leg takes the transfer's Documento, cut to 20 characters, and the shared key. Only
        /// the account and the sign differ.
        /// </summary>
        private void _Gravar_Perna(clsConta_Bancaria objConta, decimal dValor, DateTime dDia, string sHistorico, clsHistorico_Bancario objHistorico_Bancario, Guid gChave)
        {
            clsMovimento_Bancario objMovimento = new clsMovimento_Bancario(this.mySessao, this.myConexao);

            objMovimento.Conta_Bancaria   = objConta;
            //  Fim do dia.
            objMovimento.Data_Referencia  = dDia.AddDays(1).AddSeconds(-1);
            objMovimento.Documento        = _Cortar(this.Documento, cntTamanho_Documento);
            objMovimento.Compensado       = true;
            objMovimento.Valor            = dValor;
            objMovimento.Historico        = sHistorico;
            objMovimento.Historico_Bancario = objHistorico_Bancario;
            objMovimento.Chave_Transferencia = gChave;

            objMovimento.Salvar();
        }

        // Compartilhado pelo teste de validação e pela gravação.
        private Exception _Validar(out clsConta_Bancaria objOrigem, out clsConta_Bancaria objDestino, out clsHistorico_Bancario objHistorico_Bancario)
        {
            objOrigem  = null;
            objDestino = null;
            objHistorico_Bancario = null;

            if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
            {
                return new MensagemInformativa_Exception("Não há conexão aberta para a transferência.");
            }

            // Origin and destination are checked before anything is loaded, so the cheapest errors
            // are reported first.
            if (this.Origem_ID < 0)
            {
                return new MensagemInformativa_Exception("Informe a conta de origem, de onde sai o dinheiro.");
            }

            if (this.Destino_ID < 0)
            {
                return new MensagemInformativa_Exception("Informe a conta de destino, que recebe o dinheiro.");
            }

            // Same-account transfers are refused; their two legs would cancel out on one account.
            if (this.Origem_ID == this.Destino_ID)
            {
                return new MensagemInformativa_Exception("A conta de origem e a de destino são a mesma. Escolha contas diferentes.");
            }

            if (this.Valor <= 0M)
            {
                return new MensagemInformativa_Exception("O valor transferido deve ser maior que zero.");
            }

            if (String.IsNullOrWhiteSpace(this.Historico_Bancario_ID))
            {
                return new MensagemInformativa_Exception("Informe o histórico bancário.");
            }

            objHistorico_Bancario = new clsHistorico_Bancario(this.mySessao, this.myConexao);
            objHistorico_Bancario.ID = this.Historico_Bancario_ID;

            if (!objHistorico_Bancario.Carregar())
            {
                return new MensagemInformativa_Exception("O histórico bancário informado não foi localizado.");
            }

            if (String.IsNullOrWhiteSpace(this.Historico_Texto))
            {
                return new MensagemInformativa_Exception("Informe o histórico que identifica a transferência no extrato.");
            }

            if (this.Data_Movimento == DateTime.MinValue)
            {
                return new MensagemInformativa_Exception("Informe a data da transferência no extrato.");
            }

            //  As duas pernas entram compensadas, então caem no próprio extrato, que só vai até hoje.
            DateTime dHoje = this.myConexao.Pegar_Data_Servidor().Date;

            // Only the day is compared, and today passes. The server date is used rather than the
            // client clock.
            if (this.Data_Movimento.Date > dHoje)
            {
                return new MensagemInformativa_Exception(String.Format(
                    "A transferência entra compensada e não pode ter data futura ({0:dd/MM/yyyy}). Informe uma data até {1:dd/MM/yyyy}.",
                    this.Data_Movimento, dHoje));
            }

            //  Uma perna fora do período grava o par desbalanceado, a rejeição vale para as duas.
            clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido(this.mySessao, this.myConexao);

            objPeriodo.ID = "FINANCEIRO";
            objPeriodo.Carregar();

            if (!objPeriodo.Eh_Data_Permitida(this.Data_Movimento))
            {
                return new MensagemInformativa_Exception(String.Format(
                    "A data da transferência ({0:dd/MM/yyyy}) está fora do período financeiro permitido. {1}",
                    this.Data_Movimento, _Texto_Periodo(objPeriodo)));
            }

            // The origin is validated first. If it fails, its error is returned and objDestino
            // stays null.
            Exception myExec = _Validar_Conta(this.Origem_ID, "de origem", out objOrigem);

            if (myExec != null)
            {
                return myExec;
            }

            myExec = _Validar_Conta(this.Destino_ID, "de destino", out objDestino);

            if (myExec != null)
            {
                return myExec;
            }

            return null;
        }

        // Carrega a conta; conta de crédito de cliente/fornecedor não entra em
        // transferência - a verificação cabe às duas pernas.
        private Exception _Validar_Conta(int iConta_ID, string sPapel, out clsConta_Bancaria objConta)
        {
            // objConta is assigned before loading. On a failed load or a rule below, the out value
            // is a non-null account, not null.
            objConta = new clsConta_Bancaria(this.mySessao, this.myConexao);
            objConta.ID = iConta_ID;

            if (!objConta.Carregar())
            {
                return new MensagemInformativa_Exception("A conta " + sPapel + " não foi localizada.");
            }

            if (objConta.Cliente != null || objConta.Fornecedor != null)
            {
                return new MensagemInformativa_Exception("A conta " + sPapel + " é conta de crédito de cliente ou fornecedor, que não entra em transferência.");
            }

            //  Conta que aceita só cheque ainda não tem grade de cheques na tela, então não recebe
            //  transferência nenhuma.
            if (objConta.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Apenas_Cheque)
            {
                return new MensagemInformativa_Exception("A conta " + sPapel + " aceita apenas movimentos com cheque, e a transferência ainda não tem a seleção de cheques.");
            }

            //  Uma perna tocando conta bloqueada grava o par desbalanceado, a rejeição vale para as duas.
            if (!objConta.Eh_Data_Permitida_Conciliacao(this.Data_Movimento))
            {
                return new MensagemInformativa_Exception(String.Format(
                    "A conta {0} está bloqueada até {1:dd/MM/yyyy} e não aceita movimento nessa data ou antes. Informe uma data posterior ou altere o bloqueio da conta.",
                    sPapel, objConta.Data_Conciliacao));
            }

            return null;
        }

        // As duas pernas levam o mesmo histórico.
        private string _Montar_Historico(string sConta_Origem, string sConta_Destino)
        {
            // The account numbers passed here are the loaded Numero values, not the IDs.
            return _Cortar(Historico_Financeiro.Resolver(this.Historico_Texto, String.Empty, String.Empty, String.Empty, String.Empty, this.Data_Movimento, sConta_Origem, sConta_Destino), cntTamanho_Historico);
        }

        private static string _Texto_Periodo(clsPeriodo_Permitido objPeriodo)
        {
            if (!objPeriodo.Carregado)
            {
                return "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";
            }

            return String.Format("O período permitido vai de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.", objPeriodo.Data_Inicial, objPeriodo.Data_Final);
        }

        private static string _Cortar(string sTexto, int iTamanho)
        {
            // Trim happens before the length test, and a null input becomes an empty string. A
            // 30-character Documento keeps its first 20 characters.
            sTexto = (sTexto ?? String.Empty).Trim();

            return sTexto.Length <= iTamanho ? sTexto : sTexto.Substring(0, iTamanho);
        }
    }
}
