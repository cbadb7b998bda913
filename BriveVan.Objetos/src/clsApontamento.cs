/*
 * Holds one record of production times and quantity, and reads and writes it through stored
 * procedures on the connection inherited from ClasseBase. Links to product, operator, equipment,
 * operation, order, schedule and internal work order are stored as key fields. Each linked object
 * is loaded on first read; when the shared connection is closed, the object gets its own
 * connection from the connection string and closes it right after loading. Inserir writes a new
 * row and stores the returned key in ID, while Carregar reads a row by ID and _Carregar_Campos
 * copies its columns into the fields. Concluir_Apontamento runs three steps in one transaction: it
 * marks the record done, closes each detail, then recomputes the four times from the details
 * through Apurar_Tempo_Baseado_no_Detalhe_Apontado.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Fields map to columns with the prmd_ prefix; the key fields, not the cached objects, are
    /// what Inserir sends and what _Carregar_Campos fills.
    /// </summary>
    public class clsApontamento : ClasseBase
    {        
        /// <summary>
        /// Cached linked objects stay null until a property getter loads them or a setter assigns
        /// them; the matching key field decides whether loading is tried.
        /// </summary>
        private clsProduto myProduto;
        private clsOperadores myOperador;
        private clsEquipamento myEquipamento;
        private clsOperacao_Fabril myOperacao_Fabril;
        private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao;
        private clsOrdem_Producao myOrdem_Producao;
        private clsOS_Interna myOs_Interna;
        public clsProduto Produto
        {
            get
            {
                // Loads at most once: a cached object or an empty key skips the query, so with an
                // empty key the getter returns null.
                if (this.myProduto == null && myProd_Fkey != string.Empty)
                {
                    // With the shared connection open, the product reuses it, so the read can run
                    // inside a transaction already started on that connection.
                    if (myConexao.Estado_Conexao== ConnectionState.Open)
                    {
                        this.myProduto = new clsProduto(mySessao, myConexao);
                        this.myProduto.Pkey = this.myProd_Fkey;
                        this.myProduto.Carregar();
                    }
                    else
                    {
                        // With the shared connection closed, the product gets its own connection
                        // from the connection string and closes it after Carregar, so the shared
                        // connection stays closed.
                        this.myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        this.myProduto.Pkey = this.myProd_Fkey;
                        this.myProduto.Carregar();
                        this.myProduto.Conexao.Fechar();
                    }
                    
                }
                return myProduto;
            }
            set
            {
                // Keeps the cached object and the key in step; null clears the key to empty, which
                // Inserir then sends as DBNull.
                this.myProduto = value;

                if (value != null)
                {
                    myProd_Fkey = myProduto.Pkey;
                }
                else
                {
                    myProd_Fkey = string.Empty;
                }

            }
        }
        /// <summary>
        /// Returns the raw schedule key without loading the schedule object.
        /// </summary>
        public string Ordem_Producao_Programacao_ID
        {
            get { return myPrmd_Prom_Fkey; }
        }
        public clsOrdem_Producao_Programacao Ordem_Producao_Programacao
        {
            get
            {
                // Same lazy load as Produto, keyed by myPrmd_Prom_Fkey and set through Pkey.
                if (this.myOrdem_Producao_Programacao == null && myPrmd_Prom_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao);
                        this.myOrdem_Producao_Programacao.Pkey = this.myPrmd_Prom_Fkey;
                        this.myOrdem_Producao_Programacao.Carregar();
                    }
                    else
                    {
                        this.myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao.String_Conexao);
                        this.myOrdem_Producao_Programacao.Pkey = this.myPrmd_Prom_Fkey;
                        this.myOrdem_Producao_Programacao.Carregar();
                        this.myOrdem_Producao_Programacao.Conexao.Fechar();
                    }
                }

                return myOrdem_Producao_Programacao;
            }
            set
            {
                this.myOrdem_Producao_Programacao = value;

                if (value != null)
                {
                    myPrmd_Prom_Fkey = myOrdem_Producao_Programacao.Pkey;
                }
                else
                {
                    myPrmd_Prom_Fkey = string.Empty;
                }
            }
        }
        /// <summary>
        /// Raw order number; int.MinValue means no order is linked.
        /// </summary>
        public int Ordem_Producao_ID
        {
            get { return myPrmd_pror_id; }
        }
        public clsOrdem_Producao Ordem_Producao
        {
            get
            {
                // For this numeric key, int.MinValue rather than an empty string marks a missing
                // link, and the setter's null branch restores that value.
                if (this.myOrdem_Producao == null && myPrmd_pror_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao);
                        this.myOrdem_Producao.ID = this.myPrmd_pror_id;
                        this.myOrdem_Producao.Carregar();
                    }
                    else
                    {
                        this.myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao.String_Conexao);
                        this.myOrdem_Producao.ID = this.myPrmd_pror_id;
                        this.myOrdem_Producao.Carregar();
                        this.myOrdem_Producao.Conexao.Fechar();
                    }
                }
                return myOrdem_Producao;
            }
            set
            {
                this.myOrdem_Producao = value;

                if (value != null)
                {
                    myPrmd_pror_id = myOrdem_Producao.ID;
                }
                else
                {
                    myPrmd_pror_id = int.MinValue;
                }
            }
        }
        public clsOperadores Operador
        {
            get
            {
                // Loads through the operator's ID rather than Pkey, with the same split between an
                // open and a closed shared connection.
                if (this.myOperador == null && myTcpr_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myOperador = new clsOperadores(mySessao, myConexao);
                        this.myOperador.ID = this.myTcpr_Fkey;
                        this.myOperador.Carregar();
                    }
                    else
                    {
                        this.myOperador = new clsOperadores(mySessao, myConexao.String_Conexao);
                        this.myOperador.ID = this.myTcpr_Fkey;
                        this.myOperador.Carregar();
                        this.myOperador.Conexao.Fechar();
                    }
                }

                return myOperador;
            }
            set
            {
                this.myOperador = value;
                
                if (value!=null)
                {
                    myTcpr_Fkey = myOperador.ID;
                }else
                {
                    myTcpr_Fkey = string.Empty;
                }
            }
        }
        public clsEquipamento Equipamento
        {
            get
            {
                if (this.myEquipamento == null && myOuqu_Fkey != string.Empty)
                {

                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myEquipamento = new clsEquipamento(mySessao, myConexao);
                        this.myEquipamento.ID = this.myOuqu_Fkey;
                        this.myEquipamento.Carregar();
                    }
                    else
                    {
                        this.myEquipamento = new clsEquipamento(mySessao, myConexao.String_Conexao);
                        this.myEquipamento.ID = this.myOuqu_Fkey;
                        this.myEquipamento.Carregar();
                        this.myEquipamento.Conexao.Fechar();
                    }
                }

                return myEquipamento;
            }

            // Copies the equipment's ID into the key that Inserir sends as @prmd_ouqu_fkey.
            set
            {
                this.myEquipamento = value;
                myOuqu_Fkey= this.myEquipamento.ID;
            }
        }
        public clsOperacao_Fabril Operacao_Fabril
        {
            get
            {
                if (this.myOperacao_Fabril==null && myOper_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myOperacao_Fabril = new clsOperacao_Fabril(mySessao, myConexao);
                        this.myOperacao_Fabril.Pkey = this.myOper_Fkey;
                        this.myOperacao_Fabril.Carregar();
                    }
                    else
                    {
                        this.myOperacao_Fabril = new clsOperacao_Fabril(mySessao, myConexao.String_Conexao);
                        this.myOperacao_Fabril.Pkey = this.myOper_Fkey;
                        this.myOperacao_Fabril.Carregar();
                        this.myOperacao_Fabril.Conexao.Fechar();
                    }
                }

                return myOperacao_Fabril;
            }

            // Copies the operation's Pkey into the key that Inserir parses as a Guid.
            set
            {
                this.myOperacao_Fabril = value;
                myOper_Fkey = this.myOperacao_Fabril.Pkey;
            }
        }
        /// <summary>
        /// Details load on first read; because the test is for an empty list, a record with no
        /// detail rows queries the database again on every read. ID must hold GUID text before the
        /// first read.
        /// </summary>
        public List<clsApontamento_Detalhe> Apontamento_Detalhe
        {
            get
            {
                if (myApontamento_Detalhe.Count == 0)
                {
                    Carregar_Apontamento_Detalhes();
                }

                return myApontamento_Detalhe;
            }
        }

        /// <summary>
        /// Raw internal work order key, kept as text even though Inserir sends it with type Int.
        /// </summary>
        public string OS_Interna_ID
        {
            get { return myPrmd_osin_id; }
        }
        public clsOS_Interna OS_Interna
        {
            get
            {
                if (this.myOs_Interna == null && myPrmd_osin_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myOs_Interna = new clsOS_Interna(mySessao, myConexao);
                        this.myOs_Interna.ID = this.myPrmd_osin_id;
                        this.myOs_Interna.Carregar();
                    }else
                    {
                        this.myOs_Interna = new clsOS_Interna(mySessao, myConexao.String_Conexao);
                        this.myOs_Interna.ID = this.myPrmd_osin_id;
                        this.myOs_Interna.Carregar();
                        this.myOs_Interna.Conexao.Fechar();
                    }
                }
                return myOs_Interna;
            }
            // Copies the work order's ID into the key that Inserir sends.
            set
            {
                this.myOs_Interna = value;
                myPrmd_osin_id = this.myOs_Interna.ID;
            }
        }

        /// <summary>
        /// Primary key as text; Excluir, Carregar and the conclusion methods parse it as a Guid,
        /// and Inserir fills it from the procedure's return value.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Only _Carregar_Campos sets this, from prmd_regi_date; Inserir does not send it.
        /// </summary>
        public DateTime Data_Registro { get; internal set; } = DateTime.MinValue;
        public DateTime Data_Apotamento { get; set; } = DateTime.MinValue;        
        /// <summary>
        /// Key fields use an empty string to mean no link: Inserir sends DBNull for them and the
        /// getters skip loading.
        /// </summary>
        private string myProd_Fkey = string.Empty;     
        
        private string myTcpr_Fkey = string.Empty;
        private string myOuqu_Fkey = string.Empty;
        private string myOper_Fkey = string.Empty;
        /// <summary>
        /// Stored as text but sent as an int by Inserir, so a non-empty value must be numeric text,
        /// for example "20" becomes 20.
        /// </summary>
        public string Codigo_Atividade_Rota { get; set; } = string.Empty;
        public decimal Tempo_Producao_Padrao { get; set; }
        public decimal Tempo_Producao { get; set; }
        public decimal Tempo_Setup { get; set; }
        public string Codigo_Barra_Rota_de_Origem { get; set; } = string.Empty;
        public bool Concluido { get; set; }
        public decimal Quantidade { get; set; }
        public decimal Tempo_Retrabalho { get; set; }
        public int Sequencia_Rota { get; set; }
        public decimal Tempo_Nao_Produtivo { get; set; }
        /// <summary>
        /// Filled only by Carregar_Apontamento_Detalhes, which appends and never clears.
        /// </summary>
        private List<clsApontamento_Detalhe> myApontamento_Detalhe = new List<clsApontamento_Detalhe>();
        private string myPrmd_Prom_Fkey = string.Empty;
        /// <summary>
        /// int.MinValue marks no order, matching the checks in Ordem_Producao and Inserir.
        /// </summary>
        private int myPrmd_pror_id = int.MinValue;
        private string myPrmd_osin_id = string.Empty;

        public bool Equipamento_Parado { get; set; }

        /// <summary>
        /// The three constructors differ only in what they pass to ClasseBase: the session alone, a
        /// connection string, or an existing ConexaoSqlClient shared with other objects.
        /// </summary>
        public clsApontamento(clsSessao objSessao) : base(objSessao) { }
        public clsApontamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }
        public clsApontamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }
        private void Salvar()
        { }

        /// <summary>
        /// Builds the insert call one parameter at a time; each optional key or code goes as DBNull
        /// when empty, so the column stays null rather than holding an empty string.
        /// </summary>
        public void Inserir(bool Lancamento_Automatizado = false)
        {
            var oBanco = new Stored_Procedure("sp_clsApontamento_Inserir");

            // @chave is the return parameter whose value becomes ID after the call.
            oBanco.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);

            oBanco.Adicionar_Parametro("@prmd_apon_date", SqlDbType.DateTime, Data_Apotamento);

            if (myProd_Fkey != string.Empty)
            {
                oBanco.Adicionar_Parametro("@prmd_prod_fkey", SqlDbType.Char, myProd_Fkey);
            }
            else
            {
                oBanco.Adicionar_Parametro("@prmd_prod_fkey", SqlDbType.Char, DBNull.Value);
            }

            if (myPrmd_Prom_Fkey != string.Empty)
            {
                // The schedule key and the operation key are stored as text but parsed as Guid
                // here, so when set they must hold GUID text.
                oBanco.Adicionar_Parametro("@prmd_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPrmd_Prom_Fkey));
            }
            else
            {
                oBanco.Adicionar_Parametro("@prmd_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            }

            if (myTcpr_Fkey != string.Empty)
            {
                oBanco.Adicionar_Parametro("@prmd_tcpr_fkey", SqlDbType.Char, myTcpr_Fkey);
            }
            else
            {
                oBanco.Adicionar_Parametro("@prmd_tcpr_fkey", SqlDbType.Char, DBNull.Value);
            }

            if (myOuqu_Fkey != string.Empty)
            {
                oBanco.Adicionar_Parametro("@prmd_ouqu_fkey", SqlDbType.Char, myOuqu_Fkey);
            }
            else
            {
                oBanco.Adicionar_Parametro("@prmd_ouqu_fkey", SqlDbType.Char, DBNull.Value);
            }

            if (myOper_Fkey != string.Empty)
            {
                oBanco.Adicionar_Parametro("@prmd_oper_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOper_Fkey));
            }
            else
            {
                oBanco.Adicionar_Parametro("@prmd_oper_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            }

            if (Codigo_Atividade_Rota != string.Empty)
            {
                oBanco.Adicionar_Parametro("@prmd_oper_code", SqlDbType.Int, Convert.ToInt32(Codigo_Atividade_Rota));
            }
            else
            {
                oBanco.Adicionar_Parametro("@prmd_oper_code", SqlDbType.Int, DBNull.Value);
            }

            // Times are sent as they stand; if never set they are 0.
            oBanco.Adicionar_Parametro("@prmd_tempo_producao_padrao", SqlDbType.Decimal, this.Tempo_Producao_Padrao);
            oBanco.Adicionar_Parametro("@prmd_tempo_producao", SqlDbType.Decimal, this.Tempo_Producao);
            oBanco.Adicionar_Parametro("@prmd_tempo_setup", SqlDbType.Decimal, this.Tempo_Setup);

            if (Codigo_Barra_Rota_de_Origem != string.Empty)
            {
                oBanco.Adicionar_Parametro("@prmd_id", SqlDbType.VarChar, Codigo_Barra_Rota_de_Origem);
            }
            else
            {
                oBanco.Adicionar_Parametro("@prmd_id", SqlDbType.VarChar, DBNull.Value);
            }

            oBanco.Adicionar_Parametro("@prmd_concluido", SqlDbType.Bit, Convert.ToBoolean(Concluido));
            oBanco.Adicionar_Parametro("@prmd_qtde", SqlDbType.Decimal, Quantidade);
            oBanco.Adicionar_Parametro("@prmd_tempo_retrabalho", SqlDbType.Decimal, this.Tempo_Retrabalho);
            oBanco.Adicionar_Parametro("@prmd_sequencia", SqlDbType.Int, this.Sequencia_Rota);
            oBanco.Adicionar_Parametro("@prmd_tempo_nao_produtivo", SqlDbType.Decimal, this.Tempo_Nao_Produtivo);

            oBanco.Adicionar_Parametro("@prmd_equip_parado", SqlDbType.Bit, this.Equipamento_Parado);

            // An empty work order key goes as DBNull; otherwise the text is passed with type Int.
            if (this.myPrmd_osin_id != string.Empty)
            {
                oBanco.Adicionar_Parametro("@prmd_osin_id", SqlDbType.Int, this.myPrmd_osin_id);
            }
            else
            {
                oBanco.Adicionar_Parametro("@prmd_osin_id", SqlDbType.Int, DBNull.Value);
            }

            if (this.myPrmd_pror_id != int.MinValue)
            {
                oBanco.Adicionar_Parametro("@prmd_pror_id", SqlDbType.Int, this.myPrmd_pror_id);
            }
            else
            {
                oBanco.Adicionar_Parametro("@prmd_pror_id", SqlDbType.Int, DBNull.Value);
            }

            // Only automated entries record the session ID; manual ones leave @prmd_auto_sessa_id
            // null.
            if (Lancamento_Automatizado)
            {
                oBanco.Adicionar_Parametro("@prmd_auto_sessa_id", SqlDbType.Int, mySessao.ID);
            }
            else
            {
                oBanco.Adicionar_Parametro("@prmd_auto_sessa_id", SqlDbType.Int, DBNull.Value);
            }

            // On success ID takes the returned key and the object is marked loaded; any failure
            // passes through Erros.Traduzir_Erro before being rethrown.
            try
            {
                myConexao.Executar_Stored_Procedure(oBanco);

                ID = oBanco.Retorno_Valor.ToString();

                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        /// <summary>
        /// A blank ID raises the missing-field error before any database call; fields and cached
        /// objects are left as they are after the delete.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var oBanco = new Stored_Procedure("sp_clsApontamento_Excluir");
            oBanco.Adicionar_Parametro("@prmd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            try
            {
                myConexao.Executar_Stored_Procedure(oBanco);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        /// <summary>
        /// Returns true when a row was found; with no row the fields keep their current values and
        /// the result is false.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var oBanco = new Stored_Procedure("sp_clsApontamento_Carregar_ID");
            oBanco.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            try
            {
                myConexao.Carregar_Stored_Procedure(oBanco, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Fields are copied only when the first table has a row, so a missing record changes
            // nothing in memory.
            if (oBanco.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oBanco.Retorno_DataSet);
            }

            var iCont = oBanco.Retorno_DataSet.Tables[0].Rows.Count;

            // Rows.Count is read before the DataSet is disposed, because the return value depends
            // on it.
            oBanco.Retorno_DataSet.Dispose();

            oBanco = null;

            return iCont>0;
        }
        /// <summary>
        /// Reads only the first row of the first table. Optional columns are copied only when their
        /// text is not blank, so a null column leaves the field's earlier value in place.
        /// Concluido, Quantidade, Sequencia_Rota, Tempo_Nao_Produtivo and Equipamento_Parado are
        /// converted without a check.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marked loaded first, so the flag is already set if a later conversion throws.
            myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["prmd_pkey"].ToString();
            this.Data_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prmd_regi_date"]);
            this.Data_Apotamento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prmd_apon_date"]);

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_prod_fkey"].ToString()))
            {
                myProd_Fkey = dsQry.Tables[0].Rows[0]["prmd_prod_fkey"].ToString();
            }

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_prom_fkey"].ToString()))
            {
                myPrmd_Prom_Fkey = dsQry.Tables[0].Rows[0]["prmd_prom_fkey"].ToString();
            }

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_tcpr_fkey"].ToString()))
            {
                myTcpr_Fkey = dsQry.Tables[0].Rows[0]["prmd_tcpr_fkey"].ToString();
            }

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_ouqu_fkey"].ToString()))
            {
                myOuqu_Fkey = dsQry.Tables[0].Rows[0]["prmd_ouqu_fkey"].ToString();
            }

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_oper_fkey"].ToString()))
            {
                myOper_Fkey = dsQry.Tables[0].Rows[0]["prmd_oper_fkey"].ToString();
            }

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_oper_code"].ToString()))
            {
                this.Codigo_Atividade_Rota = dsQry.Tables[0].Rows[0]["prmd_oper_code"].ToString();
            }

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_tempo_producao_padrao"].ToString()))
            {
                this.Tempo_Producao_Padrao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmd_tempo_producao_padrao"]);
            }

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_tempo_producao"].ToString()))
            {
                this.Tempo_Producao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmd_tempo_producao"]);
            }

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_tempo_setup"].ToString()))
            {
                this.Tempo_Setup = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmd_tempo_setup"]);
            }

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_id"].ToString()))
            {
                this.Codigo_Barra_Rota_de_Origem = dsQry.Tables[0].Rows[0]["prmd_id"].ToString();
            }

            this.Concluido= Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prmd_concluido"]);
            this.Quantidade= Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmd_qtde"]);

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_tempo_retrabalho"].ToString()))
            {
                this.Tempo_Retrabalho = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmd_tempo_retrabalho"]);
            }

            this.Sequencia_Rota = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prmd_sequencia"]);
            this.Tempo_Nao_Produtivo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prmd_tempo_nao_produtivo"]);

            // Checks for DBNull directly rather than blank text; a null column leaves the earlier
            // key.
            if (dsQry.Tables[0].Rows[0]["prmd_osin_id"] != DBNull.Value)
            {
                this.myPrmd_osin_id = dsQry.Tables[0].Rows[0]["prmd_osin_id"].ToString();
            }
            // A direct cast, so the column must come back as a bool value.
            this.Equipamento_Parado = (bool)dsQry.Tables[0].Rows[0]["prmd_equip_parado"];
            

            // Dropping the cached order makes the next Ordem_Producao read load the order for the
            // key set below; a null column resets that key to int.MinValue. Other cached links are
            // not dropped here.
            myOrdem_Producao = null;
            if (!dsQry.Tables[0].Rows[0]["prmd_pror_id"].Equals(DBNull.Value))
            {
                this.myPrmd_pror_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prmd_pror_id"]);
            }else
            {
                this.myPrmd_pror_id= int.MinValue;
            }
            
        }

        /// <summary>
        /// Fetches the detail keys for this record, then loads each detail with its own Carregar on
        /// the shared connection and appends it to the list.
        /// </summary>
        private void Carregar_Apontamento_Detalhes()
        {
            var oBanco = new Stored_Procedure("sp_clsApontamento_Detalhes_Carregar");
            oBanco.Adicionar_Parametro("@pmdt_prmd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            myConexao.Carregar_Stored_Procedure(oBanco, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);

            foreach (DataRow r in oBanco.Retorno_DataSet.Tables[0].Rows)
            {
                var f = new clsApontamento_Detalhe(mySessao, myConexao);
                f.ID = r["pmdt_pkey"].ToString();
                
                f.Carregar();
                this.myApontamento_Detalhe.Add(f);
            }
        }

        /// <summary>
        /// Loads the record first when needed so Concluido reflects the stored value; a record
        /// already concluded returns without touching the database.
        /// </summary>
        public void Concluir_Apontamento()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (Carregado== false)
            {
                Carregar();
            }

            if (this.Concluido == true)
            {
                return;
            }

            // The conclusion update, closing of the details and recomputation of times share one
            // transaction on myConexao. Any exception rolls back and is rethrown unchanged,
            // without Erros.Traduzir_Erro.
            myConexao.Transacao_Begin();
            try
            {

            var oBanco = new Stored_Procedure("sp_clsApontamento_Concluir_Apontamento");
            oBanco.Adicionar_Parametro("@prmd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            myConexao.Executar_Stored_Procedure(oBanco);

            oBanco = new Stored_Procedure("sp_clsApontamento_Concluir_Apontamento_Pegar_Detalhes");
            oBanco.Adicionar_Parametro("@prmd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            // Runs after the conclusion update, inside the same transaction, so the detail list
            // comes from the state that update left.
            myConexao.Carregar_Stored_Procedure(oBanco);
            foreach (DataRow r in oBanco.Retorno_DataSet.Tables[0].Rows)
            {
                // Each detail is built on the shared connection so Encerrar runs inside the open
                // transaction; only its ID is set, without Carregar.
                var det = new clsApontamento_Detalhe(mySessao, myConexao);
                det.ID = r["pmdt_pkey"].ToString();
                det.Encerrar();                           
            }

            // Runs inside the transaction; the record was already loaded above, so this call skips
            // its own Carregar.
            Apurar_Tempo_Baseado_no_Detalhe_Apontado();

            myConexao.Transacao_Commit(false);
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
        }

        /// <summary>
        /// Reads summed times for the details and writes them back over the record's four time
        /// columns. Each value goes through Convert.ToInt32, which rounds to the nearest whole
        /// number with ties to even, so 12.5 becomes 12 and 13.5 becomes 14.
        /// </summary>
        public void Apurar_Tempo_Baseado_no_Detalhe_Apontado()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (Carregado == false)
            {
                Carregar();
            }

            var oBanco = new Stored_Procedure("sp_clsApontamento_Apurar_Tempo_Baseado_no_Detalhe_Apontado_Pegar_Tempos");
            oBanco.Adicionar_Parametro("@pmdt_prmd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.ID));
            myConexao.Carregar_Stored_Procedure(oBanco);
            
            // These zeros are what gets written when the query returns no row, which sets all four
            // times to 0.
            int tempo_normal = 0;
            int tempo_setup = 0;
            int retrabalho = 0;
            int nao_produtivo=0;

            if (oBanco.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                tempo_setup= Convert.ToInt32(oBanco.Retorno_DataSet.Tables[0].Rows[0]["Tempo_Setup"]);
                retrabalho = Convert.ToInt32(oBanco.Retorno_DataSet.Tables[0].Rows[0]["Tempo_Retrabalho"]);
                
                // Tempo_Normal counts as non-productive time when the schedule key is blank, and
                // as production time otherwise; the other of the two stays 0. For example,
                // Tempo_Normal 90 with no schedule gives nao_produtivo 90 and tempo_normal 0.
                if (myPrmd_Prom_Fkey.IsNullOrWhiteSpace())
                {
                    nao_produtivo = Convert.ToInt32(oBanco.Retorno_DataSet.Tables[0].Rows[0]["Tempo_Normal"]);
                }
                else
                {
                    tempo_normal = Convert.ToInt32(oBanco.Retorno_DataSet.Tables[0].Rows[0]["Tempo_Normal"]);
                }       
            }

            // Writes the four values to the database only; the Tempo_* properties of this object
            // keep their old values.
            oBanco = new Stored_Procedure("sp_clsApontamento_Apurar_Tempo_Baseado_no_Detalhe_Apontado_Atualizar");
            oBanco.Adicionar_Parametro("@prmd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.ID));
            oBanco.Adicionar_Parametro("@prmd_tempo_setup", SqlDbType.Decimal, tempo_setup);
            oBanco.Adicionar_Parametro("@prmd_tempo_producao", SqlDbType.Decimal, tempo_normal);
            oBanco.Adicionar_Parametro("@prmd_tempo_retrabalho", SqlDbType.Decimal, retrabalho);
            oBanco.Adicionar_Parametro("@prmd_tempo_nao_produtivo", SqlDbType.Decimal, nao_produtivo);
            myConexao.Executar_Stored_Procedure(oBanco);
        }
    }
}
