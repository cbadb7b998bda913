/*
 * Represents one production time-entry record that is inserted, loaded, deleted and concluded
 * through stored procedures on the connection held by ClasseBase. Related records (product,
 * production-order programming, production order, operator, equipment, factory operation, internal
 * work order) are kept only as keys and are loaded on first read of the matching property.
 * Carregar fills the fields from the first returned row through _Carregar_Campos.
 * Concluir_Apontamento runs in one transaction: it closes the main record, closes each open detail
 * row, and then has Apurar_Tempo_Baseado_no_Detalhe_Apontado rewrite the four time totals from the
 * detail rows.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    public class clsApontamento : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// Product key, empty when none; Inserir sends DBNull for it in that case.
        /// </summary>
        private string myProd_Fkey = string.Empty;
        clsProduto myProduto = null;
        public clsProduto Produto
        {
            // Loads the product only once, on first read, and only when a key is set; an empty key
            // returns null. An open shared connection is reused; otherwise the product gets its
            // own connection from the same connection string, which is closed right after Carregar
            // so nothing stays open.
            get
            {
                if (myProduto == null && myProd_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myProd_Fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myProd_Fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            // Replaces the cached product and takes its ID as the key that Inserir will send.
            set
            {
                myProduto = value;
                myProd_Fkey = myProduto.ID;
            }
        }
        public DateTime Data_Registro { get; internal set; } = DateTime.MinValue;
        public DateTime Data_Apotamento { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Programming key kept as a string; Inserir parses it with Guid.Parse, so it must hold
        /// GUID text or be empty.
        /// </summary>
        private string myPrmd_Prom_Fkey = string.Empty;
        clsOrdem_Producao_Programacao myOrdem_Producao_Programacao = null;
        public string Ordem_Producao_Programacao_ID { get { return myPrmd_Prom_Fkey; } }
        public clsOrdem_Producao_Programacao Ordem_Producao_Programacao
        {
            // Same lazy load as Produto, keyed by Pkey instead of ID.
            get
            {
                if (myOrdem_Producao_Programacao == null && myPrmd_Prom_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao);
                        myOrdem_Producao_Programacao.Pkey = myPrmd_Prom_Fkey;
                        myOrdem_Producao_Programacao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao_Programacao.Pkey = myPrmd_Prom_Fkey;
                        myOrdem_Producao_Programacao.Carregar();
                        myOrdem_Producao_Programacao.Conexao.Fechar();
                    }
                }

                return myOrdem_Producao_Programacao;
            }
            // Null clears the key to empty, so Inserir sends DBNull and
            // Apurar_Tempo_Baseado_no_Detalhe_Apontado counts normal time as non-productive.
            set
            {
                myOrdem_Producao_Programacao = value;
                if (value != null)
                    myPrmd_Prom_Fkey = myOrdem_Producao_Programacao.Pkey;
                else
                    myPrmd_Prom_Fkey = string.Empty;
            }
        }
        /// <summary>
        /// Int32.MinValue marks "no production order"; Inserir sends DBNull for it and
        /// _Carregar_Campos restores it when the column is null.
        /// </summary>
        private int myPrmd_pror_id = Int32.MinValue;
        clsOrdem_Producao myOrdem_Producao = null;
        public int Ordem_Producao_ID { get { return myPrmd_pror_id; } }
        public clsOrdem_Producao Ordem_Producao
        {
            get
            {
                // The lazy load is skipped while the id is still the Int32.MinValue marker.
                if (myOrdem_Producao == null && myPrmd_pror_id != Int32.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao);
                        myOrdem_Producao.ID = myPrmd_pror_id;
                        myOrdem_Producao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao.ID = myPrmd_pror_id;
                        myOrdem_Producao.Carregar();
                        myOrdem_Producao.Conexao.Fechar();
                    }
                }

                return myOrdem_Producao;
            }
            // Null puts back the Int32.MinValue marker instead of leaving the old id.
            set
            {
                myOrdem_Producao = value;
                if (value != null)
                    myPrmd_pror_id = myOrdem_Producao.ID;
                else
                    myPrmd_pror_id = Int32.MinValue;
            }
        }


        private string myTcpr_Fkey = string.Empty;
        clsOperadores myOperador = null;
        public clsOperadores Operador
        {
            get
            {
                // Same lazy load pattern: reuse the open shared connection, or load through a
                // private connection that is then closed.
                if (myOperador == null && myTcpr_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOperador = new clsOperadores(mySessao, myConexao);
                        myOperador.ID = myTcpr_Fkey;
                        myOperador.Carregar();
                    }
                    else
                    {
                        myOperador = new clsOperadores(mySessao, myConexao.String_Conexao);
                        myOperador.ID = myTcpr_Fkey;
                        myOperador.Carregar();
                        myOperador.Conexao.Fechar();
                    }
                }

                return myOperador;
            }
            set
            {
                myOperador = value;
                myTcpr_Fkey = myOperador.ID;
            }
        }
        private string myOuqu_Fkey = string.Empty;
        clsEquipamento myEquipamento = null;
        public clsEquipamento Equipamento
        {
            get
            {
                // Loads the equipment on first read when its key is set, with the same connection
                // choice as the other related records.
                if (myEquipamento == null && myOuqu_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEquipamento = new clsEquipamento(mySessao, myConexao);
                        myEquipamento.ID = myOuqu_Fkey;
                        myEquipamento.Carregar();
                    }
                    else
                    {
                        myEquipamento = new clsEquipamento(mySessao, myConexao.String_Conexao);
                        myEquipamento.ID = myOuqu_Fkey;
                        myEquipamento.Carregar();
                        myEquipamento.Conexao.Fechar();
                    }
                }

                return myEquipamento;
            }
            set
            {
                myEquipamento = value;
                myOuqu_Fkey = myEquipamento.ID;
            }
        }
        /// <summary>
        /// Operation key, parsed with Guid.Parse in Inserir, so it must be GUID text or empty.
        /// </summary>
        private string myOper_Fkey = string.Empty;
        clsOperacao_Fabril myOperacao_Fabril = null;
        public clsOperacao_Fabril Operacao_Fabril
        {
            get
            {
                // Loaded by Pkey on first read, using the open shared connection or a private one
                // that is closed afterwards.
                if (myOperacao_Fabril == null && myOper_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOperacao_Fabril = new clsOperacao_Fabril(mySessao, myConexao);
                        myOperacao_Fabril.Pkey = myOper_Fkey;
                        myOperacao_Fabril.Carregar();
                    }
                    else
                    {
                        myOperacao_Fabril = new clsOperacao_Fabril(mySessao, myConexao.String_Conexao);
                        myOperacao_Fabril.Pkey = myOper_Fkey;
                        myOperacao_Fabril.Carregar();
                        myOperacao_Fabril.Conexao.Fechar();
                    }
                }
                return myOperacao_Fabril;
            }
            set
            {
                myOperacao_Fabril = value;
                myOper_Fkey = myOperacao_Fabril.Pkey;
            }
        }

        /// <summary>
        /// Kept as text but sent as an int by Inserir through Convert.ToInt32, so it must be empty
        /// or numeric.
        /// </summary>
        public string Codigo_Atividade_Rota { get; set; } = string.Empty;
        public double Tempo_Producao_Padrao { get; set; } = 0.00;
        public double Tempo_Producao { get; set; } = 0.00;
        public double Tempo_Setup { get; set; } = 0.00;
        public string Codigo_Barra_Rota_de_Origem { get; set; } = string.Empty;
        public bool Concluido { get; set; } = false;
        public double Quantidade { get; set; } = 0.00;
        public double Tempo_Retrabalho { get; set; } = 0.00;
        public int Sequencia_Rota { get; set; } = 0;
        public double Tempo_Nao_Produtivo { get; set; } = 0.00;
        public List<clsApontamento_Detalhe> Apontamento_Detalhe
        {
            // An empty list is taken as "not loaded yet", so the detail query runs again on each
            // read until at least one detail row is found.
            get
            {
                if (myApontamento_Detalhe.Count == 0)
                    Carregar_Apontamento_Detalhes();

                return myApontamento_Detalhe;
            }
        }
        /// <summary>
        /// Internal work order id, empty when none; _Carregar_Campos sets it only when the column
        /// is not DBNull.
        /// </summary>
        private string myPrmd_osin_id = string.Empty;
        clsOS_Interna myOs_Interna = null;
        public string OS_Interna_ID { get { return myPrmd_osin_id; } }
        public clsOS_Interna OS_Interna
        {
            get
            {
                // Lazy load on first read when the id is non-empty, with the same open-or-private
                // connection rule.
                if (myOs_Interna == null && myPrmd_osin_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOs_Interna = new clsOS_Interna(mySessao, myConexao);
                        myOs_Interna.ID = myPrmd_osin_id;
                        myOs_Interna.Carregar();
                    }
                    else
                    {
                        myOs_Interna = new clsOS_Interna(mySessao, myConexao.String_Conexao);
                        myOs_Interna.ID = myPrmd_osin_id;
                        myOs_Interna.Carregar();
                        myOs_Interna.Conexao.Fechar();
                    }
                }

                return myOs_Interna;
            }
            set
            {
                myOs_Interna = value;
                myPrmd_osin_id = myOs_Interna.ID;
            }
        }
        /// <summary>
        /// Record key as GUID text; Excluir, Carregar and the detail and time methods all parse it
        /// with Guid.Parse.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        private List<clsApontamento_Detalhe> myApontamento_Detalhe = new List<clsApontamento_Detalhe>();
        #endregion
        public bool Equipamento_Parado { get; set; } = false;

        #region Construtores
        public clsApontamento(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsApontamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsApontamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Metodos
        private void Salvar()
        {
        }
        public void Inserir()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsApontamento_Inserir");
            objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);

            // Always sent, so Data_Apotamento must hold a date inside the SQL Server datetime
            // range; the DateTime.MinValue default is outside it.
            objStored_Procedure.Adicionar_Parametro("@prmd_apon_date", SqlDbType.DateTime, Data_Apotamento, false);

            if (myProd_Fkey != string.Empty)
                objStored_Procedure.Adicionar_Parametro("@prmd_prod_fkey", SqlDbType.Char, myProd_Fkey, false);
            else
                objStored_Procedure.Adicionar_Parametro("@prmd_prod_fkey", SqlDbType.Char, DBNull.Value, false);

            if (myPrmd_Prom_Fkey != string.Empty)
                objStored_Procedure.Adicionar_Parametro("@prmd_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPrmd_Prom_Fkey), false);
            else
                objStored_Procedure.Adicionar_Parametro("@prmd_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);

            if (myTcpr_Fkey != string.Empty)
                objStored_Procedure.Adicionar_Parametro("@prmd_tcpr_fkey", SqlDbType.Char, myTcpr_Fkey, false);
            else
                objStored_Procedure.Adicionar_Parametro("@prmd_tcpr_fkey", SqlDbType.Char, DBNull.Value, false);

            if (myOuqu_Fkey != string.Empty)
                objStored_Procedure.Adicionar_Parametro("@prmd_ouqu_fkey", SqlDbType.Char, myOuqu_Fkey, false);
            else
                objStored_Procedure.Adicionar_Parametro("@prmd_ouqu_fkey", SqlDbType.Char, DBNull.Value, false);

            if (myOper_Fkey != string.Empty)
                objStored_Procedure.Adicionar_Parametro("@prmd_oper_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOper_Fkey), false);
            else
                objStored_Procedure.Adicionar_Parametro("@prmd_oper_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);

            if (Codigo_Atividade_Rota != string.Empty)
                objStored_Procedure.Adicionar_Parametro("@prmd_oper_code", SqlDbType.Int, Convert.ToInt32(Codigo_Atividade_Rota), false);
            else
                objStored_Procedure.Adicionar_Parametro("@prmd_oper_code", SqlDbType.Int, DBNull.Value, false);

            objStored_Procedure.Adicionar_Parametro("@prmd_tempo_producao_padrao", SqlDbType.Decimal, Tempo_Producao_Padrao, false);
            objStored_Procedure.Adicionar_Parametro("@prmd_tempo_producao", SqlDbType.Decimal, Tempo_Producao, false);
            objStored_Procedure.Adicionar_Parametro("@prmd_tempo_setup", SqlDbType.Decimal, Tempo_Setup, false);


            if (Codigo_Barra_Rota_de_Origem != string.Empty)
                objStored_Procedure.Adicionar_Parametro("@prmd_id", SqlDbType.VarChar, Codigo_Barra_Rota_de_Origem, false);
            else
                objStored_Procedure.Adicionar_Parametro("@prmd_id", SqlDbType.VarChar, DBNull.Value, false);

            objStored_Procedure.Adicionar_Parametro("@prmd_concluido", SqlDbType.Bit, Convert.ToBoolean(Concluido), false);
            objStored_Procedure.Adicionar_Parametro("@prmd_qtde", SqlDbType.Decimal, Quantidade, false);
            objStored_Procedure.Adicionar_Parametro("@prmd_tempo_retrabalho", SqlDbType.Decimal, Tempo_Retrabalho, false);
            objStored_Procedure.Adicionar_Parametro("@prmd_sequencia", SqlDbType.Int, Sequencia_Rota, false);
            objStored_Procedure.Adicionar_Parametro("@prmd_tempo_nao_produtivo", SqlDbType.Decimal, Tempo_Nao_Produtivo, false);
            objStored_Procedure.Adicionar_Parametro("@prmd_equip_parado", SqlDbType.Bit, Equipamento_Parado, false);


            if(myPrmd_osin_id != string.Empty)
                objStored_Procedure.Adicionar_Parametro("@prmd_osin_id", SqlDbType.Int, myPrmd_osin_id, false);
            else
                objStored_Procedure.Adicionar_Parametro("@prmd_osin_id", SqlDbType.Int, DBNull.Value, false);

            if (myPrmd_pror_id != Int32.MinValue)
                objStored_Procedure.Adicionar_Parametro("@prmd_pror_id", SqlDbType.Int, myPrmd_pror_id, false);
            else
                objStored_Procedure.Adicionar_Parametro("@prmd_pror_id", SqlDbType.Int, DBNull.Value, false);


            // On success the returned GUID becomes ID and the object counts as loaded, so later
            // calls to Concluir_Apontamento or Apurar_Tempo_Baseado_no_Detalhe_Apontado do not
            // reload it.
            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
                ID = objStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception objException)
            {
                throw Erros.Traduzir_Erro(objException);
            }
        }
        /// <summary>
        /// Deletes by ID on the shared connection; the in-memory fields are left as they were.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsApontamento_Excluir");

            objStored_Procedure.Adicionar_Parametro("@prmd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
        }
        /// <summary>
        /// Returns true and fills the fields when the procedure returns a row; on no row it returns
        /// false and leaves every property unchanged. The returned DataSet is disposed before
        /// returning.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsApontamento_Carregar_ID");

            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Usa_ExecuteReader);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool blnRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return blnRetorno;
        }

        /// <summary>
        /// Reads only the first row. Nullable columns checked with IsNullOrWhiteSpace are assigned
        /// only when they hold text, so a blank column keeps the field's current value.
        /// prmd_concluido, prmd_qtde, prmd_sequencia, prmd_tempo_nao_produtivo and
        /// prmd_equip_parado are converted with no null check and must be non-null;
        /// prmd_equip_parado must also be a bit column for the bool cast.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["prmd_pkey"].ToString();

            Data_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prmd_regi_date"]);
            Data_Apotamento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prmd_apon_date"]);

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_prod_fkey"].ToString()))
                myProd_Fkey = dsQry.Tables[0].Rows[0]["prmd_prod_fkey"].ToString();

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_prom_fkey"].ToString()))
                myPrmd_Prom_Fkey = dsQry.Tables[0].Rows[0]["prmd_prom_fkey"].ToString();

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_tcpr_fkey"].ToString()))
                myTcpr_Fkey = dsQry.Tables[0].Rows[0]["prmd_tcpr_fkey"].ToString();

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_ouqu_fkey"].ToString()))
                myOuqu_Fkey = dsQry.Tables[0].Rows[0]["prmd_ouqu_fkey"].ToString();

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_oper_fkey"].ToString()))
                myOper_Fkey = dsQry.Tables[0].Rows[0]["prmd_oper_fkey"].ToString();

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_oper_code"].ToString()))
                Codigo_Atividade_Rota = dsQry.Tables[0].Rows[0]["prmd_oper_code"].ToString();

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_tempo_producao_padrao"].ToString()))
                Tempo_Producao_Padrao = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prmd_tempo_producao_padrao"]);

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_tempo_producao"].ToString()))
                Tempo_Producao = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prmd_tempo_producao"]);

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_tempo_setup"].ToString()))
                Tempo_Setup = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prmd_tempo_setup"]);


            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_id"].ToString()))
                Codigo_Barra_Rota_de_Origem = dsQry.Tables[0].Rows[0]["prmd_id"].ToString();

            Concluido = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prmd_concluido"]);
            Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prmd_qtde"]);

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prmd_tempo_retrabalho"].ToString()))
                Tempo_Retrabalho = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prmd_tempo_retrabalho"]);

            Sequencia_Rota = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prmd_sequencia"]);

            Tempo_Nao_Produtivo = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prmd_tempo_nao_produtivo"]);

            if (dsQry.Tables[0].Rows[0]["prmd_osin_id"] != System.DBNull.Value) myPrmd_osin_id = dsQry.Tables[0].Rows[0]["prmd_osin_id"].ToString();

            Equipamento_Parado = (bool)dsQry.Tables[0].Rows[0]["prmd_equip_parado"];

            // Clears the cached production order so the next read of Ordem_Producao loads the id
            // just read; the other cached related objects are kept.
            myOrdem_Producao = null;
            if (!dsQry.Tables[0].Rows[0]["prmd_pror_id"].Equals(DBNull.Value))
                myPrmd_pror_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prmd_pror_id"]);
            else
                myPrmd_pror_id = Int32.MinValue;
        }
        //Carregar os dados de Detalhes do apontamentos em uma propriedade
        private void Carregar_Apontamento_Detalhes()
        {
            // ID must already hold GUID text. This runs one query for the detail keys, then one
            // Carregar per detail on the same connection, and appends each loaded detail to the
            // list.
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsApontamento_Detalhes_Carregar");

            objStored_Procedure.Adicionar_Parametro("@pmdt_prmd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Usa_ExecuteReader);

            foreach (DataRow objDataRow in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                clsApontamento_Detalhe objApontamento_Detalhe = new clsApontamento_Detalhe(mySessao, myConexao);
                objApontamento_Detalhe.ID = objDataRow["pmdt_pkey"].ToString();
                objApontamento_Detalhe.Carregar();
                myApontamento_Detalhe.Add(objApontamento_Detalhe);
            }
        }

        /// <summary>
        /// Requires ID, loads the record if it is not loaded yet, and does nothing when it is
        /// already concluded. The main close, the closing of open details and the time recount all
        /// share one transaction, so a failure in any of them rolls back every change and rethrows
        /// the original exception. Example: two open detail rows mean one main update, one query,
        /// two Encerrar calls, then the time update, all committed together.
        /// </summary>
        public void Concluir_Apontamento()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            if (!Carregado)
                Carregar();

            if (Concluido)
                return;

            myConexao.Transacao_Begin();
            try
            {

            //Concluindo o apontamento Principal
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsApontamento_Concluir_Apontamento");

            objStored_Procedure.Adicionar_Parametro("@prmd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            myConexao.Executar_Stored_Procedure(objStored_Procedure);

            //Pegando todos os itens do apontamento detalhes que não foram encerrados para atualizar o status para encerrado
            objStored_Procedure = new Stored_Procedure("sp_clsApontamento_Concluir_Apontamento_Pegar_Detalhes");

            objStored_Procedure.Adicionar_Parametro("@prmd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            myConexao.Carregar_Stored_Procedure(objStored_Procedure);

            foreach (DataRow objDataRow in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                clsApontamento_Detalhe objApontamento_Detalhe = new clsApontamento_Detalhe(mySessao, myConexao);
                objApontamento_Detalhe.ID = objDataRow["pmdt_pkey"].ToString();
                objApontamento_Detalhe.Encerrar();
            }

            // Runs inside the same transaction, so the totals include the details closed just
            // above.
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
        /// Reads the detail time sums for this record and writes them back to it with an update
        /// procedure. Only the first returned row is used; with no row, all four times are written
        /// as zero. The locals shadow the properties of the same names, so the instance's
        /// Tempo_Setup, Tempo_Producao and other time properties are not changed here.
        /// Convert.ToInt32 rounds any fractional sum to a whole number before it is sent.
        /// </summary>
        public void Apurar_Tempo_Baseado_no_Detalhe_Apontado()
        {

            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (!Carregado)
                Carregar();

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsApontamento_Apurar_Tempo_Baseado_no_Detalhe_Apontado_Pegar_Tempos");

            objStored_Procedure.Adicionar_Parametro("@pmdt_prmd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            myConexao.Carregar_Stored_Procedure(objStored_Procedure);

            int Tempo_Normal = 0;
            int Tempo_Setup = 0;
            int Tempo_Retrabalho = 0;
            int Tempo_Nao_Produtivo = 0;
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                Tempo_Setup = Convert.ToInt32(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Tempo_Setup"]);
                Tempo_Retrabalho = Convert.ToInt32(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Tempo_Retrabalho"]);
                // With no programming key the normal time is counted as non-productive and
                // production time stays 0. Example: Tempo_Normal 120, Tempo_Setup 15 gives
                // production 0 and non-productive 120; with a key set, production 120 and
                // non-productive 0, setup 15 in both.
                if (myPrmd_Prom_Fkey.IsNullOrWhiteSpace())
                    Tempo_Nao_Produtivo = Convert.ToInt32(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Tempo_Normal"]);
                else
                    Tempo_Normal = Convert.ToInt32(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Tempo_Normal"]);
            }

            objStored_Procedure = new Stored_Procedure("sp_clsApontamento_Apurar_Tempo_Baseado_no_Detalhe_Apontado_Atualizar");

            objStored_Procedure.Adicionar_Parametro("@prmd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            objStored_Procedure.Adicionar_Parametro("@prmd_tempo_setup", SqlDbType.Decimal, Tempo_Setup, false);
            objStored_Procedure.Adicionar_Parametro("@prmd_tempo_producao", SqlDbType.Decimal, Tempo_Normal, false);
            objStored_Procedure.Adicionar_Parametro("@prmd_tempo_retrabalho", SqlDbType.Decimal, Tempo_Retrabalho, false);
            objStored_Procedure.Adicionar_Parametro("@prmd_tempo_nao_produtivo", SqlDbType.Decimal, Tempo_Nao_Produtivo, false);

            myConexao.Executar_Stored_Procedure(objStored_Procedure);


        }
        #endregion
    }
}
