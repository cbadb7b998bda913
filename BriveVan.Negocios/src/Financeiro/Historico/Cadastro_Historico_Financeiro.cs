using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using Microsoft.Data.SqlClient;

namespace BriveVan.Negocios.Financeiro.Historico
{
    /// <summary>
    /// Public instance methods return errors instead of throwing. MensagemInformativa_Exception
    /// carries text meant for the user.
    /// </summary>
    public class Cadastro_Historico_Financeiro : ClasseBaseConexao
    {
        /// <summary>
        /// Erros da nossa regra na SP. A gente marca com THROW 50000.
        /// A mensagem já vem pronta no SqlException, então devolvo ela como aviso.
        /// </summary>
        private const int cntErro_Regra_SP = 50000;

        /// <summary>
        /// Erro de chave estrangeira. Vira aviso em texto puro pro usuário, nunca a mensagem do banco.
        /// </summary>
        private const int cntErro_FK = 547;

        //Limites de tamanho dos campos.
        private const int cntTamanho_Historico = 255;
        private const int cntTamanho_Complemento = 120;
        private const int cntTamanho_Codigo_Contabil = 10;

        /// <summary>
        /// O histórico que eu estou atendendo agora.
        /// </summary>
        public clsHistorico_Bancario Historico { get; private set; }

        /// <summary>
        /// Histórico novo ainda não gravado?
        /// </summary>
        public bool Inclusao { get; private set; }

        /// <summary>
        /// Última gravação deu certo nesta rodada de tela?
        /// </summary>
        public bool Gravou { get; private set; }

        public Cadastro_Historico_Financeiro(clsSessao objSessao) : base(objSessao) { }
        public Cadastro_Historico_Financeiro(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Cadastro_Historico_Financeiro(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Prepara um histórico novo, ainda não gravado.
        /// </summary>
        public Exception Novo()
        {
            try
            {
                this.Historico = new clsHistorico_Bancario(this.mySessao, this.myConexao);

                // Inclusao makes the next Gravar insert rather than update.
                this.Inclusao = true;
                this.Gravou = false;

                return null;
            }
            catch (Exception objErr)
            {
                return objErr;
            }
        }

        /// <summary>
        /// Pega no banco um histórico pelo ID da grid.
        /// Se a conexão nem abriu ou se o histórico sumiu, vou sair com erro amigável.
        /// </summary>
        public Exception Carregar(string sID)
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar o histórico.");
                }

                // The record is loaded into a local first. Historico, Inclusao and Gravou change
                // only after a successful load, so a failure keeps the current record.
                clsHistorico_Bancario objHistorico = new clsHistorico_Bancario(this.mySessao, this.myConexao);

                objHistorico.ID = sID;

                if (!objHistorico.Carregar())
                {
                    return new MensagemInformativa_Exception("O histórico não foi localizado. Pode ter sido excluído por outro usuário. Atualize a lista e abra de novo.");
                }

                this.Historico = objHistorico;

                this.Inclusao = false;
                this.Gravou = false;

                return null;
            }
            catch (Exception objErr)
            {
                return objErr;
            }
        }

