#region Usings

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

#endregion

namespace BriveVan.Negocios.Integracao.Bancos
{
	/// <summary>
	/// Funções do cadastro de API bancária: as aplicações de cada filial e banco, com o Client ID e o Client
	/// Secret, os dados de API de cada conta, o log das chamadas e os dados de teste da homologação.
	/// </summary>
	public static class Configuracao_API
	{
		public const string cntAmbiente_Homologacao = "H";

		public const string cntAmbiente_Producao = "P";

		public const string cntModo_Lote = "L";

		public const string cntModo_Individual = "I";


		#region Tamanhos dos campos

		private const int cntTamanho_Contrato = 9;

		private const int cntTamanho_Nome = 60;

		private const int cntTamanho_Numero_Portal = 30;

		private const int cntTamanho_Client_ID = 200;

		private const int cntTamanho_Chave_Aplicativo = 200;

		private const int cntTamanho_Url = 1000;

		private const int cntTamanho_Escopos = 500;

		private const int cntTamanho_Mensagem = 2000;

		private const int cntTamanho_Ocorrencia = 100;

		private const int cntTamanho_Origem = 60;

		private const int cntTamanho_Documento = 50;

		/// <summary>
		/// Product keys are stored in the application record and compared after input is
		/// upper-cased, so they must stay upper case or no input will ever match them.
		/// </summary>
		public const string cntProduto_Pagamento = "PAGAMENTO";

		public const string cntProduto_Extrato = "EXTRATO";

		public const string cntProduto_DDA = "DDA";

		public const string cntOnde_Aplicacoes = "Parâmetros > Integrações > Aplicações de API Bancária";

		#endregion

		/// <summary>
		/// Monta a lista de produtos que um banco tem de API: um produto é um par (chave, descrição), em que a
		/// chave é a que mora no cadastro da aplicação. Banco sem produto devolve a lista vazia.
		/// </summary>
		public static List<KeyValuePair<string, string>> Produtos_Do_Banco(string sBanco)
		{
			List<KeyValuePair<string, string>> listProdutos = new List<KeyValuePair<string, string>>();

			if ((sBanco ?? string.Empty).Trim() == "001")
			{
				listProdutos.Add(new KeyValuePair<string, string>(cntProduto_Pagamento, "Pagamentos em Lote"));
				listProdutos.Add(new KeyValuePair<string, string>(cntProduto_Extrato, "Extratos"));
				listProdutos.Add(new KeyValuePair<string, string>(cntProduto_DDA, "DDA (boletos contra a empresa)"));
			}

			return listProdutos;
		}

		/// <summary>
		/// Os bancos cuja API o Atmos já sabe falar.
		/// </summary>
		public static List<KeyValuePair<string, string>> Bancos_Com_API()
		{
			List<KeyValuePair<string, string>> listBancos = new List<KeyValuePair<string, string>>();

			listBancos.Add(new KeyValuePair<string, string>("001", "Banco do Brasil"));

			return listBancos;
		}

