/*
 * Keeps one file record (path, name, extension, description, notes) that belongs to a
 * clsRequisicao_Compra, and moves it to and from the database through stored procedures on the
 * connection inherited from ClasseBase. Carregar looks the row up by ID and Carregar_Por_Caminho
 * by parent id plus path, name and extension. Both hand the first result row to _Carregar_Campos,
 * which fills the fields and drops the cached parent. Inserir writes a new row and copies the
 * generated key into ID, and Excluir deletes by ID. The parent is held only as its id until
 * Requisicao_Compra is first read, and only then is it loaded.
 */
using System;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsRequisicao_Compra_Anexo : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// Integer id of the parent requisition. int.MinValue means no parent is set, and in that
        /// state the getter skips the load.
        /// </summary>
        private int myRqcan_requ_id = int.MinValue;

        private clsRequisicao_Compra myRequisicao_Compra = null;
        /// <summary>
        /// Lazily built parent. It is loaded once from myRqcan_requ_id, and that id is kept in step
        /// with the object by the setter and by _Carregar_Campos.
        /// </summary>
        public clsRequisicao_Compra Requisicao_Compra
        {
            get
            {
                if (myRequisicao_Compra == null && myRqcan_requ_id != int.MinValue)
                {
                    // An open shared connection is reused as is. Otherwise the parent gets its own
                    // connection from the connection string, and that connection is closed right
                    // after the load.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myRequisicao_Compra = new clsRequisicao_Compra(mySessao, myConexao);
                        myRequisicao_Compra.ID = myRqcan_requ_id;
                        myRequisicao_Compra.Carregar();
                    }
                    else
                    {
                        myRequisicao_Compra = new clsRequisicao_Compra(mySessao, myConexao.String_Conexao);
                        myRequisicao_Compra.ID = myRqcan_requ_id;
                        myRequisicao_Compra.Carregar();
                        myRequisicao_Compra.Conexao.Fechar();
                    }
                }

                return myRequisicao_Compra;
            }
            set
            {
                myRequisicao_Compra = value;

                // Assigning null resets the id to the int.MinValue sentinel, so a later read
                // returns null instead of reloading the old parent.
                if (value != null)
                    myRqcan_requ_id = myRequisicao_Compra.ID;
                else
                    myRqcan_requ_id = int.MinValue;
            }
        }

        /// <summary>
        /// Kept as text but sent to the procedures as an Int parameter. An empty or blank value
        /// blocks Carregar and Excluir.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        #endregion Propriedades

        #region Construtores
        public clsRequisicao_Compra_Anexo(clsSessao objSessao) : base(objSessao) { }
        public clsRequisicao_Compra_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsRequisicao_Compra_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion Construtores

        #region Métodos

        #region Públicos
        /// <summary>
        /// Returns true when the procedure yields at least one row and the fields were filled from
        /// the first one. With no rows it returns false and leaves every field unchanged.
        /// </summary>
        public bool Carregar()
        {
            if(string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_clsRequisicao_Compra_Anexo_Carregar_ID");

            objQry.Adicionar_Parametro("@rqcan_id", System.Data.SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objQry);
            }
            catch (System.Exception meErro)
            {
                throw (Erros.Traduzir_Erro(meErro));
            }

            // Only the first table is read, and only its first row is used even if several match.
            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objQry.Retorno_DataSet);
            }

            bool bRetorno = objQry.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed here because the row values have already been copied into
            // plain fields.
            objQry.Retorno_DataSet.Dispose();
            objQry = null;

            return bRetorno;
        }

        /// <summary>
        /// Needs the parent id and non-blank Arquivo, Extensao and Caminho. The checks run in that
        /// order, so the first missing value is the one reported. The result is true or false with
        /// the same meaning as in Carregar.
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            if (myRqcan_requ_id == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pedido_Compra"));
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

            Stored_Procedure objQry = new Stored_Procedure("sp_clsRequisicao_Compra_Anexo_Carregar_Por_Caminho");

            objQry.Adicionar_Parametro("@rqcan_requ_id", System.Data.SqlDbType.Int, myRqcan_requ_id);
            objQry.Adicionar_Parametro("@rqcan_caminho", System.Data.SqlDbType.VarChar, Caminho);
            objQry.Adicionar_Parametro("@rqcan_arquivo", System.Data.SqlDbType.VarChar, Arquivo);
            objQry.Adicionar_Parametro("@rqcan_extensao", System.Data.SqlDbType.VarChar, Extensao);

            try
            {
                myConexao.Carregar_Stored_Procedure(objQry);
            }
            catch (System.Exception meErro)
            {
                throw (Erros.Traduzir_Erro(meErro));
            }

            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objQry.Retorno_DataSet);
            }

            bool bRetorno = objQry.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objQry.Retorno_DataSet.Dispose();
            objQry = null;

            return bRetorno;
        }

        /// <summary>
        /// Assumes the DataSet's first table has at least one row; both callers check this first.
        /// It sets myCarregado and overwrites every field from that row.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["rqcan_id"].ToString();
            // Convert.ToInt32 rejects DBNull, so a row without a requisition id throws here.
            myRqcan_requ_id = System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["rqcan_requ_id"]);
            // Clearing the cached parent makes the next Requisicao_Compra read load the id that
            // was just read.
            myRequisicao_Compra = null;
            Caminho = dsQry.Tables[0].Rows[0]["rqcan_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["rqcan_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["rqcan_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["rqcan_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["rqcan_observacoes"].ToString();
        }

        private void Salvar()
        {

        }

        /// <summary>
        /// Only Caminho and Arquivo are required. Extensao, Descricao and Observacoes may go in as
        /// empty strings, and the current parent id is sent as stored.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }

            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_clsRequisicao_Compra_Anexo_Inserir");

            // Output slot for the key the procedure generates. It is read back as Retorno_Valor
            // once execution succeeds.
            objQry.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            objQry.Adicionar_Parametro("@rqcan_requ_id", System.Data.SqlDbType.Int, myRqcan_requ_id);
            objQry.Adicionar_Parametro("@rqcan_caminho", System.Data.SqlDbType.VarChar, Caminho);
            objQry.Adicionar_Parametro("@rqcan_arquivo", System.Data.SqlDbType.VarChar, Arquivo);
            objQry.Adicionar_Parametro("@rqcan_extensao", System.Data.SqlDbType.VarChar, Extensao);
            objQry.Adicionar_Parametro("@rqcan_descricao", System.Data.SqlDbType.VarChar, Descricao);
            objQry.Adicionar_Parametro("@rqcan_observacoes", System.Data.SqlDbType.VarChar, Observacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(objQry);
                // ID and myCarregado are set only after a successful call. On failure the
                // translated exception is thrown and the object keeps its empty ID.
                ID = objQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (System.Exception meErro)
            {
                throw (Erros.Traduzir_Erro(meErro));
            }

        }

        /// <summary>
        /// Requires a non-blank ID. After a successful delete the in-memory fields keep their
        /// values.
        /// </summary>
        public void Excluir()
        {
            if(string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_clsRequisicao_Compra_Anexo_Excluir");

            objQry.Adicionar_Parametro("@rqcan_id", System.Data.SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objQry);
            }
            catch (System.Exception meErro)
            {
                throw (Erros.Traduzir_Erro(meErro));
            }
        }
        #endregion Públicos

        #endregion Métodos
    }
}
