/*
 * Maps one stored record, keyed by the chNFe access key, onto an object, and changes that record
 * only through stored procedures run on the connection held by the base class. Carregar fetches
 * the row and _Carregar_Campos copies its columns into properties and raw key fields. Related
 * objects such as sessions, Filial and Nota_Fiscal_Terceiros are built and loaded lazily from
 * those keys on first read, then cached until the next load. Each Atualizar, Liberar and Resetar
 * method sends its stored procedure first and changes local state only after that call returns.
 * The Importar methods copy settings from a purchase order, and the centre-of-cost and payment
 * steps each run inside their own transaction.
 */
using System;
using System.Data;

using EVRANO;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    //-----------------------------------------------------------------------------
    public class clsPre_DFe_NFe : ClasseBase
    {
        #region Propriedades
        //-----------------------------------------------------------------------------
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Required by Inserir and the value Existe_Chave searches for; it is sent only on insert,
        /// and no method here updates it on an existing record.
        /// </summary>
        public string chNFe { get; set; } = string.Empty;
        /// <summary>
        /// Set only by _Carregar_Campos, so after Inserir it stays DateTime.MinValue until Carregar
        /// is called.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Raw key copied from pdnfe_sessa_id; a DBNull column becomes an empty string through
        /// ToString, which the getter below reads as "no session".
        /// </summary>
        private string myPdnfe_sessa_id = string.Empty;
        /// <summary>
        /// Resolves the creating session lazily: on the first read with a non-empty key it builds a
        /// clsSessao, sets its ID and calls Carregar, then caches it so later reads do not query
        /// again.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Compared with string.Empty rather than IsNullOrWhiteSpace, as the Filial-style
                // getters do, so only an exactly empty key skips the load.
                if (mySessao_Criacao == null && myPdnfe_sessa_id != string.Empty)
                {
                    // When this object's connection is already open, the session reuses that same
                    // connection object and leaves it open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myPdnfe_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        // Otherwise the session is built from the connection string instead, and
                        // its own Conexao is closed after Carregar returns.
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myPdnfe_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                // Null when the key is empty; once resolved, the same instance is returned until
                // _Carregar_Campos resets the cache.
                return (mySessao_Criacao);
            }
        }
        /// <summary>
        /// Cache behind Sessao_Criacao; _Carregar_Campos sets it back to null whenever it reloads
        /// the key, forcing a fresh lookup.
        /// </summary>
        private clsSessao mySessao_Criacao = null;
        /// <summary>
        /// Read from pdnfe_contador on load; no method in this class changes it.
        /// </summary>
        public int Contador { get; private set; } = 0;
        //-------------------------------------------
        public DateTime Data_Validacao_Fiscal { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Key of the session recorded for the fiscal step, loaded from pdnfe_fiscal_sessa_id;
        /// Liberar_Documento_Fiscal writes it in the database but does not refresh this field.
        /// </summary>
        private string myPdnfe_fiscal_sessa_id = string.Empty;
        /// <summary>
        /// Same lazy load-and-cache pattern as Sessao_Criacao, driven by myPdnfe_fiscal_sessa_id.
        /// </summary>
        public clsSessao Sessao_Validacao_Fiscal
        {
            get
            {
                if (mySessao_Validacao_Fiscal == null && myPdnfe_fiscal_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Validacao_Fiscal = new clsSessao(myUsuario, myConexao);
                        mySessao_Validacao_Fiscal.ID = myPdnfe_fiscal_sessa_id;
                        mySessao_Validacao_Fiscal.Carregar();
                    }
                    else
                    {
                        mySessao_Validacao_Fiscal = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Validacao_Fiscal.ID = myPdnfe_fiscal_sessa_id;
                        mySessao_Validacao_Fiscal.Carregar();
                        mySessao_Validacao_Fiscal.Conexao.Fechar();
                    }
                }
                return (mySessao_Validacao_Fiscal);
            }
        }
        /// <summary>
        /// Cleared by _Carregar_Campos together with its key.
        /// </summary>
        private clsSessao mySessao_Validacao_Fiscal = null;
        //-------------------------------------------
        public DateTime Data_Validacao_Portaria { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Loaded from pdnfe_portaria_sessa_id; Liberar_Entrada_Documento_Portaria updates the
        /// column but not this field.
        /// </summary>
        private string myPdnfe_portaria_sessa_id = string.Empty;
        /// <summary>
        /// Same lazy pattern as Sessao_Criacao, driven by myPdnfe_portaria_sessa_id.
        /// </summary>
        public clsSessao Sessao_Validacao_Portaria
        {
            get
            {
                if (mySessao_Validacao_Portaria == null && myPdnfe_portaria_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Validacao_Portaria = new clsSessao(myUsuario, myConexao);
                        mySessao_Validacao_Portaria.ID = myPdnfe_portaria_sessa_id;
                        mySessao_Validacao_Portaria.Carregar();
                    }
                    else
                    {
                        mySessao_Validacao_Portaria = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Validacao_Portaria.ID = myPdnfe_portaria_sessa_id;
                        mySessao_Validacao_Portaria.Carregar();
                        mySessao_Validacao_Portaria.Conexao.Fechar();
                    }
                }
                return (mySessao_Validacao_Portaria);
            }
        }
        private clsSessao mySessao_Validacao_Portaria = null;
        //-------------------------------------------
        public DateTime Data_Validacao_Recebimento { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Loaded from pdnfe_recebimento_sessa_id; Liberar_Documento_Recebimento updates the column
        /// but not this field.
        /// </summary>
        private string myPdnfe_recebimento_sessa_id = string.Empty;
        /// <summary>
        /// Same lazy pattern as Sessao_Criacao, driven by myPdnfe_recebimento_sessa_id.
        /// </summary>
        public clsSessao Sessao_Validacao_Recebimento
        {
            get
            {
                if (mySessao_Validacao_Recebimento == null && myPdnfe_recebimento_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Validacao_Recebimento = new clsSessao(myUsuario, myConexao);
                        mySessao_Validacao_Recebimento.ID = myPdnfe_recebimento_sessa_id;
                        mySessao_Validacao_Recebimento.Carregar();
                    }
                    else
                    {
                        mySessao_Validacao_Recebimento = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Validacao_Recebimento.ID = myPdnfe_recebimento_sessa_id;
                        mySessao_Validacao_Recebimento.Carregar();
                        mySessao_Validacao_Recebimento.Conexao.Fechar();
                    }
                }
                return (mySessao_Validacao_Recebimento);
            }
        }
        private clsSessao mySessao_Validacao_Recebimento = null;
        //-------------------------------------------
        private string myPdnfe_site = string.Empty;
        /// <summary>
        /// Lazy like the session getters, but the loaded object is built with mySessao instead of
        /// myUsuario, and a setter is provided.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                // Whitespace-only keys count as empty here, so a blank pdnfe_site yields null and
                // Inserir will reject the record.
                if (myFilial == null && !myPdnfe_site.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myPdnfe_site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myPdnfe_site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }
                return (myFilial);
            }
            // The setter only keeps myPdnfe_site in step with the object in memory; nothing is
            // written until Inserir sends Filial.ID.
            set
            {
                myFilial = value;
                // A null value clears the key as well, so the getter will not reload the old
                // record on the next read.
                if (value != null)
                    myPdnfe_site = myFilial.ID;
                else
                    myPdnfe_site = string.Empty;
            }
        }
        private clsFilial myFilial = null;
        //------------------------------------------
        private int myPdnfe_fiin_id = int.MinValue;
        /// <summary>
        /// Read-only; the link changes only through Associar_Nota_Fiscal_Terceiros, which writes
        /// the database and then sets both key and cache.
        /// </summary>
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get
            {
                if (myNota_Fiscal_Terceiros == null && myPdnfe_fiin_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                        myNota_Fiscal_Terceiros.ID = myPdnfe_fiin_id;
                        myNota_Fiscal_Terceiros.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros.ID = myPdnfe_fiin_id;
                        myNota_Fiscal_Terceiros.Carregar();
                        myNota_Fiscal_Terceiros.Conexao.Fechar();
                    }
                }
                return (myNota_Fiscal_Terceiros);
            }
        }
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;
        //------------------------------------------
        private string myPdnfe_cafl_fkey = string.Empty;
        /// <summary>
        /// Lazy like Filial; the setter changes only memory, while Atualizar_Conta_Fluxo_Caixa is
        /// the path that also writes the database.
        /// </summary>
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
                if (myConta_Fluxo_Caixa == null && !myPdnfe_cafl_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao);
                        myConta_Fluxo_Caixa.ID = myPdnfe_cafl_fkey;
                        myConta_Fluxo_Caixa.Carregar();
                    }
                    else
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao.String_Conexao);
                        myConta_Fluxo_Caixa.ID = myPdnfe_cafl_fkey;
                        myConta_Fluxo_Caixa.Carregar();
                        myConta_Fluxo_Caixa.Conexao.Fechar();
                    }
                }
                return (myConta_Fluxo_Caixa);
            }
            set
            {
                myConta_Fluxo_Caixa = value;
                if (value != null)
                    myPdnfe_cafl_fkey = myConta_Fluxo_Caixa.ID;
                else
                    myPdnfe_cafl_fkey = string.Empty;
            }
        }
        private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa = null;
        //-----------------------------------------------
        private string myPdnfe_pdtcl_id = string.Empty;
        /// <summary>
        /// Same lazy and in-memory setter pattern; Atualizar_Tipo_Coleta is the method that
        /// persists a change.
        /// </summary>
        public clsPre_DFe_NFe_Tipo_Coleta Tipo_Coleta
        {
            get
            {
                if (myTipo_Coleta == null && !myPdnfe_pdtcl_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Coleta = new clsPre_DFe_NFe_Tipo_Coleta(mySessao, myConexao);
                        myTipo_Coleta.ID = myPdnfe_pdtcl_id;
                        myTipo_Coleta.Carregar();
                    }
                    else
                    {
                        myTipo_Coleta = new clsPre_DFe_NFe_Tipo_Coleta(mySessao, myConexao.String_Conexao);
                        myTipo_Coleta.ID = myPdnfe_pdtcl_id;
                        myTipo_Coleta.Carregar();
                        myTipo_Coleta.Conexao.Fechar();
                    }
                }
                return (myTipo_Coleta);
            }
            set
            {
                myTipo_Coleta = value;
                if (value != null)
                    myPdnfe_pdtcl_id = myTipo_Coleta.ID;
                else
                    myPdnfe_pdtcl_id = string.Empty;
            }
        }
        private clsPre_DFe_NFe_Tipo_Coleta myTipo_Coleta = null;
        //------------------------------------------------
        private string myPdnfe_pdtag_id = string.Empty;
        /// <summary>
        /// Same lazy and in-memory setter pattern; Atualizar_TAG_Atencao is the method that
        /// persists a change.
        /// </summary>
        public clsPre_DFe_NFe_Marcacoes TAG_Atencao
        {
            get
            {
                if (myTAG_Atencao == null && !myPdnfe_pdtag_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTAG_Atencao = new clsPre_DFe_NFe_Marcacoes(mySessao, myConexao);
                        myTAG_Atencao.ID = myPdnfe_pdtag_id;
                        myTAG_Atencao.Carregar();
                    }
                    else
                    {
                        myTAG_Atencao = new clsPre_DFe_NFe_Marcacoes(mySessao, myConexao.String_Conexao);
                        myTAG_Atencao.ID = myPdnfe_pdtag_id;
                        myTAG_Atencao.Carregar();
                        myTAG_Atencao.Conexao.Fechar();
                    }
                }
                return (myTAG_Atencao);
            }
            set
            {
                myTAG_Atencao = value;
                if (value != null)
                    myPdnfe_pdtag_id = myTAG_Atencao.ID;
                else
                    myPdnfe_pdtag_id = string.Empty;
            }
        }
        private clsPre_DFe_NFe_Marcacoes myTAG_Atencao = null;
        //-----------------------------------------------
        public string Observacoes_Internas_Portaria { get; set; } = string.Empty;
        //-----------------------------------------------
        public string Observacoes_Internas_Recebimento { get; set; } = string.Empty;
        //-----------------------------------------------
        public bool Critico { get; set; } = false;
        //-----------------------------------------------
        public DateTime SPED_Data_Validacao { get; private set; } = DateTime.MinValue;
        //-----------------------------------------------
        private string myPdnfe_custom_sessa_id = string.Empty;
        /// <summary>
        /// Lazy like the other session getters, driven by myPdnfe_custom_sessa_id.
        /// </summary>
        public clsSessao Sessao_Customizacao
        {
            get
            {
                if (mySessao_Customizacao == null && myPdnfe_custom_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Customizacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Customizacao.ID = myPdnfe_custom_sessa_id;
                        mySessao_Customizacao.Carregar();
                    }
                    else
                    {
                        mySessao_Customizacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Customizacao.ID = myPdnfe_custom_sessa_id;
                        mySessao_Customizacao.Carregar();
                        mySessao_Customizacao.Conexao.Fechar();
                    }
                }
                return (mySessao_Customizacao);
            }
            // Assigns only the cached object; myPdnfe_custom_sessa_id is left unchanged and
            // nothing is written to the database.
            set => mySessao_Customizacao = value;
        }
        private clsSessao mySessao_Customizacao = null;
        /// <summary>
        /// No initializer, so before a load it holds default(DateTime), which equals
        /// DateTime.MinValue used for DBNull below.
        /// </summary>
        public DateTime Data_Customizacao { get; set; }
        #endregion
        //-----------------------------------------------------------------------------
        public clsPre_DFe_NFe(clsSessao objSessao) : base(objSessao)
        {

        }
        //-----------------------------------------------------------------------------
        public clsPre_DFe_NFe(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        //-----------------------------------------------------------------------------
        public clsPre_DFe_NFe(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        //-----------------------------------------------------------------------------
        #region Metodos
        public bool Carregar()
        {
            // A blank ID is rejected before any query, as a translated missing-field exception.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));
            }

            var objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Carregar_ID");
            // ID is kept as a string but sent as an Int parameter, so it must hold a number.
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            try
            {
                // Only the database call is wrapped, so failures are rethrown through
                // Traduzir_Erro; reading the result below is outside the try.
                myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
            // With no matching row the properties keep their previous values and the method
            // returns false instead of throwing.
            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objQry.Retorno_DataSet);
            }
            bool bRetorno = objQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed only after the row count has been captured in bRetorno.
            objQry.Retorno_DataSet.Dispose();
            return (bRetorno);
        }
        //-----------------------------------------------------------------------------
        void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the object as loaded; Inserir sets the same flag after a successful insert.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["pdnfe_id"].ToString();
            chNFe = dsQry.Tables[0].Rows[0]["pdnfe_chNFe"].ToString();
            myPdnfe_sessa_id = dsQry.Tables[0].Rows[0]["pdnfe_sessa_id"].ToString();
            // Each raw key is reloaded together with clearing its cached object, so a getter read
            // after reloading resolves the new key instead of returning an object for the old one.
            mySessao_Criacao = null;
            // Read without a DBNull check, so the creation date must be present;
            // Convert.ToDateTime would throw on DBNull.
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_data_criacao"]);
            // Nullable date columns map DBNull to DateTime.MinValue, so callers test for MinValue
            // to mean "not yet done".
            if (!dsQry.Tables[0].Rows[0]["pdnfe_fiscal_data"].Equals(DBNull.Value))
                Data_Validacao_Fiscal = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_fiscal_data"]);
            else
                Data_Validacao_Fiscal = DateTime.MinValue;
            if (!dsQry.Tables[0].Rows[0]["pdnfe_portaria_data"].Equals(DBNull.Value))
                Data_Validacao_Portaria = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_portaria_data"]);
            else
                Data_Validacao_Portaria = DateTime.MinValue;
            if (!dsQry.Tables[0].Rows[0]["pdnfe_recebimento_data"].Equals(DBNull.Value))
                Data_Validacao_Recebimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_recebimento_data"]);
            else
                Data_Validacao_Recebimento = DateTime.MinValue;
            myPdnfe_fiscal_sessa_id = dsQry.Tables[0].Rows[0]["pdnfe_fiscal_sessa_id"].ToString();
            mySessao_Validacao_Fiscal = null;
            myPdnfe_portaria_sessa_id = dsQry.Tables[0].Rows[0]["pdnfe_portaria_sessa_id"].ToString();
            mySessao_Validacao_Portaria = null;
            myPdnfe_recebimento_sessa_id = dsQry.Tables[0].Rows[0]["pdnfe_recebimento_sessa_id"].ToString();
            mySessao_Validacao_Recebimento = null;
            myPdnfe_site = dsQry.Tables[0].Rows[0]["pdnfe_site"].ToString();
            myFilial = null;
            // DBNull becomes int.MinValue rather than 0, matching the sentinel the
            // Nota_Fiscal_Terceiros getter checks.
            if (!dsQry.Tables[0].Rows[0]["pdnfe_fiin_id"].Equals(DBNull.Value))
                myPdnfe_fiin_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pdnfe_fiin_id"]);
            else
                myPdnfe_fiin_id = int.MinValue;
            myNota_Fiscal_Terceiros = null;
            myPdnfe_cafl_fkey = dsQry.Tables[0].Rows[0]["pdnfe_cafl_fkey"].ToString();
            myConta_Fluxo_Caixa = null;
            // String keys from nullable columns become empty strings through ToString, which their
            // getters treat as absent.
            myPdnfe_pdtcl_id = dsQry.Tables[0].Rows[0]["pdnfe_pdtcl_id"].ToString();
            myPdnfe_pdtag_id = dsQry.Tables[0].Rows[0]["pdnfe_pdtag_id"].ToString();
            myTipo_Coleta = null;
            myTAG_Atencao = null;
            Observacoes_Internas_Portaria = dsQry.Tables[0].Rows[0]["pdnfe_obs_portaria"].ToString();
            Observacoes_Internas_Recebimento = dsQry.Tables[0].Rows[0]["pdnfe_obs_recebimento"].ToString();
            // Converted without a DBNull check, so pdnfe_critico must hold a value.
            Critico = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pdnfe_critico"]);
            if (!dsQry.Tables[0].Rows[0]["pdnfe_sped_data_validacao"].Equals(DBNull.Value))
                SPED_Data_Validacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_sped_data_validacao"]);
            else
                SPED_Data_Validacao = DateTime.MinValue;
            mySessao_Customizacao = null;
            myPdnfe_custom_sessa_id = dsQry.Tables[0].Rows[0]["pdnfe_custom_sessa_id"].ToString();
            if (!dsQry.Tables[0].Rows[0]["pdnfe_custom_data"].Equals(DBNull.Value))
                Data_Customizacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_custom_data"]);
            else
                Data_Customizacao = DateTime.MinValue;
            // Also converted without a DBNull check; a null pdnfe_contador would make
            // Convert.ToInt32 throw.
            Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pdnfe_contador"]);
        }
        //-----------------------------------------------------------------------------
        void Salvar()
        {

        }
        //-----------------------------------------------------------------------------
        public void Inserir()
        {
            #region Validacoes
            // Both checks run before the stored procedure is built, so an invalid object never
            // reaches the database.
            if (string.IsNullOrWhiteSpace(chNFe))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(chNFe)));
            }
            // Reading Filial may itself query the database when only myPdnfe_site is set and the
            // object is not cached yet.
            if (Filial == null)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(Filial)));
            }
            #endregion

            var objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Inserir");
            // The procedure returns the new record's key through this parameter, which becomes ID
            // after execution.
            objQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objQry.Adicionar_Parametro("@pdnfe_chNFe", SqlDbType.VarChar, chNFe);
            objQry.Adicionar_Parametro("@pdnfe_site", SqlDbType.Char, Filial.ID);
            // The current session is recorded as the creator; creation date and counter are not
            // read back, so call Carregar to see them.
            objQry.Adicionar_Parametro("@pdnfe_sessa_id", SqlDbType.Int, mySessao.ID);
            try
            {
                myConexao.Executar_Stored_Procedure(objQry);
                // ID and the loaded flag are set only when execution succeeds; on failure they
                // keep their old values and the error is translated.
                ID = objQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }
        //-----------------------------------------------------------------------------
        public static bool Existe_Chave(ConexaoSqlClient objConexao, string sChave)
        {
            // Static so a key can be checked before any instance exists, using the caller's
            // connection.
            var objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Existe_Chave");
            objQry.Adicionar_Parametro("@pdnfe_chNFe", SqlDbType.VarChar, sChave);
            // Unlike Carregar, errors here are not passed through Traduzir_Erro.
            objConexao.Carregar_Stored_Procedure(objQry);
            DataTable objTable = objQry.Retorno_DataSet.Tables[0];
            // True only when a row comes back and its first column is above zero; for example a
            // first column of 0, or no row at all, gives false.
            return (objTable.Rows.Count > 0 && Convert.ToInt32(objTable.Rows[0][0]) > 0);
        }
        //-----------------------------------------------------------------------------
        public void Associar_Nota_Fiscal_Terceiros(clsNota_Fiscal_Terceiros objNota_Fiscal_Terceiros)
        {
            // The link is written to the database first; if that throws, the local key and cache
            // stay as they were.
            var objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Associar_Nota_Fiscal_Terceiros");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@pdnfe_fiin_id", SqlDbType.Int, objNota_Fiscal_Terceiros.ID);
            myConexao.Executar_Stored_Procedure(objQry);
            // A not-yet-loaded invoice is pointed at this object's connection and loaded, so the
            // cached instance carries its full data.
            if (!objNota_Fiscal_Terceiros.Carregado)
            {
                objNota_Fiscal_Terceiros.Conexao = myConexao;
                objNota_Fiscal_Terceiros.Carregar();
            }
            // Key and cache are set together, so the getter returns this instance without another
            // query.
            myPdnfe_fiin_id = objNota_Fiscal_Terceiros.ID;
            myNota_Fiscal_Terceiros = objNota_Fiscal_Terceiros;
        }
        //-----------------------------------------------------------------------------
        public void Liberar_Documento_Fiscal()
        {
            // Records the current session as the one performing the fiscal step; the local date
            // and session fields stay stale until Carregar runs again.
            var objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Liberar_Documento_Fiscal");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@pdnfe_fiscal_sessa_id", SqlDbType.Int, mySessao.ID);
            myConexao.Executar_Stored_Procedure(objQry);
        }
        //-----------------------------------------------------------------------------
        public void Liberar_Entrada_Documento_Portaria()
        {
            // Same as the fiscal step, recording the current session in the entry column.
            var objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Liberar_Documento_Portaria");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@pdnfe_portaria_sessa_id", SqlDbType.Int, mySessao.ID);
            myConexao.Executar_Stored_Procedure(objQry);
        }
        //-----------------------------------------------------------------------------
        public void Liberar_Saida_Documento_Portaria()
        {
            // Records the current session in the exit column, using its own stored procedure.
            var objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Liberar_Saida_Documento_Portaria");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@pdnfe_portaria_saida_sessa_id", SqlDbType.Int, mySessao.ID);
            myConexao.Executar_Stored_Procedure(objQry);
        }
        //-----------------------------------------------------------------------------
        public void Liberar_Documento_Recebimento()
        {
            // Same as the fiscal step, recording the current session in the receiving column.
            var objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Liberar_Documento_Recebimento");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@pdnfe_recebimento_sessa_id", SqlDbType.Int, mySessao.ID);
            myConexao.Executar_Stored_Procedure(objQry);
        }
        //-----------------------------------------------------------------------------
        public void Atualizar_Conta_Fluxo_Caixa(clsConta_Fluxo_Caixa objConta_Fluxo_Caixa)
        {
            var objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Conta_Fluxo_Caixa");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            // A null account is sent as DBNull, which clears the link in the database.
            if (objConta_Fluxo_Caixa != null)
                objQry.Adicionar_Parametro("@pdnfe_cafl_fkey", SqlDbType.Char, objConta_Fluxo_Caixa.ID);
            else
                objQry.Adicionar_Parametro("@pdnfe_cafl_fkey", SqlDbType.Char, DBNull.Value);
            myConexao.Executar_Stored_Procedure(objQry);
            // After the write succeeds, a given account is loaded on this connection if needed and
            // cached; a null clears both key and cache.
            if (objConta_Fluxo_Caixa != null)
            {
                if (!objConta_Fluxo_Caixa.Carregado)
                {
                    objConta_Fluxo_Caixa.Conexao = myConexao;
                    objConta_Fluxo_Caixa.Carregar();
                }
                myPdnfe_cafl_fkey = objConta_Fluxo_Caixa.ID;
                myConta_Fluxo_Caixa = objConta_Fluxo_Caixa;
            }
            else
            {
                myPdnfe_cafl_fkey = string.Empty;
                myConta_Fluxo_Caixa = null;
            }
        }
        //-----------------------------------------------------------------------------
        public void Atualizar_Tipo_Coleta(clsPre_DFe_NFe_Tipo_Coleta objTipo_Coleta)
        {
            // Same write-then-cache flow as Atualizar_Conta_Fluxo_Caixa, but the key is sent as
            // Int.
            var objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Tipo_Coleta");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            if (objTipo_Coleta != null)
                objQry.Adicionar_Parametro("@pdnfe_pdtcl_id", SqlDbType.Int, objTipo_Coleta.ID);
            else
                objQry.Adicionar_Parametro("@pdnfe_pdtcl_id", SqlDbType.Int, DBNull.Value);
            myConexao.Executar_Stored_Procedure(objQry);
            if (objTipo_Coleta != null)
            {
                if (!objTipo_Coleta.Carregado)
                {
                    objTipo_Coleta.Conexao = myConexao;
                    objTipo_Coleta.Carregar();
                }
                myPdnfe_pdtcl_id = objTipo_Coleta.ID;
                myTipo_Coleta = objTipo_Coleta;
            }
            else
            {
                myPdnfe_pdtcl_id = string.Empty;
                myTipo_Coleta = null;
            }
        }
        //-----------------------------------------------------------------------------
        public void Atualizar_TAG_Atencao(clsPre_DFe_NFe_Marcacoes objMarcacao)
        {
            // Same write-then-cache flow, with DBNull clearing the tag when objMarcacao is null.
            var objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_TAG_Atencao");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            if (objMarcacao != null)
                objQry.Adicionar_Parametro("@pdnfe_pdtag_id", SqlDbType.Int, objMarcacao.ID);
            else
                objQry.Adicionar_Parametro("@pdnfe_pdtag_id", SqlDbType.Int, DBNull.Value);
            myConexao.Executar_Stored_Procedure(objQry);
            if (objMarcacao != null)
            {
                if (!objMarcacao.Carregado)
                {
                    objMarcacao.Conexao = myConexao;
                    objMarcacao.Carregar();
                }
                myPdnfe_pdtag_id = objMarcacao.ID;
                myTAG_Atencao = objMarcacao;
            }
            else
            {
                myPdnfe_pdtag_id = string.Empty;
                myTAG_Atencao = null;
            }
        }
        //-----------------------------------------------------------------------------
        public void Atualizar_Observacoes_Portaria(string sObservacoes)
        {
            var objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Observacoes_Portaria");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@pdnfe_obs_portaria", SqlDbType.VarChar, sObservacoes);
            myConexao.Executar_Stored_Procedure(objQry);
            // The local property changes only after the stored procedure returns without error.
            Observacoes_Internas_Portaria = sObservacoes;
        }
        //-----------------------------------------------------------------------------
        public void Atualizar_Observacoes_Recebimento(string sObservacoes)
        {
            var objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Observacoes_Recebimento");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@pdnfe_obs_recebimento", SqlDbType.VarChar, sObservacoes);
            myConexao.Executar_Stored_Procedure(objQry);
            // Updated only after the database call succeeds, keeping memory in step with the row.
            Observacoes_Internas_Recebimento = sObservacoes;
        }
        //-----------------------------------------------------------------------------
        public void Atualizar_Criticidade(bool bCritico)
        {
            var objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Criticidade");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@pdnfe_critico", SqlDbType.Bit, bCritico);
            myConexao.Executar_Stored_Procedure(objQry);
            // Set after the write, so a failed call leaves Critico at its previous value.
            Critico = bCritico;
        }
        //-----------------------------------------------------------------------------
        public void Atualizar_Condicao_Pagamento(clsCondicao_Pagamento objCondicao_Pagamento, DateTime dData_Base, double dValor)
        {
            // Replaces all recorded installments: existing ones are removed and one row is
            // inserted for each installment the payment condition produces.
            try
            {
                myConexao.Transacao_Begin();
                // The reset runs inside the transaction, so the deletion is rolled back as well if
                // any insert fails.
                Resetar_Cobrancas_Efetivas();
                // The split of dValor into installments from dData_Base comes from Pegar_Parcelas;
                // for example three installments returned produce three inserted rows.
                var arParcelas = objCondicao_Pagamento.Pegar_Parcelas(dData_Base, dValor);
                foreach (clsCondicao_Pagamento_Parcela itmParcela in arParcelas)
                {
                    // Each installment row is created on the same connection so it joins the open
                    // transaction.
                    var objCobranca = new clsPre_DFe_NFe_Cobr_Dup_Efetivo(mySessao, myConexao);
                    objCobranca.Pre_DFe_NFe = this;
                    objCobranca.Vencimento = itmParcela.Vencimento;
                    objCobranca.Valor = itmParcela.Valor;
                    objCobranca.Inserir();
                }
                myConexao.Transacao_Commit();
            }
            catch
            {
                // Any exception rolls back and is rethrown with throw; so the original stack trace
                // is kept.
                myConexao.Transacao_Rollback();
                throw;
            }
        }
        //-----------------------------------------------------------------------------
        public void Atualizar_Caminho_XML(string sArquivo)
        {
            // Stores the XML file path; no property in this class holds it, so nothing local
            // changes.
            var objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Caminho_XML");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@pdnfe_caminho_xml", SqlDbType.VarChar, sArquivo);
            myConexao.Executar_Stored_Procedure(objQry);
        }
        //-----------------------------------------------------------------------------
        public void Resetar_Centros_Custo()
        {
            // Guarded like Carregar, since the procedure deletes by this record's ID.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));
            }

            // Removes this record's centre-of-cost rows; callers such as the centre-of-cost import
            // run it inside a transaction.
            var objQry = new Stored_Procedure("sp_Pre_DFe_NFe_Resetar_Centros_Custo");
            objQry.Adicionar_Parametro("@pdacc_pdnfe_id", SqlDbType.Int, ID);
            myConexao.Executar_Stored_Procedure(objQry);
        }
        //-----------------------------------------------------------------------------
        public void Resetar_Cobrancas_Efetivas()
        {
            // Removes this record's installment rows; Atualizar_Condicao_Pagamento depends on this
            // before inserting new ones.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));
            }

            var objQry = new Stored_Procedure("sp_Pre_DFe_NFe_Resetar_Cobranca_Efetiva");
            objQry.Adicionar_Parametro("@pdnfe_dupef_pdnfe_id", SqlDbType.Int, ID);
            myConexao.Executar_Stored_Procedure(objQry);
        }
        //-----------------------------------------------------------------------------
        public void Resetar_Validacao_Datas()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));
            }

            // Clears the stored validation data for this record; the local date properties keep
            // their values until Carregar is called again.
            var objQry = new Stored_Procedure("sp_Pre_DFe_NFe_Resetar_Validacao_Datas");
            objQry.Adicionar_Parametro("@pdnfe_pdnfe_id", SqlDbType.Int, ID);
            myConexao.Executar_Stored_Procedure(objQry);
        }
        //-----------------------------------------------------------------------------
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));
            }

            var objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Excluir");
            // The parameter is named @ID here, unlike the @pdnfe_id used elsewhere.
            objQry.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
            try
            {
                myConexao.Executar_Stored_Procedure(objQry);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }
        //-----------------------------------------------------------------------------
        public void Importar_Parametros_de_Pedido_de_Compra_Fluxo_Caixa(clsPedido_Compra objPedido_Compra)
        {
            // The order is loaded on this connection only if it is not loaded yet, so its
            // Conta_Fluxo_Caixa can be read.
            if (!objPedido_Compra.Carregado)
            {
                objPedido_Compra.Conexao = myConexao;
                objPedido_Compra.Carregar();
            }
            // A null account on the order clears this record's account too, through the DBNull
            // branch.
            Atualizar_Conta_Fluxo_Caixa(objPedido_Compra.Conta_Fluxo_Caixa);
        }
        //-----------------------------------------------------------------------------
        public void Importar_Parametros_de_Pedido_de_Compra_Centros_Custo(clsPedido_Compra objPedido_Compra)
        {
            if (!objPedido_Compra.Carregado)
            {
                objPedido_Compra.Conexao = myConexao;
                objPedido_Compra.Carregar();
            }
            // The reset and all inserts share one transaction, so a failure leaves the previous
            // centres of cost in place.
            try
            {
                myConexao.Transacao_Begin();
                Resetar_Centros_Custo();
                // Each apportionment line of the order becomes one row here, carrying its centre
                // and its percentage.
                foreach (clsCentro_Custo_Receita_Rateio objRateio in objPedido_Compra.Centros_Custo_Rateio)
                {
                    var objDestino = new clsPre_DFe_NFe_Centro_Custo(mySessao, myConexao);
                    objDestino.Pre_DFe_NFe = this;
                    objDestino.Centro_Custo = objRateio.Centro_Custo_Receita;
                    objDestino.Percentual = objRateio.Percentual_Rateio;
                    objDestino.Inserir();
                }
                myConexao.Transacao_Commit();
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
        }
        //-----------------------------------------------------------------------------
        public void Importar_Parametros_de_Pedido_de_Compra_Tipo_Coleta(clsPedido_Compra objPedido_Compra)
        {
            // Only makes sure the order is loaded; no record field is changed here.
            if (!objPedido_Compra.Carregado)
            {
                objPedido_Compra.Conexao = myConexao;
                objPedido_Compra.Carregar();
            }
        }
        //-----------------------------------------------------------------------------
        public void Importar_Parametros_de_Pedido_de_Compra_Condicao_Pagamento(clsPedido_Compra objPedido_Compra)
        {
            if (!objPedido_Compra.Carregado)
            {
                objPedido_Compra.Conexao = myConexao;
                objPedido_Compra.Carregar();
            }
            // Falls back to 0.0 when the total query returns no row.
            double dTotalCobranca = 0.0D;
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Importar_Parametros_de_Pedido_de_Compra_Condicao_Pagamento_Pegar_Total_Cobranca");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            myConexao.Carregar_Stored_Procedure(objQry);
            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dTotalCobranca = Convert.ToDouble(objQry.Retorno_DataSet.Tables[0].Rows[0]["Total"]);
            }
            // Falls back to the current local time when no issue date is found.
            DateTime dEmissao = DateTime.Now;
            objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Importar_Parametros_de_Pedido_de_Compra_Condicao_Pagamento_Pegar_Emissao");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            myConexao.Carregar_Stored_Procedure(objQry);
            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dEmissao = Convert.ToDateTime(objQry.Retorno_DataSet.Tables[0].Rows[0]["pdnfe_ide_dhEmi"]);
            }
            // With neither query returning a row, the installments are built from DateTime.Now and
            // a value of 0.0.
            Atualizar_Condicao_Pagamento(objPedido_Compra.Condicao_Pagamento, dEmissao, dTotalCobranca);
        }
        //-----------------------------------------------------------------------------

        public void Importar_Parametros_de_Pedido_de_Compra(clsPedido_Compra objPedido_Compra)
        {
            // Loads the order once up front on this connection, then runs the four imports in
            // order.
            if (!objPedido_Compra.Carregado)
            {
                objPedido_Compra.Conexao = myConexao;
                objPedido_Compra.Carregar();
            }
            Importar_Parametros_de_Pedido_de_Compra_Fluxo_Caixa(objPedido_Compra);
            // The imports do not share one transaction: the account update is not transactional
            // and each later step commits on its own, so a failure in a later step keeps the
            // changes made by earlier ones.
            Importar_Parametros_de_Pedido_de_Compra_Centros_Custo(objPedido_Compra);
            Importar_Parametros_de_Pedido_de_Compra_Tipo_Coleta(objPedido_Compra);
            Importar_Parametros_de_Pedido_de_Compra_Condicao_Pagamento(objPedido_Compra);
        }
        #endregion
    }
}
