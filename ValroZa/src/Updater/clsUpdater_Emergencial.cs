/*
 * Builds, for one contract, an emergency SQL Server update script that a person runs by hand on
 * the client's database, and records each generation and its outcome in the admin database. Montar
 * reads the contract, the published packages from the chosen date onward, and the menus and
 * directives into a plan object, and sets Montado only when every step finished. Gerar then opens
 * a registration row, writes the script as a UTF-8 file and stores the file's SHA-256 hash.
 * Registrar_Retorno later parses the summary line pasted back by the user. Inside the generated
 * script, batches split by GO share state only through two temp tables: a one-row control table
 * whose liberado flag lets later blocks run, and a log table read by the summary.
 */
using CALTARIX;
using BriveVan.Global;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using static BriveVan.Componentes.SQL_Editor.SQLRun;

namespace ValroZa.Updater
{
	/// <summary>
	/// Holds no state of its own. Everything read by Montar travels to Gerar inside the
	/// clsUpdater_Emergencial_Plano instance, and each database call opens its own admin connection
	/// and closes it in a finally block.
	/// </summary>
	internal static class clsUpdater_Emergencial
	{
		/// <summary>
		/// Hours added to the generation time to get the expiry written into the script. For
		/// example, generated at 10:00 on day 1 gives an expiry of 10:00 on day 4. The expiry comes
		/// from the generating station's clock, but the script compares it with GETDATE() on the
		/// target server.
		/// </summary>
		internal const int cntValidade_Horas = 72;

		/// <summary>
		/// Prefix of the summary line that the script prints and that Registrar_Retorno searches
		/// for in the pasted text. The producer and the parser both read this constant, so the two
		/// stay in step.
		/// </summary>
		internal const string cntMarca_Retorno = "BRINOBEX_EMERGENCIAL";

		/// <summary>
		/// Age limit for the last full backup. An older backup, or none recorded, only adds a
		/// warning to the log and never stops the run.
		/// </summary>
		private const int cntBackup_Horas = 24;

		/// <summary>
		/// Resource name for sp_getapplock and sp_releaseapplock. The APPLOCK_MODE test in the
		/// checks block writes the same name as a literal, so both must always carry the same text.
		/// </summary>
		private const string cntTrava = "BrinoBex_Updater_Emergencial";

		/// <summary>
		/// Lists contracts whose conts_vigencia_fim is null, sorted by client alias and then by
		/// number. The LEFT JOIN keeps a contract that has no customer, and its Cliente column
		/// comes back as an empty string.
		/// </summary>
		internal static DataTable Listar_Contratos()
		{
			ConexaoSqlClient objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
			try
			{
				StringBuilder objSql = new StringBuilder();
				objSql.Append("SELECT C.conts_id, C.conts_numero AS Contrato, RTRIM(LTRIM(ISNULL(cust_alia, ''))) AS Cliente ");
				objSql.Append("FROM CALTARIX_Admin_Contrato_Servico C ");
				objSql.Append("LEFT JOIN Customer ON cust_pkey = C.conts_cust_fkey ");
				objSql.Append("WHERE C.conts_vigencia_fim IS NULL ");
				objSql.Append("ORDER BY Cliente, C.conts_numero");
				// Tables[0] is the single result set of the query. The connection is closed in the
				// finally block whether the load succeeds or throws.
				return objConexao.Carregar_DataSet(objSql.ToString()).Tables[0];
			}
			finally
			{
				objConexao.Fechar();
			}
		}

		/// <summary>Busca os dados do contrato e os pacotes publicados. Não grava nada na base do ATMOS.</summary>
		internal static clsUpdater_Emergencial_Plano Montar(int iContrato_ID, DateTime dData_Inicial)
		{
			// The plan fields are filled before the connection opens. If any later step throws,
			// the half-filled plan is never returned to the caller.
			clsUpdater_Emergencial_Plano objPlano = new clsUpdater_Emergencial_Plano();
			objPlano.Contrato_ID = iContrato_ID;
			// Only the date part is kept, so the later yyyyMMdd filter selects packages from
			// midnight of that day onward.
			objPlano.Data_Inicial = dData_Inicial.Date;

			ConexaoSqlClient objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
			try
			{
				// The contract id goes into the query as an integer literal. An id with no row
				// raises the error below, before any plan data is read.
				DataTable objContrato = objConexao.Carregar_DataSet("SELECT C.conts_id, C.conts_numero, C.conts_licenca_id, C.conts_licenca, RTRIM(LTRIM(ISNULL(cust_alia, ''))) AS Cliente " +
					"FROM CALTARIX_Admin_Contrato_Servico C LEFT JOIN Customer ON cust_pkey = C.conts_cust_fkey " +
					$"WHERE C.conts_id = {iContrato_ID}").Tables[0];
				if (objContrato.Rows.Count == 0)
					throw new Exception($"O contrato {iContrato_ID} não foi encontrado no CALTARIX Admin.");

				DataRow linha = objContrato.Rows[0];
				objPlano.Contrato_Numero = linha["conts_numero"].ToString().Trim();
				objPlano.Cliente = linha["Cliente"].ToString().Trim();
				// Upper-cased and trimmed because the script compares it with
				// UPPER(LTRIM(RTRIM(ente_licenca))) read from the target database.
				objPlano.Licenca_ID = linha["conts_licenca_id"].ToString().Trim().ToUpper();

				// Sem licença o script não tem como conferir se está rodando na base certa: recusa logo aqui.
				if (String.IsNullOrEmpty(objPlano.Licenca_ID))
					throw new Exception($"O contrato {objPlano.Contrato_Numero} não tem licença cadastrada, e sem ela o script não tem como conferir se está na base certa.");

				// The three loaders share this open connection and run in this order. An exception
				// in any of them skips the Montado assignment below, so Gerar will refuse the
				// plan.
				Montar_Licenca(objConexao, objPlano, linha["conts_licenca"].ToString().Trim());
				Montar_Pacotes(objConexao, objPlano);
				Montar_Menus(objConexao, objPlano);
			}
			finally
			{
				objConexao.Fechar();
			}

			// Reached only when every loader returned without an exception. Gerar checks this flag
			// before writing anything.
			objPlano.Montado = true;
			return objPlano;
		}

		/// <summary>Cifra a validade da licença do contrato, se está no pool. Sem isso o script é gerado do mesmo jeito, só avisa.</summary>
		private static void Montar_Licenca(ConexaoSqlClient objConexao, clsUpdater_Emergencial_Plano objPlano, string sLicenca)
		{
			// With no pool key, Licenca_Hash stays null. Escrever_Checagens then writes a warning
			// into the script in place of the license update block.
			if (String.IsNullOrEmpty(sLicenca))
			{
				objPlano.Avisos.Add("O contrato não tem validade no pool de licenças, então o script não atualiza a licença do servidor.");
				return;
			}

			// DateTime.MinValue is treated as "not readable". It becomes a plan warning, not an
			// exception, so the script is still generated.
			DateTime dLicenca = GlobalUtil.CALTARIXAdmin.Pegar_Validade_Licenca(objConexao, sLicenca);
			if (dLicenca == DateTime.MinValue)
			{
				objPlano.Avisos.Add("Não foi possível ler a validade da licença do contrato, então o script não atualiza a licença do servidor.");
				return;
			}

			// A null or empty hash also counts as a failure. Validade and Hash are assigned only
			// after this point, so a non-null Licenca_Hash always comes with a Licenca_Validade,
			// and the checks block reads .Value on that validity.
			byte[] vHash = GlobalUtil.CALTARIXAdmin.Pegar_Hash_Licenca(objConexao, dLicenca);
			if (vHash == null || vHash.Length == 0)
			{
				objPlano.Avisos.Add("Não foi possível cifrar a licença, então o script não atualiza a licença do servidor.");
				return;
			}

			objPlano.Licenca_Validade = dLicenca;
			objPlano.Licenca_Hash = vHash;
		}

