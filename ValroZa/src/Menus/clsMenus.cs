/*
 * Reads and writes the Admin database's menu tree: schemas, menus, their change history and their
 * linked ACL directives. A menu's place in the tree is a dotted classification string made of
 * fixed-width digit blocks, so parent, children, moves and the next free slot are all worked out
 * by string prefixes. Incluir, Alterar and Excluir run inside one transaction from Gravar, where
 * they lock the schema's menus, confirm the stored row still matches what the screen loaded, and
 * re-validate on that same connection before writing the row and a history entry. Validar can also
 * be called beforehand; its errors block saving and its warnings do not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using CALTARIX;
using BriveVan.Global;

namespace ValroZa.Menus
{
	/// <summary>
	/// Leitura e gravação das tabelas de menu do Administrador.
	/// </summary>
	class clsMenus
	{
		/// <summary>
		/// Esquema do WebATMOS.
		/// </summary>
		internal const string cntModulo_Web = "BBBBBBBB-BBBB-BBBB-BBBB-BBBBBBBBBBBB";
		/// <summary>
		/// These limits mirror the column sizes noted beside them; the Validar_* methods turn any
		/// excess into an error message instead of letting the write or a later import fail.
		/// </summary>
		internal const int cntTamanho_Nome = 60; // nvarchar(60)
		internal const int cntTamanho_Namespace = 120; // nvarchar(120)
		internal const int cntTamanho_Pagina = 60; // nvarchar(60)
		internal const int cntTamanho_Classificacao = 60; // varchar(60)

		#region Leitura

		/// <summary>
		/// Returns one row per schema; Descricao gets the contract number appended, or the contract
		/// id as text when the left join finds no contract, and Web is 1 only for schemas whose
		/// module equals cntModulo_Web.
		/// </summary>
		internal DataTable Listar_Esquemas()
		{
			StringBuilder sSQL = new StringBuilder();
			sSQL.Append("SELECT atmes_id, atmes_descricao + CASE WHEN atmes_conts_id IS NULL THEN '' ELSE ' (contrato ' + ISNULL(conts_numero, CAST(atmes_conts_id AS VARCHAR(10))) + ')' END AS Descricao, ");
			sSQL.Append("CAST(CASE WHEN atmes_atmod_id = '" + cntModulo_Web + "' THEN 1 ELSE 0 END AS BIT) AS Web ");
			sSQL.Append("FROM CALTARIX_Admin_ATMOS_Menu_Esquema ");
			sSQL.Append("LEFT JOIN CALTARIX_Admin_Contrato_Servico ON conts_id = atmes_conts_id ");
			sSQL.Append("ORDER BY atmes_id");
			return Carregar(sSQL.ToString());
		}

		/// <summary> Menus do esquema, na ordem em que a árvore aparece. </summary>
		internal DataTable Listar_Menus(Guid gEsquema)
		{
			// Sorting by the classification string yields tree order because blocks are
			// zero-padded to one width: "040" sorts before "040.010", which sorts before "050".
			return Carregar("SELECT * FROM CALTARIX_Admin_ATMOS_Menu WHERE atmnu_atmes_id = '" + gEsquema.ToString() + "' ORDER BY atmnu_classificacao");
		}

		internal clsMenus_Menu Carregar_Menu(Guid gMenu)
		{
			// Returns null when the row is gone, so callers must handle a missing menu.
			DataTable dt = Carregar("SELECT * FROM CALTARIX_Admin_ATMOS_Menu WHERE atmnu_id = '" + gMenu.ToString() + "'");
			if (dt.Rows.Count == 0)
				return null; // outro técnico excluiu enquanto a tela estava aberta
			return clsMenus_Menu.De_Linha(dt.Rows[0]);
		}

		/// <summary>
		/// Alterações do menu: as do próprio registro e as das diretivas de ACL ligadas a ele.
		/// </summary>
		internal DataTable Listar_Historico(Guid gMenu)
		{
			StringBuilder sSQL = new StringBuilder();
			sSQL.Append("SELECT atmhi_id, atmhi_data, ISNULL(cuse_alia, '') AS Tecnico, ");
			sSQL.Append("CASE atmhi_acao WHEN 'I' THEN 'Incluiu' WHEN 'A' THEN 'Alterou' WHEN 'M' THEN 'Mudou de lugar' WHEN 'E' THEN 'Excluiu' ELSE atmhi_acao END AS Acao, ");
			sSQL.Append("CASE atmhi_objeto WHEN 'D' THEN 'Diretiva ' + atmhi_chave + ': ' ELSE '' END + atmhi_descricao AS atmhi_descricao ");
			sSQL.Append("FROM CALTARIX_Admin_ATMOS_Menu_Historico ");
			sSQL.Append("LEFT JOIN CALTARIX_Sessao ON sessa_id = atmhi_sessa_id ");
			sSQL.Append("LEFT JOIN CALTARIX_User ON cuse_pkey = sessa_cuse_fkey ");
			// Menu events are matched by the uppercased GUID, which is how Registrar_Historico
			// stores the key; directive events are found by searching their before and after
			// snapshots for the text "Menu: <GUID>". Results are ordered newest first by id.
			sSQL.Append("WHERE (atmhi_objeto = 'M' AND atmhi_chave = '" + gMenu.ToString().ToUpper() + "') ");
			sSQL.Append("OR (atmhi_objeto = 'D' AND (atmhi_antes LIKE '%Menu: " + gMenu.ToString().ToUpper() + "%' OR atmhi_depois LIKE '%Menu: " + gMenu.ToString().ToUpper() + "%')) ");
			sSQL.Append("ORDER BY atmhi_id DESC");
			return Carregar(sSQL.ToString());
		}

		/// <summary>IDs das diretivas de ACL ligadas ao menu (CALTARIX_Admin_ATMOS_Menu_Diretiva).</summary>
		internal List<string> Diretivas_Do_Menu(Guid gMenu)
		{
			// Directive ids come back as strings in id order; an empty list means no directive
			// points at this menu.
			return Carregar("SELECT atmdr_id FROM CALTARIX_Admin_ATMOS_Menu_Diretiva WHERE atmdr_atmnu_id = '" + gMenu.ToString() + "' ORDER BY atmdr_id")
				.AsEnumerable().Select(r => r[0].ToString()).ToList();
		}

		#endregion

		#region classificação

		/// <summary>
		/// Tamanho de cada bloco da classificação (ex.: 040.010 tem blocos de 3 dígitos).
		/// Lê da primeira classificação do esquema; sem menus, usa 3.
		/// </summary>
		internal static int Largura_Bloco(DataTable dtMenus)
		{
			// The first row with a non-empty leading block decides the width: "040.010" gives 3
			// (dot at index 3), and "0400" with no dot gives 4. Blank classifications are skipped.
			foreach (DataRow r in dtMenus.Rows)
			{
				string sClassificacao = r["atmnu_classificacao"].ToString().Trim();
				int iPonto = sClassificacao.IndexOf('.');
				int iBloco = iPonto < 0 ? sClassificacao.Length : iPonto;
				if (iBloco > 0) return iBloco;
			}
			return 3;
		}

		/// <summary> Classificação do menu acima deste ("040.010.020" -> "040.010"); vazio para raiz. </summary>
		internal static string Classificacao_Pai(string sClassificacao)
		{
			// Null is treated as empty; a root such as "040" has no dot, so it returns empty.
			int iPonto = (sClassificacao ?? string.Empty).LastIndexOf('.');
			return iPonto < 0 ? string.Empty : sClassificacao.Substring(0, iPonto);
		}

		/// <summary>
		/// Próxima classificação livre sob o pai: a próxima dezena acima do maior número de bloco existente.
		/// Devolve string.Empty quando não há bloco livre (ex.: todos de 001 a 999 no esquema de 3 dígitos)
		/// e a classificação precisa ser escolhida à mão.
		/// </summary>
		internal static string Sugerir_Classificacao(DataTable dtMenus, string sPai, int iLargura)
		{
			// For a root the prefix is empty, so every row passes the StartsWith test and only
			// dot-free classifications count as direct children.
			string sPrefixo = string.IsNullOrEmpty(sPai) ? string.Empty : sPai + ".";
			HashSet<int> numeros = new HashSet<int>();

			foreach (DataRow r in dtMenus.Rows)
			{
				string sClassificacao = r["atmnu_classificacao"].ToString().Trim();
				// The trailing dot in the prefix stops a sibling such as "0400" from counting as a
				// child of "040"; the parent's own row is skipped for the same reason.
				if (!sClassificacao.StartsWith(sPrefixo))
					continue;
				string sResto = sClassificacao.Substring(sPrefixo.Length);
				if (sResto.IndexOf('.') >= 0)
					continue; // neto, não filho direto
				// A remainder that isn't a number is ignored, so it never affects the suggestion.
				if (int.TryParse(sResto, out int iNumero))
					numeros.Add(iNumero);
			}

			// This is the largest number a block can hold, e.g. 10^3 - 1 = 999 for a width of 3.
			int iLimite = (int)Math.Pow(10, iLargura) - 1;
			// The next free value is the tens step above the highest child: children 010, 020 and
			// 035 give max 35, then 35/10 = 3, +1 = 4, ×10 = 40. With no children it starts at 10.
			int iProximo = numeros.Count == 0 ? 10 : (numeros.Max() / 10 + 1) * 10;
			// Example: with 995 in use, 99+1 = 100 and ×10 = 1000, which exceeds 999, so the gaps
			// from 1 upward are scanned instead.
			if (iProximo > iLimite)
			{
				// Estouro no fim da lista: procura o primeiro bloco livre a partir do 1.
				iProximo = 0;
				for (int i = 1; i <= iLimite; i++)
				{
					if (!numeros.Contains(i))
					{
						iProximo = i;
						break;
					}
				}
				if (iProximo == 0)
					return string.Empty;
			}

			// Pads to the block width and adds the parent prefix: 40 under "040.010" becomes
			// "040.010.040".
			return sPrefixo + iProximo.ToString().PadLeft(iLargura, '0');
		}

		#endregion

		#region gravação

		/// <summary>
		/// Gera um Guid cujos 8 primeiros caracteres não casam com nenhum menu já
		/// cadastrado nesta base.
		/// </summary>
		internal Guid Novo_ID()
		{
			// Collects the uppercased first 8 characters of every menu id in every schema; new
			// Guids are drawn until clsMenus_Menu.ID_Pagina_De(g) matches none of them. This is
			// the same prefix that Validar checks for menus with a page.
			HashSet<string> ocupadas = new HashSet<string>(Carregar("SELECT LEFT(CAST(atmnu_id AS VARCHAR(36)), 8) FROM CALTARIX_Admin_ATMOS_Menu")
				.AsEnumerable().Select(r => r[0].ToString().ToUpper()));

			Guid g;
			do
			{
				g = Guid.NewGuid();
			} while (ocupadas.Contains(clsMenus_Menu.ID_Pagina_De(g)));
			return g;
		}

		/// <summary>Validação sem gravar (a tela marca os campos errados ao salvar).</summary>
		internal clsMenus_Validacao Validar(clsMenus_Menu objMenu, clsMenus_Menu objOriginal)
		{
			// This overload opens and closes its own connection; the private overload takes the
			// caller's connection, so Garantir_Valido can validate inside the write transaction
			// against the locked rows.
			ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
				return Validar(objConexao, objMenu, objOriginal);
			}
			finally
			{
				if (objConexao != null)
					objConexao.Fechar();
			}
		}

		private clsMenus_Validacao Validar(ConexaoSqlClient objConexao, clsMenus_Menu objMenu, clsMenus_Menu objOriginal)
		{
			clsMenus_Validacao objValidacao = new clsMenus_Validacao();

			// With the schema gone, a single error is returned at once, because every later check
			// needs bWeb and the schema's menu list.
			DataTable dtEsquema = objConexao.Carregar_DataSet("SELECT atmes_atmod_id FROM CALTARIX_Admin_ATMOS_Menu_Esquema WHERE atmes_id = '" + objMenu.Esquema_ID + "'").Tables[0];
			if (dtEsquema.Rows.Count == 0)
			{
				objValidacao.Erros.Add("O esquema do menu não existe mais. Atualize a tela.");
				return objValidacao;
			}
			// The comparison ignores case, so the text form of the stored module id only has to
			// match cntModulo_Web apart from letter case.
			bool bWeb = string.Equals(dtEsquema.Rows[0][0].ToString(), cntModulo_Web, StringComparison.OrdinalIgnoreCase);

			DataTable dtMenus = objConexao.Carregar_DataSet("SELECT * FROM CALTARIX_Admin_ATMOS_Menu WHERE atmnu_atmes_id = '" + objMenu.Esquema_ID + "' ORDER BY atmnu_classificacao").Tables[0];
			// The menu being saved is excluded by ID, so it never clashes with its own stored row
			// in the uniqueness, parent or child checks.
			List<clsMenus_Menu> listOutros = dtMenus.AsEnumerable().Select(r => clsMenus_Menu.De_Linha(r)).Where(m => m.ID != objMenu.ID).ToList();

			// Each check appends to the same result, so one save reports every problem found
			// instead of stopping at the first.
			Validar_Classificacao(objValidacao, objMenu, objOriginal, dtMenus, listOutros);
			Validar_Nomes(objValidacao, objMenu);
			Validar_Pagina(objValidacao, objMenu, bWeb);

			// Menu com tela: o ID da página (8 primeiros caracteres do GUID) não pode repetir.
			if (objMenu.Tipo != eMenus_Tipo.Grupo)
			{
				// The count spans all schemas, because the page id has to be unique across the
				// whole base, and it only considers menus that have a page. Groups skip this
				// check.
				if (Convert.ToInt32(objConexao.Carregar_DataSet("SELECT COUNT(*) FROM CALTARIX_Admin_ATMOS_Menu WHERE atmnu_id <> '" + objMenu.ID + "' AND ISNULL(atmnu_pagina, '') <> '' AND LEFT(CAST(atmnu_id AS VARCHAR(36)), 8) = '" + objMenu.ID_Pagina + "'").Tables[0].Rows[0][0]) > 0)
					objValidacao.Erros.Add("O ID da página (" + objMenu.ID_Pagina + ", os 8 primeiros caracteres do GUID) já é de outro menu com tela. A importação nas bases falharia. Crie um menu novo em vez de transformar este grupo.");

				// Aviso, não erro: a mesma tela em dois menus.
				if (!string.IsNullOrEmpty(objMenu.Pagina))
				{
					// This search also spans all schemas and treats a null namespace as empty;
					// single quotes are doubled so names containing an apostrophe still form valid
					// SQL.
					foreach (DataRow r in objConexao.Carregar_DataSet(
						"SELECT atmes_descricao, atmnu_classificacao, atmnu_pt_BR FROM CALTARIX_Admin_ATMOS_Menu " +
						"INNER JOIN CALTARIX_Admin_ATMOS_Menu_Esquema ON atmes_id = atmnu_atmes_id " +
						"WHERE atmnu_id <> '" + objMenu.ID + "' AND ISNULL(atmnu_namespace, '') = '" + (objMenu.Namespace ?? string.Empty).Replace("'", "''") +
						"' AND atmnu_pagina = '" + objMenu.Pagina.Replace("'", "''") + "'").Tables[0].Rows)
						objValidacao.Avisos.Add(string.Format("A mesma tela já está no menu \"{0}\" ({1}, esquema {2}).", r["atmnu_pt_BR"], r["atmnu_classificacao"], r["atmes_descricao"]));
				}
			}

			return objValidacao;
		}

		/// <summary>
		/// Classificação: filho = pai + "." + bloco, única dentro do esquema.
		/// </summary>
		private void Validar_Classificacao(clsMenus_Validacao objValidacao, clsMenus_Menu objMenu, clsMenus_Menu objOriginal,
		                                   DataTable dtMenus, List<clsMenus_Menu> listOutros)
		{
			string sClassificacao = objMenu.Classificacao ?? string.Empty;

			// Formato. Largura lida do esquema.
			int iLargura = Largura_Bloco(dtMenus);
			// For width 3 the pattern accepts "040" and "040.010.020" but rejects "40", "040." and
			// "040.10".
			if (!Regex.IsMatch(sClassificacao, "^\\d{" + iLargura + "}(\\.\\d{" + iLargura + "})*$"))
			{
				// The example text is spelled out only for width 3; other widths get a generic
				// description.
				string sExemplo = iLargura == 3 ? "040 ou 040.010 ou 040.010.020" : "blocos de " + iLargura + " dígitos separados por ponto";
				objValidacao.Erros.Add("Classificação \"" + sClassificacao + "\" fora do formato do esquema: " + sExemplo + ".");
				return; // o resto da regra lê os blocos
			}
			// Format and length are checked separately, so a well-formed but deep classification
			// can still exceed the column.
			if (sClassificacao.Length > cntTamanho_Classificacao)
				objValidacao.Erros.Add(string.Format("Classificação com {0} caracteres. O limite é {1}.", sClassificacao.Length, cntTamanho_Classificacao));

			// Unicidade dentro do esquema
			if (listOutros.Any(m => m.Classificacao == sClassificacao))
				objValidacao.Erros.Add("A classificação " + sClassificacao + " já é de outro menu neste esquema.");

			// O pai tem que existir e ser do tipo Grupo.
			string sPai = Classificacao_Pai(sClassificacao);
			// A root menu has no parent to check.
			if (sPai != string.Empty)
			{
				// The parent is looked up among the menus of the same schema only.
				clsMenus_Menu objPai = listOutros.FirstOrDefault(m => m.Classificacao == sPai);
				if (objPai == null)
					objValidacao.Erros.Add("Não existe o menu " + sPai + ", que seria o pai de " + sClassificacao + ". Crie o grupo antes.");
				else if (objPai.Tipo != eMenus_Tipo.Grupo)
					objValidacao.Erros.Add("O menu " + sPai + " (\"" + objPai.Nome_PT + "\") abre uma tela e não pode ter filhos. Só grupo tem filhos.");
			}

			// Menu com menus abaixo dele tem que continuar grupo.
			string sAtual = objOriginal == null ? sClassificacao : objOriginal.Classificacao;
			// The original classification is used because, during a move, the children are still
			// stored under the old prefix. Example: moving "040" to "050" counts "040.010" as a
			// child. A new menu uses its own classification.
			List<clsMenus_Menu> listFilhos = listOutros.Where(m => m.Classificacao.StartsWith(sAtual + ".")).ToList();
			// Any child at any depth forces the type to stay Grupo.
			if (listFilhos.Count > 0 && objMenu.Tipo != eMenus_Tipo.Grupo)
				objValidacao.Erros.Add(string.Format("O menu tem {0} menu(s) abaixo dele e só grupo tem filhos. Mantenha o tipo Grupo.", listFilhos.Count));

			// Troca de lugar: não pode cair dentro de si mesmo nem levar embora menu que já ocupe o destino.
			if (objOriginal != null && sClassificacao != objOriginal.Classificacao)
			{
				// Example: moving "040" to "040.010.030" would put the menu underneath itself.
				if (sClassificacao.StartsWith(objOriginal.Classificacao + "."))
					objValidacao.Erros.Add("Não dá para mover o menu para dentro dele mesmo (" + sClassificacao + " fica abaixo de " + objOriginal.Classificacao + ").");

				// These are menus already under the destination, minus the menu's own children,
				// which will be moved anyway. Example: moving "040" to "050" while "050.010"
				// exists is an error.
				List<clsMenus_Menu> listQueVaiCair = listOutros.Where(m => m.Classificacao.StartsWith(sClassificacao + ".") && !m.Classificacao.StartsWith(objOriginal.Classificacao + ".")).ToList();
				if (listQueVaiCair.Count > 0)
					objValidacao.Erros.Add(string.Format("Já existe(m) {0} menu(s) abaixo de {1}, por exemplo {2}. Escolha outra classificação.", listQueVaiCair.Count, sClassificacao, listQueVaiCair[0].Classificacao));

				// Os filhos vão junto e levam o novo prefixo.
				int iMaxExtra = listFilhos.Count == 0 ? 0 : listFilhos.Max(m => sClassificacao.Length + m.Classificacao.Length - objOriginal.Classificacao.Length);
				// Each child's new length is the new prefix plus its old suffix. Example: "040" to
				// "050.010.020" (11 characters) turns child "040.010" (7) into 11 + 7 - 3 = 15
				// characters.
				if (iMaxExtra > cntTamanho_Classificacao)
					objValidacao.Erros.Add(string.Format("Com a mudança, um menu abaixo deste ficaria com classificação de {0} caracteres. O limite é {1}.", iMaxExtra, cntTamanho_Classificacao));
			}
		}

		private static void Validar_Nomes(clsMenus_Validacao objValidacao, clsMenus_Menu objMenu)
		{
			// All four language names are required, each checked on its own and reported with its
			// own label.
			Validar_Nome(objValidacao, "Nome em português", objMenu.Nome_PT);
			Validar_Nome(objValidacao, "Nome em inglês", objMenu.Nome_EN);
			Validar_Nome(objValidacao, "Nome em espanhol", objMenu.Nome_ES);
			Validar_Nome(objValidacao, "Nome em alemão", objMenu.Nome_DE);
		}

		private static void Validar_Nome(clsMenus_Validacao objValidacao, string sCampo, string sNome)
		{
			// An empty or whitespace-only name gives one error, and that field's other checks are
			// skipped.
			if (string.IsNullOrWhiteSpace(sNome))
			{
				objValidacao.Erros.Add(sCampo + " vazio. A importação grava os quatro idiomas.");
				return;
			}
			// The length counted is the untrimmed text, although Preencher_Campos trims before
			// storing.
			if (sNome.Length > cntTamanho_Nome)
				objValidacao.Erros.Add(string.Format("{0} com {1} caracteres. A base do cliente aceita {2} e a importação falharia.", sCampo, sNome.Length, cntTamanho_Nome));

			// Any non-empty result is reported as an error, quoting the text it returned.
			string sFora = Updater.clsUpdater_Pacotes.Caracteres_Fora_Latin1(sNome);
			if (sFora.Length > 0)
				objValidacao.Erros.Add(sCampo + " tem caractere que o banco não guarda e viraria \"?\": " + sFora);
		}

		/// <summary>
		/// Namespace, tela, ícone e tamanho da página conforme o tipo do menu.
		/// </summary>
		private static void Validar_Pagina(clsMenus_Validacao objValidacao, clsMenus_Menu objMenu, bool bWeb)
		{
			// Null namespace or screen is treated as empty, so the length and StartsWith checks
			// below never receive null.
			string sNamespace = objMenu.Namespace ?? string.Empty;
			string sTela = objMenu.Tela ?? string.Empty;

			// O esquema do WebATMOS só tem "Grupo" e "Rota Web"; rota web só existe nele.
			if (bWeb && objMenu.Tipo != eMenus_Tipo.Grupo && objMenu.Tipo != eMenus_Tipo.Rota_Web)
				objValidacao.Erros.Add("Esquema do WebATMOS só tem grupo e rota web.");

			// The schema checks and the per-type rules below can both add errors for the same
			// menu.
			if (!bWeb && objMenu.Tipo == eMenus_Tipo.Rota_Web)
				objValidacao.Erros.Add("Rota web só existe nos esquemas do WebATMOS.");

			// Each type has its own rules for Namespace and Tela; a type not listed here adds
			// nothing in this switch.
			switch (objMenu.Tipo)
			{
				case eMenus_Tipo.Grupo:
					if (sNamespace.Length > 0 || sTela.Length > 0)
						objValidacao.Erros.Add("Grupo não abre tela: deixe namespace e tela vazios.");
					break;
				case eMenus_Tipo.Tela:
				case eMenus_Tipo.Tela_Cheia:
				case eMenus_Tipo.Fora_ATMOS:
					// Only the first matching namespace problem is reported (empty, bad format, or
					// a leading "BriveVan."), but the length check that follows runs regardless.
					if (sNamespace.Length == 0)
						objValidacao.Erros.Add("Namespace vazio. É o caminho da tela dentro do BriveVan, sem o \"BriveVan.\" do começo (ex.: Vendas.Metas).");
					else if (!Regex.IsMatch(sNamespace, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$"))
						objValidacao.Erros.Add("Namespace \"" + sNamespace + "\" inválido: só letras sem acento, números, sublinhado e ponto, sem espaço.");
					else if (sNamespace.StartsWith("BriveVan.", StringComparison.OrdinalIgnoreCase))
						objValidacao.Erros.Add("Tire o \"BriveVan.\" do começo do namespace. O ATMOS acrescenta sozinho.");
					if (sNamespace.Length > cntTamanho_Namespace)
						objValidacao.Erros.Add(string.Format("Namespace com {0} caracteres. A base do cliente aceita {1} e a importação falharia.", sNamespace.Length, cntTamanho_Namespace));

					// Tela must be a bare identifier; dots, spaces and the ! and * prefixes are
					// rejected.
					if (sTela.Length == 0)
						objValidacao.Erros.Add("Tela vazia. É o nome da classe do formulário (ex.: frmManutencao_Metas).");
					else if (!Regex.IsMatch(sTela, @"^[A-Za-z_][A-Za-z0-9_]*$"))
						objValidacao.Erros.Add("Tela \"" + sTela + "\" inválida: só o nome da classe, sem namespace, espaço nem os prefixos ! e *. O tipo escolhido já define o prefixo.");
					break;
				case eMenus_Tipo.Painel_Controle:
					if (sNamespace.Length > 0)
						objValidacao.Erros.Add("Item do Painel de Controle não tem namespace.");
					// A Tela that parses as a GUID still produces a warning, because the screen
					// can't confirm that the GUID is handled elsewhere.
					if (!Guid.TryParse(sTela, out Guid gForm))
						objValidacao.Erros.Add("Item do Painel de Controle: a tela é o GUID tratado em _Painel_Controle\\Painel_Util.cs do ATMOS, sem o #.");
					else
						objValidacao.Avisos.Add("Item do Painel de Controle só abre se o GUID estiver tratado em _Painel_Controle\\Painel_Util.cs do ATMOS.");
					break;
				case eMenus_Tipo.Rota_Web:
					if (sNamespace.Length > 0)
						objValidacao.Erros.Add("Rota web não tem namespace.");
					// An empty route fails too, since StartsWith("/") is false for an empty
					// string.
					if (!sTela.StartsWith("/") || sTela.Contains(" "))
						objValidacao.Erros.Add("Rota web começa com / e não tem espaço (ex.: /vendas/forca-vendas/home).");
					break;
			}
			// This checks Pagina, not Tela; the message tells the user the count includes the
			// prefix.
			string sPagina = objMenu.Pagina ?? string.Empty;
			if (sPagina.Length > cntTamanho_Pagina)
				objValidacao.Erros.Add(string.Format("Tela com {0} caracteres, contando o prefixo. O limite é {1}.", sPagina.Length, cntTamanho_Pagina));

			// Ícone: número na lista de 16 px, ou vazio.
			string sIcone = objMenu.Icone ?? string.Empty;
			// A non-empty icon must parse as a short; an empty one is stored as NULL by
			// Fd_Texto_Ou_Nulo.
			if (sIcone.Length > 0 && !short.TryParse(sIcone, out _))
				objValidacao.Erros.Add("Ícone \"" + sIcone + "\" inválido: é o número do ícone na lista de 16 px do ATMOS, ou vazio.");
		}

		internal void Incluir(clsMenus_Menu objMenu)
		{
			// Locking, validation, insert and history all run in one transaction, and the
			// clsMenus_Recusa thrown by Garantir_Valido makes Gravar roll back.
			Gravar(delegate(ConexaoSqlClient objConexao)
			{
				// The lock is taken before validation, so a concurrent save in the same schema
				// can't slip in between the uniqueness checks and the insert.
				Travar_Esquema(objConexao, objMenu.Esquema_ID);
				Garantir_Valido(objConexao, objMenu, null);

				SQLEdit objMontagemSQL = new SQLEdit();
				objMontagemSQL.AddNew("CALTARIX_Admin_ATMOS_Menu", SQLEdit.eType.tpSLite);
				objMontagemSQL.Fd("atmnu_id", objMenu.ID.ToString(), SQLEdit.eSQLEdit_DataType.pdString);
				Preencher_Campos(objMontagemSQL, objMenu);
				objMontagemSQL.CreateSQL();
				objConexao.Executar_Sql(objMontagemSQL.SQL);

				// A new menu has no before snapshot, so atmhi_antes is stored as NULL.
				Registrar_Historico(objConexao, 'M', objMenu.ID.ToString(), 'I', "Incluiu \"" + objMenu.Nome_PT + "\" em " + objMenu.Classificacao + ".", null, objMenu.Descrever());
			});
		}

		internal void Alterar(clsMenus_Menu objMenu, clsMenus_Menu objOriginal)
		{
			Gravar(delegate(ConexaoSqlClient objConexao)
			{
				Travar_Esquema(objConexao, objMenu.Esquema_ID);
				// The stale-data check runs before validation, so edits based on an outdated
				// screen are refused even when they would be valid.
				Garantir_Inalterado(objConexao, objOriginal);
				Garantir_Valido(objConexao, objMenu, objOriginal);

				SQLEdit objMontagemSQL = new SQLEdit();
				// Only the row with this menu's id is updated; its id is never rewritten.
				objMontagemSQL.Edit("CALTARIX_Admin_ATMOS_Menu", "WHERE atmnu_id = '" + objMenu.ID + "'", SQLEdit.eType.tpSLite);
				Preencher_Campos(objMontagemSQL, objMenu);
				objMontagemSQL.CreateSQL();
				objConexao.Executar_Sql(objMontagemSQL.SQL);

				// Mudar a classificação desloca o grupo inteiro: os menus abaixo recebem o novo prefixo.
				bool bMudouLugar = objMenu.Classificacao != objOriginal.Classificacao;
				string sDescricao = clsMenus_Menu.Diferencas(objOriginal, objMenu);
				if (bMudouLugar)
				{
					// The descendants are read after the main update. Because the menu's own row
					// now holds its new classification, only rows below the old prefix match.
					// Validation has already ruled out moving a menu under itself.
					DataTable dtNetos = objConexao.Carregar_DataSet("SELECT * FROM CALTARIX_Admin_ATMOS_Menu WHERE atmnu_atmes_id = '" + objMenu.Esquema_ID + "' AND atmnu_classificacao LIKE '" + objOriginal.Classificacao + ".%' ORDER BY atmnu_classificacao").Tables[0];
					foreach (DataRow r in dtNetos.Rows)
					{
						clsMenus_Menu objNeto = clsMenus_Menu.De_Linha(r);
						clsMenus_Menu objDepois = clsMenus_Menu.De_Linha(r);
						// Example: original "040", new "050": "040.010.020" becomes "050" +
						// ".010.020" = "050.010.020".
						objDepois.Classificacao = objMenu.Classificacao + objNeto.Classificacao.Substring(objOriginal.Classificacao.Length);
						objConexao.Executar_Sql("UPDATE CALTARIX_Admin_ATMOS_Menu SET atmnu_classificacao = '" + objDepois.Classificacao + "' WHERE atmnu_id = '" + objNeto.ID + "'");
						// Each descendant gets its own 'M' history entry with before and after
						// snapshots.
						Registrar_Historico(objConexao, 'M', objNeto.ID.ToString(), 'M', "Mudou de " + objNeto.Classificacao + " para " + objDepois.Classificacao + ", junto com o grupo \"" + objMenu.Nome_PT + "\".", objNeto.Descrever(), objDepois.Descrever());
					}
					// The moved count is appended only to the edited menu's own history text.
					if (dtNetos.Rows.Count > 0)
						sDescricao += string.Format("\r\nLevou junto {0} menu(s) abaixo dele.", dtNetos.Rows.Count);
				}

				// The action is 'M' when the classification changed and 'A' otherwise.
				Registrar_Historico(objConexao, 'M', objMenu.ID.ToString(), bMudouLugar ? 'M' : 'A', sDescricao, objOriginal.Descrever(), objMenu.Descrever());
			});
		}

		internal void Excluir(clsMenus_Menu objOriginal)
		{
			Gravar(delegate(ConexaoSqlClient objConexao)
			{
				Travar_Esquema(objConexao, objOriginal.Esquema_ID);
				// The stored row must still match the loaded one before any deletion is
				// considered.
				Garantir_Inalterado(objConexao, objOriginal);

				// Não exclui menu com menus abaixo dele nem com diretiva de ACL ligada.
				string sMotivo = Motivo_Nao_Excluir(objConexao, objOriginal);
				// A non-empty reason aborts the delete by throwing, which rolls back the
				// transaction.
				if (!string.IsNullOrEmpty(sMotivo))
					throw new clsMenus_Recusa(sMotivo);

				objConexao.Executar_Sql("DELETE FROM CALTARIX_Admin_ATMOS_Menu WHERE atmnu_id = '" + objOriginal.ID + "'");
				// A deleted menu has no after snapshot, so atmhi_depois is stored as NULL.
				Registrar_Historico(objConexao, 'M', objOriginal.ID.ToString(), 'E', "Excluiu \"" + objOriginal.Nome_PT + "\" de " + objOriginal.Classificacao + ".", objOriginal.Descrever(), null);
			});
		}

		/// <summary>Mesmo motivo que Excluir recusaria, para a tela avisar antes de tentar.</summary>
		internal string Motivo_Nao_Excluir(clsMenus_Menu objMenu)
		{
			ConexaoSqlClient objConexao = null;
			try
			{
				// Opens and closes its own connection so the screen can show the same refusal
				// reasons before attempting a delete.
				objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
				return Motivo_Nao_Excluir(objConexao, objMenu);
			}
			finally
			{
				if (objConexao != null)
					objConexao.Fechar();
			}
		}

		private string Motivo_Nao_Excluir(ConexaoSqlClient objConexao, clsMenus_Menu objMenu)
		{
			List<string> listMotivos = new List<string>();

			// The LIKE pattern counts every menu below this one at any depth, not just direct
			// children; quotes are doubled.
			int iFilhos = Convert.ToInt32(objConexao.Carregar_DataSet("SELECT COUNT(*) FROM CALTARIX_Admin_ATMOS_Menu WHERE atmnu_atmes_id = '" + objMenu.Esquema_ID + "' AND atmnu_classificacao LIKE '" + (objMenu.Classificacao ?? string.Empty).Replace("'", "''") + ".%'").Tables[0].Rows[0][0]);
			if (iFilhos > 0)
				listMotivos.Add(string.Format("Há {0} menu(s) abaixo dele. Exclua ou mova esses menus antes.", iFilhos));

			DataTable dtDiretiva = objConexao.Carregar_DataSet("SELECT atmdr_id FROM CALTARIX_Admin_ATMOS_Menu_Diretiva WHERE atmdr_atmnu_id = '" + objMenu.ID + "' ORDER BY atmdr_id").Tables[0];
			if (dtDiretiva.Rows.Count > 0)
			{
				List<string> listDiretivas = dtDiretiva.AsEnumerable().Select(r => r[0].ToString()).ToList();
				// The directive ids are listed in the message so the user knows which ones to
				// change.
				listMotivos.Add(string.Format("Há {0} diretiva(s) ligada(s) a ele: {1}. Remova ou mude o menu delas antes.", dtDiretiva.Rows.Count, string.Join(", ", listDiretivas)));
			}

			// With no reasons the join gives an empty string, which Excluir treats as allowed.
			return string.Join("\n", listMotivos);
		}

		private static void Preencher_Campos(SQLEdit objRS, clsMenus_Menu objMenu)
		{
			// Insert and update share this method; the names are trimmed, and they are non-null
			// here because Garantir_Valido has already refused empty names.
			objRS.Fd("atmnu_atmes_id", objMenu.Esquema_ID.ToString(), SQLEdit.eSQLEdit_DataType.pdString);
			objRS.Fd("atmnu_classificacao", objMenu.Classificacao, SQLEdit.eSQLEdit_DataType.pdString);
			objRS.Fd("atmnu_pt_BR", objMenu.Nome_PT.Trim(), SQLEdit.eSQLEdit_DataType.pdString);
			objRS.Fd("atmnu_en", objMenu.Nome_EN.Trim(), SQLEdit.eSQLEdit_DataType.pdString);
			objRS.Fd("atmnu_es", objMenu.Nome_ES.Trim(), SQLEdit.eSQLEdit_DataType.pdString);
			objRS.Fd("atmnu_de", objMenu.Nome_DE.Trim(), SQLEdit.eSQLEdit_DataType.pdString);
			Fd_Texto_Ou_Nulo(objRS, "atmnu_namespace", objMenu.Namespace);
			Fd_Texto_Ou_Nulo(objRS, "atmnu_pagina", objMenu.Pagina);
			objRS.Fd("atmnu_crud", objMenu.CRUD, SQLEdit.eSQLEdit_DataType.pdBoolean);
			objRS.Fd("atmnu_impressao", objMenu.Impressao, SQLEdit.eSQLEdit_DataType.pdBoolean);
			Fd_Texto_Ou_Nulo(objRS, "atmnu_icon_id", objMenu.Icone);
		}

		internal static void Fd_Texto_Ou_Nulo(SQLEdit objRS, string sCampo, string sValor)
		{
			// Null or whitespace-only text is stored as SQL NULL; other text is stored trimmed.
			if (string.IsNullOrWhiteSpace(sValor))
				objRS.Fd(sCampo, "NULL", SQLEdit.eSQLEdit_DataType.pdNull);
			else
				objRS.Fd(sCampo, sValor.Trim(), SQLEdit.eSQLEdit_DataType.pdString);
		}

		internal static void Registrar_Historico(ConexaoSqlClient objConexao, char cObjeto, string sChave, char cAcao, string sDescricao, string sAntes, string sDepois)
		{
			SQLEdit objMontagemSQL = new SQLEdit();
			objMontagemSQL.AddNew("CALTARIX_Admin_ATMOS_Menu_Historico", SQLEdit.eType.tpSLite);
			// The current session's id records who made the change; Listar_Historico joins through
			// the session to the user's alias.
			objMontagemSQL.Fd("atmhi_sessa_id", BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.pdInteger);
			objMontagemSQL.Fd("atmhi_objeto", cObjeto.ToString(), SQLEdit.eSQLEdit_DataType.pdString);
			// Keys are stored uppercased, which Listar_Historico depends on when it matches a
			// menu's GUID.
			objMontagemSQL.Fd("atmhi_chave", sChave.ToUpper(), SQLEdit.eSQLEdit_DataType.pdString);
			objMontagemSQL.Fd("atmhi_acao", cAcao.ToString(), SQLEdit.eSQLEdit_DataType.pdString);
			objMontagemSQL.Fd("atmhi_descricao", sDescricao, SQLEdit.eSQLEdit_DataType.pdString);
			Fd_Texto_Ou_Nulo(objMontagemSQL, "atmhi_antes", sAntes);
			Fd_Texto_Ou_Nulo(objMontagemSQL, "atmhi_depois", sDepois);
			objMontagemSQL.CreateSQL();
			objConexao.Executar_Sql(objMontagemSQL.SQL);
		}

		#endregion

		#region infraestrutura

		/// <summary>
		/// Each call opens its own connection, returns the first table, and closes the connection
		/// even when the query throws.
		/// </summary>
		internal static DataTable Carregar(string sSql)
		{
			ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
				return objConexao.Carregar_DataSet(sSql).Tables[0];
			}
			finally
			{
				if (objConexao != null)
					objConexao.Fechar();
			}
		}

		internal static void Gravar(Action<ConexaoSqlClient> objAcao)
		{
			ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
				// The commit happens only when the action returns normally; any exception goes to
				// the rollback below.
				objConexao.Transacao_Begin();
				objAcao(objConexao);
				objConexao.Transacao_Commit(false);
			}
			catch
			{
				// A failed rollback is swallowed so that throw rethrows the original exception
				// with its stack intact.
				if (objConexao != null && objConexao.Em_Transacao)
				{
					try { objConexao.Transacao_Rollback(); }
					catch { }
				}
				throw;
			}
			finally
			{
				if (objConexao != null)
					objConexao.Fechar();
			}
		}

		/// <summary>
		/// Trava os menus do esquema até o fim da transação (UPDLOCK, HOLDLOCK).
		/// </summary>
		private static void Travar_Esquema(ConexaoSqlClient objConexao, Guid gEsquema)
		{
			// The query result isn't used; the UPDLOCK and HOLDLOCK hints hold the schema's menu
			// rows, and the key range over them, until the transaction ends.
			objConexao.Carregar_DataSet("SELECT COUNT(*) FROM CALTARIX_Admin_ATMOS_Menu WITH (UPDLOCK, HOLDLOCK) WHERE atmnu_atmes_id = '" + gEsquema + "'");
		}

		private static void Garantir_Inalterado(ConexaoSqlClient objConexao, clsMenus_Menu objOriginal)
		{
			// A missing row, or any difference between the Descrever snapshots of the stored and
			// loaded menu, stops the write with a message for the user.
			DataTable dtAtual = objConexao.Carregar_DataSet("SELECT * FROM CALTARIX_Admin_ATMOS_Menu WHERE atmnu_id = '" + objOriginal.ID + "'").Tables[0];
			if (dtAtual.Rows.Count == 0)
				throw new clsMenus_Recusa("O menu não existe mais: outro técnico o excluiu. Atualize a tela.");

			clsMenus_Menu objAtual = clsMenus_Menu.De_Linha(dtAtual.Rows[0]);
			if (objAtual.Descrever() != objOriginal.Descrever())
				throw new clsMenus_Recusa("O menu foi alterado por outro técnico depois que você o abriu. Atualize a tela e refaça a alteração.");
		}

		private void Garantir_Valido(ConexaoSqlClient objConexao, clsMenus_Menu objMenu, clsMenus_Menu objOriginal)
		{
			// Only errors block the save; warnings are ignored here.
			clsMenus_Validacao objValidacao = Validar(objConexao, objMenu, objOriginal);
			if (objValidacao.Erros.Count > 0)
				throw new clsMenus_Recusa("O menu não pode ser gravado:\n\n" + string.Join("\n", objValidacao.Erros));
		}

		#endregion
	}
}
