/*
 * Stores one row of per-item values (codes, description, units, quantities and amounts) keyed by
 * the key of a clsNota_Fiscal_Terceiros_Item, and moves that row to and from the database through
 * stored procedures. To write, a caller assigns the item (or loads it), fills the XML_ properties
 * and calls Inserir; to read, it sets the item and calls Carregar, which fills every field from
 * the first returned row. The linked item and the creating session are held as a stored key plus a
 * cached object: the getters build and load the object on first read, and Carregar discards the
 * cache so the next read reloads with the new key.
 */
using System;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Terceiros_Item_De_Para : ClasseBase
    {
        public BriveVan.Objetos.clsNota_Fiscal_Terceiros_Item Nota_Fiscal_Terceiros_Item
        {
            get
            {
                // Loads lazily only when nothing is cached and a key exists; with the key "" the
                // getter returns null and touches no database. Once built, the object stays cached
                // even if its Carregar found nothing, so later reads do not query again.
                if (myNota_Fiscal_Terceiros_Item == null && myFitsr_fiit_pkey != "")
                {
                    // Reuses the shared connection while it is open; otherwise the item gets its
                    // own connection from the connection string, which is closed right after
                    // loading so no connection is left open.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros_Item = new BriveVan.Objetos.clsNota_Fiscal_Terceiros_Item(mySessao, myConexao);
                        myNota_Fiscal_Terceiros_Item.Pkey = myFitsr_fiit_pkey;
                        myNota_Fiscal_Terceiros_Item.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Terceiros_Item = new BriveVan.Objetos.clsNota_Fiscal_Terceiros_Item(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros_Item.Pkey = myFitsr_fiit_pkey;
                        myNota_Fiscal_Terceiros_Item.Carregar();
                        myNota_Fiscal_Terceiros_Item.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Terceiros_Item;
            }
            set
            {
                // Keeps the cached object and its key in step, so Inserir and Carregar use this
                // item's key; assigning null throws, because Pkey is read from the new value.
                myNota_Fiscal_Terceiros_Item = value;
                myFitsr_fiit_pkey = myNota_Fiscal_Terceiros_Item.Pkey;
            }
        }

        public clsSessao Sessao
        {
            get
            {
                // Same lazy pattern as the item property, keyed by the session id read by
                // _Carregar_Campos; an empty id yields null.
                if (myCriacao_Sessao == null && myFitsr_sessa_id != "")
                {
                    // The open shared connection is reused, otherwise a separate one is opened
                    // from the connection string and closed after the load.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCriacao_Sessao = new clsSessao(myUsuario, myConexao);
                        myCriacao_Sessao.ID = myFitsr_sessa_id;
                        myCriacao_Sessao.Carregar();
                    }
                    else
                    {
                        myCriacao_Sessao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        myCriacao_Sessao.ID = myFitsr_sessa_id;
                        myCriacao_Sessao.Carregar();
                        myCriacao_Sessao.Conexao.Fechar();
                    }
                }

                return myCriacao_Sessao;
            }
            set
            {
                myCriacao_Sessao = value;
                // Only the cached id changes here; Inserir sends the ID of the object's own
                // session (mySessao), not this value.
                myFitsr_sessa_id = myCriacao_Sessao.ID;
            }
        }

        // Propriedades somente de leitura.
        public System.DateTime Data_Criacao { get { return myData_Criacao; } }

        // Propriedades de leitura e escrita.
        public int XML_nItem
        {
            get
            {
                return myXML_nItem;
            }
            set
            {
                myXML_nItem = value;
            }
        }

        public string XML_cProd
        {
            get
            {
                return myXML_cProd;
            }
            set
            {
                myXML_cProd = value;
            }
        }

        public string XML_cEAN
        {
            get
            {
                return myXML_cEAN;
            }
            set
            {
                myXML_cEAN = value;
            }
        }

        public string XML_xProd
        {
            get
            {
                return myXML_xProd;
            }
            set
            {
                myXML_xProd = value;
            }
        }

        public string XML_NCM
        {
            get
            {
                return myXML_NCM;
            }
            set
            {
                myXML_NCM = value;
            }
        }

        public string XML_CFOP
        {
            get
            {
                return myXML_CFOP;
            }
            set
            {
                myXML_CFOP = value;
            }
        }

        public string XML_uCom
        {
            get
            {
                return myXML_uCom;
            }
            set
            {
                myXML_uCom = value;
            }
        }

        public decimal XML_qCom
        {
            get
            {
                return myXML_qCom;
            }
            set
            {
                myXML_qCom = value;
            }
        }

        public decimal XML_vUnCom
        {
            get
            {
                return myXML_vUnCom;
            }
            set
            {
                myXML_vUnCom = value;
            }
        }

        public string XML_uTrib
        {
            get
            {
                return myXML_uTrib;
            }
            set
            {
                myXML_uTrib = value;
            }
        }

        public decimal XML_qTrib
        {
            get
            {
                return myXML_qTrib;
            }
            set
            {
                myXML_qTrib = value;
            }
        }

        public decimal XML_vProd
        {
            get
            {
                return myXML_vProd;
            }
            set
            {
                myXML_vProd = value;
            }
        }

        public decimal XML_vUnTrib
        {
            get
            {
                return myXML_vUnTrib;
            }
            set
            {
                myXML_vUnTrib = value;
            }
        }

        public decimal XML_vFrete
        {
            get
            {
                return myXML_vFrete;
            }
            set
            {
                myXML_vFrete = value;
            }
        }

        public decimal XML_vSeg
        {
            get
            {
                return myXML_vSeg;
            }
            set
            {
                myXML_vSeg = value;
            }
        }

        public decimal XML_vDesc
        {
            get
            {
                return myXML_vDesc;
            }
            set
            {
                myXML_vDesc = value;
            }
        }

        public decimal XML_vOutro
        {
            get
            {
                return myXML_vOutro;
            }
            set
            {
                myXML_vOutro = value;
            }
        }

        public decimal XML_vICMSSTRet
        {
            get 
            {
                return myXML_vICMSSTRet;
            }
            set
            {
                myXML_vICMSSTRet = value;
            }
        }

        public decimal XML_vBCSTRet
        {
            get
            {
                return myXML_vBCSTRet;
            }
            set
            {
                myXML_vBCSTRet = value;
            }
        }


        // Variáveis da Nota_Fiscal_Terceiros_Item.
        private BriveVan.Objetos.clsNota_Fiscal_Terceiros_Item myNota_Fiscal_Terceiros_Item = null;
        /// <summary>
        /// An empty string means no item is linked, and Inserir and Carregar then throw the
        /// not-filled exception.
        /// </summary>
        private string myFitsr_fiit_pkey = "";

        private clsSessao myCriacao_Sessao = null;
        /// <summary>
        /// Kept as text because it comes from the row's ToString; an empty id keeps the Sessao
        /// getter from loading.
        /// </summary>
        private string myFitsr_sessa_id = "";

        /// <summary>
        /// Stays at DateTime.MinValue until a row is loaded, since only _Carregar_Campos assigns
        /// it.
        /// </summary>
        private DateTime myData_Criacao = System.DateTime.MinValue;

        /// <summary>
        /// All XML_ fields start at "" or 0, so a new object that is inserted without setting them
        /// sends empty strings and zeros.
        /// </summary>
        private int myXML_nItem = 0;
        private string myXML_cProd = "";
        private string myXML_cEAN = "";
        private string myXML_xProd = "";
        private string myXML_NCM = "";
        private string myXML_CFOP = "";
        private string myXML_uCom = "";
        private decimal myXML_qCom = 0;
        private decimal myXML_vUnCom = 0;
        private string myXML_uTrib = "";
        private decimal myXML_qTrib = 0;
        private decimal myXML_vProd = 0;
        private decimal myXML_vUnTrib = 0;
        private decimal myXML_vFrete = 0;
        private decimal myXML_vSeg = 0;
        private decimal myXML_vDesc = 0;
        private decimal myXML_vOutro = 0;
        private decimal myXML_vICMSSTRet = 0;
        private decimal myXML_vBCSTRet = 0;

        #region "Construtores da Classe"
        /// <summary>
        /// The three constructors differ only in how the base class gets its database access: from
        /// the session alone, from a connection string, or from an existing connection that may be
        /// shared.
        /// </summary>
        public clsNota_Fiscal_Terceiros_Item_De_Para(clsSessao objSessao) : base (objSessao) { }
        public clsNota_Fiscal_Terceiros_Item_De_Para(clsSessao objSessao, string sString_Conexao) : base (objSessao, sString_Conexao) { }
        public clsNota_Fiscal_Terceiros_Item_De_Para(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base (objSessao, objConexao) { }
        #endregion

        #region "Métodos da Classe"
        private void Salvar()
        {

        }

        /// <summary>
        /// Persists the current field values as a new row and marks the object as loaded when the
        /// procedure succeeds.
        /// </summary>
        public void Inserir()
        {
            // A linked item key is required because the row is identified by that key;
            // whitespace-only keys are rejected too.
            if (string.IsNullOrWhiteSpace(myFitsr_fiit_pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Nota_Fiscal_Terceiros_Item"));
            }

            CALTARIX.Stored_Procedure cmdExecutar = new CALTARIX.Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Item_De_Para_Inserir");
            // The item key goes as Char and the session ID as Int, while the codes and text go as
            // VarChar and the amounts as Decimal.
            cmdExecutar.Adicionar_Parametro("@fitsr_fiit_pkey", System.Data.SqlDbType.Char, myFitsr_fiit_pkey);
            cmdExecutar.Adicionar_Parametro("@fitsr_sessa_id", System.Data.SqlDbType.Int, mySessao.ID);
            cmdExecutar.Adicionar_Parametro("@fitsr_nItem", System.Data.SqlDbType.Int, myXML_nItem);
            cmdExecutar.Adicionar_Parametro("@fitsr_cProd", System.Data.SqlDbType.VarChar, myXML_cProd);
            cmdExecutar.Adicionar_Parametro("@fitsr_cEAN", System.Data.SqlDbType.VarChar, myXML_cEAN);
            cmdExecutar.Adicionar_Parametro("@fitsr_xProd", System.Data.SqlDbType.VarChar, myXML_xProd);
            cmdExecutar.Adicionar_Parametro("@fitsr_NCM", System.Data.SqlDbType.VarChar, myXML_NCM);
            cmdExecutar.Adicionar_Parametro("@fitsr_CFOP", System.Data.SqlDbType.VarChar, myXML_CFOP);
            cmdExecutar.Adicionar_Parametro("@fitsr_uCom", System.Data.SqlDbType.VarChar, myXML_uCom);
            cmdExecutar.Adicionar_Parametro("@fitsr_qCom", System.Data.SqlDbType.Decimal, myXML_qCom);
            cmdExecutar.Adicionar_Parametro("@fitsr_vUnCom", System.Data.SqlDbType.Decimal, myXML_vUnCom);
            cmdExecutar.Adicionar_Parametro("@fitsr_uTrib", System.Data.SqlDbType.VarChar, myXML_uTrib);
            cmdExecutar.Adicionar_Parametro("@fitsr_qTrib", System.Data.SqlDbType.Decimal, myXML_qTrib);
            cmdExecutar.Adicionar_Parametro("@fitsr_vProd", System.Data.SqlDbType.Decimal, myXML_vProd);
            cmdExecutar.Adicionar_Parametro("@fitsr_vUnTrib", System.Data.SqlDbType.Decimal, myXML_vUnTrib);
            cmdExecutar.Adicionar_Parametro("@fitsr_vFrete", System.Data.SqlDbType.Decimal, myXML_vFrete);
            cmdExecutar.Adicionar_Parametro("@fitsr_vSeg", System.Data.SqlDbType.Decimal, myXML_vSeg);
            cmdExecutar.Adicionar_Parametro("@fitsr_vDesc", System.Data.SqlDbType.Decimal, myXML_vDesc);
            cmdExecutar.Adicionar_Parametro("@fitsr_vOutro", System.Data.SqlDbType.Decimal, myXML_vOutro);

            try
            {
                // Any error from the procedure is passed through Traduzir_Erro and rethrown, so
                // callers get the translated exception and the loaded flag stays unchanged.
                myConexao.Executar_Stored_Procedure(cmdExecutar);
                myCarregado = true;
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Looks up the row whose key equals the linked item key and returns true when one was
        /// found. With no rows every field keeps its previous value and false is returned. For
        /// example, two matching rows still give true, but only the first is read.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myFitsr_fiit_pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Nota_Fiscal_Terceiros_Item"));
            }

            CALTARIX.Stored_Procedure cmdExecutar = new CALTARIX.Stored_Procedure("clsNota_Fiscal_Terceiros_Item_De_Para_Carregar_ID");
            // The item key is sent as @ID, so there is at most one lookup per item key from this
            // side.
            cmdExecutar.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, myFitsr_fiit_pkey);

            try
            {
                myConexao.Carregar_Stored_Procedure(cmdExecutar);
            }
            catch (Exception ex_SQL)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_SQL);
            }

            // Fields are filled only when the first table has rows, which keeps _Carregar_Campos
            // from reading Rows[0] of an empty table.
            if (cmdExecutar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(cmdExecutar.Retorno_DataSet);

            }

            bool blnRetorno = cmdExecutar.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The result set is disposed once the fields and return value have been taken from it,
            // so nothing outside this method may keep a reference to it.
            cmdExecutar.Retorno_DataSet.Dispose();
            cmdExecutar = null;

            return blnRetorno;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields, replacing the current ones.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            // Sets the loaded flag first, so a mid-copy conversion error still leaves the flag set
            // while later fields keep their old values.
            myCarregado = true;

            // Clearing the cached object whenever its key is replaced makes the next property read
            // load the object that matches the new key.
            myNota_Fiscal_Terceiros_Item = null;
            myFitsr_fiit_pkey = dsQry.Tables[0].Rows[0]["fitsr_fiit_pkey"].ToString();

            myCriacao_Sessao = null;
            myFitsr_sessa_id = dsQry.Tables[0].Rows[0]["fitsr_sessa_id"].ToString();

            // A NULL here or in any numeric column makes Convert throw, whereas NULL text columns
            // become "" through DBNull.ToString.
            myData_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fitsr_regi_date"]);
            // The value is converted through a 16-bit integer before being widened into the int
            // field, so it must fit that range or Convert throws.
            myXML_nItem = Convert.ToInt16(dsQry.Tables[0].Rows[0]["fitsr_nItem"]);
            myXML_cProd = dsQry.Tables[0].Rows[0]["fitsr_cProd"].ToString();
            myXML_cEAN = dsQry.Tables[0].Rows[0]["fitsr_cEAN"].ToString();
            myXML_xProd = dsQry.Tables[0].Rows[0]["fitsr_xProd"].ToString();
            myXML_NCM = dsQry.Tables[0].Rows[0]["fitsr_NCM"].ToString();
            myXML_CFOP = dsQry.Tables[0].Rows[0]["fitsr_CFOP"].ToString();
            myXML_uCom = dsQry.Tables[0].Rows[0]["fitsr_uCom"].ToString();
            myXML_qCom = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fitsr_qCom"]);
            myXML_vUnCom = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fitsr_vUnCom"]);
            myXML_uTrib = dsQry.Tables[0].Rows[0]["fitsr_uTrib"].ToString();
            myXML_qTrib = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fitsr_qTrib"]);
            myXML_vProd = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fitsr_vProd"]);
            myXML_vUnTrib = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fitsr_vUnTrib"]);
            myXML_vFrete = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fitsr_vFrete"]);
            myXML_vSeg = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fitsr_vSeg"]);
            myXML_vDesc = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fitsr_vDesc"]);
            myXML_vOutro = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fitsr_vOutro"]);
            // These two amounts are filled from the row here, and the object also exposes them
            // through their own properties.
            myXML_vICMSSTRet = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fitsr_vICMSSTRet"]);
            myXML_vBCSTRet = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fitsr_vBCSTRet"]);

        }
        #endregion
    }
}
