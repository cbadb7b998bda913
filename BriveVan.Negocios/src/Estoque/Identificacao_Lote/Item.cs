/*
 * Lets a user attach lot numbers to one stock movement item and remove them, while tracking how
 * much of the item's quantity still has no lot. Carregar_Lotes reads the current links and
 * refreshes GridCol_Qtde_Com_Lote, which GridCol_Falta_Identificar and the quantity ceiling in
 * Adicionar depend on. Adicionar validates input, reloads lots to reject duplicates and
 * over-assignment, checks stock balance for exits through Pegar_Saldo_Lote, and then inserts a
 * clsKardex_Lote link. Remover asks a stored procedure whether removal is allowed before deleting.
 * The public methods report failure by returning an Exception instead of throwing, with null
 * meaning success, and each opens and closes its own connection.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Estoque.Identificacao_Lote {
	///<summary>Item do movimento com a lista dos lotes já atribuídos.</summary>
	public class Item {

		///<summary>Pkey de Produto.</summary>
		public string GridCol_Prod_Pkey { get; set; } = string.Empty;
		///<summary>Código do produto.</summary>
		public string GridCol_Codigo { get; set; } = string.Empty;
		///<summary>Descrição do produto.</summary>
		public string GridCol_Descricao { get; set; } = string.Empty;
		///<summary>Unidade de medida.</summary>
		public string GridCol_UN { get; set; } = string.Empty;
		///<summary>Entrada ou saída.</summary>
		public Identificacao_Lote.TipoMovimento Tipo { get; set; }
		///<summary>Pkey do Kardex quando o movimento efetivado alimentou o estoque.</summary>
		public string GridCol_Kard_Pkey { get; set; } = string.Empty;
		///<summary>Pkey do item da nota fiscal.</summary>
		public string GridCol_Fiit_Pkey { get; set; } = string.Empty;
		///<summary>Pkey do selo fiscal do item.</summary>
		public string GridCol_Seli_Pkey { get; set; } = string.Empty;
		///<summary>Quantidade do item.</summary>
		public decimal GridCol_Quantidade { get; set; }
		///<summary>Almoxarifado do item.</summary>
		public string GridCol_Almx_Pkey { get; set; } = string.Empty;
		///<summary>Quantidade já identificada com lote.</summary>
		public decimal GridCol_Qtde_Com_Lote { get; private set; }
		///<summary>Quantidade ainda sem lote.</summary>
		public decimal GridCol_Falta_Identificar {
			get {
				// The absolute value lets exits stored as negative quantities compare against a
				// positive total. Example: quantity -10 with 4 assigned gives 6, while 12 assigned
				// gives -2, which is clamped to zero.
				decimal dFalta = Math.Abs(GridCol_Quantidade) - GridCol_Qtde_Com_Lote;
				return (dFalta > decimal.Zero) ? (dFalta) : (decimal.Zero);
			}
		}
		///<summary>Indica se o item movimentou o estoque.</summary>
		public bool Possui_Movimento {
			// A blank Kardex key and the key "0" both count as having no movement.
			get { return !GridCol_Kard_Pkey.IsNullOrWhiteSpace() && GridCol_Kard_Pkey.Trim() != "0"; }
		}
		///<summary>Indica se o item é medido em M2.</summary>
		public bool Medido_Em_M2 {
			// The unit is trimmed and uppercased before the comparison, so " m2 " also matches.
			get { return GridCol_UN.Trim().ToUpper() == "M2"; }
		}


		///<summary>Carrega os lotes atribuídos para o item.</summary>
		public Exception Carregar_Lotes(out List<Lote> Lotes) {
			//Identifica o vínculo entre o movimento e seus lotes.
			Stored_Procedure proc = null;
			// The out list is created before anything else, so callers never receive null, even
			// when the method returns an error.
			Lotes = new List<Lote>();
			// The Kardex link takes priority, and the seal key is used only when there is no
			// movement.
			if (Possui_Movimento) {
				proc = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Lotes_Kard");
				proc.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, GridCol_Kard_Pkey, false);
			} else if (!GridCol_Seli_Pkey.IsNullOrWhiteSpace()) {
				proc = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Lotes_Selo");
				proc.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_Seli_Pkey), false);
			}

			// With neither key there is nothing to load, so the assigned quantity is reset to zero
			// and the method reports success.
			if (proc == null) {
				GridCol_Qtde_Com_Lote = decimal.Zero;
				return null;
			}

			ConexaoSqlClient conexao = null;
			try {
				conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
				conexao.Carregar_Stored_Procedure(proc);

				//Soma a quantidade dos lotes para controlar o que ainda falta identificar.
				foreach (DataRow Linha in proc.Retorno_DataSet.Tables[0].Rows) {
					Lote lote = new Lote();
					lote.GridCol_Klot_Pkey = Linha["klot_pkey"].ToString();
					lote.GridCol_Data = Convert.ToDateTime(Linha["klot_data"]);
					lote.GridCol_Lote = Linha["klot_lote_numero_fkey"].ToString();
					lote.GridCol_Quantidade = Convert.ToDecimal(Linha["klot_qtde"]);
					// A null validity in the database stays null on the lot instead of failing the
					// date conversion.
					if (!Linha["lote_validade"].Equals(DBNull.Value)) {
						lote.GridCol_Validade = Convert.ToDateTime(Linha["lote_validade"]);
					} else {
						lote.GridCol_Validade = null;
					}
					lote.GridCol_Comprimento = Convert.ToDecimal(Linha["Comprimento"]);
					lote.GridCol_Largura = Convert.ToDecimal(Linha["Largura"]);
					lote.GridCol_Localizacao = Linha["lote_localizacao"].ToString();
					Lotes.Add(lote);
				}

				// The assigned quantity is recomputed from the rows just loaded, replacing the
				// previous value, so it follows the database after every load.
				GridCol_Qtde_Com_Lote = Lotes.Sum(l => l.GridCol_Quantidade);
				return null;
			} catch (Exception ex) {
				return ex;
			} finally {
				// The close runs in finally, so both the success path and the error path release
				// the connection.
				if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open) {
					conexao.Fechar();
				}
			}
		}


		///<summary>Pega o saldo do lote no almoxarifado do movimento, quando ele já entrou no estoque.</summary>
		public Exception Pegar_Saldo_Lote(string sLote_Numero, out decimal dSaldo) {
			// Without a warehouse the method returns a zero balance and success, so the exit check
			// in Adicionar rejects any positive quantity.
			dSaldo = default(decimal);
			if (GridCol_Almx_Pkey.IsNullOrWhiteSpace()) { return null; }

			ConexaoSqlClient conexao = null;
			try {
				conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
				Stored_Procedure proc = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Saldo_Almoxarifado");
				proc.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, GridCol_Prod_Pkey, false);
				proc.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_Almx_Pkey), false);
				proc.Adicionar_Parametro("@lote_numero", SqlDbType.VarChar, sLote_Numero.Trim(), false);
				conexao.Carregar_Stored_Procedure(proc);
				// Only the first row is read, so an empty result raises an exception, which is
				// then returned.
				dSaldo = Convert.ToDecimal(proc.Retorno_DataSet.Tables[0].Rows[0]["Saldo"]);
				return null;
			} catch (Exception ex) {
				return ex;
			} finally {
				if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open) {
					conexao.Fechar();
				}
			}
		}


		///<summary>Adiciona um lote ao item.</summary>
		public Exception Adicionar(Parametros_Lote parametros) {
			// Links are created on a Kardex record, so items known only by a seal are refused here
			// even though Carregar_Lotes can read their lots.
			if (!Possui_Movimento) {
				return new MensagemInformativa_Exception("Este item não tem movimento de estoque, por isso não recebe lote.");
			}
			string sNumero = parametros.Numero.Trim();
			if (sNumero.IsNullOrWhiteSpace()) {
				return new MensagemInformativa_Exception("Informe o número do lote, corrida ou série.");
			}

			decimal dQuantidade = parametros.Quantidade;
			// For M2 items with both dimensions positive, the area replaces the typed quantity.
			// Example: 2.5 by 1.3333 gives 3.33325, which rounds away from zero to 3.3333.
			if (Medido_Em_M2 && parametros.Comprimento > decimal.Zero && parametros.Largura > decimal.Zero) {
				dQuantidade = Math.Round(parametros.Comprimento * parametros.Largura, 4, MidpointRounding.AwayFromZero);
			}
			if (dQuantidade <= decimal.Zero) {
				return new MensagemInformativa_Exception("Informe uma quantidade maior que zero.");
			}
			// DateTime.MinValue is treated as no date entered.
			if (parametros.Data == DateTime.MinValue) {
				return new MensagemInformativa_Exception("Informe a data do lançamento do lote.");
			}

			//Evita lançar o mesmo lote duas vezes no movimento.
			Exception excecao = Carregar_Lotes(out List<Lote> Lotes);
			// Besides returning the lots, the reload refreshes GridCol_Qtde_Com_Lote, which the
			// ceiling check below uses.
			if (excecao != null) { return excecao; }
			// The comparison ignores case and the spaces around the stored number. The new number
			// was already trimmed.
			if (Lotes.Any(l => l.GridCol_Lote.Trim().ToUpper() == sNumero.ToUpper())) {
				return new MensagemInformativa_Exception("O lote " + sNumero + " já está lançado neste movimento.");
			}

			decimal dQuantidade_Movimento = Math.Abs(GridCol_Quantidade);
			// A movement quantity of zero disables the ceiling. Example: movement 10 with 7
			// assigned and a new lot of 4 gives 11 > 10, so it is rejected and the message reports
			// 3 still missing.
			if (dQuantidade_Movimento > decimal.Zero && (GridCol_Qtde_Com_Lote + dQuantidade) > dQuantidade_Movimento) {
				return new MensagemInformativa_Exception("A soma dos lotes passaria da quantidade do movimento (" + dQuantidade_Movimento.ToString("N3") + "). Falta identificar " + GridCol_Falta_Identificar.ToString("N3") + ".");
			}

			//Saída exige saldo disponível do lote no almoxarifado do movimento.
			if (Tipo == Identificacao_Lote.TipoMovimento.Saida) {
				// Only exits check the balance, because only they consume stock from the
				// warehouse.
				excecao = Pegar_Saldo_Lote(sNumero, out decimal dSaldo);
				if (excecao != null) { return excecao; }
				if (dQuantidade > dSaldo) {
					return new MensagemInformativa_Exception("O lote " + sNumero + " tem saldo de " + dSaldo.ToString("N3") + " no almoxarifado deste movimento. Não é possível dar saída de " + dQuantidade.ToString("N3") + ".");
				}
			}

			ConexaoSqlClient conexao = null;
			try {
				conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

				//Kardex onde o vínculo será criado.
				clsKardex kardex = new clsKardex(GlobalUtil.Sessao.Sessao_Atual, conexao);
				kardex.ID = GridCol_Kard_Pkey;
				kardex.Carregar();

				//Lote do Produto.
				clsLote lote = new clsLote(GlobalUtil.Sessao.Sessao_Atual, conexao);
				lote.Produto = new clsProduto(null) { Pkey = GridCol_Prod_Pkey };
				lote.Numero = sNumero;
				// The returned flag tells whether this product and number already exist as a lot.
				bool lLote_Existente = lote.Carregar();

				//Dados que chegam junto com a entrada.
				if (Tipo == Identificacao_Lote.TipoMovimento.Entrada) {
					if (parametros.Validade.HasValue) { lote.Validade = parametros.Validade.Value; }
					if (!parametros.Localizacao.IsNullOrWhiteSpace()) { lote.Localizacao = parametros.Localizacao.Trim(); }
					// Dimensions are set only on new lots, so the measures of an existing lot are
					// not overwritten.
					if (!lLote_Existente && Medido_Em_M2) {
						lote.Comprimento = parametros.Comprimento;
						lote.Largura = parametros.Largura;
					}
				}

				// The link takes the user's date combined with the current time of day on the
				// database server.
				clsKardex_Lote vinculo = new clsKardex_Lote(GlobalUtil.Sessao.Sessao_Atual, conexao);
				vinculo.Lote = lote;
				vinculo.Kardex = kardex;
				//Data e hora do movimento.
				vinculo.Data_Movimento = parametros.Data.Date + conexao.Pegar_Data_Servidor().TimeOfDay;

				// Both branches store the same quantity. The M2 branch also records the dimensions
				// on the link.
				if (Medido_Em_M2) {
					vinculo.Quantidade = dQuantidade;
					vinculo.Comprimento = parametros.Comprimento;
					vinculo.Largura = parametros.Largura;
				} else {
					vinculo.Quantidade = dQuantidade;
				}

				vinculo.Automatico = false;
				vinculo.Inserir();

				// After the insert, reloading updates the assigned quantity, and its result
				// becomes the result of this method.
				return Carregar_Lotes(out Lotes);
			} catch (Exception ex) {
				return ex;
			} finally {
				if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open) {
					conexao.Fechar();
				}
			}
		}


		///<summary>Remove o lote do item.</summary>
		public Exception Remover(string sKlot_Pkey) {
			if (sKlot_Pkey.IsNullOrWhiteSpace()) {
				return new MensagemInformativa_Exception("Selecione o lote a remover.");
			}

			ConexaoSqlClient conexao = null;
			try {
				conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

				//Valida se o lote pode ser removido.
				Stored_Procedure valida = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Validar_Remocao");
				// The parse runs inside the try, so a malformed key comes back as a returned
				// exception.
				valida.Adicionar_Parametro("@klot_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sKlot_Pkey), false);
				conexao.Carregar_Stored_Procedure(valida);
				// No row means the link no longer exists, for example because it was removed
				// elsewhere.
				if (valida.Retorno_DataSet.Tables[0].Rows.Count == 0) {
					return new MensagemInformativa_Exception("O lote selecionado não foi encontrado. Atualize a tela.");
				}

				DataRow dr = valida.Retorno_DataSet.Tables[0].Rows[0];
				// Removal is blocked when the procedure counts a released quarantine or any
				// third-party certificates on the lot.
				if (Convert.ToInt32(dr["Quarentena_Liberada"]) > 0) {
					return new MensagemInformativa_Exception("Este lote já foi liberado da quarentena e não pode ser removido. Estorne a liberação da quarentena antes.");
				}
				if (Convert.ToInt32(dr["Certificados"]) > 0) {
					return new MensagemInformativa_Exception("Este lote tem certificado de terceiros registrado e não pode ser removido. Remova os certificados antes.");
				}

				clsKardex_Lote vinculo = new clsKardex_Lote(GlobalUtil.Sessao.Sessao_Atual, conexao);
				vinculo.ID = sKlot_Pkey;
				vinculo.Excluir();

				// The reload refreshes the assigned quantity. The list itself is discarded.
				return Carregar_Lotes(out _);
			} catch (Exception ex) {
				return ex;
			} finally {
				if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open) {
					conexao.Fechar();
				}
			}
		}
	}
}
