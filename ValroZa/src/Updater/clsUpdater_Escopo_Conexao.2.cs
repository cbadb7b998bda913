using System;
using BriveVan.Global;

namespace ValroZa.Updater;

/// <summary>
///     Aponta a conexão única do sistema para a base do cliente enquanto atualiza, sem gravar nada na base que abre o
///     sistema. E no final devolve o sistema no lugar.
/// </summary>
internal class clsUpdater_Escopo_Conexao : IDisposable {
    private readonly string myBanco_Dados;
    private readonly string mySenha;
    private readonly string myServidor;
    private readonly string myUsuario;

    /// <summary>
    /// Swaps the shared logon fields to the customer's database; the original values are kept so
    /// Dispose can put them back, so always use this in a using block or the whole system stays
    /// pointed at the customer.
    /// </summary>
    public clsUpdater_Escopo_Conexao(clsDatabase objBase) {
        myServidor = GlobalUtil.Logon.SQL_Servidor;
        myBanco_Dados = GlobalUtil.Logon.SQL_Banco_Dados;
        myUsuario = GlobalUtil.Logon.SQL_Usuario;
        mySenha = GlobalUtil.Logon.SQL_Senha;

        // The server value comes through Ler_Valor_Xml, and the appended ConnectRetryCount=0 rides
        // inside the server field, so callers building connection strings from it must not add the
        // option a second time.
        Servidor = clsUpdater.Ler_Valor_Xml(objBase.Servidor);
        //	O ConnectRetryCount=0 vai pela própria connection string
        GlobalUtil.Logon.SQL_Servidor = Servidor + ";ConnectRetryCount=0";
        GlobalUtil.Logon.SQL_Banco_Dados = objBase.BancoDados;
        GlobalUtil.Logon.SQL_Usuario = objBase.Usuario;
        GlobalUtil.Logon.SQL_Senha = objBase.Senha;
    }

    /// <summary>
    ///     O servidor escopado, lido do XML do cadastro.
    /// </summary>
    public string Servidor { get; }

    /// <summary>
    /// Restores all four fields together; calling it twice is harmless because it only writes back
    /// the saved values.
    /// </summary>
    public void Dispose() {
        GlobalUtil.Logon.SQL_Servidor = myServidor;
        GlobalUtil.Logon.SQL_Banco_Dados = myBanco_Dados;
        GlobalUtil.Logon.SQL_Usuario = myUsuario;
        GlobalUtil.Logon.SQL_Senha = mySenha;
    }
}
