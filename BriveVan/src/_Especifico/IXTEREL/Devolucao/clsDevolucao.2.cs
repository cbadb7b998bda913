/*
 * Maps one clsDevolucao record to its stored procedures. Salvar inserts or updates it, Carregar
 * reads one row by ID into the fields, Carregar_Todos lists records for a date range, and Excluir
 * deletes by ID. The links to clsNota_Fiscal_Propria, clsNota_Fiscal_Terceiros,
 * clsDevolucao_Item_Devolvidos and clsDevolucao_Item_Trocados are held as string keys. Each linked
 * object is loaded lazily on its first property read: it reuses this object's connection when that
 * connection is open, and otherwise opens and then closes its own. The private fields are the
 * state shared by all methods: _Carregar_Campos fills them, Salvar sends them, and a blank myID
 * makes Salvar insert rather than update.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using System;
using System.Data;


namespace BriveVan._Especifico.IXTEREL.Devolucao
{
    public class clsDevolucao : ClasseBase
    {
        #region "Atributos"
        /// <summary>
        /// An empty ID means the row is not stored yet. Salvar then inserts it and replaces the ID
        /// with the key the procedure returns; for example, "" becomes "57" when the procedure
        /// returns 57.
        /// </summary>
        private string myID = string.Empty;
        private string mySite = string.Empty;
        /// <summary>
        /// The nullable dates stay null until they are set or read from a non-null column.
        /// </summary>
        private DateTime? myRegi_Date = null;
        /// <summary>
        /// Filled only by _Carregar_Campos from devo_docu_numb. The property has no setter and
        /// Salvar never sends this value, so it always comes from the database.
        /// </summary>
        private string myDocu_Numb = string.Empty;
        /// <summary>
        /// Deid_Id and Deit_Id hold the IDs of the linked clsDevolucao_Item_Devolvidos and
        /// clsDevolucao_Item_Trocados rows. On insert, a blank or whitespace value is sent as
        /// DBNull.
        /// </summary>
        private string myDeid_Id = string.Empty;
        private string myDeit_Id = string.Empty;
        /// <summary>
        /// Fiou_Fkey and Fiin_Fkey are the Pkey values of the linked invoice objects. They are kept
        /// in step by the object setters, and a blank value is saved as DBNull.
        /// </summary>
        private string myFiou_Fkey = string.Empty;
        private string myFiin_Fkey = string.Empty;
        /// <summary>
        /// On insert, Regi_Cuse_Fkey is sent as it stands, while the two approver keys below become
        /// DBNull when blank.
        /// </summary>
        private string myRegi_Cuse_Fkey = string.Empty;
        private string myApr1_Cuse_Fkey = string.Empty;
        private string myApr2_Cuse_Fkey = string.Empty;
        private string myMotivo = string.Empty;
        private string myObservacao = string.Empty;
        private DateTime? myApr1_Cuse_Date = null;
        private DateTime? myApr2_Cuse_Date = null;
        #endregion

        #region "Propriedades Objetos"
        /// <summary>
        /// Holds the cached linked object; it stays null until the first successful read or an
        /// assignment.
        /// </summary>
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                // The object loads only once. A cached object is returned as it is, even if
                // Fiou_Fkey is later changed through its own property.
                if (myNota_Fiscal_Propria == null)
                {
                    // With no key there is nothing to load, and the getter returns null.
                    if (!string.IsNullOrEmpty(myFiou_Fkey))
                    {
                        // When this object's connection is open, the child shares it. Otherwise
                        // the child builds its own connection from the connection string and
                        // closes it right after Carregar, so no extra connection is left open.
                        if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                            myNota_Fiscal_Propria.Pkey = myFiou_Fkey;
                            myNota_Fiscal_Propria.Carregar();
                        }
                        else
                        {
                            myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
                            myNota_Fiscal_Propria.Pkey = myFiou_Fkey;
                            myNota_Fiscal_Propria.Carregar();
                            ((ClasseBase)myNota_Fiscal_Propria).Conexao.Fechar();
                        }
                    }
                }
                return myNota_Fiscal_Propria;
            }
            set
            {
                myNota_Fiscal_Propria = value;
                // Keeps the key in step with the object so that Salvar writes the new link.
                // Assigning null sets the key to null, and the getter then treats that as no link.
                myFiou_Fkey = myNota_Fiscal_Propria?.Pkey;
            }
        }

        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get
            {
                // Same lazy load as Nota_Fiscal_Propria, keyed by Fiin_Fkey.
                if (myNota_Fiscal_Terceiros == null)
                {
                    if (!string.IsNullOrEmpty(myFiin_Fkey))
                    {
                        if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                            myNota_Fiscal_Terceiros.Pkey = myFiin_Fkey;
                            myNota_Fiscal_Terceiros.Carregar();
                        }
                        else
                        {
                            myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao.String_Conexao);
                            myNota_Fiscal_Terceiros.Pkey = myFiin_Fkey;
                            myNota_Fiscal_Terceiros.Carregar();
                            ((ClasseBase)myNota_Fiscal_Terceiros).Conexao.Fechar();
                        }
                    }
                }
                return myNota_Fiscal_Terceiros;
            }
            set
            {
                myNota_Fiscal_Terceiros = value;
                // Assigning null clears Fiin_Fkey to null, and Salvar then sends DBNull for it on
                // insert.
                myFiin_Fkey = myNota_Fiscal_Terceiros?.Pkey;
            }
        }

        private clsDevolucao_Item_Devolvidos myItem_Devolvidos = null;
        public clsDevolucao_Item_Devolvidos Item_Devolvidos
        {
            get
            {
                // Same lazy load, but the child is located by its ID rather than a Pkey, using
                // Deid_Id.
                if (myItem_Devolvidos == null)
                {
                    if (myDeid_Id != string.Empty)
                    {
                        if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myItem_Devolvidos = new clsDevolucao_Item_Devolvidos(mySessao, myConexao);
                            myItem_Devolvidos.ID = myDeid_Id;
                            myItem_Devolvidos.Carregar();
                        }
                        else
                        {
                            myItem_Devolvidos = new clsDevolucao_Item_Devolvidos(mySessao, myConexao.String_Conexao);
                            myItem_Devolvidos.ID = myDeid_Id;
                            myItem_Devolvidos.Carregar();
                            // Closes only the connection the child opened for itself; the shared
                            // connection of the other branch is left open.
                            myItem_Devolvidos.Conexao.Fechar();
                        }
                    }
                }
                return myItem_Devolvidos;
            }
            set
            {
                myItem_Devolvidos = value;
                // An item object that was never saved has an empty ID, so the link is then stored
                // as DBNull on insert.
                myDeid_Id = myItem_Devolvidos?.ID;
            }
        }

        private clsDevolucao_Item_Trocados myItem_Trocados = null;
        public clsDevolucao_Item_Trocados Item_Trocados
        {
            get
            {
                // Same lazy load as Item_Devolvidos, keyed by Deit_Id.
                if (myItem_Trocados == null)
                {
                    if (myDeit_Id != string.Empty)
                    {
                        if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myItem_Trocados = new clsDevolucao_Item_Trocados(mySessao, myConexao);
                            myItem_Trocados.ID = myDeit_Id;
                            myItem_Trocados.Carregar();
                        }
                        else
                        {
                            myItem_Trocados = new clsDevolucao_Item_Trocados(mySessao, myConexao.String_Conexao);
                            myItem_Trocados.ID = myDeit_Id;
                            myItem_Trocados.Carregar();
                            myItem_Trocados.Conexao.Fechar();
                        }
                    }
                }
                return myItem_Trocados;
            }
            set
            {
                myItem_Trocados = value;
                myDeit_Id = myItem_Trocados?.ID;
            }
        }

        /// <summary>
        /// Setting ID selects the row that Carregar and Excluir work on. Setting it before Salvar
        /// turns the save into an update.
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public string Site
        {
            get { return mySite; }
            set { mySite = value; }
        }

        public DateTime? Regi_Date
        {
            get { return myRegi_Date; }
            set { myRegi_Date = value; }
        }

        public string Docu_Numb
        {
            get { return myDocu_Numb; }
        }

        public string Deid_Id
        {
            get { return myDeid_Id; }
            set { myDeid_Id = value; }
        }

        public string Deit_Id
        {
            get { return myDeit_Id; }
            set { myDeit_Id = value; }
        }

        public string Fiou_Fkey
        {
            get { return myFiou_Fkey; }
            set { myFiou_Fkey = value; }
        }

        public string Fiin_Fkey
        {
            get { return myFiin_Fkey; }
            set { myFiin_Fkey = value; }
        }

        public string Regi_Cuse_Fkey
        {
            get { return myRegi_Cuse_Fkey; }
            set { myRegi_Cuse_Fkey = value; }
        }

        public string Apr1_Cuse_Fkey
        {
            get { return myApr1_Cuse_Fkey; }
            set { myApr1_Cuse_Fkey = value; }
        }

        public string Apr2_Cuse_Fkey
        {
            get { return myApr2_Cuse_Fkey; }
            set { myApr2_Cuse_Fkey = value; }
        }

        public string Motivo
        {
            get { return myMotivo; }
            set { myMotivo = value; }
        }

        public string Observacao
        {
            get { return myObservacao; }
            set { myObservacao = value; }
        }

        public DateTime? Apr1_Cuse_Date
        {
            get { return myApr1_Cuse_Date; }
            set { myApr1_Cuse_Date = value; }
        }

        public DateTime? Apr2_Cuse_Date
        {
            get { return myApr2_Cuse_Date; }
            set { myApr2_Cuse_Date = value; }
        }
        #endregion

        #region "Construtores"
        /// <summary>
        /// All three constructors pass the session to ClasseBase, either alone, with a connection
        /// string, or with an existing ConexaoSqlClient. The lazy properties and procedures then
        /// use that connection through myConexao.
        /// </summary>
        public clsDevolucao(clsSessao objSessao) : base(objSessao) { }
        public clsDevolucao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsDevolucao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region "Métodos"

        /// <summary>
        /// Chooses insert or update by whether myID is blank and builds the parameter list to
        /// match. It runs the procedure through myConexao, and after an insert it takes the new ID
        /// from the return parameter.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSp;

            // Only the insert sends site, registration date, links and user keys. The update
            // procedure receives just the ID and the four values added after this if, so those
            // other columns cannot be changed through Salvar once the row exists.
            if (string.IsNullOrWhiteSpace(myID))
            {
                objSp = new Stored_Procedure("sp_IXTEREL_clsDevolucao_Salvar_Inserir");
                // @chave is the return parameter, read back into myID after the procedure runs.
                objSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSp.Adicionar_Parametro("@devo_site", SqlDbType.Char, mySite, false);
                // Regi_Date is passed as it stands; only the approval dates further down are
                // mapped to DBNull when they have no value.
                objSp.Adicionar_Parametro("@devo_regi_date", SqlDbType.DateTime, myRegi_Date, false);
                // Blank or whitespace keys are sent as DBNull, so the column is stored as null
                // rather than as an empty or padded string.
                if (!string.IsNullOrWhiteSpace(myDeid_Id))
                {
                    objSp.Adicionar_Parametro("@devo_deid_id", SqlDbType.Int, myDeid_Id, false);
                }
                else
                {
                    objSp.Adicionar_Parametro("@devo_deid_id", SqlDbType.Int, DBNull.Value, false);
                }
                if (!string.IsNullOrWhiteSpace(myDeit_Id))
                {
                    objSp.Adicionar_Parametro("@devo_deit_id", SqlDbType.Int, myDeit_Id, false);
                }
                else
                {
                    objSp.Adicionar_Parametro("@devo_deit_id", SqlDbType.Int, DBNull.Value, false);
                }
                if (!string.IsNullOrWhiteSpace(myFiou_Fkey))
                {
                    objSp.Adicionar_Parametro("@devo_fiou_fkey", SqlDbType.Char, myFiou_Fkey, false);
                }
                else
                {
                    objSp.Adicionar_Parametro("@devo_fiou_fkey", SqlDbType.Char, DBNull.Value, false);
                }
                if (!string.IsNullOrWhiteSpace(myFiin_Fkey))
                {
                    objSp.Adicionar_Parametro("@devo_fiin_fkey", SqlDbType.Char, myFiin_Fkey, false);
                }
                else
                {
                    objSp.Adicionar_Parametro("@devo_fiin_fkey", SqlDbType.Char, DBNull.Value, false);
                }
                objSp.Adicionar_Parametro("@devo_regi_cuse_fkey", SqlDbType.Char, myRegi_Cuse_Fkey, false);
                if (!string.IsNullOrWhiteSpace(myApr1_Cuse_Fkey))
                {
                    objSp.Adicionar_Parametro("@devo_apr1_cuse_fkey", SqlDbType.Char, myApr1_Cuse_Fkey, false);
                }
                else
                {
                    objSp.Adicionar_Parametro("@devo_apr1_cuse_fkey", SqlDbType.Char, DBNull.Value, false);
                }
                if (!string.IsNullOrWhiteSpace(myApr2_Cuse_Fkey))
                {
                    objSp.Adicionar_Parametro("@devo_apr2_cuse_fkey", SqlDbType.Char, myApr2_Cuse_Fkey, false);
                }
                else
                {
                    objSp.Adicionar_Parametro("@devo_apr2_cuse_fkey", SqlDbType.Char, DBNull.Value, false);
                }
            }
            else
            {
                objSp = new Stored_Procedure("sp_IXTEREL_clsDevolucao_Salvar_Atualizar");
                objSp.Adicionar_Parametro("@devo_id", SqlDbType.Int, myID, false);
            }

            // Motivo, Observacao and both approval dates go to both the insert and the update
            // procedure.
            objSp.Adicionar_Parametro("@devo_motivo", SqlDbType.VarChar, myMotivo, false);
            objSp.Adicionar_Parametro("@devo_observacao", SqlDbType.VarChar, myObservacao, false);
            // The HasValue check maps null to DBNull. For example, Apr1_Cuse_Date == null stores
            // NULL in @devo_apr1_cuse_date.
            if (myApr1_Cuse_Date.HasValue)
            {
                objSp.Adicionar_Parametro("@devo_apr1_cuse_date", SqlDbType.DateTime, myApr1_Cuse_Date, false);
            }
            else
            {
                objSp.Adicionar_Parametro("@devo_apr1_cuse_date", SqlDbType.DateTime, DBNull.Value, false);
            }
            if (myApr2_Cuse_Date.HasValue)
            {
                objSp.Adicionar_Parametro("@devo_apr2_cuse_date", SqlDbType.DateTime, myApr2_Cuse_Date, false);
            }
            else
            {
                objSp.Adicionar_Parametro("@devo_apr2_cuse_date", SqlDbType.DateTime, DBNull.Value, false);
            }

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSp);
            }
            catch (Exception ex)
            {
                // Any failure is rethrown through Erros.Traduzir_Erro before myID is touched. A
                // failed insert therefore leaves the ID blank, and the next Salvar tries an insert
                // again.
                throw Erros.Traduzir_Erro(ex);
            }

            // myID still holds its value from before the save, so only the insert path reads
            // Retorno_Valor and marks the object as loaded.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Requires a non-blank ID, loads one row by it and returns whether a row was found. When
        /// no row is found, every field keeps its current value and the method returns false.
        /// </summary>
        public bool Carregar()
        {
            // Whitespace-only IDs count as empty after Trim and raise CampoNaoPreenchido_Exception
            // for "ID".
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_IXTEREL_clsDevolucao_Carregar_ID");
            objQry.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.Preencher_Dataset);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first table is checked, and _Carregar_Campos reads its first row.
            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objQry.Retorno_DataSet);
            }

            bool bResultado = objQry.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet can be disposed here because its values have already been copied into
            // the fields.
            objQry.Retorno_DataSet.Dispose();
            objQry = null;

            return bResultado;
        }

        /// <summary>
        /// Copies row 0 into the fields and marks the object as loaded. It expects every devo_*
        /// column named below to be present in the result.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["devo_id"].ToString();
            mySite = dsQry.Tables[0].Rows[0]["devo_site"].ToString();
            // DBNull converts to an empty string, so the date is assigned only when the column has
            // a value. A null column leaves the previous field value in place instead of clearing
            // it.
            if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["devo_regi_date"].ToString())) myRegi_Date = (DateTime)dsQry.Tables[0].Rows[0]["devo_regi_date"];
            myDocu_Numb = dsQry.Tables[0].Rows[0]["devo_docu_numb"].ToString();
            // Null link columns become empty strings, which the lazy getters read as no link.
            myDeid_Id = dsQry.Tables[0].Rows[0]["devo_deid_id"].ToString();
            myDeit_Id = dsQry.Tables[0].Rows[0]["devo_deit_id"].ToString();
            myFiou_Fkey = dsQry.Tables[0].Rows[0]["devo_fiou_fkey"].ToString();
            myFiin_Fkey = dsQry.Tables[0].Rows[0]["devo_fiin_fkey"].ToString();
            myRegi_Cuse_Fkey = dsQry.Tables[0].Rows[0]["devo_regi_cuse_fkey"].ToString();
            myApr1_Cuse_Fkey = dsQry.Tables[0].Rows[0]["devo_apr1_cuse_fkey"].ToString();
            myApr2_Cuse_Fkey = dsQry.Tables[0].Rows[0]["devo_apr2_cuse_fkey"].ToString();
            myMotivo = dsQry.Tables[0].Rows[0]["devo_motivo"].ToString();
            myObservacao = dsQry.Tables[0].Rows[0]["devo_observacao"].ToString();
            if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["devo_apr1_cuse_date"].ToString())) myApr1_Cuse_Date = (DateTime)dsQry.Tables[0].Rows[0]["devo_apr1_cuse_date"];
            if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["devo_apr2_cuse_date"].ToString())) myApr2_Cuse_Date = (DateTime)dsQry.Tables[0].Rows[0]["devo_apr2_cuse_date"];
        }

        /// <summary>
        /// Hands DataInicial and DataFinal to the list procedure and returns its DataSet, which the
        /// caller then owns. Errors here propagate without Erros.Traduzir_Erro.
        /// </summary>
        public DataSet Carregar_Todos(DateTime DataInicial, DateTime DataFinal)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_IXTEREL_clsDevolucao_Carregar");
            objQry.Adicionar_Parametro("@DataInicial", SqlDbType.DateTime, DataInicial, false);
            objQry.Adicionar_Parametro("@DataFinal", SqlDbType.DateTime, DataFinal, false);
            this.myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.Preencher_Dataset);
            return objQry.Retorno_DataSet;
        }

        /// <summary>
        /// Deletes by ID and returns true whenever the procedure runs without throwing. All fields,
        /// including myID, keep their values afterwards.
        /// </summary>
        public bool Excluir()
        {
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_IXTEREL_clsDevolucao_Excluir");
            objQry.Adicionar_Parametro("@devo_id", SqlDbType.Int, myID, false);
            this.myConexao.Executar_Stored_Procedure(objQry);
            return true;
        }

        #endregion
    }
}