		/// <summary>
		/// Grava a ficha da aplicação. Nova (ID em branco) é incluída; gravada é alterada, e o que mudou é
		/// registrado como evento. A filial e o banco não mudam numa aplicação gravada.
		/// sClient_Secret_Novo NULO mantém o que já estava; '' apaga; outro valor é cifrado e gravado.
		/// </summary>
		public static Exception Gravar_Aplicacao(clsBanco_API_Aplicacao objAplicacao, string sClient_Secret_Novo, string sFonte, ConexaoSqlClient objConexao = null)
		{
			if (objAplicacao == null)
			{
				return new MensagemInformativa_Exception("Informe a aplicação.");
			}

			objAplicacao.Nome = (objAplicacao.Nome ?? string.Empty).Trim();
			objAplicacao.Numero_Portal = (objAplicacao.Numero_Portal ?? string.Empty).Trim();
			objAplicacao.Client_ID = (objAplicacao.Client_ID ?? string.Empty).Trim();
			objAplicacao.Chave_Aplicativo = (objAplicacao.Chave_Aplicativo ?? string.Empty).Trim();
			// Product keys are trimmed, upper-cased, stripped of blanks and de-duplicated before
			// any check, so " pagamento" and "PAGAMENTO" become one entry. A null element in the
			// list is not accepted by the Trim call.
			objAplicacao.Produtos = (objAplicacao.Produtos ?? new List<string>()).Select(x => x.Trim().ToUpperInvariant()).Where(x => x.Length > 0).Distinct().ToList();
			// A bank with no products, null or unknown, is taken as no bank chosen and is refused
			// below.
			List<string> listProdutos_Banco = Produtos_Do_Banco(objAplicacao.Banco).Select(x => x.Key).ToList();

			if (string.IsNullOrWhiteSpace(objAplicacao.Filial_ID))
			{
				return new MensagemInformativa_Exception("Escolha a filial.");
			}

			if (listProdutos_Banco.Count == 0)
			{
				return new MensagemInformativa_Exception("Escolha o banco.");
			}

			if (objAplicacao.Nome.Length == 0)
			{
				return new MensagemInformativa_Exception("Dê um nome à aplicação, para reconhecê-la depois.");
			}

			if (objAplicacao.Nome.Length > cntTamanho_Nome)
			{
				return new MensagemInformativa_Exception("O nome tem " + objAplicacao.Nome.Length + " caracteres e cabem " + cntTamanho_Nome + ".");
			}

			if (objAplicacao.Numero_Portal.Length > cntTamanho_Numero_Portal)
			{
				return new MensagemInformativa_Exception("O número no portal tem " + objAplicacao.Numero_Portal.Length + " caracteres e cabem " + cntTamanho_Numero_Portal + ".");
			}

			// Ambiente is compared exactly as given, without trimming or case change: "h" or "H "
			// are refused.
			if (objAplicacao.Ambiente != cntAmbiente_Homologacao && objAplicacao.Ambiente != cntAmbiente_Producao)
			{
				return new MensagemInformativa_Exception("Escolha o ambiente: homologação ou produção.");
			}

			if (objAplicacao.Client_ID.Length > cntTamanho_Client_ID)
			{
				return new MensagemInformativa_Exception("O Client ID tem " + objAplicacao.Client_ID.Length + " caracteres e cabem " + cntTamanho_Client_ID + ". Confira o que foi colado.");
			}

			if (objAplicacao.Chave_Aplicativo.Length > cntTamanho_Chave_Aplicativo)
			{
				return new MensagemInformativa_Exception("A chave do aplicativo tem " + objAplicacao.Chave_Aplicativo.Length + " caracteres e cabem " + cntTamanho_Chave_Aplicativo + ". Confira o que foi colado.");
			}

			string sInvalido = string.Join(", ", objAplicacao.Produtos.Where(x => !listProdutos_Banco.Contains(x)));

			if (sInvalido.Length > 0)
			{
				return new MensagemInformativa_Exception("Produto que este banco não tem no ERP: " + sInvalido + ".");
			}

			// An inactive application may be saved with no product.
			if (objAplicacao.Ativa && objAplicacao.Produtos.Count == 0)
			{
				return new MensagemInformativa_Exception("Marque ao menos um produto que a aplicação atende. Sem produto ela não é usada.");
			}

			bool bFechar_Conexao = false;
			bool bTransacao_Aberta = false;

			try
			{
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bFechar_Conexao = true;
				}

				clsBanco_API_Aplicacao objAplicacao_Atual = new clsBanco_API_Aplicacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
				// Int32.MinValue marks a record not yet saved.
				bool bInclusao = (objAplicacao.ID == Int32.MinValue);

				if (!bInclusao)
				{
					objAplicacao_Atual.ID = objAplicacao.ID;

					// A failed load means the record was removed after the page was loaded.
					if (!objAplicacao_Atual.Carregar())
					{
						return new MensagemInformativa_Exception("A aplicação não existe mais. Recarregue a página.");
					}

					/// A filial e o banco de uma aplicação gravada ficam como estão: para outros, inclui-se outra aplicação.
					if (objAplicacao_Atual.Filial_ID != objAplicacao.Filial_ID || objAplicacao_Atual.Banco != objAplicacao.Banco)
					{
						return new MensagemInformativa_Exception("A filial e o banco de uma aplicação gravada não mudam. Inclua outra aplicação.");
					}
				}

				List<KeyValuePair<string, string>> listMudancas = new List<KeyValuePair<string, string>>();

				Anotar_Mudanca(listMudancas, "Nome", objAplicacao_Atual.Nome, objAplicacao.Nome, bInclusao);
				Anotar_Mudanca(listMudancas, "Numero_Portal", objAplicacao_Atual.Numero_Portal, objAplicacao.Numero_Portal, bInclusao);
				Anotar_Mudanca(listMudancas, "Ambiente", objAplicacao_Atual.Ambiente, objAplicacao.Ambiente, bInclusao);
				Anotar_Mudanca(listMudancas, "Client_ID", objAplicacao_Atual.Client_ID, objAplicacao.Client_ID, bInclusao);
				Anotar_Mudanca(listMudancas, "Chave_Aplicativo", objAplicacao_Atual.Chave_Aplicativo, objAplicacao.Chave_Aplicativo, bInclusao);
				Anotar_Mudanca(listMudancas, "Ativa", objAplicacao_Atual.Ativa ? "Sim" : "Não", objAplicacao.Ativa ? "Sim" : "Não", bInclusao);
				// Both lists are sorted before joining, so a different order alone is not a
				// change: "EXTRATO;DDA" and "DDA;EXTRATO" both log as "DDA;EXTRATO".
				Anotar_Mudanca(listMudancas, "Produtos", string.Join(";", objAplicacao_Atual.Produtos.OrderBy(x => x)), string.Join(";", objAplicacao.Produtos.OrderBy(x => x)), bInclusao);

				string sClient_Secret_Cifrado = objAplicacao_Atual.Client_Secret_Cifrado;

				// A null secret keeps the stored ciphertext. Blank or whitespace erases it. Any
				// other value is encrypted. The event only ever gets a label ("apagado",
				// "trocado", "gravado"), never the secret or the ciphertext.
				if (sClient_Secret_Novo != null)
				{
					sClient_Secret_Novo = sClient_Secret_Novo.Trim();

					if (sClient_Secret_Novo.Length == 0)
					{
						if (sClient_Secret_Cifrado.Length > 0)
						{
							listMudancas.Add(new KeyValuePair<string, string>("Client_Secret", "apagado"));
						}

						sClient_Secret_Cifrado = string.Empty;
					}
					else
					{
						// Any non-blank secret counts as a change even when it equals the stored
						// one, so typing it again always forces a save and an event.
						listMudancas.Add(new KeyValuePair<string, string>("Client_Secret", sClient_Secret_Cifrado.Length > 0 ? "trocado" : "gravado"));
						sClient_Secret_Cifrado = clsCofre.Cifrar(sClient_Secret_Novo);
					}
				}

				// An existing record with nothing changed returns before any transaction or event.
				// An inclusion is always saved, even with every field empty.
				if (listMudancas.Count == 0 && !bInclusao)
				{
					return null;
				}

				// The transaction opens only after every check and the read, so the early returns
				// above have nothing to roll back.
				objConexao.Transacao_Begin();
				bTransacao_Aberta = true;

				objAplicacao_Atual.Filial_ID = objAplicacao.Filial_ID;
				objAplicacao_Atual.Banco = objAplicacao.Banco;
				objAplicacao_Atual.Nome = objAplicacao.Nome;
				objAplicacao_Atual.Numero_Portal = objAplicacao.Numero_Portal;
				objAplicacao_Atual.Ambiente = objAplicacao.Ambiente;
				objAplicacao_Atual.Client_ID = objAplicacao.Client_ID;
				objAplicacao_Atual.Client_Secret_Cifrado = sClient_Secret_Cifrado;
				objAplicacao_Atual.Chave_Aplicativo = objAplicacao.Chave_Aplicativo;
				objAplicacao_Atual.Ativa = objAplicacao.Ativa;
				// A copy, so later edits to the caller's list do not reach the saved object.
				objAplicacao_Atual.Produtos = new List<string>(objAplicacao.Produtos);

				try
				{
					// A refusal of type MensagemInformativa_Exception is rolled back here and
					// returned. Any other exception goes to the outer catch, which rolls back and
					// rethrows.
					objAplicacao_Atual.Gravar(GlobalUtil.Logon.Usuario_Logado.ID);
				}
				catch (MensagemInformativa_Exception objErro)
				{
					/// A recusa da gravação volta a transação e é devolvida como aviso.
					objConexao.Transacao_Rollback();
					bTransacao_Aberta = false;

					return objErro;
				}

				// The caller's object gets the new ID and ciphertext only after the save
				// succeeded.
				objAplicacao.ID = objAplicacao_Atual.ID;
				objAplicacao.Client_Secret_Cifrado = sClient_Secret_Cifrado;

				// Event key: filial "01", bank "001", ID 7 give "01-001-7".
				string sObjeto = objAplicacao.Filial_ID + "-" + objAplicacao.Banco + "-" + objAplicacao.ID;

				GlobalUtil.Seguranca.Registrar_Evento(objConexao,
					eEventos.Financeiro_Banco_API_Credencial_Alterada,
					sFonte ?? string.Empty,
					sObjeto,
					sObjeto,
					"Aplicação de API \"" + objAplicacao.Nome + "\" do banco " + objAplicacao.Banco + " " + (bInclusao ? "incluída" : "alterada") + " na filial " + objAplicacao.Filial_ID,
					null,
					listMudancas.ToArray());

				// The commit comes after the event, so the save and its event are kept or dropped
				// together.
				objConexao.Transacao_Commit(false);
				bTransacao_Aberta = false;

				return null;
			}
			catch
			{
				// Roll back only when a transaction was begun and the connection is still open.
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					if (bTransacao_Aberta)
					{
						objConexao.Transacao_Rollback();
					}
				}

