/*
 * Represents a directory row with a name, a logical path and an optional parent directory, and
 * stores and reads it through stored procedures on the inherited connection. Inserir creates the
 * id on the client side. Carregar and Carregar_Por_Caminho_Logico fill the properties from the
 * first returned row through _Carregar_Campos, and the two Excluir methods delete by id or by
 * logical path. The parent is kept as an id and loaded lazily when Diretorio_Pai is read.
 */
namespace BriveVan.Objetos.Repositorio
{
    using System;
    using System.Data;
    using CALTARIX;
    using CALTARIX.Exceptions;

    public class clsDiretorio : ClasseBase
    {
        public string ID { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// Set only by a load; Inserir does not fill it, so it stays empty on a newly inserted
        /// object until Carregar runs.
        /// </summary>
        public string Caminho_Logico { get; private set; } = string.Empty;

        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;

        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;

        public bool Lixeira { get; set; } = false;

        public int Contador { get; set; } = 0;

        /// <summary>
        /// Parent id as text, where empty means no parent; a load sets it from the row, and a
        /// database null there becomes an empty string.
        /// </summary>
        private string myDiret_pai_diret_id = string.Empty;

        private clsDiretorio myDiretorio_Pai = null;
        public clsDiretorio Diretorio_Pai
        {
            get
            {
                // Loads the parent only when none is cached and an id is present. An open
                // connection is reused; otherwise the parent gets its own connection, which is
                // closed after loading.
                if (myDiretorio_Pai == null && myDiret_pai_diret_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myDiretorio_Pai = new clsDiretorio(mySessao, myConexao);
                        myDiretorio_Pai.ID = myDiret_pai_diret_id;
                        myDiretorio_Pai.Carregar();
                    }
                    else
                    {
                        myDiretorio_Pai = new clsDiretorio(mySessao, myConexao.String_Conexao);
                        myDiretorio_Pai.ID = myDiret_pai_diret_id;
                        myDiretorio_Pai.Carregar();
                        myDiretorio_Pai.Conexao.Fechar();
                    }
                }

                return myDiretorio_Pai;
            }

            set
            {
                myDiretorio_Pai = value;

                // Null parent stores an empty id, which the getter's string.Empty check treats
                // as no parent.
                myDiret_pai_diret_id = myDiretorio_Pai?.ID ?? string.Empty;
            }
        }

        public clsDiretorio(clsSessao objSessao) : base(objSessao)
        { }

        public clsDiretorio(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        public clsDiretorio(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }

        private void Salvar()
        {
        }

        /// <summary>
        /// Requires a name, then replaces ID with a new Guid before calling the insert procedure,
        /// so any earlier ID on the object is discarded; the name is sent trimmed.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(Nome))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));
            }

            ID = Guid.NewGuid().ToString();

            Stored_Procedure objSP = new Stored_Procedure("_sp_clsDiretorio_Inserir");

            objSP.Adicionar_Parametro("@diret_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            objSP.Adicionar_Parametro("@diret_nome", SqlDbType.VarChar, Nome.Trim());

            // Reads the cached parent object, not the property, so no lazy load happens here. A
            // parent assigned through Diretorio_Pai is sent, and otherwise DBNull is sent.
            if (myDiretorio_Pai != null)
                objSP.Adicionar_Parametro("@diret_pai_diret_id", SqlDbType.UniqueIdentifier, Guid.Parse(myDiretorio_Pai.ID));
            else
                objSP.Adicionar_Parametro("@diret_pai_diret_id", SqlDbType.UniqueIdentifier, DBNull.Value);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);

                // Marks the object as loaded without reading the row back, so Caminho_Logico, the
                // dates and Contador keep their previous values.
                myCarregado = true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("_sp_clsDiretorio_Excluir");

            objSP.Adicionar_Parametro("@diret_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Loads by ID; it returns false and changes nothing when no row matches.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("_sp_clsDiretorio_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool blnRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return blnRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["diret_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["diret_nome"].ToString();
            Caminho_Logico = dsQry.Tables[0].Rows[0]["diret_caminho_logico"].ToString();
            // Clearing through the setter drops the cached parent and empties the id, and the next
            // line then overwrites the id with the stored value, so this order must stay.
            Diretorio_Pai = null;
            myDiret_pai_diret_id = dsQry.Tables[0].Rows[0]["diret_pai_diret_id"].ToString();
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["diret_data_criacao"]);
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["diret_data_alteracao"]);
            Lixeira = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["diret_lixeira"]);
            Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["diret_contador"]);
        }

        /// <summary>
        /// Follows the same flow as Carregar but looks the directory up by its logical path; on
        /// success ID is replaced by the stored one.
        /// </summary>
        public bool Carregar_Por_Caminho_Logico(string sCaminho_Logico)
        {
            if (string.IsNullOrWhiteSpace(sCaminho_Logico))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Caminho_Logico"));
            }

            Stored_Procedure objSP = new Stored_Procedure("_sp_clsDiretorio_Carregar_Por_Caminho_Logico");
            objSP.Adicionar_Parametro("@diret_caminho_logico", SqlDbType.VarChar, sCaminho_Logico);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool blnRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return blnRetorno;
        }

        /// <summary>
        /// Deletes by logical path without loading, and leaves the object's own properties
        /// unchanged.
        /// </summary>
        public void Excluir_Por_Caminho_Logico(string sCaminho_Logico)
        {
            if (string.IsNullOrWhiteSpace(sCaminho_Logico))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Caminho_Logico"));
            }

            Stored_Procedure objSP = new Stored_Procedure("_sp_clsDiretorio_Excluir_Por_Caminho_Logico");
            objSP.Adicionar_Parametro("@diret_caminho_logico", SqlDbType.VarChar, sCaminho_Logico);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
}