		private static void Montar_Pacotes(ConexaoSqlClient objConexao, clsUpdater_Emergencial_Plano objPlano)
		{
			// Unseparated yyyyMMdd text, which SQL Server reads as a date regardless of its
			// language setting.
			string sData_Inicial = objPlano.Data_Inicial.ToString("yyyyMMdd");

			// Primeiro pacote da data em diante. Dali em diante pega tudo até o fim da tabela.
			object objPrimeiro = objConexao.Pegar_Campo("SELECT MIN(cupds_id) FROM CALTARIX_Admin_Updater WHERE cupds_data >= '" + sData_Inicial + "'", null);
			// No package dated on or after the start date leaves Pacotes empty and Antecessor
			// null. The script then only re-imports menus and directives.
			if (objPrimeiro == null || objPrimeiro == DBNull.Value)
				return;

			int iPrimeiro = Convert.ToInt32(objPrimeiro);

			// Antecessor is the highest package id below the first one taken, and the target
			// database must already have it applied. For example, with first package 120 and
			// existing ids 117 and 118, Antecessor is 118. With no id below 120, it stays null and
			// no gap check is written.
			object objParado = objConexao.Pegar_Campo($"SELECT MAX(cupds_id) FROM CALTARIX_Admin_Updater WHERE cupds_id < {iPrimeiro}", null);
			objPlano.Antecessor = objParado != null && objParado != DBNull.Value ? Convert.ToInt32(objParado) : (int?)null;

			// The LEFT JOIN keeps packages that have no items. Such a row has a null cupdi_id. The
			// ORDER BY keeps each package's rows together, with items in cupdi_ordem and then id
			// order, which the change-of-id test below depends on.
			StringBuilder objSql = new StringBuilder();
			objSql.Append("SELECT cupds_id, cupds_data, cupds_publicado, cupds_observacoes, ");
			objSql.Append("cupdi_id, cupdi_ordem, cupdi_ignorar_erro, cupdi_especifico_conts_id, cupdi_ignorar_conts_id, cupdi_sql ");
			objSql.Append("FROM CALTARIX_Admin_Updater ");
			objSql.Append("LEFT JOIN CALTARIX_Admin_Updater_Item ON cupdi_cupds_id = cupds_id ");
			objSql.Append($"WHERE cupds_id >= {iPrimeiro} ");
			objSql.Append("ORDER BY cupds_id, cupdi_ordem, cupdi_id");
			DataTable objItens = objConexao.Carregar_DataSet(objSql.ToString()).Tables[0];

			// The package currently being filled. A new one is started each time cupds_id changes
			// between consecutive rows.
			clsUpdater_Emergencial_Pacote objPacote = null;

			foreach (DataRow linha in objItens.Rows)
			{
				int iPacote = Convert.ToInt32(linha["cupds_id"]);

				if (objPacote == null || objPacote.ID != iPacote)
				{
					// A null cupds_publicado counts as not published.
					bool bPublicado = linha["cupds_publicado"] != DBNull.Value && Convert.ToBoolean(linha["cupds_publicado"]);
					if (!bPublicado)
					{
						// Stops at the first unpublished package. Packages already added stay in
						// the plan, and this one and every later id are left out even if
						// published. Example: ids 120 (published), 121 (unpublished), 122
						// (published) give Parado_Em 121, Fora_Por_Publicacao 2, and Pacotes
						// holding only 120.
						objPlano.Parado_Em = iPacote;
						objPlano.Fora_Por_Publicacao = objItens.AsEnumerable()
							.Select(x => Convert.ToInt32(x["cupds_id"]))
							.Where(x => x >= iPacote).Distinct().Count();
						return;
					}

					objPacote = new clsUpdater_Emergencial_Pacote();
					objPacote.ID = iPacote;
					// A null package date stays null. The package heading in the script then omits
					// the date.
					objPacote.Data = linha["cupds_data"] != DBNull.Value ? Convert.ToDateTime(linha["cupds_data"]) : (DateTime?)null;
					objPacote.Observacoes = linha["cupds_observacoes"].ToString();
					objPlano.Pacotes.Add(objPacote);
				}

				// The single row of a package with no items only creates the package. It adds no
				// batches, and Itens stays 0.
				if (linha["cupdi_id"] == DBNull.Value)
					continue;

				int iItem = Convert.ToInt32(linha["cupdi_id"]);

				// When a specific contract is set, the item goes only to that contract and the
				// ignore column is not consulted. Otherwise a matching ignore id drops it. Dropped
				// items add to Pulados_Contrato and not to Itens.
				if (linha["cupdi_especifico_conts_id"] != DBNull.Value)
				{
					if (Convert.ToInt32(linha["cupdi_especifico_conts_id"]) != objPlano.Contrato_ID)
					{
						objPacote.Pulados_Contrato++;
						continue;
					}
				}
				else if (linha["cupdi_ignorar_conts_id"] != DBNull.Value && Convert.ToInt32(linha["cupdi_ignorar_conts_id"]) == objPlano.Contrato_ID)
				{
					objPacote.Pulados_Contrato++;
					continue;
				}

				// A null flag means an error in this item stops the package.
				bool bIgnora_Erro = linha["cupdi_ignorar_erro"] != DBNull.Value && Convert.ToBoolean(linha["cupdi_ignorar_erro"]);

				// Separar_Lotes comes from the statically imported SQLRun class and splits the
				// item's SQL into batches. A null cupdi_sql becomes an empty string. Each
				// non-blank batch is added Repeticoes times, all carrying the same item id and
				// flag.
				foreach (SQLRun_Lote objLote in Separar_Lotes(linha["cupdi_sql"] == DBNull.Value ? String.Empty : linha["cupdi_sql"].ToString()))
				{
					if (String.IsNullOrWhiteSpace(objLote.Texto))
						continue;

					for (int i = 0; i < objLote.Repeticoes; i++)
					{
						objPacote.Lotes.Add(new clsUpdater_Emergencial_Lote
						{
							Item = iItem,
							Ignora_Erro = bIgnora_Erro,
							Texto = objLote.Texto
						});
					}
				}

				// Counts every item that passed the contract filter, even one whose batches were
				// all blank and so added no lot.
				objPacote.Itens++;
			}
		}

		/// <summary>
		/// Loads all modules, the schemes that are global or belong to this contract, and the
		/// matching directives. ORDER BY ISNULL(atmes_conts_id, -1) puts global schemes before
		/// contract ones, and directives come in id order.
		/// </summary>
		private static void Montar_Menus(ConexaoSqlClient objConexao, clsUpdater_Emergencial_Plano objPlano)
		{
			objPlano.Modulos = objConexao.Carregar_DataSet("SELECT * FROM CALTARIX_Admin_ATMOS_Modulo").Tables[0];

			string sWhere = $"WHERE atmes_conts_id IS NULL OR atmes_conts_id = {objPlano.Contrato_ID}";
			objPlano.Esquemas = objConexao.Carregar_DataSet($"SELECT * FROM CALTARIX_Admin_ATMOS_Menu_Esquema {sWhere} ORDER BY ISNULL(atmes_conts_id, -1)").Tables[0];

			sWhere = $"WHERE atmdr_especifico_conts_id IS NULL OR atmdr_especifico_conts_id = {objPlano.Contrato_ID}";
			objPlano.Diretivas = objConexao.Carregar_DataSet($"SELECT * FROM CALTARIX_Admin_ATMOS_Menu_Diretiva {sWhere} ORDER BY atmdr_id ASC").Tables[0];

			foreach (DataRow linha in objPlano.Esquemas.Rows)
			{
				string sEsquema = linha["atmes_id"].ToString();
				// The Menus dictionary is keyed by atmes_id.ToString(). Escrever_Menus looks
				// schemes up with the same conversion, so the keys match. Each scheme's menus are
				// ordered by atmnu_classificacao.
				objPlano.Menus[sEsquema] = objConexao.Carregar_DataSet($"SELECT * FROM CALTARIX_Admin_ATMOS_Menu WHERE atmnu_atmes_id = '{sEsquema}' ORDER BY atmnu_classificacao ASC").Tables[0];
			}
		}

		/// <summary>Grava o registro da geração, escreve o arquivo e completa o registro com o hash. Devolve o número da geração.</summary>
		internal static int Gerar(clsUpdater_Emergencial_Plano objPlano, string sMotivo, string sCaminho)
		{
			// A plan built by hand, or one whose Montar threw, has Montado false and is rejected
			// before any record is written.
			if (objPlano == null || !objPlano.Montado)
				throw new Exception("Monte o plano antes de gerar o script.");

			// Local station time. It is printed in the header and is the base for the expiry. The
			// stored cupem_gerado uses the admin server's GETDATE() instead.
			DateTime dGerado = DateTime.Now;
			DateTime dValidade = dGerado.AddHours(cntValidade_Horas);

			// The record is opened first because its identity value is printed in the header,
			// logged in the checks and embedded in the summary line. If it cannot be created, no
			// file is written.
			int iID = Abrir_Registro(objPlano, sMotivo, dValidade);

			try
			{
				string sScript = Montar_Script(objPlano, iID, sMotivo, dGerado, dValidade);
				// The UTF-8 byte order mark is written before the text, matching the header's
				// instruction to read the file as UTF-8. The hash below covers exactly these
				// bytes, mark included.
				byte[] vBytes = new UTF8Encoding(true).GetPreamble().Concat(Encoding.UTF8.GetBytes(sScript)).ToArray();
				File.WriteAllBytes(sCaminho, vBytes);

				string sHash;
				// Produces 64 upper-case hex characters with the dashes of BitConverter removed.
				using (SHA256 objSha = SHA256.Create())
					sHash = BitConverter.ToString(objSha.ComputeHash(vBytes)).Replace("-", String.Empty);

				// Only the file name is stored, not the folder. Quotes in the name are doubled by
				// Texto_Sql.
				Executar_Admin($"UPDATE CALTARIX_Admin_Updater_Emergencial SET cupem_hash = '{sHash}', cupem_arquivo = '{Texto_Sql(Path.GetFileName(sCaminho))}' WHERE cupem_id = {iID}");
			}
			catch
			{
				// Sem arquivo no final, o registro não serve de nada: desfaz.
				try { Executar_Admin($"DELETE FROM CALTARIX_Admin_Updater_Emergencial WHERE cupem_id = {iID}"); }
				catch (Exception) { }
				// A failure in the delete is swallowed in the inner catch, so the caller receives
				// the original exception from writing or hashing with its stack intact.
				throw;
			}

			return iID;
		}

		/// <summary>
		/// Builds an INSERT through SQLEdit. The antecessor is written only when present, and the
		/// first and last package ids only when the plan has packages, so those columns stay unset
		/// otherwise. cupem_gerado uses the server's GETDATE() as a literal, while cupem_validade
		/// takes the station's computed expiry.
		/// </summary>
		private static int Abrir_Registro(clsUpdater_Emergencial_Plano objPlano, string sMotivo, DateTime dValidade)
		{
			ConexaoSqlClient objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
			try
			{
				SQLEdit objEditar = new SQLEdit();
				objEditar.AddNew("CALTARIX_Admin_Updater_Emergencial", SQLEdit.eType.eIdentity);
				objEditar.Fd("cupem_sessa_id", GlobalUtil.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.edt_Numeric);
				objEditar.Fd("cupem_conts_id", objPlano.Contrato_ID.ToString(), SQLEdit.eSQLEdit_DataType.edt_Numeric);
				objEditar.Fd("cupem_data_inicial", objPlano.Data_Inicial.ToString("yyyy-MM-dd"));
				if (objPlano.Antecessor.HasValue)
					objEditar.Fd("cupem_pacote_antecessor", objPlano.Antecessor.Value.ToString(), SQLEdit.eSQLEdit_DataType.edt_Numeric);
				if (objPlano.Pacotes.Count > 0)
				{
					objEditar.Fd("cupem_pacote_inicial", objPlano.Pacotes.First().ID.ToString(), SQLEdit.eSQLEdit_DataType.edt_Numeric);
					objEditar.Fd("cupem_pacote_final", objPlano.Pacotes.Last().ID.ToString(), SQLEdit.eSQLEdit_DataType.edt_Numeric);
				}
				objEditar.Fd("cupem_pacotes", objPlano.Pacotes.Count.ToString(), SQLEdit.eSQLEdit_DataType.edt_Numeric);
				objEditar.Fd("cupem_motivo", sMotivo);
				objEditar.Fd("cupem_estacao", Environment.MachineName);
				objEditar.Fd("cupem_build", Convert.ToString(GlobalUtil.Compilacao));
				objEditar.Fd("cupem_gerado", "GETDATE()", SQLEdit.eSQLEdit_DataType.edt_Literal);
				objEditar.Fd("cupem_validade", dValidade.ToString("yyyy-MM-dd HH:mm:ss"));
				objEditar.CreateSQL();

				// SCOPE_IDENTITY runs in the same batch as the INSERT, so it returns the id of
				// this row.
				return Convert.ToInt32(objConexao.Pegar_Campo(objEditar.SQL + "; SELECT CAST(SCOPE_IDENTITY() AS INT)", null));
			}
			catch (Exception objExcecao)
			{
				// Any failure, including a missing session or a failed identity read, is rethrown
				// with this message and the original exception as the inner one. Gerar then stops
				// before writing the file.
				throw new Exception("Não foi possível registrar a geração no servidor da CALTARIX Sistemas, e o script não foi gerado: toda atualização " +
					"precisa ficar registrada. Confira a conexão e tente de novo. " + objExcecao.Message, objExcecao);
			}
			finally
			{
				objConexao.Fechar();
			}
		}