        /// <summary>
        /// Confere se o histórico que eu vou gravar tem todos os requisitos obrigatórios.
        /// </summary>
        public Exception Validar()
        {
            try
            {
                if (this.Historico == null)
                {
                    return new MensagemInformativa_Exception("Não há histórico em edição.");
                }

                // Lengths are measured after Trim, so "  abc  " counts as 3. These copies are only
                // for checking, and Historico keeps the text as typed.
                string sDescricao = (this.Historico.Descricao ?? string.Empty).Trim();
                string sComplemento = (this.Historico.Complemento ?? string.Empty).Trim();
                string sCodigoContabil = (this.Historico.Codigo_Historico_Contabil ?? string.Empty).Trim();

                //Descrição é a única coisa que não pode ficar em branco
                if (sDescricao.Length == 0)
                {
                    // A description made only of spaces also counts as empty.
                    return new MensagemInformativa_Exception("Informe o histórico.");
                }

                //Passando do limite de caracteres.
                if (sDescricao.Length > cntTamanho_Historico)
                {
                    // Example: a 300-character description fails here with "máximo 255 caracteres.
                    // Hoje tem 300."
                    return new MensagemInformativa_Exception(string.Format(
                        "O histórico pode ter no máximo {0} caracteres. Hoje tem {1}.", cntTamanho_Historico, sDescricao.Length));
                }

                if (sComplemento.Length > cntTamanho_Complemento)
                {
                    return new MensagemInformativa_Exception(string.Format(
                        "O complemento pode ter no máximo {0} caracteres. Hoje tem {1}.", cntTamanho_Complemento, sComplemento.Length));
                }

                if (sCodigoContabil.Length > cntTamanho_Codigo_Contabil)
                {
                    return new MensagemInformativa_Exception(string.Format(
                        "O código do histórico contábil pode ter no máximo {0} caracteres. Hoje tem {1}.", cntTamanho_Codigo_Contabil, sCodigoContabil.Length));
                }

                return null;
            }
            catch (Exception objErr)
            {
                return objErr;
            }
        }

        /// <summary>
        /// Avisos sobre fórmulas desconhecidas no histórico e no complemento.
        /// É só aviso: o texto fica como está escrito.
        /// </summary>
        public static System.Collections.Generic.List<string> Avisos_Formula(clsHistorico_Bancario objHistorico)
        {
            System.Collections.Generic.List<string> listAvisos = new System.Collections.Generic.List<string>();

            // A null record gives an empty list, never null.
            if (objHistorico == null) return listAvisos;

            System.Action<string, string, string> objRegistrar = (sCampo, sDestino, sTexto) =>
            {
                System.Collections.Generic.List<string> listNao = Negocios.Financeiro.Baixa.Historico_Financeiro.Formulas_Desconhecidas(sTexto);
                // There is at most one warning per field. One unknown gets the singular text;
                // several are listed comma-separated in the plural text.
                if (listNao.Count == 1)
                {
                    listAvisos.Add(sCampo + ": " + listNao[0] + " não é fórmula e vai sair " + sDestino + " do jeito que está escrito. Veja as fórmulas aceitas em Legendas.");
                }
                else if (listNao.Count > 1)
                {
                    listAvisos.Add(sCampo + ": " + string.Join(", ", listNao) + " não são fórmulas e vão sair " + sDestino + " do jeito que estão escritas. Veja as fórmulas aceitas em Legendas.");
                }
            };

            // Each field is checked on its own, and each warning names the field and where its
            // text ends up.
            objRegistrar("Histórico", "no extrato", objHistorico.Descricao);
            objRegistrar("Complemento", "na exportação contábil", objHistorico.Complemento);

            return listAvisos;
        }

        /// <summary>
        /// Grava o histórico, inclusão ou alteração, numa transação própria.
        /// Valida antes de gravar.
        /// </summary>
        public Exception Gravar(string sFonte)
        {
            try
            {
                // Gravou is cleared first, so any failure below leaves it false.
                this.Gravou = false;

                if (myConexao == null || myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para gravar o histórico.");
                }

                Exception exValida = Validar();
                if (exValida != null)
                {
                    return exValida;
                }

                ((ClasseBase)this.Historico).Conexao = this.myConexao;

                clsCALTARIX_Evento_Params_Simples objEvento_Params = new clsCALTARIX_Evento_Params_Simples(sFonte, "");

                // This flag is true only between Begin and Commit, so the rollback below runs only
                // for a transaction opened here.
                bool bTransacaoPropria = false;

                try
                {
                    // The transaction opens only after validation, so a rejected record never
                    // opens one.
                    this.myConexao.Transacao_Begin();
                    bTransacaoPropria = true;

                    bool bResultado;

                    if (this.Inclusao)
                    {
                        this.Historico.Inserir(objEvento_Params);
                        bResultado = true;
                    }
                    else
                    {
                        //Atualizar devolve false quando não alterou nada
                        bResultado = this.Historico.Atualizar(objEvento_Params);
                    }

                    this.myConexao.Transacao_Commit(false);

                    bTransacaoPropria = false;

                    // Inclusao turns false only after commit. If the insert fails, a retry inserts
                    // again instead of updating.
                    this.Inclusao = false;
                    // Even after a successful commit, Gravou stays false when Atualizar reported
                    // no change.
                    this.Gravou = bResultado;
                }
                catch
                {
                    if (bTransacaoPropria)
                    {
                        this.myConexao.Transacao_Rollback();
                    }

                    throw;
                }

                return null;
            }
            catch (Exception objErr)
            {
                // Database errors are translated when possible. Anything else goes back unchanged.
                return _Traduzir_Erro_Banco(objErr) ?? objErr;
            }
        }

