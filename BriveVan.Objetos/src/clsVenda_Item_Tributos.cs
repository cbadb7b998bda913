/*
 * Carries the tax figures of one item between a DataRow and the parameters of a CALTARIX stored
 * procedure call. clsVenda_Item_Tributos holds the ICMS, DIFAL, IPI, PIS, COFINS, ISS and
 * transparency values, and its Calculado flag decides two things: whether a row yields any values
 * on load, and whether they are written on save as numbers or as DBNull. When a row also carries a
 * non-null IBS/CBS CST, an attached clsVenda_Item_IBSCBS is loaded from the same row under a
 * second prefix. That class is written to a procedure by its own Adicionar_Parametros, not by the
 * parent's. Each column and parameter name is a caller-supplied prefix plus a fixed suffix, so one
 * class serves any table that uses the same suffixes.
 */
using CALTARIX;
using CALTARIX.Extensions;
using System;
using System.Data;
using System.Linq;

namespace BriveVan.Objetos
{
	/// <summary>
	/// Tax values of one item. Numeric fields start at zero and CST strings at empty, and Limpar
	/// returns an instance to that state with IBSCBS set to null. Calculado is the switch for the
	/// whole object: it is true only after Carregar found a non-null icms_valor column or after a
	/// caller set it, and Adicionar_Parametros writes every value as DBNull while it is false.
	/// </summary>
	public class clsVenda_Item_Tributos
	{
		//=========================================================================================
		//Propriedades
		//=========================================================================================
		public bool Calculado { get; set; }
		#region ICMS / IPI
		/// <summary>
		/// Filled from the icms_valor_base column. Like every decimal loaded by Carregar, a DBNull
		/// column arrives here as 0, so a missing value and a real zero look the same once loaded.
		/// </summary>
		public decimal ICMS_Valor_Base { get; set; }
		public decimal ICMS_Valor { get; set; }
		public decimal ICMS_FCP_Valor_Base { get; set; }
		public decimal ICMS_FCP_Aliquota { get; set; }
		public decimal ICMS_FCP_Valor { get; set; }
		/// <summary>
		/// Initialized to empty rather than null, so the CST strings are never null before a load.
		/// Carregar also only ever assigns trimmed strings to them.
		/// </summary>
		public string IPI_CST { get; set; } = "";
		public decimal IPI_Valor_Base { get; set; }
		public decimal IPI_Valor { get; set; }
		public decimal ICMS_FCPST_Valor_Base { get; set; }
		public decimal ICMS_FCPST_Aliquota { get; set; }
		public decimal ICMS_FCPST_Valor { get; set; }
		public decimal ICMS_ST_Aliquota { get; set; }
		#endregion

		#region DIFAL
		/// <summary>
		/// The DIFAL group is read from and written to columns that share the icms_ suffix family
		/// (icms_vBCUFDest, icms_vICMSUFRemet and so on), not a difal_ prefix.
		/// </summary>
		public decimal DIFAL_Valor_Base { get; set; }
		public decimal DIFAL_FCP_Aliquota { get; set; }
		public decimal DIFAL_Aliquota_Interna_Destino { get; set; }
		public decimal DIFAL_Aliquota_Interestadual { get; set; }
		public decimal DIFAL_Partilha_Percentual { get; set; }
		public decimal DIFAL_FCP_Valor { get; set; }
		public decimal DIFAL_Valor { get; set; }
		public decimal DIFAL_Valor_Remetente { get; set; }
		#endregion

		#region PIS / COFINS / ISS
		/// <summary>
		/// Read as text and trimmed, so a DBNull column loads as an empty string, because
		/// DBNull.ToString() returns empty.
		/// </summary>
		public string PIS_CST { get; set; } = "";
		public decimal PIS_Aliquota { get; set; }
		public decimal PIS_Valor_Base { get; set; }
		public decimal PIS_Valor { get; set; }
		public string COFINS_CST { get; set; } = "";
		public decimal COFINS_Aliquota { get; set; }
		public decimal COFINS_Valor_Base { get; set; }
		public decimal COFINS_Valor { get; set; }
		public decimal ISS_Aliquota { get; set; }
		public decimal ISS_Valor_Base { get; set; }
		public decimal ISS_Valor { get; set; }
		public decimal ISS_Valor_Retido { get; set; }
		#endregion

