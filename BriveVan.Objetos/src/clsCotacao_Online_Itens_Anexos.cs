/*
 * Maps one attachment row of an online-quotation item (path, file name, extension and change
 * counter) to an object and persists it through stored procedures on the connection inherited from
 * ClasseBase. Carregar (by primary key) and Carregar_Por_Arquivo (by item key and file data) copy
 * the first returned row into the fields through _Carregar_Campos, which also drops the cached
 * parent item so the Cotacao_Online_Item property reloads it from the foreign key it now holds.
 * Salvar inserts when ID is blank and takes the new key from the "@chave" return parameter,
 * otherwise updates; Excluir and Carregar both require ID. Carregar_Itens_Anexos lists the
 * attachments of the held item key, so the parent must be assigned or a record loaded first.
 * Database errors are rethrown through Erros.Traduzir_Erro.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsCotacao_Online_Itens_Anexos : ClasseBase
    {
        /// <summary>
        /// Guarda o ID da chave estrangeira que aponta para a tabela Cotação_Online_Item.
        /// </summary>
        private string myCoiax_conit_id = string.Empty;
        /// <summary>
        /// Guarda a classe Cotação Online Item.
        /// </summary>
        private clsCotacao_Online_Item myCotacao_Online_Item;

        /// <summary>
        /// Guarda o ID da chave primária desta tabela (Cotação_Online_Itens_Anexos).
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Caminho físico do arquivo.
        /// </summary>
        public string Caminho { get; set; } = string.Empty;
        /// <summary>
        /// Nome do arquivo.
        /// </summary>
        public string Arquivo { get; set; } = string.Empty;
        /// <summary>
        /// Extensão do arquivo.
        /// </summary>
        public string Extensao { get; set; } = string.Empty;
        /// <summary>
        /// Número de alterações.
        /// </summary>
        public string Contador { get; set; } = string.Empty;

        /// <summary>
        /// Guarda as informações sobre a Cotação_Online_Item relacionada.
        /// </summary>
        public clsCotacao_Online_Item Cotacao_Online_Item
        {
            // Loads lazily: a query runs only when nothing is cached and the foreign key is
            // non-blank; otherwise the cached object, or null when there is no key, is returned as
            // is.
            get
            {
                if (myCotacao_Online_Item == null && !myCoiax_conit_id.IsNullOrWhiteSpace())
                {
                    // An open connection is reused so the parent loads on the same connection and
                    // any transaction running on it; otherwise a new instance opens its own
                    // connection from the connection string, and that connection is closed right
                    // after loading.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCotacao_Online_Item = new clsCotacao_Online_Item(mySessao, myConexao);
                        myCotacao_Online_Item.ID = myCoiax_conit_id;
                        myCotacao_Online_Item.Carregar();
                    }
                    else
                    {
                        myCotacao_Online_Item = new clsCotacao_Online_Item(mySessao, myConexao.String_Conexao);
                        myCotacao_Online_Item.ID = myCoiax_conit_id;
                        myCotacao_Online_Item.Carregar();
                        myCotacao_Online_Item.Conexao.Fechar();
                    }
                }

                return myCotacao_Online_Item;
            }
            // Keeps the cached object and the foreign key in step. Null clears the key so the
            // getter will not reload. The key is copied once here, so if the item's ID is filled
            // later (for example after that item is saved), this object still holds the earlier
            // value until the property is set again.
            set
            {
                myCotacao_Online_Item = value;
                if (value != null)
                {
                    myCoiax_conit_id = myCotacao_Online_Item.ID;
                }
                else
                {
                    myCoiax_conit_id = string.Empty;
                }
            }
        }

        public clsCotacao_Online_Itens_Anexos(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public clsCotacao_Online_Itens_Anexos(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        public clsCotacao_Online_Itens_Anexos(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Looks up an attachment by item key, path, file name and extension, returning true and
        /// filling the fields when a row comes back.
        /// </summary>
        public bool Carregar_Por_Arquivo()
        {
            // The exception is raised only when all four values are blank; if any one of them is
            // filled, the call proceeds and the blank ones are sent to the procedure as they are.
            if ((String.IsNullOrWhiteSpace(myCoiax_conit_id)) && (string.IsNullOrWhiteSpace(Caminho)) && (string.IsNullOrWhiteSpace(Arquivo)) && string.IsNullOrWhiteSpace(Extensao))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Conit_id|Caminho|Arquivo|Extensao"));
            }

            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Itens_Anexos_Carregar_Por_Arquivo");
            myQuery.Adicionar_Parametro("@coiax_conit_id", System.Data.SqlDbType.Int, myCoiax_conit_id, false);
            myQuery.Adicionar_Parametro("@coiax_caminho", System.Data.SqlDbType.VarChar, Caminho, false);
            myQuery.Adicionar_Parametro("@coiax_arquivo", System.Data.SqlDbType.VarChar, Arquivo, false);
            myQuery.Adicionar_Parametro("@coiax_extensao", System.Data.SqlDbType.VarChar, Extensao, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(myQuery);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // With no rows the object keeps all its current values and the method returns false;
            // with one or more rows only the first is copied.
            if (myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myQuery.Retorno_DataSet);
            }

            bool Retorno = myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The dataset is disposed only after its values have been copied into the fields and
            // the row count read.
            myQuery.Retorno_DataSet.Dispose();
            myQuery = null;

            return Retorno;
        }

        /// <summary>
        /// Chooses insert or update from ID: blank means a new row. The parent item key is sent
        /// only on insert, so a later change of Cotacao_Online_Item is not written by an update.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure myQuery;

            if (string.IsNullOrWhiteSpace(ID))
            {
                myQuery = new Stored_Procedure("sp_clsCotacao_Online_Itens_Anexos_Salvar_Inserir");
                myQuery.Adicionar_Parametro("@coiax_conit_id ", System.Data.SqlDbType.Int, myCoiax_conit_id, false);
                myQuery.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            }
            else
            {
                myQuery = new Stored_Procedure("sp_clsCotacao_Online_Itens_Anexos_Salvar_Atualizar");
                myQuery.Adicionar_Parametro("@coiax_id", System.Data.SqlDbType.Int, ID, false);
            }

            // Path, name and extension go to both procedures; Contador is never sent and is
            // changed only by loading.
            myQuery.Adicionar_Parametro("@coiax_caminho", System.Data.SqlDbType.VarChar, Caminho, false);
            myQuery.Adicionar_Parametro("@coiax_arquivo", System.Data.SqlDbType.VarChar, Arquivo, false);
            myQuery.Adicionar_Parametro("@coiax_extensao", System.Data.SqlDbType.VarChar, Extensao, false);

            try
            {
                myConexao.Executar_Stored_Procedure(myQuery);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // ID was checked before the call and is still blank here only on the insert path, so
            // only a new row takes its key from the return value and marks the object loaded. If
            // the procedure throws, ID stays blank and a retry inserts again.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = myQuery.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Deletes the row with this ID. The object's fields, ID included, are left unchanged
        /// afterwards.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Itens_Anexos_Excluir");
            myQuery.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(myQuery);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Reads one attachment by primary key and returns whether a row exists; on false the
        /// fields keep their previous values.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Itens_Anexos_Carregar_ID");
            myQuery.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, ID, false);
            
            try
            {
                myConexao.Carregar_Stored_Procedure(myQuery);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myQuery.Retorno_DataSet);
            }

            bool Retorno = myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            myQuery.Retorno_DataSet.Dispose();
            myQuery = null;
            return Retorno;
        }

        /// <summary>
        /// Returns the first table of the procedure's result for every attachment of the held item
        /// key, without touching this object's fields. The dataset is not disposed here because the
        /// returned table belongs to it.
        /// </summary>
        public DataTable Carregar_Itens_Anexos()
        {
            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Itens_Anexo_Carregar_Todos");
            // The key comes only from the Cotacao_Online_Item setter or from _Carregar_Campos; on
            // a fresh object it is an empty string.
            myQuery.Adicionar_Parametro("@coiax_conit_id", System.Data.SqlDbType.Int, myCoiax_conit_id, false);

            try
            {
                myConexao.Executar_Stored_Procedure(myQuery);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
            myConexao.Carregar_Stored_Procedure(myQuery);
            return myQuery.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Método que carrega os campos da classe a partir do dataset informado.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Reads only row 0, so callers must first check that the table has rows; values are
            // taken with ToString, which turns a DBNull column into an empty string.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["coiax_id"].ToString();

            myCoiax_conit_id = dsQry.Tables[0].Rows[0]["coiax_conit_id"].ToString();
            // The cached parent is dropped because the new key may point to a different item; the
            // next getter call loads the matching one.
            myCotacao_Online_Item = null;

            Caminho = dsQry.Tables[0].Rows[0]["coiax_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["coiax_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["coiax_extensao"].ToString();
            Contador = dsQry.Tables[0].Rows[0]["coiax_contador"].ToString();
        }
    }
}
