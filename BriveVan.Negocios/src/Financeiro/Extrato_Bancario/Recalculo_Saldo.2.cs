using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Extrato_Bancario;

/// <summary>
/// Recalcula os saldos da conta bancária a partir do dia do movimento de referência. Cada chamada é uma operação
/// independente, à parte das operações que disparam o recálculo.
/// </summary>
public class Recalculo_Saldo : ClasseBaseConexao
{
    public Recalculo_Saldo(clsSessao objSessao) : base(objSessao)
    {
    }

    public Recalculo_Saldo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
    {
    }

    public Recalculo_Saldo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    {
    }

    /// <summary>
    /// Recalcula os saldos da conta a partir do dia informado, exatamente como na alteração de movimento no sistema
    /// bancário: na data do movimento e em todos os movimentos posteriores. O dia é o da data de referência do
    /// movimento de origem. Se não houver conexão aberta ou a data estiver vazia, retorna exceção em vez de recalcular.
    /// </summary>
    public Exception Recalcular(Int32 iConta_ID, DateTime dData)
    {
        try
        {
            // Every check returns an exception instead of throwing. The caller gets an error
            // object in every case.
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                return new MensagemInformativa_Exception("Não há conexão aberta para recalcular os saldos.");

            // DateTime.MinValue means no reference entry was chosen.
            if (dData == DateTime.MinValue)
                return new MensagemInformativa_Exception("Escolha no extrato o movimento a partir do qual os saldos serão recalculados.");

            clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
            objConta.ID = iConta_ID;

            // The account is loaded first so that an unknown ID gives a readable message instead
            // of a recalculation failure.
            if (!objConta.Carregar())
                return new MensagemInformativa_Exception("A conta bancária não foi localizada. Atualize o extrato e tente de novo.");

            // The time of day is dropped: a reference of 10/03 23:59:59 recalculates from the
            // start of 10/03. No transaction is opened here, so this runs apart from any operation
            // that triggered it.
            objConta.Recalcular_Saldo(dData.Date);

            return null;
        }
        catch (Exception ex)
        {
            return ex;
        }
    }
}
