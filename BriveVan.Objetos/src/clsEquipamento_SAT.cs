/*
 * Reads one esat_* record by ID through a stored procedure and exposes its columns as plain string
 * properties; no method here writes the record back.
 */
using CALTARIX;
using System;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsEquipamento_SAT : ClasseBase
    {
        #region PROPRIEDADES
        public string Porta_Impressora
        {
            get { return myPorta_Impressora; }
            set { myPorta_Impressora = value; }
        }
        public string CNPJ_Software_House
        {
            get { return myCNPJ_Software_House; }
            set { myCNPJ_Software_House = value; }
        }
        public string Codigo_Ativacao
        {
            get { return myCodigo_Ativacao; }
            set { myCodigo_Ativacao = value; }
        }
        public string Sign_AC
        {
            get { return mySign_AC; }
            set { mySign_AC = value; }
        }
        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        #endregion

        #region VARIAVEIS
        /// <summary>
        /// All fields start empty and change only through the setters or _Carregar_Campos, so a
        /// load that finds no row leaves them as they were.
        /// </summary>
        private string myID = string.Empty;
        private string myDescricao = string.Empty;
        private string mySign_AC = string.Empty;
        private string myCodigo_Ativacao = string.Empty;
        private string myCNPJ_Software_House = string.Empty;
        private string myPorta_Impressora = string.Empty;
        #endregion

        #region CONTRUTORES
        public clsEquipamento_SAT(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsEquipamento_SAT(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsEquipamento_SAT(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region METODOS PUBLICOS
        /// <summary>
        /// Returns true after copying the first row when the procedure yields at least one row;
        /// otherwise it returns false and changes nothing. A blank ID throws before any query, and
        /// ID is sent with SqlDbType.Int.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objSP = new Stored_Procedure("sp_EVRANO_clsEquipamento_SAT_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Data_Set);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool existeEquipamento = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // Safe to dispose here because the fields already hold copies of the row's values.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return existeEquipamento;
        }
        #endregion

        #region METODOS PRIVADOS
        /// <summary>
        /// Every column is read with ToString, so a NULL becomes an empty string instead of
        /// throwing. esat_id also overwrites ID with the value as stored.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["esat_id"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["esat_descricao"].ToString();
            mySign_AC = dsQry.Tables[0].Rows[0]["esat_sign_ac"].ToString();
            myCodigo_Ativacao = dsQry.Tables[0].Rows[0]["esat_codigo_ativacao"].ToString();
            myCNPJ_Software_House = dsQry.Tables[0].Rows[0]["esat_cnpj_sh"].ToString();
            myPorta_Impressora = dsQry.Tables[0].Rows[0]["esat_porta_impressora"].ToString();
        }
        #endregion
    }
}
