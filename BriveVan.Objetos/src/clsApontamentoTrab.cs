/*
 * Saves and loads dynamic questions and their answers, each keyed by a GUID held as a string,
 * through insert, update and load stored procedures. Salvar inserts when ID is blank and stores
 * the GUID the procedure returns; otherwise it updates. Loading keeps foreign keys as strings. The
 * related question, operation or appointment object is built and loaded only when its property is
 * first read, reusing this object's connection if it is open, or else opening one from its
 * connection string and closing it afterwards. Database errors are rethrown through
 * Erros.Traduzir_Erro.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.ComponentModel.Design;
using System.Data;

namespace BriveVan.Objetos
{
    #region Classes de Perguntas Dinâmicas
    /// <summary>
    /// Question definition: name, description, type, required flag, number mask and one default
    /// value per data type, linked by key to a clsOperacao_Fabril.
    /// </summary>
    public class clsApontamento_Pergunta : ClasseBase
    {
        #region Campos
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Tipo { get; set; } = string.Empty;
        public bool Obrigatoria { get; set; } = false;
        public string Mascara { get; set; } = string.Empty;
        public string Valor_Padrao_String { get; set; } = string.Empty;
        public DateTime Valor_Padrao_Date { get; set; } = DateTime.MinValue;
        public bool Valor_Padrao_Bool { get; set; } = false;
        public double Valor_Padrao_Double { get; set; } = 0;
        /// <summary>
        /// Foreign key read from cttr_oper_fkey. An empty string means no linked operation, and the
        /// getter then returns null.
        /// </summary>
        private string myOper_Fkey = string.Empty;
        private clsOperacao_Fabril myOperacao_Fabril = null;
        #endregion

        #region Properties
        public clsOperacao_Fabril Operacao_Fabril
        {
            get
            {
                // Loads only on the first read that has a key set; later reads return the cached
                // object without touching the database.
                if (myOperacao_Fabril == null && myOper_Fkey != string.Empty)
                {
                    // myConexao must exist here; an object built with only a session throws
                    // NullReferenceException on this check.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOperacao_Fabril = new clsOperacao_Fabril(mySessao, myConexao);
                        myOperacao_Fabril.Pkey = myOper_Fkey;
                        myOperacao_Fabril.Carregar();
                    }
                    else
                    {
                        // Built from the connection string, the child gets its own connection
                        // object, which is closed right after loading so it is not left open until
                        // finalization.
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
                // Assigning null throws NullReferenceException when Pkey is read, after the cached
                // object has already been replaced.
                myOper_Fkey = myOperacao_Fabril.Pkey;
            }
        }
        #endregion

        #region Construtores
        public clsApontamento_Pergunta(clsSessao objSessao) : base(objSessao) { }
        public clsApontamento_Pergunta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsApontamento_Pergunta(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Metodos

        public new void Salvar()
        {
            Stored_Procedure sp;

            // A blank ID selects the insert procedure with @chave as return value. Otherwise the
            // ID must parse as a GUID, or Guid.Parse throws FormatException before the database is
            // reached, and that exception is not translated.
            if (string.IsNullOrWhiteSpace(ID))
            {
                sp = new Stored_Procedure("sp_clsApontamento_Pergunta_Salvar_Inserir");
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                sp = new Stored_Procedure("sp_clsApontamento_Pergunta_Salvar_Atualizar");
                sp.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            }

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }

            // ID has not changed since the branch above, so this is true only after an insert: the
            // returned GUID becomes ID and Carregado is set. An update leaves Carregado as it was.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = sp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public new bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsApontamento_Pergunta_Carregar_ID");
            // An ID that is not a GUID throws FormatException here, outside the try, so the
            // exception is not translated.
            sp.Adicionar_Parametro("@ID", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }

            // Returns false for an unknown ID without changing the properties, and disposes the
            // DataSet before returning.
            bool ret = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return ret;
        }

        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["cttr_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["cttr_name"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["cttr_description"].ToString();
            Tipo = dsQry.Tables[0].Rows[0]["cttr_type"].ToString();
            // Convert.ToBoolean throws InvalidCastException if cttr_required is NULL.
            Obrigatoria = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cttr_required"]);
            Mascara = dsQry.Tables[0].Rows[0]["cttr_number_mask"].ToString();
            // NULL columns read as empty text, so each optional value is assigned only when
            // present, and otherwise the property keeps its current value. For example, a NULL
            // cttr_default_value_numeric leaves Valor_Padrao_Double at 0 on a new object.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cttr_default_value_string"].ToString()))
                Valor_Padrao_String = dsQry.Tables[0].Rows[0]["cttr_default_value_string"].ToString();
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cttr_default_value_datetime"].ToString()))
                Valor_Padrao_Date = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cttr_default_value_datetime"]);
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cttr_default_value_boolean"].ToString()))
                Valor_Padrao_Bool = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cttr_default_value_boolean"]);
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cttr_default_value_numeric"].ToString()))
                Valor_Padrao_Double = Convert.ToDouble(dsQry.Tables[0].Rows[0]["cttr_default_value_numeric"]);
            // When the column is NULL a previously held key is kept; a newly read key does not
            // clear an already cached Operacao_Fabril.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cttr_oper_fkey"].ToString()))
                myOper_Fkey = dsQry.Tables[0].Rows[0]["cttr_oper_fkey"].ToString();
        }

        #endregion
    }
    #endregion

    #region Classes de Respostas Dinâmicas
    /// <summary>
    /// Answer to a question: its value fields mirror the question's defaults, and it links to the
    /// question by the cttr key and to a clsApontamento by the prmd key.
    /// </summary>
    public class clsApontamento_Resposta : ClasseBase
    {
        #region Campos
        public string ID { get; set; } = string.Empty;
        public string Valor_Padrao_String { get; set; } = string.Empty;
        public DateTime Valor_Padrao_Date { get; set; } = DateTime.MinValue;
        public bool Valor_Padrao_Bool { get; set; } = false;
        public double Valor_Padrao_Double { get; set; } = 0;
        /// <summary>
        /// Both keys start empty, and the matching getter returns null until a load or a setter
        /// fills them.
        /// </summary>
        private string myCttr_Fkey = string.Empty;
        private clsApontamento_Pergunta myApontamento_Pergunta = null;
        private string myPrmd_Fkey = string.Empty;
        private clsApontamento myApontamento = null;
        #endregion

        #region Properties
        public clsApontamento_Pergunta Apontamento_Pergunta
        {
            get
            {
                if (myApontamento_Pergunta == null && myCttr_Fkey != string.Empty)
                {
                    // Same lazy load as clsApontamento_Pergunta.Operacao_Fabril, and it also needs
                    // a non-null myConexao.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myApontamento_Pergunta = new clsApontamento_Pergunta(mySessao, myConexao);
                        myApontamento_Pergunta.ID = myCttr_Fkey;
                        // The result of Carregar is ignored, so a key with no matching row still
                        // yields a question holding only that ID.
                        myApontamento_Pergunta.Carregar();
                    }
                    else
                    {
                        myApontamento_Pergunta = new clsApontamento_Pergunta(mySessao, myConexao.String_Conexao);
                        myApontamento_Pergunta.ID = myCttr_Fkey;
                        myApontamento_Pergunta.Carregar();
                        myApontamento_Pergunta.Conexao.Fechar();
                    }
                }
                return myApontamento_Pergunta;
            }
            set
            {
                myApontamento_Pergunta = value;
                // Assigning null throws NullReferenceException after the cached question has been
                // replaced.
                myCttr_Fkey = myApontamento_Pergunta.ID;
            }
        }
        public clsApontamento Apontamento
        {
            get
            {
                if (myApontamento == null && myPrmd_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myApontamento = new clsApontamento(mySessao, myConexao);
                        myApontamento.ID = myPrmd_Fkey;
                        // Same lazy pattern, keyed by the prmd foreign key.
                        myApontamento.Carregar();
                    }
                    else
                    {
                        myApontamento = new clsApontamento(mySessao, myConexao.String_Conexao);
                        myApontamento.ID = myPrmd_Fkey;
                        myApontamento.Carregar();
                        myApontamento.Conexao.Fechar();
                    }
                }
                return myApontamento;
            }
            set
            {
                myApontamento = value;
                myPrmd_Fkey = myApontamento.ID;
            }
        }
        #endregion

        #region Construtores
        public clsApontamento_Resposta(clsSessao objSessao) : base(objSessao) { }
        public clsApontamento_Resposta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsApontamento_Resposta(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        /// <summary>
        /// Follows the same insert-or-update rule as clsApontamento_Pergunta.Salvar, including the
        /// GUID parsing of a non-blank ID.
        /// </summary>
        public new void Salvar()
        {
            Stored_Procedure sp;

            if (string.IsNullOrWhiteSpace(ID))
            {
                sp = new Stored_Procedure("sp_clsApontamento_Resposta_Salvar_Inserir");
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                sp = new Stored_Procedure("sp_clsApontamento_Resposta_Salvar_Atualizar");
                sp.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            }

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }

            // True only after an insert: the returned key becomes ID and Carregado is set.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = sp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public new bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsApontamento_Resposta_Carregar_ID");
            // A blank ID has already thrown; an ID that is not a GUID throws an untranslated
            // FormatException here.
            sp.Adicionar_Parametro("@ID", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }

            // False when no row matched, and the properties are then left untouched.
            bool ret = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return ret;
        }

        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["catv_pkey"].ToString();
            // Value columns are copied only when non-blank, so a NULL column keeps the current
            // property value.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["catv_value_string"].ToString()))
                Valor_Padrao_String = dsQry.Tables[0].Rows[0]["catv_value_string"].ToString();
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["catv_value_datetime"].ToString()))
                Valor_Padrao_Date = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["catv_value_datetime"]);
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["catv_value_boolean"].ToString()))
                Valor_Padrao_Bool = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["catv_value_boolean"]);
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["catv_value_numeric"].ToString()))
                Valor_Padrao_Double = Convert.ToDouble(dsQry.Tables[0].Rows[0]["catv_value_numeric"]);
            // Assigned unconditionally: a NULL question key becomes an empty string, so
            // Apontamento_Pergunta then returns null.
            myCttr_Fkey = dsQry.Tables[0].Rows[0]["catv_cttr_fkey"].ToString();
            // Uses IsNullOrEmpty rather than IsNullOrWhiteSpace, so a whitespace-only key is kept
            // and the Apontamento getter would try to load it.
            if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["catv_prmd_fkey"].ToString()))
                myPrmd_Fkey = dsQry.Tables[0].Rows[0]["catv_prmd_fkey"].ToString();
        }
        #endregion
    }
    #endregion
}
