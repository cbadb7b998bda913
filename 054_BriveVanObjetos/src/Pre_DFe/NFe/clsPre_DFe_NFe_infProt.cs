/*
 * Holds the protocol data of a parent NFe pre-document record and moves it to and from the
 * database through stored procedures. The only link to the parent is its ID: setting Pre_DFe_NFe
 * copies that ID, and the getter loads the parent by it on first access. Carregar reads the row by
 * parent ID and fills the fields through _Carregar_Campos, while Inserir writes the current field
 * values. Both throw unless a parent ID was set first, so assign Pre_DFe_NFe before calling
 * either.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;
using System.Data.SqlClient;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_infProt : ClasseBase
    {
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {
                // The parent is built only when nothing is cached and an ID is known; with an
                // empty ID the getter returns null, and once cached the object is returned without
                // reloading.
                if (myPre_DFe_NFe == null && myPdnfe_infProt_pdnfe_id.IsNullOrWhiteSpace() == false)
                {
                    // An open shared connection is reused by the parent; otherwise the parent gets
                    // its own connection from the connection string, which is closed right after
                    // loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                        myPre_DFe_NFe.ID = myPdnfe_infProt_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                    }
                    else
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe.ID = myPdnfe_infProt_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                        myPre_DFe_NFe.Conexao.Fechar();
                    }
                }
                return myPre_DFe_NFe;
            }
            set
            {
                myPre_DFe_NFe = value;
                // Keeps the stored ID in step with the parent; assigning null clears it, so a
                // later Carregar or Inserir throws.
                if (value != null) myPdnfe_infProt_pdnfe_id = myPre_DFe_NFe.ID;
                else myPdnfe_infProt_pdnfe_id = string.Empty;
            }
        }
        private string myPdnfe_infProt_pdnfe_id = string.Empty;
        private clsPre_DFe_NFe myPre_DFe_NFe = null;

		public string tpAmb { get; set; } = string.Empty;
		public string verAplic { get; set; } = string.Empty;
		public string chNFe { get; set; } = string.Empty;
		/// <summary>
		/// DateTime.MinValue means no receipt time: Inserir sends it as DBNull, and loading a
		/// DBNull value gives MinValue back.
		/// </summary>
		public DateTime dhRecbto { get; set; } = DateTime.MinValue;
		public string nProt { get; set; } = string.Empty;
		public string digVal { get; set; } = string.Empty;
		public string cStat { get; set; } = string.Empty;
		public string xMotivo { get; set; } = string.Empty;

        public clsPre_DFe_NFe_infProt(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsPre_DFe_NFe_infProt(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsPre_DFe_NFe_infProt(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public bool Carregar()
        {
			if (string.IsNullOrWhiteSpace(myPdnfe_infProt_pdnfe_id))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
			}

			Stored_Procedure clsStored_Procedure = new Stored_Procedure("sp_clsPre_DFe_NFe_infProt_Carregar_ID");
				clsStored_Procedure.Adicionar_Parametro("@pdnfe_infProt_pdnfe_id", SqlDbType.Int, myPdnfe_infProt_pdnfe_id, false);

        	try
        	{
				// Any failure while running the procedure is passed through Erros.Traduzir_Erro
				// before being rethrown.
				myConexao.Carregar_Stored_Procedure(clsStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
        	}
        	catch (Exception ex)
        	{
				throw Erros.Traduzir_Erro(ex);
			}

        	// With no matching row the fields keep their current values and the method returns
        	// false.
        	if (clsStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
        	{
        		_Carregar_Campos(clsStored_Procedure.Retorno_DataSet);
        	}

        	bool bCarregado = clsStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
        	// The result DataSet is disposed once the row count has been read, so it cannot be
        	// used after Carregar returns.
        	clsStored_Procedure.Retorno_DataSet.Dispose();
        	return bCarregado;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the object as loaded and drops the cached parent, so the next Pre_DFe_NFe read
            // loads the parent for the ID just read.
            myCarregado = true;
            myPdnfe_infProt_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_infProt_pdnfe_id"].ToString();
            myPre_DFe_NFe = null;
			// Text columns that are DBNull become empty strings through ToString, and a DBNull
			// receipt time becomes DateTime.MinValue.
			tpAmb = dsQry.Tables[0].Rows[0]["pdnfe_infProt_tpAmb"].ToString();			verAplic = dsQry.Tables[0].Rows[0]["pdnfe_infProt_verAplic"].ToString();			chNFe = dsQry.Tables[0].Rows[0]["pdnfe_infProt_chNFe"].ToString();			dhRecbto = dsQry.Tables[0].Rows[0]["pdnfe_infProt_dhRecbto"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_infProt_dhRecbto"]);			nProt = dsQry.Tables[0].Rows[0]["pdnfe_infProt_nProt"].ToString();			digVal = dsQry.Tables[0].Rows[0]["pdnfe_infProt_digVal"].ToString();			cStat = dsQry.Tables[0].Rows[0]["pdnfe_infProt_cStat"].ToString();			xMotivo = dsQry.Tables[0].Rows[0]["pdnfe_infProt_xMotivo"].ToString();		}

		private void Salvar()
		{
		}

        
        public void Inserir()
        {
			if (string.IsNullOrWhiteSpace(myPdnfe_infProt_pdnfe_id))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("myPdnfe_infProt_pdnfe_id"));
			}

			Stored_Procedure clsStored_Procedure = new Stored_Procedure("sp_clsPre_DFe_NFe_infProt_Inserir");
				clsStored_Procedure.Adicionar_Parametro("@pdnfe_infProt_pdnfe_id", SqlDbType.Int, myPdnfe_infProt_pdnfe_id, false);
			// A receipt time equal to DateTime.MinValue is stored as NULL rather than as that
			// date.
			clsStored_Procedure.Adicionar_Parametro("@pdnfe_infProt_tpAmb", SqlDbType.VarChar, tpAmb, false);			clsStored_Procedure.Adicionar_Parametro("@pdnfe_infProt_verAplic", SqlDbType.VarChar, verAplic, false);			clsStored_Procedure.Adicionar_Parametro("@pdnfe_infProt_chNFe", SqlDbType.VarChar, chNFe, false);			clsStored_Procedure.Adicionar_Parametro("@pdnfe_infProt_dhRecbto", SqlDbType.DateTime, dhRecbto == DateTime.MinValue ? (object)DBNull.Value : dhRecbto, false);			clsStored_Procedure.Adicionar_Parametro("@pdnfe_infProt_nProt", SqlDbType.VarChar, nProt, false);			clsStored_Procedure.Adicionar_Parametro("@pdnfe_infProt_digVal", SqlDbType.VarChar, digVal, false);			clsStored_Procedure.Adicionar_Parametro("@pdnfe_infProt_cStat", SqlDbType.VarChar, cStat, false);			clsStored_Procedure.Adicionar_Parametro("@pdnfe_infProt_xMotivo", SqlDbType.VarChar, xMotivo, false);	

			try
			{
				myConexao.Executar_Stored_Procedure(clsStored_Procedure);
				// The flag is set only after the procedure runs without an exception, so a failed
				// insert leaves it unchanged.
				myCarregado = true;
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}

		}

        

    }
}
