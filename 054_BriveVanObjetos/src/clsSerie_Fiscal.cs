/*
 * Holds a fiscal series record. Carregar reads one row by ID through a stored procedure, and
 * _Carregar_Campos copies its columns into the backing fields, including the keys behind Filial
 * and Modelo. Those two references load lazily: their getters load the related object by key on
 * first read, and their setters keep the key in step. Loading a row replaces both keys and clears
 * both cached objects. The static Carregar_Todos overloads pass either a clsFilial ID or DBNull as
 * @seri_filial.
 */
using System;
using System.Data;

namespace BriveVan.Objetos
{
	public class clsSerie_Fiscal : ClasseBase
	{
		/// <summary>
		/// The numbers match the text stored in seri_orientacao_danfe: "1" maps to Retrato, "2"
		/// maps to Paisagem, and any other text maps to Nao_Se_Aplica.
		/// </summary>
		public enum eNFe_tpImp_DANFE
		{
			Nao_Se_Aplica = 0,
			Retrato = 1,
			Paisagem = 2
		}

		/// <summary>
		/// Filial and Modelo each keep a cached object and a key string. The key comes from the row
		/// and is the only record of the reference until a getter loads the object.
		/// </summary>
		private clsFilial myFilial = null;
		private string mySeri_filial = string.Empty;
		public clsFilial Filial
		{
			get
			{
				// Loads only when nothing is cached and the key is non-empty. An open shared
				// connection is reused as is. Otherwise the clsFilial is built from the connection
				// string and its own connection is closed after Carregar. The result of Carregar
				// is ignored, so a key with no matching row still yields a cached object.
				if (myFilial == null && mySeri_filial != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myFilial = new clsFilial(mySessao, myConexao);
						myFilial.ID = mySeri_filial;
						myFilial.Carregar();
					}
					else
					{
						myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
						myFilial.ID = mySeri_filial;
						myFilial.Carregar();
						myFilial.Conexao.Fechar();
					}
				}

				return myFilial;
			}
			set
			{
				myFilial = value;
				// A null assignment clears the key instead of throwing.
				mySeri_filial = myFilial?.ID ?? string.Empty;
			}
		}

	    #region Propriedades
	    /// <summary>
	    /// The properties in this region are plain wrappers. _Carregar_Campos writes the backing
	    /// fields directly rather than going through the setters.
	    /// </summary>
	    private string myID = string.Empty;
	    public string ID
	    {
	      get { return myID; }
	      set { myID = value; }
	    }

	    private string myNome = string.Empty;
	    public string Nome
	    {
	      get { return myNome; }
	      set { myNome = value; }
	    }

	    private bool myECF = false;
	    public bool ECF
	    {
	      get { return myECF; }
	      set { myECF = value; }
	    }

	    private string mySerie = string.Empty;
	    public string Serie
	    {
	      get { return mySerie; }
	      set { mySerie = value; }
	    }

      public string NFSe_Caminho_Remessa { get; set; } = string.Empty;
      public string NFSe_Caminho_Retorno { get; set; } = string.Empty;

      private eNFe_tpImp_DANFE myFormato_Impressao_DANFE = eNFe_tpImp_DANFE.Nao_Se_Aplica;
	    public eNFe_tpImp_DANFE Formato_Impressao_DANFE
	    {
	      get { return myFormato_Impressao_DANFE; }
	      set { myFormato_Impressao_DANFE = value; }
	    }

	    private string mySeri_modelo = string.Empty;
	    private clsModelo_Fiscal myModelo = null;
	    public clsModelo_Fiscal Modelo
	    {
	      get
	      {
		      // Same lazy load as Filial, keyed by mySeri_modelo and producing a clsModelo_Fiscal.
		      if (myModelo == null && mySeri_modelo != string.Empty)
		      {
			      if (myConexao.Estado_Conexao == ConnectionState.Open)
			      {
				      myModelo = new clsModelo_Fiscal(mySessao, myConexao);
				      myModelo.ID = mySeri_modelo;
				      myModelo.Carregar();
			      }
			      else
			      {
				      myModelo = new clsModelo_Fiscal(mySessao, myConexao.String_Conexao);
				      myModelo.ID = mySeri_modelo;
				      myModelo.Carregar();
				      myModelo.Conexao.Fechar();
			      }
		      }

		      return myModelo;
	      }
	      set
	      {
		      myModelo = value;
		      mySeri_modelo = myModelo?.ID ?? string.Empty;
	      }
	    }

	    private string myModelo_Equipamento_ECF_SAT = string.Empty;
	    public string Modelo_Equipamento_ECF_SAT
	    {
	      get { return myModelo_Equipamento_ECF_SAT; }
	      set { myModelo_Equipamento_ECF_SAT = value; }
	    }

	    private string myPadrao_NFSe = string.Empty;
	    public string Padrao_NFSE
	    {
	      get { return myPadrao_NFSe; }
	      set { myPadrao_NFSe = value; }
	    }

