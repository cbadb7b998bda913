/*
 * Represents an apontamento question: name, description, type, required flag, mask, and a default
 * value held in one of four typed slots, tied to an operation by a foreign key. Salvar inserts
 * when ID is blank and updates otherwise, keeping the key returned by the insert. Carregar reads a
 * row by ID and copies it into the properties through _Carregar_Campos. The Operacao_Fabril
 * property turns the stored key into a loaded object on first access, sharing this object's
 * connection when it is open.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsApontamento_Pergunta : ClasseBase
    {
        #region Variaveis
        public string ID { get; set; } = string.Empty;
        public String Nome { get; set; } = string.Empty;
        public String Descricao { get; set; } = string.Empty;
        public String Tipo { get; set; } = string.Empty;
        public Boolean Obrigatoria { get; set; }
        public String Mascara { get; set; } = string.Empty;
        public String Valor_Padrao_String { get; set; } = string.Empty;
        /// <summary>
        /// Four typed default slots. _Carregar_Campos fills only those whose column is non-blank;
        /// the rest keep these initial values.
        /// </summary>
        public DateTime Valor_Padrao_Date { get; set; } = DateTime.MinValue;
        public Boolean Valor_Padrao_Bool { get; set; }
        public Decimal Valor_Padrao_decimal { get; set; }
        /// <summary>
        /// Operation key, written by the Operacao_Fabril setter or by _Carregar_Campos and used for
        /// the lazy load.
        /// </summary>
        private String myOper_Fkey = string.Empty;
        private clsOperacao_Fabril myOperacao_Fabril;

        public clsOperacao_Fabril Operacao_Fabril
        {
            get
            {
                // Builds and loads the operation only once; with an empty key the getter returns
                // null.
                if (myOperacao_Fabril == null && myOper_Fkey != string.Empty)
                {
                    // An open connection is shared with the child and left open. Otherwise the
                    // child uses its own connection from the same string and closes it after
                    // loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOperacao_Fabril = new clsOperacao_Fabril(mySessao, (ConexaoSqlClient)myConexao);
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
                // A null value throws here, because its Pkey is read at once.
                myOperacao_Fabril = value;
                myOper_Fkey = myOperacao_Fabril.Pkey;
            }
        }
        #endregion

        #region Construtores
        public clsApontamento_Pergunta(clsSessao objSessao)
            : base(objSessao)
        { }

        public clsApontamento_Pergunta(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public clsApontamento_Pergunta(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }

        #endregion

        #region Salvar

        public void Salvar()
        {
            Stored_Procedure myQry;
            // A blank ID selects the insert procedure with an @chave return parameter. Otherwise
            // the update procedure is keyed by the parsed ID, which must be GUID text.
            if (String.IsNullOrWhiteSpace(ID))
            {
                myQry = new Stored_Procedure("sp_clsApontamento_Pergunta_Salvar_Inserir");
                myQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                myQry = new Stored_Procedure("sp_clsApontamento_Pergunta_Salvar_Atualizar");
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

            // The call does not change ID, so a still-blank ID means the insert branch ran and the
            // returned key is taken.
            if (String.IsNullOrWhiteSpace(ID))
            {
                ID = myQry.Retorno_Valor.ToString();
                myCarregado = true;

            }
        }
        #endregion

        #region Carregar

        /// <summary>
        /// Returns whether a row was found; if none was, the properties keep their values.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure myQry = new Stored_Procedure("sp_clsApontamento_Pergunta_Carregar_ID");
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
        /// Reads only the first row of the first table; Carregar calls it only when that row
        /// exists.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            //***Campos Texto
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["cttr_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["cttr_name"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["cttr_description"].ToString();
            Tipo = dsQry.Tables[0].Rows[0]["cttr_type"].ToString();
            Obrigatoria = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cttr_required"]);
            Mascara = dsQry.Tables[0].Rows[0]["cttr_number_mask"].ToString();
            // Optional columns are assigned only when their text is non-blank. A NULL gives an
            // empty string and keeps the current value; for instance, a NULL boolean default
            // leaves Valor_Padrao_Bool false on a fresh object.
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cttr_default_value_string"].ToString()))
            {
                Valor_Padrao_String = dsQry.Tables[0].Rows[0]["cttr_default_value_string"].ToString();
            }

            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cttr_default_value_datetime"].ToString()))
            {
                Valor_Padrao_Date = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cttr_default_value_datetime"]);
            }
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cttr_default_value_boolean"].ToString()))
            {
                Valor_Padrao_Bool = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cttr_default_value_boolean"]);
            }
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cttr_default_value_numeric"].ToString()))
            {
                Valor_Padrao_decimal = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cttr_default_value_numeric"]);
            }
            // A NULL operation column leaves myOper_Fkey as it was.
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cttr_oper_fkey"].ToString()))
            {
                myOper_Fkey = dsQry.Tables[0].Rows[0]["cttr_oper_fkey"].ToString();
            }

        }

        #endregion
    }
}
