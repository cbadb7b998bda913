/*
 * Wraps a Crystal Reports ConnectionInfo that is either passed in unchanged, filled from the SQL
 * server, database, user and password held in GlobalUtil.Logon, or filled from explicit arguments.
 */
using CrystalDecisions.Shared;
using System;

namespace BriveVan.Componentes.CALTARIXCrystalReports
{
    public class Conexao
    {
        public ConnectionInfo CALTARIX_ConnectionInfo { get; }
        public Conexao(ConnectionInfo connectionInfo)
        {
            CALTARIX_ConnectionInfo = connectionInfo;
        }

        /// <summary>
        /// Copies the global logon values as they are when the constructor runs; later changes to
        /// GlobalUtil.Logon do not reach an existing instance.
        /// </summary>
        public Conexao()
        {
            CALTARIX_ConnectionInfo = new ConnectionInfo();
            CALTARIX_ConnectionInfo.Type = ConnectionInfoType.SQL;
            CALTARIX_ConnectionInfo.ServerName = Global.GlobalUtil.Logon.SQL_Servidor;
            CALTARIX_ConnectionInfo.DatabaseName = Global.GlobalUtil.Logon.SQL_Banco_Dados;
            CALTARIX_ConnectionInfo.UserID = Global.GlobalUtil.Logon.SQL_Usuario;
            CALTARIX_ConnectionInfo.Password = Global.GlobalUtil.Logon.SQL_Senha;
        }

        /// <summary>
        /// The argument order is database before server, the reverse of the order in which the
        /// properties are assigned below.
        /// </summary>
        public Conexao(ConnectionInfoType eTipo_Conexao, string sBanco_Dados, string sServidor, string sUsuario, string sSenha)
        {
            CALTARIX_ConnectionInfo = new ConnectionInfo();
            CALTARIX_ConnectionInfo.Type = eTipo_Conexao;
            CALTARIX_ConnectionInfo.ServerName = sServidor;
            CALTARIX_ConnectionInfo.DatabaseName = sBanco_Dados;
            CALTARIX_ConnectionInfo.UserID = sUsuario;
            CALTARIX_ConnectionInfo.Password = sSenha;
        }
    }
}
