/*
 * Maps one pre-expense record to the database through stored procedures. Salvar inserts or updates
 * the row, its cost-center shares and the twenty extension slots in one transaction, and Carregar
 * reads them back through _Carregar_Campos. Related records such as supplier, payable title, user,
 * employee, branch, cash-flow account, sales order and vehicle are kept as foreign-key strings and
 * loaded lazily on first property read. Gerar_Titulo_Pagar turns a pre-expense that has no title
 * yet into a payable title and links it back through Associar_Titulo_Pagar, which reloads the
 * object. An empty ID marks an unsaved record, and Carregar, Excluir and Gerar_Titulo_Pagar throw
 * on it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Dominio;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsPre_Despesa : ClasseBase
    {
        #region Constantes

        /// <summary>
        /// Number of extension slots written by Salvar and read by _Carregar_Campos. Slots run from
        /// 1 to this value, and each column name takes a two-digit suffix, so slot 7 maps to
        /// patxt_varchar_07, patxt_datetime_07, patxt_numeric_07 and patxt_bit_07. Raising it makes
        /// _Carregar_Campos index columns such as patxt_varchar_21, and the DataRow indexer throws
        /// if the result set lacks them.
        /// </summary>
        private const Int32 cntMaxExtensaoCadastral = 20;

        #endregion

        #region Membros

        //Classe filha
        private clsFornecedor myFornecedor = null;
        /// <summary>
        /// Cached payable title, filled only by the Titulo_Pagar getter from myTopa_fkey. It has no
        /// setter; the link is written in the database by Associar_Titulo_Pagar.
        /// </summary>
        private clsTitulo_Pagar myTitulo_Pagar = null;
        private clsFuncionario myFuncionario = null;
        private clsFilial myFilial = null;
        private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa = null;
        /// <summary>
        /// Due date, default(DateTime) until set or loaded. Salvar sends it as it stands, and
        /// Gerar_Titulo_Pagar copies it into the title's current due date.
        /// </summary>
        private DateTime myVencimento = default(DateTime);

        private clsPedido_Venda myPedido_Venda = null;

        /// <summary>
        /// Cost-center shares of this expense. The setter replaces the whole list,
        /// _Carregar_Centros_Custo clears and refills it, and Salvar writes every entry as a
        /// separate row.
        /// </summary>
        public List<clsPre_Despesa_Centro_Custo> Centros_Custo
        {
            get { return myCentros_Custo;}
            set { myCentros_Custo= value;}
        }

        //Properties
        private String myDist_fkey = String.Empty;
        private String myTopa_fkey = String.Empty;
        private String myCuse_fkey = String.Empty;
        private String myEmpl_fkey = String.Empty;
        private String myPrap_site = String.Empty;
        private String myCafl_fkey = String.Empty;
        /// <summary>
        /// Key of the linked sales order. It can become null through the Pedido_Venda setter, and
        /// Salvar treats null like blank and sends DBNull.
        /// </summary>
        private String myPrap_selo_fkey = String.Empty;
        private List<clsPre_Despesa_Centro_Custo> myCentros_Custo = new List<clsPre_Despesa_Centro_Custo>();
        private String myPrap_veic_fkey = String.Empty;
        /// <summary>
        /// Cached vehicle. _Carregar_Campos resets it to null so that the next read reloads it from
        /// the new key.
        /// </summary>
        private clsVeiculo myVeiculo = default(clsVeiculo); 

        public DateTime Vencimento
        {
            get { return myVencimento;}
            set { myVencimento = value;}
        }
        
        public clsFornecedor Fornecedor
        {
            get
            {
                // The getter loads only once: after a non-null value is cached, later reads return
                // it without going to the database.
                if (myFornecedor == null)
                {
                    if (myDist_fkey != String.Empty)
                    {
                        // With the shared connection open, the child loads through it. Otherwise
                        // the child gets its own connection from the connection string and closes
                        // it after Carregar, so no extra connection stays open. The same pattern
                        // repeats in the getters below.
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
                }
                return myFornecedor;
            }
            set
            {
                myFornecedor = value;
                // The value must not be null, because its ID is read at once; null throws
                // NullReferenceException.
                myDist_fkey = myFornecedor.ID;
            }
        }
        
        /// <summary>
        /// Read-only. The key is assigned to Pkey rather than ID, as with Pedido_Venda.
        /// </summary>
        public clsTitulo_Pagar Titulo_Pagar
        {
            get
            {
                if (myTitulo_Pagar == null)
                {
                    if (myTopa_fkey != String.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myTitulo_Pagar = new clsTitulo_Pagar(mySessao, myConexao);
                            myTitulo_Pagar.Pkey = myTopa_fkey;
                            myTitulo_Pagar.Carregar();
                        }
                        else
                        {
                            myTitulo_Pagar = new clsTitulo_Pagar(mySessao, myConexao.String_Conexao);
                            myTitulo_Pagar.Pkey = myTopa_fkey;
                            myTitulo_Pagar.Carregar();
                            myTitulo_Pagar.Conexao.Fechar();
                        }
                    }
                }
                return myTitulo_Pagar;
            }
        }

        /// <summary>
        /// Unlike the other children, the user is built without the session, only from the
        /// connection or its connection string.
        /// </summary>
        public clsUsuario Usuario
        {
            get
            {
                if (myUsuario == null)
                {
                    if (myCuse_fkey != String.Empty)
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
                }
                return myUsuario;
            }
        }

        
        public clsFuncionario Funcionario
        {
            get
            {
                if (myFuncionario == null)
                {
                    if (myEmpl_fkey != String.Empty)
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
                }
                return myFuncionario;
            }
            set
            {
                myFuncionario = value;
                // The value must not be null. The key is what Salvar sends and what
                // Gerar_Titulo_Pagar puts on the title as its creator.
                myEmpl_fkey = myFuncionario.ID;
            }
        }

        
        public clsFilial Filial
        {
            get
            {
                if (myFilial == null)
                {
                    if (myPrap_site != String.Empty)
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
                }
                return myFilial;
            }
            set
            {
                myFilial = value;
                // The value must not be null. The key is sent as @prap_site, and
                // Gerar_Titulo_Pagar loads the branch from it.
                myPrap_site = myFilial.ID;
            }
        }

        
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
                if (myConta_Fluxo_Caixa == null)
                {
                    if (myCafl_fkey != String.Empty)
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
                }
                return myConta_Fluxo_Caixa;
            }
            set
            {
                myConta_Fluxo_Caixa = value;
                // The value must not be null. The key is sent as @prap_cafl_fkey and passed to the
                // payable title as an ID-only account.
                myCafl_fkey = myConta_Fluxo_Caixa.ID;
            }
        }

        
        public clsPedido_Venda Pedido_Venda
        {
            get
            {
                // A whitespace-only key counts as absent here, whereas the String.Empty checks in
                // the other getters would try to load it.
                if (myPedido_Venda is null && !string.IsNullOrWhiteSpace(this.myPrap_selo_fkey))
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
                // Assigning null clears the link through the null-conditional operator and leaves
                // the key null rather than empty.
                myPrap_selo_fkey = myPedido_Venda?.Pkey;
            }
        }

        /// <summary>
        /// Id do Veículo associado - Somente Leitura.
        /// </summary>
        public string Veiculo_ID => this.myPrap_veic_fkey;

        public clsVeiculo Veiculo
        {
            get
            {
                if (myVeiculo == null)
                {
                    // This getter also skips null or whitespace keys, using the extension method
                    // from the imported extensions namespace.
                    if (myPrap_veic_fkey.IsNullOrWhiteSpace() == false)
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
                }
                return myVeiculo;
            }
            set
            {
                myVeiculo = value;
                // Unlike the other setters, this one accepts null, which unlinks the vehicle and
                // resets its key to an empty string.
                if (value != null)
                    this.myPrap_veic_fkey = myVeiculo.ID;
                else
                    this.myPrap_veic_fkey = string.Empty;
            }
        }

        #endregion

        #region Campos

        public string Documento { get; set; } = string.Empty;

        public string Descricao { get; set; } = string.Empty;

        public String Observacoes { get; set; } = string.Empty;

        #endregion

        #region Propriedades
        public String ID { get; set; } = String.Empty;

        public DateTime Emissao { get; set; }

        public decimal Valor { get; set; }

        /// <summary>
        /// Set only by _Carregar_Campos. It stays default(DateTime) while the close-date column is
        /// null.
        /// </summary>
        public DateTime Data_Fechamento { get; private set; }

        /// <summary>
        /// Holds the 1-to-20 extension slots of text, date, number and flag values. Salvar writes
        /// all of them, and _Carregar_Campos replaces this object on every load.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        #endregion

        #region Construtor

        public clsPre_Despesa(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsPre_Despesa(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsPre_Despesa(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos

        public void Salvar()
        {
            Stored_Procedure objStored_Procedure;

            if (String.IsNullOrWhiteSpace(ID))
            {
                objStored_Procedure = new Stored_Procedure("sp_clsPre_Despesa_Salvar_Inserir");
                objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                objStored_Procedure = new Stored_Procedure("sp_clsPre_Despesa_Salvar_Atualizar");
                objStored_Procedure.Adicionar_Parametro("@prap_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            }
            
            objStored_Procedure.Adicionar_Parametro("@prap_dist_fkey", SqlDbType.Char, myDist_fkey, false);
            objStored_Procedure.Adicionar_Parametro("@prap_regi_date", SqlDbType.Date, Emissao, false);
            objStored_Procedure.Adicionar_Parametro("@prap_documento", SqlDbType.VarChar, Documento, false);
            objStored_Procedure.Adicionar_Parametro("@prap_descricao", SqlDbType.VarChar, Descricao, false);
            objStored_Procedure.Adicionar_Parametro("@prap_valor", SqlDbType.Decimal, Valor, false);
            // myUsuario must already hold a user object. Its ID is read directly, without the lazy
            // loading of the Usuario property.
            objStored_Procedure.Adicionar_Parametro("@prap_cuse_fkey", SqlDbType.Char, myUsuario.ID, false);
            objStored_Procedure.Adicionar_Parametro("@prap_memo", SqlDbType.VarChar, Observacoes, false);
            // Employee, sales order and vehicle are optional, and a blank key is sent as DBNull.
            // Supplier, branch and cash-flow account are sent as they stand, even when empty.
            if (!string.IsNullOrWhiteSpace(myEmpl_fkey))
                objStored_Procedure.Adicionar_Parametro("@prap_empl_fkey", SqlDbType.Char, myEmpl_fkey, false);
            else
                objStored_Procedure.Adicionar_Parametro("@prap_empl_fkey", SqlDbType.Char, DBNull.Value, false);

            objStored_Procedure.Adicionar_Parametro("@prap_site", SqlDbType.Char, myPrap_site, false);
            objStored_Procedure.Adicionar_Parametro("@prap_cafl_fkey", SqlDbType.Char, myCafl_fkey, false);
            objStored_Procedure.Adicionar_Parametro("@prap_vencimento", SqlDbType.DateTime, myVencimento, false);
            if (!string.IsNullOrWhiteSpace(myPrap_selo_fkey))
                objStored_Procedure.Adicionar_Parametro("@prap_selo_fkey", SqlDbType.Char, myPrap_selo_fkey, false);
            else
                objStored_Procedure.Adicionar_Parametro("@prap_selo_fkey", SqlDbType.Char, DBNull.Value, false);
            
            if (!string.IsNullOrWhiteSpace(myPrap_veic_fkey))
                objStored_Procedure.Adicionar_Parametro("@prap_veic_fkey", SqlDbType.Char, myPrap_veic_fkey, false);
            else
                objStored_Procedure.Adicionar_Parametro("@prap_veic_fkey", SqlDbType.Char, DBNull.Value, false);

            try
            {
                // The main row, the cost-center rows and the extension row are written in one
                // transaction. Any exception rolls everything back and is rethrown through
                // Erros.Traduzir_Erro.
                myConexao.Transacao_Begin();

                myConexao.Executar_Stored_Procedure(objStored_Procedure);

                // On update, the old cost-center rows are deleted first, so the loop below inserts
                // the current list without duplicates. On insert there are none yet, and the key
                // returned in @chave becomes ID so that the later calls can use it.
                if (!String.IsNullOrWhiteSpace(ID))
                {
                    _Limpar_Centros_Custo();
                }
                else
                {
                    ID = objStored_Procedure.Retorno_Valor.ToString();
                    myCarregado = true;
                }

                // Each share is a separate call. For example, entries of 60 and 40 percent produce
                // two rows, and nothing here checks that the percentages total 100.
                foreach (var item in myCentros_Custo)
                {
                    objStored_Procedure = new Stored_Procedure("sp_EVRANO_clsPre_Despesa_Salvar_Inserir_CC");
                    objStored_Procedure.Adicionar_Parametro("@patpa_prap_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(ID), false);
                    objStored_Procedure.Adicionar_Parametro("@patpa_acco_fkey", SqlDbType.Char, item.Centro_Custo.ID, false);
                    objStored_Procedure.Adicionar_Parametro("@patpa_percentual", SqlDbType.Decimal, item.Percentual, false);
                    myConexao.Executar_Stored_Procedure(objStored_Procedure);
                }

                if (string.IsNullOrWhiteSpace(ID))
                {
                    ID = objStored_Procedure.Retorno_Valor.ToString();
                    myCarregado = true;
                }

                // One call carries every slot: four parameters each, so 80 in total plus the key.
                objStored_Procedure = new Stored_Procedure("sp_clsPre_Despesa_Salvar_Inserir_Extensao");
                objStored_Procedure.Adicionar_Parametro("@patxt_prap_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
                for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
                {
                    objStored_Procedure.Adicionar_Parametro(string.Format("patxt_varchar_{0:00}", i), SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i), false);

                    // A date slot at DateTime.MinValue is sent as DBNull. _Carregar_Campos maps
                    // DBNull back to MinValue, so an empty date survives a save and load.
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue)
                        objStored_Procedure.Adicionar_Parametro(string.Format("patxt_datetime_{0:00}", i), SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i), false);
                    else
                        objStored_Procedure.Adicionar_Parametro(string.Format("patxt_datetime_{0:00}", i), SqlDbType.DateTime, DBNull.Value, false);

                    objStored_Procedure.Adicionar_Parametro(string.Format("patxt_numeric_{0:00}", i), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i), false);
                    objStored_Procedure.Adicionar_Parametro(string.Format("patxt_bit_{0:00}", i), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i), false);
                }
                myConexao.Executar_Stored_Procedure(objStored_Procedure);

                myConexao.Transacao_Commit();
            }
            catch (Exception e)
            {
                myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Returns true when the procedure finds a row and loads it. It returns false and leaves
        /// every field untouched when the row is missing. An empty ID and query failures both
        /// surface as translated exceptions.
        /// </summary>
        public Boolean Carregar()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsPre_Despesa_Carregar_ID");

            objStored_Procedure.Adicionar_Parametro("@prap_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            Boolean blnRetorno = (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The DataSet is disposed once both row-count checks have run.
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return blnRetorno;
        }

        /// <summary>
        /// Runs outside any transaction and returns true whenever no exception occurs. A failing
        /// delete propagates the raw exception, without Erros.Traduzir_Erro.
        /// </summary>
        public Boolean Excluir()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsPre_Despesa_Excluir");

            objStored_Procedure.Adicionar_Parametro("@prap_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            myConexao.Executar_Stored_Procedure(objStored_Procedure);

            return true;
        }

        /// <summary>
        /// Reads only the first row of the first table and marks the object as loaded. Key columns
        /// go through ToString, so a database null becomes an empty string, which the lazy getters
        /// treat as no link.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["prap_pkey"].ToString();
            myDist_fkey = dsQry.Tables[0].Rows[0]["prap_dist_fkey"].ToString();
            Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prap_regi_date"]);
            Documento = dsQry.Tables[0].Rows[0]["prap_documento"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["prap_descricao"].ToString();
            Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prap_valor"]);
            myTopa_fkey = dsQry.Tables[0].Rows[0]["prap_topa_fkey"].ToString();
            // A null close date turns into an empty string and keeps Data_Fechamento at
            // default(DateTime). A stored value is converted.
            if (dsQry.Tables[0].Rows[0]["prap_close_date"].ToString() != String.Empty)
                Data_Fechamento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prap_close_date"]);
            else
                Data_Fechamento = default(DateTime);
            
            myCuse_fkey = dsQry.Tables[0].Rows[0]["prap_cuse_fkey"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["prap_memo"].ToString();
            myEmpl_fkey = dsQry.Tables[0].Rows[0]["prap_empl_fkey"].ToString();
            myPrap_site = dsQry.Tables[0].Rows[0]["prap_site"].ToString();
            myCafl_fkey = dsQry.Tables[0].Rows[0]["prap_cafl_fkey"].ToString();
            // Convert.ToDateTime throws InvalidCastException on DBNull, so this column must hold a
            // value for the load to succeed.
            myVencimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prap_vencimento"]);
            myPrap_selo_fkey = dsQry.Tables[0].Rows[0]["prap_selo_fkey"].ToString();

            myPrap_veic_fkey = dsQry.Tables[0].Rows[0]["prap_veic_fkey"].ToString();
            myVeiculo = null;

            // The sales order is loaded eagerly here through the shared connection, while the
            // Pedido_Venda getter loads lazily. Gerar_Titulo_Pagar relies on this field being
            // filled.
            if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["prap_selo_fkey"].ToString()))
            {
                clsPedido_Venda objPedido_Venda = new clsPedido_Venda(this.mySessao, this.myConexao)
                {
                    Pkey = dsQry.Tables[0].Rows[0]["prap_selo_fkey"].ToString()
                };

                objPedido_Venda.Carregar();
                myPedido_Venda = objPedido_Venda;
            }
            else
            {
                myPedido_Venda = null;
            }

            // Runs after ID is set above, because the cost-center query is keyed by
            // Guid.Parse(ID).
            _Carregar_Centros_Custo();

            Extensao_Cadastral = new clsExtensao_Cadastral();

            for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
            {
                // Text slots are trimmed, so padding from the fixed-length column is dropped. Null
                // dates, numbers and flags become DateTime.MinValue, 0 and false.
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][string.Format("patxt_varchar_{0:00}", i)].ToString().Trim());

                if (!dsQry.Tables[0].Rows[0][string.Format("patxt_datetime_{0:00}", i)].Equals(System.DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0][string.Format("patxt_datetime_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);

                if (!dsQry.Tables[0].Rows[0][string.Format("patxt_numeric_{0:00}", i)].Equals(System.DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDecimal(dsQry.Tables[0].Rows[0][string.Format("patxt_numeric_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, 0);

                if (!dsQry.Tables[0].Rows[0][string.Format("patxt_bit_{0:00}", i)].Equals(System.DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, Convert.ToBoolean(dsQry.Tables[0].Rows[0][string.Format("patxt_bit_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, false);
            }
        }

        /// <summary>
        /// Each returned row loads its cost center with one more query, so three rows take four
        /// round trips in all. The list is cleared only after the query succeeds, so a failing
        /// query leaves the previous entries in place.
        /// </summary>
        private void _Carregar_Centros_Custo()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_clsPre_Despesa_Carregar_Centros_Custo");
            
            objStored_Procedure.Adicionar_Parametro("patpa_prap_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(ID), false);

            myConexao.Carregar_Stored_Procedure(objStored_Procedure);

            myCentros_Custo.Clear();

            foreach (DataRow Linha in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                clsCentro_Custo_Receita objCentro_Custo = new clsCentro_Custo_Receita(mySessao, myConexao);
                clsPre_Despesa_Centro_Custo item = new clsPre_Despesa_Centro_Custo();

                objCentro_Custo.ID = Linha["patpa_acco_fkey"].ToString();
                objCentro_Custo.Carregar();

                item.Centro_Custo = objCentro_Custo;
                item.Percentual = System.Convert.ToDecimal(Linha["patpa_percentual"]);

                myCentros_Custo.Add(item);
            }

            objStored_Procedure = null;
        }

        /// <summary>
        /// Requires a non-empty ID and loads the record if it is not loaded yet. It throws
        /// clsPre_Despesa_TituloJaGerado_Exception when myTopa_fkey already holds a title key, so
        /// each pre-expense yields at most one title this way.
        /// </summary>
        public void Gerar_Titulo_Pagar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (!myCarregado) Carregar();

            if (myTopa_fkey != string.Empty)
                throw new clsPre_Despesa_TituloJaGerado_Exception(string.Format("A pré despesa {0} já foi fechada em um título a pagar", ID));
            
            clsTitulo_Pagar objTitulo_Pagar = new clsTitulo_Pagar(mySessao, myConexao);
            objTitulo_Pagar.Auditado = false;

            // Cash-flow account, employee and supplier are passed as objects that carry only their
            // ID and are never loaded. The branch below is the only child loaded from the
            // database.
            clsConta_Fluxo_Caixa objContaFluxoCaixa = new clsConta_Fluxo_Caixa(null);
            objContaFluxoCaixa.ID = myCafl_fkey;
            
            objTitulo_Pagar.Conta_Fluxo_Caixa = objContaFluxoCaixa;

            clsFuncionario objFuncionario = new clsFuncionario(null);
            objFuncionario.ID = myEmpl_fkey;

            objTitulo_Pagar.Criado_Por_Funcionario = objFuncionario;
            objTitulo_Pagar.Data_Emissao = Emissao;
            objTitulo_Pagar.Data_Entrada_Carteira = default(DateTime);
            objTitulo_Pagar.Data_Exportacao_Registro = default(DateTime);
            objTitulo_Pagar.Descricao = this.Descricao;
            objTitulo_Pagar.Documento = Documento;

            clsFilial objFilial = new clsFilial(mySessao, myConexao);
            objFilial.ID = this.myPrap_site;
            objFilial.Carregar();

            objTitulo_Pagar.Filial = objFilial;

            foreach (clsPre_Despesa_Centro_Custo item in myCentros_Custo)
            {
                clsCentro_Custo_Receita_Rateio objCentro_Custo_Rateio = new clsCentro_Custo_Receita_Rateio();
                objCentro_Custo_Rateio.Centro_Custo_Receita = item.Centro_Custo;
                objCentro_Custo_Rateio.Percentual_Rateio = item.Percentual;
                objTitulo_Pagar.Centros_Custo_Rateio.Add(objCentro_Custo_Rateio);
            }

            clsFornecedor objFornecedor = new clsFornecedor(null);
            objFornecedor.ID = myDist_fkey;

            objTitulo_Pagar.Fornecedor = objFornecedor;
            // The whole value becomes a single installment, with myVencimento as its due date.
            objTitulo_Pagar.Numero_Parcela = 1;

            // When a sales order is linked, its number is appended: observations "X" with order
            // 123 give "X | PV: 123".
            if (myPedido_Venda != null)
            {
                objTitulo_Pagar.Observacoes = this.Observacoes + " | PV: " + myPedido_Venda.Numero;
            }
            else
            {
                objTitulo_Pagar.Observacoes = Observacoes;
            }

            clsTipo_Movimento_Financeiro objTipo_Movimento_Financeiro = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
            objTipo_Movimento_Financeiro.ID = "010001";

            objTitulo_Pagar.Tipo_Movimento_Financeiro_Emissao = objTipo_Movimento_Financeiro;
            objTitulo_Pagar.Valor_Emissao = Valor;
            objTitulo_Pagar.Vencimento_Atual = myVencimento;

            // Saving the title and linking it to this pre-expense share one transaction, so an
            // exception in either rolls both back and is rethrown unchanged.
            myConexao.Transacao_Begin();
            try
            {
                objTitulo_Pagar.Salvar();
                Associar_Titulo_Pagar(objTitulo_Pagar);

                myConexao.Transacao_Commit();
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
        }

        /// <summary>
        /// Stores the title's Pkey on this record, then calls Carregar. After the reload
        /// myTopa_fkey holds the key, so a later Gerar_Titulo_Pagar call throws.
        /// </summary>
        public void Associar_Titulo_Pagar(clsTitulo_Pagar objTitulo_Pagar)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_clsPre_Despesa_Associar_Titulo_Pagar");

            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, System.Guid.Parse(ID), false);
            objStored_Procedure.Adicionar_Parametro("@prap_topa_fkey", SqlDbType.Char, objTitulo_Pagar.Pkey, false);
            myConexao.Executar_Stored_Procedure(objStored_Procedure);

            Carregar();

            objStored_Procedure = null;
        }

        /// <summary>
        /// Deletes every cost-center row of this record. It is called only from Salvar, inside its
        /// transaction, before the current list is re-inserted.
        /// </summary>
        private void _Limpar_Centros_Custo()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_clsPre_Despesa_Limpar_Centros_Custo");
            objStored_Procedure.Adicionar_Parametro("@patpa_prap_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(ID), false);
            myConexao.Executar_Stored_Procedure(objStored_Procedure);
        }

        #endregion
    }
}
