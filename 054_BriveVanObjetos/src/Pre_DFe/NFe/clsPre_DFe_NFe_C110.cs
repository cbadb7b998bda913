/*
 * Represents one complementary-information entry of a pre-NFe. It is identified by the pair of the
 * pre-NFe id and the complementary-information id, not by a key of its own. Both linked objects
 * are kept as ids and loaded only when first read. Carregar needs both ids, normally set through
 * the two setters. It then fetches the matching row and replaces the ids and Complemento with the
 * stored values, clearing the cached objects so they reload against the new ids.
 */
using EVRANO;

using CALTARIX.FCI;
using CALTARIX.Std;
using CALTARIX.Std.Extensions;

using BriveVan.Objetos.Utilidades;

using System;
using System.Data;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    /// <summary>
    /// Define a classe que representa o campo Pre_DF_NFe_C110 de uma Pre_DFe.
    /// </summary>
    /// 
    public class clsPre_DFe_NFe_C110 : ClasseBase
    {
        // Dados
        //

        private string myPdnfe_det_C110_pdnfe_id = string.Empty;

        /// <summary>
        /// Lazy load: the pre-NFe is fetched only when none is cached and the id is not blank. With
        /// an open connection it is shared; otherwise the object is built from the connection
        /// string and its Conexao is closed after Carregar.
        /// </summary>
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {

                if (myPre_DFe_NFe == null && !myPdnfe_det_C110_pdnfe_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {

                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                        myPre_DFe_NFe.ID = myPdnfe_det_C110_pdnfe_id;
                        myPre_DFe_NFe.Carregar();

                    }
                    else
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe.ID = myPdnfe_det_C110_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                        myPre_DFe_NFe.Conexao.Fechar();
                    }
                }

                return myPre_DFe_NFe;

            }
            set
            {
                // Also stores the id that Carregar uses as the first half of its lookup key.
                // Setting null clears it, and a later Carregar then throws.
                myPre_DFe_NFe = value;
                if (value != null)
                    myPdnfe_det_C110_pdnfe_id = myPre_DFe_NFe.ID;
                else
                    myPdnfe_det_C110_pdnfe_id = string.Empty;
            }
        }


        private clsPre_DFe_NFe myPre_DFe_NFe = null;


        private string myPdnfe_det_C110_infdf_id = string.Empty;

        /// <summary>
        /// Same lazy-load pattern as Pre_DFe_NFe, driven by the second half of the key.
        /// </summary>
        public clsInformacao_Complementar_Documento_Fiscal Informacao_Complementar_Documento_Fiscal
        {
            get
            {

                if (myInformacao_Complementar_Documento_Fiscal == null && !myPdnfe_det_C110_infdf_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {

                        myInformacao_Complementar_Documento_Fiscal = new clsInformacao_Complementar_Documento_Fiscal(mySessao, myConexao);
                        myInformacao_Complementar_Documento_Fiscal.ID = myPdnfe_det_C110_infdf_id;
                        myInformacao_Complementar_Documento_Fiscal.Carregar();

                    }
                    else
                    {
                        myInformacao_Complementar_Documento_Fiscal = new clsInformacao_Complementar_Documento_Fiscal(mySessao, myConexao.String_Conexao);
                        myInformacao_Complementar_Documento_Fiscal.ID = myPdnfe_det_C110_infdf_id;
                        myInformacao_Complementar_Documento_Fiscal.Carregar();
                        myInformacao_Complementar_Documento_Fiscal.Conexao.Fechar();
                    }
                }

                return myInformacao_Complementar_Documento_Fiscal;

            }
            set
            {
                // Stores the id that Carregar sends as @pdnfe_det_C110_infdf_id.
                myInformacao_Complementar_Documento_Fiscal = value;
                if (value != null)
                    myPdnfe_det_C110_infdf_id = myInformacao_Complementar_Documento_Fiscal.ID;
                else
                    myPdnfe_det_C110_infdf_id = string.Empty;
            }
        }


        private clsInformacao_Complementar_Documento_Fiscal myInformacao_Complementar_Documento_Fiscal = null;


        public string Complemento { get; set; } = string.Empty;

        // Construtor
        // 
        public clsPre_DFe_NFe_C110(clsSessao objSessao) : base(objSessao) { }

        public clsPre_DFe_NFe_C110(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsPre_DFe_NFe_C110(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        
        /// <summary>
        /// Returns true when the key pair finds a row and false when it does not. With no row, the
        /// ids and Complemento keep their current values.
        /// </summary>
        public bool Carregar()
        {

            // The pre-NFe id is checked first, so when both ids are missing the error names "Pré
            // Nota".
            if (myPdnfe_det_C110_pdnfe_id.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pré Nota"));
            }
            if (myPdnfe_det_C110_infdf_id.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Informacao_Complementar_Documento_Fiscal"));
            }

            Stored_Procedure objProc = new Stored_Procedure("sp_clsPre_DFe_NFe_C110_Carregar_ID");

            objProc.Adicionar_Parametro("@pdnfe_det_C110_pdnfe_id", SqlDbType.Int, myPdnfe_det_C110_pdnfe_id);
            objProc.Adicionar_Parametro("@pdnfe_det_C110_infdf_id", SqlDbType.Int, myPdnfe_det_C110_infdf_id);

            try
            {
                // Fills objProc.Retorno_DataSet. A failure is rethrown through Traduzir_Erro
                // before any row is read.
                myConexao.Carregar_Stored_Procedure(objProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Only the first row is used, even if the procedure returns several.
            if (objProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objProc.Retorno_DataSet);
            }

            bool bRetorno = objProc.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The row count is taken before the DataSet is disposed, so the result stays valid.
            objProc.Retorno_DataSet.Dispose();
            
            return bRetorno;
        }

        /// <summary>
        /// Overwrites the ids from the row and nulls each cached object. The next read of either
        /// property then reloads it against the stored id instead of returning an object loaded for
        /// an older id.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myPdnfe_det_C110_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_det_C110_pdnfe_id"].ToString();
            myPre_DFe_NFe = null;
            myPdnfe_det_C110_infdf_id = dsQry.Tables[0].Rows[0]["pdnfe_det_C110_infdf_id"].ToString();
            myInformacao_Complementar_Documento_Fiscal = null;
            // A DBNull column becomes an empty string through ToString().
            Complemento = dsQry.Tables[0].Rows[0]["pdnfe_det_C110_complemento"].ToString();
        }

        private void Salvar()
        {

        }


        
    }

    
}
