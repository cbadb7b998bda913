/*
 * Holds one material line of a quote and moves it to and from the database through
 * sp_GarbeEltavan_clsOrcamento_Itens_Materiais stored procedures run on the connection held by
 * ClasseBase. The line refers to a quote, a material price entry and a property type. For each one
 * it keeps a string key, which Salvar sends, and a cached object that the matching getter loads
 * from that key on first read. Salvar inserts when ID is blank and keeps the returned key,
 * otherwise it updates. Carregar needs an ID, fills the fields from the first row found and clears
 * the cached objects; Excluir deletes by ID.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Data;
using BriveVan.Objetos;

namespace BriveVan._Especifico.GarbeEltavan.Orcamento {
    public class clsOrcamento_Itens_Materiais : BriveVan.Objetos.ClasseBase {
        #region Variaveis
        private string myID = string.Empty;

        private string myDescricao = string.Empty;

        /// <summary>
        /// Each related object below is paired with its key. The key is the value saved and loaded,
        /// and the object field is a cache that stays null until its getter runs with a non-empty
        /// key or a caller assigns an object.
        /// </summary>
        private clsOrcamento myOrcamento = null;
        private string myMfori_Mforc_ID = string.Empty;

        private clsProd_Tipos_Materiais_Precos myTipos_Materiais_Precos = null;
        private string myMfori_Mfpmp_ID = string.Empty;

        private clsProd_Tipos_Propriedades myTipos_Tipos_Propriedades = null;
        private string myMfori_Mfptp_ID = string.Empty;

        private string myObservacao = string.Empty;

        private decimal myQuantidade = 0;
        private decimal myLargura = 0;
        private decimal myComprimento = 0;
        private decimal myBarras = 0;
        private decimal myBarras_Calculo = 0;
        private decimal myPeso = 0;
        private decimal myValor_Unitario = 0;
        private decimal myValor_Total = 0;
        private string myComposicao = string.Empty;
        #endregion

        #region Propriedade
        /// <summary>
        /// Lazy load: with nothing cached and a non-empty key, a new quote object is created with
        /// this object's session, given the key as ID and loaded, and later reads return the cached
        /// object. The result of Carregar is not checked, so a key with no matching row still
        /// yields an object holding only that ID. With nothing cached and an empty or null key, the
        /// getter returns null.
        /// </summary>
        public clsOrcamento Orcamento {
            get {
                if (myOrcamento == null && !string.IsNullOrEmpty(myMfori_Mforc_ID)) {
                    // An open connection is shared with the quote object so the load runs on it;
                    // otherwise the quote object gets its own connection from the connection
                    // string.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open) {
                        this.myOrcamento = new clsOrcamento(this.mySessao, this.myConexao);
                        this.myOrcamento.ID = myMfori_Mforc_ID;
                        this.myOrcamento.Carregar();
                    } else {
                        this.myOrcamento = new clsOrcamento(this.mySessao, this.myConexao.String_Conexao);
                        this.myOrcamento.ID = myMfori_Mforc_ID;
                        this.myOrcamento.Carregar();
                        // Only the quote object's own connection is closed here; the shared branch
                        // above closes nothing, since that connection belongs to this object.
                        this.myOrcamento.Conexao.Fechar();
                    }
                }

                return myOrcamento;
            }
            // Keeps the key in step with the object. Assigning a quote copies its ID, and
            // assigning null sets the key to null rather than empty, which Salvar then sends as
            // the foreign key and the getter treats as no key.
            set {
                myOrcamento = value;

                if (myOrcamento != null) {
                    myMfori_Mforc_ID = myOrcamento.ID;
                } else {
                    myMfori_Mforc_ID = null;
                }
            }
        }

        /// <summary>
        /// Same lazy load and key rule as Orcamento, keyed by myMfori_Mfpmp_ID.
        /// </summary>
        public clsProd_Tipos_Materiais_Precos Tipos_Materiais_Precos {
            get {
                if (myTipos_Materiais_Precos == null && !string.IsNullOrEmpty(myMfori_Mfpmp_ID)) {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open) {
                        this.myTipos_Materiais_Precos = new clsProd_Tipos_Materiais_Precos(this.mySessao, this.myConexao);
                        this.myTipos_Materiais_Precos.ID = myMfori_Mfpmp_ID;
                        this.myTipos_Materiais_Precos.Carregar();
                    } else {
                        this.myTipos_Materiais_Precos = new clsProd_Tipos_Materiais_Precos(this.mySessao, this.myConexao.String_Conexao);
                        this.myTipos_Materiais_Precos.ID = myMfori_Mfpmp_ID;
                        this.myTipos_Materiais_Precos.Carregar();
                        this.myTipos_Materiais_Precos.Conexao.Fechar();
                    }
                }

                return myTipos_Materiais_Precos;
            }
            set {
                myTipos_Materiais_Precos = value;

                if (myTipos_Materiais_Precos != null) {
                    myMfori_Mfpmp_ID = myTipos_Materiais_Precos.ID;
                } else {
                    myMfori_Mfpmp_ID = null;
                }
            }
        }

        /// <summary>
        /// Same lazy load and key rule as Orcamento, keyed by myMfori_Mfptp_ID.
        /// </summary>
        public clsProd_Tipos_Propriedades Tipos_Tipos_Propriedades {
            get {
                if (myTipos_Tipos_Propriedades == null && !string.IsNullOrEmpty(myMfori_Mfptp_ID)) {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open) {
                        this.myTipos_Tipos_Propriedades = new clsProd_Tipos_Propriedades(this.mySessao, this.myConexao);
                        this.myTipos_Tipos_Propriedades.ID = myMfori_Mfptp_ID;
                        this.myTipos_Tipos_Propriedades.Carregar();
                    } else {
                        this.myTipos_Tipos_Propriedades = new clsProd_Tipos_Propriedades(this.mySessao, this.myConexao.String_Conexao);
                        this.myTipos_Tipos_Propriedades.ID = myMfori_Mfptp_ID;
                        this.myTipos_Tipos_Propriedades.Carregar();
                        this.myTipos_Tipos_Propriedades.Conexao.Fechar();
                    }
                }

                return myTipos_Tipos_Propriedades;
            }
            set {
                myTipos_Tipos_Propriedades = value;

                if (myTipos_Tipos_Propriedades != null) {
                    myMfori_Mfptp_ID = myTipos_Tipos_Propriedades.ID;
                } else {
                    myMfori_Mfptp_ID = null;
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

        public decimal Largura {
            get { return myLargura; }
            set { myLargura = value; }
        }

        public decimal Comprimento {
            get { return myComprimento; }
            set { myComprimento = value; }
        }

        public decimal Barras {
            get { return myBarras; }
            set { myBarras = value; }
        }

        public decimal Barras_Calculo {
            get { return myBarras_Calculo; }
            set { myBarras_Calculo = value; }
        }

        public decimal Peso {
            get { return myPeso; }
            set { myPeso = value; }
        }

        public decimal Valor_Unitario {
            get { return myValor_Unitario; }
            set { myValor_Unitario = value; }
        }

        public decimal Valor_Total {
            get { return myValor_Total; }
            set { myValor_Total = value; }
        }

        public string Composicao {
            get { return myComposicao; }
            set { myComposicao = value; }
        }

        #endregion

        #region Construtores
        public clsOrcamento_Itens_Materiais(BriveVan.Objetos.clsSessao objSessao)
            : base(objSessao) { }

        public clsOrcamento_Itens_Materiais(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao) { }

        public clsOrcamento_Itens_Materiais(BriveVan.Objetos.clsSessao objSessao, ConexaoSqlClient objConexao )
            : base(objSessao, objConexao) { }
        #endregion

        public void Salvar() {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(myID)) {
                objSP = new Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Itens_Materiais_Salvar_Inserir");
                
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            } else {
                objSP = new Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Itens_Materiais_Salvar_Atualizar");

                objSP.Adicionar_Parametro("@mfori_id", SqlDbType.Int, myID, false);
            }

            // The three keys are sent on both paths, so a related object reassigned through its
            // setter is written on the next save, and a key cleared by a setter goes out as null.
            objSP.Adicionar_Parametro("@mfori_mforc_id", SqlDbType.VarChar, myMfori_Mforc_ID, false);
            objSP.Adicionar_Parametro("@mfori_mfpmp_id", SqlDbType.VarChar, myMfori_Mfpmp_ID, false);
            objSP.Adicionar_Parametro("@mfori_mfptp_id", SqlDbType.VarChar, myMfori_Mfptp_ID, false);
            objSP.Adicionar_Parametro("@mfori_descricao", SqlDbType.VarChar, myDescricao, false);
            objSP.Adicionar_Parametro("@mfori_observacao", SqlDbType.VarChar, myObservacao, false);
            objSP.Adicionar_Parametro("@mfori_qtde", SqlDbType.Decimal, myQuantidade, false);
            objSP.Adicionar_Parametro("@mfori_largura", SqlDbType.Decimal, myLargura, false);
            objSP.Adicionar_Parametro("@mfori_comprimento", SqlDbType.Decimal, myComprimento, false);
            objSP.Adicionar_Parametro("@mfori_barras", SqlDbType.Decimal, myBarras, false);
            objSP.Adicionar_Parametro("@mfori_barras_calculo", SqlDbType.Decimal, myBarras_Calculo, false);
            objSP.Adicionar_Parametro("@mfori_peso", SqlDbType.Decimal, myPeso, false);
            objSP.Adicionar_Parametro("@mfori_valor_unitario", SqlDbType.Decimal, myValor_Unitario, false);
            objSP.Adicionar_Parametro("@mfori_valor_total", SqlDbType.Decimal, myValor_Total, false);
            objSP.Adicionar_Parametro("@mfori_composicao", SqlDbType.VarChar, myComposicao, false);

            // On failure the exception returned by Erros.Traduzir_Erro is thrown and ID stays
            // unchanged, so a retry takes the same path.
            try {
                myConexao.Executar_Stored_Procedure(objSP);
            } catch (Exception erro) {
                throw Erros.Traduzir_Erro(erro);
            }

            // ID is still blank here only on the insert path. For example, an empty ID with the
            // procedure returning 42 leaves ID as "42" and sets myCarregado, so a later Salvar
            // updates that row.
            if (string.IsNullOrWhiteSpace(myID)) {
                myID = objSP.Retorno_Valor.ToString();

                myCarregado = true;
            }
        }

        /// <summary>
        /// Without an ID, throws the translated CampoNaoPreenchido_Exception for "ID" before any
        /// database call. Returns true when the first table has a row; on false the fields keep
        /// their current values.
        /// </summary>
        public bool Carregar() {
            if (string.IsNullOrWhiteSpace(this.myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Itens_Materiais_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID, false);

            bool rValor;

            try {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.iDataSet);
            } catch (System.Exception erro) {
                throw Erros.Traduzir_Erro(erro);
            }

            // Only the first row is read, even if the procedure returns several.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            rValor = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return rValor;
        }

        /// <summary>
        /// Copies row 0 of the first table into the fields. A database null in a text column
        /// becomes an empty string. Every decimal except quantity is parsed from its text, so a
        /// null there throws FormatException.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry) {
            myID = dsQry.Tables[0].Rows[0]["mfori_id"].ToString();

            // Each cached object is cleared before the keys are replaced, so the next getter read
            // loads from the keys in this row instead of returning an object for the old key.
            myOrcamento = null;
            myMfori_Mforc_ID = dsQry.Tables[0].Rows[0]["mfori_mforc_id"].ToString();

            // Both remaining caches and both of their keys are reset within these four lines, so
            // the way they are paired does not change the result.
            myTipos_Materiais_Precos = null;
            myMfori_Mfptp_ID = dsQry.Tables[0].Rows[0]["mfori_mfptp_id"].ToString();

            myTipos_Tipos_Propriedades = null;
            myMfori_Mfpmp_ID = dsQry.Tables[0].Rows[0]["mfori_mfpmp_id"].ToString();

            myDescricao = dsQry.Tables[0].Rows[0]["mfori_descricao"].ToString();
            myObservacao = dsQry.Tables[0].Rows[0]["mfori_observacao"].ToString();
            // Quantity is converted from the column value itself rather than from its text, so a
            // database null here throws InvalidCastException.
            myQuantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfori_qtde"]);
            myLargura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfori_largura"].ToString());
            myComprimento = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfori_comprimento"].ToString());
            myBarras = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfori_barras"].ToString());
            myBarras_Calculo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfori_barras_calculo"].ToString());
            myPeso = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfori_peso"].ToString());
            myValor_Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfori_valor_unitario"].ToString());
            myValor_Total = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mfori_valor_total"].ToString());
            myComposicao = dsQry.Tables[0].Rows[0]["mfori_composicao"].ToString();

            myCarregado = true;
        }

        /// <summary>
        /// Requires an ID, like Carregar, and deletes the row with ID sent as an Int parameter. The
        /// fields, ID included, are left as they were, so a later Salvar on this object takes the
        /// update path.
        /// </summary>
        public void Excluir() {
            if (string.IsNullOrWhiteSpace(myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Itens_Materiais_Excluir");
            objSP.Adicionar_Parametro("@mfori_id", SqlDbType.Int, myID, false);

            try {
                myConexao.Executar_Stored_Procedure(objSP);
            } catch (Exception erro) {
                throw Erros.Traduzir_Erro(erro);
            }
        }
    }
}
