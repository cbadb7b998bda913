using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

using BriveVan.Global;

namespace ValroZa.Updater
{
	/// <summary>
	/// Leitura das versões de banco dos servidores e das bases declaradas pelo técnico
	/// </summary>
	internal static class clsUpdater_Versoes
	{
		/// <summary>Dias de atraso aceitável entre o backup que o sistema informa e hoje</summary>
		internal const int cntDias_Backup = 2;

		/// <summary>Dias de silêncio aceitável entre os relatos automáticos e hoje</summary>
		internal const int cntDias_Relato = 7;

		/// <summary>Ocultacao_Disponivel é true quando a tabela de bases ocultas existe</summary>
		internal static bool Ocultacao_Disponivel { get; private set; }

		/// <summary>
		/// Contratos do sistema X bases que serviço ou técnico registraram
		/// </summary>
		/// <param name="bTodos">Incluir contratos encerrados</param>
		internal static DataTable Listar(bool bTodos)
		{
			CALTARIX.ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
				// COL_LENGTH returns NULL when the column is absent. Only cupex_compat is probed,
				// and cupex_sql_versao is assumed to come with it.
				object objTamanho = objConexao.Pegar_Campo("SELECT COL_LENGTH('CALTARIX_Admin_Updater_Execucao', 'cupex_compat')", null);
				bool bColunas = objTamanho != null && objTamanho != DBNull.Value;
				// This is set as a side effect of every Listar call. Code that reads it relies on
				// Listar having run first.
				Ocultacao_Disponivel = Tabela_Ocultas_Existe(objConexao);
				string sSql = Montar_Sql(bTodos, bColunas, Ocultacao_Disponivel);
				DataTable dt = objConexao.Carregar_DataSet(sSql).Tables[0];
				Completar(dt);
				return dt;
			}
			finally
			{
				objConexao?.Fechar();
			}
		}

		/// <summary>
		/// Tabela de bases ocultas não existe em bases antes da implantação
		/// </summary>
		private static bool Tabela_Ocultas_Existe(CALTARIX.ConexaoSqlClient objConexao)
		{
			object objId = objConexao.Pegar_Campo("SELECT OBJECT_ID('CALTARIX_Admin_Updater_Base_Oculta')", null);
			return objId != null && objId != DBNull.Value;
		}

