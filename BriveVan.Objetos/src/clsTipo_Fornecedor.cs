/*
 * Stores a supplier type (a name plus a set of "required field" flags) in the database through
 * stored procedures. Salvar inserts when ID is blank and updates otherwise. Carregar fills the
 * object from the row matching ID, Excluir deletes that row, and the static Carregar_Todos returns
 * every row. Every instance method requires ID to be set first, except an insert. Database
 * exceptions in the instance methods are passed through Traduzir_Erro and rethrown.
 */
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsTipo_Fornecedor : ClasseBase
    {
        /// <summary>
        /// A blank or whitespace ID means the record has not been saved yet, and Salvar then takes
        /// the insert path.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Codigo is filled only by _Carregar_Campos; Salvar never sends it.
        /// </summary>
        public string Codigo { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// Each flag maps to one bit column: Salvar sends it as a Bit parameter and
        /// _Carregar_Campos reads it back by column name.
        /// </summary>
        public bool Obrigatorio_Cnpj_Cpf { get; set; } = false;

        public bool Obrigatorio_Ie_Rg { get; set; } = false;

        public bool Obrigatorio_Endereco { get; set; } = false;

        public bool Obrigatorio_Cidade { get; set; } = false;

        public bool Obrigatorio_Estado { get; set; } = false;

        public bool Obrigatorio_Telefone { get; set; } = false;

        public bool Obrigatorio_Ramo_Atividade { get; set; } = false;

        public bool Obrigatorio_Data_Nascimento { get; set; } = false;

        public bool Obrigatorio_Email_Comercial { get; set; } = false;

        public bool Obrigatorio_Email_NFe { get; set; } = false;

        /// <summary>
        /// All three constructors pass the session, and optionally a connection string or an
        /// existing connection, to ClasseBase, which provides myConexao.
        /// </summary>
        public clsTipo_Fornecedor(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsTipo_Fornecedor(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsTipo_Fornecedor(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
            CALTARIX.Stored_Procedure objSP;

            // The insert procedure gets no key parameter and instead declares a VarChar(5) return
            // parameter that carries the key it creates.
            if (string.IsNullOrWhiteSpace(ID) == true)
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsTipo_Fornecedor_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.VarChar, 5);
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsTipo_Fornecedor_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@dity_pkey", SqlDbType.Char, ID, false);
            }

            // Both procedures receive the same description and flag parameters; only the key
            // handling above differs.
            objSP.Adicionar_Parametro("@dity_desc", SqlDbType.VarChar, Nome, false);
            objSP.Adicionar_Parametro("@dity_obrg_cnpj_cpf", SqlDbType.Bit, Obrigatorio_Cnpj_Cpf, false);
            objSP.Adicionar_Parametro("@dity_obrg_ie_rg", SqlDbType.Bit, Obrigatorio_Ie_Rg, false);
            objSP.Adicionar_Parametro("@dity_obrg_adrr", SqlDbType.Bit, Obrigatorio_Endereco, false);
            objSP.Adicionar_Parametro("@dity_obrg_city", SqlDbType.Bit, Obrigatorio_Cidade, false);
            objSP.Adicionar_Parametro("@dity_obrg_stat", SqlDbType.Bit, Obrigatorio_Estado, false);
            objSP.Adicionar_Parametro("@dity_obrg_phon", SqlDbType.Bit, Obrigatorio_Telefone, false);
            objSP.Adicionar_Parametro("@dity_obrg_ramo", SqlDbType.Bit, Obrigatorio_Ramo_Atividade, false);
            objSP.Adicionar_Parametro("@dity_obrg_data_nasc", SqlDbType.Bit, Obrigatorio_Data_Nascimento, false);
            objSP.Adicionar_Parametro("@dity_obrg_email_comerc", SqlDbType.Bit, Obrigatorio_Email_Comercial, false);
            objSP.Adicionar_Parametro("@dity_obrg_email_nfe", SqlDbType.Bit, Obrigatorio_Email_NFe, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (System.Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // ID is still blank only when the insert path ran. If execution threw, control never
            // reaches here, so ID stays blank and a retry inserts again.
            if (string.IsNullOrWhiteSpace(ID) == true)
            {
                // The returned key becomes ID, so a later Salvar on the same object updates rather
                // than inserting a duplicate.
                this.ID = objSP.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        public bool Excluir()
        {
            // Deletion needs a key; a blank ID is reported as an unfilled ID field before any
            // database call.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsTipo_Fornecedor_Excluir_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, this.ID, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);

                // The method returns true whenever the procedure runs without an exception, even
                // if no row matched the ID.
                return true;
            }
            catch (System.Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }

        public bool Carregar()
        {
            // Trim makes a whitespace-only ID count as empty, matching the blank check in Salvar.
            if (this.ID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsTipo_Fornecedor_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, this.ID, false);

            bool bRetorno;

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
            
            // When no row matches, the fields keep their current values and the method returns
            // false. When rows exist, only the first is read.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed here because only its values, copied into the fields, are
            // needed.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["dity_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["dity_code"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["dity_desc"].ToString();
            // Each flag column must hold a non-null bit; a DBNull value makes this cast throw
            // InvalidCastException.
            Obrigatorio_Cnpj_Cpf = (bool)dsQry.Tables[0].Rows[0]["dity_obrg_cnpj_cpf"];
            Obrigatorio_Ie_Rg = (bool)dsQry.Tables[0].Rows[0]["dity_obrg_ie_rg"]; 
            Obrigatorio_Endereco = (bool)dsQry.Tables[0].Rows[0]["dity_obrg_adrr"]; 
            Obrigatorio_Cidade = (bool)dsQry.Tables[0].Rows[0]["dity_obrg_city"]; 
            Obrigatorio_Estado = (bool)dsQry.Tables[0].Rows[0]["dity_obrg_stat"]; 
            Obrigatorio_Telefone = (bool)dsQry.Tables[0].Rows[0]["dity_obrg_phon"]; 
            Obrigatorio_Ramo_Atividade = (bool)dsQry.Tables[0].Rows[0]["dity_obrg_ramo"]; 
            Obrigatorio_Data_Nascimento = (bool)dsQry.Tables[0].Rows[0]["dity_obrg_data_nasc"]; 
            Obrigatorio_Email_Comercial = (bool)dsQry.Tables[0].Rows[0]["dity_obrg_email_comerc"]; 
            Obrigatorio_Email_NFe = (bool)dsQry.Tables[0].Rows[0]["dity_obrg_email_nfe"];
        }

        public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsTipo_Fornecedor_Carregar_Todos");
            // Unlike the instance methods, exceptions here are not translated. The returned
            // DataSet is not disposed, so that is left to the caller.
            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }
    }
}