		#region Transparência Fiscal
		/// <summary>
		/// Total and per-sphere transparency amounts. Nothing here checks that the federal, state
		/// and municipal parts add up to Transparencia_Valor; each field is loaded and saved on its
		/// own.
		/// </summary>
		public decimal Transparencia_Valor { get; set; }
		public decimal Transparencia_Valor_Federal { get; set; }
		public decimal Transparencia_Valor_Estadual { get; set; }
		public decimal Transparencia_Valor_Municipal { get; set; }
		#endregion

		#region IBS/CBS
		/// <summary>
		/// Null unless Carregar found a non-null cst column under the IBS/CBS prefix. Code that
		/// reads the item's IBS/CBS values must therefore handle null.
		/// </summary>
		public clsVenda_Item_IBSCBS IBSCBS { get; set; }
		#endregion
		//=========================================================================================

		//=========================================================================================
		//Métodos Auxiliares
		//=========================================================================================
		public void Limpar()
		{
			// Resetting Calculado first makes a cleared object save as all DBNull through
			// Adicionar_Parametros until it is loaded or recalculated again.
			Calculado = false;
			ICMS_Valor_Base = ICMS_Valor = ICMS_FCP_Valor_Base = ICMS_FCP_Aliquota = ICMS_FCP_Valor = ICMS_FCPST_Valor_Base = ICMS_FCPST_Aliquota = ICMS_FCPST_Valor = ICMS_ST_Aliquota = 0;
			DIFAL_Valor_Base = DIFAL_FCP_Aliquota = DIFAL_Aliquota_Interna_Destino = DIFAL_Aliquota_Interestadual = DIFAL_Partilha_Percentual = DIFAL_FCP_Valor = DIFAL_Valor = DIFAL_Valor_Remetente = 0;
			IPI_CST = string.Empty;
			IPI_Valor_Base = IPI_Valor = 0;
			PIS_CST = string.Empty;
			PIS_Aliquota = PIS_Valor_Base = PIS_Valor = 0;
			COFINS_CST = string.Empty;
			COFINS_Aliquota = COFINS_Valor_Base = COFINS_Valor = 0;
			ISS_Aliquota = ISS_Valor_Base = ISS_Valor = ISS_Valor_Retido = 0;
			Transparencia_Valor = Transparencia_Valor_Federal = Transparencia_Valor_Estadual = Transparencia_Valor_Municipal = 0;
			// The nested object is dropped rather than cleared, so a later Carregar builds a fresh
			// instance only when the row has IBS/CBS data.
			IBSCBS = null;
		}

