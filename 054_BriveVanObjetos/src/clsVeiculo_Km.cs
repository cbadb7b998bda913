/*
 * Stores dated odometer readings for a vehicle, keyed by a GUID held as a string. Salvar inserts
 * when the ID is blank, receiving the new GUID through the return parameter, or updates the
 * existing row. Carregar reads a row by ID into the fields, and Veiculo turns the stored vehicle
 * key into a loaded clsVeiculo on its first read.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;


namespace BriveVan.Objetos
{
    public class clsVeiculo_Km : ClasseBase
    {
        #region "Propriedades"
        private string myID = string.Empty;
        private string myVekm_veic_fkey = string.Empty;
        private clsVeiculo myVeiculo = null;
        private DateTime myData = DateTime.MinValue;
        /// <summary>
        /// KM is a plain int, and nothing here compares it with earlier readings for the same
        /// vehicle.
        /// </summary>
        private int myKM = 0;

        /// <summary>
        /// Código único do registro no banco de dados.
        /// </summary>
        public string ID { get { return myID; } set { myID = value; } }

        /// <summary>
        /// Veículo que percorreu esse KM.
        /// </summary>
        public clsVeiculo Veiculo
        {
            get
            {
                // Same lazy load as clsVeiculo.Funcionario: the connection is shared if it is
                // open; otherwise a connection is built from the string and closed after loading.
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
                // Null clears the cache but leaves the key. _Carregar_Campos uses this to drop a
                // stale vehicle before storing the new key.
                if (myVeiculo != null) myVekm_veic_fkey = myVeiculo.ID;
            }
        }

        public DateTime Data { get { return myData; } set { myData = value; } }

        public int KM { get { return myKM; } set { myKM = value; } }

        #endregion

        #region "Construtores"
        /// <summary>
        /// INICIALIZAR SUAS VARIAVEIS
        /// </summary>
        /// <param name="objSessao"></param>
        public clsVeiculo_Km(clsSessao objSessao) : base(objSessao) { }
        public clsVeiculo_Km(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsVeiculo_Km(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region "Métodos"
        /// <summary>
        /// Salvar nova KM do veículo.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objQry;
            if (string.IsNullOrWhiteSpace(myID))
            {
                //INSERÇÃO
                objQry = new Stored_Procedure("sp_EVRANO_clsVeiculo_Km_Salvar_Inserir");
                // On insert the database returns the new key as a UniqueIdentifier, which is
                // turned into text after execution.
                objQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                //ATUALIZAÇÃO
                objQry = new Stored_Procedure("sp_EVRANO_clsVeiculo_Km_Salvar_Atualizar");
                // Guid.Parse throws FormatException if myID is not GUID text, before any query
                // runs.
                objQry.Adicionar_Parametro("@vekm_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID));
            }
            objQry.Adicionar_Parametro("@vekm_veic_fkey", SqlDbType.VarChar, myVekm_veic_fkey);
            objQry.Adicionar_Parametro("@vekm_data", SqlDbType.DateTime, myData);
            objQry.Adicionar_Parametro("@vekm_km", SqlDbType.Int, myKM);
            try
            {
                myConexao.Executar_Stored_Procedure(objQry);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // myID is blank only on the insert path, so only then are the returned GUID stored and
            // the object marked loaded.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Realiza a busca registro pelo ID
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objQry = new Stored_Procedure("sp_EVRANO_clsVeiculo_Km_Carregar_ID");
            // As in Salvar, the ID must parse as a GUID, or FormatException is thrown ahead of the
            // blank-ID style error handling.
            objQry.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(myID));
            try
            {
                myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //OK...ACHOU!!!!
                _Carregar_Campos(objQry.Retorno_DataSet);
            }
            bool _bRetorno = objQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objQry.Retorno_DataSet.Dispose();
            objQry = null;
            return _bRetorno;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["vekm_pkey"].ToString();
            Veiculo = null;
            // Trimmed so that a key of only spaces becomes empty and the Veiculo getter skips
            // loading it. The trimmed value is also what Salvar writes back.
            myVekm_veic_fkey = dsQry.Tables[0].Rows[0]["vekm_veic_fkey"].ToString().Trim();
            // Convert.ToDateTime and Convert.ToInt32 throw InvalidCastException on a NULL column,
            // so the date and km columns must both be present.
            myData = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["vekm_data"]);
            myKM = Convert.ToInt32(dsQry.Tables[0].Rows[0]["vekm_km"]);
        }
        #endregion
    }
}
