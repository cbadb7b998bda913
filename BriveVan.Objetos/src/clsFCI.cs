/*
 * Holds one FCI record tied to a product, a branch, a unit and a submission, and moves it between
 * this object and the database through stored procedures on the inherited connection. Related
 * objects are kept as key strings and loaded lazily on first read; Carregar and
 * Carregar_Por_Produto refill the keys and clear the cached objects so the next read loads the new
 * targets. Salvar inserts or updates the record and, when the product has a technical sheet, walks
 * its component tree recursively to store imported components before reloading Conteudo. The
 * static helpers drive the batch path: pending contents are calculated first, then each pending
 * record gets Valor_Saida_Interestadual searched over past periods and is calculated, and
 * Gerar_Arquivo builds the output file from records pending submission.
 */
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsFCI : ClasseBase
    {

        /// <summary>
        /// Each of these key strings holds the database key of a related object, and the matching
        /// object field stays null until its property getter loads it; an empty key makes the
        /// getter return null without querying.
        /// </summary>
        private string myFci__prod_fkey = string.Empty;
        private clsProduto myProduto = null;
        private string myFci__unidade = string.Empty;
        private clsUnidade_Medida myUnidade_Medida = null;
        private string myFci__fcie_fkey = string.Empty;
        private clsFCI_Envio myEnvio = null;
        private clsCST_ICMS_Origem myOrigem_Calculada = null;
        /// <summary>
        /// Starts as an empty list and is only ever replaced by a new list in _Carregar_Conteudo,
        /// so Conteudo is not null even before any load.
        /// </summary>
        private System.Collections.Generic.List<clsFCI_Conteudo> myConteudo = new System.Collections.Generic.List<clsFCI_Conteudo>();

        public string ID { get; set; } = string.Empty;
        public DateTime Data_Apuracao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// These four snapshot values are filled only from the stored row in _Carregar_Campos;
        /// Salvar reads the same data from the Produto object instead, so changing them here is not
        /// possible and would not be saved.
        /// </summary>
        public string Codigo_Produto { get; private set; } = string.Empty;
        public string Descricao_Produto { get; private set; } = string.Empty;
        public string NCM { get; private set; } = string.Empty;
        public string Codigo_GTIN { get; private set; } = string.Empty;
        /// <summary>
        /// Returns the field itself, so a caller that keeps this reference still holds the old list
        /// after _Carregar_Conteudo swaps in a new one.
        /// </summary>
        public System.Collections.Generic.List<clsFCI_Conteudo> Conteudo { get { return myConteudo; } }
        public clsUnidade_Medida Unidade_Medida
        {
            get
            {
                // Loads only on the first read: with the shared connection open it reuses it,
                // otherwise the new object gets its own connection from the connection string,
                // which is closed right after Carregar so no extra connection stays open. Later
                // reads return the cached object until _Carregar_Campos or the setter replaces it.
                if (myUnidade_Medida == null && myFci__unidade != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myUnidade_Medida = new clsUnidade_Medida(mySessao, myConexao);
                        myUnidade_Medida.ID = myFci__unidade;
                        myUnidade_Medida.Carregar();
                    }
                    else
                    {
                        myUnidade_Medida = new clsUnidade_Medida(mySessao, myConexao.String_Conexao);
                        myUnidade_Medida.ID = myFci__unidade;
                        myUnidade_Medida.Carregar();

                        myUnidade_Medida.Conexao.Fechar();
                    }
                }

                return myUnidade_Medida;
            }
            set
            {
                myUnidade_Medida = value;

                // Assigning null also clears the key, so the getter will not reload the previous
                // unit on the next read.
                if (value != null)
                    myFci__unidade = myUnidade_Medida.ID;
                else
                    myFci__unidade = string.Empty;
            }
        }
        public decimal Valor_Saida_Interestadual { get; set; } = 0;
        public decimal Valor_Parcela_Importada { get; set; } = 0;
        public decimal Conteudo_Importacao_Real { get; set; } = 0;
        public decimal Conteudo_Importacao_NF { get; set; } = 0;
        public clsProduto Produto
        {
            get
            {
                // Same lazy pattern as Unidade_Medida, keyed by the product Pkey instead of an ID.
                if (myProduto == null && myFci__prod_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myFci__prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myFci__prod_fkey;
                        myProduto.Carregar();

                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            set
            {
                myProduto = value;
                // Reads value.Pkey directly, so the value assigned here must not be null.
                myFci__prod_fkey = myProduto.Pkey;
            }
        }
        public clsFCI_Envio Envio
        {
            get
            {
                // Same lazy pattern, keyed by the submission ID; _Carregar_Campos resets it when a
                // record is loaded.
                if (myEnvio == null && myFci__fcie_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myEnvio = new clsFCI_Envio(mySessao, myConexao);
                        myEnvio.ID = myFci__fcie_fkey;
                        myEnvio.Carregar();
                    }
                    else
                    {
                        myEnvio = new clsFCI_Envio(mySessao, myConexao.String_Conexao);
                        myEnvio.ID = myFci__fcie_fkey;
                        myEnvio.Carregar();

                        myEnvio.Conexao.Fechar();
                    }
                }

                return myEnvio;
            }
            set
            {
                myEnvio = value;

                if (value != null)
                    myFci__fcie_fkey = myEnvio.ID;
                else
                    myFci__fcie_fkey = string.Empty;
            }
        }
        public clsCST_ICMS_Origem CST_ICMS_Origem_Calculada
        {
            get
            {
                // The code depends only on Conteudo_Importacao_Real: 40 or less gives "5", above
                // 70 gives "8", anything between gives "3". For example 40 gives "5", 55.5 and
                // exactly 70 give "3", and 70.01 gives "8".
                string c = string.Empty;

                if (Conteudo_Importacao_Real <= 40)
                {
                    c = "5";
                }
                else if (Conteudo_Importacao_Real > 70)
                {
                    c = "8";
                }
                else
                {
                    //Conteudo real superior a 40 e inferior até 70 incluido sempre retorna : 3
                    c = "3";
                }

                // The loaded origin is cached on first read and kept while the computed code stays
                // the same; a change of Conteudo_Importacao_Real that moves the code loads it again.
                if (myOrigem_Calculada == null || myOrigem_Calculada.ID != c)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        //pega pela conexão
                        myOrigem_Calculada = new clsCST_ICMS_Origem(mySessao, myConexao);
                        myOrigem_Calculada.ID = c;
                        myOrigem_Calculada.Carregar();
                    }
                    else
                    {
                        //pega por uma nova conexão
                        myOrigem_Calculada = new clsCST_ICMS_Origem(mySessao, myConexao.String_Conexao);
                        myOrigem_Calculada.ID = c;
                        myOrigem_Calculada.Carregar();

                        myOrigem_Calculada.Conexao.Fechar();
                    }
                }

                return myOrigem_Calculada;
            }
        }
        private string myFci__filial = string.Empty;
        private clsFilial myFilial = null;
        public clsFilial Filial
        {
            get
            {
                // Same lazy pattern for the branch; Salvar reads the field behind it, not this
                // getter.
                if (myFilial == null && myFci__filial != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myFci__filial;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myFci__filial;
                        myFilial.Carregar();

                        myFilial.Conexao.Fechar();
                    }
                }

                return myFilial;
            }
            set
            {
                myFilial = value;

                if (value != null)
                    myFci__filial = myFilial.ID;
                else
                    myFci__filial = string.Empty;
            }
        }
        public string Numero_Controle_FCI { get; set; } = string.Empty;


        /// <summary>
        /// The three constructors hand ClasseBase the session plus nothing, a connection string or
        /// an existing connection; the lazy getters use the last two forms depending on whether the
        /// shared connection is open.
        /// </summary>
        public clsFCI(clsSessao objSessao) : base(objSessao) { }
        public clsFCI(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsFCI(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Salvar()
        {

            CALTARIX.Stored_Procedure objSP;

            // A blank ID means a new record: the insert procedure also receives the branch and
            // product snapshot, while the update procedure only identifies the row by @fci__pkey;
            // both then get the four decimal values below. Data_Apuracao and Numero_Controle_FCI
            // are sent by neither path.
            if (ID.Trim() == string.Empty)
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsFCI_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                // Reads the fields myFilial and myProduto directly, not the lazy properties, so on
                // a new record Filial and Produto must have been assigned through their setters
                // before Salvar is called.
                objSP.Adicionar_Parametro("@fci__filial", System.Data.SqlDbType.VarChar, myFilial.ID);
                objSP.Adicionar_Parametro("@fci__prod_fkey", System.Data.SqlDbType.VarChar, myProduto.Pkey);
                objSP.Adicionar_Parametro("@fci__prod_bar__code", System.Data.SqlDbType.VarChar, myProduto.Codigo);
                objSP.Adicionar_Parametro("@fci__prod_desc", System.Data.SqlDbType.VarChar, myProduto.Descricao);
                // The NCM is stored as digits only, and the unit comes from the product's own
                // Unidade_Medida, not from this record's Unidade_Medida.
                objSP.Adicionar_Parametro("@fci__prod_ncm", System.Data.SqlDbType.VarChar, CALTARIX.Funcoes.Texto.Pegar_Numeros(myProduto.NCM));
                objSP.Adicionar_Parametro("@fci__prod_gtin", System.Data.SqlDbType.VarChar, myProduto.Codigo_GTIN);
                objSP.Adicionar_Parametro("@fci__unidade", System.Data.SqlDbType.VarChar, myProduto.Unidade_Medida.ID);
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsFCI_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@fci__pkey", System.Data.SqlDbType.Int, ID);
            }

            objSP.Adicionar_Parametro("@fci__valor_saida_interestadual", System.Data.SqlDbType.Decimal, Valor_Saida_Interestadual);
            objSP.Adicionar_Parametro("@fci__valor_parcela_importada", System.Data.SqlDbType.Decimal, Valor_Parcela_Importada);
            objSP.Adicionar_Parametro("@fci__conteudo_importacao_real", System.Data.SqlDbType.Decimal, Conteudo_Importacao_Real);
            objSP.Adicionar_Parametro("@fci__conteudo_importacao_nf", System.Data.SqlDbType.Decimal, Conteudo_Importacao_NF);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);

                // ID is still blank here only on the insert path, so the return parameter @chave
                // becomes the new key and the object counts as loaded; the update path keeps the
                // ID it had.
                if (ID.Trim() == string.Empty)
                {
                    ID = objSP.Retorno_Valor.ToString();
                    myCarregado = true;
                }

                // Uses the field, so the component walk runs only when a product object was
                // assigned or read through Produto in this instance; right after Carregar the
                // field is null and no walk happens.
                if (myProduto != null)
                {
                    if (myProduto.Ficha_Tecnica != null)
                    {
                        objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFCI_Salvar_Pegar_Filhos");
                        // Ficha_Tecnica.ID must parse as a Guid, otherwise Guid.Parse throws and
                        // the error leaves through Traduzir_Erro. Each direct child row starts the
                        // walk with its own prmi_qty as the multiplier.
                        objSP.Adicionar_Parametro("@Prmo_Pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(myProduto.Ficha_Tecnica.ID));
                        myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                        foreach (DataRow linha in objSP.Retorno_DataSet.Tables[0].Rows)
                        {
                            _Procurar_Componentes_Importados(linha["prmi_prod_fkey"].ToString(), Convert.ToDecimal(linha["prmi_qty"]), linha["prmi_offline_prmo_fkey"].ToString());
                        }

                        // Reloading after the walk makes Conteudo include the content rows the
                        // walk has just saved.
                        _Carregar_Conteudo();
                    }
                }

            }
            catch (Exception ex)
            {
                // Every failure inside the try, including from the component walk and the reload,
                // is rethrown as the exception Traduzir_Erro builds.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        public void Excluir()
        {
            // Requires a saved ID; the object keeps all its values after the delete, including the
            // now stale ID.
            if (ID.Trim() == string.Empty)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsFCI_Excluir_ID");
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (System.Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        public bool Carregar()
        {
            // Returns false when no row matches and leaves every field unchanged in that case; on
            // a match it fills the fields from the first row and reloads Conteudo with further
            // procedure calls.
            if (ID.Trim() == string.Empty)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsFCI_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
                _Carregar_Conteudo();
            }


            bool bCarregado = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The row count has already been taken into bCarregado on the line above, which is why
            // the DataSet can be disposed before returning.
            objSP.Retorno_DataSet.Dispose();
            return bCarregado;

        }
        public bool Carregar_Por_Produto()
        {
            // Keyed by the product key, which comes from the Produto setter or an earlier load; if
            // the procedure returns several rows only the first is used, and the ID read from it
            // then keys the Conteudo reload.
            if (myFci__prod_fkey.Trim() == string.Empty)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Produto"));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsFCI_Carregar_Por_Produto");
            objSP.Adicionar_Parametro("@fci__prod_fkey", System.Data.SqlDbType.Char, myFci__prod_fkey);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
                _Carregar_Conteudo();
            }

            bool bCarregado = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            return bCarregado;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // Reads only Rows[0] of the first table. Each related key is stored with its cached
            // object set to null so the lazy getters load the new target instead of returning an
            // object from a previously loaded record.
            ID = dsQry.Tables[0].Rows[0]["fci__pkey"].ToString();

            #region [FILIAL]
            myFilial = null;
            myFci__filial = dsQry.Tables[0].Rows[0]["fci__filial"].ToString();
            #endregion

            // A direct cast, so a DBNull in fci__data_apuracao raises InvalidCastException instead
            // of leaving DateTime.MinValue.
            Data_Apuracao = (DateTime)dsQry.Tables[0].Rows[0]["fci__data_apuracao"];

            #region [PRODUTO]
            myProduto = null;
            myFci__prod_fkey = dsQry.Tables[0].Rows[0]["fci__prod_fkey"].ToString();
            Codigo_Produto = dsQry.Tables[0].Rows[0]["fci__prod_bar__code"].ToString();
            Descricao_Produto = dsQry.Tables[0].Rows[0]["fci__prod_desc"].ToString();
            NCM = dsQry.Tables[0].Rows[0]["fci__prod_ncm"].ToString();
            // The GTIN is reduced to digits here, while the other snapshot values are kept as
            // stored.
            Codigo_GTIN = CALTARIX.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fci__prod_gtin"].ToString());
            myUnidade_Medida = null;
            myFci__unidade = dsQry.Tables[0].Rows[0]["fci__unidade"].ToString();
            #endregion

            #region [CONTEUDO]
            Valor_Saida_Interestadual = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fci__valor_saida_interestadual"]);
            Valor_Parcela_Importada = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fci__valor_parcela_importada"]);
            Conteudo_Importacao_Real = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fci__conteudo_importacao_real"]);
            Conteudo_Importacao_NF = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fci__conteudo_importacao_nf"]);
            #endregion

            #region [ENVIO]
            myFci__fcie_fkey = dsQry.Tables[0].Rows[0]["fci__fcie_fkey"].ToString();
            myEnvio = null;
            // The control number is kept in upper case whatever case the column returns.
            Numero_Controle_FCI = dsQry.Tables[0].Rows[0]["fci__numero_controle_fci"].ToString().ToUpper();
            #endregion
        }
        private void _Carregar_Conteudo()
        {
            // Builds a new list instead of clearing the old one, then loads each content by its
            // fcic_pkey with its own Carregar call on the shared connection, so N rows cost N+1
            // procedure calls. Errors here are not passed through Traduzir_Erro by this method.
            myConteudo = new System.Collections.Generic.List<clsFCI_Conteudo>();

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsFCI_Carregar_Conteudo");
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            foreach (DataRow linha in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Contents are created with a null session and the shared connection, so they do
                // not open connections of their own.
                clsFCI_Conteudo objConteudo = new clsFCI_Conteudo(null, myConexao);
                objConteudo.ID = linha["fcic_pkey"].ToString();
                objConteudo.Carregar();
                myConteudo.Add(objConteudo);
            }
        }
        public void Atualizar_Protocolo(System.Guid Protocolo)
        {
            // Writes the Guid as the control number of the stored record only; Numero_Controle_FCI
            // on this object keeps its old value until the next load.
            if (ID.Trim() == string.Empty)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsFCI_Atualizar_Protocolo");
            objSP.Adicionar_Parametro("@fci__pkey", System.Data.SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@fci__numero_controle_fci", System.Data.SqlDbType.UniqueIdentifier, Protocolo);

            myConexao.Executar_Stored_Procedure(objSP);
        }
        private void _Procurar_Componentes_Importados(string sProd_Pkey, decimal dPrmi_Qty, string sPrmi_Offline_Prmo_Fkey)
        {
            // Visits one component: if its product row is missing nothing happens; if it has a
            // composition key, each child is visited with its quantity multiplied by dPrmi_Qty and
            // this product itself is not stored; otherwise it is saved as content when
            // prod_trib_situ_a matches one of the listed codes. Example: a sheet line of 2 units
            // of an assembly whose own composition uses 3 units of a part reaches the part with
            // quantity 2 × 3 = 6.
            CALTARIX.Stored_Procedure objSP_Composicao_Importada = null;
            string sProd_PRMO_Fkey = System.String.Empty;

            objSP_Composicao_Importada = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFCI_Procurar_Componentes_Importados_Pegar_Produto");
            objSP_Composicao_Importada.Adicionar_Parametro("@Prod_Pkey", System.Data.SqlDbType.Char, sProd_Pkey);
            myConexao.Carregar_Stored_Procedure(objSP_Composicao_Importada, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            if (objSP_Composicao_Importada.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //verifica se tem ficha offline
                if (sPrmi_Offline_Prmo_Fkey != string.Empty)
                    sProd_PRMO_Fkey = sPrmi_Offline_Prmo_Fkey;
                else if (objSP_Composicao_Importada.Retorno_DataSet.Tables[0].Rows[0]["prod_prmo_fkey"].ToString() != string.Empty)
                    sProd_PRMO_Fkey = objSP_Composicao_Importada.Retorno_DataSet.Tables[0].Rows[0]["prod_prmo_fkey"].ToString();
                else
                    sProd_PRMO_Fkey = string.Empty;

                //Chama de novo componentes desse item, pois ele é composição interna
                if (sProd_PRMO_Fkey != string.Empty)
                {
                    objSP_Composicao_Importada = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFCI_Salvar_Pegar_Filhos");
                    // The key must parse as a Guid or Guid.Parse throws; the return after the loop
                    // means a product with a composition is never stored itself, only the leaves
                    // under it.
                    objSP_Composicao_Importada.Adicionar_Parametro("@Prmo_Pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(sProd_PRMO_Fkey));
                    myConexao.Carregar_Stored_Procedure(objSP_Composicao_Importada, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                    foreach (DataRow linha in objSP_Composicao_Importada.Retorno_DataSet.Tables[0].Rows)
                    {
                        _Procurar_Componentes_Importados(linha["prmi_prod_fkey"].ToString(), Convert.ToDecimal(linha["prmi_qty"]) * dPrmi_Qty, linha["prmi_offline_prmo_fkey"].ToString());
                    }
                    return;
                }

                // scora is compared as text, so a value with padding or any other code leaves the
                // component unsaved.
                string scora = objSP_Composicao_Importada.Retorno_DataSet.Tables[0].Rows[0]["prod_trib_situ_a"].ToString();
                if (scora == "1" ||
                    scora == "2" ||
                    scora == "3" ||
                    scora == "8")
                {
                    // The content is linked through objects that carry only keys: a new clsFCI
                    // with this ID, a product with sProd_Pkey and an origin with scora, all with a
                    // null session. This needs this record's ID to be set, which Salvar has done
                    // before the walk starts; Media_Ponderada_Parcela_Importada starts at zero.
                    clsFCI_Conteudo objConteudo = new clsFCI_Conteudo(null, myConexao);
                    clsFCI objFCI = new clsFCI(null);
                    objFCI.ID = this.ID;
                    objConteudo.FCI = objFCI;
                    clsProduto objProd = new clsProduto(null);
                    objProd.Pkey = sProd_Pkey;
                    objConteudo.Produto = objProd;
                    objConteudo.Quantidade = dPrmi_Qty;
                    clsCST_ICMS_Origem objIcms = new clsCST_ICMS_Origem(null);
                    objIcms.ID = scora;
                    objConteudo.CST_ICMS_Origem = objIcms;
                    objConteudo.Media_Ponderada_Parcela_Importada = 0;
                    objConteudo.Salvar();
                    objConteudo = null;
                }
            }
            objSP_Composicao_Importada = null;
        }
        public void Gerar_Arquivo(string sCaminho)
        {
            // Uses none of this instance's record values: it takes every record pending submission
            // from the procedure and the first row of the SITE and Cities join, needing only
            // myConexao. If no site row matches a city, Rows[0] throws IndexOutOfRangeException.
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFCI_Pegar_Ficha_Pendente_Envio");
            myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            CALTARIX.FCI.Std.clsFCI objFCI = new CALTARIX.FCI.Std.clsFCI();

            string sql = "SELECT city_ibge_code, SITE.* FROM SITE INNER JOIN Cities ON city_desc = site_city";
            DataSet ds = new DataSet();
            ds = myConexao.Carregar_DataSet(sql);
            //REGISTRO DE ABERTURA
            objFCI.Registro_0000.CNPJ_CONTRIBUINTE = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(ds.Tables[0].Rows[0]["site_docu_01"].ToString());
            objFCI.Registro_0000.NOME_CONTRIBUINTE = ds.Tables[0].Rows[0]["site_desc"].ToString();
            //REGISTRO CONTRIBUINTE
            objFCI.Registro_0010.CNPJ_CONTRIBUINTE = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(ds.Tables[0].Rows[0]["site_docu_01"].ToString());
            objFCI.Registro_0010.NOME_RAZAO_SOCIAL = ds.Tables[0].Rows[0]["site_desc"].ToString();
            objFCI.Registro_0010.UF = ds.Tables[0].Rows[0]["site_stat"].ToString();
            objFCI.Registro_0010.INSCRICAO_ESTADUAL = CALTARIX.Funcoes.Texto.Pegar_Numeros(ds.Tables[0].Rows[0]["site_docu_02"].ToString());
            objFCI.Registro_0010.ENDERECO_ESTABELECIMENTO = $"{ds.Tables[0].Rows[0]["site_addr"].ToString()}, {ds.Tables[0].Rows[0]["site_numb"].ToString()} = {ds.Tables[0].Rows[0]["site_neib"].ToString()}";
            objFCI.Registro_0010.CEP = CALTARIX.Funcoes.Texto.Pegar_Numeros(ds.Tables[0].Rows[0]["site_zip"].ToString());
            objFCI.Registro_0010.MUNICIPIO = ds.Tables[0].Rows[0]["city_ibge_code"].ToString();

            // One 5020 entry per pending row, in the order the procedure returns them; the unit is
            // fixed to "unid" instead of fci__unidade, and CONTEUDO_IMPORTACAO_CI takes the real
            // content, not the NF value.
            foreach (DataRow linha in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                CALTARIX.FCI.Std.Bloco_5.clsReg_5020 objNumeroRegistro = new CALTARIX.FCI.Std.Bloco_5.clsReg_5020();
                objNumeroRegistro.NOME_MERCADORIA = linha["fci__prod_desc"].ToString().Trim();
                objNumeroRegistro.CODIGO_NCM = linha["fci__prod_ncm"].ToString().Trim();
                objNumeroRegistro.CODIGO_MERCADORIA = linha["fci__prod_bar__code"].ToString().Trim();
                objNumeroRegistro.CODIGO_GTIN = linha["fci__prod_gtin"].ToString().Trim();
                objNumeroRegistro.UNIDADE_MERCADORIA = "unid";
                objNumeroRegistro.VALOR_SAIDA_MERCADORIA_INTERESTADUAL = Convert.ToDecimal(linha["fci__valor_saida_interestadual"]);
                objNumeroRegistro.VALOR_PARCELA_IMPORTADA_EXTERIOR = Convert.ToDecimal(linha["fci__valor_parcela_importada"]);
                objNumeroRegistro.CONTEUDO_IMPORTACAO_CI = Convert.ToDecimal(linha["fci__conteudo_importacao_real"]);

                objFCI.Registros_5020.Add(objNumeroRegistro);
            }

            // Writing the file to sCaminho is left to the library object once all registers are
            // filled.
            objFCI.Gerar_Arquivo(sCaminho);
        }
        public void Apurar_Valor_Saida_Interestadual()
        {
            // Searches for the first positive sales total, trying "FORA" then "DENTRO" for each
            // period; only a value above zero stops a search, and the property keeps the result of
            // the last query made. Needs the product key and Data_Apuracao as the reference date.
            if (ID.Trim() == string.Empty)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure objSP;
            DateTime dData_Inicial = DateTime.MinValue;
            DateTime dData_Final = DateTime.MinValue;

            // Proximo starts at -2 and drops by one each pass, so the 60 passes ask Pegar_Periodo
            // for offsets -2 through -61 relative to Data_Apuracao.
            int Proximo = -2;

            #region VENDAS DOS MESES ANTERIORES
            for (int i = 0; i <= 59; i++)
            {
                CALTARIX.Funcoes.Datas.Pegar_Periodo(this.Data_Apuracao, Proximo, out dData_Inicial, out dData_Final);

                #region QUALQUER VENDA

                #region IMPORTAÇÃO
                objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFCI_Pegar_Valor_Vendido");
                objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, myFci__prod_fkey);
                objSP.Adicionar_Parametro("@data_inicial", System.Data.SqlDbType.DateTime, dData_Inicial);
                objSP.Adicionar_Parametro("@data_final", System.Data.SqlDbType.DateTime, dData_Final);
                objSP.Adicionar_Parametro("@tipo", System.Data.SqlDbType.VarChar, "FORA");
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // Rows[0] is read without a row check, so the procedure must return a non-null
                // Venda row even when nothing was sold, or the call throws.
                this.Valor_Saida_Interestadual = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Venda"]);

                // The break leaves the whole for loop, so a positive "FORA" total skips "DENTRO"
                // for this period and every older period.
                if (this.Valor_Saida_Interestadual > 0)
                    break;
                #endregion

                #region NACIONAL
                objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFCI_Pegar_Valor_Vendido");
                objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, myFci__prod_fkey);
                objSP.Adicionar_Parametro("@data_inicial", System.Data.SqlDbType.DateTime, dData_Inicial);
                objSP.Adicionar_Parametro("@data_final", System.Data.SqlDbType.DateTime, dData_Final);
                objSP.Adicionar_Parametro("@tipo", System.Data.SqlDbType.VarChar, "DENTRO");
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                this.Valor_Saida_Interestadual = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Venda"]);

                if (this.Valor_Saida_Interestadual > 0)
                    break;
                #endregion

                #endregion

                Proximo--;
            }
            #endregion

            #region Vendas Meses 1 atrás e Mês Atual

            // Runs only when the older periods ended at zero: tries offset -1 and then 0, each
            // with the same two types.
            if (this.Valor_Saida_Interestadual == 0)
            {
                Proximo = -1;
                for (int i = 0; i <= 1; i++)
                {
                    CALTARIX.Funcoes.Datas.Pegar_Periodo(this.Data_Apuracao, Proximo, out dData_Inicial, out dData_Final);

                    #region QUALQUER VENDA
                    #region IMPORTAÇÃO
                    objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFCI_Pegar_Valor_Vendido");
                    objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, myFci__prod_fkey);
                    objSP.Adicionar_Parametro("@data_inicial", System.Data.SqlDbType.DateTime, dData_Inicial);
                    objSP.Adicionar_Parametro("@data_final", System.Data.SqlDbType.DateTime, dData_Final);
                    objSP.Adicionar_Parametro("@tipo", System.Data.SqlDbType.VarChar, "FORA");
                    myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                    this.Valor_Saida_Interestadual = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Venda"]);

                    if (this.Valor_Saida_Interestadual > 0)
                        break;
                    #endregion

                    #region NACIONAL
                    objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFCI_Pegar_Valor_Vendido");
                    objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, myFci__prod_fkey);
                    objSP.Adicionar_Parametro("@data_inicial", System.Data.SqlDbType.DateTime, dData_Inicial);
                    objSP.Adicionar_Parametro("@data_final", System.Data.SqlDbType.DateTime, dData_Final);
                    objSP.Adicionar_Parametro("@tipo", System.Data.SqlDbType.VarChar, "DENTRO");
                    myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                    this.Valor_Saida_Interestadual = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Venda"]);

                    if (this.Valor_Saida_Interestadual > 0)
                        break;
                    #endregion

                    #endregion

                    // Moves from -1 to 0; after these two passes the loop ends.
                    Proximo++;
                }
            }

            #endregion


            #region PREÇO PRODUTO
            // Last fallback uses the "PRECO" type with the current time for both dates, and its
            // result is kept even when it is zero.
            if (this.Valor_Saida_Interestadual == 0)
            {
                //ultima tentativa, pegar o preço do produto na linha de preço
                objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFCI_Pegar_Valor_Vendido");
                objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, myFci__prod_fkey);
                objSP.Adicionar_Parametro("@data_inicial", System.Data.SqlDbType.DateTime, System.DateTime.Now);
                objSP.Adicionar_Parametro("@data_final", System.Data.SqlDbType.DateTime, System.DateTime.Now);
                objSP.Adicionar_Parametro("@tipo", System.Data.SqlDbType.VarChar, "PRECO");
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                this.Valor_Saida_Interestadual = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Venda"]);
            }

            #endregion
        }
        public void Apurar_e_Atualizar_Parcela_Importada(DateTime dData_Referencia)
        {
            // Works on the Conteudo already in memory, so it does nothing unless a load or Salvar
            // filled the list; each content is computed for dData_Referencia and written before
            // the next one starts.
            foreach (clsFCI_Conteudo conteudo in myConteudo)
            {
                conteudo.Apurar_Parcela_Importada(dData_Referencia);
                conteudo.Atualizar_Parcela_Importada();
            }
        }
        public void Atualizar_Valor_Saida_Interestadual()
        {
            if (ID.Trim() == string.Empty)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            // Writes only this value, as a Money parameter; the other stored fields of the record
            // are not touched.
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFCI_Atualizar_Valor_Vendido");
            objSP.Adicionar_Parametro("@fci__pkey", System.Data.SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@fci__valor_saida_interestadual", System.Data.SqlDbType.Money, Valor_Saida_Interestadual);
            myConexao.Executar_Stored_Procedure(objSP);
        }
        public void Calcular_Ficha()
        {
            // Leaves the calculation to the procedure and does not refresh this object; it does
            // not check for a blank ID first as the other instance writers do.
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFCI_Calcular_Ficha");
            objSP.Adicionar_Parametro("@fci__pkey", System.Data.SqlDbType.Int, ID);
            myConexao.Executar_Stored_Procedure(objSP);
        }
        public static void Calcular_Fichas_Pendentes(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Pending contents are processed before the pending records are read and calculated.
            clsFCI_Conteudo.Calcular_Conteudos_Pendentes(objConexao);

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFCI_Pegar_Ficha_Pendente");
            // The pending list is filtered by the current month number alone, 1 to 12, with no
            // year passed.
            objSP.Adicionar_Parametro("@mes", System.Data.SqlDbType.Int, System.DateTime.Now.Month);
            objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            foreach (DataRow linha in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each record is built from the row without Carregar: only ID, the product key and
                // Data_Apuracao set to now, which is what Apurar_Valor_Saida_Interestadual and the
                // two writers below read, so the periods searched are counted back from the run
                // time.
                clsProduto objProduto = new clsProduto(null);
                objProduto.Pkey = linha["fci__prod_fkey"].ToString();

                clsFCI objFCI = new clsFCI(null, objConexao);
                objFCI.ID = linha["fci__pkey"].ToString();
                objFCI.Data_Apuracao = DateTime.Now;
                objFCI.Produto = objProduto;

                objFCI.Apurar_Valor_Saida_Interestadual();

                // A zero result leaves the stored value as it was, yet Calcular_Ficha still runs
                // for every pending row.
                if (objFCI.Valor_Saida_Interestadual > 0)
                {
                    objFCI.Atualizar_Valor_Saida_Interestadual();
                }
                objFCI.Calcular_Ficha();
            }
        }
        public static void Excluir_FCI_Nao_Enviadas(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Passing null makes the helper send an empty product key.
            _Excluir_FCI_Nao_Enviadas(objConexao, null);
        }
        public static void Excluir_FCI_Nao_Enviadas(CALTARIX.ConexaoSqlClient objConexao, clsProduto objProduto)
        {
            _Excluir_FCI_Nao_Enviadas(objConexao, objProduto);
        }
        private static void _Excluir_FCI_Nao_Enviadas(CALTARIX.ConexaoSqlClient objConexao, clsProduto objProduto)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFCI_Excluir_FCI_Nao_Enviadas");
            // A null product is sent as an empty @prod_pkey instead of leaving the parameter out,
            // so the procedure always receives it.
            if (objProduto != null)
                objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, objProduto.Pkey);
            else
                objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, string.Empty);

            try
            {
                objConexao.Executar_Stored_Procedure(objSP);
            }
            catch
            {

                // The bare throw rethrows the original exception with its stack, without the
                // Traduzir_Erro translation the instance methods apply.
                throw;
            }
        }
        public static void Excluir_FCI_Sem_Composicao(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Takes no parameters; which records lack a composition is decided entirely by the
            // procedure.
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFCI_Excluir_FCI_Sem_Composicao");
            try
            {
                objConexao.Executar_Stored_Procedure(objSP);
            }
            catch
            {

                // Rethrown unchanged, as in _Excluir_FCI_Nao_Enviadas.
                throw;
            }
        }
    }
}
