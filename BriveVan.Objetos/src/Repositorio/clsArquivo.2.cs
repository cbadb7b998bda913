/*
 * Keeps one file record of a repository in step with the database through stored procedures:
 * Carregar looks a record up by ID, Carregar_Por_Caminho_Logico by full logical path, Inserir
 * writes a new row and Excluir deletes one by ID. Both loaders pass the first result row to
 * _Carregar_Campos, which fills the properties and keeps only the directory's id. The Diretorio
 * property turns that id into a loaded clsDiretorio the first time it is read. Connection, session
 * and the loaded flag come from ClasseBase. Inserir needs Nome, Extensao and a Diretorio that has
 * been set or read; Carregar and Excluir need ID.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Funcoes;
using System;
using System.Data;

namespace BriveVan.Objetos.Repositorio
{
    public class clsArquivo : ClasseBase
    {
        public enum eAcao_Arquivo_Duplicado
        {
            Gerar_Revisao,
            Sobrescrever,
            Cancelar_e_Disparar_Exception
        }

        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public bool Lixeira { get; set; } = false;
        public int Contador { get; set; } = 0;
        /// <summary>
        /// Getter loads the directory lazily, and only when nothing is cached and an id is known.
        /// The setter copies the new directory's ID. Assigning null clears the id too, so the
        /// getter then returns null.
        /// </summary>
        public clsDiretorio Diretorio
        {
            get
            {
                if ((myDiretorio == null) && !string.IsNullOrEmpty(myArqui_diret_id))
                {
                    // An open connection is reused. Otherwise the directory gets its own
                    // connection from the connection string, and that connection is closed after
                    // loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myDiretorio = new clsDiretorio(mySessao, myConexao);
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
                myArqui_diret_id = myDiretorio?.ID;
            }
        }
        /// <summary>
        /// Directory id kept as text. Empty or null means no directory is known and nothing will be
        /// loaded.
        /// </summary>
        private string myArqui_diret_id { get; set; } = string.Empty;

        private clsDiretorio myDiretorio = null;

        public clsArquivo(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsArquivo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsArquivo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {
        }

        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(Nome)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome")); }
            if (string.IsNullOrWhiteSpace(Extensao)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao")); }
            // The check reads the backing field, not the property. After Carregar that field is
            // null until Diretorio is read or assigned, so insert right after a load fails here.
            if (myDiretorio == null) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Diretorio")); }
            // Each call makes a new GUID, so calling Inserir twice writes two rows with different
            // IDs. Guid.Parse on the directory id runs outside the try, so a malformed id throws
            // FormatException untranslated.
            ID = Guid.NewGuid().ToString();
            Stored_Procedure objSp = new Stored_Procedure("_sp_clsArquivo_Inserir");
            objSp.Adicionar_Parametro("@arqui_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            objSp.Adicionar_Parametro("@arqui_diret_id", SqlDbType.UniqueIdentifier, Guid.Parse(myArqui_diret_id), false);
            objSp.Adicionar_Parametro("@arqui_nome", SqlDbType.VarChar, Nome, false);
            objSp.Adicionar_Parametro("@arqui_extensao", SqlDbType.VarChar, Extensao, false);

            // The loaded flag is set only after the procedure returns without error.
            try { myConexao.Executar_Stored_Procedure(objSp); myCarregado = true; }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }
        }

        public void Excluir()
        {
            // Only the row is deleted; the object's fields and loaded flag stay as they were.
            if (string.IsNullOrWhiteSpace(ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            Stored_Procedure objSp = new Stored_Procedure("_sp_clsArquivo_Excluir");
            objSp.Adicionar_Parametro("@arqui_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try { myConexao.Executar_Stored_Procedure(objSp); }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }
        }

        public bool Carregar()
        {
            // Guid.Parse runs before the try, so an ID that is not a GUID throws FormatException
            // without going through Erros.
            if (string.IsNullOrWhiteSpace(ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            Stored_Procedure objSp = new Stored_Procedure("_sp_clsArquivo_Carregar_ID");
            objSp.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try { myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }

            // Only the first row of the first table is read; further rows are ignored. Returns
            // false and leaves the fields unchanged when nothing matches.
            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            { _Carregar_Campos(objSp.Retorno_DataSet); }

            bool vRetorno = (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The returned DataSet is disposed once its row has been copied into the fields.
            objSp.Retorno_DataSet.Dispose();
            objSp = null;

            return vRetorno;
        }

        public bool Carregar_Por_Caminho_Logico(string sCaminho_Logico)
        {
            // Whitespace or empty paths are rejected before any database call.
            if (string.IsNullOrWhiteSpace(sCaminho_Logico)) { throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("sCaminho_Logico")); }
            Stored_Procedure objSp = new Stored_Procedure("_sp_clsArquivo_Carregar_Por_Caminho_Logico");
            objSp.Adicionar_Parametro("@Caminho_Completo", SqlDbType.VarChar, sCaminho_Logico, false);

            try { myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }

            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            { _Carregar_Campos(objSp.Retorno_DataSet); }

            bool vRetorno = (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSp.Retorno_DataSet.Dispose();
            objSp = null;

            return vRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Assigning null through Diretorio drops any cached directory, so the next read of
            // Diretorio loads the one whose id is set below.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["arqui_id"].ToString();
            Diretorio = null;
            myArqui_diret_id = dsQry.Tables[0].Rows[0]["arqui_diret_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["arqui_nome"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["arqui_extensao"].ToString();
            // A DBNull in the flag or counter column makes Convert throw InvalidCastException. A
            // DBNull in the text columns becomes an empty string through ToString.
            Lixeira = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["arqui_lixeira"]);
            Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["arqui_contador"]);
        }
    }
}
