/*
 * Represents one quota range of a model, with decimal lower and upper limits and notes, stored
 * under a pair of keys: its own ID and the parent model key. The parent clsModelo is loaded lazily
 * from that key in the same way as the other related objects, while clsModelo's quota loader sets
 * itself as the parent so no reload happens there. Carregar needs both keys, and Inserir sends an
 * ID supplied by the caller instead of receiving one back.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsModelo_Cota : ClasseBase
    {
        /// <summary>
        /// When only the key is set, reading this loads the full model, which also rebuilds its
        /// quota and media lists; with an empty key it returns null.
        /// </summary>
        public clsModelo Modelo
        {
            get
            {
                if (myModelo == null
                    && myModct_model_id != string.Empty)
                {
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
                // Keeps the parent key in step with the object; assigning null or an unsaved model
                // clears it, after which Carregar and Inserir throw.
                myModct_model_id = myModelo?.ID ?? string.Empty;
            }
        }

        #region Campos Privados
        private string myID = string.Empty;
        /// <summary>
        /// Both limits default to 0 and are stored as given; nothing here orders them.
        /// </summary>
        private decimal myLimite_Inferior = 0.0m;
        private decimal myLimite_Superior = 0.0m;
        private string myObservacoes = string.Empty;
        private string myModct_model_id = string.Empty;
        private clsModelo myModelo = null;
        #endregion

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public decimal Limite_Inferior
        {
            get { return myLimite_Inferior; }
            set { myLimite_Inferior = value; }
        }

        public decimal Limite_Superior
        {
            get { return myLimite_Superior; }
            set { myLimite_Superior = value; }
        }
        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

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

        #region Banco

        /// <summary>
        /// Carrega Cota pelos campos ID e Modelo
        /// </summary>
        /// <returns>True/False - Cota Possui Cadastro</returns>
        public bool Carregar()
        {
            // Both keys must be present, the quota ID and the parent model key, before any query
            // runs.
            if (string.IsNullOrWhiteSpace(myID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            if (string.IsNullOrWhiteSpace(myModct_model_id)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Modelo"));

            Stored_Procedure SP = new Stored_Procedure("sp_clsModelo_Cota_Carregar_ID");

            SP.Adicionar_Parametro("@modct_model_id", SqlDbType.Int, myModct_model_id, false);
            SP.Adicionar_Parametro("@modct_id", SqlDbType.Int, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With zero rows the method returns false and the fields keep their values.
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool bResult = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            SP.Retorno_DataSet.Dispose();
            SP = null;

            return bResult;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["modct_id"].ToString();
            myModct_model_id = dsQry.Tables[0].Rows[0]["modct_model_id"].ToString();
            // Clearing the cached model makes the getter load the parent for the newly read key.
            myModelo = null;
            myObservacoes = dsQry.Tables[0].Rows[0]["modct_observacoes"].ToString();
            myLimite_Inferior = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["modct_limite_inferior"]);
            myLimite_Superior = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["modct_limite_superior"]);
        }

        public void Inserir()
        {
            // Only a null ID is rejected here, so an empty ID passes this check and is sent as
            // VarChar; the key comes from the caller, not from the database.
            if (myID == null) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            if (string.IsNullOrWhiteSpace(myModct_model_id)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Modelo"));

            Stored_Procedure SP = new Stored_Procedure("sp_clsModelo_Cota_Inserir");

            SP.Adicionar_Parametro("@modct_id", SqlDbType.VarChar,myID,false);
            SP.Adicionar_Parametro("@modct_model_id", SqlDbType.Int, myModct_model_id, false);
            SP.Adicionar_Parametro("@modct_observacoes", SqlDbType.VarChar, myObservacoes, false);
            SP.Adicionar_Parametro("@modct_limite_inferior", SqlDbType.Decimal, myLimite_Inferior, false);
            SP.Adicionar_Parametro("@modct_limite_superior", SqlDbType.Decimal, myLimite_Superior, false);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
                // The object is marked as loaded only after the procedure succeeds; no key is read
                // back.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }
}
