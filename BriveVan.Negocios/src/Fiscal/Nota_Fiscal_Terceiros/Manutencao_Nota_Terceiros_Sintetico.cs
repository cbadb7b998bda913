/*
 * Runs one stored procedure that lists third-party invoices in summary form and turns each
 * returned row into a grid item. A caller sets values on the Filtros object, calls Atualizar_Grid,
 * checks the returned Exception, and reads Itens when it is null. Atualizar_Grid maps each filter
 * to one named parameter and sends DBNull.Value when a filter is empty or unset, so the procedure
 * receives every parameter on each call. Rows from the first result table are copied column by
 * column into Manutencao_Nota_Terceiros_Sintetico_GridCol objects. Errors are returned rather than
 * thrown, and they are wrapped as cancellation when the token was cancelled.
 */
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
	/// <summary>
	/// Derives from ClasseBaseConexao, which supplies the myConexao used to run the procedure.
	/// </summary>
	public class Manutencao_Nota_Terceiros_Sintetico : ClasseBaseConexao
	{
		#region "Construção"

		/// <summary>
		/// Each constructor passes the session, plus an optional connection string or existing
		/// CALTARIX connection, straight to the base class and sets up no other state.
		/// </summary>
		public Manutencao_Nota_Terceiros_Sintetico(clsSessao objSessao) : base(objSessao) { }
		public Manutencao_Nota_Terceiros_Sintetico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public Manutencao_Nota_Terceiros_Sintetico(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		#endregion

		#region "Variáveis"

		/// <summary>
		/// Read-only access to a single filter object created with the instance. Callers change its
		/// properties instead of replacing it, and those values stay in place for later
		/// Atualizar_Grid calls.
		/// </summary>
		public Nota_Terceiros_Filtro Filtros => myFiltros;
		private Nota_Terceiros_Filtro myFiltros = new Nota_Terceiros_Filtro();
		#endregion

		/// <summary>
		/// Replaced by a new list at the start of each Atualizar_Grid call, so a list reference
		/// taken earlier keeps the old rows. The private setter means only this class can swap it.
		/// </summary>
		public List<Manutencao_Nota_Terceiros_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Nota_Terceiros_Sintetico_GridCol>();

		/// <summary>
		/// Returns null when the grid loaded, or the exception that stopped it. The token is not
		/// passed to the procedure call and is checked only after an exception occurs.
		/// </summary>
		public Exception Atualizar_Grid(System.Threading.CancellationToken token)
		{
			try
			{
				// Reset before the query runs, so after a failure Itens holds only the rows
				// converted before the error, which may be none.
				Itens = new List<Manutencao_Nota_Terceiros_Sintetico_GridCol>();

				// Procedure
				CALTARIX.Stored_Procedure objProcedure = new CALTARIX.Stored_Procedure("sp_Negocios_Manutencao_Nota_Terceiros_Sintetico_Atualizar_Grid");

				// Only the ID of the selected Filial object is sent, as Char.
				if (Filtros.Filial != null)
					objProcedure.Adicionar_Parametro("@fiin_site", System.Data.SqlDbType.Char, Filtros.Filial.ID);
				else
					objProcedure.Adicionar_Parametro("@fiin_site", System.Data.SqlDbType.Char, DBNull.Value);

				// The supplier list is sent only when Tipo_Emitente is Fornecedor, and the client
				// list below only when it is Cliente, so at most one of the two reaches the
				// procedure. For example, with Tipo_Emitente = Cliente a filled Fornecedor_SQL_IN
				// is ignored and sent as DBNull.Value.
				if (!Filtros.Fornecedor_SQL_IN.IsNullOrWhiteSpace() && Filtros.Tipo_Emitente == Nota_Terceiros_Filtro.eTipo_Emitente.Fornecedor)
					objProcedure.Adicionar_Parametro("@fiin_dist_fkey_in", System.Data.SqlDbType.VarChar, Filtros.Fornecedor_SQL_IN);
				else
					objProcedure.Adicionar_Parametro("@fiin_dist_fkey_in", System.Data.SqlDbType.VarChar, DBNull.Value);

				if (!Filtros.Cliente_SQL_IN.IsNullOrWhiteSpace() && Filtros.Tipo_Emitente == Nota_Terceiros_Filtro.eTipo_Emitente.Cliente)
					objProcedure.Adicionar_Parametro("@fiin_cust_fkey_in", System.Data.SqlDbType.VarChar, Filtros.Cliente_SQL_IN);
				else
					objProcedure.Adicionar_Parametro("@fiin_cust_fkey_in", System.Data.SqlDbType.VarChar, DBNull.Value);

				// Sent on every call, even when no dates are given. The enum goes through its
				// integer value into a TinyInt, so its values must fit in 0 to 255.
				objProcedure.Adicionar_Parametro("@Tipo_Data", System.Data.SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Data));

				// Data_Preenchida decides both dates together, so a range is never sent with only
				// one end set.
				if (Filtros.Data_Preenchida)
				{
					objProcedure.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, Filtros.Data_Inicial);
					objProcedure.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, Filtros.Data_Final);
				}
				else
				{
					objProcedure.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, DBNull.Value);
					objProcedure.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, DBNull.Value);
				}

				if (!Filtros.Serie.IsNullOrWhiteSpace())
					objProcedure.Adicionar_Parametro("@fiin_type", System.Data.SqlDbType.VarChar, Filtros.Serie);
				else
					objProcedure.Adicionar_Parametro("@fiin_type", System.Data.SqlDbType.VarChar, DBNull.Value);

				// The typed number goes through Preencher_Zeros with 10 before it is sent, so
				// @fiin_code receives the transformed text, not the raw input.
				if (!Filtros.Numero.IsNullOrWhiteSpace())
					objProcedure.Adicionar_Parametro("@fiin_code", System.Data.SqlDbType.VarChar, CALTARIX.Funcoes.Texto.Preencher_Zeros(Filtros.Numero, 10));
				else
					objProcedure.Adicionar_Parametro("@fiin_code", System.Data.SqlDbType.VarChar, DBNull.Value);

				if (!Filtros.Arquivo.IsNullOrWhiteSpace())
					objProcedure.Adicionar_Parametro("@fiin_doc_arquivo", System.Data.SqlDbType.VarChar, Filtros.Arquivo);
				else
					objProcedure.Adicionar_Parametro("@fiin_doc_arquivo", System.Data.SqlDbType.VarChar, DBNull.Value);

				if (!Filtros.Produtos_SQL_IN.IsNullOrWhiteSpace())
					objProcedure.Adicionar_Parametro("@fiit_prod_fkey_in", System.Data.SqlDbType.VarChar, Filtros.Produtos_SQL_IN);
				else
					objProcedure.Adicionar_Parametro("@fiit_prod_fkey_in", System.Data.SqlDbType.VarChar, DBNull.Value);

				if (!Filtros.Pedido_Origem.IsNullOrWhiteSpace())
					objProcedure.Adicionar_Parametro("@buyo_docu_numb", System.Data.SqlDbType.VarChar, Filtros.Pedido_Origem);
				else
					objProcedure.Adicionar_Parametro("@buyo_docu_numb", System.Data.SqlDbType.VarChar, DBNull.Value);

				if (!Filtros.CFOP.IsNullOrWhiteSpace())
					objProcedure.Adicionar_Parametro("@fiit_clas_fkey", System.Data.SqlDbType.VarChar, Filtros.CFOP);
				else
					objProcedure.Adicionar_Parametro("@fiit_clas_fkey", System.Data.SqlDbType.VarChar, DBNull.Value);

				if (!Filtros.Lote.IsNullOrWhiteSpace())
					objProcedure.Adicionar_Parametro("@klot_lote_numero_fkey", System.Data.SqlDbType.VarChar, Filtros.Lote);
				else
					objProcedure.Adicionar_Parametro("@klot_lote_numero_fkey", System.Data.SqlDbType.VarChar, DBNull.Value);

				// The quarantine flag and the SPED audit option have no empty state and are sent
				// as given on every call. Auditoria_SPED goes through its integer value, as
				// Tipo_Data does.
				objProcedure.Adicionar_Parametro("@Quarentena", System.Data.SqlDbType.Bit, Filtros.Apenas_Quarentena_Requisitos);
				objProcedure.Adicionar_Parametro("@Auditoria_SPED", System.Data.SqlDbType.TinyInt, Convert.ToInt32(Filtros.Auditoria_SPED));

				// As with Filial, only the ID of the Tipo_Movimento object is sent.
				if (Filtros.Tipo_Movimento != null)
					objProcedure.Adicionar_Parametro("@fiit_moty_fkey", System.Data.SqlDbType.Char, Filtros.Tipo_Movimento.ID);
				else
					objProcedure.Adicionar_Parametro("@fiit_moty_fkey", System.Data.SqlDbType.Char, DBNull.Value);

				if (!Filtros.Serie_Modelo.IsNullOrWhiteSpace())
					objProcedure.Adicionar_Parametro("@fiin_fimo_fkey", System.Data.SqlDbType.VarChar, Filtros.Serie_Modelo);
				else
					objProcedure.Adicionar_Parametro("@fiin_fimo_fkey", System.Data.SqlDbType.VarChar, DBNull.Value);

				// Executa
				myConexao.Carregar_Stored_Procedure(objProcedure);

				// Only the first result table is read. Column names must match the procedure
				// output exactly, because a missing column makes the DataRow indexer throw, and
				// that exception is what gets returned.
				foreach (System.Data.DataRow objRegistro in objProcedure.Retorno_DataSet.Tables[0].Rows)
				{
					Manutencao_Nota_Terceiros_Sintetico_GridCol objItem = new Manutencao_Nota_Terceiros_Sintetico_GridCol();

					// Convert.ToInt32 and Convert.ToDecimal throw InvalidCastException on DBNull,
					// so every numeric column must come back non-null. String columns use
					// ToString, which turns DBNull into an empty string.
					objItem.GridCol_ID = Convert.ToInt32(objRegistro["GridCol_ID"]);
					objItem.GridCol_Pkey = objRegistro["GridCol_Pkey"].ToString();
					objItem.GridCol_Dist_Fkey = objRegistro["GridCol_Dist_Fkey"].ToString();
					objItem.GridCol_SPED = Convert.ToInt32(objRegistro["GridCol_SPED"]);
					objItem.GridCol_Lotes = Convert.ToInt32(objRegistro["GridCol_Lotes"]);
					objItem.GridCol_Certificado_Qualidade = Convert.ToInt32(objRegistro["GridCol_Certificado_Qualidade"]);
					objItem.GridCol_Numero = objRegistro["GridCol_Numero"].ToString();
					objItem.GridCol_Serie = objRegistro["GridCol_Serie"].ToString();
					// Converted without a null check, so the procedure must return an issue date
					// for every row.
					objItem.GridCol_Emissao = Convert.ToDateTime(objRegistro["GridCol_Emissao"]);

					// The entry date may be null. In that case the property keeps the GridCol
					// default of DateTime.MinValue, which callers must read as "no date".
					if (!objRegistro["GridCol_Entrada"].Equals(DBNull.Value))
						objItem.GridCol_Entrada = Convert.ToDateTime(objRegistro["GridCol_Entrada"]);

					objItem.GridCol_Movimento = objRegistro["GridCol_Movimento"].ToString();
					objItem.GridCol_Emitente = objRegistro["GridCol_Emitente"].ToString();
					objItem.GridCol_Especie_Emitente = objRegistro["GridCol_Especie_Emitente"].ToString();
					objItem.GridCol_Recebimento = objRegistro["GridCol_Recebimento"].ToString();
					objItem.GridCol_Total = Convert.ToDecimal(objRegistro["GridCol_Total"]);
					objItem.GridCol_Base_ICMS = Convert.ToDecimal(objRegistro["GridCol_Base_ICMS"]);
					objItem.GridCol_Valor_ICMS = Convert.ToDecimal(objRegistro["GridCol_Valor_ICMS"]);
					objItem.GridCol_Valor_IPI = Convert.ToDecimal(objRegistro["GridCol_Valor_IPI"]);
					objItem.GridCol_Total_Produtos = Convert.ToDecimal(objRegistro["GridCol_Total_Produtos"]);
					objItem.GridCol_Valor_Seguro = Convert.ToDecimal(objRegistro["GridCol_Valor_Seguro"]);
					objItem.GridCol_Valor_Frete = Convert.ToDecimal(objRegistro["GridCol_Valor_Frete"]);
					objItem.GridCol_Valor_Despesas_Acessorias = Convert.ToDecimal(objRegistro["GridCol_Valor_Despesas_Acessorias"]);
					objItem.GridCol_Valor_ICMS_ST = Convert.ToDecimal(objRegistro["GridCol_Valor_ICMS_ST"]);
					objItem.GridCol_Arquivo = objRegistro["GridCol_Arquivo"].ToString();
					objItem.GridCol_Almoxarifado = objRegistro["GridCol_Almoxarifado"].ToString();
					objItem.GridCol_Modelo = objRegistro["GridCol_Modelo"].ToString();
					objItem.GridCol_Chave_Acesso = objRegistro["GridCol_Chave_Acesso"].ToString();
					objItem.GridCol_NFe_Protocolo = objRegistro["GridCol_NFe_Protocolo"].ToString();
					objItem.GridCol_NFe_XML = objRegistro["GridCol_NFe_XML"].ToString();
					objItem.GridCol_Tipo_Fornecedor = objRegistro["GridCol_Tipo_Fornecedor"].ToString();
					objItem.GridCol_CFOP = objRegistro["GridCol_CFOP"].ToString();
					objItem.GridCol_Emitente_CNPJ_CPF = objRegistro["GridCol_Emitente_CNPJ_CPF"].ToString();
					objItem.GridCol_Ret_ISSQN = Convert.ToDecimal(objRegistro["GridCol_Ret_ISSQN"]);
					objItem.GridCol_Ret_INSS = Convert.ToDecimal(objRegistro["GridCol_Ret_INSS"]);
					objItem.GridCol_Ret_PIS = Convert.ToDecimal(objRegistro["GridCol_Ret_PIS"]);
					objItem.GridCol_Ret_COFINS = Convert.ToDecimal(objRegistro["GridCol_Ret_COFINS"]);
					objItem.GridCol_Ret_IR = Convert.ToDecimal(objRegistro["GridCol_Ret_IR"]);
					objItem.GridCol_Ret_CSLL = Convert.ToDecimal(objRegistro["GridCol_Ret_CSLL"]);
					objItem.GridCol_Cod_Ret_ISSQN = objRegistro["GridCol_Cod_Ret_ISSQN"].ToString();
					objItem.GridCol_Cod_Ret_INSS = objRegistro["GridCol_Cod_Ret_INSS"].ToString();
					objItem.GridCol_Cod_Ret_PIS = objRegistro["GridCol_Cod_Ret_PIS"].ToString();
					objItem.GridCol_Cod_Ret_COFINS = objRegistro["GridCol_Cod_Ret_COFINS"].ToString();
					objItem.GridCol_Cod_Ret_IR = objRegistro["GridCol_Cod_Ret_IR"].ToString();
					objItem.GridCol_Cod_Ret_CSLL = objRegistro["GridCol_Cod_Ret_CSLL"].ToString();
					objItem.GridCol_Perc_Ret_ISSQN = Convert.ToDecimal(objRegistro["GridCol_Perc_Ret_ISSQN"]);
					objItem.GridCol_Perc_Ret_INSS = Convert.ToDecimal(objRegistro["GridCol_Perc_Ret_INSS"]);
					objItem.GridCol_Perc_Ret_PIS = Convert.ToDecimal(objRegistro["GridCol_Perc_Ret_PIS"]);
					objItem.GridCol_Perc_Ret_COFINS = Convert.ToDecimal(objRegistro["GridCol_Perc_Ret_COFINS"]);
					objItem.GridCol_Perc_Ret_IR = Convert.ToDecimal(objRegistro["GridCol_Perc_Ret_IR"]);
					objItem.GridCol_Perc_Ret_CSLL = Convert.ToDecimal(objRegistro["GridCol_Perc_Ret_CSLL"]);
					objItem.GridCol_ISSQN_Ativ = objRegistro["GridCol_ISSQN_Ativ"].ToString();
					objItem.GridCol_ISSQN_Forma_Trib = objRegistro["GridCol_ISSQN_Forma_Trib"].ToString();
					objItem.GridCol_ISSQN_Local = objRegistro["GridCol_ISSQN_Local"].ToString();

					// Same null handling as GridCol_Entrada: a null creation date or last-change
					// date leaves DateTime.MinValue.
					if (!objRegistro["GridCol_Data_Criacao"].Equals(DBNull.Value))
						objItem.GridCol_Data_Criacao = Convert.ToDateTime(objRegistro["GridCol_Data_Criacao"]);

					objItem.GridCol_Usuario_Criador = objRegistro["GridCol_Usuario_Criador"].ToString();

					if (!objRegistro["GridCol_Data_Ultima_Alteracao"].Equals(DBNull.Value))
						objItem.GridCol_Data_Ultima_Alteracao = Convert.ToDateTime(objRegistro["GridCol_Data_Ultima_Alteracao"]);

					objItem.GridCol_Usuario_Ultima_Alteracao = objRegistro["GridCol_Usuario_Ultima_Alteracao"].ToString();
					objItem.GridCol_Credito_ICMS = Convert.ToDecimal(objRegistro["GridCol_Credito_ICMS"]);
					objItem.GridCol_Credito_IPI = Convert.ToDecimal(objRegistro["GridCol_Credito_IPI"]);
					objItem.GridCol_Credito_PIS = Convert.ToDecimal(objRegistro["GridCol_Credito_PIS"]);
					objItem.GridCol_Credito_COFINS = Convert.ToDecimal(objRegistro["GridCol_Credito_COFINS"]);
					objItem.GridCol_CTe_Ref_Nota = objRegistro["GridCol_CTe_Ref_Nota"].ToString();
					objItem.GridCol_CTe_Ref_Emitente = objRegistro["GridCol_CTe_Ref_Emitente"].ToString();
					objItem.GridCol_CTe_Ref_Total = Convert.ToDecimal(objRegistro["GridCol_CTe_Ref_Total"]);
					objItem.GridCol_Seli_Criticidade = Convert.ToInt32(objRegistro["GridCol_Seli_Criticidade"]);
					objItem.GridCol_Duplicatas_Qtde = Convert.ToInt32(objRegistro["GridCol_Duplicatas_Qtde"]);
					objItem.GridCol_Duplicatas_Total = Convert.ToDecimal(objRegistro["GridCol_Duplicatas_Total"]);

					// An item is added only after all of its columns convert, so a row that fails
					// partway never appears in Itens.
					Itens.Add(objItem);
				}

				// null tells the caller the load succeeded.
				return null;
			}
			catch (Exception ex) when (token.IsCancellationRequested)
			{
				// Any exception raised after the token was cancelled, whatever its type, is
				// wrapped as OperationCanceledException with the original as the inner exception.
				// This lets callers tell a cancelled load from a real error.
				return new OperationCanceledException("Operacao cancelada", ex, token);
			}
			catch (Exception ex)
			{
				// Other failures, including SQL and conversion errors, are handed back unchanged
				// instead of thrown.
				return ex;
			}
		}
	}
}