	    private string mySAT_CNPJ_Softhouse = string.Empty;
	    public string SAT_CNPJ_Softhouse
	    {
	      get { return mySAT_CNPJ_Softhouse; }
	      set { mySAT_CNPJ_Softhouse = value; }
	    }

	    private string mySAT_SIGNAC = string.Empty;
	    public string SAT_SIGNAC
	    {
	      get { return mySAT_SIGNAC; }
	      set { mySAT_SIGNAC = value; }
	    }

      private string mySeri_Sat_Versao_Xml = string.Empty;
      public string Seri_Sat_Versao_Xml
      {
	      get => mySeri_Sat_Versao_Xml;
	      set => mySeri_Sat_Versao_Xml = value;
      }

	    #endregion

	    public clsSerie_Fiscal(clsSessao objSessao) : base(objSessao)
		{
		}

		public clsSerie_Fiscal(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		public clsSerie_Fiscal(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}

		private void Salvar()
		{
		}

		/// <summary>
		/// Checks myID directly: a blank or whitespace value throws the translated
		/// CampoNaoPreenchido_Exception. The result is true when a row is found, and the fields are
		/// then filled from the first row. With no row the result is false and the fields are
		/// unchanged. The DataSet is disposed only after its row count is taken.
		/// </summary>
		public bool Carregar()
		{
			if (string.IsNullOrWhiteSpace(myID))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}

			EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsSeries_Fiscais_Carregar_ID");
			objSP.Adicionar_Parametro("@seri_pkey", SqlDbType.Char, myID, false);
			try
			{
				myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
			}
			catch (Exception exc)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exc);
      }

			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}
            bool ret = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return ret;
        }

        /// <summary>
        /// Expects at least one row and reads only the first. seri_ecf is cast straight to bool, so
        /// the column value must be a boolean rather than DBNull for the cast to succeed.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["seri_pkey"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["seri_name"].ToString();
            myECF = (bool)dsQry.Tables[0].Rows[0]["seri_ecf"];
            mySerie = dsQry.Tables[0].Rows[0]["seri_serie"].ToString();
            mySeri_modelo = dsQry.Tables[0].Rows[0]["seri_modelo"].ToString();
            // Clearing the cache after replacing the key makes the next Modelo read load the new
            // key. myFilial is cleared the same way further down.
            myModelo = null;

            // The comparison uses trimmed text. For example, "2 " with a trailing space gives
            // Paisagem, and DBNull becomes an empty string and gives Nao_Se_Aplica.
            if (dsQry.Tables[0].Rows[0]["seri_orientacao_danfe"].ToString().Trim() == "1")
                myFormato_Impressao_DANFE = eNFe_tpImp_DANFE.Retrato;
            else if (dsQry.Tables[0].Rows[0]["seri_orientacao_danfe"].ToString().Trim() == "2")
                myFormato_Impressao_DANFE = eNFe_tpImp_DANFE.Paisagem;
            else
                myFormato_Impressao_DANFE = eNFe_tpImp_DANFE.Nao_Se_Aplica;

            myModelo_Equipamento_ECF_SAT = dsQry.Tables[0].Rows[0]["seri_modelo_ecf"].ToString();
            myPadrao_NFSe = dsQry.Tables[0].Rows[0]["seri_padrao_nfse"].ToString();
            mySAT_CNPJ_Softhouse = dsQry.Tables[0].Rows[0]["seri_sat_cnpj_sh"].ToString();
            mySAT_SIGNAC = dsQry.Tables[0].Rows[0]["seri_sat_signac"].ToString();
            mySeri_filial = dsQry.Tables[0].Rows[0]["seri_filial"].ToString();
            myFilial = null;
            NFSe_Caminho_Remessa = dsQry.Tables[0].Rows[0]["seri_nfse_caminho_rem_txt"].ToString();
            NFSe_Caminho_Retorno = dsQry.Tables[0].Rows[0]["seri_nfse_caminho_ret_txt"].ToString();
            mySeri_Sat_Versao_Xml = dsQry.Tables[0].Rows[0]["seri_sat_versao_xml"].ToString();
        }

		   public static DataSet Carregar_Todos(EVRANO.ConexaoSqlClient objConexao)
		   {
          // Without a clsFilial, this overload sends DBNull as @seri_filial.
          return Carregar_Todos(objConexao, null);
		   }
		   public static DataSet Carregar_Todos(EVRANO.ConexaoSqlClient objConexao, clsFilial filial)
		   {
			// A non-null filial sends its ID. The returned DataSet is left undisposed for the
			// caller.
			EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsSerie_Fiscal_Carregar_Todos");
			if (filial != null)
				objSP.Adicionar_Parametro("@seri_filial", SqlDbType.Char, filial.ID, false);
			else
				objSP.Adicionar_Parametro("@seri_filial", SqlDbType.Char, DBNull.Value, false);

			objConexao.Carregar_Stored_Procedure(objSP);

			return objSP.Retorno_DataSet;
		}
	}
}
