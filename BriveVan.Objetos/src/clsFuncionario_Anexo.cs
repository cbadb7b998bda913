/*
 * Holds one clsFuncionario_Anexo record (Caminho, Arquivo, Extensao, Descricao, Observacoes and
 * the key of its clsFuncionario) and moves it to and from the database through stored procedures
 * run on the inherited connection. A row is read either by its numeric ID (Carregar) or by the
 * clsFuncionario key plus Caminho, Arquivo and Extensao (Carregar_Por_Caminho). Both loads copy
 * the first returned row through _Carregar_Campos and return whether a row was found. Inserir
 * writes a new row and takes the generated key back into ID, and Excluir deletes by ID. The linked
 * clsFuncionario is loaded lazily from the stored key on the first read of Funcionario.
 */
using System;
using System.Xml.XPath;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using CALTARIX.FCI.Std;
using CALTARIXBal = CALTARIX.Bancario.Std;

namespace BriveVan.Objetos
{
	public class clsFuncionario_Anexo : ClasseBase
	{
        /// <summary>
        /// Kept as text but sent as SqlDbType.Int by Carregar and Excluir, so it must hold an
        /// integer for those calls to work.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Key of the linked clsFuncionario. It changes only through the Funcionario setter or
        /// _Carregar_Campos, and Funcionario_ID exposes it read-only.
        /// </summary>
        private string myFunan_empl_fkey = string.Empty;
        public string Funcionario_ID { get { return myFunan_empl_fkey; } }

        private clsFuncionario myFuncionario = null;
        public clsFuncionario Funcionario
        {
            get
            {
                // Loads only when nothing is cached and a key exists. Otherwise the cached object
                // is returned, or null when there is no key.
                if (myFuncionario == null && !string.IsNullOrWhiteSpace(myFunan_empl_fkey))
                {
                    // An open shared connection is reused. Otherwise the clsFuncionario gets its
                    // own connection from the connection string, and that connection is closed
                    // once Carregar returns.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao);
                        myFuncionario.ID = myFunan_empl_fkey;
                        myFuncionario.Carregar();
                    }
                    else
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myFuncionario.ID = myFunan_empl_fkey;
                        myFuncionario.Carregar();
                        myFuncionario.Conexao.Fechar();
                    }
                }

                return myFuncionario;
            }
            set
            {
                // Keeps the cached object and the key in step. Assigning null clears the key, so
                // the getter will not reload afterwards.
                myFuncionario = value;
                if (value != null)
                    myFunan_empl_fkey = myFuncionario.ID;
                else
                    myFunan_empl_fkey = string.Empty;
            }
        }

        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;

        public clsFuncionario_Anexo(clsSessao objSessao) : base(objSessao) { }
        public clsFuncionario_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsFuncionario_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #region Métodos

        #region Carregar

        /// <summary>
        /// Throws when ID is blank. Returns true and fills the fields when a row comes back; on no
        /// row it returns false and leaves the fields as they were.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsFuncionario_Anexo_Carregar_ID");
            objSP.Adicionar_Parametro("@funan_id", SqlDbType.Int, ID, false);

            try
            {
                // Any database failure is passed through Erros.Traduzir_Erro before it is
                // rethrown.
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.dsDataSet_Populado);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only row 0 of table 0 is used; any extra rows are ignored.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // The row count is read before the DataSet is disposed, because the result must not
            // depend on the disposed object.
            bool bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();

            objSP = null;
            return bRetorno;
        }

        /// <summary>
        /// All four lookup values are required. The order of the checks decides which missing field
        /// is reported first: key, then Arquivo, Extensao and Caminho.
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            if (myFunan_empl_fkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Funcionario"));
            }

            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }

            if (string.IsNullOrWhiteSpace(Extensao))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));
            }

            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsFuncionario_Anexos_Carregar_Por_Caminho");
            // Here the clsFuncionario key goes out as Char, while the record's own ID goes out as
            // Int.
            objSP.Adicionar_Parametro("@funan_empl_fkey", SqlDbType.Char, myFunan_empl_fkey, false);
            objSP.Adicionar_Parametro("@funan_caminho", SqlDbType.VarChar, Caminho, false);
            objSP.Adicionar_Parametro("@funan_arquivo", SqlDbType.VarChar, Arquivo, false);
            objSP.Adicionar_Parametro("@funan_extensao", SqlDbType.VarChar, Extensao, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.dsDataSet_Populado);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();

            objSP = null;
            return bRetorno;
        }

        /// <summary>
        /// Precondition: table 0 has at least one row. The caller checks this, since row 0 is read
        /// without a guard. Each column is converted with ToString, so a NULL column becomes an
        /// empty string.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["funan_id"].ToString();
            myFunan_empl_fkey = dsQry.Tables[0].Rows[0]["funan_empl_fkey"].ToString();
            // The cached clsFuncionario is dropped because the key may have changed. The next read
            // of Funcionario then loads the one matching the new key.
            myFuncionario = null;

            Caminho = dsQry.Tables[0].Rows[0]["funan_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["funan_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["funan_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["funan_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["funan_observacoes"].ToString();

        }

        #endregion
        #region Salvar


        private void Salvar()
        {

        }

        #endregion
        #region Inserir

        /// <summary>
        /// Only Caminho and Arquivo are checked. The clsFuncionario key, Extensao, Descricao and
        /// Observacoes are sent as they stand, even when empty.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }

            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }
            
            Stored_Procedure objSP = new Stored_Procedure("sp_clsFuncionario_Anexo_Inserir");
            // @chave is a return parameter that receives the generated key after execution.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            objSP.Adicionar_Parametro("@funan_empl_fkey", SqlDbType.Char, myFunan_empl_fkey, false);
            objSP.Adicionar_Parametro("@funan_caminho", SqlDbType.VarChar, Caminho, false);
            objSP.Adicionar_Parametro("@funan_arquivo", SqlDbType.VarChar, Arquivo, false);
            objSP.Adicionar_Parametro("@funan_extensao", SqlDbType.VarChar, Extensao, false);
            objSP.Adicionar_Parametro("@funan_descricao", SqlDbType.VarChar, Descricao, false);
            objSP.Adicionar_Parametro("@funan_observacoes", SqlDbType.VarChar, Observacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // ID and myCarregado change only when execution succeeds. On failure the exception
                // is translated and ID stays as it was.
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        #endregion
        #region Excluir

        /// <summary>
        /// Deletes the row with this ID. The object's properties are not cleared afterwards.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsFuncionario_Anexo_Excluir");
            objSP.Adicionar_Parametro("@funan_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        #endregion
        #endregion
    }
}
