/*
 * Holds the data types that carry one own-issued invoice through inclusion: a context filled
 * inside the assembly, per-item input with user-informed tax overrides, references, XML access,
 * the return settlement and the save result. The static Nota_Fiscal_Propria_Motor turns a header
 * and per-item inputs into Calculo_Tributario objects, copies the computed totals into a Totais
 * record and builds the operation-nature text. Each Item_Nota keeps its overrides in one
 * dictionary keyed by field. Its Informar overloads split the fields into numeric and text routes,
 * and the CFOP must go through its own method so that its nature is stored with it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Negocios.Fiscal.Impostos;
using BriveVan.Negocios;
using BriveVan.Negocios.Vendas;

namespace BriveVan.Negocios.Faturamento
	{
	public partial class Nota_Fiscal_Propria_Inclusao : ClasseBaseConexao, IVenda_Duplicatas_Edicao
		{
		#region 🧩 Tipos auxiliares
		public enum eDestinatario_Tipo { Cliente, Fornecedor }
		public enum eCobranca_Modo { Condicao, Manual }

		#region 🧭 Contexto da nota
		public partial class Contexto_Nota
			{
			/// <summary>
			/// Getters are public but setters are internal, so only code in this assembly fills the
			/// context; outside callers can only read it.
			/// </summary>
			public string UF_Filial { get; internal set; } = string.Empty;
			public string Movimento_Codigo { get; internal set; } = string.Empty;
			public string Movimento_Descricao { get; internal set; } = string.Empty;
			public string Movimento_CFOP_Interno { get; internal set; } = string.Empty;
			public string Movimento_CFOP_Interestadual { get; internal set; } = string.Empty;
			public string Movimento_CFOP_Exterior { get; internal set; } = string.Empty;
			public string Movimento_Natureza { get; internal set; } = string.Empty;
			public bool Movimento_Movimenta_Estoque { get; internal set; }
			public bool Movimento_Devolucao_Venda { get; internal set; }
			public bool Movimento_Devolucao_Compra { get; internal set; }
			public bool Movimento_Liberado_Usuario { get; internal set; }
			public bool Destinatario_Existe { get; internal set; }
			public string Destinatario_Nome { get; internal set; } = string.Empty;
			public string Destinatario_Status { get; internal set; } = string.Empty;
			/// <summary>
			/// The recipient's address and document data are internal fields, not properties, so
			/// they are invisible outside the assembly.
			/// </summary>
			internal string Destinatario_UF = string.Empty;
			internal string Destinatario_Pais = string.Empty;
			internal string Destinatario_SUFRAMA = string.Empty;
			internal string Destinatario_Documento_1 = string.Empty;
			internal string Destinatario_Documento_2 = string.Empty;
			internal string Destinatario_Documento_3 = string.Empty;
			internal string Destinatario_Telefone = string.Empty;
			internal string Destinatario_Logradouro = string.Empty;
			internal string Destinatario_Numero = string.Empty;
			internal string Destinatario_Complemento = string.Empty;
			internal string Destinatario_Bairro = string.Empty;
			internal string Destinatario_CEP = string.Empty;
			internal string Destinatario_Cidade = string.Empty;

			/// <summary>
			/// Derived rather than stored: true when either the sales-return flag or the
			/// purchase-return flag is set.
			/// </summary>
			public bool Devolucao { get { return Movimento_Devolucao_Venda || Movimento_Devolucao_Compra; } }
			public bool Movimento_Entrada { get; internal set; }
			public bool Movimento_Permite_Sem_Saldo { get; internal set; }
			public bool Movimento_Bloqueia_Sem_Saldo_Fisico { get; internal set; }
			public bool Almoxarifado_Existe { get; internal set; }
			public int Almoxarifado_ID { get; internal set; }
			public bool Almoxarifado_Terceiros { get; internal set; }
			public bool Almoxarifado_Liberado { get; internal set; }
			public string Almoxarifado_Sugerido { get; internal set; } = string.Empty;
			public string Almoxarifado_Padrao { get; internal set; } = string.Empty;
			public string Almoxarifado_Descricao { get; internal set; } = string.Empty;
			public bool Movimento_Controla_Remessas { get; internal set; }
			public bool Almoxarifado_Remessa_Existe { get; internal set; }
			public bool Almoxarifado_Remessa_Terceiros { get; internal set; }
			public bool Almoxarifado_Remessa_Liberado { get; internal set; }
			public int Almoxarifado_Remessa_ID { get; internal set; }
			public string Almoxarifado_Remessa_Sugerido { get; internal set; } = string.Empty;
			public string Almoxarifado_Remessa_Descricao { get; internal set; } = string.Empty;
			public bool Movimento_Gera_Duplicata { get; internal set; }
			}
		#endregion

		#region 📦 Item da nota (entrada de dados)
		// Lote informado pelo usuário para um item de produto controlado por lote.
		public class Lote_Item
			{
			public decimal Quantidade { get; set; }
			public string Lote { get; set; } = string.Empty;
			}

		// Máscara de distribuição de quantidade entre unidades.
		public class Mascara_Item
			{
			/// <summary>
			/// Both quantities start at 1, so a new mask has equal origin and destination
			/// quantities until changed.
			/// </summary>
			public decimal Qtde_Origem { get; set; } = 1;
			public decimal Qtde_Destino { get; set; } = 1;
			public string Destino { get; set; } = string.Empty;
			}

		//! Item de entrada de dados para montar a nota.
		public class Item_Nota
			{
			/// <summary>
			/// Set only inside the assembly; callers supply the rest of the item but not its
			/// sequence.
			/// </summary>
			public int Sequencia { get; internal set; }
			public string Produto { get; set; } = string.Empty;
			public decimal Quantidade { get; set; }
			public bool Soma_No_Total_NF { get; set; } = true;
			public decimal Unitario { get; set; }
			public decimal IPI_pDevol { get; set; }
			public decimal IPI_vIPIDevol { get; set; }
			/// <summary>
			/// Unlike the neighbouring strings, Descricao and CEST have no initializer and start as
			/// null.
			/// </summary>
			public string Descricao { get; set; }
			public string Descricao_Tecnica { get; set; } = string.Empty;
			public string CEST { get; set; }
			public string InfAdProd_Usuario { get; set; } = string.Empty;

			public string Pedido_Cliente { get; set; } = string.Empty;
			public string Item_Pedido_Cliente { get; set; } = string.Empty;
			public string Numero_FCI { get; set; } = string.Empty;
			public string ICMS_Motivo_Desoneracao { get; set; } = string.Empty;
			public string DFe_Referenciado_Chave { get; set; } = string.Empty;
			public string DFe_Referenciado_nItem { get; set; } = string.Empty;
			public string Origem_Item { get; set; } = string.Empty;
			public string Ordem_Servico_Item { get; set; } = string.Empty;
			public string Ordem_Servico { get; set; } = string.Empty;
			// ST retido anteriormente — vBCSTRet/pST/vICMSSTRet.
			public decimal ICMS_vBCSTRet { get; set; }
			public decimal ICMS_pST { get; set; }
			public decimal ICMS_vICMSSTRet { get; set; }
			/// <summary>
			/// The private setter means only Informar_CFOP, Remover_Informado and
			/// Remover_Informados change it, which keeps it in step with the CFOP entry of
			/// Informados.
			/// </summary>
			public string CFOP_Natureza_Informada { get; private set; } = string.Empty;
			public bool Movimenta_Estoque { get; set; } = true;
			/// <summary>
			/// The get-only lists are created with each item; callers add to the same instances and
			/// cannot replace them.
			/// </summary>
			public System.Collections.Generic.List<Lote_Item> Lotes { get; } = new System.Collections.Generic.List<Lote_Item>();
			public System.Collections.Generic.List<DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Comercio_Exterior.DI> Declaracoes_Importacao { get; } =
				new System.Collections.Generic.List<DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Comercio_Exterior.DI>();
			public System.Collections.Generic.List<DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Comercio_Exterior.Exportacao> Exportacoes { get; } =
				new System.Collections.Generic.List<DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Comercio_Exterior.Exportacao>();
			public int? Lista_Preco { get; set; }
			public decimal Preco_Lista { get; set; }
			public decimal Desconto_Percentual { get; set; }
			public decimal II_Valor_Aduaneiro { get; set; }
			public decimal II_BC_Valor { get; set; }
			public decimal II_Valor_Despesas_Aduaneiras { get; set; }
			public decimal II_Valor_IOF { get; set; }
			public decimal II_Valor { get; set; }
			/// <summary>
			/// No initializer, so an item has no mask (null) until one is assigned.
			/// </summary>
			public Mascara_Item Mascara { get; set; }

			public Calculo_Tributario_Item Calculo { get; internal set; }
			public Calculo_Tributario_Item Sugerido { get; internal set; }

			/// <summary>
			/// Holds the values the user fixed for this item, keyed by field: a boxed decimal for
			/// rate and value fields, a trimmed string for the rest.
			/// </summary>
			readonly Dictionary<Calculo_Tributario_Item.eCampo_Informado, object> myInformados =
				new Dictionary<Calculo_Tributario_Item.eCampo_Informado, object>();
			/// <summary>
			/// Exposes the same dictionary through a read-only interface, so every change made by
			/// Informar or the removal methods shows here at once.
			/// </summary>
			public IReadOnlyDictionary<Calculo_Tributario_Item.eCampo_Informado, object> Informados { get { return myInformados; } }

			/// <summary>
			/// Accepts only fields that Campo_Eh_Decimal reports as numeric and throws
			/// ArgumentException otherwise; informing the same field again overwrites the earlier
			/// value through the indexer.
			/// </summary>
			public void Informar( Calculo_Tributario_Item.eCampo_Informado campo, decimal valor )
				{
				if( !Campo_Eh_Decimal( campo ) )
					throw new ArgumentException( string.Format( "O campo {0} é um código e vai pelo Informar com texto.", campo ) );
				myInformados[campo] = valor;
				}

			/// <summary>
			/// Rejects the CFOP so that it cannot be stored without its nature, and rejects numeric
			/// fields. A null value is stored as an empty string, so the field still counts as
			/// informed.
			/// </summary>
			public void Informar( Calculo_Tributario_Item.eCampo_Informado campo, string valor )
				{
				if( campo == Calculo_Tributario_Item.eCampo_Informado.CFOP )
					throw new ArgumentException( "O CFOP informado vai pelo Informar_CFOP, com a natureza da operação." );
				if( Campo_Eh_Decimal( campo ) )
					throw new ArgumentException( string.Format( "O campo {0} é uma alíquota ou percentual e vai pelo Informar com decimal.", campo ) );
				myInformados[campo] = ( valor ?? string.Empty ).Trim();
				}

			/// <summary>
			/// Does no validation: null becomes an empty string, both values are trimmed, and a
			/// later call replaces both the CFOP entry and the nature.
			/// </summary>
			public void Informar_CFOP( string sCFOP, string sNatureza_Operacao )
				{
				myInformados[Calculo_Tributario_Item.eCampo_Informado.CFOP] = ( sCFOP ?? string.Empty ).Trim();
				CFOP_Natureza_Informada = ( sNatureza_Operacao ?? string.Empty ).Trim();
				}

			/// <summary>
			/// Dictionary.Remove does not throw on an absent key, so removing a field that was
			/// never informed does nothing; for the CFOP the stored nature is cleared too.
			/// </summary>
			public void Remover_Informado( Calculo_Tributario_Item.eCampo_Informado campo )
				{
				myInformados.Remove( campo );
				if( campo == Calculo_Tributario_Item.eCampo_Informado.CFOP )
					CFOP_Natureza_Informada = string.Empty;
				}

			/// <summary>
			/// Clears every override and the CFOP nature together, returning the item to having no
			/// informed fields.
			/// </summary>
			public void Remover_Informados()
				{
				myInformados.Clear();
				CFOP_Natureza_Informada = string.Empty;
				}

			/// <summary>
			/// A field is numeric when Calculo_Tributario_Item.Campo_Eh_Valor says so or when it is
			/// one of the seven listed rate fields; any other field goes by the text overload. For
			/// example, ICMS_Aliquota takes the decimal route, while CFOP returns false here.
			/// </summary>
			internal static bool Campo_Eh_Decimal( Calculo_Tributario_Item.eCampo_Informado campo )
				{
				return Calculo_Tributario_Item.Campo_Eh_Valor( campo )
					|| campo == Calculo_Tributario_Item.eCampo_Informado.ICMS_Aliquota
					|| campo == Calculo_Tributario_Item.eCampo_Informado.ICMS_BaseCalculo_Aliquota
					|| campo == Calculo_Tributario_Item.eCampo_Informado.IVA_Aliquota
					|| campo == Calculo_Tributario_Item.eCampo_Informado.IPI_Aliquota
					|| campo == Calculo_Tributario_Item.eCampo_Informado.ISS_Aliquota
					|| campo == Calculo_Tributario_Item.eCampo_Informado.PIS_Aliquota
					|| campo == Calculo_Tributario_Item.eCampo_Informado.COFINS_Aliquota;
				}
			}

		//! Referência a outro documento fiscal associada à nota própria.
		public class Referencia
			{
			public DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Referencias.eGrupo Grupo { get; set; }
			public string Chave { get; set; } = string.Empty;
			/// <summary>
			/// Nullable ids let a reference without a linked own or third-party note hold null
			/// instead of 0.
			/// </summary>
			public int? Nota_Propria_ID { get; set; }
			public int? Nota_Terceiros_ID { get; set; }
			}

		//! Pessoa com acesso ao XML da nota.
		public class Acesso_XML
			{
			public string Documento { get; set; } = string.Empty;
			public string Nome { get; set; } = string.Empty;
			}

		//! Acerto financeiro de uma nota de devolução.
		public class Acerto_Devolucao_Nota
			{
			/// <summary>
			/// Aplicavel and A_Pagar are set only inside the assembly, while the mirror code,
			/// description, document, due date, value and account plan can be filled by the caller.
			/// </summary>
			public bool Aplicavel { get; internal set; }
			public bool A_Pagar { get; internal set; }
			public string Espelho { get; set; } = string.Empty;
			public string Espelho_Nome { get; internal set; } = string.Empty;
			public string Descricao { get; set; } = string.Empty;
			public string Documento { get; set; } = string.Empty;
			/// <summary>
			/// Defaults to the date on which the object is created, with no time part.
			/// </summary>
			public DateTime Vencimento { get; set; } = DateTime.Today;
			public decimal Valor { get; set; }
			public string Plano_Contas { get; set; } = string.Empty;
			}
		
		//! Tipo e status da ordem de serviço na gravação da nota.
		public class Ordem_Servico_Gravacao_Nota
			{
			public string Tipo { get; set; } = string.Empty;
			public string Status { get; set; } = string.Empty;
			}
		#endregion
		#region 📦 Resultado da gravação
		public class Resultado_Gravacao
			{
			public int Nota_ID { get; internal set; }
			public string Nota_Pkey { get; internal set; } = string.Empty;
			public int Itens_Com_Kardex { get; internal set; }
			public int Itens_Com_Remessa { get; internal set; }
			public int Titulos { get; internal set; }
			public decimal Titulos_Valor { get; internal set; }
			public int Titulos_Quitados { get; internal set; }
			public int OS_Atualizadas { get; internal set; }
			/// <summary>
			/// Starts as an empty list, so callers can add alerts without a null check.
			/// </summary>
			public List<string> Alertas { get; internal set; } = new List<string>();
			// Número do título da devolução.
			public string Titulo_Devolucao { get; internal set; } = string.Empty;
			/// <summary>
			/// Unlike the other counters this starts at -1, so a count that was never set reads
			/// differently from zero.
			/// </summary>
			public int Itens_OS_Empenhados { get; internal set; } = -1;
			}
		#endregion
		#endregion
		}
	// Montagem do cálculo tributário da nota própria.
	internal static class Nota_Fiscal_Propria_Motor
		{
		internal class Cabecalho
			{
			public string Filial = string.Empty, UF_Filial = string.Empty, Tipo_Movimento = string.Empty,
				UF_Destino = string.Empty, SUFRAMA = string.Empty;
			public bool Consumidor_Final, Simples_Nacional, Retem_ISSQN;
			public decimal Frete, Seguro, Despesas, Desconto;
			/// <summary>
			/// Starts at DateTime.MinValue and is passed to Data_Emissao unchanged by Montar.
			/// </summary>
			public DateTime Emissao = DateTime.MinValue;
			public bool IPI_Em_Despesas;
			}

		// Entrada de dados do item
		internal class Entradas_Item
			{
			public string Produto = string.Empty;
			public bool Soma_No_Total_NF = true;
			/// <summary>
			/// ICMS_BaseCalculo_Aliquota defaults to 100 while the other decimals default to 0.
			/// </summary>
			public decimal Quantidade, Unitario, ICMS_Aliquota, ICMS_BaseCalculo_Aliquota = 100, IPI_Aliquota;
			/// <summary>
			/// Nullable so that Montar_Item copies it only when given; otherwise the item keeps
			/// whatever ISS rate it already has.
			/// </summary>
			public decimal? ISS_Aliquota;
			public string CST_Origem = string.Empty, CST_ICMS = string.Empty, CSOSN = string.Empty;
			public decimal IPI_pDevol, IPI_vIPIDevol;
			public string cBenef = string.Empty;
			}

		/// <summary>
		/// Loads the branch, builds the tax calculation for the header, and returns the branch and
		/// a movement-type object through out parameters for the caller to reuse.
		/// </summary>
		internal static Calculo_Tributario Montar(
			clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao, Cabecalho cab,
			out clsFilial objFilial, out clsTipo_Movimento objMoty )
			{
			objFilial = new clsFilial( objSessao, objConexao ) { ID = cab.Filial };
			// The branch must be loaded before the calculation is built, because its city's
			// country name fills Pais_Destino.
			objFilial.Carregar();
			// Only the trimmed key is set; the movement type is not loaded here.
			objMoty = new clsTipo_Movimento( objSessao, objConexao ) { Pkey = (cab.Tipo_Movimento ?? string.Empty).Trim() };
			// A null or blank destination UF falls back to the branch UF as given, otherwise the
			// trimmed value is used: UF_Filial "SP" with UF_Destino "  " gives "SP".
			string sUF_Dest = string.IsNullOrWhiteSpace( cab.UF_Destino ) ? cab.UF_Filial : cab.UF_Destino.Trim();
			var c = new Calculo_Tributario( objSessao, objConexao ) {
				UF_Destino = sUF_Dest,
				Pais_Destino = ( sUF_Dest == "EX" ? "EXTERIOR" : objFilial.Endereco.Cidade.Pais_Nome ),
				Nao_Contribuinte_ICMS = cab.Consumidor_Final,
				Destinatario_SimplesNacional = cab.Simples_Nacional,
				Retem_ISSQN_Fonte = cab.Retem_ISSQN,
				Destinatario_SUFRAMA = cab.SUFRAMA,
				Total_Frete = cab.Frete,
				Total_Desconto = cab.Desconto,
				Total_Despesas_Acessorias = cab.Despesas,
				Total_Seguro = cab.Seguro,
				Data_Emissao = cab.Emissao,
				IPI_Devolucao_Em_Despesas = cab.IPI_Em_Despesas
			};
			return c;
			}

		/// <summary>
		/// Builds the tax calculation item from the input; the product object carries only its
		/// trimmed key. Null text inputs become empty strings before trimming.
		/// </summary>
		internal static Calculo_Tributario_Item Montar_Item( clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao, Entradas_Item e )
			{
			var objProd = new clsProduto( objSessao, objConexao ) { Pkey = (e.Produto ?? string.Empty).Trim() };
			var item = new Calculo_Tributario_Item( objProd, objSessao, objConexao ) {
				Quantidade = e.Quantidade,
				Unitario = e.Unitario,
				Soma_No_Total_NF = e.Soma_No_Total_NF,
				ICMS_Aliquota = e.ICMS_Aliquota,
				ICMS_BaseCalculo_Aliquota = e.ICMS_BaseCalculo_Aliquota,
				IPI_Aliquota = e.IPI_Aliquota,
				CST_Origem = (e.CST_Origem ?? string.Empty).Trim(),
				CST_ICMS = (e.CST_ICMS ?? string.Empty).Trim(),
				CSOSN = (e.CSOSN ?? string.Empty).Trim(),
				IPI_pDevol = e.IPI_pDevol,
				IPI_vIPIDevol = e.IPI_vIPIDevol,
				cBenef = (e.cBenef ?? string.Empty).Trim()
			};
			if( e.ISS_Aliquota.HasValue ) item.ISS_Aliquota = e.ISS_Aliquota.Value;
			return item;
			}

		/// <summary>
		/// A plain field-by-field copy of the calculation's totals with no arithmetic, so the
		/// numbers must already be computed on c.
		/// </summary>
		internal static Nota_Fiscal_Propria_Recalculo.Totais Totais( Calculo_Tributario c )
			{
			return new Nota_Fiscal_Propria_Recalculo.Totais {
				Produtos = c.Total_Produto, Servicos = c.Total_Servico, Base_ICMS = c.Base_ICMS_Valor, ICMS = c.ICMS_Valor,
				Base_ICMS_ST = c.Base_ICMS_ST_Valor, ICMS_ST = c.ICMS_ST_Valor, Base_IPI = c.Base_IPI_Valor, IPI = c.IPI_Valor,
				ISS = c.ISS_Valor, ISS_Retido = c.ISS_Valor_Retido_Fonte, PIS = c.PIS_Valor, COFINS = c.COFINS_Valor,
				Despesas_Acessorias = c.Total_Despesas_Acessorias, Total = c.Total_Nota,
				Total_Liquido_Retencao = c.Total_Nota_Liquido_Retencao
			};
			}

		// Natureza da operação: a do movimento se algum item usa um CFOP dele, seguida das
		// naturezas distintas dos demais itens, separadas por "/".
		internal static string Natureza_Operacao( string[] cfops_moty, string sNatureza_Moty, IEnumerable<Calculo_Tributario_Item> itens )
			{
			// Copied to a list once because the items are scanned twice below.
			var lst = itens.ToList();
			string sNatu = string.Empty;
			// The movement's nature comes first, and only if at least one item's trimmed CFOP is
			// among the movement's CFOPs.
			if( lst.Any( i => cfops_moty.Contains( (i.CFOP ?? string.Empty).Trim() ) ) ) sNatu = sNatureza_Moty;
			// The other items add their distinct, non-empty natures in order of first appearance.
			foreach( string c in lst
				.Where( i => !cfops_moty.Contains( (i.CFOP ?? string.Empty).Trim() ) )
				.Select( i => (i.CFOP_Natureza_Operacao ?? string.Empty).Trim() )
				.Where( s => s != string.Empty )
				.Distinct() )
				{
				// The check is a case-insensitive substring test, so a nature already contained in
				// the text, such as "VENDA" inside "Venda de mercadoria", is not added again.
				if( sNatu.IndexOf( c, StringComparison.OrdinalIgnoreCase ) < 0 ) sNatu += "/" + c;
				}
			// Drops the leading separator left when the movement's nature was not used or was
			// empty. With cfops_moty {"5102"} and items 5102 and 5949 ("Remessa"), the result is
			// "Venda/Remessa"; without the 5102 item, "/Remessa" becomes "Remessa".
			if( sNatu.StartsWith( "/" ) ) sNatu = sNatu.Substring( 1 );
			return sNatu;
			}
		}
	}
