/*
 * Stores one complementary-information row attached to a pre-invoice. The row is identified by the
 * pair of the pre-invoice key and the complementary-information key, not by an ID of its own. Each
 * related object is held as a cached instance next to a string key. The setters keep the key in
 * step with the instance, and the getters load the instance from the key on first read. Carregar
 * sends both keys to a stored procedure. When a row comes back, _Carregar_Campos refills the keys
 * and Complemento and drops the cached objects so they reload from the new keys.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    /// <summary>
    ///Informações Complementares de interesse do contribuinte.
    /// </summary>
    public class clsPre_DFe_NFe_C110 : ClasseBase
    {
        #region Propriedades

        /// <summary>
        /// Cached related pre-invoice. It stays null until it is assigned or read through
        /// Pre_DFe_NFe while a key is present.
        /// </summary>
        private clsPre_DFe_NFe myPre_DFe_NFe;
        /// <summary>
        /// Key of the related pre-invoice, held as text, where an empty string means no link. It is
        /// one half of the pair Carregar requires.
        /// </summary>
        private string myPdnfe_det_C110_pdnfe_id = string.Empty;
        private clsInformacao_Complementar_Documento_Fiscal myInformacao_Complementar_Documento_Fiscal;
        /// <summary>
        /// Key of the complementary-information record, and the other half of the pair passed to
        /// the load procedure.
        /// </summary>
        private string myPdnfe_det_C110_infdf_id = string.Empty;

        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {
                // The object is loaded only when nothing is cached and a key exists. A blank key
                // returns null without a query.
                if (myPre_DFe_NFe == null && !myPdnfe_det_C110_pdnfe_id.IsNullOrWhiteSpace())
                {
                    // An open shared connection is reused. Otherwise the child gets its own
                    // connection from the connection string, and that connection is closed right
                    // after Carregar.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao) {ID = myPdnfe_det_C110_pdnfe_id};
                        myPre_DFe_NFe.Carregar();
                    }
                    else
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao) {ID = myPdnfe_det_C110_pdnfe_id};
                        myPre_DFe_NFe.Carregar();
                        myPre_DFe_NFe.Conexao.Fechar();
                    }
                }
                return myPre_DFe_NFe;
            }
            set
            {
                myPre_DFe_NFe = value;
                if (value != null)
                {
                    // Copying the ID keeps the key matched to the assigned object, so Carregar and
                    // later lazy loads use it. Assigning null clears the link.
                    myPdnfe_det_C110_pdnfe_id = myPre_DFe_NFe.ID;
                }
                else
                {
                    myPdnfe_det_C110_pdnfe_id = string.Empty;
                }
            }
        }
        public clsInformacao_Complementar_Documento_Fiscal Informacao_Complementar_Documento_Fiscal
        {
            get
            {
                // Follows the same lazy-load rule as Pre_DFe_NFe: it returns the cache when one
                // exists and returns null when the key is blank.
                if (myInformacao_Complementar_Documento_Fiscal == null && !myPdnfe_det_C110_infdf_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myInformacao_Complementar_Documento_Fiscal = new clsInformacao_Complementar_Documento_Fiscal(mySessao, myConexao) {ID = myPdnfe_det_C110_infdf_id};
                        myInformacao_Complementar_Documento_Fiscal.Carregar();
                    }
                    else
                    {
                        myInformacao_Complementar_Documento_Fiscal = new clsInformacao_Complementar_Documento_Fiscal(mySessao, myConexao.String_Conexao) {ID = myPdnfe_det_C110_infdf_id};
                        myInformacao_Complementar_Documento_Fiscal.Carregar();
                        myInformacao_Complementar_Documento_Fiscal.Conexao.Fechar();
                    }
                }
                return myInformacao_Complementar_Documento_Fiscal;
            }
            set
            {
                myInformacao_Complementar_Documento_Fiscal = value;
                if (value != null)
                {
                    myPdnfe_det_C110_infdf_id = myInformacao_Complementar_Documento_Fiscal.ID;
                }
                else
                {
                    myPdnfe_det_C110_infdf_id = string.Empty;
                }
            }
        }
        public string Complemento { get; set; } = string.Empty;

        #endregion

        #region Construtores

        public clsPre_DFe_NFe_C110(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsPre_DFe_NFe_C110(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsPre_DFe_NFe_C110(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Throws a translated missing-field error when either key is blank, checking the
        /// pre-invoice key first. It returns true after copying the first returned row into this
        /// object. It returns false when no row comes back, and the fields are then left unchanged.
        /// </summary>
        public bool Carregar()
        {
            if (myPdnfe_det_C110_pdnfe_id.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pré Nota"));
            }
            if (myPdnfe_det_C110_infdf_id.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Informacao_Complementar_Documento_Fiscal"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_C110_Carregar_ID");
            // Both keys are held here as strings but are sent as Int parameters.
            objSP.Adicionar_Parametro("@pdnfe_det_C110_pdnfe_id", SqlDbType.Int, myPdnfe_det_C110_pdnfe_id);
            objSP.Adicionar_Parametro("@pdnfe_det_C110_infdf_id", SqlDbType.Int, myPdnfe_det_C110_infdf_id);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception excErro)
            {
                // Database errors are rethrown through Erros.Traduzir_Erro, so callers receive the
                // translated exception.
                throw Erros.Traduzir_Erro(excErro);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            var bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The row count is taken before the DataSet is disposed, because the return value
            // depends on it.
            objSP.Retorno_DataSet.Dispose();
            return bRetorno;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the object as loaded. Only the first row is read, even if several are
            // returned.
            myCarregado = true;
            myPdnfe_det_C110_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_det_C110_pdnfe_id"].ToString();
            // Each cached object is cleared after its key is replaced, so the next getter call
            // reloads from the new key instead of returning a stale instance.
            myPre_DFe_NFe = null;
            myPdnfe_det_C110_infdf_id = dsQry.Tables[0].Rows[0]["pdnfe_det_C110_infdf_id"].ToString();
            myInformacao_Complementar_Documento_Fiscal = null;
            Complemento = dsQry.Tables[0].Rows[0]["pdnfe_det_C110_complemento"].ToString();
        }

        private void Salvar()
        {

        }
        #endregion
    }
}