		/// <summary>
		/// SQL da consulta, sem as colunas que a base ainda não tem
		/// </summary>
		private static string Montar_Sql(bool bTodos, bool bColunas, bool bOcultas)
		{
			//
			// Oculta só se a ocultação é posterior à execução mais recente e ao relato mais recente
			// O que aconteceu depois da ocultação aparece normalmente
			//
			string sOculta = bOcultas
				? "(O.cupoc_id IS NOT NULL AND O.cupoc_data > ISNULL(U.cupex_fim, '19000101') AND O.cupoc_data > ISNULL(I.cifdb_data_registro, '19000101'))"
				: "(1 = 0)";

			StringBuilder sb = new StringBuilder();

			//
			// Execução mais recente de cada base
			//
			sb.Append("WITH Execucoes AS (");
			sb.Append("    SELECT cupex_id, cupex_conts_id, cupex_sql_servername, cupex_banco, cupex_producao, cupex_fim, cupex_resultado, ");
			sb.Append("    cupex_versao_antes, cupex_versao_depois, cupex_sessa_id, ");
			// The placeholders keep the same names and types, so the SELECT and Completar read the
			// same columns either way.
			sb.Append(bColunas ? "cupex_sql_versao, cupex_compat, " : "CAST(NULL AS VARCHAR(32)) AS cupex_sql_versao, CAST(NULL AS INT) AS cupex_compat, ");
			sb.Append("    ROW_NUMBER() OVER (PARTITION BY cupex_conts_id, cupex_sql_servername, cupex_banco ORDER BY cupex_id DESC) AS Ordem ");
			sb.Append("    FROM CALTARIX_Admin_Updater_Execucao ");
			// Unfinished runs are excluded, so Ordem = 1 is the newest finished run for each
			// contract, server and base.
			sb.Append("    WHERE cupex_fim IS NOT NULL), ");
			sb.Append("Ultima AS (SELECT * FROM Execucoes WHERE Ordem = 1), ");

			//
			// Bases declaradas: relato automático X execução deste lado
			// A execução em produção entra mesmo sem relato do serviço
			//
			sb.Append("Bases AS (");
			sb.Append("    SELECT cifdb_conts_id AS conts_id, cifdb_servername AS servername, cifdb_db_name AS banco FROM CALTARIX_Admin_Contrato_Servico_Info_BD ");
			// UNION removes duplicates, so a base that is both reported and executed in production
			// appears once.
			sb.Append("    UNION ");
			sb.Append("    SELECT cupex_conts_id, cupex_sql_servername, cupex_banco FROM Ultima WHERE cupex_producao = 1) ");

			sb.Append("SELECT C.conts_numero AS Contrato, RTRIM(LTRIM(ISNULL(cust_alia, ''))) AS Cliente, ");
			sb.Append("B.banco AS Banco, B.servername AS Servidor, ");
			sb.Append("CASE WHEN I.cifdb_id IS NOT NULL AND U.cupex_producao = 1 THEN 'Serviço e técnico' WHEN I.cifdb_id IS NOT NULL THEN 'Serviço do cliente' ELSE 'Declarada pelo técnico' END AS Origem, ");
			sb.Append("ISNULL(U.cupex_versao_depois, U.cupex_versao_antes) AS Versao, ");
			sb.Append("(SELECT MAX(cupds_id) FROM CALTARIX_Admin_Updater) AS Disponivel, ");
			// NULL means the base was never run, which is distinct from 0. Example: version 120
			// with update ids 121 to 125 present gives 5.
			sb.Append("CASE WHEN U.cupex_id IS NULL THEN NULL ELSE (SELECT COUNT(*) FROM CALTARIX_Admin_Updater WHERE cupds_id > ISNULL(U.cupex_versao_depois, ISNULL(U.cupex_versao_antes, 0))) END AS Pendentes, ");
			sb.Append("U.cupex_fim AS Ultima_Atualizacao, ISNULL(US.cuse_alia, '') AS Tecnico, ");
			sb.Append("CASE U.cupex_resultado WHEN 'O' THEN 'OK' WHEN 'R' THEN 'OK COM RESSALVAS' WHEN 'E' THEN 'ERRO' ELSE '' END AS Resultado, ");
			sb.Append("U.cupex_id AS Execucao, U.cupex_sql_versao, ISNULL(I.cifdb_sql_version, '') AS cifdb_sql_version, U.cupex_compat AS Compatibilidade, ");
			sb.Append("I.cifdb_last_backup AS Ultimo_Backup, I.cifdb_data_registro AS Ultimo_Relato, ");
			sb.Append("CAST(CASE WHEN C.conts_vigencia_fim IS NULL THEN 1 ELSE 0 END AS BIT) AS Vigente, ");
			sb.Append("C.conts_id, ");
			// The same condition is reused in WHERE. A missing execution or report counts as
			// 1900-01-01, so any hiding date beats it. When Oculta is true, cupoc_data cannot be
			// NULL.
			sb.Append("CAST(CASE WHEN " + sOculta + " THEN 1 ELSE 0 END AS BIT) AS Oculta, ");
			sb.Append(bOcultas
				? "O.cupoc_data AS Oculta_Em, ISNULL(OUS.cuse_alia, '') AS Oculta_Por, ISNULL(O.cupoc_motivo, '') AS Oculta_Motivo "
				: "CAST(NULL AS DATETIME) AS Oculta_Em, '' AS Oculta_Por, '' AS Oculta_Motivo ");

			sb.Append("FROM Bases B ");
			sb.Append("INNER JOIN CALTARIX_Admin_Contrato_Servico C ON C.conts_id = B.conts_id ");
			sb.Append("LEFT JOIN Customer ON cust_pkey = C.conts_cust_fkey ");
			sb.Append("LEFT JOIN CALTARIX_Admin_Contrato_Servico_Info_BD I ON I.cifdb_conts_id = B.conts_id AND I.cifdb_servername = B.servername AND I.cifdb_db_name = B.banco ");
			sb.Append("LEFT JOIN Ultima U ON U.cupex_conts_id = B.conts_id AND U.cupex_sql_servername = B.servername AND U.cupex_banco = B.banco ");
			sb.Append("LEFT JOIN CALTARIX_Sessao SS ON SS.sessa_id = U.cupex_sessa_id ");
			sb.Append("LEFT JOIN CALTARIX_User US ON US.cuse_pkey = SS.sessa_cuse_fkey ");
			if (bOcultas)
			{
				sb.Append("LEFT JOIN CALTARIX_Admin_Updater_Base_Oculta O ON O.cupoc_conts_id = B.conts_id AND O.cupoc_sql_servername = B.servername AND O.cupoc_banco = B.banco ");
				sb.Append("LEFT JOIN CALTARIX_Sessao OSS ON OSS.sessa_id = O.cupoc_sessa_id ");
				sb.Append("LEFT JOIN CALTARIX_User OUS ON OUS.cuse_pkey = OSS.sessa_cuse_fkey ");
			}
			// bTodos also lists ended contracts and hidden bases, which are marked in Oculta.
			if (!bTodos)
			{
				sb.Append("WHERE C.conts_vigencia_fim IS NULL AND NOT " + sOculta + " ");
			}
			sb.Append("ORDER BY Cliente, B.banco");

			return sb.ToString();
		}

