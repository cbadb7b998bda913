using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Negocios.Financeiro.Baixa;

namespace BriveVan.Negocios.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// Lançamento de um movimento novo direto numa conta bancária: nasce compensado.
    ///   Validar - testa se a conta carregada aceita receber este movimento, sem gravar nada;
    ///   Gravar  - testa e grava, recalculando o saldo da conta a partir da data.
    /// </summary>
    public class Novo_Movimento : ClasseBaseConexao
    {
        /// <summary>
        /// Credito is stored as a positive value and Debito as the same value negated; Valor itself
        /// is always entered positive.
        /// </summary>
        public enum eNatureza
        {
            Credito = 0,
            Debito  = 1
        }

        /// <summary>
        /// These are column sizes. Document and the resolved history are trimmed and then cut to
        /// these lengths, never rejected for being too long.
        /// </summary>
        public const int cntTamanho_Documento = 20;
        public const int cntTamanho_Historico = 255;

        /// <summary>
        /// Conta em que o movimento é lançado. Fica como está até o Carregar ser bem sucedido.
        /// </summary>
        public int Conta_ID { get; private set; } = Int32.MinValue;
        public string Conta_Descricao { get; private set; } = String.Empty;
        /// <summary>
        /// Data de bloqueio da conta; MinValue sem bloqueio. É lido na própria carga.
        /// </summary>
        public DateTime Bloqueado_Ate { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Data do movimento no extrato. O movimento entra compensado, então cai no próprio
        /// dia da data; por isso não pode ser futura. Na gravação, a data é apenas o dia.
        /// </summary>
        public DateTime Data_Movimento { get; set; } = DateTime.MinValue;
        public decimal Valor { get; set; } = 0M;
        public eNatureza Natureza { get; set; } = eNatureza.Credito;
        public string Documento { get; set; } = String.Empty;
        /// <summary>
        /// Histórico bancário, obrigatório.
        /// </summary>
        public string Historico_Bancario_ID { get; set; } = String.Empty;
        /// <summary>
        /// Descrição que identifica o movimento no extrato. Cai no campo histórico do
        /// movimento bancário (255) depois da resolução da mnemônica.
        /// </summary>
        public string Historico_Texto { get; set; } = String.Empty;

        public bool Gravado { get; private set; } = false;
        /// <summary>
        /// ID do movimento bancário gravado.
        /// Em caminho de erro, fica como está; só faz sentido depois do Gravar bem sucedido.
        /// </summary>
        public string Movimento_ID { get; private set; } = String.Empty;

        public Novo_Movimento(clsSessao objSessao) : base(objSessao) { }
        public Novo_Movimento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Novo_Movimento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Valida a conta e o próprio movimento, sem gravar nada.
        /// </summary>
        public Exception Validar()
        {
            try
            {
                clsConta_Bancaria  objConta;
                clsHistorico_Bancario objHistorico_Bancario;

                return _Validar(out objConta, out objHistorico_Bancario);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Carrega a conta para a tela do novo movimento. Informa a marca de "conta de cliente
        /// ou fornecedor" por mensagem, para separar essa exclusão da falha de carga. Deve ser
        /// chamado antes de gravar; ID inválido resulta em erro legível.
        /// </summary>
        public Exception Carregar(int iConta_ID)
        {
            try
            {
                // Conta_ID, Conta_Descricao and Bloqueado_Ate change only after both checks below
                // pass. A missing row or a client/supplier credit account leaves the previously
                // loaded account in place.
                Stored_Procedure myProcedure = new Stored_Procedure("sp_Negocios_Bloqueio_Conta_Carregar");

                myProcedure.Adicionar_Parametro("@bacc_id", SqlDbType.Int, iConta_ID, false);

                this.myConexao.Carregar_Stored_Procedure(myProcedure);

                if (myProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("A conta bancária não foi localizada. Atualize o extrato e tente de novo.");
                }

                DataRow myRow = myProcedure.Retorno_DataSet.Tables[0].Rows[0];

                // This flag comes from the procedure. _Validar checks the same rule again through
                // Cliente/Fornecedor on a freshly loaded account.
                if (Convert.ToBoolean(myRow["Conta_Credito"]))
                {
                    return new MensagemInformativa_Exception("Conta de crédito de cliente ou fornecedor não recebe movimento avulso. Use o Lançar Crédito do extrato de crédito.");
                }

                this.Conta_ID       = iConta_ID;
                this.Conta_Descricao = myRow["Conta_Descricao"].ToString();
                // A null lock date maps to MinValue, meaning no lock. The lock check in _Validar
                // uses the reloaded account's own date, not this property.
                this.Bloqueado_Ate  = myRow["Bloqueado_Ate"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(myRow["Bloqueado_Ate"]);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Grava o movimento e recalcula o saldo da conta a partir da data.
        /// Uma vez gravado, chamar de novo é erro - o lançamento já entrou no extrato.
        /// </summary>
        public Exception Gravar()
        {
            try
            {
                // A second call after success is refused, so the same entry can't be posted twice.
                if (this.Gravado)
                {
                    return new MensagemInformativa_Exception("Este movimento já foi gravado.");
                }

                // This tracks whether a rollback is still owed. It stays true if Transacao_Commit
                // itself throws, so the catch below still rolls back.
                bool bTransacao_Aberta = false;

                try
                {
                    this.myConexao.Transacao_Begin();

                    bTransacao_Aberta = true;

                    clsConta_Bancaria     objConta;
                    clsHistorico_Bancario objHistorico_Bancario;
                    // Validation runs inside the transaction, so the account, history and period
                    // it reads are the ones the write sees.
                    Exception myExec = _Validar(out objConta, out objHistorico_Bancario);

                    if (myExec != null)
                    {
                        this.myConexao.Transacao_Rollback();

                        bTransacao_Aberta = false;

                        return myExec;
                    }

                    // Only the day is kept. An entry typed at 14:30 still lands on that day's
                    // statement.
                    DateTime dDia = this.Data_Movimento.Date;
                    clsMovimento_Bancario objMovimento = new clsMovimento_Bancario(this.mySessao, this.myConexao);

                    objMovimento.Conta_Bancaria  = objConta;
                    //  Fim do dia.
                    objMovimento.Data_Referencia = dDia.AddDays(1).AddSeconds(-1);
                    // A null Documento becomes an empty string, and a 25-character one is cut to
                    // its first 20 characters.
                    objMovimento.Documento       = _Cortar(this.Documento, cntTamanho_Documento);
                    objMovimento.Compensado      = true;
                    objMovimento.Valor           = this.Natureza == eNatureza.Credito ? this.Valor : -this.Valor;
                    objMovimento.Historico       = _Montar_Historico();
                    objMovimento.Historico_Bancario = objHistorico_Bancario;

                    objMovimento.Salvar();

                    // This runs after Salvar so the recalculation from that day includes the new
                    // entry.
                    objConta.Recalcular_Saldo(dDia);

                    this.myConexao.Transacao_Commit(false);

                    bTransacao_Aberta = false;
                    // This is set only after the commit. On any failure Movimento_ID keeps its
                    // previous value.
                    this.Movimento_ID = objMovimento.ID;
                }
                catch
                {
                    if (bTransacao_Aberta)
                    {
                        this.myConexao.Transacao_Rollback();
                    }

                    // The rethrow reaches the outer catch, which returns the exception. Gravado
                    // stays false, so Gravar can be called again.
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

        // Compartilhado pelo teste de validação e pela gravação.
        private Exception _Validar(out clsConta_Bancaria objConta, out clsHistorico_Bancario objHistorico_Bancario)
        {
            // Every early return leaves the outputs null, except objConta after a failed load or a
            // rule on the account.
            objConta   = null;
            objHistorico_Bancario = null;

            if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
            {
                return new MensagemInformativa_Exception("Não há conexão aberta para o novo movimento.");
            }

            // MinValue is the "nothing loaded" marker that Carregar replaces.
            if (this.Conta_ID == Int32.MinValue)
            {
                return new MensagemInformativa_Exception("Nenhuma conta carregada para o novo movimento.");
            }

            // Zero and negative values are both rejected; the sign comes only from Natureza.
            if (this.Valor <= 0M)
            {
                return new MensagemInformativa_Exception("O valor do movimento deve ser maior que zero.");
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
                return new MensagemInformativa_Exception("Informe o histórico que identifica o movimento no extrato.");
            }

            objConta = new clsConta_Bancaria(this.mySessao, this.myConexao);
            objConta.ID = this.Conta_ID;

            if (!objConta.Carregar())
            {
                return new MensagemInformativa_Exception("A conta bancária não foi localizada. Atualize o extrato e tente de novo.");
            }

            if (objConta.Cliente != null || objConta.Fornecedor != null)
            {
                return new MensagemInformativa_Exception("Conta de crédito de cliente ou fornecedor não recebe movimento avulso. Use o Lançar Crédito do extrato de crédito.");
            }

            //  Conta que aceita só cheque ainda não tem grade de cheques na tela, então não recebe
            //  movimento avulso nenhum.
            if (objConta.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.AceitaSomenteCheque)
            {
                return new MensagemInformativa_Exception("Esta conta aceita apenas movimentos com cheque, e o novo movimento ainda não tem a seleção de cheques.");
            }

            if (this.Data_Movimento == DateTime.MinValue)
            {
                return new MensagemInformativa_Exception("Informe a data do movimento no extrato.");
            }

            //  O "novo" movimento entra compensado, então cai no próprio extrato, que só vai até hoje.
            DateTime dHoje = this.myConexao.Pegar_Data_Servidor().Date;

            if (this.Data_Movimento.Date > dHoje)
            {
                return new MensagemInformativa_Exception(String.Format(
                    "O movimento entra compensado e não pode ter data futura ({0:dd/MM/yyyy}). Informe uma data até {1:dd/MM/yyyy}.",
                    this.Data_Movimento, dHoje));
            }

            clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido(this.mySessao, this.myConexao);

            objPeriodo.ID = "FINANCEIRO";
            // The load result isn't checked here; _Texto_Periodo reports the not-registered case
            // in the message.
            objPeriodo.Carregar();

            if (!objPeriodo.Eh_Data_Permitida(this.Data_Movimento))
            {
                return new MensagemInformativa_Exception(String.Format(
                    "A data do movimento ({0:dd/MM/yyyy}) está fora do período financeiro permitido. {1}",
                    this.Data_Movimento, _Texto_Periodo(objPeriodo)));
            }

            // The date passed keeps its time of day; only the day is written.
            if (!objConta.Eh_Data_Permitida_Conciliacao(this.Data_Movimento))
            {
                return new MensagemInformativa_Exception(String.Format(
                    "A conta está bloqueada até {0:dd/MM/yyyy} e não aceita movimento nessa data ou antes. Informe uma data posterior ou altere o bloqueio da conta.",
                    objConta.Data_Conciliacao));
            }

            return null;
        }

        // Resolve as mnemônicas do histórico e corta no tamanho da coluna (255).
        private string _Montar_Historico()
        {
            // The mnemonics are resolved before the cut, so the 255 limit applies to the expanded
            // text.
            return _Cortar(Historico_Financeiro.Resolver(this.Historico_Texto, String.Empty, String.Empty, String.Empty, String.Empty, this.Data_Movimento), cntTamanho_Historico);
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
            // Trim happens before the length test. "  abc  " with size 2 gives "ab", and a null
            // input gives an empty string.
            sTexto = (sTexto ?? String.Empty).Trim();

            return sTexto.Length <= iTamanho ? sTexto : sTexto.Substring(0, iTamanho);
        }
    }
}
