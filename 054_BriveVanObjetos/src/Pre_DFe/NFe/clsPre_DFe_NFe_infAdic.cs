/*
 * Holds the two free-text fields infAdFisco and infCpl of one pre-DFe NFe and loads or inserts
 * them through stored procedures keyed by the parent NFe id. The key is set only by assigning
 * Pre_DFe_NFe or by a load, so the parent must be assigned before Carregar or Inserir. The parent
 * itself is fetched lazily and cached until the next load.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_infAdic : ClasseBase
    {
        /// <summary>
        /// Loads and caches the parent NFe on the first read when the key is non-blank, and returns
        /// null when both the cache and the key are empty.
        /// </summary>
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {
                if (myPre_DFe_NFe == null && !myPdnfe_infAdic_pdnfe_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                        myPre_DFe_NFe.ID = myPdnfe_infAdic_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                    }
                    else
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe.ID = myPdnfe_infAdic_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                        // Closes the connection the parent opened for itself; the
                        // shared-connection branch above leaves the connection open.
                        myPre_DFe_NFe.Conexao.Fechar();
                    }
                }
                return myPre_DFe_NFe;
            }
            set
            {
                myPre_DFe_NFe = value;
                // Assigning an NFe copies its ID into the key, and assigning null empties it.
                if (value != null) myPdnfe_infAdic_pdnfe_id = myPre_DFe_NFe.ID;
                else myPdnfe_infAdic_pdnfe_id = string.Empty;
            }
        }
        private string myPdnfe_infAdic_pdnfe_id = string.Empty;
        private clsPre_DFe_NFe myPre_DFe_NFe = null;

        public string infAdFisco { get; set; } = string.Empty;
        public string infCpl { get; set; } = string.Empty;

        #region Constructors disparadores
        public clsPre_DFe_NFe_infAdic(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsPre_DFe_NFe_infAdic(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsPre_DFe_NFe_infAdic(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion Constructors disparadores
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_infAdic_pdnfe_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
            }
            Stored_Procedure oSP = new Stored_Procedure("sp_clsPre_DFe_NFe_infAdic_Carregar_ID");
            oSP.Adicionar_Parametro("@pdnfe_infAdic_pdnfe_id", SqlDbType.Int, myPdnfe_infAdic_pdnfe_id);
            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Only a non-empty first table updates the two texts; with zero rows the object keeps
            // its earlier values and returns false.
            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }
            bool retorno = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            oSP.Retorno_DataSet.Dispose();
            return retorno;
        }

        /// <summary>
        /// Both columns go through ToString, so DBNull loads as an empty string and this load has
        /// no conversion that can throw.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myPdnfe_infAdic_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_infAdic_pdnfe_id"].ToString();
            // Resets the cached parent so it is reloaded for the key just read.
            myPre_DFe_NFe = null;
            infAdFisco = dsQry.Tables[0].Rows[0]["pdnfe_infAdic_infAdFisco"].ToString();
            infCpl = dsQry.Tables[0].Rows[0]["pdnfe_infAdic_infCpl"].ToString();
        }

        private void Salvar()
        {
        }
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_infAdic_pdnfe_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
            }
            Stored_Procedure oSP = new Stored_Procedure("sp_clsPre_DFe_NFe_infAdic_Inserir");
            oSP.Adicionar_Parametro("@pdnfe_infAdic_pdnfe_id", SqlDbType.Int, myPdnfe_infAdic_pdnfe_id);
            // Both texts are sent as VarChar, and an unset text is sent as an empty string.
            oSP.Adicionar_Parametro("@pdnfe_infAdic_infAdFisco", SqlDbType.VarChar, infAdFisco);
            oSP.Adicionar_Parametro("@pdnfe_infAdic_infCpl", SqlDbType.VarChar, infCpl);
            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
                // Marks the object as loaded only once the insert has succeeded.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
}