		/// <summary>
		/// Writes the sections in a fixed order: header comment, session setup, checks, one block
		/// per package, menus, summary. Each section after the header ends with GO, so variables
		/// never cross sections and only the temp tables carry state between them.
		/// </summary>
		private static string Montar_Script(clsUpdater_Emergencial_Plano objPlano, int iID, string sMotivo, DateTime dGerado, DateTime dValidade)
		{
			StringBuilder objSql = new StringBuilder();
			Escrever_Cabecalho(objSql, objPlano, iID, sMotivo, dGerado, dValidade);
			Escrever_Preparo(objSql);
			Escrever_Checagens(objSql, objPlano, iID, dValidade);

			// Each package is told which id must already be applied before it runs. Example:
			// Antecessor 118 and packages 120 and 121 give package 120 a requirement of 118 or
			// above, and package 121 a requirement of 120 or above.
			int? iAnterior = objPlano.Antecessor;
			int iContador = 0;
			foreach (clsUpdater_Emergencial_Pacote objPacote in objPlano.Pacotes)
			{
				iContador++;
				Escrever_Pacote(objSql, objPacote, iAnterior, iContador, objPlano.Pacotes.Count);
				iAnterior = objPacote.ID;
			}

			Escrever_Menus(objSql, objPlano);
			Escrever_Resumo(objSql, iID);

			return objSql.ToString();
		}

		private static void Escrever_Cabecalho(StringBuilder objSql, clsUpdater_Emergencial_Plano objPlano, int iID, string sMotivo, DateTime dGerado, DateTime dValidade)
		{
			objSql.AppendLine("/*");
			objSql.AppendLine($"BrinoBex: ATUALIZAÇÃO EMERGENCIAL nº {iID}");
			objSql.AppendLine();
			objSql.AppendLine($"Gerada em {dGerado:dd/MM/yyyy HH:mm} por {Comentario(GlobalUtil.Logon.Usuario_Logado.Funcionario.Nome)} na estação {Comentario(Environment.MachineName)}");
			objSql.AppendLine($"Motivo: {Comentario(sMotivo)}");
			objSql.AppendLine($"Contrato {Comentario(objPlano.Contrato_Numero)}, {Comentario(objPlano.Cliente)}. Licença {objPlano.Licenca_ID}");
			objSql.AppendLine($"Válida até {dValidade:dd/MM/yyyy HH:mm}. Depois disso o script recusa rodar e é preciso gerar outro.");
			objSql.AppendLine();
			if (objPlano.Pacotes.Count > 0)
			{
				// First() and Last() follow the ascending package id order built by
				// Montar_Pacotes.
				objSql.AppendLine($"Pacotes {objPlano.Pacotes.First().ID} a {objPlano.Pacotes.Last().ID} ({objPlano.Pacotes.Count} pacotes), a partir de {objPlano.Data_Inicial:dd/MM/yyyy}.");

				if (objPlano.Antecessor.HasValue)
					objSql.AppendLine($"A base precisa estar no pacote {objPlano.Antecessor} ou acima. Abaixo disso o script para sem aplicar nada.");
				else
					objSql.AppendLine("Não há pacote anterior ao primeiro: a base só precisa ter histórico em CALTARIX_Updates.");
			}
			else
			{
				objSql.AppendLine($"Nenhum pacote publicado a partir de {objPlano.Data_Inicial:dd/MM/yyyy}: o script só reimporta menus e diretivas.");
			}
			// Parado_Em is set only when Montar_Pacotes met an unpublished package.
			// Fora_Por_Publicacao counts that package and every id after it.
			if (objPlano.Parado_Em.HasValue)
				objSql.AppendLine($"O pacote {objPlano.Parado_Em} não está publicado: ele e os seguintes ({objPlano.Fora_Por_Publicacao}) ficaram de fora.");
			objSql.AppendLine("Ficam de fora: repositórios e o arquivo de procedures (aplicado à parte).");
			objSql.AppendLine();
			objSql.AppendLine("COMO RODAR");
			objSql.AppendLine("1. Faça um backup completo da base antes.");
			objSql.AppendLine("2. No SSMS, conecte no servidor do cliente e escolha a BASE do ATMOS (não a master).");
			objSql.AppendLine("3. Confira este cabeçalho e troque @Confirmo para N'SIM' no primeiro bloco depois dele.");
			objSql.AppendLine("4. Execute o arquivo inteiro (F5), sem selecionar trecho.");
			objSql.AppendLine("   Pelo sqlcmd: sqlcmd -S <servidor> -d <base> -E -I -x -f 65001 -i <arquivo> -o <saida.txt>");
			objSql.AppendLine("   (-I liga o QUOTED_IDENTIFIER, -x desliga a troca de variáveis do sqlcmd, -f 65001 lê UTF-8. Não use -b.)");
			objSql.AppendLine("5. No fim sai o resumo. Copie a linha que começa com BRINOBEX_EMERGENCIAL e cole no BrinoBex,");
			objSql.AppendLine("   em RalviVo, Atualização Emergencial, Registrar Retorno.");
			objSql.AppendLine();
			objSql.AppendLine("Se parar num erro, os pacotes anteriores continuam aplicados. Corrija a causa e rode o mesmo arquivo de");
			objSql.AppendLine("novo: o que já está na base é pulado.");
			objSql.AppendLine();
			objSql.AppendLine("O SQL de cada item vai em base64 (UTF-16) e é decodificado na hora de rodar. Assim o SSMS e o sqlcmd não");
			objSql.AppendLine("confundem um GO, um :r ou um $( dentro do script do pacote com comando deles.");
			objSql.AppendLine();
			objSql.AppendLine("NÃO EDITE ESTE ARQUIVO além do @Confirmo e do @Aceito_SQL_Antigo.");
			objSql.AppendLine("*/");
			objSql.AppendLine();
		}

		/// <summary>
		/// Fixes the session options for the whole run. XACT_ABORT OFF lets most failing statements
		/// leave the transaction open, which the per-item TRY/CATCH needs in order to skip items
		/// marked to ignore errors. The temp tables are dropped first so a rerun in the same
		/// session starts with an empty log.
		/// </summary>
		private static void Escrever_Preparo(StringBuilder objSql)
		{
			objSql.AppendLine("SET NOCOUNT ON");
			objSql.AppendLine("SET XACT_ABORT OFF");
			objSql.AppendLine("SET QUOTED_IDENTIFIER ON");
			objSql.AppendLine("SET ANSI_NULLS ON");
			objSql.AppendLine("SET ANSI_PADDING ON");
			objSql.AppendLine("SET ANSI_WARNINGS ON");
			objSql.AppendLine("SET CONCAT_NULL_YIELDS_NULL ON");
			objSql.AppendLine("SET ARITHABORT ON");
			objSql.AppendLine("SET NUMERIC_ROUNDABORT OFF");
			objSql.AppendLine("SET NOEXEC OFF");
			objSql.AppendLine("GO");
			objSql.AppendLine("IF OBJECT_ID(N'tempdb..#caltarix_emerg_log') IS NOT NULL DROP TABLE #caltarix_emerg_log");
			objSql.AppendLine("IF OBJECT_ID(N'tempdb..#caltarix_emerg_ctrl') IS NOT NULL DROP TABLE #caltarix_emerg_ctrl");
			objSql.AppendLine("CREATE TABLE #caltarix_emerg_log (");
			objSql.AppendLine("    seq INT IDENTITY(1, 1) PRIMARY KEY,");
			objSql.AppendLine("    momento DATETIME NOT NULL DEFAULT GETDATE(),");
			objSql.AppendLine("    pacote INT NULL,");
			objSql.AppendLine("    situacao VARCHAR(20) COLLATE DATABASE_DEFAULT NOT NULL,");
			objSql.AppendLine("    mensagem NVARCHAR(MAX) COLLATE DATABASE_DEFAULT NOT NULL)");
			objSql.AppendLine("CREATE TABLE #caltarix_emerg_ctrl (");
			objSql.AppendLine("    liberado BIT NOT NULL DEFAULT 0,");
			objSql.AppendLine("    versao_antes INT NULL,");
			objSql.AppendLine("    marca NVARCHAR(200) COLLATE DATABASE_DEFAULT NULL)");
			// The control table always has exactly one row. The later UPDATEs on it carry no WHERE
			// clause and rely on that.
			objSql.AppendLine("INSERT INTO #caltarix_emerg_ctrl (liberado) VALUES (0)");
			objSql.AppendLine("GO");
			objSql.AppendLine();
		}

