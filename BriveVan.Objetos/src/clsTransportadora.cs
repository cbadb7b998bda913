/*
 * Holds a carrier's registration data and maps it to stored procedures. Salvar inserts when ID is
 * blank and updates otherwise, sending trimmed text. After an insert, the returned key becomes ID.
 * Carregar reads a row by ID, and _Carregar_Campos copies it into the properties with text
 * trimmed.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe para Cadastro ou Manutenção de uma Transportadora.
    /// </summary>
    public class clsTransportadora : ClasseBase
    {
        /// <summary>
        /// A blank ID makes Salvar insert a new carrier. Any other value makes it update the row
        /// with that key.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Razao_Social { get; set; } = string.Empty;
        public string Fantasia { get; set; } = string.Empty;
        public DateTime Data_Cadastramento { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Sent to the database as a tinyint, so true is stored as 1 and false as 0.
        /// </summary>
        public bool Pessoa_Juridica { get; set; } = false;
        public string CPF_CNPJ { get; set; } = string.Empty;
        public string IE_RG { get; set; } = string.Empty;
        public string IM { get; set; } = string.Empty;
        public string Endereco { get; set; } = string.Empty;
        public string Numero { get; set; } = string.Empty;
        public string Complemento { get; set; } = string.Empty;
        public string Cep { get; set; } = string.Empty;
        public string Bairro { get; set; } = string.Empty;
        public string Cidade { get; set; } = string.Empty;
        public string Estado { get; set; } = string.Empty;
        public string Pais { get; set; } = string.Empty;
        public string Telefone { get; set; } = string.Empty;
        public string Fax { get; set; } = string.Empty;
        public string Site { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public string Email_Nfe { get; set; } = string.Empty;
        /// <summary>
        /// Sent as a decimal on every save, and read back with Convert.ToDecimal on load.
        /// </summary>
        public decimal Frete_Perc { get; set; } = 0;
        public string Placa { get; set; } = string.Empty;

        #region Instancia
        /// <summary>
        /// Construtor da classe clsTransportadora.
        /// </summary>
        /// <param name="objSessao"></param>
        public clsTransportadora() : base((clsSessao)null) { }
        /// <summary>
        /// Creates the carrier bound to the given session. Its connection handling comes from
        /// ClasseBase.
        /// </summary>
        public clsTransportadora(clsSessao objSessao)
          : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor da classe clsTransportadora.
        /// </summary>
        /// <param name="sString_Conexao"></param>
        public clsTransportadora(clsSessao objSessao, string sString_Conexao)
          : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor da classe clsTransportadora.
        /// </summary>
        /// <param name="objConexao"></param>
        public clsTransportadora(clsSessao objSessao, ConexaoSqlClient objConexao)
          : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Salva os dados no banco
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure sp;
            // A whitespace-only ID also counts as blank here, which leads to an insert.
            if (string.IsNullOrWhiteSpace(ID))
            {
                sp = new Stored_Procedure("sp_clsTransportadora_Salvar_Inserir");
                // The new key comes back in a four-character return parameter. The update branch
                // sends the existing key as @carr_pkey instead.
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 4);
            }
            else
            {
                sp = new Stored_Procedure("sp_clsTransportadora_Salvar_Atualizar");
                sp.Adicionar_Parametro("@carr_pkey", SqlDbType.Char, ID);
            }

            // Every text field is trimmed before sending. This matches _Carregar_Campos, which
            // trims on load, so values round-trip without padding.
            sp.Adicionar_Parametro("@carr_desc", SqlDbType.VarChar, Razao_Social.Trim());
            sp.Adicionar_Parametro("@carr_alia", SqlDbType.VarChar, Fantasia.Trim());
            sp.Adicionar_Parametro("@carr_is___ente", SqlDbType.TinyInt, Convert.ToInt16(Pessoa_Juridica));
            // The document number is also upper-cased, so letters in it are always stored in
            // capitals.
            sp.Adicionar_Parametro("@carr_docu_01", SqlDbType.VarChar, CPF_CNPJ.Trim().ToUpper());
            sp.Adicionar_Parametro("@carr_docu_02", SqlDbType.VarChar, IE_RG.Trim());
            sp.Adicionar_Parametro("@carr_docu_03", SqlDbType.VarChar, IM.Trim());
            sp.Adicionar_Parametro("@carr_adrr", SqlDbType.VarChar, Endereco.Trim());
            sp.Adicionar_Parametro("@carr_numb", SqlDbType.VarChar, Numero.Trim());
            sp.Adicionar_Parametro("@carr_comp", SqlDbType.VarChar, Complemento.Trim());
            sp.Adicionar_Parametro("@carr_zip", SqlDbType.VarChar, Cep.Trim());
            sp.Adicionar_Parametro("@carr_neib", SqlDbType.VarChar, Bairro.Trim());
            sp.Adicionar_Parametro("@carr_city", SqlDbType.VarChar, Cidade.Trim());
            sp.Adicionar_Parametro("@carr_stat", SqlDbType.VarChar, Estado.Trim());
            sp.Adicionar_Parametro("@carr_coun", SqlDbType.VarChar, Pais.Trim());
            sp.Adicionar_Parametro("@carr_phon", SqlDbType.VarChar, Telefone.Trim());
            sp.Adicionar_Parametro("@carr_fax", SqlDbType.VarChar, Fax.Trim());
            sp.Adicionar_Parametro("@carr_inet_addr", SqlDbType.VarChar, Site.Trim());
            sp.Adicionar_Parametro("@carr_inet_mail", SqlDbType.VarChar, Email.Trim());
            sp.Adicionar_Parametro("@carr_memo", SqlDbType.VarChar, Observacoes.Trim());
            sp.Adicionar_Parametro("@carr_nfe_mail", SqlDbType.VarChar, Email_Nfe.Trim());
            sp.Adicionar_Parametro("@carr_buyo_frete_perc", SqlDbType.Decimal, Frete_Perc);


            try
            {
                // Database errors are translated by Erros.Traduzir_Erro and rethrown. In that case
                // ID stays blank after a failed insert.
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // ID is not changed by the call, so this test still tells an insert from an update.
            // Only an insert copies the returned key into ID and marks the object as loaded.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = sp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carrega os campos da Classe pela Base de Dados
        /// </summary>
        public bool Carregar()
        {
            // Whitespace-only IDs are rejected before any database call.
            if (ID.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            var sp = new Stored_Procedure("sp_EVRANO_clsTransportadora_Carregar_ID");
            sp.Adicionar_Parametro("@ID", SqlDbType.Char, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // When no row matches, the properties keep their current values and false is returned.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }
            var ret = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is released after its row has been copied into the properties.
            sp.Retorno_DataSet.Dispose();
            sp = null;

            return ret;
        }

        /// <summary>
        /// Preenche os campos na Classe a partir do DataSet
        /// </summary>
        /// <param name="dsQry">DataSet retornado da Base de Dados</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row of the first table is read.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["carr_pkey"].ToString();
            Razao_Social = dsQry.Tables[0].Rows[0]["carr_desc"].ToString().Trim();
            Fantasia = dsQry.Tables[0].Rows[0]["carr_alia"].ToString().Trim();
            Codigo = dsQry.Tables[0].Rows[0]["carr_code"].ToString().Trim();
            // A null or DBNull registration date becomes DateTime.MinValue, the same sentinel used
            // as the property's default.
            if (dsQry.Tables[0].Rows[0]["carr_regi_date"] != null && !dsQry.Tables[0].Rows[0]["carr_regi_date"].Equals(DBNull.Value))
                Data_Cadastramento = (DateTime)dsQry.Tables[0].Rows[0]["carr_regi_date"];
            else
                Data_Cadastramento = DateTime.MinValue;
            CPF_CNPJ = dsQry.Tables[0].Rows[0]["carr_docu_01"].ToString().Trim();
            IE_RG = dsQry.Tables[0].Rows[0]["carr_docu_02"].ToString().Trim();
            IM = dsQry.Tables[0].Rows[0]["carr_docu_03"].ToString().Trim();
            Endereco = dsQry.Tables[0].Rows[0]["carr_adrr"].ToString().Trim();
            Numero = dsQry.Tables[0].Rows[0]["carr_numb"].ToString().Trim();
            Complemento = dsQry.Tables[0].Rows[0]["carr_comp"].ToString().Trim();
            Cep = dsQry.Tables[0].Rows[0]["carr_zip"].ToString().Trim();
            Bairro = dsQry.Tables[0].Rows[0]["carr_neib"].ToString().Trim();
            Cidade = dsQry.Tables[0].Rows[0]["carr_city"].ToString().Trim();
            Estado = dsQry.Tables[0].Rows[0]["carr_stat"].ToString().Trim();
            Pais = dsQry.Tables[0].Rows[0]["carr_coun"].ToString().Trim();
            Telefone = dsQry.Tables[0].Rows[0]["carr_phon"].ToString().Trim();
            Fax = dsQry.Tables[0].Rows[0]["carr_fax"].ToString().Trim();
            Site = dsQry.Tables[0].Rows[0]["carr_inet_addr"].ToString().Trim();
            Email = dsQry.Tables[0].Rows[0]["carr_inet_mail"].ToString().Trim();
            Observacoes = dsQry.Tables[0].Rows[0]["carr_memo"].ToString().Trim();
            Email_Nfe = dsQry.Tables[0].Rows[0]["carr_nfe_mail"].ToString().Trim();
            // Convert.ToDecimal is applied without a DBNull check, so this column must not be
            // null.
            Frete_Perc = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["carr_buyo_frete_perc"]);
            Placa = dsQry.Tables[0].Rows[0]["carr_placa"].ToString().Trim();
            // Convert.ToBoolean turns any non-zero stored value into true, which mirrors the 1 or
            // 0 written by Salvar.
            Pessoa_Juridica = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["carr_is___ente"]);
        }
        #endregion
    }
}
