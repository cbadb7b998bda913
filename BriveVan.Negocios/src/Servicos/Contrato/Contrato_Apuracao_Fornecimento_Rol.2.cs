/*
 * Gathers contract supply measures for a validity period from the current database and from each
 * database in a company pool, stages them per session, and has the server consolidate them into a
 * stored calculation. Processar asks the server for the period, client keys and product codes, and
 * sends them as XML lists to the collection procedure on every database. Each result is written
 * back through the main connection, tagged with its company name. A company that fails to read
 * becomes a warning instead of an error, and the companies with their read status go to the final
 * processing call. Carregar later reads a processed calculation into the result classes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;

namespace BriveVan.Negocios.Servicos.Contrato
{
	/// <summary>
	/// Apuração do rol de fornecimento dos contratos
	/// </summary>
	public static class Contrato_Apuracao_Fornecimento_Rol
	{
		//string de conexão das empresas do pool
		private const string cntString_Conexao_Empresa = "Data Source={0};Connection Timeout=30;Initial Catalog={1};User ID={2};Password={3};TrustServerCertificate=True";
		//nome da SP de coleta, vigiado para distinguir "base desatualizada" de outras falhas ao ler as empresas
		private const string cntSP_Coletar = "sp_Negocios_Contrato_Apuracao_Fornecimento_Rol_Coletar";

		/// <summary>
		/// Nome da base atual no pool de empresas, ou o nome do banco de dados quando ela não consta do pool.
		/// </summary>
		public static string Nome_Base_Atual(List<clsDatabase> pool = null)
		{
			string sBanco = GlobalUtil.Logon.SQL_Banco_Dados;
			// Pool database names are stored encrypted, so each one is decrypted before the
			// case-insensitive match against the logged-on database. A null pool simply finds no
			// match.
			clsDatabase objAtual = (pool ?? new List<clsDatabase>()).FirstOrDefault(db => string.Equals(GlobalUtil.Logon.Descriptografar(db.BancoDados, db.BancoDados), sBanco, StringComparison.OrdinalIgnoreCase));

			// If the logged-on database is listed in the pool under the name X, this returns X; if
			// it is not listed, it returns the database name itself.
			return objAtual != null ? objAtual.Nome : sBanco;
		}

		#region Timeout
		private static void Aumentar_Timeout(ConexaoSqlClient objConexao)
		{
			// Raises a positive timeout below 600 to 600, so 30 becomes 600. Zero, negative values
			// and values of 600 or more are left unchanged.
			if (objConexao.CommandTimeout > 0 && objConexao.CommandTimeout < 600) objConexao.CommandTimeout = 600;
		}
		#endregion

		#region Rol
		private static string Montar_Lista(IEnumerable<string> valores)
		{
			// Builds a compact XML list of trimmed values: " 001 " and "A2" give
			// <l><i>001</i><i>A2</i></l>, and an empty input gives <l />.
			return new XElement("l", valores.Select(v => new XElement("i", v.Trim()))).ToString(SaveOptions.DisableFormatting);
		}

		private static XElement Empresa_Xml(string sNome, string sServidor, string sBanco, bool bBase_Atual, bool bLida, string sAviso)
		{
			// One company entry for the processing call. Flags are written as "1" or "0", and null
			// text becomes an empty attribute.
			return new XElement("e",
				new XAttribute("n", sNome ?? ""),
				new XAttribute("s", sServidor ?? ""),
				new XAttribute("b", sBanco ?? ""),
				new XAttribute("a", bBase_Atual ? "1" : "0"),
				new XAttribute("l", bLida ? "1" : "0"),
				new XAttribute("v", sAviso ?? ""));
		}


		/// <summary>
		/// Processa a apuração do rol de fornecimento: coleta os dados da base atual e de cada empresa do pool e grava o resultado
		/// </summary>
		public static Exception Processar(int iVigencia_ID, string sPerfil, string sNome_Base_Atual, List<clsDatabase> empresas_pool, out int iApuracao_ID, out List<string> avisos)
		{
			// The ID stays int.MinValue whenever the method returns before the final procedure
			// succeeds.
			iApuracao_ID = int.MinValue;
			avisos = new List<string>();

			int iSessao_ID = Convert.ToInt32(GlobalUtil.Sessao.Sessao_Atual.ID);
			ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
				// This connection and every pool connection get the raised timeout before the
				// collection queries run.
				Aumentar_Timeout(objConexao);
				// Preparar returns the period in table 0, client keys in table 1 and product codes
				// in table 2. It also receives the session ID, which every later staging call
				// uses.
				Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Apuracao_Fornecimento_Rol_Preparar");
				objSP.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, iVigencia_ID);
				objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, iSessao_ID);
				objConexao.Carregar_Stored_Procedure(objSP);
				DataSet dsPrep = objSP.Retorno_DataSet;

				// An unknown validity is returned as an informational exception, not thrown.
				if (dsPrep.Tables[0].Rows.Count == 0) return new MensagemInformativa_Exception("Vigência não encontrada.");

				// Only the first row of table 0 is read for the period.
				DateTime dIni = Convert.ToDateTime(dsPrep.Tables[0].Rows[0]["Inicio"]);
				DateTime dFim = Convert.ToDateTime(dsPrep.Tables[0].Rows[0]["Fim"]);
				string sClientes = Montar_Lista(dsPrep.Tables[1].Rows.Cast<DataRow>().Select(dr => dr["cust_pkey"].ToString()));
				string sProdutos = Montar_Lista(dsPrep.Tables[2].Rows.Cast<DataRow>().Select(dr => dr["Codigo"].ToString()));

				XElement objEmpresas = new XElement("l");

				// A blank caller-supplied name falls back to the logged-on database name, which
				// then labels the current base's staged rows.
				string sBase_Atual = string.IsNullOrWhiteSpace(sNome_Base_Atual) ? GlobalUtil.Logon.SQL_Banco_Dados : sNome_Base_Atual;
				// The current base is read on the main connection. Unlike a pool company, a
				// failure here aborts the whole run.
				DataSet dsAtual = Coletar(objConexao, sClientes, sProdutos, dIni, dFim);
				Gravar_Trabalho(objConexao, iSessao_ID, sBase_Atual, dsAtual);
				// The current base is recorded with both the base-atual and read flags set.
				objEmpresas.Add(Empresa_Xml(sBase_Atual, GlobalUtil.Logon.SQL_Servidor, GlobalUtil.Logon.SQL_Banco_Dados, true, true, ""));

				// A null pool means only the current base is processed.
				foreach (clsDatabase objEmpresa in empresas_pool ?? new List<clsDatabase>())
				{
					// Credentials are decrypted for each company to build its connection string.
					string sServidor = GlobalUtil.Logon.Descriptografar(objEmpresa.Servidor, objEmpresa.Servidor);
					string sBanco = GlobalUtil.Logon.Descriptografar(objEmpresa.BancoDados, objEmpresa.BancoDados);
					string sUsuario = GlobalUtil.Logon.Descriptografar(objEmpresa.Usuario, objEmpresa.Usuario);
					string sSenha = GlobalUtil.Logon.Descriptografar(objEmpresa.Senha, objEmpresa.Senha);
					string sAviso = "";

					ConexaoSqlClient objConexao_Empresa = null;
					try
					{
						objConexao_Empresa = new ConexaoSqlClient(string.Format(cntString_Conexao_Empresa, sServidor, sBanco, sUsuario, sSenha));
						Aumentar_Timeout(objConexao_Empresa);
						DataSet dsEmpresa = Coletar(objConexao_Empresa, sClientes, sProdutos, dIni, dFim);
						// Data is collected on the company's own connection but staged through the
						// main one, so all rows land in the main database under the company name.
						// A failure in either step is caught below.
						Gravar_Trabalho(objConexao, iSessao_ID, objEmpresa.Nome, dsEmpresa);
					}
					catch (Exception ex)
					{
						//a SP de coleta não existe ou está desatualizada nesta base: a empresa apenas ainda não recebeu a atualização
						if (ex.Message.IndexOf(cntSP_Coletar, StringComparison.OrdinalIgnoreCase) >= 0)
							sAviso = "a empresa ainda não recebeu a atualização da apuração de contratos";
						else
							sAviso = ex.Message;
						// Each failed company adds one warning. The exception Coletar throws for
						// an outdated procedure also contains the procedure name, so it gets the
						// friendly text as well.
						avisos.Add(objEmpresa.Nome + ": " + sAviso);
					}
					finally
					{
						// Only an open connection is closed; a failed connection attempt leaves
						// nothing to close.
						if (objConexao_Empresa != null && objConexao_Empresa.Estado_Conexao == ConnectionState.Open) objConexao_Empresa.Fechar();
					}

					// The company is marked as read only when no warning was set.
					objEmpresas.Add(Empresa_Xml(objEmpresa.Nome, sServidor, sBanco, false, sAviso == "", sAviso));
				}

				// The final call consolidates the staged rows together with the company list and
				// returns the new calculation's key through @chave.
				objSP = new Stored_Procedure("sp_Negocios_Contrato_Apuracao_Fornecimento_Rol_Processar");
				objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
				objSP.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, iVigencia_ID);
				objSP.Adicionar_Parametro("@perfil", SqlDbType.VarChar, sPerfil);
				objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, iSessao_ID);
				objSP.Adicionar_Parametro("@empresas", SqlDbType.NVarChar, objEmpresas.ToString(SaveOptions.DisableFormatting));
				objConexao.Executar_Stored_Procedure(objSP);

				iApuracao_ID = Convert.ToInt32(objSP.Retorno_Valor);

				return null;
			}
			catch (Exception ex)
			{
				// Errors from preparation, the current base or final processing are returned
				// rather than thrown. avisos keeps any warnings gathered before the error.
				return ex;
			}
			finally
			{
				// The main connection is closed on every path if it is still open.
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
			}
		}

		/// <summary>
		/// Sends the client list, product list and period to the collection procedure. The result
		/// must have at least two tables: measures first, documents second.
		/// </summary>
		private static DataSet Coletar(ConexaoSqlClient objConexao, string sClientes, string sProdutos, DateTime dInicio, DateTime dFim)
		{
			Stored_Procedure objSP = new Stored_Procedure(cntSP_Coletar);
			objSP.Adicionar_Parametro("@clientes", SqlDbType.NVarChar, sClientes);
			objSP.Adicionar_Parametro("@produtos", SqlDbType.NVarChar, sProdutos);
			objSP.Adicionar_Parametro("@ini", SqlDbType.DateTime, dInicio);
			objSP.Adicionar_Parametro("@fim", SqlDbType.DateTime, dFim);
			objConexao.Carregar_Stored_Procedure(objSP);

			//atualização ainda não aplicada nesta base: a SP devolve só o resultado antigo, sem os documentos
			if (objSP.Retorno_DataSet.Tables.Count < 2) throw new Exception("sp_Negocios_Contrato_Apuracao_Fornecimento_Rol_Coletar desatualizada: não devolve os documentos.");

			return objSP.Retorno_DataSet;
		}

		/// <summary>
		/// Table 0 goes to measure staging and table 1 to document staging, each sent as one XML
		/// parameter per company.
		/// </summary>
		private static void Gravar_Trabalho(ConexaoSqlClient objConexao, int iSessao_ID, string sEmpresa, DataSet dsColeta)
		{
			Gravar_Trabalho_Medidas(objConexao, iSessao_ID, sEmpresa, dsColeta.Tables[0]);
			Gravar_Trabalho_Documentos(objConexao, iSessao_ID, sEmpresa, dsColeta.Tables[1]);
		}

		private static void Gravar_Trabalho_Documentos(ConexaoSqlClient objConexao, int iSessao_ID, string sEmpresa, DataTable dtDocumentos)
		{
			// When there are no rows, no procedure call is made for this company.
			if (dtDocumentos.Rows.Count == 0) return;

			// Invariant culture keeps a dot as the decimal separator on any locale, so 1234.5 is
			// sent as "1234.5", not "1234,5". A null value in these columns makes
			// Convert.ToDecimal throw.
			Func<object, string> objNumero = v => Convert.ToDecimal(v).ToString(CultureInfo.InvariantCulture);

			// Each document becomes an r element with short attribute names. The issue date is
			// sent in a fixed ISO-like format with milliseconds.
			XElement objLinhas = new XElement("l",
				dtDocumentos.Rows.Cast<DataRow>().Select(dr =>
					new XElement("r",
						new XAttribute("c", dr["Codigo"].ToString()),
						new XAttribute("k", dr["cust_pkey"].ToString()),
						new XAttribute("fc", dr["Filial_CNPJ"].ToString()),
						new XAttribute("t", dr["Tipo"].ToString()),
						new XAttribute("n", dr["Numero"].ToString()),
						new XAttribute("s", dr["Serie"].ToString()),
						new XAttribute("e", Convert.ToDateTime(dr["Emissao"]).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)),
						new XAttribute("q", objNumero(dr["Qtde"])),
						new XAttribute("vu", objNumero(dr["Valor_Unitario"])),
						new XAttribute("vt", objNumero(dr["Valor_Total"])))));

			Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Apuracao_Trabalho_Documento_Inserir");
			objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, iSessao_ID);
			objSP.Adicionar_Parametro("@empresa", SqlDbType.VarChar, sEmpresa);
			objSP.Adicionar_Parametro("@linhas", SqlDbType.NVarChar, objLinhas.ToString(SaveOptions.DisableFormatting));
			objConexao.Executar_Stored_Procedure(objSP);
		}

		private static void Gravar_Trabalho_Medidas(ConexaoSqlClient objConexao, int iSessao_ID, string sEmpresa, DataTable dtColeta)
		{
			// When there are no rows, no procedure call is made for this company.
			if (dtColeta.Rows.Count == 0) return;

			Func<object, string> objNumero = v => Convert.ToDecimal(v).ToString(CultureInfo.InvariantCulture);

			// Each measure row carries the branch's name, city and state, plus four quantities:
			// ordered, invoiced, returned own and returned third-party.
			XElement objLinhas = new XElement("l",
				dtColeta.Rows.Cast<DataRow>().Select(dr =>
					new XElement("r",
						new XAttribute("c", dr["Codigo"].ToString()),
						new XAttribute("k", dr["cust_pkey"].ToString()),
						new XAttribute("fc", dr["Filial_CNPJ"].ToString()),
						new XAttribute("ff", dr["Filial_Fantasia"].ToString()),
						new XAttribute("fci", dr["Filial_Cidade"].ToString()),
						new XAttribute("fu", dr["Filial_UF"].ToString()),
						new XAttribute("qp", objNumero(dr["Pedida"])),
						new XAttribute("qf", objNumero(dr["Faturada"])),
						new XAttribute("dp", objNumero(dr["Devolvida_Propria"])),
						new XAttribute("dt", objNumero(dr["Devolvida_Terceiro"])))));

			Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Apuracao_Trabalho_Inserir");
			objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, iSessao_ID);
			objSP.Adicionar_Parametro("@empresa", SqlDbType.VarChar, sEmpresa);
			objSP.Adicionar_Parametro("@linhas", SqlDbType.NVarChar, objLinhas.ToString(SaveOptions.DisableFormatting));
			objConexao.Executar_Stored_Procedure(objSP);
		}
		#endregion

		#region Leitura
		/// <summary>
		/// Carrega uma apuração já processada, com as listas de clientes e filiais.
		/// </summary>
		public static Exception Carregar(int iVigencia_ID, string sPerfil, int iGrupo_ID, string sCliente_ID, string sFilial_CNPJ, out Contrato_Apuracao_Cabecalho cabecalho, out Contrato_Apuracao_Fornecimento_Rol_Resultado resultado, out DataTable clientes, out DataTable filiais)
		{
			// resultado is never null, even on error. cabecalho stays null when the header table
			// is empty.
			cabecalho = null;
			resultado = new Contrato_Apuracao_Fornecimento_Rol_Resultado();
			clientes = null;
			filiais = null;

			ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
				Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Apuracao_Fornecimento_Rol_Carregar");
				objSP.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, iVigencia_ID);
				objSP.Adicionar_Parametro("@perfil", SqlDbType.VarChar, sPerfil);
				// An int.MinValue group and a blank client or branch are sent as NULL.
				objSP.Adicionar_Parametro("@cvgcs_id", SqlDbType.Int, iGrupo_ID == int.MinValue ? (object)DBNull.Value : iGrupo_ID);
				objSP.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, string.IsNullOrWhiteSpace(sCliente_ID) ? (object)DBNull.Value : sCliente_ID);
				objSP.Adicionar_Parametro("@filial_cnpj", SqlDbType.VarChar, string.IsNullOrWhiteSpace(sFilial_CNPJ) ? (object)DBNull.Value : sFilial_CNPJ);
				objConexao.Carregar_Stored_Procedure(objSP);
				DataSet objRetorno = objSP.Retorno_DataSet;

				//0=Cabeçalho; 1=Rol; 2=Clientes (grid); 3=Empresas; 4=Filiais (grid); 5=Detalhe; 6=Documentos (pedidos e notas)
				if (objRetorno.Tables[0].Rows.Count > 0)
				{
					// Companies from table 3 are loaded only when a header row exists.
					DataRow drHeader = objRetorno.Tables[0].Rows[0];
					cabecalho = new Contrato_Apuracao_Cabecalho
					{
						ID = Convert.ToInt32(drHeader["cvapu_id"]),
						Periodo_Inicio = Convert.ToDateTime(drHeader["cvapu_periodo_inicio"]),
						Periodo_Fim = Convert.ToDateTime(drHeader["cvapu_periodo_fim"]),
						Processamento_Data = Convert.ToDateTime(drHeader["cvapu_processamento_data"]),
						Processamento_Usuario = drHeader["Usuario"].ToString()
					};
					foreach (DataRow dr in objRetorno.Tables[3].Rows) cabecalho.Empresas.Add(new Contrato_Apuracao_Empresa_Lida
					{
						Nome = dr["cvape_nome"].ToString(),
						Servidor = dr["cvape_servidor"].ToString(),
						Banco = dr["cvape_banco"].ToString(),
						Base_Atual = Convert.ToBoolean(dr["cvape_base_atual"]),
						Lida = Convert.ToBoolean(dr["cvape_lida"]),
						Aviso = dr["cvape_aviso"].ToString()
					});
				}

				// Maps each rol item's cvapi_id to its object, so detail and document rows can be
				// attached to their item. A repeated ID keeps the last item.
				Dictionary<int, Contrato_Apuracao_Fornecimento_Rol_Item> dicItens = new Dictionary<int, Contrato_Apuracao_Fornecimento_Rol_Item>();
				foreach (DataRow dr in objRetorno.Tables[1].Rows)
				{
					Contrato_Apuracao_Fornecimento_Rol_Item objItem = new Contrato_Apuracao_Fornecimento_Rol_Item();
					objItem.Carregar(dr);
					resultado.Itens.Add(objItem);
					dicItens[Convert.ToInt32(dr["cvapi_id"])] = objItem;
				}

				//detalhes de cada item do rol
				foreach (DataRow dr in objRetorno.Tables[5].Rows)
				{
					Contrato_Apuracao_Fornecimento_Rol_Item objItem;
					// Detail rows whose item ID is not in table 1 are skipped.
					if (!dicItens.TryGetValue(Convert.ToInt32(dr["cvapi_id"]), out objItem)) continue;

					Contrato_Apuracao_Fornecimento_Rol_Detalhe objDetalhe = new Contrato_Apuracao_Fornecimento_Rol_Detalhe();
					objDetalhe.Carregar(objItem, dr);
					resultado.Detalhes.Add(objDetalhe);
				}

				//pedidos e notas de cada item do rol
				foreach (DataRow dr in objRetorno.Tables[6].Rows)
				{
					Contrato_Apuracao_Fornecimento_Rol_Item objItem;
					// Document rows whose item ID is not in table 1 are skipped.
					if (!dicItens.TryGetValue(Convert.ToInt32(dr["cvapi_id"]), out objItem)) continue;

					Contrato_Apuracao_Fornecimento_Rol_Documento objDoc = new Contrato_Apuracao_Fornecimento_Rol_Documento();
					objDoc.Carregar(objItem, dr);
					resultado.Documentos.Add(objDoc);
				}

				// The client and branch tables are returned as they are, for the grids.
				clientes = objRetorno.Tables[2];
				filiais = objRetorno.Tables[4];

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
			}
		}
		#endregion
	}
}