		/// <summary>
		/// Colunas de interpretação em cima do que veio da base
		/// </summary>
		private static void Completar(DataTable dtVersoes)
		{
			dtVersoes.Columns.Add("SQL_Server", typeof(string));
			dtVersoes.Columns.Add("SQL_Abaixo_2017", typeof(bool));
			dtVersoes.Columns.Add("Backup_Antigo", typeof(bool));
			dtVersoes.Columns.Add("Relato_Antigo", typeof(bool));
			dtVersoes.Columns.Add("Ocultacao", typeof(string));

			foreach (DataRow dr in dtVersoes.Rows)
			{
				//
				// Quem e quando ocultou a base, e por quê
				//
				dr["Ocultacao"] = Convert.ToBoolean(dr["Oculta"])
					? string.Format("Oculta em {0:dd/MM/yyyy} por {1}: {2}", Convert.ToDateTime(dr["Oculta_Em"]), dr["Oculta_Por"], dr["Oculta_Motivo"])
					: string.Empty;

				//
				// Primeiro a versão informada pela execução neste banco, depois o que o serviço relatou
				//
				int iAno = Ano_SQL_Server(dr["cupex_sql_versao"].ToString(), dr["cifdb_sql_version"].ToString());
				dr["SQL_Server"] = iAno > 0 ? string.Format("SQL Server {0}", iAno) : string.Empty;
				// An unknown year (0) is never flagged.
				dr["SQL_Abaixo_2017"] = iAno > 0 && iAno < 2017;

				// A NULL backup is never flagged. With 2 days, a backup more than 48 hours older
				// than local now is stale.
				dr["Backup_Antigo"] = dr["Ultimo_Backup"] != DBNull.Value && Convert.ToDateTime(dr["Ultimo_Backup"]) < DateTime.Now.AddDays(-cntDias_Backup);
				dr["Relato_Antigo"] = dr["Ultimo_Relato"] != DBNull.Value && Convert.ToDateTime(dr["Ultimo_Relato"]) < DateTime.Now.AddDays(-cntDias_Relato);
			}
		}

