/*
 * Represents a file attached to a purchase requisition: path, file name and extension, plus a
 * description and notes. It moves this data to and from the database through stored procedures.
 * The parent requisition is held as an int key, with int.MinValue meaning none, and as a cached
 * object loaded on first access. An attachment can be found by its own ID through Carregar, or by
 * parent key, path, file name and extension through Carregar_Por_Caminho; both copy the first row
 * found into the fields via _Carregar_Campos. Inserir stores a new row and takes the generated key
 * as ID, and Excluir deletes by ID.
 */
using System;
using EVRANO;
using EVRANO.ConexaoSqlClient;
using CALTARIX.Sistema.Lib;
using System.Data;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;
using CALTARIX.UI;
using CALTARIX.BancoDeDados;

namespace BriveVan.Objetos
{
    public  class clsRequisicao_Compra_Anexo : ClasseBase
    {
        public clsRequisicao_Compra Requisicao_Compra
        {
            get
            {
                // Loads only when no object is cached and the key is not the int.MinValue
                // sentinel. It reuses an open shared connection; otherwise it builds its own
                // connection from the connection string and closes it after loading.
                if (myRequisicao_Compra == null && myRqcan_requ_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                    };
                };

                return myRequisicao_Compra;
            }
            set
            {
                // The key follows the assigned object's ID; null resets it to int.MinValue.
                myRequisicao_Compra = value;

                if (value != null)
                    myRqcan_requ_id = myRequisicao_Compra.ID;
                else
                    myRqcan_requ_id = int.MinValue;
            }
        }
        /// <summary>
        /// Kept as text but sent as an Int parameter by Carregar and Excluir, so it must hold an
        /// integer value.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        private int myRqcan_requ_id = int.MinValue;
        private clsRequisicao_Compra myRequisicao_Compra = null;
        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;

        #region Construtores
        public clsRequisicao_Compra_Anexo(clsSessao objSessao) : base(objSessao) { }
        public clsRequisicao_Compra_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsRequisicao_Compra_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        /// <summary>
        /// Returns true if a row matched. When none did, the fields stay as they were.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure oCmd = new Stored_Procedure("sp_clsRequisicao_Compra_Anexo_Carregar_ID");
            oCmd.Adicionar_Parametro("@rqcan_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(oCmd, ConexaoSqlClient.eTipo_Retorno_SP.Dados);
            }
            catch (Exception oErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(oErro);
            };

            if (oCmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oCmd.Retorno_DataSet);
            };

            bool fRetorno = (oCmd.Retorno_DataSet.Tables[0].Rows.Count > 0);
            oCmd.Retorno_DataSet.Dispose();
            oCmd = null;

            return fRetorno;
        }
        /// <summary>
        /// All four lookup values must be set, and the order of the checks decides which missing
        /// field is reported first. On a match every field, ID included, is overwritten with the
        /// stored row, so this can find the key of an attachment already recorded for the same
        /// file.
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            if(myRqcan_requ_id == int.MinValue)

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pedido_Compra"));



            if(string.IsNullOrWhiteSpace(Arquivo))

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));



            if(string.IsNullOrWhiteSpace(Extensao))

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));



            if(string.IsNullOrWhiteSpace(Caminho))

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));



            Stored_Procedure oCmd = new Stored_Procedure("sp_clsRequisicao_Compra_Anexo_Carregar_Por_Caminho");

            oCmd.Adicionar_Parametro("@rqcan_requ_id", SqlDbType.Int, myRqcan_requ_id, false);

            oCmd.Adicionar_Parametro("@rqcan_caminho", SqlDbType.VarChar, Caminho, false);

            oCmd.Adicionar_Parametro("@rqcan_arquivo", SqlDbType.VarChar, Arquivo, false);

            oCmd.Adicionar_Parametro("@rqcan_extensao", SqlDbType.VarChar, Extensao, false);



            try

            {

                myConexao.Carregar_Stored_Procedure(oCmd, ConexaoSqlClient.eTipo_Retorno_SP.Dados);

            }

            catch(Exception oErro)

            {

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(oErro);

            };



            if(oCmd.Retorno_DataSet.Tables[0].Rows.Count > 0)

            {

                _Carregar_Campos(oCmd.Retorno_DataSet);

            };



            // The row count is read before the DataSet is disposed below.
            bool fRetorno = (oCmd.Retorno_DataSet.Tables[0].Rows.Count > 0);

            oCmd.Retorno_DataSet.Dispose();

            oCmd = null;



            return fRetorno;

        }
        /// <summary>
        /// rqcan_requ_id goes through Convert.ToInt32, which throws on DBNull, so rows must carry a
        /// requisition key. The cached requisition is cleared so its getter reloads for the new
        /// key, and NULL text columns become empty strings.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["rqcan_id"].ToString();
            myRqcan_requ_id = System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["rqcan_requ_id"]);
            myRequisicao_Compra = null;
            Caminho = dsQry.Tables[0].Rows[0]["rqcan_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["rqcan_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["rqcan_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["rqcan_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["rqcan_observacoes"].ToString();
        }
        private void Salvar() { }
        public void Inserir()
        {
            if(string.IsNullOrWhiteSpace(Caminho))

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));



            if(string.IsNullOrWhiteSpace(Arquivo))

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));


            Stored_Procedure oCmd = new Stored_Procedure("sp_clsRequisicao_Compra_Anexo_Inserir");
            oCmd.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            oCmd.Adicionar_Parametro("@rqcan_requ_id", SqlDbType.Int, myRqcan_requ_id, false);
            oCmd.Adicionar_Parametro("@rqcan_caminho", SqlDbType.VarChar, Caminho, false);
            oCmd.Adicionar_Parametro("@rqcan_arquivo", SqlDbType.VarChar, Arquivo, false);
            oCmd.Adicionar_Parametro("@rqcan_extensao", SqlDbType.VarChar, Extensao, false);
            oCmd.Adicionar_Parametro("@rqcan_descricao", SqlDbType.VarChar, Descricao, false);
            oCmd.Adicionar_Parametro("@rqcan_observacoes", SqlDbType.VarChar, Observacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oCmd);

                ID = oCmd.Retorno_Valor.ToString();

                myCarregado = true;
            }
            catch(Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            };
        }
        /// <summary>
        /// Deletes the row by ID, and the object's fields and loaded state are left unchanged
        /// afterwards.
        /// </summary>
        public void Excluir()
        {
            if(string.IsNullOrWhiteSpace(ID))

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));



            Stored_Procedure oCmd = new Stored_Procedure("sp_clsRequisicao_Compra_Anexo_Excluir");



            oCmd.Adicionar_Parametro("@rqcan_id", SqlDbType.Int, ID, false);



            try

            {

                myConexao.Executar_Stored_Procedure(oCmd);

            }

            catch(Exception ex)

            {

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);

            };
        }
        #endregion
    }
}
