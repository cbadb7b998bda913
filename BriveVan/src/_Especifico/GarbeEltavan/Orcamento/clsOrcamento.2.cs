/*
 * Keeps one record in memory: its client, type, dates, totals, tax and commission figures, and its
 * service and material items. It moves the record to and from the database through stored
 * procedures on the inherited connection myConexao. Carregar needs ID set first. It reads the
 * header row, and _Carregar_Campos then fills the fields, loads both item lists and sums the
 * items' Valor_Total values into the cost fields. Cliente and Orcamento_Tipo are loaded lazily
 * from the keys in myForc_Cust_Fkey and myMforc_Mctipo_Id, and their setters keep those keys in
 * step. Salvar inserts when ID is blank and updates otherwise, and Excluir deletes by ID.
 */
using System;
using System.Collections.Generic;
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan._Especifico.GarbeEltavan.Orcamento
{
    public class clsOrcamento : Objetos.ClasseBase
    {
        #region Propriedades ===========================

        public string ID
        {
            get => myID;
            set => myID = value;
        }
        /// <summary>
        /// The client is loaded on the first read when a key is present and nothing is cached. With
        /// myConexao open, the client shares that connection; otherwise it gets its own connection
        /// from the same connection string, which is closed right after loading. Later reads return
        /// the cached object until _Carregar_Campos clears it.
        /// </summary>
        public Objetos.clsCliente Cliente {
            get
            {
                if (myCliente == null && !string.IsNullOrEmpty(myForc_Cust_Fkey))
                {
                    // Se a conexão estiver aberta, instancia e carrega na mesma conexão
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new Objetos.clsCliente(mySessao, myConexao);
                        myCliente.ID = myForc_Cust_Fkey;
                        myCliente.Carregar();
                    }
                    else // Se não, cria uma nova conexão
                    {
                        myCliente = new Objetos.clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myForc_Cust_Fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            set
            {
                myCliente = value;
                // Setting null also clears the key, so later reads return null instead of
                // reloading. A client's ID becomes the key that Salvar sends as @mforc_cust_fkey.
                myForc_Cust_Fkey = myCliente?.ID;
            }
        }
        public string Descricao
        {
            get => myDescricao;
            set => myDescricao = value;
        }
        public string Observacao
        {
            get => myObservacao;
            set => myObservacao = value;
        }
        public DateTime Data_Emissao
        {
            get => myData_Emissao;
            set => myData_Emissao = value;
        }
        public DateTime Data_Entrega
        {
            get => myData_Entrega;
            set => myData_Entrega = value;
        }
        public clsOrcamento_Tipo Orcamento_Tipo
        {
            get
            {

                // Follows the same lazy pattern as Cliente, keyed by myMforc_Mctipo_Id. If no type
                // row exists, clsOrcamento_Tipo.Carregar returns false, but the empty object is
                // still cached and returned.
                if (myOrcamento_Tipo == null && !string.IsNullOrEmpty(myMforc_Mctipo_Id))
                {
                    // Se a conexão estiver aberta, instancia e carrega na mesma conexão
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrcamento_Tipo = new clsOrcamento_Tipo(mySessao, myConexao);
                        myOrcamento_Tipo.ID = myMforc_Mctipo_Id;
                        myOrcamento_Tipo.Carregar();
                    }
                    else // Se não, cria uma nova conexão
                    {
                        myOrcamento_Tipo = new clsOrcamento_Tipo(mySessao, myConexao.String_Conexao);
                        myOrcamento_Tipo.ID = myMforc_Mctipo_Id;
                        myOrcamento_Tipo.Carregar();
                        myOrcamento_Tipo.Conexao.Fechar();
                    }
                }
                return myOrcamento_Tipo;
            }
            set
            {
                myOrcamento_Tipo = value;
                // Keeps the key in step: a null type clears it, and Salvar then sends DBNull for
                // @mforc_mctipo_id.
                myMforc_Mctipo_Id = myOrcamento_Tipo?.ID;
            }
        }
        public decimal Valor_Total
        {
            get => myValor_Total;
            set => myValor_Total = value;
        }
        /// <summary>
        /// Filled by _Carregar_Itens_Produtos during a load, as the services and insumos totals are
        /// filled by _Carregar_Itens_Servicos. Salvar sends none of the three cost fields.
        /// </summary>
        public decimal Custo_Materiais
        {
            get => myCusto_Materiais;
            set => myCusto_Materiais = value;
        }
        public decimal Custo_Servicos
        {
            get => myCusto_Servicos;
            set => myCusto_Servicos = value;
        }
        public decimal Custo_Insumos
        {
            get => myCusto_Insumos;
            set => myCusto_Insumos = value;
        }
        public string Tipo_Target 
        { 
            get => myTipo_Target;
            set => myTipo_Target = value;
        }
        public decimal Valor_Target
        {
            get => myValor_Target;
            set => myValor_Target = value;
        }
        public decimal Percentual_Imposto
        {
            get => myPercentual_Imposto;
            set => myPercentual_Imposto = value;
        }
        public decimal Percentual_Comissao
        {
            get => myPercentual_Comissao;
            set => myPercentual_Comissao = value;
        }
        public decimal Valor_Lucro_Liquido
        {
            get => myValor_Lucro_Liquido;
            set => myValor_Lucro_Liquido = value;
        }
        public decimal Valor_Imposto
        {
            get => myValor_Imposto;
            set => myValor_Imposto = value;
        }
        /// <summary>
        /// Replaced with a fresh list on every load. Salvar does not write these items.
        /// </summary>
        public List<clsOrcamento_Itens_Servicos> Itens_Servicos
        {
            get
            {
                return myItens_Servicos;
            }
            set
            {
                myItens_Servicos = value;
            }
        }
        public List<clsOrcamento_Itens_Materiais> Itens_Produtos
        {
            get
            {
                return myItens_Produtos;
            }
            set
            {
                myItens_Produtos = value;
            }
        }

        #endregion

        #region Atributos =============================


        private string myID = string.Empty;
        private Objetos.clsCliente myCliente = null;
        /// <summary>
        /// Key of the client. Cliente reads through it, and Salvar sends it as a Char parameter.
        /// </summary>
        private string myForc_Cust_Fkey = string.Empty;
        private string myDescricao = string.Empty;
        private string myObservacao = string.Empty;
        /// <summary>
        /// DateTime.MinValue marks an unset date. For an unset issue date, Salvar sends
        /// DateTime.Now instead on insert.
        /// </summary>
        private DateTime myData_Emissao = DateTime.MinValue;
        private DateTime myData_Entrega = DateTime.MinValue;
        private clsOrcamento_Tipo myOrcamento_Tipo = null;
        /// <summary>
        /// The type key is held as text, and an empty string means no type.
        /// </summary>
        private string myMforc_Mctipo_Id = string.Empty;
        private decimal myValor_Total = 0;
        private decimal myCusto_Materiais = 0;
        private decimal myCusto_Servicos = 0;
        private decimal myCusto_Insumos = 0;
        private string myTipo_Target = string.Empty;
        private decimal myValor_Target = 0;
        private decimal myPercentual_Imposto = 0;
        private decimal myPercentual_Comissao = 0;
        private decimal myValor_Lucro_Liquido = 0;
        private decimal myValor_Imposto = 0;
        /// <summary>
        /// Both lists start empty, so a record that was never loaded exposes empty lists rather
        /// than null.
        /// </summary>
        private List<clsOrcamento_Itens_Servicos> myItens_Servicos = new List<clsOrcamento_Itens_Servicos>();
        private List<clsOrcamento_Itens_Materiais> myItens_Produtos = new List<clsOrcamento_Itens_Materiais>();

        #endregion

        #region Construtores ==========================

        public clsOrcamento(Objetos.clsSessao objSessao) : base(objSessao)
        {
        }

        public clsOrcamento(Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Items loaded by Carregar always reuse myConexao, and the lazy getters reuse it when it
        /// is open.
        /// </summary>
        public clsOrcamento(Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos Públicos ======================

        /// <summary>
        /// A blank or whitespace ID selects the insert procedure, which returns the new key. Any
        /// other ID updates that row. Only header fields are sent, not the cost fields or the item
        /// lists.
        /// </summary>
        public void Salvar()
        {

            CALTARIX.Stored_Procedure mySP;

            if (String.IsNullOrWhiteSpace(myID))
            {
                mySP = new CALTARIX.Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Salvar_Inserir");
                // The new key comes back in this return parameter, which is read after the call
                // succeeds.
                mySP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                // The issue date is sent only on insert; the update call gets no issue-date
                // parameter at all.
                if (myData_Emissao == DateTime.MinValue)
                    mySP.Adicionar_Parametro("@mforc_data_emissao", SqlDbType.DateTime, DateTime.Now);
                else
                    mySP.Adicionar_Parametro("@mforc_data_emissao", SqlDbType.DateTime, myData_Emissao);
            }
            else
            {
                mySP = new CALTARIX.Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Salvar_Atualizar");
                mySP.Adicionar_Parametro("@mforc_id", SqlDbType.Int, myID);
            }

            mySP.Adicionar_Parametro("@mforc_desc", SqlDbType.VarChar, myDescricao);
            mySP.Adicionar_Parametro("@mforc_observacao", SqlDbType.VarChar, myObservacao);

            // An unset delivery date is sent as the current time on both insert and update, while
            // the field itself stays at MinValue.
            if (myData_Entrega == DateTime.MinValue)
                mySP.Adicionar_Parametro("@mforc_data_entrega", SqlDbType.DateTime, DateTime.Now);
            else
                mySP.Adicionar_Parametro("@mforc_data_entrega", SqlDbType.DateTime, myData_Entrega);

            mySP.Adicionar_Parametro("@mforc_cust_fkey", SqlDbType.Char, myForc_Cust_Fkey);

            // An empty type key is sent as SQL NULL rather than as an empty string.
            if (!string.IsNullOrEmpty(myMforc_Mctipo_Id))
                mySP.Adicionar_Parametro("@mforc_mctipo_id", SqlDbType.Int, myMforc_Mctipo_Id);
            else
                mySP.Adicionar_Parametro("@mforc_mctipo_id", SqlDbType.Int, DBNull.Value);

            mySP.Adicionar_Parametro("@mforc_valor_total", SqlDbType.Decimal, myValor_Total);

            mySP.Adicionar_Parametro("@mforc_tipo_target", SqlDbType.VarChar, myTipo_Target);
            mySP.Adicionar_Parametro("@mforc_valor_target", SqlDbType.Decimal, myValor_Target);
            mySP.Adicionar_Parametro("@mforc_percentual_imposto", SqlDbType.Decimal, myPercentual_Imposto);
            mySP.Adicionar_Parametro("@mforc_percentual_comissao", SqlDbType.Decimal, myPercentual_Comissao);
            mySP.Adicionar_Parametro("@mforc_valor_lucro_liquido", SqlDbType.Decimal, myValor_Lucro_Liquido);
            mySP.Adicionar_Parametro("@mforc_valor_imposto", SqlDbType.Decimal, myValor_Imposto);

            // Any failure is rethrown through Erros.Traduzir_Erro, and in that case no ID is
            // assigned.
            try
            {
                myConexao.Executar_Stored_Procedure(mySP);
            }
            catch (System.Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }

            // The ID is still blank only on the insert path. For example, a returned key of 57
            // becomes the text "57", and the record then counts as loaded.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = mySP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public void Excluir()
        {

            // Without an ID, this throws the translated missing-field error before any database
            // call. After a delete, myID and the other fields keep their values.
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure mySP;

            mySP = new CALTARIX.Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Excluir");
            mySP.Adicionar_Parametro("@mforc_id", SqlDbType.Int, myID);

            try
            {
                myConexao.Executar_Stored_Procedure(mySP);
            }
            catch (System.Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }
        }
        public bool Carregar()
        {
            // A blank ID throws before the query. The method returns true only when table 0 has a
            // row, after that row has been copied into the fields. With no row it returns false
            // and leaves every field untouched.
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure mySP;
            bool retorno;

            mySP = new CALTARIX.Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Carregar_ID");

            mySP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(mySP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }

            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(mySP.Retorno_DataSet);
            }

            retorno = mySP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed once its values are copied, and nothing keeps a reference to
            // it.
            mySP.Retorno_DataSet.Dispose();
            mySP = null;

            return retorno;
        }

        #endregion

        /// <summary>
        /// Reads only row 0 of table 0, which Carregar has already checked exists.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["mforc_id"].ToString();
            // The cached client and type are cleared so the lazy getters reload them from the new
            // keys on the next read.
            myCliente = null;
            myForc_Cust_Fkey = dsQry.Tables[0].Rows[0]["mforc_cust_fkey"].ToString();
            myData_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["mforc_data_emissao"]);
            myData_Entrega = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["mforc_data_entrega"]);
            myOrcamento_Tipo = null;
            myMforc_Mctipo_Id = dsQry.Tables[0].Rows[0]["mforc_mctipo_id"].ToString();
            myObservacao = dsQry.Tables[0].Rows[0]["mforc_observacao"].ToString();
            myValor_Total = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mforc_valor_total"]);
            myDescricao = dsQry.Tables[0].Rows[0]["mforc_desc"].ToString();
            myTipo_Target = dsQry.Tables[0].Rows[0]["mforc_tipo_target"].ToString();
            myValor_Target = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mforc_valor_target"].ToString());
            myPercentual_Imposto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mforc_percentual_imposto"].ToString());
            myPercentual_Comissao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mforc_percentual_comissao"].ToString());
            myValor_Lucro_Liquido = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mforc_valor_lucro_liquido"].ToString());
            myValor_Imposto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["mforc_valor_imposto"].ToString());

            // Services load before products, and each pass resets its own totals, so a reload
            // never doubles the sums. Custo_Insumos is set only by the services pass.
            _Carregar_Itens_Servicos();
            _Carregar_Itens_Produtos();
        }

        /// <summary>
        /// Gets this record's item IDs and then loads each item with its own Carregar on the shared
        /// connection, so N items take N+1 procedure calls. Errors here are not passed through
        /// Traduzir_Erro.
        /// </summary>
        private void _Carregar_Itens_Servicos()
        {
            CALTARIX.Stored_Procedure sp;
            clsOrcamento_Itens_Servicos myItenserv = new clsOrcamento_Itens_Servicos(mySessao, myConexao);

            sp = new CALTARIX.Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Itens_Servicos_Carregar_Todos");
            sp.Adicionar_Parametro("@mfors_mforc_id", SqlDbType.Int, myID);
            myConexao.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            myItens_Servicos = new List<clsOrcamento_Itens_Servicos>();
            myCusto_Servicos = 0;
            myCusto_Insumos = 0;

            foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
            {
                myItenserv = new clsOrcamento_Itens_Servicos(mySessao, myConexao);
                myItenserv.ID = dr["mfors_id"].ToString();
                myItenserv.Carregar();
                myItens_Servicos.Add(myItenserv);
                // An item whose product is a service adds to Custo_Servicos, and any other item
                // adds to Custo_Insumos. For example, items of 100 (service) and 40 (not a
                // service) give 100 and 40.
                if(myItenserv.Produtos.Eh_Servico)
                    myCusto_Servicos += myItenserv.Valor_Total;
                else
                    myCusto_Insumos += myItenserv.Valor_Total;
            }
        }
        /// <summary>
        /// Follows the services pass for material items, whose IDs are read from mfori_id.
        /// </summary>
        private void _Carregar_Itens_Produtos()
        {
            CALTARIX.Stored_Procedure sp;
            clsOrcamento_Itens_Materiais myItenProd = new clsOrcamento_Itens_Materiais(mySessao, myConexao);

            sp = new CALTARIX.Stored_Procedure("sp_GarbeEltavan_clsOrcamento_Itens_Produtos_Carregar_Todos");
            sp.Adicionar_Parametro("@mfori_mforc_id", SqlDbType.Int, myID);
            myConexao.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            myItens_Produtos = new List<clsOrcamento_Itens_Materiais>();
            myCusto_Materiais = 0;

            foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
            {
                myItenProd = new clsOrcamento_Itens_Materiais(mySessao, myConexao);
                myItenProd.ID = dr["mfori_id"].ToString();
                myItenProd.Carregar();
                myItens_Produtos.Add(myItenProd);
                // The insumo flag is read from the listing row, not from the loaded item. Flagged
                // items stay in the list but add to no total here. For example, 200 unflagged and
                // 50 flagged give a Custo_Materiais of 200.
                if(Convert.ToBoolean(dr["mfpmp_insumo"]) == false)
                    myCusto_Materiais += myItenProd.Valor_Total;
            }
        }
    }
}
