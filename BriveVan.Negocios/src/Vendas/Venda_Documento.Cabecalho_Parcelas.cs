/*
 * Edits the header and the installments (parcelas) of a sales document that is generic over its
 * item type. The setters for freight, insurance, expenses, discount and emission date check their
 * input and write the header. They then mark the document as changed, and the value setters
 * rebuild the installments through _Refazer_Parcelas_Com_Itens and Gerar_Parcelas. Client and
 * branch defaults come from a DataRow, parameters and stored procedures. The installment commands
 * share myPersonalizada_Escolhida, which pins whether the custom condition is in force. Public
 * commands return an Exception instead of throwing, and they open a connection only when none is
 * passed, closing only that one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.SPED;
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Vendas
{
	public abstract partial class Venda_Documento<TItem> : IVenda_Ambientes, IVenda_Duplicatas_Edicao, IVenda_AZ_Comissao where TItem : class
	{
		#region Comandos de cabeçalho
		#region [Cabeçalho] Valores acessórios, desconto e emissão
		/// <summary>
		/// Frete, seguro e despesas acessórias do cabeçalho. Mudar os valores refaz as parcelas do documento.
		/// Em moeda estrangeira esses valores não são aceitos aqui.
		/// </summary>
		public Exception Definir_Valores(decimal dFrete, decimal dSeguro, decimal dDespesas, out List<string> avisos, ConexaoSqlClient objConexao = null)
		{
			// The out list is set before anything can fail, so callers always get a list, even on
			// an early return or a caught exception.
			avisos = new List<string>();

			bool bFechar_Conexao = false;
			try
			{
				// Negatives are rejected before rounding, so a value such as -0.001 fails even if
				// rounding would bring it to zero.
				if (dFrete < decimal.Zero || dSeguro < decimal.Zero || dDespesas < decimal.Zero)
					return new MensagemInformativa_Exception("Frete, seguro e despesas acessórias não podem ser negativos.");

				IVenda_Cabecalho cabecalho = Cabecalho_Venda;
				// Any non-blank foreign currency id rejects the call, and the header stays as it
				// was.
				if (!cabecalho.Moeda_Estrangeira_ID.IsNullOrWhiteSpace())
					return new MensagemInformativa_Exception("No " + Nome_Documento + " em moeda estrangeira, informe frete, seguro e despesas acessórias em moeda.");

				// Rounding comes before the equality check, so an input that rounds to the current
				// values counts as no change.
				dFrete = Venda_Arredondamento.Valor(dFrete);
				dSeguro = Venda_Arredondamento.Valor(dSeguro);
				dDespesas = Venda_Arredondamento.Valor(dDespesas);

				// With nothing changed the method returns before opening a connection, marking the
				// document or touching the installments.
				if (cabecalho.Valor_Frete == dFrete && cabecalho.Valor_Seguro == dSeguro &&
					cabecalho.Valor_Despesas_Acessorias == dDespesas)
					return null;

				// The flag records that this method opened the connection, so the finally block
				// closes only its own connection and never a caller's.
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bFechar_Conexao = true;
				}

				cabecalho.Valor_Frete = dFrete;
				cabecalho.Valor_Seguro = dSeguro;
				cabecalho.Valor_Despesas_Acessorias = dDespesas;
				// The header is written and marked before the rebuild, so if Gerar_Parcelas fails
				// the new values stay and the document is still marked as changed.
				_Marcar_Alterado();

				return _Refazer_Parcelas_Com_Itens(objConexao, avisos);
			}
			catch (Exception objErro)
			{
				return objErro;
			}
			finally
			{
				// A connection passed in by the caller is left open for further use.
				if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}

		/// <summary>
		/// O desconto do cabeçalho, em valor ou em percentual.
		/// </summary>
		public Exception Definir_Desconto_Cabecalho(bool bPercentual, decimal dDesconto, out List<string> avisos, ConexaoSqlClient objConexao = null)
		{
			avisos = new List<string>();

			bool bFechar_Conexao = false;
			try
			{
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bFechar_Conexao = true;
				}

				IVenda_Cabecalho cabecalho = Cabecalho_Venda;
				// Only Desconto_Valor is compared afterwards, so a call in either mode that leaves
				// the amount the same returns without marking or rebuilding.
				decimal dDesconto_Anterior = cabecalho.Desconto_Valor;
				if (bPercentual)
				{
					// The percentage path is handled elsewhere, and its error is returned
					// unchanged.
					Exception objErro = Definir_Desconto_Cabecalho_Percentual(dDesconto, objConexao);
					if (objErro != null)
						return objErro;
				}
				else
				{
					Venda_Arredondamento arredondamento = Venda_Arredondamento.Carregar(objConexao);
					// The items total is the sum of Total_Item(quantity, unit price) under the
					// rounding rules loaded from this connection, not a stored header total.
					decimal dTotal_Itens = Itens_Venda.Select(i => Item_Venda(i)).Sum(i => arredondamento.Total_Item(i.Quantidade, i.Unitario));
					decimal dDesconto_Valor = Venda_Arredondamento.Valor(dDesconto);
					// Zero is allowed, and a positive discount must be strictly below the items
					// total. With items of 100.00, 99.99 passes and 100.00 fails. With an items
					// total of 0, any positive discount fails.
					if (dDesconto_Valor < decimal.Zero || (dDesconto_Valor > decimal.Zero && dDesconto_Valor >= dTotal_Itens))
						return new MensagemInformativa_Exception("O desconto do " + Nome_Documento + " não pode ser negativo nem chegar ao total dos produtos e serviços.");

					cabecalho.Desconto_Valor = dDesconto_Valor;
					// The percentage is derived from the amount and the same total, so both header
					// fields describe the same discount.
					cabecalho.Desconto_Percentual = Venda_Desconto.Percentual_Cabecalho(dDesconto_Valor, dTotal_Itens);
				}
				if (cabecalho.Desconto_Valor == dDesconto_Anterior)
					return null;
				_Marcar_Alterado();

				return _Refazer_Parcelas_Com_Itens(objConexao, avisos);
			}
			catch (Exception objErro)
			{
				return objErro;
			}
			finally
			{
				if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}

		/// <summary>
		/// Data de emissão do documento, quando as configurações permitem mudá-la.
		/// </summary>
		public Exception Definir_Emissao(DateTime dEmissao, ConexaoSqlClient objConexao = null)
		{
			bool bFechar_Conexao = false;
			try
			{
				IVenda_Cabecalho cabecalho = Cabecalho_Venda;
				// The date check comes before opening a connection. Changing the emission date
				// does not rebuild the installments here.
				if (cabecalho.Data_Emissao == dEmissao)
					return null;

				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bFechar_Conexao = true;
				}

				// The block parameter is read only once a real change is known. A value of "1"
				// rejects the change.
				if (_Parametro_Ativo(objConexao, "SELO_SEBU_BLOCK_EMISSAO"))
					return new MensagemInformativa_Exception("As configurações atuais não permitem mudar a data de emissão.");

				cabecalho.Data_Emissao = dEmissao;
				_Marcar_Alterado();

				return null;
			}
			catch (Exception objErro)
			{
				return objErro;
			}
			finally
			{
				if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}
		#endregion
		#region Padrões do cliente e da filial
		/// <summary>
		/// Trava os vendedores 1 e 2 do documento carregado conforme os parâmetros do documento, exceto no cliente consumidor.
		/// </summary>
		protected void _Travar_Vendedores_Gravados(ConexaoSqlClient objConexao)
		{
			// The array has five slots so that positions 1 to 4 index it directly, and slot 0 is
			// unused. It is recreated on each call, so every lock starts off, and for the consumer
			// client all locks stay off.
			myVendedor_Travado = new bool[5];
			if (Cabecalho_Venda.Cliente_ID.Trim() == cntCLIENTE_CONSUMIDOR)
				return;

			// Only positions 1 and 2 can be locked, and each needs both its AUTO and its LOCK
			// parameter set to "1".
			for (int iVendedor = 1; iVendedor <= 2; iVendedor++)
				myVendedor_Travado[iVendedor] = _Parametro_Ativo(objConexao, Prefixo_Parametros_Venda + "_AUTO_VENDEDOR_" + iVendedor) &&
					_Parametro_Ativo(objConexao, Prefixo_Parametros_Venda + "_AUTO_VENDEDOR_" + iVendedor + "_LOCK");
		}

		/// <summary>
		/// Refaz as parcelas ao trocar um valor que as mexe, quando o documento já tem itens, cliente e tipo de movimento.
		/// </summary>
		protected Exception _Refazer_Parcelas_Com_Itens(ConexaoSqlClient objConexao, List<string> avisos)
		{
			// Without items, a client or a movement type there is nothing to rebuild. The method
			// returns null, so the caller's header change still stands.
			if (Itens_Venda.Any() == false)
				return null;

			IVenda_Cabecalho cabecalho = Cabecalho_Venda;
			if (cabecalho.Cliente_ID.IsNullOrWhiteSpace() || cabecalho.Tipo_Movimento_ID.IsNullOrWhiteSpace())
				return null;

			// Warnings from Gerar_Parcelas are appended to the caller's list, not swapped in for
			// it.
			Exception objErro = Gerar_Parcelas(out List<string> lstAvisos, objConexao);
			avisos.AddRange(lstAvisos);

			return objErro;
		}

		/// <summary>
		/// Aplica os padrões do cliente no cabeçalho: condição de pagamento, transportadora, vendedores com o bloqueio,
		/// tipo de movimento e frete padrão.
		/// </summary>
		protected void _Aplicar_Padroes_Cliente(ConexaoSqlClient objConexao, DataRow dr)
		{
			IVenda_Cabecalho cabecalho = Cabecalho_Venda;
			// The client's condition is used when the document asks for it or the AUTO_PAGAMENTO
			// parameter is on.
			if (Condicao_Pagamento_Do_Cliente || _Parametro_Ativo(objConexao, Prefixo_Parametros_Venda + "_AUTO_PAGAMENTO"))
			{
				string sCondicao_ID = dr["cust_tall_fkey"].ToString().Trim();
				// The default condition is a fallback only when Condicao_Pagamento_Do_Cliente is
				// true. With just the parameter on and a blank client field, the header condition
				// stays as it was.
				if (sCondicao_ID == string.Empty && Condicao_Pagamento_Do_Cliente)
					sCondicao_ID = (Condicao_Pagamento_Padrao ?? string.Empty).Trim();
				if (sCondicao_ID != string.Empty)
					cabecalho.Condicao_Pagamento = new clsCondicao_Pagamento(null) { ID = sCondicao_ID };
			}
			if (_Parametro_Ativo(objConexao, Prefixo_Parametros_Venda + "_AUTO_TRANSPORTADORA"))
			{
				string sTransportadora_ID = dr["cust_carr_fkey"].ToString().Trim();
				if (sTransportadora_ID != string.Empty)
					_Aplicar_Transportadora_Do_Cliente(objConexao, sTransportadora_ID);
			}
			// Slot 0 is empty so the field names line up with seller positions 1 to 4.
			string[] lstVendedor_Campo = { string.Empty, "cust_sell_fkey", "cust_sell2_fkey", "cust_sell3_fkey", "cust_sell4_fkey" };
			bool bConsumidor = dr["cust_pkey"].ToString().Trim() == cntCLIENTE_CONSUMIDOR;
			for (int iVendedor = 1; iVendedor <= 4; iVendedor++)
			{
				if (!_Parametro_Ativo(objConexao, Prefixo_Parametros_Venda + "_AUTO_VENDEDOR_" + iVendedor))
					continue;
				// A fixed seller takes precedence over the client's seller 1, and that position is
				// left fully alone.
				if (iVendedor == 1 && (Vendedor_Fixo_ID ?? string.Empty).Trim() != string.Empty)
					continue;

				string sVendedor_ID = dr[lstVendedor_Campo[iVendedor]].ToString().Trim();
				// The lock is cleared before applying, and it can be set again below even when the
				// client has no seller for that position.
				myVendedor_Travado[iVendedor] = false;
				if (sVendedor_ID != string.Empty)
					_Aplicar_Vendedor(objConexao, iVendedor, sVendedor_ID);
				// The same lock rule as _Travar_Vendedores_Gravados applies: only positions 1 and
				// 2, never for the consumer client, and only with the LOCK parameter on.
				if (iVendedor <= 2 && !bConsumidor && _Parametro_Ativo(objConexao, Prefixo_Parametros_Venda + "_AUTO_VENDEDOR_" + iVendedor + "_LOCK"))
					myVendedor_Travado[iVendedor] = true;
			}

			// The client's movement type is applied only if the header's branch offers it.
			// Otherwise the current movement type is kept.
			string sMovimento_ID = dr["cust_moty_fkey"].ToString().Trim();
			if (sMovimento_ID != string.Empty && _Movimento_Oferecido(objConexao, sMovimento_ID))
				cabecalho.Tipo_Movimento = new clsTipo_Movimento(null) { Pkey = sMovimento_ID };
			// A blank or unknown freight code leaves the current freight type, because only a
			// non-null result is assigned.
			clsSPED_Tipo_Frete objFrete_Padrao = _Tipo_Frete_Por_Codigo(objConexao, dr["cust_frete_padrao"].ToString());
			if (objFrete_Padrao != null)
				cabecalho.SPED_Tipo_Frete = objFrete_Padrao;
			// The _AZ_Padroes_Cliente hook runs after all the standard defaults, so it sees the
			// header as set above.
			_AZ_Padroes_Cliente(objConexao, dr);
		}

		private void _Aplicar_Transportadora_Do_Cliente(ConexaoSqlClient objConexao, string sTransportadora_ID)
		{
			clsTransportadora objTransportadora = new clsTransportadora(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = sTransportadora_ID };

			// The header gets a bare ID reference even when loading fails. Only a successful load
			// copies the carrier's data onto the header.
			Cabecalho_Venda.Transportadora = new clsTransportadora(null) { ID = sTransportadora_ID };
			if (objTransportadora.Carregar())
				_Copiar_Transportadora(Cabecalho_Venda, objTransportadora);
		}

		/// <summary>
		/// Aplica os padrões da filial escolhida no cabeçalho: série fiscal e tipo de movimento, este só ficando se a
		/// filial o oferecer.
		/// </summary>
		protected void _Padroes_Filial(ConexaoSqlClient objConexao)
		{
			IVenda_Cabecalho cabecalho = Cabecalho_Venda;
			// dr is null when the procedure returns no rows, and then the fiscal series is
			// cleared.
			DataRow dr = _Padroes_Novo(objConexao, cabecalho.Filial_ID);
			string sSerie_ID = dr == null ? string.Empty : dr["seri_pkey"].ToString().Trim();
			cabecalho.Serie_Fiscal = sSerie_ID == string.Empty ? null : new clsSerie_Fiscal(null) { ID = sSerie_ID };

			DataTable dtTipos = _Tipos_Movimento(objConexao, cabecalho.Filial_ID);
			// The parameter's movement type wins only if the branch offers it. Otherwise the
			// current one stays only while still offered. For example, a current type the new
			// branch lacks, with a blank parameter, leaves the header with no movement type.
			string sMovimento_ID = clsParametro.Pegar(objConexao, Prefixo_Parametros_Venda + "_MOTY_DEFAULT", "").Valor.ToString().Trim();
			if (sMovimento_ID != string.Empty && _Movimento_Na_Lista(dtTipos, sMovimento_ID))
				cabecalho.Tipo_Movimento = new clsTipo_Movimento(null) { Pkey = sMovimento_ID };
			else if (cabecalho.Tipo_Movimento_ID.IsNullOrWhiteSpace() == false && !_Movimento_Na_Lista(dtTipos, cabecalho.Tipo_Movimento_ID))
				cabecalho.Tipo_Movimento = null;

			// Document-specific branch defaults run last, so they can override the series and
			// movement type set above.
			_Padroes_Filial_Documento(objConexao);
		}

		/// <summary>
		/// Tipo de frete padrão, pelo parâmetro do documento.
		/// </summary>
		protected void _Tipo_Frete_Padrao(ConexaoSqlClient objConexao)
		{
			// Unlike the client path, the result is assigned even when null, so a blank or unknown
			// parameter value can clear the freight type.
			Cabecalho_Venda.SPED_Tipo_Frete = _Tipo_Frete_Por_Codigo(objConexao, clsParametro.Pegar(objConexao, Parametro_Tipo_Frete_Padrao, "").Valor.ToString());
		}

		/// <summary>
		/// Coloca um vendedor na posição pedida, já com a alíquota de comissão dele. Sem vendedor, a posição e a comissão ficam vazias.
		/// </summary>
		protected Exception _Aplicar_Vendedor(ConexaoSqlClient objConexao, int iVendedor, string sVendedor_ID)
		{
			IVenda_Cabecalho cabecalho = Cabecalho_Venda;
			clsVendedor objVendedor = null;
			decimal dComissao = default(decimal);
			// An empty ID leaves the seller null and the commission at 0, which clears that
			// position. A seller that fails to load returns a message and leaves the header
			// untouched.
			if (sVendedor_ID != string.Empty)
			{
				objVendedor = new clsVendedor(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = sVendedor_ID };
				if (!objVendedor.Carregar())
					return new MensagemInformativa_Exception("O vendedor " + sVendedor_ID + " não foi encontrado.");
				dComissao = objVendedor.Aliquota_Comissao;
			}
			// Only positions 1 to 4 write to the header. The hook below runs for any position
			// number.
			switch (iVendedor)
			{
				case 1:
					cabecalho.Vendedor_1 = objVendedor;
					cabecalho.Comissao_Aliquota_V1 = dComissao;
					break;
				case 2:
					cabecalho.Vendedor_2 = objVendedor;
					cabecalho.Comissao_Aliquota_V2 = dComissao;
					break;
				case 3:
					cabecalho.Vendedor_3 = objVendedor;
					cabecalho.Comissao_Aliquota_V3 = dComissao;
					break;
				case 4:
					cabecalho.Vendedor_4 = objVendedor;
					cabecalho.Comissao_Aliquota_V4 = dComissao;
					break;
			}

			// The hook gets the position and the rate after the header already holds them.
			_AZ_Vendedor_Aplicado(iVendedor, dComissao);
			return null;
		}

		/// <summary>
		/// Código do vendedor da posição informada.
		/// </summary>
		private string _Vendedor_ID(int iVendedor)
		{
			IVenda_Cabecalho cabecalho = Cabecalho_Venda;
			switch (iVendedor)
			{
				case 1: return cabecalho.Vendedor_1_ID.Trim();
				case 2: return cabecalho.Vendedor_2_ID.Trim();
				case 3: return cabecalho.Vendedor_3_ID.Trim();
				// Any position other than 1, 2 or 3 reads seller 4.
				default: return cabecalho.Vendedor_4_ID.Trim();
			}
		}
		#endregion
		#endregion
		#region Comandos dos documentos: consultas de apoio
		/// <summary>
		/// Parâmetro ligado: valor igual a "1".
		/// </summary>
		protected static bool _Parametro_Ativo(ConexaoSqlClient objConexao, string sParametro) => clsParametro.Pegar(objConexao, sParametro, "").Valor.ToString().Trim() == "1";

		/// <summary>
		/// Dados padrão da filial para documento novo.
		/// </summary>
		private static DataRow _Padroes_Novo(ConexaoSqlClient objConexao, string sFilial_ID)
		{
			// Only the first row of the branch defaults is used. An empty result gives null.
			Stored_Procedure spPar = new Stored_Procedure("sp_Negocios_Orcamento_Padroes_Novo");
			spPar.Adicionar_Parametro("@site", SqlDbType.Char, sFilial_ID.Trim());
			objConexao.Carregar_Stored_Procedure(spPar);

			DataTable dt = spPar.Retorno_DataSet.Tables[0];
			return dt.Rows.Count == 0 ? null : dt.Rows[0];
		}

		/// <summary>
		/// Tipos de movimento que a filial oferece ao documento.
		/// </summary>
		protected DataTable _Tipos_Movimento(ConexaoSqlClient objConexao, string sFilial_ID)
		{
			Stored_Procedure spPar = new Stored_Procedure("sp_Negocios_Orcamento_Tipos_Movimento");
			spPar.Adicionar_Parametro("@site", SqlDbType.Char, sFilial_ID.Trim());
			// The @gera_nota flag is driven by the cntSELLER_SHOW_ALL_MOTY parameter. The other
			// two flags come from the document's own properties.
			spPar.Adicionar_Parametro("@gera_nota", SqlDbType.Bit, _Parametro_Ativo(objConexao, cntSELLER_SHOW_ALL_MOTY));
			spPar.Adicionar_Parametro("@pedido", SqlDbType.Bit, Tipos_Movimento_Pedido);
			spPar.Adicionar_Parametro("@balcao", SqlDbType.Bit, Movimentos_Balcao);
			objConexao.Carregar_Stored_Procedure(spPar);

			return spPar.Retorno_DataSet.Tables[0];
		}

		/// <summary>
		/// Each call queries the database again for the branch's list.
		/// </summary>
		private bool _Movimento_Oferecido(ConexaoSqlClient objConexao, string sTipo_Movimento_ID)
			=> _Movimento_Na_Lista(_Tipos_Movimento(objConexao, Cabecalho_Venda.Filial_ID), sTipo_Movimento_ID);

		/// <summary>
		/// Both sides are trimmed and then compared case-sensitively.
		/// </summary>
		private static bool _Movimento_Na_Lista(DataTable dtTipos, string sTipo_Movimento_ID)
			=> dtTipos.Rows.Cast<DataRow>().Any(r => r["moty_pkey"].ToString().Trim() == sTipo_Movimento_ID.Trim());
		#endregion
		/// <summary>
		/// When overridden to true, switching from one predefined condition to another non-empty
		/// one keeps the existing installments before Gerar_Parcelas runs.
		/// </summary>
		protected virtual bool Troca_Condicao_Mantem_Parcelas => false;

		/// <summary>
		/// An explicit choice always wins. Without one, the method checks the informed flag, then a
		/// blank condition id that still has installments. For example, no choice, no flag, a blank
		/// id and 2 installments give true, while a blank id and 0 installments give false.
		/// </summary>
		protected bool _Personalizada()
		{
			if (myPersonalizada_Escolhida.HasValue)
				return myPersonalizada_Escolhida.Value;

			if (Condicao_Personalizada_Informada)
				return true;

			return Condicao_Pagamento_ID_Venda.IsNullOrWhiteSpace() && _Duplicatas_Edicao().Count > 0;
		}
		#region Comandos de edição das parcelas: a grade, a escolha da condição e as parcelas que a pessoa mexe
		/// <summary>
		/// Monta a grade das duplicatas do documento, com a condição, as parcelas e a diferença para a base.
		/// </summary>
		public Exception Grade_Duplicatas(out Venda_Grade_Duplicatas grade, ConexaoSqlClient objConexao = null)
		{
			// The grid stays null unless every step succeeds.
			grade = null;

			bool bFechar_Conexao = false;
			try
			{
				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bFechar_Conexao = true;
				}

				Exception objErro = Totais(out Venda_Totais totais, objConexao);
				if (objErro != null)
					return objErro;

				// The base for the installments excludes retained ISS. With a total of 1000.00 and
				// 50.00 of retained ISS, the base is 950.00.
				Venda_Grade_Duplicatas gradeLocal = new Venda_Grade_Duplicatas
				{
					Total_Documento = totais.Total,
					Base_Duplicatas = totais.Total - totais.ISS_Retido_Valor,
				};

				string sCondicao_ID = Condicao_Pagamento_ID_Venda.Trim();
				// Custom mode takes precedence, even if a condition id is still stored.
				if (_Personalizada())
				{
					gradeLocal.Personalizada = true;
					gradeLocal.Nome_Personalizada = Nome_Personalizada_Venda.Trim();
					gradeLocal.Condicao = "Personalizada: " + gradeLocal.Nome_Personalizada;
				}
				else if (sCondicao_ID != string.Empty)
				{
					gradeLocal.Condicao_ID = sCondicao_ID;
					clsCondicao_Pagamento objCondicao = new clsCondicao_Pagamento(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = sCondicao_ID };
					objCondicao.Carregar();
					gradeLocal.Condicao = sCondicao_ID + " - " + objCondicao.Nome.Trim();
				}

				// The caches load each payment type and each client at most once per grid. Payment
				// type keys ignore case, and client keys do not.
				Dictionary<string, string> dicCliente = new Dictionary<string, string>();
				Dictionary<string, string> dicTipo_Pagamento = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				foreach (Duplicata_Edicao parcela in _Duplicatas_Edicao().OrderBy(x => x.Ordem))
				{
					string sTipo_Pagamento_Nome = parcela.Tipo_Pagamento_Nome.Trim();
					string sTipo_Pagamento_ID = (parcela.Tipo_Pagamento_ID ?? string.Empty).Trim();
					// A lookup happens only when the installment has no name but has an ID. A
					// failed load shows the ID instead.
					if (sTipo_Pagamento_Nome == string.Empty && sTipo_Pagamento_ID != string.Empty &&
						!dicTipo_Pagamento.TryGetValue(sTipo_Pagamento_ID, out sTipo_Pagamento_Nome))
					{
						clsTipo_Pagamento objTipo_Pagamento = new clsTipo_Pagamento(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = sTipo_Pagamento_ID };
						sTipo_Pagamento_Nome = objTipo_Pagamento.Carregar() ? objTipo_Pagamento.Nome.Trim() : sTipo_Pagamento_ID;
						dicTipo_Pagamento[sTipo_Pagamento_ID] = sTipo_Pagamento_Nome;
					}

					string sCliente_Nome = string.Empty;
					string sCliente_ID = (parcela.Cliente_Devedor_ID ?? string.Empty).Trim();
					if (sCliente_ID != string.Empty && !dicCliente.TryGetValue(sCliente_ID, out sCliente_Nome))
					{
						clsCliente objCliente = new clsCliente(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = sCliente_ID };
						sCliente_Nome = objCliente.Carregar() ? objCliente.Razao_Social : sCliente_ID;
						dicCliente[sCliente_ID] = sCliente_Nome;
					}

					// Parcela numbers are 1 to n in Ordem order, not the Ordem values themselves.
					// A Tipo_Dias of 2 shows "Úteis", and any other value shows "Corridos".
					gradeLocal.Parcelas.Add(new Venda_Grade_Duplicata
					{
						Parcela = gradeLocal.Parcelas.Count + 1,
						Dias = parcela.Dias,
						Contagem = parcela.Tipo_Dias == 2 ? "Úteis" : "Corridos",
						Vencimento = parcela.Data_Prevista,
						Valor = parcela.Valor_Previsto,
						Percentual = parcela.Percentual,
						Tipo_Pagamento = sTipo_Pagamento_Nome,
						Cliente_Devedor = sCliente_Nome,
					});
				}
				gradeLocal.Soma_Parcelas = gradeLocal.Parcelas.Sum(p => p.Valor);
				// A positive difference means the installments fall short of the base. With a base
				// of 950.00 and installments of 900.00, Diferenca is 50.00.
				gradeLocal.Diferenca = gradeLocal.Base_Duplicatas - gradeLocal.Soma_Parcelas;

				grade = gradeLocal;
				return null;
			}
			catch (Exception objErro)
			{
				return objErro;
			}
			finally
			{
				if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}

		/// <summary>
		/// Gera de novo as parcelas segundo a condição atual.
		/// </summary>
		public Exception Refazer_Parcelas(out List<string> avisos, ConexaoSqlClient objConexao = null)
		{
			return Gerar_Parcelas(out avisos, objConexao);
		}

		/// <summary>
		/// Define a condição de pagamento pré-definida e já lança as parcelas dela. Condição nova derruba as
		/// parcelas antigas e o nome da condição personalizada.
		/// </summary>
		public Exception Definir_Condicao_Pagamento(string sCondicao_ID, out List<string> avisos, ConexaoSqlClient objConexao = null)
		{
			avisos = new List<string>();

			// A null id is treated as an empty one, which clears the condition.
			string sCondicao_Nova = (sCondicao_ID ?? string.Empty).Trim();
			// Picking the current predefined condition again, ignoring case, changes nothing. When
			// in custom mode, the call always goes through.
			if (!_Personalizada() && string.Equals(Condicao_Pagamento_ID_Venda.Trim(), sCondicao_Nova, StringComparison.OrdinalIgnoreCase))
				return null;

			// Installments are kept only when the override allows it, the old condition was
			// predefined and the new one is not empty.
			bool bMantem_Parcelas = Troca_Condicao_Mantem_Parcelas && !_Personalizada() && sCondicao_Nova != string.Empty;

			// Pinning false makes _Personalizada return false from here on, whatever installments
			// remain.
			myPersonalizada_Escolhida = false;
			_Definir_Condicao_Pagamento_Venda(sCondicao_Nova);
			Nome_Personalizada_Venda = string.Empty;
			if (!bMantem_Parcelas)
				_Apagar_Parcelas();
			_Marcar_Alterado();

			// An empty id clears the condition and leaves no installments to generate.
			if (sCondicao_Nova == string.Empty)
				return null;

			return Gerar_Parcelas(out avisos, objConexao);
		}

		/// <summary>
		/// Entra na condição personalizada. Se já estava nela, só marca a escolha; senão limpa a condição e as parcelas.
		/// </summary>
		public void Escolher_Condicao_Personalizada()
		{
			// If custom mode is already in effect, only the choice is pinned, and the existing
			// installments and condition stay.
			if (_Personalizada())
			{
				myPersonalizada_Escolhida = true;
				return;
			}

			myPersonalizada_Escolhida = true;
			_Definir_Condicao_Pagamento_Venda(string.Empty);
			_Apagar_Parcelas();
			_Marcar_Alterado();
		}

		/// <summary>
		/// Nome da condição personalizada.
		/// </summary>
		public void Definir_Nome_Personalizada(string sNome)
		{
			string sNome_Personalizada = (sNome ?? string.Empty).Trim();
			// The comparison is ordinal and case-sensitive, so a change of letter case alone
			// counts as a change.
			if (string.Equals(Nome_Personalizada_Venda.Trim(), sNome_Personalizada, StringComparison.Ordinal))
				return;

			Nome_Personalizada_Venda = sNome_Personalizada;
			_Marcar_Alterado();
		}

		/// <summary>
		/// Saldo pendente de lançamento: a base das parcelas menos o valor das parcelas já lançadas.
		/// </summary>
		public Exception Saldo_Parcelas(out decimal dSaldo, ConexaoSqlClient objConexao = null)
		{
			// The balance stays 0 when the calculation fails.
			dSaldo = default(decimal);
			Exception objErro = Calcular(out Venda_Calculo calculo, objConexao);
			if (objErro != null)
				return objErro;

			// The balance is based on the rounded Total_Liquido_Retencao from Calcular. Existing
			// installments are subtracted as they stand.
			decimal dBase = Venda_Arredondamento.Valor(calculo.Total_Liquido_Retencao);
			dSaldo = dBase - _Duplicatas_Edicao().Sum(d => d.Valor_Previsto);
			return null;
		}

		/// <summary>
		/// Adiciona uma parcela com os dias e o valor informados: só na personalizada e dentro do que falta de lançamento.
		/// O valor é arredondado a duas casas antes de comparar com o saldo.
		/// </summary>
		public Exception Adicionar_Parcela(int iDias, decimal dValor, ConexaoSqlClient objConexao = null)
		{
			bool bFechar_Conexao = false;
			try
			{
				// These checks run before any connection is opened.
				if (!_Personalizada())
					return new MensagemInformativa_Exception("Escolha a condição personalizada para lançar as parcelas.");
				if (iDias < 0)
					return new MensagemInformativa_Exception("O número de dias não pode ser negativo.");

				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bFechar_Conexao = true;
				}

				Exception objErro = Calcular(out Venda_Calculo calculo, objConexao);
				if (objErro != null)
					return objErro;

				List<Duplicata_Edicao> lstParcelas = _Duplicatas_Edicao();
				decimal dBase = Venda_Arredondamento.Valor(calculo.Total_Liquido_Retencao);
				decimal dSaldo = dBase - lstParcelas.Sum(d => d.Valor_Previsto);
				// The value is rounded to two places, away from zero, so 10.005 becomes 10.01.
				// With a base of 500.00 and 300.00 already entered, the balance is 200.00, and
				// 250.00 is rejected.
				dValor = Math.Round(dValor, 2, MidpointRounding.AwayFromZero);
				if (dValor > dSaldo)
					return new MensagemInformativa_Exception(
						$"O valor informado para a parcela é superior ao saldo pendente de lançamento, que é de {dSaldo:C2}.");
				// The balance check runs first, so a zero or negative value that is also over the
				// balance gets the balance message.
				if (dValor <= decimal.Zero)
					return new MensagemInformativa_Exception("O valor da parcela precisa ser maior que zero.");

				// The condition id is kept blank, which keeps the document in custom mode.
				_Definir_Condicao_Pagamento_Venda(string.Empty);
				_Adicionar_Duplicata_Venda(new Parcela_Documento
				{
					Ordem = lstParcelas.Select(d => d.Ordem).DefaultIfEmpty(0).Max() + 1,
					Dias = iDias,
					Percentual = dBase == decimal.Zero ? decimal.Zero : Math.Round(dValor / dBase * 100m, 6, MidpointRounding.AwayFromZero),
					Valor_Previsto = dValor,
					Tipo_Dias = 1,
				});
				_Marcar_Alterado();

				List<clsRestricoes_Item> lstRestricoes = new List<clsRestricoes_Item>();
				// The new installment is already stored and marked when the restrictions are
				// checked. Their descriptions are joined into the returned message, and the
				// warnings list is discarded.
				_Aplicar_Parcelas(objConexao, calculo, lstRestricoes, new List<string>());
				if (lstRestricoes.Count > 0)
					return new MensagemInformativa_Exception(string.Join(Environment.NewLine, lstRestricoes.Select(r => r.Descricao)));

				return null;
			}
			catch (Exception objErro)
			{
				return objErro;
			}
			finally
			{
				if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}

		/// <summary>
		/// Remove a parcela, só na condição personalizada.
		/// </summary>
		public Exception Remover_Parcela(int iParcela)
		{
			// Installments of a predefined condition come from the condition itself and cannot be
			// removed one by one.
			if (!_Personalizada())
				return new MensagemInformativa_Exception("Na condição pré-definida as parcelas saem da condição. Escolha a condição personalizada para mudar as parcelas.");

			Duplicata_Edicao parcela = _Parcela(iParcela);
			if (parcela == null)
				return new MensagemInformativa_Exception("Selecione a parcela.");

			// Pinning custom mode keeps it in force after the last installment goes, because the
			// derived rule in _Personalizada needs at least one installment.
			myPersonalizada_Escolhida = true;
			parcela.Remover();
			_Marcar_Alterado();

			return null;
		}

		/// <summary>
		/// Apaga as parcelas para refazer tudo do zero, na condição que estiver.
		/// </summary>
		public void Reiniciar_Parcelas()
		{
			// With no installments, nothing is reset and the document is not marked as changed.
			if (_Duplicatas_Edicao().Count == 0)
				return;

			// The current mode is captured before deleting, since deleting every installment could
			// flip the derived result.
			myPersonalizada_Escolhida = _Personalizada();
			_Apagar_Parcelas();
			_Marcar_Alterado();
		}

		/// <summary>
		/// Tipos de pagamento aceitos para a parcela, pelo cliente e pelos dias dela.
		/// </summary>
		public Exception Tipos_Pagamento(int iParcela, out DataTable dtTipos, ConexaoSqlClient objConexao = null)
		{
			dtTipos = null;

			bool bFechar_Conexao = false;
			try
			{
				// The installment is looked up before any connection opens, so a wrong number
				// costs no database access.
				Duplicata_Edicao parcela = _Parcela(iParcela);
				if (parcela == null)
					return new MensagemInformativa_Exception("Selecione a parcela.");

				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bFechar_Conexao = true;
				}

				// The procedure filters payment types by the header's client and the installment's
				// day count.
				Stored_Procedure spPar = new Stored_Procedure("sp_Negocios_Venda_Tipos_Pagamento_Parcela");
				spPar.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, Cabecalho_Venda.Cliente_ID.Trim());
				spPar.Adicionar_Parametro("@dias", SqlDbType.Int, parcela.Dias);
				objConexao.Carregar_Stored_Procedure(spPar);

				dtTipos = spPar.Retorno_DataSet.Tables[0];
				return null;
			}
			catch (Exception objErro)
			{
				return objErro;
			}
			finally
			{
				if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}
		#endregion
	}
}
