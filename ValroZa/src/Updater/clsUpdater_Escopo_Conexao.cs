using System;

namespace ValroZa.Updater
{
    /// <summary>
    /// Carrega na conexão da estação a base que será atualizada. Os dados de conexão
    /// anteriores são guardados e restaurados no Dispose.
    /// </summary>
    internal class clsUpdater_Escopo_Conexao : IDisposable
    {
        #region Campos e propriedades
        private readonly string myServidor;
        private readonly string myBanco_Dados;
        private readonly string myUsuario;
        private readonly string mySenha;
        
        public string Servidor { get; }
        #endregion
        #region Métodos
        /// <summary>
        /// Carrega na conexão da estação a base que será atualizada. O Servidor vem de uma
        /// linha de Config.xml, então passa pelo Ler_Valor_Xml antes de ir para o Logon.
        /// </summary>
        public clsUpdater_Escopo_Conexao(BriveVan.Global.clsDatabase objBase)
        {
            // The four previous logon values are captured before anything is overwritten. Dispose
            // writes them back, so the scope must always be disposed, or the station stays pointed
            // at this base.
            myServidor = BriveVan.Global.GlobalUtil.Logon.SQL_Servidor;
            myBanco_Dados = BriveVan.Global.GlobalUtil.Logon.SQL_Banco_Dados;
            myUsuario = BriveVan.Global.GlobalUtil.Logon.SQL_Usuario;
            mySenha = BriveVan.Global.GlobalUtil.Logon.SQL_Senha;
            
            Servidor = clsUpdater.Ler_Valor_Xml(objBase.Servidor);
            
            // ConnectRetryCount=0 is appended only to the logon value. Servidor keeps the plain
            // text read from the config.
            BriveVan.Global.GlobalUtil.Logon.SQL_Servidor = Servidor + ";ConnectRetryCount=0";
            BriveVan.Global.GlobalUtil.Logon.SQL_Banco_Dados = objBase.BancoDados;
            BriveVan.Global.GlobalUtil.Logon.SQL_Usuario = objBase.Usuario;
            BriveVan.Global.GlobalUtil.Logon.SQL_Senha = objBase.Senha;
        }
        
        public void Dispose()
        {
            // Restores every field, including the password, in the same order they were saved.
            BriveVan.Global.GlobalUtil.Logon.SQL_Servidor = myServidor;
            BriveVan.Global.GlobalUtil.Logon.SQL_Banco_Dados = myBanco_Dados;
            BriveVan.Global.GlobalUtil.Logon.SQL_Usuario = myUsuario;
            BriveVan.Global.GlobalUtil.Logon.SQL_Senha = mySenha;
        }
        #endregion
    }
}