        /// <summary>
        /// Exclui o histórico que eu carreguei. Se já foi usado em algum movimento eu nem tento deletar,
        /// eu paro antes e dou o aviso amigável.
        /// </summary>
        public Exception Excluir(string sFonte)
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para excluir o histórico.");
                }

                // A record that was never saved cannot be deleted.
                if (this.Historico == null || this.Inclusao)
                {
                    return new MensagemInformativa_Exception("Não há histórico gravado em edição.");
                }

                ((ClasseBase)this.Historico).Conexao = this.myConexao;

                int iQuantidade_Uso = 0;

                using (DataTable dtUso = this.Historico.Verificar_Uso())
                {
                    foreach (DataRow dr in dtUso.Rows)
                    {
                        // Counts are summed over every row: rows with 2 and 3 give 5, shown as "5
                        // movimento(s)". N0 adds the current culture's thousands separator.
                        iQuantidade_Uso += Convert.ToInt32(dr["Quantidade"]);
                    }
                }

                if (iQuantidade_Uso > 0)
                {
                    return new MensagemInformativa_Exception(string.Format(
                        "Este histórico já foi usado em {0:N0} movimento(s) e não pode ser excluído.", iQuantidade_Uso));
                }

                // The usage check and the delete are separate steps. A use recorded in between
                // comes back as error 547 and gets the friendly 547 message.
                clsCALTARIX_Evento_Params_Simples objEvento_Params = new clsCALTARIX_Evento_Params_Simples(sFonte, "");

                bool bTransacaoPropria = false;

                try
                {
                    this.myConexao.Transacao_Begin();
                    bTransacaoPropria = true;

                    this.Historico.Excluir(objEvento_Params);

                    this.myConexao.Transacao_Commit(false);

                    bTransacaoPropria = false;
                }
                catch
                {
                    if (bTransacaoPropria)
                    {
                        this.myConexao.Transacao_Rollback();
                    }

                    throw;
                }

                //Histórico foi embora, então a referência que a tela guarda também não vale mais.
                this.Historico = null;

                // With Historico null, a later Gravar or Excluir returns its "no record in edit"
                // message.
                this.Gravou = false;

                return null;
            }
            catch (Exception objErr)
            {
                return _Traduzir_Erro_Banco(objErr) ?? objErr;
            }
        }

        /// <summary>
        /// Traduz o erro cru que vem do banco em aviso amigável.
        /// 50000 é o erro da nossa regra na SP, a mensagem já vem boa, eu só devolvo ela.
        /// 547 é FK: o histórico está ligado a movimentos, aí eu devolvo um aviso simples pra atualizar a lista.
        /// Se não for nenhum dos dois, devolve null e quem chamou usa o erro original.
        /// </summary>
        private static Exception _Traduzir_Erro_Banco(Exception ex)
        {
            SqlException ssql = ex as SqlException;

            // Only the exception itself and its direct inner exception are checked.
            if (ssql == null && ex != null)
            {
                ssql = ex.InnerException as SqlException;
            }

            if (ssql == null)
            {
                return null;
            }

            if (ssql.Number == cntErro_Regra_SP)
            {
                return new MensagemInformativa_Exception(ssql.Message);
            }

            // SQL Server raises 547 for any constraint conflict, foreign key or check.
            if (ssql.Number == cntErro_FK)
            {
                return new MensagemInformativa_Exception("O banco recusou a exclusão porque o histórico está ligado a movimentos. Atualize a lista e tente de novo.");
            }

            return null;
        }
    }
}
