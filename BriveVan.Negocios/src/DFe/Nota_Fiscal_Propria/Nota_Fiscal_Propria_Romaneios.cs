/*
 * Links production-order romaneios to invoices. An exit romaneio is attached to an own outgoing
 * invoice, and its allocated components leave stock as Kardex movements. An entry romaneio on an
 * own or third-party return invoice brings typed quantities back into stock. Each link can also be
 * reversed with cancelling movements. Every public entry point runs its work through _Executar on
 * a fresh connection, and the writing ones run inside a transaction; failures come back as
 * returned Exception objects. Inside that step the invoice and the optional romaneio are loaded
 * into a Carga, which every helper after that reads. Exit writes and entry writes follow the same
 * order: validate, post each Kardex, record it in the database, then adjust the order's empenho
 * (exits only) and register an event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Negocios.Estoque;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
	public static class Nota_Fiscal_Propria_Romaneios
	{
		//tipo da programação, 3 = romaneio
		private const Int32 cntTipo_Romaneio = 3;

		/// <summary>
		/// Read-only: gets what the link screen needs for an own invoice, which is its direction,
		/// the retroactive lock and the suggested date. Only table 0 of the loading procedure is
		/// read. objInfo is assigned from the captured local after _Executar returns, so it stays
		/// null whenever the situation check or the load fails.
		/// </summary>
		public static Exception Preparar_Vinculo(Nota_Fiscal_Propria objNota, out Vinculo_Info objInfo)
		{
			objInfo = null;
			Exception objExcessao = _Conferir_Situacao(objNota);
			if (objExcessao != null)
				return objExcessao;

			Vinculo_Info objCarga_Info = null;
			// objCarga_Info is a captured local because C# does not allow an out parameter inside
			// a lambda; it is copied to objInfo once the step has finished.
			objExcessao = _Executar(false, objConexao =>
			{
				Stored_Procedure objStore = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Romaneio_Carregar");
				objStore.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID);
				objStore.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Empty);
				objConexao.Carregar_Stored_Procedure(objStore, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
				if (objStore.Retorno_DataSet.Tables[0].Rows.Count == 0)
					return new MensagemInformativa_Exception("A nota não foi localizada. Ela pode ter sido excluída por outro usuário.");

				DataRow drNota = objStore.Retorno_DataSet.Tables[0].Rows[0];
				// A null Data_Sugerida becomes DateTime.MinValue, the same value Vinculo_Info
				// starts with, so MinValue is how the caller sees that no date was suggested.
				objCarga_Info = new Vinculo_Info
				{
					Saida = Convert.ToBoolean(drNota["Saida"]),
					Trava_Retroativo = _Trava_Retroativo(objConexao),
					Data_Sugerida = drNota["Data_Sugerida"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drNota["Data_Sugerida"]),
				};
				return null;
			});
			objInfo = objCarga_Info;
			return objExcessao;
		}

		/// <summary>
		/// Read-only pre-check before an exit link. For each component with a positive allocated
		/// balance, it compares the physical stock of the program's storeroom at the reference date
		/// with the quantity that would leave. Each shortage becomes one message in lstFaltas, and
		/// the method still returns null when shortages exist.
		/// </summary>
		public static Exception Conferir_Saldo_Saida(Nota_Fiscal_Propria objNota, String sProm_Pkey, Nullable<DateTime> dData, out List<String> lstFaltas)
		{
			List<String> lstCarga = new List<String>();
			// The out parameter gets the list before the lambda runs, because the lambda cannot
			// write to it; the lambda adds to lstCarga, which is the same instance.
			lstFaltas = lstCarga;
			return _Executar(false, objConexao =>
			{
				Carga objRomaneio;
				Exception objExcessao = _Carregar(objConexao, objNota, sProm_Pkey, out objRomaneio);
				if (objExcessao != null)
					return objExcessao;

				// When the program allows negative stock, no balance is read at all and lstFaltas
				// stays empty.
				if (Convert.ToBoolean(objRomaneio.Programacao["Permite_Negativo"]))
					return null;

				// This is the server date when dData is null or MinValue; otherwise dData is used
				// as given.
				DateTime dtData = _Data_Referencia(objConexao, dData);
				clsAlmoxarifado objAlmx = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = objRomaneio.Programacao["Almx_Pkey"].ToString() };
				foreach (DataRow drComp in objRomaneio.Componentes.Rows)
				{
					Decimal decQtde = Convert.ToDecimal(drComp["Saldo_Alocado"]);
					if (decQtde <= 0)
						continue;

					Decimal decSaldo;
					// The returned value is the one compared. Example: Saldo_Alocado 10 against a
					// returned 7 gives 7 - 10 = -3 < 0, so one message is added. A component with
					// Saldo_Alocado 0 was skipped above and never queried.
					Decimal decSaldo_Atual = objAlmx.Pegar_Saldo_Retroativo(dtData, new clsProduto { Pkey = drComp["prhy_prod_fkey"].ToString() }, out decSaldo);
					if (decSaldo_Atual - decQtde < 0)
						lstCarga.Add(String.Format("O item [{0}]-[{1}] baixa {2:#,###,##0.00####} e tem {3:#,###,##0.00####} de saldo físico na data.", drComp["Codigo"], drComp["Descricao"], decQtde, decSaldo_Atual));
				}
				return null;
			});
		}

		/// <summary>Vincula um romaneio de embarque de OP a uma nota de saída: põe os componentes em Kardex de saída e carimba a nota no romaneio.</summary>
		public static Exception Vincular_Saida(Nota_Fiscal_Propria objNota, String sProm_Pkey, Nullable<DateTime> dData, String sFonte, out Int32 iComponentes)
		{
			// Cleared first so a failed situation check returns with zero components.
			iComponentes = 0;
			Exception objExcessao = _Conferir_Situacao(objNota);
			if (objExcessao != null)
				return objExcessao;

			Int32 iBaixados = 0;
			String sUsuario = _Usuario();
			// Inside the transaction, the Kardex movements, the item records, the link, the
			// empenho adjustment and the event commit together. Any exception returned or thrown
			// by the step rolls all of them back.
			objExcessao = _Executar(true, objConexao =>
			{
				Carga objRomaneio;
				Exception objErro = _Carregar(objConexao, objNota, sProm_Pkey, out objRomaneio);
				if (objErro != null)
					return objErro;

				if (!objRomaneio.Saida)
					return new MensagemInformativa_Exception("A nota não é de saída: o romaneio de embarque de OP só se vincula a nota de saída.");
				// An invoice key already on the program, or an end date, means the romaneio was
				// linked or finished earlier, so it is refused instead of posting its components a
				// second time.
				if (objRomaneio.Programacao["prom_romaneio_fiou_fkey"] != DBNull.Value || objRomaneio.Programacao["prom_end__date"] != DBNull.Value)
					return new MensagemInformativa_Exception("O romaneio já foi concluído ou vinculado a uma nota. Atualize a lista.");
				if (Convert.ToBoolean(objRomaneio.Programacao["Cancelado"]))
					return new MensagemInformativa_Exception("O romaneio está cancelado.");

				// Only components with positive Saldo_Alocado are posted. When none remain,
				// nothing is written.
				List<DataRow> lstComponentes = objRomaneio.Componentes.Rows.Cast<DataRow>().Where(x => Convert.ToDecimal(x["Saldo_Alocado"]) > 0).ToList();
				if (lstComponentes.Count == 0)
					return new MensagemInformativa_Exception("O romaneio não tem componente a baixar.");

				Boolean bTrava = _Trava_Retroativo(objConexao);
				// With the lock on, average cost is read at the server's current time and dData is
				// ignored. With it off, cost uses dData, or server time when dData is missing. The
				// same flag makes _Definir_Data leave the movement date as MinValue.
				DateTime dtData = bTrava ? objConexao.Pegar_Data_Servidor() : _Data_Referencia(objConexao, dData);
				clsAlmoxarifado objAlmx = new clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = objRomaneio.Programacao["Almx_Pkey"].ToString() };
				// Built once and shared by every movement of this link. Its timestamp is the
				// server time, not dtData.
				String sObservacoes = String.Format("ROMANEIO: {0} [Baixa por vinculação da nota fiscal {1} ao romaneio de embarque da OP {2}, por {3} em {4:dd/MM/yyyy HH:mm}]", objRomaneio.Sequencia, objRomaneio.Nota_Numero, objRomaneio.OP_Numero, sUsuario, objConexao.Pegar_Data_Servidor());

				foreach (DataRow drComp in lstComponentes)
				{
					clsProduto objProd = new clsProduto { Pkey = drComp["prhy_prod_fkey"].ToString() };
					// The average cost is read at dtData. It goes both to the Kardex movement and
					// to the item record at @prhy_custo.
					Decimal decCusto = objAlmx.Pegar_Custo_Medio(dtData, objProd);
					Decimal decQtde = Convert.ToDecimal(drComp["Saldo_Alocado"]);

					Movimentacao.Parametros objMovimento = new Movimentacao.Parametros();
					objMovimento.Produto_ID = objProd.Pkey;
					// Storeroom and exit movement type come from the program row, not from the
					// invoice, so every component leaves through the OP's configured exit type.
					objMovimento.Almoxarifado = new clsAlmoxarifado { ID = Convert.ToInt32(objRomaneio.Programacao["Almx_ID"]), Pkey = objAlmx.Pkey };
					objMovimento.Tipo_Movimento = new clsTipo_Movimento { ID = Convert.ToInt32(objRomaneio.Programacao["Saida_Moty_ID"]), Pkey = objRomaneio.Programacao["Saida_Moty_Pkey"].ToString() };
					_Definir_Data(objMovimento, bTrava, dData);
					objMovimento.Quantidade = decQtde;
					objMovimento.Custo = decCusto;
					objMovimento.Documento = objRomaneio.Sequencia;
					objMovimento.Observacoes = sObservacoes;
					objMovimento.Documento_Origem = _Origem_Nota(objConexao, objRomaneio.Nota_Pkey);

					clsKardex objKard;
					Exception objExcessao_Mov = new Movimentacao(GlobalUtil.Sessao.Sessao_Atual, objConexao).Movimentar(objMovimento, out objKard);
					if (objExcessao_Mov != null)
						return objExcessao_Mov;
					// A movement that returns no Kardex ID means the type does not post stock. The
					// whole link is refused, and because the exception is returned inside the
					// transaction, movements already posted for earlier components are undone.
					if (objKard == null || String.IsNullOrWhiteSpace(objKard.ID))
						return new MensagemInformativa_Exception("O tipo de movimento de saída da OP " + objRomaneio.OP_Numero + " não movimenta estoque: o romaneio não pode ser baixado.");

					// Stamps the program item with its Kardex ID, the full allocated quantity as
					// used, zero deviation and the cost. _Estornar_Saida later reads
					// prhy_baixa_kard_fkey and kard_qtde from these components to know what to
					// cancel.
					Stored_Procedure objStore_Item = new Stored_Procedure("sp_Negocios_Ordem_Producao_Programacao_Registrar_Baixa_Item");
					objStore_Item.Adicionar_Parametro("@prhy_id", SqlDbType.Int, Convert.ToInt32(drComp["prhy_id"]));
					objStore_Item.Adicionar_Parametro("@prhy_baixa_kard_fkey", SqlDbType.Int, Convert.ToInt32(objKard.ID));
					objStore_Item.Adicionar_Parametro("@prhy_saldo_utilizado", SqlDbType.Decimal, decQtde);
					objStore_Item.Adicionar_Parametro("@prhy_saldo_desvio", SqlDbType.Decimal, Decimal.Zero);
					objStore_Item.Adicionar_Parametro("@prhy_custo", SqlDbType.Decimal, decCusto);
					objConexao.Executar_Stored_Procedure(objStore_Item);
					iBaixados++;
				}

				// The link is written after all the movements. If Vinculou comes back 0, meaning
				// another session got there first, the returned error rolls back every movement
				// above, as the message says.
				Stored_Procedure objStore = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Romaneio_Saida_Vincular");
				objStore.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sProm_Pkey));
				objStore.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objRomaneio.Nota_Pkey);
				objConexao.Carregar_Stored_Procedure(objStore, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
				if (Convert.ToInt32(objStore.Retorno_DataSet.Tables[0].Rows[0]["Vinculou"]) == 0)
					return new MensagemInformativa_Exception("O romaneio foi vinculado por outro usuário enquanto esta gravação acontecia. Nada foi gravado.");

				// Runs only after a successful link, with Programacao loaded, because
				// _Ajustar_Empenho reads the order key from it.
				_Ajustar_Empenho(objConexao, objRomaneio);
				_Registrar_Evento(objConexao, eEventos.Nota_Fiscal_Propria_Romaneio_Vinculado, sFonte, objRomaneio, sProm_Pkey, String.Format("Romaneio {0} da OP {1} vinculado, {2} componente(s) baixado(s)", objRomaneio.Sequencia, objRomaneio.OP_Numero, iBaixados),
					new KeyValuePair<String, String>("Tipo", "Embarque"),
					new KeyValuePair<String, String>("Data_Movimento", bTrava ? "Data e hora atuais (movimento retroativo travado)" : dtData.ToString("dd/MM/yyyy HH:mm")),
					new KeyValuePair<String, String>("Componentes", iBaixados.ToString()));
				return null;
			});

			// Copied out after _Executar returns because the lambda cannot assign the out
			// parameter directly.
			iComponentes = iBaixados;
			return objExcessao;
		}

		/// <summary>Vincula o romaneio de entrada de uma nota de retorno: os componentes do romaneio de saída da OP entram de volta ao Kardex, um por linha digitada.</summary>
		public static Exception Vincular_Entrada(Nota_Fiscal_Propria objNota, String sProm_Pkey, List<Linha_Entrada> lstLinhas, Nullable<DateTime> dData, String sFonte)
		{
			Exception objExcessao = _Conferir_Situacao(objNota);
			if (objExcessao != null)
				return objExcessao;

			List<Linha_Entrada> lstValidas;
			// Lines are filtered and validated before any connection is opened, so empty or
			// invalid input never reaches the database.
			objExcessao = _Linhas_Validas(lstLinhas, out lstValidas);
			if (objExcessao != null)
				return objExcessao;

			String sUsuario = _Usuario();
			return _Executar(true, objConexao =>
			{
				Carga objRomaneio;
				Exception objErro = _Carregar(objConexao, objNota, sProm_Pkey, out objRomaneio);
				if (objErro != null)
					return objErro;

				// The own-invoice path and the third-party path share this method; Carga.Terceiros
				// decides which procedures and which Kardex origin it uses.
				return _Vincular_Entrada(objConexao, objRomaneio, sProm_Pkey, lstValidas, dData, sFonte, sUsuario);
			});
		}

		/// <summary>
		/// Third-party counterpart of Preparar_Vinculo, keyed by the incoming invoice ID. Only
		/// entry is allowed, so Saida is fixed to false. Example: Tipos 2 produces an Aviso naming
		/// the first item's type, because components return through that type; Tipos 1 leaves Aviso
		/// empty.
		/// </summary>
		public static Exception Preparar_Vinculo_Terceiros(Int32 iFiin_ID, out Vinculo_Info objInfo)
		{
			objInfo = null;
			Vinculo_Info objCarga_Info = null;
			Exception objExcessao = _Executar(false, objConexao =>
			{
				Carga objRomaneio;
				Exception objErro = _Carregar_Terceiros(objConexao, iFiin_ID, null, out objRomaneio);
				if (objErro != null)
					return objErro;

				// For third-party invoices, Saida reflects the first item's movement type, as the
				// message says.
				if (objRomaneio.Saida)
					return new MensagemInformativa_Exception("O tipo de movimento do primeiro item da nota é de saída: os componentes não podem voltar ao estoque por ele.");

				objCarga_Info = new Vinculo_Info
				{
					Saida = false,
					Trava_Retroativo = _Trava_Retroativo(objConexao),
					Data_Sugerida = objRomaneio.Data_Sugerida,
					Aviso = objRomaneio.Tipos > 1 ? String.Format("A nota tem {0} tipos de movimento. Os componentes voltam pelo do primeiro item: {1}.", objRomaneio.Tipos, objRomaneio.Tipo_Movimento) : String.Empty,
				};
				return null;
			});
			objInfo = objCarga_Info;
			return objExcessao;
		}

		/// <summary>
		/// No _Conferir_Situacao here, since that check takes an own invoice. The third-party
		/// invoice is only checked by loading it inside the step.
		/// </summary>
		public static Exception Vincular_Entrada_Terceiros(Int32 iFiin_ID, String sProm_Pkey, List<Linha_Entrada> lstLinhas, Nullable<DateTime> dData, String sFonte)
		{
			List<Linha_Entrada> lstValidas;
			Exception objExcessao = _Linhas_Validas(lstLinhas, out lstValidas);
			if (objExcessao != null)
				return objExcessao;

			String sUsuario = _Usuario();
			return _Executar(true, objConexao =>
			{
				Carga objRomaneio;
				Exception objErro = _Carregar_Terceiros(objConexao, iFiin_ID, sProm_Pkey, out objRomaneio);
				if (objErro != null)
					return objErro;

				return _Vincular_Entrada(objConexao, objRomaneio, sProm_Pkey, lstValidas, dData, sFonte, sUsuario);
			});
		}

		/// <summary>
		/// A null list is treated as empty. Lines with zero or negative quantity are dropped
		/// without a message. The call is refused when nothing is left, or when any kept line has a
		/// negative cost; zero cost is accepted. Example: quantities 0, 2 and -1 keep only the line
		/// with 2.
		/// </summary>
		private static Exception _Linhas_Validas(List<Linha_Entrada> lstLinhas, out List<Linha_Entrada> lstValidas)
		{
			lstValidas = (lstLinhas ?? new List<Linha_Entrada>()).Where(x => x.Quantidade > 0).ToList();
			if (lstValidas.Count == 0)
				return new MensagemInformativa_Exception("Informe a quantidade de pelo menos um componente.");

			Linha_Entrada objNegativo = lstValidas.FirstOrDefault(x => x.Custo < 0);
			if (objNegativo != null)
				return new MensagemInformativa_Exception("O custo do item [" + objNegativo.Codigo + "] não pode ser negativo.");

			return null;
		}

		/// <summary>
		/// Brings components of a finished romaneio back into stock. It checks the typed quantities
		/// against what left and has not yet returned, creates an entry-romaneio header, posts one
		/// Kardex entry per line, links each Kardex to the header and logs the event. It runs on
		/// the caller's transaction, so any exception it returns undoes everything written before
		/// it.
		/// </summary>
		private static Exception _Vincular_Entrada(CALTARIX.ConexaoSqlClient objConexao, Carga objCarga, String sProm_Pkey, List<Linha_Entrada> lstValidas, Nullable<DateTime> dData, String sFonte, String sUsuario)
		{
			if (objCarga.Saida)
				return new MensagemInformativa_Exception("A nota é de saída: nela o romaneio é o de embarque, não o de entrada.");
			// Without an end date the exit was never posted, so there is nothing to return.
			if (objCarga.Programacao["prom_end__date"] == DBNull.Value)
				return new MensagemInformativa_Exception("O romaneio ainda não foi baixado: não há componente a devolver.");

			// Table 0 holds, per product and storeroom, the Saldo still due back from this
			// romaneio's exit. That figure is the upper limit the grouped lines are checked
			// against.
			Stored_Procedure objStore_Saldo = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Romaneio_Entrada_Componentes");
			objStore_Saldo.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sProm_Pkey));
			objConexao.Carregar_Stored_Procedure(objStore_Saldo, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

			List<String> lstFaltas = new List<String>();
			// Lines for the same product and storeroom are summed before the comparison. The keys
			// are trimmed, and the storeroom key is upper-cased, the same way the lookup below
			// normalises the rows. Example: two lines of 3 and 4 against a Saldo of 6 give 7 > 6,
			// which is one shortage.
			foreach (var objGrupo in lstValidas.GroupBy(x => new
			{
				Produto = x.Produto_Pkey.Trim(),
				Almoxarifado = x.Almoxarifado_Pkey.Trim().ToUpper()
			}))
			{
				DataRow drSaida = objStore_Saldo.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>().FirstOrDefault(x => x["Prod_Pkey"].ToString().Trim() == objGrupo.Key.Produto && x["Almx_Pkey"].ToString().Trim().ToUpper() == objGrupo.Key.Almoxarifado);
				// A pair that is missing from table 0 gets a Saldo of zero, so any quantity typed
				// for it is reported as a shortage.
				Decimal decSaldo = drSaida == null ? Decimal.Zero : Convert.ToDecimal(drSaida["Saldo"]);
				Decimal decDevolucao = objGrupo.Sum(x => x.Quantidade);
				if (decDevolucao > decSaldo)
					lstFaltas.Add(String.Format("O item [{0}] volta {1:#,###,##0.00####}, mas só {2:#,###,##0.00####} saiu no romaneio e ainda não voltou.", objGrupo.First().Codigo, decDevolucao, decSaldo));
			}
			// All shortages are reported together, and nothing has been written at this point.
			if (lstFaltas.Count > 0)
				return new MensagemInformativa_Exception("A devolução passa do que saiu no romaneio:" + Environment.NewLine + Environment.NewLine + "- " + String.Join(Environment.NewLine + "- ", lstFaltas));

			Stored_Procedure objStore_Romaneio;
			// Terceiros picks the header procedure and its invoice key parameter. The returned
			// rment_id and Documento are reused for every item and serve as each Kardex's document
			// number.
			if (objCarga.Terceiros)
			{
				objStore_Romaneio = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Terceiros_Romaneio_Entrada_Inserir");
				objStore_Romaneio.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, objCarga.Nota_Pkey);
			}
			else
			{
				objStore_Romaneio = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Romaneio_Entrada_Inserir");
				objStore_Romaneio.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objCarga.Nota_Pkey);
			}
			objStore_Romaneio.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sProm_Pkey));
			objStore_Romaneio.Adicionar_Parametro("@sessa_id", SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID);
			objConexao.Carregar_Stored_Procedure(objStore_Romaneio, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			Int32 iRment_ID = Convert.ToInt32(objStore_Romaneio.Retorno_DataSet.Tables[0].Rows[0]["rment_id"]);
			String sDocumento = objStore_Romaneio.Retorno_DataSet.Tables[0].Rows[0]["Documento"].ToString();

			// The lock is read here because this helper serves both the own path and the
			// third-party path, and neither caller passes it in.
			Boolean bTrava = _Trava_Retroativo(objConexao);
			String sObservacoes = String.Format("ROMANEIO DE ENTRADA: {0} [Devolução dos componentes do romaneio {1} da OP {2} pela nota fiscal {3}, por {4} em {5:dd/MM/yyyy HH:mm}]",
				sDocumento, objCarga.Sequencia, objCarga.OP_Numero, objCarga.Nota_Numero, sUsuario, objConexao.Pegar_Data_Servidor());

			foreach (Linha_Entrada objLinha in lstValidas)
			{
				Movimentacao.Parametros objMovimento = new Movimentacao.Parametros();
				objMovimento.Produto_ID = objLinha.Produto_Pkey.Trim();
				// The storeroom comes from the typed line, not from the program, so components can
				// return to a storeroom other than the one they left. The storeroom key is passed
				// untrimmed, while the product key is trimmed.
				objMovimento.Almoxarifado = new clsAlmoxarifado { ID = objLinha.Almoxarifado_ID, Pkey = objLinha.Almoxarifado_Pkey };
				// Entry uses the invoice's movement type; for a third-party invoice that is the
				// first item's type.
				objMovimento.Tipo_Movimento = new clsTipo_Movimento { ID = objCarga.Nota_Moty_ID, Pkey = objCarga.Nota_Moty_Pkey };
				_Definir_Data(objMovimento, bTrava, dData);
				objMovimento.Quantidade = objLinha.Quantidade;
				objMovimento.Custo = objLinha.Custo;
				objMovimento.Documento = sDocumento;
				objMovimento.Observacoes = sObservacoes;
				objMovimento.Documento_Origem = _Origem_Nota(objConexao, objCarga);
				Movimentacao objMovimentacao = new Movimentacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
				clsKardex objKard;
				Exception objExcessao_Mov = objMovimentacao.Movimentar(objMovimento, out objKard);
				if (objExcessao_Mov != null)
					return objExcessao_Mov;
				// This is the same check as on exit: a type that posts no Kardex stops the whole
				// entry, and what was posted before it is rolled back.
				if (objKard == null || String.IsNullOrWhiteSpace(objKard.ID))
					return new MensagemInformativa_Exception("O tipo de movimento da nota não movimenta estoque: os componentes não podem voltar por ele.");
				// The Kardex ID is linked to the header. _Estornar_Entrada later reads it back as
				// rmeit_kard_fkey to find the movement to cancel.
				Stored_Procedure objStore_Item = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Romaneio_Entrada_Item_Inserir");
				objStore_Item.Adicionar_Parametro("@rment_id", SqlDbType.Int, iRment_ID);
				objStore_Item.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, Convert.ToInt32(objKard.ID));
				objConexao.Executar_Stored_Procedure(objStore_Item);
			}

			// The event type follows Terceiros. Itens lists each kept line as code, quantity and
			// cost, with the cost at four decimals.
			_Registrar_Evento(objConexao, objCarga.Terceiros ? eEventos.Nota_Fiscal_Terceiros_Romaneio_Vinculado : eEventos.Nota_Fiscal_Propria_Romaneio_Vinculado, sFonte, objCarga, sProm_Pkey, String.Format("Romaneio de entrada {0}: devolução do romaneio {1} da OP {2}, {3} componente(s)", sDocumento, objCarga.Sequencia, objCarga.OP_Numero, lstValidas.Count),
				new KeyValuePair<String, String>("Tipo", "Entrada"),
				new KeyValuePair<String, String>("Romaneio_Entrada", String.Format("{0} (ID {1})", sDocumento, iRment_ID)),
				new KeyValuePair<String, String>("Itens", String.Join(" | ", lstValidas.Select(x => String.Format("{0} {1:#,###,##0.00####} a {2:N4}", x.Codigo, x.Quantidade, x.Custo)))));
			return null;
		}

		/// <summary>
		/// Reverses one romaneio of an own invoice that was picked in the grid. For an exit invoice
		/// sChave is the romaneio key; for an entry invoice it is the numeric entry-romaneio ID.
		/// Unlike linking, the invoice situation is not checked. A non-numeric key on an entry
		/// invoice makes Convert.ToInt32 throw inside the step, and the error comes back as the
		/// returned exception.
		/// </summary>
		public static Exception Estornar(Nota_Fiscal_Propria objNota, String sChave, String sFonte)
		{
			if (objNota == null || !objNota.Carregado)
				return new MensagemInformativa_Exception("A nota fiscal não está carregada.");
			if (String.IsNullOrWhiteSpace(sChave))
				return new MensagemInformativa_Exception("Escolha o romaneio no grid.");

			Int32 iFiou_ID = objNota.Cabecalho.Nota_Fiscal.ID;
			String sUsuario = _Usuario();
			return _Executar(true, objConexao =>
			{
				Carga objRomaneio;
				// Loads the invoice without a romaneio, only to learn its direction. The chosen
				// helper then reloads whatever it needs.
				Exception objExcessao = _Carregar(objConexao, iFiou_ID, null, out objRomaneio);
				if (objExcessao != null)
					return objExcessao;

				return objRomaneio.Saida
					? _Estornar_Saida(objConexao, iFiou_ID, sChave.Trim(), sFonte, sUsuario)
					: _Estornar_Entrada(objConexao, iFiou_ID, Convert.ToInt32(sChave.Trim()), sFonte, sUsuario);
			});
		}

		/// <summary>
		/// Reverses every exit romaneio and every entry romaneio of an own invoice, on a connection
		/// and transaction that belong to the caller. Unlike the public methods it throws the first
		/// error, so the caller's handling decides whether to roll back. Exits, listed in table 0,
		/// are reversed before entries, listed in table 1.
		/// </summary>
		internal static void Estornar_Todos(CALTARIX.ConexaoSqlClient objConexao, Int32 iFiou_ID, String sNota_Pkey, String sFonte)
		{
			Stored_Procedure objStore = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Romaneios_Da_Nota");
			objStore.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sNota_Pkey);
			objConexao.Carregar_Stored_Procedure(objStore, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			DataSet objResultado = objStore.Retorno_DataSet;
			// When nothing is linked, it returns before reading the user name or writing anything.
			if (objResultado.Tables[0].Rows.Count == 0 && objResultado.Tables[1].Rows.Count == 0)
				return;

			String sUsuario = _Usuario();
			foreach (DataRow drSaida in objResultado.Tables[0].Rows)
			{
				Exception objExcessao = _Estornar_Saida(objConexao, iFiou_ID, drSaida["prom_pkey"].ToString(), sFonte, sUsuario);
				if (objExcessao != null)
					throw objExcessao;
			}
			foreach (DataRow drEntrada in objResultado.Tables[1].Rows)
			{
				Exception objExcessao = _Estornar_Entrada(objConexao, iFiou_ID, Convert.ToInt32(drEntrada["rment_id"]), sFonte, sUsuario);
				if (objExcessao != null)
					throw objExcessao;
			}
		}

		/// <summary>
		/// Cancels the Kardex of each posted component with a cancelling movement, then unlinks the
		/// romaneio from the invoice and readjusts the order's empenho. Components without a Kardex
		/// key or quantity are only counted, and the event reports them separately.
		/// </summary>
		private static Exception _Estornar_Saida(CALTARIX.ConexaoSqlClient objConexao, Int32 iFiou_ID, String sProm_Pkey, String sFonte, String sUsuario)
		{
			Carga objRomaneio;
			Exception objExcessao = _Carregar(objConexao, iFiou_ID, sProm_Pkey, out objRomaneio);
			if (objExcessao != null)
				return objExcessao;

			// Keys are compared after trimming, so a romaneio linked to another invoice is refused
			// before any movement is posted.
			if (objRomaneio.Programacao["prom_romaneio_fiou_fkey"].ToString().Trim() != objRomaneio.Nota_Pkey.Trim())
				return new MensagemInformativa_Exception("O romaneio " + objRomaneio.Sequencia + " da OP " + objRomaneio.OP_Numero + " não está vinculado a esta nota. Atualize a tela.");

			String sMemo = String.Format("ESTORNO DO ROMANEIO: {0} [Cancelamento da baixa por vinculação da nota fiscal {1} ao romaneio de embarque da OP {2}, por {3} em {4:dd/MM/yyyy HH:mm}]", objRomaneio.Sequencia, objRomaneio.Nota_Numero, objRomaneio.OP_Numero, sUsuario, objConexao.Pegar_Data_Servidor());
			Int32 iEstornados = 0;
			Int32 iSemKardex = 0;
			foreach (DataRow drComp in objRomaneio.Componentes.Rows)
			{
				if (drComp["prhy_baixa_kard_fkey"] == DBNull.Value || drComp["kard_qtde"] == DBNull.Value)
				{
					//sem Kardex gerado: o vínculo é desfeito do mesmo jeito
					iSemKardex++;
					continue;
				}

				Exception objExcessao_Estorno = _Lancar_Cancelamento(objConexao, drComp, objRomaneio, sMemo);
				if (objExcessao_Estorno != null)
					return objExcessao_Estorno;
				iEstornados++;
			}

			// Unlinking comes after the cancellations. If Desvinculou is 0, the returned error
			// undoes those cancellations when this runs under Estornar's transaction; under
			// Estornar_Todos the error is thrown to the caller instead.
			Stored_Procedure objStore = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Romaneio_Saida_Desvincular");
			objStore.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sProm_Pkey));
			objStore.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objRomaneio.Nota_Pkey);
			objConexao.Carregar_Stored_Procedure(objStore, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			if (Convert.ToInt32(objStore.Retorno_DataSet.Tables[0].Rows[0]["Desvinculou"]) == 0)
				return new MensagemInformativa_Exception("O romaneio foi desvinculado por outro usuário enquanto este estorno acontecia. Nada foi gravado.");

			_Ajustar_Empenho(objConexao, objRomaneio);
			_Registrar_Evento(objConexao, eEventos.Nota_Fiscal_Propria_Romaneio_Estornado, sFonte, objRomaneio, sProm_Pkey, String.Format("Romaneio {0} da OP {1} estornado, {2} componente(s) com Kardex de cancelamento", objRomaneio.Sequencia, objRomaneio.OP_Numero, iEstornados),
				new KeyValuePair<String, String>("Tipo", "Embarque"),
				new KeyValuePair<String, String>("Componentes_Estornados", iEstornados.ToString()),
				new KeyValuePair<String, String>("Componentes_Sem_Kardex", iSemKardex.ToString()));
			return null;
		}

		/// <summary>
		/// Own-invoice overload: loads the invoice without a romaneio, then shares the reversal
		/// with the third-party path.
		/// </summary>
		private static Exception _Estornar_Entrada(CALTARIX.ConexaoSqlClient objConexao, Int32 iFiou_ID, Int32 iRment_ID, String sFonte, String sUsuario)
		{
			Carga objCarga;
			Exception objExcessao = _Carregar(objConexao, iFiou_ID, null, out objCarga);
			if (objExcessao != null)
				return objExcessao;

			return _Estornar_Entrada(objConexao, objCarga, iRment_ID, sFonte, sUsuario);
		}

		/// <summary>
		/// Refuses a non-positive ID before opening a connection, then loads the third-party
		/// invoice inside a transaction.
		/// </summary>
		public static Exception Estornar_Entrada_Terceiros(Int32 iFiin_ID, Int32 iRment_ID, String sFonte)
		{
			if (iRment_ID <= 0)
				return new MensagemInformativa_Exception("Escolha o romaneio de entrada no grid.");

			String sUsuario = _Usuario();
			return _Executar(true, objConexao =>
			{
				Carga objRomaneio;
				Exception objExcessao = _Carregar_Terceiros(objConexao, iFiin_ID, null, out objRomaneio);
				if (objExcessao != null)
					return objExcessao;

				return _Estornar_Entrada(objConexao, objRomaneio, iRment_ID, sFonte, sUsuario);
			});
		}

		/// <summary>
		/// Terceiros picks the loading procedure. Table 0 is the entry header, and an empty table
		/// means the romaneio is not on this invoice or was already reversed. Table 1 holds its
		/// items. Each item with a Kardex quantity is cancelled, then the header is deleted with
		/// the same procedure for both kinds of invoice.
		/// </summary>
		private static Exception _Estornar_Entrada(CALTARIX.ConexaoSqlClient objConexao, Carga objNota_Carga, Int32 iRment_ID, String sFonte, String sUsuario)
		{
			Stored_Procedure objStore;
			if (objNota_Carga.Terceiros)
			{
				objStore = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Terceiros_Romaneio_Entrada_Carregar");
				objStore.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, objNota_Carga.Nota_Pkey);
			}
			else
			{
				objStore = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Romaneio_Entrada_Carregar");
				objStore.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objNota_Carga.Nota_Pkey);
			}
			objStore.Adicionar_Parametro("@rment_id", SqlDbType.Int, iRment_ID);
			objConexao.Carregar_Stored_Procedure(objStore, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			if (objStore.Retorno_DataSet.Tables[0].Rows.Count == 0)
				return new MensagemInformativa_Exception("O romaneio de entrada não foi localizado nesta nota. Ele pode ter sido estornado por outro usuário.");

			String sDocumento = objStore.Retorno_DataSet.Tables[0].Rows[0]["Documento"].ToString();
			String sMemo = String.Format("ESTORNO DO ROMANEIO DE ENTRADA: {0} [Cancelamento da devolução pela nota fiscal {1}, por {2} em {3:dd/MM/yyyy HH:mm}]", sDocumento, objNota_Carga.Nota_Numero, sUsuario, objConexao.Pegar_Data_Servidor());
			Int32 iEstornados = 0;
			foreach (DataRow drComp in objStore.Retorno_DataSet.Tables[1].Rows)
			{
				// Items without a Kardex quantity are skipped and left out of the count.
				if (drComp["kard_qtde"] == DBNull.Value)
					continue;

				DataRow drCancelar = _Linha_Cancelamento(drComp);
				Exception objExcessao_Estorno = _Lancar_Cancelamento(objConexao, drCancelar, objNota_Carga, sMemo);
				if (objExcessao_Estorno != null)
					return objExcessao_Estorno;
				iEstornados++;
			}

			Stored_Procedure objStore_Estorno = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Romaneio_Entrada_Excluir");
			objStore_Estorno.Adicionar_Parametro("@rment_id", SqlDbType.Int, iRment_ID);
			objConexao.Executar_Stored_Procedure(objStore_Estorno);

			// The event key is the program key when the header has one, and otherwise the
			// entry-romaneio ID.
			Object objProm_Pkey = objStore.Retorno_DataSet.Tables[0].Rows[0]["rment_prom_fkey"];
			_Registrar_Evento(objConexao, objNota_Carga.Terceiros ? eEventos.Nota_Fiscal_Terceiros_Romaneio_Estornado : eEventos.Nota_Fiscal_Propria_Romaneio_Estornado, sFonte, objNota_Carga, objProm_Pkey == DBNull.Value ? iRment_ID.ToString() : objProm_Pkey.ToString(), String.Format("Romaneio de entrada {0} estornado, {1} componente(s) com Kardex de cancelamento", sDocumento, iEstornados),
				new KeyValuePair<String, String>("Tipo", "Entrada"),
				new KeyValuePair<String, String>("Romaneio_Entrada", String.Format("{0} (ID {1})", sDocumento, iRment_ID)),
				new KeyValuePair<String, String>("Componentes_Estornados", iEstornados.ToString()));
			return null;
		}

		/// <summary>Prepara um registro de cancelamento para _Lancar_Cancelamento, com o produto, o Kardex original e os dados dele.</summary>
		private static DataRow _Linha_Cancelamento(DataRow drEntrada)
		{
			// The detached row uses the column names that _Lancar_Cancelamento reads from exit
			// component rows. kard_prod_fkey is copied as prhy_prod_fkey and rmeit_kard_fkey as
			// prhy_baixa_kard_fkey, so both reversal paths share one cancel routine.
			DataTable dtCancelar = new DataTable();
			foreach (String sColuna in new String[] { "prhy_prod_fkey", "prhy_baixa_kard_fkey", "kard_qtde", "kard_custo", "kard_data", "kard_docu_numb", "kard_almx_fkey", "Kard_Almx_ID", "kard_moty_fkey", "Kard_Moty_ID" })
				dtCancelar.Columns.Add(sColuna, typeof(Object));
			DataRow drCancelar = dtCancelar.NewRow();
			drCancelar["prhy_prod_fkey"] = drEntrada["kard_prod_fkey"];
			drCancelar["prhy_baixa_kard_fkey"] = drEntrada["rmeit_kard_fkey"];
			foreach (String sColuna in new String[] { "kard_qtde", "kard_custo", "kard_data", "kard_docu_numb", "kard_almx_fkey", "Kard_Almx_ID", "kard_moty_fkey", "Kard_Moty_ID" })
				drCancelar[sColuna] = drEntrada[sColuna];
			return drCancelar;
		}

		/// <summary>Lança o movimento de cancelamento do Kardex original, na data e hora dele e com o mesmo custo, e exclui os lotes do original.</summary>
		private static Exception _Lancar_Cancelamento(CALTARIX.ConexaoSqlClient objConexao, DataRow dr, Carga objCarga, String sMemo)
		{
			// The original Kardex's storeroom, type, quantity and document are reused, and the
			// movement is flagged as a cancellation; only the memo and origin are new.
			DateTime dtMovimento = Convert.ToDateTime(dr["kard_data"]);

			Movimentacao.Parametros objMovimento = new Movimentacao.Parametros();
			objMovimento.Produto_ID = dr["prhy_prod_fkey"].ToString();
			objMovimento.Almoxarifado = new clsAlmoxarifado { ID = Convert.ToInt32(dr["Kard_Almx_ID"]), Pkey = dr["kard_almx_fkey"].ToString() };
			objMovimento.Tipo_Movimento = new clsTipo_Movimento { ID = Convert.ToInt32(dr["Kard_Moty_ID"]), Pkey = dr["kard_moty_fkey"].ToString() };
			objMovimento.Data_Movimento = dtMovimento;
			objMovimento.Hora_Movimento = dtMovimento;
			objMovimento.Quantidade = Convert.ToDecimal(dr["kard_qtde"]);
			objMovimento.Custo = Convert.ToDecimal(dr["kard_custo"]);
			objMovimento.Documento = dr["kard_docu_numb"].ToString().Trim();
			objMovimento.Observacoes = String.Format("{0} (Kardex original {1})", sMemo, dr["prhy_baixa_kard_fkey"]);
			objMovimento.Documento_Origem = _Origem_Nota(objConexao, objCarga);
			objMovimento.Movimento_de_Cancelamento = true;
			Exception objExcessao;
			clsKardex objKard_Cancelamento;
			objExcessao = new Movimentacao(GlobalUtil.Sessao.Sessao_Atual, objConexao).Movimentar(objMovimento, out objKard_Cancelamento);
			if (objExcessao != null)
				return objExcessao;

			// The lots are removed only after the cancelling movement succeeded. For entries this
			// key is rmeit_kard_fkey, carried over by _Linha_Cancelamento.
			clsKardex objKard = new clsKardex(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = dr["prhy_baixa_kard_fkey"].ToString() };
			objKard.Excluir_Lotes();
			return null;
		}

		/// <summary>
		/// The gate for Preparar_Vinculo, Vincular_Saida and Vincular_Entrada. An invoice that is
		/// null or not loaded is refused, and only the situations Aguardando_Impressao and Impressa
		/// pass; every other situation falls to the default branch.
		/// </summary>
		private static Exception _Conferir_Situacao(Nota_Fiscal_Propria objNota)
		{
			if (objNota == null || !objNota.Carregado)
				return new MensagemInformativa_Exception("A nota fiscal não está carregada.");

			switch (objNota.Cabecalho.Nota_Fiscal.Situacao)
			{
				case clsNota_Fiscal_Propria.eNota_Propria_Situacao.Aguardando_Impressao:
				case clsNota_Fiscal_Propria.eNota_Propria_Situacao.Impressa:
					return null;

				default:
					return new MensagemInformativa_Exception("Só nota aguardando impressão ou impressa recebe romaneio. Nota cancelada não.");
			}
		}

		/// <summary>Carrega a nota, o romaneio escolhido (se informado) e os componentes.</summary>
		private static Exception _Carregar(CALTARIX.ConexaoSqlClient objConexao, Nota_Fiscal_Propria objNota, String sProm_Pkey, out Carga objCarga)
		{
			return _Carregar(objConexao, objNota.Cabecalho.Nota_Fiscal.ID, sProm_Pkey, out objCarga);
		}

		/// <summary>
		/// A null sProm_Pkey loads the invoice only: table 1 is not read and Programacao stays
		/// null. Sequencia and OP_Numero read from Programacao, so they can't be used on such a
		/// load. A non-null key that does not parse is refused before any query. Table 2 supplies
		/// the components in every case.
		/// </summary>
		private static Exception _Carregar(CALTARIX.ConexaoSqlClient objConexao, Int32 iFiou_ID, String sProm_Pkey, out Carga objCarga)
		{
			objCarga = null;
			Guid gRomaneio;
			if (sProm_Pkey != null && !Guid.TryParse(sProm_Pkey.Trim(), out gRomaneio))
				return new MensagemInformativa_Exception("Escolha o romaneio.");

			if (sProm_Pkey == null)
				gRomaneio = Guid.Empty;
			else
				gRomaneio = Guid.Parse(sProm_Pkey.Trim());

			Stored_Procedure objStore = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Romaneio_Carregar");
			objStore.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID);
			objStore.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, gRomaneio);
			objConexao.Carregar_Stored_Procedure(objStore, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

			DataSet objResultado = objStore.Retorno_DataSet;
			if (objResultado.Tables[0].Rows.Count == 0)
				return new MensagemInformativa_Exception("A nota não foi localizada. Ela pode ter sido excluída por outro usuário.");

			DataRow drNota = objResultado.Tables[0].Rows[0];
			Carga objRomaneio = new Carga
			{
				Nota_Pkey = drNota["fiou_pkey"].ToString(),
				Nota_Numero = drNota["Numero"].ToString(),
				Saida = Convert.ToBoolean(drNota["Saida"]),
				Nota_Moty_Pkey = drNota["Tipo_Movimento_Pkey"].ToString(),
				Nota_Moty_ID = drNota["Tipo_Movimento_ID"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(drNota["Tipo_Movimento_ID"]),
				Componentes = objResultado.Tables[2],
			};

			if (sProm_Pkey != null)
			{
				if (objResultado.Tables[1].Rows.Count == 0)
					return new MensagemInformativa_Exception("O romaneio não foi localizado. Ele pode ter sido excluído por outro usuário.");

				objRomaneio.Programacao = objResultado.Tables[1].Rows[0];
				// The program must be of the romaneio type, as defined by cntTipo_Romaneio.
				if (Convert.ToInt32(objRomaneio.Programacao["prom_tipo"]) != cntTipo_Romaneio)
					return new MensagemInformativa_Exception("A programação escolhida não é por romaneio.");
			}

			objCarga = objRomaneio;
			return null;
		}

		/// <summary>
		/// True only when STOCK_LOCK_RETR, trimmed, equals "1"; "0" is the default passed to Pegar.
		/// </summary>
		private static Boolean _Trava_Retroativo(CALTARIX.ConexaoSqlClient objConexao)
		{
			return clsParametro.Pegar(objConexao, "STOCK_LOCK_RETR", "0").Valor.Trim() == "1";
		}

		/// <summary>
		/// Example: a null or MinValue dData gives the server's current date; a date at 10:00 is
		/// returned unchanged.
		/// </summary>
		private static DateTime _Data_Referencia(CALTARIX.ConexaoSqlClient objConexao, Nullable<DateTime> dData)
		{
			return dData == null || dData.Value == DateTime.MinValue ? objConexao.Pegar_Data_Servidor() : dData.Value;
		}

		/// <summary>
		/// With the lock on or no date given, both fields are MinValue and no date is set here.
		/// Otherwise the date is dData, and the hour is MinValue when dData is exactly midnight.
		/// Example: 14:30 with the lock off sets both fields to dData; 00:00 sets only the date.
		/// </summary>
		private static void _Definir_Data(Movimentacao.Parametros objParametros, Boolean bTrava, Nullable<DateTime> dData)
		{
			if (bTrava || dData == null || dData.Value == DateTime.MinValue)
			{
				objParametros.Data_Movimento = DateTime.MinValue;
				objParametros.Hora_Movimento = DateTime.MinValue;
				return;
			}

			objParametros.Data_Movimento = dData.Value;
			objParametros.Hora_Movimento = dData.Value.TimeOfDay == TimeSpan.Zero ? DateTime.MinValue : dData.Value;
		}

		/// <summary>
		/// The origin carries only the own invoice's key.
		/// </summary>
		private static BriveVan.Objetos.Complexos.clsKardex_Origem _Origem_Nota(CALTARIX.ConexaoSqlClient objConexao, String sNota_Pkey)
		{
			return new clsKardex_Origem(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Nota_Fiscal_Propria = new clsNota_Fiscal_Propria { Pkey = sNota_Pkey } };
		}

		/// <summary>
		/// Terceiros picks the origin: a third-party invoice origin, or the own-invoice overload
		/// above.
		/// </summary>
		private static clsKardex_Origem _Origem_Nota(CALTARIX.ConexaoSqlClient objConexao, Carga objCarga)
		{
			if (!objCarga.Terceiros)
				return _Origem_Nota(objConexao, objCarga.Nota_Pkey);

			return new clsKardex_Origem(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Nota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = objCarga.Nota_Pkey } };
		}

		/// <summary>
		/// Third-party loader. Unlike _Carregar, it requires the first item's movement type and
		/// fills Tipos, Tipo_Movimento and Data_Sugerida. Componentes is an empty table, and
		/// Terceiros is set, which steers the procedures, origin and events used later.
		/// </summary>
		private static Exception _Carregar_Terceiros(CALTARIX.ConexaoSqlClient objConexao, Int32 iFiin_ID, String sProm_Pkey, out Carga objCarga)
		{
			objCarga = null;
			Guid gRomaneio = Guid.Empty;
			if (sProm_Pkey != null && !Guid.TryParse(sProm_Pkey.Trim(), out gRomaneio))
				return new MensagemInformativa_Exception("Escolha o romaneio.");

			Stored_Procedure objStore = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Terceiros_Romaneio_Carregar");
			objStore.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID);
			objStore.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, gRomaneio);
			objConexao.Carregar_Stored_Procedure(objStore, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

			DataSet objResultado = objStore.Retorno_DataSet;
			if (objResultado.Tables[0].Rows.Count == 0)
				return new MensagemInformativa_Exception("A nota não foi localizada. Ela pode ter sido excluída por outro usuário.");

			DataRow drNota = objResultado.Tables[0].Rows[0];
			// The entry uses the first item's type, so an invoice with no items is refused.
			if (drNota["Tipo_Movimento_Pkey"] == DBNull.Value)
				return new MensagemInformativa_Exception("A nota não tem item, e o romaneio de entrada usa o tipo de movimento do primeiro item.");

			Carga objRomaneio = new Carga
			{
				Terceiros = true,
				Nota_Pkey = drNota["Nota_Pkey"].ToString(),
				Nota_Numero = drNota["Numero"].ToString(),
				Saida = Convert.ToBoolean(drNota["Saida"]),
				Nota_Moty_Pkey = drNota["Tipo_Movimento_Pkey"].ToString(),
				Nota_Moty_ID = drNota["Tipo_Movimento_ID"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(drNota["Tipo_Movimento_ID"]),
				Tipo_Movimento = String.Format("{0} {1}", drNota["Tipo_Movimento_Pkey"].ToString().Trim(), drNota["Tipo_Movimento"]).Trim(),
				Tipos = Convert.ToInt32(drNota["Tipos"]),
				Data_Sugerida = drNota["Data_Sugerida"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drNota["Data_Sugerida"]),
				Componentes = new DataTable(),
			};

			if (sProm_Pkey != null)
			{
				if (objResultado.Tables[1].Rows.Count == 0)
					return new MensagemInformativa_Exception("O romaneio não foi localizado. Ele pode ter sido excluído por outro usuário.");

				objRomaneio.Programacao = objResultado.Tables[1].Rows[0];
				if (Convert.ToInt32(objRomaneio.Programacao["prom_tipo"]) != cntTipo_Romaneio)
					return new MensagemInformativa_Exception("A programação escolhida não é por romaneio.");
			}

			objCarga = objRomaneio;
			return null;
		}

		/// <summary>
		/// Reads the order key from Programacao, so it must only be called on a Carga loaded with a
		/// romaneio. Null is passed to Ajustar_Empenho as its argument.
		/// </summary>
		private static void _Ajustar_Empenho(CALTARIX.ConexaoSqlClient objConexao, Carga objCarga)
		{
			clsOrdem_Producao objOp = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = objCarga.Programacao["pror_pkey"].ToString() };
			objOp.Ajustar_Empenho(null);
		}

		/// <summary>
		/// Uses the session user's trimmed name, or a text with the session ID when the name is
		/// missing or blank. Public methods read it before opening their step.
		/// </summary>
		private static String _Usuario()
		{
			String sUsuario = GlobalUtil.Sessao.Sessao_Atual.Usuario?.Nome;
			return String.IsNullOrWhiteSpace(sUsuario) ? "usuário da sessão " + GlobalUtil.Sessao.Sessao_Atual.ID : sUsuario.Trim();
		}

		/// <summary>
		/// The details start with Nota, followed by OP and Romaneio when a romaneio was loaded,
		/// then the caller's pairs in order. The invoice number is also passed on its own, and
		/// sChave goes in as the event key.
		/// </summary>
		private static void _Registrar_Evento(CALTARIX.ConexaoSqlClient objConexao, eEventos objEvento, String sFonte, Carga objCarga, String sChave, String sDescricao, params KeyValuePair<String, String>[] lstDetalhes)
		{
			List<KeyValuePair<String, String>> lstTodos = new List<KeyValuePair<String, String>>
			{
				new KeyValuePair<String, String>("Nota", objCarga.Nota_Numero),
			};
			// Entry reversals load the invoice without a romaneio, so their events carry no OP or
			// Romaneio detail.
			if (objCarga.Programacao != null)
			{
				lstTodos.Add(new KeyValuePair<String, String>("OP", objCarga.OP_Numero));
				lstTodos.Add(new KeyValuePair<String, String>("Romaneio", objCarga.Sequencia));
			}
			lstTodos.AddRange(lstDetalhes);
			GlobalUtil.Seguranca.Registrar_Evento(objConexao, objEvento, sFonte, objCarga.Nota_Numero, sChave, sDescricao, null, lstTodos.ToArray());
		}

		/// <summary>Executa o passo em conexão dedicada, transação opcional, desfazendo só quando ela está aberta.</summary>
		private static Exception _Executar(Boolean bTransacao, Func<CALTARIX.ConexaoSqlClient, Exception> fnExecutar)
		{
			// Each call opens its own connection from the logon string; the finally block closes
			// it whenever it is still open.
			CALTARIX.ConexaoSqlClient objConexao = null;
			Int32 iNivel_Entrada = 0;
			try
			{
				objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
				//só desfaz o que abriu aqui
				iNivel_Entrada = objConexao.Contador_Transacoes;
				if (bTransacao)
					objConexao.Transacao_Begin();

				// Business refusals come back as a returned exception. Anything thrown is caught
				// below and returned as well, so callers of _Executar receive errors only as
				// return values.
				Exception objExcessao = fnExecutar(objConexao);

				if (bTransacao)
				{
					if (objExcessao == null)
						objConexao.Transacao_Commit(false);
					else
						_Desfazer(objConexao, iNivel_Entrada);
				}

				return objExcessao;
			}
			catch (Exception e)
			{
				// Rolls back only when a transaction was requested and the connection is still
				// open; a failure while committing also ends up here.
				if (bTransacao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					_Desfazer(objConexao, iNivel_Entrada);
				return e;
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}

		/// <summary>
		/// Rolls back repeatedly until the counter is back at the entry level, which also undoes
		/// nested transactions the step opened. Example: entry level 0, Begin raises it to 1, a
		/// nested begin to 2, so two rollbacks run. Errors during rollback are swallowed.
		/// </summary>
		private static void _Desfazer(CALTARIX.ConexaoSqlClient objConexao, Int32 iNivel_Entrada)
		{
			try
			{
				while (objConexao.Contador_Transacoes > iNivel_Entrada)
					objConexao.Transacao_Rollback();
			}
			catch
			{
				//não mascara o erro original
			}
		}

		/// <summary>
		/// Result for the link screen. The setters are internal, so only this assembly fills it;
		/// MinValue in Data_Sugerida and an empty Aviso mean there is nothing to show.
		/// </summary>
		public class Vinculo_Info
		{
			public Boolean Saida { get; internal set; }
			public Boolean Trava_Retroativo { get; internal set; }
			public DateTime Data_Sugerida { get; internal set; } = DateTime.MinValue;
			public String Aviso { get; internal set; } = String.Empty;
		}

		/// <summary>Uma linha do grid da entrada: o produto, o almoxarifado de volta, a quantidade e o custo digitados.</summary>
		public class Linha_Entrada
		{
			/// <summary>
			/// The product key is trimmed for grouping and for the movement. The storeroom key is
			/// trimmed and upper-cased only for grouping, and Almoxarifado_ID keeps MinValue unless
			/// the grid sets it.
			/// </summary>
			public String Produto_Pkey { get; set; } = String.Empty;
			public String Codigo { get; set; } = String.Empty;
			public String Almoxarifado_Pkey { get; set; } = String.Empty;
			public Int32 Almoxarifado_ID { get; set; } = Int32.MinValue;
			public Decimal Quantidade { get; set; }
			public Decimal Custo { get; set; }
		}

		/// <summary>
		/// State of one loaded invoice and, optionally, one romaneio, passed between the helpers.
		/// Programacao is null when no romaneio key was given.
		/// </summary>
		private class Carga
		{
			public Boolean Saida;
			public DataRow Programacao;
			public DataTable Componentes;
			/// <summary>
			/// Set only by _Carregar_Terceiros. It decides which procedures, Kardex origin and
			/// event types are used.
			/// </summary>
			public Boolean Terceiros;
			public String Sequencia { get { return Programacao["Sequencia"].ToString(); } }
			public String OP_Numero { get { return Programacao["OP_Numero"].ToString(); } }
			public String Nota_Pkey = String.Empty;
			public String Nota_Numero = String.Empty;
			public String Nota_Moty_Pkey = String.Empty;
			public Int32 Nota_Moty_ID = Int32.MinValue;
			/// <summary>
			/// Only _Carregar_Terceiros sets this, so own-invoice loads keep 1; only the
			/// third-party Aviso reads it.
			/// </summary>
			public Int32 Tipos = 1;
			public String Tipo_Movimento = String.Empty;
			public DateTime Data_Sugerida = DateTime.MinValue;
		}
	}
}
