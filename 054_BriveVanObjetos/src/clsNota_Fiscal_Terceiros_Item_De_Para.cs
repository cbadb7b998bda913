/*
 * Stores one mapping record for a third-party invoice item, keyed by that item's Pkey. It holds
 * product and value fields named after invoice XML tags. Inserir validates the key and sends it to
 * sp_clsNota_Fiscal_Terceiros_Item_De_Para_Inserir, together with the current session and the XML_
 * values. Carregar fetches a record by the same key, and _Carregar_Campos copies its first row
 * back. While copying, it clears the cached item and session so their getters reload them for the
 * new IDs. Both related objects load lazily: the getter reuses the shared connection if it is
 * open, and otherwise opens one from the connection string and closes it afterwards.
 */
using System;
using System.Data;

using EVRANO;

using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Terceiros_Item_De_Para : ClasseBase
    {
        /// <summary>
        /// The item is looked up by the key string on first access, and the result is cached until
        /// _Carregar_Campos clears it.
        /// </summary>
        public clsNota_Fiscal_Terceiros_Item Nota_Fiscal_Terceiros_Item
        {
            get
            {
                // An empty key means no item, so the getter returns null without querying.
                if (myNota_Fiscal_Terceiros_Item == null && myFitsr_fiit_pkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao);
                        myNota_Fiscal_Terceiros_Item.Pkey = myFitsr_fiit_pkey;
                        myNota_Fiscal_Terceiros_Item.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros_Item.Pkey = myFitsr_fiit_pkey;
                        myNota_Fiscal_Terceiros_Item.Carregar();
                        // Closes only the connection the item opened from the connection string.
                        // The shared connection stays as it was.
                        myNota_Fiscal_Terceiros_Item.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Terceiros_Item;
            }
            set
            {
                myNota_Fiscal_Terceiros_Item = value;
                // Derives the key from the assigned item, so the key Inserir and Carregar use
                // always follows the last item set.
                myFitsr_fiit_pkey = myNota_Fiscal_Terceiros_Item.Pkey;
            }
        }
        private clsNota_Fiscal_Terceiros_Item myNota_Fiscal_Terceiros_Item = null; private string myFitsr_fiit_pkey = string.Empty;
        public clsSessao Sessao
        {
            get
            {
                // The session ID is kept as a string. An empty value means there is no creating
                // session to load.
                if (myCriacao_Sessao == null && myFitsr_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // Sessions are built with myUsuario rather than with the current session
                        // object.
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
                // Copies the assigned session's ID into the stored ID, which the getter then uses
                // for later reloads.
                myFitsr_sessa_id = myCriacao_Sessao.ID;
            }
        }
        private clsSessao myCriacao_Sessao = null; private string myFitsr_sessa_id = string.Empty;
        /// <summary>
        /// Read-only. It stays DateTime.MinValue until Carregar fills it from fitsr_regi_date.
        /// </summary>
        private DateTime myData_Criacao = DateTime.MinValue; public DateTime Data_Criacao { get { return myData_Criacao; } }
        
        /// <summary>
        /// The item number from the XML. Carregar reads it with Convert.ToInt16, so only values
        /// from -32768 to 32767 load.
        /// </summary>
        private int myXML_nItem = 0; public int XML_nItem { get { return myXML_nItem; } set { myXML_nItem = value; } }

        private string myXML_cProd = string.Empty; public string XML_cProd { get { return myXML_cProd; } set { myXML_cProd = value; } }
        private string myXML_cEAN = string.Empty; public string XML_cEAN { get { return myXML_cEAN; } set { myXML_cEAN = value; } }
        private string myXML_xProd = string.Empty; public string XML_xProd { get { return myXML_xProd; } set { myXML_xProd = value; } }
        private string myXML_NCM = string.Empty; public string XML_NCM { get { return myXML_NCM; } set { myXML_NCM = value; } }
        private string myXML_CFOP = string.Empty; public string XML_CFOP { get { return myXML_CFOP; } set { myXML_CFOP = value; } }
        private string myXML_uCom = string.Empty; public string XML_uCom { get { return myXML_uCom; } set { myXML_uCom = value; } }
        /// <summary>
        /// Quantities and amounts are held as double but sent to the procedure as Decimal
        /// parameters.
        /// </summary>
        private double myXML_qCom = 0; public double XML_qCom { get { return myXML_qCom; } set { myXML_qCom = value; } }
        private double myXML_vUnCom = 0; public double XML_vUnCom { get { return myXML_vUnCom; } set { myXML_vUnCom = value; } }
        private string myXML_uTrib = string.Empty; public string XML_uTrib { get { return myXML_uTrib; } set { myXML_uTrib = value; } }
        private double myXML_qTrib = 0; public double XML_qTrib { get { return myXML_qTrib; } set { myXML_qTrib = value; } }
        private double myXML_vProd = 0; public double XML_vProd { get { return myXML_vProd; } set { myXML_vProd = value; } }
        private double myXML_vUnTrib = 0; public double XML_vUnTrib { get { return myXML_vUnTrib; } set { myXML_vUnTrib = value; } }
        private double myXML_vFrete = 0; public double XML_vFrete { get { return myXML_vFrete; } set { myXML_vFrete = value; } }
        private double myXML_vSeg = 0; public double XML_vSeg { get { return myXML_vSeg; } set { myXML_vSeg = value; } }
        private double myXML_vDesc = 0; public double XML_vDesc { get { return myXML_vDesc; } set { myXML_vDesc = value; } }
        private double myXML_vOutro = 0; public double XML_vOutro { get { return myXML_vOutro; } set { myXML_vOutro = value; } }
        /// <summary>
        /// XML_vICMSSTRet and XML_vBCSTRet are not among the parameters Inserir sends. Their values
        /// come only from Carregar.
        /// </summary>
        private double myXML_vICMSSTRet = 0; public double XML_vICMSSTRet { get { return myXML_vICMSSTRet; } set { myXML_vICMSSTRet = value; } }
        private double myXML_vBCSTRet = 0; public double XML_vBCSTRet { get { return myXML_vBCSTRet; } set { myXML_vBCSTRet = value; } }

        public clsNota_Fiscal_Terceiros_Item_De_Para(clsSessao objSessao) : base(objSessao) { }
        public clsNota_Fiscal_Terceiros_Item_De_Para(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsNota_Fiscal_Terceiros_Item_De_Para(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        private void Salvar()
        {
        }
        /// <summary>
        /// Only the item key is checked. Every other field is sent as it stands, including empty
        /// strings and zeros.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myFitsr_fiit_pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota_Fiscal_Terceiros_Item"));
            }
            Stored_Procedure spInsert = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Item_De_Para_Inserir");
            // The key is sent as Char, matching how Carregar looks it up.
            spInsert.Adicionar_Parametro("@fitsr_fiit_pkey", SqlDbType.Char, myFitsr_fiit_pkey, false);
            // The creating session is the session this object was built with, not the Sessao
            // property.
            spInsert.Adicionar_Parametro("@fitsr_sessa_id", SqlDbType.Int, mySessao.ID, false);
            spInsert.Adicionar_Parametro("@fitsr_nItem", SqlDbType.Int, myXML_nItem, false);
            spInsert.Adicionar_Parametro("@fitsr_cProd", SqlDbType.VarChar, myXML_cProd, false);
            spInsert.Adicionar_Parametro("@fitsr_cEAN", SqlDbType.VarChar, myXML_cEAN, false);
            spInsert.Adicionar_Parametro("@fitsr_xProd", SqlDbType.VarChar, myXML_xProd, false);
            spInsert.Adicionar_Parametro("@fitsr_NCM", SqlDbType.VarChar, myXML_NCM, false);
            spInsert.Adicionar_Parametro("@fitsr_CFOP", SqlDbType.VarChar, myXML_CFOP, false);
            spInsert.Adicionar_Parametro("@fitsr_uCom", SqlDbType.VarChar, myXML_uCom, false);
            spInsert.Adicionar_Parametro("@fitsr_qCom", SqlDbType.Decimal, myXML_qCom, false);
            spInsert.Adicionar_Parametro("@fitsr_vUnCom", SqlDbType.Decimal, myXML_vUnCom, false);
            spInsert.Adicionar_Parametro("@fitsr_uTrib", SqlDbType.VarChar, myXML_uTrib, false);
            spInsert.Adicionar_Parametro("@fitsr_qTrib", SqlDbType.Decimal, myXML_qTrib, false);
            spInsert.Adicionar_Parametro("@fitsr_vProd", SqlDbType.Decimal, myXML_vProd, false);
            spInsert.Adicionar_Parametro("@fitsr_vUnTrib", SqlDbType.Decimal, myXML_vUnTrib, false);
            spInsert.Adicionar_Parametro("@fitsr_vFrete", SqlDbType.Decimal, myXML_vFrete, false);
            spInsert.Adicionar_Parametro("@fitsr_vSeg", SqlDbType.Decimal, myXML_vSeg, false);
            spInsert.Adicionar_Parametro("@fitsr_vDesc", SqlDbType.Decimal, myXML_vDesc, false);
            spInsert.Adicionar_Parametro("@fitsr_vOutro", SqlDbType.Decimal, myXML_vOutro, false);
            
            try
            {
                myConexao.Executar_Stored_Procedure(spInsert);
                // myCarregado is set only when the procedure completes. A failure is passed
                // through Erros.Traduzir_Erro and rethrown.
                myCarregado = true;
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }
        }
        /// <summary>
        /// Returns true when a row exists for the current item key, and false otherwise. With no
        /// row, the fields are left unchanged.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(myFitsr_fiit_pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota_Fiscal_Terceiros_Item"));
            }
            Stored_Procedure spInsert = new Stored_Procedure("clsNota_Fiscal_Terceiros_Item_De_Para_Carregar_ID");
            // The item key is passed as the procedure's @ID parameter.
            spInsert.Adicionar_Parametro("@ID", SqlDbType.Char, myFitsr_fiit_pkey, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spInsert, ConexaoSqlClient.eTipo_Retorno_SP.Select);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }
            // Only the first row is copied into the fields.
            if (spInsert.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spInsert.Retorno_DataSet);
            }
            // The count is taken before the DataSet is disposed.
            Boolean bRetorno = spInsert.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spInsert.Retorno_DataSet.Dispose();
            spInsert = null;
            return bRetorno;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            // Drops the cached item so the next read of Nota_Fiscal_Terceiros_Item loads the
            // object matching the key read below.
            myNota_Fiscal_Terceiros_Item = null;
            myFitsr_fiit_pkey = dsQry.Tables[0].Rows[0]["fitsr_fiit_pkey"].ToString();
            // Clears the cached session for the same reason, so Sessao reloads with the ID read on
            // the next line.
            myCriacao_Sessao = null;
            myFitsr_sessa_id = dsQry.Tables[0].Rows[0]["fitsr_sessa_id"].ToString();
            // Convert.ToDateTime throws on a DBNull value, so a row without a creation date stops
            // the load at this point.
            myData_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fitsr_regi_date"]);

            // Convert.ToInt16 throws an OverflowException for values outside the Int16 range. For
            // example, 40000 fails here even though the field is an int.
            myXML_nItem = Convert.ToInt16(dsQry.Tables[0].Rows[0]["fitsr_nItem"]);
            // For text columns, DBNull.ToString() yields an empty string, so NULL text columns
            // load as "".
            myXML_cProd = dsQry.Tables[0].Rows[0]["fitsr_cProd"].ToString();
            myXML_cEAN = dsQry.Tables[0].Rows[0]["fitsr_cEAN"].ToString();
            myXML_xProd = dsQry.Tables[0].Rows[0]["fitsr_xProd"].ToString();
            myXML_NCM = dsQry.Tables[0].Rows[0]["fitsr_NCM"].ToString();
            myXML_CFOP = dsQry.Tables[0].Rows[0]["fitsr_CFOP"].ToString();
            myXML_uCom = dsQry.Tables[0].Rows[0]["fitsr_uCom"].ToString();
            myXML_qCom = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fitsr_qCom"]);
            myXML_vUnCom = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fitsr_vUnCom"]);
            myXML_uTrib = dsQry.Tables[0].Rows[0]["fitsr_uTrib"].ToString();
            myXML_qTrib = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fitsr_qTrib"]);
            myXML_vProd = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fitsr_vProd"]);
            myXML_vUnTrib = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fitsr_vUnTrib"]);
            myXML_vFrete = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fitsr_vFrete"]);
            myXML_vSeg = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fitsr_vSeg"]);
            myXML_vDesc = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fitsr_vDesc"]);
            myXML_vOutro = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fitsr_vOutro"]);
            // These two values are loaded here even though Inserir does not send them.
            myXML_vICMSSTRet = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fitsr_vICMSSTRet"]);
            myXML_vBCSTRet = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fitsr_vBCSTRet"]);
        }
    }
}
