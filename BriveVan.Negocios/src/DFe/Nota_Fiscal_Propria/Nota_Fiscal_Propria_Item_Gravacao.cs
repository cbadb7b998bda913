/*
 * Validates and saves one item of an own-issued invoice through stored procedures, and can also
 * re-total the invoice. Conferir and Salvar both start with _Conferir_Regra, an in-memory check
 * that needs no connection. They then open a connection and call _Validar, which sends the item's
 * fields to a validation procedure and merges every returned problem row into one message. Salvar
 * then opens a transaction, calls the save procedure with the CFOP returned by validation, rolls
 * back if nothing was changed, runs the totalization procedure and commits. Errors are returned as
 * Exception values rather than thrown, and the connection is closed in finally.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.IO;
using BriveVan.Global;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
	/// <summary>
	/// Gravação dos dados de um item (sp_..._Item_Salvar): valida os campos no banco e totaliza os
	/// itens da nota. Salvar exige a nota já no banco e só atualiza o item informado.
	/// </summary>
	public static class Nota_Fiscal_Propria_Item_Gravacao
	{
		#region Classes

		/// <summary>
		/// Item fields as entered on screen. String fields default to empty, and the parameter
		/// helpers turn null into empty and trim it, so null and blank reach the procedures the
		/// same way. Decimal fields default to 0.
		/// </summary>
		public class Dados
		{
			public string Pkey { get; set; } = string.Empty;
			public string Unidade { get; set; } = string.Empty;
			public string Descricao_Tecnica { get; set; } = string.Empty;
			public string CFOP { get; set; } = string.Empty;

			public decimal ICMS_Aliquota { get; set; }
			/// <summary>Percentual da base do ICMS.</summary>
			public decimal ICMS_Base_Percentual { get; set; } = 100m;
			public decimal IPI_Aliquota { get; set; }
			public decimal ISS_Aliquota { get; set; }
			public decimal PIS_Aliquota { get; set; }
			public decimal COFINS_Aliquota { get; set; }

			public string InfAdProd_Usuario { get; set; } = string.Empty;
			/// <summary>
			/// Sent only by _Parametros_I2a, so the save procedure receives it but the validation
			/// procedure does not.
			/// </summary>
			public bool Entra_Total_Nota { get; set; } = true;
			public string CEST { get; set; } = string.Empty;
			public string cBenef { get; set; } = string.Empty;
			public string Pedido_Cliente { get; set; } = string.Empty;
			public string Item_Pedido_Cliente { get; set; } = string.Empty;

			public string CST_ICMS_Origem { get; set; } = string.Empty;
			public string CST_ICMS { get; set; } = string.Empty;
			public string CSOSN { get; set; } = string.Empty;

			public decimal ICMS_BC_Valor { get; set; }
			public decimal ICMS_Valor { get; set; }
			/// <summary>
			/// Unlike the other code fields it starts non-empty, so both procedures receive this
			/// code unless the caller replaces it.
			/// </summary>
			public string ICMS_Motivo_Desoneracao { get; set; } = "9";
			public decimal ICMS_Valor_Desoneracao { get; set; }

			public decimal IVA { get; set; }
			public decimal ICMS_ST_BC_Valor { get; set; }
			public decimal ICMS_ST_Valor { get; set; }
			public decimal ICMS_pICMSST { get; set; }
			public decimal ICMS_vBCSTRet { get; set; }
			public decimal ICMS_pST { get; set; }
			public decimal ICMS_vICMSSTRet { get; set; }
			public decimal ICMS_vBCFCP { get; set; }
			public decimal ICMS_pFCP { get; set; }
			public decimal ICMS_vFCP { get; set; }
			public decimal ICMS_vBCFCPST { get; set; }
			public decimal ICMS_pFCPST { get; set; }
			public decimal ICMS_vFCPST { get; set; }

			public decimal DIFAL_vBCUFDest { get; set; }
			public decimal DIFAL_pFCPUFDest { get; set; }
			public decimal DIFAL_vFCPUFDest { get; set; }
			public decimal DIFAL_vICMSUFDest { get; set; }
			public decimal DIFAL_vICMSUFRemet { get; set; }

			public string CST_IPI { get; set; } = string.Empty;
			public decimal IPI_Valor { get; set; }
			/// <summary>Código de enquadramento do IPI.</summary>
			public string IPI_cEnq { get; set; } = string.Empty;
			public decimal IPI_qUnid { get; set; }
			public decimal IPI_vUnid { get; set; }

			public string CST_PIS { get; set; } = string.Empty;
			public decimal PIS_BC_Valor { get; set; }
			public decimal PIS_Valor { get; set; }
			public string CST_COFINS { get; set; } = string.Empty;
			public decimal COFINS_BC_Valor { get; set; }
			public decimal COFINS_Valor { get; set; }

			/// <summary>
			/// Import-tax values, sent as-is by _Parametros_I2d to both procedures.
			/// </summary>
			public decimal II_Valor_Aduaneiro { get; set; }
			public decimal II_BC_Valor { get; set; }
			public decimal II_Valor_Despesas_Aduaneiras { get; set; }
			public decimal II_Valor_IOF { get; set; }
			public decimal II_Valor { get; set; }

			/// <summary>Número do FCI (Ficha de Conteúdo de Importação); gravado em maiúsculas.</summary>
			public string Numero_FCI { get; set; } = string.Empty;

			/// <summary>DFe referenciado: chave de acesso e o nº do item na nota referenciada.</summary>
			public string DFe_Referenciado_Chave { get; set; } = string.Empty;
			/// <summary>
			/// Only trimmed before sending, while the access key beside it also loses inner spaces
			/// and is uppercased.
			/// </summary>
			public string DFe_Referenciado_nItem { get; set; } = string.Empty;

			/// <summary>Percentual de devolução do item.</summary>
			public decimal pDevol { get; set; }
			/// <summary>Valor de IPI devolvido.</summary>
			public decimal vIPIDevol { get; set; }

			/// <summary>Código de Situação Tributária do grupo IBSCBS do item (cst).</summary>
			public string IBSCBS_CST { get; set; } = string.Empty;
			/// <summary>Código de Classificação Tributária (cClassTrib).</summary>
			public string IBSCBS_cClassTrib { get; set; } = string.Empty;
			public decimal IBSCBS_vBC { get; set; }
			/// <summary>
			/// The three groups start as instances. If a caller sets one to null, _Parametros_I2e
			/// substitutes a fresh group, so its six parameters go as 0 instead of failing.
			/// </summary>
			public Grupo_IBSCBS IBS_UF { get; set; } = new Grupo_IBSCBS();
			public Grupo_IBSCBS IBS_Mun { get; set; } = new Grupo_IBSCBS();
			public Grupo_IBSCBS CBS { get; set; } = new Grupo_IBSCBS();
			/// <summary>CST do tributo regular (CSTReg).</summary>
			public string TribRegular_CST { get; set; } = string.Empty;
			/// <summary>Código de Classificação Tributária do tributo regular (cClassTribReg).</summary>
			public string TribRegular_cClassTrib { get; set; } = string.Empty;
			public decimal TribRegular_pAliqEfetRegIBSUF { get; set; }
			public decimal TribRegular_vTribRegIBSUF { get; set; }
			public decimal TribRegular_pAliqEfetRegIBSMun { get; set; }
			public decimal TribRegular_vTribRegIBSMun { get; set; }
			public decimal TribRegular_pAliqEfetRegCBS { get; set; }
			public decimal TribRegular_vTribRegCBS { get; set; }
		}

		/// <summary>
		/// One IBS/CBS tax group. The same shape is reused for the state IBS, municipal IBS and CBS
		/// groups, and _Parametros_I2e maps each one onto its own parameter prefix.
		/// </summary>
		public class Grupo_IBSCBS
		{
			public decimal Aliquota { get; set; }
			public decimal Valor { get; set; }
			public decimal pRedAliq { get; set; }
			public decimal pAliqEfet { get; set; }
			public decimal pDif { get; set; }
			public decimal vDif { get; set; }
		}

		/// <summary>Avisos não bloqueantes devolvidos pela validação do item.</summary>
		public class Conferencia
		{
			/// <summary>
			/// Filled from the second result table of the validation procedure. The internal setter
			/// keeps callers outside the assembly from changing them.
			/// </summary>
			public bool Importacao { get; internal set; }
			public bool Valor_Zerado { get; internal set; }
		}

		/// <summary>Usado pelo Salvar: total da nota antes e depois da totalização dos itens e total das duplicatas.</summary>
		public class Resultado
		{
			/// <summary>
			/// Invoice total as reported by the totalization procedure before and after it ran.
			/// </summary>
			public decimal Total_Antes { get; internal set; }
			public decimal Total_Depois { get; internal set; }
			/// <summary>
			/// Count and summed value of the invoice's duplicatas, both read from the same
			/// totalization row.
			/// </summary>
			public int Duplicatas { get; internal set; }
			public decimal Total_Duplicatas { get; internal set; }

			/// <summary>
			/// Decimal comparison, so 100.0 and 100.00 count as equal. For example, Antes 100.00
			/// and Depois 112.50 gives true.
			/// </summary>
			public bool Total_Mudou
			{
				get { return (this.Total_Antes != this.Total_Depois); }
			}

			/// <summary>
			/// Without any duplicatas this is false even if the totals differ. Duplicatas 2,
			/// Total_Duplicatas 150 and Total_Depois 160 gives true. Duplicatas 0 gives false.
			/// </summary>
			public bool Duplicatas_Divergentes
			{
				get { return (this.Duplicatas > 0 && this.Total_Duplicatas != this.Total_Depois); }
			}
		}
		#endregion

		#region Métodos

		/// <summary>Confere a regra de negócio da nota e os campos do item, sem gravar nada.</summary>
		public static Exception Conferir(Nota_Fiscal_Propria objNota, Dados objDados, out Conferencia objConferencia)
		{
			// Assigned before any return, so the caller always gets a non-null object. Its flags
			// stay false when the rule check fails or when validation throws before reading the
			// summary.
			objConferencia = new Conferencia();

			// Runs before any connection is created, so a non-editable invoice or a missing item
			// never reaches the database.
			Exception objEx = _Conferir_Regra(objNota, objDados);
			if (objEx != null) return objEx;

			ConexaoSqlClient objConexao = null;

			try
			{
				objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
				// Discards the sanitized CFOP. The Conferencia flags are filled even when problems
				// are returned, because _Validar reads the summary before checking the messages.
				return _Validar(objConexao, objNota, objDados, objConferencia, out _);
			}
			catch (Exception objEx2)
			{
				// Exceptions are returned, not rethrown. Callers must check the return value to
				// learn of any failure.
				return objEx2;
			}
			finally
			{
				// The null-conditional covers a constructor that threw. The connection is closed
				// only if it is in the Open state.
				if (objConexao?.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}

		/// <summary>Atualiza o item e totaliza os itens na mesma transação. Se a gravação não alterar nada (Alterou = 0, a nota mudou de situação), a transação é desfeita e volta um aviso amigável.</summary>
		public static Exception Salvar(Nota_Fiscal_Propria objNota, Dados objDados, bool bTotal_Pela_Base_ICMS, out Resultado objResultado)
		{
			objResultado = new Resultado();

			Exception objEx = _Conferir_Regra(objNota, objDados);
			if (objEx != null) return objEx;

			ConexaoSqlClient objConexao = null;
			bool bTran_Aberta = false;

			try
			{
				objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

				// Validation runs before the transaction begins, and its Conferencia is thrown
				// away. sCFOP comes from the validation summary and replaces the raw objDados.CFOP
				// in the save call.
				objEx = _Validar(objConexao, objNota, objDados, new Conferencia(), out string sCFOP);
				if (objEx != null) return objEx;

				// The invoice key sent to both save-side procedures. Validation identifies the
				// invoice by its integer ID instead.
				string sPkey = objNota.Cabecalho.Nota_Fiscal.Pkey;

				objConexao.Transacao_Begin();
				// Set right after Begin so the catch block knows whether there is a transaction to
				// undo.
				bTran_Aberta = true;

				Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_Salvar");
				// Parameter order is the three keys first, then the blocks I2a to I2e. Only I2a
				// differs from what validation sent: it carries the sanitized CFOP and
				// Entra_Total_Nota.
				objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sPkey);
				objSP.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, objDados.Pkey);
				objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID);
				_Parametros_I2a(objSP, objDados, sCFOP);
				_Parametros_I2b(objSP, objDados);
				_Parametros_I2c(objSP, objDados);
				_Parametros_I2d(objSP, objDados);
				_Parametros_I2e(objSP, objDados);

				objConexao.Carregar_Stored_Procedure(objSP);
				// Reads the first row of the first result table. If that table or row is missing,
				// the error goes to catch, which rolls back.
				if (Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["Alterou"]) == 0)
				{
					// Nothing is committed and totalization is skipped. The flag is cleared
					// because the transaction is already closed.
					objConexao.Transacao_Rollback();
					bTran_Aberta = false;

					return new MensagemInformativa_Exception("A nota fiscal mudou de situação depois que esta tela foi aberta e não pode mais ser alterada. Nada foi gravado. Feche a tela e abra a nota de novo.");
				}

				// Runs inside the same transaction, so the item update and the new totals are
				// committed or undone together.
				Stored_Procedure objSP_Totais = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Totalizar_Itens");
				objSP_Totais.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sPkey);
				// Passed to the procedure as a bit. How it changes the totals is decided inside
				// the procedure.
				objSP_Totais.Adicionar_Parametro("@Total_Pela_Base_ICMS", SqlDbType.Bit, bTotal_Pela_Base_ICMS);

				objConexao.Carregar_Stored_Procedure(objSP_Totais);
				DataRow objResultado_DR = objSP_Totais.Retorno_DataSet.Tables[0].Rows[0];

				// Convert.ToDecimal throws on DBNull, which leads to the rollback. Fields assigned
				// before such a failure stay in objResultado even though nothing was committed.
				objResultado.Total_Antes = Convert.ToDecimal(objResultado_DR["Total_Antes"]);
				objResultado.Total_Depois = Convert.ToDecimal(objResultado_DR["Total_Depois"]);
				objResultado.Duplicatas = Convert.ToInt32(objResultado_DR["Duplicatas"]);
				objResultado.Total_Duplicatas = Convert.ToDecimal(objResultado_DR["Total_Duplicatas"]);

				// Commits only after every result field has been read, so a conversion failure
				// above still rolls back.
				objConexao.Transacao_Commit();
				bTran_Aberta = false;

				return null;
			}
			catch (Exception objEx2)
			{
				// Rolls back only when a transaction was begun and not yet ended. If validation
				// threw, there is nothing to undo.
				if (bTran_Aberta && objConexao?.Estado_Conexao == ConnectionState.Open)
					objConexao.Transacao_Rollback();

				return objEx2;
			}
			finally
			{
				if (objConexao?.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}
		#endregion

		#region Métodos Auxiliares

		/// <summary>Confere se a nota permite alteração e se o item foi informado.</summary>
		private static Exception _Conferir_Regra(Nota_Fiscal_Propria objNota, Dados objDados)
		{
			// A null invoice is treated like one that cannot be edited and gets the same message.
			if (objNota == null || !objNota.Permite_Editar)
				return new MensagemInformativa_Exception("Esta nota fiscal não pode ser alterada: ela já foi autorizada, foi cancelada ou não está numa situação que permita alteração.");

			// A null Dados, or a Pkey that is empty or only whitespace, is rejected here. Every
			// other field is left to the validation procedure.
			if (objDados == null || string.IsNullOrWhiteSpace(objDados.Pkey))
				return new MensagemInformativa_Exception("O item da nota fiscal não foi informado.");

			return null;
		}

		/// <summary>Valida o item no banco: junta as mensagens de problema, devolve o CFOP saneado e preenche os avisos.</summary>
		private static Exception _Validar(ConexaoSqlClient objConexao, Nota_Fiscal_Propria objNota, Dados objDados, Conferencia objConferencia, out string sCFOP)
		{
			// Sends the same field values as the save call, apart from the raw CFOP and the
			// missing Entra_Total_Nota, so that both procedures judge the same data.
			Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_Salvar_Validar");
			objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID);
			objSP.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, objDados.Pkey);

			// The trim-and-null handling repeats _Parametros_I2a, and any change there must be
			// mirrored here or the two procedures will see different values.
			objSP.Adicionar_Parametro("@fiot_prod_unit", SqlDbType.VarChar, (objDados.Unidade ?? string.Empty).Trim());
			// Technical description is not trimmed, here or in _Parametros_I2a.
			objSP.Adicionar_Parametro("@fiot_prod_desc_tecn", SqlDbType.VarChar, objDados.Descricao_Tecnica ?? string.Empty);
			// The raw CFOP, trimmed. The procedure returns the value to be saved in the CFOP
			// column of its summary row.
			objSP.Adicionar_Parametro("@fiot_clas_fkey", SqlDbType.VarChar, (objDados.CFOP ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiot_tax1_rate", SqlDbType.Decimal, objDados.ICMS_Aliquota);
			objSP.Adicionar_Parametro("@icms_base_perc", SqlDbType.Decimal, objDados.ICMS_Base_Percentual);
			objSP.Adicionar_Parametro("@fiot_tax2_rate", SqlDbType.Decimal, objDados.IPI_Aliquota);
			objSP.Adicionar_Parametro("@fiot_tax3_rate", SqlDbType.Decimal, objDados.ISS_Aliquota);
			objSP.Adicionar_Parametro("@fiot_pis_aliq", SqlDbType.Decimal, objDados.PIS_Aliquota);
			objSP.Adicionar_Parametro("@fiot_cofins_aliq", SqlDbType.Decimal, objDados.COFINS_Aliquota);
			objSP.Adicionar_Parametro("@fiot_nfe_inf_adic_user", SqlDbType.VarChar, (objDados.InfAdProd_Usuario ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiot_cest", SqlDbType.VarChar, (objDados.CEST ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiot_cBenef", SqlDbType.VarChar, (objDados.cBenef ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiot_cust_invo", SqlDbType.VarChar, (objDados.Pedido_Cliente ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiot_num_item_pc", SqlDbType.VarChar, (objDados.Item_Pedido_Cliente ?? string.Empty).Trim());
			_Parametros_I2b(objSP, objDados);
			_Parametros_I2c(objSP, objDados);
			_Parametros_I2d(objSP, objDados);
			_Parametros_I2e(objSP, objDados);

			objConexao.Carregar_Stored_Procedure(objSP);

			// Each row of the first table is one problem. An empty table means the item passed.
			List<string> lstMensagens = new List<string>();
			foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
			{
				lstMensagens.Add(objRow["Problema"].ToString().Trim());
			}

			// Read unconditionally and before the messages are checked, so sCFOP and the flags are
			// set even when problems exist. A missing second table throws to the caller's catch.
			DataRow objResumo_DR = objSP.Retorno_DataSet.Tables[1].Rows[0];
			// DBNull.ToString() returns an empty string, so a null CFOP becomes "".
			sCFOP = objResumo_DR["CFOP"].ToString().Trim();
			objConferencia.Importacao = Convert.ToBoolean(objResumo_DR["Importacao"]);
			objConferencia.Valor_Zerado = Convert.ToBoolean(objResumo_DR["Valor_Zerado"]);

			// With problem rows "A" and "B", the message is the header, a blank line, then "- A"
			// and "- B" on separate lines.
			if (lstMensagens.Count > 0)
				return new MensagemInformativa_Exception("O item não foi gravado:" + Environment.NewLine + Environment.NewLine + "- " + String.Join(Environment.NewLine + "- ", lstMensagens));

			return null;
		}

		/// <summary>Bloco de parâmetros de Stored_Procedure (I2) com o CFOP já saneado pela validação.</summary>
		private static void _Parametros_I2a(Stored_Procedure objSP, Dados objDados, string sCFOP)
		{
			// Used only by Salvar. It differs from _Validar's own block by taking sCFOP from
			// validation and by adding @fiot_entra_total_nf.
			objSP.Adicionar_Parametro("@fiot_prod_unit", SqlDbType.VarChar, (objDados.Unidade ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiot_prod_desc_tecn", SqlDbType.VarChar, objDados.Descricao_Tecnica ?? string.Empty);
			objSP.Adicionar_Parametro("@fiot_clas_fkey", SqlDbType.VarChar, sCFOP);
			objSP.Adicionar_Parametro("@fiot_tax1_rate", SqlDbType.Decimal, objDados.ICMS_Aliquota);
			objSP.Adicionar_Parametro("@icms_base_perc", SqlDbType.Decimal, objDados.ICMS_Base_Percentual);
			objSP.Adicionar_Parametro("@fiot_tax2_rate", SqlDbType.Decimal, objDados.IPI_Aliquota);
			objSP.Adicionar_Parametro("@fiot_tax3_rate", SqlDbType.Decimal, objDados.ISS_Aliquota);
			objSP.Adicionar_Parametro("@fiot_pis_aliq", SqlDbType.Decimal, objDados.PIS_Aliquota);
			objSP.Adicionar_Parametro("@fiot_cofins_aliq", SqlDbType.Decimal, objDados.COFINS_Aliquota);
			objSP.Adicionar_Parametro("@fiot_nfe_inf_adic_user", SqlDbType.VarChar, (objDados.InfAdProd_Usuario ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiot_entra_total_nf", SqlDbType.Bit, objDados.Entra_Total_Nota);
			objSP.Adicionar_Parametro("@fiot_cest", SqlDbType.VarChar, (objDados.CEST ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiot_cBenef", SqlDbType.VarChar, (objDados.cBenef ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiot_cust_invo", SqlDbType.VarChar, (objDados.Pedido_Cliente ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiot_num_item_pc", SqlDbType.VarChar, (objDados.Item_Pedido_Cliente ?? string.Empty).Trim());
		}

		/// <summary>
		/// ICMS codes, base, value, substitution and FCP fields. Shared by both procedures so they
		/// receive the same values.
		/// </summary>
		private static void _Parametros_I2b(Stored_Procedure objSP, Dados objDados)
		{
			objSP.Adicionar_Parametro("@fiot_prod_trib_situ_a", SqlDbType.VarChar, (objDados.CST_ICMS_Origem ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiot_prod_trib_situ", SqlDbType.VarChar, (objDados.CST_ICMS ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiot_cson_fkey", SqlDbType.VarChar, (objDados.CSOSN ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiot_motDesICMS", SqlDbType.VarChar, (objDados.ICMS_Motivo_Desoneracao ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiot_icms_valor_base", SqlDbType.Decimal, objDados.ICMS_BC_Valor);
			objSP.Adicionar_Parametro("@fiot_icms_valor", SqlDbType.Decimal, objDados.ICMS_Valor);
			objSP.Adicionar_Parametro("@fiot_desoneracao_icms", SqlDbType.Decimal, objDados.ICMS_Valor_Desoneracao);
			objSP.Adicionar_Parametro("@fiot_perc_iva", SqlDbType.Decimal, objDados.IVA);
			objSP.Adicionar_Parametro("@fiot_icms_valor_base_subst_trib", SqlDbType.Decimal, objDados.ICMS_ST_BC_Valor);
			objSP.Adicionar_Parametro("@fiot_icms_valor_subst_trib", SqlDbType.Decimal, objDados.ICMS_ST_Valor);
			objSP.Adicionar_Parametro("@fiot_icms_pICMSST", SqlDbType.Decimal, objDados.ICMS_pICMSST);
			objSP.Adicionar_Parametro("@fiot_icms_vBCSTRet", SqlDbType.Decimal, objDados.ICMS_vBCSTRet);
			objSP.Adicionar_Parametro("@fiot_icms_pST", SqlDbType.Decimal, objDados.ICMS_pST);
			objSP.Adicionar_Parametro("@fiot_icms_vICMSSTRet", SqlDbType.Decimal, objDados.ICMS_vICMSSTRet);
			objSP.Adicionar_Parametro("@fiot_icms_vBCFCP", SqlDbType.Decimal, objDados.ICMS_vBCFCP);
			objSP.Adicionar_Parametro("@fiot_icms_pFCP", SqlDbType.Decimal, objDados.ICMS_pFCP);
			objSP.Adicionar_Parametro("@fiot_icms_vFCP", SqlDbType.Decimal, objDados.ICMS_vFCP);
			objSP.Adicionar_Parametro("@fiot_icms_vBCFCPST", SqlDbType.Decimal, objDados.ICMS_vBCFCPST);
			objSP.Adicionar_Parametro("@fiot_icms_pFCPST", SqlDbType.Decimal, objDados.ICMS_pFCPST);
			objSP.Adicionar_Parametro("@fiot_icms_vFCPST", SqlDbType.Decimal, objDados.ICMS_vFCPST);
		}

		/// <summary>
		/// DIFAL, IPI, PIS and COFINS fields, shared by validation and save.
		/// </summary>
		private static void _Parametros_I2c(Stored_Procedure objSP, Dados objDados)
		{
			objSP.Adicionar_Parametro("@fiot_icms_vBCUFDest", SqlDbType.Decimal, objDados.DIFAL_vBCUFDest);
			objSP.Adicionar_Parametro("@fiot_icms_pFCPUFDest", SqlDbType.Decimal, objDados.DIFAL_pFCPUFDest);
			objSP.Adicionar_Parametro("@fiot_icms_vFCPUFDest", SqlDbType.Decimal, objDados.DIFAL_vFCPUFDest);
			objSP.Adicionar_Parametro("@fiot_icms_vICMSUFDest", SqlDbType.Decimal, objDados.DIFAL_vICMSUFDest);
			objSP.Adicionar_Parametro("@fiot_icms_vICMSUFRemet", SqlDbType.Decimal, objDados.DIFAL_vICMSUFRemet);

			objSP.Adicionar_Parametro("@fiot_csti_fkey", SqlDbType.VarChar, (objDados.CST_IPI ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiot_ipi_valor", SqlDbType.Decimal, objDados.IPI_Valor);
			// The enquadramento code is trimmed and uppercased, like the FCI number.
			objSP.Adicionar_Parametro("@fiot_spcei_id", SqlDbType.VarChar, (objDados.IPI_cEnq ?? string.Empty).Trim().ToUpper());
			objSP.Adicionar_Parametro("@fiot_ipi_qUnid", SqlDbType.Decimal, objDados.IPI_qUnid);
			objSP.Adicionar_Parametro("@fiot_ipi_vUnid", SqlDbType.Decimal, objDados.IPI_vUnid);

			objSP.Adicionar_Parametro("@fiot_cstp_fkey", SqlDbType.VarChar, (objDados.CST_PIS ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiot_pis_valor_bc", SqlDbType.Decimal, objDados.PIS_BC_Valor);
			objSP.Adicionar_Parametro("@fiot_pis_valor", SqlDbType.Decimal, objDados.PIS_Valor);

			objSP.Adicionar_Parametro("@fiot_cstc_fkey", SqlDbType.VarChar, (objDados.CST_COFINS ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiot_cofins_valor_bc", SqlDbType.Decimal, objDados.COFINS_BC_Valor);
			objSP.Adicionar_Parametro("@fiot_cofins_valor", SqlDbType.Decimal, objDados.COFINS_Valor);
		}

		/// <summary>
		/// Import tax, devolution, FCI and referenced-DFe fields, shared by validation and save.
		/// </summary>
		private static void _Parametros_I2d(Stored_Procedure objSP, Dados objDados)
		{
			objSP.Adicionar_Parametro("@fiot_ii_valor_aduaneiro", SqlDbType.Decimal, objDados.II_Valor_Aduaneiro);
			objSP.Adicionar_Parametro("@fiot_ii_valor_base_calculo", SqlDbType.Decimal, objDados.II_BC_Valor);
			objSP.Adicionar_Parametro("@fiot_ii_valor_desp_aduaneiras", SqlDbType.Decimal, objDados.II_Valor_Despesas_Aduaneiras);
			objSP.Adicionar_Parametro("@fiot_ii_valor_iof", SqlDbType.Decimal, objDados.II_Valor_IOF);
			objSP.Adicionar_Parametro("@fiot_ii_valor", SqlDbType.Decimal, objDados.II_Valor);

			objSP.Adicionar_Parametro("@fiot_pDevol", SqlDbType.Decimal, objDados.pDevol);
			objSP.Adicionar_Parametro("@fiot_vIPIDevol", SqlDbType.Decimal, objDados.vIPIDevol);

			objSP.Adicionar_Parametro("@fiot_numero_fci", SqlDbType.VarChar, (objDados.Numero_FCI ?? string.Empty).Trim().ToUpper());

			// Spaces are removed anywhere in the key, then the ends are trimmed and the key is
			// uppercased. For example, "12 34 ab" becomes "1234AB".
			objSP.Adicionar_Parametro("@fiotdr_chave_acesso", SqlDbType.VarChar, (objDados.DFe_Referenciado_Chave ?? string.Empty).Replace(" ", string.Empty).Trim().ToUpper());
			objSP.Adicionar_Parametro("@fiotdr_nitem", SqlDbType.VarChar, (objDados.DFe_Referenciado_nItem ?? string.Empty).Trim());
		}

		private static void _Parametros_I2e(Stored_Procedure objSP, Dados objDados)
		{
			// Guards against groups set to null by the caller. A substituted group has every value
			// at 0.
			Grupo_IBSCBS objIBS_UF = objDados.IBS_UF ?? new Grupo_IBSCBS();
			Grupo_IBSCBS objIBS_Mun = objDados.IBS_Mun ?? new Grupo_IBSCBS();
			Grupo_IBSCBS objCBS = objDados.CBS ?? new Grupo_IBSCBS();

			// Parameter names follow the nesting of the IBSCBS group: group, subgroup, then field,
			// for example gIBSUF_gRed_pRedAliq.
			objSP.Adicionar_Parametro("@fiotic_cst", SqlDbType.VarChar, (objDados.IBSCBS_CST ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiotic_cClassTrib", SqlDbType.VarChar, (objDados.IBSCBS_cClassTrib ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_vBC", SqlDbType.Decimal, objDados.IBSCBS_vBC);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gIBSUF_pIBSUF", SqlDbType.Decimal, objIBS_UF.Aliquota);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gIBSUF_vIBSUF", SqlDbType.Decimal, objIBS_UF.Valor);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gIBSUF_gRed_pRedAliq", SqlDbType.Decimal, objIBS_UF.pRedAliq);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gIBSUF_gRed_pAliqEfet", SqlDbType.Decimal, objIBS_UF.pAliqEfet);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gIBSUF_gDif_pDif", SqlDbType.Decimal, objIBS_UF.pDif);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gIBSUF_gDif_vDif", SqlDbType.Decimal, objIBS_UF.vDif);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gIBSMun_pIBSMun", SqlDbType.Decimal, objIBS_Mun.Aliquota);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gIBSMun_vIBSMun", SqlDbType.Decimal, objIBS_Mun.Valor);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gIBSMun_gRed_pRedAliq", SqlDbType.Decimal, objIBS_Mun.pRedAliq);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gIBSMun_gRed_pAliqEfet", SqlDbType.Decimal, objIBS_Mun.pAliqEfet);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gIBSMun_gDif_pDif", SqlDbType.Decimal, objIBS_Mun.pDif);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gIBSMun_gDif_vDif", SqlDbType.Decimal, objIBS_Mun.vDif);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gCBS_pCBS", SqlDbType.Decimal, objCBS.Aliquota);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gCBS_vCBS", SqlDbType.Decimal, objCBS.Valor);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gCBS_gRed_pRedAliq", SqlDbType.Decimal, objCBS.pRedAliq);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gCBS_gRed_pAliqEfet", SqlDbType.Decimal, objCBS.pAliqEfet);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gCBS_gDif_pDif", SqlDbType.Decimal, objCBS.pDif);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gCBS_gDif_vDif", SqlDbType.Decimal, objCBS.vDif);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gTribRegular_CSTReg", SqlDbType.VarChar, (objDados.TribRegular_CST ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gTribRegular_cClassTribReg", SqlDbType.VarChar, (objDados.TribRegular_cClassTrib ?? string.Empty).Trim());
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gTribRegular_pAliqEfetRegIBSUF", SqlDbType.Decimal, objDados.TribRegular_pAliqEfetRegIBSUF);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gTribRegular_vTribRegIBSUF", SqlDbType.Decimal, objDados.TribRegular_vTribRegIBSUF);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gTribRegular_pAliqEfetRegIBSMun", SqlDbType.Decimal, objDados.TribRegular_pAliqEfetRegIBSMun);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gTribRegular_vTribRegIBSMun", SqlDbType.Decimal, objDados.TribRegular_vTribRegIBSMun);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gTribRegular_pAliqEfetRegCBS", SqlDbType.Decimal, objDados.TribRegular_pAliqEfetRegCBS);
			objSP.Adicionar_Parametro("@fiotic_gIBSCBS_gTribRegular_vTribRegCBS", SqlDbType.Decimal, objDados.TribRegular_vTribRegCBS);
		}
		#endregion
	}
}
