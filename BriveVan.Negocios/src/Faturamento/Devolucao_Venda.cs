/*
 * Records a return invoice for one of the company's own sales and, in the same transaction,
 * decides what happens to the returned money. Carregar reads the sale header, returnable items,
 * warnings, open receivables and lots from one stored procedure, loads the full invoice object and
 * the credit voucher policy. Conferir validates the user's quantities and parameters. Montar
 * builds an unsaved Nota_Fiscal_Propria_Inclusao aggregator with copied taxes and lots. Gerar
 * saves it and then discounts open titles or issues a voucher. Carregar must succeed first,
 * because every later step reads Venda_Origem, Itens and the hidden invoice object it leaves
 * behind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Negocios.DFe;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Faturamento;
using BriveVan.Negocios.Fiscal.Impostos;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Faturamento
{
	/// <summary>
	/// Lança a nota de devolução de uma venda e, conforme o destino escolhido, abate o valor nos títulos em aberto, gera o acerto ou emite o vale crédito.
	/// </summary>
	public class Devolucao_Venda : ClasseBaseConexao
	{
		#region classes

		/// <summary>
		/// A nota que será devolvida. Os números da nota são do lugar que a emitiu: nada aqui é recalculado.
		/// </summary>
		public class Venda
		{
			public int ID { get; internal set; } = 0;
			public string Pkey { get; internal set; } = string.Empty;
			public string Numero { get; internal set; } = string.Empty;
			public string Serie_ID { get; internal set; } = string.Empty;
			public string Serie { get; internal set; } = string.Empty;
			public string Modelo { get; internal set; } = string.Empty;
			public DateTime Emissao { get; internal set; } = DateTime.MinValue;
			public string Filial { get; internal set; } = string.Empty;
			public string Movimento { get; internal set; } = string.Empty;
			/// <summary>
			/// Carregar refuses the note when this flag read from the database is false.
			/// </summary>
			public bool Movimento_Venda { get; internal set; } = false;
			public string Situacao { get; internal set; } = string.Empty;
			public string Chave_Acesso { get; internal set; } = string.Empty;
			public string Cliente { get; internal set; } = string.Empty;
			public string Cliente_Nome { get; internal set; } = string.Empty;
			public string Documento { get; internal set; } = string.Empty;
			/// <summary>
			/// When false, the user must pick another client in Parametros.Cliente; Conferir,
			/// _Novo_Agregador and Gerar then use that client instead of Cliente.
			/// </summary>
			public bool Cliente_Identificado { get; internal set; } = false;
			public bool Cliente_Ativo { get; internal set; } = false;
			/// <summary>
			/// Conferir rejects a return client equal to this code, ignoring case, when the sale
			/// has no identified client.
			/// </summary>
			public string Cliente_Padrao { get; internal set; } = string.Empty;

			public string Vendedor { get; internal set; } = string.Empty;
			/// <summary>
			/// Copied unchanged into the return header together with Vendedor.
			/// </summary>
			public string Vendedor_Efetivo { get; internal set; } = string.Empty;
			public string Vendedor_Nome { get; internal set; } = string.Empty;
			public bool Vendedor_Ativo { get; internal set; } = true;

			/// <summary>
			/// Fornecedor do espelho, com o mesmo CPF ou CNPJ do cliente, se existir e estiver ativo. É a sugestão do título de acerto, e o usuário pode trocar pela busca de fornecedor.
			/// </summary>
			public string Espelho_Sugerido { get; internal set; } = string.Empty;
			public string Espelho_Sugerido_Nome { get; internal set; } = string.Empty;

			/// <summary>
			/// Read from the database for display; the returned amount is taken from the
			/// aggregator's Valor_Sugerido_Devolucao, not from this field.
			/// </summary>
			public decimal Total { get; internal set; } = 0;
		}

		/// <summary>
		/// One returnable line of the sale; all quantities and codes come from the procedure's
		/// second table.
		/// </summary>
		public class Item_Venda
		{
			public string Item_Pkey { get; internal set; } = string.Empty;
			public int Item_ID { get; internal set; } = 0;
			/// <summary>
			/// 1-based position of the item in the loaded invoice's Itens list, matched by trimmed
			/// Pkey; 0 when no match, which keeps the item from referencing the source access key.
			/// </summary>
			public int nItem { get; internal set; } = 0;
			public string Produto { get; internal set; } = string.Empty;
			public string Codigo { get; internal set; } = string.Empty;
			public string Descricao { get; internal set; } = string.Empty;
			public string Unidade { get; internal set; } = string.Empty;
			public decimal Unitario { get; internal set; } = 0;
			public decimal Total { get; internal set; } = 0;
			/// <summary>
			/// Denominator of the tax proportion in _Copiar_Tributos; when it is 0 the proportion
			/// becomes 0.
			/// </summary>
			public decimal Vendida { get; internal set; } = 0;
			public decimal Devolvida_Nota_Propria { get; internal set; } = 0;
			public decimal Devolvida_Nota_Cliente { get; internal set; } = 0;
			/// <summary>
			/// Upper limit for Quantidade_Devolver checked in Conferir; it is computed by the
			/// procedure, not here.
			/// </summary>
			public decimal Saldo { get; internal set; } = 0;
			public string CFOP_Venda { get; internal set; } = string.Empty;
			/// <summary>
			/// When filled, it is forced onto the new item with Natureza_Devolucao; when empty,
			/// Prever_CFOP fills CFOP_Movimento instead.
			/// </summary>
			public string CFOP_Devolucao { get; internal set; } = string.Empty;
			public string Natureza_Devolucao { get; internal set; } = string.Empty;
			/// <summary>
			/// Predicted by Prever_CFOP; cleared on each prediction run.
			/// </summary>
			public string CFOP_Movimento { get; internal set; } = string.Empty;
			/// <summary>
			/// For example, an empty CFOP_Devolucao and a predicted CFOP_Movimento show the
			/// predicted value.
			/// </summary>
			public string CFOP_Exibido => CFOP_Devolucao != string.Empty ? CFOP_Devolucao : CFOP_Movimento;
			/// <summary>
			/// Kept in the order of the procedure's lot table; _Copiar_Lotes consumes lots in this
			/// order.
			/// </summary>
			public List<Lote_Venda> Lotes { get; } = new List<Lote_Venda>();

			/// <summary>
			/// O que o usuário informou.
			/// </summary>
			public decimal Quantidade_Devolver { get; set; } = 0;
		}

		public class Lote_Venda
		{
			public string Lote { get; internal set; } = string.Empty;
			public decimal Quantidade { get; internal set; } = 0;
		}

		/// <summary>
		/// Receivable of the sale that can take a discount; Em_Aberto is the amount at load time,
		/// while _Abater reloads the title and uses its current net value.
		/// </summary>
		public class Titulo_Aberto
		{
			public string Pkey { get; internal set; } = string.Empty;
			public string Documento { get; internal set; } = string.Empty;
			/// <summary>
			/// MinValue when the column is null, so such titles sort first in _Abater.
			/// </summary>
			public DateTime Vencimento { get; internal set; } = DateTime.MinValue;
			public decimal Em_Aberto { get; internal set; } = 0;
		}

		public class Parametros
		{
			public string Movimento { get; set; } = string.Empty;
			public string Serie { get; set; } = string.Empty;
			/// <summary>
			/// Proporcional multiplies the sale's value by Quantidade_Devolver / Vendida; Copiar
			/// uses a factor of 1.
			/// </summary>
			public eTributo_Valor ST { get; set; } = eTributo_Valor.Proporcional;
			public eTributo_Valor FCP { get; set; } = eTributo_Valor.Proporcional;
			public eTributo_Valor IPI { get; set; } = eTributo_Valor.Proporcional;
			/// <summary>
			/// Nenhum only records the note; _Preparar_Acerto then sets the settlement value to 0.
			/// </summary>
			public eDestino_Valor Destino { get; set; } = eDestino_Valor.Nenhum;

			/// <summary>
			/// Cliente da devolução quando a venda não tem cliente identificado.
			/// </summary>
			public string Cliente { get; set; } = string.Empty;

			/// <summary>
			/// Movimento do título pelo qual os títulos em aberto recebem o valor devolvido.
			/// </summary>
			public string Movimento_Financeiro { get; set; } = string.Empty;

			/// <summary>
			/// When filled, it replaces the suggested mirror supplier through
			/// Definir_Espelho_Acerto; when blank, that call is skipped.
			/// </summary>
			public string Espelho { get; set; } = string.Empty;
			public string Espelho_Nome { get; set; } = string.Empty;
			public string Plano_Contas { get; set; } = string.Empty;
			/// <summary>
			/// Null is allowed unless the voucher policy requires a typed date; a date before today
			/// is rejected.
			/// </summary>
			public DateTime? Vale_Validade { get; set; } = null;
			public string Observacoes { get; set; } = string.Empty;
			public string Observacoes_Internas { get; set; } = string.Empty;
		}

		/// <summary>
		/// Applies to ST, to both FCP and FCP-ST, and to IPI in _Copiar_Tributos.
		/// </summary>
		public enum eTributo_Valor
		{
			/// <summary>
			/// Devolvendo metade, recolhe metade do tributo.
			/// </summary>
			Proporcional = 0,

			/// <summary>
			/// Copia o valor da venda.
			/// </summary>
			Copiar = 1
		}

		/// <summary>
		/// Acerto puts the whole amount in the settlement title; Abatimento discounts open
		/// receivables and leaves the excess in the settlement; Vale_Credito issues a voucher for
		/// the full total with settlement 0.
		/// </summary>
		public enum eDestino_Valor
		{
			Nenhum = 0,
			Acerto = 1,
			Abatimento = 2,
			Vale_Credito = 3
		}

		/// <summary>
		/// O que ficou gravado.
		/// </summary>
		public class Resultado
		{
			public int Nota_ID { get; internal set; } = 0;
			public string Nota_Pkey { get; internal set; } = string.Empty;
			public decimal Total { get; internal set; } = 0;
			/// <summary>
			/// Sum actually discounted; it is lower than Total when the open titles do not cover
			/// the whole return.
			/// </summary>
			public decimal Valor_Abatido { get; internal set; } = 0;
			/// <summary>
			/// Títulos onde o valor caiu, para o aviso ao usuário.
			/// </summary>
			public List<string> Abatimentos { get; internal set; } = new List<string>();
			/// <summary>
			/// Taken from the save result's Titulo_Devolucao.
			/// </summary>
			public string Titulo_Acerto { get; internal set; } = string.Empty;
			public int Vale_ID { get; internal set; } = 0;
			/// <summary>
			/// Taken from the voucher result's Identificador.
			/// </summary>
			public string Vale_Numero { get; internal set; } = string.Empty;
			/// <summary>
			/// Holds the save alerts plus the leftover warning from _Abater.
			/// </summary>
			public List<string> Alertas { get; internal set; } = new List<string>();
		}

		#endregion

		#region propriedade
		/// <summary>
		/// Null until Carregar finishes without error; it is assigned last, so a load that fails
		/// leaves it null.
		/// </summary>
		public Venda Venda_Origem { get; private set; } = null;
		public List<Item_Venda> Itens { get; } = new List<Item_Venda>();
		public List<Titulo_Aberto> Titulos_Abertos { get; } = new List<Titulo_Aberto>();
		/// <summary>
		/// Sum of the loaded Em_Aberto values; _Preparar_Acerto subtracts it from the return total.
		/// </summary>
		public decimal Total_Aberto => Titulos_Abertos.Sum(t => t.Em_Aberto);
		public List<string> Avisos { get; } = new List<string>();
		/// <summary>
		/// Read during Carregar; Conferir checks Exige_Validade_Digitada on it.
		/// </summary>
		public Vale_Credito.Politica Politica_Vale { get; private set; } = null;
		/// <summary>
		/// Holds the last warning of type DEVOLUCAO_ANTERIOR, which is also in Avisos.
		/// </summary>
		public string Aviso_Devolucao_Anterior { get; private set; } = string.Empty;

		/// <summary>
		/// Full invoice of the sale loaded in Carregar; _Copiar_Tributos takes tax codes, rates and
		/// values from its items.
		/// </summary>
		private clsNota_Fiscal_Propria myVenda_Objeto = null;
		#endregion

		#region construtor
		/// <summary>
		/// The constructors only pass the session and connection to the base class, which provides
		/// mySessao and myConexao.
		/// </summary>
		public Devolucao_Venda(clsSessao objSessao) : base(objSessao)
		{
		}

		public Devolucao_Venda(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		public Devolucao_Venda(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}
		#endregion

		#region metodos
		/// <summary>
		/// Busca a venda, o que sobra dela e os títulos em aberto do que cabe abater.
		/// </summary>
		public Exception Carregar(int iVenda_ID)
		{
			try
			{
				// Errors are returned rather than thrown throughout this class; the caller
				// inspects the returned Exception.
				if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
				{
					return new MensagemInformativa_Exception("Não há conexão aberta para carregar a venda.");
				}

				// Resets all loaded state first, so a failed load leaves nothing from a previously
				// loaded sale.
				Venda_Origem = null;
				Itens.Clear();
				Titulos_Abertos.Clear();
				Avisos.Clear();
				Aviso_Devolucao_Anterior = string.Empty;
				myVenda_Objeto = null;

				// The procedure returns five tables read by position: header, items, warnings,
				// open titles and lots.
				CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_Negocios_Devolucao_Venda_Carregar");
				sp.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iVenda_ID);

				myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
				DataSet ds = sp.Retorno_DataSet;

				// No header row means the sale no longer exists.
				if (ds.Tables[0].Rows.Count == 0)
				{
					return new MensagemInformativa_Exception("A venda não foi localizada. Ela pode ter sido excluída por outro usuário.");
				}

				DataRow dr = ds.Tables[0].Rows[0];
				Venda v = new Venda
				{
					ID = Convert.ToInt32(dr["Nota_ID"]),
					Pkey = dr["Nota_Pkey"].ToString().Trim(),
					Numero = dr["Numero"].ToString().Trim(),
					Serie_ID = dr["Serie_ID"].ToString().Trim(),
					Serie = dr["Serie"].ToString().Trim(),
					Modelo = dr["Modelo"].ToString().Trim(),
					Emissao = dr["Emissao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["Emissao"]),
					Filial = dr["Filial"].ToString().Trim(),
					Movimento = dr["Movimento"].ToString().Trim(),
					Movimento_Venda = Convert.ToBoolean(dr["Movimento_Venda"]),
					Situacao = dr["Situacao"].ToString().Trim(),
					Chave_Acesso = dr["Chave_Acesso"].ToString().Trim(),
					Cliente = dr["Cliente"].ToString().Trim(),
					Cliente_Nome = dr["Cliente_Nome"].ToString().Trim(),
					Documento = dr["Documento"].ToString().Trim(),
					Cliente_Identificado = Convert.ToBoolean(dr["Cliente_Identificado"]),
					Cliente_Ativo = Convert.ToBoolean(dr["Cliente_Ativo"]),
					Cliente_Padrao = dr["Cliente_Padrao"].ToString().Trim(),
					Vendedor = dr["Vendedor"].ToString().Trim(),
					Vendedor_Efetivo = dr["Vendedor_Efetivo"].ToString().Trim(),
					Vendedor_Nome = dr["Vendedor_Nome"].ToString().Trim(),
					Vendedor_Ativo = Convert.ToBoolean(dr["Vendedor_Ativo"]),
					Espelho_Sugerido = dr["Espelho_Sugerido"].ToString().Trim(),
					Espelho_Sugerido_Nome = dr["Espelho_Sugerido_Nome"].ToString().Trim(),
					Total = Convert.ToDecimal(dr["Total"])
				};

				// A situation of "6" is treated as cancelled and blocks the return.
				if (v.Situacao == "6")
				{
					return new MensagemInformativa_Exception("A venda " + v.Numero + " está cancelada e não pode ser devolvida.");
				}

				if (!v.Movimento_Venda)
				{
					return new MensagemInformativa_Exception("A nota " + v.Numero + " não tem movimento de venda (" + v.Movimento + ").");
				}

				// Any non-blank text from the procedure blocks the return and is shown to the user
				// as the reason.
				string sImpedimento = dr["Impedimento"].ToString().Trim();

				if (sImpedimento != string.Empty)
				{
					return new MensagemInformativa_Exception("A nota " + v.Numero + " não pode ser devolvida: " + sImpedimento);
				}

				// Loads the complete invoice object; a false result is reported the same way as a
				// missing sale.
				clsNota_Fiscal_Propria objVenda = new clsNota_Fiscal_Propria(mySessao, myConexao) { ID = v.ID };

				if (!objVenda.Carregar())
				{
					return new MensagemInformativa_Exception("A venda não foi localizada. Ela pode ter sido excluída por outro usuário.");
				}

				// a posição do item na venda é o nItem da NF-e de origem
				Dictionary<string, int> dicNItem = new Dictionary<string, int>();

				for (int n = 0; n < objVenda.Itens.Count; n++)
				{
					// For example, the third item of the invoice maps to 3; a repeated Pkey keeps
					// the last position.
					dicNItem[objVenda.Itens[n].Pkey.Trim()] = n + 1;
				}

				foreach (DataRow drItem in ds.Tables[1].Rows)
				{
					string sPkey = drItem["Item_Pkey"].ToString().Trim();

					Itens.Add(new Item_Venda
					{
						Item_Pkey = sPkey,
						Item_ID = Convert.ToInt32(drItem["Item_ID"]),
						nItem = dicNItem.TryGetValue(sPkey, out int iPos) ? iPos : 0,
						Produto = drItem["Produto"].ToString().Trim(),
						Codigo = drItem["Codigo"].ToString().Trim(),
						Descricao = drItem["Descricao"].ToString().Trim(),
						Unidade = drItem["Unidade"].ToString().Trim(),
						Unitario = Convert.ToDecimal(drItem["Unitario"]),
						Total = Convert.ToDecimal(drItem["Total"]),
						Vendida = Convert.ToDecimal(drItem["Vendida"]),
						Devolvida_Nota_Propria = Convert.ToDecimal(drItem["Devolvida_Nota_Propria"]),
						Devolvida_Nota_Cliente = Convert.ToDecimal(drItem["Devolvida_Nota_Cliente"]),
						Saldo = Convert.ToDecimal(drItem["Saldo"]),
						CFOP_Venda = drItem["CFOP_Venda"].ToString().Trim(),
						CFOP_Devolucao = drItem["CFOP_Devolucao"].ToString().Trim(),
						Natureza_Devolucao = drItem["Natureza_Devolucao"].ToString().Trim()
					});
				}

				// Blank warnings are skipped; a DEVOLUCAO_ANTERIOR warning is kept both in Avisos
				// and in Aviso_Devolucao_Anterior.
				foreach (DataRow drAviso in ds.Tables[2].Rows)
				{
					string sAviso = drAviso["Aviso"].ToString().Trim();

					if (sAviso == string.Empty)
					{
						continue;
					}

					Avisos.Add(sAviso);

					if (drAviso["Tipo"].ToString().Trim() == "DEVOLUCAO_ANTERIOR")
					{
						Aviso_Devolucao_Anterior = sAviso;
					}
				}

				// Appended after the procedure's warnings on every successful load.
				Avisos.Add("Se o cliente já devolveu parte desta venda com nota fiscal dele, confira o saldo antes de gerar.");

				if (v.Cliente_Identificado && !v.Cliente_Ativo)
				{
					Avisos.Add("O cliente " + v.Cliente + " " + v.Cliente_Nome + " está inativo no cadastro. A devolução segue para ele, porque é o cliente da venda.");
				}

				if (v.Vendedor != string.Empty && !v.Vendedor_Ativo)
				{
					// Replace collapses the double space left when the code or name is empty, as
					// in "O vendedor X  está" becoming "O vendedor X está".
					Avisos.Add(("O vendedor " + v.Vendedor + " " + v.Vendedor_Nome + " está inativo no cadastro. A devolução segue com ele, porque é o vendedor da venda.").Replace("  ", " "));
				}

				foreach (DataRow drTitulo in ds.Tables[3].Rows)
				{
					Titulos_Abertos.Add(new Titulo_Aberto
					{
						Pkey = drTitulo["Titulo_Pkey"].ToString().Trim(),
						Documento = drTitulo["Documento"].ToString().Trim(),
						Vencimento = drTitulo["Vencimento"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drTitulo["Vencimento"]),
						Em_Aberto = Convert.ToDecimal(drTitulo["Em_Aberto"])
					});
				}

				Vale_Credito objVale = new Vale_Credito(mySessao, myConexao);

				// A policy error is returned while Venda_Origem is still null, so the sale counts
				// as not loaded.
				Exception ex = objVale.Pegar_Politica(out Vale_Credito.Politica objPolitica);

				if (ex != null)
				{
					return ex;
				}

				Politica_Vale = objPolitica;

				foreach (DataRow drLote in ds.Tables[4].Rows)
				{
					// Lots whose item key matches no loaded item are dropped.
					Item_Venda iv = Itens.FirstOrDefault(i => i.Item_Pkey == drLote["Item_Pkey"].ToString().Trim());

					iv?.Lotes.Add(new Lote_Venda
					{
						Lote = drLote["Lote"].ToString().Trim(),
						Quantidade = Convert.ToDecimal(drLote["Quantidade"])
					});
				}

				// Assigned only after every table was read, so the other methods can use
				// Venda_Origem being non-null as the sign of a complete load.
				Venda_Origem = v;
				myVenda_Objeto = objVenda;

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		/// <summary>
		/// Confere a venda e os parâmetros antes de montar a devolução.
		/// </summary>
		public Exception Conferir(Parametros p)
		{
			try
			{
				if (Venda_Origem == null)
				{
					return new MensagemInformativa_Exception("Escolha a venda a devolver.");
				}

				if (p == null)
				{
					return new MensagemInformativa_Exception("Informe os dados da devolução.");
				}

				// All problems are gathered and returned together in one message instead of
				// stopping at the first one.
				List<string> lErros = new List<string>();
				List<Item_Venda> lSelecionados = Itens.Where(i => i.Quantidade_Devolver > 0).ToList();

				if (lSelecionados.Count == 0)
				{
					lErros.Add("Informe a quantidade a devolver em pelo menos um item.");
				}

				// Only items with a quantity above 0 count as selected, so negatives need their
				// own check.
				foreach (Item_Venda iv in Itens.Where(x => x.Quantidade_Devolver < 0))
				{
					lErros.Add("Item " + iv.Codigo + ": a quantidade a devolver não pode ser negativa.");
				}

				// o saldo evita devolver mais do que foi vendido
				foreach (Item_Venda iv in lSelecionados.Where(x => x.Quantidade_Devolver > x.Saldo))
				{
					// For example, Saldo 3 and Quantidade_Devolver 5 give an error; the format
					// shows up to four decimal places.
					lErros.Add(string.Format("Item {0}: a quantidade a devolver ({1:0.####}) passa do saldo devolvível ({2:0.####}).", iv.Codigo, iv.Quantidade_Devolver, iv.Saldo));
				}

				if (string.IsNullOrWhiteSpace(p.Movimento))
				{
					lErros.Add("Escolha o tipo de movimento da devolução.");
				}

				if (string.IsNullOrWhiteSpace(p.Serie))
				{
					lErros.Add("Escolha a série da nota de devolução.");
				}

				// For a sale without an identified client, the chosen client must be present and
				// differ from the sale's client. The else branch runs only when a different,
				// non-blank client was given, and it still rejects the default consumer.
				if (!Venda_Origem.Cliente_Identificado && (string.IsNullOrWhiteSpace(p.Cliente) || string.Equals(p.Cliente.Trim(), Venda_Origem.Cliente, StringComparison.OrdinalIgnoreCase)))
				{
					lErros.Add("A venda não tem cliente identificado. Escolha o cliente da devolução.");
				}
				else if (!Venda_Origem.Cliente_Identificado && string.Equals(p.Cliente.Trim(), Venda_Origem.Cliente_Padrao, StringComparison.OrdinalIgnoreCase))
				{
					lErros.Add("O consumidor padrão não pode receber a devolução. Escolha o cliente identificado da devolução.");
				}

				if (p.Destino == eDestino_Valor.Abatimento)
				{
					// Discounting needs at least one open title and a financial movement to post
					// the discounts with.
					if (Titulos_Abertos.Count == 0)
					{
						lErros.Add("A venda não tem duplicata em aberto para abater. Escolha o acerto ou só a nota.");
					}

					if (string.IsNullOrWhiteSpace(p.Movimento_Financeiro))
					{
						lErros.Add("Escolha o movimento financeiro do abatimento.");
					}
				}

				if (p.Destino == eDestino_Valor.Acerto)
				{
					// For settlement, a typed supplier or a suggested mirror of an identified
					// client is enough.
					bool bEspelhoSugerido = Venda_Origem.Cliente_Identificado && Venda_Origem.Espelho_Sugerido != string.Empty;

					if (string.IsNullOrWhiteSpace(p.Espelho) && !bEspelhoSugerido)
					{
						lErros.Add("O cliente não tem fornecedor ativo com o mesmo CPF ou CNPJ para receber o título de acerto. Escolha o fornecedor pela busca, ou cadastre um com o documento do cliente.");
					}

					if (string.IsNullOrWhiteSpace(p.Plano_Contas))
					{
						lErros.Add("Escolha o plano de contas do título de acerto.");
					}
				}

				if (p.Destino == eDestino_Valor.Vale_Credito)
				{
					// A null policy imposes no date requirement.
					if (Politica_Vale != null && Politica_Vale.Exige_Validade_Digitada && !p.Vale_Validade.HasValue)
					{
						lErros.Add("Informe a validade do vale crédito. A validade padrão ainda não foi definida nos parâmetros do financeiro.");
					}

					// Compares dates only, so today is accepted.
					if (p.Vale_Validade.HasValue && p.Vale_Validade.Value.Date < DateTime.Today)
					{
						lErros.Add("A validade do vale crédito não pode ser anterior a hoje.");
					}
				}

				if (lErros.Count > 0)
				{
					// Joins the errors as a bulleted list under one heading.
					return new MensagemInformativa_Exception("A devolução não pode ser montada:" + Environment.NewLine + Environment.NewLine + "- " + string.Join(Environment.NewLine + "- ", lErros));
				}

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		/// <summary>
		/// Monta o agregador com a nota de devolução, sem gravar nada.
		/// </summary>
		public Exception Montar(Parametros p, out Nota_Fiscal_Propria_Inclusao objInclusao)
		{
			// Stays null on every failure path.
			objInclusao = null;

			try
			{
				// Validation runs again here, so Montar and Gerar never build from unchecked
				// parameters.
				Exception ex = Conferir(p);

				if (ex != null)
				{
					return ex;
				}

				Venda v = Venda_Origem;

				ex = _Novo_Agregador(p, out Nota_Fiscal_Propria_Inclusao objincl);

				if (ex != null)
				{
					return ex;
				}

				objincl.Dados.NFe_Gravado.Finalidade = "4";

				// Observations replace the aggregator's values only when the user typed something.
				if (!string.IsNullOrWhiteSpace(p.Observacoes))
				{
					objincl.Dados.Observacoes = p.Observacoes.Trim();
				}

				if (!string.IsNullOrWhiteSpace(p.Observacoes_Internas))
				{
					objincl.Dados.Observacoes_Internas = p.Observacoes_Internas.Trim();
				}

				// referencia a nota de origem pelo ID
				objincl.Referencias.Clear();
				// The references are cleared first, so the only reference is the source note,
				// given by its own-note ID.
				objincl.Referencias.Add(new Nota_Fiscal_Propria_Inclusao.Referencia
				{
					Grupo = DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Referencias.eGrupo.NFref,
					Nota_Propria_ID = v.ID
				});

				objincl.Devolucao_Venda_ID = v.ID;

				// Fixed settlement text with the sale number, series and issue date in dd/MM/yyyy.
				objincl.Observacao_Acerto_Devolucao = string.Format("DEVOLUÇÃO DA VENDA {0} SÉRIE {1} DE {2:dd/MM/yyyy}, GERADA PELA DEVOLUÇÃO DE VENDA", v.Numero, v.Serie, v.Emissao);

				foreach (Item_Venda iv in Itens.Where(i => i.Quantidade_Devolver > 0))
				{
					// Each selected item goes in with the returned quantity and the sale's unit
					// price.
					Nota_Fiscal_Propria_Inclusao.Item_Nota item = objincl.Adicionar_Item(iv.Produto, iv.Quantidade_Devolver, iv.Unitario);

					item.Origem_Item = iv.Item_Pkey;

					// The item-level reference is set only when the sale has an access key and the
					// item's position was found.
					if (v.Chave_Acesso != string.Empty && iv.nItem > 0)
					{
						item.DFe_Referenciado_Chave = v.Chave_Acesso;
						item.DFe_Referenciado_nItem = iv.nItem.ToString();
					}

					// Taxes are informed before Calcular runs below, so the calculation uses the
					// copied values.
					_Copiar_Tributos(iv, item, p);
					_Copiar_Lotes(iv, item);
				}

				// Calculates before the settlement is prepared, so _Preparar_Acerto reads the
				// aggregator after calculation.
				ex = objincl.Calcular();

				if (ex != null)
				{
					return ex;
				}

				_Preparar_Acerto(objincl, p);

				objInclusao = objincl;

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		/// <summary>
		/// Used by both Montar and Prever_CFOP, so the preview and the real note share the same
		/// branch and header.
		/// </summary>
		private Exception _Novo_Agregador(Parametros p, out Nota_Fiscal_Propria_Inclusao n)
		{
			Venda v = Venda_Origem;

			n = new Nota_Fiscal_Propria_Inclusao(mySessao, myConexao);

			Exception ex = n.Novo(v.Filial);

			if (ex != null)
			{
				return ex;
			}

			// The chosen client replaces the sale's client only when the sale has no identified
			// client and one was given.
			string sCliente = !v.Cliente_Identificado && !string.IsNullOrWhiteSpace(p.Cliente) ? p.Cliente.Trim() : v.Cliente;

			ex = n.Alterar_Cabecalho(c =>
			{
				c.Tipo_Movimento = (p.Movimento ?? string.Empty).Trim();
				c.Serie = (p.Serie ?? string.Empty).Trim();
				c.Destinatario_Tipo = Nota_Fiscal_Propria_Inclusao.eDestinatario_Tipo.Cliente;
				c.Destinatario = sCliente;
				c.Vendedor = v.Vendedor;
				c.Vendedor_Efetivo = v.Vendedor_Efetivo;
			});

			if (ex != null)
			{
				return ex;
			}

			// Always the sale's original client, even when the recipient above is a different one.
			n.Devolucao_Venda_Cliente = v.Cliente;

			return null;
		}

		/// <summary>
		/// Prevê o CFOP dos itens sem CFOP de devolução, calculando um agregador descartável com o movimento escolhido.
		/// </summary>
		public Exception Prever_CFOP(Parametros p)
		{
			try
			{
				foreach (Item_Venda iv in Itens)
				{
					// Clears earlier predictions first, so a change of movement never leaves a
					// stale CFOP behind.
					iv.CFOP_Movimento = string.Empty;
				}

				// Missing data is not an error here; the method simply predicts nothing.
				if (Venda_Origem == null || p == null || string.IsNullOrWhiteSpace(p.Movimento))
				{
					return null;
				}

				List<Item_Venda> lFalta = Itens.Where(i => i.CFOP_Devolucao == string.Empty).ToList();

				if (lFalta.Count == 0)
				{
					return null;
				}

				Exception ex = _Novo_Agregador(p, out Nota_Fiscal_Propria_Inclusao objincl);

				if (ex != null)
				{
					return ex;
				}

				List<KeyValuePair<Item_Venda, Nota_Fiscal_Propria_Inclusao.Item_Nota>> lEnquadrados = new List<KeyValuePair<Item_Venda, Nota_Fiscal_Propria_Inclusao.Item_Nota>>();

				foreach (Item_Venda iv in lFalta)
				{
					// Quantity 1 is enough to classify the item; this aggregator is never saved.
					lEnquadrados.Add(new KeyValuePair<Item_Venda, Nota_Fiscal_Propria_Inclusao.Item_Nota>(iv, objincl.Adicionar_Item(iv.Produto, 1, iv.Unitario)));
				}

				ex = objincl.Calcular();

				if (ex != null)
				{
					return ex;
				}

				foreach (KeyValuePair<Item_Venda, Nota_Fiscal_Propria_Inclusao.Item_Nota> par in lEnquadrados)
				{
					// A null calculation leaves an empty CFOP.
					par.Key.CFOP_Movimento = (par.Value.Calculo?.CFOP ?? string.Empty).Trim();
				}

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		/// <summary>
		/// Spreads the returned quantity over the sale's lots in order. For example, lots A 2 and B
		/// 5 with 4 returned give A 2 and B 2. If the lots add up to less than the quantity, the
		/// rest gets no lot.
		/// </summary>
		private static void _Copiar_Lotes(Item_Venda iv, Nota_Fiscal_Propria_Inclusao.Item_Nota item)
		{
			decimal dRestante = iv.Quantidade_Devolver;

			foreach (Lote_Venda lv in iv.Lotes)
			{
				if (dRestante <= 0)
				{
					break;
				}

				decimal dQuantidade = Math.Min(lv.Quantidade, dRestante);

				item.Lotes.Add(new Nota_Fiscal_Propria_Inclusao.Lote_Item { Lote = lv.Lote, Quantidade = dQuantidade });

				dRestante -= dQuantidade;
			}
		}

		/// <summary>
		/// Copia os tributos do item da venda. ST, FCP e IPI seguem a proporção devolvida ou o valor da venda, conforme os parâmetros.
		/// </summary>
		private void _Copiar_Tributos(Item_Venda iv, Nota_Fiscal_Propria_Inclusao.Item_Nota item, Parametros p)
		{
			// Matches the loaded invoice item by trimmed Pkey; the result is null when Carregar
			// kept no invoice or no item matches.
			clsNota_Fiscal_Propria_Item objVenda = myVenda_Objeto?.Itens.FirstOrDefault(x => x.Pkey.Trim() == iv.Item_Pkey);

			// For example, 4 returned of 10 sold gives 0.4.
			decimal dProporcao = iv.Vendida > 0 ? iv.Quantidade_Devolver / iv.Vendida : 0;

			// The return CFOP is informed even when no source item is found.
			if (iv.CFOP_Devolucao != string.Empty)
			{
				item.Informar_CFOP(iv.CFOP_Devolucao, iv.Natureza_Devolucao);
			}

			// Without a source item, nothing beyond the CFOP is copied.
			if (objVenda == null)
			{
				return;
			}

			// Blank codes are skipped by _Informar_Codigo.
			_Informar_Codigo(item, Calculo_Tributario_Item.eCampo_Informado.CST_Origem, objVenda.CST_ICMS_Origem_ID);

			// o ICMS vai pelo CSOSN quando a venda o tem, senão pelo CST
			if (!string.IsNullOrWhiteSpace(objVenda.CSOSN_ID))
			{
				_Informar_Codigo(item, Calculo_Tributario_Item.eCampo_Informado.CSOSN, objVenda.CSOSN_ID);
			}
			else
			{
				_Informar_Codigo(item, Calculo_Tributario_Item.eCampo_Informado.CST_ICMS, objVenda.CST_ICMS_ID);
			}

			_Informar_Codigo(item, Calculo_Tributario_Item.eCampo_Informado.CST_IPI, objVenda.CST_IPI_ID);
			_Informar_Codigo(item, Calculo_Tributario_Item.eCampo_Informado.CST_PIS, objVenda.CST_PIS_ID);
			_Informar_Codigo(item, Calculo_Tributario_Item.eCampo_Informado.CST_COFINS, objVenda.CST_COFINS_ID);

			// Rates are copied as they are, including zeros.
			item.Informar(Calculo_Tributario_Item.eCampo_Informado.ICMS_Aliquota, objVenda.ICMS_Aliquota);
			item.Informar(Calculo_Tributario_Item.eCampo_Informado.PIS_Aliquota, objVenda.PIS_Aliquota);
			item.Informar(Calculo_Tributario_Item.eCampo_Informado.COFINS_Aliquota, objVenda.COFINS_Aliquota);
			item.Informar(Calculo_Tributario_Item.eCampo_Informado.IPI_Aliquota, objVenda.IPI_Aliquota);

			if (objVenda.IVA != 0)
			{
				item.Informar(Calculo_Tributario_Item.eCampo_Informado.IVA_Aliquota, objVenda.IVA);
			}

			// For example, an ST value of 50 with proportion 0.4 gives 20.00; Copiar keeps 50.00.
			// Base and value use the same factor.
			decimal dProporcaoST = p.ST == eTributo_Valor.Copiar ? 1 : dProporcao;

			if (objVenda.ICMS_ST_Valor != 0 || objVenda.ICMS_ST_BC_Valor != 0)
			{
				item.Informar(Calculo_Tributario_Item.eCampo_Informado.ICMS_ST_Base, _Arredondar(objVenda.ICMS_ST_BC_Valor * dProporcaoST));
				item.Informar(Calculo_Tributario_Item.eCampo_Informado.ICMS_ST_Valor, _Arredondar(objVenda.ICMS_ST_Valor * dProporcaoST));
			}

			// The FCP choice also drives the FCP-ST values below.
			decimal dProporcaoFCP = p.FCP == eTributo_Valor.Copiar ? 1 : dProporcao;

			if (objVenda.ICMS_vFCP != 0 || objVenda.ICMS_vBCFCP != 0)
			{
				item.Informar(Calculo_Tributario_Item.eCampo_Informado.ICMS_vBCFCP, _Arredondar(objVenda.ICMS_vBCFCP * dProporcaoFCP));
				item.Informar(Calculo_Tributario_Item.eCampo_Informado.ICMS_vFCP, _Arredondar(objVenda.ICMS_vFCP * dProporcaoFCP));
			}

			if (objVenda.ICMS_vFCPST != 0 || objVenda.ICMS_vBCFCPST != 0)
			{
				item.Informar(Calculo_Tributario_Item.eCampo_Informado.ICMS_vBCFCPST, _Arredondar(objVenda.ICMS_vBCFCPST * dProporcaoFCP));
				item.Informar(Calculo_Tributario_Item.eCampo_Informado.ICMS_vFCPST, _Arredondar(objVenda.ICMS_vFCPST * dProporcaoFCP));
			}

			if (objVenda.IPI_Valor != 0)
			{
				decimal dProporcaoIPI = p.IPI == eTributo_Valor.Copiar ? 1 : dProporcao;

				// The percentage uses the real proportion, capped at 1, even when Copiar is
				// chosen. For example, 0.4 gives 40.00, while the value follows the IPI choice.
				item.IPI_pDevol = Math.Round(Math.Min(dProporcao, 1) * 100, 2, MidpointRounding.AwayFromZero);
				item.IPI_vIPIDevol = _Arredondar(objVenda.IPI_Valor * dProporcaoIPI);
			}
		}

		private static void _Informar_Codigo(Nota_Fiscal_Propria_Inclusao.Item_Nota item, Calculo_Tributario_Item.eCampo_Informado campo, string sValor)
		{
			if (!string.IsNullOrWhiteSpace(sValor))
			{
				item.Informar(campo, sValor.Trim());
			}
		}

		/// <summary>
		/// Rounds to two decimals with halves away from zero, for example 2.345 becomes 2.35.
		/// </summary>
		private static decimal _Arredondar(decimal d)
		{
			return Math.Round(d, 2, MidpointRounding.AwayFromZero);
		}

		private void _Preparar_Acerto(Nota_Fiscal_Propria_Inclusao n, Parametros p)
		{
			// When the aggregator reports no applicable settlement, the supplier and
			// chart-of-accounts parameters are ignored too.
			if (!n.Acerto_Devolucao.Aplicavel)
			{
				return;
			}

			decimal dTotal = n.Valor_Sugerido_Devolucao;

			if (p.Destino == eDestino_Valor.Acerto)
			{
				// Settlement takes the whole suggested return value.
				n.Acerto_Devolucao.Valor = dTotal;
			}
			else if (p.Destino == eDestino_Valor.Abatimento)
			{
				// o que passa do total em aberto fica no acerto
				n.Acerto_Devolucao.Valor = Math.Max(0, dTotal - Total_Aberto);
			}
			else
			{
				// Covers Nenhum and Vale_Credito.
				n.Acerto_Devolucao.Valor = 0;
			}

			if (!string.IsNullOrWhiteSpace(p.Espelho))
			{
				n.Definir_Espelho_Acerto(p.Espelho, p.Espelho_Nome);
			}

			if (!string.IsNullOrWhiteSpace(p.Plano_Contas))
			{
				n.Acerto_Devolucao.Plano_Contas = p.Plano_Contas.Trim();
			}
		}

		/// <summary>
		/// Grava a nota de devolução e trata o destino do dinheiro, tudo na mesma transação.
		/// </summary>
		public Exception Gerar(Parametros p, string sFonte, out Resultado resultado)
		{
			resultado = null;

			try
			{
				if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
				{
					return new MensagemInformativa_Exception("Não há conexão aberta para gerar a devolução.");
				}

				// Montar runs Conferir and builds everything before any transaction is opened.
				Exception ex = Montar(p, out Nota_Fiscal_Propria_Inclusao objincl);

				if (ex != null)
				{
					return ex;
				}

				Resultado r = new Resultado();
				// Records the depth before beginning, so the rollback loop unwinds only what this
				// method opened, even if the caller already had a transaction.
				int iTransacao = myConexao.Contador_Transacoes;

				try
				{
					myConexao.Transacao_Begin();

					ex = objincl.Salvar(sFonte, out Nota_Fiscal_Propria_Inclusao.Resultado_Gravacao rg);

					if (ex != null)
					{
						// Failures are thrown here so they reach the rollback below.
						throw ex;
					}

					r.Nota_ID = rg.Nota_ID;
					r.Nota_Pkey = rg.Nota_Pkey;
					// Both the discount and the voucher start from the aggregator's suggested
					// value.
					r.Total = objincl.Valor_Sugerido_Devolucao;
					r.Titulo_Acerto = rg.Titulo_Devolucao;
					r.Alertas.AddRange(rg.Alertas);

					if (p.Destino == eDestino_Valor.Abatimento)
					{
						_Abater(p, r);
					}

					if (p.Destino == eDestino_Valor.Vale_Credito)
					{
						// Uses the same client rule as _Novo_Agregador, so the voucher goes to the
						// note's recipient.
						string sCliente = !Venda_Origem.Cliente_Identificado && !string.IsNullOrWhiteSpace(p.Cliente) ? p.Cliente.Trim() : Venda_Origem.Cliente;

						Vale_Credito objVale = new Vale_Credito(mySessao, myConexao);

						ex = objVale.Emitir(new Vale_Credito.Emissao
						{
							Cliente = sCliente,
							Valor = r.Total,
							Origem = Vale_Credito.eOrigem.Devolucao,
							Nota_ID = rg.Nota_ID,
							Validade = p.Vale_Validade,
							Observacao = "Devolução da venda " + Venda_Origem.Numero
						}, sFonte, out Vale_Credito.Resultado_Emissao rv);

						if (ex != null)
						{
							throw ex;
						}

						r.Vale_ID = rv.Vale_ID;
						r.Vale_Numero = rv.Identificador;
					}

					// The save, the discounts and the voucher are committed together or not at
					// all.
					myConexao.Transacao_Commit(false);
				}
				catch
				{
					try
					{
						// Rollback errors are swallowed so the original exception is the one
						// rethrown.
						while (myConexao.Contador_Transacoes > iTransacao)
						{
							myConexao.Transacao_Rollback();
						}
					}
					catch
					{
					}

					throw;
				}

				// Resultado is filled only after a successful commit.
				resultado = r;

				return null;
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		/// <summary>
		/// Baixa nos títulos em aberto, do vencimento mais antigo, até acabar o valor.
		/// </summary>
		private void _Abater(Parametros p, Resultado r)
		{
			// Starts from the full return total.
			decimal dRestante = r.Total;
			// Every discount in this call uses the same server date.
			DateTime dtAgora = myConexao.Pegar_Data_Servidor();
			Venda v = Venda_Origem;

			// Oldest due date first; titles without a due date come before all others.
			foreach (Titulo_Aberto ta in Titulos_Abertos.OrderBy(x => x.Vencimento))
			{
				if (dRestante <= 0)
				{
					break;
				}

				Financeiro.Baixa.Baixa_Titulo_Individual t = new Financeiro.Baixa.Baixa_Titulo_Individual(mySessao, myConexao);

				// Reloads each title to use its current state; any failure is thrown to Gerar's
				// rollback.
				Exception ex = t.Carregar_Titulo(ta.Pkey, eNatureza_Titulo.Receber);

				if (ex != null)
				{
					throw ex;
				}

				// Titles with nothing left to pay are skipped.
				if (t.Valor_Liquido <= 0)
				{
					continue;
				}

				ex = t.Escolher_Movimento(p.Movimento_Financeiro.Trim());

				if (ex != null)
				{
					throw ex;
				}

				// For example, 300 remaining and a title with 120 net gives 120 here and leaves
				// 180 for the next title.
				decimal dValor = Math.Min(dRestante, t.Valor_Liquido);

				t.Valor_Movimentado = dValor;
				t.Data_Movimento = dtAgora;
				t.Observacoes = string.Format("Abatimento pela devolução (nota ID {0}) da venda {1} série {2}", r.Nota_ID, v.Numero, v.Serie);

				ex = t.Movimentar();

				if (ex != null)
				{
					throw ex;
				}

				dRestante -= dValor;
				r.Valor_Abatido += dValor;
				// Each entry has the document and the amount with two decimals, for the message to
				// the user.
				r.Abatimentos.Add(string.Format("{0} {1:N2}", ta.Documento, dValor));
			}

			// Any amount not covered by open titles is reported as an alert.
			if (dRestante > 0)
			{
				r.Alertas.Add(string.Format("Sobraram {0:N2} sem duplicata em aberto para abater. Esse valor foi para o acerto, quando o movimento tem acerto.", dRestante));
			}
		}
		#endregion
	}
}
