/*
 * Holds a supplier type: a key, a code, a name and ten flags that say which supplier fields are
 * required. Salvar inserts when ID is blank and otherwise updates by key. Carregar reads one row
 * by key into the properties, and the static Carregar_Todos returns every row as a DataSet.
 */
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsTipo_Fornecedor : ClasseBase
    {
        #region "Propriedades Privadas"
        #endregion

        #region "Propriedades Publicas"
        /// <summary>
        /// A text key, which is why every call that sends it uses Char rather than Int.
        /// </summary>
        public String ID { get; set; } = String.Empty;
        public String Codigo { get; set; } = String.Empty;
        public String Nome { get; set; } = String.Empty;
        public Boolean Obrigatorio_Cnpj_Cpf { get; set; } = false;
        public Boolean Obrigatorio_Ie_Rg { get; set; } = false;
        public Boolean Obrigatorio_Endereco { get; set; } = false;
        public Boolean Obrigatorio_Cidade { get; set; } = false;
        public Boolean Obrigatorio_Estado { get; set; } = false;
        public Boolean Obrigatorio_Telefone { get; set; } = false;
        public Boolean Obrigatorio_Ramo_Atividade { get; set; } = false;
        public Boolean Obrigatorio_Data_Nascimento { get; set; } = false;
        public Boolean Obrigatorio_Email_Comercial { get; set; } = false;
        public Boolean Obrigatorio_Email_NFe { get; set; } = false;
        #endregion


        #region "Construtores"
        public clsTipo_Fornecedor(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsTipo_Fornecedor(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsTipo_Fornecedor(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion
        #region "Métodos Públicos"

        public void Salvar()
        {
            EVRANO.Stored_Procedure spQry;
            if (String.IsNullOrWhiteSpace(ID))
            {
                spQry = new EVRANO.Stored_Procedure("sp_clsTipo_Fornecedor_Salvar_Inserir");
                spQry.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.VarChar, 5);
            }
            else
            {
                spQry = new EVRANO.Stored_Procedure("sp_clsTipo_Fornecedor_Salvar_Atualizar");
                spQry.Adicionar_Parametro("@dity_pkey", System.Data.SqlDbType.Char, this.ID, false);
            }
            // Codigo is never sent; it is only read back from dity_code.
            spQry.Adicionar_Parametro("@dity_desc", System.Data.SqlDbType.VarChar, this.Nome, false);
            spQry.Adicionar_Parametro("@dity_obrg_cnpj_cpf", System.Data.SqlDbType.Bit, this.Obrigatorio_Cnpj_Cpf, false);
            spQry.Adicionar_Parametro("@dity_obrg_ie_rg", System.Data.SqlDbType.Bit, this.Obrigatorio_Ie_Rg, false);
            spQry.Adicionar_Parametro("@dity_obrg_adrr", System.Data.SqlDbType.Bit, this.Obrigatorio_Endereco, false);
            spQry.Adicionar_Parametro("@dity_obrg_city", System.Data.SqlDbType.Bit, this.Obrigatorio_Cidade, false);
            spQry.Adicionar_Parametro("@dity_obrg_stat", System.Data.SqlDbType.Bit, this.Obrigatorio_Estado, false);
            spQry.Adicionar_Parametro("@dity_obrg_phon", System.Data.SqlDbType.Bit, this.Obrigatorio_Telefone, false);
            spQry.Adicionar_Parametro("@dity_obrg_ramo", System.Data.SqlDbType.Bit, this.Obrigatorio_Ramo_Atividade, false);
            spQry.Adicionar_Parametro("@dity_obrg_data_nasc", System.Data.SqlDbType.Bit, this.Obrigatorio_Data_Nascimento, false);
            spQry.Adicionar_Parametro("@dity_obrg_email_comerc", System.Data.SqlDbType.Bit, this.Obrigatorio_Email_Comercial, false);
            spQry.Adicionar_Parametro("@dity_obrg_email_nfe", System.Data.SqlDbType.Bit, this.Obrigatorio_Email_NFe, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(spQry);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // On insert the key is read after the call succeeds, and myCarregado is set then. An
            // update leaves myCarregado unchanged.
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = spQry.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true on success. Every failure is translated and thrown, so the method never
        /// returns false.
        /// </summary>
        public Boolean Excluir()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            var spQry = new EVRANO.Stored_Procedure("sp_clsTipo_Fornecedor_Excluir_ID");
            spQry.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, this.ID, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(spQry);
                return true;
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }

        public Boolean Carregar()
        {
            // A blank or whitespace-only ID is rejected before any query runs.
            if (this.ID.Trim() == String.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            var spQry = new EVRANO.Stored_Procedure("sp_clsTipo_Fornecedor_Carregar_ID");
            spQry.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, this.ID, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(spQry, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // Only the first row is used; with no row the method returns false and the properties
            // stay as they were.
            if (spQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(spQry.Retorno_DataSet);
            }
            Boolean bRetorno = spQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spQry.Retorno_DataSet.Dispose();
            spQry = null;

            return bRetorno;
        }
        /// <summary>
        /// Requires at least one row in Tables[0].
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["dity_pkey"].ToString();
            this.Codigo = dsQry.Tables[0].Rows[0]["dity_code"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["dity_desc"].ToString();
            // These are direct casts, so each flag column must come back as a bit value; a NULL
            // would make the cast throw.
            this.Obrigatorio_Cnpj_Cpf = (Boolean)dsQry.Tables[0].Rows[0]["dity_obrg_cnpj_cpf"];
            this.Obrigatorio_Ie_Rg = (Boolean)dsQry.Tables[0].Rows[0]["dity_obrg_ie_rg"];
            this.Obrigatorio_Endereco = (Boolean)dsQry.Tables[0].Rows[0]["dity_obrg_adrr"];
            this.Obrigatorio_Cidade = (Boolean)dsQry.Tables[0].Rows[0]["dity_obrg_city"];
            this.Obrigatorio_Estado = (Boolean)dsQry.Tables[0].Rows[0]["dity_obrg_stat"];
            this.Obrigatorio_Telefone = (Boolean)dsQry.Tables[0].Rows[0]["dity_obrg_phon"];
            this.Obrigatorio_Ramo_Atividade = (Boolean)dsQry.Tables[0].Rows[0]["dity_obrg_ramo"];
            this.Obrigatorio_Data_Nascimento = (Boolean)dsQry.Tables[0].Rows[0]["dity_obrg_data_nasc"];
            this.Obrigatorio_Email_Comercial = (Boolean)dsQry.Tables[0].Rows[0]["dity_obrg_email_comerc"];
            this.Obrigatorio_Email_NFe = (Boolean)dsQry.Tables[0].Rows[0]["dity_obrg_email_nfe"];
        }
        /// <summary>
        /// Static and given its own connection. Errors are not translated here, and the caller owns
        /// the returned DataSet and must dispose it.
        /// </summary>
        public static System.Data.DataSet Carregar_Todos(EVRANO.ConexaoSqlClient objConexao)
        {
            EVRANO.Stored_Procedure spQry = new EVRANO.Stored_Procedure("sp_clsTipo_Fornecedor_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(spQry);
            return spQry.Retorno_DataSet;
        }

        #endregion
    }
}