		private static void Escrever_Checagens(StringBuilder objSql, clsUpdater_Emergencial_Plano objPlano, int iID, DateTime dValidade)
		{
			objSql.AppendLine("------------------------------------------------------------------------------------------------------");
			objSql.AppendLine("-- CHECAGENS. Nada é gravado na base antes de todas passarem.");
			objSql.AppendLine("------------------------------------------------------------------------------------------------------");
			objSql.AppendLine("DECLARE @Confirmo NVARCHAR(10) = N'NÃO'          -- <<< troque para N'SIM' depois de conferir o cabeçalho");
			objSql.AppendLine("DECLARE @Aceito_SQL_Antigo NVARCHAR(10) = N'NÃO' -- só vale em SQL Server abaixo do 2017: N'SIM' segue mesmo assim");
			objSql.AppendLine();
			objSql.AppendLine("DECLARE @Erro NVARCHAR(4000) = NULL, @Versao INT = NULL, @Licenca NVARCHAR(200) = NULL, @Major INT, @Compat INT, @Compat_Max INT,");
			objSql.AppendLine("    @Trava INT, @Backup DATETIME, @Tam INT, @Linhas INT, @Teste NVARCHAR(10)");
			objSql.AppendLine();
			// The first log row records the server, the database and the generation number, for
			// the summary listing.
			objSql.AppendLine($"INSERT INTO #caltarix_emerg_log (situacao, mensagem) VALUES ('INFO', N'Servidor ' + @@SERVERNAME + N', base ' + DB_NAME() + N', geração nº {iID}')");
			objSql.AppendLine();
			objSql.AppendLine("IF @Confirmo <> N'SIM'");
			objSql.AppendLine("    SET @Erro = N'Confirmação não feita: troque @Confirmo para N''SIM'' no início deste bloco depois de conferir o cabeçalho.'");
			objSql.AppendLine();
			// The expiry is written as an ODBC canonical literal (style 120), so the comparison
			// does not depend on the server's date format setting.
			objSql.AppendLine($"IF @Erro IS NULL AND GETDATE() > CONVERT(DATETIME, '{dValidade:yyyy-MM-dd HH:mm:ss}', 120)");
			objSql.AppendLine($"    SET @Erro = N'Script vencido em {dValidade:dd/MM/yyyy HH:mm}. Gere outro no BrinoBex.'");
			objSql.AppendLine();
			objSql.AppendLine("IF @Erro IS NULL AND DB_NAME() IN (N'master', N'model', N'msdb', N'tempdb')");
			objSql.AppendLine("    SET @Erro = N'O script está conectado na base ' + DB_NAME() + N'. Escolha a base do ATMOS e rode de novo.'");
			objSql.AppendLine();
			objSql.AppendLine("IF @Erro IS NULL AND (OBJECT_ID(N'dbo.CALTARIX_Updates', N'U') IS NULL OR OBJECT_ID(N'dbo.Enterprise', N'U') IS NULL)");
			objSql.AppendLine("    SET @Erro = N'A base ' + DB_NAME() + N' não tem CALTARIX_Updates ou Enterprise. Confira se é mesmo a base do ATMOS.'");
			objSql.AppendLine();
			objSql.AppendLine("--Licença: os itens específicos de contrato foram escolhidos na geração, então o script só serve para este contrato");
			objSql.AppendLine("IF @Erro IS NULL");
			objSql.AppendLine("BEGIN");
			// The read goes through sp_executesql, so the query is compiled only when this branch
			// runs. A missing Enterprise table has already been caught above. An empty result
			// leaves @Licenca null, which compares as an empty string and fails the check.
			objSql.AppendLine("    EXEC sys.sp_executesql N'SELECT TOP 1 @l = UPPER(LTRIM(RTRIM(ente_licenca))) FROM dbo.Enterprise', N'@l NVARCHAR(200) OUTPUT', @l = @Licenca OUTPUT");
			objSql.AppendLine($"    IF ISNULL(@Licenca, N'') <> N'{Texto_Sql(objPlano.Licenca_ID)}'");
			objSql.AppendLine($"        SET @Erro = N'A base ' + DB_NAME() + N' tem a licença ' + ISNULL(@Licenca, N'(vazia)') + N', e o script é do contrato {Texto_Sql(objPlano.Contrato_Numero)} (licença {Texto_Sql(objPlano.Licenca_ID)}). Nada foi aplicado.'");
			objSql.AppendLine("END");
			objSql.AppendLine();
			objSql.AppendLine("--Versão e buraco");
			objSql.AppendLine("IF @Erro IS NULL");
			objSql.AppendLine("BEGIN");
			// The target's version is the highest package id recorded with updt_sucesso = 1. The
			// same expression is used again by each package block and by the summary.
			objSql.AppendLine("    EXEC sys.sp_executesql N'SELECT @v = MAX(updt_pkey) FROM dbo.CALTARIX_Updates WHERE updt_sucesso = 1', N'@v INT OUTPUT', @v = @Versao OUTPUT");
			objSql.AppendLine("    IF @Versao IS NULL");
			objSql.AppendLine("        SET @Erro = N'A base não tem nenhum pacote registrado em CALTARIX_Updates, e o script não aplica do zero. Confira a base.'");
			// Without a first package or an Antecessor there is no hole check. Any base with a
			// successful row in CALTARIX_Updates passes.
			if (objPlano.Antecessor.HasValue && objPlano.Pacotes.Count > 0)
			{
				// Example: Antecessor 118 with the target at 117 stops the run; at 118 or any
				// higher id it passes, and packages already applied are skipped later.
				objSql.AppendLine($"    ELSE IF @Versao < {objPlano.Antecessor.Value}");
				objSql.AppendLine($"        SET @Erro = N'Buraco de versão: a base está no pacote ' + CAST(@Versao AS NVARCHAR(20)) + N' e o script começa no {objPlano.Pacotes.First().ID} (precisa da base no {objPlano.Antecessor.Value} ou acima). Gere o script com uma data mais antiga.'");
			}
			objSql.AppendLine("    ELSE");
			objSql.AppendLine("        INSERT INTO #caltarix_emerg_log (situacao, mensagem) VALUES ('INFO', N'Versão da base antes: ' + CAST(@Versao AS NVARCHAR(20)))");
			objSql.AppendLine("END");
			objSql.AppendLine();
			objSql.AppendLine("--Decodificação do base64: confere o mecanismo antes de depender dele");
			objSql.AppendLine("IF @Erro IS NULL");
			objSql.AppendLine("BEGIN");
			// A fixed sample is decoded with the same XML xs:base64Binary method used for every
			// item, and the result must equal N'OK'. A server that decodes it differently stops
			// here, before anything is changed.
			objSql.AppendLine("    DECLARE @B64 VARCHAR(MAX) = 'TwBLAA=='");
			objSql.AppendLine(@"    SET @Teste = CAST(CAST(N'' AS XML).value('xs:base64Binary(sql:variable(""@B64""))', 'VARBINARY(MAX)') AS NVARCHAR(10))");
			objSql.AppendLine("    IF ISNULL(@Teste, N'') <> N'OK'");
			objSql.AppendLine("        SET @Erro = N'Este servidor não decodificou o teste do script. Nada foi aplicado. Avise a CALTARIX Sistemas.'");
			objSql.AppendLine("END");
			objSql.AppendLine();
			objSql.AppendLine("--SQL Server");
			objSql.AppendLine("IF @Erro IS NULL");
			objSql.AppendLine("BEGIN");
			// @Major is the first part of ProductVersion. @Compat_Max is ten times it; for
			// example, major 15 gives compatibility 150.
			objSql.AppendLine("    SET @Major = CAST(PARSENAME(CAST(SERVERPROPERTY('ProductVersion') AS NVARCHAR(50)), 4) AS INT)");
			objSql.AppendLine("    SET @Compat_Max = @Major * 10");
			objSql.AppendLine("    IF @Major < 14 AND @Aceito_SQL_Antigo <> N'SIM'");
			objSql.AppendLine("        SET @Erro = N'O SQL Server deste servidor é a versão ' + CAST(@Major AS NVARCHAR(10)) + N', abaixo do 2017 (14) que o ATMOS exige. Partes da atualização podem falhar. Para seguir mesmo assim, troque @Aceito_SQL_Antigo para N''SIM''.'");
			objSql.AppendLine("END");
			objSql.AppendLine();
			objSql.AppendLine("--Trava: duas pessoas não rodam ao mesmo tempo na mesma base. É da sessão e sai no fim do script ou ao fechar a conexão");
			// The lock is requested only if this session does not hold it already, so a rerun in
			// the same window does not stack a second hold. A timeout of 0 makes a busy lock fail
			// at once, returning a negative code.
			objSql.AppendLine("IF @Erro IS NULL AND APPLOCK_MODE(N'public', N'BrinoBex_Updater_Emergencial', N'Session') = N'NoLock'");
			objSql.AppendLine("BEGIN");
			objSql.AppendLine($"    EXEC @Trava = sys.sp_getapplock @Resource = N'{cntTrava}', @LockMode = N'Exclusive', @LockOwner = N'Session', @LockTimeout = 0");
			objSql.AppendLine("    IF @Trava < 0");
			objSql.AppendLine("        SET @Erro = N'Outra sessão está rodando uma atualização emergencial nesta base. Espere ela terminar.'");
			objSql.AppendLine("END");
			objSql.AppendLine();
			// The whole backup read sits in TRY/CATCH, so a missing msdb permission becomes a
			// warning. Only full backups (type 'D') of this database are considered.
			objSql.AppendLine($"--Backup: só aviso. Mais antigo que {cntBackup_Horas} horas ou sem registro no msdb");
			objSql.AppendLine("IF @Erro IS NULL");
			objSql.AppendLine("BEGIN");
			objSql.AppendLine("    BEGIN TRY");
			objSql.AppendLine("        SELECT @Backup = MAX(backup_finish_date) FROM msdb.dbo.backupset WHERE database_name = DB_NAME() AND type = 'D'");
			objSql.AppendLine("        IF @Backup IS NULL");
			objSql.AppendLine("            INSERT INTO #caltarix_emerg_log (situacao, mensagem) VALUES ('AVISO', N'Não há backup completo desta base registrado no msdb.')");
			objSql.AppendLine($"        ELSE IF @Backup < DATEADD(HOUR, -{cntBackup_Horas}, GETDATE())");
			objSql.AppendLine("            INSERT INTO #caltarix_emerg_log (situacao, mensagem) VALUES ('AVISO', N'O último backup completo desta base é de ' + CONVERT(NVARCHAR(20), @Backup, 103) + N' ' + CONVERT(NVARCHAR(5), @Backup, 108) + N'.')");
			objSql.AppendLine("        ELSE");
			objSql.AppendLine("            INSERT INTO #caltarix_emerg_log (situacao, mensagem) VALUES ('INFO', N'Último backup completo: ' + CONVERT(NVARCHAR(20), @Backup, 103) + N' ' + CONVERT(NVARCHAR(5), @Backup, 108))");
			objSql.AppendLine("    END TRY");
			objSql.AppendLine("    BEGIN CATCH");
			objSql.AppendLine("        INSERT INTO #caltarix_emerg_log (situacao, mensagem) VALUES ('AVISO', N'Não foi possível ler o histórico de backup no msdb. ' + ERROR_MESSAGE())");
			objSql.AppendLine("    END CATCH");
			objSql.AppendLine("END");
			objSql.AppendLine();
			objSql.AppendLine("--Compatibilidade: sobe para a máxima do servidor antes do primeiro pacote (D23 e A-D5 do updater)");
			objSql.AppendLine("IF @Erro IS NULL");
			objSql.AppendLine("BEGIN");
			// The level is raised only when it is below the server's maximum. It is read again
			// afterwards, because a failed ALTER is caught and only logged.
			objSql.AppendLine("    SELECT @Compat = compatibility_level FROM sys.databases WHERE name = DB_NAME()");
			objSql.AppendLine("    IF @Compat < @Compat_Max");
			objSql.AppendLine("    BEGIN");
			objSql.AppendLine("        BEGIN TRY");
			objSql.AppendLine("            DECLARE @Alter NVARCHAR(400) = N'ALTER DATABASE ' + QUOTENAME(DB_NAME()) + N' SET COMPATIBILITY_LEVEL = ' + CAST(@Compat_Max AS NVARCHAR(10))");
			objSql.AppendLine("            EXEC (@Alter)");
			objSql.AppendLine("        END TRY");
			objSql.AppendLine("        BEGIN CATCH");
			objSql.AppendLine("            INSERT INTO #caltarix_emerg_log (situacao, mensagem) VALUES ('AVISO', N'Não foi possível elevar a compatibilidade. ' + ERROR_MESSAGE())");
			objSql.AppendLine("        END CATCH");
			objSql.AppendLine("        DECLARE @Compat_Antes INT = @Compat");
			objSql.AppendLine("        SELECT @Compat = compatibility_level FROM sys.databases WHERE name = DB_NAME()");
			// On servers from major 14 up, ending below 140 is a hard stop. On older servers
			// accepted through @Aceito_SQL_Antigo, falling short only adds a warning.
			objSql.AppendLine("        IF @Major >= 14 AND @Compat < 140");
			objSql.AppendLine("            SET @Erro = N'A base ficou na compatibilidade ' + CAST(@Compat AS NVARCHAR(10)) + N', abaixo do mínimo do ATMOS (140). Resolva o que impediu a elevação (permissão, base somente leitura) e rode de novo.'");
			objSql.AppendLine("        ELSE IF @Compat < @Compat_Max");
			objSql.AppendLine("            INSERT INTO #caltarix_emerg_log (situacao, mensagem) VALUES ('AVISO', N'Compatibilidade de ' + CAST(@Compat_Antes AS NVARCHAR(10)) + N' para ' + CAST(@Compat AS NVARCHAR(10)) + N', sem chegar à máxima (' + CAST(@Compat_Max AS NVARCHAR(10)) + N'). Partes podem falhar.')");
			objSql.AppendLine("        ELSE");
			objSql.AppendLine("            INSERT INTO #caltarix_emerg_log (situacao, mensagem) VALUES ('INFO', N'Compatibilidade de ' + CAST(@Compat_Antes AS NVARCHAR(10)) + N' para ' + CAST(@Compat AS NVARCHAR(10)))");
			objSql.AppendLine("    END");
			objSql.AppendLine("    ELSE");
			objSql.AppendLine("        INSERT INTO #caltarix_emerg_log (situacao, mensagem) VALUES ('INFO', N'Compatibilidade: ' + CAST(@Compat AS NVARCHAR(10)))");
			objSql.AppendLine("END");
			objSql.AppendLine();
			objSql.AppendLine("--Licença do servidor (o updater importa ao conectar). Vai cifrada: a frase da cifra não está neste arquivo");
			objSql.AppendLine("IF @Erro IS NULL");
			// Which block is written is decided at generation time from the plan. The hash bytes
			// go in as a 0x hex literal, and the UPDATE touches every row of that master table.
			if (objPlano.Licenca_Hash != null)
			{
				objSql.AppendLine("BEGIN");
				objSql.AppendLine("    BEGIN TRY");
				objSql.AppendLine("        IF OBJECT_ID(N'master.dbo.spt_lcsys', N'U') IS NULL");
				objSql.AppendLine("            INSERT INTO #caltarix_emerg_log (situacao, mensagem) VALUES ('AVISO', N'O servidor não tem a tabela de licença no master, e a licença não foi atualizada.')");
				objSql.AppendLine("        ELSE");
				objSql.AppendLine("        BEGIN");
				// @@ROWCOUNT is passed back through an output parameter. Zero rows becomes a
				// warning, not an error.
				objSql.AppendLine("            EXEC sys.sp_executesql N'UPDATE master.dbo.spt_lcsys SET lcsys_string = 0x" + BitConverter.ToString(objPlano.Licenca_Hash).Replace("-", String.Empty) + " SET @n = @@ROWCOUNT', N'@n INT OUTPUT', @n = @Linhas OUTPUT");
				objSql.AppendLine("            IF @Linhas > 0");
				// Licenca_Validade.Value cannot be null here, because Montar_Licenca sets it
				// together with Licenca_Hash.
				objSql.AppendLine($"                INSERT INTO #caltarix_emerg_log (situacao, mensagem) VALUES ('OK', N'Licença do servidor atualizada. Expira em {objPlano.Licenca_Validade.Value:dd/MM/yyyy}')");
				objSql.AppendLine("            ELSE");
				objSql.AppendLine("                INSERT INTO #caltarix_emerg_log (situacao, mensagem) VALUES ('AVISO', N'A tabela de licença do master está vazia, e a licença não foi atualizada.')");
				objSql.AppendLine("        END");
				objSql.AppendLine("    END TRY");
				objSql.AppendLine("    BEGIN CATCH");
				objSql.AppendLine("        INSERT INTO #caltarix_emerg_log (situacao, mensagem) VALUES ('AVISO', N'Não foi possível atualizar a licença do servidor. ' + ERROR_MESSAGE())");
				objSql.AppendLine("    END CATCH");
				objSql.AppendLine("END");
			}
			else
			{
				// Without a hash, the preceding IF @Erro IS NULL governs only this single warning
				// INSERT.
				objSql.AppendLine("    INSERT INTO #caltarix_emerg_log (situacao, mensagem) VALUES ('AVISO', N'O script não atualiza a licença do servidor: o contrato não tinha validade legível na geração.')");
			}
			objSql.AppendLine();
			objSql.AppendLine("--Marca gravada em updt_descricao, cortada ao tamanho da coluna desta base");
			objSql.AppendLine("IF @Erro IS NULL");
			objSql.AppendLine("BEGIN");
			// Converts the column size to characters. MAX (-1) is taken as 200, nvarchar and nchar
			// sizes are halved from bytes, and other types are used as stored. For example,
			// nvarchar(50) reports 100 and gives 50.
			objSql.AppendLine("    SELECT @Tam = CASE WHEN c.max_length = -1 THEN 200 WHEN t.name IN (N'nvarchar', N'nchar') THEN c.max_length / 2 ELSE c.max_length END");
			objSql.AppendLine("    FROM sys.columns c INNER JOIN sys.types t ON t.user_type_id = c.user_type_id");
			objSql.AppendLine("    WHERE c.object_id = OBJECT_ID(N'dbo.CALTARIX_Updates') AND c.name = N'updt_descricao'");
			objSql.AppendLine();
			// Setting liberado to 1 releases the package blocks. A column shorter than 3
			// characters, or a missing one, gets N'N/A'; otherwise the mark is cut to fit, so a
			// size of 10 with generation 57 stores EMERGENCIA.
			objSql.AppendLine($"    UPDATE #caltarix_emerg_ctrl SET liberado = 1, versao_antes = @Versao, marca = CASE WHEN ISNULL(@Tam, 0) < 3 THEN N'N/A' ELSE LEFT(N'EMERGENCIAL {iID}', @Tam) END");
			objSql.AppendLine("    INSERT INTO #caltarix_emerg_log (situacao, mensagem) VALUES ('OK', N'Checagens concluídas')");
			objSql.AppendLine("END");
			objSql.AppendLine("ELSE");
			objSql.AppendLine("BEGIN");
			objSql.AppendLine("    INSERT INTO #caltarix_emerg_log (situacao, mensagem) VALUES ('ERRO', @Erro)");
			// The message is passed as a %s argument, so a % inside it is not read as a format
			// code.
			objSql.AppendLine("    RAISERROR(N'%s', 16, 1, @Erro)");
			objSql.AppendLine("END");
			objSql.AppendLine("GO");
			objSql.AppendLine();
		}

