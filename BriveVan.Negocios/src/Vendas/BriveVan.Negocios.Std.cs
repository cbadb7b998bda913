/*
 * Defines part of a generic sales-document class and the static operations on saved sales
 * documents. The document part holds defaults and caches, nested data types for installments,
 * editable duplicates, price changes and kits, and a technical-sheet check that turns each
 * eligible product without a sheet into an authorization restriction. Spreadsheet editing goes
 * through _Regras_Planilha, which delegates lock decisions back to the owning document.
 * Venda_Documento_Gravado changes the seller of saved quotes or orders, or writes their internal
 * observation, inside one transaction with an event logged per document. These operations open
 * their own connection when none is passed and close only that one. They report failures by
 * returning the exception.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Negocios.Edicao_Planilha;

namespace BriveVan.Negocios.Vendas
{
public abstract partial class Venda_Documento<TItem> : IVenda_Ambientes, IVenda_Duplicatas_Edicao, IVenda_AZ_Comissao
		where TItem : class
	{
		public string Condicao_Pagamento_Padrao { get; set; } = string.Empty;

		public string Vendedor_Fixo_ID { get; set; } = string.Empty;

		/// <summary>
		/// Five flags, all starting false; the initializer fixes the array length at five.
		/// </summary>
		protected bool[] myVendedor_Travado = new bool[] { false, false, false, false, false };

		private static readonly decimal cntAZ_PIS_COFINS_ATE_2020 = 3.65M;
		private static readonly decimal cntAZ_PIS_COFINS = 9.25M;
		private static readonly DateTime cntAZ_FIM_PIS_COFINS_ANTIGO = new DateTime(2020, 12, 31);
		private static readonly decimal cntAZ_CORTE_ETIQUETA = 0.5M;
		private static readonly decimal cntRALNEREL_MARKUP_PADRAO = 40M;
		private static readonly decimal cntRALNEREL_ISS = 4M;
		/// <summary>
		/// Static fields of a generic type exist once per closed type, so this cache of field
		/// arrays is shared by every document with the same TItem, and its concurrent dictionary
		/// allows access from several threads.
		/// </summary>
		private static readonly ConcurrentDictionary<Type, FieldInfo[]> myCampos_Cabecalho = new();
		/// <summary>
		/// Keys are held weakly and matched by reference, so an item's pre-price state disappears
		/// when the item itself is collected, with no explicit cleanup.
		/// </summary>
		private readonly ConditionalWeakTable<TItem, AZ_Pre_Preco_Estado> myAZ_Pre_Preco = new();

		private readonly ConditionalWeakTable<TItem, AZ_Pre_Preco_Rascunho> myAZ_Rascunho = new();
		private readonly List<Venda_Desconto.Registro_Lote> myLotes_Pendentes = new();
		private Dictionary<string, Ficha_Kit> myFichas_Kit = new();
		private Dictionary<BriveVan.Objetos.IVenda_Item, decimal> myMoeda_Referencia = new();

		/// <summary>
		/// Only items that pass _Produto_Incluido_Ou_Trocado are checked, and each one that
		/// survives every skip adds one Requer_Autorizacao restriction to the caller's list.
		/// </summary>
		private void _Conferir_Ficha_Tecnica(ConexaoSqlClient objConexao, List<clsRestricoes_Item> restricoes)
		{
			// The parameter is a comma-separated list; empty entries are dropped and each entry
			// loses spaces and braces and is upper-cased, e.g. " {abc}, DEF ,," yields {ABC, DEF}.
			var isentos = new HashSet<string>(BriveVan.Objetos.clsParametro.Pegar(objConexao, cntERP_VENDAS_FICHA_TECNICA_ALMOX_ISENTOS, "").Valor.ToString().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(s => s.Trim().Trim('{', '}').ToUpperInvariant()).Where(s => s != string.Empty), StringComparer.OrdinalIgnoreCase);

			foreach (var item in Itens_Venda.Where(k => _Produto_Incluido_Ou_Trocado(k)))
			{
				var iv = Item_Venda(item);
				if (iv.Produto_ID.IsNullOrWhiteSpace()) continue;
				// The item's warehouse is normalized the same way as the parameter entries, so
				// "{abc}" and "ABC" both match an exempt "ABC"; a null warehouse becomes empty and
				// never matches.
				if (isentos.Contains((iv.Almoxarifado_ID ?? string.Empty).Trim().Trim('{', '}').ToUpperInvariant())) continue;
				// Doubling single quotes keeps a quote inside the id from ending the SQL string
				// literal it is concatenated into.
				var pid = iv.Produto_ID.Trim().Replace("'", "''");
				// tem_ficha is 1 when prod_prmo_fkey is set and 0 when it is NULL; a NULL family
				// comes back as an empty string.
				var dt = objConexao.Carregar_DataSet("SELECT ISNULL(prod_fal3_fkey, '') AS familia, CASE WHEN prod_prmo_fkey IS NULL THEN 0 ELSE 1 END AS tem_ficha FROM Product WHERE prod_pkey = '" + pid + "'").Tables[0];
				// A product that is not found adds no restriction, and neither does one in the
				// disposable family or one that has a sheet.
				if (dt.Rows.Count == 0) continue;
				if (dt.Rows[0]["familia"].ToString().Trim() == cntFAMILIA_DESCARTAVEL) continue;
				if (Convert.ToInt32(dt.Rows[0]["tem_ficha"]) == 1) continue;
				Venda_Documento<TItem>.Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, "O produto " + iv.Produto_Codigo.Trim() + " não possui Ficha Técnica e está impedido de ser relacionado em Orçamento ou Pedido.", "");
			}
		}

		public string Desconto_Maximo_Item_Parametro { get; set; } = string.Empty;

		private class Foto_Ambientes
		{
			public bool Alterado;
			public Dictionary<TItem, KeyValuePair<string, int>> Itens = new();
		}

		protected class Parcela_Documento
		{
			public int Ordem { get; set; } = 0;

			public int Dias { get; set; } = 0;
			public int Tipo_Dias { get; set; } = 1;
			public DateTime Data_Prevista { get; set; }

			public decimal Percentual { get; set; }
			public decimal Valor_Previsto { get; set; }

			public string Tipo_Pagamento_ID { get; set; } = string.Empty;
			public string Cliente_Devedor_ID { get; set; } = string.Empty;

			public Venda_Parcela_Cartao Cartao { get; set; }
		}

		/// <summary>
		/// Unlike Parcela_Documento, Tipo_Dias has no initializer here and starts at 0; the two
		/// delegates are null until the holder assigns them.
		/// </summary>
		protected class Duplicata_Edicao
		{
			public int Ordem { get; set; } = 0;

			public int Dias { get; set; } = 0;
			public int Tipo_Dias { get; set; }
			public DateTime Data_Prevista { get; set; }

			public decimal Valor_Previsto { get; set; }
			public decimal Percentual { get; set; }

			public string Tipo_Pagamento_ID { get; set; } = string.Empty;
			public string Tipo_Pagamento_Nome { get; set; } = string.Empty;
			public string Cliente_Devedor_ID { get; set; } = string.Empty;

			public Action Remover { get; set; }
			public Action<string> Definir_Tipo_Pagamento { get; set; }
		}

		/// <summary>
		/// The setters are internal, so code outside this assembly can only read which grid columns
		/// are editable.
		/// </summary>
		public class Colunas_Editaveis_Grade
		{
			public bool Desconto_Percentual { get; internal set; }
			public bool Unitario { get; internal set; }
			public bool Preco_Lista { get; internal set; }
			public bool Descricao_Produto { get; internal set; }
		}

		private sealed class _Regras_Planilha : Edicao_Planilha_Regras_Base
		{
			private readonly Venda_Documento<TItem> myDocumento;
			public _Regras_Planilha(Venda_Documento<TItem> documento) => myDocumento = documento;

			/// <summary>
			/// A column whose field does not map to an eCampo_Grade member is always locked with
			/// cntTravada_Planilha; mapped fields are decided by the document, with a null row
			/// origin when the origin is not a Venda_Grade_Item.
			/// </summary>
			public override string Motivo_Celula_Travada(Edicao_Planilha_Linha linha, Edicao_Planilha_Coluna coluna)
			{
				if (!myDocumento._Campo_Grade_Planilha(coluna.Campo, out Venda_Documento<TItem>.eCampo_Grade campo))
					return cntTravada_Planilha;

				return myDocumento.Motivo_Celula_Bloqueada(linha.Origem as Venda_Grade_Item, campo);
			}

			/// <summary>
			/// Problems are reported by adding to erros; the method itself always returns null, and
			/// non-string values pass untouched.
			/// </summary>
			public override Exception Validar_Celula(Edicao_Planilha_Celula celula, IList<Edicao_Planilha_Erro> erros)
			{
				if (!(celula.Valor_Novo is string s))
					return null;

				switch (celula.Coluna.Campo)
				{
					case nameof(Venda_Grade_Item.Numero_Item_Pedido_Cliente):
						// An empty string passes because Any finds no character; "12a" adds an
						// error.
						if (s.Any(c => !char.IsDigit(c)))
							erros.Add(new(null, null, "O nº do item do pedido do cliente aceita só números.", eEdicao_Planilha_Gravidade.Erro));
						break;
					case nameof(Venda_Grade_Item.Pedido_Cliente):
					case nameof(Venda_Grade_Item.Observacoes_Embalagem):
						// Writing back the trimmed text changes the value that will be stored, not
						// just the check.
						celula.Valor_Novo = s.Trim();
						break;
				}
				return null;
			}
		}

		private class AZ_Pre_Preco_Estado
		{
			public decimal Ajuste { get; set; }
			public decimal? Lista_Acertada { get; set; }
		}

		private sealed class AZ_Pre_Preco_Rascunho
		{
			public decimal Pre_Preco { get; set; }
			public decimal Ajuste { get; set; }
			public decimal Lista_Acertada { get; set; }
			public bool Digitado { get; set; }
		}


		public class TALBELOR_Fator
		{
			public int ID { get; internal set; }
			public decimal Percentual { get; internal set; }
			public string Descricao { get; internal set; } = string.Empty;
			/// <summary>
			/// For example, ID 3 with Descricao "Frete" gives "3 - Frete".
			/// </summary>
			public string Texto => $"{ID} - {Descricao}";
		}

		private class Componente_Kit
		{
			public string Produto_ID = string.Empty, Produto_Codigo = string.Empty, Descricao = string.Empty, Apelido = string.Empty;
			public string Unidade = string.Empty, Situacao_Tributaria = string.Empty, Origem = string.Empty;
			public decimal Fator, Preco_Ficha;
		}

		private class Ficha_Kit
		{
			public bool Preco_Pai;
			public List<Componente_Kit> Componentes = new();
		}

		/// <summary>
		/// Another weak table keyed by item reference, so the stored string lives only as long as
		/// the item.
		/// </summary>
		private System.Runtime.CompilerServices.ConditionalWeakTable<TItem, string> myProduto_Conhecido = new();
		public string Prefixo_Numeracao { get; set; } = string.Empty;

		public class Mudanca_Preco
		{
			public TItem Item { get; set; }
			public string Lista_Antes { get; set; } = string.Empty;
			public string Lista_Depois { get; set; } = string.Empty;
			public decimal Preco_Lista_Antes { get; set; }
			public decimal Preco_Lista_Depois { get; set; }
			public decimal Acrescimo_Antes { get; set; }
			public decimal Acrescimo_Depois { get; set; }
			public decimal Unitario_Antes { get; set; }
			public decimal Unitario_Depois { get; set; }
			public string Motivo { get; set; } = string.Empty;
			/// <summary>
			/// Any non-blank Motivo means no change. Otherwise one differing value is enough, and
			/// the list names are compared after Trim, so "A " versus "A" with equal prices is not
			/// a change.
			/// </summary>
			public bool Muda => Motivo.IsNullOrWhiteSpace() && (Lista_Antes.Trim() != Lista_Depois.Trim() || Preco_Lista_Antes != Preco_Lista_Depois || Acrescimo_Antes != Acrescimo_Depois || Unitario_Antes != Unitario_Depois);
		}

		public class Troca_Cabecalho
		{
			public List<Mudanca_Preco> Mudancas { get; set; } = new();
			public List<string> Avisos { get; set; } = new();
			public bool Pede_Reprecificacao { get; set; }
		}

		public class Opcoes_Reprecificacao
		{
			public enum eLista { Atual, Sugerida, Informada }

			/// <summary>
			/// Lista starts as Atual, the first enum member, and Manter_Desconto starts true.
			/// </summary>
			public eLista Lista { get; set; }
			public int Lista_Informada { get; set; }
			public bool Manter_Desconto { get; set; } = true;
		}

		private string myTroca_Anterior_Observacao = string.Empty;
		private string myTroca_Anterior_Condicao = string.Empty;

		public string Observacao_Cliente { get; private set; } = string.Empty;

		public enum eEntrada_Desconto
		{
			/// <summary>
			/// The values are explicit, so the numbers stay fixed if members are reordered.
			/// </summary>
			Percentual = 0,
			Valor_Unidade = 1,
			Unitario = 2,
			Total = 3
		};

		public enum eCampo_Grade
		{
			Quantidade,
			Desconto_Percentual,
			Unitario,
			Unitario_Liquido,
			Entrega,
			Pedido_Cliente,
			Numero_Item_Pedido_Cliente,
			Preco_Lista,
			Preco_Moeda,
			Descricao_Produto,
			Observacoes,
			Observacoes_Embalagem,
			Descricao_Tecnica,
			Projeto,
			Criticidade,
			Lista_Moeda,
			Desconto_Moeda,
			Pre_Preco,
			Ajuste
		}
	}

	public class Venda_Endereco_Entrega
	{
		/// <summary>
		/// An ID of -1 marks the principal address; new instances start with it, so Principal is
		/// true until another ID is set.
		/// </summary>
		public const int cntID_Entrega_Padrao = -1;
		public int ID { get; set; } = cntID_Entrega_Padrao;
		public bool Principal => ID == cntID_Entrega_Padrao;
		public string Nome_Local { get; set; } = string.Empty;
		public string Documento { get; set; } = string.Empty;
		public string Logradouro { get; set; } = string.Empty;
		public string Numero { get; set; } = string.Empty;
		public string Complemento { get; set; } = string.Empty;
		public string CEP { get; set; } = string.Empty;
		public string Bairro { get; set; } = string.Empty;
		public string Cidade { get; set; } = string.Empty;
		public string UF { get; set; } = string.Empty;
		public string Pais { get; set; } = string.Empty;
	}

	public class Venda_AZ_Comissao
	{
		public decimal Base_Valor { get; set; }

		/// <summary>
		/// The base percentage defaults to 100, as does each band's Base_Percentual below.
		/// </summary>
		public decimal Base_Real_Percentual { get; set; } = 100M;

		public decimal Base_Apurada_V1 { get; set; }
		public decimal Base_Apurada_V2 { get; set; }
		public decimal Base_Apurada_V3 { get; set; }

		public decimal Desconto_Medio { get; set; }
		public string Etiqueta { get; set; } = string.Empty;
		public string Etiqueta_Descricao { get; set; } = string.Empty;
		public List<Venda_AZ_Faixa_Comissao> Faixas { get; set; } = new();
	}

	public class Venda_AZ_Faixa_Comissao
	{
		public decimal Desconto_Ate { get; set; }
		public decimal Base_Percentual { get; set; } = 100M;
		public bool Usada { get; set; }
	}

	/// <summary>Exceção controlada quando a troca de vendedor pede diretiva. Tem as restrições pendentes.</summary>
	public class Venda_Restricoes_Exception : CALTARIX.Exceptions.MensagemInformativa_Exception
	{
		public List<clsRestricoes_Item> Restricoes { get; private set; }
		/// <summary>
		/// The message is every restriction description joined by new lines, while Restricoes keeps
		/// the same list so the caller can authorize the items and retry.
		/// </summary>
		public Venda_Restricoes_Exception(List<clsRestricoes_Item> restricoes) : base(string.Join(Environment.NewLine, restricoes.Select(r => r.Descricao))) { Restricoes = restricoes; }
	}

	public static class Venda_Documento_Gravado
	{
		public const string cntDRTV_VENDAS_ALTERAR_VENDEDOR = "DRTV_VENDAS_ALTERAR_VENDEDOR";
		public const string cntMENSAGEM_DIRETIVA_VENDEDOR = "A troca de vendedor de documento gravado requer autorização.";
		public const string cntMENSAGEM_DIRETIVA_EDICAO = "A alteração de pedido de venda requer autorização.";
		private const string cntEDIT_SELO_VALIDATE = "EDIT_SELO_VALIDATE";
		private const string cntFONTE_VENDEDOR = "BriveVan.Negocios.Vendas.Venda_Documento_Gravado.Trocar_Vendedor()";
		private const string cntFONTE_OBSERVACAO = "BriveVan.Negocios.Vendas.Venda_Documento_Gravado.Gravar_Observacao_Interna()";

		/// <summary>
		/// restricoes is set to an empty list before anything can fail, so on a returned exception
		/// the caller still gets a non-null, empty list.
		/// </summary>
		public static Exception Validar_Troca_Vendedor(bool bOrcamento, out List<clsRestricoes_Item> restricoes, CALTARIX.ConexaoSqlClient objConexao = null)
		{
			restricoes = new List<clsRestricoes_Item>();
			bool bFechar = false;
			try
			{
				if (objConexao == null) { objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao); bFechar = true; }
				restricoes = _Restricoes_Vendedor(objConexao, bOrcamento);
				return null;
			}
			catch (Exception ex) { return ex; }
			finally { if (bFechar && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); }
		}

		/// <summary>
		/// Input checks, the vendor lookup and the pending-authorization check all return before
		/// any transaction starts; only the updates and event logging run inside the single
		/// transaction covering every id.
		/// </summary>
		public static Exception Trocar_Vendedor(bool bOrcamento, List<int> ids, string sVendedor_ID, List<clsRestricoes_Item> autorizacoes, out List<string> numeros, CALTARIX.ConexaoSqlClient objConexao = null)
		{
			numeros = new List<string>();
			bool bFechar = false;
			bool bTransacao = false;
			try
			{
				string sVendedor = (sVendedor_ID ?? string.Empty).Trim();
				// A missing or empty id list and a blank seller are rejected before a connection
				// is opened.
				if (ids is null || ids.Count == 0) return new CALTARIX.Exceptions.MensagemInformativa_Exception("Selecione o documento para trocar o vendedor.");
				if (sVendedor == string.Empty) return new CALTARIX.Exceptions.MensagemInformativa_Exception("Escolha o vendedor novo.");

				if (objConexao == null) { objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao); bFechar = true; }
				var vendedor = new BriveVan.Objetos.clsVendedor(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = sVendedor };
				if (!vendedor.Carregar()) return new CALTARIX.Exceptions.MensagemInformativa_Exception("O vendedor " + sVendedor + " não foi encontrado.");
				if (vendedor.Inativo) return new CALTARIX.Exceptions.MensagemInformativa_Exception("O vendedor " + vendedor.Fantasia.Trim() + " está inativo e não pode receber documentos. Escolha outro vendedor ou reative o cadastro dele.");

				var restricoes = _Restricoes_Vendedor(objConexao, bOrcamento);
				var pendentes = _Pendentes(restricoes, autorizacoes);
				// Pending restrictions come back as a Venda_Restricoes_Exception, so the caller
				// can collect authorizations and call again with them.
				if (pendentes.Count > 0) return new Venda_Restricoes_Exception(pendentes);

				objConexao.Transacao_Begin();
				bTransacao = true;

				// Distinct makes a repeated id update and log only once.
				foreach (var identificador in ids.Distinct())
				{
					var sp = new CALTARIX.Stored_Procedure("sp_Negocios_Venda_Trocar_Vendedor");
					sp.Adicionar_Parametro("@orcamento", SqlDbType.Bit, bOrcamento, false);
					sp.Adicionar_Parametro("@id", SqlDbType.Int, identificador, false);
					sp.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, sVendedor, false);
					objConexao.Carregar_Stored_Procedure(sp);
					var dt = sp.Retorno_DataSet.Tables[0];
					// When the procedure returns no row, that id adds no event and no number.
					if (dt.Rows.Count == 0) continue;
					string numero = dt.Rows[0]["Numero"].ToString().Trim();
					string anterior = dt.Rows[0]["Vendedor_Anterior"].ToString().Trim();
					// For example, with no previous seller and new seller 007 named "Loja", the
					// text is "Vendedor 1 trocado de nenhum para 007 (Loja).".
					string mensagem = "Vendedor 1 trocado de " + (anterior == string.Empty ? "nenhum" : anterior) + " para " + sVendedor + " (" + vendedor.Fantasia.Trim() + ").";
					var propriedades = new[] { new KeyValuePair<string, string>("Vendedor_Anterior", anterior), new KeyValuePair<string, string>("Vendedor_Novo", sVendedor) };
					if (bOrcamento) BriveVan.Negocios.Vendas.Orcamento.Orcamento.Registrar_Evento(objConexao, BriveVan.Objetos.Eventos.eEventos.Orcamento_Alterado, cntFONTE_VENDEDOR, identificador, numero, mensagem, propriedades);
					else BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda.Registrar_Evento(objConexao, BriveVan.Objetos.Eventos.eEventos.Pedido_Venda_Alterado, cntFONTE_VENDEDOR, identificador, numero, mensagem, propriedades);
					numeros.Add(numero);
				}

				objConexao.Transacao_Commit(false);
				bTransacao = false;
				return null;
			}
			catch (Exception ex)
			{
				// bTransacao is still false for failures before Transacao_Begin, so _Desfazer does
				// nothing then; numeros is cleared so the caller never sees numbers from a
				// rolled-back batch.
				_Desfazer(objConexao, bTransacao, bFechar);
				numeros.Clear();
				return ex;
			}
			finally { if (bFechar && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); }
		}

		private static List<clsRestricoes_Item> _Restricoes_Vendedor(CALTARIX.ConexaoSqlClient objConexao, bool bOrcamento)
		{
			// The seller-change restriction is always present; orders also get the edit
			// restriction, but only when the parameter's value trimmed is exactly "1".
			var lista = new List<clsRestricoes_Item> { new clsRestricoes_Item { Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado, Descricao = cntMENSAGEM_DIRETIVA_VENDEDOR, Diretiva = cntDRTV_VENDAS_ALTERAR_VENDEDOR } };
			if (bOrcamento == false)
			{
				var p = clsParametro.Pegar(objConexao, cntEDIT_SELO_VALIDATE, "");
				if ((p.Valor ?? string.Empty).ToString().Trim() == "1") lista.Add(new clsRestricoes_Item { Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado, Descricao = cntMENSAGEM_DIRETIVA_EDICAO, Diretiva = "DRTV_PV_LIBERAR_EDICAO" });
			}
			return lista;
		}

		/// <summary>
		/// A restriction is pending if its own Situacao is Requer_Autorizacao, if no authorization
		/// list is given, or if no authorization has Situacao Requer_Autorizacao with the same
		/// Descricao and Diretiva, with a null Diretiva counting as empty. Example: restriction
		/// {Autorizado, msg, DRTV_X} with authorization {Requer_Autorizacao, msg, DRTV_X} is not
		/// pending; with a null list it is.
		/// </summary>
		private static List<clsRestricoes_Item> _Pendentes(List<clsRestricoes_Item> restricoes, List<clsRestricoes_Item> autorizacoes) => restricoes.Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao || autorizacoes == null || !autorizacoes.Any(a => a.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao && a.Descricao == r.Descricao && (a.Diretiva ?? string.Empty) == (r.Diretiva ?? string.Empty))).ToList();

		private static void _Desfazer(CALTARIX.ConexaoSqlClient objConexao, bool bTransacao, bool bFecharConexao)
		{
			// Nothing is rolled back when no transaction was started or the connection is not
			// open.
			if (bTransacao == false || objConexao == null || objConexao.Estado_Conexao != ConnectionState.Open) return;
			// When this class opened the connection it rolls back until the transaction counter
			// reaches zero; on a connection passed in by the caller it calls rollback only once.
			if (bFecharConexao) { while (objConexao.Contador_Transacoes > 0) objConexao.Transacao_Rollback(); }
			else objConexao.Transacao_Rollback();
		}

		/// <summary>
		/// An empty or null observation is stored as an empty string and logged as deleted. The
		/// update and its event are committed together, so a failure in either leaves neither.
		/// </summary>
		public static Exception Gravar_Observacao_Interna(bool bOrcamento, int iID, string sObservacao, CALTARIX.ConexaoSqlClient objConexao = null)
		{
			bool bFechar = false;
			bool bTransacao = false;
			try
			{
				if (objConexao == null) { objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao); bFechar = true; }
				string sObs = (sObservacao ?? string.Empty).Trim();

				objConexao.Transacao_Begin();
				bTransacao = true;
				var sp = new CALTARIX.Stored_Procedure("sp_Negocios_Venda_Gravar_Observacao_Interna");
				sp.Adicionar_Parametro("@orcamento", SqlDbType.Bit, bOrcamento, false);
				sp.Adicionar_Parametro("@id", SqlDbType.Int, iID, false);
				sp.Adicionar_Parametro("@memo", SqlDbType.VarChar, sObs, false);
				objConexao.Carregar_Stored_Procedure(sp);
				var dt = sp.Retorno_DataSet.Tables[0];
				// Throwing here instead of returning sends a missing document through the catch,
				// so the started transaction is rolled back before the exception is returned.
				if (dt.Rows.Count == 0) throw new CALTARIX.Exceptions.MensagemInformativa_Exception(bOrcamento ? "O orçamento não foi encontrado. Atualize a lista." : "O pedido não foi encontrado. Atualize a lista.");
				string numero = dt.Rows[0]["Numero"].ToString().Trim();

				string mensagem = sObs == string.Empty ? "Observação interna apagada." : "Observação interna alterada para: " + sObs;
				if (bOrcamento) BriveVan.Negocios.Vendas.Orcamento.Orcamento.Registrar_Evento(objConexao, BriveVan.Objetos.Eventos.eEventos.Orcamento_Alterado, cntFONTE_OBSERVACAO, iID, numero, mensagem, Array.Empty<KeyValuePair<string, string>>());
				else BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda.Registrar_Evento(objConexao, BriveVan.Objetos.Eventos.eEventos.Pedido_Venda_Alterado, cntFONTE_OBSERVACAO, iID, numero, mensagem, Array.Empty<KeyValuePair<string, string>>());
				objConexao.Transacao_Commit(false);
				bTransacao = false;
				return null;
			}
			catch (Exception ex)
			{
				_Desfazer(objConexao, bTransacao, bFechar);
				return ex;
			}
			finally { if (bFechar && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); }
		}
	}
}
