/*
 * Maps one certificate item to a database row through stored procedures. The row holds decimal
 * Quimica values, text Mecanico values, Norma, Material and Corrida, plus keys to a product, a
 * parent certificate, and optional entry and exit document items. Salvar inserts when ID is blank
 * and updates otherwise. Carregar and Carregar_Ultimo_Por_Produto fill the fields from the first
 * returned row through _Carregar_Campos, and Excluir deletes by ID. Produto and Certificado load
 * lazily from their stored keys, reusing the inherited connection when it is open and otherwise
 * opening and closing one of their own.
 */
using System;
using System.Data;

namespace BriveVan._Especifico.IXTEREL
{
    /// <summary>
    /// Uses myConexao, mySessao and myCarregado inherited from ClasseBase. One instance stands for
    /// one item row, identified by myID once it is saved or loaded.
    /// </summary>
    public class clsCertificado_Qualidade_Item_Doc : BriveVan.Objetos.ClasseBase
    {
        /// <summary>
        /// Empty until Salvar inserts the row or a load fills it. Salvar uses its emptiness to
        /// choose between insert and update.
        /// </summary>
        private string myID = string.Empty;
        private string myObservacoes = string.Empty;
        /// <summary>
        /// Product key, kept in step with Produto by its setter and used by the getter to load the
        /// product on demand. Salvar refuses to run while it is blank.
        /// </summary>
        private string myCeid_prod_fkey = string.Empty;
        /// <summary>
        /// Parent certificate key. Salvar requires it, and Carregar_Todos sends it to list the
        /// items of that certificate.
        /// </summary>
        private string myCeid_cerd_fkey = string.Empty;

        /// <summary>
        /// Optional document item keys. An empty string is sent as database NULL on insert, and a
        /// NULL column loads back as empty because DBNull.ToString returns an empty string.
        /// </summary>
        private string myChave_Documento_Item_Saida = string.Empty;
        private string myChave_Documento_Item_Entrada = string.Empty;

        private string myNorma = string.Empty;
        private string myMaterial = string.Empty;


        /// <summary>
        /// Cached related objects. They stay null until first read through Produto or Certificado,
        /// or until assigned.
        /// </summary>
        private BriveVan.Objetos.clsProduto myProduto;
        private clsCertificado_Qualidade_Doc myCertificado;

        /// <summary>
        /// Quimica values default to 0 and are always sent as decimals, so an unset value is saved
        /// as 0 rather than NULL.
        /// </summary>
        private decimal myQuimica_c;
        private decimal myQuimica_mn;
        private decimal myQuimica_si;
        private decimal myQuimica_p;
        private decimal myQuimica_s;
        private decimal myQuimica_cr;
        private decimal myQuimica_ni;
        private decimal myQuimica_mo;
        private decimal myQuimica_cu;

        /// <summary>
        /// Mecanico values are free text sent as VarChar, so an unset value is saved as an empty
        /// string.
        /// </summary>
        private string myMecanico_limite_escalonamento = string.Empty;
        private string myMecanico_limite_resistencia = string.Empty;
        private string myMecanico_cargar_ruptura = string.Empty;
        private string myMecanico_limite_estriccao = string.Empty;
        private string myMecanico_limite_alongamento = string.Empty;
        private string myMecanico_limite_dureza = string.Empty;
        private string myMecanico_limite_carga_prova = string.Empty;
        private string myCorrida = string.Empty;

        /// <summary>
        /// DateTime.MinValue marks "no date". Salvar sends NULL for it, and a load leaves it
        /// unchanged when the source column is NULL.
        /// </summary>
        private DateTime myData_Ult_Certificado = DateTime.MinValue;