		/// <summary>
		/// Writes one batch per package. It does nothing if liberado is 0, logs PULADO when the
		/// target's version already reaches the package id, and stops the run when the version is
		/// below the required predecessor. Otherwise it applies all of the package's batches inside
		/// one transaction.
		/// </summary>
		private static void Escrever_Pacote(StringBuilder objSql, clsUpdater_Emergencial_Pacote objPacote, int? iAnterior, int iContador, int iTotal)
		{
			string sTitulo = $"Pacote {objPacote.ID} ({iContador} de {iTotal})";

			objSql.AppendLine("------------------------------------------------------------------------------------------------------");
			objSql.AppendLine($"-- {sTitulo}" + (objPacote.Data.HasValue ? $", de {objPacote.Data.Value:dd/MM/yyyy}" : String.Empty) +
				$". {objPacote.Itens} itens, {objPacote.Lotes.Count} lotes" + (objPacote.Pulados_Contrato > 0 ? $", {objPacote.Pulados_Contrato} itens de outro contrato fora" : String.Empty));
			if (!String.IsNullOrWhiteSpace(objPacote.Observacoes))
				objSql.AppendLine("-- " + Comentario(objPacote.Observacoes, 200));
			objSql.AppendLine("------------------------------------------------------------------------------------------------------");
			// The package's own @Versao and @Marca are declared here, since the checks batch's
			// variables ended at its GO.
			objSql.AppendLine($"DECLARE @Pacote INT = {objPacote.ID}, @Titulo NVARCHAR(200) = N'{sTitulo}', @Versao INT, @Marca NVARCHAR(200)");
			objSql.AppendLine();
			objSql.AppendLine("IF OBJECT_ID(N'tempdb..#caltarix_emerg_ctrl') IS NULL OR NOT EXISTS (SELECT 1 FROM #caltarix_emerg_ctrl WHERE liberado = 1)");
			objSql.AppendLine("    PRINT @Titulo + N': não executado (o script parou antes)'");
			objSql.AppendLine("ELSE");
			objSql.AppendLine("BEGIN");
			objSql.AppendLine("    SELECT @Marca = marca FROM #caltarix_emerg_ctrl");
			objSql.AppendLine("    SELECT @Versao = MAX(updt_pkey) FROM dbo.CALTARIX_Updates WHERE updt_sucesso = 1");
			objSql.AppendLine();
			// This test makes a rerun of the same file skip every package already recorded as
			// successful.
			objSql.AppendLine("    IF @Versao >= @Pacote");
			objSql.AppendLine("        INSERT INTO #caltarix_emerg_log (pacote, situacao, mensagem) VALUES (@Pacote, 'PULADO', @Titulo + N': já estava na base')");
			if (iAnterior.HasValue)
			{
				objSql.AppendLine($"    ELSE IF @Versao < {iAnterior.Value}");
				objSql.AppendLine("    BEGIN");
				objSql.AppendLine($"        INSERT INTO #caltarix_emerg_log (pacote, situacao, mensagem) VALUES (@Pacote, 'ERRO', @Titulo + N': a base está no ' + CAST(@Versao AS NVARCHAR(20)) + N' e precisava estar no {iAnterior.Value}. Nada deste pacote foi aplicado')");
				// Clearing liberado makes every later package block and the menus block print that
				// they did not run.
				objSql.AppendLine("        UPDATE #caltarix_emerg_ctrl SET liberado = 0");
				objSql.AppendLine("        RAISERROR(N'%s: buraco de versão, o script parou', 16, 1, @Titulo)");
				objSql.AppendLine("    END");
			}
			objSql.AppendLine("    ELSE");
			objSql.AppendLine("    BEGIN");
			// These are table variables, so their contents survive the ROLLBACK below. That lets
			// @Pulados remember items dropped on an earlier attempt of the same package.
			objSql.AppendLine("        DECLARE @Lotes TABLE (seq INT PRIMARY KEY, item INT NOT NULL, ignora BIT NOT NULL, b64 VARCHAR(MAX) NOT NULL)");
			objSql.AppendLine("        DECLARE @Pulados TABLE (item INT PRIMARY KEY)");
			objSql.AppendLine("        DECLARE @Ignorados TABLE (seq INT IDENTITY(1, 1), mensagem NVARCHAR(MAX))");
			objSql.AppendLine("        DECLARE @Seq INT, @Item INT, @Ignora BIT, @B64 VARCHAR(MAX), @Texto NVARCHAR(MAX), @Falha NVARCHAR(MAX), @Derrubou INT,");
			objSql.AppendLine("            @Msg_Derrubou NVARCHAR(MAX), @Mexeu BIT, @Fim BIT = 0, @Erro_Num INT");
			objSql.AppendLine();

			int iContador_Lote = 0;
			foreach (clsUpdater_Emergencial_Lote objLote in objPacote.Lotes)
			{
				iContador_Lote++;
				// The text is encoded as UTF-16 so it matches the later cast of the decoded bytes
				// to NVARCHAR. The line breaks inserted every 76 characters are stripped in the
				// script before decoding, and the base64 alphabet has no quote character to
				// escape.
				string sB64 = Convert.ToBase64String(Encoding.Unicode.GetBytes(objLote.Texto), Base64FormattingOptions.InsertLineBreaks);
				// seq numbers the batches within this package, starting at 1. Several batches can
				// share one item id, and dropping an item removes all of them.
				objSql.AppendLine($"        INSERT INTO @Lotes VALUES ({iContador_Lote}, {objLote.Item}, {(objLote.Ignora_Erro ? 1 : 0)}, '");
				objSql.AppendLine(sB64);
				objSql.AppendLine("')");
			}

			objSql.AppendLine();
			// Each pass is one attempt at the whole package. The loop repeats only when an item
			// marked to ignore errors left the transaction unusable.
			objSql.AppendLine("        WHILE @Fim = 0");
			objSql.AppendLine("        BEGIN");
			objSql.AppendLine("            DELETE FROM @Ignorados");
			// Each attempt clears the tolerated-error messages and restarts from the first batch
			// (@Seq 0), skipping the items in @Pulados.
			objSql.AppendLine("            SELECT @Falha = NULL, @Derrubou = NULL, @Msg_Derrubou = NULL, @Seq = 0");
			objSql.AppendLine();
			objSql.AppendLine("            BEGIN TRANSACTION");
			objSql.AppendLine();
			objSql.AppendLine("            WHILE 1 = 1");
			objSql.AppendLine("            BEGIN");
			// Walks @Lotes in seq order without a cursor. When no row is found, @@ROWCOUNT is 0
			// and the loop ends.
			objSql.AppendLine("                SELECT TOP 1 @Seq = seq, @Item = item, @Ignora = ignora, @B64 = b64 FROM @Lotes");
			objSql.AppendLine("                WHERE seq > @Seq AND item NOT IN (SELECT item FROM @Pulados) ORDER BY seq");
			objSql.AppendLine("                IF @@ROWCOUNT = 0 BREAK");
			objSql.AppendLine();
			objSql.AppendLine("                SET @B64 = REPLACE(REPLACE(@B64, CHAR(13), ''), CHAR(10), '')");
			objSql.AppendLine("                SET @Texto = CAST(CAST(N'' AS XML).value('xs:base64Binary(sql:variable(\"@B64\"))', 'VARBINARY(MAX)') AS NVARCHAR(MAX))");
			objSql.AppendLine("                SET @Mexeu = 0");
			objSql.AppendLine();
			objSql.AppendLine("                BEGIN TRY");
			// The batch runs inside the package transaction opened above, so everything a later
			// failure undoes includes the items before it.
			objSql.AppendLine("                    EXEC sys.sp_executesql @Texto");
			objSql.AppendLine("                    --Conferir_Transacao do motor: o script não pode fechar nem abrir transação por conta própria");
			// After each batch exactly one committable transaction must still be open. Anything
			// else means the batch changed the transaction itself.
			objSql.AppendLine("                    IF NOT (XACT_STATE() = 1 AND @@TRANCOUNT = 1)");
			objSql.AppendLine("                    BEGIN");
			objSql.AppendLine("                        SET @Mexeu = 1");
			objSql.AppendLine("                        RAISERROR(N'O script encerrou ou alterou a transação sem devolver erro', 16, 1)");
			objSql.AppendLine("                    END");
			objSql.AppendLine("                END TRY");
			objSql.AppendLine("                BEGIN CATCH");
			objSql.AppendLine("                    SET @Erro_Num = ERROR_NUMBER()");
			// The cases in order: a changed transaction (or error 266) always fails the package;
			// an error in an item not marked to ignore fails it; an ignorable error with the
			// transaction still usable is kept as a message and the loop continues; an ignorable
			// error that left the transaction unusable records the item in @Derrubou for a
			// restart.
			objSql.AppendLine("                    IF @Mexeu = 1 OR @Erro_Num = 266");
			objSql.AppendLine("                        SET @Falha = N'item ' + CAST(@Item AS NVARCHAR(20)) + N': o script encerrou ou alterou a transação (ROLLBACK, COMMIT ou BEGIN TRAN no script, ou TRY/CATCH em volta da sp_addextendedproperty com a propriedade já existente). O que veio antes foi desfeito, mas parte deste trecho pode ter sido gravada fora da transação. Confira a base antes de repetir. ' + ERROR_MESSAGE()");
			objSql.AppendLine("                    ELSE IF @Ignora = 0");
			objSql.AppendLine("                        SET @Falha = N'item ' + CAST(@Item AS NVARCHAR(20)) + N' falhou e o pacote foi desfeito. ' + ERROR_MESSAGE()");
			objSql.AppendLine("                    ELSE IF XACT_STATE() = 1 AND @@TRANCOUNT = 1");
			objSql.AppendLine("                        INSERT INTO @Ignorados (mensagem) VALUES (@Titulo + N': item ' + CAST(@Item AS NVARCHAR(20)) + N' falhou e foi ignorado, como marcado no pacote. ' + ERROR_MESSAGE())");
			objSql.AppendLine("                    ELSE");
			objSql.AppendLine("                        SELECT @Derrubou = @Item, @Msg_Derrubou = ERROR_MESSAGE()");
			objSql.AppendLine("                END CATCH");
			objSql.AppendLine();
			objSql.AppendLine("                IF @Falha IS NOT NULL OR @Derrubou IS NOT NULL BREAK");
			objSql.AppendLine("            END");
			objSql.AppendLine();
			objSql.AppendLine("            IF @Falha IS NULL AND @Derrubou IS NULL");
			objSql.AppendLine("            BEGIN");
			objSql.AppendLine("                BEGIN TRY");
			// The history row is inserted inside the same transaction, so the package's changes
			// and its record commit together or not at all. A failed insert falls into the failure
			// path below and is rolled back.
			objSql.AppendLine("                    INSERT INTO dbo.CALTARIX_Updates (updt_pkey, updt_data_update, updt_arquivo_sql, updt_descricao, updt_especifico_lice_fkey, updt_ignorar_erro, updt_gerar_old, updt_sucesso)");
			objSql.AppendLine("                    VALUES (@Pacote, GETDATE(), 'N/A', @Marca, '', 0, 0, 1)");
			objSql.AppendLine("                    COMMIT TRANSACTION");
			objSql.AppendLine("                END TRY");
			objSql.AppendLine("                BEGIN CATCH");
			objSql.AppendLine("                    SET @Falha = N'falha ao gravar o pacote. ' + ERROR_MESSAGE()");
			objSql.AppendLine("                END CATCH");
			objSql.AppendLine("            END");
			objSql.AppendLine();
			objSql.AppendLine("            IF @Falha IS NULL AND @Derrubou IS NULL");
			objSql.AppendLine("            BEGIN");
			objSql.AppendLine("                INSERT INTO #caltarix_emerg_log (pacote, situacao, mensagem) SELECT @Pacote, 'AVISO', mensagem FROM @Ignorados ORDER BY seq");
			// A package that tolerated errors or dropped items is logged as RESSALVA rather than
			// OK. The summary counts both as applied.
			objSql.AppendLine("                IF EXISTS (SELECT 1 FROM @Ignorados) OR EXISTS (SELECT 1 FROM @Pulados)");
			objSql.AppendLine("                    INSERT INTO #caltarix_emerg_log (pacote, situacao, mensagem) VALUES (@Pacote, 'RESSALVA', @Titulo + N': OK com ressalvas')");
			objSql.AppendLine("                ELSE");
			objSql.AppendLine("                    INSERT INTO #caltarix_emerg_log (pacote, situacao, mensagem) VALUES (@Pacote, 'OK', @Titulo + N': OK')");
			objSql.AppendLine("                PRINT @Titulo + N': OK'");
			objSql.AppendLine("                SET @Fim = 1");
			objSql.AppendLine("            END");
			objSql.AppendLine("            ELSE");
			objSql.AppendLine("            BEGIN");
			// Undoes everything this attempt did, both the batches already run and the history
			// row.
			objSql.AppendLine("                IF @@TRANCOUNT > 0 ROLLBACK TRANSACTION");
			objSql.AppendLine();
			objSql.AppendLine("                IF @Falha IS NULL");
			objSql.AppendLine("                BEGIN");
			objSql.AppendLine("                    --Erro que o SQL Server não deixa seguir na transação (ex.: 2714): o pacote volta do começo sem o item");
			// The item joins @Pulados and @Fim stays 0, so the package runs again from its first
			// batch without that item. Each restart drops one more item that cannot be fetched
			// again, so the loop ends.
			objSql.AppendLine("                    INSERT INTO @Pulados (item) VALUES (@Derrubou)");
			objSql.AppendLine("                    INSERT INTO #caltarix_emerg_log (pacote, situacao, mensagem) VALUES (@Pacote, 'AVISO', @Titulo + N': item ' + CAST(@Derrubou AS NVARCHAR(20)) + N' falhou (marcado para ignorar erro) e o SQL Server desfez a transação do pacote. O pacote foi reaplicado do começo sem este item. ' + @Msg_Derrubou)");
			objSql.AppendLine("                END");
			objSql.AppendLine("                ELSE");
			objSql.AppendLine("                BEGIN");
			objSql.AppendLine("                    INSERT INTO #caltarix_emerg_log (pacote, situacao, mensagem) VALUES (@Pacote, 'ERRO', @Titulo + N': ERRO, ' + @Falha)");
			objSql.AppendLine("                    UPDATE #caltarix_emerg_ctrl SET liberado = 0");
			// @Fim is set after RAISERROR because severity 16 does not leave the batch, and the
			// loop would otherwise try the package again.
			objSql.AppendLine("                    RAISERROR(N'%s: ERRO. O script parou aqui. Veja o resumo no fim', 16, 1, @Titulo)");
			objSql.AppendLine("                    SET @Fim = 1");
			objSql.AppendLine("                END");
			objSql.AppendLine("            END");
			objSql.AppendLine("        END");
			objSql.AppendLine("    END");
			objSql.AppendLine("END");
			objSql.AppendLine("GO");
			objSql.AppendLine();
		}

