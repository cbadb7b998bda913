/*
 * Keeps one file record (name, extension, trash flag, counter and parent directory) and reads and
 * writes it through stored procedures on the connection that ClasseBase holds. Inserir and Excluir
 * each run a procedure and pass any failure through Traduzir_Erro. Carregar and
 * Carregar_Por_Caminho_Logico fetch a DataSet and hand its first row to _Carregar_Campos, which
 * fills the properties and marks the object loaded. The parent directory is held as an id plus a
 * lazily built clsDiretorio, and the Diretorio setter keeps the two in step.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;
using static CALTARIX.ConexaoSqlClient;
using static CALTARIX.Exceptions.Erros;

namespace BriveVan.Objetos.Repositorio
{
    public class clsArquivo : ClasseBase
    {
        /// <summary>
        /// There are only three distinct values, 0, 1 and 2, and the six later names are aliases of
        /// them. So Deletar == Sobrescrever is true, and a switch cannot have case labels for both.
        /// </summary>
        public enum eAcao_Arquivo_Duplicado
        {
            Gerar_Revisao,
            Sobrescrever,
            Cancelar_e_Disparar_Exception,
            // Names CALTARIX.IO Repositorio.cs uses for these values: its default Nenhuma adds a new revision to the
            // existing file, Deletar replaces it, Cancelar cancels the upload with an exception.
            Nenhuma = Gerar_Revisao, Deletar = Sobrescrever, Cancelar = Cancelar_e_Disparar_Exception,
            // Names RenmeVik's duplicate-file listener uses: Substituir replaces the file, Pular_Arquivo_Duplicado skips it
            // by cancelling the upload with the listener's message.
            Substituir = Sobrescrever, Pular_Arquivo_Duplicado = Cancelar_e_Disparar_Exception
        }
        #region Campos
        /// <summary>
        /// Cache behind Diretorio. It stays null until the getter builds it or a caller assigns
        /// one, and each _Carregar_Campos resets it to null.
        /// </summary>
        private clsDiretorio myDiretorio;

        #endregion 

        #region Propriedades

        public String ID { get; set; } = String.Empty;
        public String Nome { get; set; } = String.Empty;
        public String Extensao { get; set; } = String.Empty;
        public Boolean Lixeira { get; set; }
        public Int32 Contador { get; set; }
        private String myArqui_diret_id { get; set; } = String.Empty;
        public clsDiretorio Diretorio {
            get
            {
                
                // The directory is built once: a cached object skips this block, and so does an
                // empty id. With no directory id the getter returns null.
                if( myDiretorio == null && myArqui_diret_id != String.Empty )
                {
                    // An open connection is shared with the new clsDiretorio. Otherwise the
                    // directory gets its own connection from the connection string, which is
                    // closed right after Carregar, so this object's connection is left as it was.
                    if( myConexao.Estado_Conexao == ConnectionState.Open )
                    {
                        myDiretorio = new clsDiretorio (mySessao, myConexao );
                        myDiretorio.ID = myArqui_diret_id;
                        myDiretorio.Carregar();
                    }
                    else
                    {
                        myDiretorio = new clsDiretorio(mySessao, myConexao.String_Conexao);
                        myDiretorio.ID = myArqui_diret_id;
                        myDiretorio.Carregar();
                        myDiretorio.Conexao.Fechar();

                    }
                    

                }

                return myDiretorio;

            }
            set
            {
                myDiretorio = value;
                // Assigning null also clears the id, so a later Inserir fails on the missing
                // directory.
                myArqui_diret_id = myDiretorio?.ID ?? String.Empty;
            }
        }

        #endregion Propriedades

        #region Construtores


        /// <summary>
        /// The three constructors differ only in how the base gets its connection: none given, a
        /// connection string, or an existing ConexaoSqlClient. The Diretorio getter later reads
        /// that connection's state and string.
        /// </summary>
        public clsArquivo ( BriveVan.Objetos.clsSessao objSessao ) :base ( objSessao )
        {


        }

        public clsArquivo ( BriveVan.Objetos.clsSessao objSessao , String sString_Conexao ) :base (objSessao, sString_Conexao )
        {


        }

        public clsArquivo(BriveVan.Objetos.clsSessao objSessao, ConexaoSqlClient objConexao) : base (objSessao, objConexao )
        {


        }

        private void Salvar()
        {
            
        }

        #endregion 


        #region Metodos


        /// <summary>
        /// Checks the cached myDiretorio field, not the getter. A record that only has a directory
        /// id from a load must read or assign Diretorio before inserting. Each call replaces ID
        /// with a new GUID before the procedure runs, so a failed insert still leaves that new ID
        /// in place.
        /// </summary>
        public void Inserir ()
        {
            if ( String.IsNullOrWhiteSpace ( Nome ))
            {
                throw Traduzir_Erro ( new CampoNaoPreenchido_Exception ( nameof ( Nome )));
            }

            if (String.IsNullOrWhiteSpace(Extensao))
            {
                throw Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Extensao)));
            }

            if (myDiretorio == null)
            {
                throw Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Diretorio)));
            }


            ID = Guid.NewGuid().ToString();

            Stored_Procedure objSP = new Stored_Procedure("_sp_clsArquivo_Inserir");
            // Guid.Parse runs before the try, so a directory id that is not a GUID surfaces as a
            // FormatException and does not pass through Traduzir_Erro.
            objSP.Adicionar_Parametro("@arqui_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            objSP.Adicionar_Parametro("@arqui_diret_id", SqlDbType.UniqueIdentifier, Guid.Parse(myArqui_diret_id), false);
            objSP.Adicionar_Parametro("@arqui_nome", SqlDbType.VarChar, Nome , false );
            objSP.Adicionar_Parametro("@arqui_extensao", SqlDbType.VarChar, Extensao, false);


            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // Marks the object loaded, as _Carregar_Campos does, because the fields now match
                // a stored row.
                myCarregado = true;
                return ;
            }
            catch (Exception ex )
            {
                throw Traduzir_Erro(ex);

            }


        }

        /// <summary>
        /// Deletes the row whose id is ID and leaves the object's properties as they were. A
        /// non-GUID ID throws from Guid.Parse before the try is reached.
        /// </summary>
        public void Excluir ()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }


            Stored_Procedure objSP = new Stored_Procedure("_sp_clsArquivo_Excluir");
            objSP.Adicionar_Parametro("@arqui_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP );
                return;
            }
            catch (Exception ex )
            {
                throw Traduzir_Erro(ex);

            }
        }

        /// <summary>
        /// Returns true and fills the properties when the procedure returns at least one row for
        /// ID. On an empty result it returns false and leaves every property unchanged. Only the
        /// first row of the first table is used.
        /// </summary>
        public Boolean Carregar ()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }


            Stored_Procedure objSP = new Stored_Procedure("_sp_clsArquivo_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse ( ID ), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex )
            {
                throw Traduzir_Erro(ex);

            }

            if ( objSP.Retorno_DataSet.Tables[0].Rows.Count > 0 )
            {
                _Carregar_Campos ( objSP.Retorno_DataSet );
            }

            Boolean bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        public Boolean Carregar_Por_Caminho_Logico ( String sCaminho_Logico )
        {
            if ( String.IsNullOrWhiteSpace ( sCaminho_Logico ) )
            {
                throw Traduzir_Erro(new ParametroInvalido_Exception ( nameof ( sCaminho_Logico )));
            }

            Stored_Procedure objSP = new Stored_Procedure("_sp_clsArquivo_Carregar_Por_Caminho_Logico");
            objSP.Adicionar_Parametro("@Caminho_Completo", SqlDbType.VarChar, sCaminho_Logico, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Traduzir_Erro(ex);

            }

            if ( objSP.Retorno_DataSet.Tables[0].Rows.Count > 0 )
            {
                _Carregar_Campos ( objSP.Retorno_DataSet );

            }

            Boolean bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;

        }
        /// <summary>
        /// Copies row 0 of table 0 into the properties. ToString turns a database NULL into an
        /// empty string, so a null arqui_diret_id leaves no directory id and Diretorio then returns
        /// null.
        /// </summary>
        private void _Carregar_Campos ( DataSet dsQry )
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["arqui_id"].ToString();
            // The setter clears both the cache and the id, so it must run before the id is
            // written. Swapping these two lines would wipe the id just loaded.
            Diretorio = null;
            myArqui_diret_id = dsQry.Tables[0].Rows[0]["arqui_diret_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["arqui_nome"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["arqui_extensao"].ToString();
            // Convert.ToBoolean and Convert.ToInt32 throw InvalidCastException on a database NULL,
            // so these two columns must hold values.
            Lixeira = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["arqui_lixeira"]);
            Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["arqui_contador"]);


        }


        #endregion Metodos

    }

}
