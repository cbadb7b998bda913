/*
 * Maps one quality-certificate item row to fields and moves it to and from the database through
 * stored procedures run on the connection inherited from ClasseBase. Carregar and
 * Carregar_Ultimo_Por_Produto fill the fields through _Carregar_Campos from the first returned
 * row. Salvar inserts when ID is blank and updates otherwise, and after an insert it stores the
 * new ID from the return parameter. The product and the parent certificate are held only as keys
 * until their properties are first read, when the related object is built and loaded. Errors from
 * loading and saving pass through Traduzir_Erro before being rethrown.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using System.Data.SqlClient;

namespace BriveVan._Especifico.IXTEREL
{
    public class clsCertificado_Qualidade_Item_Doc : ClasseBase
    {
        /// <summary>
        /// Blank means the row has not been inserted yet; Salvar uses this to choose between the
        /// insert and update procedures.
        /// </summary>
        private string myID = string.Empty;
        private string myObservacoes = string.Empty;
        /// <summary>
        /// Product key behind Produto. Salvar refuses to run while it is blank or whitespace. It is
        /// filled from the row on load or from the object assigned to Produto.
        /// </summary>
        private string myCeid_prod_fkey = string.Empty;
        /// <summary>
        /// Cache for Produto; it stays null until the getter loads it or a caller assigns it.
        /// </summary>
        private clsProduto myProduto = null;
        /// <summary>
        /// Key of the parent certificate, the other key Salvar requires; Carregar_Todos also
        /// filters by it.
        /// </summary>
        private string myCeid_cerd_fkey = string.Empty;
        private clsCertificado_Qualidade_Doc myCertificado = null;
        /// <summary>
        /// Keys of the linked output and input document items; an empty string is sent as database
        /// NULL on insert.
        /// </summary>
        private string myChave_Documento_Item_Saida = string.Empty;
        private string myChave_Documento_Item_Entrada = string.Empty;
        private string myNorma = string.Empty;
        private string myMaterial = string.Empty;
        /// <summary>
        /// Chemical values start at zero and zero is sent as is rather than as NULL, so once saved
        /// an unset value cannot be told apart from a measured zero.
        /// </summary>
        private decimal myQuimica_c = 0;
        private decimal myQuimica_mn = 0;
        private decimal myQuimica_si = 0;
        private decimal myQuimica_p = 0;
        private decimal myQuimica_s = 0;
        private decimal myQuimica_cr = 0;
        private decimal myQuimica_ni = 0;
        private decimal myQuimica_mo = 0;
        private decimal myQuimica_cu = 0;
        /// <summary>
        /// Mechanical values are kept as free text and saved as VarChar without conversion.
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
        /// DateTime.MinValue marks no date: Salvar sends NULL for it, and a load that finds no date
        /// leaves the current value untouched.
        /// </summary>
        private DateTime myData_Ult_Certificado = DateTime.MinValue;
        public clsCertificado_Qualidade_Item_Doc(clsSessao objSessao) : base(objSessao)
        {
        }
        
        public clsCertificado_Qualidade_Item_Doc(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsCertificado_Qualidade_Item_Doc(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #region Métodos
        public string Observacoes { get { return myObservacoes; } set { myObservacoes = value; } }
        public string ID { get => myID; set => myID = value; }
        public clsProduto Produto
        {
            get
            {
                // Loads lazily, once, and only when a key is known; with an empty key the getter
                // returns null. Example: after Carregar sets the key, the first read builds and
                // loads the product, and later reads return that same object.
                if (myProduto == null && myCeid_prod_fkey != string.Empty)
                {
                    // When this object's connection is open, the product shares it and loads on
                    // it. Otherwise the product gets its own connection from the connection
                    // string, which is closed right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myCeid_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myCeid_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            // Keeps the key in step with the assigned object; the setter reads Pkey from the
            // value, so it needs a non-null object.
            set { myProduto = value; myCeid_prod_fkey = myProduto.Pkey; }
        }
        public clsCertificado_Qualidade_Doc Certificado
        {
            get
            {
                // Same lazy pattern as Produto, keyed by the parent certificate ID instead of a
                // product key.
                if (myCertificado == null && myCeid_cerd_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCertificado = new clsCertificado_Qualidade_Doc(mySessao, myConexao);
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
            // Also copies the certificate's ID into the key used by Salvar and Carregar_Todos, so
            // it needs a non-null value.
            set { myCertificado = value; myCeid_cerd_fkey = myCertificado.ID; }
        }
        public string Norma { get => myNorma; set => myNorma = value; }
        public string Material { get => myMaterial; set => myMaterial = value; }
        public decimal Quimica_c { get => myQuimica_c; set => myQuimica_c = value; }
        public decimal Quimica_mn { get => myQuimica_mn; set => myQuimica_mn = value; }
        public decimal Quimica_si { get => myQuimica_si; set => myQuimica_si = value; }
        public decimal Quimica_p { get => myQuimica_p; set => myQuimica_p = value; }
        public decimal Quimica_s { get => myQuimica_s; set => myQuimica_s = value; }
        public decimal Quimica_cr { get => myQuimica_cr; set => myQuimica_cr = value; }
        public decimal Quimica_ni { get => myQuimica_ni; set => myQuimica_ni = value; }
        public decimal Quimica_mo { get => myQuimica_mo; set => myQuimica_mo = value; }
        public decimal Quimica_cu { get => myQuimica_cu; set => myQuimica_cu = value; }
        public string Mecanico_limite_escalonamento { get => myMecanico_limite_escalonamento; set => myMecanico_limite_escalonamento = value; }
        public string Mecanico_limite_resistencia { get => myMecanico_limite_resistencia; set => myMecanico_limite_resistencia = value; }
        public string Mecanico_cargar_ruptura { get => myMecanico_cargar_ruptura; set => myMecanico_cargar_ruptura = value; }
        public string Mecanico_limite_estriccao { get => myMecanico_limite_estriccao; set => myMecanico_limite_estriccao = value; }
        public string Mecanico_limite_alongamento { get => myMecanico_limite_alongamento; set => myMecanico_limite_alongamento = value; }
        public string Mecanico_limite_dureza { get => myMecanico_limite_dureza; set => myMecanico_limite_dureza = value; }
        public string Mecanico_limite_carga_prova { get => myMecanico_limite_carga_prova; set => myMecanico_limite_carga_prova = value; }
        public string Chave_Documento_Item_Saida { get => myChave_Documento_Item_Saida; set => myChave_Documento_Item_Saida = value; }
        public string Chave_Documento_Item_Entrada { get => myChave_Documento_Item_Entrada; set => myChave_Documento_Item_Entrada = value; }
        public string Corrida { get => myCorrida; set => myCorrida = value; }
        public DateTime Data_Ult_Certificado { get => myData_Ult_Certificado; set => myData_Ult_Certificado = value; }

        public void Salvar()
        {
            // Both the product and certificate keys are checked on every save, including updates,
            // even though the update procedure is sent neither key.
            if (String.IsNullOrWhiteSpace(myCeid_prod_fkey) || String.IsNullOrWhiteSpace(myCeid_cerd_fkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("NÃO É POSSIVEL SALVAR"));
            }
            Stored_Procedure COMAND;
            // A blank ID selects the insert procedure, which also takes the product, certificate
            // and document item links and returns the new key in @chave. The update procedure gets
            // only the ID plus the shared parameters below.
            if (String.IsNullOrWhiteSpace(myID))
            {
                COMAND = new Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Item_Doc_Salvar_Inserir");
                COMAND.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                COMAND.Adicionar_Parametro("@ceid_prod_fkey", SqlDbType.VarChar, myCeid_prod_fkey);
                COMAND.Adicionar_Parametro("@ceid_cerd_fkey ", SqlDbType.VarChar, myCeid_cerd_fkey);
                // Empty document item keys are sent as DBNull so the column holds NULL rather than
                // an empty string.
                if (myChave_Documento_Item_Saida != string.Empty) COMAND.Adicionar_Parametro("@ceid_fiot_fkey", SqlDbType.Char, myChave_Documento_Item_Saida); 
                else COMAND.Adicionar_Parametro("@ceid_fiot_fkey", SqlDbType.Char, DBNull.Value);

                if (myChave_Documento_Item_Entrada != string.Empty) COMAND.Adicionar_Parametro("@ceid_fiit_fkey", SqlDbType.Char, myChave_Documento_Item_Entrada);
                else COMAND.Adicionar_Parametro("@ceid_fiit_fkey", SqlDbType.Char, DBNull.Value);
            }
            else
            {
                COMAND = new Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Item_Doc_Salvar_Atualizar");
                COMAND.Adicionar_Parametro("@ceid_id", SqlDbType.Int, myID);
            }

            // Shared by both procedures: notes, standard, material, the nine chemical values, the
            // mechanical texts, the heat value and the date.
            COMAND.Adicionar_Parametro("@ceid_cerd_memo", SqlDbType.VarChar, myObservacoes);
            COMAND.Adicionar_Parametro("@ceid_Norma", SqlDbType.VarChar, myNorma);
            COMAND.Adicionar_Parametro("@ceid_Material", SqlDbType.VarChar, myMaterial);
            COMAND.Adicionar_Parametro("@ceid_Quimica_c", SqlDbType.Decimal, myQuimica_c);
            COMAND.Adicionar_Parametro("@ceid_Quimica_mn", SqlDbType.Decimal, myQuimica_mn);
            COMAND.Adicionar_Parametro("@ceid_Quimica_si", SqlDbType.Decimal, myQuimica_si);
            COMAND.Adicionar_Parametro("@ceid_Quimica_p", SqlDbType.Decimal, myQuimica_p);
            COMAND.Adicionar_Parametro("@ceid_Quimica_s", SqlDbType.Decimal, myQuimica_s);
            COMAND.Adicionar_Parametro("@ceid_Quimica_cr", SqlDbType.Decimal, myQuimica_cr);
            COMAND.Adicionar_Parametro("@ceid_Quimica_ni", SqlDbType.Decimal, myQuimica_ni);
            COMAND.Adicionar_Parametro("@ceid_Quimica_mo", SqlDbType.Decimal, myQuimica_mo);
            COMAND.Adicionar_Parametro("@ceid_Quimica_cu", SqlDbType.Decimal, myQuimica_cu);

            COMAND.Adicionar_Parametro("@ceid_Mecanico_limite_escalonamento", SqlDbType.VarChar, myMecanico_limite_escalonamento);
            COMAND.Adicionar_Parametro("@ceid_Mecanico_limite_resistencia", SqlDbType.VarChar, myMecanico_limite_resistencia);
            COMAND.Adicionar_Parametro("@ceid_Mecanico_cargar_ruptura", SqlDbType.VarChar, myMecanico_cargar_ruptura);
            COMAND.Adicionar_Parametro("@ceid_Mecanico_limite_estriccao", SqlDbType.VarChar, myMecanico_limite_estriccao);
            COMAND.Adicionar_Parametro("@ceid_Mecanico_limite_alongamento", SqlDbType.VarChar, myMecanico_limite_alongamento);
            COMAND.Adicionar_Parametro("@ceid_Mecanico_limite_dureza", SqlDbType.VarChar, myMecanico_limite_dureza);
            COMAND.Adicionar_Parametro("@ceid_Mecanico_limite_carga_prova", SqlDbType.VarChar, myMecanico_limite_carga_prova);

            COMAND.Adicionar_Parametro("@ceid_Corrida", SqlDbType.VarChar, myCorrida);
            // The MinValue sentinel becomes NULL; any other date is sent as is.
            if (myData_Ult_Certificado != DateTime.MinValue) COMAND.Adicionar_Parametro("@ceid_data_ult_certificado", SqlDbType.DateTime, myData_Ult_Certificado);
            else COMAND.Adicionar_Parametro("@ceid_data_ult_certificado", SqlDbType.DateTime, DBNull.Value);
            try
            {
                myConexao.Executar_Stored_Procedure(COMAND);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Only after an insert: the return parameter becomes the ID, so a second Salvar on the
            // same object takes the update path. Example: the insert returns 57, ID becomes "57"
            // and the next save updates row 57.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = COMAND.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // ID must be set before loading; the Trim call assumes a non-null value.
            if (myID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure COMAND = new Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Item_Doc_Carregar_ID");
            COMAND.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(COMAND);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // Fields are overwritten only when a row is found, so a miss leaves the object as it
            // was and returns false.
            if (COMAND.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(COMAND.Retorno_DataSet, false);
            }

            bool vRetorno = COMAND.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The dataset can be disposed here because only the copied field values are kept.
            COMAND.Retorno_DataSet.Dispose();
            COMAND = null;
            return vRetorno;
        }
        /// <summary>
        /// Loads by product key instead of by ID. The returned row also sets ID, so a later Salvar
        /// updates that row rather than inserting a new one. The date comes from the cerd_regi_date
        /// column instead of the item's own date column.
        /// </summary>
        public bool Carregar_Ultimo_Por_Produto(string sProd_Pkey)
        {
            if (sProd_Pkey.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Chave do Item"));
            }

            Stored_Procedure COMAND = new Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Item_Doc_Carregar_Por_Produtos");
            COMAND.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProd_Pkey);
            try
            {
                myConexao.Carregar_Stored_Procedure(COMAND);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            if (COMAND.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(COMAND.Retorno_DataSet, true);
            }

            bool vRetorno = COMAND.Retorno_DataSet.Tables[0].Rows.Count > 0;
            COMAND.Retorno_DataSet.Dispose();
            COMAND = null;
            return vRetorno;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields and marks the object loaded;
        /// ultDate picks which column supplies Data_Ult_Certificado.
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
            // Convert.ToDecimal does not accept DBNull, so the chemical columns must come back
            // non-null.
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
            // DBNull keys read back as empty strings, which matches the empty-string check Salvar
            // uses to send NULL.
            myChave_Documento_Item_Saida = dsQry.Tables[0].Rows[0]["ceid_fiot_fkey"].ToString();
            Chave_Documento_Item_Entrada = dsQry.Tables[0].Rows[0]["ceid_fiit_fkey"].ToString();
            if (ultDate)
            {
                // ToString on DBNull yields an empty string, so a NULL date is skipped and the
                // field keeps its previous value.
                if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["cerd_regi_date"].ToString())) myData_Ult_Certificado = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cerd_regi_date"]);
            }
            else
            {
                 if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["ceid_data_ult_certificado"].ToString())) myData_Ult_Certificado = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ceid_data_ult_certificado"]);
            }
           

        }

        /// <summary>
        /// Returns the item rows for the current certificate key; the dataset is handed to the
        /// caller and is not disposed here.
        /// </summary>
        public DataSet Carregar_Todos()
        {
            Stored_Procedure COMAND = new Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Itens_Doc_Carregar");
            COMAND.Adicionar_Parametro("@ceid_cerd_fkey", SqlDbType.Int, myCeid_cerd_fkey);
            myConexao.Carregar_Stored_Procedure(COMAND);
            return COMAND.Retorno_DataSet;
        }
        /// <summary>
        /// Deletes by ID and returns true once the procedure runs. Unlike in Salvar and Carregar,
        /// errors from the procedure propagate without Traduzir_Erro. The fields are not cleared,
        /// so ID still holds the deleted key afterwards.
        /// </summary>
        public bool Excluir()
        {
            if (myID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure COMAND = new Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Itens_Doc_Excluir");
            COMAND.Adicionar_Parametro("@ceid_id", System.Data.SqlDbType.Int, myID);

            myConexao.Executar_Stored_Procedure(COMAND);

            return true;
        }

        #endregion
    }
}
