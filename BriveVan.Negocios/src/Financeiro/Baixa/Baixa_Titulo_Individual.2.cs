using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Negocios.Financeiro.Cheques;
using BriveVan.Negocios.Financeiro.Tipos;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Financeiro.Baixa
{
    /// <summary>
    /// This class settles one payable or receivable title. The usual order is Carregar_Titulo, then
    /// Escolher_Movimento, then filling the fields, then Validar or Movimentar. Errors are returned
    /// as Exception, not thrown.
    /// </summary>
    public class Baixa_Titulo_Individual : ClasseBaseConexao
    {
        #region Constantes

        /// <summary>
        /// Tamanho da coluna Extrato_Historico do movimento bancário. O histórico do extrato não aceita mais que isso.
        /// </summary>
        public const int cntTamanho_Historico_Extrato = 255;

        /// <summary>
        /// Tamanho da coluna Movimento_Bancario_Cheque.Observacoes. A observação de cheques não aceita mais que isso.
        /// </summary>
        public const int cntTamanho_Observacoes_Cheque = 120;

        #endregion

        #region Properties

        /// <summary>
        /// Natureza do título carregado, a pagar ou a receber.
        /// </summary>
        public eNatureza_Titulo Natureza { get; private set; } = eNatureza_Titulo.Pagar;

        /// <summary>
        /// Pkey do título carregado.
        /// </summary>
        public string Titulo_Pkey { get; private set; } = string.Empty;

        /// <summary>
        /// Documento do título.
        /// </summary>
        public string Documento { get; private set; } = string.Empty;

        /// <summary>
        /// Nome do pagador, no título a receber, ou do beneficiário, no título a pagar.
        /// </summary>
        public string Nome_Parte { get; private set; } = string.Empty;

        /// <summary>
        /// Vencimento do título.
        /// </summary>
        public DateTime Vencimento { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Valor pelo qual o título foi emitido.
        /// </summary>
        public decimal Valor_Emissao { get; private set; } = 0;

        /// <summary>
        /// Valor de acréscimos já dados no título.
        /// </summary>
        public decimal Valor_Acrescimos { get; private set; } = 0;

        /// <summary>
        /// Valor de descontos já dados no título.
        /// </summary>
        public decimal Valor_Descontos { get; private set; } = 0;

        /// <summary>
        /// Valor líquido em aberto do título, antes deste movimento.
        /// </summary>
        public decimal Valor_Liquido { get; private set; } = 0;

        /// <summary>
        /// Total já quitado do título, antes deste movimento.
        /// </summary>
        public decimal Total_Quitado { get; private set; } = 0;

        /// <summary>
        /// Tipo de pagamento já definido no cadastro do título.
        /// </summary>
        public string Tipo_Pagamento_Titulo_ID { get; private set; } = string.Empty;

        /// <summary>
        /// Fornecedor do título a pagar.
        /// </summary>
        public string Fornecedor_ID { get; private set; } = string.Empty;

        /// <summary>
        /// Cliente do título a receber.
        /// </summary>
        public string Cliente_ID { get; private set; } = string.Empty;

        private string myDescricao = string.Empty;
        private string myCodigo_Ano = string.Empty;
        private string myRazao_Social = string.Empty;

        /// <summary>
        /// Movimento financeiro escolhido.
        /// </summary>
        public clsTipo_Movimento_Financeiro Tipo_Movimento { get; private set; } = null;

        /// <summary>
        /// Data do movimento.
        /// </summary>
        public DateTime Data_Movimento { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Tipo de pagamento do movimento.
        /// </summary>
        public string Tipo_Pagamento_ID { get; set; } = string.Empty;

        /// <summary>
        /// Observação do movimento.
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Valor que o movimento representa. Nos movimentos que mudam o valor líquido, é o desconto ou o acréscimo dado.
        /// </summary>
        public decimal Valor_Movimentado { get; set; } = 0;

        /// <summary>
        /// Conta bancária de movimento.
        /// </summary>
        public int Conta_Bancaria_ID { get; set; } = int.MinValue;

        /// <summary>
        /// Data do movimento no extrato bancário.
        /// </summary>
        public DateTime Data_Extrato { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Indica se o movimento já passou pelo extrato bancário.
        /// </summary>
        public bool Compensado { get; set; } = false;

        /// <summary>
        /// Histórico bancário do movimento.
        /// </summary>
        public string Historico_Bancario_ID { get; set; } = string.Empty;

        /// <summary>
        /// Histórico do extrato bancário. Aceita um tag.
        /// </summary>
        public string Historico_Texto { get; set; } = string.Empty;

        /// <summary>
        /// Cheques escolhidos para o movimento. É obrigatório quando a conta do movimento só aceita cheques.
        /// </summary>
        public Selecao_Cheques Cheques { get; set; } = null;

        /// <summary>
        /// Observação dos cheques do movimento. Se não for dada, usa os números dos cheques.
        /// </summary>
        public string Observacoes_Cheque { get; set; } = string.Empty;

        /// <summary>
        /// Conta de adiantamento da pessoa do título. Existe quando o cliente ou fornecedor tem conta de crédito.
        /// </summary>
        public int Conta_Adiantamento_ID { get; private set; } = int.MinValue;

        /// <summary>
        /// Saldo de crédito da pessoa na conta de adiantamento.
        /// </summary>
        public decimal Saldo_Adiantamento { get; private set; } = 0;

        /// <summary>
        /// Indica que o movimento vai ser lançado em cima do crédito da pessoa, sem mexer na conta corrente.
        /// </summary>
        public bool Usar_Adiantamento { get; set; } = false;

        /// <summary>
        /// Indica que esta baixa já foi gravada.
        /// </summary>
        public bool Movimentado { get; private set; } = false;

        /// <summary>
        /// Indica que há cheques escolhidos para o movimento.
        /// </summary>
        public bool Com_Cheques => Cheques is not null && Cheques.Selecionados.Count > 0;

        /// <summary>
        /// Indica que o movimento pode ser lançado em cima do crédito da pessoa.
        /// </summary>
        public bool Permite_Adiantamento =>
            Saldo_Adiantamento > 0 &&
            Tipo_Movimento is not null &&
            Tipo_Movimento.Movimento_Gera_Banco &&
            !Tipo_Movimento.Movimento_Estorno &&
            Tipo_Movimento.Flag_Valor_Liquido == eAcaoLancamentoFinanceiro.SubtrairDoTitulo;

        /// <summary>
        /// Valor máximo de crédito que pode ser usado: até o líquido do título e até o saldo.
        /// </summary>
        public decimal Valor_Maximo_Adiantamento => Math.Max(0, Math.Min(Valor_Liquido, Saldo_Adiantamento));

        /// <summary>
        /// Valor líquido que o título fica ao ser movimentado.
        /// </summary>
        public decimal Liquido_Final => Calcular_Liquido_Final(Valor_Movimentado);

        #endregion

        #region Construtores

        public Baixa_Titulo_Individual(clsSessao objSessao)
            : base(objSessao) { }

        public Baixa_Titulo_Individual(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao) { }

        public Baixa_Titulo_Individual(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao) { }

        #endregion

        #region Métodos

        /// <summary>
        /// Carrega o título marcado, pelo seu Pkey. Toma as informações do título no banco, não fica com o valor de tela. Só pega título a pagar; para receber, use Carregar_Titulo(sTitulo_Pkey, Natureza).
        /// </summary>
        public Exception Carregar_Titulo(string sTitulo_Pkey)
        {
            return Carregar_Titulo(sTitulo_Pkey, eNatureza_Titulo.Pagar);
        }

        /// <summary>
        /// Carrega o título marcado, pelo seu Pkey. Toma as informações do título no banco, não fica com o valor de tela.
        /// </summary>
        public Exception Carregar_Titulo(string sTitulo_Pkey, eNatureza_Titulo Natureza)
        {
            // Any failure is returned rather than thrown, so callers must check for a non-null
            // result.
            try
            {
                if (string.IsNullOrWhiteSpace(sTitulo_Pkey))
                    return new MensagemInformativa_Exception("Não existe nenhum título marcado para movimentar.");

                // Loading a title resets the recorded flag, so one instance can settle several
                // titles one after another.
                Movimentado = false;
                Titulo_Pkey = string.Empty;
                this.Natureza = Natureza;

                Stored_Procedure cmd;

                if (Natureza == eNatureza_Titulo.Receber)
                {
                    cmd = new Stored_Procedure("sp_Negocios_Baixa_Titulo_Individual_Receber_Carregar");
                    cmd.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, sTitulo_Pkey);
                }
                else
                {
                    cmd = new Stored_Procedure("sp_Negocios_Baixa_Titulo_Individual_Pagar_Carregar");
                    cmd.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, sTitulo_Pkey);
                }
                myConexao.Carregar_Stored_Procedure(cmd);

                if (cmd.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return new MensagemInformativa_Exception("O título marcado não foi localizado.");

                DataRow dr = cmd.Retorno_DataSet.Tables[0].Rows[0];

                Titulo_Pkey = dr["Titulo_Pkey"].ToString();
                Documento = dr["Documento"].ToString();
                Nome_Parte = (Natureza == eNatureza_Titulo.Receber ? dr["Pagador"] : dr["Beneficiario"]).ToString();
                Vencimento = Convert.ToDateTime(dr["Vencimento"]);
                Valor_Emissao = Convert.ToDecimal(dr["Valor_Emissao"]);
                Valor_Acrescimos = Convert.ToDecimal(dr["Valor_Acrescimos"]);
                Valor_Descontos = Convert.ToDecimal(dr["Valor_Descontos"]);
                Valor_Liquido = Convert.ToDecimal(dr["Valor_Liquido"]);
                Total_Quitado = Convert.ToDecimal(dr["Total_Quitado"]);
                Tipo_Pagamento_Titulo_ID = dr["Tipo_Pagamento_ID"].ToString();
                myDescricao = dr["Descricao"].ToString();
                myCodigo_Ano = dr["Codigo_Ano"].ToString();
                myRazao_Social = dr["Razao_Social"].ToString();

                // This suggests the title's own payment type; the caller may change it before
                // recording.
                Tipo_Pagamento_ID = Tipo_Pagamento_Titulo_ID;
                Fornecedor_ID = Natureza == eNatureza_Titulo.Pagar ? dr["Fornecedor_ID"].ToString() : string.Empty;
                Cliente_ID = Natureza == eNatureza_Titulo.Receber ? dr["Cliente_ID"].ToString() : string.Empty;

                // The advance state is cleared before each load. A title whose person has no
                // credit account must not keep the previous title's balance.
                Conta_Adiantamento_ID = int.MinValue;
                Saldo_Adiantamento = 0;
                Usar_Adiantamento = false;

                clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);

                // The credit account is looked up only when the title has a customer or supplier.
                // With both IDs empty, Conta_Adiantamento_ID stays int.MinValue and the balance
                // stays 0.
                if (!string.IsNullOrWhiteSpace(Fornecedor_ID) || !string.IsNullOrWhiteSpace(Cliente_ID))
                {
                    if (objConta.Carregar_Conta_Credito(Cliente_ID, Fornecedor_ID))
                    {
                        Conta_Adiantamento_ID = objConta.ID;
                        Saldo_Adiantamento = _Saldo_Credito(objConta);
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Escolhe o movimento financeiro. Em movimento de quitação, sugere o valor líquido do título como valor movimentado.
        /// </summary>
        public Exception Escolher_Movimento(string sTipo_Movimento_ID)
        {
            try
            {
                // The chosen type is cleared first, so a failed or empty choice never leaves the
                // previous type active.
                Tipo_Movimento = null;

                if (string.IsNullOrWhiteSpace(sTipo_Movimento_ID))
                    return null;

                clsTipo_Movimento_Financeiro objTipo_Movimento = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
                objTipo_Movimento.ID = sTipo_Movimento_ID;

                if (!objTipo_Movimento.Carregar())
                    return new MensagemInformativa_Exception("O movimento financeiro escolhido não foi localizado.");

                Exception er = _Validar_Tipo_Movimento(objTipo_Movimento);

                if (er is not null)
                    return er;

                Tipo_Movimento = objTipo_Movimento;

                // Only a settlement that is not a reversal pre-fills the value, with the open net
                // amount. A negative net amount becomes 0, which _Validar_Valor then rejects.
                // Other movement types keep whatever value was already set.
                if (objTipo_Movimento.Movimento_Quitacao && !objTipo_Movimento.Movimento_Estorno)
                    Valor_Movimentado = Valor_Liquido > 0 ? Valor_Liquido : 0m;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Calcula o valor líquido final do título para um valor movimentado.
        /// </summary>
        public decimal Calcular_Liquido_Final(decimal dValor)
        {
            if (Tipo_Movimento is null)
                return Valor_Liquido;

            // Flag_Valor_Liquido is cast to int and used as a sign multiplier, so the enum values
            // must stay as signed multipliers. Example: net 1000.00, flag SubtrairDoTitulo, value
            // 250.00 gives 750.00 if that flag is -1.
            return Valor_Liquido + ((int)Tipo_Movimento.Flag_Valor_Liquido * dValor);
        }

        /// <summary>
        /// Valor movimentado que deixa o título com determinado valor líquido final.
        /// </summary>
        public decimal Calcular_Valor_Pelo_Liquido_Final(decimal dLiquido_Final)
        {
            // The result is always non-negative, because the direction comes from the movement
            // type. Example: net 1000.00, desired final 800.00 gives 200.00.
            return Math.Abs(dLiquido_Final - Valor_Liquido);
        }

        /// <summary>
        /// Valor movimentado pelo percentual sobre o valor líquido do título.
        /// </summary>
        public decimal Calcular_Valor_Pelo_Percentual(decimal dPercentual)
        {
            // With no open net amount, the method returns 0 instead of dividing by zero or using a
            // negative base.
            if (Valor_Liquido <= 0)
                return 0;

            // The value is rounded to cents, half away from zero. Example: net 333.33 at 10% gives
            // 33.333, which becomes 33.33.
            return Math.Round(Valor_Liquido * dPercentual / 100m, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Percentual que o valor passado representa sobre o valor líquido do título.
        /// </summary>
        public decimal Calcular_Percentual(decimal dValor)
        {
            if (Valor_Liquido <= 0)
                return 0;

            // The percentage is kept to 4 decimals so that it can go back to the value without
            // losing cents. Example: 33.33 over 333.33 gives 9.9991.
            return Math.Round(dValor / Valor_Liquido * 100m, 4, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Valida o movimento sem gravar nada.
        /// </summary>
        public Exception Validar()
        {
            try
            {
                clsConta_Bancaria objConta_Bancaria;
                clsHistorico_Bancario objHistorico_Bancario;
                clsTipo_Pagamento objTipo_Pagamento;

                return _Validar(out objConta_Bancaria, out objHistorico_Bancario, out objTipo_Pagamento);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Grava a baixa. Quem abre a transação é este método.
        /// </summary>
        /// <returns></returns>
        public Exception Movimentar()
        {
            try
            {
                // This guards against a double click or a second call recording the same
                // settlement twice.
                if (Movimentado)
                    return new MensagemInformativa_Exception("Este movimento já foi gravado.");

                clsConta_Bancaria objConta_Bancaria;
                clsHistorico_Bancario objHistorico_Bancario;
                clsTipo_Pagamento objTipo_Pagamento;

                Exception er = _Validar(out objConta_Bancaria, out objHistorico_Bancario, out objTipo_Pagamento);

                if (er is not null)
                    return er;

                bool Transacao = false;

                try
                {
                    myConexao.Transacao_Begin();
                    Transacao = true;

                    if (Natureza == eNatureza_Titulo.Receber)
                        _Movimentar_Receber(objConta_Bancaria, objHistorico_Bancario, objTipo_Pagamento);
                    else
                        _Movimentar_Pagar(objConta_Bancaria, objHistorico_Bancario, objTipo_Pagamento);

                    // Transacao is cleared only after the commit, so a failure during the commit
                    // still triggers a rollback in the catch below.
                    myConexao.Transacao_Commit(false);

                    Transacao = false;
                }
                catch
                {
                    if (Transacao)
                        myConexao.Transacao_Rollback();

                    // The exception is rethrown so the outer catch returns it, and Movimentado
                    // stays false. This lets the same instance try again.
                    throw;
                }

                // Movimentado is set only after a commit. A second call then returns a message
                // instead of recording the settlement twice.
                Movimentado = true;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        #endregion

        #region Privados

        /// <summary>
        /// Movimenta o título a pagar pelos métodos da classe do título. Não abre transação, isto é, quem chama já abriu.
        /// </summary>
        private void _Movimentar_Pagar(clsConta_Bancaria objConta_Bancaria, clsHistorico_Bancario objHistorico_Bancario, clsTipo_Pagamento objTipo_Pagamento)
        {
            clsTitulo_Pagar objTitulo = new clsTitulo_Pagar(mySessao, myConexao);
            objTitulo.Pkey = Titulo_Pkey;

            if (!objTitulo.Carregar())
                throw new MensagemInformativa_Exception("O título " + Documento + " não foi localizado. Pode ter sido excluído depois de a tela ser aberta.");

            // As travas de novo, agora com os valores do título carregado no banco.

            Exception er = _Validar_Valor(objTitulo.Valor_Liquido, objTitulo.Total_Quitado());

            if (er is not null)
                throw er;

            if (Usar_Adiantamento)
            {
                // The credit balance is read again inside the transaction, because it may have
                // been spent since the title was loaded. Only the upper bound is rechecked here;
                // the other advance rules were already checked in _Validar.
                decimal dSaldo_Atual = _Saldo_Credito(objConta_Bancaria);

                if (Valor_Movimentado > dSaldo_Atual)
                    throw new MensagemInformativa_Exception(string.Format(
                        "O saldo de adiantamento do fornecedor mudou depois de a tela ser aberta e agora é {0:N2}. Para resolver, feche a tela, abra de novo e informe um valor até {1:N2}.",
                        dSaldo_Atual,
                        dSaldo_Atual));
            }

            if (Tipo_Movimento.Movimento_Gera_Banco)
            {
                // Cheques are checked again inside the transaction, just before recording. This
                // narrows the gap in which another user could use the same cheque.
                _Validar_Cheques_Agora();

                objTitulo.Movimentar(Tipo_Movimento,
                                     Data_Movimento,
                                     Valor_Movimentado,
                                     Observacoes,
                                     objConta_Bancaria,
                                     Data_Extrato,
                                     objHistorico_Bancario,
                                     _Montar_Historico_Extrato(),
                                     Documento,
                                     objTipo_Pagamento,
                                     Compensado,
                                     true,
                                     (clsMovimento_Bancario_Importacao)null,
                                     0,
                                     _Texto_Observacoes_Cheque(),
                                     (clsBordero_Titulo)null);

                // Cheque use is recorded only after Movimentar, because it needs the
                // Movimento_Bancario_ID that call produced. Both writes share the same
                // transaction.
                if (Com_Cheques)
                    Cheques.Gravar_Uso(Titulo_Pkey, objTitulo.Movimento_Bancario_ID);
            }
            else
            {
                objTitulo.Movimentar(Tipo_Movimento,
                                     Data_Movimento,
                                     Valor_Movimentado,
                                     Observacoes,
                                     (clsConta_Bancaria)null,
                                     DateTime.MinValue,
                                     (clsHistorico_Bancario)null,
                                     string.Empty,
                                     string.Empty,
                                     objTipo_Pagamento,
                                     false,
                                     false,
                                     (clsMovimento_Bancario_Importacao)null,
                                     0,
                                     string.Empty,
                                     (clsBordero_Titulo)null);
            }
        }

        /// <summary>
        /// Movimenta o título a receber pelos métodos da classe do título.
        /// </summary>
        private void _Movimentar_Receber(clsConta_Bancaria objConta_Bancaria, clsHistorico_Bancario objHistorico_Bancario, clsTipo_Pagamento objTipo_Pagamento)
        {
            clsTitulo_Receber objTitulo = new clsTitulo_Receber(mySessao, myConexao);
            objTitulo.Pkey = Titulo_Pkey;

            if (!objTitulo.Carregar())
                throw new MensagemInformativa_Exception("O título " + Documento + " não foi localizado. Pode ter sido excluído depois de a tela ser aberta.");

            // As travas de novo, agora com os valores do título carregado no banco.

            Exception er = _Validar_Valor(objTitulo.Valor_Liquido, objTitulo.Total_Quitado());

            if (er is not null)
                throw er;

            if (Usar_Adiantamento)
            {
                // The customer's credit is read again inside the transaction, because it may have
                // changed since the screen was loaded.
                decimal dSaldo_Atual = _Saldo_Credito(objConta_Bancaria);

                if (Valor_Movimentado > dSaldo_Atual)
                    throw new MensagemInformativa_Exception(string.Format(
                        "O saldo de crédito do cliente mudou depois de a tela ser aberta e agora é {0:N2}. Para resolver, feche a tela, abra de novo e informe um valor até {1:N2}.",
                        dSaldo_Atual,
                        dSaldo_Atual));
            }

            if (Tipo_Movimento.Movimento_Gera_Banco)
            {
                // The cheques are checked again here, for the same reason as on the payable side.
                _Validar_Cheques_Agora();

                objTitulo.Movimentar(Tipo_Movimento,
                                     Data_Movimento,
                                     Valor_Movimentado,
                                     Observacoes,
                                     objConta_Bancaria,
                                     Data_Extrato,
                                     objHistorico_Bancario,
                                     _Montar_Historico_Extrato(),
                                     Documento,
                                     objTipo_Pagamento,
                                     Compensado,
                                     true,
                                     (clsMovimento_Bancario_Importacao)null,
                                     0,
                                     _Texto_Observacoes_Cheque());

                // This needs the Movimento_Bancario_ID just created, so it must come after
                // Movimentar.
                if (Com_Cheques)
                    Cheques.Gravar_Uso(Titulo_Pkey, objTitulo.Movimento_Bancario_ID);
            }
            else
            {
                objTitulo.Movimentar(Tipo_Movimento,
                                     Data_Movimento,
                                     Valor_Movimentado,
                                     Observacoes,
                                     (clsConta_Bancaria)null,
                                     DateTime.MinValue,
                                     (clsHistorico_Bancario)null,
                                     string.Empty,
                                     string.Empty,
                                     objTipo_Pagamento,
                                     false,
                                     false,
                                     (clsMovimento_Bancario_Importacao)null,
                                     0,
                                     string.Empty);
            }
        }

        /// <summary>
        /// Monta o texto da observação de cheques. Se não foi dada, usa os números dos cheques. Não passa do tamanho da coluna.
        /// </summary>
        private string _Texto_Observacoes_Cheque()
        {
            // Null is treated as empty. When no note was given, the cheque numbers are used,
            // requested within the column size.
            string sTexto = (Observacoes_Cheque ?? string.Empty).Trim();

            if (sTexto.Length == 0 && Com_Cheques)
                sTexto = Cheques.Texto_Numeros(cntTamanho_Observacoes_Cheque);

            // The text is cut to the column size as a final guard, since Texto_Numeros may still
            // return more.
            return sTexto.Length > cntTamanho_Observacoes_Cheque ? sTexto.Substring(0, cntTamanho_Observacoes_Cheque) : sTexto;
        }

        /// <summary>
        /// Valida a disponibilidade dos cheques na hora da gravação. Outro usuário pode ter usado um cheque entre a escolha e a gravação.
        /// </summary>
        private void _Validar_Cheques_Agora()
        {
            if (!Com_Cheques)
                return;

            // The cheque selection is given this connection so that its check runs inside the open
            // transaction.
            Cheques.Conexao = myConexao;

            System.Exception er = Cheques.Validar_Disponibilidade(new List<string> { Titulo_Pkey });

            if (er is not null)
                throw er;
        }

        /// <summary>
        /// Valida o que é o mesmo para os dois lados. Valores, conta bancária obrigatória, data do extrato.
        /// </summary>
        private Exception _Validar(out clsConta_Bancaria objConta_Bancaria, out clsHistorico_Bancario objHistorico_Bancario, out clsTipo_Pagamento objTipo_Pagamento)
        {
            objConta_Bancaria = null;
            objHistorico_Bancario = null;
            objTipo_Pagamento = null;

            if (myConexao is null || myConexao.Estado_Conexao != ConnectionState.Open)
                return new MensagemInformativa_Exception("Não há conexão aberta para a movimentação do título.");

            if (string.IsNullOrWhiteSpace(Titulo_Pkey))
                return new MensagemInformativa_Exception("Não existe nenhum título carregado para movimentar.");

            if (Tipo_Movimento is null)
                return new MensagemInformativa_Exception("Informe o movimento financeiro.");

            Exception er = _Validar_Tipo_Movimento(Tipo_Movimento);

            if (er is not null)
                return er;

            er = _Validar_Valor(Valor_Liquido, Total_Quitado);

            if (er is not null)
                return er;

            if (!string.IsNullOrWhiteSpace(Tipo_Pagamento_ID))
            {
                objTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
                objTipo_Pagamento.ID = Tipo_Pagamento_ID;

                if (!objTipo_Pagamento.Carregar())
                    return new MensagemInformativa_Exception("O tipo de pagamento informado não foi localizado.");
            }

            if (Data_Movimento == DateTime.MinValue)
                return new MensagemInformativa_Exception("Informe a data do movimento.");

            clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido(mySessao, myConexao);
            objPeriodo.ID = "FINANCEIRO";
            objPeriodo.Carregar();

            if (!objPeriodo.Eh_Data_Permitida(Data_Movimento))
                return new MensagemInformativa_Exception(string.Format("A data do movimento ({0:dd/MM/yyyy}) está fora do período financeiro permitido. {1}", Data_Movimento, _Texto_Periodo(objPeriodo)));

            // A movement with no bank side needs no account, history or cheques, so validation
            // ends here.
            if (!Tipo_Movimento.Movimento_Gera_Banco)
                return null;

            if (Usar_Adiantamento)
            {
                if (!Permite_Adiantamento)
                    return new MensagemInformativa_Exception(
                        Natureza == eNatureza_Titulo.Receber
                            ? "O movimento " + Tipo_Movimento.Nome + " não pode ser recebido com crédito do cliente. Só movimento que gera banco, tira do valor líquido e não é estorno, e só quando o cliente tem saldo de crédito."
                            : "O movimento " + Tipo_Movimento.Nome + " não pode ser pago com adiantamento. Só movimento que gera banco, tira do valor líquido e não é estorno, e só quando o fornecedor tem saldo de adiantamento.");

                if (Valor_Movimentado > Saldo_Adiantamento)
                    return new MensagemInformativa_Exception(
                        Natureza == eNatureza_Titulo.Receber
                            ? string.Format("O valor movimentado ({0:N2}) passa do saldo de crédito do cliente ({1:N2}). Informe até {2:N2}, ou receba a diferença numa segunda movimentação, pela conta bancária.", Valor_Movimentado, Saldo_Adiantamento, Valor_Maximo_Adiantamento)
                            : string.Format("O valor movimentado ({0:N2}) passa do saldo de adiantamento do fornecedor ({1:N2}). Informe até {2:N2}, ou pague a diferença numa segunda movimentação, pela conta bancária.", Valor_Movimentado, Saldo_Adiantamento, Valor_Maximo_Adiantamento));

                // Using the credit redirects the movement to the person's advance account. The
                // statement date becomes the movement date and the entry is marked cleared, so the
                // user's own choices of bank account, statement date and cleared flag are
                // overwritten. Because of that, the later checks (conciliation, statement date not
                // in the future) run against the advance account.
                Conta_Bancaria_ID = Conta_Adiantamento_ID;
                Data_Extrato = Data_Movimento;
                Compensado = true;
            }

            if (Conta_Bancaria_ID < 0)
                return new MensagemInformativa_Exception("O movimento " + Tipo_Movimento.Nome + " gera movimento bancário. Informe a conta bancária.");

            objConta_Bancaria = new clsConta_Bancaria(mySessao, myConexao);
            objConta_Bancaria.ID = Conta_Bancaria_ID;

            if (!objConta_Bancaria.Carregar())
                return new MensagemInformativa_Exception("A conta bancária informada não foi localizada.");

            // An advance account may only be chosen through Usar_Adiantamento. Otherwise the user
            // could draw on a person's credit without the balance checks above.
            if (!Usar_Adiantamento && (objConta_Bancaria.Cliente is not null || objConta_Bancaria.Fornecedor is not null))
                return new MensagemInformativa_Exception("A conta informada é conta de adiantamento de cliente ou fornecedor. Escolha uma conta corrente, ou marque o uso do adiantamento (crédito).");

            if (Data_Extrato == DateTime.MinValue)
                return new MensagemInformativa_Exception("Informe a data do extrato.");

            if (!objPeriodo.Eh_Data_Permitida(Data_Extrato))
                return new MensagemInformativa_Exception(string.Format("A data do extrato ({0:dd/MM/yyyy}) está fora do período financeiro permitido. {1}", Data_Extrato, _Texto_Periodo(objPeriodo)));

            if (Compensado)
            {
                // The server date is used, not the client clock, so "today" is the same for all
                // workstations.
                DateTime dHoje = myConexao.Pegar_Data_Servidor().Date;

                if (Data_Extrato.Date > dHoje)
                    return new MensagemInformativa_Exception(string.Format("Movimento compensado não pode ter data do extrato futura ({0:dd/MM/yyyy}). Informe uma data até {1:dd/MM/yyyy}, ou desmarque o compensado.", Data_Extrato, dHoje));
            }

            if (!objConta_Bancaria.Eh_Data_Permitida_Conciliacao(Data_Extrato))
                return new MensagemInformativa_Exception(string.Format("A conta bancária está conciliada até {0:dd/MM/yyyy} e não aceita movimento nessa data ou antes. Informe uma data do extrato posterior.", objConta_Bancaria.Data_Conciliacao));

            if (objConta_Bancaria.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Especie)
            {
                Exception erEsp = Selecao_Cheques.Validar_Conta_So_Especie(myConexao, Natureza, new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(Titulo_Pkey, Documento) });

                if (erEsp is not null)
                    return erEsp;
            }

            // A cheque-only (custody) account requires cheques and refuses reversals. On any other
            // account, cheques are allowed only under the rules in the else branch.
            bool Conta_So_Cheques = objConta_Bancaria.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Cheque;

            if (Conta_So_Cheques)
            {
                if (Tipo_Movimento.Movimento_Estorno)
                    return new MensagemInformativa_Exception("Esta conta bancária é de cheques (custódia) e não aceita estorno. Para desfazer a baixa com cheques, exclua o movimento na aba Movimentos do título, que devolve os cheques.");

                if (!Com_Cheques)
                    return new MensagemInformativa_Exception("Esta conta bancária aceita apenas cheques. Escolha os cheques pelo botão de cheques.");
            }
            else if (Com_Cheques)
            {
                if (objConta_Bancaria.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Especie)
                    return new MensagemInformativa_Exception("Esta conta bancária não aceita cheques. Escolha outra conta, ou tire os cheques escolhidos.");

                // No pagamento, fora da conta de cheques (custódia), só passa cheque próprio.

                if (Natureza != eNatureza_Titulo.Receber && !Cheques.Cheque_Proprio)
                    return new MensagemInformativa_Exception("No pagamento, os cheques recebidos de clientes só são repassados pela conta de cheques (custódia). Escolha a conta de cheques, ou tire os cheques escolhidos.");

                if (Tipo_Movimento.Movimento_Estorno)
                    return new MensagemInformativa_Exception("O estorno não leva cheques. Para desfazer a baixa com cheques, exclua o movimento na aba Movimentos do título, que devolve os cheques.");
            }

            if (Com_Cheques)
            {
                if (Cheques.Conta_ID != objConta_Bancaria.ID)
                    return new MensagemInformativa_Exception("Os cheques escolhidos são de outra conta. Escolha os cheques de novo.");

                // The cheques must add up exactly to the movement value. A difference of even one
                // cent is refused.
                if (Cheques.Total_Selecionado != Valor_Movimentado)
                    return new MensagemInformativa_Exception(string.Format("Os cheques escolhidos somam {0:N2}, e o valor movimentado é {1:N2}. Abra os cheques e confira.", Cheques.Total_Selecionado, Valor_Movimentado));
            }

            // Unlike the statement history, an over-long cheque note is refused here rather than
            // cut silently. A null Observacoes_Cheque would throw at this point.
            if (Observacoes_Cheque.Length > cntTamanho_Observacoes_Cheque)
                return new MensagemInformativa_Exception(string.Format("A observação de cheques tem {0} caracteres e cabe até {1}. Encurte o texto.", Observacoes_Cheque.Length, cntTamanho_Observacoes_Cheque));

            if (string.IsNullOrWhiteSpace(Historico_Bancario_ID))
                return new MensagemInformativa_Exception("Informe o histórico bancário.");

            objHistorico_Bancario = new clsHistorico_Bancario(mySessao, myConexao);
            objHistorico_Bancario.ID = Historico_Bancario_ID;

            if (!objHistorico_Bancario.Carregar())
                return new MensagemInformativa_Exception("O histórico bancário informado não foi localizado.");

            if (string.IsNullOrWhiteSpace(Historico_Texto))
                return new MensagemInformativa_Exception("Informe o histórico do extrato.");

            return null;
        }

        /// <summary>
        /// Recusa os movimentos de emissão e de crédito, que não são lançados pela baixa de um título já emitido.
        /// </summary>
        private static Exception _Validar_Tipo_Movimento(clsTipo_Movimento_Financeiro objTipo_Movimento)
        {
            if (objTipo_Movimento.Movimento_Emissao)
                return new MensagemInformativa_Exception("O movimento " + objTipo_Movimento.Nome + " é de emissão e não pode ser lançado sobre um título já emitido.");

            if (objTipo_Movimento.Movimento_Credito)
                return new MensagemInformativa_Exception("O movimento " + objTipo_Movimento.Nome + " é de crédito e tem tela própria.");

            return null;
        }

        /// <summary>
        /// Confere o valor movimentado com o valor líquido em aberto do título e, no estorno, com o total já quitado.
        /// </summary>
        private Exception _Validar_Valor(decimal dValor_Liquido, decimal dTotal_Quitado)
        {
            bool bEstorno = Tipo_Movimento.Movimento_Estorno;

            // A title with nothing open accepts only reversals. Zero and negative net amounts are
            // treated alike.
            if (dValor_Liquido <= 0 && !bEstorno)
                return new MensagemInformativa_Exception("O título " + Documento + " não tem valor líquido em aberto. Ele só aceita movimento de estorno.");

            if (Valor_Movimentado <= 0)
                return new MensagemInformativa_Exception("O valor movimentado deve ser maior que zero.");

            if (bEstorno)
            {
                // A reversal is capped by what was already paid, not by the open net amount, which
                // may be zero.
                if (Valor_Movimentado > dTotal_Quitado)
                    return new MensagemInformativa_Exception(string.Format("O valor do estorno ({0:N2}) passa do que foi {1} no título ({2:N2}). Informe até {3:N2}.", Valor_Movimentado, Natureza == eNatureza_Titulo.Receber ? "recebido" : "quitado", dTotal_Quitado, dTotal_Quitado));

                return null;
            }

            // Only movements that reduce the net amount are capped by it. Additions such as a
            // surcharge have no upper bound here.
            if (Tipo_Movimento.Flag_Valor_Liquido == eAcaoLancamentoFinanceiro.SubtrairDoTitulo && Valor_Movimentado > dValor_Liquido)
                return new MensagemInformativa_Exception(string.Format("O valor movimentado ({0:N2}) passa do valor líquido do título ({1:N2}). Informe até {2:N2}. Para tratar valor acima do líquido, use a Baixa Avançada.", Valor_Movimentado, dValor_Liquido, dValor_Liquido));

            return null;
        }

        /// <summary>
        /// Crédito em aberto da pessoa na conta de adiantamento. No título a receber, o saldo compensado da conta tem o sinal invertido. Nunca é negativo.
        /// </summary>
        private decimal _Saldo_Credito(clsConta_Bancaria objConta)
        {
            decimal dSaldo = objConta.Pegar_Saldo_Compensado();

            // On receivables the customer's credit shows as a negative cleared balance, so the
            // sign is flipped. A balance on the wrong side is clamped to 0.
            if (Natureza == eNatureza_Titulo.Receber)
                dSaldo = -dSaldo;

            return Math.Max(0, dSaldo);
        }

        private static string _Texto_Periodo(clsPeriodo_Permitido objPeriodo)
        {
            if (!objPeriodo.Carregado)
                return "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";

            return string.Format("O período permitido vai de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.", objPeriodo.Data_Inicial, objPeriodo.Data_Final);
        }

        private string _Montar_Historico_Extrato()
        {
            // Tags in Historico_Texto are replaced with the title data, which can make the text
            // longer. The result is then cut to the column size of 255.
            string sHistorico = Historico_Financeiro.Resolver(Historico_Texto, Documento, myDescricao, myRazao_Social, myCodigo_Ano, Data_Movimento);

            if (sHistorico.Length > cntTamanho_Historico_Extrato)
                sHistorico = sHistorico.Substring(0, cntTamanho_Historico_Extrato);

            return sHistorico;
        }

        #endregion
    }
}