        public string Observacoes
        {
            get
            {
                return myObservacoes;
            }
            set
            {
                myObservacoes = value;
            }
        }

        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        /// <summary>
        /// Loads the product on first read when a key is known and nothing is cached; with no key
        /// the getter returns null. When the shared connection is open the product uses it.
        /// Otherwise the product gets its own connection from the connection string, closed right
        /// after loading. The setter reads value.Pkey, so it needs a non-null product.
        /// </summary>
        public BriveVan.Objetos.clsProduto Produto
        {
            get
            {
                if (myProduto == null && myCeid_prod_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new Objetos.clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myCeid_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new Objetos.clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myCeid_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                myCeid_prod_fkey = myProduto.Pkey;
            }
        }

        /// <summary>
        /// Same lazy loading as Produto, keyed by the certificate ID instead of a product Pkey. The
        /// setter likewise needs a non-null value because it reads value.ID.
        /// </summary>
        public clsCertificado_Qualidade_Doc Certificado
        {
            get
            {
                if (myCertificado == null && myCeid_cerd_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCertificado = new  clsCertificado_Qualidade_Doc(mySessao, myConexao);
                        myCertificado.ID = myCeid_cerd_fkey;
                        myCertificado.Carregar();
                    }
                    else
                    {
                        myCertificado = new clsCertificado_Qualidade_Doc(mySessao, myConexao.String_Conexao);
                        myCertificado.ID = myCeid_cerd_fkey;
                        myCertificado.Carregar();
                        myCertificado.Conexao.Fechar();
                    }
                }
                return myCertificado;
            }
            set
            {
                myCertificado = value;
                myCeid_cerd_fkey = myCertificado.ID;
            }
        }
        public string Norma
        {
            get
            {
                return myNorma;
            }
            set
            {
                myNorma = value;
            }
        }
        public string Material
        {
            get
            {
                return myMaterial;
            }
            set
            {
                myMaterial = value;
            }
        }



        public decimal Quimica_c
        {
            get
            {
                return myQuimica_c;
            }
            set
            {
                myQuimica_c = value;
            }
        }

        public decimal Quimica_mn
        {
            get
            {
                return myQuimica_mn;
            }
            set
            {
                myQuimica_mn = value;
            }
        }
        public decimal Quimica_si
        {
            get
            {
                return myQuimica_si;
            }
            set
            {
                myQuimica_si = value;
            }
        }
        public decimal Quimica_p
        {
            get
            {
                return myQuimica_p;
            }
            set
            {
                myQuimica_p = value;
            }
        }
        public decimal Quimica_s
        {
            get
            {
                return myQuimica_s;
            }
            set
            {
                myQuimica_s = value;
            }
        }
        public decimal Quimica_cr
        {
            get
            {
                return myQuimica_cr;
            }
            set
            {
                myQuimica_cr = value;
            }
        }
        public decimal Quimica_ni
        {
            get
            {
                return myQuimica_ni;
            }
            set
            {
                myQuimica_ni = value;
            }
        }
        public decimal Quimica_mo
        {
            get
            {
                return myQuimica_mo;
            }
            set
            {
                myQuimica_mo = value;
            }
        }
        public decimal Quimica_cu
        {
            get
            {
                return myQuimica_cu;
            }
            set
            {
                myQuimica_cu = value;
            }
        }

        public string Mecanico_limite_escalonamento
        {
            get
            {
                return myMecanico_limite_escalonamento;
            }
            set
            {
                myMecanico_limite_escalonamento = value;
            }
        }
        public string Mecanico_limite_resistencia
        {
            get
            {
                return myMecanico_limite_resistencia;
            }
            set
            {
                myMecanico_limite_resistencia = value;
            }
        }
        public string Mecanico_cargar_ruptura
        {
            get
            {
                return myMecanico_cargar_ruptura;
            }
            set
            {
                myMecanico_cargar_ruptura = value;
            }
        }
        public string Mecanico_limite_estriccao
        {
            get
            {
                return myMecanico_limite_estriccao;
            }
            set
            {
                myMecanico_limite_estriccao = value;
            }
        }
        public string Mecanico_limite_alongamento
        {
            get
            {
                return myMecanico_limite_alongamento;
            }
            set
            {
                myMecanico_limite_alongamento = value;
            }
        }
        public string Mecanico_limite_dureza
        {
            get
            {
                return myMecanico_limite_dureza;
            }
            set
            {
                myMecanico_limite_dureza = value;
            }
        }
        public string Mecanico_limite_carga_prova
        {
            get
            {
                return myMecanico_limite_carga_prova;
            }
            set
            {
                myMecanico_limite_carga_prova = value;
            }
        }


        public string Chave_Documento_Item_Saida
        {
            get
            {
                return myChave_Documento_Item_Saida;
            }
            set
            {
                myChave_Documento_Item_Saida = value;
            }
        }