		/// <summary>
		/// Replaces the target's modules, schemes, menus, pages and directives in one transaction:
		/// deletes first, then reinserts from the plan. A failure rolls all of it back, keeps the
		/// previous data and clears liberado. Every text value is quoted through Valor.
		/// </summary>
		private static void Escrever_Menus(StringBuilder objSql, clsUpdater_Emergencial_Plano objPlano)
		{
			// Total menu rows across all schemes, used in the section heading and in the success
			// log line.
			int iItens = objPlano.Menus.Values.Sum(x => x.Rows.Count);

			objSql.AppendLine("------------------------------------------------------------------------------------------------------");
			objSql.AppendLine($"-- MENUS E DIRETIVAS: {objPlano.Modulos.Rows.Count} módulos, {objPlano.Esquemas.Rows.Count} esquemas com {iItens} menus, {objPlano.Diretivas.Rows.Count} diretivas");
			objSql.AppendLine("------------------------------------------------------------------------------------------------------");
			objSql.AppendLine("IF OBJECT_ID(N'tempdb..#caltarix_emerg_ctrl') IS NULL OR NOT EXISTS (SELECT 1 FROM #caltarix_emerg_ctrl WHERE liberado = 1)");
			objSql.AppendLine("    PRINT N'Menus e diretivas: não importados (o script parou antes)'");
			objSql.AppendLine("ELSE");
			objSql.AppendLine("BEGIN");
			objSql.AppendLine("    BEGIN TRY");
			objSql.AppendLine("        BEGIN TRANSACTION");
			objSql.AppendLine();
			objSql.AppendLine("        DELETE FROM dbo.EVRANO_Menu_Modulo");

			foreach (DataRow objModulo in objPlano.Modulos.Rows)
				objSql.AppendLine($"        INSERT INTO dbo.EVRANO_Menu_Modulo (mnmod_id, mnmod_modulo) VALUES ({Valor(objModulo["atmod_id"])}, {Valor(objModulo["atmod_modulo"])})");

			foreach (DataRow objEsquema in objPlano.Esquemas.Rows)
			{
				// Guid.Parse writes the id in its standard lower-case hyphenated form. A value
				// that is not a GUID throws, which makes Gerar delete the registration row and
				// write no file.
				string sEsquema = Guid.Parse(objEsquema["atmes_id"].ToString()).ToString();
				string sModulo = objEsquema["atmes_atmod_id"].ToString();

				objSql.AppendLine();
				objSql.AppendLine($"        EXEC dbo.sp_clsMenu_Esquema_Resetar @menes_id = '{sEsquema}'");
				// An empty module id is sent as NULL. Otherwise it is reformatted through
				// Guid.Parse like the scheme id.
				objSql.AppendLine($"        EXEC dbo.sp_clsMenu_Esquema_Inserir @menes_id = '{sEsquema}', @menes_nome = {Valor(objEsquema["atmes_descricao"])}, @menes_winforms = 0, @menes_icon_id = {Valor(objEsquema["atmes_icon_id"])}, @menes_mnmod_id = {(String.IsNullOrEmpty(sModulo) ? "NULL" : $"'{Guid.Parse(sModulo)}'")}");

				foreach (DataRow objMenu in objPlano.Menus[objEsquema["atmes_id"].ToString()].Rows)
				{
					string sMenu = Guid.Parse(objMenu["atmnu_id"].ToString()).ToString();

					string sPagina = "NULL";
					if (!String.IsNullOrWhiteSpace(objMenu["atmnu_pagina"].ToString()))
					{
						// The page id is the first 8 characters of the raw menu id text,
						// upper-cased. The same sPagina value then links the menu to that page, or
						// stays NULL for menus without one.
						sPagina = $"N'{Texto_Sql(objMenu["atmnu_id"].ToString().Substring(0, 8).ToUpper())}'";
						objSql.AppendLine($"        EXEC dbo.sp_clsPagina_Inserir @awrpg_id = {sPagina}, @awrpg_pagina = {Valor(objMenu["atmnu_pagina"])}, @awrpg_namespace = {Valor(objMenu["atmnu_namespace"])}, @awrpg_descricao = {Valor(objMenu["atmnu_pt_BR"])}, @awrpg_possui_crud = {Bit(objMenu["atmnu_crud"])}, @awrpg_possui_impressao = {Bit(objMenu["atmnu_impressao"])}");
					}

					objSql.AppendLine($"        EXEC dbo.sp_clsMenu_Inserir @awrmn_id = '{sMenu}', @awrmn_menes_id = '{sEsquema}', @awrmn_classificacao = {Valor(objMenu["atmnu_classificacao"])}, @awrmn_awrpg_id = {sPagina}, @awrmn_alvo_alternativo_awrpg_id = NULL, @awrmn_winform_imagem_index = 0, @awrmn_web_imagem_css_class = NULL, @awrmn_icon_id = {Valor(objMenu["atmnu_icon_id"])}");

					// Writes one description per culture. pt-BR reads atmnu_pt_BR and the others
					// read atmnu_ followed by the culture code, such as atmnu_en.
					foreach (string sCultura in new[] { "pt-BR", "en", "es", "de" })
					{
						string sColuna = sCultura == "pt-BR" ? "atmnu_pt_BR" : "atmnu_" + sCultura;
						objSql.AppendLine($"        EXEC dbo.sp_clsMenu_Inserir_Descricao @awrmc_awrmn_id = '{sMenu}', @awrmc_cultu_id = '{sCultura}', @awrmc_nome = {Valor(objMenu[sColuna])}, @awrmc_observacoes = N''");
					}
				}
			}

			objSql.AppendLine();
			objSql.AppendLine("        EXEC dbo.sp_clsDiretiva_Excluir_Diretivas");

			foreach (DataRow objDiretiva in objPlano.Diretivas.Rows)
			{
				// A directive without a menu id is inserted with a NULL menu.
				string sMenu = objDiretiva["atmdr_atmnu_id"] == DBNull.Value ? "NULL" : $"'{Guid.Parse(objDiretiva["atmdr_atmnu_id"].ToString())}'";
				objSql.AppendLine($"        EXEC dbo.sp_clsDiretiva_Inserir @diret_id = {Valor(objDiretiva["atmdr_id"])}, @diret_nome = {Valor(objDiretiva["atmdr_nome"])}, @diret_awrmn_id = {sMenu}, @diret_descricao = {Valor(objDiretiva["atmdr_descricao"])}");
			}

			objSql.AppendLine();
			objSql.AppendLine("        COMMIT TRANSACTION");
			objSql.AppendLine($"        INSERT INTO #caltarix_emerg_log (situacao, mensagem) VALUES ('OK', N'Menus e diretivas: OK ({objPlano.Modulos.Rows.Count} módulos, {objPlano.Esquemas.Rows.Count} esquemas com {iItens} menus, {objPlano.Diretivas.Rows.Count} diretivas)')");
			objSql.AppendLine("    END TRY");
			objSql.AppendLine("    BEGIN CATCH");
			objSql.AppendLine("        IF @@TRANCOUNT > 0 ROLLBACK TRANSACTION");
			objSql.AppendLine("        INSERT INTO #caltarix_emerg_log (situacao, mensagem) VALUES ('ERRO', N'Menus e diretivas: ERRO, nada foi alterado (os menus e diretivas anteriores continuam). ' + ERROR_MESSAGE())");
			objSql.AppendLine("        UPDATE #caltarix_emerg_ctrl SET liberado = 0");
			objSql.AppendLine("        RAISERROR(N'Menus e diretivas: ERRO. Veja o resumo no fim', 16, 1)");
			objSql.AppendLine("    END CATCH");
			objSql.AppendLine("END");
			objSql.AppendLine("GO");
			objSql.AppendLine();
		}

