/*
 * Maps budgets and budget types to stored procedure calls, with one object holding one row's
 * fields in memory. A caller sets ID and calls Carregar, which fills the fields from the first
 * returned row. For a budget, Carregar then loads its service and material items and sums their
 * costs. Salvar inserts when ID is empty and updates otherwise, keeping the generated key after an
 * insert. Client and type are held only as keys until their properties are read; each is then
 * loaded once, on the shared connection if it is open or on a separate one if not.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Objetos;
using CALTARIX.Exceptions;

namespace BriveVan._Especifico.GarbeEltavan.Orcamento
{
    /// <summary>
    /// Budget type record: an ID and a description, loaded by ID or listed in full.
    /// </summary>
    public class clsOrcamento_Tipo : ClasseBase
    {
        private string myID = string.Empty;
        private string myDescricao = string.Empty;

        public string ID
        {
            get { return this.myID; }
            set { this.myID = value; }
        }

        public string Descricao
        {
            get { return this.myDescricao; }
            set { this.myDescricao = value; }
        }

        public clsOrcamento_Tipo(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public clsOrcamento_Tipo(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        public clsOrcamento_Tipo(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        { }

        /// <summary>
        /// Throws a translated CampoNaoPreenchido_Exception when ID is blank. Otherwise it fills
        /// the fields and returns true only when the procedure returns at least one row; on false
        /// the fields keep their previous values.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));


            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Tipo_Carregar_ID");

            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Int, this.myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            // The result is taken before the DataSet is disposed on the next line.
            Boolean blnRetorno = (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;
            return blnRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only row 0 is read; any further rows returned by the procedure are ignored.
            myID = dsQry.Tables[0].Rows[0]["mctipo_id"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["mctipo_desc"].ToString();

            this.myCarregado = true;
        }

        /// <summary>
        /// Returns the procedure's first table as it is, with no error translation and no disposal,
        /// so the caller owns the DataTable.
        /// </summary>
        public DataTable Carregar_Todos()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Tipo_Carregar_Todos");
            myConexao.Carregar_Stored_Procedure(objStored_Procedure);

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }


        public void Excluir()
        { }
    }

    /// <summary>
    /// Budget header with lazily loaded links to its client and type, item lists filled on load,
    /// and cost totals derived during loading.
    /// </summary>
    public class clsOrcamento : ClasseBase
    {

        private string myID = string.Empty;
        /// <summary>
        /// Client key. Empty means no client, and the Cliente getter loads only when this is
        /// non-empty.
        /// </summary>
        private string myForc_Cust_Fkey = string.Empty;
        private string myDescricao = string.Empty;
        private string myObservacao = string.Empty;
        private DateTime myData_Emissao = DateTime.MinValue;
        private DateTime myData_Entrega = DateTime.MinValue;
        /// <summary>
        /// Budget type key. Salvar sends an empty value as DBNull, and an empty value stops the
        /// Orcamento_Tipo getter from loading.
        /// </summary>
        private string myMforc_Mctipo_Id = string.Empty;
        private string myTipo_Target = string.Empty;
        private BriveVan.Objetos.clsCliente myCliente;
        private clsOrcamento_Tipo myOrcamento_Tipo;
        /// <summary>
        /// Carregar replaces both lists with new empty ones, so lists a caller obtained before a
        /// reload no longer belong to this budget.
        /// </summary>
        private List<clsOrcamento_Itens_Servicos> myItens_Servicos = new List<clsOrcamento_Itens_Servicos>();
        private List<clsOrcamento_Itens_Materiais> myItens_Produtos = new List<clsOrcamento_Itens_Materiais>();
        /// <summary>
        /// Valor_Total comes from the row or from callers; it is not computed from the item costs
        /// here.
        /// </summary>
        private decimal myValor_Total = 0;
        /// <summary>
        /// The three cost fields are rebuilt from the items on every load, and Salvar does not send
        /// them.
        /// </summary>
        private decimal myCusto_Materiais = 0;
        private decimal myCusto_Servicos = 0;
        private decimal myCusto_Insumos = 0;
        private decimal myValor_Target = 0;
        private decimal myPercentual_Imposto = 0;
        private decimal myPercentual_Comissao = 0;
        private decimal myValor_Lucro_Liquido = 0;
        private decimal myValor_Imposto = 0;

        public clsCliente Cliente
        {
            get
            {
                //Carregar um cliente somente quando for necessario
                if (myCliente == null && this.myForc_Cust_Fkey != string.Empty)
                {
                    // The client is loaded on first read and then cached, even when its Carregar
                    // finds no row, because that result is not checked. An open shared connection
                    // is reused. When it is closed, the client gets its own connection from the
                    // connection string, and that connection is closed right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = this.myForc_Cust_Fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = this.myForc_Cust_Fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            set
            {
                myCliente = value;
                // Assigning null clears the key, so a later read of Cliente returns null instead
                // of reloading the previous client.
                this.myForc_Cust_Fkey = myCliente?.ID ?? string.Empty;
            }
        }

        public clsOrcamento_Tipo Orcamento_Tipo
        {
            get
            {
                //Carregar o tipo somente quando for necessario
                if (myOrcamento_Tipo == null && this.myMforc_Mctipo_Id != string.Empty)
                {
                    // Same lazy pattern as Cliente. The type is loaded once and cached whether or
                    // not its row exists; on a closed shared connection it uses and then closes a
                    // separate connection.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrcamento_Tipo = new clsOrcamento_Tipo(mySessao, myConexao);
                        myOrcamento_Tipo.ID = this.myMforc_Mctipo_Id;
                        myOrcamento_Tipo.Carregar();
                    }
                    else
                    {
                        myOrcamento_Tipo = new clsOrcamento_Tipo(mySessao, myConexao.String_Conexao);
                        myOrcamento_Tipo.ID = this.myMforc_Mctipo_Id;

                        myOrcamento_Tipo.Carregar();
                        myOrcamento_Tipo.Conexao.Fechar();
                    }
                }
                return myOrcamento_Tipo;
            }
            set
            {
                myOrcamento_Tipo = value;
                // Assigning null clears the type key, so Salvar then sends DBNull for it.
                this.myMforc_Mctipo_Id = myOrcamento_Tipo?.ID ?? string.Empty;
            }
        }

        public List<clsOrcamento_Itens_Servicos> Itens_Servicos
        {
            get { return this.myItens_Servicos; }
            set { this.myItens_Servicos = value; }
        }

        public List<clsOrcamento_Itens_Materiais> Itens_Produtos
        {
            get { return this.myItens_Produtos; }
            set { this.myItens_Produtos = value; }
        }

        public string ID
        {
            get { return this.myID; }
            set { this.myID = value; }
        }

        public string Descricao
        {
            get { return this.myDescricao; }
            set { this.myDescricao = value; }
        }

        public string Observacao
        {
            get { return this.myObservacao; }
            set { this.myObservacao = value; }
        }

        public DateTime Data_Emissao
        {
            get { return this.myData_Emissao; }
            set { this.myData_Emissao = value; }
        }

        public DateTime Data_Entrega
        {
            get { return this.myData_Entrega; }
            set { this.myData_Entrega = value; }
        }

        public decimal Valor_Total
        {
            get { return this.myValor_Total; }
            set { this.myValor_Total = value; }
        }

        public decimal Custo_Materiais
        {
            get { return this.myCusto_Materiais; }
            set { this.myCusto_Materiais = value; }
        }

        public decimal Custo_Servicos
        {
            get { return this.myCusto_Servicos; }
            set { this.myCusto_Servicos = value; }
        }

        public decimal Custo_Insumos
        {
            get { return this.myCusto_Insumos; }
            set { this.myCusto_Insumos = value; }
        }

        public string Tipo_Target
        {
            get { return this.myTipo_Target; }
            set { this.myTipo_Target = value; }
        }

        public decimal Valor_Target
        {
            get { return this.myValor_Target; }
            set { this.myValor_Target = value; }
        }

        public decimal Percentual_Imposto
        {
            get { return this.myPercentual_Imposto; }
            set { this.myPercentual_Imposto = value; }
        }

        public decimal Percentual_Comissao
        {
            get { return this.myPercentual_Comissao; }
            set { this.myPercentual_Comissao = value; }
        }

        public decimal Valor_Lucro_Liquido
        {
            get { return this.myValor_Lucro_Liquido; }
            set { this.myValor_Lucro_Liquido = value; }
        }

        public decimal Valor_Imposto
        {
            get { return myValor_Imposto; }
            set { myValor_Imposto = value; }
        }

        public clsOrcamento(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public clsOrcamento(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        public clsOrcamento(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
            Stored_Procedure objStored_Procedure;

            if (string.IsNullOrWhiteSpace(myID))
            {
                objStored_Procedure = new Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Salvar_Inserir");
                objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                // The emission date goes only to the insert procedure; the update call carries no
                // emission date parameter.
                if (myData_Emissao == DateTime.MinValue)
                    objStored_Procedure.Adicionar_Parametro("@mforc_data_emissao", SqlDbType.DateTime, DateTime.Now, false);
                else
                    objStored_Procedure.Adicionar_Parametro("@mforc_data_emissao", SqlDbType.DateTime, myData_Emissao, false);
            }
            else
            {
                objStored_Procedure = new Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Salvar_Atualizar");

                objStored_Procedure.Adicionar_Parametro("@mforc_id", SqlDbType.Int, this.myID, false);
            }

            objStored_Procedure.Adicionar_Parametro("@mforc_desc", SqlDbType.VarChar, this.myDescricao, false);
            objStored_Procedure.Adicionar_Parametro("@mforc_observacao", SqlDbType.VarChar, this.myObservacao, false);

            // This fallback runs on both paths, so an update with an unset delivery date also
            // sends the current time.
            if (myData_Entrega == DateTime.MinValue)
                objStored_Procedure.Adicionar_Parametro("@mforc_data_entrega", SqlDbType.DateTime, DateTime.Now, false);
            else
                objStored_Procedure.Adicionar_Parametro("@mforc_data_entrega", SqlDbType.DateTime, myData_Entrega, false);
            objStored_Procedure.Adicionar_Parametro("@mforc_cust_fkey", SqlDbType.Char, this.myForc_Cust_Fkey, false);
            // An empty type key reaches the Int parameter as DBNull rather than as an empty
            // string.
            if (myMforc_Mctipo_Id != string.Empty)
                objStored_Procedure.Adicionar_Parametro("@mforc_mctipo_id", SqlDbType.Int, myMforc_Mctipo_Id, false);
            else
                objStored_Procedure.Adicionar_Parametro("@mforc_mctipo_id", SqlDbType.Int, DBNull.Value, false);
            objStored_Procedure.Adicionar_Parametro("@mforc_valor_total", SqlDbType.Decimal, myValor_Total, false);

            objStored_Procedure.Adicionar_Parametro("@mforc_tipo_target", SqlDbType.VarChar, this.myTipo_Target, false);
            objStored_Procedure.Adicionar_Parametro("@mforc_valor_target", SqlDbType.Decimal, myValor_Target, false);
            objStored_Procedure.Adicionar_Parametro("@mforc_percentual_imposto", SqlDbType.Decimal, myPercentual_Imposto, false);
            objStored_Procedure.Adicionar_Parametro("@mforc_percentual_comissao", SqlDbType.Decimal, myPercentual_Comissao, false);
            objStored_Procedure.Adicionar_Parametro("@mforc_valor_lucro_liquido", SqlDbType.Decimal, myValor_Lucro_Liquido, false);
            objStored_Procedure.Adicionar_Parametro("@mforc_valor_imposto", SqlDbType.Decimal, myValor_Imposto, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is still empty only if the insert ran. The returned key then becomes the ID (for
            // example, a return of 57 gives "57"), and the object counts as loaded, so a second
            // Salvar takes the update path.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Requires an ID and deletes through the procedure. Fields in memory, including ID, are
        /// left as they were.
        /// </summary>
        public void Excluir()
        {

            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));


            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Excluir");

            objStored_Procedure.Adicionar_Parametro("@mforc_id", SqlDbType.Int, this.myID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Same contract as the type's Carregar. Filling the fields also loads both item lists: one
        /// procedure per list, plus each item's own Carregar.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));


            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Carregar_ID");

            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Int, this.myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            Boolean blnRetorno = (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;
            return blnRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["mforc_id"].ToString();
            // The cached client and type are dropped before their keys change, so the lazy getters
            // load the ones that match the new row.
            myCliente = null;
            myForc_Cust_Fkey = dsQry.Tables[0].Rows[0]["mforc_cust_fkey"].ToString();
            // Convert.ToDateTime on a NULL column throws, so both date columns must have values.
            myData_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["mforc_data_emissao"]);
            myData_Entrega = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["mforc_data_entrega"]);
            myOrcamento_Tipo = null;
            myMforc_Mctipo_Id = dsQry.Tables[0].Rows[0]["mforc_mctipo_id"].ToString();
            myObservacao = dsQry.Tables[0].Rows[0]["mforc_observacao"].ToString();
            myValor_Total = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mforc_valor_total"]);
            myDescricao = dsQry.Tables[0].Rows[0]["mforc_desc"].ToString();
            myTipo_Target = dsQry.Tables[0].Rows[0]["mforc_tipo_target"].ToString();
            // These decimals are formatted to text and then parsed, both in the current culture. A
            // NULL column becomes an empty string, and the parse throws.
            myValor_Target = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mforc_valor_target"].ToString());

            myPercentual_Imposto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mforc_percentual_imposto"].ToString());
            myPercentual_Comissao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mforc_percentual_comissao"].ToString());
            myValor_Lucro_Liquido = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mforc_valor_lucro_liquido"].ToString());
            myValor_Imposto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mforc_valor_imposto"].ToString());

            // Lists and cost totals are reset before the item loaders add to them; without this a
            // second load would double every total.
            myItens_Servicos = new List<clsOrcamento_Itens_Servicos>();
            myItens_Produtos = new List<clsOrcamento_Itens_Materiais>();
            myCusto_Servicos = 0;
            myCusto_Insumos = 0;
            myCusto_Materiais = 0;

            _Carregar_Itens_Servicos();
            _Carregar_Itens_Produtos();
        }

        /// <summary>
        /// Fetches the service item IDs for this budget and loads each item in full on the shared
        /// connection. Errors here propagate untranslated, unlike in Carregar.
        /// </summary>
        private void _Carregar_Itens_Servicos()
        {
            Stored_Procedure objStored_Procedure;

            objStored_Procedure = new Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Itens_Servicos_Carregar_Todos");

            objStored_Procedure.Adicionar_Parametro("@mfors_mforc_id", SqlDbType.Int, this.myID, false);
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            clsOrcamento_Itens_Servicos objItens = new clsOrcamento_Itens_Servicos(mySessao, myConexao);

            foreach (DataRow dr in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                objItens = new clsOrcamento_Itens_Servicos(mySessao, myConexao);
                objItens.ID = dr["mfors_id"].ToString();
                objItens.Carregar();
                // Each item's Valor_Total goes to Custo_Servicos if its product is a service and
                // to Custo_Insumos otherwise. For example, items worth 100 (service) and 40 (not a
                // service) give 100 and 40.
                myItens_Servicos.Add(objItens);


                // Separar custo item servico para obter custo final da MO em relacao aos insumos
                if (objItens.Produtos.Eh_Servico == true)
                    myCusto_Servicos += objItens.Valor_Total;
                else
                    myCusto_Insumos += objItens.Valor_Total;
            }

        }

        /// <summary>
        /// Every material item is added to Itens_Produtos, but only rows with mfpmp_insumo false
        /// add their Valor_Total to Custo_Materiais. For example, 200 (not supply) and 30 (supply)
        /// give 200. Supply rows here do not change Custo_Insumos.
        /// </summary>
        private void _Carregar_Itens_Produtos()
        {
            Stored_Procedure objStored_Procedure;

            objStored_Procedure = new Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Itens_Produtos_Carregar_Todos");

            objStored_Procedure.Adicionar_Parametro("@mfori_mforc_id", SqlDbType.Int, this.myID, false);
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            clsOrcamento_Itens_Materiais objItens = new clsOrcamento_Itens_Materiais(mySessao, myConexao);

            foreach (DataRow dr in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                objItens = new clsOrcamento_Itens_Materiais(mySessao, myConexao);
                objItens.ID = dr["mfori_id"].ToString();
                objItens.Carregar();
                // The supply flag is read from the list row, not from the loaded item, and
                // Convert.ToBoolean throws if that column is NULL.
                myItens_Produtos.Add(objItens);
                // Separar custo materiais real
                if (Convert.ToBoolean(dr["mfpmp_insumo"]) == false)
                    myCusto_Materiais += objItens.Valor_Total;
            }
        }
    }
}
