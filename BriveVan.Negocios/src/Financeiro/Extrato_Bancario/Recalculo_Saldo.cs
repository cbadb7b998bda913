/*
 * Recalculates a bank account's balance from a chosen date. Recalcular checks for an open
 * connection and a chosen date, loads the account by ID, then has it recalculate from that day.
 * Failures, including caught exceptions, come back as the returned Exception instead of being
 * thrown, and null means success.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// Recalcula o saldo de uma conta bancária a partir de uma data escolhida no extrato.
    /// Data MinValue é recusada.
    /// </summary>
    public class Recalculo_Saldo : ClasseBaseConexao
    {
        public Recalculo_Saldo(clsSessao objSessao) : base(objSessao) { }
        public Recalculo_Saldo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Recalculo_Saldo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public Exception Recalcular(int iConta_ID, DateTime dData)
        {
            try
            {
                if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para recalcular os saldos.");
                }

                // MinValue means no movement was chosen in the statement, so there is no starting
                // date.
                if (dData == DateTime.MinValue)
                {
                    return new MensagemInformativa_Exception("Escolha no extrato o movimento a partir do qual os saldos serão recalculados.");
                }

                clsConta_Bancaria objConta = new clsConta_Bancaria(this.mySessao, this.myConexao);

                objConta.ID = iConta_ID;

                // When Carregar returns false, an unknown ID yields a readable message rather than
                // an exception.
                if (!objConta.Carregar())
                {
                    return new MensagemInformativa_Exception("A conta bancária não foi localizada. Atualize o extrato e tente de novo.");
                }

                // Only the day is passed: a dData of 15/03 at 14:30 goes in as 15/03 at 00:00.
                objConta.Recalcular_Saldo(dData.Date);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }
}
