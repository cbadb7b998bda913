using CALTARIX;
using CALTARIX.Exceptions;
using Microsoft.Data.SqlClient;
using System;
using System.Data;

using BriveVan.Objetos;
using BriveVan.Objetos.CALTARIXAdmin;

namespace BriveVan.Negocios._Especifico.CALTARIX_Sistemas
{
    /// <summary>
    /// Regras da tela de contrato: validar o formulário, gravar contrato e
    /// locais, trocar o cliente. Uma instância vale enquanto a tela estiver
    /// aberta.
    /// </summary>
    public class Cadastro_Contrato : ClasseBaseConexao
    {
        /// <summary>
        /// Número do erro com que a stored procedure devolve uma regra de
        /// negócio.
        /// </summary>
        private const Int32 cntErro_Regra_SP = 50000;

        /// <summary>
        /// Tamanho máximo do número do contrato.
        /// </summary>
        private const Int32 cntTamanho_Numero = 10;

        /// <summary>
        /// Tamanho máximo da descrição do contrato.
        /// </summary>
        private const Int32 cntTamanho_Descricao = 120;

        /// <summary>
        /// Tamanho máximo do nome do local.
        /// </summary>
        private const Int32 cntTamanho_Local = 120;

        /// <summary>
        /// Contrato em edição.
        /// </summary>
        public clsCALTARIX_Admin_Contrato_Geral Contrato { get; private set; }

        /// <summary>
        /// Local de prestação em edição. Fica nulo quando ninguém está mexendo
        /// num local.
        /// </summary>
        public clsCALTARIX_Admin_Contrato_Local Local { get; private set; }

        #region Construtores

        public Cadastro_Contrato(clsSessao objSessao)
            : base(objSessao)
        { }

