/*
 * Holds the settings of one movement type: direction, CFOP codes, tax and cost flags, and links to
 * the PIS, COFINS, ICMS and IPI CST codes, an IPI classification code and a fiscal exception. The
 * record has two keys, the string Pkey and the int ID, and Carregar can locate it by either, then
 * fills both from the row. Each linked fiscal object is stored as a string key and loaded on the
 * first read of its property, sharing the open connection or opening and closing one of its own.
 * Reloading clears every cached linked object so it matches the new keys. Branch permissions are
 * added or removed by Pkey through stored procedures.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Objetos;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
	public class clsTipo_Movimento : ClasseBase
	{
		#region "Propriedades"
	
		/// <summary>
		/// Pkey and ID are separate keys; Carregar fills both, whichever one it was given.
		/// </summary>
		public string Pkey { get; set; } = string.Empty;
		/// <summary>
		/// int.MinValue marks an unset ID; Carregar treats it like a blank Pkey.
		/// </summary>
		public int ID { get; set; } = int.MinValue;
		public string Nome { get; set; } = string.Empty;		
		/// <summary>
		/// Entrada is only the default for a new object; _Carregar_Campos sets it from the
		/// moty_tipo column.
		/// </summary>
		public eTipo Tipo { get; set; } = eTipo.Entrada;
		public bool Entrada_Obriga_Pedido_de_Compra { get; set; } = false;
		public bool Gerar_Ordem_Producao_Em_Cascata { get; set; } = false;
		public string Natureza_Operacao { get; set; } = string.Empty;		
		public string Codigo { get; set; } = string.Empty;
		public bool Movimenta_Estoque { get; set; } = false;
		public string CFOP_Interno { get; set; } = string.Empty;
		public string CFOP_Interestadual { get; set; } = string.Empty;
		public string CFOP_Operacao_Exterior { get; set; } = string.Empty;		
		
		/// <summary>
		/// The stored key of the PIS CST link; myCST_PIS only caches the object loaded from it.
		/// </summary>
		private string myMoty_cstp_fkey = string.Empty;
		private clsCST_PIS myCST_PIS = null;
		public clsCST_PIS CST_PIS
		{
			get
			{
				// Loads only when nothing is cached and the key is not blank, so a record without
				// this link returns null.
				if (myCST_PIS == null && !myMoty_cstp_fkey.IsNullOrWhiteSpace())
				{
					// With an open connection the child loads through it; otherwise it opens its
					// own from the connection string and closes it after Carregar.
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCST_PIS = new clsCST_PIS(mySessao, myConexao);
						myCST_PIS.ID = myMoty_cstp_fkey;
						myCST_PIS.Carregar();
					}
					else
					{
						myCST_PIS = new clsCST_PIS(mySessao, myConexao.String_Conexao);
						myCST_PIS.ID = myMoty_cstp_fkey;
						myCST_PIS.Carregar();
						myCST_PIS.Conexao.Fechar();
					}
				}
				return myCST_PIS;
			}
			set
			{
				// A null assignment clears the key too, so a later read returns null instead of
				// reloading the old link.
				myCST_PIS = value;
				if (value != null) myMoty_cstp_fkey = myCST_PIS.ID;
				else myMoty_cstp_fkey = string.Empty;
			}
		}
		
		/// <summary>
		/// Same key-plus-cache pattern as CST_PIS, for the COFINS CST.
		/// </summary>
		private string myMoty_cstc_fkey = string.Empty;
		private clsCST_COFINS myCST_COFINS = null;
		public clsCST_COFINS CST_COFINS
		{
			get
			{
				if (myCST_COFINS == null && !myMoty_cstc_fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCST_COFINS = new clsCST_COFINS(mySessao, myConexao);
						myCST_COFINS.ID = myMoty_cstc_fkey;
						myCST_COFINS.Carregar();
					}
					else
					{
						myCST_COFINS = new clsCST_COFINS(mySessao, myConexao.String_Conexao);
						myCST_COFINS.ID = myMoty_cstc_fkey;
						myCST_COFINS.Carregar();
						myCST_COFINS.Conexao.Fechar();
					}
				}
				return myCST_COFINS;
			}
			set
			{
				myCST_COFINS = value;
				if (value != null) myMoty_cstc_fkey = myCST_COFINS.ID;
				else myMoty_cstc_fkey = string.Empty;
			}
		}
			
		/// <summary>
		/// The ICMS CST link is keyed by the moty_sitr_fkey column, not a cst-named one.
		/// </summary>
		private string myMoty_sitr_fkey = string.Empty;
		private clsCST_ICMS myCST_ICMS = null;
		public clsCST_ICMS CST_ICMS
		{
			get
			{
				if (myCST_ICMS == null && !myMoty_sitr_fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCST_ICMS = new clsCST_ICMS(mySessao, myConexao);
						myCST_ICMS.ID = myMoty_sitr_fkey;
						myCST_ICMS.Carregar();
					}
					else
					{
						myCST_ICMS = new clsCST_ICMS(mySessao, myConexao.String_Conexao);
						myCST_ICMS.ID = myMoty_sitr_fkey;
						myCST_ICMS.Carregar();
						myCST_ICMS.Conexao.Fechar();
					}
				}
				return myCST_ICMS;
			}
			set
			{
				myCST_ICMS = value;
				if (value != null)	myMoty_sitr_fkey = myCST_ICMS.ID;
				else myMoty_sitr_fkey = string.Empty;
			}
		}

		/// <summary>
		/// Same pattern for the IPI CST, keyed by moty_csti_fkey.
		/// </summary>
		private string myMoty_csti_fkey = string.Empty;
		private clsCST_IPI myCST_IPI = null;
		public clsCST_IPI CST_IPI
		{
			get
			{
				if (myCST_IPI == null && !myMoty_csti_fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCST_IPI = new clsCST_IPI(mySessao, myConexao);
						myCST_IPI.ID = myMoty_csti_fkey;
						myCST_IPI.Carregar();
					}
					else
					{
						myCST_IPI = new clsCST_IPI(mySessao, myConexao.String_Conexao);
						myCST_IPI.ID = myMoty_csti_fkey;
						myCST_IPI.Carregar();
						myCST_IPI.Conexao.Fechar();
					}
				}
				return myCST_IPI;
			}
			set
			{
				myCST_IPI = value;
				if (value != null) myMoty_csti_fkey = myCST_IPI.ID;
				else myMoty_csti_fkey = string.Empty;
			}
		}
		
		/// <summary>
		/// These four flags and Calcular_ISS are read from the moty_calc_* columns.
		/// </summary>
		public bool Debitar_Creditar_ICMS { get; set; } = false;
		public bool Debitar_Creditar_IPI { get; set; } = false;
		public bool Debitar_Creditar_PIS { get; set; } = false;
		public bool Debitar_Creditar_COFINS { get; set; } = false;
		public bool Calcular_ISS { get; set; } = false;
		/// <summary>
		/// Kept as the raw text of moty_mov_custo_formula; nothing here evaluates it.
		/// </summary>
		public string Formula_Formacao_Custo { get; set; } = string.Empty;
		public bool Forcar_Custo_Medio { get; set; } = false;
		public bool Forcar_Custo_Zerado { get; set; } = false;
		/// <summary>
		/// This and the next flag are filled near the end of _Carregar_Campos, after the SPED key.
		/// </summary>
		public bool Atualizar_Custo_Reposicao_Sem_Exibir_Tela_Aumento { get; set; } = false;
		public bool Exibir_Tela_Aumento_Custos_e_Precos { get; set; } = false;
		public bool Gera_Financeiro { get; set; } = false;
		public bool Movimento_de_Venda_Faturamento { get; set; } = false;
		
		/// <summary>
		/// Key of the IPI classification code, read from moty_spcei_id and loaded lazily like the
		/// CST links.
		/// </summary>
		private string myMoty_spcei_id = string.Empty;
		private Objetos.SPED.clsSPED_Codigo_Enquadramento_IPI mySPED_Codigo_Enquadramento_IPI = null;
		public Objetos.SPED.clsSPED_Codigo_Enquadramento_IPI SPED_Codigo_Enquadramento_IPI
		{
			get
			{
				if (mySPED_Codigo_Enquadramento_IPI == null && !myMoty_spcei_id.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						mySPED_Codigo_Enquadramento_IPI = new Objetos.SPED.clsSPED_Codigo_Enquadramento_IPI(mySessao, myConexao);
						mySPED_Codigo_Enquadramento_IPI.ID = myMoty_spcei_id;
						mySPED_Codigo_Enquadramento_IPI.Carregar();
					}
					else
					{
						mySPED_Codigo_Enquadramento_IPI = new Objetos.SPED.clsSPED_Codigo_Enquadramento_IPI(mySessao, myConexao.String_Conexao);
						mySPED_Codigo_Enquadramento_IPI.ID = myMoty_spcei_id;
						mySPED_Codigo_Enquadramento_IPI.Carregar();
						mySPED_Codigo_Enquadramento_IPI.Conexao.Fechar();
					}
				}
				return mySPED_Codigo_Enquadramento_IPI;
			}
			set
			{
				mySPED_Codigo_Enquadramento_IPI = value;
				if (value != null) myMoty_spcei_id = mySPED_Codigo_Enquadramento_IPI.ID;
				else myMoty_spcei_id = string.Empty;
			}
		}
		
		public bool IPI_na_Base_ICMS { get; set; } = false;
		public bool Forcar_Venda_ICMS_Nao_Contribuinte { get; set; } = false;
		public bool Calcular_ICMS_ST { get; set; } = false;

		/// <summary>
		/// Key of the linked fiscal exception, read from moty_hifs_id.
		/// </summary>
		private string myMoty_hifs_id = string.Empty;
		private clsExcecao_Fiscal myExcecao_Fiscal_Vinculada = null;
		public clsExcecao_Fiscal Excecao_Fiscal_Vinculada
		{
			get
			{
				if (myExcecao_Fiscal_Vinculada == null && !myMoty_hifs_id.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myExcecao_Fiscal_Vinculada = new clsExcecao_Fiscal(mySessao, myConexao);
						myExcecao_Fiscal_Vinculada.ID = myMoty_hifs_id;
						myExcecao_Fiscal_Vinculada.Carregar();
					}
					else
					{
						myExcecao_Fiscal_Vinculada = new clsExcecao_Fiscal(mySessao, myConexao.String_Conexao);
						myExcecao_Fiscal_Vinculada.ID = myMoty_hifs_id;
						myExcecao_Fiscal_Vinculada.Carregar();
						myExcecao_Fiscal_Vinculada.Conexao.Fechar();
					}
				}
				return myExcecao_Fiscal_Vinculada;
			}
			set
			{
				myExcecao_Fiscal_Vinculada = value;
				if (value != null) myMoty_hifs_id = myExcecao_Fiscal_Vinculada.ID;
				else myMoty_hifs_id = string.Empty;
			}
		}

		/// <summary>
		/// These ten flags are the final columns read by _Carregar_Campos.
		/// </summary>
		public bool Transportar_Observacao_PV_para_Solicitacao_Faturamento { get; set; } = false;
		public bool Transportar_Observacao_Interna_PV_para_Solicitacao_Faturamento { get; set; } = false;
		public bool OP_Bloquear_Baixa_Saldo_Negativo { get; set; } = false;
		public bool Bloquear_Liberacao_PV_Sem_Saldo_Fisico { get; set; } = false;
		public bool Frete_Base_ICMS { get; set; } = false;
		public bool Frete_Base_IPI { get; set; } = false;
		public bool Descontar_ICMS_Orgaos_Publicos { get; set; } = false;
		public bool Descontar_Zona_Franca_ICMS { get; set; } = false;
		public bool Descontar_Zona_Franca_PIS { get; set; } = false;
		public bool Descontar_Zona_Franca_COFINS { get; set; } = false;
		#endregion

		#region "Construtores"
		
		public clsTipo_Movimento(clsSessao objSessao) : base (objSessao) { }
		public clsTipo_Movimento(clsSessao objSessao, string sString_Conexao) : base (objSessao, sString_Conexao) { }
		public clsTipo_Movimento(clsSessao objSessao, ConexaoSqlClient objConexao) : base (objSessao, objConexao) { }		
		
		#endregion
		
		#region "CRUD"
	
		public void Salvar()
		{		
		}
	
		public bool Carregar()
		{
			// At least one key is required: a new object with Pkey "" and ID int.MinValue throws
			// here.
			if(string.IsNullOrWhiteSpace(Pkey) && ID == int.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey ou ID"));
			}
			
			Stored_Procedure objSP;
			// Pkey takes priority: with Pkey "X" and ID 5, the procedure runs on "X" and ID is
			// ignored until the row overwrites it.
			if (!string.IsNullOrWhiteSpace(Pkey))
			{
				objSP = new Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Carregar_ID");
				objSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, Pkey);
			}
			else
			{
				objSP = new Stored_Procedure("sp_clsTipo_Movimento_Carregar_ID");
				objSP.Adicionar_Parametro("@moty_id", SqlDbType.Int, ID);
			}

			try
			{
				myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}

			// With no rows nothing is overwritten and false is returned.
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}

			bool Verificador = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return Verificador;
		}
		
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			// Both keys are overwritten from the row, so loading by ID also fills Pkey, which the
			// permission methods need.
			Pkey = dsQry.Tables[0].Rows[0]["moty_pkey"].ToString();
			// Convert.ToInt32 on DBNull throws, so moty_id must not be NULL.
			ID =  Convert.ToInt32(dsQry.Tables[0].Rows[0]["moty_id"]);
			Nome = dsQry.Tables[0].Rows[0]["moty_desc"].ToString();
			// Only "E", in either case, gives Entrada; "S", an empty value or NULL gives Saida.
			if (dsQry.Tables[0].Rows[0]["moty_tipo"].ToString().ToUpper() == "E") Tipo = eTipo.Entrada;
			else Tipo = eTipo.Saida;
			// Convert.ToBoolean on DBNull throws InvalidCastException, so each flag column read
			// this way must hold a value.
			Movimenta_Estoque = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_movi_esto"]);
			Codigo = dsQry.Tables[0].Rows[0]["moty_code"].ToString();
			Natureza_Operacao = dsQry.Tables[0].Rows[0]["moty_cfop_desc"].ToString();
			Gerar_Ordem_Producao_Em_Cascata =  Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_op_cascata"]);
			Entrada_Obriga_Pedido_de_Compra =  Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_exigir_pedido_compra"]);
			CFOP_Interno = dsQry.Tables[0].Rows[0]["moty_cfop_code"].ToString();
			CFOP_Interestadual = dsQry.Tables[0].Rows[0]["moty_cfop_oust"].ToString();
			CFOP_Operacao_Exterior = dsQry.Tables[0].Rows[0]["moty_cfop_ouco"].ToString();

			// Each key is refreshed and its cached object cleared, so the next property read loads
			// the object for the new key and not one left from an earlier load.
			myMoty_cstp_fkey = dsQry.Tables[0].Rows[0]["moty_cstp_fkey"].ToString();
			myCST_PIS = null;

			myMoty_cstc_fkey = dsQry.Tables[0].Rows[0]["moty_cstc_fkey"].ToString();
			myCST_COFINS = null;

			myMoty_sitr_fkey = dsQry.Tables[0].Rows[0]["moty_sitr_fkey"].ToString();
			myCST_ICMS = null;

			myMoty_csti_fkey = dsQry.Tables[0].Rows[0]["moty_csti_fkey"].ToString();
			myCST_IPI = null;

			Debitar_Creditar_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_calc_icms"]);
			Debitar_Creditar_IPI = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_calc_ipi"]);
			Debitar_Creditar_PIS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_calc_pis"]);
			Debitar_Creditar_COFINS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_calc_cofins"]);
			Calcular_ISS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_calc_iss"]);

			Formula_Formacao_Custo = dsQry.Tables[0].Rows[0]["moty_mov_custo_formula"].ToString();
			Forcar_Custo_Medio = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_forcar_custo_medio"]);
			Forcar_Custo_Zerado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_forcar_custo_zero"]);

			Gera_Financeiro = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_gera_dupl"]);
			Movimento_de_Venda_Faturamento = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_venda"]);

			// Clearing the cache before or after setting the key gives the same result, because
			// loading happens only on a later read.
			myExcecao_Fiscal_Vinculada = null;
			myMoty_hifs_id = dsQry.Tables[0].Rows[0]["moty_hifs_id"].ToString();
			
			IPI_na_Base_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_ipi_base_icms"]);
			Forcar_Venda_ICMS_Nao_Contribuinte = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_force_icms_local"]);
			Calcular_ICMS_ST = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_calc_subst_trib"]);

			mySPED_Codigo_Enquadramento_IPI = null;
			myMoty_spcei_id = dsQry.Tables[0].Rows[0]["moty_spcei_id"].ToString();
			Atualizar_Custo_Reposicao_Sem_Exibir_Tela_Aumento = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_auto_upd_custo_cad_prod"]);
			Exibir_Tela_Aumento_Custos_e_Precos = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_show_updte_custo"]);

			Transportar_Observacao_PV_para_Solicitacao_Faturamento = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_solbp_memo"]);
			Transportar_Observacao_Interna_PV_para_Solicitacao_Faturamento = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_solbp_memo_interno"]);
			OP_Bloquear_Baixa_Saldo_Negativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_op_negative_block"]);
			Bloquear_Liberacao_PV_Sem_Saldo_Fisico = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_bloquear_lib_selo_sem_saldo_fisico"]);
			Frete_Base_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_frete_icms"]);
			Frete_Base_IPI = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_frete_ipi"]);
			Descontar_ICMS_Orgaos_Publicos = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_desconto_icms"]);
			Descontar_Zona_Franca_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_Desconto_ZFM_ICMS"]);
			Descontar_Zona_Franca_PIS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_Desconto_ZFM_PIS"]);
			Descontar_Zona_Franca_COFINS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["moty_Desconto_ZFM_COFINS"]);
		}
		
		/// <summary>
		/// Needs Pkey, not ID, so an object known only by ID must be loaded first; the link pairs
		/// Pkey with the branch's ID.
		/// </summary>
		public void Adicionar_Permissao_Filial(clsFilial objFilial)
		{
			if (string.IsNullOrWhiteSpace(Pkey))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Adicionar_Permissao_Filial");
			objSP.Adicionar_Parametro("@motys_moty_fkey", SqlDbType.Char, Pkey);
			objSP.Adicionar_Parametro("@motys_site", SqlDbType.Char, objFilial.ID);
			myConexao.Executar_Stored_Procedure(objSP);
		}
		
		/// <summary>
		/// Mirror of Adicionar_Permissao_Filial, removing the Pkey and branch pair.
		/// </summary>
		public void Remover_Permissao_Filial(clsFilial objFilial)
		{
			if (string.IsNullOrWhiteSpace(Pkey))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Remover_Permissao_Filial");
			objSP.Adicionar_Parametro("@motys_moty_fkey", SqlDbType.Char, Pkey);
			objSP.Adicionar_Parametro("@motys_site", SqlDbType.Char, objFilial.ID);
			myConexao.Executar_Stored_Procedure(objSP);
		}
		
		#endregion
		
		/// <summary>
		/// These values are never read from the database: Carregar maps the "E" flag to them, so
		/// the numbers matter only to callers.
		/// </summary>
		public enum eTipo
		{
			Entrada = 0,
			Saida = 1
		}
	}
}