		/// <summary>
		/// Loads the item's taxes from one row. sPrefixo_Item is the prefix for the classic tax
		/// columns and sPrefixo_IBSCBS the prefix for the IBS/CBS columns. Apart from the two guard
		/// columns, every column named below must exist in the row's table, or the DataRow indexer
		/// throws.
		/// </summary>
		public void Carregar(DataRow dr, string sPrefixo_Item, string sPrefixo_IBSCBS)
		{
			// Clearing comes before the guard, so a reused instance never keeps values from an
			// earlier row when this row has no tax data.
			Limpar();

			// icms_valor acts as the marker that taxes were calculated for this row. If the column
			// is absent or DBNull, the method returns with everything cleared and Calculado false.
			// This matches what Adicionar_Parametros writes for an uncalculated item, so a save
			// followed by a load keeps the item uncalculated.
			if (!dr.Table.Columns.Contains(sPrefixo_Item + "icms_valor") || dr[sPrefixo_Item + "icms_valor"].Equals(DBNull.Value)) return;

			//Variável auxiliar que é o comum entre as tabelas. Exemplo: venitem_... é o comum, logo, escrevo dr["venitem_icms_valor_base"] por dr[sPrefixo_Item + "icms_valor_base"]
			string pfx = sPrefixo_Item; 

			// Set before any other column is read. If a later column is missing and the indexer
			// throws, the object is left partly filled with Calculado already true.
			Calculado = true;

			//ICMS
			ICMS_Valor_Base = _Decimal(dr[pfx + "icms_valor_base"]);
			// Read a second time here, though the guard already proved it non-null, so it goes
			// through the same _Decimal conversion as the other fields.
			ICMS_Valor = _Decimal(dr[pfx + "icms_valor"]);
			ICMS_FCP_Valor_Base = _Decimal(dr[pfx + "icms_vBCFCP"]);
			ICMS_FCP_Aliquota = _Decimal(dr[pfx + "icms_pFCP"]);
			ICMS_FCP_Valor = _Decimal(dr[pfx + "icms_vFCP"]);
			ICMS_FCPST_Valor_Base = _Decimal(dr[pfx + "icms_vBCFCPST"]);
			ICMS_FCPST_Aliquota = _Decimal(dr[pfx + "icms_pFCPST"]);
			ICMS_FCPST_Valor = _Decimal(dr[pfx + "icms_vFCPST"]);
			ICMS_ST_Aliquota = _Decimal(dr[pfx + "icms_pICMSST"]);

			//DIFAL
			DIFAL_Valor_Base = _Decimal(dr[pfx + "icms_vBCUFDest"]);
			DIFAL_FCP_Aliquota = _Decimal(dr[pfx + "icms_pFCPUFDest"]);
			DIFAL_Aliquota_Interna_Destino = _Decimal(dr[pfx + "icms_pICMSUFDest"]);
			DIFAL_Aliquota_Interestadual = _Decimal(dr[pfx + "icms_pICMSInter"]);
			DIFAL_Partilha_Percentual = _Decimal(dr[pfx + "icms_pICMSInterPart"]);
			DIFAL_FCP_Valor = _Decimal(dr[pfx + "icms_vFCPUFDest"]);
			DIFAL_Valor = _Decimal(dr[pfx + "icms_vICMSUFDest"]);
			DIFAL_Valor_Remetente = _Decimal(dr[pfx + "icms_vICMSUFRemet"]);

			//IPI
			IPI_CST = dr[pfx + "ipi_cst"].ToString().Trim();
			// The IPI CST above and the PIS and COFINS CSTs below are the only classic fields read
			// as text. All others go through _Decimal.
			IPI_Valor_Base = _Decimal(dr[pfx + "ipi_valor_base"]);
			IPI_Valor = _Decimal(dr[pfx + "ipi_valor"]);

			//PIS/COFINS
			PIS_CST = dr[pfx + "pis_cst"].ToString().Trim();
			// Rates and values are stored as they come from the column. No rounding or percentage
			// scaling is applied, so the row's values pass through unchanged.
			PIS_Aliquota = _Decimal(dr[pfx + "pis_aliq"]);
			PIS_Valor_Base = _Decimal(dr[pfx + "pis_valor_base"]);
			PIS_Valor = _Decimal(dr[pfx + "pis_valor"]);
			// Same pattern as PIS_CST: a DBNull column becomes an empty string, not null.
			COFINS_CST = dr[pfx + "cofins_cst"].ToString().Trim();
			COFINS_Aliquota = _Decimal(dr[pfx + "cofins_aliq"]);
			COFINS_Valor_Base = _Decimal(dr[pfx + "cofins_valor_base"]);
			COFINS_Valor = _Decimal(dr[pfx + "cofins_valor"]);

			//ISS
			ISS_Aliquota = _Decimal(dr[pfx + "iss_aliq"]);
			// ISS_Valor_Retido is loaded as a separate column and not derived from ISS_Valor, so
			// the two can differ.
			ISS_Valor_Base = _Decimal(dr[pfx + "iss_valor_base"]);
			ISS_Valor = _Decimal(dr[pfx + "iss_valor"]);
			ISS_Valor_Retido = _Decimal(dr[pfx + "iss_valor_retido"]);

			//Transparência Fiscal
			Transparencia_Valor = _Decimal(dr[pfx + "transparencia_valor"]);
			// Each transparency part has its own column, so a row holding only the total still
			// loads the parts as 0.
			Transparencia_Valor_Federal = _Decimal(dr[pfx + "transparencia_valor_federal"]);
			Transparencia_Valor_Estadual = _Decimal(dr[pfx + "transparencia_valor_estadual"]);
			Transparencia_Valor_Municipal = _Decimal(dr[pfx + "transparencia_valor_municipal"]);

			//IBS/CBS
			if (dr.Table.Columns.Contains(sPrefixo_IBSCBS + "cst") && !dr[sPrefixo_IBSCBS + "cst"].Equals(DBNull.Value))
			{
				// The IBS/CBS object is created only when this second guard passes. That guard is
				// reached only when the ICMS guard above also passed, so a row with IBS/CBS data
				// but a null icms_valor leaves IBSCBS null.
				IBSCBS = new clsVenda_Item_IBSCBS();
				// The nested loader does no column checks of its own beyond this cst test, so the
				// row must carry all of its gIBSCBS_ columns under the same prefix.
				IBSCBS.Carregar(dr, sPrefixo_IBSCBS);
			}
		}