        public Cadastro_Contrato(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public Cadastro_Contrato(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }

        #endregion Construtores

        /// <summary>
        /// Carrega um contrato para editar.
        /// </summary>
        public Exception Carregar_Contrato(String sID)
        {
            // Errors are returned, not thrown. Null means success.
            try
            {
                clsCALTARIX_Admin_Contrato_Geral objVo = new clsCALTARIX_Admin_Contrato_Geral(mySessao, myConexao);

                objVo.ID = sID;

                // A false return means there is no row for this ID. It is reported as an
                // informative message rather than an exception.
                if (objVo.Carregar() == false)
                    return new MensagemInformativa_Exception("O contrato não foi localizado. Atualize a lista e abra de novo.");

                // Assigned only after a successful load, so a failed lookup leaves the contract
                // already in edit untouched.
                Contrato = objVo;
            }
            catch (Exception ex)
            {
                return ex;
            }

            return null;
        }

        /// <summary>
        /// Validações do editor, antes do banco, para o erro já cair explicado.
        /// </summary>
        public Exception Validar_Contrato()
        {
            // Checks run in order and return at the first failure, so the user sees one message at
            // a time.
            if (Contrato == null)
                return new MensagemInformativa_Exception("Não há contrato em edição.");

            if (String.IsNullOrWhiteSpace(Contrato.Numero))
                return new MensagemInformativa_Exception("Informe o número do contrato.");

            // Length counts after Trim, so surrounding spaces don't count: "  AB123  " is 5
            // characters.
            if (Contrato.Numero.Trim().Length > cntTamanho_Numero)
                return new MensagemInformativa_Exception(String.Format("O número pode ter no máximo {0} caracteres.", cntTamanho_Numero));

            if (String.IsNullOrWhiteSpace(Contrato.Descricao))
                return new MensagemInformativa_Exception("Informe a descrição do contrato.");

            if (Contrato.Descricao.Trim().Length > cntTamanho_Descricao)
                return new MensagemInformativa_Exception(String.Format("A descrição pode ter no máximo {0} caracteres.", cntTamanho_Descricao));

            if (String.IsNullOrWhiteSpace(Contrato.Cliente_ID))
                return new MensagemInformativa_Exception("Escolha o cliente do contrato.");

            // DateTime.MinValue stands for a date left blank.
            if (Contrato.Vigencia_Inicio == DateTime.MinValue)
                return new MensagemInformativa_Exception("Informe o início da vigência.");

            // A blank end means no end date. An end equal to the start is accepted.
            if (Contrato.Vigencia_Fim != DateTime.MinValue && Contrato.Vigencia_Fim < Contrato.Vigencia_Inicio)
                return new MensagemInformativa_Exception("O fim da vigência é anterior ao início.");

            // The period is in months, per the message. Zero and negative values are rejected.
            if (Contrato.Periodo_Renovacao <= 0)
                return new MensagemInformativa_Exception("Informe de quantos em quantos meses o contrato renova.");

            // Zero is accepted for both times; only negatives fail.
            if (Contrato.Tempo_Minimo < 0 || Contrato.Tempo_Deslocamento < 0)
                return new MensagemInformativa_Exception("Os tempos não podem ser negativos.");

            return null;
        }

        /// <summary>
        /// Valida e grava o contrato.
        /// </summary>
        public Exception Gravar_Contrato()
        {
            try
            {
                Exception exValidar = Validar_Contrato();

                if (exValidar != null)
                    return exValidar;

                // The contract takes this instance's connection before saving. Atualizar runs
                // without a transaction opened here.
                Contrato.Conexao = myConexao;

                Contrato.Atualizar();

                return null;
            }
            catch (Exception ex)
            {
                // When the error is not a procedure rule, the translation yields null and the raw
                // exception is returned as is.
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
        }

        /// <summary>
        /// Quantos contatos o contrato tem hoje, para o aviso que antecede a
        /// troca de cliente.
        /// </summary>
        public Int32 Pegar_Quantidade_Contatos(String sContrato_ID)
        {
            clsCALTARIX_Admin_Contrato_Geral objVo = new clsCALTARIX_Admin_Contrato_Geral(mySessao, myConexao);

            objVo.ID = sContrato_ID;

            return objVo.Pegar_Quantidade_Contatos();
        }

        /// <summary>
        /// Troca o cliente do contrato dentro de uma transação.
        /// </summary>
        public Exception Alterar_Cliente(String sContrato_ID, String sCliente_Novo)
        {
            try
            {
                // Checked before opening the transaction, so with no open connection nothing is
                // started and a message comes back instead of an exception.
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para alterar o cliente.");

                Boolean bTransacao = false;

                try
                {
                    myConexao.Transacao_Begin();

                    // Set only after Transacao_Begin succeeds, so the catch never rolls back a
                    // transaction that was not opened.
                    bTransacao = true;

                    clsCALTARIX_Admin_Contrato_Geral objVo = new clsCALTARIX_Admin_Contrato_Geral(mySessao, myConexao);

                    objVo.ID = sContrato_ID;
                    objVo.Alterar_Cliente(sCliente_Novo);

                    myConexao.Transacao_Commit(false);
                    // Cleared only once the commit returns. If the commit itself throws, the catch
                    // still attempts the rollback.
                    bTransacao = false;
                }
                catch
                {
                    if (bTransacao == true)
                        myConexao.Transacao_Rollback();

                    // Rethrown so the outer catch can turn procedure rule errors into messages
                    // after the rollback.
                    throw;
                }
            }
            catch (Exception ex)
            {
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }

            return null;
        }

        /// <summary>
        /// Local em branco para o contrato em edição.
        /// </summary>
        public Exception Novo_Local(String sContrato_ID)
        {
            try
            {
                // Replaces whatever local was in edit.
                Local = new clsCALTARIX_Admin_Contrato_Local(mySessao, myConexao);

                Local.Contrato_ID = sContrato_ID;
            }
            catch (Exception ex)
            {
                return ex;
            }

            return null;
        }

        /// <summary>
        /// Carrega um local do contrato para edição.
        /// </summary>
        public Exception Carregar_Local(String sID)
        {
            try
            {
                clsCALTARIX_Admin_Contrato_Local objVo = new clsCALTARIX_Admin_Contrato_Local(mySessao, myConexao);

                objVo.ID = sID;

                if (objVo.Carregar() == false)
                    return new MensagemInformativa_Exception("O local não foi localizado. Atualize a lista e abra de novo.");

                // As with the contract, a failed lookup keeps the previous Local.
                Local = objVo;
            }
            catch (Exception ex)
            {
                return ex;
            }

            return null;
        }

        /// <summary>
        /// Lista de praças, para o campo do local.
        /// </summary>
        public DataTable Pegar_Pracas()
        {
            // Requires a local in edit. Novo_Local or Carregar_Local must run first, otherwise
            // Local is null here.
            Local.Conexao = myConexao;

            return Local.Pegar_Pracas();
        }

        /// <summary>
        /// Validações do local. Antes do banco, mesmo motivo de
        /// 'Validar_Contrato'.
        /// </summary>
        public Exception Validar_Local()
        {
            if (Local == null)
                return new MensagemInformativa_Exception("Não há local em edição.");

            if (String.IsNullOrWhiteSpace(Local.Nome))
                return new MensagemInformativa_Exception("Informe o nome do local, como Fábrica, Loja 1 ou Depósito.");

            if (Local.Nome.Trim().Length > cntTamanho_Local)
                return new MensagemInformativa_Exception(String.Format("O nome pode ter no máximo {0} caracteres.", cntTamanho_Local));

            // Zero is accepted for km and for travel time; only negatives fail.
            if (Local.Km < 0)
                return new MensagemInformativa_Exception("O km não pode ser negativo.");

            if (Local.Tempo_Deslocamento < 0)
                return new MensagemInformativa_Exception("O tempo de deslocamento não pode ser negativo.");

            return null;
        }

        /// <summary>
        /// Valida e grava o local dentro de uma transação.
        /// </summary>
        public Exception Gravar_Local()
        {
            try
            {
                Exception exValidar = Validar_Local();

                if (exValidar != null)
                    return exValidar;

                Local.Conexao = myConexao;

                Boolean bTransacao = false;

                try
                {
                    myConexao.Transacao_Begin();

                    bTransacao = true;

                    Local.Gravar();

                    myConexao.Transacao_Commit(false);
                    bTransacao = false;
                }
                catch
                {
                    if (bTransacao == true)
                        myConexao.Transacao_Rollback();

                    throw;
                }
            }
            catch (Exception ex)
            {
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }

            return null;
        }

        /// <summary>
        /// Exclui um local do contrato.
        /// </summary>
        public Exception Excluir_Local(String sID)
        {
            try
            {
                clsCALTARIX_Admin_Contrato_Local objVo = new clsCALTARIX_Admin_Contrato_Local(mySessao, myConexao);

                objVo.ID = sID;

                // Deletes by ID alone. The Local in edit is not changed, even if it has the same
                // ID.
                objVo.Excluir();
            }
            catch (Exception ex)
            {
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }

            return null;
        }

        /// <summary>
        /// Acha a mensagem do 'RAISERROR 50000' dentro de um erro do banco. Mesmo
        /// padrão da Cadastro_Contrato_Evento.
        /// </summary>
        private static Exception _Traduzir_Erro_Banco(Exception ex)
        {
            // The rule error may arrive as the SqlException itself or wrapped one level down in
            // InnerException. Deeper nesting is not searched and yields null.
            SqlException objErro = ex as SqlException ?? ex?.InnerException as SqlException;

            if (objErro == null)
                return null;

            // Only error number 50000 becomes an informative message carrying the procedure's own
            // text. Any other SQL error returns null, so the caller keeps the original exception.
            if (objErro.Number == cntErro_Regra_SP)
                return new MensagemInformativa_Exception(objErro.Message);

            return null;
        }
    }
}
