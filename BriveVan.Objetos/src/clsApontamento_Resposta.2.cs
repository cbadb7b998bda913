/*
 * Holds one answer within an apontamento: a value slot per data type plus the keys of the question
 * it answers and of the apontamento it belongs to. Both related objects are loaded from their key
 * strings the first time they are read, then cached. Salvar inserts or updates depending on
 * whether ID is blank. Carregar reads a row by ID, and _Carregar_Campos copies its columns into
 * the properties.
 */
using System;
using sql = CALTARIX.ConexaoSqlClient;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsApontamento_Resposta : ClasseBase
    {
        public clsApontamento_Resposta(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsApontamento_Resposta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsApontamento_Resposta(clsSessao objSessao, sql objConexao) : base(objSessao, objConexao)
        {
        }

        public string ID { get; set; } = string.Empty;
        public string Valor_Padrao_String { get; set; } = string.Empty;
        public DateTime Valor_Padrao_Date { get; set; } = DateTime.MinValue;
        public bool Valor_Padrao_Bool { get; set; } = false;

        /// <summary>
        /// Backing field hidden from the debugger. Valor_Padrao_decimal wraps it with no extra
        /// logic.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        decimal aw = 0;
        public decimal Valor_Padrao_decimal { get { return aw; } set { aw = value; } }

        /// <summary>
        /// Question key as text. It is set by the Apontamento_Pergunta setter or by
        /// _Carregar_Campos; empty means the getter returns null.
        /// </summary>
        string myCttr_Fkey = string.Empty;
        clsApontamento_Pergunta myApontamento_Pergunta = null;
        public clsApontamento_Pergunta Apontamento_Pergunta
        {
            // Loads the question by ID on first access, reusing an open connection. Otherwise the
            // question gets its own connection from the connection string, which is closed once
            // loaded.
            get
            {
                if ((myApontamento_Pergunta == null) && myCttr_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myApontamento_Pergunta = new clsApontamento_Pergunta(mySessao, myConexao);

                        myApontamento_Pergunta.ID = myCttr_Fkey;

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
            // Keeps the key in step with the assigned question. Null throws
            // NullReferenceException.
            set
            {
                myApontamento_Pergunta = value;
                myCttr_Fkey = this.myApontamento_Pergunta.ID;
            }
        }

        /// <summary>
        /// Parent apontamento key. It is filled by the setter, or by _Carregar_Campos when the
        /// column is non-empty.
        /// </summary>
        string myPrmd_Fkey = string.Empty;
        clsApontamento myApontamento = null;
        public clsApontamento Apontamento
        {
            get
            {
                if ((myApontamento == null) && myPrmd_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myApontamento = new clsApontamento(mySessao, myConexao);

                        myApontamento.ID = myPrmd_Fkey;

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

                myPrmd_Fkey = this.myApontamento.ID;
            }
        }

        public void Salvar()
        {
            CALTARIX.Stored_Procedure objStored;

            if (string.IsNullOrWhiteSpace(this.ID))
            {
                objStored = new CALTARIX.Stored_Procedure("sp_clsApontamento_Resposta_Salvar_Inserir");
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                objStored = new CALTARIX.Stored_Procedure("sp_clsApontamento_Resposta_Salvar_Atualizar");
                objStored.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(this.ID), false);
            }


            try
            {
                myConexao.Executar_Stored_Procedure(objStored);

            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // True only on the insert path, since ID was blank before the call.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = objStored.Retorno_Valor.ToString();

                myCarregado = true;
            }

        }
        /// <summary>
        /// Same contract as the other loaders: it throws on a blank ID, returns false with no
        /// changes when no row matches, and returns true after filling the fields.
        /// </summary>
        public bool Carregar()
        {
            CALTARIX.Stored_Procedure objStored;

            //Validando a chave primária
            if (string.IsNullOrWhiteSpace(ID))
            {

                var ex = new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID");

                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex));
            }

            objStored = new CALTARIX.Stored_Procedure("sp_clsApontamento_Resposta_Carregar_ID");

            objStored.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);

            }
            catch (Exception ex)
            {

                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex));

            }
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            var vRetorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored.Retorno_DataSet.Dispose();

            objStored = null;

            return (vRetorno);
        }


        /// <summary>
        /// Each value column is copied only when non-blank, so on a fresh object a NULL value
        /// leaves "", MinValue, false or 0.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["catv_pkey"].ToString();
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["catv_value_string"].ToString())) Valor_Padrao_String = dsQry.Tables[0].Rows[0]["catv_value_string"].ToString();

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["catv_value_datetime"].ToString())) Valor_Padrao_Date = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["catv_value_datetime"]);

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["catv_value_boolean"].ToString())) Valor_Padrao_Bool = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["catv_value_boolean"]);

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["catv_value_numeric"].ToString())) Valor_Padrao_decimal = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["catv_value_numeric"]);

            // Copied without a blank check. A NULL column prints as an empty string, which
            // replaces any earlier key, and the getter then returns only a question already
            // cached.
            myCttr_Fkey = dsQry.Tables[0].Rows[0]["catv_cttr_fkey"].ToString();

            // Blank parent keys are skipped, so a key set earlier survives a load that returns
            // NULL here.
            if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["catv_prmd_fkey"].ToString())) myPrmd_Fkey = dsQry.Tables[0].Rows[0]["catv_prmd_fkey"].ToString();

        }
    }
}