		public void Adicionar_Parametros(CALTARIX.Stored_Procedure objSP, string sPrefixo)
		{
			// The flag is copied once, so every parameter of this call follows the same choice.
			// The (object) casts below let the decimal and DBNull branches share one type in the
			// conditional.
			bool ok = Calculado;

			//ICMS
			objSP.Adicionar_Parametro("@" + sPrefixo + "icms_valor_base", SqlDbType.Decimal, ok ? (object)ICMS_Valor_Base : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "icms_valor", SqlDbType.Decimal, ok ? (object)ICMS_Valor : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "icms_vBCFCP", SqlDbType.Decimal, ok ? (object)ICMS_FCP_Valor_Base : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "icms_pFCP", SqlDbType.Decimal, ok ? (object)ICMS_FCP_Aliquota : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "icms_vFCP", SqlDbType.Decimal, ok ? (object)ICMS_FCP_Valor : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "icms_vBCFCPST", SqlDbType.Decimal, ok ? (object)ICMS_FCPST_Valor_Base : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "icms_pFCPST", SqlDbType.Decimal, ok ? (object)ICMS_FCPST_Aliquota : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "icms_vFCPST", SqlDbType.Decimal, ok ? (object)ICMS_FCPST_Valor : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "icms_pICMSST", SqlDbType.Decimal, ok ? (object)ICMS_ST_Aliquota : DBNull.Value, false);

			//DIFAL
			objSP.Adicionar_Parametro("@" + sPrefixo + "icms_vBCUFDest", SqlDbType.Decimal, ok ? (object)DIFAL_Valor_Base : DBNull.Value, false);
			// The DIFAL parameters reuse the icms_ suffixes that Carregar reads, so the names stay
			// symmetric with the load.
			objSP.Adicionar_Parametro("@" + sPrefixo + "icms_pFCPUFDest", SqlDbType.Decimal, ok ? (object)DIFAL_FCP_Aliquota : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "icms_pICMSUFDest", SqlDbType.Decimal, ok ? (object)DIFAL_Aliquota_Interna_Destino : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "icms_pICMSInter", SqlDbType.Decimal, ok ? (object)DIFAL_Aliquota_Interestadual : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "icms_pICMSInterPart", SqlDbType.Decimal, ok ? (object)DIFAL_Partilha_Percentual : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "icms_vFCPUFDest", SqlDbType.Decimal, ok ? (object)DIFAL_FCP_Valor : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "icms_vICMSUFDest", SqlDbType.Decimal, ok ? (object)DIFAL_Valor : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "icms_vICMSUFRemet", SqlDbType.Decimal, ok ? (object)DIFAL_Valor_Remetente : DBNull.Value, false);

			//IPI
			objSP.Adicionar_Parametro("@" + sPrefixo + "ipi_cst", SqlDbType.VarChar, _Texto(ok, IPI_CST), false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "ipi_valor_base", SqlDbType.Decimal, ok ? (object)IPI_Valor_Base : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "ipi_valor", SqlDbType.Decimal, ok ? (object)IPI_Valor : DBNull.Value, false);

			//PIS/COFINS
			objSP.Adicionar_Parametro("@" + sPrefixo + "pis_cst", SqlDbType.VarChar, _Texto(ok, PIS_CST), false);
			// Decimals are passed as they are. An ok item with a zero rate sends 0, not DBNull, so
			// only Calculado and not a zero value produces nulls.
			objSP.Adicionar_Parametro("@" + sPrefixo + "pis_aliq", SqlDbType.Decimal, ok ? (object)PIS_Aliquota : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "pis_valor_base", SqlDbType.Decimal, ok ? (object)PIS_Valor_Base : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "pis_valor", SqlDbType.Decimal, ok ? (object)PIS_Valor : DBNull.Value, false);
			// COFINS follows the same text and decimal rules as PIS.
			objSP.Adicionar_Parametro("@" + sPrefixo + "cofins_cst", SqlDbType.VarChar, _Texto(ok, COFINS_CST), false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "cofins_aliq", SqlDbType.Decimal, ok ? (object)COFINS_Aliquota : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "cofins_valor_base", SqlDbType.Decimal, ok ? (object)COFINS_Valor_Base : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "cofins_valor", SqlDbType.Decimal, ok ? (object)COFINS_Valor : DBNull.Value, false);

			//ISS
			objSP.Adicionar_Parametro("@" + sPrefixo + "iss_aliq", SqlDbType.Decimal, ok ? (object)ISS_Aliquota : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "iss_valor_base", SqlDbType.Decimal, ok ? (object)ISS_Valor_Base : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "iss_valor", SqlDbType.Decimal, ok ? (object)ISS_Valor : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "iss_valor_retido", SqlDbType.Decimal, ok ? (object)ISS_Valor_Retido : DBNull.Value, false);

			//Transparência Fiscal
			objSP.Adicionar_Parametro("@" + sPrefixo + "transparencia_valor", SqlDbType.Decimal, ok ? (object)Transparencia_Valor : DBNull.Value, false);
			// The transparency amounts are the last parameters. Their names mirror the four
			// transparencia_ columns that Carregar reads.
			objSP.Adicionar_Parametro("@" + sPrefixo + "transparencia_valor_federal", SqlDbType.Decimal, ok ? (object)Transparencia_Valor_Federal : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "transparencia_valor_estadual", SqlDbType.Decimal, ok ? (object)Transparencia_Valor_Estadual : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "transparencia_valor_municipal", SqlDbType.Decimal, ok ? (object)Transparencia_Valor_Municipal : DBNull.Value, false);
		}
		//=========================================================================================

