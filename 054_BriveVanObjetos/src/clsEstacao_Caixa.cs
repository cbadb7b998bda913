/*
 * Represents a station record that can be loaded either by numeric ID or by computer name, each
 * through its own stored procedure, and shares one field-filling step. The record stores two keys
 * that point to related objects. The objects are created and loaded only when their properties are
 * first read, then cached. The related object reuses this object's connection when it is open;
 * otherwise it opens its own from the connection string and closes it after loading. Assigning a
 * related object rewrites its key, and every reload drops the cached objects so they match the new
 * keys.
 */
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsEstacao_Caixa : ClasseBase
    {
        private string myID = string.Empty;
        private string myNome_Computador = string.Empty;
        private string myDescricao = string.Empty;
        /// <summary>
        /// Key of the linked account. An empty value means no account is linked, and the getter
        /// then returns null without touching the database.
        /// </summary>
        private string myCsac_bacc_fkey = string.Empty;
        private clsConta_Bancaria myConta_Corrente_Vinculada = null;
        /// <summary>
        /// Key of the linked equipment record. It follows the same empty-means-none rule as the
        /// account key.
        /// </summary>
        private string myCsac_esat_id = string.Empty;
        private clsEquipamento_SAT myEquipamento_SAT = null;

        public clsEquipamento_SAT Equipamento_SAT
        {
            // The first read with a non-empty key and nothing cached builds and loads the object.
            // Later reads return the cached instance. The return value of Carregar is ignored, so
            // when no row matches, the cached object carries only its ID.
            get
            {
                if (myEquipamento_SAT == null && myCsac_esat_id != String.Empty)
                {
                    // An open connection is shared with the new object. Otherwise the new object
                    // gets a separate connection built from the string, and that connection is
                    // closed right after loading.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myEquipamento_SAT = new clsEquipamento_SAT(mySessao, myConexao);
                        myEquipamento_SAT.ID = myCsac_esat_id;
                        myEquipamento_SAT.Carregar();
                    }
                    else
                    {
                        myEquipamento_SAT = new clsEquipamento_SAT(mySessao, myConexao.String_Conexao);
                        myEquipamento_SAT.ID = myCsac_esat_id;
                        myEquipamento_SAT.Carregar();
                        myEquipamento_SAT.Conexao.Fechar();
                    }   //if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                }   //if (myEquipamento_SAT == null && myCsac_esat_id != String.Empty)
                return myEquipamento_SAT;
            }
            set
            {
                myEquipamento_SAT = value;
                // Keeps the key in step with the object: assigning null clears the key to empty,
                // and assigning an object copies its ID.
                myCsac_esat_id = myEquipamento_SAT?.ID ?? String.Empty;
            }
        }

        public clsConta_Bancaria Conta_Corrente_Vinculada
        {
            get
            {
                // Same lazy pattern as Equipamento_SAT, keyed by the account's Pkey instead of an
                // ID.
                if (myConta_Corrente_Vinculada == null && myCsac_bacc_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myConta_Corrente_Vinculada = new clsConta_Bancaria(mySessao, myConexao);
                        myConta_Corrente_Vinculada.Pkey = myCsac_bacc_fkey;
                        myConta_Corrente_Vinculada.Carregar();
                    }
                    else
                    {
                        myConta_Corrente_Vinculada = new clsConta_Bancaria(mySessao, myConexao.String_Conexao);
                        myConta_Corrente_Vinculada.Pkey = myCsac_bacc_fkey;
                        myConta_Corrente_Vinculada.Carregar();
                        myConta_Corrente_Vinculada.Conexao.Fechar();
                    }   //if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                }   //if (myConta_Corrente_Vinculada == null && myCsac_bacc_fkey != String.Empty)
                return myConta_Corrente_Vinculada;
            }
            set
            {
                myConta_Corrente_Vinculada = value;
                // Assigning null empties the key, so later reads return null instead of reloading
                // the old account.
                myCsac_bacc_fkey = myConta_Corrente_Vinculada?.Pkey ?? String.Empty;
            }
        }

        public string Descricao
        {
            get
            {
                return myDescricao;
            }
            set
            {
                myDescricao = value;
            }
        }   
        
        public string Nome_Computador
        {
            get
            {
                return myNome_Computador;
            }
            set
            {
                myNome_Computador = value;
            }
        }

        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        #region Construtores
        public clsEstacao_Caixa(clsSessao objSessao) : base(objSessao) { }
        public clsEstacao_Caixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsEstacao_Caixa(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        /// <summary>
        /// Looks up by ID, which is sent as Int. It returns true only when a row came back. With no
        /// match, the fields keep their previous values.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            EVRANO.Stored_Procedure objQry = new EVRANO.Stored_Procedure("sp_EVRANO_clsEstacao_Caixa_Carregar_ID");
            objQry.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID, false);
            
            
            try
            {
                myConexao.Carregar_Stored_Procedure(objQry, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.SELECT);
            }
            catch (Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }

            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objQry.Retorno_DataSet);
            }

            var retorno = (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objQry.Retorno_DataSet.Dispose();
            objQry = null;

            return retorno;
        }

        /// <summary>
        /// Looks up by computer name, sent as VarChar. A successful load also fills ID from the
        /// stored row, so Carregar can be used afterwards.
        /// </summary>
        public bool Carregar_Por_Nome_Computador()
        {
            if (string.IsNullOrWhiteSpace(myNome_Computador))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome_Computador"));

            EVRANO.Stored_Procedure objQry = new EVRANO.Stored_Procedure("sp_EVRANO_clsEstacao_Caixa_Carregar_Por_Computador");
            objQry.Adicionar_Parametro("@csac_comp_name", System.Data.SqlDbType.VarChar, myNome_Computador, false);


            try
            {
                myConexao.Carregar_Stored_Procedure(objQry, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.SELECT);
            }
            catch (Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }

            // If several rows share the name, only the first one fills the fields.
            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objQry.Retorno_DataSet);
            }

            var retorno = (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objQry.Retorno_DataSet.Dispose();
            objQry = null;

            return retorno;
        }

        /// <summary>
        /// Marks the object as loaded and copies the columns of the first row, with DBNull becoming
        /// an empty string.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["csac_pkey"].ToString();
            myNome_Computador = dsQry.Tables[0].Rows[0]["csac_comp_name"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["csac_desc"].ToString();
            myCsac_bacc_fkey = dsQry.Tables[0].Rows[0]["csac_bacc_fkey"].ToString();
            // The cached related objects are cleared whenever the keys are reloaded. Without this,
            // a reload that switches to another record would still return the previous record's
            // account or equipment; the next property read loads them again.
            myConta_Corrente_Vinculada = null;
            myCsac_esat_id = dsQry.Tables[0].Rows[0]["csac_esat_id"].ToString();
            myEquipamento_SAT = null;
        }   //private void _Carregar_Campos(DataSet dsQry)
    }
}
