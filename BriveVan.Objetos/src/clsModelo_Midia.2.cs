/*
 * Holds a media file linked to a model: the file constructors fill name, extension and full path
 * from a file on disk, Inserir stores it with its model key, and Carregar reads one row back by
 * ID. The linked clsModelo is not loaded with the row; the Modelo getter fetches it on first
 * access from the stored key and caches it, and both the setter and a reload keep that key and the
 * cached object in step. The file properties have no setters, so they change only through a file
 * constructor or a database load.
 */
using System;
using System.Data;
using System.IO;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Tabela principal de modelo de mídia
    /// </summary>
    public class clsModelo_Midia: ClasseBase
    {
        #region Properties
        public clsModelo Modelo
        {
            get
            {
                // Loads only when nothing is cached and a key is known; with an empty key the
                // getter returns null.
                if ((myModelo == null) && (myModmd_model_id != String.Empty))
                {
                    // An open connection is shared with the child object; otherwise the child
                    // opens its own from the connection string and closes it after loading,
                    // leaving this object's connection state untouched.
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
                // Setting null stores a null key rather than an empty one.
                myModmd_model_id = myModelo?.ID;
            }
        }

        public String ID { get => myID; set => myID = value; }

        public String Grupo { get => myGrupo; set => myGrupo = value; }

        public String Descricao { get => myDescricao; set => myDescricao = value; }

        public String Arquivo_Nome { get => myArquivo_Nome; }

        public String Arquivo_Extensao { get => myArquivo_Extensao; }

        public String Arquivo_Caminho { get => myArquivo_Caminho; }
        #endregion


        #region Variaveis locais
        private String myID = String.Empty;

        private String myModmd_model_id = String.Empty;

        private clsModelo myModelo = null;

        private String myGrupo = String.Empty;

        private String myDescricao = String.Empty;

        private String myArquivo_Nome = String.Empty;

        private String myArquivo_Extensao = String.Empty;

        private String myArquivo_Caminho = String.Empty;
        #endregion


        #region Constructor
        public clsModelo_Midia(clsSessao objSessao) : base(objSessao) { }
        public clsModelo_Midia(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsModelo_Midia(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// These two constructors read the file details immediately and throw "Arquivo não
        /// encontrado" if the path does not exist.
        /// </summary>
        public clsModelo_Midia(clsSessao objSessao, String sString_Conexao, String sArquivo_Completo) : base(objSessao, sString_Conexao) { _Carregar_Arquivo(sArquivo_Completo); }
        public clsModelo_Midia(clsSessao objSessao, ConexaoSqlClient objConexao, String sArquivo_Completo) : base(objSessao, objConexao) { _Carregar_Arquivo(sArquivo_Completo); }
        #endregion


        #region Metodos

        /// <summary>
        /// Preenche os campos com informações do arquivo informado
        /// </summary>
        /// <param name="sArquivo_Completo"></param>
        private void _Carregar_Arquivo(String sArquivo_Completo)
        {
            if (!File.Exists(sArquivo_Completo)) throw new Exception("Arquivo não encontrado");
            // For "C:\m\foto.png" this gives "foto.png", ".png" with the dot, and the absolute
            // path; a relative path is resolved against the current directory.
            myArquivo_Nome = Path.GetFileName(sArquivo_Completo);
            myArquivo_Extensao = Path.GetExtension(sArquivo_Completo);
            myArquivo_Caminho = Path.GetFullPath(sArquivo_Completo);
        }


        /// <summary>
        /// Carregar prop. a partir do banco de dados
        /// </summary>
        public Boolean Carregar()
        {
            if (String.IsNullOrWhiteSpace(myID)) { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsModelo_Midia_Carregar_ID");
            objSP.Adicionar_Parametro("@modmd_id", SqlDbType.Int, myID);

            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Ret_DataSet); }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }

            // Fields are copied only when a row came back; with no row the object keeps its
            // previous values and the method returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            Boolean bReturn = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bReturn;
        }


        /// <summary>
        /// Carregar prop. a partir de um dataset
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["modmd_id"].ToString();
            myModmd_model_id = dsQry.Tables[0].Rows[0]["modmd_model_id"].ToString();
            // Clearing the cached model makes the Modelo getter load it again for the newly read
            // key instead of returning the one for the previous row.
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

        /// <summary>
        /// Inserir nova midia
        /// </summary>
        public void Inserir()
        {
            // Only the model key is required; group, description and file fields may be empty
            // strings.
            if(String.IsNullOrWhiteSpace(myModmd_model_id)) { throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Modelo")); }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsModelo_Midia_Inserir");
            // The return parameter receives the key generated by the insert, which becomes this
            // object's ID.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@modmd_model_id", SqlDbType.Int, myModmd_model_id);
            objSP.Adicionar_Parametro("@modmd_grupo", SqlDbType.VarChar, myGrupo);
            objSP.Adicionar_Parametro("@modmd_descricao", SqlDbType.VarChar, myDescricao);
            objSP.Adicionar_Parametro("@modmd_arquivo_nome", SqlDbType.VarChar, myArquivo_Nome);
            objSP.Adicionar_Parametro("@modmd_arquivo_extensao", SqlDbType.VarChar, myArquivo_Extensao);
            objSP.Adicionar_Parametro("@modmd_arquivo_caminho", SqlDbType.VarChar, myArquivo_Caminho);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // myCarregado is set only after the ID is stored, so an insert that throws leaves
                // the object unmarked.
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }
        }
        #endregion

    }
}
