/*
 * Represents one volume that belongs to a Nota_Fiscal_Propria, an Ordem_Producao_Programacao entry
 * or a clsInvoice, and persists it through stored procedures on the connection held by ClasseBase.
 * Each related object is kept as a raw key plus a cached object. Loading fields stores only the
 * keys and clears the caches, and each getter loads its object on first read. It reuses the shared
 * connection when that is open, or else opens a separate one from the connection string and closes
 * it afterwards. Inserir writes a new row under a fresh GUID, Carregar reads one by ID, Excluir
 * deletes it, and Itens lazily loads the volume's item records.
 */
using System.Collections.Generic;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Propria_Volume : ClasseBase
    {
        /// <summary>
        /// Backing field for Peso. DebuggerBrowsable.Never hides it from debugger windows, so only
        /// Peso shows there.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal qw = 0;
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public decimal Peso { get => qw; set => qw = value; }
        public string Dimensao { get; set; } = string.Empty;


        /// <summary>
        /// Key of the linked Nota_Fiscal_Propria. An empty string means no link, and Inserir sends
        /// that case as DBNull.
        /// </summary>
        private string myFiov_fiou_fkey = string.Empty;
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;
        /// <summary>
        /// Lazy getter that loads only when nothing is cached and the key is set. With the shared
        /// connection open it reuses that connection. Otherwise it builds the object on its own
        /// connection from String_Conexao and closes that after Carregar, leaving the shared
        /// connection untouched.
        /// </summary>
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                // Only the exact empty string counts as unset here, whereas the Invoice and
                // Embalagem_Despacho keys use IsNullOrWhiteSpace, so a whitespace-only key still
                // triggers a load.
                if (myNota_Fiscal_Propria == null && myFiov_fiou_fkey != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        myNota_Fiscal_Propria.Pkey = myFiov_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria.Pkey = myFiov_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                        myNota_Fiscal_Propria.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Propria;
            }
            set
            {
                myNota_Fiscal_Propria = value;
                // Assigning null clears the key as well, so the getter then returns null instead
                // of reloading the previous link.
                myFiov_fiou_fkey = myNota_Fiscal_Propria?.Pkey ?? string.Empty;
            }
        }

        /// <summary>
        /// int.MinValue is the no-link sentinel for this key. Inserir turns it into DBNull, and
        /// _Carregar_Campos maps a DBNull column back to it.
        /// </summary>
        private int myFiov_prom_id = int.MinValue;
        private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao = null;
        public clsOrdem_Producao_Programacao Ordem_Producao_Programacao
        {
            get
            {
                // Follows the same load pattern as Nota_Fiscal_Propria, keyed by the integer ID.
                if (myOrdem_Producao_Programacao == null && myFiov_prom_id != int.MinValue)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao);
                        myOrdem_Producao_Programacao.ID = myFiov_prom_id;
                        myOrdem_Producao_Programacao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao_Programacao.ID = myFiov_prom_id;
                        myOrdem_Producao_Programacao.Carregar();
                        myOrdem_Producao_Programacao.Conexao.Fechar();
                    }
                }
                return myOrdem_Producao_Programacao;
            }
            set
            {
                myOrdem_Producao_Programacao = value;
                if (value != null)
                    myFiov_prom_id = myOrdem_Producao_Programacao.ID;
                else
                    myFiov_prom_id = int.MinValue;
            }
        }

        private string myFiov_invoi_id = string.Empty;
        private clsInvoice myInvoice = null;
        public clsInvoice Invoice
        {
            get
            {
                // Blank or whitespace-only keys count as unset here and for Embalagem_Despacho.
                if (myInvoice == null && !myFiov_invoi_id.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myInvoice = new clsInvoice(mySessao, myConexao);
                        myInvoice.ID = myFiov_invoi_id;
                        myInvoice.Carregar();
                    }
                    else
                    {
                        myInvoice = new clsInvoice(mySessao, myConexao.String_Conexao);
                        myInvoice.ID = myFiov_invoi_id;
                        myInvoice.Carregar();
                        myInvoice.Conexao.Fechar();
                    }
                }
                return myInvoice;
            }
            set
            {
                myInvoice = value;
                if (value != null)
                    myFiov_invoi_id = myInvoice.ID;
                else
                    myFiov_invoi_id = string.Empty;
            }
        }

        private List<clsNota_Fiscal_Propria_Volume_Item> myItens;
        /// <summary>
        /// Loads only when the shared connection is open. With it closed there is no fallback
        /// connection, so the getter returns null and tries again on the next read.
        /// </summary>
        public List<clsNota_Fiscal_Propria_Volume_Item> Itens
        {
            get
            {
                if (myItens == null)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this._Carregar_Itens();
                    }
                }
                return myItens;
            }
        }

        /// <summary>
        /// Key of the linked Embalagem_Despacho. Inserir sends it as VarChar, or as DBNull when
        /// blank.
        /// </summary>
        private string myfiov_embds_id = string.Empty;
        private clsEmbalagem_Despacho myEmbalagem_Despacho = null;
        public clsEmbalagem_Despacho Embalagem_Despacho
        {
            get
            {
                if (myEmbalagem_Despacho == null && !myfiov_embds_id.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEmbalagem_Despacho = new clsEmbalagem_Despacho(mySessao, myConexao);
                        myEmbalagem_Despacho.ID = myfiov_embds_id;
                        myEmbalagem_Despacho.Carregar();
                    }
                    else
                    {
                        myEmbalagem_Despacho = new clsEmbalagem_Despacho(mySessao, myConexao.String_Conexao);
                        myEmbalagem_Despacho.ID = myfiov_embds_id;
                        myEmbalagem_Despacho.Carregar();
                        myEmbalagem_Despacho.Conexao.Fechar();
                    }
                }
                return myEmbalagem_Despacho;
            }
            set
            {
                myEmbalagem_Despacho = value;
                if (value != null)
                    myfiov_embds_id = myEmbalagem_Despacho.ID;
                else
                    myfiov_embds_id = string.Empty;
            }
        }

        #region Construtores
        /// <summary>
        /// Each constructor passes the session, and optionally a connection string or an existing
        /// connection, to ClasseBase, whose mySessao and myConexao are used throughout this class.
        /// </summary>
        public clsNota_Fiscal_Propria_Volume(clsSessao objSessao) : base(objSessao) { }
        public clsNota_Fiscal_Propria_Volume(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsNota_Fiscal_Propria_Volume(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos públicos
        private void Salvar() { }
        public void Inserir()
        {
            // At least one of the three parent keys must be set before Nome is checked. A volume
            // linked to several parents sends every one of those keys.
            if (myFiov_fiou_fkey.IsNullOrWhiteSpace() && myFiov_prom_id == int.MinValue && myFiov_invoi_id.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Nota Fiscal/Programação Ordem de Producao/Invoice"));
            }
            else
            {
                if (Nome.IsNullOrWhiteSpace())
                {
                    throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Nome"));
                }
                else
                {
                    Stored_Procedure objStored = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Inserir");
                    // A new GUID is assigned on every call and overwrites any existing ID. Calling
                    // Inserir twice therefore sends two inserts, and the object keeps the second
                    // ID.
                    ID = System.Guid.NewGuid().ToString();
                    objStored.Adicionar_Parametro("@fiov_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(ID), false);
                    // Unset links reach the procedure as DBNull rather than as empty strings or
                    // int.MinValue.
                    if (!myFiov_fiou_fkey.IsNullOrWhiteSpace())
                        objStored.Adicionar_Parametro("@fiov_fiou_fkey", SqlDbType.Char, myFiov_fiou_fkey, false);
                    else
                        objStored.Adicionar_Parametro("@fiov_fiou_fkey", SqlDbType.Char, System.DBNull.Value, false);
                    if (myFiov_prom_id != int.MinValue)
                        objStored.Adicionar_Parametro("@fiov_prom_id", SqlDbType.Int, myFiov_prom_id, false);
                    else
                        objStored.Adicionar_Parametro("@fiov_prom_id", SqlDbType.Int, System.DBNull.Value, false);
                    if (!myFiov_invoi_id.IsNullOrWhiteSpace())
                        objStored.Adicionar_Parametro("@fiov_invoi_id", SqlDbType.Int, myFiov_invoi_id, false);
                    else
                        objStored.Adicionar_Parametro("@fiov_invoi_id", SqlDbType.Int, System.DBNull.Value, false);
                    objStored.Adicionar_Parametro("@fiov_desc", SqlDbType.VarChar, Nome, false);
                    objStored.Adicionar_Parametro("@fiov_memo", SqlDbType.VarChar, Observacoes, false);
                    objStored.Adicionar_Parametro("@fiov_peso", SqlDbType.Decimal, Peso, false);
                    objStored.Adicionar_Parametro("@fiov_dimensao", SqlDbType.VarChar, Dimensao, false);
                    if (!myfiov_embds_id.IsNullOrWhiteSpace())
                        objStored.Adicionar_Parametro("@fiov_embds_id", SqlDbType.VarChar, myfiov_embds_id, false);
                    else
                        objStored.Adicionar_Parametro("@fiov_embds_id", SqlDbType.VarChar, System.DBNull.Value, false);

                    try
                    {
                        myConexao.Executar_Stored_Procedure(objStored);
                        // The object is marked as loaded only after the procedure returns without
                        // error. On failure the new ID stays assigned but myCarregado is left as
                        // it was.
                        myCarregado = true;
                    }
                    catch (System.Exception ex)
                    {
                        throw Erros.Traduzir_Erro(ex);
                    }
                }
            }
        }
        public void Excluir()
        {
            if (this.ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            else
            {
                Stored_Procedure objStored = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Excluir");
                // Guid.Parse runs outside the try, so an ID that is not a GUID raises
                // FormatException without passing through Erros.Traduzir_Erro. The same holds in
                // Carregar.
                objStored.Adicionar_Parametro("@fiov_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(ID), false);
                try
                {
                    myConexao.Executar_Stored_Procedure(objStored);
                }
                catch (System.Exception ex)
                {
                    throw Erros.Traduzir_Erro(ex);
                }
            }
        }
        public bool Carregar()
        {
            // Returns true when the procedure found a row and its fields were copied in, and false
            // otherwise. On false the object's current values are left as they were.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSQL = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Carregar_ID");
            objSQL.Adicionar_Parametro("@fiov_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSQL, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSQL.Retorno_DataSet);
            }

            // The row count is read again from the DataSet before it is disposed, since nothing
            // uses the DataSet after this point.
            bool boolCarregar = objSQL.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSQL.Retorno_DataSet.Dispose();
            objSQL = null;
            return boolCarregar;
        }

        #endregion

        #region Métodos privados
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Reads only the first row, and any further rows are ignored.
            myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["fiov_pkey"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["fiov_desc"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["fiov_memo"].ToString();
            // A null weight becomes 0. The string columns need no such check because
            // DBNull.ToString() yields an empty string, which matches the unset sentinel used for
            // the string keys.
            this.Peso = dsQry.Tables[0].Rows[0]["fiov_peso"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiov_peso"]);
            this.Dimensao = dsQry.Tables[0].Rows[0]["fiov_dimensao"].ToString();
            myFiov_fiou_fkey = dsQry.Tables[0].Rows[0]["fiov_fiou_fkey"].ToString();
            // Each cached related object is cleared right after its key changes. The next getter
            // read then loads the object for the new key instead of returning one from an earlier
            // load.
            this.myNota_Fiscal_Propria = null;
            // Example: a DBNull fiov_prom_id sets int.MinValue, so Ordem_Producao_Programacao
            // returns null; a value of 42 makes the next read load programming 42.
            if (dsQry.Tables[0].Rows[0]["fiov_prom_id"] == System.DBNull.Value)
                myFiov_prom_id = int.MinValue;
            else
                myFiov_prom_id = System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiov_prom_id"]);
            this.myOrdem_Producao_Programacao = null;
            this.myFiov_invoi_id = dsQry.Tables[0].Rows[0]["fiov_invoi_id"].ToString();
            this.myInvoice = null;
            this.myEmbalagem_Despacho = null;
            myfiov_embds_id = dsQry.Tables[0].Rows[0]["fiov_embds_id"].ToString();
            // Clearing myItens makes the next read of Itens query again for the newly loaded ID.
            myItens = null;
        }

        private void _Carregar_Itens()
        {
            // ID starts as string.Empty, so this check fires for a volume that was never loaded. A
            // null ID would throw from Trim instead.
            if (this.ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSQL = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Carregar_Itens");
            objSQL.Adicionar_Parametro("@fivd_fiov_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(ID), false);
            // This call sits outside any try, so database errors here propagate without
            // Erros.Traduzir_Erro.
            myConexao.Carregar_Stored_Procedure(objSQL);
            myItens = new List<clsNota_Fiscal_Propria_Volume_Item>();

            // Each row supplies only an item key, and every item then runs its own Carregar on the
            // shared session and connection. A volume with n items therefore costs n+1 procedure
            // calls.
            foreach (DataRow objRow in objSQL.Retorno_DataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Propria_Volume_Item objVolumeItem = new clsNota_Fiscal_Propria_Volume_Item(this.mySessao, this.myConexao);
                objVolumeItem.ID = objRow["fivd_pkey"].ToString();
                objVolumeItem.Carregar();
                myItens.Add(objVolumeItem);
            }
        }
        #endregion
    }
}