		//=========================================================================================
		//Métodos internos
		//=========================================================================================
		private static object _Texto(bool bCalculado, string valor) { return bCalculado ? (valor ?? string.Empty) : (object)DBNull.Value; }
		/// <summary>
		/// Turns a column value into a decimal, with null or DBNull giving 0. For example, DBNull
		/// gives 0 and a boxed int 3 gives 3m. Any other value goes to Convert.ToDecimal, which
		/// throws if it cannot convert it. Internal, so clsVenda_Item_IBSCBS can share it.
		/// </summary>
		internal static decimal _Decimal(object valor) { return (valor != null && !valor.Equals(DBNull.Value)) ? Convert.ToDecimal(valor) : 0; }
		/// <summary>
		/// Like _Decimal, but keeps a missing value as null instead of 0. clsVenda_Item_IBSCBS uses
		/// it for its optional rates and values, which are later written back as DBNull.
		/// </summary>
		internal static decimal? _Decimal_Nulo(object valor) { return (valor != null && !valor.Equals(DBNull.Value)) ? (decimal?)Convert.ToDecimal(valor) : null; }
		//=========================================================================================
	}

	/// <summary>
	/// IBS/CBS values of one item, named after their column suffixes. Required figures are plain
	/// decimals that load 0 when the column is DBNull. The reduction, effective-rate and
	/// regular-taxation figures are nullable, so an absent value survives a load and save as DBNull
	/// rather than turning into 0.
	/// </summary>
	public class clsVenda_Item_IBSCBS
	{
		//=========================================================================================
		//Propriedades
		//=========================================================================================
		public string CST { get; set; } = "";
		/// <summary>
		/// Defaults to empty, like CST. Carregar always assigns trimmed text, so none of the string
		/// fields is null after a load.
		/// </summary>
		public string cClassTrib { get; set; } = "";
		public decimal vBC { get; set; }
		public decimal pIBSUF { get; set; }
		/// <summary>
		/// Nullable, so null means the column was DBNull and a value of 0 means a stored zero.
		/// Adicionar_Parametros keeps that difference.
		/// </summary>
		public decimal? IBSUF_pRedAliq { get; set; }
		public decimal? IBSUF_pAliqEfet { get; set; }
		public decimal vIBSUF { get; set; }
		public decimal pIBSMun { get; set; }
		public decimal? IBSMun_pRedAliq { get; set; }
		public decimal? IBSMun_pAliqEfet { get; set; }
		public decimal vIBSMun { get; set; }
		public decimal vIBS { get; set; }
		public decimal pCBS { get; set; }
		public decimal? CBS_pRedAliq { get; set; }
		public decimal? CBS_pAliqEfet { get; set; }
		public decimal vCBS { get; set; }
		/// <summary>
		/// The regular-taxation CST and class code are plain strings. A DBNull column loads as
		/// empty, and _Texto sends empty back, not DBNull.
		/// </summary>
		public string TribRegular_CSTReg { get; set; } = "";
		public string TribRegular_cClassTribReg { get; set; } = "";
		public decimal? TribRegular_pAliqEfetRegIBSUF { get; set; }
		public decimal? TribRegular_vTribRegIBSUF { get; set; }
		public decimal? TribRegular_pAliqEfetRegIBSMun { get; set; }
		public decimal? TribRegular_vTribRegIBSMun { get; set; }
		public decimal? TribRegular_pAliqEfetRegCBS { get; set; }
		public decimal? TribRegular_vTribRegCBS { get; set; }
		//=========================================================================================

