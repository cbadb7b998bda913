/*
 * Represents one billing installment of a pre-invoice, made up of a number (nDup), a due date
 * (dVenc) and an amount (vDup). The installment is tied to a pre-invoice by a string key and
 * stored under its own ID. The pre-invoice is cached next to that key, loaded on first read and
 * kept in step by the setter. Carregar fills the fields from the row found by ID, and Inserir
 * writes a new row and takes the generated ID.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_Cobr_Dup : ClasseBase
    {
        #region Propriedades 

        /// <summary>
        /// Cached pre-invoice. The key it mirrors is myPdnfe_dup_pdnfe_id, declared further down.
        /// </summary>
        private clsPre_DFe_NFe myPre_DFe_NFe;

        /// <summary>
        /// Registro de PreNotaFiscal Eletronica
        /// </summary>
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {
                // The object is loaded only when none is cached and the key is present. A blank
                // key returns null without a query.
                if (myPre_DFe_NFe == null && !myPdnfe_dup_pdnfe_id.IsNullOrWhiteSpace())
                {
                    // An open shared connection is reused. Otherwise the child's own connection,
                    // built from the connection string, is closed after Carregar.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                        myPre_DFe_NFe.ID = myPdnfe_dup_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                    }
                    else
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe.ID = myPdnfe_dup_pdnfe_id;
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
                    // Keeps the key matched to the assigned pre-invoice so Inserir sends it.
                    // Assigning null empties the key and makes Inserir throw.
                    myPdnfe_dup_pdnfe_id = myPre_DFe_NFe.ID;
                }
                else
                {
                    myPdnfe_dup_pdnfe_id = string.Empty;
                }
            }
        }
        /// <summary>
        /// Installment amount, sent as a Money parameter on insert.
        /// </summary>
        public decimal vDup { get; set; }

        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Pre-invoice key held as text. It must be non-blank for Inserir.
        /// </summary>
        private string myPdnfe_dup_pdnfe_id = string.Empty;
        public string nDup { get; set; } = string.Empty;
        /// <summary>
        /// Holds DateTime.MinValue until it is loaded or assigned, and Inserir sends whatever value
        /// it holds.
        /// </summary>
        public DateTime dVenc { get; set; } = DateTime.MinValue;
        #endregion

        #region Construtores

        public clsPre_DFe_NFe_Cobr_Dup(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsPre_DFe_NFe_Cobr_Dup(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsPre_DFe_NFe_Cobr_Dup(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Metodos

        #region Carregar

        /// <summary>
        /// Throws a translated missing-field error on a blank ID. It returns true after copying the
        /// first returned row, and returns false with the fields unchanged when no row comes back.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Cobr_Dup_Carregar_ID");
            objSP.Adicionar_Parametro("@pdnfe_dup_id", SqlDbType.Int, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            // The result is computed before the DataSet is disposed.
            var bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["pdnfe_dup_id"].ToString();
            myPdnfe_dup_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_dup_pdnfe_id"].ToString();
            // Clearing the cache after the key changes makes the getter reload the pre-invoice for
            // the new key.
            myPre_DFe_NFe = null;

            nDup = dsQry.Tables[0].Rows[0]["pdnfe_dup_nDup"].ToString();
            // A NULL due date or amount makes the Convert call throw, after ID, the key and nDup
            // have already been replaced.
            dVenc = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_dup_dVenc"]);
            vDup = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_dup_vDup"]);
        }

        #endregion

        #region Salvar
        private void Salvar()
        {
        }
        #endregion
        #region Inserir
        /// <summary>
        /// Only the pre-invoice key is checked. nDup, dVenc and vDup are sent as they stand.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_dup_pdnfe_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Cobr_Dup_Inserir");
            // The generated key is read back from this return parameter as Retorno_Valor.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@pdnfe_dup_pdnfe_id", SqlDbType.Int, myPdnfe_dup_pdnfe_id);
            objSP.Adicionar_Parametro("@pdnfe_dup_nDup", SqlDbType.VarChar, nDup);
            objSP.Adicionar_Parametro("@pdnfe_dup_dVenc", SqlDbType.DateTime, dVenc);
            objSP.Adicionar_Parametro("@pdnfe_dup_vDup", SqlDbType.Money, vDup);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // ID and myCarregado change only after the procedure runs without throwing.
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
        }
        #endregion
        #endregion
    }
}
