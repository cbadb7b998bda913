/*
 * Represents one packed volume of an invoice and stores it through stored procedures on the
 * connection inherited from ClasseBase. A volume links to a fiscal note, a production order
 * schedule, an invoice or a dispatch packaging, each kept as a key field plus a cached object.
 * Each getter loads its object on first use from the key, and each setter writes the key back from
 * the object. Carregar fills the fields from one row by ID and drops the cached objects, so later
 * reads follow the new keys. Inserir creates a row under a fresh GUID, and Excluir deletes by ID.
 */
#region Bibliotecas
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Log;
using CALTARIX.Exceptions;

#endregion

namespace BriveVan.Objetos
{
    #region Classe "clsNota_Fiscal_Propria_Volume"
    /// <summary>
    /// Classe de Volume(s) da(s) Nota(s) Fiscal(is).
    /// </summary>
    public class clsNota_Fiscal_Propria_Volume : ClasseBase
    {
        #region Métodos
        #region Construtores
        /// <summary>
        /// All three constructors only pass the session to ClasseBase, plus a connection string or
        /// connection when given. ClasseBase supplies the myConexao and mySessao used below.
        /// </summary>
        public clsNota_Fiscal_Propria_Volume(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsNota_Fiscal_Propria_Volume(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsNota_Fiscal_Propria_Volume(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion
        #endregion

        #region Campos
        /// <summary>
        /// Cached related objects. Null means not loaded yet, and each getter fills its object from
        /// the matching key field below.
        /// </summary>
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria;

        private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao;

        private clsInvoice myInvoice;

        private List<clsNota_Fiscal_Propria_Volume_Item> myItens;

        private clsEmbalagem_Despacho myEmbalagem_Despacho;

        /// <summary>
        /// Key fields behind the related objects. An empty string or int.MinValue means no link,
        /// which stops lazy loading and makes Inserir send DBNull.
        /// </summary>
        private string myFiov_fiou_fkey = string.Empty;
        private int myFiov_prom_id = int.MinValue;
        private string myFiov_invoi_id = string.Empty;
        private string myfiov_embds_id = string.Empty;

        #region Propriedades
        /// <summary>
        /// Holds a GUID in text form. Inserir assigns it, and Excluir, Carregar and _Carregar_Itens
        /// need it set and parseable by Guid.Parse, which throws FormatException otherwise.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Starts at 0, and a NULL weight read from the database also becomes 0.
        /// </summary>
        public decimal Peso { get; set; } = 0;

        public string Dimensao { get; set; } = string.Empty;

        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                // Loads only when nothing is cached and a key exists. A key of only spaces passes
                // this check, since the test compares against string.Empty.
                if (myNota_Fiscal_Propria == null && myFiov_fiou_fkey != string.Empty)
                {
                    // An open shared connection is reused and left open. Otherwise the note gets
                    // its own connection from the connection string, closed right after loading so
                    // none stays open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(this.mySessao, myConexao);
                        myNota_Fiscal_Propria.Pkey = myFiov_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(this.mySessao, myConexao.String_Conexao);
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
                // A null note clears the key to empty, so a later get returns null instead of
                // reloading.
                myFiov_fiou_fkey = myNota_Fiscal_Propria?.Pkey ?? string.Empty;
            }
        }

        public clsOrdem_Producao_Programacao Ordem_Producao_Programacao
        {
            get
            {
                // Same lazy pattern as Nota_Fiscal_Propria, with int.MinValue as the no-link value
                // of the integer key.
                if (myOrdem_Producao_Programacao == null && myFiov_prom_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(this.mySessao, myConexao);
                        myOrdem_Producao_Programacao.ID = myFiov_prom_id;
                        myOrdem_Producao_Programacao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(this.mySessao, myConexao.String_Conexao);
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
                {
                    myFiov_prom_id = myOrdem_Producao_Programacao.ID;
                }
                else
                {
                    myFiov_prom_id = int.MinValue;
                }
            }
        }

        public clsInvoice Invoice
        {
            get
            {
                // Same lazy pattern, but here the key is tested with IsNullOrWhiteSpace instead of
                // a plain comparison.
                if (myInvoice == null && !myFiov_invoi_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myInvoice = new clsInvoice(this.mySessao, myConexao);
                        myInvoice.ID = myFiov_invoi_id;
                        myInvoice.Carregar();
                    }
                    else
                    {
                        myInvoice = new clsInvoice(this.mySessao, myConexao.String_Conexao);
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
                {
                    myFiov_invoi_id = myInvoice.ID;
                }
                else
                {
                    myFiov_invoi_id = string.Empty;
                }
            }
        }

        public List<clsNota_Fiscal_Propria_Volume_Item> Itens
        {
            get
            {
                // Unlike the other getters, this one loads only on an open connection and has no
                // fallback, so with a closed connection it returns null. Once loaded, the list is
                // kept, since Carregar does not reset it.
                if (myItens == null && myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    _Carregar_Itens();
                }
                return myItens;
            }
        }

        public clsEmbalagem_Despacho Embalagem_Despacho
        {
            get
            {
                // The dispatch packaging follows the same lazy pattern and connection rule as the
                // other links.
                if (myEmbalagem_Despacho == null && !myfiov_embds_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEmbalagem_Despacho = new clsEmbalagem_Despacho(this.mySessao, myConexao);
                        myEmbalagem_Despacho.ID = myfiov_embds_id;
                        myEmbalagem_Despacho.Carregar();
                    }
                    else
                    {
                        myEmbalagem_Despacho = new clsEmbalagem_Despacho(this.mySessao, myConexao.String_Conexao);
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
                {
                    myfiov_embds_id = myEmbalagem_Despacho.ID;
                }
                else
                {
                    myfiov_embds_id = string.Empty;
                }
            }
        }
        #endregion
        #endregion

        #region Métodos
        #region Procedimentos Particulares
        private void Salvar()
        {
        }
        #endregion
        #region Procedimentos Públicos
        /// <summary>
        /// Requires at least one of three links (note, schedule or invoice) and a Nome; the
        /// packaging link is optional. Each call creates a new GUID and so a new row, so calling
        /// twice inserts two volumes.
        /// </summary>
        public void Inserir()
        {
            // Example: with only the invoice key set to "12", this condition is false and the
            // insert goes on. With all three unset, it throws before any database work.
            if (myFiov_fiou_fkey.IsNullOrWhiteSpace() && myFiov_prom_id == int.MinValue && myFiov_invoi_id.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota Fiscal/Programação Ordem de Producao/Invoice"));
            }

            if (Nome.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));
            }

            Stored_Procedure objStored;

            objStored = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Inserir");

            // The ID is replaced before the procedure runs, so after a failed insert it still
            // holds the new, unsaved GUID.
            ID = Guid.NewGuid().ToString();
            objStored.Adicionar_Parametro("@fiov_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            // Each optional key is sent as its value when set and as DBNull when at its no-link
            // value, so the row stores NULL.
            if (!myFiov_fiou_fkey.IsNullOrWhiteSpace())
            {
                objStored.Adicionar_Parametro("@fiov_fiou_fkey", SqlDbType.Char, myFiov_fiou_fkey, false);
            }
            else
            {
                objStored.Adicionar_Parametro("@fiov_fiou_fkey", SqlDbType.Char, DBNull.Value, false);
            }

            if (myFiov_prom_id != int.MinValue)
            {
                objStored.Adicionar_Parametro("@fiov_prom_id", SqlDbType.Int, myFiov_prom_id, false);
            }
            else
            {
                objStored.Adicionar_Parametro("@fiov_prom_id", SqlDbType.Int, DBNull.Value, false);
            }

            if (!myFiov_invoi_id.IsNullOrWhiteSpace())
            {
                objStored.Adicionar_Parametro("@fiov_invoi_id", SqlDbType.Int, myFiov_invoi_id, false);
            }
            else
            {
                objStored.Adicionar_Parametro("@fiov_invoi_id", SqlDbType.Int, DBNull.Value, false);
            }

            objStored.Adicionar_Parametro("@fiov_desc", SqlDbType.VarChar, Nome, false);
            objStored.Adicionar_Parametro("@fiov_memo", SqlDbType.VarChar, Observacoes, false);
            objStored.Adicionar_Parametro("@fiov_peso", SqlDbType.Decimal, Peso, false);
            objStored.Adicionar_Parametro("@fiov_dimensao", SqlDbType.VarChar, Dimensao, false);

            if (!myfiov_embds_id.IsNullOrWhiteSpace())
            {
                objStored.Adicionar_Parametro("@fiov_embds_id", SqlDbType.VarChar, myfiov_embds_id, false);
            }
            else
            {
                objStored.Adicionar_Parametro("@fiov_embds_id", SqlDbType.VarChar, DBNull.Value, false);
            }

            try
            {
                this.myConexao.Executar_Stored_Procedure(objStored);
                // The volume is marked loaded only after the procedure returns without error.
                this.myCarregado = true;
            }
            catch (Exception excErro)
            {
                // Any failure is passed through Erros.Traduzir_Erro and rethrown, the same as in
                // Excluir and Carregar.
                throw Erros.Traduzir_Erro(excErro);
            }
        }

        /// <summary>
        /// Deletes the row with this ID; the object keeps its fields and cached links afterwards.
        /// </summary>
        public void Excluir()
        {
            if (ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored;

            objStored = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Excluir");

            objStored.Adicionar_Parametro("@fiov_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
        }

        /// <summary>
        /// Returns true when the procedure finds a row for ID and copies it into the fields. When
        /// no row comes back, it returns false and leaves the fields as they were.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Carregar_ID");

            objStored.Adicionar_Parametro("@fiov_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            bool carregou = (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The values are already copied, so the DataSet is disposed before returning.
            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return carregou;
        }

        /// <summary>
        /// Reads only the first row. DBNull.ToString() gives an empty string, so NULL text keys
        /// become empty and count as no link. Weight and schedule id are checked for DBNull first
        /// because Convert would throw on it. Each cached object is set to null so its getter
        /// reloads from the new key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["fiov_pkey"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["fiov_desc"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["fiov_memo"].ToString();
            this.Peso = dsQry.Tables[0].Rows[0]["fiov_peso"] == DBNull.Value ? 0 : Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiov_peso"]);
            this.Dimensao = dsQry.Tables[0].Rows[0]["fiov_dimensao"].ToString();
            this.myFiov_fiou_fkey = dsQry.Tables[0].Rows[0]["fiov_fiou_fkey"].ToString();
            this.myNota_Fiscal_Propria = null;
            this.myFiov_prom_id = dsQry.Tables[0].Rows[0]["fiov_prom_id"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiov_prom_id"]);
            this.myOrdem_Producao_Programacao = null;
            myFiov_invoi_id = dsQry.Tables[0].Rows[0]["fiov_invoi_id"].ToString();
            myInvoice = null;
            myEmbalagem_Despacho = null;
            myfiov_embds_id = dsQry.Tables[0].Rows[0]["fiov_embds_id"].ToString();
        }

        /// <summary>
        /// Runs the items procedure for this volume, then builds each item on the same connection
        /// and calls its Carregar, so n item rows mean n further loads. Errors here are not passed
        /// through Erros.Traduzir_Erro.
        /// </summary>
        private void _Carregar_Itens()
        {
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Carregar_Itens");

            objStored.Adicionar_Parametro("@fivd_fiov_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            myConexao.Carregar_Stored_Procedure(objStored);

            // The list is created only after the query returns. If the query throws, myItens stays
            // null and the next read of Itens tries again.
            myItens = new List<clsNota_Fiscal_Propria_Volume_Item>();
            
            foreach (DataRow drwItem in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Propria_Volume_Item objItem = new clsNota_Fiscal_Propria_Volume_Item(mySessao, myConexao);
                objItem.ID = drwItem["fivd_pkey"].ToString();
                objItem.Carregar();
                myItens.Add(objItem);
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
