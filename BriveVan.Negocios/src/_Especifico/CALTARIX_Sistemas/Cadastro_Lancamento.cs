/*
 * Keeps one service or expense entry in editing, with Inclusao recording whether it started blank
 * or was loaded by ID, which decides whether saving inserts or updates. The lookup helpers for
 * technicians, contracts, events, locations and hour calculation attach the current connection and
 * delegate to that same Lancamento object, so it has to be set first. Saving reruns Validar, which
 * refuses entries already tied to an invoice. Deleting works only on a stored entry and clears it
 * afterwards. Failures are returned as Exceptions, and stored-procedure rule errors are rewritten
 * into screen messages by Traduzir_Erro_Banco.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.CALTARIXAdmin;
using Microsoft.Data.SqlClient;
using System;
using System.Data;

/* Lançamento de serviço e despesa.
 * 
 * Lançamento que já entrou em fatura não pode ser alterado.
 */

namespace BriveVan.Negocios._Especifico.CALTARIX_Sistemas
{
    public class Cadastro_Lancamento : ClasseBaseConexao
    {
        /// <summary>
        /// Rule errors raised by the stored procedures arrive with this SqlException number and are
        /// shown with their own text.
        /// </summary>
        private const int cntErro_Regra_SP = 50000;
        private const int cntTamanho_Observacoes = 500;


        public clsCALTARIX_Admin_Lancamento Lancamento { get; private set; }
        /// <summary>
        /// True after Novo, and false after a successful Carregar or Gravar. Gravar uses it to
        /// choose between Inserir and Atualizar, and Excluir refuses to act while it is true.
        /// </summary>
        public bool Inclusao { get; private set; }


        public bool Em_Fatura               // já saiu fatura
        {
            // A whitespace-only Fatura_ID counts as no invoice.
            get { return Lancamento != null && !string.IsNullOrWhiteSpace(Lancamento.Fatura_ID); }
        }


        public Cadastro_Lancamento(clsSessao objSessao) : base(objSessao) { }

        public Cadastro_Lancamento(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao) { }

        public Cadastro_Lancamento(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao) { }


        public Exception Novo()
        {
            try
            {
                // Replaces any entry already in editing without saving it.
                Lancamento = new clsCALTARIX_Admin_Lancamento(mySessao, myConexao);
                Inclusao = true;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }


        public System.Data.DataTable Pegar_Tecnicos(string sTecnico_ID = "")
        {
            // Needs Novo or Carregar to have set Lancamento first, because it is dereferenced
            // directly. Errors in these helpers propagate instead of being returned.
            Lancamento.Conexao = myConexao;
            return Lancamento.Pegar_Tecnicos(sTecnico_ID);
        }


        public Exception Carregar(string sID)
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar o lançamento.");
                }

                // Loads into a local object and only swaps it in on success, so a missing ID
                // leaves the previous Lancamento and Inclusao untouched.
                clsCALTARIX_Admin_Lancamento objLancamento = new clsCALTARIX_Admin_Lancamento(mySessao, myConexao);
                objLancamento.ID = sID;

                if (!objLancamento.Carregar())
                {
                    return new MensagemInformativa_Exception("O lançamento não foi localizado. Atualize a lista e abra de novo.");
                }

                Lancamento = objLancamento;
                Inclusao = false;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }


        public DataTable Pegar_Contratos()
        {
            Lancamento.Conexao = myConexao;
            return Lancamento.Pegar_Contratos();
        }


        // Eventos do contrato na data.
        public DataTable Pegar_Eventos(string sContrato_ID, DateTime dData)
        {
            Lancamento.Conexao = myConexao;
            return Lancamento.Pegar_Eventos(sContrato_ID, dData);
        }


        // Locais do contrato.
        public DataTable Pegar_Locais(string sContrato_ID)
        {
            Lancamento.Conexao = myConexao;
            return Lancamento.Pegar_Locais(sContrato_ID);
        }


        // Calcula as horas do lançamento.
        public DataRow Calcular_Horas(string sContrato_ID, string sEvento_ID, string sContrato_Evento_ID,
            string sLocal_ID, string sHora_Inicio, string sHora_Fim)
        {
            Lancamento.Conexao = myConexao;
            return Lancamento.Calcular_Horas(sContrato_ID, sEvento_ID, sContrato_Evento_ID,
                sLocal_ID, sHora_Inicio, sHora_Fim);
        }


