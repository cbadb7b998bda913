/*
 * Models an accounting entry header and its detail lines, each mapped to stored procedures through
 * the connection (myConexao) and session (mySessao) inherited from ClasseBase.
 * clsLancamento_Contabil inserts when ID is blank and reads back the generated key, or updates by
 * ID, and Carregar fills it from one returned row. clsLancamento_Contabil_Detalhe keeps raw
 * foreign keys to an entry, an account and optional invoice items, and turns each key into a
 * loaded object the first time it is read. A detail copies its entry's ID when the entry is
 * assigned, so the entry has to be saved before it is attached to a detail that will be inserted.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    #region Classes

    public class clsLancamento_Contabil : ClasseBase
    {
        #region Enumerados

        /// <summary>
        /// Salvar in the detail class sends these values as their integers: Indefinido -1, Debito
        /// 0, Credito 1.
        /// </summary>
        public enum eDebito_Credito : int
        {
            Indefinido = -1,
            Debito = 0,
            Credito = 1
        }

        #endregion Enumerados

        #region Propriedades

        /// <summary>
        /// Resolves the creating session from myLacon_criacao_sessa_id the first time it is read,
        /// and returns null while the key is empty. When the shared connection is already open, the
        /// session loads on it. Otherwise the session is built from the connection string and its
        /// connection is closed after loading. The object stays cached until _Carregar_Campos
        /// resets it to null.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && myLacon_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myLacon_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myLacon_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
            // Keeps the raw key in step with the object, and null clears the key so the getter
            // returns null instead of reloading. This key is not what Salvar writes, because
            // Salvar always sends the current mySessao.ID.
            set
            {
                mySessao_Criacao = value;

                if (value != null)
                {
                    myLacon_criacao_sessa_id = mySessao_Criacao.ID;
                }
                else
                {
                    myLacon_criacao_sessa_id = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lazy resolution and caching as Sessao_Criacao, keyed by myLacon_alteracao_sessa_id.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null && myLacon_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myLacon_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myLacon_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }

                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;

                if (value != null)
                {
                    myLacon_alteracao_sessa_id = mySessao_Alteracao.ID;
                }
                else
                {
                    myLacon_alteracao_sessa_id = string.Empty;
                }
            }
        }

        /// <summary>
        /// Empty until the entry is saved or loaded, and Salvar treats a blank or whitespace ID as
        /// a new entry to insert.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        #endregion Propriedades

        #region Campos

        /// <summary>
        /// Raw session keys as read from the row; they remain when the cached session objects are
        /// reset to null, which is what lets the getters reload them.
        /// </summary>
        private string myLacon_criacao_sessa_id = string.Empty;
        private string myLacon_alteracao_sessa_id = string.Empty;

        private clsSessao mySessao_Criacao;
        private clsSessao mySessao_Alteracao;

        /// <summary>
        /// Set only by _Carregar_Campos; Salvar does not refresh them, so after a save they keep
        /// their previous values until Carregar runs again.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;

        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

        public DateTime Data { get; set; } = DateTime.MinValue;

        public string Complemento { get; set; } = string.Empty;

        #endregion Campos

        #region Constructors

        public clsLancamento_Contabil(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsLancamento_Contabil(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsLancamento_Contabil(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion Constructors

        #region Metodos

        public void Salvar()
        {
            Stored_Procedure objStored_Procedure;

            if (string.IsNullOrWhiteSpace(ID))
            {
                objStored_Procedure = new Stored_Procedure("sp_clsLancamento_Contabil_Salvar_Inserir");
                objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objStored_Procedure.Adicionar_Parametro("@lacon_criacao_sessa_id", SqlDbType.Int, mySessao.ID);
            }
            else
            {
                objStored_Procedure = new Stored_Procedure("sp_clsLancamento_Contabil_Salvar_Atualizar");
                objStored_Procedure.Adicionar_Parametro("@lacon_id", SqlDbType.Int, ID);
                objStored_Procedure.Adicionar_Parametro("@lacon_alteracao_sessa_id", SqlDbType.Int, mySessao.ID);
            }

            objStored_Procedure.Adicionar_Parametro("@lacon_data", SqlDbType.Date, Data);
            // From this class @lacon_hictb_id is always sent as NULL.
            objStored_Procedure.Adicionar_Parametro("@lacon_hictb_id", SqlDbType.Int, DBNull.Value);
            objStored_Procedure.Adicionar_Parametro("@lacon_complemento", SqlDbType.VarChar, Complemento);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            // ID is still blank here only on the insert path, so the return value is read only
            // then. For example, a returned key of 57 leaves ID as "57", and the next Salvar
            // updates row 57.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Throws a translated CampoNaoPreenchido_Exception for a blank ID. If the procedure
        /// returns at least one row, it returns true and overwrites the fields. If it returns none,
        /// it returns false and leaves every field as it was. The DataSet is disposed in both
        /// cases.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsLancamento_Contabil_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet_Com_Dados);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool retorno = (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return retorno;
        }

        /// <summary>
        /// Reads only the first row of the first table. Convert.ToDateTime does not accept DBNull,
        /// so the three date columns must hold values.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["lacon_id"].ToString();
            myLacon_criacao_sessa_id = dsQry.Tables[0].Rows[0]["lacon_criacao_sessa_id"].ToString();
            mySessao_Criacao = null; //Força Carregar ao ser requerido.
            myLacon_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["lacon_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null; //Força Carregar ao ser requerido.
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["lacon_criacao_data"]);
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["lacon_alteracao_data"]);
            Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["lacon_data"]);
            Complemento = dsQry.Tables[0].Rows[0]["lacon_complemento"].ToString();
        }

        #endregion Metodos
    }

    /// <summary>
    /// Each detail is one Valor posted to an account with a Debito_Credito side, tied to an entry
    /// and optionally to a clsNota_Fiscal_Terceiros_Item or a clsNota_Fiscal_Propria_Item.
    /// </summary>
    public class clsLancamento_Contabil_Detalhe : ClasseBase
    {
        #region Enumerados

        public enum eDebito_Credito : int
        {
            Indefinido = -1,
            Debito = 0,
            Credito = 1
        }

        #endregion Enumerados

        #region Propriedades

        /// <summary>
        /// Loads the parent entry from myLacod_lacon_id the first time it is read, reusing an open
        /// connection or else using a temporary one that is closed afterwards. Carregar's result is
        /// not checked, so a key with no matching row yields an object that holds only that ID.
        /// </summary>
        public clsLancamento_Contabil Lancamento_Contabil
        {
            get
            {
                if (myLancamento_Contabil == null && myLacod_lacon_id.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myLancamento_Contabil = new clsLancamento_Contabil(mySessao, myConexao);
                        myLancamento_Contabil.ID = myLacod_lacon_id;
                        myLancamento_Contabil.Carregar();
                    }
                    else
                    {
                        myLancamento_Contabil = new clsLancamento_Contabil(mySessao, myConexao.String_Conexao);
                        myLancamento_Contabil.ID = myLacod_lacon_id;
                        myLancamento_Contabil.Carregar();
                        myLancamento_Contabil.Conexao.Fechar();
                    }
                }

                return myLancamento_Contabil;
            }
            // The key is copied at assignment time. An entry assigned before its own Salvar gives
            // an empty key, and a later insert of this detail sends @lacod_lacon_id blank.
            set
            {
                myLancamento_Contabil = value;

                if (value != null)
                {
                    myLacod_lacon_id = myLancamento_Contabil.ID;
                }
                else
                {
                    myLacod_lacon_id = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lazy load as Lancamento_Contabil, keyed by myLacod_plcta_id. Salvar reads
        /// Conta_Contabil.ID, so a detail needs either an account key or an assigned account before
        /// saving, because with neither this getter returns null.
        /// </summary>
        public clsConta_Contabil Conta_Contabil
        {
            get
            {
                if (myConta_Contabil == null && myLacod_plcta_id.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConta_Contabil = new clsConta_Contabil(mySessao, myConexao);
                        myConta_Contabil.ID = myLacod_plcta_id;
                        myConta_Contabil.Carregar();
                    }
                    else
                    {
                        myConta_Contabil = new clsConta_Contabil(mySessao, myConexao.String_Conexao);
                        myConta_Contabil.ID = myLacod_plcta_id;
                        myConta_Contabil.Carregar();
                        myConta_Contabil.Conexao.Fechar();
                    }
                }

                return myConta_Contabil;
            }

            set
            {
                myConta_Contabil = value;

                if (value != null)
                {
                    myLacod_plcta_id = myConta_Contabil.ID;
                }
                else
                {
                    myLacod_plcta_id = string.Empty;
                }
            }
        }

        /// <summary>
        /// Sent to the database as Money.
        /// </summary>
        public decimal Valor { get; set; }

        /// <summary>
        /// Loads only for a key above zero, with int.MinValue as the marker for no item. A key of 0
        /// is not loaded here, yet Salvar sends 0 rather than NULL because it tests only for
        /// int.MinValue.
        /// </summary>
        public clsNota_Fiscal_Terceiros_Item Nota_Fiscal_Terceiros_Item
        {
            get
            {
                if (myNota_Fiscal_Terceiros_Item == null && myLacod_fiit_id > 0)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao);
                        myNota_Fiscal_Terceiros_Item.ID = myLacod_fiit_id;
                        myNota_Fiscal_Terceiros_Item.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros_Item.ID = myLacod_fiit_id;
                        myNota_Fiscal_Terceiros_Item.Carregar();
                        myNota_Fiscal_Terceiros_Item.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Terceiros_Item;
            }
            set
            {
                myNota_Fiscal_Terceiros_Item = value;

                if (value != null)
                {
                    myLacod_fiit_id = myNota_Fiscal_Terceiros_Item.ID;
                }
                else
                {
                    // Clearing the item puts the marker back, and Salvar turns the marker into a
                    // NULL @lacod_fiit_id.
                    myLacod_fiit_id = int.MinValue;
                }
            }
        }

        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
        {
            get
            {
                if (myNota_Fiscal_Propria_Item == null && myLacod_fiot_id > 0)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao);
                        myNota_Fiscal_Propria_Item.ID = myLacod_fiot_id;
                        myNota_Fiscal_Propria_Item.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria_Item.ID = myLacod_fiot_id;
                        myNota_Fiscal_Propria_Item.Carregar();
                        myNota_Fiscal_Propria_Item.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Propria_Item;
            }
            set
            {
                myNota_Fiscal_Propria_Item = value;

                if (value != null)
                {
                    myLacod_fiot_id = myNota_Fiscal_Propria_Item.ID;
                }
                else
                {
                    myLacod_fiot_id = int.MinValue;
                }
            }
        }

        #endregion Propriedades

        #region Campos

        public string ID { get; set; } = string.Empty;

        #region Campo String

        /// <summary>
        /// Raw keys behind Lancamento_Contabil and Conta_Contabil; an empty string means none is
        /// linked.
        /// </summary>
        private string myLacod_lacon_id = string.Empty;
        private string myLacod_plcta_id = string.Empty;

        #endregion Campo String

        #region Campo Int

        /// <summary>
        /// Raw keys behind the two invoice item properties; int.MinValue means none is linked.
        /// </summary>
        private int myLacod_fiit_id = int.MinValue;
        private int myLacod_fiot_id = int.MinValue;

        #endregion Campo Int

        /// <summary>
        /// Typed with the header class's enum, and Indefinido (-1) until set.
        /// </summary>
        public clsLancamento_Contabil.eDebito_Credito Debito_Credito { get; set; } = clsLancamento_Contabil.eDebito_Credito.Indefinido;

        public string CFOP { get; set; } = string.Empty;

        public string Historico_Texto { get; set; } = string.Empty;

        public string Complemento { get; set; } = string.Empty;

        #region Objetos

        private clsLancamento_Contabil myLancamento_Contabil;
        private clsConta_Contabil myConta_Contabil;
        private clsNota_Fiscal_Terceiros_Item myNota_Fiscal_Terceiros_Item;
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item;

        #endregion Objetos

        #endregion Campos

        #region Constructors

        public clsLancamento_Contabil_Detalhe(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsLancamento_Contabil_Detalhe(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsLancamento_Contabil_Detalhe(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion Constructors

        #region Metodos

        public void Salvar()
        {
            Stored_Procedure objStored_Procedure;

            if (ID.IsNullOrWhiteSpace())
            {
                objStored_Procedure = new Stored_Procedure("sp_clsLancamento_Contabil_Detalhe_Salvar_Inserir");
                objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objStored_Procedure.Adicionar_Parametro("@lacod_lacon_id", SqlDbType.Int, myLacod_lacon_id);
            }
            else
            {
                objStored_Procedure = new Stored_Procedure("sp_clsLancamento_Contabil_Detalhe_Salvar_Atualizar");
                objStored_Procedure.Adicionar_Parametro("@lacod_id", SqlDbType.Int, ID);
            }

            // Convert.ToInt32 yields the enum's underlying value, so Credito is sent as 1 and an
            // unset side as -1.
            objStored_Procedure.Adicionar_Parametro("@lacod_deb_cred", SqlDbType.Int, Convert.ToInt32(Debito_Credito));
            // If only the key is known, reading Conta_Contabil here may load the account from the
            // database first.
            objStored_Procedure.Adicionar_Parametro("@lacod_plcta_id", SqlDbType.Int, Conta_Contabil.ID);
            objStored_Procedure.Adicionar_Parametro("@lacod_valor", SqlDbType.Money, Valor);
            objStored_Procedure.Adicionar_Parametro("@lacod_cfop", SqlDbType.VarChar, CFOP);
            objStored_Procedure.Adicionar_Parametro("@lacod_complemento", SqlDbType.VarChar, Complemento);
            objStored_Procedure.Adicionar_Parametro("@lacod_historico", SqlDbType.VarChar, Historico_Texto);

            // int.MinValue becomes NULL, and any other value, including 0, is sent as it is.
            if (myLacod_fiit_id != int.MinValue)
            {
                objStored_Procedure.Adicionar_Parametro("@lacod_fiit_id", SqlDbType.Int, myLacod_fiit_id);
            }
            else
            {
                objStored_Procedure.Adicionar_Parametro("@lacod_fiit_id", SqlDbType.Int, DBNull.Value);
            }

            if (myLacod_fiot_id != int.MinValue)
            {
                objStored_Procedure.Adicionar_Parametro("@lacod_fiot_id", SqlDbType.Int, myLacod_fiot_id);
            }
            else
            {
                objStored_Procedure.Adicionar_Parametro("@lacod_fiot_id", SqlDbType.Int, DBNull.Value);
            }

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            // ID is still blank only after an insert, so only then is the returned key stored and
            // the object marked as loaded.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        #endregion Metodos
    }

    #endregion Classes
}
