/*
 * Models a pre-expense record that is saved, loaded and deleted through stored procedures and can
 * later be turned into a payable title. Related records (supplier, payable title, user, employee,
 * branch, cash-flow account, sales order, vehicle) are kept as key strings and only loaded on the
 * first read of the matching property. Those reads reuse the shared connection when it is open, or
 * else open a separate one from its connection string. Salvar writes the main row, the cost-center
 * split and the cadastral extension in one transaction. Carregar refills the fields through
 * _Carregar_Campos. Gerar_Titulo_Pagar builds a clsTitulo_Pagar from the loaded fields and links
 * it back through Associar_Titulo_Pagar.
 */
using System;
using System.Data;
using System.Collections.Generic;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;

using EVRANO;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe de Manipulação e Pesquisa de pre_despesa
    /// </summary>
    public class clsPre_Despesa : ClasseBase
    {
        #region Constantes

        /// <summary>
        /// Number of cadastral-extension slots. Salvar and _Carregar_Campos both loop from 1 to
        /// this value and build names with a two-digit suffix, so slot 7 becomes
        /// "patxt_varchar_07", "patxt_datetime_07" and so on.
        /// </summary>
        const int cntMaxExtensaoCadastral = 20;

        #endregion

        #region "Campos internos da classe"
        /// <summary>
        /// Foreign keys kept as strings. An empty string means no related record, and the lazy
        /// getters below only load when their key is non-empty. Salvar sends these keys, not the
        /// cached objects.
        /// </summary>
        string myDist_fkey = string.Empty;
        string myTopa_fkey = string.Empty;
        string myCuse_fkey = string.Empty;
        string myEmpl_fkey = string.Empty;
        string myPrap_site = string.Empty;
        string myCafl_fkey = string.Empty;
        string myPrap_selo_fkey = string.Empty;

        /// <summary>
        /// Cached related objects. They are filled by the first property read or by a setter; null
        /// means not loaded yet.
        /// </summary>
        clsFornecedor myFornecedor;
        clsTitulo_Pagar myTitulo_Pagar;
        clsFuncionario myFuncionario;
        clsFilial myFilial;
        clsConta_Fluxo_Caixa myConta_Fluxo_Caixa;
        DateTime myVencimento;
        clsPedido_Venda myPedido_Venda;
        /// <summary>
        /// Starts empty, so a new record with no cost centers saves none. _Carregar_Centros_Custo
        /// replaces the whole list on load.
        /// </summary>
        List<clsPre_Despesa_Centro_Custo> myCentros_Custo = new List<clsPre_Despesa_Centro_Custo>();

        /// <summary>
        /// Vehicle key. When it is blank, Salvar sends DBNull instead of the string.
        /// </summary>
        string myPrap_veic_fkey = string.Empty;
        clsVeiculo myVeiculo = null;
        #endregion

        #region Propriedades auxiliares
        /// <summary>
        /// Retorna a lista de centros de custo
        /// </summary>
        public List<clsPre_Despesa_Centro_Custo> Centros_Custo
        {
            // The setter swaps the list reference, and Salvar iterates whatever list is current at
            // save time.
            get { return myCentros_Custo; }
            set { myCentros_Custo = value; }
        }

        /// <summary>
        /// Vencimento do titulo a pagar gerado pela pré despesa
        /// </summary>
        public DateTime Vencimento
        {
            // Loaded from prap_vencimento and saved as @prap_vencimento. Gerar_Titulo_Pagar copies
            // it to the title's Vencimento_Atual.
            get { return myVencimento; }
            set { myVencimento = value; }
        }

        /// <summary>
        /// Retorna as informações do fornecedor
        /// </summary>
        public clsFornecedor Fornecedor
        {
            get
            {
                // Loads once, on the first read that finds a key and no cached object; later reads
                // return the cache.
                if (myFornecedor == null && myDist_fkey != string.Empty)
                {
                    // With the shared connection open, the supplier loads through it. Otherwise it
                    // gets its own connection from the connection string, which is closed right
                    // after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao);
                        myFornecedor.ID = myDist_fkey;
                        myFornecedor.Carregar();
                    }
                    else
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                        myFornecedor.ID = myDist_fkey;
                        myFornecedor.Carregar();
                        myFornecedor.Conexao.Fechar();
                    }
                }
                return myFornecedor;
            }
            set
            {
                myFornecedor = value;
                // The key follows the assigned object, so the next Salvar persists the new
                // supplier.
                myDist_fkey = myFornecedor.ID;
            }
        }

        /// <summary>
        /// Retorna as informações do título a pagar quando fechado em cobrança
        /// </summary>
        public clsTitulo_Pagar Titulo_Pagar
        {
            get
            {
                // Read-only. The key only comes from prap_topa_fkey during a load, and it is
                // written to the database by Associar_Titulo_Pagar.
                if (myTitulo_Pagar == null && myTopa_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTitulo_Pagar = new clsTitulo_Pagar(mySessao, myConexao);
                        myTitulo_Pagar.ID = myTopa_fkey;
                        myTitulo_Pagar.Carregar();
                    }
                    else
                    {
                        myTitulo_Pagar = new clsTitulo_Pagar(mySessao, myConexao.String_Conexao);
                        myTitulo_Pagar.ID = myTopa_fkey;
                        myTitulo_Pagar.Carregar();
                        myTitulo_Pagar.Conexao.Fechar();
                    }
                }
                return myTitulo_Pagar;
            }
        }

        /// <summary>
        /// Retorna as informações do usuário
        /// </summary>
        public clsUsuario Usuario
        {
            get
            {
                // The user is built with the connection alone, without the session the other
                // lookups pass.
                if (myUsuario == null && myCuse_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUsuario = new clsUsuario(myConexao);
                        myUsuario.ID = myCuse_fkey;
                        myUsuario.Carregar();
                    }
                    else
                    {
                        myUsuario = new clsUsuario(myConexao.String_Conexao);
                        myUsuario.ID = myCuse_fkey;
                        myUsuario.Carregar();
                        myUsuario.Conexao.Fechar();
                    }
                }
                return myUsuario;
            }
        }

        /// <summary>
        /// Retorna as informações do funcionario
        /// </summary>
        public clsFuncionario Funcionario
        {
            get
            {
                // Same lazy pattern as Fornecedor, keyed by the employee key.
                if (myFuncionario == null && myEmpl_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao);
                        myFuncionario.ID = myEmpl_fkey;
                        myFuncionario.Carregar();
                    }
                    else
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myFuncionario.ID = myEmpl_fkey;
                        myFuncionario.Carregar();
                        myFuncionario.Conexao.Fechar();
                    }
                }
                return myFuncionario;
            }
            set
            {
                myFuncionario = value;
                // Keeps the employee key in step with the object, so Salvar sends it instead of
                // DBNull.
                myEmpl_fkey = myFuncionario.ID;
            }
        }

        /// <summary>
        /// Retorna as informações da filial
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                // Branch lookup keyed by prap_site. Same open/closed connection handling as the
                // other getters.
                if (myFilial == null && myPrap_site != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myPrap_site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myPrap_site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }
                return myFilial;
            }
            set 
            {
                myFilial = value;
                myPrap_site = myFilial.ID;
            }
        }

        /// <summary>
        /// Retorna as informações da conta fluxo de caixa
        /// </summary>
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
                // Cash-flow account lookup. Gerar_Titulo_Pagar reads the key directly and does not
                // go through this getter.
                if (myConta_Fluxo_Caixa == null && myCafl_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao);
                        myConta_Fluxo_Caixa.ID = myCafl_fkey;
                        myConta_Fluxo_Caixa.Carregar();
                    }
                    else
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao.String_Conexao);
                        myConta_Fluxo_Caixa.ID = myCafl_fkey;
                        myConta_Fluxo_Caixa.Carregar();
                        myConta_Fluxo_Caixa.Conexao.Fechar();
                    }
                }
                return myConta_Fluxo_Caixa;
            }
            set
            {
                myConta_Fluxo_Caixa = value;
                myCafl_fkey = myConta_Fluxo_Caixa.ID;
            }
        }

        /// <summary>
        /// Retorna as informações do pedido de venda
        /// </summary>
        public clsPedido_Venda Pedido_Venda
        {
            get
            {
                // Uses IsNullOrWhiteSpace because the setter can leave the key null when a null
                // order is assigned.
                if (myPedido_Venda == null && !string.IsNullOrWhiteSpace(myPrap_selo_fkey))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao);
                        myPedido_Venda.Pkey = myPrap_selo_fkey;
                        myPedido_Venda.Carregar();
                    }
                    else
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao.String_Conexao);
                        myPedido_Venda.Pkey = myPrap_selo_fkey;
                        myPedido_Venda.Carregar();
                        myPedido_Venda.Conexao.Fechar();
                    }
                }
                return myPedido_Venda;
            }
            set
            {
                myPedido_Venda = value;
                // Assigning null clears the key as well, so Salvar then sends DBNull for
                // @prap_selo_fkey.
                myPrap_selo_fkey = myPedido_Venda?.Pkey;
            }
        }

        /// <summary>
        /// Exposes the raw vehicle key without triggering a load.
        /// </summary>
        public string Veiculo_ID
        {
            get => myPrap_veic_fkey;
        }

        /// <summary>
        /// Retorna os dados do veiculo da pre despesa
        /// </summary>
        public clsVeiculo Veiculo
        {
            get
            {
                
                // Same lazy load as the other getters. Whitespace-only keys count as no vehicle.
                if (myVeiculo == null && !myPrap_veic_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVeiculo = new clsVeiculo(mySessao, myConexao);
                        myVeiculo.ID = myPrap_veic_fkey;
                        myVeiculo.Carregar();
                    }
                    else
                    {
                        myVeiculo = new clsVeiculo(mySessao, myConexao.String_Conexao);
                        myVeiculo.ID = myPrap_veic_fkey;
                        myVeiculo.Carregar();
                        myVeiculo.Conexao.Fechar();
                    }
                }

                return myVeiculo;
            }
            set
            {
                myVeiculo = value;

                // A null vehicle resets the key to empty, which Salvar turns into DBNull.
                if (value != null)
                    myPrap_veic_fkey = myVeiculo.ID;
                else
                    myPrap_veic_fkey = string.Empty;
            }
        }


        /// <summary>
        /// Retorna a data de emissão da pré despesa
        /// </summary>
        public DateTime Emissao { get; set; }

        /// <summary>
        /// Retorna a data de fechamento da pré despesa
        /// </summary>
        public DateTime Data_Fechamento { get; private set; }
        public string Documento { get; set; } = string.Empty;

        public string Descricao { get; set; } = string.Empty;

        public double Valor { get; set; } = 0;

        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Empty means not yet saved. Salvar picks insert or update on this value, and every call
        /// that uses it as a key runs Guid.Parse, so a non-empty ID must be GUID text.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Retorna e define informações complementares da pré despesa
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        #endregion


        /// <summary>
        /// Construtor default da classe clsPre_Despesa
        /// </summary>
        public clsPre_Despesa(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsPre_Despesa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsPre_Despesa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Inserts when ID is blank and updates otherwise. In both cases the same field parameters
        /// are added, then the main row, the cost centers and the extension are written in one
        /// transaction.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure obj;

            if (string.IsNullOrWhiteSpace(ID))
            {
                obj = new Stored_Procedure("sp_clsPre_Despesa_Salvar_Inserir");
                // On insert the database returns the new key through @chave, which is read after
                // execution.
                obj.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                obj = new Stored_Procedure("sp_clsPre_Despesa_Salvar_Atualizar");
                obj.Adicionar_Parametro("@prap_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            }

            obj.Adicionar_Parametro("@prap_dist_fkey", SqlDbType.Char, myDist_fkey);
            obj.Adicionar_Parametro("@prap_regi_date", SqlDbType.Date, Emissao);
            obj.Adicionar_Parametro("@prap_documento", SqlDbType.VarChar, Documento);
            obj.Adicionar_Parametro("@prap_descricao", SqlDbType.VarChar, Descricao);
            obj.Adicionar_Parametro("@prap_valor", SqlDbType.Decimal, Valor);
            obj.Adicionar_Parametro("@prap_cuse_fkey", SqlDbType.Char, myUsuario.ID);
            obj.Adicionar_Parametro("@prap_memo", SqlDbType.VarChar, Observacoes);

            // The employee is optional: a blank key is stored as DBNull instead of an empty
            // string.
            if (!string.IsNullOrWhiteSpace(myEmpl_fkey))
                obj.Adicionar_Parametro("@prap_empl_fkey", SqlDbType.Char, myEmpl_fkey);
            else
                obj.Adicionar_Parametro("@prap_empl_fkey", SqlDbType.Char, System.DBNull.Value);

            // Branch and cash-flow keys are sent as they are, even when empty.
            obj.Adicionar_Parametro("@prap_site", SqlDbType.Char, myPrap_site);
            obj.Adicionar_Parametro("@prap_cafl_fkey", SqlDbType.Char, myCafl_fkey);
            obj.Adicionar_Parametro("@prap_vencimento", SqlDbType.DateTime, myVencimento);

            if (!string.IsNullOrWhiteSpace(myPrap_selo_fkey))
                obj.Adicionar_Parametro("@prap_selo_fkey", SqlDbType.Char, myPrap_selo_fkey);
            else
                obj.Adicionar_Parametro("@prap_selo_fkey", SqlDbType.Char, System.DBNull.Value);

            if (!string.IsNullOrWhiteSpace(myPrap_veic_fkey))
                obj.Adicionar_Parametro("@prap_veic_fkey", SqlDbType.Char, myPrap_veic_fkey);
            else
                obj.Adicionar_Parametro("@prap_veic_fkey", SqlDbType.Char, System.DBNull.Value);

            // A failure at any step rolls back the main row, the cost centers and the extension
            // together, and rethrows the error through Erros.Traduzir_Erro.
            try
            {
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(obj);

                // On update, the existing cost-center rows are deleted first and the current list
                // is reinserted, so the stored split matches myCentros_Custo exactly. A removed
                // entry disappears and a changed percentage is replaced.
                if (!string.IsNullOrWhiteSpace(ID))
                {
                    //Primeiro deletar todos os centros de custo pertencentes a essa pré despesa
                    _Limpar_Centros_Custo();
                }
                else
                {
                    // The new key is taken before the cost-center loop because each cost-center
                    // row needs it as its parent key.
                    ID = obj.Retorno_Valor.ToString();

                    myCarregado = true;
                }

                //Atualizar ou inserir
                foreach (clsPre_Despesa_Centro_Custo objCentro_Custo_Receita in myCentros_Custo)
                {
                    // Each list entry becomes a new row holding the cost-center ID and its
                    // percentage.
                    obj = new Stored_Procedure("sp_EVRANO_clsPre_Despesa_Salvar_Inserir_CC");
                    obj.Adicionar_Parametro("@patpa_prap_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
                    obj.Adicionar_Parametro("@patpa_acco_fkey", SqlDbType.Char, objCentro_Custo_Receita.Centro_Custo.ID);
                    obj.Adicionar_Parametro("@patpa_percentual", SqlDbType.Decimal, objCentro_Custo_Receita.Percentual);

                    myConexao.Executar_Stored_Procedure(obj);
                }
                //Passa os valores da extensão cadastral
                if (string.IsNullOrWhiteSpace(ID))
                {
                    ID = obj.Retorno_Valor.ToString();

                    myCarregado = true;
                }

                // The extension row is written through the same procedure on insert and on update.
                obj = new Stored_Procedure("sp_clsPre_Despesa_Salvar_Inserir_Extensao");
                obj.Adicionar_Parametro("@patxt_prap_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.ID));

                for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
                {
                    // Each slot adds four parameters (text, date, numeric, bit), so 20 slots
                    // produce 80 parameters plus the parent key.
                    obj.Adicionar_Parametro("patxt_varchar_" + i.ToString("00"), SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i));
                    // DateTime.MinValue marks an empty date and is stored as DBNull.
                    // _Carregar_Campos maps DBNull back to MinValue, so the value survives a round
                    // trip.
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue)
                        obj.Adicionar_Parametro("patxt_datetime_" + i.ToString("00"), SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i));
                    else
                        obj.Adicionar_Parametro("patxt_datetime_" + i.ToString("00"), SqlDbType.DateTime, System.DBNull.Value);

                    obj.Adicionar_Parametro("patxt_numeric_" + i.ToString("00"), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i));
                    obj.Adicionar_Parametro("patxt_bit_" + i.ToString("00"), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i));
                }
                myConexao.Executar_Stored_Procedure(obj);

                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns true when a row is found and its fields have been copied. If no row comes back
        /// it returns false and the current fields stay as they were. A blank ID throws before any
        /// query.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure obj = new Stored_Procedure("sp_clsPre_Despesa_Carregar_ID");

            obj.Adicionar_Parametro("@prap_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            try
            {
                myConexao.Carregar_Stored_Procedure(obj, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row of the first table is read, and only when it exists.
            if (obj.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(obj.Retorno_DataSet);
            }

            bool bReturn = obj.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed once its values have been copied into the fields.
            obj.Retorno_DataSet.Dispose();
            obj = null;
            return bReturn;
        }

        /// <summary>
        /// Deletes the stored row by ID. It returns true whenever the procedure does not throw, and
        /// errors are not passed through Erros.Traduzir_Erro here.
        /// </summary>
        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure obj = new Stored_Procedure("sp_clsPre_Despesa_Excluir");

            obj.Adicionar_Parametro("@prap_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            myConexao.Executar_Stored_Procedure(obj);

            return true;
        }

        #region Métodos Auxiliares

        /// <summary>
        /// Copies the first row of the first result table into the fields. That row must hold the
        /// main columns plus all 80 extension columns. myCarregado is set first, so a later
        /// Gerar_Titulo_Pagar skips reloading.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["prap_pkey"].ToString();
            myDist_fkey = dsQry.Tables[0].Rows[0]["prap_dist_fkey"].ToString();
            Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prap_regi_date"]);
            Documento = dsQry.Tables[0].Rows[0]["prap_documento"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["prap_descricao"].ToString();
            Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prap_valor"]);
            myTopa_fkey = dsQry.Tables[0].Rows[0]["prap_topa_fkey"].ToString();
            // A DBNull close date turns into an empty string, which maps to default(DateTime) as
            // "not closed".
            if (dsQry.Tables[0].Rows[0]["prap_close_date"].ToString() != string.Empty)
                Data_Fechamento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prap_close_date"]);
            else
                Data_Fechamento = default(DateTime);
            myCuse_fkey = dsQry.Tables[0].Rows[0]["prap_cuse_fkey"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["prap_memo"].ToString();
            myEmpl_fkey = dsQry.Tables[0].Rows[0]["prap_empl_fkey"].ToString();
            myPrap_site = dsQry.Tables[0].Rows[0]["prap_site"].ToString();
            myCafl_fkey = dsQry.Tables[0].Rows[0]["prap_cafl_fkey"].ToString();
            myVencimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prap_vencimento"]);
            myPrap_selo_fkey = dsQry.Tables[0].Rows[0]["prap_selo_fkey"].ToString();
            myPrap_veic_fkey = dsQry.Tables[0].Rows[0]["prap_veic_fkey"].ToString();
            // The vehicle cache is dropped so the next Veiculo read loads the key that was just
            // read.
            myVeiculo = null;

            // The sales order is loaded eagerly here through the shared connection, unlike the
            // lazy getter. That makes myPedido_Venda available when Gerar_Titulo_Pagar appends its
            // number.
            if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["prap_selo_fkey"].ToString()))
            {
                var objPedido_Venda = new clsPedido_Venda(mySessao, myConexao);
                objPedido_Venda.Pkey = dsQry.Tables[0].Rows[0]["prap_selo_fkey"].ToString();
                objPedido_Venda.Carregar();
                myPedido_Venda = objPedido_Venda;
            }
            else
            {
                myPedido_Venda = null;
            }

            // Runs after ID has been set from prap_pkey, because the cost-center query is keyed by
            // it.
            _Carregar_Centros_Custo();

            // A fresh extension object ensures no slot keeps a value from an earlier load.
            Extensao_Cadastral = new clsExtensao_Cadastral();

            for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
            {
                // Text is trimmed because the values are saved as SqlDbType.Char, and fixed-length
                // char columns come back padded with spaces.
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0]["patxt_varchar_" + i.ToString("00")].ToString().Trim());
                // DBNull maps to DateTime.MinValue, 0 and false for the date, numeric and bit
                // slots, which are the same sentinels Salvar treats as empty.
                if (!dsQry.Tables[0].Rows[0]["patxt_datetime_" + i.ToString("00")].Equals(System.DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0]["patxt_datetime_" + i.ToString("00")]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);

                if (!dsQry.Tables[0].Rows[0]["patxt_numeric_" + i.ToString("00")].Equals(System.DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDouble(dsQry.Tables[0].Rows[0]["patxt_numeric_" + i.ToString("00")]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, 0);

                if (!dsQry.Tables[0].Rows[0]["patxt_bit_" + i.ToString("00")].Equals(System.DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, Convert.ToBoolean(dsQry.Tables[0].Rows[0]["patxt_bit_" + i.ToString("00")]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, false);
            }
        }

        /// <summary>
        /// Rebuilds myCentros_Custo from the database. Each row's cost center is fully loaded with
        /// its own Carregar call, so N rows issue N extra queries on the shared connection.
        /// </summary>
        private void _Carregar_Centros_Custo()
        {
            Stored_Procedure obj = new Stored_Procedure("sp_EVRANO_clsPre_Despesa_Carregar_Centros_Custo");
            obj.Adicionar_Parametro("patpa_prap_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            myConexao.Carregar_Stored_Procedure(obj, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            myCentros_Custo = new List<clsPre_Despesa_Centro_Custo>();

            foreach (DataRow myRow in obj.Retorno_DataSet.Tables[0].Rows)
            {
                clsCentro_Custo_Receita objCentro_Custo = new clsCentro_Custo_Receita(mySessao, myConexao);
                objCentro_Custo.ID = myRow["patpa_acco_fkey"].ToString();
                objCentro_Custo.Carregar();

                clsPre_Despesa_Centro_Custo objPre_Despesa_Centro_Custo = new clsPre_Despesa_Centro_Custo();

                objPre_Despesa_Centro_Custo.Centro_Custo = objCentro_Custo;
                // The percentage is kept as a double and later copied unchanged into the title's
                // apportionment.
                objPre_Despesa_Centro_Custo.Percentual = Convert.ToDouble(myRow["patpa_percentual"]);
                myCentros_Custo.Add(objPre_Despesa_Centro_Custo);
            }

            obj = null;
        }

        /// <summary>
        /// Gera o titulo a pagar a partir dos dados da pré despesa
        /// </summary>
        public void Gerar_Titulo_Pagar()
        {
            // Needs a saved ID and loads the record if it is not loaded yet. It refuses with
            // clsPre_Despesa_TituloJaGerado_Exception when a payable-title key already exists.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Loading first ensures that myTopa_fkey and the cost-center list reflect the stored
            // record before the check and the copy.
            if (!myCarregado)
                Carregar();

            if (myTopa_fkey != string.Empty)
                throw new clsPre_Despesa_TituloJaGerado_Exception(string.Format("A pré despesa {0} já foi fechada em um título a pagar", ID));

            clsTitulo_Pagar objTitulo = new clsTitulo_Pagar(mySessao, myConexao);

            //Montar os campos
            objTitulo.Auditado = false;


            // Cash-flow account, employee and supplier are passed only as key-bearing objects
            // built with a null session. The branch, by contrast, is fully loaded.
            objTitulo.Conta_Fluxo_Caixa = new Objetos.clsConta_Fluxo_Caixa(null) { ID = myCafl_fkey };

            objTitulo.Criado_Por_Funcionario = new clsFuncionario(null) { ID = myEmpl_fkey };
            objTitulo.Data_Emissao = Emissao;
            objTitulo.Data_Entrada_Carteira = default(DateTime);
            objTitulo.Data_Exportacao_Registro = default(DateTime);
            objTitulo.Descricao = Descricao;
            objTitulo.Documento = Documento;

            clsFilial objFilial = new clsFilial(mySessao, myConexao);
            objFilial.ID = myPrap_site;
            objFilial.Carregar();

            objTitulo.Filial = objFilial;

            // Each cost-center share becomes an apportionment entry with the same percentage. For
            // example, a 60/40 split stays 60/40 on the title.
            foreach (clsPre_Despesa_Centro_Custo item in myCentros_Custo)
            {
                clsCentro_Custo_Receita_Rateio objCentro_Custo_Rateio = new clsCentro_Custo_Receita_Rateio();
                objCentro_Custo_Rateio.Centro_Custo_Receita = item.Centro_Custo;
                objCentro_Custo_Rateio.Percentual_Rateio = item.Percentual;

                objTitulo.Centros_Custo_Rateio.Add(objCentro_Custo_Rateio);
            }

            objTitulo.Fornecedor = new Objetos.clsFornecedor(null) { ID = myDist_fkey };
            // The title is always created as a single installment.
            objTitulo.Numero_Parcela = 1;

            if (myPedido_Venda != null)
            {
                // When a sales order is linked, its number is appended. Observations "Frete" with
                // order 123 become "Frete | PV: 123".
                objTitulo.Observacoes = Observacoes + " | PV: " + myPedido_Venda.Numero;
            }
            else
            {
                objTitulo.Observacoes = Observacoes;
            }

            // The movement type is always the fixed ID shown here.
            objTitulo.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(mySessao, myConexao) { ID = "010001" };
            objTitulo.Valor_Emissao = Valor;
            objTitulo.Vencimento_Atual = myVencimento;

            //Salvar o titulo a pagar

            myConexao.Transacao_Begin();
            // Saving the title and linking it share one transaction, so if the link fails the new
            // title is rolled back too.
            try
            {
                objTitulo.Salvar();

                //Associar titulo a pré despesa
                Associar_Titulo_Pagar(objTitulo);

                myConexao.Transacao_Commit(false);
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }

        }

        /// <summary>
        /// Writes the title's key onto this pre-expense, then reloads it. After that myTopa_fkey is
        /// set, and a second Gerar_Titulo_Pagar call throws.
        /// </summary>
        public void Associar_Titulo_Pagar(clsTitulo_Pagar objTitulo_Pagar)
        {
            Stored_Procedure obj = new Stored_Procedure("sp_EVRANO_clsPre_Despesa_Associar_Titulo_Pagar");

            obj.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            obj.Adicionar_Parametro("@prap_topa_fkey", SqlDbType.Char, objTitulo_Pagar.ID);

            myConexao.Executar_Stored_Procedure(obj);
            Carregar();
            obj = null;
        }

        /// <summary>
        /// Deletes every cost-center row of this pre-expense. Salvar calls it inside its
        /// transaction before reinserting the list.
        /// </summary>
        private void _Limpar_Centros_Custo()
        {
            Stored_Procedure obj = new Stored_Procedure("sp_EVRANO_clsPre_Despesa_Limpar_Centros_Custo");
            obj.Adicionar_Parametro("@patpa_prap_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            myConexao.Executar_Stored_Procedure(obj);

        }

        #endregion

        #region "Classe clsPre_Despesa - FIM"
        #endregion
    }
}
