/*
 * Represents one file attachment linked to a third-party fiscal note, read from and written to the
 * database through stored procedures on the base class connection myConexao. The note link is kept
 * as an int key, myFiinx_fiin_id, next to a lazily loaded note object, and int.MinValue marks both
 * that key and ID as not set. Carregar (by ID) and Carregar_Por_Caminho (by note, path, file and
 * extension) both copy the first returned row through _Carregar_Campos and return whether a row
 * was found. Inserir needs the note link, Caminho and Arquivo, and stores the new key in ID, which
 * Excluir then needs.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Terceiros_Anexo : ClasseBase
    {
        #region Propriedades

        /// <summary>
        /// Loads the linked note on first read, only when a note key is known, and caches it until
        /// the setter or _Carregar_Campos replaces or clears the cache.
        /// </summary>
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get
            {
                if (myNota_Fiscal_Terceiros == null && myFiinx_fiin_id != int.MinValue)
                {
                    // When the connection is open, the note shares it so the load runs on the same
                    // connection; otherwise the note is built from the connection string and its
                    // connection is closed right after Carregar.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);

                        myNota_Fiscal_Terceiros.ID = myFiinx_fiin_id;

                        myNota_Fiscal_Terceiros.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao.String_Conexao);

                        myNota_Fiscal_Terceiros.ID = myFiinx_fiin_id;

                        myNota_Fiscal_Terceiros.Carregar();

                        myNota_Fiscal_Terceiros.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Terceiros;
            }
            set
            {
                myNota_Fiscal_Terceiros = value;

                // Assigning null resets the key to int.MinValue so the getter will not reload;
                // assigning a note copies its ID, so a note whose ID is still int.MinValue leaves
                // the link unset.
                if (value != null)
                    myFiinx_fiin_id = myNota_Fiscal_Terceiros.ID;
                else
                    myFiinx_fiin_id = int.MinValue;
            }
        }

        /// <summary>
        /// Stays int.MinValue until a load or insert fills it; Carregar and Excluir throw while it
        /// has that value.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// Foreign key to the note, filled from a loaded row without fetching the note itself.
        /// </summary>
        private int myFiinx_fiin_id = int.MinValue;
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;
        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;

        #endregion

        #region Construtores

        public clsNota_Fiscal_Terceiros_Anexo(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsNota_Fiscal_Terceiros_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsNota_Fiscal_Terceiros_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        #endregion

        #region Métodos

        #region Gerais

        /// <summary>
        /// Carregar de acordo com as PKEYs da tabela
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Anexo_Carregar_ID");

            objStored.Adicionar_Parametro("@fiinx_id", SqlDbType.Int, ID);

            try
            {
                // The Tabela return mode fills objStored.Retorno_DataSet; any failure is rethrown
                // through Erros.Traduzir_Erro.
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Tabela);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Fields are overwritten only when a row comes back; with zero rows the object keeps
            // its previous values and the method returns false.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            bool boCount = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The row count is read before this Dispose, because the DataSet is not used again
            // afterwards.
            objStored.Retorno_DataSet.Dispose();

            objStored = null;

            return boCount;
        }

        /// <summary>
        /// Looks an attachment up by its natural key instead of ID; all four parts are required and
        /// are checked in the order note, Arquivo, Extensao, Caminho, so the first missing one is
        /// the one reported.
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            if (myFiinx_fiin_id == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota_Fiscal_Terceiros"));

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

            Stored_Procedure objStored = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Anexo_Carregar_Por_Caminho");

            objStored.Adicionar_Parametro("@fiinx_fiin_id", SqlDbType.Int, myFiinx_fiin_id);
            objStored.Adicionar_Parametro("@fiinx_caminho", SqlDbType.VarChar, Caminho);
            objStored.Adicionar_Parametro("@fiinx_arquivo", SqlDbType.VarChar, Arquivo);
            objStored.Adicionar_Parametro("@fiinx_extensao", SqlDbType.VarChar, Extensao);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Tabela);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            bool boCount = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored.Retorno_DataSet.Dispose();

            objStored = null;

            return boCount;
        }

        /// <summary>
        /// Carregar os campos da QUERY para a Classe
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            // Only the first row is read; any further rows the procedure returns are ignored.
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiinx_id"]);
            myFiinx_fiin_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiinx_fiin_id"]);
            // Clearing the cached note makes the getter load the note that matches the newly read
            // fiinx_fiin_id, not one left over from earlier.
            myNota_Fiscal_Terceiros = null;
            // ToString on a DBNull column gives an empty string, so null columns end up equal to
            // the property defaults.
            Caminho = dsQry.Tables[0].Rows[0]["fiinx_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["fiinx_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["fiinx_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["fiinx_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["fiinx_observacoes"].ToString();
        }

        private void Salvar()
        {

        }

        /// <summary>
        /// Extensao, Descricao and Observacoes are optional here and are sent as they are, as empty
        /// strings when never set.
        /// </summary>
        public void Inserir()
        {
            if (myFiinx_fiin_id == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota_Fiscal_Terceiros"));
            }

            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }

            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Anexo_Inserir");

            // The procedure's return value arrives in Retorno_Valor and becomes ID; for example, a
            // return of 57 makes ID 57, after which Excluir can use it.
            objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objStored.Adicionar_Parametro("@fiinx_fiin_id", SqlDbType.Int, myFiinx_fiin_id);
            objStored.Adicionar_Parametro("@fiinx_caminho", SqlDbType.VarChar, Caminho);
            objStored.Adicionar_Parametro("@fiinx_arquivo", SqlDbType.VarChar, Arquivo);
            objStored.Adicionar_Parametro("@fiinx_extensao", SqlDbType.VarChar, Extensao);
            objStored.Adicionar_Parametro("@fiinx_descricao", SqlDbType.VarChar, Descricao);
            objStored.Adicionar_Parametro("@fiinx_observacoes", SqlDbType.VarChar, Observacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);

                ID = Convert.ToInt32(objStored.Retorno_Valor);

                // Set only after both the execution and the ID conversion succeed; if either
                // fails, the error is translated and the object is not marked as loaded.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Deletes by ID alone; the object's ID and fields are left unchanged after the row is
        /// removed.
        /// </summary>
        public void Excluir()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Anexo_Excluir");

            objStored.Adicionar_Parametro("@fiinx_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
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