        // Validação antes de gravar, pra dar mensagem na hora em vez de
        // deixar o erro do banco subir.
        public Exception Validar()
        {
            try
            {
                if (Lancamento == null)
                {
                    return new MensagemInformativa_Exception("Não há lançamento em edição.");
                }

                if (Em_Fatura)
                {
                    return new MensagemInformativa_Exception(
                        "Este lançamento já entrou em fatura e não pode ser alterado.");
                }

                if (string.IsNullOrWhiteSpace(Lancamento.Contrato_ID))
                {
                    return new MensagemInformativa_Exception("Escolha o contrato.");
                }

                // Either a general event or a contract-specific event satisfies this check.
                if (string.IsNullOrWhiteSpace(Lancamento.Evento_ID)
                    && string.IsNullOrWhiteSpace(Lancamento.Contrato_Evento_ID))
                {
                    return new MensagemInformativa_Exception("Escolha o evento.");
                }

                // DateTime.MinValue stands for a date that was never filled in.
                if (Lancamento.Data == DateTime.MinValue)
                {
                    return new MensagemInformativa_Exception("Informe a data do lançamento.");
                }

                if (Lancamento.Exige_Tecnico && string.IsNullOrWhiteSpace(Lancamento.Tecnico_ID))
                {
                    return new MensagemInformativa_Exception("Este evento exige o técnico.");
                }

                if (Lancamento.Exige_Horario)
                {
                    if (string.IsNullOrWhiteSpace(Lancamento.Hora_Inicio) || string.IsNullOrWhiteSpace(Lancamento.Hora_Fim))
                    {
                        return new MensagemInformativa_Exception("Este evento exige a hora inicial e a hora final.");
                    }

                    // TimeSpan.Parse throws on text it cannot read, and the catch below returns
                    // that exception. Equal times also fail, so 08:00 to 08:00 is rejected.
                    if (TimeSpan.Parse(Lancamento.Hora_Fim) <= TimeSpan.Parse(Lancamento.Hora_Inicio))
                    {
                        return new MensagemInformativa_Exception("A hora final precisa ser depois da hora inicial.");
                    }
                }

                if (Lancamento.Quantidade <= 0)
                {
                    return new MensagemInformativa_Exception("A quantidade precisa ser maior que zero.");
                }

                // Evento fora do contrato não tem preço de tabela: sem local, ou
                // com horário, o valor unitário tem que ser informado.
                if (Lancamento.Unitario == 0 && string.IsNullOrWhiteSpace(Lancamento.Contrato_Evento_ID))
                {
                    // Worked cases with Unitario 0 and no Contrato_Evento_ID: no Local_ID fails, a
                    // Local_ID with Exige_Horario fails, and a Local_ID without Exige_Horario
                    // passes.
                    if (string.IsNullOrWhiteSpace(Lancamento.Local_ID) || Lancamento.Exige_Horario)
                    {
                        return new MensagemInformativa_Exception(
                            "Este evento não está no contrato, então não tem preço de tabela. Informe o valor unitário.");
                    }
                }

                // Length is counted after Trim, so a 505-character text with 10 padding spaces has
                // 495 characters and passes the 500 limit.
                int iTamanhoObservacoes = (Lancamento.Observacoes ?? string.Empty).Trim().Length;

                if (iTamanhoObservacoes > cntTamanho_Observacoes)
                {
                    return new MensagemInformativa_Exception(
                        string.Format("A observação pode ter no máximo {0} caracteres. Hoje tem {1}.",
                            cntTamanho_Observacoes, iTamanhoObservacoes));
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }


        // Inclui ou atualiza o lançamento.
        public Exception Gravar()
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para gravar o lançamento.");
                }

                // Validar runs after the connection check. Its null and invoice checks also
                // protect the Lancamento dereference below.
                Exception exFalha = Validar();

                if (exFalha != null)
                {
                    return exFalha;
                }

                Lancamento.Conexao = myConexao;

                if (Inclusao)
                {
                    Lancamento.Inserir();
                }
                else
                {
                    Lancamento.Atualizar();
                }

                // Depois do Gravar não é mais inclusão, senão um segundo
                // clicar gravaria o mesmo lançamento de novo.
                Inclusao = false;

                return null;
            }
            catch (Exception ex)
            {
                // Rule errors become informative messages. Any other failure, including other
                // SqlExceptions, is returned unchanged.
                return Traduzir_Erro_Banco(ex) ?? ex;
            }
        }


        // Lança o deslocamento do técnico dentro de uma transação.
        public Exception Lancar_Deslocamento(string sContrato_ID, string sLocal_ID, DateTime dData,
            string sTecnico_ID, string sObservacoes, string sObservacoes_Internas)
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para lançar o deslocamento.");
                }

                // This path does not call Validar. A null Lancamento throws here, before any
                // transaction starts, and comes back as the returned exception.
                Lancamento.Conexao = myConexao;

                // Tracks whether a transaction is open, so the rollback below runs only after
                // Transacao_Begin succeeded and before Transacao_Commit finished.
                bool bTransacao = false;

                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao = true;

                    Lancamento.Lancar_Deslocamento(sContrato_ID, sLocal_ID, dData,
                        sTecnico_ID, sObservacoes, sObservacoes_Internas);

                    myConexao.Transacao_Commit(false);
                    bTransacao = false;
                }
                catch
                {
                    if (bTransacao)
                    {
                        myConexao.Transacao_Rollback();
                    }

                    // Rethrows after the rollback so the outer catch can still translate the
                    // error.
                    throw;
                }

                return null;
            }
            catch (Exception ex)
            {
                return Traduzir_Erro_Banco(ex) ?? ex;
            }
        }


        public Exception Excluir()
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para excluir o lançamento.");
                }

                // An entry created by Novo has never been stored, so there is nothing to delete.
                if (Lancamento == null || Inclusao)
                {
                    return new MensagemInformativa_Exception("Não há lançamento gravado em edição.");
                }

                Lancamento.Conexao = myConexao;
                Lancamento.Excluir();
                // After this, Gravar reports that no entry is in editing, and Excluir reports that
                // no stored entry is in editing, instead of acting on the deleted row.
                Lancamento = null;

                return null;
            }
            catch (Exception ex)
            {
                return Traduzir_Erro_Banco(ex) ?? ex;
            }
        }


        // Mensagens de regra de negócio do SP voltam prontas pra tela.
        private static Exception Traduzir_Erro_Banco(Exception ex)
        {
            // Checks only the exception and its direct inner exception. For anything else it
            // returns null, so callers fall back to the original exception.
            SqlException objErroBanco = ex as SqlException;

            if (objErroBanco == null && ex != null)
            {
                objErroBanco = ex.InnerException as SqlException;
            }

            if (objErroBanco == null)
            {
                return null;
            }

            if (objErroBanco.Number == cntErro_Regra_SP)
            {
                return new MensagemInformativa_Exception(objErroBanco.Message);
            }

            return null;
        }
    }
}
