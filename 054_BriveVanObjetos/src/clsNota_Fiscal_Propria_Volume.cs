/*
 * Represents one volume row with a name, notes, weight and dimension. It also holds optional links
 * to a fiscal note, a production-order schedule, an invoice and a dispatch packaging; each link is
 * kept as a raw key and its object is loaded only when its property is first read. Inserir checks
 * that at least one of the first three links and a name are set, generates a new GUID ID, and
 * passes every field to an insert stored procedure, sending DBNull for links that are not set.
 * Carregar reads the row by ID, and _Carregar_Campos copies its columns into the fields and drops
 * cached linked objects so the getters reload them from the new keys. Itens lists the volume's
 * items, each loaded with its own query over the same connection.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Each linked object is stored twice, as a key field and a cached object, and the property
    /// setters and _Carregar_Campos keep the two in step.
    /// </summary>
    public class clsNota_Fiscal_Propria_Volume : ClasseBase
    {
        /// <summary>
        /// Key of the linked fiscal note. Empty means no link; the Nota_Fiscal_Propria getter uses
        /// it to load the object on demand.
        /// </summary>
        private string myFiov_fiou_fkey = string.Empty;
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;
        /// <summary>
        /// int.MinValue marks "no schedule". Inserir sends DBNull for it, and _Carregar_Campos
        /// restores it when the column is null.
        /// </summary>
        private int myFiov_prom_id = int.MinValue;
        private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao = null;
        /// <summary>
        /// Invoice key as text. An empty value means no invoice, and Inserir then sends DBNull.
        /// </summary>
        private string myFiov_invoi_id = String.Empty;
        private clsInvoice myInvoice = null;
        /// <summary>
        /// Dispatch packaging key. It is not part of the link check in Inserir, so it cannot stand
        /// in for the three required links.
        /// </summary>
        private string myfiov_embds_id = String.Empty;
        private clsEmbalagem_Despacho myEmbalagem_Despacho = null;

        #region Propriedades

        /// <summary>
        /// GUID string that stays empty until Inserir generates it or Carregar fills it. Excluir,
        /// Carregar and _Carregar_Itens all reject a blank ID before querying.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = String.Empty;
        public string Observacoes { get; set; } = String.Empty;

        /// <summary>
        /// Sent to the procedure as Decimal. A null column reads back as 0.
        /// </summary>
        public double Peso { get; set; } = 0;
        public string Dimensao { get; set; } = String.Empty;

        /// <summary>
        /// Lazily loaded fiscal note, addressed by its Pkey rather than an ID.
        /// </summary>
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                // Loads only when nothing is cached and a key exists, so later reads return the
                // same object without another query.
                if (myNota_Fiscal_Propria == null && !myFiov_fiou_fkey.IsNullOrWhiteSpace())
                {
                    // With an open shared connection the linked object reuses it. Otherwise it
                    // gets its own connection from the connection string, which is closed right
                    // after loading so no extra connection stays open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                // Keeps the key in step with the assigned object so Inserir sends the new link.
                // With a null value the ?. operator leaves the key null.
                myFiov_fiou_fkey = myNota_Fiscal_Propria?.Pkey;
            }
        }

        public clsOrdem_Producao_Programacao Ordem_Producao_Programacao
        {
            get
            {
                // Only int.MinValue counts as "no link", so any other number, zero included,
                // triggers a load.
                if (myOrdem_Producao_Programacao == null && (myFiov_prom_id != int.MinValue))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                // Clearing the object also resets the key to int.MinValue, so Inserir then sends
                // DBNull for the schedule.
                if (value != null)
                    myFiov_prom_id = myOrdem_Producao_Programacao.ID;
                else
                    myFiov_prom_id = int.MinValue;
            }
        }

        public clsInvoice Invoice
        {
            get
            {
                // Same lazy-load rule as the other links: a load happens only with no cached
                // invoice and a non-blank key.
                if (myInvoice == null && !myFiov_invoi_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                // An empty key after clearing makes Inserir send DBNull for the invoice.
                if (value != null)
                    myFiov_invoi_id = myInvoice.ID;
                else
                    myFiov_invoi_id = String.Empty;
            }
        }

        /// <summary>
        /// Null means the items have not been loaded yet. _Carregar_Campos sets it back to null so
        /// that reading a different row refetches its items.
        /// </summary>
        private List<clsNota_Fiscal_Propria_Volume_Item> myItens;
        public List<clsNota_Fiscal_Propria_Volume_Item> Itens
        {
            get
            {
                // Items load only over an already open connection. When the connection is closed
                // and nothing is cached, the getter returns null.
                if (myItens == null)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        _Carregar_Itens();
                    }
                }
                return myItens;
            }
        }

        public clsEmbalagem_Despacho Embalagem_Despacho
        {
            get
            {
                // Dispatch packaging is loaded by ID with the same open-or-private connection rule
                // as the other links.
                if (myEmbalagem_Despacho == null && !myfiov_embds_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                // Assigning null empties the key, so Inserir writes DBNull for the packaging.
                if (value != null)
                    myfiov_embds_id = myEmbalagem_Despacho.ID;
                else
                    myfiov_embds_id = String.Empty;
            }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// The three constructors match ClasseBase: a session only, a session plus a connection
        /// string, or a session plus a shared connection that the link getters reuse while it is
        /// open.
        /// </summary>
        public clsNota_Fiscal_Propria_Volume(clsSessao objSessao) 
            : base(objSessao)
        {
            
        }

        public clsNota_Fiscal_Propria_Volume(clsSessao objSessao, String sString_Conexao) 
            : base(objSessao, sString_Conexao)
        {

        }

        public clsNota_Fiscal_Propria_Volume(clsSessao objSessao, ConexaoSqlClient objConexao) 
            : base(objSessao,objConexao)
        {

        }

        #endregion

        #region Métodos

        private void Salvar()
        {

        }

        /// <summary>
        /// Validates the fields, assigns a fresh GUID as ID and inserts the row. ID is replaced on
        /// every call, so each call sends a different key.
        /// </summary>
        public void Inserir()
        {
            // At least one of the fiscal note, schedule or invoice must be linked. A volume with
            // only a dispatch packaging is rejected.
            if (myFiov_fiou_fkey.IsNullOrWhiteSpace() && myFiov_prom_id == int.MinValue && myFiov_invoi_id.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota Fiscal/Programação Ordem de Producao/Invoice"));
            }

            if (Nome.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Inserir");

            // ID is set before the procedure runs, so if the insert fails the object still holds
            // the new, unsaved ID.
            ID = Guid.NewGuid().ToString();
            objStored_Procedure.Adicionar_Parametro("@fiov_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            // Links that are not set go as DBNull, so the column stores null rather than an empty
            // string or int.MinValue.
            if (!myFiov_fiou_fkey.IsNullOrWhiteSpace())
                objStored_Procedure.Adicionar_Parametro("@fiov_fiou_fkey", System.Data.SqlDbType.Char, myFiov_fiou_fkey, false);
            else
                objStored_Procedure.Adicionar_Parametro("@fiov_fiou_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);

            if (myFiov_prom_id != int.MinValue)
                objStored_Procedure.Adicionar_Parametro("@fiov_prom_id", System.Data.SqlDbType.Int, myFiov_prom_id, false);
            else
                objStored_Procedure.Adicionar_Parametro("@fiov_prom_id", System.Data.SqlDbType.Int, DBNull.Value, false);

            if (!myFiov_invoi_id.IsNullOrWhiteSpace())
                objStored_Procedure.Adicionar_Parametro("@fiov_invoi_id", System.Data.SqlDbType.Int, myFiov_invoi_id, false);
            else
                objStored_Procedure.Adicionar_Parametro("@fiov_invoi_id", System.Data.SqlDbType.Int, DBNull.Value, false);

            objStored_Procedure.Adicionar_Parametro("@fiov_desc", System.Data.SqlDbType.VarChar, Nome, false);
            objStored_Procedure.Adicionar_Parametro("@fiov_memo", System.Data.SqlDbType.VarChar, Observacoes, false);
            objStored_Procedure.Adicionar_Parametro("@fiov_peso", System.Data.SqlDbType.Decimal, Peso, false);
            objStored_Procedure.Adicionar_Parametro("@fiov_dimensao", System.Data.SqlDbType.VarChar, Dimensao, false);

            if (!myfiov_embds_id.IsNullOrWhiteSpace())
                objStored_Procedure.Adicionar_Parametro("@fiov_embds_id", System.Data.SqlDbType.VarChar, myfiov_embds_id, false);
            else
                objStored_Procedure.Adicionar_Parametro("@fiov_embds_id", System.Data.SqlDbType.VarChar, DBNull.Value, false);

            //4- Executar a SP
            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);

                // The object is marked as loaded only after the procedure returns without an
                // exception.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                //5- Traduz a mensagem de erro
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Deletes the row by ID. Guid.Parse runs before the try block, so a non-GUID ID raises a
        /// FormatException that Erros.Traduzir_Erro does not translate.
        /// </summary>
        public void Excluir()
        {
            if (ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Excluir");

            objStored_Procedure.Adicionar_Parametro("@fiov_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            //4- Executar a SP
            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                //5- Traduz a mensagem de erro
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns true when a row with this ID exists. When no row is found, the fields keep their
        /// current values and the method returns false.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            //1- Cria a SP
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Carregar_ID");

            //2- Adiciona os parâmetros e os seus 
            //respectivos valores
            objStored_Procedure.Adicionar_Parametro("@fiov_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            //3- Executar a SP
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                //4- Traduz a mensagem de erro
                throw Erros.Traduzir_Erro(ex);
            }

            // _Carregar_Campos reads row 0 directly, so it is called only after confirming the
            // table has at least one row.
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool bRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The result set is disposed once its values have been copied into the fields, because
            // nothing else reads it.
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return bRetorno;
        }

        /// <summary>
        /// Copies the first row into the properties and key fields. Each cached linked object is
        /// set to null next to its key, so the next property read loads the object that matches the
        /// new key instead of a stale one.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["fiov_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["fiov_desc"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["fiov_memo"].ToString();
            // A null weight becomes 0; for example, DBNull gives 0 and 12.5 gives 12.5.
            Peso = dsQry.Tables[0].Rows[0]["fiov_peso"] == DBNull.Value ? 0 : Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiov_peso"]);
            Dimensao = dsQry.Tables[0].Rows[0]["fiov_dimensao"].ToString();
            // A null text column becomes an empty string through DBNull.ToString, which the
            // getters treat as no link.
            myFiov_fiou_fkey = dsQry.Tables[0].Rows[0]["fiov_fiou_fkey"].ToString();
            myNota_Fiscal_Propria = null;
            // A null schedule maps back to int.MinValue, the same marker the setter and Inserir
            // use.
            myFiov_prom_id = dsQry.Tables[0].Rows[0]["fiov_prom_id"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiov_prom_id"]);
            myOrdem_Producao_Programacao = null;
            myFiov_invoi_id = dsQry.Tables[0].Rows[0]["fiov_invoi_id"].ToString();
            myInvoice = null;
            myEmbalagem_Despacho = null;
            myfiov_embds_id = dsQry.Tables[0].Rows[0]["fiov_embds_id"].ToString();
            myItens = null;
        }

        /// <summary>
        /// Fetches the item keys for this volume, then loads each item with its own Carregar call
        /// on the same connection, so N items take N+1 queries.
        /// </summary>
        private void _Carregar_Itens()
        {
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Carregar_Itens");
            objSP.Adicionar_Parametro("@fivd_fiov_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            myConexao.Carregar_Stored_Procedure(objSP);

            // The list is created only after the query returns. If the query throws, myItens stays
            // null and the next read of Itens tries again.
            myItens = new List<clsNota_Fiscal_Propria_Volume_Item>();

            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each item shares this object's connection, which the Itens getter has already
                // confirmed is open.
                clsNota_Fiscal_Propria_Volume_Item objItem = new clsNota_Fiscal_Propria_Volume_Item(mySessao, myConexao);

                objItem.ID = dr["fivd_pkey"].ToString();

                objItem.Carregar();

                myItens.Add(objItem);
            }
        }

        #endregion
    }
}