		//=========================================================================================
		//Métodos Auxiliares
		//=========================================================================================
		public void Carregar(DataRow dr, string sPrefixo)
		{
			// Unlike the parent class, this loader has no Calculado flag and no guard. The caller
			// checks that the cst column exists and is non-null before it creates this object.
			CST = dr[sPrefixo + "cst"].ToString().Trim();
			cClassTrib = dr[sPrefixo + "cClassTrib"].ToString().Trim();
			// Each required decimal comes from a gIBSCBS_ column through the parent's _Decimal.
			// The optional ones use _Decimal_Nulo, so the two families differ only in how DBNull
			// is kept.
			vBC = clsVenda_Item_Tributos._Decimal(dr[sPrefixo + "gIBSCBS_vBC"]);
			pIBSUF = clsVenda_Item_Tributos._Decimal(dr[sPrefixo + "gIBSCBS_gIBSUF_pIBSUF"]);
			IBSUF_pRedAliq = clsVenda_Item_Tributos._Decimal_Nulo(dr[sPrefixo + "gIBSCBS_gIBSUF_gRed_pRedAliq"]);
			IBSUF_pAliqEfet = clsVenda_Item_Tributos._Decimal_Nulo(dr[sPrefixo + "gIBSCBS_gIBSUF_gRed_pAliqEfet"]);
			vIBSUF = clsVenda_Item_Tributos._Decimal(dr[sPrefixo + "gIBSCBS_gIBSUF_vIBSUF"]);
			pIBSMun = clsVenda_Item_Tributos._Decimal(dr[sPrefixo + "gIBSCBS_gIBSMun_pIBSMun"]);
			IBSMun_pRedAliq = clsVenda_Item_Tributos._Decimal_Nulo(dr[sPrefixo + "gIBSCBS_gIBSMun_gRed_pRedAliq"]);
			IBSMun_pAliqEfet = clsVenda_Item_Tributos._Decimal_Nulo(dr[sPrefixo + "gIBSCBS_gIBSMun_gRed_pAliqEfet"]);
			vIBSMun = clsVenda_Item_Tributos._Decimal(dr[sPrefixo + "gIBSCBS_gIBSMun_vIBSMun"]);
			vIBS = clsVenda_Item_Tributos._Decimal(dr[sPrefixo + "gIBSCBS_vIBS"]);
			pCBS = clsVenda_Item_Tributos._Decimal(dr[sPrefixo + "gIBSCBS_gCBS_pCBS"]);
			CBS_pRedAliq = clsVenda_Item_Tributos._Decimal_Nulo(dr[sPrefixo + "gIBSCBS_gCBS_gRed_pRedAliq"]);
			CBS_pAliqEfet = clsVenda_Item_Tributos._Decimal_Nulo(dr[sPrefixo + "gIBSCBS_gCBS_gRed_pAliqEfet"]);
			vCBS = clsVenda_Item_Tributos._Decimal(dr[sPrefixo + "gIBSCBS_gCBS_vCBS"]);
			TribRegular_CSTReg = dr[sPrefixo + "gIBSCBS_gTribRegular_CSTReg"].ToString().Trim();
			TribRegular_cClassTribReg = dr[sPrefixo + "gIBSCBS_gTribRegular_cClassTribReg"].ToString().Trim();
			TribRegular_pAliqEfetRegIBSUF = clsVenda_Item_Tributos._Decimal_Nulo(dr[sPrefixo + "gIBSCBS_gTribRegular_pAliqEfetRegIBSUF"]);
			TribRegular_vTribRegIBSUF = clsVenda_Item_Tributos._Decimal_Nulo(dr[sPrefixo + "gIBSCBS_gTribRegular_vTribRegIBSUF"]);
			TribRegular_pAliqEfetRegIBSMun = clsVenda_Item_Tributos._Decimal_Nulo(dr[sPrefixo + "gIBSCBS_gTribRegular_pAliqEfetRegIBSMun"]);
			TribRegular_vTribRegIBSMun = clsVenda_Item_Tributos._Decimal_Nulo(dr[sPrefixo + "gIBSCBS_gTribRegular_vTribRegIBSMun"]);
			TribRegular_pAliqEfetRegCBS = clsVenda_Item_Tributos._Decimal_Nulo(dr[sPrefixo + "gIBSCBS_gTribRegular_pAliqEfetRegCBS"]);
			TribRegular_vTribRegCBS = clsVenda_Item_Tributos._Decimal_Nulo(dr[sPrefixo + "gIBSCBS_gTribRegular_vTribRegCBS"]);
		}

