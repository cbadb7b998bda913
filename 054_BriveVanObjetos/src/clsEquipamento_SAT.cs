/*
 * Holds one stored record's settings and fills them from the database by numeric ID. Set ID first,
 * then call Carregar: it runs a stored procedure on the connection kept by ClasseBase and copies
 * the first returned row into the fields through _Carregar_Campos. It returns whether a row was
 * found.
 */
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsEquipamento_SAT : ClasseBase
    {
        /// <summary>
        /// The ID is kept as text, but Carregar sends it as an Int parameter, so it has to hold a
        /// number for the lookup to run.
        /// </summary>
        private string myID = string.Empty;
        private string myDescricao = string.Empty;
        private string mySign_AC = string.Empty;
        private string myCodigo_Ativacao = string.Empty;
        private string myCNPJ_Software_House = string.Empty;
        private string myPorta_Impressora = string.Empty;

        public string Porta_Impressora
        {
            get
            {
                return myPorta_Impressora;
            }
            set
            {
                myPorta_Impressora = value;
            }
        }
        
        public string CNPJ_Software_House
        {
            get
            {
                return myCNPJ_Software_House;
            }
            set
            {
                myCNPJ_Software_House = value;
            }
        }

        public string Codigo_Ativacao
        {
            get
            {
                return myCodigo_Ativacao;
            }
            set
            {
                myCodigo_Ativacao = value;
            }
        }

        public string Sign_AC
        {
            get
            {
                return mySign_AC;
            }
            set
            {
                mySign_AC = value;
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
        public clsEquipamento_SAT(clsSessao objSessao) : base(objSessao) { }
        public clsEquipamento_SAT(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsEquipamento_SAT(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        /// <summary>
        /// An empty or whitespace ID throws before any database call. When the procedure returns no
        /// row, Carregar returns false and leaves the fields and myCarregado as they were.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            EVRANO.Stored_Procedure objQry = new EVRANO.Stored_Procedure("sp_EVRANO_clsEquipamento_SAT_Carregar_ID");
            objQry.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID, false);
            
            
            try
            {
                // Any failure from the connection is passed through Traduzir_Erro and rethrown, so
                // callers see the translated exception, not the raw one.
                myConexao.Carregar_Stored_Procedure(objQry, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.SELECT);
            }
            catch (Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }

            // Only the first row is used. Any further rows the procedure returns are ignored.
            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objQry.Retorno_DataSet);
            }

            // The result is captured here because the DataSet is disposed on the next line.
            var retorno = (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objQry.Retorno_DataSet.Dispose();
            objQry = null;

            return retorno;
        }

        /// <summary>
        /// Sets myCarregado and overwrites every field, including ID, from the first row. A DBNull
        /// column becomes an empty string through ToString.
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
        }   //private void _Carregar_Campos(DataSet dsQry)
    }
}
