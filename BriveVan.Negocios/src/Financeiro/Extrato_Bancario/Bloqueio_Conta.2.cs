/*
 * Reads one bank account's movement-block date and changes it through stored procedures on the
 * shared connection. Carregar must succeed first, because it sets Conta_ID, which both Validar and
 * Alterar require. Validar and Alterar run the same private check, and Alterar writes only when
 * that check returns null. Every public method reports failure by returning an Exception instead
 * of throwing one, and null means success.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Extrato_Bancario
{
    // Carrega e altera o bloqueio de movimento de uma conta bancária.
    public class Bloqueio_Conta : ClasseBaseConexao
    {
        /// <summary>
        /// int.MinValue means no account has been loaded yet, and the private check refuses to
        /// validate or alter while it holds that value.
        /// </summary>
        public int Conta_ID { get; private set; } = int.MinValue;
        public string Conta_Descricao { get; private set; } = string.Empty;
        // Data.MinValue quando a conta não tem bloqueio.
        public DateTime Bloqueado_Ate { get; private set; } = DateTime.MinValue;

        public Bloqueio_Conta(clsSessao objSessao) : base(objSessao) { }
        public Bloqueio_Conta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Bloqueio_Conta(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// The properties are assigned only after both checks pass, so a missing row or a credit
        /// account leaves any previously loaded values as they were.
        /// </summary>
        public Exception Carregar(int iConta_ID)
        {
            try
            {
                Stored_Procedure myPro = new Stored_Procedure("sp_Negocios_Bloqueio_Conta_Carregar");
                myPro.Adicionar_Parametro("@bacc_id", SqlDbType.Int, iConta_ID);
                myConexao.Carregar_Stored_Procedure(myPro);
                //
                if (myPro.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return new MensagemInformativa_Exception("A conta bancária não foi localizada. Atualize o extrato e tente de novo.");
                //
                DataRow myDR = myPro.Retorno_DataSet.Tables[0].Rows[0];
                if (Convert.ToBoolean(myDR["Conta_Credito"]))
                    return new MensagemInformativa_Exception("Conta de crédito de cliente ou fornecedor não tem movimento bloqueado.");
                //
                Conta_ID = iConta_ID;
                Conta_Descricao = myDR["Conta_Descricao"].ToString();
                // A null date in the row becomes DateTime.MinValue, the same marker Alterar uses
                // to clear the block.
                Bloqueado_Ate = myDR["Bloqueado_Ate"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(myDR["Bloqueado_Ate"]);
                return null;
            }
            catch (Exception ex) { return ex; }
        }

        public Exception Validar(DateTime dNova)
        {
            try { return _Validar(dNova); }
            catch (Exception ex) { return ex; }
        }

        /// <summary>
        /// The new date is cut to its day before it is sent, so 14:30 on some day is stored as
        /// midnight of that day. Bloqueado_Ate changes only after the procedure returns without
        /// throwing, so a failed write leaves the old value in memory.
        /// </summary>
        public Exception Alterar(DateTime dNova)
        {
            try
            {
                Exception objEx = _Validar(dNova);
                if (objEx != null) return objEx;
                //
                Stored_Procedure myPro = new Stored_Procedure("sp_Negocios_Bloqueio_Conta_Alterar");
                myPro.Adicionar_Parametro("@bacc_id", SqlDbType.Int, Conta_ID);
                //MinValue vai como DBNull para limpar o bloqueio da conta.
                if (dNova == DateTime.MinValue)
                    myPro.Adicionar_Parametro("@Data", SqlDbType.DateTime, DBNull.Value);
                else
                    myPro.Adicionar_Parametro("@Data", SqlDbType.DateTime, dNova.Date);
                myConexao.Executar_Stored_Procedure(myPro);
                //
                Bloqueado_Ate = dNova == DateTime.MinValue ? DateTime.MinValue : dNova.Date;
                return null;
            }
            catch (Exception ex) { return ex; }
        }

        /// <summary>
        /// The connection and loaded-account checks come before the MinValue shortcut, so clearing
        /// the block still needs both. The limit is the server's date, not the local clock. Only
        /// day parts are compared, so a later hour on the server's current day passes, while the
        /// next day is rejected.
        /// </summary>
        private Exception _Validar(DateTime dNova)
        {
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                return new MensagemInformativa_Exception("Não há conexão aberta para alterar o bloqueio da conta.");
            if (Conta_ID == int.MinValue)
                return new MensagemInformativa_Exception("Nenhuma conta carregada para alterar o bloqueio.");
            if (dNova == DateTime.MinValue)
                return null;
            //
            DateTime dHoje = myConexao.Pegar_Data_Servidor().Date;
            if (dNova.Date > dHoje)
                return new MensagemInformativa_Exception(string.Format(
                    "O bloqueio não pode ir além de hoje ({0:dd/MM/yyyy}). Um dia futuro bloqueado travaria os lançamentos até lá. Informe uma data até {1:dd/MM/yyyy}.",
                    dNova, dHoje));
            //
            return null;
        }
    }
}
