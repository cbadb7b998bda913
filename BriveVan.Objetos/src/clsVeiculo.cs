/*
 * Loads a vehicle record by key and exposes its linked employee through a lazily loaded
 * clsFuncionario. Carregar runs a stored procedure with a Char key and copies the first row into
 * the backing fields through _Carregar_Campos. That copy also records the employee key and drops
 * any cached employee, so the Funcionario getter fetches the one matching the row. The static
 * Pegar_Veiculo_Por_Usuario looks up the vehicle key for the session's user, then loads that
 * vehicle on the given connection.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsVeiculo : ClasseBase
    {
        public String ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public String Codigo
        {
            get { return myCodigo; }
            set { myCodigo = value; }
        }

        public String Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }

        public String Placa
        {
            get { return myPlaca; }
            set { myPlaca = value; }
        }

        public String Placa_UF
        {
            get { return myPlaca_UF; }
            set { myPlaca_UF = value; }
        }

        public String Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        public clsFuncionario Funcionario
        {
            get
            {
                // The key is compared with String.Empty exactly, so a key of spaces still triggers
                // a load. An open connection is shared. Otherwise a separate connection built from
                // the string is used and closed after the load.
                if (myFuncionario == null && myVeic_empl_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao);
                        myFuncionario.ID = myVeic_empl_fkey;
                        myFuncionario.Carregar();
                    }
                    else
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myFuncionario.ID = myVeic_empl_fkey;
                        myFuncionario.Carregar();
                        myFuncionario.Conexao.Fechar();
                    }
                }

                return myFuncionario;
            }
            // A non-null employee copies its ID into the key. Assigning null clears only the
            // cached object and keeps the key, so the next read of Funcionario loads the employee
            // for that key again.
            set
            {
                myFuncionario = value;
                if (myFuncionario != null)
                {
                    myVeic_empl_fkey = myFuncionario.ID;
                }
            }
        }

        private String myID = String.Empty;

        private String myCodigo = String.Empty;

        private String myNome = String.Empty;

        private String myPlaca = String.Empty;

        private String myPlaca_UF = String.Empty;

        private String myObservacoes = String.Empty;

        private clsFuncionario myFuncionario;
        /// <summary>
        /// Employee key, read from veic_empl_fkey or copied from an assigned Funcionario.
        /// </summary>
        private String myVeic_empl_fkey = String.Empty;

        public clsVeiculo(clsSessao objSessao) : base(objSessao) { }
        public clsVeiculo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsVeiculo(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Salvar()
        {
        }

        /// <summary>
        /// A whitespace-only ID is rejected. The result is true only when a row comes back; with no
        /// row the fields keep their previous values.
        /// </summary>
        public bool Carregar()
        {
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objRegistro = new Stored_Procedure("sp_EVRANO_clsVeiculo_Carregar_ID");
            objRegistro.Adicionar_Parametro("@ID", SqlDbType.Char, myID, false);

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

            // Disposed only after the row count is stored in output.
            objRegistro.Retorno_DataSet.Dispose();
            objRegistro = null;
            return output;
        }

        /// <summary>
        /// myFuncionario is cleared before the new key is stored, so the getter loads the employee
        /// for this row rather than one cached by an earlier load.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["veic_pkey"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["veic_code"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["veic_desc"].ToString();
            myPlaca = dsQry.Tables[0].Rows[0]["veic_chapa"].ToString();
            myPlaca_UF = dsQry.Tables[0].Rows[0]["veic_uf"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["veic_memo"].ToString();
            myFuncionario = null;
            myVeic_empl_fkey = dsQry.Tables[0].Rows[0]["veic_empl_fkey"].ToString();
        }

        /// <summary>
        /// Returns the vehicle linked to the session user's ID, or null when the lookup returns no
        /// row. Errors from this lookup propagate without Erros.Traduzir_Erro, while those raised
        /// inside Carregar are translated there.
        /// </summary>
        public static clsVeiculo Pegar_Veiculo_Por_Usuario(CALTARIX.ConexaoSqlClient objConexao, clsSessao objSessao)
        {
            Stored_Procedure objRegistro = new Stored_Procedure("sp_EVRANO_clsVeiculo_Pegar_Veiculo_Por_Usuario");
            objRegistro.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objSessao.Usuario.ID, false);

            objConexao.Carregar_Stored_Procedure(objRegistro, ConexaoSqlClient.eTipo_Retorno_SP.RetornoDataSet);
            if (objRegistro.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // The vehicle gets a null session and the caller's connection, so its later loads
                // and its Funcionario getter run with that null session.
                var output = new clsVeiculo(null, objConexao);
                output.ID = objRegistro.Retorno_DataSet.Tables[0].Rows[0]["veic_pkey"].ToString();
                output.Carregar();

                return output;
            }
            else
            {
                return null;
            }
        }
    }
}
