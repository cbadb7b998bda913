/*
 * Describes one media file attached to a model: a group, a description, and the file's name,
 * extension and full path. The two constructors that take a file path fill the file fields from
 * disk and throw if the file is missing. Inserir then writes the record and keeps the key returned
 * by the procedure. Carregar reads a record back by ID through _Carregar_Campos, which keeps only
 * the model key and clears the cached model. The Modelo getter then loads the clsModelo on first
 * read.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using IO = System.IO;


namespace BriveVan.Objetos
{
   public class clsModelo_Midia : ClasseBase
   {
      #region Propriedades
      private string myID = string.Empty;
      /// <summary>
      /// Key of the owning model. Inserir refuses to run while it is blank, so a model must be
      /// assigned through Modelo, or the record loaded, before inserting.
      /// </summary>
      private string myModmd_model_id = string.Empty;
      private string myGrupo = string.Empty;
      private string myDescricao = string.Empty;
      private string myArquivo_Nome = string.Empty;
      private string myArquivo_Extensao = string.Empty;
      private string myArquivo_Caminho = string.Empty;

      private clsModelo myModelo;

      public clsModelo Modelo
      {
         get
         {
            // Loads the model once, and only when no object is cached and the key is not empty. It
            // reuses an open connection, or opens and closes its own.
            if (myModelo == null)
               if (!string.IsNullOrEmpty(myModmd_model_id))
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
            return myModelo;
         }
         set
         {
            myModelo = value;
            myModmd_model_id = myModelo?.ID;
         }
      }


      public string ID
      {
         get { return myID; }
         set { myID = value; }
      }
      public string Grupo
      {
         get { return myGrupo; }
         set { myGrupo = value; }
      }
      public string Descricao
      {
         get { return myDescricao; }
         set { myDescricao = value; }
      }

      /// <summary>
      /// The file properties are read-only. They are set only from a file path in the constructors
      /// or from the database row.
      /// </summary>
      public string Arquivo_Nome
      {
         get { return myArquivo_Nome; }
      }
      public string Arquivo_Extensao
      {
         get { return myArquivo_Extensao; }
      }
      public string Arquivo_Caminho
      {
         get { return myArquivo_Caminho; }
      }
      #endregion Propriedades


      #region Construtores
      public clsModelo_Midia(clsSessao objSessao)
         : base(objSessao)
      { }

      public clsModelo_Midia(clsSessao objSessao, string sString_Conexao)
         : base(objSessao, sString_Conexao)
      { }

      public clsModelo_Midia(clsSessao objSessao, ConexaoSqlClient objConexao)
         : base(objSessao, objConexao)
      { }

      public clsModelo_Midia(clsSessao objSessao, string sString_Conexao, string sArquivo_Completo)
         : base(objSessao, sString_Conexao)
      {
         _Carregar_Arquivo(sArquivo_Completo);
      }

      public clsModelo_Midia(clsSessao objSessao, ConexaoSqlClient objConexao, string sArquivo_Completo)
         : base(objSessao, objConexao)
      {
         _Carregar_Arquivo(sArquivo_Completo);
      }

      /// <summary>
      /// Checks that the file exists before taking its parts. GetFileName keeps the name with its
      /// extension, GetExtension keeps the leading dot (as in '.jpg'), and GetFullPath resolves a
      /// relative path against the current directory.
      /// </summary>
      private void _Carregar_Arquivo(string sArquivo_Completo)
      {
         if (!IO.File.Exists(sArquivo_Completo))
            throw new Exception("Arquivo não encontrado");

         myArquivo_Nome = IO.Path.GetFileName(sArquivo_Completo);
         myArquivo_Extensao = IO.Path.GetExtension(sArquivo_Completo);
         myArquivo_Caminho = IO.Path.GetFullPath(sArquivo_Completo);
      }
      #endregion Construtores



      #region Métodos
      /// <summary>
      /// Returns true only when a row was found. A blank ID throws before any query, and when there
      /// are no rows the fields keep their previous values.
      /// </summary>
      public bool Carregar()
      {
         if (string.IsNullOrWhiteSpace(myID))
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

         Stored_Procedure objSP = new Stored_Procedure("sp_clsModelo_Midia_Carregar_ID");
         objSP.Adicionar_Parametro("@modmd_id", System.Data.SqlDbType.Int, myID);

         try
         {
            myConexao.Carregar_Stored_Procedure(objSP,
                                     ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
         }
         catch (Exception e)
         {
            throw Erros.Traduzir_Erro(e);
         }

         if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            _Carregar_Campos(objSP.Retorno_DataSet);

         bool bReturn = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

         objSP.Retorno_DataSet.Dispose();
         objSP = null;

         return bReturn;
      }

      private void _Carregar_Campos(DataSet dsQry)
      {
         myCarregado = true;

         // Overwrites every field with the stored values, including the file fields that a
         // file-path constructor may have set.
         myID = dsQry.Tables[0].Rows[0]["modmd_id"].ToString();
         myModmd_model_id = dsQry.Tables[0].Rows[0]["modmd_model_id"].ToString();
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
      /// Checks only the model key. On success myID gets the value of the return parameter and the
      /// object is marked loaded, so a later Carregar can fetch the record by that ID.
      /// </summary>
      public void Inserir()
      {
         if (string.IsNullOrWhiteSpace(myModmd_model_id))
            throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Modelo"));


         Stored_Procedure objSP = new Stored_Procedure("sp_clsModelo_Midia_Inserir");
         // Declares the output that carries the new key, which is read from Retorno_Valor after
         // execution.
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
            myID = objSP.Retorno_Valor.ToString();
            myCarregado = true;
         }
         catch (Exception e)
         {
            throw Erros.Traduzir_Erro(e);
         }
      }
      #endregion Métodos
   }
}
