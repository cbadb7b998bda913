/*
 * Keeps one card administrator record in memory as an editing sheet and takes it through create,
 * load, validate, save and delete against the database. Novo or Carregar must run first, because
 * they set Administradora and Inclusao, and Gravar and Excluir read those to choose insert, update
 * or delete. Gravar runs Validar before it opens a transaction on the shared connection. Gravar
 * and Excluir both wrap the entity call in begin/commit and roll back on any exception. Novo,
 * Carregar, Validar, Gravar and Excluir never throw: they return null on success, a
 * MensagemInformativa_Exception for a refusal shown to the user, or the caught exception, with SQL
 * constraint errors translated first.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Cartao
{
    /// <summary>
    /// Negócios do cadastro de Administradoras de Cartão: ficha com
    /// Novo/Carregar/Validar/Gravar/Excluir; validação de campos em .NET
    /// antes da transação.
    /// </summary>
    public class Cadastro_Administradora_Cartao
        : ClasseBaseConexao
    {
        /// <summary>
        /// The entity under edit. It is null before Novo or Carregar and again after a successful
        /// Excluir, and every later call first checks it for null.
        /// </summary>
        public clsAdministradora_Cartao Administradora { get; private set; }
        /// <summary>
        /// True while the entity exists only in memory. Gravar uses it to choose Inserir over
        /// Atualizar, and Excluir refuses while it is true.
        /// </summary>
        public bool Inclusao { get; private set; }
        /// <summary>Indica se a última chamada de Gravar realmente gravou algo (insert ou update).</summary>
        public bool Gravou { get; private set; }

        /// <summary>
        /// SQL Server error number for a constraint conflict, such as a foreign key that blocks a
        /// delete or update.
        /// </summary>
        private const Int32 cntErro_FK = 547;
        private const Int32 cntTamanho_Razao_Social = 60;
        private const Int32 cntTamanho_Fantasia = 30;
        private const Int32 cntTamanho_CNPJ = 14;

        public Cadastro_Administradora_Cartao(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public Cadastro_Administradora_Cartao(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public Cadastro_Administradora_Cartao(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>Nova administradora em memória.</summary>
        public Exception Novo()
        {
            try
            {
                // The entity takes the connection as it is now, which may be null or closed.
                // Gravar and Excluir assign the connection again before they touch the database.
                this.Administradora = new clsAdministradora_Cartao(this.mySessao, this.myConexao);
                this.Inclusao = true;
                this.Gravou = false;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>Carrega uma administradora pelo ID.</summary>
        public Exception Carregar(Int32 iID)
        {
            try
            {
                // Loading reads the database, so an absent or closed connection is refused with a
                // message instead of failing inside Carregar.
                if (this.myConexao == null || this.myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar a administradora.");

                // The record is loaded into a fresh object and only swapped in on success. A
                // failed load therefore keeps the previous entity and its Inclusao state.
                clsAdministradora_Cartao objAdministradora = new clsAdministradora_Cartao(this.mySessao, this.myConexao);

                objAdministradora.ID = iID;

                if (objAdministradora.Carregar() == false)
                    return new MensagemInformativa_Exception("A administradora não foi localizada. Pode ter sido excluída por outro usuário. Atualize a lista e abra de novo.");

                // A loaded record counts as already saved, so the next Gravar updates it and
                // Excluir is allowed.
                this.Administradora = objAdministradora;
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
        /// Validações de campos da ficha, em .NET, antes de entrar na
        /// transação. O CNPJ é normalizado (pontuação e espaços removidos,
        /// maiúsculo) antes da contagem; vazio é válido.
        /// </summary>
        public Exception Validar()
        {
            try
            {
                if (this.Administradora == null)
                    return new MensagemInformativa_Exception("Não há administradora em edição.");

                // Name fields are trimmed only for counting. The entity keeps its original values,
                // spaces included.
                string sFantasia = (this.Administradora.Fantasia ?? string.Empty).Trim();
                string sRazao = (this.Administradora.Razao_Social ?? string.Empty).Trim();
                // Removes every character that is not an ASCII letter or digit, then upper-cases
                // the rest. For example "12.345.678/0001-90" becomes "12345678000190", which is 14
                // characters and passes; null becomes an empty string.
                string sCNPJ = System.Text.RegularExpressions.Regex.Replace(this.Administradora.CNPJ ?? string.Empty, "[^0-9A-Za-z]", string.Empty).ToUpper();

                // Checks run in a fixed order and stop at the first failure. With both names
                // empty, only the trade name message is returned.
                if (sFantasia.Length == 0)
                    return new MensagemInformativa_Exception("Informe o nome fantasia.");

                if (sRazao.Length == 0)
                    return new MensagemInformativa_Exception("Informe a razão social.");

                if (sFantasia.Length > cntTamanho_Fantasia)
                    return new MensagemInformativa_Exception(string.Format("O nome fantasia pode ter no máximo {0} caracteres. Hoje tem {1}.", cntTamanho_Fantasia, sFantasia.Length));

                if (sRazao.Length > cntTamanho_Razao_Social)
                    return new MensagemInformativa_Exception(string.Format("A razão social pode ter no máximo {0} caracteres. Hoje tem {1}.", cntTamanho_Razao_Social, sRazao.Length));

                // The length must be exactly 14 or 0. "1234567800019" (13 characters) is rejected
                // with "Hoje tem 13".
                if (sCNPJ.Length != 0 && sCNPJ.Length != cntTamanho_CNPJ)
                    return new MensagemInformativa_Exception(string.Format("O CNPJ precisa ter {0} caracteres ou ficar vazio. Hoje tem {1}.", cntTamanho_CNPJ, sCNPJ.Length));

                // The normalized CNPJ is written back to the entity only after every check passes,
                // so what gets saved is always digits and letters only.
                this.Administradora.CNPJ = sCNPJ;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Grava (insert ou update) na transação explícita: a transação é
        /// iniciada aqui, confirmada no sucesso e desfeita no erro.
        /// </summary>
        public Exception Gravar(string sFonte)
        {
            try
            {
                // Reset first, so any early return or failure leaves Gravou false for the caller.
                this.Gravou = false;

                if (this.myConexao == null || this.myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para gravar a administradora.");

                // Validation runs before the transaction, so a field error never opens or rolls
                // back a transaction. It also writes the normalized CNPJ back before Inserir or
                // Atualizar.
                Exception exErroValidacao = this.Validar();

                if (exErroValidacao != null)
                    return exErroValidacao;

                // Ties the entity to this connection, the one that holds the transaction begun
                // below.
                this.Administradora.Conexao = this.myConexao;

                clsCALTARIX_Evento_Params_Simples objParamsEvento = new clsCALTARIX_Evento_Params_Simples(sFonte, "");

                // Tracks whether a rollback is owed. It becomes true only after Begin succeeds and
                // false right after Commit, so the catch never rolls back a transaction that
                // failed to start or one already committed.
                Boolean bTransacaoIniciada = false;

                try
                {
                    this.myConexao.Transacao_Begin();
                    bTransacaoIniciada = true;

                    Boolean bGravou;

                    // An insert always counts as written. An update takes Atualizar's result, so
                    // Gravou can end false when the update reports nothing written.
                    if (this.Inclusao == true)
                    {
                        this.Administradora.Inserir(objParamsEvento);
                        bGravou = true;
                    }
                    else
                        bGravou = this.Administradora.Atualizar(objParamsEvento);

                    // Inclusao and Gravou change only after the commit succeeds. A failure leaves
                    // the sheet in its previous mode.
                    this.myConexao.Transacao_Commit(false);
                    bTransacaoIniciada = false;

                    // After a committed insert the sheet switches to edit mode, so a second Gravar
                    // updates instead of inserting the record again.
                    this.Inclusao = false;
                    this.Gravou = bGravou;
                }
                catch
                {
                    // The exception is rethrown after the rollback so the outer catch can
                    // translate it into a message.
                    if (bTransacaoIniciada)
                        this.myConexao.Transacao_Rollback();

                    throw;
                }

                return null;
            }
            catch (Exception ex)
            {
                // Falls back to the original exception when the translator does not recognize it.
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
        }

        /// <summary>
        /// Exclui a administradora carregada. Proteção antes da exclusão:
        /// Verificar_Uso() — em uso não exclui.
        /// </summary>
        public Exception Excluir(string sFonte)
        {
            try
            {
                if (this.myConexao == null || this.myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para excluir a administradora.");

                // Only a record that exists in the database can be deleted. A sheet still in
                // insert mode is refused.
                if (this.Administradora == null || this.Inclusao == true)
                    return new MensagemInformativa_Exception("Não há administradora gravada em edição.");

                // Ties the entity to this connection for both the usage query and the delete.
                this.Administradora.Conexao = this.myConexao;

                Int32 iUsos = 0;

                // Adds up the Quantidade column over every row the usage query returns. For
                // example, rows with 3 and 2 give 5, and the delete is refused with "5
                // registro(s)". An empty table gives 0 and the delete goes on.
                using (DataTable objTabelaUsos = this.Administradora.Verificar_Uso())
                {
                    foreach (DataRow objLinha in objTabelaUsos.Rows)
                        iUsos += Convert.ToInt32(objLinha["Quantidade"]);
                }

                // The usage count is checked before the transaction. A reference added between
                // this check and the delete can still surface as error 547, which the translator
                // turns into a message.
                if (iUsos > 0)
                    return new MensagemInformativa_Exception(string.Format("Esta administradora já foi usada em {0:N0} registro(s) e não pode ser excluída.", iUsos));

                clsCALTARIX_Evento_Params_Simples objParamsEvento = new clsCALTARIX_Evento_Params_Simples(sFonte, "");

                Boolean bTransacaoIniciada = false;

                try
                {
                    this.myConexao.Transacao_Begin();
                    bTransacaoIniciada = true;

                    this.Administradora.Excluir(objParamsEvento);

                    this.myConexao.Transacao_Commit(false);
                    bTransacaoIniciada = false;
                }
                catch
                {
                    if (bTransacaoIniciada)
                        this.myConexao.Transacao_Rollback();

                    throw;
                }

                // Once the delete is committed the sheet is cleared, so a new Excluir or Gravar is
                // refused until Novo or Carregar runs again.
                this.Administradora = null;
                this.Gravou = false;

                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
        }

        /// <summary>Traduz FK 547 em mensagem em português; devolve null
        /// se não reconhecer — quem chama mostra a exceção original.</summary>
        private static Exception _Traduzir_Erro_Banco(Exception ex)
        {
            // Looks at the exception itself and then one level of InnerException, no deeper.
            // Anything that is not a SqlException returns null.
            SqlException objSql = ex as SqlException;

            if (objSql == null && ex != null)
                objSql = ex.InnerException as SqlException;

            if (objSql == null)
                return null;

            // Only constraint conflicts are translated here, and the message names a delete even
            // when Gravar hit the error. Any other SQL error returns null.
            if (objSql.Number == cntErro_FK)
                return new MensagemInformativa_Exception("O banco recusou a exclusão porque a administradora está em uso. Atualize a lista e tente de novo.");

            return null;
        }
    }
}
