/*
 * Stores a vehicle odometer reading: which vehicle, when and how many kilometres. Its key is a
 * GUID held as a string and parsed with Guid.Parse whenever it is sent to the database, so any
 * non-empty ID must be a valid GUID. Salvar inserts when ID is blank and updates otherwise.
 * Carregar reads a reading back by ID through _Carregar_Campos. The vehicle becomes a clsVeiculo
 * only when Veiculo is first read.
 */
using System;
using System.Data;
using CALTARIX.Extensions;
using CALTARIX.Bancario;

namespace BriveVan.Objetos
{
    public class clsVeiculo_Km : ClasseBase
    {
        #region Propriedades Públicas
        /// <summary>
        /// ID do Veiculo, no banco de dados
        /// </summary>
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

        public clsVeiculo Veiculo
        {
            get
            {
                // The vehicle is loaded once, and only if a vehicle key is set. An open connection
                // is shared; otherwise the vehicle gets its own connection, which is closed after
                // loading.
                if (myVeiculo == null && myVekm_veic_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVeiculo = new clsVeiculo(mySessao, myConexao);
                        myVeiculo.ID = myVekm_veic_fkey;
                        myVeiculo.Carregar();
                    }
                    else
                    {
                        myVeiculo = new clsVeiculo(mySessao, myConexao.String_Conexao);
                        myVeiculo.ID = myVekm_veic_fkey;
                        myVeiculo.Carregar();
                        myVeiculo.Conexao.Fechar();
                    }
                }
                return myVeiculo;
            }
            set
            {
                myVeiculo = value;
                // A null value leaves the key as it was, so only a non-null vehicle changes which
                // vehicle Salvar sends.
                if (myVeiculo != null) myVekm_veic_fkey = myVeiculo.ID;
            }
        }

        public DateTime Data
        {
            get
            {
                return myData;
            }
            set
            {
                myData = value;
            }
        }
        public int KM
        {
            get
            {
                return myKM;
            }
            set
            {
                myKM = value;
            }
        }

        #endregion

        #region Variáveis Privadas
        private string myID = string.Empty;

        private string myVekm_veic_fkey = string.Empty;
        private clsVeiculo myVeiculo = null;
        private DateTime myData = DateTime.MinValue;
        private int myKM = 0;

        #endregion


        /// <summary>
        /// Constutor da classe
        /// </summary>
        public clsVeiculo_Km(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsVeiculo_Km(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsVeiculo_Km(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)

        {
        }

        /// <summary>
        /// Salva as informações do objeto (inserir ou atualizar)
        /// </summary>
        public void Salvar()
        {

            CALTARIX.Stored_Procedure objStored_Procedure;
            // A blank ID selects the insert procedure, which returns the new GUID through @chave.
            // Otherwise Guid.Parse turns ID into the update key and throws FormatException if it
            // is not a GUID.
            if (string.IsNullOrWhiteSpace(myID))
            {
                objStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsVeiculo_Km_Salvar_Inserir");
                objStored_Procedure.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.UniqueIdentifier);
            }
            else
            {
                objStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsVeiculo_Km_Salvar_Atualizar");
                objStored_Procedure.Adicionar_Parametro("@vekm_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(myID), false);
            }

            // Both procedures get the same three values; the vehicle key goes as VarChar, while
            // clsVeiculo sends its own key as Char.
            objStored_Procedure.Adicionar_Parametro("@vekm_veic_fkey", System.Data.SqlDbType.VarChar, myVekm_veic_fkey, false);
            objStored_Procedure.Adicionar_Parametro("@vekm_data", System.Data.SqlDbType.DateTime, myData, false);
            objStored_Procedure.Adicionar_Parametro("@vekm_km", System.Data.SqlDbType.Int, myKM, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // The procedure call leaves ID unchanged, so this runs only after an insert and stores
            // the returned GUID in its string form.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Atualiza os campos com o ID Informado.
        /// </summary>
        public bool Carregar()
        {

            // Trim makes a whitespace-only ID count as missing, so the method throws before any
            // parsing or querying.
            if (myID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsVeiculo_Km_Carregar_ID");

            // Guid.Parse runs outside the try, so a non-GUID ID throws FormatException
            // untranslated, before the call is made.
            objStored_Procedure.Adicionar_Parametro("@ID", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(myID));
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool bRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return bRetorno;
        }

        /// <summary>
        /// Carrega os campos para o objeto
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["vekm_pkey"].ToString();
            // Going through the setter with null only drops the cached vehicle. The key is
            // overwritten on the next line, so Veiculo then reloads for the new key.
            Veiculo = null;
            // Trimming turns a key of only spaces into an empty string, so Veiculo then skips the
            // load.
            myVekm_veic_fkey = dsQry.Tables[0].Rows[0]["vekm_veic_fkey"].ToString().Trim();
            myData = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["vekm_data"]);
            // Convert throws if either this column or vekm_data comes back as DBNull.
            myKM = Convert.ToInt32(dsQry.Tables[0].Rows[0]["vekm_km"]);
        }
    }
}
