/*
 * Records one stock movement by checking a Parametros object, filling it in, and passing it to
 * clsEstoque.Movimentar. Movimentar first checks the required fields, then loads the warehouse,
 * movement type and product and fills in a missing date, hour and cost from the server clock. It
 * then checks the loaded content, such as an inactive product or a future date. Errors come back
 * as return values rather than being thrown. MinValue in an ID, date, quantity or cost means "not
 * informed".
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;

namespace BriveVan.Negocios.Estoque
{
	public class Movimentacao : ClasseBaseConexao
	{
		public Movimentacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		/// <summary>
		/// A quantity of zero passes here, while any negative quantity, such as -1, is rejected. A
		/// Custo of decimal.MinValue is allowed because Carregar_Parametros replaces it with the
		/// average cost, but any other negative cost is rejected.
		/// </summary>
		private Exception Validar_Preenchimento_Parametros(Movimentacao.Parametros parametros)
		{
			if (parametros == null) return new ArgumentNullException();
			else if (parametros.Almoxarifado_ID == int.MinValue) return new ParametroInvalido_Exception("Almoxarifado_ID");
			else if (parametros.Tipo_Movimento_ID == int.MinValue) return new ParametroInvalido_Exception("Tipo_Movimento_ID");
			else if (parametros.Produto_ID.IsNullOrWhiteSpace()) return new ParametroInvalido_Exception("Produto_ID");
			else if (parametros.Quantidade < 0 || parametros.Quantidade == decimal.MinValue) return new ParametroInvalido_Exception("Quantidade");
			else if (parametros.Custo < 0 && parametros.Custo != decimal.MinValue) return new ParametroInvalido_Exception("Custo");

			return null;
		}

		/// <summary>
		/// Must run after Carregar_Parametros, because Produto.Ativo and the filled-in date only
		/// exist once loading is done. Past dates and today are accepted, and only a date after the
		/// server's current day is refused.
		/// </summary>
		private Exception Validar_Conteudo_Parametros(Movimentacao.Parametros parametros)
		{
			if (!parametros.Produto.Ativo) return new MensagemInformativa_Exception("O item [" + parametros.Produto.Codigo + "] - [" + parametros.Produto.Descricao + "] encontra-se inativo e não pode ser movimentado.");
			else
			{
				if (parametros.Data_Movimento != DateTime.MinValue)
				{
					DateTime dtHoje = myConexao.Pegar_Data_Servidor();

					if (parametros.Data_Movimento.Date < dtHoje.Date)
					{
						// ok!
					}
					else if (parametros.Data_Movimento.Date > dtHoje.Date)
					{
						return new MensagemInformativa_Exception(string.Format("A data de movimento [{0}] não pode ser superior à data atual [{1}]. Item [{2}] - [{3}].", parametros.Data_Movimento.Date, dtHoje.Date, parametros.Produto.Codigo, parametros.Produto.Descricao));
					}
				}
			}

			return null;
		}

		private Exception Carregar_Parametros(Movimentacao.Parametros parametros)
		{
			// Each object is loaded only if not already loaded, so a caller can pass in preloaded
			// objects and avoid a query. The connection is attached just for the load.
			if (!parametros.Almoxarifado.Carregado)
			{
				parametros.Almoxarifado.Conexao = myConexao;
				parametros.Almoxarifado.Carregar();
			}

			if (!parametros.Tipo_Movimento.Carregado)
			{
				parametros.Tipo_Movimento.Conexao = myConexao;
				parametros.Tipo_Movimento.Carregar();
			}

			if (!parametros.Produto.Carregado)
			{
				parametros.Produto.Conexao = myConexao;
				parametros.Produto.Carregar_Para_Movimentacao_Estoque();
			}

			DateTime dtAgora = myConexao.Pegar_Data_Servidor();

			if (parametros.Data_Movimento != DateTime.MinValue)
			{
				// For a past date with no hour given, the hour becomes 23:59:59, so the movement
				// falls at the end of that day.
				if (parametros.Data_Movimento.Date < dtAgora.Date)
				{
					// retroativo, último minuto do dia

					if (parametros.Hora_Movimento == DateTime.MinValue)
					{
						parametros.Hora_Movimento = new DateTime(parametros.Data_Movimento.Year, parametros.Data_Movimento.Month, parametros.Data_Movimento.Day, 23, 59, 59);
					}
				}
			}
			else
			{
				// sem data e hora informadas, usar a data atual
				parametros.Data_Movimento = dtAgora;
			}

			// não poderá ser hoje se houver data retroativa na movimentação
			if (parametros.Hora_Movimento == DateTime.MinValue)
			{
				// This hour only applies when no earlier step set one, meaning a movement dated
				// today or with no date at all gets the current server time.
				parametros.Hora_Movimento = dtAgora;
			}

			if (parametros.Custo == decimal.MinValue)
			{
				// For a past date the average cost is taken as of 23:59:59 on that day; otherwise
				// it is taken as of now.
				DateTime dtUltimaMovimentacao = parametros.Data_Movimento != DateTime.MinValue && parametros.Data_Movimento.Date < dtAgora.Date ? DateTime.Parse(parametros.Data_Movimento.Date.ToString("yyyy-MM-dd 23:59:59")) : dtAgora;
				parametros.Almoxarifado.Conexao = myConexao;
				parametros.Custo = parametros.Almoxarifado.Pegar_Custo_Medio(dtUltimaMovimentacao, parametros.Produto);
			}

			// Detaches the connection from the objects so the Parametros instance does not keep
			// holding it once loading is done.
			parametros.Produto.Conexao = null;
			parametros.Almoxarifado.Conexao = null;
			parametros.Tipo_Movimento.Conexao = null;

			return null;
		}

		/// <summary>
		/// kardex_gerado is set to null first, so every early validation return leaves it null.
		/// </summary>
		public Exception Movimentar(Movimentacao.Parametros parametros, out clsKardex kardex_gerado)
		{
			Exception ex = null;
			kardex_gerado = null;

			ex = Validar_Preenchimento_Parametros(parametros);
			if (ex != null) return ex;

			// This order is required: the fields are checked before loading so that loading never
			// works on missing IDs, and loading comes before the content check.
			ex = Carregar_Parametros(parametros);
			if (ex != null) return ex;

			ex = Validar_Conteudo_Parametros(parametros);
			if (ex != null) return ex;

			try
			{
				clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
				objEstoque.Movimentar(parametros.Movimento_de_Cancelamento ,parametros.Data_Hora_Movimento, parametros.Tipo_Movimento, parametros.Almoxarifado, parametros.Produto, (clsEmpenho_Origem)null, parametros.Documento_Origem, parametros.Documento, parametros.Quantidade, parametros.Custo, parametros.Observacoes, parametros.Chave_Transferencia, parametros.Lote, out kardex_gerado);

				return null;
			}
			catch (Exception e) { return e; }
		}

		public class Parametros
		{
			public int Almoxarifado_ID
			{
				get
				{
					if (this.myAlmoxarifado != null) return this.myAlmoxarifado.ID;
					return int.MinValue;
				}
				set
				{
					// Setting an ID replaces the object with a fresh, unloaded instance, so
					// Carregar_Parametros will load it from that ID.
					this.myAlmoxarifado = new clsAlmoxarifado(null);
					this.myAlmoxarifado.ID = value;
				}
			}

			public clsAlmoxarifado Almoxarifado
			{
				get => this.myAlmoxarifado;
				set => this.myAlmoxarifado = value;
			}

			public int Tipo_Movimento_ID
			{
				get
				{
					if (this.myTipo_Movimento != null) return this.myTipo_Movimento.ID;
					return int.MinValue;
				}
				set
				{
					this.myTipo_Movimento = new clsTipo_Movimento(null);
					this.myTipo_Movimento.ID = value;
				}
			}

			public clsTipo_Movimento Tipo_Movimento
			{
				get => this.myTipo_Movimento;
				set => this.myTipo_Movimento = value;
			}

			public string Produto_ID
			{
				get => this.myProduto.Pkey;
				set
				{
					this.myProduto = new clsProduto(null);
					this.myProduto.Pkey = value;
				}
			}

			public clsProduto Produto
			{
				get => this.myProduto;
				set => this.myProduto = value;
			}

			public DateTime Data_Movimento { get; set; } = DateTime.MinValue;

			public DateTime Hora_Movimento { get; set; } = DateTime.MinValue;

			/// <summary>
			/// Joins the date part of Data_Movimento with the time of day of Hora_Movimento. For
			/// example, a past date with a defaulted hour gives 23:59:59 on that date.
			/// </summary>
			public DateTime Data_Hora_Movimento => DateTime.Parse($"{this.Data_Movimento.Date.ToString("yyyy-MM-dd")} {this.Hora_Movimento.TimeOfDay}");

			public decimal Quantidade { get; set; } = decimal.MinValue;

			public decimal Custo { get; set; } = decimal.MinValue;

			public string Documento { get; set; } = string.Empty;

			public string Observacoes { get; set; } = string.Empty;

			public bool Movimento_de_Cancelamento { get; set; } = false;

			public clsLote Lote { get; set; } = null;

			public Guid Chave_Transferencia { get; set; } = Guid.Empty;

			public clsKardex_Origem Documento_Origem { get; set; } = null;

			// Campos privados!

			private clsAlmoxarifado myAlmoxarifado = null;
			private clsTipo_Movimento myTipo_Movimento = null;
			private clsProduto myProduto = null;
		}
	}
}