				throw;
			}
			finally
			{
				// Only a connection opened here is closed. A connection passed in by the caller
				// stays open.
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					if (bFechar_Conexao)
					{
						objConexao.Fechar();
					}
				}
			}
		}

		/// <summary>
		/// A filial tem aplicação que atende o produto no banco.
		/// </summary>
		public static bool Tem_Aplicacao(ConexaoSqlClient objConexao, string sFilial_ID, string sBanco, string sProduto)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Banco_API_Aplicacao_Produto");

			objSP.Adicionar_Parametro("@site_site", SqlDbType.Char, sFilial_ID, false);
			objSP.Adicionar_Parametro("@banco", SqlDbType.Char, sBanco, false);
			objSP.Adicionar_Parametro("@produto", SqlDbType.VarChar, sProduto, false);

			objConexao.Carregar_Stored_Procedure(objSP);

			// Any returned row counts. This is the same procedure Abrir_Credencial reads its
			// application from.
			return objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
		}

		/// <summary>
		/// O que mudou na ficha, no par Campo_Anterior/Campo_Novo. Na inclusão entra só o valor novo.
		/// </summary>
		private static void Anotar_Mudanca(List<KeyValuePair<string, string>> listMudancas, string sCampo, string sAntes, string sDepois, bool bNova)
		{
			// On an inclusion every field is logged, empty ones too, and only as "_Novo". On an
			// alteration an unchanged field is skipped.
			if (!bNova && sAntes == sDepois)
			{
				return;
			}

			if (!bNova)
			{
				listMudancas.Add(new KeyValuePair<string, string>(sCampo + "_Anterior", sAntes));
			}

			listMudancas.Add(new KeyValuePair<string, string>(sCampo + "_Novo", sDepois));
		}

		/// <summary>
		/// A credencial de uma aplicação, com o Client Secret já decifrado.
		/// </summary>
		public class Credencial_Aberta
		{
			public int Aplicacao_ID { get; set; } = Int32.MinValue;

			public string Aplicacao_Nome { get; set; } = string.Empty;

			public string Ambiente { get; set; } = cntAmbiente_Homologacao;

			public string Client_ID { get; set; } = string.Empty;

			public string Client_Secret { get; set; } = string.Empty;

			public string Chave_Aplicativo { get; set; } = string.Empty;
		}

		/// <summary>
		/// A aplicação que atende o produto em uma filial e banco, com o Client Secret aberto do cofre.
		///
		/// Primeiro é procurada a aplicação do produto; se não tiver nenhuma, em Pagamentos e Extratos vale a
		/// credencial anterior ao cadastro de aplicação. Nos outros produtos a falta da aplicação é recusada.
		/// Também é recusada a credencial sem Client ID, Client Secret ou chave do aplicativo.
		/// </summary>
		public static Exception Abrir_Credencial(string sFilial_ID, string sBanco, string sProduto, out Credencial_Aberta objAberta, ConexaoSqlClient objConexao = null)
		{
			// objAberta stays null on every return except success.
			objAberta = null;
			bool bFechar_Conexao = false;

			try
			{
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bFechar_Conexao = true;
				}

				// Name used in messages. A product the bank does not list falls back to its key.
				string sNome_Produto = Produtos_Do_Banco(sBanco).Where(x => x.Key == sProduto).Select(x => x.Value).FirstOrDefault() ?? sProduto;

				/// A aplicação especial do produto, se tem.
				Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Banco_API_Aplicacao_Produto");

				objSP.Adicionar_Parametro("@site_site", SqlDbType.Char, sFilial_ID, false);
				objSP.Adicionar_Parametro("@banco", SqlDbType.Char, sBanco, false);
				objSP.Adicionar_Parametro("@produto", SqlDbType.VarChar, sProduto, false);

				objConexao.Carregar_Stored_Procedure(objSP);

				Credencial_Aberta objCred;
				string sClient_Secret_Cifrado;

				// When several rows come back, only the first is used.
				if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
				{
					DataRow objRow = objSP.Retorno_DataSet.Tables[0].Rows[0];
					objCred = new Credencial_Aberta
					{
						Aplicacao_ID = Convert.ToInt32(objRow["bapa_id"]),
						Aplicacao_Nome = objRow["bapa_nome"].ToString().Trim(),
						Ambiente = objRow["bapa_ambiente"].ToString().Trim(),
						Client_ID = objRow["bapa_client_id"].ToString().Trim(),
						Chave_Aplicativo = objRow["bapa_chave_aplicativo"].ToString().Trim()
					};

					sClient_Secret_Cifrado = objRow["bapa_client_secret"].ToString();
				}
				else
				{
					/// A credencial anterior ao cadastro de aplicação.
					clsBanco_API_Credencial objContaAtmos = null;

					// The credential from before applications were registered applies only to
					// PAGAMENTO and EXTRATO. DDA and any other product are refused without an
					// application.
					if (sProduto == cntProduto_Pagamento || sProduto == cntProduto_Extrato)
					{
						objContaAtmos = new clsBanco_API_Credencial(GlobalUtil.Sessao.Sessao_Atual, objConexao);
						objContaAtmos.Filial_ID = sFilial_ID;
						objContaAtmos.Banco = sBanco;

						if (!objContaAtmos.Carregar())
						{
							objContaAtmos = null;
						}
					}

					if (objContaAtmos == null)
					{
						return new MensagemInformativa_Exception("A filial " + sFilial_ID + " não tem aplicação ativa para " + sNome_Produto + ". Cadastre em " + cntOnde_Aplicacoes + ".");
					}

					// Aplicacao_ID keeps Int32.MinValue here, which tells this credential apart
					// from a registered application.
					objCred = new Credencial_Aberta
					{
						Aplicacao_Nome = "credencial anterior ao cadastro de aplicação",
						Ambiente = objContaAtmos.Ambiente,
						Client_ID = objContaAtmos.Client_ID,
						Chave_Aplicativo = objContaAtmos.Chave_Aplicativo
					};

					sClient_Secret_Cifrado = objContaAtmos.Client_Secret_Cifrado;
				}

				// All missing fields are gathered and reported in one message.
				List<string> listFaltando = new List<string>();

				if (objCred.Client_ID.Length == 0)
				{
					listFaltando.Add("Client ID");
				}

				if (sClient_Secret_Cifrado.Length == 0)
				{
					listFaltando.Add("Client Secret");
				}

				if (objCred.Chave_Aplicativo.Length == 0)
				{
					listFaltando.Add("chave do aplicativo");
				}

				if (listFaltando.Count > 0)
				{
					return new MensagemInformativa_Exception("Falta preencher na aplicação \"" + objCred.Aplicacao_Nome + "\" da filial " + sFilial_ID + ": " + string.Join(", ", listFaltando) + ". Preencha em " + cntOnde_Aplicacoes + ".");
				}

				// Decryption runs only after the completeness check, so an empty ciphertext is
				// never decrypted.
				objCred.Client_Secret = clsCofre.Decifrar(sClient_Secret_Cifrado);
				objAberta = objCred;

				return null;
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					if (bFechar_Conexao)
					{
						objConexao.Fechar();
					}
				}
			}
		}

		/// <summary>
		/// Grava os dados de API da conta bancária: o contrato de pagamento (convênio), os produtos que ela usa
		/// e o modo de envio do pagamento.
		/// </summary>
		public static Exception Gravar_Conta(string sConta_ID, string sContrato_Pagamento, bool bUsa_Pagamento, bool bUsa_Extrato, string sModo_Envio, ConexaoSqlClient objConexao = null)
		{
			sContrato_Pagamento = (sContrato_Pagamento ?? string.Empty).Trim();
			// A blank mode defaults to batch (lote).
			sModo_Envio = string.IsNullOrWhiteSpace(sModo_Envio) ? cntModo_Lote : sModo_Envio.Trim();

			if (string.IsNullOrWhiteSpace(sConta_ID))
			{
				return new MensagemInformativa_Exception("Selecione a conta.");
			}

			if (sModo_Envio != cntModo_Lote && sModo_Envio != cntModo_Individual)
			{
				return new MensagemInformativa_Exception("Escolha o modo de envio do pagamento: lote ou individual.");
			}

			// An empty contract passes this check, because All is true on no characters. It is
			// required only when payment is used.
			if (!sContrato_Pagamento.All(Char.IsDigit))
			{
				return new MensagemInformativa_Exception("O contrato de pagamento leva só números. Confira o número do convênio com o banco.");
			}

			// At most 9 digits: "1234567890" is refused.
			if (sContrato_Pagamento.Length > cntTamanho_Contrato)
			{
				return new MensagemInformativa_Exception("O contrato de pagamento tem " + sContrato_Pagamento.Length + " dígitos e cabem " + cntTamanho_Contrato + ". Confira o número do convênio.");
			}

			if (bUsa_Pagamento && sContrato_Pagamento.Length == 0)
			{
				return new MensagemInformativa_Exception("Para pagar por API, informe o contrato de pagamento (convênio) da conta.");
			}

			bool bFechar_Conexao = false;

			try
			{
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bFechar_Conexao = true;
				}

				clsConta_Bancaria_API objLinha_API = new clsConta_Bancaria_API(GlobalUtil.Sessao.Sessao_Atual, objConexao);

				objLinha_API.Conta_ID = sConta_ID;
				objLinha_API.Contrato_Pagamento = sContrato_Pagamento;
				objLinha_API.Usa_Pagamento = bUsa_Pagamento;
				objLinha_API.Usa_Extrato = bUsa_Extrato;
				objLinha_API.Modo_Envio = sModo_Envio;
				objLinha_API.Usuario_ID = GlobalUtil.Logon.Usuario_Logado.ID;
				objLinha_API.Salvar();

				return null;
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					if (bFechar_Conexao)
					{
						objConexao.Fechar();
					}
				}
			}
		}

		/// <summary>
		/// As contas da filial no banco e os dados da API de cada uma.
		/// </summary>
		public static DataTable Carregar_Contas(ConexaoSqlClient objConexao, string sFilial_ID, string sBanco)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Banco_API_Contas_Filial");

			objSP.Adicionar_Parametro("@site_site", SqlDbType.Char, sFilial_ID, false);
			objSP.Adicionar_Parametro("@banco", SqlDbType.Char, sBanco, false);

			objConexao.Carregar_Stored_Procedure(objSP);

			return objSP.Retorno_DataSet.Tables[0];
		}

		/// <summary>
		/// As contas do banco com o extrato por API, de todas as filiais.
		/// </summary>
		public static DataTable Carregar_Contas_Extrato(ConexaoSqlClient objConexao, string sBanco)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Banco_API_Contas_Extrato");

			objSP.Adicionar_Parametro("@banco", SqlDbType.Char, sBanco, false);

			objConexao.Carregar_Stored_Procedure(objSP);

			return objSP.Retorno_DataSet.Tables[0];
		}

		#region Log das chamadas

		/// <summary>
		/// Uma chamada feita ao portal do banco, para o log: o status que o banco respondeu, quanto levou e o
		/// corpo do que foi enviado e do que voltou.
		/// </summary>
		public class Chamada
		{
			public DateTime Momento { get; set; } = DateTime.Now;

			public string Metodo { get; set; } = string.Empty;

			public string Url { get; set; } = string.Empty;

			public string Escopos { get; set; } = string.Empty;

			/// <summary>
			/// O status que o banco respondeu; 0 quando a requisição não o chegou a fazer -- o erro
			/// de conexão ou um timeout, que ficam registrados mesmo assim.
			/// </summary>
			public int Status_HTTP { get; set; }

			public long Duracao_ms { get; set; }

			public string Corpo_Enviado { get; set; } = string.Empty;

			public string Corpo_Recebido { get; set; } = string.Empty;

			public string Mensagem_Erro { get; set; } = string.Empty;

			public string Ocorrencia { get; set; } = string.Empty;

			public string Falha { get; set; } = string.Empty;
		}

		/// <summary>
		/// Grava a chamada em uma conexão própria, à parte da que faz o trabalho. O erro da gravação não é
		/// calado: sobe para quem chama.
		/// </summary>
		public static void Registrar_Chamada(Chamada objChamada, string sFilial_ID, string sBanco, string sAmbiente, string sOrigem, string sDocumento, string sUsuario_ID)
		{
			// The log uses its own connection, so the insert is not tied to the caller's
			// connection or transaction.
			ConexaoSqlClient objConexao = null;

			try
			{
				objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

				clsBanco_API_Chamada objChamada_BD = new clsBanco_API_Chamada(GlobalUtil.Sessao.Sessao_Atual, objConexao);

				objChamada_BD.Data = objChamada.Momento;
				objChamada_BD.Filial_ID = sFilial_ID;
				objChamada_BD.Banco = sBanco;
				objChamada_BD.Ambiente = sAmbiente;
				objChamada_BD.Origem = Cortar(sOrigem, cntTamanho_Origem);
				objChamada_BD.Documento = Cortar(sDocumento, cntTamanho_Documento);
				objChamada_BD.Metodo = objChamada.Metodo;
				objChamada_BD.Url = Cortar(objChamada.Url, cntTamanho_Url);
				objChamada_BD.Escopos = Cortar(objChamada.Escopos, cntTamanho_Escopos);
				objChamada_BD.Status_HTTP = objChamada.Status_HTTP;
				/// O Int32 da coluna não comporta duração maior: ela é limitada ao máximo.
				objChamada_BD.Duracao_ms = (int)Math.Min(objChamada.Duracao_ms, Int32.MaxValue);
				objChamada_BD.Corpo_Enviado = objChamada.Corpo_Enviado;
				objChamada_BD.Corpo_Recebido = objChamada.Corpo_Recebido;
				objChamada_BD.Mensagem_Erro = Cortar(objChamada.Mensagem_Erro, cntTamanho_Mensagem);
				objChamada_BD.Ocorrencia = Cortar(objChamada.Ocorrencia, cntTamanho_Ocorrencia);
				objChamada_BD.Falha = Cortar(objChamada.Falha, cntTamanho_Mensagem);
				objChamada_BD.Usuario_ID = sUsuario_ID;
				objChamada_BD.Inserir();
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}
			}
		}

		/// <summary>
		/// Null or empty gives "". A longer text keeps its first iTamanho characters: a
		/// 75-character origin is stored as its first 60.
		/// </summary>
		private static string Cortar(string sTexto, int iTamanho)
		{
			if (String.IsNullOrEmpty(sTexto))
			{
				return string.Empty;
			}

			/// Um texto maior que a coluna rebentaria a gravação.
			return sTexto.Length > iTamanho ? sTexto.Substring(0, iTamanho) : sTexto;
		}

		#endregion

		#region Produtos de homologação

		/// <summary>
		/// Os dados de teste do portal de homologação da API de um banco, gravados em parâmetros.
		/// </summary>
		public class Homologacao
		{
			public string Agencia { get; set; } = string.Empty;

			public string Conta { get; set; } = string.Empty;

			public string Contrato { get; set; } = string.Empty;

			public string Boletos { get; set; } = string.Empty;

			public string Pix { get; set; } = string.Empty;

			public string Extrato { get; set; } = string.Empty;

			public bool Pagador_Preenchido => (Agencia.Length > 0 && Conta.Length > 0 && Contrato.Length > 0);

			/// <summary>
			/// Separa o parâmetro de extrato, MCI;agencia;conta. Fora de três partes preenchidas devolve
			/// falso e os três vazios.
			/// </summary>
			public bool Interpretar_Extrato(out string sMci, out string sAgencia, out string sConta)
			{
				// Exactly three non-blank parts: "123;4567;8901" is valid, while "123;;8901" and
				// "1;2;3;4" are refused.
				string[] arrPartes = Extrato.Split(';');
				bool bValido = (arrPartes.Length == 3 && arrPartes.All(s => s.Trim().Length > 0));

				sMci = bValido ? arrPartes[0].Trim() : string.Empty;
				sAgencia = bValido ? arrPartes[1].Trim() : string.Empty;
				sConta = bValido ? arrPartes[2].Trim() : string.Empty;

				return bValido;
			}

			/// <summary>
			/// Os Pix de teste da homologação, um por linha: tipo(1 a 5);valor(com ponto);chave;documento;banco;agência;conta
			/// (o do tipo 5 é a conta que recebe, com o dígito depois do traço). Uma linha fora do formato vira aviso em
			/// vez de ficar de fora em silêncio.
			/// </summary>
			public Exception Interpretar_Pix(out List<Pix_Teste> listPix)
			{
				listPix = new List<Pix_Teste>();
				int iLinha = 0;

				// Empty lines are dropped, CRLF included, so the line number in a message counts
				// only non-blank lines.
				foreach (string sLinha in Pix.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
				{
					iLinha++;

					string[] arrColunas = sLinha.Split(';');

					// Columns beyond the seventh are ignored. The value is read with the invariant
					// culture: "10.50" is ten and a half.
					if (arrColunas.Length < 7 || !int.TryParse(arrColunas[0].Trim(), out int iTipo) || iTipo < 1 || iTipo > 5
						|| !decimal.TryParse(arrColunas[1].Trim(), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out decimal vValor))
					{
						// On a bad line the list keeps the lines read before it.
						return new MensagemInformativa_Exception("Pix de teste da linha " + iLinha + " fora do formato: tipo (1 a 5);valor com ponto;chave;documento;banco;agência;conta com dígito.");
					}

					Pix_Teste objPix = new Pix_Teste
					{
						Tipo = iTipo,
						Valor = vValor,
						Chave = arrColunas[2].Trim(),
						Documento = Somente_Alfanumericos(arrColunas[3]),
						Banco = Somente_Digitos(arrColunas[4]),
						Agencia = Somente_Digitos(arrColunas[5]),
						Conta = arrColunas[6].Trim()
					};

					if (iTipo == 5)
					{
						// Type 5 needs the account with exactly one dash, as in "12345-6".
						if (objPix.Banco.Length == 0 || objPix.Agencia.Length == 0 || objPix.Conta.Split('-').Length != 2)
						{
							return new MensagemInformativa_Exception("Pix de teste da linha " + iLinha + ": o tipo 5 precisa do banco, da agência e da conta com o dígito depois do traço.");
						}
					}
					else if (objPix.Chave.Length == 0)
					{
						return new MensagemInformativa_Exception("Pix de teste da linha " + iLinha + ": falta a chave.");
					}

					listPix.Add(objPix);
				}

				return null;
			}

			/// <summary>
			/// Localiza o Pix de teste. No tipo 5 pela agência e pela conta, só os dígitos e sem os zeros à esquerda;
			/// nos outros tipos pela chave. Devolve nulo quando não acha ou quando a lista está fora do formato.
			/// </summary>
			public Pix_Teste Localizar_Pix(int iTipo, string sChave, string sAgencia, string sConta)
			{
				// A list out of format gives null, the same as not found.
				if (Interpretar_Pix(out List<Pix_Teste> listPix) != null)
				{
					return null;
				}

				if (iTipo == 5)
				{
					// Leading zeros are ignored on both sides: agency "0001" matches "1", and
					// account "0012345-6" matches "12345-6".
					string sAgencia_Item = Somente_Digitos(sAgencia).TrimStart('0');
					string sConta_Item = Somente_Digitos(sConta).TrimStart('0');

					return listPix.FirstOrDefault(x => x.Tipo == 5
						&& x.Agencia.TrimStart('0') == sAgencia_Item
						&& Somente_Digitos(x.Conta).TrimStart('0') == sConta_Item);
				}

				return listPix.FirstOrDefault(x => x.Tipo == iTipo
					&& Chave_Comparavel(x.Tipo, x.Chave) == Chave_Comparavel(iTipo, sChave));
			}

			/// <summary>
			/// O que acerta na chave de um Pix do mesmo tipo: no tipo 1 só os dígitos, sem o 55 na frente quando
			/// vem com ele; no tipo 3 só as letras e os dígitos, em maiúsculas; nos outros o texto em minúsculas.
			/// </summary>
			private static string Chave_Comparavel(int iTipo, string sChave)
			{
				string sTexto = (sChave ?? string.Empty).Trim();

				if (iTipo == 1)
				{
					string sDigitos = Somente_Digitos(sTexto);

					/// Com treze dígitos começando por 55, o 55 é o código do país e sai.
					return sDigitos.Length == 13 && sDigitos.StartsWith("55") ? sDigitos.Substring(2) : sDigitos;
				}

				if (iTipo == 3)
				{
					return Somente_Alfanumericos(sTexto);
				}

				// Any type other than 1 and 3 compares case-insensitively, with no other
				// normalization.
				return sTexto.ToLowerInvariant();
			}

			private static string Somente_Digitos(string sTexto)
			{
				return new string((sTexto ?? string.Empty).Where(Char.IsDigit).ToArray());
			}

			private static string Somente_Alfanumericos(string sTexto)
			{
				return new string((sTexto ?? string.Empty).Where(Char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
			}
		}

		/// <summary>
		/// Um Pix de teste da homologação.
		/// </summary>
		public class Pix_Teste
		{
			public int Tipo { get; set; }

			public decimal Valor { get; set; }

			public string Chave { get; set; } = string.Empty;

			public string Documento { get; set; } = string.Empty;

			public string Banco { get; set; } = string.Empty;

			public string Agencia { get; set; } = string.Empty;

			public string Conta { get; set; } = string.Empty;
		}

		/// <summary>
		/// Lê os parâmetros de homologação de um banco. Os nomes levam o código do banco
		/// -- BANCO_API_001_HM_*. O valor é aparado.
		/// </summary>
		public static Homologacao Ler_Homologacao(string sBanco, ConexaoSqlClient objConexao)
		{
			// Names are built by _Chave_Homologacao: bank "001" and "PIX" give
			// "BANCO_API_001_HM_PIX". Extrato uses cntProduto_Extrato, so renaming that constant
			// changes which parameter is read and written.
			return new Homologacao
			{
				Agencia = Ler_Parametro(_Chave_Homologacao(sBanco, "AGENCIA"), objConexao),
				Conta = Ler_Parametro(_Chave_Homologacao(sBanco, "CONTA"), objConexao),
				Contrato = Ler_Parametro(_Chave_Homologacao(sBanco, "CONTRATO"), objConexao),
				Boletos = Ler_Parametro(_Chave_Homologacao(sBanco, "BOLETOS"), objConexao),
				Pix = Ler_Parametro(_Chave_Homologacao(sBanco, "PIX"), objConexao),
				Extrato = Ler_Parametro(_Chave_Homologacao(sBanco, cntProduto_Extrato), objConexao)
			};
		}

		/// <summary>
		/// Grava a homologação de um banco, um parâmetro por campo e só os que chegaram preenchidos.
		/// </summary>
		public static void Gravar_Homologacao(string sBanco, Homologacao objHomologacao, ConexaoSqlClient objConexao)
		{
			string sBanco_Aparado = (sBanco ?? string.Empty).Trim();

			// Blank fields are skipped by Gravar_Parametro, so a stored value cannot be cleared
			// through this method.
			Gravar_Parametro(_Chave_Homologacao(sBanco, "AGENCIA"), "Agência do pagador de teste na homologação da API do banco " + sBanco_Aparado, objHomologacao.Agencia, objConexao);
			Gravar_Parametro(_Chave_Homologacao(sBanco, "CONTA"), "Conta com dígito do pagador de teste na homologação da API do banco " + sBanco_Aparado, objHomologacao.Conta, objConexao);
			Gravar_Parametro(_Chave_Homologacao(sBanco, "CONTRATO"), "Convênio de pagamento de teste na homologação da API do banco " + sBanco_Aparado, objHomologacao.Contrato, objConexao);
			Gravar_Parametro(_Chave_Homologacao(sBanco, "BOLETOS"), "Boletos de teste da homologação da API do banco " + sBanco_Aparado + ", um por linha: código de barras;valor;tipo do beneficiário;documento", objHomologacao.Boletos, objConexao);
			Gravar_Parametro(_Chave_Homologacao(sBanco, "PIX"), "Pix de teste da homologação da API do banco " + sBanco_Aparado + ", um por linha: tipo;valor;chave;documento;banco;agência;conta com dígito", objHomologacao.Pix, objConexao);
			Gravar_Parametro(_Chave_Homologacao(sBanco, cntProduto_Extrato), "Conta de teste do extrato na homologação da API do banco " + sBanco_Aparado + ": MCI;agência;conta", objHomologacao.Extrato, objConexao);
		}

		private static string _Chave_Homologacao(string sBanco, string sCampo)
		{
			return "BANCO_API_" + (sBanco ?? string.Empty).Trim() + "_HM_" + sCampo;
		}

		#endregion

		#region Leitura e gravação de parâmetros

		internal static string Ler_Parametro(string sNome, ConexaoSqlClient objConexao)
		{
			clsParametro objParametro = new clsParametro(GlobalUtil.Sessao.Sessao_Atual, objConexao);

			objParametro.ID = sNome;

			if (!objParametro.Carregar())
			{
				// A missing parameter reads as "", the same as a blank one.
				return string.Empty;
			}

			return (objParametro.Valor ?? string.Empty).Trim();
		}

		internal static void Gravar_Parametro(string sNome, string sDescricao, string sValor, ConexaoSqlClient objConexao)
		{
			sValor = (sValor ?? string.Empty).Trim();

			/// Um valor em branco não cria nem apaga o parâmetro.
			if (sValor.Length == 0)
			{
				return;
			}

			clsParametro objParametro = new clsParametro(GlobalUtil.Sessao.Sessao_Atual, objConexao);

			objParametro.ID = sNome;

			if (!objParametro.Carregar())
			{
				// The description is set only when the parameter is created. An existing parameter
				// keeps its own description.
				objParametro = new clsParametro(GlobalUtil.Sessao.Sessao_Atual, objConexao);
				objParametro.ID = sNome;
				objParametro.Descricao = sDescricao;
			}
			else if ((objParametro.Valor ?? string.Empty).Trim() == sValor)
			{
				return;
			}

			objParametro.Valor = sValor;

			objParametro.Salvar();
		}

		#endregion
	}
}
