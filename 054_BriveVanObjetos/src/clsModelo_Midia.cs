/*
 * Represents a media file attached to a model. The file fields are a name, an extension and a full
 * path, together with a group and a description. The file fields can be filled in two ways: by the
 * constructors that take a file path, or by Carregar from a stored row. No setter exists for them.
 * Inserir saves the record and reads the new key back from the procedure's return value, so ID
 * need not be set before inserting. Carregar then needs that ID. Modelo holds only the model key
 * until it is read, then loads the model once and caches it.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;
using System.IO;

namespace BriveVan.Objetos
{
	public class clsModelo_Midia : ClasseBase
	{
        #region Variáveis
        private string myID = string.Empty;
        /// <summary>
        /// Foreign key of the owning model. Inserir throws while it is blank.
        /// </summary>
        private string myModmd_model_id = string.Empty;
        /// <summary>
        /// Cache filled by the Modelo getter and reset whenever a row is loaded.
        /// </summary>
        private clsModelo myModelo = null;
        private string myGrupo = string.Empty;
        private string myDescricao = string.Empty;
        private string myArquivo_Nome = string.Empty;
        private string myArquivo_Extensao = string.Empty;
        private string myArquivo_Caminho = string.Empty;
        #endregion

        #region Propriedades
        #region ID
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        #endregion
        #region Modelo
        public clsModelo Modelo
        {
            get
            {
                // IsNullOrEmpty is used because the setter can leave the key null.
                if (myModelo == null && !string.IsNullOrEmpty(myModmd_model_id))
                {
                    // Shares an open connection with the model. Otherwise the model opens its own
                    // connection from the string and closes it after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myModelo = new clsModelo(mySessao, myConexao);
                        myModelo.ID = myModmd_model_id;
                        myModelo.Carregar();
                    }
                    else
                    {
                        myModelo = new clsModelo(mySessao, myConexao.String_Conexao);
                        myModelo.ID = myModmd_model_id;
                        myModelo.Carregar();
                        myModelo.Conexao.Fechar();
                    }
                }
                return myModelo;
            }
            set
            {
                myModelo = value;
                // Assigning null also sets the key to null, so the getter then returns null
                // without querying.
                myModmd_model_id = myModelo?.ID;
            }
        }
        #endregion
        #region Grupo
        public string Grupo
        {
            get { return myGrupo; }
            set { myGrupo = value; }
        }
        #endregion
        #region Descricao
        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }
        #endregion
        #region Arquivo_Nome
        /// <summary>
        /// The three file properties are read-only. Only _Carregar_Arquivo or _Carregar_Campos set
        /// them.
        /// </summary>
        public string Arquivo_Nome
        {
            get { return myArquivo_Nome; }
        }
        #endregion
        #region Arquivo_Extensao
        public string Arquivo_Extensao
        {
            get { return myArquivo_Extensao; }
        }
        #endregion
        #region Arquivo_Caminho
        public string Arquivo_Caminho
        {
            get { return myArquivo_Caminho; }
        }
        #endregion
        #endregion

        #region Construtores
        public clsModelo_Midia(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsModelo_Midia(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsModelo_Midia(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Takes a file path and records its name, extension and full path. It throws if the file
        /// does not exist.
        /// </summary>
        public clsModelo_Midia(clsSessao objSessao, string sString_Conexao, string sArquivo_Completo) : base(objSessao, sString_Conexao)
        {
            _Carregar_Arquivo(sArquivo_Completo);
        }

        public clsModelo_Midia(clsSessao objSessao, ConexaoSqlClient objConexao, string sArquivo_Completo) : base(objSessao, objConexao)
        {
            _Carregar_Arquivo(sArquivo_Completo);
        }

        private void _Carregar_Arquivo(string sArquivo_Completo)
        {
            // Raises a plain Exception, not one passed through Erros.Traduzir_Erro, so callers see
            // the message unchanged.
            if (!File.Exists(sArquivo_Completo)) throw new Exception("Arquivo não encontrado");
            // For example, "docs\\a.pdf" gives name "a.pdf" and extension ".pdf". The path is
            // resolved against the current directory into an absolute path.
            myArquivo_Nome = Path.GetFileName(sArquivo_Completo);
            myArquivo_Extensao = Path.GetExtension(sArquivo_Completo);
            myArquivo_Caminho = Path.GetFullPath(sArquivo_Completo);
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Looks up the record by ID, sent as Int, and returns true if a row was found. When
        /// nothing is found the fields stay as they were.
        /// </summary>
        public bool Carregar()
        {
            if(string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsModelo_Midia_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@modmd_id", SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet_Tabela);
            }
            catch (Exception exc)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exc);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool returnValue = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The result set is released once the fields have been copied or the lookup came back
            // empty.
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;
            return returnValue;
        }

        #endregion

        #region Métodos Privados
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["modmd_id"].ToString();
            myModmd_model_id = dsQry.Tables[0].Rows[0]["modmd_model_id"].ToString();
            // Clears the cached model so the next Modelo read matches the key just loaded.
            myModelo = null;
            myGrupo = dsQry.Tables[0].Rows[0]["modmd_grupo"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["modmd_descricao"].ToString();
            myArquivo_Nome = dsQry.Tables[0].Rows[0]["modmd_arquivo_nome"].ToString();
            myArquivo_Extensao = dsQry.Tables[0].Rows[0]["modmd_arquivo_extensao"].ToString();
            myArquivo_Caminho = dsQry.Tables[0].Rows[0]["modmd_arquivo_caminho"].ToString();
        }

        private void Salvar()
        {

        }
        #endregion
        #region Métodos Públicos
        /// <summary>
        /// Inserts a new record. The key comes from the database, not from ID. The caller only
        /// needs to set the model, either by key or through Modelo.
        /// </summary>
        public void Inserir()
        {
            if(string.IsNullOrWhiteSpace(myModmd_model_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Modelo"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsModelo_Midia_Inserir");
            // The procedure's return value carries the generated key. Execution fills
            // Retorno_Valor, which is then read into myID.
            objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objStored_Procedure.Adicionar_Parametro("@modmd_model_id", SqlDbType.Int, myModmd_model_id, false);
            objStored_Procedure.Adicionar_Parametro("@modmd_grupo", SqlDbType.VarChar, myGrupo, false);
            objStored_Procedure.Adicionar_Parametro("@modmd_descricao", SqlDbType.VarChar, myDescricao, false);
            objStored_Procedure.Adicionar_Parametro("@modmd_arquivo_nome", SqlDbType.VarChar, myArquivo_Nome, false);
            objStored_Procedure.Adicionar_Parametro("@modmd_arquivo_extensao", SqlDbType.VarChar, myArquivo_Extensao, false);
            objStored_Procedure.Adicionar_Parametro("@modmd_arquivo_caminho", SqlDbType.VarChar, myArquivo_Caminho, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
                myID = objStored_Procedure.Retorno_Valor.ToString();
                // Set only after the call succeeds, together with the new ID.
                myCarregado = true;
            }
            catch (Exception exc)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exc);
            }
        }
        #endregion
    }
}
