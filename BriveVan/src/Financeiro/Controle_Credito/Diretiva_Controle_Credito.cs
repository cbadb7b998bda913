/*
 * Decides whether the operator may take a credit-control action. Each directive is first checked
 * against the user's profile on a new connection; if that fails, an on-screen restriction asks for
 * an immediate release. When bPadrao is true, cntPadrao must also pass by the same path.
 */
using CALTARIX;
using BriveVan._Util.Seguranca;

namespace BriveVan.Financeiro.Controle_Credito
{
	internal static class Diretiva_Controle_Credito
	{
		public const string cntLimite = "DRTV_FIN_CREDITO_LIMITE";
		public const string cntSituacao = "DRTV_FIN_CREDITO_SITUACAO";
		public const string cntRegras = "DRTV_FIN_CREDITO_REGRAS";
		public const string cntListas = "DRTV_FIN_CREDITO_LISTAS";
		public const string cntPadrao = "DRTV_FIN_CREDITO_PADRAO";

		/// <summary>
		/// A ação do operador pode estar no perfil (diretiva do usuário)
		/// ou ser liberada na hora, na própria tela de aviso (restrições).
		/// </summary>
		public static bool Permitir(string sDiretiva, bool bPadrao, string sChamador)
		{
			if (!_Permitir(sDiretiva, sChamador)) { return false; }

			// With bPadrao false the second check is skipped; otherwise both directives must pass,
			// and each can raise its own release prompt.
			return (!bPadrao || _Permitir(cntPadrao, sChamador));
		}

		private static bool _Permitir(string sDiretiva, string sChamador)
		{
			ConexaoSqlClient oConexao = null;

			bool bPerfil;

			try
			{
				oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				bPerfil = Util.Seguranca.Possui_Acesso(oConexao, sDiretiva);
			}
			finally
			{
				// The connection is closed here, before any restriction prompt is shown.
				if ((oConexao != null) && (oConexao.Estado_Conexao == System.Data.ConnectionState.Open)) { oConexao.Fechar(); }
			}

			if (bPerfil) { return true; }

			clsRestricoes oRestricao = new clsRestricoes();

			oRestricao.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, sDiretiva);

			return oRestricao.Validar(string.Empty, string.Empty, sChamador, "", null);
		}
	}
}
