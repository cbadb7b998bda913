/*
 * Describes a question asked during an apontamento: name, description, type, whether it is
 * required, a number mask, one default value per data type, and the key of the operation it
 * belongs to. Carregar fetches a row by ID and _Carregar_Campos fills the properties. Salvar picks
 * an insert or update procedure depending on whether ID is blank, and on insert stores the
 * returned key. Operacao_Fabril is held as a key string and loaded on first read.
 */
using System;
using sql = CALTARIX.ConexaoSqlClient;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsApontamento_Pergunta : ClasseBase
    {    
        public clsApontamento_Pergunta(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsApontamento_Pergunta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsApontamento_Pergunta(clsSessao objSessao, sql objConexao) : base(objSessao, objConexao)
        {
        }

        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Tipo { get; set; } = string.Empty;
        public bool Obrigatoria { get; set; } = false;
        public string Mascara { get; set; } = string.Empty;
        public string Valor_Padrao_String { get; set; } = string.Empty;
        public DateTime Valor_Padrao_Date { get; set; } = DateTime.MinValue;
        public bool Valor_Padrao_Bool { get; set; } = false;

        /// <summary>
        /// Backing field hidden from the debugger's variable windows. Valor_Padrao_decimal reads
        /// and writes it directly.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        decimal av = 0;
        public decimal Valor_Padrao_decimal { get { return av; } set { av = value; } } 

        /// <summary>
        /// Operation key as text. Empty means no operation, and then the getter returns null
        /// without a query.
        /// </summary>
        private string myOper_Fkey = string.Empty;
        clsOperacao_Fabril myOperacao_Fabril = null;

        public clsOperacao_Fabril Operacao_Fabril
        {
            // Loads once, then serves the cached object. It shares an open connection; otherwise
            // the object is built from the connection string, and that object's connection is
            // closed after Carregar.
            get
            {
                if ((myOperacao_Fabril == null) && myOper_Fkey != string.Empty)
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
            // Copies Pkey from the assigned operation, so the key and the cached object stay in
            // step. Null throws NullReferenceException.
            set
            {
                myOperacao_Fabril = value;

                myOper_Fkey = this.myOperacao_Fabril.Pkey;
            }
        }

        public void Salvar()
        {
            CALTARIX.Stored_Procedure objStored;

            if (string.IsNullOrWhiteSpace(this.ID))
            {
                objStored = new CALTARIX.Stored_Procedure("sp_clsApontamento_Pergunta_Salvar_Inserir");
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                objStored = new CALTARIX.Stored_Procedure("sp_clsApontamento_Pergunta_Salvar_Atualizar");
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

            // ID can only still be blank on the insert path. For example, a new question takes its
            // key from @chave here, so the next Salvar call goes to the update procedure.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = objStored.Retorno_Valor.ToString();

                myCarregado = true;
            }

        }

        

        /// <summary>
        /// Returns true and fills the fields when the row exists; returns false and changes nothing
        /// otherwise. A blank ID throws the translated CampoNaoPreenchido exception.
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

            objStored = new CALTARIX.Stored_Procedure("sp_clsApontamento_Pergunta_Carregar_ID");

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
        /// Default-value columns and the operation key are copied only when their text is
        /// non-blank. A NULL column therefore keeps the property's current value: empty, MinValue,
        /// false or 0 on a fresh object.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["cttr_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["cttr_name"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["cttr_description"].ToString();
            Tipo = dsQry.Tables[0].Rows[0]["cttr_type"].ToString();
            // Converted straight from the column value. A NULL here throws InvalidCastException.
            Obrigatoria = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cttr_required"]);
            Mascara = dsQry.Tables[0].Rows[0]["cttr_number_mask"].ToString();

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cttr_default_value_string"].ToString())) Valor_Padrao_String = dsQry.Tables[0].Rows[0]["cttr_default_value_string"].ToString();

            // Converts the column object rather than its text, so a stored datetime is used as is,
            // with no culture parsing.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cttr_default_value_datetime"].ToString())) Valor_Padrao_Date = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cttr_default_value_datetime"]);

            if(!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cttr_default_value_boolean"].ToString())) Valor_Padrao_Bool = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cttr_default_value_boolean"]);

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["cttr_default_value_numeric"].ToString())) Valor_Padrao_decimal = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cttr_default_value_numeric"]);

            if(!string.IsNullOrWhiteSpace( dsQry.Tables[0].Rows[0]["cttr_oper_fkey"].ToString())) myOper_Fkey = dsQry.Tables[0].Rows[0]["cttr_oper_fkey"].ToString();
            
        }


    }
}
