/*
 * Represents an answer to an apontamento question. It holds one value in a string, date, boolean
 * or decimal slot, plus keys to its question and its apontamento. Salvar inserts when ID is blank
 * and updates otherwise, storing the key returned by the insert, and Carregar reads a row by ID
 * and hands it to _Carregar_Campos. Apontamento_Pergunta and Apontamento each build and load the
 * related object on first access from the stored key, and each setter keeps that key in step with
 * the object assigned.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsApontamento_Resposta : ClasseBase
    {
        #region Variaveis
        public string ID { get; set; } = string.Empty;
        public String Valor_Padrao_String { get; set; } = string.Empty;
        public DateTime Valor_Padrao_Date { get; set; } = DateTime.MinValue;
        public Boolean Valor_Padrao_Bool { get; set; }
        public Decimal Valor_Padrao_decimal { get; set; }
        /// <summary>
        /// Key of the question. _Carregar_Campos always overwrites it, so an empty column empties
        /// it and the lazy load then returns null.
        /// </summary>
        private String myCttr_Fkey = string.Empty;
        /// <summary>
        /// Key of the apontamento; it is only overwritten when the loaded column is not empty.
        /// </summary>
        private String myPrmd_Fkey = string.Empty;
        private clsApontamento_Pergunta myApontamento_Pergunta;
        private clsApontamento myApontamento;

        public clsApontamento_Pergunta Apontamento_Pergunta
        {
            get
            {
                // The question is loaded once and cached; with no key the getter returns null.
                if (myApontamento_Pergunta == null && myCttr_Fkey != string.Empty)
                {
                    // With the connection open, the child reuses it and leaves it open. Otherwise
                    // the child gets a connection from the same string, which is closed after
                    // Carregar.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myApontamento_Pergunta = new clsApontamento_Pergunta(mySessao, (ConexaoSqlClient)myConexao);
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
            set
            {
                // Needs a non-null value, since its ID is read at once; the copied key is blank if
                // that question has not been saved.
                myApontamento_Pergunta = value;
                myCttr_Fkey = myApontamento_Pergunta.ID;
            }
        }

        public clsApontamento Apontamento
        {
            get
            {
                // Same lazy, cached load as Apontamento_Pergunta, keyed by the apontamento ID.
                if (myApontamento == null && myPrmd_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myApontamento = new clsApontamento(mySessao, (ConexaoSqlClient)myConexao);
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
                myPrmd_Fkey = myApontamento.ID;
            }
        }

        #endregion

        #region Construtores
        public clsApontamento_Resposta(clsSessao objSessao)
            : base(objSessao)
        { }

        public clsApontamento_Resposta(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public clsApontamento_Resposta(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }

        #endregion

        #region Salvar

        public void Salvar()
        {
            Stored_Procedure myQry;
            // A blank ID picks the insert procedure and its @chave return parameter. Otherwise ID
            // must be GUID text for the update.
            if (String.IsNullOrWhiteSpace(ID))
            {
                myQry = new Stored_Procedure("sp_clsApontamento_Resposta_Salvar_Inserir");
                myQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                myQry = new Stored_Procedure("sp_clsApontamento_Resposta_Salvar_Atualizar");
                myQry.Adicionar_Parametro("@ID", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            }

            try
            {
                myConexao.Executar_Stored_Procedure(myQry);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // The call leaves ID untouched, so a blank ID here means an insert ran and its
            // returned key is adopted.
            if (String.IsNullOrWhiteSpace(ID))
            {
                ID = myQry.Retorno_Valor.ToString();
                myCarregado = true;

            }
        }

        #endregion

        #region Carregar

        /// <summary>
        /// Returns true only when a row came back; with no row the fields are left as they were.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure myQry = new Stored_Procedure("sp_clsApontamento_Resposta_Carregar_ID");
            myQry.Adicionar_Parametro("@ID", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            try
            {
                myConexao.Carregar_Stored_Procedure(myQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
            if (myQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myQry.Retorno_DataSet);
            }
            Boolean sFound = myQry.Retorno_DataSet.Tables[0].Rows.Count > 0;

            myQry.Retorno_DataSet.Dispose();
            myQry = null;
            return sFound;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields; it is only called when such a
        /// row exists.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            //***Campos Texto
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["catv_pkey"].ToString();

            // Each value slot is assigned only when its column text is non-blank. A NULL keeps the
            // current value; for example, Valor_Padrao_decimal stays 0 on a fresh object.
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["catv_value_string"].ToString()))
            {
                Valor_Padrao_String = dsQry.Tables[0].Rows[0]["catv_value_string"].ToString();
            }
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["catv_value_datetime"].ToString()))
            {
                Valor_Padrao_Date = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["catv_value_datetime"]);
            }
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["catv_value_boolean"].ToString()))
            {
                Valor_Padrao_Bool = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["catv_value_boolean"]);
            }
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["catv_value_numeric"].ToString()))
            {
                Valor_Padrao_decimal = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["catv_value_numeric"]);
            }

            myCttr_Fkey = dsQry.Tables[0].Rows[0]["catv_cttr_fkey"].ToString();
            // This test uses IsNullOrEmpty, so a whitespace-only key is still copied, unlike the
            // other optional columns.
            if (!String.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["catv_prmd_fkey"].ToString()))
            {
                myPrmd_Fkey = dsQry.Tables[0].Rows[0]["catv_prmd_fkey"].ToString();
            }

        }

        #endregion
    }
}
