/*
 * Represents a vehicle row that can be read by ID or found through the session's user; the stored
 * procedure returns the columns that _Carregar_Campos copies into fields. The linked employee is
 * kept as a key and loaded into a clsFuncionario only on the first read of Funcionario.
 * Pegar_Veiculo_Por_Usuario is a static entry point that looks up the key on a given connection,
 * then calls Carregar on a fresh instance.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;


namespace BriveVan.Objetos
{
    public class clsVeiculo : ClasseBase
    {
        #region "Propriedades"
        private string myID = string.Empty;
        private string myCodigo = string.Empty;
        private string myNome = string.Empty;
        private string myPlaca = string.Empty;
        private string myPlaca_UF = string.Empty;
        private string myObservacoes = string.Empty;
        private string myVeic_empl_fkey = string.Empty;
        private clsFuncionario myFuncionario = null;

        /// <summary>
        /// Código único do registro no banco de dados.
        /// </summary>
        public string ID { get { return myID; } set { myID = value; } }

        /// <summary>
        /// Código identificador único criado no cadastro do veículo. 
        /// </summary>
        public string Codigo { get { return myCodigo; } set { myCodigo = value; } }

        /// <summary>
        /// Nome referente ao veículo.
        /// </summary>
        public string Nome { get { return myNome; } set { myNome = value; } }

        /// <summary>
        /// Placa do veículo | FORMATO: ***-0000
        /// </summary>
        public string Placa { get { return myPlaca; } set { myPlaca = value; } }

        /// <summary>
        /// UF da placa do veículo.
        /// </summary>
        public string Placa_UF { get { return myPlaca_UF; } set { myPlaca_UF = value; } }

        /// <summary>
        /// Observações referentes ao veículo.
        /// </summary>
        public string Observacoes { get { return myObservacoes; } set { myObservacoes = value; } }

        /// <summary>
        /// Funcionário em questão.
        /// </summary>
        public clsFuncionario Funcionario
        {
            get
            {
                // Loads only when nothing is cached and the key is non-empty. With an open shared
                // connection the employee reuses it; otherwise it is built from the connection
                // string and its connection is closed after loading.
                if (myFuncionario == null && myVeic_empl_fkey != string.Empty)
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
            set
            {
                myFuncionario = value;
                // A null value clears the cache but keeps the old key, so the next read loads that
                // same employee again.
                if (myFuncionario != null) myVeic_empl_fkey = myFuncionario.ID;
            }
        }
        #endregion

        #region "Construtores"
        /// <summary>
        /// INICIALIZAR SUAS VARIAVEIS
        /// </summary>
        /// <param name="objSessao"></param>
        public clsVeiculo(clsSessao objSessao) : base(objSessao) { }
        public clsVeiculo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsVeiculo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region "Métodos"
        public void Salvar() {}

        /// <summary>
        /// Realiza a busca registro pelo ID
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            // myID starts as string.Empty, so a new vehicle fails here with a translated
            // CampoNaoPreenchido_Exception until ID is set.
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objQry = new Stored_Procedure("sp_EVRANO_clsVeiculo_Carregar_ID");
            objQry.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Fields are overwritten only when a row matched; on a miss they keep what they held
            // and Carregar returns false.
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

            myID = dsQry.Tables[0].Rows[0]["veic_pkey"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["veic_code"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["veic_desc"].ToString();
            myPlaca = dsQry.Tables[0].Rows[0]["veic_chapa"].ToString();
            myPlaca_UF = dsQry.Tables[0].Rows[0]["veic_uf"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["veic_memo"].ToString();
            // The cached employee is dropped before the new key is stored, so Funcionario will
            // load the employee of the row just read.
            myFuncionario = null;
            myVeic_empl_fkey = dsQry.Tables[0].Rows[0]["veic_empl_fkey"].ToString();
        }

        /// <summary>
        /// Returns null when the session's user has no vehicle. Otherwise a second query loads the
        /// full record through Carregar.
        /// </summary>
        public static clsVeiculo Pegar_Veiculo_Por_Usuario(ConexaoSqlClient objConexao, clsSessao objSessao)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_EVRANO_clsVeiculo_Pegar_Veiculo_Por_Usuario");
            // objSessao.Usuario is dereferenced, so the session must carry a user.
            objQry.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objSessao.Usuario.ID);
            objConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // The vehicle is created with a null session and the caller's connection, so its
                // own lazy loads later pass a null session to clsFuncionario. Errors from the
                // lookup above are not translated, unlike those inside Carregar.
                clsVeiculo objVeiculo = new clsVeiculo(null, objConexao);
                objVeiculo.ID = objQry.Retorno_DataSet.Tables[0].Rows[0]["veic_pkey"].ToString();
                objVeiculo.Carregar();
                return objVeiculo;
            }
            return null;
        }

        #endregion
    }
}