		/// <summary>
		/// Writes the final batches. SET NOEXEC OFF followed by GO makes the summary run even if
		/// NOEXEC was left on earlier in the session. A missing log table means the setup at the
		/// top did not run in this session, for example when only part of the file was selected.
		/// </summary>
		private static void Escrever_Resumo(StringBuilder objSql, int iID)
		{
			objSql.AppendLine("------------------------------------------------------------------------------------------------------");
			objSql.AppendLine("-- RESUMO. Copie a linha BRINOBEX_EMERGENCIAL e cole no BrinoBex.");
			objSql.AppendLine("------------------------------------------------------------------------------------------------------");
			objSql.AppendLine("SET NOEXEC OFF");
			objSql.AppendLine("GO");
			objSql.AppendLine("IF OBJECT_ID(N'tempdb..#caltarix_emerg_log') IS NULL");
			objSql.AppendLine("    PRINT N'O início do script não rodou. Execute o arquivo inteiro, sem selecionar trecho.'");
			objSql.AppendLine("ELSE");
			objSql.AppendLine("BEGIN");
			objSql.AppendLine("    DECLARE @Resultado CHAR(1), @Depois INT = NULL, @Antes INT, @Ok INT, @Pulados INT, @Erros INT, @Avisos INT");
			objSql.AppendLine("    SELECT @Antes = versao_antes FROM #caltarix_emerg_ctrl");
			objSql.AppendLine("    IF OBJECT_ID(N'dbo.CALTARIX_Updates', N'U') IS NOT NULL");
			objSql.AppendLine("        EXEC sys.sp_executesql N'SELECT @v = MAX(updt_pkey) FROM dbo.CALTARIX_Updates WHERE updt_sucesso = 1', N'@v INT OUTPUT', @v = @Depois OUTPUT");
			objSql.AppendLine("    SELECT @Erros = COUNT(*) FROM #caltarix_emerg_log WHERE situacao = 'ERRO'");
			objSql.AppendLine("    SELECT @Avisos = COUNT(*) FROM #caltarix_emerg_log WHERE situacao IN ('AVISO', 'RESSALVA')");
			// Packages are counted distinctly, so an id logged more than once still counts once.
			objSql.AppendLine("    SELECT @Ok = COUNT(DISTINCT pacote) FROM #caltarix_emerg_log WHERE pacote IS NOT NULL AND situacao IN ('OK', 'RESSALVA')");
			objSql.AppendLine("    SELECT @Pulados = COUNT(DISTINCT pacote) FROM #caltarix_emerg_log WHERE situacao = 'PULADO'");
			// E when any ERRO row exists, R when any AVISO or RESSALVA row exists, otherwise O.
			// Warnings from the checks also count, so a clean run with an old backup returns R.
			objSql.AppendLine("    SET @Resultado = CASE WHEN @Erros > 0 THEN 'E' WHEN @Avisos > 0 THEN 'R' ELSE 'O' END");
			objSql.AppendLine();
			// The line has the form
			// marker|geracao=…|resultado=…|antes=…|depois=…|aplicados=…|pulados=…|servidor=…|banco=….
			// Pipes inside the server and database names become '/', so Registrar_Retorno's split
			// on '|' stays aligned.
			objSql.AppendLine($"    SELECT N'{cntMarca_Retorno}|geracao={iID}|resultado=' + @Resultado");
			objSql.AppendLine("        + N'|antes=' + ISNULL(CAST(@Antes AS NVARCHAR(20)), N'') + N'|depois=' + ISNULL(CAST(@Depois AS NVARCHAR(20)), N'')");
			objSql.AppendLine("        + N'|aplicados=' + CAST(@Ok AS NVARCHAR(20)) + N'|pulados=' + CAST(@Pulados AS NVARCHAR(20))");
			objSql.AppendLine("        + N'|servidor=' + REPLACE(@@SERVERNAME, N'|', N'/') + N'|banco=' + REPLACE(DB_NAME(), N'|', N'/') AS Retorno,");
			objSql.AppendLine("        CASE @Resultado WHEN 'O' THEN N'Concluída com sucesso' WHEN 'R' THEN N'Concluída com ressalvas: veja os avisos' ELSE N'Interrompida por erro: o que foi aplicado antes do erro continua aplicado' END AS Resultado");
			objSql.AppendLine();
			objSql.AppendLine("    SELECT seq AS Ordem, CONVERT(NVARCHAR(8), momento, 108) AS Hora, pacote AS Pacote, situacao AS Situacao, mensagem AS Mensagem");
			objSql.AppendLine("    FROM #caltarix_emerg_log ORDER BY seq");
			objSql.AppendLine("END");
			objSql.AppendLine();
			// The lock is released only if this session holds it. Otherwise it would still be
			// released when the connection closes.
			objSql.AppendLine($"IF APPLOCK_MODE(N'public', N'{cntTrava}', N'Session') <> N'NoLock'");
			objSql.AppendLine($"    EXEC sys.sp_releaseapplock @Resource = N'{cntTrava}', @LockOwner = N'Session'");
			objSql.AppendLine("GO");
		}

