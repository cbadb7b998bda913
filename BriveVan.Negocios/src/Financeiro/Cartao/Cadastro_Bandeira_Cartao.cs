/*
 * Manages the editing sheet for a card brand: creates or loads one record, checks its text fields,
 * and saves or deletes it inside a transaction on the shared connection. Novo or Carregar set
 * Bandeira and Inclusao, and Gravar and Excluir rely on both to choose the database action.
 * Validar checks that a name is present and then checks each text field against its size limit
 * through a single helper, stopping at the first field that fails. Database failures go through a
 * translator that passes stored-procedure rule messages through unchanged and turns constraint
 * conflicts into a fixed message. The class also exposes a static table of NFe brand codes with
 * their descriptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Cartao
{
    /// <summary>
    /// Negócios do cadastro de Bandeiras de Cartão: ficha com
    /// Novo/Carregar/Validar/Gravar/Excluir; validação de campos em .NET
    /// antes da transação.
    /// </summary>
    public class Cadastro_Bandeira_Cartao
        : ClasseBaseConexao
    {
        /// <summary>
        /// The brand under edit. It is null before Novo or Carregar and after a successful Excluir.
        /// </summary>
        public clsBandeira_Cartao Bandeira { get; private set; }
        /// <summary>
        /// True while the brand exists only in memory. Gravar inserts when it is true and updates
        /// otherwise, and Excluir refuses while it is true.
        /// </summary>
        public bool Inclusao { get; private set; }
        /// <summary>Indica se a última chamada de Gravar realmente gravou algo (insert ou update).</summary>
        public bool Gravou { get; private set; }

        /// <summary>
        /// 50000 is the error number SQL Server gives a RAISERROR raised with a message text. The
        /// translator passes that message through to the user.
        /// </summary>
        private const Int32 cntErro_Regra_SP = 50000;
        /// <summary>
        /// SQL Server error number for a constraint conflict, such as a foreign key that blocks a
        /// delete.
        /// </summary>
        private const Int32 cntErro_FK = 547;
        /// <summary>
        /// Size limits for each text field, counted after the spaces at both ends are trimmed.
        /// </summary>
        private const Int32 cntTamanho_Descricao = 120;
        private const Int32 cntTamanho_CNPJ = 20;
        private const Int32 cntTamanho_Telefone = 20;
        private const Int32 cntTamanho_Site = 50;
        private const Int32 cntTamanho_Email = 50;

        public Cadastro_Bandeira_Cartao(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public Cadastro_Bandeira_Cartao(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public Cadastro_Bandeira_Cartao(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>Nova bandeira em memória.</summary>
        public Exception Novo()
        {
            try
            {
                // Built with the connection as it is now, which may be null. Gravar and Excluir
                // assign the connection again before any database call.
                this.Bandeira = new clsBandeira_Cartao(this.mySessao, this.myConexao);
                this.Inclusao = true;
                this.Gravou = false;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>Carrega uma bandeira pelo código.</summary>
        public Exception Carregar(string sID)
        {
            try
            {
                // Loading needs an open connection. Without one, the method returns a message
                // instead of calling Carregar.
                if (this.myConexao == null || this.myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar a bandeira.");

                // The brand code is a string key. The record is loaded into a fresh object and
                // kept only if Carregar finds it, so a miss leaves the current sheet untouched.
                clsBandeira_Cartao objBandeira = new clsBandeira_Cartao(this.mySessao, this.myConexao);

                objBandeira.ID = sID;

                if (objBandeira.Carregar() == false)
                    return new MensagemInformativa_Exception("A bandeira não foi localizada. Pode ter sido excluída por outro usuário. Atualize a lista e abra de novo.");

                this.Bandeira = objBandeira;
                // A loaded brand is treated as saved, so the next Gravar updates it.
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
        /// transação: nome obrigatório e tamanho máximo de cada texto,
        /// contado sem os espaços das pontas. CNPJ/telefone/site/e-mail
        /// podem ficar vazios.
        /// </summary>
        public Exception Validar()
        {
            try
            {
                if (this.Bandeira == null)
                    return new MensagemInformativa_Exception("Não há bandeira em edição.");

                // Null, empty and whitespace-only names are rejected before any length check.
                if (string.IsNullOrWhiteSpace(this.Bandeira.Descricao))
                    return new MensagemInformativa_Exception("Informe o nome da bandeira.");

                // Each later check runs only while no error has been found, so just the first
                // oversized field is reported. The order is name, CNPJ, phone, site, e-mail.
                Exception exErroCampo = _Validar_Tamanho("O nome da bandeira", this.Bandeira.Descricao, cntTamanho_Descricao);

                if (exErroCampo == null)
                    exErroCampo = _Validar_Tamanho("O CNPJ", this.Bandeira.CNPJ, cntTamanho_CNPJ);

                if (exErroCampo == null)
                    exErroCampo = _Validar_Tamanho("O telefone", this.Bandeira.Telefone, cntTamanho_Telefone);

                if (exErroCampo == null)
                    exErroCampo = _Validar_Tamanho("O site", this.Bandeira.Site, cntTamanho_Site);

                if (exErroCampo == null)
                    exErroCampo = _Validar_Tamanho("O e-mail", this.Bandeira.Email, cntTamanho_Email);

                // Null when every field fits, otherwise the message for the first field that is
                // too long.
                return exErroCampo;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Counts the trimmed length without changing the value. For example "  Visa  " counts 4,
        /// and null counts 0, which always passes. Returns a message naming the field, its limit
        /// and the current length, or null when the value fits.
        /// </summary>
        private static Exception _Validar_Tamanho(string sCampo, string sValor, Int32 iTamanho)
        {
            Int32 iComprimento = (sValor ?? string.Empty).Trim().Length;

            if (iComprimento > iTamanho)
                return new MensagemInformativa_Exception(string.Format("{0} pode ter no máximo {1} caracteres. Hoje tem {2}.", sCampo, iTamanho, iComprimento));

            return null;
        }

        /// <summary>
        /// Grava (insert ou update) na transação explícita: a transação é
        /// iniciada aqui, confirmada no sucesso e desfeita no erro.
        /// </summary>
        public Exception Gravar(string sFonte)
        {
            try
            {
                // Cleared before any check, so every early return leaves Gravou false.
                this.Gravou = false;

                if (this.myConexao == null || this.myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para gravar a bandeira.");

                // Field checks run before the transaction is opened. A validation failure touches
                // neither the database nor the transaction.
                Exception exErroValidacao = this.Validar();

                if (exErroValidacao != null)
                    return exErroValidacao;

                // Ties the brand to the connection on which the transaction below is begun.
                this.Bandeira.Conexao = this.myConexao;

                clsCALTARIX_Evento_Params_Simples objParamsEvento = new clsCALTARIX_Evento_Params_Simples(sFonte, "");

                // Set only after Begin succeeds and cleared right after Commit, so the catch rolls
                // back exactly when a transaction is open.
                Boolean bTransacaoIniciada = false;

                try
                {
                    this.myConexao.Transacao_Begin();
                    bTransacaoIniciada = true;

                    Boolean bGravou;

                    // An insert always counts as written. An update keeps Atualizar's answer,
                    // which can leave Gravou false.
                    if (this.Inclusao == true)
                    {
                        this.Bandeira.Inserir(objParamsEvento);
                        bGravou = true;
                    }
                    else
                        bGravou = this.Bandeira.Atualizar(objParamsEvento);

                    this.myConexao.Transacao_Commit(false);
                    bTransacaoIniciada = false;

                    // Switching to edit mode after the commit keeps a second Gravar from inserting
                    // the same brand twice.
                    this.Inclusao = false;
                    this.Gravou = bGravou;
                }
                catch
                {
                    // The rollback runs before the rethrow so the outer catch translates the error
                    // only after the transaction has been undone.
                    if (bTransacaoIniciada)
                        this.myConexao.Transacao_Rollback();

                    throw;
                }

                return null;
            }
            catch (Exception ex)
            {
                // Returns the translated message when there is one, otherwise the exception as
                // caught.
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
        }

        /// <summary>
        /// Exclui a bandeira carregada. Proteção antes da exclusão:
        /// Verificar_Uso() — em uso não exclui e a mensagem amigável
        /// evita o erro de FK do banco.
        /// </summary>
        public Exception Excluir(string sFonte)
        {
            try
            {
                if (this.myConexao == null || this.myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para excluir a bandeira.");

                // A sheet that was never saved has nothing in the database to delete.
                if (this.Bandeira == null || this.Inclusao == true)
                    return new MensagemInformativa_Exception("Não há bandeira gravada em edição.");

                this.Bandeira.Conexao = this.myConexao;

                Int32 iUsos = 0;

                // Adds the Quantidade of every row from the usage query. Any positive total blocks
                // the delete, and an empty result counts as 0.
                using (DataTable objTabelaUsos = this.Bandeira.Verificar_Uso())
                {
                    foreach (DataRow objLinha in objTabelaUsos.Rows)
                        iUsos += Convert.ToInt32(objLinha["Quantidade"]);
                }

                // {0:N0} formats the total with the current culture's thousands separator, for
                // example 1234 as "1,234" or "1.234".
                if (iUsos > 0)
                    return new MensagemInformativa_Exception(string.Format("Esta bandeira já foi usada em {0:N0} registro(s) e não pode ser excluída.", iUsos));

                clsCALTARIX_Evento_Params_Simples objParamsEvento = new clsCALTARIX_Evento_Params_Simples(sFonte, "");

                Boolean bTransacaoIniciada = false;

                try
                {
                    // The usage check ran outside this transaction. A reference created in between
                    // fails the delete with 547, and that reaches the user as the translated
                    // message.
                    this.myConexao.Transacao_Begin();
                    bTransacaoIniciada = true;

                    this.Bandeira.Excluir(objParamsEvento);

                    this.myConexao.Transacao_Commit(false);
                    bTransacaoIniciada = false;
                }
                catch
                {
                    if (bTransacaoIniciada)
                        this.myConexao.Transacao_Rollback();

                    throw;
                }

                // Clears the sheet after the commit, so later calls need Novo or Carregar first.
                this.Bandeira = null;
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
        /// de regra (mensagem do banco repassada); 547 = FK. Devolve null
        /// se não reconhecer — quem chama mostra a exceção original.
        /// </summary>
        private static Exception _Traduzir_Erro_Banco(Exception ex)
        {
            // Accepts the SqlException directly or one level down as InnerException. Nothing
            // deeper is inspected.
            SqlException objSql = ex as SqlException;

            if (objSql == null && ex != null)
                objSql = ex.InnerException as SqlException;

            if (objSql == null)
                return null;

            // A RAISERROR from a stored-procedure rule reaches the user with the database's own
            // text.
            if (objSql.Number == cntErro_Regra_SP)
                return new MensagemInformativa_Exception(objSql.Message);

            // The constraint conflict message mentions deletion even when the error came from
            // Gravar.
            if (objSql.Number == cntErro_FK)
                return new MensagemInformativa_Exception("O banco recusou a exclusão porque a bandeira está em uso. Atualize a lista e tente de novo.");

            return null;
        }

        /// <summary>
        /// Códigos da NFe para a bandeira da operadora de cartão de crédito
        /// e/ou débito, com a descrição de cada um.
        /// </summary>
        public static readonly IReadOnlyList<KeyValuePair<string, string>> Codigos_NFe =
        new List<KeyValuePair<string, string>>
        {
            new KeyValuePair<string, string>("01", "Visa"),
            new KeyValuePair<string, string>("02", "Mastercard"),
            new KeyValuePair<string, string>("03", "American Express"),
            new KeyValuePair<string, string>("04", "Sorocred"),
            new KeyValuePair<string, string>("05", "Diners Club"),
            new KeyValuePair<string, string>("06", "Elo"),
            new KeyValuePair<string, string>("07", "Hipercard"),
            new KeyValuePair<string, string>("08", "Aura"),
            new KeyValuePair<string, string>("09", "Cabal"),
            new KeyValuePair<string, string>("10", "Alelo"),
            new KeyValuePair<string, string>("11", "Banes Card"),
            new KeyValuePair<string, string>("12", "CalCard"),
            new KeyValuePair<string, string>("13", "Credz"),
            new KeyValuePair<string, string>("14", "Discover"),
            new KeyValuePair<string, string>("15", "GoodCard"),
            new KeyValuePair<string, string>("16", "GreenCard"),
            new KeyValuePair<string, string>("17", "Hiper"),
            new KeyValuePair<string, string>("18", "JCB"),
            new KeyValuePair<string, string>("19", "Mais"),
            new KeyValuePair<string, string>("20", "MaxVan"),
            new KeyValuePair<string, string>("21", "Policard"),
            new KeyValuePair<string, string>("22", "RedeCompras"),
            new KeyValuePair<string, string>("23", "Sodexo"),
            new KeyValuePair<string, string>("24", "ValeCard"),
            new KeyValuePair<string, string>("25", "Verocheque"),
            new KeyValuePair<string, string>("26", "VR"),
            new KeyValuePair<string, string>("27", "Ticket"),
            new KeyValuePair<string, string>("99", "Outros"),
        };
    }
}
