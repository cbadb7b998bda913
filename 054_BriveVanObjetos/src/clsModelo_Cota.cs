/*
 * Maps one row of model limits to an object. The row holds a lower bound, an upper bound and
 * notes, and its key is the pair of model key and limit ID. Carregar needs both keys set. It runs
 * the load procedure and, when a row comes back, _Carregar_Campos copies the columns into the
 * fields. Inserir sends the current fields to the insert procedure. The Modelo property stores
 * only the model key until someone reads it, then loads the model once and caches it.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
	public class clsModelo_Cota : ClasseBase
	{
        #region Variáveis
        /// <summary>
        /// Key of the limit inside its model. Carregar rejects a blank value. Inserir only checks
        /// it against null, and the caller must supply it because nothing reads a generated key
        /// back.
        /// </summary>
        private string myID = string.Empty;
        private double myLimite_Inferior = 0;
        private double myLimite_Superior = 0;
        private string myObservacoes = string.Empty;
        /// <summary>
        /// Foreign key of the owning model. Carregar and Inserir work from this key, not from
        /// myModelo, so they never load the model itself. Both throw while it is blank.
        /// </summary>
        private string myModct_model_id = string.Empty;
        /// <summary>
        /// Cache filled by the Modelo getter. It stays null until first read or until a value is
        /// assigned.
        /// </summary>
        private clsModelo myModelo = null;
        #endregion

        #region Propriedades
        #region ID
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        #endregion
        #region Modelo
        public clsModelo Modelo
        {
            get
            {
                // Loads only when nothing is cached and a key exists. With no key the getter
                // returns null.
                if (myModelo == null && myModct_model_id != string.Empty)
                {
                    // An open connection is shared with the model so it uses the same session and
                    // transaction. Otherwise the model gets its own connection from the string,
                    // and that connection is closed right after the load.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myModelo = new clsModelo(mySessao, myConexao);
                        myModelo.ID = myModct_model_id;
                        myModelo.Carregar();
                    }
                    else
                    {
                        myModelo = new clsModelo(mySessao, myConexao.String_Conexao);
                        myModelo.ID = myModct_model_id;
                        myModelo.Carregar();
                        myModelo.Conexao.Fechar();
                    }
                }
                return myModelo;
            }
            set
            {
                myModelo = value;
                // Keeps the key in step with the object. Setting null clears the key.
                myModct_model_id = myModelo?.ID ?? string.Empty;
            }
        }
        #endregion
        #region Limite_Inferior
        public double Limite_Inferior
        {
            get { return myLimite_Inferior; }
            set { myLimite_Inferior = value; }
        }

        #endregion
        #region Limite_Superior
        public double Limite_Superior
        {
            get { return myLimite_Superior; }
            set { myLimite_Superior = value; }
        }

        #endregion
        #region Observacoes
        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }
        #endregion
        #endregion

        #region Construtores
        public clsModelo_Cota(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsModelo_Cota(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsModelo_Cota(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Returns true only when the procedure returns at least one row. When no row comes back,
        /// every field keeps its previous value. Both keys are sent as Int parameters, so the
        /// strings must hold numbers.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (string.IsNullOrWhiteSpace(myModct_model_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Modelo"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsModelo_Cota_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@modct_model_id", SqlDbType.Int, myModct_model_id, false);
            objStored_Procedure.Adicionar_Parametro("@modct_id", SqlDbType.Int, this.ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet_Tabela);
            }
            catch (Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }

            // Reading only the first row means a second matching row would be ignored.
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool returnValue = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The result set is released once it has been read or found empty.
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;
            return returnValue;
        }

        #endregion

        #region Métodos Privados
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["modct_id"].ToString();
            myModct_model_id = dsQry.Tables[0].Rows[0]["modct_model_id"].ToString();
            // Clears the cached model so the next Modelo read loads the model for the key just
            // read, not a stale one.
            myModelo = null;
            myObservacoes = dsQry.Tables[0].Rows[0]["modct_observacoes"].ToString();
            myLimite_Inferior = Convert.ToDouble(dsQry.Tables[0].Rows[0]["modct_limite_inferior"]);
            myLimite_Superior = Convert.ToDouble(dsQry.Tables[0].Rows[0]["modct_limite_superior"]);
        }

        private void Salvar()
        {

        }
        #endregion
        #region Métodos Públicos
        /// <summary>
        /// Writes the limit through the insert procedure. The two limits are sent as Decimal,
        /// converted from the double fields.
        /// </summary>
        public void Inserir()
        {
            if(this.ID == null)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            if (string.IsNullOrWhiteSpace(myModct_model_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Modelo"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsModelo_Cota_Inserir");
            objStored_Procedure.Adicionar_Parametro("@modct_id", SqlDbType.VarChar, this.ID, false);
            objStored_Procedure.Adicionar_Parametro("@modct_model_id", SqlDbType.Int, myModct_model_id, false);
            objStored_Procedure.Adicionar_Parametro("@modct_observacoes", SqlDbType.VarChar, myObservacoes, false);
            objStored_Procedure.Adicionar_Parametro("@modct_limite_inferior", SqlDbType.Decimal, myLimite_Inferior, false);
            objStored_Procedure.Adicionar_Parametro("@modct_limite_superior", SqlDbType.Decimal, myLimite_Superior, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
                // The object counts as loaded only after the insert succeeds. A failed insert
                // leaves myCarregado unchanged.
                myCarregado = true;
            }
            catch (Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }
        }
        #endregion
    }
}