        public string Chave_Documento_Item_Entrada
        {
            get
            {
                return myChave_Documento_Item_Entrada;
            }
            set
            {
                myChave_Documento_Item_Entrada = value;
            }
        }
        public string Corrida
        {
            get
            {
                return myCorrida;
            }
            set
            {
                myCorrida = value;
            }
        }
        public DateTime Data_Ult_Certificado
        {
            get
            {
                return myData_Ult_Certificado;
            }
            set
            {
                myData_Ult_Certificado = value;
            }
        }

        /// <summary>
        /// The three constructors pass the session and, optionally, a connection string or an
        /// existing connection to ClasseBase. Every method below works through the inherited
        /// myConexao.
        /// </summary>
        public clsCertificado_Qualidade_Item_Doc(BriveVan.Objetos.clsSessao objSessao) : base(objSessao)
        {

        }
        public clsCertificado_Qualidade_Item_Doc(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsCertificado_Qualidade_Item_Doc(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Writes the item with one of two stored procedures: insert when myID is blank, update
        /// otherwise. Both keys must be set even for an update, or a translated CampoNaoPreenchido
        /// exception is thrown before any database call. Only the insert sends the product,
        /// certificate and document item keys, so an update leaves those columns as they were.
        /// </summary>
        public void Salvar()
        {
            if (string.IsNullOrWhiteSpace(myCeid_prod_fkey) || string.IsNullOrWhiteSpace(myCeid_cerd_fkey))
            {
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("NÃO É POSSIVEL SALVAR")));                
            }

            CALTARIX.Stored_Procedure objStoredProc;

            if (string.IsNullOrWhiteSpace(myID))
            {
                objStoredProc = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Item_Doc_Salvar_Inserir");
                // The new row's key comes back through this integer return parameter and is read
                // after execution.
                objStoredProc.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objStoredProc.Adicionar_Parametro("@ceid_prod_fkey", System.Data.SqlDbType.VarChar, myCeid_prod_fkey);
                objStoredProc.Adicionar_Parametro("@ceid_cerd_fkey ", System.Data.SqlDbType.VarChar, myCeid_cerd_fkey);

                //Saida
                if(myChave_Documento_Item_Saida != string.Empty)
                    objStoredProc.Adicionar_Parametro("@ceid_fiot_fkey", System.Data.SqlDbType.Char, myChave_Documento_Item_Saida);
                else
                    objStoredProc.Adicionar_Parametro("@ceid_fiot_fkey", System.Data.SqlDbType.Char, DBNull.Value);
                
                //Entrada
                if (myChave_Documento_Item_Entrada != string.Empty) 
                    objStoredProc.Adicionar_Parametro("@ceid_fiit_fkey", System.Data.SqlDbType.Char, myChave_Documento_Item_Entrada);
                else
                    objStoredProc.Adicionar_Parametro("@ceid_fiit_fkey", System.Data.SqlDbType.Char, DBNull.Value);

            }
            else
            {
                objStoredProc = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Item_Doc_Salvar_Atualizar");
                objStoredProc.Adicionar_Parametro("@ceid_id", System.Data.SqlDbType.Int, myID);

            }

            // From here on the parameters are shared by insert and update, so every value field is
            // rewritten on each save.
            objStoredProc.Adicionar_Parametro("@ceid_cerd_memo", System.Data.SqlDbType.VarChar, myObservacoes);

            objStoredProc.Adicionar_Parametro("@ceid_Norma", System.Data.SqlDbType.VarChar, myNorma);
            objStoredProc.Adicionar_Parametro("@ceid_Material", System.Data.SqlDbType.VarChar, myMaterial);


            objStoredProc.Adicionar_Parametro("@ceid_Quimica_c", System.Data.SqlDbType.Decimal, myQuimica_c);
            objStoredProc.Adicionar_Parametro("@ceid_Quimica_mn", System.Data.SqlDbType.Decimal, myQuimica_mn);
            objStoredProc.Adicionar_Parametro("@ceid_Quimica_si", System.Data.SqlDbType.Decimal, myQuimica_si);
            objStoredProc.Adicionar_Parametro("@ceid_Quimica_p", System.Data.SqlDbType.Decimal, myQuimica_p);
            objStoredProc.Adicionar_Parametro("@ceid_Quimica_s", System.Data.SqlDbType.Decimal, myQuimica_s);
            objStoredProc.Adicionar_Parametro("@ceid_Quimica_cr", System.Data.SqlDbType.Decimal, myQuimica_cr);
            objStoredProc.Adicionar_Parametro("@ceid_Quimica_ni", System.Data.SqlDbType.Decimal, myQuimica_ni);
            objStoredProc.Adicionar_Parametro("@ceid_Quimica_mo", System.Data.SqlDbType.Decimal, myQuimica_mo);
            objStoredProc.Adicionar_Parametro("@ceid_Quimica_cu", System.Data.SqlDbType.Decimal, myQuimica_cu);

            objStoredProc.Adicionar_Parametro("@ceid_Mecanico_limite_escalonamento", System.Data.SqlDbType.VarChar, myMecanico_limite_escalonamento);
            objStoredProc.Adicionar_Parametro("@ceid_Mecanico_limite_resistencia", System.Data.SqlDbType.VarChar, myMecanico_limite_resistencia);
            objStoredProc.Adicionar_Parametro("@ceid_Mecanico_cargar_ruptura", System.Data.SqlDbType.VarChar, myMecanico_cargar_ruptura);
            objStoredProc.Adicionar_Parametro("@ceid_Mecanico_limite_estriccao", System.Data.SqlDbType.VarChar, myMecanico_limite_estriccao);

            objStoredProc.Adicionar_Parametro("@ceid_Mecanico_limite_alongamento", System.Data.SqlDbType.VarChar, myMecanico_limite_alongamento);
            objStoredProc.Adicionar_Parametro("@ceid_Mecanico_limite_dureza", System.Data.SqlDbType.VarChar, myMecanico_limite_dureza);
            objStoredProc.Adicionar_Parametro("@ceid_Mecanico_limite_carga_prova", System.Data.SqlDbType.VarChar, myMecanico_limite_carga_prova);

            objStoredProc.Adicionar_Parametro("@ceid_Corrida", System.Data.SqlDbType.VarChar, myCorrida);

            // MinValue lies outside the range of SQL datetime, so the unset marker is sent as NULL
            // instead.
            if (myData_Ult_Certificado != DateTime.MinValue)
            {
                objStoredProc.Adicionar_Parametro("@ceid_data_ult_certificado", System.Data.SqlDbType.DateTime, myData_Ult_Certificado);
            }
            else
            {
                objStoredProc.Adicionar_Parametro("@ceid_data_ult_certificado", System.Data.SqlDbType.DateTime, DBNull.Value);
            }



            

            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProc);
            }
            catch (Exception ex)
            {
                // Database errors are rethrown in translated form. An insert that fails leaves
                // myID blank, so a retry inserts again.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Re-tests the original condition so only an insert stores the returned key. Example:
            // a new item whose insert returns 42 gets ID "42", and the next Salvar runs the update
            // procedure with @ceid_id 42.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objStoredProc.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Loads by myID and throws before any query when the ID is blank. Returns true and fills
        /// the fields from the first row when at least one row comes back. Returns false with the
        /// fields untouched otherwise. The DataSet is disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (myID.Trim() == string.Empty)
            {
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")));
            }

            CALTARIX.Stored_Procedure objStoredProc = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Item_Doc_Carregar_ID");

            objStoredProc.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStoredProc, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            }
            catch (Exception ex)
            {

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objStoredProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoredProc.Retorno_DataSet, false);
            }

            bool result = objStoredProc.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStoredProc.Retorno_DataSet.Dispose();
            objStoredProc = null;

            return result;

        }

        /// <summary>
        /// Fills this instance from the first row the procedure returns for a product key. It
        /// passes ultDate true, so Data_Ult_Certificado comes from cerd_regi_date rather than the
        /// item's own date column. myID is overwritten with the found row's ID, so a later Salvar
        /// updates that row instead of inserting.
        /// </summary>
        public bool Carregar_Ultimo_Por_Produto(string sProd_Pkey)
        {
            if (sProd_Pkey.Trim() == string.Empty)
            {
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Chave do Item")));
            }

            CALTARIX.Stored_Procedure objStoredProc = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Item_Doc_Carregar_Por_Produtos");

            objStoredProc.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, sProd_Pkey);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStoredProc, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            }
            catch (Exception ex)
            {

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objStoredProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoredProc.Retorno_DataSet, true);
            }

            bool result = objStoredProc.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStoredProc.Retorno_DataSet.Dispose();
            objStoredProc = null;

            return result;

        }

        /// <summary>
        /// Copies the columns of row 0 into the fields and marks the instance loaded; callers check
        /// first that a row exists. The assignments only replace key strings and leave any cached
        /// myProduto or myCertificado as they are.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry, bool ultDate)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["ceid_id"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["ceid_memo"].ToString();
            myCeid_prod_fkey = dsQry.Tables[0].Rows[0]["ceid_prod_fkey"].ToString();

            myCeid_cerd_fkey = dsQry.Tables[0].Rows[0]["ceid_cerd_id"].ToString();

            myNorma = dsQry.Tables[0].Rows[0]["ceid_norma"].ToString();
            myMaterial = dsQry.Tables[0].Rows[0]["ceid_material"].ToString();


            // Convert.ToDecimal throws on DBNull, so these Quimica columns must hold values in the
            // returned row.
            myQuimica_c = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ceid_quimica_c"]);
            myQuimica_mn = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ceid_quimica_mn"]);
            myQuimica_si = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ceid_quimica_si"]);
            myQuimica_p = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ceid_quimica_p"]);
            myQuimica_s = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ceid_quimica_s"]);
            myQuimica_cr = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ceid_quimica_cr"]);
            myQuimica_ni = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ceid_quimica_ni"]);
            myQuimica_mo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ceid_quimica_mo"]);
            myQuimica_cu = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ceid_quimica_cu"]);

            myMecanico_limite_alongamento = dsQry.Tables[0].Rows[0]["ceid_mecanico_limite_alongamento"].ToString();
            myMecanico_limite_escalonamento = dsQry.Tables[0].Rows[0]["ceid_mecanico_limite_escalonamento"].ToString();
            myMecanico_limite_resistencia = dsQry.Tables[0].Rows[0]["ceid_mecanico_limite_resistencia"].ToString();
            myMecanico_cargar_ruptura = dsQry.Tables[0].Rows[0]["ceid_mecanico_cargar_ruptura"].ToString();
            myMecanico_limite_estriccao = dsQry.Tables[0].Rows[0]["ceid_mecanico_limite_estriccao"].ToString();

            myMecanico_limite_dureza = dsQry.Tables[0].Rows[0]["ceid_mecanico_limite_dureza"].ToString();

            myMecanico_limite_carga_prova = dsQry.Tables[0].Rows[0]["ceid_mecanico_limite_carga_prova"].ToString();

            myCorrida = dsQry.Tables[0].Rows[0]["ceid_corrida"].ToString();

            myChave_Documento_Item_Saida = dsQry.Tables[0].Rows[0]["ceid_fiot_fkey"].ToString();
            Chave_Documento_Item_Entrada = dsQry.Tables[0].Rows[0]["ceid_fiit_fkey"].ToString();

            // ultDate picks the date source: cerd_regi_date for Carregar_Ultimo_Por_Produto and
            // ceid_data_ult_certificado for Carregar. A NULL column turns into an empty string
            // here, which keeps the current date (MinValue on a fresh instance).
            if (ultDate)
            {
                if(!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["cerd_regi_date"].ToString()))
                    myData_Ult_Certificado = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cerd_regi_date"]);
                        
            }
            else if(!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["ceid_data_ult_certificado"].ToString()))
                myData_Ult_Certificado = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ceid_data_ult_certificado"]);

        }

        /// <summary>
        /// Lists the items for the certificate key in myCeid_cerd_fkey, so set Certificado or load
        /// an item first. The returned DataSet is not disposed here; the caller owns it.
        /// </summary>
        public DataSet Carregar_Todos()
        {
            CALTARIX.Stored_Procedure objStoredProc = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Itens_Doc_Carregar");

            objStoredProc.Adicionar_Parametro("@ceid_cerd_fkey", System.Data.SqlDbType.Int, myCeid_cerd_fkey);
            
            myConexao.Carregar_Stored_Procedure(objStoredProc, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            return objStoredProc.Retorno_DataSet;
        }


        /// <summary>
        /// Deletes the row for myID and throws first when the ID is blank. Returns true once the
        /// procedure has run. The instance keeps all its values, including myID, afterwards.
        /// </summary>
        public bool Excluir()
        {
            if (myID.Trim() == string.Empty)
            {
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")));
            }

            CALTARIX.Stored_Procedure objStoredProc = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Itens_Doc_Excluir");
            objStoredProc.Adicionar_Parametro("@ceid_id", System.Data.SqlDbType.Int, myID);

            myConexao.Executar_Stored_Procedure(objStoredProc);

            return true;
        }




    }
   
}
