/*
 * Maps one pre-expense record to stored procedures. Salvar inserts or updates the main row, then
 * rewrites its cost-center split and its 20 extension slots inside one transaction. Carregar reads
 * all of these back through _Carregar_Campos and _Carregar_Centros_Custo. Related records are held
 * as key strings and turned into objects on first read by the getters, which reuse the shared
 * connection when it is open and otherwise open and close their own. Gerar_Titulo_Pagar turns a
 * pre-expense not yet linked to a payable title into one and links it through
 * Associar_Titulo_Pagar, whose reload sets the title key that blocks a second generation.
 */
using System;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Data;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsPre_Despesa : ClasseBase
    {
        /// <summary>
        /// Number of extension slots, numbered 1 to 20 inclusive. Salvar and _Carregar_Campos both
        /// loop up to it and build names such as patxt_varchar_20 from it, so the procedures and
        /// result columns must offer every number in that range.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 20;

        /// <summary>
        /// An empty or blank ID means the record has not been saved: Salvar then inserts, while
        /// Carregar, Excluir and Gerar_Titulo_Pagar throw. Any other value must be GUID text, since
        /// every procedure call runs it through Guid.Parse.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// The my..._fkey strings hold the raw keys Salvar writes and _Carregar_Campos fills. The
        /// object fields beside them are caches built from those keys on first read.
        /// </summary>
        private string myDist_fkey = string.Empty;
        private clsFornecedor myFornecedor;

        private string myTopa_fkey = string.Empty;
        private clsTitulo_Pagar myTitulo_Pagar;

        /// <summary>
        /// Filled only by _Carregar_Campos and used only by the Usuario getter. Salvar sends
        /// myUsuario.ID instead.
        /// </summary>
        private string myCuse_fkey = string.Empty;

        private string myEmpl_fkey = string.Empty;
        private clsFuncionario myFuncionario;

        private string myPrap_site = string.Empty;
        private clsFilial myFilial;

        private string myCafl_fkey = string.Empty;
        private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa;

        private string myPrap_selo_fkey = string.Empty;
        private clsPedido_Venda myPedido_Venda;

        /// <summary>
        /// Salvar writes every entry of this list after deleting the stored rows, so the list is
        /// the whole split, not a delta. Callers may add to the returned list directly or replace
        /// it through the setter.
        /// </summary>
        private List<clsPre_Despesa_Centro_Custo> myCentros_Custo = new List<clsPre_Despesa_Centro_Custo>();
        public List<clsPre_Despesa_Centro_Custo> Centros_Custo
        {
            get { return myCentros_Custo; }
            set { myCentros_Custo = value; }
        }

        private string myPrap_veic_fkey = string.Empty;
        private clsVeiculo myVeiculo;
        private DateTime myVencimento;
        public DateTime Vencimento
        {
            get { return myVencimento; }
            set { myVencimento = value; }
        }

        /// <summary>
        /// Lazy lookup shared by all the related-object getters. An object is built and loaded only
        /// when the cache is null and the key is non-empty; otherwise the cached value, or null, is
        /// returned without a database call.
        /// </summary>
        public clsFornecedor Fornecedor
        {
            get
            {
                if (myFornecedor == null && myDist_fkey != string.Empty)
                {
                    // With the shared connection open, the lookup runs on it, and so inside any
                    // transaction already begun. Otherwise a new object is built from the
                    // connection string and its own connection is closed once loaded.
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
            // The key is copied from value.ID, so a null value throws NullReferenceException here.
            // Only the Veiculo setter accepts null.
            set
            {
                myFornecedor = value;
                myDist_fkey = myFornecedor.ID;
            }
        }

        /// <summary>
        /// Read-only: myTopa_fkey comes only from _Carregar_Campos, which Associar_Titulo_Pagar
        /// triggers through Carregar after linking a title.
        /// </summary>
        public clsTitulo_Pagar Titulo_Pagar
        {
            get
            {
                if (myTitulo_Pagar == null && myTopa_fkey != string.Empty)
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
                return myTitulo_Pagar;
            }
        }

        /// <summary>
        /// The cache myUsuario is not declared in this class. Unlike the other getters, clsUsuario
        /// is built without the session.
        /// </summary>
        public clsUsuario Usuario
        {
            get
            {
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

        public clsFuncionario Funcionario
        {
            get
            {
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
                myEmpl_fkey = myFuncionario.ID;
            }
        }
        public clsFilial Filial
        {
            get
            {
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
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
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
        /// Tested with IsNullOrWhiteSpace because the setter can leave the key null, which a
        /// comparison with string.Empty would not treat as empty.
        /// </summary>
        public clsPedido_Venda Pedido_Venda
        {
            get
            {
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
                // A null value leaves the key null, and Salvar then sends @prap_selo_fkey as
                // DBNull.
                myPrap_selo_fkey = myPedido_Venda?.Pkey;
            }
        }

        /// <summary>
        /// Exposes the stored vehicle key without loading the vehicle.
        /// </summary>
        public string Veiculo_ID
        {
            get { return myPrap_veic_fkey; }
        }

        public clsVeiculo Veiculo
        {
            get
            {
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
            // Null clears both the cache and the key, so the next Salvar writes DBNull for
            // @prap_veic_fkey.
            set
            {
                myVeiculo = value;
                if (value != null)
                    myPrap_veic_fkey = myVeiculo.ID;
                else
                    myPrap_veic_fkey = string.Empty;
            }
        }

        public DateTime Emissao { get; set; }
        public string Documento { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public decimal Valor { get; set; }
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Set only by _Carregar_Campos. A null close date in the database leaves it at
        /// default(DateTime).
        /// </summary>
        public DateTime Data_Fechamento { get; private set; }
        /// <summary>
        /// Replaced by a fresh instance on every load, so values set before a Carregar are
        /// discarded.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        /// <summary>
        /// The three constructors pass the session and, optionally, a connection string or a shared
        /// connection to ClasseBase. Passing a shared connection lets Salvar, Carregar and the
        /// getters work inside the caller's transaction.
        /// </summary>
        public clsPre_Despesa(clsSessao objSessao)
            : base(objSessao)
        { }

        public clsPre_Despesa(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public clsPre_Despesa(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }

        /// <summary>
        /// Writes the main row, the cost-center rows and the extension row. It reads myUsuario
        /// directly rather than through the Usuario getter, so a user object must already be
        /// present.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure qrySave;
            //Criar SP
            //Se new salvar. Se não Update

            if (string.IsNullOrWhiteSpace(ID))
            {
                qrySave = new Stored_Procedure("sp_clsPre_Despesa_Salvar_Inserir");
                qrySave.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                qrySave = new Stored_Procedure("sp_clsPre_Despesa_Salvar_Atualizar");
                qrySave.Adicionar_Parametro("@prap_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            }

            qrySave.Adicionar_Parametro("@prap_dist_fkey", SqlDbType.Char, myDist_fkey);
            qrySave.Adicionar_Parametro("@prap_regi_date", SqlDbType.Date, Emissao);
            qrySave.Adicionar_Parametro("@prap_documento", SqlDbType.VarChar, Documento);
            qrySave.Adicionar_Parametro("@prap_descricao", SqlDbType.VarChar, Descricao);
            qrySave.Adicionar_Parametro("@prap_valor", SqlDbType.Decimal, Valor);
            qrySave.Adicionar_Parametro("@prap_cuse_fkey", SqlDbType.Char, myUsuario.ID);
            qrySave.Adicionar_Parametro("@prap_memo", SqlDbType.VarChar, Observacoes);

            // Employee, sales order and vehicle keys are optional and go as DBNull when blank.
            // Supplier, branch and cash-flow account keys are sent as they stand, even when empty.
            if (!string.IsNullOrWhiteSpace(myEmpl_fkey))
            {
                qrySave.Adicionar_Parametro("@prap_empl_fkey", SqlDbType.Char, myEmpl_fkey);
            }
            else
            {
                qrySave.Adicionar_Parametro("@prap_empl_fkey", SqlDbType.Char, DBNull.Value);
            }

            qrySave.Adicionar_Parametro("@prap_site", SqlDbType.Char, myPrap_site);
            qrySave.Adicionar_Parametro("@prap_cafl_fkey", SqlDbType.Char, myCafl_fkey);
            qrySave.Adicionar_Parametro("@prap_vencimento", SqlDbType.DateTime, myVencimento);

            if (!string.IsNullOrWhiteSpace(myPrap_selo_fkey))
            {
                qrySave.Adicionar_Parametro("@prap_selo_fkey", SqlDbType.Char, myPrap_selo_fkey);
            }
            else
            {
                qrySave.Adicionar_Parametro("@prap_selo_fkey", SqlDbType.Char, DBNull.Value);
            }

            if (!string.IsNullOrWhiteSpace(myPrap_veic_fkey))
            {
                qrySave.Adicionar_Parametro("@prap_veic_fkey", SqlDbType.Char, myPrap_veic_fkey);
            }
            else
            {
                qrySave.Adicionar_Parametro("@prap_veic_fkey", SqlDbType.Char, DBNull.Value);
            }

            try
            {
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(qrySave);

                // On update, the stored cost-center rows are deleted before the list is written
                // again; without this, each save would duplicate them. On insert, the new key
                // comes from @chave and the object counts as loaded.
                if (!string.IsNullOrWhiteSpace(ID))
                    _Limpar_Centros_Custo();
                else
                {
                    ID = qrySave.Retorno_Valor.ToString();
                    myCarregado = true;
                }

                // One procedure call per entry, each needing a non-null Centro_Custo. Example: two
                // entries of 60 and 40 produce two calls with those percentages under the same
                // key.
                foreach (clsPre_Despesa_Centro_Custo cntPDCC in myCentros_Custo)
                {
                    qrySave = new Stored_Procedure("sp_EVRANO_clsPre_Despesa_Salvar_Inserir_CC");
                    qrySave.Adicionar_Parametro("@patpa_prap_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
                    qrySave.Adicionar_Parametro("@patpa_acco_fkey", SqlDbType.Char, cntPDCC.Centro_Custo.ID);
                    qrySave.Adicionar_Parametro("@patpa_percentual", SqlDbType.Decimal, cntPDCC.Percentual);
                    myConexao.Executar_Stored_Procedure(qrySave);
                }

                if (string.IsNullOrWhiteSpace(ID))
                {
                    ID = qrySave.Retorno_Valor.ToString();
                    myCarregado = true;
                }

                // A single call carries four parameters per slot, 80 in all for 20 slots.
                qrySave = new Stored_Procedure("sp_clsPre_Despesa_Salvar_Inserir_Extensao");
                qrySave.Adicionar_Parametro("@patxt_prap_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
                for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
                {
                    // The {0:00} format pads the slot number to two digits, so i = 3 gives
                    // patxt_varchar_03 and i = 20 gives patxt_varchar_20.
                    qrySave.Adicionar_Parametro(string.Format("patxt_varchar_{0:00}", i), SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i));

                    // DateTime.MinValue stands for no date and is written as DBNull.
                    // _Carregar_Campos maps DBNull back to MinValue, so an empty date keeps its
                    // form across a save and a load.
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue)
                        qrySave.Adicionar_Parametro(string.Format("patxt_datetime_{0:00}", i), SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i));
                    else
                        qrySave.Adicionar_Parametro(string.Format("patxt_datetime_{0:00}", i), SqlDbType.DateTime, DBNull.Value);

                    qrySave.Adicionar_Parametro(string.Format("patxt_numeric_{0:00}", i), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i));
                    qrySave.Adicionar_Parametro(string.Format("patxt_bit_{0:00}", i), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i));
                }
                myConexao.Executar_Stored_Procedure(qrySave);

                // The commit comes only after all three kinds of write have run; any exception
                // skips it, rolls the transaction back and is rethrown through Erros.Traduzir_Erro.
                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                // Undoes every write of this call, including the main row of a fresh insert,
                // before the translated error is thrown.
                myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(ex);
            }

        }


        /// <summary>
        /// Returns true and fills every field when a row exists for ID. It returns false and leaves
        /// the fields as they were when none does.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure qryLoad;
            qryLoad = new Stored_Procedure("sp_clsPre_Despesa_Carregar_ID");
            // Guid.Parse runs outside the try, so an ID that is not GUID text raises
            // FormatException without going through Erros.Traduzir_Erro.
            qryLoad.Adicionar_Parametro("@prap_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            try
            {
                myConexao.Carregar_Stored_Procedure(qryLoad);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (qryLoad.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(qryLoad.Retorno_DataSet);
            }

            bool bRetorno = (qryLoad.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The row count is taken into bRetorno before the result set is disposed, since it
            // cannot be read afterwards.
            qryLoad.Retorno_DataSet.Dispose();
            qryLoad = null;
            return bRetorno;
        }

        /// <summary>
        /// Runs the delete with no transaction or error translation of its own. It returns true
        /// whenever the procedure does not throw, and the fields of this object are left as they
        /// were.
        /// </summary>
        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure qryDelete = new Stored_Procedure("sp_clsPre_Despesa_Excluir");
            qryDelete.Adicionar_Parametro("@prap_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            myConexao.Executar_Stored_Procedure(qryDelete);
            return true;
        }

        /// <summary>
        /// Reads only the first row of the first table. Every column named here, including the 80
        /// extension columns, must be present in it.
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

            // DBNull.ToString() gives an empty string, so a null close date takes the else branch
            // and becomes default(DateTime).
            if (dsQry.Tables[0].Rows[0]["prap_close_date"].ToString() != string.Empty)
                Data_Fechamento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prap_close_date"]);
            else
                Data_Fechamento = new DateTime();

            myCuse_fkey = dsQry.Tables[0].Rows[0]["prap_cuse_fkey"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["prap_memo"].ToString();
            myEmpl_fkey = dsQry.Tables[0].Rows[0]["prap_empl_fkey"].ToString();
            myPrap_site = dsQry.Tables[0].Rows[0]["prap_site"].ToString();
            myCafl_fkey = dsQry.Tables[0].Rows[0]["prap_cafl_fkey"].ToString();
            myVencimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prap_vencimento"]);
            myPrap_selo_fkey = dsQry.Tables[0].Rows[0]["prap_selo_fkey"].ToString();
            myPrap_veic_fkey = dsQry.Tables[0].Rows[0]["prap_veic_fkey"].ToString();

            // Clears the cached vehicle so the next Veiculo read loads the vehicle for the key
            // just read.
            myVeiculo = null;


            // The sales order is loaded at once on the shared connection rather than lazily, so
            // Gerar_Titulo_Pagar can read its Numero from the field.
            if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["prap_selo_fkey"].ToString()))
            {
                clsPedido_Venda cntPedido_Venda = new clsPedido_Venda(mySessao, myConexao) { Pkey = dsQry.Tables[0].Rows[0]["prap_selo_fkey"].ToString() };
                cntPedido_Venda.Carregar();
                myPedido_Venda = cntPedido_Venda;
            }
            else
            {
                myPedido_Venda = null;
            }

            // Depends on ID having been set above, since the cost-center query filters on it.
            _Carregar_Centros_Custo();

            Extensao_Cadastral = new clsExtensao_Cadastral();
            for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
            {
                // Text slots are trimmed, so padding from fixed-width columns does not reach the
                // caller.
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][string.Format("patxt_varchar_{0:00}", i)].ToString().Trim());

                // Null extension values become MinValue, 0 and false, the same defaults Salvar
                // treats as empty for dates.
                if (!dsQry.Tables[0].Rows[0][string.Format("patxt_datetime_{0:00}", i)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0][string.Format("patxt_datetime_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);

                if (!dsQry.Tables[0].Rows[0][string.Format("patxt_numeric_{0:00}", i)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDecimal(dsQry.Tables[0].Rows[0][string.Format("patxt_numeric_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, 0);

                if (!dsQry.Tables[0].Rows[0][string.Format("patxt_bit_{0:00}", i)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, Convert.ToBoolean(dsQry.Tables[0].Rows[0][string.Format("patxt_bit_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, false);
            }
        }

        /// <summary>
        /// Replaces the list with the stored split. Each row also loads its cost center, so three
        /// rows cost four procedure calls in all.
        /// </summary>
        private void _Carregar_Centros_Custo()
        {
            Stored_Procedure qryLoad;
            qryLoad = new Stored_Procedure("sp_EVRANO_clsPre_Despesa_Carregar_Centros_Custo");
            qryLoad.Adicionar_Parametro("patpa_prap_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            myConexao.Carregar_Stored_Procedure(qryLoad);

            myCentros_Custo = new List<clsPre_Despesa_Centro_Custo>();

            foreach (DataRow drwAux in qryLoad.Retorno_DataSet.Tables[0].Rows)
            {
                clsCentro_Custo_Receita cntCCR = new clsCentro_Custo_Receita(mySessao, myConexao);
                cntCCR.ID = drwAux["patpa_acco_fkey"].ToString();
                cntCCR.Carregar();

                clsPre_Despesa_Centro_Custo cntPDCC = new clsPre_Despesa_Centro_Custo();
                cntPDCC.Centro_Custo = cntCCR;
                cntPDCC.Percentual = Convert.ToDecimal(drwAux["patpa_percentual"]);
                myCentros_Custo.Add(cntPDCC);
            }

            qryLoad = null;
        }

        /// <summary>
        /// Builds a payable title from the pre-expense and links it back. It throws when ID is
        /// blank or when a title is already linked.
        /// </summary>
        public void Gerar_Titulo_Pagar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Loads only when the object is not marked loaded, so myTopa_fkey reflects the
            // database before the check below.
            if (!myCarregado)
                Carregar();

            // A linked title blocks a second generation. Example: after one successful call, the
            // reload in Associar_Titulo_Pagar fills myTopa_fkey, so the next call throws here.
            if (myTopa_fkey != string.Empty)
                throw new clsPre_Despesa_TituloJaGerado_Exception(string.Format("A pré despesa {0} já foi fechada em um título a pagar", ID));


            clsTitulo_Pagar cntTopa = new clsTitulo_Pagar(mySessao, myConexao);
            cntTopa.Auditado = false;
            // Cash-flow account, employee and supplier go on as new objects holding only the ID.
            // The branch below is loaded in full instead.
            cntTopa.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa { ID = myCafl_fkey };
            cntTopa.Criado_Por_Funcionario = new clsFuncionario { ID = myEmpl_fkey };
            cntTopa.Data_Emissao = Emissao;
            cntTopa.Data_Entrada_Carteira = new DateTime();
            cntTopa.Data_Exportacao_Registro = new DateTime();
            cntTopa.Descricao = Descricao;
            cntTopa.Documento = Documento;

            clsFilial cntFilial = new clsFilial(mySessao, myConexao);
            cntFilial.ID = myPrap_site;
            cntFilial.Carregar();

            cntTopa.Filial = cntFilial;

            // Copies the split one to one: each entry becomes one rateio with the same cost center
            // and percentage.
            foreach (clsPre_Despesa_Centro_Custo cntPDCS in myCentros_Custo)
            {
                clsCentro_Custo_Receita_Rateio cntCCRR = new clsCentro_Custo_Receita_Rateio();
                cntCCRR.Centro_Custo_Receita = cntPDCS.Centro_Custo;
                cntCCRR.Percentual_Rateio = cntPDCS.Percentual;
                cntTopa.Centros_Custo_Rateio.Add(cntCCRR);
            }

            cntTopa.Fornecedor = new clsFornecedor { ID = myDist_fkey };
            // The title is created as parcel 1 of one, with the emission value equal to Valor.
            cntTopa.Numero_Parcela = 1;

            // Appends the sales order number. Example: Observacoes "Frete" and Numero 123 give
            // "Frete | PV: 123".
            if (myPedido_Venda != null)
                cntTopa.Observacoes = Observacoes + " | PV: " + myPedido_Venda.Numero;
            else
                cntTopa.Observacoes = Observacoes;

            cntTopa.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(mySessao, myConexao) { ID = "010001" };
            cntTopa.Valor_Emissao = Valor;
            cntTopa.Vencimento_Atual = myVencimento;

            // Saving the title and linking it commit together. On failure both are rolled back and
            // the original exception is rethrown untranslated, with its stack trace kept.
            myConexao.Transacao_Begin();
            try
            {
                cntTopa.Salvar();
                Associar_Titulo_Pagar(cntTopa);
                myConexao.Transacao_Commit(false);
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
        }

        /// <summary>
        /// Stores the title key on the pre-expense, then reloads the object so myTopa_fkey and the
        /// other fields match the database. It opens no transaction of its own.
        /// </summary>
        public void Associar_Titulo_Pagar(clsTitulo_Pagar objTitulo_Pagar)
        {
            Stored_Procedure qrySave;
            qrySave = new Stored_Procedure("sp_EVRANO_clsPre_Despesa_Associar_Titulo_Pagar");
            qrySave.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            qrySave.Adicionar_Parametro("@prap_topa_fkey", SqlDbType.Char, objTitulo_Pagar.Pkey);
            myConexao.Executar_Stored_Procedure(qrySave);
            Carregar();
            qrySave = null;
        }
        /// <summary>
        /// Deletes every stored cost-center row of this pre-expense. Salvar calls it only on
        /// update, inside its transaction.
        /// </summary>
        private void _Limpar_Centros_Custo()
        {
            var qrySave = new Stored_Procedure("sp_EVRANO_clsPre_Despesa_Limpar_Centros_Custo");
            qrySave.Adicionar_Parametro("@patpa_prap_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            myConexao.Executar_Stored_Procedure(qrySave);
        }

    }

    /// <summary>
    /// Pairs one cost center with its percentage of the pre-expense value. No range or total check
    /// is made here.
    /// </summary>
    public class clsPre_Despesa_Centro_Custo
    {
        public clsCentro_Custo_Receita Centro_Custo
        {
            get { return myCentro_Custo; }
            set { myCentro_Custo = value; }
        }
        public decimal Percentual {
            get { return myPercentual; }
            set { myPercentual = value; }
        }

        private clsCentro_Custo_Receita myCentro_Custo;
        private decimal myPercentual;
    }
}
