/*
 * Maps one department row to ID, Codigo and Nome, and reads, creates, updates and deletes it
 * through stored procedures on the inherited connection. A blank ID means the department is not
 * yet stored: Salvar then inserts and keeps the generated key, and otherwise updates that key.
 * Carregar and Excluir both require an ID. Codigo has a private setter and is filled only from a
 * loaded row.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsDepartamento : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        public string Codigo { get; private set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;

        public clsDepartamento(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsDepartamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsDepartamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsDepartamento_Carregar_ID");
            // Sent as Char, the same type as the 8-character @chave that the insert returns.
            oSP.Adicionar_Parametro("@dept_pkey", SqlDbType.Char, ID, false);

            try
            {
                // Called without the DATASET flag, unlike the other loaders here, and the result
                // is still read from Retorno_DataSet.
                myConexao.Carregar_Stored_Procedure(oSP);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            // With no row the fields are left as they were and false is returned.
            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }

            bool bRetorno = (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            oSP.Retorno_DataSet.Dispose();
            oSP = null;

            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // ID is overwritten with the stored dept_pkey text.
            ID = dsQry.Tables[0].Rows[0]["dept_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["dept_code"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["dept_desc"].ToString();
        }

        public void Salvar()
        {
            Stored_Procedure oSP;

            if (string.IsNullOrWhiteSpace(ID))
            {
                oSP = new Stored_Procedure("sp_clsDepartamento_Salvar_Inserir");
                // The new key comes back as an 8-character Char return value.
                oSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 8);
            }
            else
            {
                oSP = new Stored_Procedure("sp_clsDepartamento_Salvar_Atualizar");
                oSP.Adicionar_Parametro("@dept_pkey", SqlDbType.Char, ID, false);
            }

            // Nome is the only field written, so Codigo never reaches the database from here.
            oSP.Adicionar_Parametro("@dept_desc", SqlDbType.Char, Nome, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            // ID is still blank only after the insert branch, so only then is the returned key
            // stored. Later Salvar calls then take the update path.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = oSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Only the database row is deleted; the object's fields keep their values.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsDepartamento_Excluir");
            oSP.Adicionar_Parametro("@dept_pkey", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }

        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_clsDepartamento_Carregar_Todos");

            // The DataSet is returned undisposed, and the caller owns it.
            objConexao.Carregar_Stored_Procedure(oSP);

            return oSP.Retorno_DataSet;
        }
    }
}
