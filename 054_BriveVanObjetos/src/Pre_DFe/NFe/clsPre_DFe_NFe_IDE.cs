/*
 * Holds the identification block of a pre-DFe NFe, keyed by the parent's ID, and loads or inserts
 * it through two stored procedures. Carregar reads the first returned row into the properties, and
 * Inserir sends them all back as parameters. Two date fields, dhSaiEnt and dhCont, use
 * DateTime.MinValue to mean no value: loading turns a NULL column into MinValue, and inserting
 * turns MinValue back into NULL. dhEmi gets no such mapping. xJust travels with dhCont and is kept
 * or sent only when dhCont has a value.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_IDE : ClasseBase
    {
        #region "Propriedades"
        /// <summary>
        /// Parent key used by Carregar and Inserir; a blank value makes both throw before any
        /// database call.
        /// </summary>
        private String myPdnfe_ide_pdnfe_id = String.Empty;
        private clsPre_DFe_NFe myPre_DFe_NFe = null;
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {
                // Loads and caches the parent on the first read when a key exists. It shares this
                // object's connection if that connection is open; otherwise it loads through an
                // object built from the connection string, whose connection is closed afterwards.
                if ((myPre_DFe_NFe == null) && (myPdnfe_ide_pdnfe_id.IsNullOrWhiteSpace() == false))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                        myPre_DFe_NFe.ID = myPdnfe_ide_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                    }
                    else
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe.ID = myPdnfe_ide_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                        myPre_DFe_NFe.Conexao.Fechar();
                    }
                }

                return myPre_DFe_NFe;
            }
            set
            {
                // Setting the parent rewrites the key to its ID, or to empty for null, which keeps
                // later Carregar and Inserir calls pointed at the assigned parent.
                myPre_DFe_NFe = value;
                if (value != null)
                    myPdnfe_ide_pdnfe_id = myPre_DFe_NFe.ID;
                else
                    myPdnfe_ide_pdnfe_id = String.Empty;
            }
        }
        public String cUF { get; set; } = String.Empty;
        public String cNF { get; set; } = String.Empty;
        public String natOp { get; set; } = String.Empty;
        public String mod { get; set; } = String.Empty;
        public String serie { get; set; } = String.Empty;
        public String nNf { get; set; } = String.Empty;
        /// <summary>
        /// MinValue marks an unset date; Inserir sends NULL for dhSaiEnt and dhCont when they hold
        /// it.
        /// </summary>
        public DateTime dhEmi { get; set; } = DateTime.MinValue;
        public DateTime dhSaiEnt { get; set; } = DateTime.MinValue;
        public String tpNf { get; set; } = String.Empty;
        public String idDest { get; set; } = String.Empty;
        public String cMunFG { get; set; } = String.Empty;
        public String tpImp { get; set; } = String.Empty;
        public String tpEmis { get; set; } = String.Empty;
        public String cDv { get; set; } = String.Empty;
        public String tpAmb { get; set; } = String.Empty;
        public String finNfe { get; set; } = String.Empty;
        public String indFinal { get; set; } = String.Empty;
        public String indPres { get; set; } = String.Empty;
        public String procEmi { get; set; } = String.Empty;
        public String verProc { get; set; } = String.Empty;
        public DateTime dhCont { get; set; } = DateTime.MinValue;
        public String xJust { get; set; } = String.Empty;

        #endregion

        #region "Construtores"
        public clsPre_DFe_NFe_IDE(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsPre_DFe_NFe_IDE(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsPre_DFe_NFe_IDE(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "CRUD"

        #region "Carregar"
        /// <summary>
        /// Returns true when at least one row comes back, and then the first row replaces every
        /// field. With no row it returns false and leaves the fields and myCarregado untouched.
        /// Errors from the procedure are rethrown through Erros.Traduzir_Erro.
        /// </summary>
        public Boolean Carregar()
        {
            if (String.IsNullOrWhiteSpace(myPdnfe_ide_pdnfe_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            }

            Stored_Procedure objSTP = new Stored_Procedure("sp_clsPre_DFe_NFe_IDE_Carregar_ID");
            objSTP.Adicionar_Parametro("@pdnfe_ide_pdnfe_id", System.Data.SqlDbType.Int, myPdnfe_ide_pdnfe_id, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSTP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSTP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSTP.Retorno_DataSet);
            }
            Boolean bRetorno = (objSTP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSTP.Retorno_DataSet.Dispose();

            return bRetorno;


        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myPdnfe_ide_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_ide_pdnfe_id"].ToString();
            // Clears the cached parent so the Pre_DFe_NFe getter reloads it for the key just read.
            myPre_DFe_NFe = null;
            // String columns go through ToString, so a NULL column becomes an empty string.
            cUF = dsQry.Tables[0].Rows[0]["pdnfe_ide_cUF"].ToString();
            cNF = dsQry.Tables[0].Rows[0]["pdnfe_ide_cNF"].ToString();
            natOp = dsQry.Tables[0].Rows[0]["pdnfe_ide_natOp"].ToString();
            mod = dsQry.Tables[0].Rows[0]["pdnfe_ide_mod"].ToString();
            serie = dsQry.Tables[0].Rows[0]["pdnfe_ide_serie"].ToString();
            nNf = dsQry.Tables[0].Rows[0]["pdnfe_ide_nNf"].ToString();
            // dhEmi has no DBNull check, so the row must carry a value, because Convert.ToDateTime
            // throws InvalidCastException on DBNull.
            dhEmi = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_ide_dhEmi"]);
            // A NULL dhSaiEnt maps to MinValue, the same sentinel that Inserir turns back into
            // NULL.
            if (!dsQry.Tables[0].Rows[0]["pdnfe_ide_dhSaiEnt"].Equals(DBNull.Value))
                dhSaiEnt = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_ide_dhSaiEnt"]);
            else
                dhSaiEnt = DateTime.MinValue;
            tpNf = dsQry.Tables[0].Rows[0]["pdnfe_ide_tpNf"].ToString();
            idDest = dsQry.Tables[0].Rows[0]["pdnfe_ide_idDest"].ToString();
            cMunFG = dsQry.Tables[0].Rows[0]["pdnfe_ide_cMunFG"].ToString();
            tpImp = dsQry.Tables[0].Rows[0]["pdnfe_ide_tpImp"].ToString();
            tpEmis = dsQry.Tables[0].Rows[0]["pdnfe_ide_tpEmis"].ToString();
            cDv = dsQry.Tables[0].Rows[0]["pdnfe_ide_cDv"].ToString();
            tpAmb = dsQry.Tables[0].Rows[0]["pdnfe_ide_tpAmb"].ToString();
            finNfe = dsQry.Tables[0].Rows[0]["pdnfe_ide_finNfe"].ToString();
            indFinal = dsQry.Tables[0].Rows[0]["pdnfe_ide_indFinal"].ToString();
            indPres = dsQry.Tables[0].Rows[0]["pdnfe_ide_indPres"].ToString();
            procEmi = dsQry.Tables[0].Rows[0]["pdnfe_ide_procEmi"].ToString();
            verProc = dsQry.Tables[0].Rows[0]["pdnfe_ide_verProc"].ToString();
            // xJust is read only when dhCont has a value. When dhCont is NULL both are reset, so a
            // justification stored without a date is dropped on load.
            if (!dsQry.Tables[0].Rows[0]["pdnfe_ide_dhCont"].Equals(DBNull.Value))
            {
                dhCont = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_ide_dhCont"]);
                xJust = dsQry.Tables[0].Rows[0]["pdnfe_ide_xJust"].ToString();
            }
            else
            {
                dhCont = DateTime.MinValue;
                xJust = String.Empty;
            }
        }

        #endregion

        #region "Salvar"

        void Salvar()
        {

        }
        #endregion

        #region "Inserir"

        public void Inserir()
        {
            // Requires the parent key, and the error names the Pre_DFe_NFe field.
            if (String.IsNullOrWhiteSpace(myPdnfe_ide_pdnfe_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe"));

            }

            Stored_Procedure objSTP = new Stored_Procedure("sp_clsPre_DFe_NFe_IDE_Inserir");

            objSTP.Adicionar_Parametro("@pdnfe_ide_pdnfe_id", System.Data.SqlDbType.Int, myPdnfe_ide_pdnfe_id, false);
            objSTP.Adicionar_Parametro("@pdnfe_ide_cUF", System.Data.SqlDbType.VarChar, cUF, false);
            objSTP.Adicionar_Parametro("@pdnfe_ide_cNF", System.Data.SqlDbType.VarChar, cNF, false);
            objSTP.Adicionar_Parametro("@pdnfe_ide_natOp", System.Data.SqlDbType.VarChar, natOp, false);
            objSTP.Adicionar_Parametro("@pdnfe_ide_mod", System.Data.SqlDbType.VarChar, mod, false);
            objSTP.Adicionar_Parametro("@pdnfe_ide_serie", System.Data.SqlDbType.VarChar, serie, false);
            objSTP.Adicionar_Parametro("@pdnfe_ide_nNf", System.Data.SqlDbType.VarChar, nNf, false);
            // dhEmi is passed as held, even when it is still MinValue.
            objSTP.Adicionar_Parametro("@pdnfe_ide_dhEmi", System.Data.SqlDbType.DateTime, dhEmi, false);
            // Example: a dhSaiEnt left at MinValue is sent as DBNull, and Carregar later reads
            // that NULL back as MinValue, so the round trip keeps the unset state.
            if (dhSaiEnt != DateTime.MinValue)
                objSTP.Adicionar_Parametro("@pdnfe_ide_dhSaiEnt", System.Data.SqlDbType.DateTime, dhSaiEnt, false);
            else
                objSTP.Adicionar_Parametro("@pdnfe_ide_dhSaiEnt", System.Data.SqlDbType.DateTime, DBNull.Value, false);
            objSTP.Adicionar_Parametro("@pdnfe_ide_tpNf", System.Data.SqlDbType.VarChar, tpNf, false);
            objSTP.Adicionar_Parametro("@pdnfe_ide_idDest", System.Data.SqlDbType.VarChar, idDest, false);
            objSTP.Adicionar_Parametro("@pdnfe_ide_cMunFG", System.Data.SqlDbType.VarChar, cMunFG, false);
            objSTP.Adicionar_Parametro("@pdnfe_ide_tpImp", System.Data.SqlDbType.VarChar, tpImp, false);
            objSTP.Adicionar_Parametro("@pdnfe_ide_tpEmis", System.Data.SqlDbType.VarChar, tpEmis, false);
            objSTP.Adicionar_Parametro("@pdnfe_ide_cDv", System.Data.SqlDbType.VarChar, cDv, false);
            objSTP.Adicionar_Parametro("@pdnfe_ide_tpAmb", System.Data.SqlDbType.VarChar, tpAmb, false);
            objSTP.Adicionar_Parametro("@pdnfe_ide_finNfe", System.Data.SqlDbType.VarChar, finNfe, false);
            objSTP.Adicionar_Parametro("@pdnfe_ide_indFinal", System.Data.SqlDbType.VarChar, indFinal, false);
            objSTP.Adicionar_Parametro("@pdnfe_ide_indPres", System.Data.SqlDbType.VarChar, indPres, false);
            objSTP.Adicionar_Parametro("@pdnfe_ide_procEmi", System.Data.SqlDbType.VarChar, procEmi, false);
            objSTP.Adicionar_Parametro("@pdnfe_ide_verProc", System.Data.SqlDbType.VarChar, verProc, false);
            // dhCont controls both parameters. With dhCont at MinValue, xJust is sent as NULL even
            // if it holds text, matching Carregar, which ignores xJust whenever dhCont is NULL.
            if (dhCont != DateTime.MinValue)
            {
                objSTP.Adicionar_Parametro("@pdnfe_ide_dhCont", System.Data.SqlDbType.DateTime, dhCont, false);
                objSTP.Adicionar_Parametro("@pdnfe_ide_xJust", System.Data.SqlDbType.VarChar, xJust, false);
            }
            else
            {
                objSTP.Adicionar_Parametro("@pdnfe_ide_dhCont", System.Data.SqlDbType.DateTime, DBNull.Value, false);
                objSTP.Adicionar_Parametro("@pdnfe_ide_xJust", System.Data.SqlDbType.VarChar, DBNull.Value, false);
            }

            try
            {
                myConexao.Executar_Stored_Procedure(objSTP);
                // The object is marked as loaded only after the procedure succeeds; a failure
                // keeps the previous flag and throws the translated error.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

        }
        #endregion

        #endregion


    }
}
