/*
 * Manages a stored file record through stored procedures on the inherited connection: name,
 * extension, parent directory, a trash flag and a counter. Inserir validates the fields, generates
 * a new GUID ID and runs the insert. Excluir and Carregar act on an existing ID, while
 * Carregar_Por_Caminho_Logico finds the record by its full logical path instead. Both loaders copy
 * the first returned row through _Carregar_Campos and report whether a row came back. The
 * directory is held as an ID plus a lazily loaded clsDiretorio.
 */
using System;
using System.Drawing.Imaging;
using CALTARIX.Exceptions;
using System.Data;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos.Repositorio
{
    public class clsArquivo : ClasseBase
    {
        public enum eAcao_Arquivo_Duplicado { 
            Gerar_Revisao,
            Sobrescrever,
            Cancelar_e_Disparar_Exception,
        }

        public String ID { set; get; } = String.Empty;

        public String Nome { set; get; } = String.Empty;

        public String Extensao { set; get; } = String.Empty;

        /// <summary>
        /// Directory key. The Diretorio setter keeps it in step with myDiretorio, and
        /// _Carregar_Campos writes it directly.
        /// </summary>
        String myArqui_diret_id { set; get; } = String.Empty;
        clsDiretorio myDiretorio = null;

        public clsDiretorio Diretorio
        {
            set
            {
                myDiretorio = value;
                // A null directory clears the key to String.Empty through the null-conditional
                // operator.
                myArqui_diret_id = myDiretorio?.ID ?? String.Empty;
            }
            get
            {
                if (myDiretorio == null && myArqui_diret_id != String.Empty)
                {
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
        }

        public Boolean Lixeira { set; get; } = false;

        public int Contador { set; get; } = 0;

        public clsArquivo(clsSessao objSessao) : base(objSessao) { }

        public clsArquivo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsArquivo(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        private void Salvar()
        {

        }

        public void Inserir()
        {
            if (String.IsNullOrWhiteSpace(this.Nome))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));
            }
            if (String.IsNullOrWhiteSpace(this.Extensao))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));
            }
            // This checks the cached directory object, not its key. After Carregar the cache is
            // null, so a record loaded from the database must read or assign Diretorio before
            // Inserir passes this check.
            if (myDiretorio == null)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Diretorio"));
            }

            // Every call replaces any earlier ID with a fresh GUID, so calling Inserir twice
            // stores two rows. The ID is set before the procedure runs and stays set even if the
            // procedure fails.
            this.ID = System.Guid.NewGuid().ToString();

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("_sp_clsArquivo_Inserir");
            objSP.Adicionar_Parametro("@arqui_id", SqlDbType.UniqueIdentifier, Guid.Parse(this.ID), false);
            // Guid.Parse runs outside the try block, so a directory key that is not a GUID raises
            // FormatException directly instead of going through Erros.Traduzir_Erro.
            objSP.Adicionar_Parametro("@arqui_diret_id", SqlDbType.UniqueIdentifier, Guid.Parse(this.myArqui_diret_id), false);
            objSP.Adicionar_Parametro("@arqui_nome", SqlDbType.VarChar, this.Nome, false);
            objSP.Adicionar_Parametro("@arqui_extensao", SqlDbType.VarChar, this.Extensao, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
                // The object is marked as loaded only after the insert has succeeded.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public void Excluir()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("_sp_clsArquivo_Excluir");
            objSP.Adicionar_Parametro("@arqui_id", SqlDbType.UniqueIdentifier, Guid.Parse(this.ID), false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("_sp_clsArquivo_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(this.ID), false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first table is read. With no row, the fields keep their previous values and
            // the method returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }
            Boolean bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The DataSet is disposed once the result is known, because its data has already been
            // copied into the fields.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        public bool Carregar_Por_Caminho_Logico(String sCaminho_Logico)
        {
            if (String.IsNullOrWhiteSpace(sCaminho_Logico))
            { 
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(sCaminho_Logico)));
            }
            
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("_sp_clsArquivo_Carregar_Por_Caminho_Logico");
            objSP.Adicionar_Parametro("@Caminho_Completo", SqlDbType.VarChar, sCaminho_Logico, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Same result handling as Carregar. A match also replaces ID, since the record was
            // found by its path rather than by its key.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }
            Boolean bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // Only row 0 is read, even if several rows match.
            this.ID = dsQry.Tables[0].Rows[0]["arqui_id"].ToString();
            // Setting Diretorio to null clears both the cache and the key, so the key must be
            // written after it. In the reverse order the row's directory ID would be wiped and the
            // getter would never load it.
            this.Diretorio = null;
            myArqui_diret_id = dsQry.Tables[0].Rows[0]["arqui_diret_id"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["arqui_nome"].ToString();
            this.Extensao = dsQry.Tables[0].Rows[0]["arqui_extensao"].ToString();
            // Convert.ToBoolean and Convert.ToInt32 throw on DBNull, so these columns must hold
            // values.
            this.Lixeira = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["arqui_lixeira"]);
            this.Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["arqui_contador"]);
        }
    }
}
