/*
 * Manages the editing sheet for a title portfolio: creates or loads one record, checks its fields
 * and business rules, and saves or deletes it inside a transaction on the shared connection. Novo
 * or Carregar set Carteira and Inclusao, and Gravar and Excluir use both. Validar checks the name,
 * color and cash-flow day offset, then adds the blocking rules from Divergencias, which is public
 * and static so it can run on a portfolio with no sheet around it. Failures come back as returned
 * exceptions; stored-procedure rule errors and constraint conflicts from the database are turned
 * into messages first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Carteira
{
    /// <summary>
    /// Negócios do cadastro de carteiras de títulos: ficha com
    /// Novo/Carregar/Validar/Gravar/Excluir.
    /// </summary>
    public class Cadastro_Carteira_Titulo
        : ClasseBaseConexao
    {
        /// <summary>
        /// The portfolio under edit. It is null until Novo or Carregar runs and again after a
        /// successful Excluir.
        /// </summary>
        public clsCarteira_Titulo Carteira { get; private set; }
        /// <summary>
        /// True while the portfolio exists only in memory. It decides insert versus update in
        /// Gravar and blocks Excluir.
        /// </summary>
        public bool Inclusao { get; private set; }
        /// <summary>Indica se a última chamada de Gravar realmente gravou algo (insert ou update).</summary>
        public bool Gravou { get; private set; }

        /// <summary>
        /// 50000 is SQL Server's error number for RAISERROR with a message text. Its message is
        /// shown to the user unchanged.
        /// </summary>
        private const Int32 cntErro_Regra_SP = 50000;
        /// <summary>
        /// SQL Server error number for a constraint conflict, for example a foreign key.
        /// </summary>
        private const Int32 cntErro_FK = 547;

        /// <summary>Limite, em dias, do ajuste de vencimento no fluxo de caixa.</summary>
        private const Int32 cntDias_Fluxo_Limite = 365;

        public Cadastro_Carteira_Titulo(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public Cadastro_Carteira_Titulo(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public Cadastro_Carteira_Titulo(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>Nova carteira em memória.</summary>
        public Exception Novo()
        {
            try
            {
                // Uses the connection as it is at this moment. Gravar and Excluir assign the
                // connection again before the database is touched.
                this.Carteira = new clsCarteira_Titulo(mySessao, myConexao);
                this.Inclusao = true;
                this.Gravou = false;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>Carrega uma carteira existente.</summary>
        public Exception Carregar(string sID)
        {
            try
            {
                if (this.myConexao == null || this.myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar a carteira.");

                clsCarteira_Titulo objCarteira = new clsCarteira_Titulo(this.mySessao, this.myConexao);

                objCarteira.ID = sID;

                // This load goes through Carregar_Cadastro. The object replaces Carteira only when
                // the load succeeds, so a miss keeps the current sheet.
                if (objCarteira.Carregar_Cadastro() == false)
                    return new MensagemInformativa_Exception("A carteira não foi localizada. Pode ter sido excluída por outro usuário. Atualize a lista e abra de novo.");

                this.Carteira = objCarteira;
                this.Inclusao = false;
                this.Gravou = false;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Divergências de negócio da carteira: a financeira só vale
        /// para carteira de títulos descontados.
        /// Retorna a lista de mensagens de erro bloqueante; vazia = OK. Usado
        /// por Validar().
        /// </summary>
        public static List<string> Divergencias(clsCarteira_Titulo objCarteira)
        {
            List<string> objDivergencias = new List<string>();

            // Flags a financial company set on a portfolio that is not marked as discounted. For
            // example Financeira_ID filled with Descontados false adds one message, and a blank or
            // whitespace Financeira_ID adds none. The argument must not be null.
            if (string.IsNullOrWhiteSpace(objCarteira.Financeira_ID) == false && objCarteira.Descontados == false)
                objDivergencias.Add("A financeira só vale para carteira de títulos descontados. Marque \"Carteira de títulos descontados\" ou tire a financeira.");

            return objDivergencias;
        }

        /// <summary>
        /// Validações de todos os campos da ficha. Nome com no máximo 40
        /// caracteres, cor não negativa, dias somados ao vencimento no fluxo
        /// limitados a ±365 e as divergências de negócio de Divergencias().
        /// </summary>
        public Exception Validar()
        {
            try
            {
                if (this.Carteira == null)
                    return new MensagemInformativa_Exception("Não há carteira em edição.");

                if (string.IsNullOrWhiteSpace(this.Carteira.Nome))
                    return new MensagemInformativa_Exception("Informe o nome.");

                // The limit of 40 applies to the trimmed name. The stored value keeps its spaces.
                if (this.Carteira.Nome.Trim().Length > 40)
                    return new MensagemInformativa_Exception("O nome pode ter no máximo 40 caracteres.");

                // Only negative values are rejected here. Zero and any positive value pass.
                if (this.Carteira.Cor_Win32 < 0)
                    return new MensagemInformativa_Exception("A cor escolhida não é válida. Escolha outra ou marque \"Sem cor\".");

                // Accepts -365 through 365, so 366 or -366 is refused. Math.Abs throws
                // OverflowException for Int32.MinValue, and the catch below returns it.
                if (Math.Abs(this.Carteira.Dias_Fluxo) > cntDias_Fluxo_Limite)
                    return new MensagemInformativa_Exception(string.Format("Os dias somados ao vencimento no fluxo precisam ficar entre -{0} e {1}.", cntDias_Fluxo_Limite, cntDias_Fluxo_Limite));

                List<string> objDivergencias = Divergencias(this.Carteira);

                // Every rule message is reported at once, separated by a blank line.
                if (objDivergencias.Count > 0)
                    return new MensagemInformativa_Exception(string.Join(Environment.NewLine + Environment.NewLine, objDivergencias));

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Grava (insert ou update) em transação explícita, desfeita no erro.
        /// Valida os campos antes de abrir a transação.
        /// </summary>
        public Exception Gravar(string sFonte)
        {
            try
            {
                // Cleared first, so any return before a successful commit leaves Gravou false.
                this.Gravou = false;

                if (this.myConexao == null || this.myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para gravar a carteira.");

                // Validation, business rules included, runs before the transaction is begun.
                Exception exErroValidacao = this.Validar();

                if (exErroValidacao != null)
                    return exErroValidacao;

                // Ties the portfolio to the connection that the transaction below runs on.
                this.Carteira.Conexao = this.myConexao;

                clsCALTARIX_Evento_Params_Simples objParamsEvento = new clsCALTARIX_Evento_Params_Simples(sFonte, "");

                // True only between a successful Begin and the Commit, so the catch rolls back
                // only an open transaction.
                Boolean bTransacaoIniciada = false;

                try
                {
                    this.myConexao.Transacao_Begin();
                    bTransacaoIniciada = true;

                    Boolean bGravou;

                    // Inserting always counts as written. Updating keeps Atualizar's answer, so
                    // Gravou can stay false.
                    if (this.Inclusao == true)
                    {
                        this.Carteira.Inserir(objParamsEvento);
                        bGravou = true;
                    }
                    else
                        bGravou = this.Carteira.Atualizar(objParamsEvento);

                    this.myConexao.Transacao_Commit(false);
                    bTransacaoIniciada = false;

                    // After the commit the sheet is in edit mode, so saving again updates instead
                    // of inserting a duplicate.
                    this.Inclusao = false;
                    this.Gravou = bGravou;
                }
                catch
                {
                    if (bTransacaoIniciada)
                        this.myConexao.Transacao_Rollback();

                    throw;
                }

                return null;
            }
            catch (Exception ex)
            {
                // Returns the translated message when the error is recognized, otherwise the
                // original exception.
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
        }

        /// <summary>
        /// Exclui a carteira carregada. Antes conta os usos com
        /// Verificar_Uso() e, se houver qualquer uso, recusa com mensagem em
        /// português.
        /// </summary>
        public Exception Excluir(string sFonte)
        {
            try
            {
                if (this.myConexao == null || this.myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para excluir a carteira.");

                // Only a saved portfolio can be deleted. A sheet still in insert mode is refused.
                if (this.Carteira == null || this.Inclusao == true)
                    return new MensagemInformativa_Exception("Não há carteira gravada em edição.");

                this.Carteira.Conexao = this.myConexao;

                Int32 iUsos = 0;

                // Sums the Quantidade of every row returned by the usage query. A total above 0
                // blocks the delete and names the kinds of records that can hold a reference.
                using (DataTable objTabelaUsos = this.Carteira.Verificar_Uso())
                {
                    foreach (DataRow objLinha in objTabelaUsos.Rows)
                        iUsos += Convert.ToInt32(objLinha["Quantidade"]);
                }

                if (iUsos > 0)
                    return new MensagemInformativa_Exception(string.Format("Esta carteira já foi usada em {0:N0} registro(s) (títulos, modelos de título, modelos fiscais ou pedidos de compra) e não pode ser excluída.", iUsos));

                clsCALTARIX_Evento_Params_Simples objParamsEvento = new clsCALTARIX_Evento_Params_Simples(sFonte, "");

                Boolean bTransacaoIniciada = false;

                try
                {
                    // The usage count was taken before this transaction. A reference added in
                    // between makes the delete fail with 547, which is translated below.
                    this.myConexao.Transacao_Begin();
                    bTransacaoIniciada = true;

                    this.Carteira.Excluir(objParamsEvento);

                    this.myConexao.Transacao_Commit(false);
                    bTransacaoIniciada = false;
                }
                catch
                {
                    if (bTransacaoIniciada)
                        this.myConexao.Transacao_Rollback();

                    throw;
                }

                // Clears the sheet after the commit, so Novo or Carregar must run before the next
                // operation.
                this.Carteira = null;
                this.Gravou = false;

                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
        }

        /// <summary>
        /// Traduz erros conhecidos do banco em SqlException: 50000 = RAISERROR
        /// de regra (mensagem do banco repassada); 547 = FK.
        /// Devolve null se não reconhecer — quem chama mostra a exceção original.
        /// </summary>
        private static Exception _Traduzir_Erro_Banco(Exception ex)
        {
            // Inspects the exception and one level of InnerException only. Any other shape returns
            // null.
            SqlException objSql = ex as SqlException;

            if (objSql == null && ex != null)
                objSql = ex.InnerException as SqlException;

            if (objSql == null)
                return null;

            if (objSql.Number == cntErro_Regra_SP)
                return new MensagemInformativa_Exception(objSql.Message);

            // A constraint conflict can come from either the delete or the save, so this message
            // covers both the portfolio and the chosen financial company.
            if (objSql.Number == cntErro_FK)
                return new MensagemInformativa_Exception("O banco recusou a operação porque a carteira, ou a financeira escolhida, está ligada a outros registros. Atualize a tela e tente de novo.");

            return null;
        }
    }
}
