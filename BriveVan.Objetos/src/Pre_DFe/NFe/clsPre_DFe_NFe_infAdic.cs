/*
 * Stores the additional-information group (fiscal and taxpayer notes) of one pre-NFe, keyed by the
 * parent NFe's ID rather than by an ID of its own. The parent ID is set through the Pre_DFe_NFe
 * property: its getter lazily loads the parent object, and its setter keeps the key in step.
 * Carregar and Inserir both need that key first and throw without it. Carregar reads the row back
 * through _Carregar_Campos, and Inserir writes both text fields through a stored procedure on the
 * base class's connection.
 */
using System;
using CALTARIX;
using System.Data;
using System.Data.Common;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    /// <summary>
    /// Grupo de informações adicionais.
    /// </summary>
    public class clsPre_DFe_NFe_infAdic : ClasseBase
    {

        #region "Atributos"

        /// <summary>
        /// Foreign key to the parent NFe and also the lookup key for this group; empty means no
        /// parent is linked.
        /// </summary>
        private string myPdnfe_infAdic_pdnfe_id = string.Empty;
        private clsPre_DFe_NFe myPre_DFe_NFe = null;
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {
                // The parent is loaded only once, on first access, and only when a key is present;
                // otherwise the cached object, or null, is returned.
                if (myPre_DFe_NFe == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.myPdnfe_infAdic_pdnfe_id))
                {
                    // An open connection is shared with the parent so the load runs on it.
                    // Otherwise the parent gets its own connection from the same connection
                    // string, which is closed right after loading.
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
                        myPre_DFe_NFe.Conexao.Fechar();
                    }
                }
                return myPre_DFe_NFe;
            }
            set
            {
                // Setting null clears the key, so a following Carregar or Inserir throws the
                // missing-field error.
                myPre_DFe_NFe = value;
                if (value != null)
                    myPdnfe_infAdic_pdnfe_id = myPre_DFe_NFe.ID;
                else
                    myPdnfe_infAdic_pdnfe_id = string.Empty;
            }
        }
        /// <summary>
        /// Informações adicionais de interesse do Fisco.
        /// </summary>
        public string infAdFisco { get; set; } = string.Empty;

        /// <summary>
        /// Informações complementares de interesse do Contribuinte
        /// </summary>
        public string infCpl { get; set; } = string.Empty;

        #endregion

        #region "Construtores"

        /// <summary>
        /// Instancia uma nova conexão do próprio sistema que o comando vai ser executado
        /// </summary>
        public clsPre_DFe_NFe_infAdic(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Instancia uma nova conexão com a conexão informada por parametro
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public clsPre_DFe_NFe_infAdic(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        ///  Utiliza da conexão já instanciada
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public clsPre_DFe_NFe_infAdic(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region "Métodos"

        #region "Referente a carregar e Salvar"

        /// <summary>
        /// Carrega os dados do banco de acordo com o atributo ID.
        /// </summary>
        /// <returns>Retorna tru caso encontro ou false caso não.</returns>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_infAdic_pdnfe_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
            }

            Stored_Procedure objDB = new Stored_Procedure("sp_clsPre_DFe_NFe_infAdic_Carregar_ID");
            objDB.Adicionar_Parametro("@pdnfe_infAdic_pdnfe_id", SqlDbType.Int, myPdnfe_infAdic_pdnfe_id);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objDB, ConexaoSqlClient.eTipo_Retorno_SP.Ambos);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // When no row matches, both text fields stay as they were and the method returns
            // false.
            if (objDB.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objDB.Retorno_DataSet);
            }

            bool resultado = objDB.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once its values have been copied into the fields.
            objDB.Retorno_DataSet.Dispose();

            return resultado;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.myPdnfe_infAdic_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_infAdic_pdnfe_id"].ToString();
            // Dropping the cached parent makes the next Pre_DFe_NFe access reload it for the key
            // just read from the row.
            this.myPre_DFe_NFe = null;
            this.infAdFisco = dsQry.Tables[0].Rows[0]["pdnfe_infAdic_infAdFisco"].ToString();
            this.infCpl = dsQry.Tables[0].Rows[0]["pdnfe_infAdic_infCpl"].ToString();
        }

        private void Salvar()
        {

        }

        public void Inserir()
        {
            // Insertion uses the same parent key as its only identity, so the parent must be
            // assigned before this is called.
            if (string.IsNullOrWhiteSpace(myPdnfe_infAdic_pdnfe_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
            }

            Stored_Procedure objDB = new Stored_Procedure("sp_clsPre_DFe_NFe_infAdic_Inserir");
            objDB.Adicionar_Parametro("@pdnfe_infAdic_pdnfe_id", SqlDbType.Int, myPdnfe_infAdic_pdnfe_id);
            objDB.Adicionar_Parametro("@pdnfe_infAdic_infAdFisco", SqlDbType.VarChar, this.infAdFisco);
            objDB.Adicionar_Parametro("@pdnfe_infAdic_infCpl", SqlDbType.VarChar, this.infCpl);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objDB);
                // The object counts as loaded only after the procedure runs without throwing;
                // errors are rethrown as translated exceptions.
                this.myCarregado = true;
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }
        #endregion


        #endregion
    }
}
