/*
 * Keeps one directory row: its name, logical path, trash flag, dates and parent, and reads and
 * writes it through stored procedures. The row is keyed either by its Guid ID or by its logical
 * path. Inserir creates the ID on the client, and Carregar or Carregar_Por_Caminho_Logico both
 * fill the fields through _Carregar_Campos. The parent directory is loaded lazily from its id.
 */
using System;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.Repositorio
{
    public class clsDiretorio : ClasseBase
    {
        #region Propriedades Privates
        /// <summary>
        /// Cache for the parent object; Inserir reads this field directly, not the lazy property.
        /// </summary>
        private clsDiretorio myDiretorio_Pai;
        /// <summary>
        /// Parent id from the last load; an empty string, such as a DBNull column read through
        /// ToString, means no parent and so no lazy load.
        /// </summary>
        private string myDiret_pai_diret_id                                 = string.Empty;
        #endregion

        #region Propriedades Publicas
        public string ID { get; set; }                                      = string.Empty;
        public bool Lixeira { get; set; }                                   = false;
        public string Nome { get; set; }                                    = string.Empty;
        /// <summary>
        /// Only set by a load, so it stays empty after Inserir.
        /// </summary>
        public string Caminho_Logico { get; private set; }                  = string.Empty;
        public DateTime Data_Criacao { get; set; }                          = DateTime.MinValue;
        public DateTime Data_Alteracao { get; set; }                        = DateTime.MinValue;
        public int Contador { get; set; }
        public clsDiretorio Diretorio_Pai
        {
            get
            {
                // Reuses the open connection when there is one. Otherwise the parent gets its own
                // connection from the connection string, which is closed again after loading.
                if (myDiretorio_Pai == null && !String.IsNullOrEmpty(myDiret_pai_diret_id))
                {

                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myDiretorio_Pai                                 = new clsDiretorio(mySessao, myConexao);
                        myDiretorio_Pai.ID                              = myDiret_pai_diret_id;
                        myDiretorio_Pai.Carregar();
                    }
                    else
                    {
                        myDiretorio_Pai                                 = new clsDiretorio(mySessao, myConexao.String_Conexao);
                        myDiretorio_Pai.ID                              = myDiret_pai_diret_id;
                        myDiretorio_Pai.Carregar();

                        myDiretorio_Pai.Conexao.Fechar();
                    }
                }
                return myDiretorio_Pai;
            }
            set
            {
                myDiretorio_Pai = value;
                // Assigning null sets the parent id to null, which the IsNullOrEmpty check treats
                // as having no parent.
                myDiret_pai_diret_id = myDiretorio_Pai?.ID;
            }
        }

        #endregion

        #region Construtores
        public clsDiretorio(BriveVan.Objetos.clsSessao objSessao) : base(objSessao)
        {
        }
        public clsDiretorio(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsDiretorio(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos Privates

        void Salvar()
        {
            
        }

        #endregion

        #region Métodos Publicos

        /// <summary>
        /// Inserir novo diretorio na base de dados
        /// </summary>
        public void Inserir()
        {
            #region [Validacoes]
            if (Nome.IsNullOrWhiteSpace()) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Nome")); }
            #endregion

            // A new Guid replaces any ID already set, so each call inserts a separate row.
            ID = Guid.NewGuid().ToString();

            var oSp = new CALTARIX.Stored_Procedure("_sp_clsDiretorio_Inserir");

            oSp.Adicionar_Parametro        ("@diret_id",                System.Data.SqlDbType.UniqueIdentifier,     Guid.Parse(ID));
            oSp.Adicionar_Parametro        ("@diret_nome",              System.Data.SqlDbType.VarChar,              Nome.Trim());
            // Only a parent object held in the field is sent. Without one, the column is sent as
            // DBNull.
            if (myDiretorio_Pai != null)
            {
                oSp.Adicionar_Parametro    ("@diret_pai_diret_id",      System.Data.SqlDbType.UniqueIdentifier,     Guid.Parse(myDiretorio_Pai.ID));
            }
            else
            {
                oSp.Adicionar_Parametro    ("@diret_pai_diret_id",      System.Data.SqlDbType.UniqueIdentifier,     DBNull.Value);
            }

            try
            {
                myConexao.Executar_Stored_Procedure(oSp);
                // Marks the object as loaded, though the logical path, dates and counter are not
                // read back after the insert.
                myCarregado = true;
            }
            catch (Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }
        }

        public void Excluir()
        {
            #region [Validacoes]
            // Deletes by ID, so the ID must be set, by Inserir or by a load, before this is
            // called.
            if (ID.IsNullOrWhiteSpace()) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")); }

            #endregion

            var oSp = new CALTARIX.Stored_Procedure("_sp_clsDiretorio_Excluir");

            oSp.Adicionar_Parametro("@diret_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            try
            {
                myConexao.Executar_Stored_Procedure(oSp);
            }
            catch (Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }
        }

        /// <summary>
        /// Carregar diretorio através ID informado
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            #region [Validacoes]
            if (ID.IsNullOrWhiteSpace()) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")); }

            #endregion

            var oSp = new CALTARIX.Stored_Procedure("_sp_clsDiretorio_Carregar_ID");

            oSp.Adicionar_Parametro("@ID", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            try
            {
                myConexao.Carregar_Stored_Procedure(oSp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }

            // Only the first row is used, and false is returned when the first table is empty,
            // which leaves the fields unchanged.
            if (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSp.Retorno_DataSet);
            }

            var retorno = (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0);

            oSp.Retorno_DataSet.Dispose();
            oSp = null;

            return retorno;
        }

        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado             = true;

            ID                      = dsQry.Tables[0].Rows[0]["diret_id"].ToString();
            Nome                    = dsQry.Tables[0].Rows[0]["diret_nome"].ToString();
            Caminho_Logico          = dsQry.Tables[0].Rows[0]["diret_caminho_logico"].ToString();
            // The parent setter writes its own id, so the id from the row has to be assigned after
            // the cached parent is cleared.
            Diretorio_Pai           = null;
            myDiret_pai_diret_id    = dsQry.Tables[0].Rows[0]["diret_pai_diret_id"].ToString();
            Data_Criacao            = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["diret_data_criacao"]);
            Data_Alteracao          = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["diret_data_alteracao"]);
            Lixeira                 = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["diret_lixeira"]);
            Contador                = Convert.ToInt32(dsQry.Tables[0].Rows[0]["diret_contador"]);
        }

        /// <summary>
        /// Looks up by the path exactly as given; an empty or whitespace path throws a parameter
        /// error instead of a missing-field error.
        /// </summary>
        public bool Carregar_Por_Caminho_Logico(string sCaminho_Logico)
        {
            #region [Validacoes]
            if (sCaminho_Logico.IsNullOrWhiteSpace()) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("Caminho_Logico")); }

            #endregion

            var oSp = new CALTARIX.Stored_Procedure("_sp_clsDiretorio_Carregar_Por_Caminho_Logico");

            oSp.Adicionar_Parametro("@diret_caminho_logico", System.Data.SqlDbType.VarChar, sCaminho_Logico);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }

            if (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSp.Retorno_DataSet);
            }

            var retorno = (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0);

            oSp.Retorno_DataSet.Dispose();
            oSp = null;

            return retorno;
        }

        /// <summary>
        /// Deletes by logical path alone, without loading the row first or changing this object's
        /// fields.
        /// </summary>
        public void Excluir_Por_Caminho_Logico(string sCaminho_Logico)
        {
            #region [Validacoes]
            if (sCaminho_Logico.IsNullOrWhiteSpace()) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("Caminho_Logico")); }

            #endregion

            var oSp = new CALTARIX.Stored_Procedure("_sp_clsDiretorio_Excluir_Por_Caminho_Logico");

            oSp.Adicionar_Parametro("@diret_caminho_logico", System.Data.SqlDbType.VarChar, sCaminho_Logico);

            try
            {
                myConexao.Executar_Stored_Procedure(oSp);
            }
            catch (Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }
        }

        #endregion

    }
}