		/// <summary>Pega o retorno colado pelo usuário, acha a linha da marca e grava. Grava o texto todo, para conferência.</summary>
		internal static string Registrar_Retorno(string sTexto)
		{
			// Takes the first occurrence of the marker followed by '|' and stops at a tab, CR or
			// LF. Text from a following column pasted on the same line is therefore left out.
			Match objLinha = Regex.Match(sTexto ?? String.Empty, Regex.Escape(cntMarca_Retorno) + @"\|[^\r\n\t]+");
			if (!objLinha.Success)
				throw new Exception("Não achei a linha " + cntMarca_Retorno + " no texto colado. Copie a primeira coluna do primeiro resultado do script, no fim da execução.");

			Dictionary<string, string> dicCampos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			// Skip(1) drops the marker itself. Each part splits at its first '=', so a value may
			// contain '='. Parts with no '=' or starting with '=' are ignored, a repeated key
			// keeps its last value, and keys match case-insensitively.
			foreach (string sParte in objLinha.Value.Trim().Split('|').Skip(1))
			{
				int iPos = sParte.IndexOf('=');
				if (iPos > 0)
					dicCampos[sParte.Substring(0, iPos).Trim()] = sParte.Substring(iPos + 1).Trim();
			}

			int iID;
			if (!dicCampos.ContainsKey("geracao") || !Int32.TryParse(dicCampos["geracao"], out iID))
				throw new Exception("A linha colada não tem o número da geração. Copie a linha inteira.");

			string sResultado = dicCampos.ContainsKey("resultado") ? dicCampos["resultado"] : String.Empty;
			// The result must be exactly O, R or E in upper case, as the summary writes it.
			if (sResultado != "O" && sResultado != "R" && sResultado != "E")
				throw new Exception("A linha colada não tem um resultado válido. Copie a linha inteira.");

			// An empty or non-numeric value becomes null, and the matching version column is then
			// left out of the UPDATE.
			int? iAntes = Inteiro(dicCampos, "antes");
			int? iDepois = Inteiro(dicCampos, "depois");
			string sServidor = dicCampos.ContainsKey("servidor") ? dicCampos["servidor"] : String.Empty;
			string sBanco = dicCampos.ContainsKey("banco") ? dicCampos["banco"] : String.Empty;

			ConexaoSqlClient objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
			try
			{
				DataTable tbRegistro = objConexao.Carregar_DataSet($"SELECT cupem_id, cupem_resultado FROM CALTARIX_Admin_Updater_Emergencial WHERE cupem_id = {iID}").Tables[0];
				if (tbRegistro.Rows.Count == 0)
					throw new Exception($"A geração nº {iID} não existe no registro. Confira se a linha é deste script.");
				// A non-null cupem_resultado marks a generation already answered, so each
				// generation can take only one return.
				if (tbRegistro.Rows[0]["cupem_resultado"] != DBNull.Value)
					throw new Exception($"A geração nº {iID} já teve o retorno registrado.");

				SQLEdit objEditar = new SQLEdit();
				objEditar.Edit("CALTARIX_Admin_Updater_Emergencial", $"WHERE cupem_id = {iID}", SQLEdit.eType.eIdentity);
				objEditar.Fd("cupem_retorno_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.edt_Literal);
				objEditar.Fd("cupem_retorno_sessa_id", GlobalUtil.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.edt_Numeric);
				objEditar.Fd("cupem_resultado", sResultado);
				objEditar.Fd("cupem_sql_servername", sServidor);
				objEditar.Fd("cupem_banco", sBanco);
				if (iAntes.HasValue)
					objEditar.Fd("cupem_versao_antes", iAntes.Value.ToString(), SQLEdit.eSQLEdit_DataType.edt_Numeric);
				if (iDepois.HasValue)
					objEditar.Fd("cupem_versao_depois", iDepois.Value.ToString(), SQLEdit.eSQLEdit_DataType.edt_Numeric);
				// The whole pasted text is stored, not just the parsed line, so it can be checked
				// later.
				objEditar.Fd("cupem_retorno", sTexto);
				objEditar.CreateSQL();
				objConexao.Executar_Sql(objEditar.SQL);
			}
			finally
			{
				objConexao.Fechar();
			}

			string sSituacao = sResultado == "O" ? "concluída com sucesso" : sResultado == "R" ? "concluída com ressalvas" : "interrompida por erro";
			// A missing version shows as "?" in the confirmation message.
			return $"Retorno da geração nº {iID} registrado: {sSituacao}. Base {sBanco} em {sServidor}, versão {iAntes?.ToString() ?? "?"} para {iDepois?.ToString() ?? "?"}.";
		}

		/// <summary>
		/// Returns null when the key is absent or its text is not a valid Int32.
		/// </summary>
		private static int? Inteiro(Dictionary<string, string> dicCampos, string sCampo)
		{
			int iValor;
			return dicCampos.ContainsKey(sCampo) && Int32.TryParse(dicCampos[sCampo], out iValor) ? (int?)iValor : null;
		}

		/// <summary>Dobra as aspas simples para encaixar o texto num N'...' do script.</summary>
		private static string Texto_Sql(string sTexto)
		{
			// Null becomes an empty string. The result is only the inner text; callers add the
			// surrounding N'...'.
			return (sTexto ?? String.Empty).Replace("'", "''");
		}

		/// <summary>
		/// Null and DBNull become N'' rather than NULL, so every value is sent as a quoted Unicode
		/// string.
		/// </summary>
		private static string Valor(object objValor)
		{
			string sTexto = objValor == null || objValor == DBNull.Value ? String.Empty : objValor.ToString();
			// Um GO ou um comando do sqlcmd (:) no início de uma linha do texto quebraria o lote: ganha um ponto na frente.
			sTexto = Regex.Replace(sTexto, @"(?im)^(\s*)(GO\b|:)", "$1.$2");
			return "N'" + Texto_Sql(sTexto) + "'";
		}

		private static string Bit(object objValor)
		{
			// Null and DBNull give "0". Any other value goes through Convert.ToBoolean and gives
			// "1" when true.
			return objValor == null || objValor == DBNull.Value || !Convert.ToBoolean(objValor) ? "0" : "1";
		}

		/// <summary>Tira o que encerraria o comentário do script antes da hora.</summary>
		private static string Comentario(string sTexto, int iMaximo = 500)
		{
			// Collapses all whitespace, line breaks included, into single spaces. That also keeps
			// text placed after "--" on one line. Text over the limit is cut and given "...", so
			// the default of 500 yields at most 503 characters.
			string sRetorno = Regex.Replace(sTexto ?? String.Empty, @"\s+", " ").Trim().Replace("*/", "* /");
			return sRetorno.Length <= iMaximo ? sRetorno : sRetorno.Substring(0, iMaximo) + "...";
		}

		private static void Executar_Admin(string sSql)
		{
			// Opens a new admin connection for each statement. Gerar uses this for the hash update
			// and for the cleanup delete.
			ConexaoSqlClient objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
			try
			{
				objConexao.Executar_Sql(sSql);
			}
			finally
			{
				objConexao.Fechar();
			}
		}
	}
}
