using System;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    #region CALTARIX.TabelaAttribute

	/// <summary><para>Descrição da Tabela: Pré-DFe - NFe - Detalhes - IBS e CBS</para><para>Gerada em: 16/09/2025 14:49:33</para></summary>
	#endregion
	public class clsPre_DFe_NFe_Det_IBSCBS : ClasseBase

	{
		private string myPdnfe_det_ibscbs_pdnfe_det_id = string.Empty;
		private clsPre_DFe_NFe_Det myPre_DFe_NFe_Det = null;

		/// <summary>Campo Não Identificado na Tabela</summary>
		public string Grupo { get; set; } = string.Empty;

		/// <summary>Situação Tributária <b>(Cominado com cClassTrib)</b></summary>
		public string CST { get; set; } = string.Empty;

		/// <summary>Campo cClassTrib (Sempre Obrigatório)</summary>
		public string cClassTrib { get; set; } = string.Empty;

		/// <summary>Valor da BC do IBS
		/// 
		/// 
		/// A BC do imposto será calculada por tipo de operação de acordo com a forma estabelecida na LC.
		/// Importante: no caso de importação, o valor da BC será a soma do valor contábil da mercadoria com as parcelas de tributos incidentes na importação, excetuando o próprio IBS e a CBS.
		/// 
		/// A alíquota será o valor incialmente estabelecido de 0,1% pela chamada lei complementar, que citou a alíquota a ser fixada dentro da faixa de 0,05% a 0,25%.
		/// 
		/// O campo aqui deve ser parametrizado pelo contábil conforme LC.</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal myVBC = default;

		/// <summary>Base de cálculo da operação ajustada pela redução da BC do IBS da UF</summary>
		public decimal vBC
		{
			get { return myVBC; }
			set { myVBC = value; }
		}

		/// <summary>Valor da Aliquota do IBS de Competência da UF</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal myPIBSUF = default;

		/// <summary>Percentual do IBS de competência de cada UF, a ser informado na aprovação da LC</summary>
		public decimal pIBSUF
		{
			get { return myPIBSUF; }
			set { myPIBSUF = value; }
		}

		/// <summary>Alíquota efetiva com a aplicação do fator redutor, conforme previsto na LC. 
		/// Operações sem redução da alíquota, preencher com “0”.
		/// 
		/// Quando da apuração do IBS no regime regular, será necessária a informação quando houver redução da alíquota em função de alguma política pública, como incentivo regional,</summary>
		public decimal pAliqEfetIBSUF { get; set; } = decimal.MinValue;

		/// <summary>Valor do Diferimento (Estorno) de IBS - UF</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal myVDifIBSUF = default;

		/// <summary>Valor do Diferimento (Estorno) de IBS - UF</summary>
		public decimal vDifIBSUF
		{
			get { return myVDifIBSUF; }
			set { myVDifIBSUF = value; }
		}

		/// <summary>Valor do IBS de Competencia da UF</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal myVIBSUF = default;

		/// <summary>Valor do IBS de Competencia da UF</summary>
		public decimal vIBSUF
		{
			get { return myVIBSUF; }
			set { myVIBSUF = value; }
		}

		/// <summary>Valor da Aliquota do IBS de Competência da Município
		/// 
		/// Mesmo item comentado acima</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal myPIBSMun = default;

		/// <summary>Percentual do IBS de Competência de cada Município a ser informado na aprovação da LC</summary>
		public decimal pIBSMun
		{
			get { return myPIBSMun; }
			set { myPIBSMun = value; }
		}

		/// <summary>Alíquota efetiva com a aplicação do fator redutor, conforme previsto na LC.
		/// Operações sem redução da alíquota, preencher com “0”.
		/// 
		/// Mesmo item comentado acima</summary>
		public decimal pAliqEfetIBSMun { get; set; } = decimal.MinValue;

		/// <summary>Valor do Diferimento (Estorno) de IBS - Município</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal myVDifIBSMun = default;

		/// <summary>Valor do Diferimento (Estorno) de IBS - Município</summary>
		public decimal vDifIBSMun
		{
			get { return myVDifIBSMun; }
			set { myVDifIBSMun = value; }
		}

		/// <summary>Valor do IBS de Competencia da Município</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal myVIBSMun = default;

		/// <summary>Valor do IBS de Competencia da Município</summary>
		public decimal vIBSMun
		{
			get { return myVIBSMun; }
			set { myVIBSMun = value; }
		}

		/// <summary>Valor Total acumulado do IBS</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal myVIBS = default;

		/// <summary>Valor Total acumulado do IBS</summary>
		public decimal vIBS
		{
			get { return myVIBS; }
			set { myVIBS = value; }
		}

		/// <summary>Valor da Aliquota da CBS de Competência da União
		/// 
		/// Mesmo item comentado acima</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal myPCBS = default;

		/// <summary>Percentual da CBS de Competência da União
		/// 
		/// Mesmo item comentado acima</summary>
		public decimal pCBS
		{
			get { return myPCBS; }
			set { myPCBS = value; }
		}

		/// <summary>Alíquota efetiva com a aplicação do fator redutor, conforme previsto na LC.
		/// Operações sem redução da alíquota, preencher com “0”.
		/// 
		/// Mesmo item comentado acima</summary>
		public decimal pAliqEfetCBS { get; set; } = decimal.MinValue;

		/// <summary>Valor do Diferimento (Estorno) de CBS</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal myVDifCBS = default;

		/// <summary>Valor do Diferimento (Estorno) de CBS</summary>
		public decimal vDifCBS
		{
			get { return myVDifCBS; }
			set { myVDifCBS = value; }
		}

		/// <summary>Valor do CBS de Competencia da União</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal myVCBS = default;

		/// <summary>Valor do CBS de Competencia da União</summary>
		public decimal vCBS
		{
			get { return myVCBS; }
			set { myVCBS = value; }
		}

		

		/// <summary><para>Valor de FK Utilizada na Propriedade: Pre_DFe_NFe_Det</para></summary>
		public clsPre_DFe_NFe_Det Pre_DFe_NFe_Det
		{
			get
			{
				// The parent is fetched only once, on first read, and only when a parent key is
				// known; an empty key returns null without touching the database.
				if (myPre_DFe_NFe_Det == null && !myPdnfe_det_ibscbs_pdnfe_det_id.IsNullOrWhiteSpace())
				{
					// With an open shared connection the parent is loaded on it; otherwise the
					// parent gets its own connection from the connection string, which is closed
					// right after loading so no connection is left open.
					if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					{
						myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao);
						myPre_DFe_NFe_Det.ID = myPdnfe_det_ibscbs_pdnfe_det_id;
						myPre_DFe_NFe_Det.Carregar();
					}
					else
					{
						myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao.String_Conexao);
						myPre_DFe_NFe_Det.ID = myPdnfe_det_ibscbs_pdnfe_det_id;
						myPre_DFe_NFe_Det.Carregar();
						myPre_DFe_NFe_Det.Conexao.Fechar();
					}
				}
				return myPre_DFe_NFe_Det;
			}
			set
			{
				// The key follows the object assigned, so Carregar and Inserir use the parent set
				// here; assigning null clears the key and makes both methods throw.
				myPre_DFe_NFe_Det = value;
				if (value != null)
					myPdnfe_det_ibscbs_pdnfe_det_id = myPre_DFe_NFe_Det.ID;
				else
					myPdnfe_det_ibscbs_pdnfe_det_id = string.Empty;
			}
		}

		public clsPre_DFe_NFe_Det_IBSCBS(clsSessao objSessao) : base(objSessao)
		{
		}
		public clsPre_DFe_NFe_Det_IBSCBS(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}
		public clsPre_DFe_NFe_Det_IBSCBS(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}

		public bool Carregar()
		{
			// The parent line item key is the only lookup key, so loading without it is rejected
			// before any database call.
			if (string.IsNullOrWhiteSpace(myPdnfe_det_ibscbs_pdnfe_det_id))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(Pre_DFe_NFe_Det)));
			}
			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPre_DFe_NFe_Det_IBSCBS_Carregar_ID");
			// The key is kept as a string but sent as Int, so it must hold an integer value for
			// the procedure call to succeed.
			objSP.Adicionar_Parametro("@pdnfe_det_ibscbs_pdnfe_det_id", System.Data.SqlDbType.Int, myPdnfe_det_ibscbs_pdnfe_det_id);
			try
			{
				myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			}
			catch (Exception ex)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
			}
			// An empty result leaves every field as it was and makes the method return false, so
			// callers can tell "not found" from a failed call, which throws.
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}
			bool functionReturnValue = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
			// Only the DataSet is released; the fields already hold copies of the values.
			objSP.Retorno_DataSet.Dispose();
			return functionReturnValue;
		}

		private void _Carregar_Campos(System.Data.DataSet dsQry)
		{
			// Only the first row is read; the parent key identifies at most one IBS/CBS record.
			System.Data.DataRow dr = dsQry.Tables[0].Rows[0];
            // Marks the object as backed by a database row.
            myCarregado = true;
            myPdnfe_det_ibscbs_pdnfe_det_id = dr["pdnfe_det_ibscbs_pdnfe_det_id"].ToString();
			// The cached parent is dropped because the key may have changed; the next read of
			// Pre_DFe_NFe_Det loads it again.
			myPre_DFe_NFe_Det = null;
			Grupo = dr["pdnfe_det_ibscbs_grupo"].ToString();
			CST = dr["pdnfe_det_ibscbs_CST"].ToString();
			cClassTrib = dr["pdnfe_det_ibscbs_cClassTrib"].ToString();
			// These columns are converted directly, so a NULL in any of them throws instead of
			// defaulting; only the three effective-rate columns accept NULL.
			vBC = Convert.ToDecimal(dr["pdnfe_det_ibscbs_vBC"]);
			pIBSUF = Convert.ToDecimal(dr["pdnfe_det_ibscbs_pIBSUF"]);
			// A NULL column becomes decimal.MinValue here, the same sentinel the property starts
			// with and that _Nulo_Se_Vazio turns back into DBNull on insert, so "no effective
			// rate" survives a load and save round trip instead of becoming 0.
			pAliqEfetIBSUF = dr.CALTARIX_GetValueOrDefault("pdnfe_det_ibscbs_pAliqEfetIBSUF", decimal.MinValue);
			vDifIBSUF = Convert.ToDecimal(dr["pdnfe_det_ibscbs_vDifIBSUF"]);
			vIBSUF = Convert.ToDecimal(dr["pdnfe_det_ibscbs_vIBSUF"]);
			pIBSMun = Convert.ToDecimal(dr["pdnfe_det_ibscbs_pIBSMun"]);
			pAliqEfetIBSMun = dr.CALTARIX_GetValueOrDefault("pdnfe_det_ibscbs_pAliqEfetIBSMun", decimal.MinValue);
			vDifIBSMun = Convert.ToDecimal(dr["pdnfe_det_ibscbs_vDifIBSMun"]);
			vIBSMun = Convert.ToDecimal(dr["pdnfe_det_ibscbs_vIBSMun"]);
			vIBS = Convert.ToDecimal(dr["pdnfe_det_ibscbs_vIBS"]);
			pCBS = Convert.ToDecimal(dr["pdnfe_det_ibscbs_pCBS"]);
			pAliqEfetCBS = dr.CALTARIX_GetValueOrDefault("pdnfe_det_ibscbs_pAliqEfetCBS", decimal.MinValue);
			vDifCBS = Convert.ToDecimal(dr["pdnfe_det_ibscbs_vDifCBS"]);
			vCBS = Convert.ToDecimal(dr["pdnfe_det_ibscbs_vCBS"]);
			
		}

		#region "Métodos"

		private void Salvar()
		{
			
		}

		/// <summary>Metodo Responsavel Pela Inserção de Dados</summary>
		public void Inserir()
		{
			// Insertion needs the parent key because the record is stored under that line item's
			// id.
			if (string.IsNullOrWhiteSpace(myPdnfe_det_ibscbs_pdnfe_det_id))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(Pre_DFe_NFe_Det)));
			}
			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPre_DFe_NFe_Det_IBSCBS_Inserir");
			objSP.Adicionar_Parametro("@pdnfe_det_ibscbs_pdnfe_det_id", System.Data.SqlDbType.Int, myPdnfe_det_ibscbs_pdnfe_det_id);
			objSP.Adicionar_Parametro("@pdnfe_det_ibscbs_grupo", System.Data.SqlDbType.VarChar, Grupo);
			objSP.Adicionar_Parametro("@pdnfe_det_ibscbs_CST", System.Data.SqlDbType.VarChar, CST);
			objSP.Adicionar_Parametro("@pdnfe_det_ibscbs_cClassTrib", System.Data.SqlDbType.VarChar, cClassTrib);
			objSP.Adicionar_Parametro("@pdnfe_det_ibscbs_vBC", System.Data.SqlDbType.Decimal, vBC);
			objSP.Adicionar_Parametro("@pdnfe_det_ibscbs_pIBSUF", System.Data.SqlDbType.Decimal, pIBSUF);
			// decimal.MinValue is sent as DBNull, so a row inserted without an effective rate
			// stores NULL rather than the sentinel number; the same applies to pAliqEfetIBSMun and
			// pAliqEfetCBS below.
			objSP.Adicionar_Parametro("@pdnfe_det_ibscbs_pAliqEfetIBSUF", System.Data.SqlDbType.Decimal, _Nulo_Se_Vazio(pAliqEfetIBSUF));
			objSP.Adicionar_Parametro("@pdnfe_det_ibscbs_vDifIBSUF", System.Data.SqlDbType.Decimal, vDifIBSUF);
			objSP.Adicionar_Parametro("@pdnfe_det_ibscbs_vIBSUF", System.Data.SqlDbType.Decimal, vIBSUF);
			objSP.Adicionar_Parametro("@pdnfe_det_ibscbs_pIBSMun", System.Data.SqlDbType.Decimal, pIBSMun);
			objSP.Adicionar_Parametro("@pdnfe_det_ibscbs_pAliqEfetIBSMun", System.Data.SqlDbType.Decimal, _Nulo_Se_Vazio(pAliqEfetIBSMun));
			objSP.Adicionar_Parametro("@pdnfe_det_ibscbs_vDifIBSMun", System.Data.SqlDbType.Decimal, vDifIBSMun);
			objSP.Adicionar_Parametro("@pdnfe_det_ibscbs_vIBSMun", System.Data.SqlDbType.Decimal, vIBSMun);
			objSP.Adicionar_Parametro("@pdnfe_det_ibscbs_vIBS", System.Data.SqlDbType.Decimal, vIBS);
			objSP.Adicionar_Parametro("@pdnfe_det_ibscbs_pCBS", System.Data.SqlDbType.Decimal, pCBS);
			objSP.Adicionar_Parametro("@pdnfe_det_ibscbs_pAliqEfetCBS", System.Data.SqlDbType.Decimal, _Nulo_Se_Vazio(pAliqEfetCBS));
			objSP.Adicionar_Parametro("@pdnfe_det_ibscbs_vDifCBS", System.Data.SqlDbType.Decimal, vDifCBS);
			objSP.Adicionar_Parametro("@pdnfe_det_ibscbs_vCBS", System.Data.SqlDbType.Decimal, vCBS);
			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
				// Set only after the procedure runs without error; a failure leaves the previous
				// state and rethrows the translated error.
				myCarregado = true;
			}
			catch (Exception ex)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
			}
		}

		/// <remarks>Retorno: DBNull se Valor Informado Igual a decimal.MinValue</remarks>
		private static object _Nulo_Se_Vazio(decimal dValor)
		{
			// decimal.MinValue is the "not informed" marker for the effective-rate fields; every
			// other value, including 0, is passed through unchanged.
			if (dValor == decimal.MinValue) return DBNull.Value; else return dValor;
		}
        #endregion
    }
}
