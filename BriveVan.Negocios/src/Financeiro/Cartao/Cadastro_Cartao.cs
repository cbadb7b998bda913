/*
 * Edits one credit card linked to a bank account. Novo or Carregar sets Cartao and Inclusao,
 * Validar checks the fields, and Gravar validates and then inserts or updates inside a
 * transaction. Excluir deletes a card that is already saved. After an insert, Inclusao turns
 * false, so the next Gravar updates and Excluir becomes allowed. Database errors with the numbers
 * in the constants below become readable messages, and other failures are returned as they are.
 */
using System;
using System.Data;
using System.Linq;
using Microsoft.Data.SqlClient;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Cartao
{
    /// <summary>
    /// Cadastro dos cartões de crédito vinculados a uma conta corrente.
    /// </summary>
    public class Cadastro_Cartao : ClasseBaseConexao
    {
        /// <summary>
        /// These three numbers are compared with SqlException.Number in _Traduzir_Erro_Banco. The
        /// first two both lead to the duplicate-final message.
        /// </summary>
        private const int cntErro_Unico_Indice = 2601;
        private const int cntErro_Unico_Constraint = 2627;
        private const int cntErro_FK = 547;
        /// <summary>
        /// The card final must be exactly 4 digits: "1234" passes, while "123" and "12a4" fail.
        /// </summary>
        private const int cntTamanho_Final = 4;
        /// <summary>
        /// Upper bound shared by the closing, due and best-purchase day fields.
        /// </summary>
        private const int cntDia_Maximo = 31;
        public clsConta_Bancaria_Cartao? Cartao { get; private set; }
        public bool Inclusao { get; private set; }
        public bool Gravou { get; private set; }

        public Cadastro_Cartao(BriveVan.Objetos.clsSessao objSessao) : base(objSessao)
        {
        }
        public Cadastro_Cartao(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public Cadastro_Cartao(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public Exception? Novo()
        {
            try
            {
                // A fresh object with Inclusao true makes the next Gravar insert.
                Cartao       = new clsConta_Bancaria_Cartao(mySessao, myConexao);
                Inclusao     = true;
                Gravou       = false;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public Exception? Carregar(int iID)
        {
            try
            {
                if (myConexao is null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar o cartão.");
                }

                var objCartao = new clsConta_Bancaria_Cartao(mySessao, myConexao);
                objCartao.ID = iID;
                //
                if (!objCartao.Carregar())
                {
                    // Carregar returning false is shown as a card that no longer exists.
                    return new MensagemInformativa_Exception("O cartão não foi localizado. Pode ter sido excluído por outro usuário. Atualize a lista e abra de novo.");
                }

                Cartao       = objCartao;
                Inclusao     = false;
                Gravou       = false;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Confere os campos antes de abrir a transação. Os dias não podem passar de 31 e
        /// o limite não pode ser negativo.
        /// </summary>
        public Exception? Validar()
        {
            try
            {
                if (Cartao is null)
                {
                    return new MensagemInformativa_Exception("Não há cartão em edição.");
                }

                // A null Final counts as empty and is trimmed, so " 1234 " passes.
                string sFinal = (Cartao.Final ?? string.Empty).Trim();
                //
                if (Cartao.Conta_Bancaria_ID == int.MinValue)
                {
                    return new MensagemInformativa_Exception("Informe a conta corrente do cartão.");
                }
                if (sFinal.Length != cntTamanho_Final || !sFinal.All(char.IsDigit))
                {
                    return new MensagemInformativa_Exception($"Informe os {cntTamanho_Final} últimos dígitos do cartão. Hoje tem \"{sFinal}\".");
                }

                // Dia vazio é válido: esses campos são opcionais.
                Exception? Erro = _Validar_Dia("dia de fechamento", Cartao.Dia_Fechamento);
                // ??= keeps the first error and skips the later checks. For example, a closing day
                // of 0 is reported even when the due day is 40.
                Erro ??= _Validar_Dia("dia de vencimento", Cartao.Dia_Vencimento);
                Erro ??= _Validar_Dia("melhor dia de compra", Cartao.Melhor_Dia_Compra);
                if (Erro != null)
                {
                    return Erro;
                }
                //
                if (Cartao.Limite < 0)
                {
                    return new MensagemInformativa_Exception("O limite não pode ser negativo. Deixe zerado se o cartão não tiver limite informado.");
                }
                //
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// int.MinValue returns null, 0 or 32 returns an error, and 1 through 31 pass.
        /// </summary>
        private static Exception? _Validar_Dia(string sCampo, int iDia)
        {
            // int.MinValue é o dia não informado.
            if (iDia == int.MinValue)
            {
                return null;
            }
            if (iDia < 1 || iDia > cntDia_Maximo)
            {
                return new MensagemInformativa_Exception($"O {sCampo} precisa estar entre 1 e {cntDia_Maximo}. Hoje está {iDia}.");
            }
            return null;
        }

        /// <summary>
        /// Grava e devolve null se deu certo. Falha de constraint vira MensagemInformativa.
        /// </summary>
        public Exception? Gravar(string sFonte)
        {
            try
            {
                // Reset first, so any failure below leaves Gravou false.
                Gravou = false;
                if (myConexao is null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para gravar o cartão.");
                }
                //
                Exception? Erro = Validar();
                if (Erro != null)
                {
                    return Erro;
                }
                //
                Cartao.Conexao = myConexao;
                //
                var objParametros = new clsCALTARIX_Evento_Params_Simples(sFonte, "");
                bool bConn_Aberta = false;
                try
                {
                    myConexao.Transacao_Begin();
                    bConn_Aberta = true;
                    //
                    bool bSucesso;
                    // Inserir gives no result, so reaching the next line counts as success.
                    // Atualizar returns a bool, and false still commits but leaves Gravou false.
                    if (Inclusao)
                    {
                        Cartao.Inserir(objParametros);
                        bSucesso = true;
                    }
                    else
                    {
                        bSucesso = Cartao.Atualizar(objParametros);
                    }
                    //
                    myConexao.Transacao_Commit(false);
                    bConn_Aberta = false;
                    // After the commit, a new card becomes an existing one, so a second Gravar
                    // updates instead of inserting again.
                    Inclusao     = false;
                    Gravou       = bSucesso;
                }
                catch
                {
                    // Aqui só desfazemos a transação.
                    if (bConn_Aberta)
                    {
                        myConexao.Transacao_Rollback();
                    }
                    throw;
                }
                //
                return null;
            }
            catch (Exception ex)
            {
                // Returns the readable message when a known database error is found, and the
                // original exception otherwise.
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
        }

        /// <summary>
        /// Exclui o cartão e devolve null se deu certo. Usa o ID que Carregar ou Gravar
        /// já preencheram no mesmo objeto.
        /// </summary>
        public Exception? Excluir(string sFonte)
        {
            try
            {
                if (myConexao is null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para excluir o cartão.");
                }
                // Inclusao true means the card was never saved, so there is nothing to delete.
                if (Cartao is null || Inclusao)
                {
                    return new MensagemInformativa_Exception("Não há cartão gravado em edição.");
                }
                //
                Cartao.Conexao = myConexao;
                //
                var objParametros = new clsCALTARIX_Evento_Params_Simples(sFonte, "");
                bool bConn_Aberta = false;
                try
                {
                    myConexao.Transacao_Begin();
                    bConn_Aberta = true;
                    //
                    Cartao.Excluir(objParametros);
                    //
                    myConexao.Transacao_Commit(false);
                    bConn_Aberta = false;
                }
                catch
                {
                    // Aqui só desfazemos a transação.
                    if (bConn_Aberta)
                    {
                        myConexao.Transacao_Rollback();
                    }
                    throw;
                }
                //
                Cartao   = null;
                Gravou   = false;
                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
        }

        /// <summary>
        /// Procura um SqlException na exceção e troca o código por uma frase que a pessoa
        /// entende.
        /// </summary>
        private Exception? _Traduzir_Erro_Banco(Exception ex)
        {
            // Looks at the exception itself and then one level of InnerException, not deeper.
            SqlException? SqlEx = ex as SqlException;
            if (SqlEx is null && ex != null)
            {
                // O original pode vir na InnerException.
                SqlEx = ex.InnerException as SqlException;
            }
            //
            if (SqlEx is null)
            {
                return null;
            }
            //
            if (SqlEx.Number == cntErro_Unico_Constraint || SqlEx.Number == cntErro_Unico_Indice)
            {
                return new MensagemInformativa_Exception(
                    "Esta conta já tem um cartão com o final " + Cartao?.Final + ". Abra o cartão existente em vez de criar outro.");
            }
            if (SqlEx.Number == cntErro_FK)
            {
                return new MensagemInformativa_Exception(
                    "O banco recusou a gravação porque a conta, o titular ou a bandeira não existem mais. Atualize os campos e tente de novo.");
            }
            //
            return null;
        }
    }
}
