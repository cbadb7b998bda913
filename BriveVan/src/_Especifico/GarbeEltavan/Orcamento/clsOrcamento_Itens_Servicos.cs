/*
 * Holds one service line of a quote, linked to a product and to a quote by string keys, each with
 * a cached object that its getter loads on first read. Salvar inserts when ID is blank and keeps
 * the returned key, otherwise it updates. Carregar fills the fields from the first row returned
 * for ID, and Excluir deletes by ID. Salvar, Carregar and Excluir run on the connection held by
 * ClasseBase and rethrow failures through Erros.Traduzir_Erro.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan._Especifico.GarbeEltavan.Orcamento {
    /// <summary>
    /// One service line of a quote, read and written through the
    /// sp_GarbeEltavan_clsOrcamento_Itens_Servicos stored procedures and keyed by an integer ID the
    /// database assigns on insert.
    /// </summary>
    public class clsOrcamento_Itens_Servicos : BriveVan.Objetos.ClasseBase {
        #region Variaveis
        private string myID = string.Empty;

        private BriveVan.Objetos.clsProduto myProduto = null;
        private string myMfors_Prod_Fkey = string.Empty;

        private clsOrcamento myOrcamento = null;
        private string myMfori_Mforc_ID = string.Empty;

        private string myDescricao = string.Empty;
        private string myObservacao = string.Empty;

        private decimal myQuantidade = 0;
        private decimal myValor_Unitario = 0;
        private decimal myValor_Total = 0;
        #endregion

        #region Propriedade
        public BriveVan.Objetos.clsProduto Produtos {
            get {
                // Lazy load: the product is fetched only when first read and the key is not empty.
                // A key set to null by the setter fails this test, so a null key attempts no
                // load.
                if (myProduto == null && !string.IsNullOrEmpty(myMfors_Prod_Fkey)) {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open) {
                        this.myProduto = new BriveVan.Objetos.clsProduto(this.mySessao, this.myConexao);
                        this.myProduto.Pkey = myMfors_Prod_Fkey;
                        this.myProduto.Carregar();
                    } else {
                        this.myProduto = new BriveVan.Objetos.clsProduto(this.mySessao, this.myConexao.String_Conexao);
                        this.myProduto.Pkey = myMfors_Prod_Fkey;
                        this.myProduto.Carregar();
                        this.myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            set {
                myProduto = value;

                if (myProduto != null) {
                    myMfors_Prod_Fkey = myProduto.Pkey;
                } else {
                    // Clearing the product sets the key to null, not to an empty string. Salvar
                    // then sends a null foreign key, and the getter treats the null key as
                    // empty.
                    myMfors_Prod_Fkey = null;
                }
            }
        }

        /// <summary>
        /// Same lazy load as Produtos, keyed by the quote ID. An open connection is shared;
        /// otherwise the quote object uses its own connection and closes it after loading. The
        /// result of Carregar is not checked, so a key with no row still yields an object carrying
        /// only that ID.
        /// </summary>
        public clsOrcamento Orcamento {
            get {
                if (myOrcamento == null && !string.IsNullOrEmpty(myMfori_Mforc_ID)) {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open) {
                        this.myOrcamento = new clsOrcamento(this.mySessao, this.myConexao);
                        this.myOrcamento.ID = myMfori_Mforc_ID;
                        this.myOrcamento.Carregar();
                    } else {
                        this.myOrcamento = new clsOrcamento(this.mySessao, this.myConexao.String_Conexao);
                        this.myOrcamento.ID = myMfori_Mforc_ID;
                        this.myOrcamento.Carregar();
                        this.myOrcamento.Conexao.Fechar();
                    }
                }

                return myOrcamento;
            }
            set {
                myOrcamento = value;

                if (myOrcamento != null) {
                    myMfori_Mforc_ID = myOrcamento.ID;
                } else {
                    myMfori_Mforc_ID = null;
                }
            }
        }

        public string ID {
            get { return myID; }
            set { myID = value; }
        }

        public string Descricao {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        public string Observacao {
            get { return myObservacao; }
            set { myObservacao = value; }
        }

        public decimal Quantidade {
            get { return myQuantidade; }
            set { myQuantidade = value; }
        }

        public decimal Valor_Unitario {
            get { return myValor_Unitario; }
            set { myValor_Unitario = value; }
        }

        public decimal Valor_Total {
            get { return myValor_Total; }
            set { myValor_Total = value; }
        }
        #endregion

        #region Construtores
        public clsOrcamento_Itens_Servicos(BriveVan.Objetos.clsSessao objSessao)
            : base(objSessao) { }

        public clsOrcamento_Itens_Servicos(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao) { }

        public clsOrcamento_Itens_Servicos(BriveVan.Objetos.clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao) { }
        #endregion

        public void Salvar() {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(myID)) {
                objSP = new Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Itens_Servicos_Salvar_Inserir");

                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // The quote key is sent only on insert, so this method writes no change to the
                // database when Orcamento is reassigned on a line that is already saved.
                objSP.Adicionar_Parametro("@mfors_mforc_id", SqlDbType.Char, myMfori_Mforc_ID, false);
            } else {
                objSP = new Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Itens_Servicos_Salvar_Atualizar");

                objSP.Adicionar_Parametro("@mfors_id", SqlDbType.Int, myID, false);
            }

            // The product key goes as Char on both paths. After Produtos is set to null, it is
            // sent as null.
            objSP.Adicionar_Parametro("@mfors_prod_fkey", SqlDbType.Char, myMfors_Prod_Fkey, false);
            objSP.Adicionar_Parametro("@mfors_descricao", SqlDbType.VarChar, myDescricao, false);
            objSP.Adicionar_Parametro("@mfors_observacao", SqlDbType.VarChar, myObservacao, false);
            objSP.Adicionar_Parametro("@mfors_qtde", SqlDbType.Decimal, myQuantidade, false);
            objSP.Adicionar_Parametro("@mfors_valor_unitario", SqlDbType.Decimal, myValor_Unitario, false);
            objSP.Adicionar_Parametro("@mfors_valor_total", SqlDbType.Decimal, myValor_Total, false);

            // A failed call leaves ID unchanged, so a retry takes the same insert or update path.
            try {
                myConexao.Executar_Stored_Procedure(objSP);
            } catch (Exception erro) {
                throw Erros.Traduzir_Erro(erro);
            }

            // Only an insert leaves ID blank at this point. With the procedure returning 7, ID
            // becomes "7" and myCarregado is set, so the next Salvar updates row 7.
            if (string.IsNullOrWhiteSpace(myID)) {
                myID = objSP.Retorno_Valor.ToString();

                myCarregado = true;
            }
        }

        /// <summary>
        /// Throws the translated CampoNaoPreenchido_Exception for "ID" when ID is blank, before any
        /// call. The fields, ID included, stay as they are after the delete.
        /// </summary>
        public void Excluir() {
            if (string.IsNullOrWhiteSpace(myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Itens_Servicos_Excluir");
            objSP.Adicionar_Parametro("@mfors_id", SqlDbType.Int, myID, false);

            try {
                myConexao.Executar_Stored_Procedure(objSP);
            } catch (Exception erro) {
                throw Erros.Traduzir_Erro(erro);
            }
        }

        /// <summary>
        /// Needs a non-blank ID, which is passed as Char to the load procedure. Returns whether the
        /// first table has a row; with none, the fields keep their values. The DataSet is disposed
        /// either way.
        /// </summary>
        public bool Carregar() {
            if (string.IsNullOrWhiteSpace(this.myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Itens_Servicos_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID, false);

            bool rValor;

            try {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.iDataSet);
            } catch (System.Exception erro) {
                throw Erros.Traduzir_Erro(erro);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            rValor = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return rValor;
        }

        /// <summary>
        /// Fills the fields from row 0 and clears both cached objects so the getters reload from
        /// the keys just read. A database null in a text column becomes an empty string, and an
        /// empty product key then makes the Produtos getter return null.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry) {
            this.myID = dsQry.Tables[0].Rows[0]["mfors_id"].ToString();

            myProduto = null;
            this.myMfors_Prod_Fkey = dsQry.Tables[0].Rows[0]["mfors_prod_fkey"].ToString();

            myOrcamento = null;
            this.myMfori_Mforc_ID = dsQry.Tables[0].Rows[0]["mfors_mforc_id"].ToString();

            this.myDescricao = dsQry.Tables[0].Rows[0]["mfors_descricao"].ToString();
            this.myObservacao = dsQry.Tables[0].Rows[0]["mfors_observacao"].ToString();
            
            // The three decimal columns are converted from the column value itself, so a database
            // null throws InvalidCastException. The last two go through the property setters,
            // which only assign the fields.
            this.myQuantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfors_qtde"]);
            this.Valor_Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfors_valor_unitario"]);
            this.Valor_Total = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfors_valor_total"]);

            myCarregado = true;
        }
    }
}
