/*
 * Wraps the Crystal ConnectionInfo that _Conectar applies to report tables. It can be built from
 * given values or from the global logon.
 */
using CrystalDecisions.Shared;
using BriveVan.Global;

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
		/// Reads the global logon SQL server, database, user and password when constructed.
		/// </summary>
		public Conexao()
		{
			CALTARIX_ConnectionInfo = new ConnectionInfo()
			{
				Type = ConnectionInfoType.SQL,
				ServerName = GlobalUtil.Logon.SQL_Servidor,
				DatabaseName = GlobalUtil.Logon.SQL_Banco_Dados,
				UserID = GlobalUtil.Logon.SQL_Usuario,
				Password = GlobalUtil.Logon.SQL_Senha
			};
		}
		public Conexao(global::CrystalDecisions.Shared.ConnectionInfoType eTipo_Conexao, string sBanco_Dados, string sServidor, string sUsuario, string sSenha)
		{
			CALTARIX_ConnectionInfo = new ConnectionInfo()
			{
				Type = eTipo_Conexao,
				ServerName = sServidor,
				DatabaseName = sBanco_Dados,
				UserID = sUsuario,
				Password = sSenha
			};
		}
	}
}
