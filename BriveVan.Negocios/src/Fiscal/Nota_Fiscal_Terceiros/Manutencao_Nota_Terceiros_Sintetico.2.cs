/*
 * Builds the full parameter set for one stored procedure from a filter object, runs it on the
 * connection inherited from the base class, and turns each row of the first result table into a
 * grid-row object collected in Itens. Callers set members on Filtros, call Atualizar_Grid, then
 * read Itens. The filter instance lives as long as this object, so its settings carry over from
 * one refresh to the next. Failures and cancellation come back as a returned exception instead of
 * propagating, and each call builds a new Itens list.
 */
using System;
using System.Collections.Generic;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
	/// <summary>
	/// Summary (one row per invoice) loader for the incoming-invoice screen. It fills Itens by
	/// running a stored procedure with the current Filtros.
	/// </summary>
	public class Manutencao_Nota_Terceiros_Sintetico : Objetos.ClasseBaseConexao
	{
		/// <summary>
		/// The filter exists from construction, so Atualizar_Grid can read Filtros without a null
		/// check even if the caller never set anything. Its members then hold whatever defaults
		/// Nota_Terceiros_Filtro gives them.
		/// </summary>
		private Nota_Terceiros_Filtro myFiltros = new Nota_Terceiros_Filtro();
		/// <summary>
		/// Read-only reference: callers change the filter by setting members on this instance, and
		/// it cannot be replaced.
		/// </summary>
		public Nota_Terceiros_Filtro Filtros
		{
			get
			{
				return myFiltros;
			}
		}
        #region "Propriedades"
        /// <summary>
        /// Starts as an empty list, so readers see zero rows before the first refresh. The private
        /// setter lets only this class swap in a new list, and a caller still holding the previous
        /// list reference keeps the old rows.
        /// </summary>
        public List<Manutencao_Nota_Terceiros_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Nota_Terceiros_Sintetico_GridCol>();
		#endregion
		#region "Construtores"
		/// <summary>
		/// The three constructors only pass the session, and optionally a connection string or an
		/// existing connection, to the base class, which supplies the myConexao used by
		/// Atualizar_Grid.
		/// </summary>
		public Manutencao_Nota_Terceiros_Sintetico(Objetos.clsSessao objSessao) : base(objSessao)
		{
		}

		public Manutencao_Nota_Terceiros_Sintetico(Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		public Manutencao_Nota_Terceiros_Sintetico(Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}
        #endregion
        /// <summary>
        /// Reports errors by return value instead of throwing: it returns null on success,
        /// OperationCanceledException when the token was cancelled, or otherwise the exception that
        /// was caught.
        /// </summary>
        public Exception Atualizar_Grid(System.Threading.CancellationToken token)
		{
			// Everything from the list reset to the row mapping sits inside one try. A failure
			// while building parameters, running the query or converting any single row therefore
			// ends the whole load.
			try
			{
                // The list is replaced before the query runs, so after a failure Itens is empty or
                // holds only the rows read before the error, never the old results.
                Itens = new List<Manutencao_Nota_Terceiros_Sintetico_GridCol>();

                // Carrega Parâmetros
                CALTARIX.Stored_Procedure stpProcedimentoSalvar = new CALTARIX.Stored_Procedure("sp_Negocios_Manutencao_Nota_Terceiros_Sintetico_Atualizar_Grid");
                // Every parameter is always added, as null when unused, so the procedure receives
                // its full parameter set on every call.
                if (Filtros.Filial != null)
                    stpProcedimentoSalvar.Adicionar_Parametro("@fiin_site", System.Data.SqlDbType.Char, Filtros.Filial.ID, false);
                else
                    stpProcedimentoSalvar.Adicionar_Parametro("@fiin_site", System.Data.SqlDbType.Char, DBNull.Value, false);
                // The supplier list is applied only when the issuer type is Fornecedor, so
                // changing the type silently drops a list that was already filled in.
                if (Filtros.Fornecedor_SQL_IN.IsNullOrWhiteSpace() == false && Filtros.Tipo_Emitente == Nota_Terceiros_Filtro.eTipo_Emitente.Fornecedor)
                    stpProcedimentoSalvar.Adicionar_Parametro("@fiin_dist_fkey_in", System.Data.SqlDbType.VarChar, Filtros.Fornecedor_SQL_IN, false);
                else
                    stpProcedimentoSalvar.Adicionar_Parametro("@fiin_dist_fkey_in", System.Data.SqlDbType.VarChar, DBNull.Value, false);
                // Mirrors the supplier rule: the customer list reaches the procedure only when the
                // issuer type is Cliente. Because the type can't be both, at most one of the two
                // IN lists is non-null on any call.
                if (Filtros.Cliente_SQL_IN.IsNullOrWhiteSpace() == false && Filtros.Tipo_Emitente == Nota_Terceiros_Filtro.eTipo_Emitente.Cliente)
                    stpProcedimentoSalvar.Adicionar_Parametro("@fiin_cust_fkey_in", System.Data.SqlDbType.VarChar, Filtros.Cliente_SQL_IN, false);
                else
                    stpProcedimentoSalvar.Adicionar_Parametro("@fiin_cust_fkey_in", System.Data.SqlDbType.VarChar, DBNull.Value, false);
                
                // This is sent even when no dates are given; it only matters when Data_Preenchida
                // is true.
                stpProcedimentoSalvar.Adicionar_Parametro("@Tipo_Data", System.Data.SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Data), false);
                // Both dates are sent as values or both as null. If Data_Preenchida is true, each
                // date goes with its current value even when the caller set only one of them.
                if (Filtros.Data_Preenchida == true)
                {
                    stpProcedimentoSalvar.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, Filtros.Data_Inicial, false);
                    stpProcedimentoSalvar.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, Filtros.Data_Final, false);
                }
                else
                {
                    stpProcedimentoSalvar.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, DBNull.Value, false);
                    stpProcedimentoSalvar.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, DBNull.Value, false);
                }
                // The text filters below share one rule: a value for which IsNullOrWhiteSpace is
                // true is sent as DBNull, meaning no filter. Any other value is passed as it
                // stands, without trimming.
                if (Filtros.Serie.IsNullOrWhiteSpace() == false)
                    stpProcedimentoSalvar.Adicionar_Parametro("@fiin_type", System.Data.SqlDbType.VarChar, Filtros.Serie, false);
                else
                    stpProcedimentoSalvar.Adicionar_Parametro("@fiin_type", System.Data.SqlDbType.VarChar, DBNull.Value, false);
                // The number is left-padded with zeros to 10 characters before it is matched. For
                // example, "123" is sent as "0000000123".
                if (Filtros.Numero.IsNullOrWhiteSpace() == false)
                    stpProcedimentoSalvar.Adicionar_Parametro("@fiin_code", System.Data.SqlDbType.VarChar, CALTARIX.Funcoes.Texto.Preencher_Zeros(Filtros.Numero, 10), false);
                else
                    stpProcedimentoSalvar.Adicionar_Parametro("@fiin_code", System.Data.SqlDbType.VarChar, DBNull.Value, false);
                if (Filtros.Arquivo.IsNullOrWhiteSpace() == false)
                    stpProcedimentoSalvar.Adicionar_Parametro("@fiin_doc_arquivo", System.Data.SqlDbType.VarChar, Filtros.Arquivo, false);
                else
                    stpProcedimentoSalvar.Adicionar_Parametro("@fiin_doc_arquivo", System.Data.SqlDbType.VarChar, DBNull.Value, false);
                // Unlike the supplier and customer lists, the product list is sent whatever the
                // issuer type is.
                if (Filtros.Produtos_SQL_IN.IsNullOrWhiteSpace() == false)
                    stpProcedimentoSalvar.Adicionar_Parametro("@fiit_prod_fkey_in", System.Data.SqlDbType.VarChar, Filtros.Produtos_SQL_IN, false);
                else
                    stpProcedimentoSalvar.Adicionar_Parametro("@fiit_prod_fkey_in", System.Data.SqlDbType.VarChar, DBNull.Value, false);
                if (Filtros.Pedido_Origem.IsNullOrWhiteSpace() == false)
                    stpProcedimentoSalvar.Adicionar_Parametro("@buyo_docu_numb", System.Data.SqlDbType.VarChar, Filtros.Pedido_Origem, false);
                else
                    stpProcedimentoSalvar.Adicionar_Parametro("@buyo_docu_numb", System.Data.SqlDbType.VarChar, DBNull.Value, false);
                if (Filtros.CFOP.IsNullOrWhiteSpace() == false)
                    stpProcedimentoSalvar.Adicionar_Parametro("@fiit_clas_fkey", System.Data.SqlDbType.VarChar, Filtros.CFOP, false);
                else
                    stpProcedimentoSalvar.Adicionar_Parametro("@fiit_clas_fkey", System.Data.SqlDbType.VarChar, DBNull.Value, false);
                if (Filtros.Lote.IsNullOrWhiteSpace() == false)
                    stpProcedimentoSalvar.Adicionar_Parametro("@klot_lote_numero_fkey", System.Data.SqlDbType.VarChar, Filtros.Lote, false);
                else
                    stpProcedimentoSalvar.Adicionar_Parametro("@klot_lote_numero_fkey", System.Data.SqlDbType.VarChar, DBNull.Value, false);
                // The quarantine flag and the SPED audit option are always sent with their current
                // values, never as null, so the procedure gets a definite choice for each on every
                // call.
                stpProcedimentoSalvar.Adicionar_Parametro("@Quarentena", System.Data.SqlDbType.Bit, Filtros.Apenas_Quarentena_Requisitos, false);
                // Like Tipo_Data, Auditoria_SPED is converted to its integer value and sent as
                // TinyInt, so that value has to fit the range 0 to 255.
                stpProcedimentoSalvar.Adicionar_Parametro("@Auditoria_SPED", System.Data.SqlDbType.TinyInt, Convert.ToInt32(Filtros.Auditoria_SPED), false);
                // Like Filial, Tipo_Movimento is an object reference whose ID is what gets sent. A
                // null reference means no movement-type filter.
                if (Filtros.Tipo_Movimento != null)
                    stpProcedimentoSalvar.Adicionar_Parametro("@fiit_moty_fkey", System.Data.SqlDbType.Char, Filtros.Tipo_Movimento.ID, false);
                else
                    stpProcedimentoSalvar.Adicionar_Parametro("@fiit_moty_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);

                // Serie_Modelo goes to its own parameter, separate from Serie, which is sent as
                // @fiin_type above.
                if (Filtros.Serie_Modelo.IsNullOrWhiteSpace() == false)
                    stpProcedimentoSalvar.Adicionar_Parametro("@fiin_fimo_fkey", System.Data.SqlDbType.VarChar, Filtros.Serie_Modelo, false);
                else
                    stpProcedimentoSalvar.Adicionar_Parametro("@fiin_fimo_fkey", System.Data.SqlDbType.VarChar, DBNull.Value, false);

                // Runs the procedure on the base-class connection. The results are then read
                // through Retorno_DataSet on the same Stored_Procedure object, so this call has to
                // come before the loop.
                myConexao.Carregar_Stored_Procedure(stpProcedimentoSalvar);
                // Only the first result table is read. Each column name below has to match exactly
                // what the procedure returns, or the indexer throws.
                foreach (System.Data.DataRow drwItem in stpProcedimentoSalvar.Retorno_DataSet.Tables[0].Rows)
				{
                    // Each data row gets a new row object. Fields not assigned below, such as a
                    // null entry date, keep whatever default the row class gives them.
                    Manutencao_Nota_Terceiros_Sintetico_GridCol objLinha = new Manutencao_Nota_Terceiros_Sintetico_GridCol();
                    // Convert.ToInt32 and Convert.ToDecimal throw on DBNull, so the procedure must
                    // return non-null values for every numeric column that is not guarded.
                    objLinha.GridCol_ID = Convert.ToInt32(drwItem["GridCol_ID"]);
                    objLinha.GridCol_Pkey = drwItem["GridCol_Pkey"].ToString();
                    objLinha.GridCol_Dist_Fkey = drwItem["GridCol_Dist_Fkey"].ToString();
                    // The SPED, lot and quality-certificate columns are read as integers. The
                    // procedure has to return them as numbers or numeric text, and a null in any
                    // of them stops the load.
                    objLinha.GridCol_SPED = Convert.ToInt32(drwItem["GridCol_SPED"]);
                    objLinha.GridCol_Lotes = Convert.ToInt32(drwItem["GridCol_Lotes"]);
                    objLinha.GridCol_Certificado_Qualidade = Convert.ToInt32(drwItem["GridCol_Certificado_Qualidade"]);
                    objLinha.GridCol_Numero = drwItem["GridCol_Numero"].ToString();
                    objLinha.GridCol_Serie = drwItem["GridCol_Serie"].ToString();
                    // Issue date is read without a null check, unlike entry date, so a null issue
                    // date from the database ends the load with an exception.
                    objLinha.GridCol_Emissao = Convert.ToDateTime(drwItem["GridCol_Emissao"]);
                    // A null entry date is skipped and keeps the row's default value instead of
                    // failing the conversion.
                    if (drwItem["GridCol_Entrada"].Equals(DBNull.Value) == false)
                        objLinha.GridCol_Entrada = Convert.ToDateTime(drwItem["GridCol_Entrada"]);
                    objLinha.GridCol_Movimento = drwItem["GridCol_Movimento"].ToString();
                    objLinha.GridCol_Emitente = drwItem["GridCol_Emitente"].ToString();
                    objLinha.GridCol_Especie_Emitente = drwItem["GridCol_Especie_Emitente"].ToString();
                    // ToString on DBNull gives an empty string, so null text columns arrive as ""
                    // rather than throwing.
                    objLinha.GridCol_Recebimento = drwItem["GridCol_Recebimento"].ToString();
                    // Totals and tax values are read as decimal. Convert.ToDecimal also accepts
                    // numeric text, which it parses with the current culture.
                    objLinha.GridCol_Total = Convert.ToDecimal(drwItem["GridCol_Total"]);
                    objLinha.GridCol_Base_ICMS = Convert.ToDecimal(drwItem["GridCol_Base_ICMS"]);
                    objLinha.GridCol_Valor_ICMS = Convert.ToDecimal(drwItem["GridCol_Valor_ICMS"]);
                    objLinha.GridCol_Valor_IPI = Convert.ToDecimal(drwItem["GridCol_Valor_IPI"]);
                    objLinha.GridCol_Total_Produtos = Convert.ToDecimal(drwItem["GridCol_Total_Produtos"]);
                    objLinha.GridCol_Valor_Seguro = Convert.ToDecimal(drwItem["GridCol_Valor_Seguro"]);
                    objLinha.GridCol_Valor_Frete = Convert.ToDecimal(drwItem["GridCol_Valor_Frete"]);
                    objLinha.GridCol_Valor_Despesas_Acessorias = Convert.ToDecimal(drwItem["GridCol_Valor_Despesas_Acessorias"]);
                    objLinha.GridCol_Valor_ICMS_ST = Convert.ToDecimal(drwItem["GridCol_Valor_ICMS_ST"]);
                    objLinha.GridCol_Arquivo = drwItem["GridCol_Arquivo"].ToString();
                    objLinha.GridCol_Almoxarifado = drwItem["GridCol_Almoxarifado"].ToString();
                    objLinha.GridCol_Modelo = drwItem["GridCol_Modelo"].ToString();
                    objLinha.GridCol_Chave_Acesso = drwItem["GridCol_Chave_Acesso"].ToString();
                    objLinha.GridCol_NFe_Protocolo = drwItem["GridCol_NFe_Protocolo"].ToString();
                    objLinha.GridCol_NFe_XML = drwItem["GridCol_NFe_XML"].ToString();
                    objLinha.GridCol_Tipo_Fornecedor = drwItem["GridCol_Tipo_Fornecedor"].ToString();
                    objLinha.GridCol_CFOP = drwItem["GridCol_CFOP"].ToString();
                    objLinha.GridCol_Emitente_CNPJ_CPF = drwItem["GridCol_Emitente_CNPJ_CPF"].ToString();
                    // Each withheld tax arrives as three columns: the amount here, the code as
                    // text further down, then the rate as a decimal. The taxes follow the same
                    // order each time: ISSQN, INSS, PIS, COFINS, IR and CSLL.
                    objLinha.GridCol_Ret_ISSQN = Convert.ToDecimal(drwItem["GridCol_Ret_ISSQN"]);
                    objLinha.GridCol_Ret_INSS = Convert.ToDecimal(drwItem["GridCol_Ret_INSS"]);
                    objLinha.GridCol_Ret_PIS = Convert.ToDecimal(drwItem["GridCol_Ret_PIS"]);
                    objLinha.GridCol_Ret_COFINS = Convert.ToDecimal(drwItem["GridCol_Ret_COFINS"]);
                    objLinha.GridCol_Ret_IR = Convert.ToDecimal(drwItem["GridCol_Ret_IR"]);
                    objLinha.GridCol_Ret_CSLL = Convert.ToDecimal(drwItem["GridCol_Ret_CSLL"]);
                    objLinha.GridCol_Cod_Ret_ISSQN = drwItem["GridCol_Cod_Ret_ISSQN"].ToString();
                    objLinha.GridCol_Cod_Ret_INSS = drwItem["GridCol_Cod_Ret_INSS"].ToString();
                    objLinha.GridCol_Cod_Ret_PIS = drwItem["GridCol_Cod_Ret_PIS"].ToString();
                    objLinha.GridCol_Cod_Ret_COFINS = drwItem["GridCol_Cod_Ret_COFINS"].ToString();
                    objLinha.GridCol_Cod_Ret_IR = drwItem["GridCol_Cod_Ret_IR"].ToString();
                    objLinha.GridCol_Cod_Ret_CSLL = drwItem["GridCol_Cod_Ret_CSLL"].ToString();
                    objLinha.GridCol_Perc_Ret_ISSQN = Convert.ToDecimal(drwItem["GridCol_Perc_Ret_ISSQN"]);
                    objLinha.GridCol_Perc_Ret_INSS = Convert.ToDecimal(drwItem["GridCol_Perc_Ret_INSS"]);
                    objLinha.GridCol_Perc_Ret_PIS = Convert.ToDecimal(drwItem["GridCol_Perc_Ret_PIS"]);
                    objLinha.GridCol_Perc_Ret_COFINS = Convert.ToDecimal(drwItem["GridCol_Perc_Ret_COFINS"]);
                    objLinha.GridCol_Perc_Ret_IR = Convert.ToDecimal(drwItem["GridCol_Perc_Ret_IR"]);
                    objLinha.GridCol_Perc_Ret_CSLL = Convert.ToDecimal(drwItem["GridCol_Perc_Ret_CSLL"]);
                    objLinha.GridCol_ISSQN_Ativ = drwItem["GridCol_ISSQN_Ativ"].ToString();
                    objLinha.GridCol_ISSQN_Forma_Trib = drwItem["GridCol_ISSQN_Forma_Trib"].ToString();
                    objLinha.GridCol_ISSQN_Local = drwItem["GridCol_ISSQN_Local"].ToString();
                    // Unlike the last-change date, the creation date has no null check, so every
                    // invoice row returned must carry one.
                    objLinha.GridCol_Data_Criacao = Convert.ToDateTime(drwItem["GridCol_Data_Criacao"]);
                    objLinha.GridCol_Usuario_Criador = drwItem["GridCol_Usuario_Criador"].ToString();
                    // Last-change date is optional, for example on invoices that were never
                    // edited, so null keeps the default value.
                    if (drwItem["GridCol_Data_Ultima_Alteracao"].Equals(DBNull.Value) == false)
                        objLinha.GridCol_Data_Ultima_Alteracao = Convert.ToDateTime(drwItem["GridCol_Data_Ultima_Alteracao"]);
                    objLinha.GridCol_Usuario_Ultima_Alteracao = drwItem["GridCol_Usuario_Ultima_Alteracao"].ToString();
                    // The four credit amounts are read like the other decimals, so a null credit
                    // column stops the load rather than reading as zero.
                    objLinha.GridCol_Credito_ICMS = Convert.ToDecimal(drwItem["GridCol_Credito_ICMS"]);
                    objLinha.GridCol_Credito_IPI = Convert.ToDecimal(drwItem["GridCol_Credito_IPI"]);
                    objLinha.GridCol_Credito_PIS = Convert.ToDecimal(drwItem["GridCol_Credito_PIS"]);
                    objLinha.GridCol_Credito_COFINS = Convert.ToDecimal(drwItem["GridCol_Credito_COFINS"]);
                    objLinha.GridCol_CTe_Ref_Nota = drwItem["GridCol_CTe_Ref_Nota"].ToString();
                    objLinha.GridCol_CTe_Ref_Emitente = drwItem["GridCol_CTe_Ref_Emitente"].ToString();
                    objLinha.GridCol_CTe_Ref_Total = Convert.ToDecimal(drwItem["GridCol_CTe_Ref_Total"]);
                    // Convert.ToInt32 rounds a decimal source to the nearest integer with ties to
                    // even. For example, 2.5 becomes 2 and 3.5 becomes 4, so these counts are only
                    // exact if the procedure returns whole numbers.
                    objLinha.GridCol_Seli_Criticidade = Convert.ToInt32(drwItem["GridCol_Seli_Criticidade"]);
                    objLinha.GridCol_Duplicatas_Qtde = Convert.ToInt32(drwItem["GridCol_Duplicatas_Qtde"]);
                    objLinha.GridCol_Duplicatas_Total = Convert.ToDecimal(drwItem["GridCol_Duplicatas_Total"]);
                    // Rows keep the order of the result table; nothing in this loop sorts or
                    // deduplicates them.
                    Itens.Add(objLinha);
                }
                // Null means success, including when the result table has no rows and Itens stays
                // empty.
                return null;
			}
			catch (Exception exCancelamento) when (token.IsCancellationRequested)
			{
				// This filter is evaluated only when an exception is thrown. The original
				// exception is kept as the inner exception and the token is attached, so callers
				// can tell a cancellation from another failure by its type and still inspect the
				// cause. If the token is cancelled but nothing throws, the load finishes and
				// returns null.
				return new System.OperationCanceledException("Operacao cancelada", exCancelamento, token);
			}
			catch (Exception ex)
			{
				// Any other exception is returned unchanged. A caller that ignores the return
				// value sees Itens empty or partly filled, with no other sign of the failure.
				return ex;
			}
		}
    }
}