		/// <summary>
		/// Adds one parameter per property with the same "@" + sPrefixo + suffix naming as the
		/// load. Text goes through _Texto, required decimals go as their value, and nullable
		/// decimals go as DBNull when they have no value.
		/// </summary>
		public void Adicionar_Parametros(CALTARIX.Stored_Procedure objSP, string sPrefixo)
		{
			// No flag gates this method, so it sends real values whenever it is called. It is the
			// caller who decides whether an item without IBS/CBS data reaches it.
			objSP.Adicionar_Parametro("@" + sPrefixo + "cst", SqlDbType.VarChar, _Texto(CST), false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "cClassTrib", SqlDbType.VarChar, _Texto(cClassTrib), false);
			// Required decimals are never null, so an item that loaded DBNull for them sends 0
			// here, not DBNull.
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_vBC", SqlDbType.Decimal, vBC, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_gIBSUF_pIBSUF", SqlDbType.Decimal, pIBSUF, false);
			// HasValue chooses between the boxed value and DBNull. A reduction rate that was
			// absent on load is therefore sent back as DBNull.
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_gIBSUF_gRed_pRedAliq", SqlDbType.Decimal, IBSUF_pRedAliq.HasValue ? (object)IBSUF_pRedAliq.Value : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_gIBSUF_gRed_pAliqEfet", SqlDbType.Decimal, IBSUF_pAliqEfet.HasValue ? (object)IBSUF_pAliqEfet.Value : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_gIBSUF_vIBSUF", SqlDbType.Decimal, vIBSUF, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_gIBSMun_pIBSMun", SqlDbType.Decimal, pIBSMun, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_gIBSMun_gRed_pRedAliq", SqlDbType.Decimal, IBSMun_pRedAliq.HasValue ? (object)IBSMun_pRedAliq.Value : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_gIBSMun_gRed_pAliqEfet", SqlDbType.Decimal, IBSMun_pAliqEfet.HasValue ? (object)IBSMun_pAliqEfet.Value : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_gIBSMun_vIBSMun", SqlDbType.Decimal, vIBSMun, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_vIBS", SqlDbType.Decimal, vIBS, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_gCBS_pCBS", SqlDbType.Decimal, pCBS, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_gCBS_gRed_pRedAliq", SqlDbType.Decimal, CBS_pRedAliq.HasValue ? (object)CBS_pRedAliq.Value : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_gCBS_gRed_pAliqEfet", SqlDbType.Decimal, CBS_pAliqEfet.HasValue ? (object)CBS_pAliqEfet.Value : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_gCBS_vCBS", SqlDbType.Decimal, vCBS, false);
			// The regular-taxation text fields follow the same _Texto rule as CST, so blank values
			// are written as empty strings.
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_gTribRegular_CSTReg", SqlDbType.VarChar, _Texto(TribRegular_CSTReg), false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_gTribRegular_cClassTribReg", SqlDbType.VarChar, _Texto(TribRegular_cClassTribReg), false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_gTribRegular_pAliqEfetRegIBSUF", SqlDbType.Decimal, TribRegular_pAliqEfetRegIBSUF.HasValue ? (object)TribRegular_pAliqEfetRegIBSUF.Value : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_gTribRegular_vTribRegIBSUF", SqlDbType.Decimal, TribRegular_vTribRegIBSUF.HasValue ? (object)TribRegular_vTribRegIBSUF.Value : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_gTribRegular_pAliqEfetRegIBSMun", SqlDbType.Decimal, TribRegular_pAliqEfetRegIBSMun.HasValue ? (object)TribRegular_pAliqEfetRegIBSMun.Value : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_gTribRegular_vTribRegIBSMun", SqlDbType.Decimal, TribRegular_vTribRegIBSMun.HasValue ? (object)TribRegular_vTribRegIBSMun.Value : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_gTribRegular_pAliqEfetRegCBS", SqlDbType.Decimal, TribRegular_pAliqEfetRegCBS.HasValue ? (object)TribRegular_pAliqEfetRegCBS.Value : DBNull.Value, false);
			objSP.Adicionar_Parametro("@" + sPrefixo + "gIBSCBS_gTribRegular_vTribRegCBS", SqlDbType.Decimal, TribRegular_vTribRegCBS.HasValue ? (object)TribRegular_vTribRegCBS.Value : DBNull.Value, false);
		}
		//=========================================================================================

		//=========================================================================================
		//Método interno
		//=========================================================================================
		private static object _Texto(string valor)
		{
			// Blank or whitespace-only text becomes an empty string, so "  " is sent as "".
			// Non-blank text is returned unchanged and untrimmed, and this helper never yields
			// DBNull, unlike the parent's _Texto.
			return (valor.IsNullOrWhiteSpace()) ? string.Empty : valor;
		}
		//=========================================================================================
	}
}
