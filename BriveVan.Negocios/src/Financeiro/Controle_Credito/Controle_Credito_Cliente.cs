using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Global;

using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Financeiro.Controle_Credito
{
    /// <summary>
    /// Regras de negócio do controle de crédito do cliente: o limite, a regra de atraso, as
    /// formas de pagamento, os tipos de movimento e a situação. O
    /// <c class="code">clsCliente_Credito_Limite</c>, o
    /// <c class="code">clsCliente_Credito_Controle</c>, o
    /// <c class="code">clsCliente_Tipo_Pagamento</c> e o
    /// <c class="code">clsCliente_Tipo_Movimento</c> ficam na camada de objetos.
    ///
    /// Cada alteração registra um evento no log, com o cliente e os valores anterior e novo.
    /// A observação do limite é gravada na coluna própria e vai também para o log.
    /// </summary>
    public static class Controle_Credito_Cliente
    {
        #region Constantes

        /// <summary>
        /// Número do erro de regra de negócio levantado pelas SPs.
        /// </summary>
        private const int cntErro_Regra_SP = 50000;

        /// <summary>
        /// Tamanho máximo da observação do limite.
        /// </summary>
        private const int cntTamanho_Observacao = 255;

        /// <summary>
        /// Teto dos dias de atraso da regra de atraso.
        /// </summary>
        private const int cntDias_Atraso_Maximo = 9_999;

        /// <summary>
        /// Chave do log quando o cliente não foi informado.
        /// </summary>
        private const string cntChave_Padrao = "PADRAO";

        /// <summary>
        /// Limite até o qual o cliente fica bloqueado para a venda a prazo.
        /// </summary>
        public const decimal cntLimite_Bloqueio = 1m;

        #endregion

        #region Posição

        /// <summary>
        /// Carrega o retrato da <c class="code">sp_Negocios_Controle_Credito_Carregar_Posicao</c>,
        /// com as tabelas da SP em <paramref name="dsPosicao"/>. Só leitura: não registra evento.
        /// </summary>
        /// <param name="sCliente_ID">Código do cliente.</param>
        /// <param name="dsPosicao">DataSet com as tabelas do retrato.</param>
        /// <param name="objConexao">Conexão que o chamador já tem aberta. Null abre e fecha uma.</param>
        /// <returns>null se deu certo, a exceção se não.</returns>
        public static Exception Carregar_Posicao(
            string     sCliente_ID,
            out DataSet dsPosicao,
            ConexaoSqlClient objConexao = null
        )
        {
            // Cleared first so the caller gets null on every path that does not finish the load.
            dsPosicao = null;

            // A blank code is answered with a message before any connection is opened.
            if(String.IsNullOrWhiteSpace(sCliente_ID)) {
                return new MensagemInformativa_Exception(
                    "Selecione um cliente para ver a posição de crédito."
                );
            }

            // True only when this method created the connection. The finally block closes only
            // that one, so a connection the caller passed in stays open.
            Boolean bNoVaPlaceholder = false;

            try {
                if(objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNoVaPlaceholder = true;
                }

                Stored_Procedure objSP = new Stored_Procedure(
                    "sp_Negocios_Controle_Credito_Carregar_Posicao"
                );

                objSP.Adicionar_Parametro(
                    "@cust_pkey", SqlDbType.Char, sCliente_ID, false
                );

                objConexao.Carregar_Stored_Procedure(objSP);

                dsPosicao = objSP.Retorno_DataSet;

                return null;
            }
            catch(Exception ex) {
                // Errors are returned, not thrown. The caller must check the return value before
                // using dsPosicao.
                return ex;
            }
            finally {
                if(objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    if(bNoVaPlaceholder) {
                        objConexao.Fechar();
                    }
                }
            }
        }

        #endregion

        #region Definições

        /// <summary>
        /// Carrega, de uma vez, o que a tela Definições mostra: o histórico do limite, a regra
        /// de atraso do cliente e as duas listas. Só leitura.
        /// </summary>
        /// <param name="sCliente_ID">Código do cliente.</param>
        /// <param name="dsHistorico">Os registros do histórico do limite.</param>
        /// <param name="objControle">A regra de atraso do cliente, carregada.</param>
        /// <param name="dsTipos_Pagamento">As formas de pagamento.</param>
        /// <param name="dsTipos_Movimento">Os tipos de movimento.</param>
        /// <param name="objConexao">Conexão que o chamador já tem aberta. Null abre e fecha uma.</param>
        /// <returns>null se deu certo, a exceção se não.</returns>
        public static Exception Carregar_Definicoes(
            string                     sCliente_ID,
            out DataSet                dsHistorico,
            out clsCliente_Credito_Controle objControle,
            out DataSet                dsTipos_Pagamento,
            out DataSet                dsTipos_Movimento,
            ConexaoSqlClient objConexao = null
        )
        {
            // The outputs are filled one after another. If a later load throws, the ones loaded
            // before it keep their values, so success is the null return, not non-null outputs.
            dsHistorico = null;
            objControle = null;
            dsTipos_Pagamento = null;
            dsTipos_Movimento = null;

            Boolean bNoVaPlaceholder = false;

            try {
                if(objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNoVaPlaceholder = true;
                }

                dsHistorico       = clsCliente_Credito_Limite.Carregar_Historico(objConexao, sCliente_ID);
                dsTipos_Pagamento = clsCliente_Tipo_Pagamento.Carregar_Lista(objConexao, sCliente_ID);
                dsTipos_Movimento = clsCliente_Tipo_Movimento.Carregar_Lista(objConexao, sCliente_ID);

                objControle = new clsCliente_Credito_Controle(
                    GlobalUtil.Sessao.Sessao_Atual, objConexao
                );

                // Only the rule object gets null turned into an empty string. The three list loads
                // above receive sCliente_ID as given.
                objControle.Cliente_ID = sCliente_ID ?? String.Empty;
                objControle.Carregar();

                return null;
            }
            catch(Exception ex) {
                return ex;
            }
            finally {
                if(objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    if(bNoVaPlaceholder) {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Carrega o <c class="code">cust_status</c> do cliente, para a tela Definições mostrar a
        /// situação atual e para ver se a troca é de fato uma troca. String vazia quando a SP
        /// não devolve linha.
        /// </summary>
        public static Exception Carregar_Situacao(
            string             sCliente_ID,
            out String     sStatus,
            ConexaoSqlClient objConexao = null
        )
        {
            // The empty string is also the result when the SP returns no row. Descrever_Situacao
            // turns it into "Sem situação".
            sStatus = String.Empty;

            Boolean bNoVaPlaceholder = false;

            try {
                if(objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNoVaPlaceholder = true;
                }

                Stored_Procedure objSP = new Stored_Procedure(
                    "sp_Negocios_Controle_Credito_Carregar_Status"
                );

                // Passing this method's own connection from Alterar_Situacao keeps it open,
                // because bNoVaPlaceholder stays false here.
                objSP.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, sCliente_ID ?? String.Empty, false);

                objConexao.Carregar_Stored_Procedure(objSP);

                if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                    // Trimmed so a space-padded value compares and parses as the bare code.
                    sStatus = objSP.Retorno_DataSet.Tables[0].Rows[0]["Status"].ToString().Trim();
                }

                return null;
            }
            catch(Exception ex) {
                return ex;
            }
            finally {
                if(objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    if(bNoVaPlaceholder) {
                        objConexao.Fechar();
                    }
                }
            }
        }

        #endregion

        #region Limite

        /// <summary>
        /// Grava um limite novo, com a observação, e registra o evento com o limite anterior
        /// (o primeiro registro do histórico) e o novo.
        /// </summary>
        /// <param name="sCliente_ID">Código do cliente.</param>
        /// <param name="dValor">O limite novo, em reais. 0 não controla o crédito; até 1 bloqueia a venda a prazo; acima disso, é o limite.</param>
        /// <param name="sObservacao">O motivo da alteração.</param>
        /// <param name="objConexao">Conexão que o chamador já tem aberta. Null abre e fecha uma.</param>
        /// <returns>null se deu certo, a exceção se não.</returns>
        public static Exception Alterar_Limite(
            string sCliente_ID,
            decimal   dValor,
            string sObservacao,
            ConexaoSqlClient objConexao = null
        )
        {
            // Zero passes. It is the "no credit control" value, not an error.
            if(dValor < 0) {
                return new MensagemInformativa_Exception(
                    "O limite de crédito não pode ser negativo. " +
                    "Informe zero para não controlar o crédito do cliente."
                );
            }

            // Trimmed before the length check. A 255-character text with trailing spaces passes,
            // and so does null, which becomes "".
            sObservacao = (sObservacao ?? String.Empty).Trim();

            if(sObservacao.Length > cntTamanho_Observacao) {
                return new MensagemInformativa_Exception(
                    "A observação tem " + sObservacao.Length +
                    " caracteres e cabem " + cntTamanho_Observacao + ". Encurte o texto."
                );
            }

            Boolean bNoVaPlaceholder = false;
            Boolean bTransacao       = false;

            try {
                if(objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNoVaPlaceholder = true;
                }

                // O que está vigente: o primeiro registro do histórico
                DataSet dsHistorico            = clsCliente_Credito_Limite.Carregar_Historico(objConexao, sCliente_ID);
                // No history row gives null, which the log shows as "Sem limite". This read must
                // come before Inserir, because afterwards the first row would be the limit just
                // written.
                Nullable<decimal> dAnterior = dsHistorico.Tables[0].Rows.Count == 0
                                                  ? (Nullable<decimal>)null
                                                  : Convert.ToDecimal(dsHistorico.Tables[0].Rows[0]["GridCol_Valor"]);

                // Opened only after the reads. If the caller already has a transaction, this
                // returns false and the commit or rollback is left to the caller.
                bTransacao = _Iniciar_Transacao(objConexao);

                clsCliente_Credito_Limite objLimite = new clsCliente_Credito_Limite(
                    GlobalUtil.Sessao.Sessao_Atual, objConexao
                );

                objLimite.Cliente_ID  = sCliente_ID ?? String.Empty;
                // Math.Round uses banker's rounding by default: 10.005 becomes 10.00 and 10.015
                // becomes 10.02.
                objLimite.Valor       = Math.Round(dValor, 2);
                objLimite.Observacao  = sObservacao;
                objLimite.Usuario_ID  = GlobalUtil.Logon.Usuario_Logado.ID;

                objLimite.Inserir();

                // The new value is taken from objLimite.Valor, so the log shows the rounded amount
                // that was inserted, not the raw dValor.
                _Registrar_Evento(
                    objConexao, eEventos.Financeiro_Credito_Limite_Alterado,
                    sCliente_ID,
                    Descrever_Valor_Limite(dAnterior),
                    Descrever_Valor_Limite(objLimite.Valor),
                    sObservacao
                );

                // Resets bTransacao so the catch block never tries to roll back a transaction that
                // was already committed.
                _Concluir_Transacao(objConexao, ref bTransacao);

                return null;
            }
            catch(Exception ex) {
                _Desfazer_Transacao(objConexao, bTransacao);
                // A business-rule error from the SP reaches the screen as a message. Any other
                // error is returned as it came.
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
            finally {
                if(objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    if(bNoVaPlaceholder) {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// O nome que o limite tem na tela: 0 é sem controle, e até 1 não é um limite, é o
        /// bloqueio da venda a prazo.
        /// </summary>
        public static String Descrever_Limite(decimal dValor)
        {
            // Zero must be tested first, because it also satisfies the <= 1 test. Examples: 0
            // gives "Sem limite", 0.50 and 1 give "Bloqueado", 1.01 gives a limit.
            if(dValor == 0) {
                return "Sem limite: o crédito do cliente não é controlado";
            }
            if(dValor <= cntLimite_Bloqueio) {
                return "Bloqueado: a venda a prazo fica barrada";
            }
            // "C2" follows the current culture's currency format, with two decimals.
            return "Limite de " + dValor.ToString("C2");
        }

        /// <summary>
        /// Como o valor do limite aparece no log: quem lê precisa saber que o valor do bloqueio
        /// não é um limite.
        /// </summary>
        public static String Descrever_Valor_Limite(Nullable<decimal> dLimite)
        {
            // A missing value (no history) and 0 read the same in the log. The blocking values
            // keep their amount, e.g. "Bloqueado (" + 0.50 in C2 + ")".
            if(!dLimite.HasValue || dLimite.Value == 0) {
                return "Sem limite";
            }
            if(dLimite.Value <= cntLimite_Bloqueio) {
                return "Bloqueado (" + dLimite.Value.ToString("C2") + ")";
            }
            return dLimite.Value.ToString("C2");
        }

        #endregion

        #region Atraso

        /// <summary>
        /// Grava a regra de atraso do cliente. A regra gravada é relida antes de comparar: se
        /// já existe e é igual à nova, nada é gravado nem registrado.
        /// </summary>
        /// <param name="sCliente_ID">Código do cliente.</param>
        /// <param name="bBloquear_Atrasados">true bloqueia o cliente com parcela vencida há <paramref name="iDias_Atraso"/> dias ou mais.</param>
        /// <param name="iDias_Atraso">Dias de atraso que travam. 0 a 9.999.</param>
        /// <param name="bLiberar_A_Vista">true: a venda à vista não entra nessa trava.</param>
        /// <param name="objConexao">Conexão que o chamador já tem aberta. Null abre e fecha uma.</param>
        /// <returns>null se deu certo, a exceção se não.</returns>
        public static Exception Salvar_Regra_Atraso(
            string   sCliente_ID,
            bool     bBloquear_Atrasados,
            int      iDias_Atraso,
            bool     bLiberar_A_Vista,
            ConexaoSqlClient objConexao = null
        )
        {
            // Both ends are allowed: 0 and 9,999 pass, while -1 and 10,000 are refused.
            if(iDias_Atraso < 0 || iDias_Atraso > cntDias_Atraso_Maximo) {
                return new MensagemInformativa_Exception(
                    "Os dias de atraso vão de 0 a " + cntDias_Atraso_Maximo + ". " +
                    "Foi informado " + iDias_Atraso + "."
                );
            }

            Boolean bNoVaPlaceholder = false;
            Boolean bTransacao       = false;

            try {
                if(objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNoVaPlaceholder = true;
                }

                clsCliente_Credito_Controle objControle = new clsCliente_Credito_Controle(
                    GlobalUtil.Sessao.Sessao_Atual, objConexao
                );

                objControle.Cliente_ID = sCliente_ID ?? String.Empty;

                // Carregar returns whether a stored rule exists. When none exists, the save always
                // happens, even for a rule that is switched off.
                Boolean bExiste_Controle = objControle.Carregar();

                String sAnterior = bExiste_Controle
                                        ? Descrever_Regra_Atraso(
                                              objControle.Bloquear_Atrasados,
                                              objControle.Dias_Atraso,
                                              objControle.Liberar_A_Vista
                                          )
                                        : "(sem regra)";

                // The comparison uses the descriptions, not the fields. A switched-off rule reads
                // "Desligada" whatever its days or cash-sale flag are. Stored (off, 30, true) and
                // new (off, 60, false) therefore count as equal, and nothing is written.
                String sNovo = Descrever_Regra_Atraso(bBloquear_Atrasados, iDias_Atraso, bLiberar_A_Vista);

                // Regra igual à gravada: nada a gravar nem a registrar
                if(bExiste_Controle && sAnterior == sNovo) {
                    // Returns before any transaction is opened, so there is nothing to undo. The
                    // finally block still closes a connection opened here.
                    return null;
                }

                bTransacao = _Iniciar_Transacao(objConexao);

                objControle.Bloquear_Atrasados = bBloquear_Atrasados;
                objControle.Dias_Atraso        = iDias_Atraso;
                objControle.Liberar_A_Vista    = bLiberar_A_Vista;

                objControle.Salvar();

                _Registrar_Evento(
                    objConexao, eEventos.Financeiro_Credito_Regra_Atraso_Alterada,
                    sCliente_ID, sAnterior, sNovo, String.Empty
                );

                _Concluir_Transacao(objConexao, ref bTransacao);

                return null;
            }
            catch(Exception ex) {
                _Desfazer_Transacao(objConexao, bTransacao);
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
            finally {
                if(objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    if(bNoVaPlaceholder) {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Como a regra aparece no evento do log.
        /// </summary>
        public static String Descrever_Regra_Atraso(
            bool bBloquear_Atrasados,
            int iDias_Atraso,
            bool bLiberar_A_Vista
        )
        {
            // When the rule is off, iDias_Atraso and bLiberar_A_Vista are left out of the text.
            if(!bBloquear_Atrasados) {
                return "Desligada";
            }
            return "Ligada, vencida há " + iDias_Atraso + " dias ou mais" +
                   (bLiberar_A_Vista ? ", exceto à vista" : String.Empty);
        }

        #endregion

        #region Formas de pagamento e tipos de movimento

        /// <summary>
        /// Inclui a forma de pagamento para o cliente. Já tê-la na lista não muda nada e nada
        /// registra.
        /// </summary>
        public static Exception Incluir_Tipo_Pagamento(
            string             sCliente_ID,
            string         sTipo_Pagamento_ID,
            ConexaoSqlClient objConexao = null
        )
        {
            return _Lista(sCliente_ID, sTipo_Pagamento_ID, true, true, objConexao);
        }

        /// <summary>
        /// Exclui a forma de pagamento do cliente. Já não tê-la na lista não muda nada e nada
        /// registra.
        /// </summary>
        public static Exception Excluir_Tipo_Pagamento(
            string             sCliente_ID,
            string         sTipo_Pagamento_ID,
            ConexaoSqlClient objConexao = null
        )
        {
            return _Lista(sCliente_ID, sTipo_Pagamento_ID, true, false, objConexao);
        }

        /// <summary>
        /// O mesmo, nos tipos de movimento.
        /// </summary>
        public static Exception Incluir_Tipo_Movimento(
            string             sCliente_ID,
            string         sTipo_Movimento_ID,
            ConexaoSqlClient objConexao = null
        )
        {
            return _Lista(sCliente_ID, sTipo_Movimento_ID, false, true, objConexao);
        }

        /// <summary>
        /// O mesmo, nos tipos de movimento.
        /// </summary>
        public static Exception Excluir_Tipo_Movimento(
            string             sCliente_ID,
            string         sTipo_Movimento_ID,
            ConexaoSqlClient objConexao = null
        )
        {
            return _Lista(sCliente_ID, sTipo_Movimento_ID, false, false, objConexao);
        }

        /// <summary>
        /// Incluir ou excluir um item da lista: os passos são iguais para as duas listas, e nasce
        /// uma só por isso, com o flag <paramref name="bPagamento"/> decidindo a lista e o evento.
        /// </summary>
        private static Exception _Lista(
            string             sCliente_ID,
            string         sItem_ID,
            bool               bPagamento,
            bool               bIncluir,
            ConexaoSqlClient objConexao
        )
        {
            // Checked before connecting. The message names the list that the flag selects.
            if(String.IsNullOrWhiteSpace(sItem_ID)) {
                return new MensagemInformativa_Exception(
                    bPagamento
                        ? "Informe a forma de pagamento."
                        : "Informe o tipo de movimento."
                );
            }

            Boolean bNoVaPlaceholder = false;
            Boolean bTransacao       = false;

            try {
                if(objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNoVaPlaceholder = true;
                }

                // O que está na lista: o nome do item entra no log
                DataSet dsCarregado = bPagamento
                                          ? clsCliente_Tipo_Pagamento.Carregar_Lista(objConexao, sCliente_ID)
                                          : clsCliente_Tipo_Movimento.Carregar_Lista(objConexao, sCliente_ID);

                String sCol_ID  = bPagamento ? "GridCol_Tipo_Pagamento_ID" : "GridCol_Tipo_Movimento_ID";
                String sCol_Nome = bPagamento ? "GridCol_Tipo_Pagamento"    : "GridCol_Tipo_Movimento";

                DataRow drItem = null;

                foreach(DataRow dr in dsCarregado.Tables[0].Rows) {
                    // Both sides are trimmed, but the match is exact and case-sensitive. "ab "
                    // matches "ab", while "AB" does not.
                    if(dr[sCol_ID].ToString().Trim() == sItem_ID.Trim()) {
                        drItem = dr;
                        break;
                    }
                }

                // Já incluso incluir, e não incluso excluir: nada a fazer
                if(bIncluir == (drItem != null)) {
                    // Examples: including an item that was found, or excluding one that was not,
                    // both return here before a transaction is opened.
                    return null;
                }

                bTransacao = _Iniciar_Transacao(objConexao);

                if(bPagamento) {
                    clsCliente_Tipo_Pagamento objPagamento = new clsCliente_Tipo_Pagamento(
                        GlobalUtil.Sessao.Sessao_Atual, objConexao
                    );

                    objPagamento.Cliente_ID        = sCliente_ID ?? String.Empty;
                    objPagamento.Tipo_Pagamento_ID = sItem_ID;

                    if(bIncluir) {
                        objPagamento.Inserir();
                    }
                    else {
                        objPagamento.Excluir();
                    }
                }
                else {
                    clsCliente_Tipo_Movimento objMovimento = new clsCliente_Tipo_Movimento(
                        GlobalUtil.Sessao.Sessao_Atual, objConexao
                    );

                    objMovimento.Cliente_ID        = sCliente_ID ?? String.Empty;
                    objMovimento.Tipo_Movimento_ID = sItem_ID;

                    if(bIncluir) {
                        objMovimento.Inserir();
                    }
                    else {
                        objMovimento.Excluir();
                    }
                }

                // O nome entra no log, com o código ao lado
                String sNome = drItem != null
                                   ? drItem[sCol_Nome].ToString().Trim() + " (" + sItem_ID.Trim() + ")"
                                   : sItem_ID.Trim();

                // When including, drItem is always null at this point (a found item returned
                // earlier), so the log shows only the code. When excluding, it shows "Name
                // (code)".
                _Registrar_Evento(
                    objConexao,
                    bPagamento
                        ? eEventos.Financeiro_Credito_Tipo_Pagamento_Alterado
                        : eEventos.Financeiro_Credito_Tipo_Movimento_Alterado,
                    sCliente_ID,
                    bIncluir ? "(fora da lista)" : sNome,
                    bIncluir ? sNome : "(fora da lista)",
                    String.Empty,
                    new KeyValuePair<string, string>("Item", sItem_ID.Trim()),
                    new KeyValuePair<string, string>("Acao", bIncluir ? "Incluido" : "Excluido")
                );

                _Concluir_Transacao(objConexao, ref bTransacao);

                return null;
            }
            catch(Exception ex) {
                _Desfazer_Transacao(objConexao, bTransacao);
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
            finally {
                if(objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    if(bNoVaPlaceholder) {
                        objConexao.Fechar();
                    }
                }
            }
        }

        #endregion

        #region Situação

        /// <summary>
        /// Troca a situação (<c class="code">cust_status</c>) do cliente pela
        /// <c class="code">sp_Negocios_Controle_Credito_Alterar_Status</c> e registra o evento
        /// <c class="code">Financeiro_Credito_Situacao_Alterada</c> com o nome por extenso das
        /// situações anterior e nova. A anterior é lida do banco antes da troca, e não a que a
        /// tela tinha ao abrir.
        /// </summary>
        public static Exception Alterar_Situacao(
            string             sCliente_ID,
            clsCliente.eSituacao Situacao,
            ConexaoSqlClient objConexao = null
        )
        {
            if(String.IsNullOrWhiteSpace(sCliente_ID)) {
                return new MensagemInformativa_Exception(
                    "A situação é de um cliente. Selecione o cliente antes de alterar."
                );
            }

            // IsDefined rejects integers cast to the enum that name no member, so only a listed
            // situation reaches the SP.
            if(Situacao == clsCliente.eSituacao.Desconhecido ||
                !Enum.IsDefined(typeof(clsCliente.eSituacao), Situacao)) {
                return new MensagemInformativa_Exception(
                    "Escolha a nova situação do cliente."
                );
            }

            Boolean bNoVaPlaceholder = false;
            Boolean bTransacao       = false;

            try {
                if(objConexao == null) {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNoVaPlaceholder = true;
                }

                // O que está no banco, não o que a tela tinha aberta.
                String sStatus_Atual;
                // Read on the same connection, so Carregar_Situacao does not close it, and read
                // before the transaction opens. A read error is returned without any write.
                Exception objErro_Leitura = Carregar_Situacao(sCliente_ID, out sStatus_Atual, objConexao);

                if(objErro_Leitura != null) {
                    return objErro_Leitura;
                }

                bTransacao = _Iniciar_Transacao(objConexao);

                Stored_Procedure objSP = new Stored_Procedure(
                    "sp_Negocios_Controle_Credito_Alterar_Status"
                );

                objSP.Adicionar_Parametro("@cust_pkey",   SqlDbType.Char,     sCliente_ID, false);
                // The status is sent as the decimal text of the enum's integer value.
                // Descrever_Situacao parses that same text back.
                objSP.Adicionar_Parametro("@cust_status", SqlDbType.Char, ((Int32)Situacao).ToString(), false);

                objConexao.Executar_Stored_Procedure(objSP);

                _Registrar_Evento(
                    objConexao, eEventos.Financeiro_Credito_Situacao_Alterada,
                    sCliente_ID,
                    Descrever_Situacao(sStatus_Atual),
                    Descrever_Situacao(((Int32)Situacao).ToString()),
                    String.Empty
                );

                _Concluir_Transacao(objConexao, ref bTransacao);

                return null;
            }
            catch(Exception ex) {
                _Desfazer_Transacao(objConexao, bTransacao);
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
            finally {
                if(objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    if(bNoVaPlaceholder) {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// O nome por extenso da situação, para o log. Situação sem nome sai como código, e
        /// campo em branco sai como "Sem situação".
        /// </summary>
        public static String Descrever_Situacao(String sCust_Status)
        {
            int iStatus;

            // Trimmed before parsing, so " 2 " and "2" name the same situation.
            if(int.TryParse((sCust_Status ?? String.Empty).Trim(), out iStatus)) {
                switch(iStatus) {
                    case ((Int32)clsCliente.eSituacao.Ativo):
                        return "Ativo";

                    case ((Int32)clsCliente.eSituacao.Inativo):
                        return "Inativo";

                    case ((Int32)clsCliente.eSituacao.Inativo_Em_Protesto):
                        return "Inativo em Protesto";

                    case ((Int32)clsCliente.eSituacao.Inativo_Em_Debito):
                        return "Inativo em Débito";

                    default:
                        break;
                }
            }

            // A non-numeric value, or a number outside the four named cases, shows as "Código
            // <value>". Only null or blank input reaches "Sem situação".
            if(!String.IsNullOrWhiteSpace(sCust_Status)) {
                return "Código " + sCust_Status.Trim();
            }

            return "Sem situação";
        }

        #endregion

        /// <summary>
        /// A chave do cliente no log: o código do cliente, ou a chave padrão quando ele não
        /// foi informado.
        /// </summary>
        public static String Chave_Log(String sCliente_ID)
        {
            // Null, "" and "  " all give "PADRAO". " C01 " gives "C01".
            return String.IsNullOrWhiteSpace(sCliente_ID)
                       ? cntChave_Padrao
                       : sCliente_ID.Trim();
        }

        /// <summary>
        /// Registra um evento da família deste domínio, já com os valores anterior e novo no
        /// detalhe do log.
        /// </summary>
        private static void _Registrar_Evento(
            ConexaoSqlClient     objConexao,
            eEventos        Evento,
            string           sCliente_ID,
            string           sAnterior,
            string           sNovo,
            string           sObservacao,
            params KeyValuePair<string, string>[] arrExtras
        )
        {
            // Valor_Anterior and Valor_Novo always come first. Any extras are appended after them,
            // in the order given.
            List<KeyValuePair<string, string>> lstDetalhes = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("Valor_Anterior", sAnterior ?? String.Empty),
                new KeyValuePair<string, string>("Valor_Novo",     sNovo     ?? String.Empty)
            };

            if(arrExtras != null) {
                lstDetalhes.AddRange(arrExtras);
            }

            GlobalUtil.Seguranca.Registrar_Evento(
                objConexao,
                Evento,
                "Controle_Credito_Cliente",
                Chave_Log(sCliente_ID),
                Chave_Log(sCliente_ID),
                sObservacao ?? String.Empty,
                null,
                lstDetalhes.ToArray()
            );
        }

        #region Transação

        /// <summary>
        /// Abre a transação da gravação e diz se a abriu, para fechar só a que é dela.
        /// Transação que o chamador já tem aberta fica para o chamador.
        /// </summary>
        private static Boolean _Iniciar_Transacao(ConexaoSqlClient objConexao)
        {
            // A transaction that is already open belongs to the caller. Returning false keeps this
            // code from committing or rolling it back.
            if(objConexao.Em_Transacao) {
                return false;
            }

            objConexao.Transacao_Begin();

            return true;
        }

        private static void _Concluir_Transacao(ConexaoSqlClient objConexao, ref Boolean bTransacao)
        {
            if(!bTransacao) {
                return;
            }

            objConexao.Transacao_Commit(false);
            // Cleared after the commit, so a later error path does not roll back a committed
            // transaction.
            bTransacao = false;
        }

        /// <summary>
        /// Desfaz só a transação que a gravação abriu, no ramo de erro.
        /// </summary>
        private static void _Desfazer_Transacao(ConexaoSqlClient objConexao, Boolean bTransacao)
        {
            // Nothing is rolled back when this code did not open the transaction, or when the
            // connection is no longer open.
            if(bTransacao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                objConexao.Transacao_Rollback();
            }
        }

        #endregion

        #region Tradução do erro da SP

        /// <summary>
        /// Desembrulha o <c class="code">SqlException</c> do erro de regra de negócio das SPs:
        /// se a exceção não for de regra de negócio, devolve null e o chamador repassa a original.
        /// </summary>
        private static Exception _Traduzir_Erro_Banco(Exception ex)
        {
            // Looks at the exception itself and at one level of InnerException only. A
            // SqlException nested deeper is not recognised.
            SqlException objSqlException = ex as SqlException ?? ex?.InnerException as SqlException;

            if(objSqlException == null) {
                return null;
            }

            // Any other SQL error number gives null, so the caller returns the original exception.
            if(objSqlException.Number == cntErro_Regra_SP) {
                return new MensagemInformativa_Exception(objSqlException.Message);
            }

            return null;
        }

        #endregion
    }
}
