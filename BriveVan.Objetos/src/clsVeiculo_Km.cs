/*
 * Holds a kilometre figure (KM) recorded at a date for a vehicle, keyed by a GUID kept as a
 * string. Salvar inserts when ID is blank and takes the new GUID from the procedure's return
 * value; otherwise it updates by parsing ID as a GUID. Both paths send the vehicle key, date and
 * count. Carregar reads a row by GUID, and _Carregar_Campos copies it, keeping only the vehicle
 * key so the Veiculo getter loads the vehicle on first read. Database errors from the procedures
 * are rethrown through Erros.Traduzir_Erro.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsVeiculo_Km : ClasseBase
    {
        public String ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public clsVeiculo Veiculo
        {
            get
            {
                // Loads once when nothing is cached and the key is not exactly empty. An open
                // connection is shared. Otherwise the vehicle opens its own connection from the
                // string, and it is closed after Carregar.
                if (myVeiculo == null && myVekm_veic_fkey != String.Empty)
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
            // Assigning null clears only the cached vehicle and keeps the key, so the next read of
            // Veiculo loads by that key again.
            set
            {
                myVeiculo = value;
                if (myVeiculo != null)
                {
                    myVekm_veic_fkey = myVeiculo.ID;
                }
            }
        }

        public DateTime Data
        {
            get { return myData; }
            set { myData = value; }
        }

        public Int32 KM
        {
            get { return myKM; }
            set { myKM = value; }
        }

        private String myID = String.Empty;

        private String myVekm_veic_fkey = String.Empty;

        private DateTime myData = DateTime.MinValue;

        private Int32 myKM;

        private clsVeiculo myVeiculo;
        public clsVeiculo_Km(clsSessao objSessao) : base(objSessao) { }
        public clsVeiculo_Km(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsVeiculo_Km(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Salvar()
        {
            Stored_Procedure objRegistro;
            if (string.IsNullOrWhiteSpace(myID))
            {
                objRegistro = new Stored_Procedure("sp_EVRANO_clsVeiculo_Km_Salvar_Inserir");
                objRegistro.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                objRegistro = new Stored_Procedure("sp_EVRANO_clsVeiculo_Km_Salvar_Atualizar");
                // Guid.Parse throws FormatException for a non-GUID ID before the try, so that
                // error is not translated.
                objRegistro.Adicionar_Parametro("@vekm_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            }
            // A cached vehicle takes precedence over the stored key. Without one, the key from the
            // last load or assignment is sent.
            objRegistro.Adicionar_Parametro("@vekm_veic_fkey", SqlDbType.VarChar, myVeiculo != null ? myVeiculo.ID : myVekm_veic_fkey, false);
            objRegistro.Adicionar_Parametro("@vekm_data", SqlDbType.DateTime, myData, false);
            objRegistro.Adicionar_Parametro("@vekm_km", SqlDbType.Int, myKM, false);
          
            try
            {
                myConexao.Executar_Stored_Procedure(objRegistro);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }
            // ID is unchanged since the branch, so this runs only after an insert and stores the
            // returned GUID as its string form.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objRegistro.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // Rejects a blank or whitespace ID. A non-GUID ID passes this check but throws
            // FormatException from Guid.Parse below, outside the try.
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objRegistro = new Stored_Procedure("sp_EVRANO_clsVeiculo_Km_Carregar_ID");
            objRegistro.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objRegistro, ConexaoSqlClient.eTipo_Retorno_SP.RetornoDataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            if (objRegistro.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objRegistro.Retorno_DataSet);
            }
            bool output = (objRegistro.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objRegistro.Retorno_DataSet.Dispose();
            objRegistro = null;
            return output;
        }

        /// <summary>
        /// Veiculo is set to null through the setter, which drops the cached vehicle without
        /// touching the key. The key is then overwritten, trimmed, from the row. KM uses
        /// Convert.ToInt32, so a stored 12345 loads as 12345 and a DBNull throws.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["vekm_pkey"].ToString();
            this.Veiculo = null;
            myVekm_veic_fkey = dsQry.Tables[0].Rows[0]["vekm_veic_fkey"].ToString().Trim();
            myData = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["vekm_data"]);
            myKM = Convert.ToInt32(dsQry.Tables[0].Rows[0]["vekm_km"]);
        }
    }
}
