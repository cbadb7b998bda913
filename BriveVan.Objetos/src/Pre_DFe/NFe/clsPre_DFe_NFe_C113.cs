/*
 * Models a reference from a pre-invoice to another invoice, which can be an own-issued invoice, a
 * third-party invoice, or both. The reference is stored as a row with its own ID. Each relation is
 * a cached object plus a key. The pre-invoice key is a string where empty means none, and the two
 * referenced-invoice keys are ints where int.MinValue means none. Getters load a related object
 * from its key on first read, and setters keep the key matched to the object. Carregar reads the
 * row by ID, Inserir writes a new row and takes the generated ID, and Excluir deletes by ID.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.FCI;
using System;
using System.Data;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    /// <summary>
    /// Referenciamento de pré nota fiscal eletrônica.
    /// </summary>
    public class clsPre_DFe_NFe_C113 : ClasseBase
    {
        #region Propriedades 

        private clsPre_DFe_NFe myPre_DFe_NFe;
        /// <summary>
        /// Pre-invoice key held as text. An empty value means no link and makes Inserir throw.
        /// </summary>
        private string myPdnfe_C113_pdnfe_id = string.Empty;
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria;
        /// <summary>
        /// Key of the referenced own-issued invoice. int.MinValue marks that there is none, and
        /// Inserir sends that case to the database as NULL.
        /// </summary>
        private int myPdnfe_C113_referenciada_fiou_id = int.MinValue;
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros;
        /// <summary>
        /// Key of the referenced third-party invoice, using the same int.MinValue marker for none.
        /// </summary>
        private int myPdnfe_C113_referenciada_fiin_id = int.MinValue;

        /// <summary>
        /// Registro de PreNota Fiscal Eletronica.
        /// </summary>
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {
                // The object is loaded only when no instance is cached and a key exists. Otherwise
                // the cached value is returned, which may be null.
                if (myPre_DFe_NFe == null && !myPdnfe_C113_pdnfe_id.IsNullOrWhiteSpace())
                {
                    // An open shared connection is reused. Otherwise the child opens its own
                    // connection from the connection string and closes it after Carregar.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao) {ID = myPdnfe_C113_pdnfe_id};
                        myPre_DFe_NFe.Carregar();
                    }
                    else
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao) {ID = myPdnfe_C113_pdnfe_id};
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
                    // Keeps the key matched to the assigned object, so Inserir sends this
                    // pre-invoice. Assigning null resets the key to empty.
                    myPdnfe_C113_pdnfe_id = myPre_DFe_NFe.ID;
                }
                else
                {
                    myPdnfe_C113_pdnfe_id = string.Empty;
                }

            }
        }

        /// <summary>
        /// Nota fiscal Propria referenciada.
        /// </summary>
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                // A key equal to int.MinValue means no reference, so the getter returns null
                // without running a query.
                if (myNota_Fiscal_Propria == null && myPdnfe_C113_referenciada_fiou_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao) {ID = myPdnfe_C113_referenciada_fiou_id};
                        myNota_Fiscal_Propria.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao) {ID = myPdnfe_C113_referenciada_fiou_id};
                        myNota_Fiscal_Propria.Carregar();
                        myNota_Fiscal_Propria.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Propria;
            }
            set
            {
                myNota_Fiscal_Propria = value;
                if (value != null)
                {
                    // Assigning an invoice copies its int ID. Assigning null resets the key to
                    // int.MinValue, which Inserir turns into a NULL parameter.
                    myPdnfe_C113_referenciada_fiou_id = myNota_Fiscal_Propria.ID;
                }
                else
                {
                    myPdnfe_C113_referenciada_fiou_id = int.MinValue;
                }
            }
        }

        /// <summary>
        /// Nota fiscal de terceiros referenciada.
        /// </summary>
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get
            {
                // Uses the same int.MinValue test as Nota_Fiscal_Propria before loading.
                if (myNota_Fiscal_Terceiros == null && myPdnfe_C113_referenciada_fiin_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao) {ID = myPdnfe_C113_referenciada_fiin_id};
                        myNota_Fiscal_Terceiros.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao.String_Conexao) {ID = myPdnfe_C113_referenciada_fiin_id};
                        myNota_Fiscal_Terceiros.Carregar();
                        myNota_Fiscal_Terceiros.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Terceiros;
            }
            set
            {
                myNota_Fiscal_Terceiros = value;
                if (value != null)
                {
                    myPdnfe_C113_referenciada_fiin_id = myNota_Fiscal_Terceiros.ID;
                }
                else
                {
                    myPdnfe_C113_referenciada_fiin_id = int.MinValue;
                }
            }
        }

        /// <summary>
        /// Row ID held as text. It is empty until Carregar or Inserir fills it, and both Carregar
        /// and Excluir require it.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        #endregion

        #region Construtores

        public clsPre_DFe_NFe_C113(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsPre_DFe_NFe_C113(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsPre_DFe_NFe_C113(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Throws a translated missing-field error when ID is blank. It returns true and fills the
        /// fields when the procedure yields a row. It returns false otherwise, leaving the fields
        /// unchanged.
        /// </summary>
        public bool Carregar()
        {

            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_C113_Carregar_ID");
            objSP.Adicionar_Parametro("@pdnfe_C113_id", SqlDbType.Int, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception excErro)
            {
                // Database errors are rethrown in translated form through Erros.Traduzir_Erro.
                throw Erros.Traduzir_Erro(excErro);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            // The row count is read before the DataSet is disposed, because the result depends on
            // it.
            var bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            return bRetorno;
        }

        /// <summary>
        /// Carregar Campos
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // ID is overwritten with the text form of the key read from the row.
            ID = dsQry.Tables[0].Rows[0]["pdnfe_C113_id"].ToString();
            myPdnfe_C113_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_C113_pdnfe_id"].ToString();
            myPre_DFe_NFe = null;
            // A NULL column becomes int.MinValue, the same marker the setters and Inserir use. For
            // example, a row with fiou_id 42 and fiin_id NULL leaves only Nota_Fiscal_Propria able
            // to load.
            if (!dsQry.Tables[0].Rows[0]["pdnfe_C113_referenciada_fiou_id"].Equals(DBNull.Value))
            {
                myPdnfe_C113_referenciada_fiou_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pdnfe_C113_referenciada_fiou_id"]);
            }
            else
            {
                myPdnfe_C113_referenciada_fiou_id = int.MinValue;
            }
            // Each cached invoice object is cleared once its key is replaced, so the getters
            // reload it from the new key.
            myNota_Fiscal_Propria = null;
            if (!dsQry.Tables[0].Rows[0]["pdnfe_C113_referenciada_fiin_id"].Equals(DBNull.Value))
            {
                myPdnfe_C113_referenciada_fiin_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pdnfe_C113_referenciada_fiin_id"]);
            }
            else
            {
                myPdnfe_C113_referenciada_fiin_id = int.MinValue;
            }
            myNota_Fiscal_Terceiros = null;
        }

        private void Salvar()
        {
        }

        /// <summary>
        /// Requires a pre-invoice key and at least one referenced-invoice key, checked in that
        /// order. On success, ID takes the procedure's return value and the object is marked as
        /// loaded.
        /// </summary>
        public void Inserir()
        {
            if (myPdnfe_C113_pdnfe_id.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pré Nota"));
            }
            // The check fails only when both keys hold int.MinValue. One set key is enough, and
            // the other is sent as NULL.
            if (myPdnfe_C113_referenciada_fiou_id == int.MinValue && myPdnfe_C113_referenciada_fiin_id == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota Referenciada"));
            }


            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_C113_Inserir");

            // This return parameter receives the generated key, which is read back as
            // Retorno_Valor after execution.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@pdnfe_C113_pdnfe_id", SqlDbType.Int, myPdnfe_C113_pdnfe_id);
            if (myPdnfe_C113_referenciada_fiou_id != int.MinValue)
            {
                // A real key is sent as an Int value. A key still at int.MinValue goes as
                // DBNull.Value below, so the column stores NULL rather than the marker.
                objSP.Adicionar_Parametro("@pdnfe_C113_referenciada_fiou_id", SqlDbType.Int, myPdnfe_C113_referenciada_fiou_id);
            }
            else
            {
                objSP.Adicionar_Parametro("@pdnfe_C113_referenciada_fiou_id", SqlDbType.Int, DBNull.Value);
            }
            if (myPdnfe_C113_referenciada_fiin_id != int.MinValue)
            {
                objSP.Adicionar_Parametro("@pdnfe_C113_referenciada_fiin_id", SqlDbType.Int, myPdnfe_C113_referenciada_fiin_id);
            }
            else
            {
                objSP.Adicionar_Parametro("@pdnfe_C113_referenciada_fiin_id", SqlDbType.Int, DBNull.Value);
            }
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
        /// <summary>
        /// Throws on a blank ID, then deletes the row by ID. The keys and cached objects on this
        /// instance are not touched.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }


            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_C113_Excluir");

            objSP.Adicionar_Parametro("@pdnfe_C113_id", SqlDbType.Int, ID);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
        }
        #endregion
    }
}
