/*
 * Maps one product attachment (path, file name, extension, description and notes) to and from the
 * database through stored procedures, using the session and connection held by ClasseBase. A
 * record is found either by its numeric ID (Carregar) or by product key plus path, file and
 * extension (Carregar_Por_Caminho). Both copy the first returned row into the properties through
 * _Carregar_Campos and mark the object loaded. Inserir writes a new row and takes back its ID,
 * which Excluir then needs. The linked product is kept as a key string and only becomes a
 * clsProduto on the first read of Produto, and database errors are rethrown through
 * Erros.Traduzir_Erro.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos {
    public class clsProduto_Anexo : ClasseBase {
        /// <summary>
        /// Loaded on demand. The first read with a non-blank key loads the product, reusing the
        /// shared connection when it is open. Otherwise the product gets its own connection from
        /// the connection string, which is closed after loading. The object is then cached until
        /// the setter or _Carregar_Campos replaces it.
        /// </summary>
        public clsProduto Produto {
            get {
                if (myProduto == null && !myProan_prod_fkey.IsNullOrWhiteSpace()) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myProan_prod_fkey;
                        myProduto.Carregar();
                    } else {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myProan_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            // Keeps the key in step with the object, so Inserir stores the key of whatever product
            // was assigned. Assigning null clears the key to an empty string.
            set {
                myProduto = value;
                if (value != null) myProan_prod_fkey = myProduto.Pkey;
                else myProan_prod_fkey = string.Empty;
            }
        }
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Product key as read from or sent to proan_prod_fkey. Saving and Carregar_Por_Caminho use
        /// this key, while myProduto only caches the loaded object.
        /// </summary>
        private string myProan_prod_fkey = string.Empty;
        private clsProduto myProduto = null;
        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public clsProduto_Anexo(clsSessao objSessao) : base(objSessao) {
        }
        public clsProduto_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) {
        }
        public clsProduto_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) {
        }
        /// <summary>
        /// Requires ID. Returns true when the procedure finds a row and false otherwise, and in the
        /// false case the properties keep their current values. The result DataSet is disposed
        /// before returning.
        /// </summary>
        public bool Carregar() {
            if (string.IsNullOrWhiteSpace(ID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure stpCarregar = new Stored_Procedure("sp_clsProduto_Anexo_Carregar_ID");
            stpCarregar.Adicionar_Parametro("@proan_id", SqlDbType.Int, ID, false);
            try {
                myConexao.Carregar_Stored_Procedure(stpCarregar, ConexaoSqlClient.eTipo_Retorno_SP.reRetorno_DataSet);
            } catch (Exception ex) {
                throw Erros.Traduzir_Erro(ex);
            }
            if (stpCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(stpCarregar.Retorno_DataSet);
            }
            bool retorno = stpCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0;
            stpCarregar.Retorno_DataSet.Dispose();
            stpCarregar = null;
            return retorno;
        }
        /// <summary>
        /// Looks a record up by its natural key instead of ID. All four parts must be non-blank,
        /// and they are checked in this order, so the first missing one is the one reported. A
        /// match also fills ID, so Excluir can follow.
        /// </summary>
        public bool Carregar_Por_Caminho() {
            if (myProan_prod_fkey.IsNullOrWhiteSpace()) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }
            if (string.IsNullOrWhiteSpace(Arquivo)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }
            if (string.IsNullOrWhiteSpace(Extensao)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));
            }
            if (string.IsNullOrWhiteSpace(Caminho)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }
            Stored_Procedure stpCarregar = new Stored_Procedure("sp_clsProduto_Anexo_Carregar_Por_Caminho");
            stpCarregar.Adicionar_Parametro("@proan_prod_fkey", SqlDbType.Char, myProan_prod_fkey, false);
            stpCarregar.Adicionar_Parametro("@proan_caminho", SqlDbType.VarChar, Caminho, false);
            stpCarregar.Adicionar_Parametro("@proan_arquivo", SqlDbType.VarChar, Arquivo, false);
            stpCarregar.Adicionar_Parametro("@proan_extensao", SqlDbType.VarChar, Extensao, false);
            try {
                myConexao.Carregar_Stored_Procedure(stpCarregar, ConexaoSqlClient.eTipo_Retorno_SP.reRetorno_DataSet);
            } catch (Exception ex) {
                throw Erros.Traduzir_Erro(ex);
            }
            if (stpCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(stpCarregar.Retorno_DataSet);
            }
            bool retorno = stpCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0;
            stpCarregar.Retorno_DataSet.Dispose();
            stpCarregar = null;
            return retorno;
        }
        /// <summary>
        /// Reads only the first row of the first table. Clearing myProduto makes Produto reload for
        /// the new key on its next read.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry) {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["proan_id"].ToString();
            myProan_prod_fkey = dsQry.Tables[0].Rows[0]["proan_prod_fkey"].ToString();
            myProduto = null;
            Caminho = dsQry.Tables[0].Rows[0]["proan_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["proan_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["proan_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["proan_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["proan_observacoes"].ToString();
        }
        private void Salvar() {
        }
        public void Inserir() {
            if (string.IsNullOrWhiteSpace(Caminho)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }
            if (string.IsNullOrWhiteSpace(Arquivo)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }
            Stored_Procedure stpInserir = new Stored_Procedure("sp_clsProduto_Anexo_Inserir");
            stpInserir.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            stpInserir.Adicionar_Parametro("@proan_prod_fkey", SqlDbType.Char, myProan_prod_fkey, false);
            stpInserir.Adicionar_Parametro("@proan_caminho", SqlDbType.VarChar, Caminho, false);
            stpInserir.Adicionar_Parametro("@proan_arquivo", SqlDbType.VarChar, Arquivo, false);
            stpInserir.Adicionar_Parametro("@proan_extensao", SqlDbType.VarChar, Extensao, false);
            stpInserir.Adicionar_Parametro("@proan_descricao", SqlDbType.VarChar, Descricao, false);
            stpInserir.Adicionar_Parametro("@proan_observacoes", SqlDbType.VarChar, Observacoes, false);
            try {
                myConexao.Executar_Stored_Procedure(stpInserir);
                ID = stpInserir.Retorno_Valor.ToString();
                myCarregado = true;
            } catch (Exception ex) {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        /// <summary>
        /// Deletes by ID only; the properties and the loaded flag are left as they were.
        /// </summary>
        public void Excluir() {
            if (string.IsNullOrWhiteSpace(ID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure stpExcluir = new Stored_Procedure("sp_clsProduto_Anexo_Excluir");
            stpExcluir.Adicionar_Parametro("@proan_id", SqlDbType.Int, ID, false);
            try {
                myConexao.Executar_Stored_Procedure(stpExcluir);
            } catch (Exception ex) {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
}