		/// <summary>
		/// Ano do SQL Server pelo build da engine, depois pelo texto do serviço
		/// </summary>
		/// <param name="sProduct_Version">Versão do SQL Server informada pela execução</param>
		/// <param name="sTexto_Servico">Como o serviço relatou para esta base</param>
		private static int Ano_SQL_Server(string sProduct_Version, string sTexto_Servico)
		{
			//
			// 9=2005, 10=2008, 11=2012, 12=2014, 13=2016, 14=2017, 15=2019, 16=2022, 17=2025
			//
			if (int.TryParse(sProduct_Version.Split('.')[0], out int iMajor))
			{
				// Example: "15.0.2000.5" gives major 15, which maps to 2019. An unknown major
				// falls back to the text.
				switch (iMajor)
				{
					case 9: return 2005;
					case 10: return 2008;
					case 11: return 2012;
					case 12: return 2014;
					case 13: return 2016;
					case 14: return 2017;
					case 15: return 2019;
					case 16: return 2022;
					case 17: return 2025;
					default: break;
				}
			}

			// Example: "Microsoft SQL Server 2016 ..." gives 2016. No match gives 0, meaning
			// unknown.
			Match objAno = Regex.Match(sTexto_Servico, @"SQL Server (\d{4})");
			return objAno.Success ? Convert.ToInt32(objAno.Groups[1].Value) : 0;
		}

		/// <summary>
		/// Tira a base da auditoria até que haja nova execução ou novo relato
		/// </summary>
		internal static void Ocultar(int iContrato, string sServidor, string sBanco, string sMotivo)
		{
			string sChave = Chave_Sql(iContrato, sServidor, sBanco);
			StringBuilder sql = new StringBuilder();
			// Delete then insert keeps one hiding row per base. Hiding again replaces the user and
			// reason.
			sql.Append("DELETE FROM CALTARIX_Admin_Updater_Base_Oculta WHERE " + sChave + " ");
			sql.Append("INSERT INTO CALTARIX_Admin_Updater_Base_Oculta (cupoc_conts_id, cupoc_sql_servername, cupoc_banco, cupoc_sessa_id, cupoc_motivo) ");
			sql.Append(string.Format("VALUES ({0}, '{1}', '{2}', {3}, '{4}')", iContrato, sServidor.Replace("'", "''"), sBanco.Replace("'", "''"), GlobalUtil.Sessao.Sessao_Atual.ID, sMotivo.Replace("'", "''")));
			Executar(sql.ToString());
		}

		/// <summary>
		/// Volta a exibir a base na auditoria
		/// </summary>
		internal static void Reexibir(int iContrato, string sServidor, string sBanco)
		{
			Executar("DELETE FROM CALTARIX_Admin_Updater_Base_Oculta WHERE " + Chave_Sql(iContrato, sServidor, sBanco));
		}

		private static string Chave_Sql(int iContrato, string sServidor, string sBanco)
		{
			return string.Format("cupoc_conts_id = {0} AND cupoc_sql_servername = '{1}' AND cupoc_banco = '{2}'", iContrato, sServidor.Replace("'", "''"), sBanco.Replace("'", "''"));
		}

		private static void Executar(string sSql)
		{
			CALTARIX.ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
				objConexao.Executar_Sql(sSql);
			}
			finally
			{
				objConexao?.Fechar();
			}
		}

		/// <summary>
		/// O texto inteiro que apareceu na tela daquela execução
		/// </summary>
		internal static string Pegar_Log(int iExecucao)
		{
			CALTARIX.ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
				object objLog = objConexao.Pegar_Campo(string.Format("SELECT cupex_log FROM CALTARIX_Admin_Updater_Execucao WHERE cupex_id = {0}", iExecucao), null);
				// A missing row or a NULL log both return an empty string.
				return objLog == null || objLog == DBNull.Value ? string.Empty : objLog.ToString();
			}
			finally
			{
				objConexao?.Fechar();
			}
		}
	}
}
